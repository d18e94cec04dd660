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

        // Not sites: the choices "any site", "no site" and the like that the host's lists and settings offer.
        Any = 100,
        AnyPokerSite,
        Default,
        Global,
        NA,
        NONE,
        NoPokerSite,
        TestSunday,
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
        BigBlind,
        UnderTheGun,
        Any,
    }

    public enum PlayerActionType
    {
        None,
        Raise,
        Fold,
        Check,
        Call,
        Bet,
        AllIn,
        Unknown,
    }

    /// <summary>The part of a tournament a tournament tag is for.</summary>
    public enum TourneySizeType
    {
        Ft,
    }

    public static class EnumMethods
    {
        /// <summary>The capitals of the site's name, "PokerStars" gives "PS"; a name in capitals stays whole ("PKR").</summary>
        public static string GetPokerSiteTypeNameAbbreviation(this PokerSiteType site)
        {
            string name = site.ToString();
            string capitals = new string(Array.FindAll(name.ToCharArray(), char.IsUpper));
            return 1 < capitals.Length ? capitals : name;
        }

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
