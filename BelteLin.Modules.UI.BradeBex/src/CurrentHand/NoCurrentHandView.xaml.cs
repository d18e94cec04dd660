/*
 * Shows a fixed "No Current Hand Found." message whenever this user control becomes visible.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;

namespace BelteLin.Modules.UI.BradeBex.CurrentHand
{
    /// <summary>
    /// Interaction logic for NoCurrentHandView.xaml
    /// </summary>
    public partial class NoCurrentHandView : UserControl
    {
        public NoCurrentHandView()
        {
            InitializeComponent();
        }

        private void UserControl_IsVisibleChanged(object sender, DependencyPropertyChangedEventArgs e)
        {
            if (this.IsVisible == true)
            {
                // Clearing both Text and Inlines first stops repeated visibility changes from
                // stacking copies of the message.
                this.messageTextBlock.Text = "";
                this.messageTextBlock.Inlines.Clear();

                string message = "No Current Hand Found.";

                Run run = new Run(message);
                this.messageTextBlock.Inlines.Add(run);
            }
        }
    }
}
