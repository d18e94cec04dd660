/*
 * Runs one color-coding pass over the client's notes file on a background worker. DoWork checks
 * the preconditions, loads the notes, builds a ColorCoder from the active color definitions and
 * the saved settings, then polls until the coder's events signal the end. Each playerProcessed
 * event sets or adds that player's note label, reports progress and now and then stores a resume
 * point in settings. processComplete clears that resume point and writes the notes file. The
 * isFinished and exception fields carry results from the handlers back to the polling loop, and
 * lockObj keeps note edits and the partial save from running at the same time.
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
    /// Start it with RunWorkerAsync. RunWorkerCompleted's Result holds an Exception when the run
    /// failed and stays null when it finished cleanly.
    /// </summary>
    public class CreateStarsColors : BackgroundWorker
    {
        /// <summary>
        /// Guards starsNotes.znotes so that a player's note edit and the save offered on
        /// cancellation never run at the same time.
        /// </summary>
        object lockObj = new object();
        int currentDatabase = 1;
        /// <summary>
        /// Only the coder handlers set this, and that ends the polling loop in DoWork. Nothing here
        /// resets it to false.
        /// </summary>
        bool isFinished;
        ColorCoder coder;
        PokerStarsNotes starsNotes;
        /// <summary>
        /// An error caught inside a coder handler. DoWork copies it into the worker's Result once
        /// its loop ends.
        /// </summary>
        Exception exception;
        CaddyModel model;

        public CreateStarsColors(CaddyModel model)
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
                // Each check below throws NonFatalException. The outer catch returns it as the
                // Result and also clears the saved resume point.
                if (!File.Exists(model.Settings.StarsNotes))
                {
                    throw new NonFatalException("The file " + model.Settings.StarsNotes + " does not exist");
                }


                // Process names are compared as lowercase substrings, so any process whose name
                // contains the text blocks the run.
                foreach (Process pc in Process.GetProcesses())
                {
                    if (pc.ProcessName.ToLower().Contains("pokerstars"))
                    {
                        throw new NonFatalException(
                            "PokerStars is currently running.  This process can not be " +
                            "run while PokerStars is open due to the fact that your color coding will be overwritten when PokerStars closes");
                    }
                }

                // Requires at least one of the cash-game and tournament options to be on.
                if (!(true).In(model.Settings.ColorCodeCashGamePlayer, model.Settings.ColorCodeTournamentPlayers))
                {
                    throw new NonFatalException("cash games and/or tournaments must be selected");
                }
                // Waits in 100 ms steps until authentication completes. An application shutdown
                // also ends the wait, and the license check below then decides whether to go on.
                while (!GameCoordinator.IsAuthenticationComplete && !GlobalController.IsApplicationClosing)
                {
                    Thread.Sleep(100);
                }

                if (!GlobalController.IsHoldemAuthorized && !GlobalController.IsOmahaAuthorized)
                {
                    throw new NonFatalException("Your omaha and holdem licenses are expired.  NoteCaddy cannot continue color coding");
                }

                // Only definitions that are neither exempt nor inactive are used, highest Priority
                // first, and ColorCoder receives them in that order.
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


                // By default the range runs from a fixed lower bound up to DateTime.MaxValue.
                // UseFilters swaps in the configured range, and if reading it throws, the defaults
                // stay.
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
                // Kept in a field so the handlers can edit it and processComplete or the cancel
                // path can write it back.
                starsNotes = PokerStarsNotes.LoadFile(model.Settings.StarsNotes);

                if (model.Settings.ExportColorDefinitionsAsLabels || starsNotes.labels.Count == 0)
                {

                    if (GlobalController.IsLogging)
                    {
                        Logger.WriteLog("exporting labels");
                    }
                    // Renumbers each existing label by its position, so the third label gets index
                    // "2". Where an active definition's StarsColorIndex matches that number, the
                    // label is renamed to the first such definition's Description.
                    int index = 0;
                    foreach (PokerStarsNotes.label label in starsNotes.labels)
                    {
                        label.index = index.ToString();
                        if (GlobalVariables.Model.ColorManager.Definitions.Where(d => d.StarsColorIndex.ToString() == label.index && !d.IsInactive).Count() > 0)
                        {
                            label.Text = GlobalVariables.Model.ColorManager.Definitions.Where(d => d.StarsColorIndex.ToString() == label.index && !d.IsInactive).First().Description;
                        }
                        index++;
                    }

                }

                if (GlobalController.IsLogging)
                {
                    Logger.WriteLog("creating color coder with " + model.Databases);
                }

                // A non-empty saved database name means an earlier run did not complete, so the
                // coder is told the database and player to resume from. Otherwise it starts with
                // an empty name and player 0.
                int sPlayerID = 0;
                string sDatabase = "";
                if (model.Settings.CurrentDatabaseColorCoding != "")
                {
                    sPlayerID = model.Settings.LastPlayerColorCoded;
                    sDatabase = model.Settings.CurrentDatabaseColorCoding;
                }


                coder = new ColorCoder(definitions, minimum, maximum, model.Databases, Sites.PokerStars,
                    model.Settings.ColorCodeCashGamePlayer, model.Settings.ColorCodeTournamentPlayers,
                    sDatabase, sPlayerID,
                    model.Settings.Vips, model.Settings.Blacks, model.Settings.MinimumSample,
                    model.Settings.MaximumSample, model.Settings.ThreadCount,
                    model.Settings.UseFilters,
                    GlobalController.IsLogging);

                // Handlers are attached before StartProcessing so that no coder event arrives
                // unhandled.
                coder.playerProcessed += new EventHandler<ColorCodeArgs>(cc_playerProcessed);
                coder.processComplete += new EventHandler<EventArgs>(cc_processComplete);



                coder.StartProcessing();
                // Only the handlers set isFinished, so the loop ends by completion, by a handler
                // error, or through the cancel and shutdown branch below.
                while (!isFinished)
                {
                    System.Threading.Thread.Sleep(100);

                    if (this.CancellationPending || GlobalVariables.IsApplicationShuttingDown)
                    {
                        // On cancellation or shutdown the user may keep the colors made so far.
                        // The save runs under lockObj so it never sees a half-edited note list,
                        // and the coder is stopped whichever answer is given.
                        if (starsNotes != null)
                        {
                            if (System.Windows.Forms.MessageBox.Show("Would you like to save the colors that were already created?", "", System.Windows.Forms.MessageBoxButtons.YesNo, System.Windows.Forms.MessageBoxIcon.Question) == System.Windows.Forms.DialogResult.Yes)
                            {
                                lock (lockObj)
                                {
                                    starsNotes.SaveFile(model.Settings.StarsNotes, false);
                                }
                            }
                        }
                        coder.StopProcessing();
                        break;
                    }
                }

                // A handler error becomes the Result even though no exception reached this method.
                if (exception != null)
                {
                    e.Result = exception;
                }
            }
            catch (Exception ex)
            {
                if (GlobalController.IsLogging)
                {
                    Logger.WriteLog("exeption coloring stars" + ex.StackTrace);
                }
                Logger.WriteError("exeption coloring stars" + ex.StackTrace);

                e.Result = ex;

                // Clearing the resume point after a failure makes the next run start from the
                // beginning instead of from the checkpoint.
                model.Settings.CurrentDatabaseColorCoding = "";
                model.Settings.LastPlayerColorCoded = 0;
                model.Settings.Save();
            }
        }

        /// <summary>
        /// Handles one player: an optional log line, a checkpoint, the note update under the lock,
        /// then progress. Any exception here ends the whole run by clearing the checkpoint and
        /// setting exception and isFinished.
        /// </summary>
        void cc_playerProcessed(object sender, ColorCodeArgs e)
        {
            try
            {
                if (GlobalController.IsLogging)
                {
                    string c = "none";
                    if (e.ColorCode != null)
                    {
                        c = e.ColorCode.Description;
                    }
                    Logger.WriteLog("player : " + e.PlayerName + " has been processed.  Color: " + c);
                }

                // Checkpoints only on IDs divisible by 50: player 150 saves a resume point and
                // player 151 does not. A failed save is ignored so coding continues.
                if (e.PlayerID % 50 == 0)
                {
                    try
                    {
                        model.Settings.CurrentDatabaseColorCoding = e.DatabaseName;
                        model.Settings.LastPlayerColorCoded = e.PlayerID;
                        model.Settings.Save();
                    }
                    catch
                    {
                    }
                }

                if (e.ColorCode != null)
                {

                    lock (lockObj)
                    {
                        // Player names are matched case-insensitively. If several notes match,
                        // only the first is changed.
                        if (starsNotes.znotes.Where(n => n.player.ToLower() == e.PlayerName.ToLower()).Count() > 0)
                        {
                            PokerStarsNotes.note note = starsNotes.znotes.Where(n => n.player.ToLower() == e.PlayerName.ToLower()).First();

                            // Because && binds tighter than ||, the note is relabeled outright
                            // when its text contains "®" or when its update field already holds
                            // the value this code writes.
                            if (note.Note != null && note.Note.Contains("®") || note.update == "1313145215")
                            {
                                if (GlobalController.IsLogging)
                                {
                                    Logger.WriteLog("changing existing note for player: " + e.PlayerName);
                                }
                                note.label = e.ColorCode.StarsColorIndex.ToString();
                                note.update = "1313145215";
                            }
                            else if (model.Settings.OverwriteUserColors && note.Note != null && !note.Note.Contains("_"))
                            {
                                // Any other existing note is relabeled only when
                                // OverwriteUserColors is on and its text has no "_". It then gets
                                // the same update value, so later runs take the first branch.
                                if (GlobalController.IsLogging)
                                {
                                    Logger.WriteLog("modifying user set note: " + e.PlayerName);
                                }
                                note.label = e.ColorCode.StarsColorIndex.ToString();
                                note.update = "1313145215";
                            }
                        }
                        else
                        {
                            if (GlobalController.IsLogging)
                            {
                                Logger.WriteLog("creating new note for player: " + e.PlayerName);
                            }
                            // A player with no note gets a new one with empty text, the coded
                            // label and the same update value.
                            PokerStarsNotes.note note = new PokerStarsNotes.note()
                            {
                                label = e.ColorCode.StarsColorIndex.ToString(),
                                Note = "",
                                player = e.PlayerName,
                                update = "1313145215"
                            };

                            starsNotes.znotes.Add(note);
                        }
                    }
                }
                // Overall progress from 0 to 100 across all databases, using integer division.
                // Example: player 30 of 60 with two databases and CurrentDatabase 1 gives
                // 30*100/60 = 50, halved to 25, plus 1*100/2 = 50, for 75.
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

                try
                {
                    // Exceptions from ReportProgress are ignored, so a progress update cannot stop
                    // coding.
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
                Logger.WriteError("Error in color coding: " + ex.Message);

                model.Settings.CurrentDatabaseColorCoding = "";
                model.Settings.LastPlayerColorCoded = 0;
                model.Settings.Save();

                // Setting both fields hands the error to DoWork, whose loop then exits and returns
                // it as the Result.
                exception = ex;
                isFinished = true;
            }
        }

        /// <summary>
        /// Sets isFinished last, in a finally block, so the DoWork loop exits even if clearing the
        /// resume point or saving the file fails; such a failure is passed back through exception.
        /// </summary>
        void cc_processComplete(object sender, EventArgs e)
        {
            try
            {
                // The resume point is cleared before saving, so a completed pass is not resumed
                // next time even if the file save fails.
                model.Settings.CurrentDatabaseColorCoding = "";
                model.Settings.LastPlayerColorCoded = 0;
                model.Settings.Save();

                // Writes the whole notes file and passes the logging flag through. A throw here
                // lands in the catch below.
                starsNotes.SaveFile(model.Settings.StarsNotes, GlobalController.IsLogging);
                try
                {
                    ReportProgress(100, "finished color coding stars");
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
                Logger.WriteError("Error in color coding: " + ex.Message);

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
    }
}
