/*
 * Supplies the BradeBex view with state it binds to: whether the selected player has any
 * tournaments, the selected tab's name, licence text and the current report's filter descriptions.
 * Import, database, player and analysis changes recompute HandsFound from the poker manager's
 * SelectedPlayerTourneys only while the BradeBex ribbon tab is current, so the value is left as it
 * was while another tab is shown until the next such event. PropertyChanged is raised for
 * HandsFound and SelectedTabName only when their values actually change. FilterDescription is
 * announced whenever the tournaments report raises a property change, and both descriptions are
 * announced on analysis changes while BradeBex is current.
 */
using System;
using System.Linq;
using System.Text;
using BelteLin.Infrastructure;
using BelteLin.Modules.Services.Configuration;
using Unity;
using System.ComponentModel;
using BradeBex.Interfaces.Utilities;
using BradeBex.Utilities;
using BelteLin.Infrastructure.Constants;
using BelteLin.Modules.UI.BradeBex.Interfaces;
using BelteLin.Infrastructure.Interfaces.UI;
using System.Windows;
using BelteLin.Modules.UI.BradeBex.Events;
using BelteLin.Modules.UI.BradeBex.Constants;
using BelteLin.Infrastructure.Events.Configuration;
using BelteLin.Infrastructure.Events.Import;
using Microsoft.Practices.Composite.Presentation.Events;
using BelteLin.Infrastructure.Interfaces.Services.Poker;
using BelteLin.Infrastructure.Services.Poker;
using BelteLin.Infrastructure.Constants.Poker;
using BelteLin.Infrastructure.Enums.Services.Poker;
using BelteLin.Infrastructure.Services.Configuration;
using BelteLin.Infrastructure.Events.Poker;
using BelteLin.Infrastructure.Utilities;
using BelteLin.Infrastructure.Helpers;
using BelteLin.Infrastructure.Enums;
using BelteLin.Modules.UI.BradeBex.Tournaments;
using BelteLin.Infrastructure.Logging;
using BelteLin.Infrastructure.Events.UI;
using BelteLin.Infrastructure.Services;
using System.Collections.Concurrent;
using BelteLin.Infrastructure.Events.Analysis;

namespace BelteLin.Modules.UI.BradeBex.ViewModels
{
    public class BradeBexViewModel : Interfaces.IBradeBexViewModel, INotifyPropertyChanged
    {
        private readonly IUnityContainer container;

        private string selectedTabName;
        /// <summary>
        /// Backing field for HandsFound; it is true when SelectedPlayerTourneys had at least one
        /// entry at the last recomputation.
        /// </summary>
        private bool handsFound;

        public BradeBexViewModel(IUnityContainer container)
        {
            this.container = container;

            // Subscribe to Import events 
            Singletons.EventAggregator.GetEvent<ImportProgressChangedEvent>().Subscribe(OnImportProgressChanged, ThreadOption.UIThread, true);
            // Progress and completion events share one handler, so HandsFound is recomputed on
            // every progress step as well as at the end.
            Singletons.EventAggregator.GetEvent<ImportProgressCompletedEvent>().Subscribe(OnImportProgressChanged, ThreadOption.UIThread, true);
            
            // Subscribe to database change event
            Singletons.EventAggregator.GetEvent<ActiveDatabaseChangedEvent>().Subscribe(OnActiveDatabaseChanged, true);

            // Subscribe to Current Player Changed event
            Singletons.EventAggregator.GetEvent<CurrentPlayerChangedEvent>().Subscribe(OnCurrentPlayerChanged, true);

            // Subscribe to Selected Tab Changed event
            Singletons.EventAggregator.GetEvent<SelectedTabChangedEvent>().Subscribe(OnSelectedTabChanged, ThreadOption.UIThread);
            // This statement and the next resolve other view models while this one is being built;
            // the next cast needs the tournaments view model's Report to be non-null and to
            // implement INotifyPropertyChanged, or the constructor throws.
            Singletons.Container.Resolve<ICurrentHandViewModel>().AnalysisChanged += new EventHandler(currentHandViewModel_AnalysisChanged);

            // listen for when the report is changed so we can update filter description
            ((INotifyPropertyChanged)Singletons.Container.Resolve<ITournamentsViewModel>().Report).PropertyChanged += new System.ComponentModel.PropertyChangedEventHandler(Report_PropertyChanged);

            // This runs before any subscriber can attach, so the initial value raises no
            // notification anyone sees; unlike the event handlers, it is computed regardless of
            // the current ribbon tab.
            HandsFound = Singletons.PokerManager.SelectedPlayerTourneys.Count > 0;
        }

        /// <summary>
        /// Any property change on the tournaments report, whatever its name, is reported as a
        /// FilterDescription change only; FilterMultilineDescription is not announced here.
        /// </summary>
        private void Report_PropertyChanged(object sender, System.ComponentModel.PropertyChangedEventArgs e)
        {
            this.RaisePropertyChanged("FilterDescription");
        }

        public void OnImportProgressChanged(ImportProgressChangedEventArgs args)
        {
            if (RibbonTabs.BradeBex == ((IHMApp)Application.Current).CurrentRibbonTab)
                HandsFound = Singletons.PokerManager.SelectedPlayerTourneys.Count > 0;
        }
         
        /// <summary>
        /// Unlike the other handlers, this also announces both filter descriptions, but again only
        /// while BradeBex is the current ribbon tab.
        /// </summary>
        private void currentHandViewModel_AnalysisChanged(object sender, EventArgs e)
        {
            if (RibbonTabs.BradeBex == ((IHMApp)Application.Current).CurrentRibbonTab)
            {
                HandsFound = Singletons.PokerManager.SelectedPlayerTourneys.Count > 0;
                this.RaisePropertyChanged("FilterDescription");
                this.RaisePropertyChanged("FilterMultilineDescription");
            }
        }

        /// <summary>
        /// Subscribed without a ThreadOption, so this handler and OnCurrentPlayerChanged run on the
        /// publishing thread, which need not be the UI thread; any HandsFound notification they
        /// cause is raised on that thread too.
        /// </summary>
        private void OnActiveDatabaseChanged(IDatabase database)
        {
            if (RibbonTabs.BradeBex == ((IHMApp)Application.Current).CurrentRibbonTab)
                HandsFound = Singletons.PokerManager.SelectedPlayerTourneys.Count > 0;
        }

        private void OnCurrentPlayerChanged(IPlayer newPlayer)
        {
            if (RibbonTabs.BradeBex == ((IHMApp)Application.Current).CurrentRibbonTab)
                HandsFound = Singletons.PokerManager.SelectedPlayerTourneys.Count > 0;
        }

        private void OnSelectedTabChanged(System.Windows.Controls.SelectionChangedEventArgs args)
        {
            // Only the first newly selected item is examined, and only if it is a TabItem; a
            // change that adds nothing leaves SelectedTabName as it was.
            if (args.AddedItems.Count > 0 && args.AddedItems[0] is System.Windows.Controls.TabItem)
            {
                System.Windows.Controls.TabItem tabItem = args.AddedItems[0] as System.Windows.Controls.TabItem;
                // An unnamed tab is ignored, so SelectedTabName keeps the previous tab's name.
                if (!string.IsNullOrEmpty(tabItem.Name))
                {
                    SelectedTabName = tabItem.Name;
                }
            }
        }

        public string SelectedTabName
        {
            set
            {
                // Assigning the same name again raises nothing, so listeners get one notification
                // per actual tab change.
                if (selectedTabName != value)
                {
                    selectedTabName = value;
                    RaisePropertyChanged("SelectedTabName");
                }
            }
            get { return selectedTabName; }
        }

        public bool HandsFound
        {
            get { return handsFound; }
            set
            {
                if (handsFound != value)
                {
                    handsFound = value;
                    RaisePropertyChanged("HandsFound");
                }
            }
        }

        /// <summary>
        /// Maps the licence state to display text. Trial with 3 days gives "3 days remaining", with
        /// 1 gives "1 day remaining", and with 0 gives "0 days remaining". Any state other than
        /// PreTrial, Trial or Registered reads as "Trial expired". No change notification is
        /// raised for this property here.
        /// </summary>
        public string LicenseState
        {
            get
            {
                if (global::BradeBex.Utilities.SW2LicenseManager.Instance.State == SW2LicenseState.PreTrial)
                    return "Trial not started";
                else if (global::BradeBex.Utilities.SW2LicenseManager.Instance.State == SW2LicenseState.Trial)
                    return global::BradeBex.Utilities.SW2LicenseManager.Instance.ActiveDaysRemaining + " day" + (global::BradeBex.Utilities.SW2LicenseManager.Instance.ActiveDaysRemaining == 1 ? "" : "s") + " remaining";
                else if (global::BradeBex.Utilities.SW2LicenseManager.Instance.State == SW2LicenseState.Registered)
                    return "Registered";
                else
                    return "Trial expired";
            }
        }

        public string FilterDescription
        {
            get
            {
                // With no current report, both descriptions read as empty strings.
                if (Singletons.PokerManager.CurrentReport == null)
                    return string.Empty;

                var sb = new StringBuilder();

                // Appending null adds nothing, so a null description on the report also yields an
                // empty string here.
                sb.Append(Singletons.PokerManager.CurrentReport.FilterDescription);

                return sb.ToString();
            }
        }

        public string FilterMultilineDescription
        {
            get
            {
                if (Singletons.PokerManager.CurrentReport == null)
                    return "";   
                   
                // The value is passed through unchanged, so unlike FilterDescription a null on the
                // report is returned as null.
                return Singletons.PokerManager.CurrentReport.FilterMultilineDescription;
            }
        }

        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Listeners are called synchronously on whatever thread calls this, before it returns.
        /// </summary>
        protected virtual void RaisePropertyChanged(string propertyName)
        {
            if (PropertyChanged != null)
                PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
        }
    }
}
