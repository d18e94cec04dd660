// Stand-in for the host program's tournament of the selected player.
using System;

namespace BelteLin.Infrastructure.Interfaces.Services.Poker.Tournaments
{
    public interface ITournament
    {
        short SiteID { get; }
        int BuyInPlusRake { get; }
        int RebuyAmountInCents { get; }
        DateTime FirstHandTimestamp { get; }
        int FinishPosition { get; }
        int WinningsInCents { get; }

        // Called by 011 (BradeBex).
        string TourneyNumber { get; }
        ITournamentTag TournamentTag { get; }
        int StartingStackSizeInChips { get; }
        int TourneyTables { get; }
    }
}
