// Stand-in for RennoRio.Controls.OmahaCards: the rule's Omaha hand filters, one a line.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;

namespace RennoRio.Controls
{
    public class OmahaCards : UserControl
    {
        readonly TextBox filters = new TextBox { AcceptsReturn = true, VerticalScrollBarVisibility = ScrollBarVisibility.Auto, MinHeight = 120 };

        public event EventHandler<RoutedEventArgs> anyChange;

        public OmahaCards()
        {
            filters.TextChanged += (s, e) => anyChange?.Invoke(this, e);
            var panel = new DockPanel();
            var label = new Label { Content = "Omaha hand filters, one a line:" };
            DockPanel.SetDock(label, Dock.Top);
            panel.Children.Add(label);
            panel.Children.Add(filters);
            Content = panel;
        }

        public List<string> SelectedFilters
        {
            get
            {
                return filters.Text.Split(new[] { '\r', '\n' }, StringSplitOptions.RemoveEmptyEntries)
                    .Select(l => l.Trim()).Where(l => l != "").ToList();
            }
            set { filters.Text = value == null ? "" : String.Join(Environment.NewLine, value); }
        }
    }
}
