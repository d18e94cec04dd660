/*
 * Describes one result at an action node: the main pot winners, the side pot winners, its
 * probability, and the chip stacks every player ends with. Stacks rebuilds each player's
 * contribution from their nearest action up the tree, or from blind plus ante when they have none.
 * It scores main winners 2 and side pot winners 1, has PotDistributor split the pot, and applies
 * each net gain to the player's stack. At a final table, two players left with zero are separated
 * by one added chip so they do not end level.
 */
#region Using directives

using System;
using System.Linq;
using System.Collections.Generic;
using System.IO;
using System.Text;

using BelteLin.Infrastructure;
using BradeBex.Interfaces.Poker;
using BradeBex.Utilities;

#endregion

namespace BradeBex.Poker.Analysis
{
  internal class Outcome : OutcomeBase
  {
    #region Private fields                              

    private double probability;

    #endregion

    /// <summary>
    /// One main pot winner; the side pot list stays empty.
    /// </summary>
    public Outcome(IActionData playerAction, int winnerIndex, double probability)
    {
      this.PlayerAction = playerAction;
      this.WinnerIndexes.Add(winnerIndex);
      this.probability = probability;
    }

    public Outcome(IActionData playerAction, int winnerIndex, int sidePotWinnerIndex, double probability)
      : this(playerAction, winnerIndex, probability)
    {
      this.SidePotWinnerIndexes.Add(sidePotWinnerIndex);
    }

    /// <summary>
    /// A null array makes AddRange throw ArgumentNullException.
    /// </summary>
    public Outcome(IActionData playerAction, int[] winnerIndexes, double probability)
    {
      this.PlayerAction = playerAction;
      this.WinnerIndexes.AddRange(winnerIndexes);
      this.probability = probability;
    }

    public Outcome(IActionData playerAction, int[] winnerIndexes, int[] sidePotWinnerIndexes, double probability)
      : this(playerAction, winnerIndexes, probability)
    {
      this.SidePotWinnerIndexes.AddRange(sidePotWinnerIndexes);
    }

    #region IOutcome Members                              

    public override double Probability
    {
      get { return probability; }
    }

    protected override int[] Stacks
    {
      get
      {
        IPlayer playerIx = this.PlayerAction.Player;
        IGame gameIx = playerIx.Game;
        // Index i in each array stands for Players[i], matching the indexes held in the winner
        // lists.
        int[] betIncrements = new int[gameIx.Players.Count];
        int[] winTypes = new int[gameIx.Players.Count];
        int[] stacks = new int[gameIx.Players.Count];

        for (int playerActionNodeIx = 0; playerActionNodeIx < gameIx.Players.Count; playerActionNodeIx++)
        {
          IPlayer playerActionNodeValueIx = gameIx.Players[playerActionNodeIx];
          stacks[playerActionNodeIx] = playerActionNodeValueIx.Stack;

          IActionData parentPlayerActionIx = FindParentPlayerAction(playerActionNodeIx);
          if (null != parentPlayerActionIx)    // Handle parents bet when fold.
          {
            betIncrements[playerActionNodeIx] = parentPlayerActionIx.ContributionToPot;
          }
          else                // Handle blind
          {
            betIncrements[playerActionNodeIx] = playerActionNodeValueIx.Blind + playerActionNodeValueIx.Ante;
          }

          // A player in both lists scores 2. These scores feed PotDistributor, which requires a
          // top score of 2 when there are more than two players.
          if (this.WinnerIndexes.Contains(playerActionNodeIx))
          {
            winTypes[playerActionNodeIx] = 2;
          }
          else if (this.SidePotWinnerIndexes.Contains(playerActionNodeIx))
          {
            winTypes[playerActionNodeIx] = 1;
          }
          else
          {
            winTypes[playerActionNodeIx] = 0;
          }
        }

        int[] sidePotPerPlayers = PotDistributor.DistributePot(betIncrements, winTypes);

        List<int> zeroStackIndexes = new List<int>();
        for (int stackIx = 0; stackIx < stacks.Length; stackIx++)
        {
          // The net change is winnings minus contribution; for example, stack 1000, contribution
          // 300 and winnings 700 give 1400.
          stacks[stackIx] += sidePotPerPlayers[stackIx] - betIncrements[stackIx];

          if (0 == stacks[stackIx])
          {
            zeroStackIndexes.Add(stackIx);
          }
        }

        // Applies only when IsFinalTable is true. One busted player needs nothing, three or more
        // throw, and exactly two get the extra chip below.
        if (true == this.PlayerAction.Player.Game.IsFinalTable.GetValueOrDefault() && this.PlayerAction.Player.Game.IsFinalTable.HasValue && 1 < zeroStackIndexes.Count())
        {
          if (2 < zeroStackIndexes.Count())
          {
            throw new Exception("zeroStackCount > 2: " + ToString());
          }

          List<IPlayer> players = this.PlayerAction.Player.Game.Players;

          // Example: players 3 and 5 reach zero after starting with 400 and 900, so player 5 ends
          // with 1 chip. The chip is added, not taken from anyone, so the stacks then total one
          // more than the table.
          if (players[zeroStackIndexes[0]].Stack < players[zeroStackIndexes[1]].Stack)
          {
            // Last ranking player will be resolved in 1 hand of future game.
            stacks[zeroStackIndexes[1]]++;
          }
          else if (players[zeroStackIndexes[0]].Stack > players[zeroStackIndexes[1]].Stack)
          {
            // In this case.
            stacks[zeroStackIndexes[0]]++;
          }
          else
          { // runner-runner result
            // With equal starting stacks, both players get a chip and stay level, so the total
            // rises by two.
            stacks[zeroStackIndexes[0]]++;
            stacks[zeroStackIndexes[1]]++;
          }
        }

        return stacks;
      }
    }

    #endregion

    #region System.Object Members

    /// <summary>
    /// Builds the node path, followed by the main pot winners after "w=" and the side pot winners
    /// after ",spw=".
    /// </summary>
    public override string ToString()
    {
      StringBuilder sb = new StringBuilder(this.PlayerAction.Node.Path);

      if (0 < this.WinnerIndexes.Count)
      {
        sb.Append(": w=");
        for (int winnerIx = 0; winnerIx < this.WinnerIndexes.Count; winnerIx++)
        {
          if (0 < winnerIx)
          {
            sb.Append(",");
          }

          // The name comes from the winner's own action on the path when one is found, otherwise
          // from the game's player list by index.
          IActionData playerAction = FindParentPlayerAction(this.WinnerIndexes[winnerIx]);

          // 最終アクションでオールインに対してFoldしたプレイヤーが勝者になっていて、FindParentPlayerActionのチェックでのnullは正しい。
          sb.Append(null != playerAction ? playerAction.Player.Name : this.ParentGame.Players[this.WinnerIndexes[winnerIx]].Name);
        }
      }

      if (0 < this.SidePotWinnerIndexes.Count)
      {
        sb.Append(",spw=");
        for (int sidePotWinnerIx = 0; sidePotWinnerIx < this.SidePotWinnerIndexes.Count; sidePotWinnerIx++)
        {
          if (0 < sidePotWinnerIx)
          {
            sb.Append(",");
          }

          IActionData playerAction = FindParentPlayerAction(this.SidePotWinnerIndexes[sidePotWinnerIx]);

          // 最終アクションでオールインに対してFoldしたプレイヤーが勝者になっていて、FindParentPlayerActionでのチェックでのnullは正しい。
          sb.Append(null != playerAction ? playerAction.Player.Name : this.ParentGame.Players[this.SidePotWinnerIndexes[sidePotWinnerIx]].Name);
        }
      }

      return sb.ToString();
    }
    #endregion
  }
}
