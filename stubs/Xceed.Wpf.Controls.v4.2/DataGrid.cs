// Stand-in for Xceed's data grid types (Xceed.Wpf.DataGrid) that the modules name: a group description, the event arguments and the cell.
using System.Windows.Controls;
using System.Windows.Data;

namespace Xceed.Wpf.DataGrid
{
    /// <summary>Groups the grid's items by the named property, or by the name a subclass gives each item.</summary>
    public class DataGridGroupDescription : PropertyGroupDescription
    {
        public DataGridGroupDescription(string propertyName)
            : base(propertyName)
        {
        }
    }

    public class DataGridItemEventArgs
    {
        public object Item { get; private set; }
    }

    public class DataGridSelectionChangedEventArgs
    {
    }

    public class DataCell : ContentControl
    {
    }
}
