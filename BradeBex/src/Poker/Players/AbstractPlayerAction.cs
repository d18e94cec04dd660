using BradeBex.Interfaces.Poker;
using BradeBex.Poker.Analysis;

namespace BradeBex.Poker.Players
{
    /// <summary>
    /// An action of one player on one street with its amount. Stack bookkeeping is left to the
    /// derived action, which knows the rest of the street.
    /// </summary>
    public abstract class AbstractPlayerAction : AbstractAction, IPlayerAction
    {
        private readonly IPlayer _player;

        protected AbstractPlayerAction(IPlayer player, ActionType actionType, int amount, Street street)
            : base(actionType, player.Game, street)
        {
            _player = player;
            Amount = amount;
        }

        public IPlayer Player
        {
            get { return _player; }
        }

        public int Amount { get; set; }

        public abstract int StreetAmount { get; }

        public abstract int TotalAmount { get; }

        public abstract int StartingStack { get; }

        public abstract int CurrentStack { get; }

        public abstract IPlayerAction MaxPreviousPlayerAction { get; }

        /// <summary>
        /// For example "Alice raises 300"; the amount is left out when it is zero.
        /// </summary>
        public override string ToString()
        {
            return 0 < Amount
                ? string.Format("{0} {1} {2}", Player.Name, LocalizedDescription, Amount)
                : string.Format("{0} {1}", Player.Name, LocalizedDescription);
        }
    }
}
