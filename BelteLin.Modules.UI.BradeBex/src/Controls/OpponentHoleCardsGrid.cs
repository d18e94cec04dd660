/*
 * A square grid of starting hands where the user picks a contiguous slice of the current hand
 * ranking by dragging its two end cells. Each cell's row and column index the ranks, and the cell
 * is turned into a hand string that is looked up in HandRankingManager's current ranking list to
 * get its rank index. LowerValue (inclusive) and UpperValue (exclusive) bound the selection. Mouse
 * moves start and continue drags that rewrite these values, and their setters clamp and call
 * UpdateGrid to repaint every cell. The Get* overrides answer per-cell style queries with the same
 * precedence that UpdateGrid applies.
 */
using System;
using System.Windows.Controls;
using System.Windows;
using System.Windows.Media;
using BradeBex.Utilities;
using System.Windows.Input;

namespace BelteLin.Modules.UI.BradeBex.Controls
{
    public class OpponentHoleCardsGrid : HoleCardsGrid
    {
        /// <summary>
        /// Backgrounds for cells outside the selection, chosen by position relative to the
        /// diagonal: pairs on it, suited hands above it, unsuited hands below it.
        /// </summary>
        private Brush PairBrush = Brushes.LightSalmon;
        private Brush SuitedBrush = Brushes.PeachPuff;
        private Brush UnsuitedBrush = Brushes.AntiqueWhite;

        private int MinMaxBorderThickness;
        /// <summary>
        /// Styling for the two end cells of the selection, the ones at LowerValue and UpperValue -
        /// 1, which are also the drag handles.
        /// </summary>
        private Brush MinMaxBrush = Brushes.DarkBlue;
        private Brush MinMaxTextBrush = Brushes.Yellow;
        private Brush MinMaxBorderBrush = Brushes.Yellow;

        public OpponentHoleCardsGrid()
        {
            // set default ranges
            // down and up
            LowerMinimum = 0;
            // The bounds are set through the CLR setters, so a current value that falls outside a
            // new bound is pulled inside it at once.
            LowerMaximum = 50;
            UpperMinimum = 1;
            UpperMaximum = DeckUtil.UNIQUE_HAND_COUNT;

            this.Loaded += new RoutedEventHandler(OnLoaded);
        }

        #region DRAGGING

        #region DEPENDENCY PROPERTIES

        /// <summary>
        /// When false, the lower end cell neither starts a drag nor shows the hand cursor;
        /// UpperEnabled does the same for the upper end.
        /// </summary>
        public static readonly DependencyProperty LowerEnabledProperty = DependencyProperty.Register("LowerEnabled", typeof(Boolean), typeof(OpponentHoleCardsGrid), new UIPropertyMetadata(true));
        public bool LowerEnabled
        {
            get { return (bool)GetValue(LowerEnabledProperty); }
            set { SetValue(LowerEnabledProperty, value); }
        }

        public static readonly DependencyProperty LowerMinimumProperty = DependencyProperty.Register("LowerMinimum", typeof(int), typeof(OpponentHoleCardsGrid), new UIPropertyMetadata(0));
        public int LowerMinimum
        {
            get { return (int)GetValue(LowerMinimumProperty); }
            // Raising the minimum above the current value moves LowerValue up through its setter,
            // which also repaints the grid.
            set { SetValue(LowerMinimumProperty, value); if (LowerValue < value) LowerValue = value; }
        }

        public static readonly DependencyProperty LowerMaximumProperty = DependencyProperty.Register("LowerMaximum", typeof(int), typeof(OpponentHoleCardsGrid), new UIPropertyMetadata(50));
        public int LowerMaximum
        {
            get { return (int)GetValue(LowerMaximumProperty); }
            set { SetValue(LowerMaximumProperty, value); if (LowerValue > value) LowerValue = value; }
        }

        /// <summary>
        /// Rank index of the first selected hand, inclusive.
        /// </summary>
        public static readonly DependencyProperty LowerValueProperty = DependencyProperty.Register("LowerValue", typeof(Int32), typeof(OpponentHoleCardsGrid), new UIPropertyMetadata(0));
        public int LowerValue
        {
            get { return (int)GetValue(LowerValueProperty); }
            // Clamping and UpdateGrid run only when this CLR property is assigned; WPF bindings
            // and direct SetValue calls write the dependency property without passing through this
            // setter.
            set
            {
                if (value < LowerMinimum)
                    value = LowerMinimum;
                else if (value > LowerMaximum)
                    value = LowerMaximum;

                SetValue(LowerValueProperty, value);

                UpdateGrid();
            }
        }

        public static readonly DependencyProperty UpperEnabledProperty = DependencyProperty.Register("UpperEnabled", typeof(Boolean), typeof(OpponentHoleCardsGrid), new UIPropertyMetadata(true));
        public bool UpperEnabled
        {
            get { return (bool)GetValue(UpperEnabledProperty); }
            set { SetValue(UpperEnabledProperty, value); }
        }

        public static readonly DependencyProperty UpperMinimumProperty = DependencyProperty.Register("UpperMinimum", typeof(int), typeof(OpponentHoleCardsGrid), new UIPropertyMetadata(1));
        public int UpperMinimum
        {
            get { return (int)GetValue(UpperMinimumProperty); }
            set { SetValue(UpperMinimumProperty, value); if (UpperValue < value) UpperValue = value; }
        }

        public static readonly DependencyProperty UpperMaximumProperty = DependencyProperty.Register("UpperMaximum", typeof(int), typeof(OpponentHoleCardsGrid), new UIPropertyMetadata(DeckUtil.UNIQUE_HAND_COUNT));
        public int UpperMaximum
        {
            get { return (int)GetValue(UpperMaximumProperty); }
            set { SetValue(UpperMaximumProperty, value); if (UpperValue > value) UpperValue = value; }
        }

        /// <summary>
        /// One past the rank index of the last selected hand, so with LowerValue 0 and UpperValue
        /// 10 ranks 0 to 9 are selected and cells 0 and 9 get the end-cell style.
        /// </summary>
        public static readonly DependencyProperty UpperValueProperty = DependencyProperty.Register("UpperValue", typeof(Int32), typeof(OpponentHoleCardsGrid), new UIPropertyMetadata(100));
        public int UpperValue
        {
            get { return (int)GetValue(UpperValueProperty); }
            set
            {
                if (value < UpperMinimum)
                    value = UpperMinimum;
                else if (value > UpperMaximum)
                    value = UpperMaximum;

                SetValue(UpperValueProperty, value);

                UpdateGrid();
            }
        }

        #endregion

        /// <summary>
        /// Set once a drag has begun over an end cell and cleared when a move arrives with the left
        /// button released.
        /// </summary>
        private bool isDraggingLowerValue = false;
        private bool isDraggingUpperValue = false;

        /// <summary>
        /// The override cursor that was in effect before the hand cursor was shown, restored when
        /// the pointer is no longer over an end cell.
        /// </summary>
        private Cursor saveCursor;

        protected override void OnMouseMove(MouseEventArgs e)
        {
            // Hit-tests the pointer to a rank index, which every branch below compares against or
            // assigns.
            int index = this.GetHandIndex(e.GetPosition(this));
            if (isDraggingLowerValue)
            {
                // A release ends the drag, but the index from this final move is still applied.
                if (e.LeftButton == MouseButtonState.Released)
                {
                    isDraggingLowerValue = false;
                }
                LowerValue = index;
            }

            if (isDraggingUpperValue)
            {
                if (e.LeftButton == MouseButtonState.Released)
                {
                    isDraggingUpperValue = false;
                }
                // Adds one because UpperValue is exclusive, so the cell under the pointer becomes
                // the last selected hand.
                UpperValue = index + 1;
            }
            else if (e.LeftButton == MouseButtonState.Pressed)
            {
                // dragging start
                if (UpperValue - 1 == index && UpperEnabled && !isDraggingLowerValue)
                {
                    // A drag starts on a move with the button held over an end cell, not on the
                    // press itself; the upper end is tested first, so when both ends share a cell
                    // the upper one is grabbed.
                    isDraggingUpperValue = true;
                }
                else if (LowerValue == index && LowerEnabled)
                {
                    isDraggingLowerValue = true;
                }
            }
            else if (LowerValue == index)
            {
                // The saved cursor is captured only when the hand cursor is not already set, so
                // moving between end cells does not overwrite the saved cursor with the hand
                // cursor.
                if (LowerEnabled && Cursors.Hand != Mouse.OverrideCursor)
                {
                    saveCursor = Mouse.OverrideCursor;
                    Mouse.OverrideCursor = Cursors.Hand;
                }
            }
            else if (UpperValue - 1 == index)
            {
                if (UpperEnabled && Cursors.Hand != Mouse.OverrideCursor)
                {
                    saveCursor = Mouse.OverrideCursor;
                    Mouse.OverrideCursor = Cursors.Hand;
                }
            }
            else
            {
                // Pointer is away from both end cells and no drag is starting, so the cursor that
                // was saved earlier is put back.
                Mouse.OverrideCursor = saveCursor;
            }

            base.OnMouseMove(e);
        }

        /// <summary>
        /// Builds the cell's hand string the same way UpdateGrid does, with the lower-indexed card
        /// first: row 3, column 1 gives Cards[1]+Cards[3], while row 1, column 3 gives
        /// Cards[1]+Cards[3]+"s". The rank index returned is that string's position in the current
        /// ranking list.
        /// </summary>
        private int GetHandIndex(Point location)
        {
            int row = this.GetRow(location);
            int col = this.GetColumn(location);

            String hand;

            if (col <= row)
            {
                hand = Cards[col] + "" + Cards[row];
            }
            else
            {
                hand = Cards[row] + "" + Cards[col] + "s";
            }

            Console.WriteLine("row=" + row + ",col=" + col + ",hand=" + hand);
                
            return global::BradeBex.Utilities.HandRankingManager.Instance.CurrentHandRanking.Hands.IndexOf(hand);
        }

        /// <summary>
        /// Splits the width into DeckUtil.RANKS.Length equal bands; if there were 13 ranks and the
        /// width were 260, X = 45 gives 45 * 13 / 260 = 2.25, truncated to column 2.
        /// </summary>
        private int GetColumn(Point location)
        {
            // check for error
            if (0 > location.X)
            {
                return 0;
            }
            // Without this check, X equal to ActualWidth would give RANKS.Length, one past the
            // last column.
            if (ActualWidth <= location.X)
            {
                return DeckUtil.RANKS.Length - 1;
            }

            //calculate index
            return (int)(location.X * DeckUtil.RANKS.Length / this.ActualWidth);
        }

        /// <summary>
        /// Same banding as GetColumn, applied to the vertical position and ActualHeight.
        /// </summary>
        private int GetRow(Point location)
        {
            // check for error
            if (0 > location.Y)
            {
                return 0;
            }
            if (ActualHeight <= location.Y)
            {
                return DeckUtil.RANKS.Length - 1;
            }

            //calculate index
            return (int)(location.Y * DeckUtil.RANKS.Length / this.ActualHeight);
        }
        #endregion
        #region COLOURING

        /// <summary>
        /// Repaints once the control is loaded, because property changes made in the constructor
        /// run before the cells are shown.
        /// </summary>
        private void OnLoaded(object sender, RoutedEventArgs e)
        {
            UpdateGrid();
        }

        /// <summary>
        /// Walks every cell and applies styles in order of precedence: end cell, then selected,
        /// then pair, suited or unsuited by the cell's position against the diagonal. Only the
        /// end-cell branch sets a border brush.
        /// </summary>
        private void UpdateGrid()
        {
            for (int row = 0; row < DeckUtil.RANKS.Length; row++)
            {
                for (int col = 0; col < DeckUtil.RANKS.Length; col++)
                {
                    String hand;

                    if (col <= row)
                    {
                        hand = Cards[col] + "" + Cards[row];
                    }
                    else
                    {
                        hand = Cards[row] + "" + Cards[col] + "s";
                    }

                    // The cell's rank index, which is compared with the selection bounds in the
                    // branches below.
                    int index = global::BradeBex.Utilities.HandRankingManager.Instance.CurrentHandRanking.Hands.IndexOf(hand);

                    if (index == LowerValue || index == (UpperValue-1))
                    {
                        SetBackground(row, col, MinMaxBrush);
                        SetForeground(row, col, MinMaxTextBrush);
                        SetBorderBrush(row, col, MinMaxBorderBrush);
                        SetBorderThickness(row, col, new Thickness(MinMaxBorderThickness));
                    }
                    else if (index >= LowerValue && index < UpperValue)
                    {
                        SetBackground(row, col, SelectedBrush);
                        SetForeground(row, col, SelectedTextBrush);
                        SetBorderThickness(row, col, new Thickness(0));
                    }
                    else if (row > col)
                    {
                        // unsuited
                        SetBackground(row, col, UnsuitedBrush);
                        SetForeground(row, col, TextBrush);
                        SetBorderThickness(row, col, new Thickness(0));
                    }
                    else if (row < col)
                    {
                        SetBackground(row, col, SuitedBrush);
                        SetForeground(row, col, TextBrush);
                        SetBorderThickness(row, col, new Thickness(0));
                    }
                    else
                    {
                        SetBackground(row, col, PairBrush);
                        SetForeground(row, col, TextBrush);
                        SetBorderThickness(row, col, new Thickness(0));
                    }
                }
            }
        }

        /// <summary>
        /// Background query for a single cell, using the hand name from the base class's GetHand
        /// and the same precedence as UpdateGrid.
        /// </summary>
        protected override Brush GetBackground(int row, int column)
        {
            // get hand
            string handType = this.GetHand(row, column);

            int index = global::BradeBex.Utilities.HandRankingManager.Instance.CurrentHandRanking.Hands.IndexOf(handType);

            if (index == LowerValue || index == (UpperValue-1))
            {
                return MinMaxBrush;
            }
            else if (index >= LowerValue && index < UpperValue)
            {
                return SelectedBrush;
            }
            else if (row > column)
            {
                // unsuited
                return UnsuitedBrush;
            }
            else if (row < column)
            {
                return SuitedBrush;
            }
            else
            {
                return PairBrush;
            }
        }

        /// <summary>
        /// End cells get their own border brush; every other cell uses the control's BorderBrush.
        /// </summary>
        protected override Brush GetBorder(int row, int column)
        {
            // get hand
            string handType = this.GetHand(row, column);

            int index = global::BradeBex.Utilities.HandRankingManager.Instance.CurrentHandRanking.Hands.IndexOf(handType);

            if (index == LowerValue || index == (UpperValue-1))
            {
                return MinMaxBorderBrush;
            }
            else
            {
                return this.BorderBrush;
            }
        }

        /// <summary>
        /// Text colour follows the same end-cell, then selected, then default precedence, with no
        /// distinction between pairs, suited and unsuited hands.
        /// </summary>
        protected override Brush GetForeground(int row, int column)
        {
            // get hand
            string handType = this.GetHand(row, column);

            int index = global::BradeBex.Utilities.HandRankingManager.Instance.CurrentHandRanking.Hands.IndexOf(handType);

            if (index == LowerValue || index == (UpperValue-1))
            {
                return MinMaxTextBrush;
            }
            else if (index >= LowerValue && index < UpperValue)
            {
                return SelectedTextBrush;
            }
            else
            {
                return TextBrush;
            }
        }

        /// <summary>
        /// Only end cells get a nonzero border, sized by MinMaxBorderThickness; matches the
        /// thickness UpdateGrid sets.
        /// </summary>
        protected override Thickness GetBorderThickness(int row, int column)
        {
            // get hand
            string handType = this.GetHand(row, column);

            int index = global::BradeBex.Utilities.HandRankingManager.Instance.CurrentHandRanking.Hands.IndexOf(handType);

            if (index == LowerValue || index == (UpperValue-1))
            {
                return new Thickness(MinMaxBorderThickness);
            }
            else
            {
                return new Thickness(0);
            }
        }
    }
     #endregion
}
