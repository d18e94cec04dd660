// Stand-in for the host program's poker manager interface (hands, tournaments and database of the selected player).
using System;
using System.Collections.Generic;
using BelteLin.Infrastructure.Interfaces.Services.Poker.Tournaments;
using BelteLin.Infrastructure.Interfaces.UI.Analysis;

namespace BelteLin.Infrastructure.Interfaces.Services.Poker
{
    public interface IPokerManager
    {
        // Called by HMQL.
        IDatabaseContext DatabaseContext { get; }
        Dictionary<long, ITournament> SelectedPlayerTourneys { get; }
        IEnumerable<IHM2PlayerHand> GetSelectedPlayerHandEnumerator(DateTime startDate, DateTime endDate);

        // Called by the BradeBex module.
        IPlayer CurrentPlayer { get; }
        List<IPlayer> Players { get; }
        IReport CurrentReport { get; }
        IEnumerable<IHM2PlayerHand> SelectedPlayerHands { get; }
    }
}
