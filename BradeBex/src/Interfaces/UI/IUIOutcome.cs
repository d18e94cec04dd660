/*
 * Exposes an outcome's main and side pot winners, probability and equity, all as display strings.
 */
namespace BradeBex.Interfaces.UI
{
    public interface IUIOutcome
    {
        string MainPotWinners { get; }
        string SidePotWinners { get; }
        string Probability { get; }
        string Equity { get; }
    }
}
