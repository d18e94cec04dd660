/*
 * Displays how many notes were missed and a hyperlink that opens a fixed purchase page; the
 * write-only Theme property recolors that link.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using RennoRio.Business;
using NoteCaddy.Contents.SetupWizard;

namespace NoteCaddy.Contents
{
    /// <summary>
    /// Interaction logic for ucLimitedVersion.xaml
    /// </summary>
    public partial class ucLimitedVersion : UserControl
    {
        public ucLimitedVersion(int missedNotes)
        {
            this.InitializeComponent();

            this.lblNotes.Text = missedNotes.ToString();
        }

        public string Theme
        {
            set
            {
                // Any casing of "dark" gives a white link and any other value gives blue; a null
                // value throws.
                if (value.ToLower() == "dark")
                {
                    this.hlClick.Foreground = new SolidColorBrush(Colors.White);
                }
                else
                {
                    this.hlClick.Foreground = new SolidColorBrush(Colors.Blue);
                }
            }
        }

        /// <summary>
        /// The link's own target passed in e is not used; the fixed page is opened instead.
        /// </summary>
        private void Hyperlink_RequestNavigate(object sender, System.Windows.Navigation.RequestNavigateEventArgs e)
        {
            //clicked the hyperlink!
            System.Diagnostics.Process.Start("http://www.shop.example/buy/231/note-caddy-holdem");
        }
    }
}
