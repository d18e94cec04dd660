/*
 * Runs a ColorCoder for OnGame on a background worker and records each rated player's colour index
 * in the loaded OnGame notes, saving the file when the coder completes. DoWork first checks the
 * file, the game-type selection, the licences and the definitions. It then loads the notes, starts
 * the coder and polls every 100 ms until processComplete or a failing callback sets isFinished.
 * coder_playerProcessed shares notes with DoWork under lockObj and stores any failure in
 * exception, which DoWork rethrows instead of saving. Failures end up in e.Result as the exception
 * rather than being thrown out of DoWork.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Linq;
using System.Threading;
using NoteCaddy.Business;
using NoteCaddy.Business.ColorCoding;
using NoteCaddy.Business.Synchronization;
using RennoRio.Business;

namespace NoteCaddy.Contents.ColorCoding
{
    /// <summary>
    /// Background job that rates every OnGame player of the databases against the active colour
    /// definitions and writes each one's OnGame colour (Class) into the OnGame notes file, as the
    /// PokerStars and Full Tilt jobs do for theirs. The entries it writes carry the timestamp that
    /// RemoveOnGameColors looks for.
    /// </summary>
    public class CreateOnGameColors : BackgroundWorker
    {
        /// <summary>
        /// Marks the entries this job writes; an entry carrying it is overwritten on later runs
        /// whatever the overwrite setting.
        /// </summary>
        private const string GeneratedTimeStamp = "1316102097703";
        /// <summary>
        /// Guards notes.Players between the coder's callbacks and the save on the cancel path.
        /// </summary>
        private readonly object lockObj = new object();
        private readonly CaddyModel model;
        private OnGameNotes notes;
        private ColorCoder coder;
        /// <summary>
        /// Set by processComplete or by a failing callback; either one ends DoWork's poll loop.
        /// </summary>
        private bool isFinished;
        private Exception exception;

        public CreateOnGameColors(CaddyModel model)
        {
            this.model = model;
            WorkerReportsProgress = true;
            WorkerSupportsCancellation = true;
            DoWork += CreateOnGameColors_DoWork;
        }

        private void CreateOnGameColors_DoWork(object sender, DoWorkEventArgs e)
        {
            try
            {
                if (!File.Exists(model.Settings.OnGameNotes))
                {
                    throw new NonFatalException("The file " + model.Settings.OnGameNotes + " does not exist");
                }
                if (!(true).In(model.Settings.ColorCodeCashGamePlayer, model.Settings.ColorCodeTournamentPlayers))
                {
                    throw new NonFatalException("cash games and/or tournaments must be selected");
                }
                // Polls every 100 ms until authentication completes or the application is closing,
                // and only then reads the licence flags.
                while (!GameCoordinator.IsAuthenticationComplete && !GlobalController.IsApplicationClosing)
                {
                    Thread.Sleep(100);
                }
                if (!GlobalController.IsHoldemAuthorized && !GlobalController.IsOmahaAuthorized)
                {
                    throw new NonFatalException("Your omaha and holdem licenses are expired.  NoteCaddy cannot continue color coding");
                }
                // Exempt and inactive definitions are left out, and the rest are ordered highest
                // priority first before going to the coder.
                List<ColorDefinition> definitions = model.ColorManager.Definitions.Where(d => !d.IsExemptForColorCoding && !d.IsInactive)
                    .OrderByDescending(d => d.Priority).ToList();
                if (definitions.Count == 0)
                {
                    throw new NonFatalException("No applicable color definitions were found.  Please ensure that you have definitions that don't have 'exempt from color coding selected");
                }
                notes = OnGameNotes.LoadFile(model.Settings.OnGameNotes);
                // Without filters, the dates fall back to a fixed early lower bound and
                // DateTime.MaxValue.
                DateTime minimum = model.Settings.UseFilters ? model.Settings.MinimumDate : new DateTime(2000, 1, 1);
                DateTime maximum = model.Settings.UseFilters ? model.Settings.MaximumDate : DateTime.MaxValue;
                coder = new ColorCoder(definitions, minimum, maximum, model.Databases, Sites.OnGame, model.Settings.ColorCodeCashGamePlayer,
                    model.Settings.ColorCodeTournamentPlayers, "", 0, model.Settings.Vips, model.Settings.Blacks, model.Settings.MinimumSample,
                    model.Settings.MaximumSample, model.Settings.ThreadCount, model.Settings.UseFilters, GlobalController.IsLogging);
                // Both handlers are attached before StartProcessing.
                coder.playerProcessed += coder_playerProcessed;
                coder.processComplete += (s, args) => isFinished = true;
                coder.StartProcessing();
                while (!isFinished)
                {
                    Thread.Sleep(100);
                    // On cancel or shutdown, the user chooses whether to keep the partial results.
                    // The coder is stopped either way, and the method returns without the final
                    // progress report.
                    if (CancellationPending || GlobalVariables.IsApplicationShuttingDown)
                    {
                        if (System.Windows.Forms.MessageBox.Show("Would you like to save the colors that were already created?", "", System.Windows.Forms.MessageBoxButtons.YesNo, System.Windows.Forms.MessageBoxIcon.Question) == System.Windows.Forms.DialogResult.Yes)
                        {
                            lock (lockObj)
                            {
                                notes.SaveFile(model.Settings.OnGameNotes);
                            }
                        }
                        coder.StopProcessing();
                        return;
                    }
                }
                // A failure recorded by a callback is rethrown here, so the catch stores it and
                // the file is not saved.
                if (exception != null) throw exception;
                notes.SaveFile(model.Settings.OnGameNotes);
                ReportProgress(100, "finished color coding OnGame");
            }
            catch (Exception ex)
            {
                // The worker's completion handler finds the exception in e.Result.
                Logger.WriteError("exception coloring OnGame " + ex.Message);
                e.Result = ex;
            }
        }

        /// <summary>
        /// A player's entry gets the colour when NoteCaddy wrote it, or when the user lets colours be
        /// overwritten and the note has no "_"; a player without an entry gets a new one.
        /// </summary>
        private void coder_playerProcessed(object sender, ColorCodeArgs e)
        {
            try
            {
                // A null colour code means the player fit no definition; only progress is reported
                // for that player.
                if (e.ColorCode != null)
                {
                    lock (lockObj)
                    {
                        // Names are matched case-insensitively by comparing their lower-case
                        // forms.
                        OnGamePlayer player = notes.Players.FirstOrDefault(p => p.Name.ToLower() == e.PlayerName.ToLower());
                        if (player == null)
                        {
                            // A new entry starts with empty notes and carries the marker, so later
                            // runs may overwrite it.
                            notes.Players.Add(new OnGamePlayer { Name = e.PlayerName, Notes = "", Class = e.ColorCode.OnGameColorIndex.ToString(), TimeStamp = GeneratedTimeStamp });
                        }
                        else if (player.TimeStamp == GeneratedTimeStamp || (model.Settings.OverwriteUserColors && !(player.Notes ?? "").Contains("_")))
                        {
                            player.Class = e.ColorCode.OnGameColorIndex.ToString();
                            player.TimeStamp = GeneratedTimeStamp;
                        }
                    }
                }
                // Progress is for the current database: player 30 of 120 gives 25. No players
                // gives 0 and avoids a division by zero. The value is capped at 99, so 100 is
                // reported only after the save.
                int progress = coder.CurrentDatabasePlayers > 0 ? coder.CurrentPlayer * 100 / coder.CurrentDatabasePlayers : 0;
                ReportProgress(Math.Min(99, progress), "processed player: " + e.PlayerName + " in database " + coder.CurrentDatabaseName);
            }
            catch (Exception ex)
            {
                // DoWork rethrows this once isFinished ends its wait.
                exception = ex;
                isFinished = true;
            }
        }
    }
}
