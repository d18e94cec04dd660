/*
 * Presentation event for a changed custom hand; its payload holds a tournament and hand history
 * text.
 */
using BelteLin.Infrastructure.Events;

namespace BelteLin.Modules.UI.BradeBex.Events
{
    public class CustomHandChangedEvent : HMCompositePresentationEvent<HandChangedEventArgs>
    {
        public CustomHandChangedEvent()
            : base()
        {

        }
    }
}
