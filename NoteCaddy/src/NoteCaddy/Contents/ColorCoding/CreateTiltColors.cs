/*
 * Runs the same background color-coding pass as CreateStarsColors, but for the notes file at
 * FtpNotes with Sites.FullTilt. DoWork validates the setup, loads FullTiltNotes, starts a
 * ColorCoder and polls isFinished. Meanwhile coder_playerProcessed edits NOTES entries and
 * coder_processComplete saves the file. Coded notes are marked by a "®" in their text, and no
 * labels are exported. Handler errors reach the worker's Result through the exception field, and
 * lockObj keeps note edits apart from the save offered on cancellation.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.ComponentModel;
using RennoRio.Business;
using NoteCaddy.Business;
using NoteCaddy.Business.ColorCoding;
using NoteCaddy.Business.Synchronization;
using System.Diagnostics;
using System.IO;
using System.Threading;
using System.Windows;

namespace NoteCaddy.Contents.ColorCoding
{
    /// <summary>
    /// Start it with RunWorkerAsync. A failure comes back as an Exception in RunWorkerCompleted's
    /// Result.
    /// </summary>
    public class CreateTiltColors : BackgroundWorker
    {
        /// <summary>
        /// Serializes edits to tiltNotes.NOTES against the save offered on cancellation.
        /// </summary>
        object lockObj = new object();
        int currentDatabase = 1;
        bool isFinished;
        ColorCoder coder;
        FullTiltNotes tiltNotes;
        Exception exception;
        CaddyModel model;

        public CreateTiltColors(CaddyModel model)
        {
            this.model = model;

            this.WorkerReportsProgress = true;
            this.WorkerSupportsCancellation = true;

            this.DoWork += new DoWorkEventHandler(ApplicationLoader_DoWork);
        }

        void ApplicationLoader_DoWork(object sender, DoWorkEventArgs e)
        {
            try
            {
                // The outer catch returns any NonFatalException thrown during setup as the Result
                // and clears the resume point.
                if (!File.Exists(model.Settings.FtpNotes))
                {
                    throw new NonFatalException("The file " + model.Settings.FtpNotes + " does not exist");
                }

                // Blocks the run when any process name, in lower case, contains the client's name.
                foreach (Process pc in Process.GetProcesses())
                {
                    if (pc.ProcessName.ToLower().Contains("fulltiltpoker"))
                    {
                        throw new NonFatalException(
                            "Full tilt is currently running.  This process can not be " +
                            "run while Full Tilt is open due to the fact that your color coding will be overwritten when Full Tilt closes");
                    }
                }

                if (!(true).In(model.Settings.ColorCodeCashGamePlayer, model.Settings.ColorCodeTournamentPlayers))
                {
                    throw new NonFatalException("cash games and/or tournaments must be selected");
                }
                // Polls in 100 ms steps until authentication completes or the application closes.
                while (!GameCoordinator.IsAuthenticationComplete && !GlobalController.IsApplicationClosing)
                {
                    Thread.Sleep(100);
                }

                // Uses only non-exempt, active definitions, ordered by descending Priority, and
                // the run stops if there are none.
                List<ColorDefinition> definitions = new List<ColorDefinition>(
                    GlobalVariables.Model.ColorManager.Definitions.Where(d => !d.IsExemptForColorCoding && !d.IsInactive)
                        .OrderByDescending(d => d.Priority));

                if (GlobalController.IsLogging)
                {
                    Logger.WriteLog("Found " + definitions.Count + " applicable definitions");
                }
                if (definitions.Count == 0)
                {
                    throw new NonFatalException("No applicable color definitions were found.  Please ensure that you have definitions that don't have 'exempt from color coding selected");
                }

                // The defaults cover everything up to DateTime.MaxValue. UseFilters swaps in the
                // configured range, and a throw while reading it keeps the defaults.
                DateTime maximum = DateTime.MaxValue;
                DateTime minimum = new DateTime(2000, 1, 1);

                try
                {
                    if (model.Settings.UseFilters)
                    {
                        maximum = model.Settings.MaximumDate;
                        minimum = model.Settings.MinimumDate;
                    }
                }
                catch
                {
                }

                if (GlobalController.IsLogging)
                {
                    Logger.WriteLog("opening note file");
                }
                // Kept in a field for the handlers and for the save on the cancel path.
                tiltNotes = FullTiltNotes.LoadFile(model.Settings.FtpNotes);


                if (GlobalController.IsLogging)
                {
                    Logger.WriteLog("creating color coder with " + model.Databases);
                }

                // A saved database name makes the coder resume at the stored database and player.
                // With none saved it starts from an empty name and player 0.
                int sPlayerID = 0;
                string sDatabase = "";
                if (model.Settings.CurrentDatabaseColorCoding != "")
                {
                    sPlayerID = model.Settings.LastPlayerColorCoded;
                    sDatabase = model.Settings.CurrentDatabaseColorCoding;
                }

                coder = new ColorCoder(definitions, minimum, maximum, model.Databases, Sites.FullTilt,
                    model.Settings.ColorCodeCashGamePlayer, model.Settings.ColorCodeTournamentPlayers,
                    sDatabase, sPlayerID,
                    model.Settings.Vips, model.Settings.Blacks, model.Settings.MinimumSample,
                    model.Settings.MaximumSample, model.Settings.ThreadCount,
                    model.Settings.UseFilters,
                    GlobalController.IsLogging);
                coder.playerProcessed += new EventHandler<ColorCodeArgs>(coder_playerProcessed);
                coder.processComplete += new EventHandler<EventArgs>(coder_processComplete);

                // Only the handlers set isFinished. Cancellation or shutdown leaves the loop
                // through the branch below.
                coder.StartProcessing();
                while (!isFinished)
                {
                    System.Threading.Thread.Sleep(100);

                    if (this.CancellationPending || GlobalVariables.IsApplicationShuttingDown)
                    {
                        // Offers to keep partial work, saving under lockObj so no note edit runs
                        // at the same time, then stops the coder either way.
                        if (tiltNotes != null)
                        {
                            if (System.Windows.Forms.MessageBox.Show("Would you like to save the colors that were already created?", "", System.Windows.Forms.MessageBoxButtons.YesNo, System.Windows.Forms.MessageBoxIcon.Question) == System.Windows.Forms.DialogResult.Yes)
                            {
                                lock (lockObj)
                                {
                                    tiltNotes.SaveFile(model.Settings.FtpNotes);
                                }
                            }
                        }
                        coder.StopProcessing();
                        break;
                    }
                }

                // A handler error is returned as the Result even though DoWork itself finished
                // normally.
                if (exception != null)
                {
                    e.Result = exception;
                }
            }
            catch (Exception ex)
            {
                if (GlobalController.IsLogging)
                {
                    Logger.WriteLog("exeption coloring full tilt " + ex.StackTrace);
                }
                e.Result = ex;

                // A failed run clears the resume point so the next run starts over.
                model.Settings.CurrentDatabaseColorCoding = "";
                model.Settings.LastPlayerColorCoded = 0;
                model.Settings.Save();
            }
        }

        /// <summary>
        /// isFinished is set after saving, in a finally block, so the waiting loop ends even if the save throws.
        /// </summary>
        void coder_processComplete(object sender, EventArgs e)
        {
            try
            {
                // The resume point is cleared before saving, so a finished pass never resumes,
                // even when SaveFile throws.
                model.Settings.CurrentDatabaseColorCoding = "";
                model.Settings.LastPlayerColorCoded = 0;
                model.Settings.Save();

                if (GlobalController.IsLogging)
                {
                    Logger.WriteLog("saving ftp note file to location " + model.Settings.FtpNotes ?? (" NULL LOCATION"));
                }
                tiltNotes.SaveFile(model.Settings.FtpNotes);
            }
            catch (Exception ex)
            {
                if (GlobalController.IsLogging)
                {
                    Logger.WriteLog("Error in color coding: " + ex.Message);
                }

                model.Settings.CurrentDatabaseColorCoding = "";
                model.Settings.LastPlayerColorCoded = 0;
                model.Settings.Save();


                exception = ex;
            }
            finally
            {
                isFinished = true;
            }
        }

        /// <summary>
        /// Handles one player: a checkpoint, the note edit under the lock, then progress. Any
        /// exception clears the checkpoint and ends the run through exception and isFinished.
        /// </summary>
        void coder_playerProcessed(object sender, ColorCodeArgs e)
        {
            try
            {
                // Checkpoints on player IDs divisible by 50. This save has no inner catch, so a
                // failure here falls to the outer catch and ends the run.
                if (e.PlayerID % 50 == 0)
                {
                    model.Settings.CurrentDatabaseColorCoding = e.DatabaseName;
                    model.Settings.LastPlayerColorCoded = e.PlayerID;
                    model.Settings.Save();
                }

                if (e.ColorCode != null)
                {

                    lock (lockObj)
                    {
                        // Names are matched case-insensitively, and only the first matching note
                        // is edited.
                        if (tiltNotes.NOTES.Where(n => n.PlayerId.ToLower() == e.PlayerName.ToLower()).Count() > 0)
                        {
                            FullTiltNotes.NOTE note = tiltNotes.NOTES.Where(n => n.PlayerId.ToLower() == e.PlayerName.ToLower()).First();

                            // A note whose text contains "®", or that has no color yet, is
                            // recolored outright.
                            if (note.Text.Contains("®") || note.ColourIx == null)
                            {
                                if (GlobalController.IsLogging)
                                {
                                    Logger.WriteLog("changing existing note");
                                }
                                note.ColourIx = e.ColorCode.FullTiltColorIndex.ToString();
                            }
                            else if (model.Settings.OverwriteUserColors && !note.Text.Contains("_"))
                            {
                                // User-colored notes without "_" are overwritten only when
                                // OverwriteUserColors is on. Appending "®" on a new line sends
                                // them through the first branch on later runs.
                                if (GlobalController.IsLogging)
                                {
                                    Logger.WriteLog("modifying user set note");
                                }
                                note.ColourIx = e.ColorCode.FullTiltColorIndex.ToString();
                                note.Text += "\r\n" + "®";
                            }
                        }
                        else
                        {
                            if (GlobalController.IsLogging)
                            {
                                Logger.WriteLog("creating new note");
                            }
                            // A new note's only text is "®", so later runs recolor it through the
                            // first branch.
                            FullTiltNotes.NOTE note = new FullTiltNotes.NOTE()
                            {
                                ColourIx = e.ColorCode.FullTiltColorIndex.ToString(),
                                Text = "®",
                                PlayerId = e.PlayerName
                            };

                            tiltNotes.NOTES.Add(note);
                        }
                    }
                }

                // Example: player 30 of 60, two databases, CurrentDatabase 1 gives 50, halved to
                // 25, plus 50, for 75.
                int currentProgress = 0;
                if (coder.CurrentDatabasePlayers > 0)
                {
                    currentProgress = coder.CurrentPlayer * 100 / coder.CurrentDatabasePlayers;
                }

                if (model.Databases.Count > 1)
                {
                    currentProgress /= model.Databases.Count;
                    currentProgress += coder.CurrentDatabase * 100 / model.Databases.Count;
                }

                // Exceptions from ReportProgress are ignored, so a progress update cannot end the
                // run.
                try
                {
                    ReportProgress(currentProgress, "processed player: " + e.PlayerName + " in database " + coder.CurrentDatabaseName);
                }
                catch
                {
                }
            }
            catch (Exception ex)
            {

                if (GlobalController.IsLogging)
                {
                    Logger.WriteLog("Error in color coding: " + ex.Message);
                }

                model.Settings.CurrentDatabaseColorCoding = "";
                model.Settings.LastPlayerColorCoded = 0;
                model.Settings.Save();


                // These two fields carry the error to DoWork, which then stops polling and returns
                // it as the Result.
                exception = ex;
                isFinished = true;
            }
        }
    }
}
