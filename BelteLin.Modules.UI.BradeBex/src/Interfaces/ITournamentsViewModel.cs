using BelteLin.Infrastructure.Interfaces.UI.Analysis;

namespace BelteLin.Modules.UI.BradeBex.Interfaces
{
    /// <summary>
    /// The tournaments tab's model: the host report ("BradeBex.Tournaments") that holds the selected player's tournament hands.
    /// </summary>
    public interface ITournamentsViewModel
    {
        IReport Report { get; }
    }
}
