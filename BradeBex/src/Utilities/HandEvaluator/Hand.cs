using System;

namespace BradeBex.Utilities.HandEvaluator
{
    /// <summary>
    /// The value of two hole cards with a five-card board, such as "AhKd" and "2c3d4h5s9c", read
    /// from the seven-card table; a larger value is a better hand and equal values split.
    /// </summary>
    public class Hand
    {
        private static TwoPlusTwoEvaluator evaluator;

        public Hand(string holeCards, string board)
        {
            string cards = holeCards + board;
            if (14 != cards.Length)
            {
                throw new ArgumentException("A hand needs two hole cards and five board cards.");
            }

            var cardNumbers = new int[7];
            for (int i = 0; i < 7; i++)
            {
                cardNumbers[i] = TwoPlusTwoEvaluator.ToCard(cards.Substring(2 * i, 2));
            }

            if (evaluator == null)
            {
                evaluator = new TwoPlusTwoEvaluator(HandRangeEvaluator.HandRanksFileName);
            }

            HandValue = (uint)evaluator.LookupHand(cardNumbers);
        }

        public uint HandValue { get; private set; }
    }
}
