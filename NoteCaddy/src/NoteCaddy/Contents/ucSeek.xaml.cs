/*
 * Runs a seek processor for one definition and lists its results as they arrive. The constructor
 * subscribes to the processor's events before starting it. Each handler builds what it can where
 * the event is raised and posts the UI work through the Dispatcher, so found and the controls are
 * changed only on the control's thread. Reaching 100 percent, the stop button or a licence failure
 * all end in Stop.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Threading;
using NoteCaddy.Business;
using RennoRio.Business;

namespace NoteCaddy.Contents
{
    /// <summary>
    /// Seeks one definition in the databases' hands (the model's seek processor): each hand where
    /// a player matched it, or, with opportunities shown, where he had the chance and did not.
    /// Double click replays the hand.
    /// </summary>
    public partial class ucSeek : UserControl
    {
        /// <summary>
        /// Bound to lvFound, so it is changed only on the control's thread.
        /// </summary>
        private readonly ObservableCollection<SeekResult> found = new ObservableCollection<SeekResult>();
        private readonly bool isShowOpportunities;

        public ucSeek(CaddyModel model, ReadDescription definition, bool isShowOpportunities)
        {
            InitializeComponent();
            this.isShowOpportunities = isShowOpportunities;
            lvFound.ItemsSource = found;
            lblStatus.Content = "Seeking " + definition.Name;
            NoteProcessor processor = model.GetSeekProcessor(new List<ReadDescription> { definition });
            processor.notesFound += processor_notesFound;
            processor.handProcessed += processor_handProcessed;
            processor.noPermissions += processor_noPermissions;
            Processor = processor;
            processor.Start();
        }

        public HandProcessor Processor { get; private set; }

        private void processor_notesFound(object sender, NotesFoundEventArgs e)
        {
            // A note with Instances above zero is a hit; the others are kept only when
            // opportunities are shown. For example, notes with 2 and 0 instances give one row, or
            // two rows when opportunities are shown, with IsHit false on the second.
            List<SeekResult> results = e.Notes.Where(n => isShowOpportunities || n.Instances > 0)
                .Select(n => new SeekResult { Hand = e.Hand, PlayerName = n.PlayerName, IsHit = n.Instances > 0, Text = n.ToString() }).ToList();
            Dispatcher.BeginInvoke(DispatcherPriority.Normal, (Action)(() => results.ForEach(found.Add)));
        }

        private void processor_handProcessed(object sender, NotesFoundEventArgs e)
        {
            Dispatcher.BeginInvoke(DispatcherPriority.Normal, (Action)(() =>
            {
                pbProgress.Value = Processor.PercentComplete;
                if (Processor.PercentComplete == 100) Stop();
            }));
        }

        private void processor_noPermissions(object sender, EventArgs e)
        {
            Dispatcher.BeginInvoke(DispatcherPriority.Normal, (Action)delegate()
            {
                MessageBox.Show("No notes can be created because your Holdem and Omaha licenses have expired");
                Stop();
            });
        }

        private void btnStop_Click(object sender, RoutedEventArgs e)
        {
            Stop();
        }

        /// <summary>Stops the seek; what was found stays listed.</summary>
        public void Stop()
        {
            // Called from the button, at the end of processing, on a licence failure and from
            // SeekPopup's closing, so it can run more than once for one seek.
            Processor.Stop();
            btnStop.IsEnabled = false;
            lblStatus.Content = found.Count + " found";
        }

        private void lvFound_MouseDoubleClick(object sender, MouseButtonEventArgs e)
        {
            if (lvFound.SelectedItem is SeekResult result)
            {
                // The replay window opens without blocking, and a double click with nothing
                // selected does nothing.
                new PopupReplayer(result.Hand).Show();
            }
        }

        /// <summary>
        /// One row of lvFound: Text is the note's ToString, and IsHit tells a hit from an
        /// opportunity.
        /// </summary>
        public class SeekResult
        {
            public Hand Hand { get; set; }
            public string PlayerName { get; set; }
            public bool IsHit { get; set; }
            public string Text { get; set; }
        }
    }
}
