/*
 * Backs the current-hand analysis panel for tournament hands, turning a selected grid row into an
 * analyzed game and exposing its equities, difference, edge and push/call/fold suggestion as
 * display strings. Hand selections from the tournament browser set the current display hand and
 * clear the game. The next read of CurrentGame then lazily parses that tournament's hand histories
 * and picks the matching game. Setters for hole cards and equity model change the game, reset its
 * analysis and publish AnalysisChangedEvent. That event, like tab switches and game property
 * changes, leads to a full round of property notifications that makes bound views re-read every
 * value.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Linq;
using System.Threading;
using System.Xml.Linq;
using IxreTro;
using BelteLin.Infrastructure;
using BelteLin.Infrastructure.Controls.Hands;
using BelteLin.Infrastructure.Enums.Services.BradeBex;
using BelteLin.Infrastructure.Events;
using BelteLin.Infrastructure.Events.Poker;
using BelteLin.Infrastructure.Interfaces.Services.Poker;
using BelteLin.Infrastructure.Interfaces.Services.Poker.Tournaments;
using BelteLin.Infrastructure.Interfaces.UI.Analysis;
using BelteLin.Infrastructure.Interfaces.UI.GridViewColumns.Analysis;
using BelteLin.Modules.UI.BradeBex.Events;
using BelteLin.Modules.UI.BradeBex.Interfaces;
using BelteLin.Modules.UI.BradeBex.Ribbon;
using Microsoft.Practices.Composite.Presentation.Events;
using Microsoft.Practices.Unity;
using BradeBex.Interfaces.Poker;
using BradeBex.Poker.Games;
using BradeBex.Utilities;

namespace BelteLin.Modules.UI.BradeBex.ViewModels
{
    /// <summary>
    /// Stateful view model whose values are all computed on read from the current game, so
    /// correctness depends on raising notifications after any change to the game or the hole cards.
    /// </summary>
    public class SelectedGameViewModel : ISelectedGameViewModel, INotifyPropertyChanged
    {
        /// <summary>
        /// Used to resolve the poker manager when a tournament has to be parsed.
        /// </summary>
        private readonly IUnityContainer container;
        /// <summary>
        /// Parsed tournaments, matched by Name against the tourney number; created on the first
        /// SetCurrentGame that passes its guard and never cleared here.
        /// </summary>
        private List<ISWTournament> tournamentsCache;
        /// <summary>
        /// Games already wrapped for analysis, keyed as tournament name, '|', game name, e.g.
        /// "123|456".
        /// </summary>
        private Dictionary<String, IGame> analyzedGamesCache;

        private IGame currentGame;
        private IDisplayHand currentDisplayHand;
        private string currentHandHistory;
        /// <summary>
        /// Hole-card text shown and analyzed; empty means it is re-derived from the hero's cards on
        /// the next read.
        /// </summary>
        private string holeCards = "";
        /// <summary>
        /// Grid that raised the last tournament selection; PreviousHand and NextHand walk its Hands
        /// in display order.
        /// </summary>
        private HandsDataGrid handsDataGrid;


        public SelectedGameViewModel(IUnityContainer container)
        {
            this.container = container;
            this.currentGame = null;
            // The current game starts null so the first read of CurrentGame tries to load one.
            analyzedGamesCache = new Dictionary<string, IGame>();

            // Listen to events
            Singletons.EventAggregator.GetEvent<SelectedTabChangedEvent>().Subscribe(OnSelectedTabChanged, ThreadOption.UIThread, true);
            // All handlers run on the UI thread. The tab and hand-selection subscriptions pass
            // true to keep a strong reference to this subscriber; the analysis subscriptions use
            // the default.
            Singletons.EventAggregator.GetEvent<SelectedHandsChangedEvent>().Subscribe(OnSelectedHandsChanged, ThreadOption.UIThread, true);
            Singletons.EventAggregator.GetEvent<AnalysisChangedEvent>().Subscribe(OnAnalysisChanged, ThreadOption.UIThread);
            Singletons.EventAggregator.GetEvent<HeroDiffsChangedEvent>().Subscribe(OnHeroDiffsChanged, ThreadOption.UIThread);
        }
        /// <summary>
        /// Runs for every AnalysisChangedEvent, including those this class publishes itself.
        /// Clearing the cached range description forces it to be rebuilt, and raising all
        /// properties makes the bound values recompute.
        /// </summary>
        private void OnAnalysisChanged(AnalysisChangedEventArgs args)
        {
            HMLogger.Instance.Log("starts");
            this.heroHandRangeDescription = string.Empty;
            RaiseAllProperiesChanged();
        }
        private bool currentHandTabIsVisible;
        /// <summary>
        /// Tracks whether the current-hand tab is showing; range text and analysis publishing are
        /// skipped while it is hidden.
        /// </summary>
        private bool CurrentHandTabIsVisible
        {
            get { return this.currentHandTabIsVisible; }
            set
            {
                if (this.currentHandTabIsVisible != value)
                {
                    this.currentHandTabIsVisible = value;
                }
            }
        }
        /// <summary>
        /// Decides visibility from the tab names in the change. A newly selected tab whose name
        /// contains "currenthand" in any case means visible. Otherwise, if the tab being left has
        /// such a name, it means hidden. Any other switch leaves the state unchanged.
        /// </summary>
        private void OnSelectedTabChanged(System.Windows.Controls.SelectionChangedEventArgs args)
        { 
            Nullable<bool> visible = null;
            if ((0 < args.AddedItems.Count) && (args.AddedItems[0] is System.Windows.Controls.TabItem) &&
                ((System.Windows.Controls.TabItem)args.AddedItems[0]).Name.ToLower().Contains("currenthand"))
                visible = true;
            else if ((0 < args.RemovedItems.Count) && (args.RemovedItems[0] is System.Windows.Controls.TabItem) &&
                ((System.Windows.Controls.TabItem)args.RemovedItems[0]).Name.ToLower().Contains("currenthand"))
                visible = false;
            // Only a real change is acted on, and only becoming visible publishes
            // AnalysisChangedEvent. That event reaches OnAnalysisChanged and refreshes the panel
            // with work that may have been skipped while the tab was hidden.
            if (visible.HasValue && this.CurrentHandTabIsVisible != visible.Value)
            {
                CurrentHandTabIsVisible = visible.Value;
                if (CurrentHandTabIsVisible)
                    Singletons.EventAggregator.GetEvent<AnalysisChangedEvent>().Publish(new AnalysisChangedEventArgs(this));
            }
        }
        /// <summary>
        /// Lazy accessor: a null game makes the getter call SetCurrentGame. The result can still be
        /// null for cash hands or hands that cannot be found.
        /// </summary>
        public IGame CurrentGame
        {
            get
            {
                if (null == this.currentGame)
                    SetCurrentGame();
                return this.currentGame;
            }
            // Moves the PropertyChanged hook from the old game to the new one, so only the current
            // game's changes are forwarded. A new non-null game has its analysis reset before the
            // change is announced. Setting null only unhooks the old game and raises nothing.
            private set
            {
                if (this.currentGame != value)
                {
                    if (null != this.currentGame)
                        this.currentGame.PropertyChanged -= currentGame_PropertyChanged;
                    this.currentGame = value;
                    if (null != this.currentGame)
                    {
                        this.currentGame.PropertyChanged += currentGame_PropertyChanged;
                        this.currentGame.ResetAnalysis();
                        RaisePropertyChanged("CurrentGame");
                    }
                }
            }
        }
        /// <summary>
        /// Finds the grid hand listed just before the current one by comparing game numbers.
        /// Example: rows 10, 11, 12 with 12 current give 11; with 10 current the loop stops at once
        /// and null is returned.
        /// </summary>
        public IDisplayHand PreviousHand
        {
            get
            {
                if (null == CurrentDisplayHand)
                    return null;
                IDisplayHand previousDisplayHand = null;
                IDisplayHand displayHand = CurrentDisplayHand;
                foreach (IDisplayHand nextDisplayHand in this.handsDataGrid.Hands)
                {
                    if (nextDisplayHand.GameNumber == displayHand.GameNumber)
                        break; // This is the displayhand precesed by the previous displayhand
                    previousDisplayHand = nextDisplayHand;
                }
                return previousDisplayHand;
            }
        }
        /// <summary>
        /// Returns the row after the one whose game number matches the current hand. Null comes
        /// back when the current hand is the last row or does not appear in the grid.
        /// </summary>
        public IDisplayHand NextHand
        {
            get
            {
                if (null == CurrentDisplayHand)
                    return null;
                IDisplayHand nextDisplayHand = null;
                IDisplayHand displayHand = CurrentDisplayHand;
                bool hit = false;
                foreach (IDisplayHand handAfter in this.handsDataGrid.Hands)
                {
                    if (hit)
                    {
                        nextDisplayHand = handAfter;
                        break;
                    }
                    if (displayHand.GameNumber == handAfter.GameNumber)
                        hit = true;
                }
                return nextDisplayHand;
            }
        }
        /// <summary>
        /// Only asks the grid to select the neighbour. Any hand change then arrives through the
        /// grid's selection event rather than being set here.
        /// </summary>
        public void SelectPreviousHand()
        {
            IDisplayHand prev = this.PreviousHand;
            if (null != prev)
                this.handsDataGrid.SelectHand(prev);
        }
        public void SelectNextHand()
        {
            IDisplayHand next = this.NextHand;
            if (null != next)
                this.handsDataGrid.SelectHand(next);
        }

        /// <summary>
        /// Forwards two of the game's property names as aggregator events, marshalled synchronously
        /// onto the ribbon tab's dispatcher. "HeroDiffs" leads to OnHeroDiffsChanged and
        /// "AnalysisChanged" leads to OnAnalysisChanged. Any exception is logged as a
        /// medium-priority warning and not rethrown into the game.
        /// </summary>
        private void currentGame_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            try
            {
                if ("HeroDiffs" == e.PropertyName)
                    BradeBexRibbonTab.Instance.Dispatcher.Invoke((Action)(() =>
                        Singletons.EventAggregator.GetEvent<HeroDiffsChangedEvent>().Publish(this)));
                else if ("AnalysisChanged" == e.PropertyName)
                    BradeBexRibbonTab.Instance.Dispatcher.Invoke((Action)(() =>
                        Singletons.EventAggregator.GetEvent<AnalysisChangedEvent>().Publish(new AnalysisChangedEventArgs(this))));
            }
            catch (Exception ex)
            {
                HMLogger.Instance.Log(ex.Message, Microsoft.Practices.Composite.Logging.Category.Warn, Microsoft.Practices.Composite.Logging.Priority.Medium);
            }

        }

        /// <summary>
        /// Assigned on each accepted selection; every set raises a notification, even when the
        /// value is unchanged.
        /// </summary>
        public IDisplayHand CurrentDisplayHand
        {
            get { return this.currentDisplayHand; }
            set
            {
                this.currentDisplayHand = value;
                RaisePropertyChanged("CurrentDisplayHand");
            }
        }

        /// <summary>
        /// Reacts only to selections from the "BradeBex.Tournaments" report whose first hand is a
        /// tourney hand, and ignores reselection of the same game number. The game and hole cards
        /// are cleared, not loaded, so the work happens on the next read. AnalysisChangedEvent is
        /// published only while the current-hand tab is visible.
        /// </summary>
        private void OnSelectedHandsChanged(SelectedHandsChangedEventArgs args)
        {
            HMLogger.Instance.Log("ReportName=" + args.ReportName);
            // If SelectedHandsChangedEvent is triggered by the TourneyBrowser we need to 
            // memorize the current selected hand itemsource ("the Data")
            if ("BradeBex.Tournaments" == args.ReportName && 0 < args.DisplayHands.Length && args.DisplayHands[0].Hand.IsTourney)
            {
                if (null == this.CurrentDisplayHand || args.DisplayHands[0].GameNumber != this.CurrentDisplayHand.GameNumber)
                {
                    // Assumes the event source is a HandsDataGrid; the cast throws for any other
                    // source.
                    this.handsDataGrid = (HandsDataGrid)args.Source; // Needed to select next or previous hand
                    this.CurrentDisplayHand = args.DisplayHands[0]; // Needed to select next or previous hand
                    this.CurrentGame = null;
                    this.holeCards = string.Empty; 

                    if (this.CurrentHandTabIsVisible)
                        Singletons.EventAggregator.GetEvent<AnalysisChangedEvent>().Publish(new AnalysisChangedEventArgs(this));
                }
            }
        }
        /// <summary>
        /// Loads the game for CurrentDisplayHand into CurrentGame. The tournament is looked up in
        /// tournamentsCache, or else built from the database histories of the selected player hands
        /// in the same tourney. The game whose name equals the game number is then chosen. Hands
        /// without a positive game number or a tourney number return early, which leaves
        /// CurrentGame null.
        /// </summary>
        private void SetCurrentGame()
        {
            if (null == this.CurrentDisplayHand ||
                0 >= this.CurrentDisplayHand.GameNumber ||
                null == this.CurrentDisplayHand.Hand ||
                null == this.CurrentDisplayHand.Hand.TourneyData ||
                string.IsNullOrEmpty(this.CurrentDisplayHand.Hand.TourneyData.TourneyNumber))// Excludes adding cash games
                return;
            DateTime start = DateTime.Now;
            HMLogger.Instance.Log("starts");

            if (null == this.tournamentsCache)
                this.tournamentsCache = new List<ISWTournament>();

            string currentGameNumberText = this.CurrentDisplayHand.GameNumber.ToString();
            string tournamentNumberText = this.CurrentDisplayHand.Hand.TourneyData.TourneyNumber;
            ISWTournament tournament =
                // First of all lets cheek if the tournament has been parsed already (there is a cash in tournamentsCache)
                (from t in this.tournamentsCache where t.Name == tournamentNumberText select t).FirstOrDefault();
            // If tournament is not == null we go to the code after the if-statement
            // Else (the tournament is not to be found in the tournamentsCache) we start parsing the tournament and its games
            if (null == tournament)
            {
                // Get the handhistories for the respective game numbers
                IPokerManager pokerManager = this.container.Resolve<IPokerManager>();
                // Only the hands in the poker manager's current selection are used, so the parsed
                // tournament holds just the games of that selection.
                IEnumerable<IHM2PlayerHand> selectedParyerHands =
                    from h in pokerManager.SelectedPlayerHands
                    where null != h.TourneyData && tournamentNumberText == h.TourneyData.TourneyNumber
                    select h;
                List<Int64> gameNumbers = new List<long>();
                List<ITournament> tournaments = new List<ITournament>();
                foreach (IHM2PlayerHand selectedParyerHand in selectedParyerHands)
                {
                    gameNumbers.Add(selectedParyerHand.GameNumber);
                    tournaments.Add(selectedParyerHand.TourneyData);
                }
                // Histories are fetched in one call for all collected game numbers.
                List<string> handHistories = pokerManager.DatabaseContext.GetHandHistoriesByGameNumbers(gameNumbers);


                // Standardize handHistories and transform 'em from List<String> to XDocument
                XDocument xdoc = new XDocument(
                    new XDeclaration("1.0", "utf-8", "yes"));
                // Every standardized hand becomes a child of a single HandHistories root, which is
                // the document shape passed to the parser.
                XElement xhands = new XElement("HandHistories");
                xdoc.Add(xhands);
                for (int i = 0; i < handHistories.Count; i++)
                {
                    // Parsing needs the standardized form; XElement.Parse throws if a standardized
                    // string is not well-formed XML.
                    Hand hand = new Hand(handHistories[i], string.Empty); // the Hand class standardizes unstadardized hands
                    XElement xhand = XElement.Parse(hand.StandardizedHandString);
                    xhands.Add(xhand);
                }

                // Now lets parse the hands into BradeBex.Interfaces.Poker.Tournament
                ITournament td =
                    (from t in tournaments
                     where t.TourneyNumber == tournamentNumberText
                     select t
                         ).FirstOrDefault();
                // The parser adds tournaments to the shared cache, so the lookup below finds the
                // one just parsed by its tourney number.
                HMParser.ParseHandHistory(this.tournamentsCache, td, xdoc);
                // The lookup runs once the cache holds any tournament. Otherwise tournament stays
                // null and no game is selected.
                if (0 < this.tournamentsCache.Count)
                    tournament =
                        (from t in this.tournamentsCache
                         where t.Name == tournamentNumberText
                         select t).FirstOrDefault();
            }
            // Get the game (hand) to be selected
            if (null != tournament)
            {
                // Games are named by their game number text, so hand 456 matches the game named
                // "456".
                IGame game =
                    (from g in tournament.Games
                     where g.Name == currentGameNumberText
                     select g).FirstOrDefault(); // The IGame

                IGame analyzedGame;
                // Skipping the game already current avoids resetting its analysis again through
                // the setter.
                if (null != game && game != this.currentGame)
                {
                    // A cached wrapper wins over the raw parsed game. Example: the first visit to
                    // "123|456" shows the raw game and stores new Game(tournament, game). A later
                    // visit, after another hand cleared CurrentGame, shows that stored Game.
                    if (this.analyzedGamesCache.TryGetValue(tournament.Name + '|' + game.Name, out analyzedGame))
                        this.CurrentGame = analyzedGame; // The IGame that has already been analyzed
                    else
                    {
                        this.CurrentGame = game;
                        this.analyzedGamesCache[tournament.Name + '|' + game.Name] = new Game(tournament, game);
                    }
                }
            }
            // Logs elapsed wall-clock time in whole milliseconds.
            HMLogger.Instance.Log("Duration = " + (DateTime.Now - start).TotalMilliseconds.ToString("0") + " ms");
        }

        /// <summary>
        /// Only re-announces HeroDiffs so bindings fetch the game's current matrix; the argument is
        /// ignored.
        /// </summary>
        private void OnHeroDiffsChanged(Object args)
        {
            HMLogger.Instance.Log("starts");
            RaisePropertyChanged("HeroDiffs");
        }

        /// <summary>
        /// Builds a new one-row, five-column string table on every read. The cells come from the
        /// display properties below, so each read repeats their equity computations. If filling the
        /// row throws, the error is logged and an empty view is returned.
        /// </summary>
        public System.Data.DataView AnalysisSummaryDataView
        {
            get
            {
                DateTime start = DateTime.Now;
                // 1. Generate DataView

                System.Data.DataSet dataSet = new System.Data.DataSet();
                System.Data.DataTable dataTable = dataSet.Tables.Add("AnalysisSummary");
                dataTable.Columns.Add(new System.Data.DataColumn("HoleCards", System.Type.GetType("System.String")));
                dataTable.Columns.Add(new System.Data.DataColumn("EquityPush", System.Type.GetType("System.String")));
                dataTable.Columns.Add(new System.Data.DataColumn("EquityFold", System.Type.GetType("System.String")));
                dataTable.Columns.Add(new System.Data.DataColumn("Diff", System.Type.GetType("System.String")));
                dataTable.Columns.Add(new System.Data.DataColumn("Suggestion", System.Type.GetType("System.String")));
                try
                {
                    System.Data.DataRow dataRow = dataTable.NewRow();
                    dataRow["HoleCards"] = this.HoleCards;
                    dataRow["EquityPush"] = this.EquityPush;
                    dataRow["EquityFold"] = this.EquityFold;
                    dataRow["Diff"] = this.Diff;
                    dataRow["Suggestion"] = this.Suggestion;
                    dataTable.Rows.Add(dataRow);
                }
                catch (Exception e)
                {
                    HMLogger.Instance.Log(e.Message);
                }
                HMLogger.Instance.Log("Duration = " + (DateTime.Now - start).TotalMilliseconds.ToString("0") + " ms");
                return dataTable.DefaultView;
            }
        }

        /// <summary>
        /// Fixed caption for the hole-cards column.
        /// </summary>
        public string HoleCardsLabel
        {
            get { return "Cards"; }
        }

        /// <summary>
        /// The getter fills the cached text from the hero's cards only when it is empty, so a value
        /// the user typed stays until a new selection clears it.
        /// </summary>
        public string HoleCards
        {
            get
            {
                if (string.IsNullOrEmpty(this.holeCards) && null != this.CurrentGame && null != this.CurrentGame.Hero)
                    this.holeCards = DeckUtil.CardArrayToString(this.CurrentGame.Hero.HoleCards);
                return this.holeCards;
            }
            // Without a current game the value is dropped. Range shorthand becomes concrete cards:
            // "AKs" becomes "AcKc" (same suit) and "88" becomes "8c8d". Other inputs, such as
            // "AKo" or "AsKd", are passed on unchanged. The game gets the converted text, while
            // the displayed text keeps what was typed.
            set
            {
                if (null != this.CurrentGame)
                {
                    string analysisStr = value;
                    if (3 == value.Length && 's' == value[2])
                    {
                        // Example 8s8c
                        char f = value[0];
                        analysisStr = f.ToString() + 'c' + value[1].ToString() + 'c';
                    }
                    else if (2 == value.Length)
                    {
                        // Example 8d8c
                        char f = value[0];
                        analysisStr = f.ToString() + 'c' + value[1].ToString() + 'd';
                    }
                    // The analysis is reset after the cards change so later equity reads recompute
                    // for the new holding.
                    this.CurrentGame.HeroHoleCardsForAnalysis = analysisStr;
                    this.CurrentGame.ResetAnalysis();
                    this.holeCards = value;
                    Singletons.EventAggregator.GetEvent<AnalysisChangedEvent>().Publish(new AnalysisChangedEventArgs(this));
                    RaiseAllProperiesChanged();
                }
            }
        }



        /// <summary>
        /// Reports the two-state equity model from the ComputeEquityInPC bit; the percent model is
        /// assumed whenever that bit is clear or there is no game.
        /// </summary>
        public GameFlags EquityModel
        {
            get
            {
                return (null == this.CurrentGame) ?
                        GameFlags.ComputeEquityInPC :
                        (this.CurrentGame.Flags & GameFlags.ComputeEquityInPC) == GameFlags.ComputeEquityInPC ?
                            GameFlags.ComputeEquityInPC :
                            GameFlags.ComputeEquityInPercent;
            }
            // Clears the opposite flag before setting the requested one, so at most one model is
            // active afterwards. Example: switching to percent removes ComputeEquityInPC and adds
            // ComputeEquityInPercent. An unchanged model or no game does nothing.
            set
            {
                if (null == this.CurrentGame)
                    return;
                GameFlags isCurrently =
                    (this.CurrentGame.Flags & GameFlags.ComputeEquityInPC) == GameFlags.ComputeEquityInPC ?
                    GameFlags.ComputeEquityInPC :
                        GameFlags.ComputeEquityInPercent;
                if (isCurrently != value)
                {
                    if (GameFlags.ComputeEquityInPercent == value)
                        this.CurrentGame.Flags = (this.CurrentGame.Flags & ~GameFlags.ComputeEquityInPC) | GameFlags.ComputeEquityInPercent;
                    else
                        this.CurrentGame.Flags = (this.CurrentGame.Flags & ~GameFlags.ComputeEquityInPercent) | GameFlags.ComputeEquityInPC;
                    this.CurrentGame.ResetAnalysis(); // Sets all the winning odds to 0
                    Singletons.EventAggregator.GetEvent<AnalysisChangedEvent>().Publish(new AnalysisChangedEventArgs(this));
                    RaiseAllProperiesChanged();
                }
            }
        }

        /// <summary>
        /// Raises every display property name so bound views re-read them after any analysis
        /// change; the names must match the bindings exactly.
        /// </summary>
        private void RaiseAllProperiesChanged()
        {
            RaisePropertyChanged("HoleCardsLabel");
            RaisePropertyChanged("HoleCards");
            RaisePropertyChanged("EquityPushLabel");
            RaisePropertyChanged("EquityPush");
            RaisePropertyChanged("EquityFoldLabel");
            RaisePropertyChanged("EquityFold");
            RaisePropertyChanged("EquityModel");
            RaisePropertyChanged("DiffLabel");
            RaisePropertyChanged("DiffColor");
            RaisePropertyChanged("Diff");
            RaisePropertyChanged("EdgeLabel");
            RaisePropertyChanged("EdgeValue");
            RaisePropertyChanged("SuggestionLabel");
            RaisePropertyChanged("Suggestion");

            RaisePropertyChanged("HeroPushData");
            RaisePropertyChanged("HeroFoldData");
        }

        /// <summary>
        /// Label mode follows the same PC bit as the value formatting, so label and number always
        /// agree.
        /// </summary>
        public string EquityPushLabel
        {
            get
            {
                if (null != this.CurrentGame && (GameFlags.ComputeEquityInPC == (this.CurrentGame.Flags & GameFlags.ComputeEquityInPC)))
                    return "EqPC";
                return "EqP%";
            }
        }
        /// <summary>
        /// In PC mode the number is rounded to an integer, e.g. 412.6 shows "413". Otherwise the
        /// value is treated as percentage points: 55.5 is scaled to 0.555 and the percent format
        /// shows "55.50%".
        /// </summary>
        public string EquityPush
        {
            get
            {
                if (null == this.CurrentGame)
                    return string.Empty;
                double val = this.CurrentGame.ComputeEquityPush(this.HoleCards);
                if (GameFlags.ComputeEquityInPC == (this.CurrentGame.Flags & GameFlags.ComputeEquityInPC))
                    return string.Format("{0:0.}", val);
                return string.Format("{0:0.00%}", 0.01 * val);
            }
        }

        public string EquityFoldLabel
        {
            get
            {
                if (null != this.CurrentGame && (GameFlags.ComputeEquityInPC == (this.CurrentGame.Flags & GameFlags.ComputeEquityInPC)))
                    return "EqFC";
                return "EqF%";
            }
        }
        /// <summary>
        /// Same formatting rules as EquityPush, applied to the fold equity.
        /// </summary>
        public string EquityFold
        {
            get
            {
                if (null == this.CurrentGame)
                    return string.Empty;
                double val = this.CurrentGame.ComputeEquityFold(this.HoleCards);
                if (GameFlags.ComputeEquityInPC == (this.CurrentGame.Flags & GameFlags.ComputeEquityInPC))
                    return string.Format("{0:0.}", val);
                return string.Format("{0:0.00%}", 0.01 * val);
            }
        }

        public string DiffLabel
        {
            get
            {
                if (null != this.CurrentGame && (GameFlags.ComputeEquityInPC == (this.CurrentGame.Flags & GameFlags.ComputeEquityInPC)))
                    return "DiffC";
                return "Diff%";
            }
        }
        /// <summary>
        /// Compares the game's stored EquityPush and EquityFold, not the freshly computed values
        /// shown in Diff. Green means push beats fold; a tie gives Red. With no game, the string
        /// form of the system control brush key is returned.
        /// </summary>
        public string DiffColor
        {
            get
            {
                if (null != this.CurrentGame)
                    return (this.CurrentGame.EquityPush > this.CurrentGame.EquityFold) ? "Green" : "Red";
                return System.Windows.SystemColors.ControlBrushKey.ToString();
            }
        }
        /// <summary>
        /// Push minus fold, both computed for the displayed hole cards. Example: 60 and 45 give
        /// "15" in PC mode or "15.00%" in percent mode; a negative result keeps its sign.
        /// </summary>
        public string Diff
        {
            get
            {
                if (null == this.CurrentGame)
                    return string.Empty;
                if (GameFlags.ComputeEquityInPC == (this.CurrentGame.Flags & GameFlags.ComputeEquityInPC))
                    return string.Format("{0:0.}", 
                                         (this.CurrentGame.ComputeEquityPush(this.HoleCards) - 
                                          this.CurrentGame.ComputeEquityFold(this.HoleCards)));
                return string.Format("{0:0.00%}", 
                                     0.01 * (this.CurrentGame.ComputeEquityPush(this.HoleCards) -
                                             this.CurrentGame.ComputeEquityFold(this.HoleCards)));
            }
        }
        public string EdgeLabel
        {
            get
            {
                if (null != this.CurrentGame && (GameFlags.ComputeEquityInPC == (this.CurrentGame.Flags & GameFlags.ComputeEquityInPC)))
                    return "EdgeC";
                return "Edge%";
            }
        }
        /// <summary>
        /// The edge comes from the hero alone, but is formatted with the game's equity model like
        /// the other values.
        /// </summary>
        public string EdgeValue
        {
            get
            {
                if (null == this.CurrentGame)
                    return string.Empty;
                double val = Edge.Instance.ComputeEdge(this.CurrentGame.Hero);
                if (GameFlags.ComputeEquityInPC == (this.CurrentGame.Flags & GameFlags.ComputeEquityInPC))
                    return string.Format("{0:0.}", val);
                return string.Format("{0:0.00%}", 0.01 * val);
            }
        }
        public string SuggestionLabel
        {
            get { return "Suggest"; }
        }
        public string Suggestion
        {
            get
            {
                if (null == this.CurrentGame)
                    return string.Empty;
                // The recommendation is a flag set, decoded below in priority order.
                ActionType entryAction = this.CurrentGame.GetRecommendation(this.HoleCards);
                string suggestion = "Check";
                // Any one flag of a group selects it; the weighted flag tells the strong label from
                // the weak one. The raise group is checked before the call group, and the call
                // group before fold. Anything else stays "Check".
                if (0 != (entryAction & (ActionType.RaiseAllIn | ActionType.WeakAllIn | ActionType.WeightedRaiseAllIn)))
                {
                    // Example: WeakAllIn alone gives "Weak push", while any value carrying
                    // WeightedRaiseAllIn gives "Push".
                    if (ActionType.WeightedRaiseAllIn == (ActionType.WeightedRaiseAllIn & entryAction))
                        suggestion = "Push";
                    else
                        suggestion = "Weak push";
                }
                else if (0 != (entryAction & (ActionType.CallAllIn | ActionType.WeakCallAllIn | ActionType.WeightedCallAllIn
                         )))
                {
                    if (ActionType.WeightedCallAllIn == (ActionType.WeightedCallAllIn & entryAction))
                        suggestion = "Call";
                    else
                        suggestion = "Weak call";
                }
                else if ((
                         ActionType.Fold) == (entryAction & (ActionType.Fold
                         )))
                {
                    // Reached only when no raise or call bits are present and the Fold bit is set.
                    suggestion = "Fold";
                }

                return suggestion;
            }
        }

        /// <summary>
        /// Null without a game; otherwise the game's matrix as it is, with no copy made here.
        /// </summary>
        public Diffs[,] HeroDiffs
        {
            get
            {
                return (null == this.CurrentGame) ? null : this.CurrentGame.HeroDiffs;
            }
        }

        #region HERO RANGE
        private string heroHandRangeDescription;
        /// <summary>
        /// Empty while there is no game or the current-hand tab is hidden. Otherwise the cached
        /// text is returned, and it is cleared on every analysis change.
        /// </summary>
        public string HeroHandRangeDescription
        {
            get
            {
                if (null == this.CurrentGame || !this.CurrentHandTabIsVisible)
                    return string.Empty;
                if (string.IsNullOrEmpty(this.heroHandRangeDescription))
                { // Compute hero hand ranges. Expensive operation that is being done in a separate thread
                    IBradeBexView viewInfo = Singletons.Container.Resolve<IBradeBexView>();
                    Thread thread = new Thread(() =>
                    {
                        System.Windows.Threading.DispatcherOperation dispatcherOp = viewInfo.MyDispatcher.BeginInvoke(System.Windows.Threading.DispatcherPriority.Normal,
                            (Action)(() =>
                            {
                                this.heroHandRangeDescription = this.CurrentGame.HeroHandRangeDescription;
                            }));
                        // Add method to update field when done
                        dispatcherOp.Completed += new EventHandler(dispatcherOp_Completed);
                    });
                }
                return this.heroHandRangeDescription;
            }
        }
        /// <summary>
        /// Re-announces HeroHandRangeDescription so bindings re-read the field after the dispatched
        /// assignment.
        /// </summary>
        void dispatcherOp_Completed(object sender, EventArgs e)
        {
            RaisePropertyChanged("HeroHandRangeDescription");
        }
        #endregion
        #region SET/GET OPPONENTMODEL
        /// <summary>
        /// Passes straight through to the game; it needs CurrentGame to resolve to a game, since a
        /// null game throws here.
        /// </summary>
        public void SetOpponentModel(String path, String opponentModelName)
        {
            this.CurrentGame.SetOpponentModel(path, opponentModelName);
        }
        #endregion
        #region INotifyPropertyChanged Members

        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Copying the handler to a local keeps a listener that unsubscribes between the null check
        /// and the call from causing a null invocation.
        /// </summary>
        protected virtual void RaisePropertyChanged(string propertyName)
        {
            PropertyChangedEventHandler handler = this.PropertyChanged;
            if (null != handler)
                handler(this, new PropertyChangedEventArgs(propertyName));
        }

        #endregion
    }
}
