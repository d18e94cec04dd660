/*
 * Models one way a poker hand could end from a given action in the game tree. The hand has a
 * main-pot winner and, optionally, a side-pot winner. From the tree it derives both the chip
 * stacks each player would hold afterward and the chance of reaching that ending. Stacks are built
 * once, on first read, by walking parent nodes from the action up to the root and moving each
 * player's pot contribution to the winners. Probability walks the same path, collects the hero's
 * action and the contending opponents, and asks the current hand ranking from HandRankingManager
 * for win rates. Both rely on a constructor having set PlayerAction and WinnerIndexes first.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using BradeBex.Interfaces.Poker;
using BradeBex.Utilities;
using BelteLin.Infrastructure;

namespace BradeBex.Poker.Analysis
{
    /// <summary>
    /// The constructors here add one main-pot winner index and, with the second constructor, one
    /// side-pot winner index; the other members read element 0 of those lists.
    /// </summary>
    class FastOutcome : OutcomeBase
    {
        /// <summary>
        /// Cached result for Stacks, indexed by player index; it stays null until ComputeStacks
        /// first runs.
        /// </summary>
        int[] stacks = null;

        public FastOutcome(IActionData playerAction, int winnerIndex)
        {
            this.PlayerAction = playerAction;
            this.WinnerIndexes.Add(winnerIndex);
        }

        public FastOutcome(IActionData playerAction, int winnerIndex, int sidePotWinnerIndex)
            : this(playerAction, winnerIndex)
        {
            this.SidePotWinnerIndexes.Add(sidePotWinnerIndex);
        }

        protected override int[] Stacks
        {
            get
            {
                // Computed lazily on first access; later reads return the same array, so later
                // changes to the tree do not alter it.
                if (stacks == null)
                {
                    ComputeStacks();
                }

                return this.stacks;
            }
        }

        private void ComputeStacks()
        {
            IPlayer hero = this.PlayerAction.Player;
            IGame game = hero.Game;

            // The ContributionToPot of winnerAction caps what the main-pot winner collects from
            // each other player.
            IActionData winnerAction = this.FindParentPlayerAction(this.WinnerIndexes[0]);
            int sidePotWinnerIndex = (0 < this.SidePotWinnerIndexes.Count) ? this.SidePotWinnerIndexes[0] : -1;
            // When no side-pot winner was given, one is inferred. Walking from this node up to but
            // not including the root, it is the non-winner whose post-blind action put in the most
            // chips, above the winner's own contribution. Example: winner in for 100, A in for
            // 300, B in for 250, so A is chosen; if nobody exceeds the winner the index stays -1.
            if (0 > sidePotWinnerIndex)
            {
                int maxContribution = winnerAction.ContributionToPot;
                for (var node = this.PlayerAction.Node; this.PlayerAction.Node.Root.RootNode != node; node = node.Parent)
                {
                    if (node.Value.Player.Index != this.WinnerIndexes[0]
                        && ActionType.BigBlind < node.Value.ActionType
                        && maxContribution < node.Value.ContributionToPot)
                    {
                        sidePotWinnerIndex = node.Value.Player.Index;
                        maxContribution = node.Value.ContributionToPot;
                    }
                }
            }

            // With an index of -1 this result is only read in branches that require i to equal the
            // side-pot index or 0 <= sidePotWinnerIndex, so it is not used then.
            IActionData sidePotWinnerAction = this.FindParentPlayerAction(sidePotWinnerIndex);

            this.stacks = new int[game.Players.Count];
            for (int i = 0; i < this.stacks.Length; i++)
            {
                this.stacks[i] = 0;
            }

            // Each seat's chips are split in layers. Up to the winner's contribution goes to the
            // main-pot winner, the part between that and the side-pot winner's contribution goes
            // to the side-pot winner, and anything above stays with the player. Example: winner in
            // for 100 (stack 100), side-pot winner in for 300 (stack 500), other player in for 250
            // (stack 400) gives winner 300, side-pot winner 400+150=550, other 150; both totals
            // are 1000.
            for (int i = 0; i < game.Players.Count; i++)
            {
                if (i == this.WinnerIndexes[0])
                {
                    // The winner's own stack goes in whole here; chips won from other seats are
                    // added as those seats are processed.
                    this.stacks[this.WinnerIndexes[0]] += winnerAction.Player.Stack;
                    continue;
                }
                else if (i == sidePotWinnerIndex)
                {
                    // The side-pot winner pays the main-pot winner only as much as the winner put
                    // in and keeps the rest of its stack.
                    this.stacks[this.WinnerIndexes[0]] += winnerAction.ContributionToPot;
                    this.stacks[sidePotWinnerIndex] += sidePotWinnerAction.Player.Stack - winnerAction.ContributionToPot;
                    continue;
                }

                // Seats with an action on the path are split by that action's ContributionToPot;
                // seats without one fall back to their posted ante plus blind in the else branch.
                IActionData playerAction = this.FindParentPlayerAction(i);
                if (playerAction != null)
                {
                    if (playerAction.ContributionToPot <= winnerAction.ContributionToPot)
                    {
                        this.stacks[this.WinnerIndexes[0]] += playerAction.ContributionToPot;
                        this.stacks[i] += playerAction.Player.Stack - playerAction.ContributionToPot;
                    }
                    else if (0 <= sidePotWinnerIndex)
                    {
                        // The player put in more than the winner: the side-pot winner takes the
                        // layer above the winner's contribution, limited by how far the player's
                        // or the side-pot winner's contribution reaches.
                        if (playerAction.ContributionToPot <= sidePotWinnerAction.ContributionToPot)
                        {
                            this.stacks[this.WinnerIndexes[0]] += winnerAction.ContributionToPot;
                            this.stacks[sidePotWinnerIndex] += playerAction.ContributionToPot - winnerAction.ContributionToPot;
                            this.stacks[i] += playerAction.Player.Stack - playerAction.ContributionToPot;
                        }
                        else
                        {
                            this.stacks[this.WinnerIndexes[0]] += winnerAction.ContributionToPot;
                            this.stacks[sidePotWinnerIndex] += sidePotWinnerAction.ContributionToPot - winnerAction.ContributionToPot;
                            this.stacks[i] += playerAction.Player.Stack - sidePotWinnerAction.ContributionToPot;
                        }
                    }
                    else
                    {
                        // No side pot exists, so everything above the winner's contribution goes
                        // back to the player.
                        this.stacks[this.WinnerIndexes[0]] += winnerAction.ContributionToPot;
                        this.stacks[i] += playerAction.Player.Stack - winnerAction.ContributionToPot;
                    }
                }
                else
                {
                    // A seat with no action on the path only has its forced bets at stake, ante
                    // plus blind, split by the same layers as above; with nothing posted the seat
                    // keeps its whole stack.
                    IPlayer player = game.Players[i];
                    if (player != null)
                    {
                        int playerBets = player.Ante + player.Blind;
                        if (0 == playerBets)
                        {
                            this.stacks[i] = player.Stack;
                        }
                        else if (playerBets <= winnerAction.ContributionToPot)
                        {
                            this.stacks[this.WinnerIndexes[0]] += playerBets;
                            this.stacks[i] += player.Stack - playerBets;
                        }
                        else if (0 <= sidePotWinnerIndex)
                        {
                            if (playerBets <= sidePotWinnerAction.ContributionToPot)
                            {
                                this.stacks[this.WinnerIndexes[0]] += winnerAction.ContributionToPot;
                                this.stacks[sidePotWinnerIndex] += playerBets - winnerAction.ContributionToPot;
                                this.stacks[i] += player.Stack - playerBets;
                            }
                            else
                            {
                                this.stacks[this.WinnerIndexes[0]] += winnerAction.ContributionToPot;
                                this.stacks[sidePotWinnerIndex] += sidePotWinnerAction.ContributionToPot - winnerAction.ContributionToPot;
                                this.stacks[i] += player.Stack - sidePotWinnerAction.ContributionToPot;
                            }
                        }
                        else
                        {
                            this.stacks[this.WinnerIndexes[0]] += winnerAction.ContributionToPot;
                            this.stacks[i] += player.Stack - winnerAction.ContributionToPot;
                        }
                    }
                }
            }

            // Chips should be conserved. The sum of starting stacks is compared with the sum of
            // result stacks, and a mismatch is logged with the game name while the computed stacks
            // are kept.
            int sumOfPlayerStacks = 0;
            foreach (IPlayer player in game.Players)
            {
                sumOfPlayerStacks += player.Stack;
            }

            int sumOfResultStacks = 0;
            for (int i = 0; i < this.stacks.Length; i++)
            {
                sumOfResultStacks += this.stacks[i];
            }
            if (sumOfPlayerStacks != sumOfResultStacks)
            {
                HMLogger.Instance.Log("Error: stack checked failed: Game=" + this.ParentGame.Name);
            }

            // Among seats that end at zero, the one with the largest starting stack is set to 1
            // when two or more are busted, so that entry differs from the other zeros. Example:
            // seats 2 and 4 end at 0 with starting stacks 200 and 300, so stacks[4] becomes 1.
            int bustedCount = 0;
            int maxStack = 0;
            int winnerCandidate = -1;
            for (int i = 0; i < this.stacks.Length; i++)
            {
                if (0 == this.stacks[i])
                {
                    bustedCount++;
                    IPlayer player = game.Players[i];
                    if (maxStack < player.Stack)
                    {
                        maxStack = player.Stack;
                        winnerCandidate = i;
                    }
                }
            }
            if (1 < bustedCount)
            {
                this.stacks[winnerCandidate] = 1;
            }
        }

        public override double Probability
        {
            get
            {
                // If the include and exclude bounds of the acting player's range map to the same
                // hand rank, the outcome gets probability 0 and no win rate is computed.
                HandRanking hr = HandRankingManager.Instance.CurrentHandRanking;
                if (hr.ToHandRank(this.PlayerAction.HandRange.IncludeRange) == hr.ToHandRank(this.PlayerAction.HandRange.ExcludeRange))
                {
                    return 0.0;
                }

                return ComputeWinRate();
            }
        }

        /// <summary>
        /// Returns 1.0 when the path yields a hero action with no contenders. Otherwise it returns
        /// the main-pot win rate, multiplied by a side-pot win rate in three-way spots where a
        /// side-pot winner is set.
        /// </summary>
        private double ComputeWinRate()
        {
            IPlayer hero = this.PlayerAction.Player;
            IGame game = hero.Game;

            // An empty normalized hand makes the heads-up lookups use the hero's range in place of
            // concrete cards.
            string hand = DeckUtil.NormalizeHand(this.ParentGame.HeroHoleCardsForAnalysis);
            IActionData winnerAction = null;
            List<IActionData> loserActions = new List<IActionData>();

            // Walking upward, each later-visited hero action past the big blind overwrites
            // winnerAction, so it ends as the earliest such hero action on the path. Hero actions
            // past dealing but not past the big blind are skipped. Other actions count as
            // contenders when all-in (stack no greater than contribution) or when matching the
            // largest contribution seen so far. Inserting at index 0 leaves loserActions in hand
            // order, earliest first.
            int maxContribution = 0;
            for (var node = this.PlayerAction.Node; this.PlayerAction.Node.Root.RootNode != node; node = node.Parent)
            {
                IActionData nodeValue = node.Value;
                if (null == nodeValue.Player)
                {
                    continue;
                }

                if (nodeValue.IsHero && ActionType.DealHoleCards < nodeValue.ActionType)
                {
                    if (ActionType.BigBlind < nodeValue.ActionType)
                    {
                        if (maxContribution < nodeValue.ContributionToPot)
                        {
                            maxContribution = nodeValue.ContributionToPot;
                        }

                        winnerAction = nodeValue;
                    }
                }
                else if (nodeValue.Player.Stack <= nodeValue.ContributionToPot || maxContribution <= nodeValue.ContributionToPot)
                {
                    if (maxContribution < nodeValue.ContributionToPot)
                    {
                        maxContribution = nodeValue.ContributionToPot;
                    }

                    loserActions.Insert(0, nodeValue);
                }
            }

            double winRate = 1.0;
            if (null != winnerAction)
            {
                // The first GetWinRate argument picks which of the passed hands wins. It is 0 when
                // the hero is the main-pot winner; otherwise it is the position of the winning
                // opponent's range in the arguments that follow.
                switch(loserActions.Count)
                {
                    case 0:
                        break;

                    case 1:
                        if (winnerAction.Player.Index == this.WinnerIndexes[0])
                        {
                            if (string.Empty == hand)
                            {
                                winRate = GetWinRate(0, winnerAction.HandRange, loserActions[0].HandRange);
                            }
                            else
                            {
                                winRate = GetWinRate(0, hand, loserActions[0].HandRange);
                            }
                        }
                        else
                        {
                            if (string.Empty == hand)
                            {
                                winRate = GetWinRate(1, winnerAction.HandRange, loserActions[0].HandRange);
                            }
                            else
                            {
                                winRate = GetWinRate(1, hand, loserActions[0].HandRange);
                            }
                        }
                        break;

                    case 2:
                        if (winnerAction.Player.Index == this.WinnerIndexes[0])
                        {
                            // In a three-way spot the main-pot rate is multiplied by a heads-up
                            // side-pot rate between the two players who did not win the main pot.
                            // Index 0 is passed when the first of those two, hero or range, takes
                            // the side pot.
                            winRate = GetWinRate(0, hand, loserActions[0].HandRange, loserActions[1].HandRange);
                            if (0 < this.SidePotWinnerIndexes.Count)
                            {
                                if (loserActions[0].Player.Index == this.SidePotWinnerIndexes[0])
                                {
                                    winRate *= GetWinRate(0, loserActions[0].HandRange, loserActions[1].HandRange);
                                }
                                else
                                {
                                    winRate *= GetWinRate(0, loserActions[1].HandRange, loserActions[0].HandRange);
                                }
                            }
                        }
                        else if (loserActions[0].Player.Index == this.WinnerIndexes[0])
                        {
                            winRate = GetWinRate(1, hand, loserActions[0].HandRange, loserActions[1].HandRange);
                            if (0 < this.SidePotWinnerIndexes.Count)
                            {
                                if (winnerAction.Player.Index == this.SidePotWinnerIndexes[0])
                                {
                                    winRate *= GetWinRate(0, hand, loserActions[1].HandRange);
                                }
                                else
                                {
                                    winRate *= GetWinRate(1, hand, loserActions[1].HandRange);
                                }
                            }
                        }
                        else
                        {
                            winRate = GetWinRate(2, hand, loserActions[0].HandRange, loserActions[1].HandRange);
                            if (0 < this.SidePotWinnerIndexes.Count)
                            {
                                if (winnerAction.Player.Index == this.SidePotWinnerIndexes[0])
                                {
                                    winRate *= GetWinRate(0, hand, loserActions[0].HandRange);
                                }
                                else
                                {
                                    winRate *= GetWinRate(1, hand, loserActions[0].HandRange);
                                }
                            }
                        }
                        break;

                    default:
                        // With more than two contenders no table lookup is made; an even share
                        // across them and the hero is assumed.
                        winRate = 1.0 / (loserActions.Count + 1);
                        break;
                }
            }
            else
            {
                // The hero has no deciding action on the path, so the rate comes from the
                // contending opponents alone.
                switch (loserActions.Count)
                {
                    case 1:
                        // A single contender whose action type includes the DealHoleCards flag
                        // gets an even share over itself and the nodes reached through Previous.
                        // Example: three previous nodes give 1/4. When this node's parent is the
                        // root the loop does not run and the rate stays 1.
                        if (ActionType.DealHoleCards == (ActionType.DealHoleCards & loserActions[0].ActionType))
                        {
                            int multiplier = 0;
                            for (var previous = loserActions[0].Node.Previous;
                                null != previous && this.PlayerAction.Node.Root.RootNode != this.PlayerAction.Node.Parent && this.PlayerAction.Node.Root.RootNode != previous;
                                previous = previous.Previous)
                            {
                                multiplier++;
                            }
                            winRate = 1.0 / (multiplier + 1);
                        }
                        break;

                    case 2:
                        // Two contenders are handled as heads-up, with the main-pot winner's range
                        // passed first and index 0.
                        if (loserActions[0].Player.Index == this.WinnerIndexes[0])
                        {
                            winRate = GetWinRate(0, loserActions[0].HandRange, loserActions[1].HandRange);
                        }
                        else
                        {
                            winRate = GetWinRate(0, loserActions[1].HandRange, loserActions[0].HandRange);
                        }
                        break;

                    // Zero or more than two contenders give an even share over the outcomes listed
                    // on the current node.
                    default:
                        winRate = 1.0 / this.PlayerAction.Node.Value.Outcomes.Count;
                        break;
                }
            }

            return winRate;
        }

        /// <summary>
        /// Each overload converts every IHandRange into its include and exclude ranks with the
        /// current ranking. It forwards them pair by pair after the winner position and, when
        /// given, the concrete hand.
        /// </summary>
        private double GetWinRate(int winnerIndex, IHandRange handRange1, IHandRange handRange2)
        {
            return HandRankingManager.Instance.CurrentHandRanking.GetWinRate(winnerIndex,
                            HandRankingManager.Instance.CurrentHandRanking.ToHandRank(handRange1.IncludeRange),
                            HandRankingManager.Instance.CurrentHandRanking.ToHandRank(handRange1.ExcludeRange),
                            HandRankingManager.Instance.CurrentHandRanking.ToHandRank(handRange2.IncludeRange),
                            HandRankingManager.Instance.CurrentHandRanking.ToHandRank(handRange2.ExcludeRange));
        }

        private double GetWinRate(int winnerIndex, string hand, IHandRange handRange1)
        {
            return HandRankingManager.Instance.CurrentHandRanking.GetWinRate(winnerIndex,
                            hand,
                            HandRankingManager.Instance.CurrentHandRanking.ToHandRank(handRange1.IncludeRange),
                            HandRankingManager.Instance.CurrentHandRanking.ToHandRank(handRange1.ExcludeRange));
        }

        private double GetWinRate(int winnerIndex, string hand, IHandRange handRange1, IHandRange handRange2)
        {
            return HandRankingManager.Instance.CurrentHandRanking.GetWinRate(winnerIndex,
                            hand,
                            HandRankingManager.Instance.CurrentHandRanking.ToHandRank(handRange1.IncludeRange),
                            HandRankingManager.Instance.CurrentHandRanking.ToHandRank(handRange1.ExcludeRange),
                            HandRankingManager.Instance.CurrentHandRanking.ToHandRank(handRange2.IncludeRange),
                            HandRankingManager.Instance.CurrentHandRanking.ToHandRank(handRange2.ExcludeRange));
        }

        /// <summary>
        /// Produces the node path, then ": w=" and the main-pot winner's name when that index is
        /// non-negative, then ",spw=" and the side-pot winner's name when one is set, e.g. "path:
        /// w=Name,spw=Name".
        /// </summary>
        public override string ToString()
        {
            StringBuilder sb = new StringBuilder(this.PlayerAction.Node.Path);
            if (0 <= this.WinnerIndexes[0])
            {
                IActionData action = this.FindParentPlayerAction(this.WinnerIndexes[0]);
                sb.Append(": w=" + action.Player.Name);
            }

            if (0 < this.SidePotWinnerIndexes.Count)
            {
                IActionData action = this.FindParentPlayerAction(this.SidePotWinnerIndexes[0]);
                sb.Append(",spw=" + action.Player.Name);
            }

            return sb.ToString();
        }
    }
}
