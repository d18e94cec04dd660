using System.Windows;
using System.Windows.Controls;

namespace BelteLin.Modules.UI.BradeBex.Licensing
{
    /// <summary>
    /// Interaction logic for PretrialView.xaml: the offer to start a trial.
    /// </summary>
    public partial class PretrialView : UserControl
    {
        public PretrialView()
        {
            InitializeComponent();
        }

        private void startTrialButton_Click(object sender, RoutedEventArgs e)
        {
            LicensingUI.StartTrial();
        }
    }
}
