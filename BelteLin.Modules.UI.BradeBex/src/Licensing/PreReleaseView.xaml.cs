using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using BradeBex.Utilities;
using BradeBex.Interfaces.Utilities;

namespace BelteLin.Modules.UI.BradeBex.Licensing
{
    /// <summary>
    /// Interaction logic for PreReleaseView.xaml
    /// </summary>
    public partial class PreReleaseView : UserControl
    {
        public PreReleaseView()
        {
            InitializeComponent();
            // This must run after InitializeComponent, because it uses the named elements created
            // there.
            InitializeMessages();
        }

        /// <summary>
        /// Build message lines.
        /// </summary>
        private void InitializeMessages()
        {
          this.messageTextBlock.Inlines.Add("The SitNGo Wizard 2 is currently in beta release.");
          this.messageTextBlock.Inlines.Add(new LineBreak());
          this.messageTextBlock.Inlines.Add("Please select an option below.");

          // Show the button for starting a free trial, if a license is not activated and a trial was not already started
          this.startTrialButton.Visibility = (SW2LicenseState.Unknown == SW2LicenseManager.Instance.State || (SW2LicenseManager.Instance.State == SW2LicenseState.Expired && 0 == SW2LicenseManager.Instance.TrialCount)) ? Visibility.Visible : Visibility.Collapsed;
        }

        private void startTrialButton_Click(object sender, RoutedEventArgs e)
        {
          LicensingUI.StartTrial();
          // The state is checked again instead of using the return value. The trial counts as
          // started only if the state is Trial with at least one active day. This message can
          // appear in addition to an error StartTrial already showed.
          if (SW2LicenseManager.Instance.State != SW2LicenseState.Trial || 0 >= SW2LicenseManager.Instance.ActiveDaysRemaining)
          {
            MessageBox.Show(
              "The SitNGo Wizard was not able to start your trial." + Environment.NewLine +
              "Make sure your computer's system clock is set to the correct date." + Environment.NewLine +
              "Make sure your fire wall or virus software is not blocking the Wizard's access to the internet." + Environment.NewLine +
              "Then click the Start Trial button again.", "Start Trial Failed", System.Windows.MessageBoxButton.OK, MessageBoxImage.Information);
          }
        }

        private void purchaseButton_Click(object sender, RoutedEventArgs e)
        {
            LicensingUI.PurchaseLicense();
        }

        private void registerButton_Click(object sender, RoutedEventArgs e)
        {
            // Show registration window
            MyLicense Activation = new MyLicense();
            // Modal, so this handler blocks until the registration window closes.
            Activation.ShowDialog();
        }
    }
}
