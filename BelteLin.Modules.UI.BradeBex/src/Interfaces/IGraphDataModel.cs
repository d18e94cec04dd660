using BradeBex.Interfaces.Poker;
using Visifire.Charts;

namespace BelteLin.Modules.UI.BradeBex.Interfaces
{
    /// <summary>
    /// The data of the opponent hand range graph: one point per step of the opponent's range at Path, computed on a copy of Game.
    /// </summary>
    public interface IGraphDataModel
    {
        IGame Game { get; set; }
        string Path { get; set; }
        int StepCount { get; }
        string ChartYAxisLabel { get; }

        /// <summary>Prepares the computation and gives the empty series the points go into.</summary>
        DataSeries CreateDataSeries();
        DataPoint ComputeDataPoint(int step);
    }

    /// <summary>
    /// One value of a graph.
    /// </summary>
    public interface IGraphValue
    {
        string Label { get; set; }
        string ToolTip { get; set; }
        double XValue { get; set; }
        double YValue { get; set; }
    }
}
