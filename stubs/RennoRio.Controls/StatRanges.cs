// Stand-in for RennoRio.Controls.StatRanges: the figures a colour definition asks of a player (hands, VPIP, PFR, big
// blinds per 100, each a minimum and a maximum; blank is no bound), the table sizes, and the note definitions whose notes
// it names.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using RennoRio.Business;

namespace RennoRio.Controls
{
    public class StatRanges : UserControl
    {
        readonly TextBox minimumHands = new TextBox(), minimumVpip = new TextBox(), maximumVpip = new TextBox(),
            minimumPfr = new TextBox(), maximumPfr = new TextBox(), minimumWinRate = new TextBox(), maximumWinRate = new TextBox();
        readonly CheckList<GameSizes> sizes = new CheckList<GameSizes>("Table sizes", new[] { GameSizes.HeadsUp, GameSizes.ShortHanded, GameSizes.Multiway });
        readonly ListBox reads = new ListBox { Height = 150 };
        ColorDefinition definition = new ColorDefinition();

        public event EventHandler<RoutedEventArgs> anyChange;

        public StatRanges()
        {
            var grid = new Grid();
            grid.ColumnDefinitions.Add(new ColumnDefinition { Width = GridLength.Auto });
            grid.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(70) });
            grid.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(70) });
            Row(grid, "Hands", minimumHands, null);
            Row(grid, "VPIP %", minimumVpip, maximumVpip);
            Row(grid, "PFR %", minimumPfr, maximumPfr);
            Row(grid, "BB/100", minimumWinRate, maximumWinRate);
            sizes.anyChange += (s, e) => anyChange?.Invoke(this, e);
            var panel = new StackPanel { Width = 260 };
            panel.Children.Add(grid);
            panel.Children.Add(sizes);
            panel.Children.Add(new Label { Content = "Notes shown with it:" });
            panel.Children.Add(reads);
            Content = panel;
        }

        void Row(Grid grid, string name, TextBox minimum, TextBox maximum)
        {
            int row = grid.RowDefinitions.Count;
            grid.RowDefinitions.Add(new RowDefinition());
            var label = new Label { Content = name };
            grid.Children.Add(label);
            Grid.SetRow(label, row);
            foreach (TextBox box in new[] { minimum, maximum }.Where(b => b != null))
            {
                box.Margin = new Thickness(2);
                box.TextChanged += (s, e) => anyChange?.Invoke(this, e);
                grid.Children.Add(box);
                Grid.SetRow(box, row);
                Grid.SetColumn(box, box == minimum ? 1 : 2);
            }
        }

        static string Show(double? value)
        {
            return value.HasValue ? value.Value.ToString(CultureInfo.CurrentCulture) : "";
        }

        static double? Read(TextBox box)
        {
            return box.Text.Trim() == "" ? (double?)null : double.Parse(box.Text, CultureInfo.CurrentCulture);
        }

        /// <summary>The definition shown, with the figures and sizes as they stand in the boxes.</summary>
        public ColorDefinition SelectedStats
        {
            get
            {
                definition.MinimumHands = (int)(Read(minimumHands) ?? 0);
                definition.MinimumVpip = Read(minimumVpip) ?? 0;
                definition.MaximumVpip = Read(maximumVpip) ?? 100;
                definition.MinimumPfr = Read(minimumPfr) ?? 0;
                definition.MaximumPfr = Read(maximumPfr) ?? 100;
                definition.MinimumWinRate = Read(minimumWinRate);
                definition.MaximumWinRate = Read(maximumWinRate);
                definition.GameSizes = sizes.Selected;
                return definition;
            }
            set
            {
                definition = value;
                minimumHands.Text = value.MinimumHands.ToString();
                minimumVpip.Text = Show(value.MinimumVpip);
                maximumVpip.Text = Show(value.MaximumVpip);
                minimumPfr.Text = Show(value.MinimumPfr);
                maximumPfr.Text = Show(value.MaximumPfr);
                minimumWinRate.Text = Show(value.MinimumWinRate);
                maximumWinRate.Text = Show(value.MaximumWinRate);
                // No sizes is any size, shown as all of them ticked.
                sizes.Selected = value.GameSizes.Count > 0 ? value.GameSizes : new List<GameSizes> { GameSizes.HeadsUp, GameSizes.ShortHanded, GameSizes.Multiway };
            }
        }

        /// <summary>The definitions that can be named: one check box each.</summary>
        public void SetAllNoteDefinitions(List<ReadDescription> definitions)
        {
            reads.Items.Clear();
            foreach (ReadDescription rd in definitions)
            {
                var box = new CheckBox { Content = rd.Name, Tag = rd.ID };
                box.Checked += (s, e) => anyChange?.Invoke(this, e);
                box.Unchecked += (s, e) => anyChange?.Invoke(this, e);
                reads.Items.Add(box);
            }
        }

        public List<ReadRangeHolder> SelectedReads
        {
            get
            {
                return reads.Items.Cast<CheckBox>().Where(b => b.IsChecked == true)
                    .Select(b => new ReadRangeHolder { DefinitionID = (Guid)b.Tag }).ToList();
            }
            set
            {
                foreach (CheckBox box in reads.Items)
                {
                    box.IsChecked = value != null && value.Any(r => r.DefinitionID == (Guid)box.Tag);
                }
            }
        }
    }
}
