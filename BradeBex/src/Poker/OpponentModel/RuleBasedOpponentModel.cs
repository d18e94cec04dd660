using System;
using BradeBex.Interfaces.Poker;
using BradeBex.Utilities;

namespace BradeBex.Poker.OpponentModel
{
    /// <summary>
    /// Estimates a player's all-in range from stacks and pot odds, scaled by the model's
    /// looseness (1 for an average player).
    /// An open push is made with 6 / (S n) of all hands: S is the effective stack in big blinds
    /// counting the antes into the blinds (pot = 1.5 big blinds), n the number of players left to
    /// act. So 10 big blinds give 60% from the small blind and 30% from the button.
    /// A call is made with e^(-10 (q - 0.35)) of all hands, q being the share of the pot after the
    /// call that the call costs: calling 9 big blinds into 20 (q = 0.45) gives 37%, and any hand
    /// calls for q up to 0.35. Each further player already in halves the range.
    /// </summary>
    public class RuleBasedOpponentModel : IOpponentModel
    {
        public RuleBasedOpponentModel(string name, double looseness)
        {
            Name = name;
            Looseness = looseness;
        }

        public string Name { get; private set; }

        public double Looseness { get; private set; }

        public double EstimateIncludeHandRange(IGame game, int playerIndex)
        {
            IPlayer player = game.Players[playerIndex];
            int posted = player.Ante + player.Blind;
            int forced = 0, facing = 0, playersIn = 0, potAfterCall = 0;
            for (int i = 0; i < game.Players.Count; i++)
            {
                IPlayer other = game.Players[i];
                int otherPosted = other.Ante + other.Blind;
                forced += otherPosted;
                if (i == playerIndex)
                {
                    continue;
                }

                int putIn = Math.Max(other.FirstAction.Amount, otherPosted);
                potAfterCall += Math.Min(putIn, player.Stack);
                if (otherPosted < other.FirstAction.Amount)
                {
                    facing = Math.Max(facing, putIn);
                    playersIn++;
                }
            }

            double range;
            if (0 == playersIn)
            {
                int effectiveStack = player.Stack;
                int behind = game.Players.Count - 1 - playerIndex;
                int biggestBehind = 0;
                for (int i = playerIndex + 1; i < game.Players.Count; i++)
                {
                    biggestBehind = Math.Max(biggestBehind, game.Players[i].Stack);
                }

                if (0 < behind)
                {
                    effectiveStack = Math.Min(effectiveStack, biggestBehind);
                }

                double stackInBigBlinds = 1.5 * effectiveStack / Math.Max(1, forced);
                range = 6.0 / (stackInBigBlinds * Math.Max(1, behind));
            }
            else
            {
                int call = Math.Min(facing, player.Stack);
                double costShare = (double)(call - posted) / (potAfterCall + call);
                range = Math.Min(1.0, Math.Exp(-10.0 * (costShare - 0.35))) * Math.Pow(0.5, playersIn - 1);
            }

            return MathUtil.Clamp(Looseness * range, 0, 1);
        }

        public override string ToString()
        {
            return Name;
        }
    }
}
