/*
 * Holds the hand shown on the current-hand tab and turns selection events into a parsed game.
 * Tournament hands selected in the tournaments report, custom hands and quiz hands arrive through
 * subscribed events, are parsed and are assigned to Game. The Game setter moves the
 * AnalysisChanged and HandEquityComputed handlers to the new game and refreshes HoleCards and
 * IsFinalTable; both of those setters re-raise AnalysisChanged to listeners. The grid that
 * delivered the last tournament selection is kept so previous and next navigation can move its
 * selection, and custom and quiz games carry flags that switch that navigation off.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using Microsoft.Practices.Composite.Presentation.Events;
using Unity;
using BelteLin.Infrastructure;
using BelteLin.Infrastructure.Controls.Hands;
using BelteLin.Infrastructure.Events.Poker;
using BelteLin.Infrastructure.Interfaces.Services.Poker;
using BelteLin.Infrastructure.Interfaces.Services.Poker.Tournaments;
using BelteLin.Infrastructure.Utilities;
using BelteLin.Modules.UI.BradeBex.Ribbon;
using BelteLin.Modules.UI.BradeBex.Views;
using BelteLin.Modules.UI.BradeBex.Events;
using BelteLin.Modules.UI.BradeBex.Interfaces;
using BradeBex.Interfaces.Poker;
using BradeBex.Interfaces.Quiz;
using BradeBex.Utilities;
using BelteLin.Infrastructure.Enums.Services.Poker;

namespace BelteLin.Modules.UI.BradeBex.CurrentHand
{
    public class CurrentHandViewModel
        : PropertyChangedViewModel, ICurrentHandViewModel
    {
        private string holeCards = string.Empty;
        /// <summary>
        /// Grid from the last accepted tournament selection; PreviousHand and NextHand read its
        /// list view, and it stays set when a custom or quiz hand replaces the game.
        /// </summary>
        private HandsDataGrid handsDataGrid;
        private IGame game;
        /// <summary>
        /// True while the game's AnalysisChanged is being forwarded, so a handler that makes the
        /// game raise it again is not forwarded a second time.
        /// </summary>
        private bool inOnGameAnalysisChanged;

        private bool isFinalTable = false;

        /// <summary>
        /// Backing field that the TournamentTagName getter fills with a placeholder when it is null
        /// or empty.
        /// </summary>
        private string tournamentTagName;

        public CurrentHandViewModel()
        {
            // The game field is already null here, so the setter sees no change and raises
            // nothing.
            Game = null;
            // SelectedHandsChanged is subscribed with keepSubscriberReferenceAlive set, so the
            // aggregator holds this instance strongly; the other two subscriptions keep the
            // default weak reference, and all three handlers run on the UI thread.
            Singletons.EventAggregator.GetEvent<SelectedHandsChangedEvent>().Subscribe(OnSelectedHandsChanged, ThreadOption.UIThread, true);
            Singletons.EventAggregator.GetEvent<CustomHandChangedEvent>().Subscribe(OnCustomHandChanged, ThreadOption.UIThread);
            Singletons.EventAggregator.GetEvent<QuizHandChangedEvent>().Subscribe(OnQuizHandChanged, ThreadOption.UIThread);
        }

        #region ICurrentHandViewModel Members

        public IGame Game
        {
            get { return game; }
            set
            {
                if (game != value)
                {
                    // Detach from the old game first, so a replaced game no longer forwards its
                    // events through this view model.
                    if (null != game)
                    {
                        game.AnalysisChanged -= OnGameAnalysisChanged;
                        game.HandEquityComputed -= OnGameHandEquityComputed;
                    }

                    game = value;

                    if (null != game)
                    {
                        // The field is assigned before this point because InitializeFinalTable
                        // reads it and the AnalysisChanged raised by the HoleCards and
                        // IsFinalTable setters passes the new Game as sender.
                        HoleCards = DeckUtil.CardArrayToString(game.Hero.HoleCards);
                        InitializeFinalTable();
                        game.AnalysisChanged += OnGameAnalysisChanged;
                        game.HandEquityComputed += OnGameHandEquityComputed;

                    }
                    else
                    {
                        HoleCards = string.Empty;
                        IsFinalTable = false;
                    }
                    // The Game notification comes last, after HoleCards and IsFinalTable already
                    // reflect the new game.
                    RaisePropertyChanged("Game");
                }
            }
        }

        /// <summary>
        /// Matches the game's site and tournament name against the selected player's tourneys. A
        /// tag with a size type decides alone, giving final only for Ft. With no tag or no size
        /// type, a single remaining table means final. Otherwise the chip test below runs. No
        /// tournament or no matching tourney leaves false.
        /// </summary>
        private void InitializeFinalTable()
        {
            var isFinalTable = false;
            if ((null != game.Tournament))
            {
                var trny = Singletons.PokerManager.SelectedPlayerTourneys.Values.Where(t => t.SiteID == (int) game.Tournament.PokerSiteID && t.TourneyNumber == game.Tournament.Name).FirstOrDefault();
                if (null != trny)
                {
                    var finalTable = false;
                    var tourneyTag = trny.TournamentTag;
                    if (null != tourneyTag)
                        finalTable = null != tourneyTag.SizeTypeValue
                                         ? tourneyTag.SizeTypeValue.Value == TourneySizeType.Ft
                                         : 1 == trny.TourneyTables;
                    else
                        finalTable = 1 == trny.TourneyTables;
                    if (finalTable)
                    {
                        IsFinalTable = true;
                        return;
                    }
                    // Example: a starting stack of 1500 and a table size of 9 give a threshold of
                    // 13500, and 15000 chips at the table exceed it and equal exactly 10 stacks,
                    // so the hand counts as a final table; chips at or below the threshold always
                    // give false.
                    var totalPlayerChips = game.Players.Select(p => p.Stack).Sum();
                    var startingStack = trny.StartingStackSizeInChips;
                    if (totalPlayerChips > startingStack * trny.TableSize)
                    {
                        isFinalTable = totalPlayerChips == (totalPlayerChips/startingStack)*startingStack; // too tricky but only rebuys or addons results in the totalPlayerChips be multiple of initial stack
                    }
                }
            }
            IsFinalTable = isFinalTable;
        }

        public event EventHandler AnalysisChanged;

        private void OnGameAnalysisChanged(object sender, EventArgs e)
        {
            // Forwards the game's own sender and arguments; the flag is reset in finally so an
            // exception from a listener does not block later forwarding.
            if (null != AnalysisChanged && !inOnGameAnalysisChanged)
            {
                try
                {
                    inOnGameAnalysisChanged = true;
                    HMLogger.Instance.Log("raising AnalysisChanged event", Feature.BradeBex);
                    AnalysisChanged(sender, e);
                }
                finally
                {
                    inOnGameAnalysisChanged = false;
                }
            }
        }

        public event EventHandler HandEquityComputed;

        private void OnGameHandEquityComputed(object sender, EventArgs e)
        {
            // Forwarded without the reentry guard used for AnalysisChanged.
            if (null != HandEquityComputed)
            {
                HMLogger.Instance.Log("raising HandEquityComputed event", Feature.BradeBex);
                HandEquityComputed(sender, e);
            }
        }

        public string HoleCards
        {
            get { return holeCards; }
            set
            {
                if (holeCards != value)
                {
                    holeCards = value;
                    RaisePropertyChanged("HoleCards");
                    // A changed value also raises AnalysisChanged with the current Game as sender,
                    // directly and not through the reentry guard; an unchanged value raises
                    // nothing.
                    if (null != AnalysisChanged)
                        AnalysisChanged(Game, new EventArgs());
                }
            }
        }

        public bool IsFinalTable
        {
            get { return isFinalTable; }
            set
            {
                if (isFinalTable != value)
                {
                    isFinalTable = value;
                    RaisePropertyChanged("IsFinalTable");
                    // As with HoleCards, only a real change raises PropertyChanged and then
                    // AnalysisChanged.
                    if (null != AnalysisChanged)
                        AnalysisChanged(Game, new EventArgs());
                }
            }
        }

        /// <summary>
        /// Re-raises only OpponentHandRange changes under the same property name; every other
        /// property change is ignored.
        /// </summary>
        private void OnCurrentHandAnalysis_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            if ("OpponentHandRange" == e.PropertyName)
                RaisePropertyChanged(e.PropertyName);
        }


        /// <summary>
        /// False with no game or for a custom game, and a quiz game leaves the result false;
        /// otherwise true when the grid has a row just above the selected one.
        /// </summary>
        public bool HasPreviousHand
        {
            get
            {
                if (null == Game || GameFlags.CustomGame == (GameFlags.CustomGame & Game.Flags))
                    return false;
                var hasPreviousHand = false;
                if (GameFlags.QuizGame == (GameFlags.QuizGame & Game.Flags))
                {
                    var quiz = Singletons.Container.Resolve<IQuizManager>();
                }
                else
                    hasPreviousHand = null != PreviousHand;
                return hasPreviousHand;
            }
        }

        /// <summary>
        /// Same rules as HasPreviousHand, using the row just below the selection.
        /// </summary>
        public bool HasNextHand
        {
            get
            {
                if (null == Game || GameFlags.CustomGame == (GameFlags.CustomGame & Game.Flags))
                    return false;
                var hasNextHand = false;
                if (GameFlags.QuizGame == (GameFlags.QuizGame & Game.Flags))
                {
                    IQuizManager quiz = Singletons.Container.Resolve<IQuizManager>();
                }
                else
                    hasNextHand = null != NextHand;
                return hasNextHand;
            }
        }

        /// <summary>
        /// Null when there is no game, the game is custom or quiz, there is no grid or list view,
        /// the list has fewer than two rows, or the selection is the first row or none (-1).
        /// Example: with 5 rows and index 3 selected this gives the row at index 2, and index 0
        /// gives null. A row that is not an IHM2RowDisplayHand also gives null through the as cast.
        /// </summary>
        private IHM2RowDisplayHand PreviousHand
        {
            get
            {
                if (null == Game ||
                    GameFlags.CustomGame == (GameFlags.CustomGame & Game.Flags) ||
                    GameFlags.QuizGame == (GameFlags.QuizGame & Game.Flags) ||
                    null == handsDataGrid || null == handsDataGrid.ListView ||
                    1 >= handsDataGrid.ListView.Items.Count || 0 >= handsDataGrid.ListView.SelectedIndex)
                    return null;
                return handsDataGrid.ListView.Items[handsDataGrid.ListView.SelectedIndex - 1] as IHM2RowDisplayHand;
            }
        }

        /// <summary>
        /// Needs a selected index from 0 to Count - 2. Example: with 5 rows, index 2 gives the row
        /// at index 3, while index 4 (the last row) or -1 (no selection) gives null.
        /// </summary>
        private IHM2RowDisplayHand NextHand
        {
            get
            {
                if (null == Game ||
                    GameFlags.CustomGame == (GameFlags.CustomGame & Game.Flags) ||
                    GameFlags.QuizGame == (GameFlags.QuizGame & Game.Flags) ||
                    null == handsDataGrid || null == handsDataGrid.ListView ||
                    1 >= handsDataGrid.ListView.Items.Count ||
                    0 > handsDataGrid.ListView.SelectedIndex ||
                    handsDataGrid.ListView.Items.Count - 1 <= handsDataGrid.ListView.SelectedIndex
                    )
                    return null;
                return handsDataGrid.ListView.Items[handsDataGrid.ListView.SelectedIndex + 1] as IHM2RowDisplayHand;
            }
        }

        public void SelectPreviousHand()
        {
            if (null == Game || GameFlags.CustomGame == (GameFlags.CustomGame & Game.Flags))
                return;
            if (GameFlags.QuizGame == (GameFlags.QuizGame & Game.Flags))
            {
                IQuizManager quiz = Singletons.Container.Resolve<IQuizManager>();
            }
            else
            {
                // A non-null hand implies handsDataGrid is set, since PreviousHand returns null
                // without it; with no neighbour the selection stays as it is.
                IHM2RowDisplayHand hand = PreviousHand;
                if (null != hand) 
                    handsDataGrid.SelectHand(hand);
            }
        }

        public void SelectNextHand()
        {
            if (null == Game || GameFlags.CustomGame == (GameFlags.CustomGame & Game.Flags))
                return;
            if (GameFlags.QuizGame == (GameFlags.QuizGame & Game.Flags))
            {
                IQuizManager quiz = Singletons.Container.Resolve<IQuizManager>();
            }
            else
            {
                // Same guard as SelectPreviousHand: a non-null NextHand means the grid exists.
                IHM2RowDisplayHand hand = NextHand;
                if (null != hand)
                    handsDataGrid.SelectHand(hand);
            }
        }

        private void OnSelectedHandsChanged(SelectedHandsChangedEventArgs args)
        {
            try
            {
                // Accepts only tourney hands from the BradeBex tournaments report. A reparse
                // happens only when the game number differs from the current game's name, so
                // reselecting the same hand keeps the existing analysis.
                if ("BradeBex.Tournaments" == args.ReportName &&
                    null != args.Source && args.Source is HandsDataGrid && 
                    null != args.HandHistories && 0 < args.HandHistories.Length &&
                    null != ((HandsDataGrid)args.Source).SelectedHands &&
                    0 < ((HandsDataGrid)args.Source).SelectedHands.Count &&
                    ((HandsDataGrid)args.Source).SelectedHands[0].IsTourney  &&
                    (null == Game || (Game.Name != args.DisplayHands[0].GameNumber.ToString())))
                {
                    // The grid is stored before parsing, so it is already replaced even when
                    // parsing throws and Game stays as it was.
                    handsDataGrid = ((HandsDataGrid) args.Source);
                    // Only the first hand history is parsed, matching the first selected and
                    // displayed hand checked above.
                    Game = HMParser.ParseHandHistory(args.HandHistories[0]);
                }
            }
            catch (Exception exc)
            {
                // Any exception, from the argument checks or from parsing, is logged and
                // swallowed, leaving Game unchanged.
                HMLogger.Instance.Log(exc.ToString());
            }
        }

        private void OnCustomHandChanged(HandChangedEventArgs args)
        {
            // Replaces the game even while a tournament hand is shown; the CustomGame flag turns
            // off navigation. A null result clears HoleCards and IsFinalTable through the Game
            // setter.
            Game = ParseFlagged(args.HandHistory, GameFlags.CustomGame);
        }

        private void OnQuizHandChanged(HandChangedEventArgs args)
        {
            Game = ParseFlagged(args.HandHistory, GameFlags.QuizGame);
        }

        /// <summary>The parsed hand with the flag that makes the views show it as a custom or quiz hand; null when it does not parse.</summary>
        internal static IGame ParseFlagged(string handHistory, GameFlags flag)
        {
            IGame game = HMParser.ParseHandHistory(handHistory);
            if (null != game)
                game.Flags |= flag;
            return game;
        }

        public string TournamentTagName
        {
            get
            {
                // The placeholder is stored back into the field, so it stays until the setter
                // assigns another value; the setter notifies even when the value is unchanged.
                if( string.IsNullOrEmpty(tournamentTagName))
                    tournamentTagName = "Select tournament tag";
                return tournamentTagName;
            }
            set
            {
                tournamentTagName = value;
                RaisePropertyChanged("TournamentTagName");
            }
        }
        public void SetOpponentModel(string path, string opponentModelName)
        {
            // Requires a current game: with Game null this throws a NullReferenceException.
            Game.SetOpponentModel(path, opponentModelName);
        }

        #endregion
    }
}
