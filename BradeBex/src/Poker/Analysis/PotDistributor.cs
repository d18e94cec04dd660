using System;
using System.Linq;
using System.Collections.Generic;

using BelteLin.Infrastructure;
using BradeBex.Utilities;

namespace BradeBex.Poker.Analysis
{
  public static class PotDistributor
  {
    /// <summary>
    /// Returns each player's winnings from their bets; handScores 2 wins the main pot, 1 a side
    /// pot, 0 nothing. Needs 2 to 10 players.
    /// </summary>
    public static int[] DistributePot(int[] bets, int[] handScores)
    {
      if (null == bets)
      {
        throw new ArgumentException("bets cannot be null.");
      }
      if (2 > bets.Length || 10 < bets.Length)
      {
        throw new ArgumentException("bets length must from 2 to 10.");
      }

      if (null == handScores)
      {
        throw new ArgumentException("handScores cannot be null.");
      }
      if (bets.Length != handScores.Length)
      {
        throw new ArgumentException("handScores length must equal bets length.");
      }

      // With three or more players someone must hold score 2, or no winner would be found for the
      // first pot.
      if (2 < handScores.Length && 2 != handScores.Max())
      {
        throw new ArgumentException("Max handsScores must be equal to 2.");
      }

      int[] betBalances = new int[bets.Length];
      Array.Copy(bets, betBalances, bets.Length);

      int[] handScoreBalances = new int[handScores.Length];
      Array.Copy(handScores, handScoreBalances, handScores.Length);
      
      int[] distributedPot = new int[betBalances.Length];

      //----------------------------------------------------------
      // Refund the bet after the second largest all-in bet
      //
      // N.B. you can skip this step if you don't want data like this
      //----------------------------------------------------------

      int[] betBalancesSorted = new int[betBalances.Length];
      Array.Copy(betBalances, betBalancesSorted, betBalances.Length);
      Array.Sort(betBalancesSorted);
      Array.Reverse(betBalancesSorted);
      // An uncalled top bet is refunded: bets 500, 300, 100 give the largest better back 200 and
      // leave 300 at stake.
      if (betBalancesSorted[0] > betBalancesSorted[1])
      {
        int iMax = Array.IndexOf(betBalances, betBalancesSorted[0]);
        distributedPot[iMax] = betBalancesSorted[0] - betBalancesSorted[1];
        betBalances[iMax] = betBalancesSorted[1];
      }

      //----------------------------------------------------------
      // Distribute all pots of winning hands starting with
      // the smallest and proceeding
      //----------------------------------------------------------

      while (0 < betBalances.Sum())
      {
        // make a single pot of the smallest winning hand
        int handScorePot = handScoreBalances.Where((score, i) => 0 < betBalances[i]).Max();

        // first count the winners
        List<int> winners = new List<int>();
        // Starts from the largest balance and drops to the smallest live winner balance, which
        // caps each player's input to this pot.
        int minBetBalance = betBalances.Max();                      
        for (int iPlayer = 0; iPlayer < handScoreBalances.Length; iPlayer++)
        {
          // Players who have run out of balance are skipped; they have no stake left in this or
          // later pots.
          if (0 < betBalances[iPlayer] && handScoreBalances[iPlayer] == handScorePot)
          {
            winners.Add(iPlayer);
            if (minBetBalance > betBalances[iPlayer])
            {
              minBetBalance = betBalances[iPlayer];
            }
          }
        }

        // distribute win hand's pot as evenly as possible
        // saving the odd chips for later
        // accumulate distributed wins in distributedPot
        int subPot = 0;
        for (int iPlayer = 0; iPlayer < betBalances.Length; iPlayer++)
        {
          // Every player, winner or not, puts in up to the cap; 300, 300, 100 with a cap of 100
          // makes a pot of 300.
          int contribution = Math.Min(betBalances[iPlayer], minBetBalance);

          subPot += contribution;

          // subtract each all-in contribution as it is added to the pot
          betBalances[iPlayer] -= contribution;
        }

        // this code is to distribute subPot accurately
        int winnerShare = subPot / winners.Count; 

        for (int iWinner = 0; iWinner < winners.Count; iWinner++)
        {
          distributedPot[winners[iWinner]] += winnerShare;
        }

        // What is left is the odd chips; 301 split three ways gives 100 each with 1 over.
        subPot -= winnerShare * winners.Count;

        //----------------------------------------------------------
        // Distribute odd chips after dealing out winnings
        // Start with winners closest after button
        //----------------------------------------------------------
        for (int iWinner = 0; 0 < subPot && iWinner < winners.Count; subPot--, iWinner++)
        {
          // Odd chips go one at a time to winners in index order.
          if (0 < subPot)
          {
            distributedPot[winners[iWinner]]++;
          }
        }

        //----------------------------------------------------------
        // Remove the all-in marker from the winning hand
        // so it doesn't win a side pot
        //----------------------------------------------------------
        foreach (int winnerIndex in winners)
        {
          // Lowering drained winners' scores lets the side pot winners (score 1) reach the top
          // score in the next pass.
          if (0 == betBalances[winnerIndex])
          {
            handScoreBalances[winnerIndex]--;
          }
        }
      }

      return distributedPot;

    }
  }
}
