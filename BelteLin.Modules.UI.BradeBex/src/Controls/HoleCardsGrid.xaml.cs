/*
 * Lays out a 13×13 chart of starting hands with ranks from ace down to deuce: suited hands sit
 * above the diagonal, pairs on it, and offsuit hands below it. Each cell's colours and info text
 * come from virtual per-cell hooks that subclasses override. Cells are created once in the
 * constructor, and later UpdateGrid calls only restyle them. A redraw requested while the control
 * is hidden is deferred by a flag until it becomes visible.
 */
using System;
using System.ComponentModel;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using BradeBex.Utilities;

namespace BelteLin.Modules.UI.BradeBex.Controls
{
    /// <summary>
    /// Interaction logic for HoleCardsGrid.xaml
    /// </summary>
    public partial class HoleCardsGrid : UserControl, INotifyPropertyChanged
    {
        private Border[,] borders;
        private TextBlock[,] cardsTextBlocks;
        private TextBlock[,] infoTextBlocks;
        /// <summary>
        /// Set at construction and whenever a redraw is requested while hidden, so the control
        /// redraws every cell when it next becomes visible.
        /// </summary>
        private bool needsUpdate;
        /// <summary>
        /// Rank characters in grid order; index 0 is the top row and the leftmost column.
        /// </summary>
        protected string Cards = "AKQJT98765432";
        protected Brush GreenBrush = Brushes.PaleGreen;
        protected Brush YellowBrush = Brushes.LightGoldenrodYellow;
        protected Brush OrangeBrush = Brushes.Orange;
        protected Brush RedBrush = Brushes.LightCoral;
        protected Brush TextBrush = Brushes.DarkBlue;
        protected Brush SelectedBrush = Brushes.DarkBlue;
        protected Brush SelectedTextBrush = Brushes.White;

        public HoleCardsGrid()
        {
            InitializeComponent();

            InitializeGrid();
            needsUpdate = true;
            this.IsVisibleChanged += HoleCardsGrid_IsVisibleChanged;
        }

        private void HoleCardsGrid_IsVisibleChanged(object sender, DependencyPropertyChangedEventArgs e)
        {
            if (this.IsVisible && needsUpdate)
                UpdateGrid();
        }
        
        protected virtual Brush GetBackground(int row, int column)
        {
            return Brushes.White;
        }
        protected virtual Brush GetForeground(int row, int column)
        {
            return Brushes.Black;
        }
        protected virtual Brush GetBorder(int row, int column)
        {
            return Brushes.Black;
        }
        protected virtual Thickness GetBorderThickness(int row, int column)
        {
            return new Thickness(0);
        }
        /// <summary>
        /// Read during base construction to choose the cell layout, before any subclass constructor
        /// body has run.
        /// </summary>
        protected virtual bool CellHasInfoText
        {
            get
            {
                return false;
            }
        }
        protected virtual string GetCellInfo(int row, int column)
        {
            return "";
        }
        protected void SetBackground(int row, int column, Brush brush)
        {
            borders[row, column].Background= brush;
        }
        protected void SetBorderBrush(int row, int column, Brush brush)
        {
            borders[row, column].BorderBrush= brush;
        }
        protected void SetBorderThickness(int row, int column, Thickness thickness)
        {
            borders[row, column].BorderThickness= thickness;
        }
        protected void SetForeground(int row, int column, Brush brush)
        {
            cardsTextBlocks[row, column].Foreground= brush;
            // The info array is always allocated, but its entries are filled only in the info-text
            // layout, so a null first entry means the cells have no info line.
            if (infoTextBlocks != null && 0 < infoTextBlocks.Length && infoTextBlocks[0, 0] != null)
                infoTextBlocks[row, column].Foreground= brush;
        }
        /// <summary>
        /// Creates one Border per cell in row-major order and adds it to the grid panel. In the
        /// info-text layout the Border holds a StackPanel with the label and then the info line;
        /// otherwise it holds the label alone. Row 0, column 1 is labelled AKs, row 1, column 0 is
        /// AK, and row 2, column 2 is QQ.
        /// </summary>
        private void InitializeGrid()
        {
            borders= new Border[Cards.Length, Cards.Length];
            cardsTextBlocks= new TextBlock[Cards.Length, Cards.Length];
            infoTextBlocks= new TextBlock[Cards.Length, Cards.Length];

            for (int i= 0; i < Cards.Length; i++)
            {
                for (int j= 0; j < Cards.Length; j++)
                {
                    Border border= new Border()
                    {
                        Background= Brushes.White,
                        Margin= new Thickness(1),
                        IsHitTestVisible= true
                    };
                    StackPanel stackPanel= new StackPanel()
                    {
                        Orientation= Orientation.Vertical
                    };
                    TextBlock cardsTextBlock= new TextBlock()
                    {
                        Text= j > i ? new string(new char[] { Cards[i], Cards[j], 's' }) : new string(new char[] { Cards[j], Cards[i] }),
                        HorizontalAlignment= HorizontalAlignment.Center,
                        VerticalAlignment= VerticalAlignment.Center,
                        Foreground= GetForeground(i, j),
                        Margin= new Thickness(0)
                    };
                    TextBlock infoTextBlock;
                    if (CellHasInfoText)
                    {
                        infoTextBlock= new TextBlock()
                        {
                            Text= GetCellInfo(i, j),
                            HorizontalAlignment= HorizontalAlignment.Center,
                            VerticalAlignment= VerticalAlignment.Center,
                            Foreground= GetForeground(i, j),
                            Margin= new Thickness(0)
                        };
                        infoTextBlocks[i, j]= infoTextBlock;
                        border.Child= stackPanel;
                        stackPanel.Children.Add(cardsTextBlock);
                        stackPanel.Children.Add(infoTextBlock);
                    }
                    else
                        border.Child= cardsTextBlock;
                    borders[i, j]= border;
                    cardsTextBlocks[i, j]= cardsTextBlock;
                    grid.Children.Add(border);
                }
            }
        }
        /// <summary>
        /// The finally clears the stale flag even if a cell hook throws, so a failed redraw is not
        /// repeated on the next visibility change.
        /// </summary>
        protected void UpdateGrid()
        {
            if (this.IsVisible)
            {
                try
                {
                    for (int i= 0; i < Cards.Length; i++)
                        for (int j= 0; j < Cards.Length; j++)
                            UpdateGridCell(i, j);
                }
                finally
                {
                    needsUpdate= false;
                }
            }
            else
                needsUpdate= true;
        }
        protected void UpdateGridCell(int row, int column)
        {
            // A hidden cell is skipped and the grid is marked stale.
            if (this.IsVisible)
            {
                borders[row, column].Background= GetBackground(row, column);
                borders[row, column].BorderThickness= GetBorderThickness(row, column);
                borders[row, column].BorderBrush= GetBorder(row, column);
                cardsTextBlocks[row, column].Foreground= GetForeground(row, column);
                // Only the info line's text is refreshed here; its colour stays as set at
                // construction or by SetForeground.
                if (CellHasInfoText)
                    infoTextBlocks[row, column].Text= GetCellInfo(row, column);
            }
            else
                needsUpdate= true;
        }
        /// <summary>
        /// Returns the same label the cell displays, so subclasses can look up per-hand data by row
        /// and column.
        /// </summary>
        protected string GetHand(int row, int column)
        {
            return column <= row ?
                new string(new char[] { Cards[column], Cards[row] }) :
                new string(new char[] { Cards[row], Cards[column], 's' });
        }
        // Converts hand into row and column of hole cards grid.
        protected Tuple<int, int> GetRowColumn(string hand)
        {
            // Reads both rank positions from the normalized hand. A suited hand maps to row =
            // first rank and column = second; any other hand maps to the reverse, mirroring how
            // cells are labelled.
            string handTmp= DeckUtil.NormalizeHand(hand);
            int index0= Cards.IndexOf(handTmp[0]);
            int index1= Cards.IndexOf(handTmp[1]);
            return new Tuple<int, int>((2 < handTmp.Length && 's' == handTmp[2]) ? index0 : index1, (2 < handTmp.Length && 's' == handTmp[2]) ? index1 : index0);
        }

        #region INotifyPropertyChanged
        public event PropertyChangedEventHandler PropertyChanged;
        protected virtual void RaisePropertyChanged(string propertyName)
        {
            if (PropertyChanged != null)
                PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
        }
        #endregion
    }
}
