// Stand-in for RennoRio.Business.BoardTexture: the texture of a board (high card, suits, straight
// possibilities, pairing) street by street. The straights are counted (Flop/Turn/RiverStraightDraw, which the definitions
// test) and named by their finer kind for display (Detail*StraightDraw: StraightDraw, OESD, OESDTurnSS, FiveStraight).
using System.Linq;

namespace RennoRio.Business
{
    public class BoardTexture
    {
        public HighCard flopHighCard { get; set; }
        public FlushDraws flopflushDraw { get; set; }
        public StraightDraws FlopStraightDraw { get; set; }
        public BoardPairings FlopBoardPairing { get; set; }
        public HighCard turnHighCard { get; set; }
        public FlushDraws TurnflushDraw { get; set; }
        public StraightDraws TurnStraightDraw { get; set; }
        public BoardPairings DetailTurnBoardPairing { get; set; }
        public HighCard riverHighCard { get; set; }
        public FlushDraws RiverflushDraw { get; set; }
        public StraightDraws RiverStraightDraw { get; set; }
        public BoardPairings DetailRiverBoardPairing { get; set; }

        public StraightDraws DetailFlopStraightDraw
        {
            get { return Detail(FlopStraightDraw); }
        }

        public StraightDraws DetailTurnStraightDraw
        {
            get { return Detail(TurnStraightDraw); }
        }

        public StraightDraws DetailRiverStraightDraw
        {
            get { return Detail(RiverStraightDraw); }
        }

        private static StraightDraws Detail(StraightDraws count)
        {
            switch (count)
            {
                case StraightDraws.TwoStraight:
                    return StraightDraws.StraightDraw;
                case StraightDraws.ThreeStraight:
                    return StraightDraws.OESD;
                case StraightDraws.FourStraight:
                    return StraightDraws.OESDTurnSS;
                default:
                    return count;
            }
        }

        /// <summary>The texture of a three-card flop such as "Js Th 3d".</summary>
        public static BoardTexture CreateBoardTexture(string flop)
        {
            int[] cards = Cards.Parse(flop, 3, 3);
            return new BoardTexture
                   {
                       flopHighCard = HighCardOf(cards),
                       flopflushDraw = FlushOf(cards),
                       FlopStraightDraw = StraightOf(cards),
                       FlopBoardPairing = PairingOf(cards)
                   };
        }

        /// <summary>Adds the turn (a four-card board) or the river (a five-card board).</summary>
        public void UpdateTexture(string board)
        {
            int[] cards = Cards.Parse(board, 4, 5);
            if (cards.Length == 4)
            {
                turnHighCard = HighCardOf(cards);
                TurnflushDraw = FlushOf(cards);
                TurnStraightDraw = StraightOf(cards);
                DetailTurnBoardPairing = PairingOf(cards);
            }
            else
            {
                riverHighCard = HighCardOf(cards);
                RiverflushDraw = FlushOf(cards);
                RiverStraightDraw = StraightOf(cards);
                DetailRiverBoardPairing = PairingOf(cards);
            }
        }

        private static HighCard HighCardOf(int[] cards)
        {
            int top = cards.Max(c => c >> 2);
            return top == 12 ? HighCard.AceHigh : top == 11 ? HighCard.KingHigh : top >= 9 ? HighCard.QueenOrJackHigh : HighCard.None;
        }

        private static FlushDraws FlushOf(int[] cards)
        {
            int[] suits = cards.GroupBy(c => c & 3).Select(g => g.Count()).OrderByDescending(n => n).ToArray();
            if (suits[0] >= 3)
                return suits[0] == 5 ? FlushDraws.FiveFlush : suits[0] == 4 ? FlushDraws.FourFlush : FlushDraws.ThreeFlush;
            if (suits[0] == 2)
                return suits.Length > 1 && suits[1] == 2 ? FlushDraws.TwoTwoFlushes : FlushDraws.TwoFlush;
            return FlushDraws.NoFlush;
        }

        // The most distinct ranks inside one window of five ranks, the ace counting high and low: one is
        // NoStraightPossible, two TwoStraight and so on up to FiveStraight.
        private static StraightDraws StraightOf(int[] cards)
        {
            int ranks = Cards.RankMask(cards) << 1 | (Cards.RankMask(cards) >> 12 & 1);
            int most = 0;
            for (int low = 0; low <= 9; low++)
                most = System.Math.Max(most, Cards.Count(ranks >> low & 0x1F));
            return (StraightDraws)(System.Math.Max(most, 1) - 1);
        }

        private static BoardPairings PairingOf(int[] cards)
        {
            int[] counts = cards.GroupBy(c => c >> 2).Select(g => g.Count()).OrderByDescending(n => n).ToArray();
            if (counts[0] == 4)
                return BoardPairings.FourOfAKind;
            if (counts[0] == 3)
                return counts.Length > 1 && counts[1] == 2 ? BoardPairings.TripsAndPair : BoardPairings.Trips;
            if (counts[0] == 2)
                return counts[1] == 2 ? BoardPairings.TwoPairs : BoardPairings.OnePair;
            return BoardPairings.HighLowPairPossible;
        }
    }
}
