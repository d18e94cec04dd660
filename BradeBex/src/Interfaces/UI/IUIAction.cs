/*
 * Display pair of a path string and an action text.
 */
namespace BradeBex.Interfaces.UI
{
    public interface IUIAction
    {
        string Path { get; }
        string Action { get; }
    }
}
