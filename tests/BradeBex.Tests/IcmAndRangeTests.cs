/*
 * Checks ICM dollar equity and chip equity, which read the static ICM.Payouts, so each test sets
 * it before computing. RangeTests checks how HandRange turns percentages into hands of the current
 * ranking and back, how known cards lower a hold range, and the DeckUtil and MathUtil parsing and
 * conversion helpers.
 */
using System.Linq;
using BradeBex.Poker;
using BradeBex.Poker.Players;
using BradeBex.Utilities;
using Xunit;

namespace BradeBex.Tests
{
    public class IcmTests
    {
        [Fact]
        public void DollarEquitySharesThePayoutsByFinishChancesAndChipEquityIsTheStack()
        {
            ICM.Payouts = new double[] { 50, 30, 20 };
            int[] stacks = { 5000, 3000, 2000 };

            // Stack shares are 0.5, 0.3 and 0.2. Player 0 is second with probability 0.3·5/7 +
            // 0.2·5/8 ≈ 0.339 and third with ≈ 0.161, so 25 + 10.18 + 3.21 ≈ 38.39.
            Assert.Equal(38.39, ICM.ComputeDollarEquity(stacks, 0), 2);
            Assert.Equal(32.75, ICM.ComputeDollarEquity(stacks, 1), 2);
            Assert.Equal(28.86, ICM.ComputeDollarEquity(stacks, 2), 2);
            // Chip equity is just the player's own stack, 3000.
            Assert.Equal(3000, ICM.ComputeChipEquity(stacks, 1));
        }

        [Fact]
        public void TiedStacksGetTiedEquityAndTheEquitiesAddUpToThePrizePool()
        {
            ICM.Payouts = new double[] { 50, 30, 20 };
            int[] stacks = { 2000, 2000, 1000, 1000 };

            double[] equities = Enumerable.Range(0, 4).Select(i => ICM.ComputeDollarEquity(stacks, i)).ToArray();

            Assert.Equal(equities[0], equities[1], 9);
            Assert.Equal(equities[2], equities[3], 9);
            // The four equities share the whole prize pool, 50 + 30 + 20 = 100.
            Assert.Equal(100, equities.Sum(), 6);
        }

        [Fact]
        public void ABustedPlayerGetsTheLastPlaceOnlyWhenItPaysAndNoPayoutsMeansChips()
        {
            ICM.Payouts = new double[] { 50, 30, 20 };
            // With three players and three paid places, the busted player still takes the 20 for
            // third; with four players, fourth pays nothing.
            Assert.Equal(20, ICM.ComputeDollarEquity(new[] { 4000, 2000, 0 }, 2));
            Assert.Equal(0, ICM.ComputeDollarEquity(new[] { 4000, 2000, 1000, 0 }, 3));

            // With no payouts, dollar equity falls back to chips, here the 2000 stack.
            ICM.Payouts = new double[0];
            Assert.Equal(2000, ICM.ComputeDollarEquity(new[] { 4000, 2000 }, 1));
        }
    }

    public class RangeTests
    {
        [Fact]
        public void RangesConvertBetweenPercentAndHandsAndCardsParse()
        {
            Setup.Run();
            // The range takes the strongest hands of the current ranking up to about 10% of the
            // 1326 combinations.
            var range = new HandRange(0.1);
            HandRanking ranking = HandRankingManager.Instance.CurrentHandRanking;

            Assert.Equal(ranking.Hands.Take(range.IncludeRangeHandRank), range.Hands);
            Assert.Equal(new[] { "AA", "KK", "AKs", "QQ", "AK" }, ranking.Hands.Take(5));
            // Whole hands are taken only while they fit, so the combinations come to between 9%
            // and 10%.
            Assert.InRange(range.Hands.Sum(h => DeckUtil.GetHandCount(h)) / 1326.0, 0.09, 0.1);
            Assert.Equal(0.1, HandRange.HandRankToRange(range.IncludeRangeHandRank), 1);
            // A rank turned into a range and back gives the same rank.
            Assert.Equal(range.IncludeRangeHandRank, ranking.ToHandRank(ranking.ToHandRange(range.IncludeRangeHandRank)));
            Assert.Equal("10", range.StringValue);

            Assert.Equal("Js", DeckUtil.ParseCard("Jack of Spades"));
            Assert.Equal("AKs", DeckUtil.NormalizeHand("KsAs"));
            Assert.Equal("AK", DeckUtil.CardsToString(new[] { "Kd", "Ah" }));
            Assert.Equal(new[] { "Ah", "Kd" }, DeckUtil.SortCards(new[] { "Kd", "Ah" }));
            Assert.Equal(15, DeckUtil.CardStringToID("Kd"));
            Assert.Equal(1234567, MathUtil.ParseInt("1,234,567"));
            // 0.125 is 12.5%, which comes out as 13. The interpolation maps 15, halfway between 10
            // and 20, to 50, halfway between 0 and 100.
            Assert.Equal(13, MathUtil.HandRangeToPercent(0.125));
            Assert.Equal(50, MathUtil.ComputeLinearInterpolation(15, 10, 20, 0, 100));
        }

        [Fact]
        public void TheLongDescriptionOfAGridNamesTheOffsuitHandsOfARowWithoutSuitedOnes()
        {
            // Pairs on the diagonal, suited hands above it, offsuit hands below it.
            var mask = new bool[13, 13];
            // [1,0] and [2,0] are AK and AQ offsuit, so the row is written "AQ+" with no "s".
            mask[0, 0] = mask[1, 0] = mask[2, 0] = true;
            Assert.Equal("AA,AQ+", HandRange.GetLongDescription(mask));
        }

        [Fact]
        public void AnExcludeRangeDropsTheTopHandsAndTheRankingRunsFromStrongestToWeakest()
        {
            Setup.Run();
            HandRanking ranking = HandRankingManager.Instance.CurrentHandRanking;
            // The top 5% is excluded, so the hands start at ExcludeRangeHandRank and AA is left
            // out.
            var range = new HandRange(0.2, 0.05);

            Assert.DoesNotContain("AA", range.Hands);
            Assert.Equal(ranking.Hands.Skip(range.ExcludeRangeHandRank).Take(range.Hands.Count), range.Hands);
            Assert.Equal(169, ranking.Hands.Distinct().Count());
            // 0.004 is below AA's 6/1326 ≈ 0.0045, so rank 0; exactly 6/1326 covers AA, so rank 1.
            Assert.Equal(0, ranking.ToHandRank(0.004));
            Assert.Equal(1, ranking.ToHandRank(6 / 1326.0));
            // AA is a favourite over every other hand, and the top ten hands are big favourites over the bottom half.
            for (int rank = 1; rank < 169; rank++)
            {
                Assert.True(0.5 < ranking.GetWinRate(0, "AA", rank + 1, rank));
            }

            Assert.True(0.7 < ranking.GetWinRate(0, 10, 0, 169, 85));
            // Results 0, 1 and 2 for the same match-up add to 1, so together they cover every
            // outcome.
            Assert.Equal(1.0, ranking.GetWinRate(0, "AA", 10, 0, 169, 85) + ranking.GetWinRate(1, "AA", 10, 0, 169, 85) + ranking.GetWinRate(2, "AA", 10, 0, 169, 85), 9);
        }

        [Fact]
        public void KnownCardsLowerTheHoldRangeOfTheHandsTheyBlock()
        {
            Setup.Run();
            // 6/1326 is exactly AA's six combinations.
            var aces = new HandRange(6 / 1326.0);

            Assert.Equal(new[] { "AA" }, aces.Hands);
            // Holding AhAd leaves one AA combination out of C(50,2) = 1225. KhKd blocks no aces,
            // so all six remain. No known cards leaves the plain include range.
            Assert.Equal(1 / 1225.0, aces.ComputeHoldRange("AhAd"), 9);
            Assert.Equal(6 / 1225.0, aces.ComputeHoldRange("KhKd"), 9);
            Assert.Equal(aces.IncludeRange, aces.ComputeHoldRange(string.Empty));
        }
    }
}
