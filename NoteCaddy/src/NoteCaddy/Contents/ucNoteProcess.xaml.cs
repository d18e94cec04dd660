using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Threading;
using NoteCaddy.Business;

namespace NoteCaddy.Contents
{
    /// <summary>
    /// Progress of the main note taking (the model's NoteTaker, read twice a second) with its
    /// start and stop button; the button's caption is the state ("Stop" while it runs).
    /// </summary>
    public partial class ucNoteProcess : UserControl
    {
        private readonly DispatcherTimer tmrStatus = new DispatcherTimer { Interval = TimeSpan.FromMilliseconds(500) };

        public ucNoteProcess()
        {
            InitializeComponent();
            tmrStatus.Tick += tmrStatus_Tick;
        }

        private CaddyModel model;

        /// <summary>A model whose note taking already runs shows it as running.</summary>
        public CaddyModel Model
        {
            get { return model; }
            set
            {
                model = value;
                model.noteProcessStarted += (s, e) => model.NoteTaker.noPermissions += noteTaker_noPermissions;
                if (model.NoteTaker != null && model.NoteTaker.IsRunning)
                {
                    model.NoteTaker.noPermissions += noteTaker_noPermissions;
                    btnStartStop.Content = "Stop";
                    tmrStatus.Start();
                }
            }
        }

        /// <summary>The licence stopped the note taking: says so and shows it stopped.</summary>
        private void noteTaker_noPermissions(object sender, EventArgs e)
        {
            Dispatcher.BeginInvoke(DispatcherPriority.Normal, (Action)delegate()
            {
                if (btnStartStop.Content.ToString() == "Stop")
                {
                    MessageBox.Show("No notes can be created because your Holdem and Omaha licenses have expired");
                    btnStartStop_Click(null, null);
                }
            });
        }

        public void btnStartStop_Click(object sender, RoutedEventArgs e)
        {
            if (btnStartStop.Content.ToString() == "Stop")
            {
                btnStartStop.Content = "Start";
                model.StopAllNoteTaking(false);
                tmrStatus.Stop();
                lblStatus.Content = "Note taking is stopped";
            }
            else
            {
                btnStartStop.Content = "Stop";
                model.StartMainNoteTaking(false);
                lblStatus.Content = "Starting note taking";
                tmrStatus.Start();
            }
        }

        private void tmrStatus_Tick(object sender, EventArgs e)
        {
            NoteTaker taker = model.NoteTaker;
            if (taker == null) return;
            lblStatus.Content = taker.LongStatus;
            pbProcess.Value = taker.PercentComplete;
            lblNotes.Content = taker.NotesAdded + " notes added";
        }
    }
}
