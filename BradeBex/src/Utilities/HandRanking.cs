using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using BradeBex.Interfaces.Poker;
using BradeBex.Poker.Players;
using BradeBex.Utilities.HandEvaluator;

namespace BradeBex.Utilities
{
    /// <summary>
    /// The 169 starting hands in ranking order, strongest first, with each hand's all-in equity
    /// against every other. A hand rank counts top hands: a range up to rank 3 holds the three
    /// best hands, and exclude rank 1 to include rank 3 holds the second and third. Win rates of
    /// ranges weight each pair of hands by its card combinations and ignore card removal between
    /// the hands compared.
    /// The data is text, one line per hand in ranking order: the hand, then its equity (wins plus
    /// half the ties) against each hand in that same order, for example "AA,0.500,0.822,...".
    /// </summary>
    public class HandRanking
    {
        private const double ComboCount = DeckUtil.TOTAL_HAND_COUNT;

        private readonly double[,] equities;
        private readonly int[] rankComboCounts;
        private readonly double[,] rangeSums;
        private readonly double[,] handSums;

        public HandRanking(HandRankingManager.HandRankingKey key, byte[] winRates)
        {
            Key = key;
            Hands = new List<string>();
            var rows = new List<double[]>();
            using (var reader = new StreamReader(new MemoryStream(winRates)))
            {
                string line;
                while ((line = reader.ReadLine()) != null)
                {
                    if (0 == line.Trim().Length)
                    {
                        continue;
                    }

                    string[] fields = line.Split(',');
                    Hands.Add(fields[0]);
                    rows.Add(fields.Skip(1).Select(f => double.Parse(f, CultureInfo.InvariantCulture)).ToArray());
                }
            }

            int count = Hands.Count;
            equities = new double[count, count];
            rankComboCounts = new int[count + 1];
            for (int i = 0; i < count; i++)
            {
                rankComboCounts[i + 1] = rankComboCounts[i] + DeckUtil.GetHandCount(Hands[i]);
                for (int j = 0; j < count; j++)
                {
                    equities[i, j] = rows[i][j];
                }
            }

            // Running sums let a range against a range, or a hand against a range, be read in a
            // few lookups: rangeSums[r, c] adds the weighted equities of the top r hands against
            // the top c, handSums[h, c] those of hand h against the top c.
            rangeSums = new double[count + 1, count + 1];
            handSums = new double[count, count + 1];
            for (int i = 0; i < count; i++)
            {
                double row = 0;
                for (int j = 0; j < count; j++)
                {
                    double weighted = DeckUtil.GetHandCount(Hands[j]) * equities[i, j];
                    handSums[i, j + 1] = handSums[i, j] + weighted;
                    row += DeckUtil.GetHandCount(Hands[i]) * weighted;
                    rangeSums[i + 1, j + 1] = rangeSums[i, j + 1] + row;
                }
            }
        }

        public HandRankingManager.HandRankingKey Key { get; private set; }

        public List<string> Hands { get; private set; }

        /// <summary>
        /// The number of top hands whose combinations fit in the range, a fraction of the 1326
        /// starting combinations: 0.0045 (AA's 6 combinations) gives 1, anything less 0.
        /// </summary>
        public int ToHandRank(double handRange)
        {
            double limit = handRange * ComboCount + 1e-6;
            int rank = 0;
            while (rank < Hands.Count && rankComboCounts[rank + 1] <= limit)
            {
                rank++;
            }

            return rank;
        }

        /// <summary>The fraction of all starting combinations held by the top handRank hands.</summary>
        public double ToHandRange(int handRank)
        {
            return rankComboCounts[Math.Max(0, Math.Min(Hands.Count, handRank))] / ComboCount;
        }

        /// <summary>
        /// Chance that the range named by winnerIndex (0 the first, 1 the second) wins an all-in
        /// between the two ranges; an empty range gives an even 0.5.
        /// </summary>
        public double GetWinRate(int winnerIndex, int includeHandRank1, int excludeHandRank1, int includeHandRank2, int excludeHandRank2)
        {
            double equity = RangeEquity(excludeHandRank1, includeHandRank1, excludeHandRank2, includeHandRank2);
            return 0 == winnerIndex ? equity : 1.0 - equity;
        }

        /// <summary>
        /// Chance that the hand (winnerIndex 0) or the range (1) wins when the hand, such as "AKs",
        /// is all in against the range. An unknown hand plays as any hand.
        /// </summary>
        public double GetWinRate(int winnerIndex, string hand, int includeHandRank, int excludeHandRank)
        {
            double equity = HandEquity(hand, excludeHandRank, includeHandRank);
            return 0 == winnerIndex ? equity : 1.0 - equity;
        }

        /// <summary>
        /// Three-way all-in of a hand (winnerIndex 0) and two ranges (1, 2). Each player's chance
        /// to beat both others is taken as the product of his heads-up chances, and the three are
        /// scaled to add up to 1.
        /// </summary>
        public double GetWinRate(int winnerIndex, string hand, int includeHandRank1, int excludeHandRank1, int includeHandRank2, int excludeHandRank2)
        {
            double hand1 = HandEquity(hand, excludeHandRank1, includeHandRank1);
            double hand2 = HandEquity(hand, excludeHandRank2, includeHandRank2);
            double range12 = RangeEquity(excludeHandRank1, includeHandRank1, excludeHandRank2, includeHandRank2);
            double[] wins = { hand1 * hand2, (1.0 - hand1) * range12, (1.0 - hand2) * (1.0 - range12) };
            double total = wins.Sum();
            return 0 < total ? wins[winnerIndex] / total : 1.0 / 3;
        }

        /// <summary>
        /// Share of the hands still possible for the range once the hero's cards are known.
        /// </summary>
        public double ComputeHoldRange(IHandRange handRange, string heroCards)
        {
            return new HandRange(handRange).ComputeHoldRange(heroCards);
        }

        private int Combos(int fromRank, int toRank)
        {
            return rankComboCounts[Clamp(toRank)] - rankComboCounts[Clamp(fromRank)];
        }

        private int Clamp(int rank)
        {
            return Math.Max(0, Math.Min(Hands.Count, rank));
        }

        private double RangeEquity(int from1, int to1, int from2, int to2)
        {
            from1 = Clamp(from1);
            to1 = Math.Max(from1, Clamp(to1));
            from2 = Clamp(from2);
            to2 = Math.Max(from2, Clamp(to2));
            double weight = (double)Combos(from1, to1) * Combos(from2, to2);
            if (0 == weight)
            {
                return 0.5;
            }

            return (rangeSums[to1, to2] - rangeSums[from1, to2] - rangeSums[to1, from2] + rangeSums[from1, from2]) / weight;
        }

        private double HandEquity(string hand, int from, int to)
        {
            int index = string.IsNullOrEmpty(hand) ? -1 : Hands.IndexOf(DeckUtil.NormalizeHand(hand));
            if (0 > index)
            {
                return RangeEquity(0, Hands.Count, from, to);
            }

            from = Clamp(from);
            to = Math.Max(from, Clamp(to));
            int weight = Combos(from, to);
            return 0 == weight ? 0.5 : (handSums[index, to] - handSums[index, from]) / weight;
        }

        /// <summary>
        /// Writes the data this class reads: each starting hand's equity against every other,
        /// sampled on random boards with the seven-card table, and the hands ranked by their
        /// Sklansky-Chubukov number. That number is the stack, in big blinds, up to which pushing
        /// from the small blind wins against a big blind who sees the hand and calls with every
        /// hand that is a favourite against it: (1.5 - p) / (p (1 - 2e)), with p the share of
        /// the 1225 hands left that call and e the hand's equity against them.
        /// </summary>
        public static void WriteWinRates(TextWriter writer, int samplesPerMatchup)
        {
            var evaluator = new TwoPlusTwoEvaluator(HandRangeEvaluator.HandRanksFileName);
            string[] hands = Enumerable.Range(1, DeckUtil.UNIQUE_HAND_COUNT).Select(DeckUtil.GetHoleCards).ToArray();
            List<int[]>[] combos = hands.Select(CardCombos).ToArray();
            int count = hands.Length;
            var equity = new double[count, count];
            var random = new Random(count);
            var cards = new int[7];
            for (int i = 0; i < count; i++)
            {
                equity[i, i] = 0.5;
                for (int j = i + 1; j < count; j++)
                {
                    double score = 0;
                    for (int sample = 0; sample < samplesPerMatchup; sample++)
                    {
                        int[] first = combos[i][random.Next(combos[i].Count)];
                        int[] second;
                        do
                        {
                            second = combos[j][random.Next(combos[j].Count)];
                        }
                        while (first.Intersect(second).Any());

                        long used = (1L << first[0]) | (1L << first[1]) | (1L << second[0]) | (1L << second[1]);
                        for (int k = 0; k < 5; k++)
                        {
                            int card;
                            do
                            {
                                card = random.Next(1, 53);
                            }
                            while (0 != (used & (1L << card)));

                            used |= 1L << card;
                            cards[k] = card;
                        }

                        cards[5] = first[0];
                        cards[6] = first[1];
                        int firstValue = evaluator.LookupHand(cards);
                        cards[5] = second[0];
                        cards[6] = second[1];
                        int secondValue = evaluator.LookupHand(cards);
                        score += firstValue > secondValue ? 1.0 : (firstValue == secondValue ? 0.5 : 0.0);
                    }

                    equity[i, j] = score / samplesPerMatchup;
                    equity[j, i] = 1.0 - equity[i, j];
                }
            }

            var order = Enumerable.Range(0, count)
                .OrderByDescending(h => SklanskyChubukovNumber(combos, equity, h))
                .ThenByDescending(h => Enumerable.Range(0, count).Sum(v => DeckUtil.GetHandCount(hands[v]) * equity[h, v]))
                .ToArray();
            foreach (int h in order)
            {
                writer.WriteLine(hands[h] + string.Concat(order.Select(v => "," + equity[h, v].ToString("0.000000", CultureInfo.InvariantCulture))));
            }
        }

        /// <summary>Callers are counted by the combinations left beside one combination of the hand.</summary>
        private static double SklanskyChubukovNumber(List<int[]>[] combos, double[,] equity, int hand)
        {
            double calls = 0, callEquity = 0;
            for (int v = 0; v < combos.Length; v++)
            {
                if (0.5 < equity[v, hand])
                {
                    int left = combos[v].Count(c => !c.Intersect(combos[hand][0]).Any());
                    calls += left;
                    callEquity += left * equity[hand, v];
                }
            }

            if (0 == calls)
            {
                return double.PositiveInfinity;
            }

            double p = calls / 1225.0;
            double e = callEquity / calls;
            return (1.5 - p) / (p * (1.0 - 2.0 * e));
        }

        /// <summary>The card pairs of a hand such as "AKs", as seven-card table card numbers.</summary>
        private static List<int[]> CardCombos(string hand)
        {
            var combos = new List<int[]>();
            int rank1 = DeckUtil.GetRankValue(hand[0]);
            int rank2 = DeckUtil.GetRankValue(hand[1]);
            for (int suit1 = 1; suit1 <= 4; suit1++)
            {
                for (int suit2 = 1; suit2 <= 4; suit2++)
                {
                    bool suited = suit1 == suit2;
                    if ((DeckUtil.IsPair(hand) && suit1 < suit2) || (!DeckUtil.IsPair(hand) && suited == DeckUtil.IsSuited(hand)))
                    {
                        combos.Add(new[] { 4 * rank1 + suit1, 4 * rank2 + suit2 });
                    }
                }
            }

            return combos;
        }
    }
}
