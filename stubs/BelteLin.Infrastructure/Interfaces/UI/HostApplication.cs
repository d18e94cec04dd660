// Stand-in for the host program's application and module interfaces (BelteLin.Infrastructure.Interfaces.UI.*, Enums.RibbonTabs).
using System.Windows.Controls.Ribbon;
using BelteLin.Infrastructure.Enums;
using BelteLin.Infrastructure.Enums.Services.BradeBex;
using BelteLin.Infrastructure.Interfaces.Services.Poker;

namespace BelteLin.Infrastructure.Enums
{
    /// <summary>The tabs of the host's ribbon.</summary>
    public enum RibbonTabs
    {
        None,
        BradeBex
    }
}

namespace BelteLin.Infrastructure.Interfaces.UI
{
    /// <summary>The host's application object (Application.Current).</summary>
    public interface IHMApp
    {
        bool ShutdownInProgress { get; }
        RibbonTabs CurrentRibbonTab { get; }
    }
}

namespace BelteLin.Infrastructure.Interfaces.UI.Ribbon
{
    /// <summary>A module that adds a tab to the host's ribbon.</summary>
    public interface IRibbonTabModule
    {
        RibbonTab RibbonTab { get; }
    }
}

namespace BelteLin.Infrastructure.Interfaces.UI.BradeBex
{
    /// <summary>The analysis module's service to the host's hand grids: the status of a tournament hand.</summary>
    public interface IBradeBexUIModule
    {
        GameStatusDefs BeginAnalyzeGame(IHM2RowDisplayHand playerHand);
        GameStatusDefs AnalyzeGame(IHM2PlayerHand playerHand);
        GameStatusDefs AnalyzeGame(IHM2PlayerHand playerHand, string handHistory);
    }
}
