/*
 * Runs on a background thread to take one note definition's notes out of every database. For each
 * player with notes, the note for that definition is marked for removal and the definition's
 * totals are reduced by that note's counts. Marks are written to each database after all of its
 * players have been checked. When every database is done, a pending activation or deactivation
 * change on the definition is settled and 100 percent is reported.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using RennoRio.Business.Database;
using RennoRio.Business;
using System.Linq;

namespace NoteCaddy.Business
{
    public class NoteRemover : BackgroundWorker
    {
        private List<AbstractPostgre> databases;
        private int totalProgress;
        public ReadDescription Definition { get; set; }
        private bool isHighlight;
        private bool isShowPercentage;
        private bool isSeperateGroupsWithSpace;
        private CaddyModel model;
        public NoteRemover(CaddyModel model, List<AbstractPostgre> databases, ReadDescription definition, bool isHighlight, bool isShowPercentage, bool isSeparateGroupsWithSpace)
        {
            this.databases = databases;
            Definition = definition;
            this.isHighlight = isHighlight;
            this.isShowPercentage = isShowPercentage;
            isSeperateGroupsWithSpace = isSeparateGroupsWithSpace;
            this.model = model;
            WorkerReportsProgress = true;
            WorkerSupportsCancellation = true;
            DoWork += new DoWorkEventHandler(NoteRemover_DoWork);
        }
        /// <summary>
        /// Runs on the worker thread when RunWorkerAsync is called. It starts by replacing the
        /// global player library with a new, empty one.
        /// </summary>
        private void NoteRemover_DoWork(object sender, DoWorkEventArgs e)
        {
            GlobalController.PlayerLibrary = new PlayerLibrary();

            int x = 1;
            foreach (AbstractPostgre database in databases)
            {
                // Reports the share of databases already done before each one starts; with two
                // databases, that is 0 and then 50.
                ReportProgress(100 * (x - 1) / databases.Count, "Finding notes");
                List<Player> players = database.GetPlayersWithNotes();
                int progress = 1;
                foreach (Player player in players)
                {
                    // On cancel, the rest of the work is skipped, including the state change and
                    // the final 100 percent report.
                    if (CancellationPending)
                    {
                        database.ProcessPendingInserts(false);
                        e.Cancel = true;
                        return;
                    }
                    // Note IDs are stored as strings, so they are compared against the
                    // definition's Guid in string form. Only the first matching note per player is
                    // marked.
                    if (player.DbNotes.Where(n => n.Value.ReadID == Definition.ID.ToString()).Count() > 0)
                    {
                        NoteDetails note = player.DbNotes.Where(n => n.Value.ReadID == Definition.ID.ToString()).First().Value;
                        note.IsMarkedForDeath = true;
                        player.LastNotesModified = DateTime.Now;
                        Definition.TotalInstances -= note.Instances;
                        Definition.TotalOpportunities -= note.Opportunities;
                        // Progress is scaled by the database count and then cut to 90 percent.
                        // With 2 databases and player 25 of 50, this gives 50, then 25, then 22.
                        int percent = progress * 100 / players.Count;
                        percent = percent / databases.Count;
                        percent = percent * 9 / 10;
                        ReportProgress(percent, "Removed " + note.ToString());
                    }
                    progress++;
                }
                // Marked notes are written to the database once per database, after all of its
                // players have been checked. A cancel writes that database's marks made so far
                // before returning.
                database.ProcessPendingInserts(false);
                x++;
            }
            // Only the two pending states are settled; a definition in any other state keeps it.
            if (Definition.State == ReadDescriptionStates.DeactivatedChanged)
            {
                Definition.State = ReadDescriptionStates.Deactivated;
            }
            else if (Definition.State == ReadDescriptionStates.ActivatedChanged)
            {
                Definition.State = ReadDescriptionStates.Activated;
            }
            ReportProgress(100, "Finished");
        }

    }
}
