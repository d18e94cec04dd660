/*
 * Keeps the tournaments report's processed hands current for the selected player. Five subscribed
 * events (import completed, player, database, report and hands loaded) each start a refresh at
 * once when the BradeBex ribbon tab is current, and otherwise set needsRefresh so that the next
 * selection of that tab starts one. A refresh runs on a thread-pool thread and feeds the poker
 * manager's selected player hands to the lazily loaded Report. A guard lets only one refresh run
 * at a time, and a request that arrives while one is running is dropped, not queued.
 */
using System;
using System.Linq;
using System.ComponentModel;
using System.Threading;
using BelteLin.Infrastructure;
using Unity;
using BelteLin.Infrastructure.Interfaces.Services.Poker;
using BelteLin.Infrastructure.Interfaces.UI.Analysis;
using BelteLin.Modules.UI.BradeBex.Events;
using BelteLin.Infrastructure.Interfaces.UI;
using System.Windows;
using BelteLin.Infrastructure.Events.Import;
using Microsoft.Practices.Composite.Presentation.Events;
using BelteLin.Infrastructure.Services.Poker;
using BelteLin.Infrastructure.Constants.Poker;
using BelteLin.Infrastructure.Enums.Services.Poker;
using System.Collections.ObjectModel;
using BelteLin.Infrastructure.Events.UI;
using BelteLin.Infrastructure.Services.Configuration;
using BelteLin.Infrastructure.Utilities;
using BelteLin.Infrastructure.Logging;
using System.Windows.Threading;
using BelteLin.Modules.UI.BradeBex.Constants;
using BelteLin.Infrastructure.Events.Analysis;
using BelteLin.Modules.UI.BradeBex.Interfaces;
using BelteLin.Infrastructure.Events.Poker;
using BelteLin.Infrastructure.Events.Configuration;
using BelteLin.Infrastructure.Enums;
using BelteLin.Infrastructure.Services;
namespace BelteLin.Modules.UI.BradeBex.Tournaments
{
    public class TournamentsViewModel : Interfaces.ITournamentsViewModel, INotifyPropertyChanged
    {
        private IReport report;
        /// <summary>
        /// Set under refreshLock by the run that passes the check in RefreshAsync and cleared in
        /// its finally block; while it is true, further refresh requests return without doing
        /// anything.
        /// </summary>
        private bool inRefreshAsync = false;
        private readonly object refreshLock = new object();
        /// <summary>
        /// Starts true so the first selection of the BradeBex tab triggers a refresh even if no
        /// event has arrived yet.
        /// </summary>
        private bool needsRefresh = true;

        public TournamentsViewModel()
        {
            // Subscribe to Import events 
            Singletons.EventAggregator.GetEvent<ImportProgressCompletedEvent>().Subscribe(OnImportProgressChanged, ThreadOption.UIThread, true);

            // Subscribe to Current Player Changed event
            Singletons.EventAggregator.GetEvent<CurrentPlayerChangedEvent>().Subscribe(OnCurrentPlayerChanged, ThreadOption.UIThread, true);

            // Handled on the publishing thread rather than the UI thread; the handler only reads
            // needsRefresh and may queue a refresh.
            Singletons.EventAggregator.GetEvent<RibbonTabSelectedEvent>().Subscribe(OnRibbonTabSelected, true);

            // No keep-alive flag is passed, so the aggregator holds this handler only through a
            // weak reference, unlike the other subscriptions here.
            Singletons.EventAggregator.GetEvent<ActiveDatabaseChangedEvent>().Subscribe(ActiveDatabaseChanged, ThreadOption.UIThread);

            Singletons.EventAggregator.GetEvent<ReportChangedEvent>().Subscribe(OnReportChanged, ThreadOption.UIThread, true);

            Singletons.EventAggregator.GetEvent<PlayerHandsLoadedEvent>().Subscribe(OnPlayerHandsLoaded, ThreadOption.UIThread, true);

            ICurrentHandViewModel currentHandViewModel = Singletons.Container.Resolve<ICurrentHandViewModel>();
            currentHandViewModel.AnalysisChanged += new EventHandler(currentHandViewModel_AnalysisChanged);
        }

        /// <summary>
        /// The report is loaded lazily by name. If no report named "BradeBex.Tournaments"
        /// exists, or it is not an IReport, this returns null and every later access calls
        /// LoadReports again.
        /// </summary>
        public IReport Report
        {
            get
            {
                // return first report found
                if (report == null)
                {
                    IReportManager reportManager = Singletons.Container.Resolve<IReportManager>();
                    ObservableCollection<IReportNode> reports = reportManager.LoadReports();
                    report = reports.Where(r => r.Name == "BradeBex.Tournaments").FirstOrDefault() as IReport;
                }

                return report;
            }
        }

        public void Refresh()
        {
            // Returns at once; the work runs on a thread-pool thread, so callers cannot wait for
            // it or observe its result.
            ThreadPool.QueueUserWorkItem(RefreshAsync);
        }

        private void RefreshAsync(object arg)
        {
            // The check and the set happen together under the lock so two queued runs cannot both
            // pass; the one that loses returns before the try block, so it neither clears
            // needsRefresh nor publishes the status message.
            lock (refreshLock)
            {
                if (inRefreshAsync)
                    return;
                inRefreshAsync = true;
            }

            try
            {
                // Cleared as the run starts, so a change that arrives during the run is refreshed
                // on the next tab selection. A failed run is not retried.
                needsRefresh = false;

                // Thread-pool threads are reused and a thread's Name can be set only once, so the
                // thread is named only while it is still unnamed.
                if (string.IsNullOrEmpty(Thread.CurrentThread.Name))
                    Thread.CurrentThread.Name = "RefreshAsync";
 
                // process hands
                HMLogger.Instance.TimerStart();
                // Report is read through its lazy getter; if no matching report exists it is null
                // here, and the resulting exception is handled by the catch below like any other.
                Report.ProcessPlayerHands(Singletons.PokerManager.SelectedPlayerHands);
                HMLogger.Instance.TimerEnd();
            }
            catch (Exception e)
            {
                // Only the message is logged; the stack trace is not kept and the caller is not
                // told.
                HMLogger.Instance.Log(e.Message);
            }
            finally
            {
                // clear status
                Singletons.EventAggregator.GetEvent<StatusBarMessageEvent>().Publish(new StatusBarMessageEventArgs("Loading ", 100));
                // This is reset after the status message is published, so a request that arrives
                // during the publish is still dropped.
                inRefreshAsync = false;
            }
        }

        void currentHandViewModel_AnalysisChanged(object sender, EventArgs e)
        {
        }

        public void OnImportProgressChanged(ImportProgressChangedEventArgs args)
        {
            // The cast requires the running application object to implement IHMApp. For example,
            // with another ribbon tab current an import only sets needsRefresh, and selecting
            // BradeBex later runs one refresh that covers every change made in the meantime.
            if (RibbonTabs.BradeBex == ((IHMApp)Application.Current).CurrentRibbonTab)
                Refresh();
            else
                needsRefresh = true;
        }

        public void OnRibbonTabSelected(RibbonTabs selectedTab)
        {
            if (selectedTab == RibbonTabs.BradeBex && needsRefresh)
                Refresh();
        }

        public void OnCurrentPlayerChanged(IPlayer player)
        {
            if (RibbonTabs.BradeBex == ((IHMApp)Application.Current).CurrentRibbonTab)
                Refresh();
            else
                needsRefresh = true;
        }

        private void ActiveDatabaseChanged(IDatabase database)
        {
            if (RibbonTabs.BradeBex == ((IHMApp)Application.Current).CurrentRibbonTab)
                Refresh();
            else
                needsRefresh = true;
        }

        private void OnReportChanged(ReportChangedEventArgs args)
        {
            if (RibbonTabs.BradeBex == ((IHMApp)Application.Current).CurrentRibbonTab)
                Refresh();
            else
                needsRefresh = true;
        }

        private void OnPlayerHandsLoaded(IPlayer player)
        {
            // When AppHelper.IsSW2 is true, loaded hands always trigger a refresh, whichever
            // ribbon tab is current.
            if (AppHelper.IsSW2 || RibbonTabs.BradeBex == ((IHMApp)Application.Current).CurrentRibbonTab)
                Refresh();
            else
                needsRefresh = true;
        }


        #region INotifyPropertyChanged implementation

        public event PropertyChangedEventHandler PropertyChanged;

        protected virtual void RaisePropertyChanged(string propertyName)
        {
            if (PropertyChanged != null)
                PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
        }

        #endregion
    }
}
