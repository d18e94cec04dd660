/*
 * Background worker that goes through the databases in turn. For each one it applies the display
 * flags, marks every player with notes as modified one second from now, and then calls
 * ProcessPendingInserts(false). Progress is spread evenly across the databases. Cancelling or
 * closing the application returns in the middle of a database, before its ProcessPendingInserts,
 * and leaves e.Result unset.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using RennoRio.Business;
using RennoRio.Business.Database;

namespace NoteCaddy.Contents.MainContents
{
    /// <summary>
    /// Task worker: writes each player's note text in the trackers again, in the current grouping
    /// order (GlobalController.OrderedPrefixes) and with the given display settings. e.Result is
    /// true, or the exception that stopped it.
    /// </summary>
    public class GroupApplier : BackgroundWorker
    {
        private readonly List<AbstractPostgre> databases;
        private readonly bool isHighlight;
        private readonly bool isShowPercentage;
        private readonly bool isLogging;
        private readonly bool isSeparateGroupsWithSpace;

        public GroupApplier(List<AbstractPostgre> databases, bool isHighlight, bool isShowPercentage, bool isLogging, bool isSeparateGroupsWithSpace)
        {
            this.databases = databases;
            this.isHighlight = isHighlight;
            this.isShowPercentage = isShowPercentage;
            this.isLogging = isLogging;
            this.isSeparateGroupsWithSpace = isSeparateGroupsWithSpace;
            WorkerReportsProgress = true;
            WorkerSupportsCancellation = true;
            DoWork += GroupApplier_DoWork;
        }

        private void GroupApplier_DoWork(object sender, DoWorkEventArgs e)
        {
            try
            {
                for (int d = 0; d < databases.Count; d++)
                {
                    AbstractPostgre database = databases[d];
                    // The display flags are set on the database before its players are read and
                    // their notes processed.
                    database.IsHighlight = isHighlight;
                    database.IsShowPercentages = isShowPercentage;
                    database.IsSeparateGroupsWithSpace = isSeparateGroupsWithSpace;
                    List<Player> players = database.GetPlayersWithNotes();
                    for (int p = 0; p < players.Count; p++)
                    {
                        // Checked before each player; returning here leaves e.Result null rather
                        // than true.
                        if (CancellationPending || GlobalController.IsApplicationClosing) return;
                        // A player whose notes count as changed gets his note text written again.
                        players[p].LastNotesModified = DateTime.Now.AddSeconds(1);
                        // Each database gets an equal share of the progress, in integer
                        // arithmetic. With 2 databases, d = 1 and player 5 of 10: (100 + 50) / 2 =
                        // 75. A database with no players never enters this loop.
                        ReportProgress((d * 100 + (p + 1) * 100 / players.Count) / databases.Count, "regrouped notes of " + players[p].Name);
                    }
                    // Runs once per database, after all of its players have been marked.
                    database.ProcessPendingInserts(false);
                    if (isLogging)
                    {
                        Logger.WriteLog("Notes regrouped in " + database.Name + " for " + players.Count + " players");
                    }
                }
                e.Result = true;
            }
            catch (Exception ex)
            {
                // The exception is stored in e.Result instead of being thrown, so the caller tells
                // success from failure by the type of e.Result.
                e.Result = ex;
            }
        }
    }
}
