/*
 * One game result: main and side-pot winner indexes, probabilities and equity, plus Validate and
 * an indented Dump.
 */
namespace BradeBex.Interfaces.Poker
{
    using System.Collections.Generic;
    using System.IO;

    public interface IOutcome
    {
        List<int> WinnerIndexes { get; }
        List<int> SidePotWinnerIndexes { get; }
        double Probability { get; }
        double GlobalProbability { get; }
        double Equity { get; }

        void Validate();

        void Dump(TextWriter dw, GameDumpOption dumpOptions, int indentLevel);
    }
}
