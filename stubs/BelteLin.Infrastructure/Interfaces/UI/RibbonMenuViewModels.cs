// Stand-in for the host program's ribbon menu view models (BelteLin.Infrastructure.Interfaces.UI.Controls.ViewModels) and the plain
// implementations a host registers: the date range menu, the filters dialog and the current player menu.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Globalization;
using System.Windows;
using System.Windows.Controls.Ribbon;
using BelteLin.Infrastructure.Controls.Ribbon;
using BelteLin.Infrastructure.Events.Poker;
using BelteLin.Infrastructure.Interfaces.Services.Poker;

namespace BelteLin.Infrastructure.Interfaces.UI.Controls.ViewModels
{
    public interface IDateRangeFilterViewModel : INotifyPropertyChanged
    {
        object Owner { get; set; }
        void UpdateRecentCustomDateRangeMenuItems(RibbonMenuButton menuButton);
    }

    public interface IFiltersViewModel
    {
        string FilterToolTip { get; }
        void ShowFiltersDialog(Window owner);
    }

    public interface ICurrentPlayerMenuViewModel
    {
        void CurrentPlayerMenuItemSelected(Window owner, HMRibbonMenuItem item);
    }

    /// <summary>The date range menu: the custom ranges used lately, newest first, after the menu's own items.</summary>
    public class DateRangeFilterViewModel : IDateRangeFilterViewModel
    {
        public DateRangeFilterViewModel()
        {
            RecentCustomDateRangeFilters = new List<Tuple<DateTime, DateTime>>();
        }

        public event PropertyChangedEventHandler PropertyChanged;

        public object Owner { get; set; }
        public List<Tuple<DateTime, DateTime>> RecentCustomDateRangeFilters { get; private set; }

        public void UpdateRecentCustomDateRangeMenuItems(RibbonMenuButton menuButton)
        {
            for (int i = menuButton.Items.Count - 1; i >= 0; i--)
            {
                if (menuButton.Items[i] is HMRibbonMenuItem)
                    menuButton.Items.RemoveAt(i);
            }
            foreach (var range in RecentCustomDateRangeFilters)
            {
                menuButton.Items.Add(new HMRibbonMenuItem
                {
                    Header = range.Item1.ToString("d", CultureInfo.CurrentCulture) + " - " + range.Item2.ToString("d", CultureInfo.CurrentCulture),
                    Tag = range
                });
            }
        }
    }

    /// <summary>The filters of the poker manager's current report, shown in a message box.</summary>
    public class FiltersViewModel : IFiltersViewModel
    {
        public string FilterToolTip
        {
            get { return Singletons.PokerManager.CurrentReport == null ? string.Empty : Singletons.PokerManager.CurrentReport.FilterDescription; }
        }

        public void ShowFiltersDialog(Window owner)
        {
            string filters = Singletons.PokerManager.CurrentReport == null ? string.Empty : Singletons.PokerManager.CurrentReport.FilterMultilineDescription;
            MessageBox.Show(owner, string.IsNullOrEmpty(filters) ? "No filters." : filters, "Filters");
        }
    }

    /// <summary>Selecting a player's menu item (its Tag is the player) makes that player the current one.</summary>
    public class CurrentPlayerMenuViewModel : ICurrentPlayerMenuViewModel
    {
        public void CurrentPlayerMenuItemSelected(Window owner, HMRibbonMenuItem item)
        {
            var player = item == null ? null : item.Tag as IPlayer;
            if (player != null)
                Singletons.EventAggregator.GetEvent<CurrentPlayerChangedEvent>().Publish(player);
        }
    }
}
