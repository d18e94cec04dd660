// Stand-in for the host program's hands grid (WPF): a plain DataGrid whose rows are the given hands; selecting hands publishes
// them with their hand histories from the poker manager's database.
using System.Collections.Generic;
using System.Linq;
using System.Windows.Controls;
using BelteLin.Infrastructure.Events.Poker;
using BelteLin.Infrastructure.Interfaces.Services.Poker;
using BelteLin.Infrastructure.Interfaces.UI.Analysis;

namespace BelteLin.Infrastructure.Controls.Hands
{
    public class HandsDataGrid : DataGrid
    {
        private List<IHM2RowDisplayHand> hands;

        public HandsDataGrid()
        {
            SelectionChanged += (sender, e) =>
            {
                List<IHM2RowDisplayHand> selected = SelectedHands;
                if (0 == selected.Count || null == Singletons.EventAggregator)
                    return;
                List<string> histories = Singletons.PokerManager.DatabaseContext.GetHandHistoriesByGameNumbers(selected.Select(h => h.GameNumber).ToList());
                Singletons.EventAggregator.GetEvent<SelectedHandsChangedEvent>().Publish(
                    new SelectedHandsChangedEventArgs(this, ReportName, selected.ToArray<IDisplayHand>(), histories.ToArray()));
            };
        }

        public bool UseGraphicalCards { get; set; }
        public string ReportName { get; set; }
        public List<string> HandsViewColumns { get; set; }

        public List<IHM2RowDisplayHand> Hands
        {
            get { return hands; }
            set
            {
                hands = value;
                ItemsSource = value;
            }
        }

        // Called by the BradeBex module: the grid's list, the selected hands and selecting one hand.
        public DataGrid ListView
        {
            get { return this; }
        }

        public List<IHM2RowDisplayHand> SelectedHands
        {
            get { return SelectedItems.OfType<IHM2RowDisplayHand>().ToList(); }
        }

        public void SelectHand(IDisplayHand hand)
        {
            SelectedItem = hand;
            ScrollIntoView(hand);
        }
    }
}
