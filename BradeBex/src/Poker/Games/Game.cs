/*
 * Models one tournament poker hand and analyzes the hero's preflop choice between pushing all in
 * and folding. Validate normalizes the recorded hand once: it orders players from the first to act
 * and fills in button, blinds, antes, missing preflop actions, a hole-card deal and any showdown
 * chip movements. The first read of PlayerActionRoot or HeroPushActionNode then builds a tree of
 * player actions. ComputeEquityPush and ComputeEquityFold evaluate that tree for given hole cards
 * and cache one result each until ResetAnalysis or an opponent model change marks them dirty.
 * GetStatus, GetRecommendation and the hand grids compare the push-minus-fold equity with an edge
 * from Edge.Instance, and HeroDiffs fills its grid on a thread-pool thread using a copy of the
 * game. Player editing, position naming, pot and winner computation and text dumps all work on the
 * same player list and per-street action lists.
 */
using System;
using System.IO;
using BradeBex.Collections.Tree;
using BradeBex.Interfaces.Poker;
using BradeBex.Poker.Analysis;
using BradeBex.Poker.Players;
using BradeBex.Utilities;
using BelteLin.Infrastructure;
using BelteLin.Infrastructure.Enums.Services.BradeBex;
using BradeBex.Environment;
using BradeBex.Utilities.HandEvaluator;
using System.Collections.Generic;
using BelteLin.Infrastructure.Enums.Services.Poker;
using System.Text;
using BradeBex.Poker.OpponentModel;
using System.Linq;
using System.Threading;
using BradeBex.Interfaces.UI;
using BradeBex.UI;

namespace BradeBex.Poker.Games
{
    /// <summary>
    /// Besides the hand's players and actions, each instance owns analysis caches (equities, action
    /// trees, hand grids) that assume Validate has run. ResetAnalysis drops them together, and
    /// CompareTo orders games by Index, then Name, then hand details.
    /// </summary>
    public class Game : AbstractGame, IComparable<IGame>
    {
        /// <summary>
        /// ActionType.Strong as an int, OR'd onto Push or Call in GetRecommendation to mark a
        /// confident recommendation. A caller comparing the result with a plain ActionType has to
        /// mask this bit off first.
        /// </summary>
        private const int RecommendationConfidentFlag = (int)ActionType.Strong;

        /// <summary>
        /// Ordering key that CompareTo checks before anything else when the other game is also a
        /// Game.
        /// </summary>
        int _index;
        int _maxPlayerCount;
        /// <summary>
        /// Cache behind FirstToActPlayer: set by the first successful derivation and returned as is
        /// on later reads.
        /// </summary>
        IPlayer _firstPlayerToAct;
        bool _customGame;
        /// <summary>
        /// Created from AnalyzeHand on first use in ComputeApproximateHeroHandRange and reused
        /// afterwards.
        /// </summary>
        DeckUtil.EvaluateHandDelegate _analyzeHandDelegate;
        string _heroHoleCardsString;
        System.Data.DataSet opponentActionsDataSet;
        /// <summary>
        /// Together with equityPushValue and equityPushDirty this is a one-entry cache:
        /// ComputeEquityPush recomputes only when the flag is set or the requested hole cards
        /// differ from the ones last computed.
        /// </summary>
        string equityPushHoleCards;
        double equityPushValue;
        /// <summary>
        /// Same one-entry cache for ComputeEquityFold, with its own dirty flag so push and fold
        /// results are refreshed separately.
        /// </summary>
        string equityFoldHoleCards;
        double equityFoldValue;
        /// <summary>
        /// Hand grid indexed [row, col] over DeckUtil.RANKS. A row greater than col is an offsuit
        /// hand, a row less than col is a suited hand, and equal indices are a pair. Cells start
        /// Unknown and are filled by GetHeroDiffs or by the span fills.
        /// </summary>
        Diffs[,] heroDiffs;
        /// <summary>
        /// Checked between the phases of ComputeHeroDiffs; when it is set, the grid is dropped to
        /// null and the computation stops.
        /// </summary>
        bool cancelComputeHeroDiffs;
        /// <summary>
        /// Copy of this game built by ComputeHeroDiffs. GetHeroDiffs computes equities on it, so
        /// the many hole-card changes do not disturb this game's own caches or node visibility.
        /// </summary>
        IGame tempGame;
        /// <summary>
        /// Created on the first JitterHandRanges call and kept for later calls.
        /// </summary>
        Random _random;
        /// <summary>
        /// Set at the start of Validate(List) and cleared by ResetAnalysis; while it is set,
        /// Validate returns true without rechecking.
        /// </summary>
        bool validated;
        /// <summary>
        /// Both flags start dirty, so the first equity request computes.
        /// </summary>
        bool equityPushDirty = true;
        bool equityFoldDirty = true;

        /// <summary>
        /// Leaves the game empty, with no tournament, hero, board or blinds; Validate reports these
        /// as missing before any analysis can run.
        /// </summary>
        public Game()
        {
            _name = string.Empty;
            _index = 0;
            tournament = null;
            _maxPlayerCount = 0;
            _bigBlind = 0;
            _smallBlind = 0;
            _ante = 0;
            _firstPlayerToAct = null;
            _boardCards = null;
            Hero = null;
            _heroHandRangeMask = null;
            heroDiffs = null;
            _customGame = false;
            _gameFlags = GameFlags.None;
            _heroHoleCardsString = string.Empty;
            _startTime = DateTime.MinValue;
            HasPlayersSittingOut = false;
            FastAnalysis = true;
            _players = new List<IPlayer>();
            _playerNames = new Dictionary<string, IPlayer>();
        }

        /// <summary>
        /// Builds a second game bound to the given tournament from src. It creates a new Player for
        /// each source player and remaps hero, button and blinds onto the new players.
        /// FirstToActPlayer is not copied; the copy derives it again.
        /// </summary>
        public Game(ISWTournament tournament, IGame src)
            : this()
        {
            _name = src.Name;
            this.tournament = tournament;
            _smallBlind = src.SmallBlind;
            _bigBlind = src.BigBlind;
            _ante = src.Ante;
            _gameFlags = src.Flags;
            IsFinalTable = src.IsFinalTable;
            _heroHoleCardsString = src.HeroHoleCardsForAnalysis;
            _fileName = src.FileName;
            _boardCards = new List<string>(src.BoardCards);
            HasPlayersSittingOut = src.HasPlayersSittingOut;
            HandDetails = src.HandDetails;

            _players = new List<IPlayer>();
            _playerNames = new Dictionary<string, IPlayer>();
            // Players are walked in src's order, so each copy keeps its source position. Roles are
            // matched by reference, so they carry over only when they point at members of
            // src.Players.
            foreach (IPlayer player in src.Players.ToList<IPlayer>())
            {
                IPlayer newPlayer = new Player(this, player);
                newPlayer.HoleCards = player.HoleCards;
                _players.Add(newPlayer);

                if (src.Hero == player)
                {
                    Hero = newPlayer;
                }

                if (src.ButtonPlayer == player)
                {
                    ButtonPlayer = newPlayer;
                }

                if (src.BigBlindPlayer == player)
                {
                    BigBlindPlayer = newPlayer;
                }

                if (src.SmallBlindPlayer == player)
                {
                    SmallBlindPlayer = newPlayer;
                }
            }

            // The loop covers street index 0 only, so actions on any later street are not copied.
            for (int i = 0; i < 1; i++)
            {

                for (int j = 0; j < src.Actions[i].Count; j++)
                {
                    IAction action = src.Actions[i][j];

                    if (action is IPlayerAction)
                    {
                        // The source action is re-bound to the new player with the same name,
                        // found through FindPlayerByName.
                        IPlayer player = FindPlayerByName(((IPlayerAction)action).Player.Name);
                        Actions[i].Add(new GamePlayerAction(player, (IPlayerAction)action));
                    }
                    else
                    {
                        // Non-player actions such as deals are recreated from their ActionType
                        // alone.
                        Actions[i].Add(new GameAction(this, action.ActionType));
                    }
                }
            }

            // Hand range overrides are copied entry by entry, keyed by tree node path, so the
            // copy's analysis uses the same overrides.
            foreach (string path in src.OverriddenHandRanges.Keys)
            {
                OverriddenHandRanges[path] = src.OverriddenHandRanges[path];
            }
        }

        public int Index
        {
            get
            {
                return _index;
            }
            set
            {
                _index = value;
            }
        }

        public int MaxPlayerCount
        {
            get
            {
                return _maxPlayerCount;
            }
            set
            {
                _maxPlayerCount = value;
            }
        }

        /// <summary>
        /// Reads Hero.Index directly, so it throws when no hero is set.
        /// </summary>
        public int HeroIndex
        {
            get
            {
                return Hero.Index;
            }
        }

        /// <summary>
        /// Derived lazily and cached in _firstPlayerToAct. When preflop actions are recorded, it is
        /// the player of the first action that is not an ante, blind or chip collection. Otherwise
        /// it comes from seats relative to the big blind. As a last resort it comes from the player
        /// count and the blind roles.
        /// </summary>
        public override IPlayer FirstToActPlayer
        {
            get
            {
                // With fewer than two players the result stays null, which Validate treats as an
                // error.
                if (_firstPlayerToAct == null && 2 <= Players.Count)
                {
                    if (0 < Actions[(int)Street.PreFlop].Count)
                    {
                        foreach (IAction action in Actions[(int)Street.PreFlop])
                        {
                            if (action is IPlayerAction)
                            {
                                IPlayerAction playerAction = action as IPlayerAction;

                                // Forced posts and collections are skipped, so the first voluntary
                                // preflop decision decides who acts first.
                                if (ActionType.Ante != action.ActionType &&
                                    ActionType.SmallBlind != action.ActionType &&
                                    ActionType.BigBlind != action.ActionType &&
                                    ActionType.CollectChips != action.ActionType)
                                {
                                    _firstPlayerToAct = playerAction.Player;
                                    break;
                                }
                            }
                        }
                    }
                    else if (BigBlindPlayer != null && string.Empty != BigBlindPlayer.Name)
                    {
                        IPlayer bigBlindPlayer = BigBlindPlayer;
                        if (bigBlindPlayer == null)
                        {
                            return null;
                        }

                        // Takes the first player in list order whose seat number is above the big
                        // blind's. With seats 2, 5 and 8 listed in that order and the big blind in
                        // seat 5, the player in seat 8 is chosen.
                        int seat = bigBlindPlayer.Seat;
                        int minLargerSeat = int.MaxValue;
						foreach (var player in _players)
                        {
                            if (player.Seat > seat)
                            {
                                if (player.Seat < minLargerSeat)
                                {
                                    minLargerSeat = player.Seat;
                                    _firstPlayerToAct = player;
									break;
								}
                            }
                        }

                        // When no seat is above the big blind's, the search wraps around and takes
                        // the first listed player, since any seat is below int.MaxValue.
                        if (int.MaxValue == minLargerSeat)
                        {
                            foreach (var player in _players)
                            {
                                if (player.Seat < minLargerSeat)
                                {
                                    minLargerSeat = player.Seat;
                                    _firstPlayerToAct = player;
                                    break;
                                }
                            }
                        }
                    }

                    // Reached when neither the actions nor the seats gave an answer. Only two- and
                    // three-player games have a fallback; other counts leave the result null.
                    if (_firstPlayerToAct == null)
                    {
                        switch (Players.Count)
                        {
                            // Heads-up, the small blind acts first preflop; without a small blind,
                            // whichever player is not the big blind acts first.
                            case 2:
                                if (SmallBlindPlayer != null)
                                {
                                    _firstPlayerToAct = SmallBlindPlayer;
                                }
                                else if (BigBlindPlayer != null)
                                {
                                    foreach (IPlayer player in Players)
                                    {
                                        if (player != BigBlindPlayer)
                                        {
                                            _firstPlayerToAct = player;
                                            break;
                                        }
                                    }
                                }
                                break;
                            // Three-handed, the player holding neither blind acts first; both
                            // blinds must be known.
                            case 3:
                                if (SmallBlindPlayer != null && BigBlindPlayer != null)
                                {
                                    foreach (IPlayer player in Players)
                                    {
                                        if (player != SmallBlindPlayer && player != BigBlindPlayer)
                                        {
                                            _firstPlayerToAct = player;
                                            break;
                                        }
                                    }
                                }
                                break;
                        }
                    }
                }

                return _firstPlayerToAct;
            }
        }

        /// <summary>
        /// Concatenates the board cards with no separator; Winners passes this string to Hand as
        /// the board.
        /// </summary>
        public string BoardCardsToString
        {
            get
            {
                StringBuilder sb = new StringBuilder();
                foreach (string card in BoardCards)
                {
                    sb.Append(card);
                }

                return sb.ToString();
            }
        }

        public int FileOffset
        {
            get
            {
                return 0;
            }
        }

        public bool CustomGame
        {
            get
            {
                return _customGame;
            }
            set
            {
                _customGame = value;
            }
        }

        /// <summary>
        /// Position labels used by GetDefaultPlayerName to name players and by AutoRenamePlayers to
        /// recognize names it may overwrite.
        /// </summary>
        const string POS_UnderTheGun = "UTG";
        const string POS_CutOff = "Cut Off";
        const string POS_Button = "Button";
        const string POS_SmallBlind = "Small Blind";
        const string POS_BigBlind = "Big Blind";

        /// <summary>
        /// Push equity for the hero's own hole cards; the cache in ComputeEquityPush makes repeated
        /// reads cheap.
        /// </summary>
        public override double EquityPush
        {
            get
            {
                return ComputeEquityPush(DeckUtil.CardsToString(Hero.HoleCards));
            }
        }

        /// <summary>
        /// Fold equity for the hero's own hole cards, cached the same way.
        /// </summary>
        public override double EquityFold
        {
            get
            {
                return ComputeEquityFold(DeckUtil.CardsToString(Hero.HoleCards));
            }
        }

        public override bool FastAnalysis { get; set; }

        /// <summary>
        /// Returns the hero's equity when pushing with holeCards. The hand is validated on first
        /// use, the push node is made visible and the hole cards to analyze are set. The push
        /// node's subtree then computes the equity with the tournament payouts loaded into ICM. The
        /// result is cached per hole-card string.
        /// </summary>
        public override double ComputeEquityPush(string holeCards)
        {
            if (equityPushDirty || equityPushHoleCards != holeCards)
            {
                try
                {
                    if (!validated)
                    {
                        Validate();
                    }

                    Tournament.Validate();

                    // With no push node, for example after too many active opponents before the
                    // hero, zero is returned and nothing is cached, so the next call tries again.
                    if (HeroPushActionNode == null) { return 0; }

                    // Visibility is forced on because ComputeEquityFold, GetHeroFoldActions and
                    // the dump change it.
                    HeroPushActionNode.Visible = true;
                    // HeroHoleCardsForAnalysis is shared with ComputeEquityFold, so after either
                    // call it holds the last hole cards analyzed, which need not be the hero's
                    // real ones.
                    HeroHoleCardsForAnalysis = holeCards;

                    // Payouts are copied into ICM before each computation so the equity uses this
                    // game's tournament.
                    if (Tournament.Payouts != null)
                    {
                        ICM.Payouts = Tournament.Payouts.ToArray();
                    }

                    equityPushValue = HeroPushActionNode.Value.ComputeEquity();
                    equityPushHoleCards = holeCards;
                    equityPushDirty = false;
                }
				catch (Exception ex)
				{
					// On failure only the message is logged. The value from the last success, or
					// zero after a reset, is returned, and the dirty state stays as it was, so the
					// next call retries.
					HMLogger.Instance.Log(ex.Message);
				}
			}

            return equityPushValue;
        }

        /// <summary>
        /// Returns the hero's equity when folding. The push node is hidden so the root's equity
        /// covers only the branches without a hero push, then it is shown again. The result is
        /// cached per hole-card string like the push equity.
        /// </summary>
        public override double ComputeEquityFold(string holeCards)
        {
            if (equityFoldDirty || equityFoldHoleCards != holeCards)
            {
                try
                {
                    if (!validated)
                    {
                        Validate();
                    }

                    Tournament.Validate();

                    if (HeroPushActionNode == null) { return 0; }

                    // Hiding the push node before the root is evaluated is what separates this
                    // result from the push equity, so this step must stay ahead of the
                    // computation.
                    HeroPushActionNode.Visible = false;
                    HeroHoleCardsForAnalysis = holeCards;

                    if (Tournament.Payouts != null)
                    {
                        ICM.Payouts = Tournament.Payouts.ToArray();
                    }

                    equityFoldValue = PlayerActionRoot.Value.ComputeEquity();
                    // Restored so later push computations and enumerations see the push branch
                    // again.
                    HeroPushActionNode.Visible = true;
                    equityFoldHoleCards = holeCards;
                    equityFoldDirty = false;
                }
				catch (Exception ex)
				{
					HMLogger.Instance.Log(ex.Message);
				}
			}

            return equityFoldValue;
        }

        protected DTreeNode<IActionData> _playerActionRoot;

        protected DTreeNode<IActionData> _heroPushActionNode;

        /// <summary>
        /// Builds both halves of the action tree on first access; InitializeHeroPushTree returns at
        /// once if the root already exists.
        /// </summary>
        public override DTreeNode<IActionData> PlayerActionRoot
        {
            get
            {
                if (_playerActionRoot == null)
                {
                    InitializeHeroPushTree();
                    InitializeHeroFoldTree();
                }

                return _playerActionRoot;
            }
        }

        /// <summary>
        /// Built lazily with the root. When the push tree stopped early because of too many active
        /// opponents, this field stays null. Each read then repeats the two initialize calls, which
        /// return without work.
        /// </summary>
        public override DTreeNode<IActionData> HeroPushActionNode
        {
            get
            {
                if (_heroPushActionNode == null)
                {
                    InitializeHeroPushTree();
                    InitializeHeroFoldTree();
                }

                return _heroPushActionNode;
            }
        }

        public override double GlobalProbability
        {
            get
            {
                return 1.0;
            }
        }

        bool[,] _heroHandRangeMask;

        public bool[,] HeroHandRangeMask
        {
            get
            {
                if (_heroHandRangeMask == null)
                {
                    ComputeHeroHandRange();
                }

                return _heroHandRangeMask;
            }
        }

        /// <summary>
        /// First access allocates a grid, queues the background computation and returns that fresh
        /// grid at once. ComputeHeroDiffs later replaces the field with its own array and raises
        /// HeroDiffs changes. Consumers should therefore read the property again on each
        /// notification instead of keeping the first array.
        /// </summary>
        public override Diffs[,] HeroDiffs
        {
            get
            {
                if (heroDiffs == null)
                {
                    heroDiffs = new Diffs[DeckUtil.RANKS.Length, DeckUtil.RANKS.Length];
                    BeginComputeHeroDiffs();
                }

                return heroDiffs;
            }
        }

        /// <summary>
        /// Queues ComputeHeroDiffs on the thread pool and returns without waiting.
        /// </summary>
        private void BeginComputeHeroDiffs()
        {
            System.Threading.ThreadPool.QueueUserWorkItem(ComputeHeroDiffs);
        }

        /// <summary>
        /// Fills the hand grid on a pool thread. It validates, copies the game and computes the
        /// hero's edge band. It then tries a few probe cells that can decide the whole grid.
        /// Otherwise it binary-searches each span of the grid with EvaluateSpan, raising a
        /// HeroDiffs change after each span. Exceptions are logged and leave whatever the grid
        /// already holds.
        /// </summary>
        private void ComputeHeroDiffs(object args)
        {
            if (string.IsNullOrEmpty(System.Threading.Thread.CurrentThread.Name))
            {
                System.Threading.Thread.CurrentThread.Name = "ComputeHeroDiffs";
            }

            // lockObject is static, so the grid computations of all games run one at a time.
            lock (lockObject)
            {
                // Cleared under the lock, so a cancel request made before this computation began
                // is discarded.
                cancelComputeHeroDiffs = false;
                HMLogger.Instance.TimerStart();
                try
                {
                    try
                    {
                        if (!validated)
                        {
                            Validate();
                        }

                        // Works on a copy, reset so its trees are built fresh. Equities for many
                        // hole cards are computed on it without touching this game's caches.
                        tempGame = new Game(Tournament, this);
                        tempGame.ResetAnalysis();

                        if (cancelComputeHeroDiffs)
                        {
                            heroDiffs = null;
                            return;
                        }

                        // Replaces the array handed out by the HeroDiffs getter, so every cell
                        // here starts Unknown.
                        heroDiffs = new Diffs[DeckUtil.RANKS.Length, DeckUtil.RANKS.Length];
                        for (int i = 0; i < DeckUtil.RANKS.Length; i++)
                        {
                            for (int j = 0; j < DeckUtil.RANKS.Length; j++)
                            {
                                heroDiffs[i, j] = Diffs.Unknown;
                            }
                        }

                        // The edge band always includes zero. An edge of 0.01 gives minEdge 0 and
                        // maxEdge 0.01; an edge of -0.02 gives minEdge -0.02 and maxEdge 0.
                        double heroEdge = Edge.Instance.ComputeEdge(tempGame.Hero);
                        double minEdge = heroEdge < 0 ? heroEdge : 0;
                        double maxEdge = heroEdge < 0 ? 0 : heroEdge;
                        // Let's try to track down a quick end-point. If this palys out almost all of the hands
                        // short-circuit the rest
                        Diffs diffs32 = GetHeroDiffs(12, 11, minEdge, maxEdge);
                        // Both probe cells lie below the diagonal, so they are offsuit hands. If
                        // both play, every cell still Unknown is marked Play and the search ends.
                        Diffs diffs72 = GetHeroDiffs(12, 7, minEdge, maxEdge);
                        if (Diffs.Play == diffs32 && Diffs.Play == diffs72)
                        {
                            FillUnknownDiffs(0, DeckUtil.RANKS.Length - 1, 0, DeckUtil.RANKS.Length - 1, Diffs.Play);
                            RaisePropertyChanged("HeroDiffs");
                            return;
                        }

                        if (cancelComputeHeroDiffs)
                        {
                            heroDiffs = null;
                            return;
                        }

                        // Pair cell [0,0]: if it folds, every remaining cell is marked Fold.
                        Diffs diffsAA = GetHeroDiffs(0, 0, minEdge, maxEdge);
                        if (Diffs.Fold == diffsAA)
                        {
                            FillUnknownDiffs(0, DeckUtil.RANKS.Length - 1, 0, DeckUtil.RANKS.Length - 1, Diffs.Fold);
                            RaisePropertyChanged("HeroDiffs");
                            return;
                        }

                        if (cancelComputeHeroDiffs)
                        {
                            heroDiffs = null;
                            return;
                        }

                        // A Play at [12,11] is copied to the mirrored suited cell [11,12] without
                        // evaluating it; otherwise the suited cell is evaluated.
                        if (Diffs.Play == heroDiffs[12, 11])
                        {
                            heroDiffs[11, 12] = Diffs.Play;
                        }
                        else
                        {
                            GetHeroDiffs(11, 12, minEdge, maxEdge);
                        }

                        if (cancelComputeHeroDiffs)
                        {
                            heroDiffs = null;
                            return;
                        }

                        // Each tuple is (minColumn, maxColumn, minRow, maxRow), in the order
                        // EvaluateSpan takes them. The first tuple covers the diagonal of pairs.
                        // The next group fixes one column and runs down the rows below the
                        // diagonal, which are offsuit hands. The last group fixes one row and runs
                        // along the columns right of it, which are suited hands. Column 0 and row
                        // 0 are each split into two spans.
                        List<Tuple<int, int, int, int>> spans = new List<Tuple<int, int, int, int>>();
                        spans.Add(new Tuple<int, int, int, int>(0, 12, 0, 12));
                        spans.Add(new Tuple<int, int, int, int>(0, 0, 1, 8));
                        spans.Add(new Tuple<int, int, int, int>(0, 0, 9, 12));
                        spans.Add(new Tuple<int, int, int, int>(1, 1, 2, 12));
                        spans.Add(new Tuple<int, int, int, int>(2, 2, 3, 12));
                        spans.Add(new Tuple<int, int, int, int>(3, 3, 4, 12));
                        spans.Add(new Tuple<int, int, int, int>(4, 4, 5, 12));
                        spans.Add(new Tuple<int, int, int, int>(5, 5, 6, 12));
                        spans.Add(new Tuple<int, int, int, int>(6, 6, 7, 12));
                        spans.Add(new Tuple<int, int, int, int>(7, 7, 8, 12));
                        spans.Add(new Tuple<int, int, int, int>(8, 8, 9, 12));
                        spans.Add(new Tuple<int, int, int, int>(9, 9, 10, 12));
                        spans.Add(new Tuple<int, int, int, int>(10, 10, 11, 12));
                        spans.Add(new Tuple<int, int, int, int>(1, 8, 0, 0));
                        spans.Add(new Tuple<int, int, int, int>(9, 12, 0, 0));
                        spans.Add(new Tuple<int, int, int, int>(2, 12, 1, 1));
                        spans.Add(new Tuple<int, int, int, int>(3, 12, 2, 2));
                        spans.Add(new Tuple<int, int, int, int>(4, 12, 3, 3));
                        spans.Add(new Tuple<int, int, int, int>(5, 12, 4, 4));
                        spans.Add(new Tuple<int, int, int, int>(6, 12, 5, 5));
                        spans.Add(new Tuple<int, int, int, int>(7, 12, 6, 6));
                        spans.Add(new Tuple<int, int, int, int>(8, 12, 7, 7));
                        spans.Add(new Tuple<int, int, int, int>(9, 12, 8, 8));
                        spans.Add(new Tuple<int, int, int, int>(10, 12, 9, 9));
                        spans.Add(new Tuple<int, int, int, int>(11, 12, 10, 10));

                        if (cancelComputeHeroDiffs)
                        {
                            heroDiffs = null;
                            return;
                        }

                        // Each span is a separate binary search; the change notification after
                        // each one lets the grid appear step by step.
                        foreach (Tuple<int, int, int, int> span in spans)
                        {
                            EvaluateSpan(span.Item1, span.Item2, span.Item3, span.Item4, minEdge, maxEdge);
                            RaisePropertyChanged("HeroDiffs");
                            if (cancelComputeHeroDiffs)
                            {
                                heroDiffs = null;
                                return;
                            }
                        }
                    }
                    catch (Exception ex)
                    {
                        // The stack trace is logged as well; the grid keeps the cells filled so
                        // far.
                        HMLogger.Instance.Log(ex.Message);
                        HMLogger.Instance.Log(ex.StackTrace);
                    }
                }
                finally
                {
                    // Runs on every exit, including the early returns, so each TimerStart is
                    // paired with a TimerEnd.
                    HMLogger.Instance.TimerEnd();
                }
            }
        }

        /// <summary>
        /// Binary-searches one straight line of cells for the switch from Play to Fold, then fills
        /// the rest of the line without evaluating it. The line is the diagonal when both ranges
        /// vary, a column segment when the column is fixed, or a row segment when the row is fixed.
        /// It assumes Play cells come first along the line. Everything up to the last Play bound is
        /// set Play, and everything from the first Fold bound on is set Fold.
        /// </summary>
        private void EvaluateSpan(int minColumnIndex, int maxColumnIndex, int minRowIndex, int maxRowIndex, double minEdge, double maxEdge)
        {
            // Despite their names, actCol* bound the row index and actRow* bound the column index.
            // On a varying axis each starts one outside the span; on a fixed axis it equals the
            // fixed index. Rows 1 to 8 of column 0 give row bounds 0 and 9 and column bounds 0 and
            // 0.
            int actColMinIndex = minRowIndex == maxRowIndex ? minRowIndex : minRowIndex - 1;
            int actColMaxIndex = minRowIndex == maxRowIndex ? minRowIndex : maxRowIndex + 1;
            int actRowMinIndex = minColumnIndex == maxColumnIndex ? minColumnIndex : minColumnIndex - 1;
            int actRowMaxIndex = minColumnIndex == maxColumnIndex ? minColumnIndex : maxColumnIndex + 1;
            // rowMinIndex and columnMinIndex hold the current probe, which starts at the midpoint:
            // rows 1 to 8 give row 4.
            int rowMinIndex = (maxRowIndex + minRowIndex) / 2;
            int columnMinIndex = (maxColumnIndex + minColumnIndex) / 2;
            // Continues while either pair of bounds is more than one apart; a fixed axis always
            // has a distance of zero.
            while (1 < actColMaxIndex - actColMinIndex || 1 < actRowMaxIndex - actRowMinIndex)
            {
                Diffs diff = GetHeroDiffs(rowMinIndex, columnMinIndex, minEdge, maxEdge);
                // A Play probe moves the lower bounds up to the probe, and a Fold probe moves the
                // upper bounds down to it.
                if (Diffs.Play == diff)
                {
                    actColMinIndex = rowMinIndex;
                    actRowMinIndex = columnMinIndex;
                }
                else if (Diffs.Fold == diff)
                {
                    actColMaxIndex = rowMinIndex;
                    actRowMaxIndex = columnMinIndex;
                }
                else if (Diffs.Borderline == diff)
                {
                    // From a Borderline cell, the search walks outward both ways along the span
                    // while cells stay Borderline. These probes evaluate each cell, so a wide borderline
                    // band costs one equity computation per cell.
                    int rowStep = minRowIndex == maxRowIndex ? 0 : 1;
                    int colStep = minColumnIndex == maxColumnIndex ? 0 : 1;
                    actColMinIndex = rowMinIndex - rowStep;
                    actRowMinIndex = columnMinIndex - colStep;
                    // The walk stops at the grid edge or at the first cell that is not Borderline;
                    // GetHeroDiffs has already evaluated and stored that cell.
                    while (0 <= actColMinIndex && 0 <= actRowMinIndex && Diffs.Borderline == GetHeroDiffs(actColMinIndex, actRowMinIndex, minEdge, maxEdge))
                    {
                        actColMinIndex -= rowStep;
                        actRowMinIndex -= colStep;
                    }

                    actColMaxIndex = rowMinIndex + rowStep;
                    actRowMaxIndex = columnMinIndex + colStep;
                    while (DeckUtil.RANKS.Length > actColMaxIndex && DeckUtil.RANKS.Length > actRowMaxIndex && Diffs.Borderline == GetHeroDiffs(actColMaxIndex, actRowMaxIndex, minEdge, maxEdge))
                    {
                        actColMaxIndex += rowStep;
                        actRowMaxIndex += colStep;
                    }

                    // Leaves the loop with the bounds just outside the Borderline band.
                    break;
                }

                // Worked example on column 0, rows 1 to 8. Probe row 4 plays, so the bounds become
                // 4 and 9. The next probe, row 6, folds, giving bounds 4 and 6. Probe row 5 plays,
                // giving 5 and 6, and the loop ends. The fills then mark rows 1 to 5 Play and rows
                // 6 to 8 Fold.
                rowMinIndex = (actColMinIndex + actColMaxIndex) / 2;
                columnMinIndex = (actRowMinIndex + actRowMaxIndex) / 2;
            }

            // evaluate the surrounding squares
            if (minRowIndex < actColMinIndex)
            {
                // Both axes varied, so the span is the diagonal, and Play is written from its
                // start up to the lower bound inclusive.
                if (minColumnIndex < actRowMinIndex)
                {
                    for (int i = minRowIndex, j = minColumnIndex; i <= actColMinIndex || j <= actRowMinIndex; i++, j++)
                    {
                        heroDiffs[i, j] = Diffs.Play;
                    }
                }
                else
                {
                    // Only the row varied, so cells of the fixed column from the span start to the
                    // lower bound become Play.
                    for (int i = minRowIndex; i <= actColMinIndex; i++)
                    {
                        heroDiffs[i, minColumnIndex] = Diffs.Play;
                    }
                }
            }
            else if (minColumnIndex < actRowMinIndex)
            {
                // Only the column varied, so cells of the fixed row from the span start to the
                // lower bound become Play.
                for (int j = minColumnIndex; j <= actRowMinIndex; j++)
                {
                    heroDiffs[minRowIndex, j] = Diffs.Play;
                }
            }

            // The Fold fill mirrors the Play fill, running from the upper bound to the span end
            // inclusive. If the search never moved the upper bound, this side gets no fill.
            if (maxRowIndex > actColMaxIndex)
            {
                if (maxColumnIndex > actRowMaxIndex)
                {
                    for (int i = actColMaxIndex, j = actRowMaxIndex; i <= maxRowIndex || j <= maxColumnIndex; i++, j++)
                    {
                        heroDiffs[i, j] = Diffs.Fold;
                    }
                }
                else
                {
                    for (int i = actColMaxIndex; i <= maxRowIndex; i++)
                    {
                        heroDiffs[i, maxColumnIndex] = Diffs.Fold;
                    }
                }
            }
            else if (maxColumnIndex > actRowMaxIndex)
            {
                for (int j = actRowMaxIndex; j <= maxColumnIndex; j++)
                {
                    heroDiffs[minRowIndex, j] = Diffs.Fold;
                }
            }
        }

        /// <summary>
        /// Returns the grid cell and evaluates it only while it is Unknown, so each cell costs at
        /// most one push and one fold equity computation.
        /// </summary>
        private Diffs GetHeroDiffs(int row, int col, double minEdge, double maxEdge)
        {
            if (heroDiffs[row, col] != Diffs.Unknown)
            {
                return heroDiffs[row, col];
            }

            string holeCards;
            // Builds the hole-card string from RANKS. Below the diagonal it is the column's rank
            // then the row's; above it, the row's rank then the column's with an 's' suffix; on
            // the diagonal, a pair.
            if (row > col)
            {
                holeCards = string.Format("{0}{1}", DeckUtil.RANKS[col], DeckUtil.RANKS[row]);
            }
            else if (row < col)
            {
                holeCards = string.Format("{0}{1}s", DeckUtil.RANKS[row], DeckUtil.RANKS[col]);
            }
            else
            {
                holeCards = string.Format("{0}{0}", DeckUtil.RANKS[row]);
            }

            // Both equities come from tempGame, so this is valid only while ComputeHeroDiffs has
            // set tempGame up.
            double diff = tempGame.ComputeEquityPush(holeCards) - tempGame.ComputeEquityFold(holeCards);
            Diffs ret;
            // With minEdge 0 and maxEdge 0.01, a difference of 0.012 is Play, 0.004 is Borderline
            // and -0.003 is Fold. For the same edge this gives the same result as ComputeDiffs.
            if (diff >= maxEdge)
            {
                ret = Diffs.Play;
            }
            else if (diff < minEdge)
            {
                ret = Diffs.Fold;
            }
            else
            {
                ret = Diffs.Borderline;
            }

            heroDiffs[row, col] = ret;
            return ret;
        }

        /// <summary>
        /// Overwrites only Unknown cells, so cells already evaluated keep their value.
        /// </summary>
        private void FillUnknownDiffs(int rowMin, int rowMax, int colMin, int colMax, Diffs value)
        {
            for (int row = rowMin; row <= rowMax; row++)
            {
                for (int col = colMin; col <= colMax; col++)
                {
                    if (heroDiffs[row, col] == Diffs.Unknown)
                    {
                        heroDiffs[row, col] = value;
                    }
                }
            }
        }

        /// <summary>
        /// Classifies a push-minus-fold difference against an edge of either sign. The band between
        /// zero and the edge is Borderline, values beyond it on the positive side are Play, and
        /// values beyond it on the negative side are Fold. With an edge of -0.02, a difference of 0
        /// plays, -0.01 is Borderline and -0.03 folds.
        /// </summary>
        Diffs ComputeDiffs(double diff, double edge)
        {
            if (0 <= edge)
            {
                if (diff >= edge)
                {
                    return Diffs.Play;
                }

                if (0 <= diff)
                {
                    return Diffs.Borderline;
                }

                return Diffs.Fold;
            }
            else
            {
                if (0 <= diff)
                {
                    return Diffs.Play;
                }

                if (diff >= edge)
                {
                    return Diffs.Borderline;
                }

                return Diffs.Fold;
            }
        }

        /// <summary>
        /// Grid with the same layout as heroDiffs, filled cell by cell by ComputeHeroDiffsSlow.
        /// </summary>
        Diffs[,] heroDiffsSlow;

        /// <summary>
        /// Evaluates every cell of the grid on the calling thread, with no span search and no
        /// cancellation. It raises a HeroDiffsSlow change after each row and logs the duration.
        /// </summary>
        private void ComputeHeroDiffsSlow()
        {
            DateTime startTime = DateTime.Now;
            try
            {
                if (!validated)
                {
                    Validate();
                }

                // This local hides the tempGame field, so the background computation's copy is
                // left alone.
                IGame tempGame = new Game(Tournament, this);
                tempGame.ResetAnalysis();

                heroDiffsSlow = new Diffs[DeckUtil.RANKS.Length, DeckUtil.RANKS.Length];
                for (int i = 0; i < DeckUtil.RANKS.Length; i++)
                {
                    for (int j = 0; j < DeckUtil.RANKS.Length; j++)
                    {
                        heroDiffsSlow[i, j] = Diffs.Unknown;
                    }
                }

                double edge = Edge.Instance.ComputeEdge(tempGame.Hero);

                for (int i = 0; i < DeckUtil.RANKS.Length; i++)
                {
                    for (int j = 0; j < DeckUtil.RANKS.Length; j++)
                    {
                        string s;
                        if (i < j)
                        {
                            s = string.Format("{0}{1}s", DeckUtil.RANKS[i], DeckUtil.RANKS[j]);
                        }
                        else if (i > j)
                        {
                            s = string.Format("{0}{1}", DeckUtil.RANKS[j], DeckUtil.RANKS[i]);
                        }
                        else
                        {
                            s = string.Format("{0}{0}", DeckUtil.RANKS[i]);
                        }

                        double ep = tempGame.ComputeEquityPush(s);
                        double ef = tempGame.ComputeEquityFold(s);
                        double diff = ep - ef;

                        heroDiffsSlow[i, j] = ComputeDiffs(diff, edge);
                    }

                    RaisePropertyChanged("HeroDiffsSlow");
                }
            }
            catch (Exception ex)
            {
                HMLogger.Instance.Log(ex.Message);
                HMLogger.Instance.Log(ex.StackTrace);
            }
            finally
            {
                HMLogger.Instance.Log(string.Format("Duration = {0} ms", (DateTime.Now - startTime).TotalMilliseconds.ToString("0")), Feature.Analysis);
            }
        }

        /// <summary>
        /// Computed synchronously on first access, which blocks the caller for the whole grid.
        /// </summary>
        public override Diffs[,] HeroDiffsSlow
        {
            get
            {
                if (heroDiffsSlow == null)
                {
                    ComputeHeroDiffsSlow();
                }

                return heroDiffsSlow;
            }
        }

        /// <summary>
        /// Both hand-range helpers read HandEquities, which comes from the base class.
        /// </summary>
        public override double GetHeroHandRange(bool isFinalTable)
        {
            return BradeBex.Poker.Players.HandRange.GetPercentage(HandEquities, isFinalTable);
        }

        public override string GetHeroHandRangeDescription(bool isFinalTable)
        {
            return BradeBex.Poker.Players.HandRange.GetLongDescription(HandEquities, isFinalTable);
        }

        /// <summary>
        /// Each player's stack in big blinds, rounded up; BigBlind must be non-zero.
        /// </summary>
        public List<int> StacksBB
        {
            get
            {
                List<int> stackBBs = new List<int>();

                foreach (IPlayer player in Players)
                {
                    // Ceiling division: a stack of 1450 with a big blind of 100 gives (1450 + 99)
                    // / 100 = 15.
                    stackBBs.Add((player.Stack + BigBlind - 1) / BigBlind);
                }

                return stackBBs;
            }
        }

        /// <summary>
        /// Each player's first action in big blinds, rounded up the same way, with folds as 0;
        /// every player needs a FirstAction.
        /// </summary>
        public List<int> ActionsBB
        {
            get
            {
                List<int> actionDetails = new List<int>();

                foreach (IPlayer player in Players)
                {
                    if (ActionType.Fold == player.FirstAction.ActionType)
                    {
                        actionDetails.Add(0);
                    }
                    else
                    {
                        actionDetails.Add((player.FirstAction.Amount + BigBlind - 1) / BigBlind);
                    }
                }

                return actionDetails;
            }
        }

        /// <summary>
        /// True when the hero's effective stack in big blinds is at most the configured maximum.
        /// </summary>
        public override bool IsQualified
        {
            get
            {
                return AnalysisOptions.Instance.MaximumQualifiedStack >= Hero.EffectiveStackInBigBlinds;
            }
        }

        /// <summary>
        /// Grades the hero's actual first action against the rounded push-minus-fold difference for
        /// holeCards. Any exception yields Unknown, and the duration is logged on every path,
        /// including the early return.
        /// </summary>
        public override GameStatusDefs GetStatus(string holeCards)
        {
            DateTime startTime = DateTime.Now;
            GameStatusDefs status = GameStatusDefs.Correct;
            try
            {
                // Called unconditionally; it returns at once when the validated flag is already
                // set.
                Validate();

                if (!IsQualified || !CanAnalyze)
                {
                    return GameStatusDefs.Unknown;
                }

                // Points the analysis at the hero's real cards before the equities for holeCards
                // are computed; the compute calls replace it with holeCards whenever they
                // recompute.
                HeroHoleCardsForAnalysis = DeckUtil.CardsToString(Hero.HoleCards);

                double equityDiff = Math.Round(ComputeEquityPush(holeCards) - ComputeEquityFold(holeCards), 4, MidpointRounding.AwayFromZero);  // avoids rounding errors
                double edge = Edge.Instance.ComputeEdge(Hero);
                // Aggressive actions are judged by how far the difference lies from zero compared
                // with the edge. With an edge of 0.01 and a push, a difference of -0.02 is
                // Incorrect, -0.004 and 0.006 are Close, and 0.015 is Correct.
                switch (Hero.FirstAction.ActionType)
                {
                    case ActionType.Call:
                    case ActionType.Push:
                        if (equityDiff <= 0)
                        {
                            status = equityDiff < -edge ? GameStatusDefs.Incorrect : GameStatusDefs.Close;
                        }
                        else
                        {
                            status = equityDiff < edge ? GameStatusDefs.Close : GameStatusDefs.Correct;
                        }
                        break;
                    case ActionType.RaiseTo:
                        if (equityDiff <= 0)
                        {
                            status = equityDiff < -edge ? GameStatusDefs.Incorrect : GameStatusDefs.Close;
                        }
                        else
                        {
                            status = equityDiff < edge ? GameStatusDefs.Close : GameStatusDefs.Correct;
                        }
                        break;
                    // Check and Fold mirror the aggressive cases: a clearly negative difference is
                    // Correct and a clearly positive one is Incorrect.
                    case ActionType.Check:
                        if (equityDiff <= 0)
                        {
                            status = equityDiff < -edge ? GameStatusDefs.Correct : GameStatusDefs.Close;
                        }
                        else
                        {
                            status = equityDiff < edge ? GameStatusDefs.Close : GameStatusDefs.Incorrect;
                        }
                        break;
                    case ActionType.Fold:
                        if (equityDiff <= 0)
                        {
                            status = equityDiff < -edge ? GameStatusDefs.Correct : GameStatusDefs.Close;
                        }
                        else
                        {
                            status = equityDiff < edge ? GameStatusDefs.Close : GameStatusDefs.Incorrect;
                        }
                        break;
                    // When no action is recorded, the action cannot be graded and counts as Close.
                    case ActionType.None:
                    default:
                        status = GameStatusDefs.Close;
                        break;
                }
            }
			catch (Exception ex)
			{
				HMLogger.Instance.Log(ex.Message);
				// Any failure during validation or equity computation makes the status Unknown
				// rather than a grade.
				status = GameStatusDefs.Unknown;
			}
			finally
			{
				HMLogger.Instance.Log(string.Format("Duration = {0} ms", (DateTime.Now - startTime).TotalMilliseconds.ToString("0")), Feature.Analysis);
			}

			return status;
        }

        /// <summary>
        /// Suggests an action from the rounded equity difference and the rounded edge, using the
        /// hero's AllowableActions to prefer Push over Call and Check over Fold. A clearly positive
        /// result carries the Strong bit. It starts from the hero's actual action, which is kept
        /// only in the negative-edge fold band for Check and Fold.
        /// </summary>
        public override ActionType GetRecommendation(string holeCards)
        {
            // CanAnalyze reads AnalysisError, which builds the action tree and so validates the
            // game as a side effect.
            if (!CanAnalyze)
            {
                return ActionType.None;
            }

            ActionType recommendedAction = Hero.FirstAction.ActionType;
            double equityDiff = Math.Round(ComputeEquityPush(holeCards) - ComputeEquityFold(holeCards), 4, MidpointRounding.AwayFromZero);  // avoids rounding errors
            // The edge is rounded here as well, unlike in GetStatus.
            double edge = Math.Round(Edge.Instance.ComputeEdge(Hero), 4, MidpointRounding.AwayFromZero);  // avoids rounding errors
            // With a non-negative edge of 0.02, a difference of 0.03 gives Strong plus Push or
            // Call, 0.01 gives a plain Push or Call, and 0 or less gives Check or Fold.
            if (0 <= edge)
            {
                if (equityDiff >= edge)
                {
                    recommendedAction = (ActionType)(RecommendationConfidentFlag | (int)(((int)Hero.AllowableActions & (int)ActionType.Push) == (int)ActionType.Push ? ActionType.Push : ActionType.Call));
                }
                else if (0 < equityDiff)
                {
                    recommendedAction = ((int)Hero.AllowableActions & (int)ActionType.Push) == (int)ActionType.Push ? ActionType.Push : ActionType.Call;
                }
                else
                {
                    recommendedAction = ((int)Hero.AllowableActions & (int)ActionType.Check) == (int)ActionType.Check ? ActionType.Check : ActionType.Fold;
                }
            }
            else
            {
                // With a negative edge, any non-negative difference is a confident push or call,
                // and a difference between the edge and zero is a plain one. With an edge of
                // -0.02, a difference of -0.01 gives a plain Push or Call.
                if (0 <= equityDiff)
                {
                    recommendedAction = (ActionType)(RecommendationConfidentFlag | (int)(((int)Hero.AllowableActions & (int)ActionType.Push) == (int)ActionType.Push ? ActionType.Push : ActionType.Call));
                }
                else if (equityDiff >= edge)
                {
                    recommendedAction = ((int)Hero.AllowableActions & (int)ActionType.Push) == (int)ActionType.Push ? ActionType.Push : ActionType.Call;
                }
                else
                {
                    // Below a negative edge, the hero's own Check or Fold is kept; otherwise the
                    // result is Check when allowed, else Fold.
                    switch (Hero.FirstAction.ActionType)
                    {
                        case ActionType.Call:
                        case ActionType.Push:
                            recommendedAction = ((int)Hero.AllowableActions & (int)ActionType.Check) == (int)ActionType.Check ? ActionType.Check : ActionType.Fold;
                            break;
                        case ActionType.RaiseTo:
                            recommendedAction = ((int)Hero.AllowableActions & (int)ActionType.Check) == (int)ActionType.Check ? ActionType.Check : ActionType.Fold;
                            break;
                        case ActionType.Check:
                            recommendedAction = ActionType.Check;
                            break;
                        case ActionType.Fold:
                            recommendedAction = ActionType.Fold;
                            break;
                        case ActionType.None:
                        default:
                            recommendedAction = ((int)Hero.AllowableActions & (int)ActionType.Check) == (int)ActionType.Check ? ActionType.Check : ActionType.Fold;
                            break;
                    }
                }
            }

            return recommendedAction;
        }

        /// <summary>
        /// Lists the opponent actions before the hero in tree order, skipping empty and folding
        /// nodes, then appends the hero's actual first action when there is one.
        /// </summary>
        public override List<IUIAction> PreflopActions
        {
            get
            {
                List<IUIAction> preflopActions = new List<IUIAction>();

                foreach (IActionData playerAction in PlayerActionRoot.DepthFirstEnumerator)
                {
                    // Stops at the push node, so only nodes the walk reaches before it are listed.
                    if (HeroPushActionNode == playerAction.Node)
                    {
                        break;
                    }

                    if (ActionType.None != playerAction.ActionType && ActionType.Fold != playerAction.ActionType)
                    {
                        preflopActions.Add(new UIOpponentAction(playerAction.Node.Path, playerAction));
                    }
                }

                if (null != Hero && null != Hero.FirstAction && ActionType.None != Hero.FirstAction.ActionType)
                {
                    preflopActions.Add(new UIHeroAction(Hero.FirstAction.ToString(), Hero.Name));
                }

                return preflopActions;
            }
        }

        /// <summary>
        /// Lists the opponent responses below the hero's push: visible nodes after the hero that
        /// have outcomes. Without showOvercalls, only nodes with at most two outcomes are kept. The
        /// push node is left visible.
        /// </summary>
        public override List<IUIAction> GetHeroPushActions(bool showOvercalls)
		{
            List<IUIAction> heroPushActions = new List<IUIAction>();

            HeroPushActionNode.Visible = true;

            foreach (IActionData playerAction in HeroPushActionNode.DepthFirstEnumerator)
            {
                if (PlayerActionRoot != playerAction.Node && playerAction.Node.Visible && !playerAction.IsBeforeHero && 0 < playerAction.Outcomes.Count)
                {
                    if (showOvercalls || 2 >= playerAction.Outcomes.Count)
                    {
                        heroPushActions.Add(new UIOpponentAction(playerAction.Node.Path, playerAction));
                    }
                }
            }

            return heroPushActions;
        }

        /// <summary>
        /// Lists the opponent actions in the tree when the hero folds. The push node is hidden
        /// during the walk so its Visible check filters it out, and it is shown again before
        /// returning. Without showOvercalls, nodes at depth 5 or more are dropped.
        /// </summary>
        public override List<IUIAction> GetHeroFoldActions(bool showOvercalls)
		{
            List<IUIAction> heroFoldActions = new List<IUIAction>();

            HeroPushActionNode.Visible = false;

            foreach (var playerAction in PlayerActionRoot.DepthFirstEnumerator)
            {
                if (PlayerActionRoot != playerAction.Node && playerAction.Node.Visible && !playerAction.IsBeforeHero && 0 < playerAction.Outcomes.Count)
                {
                    if (showOvercalls || 5 > playerAction.Node.Depth)
                    {
                        heroFoldActions.Add(new UIOpponentAction(playerAction.Node.Path, playerAction));
                    }
                }
            }

            HeroPushActionNode.Visible = true;

            return heroFoldActions;
        }

        /// <summary>
        /// Looks up a node by path and wraps its hand range in a new HandRange; an unknown path
        /// gives null.
        /// </summary>
        public override IHandRange GetOpponentHandRange(string path)
        {
            DTreeNode<IActionData> node = PlayerActionRoot.FindNodeByPath(path);
            if (null != node)
            {
                return new HandRange(node.Value.HandRange);
            }

            return null;
        }

        /// <summary>
        /// Stores a user-defined range on the node and then resets the analysis; unknown paths are
        /// ignored.
        /// </summary>
        public override void SetOpponentHandRange(string path, double includeHandRange, double excludeHandRange)
        {
            DTreeNode<IActionData> node = PlayerActionRoot.FindNodeByPath(path);
            if (null != node)
            {
                node.Value.UserDefinedHandRange = new HandRange(includeHandRange, excludeHandRange);
                ResetAnalysis();
            }
        }

        /// <summary>
        /// Resolves the path to the node's player; the root and unknown paths are ignored.
        /// </summary>
        public override void SetOpponentModel(string path, string opponentModelName)
        {
            DTreeNode<IActionData> node = PlayerActionRoot.FindNodeByPath(path);
            if (null == node || PlayerActionRoot == node)
            {
                return;
            }

            SetOpponentModel(node.Value.Player, opponentModelName);
        }

        /// <summary>
        /// Assigns a named opponent model to the player. When that changes the player's entry, it
        /// resets the analysis, marks both equities dirty and raises AnalysisChanged. An unknown
        /// model name does nothing.
        /// </summary>
        public override void SetOpponentModel(IPlayer player, string opponentModelName)
        {
            IOpponentModel opponentModel = null;
            if (BradeBex.Poker.OpponentModel.OpponentModelManager.Instance.OpponentModels.TryGetValue(opponentModelName, out opponentModel))
            {
                if (!BradeBex.Poker.OpponentModel.OpponentModelManager.Instance.OpponentModels.ContainsKey(player.Name) ||
                    BradeBex.Poker.OpponentModel.OpponentModelManager.Instance.PlayerOpponentModels[player.Name].Name != opponentModel.Name)
                {
                    BradeBex.Poker.OpponentModel.OpponentModelManager.Instance.PlayerOpponentModels[player.Name] = opponentModel;
                    ResetAnalysis();
                    equityPushDirty = true;
                    equityFoldDirty = true;
                    RaisePropertyChanged("AnalysisChanged");
                }
            }
        }

        /// <summary>
        /// Returns a hand range from an approximate hand rank that DeckUtil finds with AnalyzeHand
        /// as the evaluator, so each trial hand costs one push and one fold equity computation.
        /// </summary>
        private double ComputeApproximateHeroHandRange()
        {
            if (_analyzeHandDelegate == null)
            {
                _analyzeHandDelegate = AnalyzeHand;
            }

            return HandRange.HandRankToRange(BradeBex.Utilities.DeckUtil.ComputeApproximateHandRank(_analyzeHandDelegate));
        }

        private void ComputeHeroHandRange()
        {
        }

        /// <summary>
        /// Highest street index with any recorded action, scanning down from River; 0 when no
        /// street has actions.
        /// </summary>
        int LastStreetIndex
        {
            get
            {
                int lastStreetIndex = 0;

                for (int i = (int)Street.River; 0 <= i; i--)
                {
                    if (0 < Actions[i].Count)
                    {
                        lastStreetIndex = i;
                        break;
                    }
                }

                return lastStreetIndex;
            }
        }

        /// <summary>
        /// Called after the player list is sorted or changed, so each player's stored index is
        /// cleared.
        /// </summary>
        private void ClearPlayerIndexes()
        {
            foreach (IPlayer player in Players)
            {
                player.ClearIndex();
            }
        }

        /// <summary>
        /// Largest jitter GetMaxJitter allows, as a fraction of the hand range.
        /// </summary>
        double _jitterMax = 0.1;
        double JitterMax
        {
            get
            {
                return _jitterMax;
            }
            set
            {
                _jitterMax = value;
            }
        }

        /// <summary>
        /// Step to which the jittered range limits are rounded.
        /// </summary>
        double _jitterStep = 0.02;

        double JitterStep
        {
            get
            {
                return _jitterStep;
            }
            set
            {
                _jitterStep = value;
            }
        }

        /// <summary>
        /// Replaces every hand range override with a random one. For each editable non-hero node
        /// below the push node, a new include range is drawn uniformly around the current one and
        /// stored under the node's path.
        /// </summary>
        public void JitterHandRanges()
        {
            OverriddenHandRanges.Clear();

            foreach (IActionData playerAction in HeroPushActionNode.DepthFirstEnumerator)
            {
                if (!playerAction.IsHero && playerAction.IsEditable)
                {
                    double include = playerAction.HandRange.IncludeRange;
                    // Ranges under 0.5 move by up to half their size, and others by 0.25. An
                    // include of 0.2 draws from 0.1 to 0.3, and one of 0.8 draws from 0.55 to 1.0
                    // after the cap.
                    double plusMinus = 0.5 > include ? 0.5 * include : 0.25;
                    double minHandRange = include - plusMinus;
                    double maxHandRange = include + plusMinus;
                    if (1 < maxHandRange)
                    {
                        maxHandRange = 1.0;
                    }
                    if (_random == null)
                    {
                        long rem;
                        // The seed is the current tick count modulo int.MaxValue, which fits in an
                        // int.
                        Math.DivRem(DateTime.Now.Ticks, int.MaxValue, out rem);
                        _random = new Random((int)rem);
                    }
                    double newIncludeHandRange = minHandRange + _random.NextDouble() * (maxHandRange - minHandRange);
                    OverriddenHandRanges[playerAction.Node.Path] = new HandRange(newIncludeHandRange);
                }
            }
        }

        /// <summary>
        /// Returns JitterMax when the include range is at least twice it, otherwise half the range.
        /// With the default 0.1, a range of 0.3 gives 0.1 and a range of 0.1 gives 0.05.
        /// </summary>
        double GetMaxJitter(PlayerActionData node)
        {
            if (2 * JitterMax <= node.HandRange.IncludeRange)
            {
                return JitterMax;
            }

            return 0.5 * node.HandRange.IncludeRange;
        }

        /// <summary>
        /// Lower jitter limit: the range minus the maximum jitter, rounded to JitterStep, then
        /// raised to at least the exclude range and DeckUtil.MIN_HAND_RANGE. An include of 0.3
        /// gives 0.2 before the clamps.
        /// </summary>
        public double GetMinimumJitterHandRange(PlayerActionData node)
        {
            double minHandRange = MathUtil.RoundToNearestStep(node.HandRange.IncludeRange - GetMaxJitter(node), JitterStep);
            if (minHandRange < node.HandRange.ExcludeRange)
            {
                minHandRange = node.HandRange.ExcludeRange;
            }

            if (minHandRange < DeckUtil.MIN_HAND_RANGE)
            {
                minHandRange = DeckUtil.MIN_HAND_RANGE;
            }

            return minHandRange;
        }

        /// <summary>
        /// Upper jitter limit: the range plus the maximum jitter, rounded to JitterStep, then
        /// capped by the include range of the node's OpenNode when there is one, and by 1.
        /// </summary>
        public double GetMaximumJitterHandRange(PlayerActionData node)
        {
            double maxHandRange = MathUtil.RoundToNearestStep(node.HandRange.IncludeRange + GetMaxJitter(node), JitterStep);
            DTreeNode<IActionData> openNode = node.OpenNode;

            if (null != openNode && maxHandRange > openNode.Value.HandRange.IncludeRange)
            {
                maxHandRange = openNode.Value.HandRange.IncludeRange;
            }

            if (maxHandRange > 1)
            {
                maxHandRange = 1;
            }

            return maxHandRange;
        }

        List<IPlayer> _eomPlayers;

        /// <summary>
        /// Copy of the player list made on first access and kept; players added or removed
        /// afterwards are not reflected.
        /// </summary>
        public List<IPlayer> IPlayers
        {
            get
            {
                if (_eomPlayers == null)
                {
                    _eomPlayers = new List<IPlayer>();

                    foreach (IPlayer player in Players)
                    {
                        _eomPlayers.Add(player);
                    }
                }

                return _eomPlayers;
            }
        }

        /// <summary>
        /// Follows the First-child chain from the root, which holds the actions before the hero.
        /// Returns the player's node by name, or null once the hero's node is reached or the chain
        /// ends.
        /// </summary>
        public override IActionData FindOpenPlayerActionData(IPlayer player)
        {
            for (DTreeNode<IActionData> node = PlayerActionRoot.First; null != node; node = node.First)
            {
                if (node.Value.IsHero)
                {
                    break;
                }

                if (node.Value.Player.Name == player.Name)
                {
                    return node.Value;
                }
            }

            return null;
        }

        /// <summary>
        /// Scans the push node's children through Next for the player's response to the hero's
        /// push; returns null when there is no push node or no match.
        /// </summary>
        public override IActionData FindCallHeroPlayerActionData(IPlayer player)
        {
            if (null == HeroPushActionNode)
            {
                return null;
            }

            for (DTreeNode<IActionData> node = HeroPushActionNode.First; null != node; node = node.Next)
            {
                if (node.Value.Player.Name == player.Name)
                {
                    return node.Value;
                }
            }

            return null;
        }

        /// <summary>
        /// Assumes the path exists; an unknown path throws when Value is read.
        /// </summary>
        public override IActionData GetPlayerAction(string path)
        {
            return PlayerActionRoot.FindNodeByPath(path).Value;
        }

        /// <summary>
        /// Reads an outcome reference made of a node path, one separator character, 'outcome=' and
        /// an index; for example, 'a/b;outcome=2' gives node path 'a/b' and outcome 2. The root,
        /// unknown nodes and out-of-range indexes give null, and a non-numeric index makes
        /// int.Parse throw.
        /// </summary>
        public IOutcome FindOutcome(string path)
        {
            if (!path.Contains("outcome="))
            {
                return null;
            }

            int index = path.IndexOf("outcome=");
            DTreeNode<IActionData> node = PlayerActionRoot.FindNodeByPath(path.Substring(0, index - 1));
            if (null == node || PlayerActionRoot == node)
            {
                return null;
            }

            int outcomeIndex = int.Parse(path.Substring(index + "outcome=".Length));
            if (0 <= outcomeIndex && outcomeIndex < node.Value.Outcomes.Count)
            {
                return node.Value.Outcomes[outcomeIndex];
            }

            return null;
        }

        public virtual void ClearCache()
        {
        }

        //
        // intialize player action linked list
        //
        protected void InitializeHeroPushTree()
        {
            // Builds the part of the tree up to the hero's push: a blank root, then one node per
            // earlier player who did more than fold, then the hero's push node, whose subtree
            // InitializeHeroPush fills.
            DateTime startTime = DateTime.Now;

            if (null != _playerActionRoot)
            {
                return;
            }

            // Validation sorts players from the first to act, which Hero.Index and the loop below
            // rely on.
            Validate();

            //
            // find active players prior to hero
            //
            _playerActionRoot = new DTreeNode<IActionData>(new PlayerActionData());

            HMLogger.Instance.Log("Find previous player actions", Feature.Analysis);

            int heroIndex = Hero.Index;
            DTreeNode<IActionData> nextNode = _playerActionRoot;
            int prevActiveOpponentCount = 0;

            for (int i = 0; i < heroIndex; i++)
            {
                IPlayer previousPlayer = Players[i];

                HMLogger.Instance.Log("player=" + previousPlayer.Name, Feature.Analysis);

                PlayerActionData prevPlayerActionData = null;

                // An earlier push is recorded with the player's full stack. Other actions above
                // Fold in the enum order use the first action's amount, and folds get no node.
                if (ActionType.Push == previousPlayer.FirstAction.ActionType)
                {
                    prevPlayerActionData = new PlayerActionData(
                        previousPlayer,
                        previousPlayer.FirstAction.ActionType,
                        previousPlayer.Stack,
                        true
                        );
                }
                else if (ActionType.Fold < previousPlayer.FirstAction.ActionType)
                {
                    prevPlayerActionData = new PlayerActionData(
                        previousPlayer,
                        previousPlayer.FirstAction.ActionType,
                        previousPlayer.FirstAction.Amount,
                        true
                        );
                }

                if (null != prevPlayerActionData)
                {
                    DTreeNode<IActionData> nextPlayerActionNode = new DTreeNode<IActionData>(prevPlayerActionData);
                    if (null == _playerActionRoot)
                    {
                        _playerActionRoot = nextPlayerActionNode;
                    }
                    else
                    {
                        // Each active earlier player becomes the only child of the previous one,
                        // so the actions before the hero form a single line.
                        nextNode.Nodes.Add(nextPlayerActionNode);
                    }

                    prevActiveOpponentCount += 1;
                    nextNode = nextPlayerActionNode;
                }
            }

            HMLogger.Instance.Log("prevActiveOpponentCount=" + prevActiveOpponentCount.ToString(), Feature.Analysis);

            // More than five active earlier players sets the flag on the root and leaves no push
            // node; AnalysisError then reports HeroNodePruned because the push node is null.
            if (5 < prevActiveOpponentCount)
            {
                PlayerActionRoot.Value.TooManyActiveOpponennts = true;
                return;
            }

            // add the hero push
            HMLogger.Instance.Log("Add hero push action", Feature.Analysis);

            // The hero's push is recorded with the hero's full stack.
            PlayerActionData heroPushActionData = new PlayerActionData(Hero, ActionType.Push, Hero.Stack);
            _heroPushActionNode = new DTreeNode<IActionData>(heroPushActionData);

            if (null != nextNode)
            {
                nextNode.Nodes.Add(_heroPushActionNode);
            }
            else
            {
                _playerActionRoot = _heroPushActionNode;
            }

            HMLogger.Instance.Log("before InitializeHeroPush", Feature.Analysis);

            _heroPushActionNode.Value.InitializeHeroPush();

            HMLogger.Instance.Log("duration=" + (DateTime.Now - startTime).TotalMilliseconds.ToString("0") + " ms", Feature.Analysis);
        }

        /// <summary>
        /// Adds the branches where the hero does not push. Depending on who acted before the hero
        /// and whether anyone acts after, it has an existing node build the fold responses, adds
        /// the later players' opening actions, or adds a check.
        /// </summary>
        private void InitializeHeroFoldTree()
        {
            DateTime startTime = DateTime.Now;

            if (PlayerActionRoot.Value.TooManyActiveOpponennts)
            {
                return;
            }

            Validate();
            int heroIndex = Hero.Index;
            //
            // add subsequent plaer actions
            //
            if (heroIndex + 1 < Players.Count)
            {
                // With players after the hero and someone active before him, the node of the last
                // earlier actor builds the fold branches itself.
                DTreeNode<IActionData> parent = HeroPushActionNode.Parent;
                if (PlayerActionRoot != parent)
                {
                    parent.Value.InitializeHeroFold();
                }
                else
                {
                    // No one acted before the hero, so each later player gets a node under the
                    // root. The nodes are added one by one as siblings, because each new node's
                    // parent is the root.
                    DTreeNode<IActionData> nextNode = HeroPushActionNode;

                    for (int i = heroIndex + 1; i < Players.Count; i++)
                    {
                        IPlayer nextPlayer = Players[i];

                        // When the hero is the small blind, the later player checks; otherwise
                        // each later player is modeled as pushing his whole stack.
                        PlayerActionData nextPlayerActionData = SmallBlindPlayer == Hero
                            ? new PlayerActionData(nextPlayer, ActionType.Check, 0)
                            : new PlayerActionData(nextPlayer, ActionType.Push, nextPlayer.Stack);
                        DTreeNode<IActionData> nextPlayerActionNode = new DTreeNode<IActionData>(nextPlayerActionData);
                        nextNode.Parent.Nodes.Add(nextPlayerActionNode);
                        nextNode = nextPlayerActionNode;

                        //
                        // record folds of subsequent players
                        //
                        nextPlayerActionNode.Value.InitializeHeroFold();
                    }
                }
            }
            else if (PlayerActionRoot != HeroPushActionNode.Parent)
            {
                //
                // Hero was Last to Act, so lets link in the previous Action
                //
                if (PreviousLimpersOnly)
                {
                    //
                    // Set the original Hero node to a Check for the first FoldNode
                    //
                    IPlayer nextPlayer = BigBlindPlayer;
                    // The hero acts last and everyone before him only limped, so a check by the
                    // big blind is added beside the push node.
                    PlayerActionData nextPlayerActionData = new PlayerActionData(nextPlayer, ActionType.Check, 0);
                    HeroPushActionNode.Parent.Nodes.Add(new DTreeNode<IActionData>(nextPlayerActionData));

                    //
                    // The next node is the next BB with his appropriate actions
                    //
                    nextPlayerActionData.InitializeHeroFold();
                }
                else
                {
                    // The hero acts last facing a raise, so the raiser's node gets re-push
                    // branches from InitializePreviousActionNode.
                    DTreeNode<IActionData> previousPlayerActionNode = HeroPushActionNode.Parent;
                    InitializePreviousActionNode(previousPlayerActionNode.Value);
                }
            }
            else
            {
                //
                // Hero is First to Act, so lets just set a check for BB
                //
                IPlayer nextPlayer = Players[Players.Count - 1];
                // Here the hero is the last player and no one before him has a node, so the only
                // alternative to pushing is a check by the last player.
                PlayerActionData nextPlayerActionData = new PlayerActionData(nextPlayer, ActionType.Check, 0);
                DTreeNode<IActionData> nextPlayerActionNode = new DTreeNode<IActionData>(nextPlayerActionData);
                HeroPushActionNode.Parent.Nodes.Add(nextPlayerActionNode);
            }

            HMLogger.Instance.Log("duration=" + (DateTime.Now - startTime).TotalMilliseconds.ToString("0") + " ms", Feature.Analysis);
        }

        /// <summary>
        /// True when no node between the push node and the root has an action above Call in the
        /// enum order, so every earlier actor at most called.
        /// </summary>
        private bool PreviousLimpersOnly
        {
            get
            {
                bool foundNonLimper = false;
                DTreeNode<IActionData> currentNode = _heroPushActionNode.Parent;
                while (PlayerActionRoot != currentNode)
                {
                    if (ActionType.Call < currentNode.Value.ActionType)
                    {
                        foundNonLimper = true;
                        break;
                    }
                    currentNode = currentNode.Parent;
                }

                return !foundNonLimper;
            }
        }

        /// <summary>
        /// Gives a raiser directly before the hero the responses in which earlier players re-push.
        /// It runs only while the node has fewer than two outcomes and its first child is the hero.
        /// </summary>
        private void InitializePreviousActionNode(IActionData previousPlayerAction)
        {
            if (2 <= previousPlayerAction.Outcomes.Count)
            {
                return;
            }

            if (previousPlayerAction.Node.First.Value.IsHero)
            {
                for (IActionData playerAction = previousPlayerAction.Player.Game.PlayerActionRoot.First.Value;
                    null != playerAction && playerAction.Player.Name != previousPlayerAction.Player.Name;
                    playerAction = playerAction.Node.First.Value)
                {
                    // An earlier voluntary actor gets a push node when he has put in less than
                    // both the raiser's stack and the raiser's contribution.
                    if (playerAction.ActionType > ActionType.Fold &&
                        playerAction.ContributionToPot < previousPlayerAction.Player.Stack &&
                        playerAction.ContributionToPot < previousPlayerAction.ContributionToPot)
                    {
                        PlayerActionData previousHeroPushActionData = new PlayerActionData(playerAction.Player, ActionType.Push, playerAction.Player.Stack);
                        previousPlayerAction.Node.Nodes.Add(new DTreeNode<IActionData>(previousHeroPushActionData));
                        previousHeroPushActionData.InitializeHeroFold();
                    }
                }
            }
        }

        /// <summary>
        /// Drops every cached analysis result: both equity caches, both action trees, the hand grid
        /// and the validated flag. It then reloads the payouts and raises AnalysisChanged. The next
        /// equity request validates and rebuilds the trees. Tournament must be set.
        /// </summary>
        public override void ResetAnalysis()
        {
            base.ResetAnalysis();

            equityPushHoleCards = "";
            equityPushValue = 0.0;
            equityFoldHoleCards = "";
            equityFoldValue = 0.0;
            _heroHandRangeMask = null;
            _playerActionRoot = null;
            _heroPushActionNode = null;
            heroDiffs = null;
            equityPushDirty = true;
            equityFoldDirty = true;

            ICM.Payouts = Tournament.Payouts.ToArray();

            validated = false;

            RaiseAnalysisChanged();
        }

        /// <summary>
        /// Reports the first reason the hand cannot be analyzed, checking in this order: the hero's
        /// stack against his forced posts, a missing or pruned push node, the pruning and
        /// opponent-count warnings, and finally whether any opponent can still act. Reading it
        /// builds the action tree.
        /// </summary>
        public GameError AnalysisError
        {
            get
            {
                bool active;

                // A big blind hero posting 100 with an ante of 25 and a stack of 120 cannot push
                // beyond his posts, so the error is HeroStackTooSmall.
                if (Hero == BigBlindPlayer)
                {
                    if ((BigBlindPlayer.Blind + Ante) >= Hero.Stack)
                    {
                        return GameError.HeroStackTooSmall;
                    }
                }
                else if (Hero == SmallBlindPlayer)
                {
                    if ((SmallBlindPlayer.Blind + Ante) >= Hero.Stack)
                    {
                        return GameError.HeroStackTooSmall;
                    }
                }
                else
                {
                    if (Ante >= Hero.Stack)
                    {
                        return GameError.HeroStackTooSmall;
                    }
                }

                if (null == HeroPushActionNode || HeroPushActionNode.Value.Pruned)
                {
                    return GameError.HeroNodePruned;
                }

                if (0 < (AnalysisWarningFlags & (int)GameWarningFlags.SignificantBranchesPruned))
                {
                    return GameError.SignificantBranchesPruned;
                }

                if (0 < (AnalysisWarningFlags & (int)GameWarningFlags.TooManyActiveOpponents))
                {
                    return GameError.TooManyActiveOpponents;
                }

                // Any player after the hero counts as active. An earlier player counts only when
                // his posts did not put him all in and his first action ranks above Fold.
                active = false;

                int heroIndex = Hero.Index;

                for (int i = 0; i < Players.Count; i++)
                {
                    IPlayer player = Players[i];

                    if (i == heroIndex)
                    {
                        continue;
                    }
                    else if (i > heroIndex)
                    {
                        active = true;
                        break;
                    }
                    else if (player.Ante + player.Blind >= player.Stack || ActionType.Fold >= player.FirstAction.ActionType)
                    {
                        continue;
                    }

                    active = true;
                    break;
                }

                if (false == active)
                {
                    return GameError.NoActiveOpponents;
                }

                return GameError.None;
            }
        }

        /// <summary>
        /// GameWarningFlags bits combined with OR; reading it builds the action tree through
        /// PlayerActionRoot.
        /// </summary>
        public int AnalysisWarningFlags
        {
            get
            {
                int flags = 0;

                if (!IsQualified)
                {
                    flags |= (int)GameWarningFlags.NotQualified;
                }

                if (PlayerActionRoot.Value.SignificantBranchPruned)
                {
                    flags |= (int)GameWarningFlags.SignificantBranchesPruned;
                }

                if (PlayerActionRoot.Value.TooManyActiveOpponennts)
                {
                    flags |= (int)GameWarningFlags.TooManyActiveOpponents;
                }

                return flags;
            }
        }

        /// <summary>
        /// Through AnalysisError, the first read builds and validates the analysis tree.
        /// </summary>
        public bool CanAnalyze
        {
            get
            {
                return (GameError.None == AnalysisError);
            }
        }

        /// <summary>
        /// Push-minus-fold equity less the hero's edge, so a positive value means the hand clears
        /// the edge.
        /// </summary>
        protected double AnalyzeHand(string heroHand)
        {
            //
            // return the equity of handString
            //
            HeroHoleCardsForAnalysis = heroHand;
            double equityPush = ComputeEquityPush(heroHand);
            double equityFold = ComputeEquityFold(heroHand);
            return (equityPush - equityFold) - Edge.Instance.ComputeEdge(Hero);
        }

        /// <summary>
        /// Validates with a fresh error list; the errors are not passed back to the caller.
        /// </summary>
        public override bool Validate()
        {
            List<Exception> exceptions = new List<Exception>();

            return Validate(exceptions);
        }

        /// <summary>
        /// Normalizes the hand for analysis and reports problems in exceptions. It checks the
        /// required parts first. It then sorts players from the first to act and derives the
        /// button, blinds, antes, missing actions, the hole-card deal, street deals, showdown
        /// actions and the analyzed hole cards, in an order where each step relies on the ones
        /// before it.
        /// </summary>
        public override bool Validate(List<Exception> exceptions)
        {
            if (validated)
            {
                return true;
            }
            // The flag is set before any check runs, so only the first call after construction or
            // ResetAnalysis does the work; later calls return true.
            validated = true;

            bool immediateAction;
            // A final table without payouts is treated as not final.
            if (IsFinalTable.HasValue && IsFinalTable.Value)
            {
                if (null == Tournament || null == Tournament.Payouts || 0 == Tournament.Payouts.Count)
                {
                    IsFinalTable = false;
                }
                else
                {
                    ICM.Payouts = Tournament.Payouts.ToArray();
                }
            }

            // A list that already holds errors stops validation at once.
            if (0 < exceptions.Count)
            {
                return false;
            }

            if (null == Name || string.Empty == Name)
            {
                exceptions.Add(new PokerException("Game Name is undefined.\n", this));
            }

            if (null == Tournament)
            {
                exceptions.Add(new PokerException("Tournament is undefined.\n", this));
            }

            // Reading FirstToActPlayer here derives and caches the first actor before the players
            // are sorted.
            if (null == FirstToActPlayer || null == FirstToActPlayer)
            {
                exceptions.Add(new PokerException("First player to act is undefined.\n", this));
            }

            if (null == Hero || string.Empty == Hero.Name)
            {
                exceptions.Add(new PokerException("Hero is undefined.\n", this));
            }
            else
            {
                if (null == Hero.HoleCards ||
                    null == Hero.HoleCards[0] || string.Empty == Hero.HoleCards[0] ||
                    null == Hero.HoleCards[1] || string.Empty == Hero.HoleCards[1])
                {
                    exceptions.Add(new PokerException("Hero hole cards are undefined.\n", this));
                }
                else
                {
                    // A rank written as 10 becomes T, so a card such as 10h reads Th.
                    if (Hero.HoleCards[0].StartsWith("10"))
                    {
                        Hero.HoleCards[0] = "T" + Hero.HoleCards[0].Substring(2);
                    }
                    if (Hero.HoleCards[1].StartsWith("10"))
                    {
                        Hero.HoleCards[1] = "T" + Hero.HoleCards[1].Substring(2);
                    }
                }
            }

            if (2 > _players.Count)
            {
                exceptions.Add(new PokerException("Player count is less than 2.\n", this));
            }

            if (0 < exceptions.Count)
            {
                return false;
            }

            // A non-positive stack stops validation before any derived data is built.
            if (!ValidatePlayerStacks(exceptions))
            {
                return false;
            }

            // Sorting comes first because InitializeButton and InitializeBlinds pick roles by
            // position counted from the end of the list.
            SortPlayers();
            InitializeButton();

            if (!InitializeBlinds())
            {
                return false;
            }

            InitializeAntes();
            ValidatePlayerActions();
            InitializeHoleCardsAction();
            // The hero's cards are sorted before HeroHoleCardsForAnalysis is set from them, so the
            // analyzed string has a fixed card order.
            Hero.HoleCards = DeckUtil.SortCards(Hero.HoleCards);
            AddEndOfStreetActions();
            AddShowdownActions();
            HeroHoleCardsForAnalysis = DeckUtil.CardsToString(Hero.HoleCards);

            //
            // initialize flag for immediate action
            //
            immediateAction = false;

            // A player without a first action is an error unless he could not act. That covers a
            // small blind whose stack does not exceed his posts, a big blind when no one before
            // him raised, and any other player whose stack is below the ante.
            foreach (IPlayer player in Players)
            {
                if (null == player.FirstAction)
                {
                    bool validPlayer = true;

                    if (player == SmallBlindPlayer)
                    {
                        validPlayer = (player.Stack > (SmallBlindPlayer.Blind + Ante));
                    }
                    else if (player == BigBlindPlayer)
                    {
                        validPlayer = immediateAction && (player.Stack > BigBlindPlayer.Blind + Ante);
                    }
                    else
                    {
                        if (player.Stack < Ante)
                        {
                            validPlayer = false;
                        }
                    }

                    if (validPlayer == true)
                    {
                        exceptions.Add(new PokerException(string.Format("Player {0} has no first action.\n", player.Name), this));
                    }
                }
                else if (ActionType.Call < player.FirstAction.ActionType)
                {
                    // Set by any first action above Call in the enum order. The big blind comes
                    // last in the sorted list, so the flag is final by the time he is checked.
                    immediateAction = true;
                }
            }

            // A missing big blind is taken from the player after the small blind, when that is the
            // last seat, or else from the player after the button.
            if (null == BigBlindPlayer)
            {
                if (null != SmallBlindPlayer && SmallBlindPlayer.Index == Players.Count - 2)
                {
                    BigBlindPlayer = Players[SmallBlindPlayer.Index + 1];
                }
                else if (null != ButtonPlayer)
                {
                    BigBlindPlayer = Players[ButtonPlayer.Index + 1];
                }

                if (null == BigBlindPlayer)
                {
                    exceptions.Add(new PokerException("Big blind is undefined.\n", this));
                }
            }

            if (null == ButtonPlayer)
            {
                exceptions.Add(new PokerException("Button player is undefined.\n", this));
            }

            // After sorting, the big blind must be the last player and the small blind, if any,
            // the second last.
            if (null == BigBlindPlayer)
            {
                exceptions.Add(new PokerException("Big blind player not found.\n", this));
            }
            else if (BigBlindPlayer.Index != Players.Count - 1)
            {
                exceptions.Add(new PokerException(string.Format("Big blind player index={0}, player count={1}\n", BigBlindPlayer.Index, Players.Count), this));
            }

            if (null != SmallBlindPlayer && SmallBlindPlayer.Index != Players.Count - 2)
            {
                exceptions.Add(new PokerException(string.Format("Small blind player index={0}, player count={1}\n", SmallBlindPlayer.Index, Players.Count), this));
            }

            if (0 < exceptions.Count)
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// Stops at the first player whose stack is zero or negative.
        /// </summary>
        bool ValidatePlayerStacks(List<Exception> exceptions)
        {
            foreach (IPlayer player in Players)
            {
                if (0 >= player.Stack)
                {
                    exceptions.Add(new PokerException(string.Format("{0}: Stack is zero.", player.Name), this));
                    return false;
                }
            }

            return true;
        }

        /// <summary>
        /// Orders players by seat, starting from firstSeat and wrapping around: with firstSeat 4
        /// and seats 1 to 6, the order is 4, 5, 6, 1, 2, 3. Equal seats compare as equal.
        /// </summary>
        public class PreflopComparer : IComparer<IPlayer>
        {
            private int _firstSeat;

            public PreflopComparer(int firstSeat)
            {
                _firstSeat = firstSeat;
            }

            int IComparer<IPlayer>.Compare(IPlayer player1, IPlayer player2)
            {
                int result = 0;

                if (player1.Seat != player2.Seat)
                {
                    if (player1.Seat < _firstSeat)
                    {
                        if (player2.Seat < _firstSeat)
                        {
                            result = player1.Seat < player2.Seat ? -1 : 1;
                        }
                        else
                        {
                            result = 1;
                        }
                    }
                    else if (player2.Seat < _firstSeat)
                    {
                        result = -1;
                    }
                    else
                    {
                        result = player1.Seat < player2.Seat ? -1 : 1;
                    }
                }

                return result;
            }
        }

        /// <summary>
        /// Orders players from the first to act, then clears their stored indexes.
        /// </summary>
        void SortPlayers()
        {
            IPlayer firstToActPlayer = FirstToActPlayer;

            IComparer<IPlayer> comparer = new PreflopComparer(firstToActPlayer.Seat);

            Players.Sort(0, Players.Count, comparer);

            ClearPlayerIndexes();
        }

        /// <summary>
        /// Gives each player without a recorded voluntary preflop action an inferred one, placed
        /// before the next player's first voluntary action. It then validates each preflop player
        /// action.
        /// </summary>
        void ValidatePlayerActions()
        {
            //
            // handle folds
            //
            foreach (IPlayer player in Players)
            {
                bool active = false;

                for (int i = 0; i < Actions[(int)Street.PreFlop].Count; i++)
                {
                    // 
                    // look for a non-blind entry for this player
                    //

                    IAction action = Actions[(int)Street.PreFlop][i];
                    if (action is GamePlayerAction)
                    {
                        // Blind posts do not count as acting; the masks test the SmallBlind and
                        // BigBlind bits.
                        if (
                            ActionType.SmallBlind != (ActionType.SmallBlind & action.ActionType) &&
                            ActionType.BigBlind != (ActionType.BigBlind & action.ActionType) &&
                            ((GamePlayerAction)action).Player == player
                            )
                        {
                            active = true;
                            break;
                        }
                    }
                }

                if (!active)
                {
                    //
                    // The player's first action went unrecorded, so add it before the next player's action.
                    //
                    if (player == Players[Players.Count - 1])
                    {
                        // The last player's missing action is taken from his FirstAction and
                        // appended.
                        Actions[(int)Street.PreFlop].Add(player.FirstAction);
                    }
                    else
                    {
                        IPlayer nextPlayerAfter = Players[player.Index + 1];
                        int nextPlayerActionIndex = -1;
                        for (int i = 0; i < Actions[(int)Street.PreFlop].Count; i++)
                        {
                            IAction action = Actions[(int)Street.PreFlop][i];
                            if (
                                action is GamePlayerAction &&
                                ActionType.SmallBlind != (ActionType.SmallBlind & action.ActionType)
                                && ActionType.BigBlind != (ActionType.BigBlind & action.ActionType)
                                && ((GamePlayerAction)action).Player == nextPlayerAfter
                                )
                            {
                                nextPlayerActionIndex = i;
                                break;
                            }
                        }

                        int amountToCall = ComputeAmountToCall(player);
                        int blind = 0;
                        if (player == SmallBlindPlayer)
                        {
                            blind = SmallBlindPlayer.Blind;
                        }
                        else if (player == BigBlindPlayer)
                        {
                            blind = BigBlindPlayer.Blind;
                        }

                        // A player who owes more than his blind is recorded as folding, otherwise
                        // as checking. A big blind of 100 facing only the big blind checks, but
                        // facing a raise to 300 folds.
                        ActionType postActionType = 
                            amountToCall > blind ? ActionType.Fold : ActionType.Check;

                        if (0 <= nextPlayerActionIndex)
                        {
                            Actions[(int)Street.PreFlop].Insert(nextPlayerActionIndex, new GamePlayerAction(player, postActionType, 0, Street.PreFlop));
                        }
                        else
                        {
                            Actions[(int)Street.PreFlop].Add(new GamePlayerAction(player, postActionType, 0, Street.PreFlop));
                        }
                    }
                }
            }
            //
            // Make sure none of the preflop actions have a blank ContributionToPot or StreetContributionToPot
            //
            for (int i = 0; i < 1; i++)
            {
                // Only street index 0 is visited; errors from an action's Validate are written to
                // the console and skipped.
                for (int j = 0; j < Actions[i].Count; j++)
                {
                    IAction action = Actions[i][j];
                    if (action is GamePlayerAction)
                    {
                        try
                        {
                            ((GamePlayerAction)action).Validate();
                        }
                        catch(Exception ex) 
                        {
                            Console.WriteLine(ex.Message);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Returns the highest amount to match before this player acts. It starts at the big blind
        /// (for the small blind, the larger of the two blinds), rises to any earlier player's
        /// first-action street amount, and is limited to the player's stack. With a big blind of
        /// 100 and an earlier raise to 300, a player with 250 gets 250.
        /// </summary>
        int ComputeAmountToCall(IPlayer player)
        {
            int amountToCall = 0;

            //
            // find highest bet amount so far in pre-flop
            //
            if (null != SmallBlindPlayer && SmallBlindPlayer == player)
            {
                amountToCall = BigBlind > SmallBlind ? BigBlind : SmallBlind;
            }
            else
            {
                amountToCall = BigBlind;
            }

            foreach (IPlayer player1 in Players)
            {
                if (player1.Name == player.Name)
                {
                    break;
                }

                if (player1.FirstAction.StreetAmount > amountToCall)
                {
                    amountToCall = player1.FirstAction.StreetAmount;
                }
            }

            //
            // trim amount to call < player stack
            //
            if (amountToCall >= player.Stack)
            {
                return player.Stack;
            }

            return amountToCall;
        }

        /// <summary>
        /// Inserts a DealHoleCards action before the first player bet unless one already exists;
        /// with no player bets it goes first.
        /// </summary>
        void InitializeHoleCardsAction()
        {
            if (null == Hero)
            {
                return;
            }

            foreach (IAction action in Actions[(int)Street.PreFlop])
            {
                if (ActionType.DealHoleCards == (ActionType.DealHoleCards & action.ActionType))
                {
                    return;
                }
            }
            
            //
            // Insert Initial HoleCard Deal
            //
            int insertIndex = 0;
            for (int i = 0; i < Actions[(int)Street.PreFlop].Count; i++)
            {
                IAction action = Actions[(int)Street.PreFlop][i];
                if (ActionType.PlayerBet == (ActionType.PlayerBet & action.ActionType))
                {
                    insertIndex = i;
                    break;
                }
            }
            Actions[(int)Street.PreFlop].Insert(insertIndex, new GameAction(this, ActionType.DealHoleCards));
        }

        /// <summary>
        /// Without a button, the third-last player is chosen when there are more than two players
        /// and a small blind, otherwise the second-last.
        /// </summary>
        void InitializeButton()
        {
            if (ButtonPlayer == null)
            {
                if (2 < Players.Count && null != SmallBlindPlayer)
                {
                    ButtonPlayer = Players[Players.Count - 3];
                }
                else
                {
                    ButtonPlayer = Players[Players.Count - 2];
                }
            }
        }

        /// <summary>
        /// Adds small and big blind post actions unless a BigBlind action is already recorded,
        /// assigning missing blind roles by position. Returns false when there are fewer than two
        /// players or no big blind.
        /// </summary>
        bool InitializeBlinds()
        {
            if (2 > Players.Count)
            {
                return false;
            }

            //
            // Check to see if amounts have been defined for blinds
            //
            IAction blindAction = null;
            for (int i = 0; i < Actions[(int)Street.PreFlop].Count; i++)
            {
                blindAction = Actions[(int)Street.PreFlop][i];
                if (ActionType.BigBlind == (ActionType.BigBlind & blindAction.ActionType))
                {
                    return true;
                }
            }

            if (null == BigBlindPlayer)
            {
                BigBlindPlayer = Players[Players.Count - 1];

                // A missing big blind amount is set to twice the small blind, capped at the big
                // blind's stack.
                if (0 == BigBlind)
                {
                    if (0 < SmallBlind)
                    {
                        BigBlind = 2 * SmallBlind;
                    }

                    if (BigBlind > BigBlindPlayer.Stack)
                    {
                        BigBlind = BigBlindPlayer.Stack;
                    }
                }
            }

            // The second-last player is the small blind unless, with more than two players, he is
            // the button; then the game has no small blind.
            if (null == SmallBlindPlayer)
            {
                IPlayer neighborPlayer = Players[Players.Count - 2];

                if (2 < Players.Count)
                {
                    if (neighborPlayer != ButtonPlayer)
                    {
                        SmallBlindPlayer = neighborPlayer;
                    }
                }
                else
                {
                    SmallBlindPlayer = neighborPlayer;
                }
            }

            // Posts go before the first hole-card deal or player bet. The small blind's post is
            // inserted first, so the big blind's lands after it.
            int firstPlayerPreFlopActionIndex = 0;
            for (int i = 0; i < Actions[(int)Street.PreFlop].Count; i++)
            {
                blindAction = Actions[(int)Street.PreFlop][i];

                if ((ActionType.DealHoleCards == (ActionType.DealHoleCards & blindAction.ActionType)) || (ActionType.PlayerBet == (ActionType.PlayerBet & blindAction.ActionType)))
                {
                    firstPlayerPreFlopActionIndex = i;
                    break;
                }
            }

            int postAmount = 0;

            if (null != SmallBlindPlayer)
            {
                // The small blind posts his Blind unless his stack after the ante is below the
                // game's SmallBlind; then he posts that remainder.
                postAmount = (SmallBlindPlayer.Stack - Ante) < SmallBlind ? (SmallBlindPlayer.Stack - Ante) : SmallBlindPlayer.Blind;
                blindAction = new GamePlayerAction(SmallBlindPlayer, ActionType.SmallBlind, postAmount, Street.PreFlop);
                Actions[(int)Street.PreFlop].Insert(firstPlayerPreFlopActionIndex, blindAction);
                ++firstPlayerPreFlopActionIndex;
            }

            if (null == BigBlindPlayer)
            {
                return false;
            }

            // A short big blind posts what is left after the ante: a blind of 100, an ante of 50
            // and a stack of 130 post 80.
            postAmount = (BigBlindPlayer.Stack - Ante) < BigBlindPlayer.Blind ? (BigBlindPlayer.Stack - Ante) : BigBlindPlayer.Blind;
            blindAction = new GamePlayerAction(BigBlindPlayer, ActionType.BigBlind, postAmount, Street.PreFlop);

            Actions[(int)Street.PreFlop].Insert(firstPlayerPreFlopActionIndex, blindAction);
            return true;
        }

        /// <summary>
        /// Spreads the game ante to the players. If any player already has a positive ante, players
        /// without one get 0; otherwise every player gets the game ante. The game's Ante is zero
        /// while the player antes are set and is restored afterwards.
        /// </summary>
        void InitializeAntes()
        {
            if (0 < Ante)
            {
                int ante = Ante;
                Ante = 0;

                bool perPlayer = false;
                foreach (IPlayer player in Players)
                {
                    if (0 < player.Ante)
                    {
                        perPlayer = true;
                        break;
                    }
                }

                foreach (IPlayer player in Players)
                {
                    if (player.Ante <= 0)
                    {
                        player.Ante = perPlayer ? 0 : ante;
                    }
                }
                Ante = ante;
            }
        }

        /// <summary>
        /// Only street index 0 is visited. A deal action is inserted at its head only when that
        /// street is the flop, turn or river and its first entry is not already a GameAction.
        /// </summary>
        void AddEndOfStreetActions()
        {
            for (int i = 0; i < 1; i++)
            {
                if (0 < Actions[i].Count)
                {
                    ActionType endOfStreetAction = ActionType.None;
                    switch ((Street)i)
                    {
                        case Street.Flop:
                            endOfStreetAction = ActionType.DealFlop;
                            break;
                        case Street.Turn:
                            endOfStreetAction = ActionType.DealTurn;
                            break;
                        case Street.River:
                            endOfStreetAction = ActionType.DealRiver;
                            break;
                    }

                    if (ActionType.None != endOfStreetAction && !(Actions[i][0] is GameAction))
                    {
                        Actions[i].Insert(0, new GameAction(this, endOfStreetAction));
                    }
                }
            }
        }

        void AddShowdownActions()
        {
            if (null == Hero)
            {
                return;
            }

            // Completes a finished hand by returning uncalled chips and then splitting each pot
            // among its winners with CollectChips actions on the last street. Nothing is added
            // when the last action on that street is not a player action or is already a chip
            // collection.
            int lastStreetIndex = LastStreetIndex;
            IAction lastStreetActionValue = null;
            if (0 < Actions[lastStreetIndex].Count)
            {
                lastStreetActionValue = Actions[lastStreetIndex][Actions[lastStreetIndex].Count - 1];
            }
            //
            // showdown already recorded
            //
            if (!(lastStreetActionValue is GamePlayerAction) || (ActionType.CollectChips == (ActionType.CollectChips & ((GamePlayerAction)lastStreetActionValue).ActionType)))
            {
                return;
            }
            //
            // add return chips if necessary
            //
            foreach (IPlayer player in Players)
            {
                // Chips beyond what anyone matched go back. A player who pushed 1000 against a
                // single call of 600 gets 400 returned, unless a ReturnChips for him is already
                // recorded.
                int amount = player.Ante + GetTotalBets(player, (Street)lastStreetIndex) - GetTotalContributionToPot(player, (Street)lastStreetIndex);
                if (0 < amount)
                {
                    bool foundReturn = false;
                    foreach (IAction action in Actions[lastStreetIndex])
                    {
                        if (ActionType.ReturnChips == (ActionType.ReturnChips & action.ActionType) && ((GamePlayerAction)action).Player == player)
                        {
                            foundReturn = true;
                            break;
                        }
                    }

                    if (!foundReturn)
                    {
                        IAction retAction = new GamePlayerAction(player, ActionType.ReturnChips, amount, (Street)lastStreetIndex);
                        Actions[lastStreetIndex].Add(retAction);
                    }
                }
            }
            //
            // calculate each pot amount
            //
            List<int> computedPots = PotSizes;
            List<List<IPlayer>> computedWinners = Winners;
            // Pots and winner groups must pair up one to one; otherwise no collections are added.
            if (null == computedWinners || computedPots.Count != computedWinners.Count)
            {
                return;
            }
            //
            // add winner player actions
            //
            for (int i = 0; i < computedPots.Count; i++)
            {
                if (0 != computedPots[i])
                {
                    List<IPlayer> potWinners = computedWinners[i];
                    // Integer split, with the remainder handed one chip at a time to the first
                    // winners, who are sorted by position: a pot of 1001 for two winners pays 501
                    // and 500.
                    int amountToSplit = computedPots[i] / potWinners.Count;
                    int mod = computedPots[i] - amountToSplit * potWinners.Count;
                    for (int j = 0; j < potWinners.Count; j++)
                    {
                        int modifiedSplit = j < mod ? amountToSplit + 1 : amountToSplit;
                        IAction action = new GamePlayerAction(potWinners[j], ActionType.CollectChips, modifiedSplit, (Street)lastStreetIndex);
                        Actions[lastStreetIndex].Add(action);
                    }
                }
            }
        }

        /// <summary>
        /// A player's bets up to the given street, capped at the largest bet of any other player,
        /// plus his ante.
        /// </summary>
        private int GetTotalContributionToPot(IPlayer player, Street street)
        {
            int maxOpposingBetAmount = 0;
            foreach (IPlayer player1 in Players)
            {
                if (player1 == player)
                {
                    continue;
                }

                int betAmount = GetTotalBets(player1, street);
                if (maxOpposingBetAmount < betAmount)
                {
                    maxOpposingBetAmount = betAmount;
                }
            }

            int contributionToPot = GetTotalBets(player, street);
            if (contributionToPot > maxOpposingBetAmount)
            {
                contributionToPot = maxOpposingBetAmount;
            }

            return contributionToPot + player.Ante;
        }

        /// <summary>
        /// Sums the player's positive bet amounts on all streets up to and including street. It
        /// looks inside action groups, excludes chip returns and matches players by name.
        /// </summary>
        public int GetTotalBets(IPlayer player, Street street)
        {
            int totalBetAmount = 0;

            for (int i = (int)Street.PreFlop; i <= (int)street; i++)
            {
                foreach (IAction pokerAction in Actions[i])
                {
                    if (pokerAction is ActionGroup)
                    {
                        ActionGroup actionGroup = (ActionGroup)pokerAction;
                        foreach (IPlayerAction groupPlayerAction in actionGroup.Items)
                        {
                            if (ActionType.Bet == (ActionType.Bet & groupPlayerAction.ActionType) &&
                                ActionType.ReturnChips != (ActionType.ReturnChips & groupPlayerAction.ActionType) &&
                                0 < groupPlayerAction.Amount &&
                                groupPlayerAction.Player.Name == player.Name)
                            {
                                totalBetAmount += groupPlayerAction.Amount;
                            }
                        }

                        continue;
                    }

                    if (pokerAction is IPlayerAction)
                    {
                        IPlayerAction pokerPlayerAction = (IPlayerAction)pokerAction;
                            
                        if (ActionType.Bet == (ActionType.Bet & pokerPlayerAction.ActionType) &&
                            ActionType.ReturnChips != (ActionType.ReturnChips & pokerPlayerAction.ActionType) &&
                            0 < pokerPlayerAction.Amount &&
                            pokerPlayerAction.Player.Name == player.Name)
                        {
                            totalBetAmount += pokerPlayerAction.Amount;
                        }
                    }
                }
            }

            return totalBetAmount;
        }

        /// <summary>
        /// Current stacks by player index.
        /// </summary>
        public int[] ComputeInitialStacksBeforePosting()
        {
            int[] stacks = new int[_players.Count];

            for (int i = 0; i < Players.Count; i++)
            {
                IPlayer player = Players[i];
                stacks[i] = player.Stack;
            }

            return stacks;
        }

        /// <summary>
        /// Current stacks less each player's ante and blind.
        /// </summary>
        public int[] ComputeInitialStacksAfterPosting()
        {
            int[] stacks = new int[_players.Count];

            for (int i = 0; i < Players.Count; i++)
            {
                IPlayer player = Players[i];
                stacks[i] = player.Stack - player.Ante - player.Blind;
            }

            return stacks;
        }

        /// <summary>
        /// Compute the stacks of the players after the blinds post for players involved in any given two-way all-in.
        /// If any player has extra chips, remove them from his stack since that he won't call.
        /// </summary>
        /// <param name="allInIndex1">The player index of one of two players involved in a two-way all-in</param>
        /// <param name="allInIndex2">The player index of one of two players involved in a two-way all-in</param>
        public int[] ComputePreflopStacks(int allInIndex1, int allInIndex2)
        {
            int[] stacks = ComputeInitialStacksAfterPosting();

            IPlayer player1 = Players[allInIndex1];
            IPlayer player2 = Players[allInIndex2];

            int postedAmount1 = player1.Ante + player1.Blind;
            int postedAmount2 = player2.Ante + player2.Blind;

            // The smaller total is all in. With one player at 900 after posting 100 and another at
            // 1450 after posting 50, the totals are 1000 and 1500; the first drops to 0 and the
            // second keeps 500.
            if (stacks[allInIndex1] + postedAmount1 < stacks[allInIndex2] + postedAmount2)
            {
                stacks[allInIndex2] -= stacks[allInIndex1] + postedAmount1 - postedAmount2;
                stacks[allInIndex1] = 0;
            }
            else
            {
                stacks[allInIndex1] -= stacks[allInIndex2] - postedAmount1 + postedAmount2;
                stacks[allInIndex2] = 0;
            }

            return stacks;
        }

        /// <summary>
        /// Compute the stacks of the players after the blinds post for players involved in any given three-way all-in.
        /// If any player has extra chips, remove them from his stack since that he won't call.
        /// </summary>
        /// <param name="allInIndex1">The player index of one of three players involved in a three-way all-in</param>
        /// <param name="allInIndex2">The player index of one of three players involved in a three-way all-in</param>
        /// <param name="allInIndex3">The player index of one of three players involved in a three-way all-in</param>
        public int[] ComputePreflopStacks(int allInIndex1, int allInIndex2, int allInIndex3)
        {
            int[] stacks = ComputeInitialStacksAfterPosting();

            IPlayer player1 = Players[allInIndex1];
            IPlayer player2 = Players[allInIndex2];
            IPlayer player3 = Players[allInIndex3];

            int postedAmount1 = player1.Ante + player1.Blind;
            int postedAmount2 = player2.Ante + player2.Blind;
            int postedAmount3 = player3.Ante + player3.Blind;

            // These are the chip totals before posting. Only the player with the largest total
            // keeps chips, namely his excess over the second largest, and the other two end at 0.
            // With totals 1000, 1500 and 1200, the 1500 player keeps 300.
            int diff1 = stacks[allInIndex1] + postedAmount1;
            int diff2 = stacks[allInIndex2] + postedAmount2;
            int diff3 = stacks[allInIndex3] + postedAmount3;

            if (diff1 < diff2)
            {
                if (diff2 <= diff3)
                {
                    stacks[allInIndex3] -= diff2 - postedAmount3;
                    stacks[allInIndex2] -= diff2 - postedAmount2;
                    stacks[allInIndex1] = 0;
                }
                else if (diff1 < diff3)
                {
                    stacks[allInIndex2] -= diff3 - postedAmount2;
                    stacks[allInIndex3] -= diff3 - postedAmount3;
                    stacks[allInIndex1] = 0;
                }
                else
                {
                    stacks[allInIndex2] -= diff1 - postedAmount2;
                    stacks[allInIndex1] -= diff1 - postedAmount1;
                    stacks[allInIndex3] = 0;
                }
            }
            else
            {
                if (diff1 < diff3)
                {
                    stacks[allInIndex3] -= diff1 - postedAmount3;
                    stacks[allInIndex1] -= diff1 - postedAmount1;
                    stacks[allInIndex2] = 0;
                }
                else if (diff2 < diff3)
                {
                    stacks[allInIndex1] -= diff3 - postedAmount1;
                    stacks[allInIndex3] -= diff3 - postedAmount3;
                    stacks[allInIndex2] = 0;
                }
                else
                {
                    stacks[allInIndex1] -= diff2 - postedAmount1;
                    stacks[allInIndex2] -= diff2 - postedAmount2;
                    stacks[allInIndex3] = 0;
                }
            }

            return stacks;
        }

        /// <summary>
        /// Counts the players after the given one in the preflop order; for the third of six
        /// players the result is 3.
        /// </summary>
        public int GetPreflopPlayersLeftToActCount(IPlayer player)
        {
            int playerCountLeftToAct = 0;

            bool foundPlayer = false;

            foreach (IPlayer player1 in Players)
            {
                if (foundPlayer)
                {
                    if (player1.Name == player.Name)
                    {
                        break;
                    }

                    playerCountLeftToAct += 1;
                }
                else if (player1.Name == player.Name)
                {
                    foundPlayer = true;
                }
            }

            return playerCountLeftToAct;
        }

        /// <summary>
        /// Names a player by his position counted from the end of the list. Without a small blind,
        /// the last three are big blind, button and cut-off; otherwise the last four are big blind,
        /// small blind, button and cut-off. Anyone else is UTG for index 0 or UTG+index, such as
        /// UTG+1 for index 1.
        /// </summary>
        public string GetDefaultPlayerName(IPlayer player)
        {
            string name;
            int playerCount = Players.Count;
            if (SmallBlindEliminated)
            {
                int lastStreetOffset = playerCount - player.Index;
                switch (lastStreetOffset)
                {
                    case 1:
                        name = POS_BigBlind;
                        break;
                    case 2:
                        name = POS_Button;
                        break;
                    case 3:
                        name = POS_CutOff;
                        break;
                    default:
                        {
                            if (0 == player.Index)
                            {
                                name = POS_UnderTheGun;
                            }
                            else
                            {
                                name = string.Format("{0}+{1}", POS_UnderTheGun, player.Index);
                            }
                        }
                        break;
                }
            }
            else
            {
                switch (playerCount - player.Index)
                {
                    case 1:
                        name = POS_BigBlind;
                        break;
                    case 2:
                        name = POS_SmallBlind;
                        break;
                    case 3:
                        name = POS_Button;
                        break;
                    case 4:
                        name = POS_CutOff;
                        break;
                    default:
                        {
                            if (0 == player.Index)
                            {
                                name = POS_UnderTheGun;
                            }
                            else
                            {
                                name = string.Format("{0}+{1}", POS_UnderTheGun, player.Index);
                            }
                        }
                        break;
                }
            }

            return name;
        }

        /// <summary>
        /// Renumbers seats 1 to n in list order, renames players whose names are empty or position
        /// labels, and reassigns the blind and button roles by position. Any name starting with UTG
        /// is treated as a label and replaced.
        /// </summary>
        public void AutoRenamePlayers()
        {
            for (int i = 0; i < _players.Count; i++)
            {
                IPlayer player = _players[i];
                player.Seat = i + 1;
                if (string.Empty == player.Name ||
                    POS_BigBlind == player.Name ||
                    POS_SmallBlind == player.Name ||
                    POS_Button == player.Name ||
                    POS_CutOff == player.Name ||
                    player.Name.StartsWith(POS_UnderTheGun))
                {
                    player.Name = GetDefaultPlayerName(player);
                }
            }

            // Roles follow the end of the list: the big blind is last. Without a small blind, the
            // button is also the last player. Heads-up, the second-last player is both small blind
            // and button. Otherwise the small blind is second-last and the button third-last.
            BigBlindPlayer = Players[Players.Count - 1];
            if (SmallBlindEliminated)
            {
                SmallBlindPlayer = null;
                ButtonPlayer = Players[Players.Count - 1];
            }
            else
            {
                if (2 == Players.Count)
                {
                    SmallBlindPlayer = Players[Players.Count - 2];
                    ButtonPlayer = Players[Players.Count - 2];
                }
                else
                {
                    SmallBlindPlayer = Players[Players.Count - 2];
                    ButtonPlayer = Players[Players.Count - 3];
                }
            }
        }

        /// <summary>
        /// Inserts without renaming or reassigning roles; callers that need those must follow with
        /// AutoRenamePlayers.
        /// </summary>
        public IPlayer InsertPlayer(int index, string name, int seat, int stack)
        {
            IPlayer player = new Player(this, name, seat, stack);
            _players.Insert(index, player);
            ClearPlayerIndexes();

            return player;
        }

        /// <summary>
        /// Appends a player with the tournament's starting stack as the new big blind, then renames
        /// players and reassigns roles.
        /// </summary>
        public IPlayer AddPlayer()
        {
            IPlayer player = new Player(this, string.Empty, 0, 0);
            _players.Add(player);
            ClearPlayerIndexes();

            player.Name = GetDefaultPlayerName(player);
            player.Stack = Tournament.StartingStackSize;

            BigBlindPlayer = player;
            AutoRenamePlayers();

            return player;
        }

        /// <summary>
        /// A negative index appends. Otherwise a player with a stack of 1000 is inserted before the
        /// one at index, and AutoRenamePlayers then sets the roles by position.
        /// </summary>
        public IPlayer InsertPlayer(int index)
        {
            if (0 > index)
            {
                return AddPlayer();
            }
            IPlayer nextPlayer = Players[index];
            IPlayer hero = Hero;
            bool heroButton = null != SmallBlindPlayer && SmallBlindPlayer.Name == nextPlayer.Name;
            bool heroSmallBlindInsert = null != BigBlindPlayer && BigBlindPlayer.Name == nextPlayer.Name;

            IPlayer player = new Player(this, string.Empty, 0, 0);
            _players.Insert(index, player);
            ClearPlayerIndexes();

            player.Name = GetDefaultPlayerName(player);
            player.Stack = 1000;
            if (heroButton)
            {
                ButtonPlayer = player;
            }
            else if (heroSmallBlindInsert)
            {
                SmallBlindPlayer = player;
            }

            AutoRenamePlayers();

            return player;
        }

        /// <summary>
        /// Removes a player, then renames players and reassigns roles by position. The hero or
        /// button moves to the player who took the removed index, or to the new last player when
        /// the last one was removed. Removing a blind reassigns the button and blinds again.
        /// </summary>
        public void DeletePlayer(IPlayer player)
        {
            int index = player.Index;
            IPlayer hero = Hero;
            bool heroRemove = Hero == player;
            bool heroButton = ButtonPlayer == player;
            bool heroSmallBlind = null != SmallBlindPlayer && SmallBlindPlayer.Name == player.Name;
            bool heroBigBlind = null != BigBlindPlayer && BigBlindPlayer.Name == player.Name;

            Players.Remove(player);
            ClearPlayerIndexes();

            AutoRenamePlayers();

            if (heroRemove)
            {
                // After removal, the player who slid into the deleted index takes over the role.
                // If the last player was removed, the new last player takes over.
                Hero = (index == Players.Count) ? Players[index - 1] : Players[index];
            }
            if (heroButton)
            {
                ButtonPlayer = (index == Players.Count) ? Players[index - 1] : Players[index];
            }
            else if (heroSmallBlind)
            {
                ButtonPlayer = (1 == index) ? Players[0] : Players[index - 1];
                SmallBlindPlayer = (1 == index) ? Players[0] : Players[index];
            }
            else if (heroBigBlind)
            {
                ButtonPlayer = (2 == Players.Count) ? Players[0] : Players[Players.Count - 3];
                SmallBlindPlayer = Players[Players.Count - 2];
                BigBlindPlayer = Players[Players.Count - 1];
            }
        }

        /// <summary>
        /// First player with the seat, or null.
        /// </summary>
        public IPlayer FindPlayerBySeat(int seat)
        {
            IEnumerable<IPlayer> players = Players.Where<IPlayer>(p => p.Seat == seat);
            if (0 < players.Count())
            {
                return players.First<IPlayer>();
            }

            return null;
        }

        Dictionary<string, IPlayer> _playerNames;
        /// <summary>
        /// Name-to-player cache filled by FindPlayerByName.
        /// </summary>
        Dictionary<string, IPlayer> PlayerNames
        {
            get
            {
                if (_playerNames == null)
                {
                    _playerNames = new Dictionary<string, IPlayer>();
                }

                return _playerNames;
            }
        }

        /// <summary>
        /// Shared ascending-stack comparer, used to sort the active players for side pots.
        /// </summary>
        static PlayerStackComparer _playerStackComparer = new PlayerStackComparer();

        /// <summary>
        /// Orders player actions by where each player's first bet appears on _street; null actions
        /// compare equal.
        /// </summary>
        private class ActionComparer : IComparer<IPlayerAction>
        {
            private Street _street;
            private Game _game;

            private Street Street
            {
                get
                {
                    return _street;
                }
                set
                {
                    _street = value;
                }
            }

            public ActionComparer(Game game)
            {
                _game = game;
            }

            int IComparer<IPlayerAction>.Compare(IPlayerAction action1, IPlayerAction action2)
            {
                if (null == action1 || null == action2)
                {
                    return 0;
                }

                IPlayer player1 = action1.Player;
                IPlayer player2 = action2.Player;

                if (null != _game)
                {
                    if (_game.GetFirstPlayerBetActionIndex(player1, _street) > _game.GetFirstPlayerBetActionIndex(player2, _street))
                    {
                        return 1;
                    }
                    else if (_game.GetFirstPlayerBetActionIndex(player1, _street) < _game.GetFirstPlayerBetActionIndex(player2, _street))
                    {
                        return -1;
                    }
                }

                return 0;
            }
        }

        /// <summary>
        /// Ascending by stack; the same instance or equal stacks compare equal.
        /// </summary>
        private class PlayerStackComparer : IComparer<IPlayer>
        {
            int IComparer<IPlayer>.Compare(IPlayer player1, IPlayer player2)
            {
                if (player1 == player2)
                {
                    return 0;
                }

                if (player1.Stack < player2.Stack)
                {
                    return -1;
                }

                if (player1.Stack > player2.Stack)
                {
                    return 1;
                }

                return 0;
            }
        }

        /// <summary>
        /// Orders winners for odd-chip assignment: the small blind first, then the big blind, then
        /// by the index of each player's first preflop bet.
        /// </summary>
        private class PlayerPositionComparer : IComparer<IPlayer>
        {
            private Game _game;

            public PlayerPositionComparer(Game game)
            {
                _game = game;
            }

            int IComparer<IPlayer>.Compare(IPlayer player1, IPlayer player2)
            {
                if (player1 == player2)
                {
                    return 0;
                }

                IGame game = player1.Game;

                //
                // special handling of the Small and Big Blind
                // 
                if (game.SmallBlindPlayer == player1)
                {
                    return -1;
                }
                else if (game.SmallBlindPlayer == player2)
                {
                    return 1;
                }
                else if (game.BigBlindPlayer == player1)
                {
                    return -1;
                }
                else if (game.BigBlindPlayer == player2)
                {
                    return 1;
                }

                if (null != _game)
                {
                    if (_game.GetFirstPlayerBetActionIndex(player1, Street.PreFlop) > _game.GetFirstPlayerBetActionIndex(player2, Street.PreFlop))
                    {
                        return 1;
                    }
                    else if (_game.GetFirstPlayerBetActionIndex(player1, Street.PreFlop) < _game.GetFirstPlayerBetActionIndex(player2, Street.PreFlop))
                    {
                        return -1;
                    }
                }

                return 0;
            }
        }

        private PlayerPositionComparer _playerPositionComparer;

        private PlayerPositionComparer PositionComparer
        {
            get
            {
                if (null == _playerPositionComparer)
                {
                    _playerPositionComparer = new PlayerPositionComparer(this);
                }

                return _playerPositionComparer;
            }
        }

        /// <summary>
        /// Returns the player in the smallest seat above seat, wrapping to the smallest seat below
        /// it when none is higher. Here previousPlayer holds the higher candidate and nextPlayer
        /// the wrapped one. With seats 1, 3 and 6, seat 3 gives 6 and seat 6 gives 1.
        /// </summary>
        private IPlayer FindNextPlayer(int seat)
        {
            IPlayer previousPlayer = null;
            IPlayer nextPlayer = null;
            foreach (IPlayer player in Players)
            {
                if (player.Seat != seat)
                {
                    if (player.Seat > seat)
                    {
                        if (null == previousPlayer || player.Seat < previousPlayer.Seat)
                        {
                            previousPlayer = player;
                        }
                    }
                    else
                    {
                        if (null == nextPlayer || player.Seat < nextPlayer.Seat)
                        {
                            nextPlayer = player;
                        }
                    }
                }
            }

            if (null == previousPlayer)
            {
                return nextPlayer;
            }

            return previousPlayer;
        }

        /// <summary>
        /// Returns the strongest first action among the players before the hero, by the enum's
        /// numeric order over Fold, Check, Call, RaiseTo and Push. It is None when no earlier
        /// player has one of these.
        /// </summary>
        public ActionType GetPreviousAction()
        {
            ActionType previousAction = ActionType.None;

            foreach (IPlayer player in Players)
            {
                if (player.Name == Hero.Name)
                {
                    break;
                }

                switch (player.FirstAction.ActionType)
                {
                    case ActionType.Fold:
                        if (previousAction < ActionType.Fold)
                        {
                            previousAction = ActionType.Fold;
                        }
                        break;
                    case ActionType.Check:
                        if (previousAction < ActionType.Check)
                        {
                            previousAction = ActionType.Check;
                        }
                        break;
                    case ActionType.Call:
                        if (previousAction < ActionType.Call)
                        {
                            previousAction = ActionType.Call;
                        }
                        break;
                    case ActionType.RaiseTo:
                        if (previousAction < ActionType.RaiseTo)
                        {
                            previousAction = ActionType.RaiseTo;
                        }
                        break;
                    case ActionType.Push:
                        if (previousAction < ActionType.Push)
                        {
                            previousAction = ActionType.Push;
                        }
                        break;
                }
            }

            return previousAction;
        }

        public void SetAction(string playerID, ActionType action)
        {
            SetAction(playerID, action, 0);
        }

        /// <summary>
        /// Normalizes a requested action against the amount to call. A Raise is an increment on top
        /// of that amount: with 100 to call, a raise of 200 becomes RaiseTo 300, or a Push at the
        /// stack when the stack is reached. A Call is raised to at least the amount to call and
        /// capped at the stack. Unknown player names do nothing.
        /// </summary>
        public void SetAction(string playerID, ActionType action, int amount)
        {
            IPlayer player = FindPlayerByName(playerID);
            if (null == player)
            {
                return;
            }

            int amountToCall = ComputeAmountToCall(player);
            if (ActionType.Raise == action)
            {
                amount += amountToCall;
                if (amount >= player.Stack)
                {
                    amount = player.Stack;
                    action = ActionType.Push;
                }
                else
                {
                    action = ActionType.RaiseTo;
                }
            }
            else if (ActionType.Call == action)
            {
                if (amountToCall >= amount)
                {
                    amount = amountToCall;
                }

                if (amount > player.Stack)
                {
                    amount = player.Stack;
                }
            }
        }

        /// <summary>
        /// Looks a player up by name through the cache, then by exact match, and for one tournament
        /// site type by the first four characters. Any match found is cached, and null or empty
        /// names give null.
        /// </summary>
        public override IPlayer FindPlayerByName(string name)
        {
            if (string.IsNullOrEmpty(name))
            {
                return null;
            }

            IPlayer foundPlayer = null;
            if (PlayerNames.TryGetValue(name, out foundPlayer))
            {
                return foundPlayer;
            }

            IEnumerable<IPlayer> players = Players.Where<IPlayer>(p => p.Name == name);
            if (0 < players.Count())
            {
                foundPlayer = players.First<IPlayer>();
                PlayerNames[name] = foundPlayer;
            }

            if (null == foundPlayer && null != Tournament && PokerSiteType.SharkTournamentHost == Tournament.PokerSiteID)
            {
                players = Players.Where<IPlayer>(p => (0 == string.Compare(p.Name, 0, name, 0, 4)));
                if (0 < players.Count())
                {
                    foundPlayer = players.First<IPlayer>();
                    PlayerNames[name] = foundPlayer;
                }
            }

            return foundPlayer;
        }

        /// <summary>
        /// Chips still owed to complete the big blind: the full big blind for most players, the
        /// difference for the small blind (100 minus 50 gives 50), and zero for the big blind.
        /// </summary>
        public int GetAmountToCompleteBlind(IPlayer player)
        {
            int blind = BigBlindPlayer.Blind;

            if (SmallBlindPlayer == player)
            {
                blind = BigBlindPlayer.Blind - SmallBlindPlayer.Blind;
            }
            else if (BigBlindPlayer == player)
            {
                blind = 0;
            }

            return blind;
        }

        /// <summary>
        /// Sum of every player's ante and blind.
        /// </summary>
        public int GetInitialPotSize()
        {
            int initialPotSize = 0;

            foreach (IPlayer player in _players)
            {
                initialPotSize += (player.Ante + player.Blind);
            }

            return initialPotSize;
        }

        /// <summary>
        /// Index of the player's first PlayerBet action on the street, or -1.
        /// </summary>
        private int GetFirstPlayerBetActionIndex(IPlayer player, Street street)
        {
            int firstPlayerBetActionIndex = -1;

            List<IAction> streetActions = Actions[(int)street];
            for (int i = 0; i < streetActions.Count; i++)
            {
                IAction action = streetActions[i];
                if (ActionType.PlayerBet == (ActionType.PlayerBet & action.ActionType) && ((IPlayerAction)action).Player == player)
                {
                    firstPlayerBetActionIndex = i;
                    break;
                }
            }

            return firstPlayerBetActionIndex;
        }

        public override IPlayerAction GetLastPlayerAction(IPlayer player)
        {
            IPlayerAction playerAction = null;
            // The lookup runs in the loop's increment: each pass searches street i and then
            // decrements, so streets are tried from River down to PreFlop and the loop stops at
            // the first hit.
            for (int i = (int)Street.River; (int)Street.PreFlop <= i && null == playerAction; playerAction = GetLastPlayerAction(player, i), i--)
            {
            }

            return playerAction;
        }

        /// <summary>
        /// Last bet-type action by the player on the street, searching from the end of the list
        /// and, inside action groups, from their last item.
        /// </summary>
        public IPlayerAction GetLastPlayerAction(IPlayer player, int streetIndex)
        {
            IPlayerAction playerAction = null;
            List<IAction> actions = Actions[streetIndex];
            for (int i = actions.Count - 1; 0 <= i && null == playerAction; i--)
            {
                IAction action = actions[i];
                if (action is ActionGroup)
                {
                    ActionGroup actionGroup = action as ActionGroup;
                    for (int j = actionGroup.Items.Count - 1; 0 <= j; j--)
                    {
                        IAction groupItem = actionGroup.Items[j];
                        if (
                            ActionType.Bet == (ActionType.Bet & groupItem.ActionType) &&
                            groupItem is IPlayerAction &&
                            ((IPlayerAction)groupItem).Player.Name == player.Name
                          )
                        {
                            playerAction = (IPlayerAction)groupItem;
                            break;
                        }
                    }
                }
                else if (
                    ActionType.Bet == (ActionType.Bet & action.ActionType) &&
                    action is IPlayerAction &&
                    ((IPlayerAction)action).Player.Name == player.Name
                    )
                {
                    playerAction = (IPlayerAction)action;
                    break;
                }
            }

            return playerAction;
        }

        /// <summary>
        /// Latest player action of any type by the player, searching the streets from River
        /// backwards; inside a group, the first matching item is taken.
        /// </summary>
        public IPlayerAction GetPreviousPlayerAction(IPlayer player)
        {
            IPlayerAction foundAction = null;

            for (int i = (int)Street.River; (int)Street.PreFlop <= i && null == foundAction; i--)
            {
                List<IAction> actions = Actions[i];
                for (int j = actions.Count - 1; 0 <= j && null == foundAction; j--)
                {
                    IAction action = actions[j];
                    if (action is ActionGroup)
                    {
                        ActionGroup actionGroup = action as ActionGroup;
                        foreach (IAction groupItem in actionGroup.Items)
                        {
                            if (groupItem is IPlayerAction)
                            {
                                IPlayerAction playerAction = groupItem as IPlayerAction;
                                if (playerAction.Player.Name == player.Name)
                                {
                                    foundAction = playerAction;
                                    break;
                                }
                            }
                        }
                    }
                    else if (action is IPlayerAction)
                    {
                        IPlayerAction playerAction = action as IPlayerAction;
                        if (playerAction.Player.Name == player.Name)
                        {
                            foundAction = playerAction;
                            break;
                        }
                    }
                }
            }

            return foundAction;
        }

        /// <summary>
        /// Splits the chips into the main pot and side pots using the ActivePlayers groups. Take
        /// all-in stacks of 300, 500 and 800 with contributions of 300, 500 and 500. The first pass
        /// gives 1300; the second takes the 400 above the 300 stack and leaves 900; the third finds
        /// nothing above 500. The result is 900, 400 and 0.
        /// </summary>
        public List<int> PotSizes
        {
            get
            {
                //
                // return a list of all side-pots, the main pot is in slot 0
                //
                List<int> pots = new List<int>();

                List<List<IPlayer>> activePlayers = ActivePlayers;

                if (1 == activePlayers.Count)
                {
                    int totalContributionToPot = 0;

                    foreach (IPlayer player in Players)
                    {
                        totalContributionToPot += GetTotalContributionToPot(player, Street.River);
                    }

                    pots.Add(totalContributionToPot);
                }
                else
                {
                    for (int i = 0; i < activePlayers.Count; i++)
                    {
                        int totalContributionToPot = 0;
                        List<IPlayer> contributors = activePlayers[i];

                        // The first player of the previous group has the smallest stack in it, so
                        // only contributions above his stack belong to this pot.
                        IPlayer previousPlayer = 0 < i ? activePlayers[i - 1][0] : null;
                        IPlayer currentlyActivePlayer = contributors[0];

                        foreach (IPlayer player in Players)
                        {
                            //
                            // find player's contruibution to side-pot
                            //
                            int contributeRiver = GetTotalContributionToPot(player, Street.River);
                            if (null != previousPlayer)
                            {
                                if (contributeRiver > previousPlayer.Stack)
                                {
                                    totalContributionToPot += contributeRiver - previousPlayer.Stack;
                                }
                            }
                            else
                            {
                                totalContributionToPot += contributeRiver;
                            }
                        }

                        pots.Add(totalContributionToPot);
                        if (0 < i)
                        {
                            pots[i - 1] -= totalContributionToPot;
                        }
                    }
                }


                return pots;
            }
        }

        /// <summary>
        /// Collects the players still in at the end from their last bet actions: all-in players,
        /// players who have not folded, and pre-river checkers who are first or have matched the
        /// largest total so far and hold cards. Sorted by stack, they give one group per pot: [300,
        /// 500, 800] yields [300, 500, 800], [500, 800] and [800].
        /// </summary>
        private List<List<IPlayer>> ActivePlayers
        {
            get
            {
                List<List<IPlayer>> playerGroups = new List<List<IPlayer>>();

                List<IPlayer> activePlayers = new List<IPlayer>();

                int lastStreetIndex = LastStreetIndex;
                int maxTotalAmount = 0;
                foreach (IPlayer player in Players)
                {
                    IPlayerAction playerAction = GetLastPlayerAction(player);
                    if (null == playerAction)
                    {
                        continue;
                    }

                    if (0 == playerAction.CurrentStack)
                    {
                        activePlayers.Add(player);
                    }
                    else if (Street.River != playerAction.Street && ActionType.Check == (ActionType.Check & playerAction.ActionType))
                    {
                        if (0 == activePlayers.Count || (playerAction.TotalAmount >= maxTotalAmount && 0 != player.HoleCardsID))
                        {
                            activePlayers.Add(player);
                        }
                    }
                    else if (ActionType.Fold != (ActionType.Fold & playerAction.ActionType))
                    {
                        activePlayers.Add(player);
                    }

                    if (maxTotalAmount < playerAction.TotalAmount)
                    {
                        maxTotalAmount = playerAction.TotalAmount;
                    }
                }

                if (1 < activePlayers.Count)
                {
                    activePlayers.Sort(_playerStackComparer);
                }

                playerGroups.Add(activePlayers);

                for (int i = 1; i < activePlayers.Count; i++)
                {
                    List<IPlayer> group = new List<IPlayer>();
                    for (int j = i; j < activePlayers.Count; j++)
                    {
                        group.Add(activePlayers[j]);
                    }

                    playerGroups.Add(group);
                }

                return playerGroups;
            }
        }

        /// <summary>
        /// Finds the winners of each pot group. With a full five-card board, hands are scored and
        /// ties share; players whose hole cards are not four characters or fail to evaluate are
        /// skipped. Without a full board, non-folded players with chips left win. A group with no
        /// winner makes the whole result null.
        /// </summary>
        public List<List<IPlayer>> Winners
        {
            get
            {
                List<List<IPlayer>> winners = new List<List<IPlayer>>();

                List<List<IPlayer>> eligiblePlayerGroups = ActivePlayers;

                for (int i = 0; i < eligiblePlayerGroups.Count; i++)
                {
                    List<IPlayer> currentWinners = new List<IPlayer>();
                    List<IPlayer> activePlayers = eligiblePlayerGroups[i];

                    if (1 == activePlayers.Count)
                    {
                        currentWinners.Add(activePlayers[0]);
                    }
                    else
                    {
                        if (5 == BoardCards.Count)
                        {
                            string river = BoardCardsToString;
                            uint scoreBest = 0x00000000;
                            foreach (IPlayer player in activePlayers)
                            {
                                Hand hand = null;
                                try
                                {
                                    string holeCards = string.Format("{0}{1}", player.HoleCards[0], player.HoleCards[1]);
                                    if (4 == holeCards.Length)
                                    {
                                        hand = new Hand(holeCards, river);

                                        if (hand.HandValue > scoreBest)
                                        {
                                            currentWinners.Clear();
                                            currentWinners.Add(player);
                                            scoreBest = hand.HandValue;
                                        }
                                        else if (hand.HandValue == scoreBest)
                                        {
                                            currentWinners.Add(player);
                                        }
                                    }
                                }
                                catch (Exception)
                                {
                                    // the player did not see showdown
                                }
                            }
                        }
                        else
                        {
                            foreach (IPlayer player in activePlayers)
                            {
                                IPlayerAction playerAction = GetLastPlayerAction(player);
                                if (ActionType.Fold != (ActionType.Fold & playerAction.ActionType) && 0 < playerAction.CurrentStack)
                                {
                                    currentWinners.Add(player);
                                }
                            }
                        }
                    }

                    if (1 > currentWinners.Count)
                    {
                        return null;
                    }
                    else if (1 < currentWinners.Count)
                    {
                        // Multiple winners are ordered by position, which decides who gets the odd
                        // chips in AddShowdownActions.
                        currentWinners.Sort(PositionComparer);
                    }

                    winners.Add(currentWinners);
                }

                return winners;
            }
        }

        public override string ToString()
        {
            return string.Format("Game {0}", Name);
        }

        /// <summary>
        /// Describes the hero range mask as it stands; the mask is not computed here.
        /// </summary>
        public string GetLongDescription(int maxLength)
        {
            return BradeBex.Poker.Players.HandRange.GetLongDescription(_heroHandRangeMask, maxLength);
        }

        public override void Dump(StreamWriter dw)
        {
            Dump(dw, GameDumpOption.All);
        }

        /// <summary>
        /// Writes a text report only for analyzable games: a header, the equities, the players,
        /// then the push and fold trees.
        /// </summary>
        public void Dump(StreamWriter dw, GameDumpOption dumpOption)
        {
            if (!CanAnalyze)
            {
                return;
            }

            dw.WriteLine("===================================================");
            dw.WriteLine("Site:       {0}", PokerSiteString);
            dw.WriteLine("Tournament: {0}", Tournament.Name);
            dw.WriteLine("Game:       {0}", Name);
            dw.WriteLine("Eq Push:    {0:0.0000}", EquityPush);
            dw.WriteLine("Eq Fold:    {0:0.0000}", EquityFold);
            dw.WriteLine("Hero:       {0}", Hero.Name);
            dw.WriteLine("Hole cards: {0} {1}", Hero.HoleCards[0], Hero.HoleCards[1]);
            dw.WriteLine("Flags:      {0}", FlagsString);
            dw.WriteLine("Model:      {0}", OpponentModelManager.Instance.DefaultOpponentModel.Name);
            dw.WriteLine("Players");
            foreach (IPlayer player in Players)
            {
                player.Dump(dw);
            }

            // The dumps set the push node's visibility and leave it set. After the fold dump it
            // stays hidden until an equity computation or GetHeroPushActions shows it again.
            DumpPlayerActionTree(dw, true, dumpOption);
            DumpPlayerActionTree(dw, false, dumpOption);
        }

        private string PokerSiteString
        {
            get
            {
                string pokerSiteString = Tournament.PokerSiteID.ToString();
                if (PokerSiteType.Party == Tournament.PokerSiteID)
                {
                    pokerSiteString = "Party";
                }

                return pokerSiteString;
            }
        }

        private string FlagsString
        {
            get
            {
                if (IsFinalTable.Value)
                {
                    return "ICMEquityModel";
                }

                return "ChipEquityModel";
            }
        }

        /// <summary>
        /// Writes the visible nodes with a positive global probability, starting from the push node
        /// for the push dump or from the root for the fold dump, with the push node's visibility
        /// set to match.
        /// </summary>
        private void DumpPlayerActionTree(TextWriter dw, bool heroPush, GameDumpOption dumpOption)
        {
            dw.WriteLine(heroPush ? "Start EquityHeroPush" : "Start EquityHeroFold");

            HeroPushActionNode.Visible = heroPush;

            foreach (IActionData playerAction in (heroPush ? HeroPushActionNode : PlayerActionRoot).DepthFirstEnumerator)
            {
                if (PlayerActionRoot != playerAction.Node && playerAction.Node.Visible && 0 < playerAction.GlobalProbability)
                {
                    ((PlayerActionData)playerAction).Dump(dw, dumpOption, 0);
                }
            }
        }

        /// <summary>
        /// Orders by Index first, then by Name. Past that it tests blinds, ante, hero, player
        /// count, board and blind holders, returning -1 on most differences, and finally compares
        /// the players one by one.
        /// </summary>
        public int CompareTo(IGame otherGame)
        {
            if (null == otherGame)
            {
                return -1;
            }

            if (otherGame is Game)
            {
                int otherIndex = ((Game)otherGame).Index;
                if (Index < otherIndex)
                {
                    return -1;
                }
                else if (Index > otherIndex)
                {
                    return 1;
                }
            }

            if (0 != Name.CompareTo(otherGame.Name))
            {
                return Name.CompareTo(otherGame.Name);
            }

            if (BigBlind != otherGame.BigBlind ||
                SmallBlind != otherGame.SmallBlind ||
                Ante != otherGame.Ante ||
                Hero.Name != otherGame.Hero.Name ||
                Players.Count != otherGame.Players.Count)
            {
                return -1;
            }

            if (BoardCards.Count != otherGame.BoardCards.Count)
            {
                return -1;
            }

            for (int i = 0; i < BoardCards.Count; i++)
            {
                if (BoardCards[i] != otherGame.BoardCards[i])
                {
                    return -1;
                }
            }

            if (null == BigBlindPlayer)
            {
                if (null != otherGame.BigBlindPlayer)
                {
                    return -1;
                }
            }
            else
            {
                if (null == otherGame.BigBlindPlayer)
                {
                    return 1;
                }

                if (BigBlindPlayer.Name != otherGame.BigBlindPlayer.Name)
                {
                    return -1;
                }
            }

            if (null == SmallBlindPlayer)
            {
                if (null != otherGame.SmallBlindPlayer)
                {
                    return -1;
                }
            }
            else
            {
                if (null == otherGame.SmallBlindPlayer)
                {
                    return 1;
                }

                if (SmallBlindPlayer.Name != otherGame.SmallBlindPlayer.Name)
                {
                    return -1;
                }
            }

            for (int i = 0; i < Players.Count; i++)
            {
                IPlayer player1 = Players[i];
                IPlayer player2 = otherGame.Players[i];
                int result = player1.CompareTo(player2);
                if (0 != result)
                {
                    return result;
                }
            }

            return 0;
        }

        /// <summary>
        /// Static, so it is shared by every Game instance.
        /// </summary>
        static object lockObject = new object();
    }
}
