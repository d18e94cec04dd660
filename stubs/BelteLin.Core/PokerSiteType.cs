// Stand-in for the host program's poker site ids (BelteLin.Core.Enums.Services.Poker.PokerSiteType).
namespace BelteLin.Core.Enums.Services.Poker
{
    public enum PokerSiteType
    {
        PokerStars = 1,
        FullTilt = 2
    }
}
