/*
 * Colours a 13×13 starting-hand chart by each hand's equity difference and lets the user pick a
 * hero hand by clicking. Changes raised by the resolved current-hand view model only set a dirty
 * flag. A 500 ms timer, running while the control is visible, then redraws every cell through the
 * base UpdateGrid. During that redraw the base class calls the overrides here for each cell; they
 * look up the hand's equity and map its Diff, through a threshold table, to the brush at the same
 * index.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media;
using System.Windows.Threading;

using Unity;

using BelteLin.Infrastructure;
using BelteLin.Modules.UI.BradeBex.Interfaces;
using BradeBex.Interfaces.Poker;
using BradeBex.Utilities;

namespace BelteLin.Modules.UI.BradeBex.Controls
{
    public class HeroHoleCardsGrid : HoleCardsGrid
    {
        /// <summary>
        /// Ticks every 500 ms; the visibility handler starts and stops it, so it runs only while
        /// the control is shown.
        /// </summary>
        private DispatcherTimer timer;
        /// <summary>
        /// Dirty flag for view-model changes, cleared by the timer tick when it redraws. It is
        /// separate from the base class's private flag of the same name, which records redraws
        /// skipped while hidden.
        /// </summary>
        private bool needsUpdate;

        private string selectedHeroHoleCards;
        public string SelectedHeroHoleCards
        {
            get
            {
                return selectedHeroHoleCards;
            }
            // Redraws at once rather than waiting for the timer, even when the value is unchanged,
            // so borders follow the selection immediately.
            set
            {
                selectedHeroHoleCards= value;
                UpdateGrid();
                RaisePropertyChanged("SelectedHeroHoleCards");
            }
        }
        private bool isFinalTable;
        public bool IsFinalTable
        {
            get
            {
                return isFinalTable;
            }
            set
            {
                // An unchanged value causes no redraw. The flag picks percent or BB thresholds in
                // DiffToBrush and is passed to GetHandEquity.
                if (isFinalTable != value)
                {
                    isFinalTable= value;
                    UpdateGrid();
                    RaisePropertyChanged("IsFinalTable");
                }
            }
        }
        private double edge;
        /// <summary>
        /// Half-width of the percent threshold range. It is read only the first time DiffsInPercent
        /// is needed, and later changes leave the cached thresholds as they were.
        /// </summary>
        public double Edge
        {
            get
            {
                return edge;
            }
            set
            {
                edge= value;
                RaisePropertyChanged("Edge");
            }
        }
        /// <summary>
        /// By the time this body runs, the base constructor has already built the cells and called
        /// the CellHasInfoText and GetCellInfo overrides, while IsFinalTable was still false.
        /// </summary>
        public HeroHoleCardsGrid()
        {
            InitializeComponent();

            selectedHeroHoleCards= String.Empty;

            this.MouseLeftButtonDown+= OnMouseLeftButtonDown;
            this.IsVisibleChanged+= HeroHoleCardsGrid_IsVisibleChanged;

            ICurrentHandViewModel currentHandScreenModel= Singletons.Container.Resolve<ICurrentHandViewModel>();
            currentHandScreenModel.PropertyChanged+= OnCurrentHandViewModel_PropertyChanged;
            currentHandScreenModel.AnalysisChanged+= OnCurrentHandViewModel_AnalysisChanged;
            currentHandScreenModel.HandEquityComputed+= OnCurrentHandViewModel_HandEquityComputed;
            timer= new DispatcherTimer();
            timer.Interval= TimeSpan.FromMilliseconds(500);
            timer.Tick+= timer_Tick;
        }

        /// <summary>
        /// Only the Game and IsFinalTable property names mark the grid stale; any other name is
        /// ignored.
        /// </summary>
        private void OnCurrentHandViewModel_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            if ("Game" == e.PropertyName)
            {
                needsUpdate = true;
            }
            else if ("IsFinalTable" == e.PropertyName)
            {
                needsUpdate = true;
            }
        }
        private void OnCurrentHandViewModel_AnalysisChanged(object sender, EventArgs e)
        {
            // Invokes update of the grid.
            needsUpdate = true;
        }
        private void HeroHoleCardsGrid_IsVisibleChanged(object sender, DependencyPropertyChangedEventArgs e)
        {
            HMLogger.Instance.Log(
                this.IsVisible ? "timer start" : "timer stop", Feature.All);

            if (this.IsVisible)
                timer.Start();
            else
                timer.Stop();
        }
        private void OnCurrentHandViewModel_HandEquityComputed(object sender, EventArgs e)
        {
            needsUpdate = true;
        }
        /// <summary>
        /// A set flag stays pending while the control is hidden, because the timer is stopped then;
        /// the first tick after the control becomes visible again draws it.
        /// </summary>
        private void timer_Tick(object sender, EventArgs e)
        {
            if (this.IsVisible && needsUpdate)
            {
                needsUpdate = false;
                HMLogger.Instance.Log(
                    "Before UpdateGrid", Feature.All);
                UpdateGrid();
            }
        }
        /// <summary>
        /// Relies on the info-text cell layout. A click on either text block reaches its StackPanel
        /// through Parent, a click on the cell Border reaches it through Child, and the first
        /// child's text is the hand label, such as AKs. Clicking the already selected cell changes
        /// nothing.
        /// </summary>
        private void OnMouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            IInputElement element= e.MouseDevice.DirectlyOver;
            if (element != null)
            {
                StackPanel stackPanel= null;
                if (element is TextBlock)
                    stackPanel= (StackPanel)((TextBlock)element).Parent;
                else if (element is Border)
                    stackPanel= (StackPanel)((Border)element).Child;
                if (stackPanel != null)
                {
                    string content= ((TextBlock)stackPanel.Children[0]).Text;
                    if (!String.IsNullOrEmpty(content))
                    {
                        if (String.IsNullOrEmpty(SelectedHeroHoleCards) || DeckUtil.NormalizeHand(SelectedHeroHoleCards) != content)
                            SelectedHeroHoleCards= DeckUtil.CardArrayToString(DeckUtil.StringToCards(content));
                    }
                }
            }
        }
        /// <summary>
        /// Returning true makes the base class build each cell as a StackPanel holding the hand
        /// label and an info line, and the click handler depends on that layout.
        /// </summary>
        protected override bool CellHasInfoText
        {
            get
            {
                return true;
            }
        }
        /// <summary>
        /// Shows the Diff with two decimals at a final table and none otherwise, so 3.456 becomes
        /// 3.46 or 3. Without equity it shows zero in the same format, and without a game it stays
        /// empty. The lookup uses this control's IsFinalTable, but the format follows the game's
        /// flag.
        /// </summary>
        protected override string GetCellInfo(int row, int column)
        {
            ICurrentHandViewModel currentHandScreenModel= Singletons.Container.Resolve<ICurrentHandViewModel>();
            if (currentHandScreenModel.Game == null)
                return string.Empty;
            string hand= GetHand(row, column);
            IHandEquity handEquity= currentHandScreenModel.Game.GetHandEquity(hand, IsFinalTable);
            if (handEquity != null)
                return handEquity.Diff.ToString(currentHandScreenModel.Game.IsFinalTable == true ? "0.00" : "0.");
            else
                return currentHandScreenModel.Game.IsFinalTable == true ? "0.00" : "0";
        }
        protected override Brush GetBackground(int row, int column)
        {
            ICurrentHandViewModel currentHandScreenModel= Singletons.Container.Resolve<ICurrentHandViewModel>();
            if (currentHandScreenModel.Game == null)
                return this.Background;
            string hand= GetHand(row, column);
            IHandEquity handEquity= currentHandScreenModel.Game.GetHandEquity(hand, IsFinalTable);
            if (handEquity == null)
                return this.Background;
            else
                return DiffToBrush(handEquity.Diff);
        }
        protected override Brush GetForeground(int row, int column)
        {
            return TextBrush;
        }
        protected override Brush GetBorder(int row, int column)
        {
            if (String.IsNullOrEmpty(SelectedHeroHoleCards))
                return this.BorderBrush;
            string hand= GetHand(row, column);
            string normalizedSelectedHand= DeckUtil.NormalizeHand(SelectedHeroHoleCards);
            return normalizedSelectedHand == hand ? SelectedBorderBrush : this.BorderBrush;
        }
        /// <summary>
        /// Only the cell whose label equals the normalized selection gets a 2-pixel border. All
        /// cells get zero thickness when nothing is selected.
        /// </summary>
        protected override Thickness GetBorderThickness(int row, int column)
        {
            if (String.IsNullOrEmpty(SelectedHeroHoleCards))
                return new Thickness(0);
            string hand= GetHand(row, column);
            string normalizedSelectedHand= DeckUtil.NormalizeHand(SelectedHeroHoleCards);
            int size= normalizedSelectedHand == hand ? SelectedBorderThickness : 0;
            return new Thickness(size);
        }

        private Brush PushBrush= Brushes.LightGreen;
        private Brush FoldBrush= Brushes.LightPink;
        private Brush IndeterminateBrush= Brushes.LightGoldenrodYellow;
        private Brush SelectedBorderBrush= Brushes.DarkBlue;
        private Brush PairBrush= Brushes.LightGoldenrodYellow;
        private Brush SuitedBrush= Brushes.LightGreen;
        private Brush UnsuitedBrush= Brushes.LightPink;
        private int SelectedBorderThickness= 2;

        private Color MaxMaxDiffColor= Color.FromRgb(0, 255, 0);
        private Color MaxMinDiffColor= Color.FromRgb(191, 255, 191);
        private Color ZeroDiffColor= Colors.White;
        private Color MinMaxDiffColor= Color.FromRgb(255, 0, 0);
        private Color MinMinDiffColor= Color.FromRgb(255, 191, 191);

        /// <summary>
        /// DiffSteps fixes the length of both lookup tables. With 5, ComputeDiffs yields 5 + 2 + 5
        /// + 1 = 13 thresholds and DiffBrushes yields 6 + 1 + 6 = 13 brushes, so threshold i pairs
        /// with brush i.
        /// </summary>
        private int DiffSteps= 5;
        private double MaxDiffInPercent= 10;
        private double MinDiffInPercent= -10;
        private double MaxDiffInBB= 10;
        private double MinDiffInBB= -10;

        private Brush[] diffBrushes;
        /// <summary>
        /// Built once and cached. Indices 0 to 5 are blends of MinMaxDiffColor and MinMinDiffColor,
        /// index 6 is the white zero colour, and indices 7 to 12 are blends of MaxMinDiffColor and
        /// MaxMaxDiffColor. The second loop passes i + 1, so its steps are offset by one from the
        /// first loop's.
        /// </summary>
        private Brush[] DiffBrushes
        {
            get
            {
                if (diffBrushes == null)
                {
                    List<Brush> diffBrushesList= new List<Brush>();
                    Color currentColor;
                    Color otherColor;
                    // Ranges from negative to zero color interpolation.
                    currentColor= MinMaxDiffColor;
                    otherColor= MinMinDiffColor;
                    for (int i= 0; i < DiffSteps + 1; i++)
                    {
                        Color color= Color.FromRgb(
                            Convert.ToByte(MathUtil.ComputeLinearInterpolation(i, 0, (DiffSteps + 1), currentColor.R, otherColor.R)),
                            Convert.ToByte(MathUtil.ComputeLinearInterpolation(i, 0, (DiffSteps + 1), currentColor.G, otherColor.G)),
                            Convert.ToByte(MathUtil.ComputeLinearInterpolation(i, 0, (DiffSteps + 1), currentColor.B, otherColor.B)));
                        diffBrushesList.Add(new SolidColorBrush(color));
                    }
                    // Zero's color.
                    diffBrushesList.Add(new SolidColorBrush(ZeroDiffColor));
                    // Range from zero to positive color interpolation.
                    currentColor= MaxMinDiffColor;
                    otherColor= MaxMaxDiffColor;
                    for (int i= 0; i < DiffSteps + 1; i++)
                    {
                        Color color= Color.FromRgb(
                            Convert.ToByte(MathUtil.ComputeLinearInterpolation(i + 1, 0, (DiffSteps + 1), currentColor.R, otherColor.R)),
                            Convert.ToByte(MathUtil.ComputeLinearInterpolation(i + 1, 0, (DiffSteps + 1), currentColor.G, otherColor.G)),
                            Convert.ToByte(MathUtil.ComputeLinearInterpolation(i + 1, 0, (DiffSteps + 1), currentColor.B, otherColor.B)));
                        diffBrushesList.Add(new SolidColorBrush(color));
                    }
                    diffBrushes= diffBrushesList.ToArray();
                }
                return diffBrushes;
            }
        }
        private double[] diffsInPercent;
        private double[] DiffsInPercent
        {
            get
            {
                if (diffsInPercent == null)
                {
                    double minDiff= -Math.Abs(Edge);
                    double maxDiff= Math.Abs(Edge);
                    diffsInPercent= ComputeDiffs(minDiff, maxDiff);
                }
                return diffsInPercent;
            }
        }
        private double[] diffsInBB;
        private double[] DiffsInBB
        {
            get
            {
                if (diffsInBB == null)
                {
                    diffsInBB= ComputeDiffs(MinDiffInBB, MaxDiffInBB);
                }
                return diffsInBB;
            }
        }
        /// <summary>
        /// Returns upper bounds aligned with DiffBrushes, in this order: DiffSteps values between
        /// minDiff and zero, then 1% of each bound around zero, then DiffSteps values up to
        /// maxDiff, then double.MaxValue as a catch-all. For the ±10 BB range, the middle pair is
        /// −0.1 and 0.1, at indices 5 and 6.
        /// </summary>
        private double[] ComputeDiffs(double minDiff, double maxDiff)
        {
            List<double> diffs= new List<double>();
            for (int i= 0; i < DiffSteps; i++)
                diffs.Add(MathUtil.ComputeLinearInterpolation(i, 0, DiffSteps, minDiff, 0));
            diffs.Add(0.01 * minDiff);
            diffs.Add(0.01 * maxDiff);
            for (int i= 0; i < DiffSteps; i++)
                diffs.Add(MathUtil.ComputeLinearInterpolation(i + 1, 0, DiffSteps, 0, maxDiff));
            diffs.Add(double.MaxValue);
            return diffs.ToArray();
        }
        /// <summary>
        /// Takes the first threshold that the diff is strictly below and returns the brush at that
        /// index. With the BB table, 0.05 first falls below the 0.1 entry and gets the white brush
        /// at index 6. NaN, or a value at or above double.MaxValue, matches nothing and keeps
        /// IndeterminateBrush.
        /// </summary>
        private Brush DiffToBrush(double diff)
        {
            Brush brush= IndeterminateBrush;
            double[] diffs= isFinalTable ? DiffsInPercent : DiffsInBB;
            for (int i= 0; i < diffs.Length; i++)
            {
                if (diff < diffs[i])
                {
                    brush= DiffBrushes[i];
                    break;
                }
            }
            HMLogger.Instance.Log("diff=" + diff.ToString() + ",brush=" + brush.ToString());
            return brush;
        }
        /// <summary>
        /// Redraws immediately, outside the timer; while hidden, it only marks the base grid stale.
        /// </summary>
        public void Refresh()
        {
            UpdateGrid();
        }
    }
}
