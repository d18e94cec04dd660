/*
 * Code-behind for a ribbon tab holding date-range, stat-filter, tournament-tag, current-player,
 * opponent-model, options and license controls. The constructor resolves the shared view models,
 * sets them as the data contexts of the matching buttons, and binds several ribbon groups to the
 * tab itself so they can use IsLicenseValid and FiltersEnabled. It then subscribes to
 * hand-analysis, report, player-load, license and day-start events. The date-range menu's recent
 * items are refreshed from many triggers. The tournament-tag menu is rebuilt from the current
 * report each time it opens. Selecting a tag replaces the report's tournament filter and announces
 * the change to the report.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Media.Animation;
using BelteLin.Infrastructure;
using BelteLin.Infrastructure.Controls.Ribbon;
using BelteLin.Infrastructure.Controls.Reports.Editors;
using BelteLin.Infrastructure.Controls.Reports.Views;
using BelteLin.Infrastructure.Events.Analysis;
using BelteLin.Infrastructure.Events.Configuration;
using BelteLin.Infrastructure.Events.Poker;
using BelteLin.Infrastructure.Interfaces.Services.Poker;
using BelteLin.Infrastructure.Interfaces.Services.Poker.Filters;
using BelteLin.Infrastructure.Utilities;
using BelteLin.Modules.UI.BradeBex.ViewModels;
using BradeBex.Utilities;
using BelteLin.Infrastructure.Interfaces.UI.Analysis;
using System.Runtime.CompilerServices;
using System.Windows.Automation;
using BradeBex.Data.Report;
using System.Reflection;
using Unity;
using Microsoft.Practices.Composite.Presentation.Events;
using BelteLin.Modules.UI.BradeBex.Events;
using BelteLin.Modules.UI.BradeBex.Interfaces;
using BelteLin.Infrastructure.Interfaces.UI.Controls.ViewModels;

namespace BelteLin.Modules.UI.BradeBex.Ribbon
{
    public partial class BradeBexRibbonTab: UserControl, INotifyPropertyChanged
    {
        /// <summary>
        /// Points at the most recently constructed tab; each new instance overwrites it in its
        /// constructor.
        /// </summary>
        public static BradeBexRibbonTab Instance { get; private set; }

        IDateRangeFilterViewModel dateRangeViewModel;
        IFiltersViewModel statFilterViewModel;
        ICurrentPlayerMenuViewModel currentPlayerViewModel;

        bool isLicenseValid;

        public BradeBexRibbonTab()
        {
            // Set before InitializeComponent, so it is already assigned while the XAML-defined
            // children are being created.
            Instance = this;

            InitializeComponent();

            dateRangeViewModel = Singletons.Container.Resolve<IDateRangeFilterViewModel>();
            dateRangeViewModel.Owner = this;
            dateRangeMenuButton.DataContext = dateRangeViewModel;
            dateRangeViewModel.PropertyChanged += new PropertyChangedEventHandler(dateRangeViewModel_PropertyChanged);
            
            statFilterViewModel = Singletons.Container.Resolve<IFiltersViewModel>();
            MoreFilters.DataContext = statFilterViewModel;

            currentPlayerViewModel = Singletons.Container.Resolve<ICurrentPlayerMenuViewModel>();
            CurrentPlayerRibbonButton.DataContext = currentPlayerViewModel;

            opponentModelsMenuButton.DataContext = new OpponentModelsViewModel();

            OptionsRibbonGroup.DataContext = this;
            FiltersRibbonGroup.DataContext = this;
            CurrentGameRibbonGroup.DataContext = this;
            ToolsRibbonGroup.DataContext = this;

            // Trial counts the same as Registered. Assigning through the property raises
            // PropertyChanged, so bound controls pick up the starting state.
            IsLicenseValid = SW2LicenseManager.Instance.State == global::BradeBex.Interfaces.Utilities.SW2LicenseState.Registered ||
                             SW2LicenseManager.Instance.State == global::BradeBex.Interfaces.Utilities.SW2LicenseState.Trial;

            ICurrentHandViewModel currentHandViewModel = Singletons.Container.Resolve<ICurrentHandViewModel>();
            currentHandViewModel.AnalysisChanged += new EventHandler(currentHandViewModel_AnalysisChanged);

            // The UIThread option delivers these handlers on the UI thread even if the event is
            // published elsewhere, and the final true keeps a strong reference to the subscriber.
            // DayStartChanged is subscribed without either argument.
            Singletons.EventAggregator.GetEvent<CurrentReportChangedEvent>().Subscribe(OnCurrentReportChanged, ThreadOption.UIThread, true);
            Singletons.EventAggregator.GetEvent<PlayerHandsLoadedEvent>().Subscribe(OnPlayerHandsLoaded, ThreadOption.UIThread, true);
            Singletons.EventAggregator.GetEvent<LicenseStateChangedEvent>().Subscribe(OnLicenseStateChanged, ThreadOption.UIThread, true);
            Singletons.EventAggregator.GetEvent<DayStartChangedEvent>().Subscribe(OnDayStartChanged);
            // Filled once here from the current report, then rebuilt each time the drop-down
            // opens.
            UpdateTournamentTagsMenu();
        }

        private void CurrentPlayerRibbonButton_Click(object sender, RoutedEventArgs e)
        {
            // The item is null when the click did not originate from an HMRibbonMenuItem; it is
            // passed on as is, together with the window that owns the button.
            HMRibbonMenuItem item = e.OriginalSource as HMRibbonMenuItem;
            currentPlayerViewModel.CurrentPlayerMenuItemSelected(Window.GetWindow((DependencyObject)sender), item);
        }

        #region Properties

        public bool FiltersEnabled
        {
            get
            {
                // Constant false, so any control bound to this stays disabled.
                return false;
            }
        }

        void OnDayStartChanged(object arg)
        {
            dateRangeViewModel.UpdateRecentCustomDateRangeMenuItems(dateRangeMenuButton);
        }

        #endregion

        #region Events

        private void currentHandViewModel_AnalysisChanged(object sender, EventArgs e)
        {
            // Skipped while the tab is hidden. The drop-down's opening handler refreshes the same
            // items anyway, so a skipped update is caught up before the user sees the menu.
            if (IsVisible)
                dateRangeViewModel.UpdateRecentCustomDateRangeMenuItems(dateRangeMenuButton);
        }

        void OnCurrentReportChanged(ReportChangedEventArgs args)
        {
            if (IsVisible)
                dateRangeViewModel.UpdateRecentCustomDateRangeMenuItems(dateRangeMenuButton);
        }

        private void OnPlayerHandsLoaded(IPlayer player)
        {
            // All three filter controls depend on tournament hands. A player with zero tournament
            // hands disables them all, and a later load with some hands enables them again.
            dateRangeMenuButton.IsEnabled = 0 < player.TourneyHands;
            MoreFilters.IsEnabled = 0 < player.TourneyHands;
            TourneyTagDropDown.IsEnabled = 0 < player.TourneyHands;
        }


        private void OnLicenseStateChanged(global::BradeBex.Interfaces.Utilities.SW2LicenseState state)
        {
            // The passed state is ignored and the license manager is read again. As in the
            // constructor, Trial and Registered both count as valid.
            IsLicenseValid = SW2LicenseManager.Instance.State == global::BradeBex.Interfaces.Utilities.SW2LicenseState.Registered ||
                             SW2LicenseManager.Instance.State == global::BradeBex.Interfaces.Utilities.SW2LicenseState.Trial;
        }

        private void dateRangeViewModel_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            // Only a change to the recent custom ranges rebuilds the menu items; other date-range
            // property changes are ignored.
            if ("RecentCustomDateRangeFilters" == e.PropertyName)
                dateRangeViewModel.UpdateRecentCustomDateRangeMenuItems(dateRangeMenuButton);
        }

        private void dateRangeMenuButton_DropDownOpened(object sender, EventArgs e)
        {
            dateRangeViewModel.UpdateRecentCustomDateRangeMenuItems(dateRangeMenuButton);
        }

        private void UpdateTournamentTagsMenu()
        {
            // Cleared first so items from the previous report do not pile up when the menu is
            // rebuilt.
            TourneyTagDropDown.Items.Clear();
            var menuItems = TournamentTagsMenu.GetTournamentTagsRibbonMenuItems(Singletons.PokerManager.CurrentReport);
            foreach (var item in menuItems)
                TourneyTagDropDown.Items.Add(item);
        }

        private void TourneyTagDropDownRibbonButton_Click(object sender, RoutedEventArgs e)
        {
            // Clicks that did not originate from an ItemsControl are ignored, because the tag is
            // read from that control.
            if ((e.OriginalSource is ItemsControl) == false)
                return;

            IFilterManager filterManager = Singletons.Container.Resolve<IFilterManager>();

            string tag = ((ItemsControl)e.OriginalSource).Tag.ToString();

            // Only the first tournament filter found is removed, so one tag filter is replaced
            // rather than another being added on top.
            ITournamentFilter currentTagFilter = Singletons.PokerManager.CurrentReport.Filters.Where(f => f is ITournamentFilter).FirstOrDefault() as ITournamentFilter;
            if (currentTagFilter != null)
                Singletons.PokerManager.CurrentReport.Filters.Remove(currentTagFilter);

            // The "none" tag only removes the filter. Any other tag adds a new one; for tag X the
            // arguments become "Tagging,Filter by Tournament Tag,tag,X,,X".
            if ("none" != tag)
            {
                ITournamentFilter tourneyTagFilter = (ITournamentFilter)filterManager.CreateFilter(typeof(ITournamentFilter));
                tourneyTagFilter.ArgumentsAsString = "Tagging,Filter by Tournament Tag,tag," + tag + ",," + tag;
                tourneyTagFilter.Description = " Tournament: Filter by Tournament Tag  " + tag;
                tourneyTagFilter.Priority = 15;

                Singletons.PokerManager.CurrentReport.Filters.Add(tourneyTagFilter);
            }

            // Published in both cases, including removal alone, so listeners reload the report
            // with its new filter set.
            Singletons.EventAggregator.GetEvent<ReportChangedEvent>().Publish(new ReportChangedEventArgs(Singletons.PokerManager.CurrentReport));

        }

        private void TourneyTagDropDown_DropDownOpened(object sender, EventArgs e)
        {
            UpdateTournamentTagsMenu();
        }

        private void MoreFilters_Click(object sender, RoutedEventArgs e)
        {
            // In the SW2 build the dialog is never shown and the tooltip is left unchanged.
            if (AppHelper.IsSW2)
            {
                MessageBox.Show("More filters in only available in the HM2 integrated version of the Wizard.",
                    "Feature Not Available", MessageBoxButton.OK, MessageBoxImage.Information);
                return;
            }

            statFilterViewModel.ShowFiltersDialog(Window.GetWindow((DependencyObject)sender));

            // After the dialog closes, the tooltip is rebuilt. An empty or null filter description
            // restores the generic text; otherwise the active filters are listed.
            if (String.IsNullOrEmpty(statFilterViewModel.FilterToolTip))
            {
                MoreFilters.ToolTipTitle = "Stat Filters";
                MoreFilters.ToolTipDescription = "Filter by statistics.";
            }
            else
            {
                MoreFilters.ToolTipTitle = "Current Filters";
                MoreFilters.ToolTipDescription = statFilterViewModel.FilterToolTip;
            }
        }

        private void MyLicenseButton_Click(object sender, RoutedEventArgs e)
        {
            Licensing.MyLicense myLicenseWindow = new Licensing.MyLicense();
            myLicenseWindow.ShowDialog();
        }

        #endregion


        #region INotifyPropertyChanged Members

        public bool IsLicenseValid
        {
            get { return isLicenseValid; }
            // Raises a change notification on every assignment, even when the value is unchanged,
            // so bound controls always receive the latest license check.
            set { isLicenseValid = value; RaisePropertyChanged("IsLicenseValid"); }
        }

        public event PropertyChangedEventHandler PropertyChanged;

        protected virtual void RaisePropertyChanged(string propertyName)
        {
            if (PropertyChanged != null)
                PropertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
        }

        #endregion
    }
}
