/*
 * Extends IUIAction with read-only opponent range text, a probability string, two numeric values
 * and an edit flag.
 */
namespace BradeBex.Interfaces.UI
{
    public interface IUIOpponentAction : IUIAction
    {
        string HandRange { get; }
        string HoldRange { get; }
        string Probability { get; }
        double IncludeHandRange { get; }
        double ExcludeHandRange { get; }
        bool AllowEditHandRange { get; }
    }
}
