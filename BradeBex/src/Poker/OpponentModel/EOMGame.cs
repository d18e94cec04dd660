using BradeBex.Interfaces.Poker;
using BradeBex.Poker.Games;

namespace BradeBex.Poker.OpponentModel
{
    /// <summary>
    /// A game reduced to what an opponent model reads: blinds, ante and the players in action
    /// order, the big blind last, each with what he has put in on the line of play being
    /// estimated (his FirstAction amount). The hero and the blinds follow from the seat order.
    /// </summary>
    public class EOMGame : Game
    {
        private readonly int heroIndex;

        public EOMGame(int smallBlind, int bigBlind, int ante, int heroIndex)
        {
            SmallBlind = smallBlind;
            BigBlind = bigBlind;
            Ante = ante;
            this.heroIndex = heroIndex;
        }

        // The positions come from the seat order, so the base constructor's reset is ignored.
        public override IPlayer Hero
        {
            get { return heroIndex < Players.Count ? Players[heroIndex] : null; }
            set { }
        }

        public override IPlayer BigBlindPlayer
        {
            get { return 0 < Players.Count ? Players[Players.Count - 1] : null; }
            set { }
        }

        public override IPlayer SmallBlindPlayer
        {
            get { return 1 < Players.Count ? Players[Players.Count - 2] : null; }
            set { }
        }
    }
}
