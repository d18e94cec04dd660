// Stand-in for the vendor's tab control and tab item (DevExpress.Xpf.Core): WPF's own TabControl and TabItem.
using System.Windows.Controls;
using System.Windows.Markup;

[assembly: XmlnsDefinition("http://schemas.devexpress.com/winfx/2008/xaml/core", "DevExpress.Xpf.Core")]

namespace DevExpress.Xpf.Core
{
    public class DXTabControl : TabControl
    {
    }

    public class DXTabItem : TabItem
    {
    }
}
