// Stand-in for the host program's poker enums (BelteLin.Infrastructure.Enums.Services.Poker); site numbers follow BelteLin.Core's and the importers' site ids.
using System;

namespace BelteLin.Infrastructure.Enums.Services.Poker
{
    public enum PokerSiteType
    {
        Unknown = 0,
        PokerStars = 1,
        FullTilt = 2,
        Party = 3,
        Crypto = 6,
        UltimateBet = 8,
        Entraction = 16,
        Merge = 19,
        PKR = 20,
        SharkTournamentHost = 21,
    }

    public enum PositionType
    {
        Unknown,
        EarlyPosition,
        MiddlePosition,
        LatePosition,
        Cutoff,
        Button,
        SmallBlind,
    }

    public enum PlayerActionType
    {
        None,
        Raise,
    }

    public static class EnumMethods
    {
        /// <summary>
        /// Maps a site name as written in a hand history ("PokerStars", "Ultimate Bet") to its
        /// site; spaces and case are ignored, and an unknown name gives Unknown.
        /// </summary>
        public static PokerSiteType SiteTypeFromName(string name)
        {
            PokerSiteType site;
            return Enum.TryParse((name ?? string.Empty).Replace(" ", string.Empty), true, out site) && Enum.IsDefined(typeof(PokerSiteType), site)
                ? site
                : PokerSiteType.Unknown;
        }
    }
}
