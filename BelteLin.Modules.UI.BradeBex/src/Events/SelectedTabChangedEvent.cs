/*
 * Presentation event that passes a WPF SelectionChangedEventArgs on unchanged as its payload, for
 * changes in the selected tab.
 */
namespace BelteLin.Modules.UI.BradeBex.Events
{
    using System.Windows.Controls;
    using BelteLin.Infrastructure.Events;

    public class SelectedTabChangedEvent : HMCompositePresentationEvent<SelectionChangedEventArgs>
    {
        public SelectedTabChangedEvent()
            : base()
        {
        }
    }
}
