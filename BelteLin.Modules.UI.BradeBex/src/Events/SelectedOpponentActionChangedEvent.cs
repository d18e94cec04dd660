/*
 * Presentation event whose payload pairs a game with a path string, for a change in the selected
 * opponent action.
 */
using BelteLin.Infrastructure.Events;

namespace BelteLin.Modules.UI.BradeBex.Events
{
    public class SelectedOpponentActionChangedEvent : HMCompositePresentationEvent<SelectedOpponentActionChangedEventArgs>
    {
        public SelectedOpponentActionChangedEvent()
            : base()
        {
        }
    }
}
