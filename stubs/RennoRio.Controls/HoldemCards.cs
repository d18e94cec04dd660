// Stand-in for RennoRio.Controls.HoldemCards: the 169 starting hands as a 13 x 13 grid of toggles (pairs on the
// diagonal, suited hands above it, offsuit below), the ticked ones being the rule's hole cards.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using RennoRio.Business;

namespace RennoRio.Controls
{
    public class HoldemCards : UserControl
    {
        const string Ranks = "AKQJT98765432";
        readonly Dictionary<HolecardClassifications, ToggleButton> toggles = new Dictionary<HolecardClassifications, ToggleButton>();

        public event EventHandler<RoutedEventArgs> anyChange;

        public HoldemCards()
        {
            var grid = new UniformGrid { Rows = 13, Columns = 13 };
            for (int row = 0; row < 13; row++)
            {
                for (int column = 0; column < 13; column++)
                {
                    string name = "h" + Ranks[Math.Min(row, column)] + Ranks[Math.Max(row, column)] + (column > row ? "s" : "");
                    var toggle = new ToggleButton { Content = name.Substring(1), Width = 34, Height = 22, FontSize = 10 };
                    toggle.Checked += Changed;
                    toggle.Unchecked += Changed;
                    toggles[(HolecardClassifications)Enum.Parse(typeof(HolecardClassifications), name)] = toggle;
                    grid.Children.Add(toggle);
                }
            }
            Content = grid;
        }

        void Changed(object sender, RoutedEventArgs e)
        {
            anyChange?.Invoke(this, e);
        }

        public List<HolecardClassifications> SelectedCards
        {
            get { return toggles.Where(t => t.Value.IsChecked == true).Select(t => t.Key).ToList(); }
            set
            {
                foreach (var toggle in toggles)
                {
                    toggle.Value.IsChecked = value != null && value.Contains(toggle.Key);
                }
            }
        }
    }
}
