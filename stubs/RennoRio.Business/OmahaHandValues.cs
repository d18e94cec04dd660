// Stand-in for RennoRio.Business.OmahaHandValues: what four Omaha hole cards make of a board (exactly two of them with
// three of the board).
using System.Collections.Generic;
using System.Linq;

namespace RennoRio.Business
{
    public static class OmahaHandValues
    {
        /// <summary>The class (as HandValues gives it) of the two hole cards that make the best five-card hand.</summary>
        public static HandClassifications GetClassification(string holeCards, string boardCards)
        {
            int[] hole = Cards.Parse(holeCards, 4, 4), board = Cards.Parse(boardCards, 3, 5);
            int[] best = Pairs(hole).OrderByDescending(pair => Triples(board).Max(three => Cards.Score(pair.Concat(three).ToArray(), 5))).First();
            return HandValues.GetHandValue(Cards.Text(best), boardCards, board.Length < 5);
        }

        /// <summary>The unseen cards that give a straight (two hole cards, three of the board) where there was none.</summary>
        internal static int StraightOuts(string holeCards, string boardCards)
        {
            int[] hole = Cards.Parse(holeCards, 4, 4), board = Cards.Parse(boardCards, 3, 4);
            if (IsStraight(hole, board.Select(c => c >> 2).ToArray()))
                return 0;
            int[] seen = hole.Concat(board).ToArray();
            return Enumerable.Range(0, 13).Where(rank => IsStraight(hole, board.Select(c => c >> 2).Concat(new[] { rank }).ToArray()))
                             .Sum(rank => 4 - seen.Count(c => c >> 2 == rank));
        }

        private static bool IsStraight(int[] hole, int[] boardRanks)
        {
            return Pairs(hole).Any(pair => Triples(boardRanks).Any(three =>
            {
                int mask = three.Aggregate(1 << (pair[0] >> 2) | 1 << (pair[1] >> 2), (m, rank) => m | 1 << rank);
                return Cards.Count(mask) == 5 && Cards.StraightTop(mask) >= 0;
            }));
        }

        private static IEnumerable<int[]> Pairs(int[] cards)
        {
            for (int i = 0; i < cards.Length; i++)
                for (int j = i + 1; j < cards.Length; j++)
                    yield return new[] { cards[i], cards[j] };
        }

        private static IEnumerable<int[]> Triples(int[] items)
        {
            for (int i = 0; i < items.Length; i++)
                for (int j = i + 1; j < items.Length; j++)
                    for (int k = j + 1; k < items.Length; k++)
                        yield return new[] { items[i], items[j], items[k] };
        }
    }
}
