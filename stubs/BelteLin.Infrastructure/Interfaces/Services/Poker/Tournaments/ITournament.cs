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

        // Called by BradeBex.
        string TourneyNumber { get; }
        ITournamentTag TournamentTag { get; }
        int StartingStackSizeInChips { get; }
        int TourneyTables { get; }

        // Called by the BradeBex module.
        int TableSize { get; }
        /// <summary>The tag the user chose for this tournament; it names the tournament's TournamentTag.</summary>
        string UserAssignedTournamentTagName { get; set; }
    }
}
