using System;
using System.Collections.Generic;
using IxreTro;
using Xunit;

namespace IxreTro.Tests
{
    public class HandValueTests
    {
        [Theory]
        // Made-hand bands of 20: high card 0, pair 20, two pair 40, trips 60, straight 80, flush 100.
        [InlineData("AhKh", "2h7hJc", 0, 1, 0)]      // nut flush draw
        [InlineData("9h8h", "2h7hJc", 0, 3, 2)]      // low flush draw, a ten makes a straight
        [InlineData("9c8d", "7h6s5c", 80, 0, 0)]     // straight, so no straight draw
        [InlineData("JdJc", "Jh7h2c", 60, 0, 0)]     // set
        [InlineData("AhKh", "2h7hJh Ts 3c", 100, 0, 0)] // flush on the river, no draws left
        public void GetHandValue_ValuesMadeHandsAndDraws(string Hole, string Board, int MadeBand, int FlushDraw, int StraightDraw)
        {
            PokerHandValue value = HandEnumerator.GetHandValue(Hole, Board);
            Assert.InRange(value.MadeHandValue, MadeBand, MadeBand + 19);
            Assert.Equal(FlushDraw, value.FlushDrawValue);
            Assert.Equal(StraightDraw, value.StraightDrawValue);
        }

        [Fact]
        public void GetOmahaHandValue_UsesExactlyTwoHoleCards()
        {
            // One heart in the hand and four on the board is a flush in hold'em, not in Omaha.
            Assert.InRange(HandEnumerator.GetHandValue("AhKd", "2h7h9h Th").MadeHandValue, 100, 119);
            Assert.InRange(HandEnumerator.GetOmahaHandValue("AhKdQcJc", "2h7h9h Th").MadeHandValue, 0, 99);
            Assert.InRange(HandEnumerator.GetHandValue("AhKhQcJc", "2h7h9h").MadeHandValue, 100, 119);
        }

        [Fact]
        public void GetOmahaHandValue_ScoresAWrapAndAFlushDraw()
        {
            // 9-8-6-5 on 7-T-2: a six, eight, nine or jack makes a straight, 13 outs.
            Assert.Equal(13, HandEquity.GetOmahaStraight(Mask("9c8d6h5s"), Mask("7cTd2h")));
            PokerHandValue value = HandEnumerator.GetOmahaHandValue("9c8d6h5s", "7cTd2h");
            Assert.Equal(9, value.StraightDrawValue);
            Assert.Equal(1, HandEnumerator.GetOmahaHandValue("AhKhQcJc", "2h7h9c").FlushDrawValue);
        }

        static ulong Mask(string Cards)
        {
            int count = 0;
            return HandEquity.ExtractInfoFromHand(Cards, ref count);
        }

        [Theory]
        [InlineData("AhKhQhJhTh", "9c9d9h9s2c")]  // straight flush over quads
        [InlineData("9c9d9h9s2c", "KcKdKh2s2c")]  // quads over a full house
        [InlineData("KcKdKh2s2c", "Ah9h7h4h2h")]  // full house over a flush
        [InlineData("Ah9h7h4h2h", "6c5d4h3s2c")]  // flush over a straight
        [InlineData("6c5d4h3s2c", "Ac2d3h4s5c")]  // a six-high straight over the wheel
        [InlineData("Ac2d3h4s5c", "KcKdKh9s2c")]  // the wheel over trips
        [InlineData("AcAdKhKsQc", "AcAdKhKs2c")]  // two pair, kicker
        public void Evaluate_RanksHands(string Better, string Worse)
        {
            Assert.True(HandEquity.Evaluate(Mask(Better), 5) > HandEquity.Evaluate(Mask(Worse), 5));
        }

        [Fact]
        public void Evaluate_TakesTheBestFiveOfSeven()
        {
            Assert.Equal(HandEquity.Evaluate(Mask("AcAdKhKsQd"), 5), HandEquity.Evaluate(Mask("AcAdKhKs2cQsQd"), 7));
        }

        [Fact]
        public void ExtractInfoFromHand_ReadsCardsAndRefusesOthers()
        {
            int count = 0;
            Assert.Equal(HandEquity.ExtractInfoFromHand("Ah Kd", ref count), HandEquity.ExtractInfoFromHand("AhKd", ref count));
            Assert.Equal(2, count);
            Assert.Equal("AhKd", HandEquity.CardMaskToString(Mask("KdAh")));
            Assert.Throws<ArgumentException>(() => HandEquity.ExtractInfoFromHand("Ah Xx", ref count));
        }

        [Fact]
        public void GetEquityVersusSingleHand_EnumeratesEveryBoard()
        {
            Assert.InRange(HandEquity.GetEquityVersusSingleHand("AsAh", "KsKh"), 0.80, 0.84);
        }

        [Fact]
        public void GetEquities_SplitsSidePotsAndHighLow()
        {
            double[] share;
            // Aces take the main pot (30 from the three plus 5 folded), kings the 40 side pot.
            decimal[] equities = HandEquity.GetEquities(new List<decimal> { 10, 30, 30 }, new List<string> { "AhAd", "KhKd", "QhQd" },
                new List<decimal> { 10, 30, 30, 5 }, "2c7dJh9s3s", 0, 0, out share, 0, false);
            Assert.Equal(new[] { 35M, 40M, 0M }, equities);
            Assert.Equal(new[] { 1.0, 0.0, 0.0 }, share);

            // Omaha hi-lo: the set of eights takes the high half, A-2 the low half; the rake comes off both.
            equities = HandEquity.GetEquities(new List<decimal> { 50, 50 }, new List<string> { "8c8dKsQs", "Ac2dJhJd" },
                new List<decimal> { 50, 50 }, "8h3c4d7s9h", 10, 0, out share, 2, false);
            Assert.Equal(new[] { 45M, 45M }, equities);

            // Omaha high before the flop is only worked out when asked for.
            Assert.Empty(HandEquity.GetEquities(new List<decimal> { 50, 50 }, new List<string> { "8c8dKsQs", "Ac2dJhJd" },
                new List<decimal> { 50, 50 }, "", 0, 0, out share, 1, false));
        }
    }
}
