/*
 * A WPF user control that runs the query text typed by the user on a background task and shows the
 * result in a results panel. A click disables the button, reads the text and starts the task. The
 * task resolves an engine from the Unity container and runs the query. It then renders the result
 * synchronously on the UI thread and finally queues the button's re-enabling. Rendering clears the
 * panel and branches on the result: failures show their errors as text, hands go into a hands
 * grid, and stats trees and tournaments are flattened into dynamic rows for plain data grids.
 */
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using BelteLin.Infrastructure.Controls.Hands;
using BelteLin.Infrastructure.Enums.Services.HMQL;
using BelteLin.Infrastructure.Enums.Services.Poker;
using BelteLin.Infrastructure.Interfaces.Services.HMQL;
using BelteLin.Infrastructure.Interfaces.Services.Poker;
using BelteLin.Infrastructure.Interfaces.Services.Poker.Tournaments;
using BelteLin.Infrastructure.Interfaces.UI.Analysis;
using static BelteLin.Infrastructure.Singletons;
using BelteLin.Modules.Services.HMQL.QueryProcessors;
using BelteLin.Modules.Services.Poker.Model;
using Unity;

namespace BelteLin.Modules.Services.HMQL.ReportView
{
    public partial class HMQLReportView : UserControl, IReportView
    {
        private IUnityContainer _container;
        private IReport _report;

        public HMQLReportView()
        {
            InitializeComponent();

        }

        /// <summary>
        /// The container given here is what CreateEngine resolves engines from, so queries need
        /// this constructor rather than the parameterless one.
        /// </summary>
        public HMQLReportView(IUnityContainer container, IReport report)
        {
            InitializeComponent();

            _report = report;
            _container = container;
            // Points XAML bindings at the control itself, so they can reach members such as
            // Report.
            DataContext = this;
        }

        public IReport Report
        {
            get { return _report; }
        }

        private void QueryButtonClick(object sender, RoutedEventArgs e)
        {
            QueryButton.IsEnabled = false;
            ResultMessage.Text = string.Empty;
            // The text is read on the UI thread before the task starts, because the worker thread
            // cannot touch the TextBox.
            var query = QueryTextBox.Text;
            // The task is not awaited; the button is re-enabled by QueryComplete when the worker
            // finishes.
            Task.Factory.StartNew(() => ExecuteQuery(query));
        }

        private void QueryComplete()
        {
            // BeginInvoke queues the change without blocking the worker thread that calls this.
            Dispatcher.BeginInvoke(new System.Action(() =>
                                                      {
                                                          QueryButton.IsEnabled = true;
                                                      }));
        }

        /// <summary>
        /// Runs on a worker thread started by QueryButtonClick. QueryComplete runs even when the
        /// engine or the presentation throws, so the button is enabled again.
        /// </summary>
        private void ExecuteQuery(string query)
        {
            try
            {
                var engine = CreateEngine();
                var result = engine.ExecuteQuery(query);
                PresentQueryResult(result);
            }
            finally
            {
                QueryComplete();
            }
        }

        private void PresentQueryResult(IHMQLResult result)
        {
            // Invoke blocks the worker until rendering finishes, so the later QueryComplete
            // re-enables the button only after the results are shown.
            Dispatcher.Invoke(new System.Action(() => PresentQueryResultOnUIThread(result)));
        }

        private void PresentQueryResultOnUIThread(IHMQLResult result)
        {
            // Each query replaces the previous output.
            ResultsContainer.Children.Clear();
            if (result is HMQLFailureResult)
            {
                var control = new TextBlock { Text = string.Join("\n", result.Errors) };
                ResultsContainer.Children.Add(control);
            }
            else
            {
                // Any result that is not a failure is treated as a success. A result type other
                // than the three handled below leaves the panel empty and the message blank.
                var successResult = result as HMQLSuccessResult;
                if (successResult.ResultType == HMQLResultType.Hands)
                {
                    var handsDataGrid = new HandsDataGrid
                    {
                        UseGraphicalCards = true,
                        ReportName = "HMQL",
                        HandsViewColumns = ConfigurationService.HandsViewColumns
                    };
                    ResultsContainer.Children.Add(handsDataGrid);
                    // Pumps pending window messages so the new grid is processed before its rows
                    // are built.
                    System.Windows.Forms.Application.DoEvents();
                    // Entries that are not IHM2PlayerHand become null here through the as cast.
                    var hands = successResult.Results.Select(hand => hand as IHM2PlayerHand).ToList();
                    var displayHands = new List<IHM2RowDisplayHand>();
                    foreach (var hand in hands)
                    {
                        displayHands.Add(new HM2RowDisplayHand(hand));
                    }
                    handsDataGrid.Hands = displayHands;
                    // For example, 250 results give "250 hands returned in" followed by the query
                    // time formatted with 2 as its argument.
                    ResultMessage.Text = string.Format("{0} hands returned in {1}", successResult.Results.Count, successResult.QueryTime.ToFriendlyDisplay(2));
                }
                else if (successResult.ResultType == HMQLResultType.Stats)
                {
                    PresentStatsQueryResult(successResult);
                    ResultMessage.Text = string.Format("Query completed in {0}", successResult.QueryTime.ToFriendlyDisplay(2));
                }
                else if (successResult.ResultType == HMQLResultType.Tournaments)
                {
                    PresentTourneyQueryResult(successResult);
                    ResultMessage.Text = string.Format("Query completed in {0}", successResult.QueryTime.ToFriendlyDisplay(2));
                }
            }
        }

        private void PresentStatsQueryResult(HMQLSuccessResult result)
        {
            var dataGrid = new DataGrid
            {
                AutoGenerateColumns = true,
                CanUserAddRows = false,
                IsReadOnly = true
            };
            System.Windows.Forms.Application.DoEvents();
            // Both the columns and the rows come from the first result, which must be a
            // StatsQueryResultNode or the cast throws.
            var stats = GetStatsQueryResultStats((StatsQueryResultNode) result.Results[0]);
            foreach (var stat in stats)
            {
                // The header text comes from the stat's Header, while BindingForStat binds to its
                // Field. Field must therefore match the keys used in the row objects.
                dataGrid.Columns.Add(new DataGridTextColumn { Header = stat.Header, Binding = BindingForStat(stat) });
            }
            var displayResults = GetStatQueryDisplayResults((StatsQueryResultNode) result.Results[0], null);
            dataGrid.ItemsSource = (IEnumerable) displayResults;
            ResultsContainer.Children.Add(dataGrid);
        }

        private void PresentTourneyQueryResult(HMQLSuccessResult result)
        {
            var dataGrid = new DataGrid
            {
                AutoGenerateColumns = true,
                CanUserAddRows = false,
                IsReadOnly = true
            };
            System.Windows.Forms.Application.DoEvents();
            // Bindings use member names of the ExpandoObject rows built below, and WPF binding
            // resolves them as dynamic members.
            dataGrid.Columns.Add(new DataGridTextColumn { Header = "Site", Binding = new Binding("Site") });
            dataGrid.Columns.Add(new DataGridTextColumn { Header = "Buyin", Binding = new Binding("Buyin") { StringFormat = "F2" } });
            dataGrid.Columns.Add(new DataGridTextColumn { Header = "Rebuy", Binding = new Binding("Rebuy") { StringFormat = "F2" } });
            dataGrid.Columns.Add(new DataGridTextColumn { Header = "Start", Binding = new Binding("Start") });
            dataGrid.Columns.Add(new DataGridTextColumn { Header = "Finish", Binding = new Binding("Finish") });
            dataGrid.Columns.Add(new DataGridTextColumn { Header = "Winnings", Binding = new Binding("Winnings") { StringFormat = "F2" }});

            var tournaments = new List<object>();
            foreach (ITournament tournament in result.Results)
            {
                dynamic row = new System.Dynamic.ExpandoObject();
                var proc = new Infrastructure.Utilities.EnumDisplayers.PokerSiteTypeEnumDisplayer();
                // The site id is converted through int into a different PokerSiteType enum, which
                // the displayer turns into text.
                row.Site = proc.GetDisplayString((Core.Enums.Services.Poker.PokerSiteType)(int)tournament.SiteID);
                // Amounts are divided by 100m, so a value of 1050 shows as 10.50 under the F2
                // format.
                row.Buyin = tournament.BuyInPlusRake/100m;
                row.Rebuy = tournament.RebuyAmountInCents/100m;
                row.Start = tournament.FirstHandTimestamp;
                row.Finish = tournament.FinishPosition;
                row.Winnings = tournament.WinningsInCents/100m;
                tournaments.Add(row);
            }
            dataGrid.ItemsSource = (IEnumerable) tournaments;
            ResultsContainer.Children.Add(dataGrid);
        }

        public IHMQLEngine CreateEngine()
        {
            // A fresh resolve happens on every query run.
            return _container.Resolve<HMQLEngine>();
        }

        /// <summary>
        /// Builds the column list by following only the first child at each level down to one leaf.
        /// Grouping stats met on the way are added in order, then that leaf's stats whose Header is
        /// not already listed. For example, grouping by Site, then a leaf with stats Site and
        /// Hands, gives the columns Site and Hands.
        /// </summary>
        private static IEnumerable<IStat> GetStatsQueryResultStats(IStatsQueryResultNode node)
        {
            var stats = new List<IStat>();
            if (node.GroupingStat != null)
            {
                stats.Add(node.GroupingStat);
            }
            if (node.Children.Count > 0)
            {
                stats.AddRange(GetStatsQueryResultStats(node.Children.First().Value));
            }
            else
            {
                foreach (var stat in node.Stats)
                {
                    var matched = false;
                    // The loop only sets the flag, so it acts as a check for any stat already
                    // listed with the same Header.
                    foreach (var statInList in stats.Where(statInList => statInList.Header == stat.Header))
                    {
                        matched = true;
                    }
                    if(!matched)
                    {
                        stats.Add(stat);
                    }
                }
            }
            return stats;
        }

        /// <summary>
        /// The grouping stats met on the way down are collected in a dictionary keyed by Field,
        /// copied for each branch. Each leaf produces one row.
        /// </summary>
        private static IEnumerable<object> GetStatQueryDisplayResults(IStatsQueryResultNode node, Dictionary<string, IStat> prevStats)
        {
            var results = new List<object>();
            // The copy keeps one branch's grouping stats from leaking into its sibling branches.
            var stats = new Dictionary<string, IStat>(prevStats ?? new Dictionary<string, IStat>());
            if (node.Children.Count > 0)
            {
                if (node.GroupingStat != null)
                {   
                    // The first grouping stat stored for a Field on this branch is kept.
                    if (!stats.ContainsKey(node.GroupingStat.Field))
                    {
                        stats.Add(node.GroupingStat.Field, node.GroupingStat);
                    }
                }
                foreach (var child in node.Children)
                {
                    // Rows are appended in child order, so the grid lists leaves depth-first.
                    results.AddRange(GetStatQueryDisplayResults(child.Value, stats));
                }
                return results;
            }
            // A leaf's row takes, in order, ancestor grouping fields with their stored stat's
            // Value, then its own grouping field with GroupingValue, then its stats for any Field
            // not already set.
            var newObj = new System.Dynamic.ExpandoObject();
            foreach (var stat in stats)
            {
                (newObj as IDictionary<string, object>).Add(stat.Value.Field, stat.Value.Value);
            }
            if (node.GroupingStat != null)
            {
                (newObj as IDictionary<string, object>).Add(node.GroupingStat.Field, node.GroupingValue);
            }
            foreach (var stat in node.Stats)
            {
                // Leaf stats never overwrite a value already placed in the row by a grouping
                // field.
                if (!(newObj as IDictionary<string, object>).ContainsKey(stat.Field))
                {
                    (newObj as IDictionary<string, object>).Add(stat.Field, stat.Value);
                }
            }
            results.Add(newObj);
            return results;
        }

        private Binding BindingForStat(IStat stat)
        {
            // The binding path is the stat's Field, the same key GetStatQueryDisplayResults writes
            // into each row.
            var binding = new Binding(stat.Field);
            // Data types not listed here get no StringFormat and show the raw value.
            switch (stat.DataType)
            {
                case StatDataTypes.Currency:
                    // Formats as currency in the current culture with two decimals.
                    binding.StringFormat = "C2";
                    break;
                case StatDataTypes.Percent:
                    // P2 multiplies by 100, so 0.253 displays as 25.30 followed by the culture's
                    // percent sign.
                    binding.StringFormat = "P2";
                    break;
                case StatDataTypes.Double:
                    binding.StringFormat = "F2";
                    break;
            }
            return binding;
        }
    }
}
