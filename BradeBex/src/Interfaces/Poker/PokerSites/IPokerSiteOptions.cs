/*
 * Per-site user settings: visibility, default tournament structure and application folder.
 */
namespace BradeBex.Interfaces.Poker.PokerSites
{
    public interface IPokerSiteOptions
    {
        bool Visible { get; set; }
        string DefaultTournamentStructure { get; set; }
        string ApplicationFolder { get; set; }
    }
}
