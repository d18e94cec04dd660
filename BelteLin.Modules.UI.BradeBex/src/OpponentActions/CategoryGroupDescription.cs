/*
 * Groups rows of an Xceed data grid by category. "Category" is passed to the base, and each row,
 * read as a DataRowView, is mapped to a display label taken from its first column.
 */
using System.Globalization;
using System.Data;
using Xceed.Wpf.DataGrid;

namespace BelteLin.Modules.UI.BradeBex.OpponentActions
{
    public class CategoryGroupDescription : DataGridGroupDescription
    {
        public CategoryGroupDescription() : base("Category")
        {
        }

        public override object GroupNameFromItem(object item, int level, CultureInfo culture)
        {
            string result = "Unknown group";
            DataRowView rowView = item as DataRowView;
            // The first cell's text picks the label. For example, "HeroPush" becomes "Hero
            // Pushes", and any value not listed keeps "Unknown group".
            switch (rowView.Row.ItemArray[0].ToString())
            {
                case "PreHero":
                    result = "Pre-Hero";
                    break;
                case "HeroPush":
                    result = "Hero Pushes";
                    break;
                case "HeroFold":
                    result = "Hero Folds";
                    break;
            }
            return result;
        }
    }
}
