/*
 * Edits an opponent's hand range at one node of the game's action tree, chosen by a path string.
 * OpponentHandRangeEditor builds an OpponentHandRangeEditorViewModel, which keeps exclude and
 * include values as hand ranks, as percentages and as one text line, converting between them
 * through HandRankingManager's current ranking. The window listens to the view model's
 * PropertyChanged to move the hole-cards grid and to cap the slider's lower thumb, and limits both
 * controls by the opening action when the node has one. After OK sets DialogResult, callers read
 * ExcludeHandRange and IncludeHandRange as fractions.
 */
using BelteLin.Modules.UI.BradeBex.Controls;

namespace BelteLin.Modules.UI.BradeBex.Windows {
    public class OpponentHandRangeEditor : System.Windows.Window, System.Windows.Markup.IComponentConnector {
        internal OpponentHoleCardsGrid holeCardsGrid;
        internal System.Windows.Controls.TextBox handRangeStringTextBox;
        internal BelteLin.Infrastructure.Controls.RangeSlider.RangeSlider handRangeSlider;
        internal System.Windows.Controls.TextBlock textBlock2;
        internal System.Windows.Controls.TextBlock textBlock3;
        internal System.Windows.Controls.TextBlock textBlock4;
        internal System.Windows.Controls.Button button1;
        internal System.Windows.Controls.Button button2;
        private bool _contentLoaded;

        private global::BradeBex.Interfaces.Poker.IGame game;
        private string path;
        /// <summary>
        /// Shared as DataContext by the window, the range slider and the hole-cards grid, and the
        /// only source of the values read by ExcludeHandRange and IncludeHandRange.
        /// </summary>
        private OpponentHandRangeEditorViewModel viewModel;

        public OpponentHandRangeEditor(global::BradeBex.Interfaces.Poker.IGame game, string path) {
            this.game = game;
            this.path = path;

            // The view model is built and set before InitializeComponent so bindings made while
            // the XAML loads resolve against it; its constructor has already computed the starting
            // percentages and ranks.
            viewModel = new OpponentHandRangeEditorViewModel(game,path);
            DataContext = viewModel;
            InitializeComponent();
            // Looks up the same node the view model reads; FindOpenAction may return null, which
            // selects the unrestricted branch below.
            global::BradeBex.Interfaces.Poker.IActionData actionData = this.game.PlayerActionRoot.FindNodeByPath(path).Value;
            global::BradeBex.Interfaces.Poker.IActionData openActionData = actionData.FindOpenAction();

            handRangeSlider.SliderMinimum = 0;
            handRangeSlider.SliderMaximum = global::BradeBex.Utilities.DeckUtil.UNIQUE_HAND_COUNT;
            // With an open action, the lower thumb is pinned to that action's exclude rank by
            // equal minimum and maximum and is disabled, and the upper thumb and the grid may not
            // go above its include rank.
            if ( openActionData != null ) {
                handRangeSlider.LowerMinimum = openActionData.ExcludeHandRank;
                handRangeSlider.LowerMaximum = openActionData.ExcludeHandRank;
                handRangeSlider.LowerEnabled = false;
                handRangeSlider.UpperMaximum = openActionData.IncludeHandRank;
                holeCardsGrid.LowerMinimum = openActionData.ExcludeHandRank;
                holeCardsGrid.LowerMaximum = openActionData.ExcludeHandRank;
                holeCardsGrid.UpperMaximum = openActionData.IncludeHandRank;
            }
            else {
                // Without one, the lower thumb may move between 0 and 30 and the upper thumb
                // between 1 and UNIQUE_HAND_COUNT.
                handRangeSlider.LowerMinimum = 0;
                handRangeSlider.LowerMaximum = 30;
                handRangeSlider.UpperMinimum = 1;
                handRangeSlider.UpperMaximum = global::BradeBex.Utilities.DeckUtil.UNIQUE_HAND_COUNT;
            }
            handRangeSlider.DataContext = viewModel;
            holeCardsGrid.DataContext = viewModel;

            // Subscribed only after the limits are set, so the values the view model computed in
            // its constructor never pass through viewModel_PropertyChanged; the grid's UpperValue
            // and LowerValue follow only later changes.
            viewModel.PropertyChanged += new System.ComponentModel.PropertyChangedEventHandler(viewModel_PropertyChanged);
            handRangeStringTextBox.Focus();
            handRangeStringTextBox.SelectAll();
        }

        private void viewModel_PropertyChanged(object sender,System.ComponentModel.PropertyChangedEventArgs e) {
            if ( "IncludeHandRank" == e.PropertyName ) {
                holeCardsGrid.UpperValue = System.Convert.ToInt32(viewModel.IncludeHandRank);
                // The lower thumb may not exceed the rank that covers a quarter of the include
                // range: if IncludeHandRank maps to range 0.40, d is 0.10 and the lower maximum
                // becomes ToHandRank(0.10). This runs even when an open action pinned
                // LowerMaximum, and then replaces that pinned value.
                double d = 0.25 * global::BradeBex.Utilities.HandRankingManager.Instance.CurrentHandRanking.ToHandRange(System.Convert.ToInt32(viewModel.IncludeHandRank));
                int lowerMaximumRank = global::BradeBex.Utilities.HandRankingManager.Instance.CurrentHandRanking.ToHandRank(d);
                handRangeSlider.LowerMaximum = lowerMaximumRank;
                holeCardsGrid.LowerMaximum = lowerMaximumRank;
            }
            else if ( "ExcludeHandRank" == e.PropertyName ) {
                // An exclude change moves only the grid's lower value and leaves all limits as
                // they are.
                holeCardsGrid.LowerValue = System.Convert.ToInt32(viewModel.ExcludeHandRank);
            }
        }

        /// <summary>
        /// Converts the stored percentage to a fraction, so 12.5 percent gives 0.125;
        /// IncludeHandRange does the same for the include side.
        /// </summary>
        public double ExcludeHandRange {
            get {
                return 0.01 * System.Convert.ToDouble(viewModel.ExcludeHandRangePercent);
            }
        }

        public double IncludeHandRange {
            get {
                return 0.01 * System.Convert.ToDouble(viewModel.IncludeHandRangePercent);
            }
        }

        /// <summary>
        /// OnOKClick
        /// </summary>
        /// <param name="sender">System.Object</param>
        /// <param name="e">System.Windows.RoutedEventArgs</param>
        private void OnOKClick(object sender,System.Windows.RoutedEventArgs e) {
            // Setting DialogResult closes a window shown with ShowDialog and makes that call
            // return true.
            this.DialogResult = true;
        }

        /// <summary>
        /// InitializeComponent
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public void InitializeComponent() {
            if ( _contentLoaded ) {
                return;
            }
            _contentLoaded = true;
            System.Uri resourceLocater = new System.Uri("/BelteLin.Modules.UI.BradeBex;component/windows/opponenthandrangeeditor.xaml",System.UriKind.Relative);
            System.Windows.Application.LoadComponent(this,resourceLocater);
        }

        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        internal System.Delegate _CreateDelegate(System.Type delegateType,string handler) {
            return System.Delegate.CreateDelegate(delegateType,this,handler);
        }

        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Never)]
        void System.Windows.Markup.IComponentConnector.Connect(int connectionId,object target) {
            // Stores each XAML element the loader passes by id; only the first button, id 7, gets
            // a handler, which is OnOKClick.
            switch ( connectionId ) {
                case 1:
                    this.holeCardsGrid = ((BelteLin.Modules.UI.BradeBex.Controls.OpponentHoleCardsGrid)(target));
                    return;
                case 2:
                    this.handRangeStringTextBox = ((System.Windows.Controls.TextBox)(target));
                    return;
                case 3:
                    this.handRangeSlider = ((BelteLin.Infrastructure.Controls.RangeSlider.RangeSlider)(target));
                    return;
                case 4:
                    this.textBlock2 = ((System.Windows.Controls.TextBlock)(target));
                    return;
                case 5:
                    this.textBlock3 = ((System.Windows.Controls.TextBlock)(target));
                    return;
                case 6:
                    this.textBlock4 = ((System.Windows.Controls.TextBlock)(target));
                    return;
                case 7:
                    this.button1 = ((System.Windows.Controls.Button)(target));
                    this.button1.Click += new System.Windows.RoutedEventHandler(this.OnOKClick);
                    return;
                case 8:
                    this.button2 = ((System.Windows.Controls.Button)(target));
                    return;
            }
            // Reached only for an id outside 1 to 8.
            this._contentLoaded = true;
        }
    }

    /// <summary>
    /// Holds exclude and include both as integer hand ranks, exposed as double for slider binding,
    /// and as decimal percentages, plus a text form; setting one of them sets the others. Each
    /// setter has its own in-progress flag that makes a nested set of the same property return at
    /// once, which stops rank, percent and text from updating each other in an endless loop.
    /// </summary>
    public class OpponentHandRangeEditorViewModel : System.ComponentModel.INotifyPropertyChanged {
        private global::BradeBex.Interfaces.Poker.IGame game;
        private string path;
        private global::BradeBex.Interfaces.Poker.IActionData actionData;
        private global::BradeBex.Poker.Players.HandRange handRange;
        private bool excludeHandRankEnabled = true;
        private int excludeHandRank;
        private bool inExcludeHandRank;
        private int minimumExcludeHandRank;
        private bool inMinimumExcludeHandRank;
        private int maximumExcludeHandRank;
        private bool inMaximumExcludeHandRank;
        private bool includeHandRankEnabled = true;
        private int includeHandRank;
        private bool inIncludeHandRank;
        private int minimumIncludeHandRank = 1;
        private bool inMinimumIncludeHandRank;
        private int maximumIncludeHandRank = global::BradeBex.Utilities.DeckUtil.UNIQUE_HAND_COUNT;
        private bool inMaximumIncludeHandRank;
        private decimal excludeHandRangePercent;
        private bool inExcludeHandRangePercent;
        private decimal includeHandRangePercent;
        private bool inIncludeHandRangePercent;
        /// <summary>
        /// Starts empty so the first UpdateHandRangeString call always counts as a change and
        /// raises HandRangeString.
        /// </summary>
        private string handRangeString = "";
        private bool inHandRangeString;
        
        public OpponentHandRangeEditorViewModel(global::BradeBex.Interfaces.Poker.IGame game,string path) {
            this.game = game;
            this.path = path;
            actionData = this.game.PlayerActionRoot.FindNodeByPath(path).Value;
            handRange = new global::BradeBex.Poker.Players.HandRange(actionData.HandRange);
            // Exclude is set before include so that, when the include setter rebuilds the text,
            // the exclude rank is already known and shows in it. Each set runs the percent setter,
            // which also fills the rank and the text.
            ExcludeHandRangePercent = ToPercent(actionData.HandRange.ExcludeRange);
            IncludeHandRangePercent = ToPercent(actionData.HandRange.IncludeRange);
            global::BradeBex.Interfaces.Poker.IActionData openActionData = actionData.FindOpenAction();
        }

        public string Title {
            get {
                return actionData.Player.Name + " Hand Range";
            }
        }

        public bool ExcludeHandRankEnabled {
            get {
                return excludeHandRankEnabled;
            }
            set {
                excludeHandRankEnabled = value;
                RaisePropertyChanged("ExcludeHandRankEnabled");
            }
        }

        public double ExcludeHandRank {
            get {
                return excludeHandRank;
            }
            set {
                if ( inExcludeHandRank ) {
                    return;
                }
                if ( excludeHandRank != value ) {
                    inExcludeHandRank = true;
                    // The value is compared before rounding, so 42.2 against a stored 42 still
                    // stores 42 and raises the change. Math.Round rounds halves to even, so 41.5
                    // becomes 42 and 42.5 also becomes 42.
                    excludeHandRank = System.Convert.ToInt32(System.Math.Round(value,0));
                    RaisePropertyChanged("ExcludeHandRank");
                    // Recomputes the percentage from the rank; the percent setter then tries to
                    // set the rank back, but that nested set returns because inExcludeHandRank is
                    // still true.
                    ExcludeHandRangePercent = ToPercent(global::BradeBex.Utilities.HandRankingManager.Instance.CurrentHandRanking.ToHandRange(excludeHandRank));
                    inExcludeHandRank = false;
                }
            }
        }

        /// <summary>
        /// The minimum and maximum limit properties only round and notify; they do not clamp
        /// ExcludeHandRank or IncludeHandRank.
        /// </summary>
        public double MinimumExcludeHandRank {
            get {
                return minimumExcludeHandRank;
            }
            set {
                if ( inMinimumExcludeHandRank ) {
                    return;
                }
                if ( minimumExcludeHandRank != value ) {
                    inMinimumExcludeHandRank = true;
                    minimumExcludeHandRank = System.Convert.ToInt32(System.Math.Round(value,0));
                    RaisePropertyChanged("MinimumExcludeHandRank");
                    inMinimumExcludeHandRank = false;
                }
            }
        }

        public double MaximumExcludeHandRank {
            get {
                return maximumExcludeHandRank;
            }
            set {
                if ( inMaximumExcludeHandRank ) {
                    return;
                }
                if ( maximumExcludeHandRank != value ) {
                    inMaximumExcludeHandRank = true;
                    maximumExcludeHandRank = System.Convert.ToInt32(System.Math.Round(value,0));
                    RaisePropertyChanged("MaximumExcludeHandRank");
                    inMaximumExcludeHandRank = false;
                }
            }
        }

        public bool IncludeHandRankEnabled {
            get {
                return includeHandRankEnabled;
            }
            set {
                includeHandRankEnabled = value;
                RaisePropertyChanged("IncludeHandRankEnabled");
            }
        }

        public double IncludeHandRank {
            get {
                return includeHandRank;
            }
            set {
                if ( inIncludeHandRank ) {
                    return;
                }
                if ( includeHandRank != value ) {
                    inIncludeHandRank = true;
                    includeHandRank = System.Convert.ToInt32(System.Math.Round(value));
                    RaisePropertyChanged("IncludeHandRank");
                    // Same round trip as the exclude side: a slider value of 87.6 stores rank 88,
                    // and the include percentage becomes that rank's range in percent to one
                    // decimal.
                    IncludeHandRangePercent = ToPercent(global::BradeBex.Utilities.HandRankingManager.Instance.CurrentHandRanking.ToHandRange(includeHandRank));
                    inIncludeHandRank = false;
                }
            }
        }

        public double MinimumIncludeHandRank {
            get {
                return minimumIncludeHandRank;
            }
            set {
                if ( inMinimumIncludeHandRank ) {
                    return;
                }
                if ( minimumIncludeHandRank != value ) {
                    inMinimumIncludeHandRank = true;
                    minimumIncludeHandRank = System.Convert.ToInt32(System.Math.Round(value,0));
                    RaisePropertyChanged("MinimumIncludeHandRank");
                    inMinimumIncludeHandRank = false;
                }
            }
        }

        public double MaximumIncludeHandRank {
            get {
                return maximumIncludeHandRank;
            }
            set {
                if ( inMaximumIncludeHandRank ) {
                    return;
                }
                if ( maximumIncludeHandRank != value ) {
                    inMaximumIncludeHandRank = true;
                    maximumIncludeHandRank = System.Convert.ToInt32(System.Math.Round(value,0));
                    RaisePropertyChanged("MaximumIncludeHandRank");
                    inMaximumIncludeHandRank = false;
                }
            }
        }

        public decimal ExcludeHandRangePercent {
            get {
                return excludeHandRangePercent;
            }
            set {
                if ( inExcludeHandRangePercent ) {
                    return;
                }
                if ( excludeHandRangePercent != value ) {
                    inExcludeHandRangePercent = true;
                    excludeHandRangePercent = value;
                    RaisePropertyChanged("ExcludeHandRangePercent");
                    // Converts percent to rank, e.g. 12.3 gives range 0.123 and then
                    // ToHandRank(0.123). The rank setter's attempt to write the percentage back is
                    // dropped by inExcludeHandRangePercent, so the percentage keeps the entered
                    // value instead of snapping to the rank's exact one.
                    ExcludeHandRank = global::BradeBex.Utilities.HandRankingManager.Instance.CurrentHandRanking.ToHandRank(ToHandRange(value));
                    UpdateHandRangeString();
                    inExcludeHandRangePercent = false;
                }
            }
        }

        public decimal IncludeHandRangePercent {
            get {
                return includeHandRangePercent;
            }
            set {
                if ( inIncludeHandRangePercent ) {
                    return;
                }
                if ( includeHandRangePercent != value ) {
                    inIncludeHandRangePercent = true;
                    includeHandRangePercent = value;
                    RaisePropertyChanged("IncludeHandRangePercent");
                    IncludeHandRank = global::BradeBex.Utilities.HandRankingManager.Instance.CurrentHandRanking.ToHandRank(ToHandRange(value));
                    UpdateHandRangeString();
                    inIncludeHandRangePercent = false;
                }
            }
        }

        public string HandRangeString {
            get {
                return handRangeString;
            }
            set {
                if ( inHandRangeString ) {
                    return;
                }
                if ( handRangeString != value ) {
                    inHandRangeString = true;
                    handRangeString = value;
                    RaisePropertyChanged("HandRangeString");
                    // "10-35" sets exclude to 10 and include to 35. A single number sets only
                    // include and leaves exclude as it was. Any other shape, such as "5-10-20", is
                    // parsed whole.
                    // The flag is cleared in finally, so a text that throws does not block the next one.
                    try {
                        // Through the percent setters this reaches UpdateHandRangeString, whose
                        // nested set of HandRangeString returns because inHandRangeString is set,
                        // so the text stays as typed rather than being rewritten.
                        // Convert.ToDecimal parses with the current culture, and a text that is
                        // not a number throws from the setter after the new text is stored and
                        // announced.
                        string[] strings = value.Split(new char[] { '-' } );
                        if ( 2 == strings.Length ) {
                            // Exclude first, as in the constructor, so the include step's text
                            // rebuild includes the new exclude rank.
                            ExcludeHandRangePercent = System.Convert.ToDecimal(strings[0]);
                            IncludeHandRangePercent = System.Convert.ToDecimal(strings[1]);
                        }
                        else {
                            IncludeHandRangePercent = System.Convert.ToDecimal(value);
                        }
                    }
                    finally {
                        inHandRangeString = false;
                    }
                }
            }
        }

        private void UpdateHandRangeString() {
            // Tests the exclude rank, not its percentage: with exclude 12.5 and include 40.5 the
            // text is 12.5-40.5 in the current culture's format, while an exclude percentage that
            // maps to rank 0 leaves only the include part.
            if ( 0 < ExcludeHandRank ) {
                // The built text goes back through the HandRangeString setter, which parses it
                // again; the percent setters it calls then either see an equal value or return on
                // their own in-progress flags.
                HandRangeString = ExcludeHandRangePercent.ToString()+"-"+IncludeHandRangePercent.ToString();
            }
            else {
                HandRangeString = IncludeHandRangePercent.ToString();
            }
        }

        /// <summary>
        /// Turns a fraction into a percentage rounded to one decimal place, so 0.1234 gives 12.3.
        /// </summary>
        private decimal ToPercent(double handRange) {
            return System.Convert.ToDecimal(System.Math.Round(100.0 * handRange,1));
        }

        /// <summary>
        /// Inverse of ToPercent without rounding: 12.3 gives 0.123.
        /// </summary>
        private double ToHandRange(decimal value) {
            return 0.01 * System.Convert.ToDouble(value);
        }

        #region INotifyPropertyChanged Members

        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Raises the event only when a handler is attached; each setter calls it after storing the
        /// new value, so listeners read the updated property.
        /// </summary>
        protected virtual void RaisePropertyChanged(string propertyName) {
            if ( null != PropertyChanged ) {
                PropertyChanged(this,new System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }

        #endregion
    }
}
