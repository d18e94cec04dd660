using System;
using System.Linq;
using System.Reflection;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;

namespace NoteCaddy.Contents.NoteDefinitions
{
    /// <summary>
    /// How the rule's notes show in the HUD: popup, CaddySpark, font style and colour.
    /// </summary>
    public partial class ucHud : EditorPage
    {
        public ucHud()
        {
            InitializeComponent();
        }
    }

    /// <summary>
    /// A choice of the named colours; CurrentColor is the chosen one as a brush.
    /// </summary>
    public class ColorPickerControlView : ComboBox
    {
        public ColorPickerControlView()
        {
            foreach (PropertyInfo color in typeof(Colors).GetProperties(BindingFlags.Public | BindingFlags.Static))
            {
                Items.Add(new ComboBoxItem { Content = color.Name, Tag = (Color)color.GetValue(null) });
            }
            SelectedIndex = 0;
        }

        /// <summary>Setting a colour that has no name adds it to the choice.</summary>
        public SolidColorBrush CurrentColor
        {
            get { return new SolidColorBrush((Color)((ComboBoxItem)SelectedItem).Tag); }
            set
            {
                ComboBoxItem item = Items.Cast<ComboBoxItem>().FirstOrDefault(i => (Color)i.Tag == value.Color);
                if (item == null)
                {
                    item = new ComboBoxItem { Content = value.Color.ToString(), Tag = value.Color };
                    Items.Add(item);
                }
                SelectedItem = item;
            }
        }
    }
}
