using System;
using System.Collections.Generic;
using System.Text;

namespace IxreTro
{
    /// <summary>
    /// Hand evaluation and all-in equity on 52-bit card masks, for hold'em and Omaha (high and
    /// eight-or-better low). Card bit = suit * 13 + rank - 2, suits in SuitTypeEnum order
    /// (d, c, h, s) and ranks 2 to 14 (ace). Evaluate gives a value where higher is better: the
    /// hand type in bits 20 and up, then up to five ranks of four bits each.
    /// </summary>
    public static class HandEquity
    {
        /// <summary>
        /// The made-hand codes of HandEnumerator at which a straight and a flush start (its bands
        /// of 20: straight 80-99, flush 100-119).
        /// </summary>
        public const int HANDTYPE_VALUE_STRAIGHT = 80;
        public const int HANDTYPE_VALUE_FLUSH = 100;

        const int HighCard = 0, Pair = 1, TwoPair = 2, Trips = 3, Straight = 4, Flush = 5, FullHouse = 6, Quads = 7, StraightFlush = 8;
        const string RankChars = "23456789TJQKA";
        const string SuitChars = "dchs";
        /// <summary>
        /// Boards sampled for an Omaha preflop all-in, where enumerating every board is too slow.
        /// </summary>
        const int OmahaPreflopTrials = 20000;

        static readonly int[] straightHigh = new int[8192];
        static readonly int[] bitCount = new int[8192];
        static readonly Random random = new Random();

        static HandEquity()
        {
            for (int bits = 0; bits < 8192; bits++)
            {
                int count = 0;
                for (int r = 0; r < 13; r++)
                    if ((bits & (1 << r)) != 0) count++;
                bitCount[bits] = count;

                // The highest run of five ranks; the wheel (A-2-3-4-5) has five as its top.
                for (int top = 12; top >= 4 && straightHigh[bits] == 0; top--)
                    if (((bits >> (top - 4)) & 0x1F) == 0x1F) straightHigh[bits] = top + 2;
                if (straightHigh[bits] == 0 && (bits & 0x100F) == 0x100F) straightHigh[bits] = 5;
            }
        }

        #region Masks and text

        /// <summary>
        /// Reads cards such as "AhKd", "Ah Kd" or "Ah,Kd" into a mask; Cards is set to the number
        /// of cards read. Anything that is not a card throws ArgumentException.
        /// </summary>
        public static ulong ExtractInfoFromHand(string Hand, ref int Cards)
        {
            ulong mask = 0;
            Cards = 0;
            string packed = (Hand ?? "").Replace(" ", "").Replace(",", "");
            if (packed.Length % 2 != 0) throw new ArgumentException("Cannot read the cards \"" + Hand + "\".");
            for (int i = 0; i < packed.Length; i += 2)
            {
                int rank = RankChars.IndexOf(char.ToUpper(packed[i]));
                int suit = SuitChars.IndexOf(char.ToLower(packed[i + 1]));
                if (rank < 0 || suit < 0) throw new ArgumentException("Cannot read the card \"" + packed.Substring(i, 2) + "\".");
                mask |= 1UL << (suit * 13 + rank);
                Cards++;
            }
            return mask;
        }

        /// <summary>
        /// The cards of a mask packed from the highest rank down, for example "AhKd".
        /// </summary>
        public static string CardMaskToString(ulong Mask)
        {
            StringBuilder sb = new StringBuilder();
            for (int rank = 12; rank >= 0; rank--)
                for (int suit = 0; suit < 4; suit++)
                    if ((Mask & (1UL << (suit * 13 + rank))) != 0)
                        sb.Append(RankChars[rank]).Append(SuitChars[suit]);
            return sb.ToString();
        }

        static int CountCards(ulong mask)
        {
            return bitCount[Suit(mask, 0)] + bitCount[Suit(mask, 1)] + bitCount[Suit(mask, 2)] + bitCount[Suit(mask, 3)];
        }

        static int Suit(ulong mask, int suit)
        {
            return (int)((mask >> (suit * 13)) & 0x1FFF);
        }

        static List<ulong> SingleCards(ulong mask)
        {
            List<ulong> cards = new List<ulong>();
            for (int i = 0; i < 52; i++)
                if ((mask & (1UL << i)) != 0) cards.Add(1UL << i);
            return cards;
        }

        /// <summary>
        /// Every mask of NumberOfCards cards that holds the Shared cards and none of the Dead ones.
        /// With Trials above zero, that many such masks are drawn at random instead.
        /// </summary>
        public static IEnumerable<ulong> Hands(ulong Shared, ulong Dead, int NumberOfCards, int Trials)
        {
            List<ulong> deck = SingleCards(~(Shared | Dead) & ((1UL << 52) - 1));
            int needed = NumberOfCards - CountCards(Shared);
            if (needed < 0 || needed > deck.Count) yield break;

            if (Trials > 0)
            {
                for (int t = 0; t < Trials; t++)
                {
                    ulong mask = Shared;
                    // A partial shuffle: the first cards of the deck become a random draw.
                    for (int i = 0; i < needed; i++)
                    {
                        int j = random.Next(i, deck.Count);
                        ulong swap = deck[i]; deck[i] = deck[j]; deck[j] = swap;
                        mask |= deck[i];
                    }
                    yield return mask;
                }
                yield break;
            }

            int[] index = new int[needed];
            for (int i = 0; i < needed; i++) index[i] = i;
            while (true)
            {
                ulong mask = Shared;
                for (int i = 0; i < needed; i++) mask |= deck[index[i]];
                yield return mask;

                int k = needed - 1;
                while (k >= 0 && index[k] == deck.Count - needed + k) k--;
                if (k < 0) yield break;
                index[k]++;
                for (int i = k + 1; i < needed; i++) index[i] = index[i - 1] + 1;
            }
        }

        #endregion

        #region Evaluation

        static uint Pack(int type, int r1 = 0, int r2 = 0, int r3 = 0, int r4 = 0, int r5 = 0)
        {
            return (uint)((type << 20) | (r1 << 16) | (r2 << 12) | (r3 << 8) | (r4 << 4) | r5);
        }

        /// <summary>
        /// The top ranks (2 to 14) of a rank bit set, highest first, skipping the ranks in Skip.
        /// </summary>
        static int[] TopRanks(int bits, int count, int skip = 0)
        {
            int[] result = new int[5];
            int n = 0;
            for (int r = 12; r >= 0 && n < count; r--)
                if ((bits & (1 << r)) != 0 && (skip & (1 << r)) == 0) result[n++] = r + 2;
            return result;
        }

        /// <summary>
        /// The value of the best five-card hand in Mask (which holds NumberOfCards cards; fewer
        /// than five are valued the same way, with missing kickers as zero).
        /// </summary>
        public static uint Evaluate(ulong Mask, int NumberOfCards)
        {
            int s0 = Suit(Mask, 0), s1 = Suit(Mask, 1), s2 = Suit(Mask, 2), s3 = Suit(Mask, 3);
            int ranks = s0 | s1 | s2 | s3;

            int flushSuit = -1;
            foreach (int s in new int[] { s0, s1, s2, s3 })
            {
                if (bitCount[s] >= 5)
                {
                    flushSuit = s;
                    if (straightHigh[s] > 0) return Pack(StraightFlush, straightHigh[s]);
                }
            }

            // Rank bit sets by how many cards of the rank are held.
            int two = (s0 & s1) | (s2 & s3) | ((s0 | s1) & (s2 | s3));
            int three = (s0 & s1 & (s2 | s3)) | (s2 & s3 & (s0 | s1));
            int four = s0 & s1 & s2 & s3;
            three &= ~four;
            two &= ~three & ~four;

            if (four != 0)
            {
                int[] q = TopRanks(four, 1);
                int[] k = TopRanks(ranks, 1, four);
                return Pack(Quads, q[0], k[0]);
            }
            if (three != 0 && (bitCount[three] >= 2 || two != 0))
            {
                int[] t = TopRanks(three, 1);
                int[] p = TopRanks(two | three, 1, 1 << (t[0] - 2));
                return Pack(FullHouse, t[0], p[0]);
            }
            if (flushSuit >= 0)
            {
                int[] f = TopRanks(flushSuit, 5);
                return Pack(Flush, f[0], f[1], f[2], f[3], f[4]);
            }
            if (straightHigh[ranks] > 0) return Pack(Straight, straightHigh[ranks]);
            if (three != 0)
            {
                int[] t = TopRanks(three, 1);
                int[] k = TopRanks(ranks, 2, three);
                return Pack(Trips, t[0], k[0], k[1]);
            }
            if (bitCount[two] >= 2)
            {
                int[] p = TopRanks(two, 2);
                int[] k = TopRanks(ranks, 1, (1 << (p[0] - 2)) | (1 << (p[1] - 2)));
                return Pack(TwoPair, p[0], p[1], k[0]);
            }
            if (two != 0)
            {
                int[] p = TopRanks(two, 1);
                int[] k = TopRanks(ranks, 3, two);
                return Pack(Pair, p[0], k[0], k[1], k[2]);
            }
            int[] h = TopRanks(ranks, 5);
            return Pack(HighCard, h[0], h[1], h[2], h[3], h[4]);
        }

        /// <summary>
        /// Every way to take Count cards out of the cards given.
        /// </summary>
        static List<ulong> Combinations(List<ulong> cards, int count)
        {
            List<ulong> result = new List<ulong>();
            Combine(cards, count, 0, 0, result);
            return result;
        }

        static void Combine(List<ulong> cards, int count, int start, ulong mask, List<ulong> result)
        {
            if (count == 0) { result.Add(mask); return; }
            for (int i = start; i <= cards.Count - count; i++)
                Combine(cards, count - 1, i + 1, mask | cards[i], result);
        }

        /// <summary>
        /// Omaha high: the best hand of exactly two hole cards and three board cards. The masks
        /// come back narrowed to the two hole cards and three board cards that make it. A board of
        /// fewer than three cards is left as it is and the best two hole cards are taken with it.
        /// </summary>
        public static void StdDeck_OmahaWinners(ref ulong Hole, ref ulong Board)
        {
            OmahaHigh(Hole, Board, out Hole, out Board);
        }

        static uint OmahaHigh(ulong hole, ulong board, out ulong bestHole, out ulong bestBoard)
        {
            List<ulong> boards = CountCards(board) >= 3 ? Combinations(SingleCards(board), 3) : new List<ulong> { board };
            uint best = 0;
            bestHole = hole;
            bestBoard = board;
            foreach (ulong h in Combinations(SingleCards(hole), 2))
            {
                foreach (ulong b in boards)
                {
                    uint value = Evaluate(h | b, 5);
                    if (value >= best)
                    {
                        best = value;
                        bestHole = h;
                        bestBoard = b;
                    }
                }
            }
            return best;
        }

        /// <summary>
        /// Omaha eight-or-better low: two hole cards and three board cards of five different ranks
        /// from ace to eight. Lower is better; uint.MaxValue means no qualifying low.
        /// </summary>
        static uint OmahaLow(ulong hole, ulong board)
        {
            int holeLow = LowRanks(hole), boardLow = LowRanks(board);
            uint best = uint.MaxValue;
            for (int a = 0; a < 8; a++)
                for (int b = a + 1; b < 8; b++)
                {
                    int pair = (1 << a) | (1 << b);
                    if ((holeLow & pair) != pair) continue;
                    int rest = boardLow & ~pair;
                    // The lowest three board ranks left make the best low with this pair.
                    int used = pair, taken = 0;
                    for (int r = 0; r < 8 && taken < 3; r++)
                        if ((rest & (1 << r)) != 0) { used |= 1 << r; taken++; }
                    if (taken < 3) continue;
                    // Compared from the highest card down, so the set is valued by its bits read
                    // from the top.
                    uint value = (uint)used;
                    if (value < best) best = value;
                }
            return best;
        }

        /// <summary>
        /// Ranks from ace (bit 0) to eight (bit 7) that the mask holds.
        /// </summary>
        static int LowRanks(ulong mask)
        {
            int ranks = Suit(mask, 0) | Suit(mask, 1) | Suit(mask, 2) | Suit(mask, 3);
            int low = (ranks >> 12) & 1;
            for (int r = 0; r < 7; r++)
                if ((ranks & (1 << r)) != 0) low |= 1 << (r + 1);
            return low;
        }

        /// <summary>
        /// The high value of a pocket on a full board: seven-card hold'em for two hole cards,
        /// Omaha's two-plus-three otherwise.
        /// </summary>
        internal static uint HighValue(ulong pocket, ulong board, bool omaha)
        {
            if (!omaha) return Evaluate(pocket | board, 7);
            ulong h, b;
            return OmahaHigh(pocket, board, out h, out b);
        }

        #endregion

        #region Draws

        /// <summary>
        /// Omaha flush draws, on the codes of HandEnumerator's hold'em draws: with two hole cards
        /// and two board cards of a suit and a card still to come, 1 is the nut draw, 2 a draw
        /// whose best hole card is at least the third best missing rank and 3 a lower one; with
        /// one board card of the suit on the flop, 7 is the nut backdoor draw and 8 another one.
        /// The best draw over the four suits counts; 0 is none.
        /// </summary>
        public static int GetOmahaFlush(ulong Hole, ulong Board)
        {
            int boardCards = CountCards(Board);
            int best = 0;
            for (int suit = 0; suit < 4; suit++)
            {
                int hole = Suit(Hole, suit), board = Suit(Board, suit);
                if (bitCount[hole] < 2) continue;
                int[] missing = TopRanks(0x1FFF & ~board, 3);
                int high = TopRanks(hole, 1)[0];

                int code = 0;
                if (bitCount[board] == 2 && boardCards < 5)
                    code = high == missing[0] ? 1 : high >= missing[2] ? 2 : 3;
                else if (bitCount[board] == 1 && boardCards == 3)
                    code = high == missing[0] ? 7 : 8;
                if (code > 0 && (best == 0 || code < best)) best = code;
            }
            return best;
        }

        /// <summary>
        /// The number of unseen cards that would give an Omaha straight (two hole cards and three
        /// board cards) when they come on the board: 4 for a gutshot, 8 for an open-ended draw and
        /// more for a wrap. Zero when the board is complete or has fewer than three cards.
        /// </summary>
        public static int GetOmahaStraight(ulong Hole, ulong Board)
        {
            int boardCards = CountCards(Board);
            if (boardCards < 3 || boardCards > 4) return 0;
            ulong seen = Hole | Board;
            int holeRanks = Suit(Hole, 0) | Suit(Hole, 1) | Suit(Hole, 2) | Suit(Hole, 3);
            int boardRanks = Suit(Board, 0) | Suit(Board, 1) | Suit(Board, 2) | Suit(Board, 3);
            int outs = 0;
            for (int rank = 0; rank < 13; rank++)
            {
                if (!OmahaStraightPossible(holeRanks, boardRanks | (1 << rank))) continue;
                for (int suit = 0; suit < 4; suit++)
                    if ((seen & (1UL << (suit * 13 + rank))) == 0) outs++;
            }
            return outs;
        }

        static bool OmahaStraightPossible(int holeRanks, int boardRanks)
        {
            // The ten runs of five ranks, the wheel included (ace is bit 12).
            for (int top = 3; top <= 12; top++)
            {
                int run = top == 3 ? 0x100F : 0x1F << (top - 4);
                if ((run & ~(holeRanks | boardRanks)) != 0) continue;
                // Ranks only the hole has must come from the hole (two at most), and ranks only
                // the board has from the board (three at most).
                if (bitCount[run & ~boardRanks] <= 2 && bitCount[run & ~holeRanks] <= 3) return true;
            }
            return false;
        }

        #endregion

        #region Equity

        /// <summary>
        /// The all-in equity of the first pocket against the second with no board: the share of
        /// boards it wins, ties counting half. Two-card pockets are enumerated on every board,
        /// four-card (Omaha) pockets on a sample of boards.
        /// </summary>
        public static double GetEquityVersusSingleHand(string Pocket1, string Pocket2)
        {
            int count = 0;
            ulong p1 = ExtractInfoFromHand(Pocket1, ref count);
            bool omaha = count == 4;
            ulong p2 = ExtractInfoFromHand(Pocket2, ref count);
            double won = 0;
            int boards = 0;
            foreach (ulong board in Hands(0, p1 | p2, 5, omaha ? OmahaPreflopTrials : 0))
            {
                uint v1 = HighValue(p1, board, omaha), v2 = HighValue(p2, board, omaha);
                if (v1 > v2) won += 1;
                else if (v1 == v2) won += 0.5;
                boards++;
            }
            return boards == 0 ? 0 : won / boards;
        }

        /// <summary>
        /// The money each showdown player can expect from the pot, from the remaining boards.
        /// AmountInvestedEquity and PlayerCards give the showdown players; AmountInvested holds
        /// what every player put in, so folded money is shared out too. The pot is split into side
        /// pots by the showdown players' amounts, and each side pot goes to the best hand among the
        /// players who put in that much (half to the best low in Omaha hi-lo, OmahaMode 2). Rake
        /// and jackpot are taken from the pot in proportion. EquityPercentage gets each player's
        /// share of the main pot, from 0 to 1. Omaha high preflop (OmahaMode 1, empty board) gives
        /// empty arrays unless CalculateOmahaPreflopEquity is set.
        /// </summary>
        public static decimal[] GetEquities(List<decimal> AmountInvestedEquity, List<string> PlayerCards, List<decimal> AmountInvested, string Board, decimal Rake, decimal Jackpot, out double[] EquityPercentage, int OmahaMode, bool CalculateOmahaPreflopEquity)
        {
            int players = AmountInvestedEquity.Count;
            int count = 0;
            ulong boardMask = ExtractInfoFromHand(Board, ref count);
            if (OmahaMode == 1 && boardMask == 0 && !CalculateOmahaPreflopEquity)
            {
                EquityPercentage = new double[0];
                return new decimal[0];
            }

            ulong dead = boardMask;
            ulong[] pockets = new ulong[players];
            for (int i = 0; i < players; i++)
            {
                pockets[i] = ExtractInfoFromHand(PlayerCards[i], ref count);
                dead |= pockets[i];
            }

            // Side pots: each showdown amount closes a layer, and every player's money up to that
            // amount goes into it.
            List<decimal> levels = new List<decimal>(AmountInvestedEquity);
            levels.Sort();
            List<decimal> layerAmount = new List<decimal>();
            List<decimal> layerLevel = new List<decimal>();
            decimal previous = 0, total = 0;
            foreach (decimal level in levels)
            {
                if (level <= previous) continue;
                decimal amount = 0;
                foreach (decimal invested in AmountInvested)
                    amount += Math.Max(0, Math.Min(invested, level) - previous);
                layerAmount.Add(amount);
                layerLevel.Add(level);
                total += amount;
                previous = level;
            }
            decimal afterRake = total > 0 ? (total - Rake - Jackpot) / total : 0;

            bool omaha = OmahaMode > 0;
            int trials = omaha && boardMask == 0 ? OmahaPreflopTrials : 0;
            double[,] share = new double[layerAmount.Count, players];
            int boards = 0;
            uint[] high = new uint[players];
            uint[] low = new uint[players];
            foreach (ulong board in Hands(boardMask, dead, 5, trials))
            {
                for (int i = 0; i < players; i++)
                {
                    high[i] = HighValue(pockets[i], board, omaha);
                    low[i] = OmahaMode == 2 ? OmahaLow(pockets[i], board) : uint.MaxValue;
                }
                for (int layer = 0; layer < layerAmount.Count; layer++)
                {
                    uint bestHigh = 0, bestLow = uint.MaxValue;
                    for (int i = 0; i < players; i++)
                    {
                        if (AmountInvestedEquity[i] < layerLevel[layer]) continue;
                        if (high[i] > bestHigh) bestHigh = high[i];
                        if (low[i] < bestLow) bestLow = low[i];
                    }
                    double highPart = bestLow == uint.MaxValue ? 1.0 : 0.5;
                    AddShares(share, layer, players, AmountInvestedEquity, layerLevel[layer], high, bestHigh, highPart);
                    if (bestLow != uint.MaxValue)
                        AddShares(share, layer, players, AmountInvestedEquity, layerLevel[layer], low, bestLow, 0.5);
                }
                boards++;
            }

            decimal[] equities = new decimal[players];
            EquityPercentage = new double[players];
            for (int i = 0; i < players; i++)
            {
                for (int layer = 0; layer < layerAmount.Count; layer++)
                    equities[i] += layerAmount[layer] * (decimal)(share[layer, i] / boards) * afterRake;
                EquityPercentage[i] = layerAmount.Count > 0 ? share[0, i] / boards : 0;
            }
            return equities;
        }

        static void AddShares(double[,] share, int layer, int players, List<decimal> invested, decimal level, uint[] values, uint best, double part)
        {
            int winners = 0;
            for (int i = 0; i < players; i++)
                if (invested[i] >= level && values[i] == best) winners++;
            for (int i = 0; i < players; i++)
                if (invested[i] >= level && values[i] == best) share[layer, i] += part / winners;
        }

        #endregion
    }
}
