// Stand-in for the host program's analysis report and the view that shows it.
namespace BelteLin.Infrastructure.Interfaces.UI.Analysis
{
    public interface IReport
    {
    }

    public interface IReportView
    {
        IReport Report { get; }
    }
}
