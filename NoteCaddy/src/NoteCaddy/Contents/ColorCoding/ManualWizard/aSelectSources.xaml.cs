/*
 * Loads this control's layout from its XAML through InitializeComponent and adds no behavior of
 * its own.
 */
using System.Windows;
using System.Windows.Controls;
using RennoRio.Business;

namespace NoteCaddy.Contents.ColorCoding.ManualWizard
{
    /// <summary>
    /// Interaction logic for aSelectSources.xaml
    /// </summary>
    public partial class aSelectSources : UserControl
    {
        public aSelectSources()
        {
            InitializeComponent();
        }
    }
}
