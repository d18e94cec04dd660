// Stand-in for the host program's list control (BelteLin.HMListView): a list view whose columns show one field of each item,
// and which tells which cell was clicked (the owner first allows the click).
using System.Collections;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using System.Windows.Input;
using BelteLin.HMListView.Events;

namespace BelteLin.HMListView
{
    public enum EViewType
    {
        String,
        Text,
        Number,
        DateTime_AmPm,
        Cards,
        Other
    }

    public enum EFooterType
    {
        None
    }

    public enum EEditType
    {
        None,
        NonEditable
    }

    public enum EVisibility
    {
        Visible,
        Hidden
    }

    public class HMGridViewColumn : GridViewColumn
    {
        private string fieldName;

        public HMGridViewColumn(HMListView listView)
        {
        }

        /// <summary>The item property the column shows.</summary>
        public string FieldName
        {
            get { return fieldName; }
            set
            {
                fieldName = value;
                DisplayMemberBinding = new Binding(value);
            }
        }

        public EViewType ViewType { get; set; }
        public EFooterType FooterType { get; set; }
        public EEditType EditType { get; set; }
        public HorizontalAlignment CellHAlign { get; set; }
        public bool CellUnderline { get; set; }
    }

    public class HMListView : ListView
    {
        public delegate void SelectedRowsChangedEventHandler(IList selectedRows);
        public delegate void AllowCellClickEventHandler(CellClickEventArgs args);
        public delegate void CellClickedEventHandler(CellClickEventArgs args);

        public event SelectedRowsChangedEventHandler SelectedRowsChanged;
        public event AllowCellClickEventHandler AllowCellClick;
        public event CellClickedEventHandler CellClicked;

        private const double RowHeight = 22;

        public HMListView()
        {
            View = new GridView();
            SelectionChanged += (s, e) =>
            {
                if (SelectedRowsChanged != null)
                    SelectedRowsChanged(SelectedItems);
            };
            PreviewMouseLeftButtonUp += OnPreviewMouseLeftButtonUp;
        }

        public GridViewColumnCollection Columns
        {
            get { return ((GridView)View).Columns; }
        }

        public EVisibility FilterVisibility { get; set; }
        public bool CellAdornerIsVisible { get; set; }
        public bool CellEditingIsEnabled { get; set; }

        public ScrollBarVisibility VerticalScrollbarVisibility
        {
            get { return ScrollViewer.GetVerticalScrollBarVisibility(this); }
            set { ScrollViewer.SetVerticalScrollBarVisibility(this, value); }
        }

        public ScrollBarVisibility HorizontalScrollbarVisibility
        {
            get { return ScrollViewer.GetHorizontalScrollBarVisibility(this); }
            set { ScrollViewer.SetHorizontalScrollBarVisibility(this, value); }
        }

        /// <summary>The height that shows the header and every row.</summary>
        public double CalculatedHeight
        {
            get { return (Items.Count + 1) * RowHeight; }
        }

        public void SetTheme(string theme)
        {
        }

        public void RebuildLayout()
        {
            InvalidateMeasure();
        }

        private void OnPreviewMouseLeftButtonUp(object sender, MouseButtonEventArgs e)
        {
            var row = ContainerFromElement((DependencyObject)e.OriginalSource) as ListViewItem;
            if (row == null)
                return;
            double x = e.GetPosition(row).X;
            int column = 0;
            while (column < Columns.Count - 1 && x > Columns[column].ActualWidth)
            {
                x -= Columns[column].ActualWidth;
                column++;
            }
            var args = new CellClickEventArgs(this, ItemContainerGenerator.IndexFromContainer(row), column);
            if (AllowCellClick != null)
                AllowCellClick(args);
            if (args.Allow && CellClicked != null)
                CellClicked(args);
        }
    }
}

namespace BelteLin.HMListView.Events
{
    public class CellClickEventArgs
    {
        public CellClickEventArgs(HMListView source, int rowIndex, int columnIndex)
        {
            Source = source;
            RowIndex = rowIndex;
            ColumnIndex = columnIndex;
        }

        public HMListView Source { get; private set; }
        public int RowIndex { get; private set; }
        public int ColumnIndex { get; private set; }
        /// <summary>Set by the owner's AllowCellClick handler.</summary>
        public bool Allow { get; set; }
    }
}
