/*
 * Uses the same payload as the custom hand event but is a distinct event type, so it has its own
 * subscribers.
 */
using BelteLin.Infrastructure.Events;

namespace BelteLin.Modules.UI.BradeBex.Events
{
    public class QuizHandChangedEvent : HMCompositePresentationEvent<HandChangedEventArgs>
    {
        public QuizHandChangedEvent()
            : base()
        {

        }
    }
}
