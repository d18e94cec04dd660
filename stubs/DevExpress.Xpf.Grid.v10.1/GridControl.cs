// Stand-in for the vendor's data grid (DevExpress.Xpf.Grid): a GridControl holds the data source and the columns and
// shows its view, a TableView (WPF's DataGrid) with one row per item; column widths and order save to XML.
using System;
using System.Collections;
using System.Collections.ObjectModel;
using System.Collections.Specialized;
using System.Globalization;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using System.Windows.Markup;
using System.Xml.Linq;

[assembly: XmlnsDefinition("http://schemas.devexpress.com/winfx/2008/xaml/grid", "DevExpress.Xpf.Grid")]

namespace DevExpress.Xpf.Grid
{
    public class GridControl : ContentControl
    {
        TableView view;
        object dataSource;

        public GridControl()
        {
            Columns.CollectionChanged += Columns_CollectionChanged;
            View = new TableView();
        }

        public ObservableCollection<GridColumn> Columns { get; } = new ObservableCollection<GridColumn>();

        public TableView View
        {
            get { return view; }
            set
            {
                if (view != null) view.Columns.Clear();
                view = value;
                foreach (GridColumn column in Columns) view.Columns.Add(column);
                view.ItemsSource = dataSource as IEnumerable;
                Content = view;
            }
        }

        /// <summary>The rows: any list; a grid shows one row per item.</summary>
        public object DataSource
        {
            get { return dataSource; }
            set
            {
                dataSource = value;
                view.ItemsSource = value as IEnumerable;
            }
        }

        void Columns_CollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
        {
            if (e.OldItems != null)
                foreach (GridColumn column in e.OldItems) view.Columns.Remove(column);
            if (e.NewItems != null)
                foreach (GridColumn column in e.NewItems) view.Columns.Insert(Columns.IndexOf(column), column);
        }

        /// <summary>Shows the data source again as it is now.</summary>
        public void RefreshData()
        {
            view.Items.Refresh();
        }

        /// <summary>The item shown in a row (its index), or null.</summary>
        public object GetRow(int rowHandle)
        {
            return rowHandle >= 0 && rowHandle < view.Items.Count ? view.Items[rowHandle] : null;
        }

        /// <summary>Writes each column's field, width and place.</summary>
        public void SaveLayoutToXml(string path)
        {
            new XElement("Grid", Columns.Select(c => new XElement("Column", new XAttribute("FieldName", c.FieldName ?? ""),
                new XAttribute("Width", c.ActualWidth.ToString(CultureInfo.InvariantCulture)), new XAttribute("Index", c.DisplayIndex)))).Save(path);
        }

        /// <summary>Gives the columns of the same fields the widths and places of a saved layout.</summary>
        public void RestoreLayoutFromXml(string path)
        {
            foreach (XElement saved in XElement.Load(path).Elements("Column"))
            {
                GridColumn column = Columns.FirstOrDefault(c => (c.FieldName ?? "") == (string)saved.Attribute("FieldName"));
                if (column == null) continue;
                column.Width = double.Parse((string)saved.Attribute("Width"), CultureInfo.InvariantCulture);
                int index = (int)saved.Attribute("Index");
                if (index >= 0 && index < Columns.Count) column.DisplayIndex = index;
            }
        }
    }

    public enum GridViewNavigationStyle
    {
        Row, Cell, None
    }

    /// <summary>The grid's rows as a WPF DataGrid.</summary>
    public class TableView : DataGrid
    {
        bool autoWidth;
        GridViewNavigationStyle navigationStyle = GridViewNavigationStyle.Row;

        public TableView()
        {
            AutoGenerateColumns = false;
            CanUserAddRows = false;
            CanUserDeleteRows = false;
            SelectionMode = DataGridSelectionMode.Extended;
        }

        /// <summary>Columns share the grid's width.</summary>
        public bool AutoWidth
        {
            get { return autoWidth; }
            set
            {
                autoWidth = value;
                ColumnWidth = value ? new DataGridLength(1, DataGridLengthUnitType.Star) : DataGridLength.Auto;
            }
        }

        public bool AllowEditing
        {
            get { return !IsReadOnly; }
            set { IsReadOnly = !value; }
        }

        /// <summary>The grid groups no rows, so there is no group panel to show.</summary>
        public bool ShowGroupPanel { get; set; }

        /// <summary>Cell: cells are selected and edited one by one; Row: whole rows; None: whole rows, and no cell is edited.</summary>
        public GridViewNavigationStyle NavigationStyle
        {
            get { return navigationStyle; }
            set
            {
                navigationStyle = value;
                SelectionUnit = value == GridViewNavigationStyle.Cell ? DataGridSelectionUnit.CellOrRowHeader : DataGridSelectionUnit.FullRow;
                if (value == GridViewNavigationStyle.None) IsReadOnly = true;
            }
        }

        /// <summary>The row of the focused item (its index), or -1.</summary>
        public int FocusedRowHandle
        {
            get { return SelectedIndex; }
            set { SelectedIndex = value; }
        }

        public IList SelectedRows
        {
            get { return SelectedItems; }
        }
    }

    /// <summary>A column showing one field of each row (FieldName), or the CellTemplate over the cell's data.</summary>
    public class GridColumn : DataGridColumn
    {
        string fieldName;

        /// <summary>The field shown; it is the header too until one is given.</summary>
        public string FieldName
        {
            get { return fieldName; }
            set
            {
                fieldName = value;
                if (Header == null) Header = value;
            }
        }

        public DataTemplate CellTemplate { get; set; }

        protected override FrameworkElement GenerateElement(DataGridCell cell, object dataItem)
        {
            if (CellTemplate != null)
            {
                var value = new ContentPresenter { ContentTemplate = CellTemplate };
                value.Content = new GridCellData { RowData = new RowData { Row = dataItem } };
                return value;
            }
            var text = new TextBlock { Margin = new Thickness(2, 0, 2, 0) };
            text.SetBinding(TextBlock.TextProperty, new Binding(FieldName) { Mode = BindingMode.OneWay });
            return text;
        }

        protected override FrameworkElement GenerateEditingElement(DataGridCell cell, object dataItem)
        {
            if (CellTemplate != null) return GenerateElement(cell, dataItem);
            var box = new TextBox();
            box.SetBinding(TextBox.TextProperty, new Binding(FieldName));
            return box;
        }
    }

    /// <summary>What a cell template binds to: RowData.Row is the row's item.</summary>
    public class GridCellData
    {
        public RowData RowData { get; set; }
    }

    public class RowData
    {
        public object Row { get; set; }
    }

    /// <summary>The grid's cross-thread check: this grid makes none, so switching it off changes nothing.</summary>
    public static class DXGridDataController
    {
        public static bool DisableThreadingProblemsDetection { get; set; }
    }
}
