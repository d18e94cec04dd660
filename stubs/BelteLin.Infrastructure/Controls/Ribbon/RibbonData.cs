// Stand-in for the host program's ribbon helpers (BelteLin.Infrastructure.Controls.Ribbon): the data a ribbon button binds to,
// the menu item, and the menu of tournament tags.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Controls.Ribbon;
using System.Windows.Input;
using BelteLin.Infrastructure.Interfaces.UI.Analysis;

namespace BelteLin.Infrastructure.Controls.Ribbon
{
    public class ControlData
    {
        public string Label { get; set; }
        public string ToolTipTitle { get; set; }
        public string ToolTipDescription { get; set; }
        public Uri SmallImage { get; set; }
        public Uri LargeImage { get; set; }
        public ICommand Command { get; set; }
        public string KeyTip { get; set; }
    }

    public class ButtonData : ControlData
    {
    }

    public class HMRibbonMenuItem : RibbonMenuItem
    {
    }

    public static class TournamentTagsMenu
    {
        /// <summary>One item per tag of the selected player's tournaments, then "none"; an item's Tag is the tag's name.</summary>
        public static List<HMRibbonMenuItem> GetTournamentTagsRibbonMenuItems(IReport report)
        {
            var names = Singletons.PokerManager.SelectedPlayerTourneys.Values.Where(t => t.TournamentTag != null)
                                  .Select(t => t.TournamentTag.Name).Distinct().OrderBy(n => n).ToList();
            names.Add("none");
            return names.Select(n => new HMRibbonMenuItem { Header = n, Tag = n }).ToList();
        }
    }
}
