using System;
using System.Windows;
using RennoRio.Business;

namespace NoteCaddy.Contents
{
    /// <summary>
    /// Shows an unexpected error (where it happened, the message and the stack) and writes it to
    /// the error log.
    /// </summary>
    public partial class ErrorHandler : Window
    {
        /// <param name="isFatal">The error ends what was being done (the title says so).</param>
        public ErrorHandler(bool isFatal, Exception ex, string location)
        {
            InitializeComponent();
            Title = isFatal ? "Fatal error" : "Error";
            lblMessage.Text = "An error occurred in " + location + ": " + ex.Message;
            txtDetails.Text = ex.ToString();
            Logger.WriteError(location + ": " + ex);
        }

        private void btnOk_Click(object sender, RoutedEventArgs e)
        {
            Close();
        }
    }
}
