using System.ComponentModel;
using System.Windows.Threading;
using System.Windows.Controls;

namespace BelteLin.Modules.UI.BradeBex.Interfaces
{
    /// <summary>
    /// The module's main view: the tab control of the tournaments, quiz and current hand tabs.
    /// </summary>
    public interface IBradeBexView
    {
        TabControl BradeBexTabControl { get; }
        Dispatcher MyDispatcher { get; }
    }

    /// <summary>
    /// The layout the host shows while the module's ribbon tab is selected; it holds the "BradeBexView" region.
    /// </summary>
    public interface IBradeBexLayout
    {
    }

    /// <summary>
    /// The main view's model: the name of the selected tab.
    /// </summary>
    public interface IBradeBexViewModel : INotifyPropertyChanged
    {
        string SelectedTabName { get; }
    }
}
