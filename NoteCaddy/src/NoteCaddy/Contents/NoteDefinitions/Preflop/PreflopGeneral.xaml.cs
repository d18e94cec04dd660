/*
 * Merges change notifications from the position and stack-size child controls into a single
 * anyChange event sent from this control, and opens a help page when the help image is clicked.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using NoteCaddy.Business;
namespace NoteCaddy.Contents.NoteDefinitions.Preflop
{
    public partial class PreflopGeneral : UserControl
    {
        public event EventHandler<EventArgs> anyChange;

        public PreflopGeneral()
        {
            InitializeComponent();
            // Runs after InitializeComponent, because the named child controls are only created
            // there.
            SetupEventHandlers();
        }
        void SetupEventHandlers()
        {
            preflopPositions.anyChange += this.AnyChange;
            this.StackSizes.anyChange += this.AnyChange;
        }
        void AnyChange(object sender, EventArgs e)
        {
            if (anyChange != null)
            {
                // A new EventArgs replaces the child's, so listeners cannot tell which child
                // changed.
                anyChange(this, new EventArgs());
            }
        }
        private void imgHelp_MouseDown(object sender, System.Windows.Input.MouseButtonEventArgs e)
        {
            try
            {
	            // open our help webpage
	            System.Diagnostics.Process p;
	            p = new System.Diagnostics.Process();
	            p.StartInfo.FileName = @"http://www.help-videos.example/videos/preflop-general/preflop-general.html";
	            // Any exception from starting the process is caught and discarded, so a failed
	            // launch has no other effect on the control.
	            p.Start();
            }
            catch
            {
            }
        }
    }
}
