/*
 * Payload pairing a player with an opponent model name. Both are fixed in the constructor through
 * private setters, and neither argument is checked for null.
 */
using BradeBex.Interfaces.Poker;

namespace BelteLin.Modules.UI.BradeBex.Events
{
    public class OpponentModelChangedEventArgs
    {
        public IPlayer Player
        {
            get;
            private set;
        }

        public string OpponentModelName
        {
            get;
            private set;
        }

        public OpponentModelChangedEventArgs(IPlayer player, string opponentModelName)
        {
            this.Player = player;
            this.OpponentModelName = opponentModelName;
        }
    }
}
