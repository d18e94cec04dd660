/*
 * Common part of the outcomes: lazily created winner lists, a probability from the subclass, and
 * an equity computed from the final stacks the subclass supplies. Equity uses ICM dollar equity,
 * weighted by GlobalProbability, at a final table and chip equity otherwise, in both cases for the
 * hero's index. FindParentPlayerAction walks the action tree upward to find a player's latest
 * action. Dump prints the same stacks and equity.
 */
#region Using directives                              

using System;
using System.Linq;
using System.Collections.Generic;
using System.IO;

using BelteLin.Infrastructure;
using BradeBex.Interfaces.Poker;
using BradeBex.Collections.Tree;
using BradeBex.Utilities;

#endregion

namespace BradeBex.Poker.Analysis
{
  internal abstract class OutcomeBase : IOutcome
  {
    private List<int> winnerIndexes;
    private List<int> sidePotWinnerIndexes;

    protected OutcomeBase()
    {
      // -1 is what Equity returns if its first computation throws; after a later failure it
      // returns the previous result.
      equity = -1;
    }

    /// <summary>
    /// _winnerIndexes
    /// </summary>
    public List<int> WinnerIndexes
    {
      // Created on first access, so constructors can Add without setting the list up.
      get
      {
        if (winnerIndexes == null)
        {
          winnerIndexes = new List<int>();
        }

        return winnerIndexes;
      }
    }

    /// <summary>
    /// _sidePotWinnerIndexes
    /// </summary>
    public List<int> SidePotWinnerIndexes
    {
      get
      {
        if (sidePotWinnerIndexes == null)
        {
          sidePotWinnerIndexes = new List<int>();
        }

        return sidePotWinnerIndexes;
      }
    }

    public abstract double Probability { get; }

    /// <summary>
    /// The action's probability times this outcome's; for example, 0.5 and 0.3 give 0.15.
    /// </summary>
    public double GlobalProbability { get { return PlayerAction.GlobalProbability * Probability; } }

    private double equity;
    public double Equity
    {
      get
      {
        IGame game = this.PlayerAction.Player.Game;
        try
        {
          // A null IsFinalTable counts as not a final table.
          if (game.IsFinalTable.GetValueOrDefault() && game.IsFinalTable.HasValue)
          {
            equity = ICM.ComputeDollarEquity(this.Stacks, this.PlayerAction.Player.Game.Hero.Index, GlobalProbability);
          }
          else
          {
            equity = ICM.ComputeChipEquity(this.Stacks, this.PlayerAction.Player.Game.Hero.Index);
          }
        }
        catch(Exception ex)
        {
          HMLogger.Instance.Log(ex.Message);
        }
        return equity;
      }
    }

    protected abstract int[] Stacks { get; }

    public void Validate()
    {
      int stackTotal = 0;
      foreach (IPlayer playerIx in this.ParentGame.Players)
      {
        stackTotal += playerIx.Stack;
      }

      int outcomeStackTotal = 0;
      foreach (int outcomeStackIx in this.Stacks)
      {
        outcomeStackTotal += outcomeStackIx;
      }
    }

    public virtual void Dump(TextWriter dw, GameDumpOption dumpOptions, int indentLevel)
    {
      string outcomeIndent = new string(' ', (indentLevel + 2) * 2);

      dw.WriteLine("{0}Outcome      : {1}", outcomeIndent, this.ToString());

      // Details print for OutcomeDetails or any option whose value is greater.
      if (GameDumpOption.OutcomeDetails <= dumpOptions)
      {
        dw.WriteLine("{0}  Probability: {1:0.0000}", outcomeIndent, this.Probability);

        string model = string.Empty;

        // Uses the same condition as Equity's chip branch: false or null.
        if (false == ParentGame.IsFinalTable.GetValueOrDefault() || false == ParentGame.IsFinalTable.HasValue)
        {
          model = "ChipEquityMode";
        }

        if (string.Empty != model)
        {
          dw.WriteLine("{0}  Flags      : {1}", outcomeIndent, model);
        }

        dw.WriteLine("{0}  Hero index : {1}", outcomeIndent, this.PlayerAction.Player.Game.Hero.Index);
        dw.WriteLine("{0}  Stacks", outcomeIndent);
        // Each read of Stacks rebuilds the array in the subclass.
        for (int stackIx = 0; stackIx < this.Stacks.Length; stackIx++)
        {
          dw.WriteLine("{0}    {1,-10}: {2}", outcomeIndent, ParentGame.Players[stackIx].Name, this.Stacks[stackIx]);
        }

        if (ParentGame.IsFinalTable.GetValueOrDefault() && ParentGame.IsFinalTable.HasValue)
        {
          dw.Write("{0}  Payouts    : ", outcomeIndent);
          double[] payouts = ICM.Payouts; // not good because copied each time.
          for (int payoutsIx = 0; payoutsIx < payouts.Length; payoutsIx++)
          {
            dw.Write("{0}{1}", (payoutsIx > 0 ? "," : ""), payouts[payoutsIx]);
          }
        }
        // Ends the payouts line, or writes an empty line when no payouts were printed.
        dw.WriteLine();

        dw.WriteLine("{0}  Equity     : {1:0.0000}", outcomeIndent, this.Equity);
      }
    }

    protected IActionData PlayerAction { get; set; }

    protected IGame ParentGame
    {
      get { return this.PlayerAction.Player.Game; }
    }

    /// <summary>
    /// Walks from this outcome's node toward the root and stops at the first node whose action
    /// belongs to playerIndex. The root's own value is never checked.
    /// </summary>
    protected IActionData FindParentPlayerAction(int playerIndex)
    {
      DTreeNode<IActionData> playerActionNode = this.PlayerAction.Node;
      while (this.PlayerAction.Node.Root.RootNode != playerActionNode)
      {
        if (playerActionNode.Value.Player.Index == playerIndex)
        {
          break;
        }

        playerActionNode = playerActionNode.Parent;
      }

      // Reaching the root means no action by that player lies on the path, so null is returned.
      if (this.PlayerAction.Node.Root.RootNode == playerActionNode)
      {
        // Can't find the action of the playe index. The player fold in parent action.
        return null;
      }

      return playerActionNode.Value;
    }
  }
}
