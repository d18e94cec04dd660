// Stand-in for the selection controls of RennoRio.Controls: one check box per value of an enum (the values a rule or a
// colour definition keeps in a list), and anyChange on each tick.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;

namespace RennoRio.Controls
{
    public class CheckList<T> : UserControl where T : struct
    {
        readonly Dictionary<T, CheckBox> boxes = new Dictionary<T, CheckBox>();

        public event EventHandler<RoutedEventArgs> anyChange;

        public CheckList(string title, IEnumerable<T> values)
        {
            var panel = new WrapPanel();
            foreach (T value in values)
            {
                var box = new CheckBox { Content = value.ToString(), Margin = new Thickness(2, 2, 8, 2) };
                box.Checked += Changed;
                box.Unchecked += Changed;
                boxes[value] = box;
                panel.Children.Add(box);
            }
            Content = title == null ? (UIElement)panel : new GroupBox { Header = title, Content = panel };
        }

        public CheckList(string title) : this(title, Enum.GetValues(typeof(T)).Cast<T>())
        {
        }

        void Changed(object sender, RoutedEventArgs e)
        {
            anyChange?.Invoke(this, e);
        }

        /// <summary>The ticked values, in the enum's order.</summary>
        public List<T> Selected
        {
            get { return boxes.Where(b => b.Value.IsChecked == true).Select(b => b.Key).ToList(); }
            set
            {
                foreach (var box in boxes)
                {
                    box.Value.IsChecked = value != null && value.Contains(box.Key);
                }
            }
        }
    }
}
