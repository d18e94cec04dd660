// Stand-in for the host program's player and database (BelteLin.Infrastructure.Interfaces.Services.Poker).
using BelteLin.Infrastructure.Enums.Services.Poker;

namespace BelteLin.Infrastructure.Interfaces.Services.Poker
{
    public interface IPlayer
    {
        string PlayerName { get; }
        PokerSiteType PokerSite { get; }
        /// <summary>The number of the player's tournament hands in the database.</summary>
        int TourneyHands { get; }
    }

    public interface IDatabase
    {
        string Name { get; }
    }
}
