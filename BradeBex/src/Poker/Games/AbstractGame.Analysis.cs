/*
 * Declares the analysis members that each derived game must implement, all of them abstract: the
 * action tree and the hero's push node, push and fold equities, hero hand ranges and diff tables,
 * status and recommendation for given hole cards, UI action lists, validation, lookups, dumping,
 * and opponent models and ranges by path or player. The only state defined here is
 * PlayerToKeepIndex, a plain settable index; every computation comes from the derived game.
 */
using System;
using System.Collections.Generic;
using System.IO;
using BelteLin.Infrastructure.Enums.Services.BradeBex;
using BradeBex.Collections.Tree;
using BradeBex.Interfaces.Poker;
using BradeBex.Interfaces.UI;

namespace BradeBex.Poker.Games
{
    /// <summary>
    /// The analysis side of IGame, which each kind of game supplies.
    /// </summary>
    public abstract partial class AbstractGame
    {
        /// <summary>Index of a player that an editor keeps when it trims the table.</summary>
        public int PlayerToKeepIndex { get; set; }

        public abstract IPlayer FirstToActPlayer { get; }

        public abstract DTreeNode<IActionData> PlayerActionRoot { get; }
        public abstract DTreeNode<IActionData> HeroPushActionNode { get; }

        /// <summary>
        /// Player's quick range rating reads EquityPush minus EquityFold through IGame right after
        /// replacing OverriddenHandRanges, and compares the difference with the hero's edge.
        /// </summary>
        public abstract double GlobalProbability { get; }
        public abstract double EquityPush { get; }
        public abstract double EquityFold { get; }

        public abstract bool FastAnalysis { get; set; }

        public abstract double ComputeEquityPush(string holeCards);
        public abstract double ComputeEquityFold(string holeCards);
        public abstract double GetHeroHandRange(bool isFinalTable);
        public abstract string GetHeroHandRangeDescription(bool isFinalTable);
        public abstract Diffs[,] HeroDiffs { get; }
        public abstract Diffs[,] HeroDiffsSlow { get; }

        public abstract bool IsQualified { get; }
        public abstract GameStatusDefs GetStatus(string holeCards);
        public abstract ActionType GetRecommendation(string holeCards);

        public abstract List<IUIAction> PreflopActions { get; }
        public abstract List<IUIAction> GetHeroPushActions(bool showOvercalls);
        public abstract List<IUIAction> GetHeroFoldActions(bool showOvercalls);

        public abstract bool Validate();
        public abstract bool Validate(List<Exception> exceptions);

        public abstract IPlayer FindPlayerByName(string name);
        public abstract IActionData FindOpenPlayerActionData(IPlayer player);
        public abstract IActionData FindCallHeroPlayerActionData(IPlayer player);
        public abstract IPlayerAction GetLastPlayerAction(IPlayer player);
        public abstract IActionData GetPlayerAction(string path);

        public abstract void Dump(StreamWriter dw);

        /// <summary>
        /// OpponentModelManager holds the models Tight, Average and Loose by name, and supplies a
        /// default for any player who has no model of his own.
        /// </summary>
        public abstract void SetOpponentModel(string path, string opponentModelName);
        public abstract void SetOpponentModel(IPlayer player, string opponentModelName);
        public abstract IHandRange GetOpponentHandRange(string path);
        public abstract void SetOpponentHandRange(string path, double includeHandRange, double excludeHandRange);
    }
}
