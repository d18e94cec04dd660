using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;

namespace NoteCaddy.Contents.NoteDefinitions
{
    /// <summary>
    /// The editor's check boxes for enum values, named as the editor names them ("cb" plus the
    /// value's name), and its number boxes.
    /// </summary>
    static class EditorBoxes
    {
        public static void Fill<T>(Panel panel, IEnumerable<T> values, RoutedEventHandler changed)
        {
            foreach (T value in values)
            {
                CheckBox cb = new CheckBox { Name = "cb" + value, Content = value.ToString(), Margin = new Thickness(2, 2, 10, 2) };
                cb.Checked += changed;
                cb.Unchecked += changed;
                panel.Children.Add(cb);
            }
        }

        public static List<T> Get<T>(Panel panel)
        {
            return panel.Children.OfType<CheckBox>().Where(cb => cb.IsChecked == true)
                .Select(cb => (T)Enum.Parse(typeof(T), cb.Name.Substring(2))).ToList();
        }

        /// <summary>Ticks the boxes of the values and clears the others; values without a box are skipped.</summary>
        public static void Set<T>(Panel panel, IEnumerable<T> values)
        {
            foreach (CheckBox cb in panel.Children.OfType<CheckBox>())
            {
                cb.IsChecked = values != null && values.Any(v => "cb" + v == cb.Name);
            }
        }

        /// <summary>Blank reads as 0; other text that is not a whole number throws FormatException.</summary>
        public static int Int(TextBox box)
        {
            return box.Text.Trim() == "" ? 0 : int.Parse(box.Text.Trim());
        }

        /// <summary>Blank reads as 0; other text that is not a number throws FormatException.</summary>
        public static double Double(TextBox box)
        {
            return box.Text.Trim() == "" ? 0 : double.Parse(box.Text.Trim());
        }
    }
}
