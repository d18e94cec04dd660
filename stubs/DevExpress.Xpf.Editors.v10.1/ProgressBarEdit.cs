// Stand-in for the vendor's progress bar editor (DevExpress.Xpf.Editors): WPF's own ProgressBar.
using System.Windows.Controls;
using System.Windows.Markup;

[assembly: XmlnsDefinition("http://schemas.devexpress.com/winfx/2008/xaml/editors", "DevExpress.Xpf.Editors")]

namespace DevExpress.Xpf.Editors
{
    public class ProgressBarEdit : ProgressBar
    {
    }
}
