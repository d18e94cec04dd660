/*
 * Describes a poker site by pairing a PokerSiteType id with site options. Name and ToString come
 * from the enum member's name, and Visible is read from the options. ProcessName, AppFolder and
 * AppIcon are virtual members that return empty strings unless a subclass overrides them.
 */
using BradeBex.Interfaces.Poker.PokerSites;
using BelteLin.Infrastructure.Enums.Services.Poker;

namespace BradeBex.Poker.PokerSites
{
    public class PokerSite : IPokerSite
    {
        private PokerSiteType _id;
        private IPokerSiteOptions _options;

        public PokerSite(PokerSiteType id, IPokerSiteOptions options)
        {
            _id = id;
            _options = options;
        }

        public virtual string Name
        {
            // The enum member's name is returned as is, for example PokerSiteType.PokerStars gives
            // "PokerStars".
            get { return _id.ToString(); }
        }

        public PokerSiteType ID
        {
            get { return _id; }
        }

        public virtual string ProcessName
        {
            get { return string.Empty; }
        }

        public bool Visible
        {
            // This reads the options object given to the constructor on every call, so a site
            // built with null options throws here.
            get { return _options.Visible; }
        }

        public virtual string AppFolder
        {
            get { return string.Empty; }
        }

        public virtual string AppIcon
        {
            get { return string.Empty; }
        }

        public override string ToString()
        {
            return Name;
        }
    }
}
