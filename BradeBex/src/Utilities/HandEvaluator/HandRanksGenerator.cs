using System;
using System.Collections.Generic;
using System.IO;

namespace BradeBex.Utilities.HandEvaluator
{
    /// <summary>
    /// Writes the seven-card lookup table that TwoPlusTwoEvaluator walks. Every set of up to six
    /// cards, with suits kept only where a flush is still possible, is a node of 53 slots: slot 0
    /// holds the hand value of a five- or six-card node, and slot c leads to the node with card c
    /// added, or for six cards to the value of the seven-card hand. The start node is at 53, so
    /// cards 1..52 (2c = 1, As = 52) are looked up from offset 53. A larger value is a better hand:
    /// the category (1 high card .. 9 straight flush) above its ranks.
    /// </summary>
    public static class HandRanksGenerator
    {
        /// <summary>Entries of the table, as TwoPlusTwoEvaluator reads it.</summary>
        public const int TableSize = 32487834;

        /// <summary>
        /// Writes HandRanks.dat where HandRangeEvaluator reads it, unless it is already there.
        /// </summary>
        public static void EnsureHandRanksFile()
        {
            lock (writeLock)
            {
                string path = HandRangeEvaluator.HandRanksFileName;
                if (!File.Exists(path))
                {
                    Write(path);
                }
            }
        }

        private static readonly object writeLock = new object();

        public static void Write(string path)
        {
            int[] table = Generate();
            string temp = path + ".tmp";
            using (var stream = new FileStream(temp, FileMode.Create, FileAccess.Write))
            {
                var buffer = new byte[1 << 20];
                for (int offset = 0; offset < table.Length; offset += buffer.Length / sizeof(int))
                {
                    int count = Math.Min(buffer.Length / sizeof(int), table.Length - offset);
                    Buffer.BlockCopy(table, offset * sizeof(int), buffer, 0, count * sizeof(int));
                    stream.Write(buffer, 0, count * sizeof(int));
                }
            }

            // Renamed only when complete, so a reader never sees a partly written table.
            File.Delete(path);
            File.Move(temp, path);
        }

        internal static int[] Generate()
        {
            var table = new int[TableSize];
            var ids = new List<long> { 0 };
            var nodes = new Dictionary<long, int> { { 0, 0 } };
            for (int node = 0; node < ids.Count; node++)
            {
                long id = ids[node];
                int cardCount = CardCount(id);
                for (int card = 1; card <= 52; card++)
                {
                    long next = AddCard(id, card);
                    int slot = 53 * node + 53 + card;
                    if (cardCount < 6)
                    {
                        int nextNode = 0;
                        if (next != 0 && !nodes.TryGetValue(next, out nextNode))
                        {
                            nextNode = ids.Count;
                            nodes[next] = nextNode;
                            ids.Add(next);
                        }

                        table[slot] = 53 * nextNode + 53;
                    }
                    else
                    {
                        table[slot] = next == 0 ? 0 : Evaluate(next);
                    }
                }

                if (5 <= cardCount)
                {
                    table[53 * node + 53] = Evaluate(id);
                }
            }

            return table;
        }

        private static int CardCount(long id)
        {
            int count = 0;
            for (; count < 7 && 0 != ((id >> (8 * count)) & 0xFF); count++)
            {
            }

            return count;
        }

        /// <summary>
        /// The node of id with card added, or 0 when the card is already held or makes a fifth
        /// card of a rank. A card is one byte: rank 1..13 above suit 1..4, the suit set to 0 once
        /// too few cards of that suit are left for a flush. Bytes are sorted, highest first.
        /// </summary>
        private static long AddCard(long id, int card)
        {
            var cards = new int[7];
            int count = 1;
            cards[0] = ((((card - 1) >> 2) + 1) << 4) | (((card - 1) & 3) + 1);
            for (int i = 0; i < 6; i++)
            {
                int existing = (int)((id >> (8 * i)) & 0xFF);
                if (existing == 0)
                {
                    break;
                }

                if (existing == cards[0])
                {
                    return 0;
                }

                cards[count++] = existing;
            }

            var ranks = new int[14];
            var suits = new int[5];
            for (int i = 0; i < count; i++)
            {
                ranks[cards[i] >> 4]++;
                suits[cards[i] & 0xF]++;
            }

            if (4 < count)
            {
                for (int rank = 1; rank <= 13; rank++)
                {
                    if (4 < ranks[rank])
                    {
                        return 0;
                    }
                }
            }

            // With n cards of 7 known, a flush still needs n - 2 of one suit.
            int needed = count - 2;
            if (1 < needed)
            {
                for (int i = 0; i < count; i++)
                {
                    if (suits[cards[i] & 0xF] < needed)
                    {
                        cards[i] &= 0xF0;
                    }
                }
            }

            Array.Sort(cards, 0, count);
            long next = 0;
            for (int i = 0; i < count; i++)
            {
                next |= (long)cards[count - 1 - i] << (8 * i);
            }

            return next;
        }

        /// <summary>Value of the best five cards of a five- to seven-card node.</summary>
        private static int Evaluate(long id)
        {
            var rankCounts = new int[13];
            var suitRanks = new int[5];
            int rankMask = 0;
            for (int i = 0; i < 7; i++)
            {
                int card = (int)((id >> (8 * i)) & 0xFF);
                if (card == 0)
                {
                    break;
                }

                int rank = (card >> 4) - 1;
                rankCounts[rank]++;
                rankMask |= 1 << rank;
                suitRanks[card & 0xF] |= 1 << rank;
            }

            for (int suit = 1; suit <= 4; suit++)
            {
                if (5 <= BitCount(suitRanks[suit]))
                {
                    int straightFlush = StraightHigh(suitRanks[suit]);
                    return 0 <= straightFlush ? Value(9, straightFlush) : Value(6, TopRanks(suitRanks[suit], 5));
                }
            }

            int quads = -1, trips = -1, pair = -1, secondPair = -1;
            for (int rank = 12; 0 <= rank; rank--)
            {
                if (rankCounts[rank] == 4 && quads < 0)
                {
                    quads = rank;
                }
                else if (rankCounts[rank] == 3 && trips < 0)
                {
                    trips = rank;
                }
                else if (2 <= rankCounts[rank])
                {
                    // A second set of trips counts as the pair of a full house.
                    if (pair < 0)
                    {
                        pair = rank;
                    }
                    else if (secondPair < 0)
                    {
                        secondPair = rank;
                    }
                }
            }

            if (0 <= quads)
            {
                return Value(8, new[] { quads }, TopRanks(rankMask & ~(1 << quads), 1));
            }

            if (0 <= trips && 0 <= pair)
            {
                return Value(7, new[] { trips, pair });
            }

            int straight = StraightHigh(rankMask);
            if (0 <= straight)
            {
                return Value(5, straight);
            }

            if (0 <= trips)
            {
                return Value(4, new[] { trips }, TopRanks(rankMask & ~(1 << trips), 2));
            }

            if (0 <= secondPair)
            {
                return Value(3, new[] { pair, secondPair }, TopRanks(rankMask & ~(1 << pair) & ~(1 << secondPair), 1));
            }

            if (0 <= pair)
            {
                return Value(2, new[] { pair }, TopRanks(rankMask & ~(1 << pair), 3));
            }

            return Value(1, TopRanks(rankMask, 5));
        }

        /// <summary>Top rank of the best straight in the mask (3 for a five-high wheel), or -1.</summary>
        private static int StraightHigh(int rankMask)
        {
            for (int high = 12; 4 <= high; high--)
            {
                int run = 0x1F << (high - 4);
                if ((rankMask & run) == run)
                {
                    return high;
                }
            }

            return (rankMask & 0x100F) == 0x100F ? 3 : -1;
        }

        private static int[] TopRanks(int rankMask, int count)
        {
            var ranks = new List<int>();
            for (int rank = 12; 0 <= rank && ranks.Count < count; rank--)
            {
                if (0 != (rankMask & (1 << rank)))
                {
                    ranks.Add(rank);
                }
            }

            return ranks.ToArray();
        }

        private static int BitCount(int mask)
        {
            int count = 0;
            for (; mask != 0; mask &= mask - 1)
            {
                count++;
            }

            return count;
        }

        private static int Value(int category, int rank)
        {
            return Value(category, new[] { rank });
        }

        /// <summary>Category in bits 20 and up, then up to five ranks of four bits, most important first.</summary>
        private static int Value(int category, params int[][] rankGroups)
        {
            int value = category;
            int used = 0;
            foreach (int[] group in rankGroups)
            {
                foreach (int rank in group)
                {
                    value = (value << 4) | (rank + 1);
                    used++;
                }
            }

            return value << (4 * (5 - used));
        }
    }
}
