/*
 * Code-behind for the module's layout user control, which exposes the control through the
 * IBradeBexLayout interface and loads its XAML-defined content on construction.
 */
using System.Windows;
using System.Windows.Controls;
using BelteLin.Modules.UI.BradeBex.Interfaces;

namespace BelteLin.Modules.UI.BradeBex
{
    /// <summary>
    /// Interaction logic for BradeBexLayout.xaml
    /// </summary>
    public partial class BradeBexLayout : UserControl, IBradeBexLayout
    {
        public BradeBexLayout()
        {
            InitializeComponent();
        }
    }
}
