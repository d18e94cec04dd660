// Stand-in for the host program's analysis reports, the report manager and the view that shows a report.
using System.Collections.Generic;
using System.Collections.ObjectModel;
using BelteLin.Infrastructure.Interfaces.Services.Poker;
using BelteLin.Infrastructure.Interfaces.Services.Poker.Filters;

namespace BelteLin.Infrastructure.Interfaces.UI.Analysis
{
    public interface IReportNode
    {
        string Name { get; }
    }

    public interface IReport : IReportNode
    {
        ObservableCollection<IFilter> Filters { get; }
        string FilterDescription { get; }
        string FilterMultilineDescription { get; }
        /// <summary>The rows of the hands that the last ProcessPlayerHands kept.</summary>
        List<IHM2RowDisplayHand> Hands { get; }
        void ProcessPlayerHands(IEnumerable<IHM2PlayerHand> hands);
    }

    public interface IReportView
    {
        IReport Report { get; }
    }

    public interface IReportManager
    {
        ObservableCollection<IReportNode> LoadReports();
    }

    /// <summary>A hand as a report's grid shows it.</summary>
    public interface IDisplayHand
    {
        long GameNumber { get; }
        IHM2PlayerHand Hand { get; }
    }
}
