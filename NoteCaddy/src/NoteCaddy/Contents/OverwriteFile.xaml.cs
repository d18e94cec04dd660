/*
 * Asks whether an existing definition should be overwritten and records the answer as "Yes", "No"
 * or "YesToAll" in Result before closing. The caller reads Result after the window closes; it
 * stays null if the window is closed some other way.
 */
using System.Windows;
using System.Windows.Controls;


namespace NoteCaddy.Contents
{
    /// <summary>
    /// Interaction logic for OverwriteFile.xaml
    /// </summary>
    public partial class OverwriteFile : Window
    {
        public string Result { get; set; }
        public OverwriteFile()
        {
            InitializeComponent();
        }
        public OverwriteFile(string fileName)
        {
            InitializeComponent();
            // The given name is placed into the question, with the sentence split onto two lines.
            txtDescription.Text = "A definition with the name " + fileName + "\r\nalready exists.  Would you like to overwrite it?";
        }
        private void btnYesToAll_Click(object sender, RoutedEventArgs e)
        {
            // "YesToAll" lets the caller skip this question for the remaining files.
            this.Result = "YesToAll";
            Close();
        }

        private void btnNo_Click(object sender, RoutedEventArgs e)
        {
            this.Result = "No";
            Close();
        }

        private void btnYes_Click(object sender, RoutedEventArgs e)
        {
            this.Result = "Yes";
            Close();
        }
    }
}
