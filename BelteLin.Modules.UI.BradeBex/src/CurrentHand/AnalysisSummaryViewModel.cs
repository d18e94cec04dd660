/*
 * Summarizes the push/fold analysis of the hero's current hand for binding in a WPF view. It
 * listens to the shared ICurrentHandViewModel, resolved from Singletons.Container, for changes to
 * the game, hole cards and final-table flag, for analysis changes and for computed hand equity.
 * Each of these notifications ends in Refresh, which queues work on the view's dispatcher. That
 * work asks the game for the hand's equity, then fills the labels, equities, difference and range
 * description. It also raises notifications so the computed Suggestion and DiffColor properties
 * are read again, since those two read straight from the game on every get and have no backing
 * field.
 */
using System;
using System.ComponentModel;
using System.Windows;
using System.Windows.Media;
using System.Windows.Threading;
using BelteLin.Infrastructure;
using BelteLin.Infrastructure.Utilities;
using BelteLin.Modules.UI.BradeBex.Interfaces;
using Unity;
using BradeBex.Events;
using BradeBex.Interfaces.Poker;
using BradeBex.Utilities;
using Action = System.Action;
using Color = System.Windows.Media.Color;
using ColorConverter = System.Windows.Media.ColorConverter;
using Controls = System.Windows.Controls;

namespace BelteLin.Modules.UI.BradeBex.CurrentHand
{
    public class AnalysisSummaryViewModel : PropertyChangedViewModel
    {
        private string holeCardsLabel;
        private string holeCards = "";
        private string equityPushLabel;
        public double equityPush;
        private string equityFoldLabel;
        public double equityFold;
        private string diffLabel;
        public double diff;
        private string suggestionLabel;
        private string heroHandRangeDescriptionLabel;
        private string heroHandRangeDescription;

        /// <summary>
        /// The view is kept only for its Dispatcher, which Refresh uses to run updates on the UI
        /// thread. The shared view model is resolved once per subscription, so it must already be
        /// registered in the container before this constructor runs.
        /// </summary>
        public AnalysisSummaryViewModel(UIElement view)
        {
            View = view;

            Singletons.Container.Resolve<ICurrentHandViewModel>().PropertyChanged += OnCurrentHandViewModel_PropertyChanged;
            Singletons.Container.Resolve<ICurrentHandViewModel>().AnalysisChanged += OnCurrentHandViewModel_AnalysisChanged;
            Singletons.Container.Resolve<ICurrentHandViewModel>().HandEquityComputed += OnCurrentHandViewMode_HandEquityComputed;
        }

        /// <summary>
        /// Only three property names matter here: Game, HoleCards and IsFinalTable; any other name
        /// is ignored. IsFinalTable needs just a refresh, because the labels and the equity lookup
        /// in Refresh depend on it.
        /// </summary>
        void OnCurrentHandViewModel_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            if (e.PropertyName == null)
                return;

            if (String.Compare(e.PropertyName, "Game") == 0)
            {
                var game = Singletons.Container.Resolve<ICurrentHandViewModel>().Game;
                // With no game or no hero, the hole cards become empty. The HoleCards getter then
                // falls back to the game's hero again on its next read.
                HoleCards = (game != null && game.Hero != null) ? DeckUtil.CardArrayToString(game.Hero.HoleCards) : string.Empty;
                this.Refresh();
            }
            else if (String.Compare(e.PropertyName, "HoleCards") == 0)
            {
                if (this.HoleCards != Singletons.Container.Resolve<ICurrentHandViewModel>().HoleCards)
                {
                    this.HoleCards = Singletons.Container.Resolve<ICurrentHandViewModel>().HoleCards;
                    this.Refresh();
                }
            }
            else if (String.Compare(e.PropertyName, "IsFinalTable") == 0)
            {
                this.Refresh();
            }
        }

        void OnCurrentHandViewModel_AnalysisChanged(object sender, EventArgs e)
        {
            this.Refresh();
        }

        void OnCurrentHandViewMode_HandEquityComputed(object sender, EventArgs e)
        {
            // The cast assumes this event always carries HandEquityComputedEventArgs; any other
            // argument type throws InvalidCastException here.
            HandEquityComputedEventArgs he = (HandEquityComputedEventArgs)e;

            // A refresh happens only when the computed equity belongs to the hand now shown. Both
            // sides are compared in DeckUtil's normalized form, not as the raw stored text.
            if (he.Hand == DeckUtil.NormalizeHand(this.HoleCards))
            {
                this.Refresh();
            }
        }

        void OnCurrentHandAnalysis_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            if (e.PropertyName == null)
                return;

            if (String.Compare(e.PropertyName, "HeroDiffs") == 0)
            {
                this.View.Dispatcher.BeginInvoke(DispatcherPriority.Background, (Action)(() =>
                {
                    var currentHandViewModel = Singletons.Container.Resolve<ICurrentHandViewModel>();
                    this.HeroHandRangeDescription = currentHandViewModel.Game.GetHeroHandRangeDescription(currentHandViewModel.IsFinalTable);
                }));
            }
        }

        public string HoleCardsLabel
        {
            get { return this.holeCardsLabel; }
            set
            {
                if (this.holeCardsLabel != value)
                {
                    this.holeCardsLabel = value;
                    RaisePropertyChanged("HoleCardsLabel");
                }
            }
        }

        /// <summary>
        /// When the stored value is null or empty, the getter fills it from the game's hero cards
        /// and keeps the result. Text filled this way does not pass through the setter's suit
        /// rewriting.
        /// </summary>
        public string HoleCards
        {
            get
            {
                if (string.IsNullOrEmpty(holeCards))
                {
                    var currentHandViewModel = Singletons.Container.Resolve<ICurrentHandViewModel>();

                    if (currentHandViewModel != null && currentHandViewModel.Game != null && currentHandViewModel.Game.Hero != null)
                    {
                        holeCards = DeckUtil.CardArrayToString(currentHandViewModel.Game.Hero.HoleCards);
                    }
                }

                return this.holeCards;
            }
            set
            {
                // The value must not be null, because its Length is read first. A suited shorthand
                // such as "AKs" becomes "AcKc", with both cards as clubs. A two-character pair
                // such as "QQ" becomes "QcQd". Any other text, such as "AKo" or four-character
                // cards, is stored unchanged.
                if (3 == value.Length && 's' == value[2])
                {
                    char card = value[0];
                    value = card.ToString() + "c" + value[1].ToString() + "c";
                }
                else if (2 == value.Length)
                {
                    char card = value[0];
                    value = card.ToString() + "c" + value[1].ToString() + "d";
                }

                if (this.holeCards != value)
                {
                    this.holeCards = value;
                    RaisePropertyChanged("HoleCards");
                }
            }
        }

        public string EquityPushLabel
        {
            get { return this.equityPushLabel; }
            set
            {
                if (this.equityPushLabel != value)
                {
                    this.equityPushLabel = value;
                    RaisePropertyChanged("EquityPushLabel");
                }
            }
        }

        public double EquityPush
        {
            get { return this.equityPush; }
            set
            {
                if (this.equityPush != value)
                {
                    this.equityPush = value;
                    RaisePropertyChanged("EquityPush");
                }
            }
        }

        public string EquityFoldLabel
        {
            get { return this.equityFoldLabel; }
            set
            {
                if (this.equityFoldLabel != value)
                {
                    this.equityFoldLabel = value;
                    RaisePropertyChanged("EquityFoldLabel");
                }
            }
        }

        public double EquityFold
        {
            get { return this.equityFold; }
            set
            {
                if (this.equityFold != value)
                {
                    this.equityFold = value;
                    RaisePropertyChanged("EquityFold");
                }
            }
        }

        public string DiffLabel
        {
            get { return this.diffLabel; }
            set
            {
                if (this.diffLabel != value)
                {
                    this.diffLabel = value;
                    RaisePropertyChanged("DiffLabel");
                }
            }
        }

        /// <summary>
        /// The colour compares the game's own EquityPush and EquityFold, not this view model's
        /// copies. It is "Green" only when push is strictly greater, so equal values give "Red".
        /// With no game it falls back to the text of the ControlBrushKey resource key.
        /// </summary>
        public string DiffColor
        {
            get
            {
                ICurrentHandViewModel currentHandViewModel = Singletons.Container.Resolve<ICurrentHandViewModel>();
                if (currentHandViewModel != null && currentHandViewModel.Game != null)
                {
                    if (currentHandViewModel.Game.EquityPush > currentHandViewModel.Game.EquityFold)
                        return "Green";
                    return "Red";
                }
                return System.Windows.SystemColors.ControlBrushKey.ToString();
            }
        }

        public double Diff
        {
            get { return this.diff; }
            set
            {
                if (this.diff != value)
                {
                    this.diff = value;
                    RaisePropertyChanged("Diff");
                    // DiffColor has no setter, so a change to Diff is the signal for bindings to
                    // read the colour again.
                    RaisePropertyChanged("DiffColor");
                }
            }
        }

        public string SuggestionLabel
        {
            get { return this.suggestionLabel; }
            set
            {
                if (this.suggestionLabel != value)
                {
                    this.suggestionLabel = value;
                    RaisePropertyChanged("SuggestionLabel");
                }
            }
        }

        /// <summary>
        /// The value is computed from the game's recommendation for the current hole cards on every
        /// read. It is empty when there is no game.
        /// </summary>
        public string Suggestion
        {
            get
            {
                ICurrentHandViewModel currentHandViewModel = Singletons.Container.Resolve<ICurrentHandViewModel>();
                if (currentHandViewModel == null || currentHandViewModel.Game == null)
                {
                    return string.Empty;
                }

                // The masks are tested in order: push, then call, then fold. A value matching
                // several is labelled by the first match, and one matching none stays "Check".
                ActionType recommendation = currentHandViewModel.Game.GetRecommendation(this.HoleCards);
                string result = "Check";
                const int pushMask = (int)ActionType.Push;
                const int callMask = (int)ActionType.Call;
                const int foldMask = (int)ActionType.Fold;
                const int strongMask = (int)ActionType.Strong;
                // All bits of the mask must be set, not just any one of them. The strongMask bit
                // then separates the strong label from the weak one.
                if (pushMask == (pushMask & (int)recommendation))
                {
                    // Inside each action branch, the Strong flag picks the label. For example, a
                    // recommendation carrying Push and Strong gives "Push", while Push alone gives
                    // "Weak push".
                    if (strongMask == (strongMask & (int)recommendation))
                    {
                        result = "Push";
                    }
                    else
                    {
                        result = "Weak push";
                    }
                }
                else if (callMask == (callMask & (int)recommendation))
                {
                    if (strongMask == (strongMask & (int)recommendation))
                    {
                        result = "Call";
                    }
                    else
                    {
                        result = "Weak call";
                    }
                }
                else if (foldMask == (foldMask & (int)recommendation))
                {
                    result = "Fold";
                }
                return result;
            }
        }

        public string HeroHandRangeDescriptionLabel
        {
            get { return this.heroHandRangeDescriptionLabel; }
            set
            {
                if (this.heroHandRangeDescriptionLabel != value)
                {
                    this.heroHandRangeDescriptionLabel = value;
                    RaisePropertyChanged("HeroHandRangeDescriptionLabel");
                }
            }
        }

        public string HeroHandRangeDescription
        {
            get { return this.heroHandRangeDescription; }
            set
            {
                if (this.heroHandRangeDescription != value)
                {
                    this.heroHandRangeDescription = value;
                    RaisePropertyChanged("HeroHandRangeDescription");
                }
            }
        }

        /// <summary>
        /// Every update funnels through this method. The work is queued at Background priority, so
        /// it runs on the UI thread after pending higher-priority dispatcher work, and the caller
        /// never waits for it. Any exception inside is logged, not rethrown.
        /// </summary>
        private void Refresh()
        {
            View.Dispatcher.BeginInvoke(DispatcherPriority.Background, (Action)(() =>
            {
                try
                {
                    ICurrentHandViewModel currentHandViewModel = Singletons.Container.Resolve<ICurrentHandViewModel>();
                    // When there is no game, or GetHandEquity returns null for these cards,
                    // nothing is changed and the previous values stay on screen.
                    if (currentHandViewModel == null || currentHandViewModel.Game == null) return;

                    var handEquity = currentHandViewModel.Game.GetHandEquity(HoleCards, currentHandViewModel.IsFinalTable);
                    if (handEquity != null)
                    {
                        this.HoleCardsLabel = "Hole Cards";
                        this.SuggestionLabel = "Suggested Action";

                        if (currentHandViewModel == null || currentHandViewModel.Game == null)
                        {
                            this.EquityPushLabel = "Equity Push (%)";
                            this.EquityFoldLabel = "Equity Fold (%)";
                            this.DiffLabel = "Diff (%)";
                            this.HoleCards = string.Empty;
                        }
                        else if (currentHandViewModel.IsFinalTable)
                        {
                            this.EquityPushLabel = "Equity Push (%)";
                            this.EquityFoldLabel = "Equity Fold (%)";
                            this.DiffLabel = "Diff (%)";
                        }
                        else
                        {
                            // Away from the final table, the same equity values get a (C) unit
                            // instead of a percentage.
                            this.EquityPushLabel = "Equity Push (C)";
                            this.EquityFoldLabel = "Equity Fold (C)";
                            this.DiffLabel = "Diff (C)";
                        }

                        // This overwrites the cards with the shared view model's current value,
                        // passing it through the setter's suit rewriting.
                        this.HoleCards = currentHandViewModel.HoleCards;
                        this.EquityPush = handEquity.EquityPush;
                        this.EquityFold = handEquity.EquityFold;
                        // The difference is push minus fold. For example, EquityPush 12.5 and
                        // EquityFold 10.0 give Diff 2.5, which also re-raises DiffColor.
                        this.Diff = (handEquity.EquityPush - handEquity.EquityFold);
                        // The 0.0% format multiplies by 100, so a range of 0.153 shows as "15.3%",
                        // followed by the game's range description in parentheses.
                        this.HeroHandRangeDescription = string.Format("{0:0.0%}", currentHandViewModel.Game.GetHeroHandRange(currentHandViewModel.IsFinalTable)) + " (" + currentHandViewModel.Game.GetHeroHandRangeDescription(currentHandViewModel.IsFinalTable) + ")";
                        RaisePropertyChanged("Suggestion");
                        // This is raised explicitly so bindings read the text again, even when the
                        // setter skipped its own notification because the text was unchanged.
                        RaisePropertyChanged("HeroHandRangeDescription");
                    }
                }
                catch (Exception ex)
                {
                    // The exception text goes to the shared logger, and the view keeps whatever
                    // values were set before the failure.
                    HMLogger.Instance.Log(ex.ToString());
                }
            }));
        }
    }
}
