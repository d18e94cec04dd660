// Stand-in for RennoRio.Business.HandValues: what two hole cards make of a board, as a HandClassifications
// member (made hand, draw, or made hand with a draw).
using System;
using System.Collections.Generic;
using System.Linq;

namespace RennoRio.Business
{
    public static class HandValues
    {
        /// <summary>
        /// The hand the hole cards make with the board. Draws count only while isDrawing is set (a board
        /// of fewer than five cards). Kickers: the best card left is top, J-K high (face), 7-T middle.
        /// </summary>
        public static HandClassifications GetHandValue(string holeCards, string boardCards, bool isDrawing)
        {
            int[] hole, board;
            Cards.ParseDeal(holeCards, boardCards, out hole, out board);
            int[] all = hole.Concat(board).ToArray();
            int score = Cards.Score(all, all.Length);
            int category = score >> 20;
            int high = Math.Max(hole[0] >> 2, hole[1] >> 2), low = Math.Min(hole[0] >> 2, hole[1] >> 2);
            int boardRanks = Cards.RankMask(board), top = Cards.Highest(boardRanks);
            int flushSuit = isDrawing && category < 5 ? FlushDrawSuit(hole, board) : -1;
            int straightOuts = isDrawing && category < 4 ? StraightOuts(Cards.RankMask(all), boardRanks) : 0;

            if (category >= 4)
            {
                if (category == 4 && flushSuit >= 0)
                    return HandClassifications.StraightAndFlushDraw;
                return MadeHand(category, score, hole, board, all);
            }

            int boardPairs = 0, seen = 0;
            foreach (int card in board)
            {
                int bit = 1 << (card >> 2);
                boardPairs |= seen & bit;
                seen |= bit;
            }
            bool highOnBoard = (boardRanks >> high & 1) != 0, lowOnBoard = (boardRanks >> low & 1) != 0;
            HandClassifications made;
            string group;
            if (high == low && highOnBoard)
            {
                made = high == top ? HandClassifications.TopSet : high == Cards.Lowest(boardRanks) ? HandClassifications.BottomSet : HandClassifications.MidSet;
                group = "Trips";
            }
            else if ((boardPairs >> high & 1) != 0 || (boardPairs >> low & 1) != 0)
            {
                int trips = (boardPairs >> high & 1) != 0 ? high : low;
                made = Kicker(trips == high ? low : high, trips, boardRanks, "Trips", "Face");
                group = "Trips";
            }
            else if (high != low && highOnBoard && lowOnBoard)
            {
                int second = Cards.Highest(boardRanks & ~(1 << top));
                made = high == top && low == second ? HandClassifications.TopTwoPair : high == top ? HandClassifications.GoodTwoPair : HandClassifications.TwoPair;
                group = "TwoPair";
            }
            else if (high == low)
            {
                made = Parse((high >= 8 ? "TJQKA"[high - 8] + "TJQKA"[high - 8].ToString() + "_" : "") + (high > top ? "Overpair" : "Underpair"));
                group = "Pair";
            }
            else if (highOnBoard || lowOnBoard)
            {
                int pair = highOnBoard ? high : low;
                made = pair == top ? Kicker(highOnBoard ? low : high, pair, boardRanks, "TopPair", "High")
                     : pair == Cards.Lowest(boardRanks) ? HandClassifications.BottomPair : HandClassifications.MiddlePair;
                group = made.ToString().StartsWith("TopPair") ? "TopPair" : "Pair";
            }
            else
            {
                string overs = low > top ? "TwoOvers" : "OneOver";
                made = high == 12 && high > top ? Parse("AHigh" + overs) : high == 11 && high > top ? Parse("KHigh" + overs) : HandClassifications.Nothing;
                group = low > top ? "TwoOvers" : null;
            }

            if (flushSuit < 0 && straightOuts == 0)
                return made;
            string draw = flushSuit >= 0 && straightOuts > 0 ? "ComboDraw" : flushSuit >= 0 ? "FlushDraw" : straightOuts >= 2 ? "OESD" : "InsideStraightDraw";
            if (group == "TwoOvers" && (draw == "OESD" || draw == "InsideStraightDraw"))
                draw = "StraightDraw";
            if (group != null)
                return Parse(group + "And" + draw);
            if (draw == "FlushDraw")
                return Parse(FlushGrade(flushSuit, hole, board) + "FlushDraw");
            return draw == "OESD" ? HandClassifications.OpenEndedStraightDraw : Parse(draw);
        }

        // Straights and flushes better than the best possible are ranked by how many better ones other hole
        // cards could make; full houses are the nuts when no other hole cards make a better one.
        private static HandClassifications MadeHand(int category, int score, int[] hole, int[] board, int[] all)
        {
            switch (category)
            {
                case 8:
                    return HandClassifications.StraightFlush;
                case 7:
                    return HandClassifications.Quads;
                case 6:
                    return BetterHands(score, all, board).Any() ? HandClassifications.FullHouse : HandClassifications.NutFullHouse;
                case 5:
                    int suit = Enumerable.Range(0, 4).First(s => all.Count(c => (c & 3) == s) >= 5);
                    return Parse(FlushGrade(suit, hole, board) + "Flush");
                default:
                    int better = BetterHands(score, all, board).Count();
                    return better == 0 ? HandClassifications.NutStraight : better == 1 ? HandClassifications.MidStraight : HandClassifications.LowStraight;
            }
        }

        // The distinct hands of the same kind, better than score, that other hole cards make with the board.
        private static IEnumerable<int> BetterHands(int score, int[] known, int[] board)
        {
            int[] unseen = Enumerable.Range(0, 52).Except(known).ToArray();
            int[] cards = new int[board.Length + 2];
            board.CopyTo(cards, 2);
            var better = new HashSet<int>();
            for (int i = 0; i < unseen.Length; i++)
            {
                for (int j = i + 1; j < unseen.Length; j++)
                {
                    cards[0] = unseen[i];
                    cards[1] = unseen[j];
                    int other = Cards.Score(cards, cards.Length);
                    if (other > score && other >> 20 == score >> 20)
                        better.Add(other);
                }
            }
            return better;
        }

        // Nut when no card of the suit that is still out ranks the best hole card of the suit; then high
        // (Q, K), mid (8-J) and low.
        private static string FlushGrade(int suit, int[] hole, int[] board)
        {
            int best = hole.Where(c => (c & 3) == suit).Select(c => c >> 2).DefaultIfEmpty(-1).Max();
            var known = hole.Concat(board).ToList();
            bool nut = best >= 0 && Enumerable.Range(best + 1, 12 - best).All(rank => known.Contains(rank * 4 + suit));
            return nut ? "Nut" : best >= 10 ? "High" : best >= 6 ? "Mid" : "Low";
        }

        private static HandClassifications Kicker(int kicker, int pair, int boardRanks, string prefix, string highName)
        {
            int best = Cards.Highest(0x1FFF & ~boardRanks & ~(1 << pair));
            string grade = kicker == best ? "Top" : kicker >= 9 ? highName : kicker >= 5 ? "Mid" : "Low";
            return Parse(prefix + grade + "Kicker");
        }

        // A suit with four cards among hole cards and board, at least one of them a hole card.
        private static int FlushDrawSuit(int[] hole, int[] board)
        {
            for (int suit = 0; suit < 4; suit++)
                if (hole.Any(c => (c & 3) == suit) && hole.Concat(board).Count(c => (c & 3) == suit) == 4)
                    return suit;
            return -1;
        }

        // How many ranks would give the hole cards a straight better than the board alone makes with it.
        private static int StraightOuts(int allRanks, int boardRanks)
        {
            int outs = 0;
            for (int rank = 0; rank < 13; rank++)
            {
                int straight = Cards.StraightTop(allRanks | 1 << rank);
                if (straight >= 0 && straight > Cards.StraightTop(boardRanks | 1 << rank))
                    outs++;
            }
            return outs;
        }

        private static HandClassifications Parse(string name)
        {
            return (HandClassifications)Enum.Parse(typeof(HandClassifications), name);
        }
    }
}
