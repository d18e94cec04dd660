// Stand-in for the host program's hands grid (WPF): a plain DataGrid whose rows are the given hands.
using System.Collections.Generic;
using System.Windows.Controls;
using BelteLin.Infrastructure.Interfaces.Services.Poker;

namespace BelteLin.Infrastructure.Controls.Hands
{
    public class HandsDataGrid : DataGrid
    {
        private List<IHM2RowDisplayHand> hands;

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
    }
}
