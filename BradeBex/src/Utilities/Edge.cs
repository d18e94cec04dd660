using System.Linq;
using BradeBex.Interfaces.Poker;
using BradeBex.Poker.Analysis;
using BradeBex.Poker.Players;

namespace BradeBex.Utilities
{
    /// <summary>
    /// The margin by which a push must beat a fold before it is clearly right. It is set in big
    /// blinds: a tenth of a big blind for an open push, twice that to call one all-in player and
    /// five times to call behind two, times the EdgeScale option and held between MinimumEdge and
    /// MaximumEdge (also in big blinds). It is returned in the units of the game's equity: chips,
    /// or at a final table with payouts the payout units, where a big blind is worth its share of
    /// all chips times the total payout. EdgeOverride (final table) or EdgeOverrideChip replace it
    /// when set.
    /// </summary>
    public class Edge
    {
        public const double OpenPushEdgeInBigBlinds = 0.1;

        private static readonly Edge instance = new Edge();

        public static Edge Instance
        {
            get { return instance; }
        }

        public double ComputeEdge(IPlayer hero)
        {
            return ComputeEdge(hero, hero.Game.IsFinalTable.GetValueOrDefault());
        }

        public double ComputeEdge(IPlayer hero, bool isFinalTable)
        {
            AnalysisOptions options = AnalysisOptions.Instance;
            double edgeOverride = isFinalTable ? options.EdgeOverride : options.EdgeOverrideChip;
            if (double.MinValue != edgeOverride)
            {
                return edgeOverride;
            }

            int activeOpponents = hero.Game.Players.Count(p => p.Index < hero.Index && ActionType.Check < p.FirstAction.ActionType);
            double factor = 0 == activeOpponents ? Player.EDGEFACTOR_OpenPush
                : (1 == activeOpponents ? Player.EDGEFACTOR_PushCall : Player.EDGEFACTOR_PushCallCall);
            double edgeInBigBlinds = MathUtil.Clamp(options.EdgeScale * factor * OpenPushEdgeInBigBlinds, options.MinimumEdge, options.MaximumEdge);
            return edgeInBigBlinds * BigBlindValue(hero.Game, isFinalTable);
        }

        private static double BigBlindValue(IGame game, bool isFinalTable)
        {
            if (isFinalTable && null != game.Tournament && 0 < game.Tournament.Payouts.Count)
            {
                return game.Tournament.Payouts.Sum() * game.BigBlind / game.Players.Sum(p => p.Stack);
            }

            return game.BigBlind;
        }
    }
}
