/*
 * Presentation event whose payload pairs a player with the name of an opponent model.
 */
using BelteLin.Infrastructure.Events;

namespace BelteLin.Modules.UI.BradeBex.Events
{
    public class OpponentModelChangedEvent : HMCompositePresentationEvent<OpponentModelChangedEventArgs>
    {
        public OpponentModelChangedEvent()
            : base()
        {

        }
    }
}
