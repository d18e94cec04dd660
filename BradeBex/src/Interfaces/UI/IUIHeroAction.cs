namespace BradeBex.Interfaces.UI
{
    /// <summary>
    /// The hero's own recorded action in an action list.
    /// </summary>
    public interface IUIHeroAction : IUIAction
    {
    }
}
