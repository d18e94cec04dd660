using BradeBex.Interfaces.Poker;
using BradeBex.Poker.Players;

namespace BradeBex.Poker.OpponentModel
{
    /// <summary>
    /// A player of an EOMGame. His FirstAction is a plain amount that the estimating code sets to
    /// what he has put in, blinds and ante included.
    /// </summary>
    public class EOMPlayer : Player, IPlayer
    {
        private readonly IPlayerAction firstAction;

        public EOMPlayer(IGame game, string name, int stack, int seat, int firstActionAmount, string[] holeCards)
            : base(game, name, seat, stack)
        {
            if (null != holeCards)
            {
                HoleCards = holeCards;
            }

            firstAction = new GamePlayerAction(this, ActionType.None, firstActionAmount, Street.PreFlop);
        }

        public new IPlayerAction FirstAction
        {
            get { return firstAction; }
        }
    }
}
