/*
 * Describes one poker hand set up for analysis: its tournament, blinds and ante, players, board
 * cards, a list of action lists, and a tree of action data rooted at PlayerActionRoot. Analysis
 * members fetch or compute hand equities, push and fold equities, hero hand ranges, a status and a
 * recommended ActionType for given hole cards. Several lookups take an isFinalTable flag. A string
 * path selects action data for GetPlayerAction and for the opponent model and hand range setters.
 */
namespace BradeBex.Interfaces.Poker
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.IO;
    using System.Xml.Linq;
    using BradeBex.Collections.Tree;
    using BradeBex.Interfaces.UI;
    using BelteLin.Infrastructure.Enums.Services.BradeBex;

    public interface IGame : INotifyPropertyChanged
    {
        #region events

        // for Property change notification
        event PropertyChangedEventHandler PropertyChanged;

        // when the analysis occurs
        event EventHandler AnalysisChanged;

        /// <summary>
        /// Paired notifications around computing equities for all hands; per-hand results are
        /// signalled through HandEquityComputed.
        /// </summary>
        event EventHandler AllHandEquitiesComputing;
        event EventHandler AllHandEquitiesComputed;

        // when the equity of one hand has been computed (HandEquityComputedEventArgs)
        event EventHandler HandEquityComputed;

        #endregion

        string Name { get; set; }
        string FileName { get; set; }

        // the tournament attributes
        ISWTournament Tournament { get; set; }

        // flags
        GameFlags Flags { get; set; }

        // is this the final table of a multi table game?
        bool? IsFinalTable { get; set; }
        
        // how much to ante and blind
        int BigBlind { get; set; }
        int SmallBlind { get; set; }
        int Ante { get; set; }
        bool SmallBlindEliminated { get; }

        // what time this was played
        DateTime StartTime { get; }

        // cards
        List<string> BoardCards { get; }

        bool HasPlayersSittingOut { get; set; }

        XElement HandDetails { get; set; }

        string GetSnapShot(string path);

        /// <summary>
        /// isFinalTable is the same flag the equity and hand range lookups take, and clearAllFirst
        /// selects whether existing results are cleared before computing.
        /// </summary>
        void ComputeAllHandEquities(bool isFinalTable, bool clearAllFirst);

        bool UseMultiThreading { get; set; }

        // who is playing
        List<IPlayer> Players { get; }

        // what they do
        List<List<IAction>> Actions { get; }

        // quick find of important players
        IPlayer Hero { get; set; }
        IPlayer ButtonPlayer { get; set; }
        IPlayer SmallBlindPlayer { get; set; }
        IPlayer BigBlindPlayer { get; set; }
        /// <summary>
        /// FirstToActPlayer has no setter, unlike the button and blind players above it.
        /// </summary>
        IPlayer FirstToActPlayer { get; }

        // opponent hand range overrides
        Dictionary<string, IHandRange> OverriddenHandRanges { get; set; }

        #region ActionData
        
        // tree data
        DTreeNode<IActionData> PlayerActionRoot { get; }
        DTreeNode<IActionData> HeroPushActionNode { get; }

        // game-wide analysis
        double GlobalProbability { get; }
        /// <summary>
        /// EquityPush and EquityFold are read-only game-wide values, while ComputeEquityPush and
        /// ComputeEquityFold take explicit hole cards.
        /// </summary>
        double EquityPush { get; }
        double EquityFold { get; }
        #endregion

        #region Analysis

        bool FastAnalysis { get; set; }

        IHandEquity GetHandEquity(string hand, bool isFinalTable);
        IHandEquity GetOrComputeHandEquity(string hand, bool isFinalTable);
        double ComputeEquityPush(string holeCards);
        double ComputeEquityFold(string holeCards);
        double GetHeroHandRange(bool isFinalTable);
        string GetHeroHandRangeDescription(bool isFinalTable);
        Diffs[,] HeroDiffs { get; }
        Diffs[,] HeroDiffsSlow { get; }

        bool IsQualified { get; }
        GameStatusDefs GetStatus(string holeCards);
        ActionType GetRecommendation(string holeCards);

        List<IUIAction> PreflopActions { get; }

        #endregion

        #region ActionData
        /// <summary>
        /// showOvercalls chooses whether overcall actions are included in the returned UI action
        /// lists.
        /// </summary>
        List<IUIAction> GetHeroPushActions(bool showOvercalls);
        List<IUIAction> GetHeroFoldActions(bool showOvercalls);
        #endregion


        int PlayerToKeepIndex { get; set; }

        IPlayer AddPlayer(string name, int seat, int stack);

        bool Validate();
        /// <summary>
        /// This overload takes a caller list of exceptions alongside the bool result.
        /// </summary>
        bool Validate(List<Exception> exceptions);
        bool IsValid { get; }

        void ResetAnalysis();

        // for doing quick analysis
        string HeroHoleCardsForAnalysis { get; set; }

        IPlayer FindPlayerByName(string name);
        IActionData FindOpenPlayerActionData(IPlayer player);
        IActionData FindCallHeroPlayerActionData(IPlayer player);
        IPlayerAction GetLastPlayerAction(IPlayer player);
        IActionData GetPlayerAction(string path);

        void Dump(StreamWriter dw);

        // converts from chips to big blinds
        int BigBlindsToChips(double bigBlinds);
        /// <summary>
        /// BigBlindsToChips returns whole chips as an int, but this returns a double, so fractional
        /// big blinds survive the conversion.
        /// </summary>
        double ChipsToBigBlinds(int chips);

        // model methods
        void SetOpponentModel(string path, string opponentModelName);
        /// <summary>
        /// Opponent models can be set by path or directly by player, but hand ranges only by path,
        /// with include and exclude amounts as doubles.
        /// </summary>
        void SetOpponentModel(IPlayer player, string opponentModelName);
        IHandRange GetOpponentHandRange(string path);
        void SetOpponentHandRange(string path, double includeHandRange, double excludeHandRange);
    }
}
