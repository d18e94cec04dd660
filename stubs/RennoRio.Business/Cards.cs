// Part of the RennoRio.Business stand-in: card text and the ranking of a five- to seven-card hand, which
// HandValues, Calculator and BoardTexture share. A card is rank * 4 + suit, rank 0 a deuce and 12 an ace.
using System;
using System.Linq;

namespace RennoRio.Business
{
    public class Cards
    {
        private const string Ranks = "23456789TJQKA";
        private const string Suits = "cdhs";
        private readonly int[] cards;

        /// <summary>Hole cards written like "Ac 7s Th 2d".</summary>
        public Cards(string text)
        {
            cards = Parse(text, 1, 7);
        }

        /// <summary>The ranks, highest first ("AT72").</summary>
        public string ToShortString()
        {
            return new string(cards.OrderByDescending(c => c).Select(c => Ranks[c >> 2]).ToArray());
        }

        /// <summary>Cards in their written form, "Ac 7s".</summary>
        internal static string Text(int[] cards)
        {
            return string.Join(" ", cards.Select(c => Ranks[c >> 2].ToString() + Suits[c & 3]));
        }

        /// <summary>Cards written like "Ac 7s Th", one to a word; throws FormatException on anything else.</summary>
        internal static int[] Parse(string text, int minimum, int maximum)
        {
            string[] words = (text ?? "").Split((char[])null, StringSplitOptions.RemoveEmptyEntries);
            if (words.Length < minimum || words.Length > maximum)
                throw new FormatException("Expected " + (minimum == maximum ? minimum.ToString() : minimum + "-" + maximum) + " cards in \"" + text + "\"");
            int[] cards = new int[words.Length];
            for (int i = 0; i < words.Length; i++)
            {
                int rank = words[i].Length == 2 ? Ranks.IndexOf(char.ToUpperInvariant(words[i][0])) : -1;
                int suit = words[i].Length == 2 ? Suits.IndexOf(char.ToLowerInvariant(words[i][1])) : -1;
                if (rank < 0 || suit < 0)
                    throw new FormatException("\"" + words[i] + "\" is not a card: write a rank (2-9, T, J, Q, K, A) and a suit (c, d, h, s)");
                cards[i] = rank * 4 + suit;
            }
            if (cards.Distinct().Count() != cards.Length)
                throw new FormatException("A card is given twice in \"" + text + "\"");
            return cards;
        }

        /// <summary>Two hole cards and a board of three to five cards, no card given twice.</summary>
        internal static void ParseDeal(string holeCards, string boardCards, out int[] hole, out int[] board)
        {
            hole = Parse(holeCards, 2, 2);
            board = Parse(boardCards, 3, 5);
            if (hole.Concat(board).Distinct().Count() != hole.Length + board.Length)
                throw new FormatException("A card is given twice");
        }

        internal static int RankMask(int[] cards)
        {
            int mask = 0;
            foreach (int card in cards)
                mask |= 1 << (card >> 2);
            return mask;
        }

        internal static int Highest(int mask)
        {
            for (int rank = 12; rank >= 0; rank--)
                if ((mask >> rank & 1) != 0)
                    return rank;
            return -1;
        }

        internal static int Lowest(int mask)
        {
            for (int rank = 0; rank <= 12; rank++)
                if ((mask >> rank & 1) != 0)
                    return rank;
            return -1;
        }

        internal static int Count(int mask)
        {
            int count = 0;
            for (; mask != 0; mask &= mask - 1)
                count++;
            return count;
        }

        /// <summary>Top rank of the highest straight in the rank mask (3 for a wheel), or -1.</summary>
        internal static int StraightTop(int mask)
        {
            for (int top = 12; top >= 4; top--)
                if ((mask >> (top - 4) & 0x1F) == 0x1F)
                    return top;
            return (mask & 0x100F) == 0x100F ? 3 : -1;
        }

        /// <summary>
        /// Ranks the first count cards: the category (0 high card, 1 pair, 2 two pair, 3 trips, 4 straight,
        /// 5 flush, 6 full house, 7 quads, 8 straight flush) times 2^20, plus the deciding ranks. Higher wins.
        /// </summary>
        internal static int Score(int[] cards, int count)
        {
            long suited = 0;
            int once = 0, twice = 0, thrice = 0, four = 0;
            for (int i = 0; i < count; i++)
            {
                int bit = 1 << (cards[i] >> 2);
                suited |= 1L << ((cards[i] & 3) * 13 + (cards[i] >> 2));
                if ((once & bit) == 0) once |= bit;
                else if ((twice & bit) == 0) twice |= bit;
                else if ((thrice & bit) == 0) thrice |= bit;
                else four |= bit;
            }
            int flush = 0;
            for (int suit = 0; suit < 4; suit++)
            {
                int mask = (int)(suited >> (suit * 13)) & 0x1FFF;
                if (Count(mask) >= 5)
                    flush = mask;
            }
            int straightFlush = StraightTop(flush);
            if (straightFlush >= 0)
                return Make(8, straightFlush, 0, 0);
            if (four != 0)
                return Make(7, Highest(four), once & ~four, 1);
            int trips = Highest(thrice);
            if (trips >= 0 && (twice & ~(1 << trips)) != 0)
                return Make(6, trips, twice & ~(1 << trips), 1);
            if (flush != 0)
                return Make(5, 0, flush, 5);
            int straight = StraightTop(once);
            if (straight >= 0)
                return Make(4, straight, 0, 0);
            if (trips >= 0)
                return Make(3, trips, once & ~(1 << trips), 2);
            int pair = Highest(twice);
            if (pair >= 0 && (twice & ~(1 << pair)) != 0)
            {
                int second = Highest(twice & ~(1 << pair));
                return Make(2, pair * 16 + second, once & ~(1 << pair) & ~(1 << second), 1);
            }
            if (pair >= 0)
                return Make(1, pair, once & ~(1 << pair), 3);
            return Make(0, 0, once, 5);
        }

        // The category, then the leading ranks (packed four bits each), then the top count ranks of kickers.
        private static int Make(int category, int leading, int kickers, int count)
        {
            int score = leading;
            for (int rank = 12; rank >= 0 && count > 0; rank--)
            {
                if ((kickers >> rank & 1) != 0)
                {
                    score = score * 16 + rank;
                    count--;
                }
            }
            return category << 20 | score;
        }
    }
}
