// Stand-in for the host program's display names of poker sites.
using BelteLin.Core.Enums.Services.Poker;

namespace BelteLin.Infrastructure.Utilities.EnumDisplayers
{
    public class PokerSiteTypeEnumDisplayer
    {
        public string GetDisplayString(PokerSiteType site)
        {
            return site.ToString();
        }
    }
}
