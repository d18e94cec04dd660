/*
 * Read-only description of a poker site: display name, site ID, process name, application folder,
 * icon and visibility.
 */
namespace BradeBex.Interfaces.Poker.PokerSites
{
    using BelteLin.Infrastructure.Enums.Services.Poker;

    public interface IPokerSite
    {
        string Name { get; }
        PokerSiteType ID { get; }
        string ProcessName { get; }
        string AppFolder { get; }
        string AppIcon { get; }
        bool Visible { get; }
    }
}
