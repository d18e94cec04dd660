using System;
using System.ComponentModel;
using System.Windows.Controls;
using BelteLin.Infrastructure.Interfaces.UI.Analysis;
using BelteLin.Modules.UI.BradeBex.Interfaces;
using Unity;

namespace BelteLin.Modules.UI.BradeBex.Tournaments
{
    /// <summary>
    /// Interaction logic for TournamentHandsView.xaml: the hands of the tournaments report in the host's hands grid, which
    /// publishes the hands the user selects.
    /// </summary>
    public partial class TournamentHandsView : UserControl
    {
        public TournamentHandsView(IUnityContainer container)
        {
            InitializeComponent();

            IReport report = container.Resolve<ITournamentsViewModel>().Report;
            handsDataGrid.Hands = report.Hands;
            // The report processes the hands on a worker thread; the grid is filled on the UI thread.
            ((INotifyPropertyChanged)report).PropertyChanged += (sender, e) =>
            {
                if ("Hands" == e.PropertyName)
                    Dispatcher.BeginInvoke(new Action(() => handsDataGrid.Hands = report.Hands));
            };
        }
    }
}
