/*
 * A dialog with three checkboxes whose captions are built from the Sites value passed in. OK and
 * Cancel set DialogResult before closing, and checking the client-to-manual box shows a warning
 * about backing up notes.
 */
using System.Windows;
using System.Windows.Controls;
using RennoRio.Business;

namespace NoteCaddy.Contents.ColorCoding
{
    /// <summary>
    /// Interaction logic for frmOptions.xaml
    /// </summary>
    public partial class frmOptions : Window
    {

        public frmOptions(Sites site)
        {
            InitializeComponent();

            // The captions use the Sites value's ToString, so the enum member's name appears in
            // the text.
            cbCaddyToClient.Content = "NoteCaddy notes to "+site;
            cbClientToManual.Content = site+ " notes to HM/PT";
            cbManualToClient.Content = "HM/PT manual notes to "+site;
        }

        private void btnOK_Click(object sender, RoutedEventArgs e)
        {
            // A ShowDialog caller reads true here, and false from Cancel.
            this.DialogResult = true;
            this.Close();
        }

        private void btnCancel_Click(object sender, RoutedEventArgs e)
        {
            this.DialogResult = false;
            this.Close();
        }

        /// <summary>
        /// This runs on every check, so the warning appears each time the box is ticked.
        /// </summary>
        private void cbClientToManual_Checked(object sender, RoutedEventArgs e)
        {
            MessageBox.Show(
                "Your HM/PT manual notes will not automatically be backed up before this synchronization.  It is strongly" +
                " recommended that you run HM/PT's backup functions for your notes in case you change your mind.", 
                "Achtung!", MessageBoxButton.OK, MessageBoxImage.Warning);
        }
    }
}
