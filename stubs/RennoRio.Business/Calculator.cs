// Stand-in for RennoRio.Business.Calculator: the equity of two hole cards on a board against random hands.
using System;
using System.Linq;

namespace RennoRio.Business
{
    public static class Calculator
    {
        /// <summary>
        /// The share of the pot the hole cards win against the given number of opponents holding random
        /// cards, from 0 to 1 (a tie counts as its share). trials 0 goes through every deal of the
        /// missing board cards and opponents' cards; more deals that many at random.
        /// </summary>
        public static double WinOdds(string holeCards, string boardCards, int trials, int opponents)
        {
            int[] hole, board;
            Cards.ParseDeal(holeCards, boardCards, out hole, out board);
            int[] deck = Enumerable.Range(0, 52).Except(hole.Concat(board)).ToArray();
            var deal = new Deal(hole, board, opponents);
            if (trials > 0)
            {
                var random = new Random();
                for (int trial = 0; trial < trials; trial++)
                {
                    for (int i = 0; i < deal.Missing; i++)
                    {
                        int pick = random.Next(i, deck.Length);
                        int card = deck[pick];
                        deck[pick] = deck[i];
                        deck[i] = card;
                        deal.Place(i, card);
                    }
                    deal.Showdown();
                }
            }
            else
            {
                deal.EnumerateFrom(deck, 0, 0);
            }
            return deal.Share / deal.Deals;
        }

        /// <summary>The straight outs of four Omaha hole cards on a flop or turn.</summary>
        public static int GetOmahaStraight(string holeCards, string boardCards)
        {
            return OmahaHandValues.StraightOuts(holeCards, boardCards);
        }

        // The cards still to come: first the missing board cards, then two for each opponent.
        private class Deal
        {
            private readonly int[] hero = new int[7];
            private readonly int[] opponent = new int[7];
            private readonly int[] pending;
            private readonly int boardCount;
            public readonly int Missing;
            public double Share;
            public double Deals;

            public Deal(int[] hole, int[] board, int opponents)
            {
                hole.CopyTo(hero, 0);
                board.CopyTo(hero, 2);
                board.CopyTo(opponent, 2);
                boardCount = board.Length;
                Missing = 5 - board.Length + 2 * opponents;
                pending = new int[Missing];
            }

            public void Place(int index, int card)
            {
                pending[index] = card;
            }

            // Every deal of the pending cards once: the board cards, and each opponent's two cards, are
            // taken in deck order.
            public void EnumerateFrom(int[] deck, int index, int start)
            {
                if (index == Missing)
                {
                    Showdown();
                    return;
                }
                int next = index + 1 - (5 - boardCount);
                for (int i = start; i < deck.Length; i++)
                {
                    int card = deck[i];
                    if (card < 0)
                        continue;
                    deck[i] = -1;
                    pending[index] = card;
                    EnumerateFrom(deck, index + 1, next < 0 || next % 2 == 1 ? i + 1 : 0);
                    deck[i] = card;
                }
            }

            public void Showdown()
            {
                int boardMissing = 5 - boardCount;
                for (int i = 0; i < boardMissing; i++)
                    hero[2 + boardCount + i] = opponent[2 + boardCount + i] = pending[i];
                int heroScore = Cards.Score(hero, 7);
                int tied = 1;
                for (int i = boardMissing; i < Missing; i += 2)
                {
                    opponent[0] = pending[i];
                    opponent[1] = pending[i + 1];
                    int score = Cards.Score(opponent, 7);
                    if (score > heroScore)
                    {
                        Deals++;
                        return;
                    }
                    if (score == heroScore)
                        tied++;
                }
                Share += 1.0 / tied;
                Deals++;
            }
        }
    }
}
