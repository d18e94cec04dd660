/*
 * Payload pairing a tournament with a hand history string. Both are set once in the constructor
 * and have private setters, and neither is checked for null. The custom hand and quiz hand events
 * both use it.
 */
using BelteLin.Infrastructure.Interfaces.Services.Poker.Tournaments;
using BelteLin.Infrastructure.Events;

namespace BelteLin.Modules.UI.BradeBex.Events
{
    public class HandChangedEventArgs
    {
		public ITournament HM2Tournament
        {
            get;
            private set;
        }

        public string HandHistory
        {
            get;
            private set;
        }

		public HandChangedEventArgs(ITournament hm2Tournament, string handHistory)
        {
            this.HM2Tournament = hm2Tournament;
            this.HandHistory = handHistory;
        }
    }
}
