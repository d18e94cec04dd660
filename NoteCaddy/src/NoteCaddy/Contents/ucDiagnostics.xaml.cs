/*
 * Runs a diagnostic pass over the configured hand databases in stages on background threads and
 * reports progress. Start queues Worker, which first streams every hand and counts it, then starts
 * a HandProcessor. When that processor reports 100 percent, hp_handReady detaches its handlers and
 * TestNoteCreator runs a note processor over the active definitions. Errors from every stage are
 * appended to strErrors and, once note processing reaches 100 percent, written to
 * DIAGNOSTIC_ERRORS.txt, which is then opened. Worker threads only write baseStatus, which a
 * DispatcherTimer copies into the label; the stop button sets a flag that each stage checks.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows;
using System.Windows.Controls;

using RennoRio.Business;

using RennoRio.Business.Database;
using NoteCaddy.Business;
using ErrorEventArgs = RennoRio.Business.ErrorEventArgs;

namespace NoteCaddy.Contents
{
    /// <summary>
    /// Interaction logic for ucDiagnostics.xaml
    /// </summary>
    public partial class ucDiagnostics : UserControl
    {
        public ucDiagnostics()
        {
            InitializeComponent();
            tmrStatus = new System.Windows.Threading.DispatcherTimer();
            // The TimeSpan arguments are days, hours, minutes, seconds and milliseconds, so the
            // label is refreshed every 100 ms from baseStatus, which background threads write
            // without touching the UI.
            tmrStatus.Interval = new System.TimeSpan(0, 0, 0, 0, 100);
            tmrStatus.Tick += new EventHandler(tmrStatus_Tick);
            tmrStatus.Start();
        }

        /// <summary>
        /// Guards the strErrors appends from the two error handlers and the status update in
        /// hp_handReady.
        /// </summary>
        private object locker = new object();
        /// <summary>
        /// Reused counter: hands streamed in Worker, then hands processed, then notes found; it is
        /// reset to zero at the start of each later stage.
        /// </summary>
        private int currentTotal;
        private System.Windows.Threading.DispatcherTimer tmrStatus;

        private void tmrStatus_Tick(object sender, EventArgs e)
        {
            lblStatus.Content = baseStatus;
        }

        public void Start()
        {
            System.Threading.ThreadPool.QueueUserWorkItem(new System.Threading.WaitCallback(Worker));
        }

        string baseStatus = "";
        string strErrors = "";

        /// <summary>
        /// Set by the stop button on the UI thread and polled by the streaming loop and by the
        /// handReady and handProcessed handlers.
        /// </summary>
        private bool isStopped = false;
        private void Worker(object o)
        {
            CaddyModel model = GlobalVariables.Model;

            #region HAND STREAMING TEST
            baseStatus = "Opening Streamer";

            DatabaseHandStreamer hs = new DatabaseHandStreamer(
                GlobalVariables.Model.Databases,
                false,
                false,
                model.Settings.UseFilters,
                model.Settings.IncludeTournamentHands,
                model.Settings.IncludeCashHands,
                model.Settings.IsProcessHoldem,
                model.Settings.IsProcessOmaha,
                model.Settings.AllowedSites,
                model.Settings.AllowedStakes,
                model.Settings.MinimumDate,
                model.Settings.MaximumDate,
                false);

            // Streams until GetNextHand returns null, the application starts closing, or the user
            // stops.
            while (!GlobalController.IsApplicationClosing && !isStopped)
            {
                try
                {
                    DataHand hand = hs.GetNextHand();

                    if (hand == null)
                    {
                        break;
                    }

                    baseStatus = "streaming hand " + (++currentTotal);
                }
                catch (Exception ex)
                {
                    // An exception is recorded and the loop goes on with the next call rather than
                    // ending the stage.
                    strErrors += "error streaming hands: " + ex.Message + "\r\n\r\n";
                }
            }
            #endregion

            // A stop or close during streaming skips the processing stages entirely.
            if (GlobalController.IsApplicationClosing || isStopped)
            {
                return;
            }

            #region PROCESSOR TEST
            baseStatus = "Opening hand processor";

            currentTotal = 0;
            hp = new HandProcessor(GlobalVariables.Model.Settings.ThreadCount,
                true,
                GlobalVariables.Model.Databases,
                false,
                false,
                model.Settings.UseFilters,
                model.Settings.IncludeTournamentHands,
                model.Settings.IncludeCashHands,
                model.Settings.IsProcessHoldem,
                model.Settings.IsProcessOmaha,
                model.Settings.AllowedSites,
                model.Settings.AllowedStakes,
                model.Settings.MinimumDate,
                model.Settings.MaximumDate,
                false);

            hp.handReady += new EventHandler<HandReadyEventArgs>(hp_handReady);
            hp.errorFound += new EventHandler<ErrorEventArgs>(hp_errorFound);

            // Worker returns after Start; the remaining stages are driven by hp's events.
            hp.Start();
            #endregion
        }

        void hp_errorFound(object sender, ErrorEventArgs e)
        {
            lock (locker)
            {
                strErrors += "error processing hand: " + e.Error.ToString() + "\r\n" + e.Hand + "\r\n\r\n";
            }
        }

        HandProcessor hp;
        private bool noteStageStarted = false;

        void hp_handReady(object sender, HandReadyEventArgs e)
        {
            if (this.isStopped)
            {
                // Stopping is lazy: the processor is halted on the first callback after the flag
                // is set.
                hp.Stop();
                return;
            }

            lock (locker)
            {
                baseStatus = "processing hand: " + (++currentTotal) + "hands per second:" + hp.HandsPerSecond;

                // The progress bar is set through the Dispatcher so the update runs on the UI
                // thread, whichever thread raised the event.
                this.Dispatcher.BeginInvoke(System.Windows.Threading.DispatcherPriority.Normal, (Action)(() =>
                    {
                        pbStatus.Value = hp.PercentComplete;
                    }));

                // The handlers are removed and a flag is set at 100% so later callbacks do not
                // start the note stage a second time.
                if (hp.PercentComplete == 100 && !noteStageStarted)
                {
                    noteStageStarted = true;
                    try
                    {
                        hp.handReady -= hp_handReady;
                        hp.errorFound -= hp_errorFound;
                    }
                    catch
                    {
                    }

                    // Called while holding locker, so the note stage is set up before any further
                    // handReady callback can enter the lock.
                    TestNoteCreator();
                }
            }
        }

        private NoteProcessor np;
        private int logWritten = 0;

        private void TestNoteCreator()
        {
            currentTotal = 0;

            CaddyModel model = GlobalVariables.Model;

            this.Dispatcher.BeginInvoke(System.Windows.Threading.DispatcherPriority.Normal,
                (Action)(() =>
                {
                    pbStatus.Value = 0;
                }));

            // Note processing covers only the model's active note definitions, copied into a list.
            np = model.GetSeekProcessor(model.ActiveNoteDefinitions.ToList());

            np.notesFound += new EventHandler<NotesFoundEventArgs>(np_notesFound);
            np.errorFound += new EventHandler<ErrorEventArgs>(np_errorFound);
            np.handProcessed += new EventHandler<NotesFoundEventArgs>(np_handProcessed);

            np.Start();
        }

        void np_handProcessed(object sender, NotesFoundEventArgs e)
        {
            if (this.isStopped)
            {
                np.Stop();
                return;
            }

            this.Dispatcher.BeginInvoke(System.Windows.Threading.DispatcherPriority.Normal,
                (Action)(() =>
                {
                    pbStatus.Value = np.PercentComplete;
                }));

            baseStatus = "processing hand: " + np.TotalHandsProcessed + " notes found: " + currentTotal+" hands per second: "+np.HandsPerSecond;

            // Interlocked.Exchange returns the old value, so only the first callback at 100
            // percent gets 0 back and writes the log; later ones see 1 and skip it.
            if (np.PercentComplete == 100 && System.Threading.Interlocked.Exchange(ref logWritten, 1) == 0)
            {
                tmrStatus.Stop();

                // The relative path writes the file to the current working directory, replacing
                // any earlier log.
                global::System.IO.StreamWriter sw = new StreamWriter("DIAGNOSTIC_ERRORS.txt", false);
                sw.Write(this.strErrors.ToString());
                sw.Close();

                System.Diagnostics.Process process = new System.Diagnostics.Process();
                // The log file itself is given as the thing to start, so the collected errors are
                // opened for the user.
                process.StartInfo.FileName = "DIAGNOSTIC_ERRORS.txt";
                process.Start();

                try
                {
                    // Both processors are stopped once notes are done; each Stop is wrapped
                    // separately, so an exception from one does not skip the other.
                    np.Stop();
                }
                catch
                {
                }

                try
                {
                    hp.Stop();
                }
                catch
                {
                }
            }
        }

        void np_errorFound(object sender, ErrorEventArgs e)
        {
            lock (locker)
            {
                strErrors += "error processing NOTES: " + e.Error.ToString() + "\r\n" + e.Hand + "\r\n\r\n";
            }
        }

        void np_notesFound(object sender, NotesFoundEventArgs e)
        {
            currentTotal++;
        }

        private void btnStop_Click(object sender, RoutedEventArgs e)
        {
            // Only sets the flag; running stages notice it on their next loop pass or callback.
            this.isStopped = true;
            this.btnStop.Visibility = System.Windows.Visibility.Collapsed;
        }
    }
}
