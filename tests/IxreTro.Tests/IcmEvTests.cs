/*
 * Checks the ICM code. GetIcmEvs turns stacks into expected shares of the prizes. GetSngAllInEv
 * compares an all-in's expected prize with the actual outcome, for hold'em and for Omaha. It
 * returns one row per player, with a prize difference in column 0 and chips in column 1, or null
 * when there is nothing to work out. It also appends a report to the text passed by reference.
 */
using IxreTro;
using Xunit;

namespace IxreTro.Tests
{
    public class IcmEvTests
    {
        [Fact]
        public void GetIcmEvs_SharesThePrizesByStacks()
        {
            // The three shares add up to the 100 in prizes, and the leader's 38.39 is well below
            // the 50 that his half of the chips would suggest.
            decimal[] evs = IcmEv.GetIcmEvs(new decimal[] { 50, 30, 20 }, new decimal[] { 5000, 3000, 2000 }, null);
            Assert.Equal(new[] { 38.39M, 32.75M, 28.86M }, new[] { decimal.Round(evs[0], 2), decimal.Round(evs[1], 2), decimal.Round(evs[2], 2) });
        }

        [Fact]
        public void GetIcmEvs_ABustedPlayerTakesThePlaceOfHisStackBefore()
        {
            // The player left with no chips had the smallest stack before, so he takes third
            // place, 20; the two equal stacks split first and second, (50 + 30) / 2 = 40 each.
            decimal[] evs = IcmEv.GetIcmEvs(new decimal[] { 50, 30, 20 }, new decimal[] { 0, 5000, 5000 }, new decimal[] { 2000, 4000, 4000 });
            Assert.Equal(new[] { 20M, 40M, 40M }, evs);
        }

        [Fact]
        public void GetSngAllInEv_HeadsUpPreflopShortcutMatchesEveryBoard()
        {
            string text = "";
            string[] pockets = { "AhKd", "QcQd" };
            string[] names = { "Alice", "Bob" };
            // The final flag chooses between the heads-up preflop shortcut (true) and enumerating
            // every board (false); the two must agree to the cent.
            decimal[,] fast = IcmEv.GetSngAllInEv(pockets, "", "2c7dJhKs3s", new[] { 0, 1 }, new decimal[] { 2000, 2000 }, new decimal[] { 2000, 2000 },
                new decimal[] { 20 }, 0, names, ref text, 0, true);
            decimal[,] full = IcmEv.GetSngAllInEv(pockets, "", "2c7dJhKs3s", new[] { 0, 1 }, new decimal[] { 2000, 2000 }, new decimal[] { 2000, 2000 },
                new decimal[] { 20 }, 0, names, ref text, 0, false);

            // Alice won all 20 with about 43% equity: her expected prize less the result.
            Assert.InRange(full[0, 0], -11.5M, -11.2M);
            // With about 43% of the 4000 chips in play, Alice's expected stack is about 1720.
            Assert.InRange(full[0, 1], 1710M, 1750M);
            Assert.Equal(decimal.Round(full[0, 0], 2), decimal.Round(fast[0, 0], 2));
            Assert.Contains("SNG EV analysis", text);
            // Five empty seats with no board produce null rather than a grid.
            Assert.Null(IcmEv.GetSngAllInEv(new string[5], "", "", new int[5], new decimal[5], new decimal[5], new decimal[] { 1 }, 0, new string[5], ref text, 0, false));
        }

        [Fact]
        public void GetSngAllInEv_TwoTiesOfTwoSplitTheirPots()
        {
            string text = "";
            decimal[,] evs = IcmEv.GetSngAllInEv(new[] { "AcQd", "AsQh", "QcJd", "QsJh" }, "KhKd7c7s2h", "KhKd7c7s2h", new[] { 0, 1, 2, 3 }, new decimal[] { 1000, 1000, 1000, 1000 },
                new decimal[] { 1000, 1000, 1000, 1000 }, new decimal[] { 50, 30, 20 }, 0, new[] { "A", "B", "C", "D" }, ref text, 0, false);

            // Result stacks: the two tied winners share the 4000 chips.
            Assert.Equal(2000M, evs[0, 1]);
            Assert.Equal(2000M, evs[1, 1]);
        }

        [Fact]
        public void GetSngAllInEv_OmahaHandsPlayExactlyTwoHoleCards()
        {
            string text = "";
            // As hold'em Alice's ten of hearts makes a royal flush; in Omaha she has ace high and Bob's deuces make trips.
            decimal[,] evs = IcmEv.GetSngAllInEv(new[] { "Th3s4d5c", "2d2h9s8s" }, "AhKhQhJh2c", "AhKhQhJh2c", new[] { 0, 1 }, new decimal[] { 1000, 1000 },
                new decimal[] { 1000, 1000 }, new decimal[] { 20 }, 1, new[] { "Alice", "Bob" }, ref text, 1, false);

            // The board is complete, so the outcome is certain: Bob's expected chips are all 2000
            // and Alice's are 0.
            Assert.Equal(0M, evs[0, 1]);
            Assert.Equal(2000M, evs[1, 1]);
        }
    }
}
