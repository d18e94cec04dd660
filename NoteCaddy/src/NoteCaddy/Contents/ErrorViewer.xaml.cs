/*
 * A window that lists error strings in one text box; any exception while it is built is swallowed,
 * so the constructor does not throw.
 */
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using RennoRio.Business;

namespace NoteCaddy.Contents
{
    /// <summary>
    /// Interaction logic for ErrorViewer.xaml
    /// </summary>
    public partial class ErrorViewer : Window
    {
        public ErrorViewer(List<string> errors)
        {
           
            try
            {
                InitializeComponent();
                txtErrors.Text = "";
                foreach (string s in errors)
                {
                    // Each error is followed by a blank line, a dashed rule and another blank
                    // line.
                    txtErrors.Text += s + "\r\n\r\n------------------------------\r\n\r\n";
                }
                
            }
            catch {}


        }
    }


}
