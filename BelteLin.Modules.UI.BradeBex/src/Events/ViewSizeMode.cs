namespace BelteLin.Modules.UI.BradeBex.Events
{
    /// <summary>
    /// How a view asks to be sized (ViewResizeEventArgs.Mode); nothing in the module names a mode.
    /// </summary>
    public enum ViewSizeMode
    {
    }
}
