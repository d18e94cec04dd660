/*
 * Action payload for a game tree. Because it is its own ITreeNodeData type, each action sits in a
 * DTreeNode<IActionData> and reaches its tree position through Node. Implementations expose the
 * acting player, bet amounts and pot contribution, hand-rank bounds and hand ranges, several
 * probabilities, outcome lists and equity. The pruning flags are settable as well as readable. The
 * Find methods look up actions for a given player or an open action.
 */
namespace BradeBex.Interfaces.Poker
{
    using System.Collections.Generic;
    using BradeBex.Collections.Tree;
    using BradeBex.Interfaces.UI;

    public interface IActionData : ITreeNodeData<IActionData>
    {
        IPlayer Player { get; }
        string ActionDescription { get; }

        bool IsBeforeHero { get; }
        bool IsHero { get; }
        bool IsEditable { get; }

        bool Pruned { get; set; }
        bool SignificantBranchPruned { get; set; }
        bool TooManyActiveOpponennts { get; set; }

        ActionType ActionType { get; }
        int AmountBet { get; }
        int ContributionToPot { get; }
        int IncludeHandRank { get; }
        int ExcludeHandRank { get; }

        IHandRange HandRange { get; set; }
        IHandRange UserDefinedHandRange { get; set; }

        void InitializeHeroPush();
        void InitializeHeroFold();

        double HoldRange { get; }
        double HoldProbability { get; }
        double Probability { get; }
        double AvailableProbability { get; }
        double GlobalProbability { get; }
        double ComputeEquity();
        List<IOutcome> Outcomes { get; }
        List<IUIOutcome> UIOutcomes { get; }
        void ClearCache();

        void PruneTree();
        IActionData FindFirstPlayerAction(IPlayer player);
        IActionData FindPreviousPlayerAction(IPlayer player);
        IActionData FindOpenAction();
    }
}
