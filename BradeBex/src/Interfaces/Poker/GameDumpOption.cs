/*
 * Dump detail levels; TreeNodeSummary is zero and All equals 1 | 2 | 4.
 */
namespace BradeBex.Interfaces.Poker
{
    public enum GameDumpOption
    {
        TreeNodeSummary     = 0,
        TreeNodeDetails     = 1,
        OutcomeSummary      = 2,
        OutcomeDetails      = 4,
        All                 = 7,
    }
}
