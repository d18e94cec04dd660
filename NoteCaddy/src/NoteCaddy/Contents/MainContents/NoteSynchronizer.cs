/*
 * Runs one poker site's note synchronization on a background thread and reports its progress. The
 * constructor stores the settings, turns on progress reports and cancellation, and hooks DoWork.
 * DoWork checks the notes path, builds the site's synchronizer through Create, and wires its
 * events to progress reports and to capturing errors. It then runs the synchronizer to the end.
 * Cancel can come before or during the run: a flag covers the time before the synchronizer exists,
 * and after that the flag is set on the synchronizer itself.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using NoteCaddy.Business.Synchronization;
using RennoRio.Business;
using RennoRio.Business.Database;

namespace NoteCaddy.Contents.MainContents
{
    /// <summary>
    /// Task worker of a synchronization: runs the site's synchronizer (PokerStars, Full Tilt,
    /// Party Poker or OnGame) on the client's note file. e.Result is true, or the exception that
    /// stopped it.
    /// </summary>
    public class NoteSynchronizer : BackgroundWorker
    {
        private readonly Sites site;
        private readonly List<AbstractPostgre> databases;
        private readonly string notesFile;
        /// <summary>
        /// Display and logging options, passed unchanged to whichever site synchronizer Create
        /// builds.
        /// </summary>
        private readonly bool isConsolidatePt3Notes, isShowPercentages, isOrder, isLogging, isSeparateGroupsWithSpace;
        /// <summary>
        /// The three directions notes may flow in, also passed through unchanged.
        /// </summary>
        private readonly bool isCaddyToClient, isClientToManual, isManualToClient;
        /// <summary>
        /// Assigned only inside DoWork, on the worker thread, so Cancel may find it still null.
        /// </summary>
        private Business.Synchronization.NoteSynchronizer synchronizer;
        /// <summary>
        /// Keeps a cancel that arrives before the synchronizer exists; DoWork copies it across as
        /// soon as Create returns.
        /// </summary>
        private bool isCancelled;

        public NoteSynchronizer(Sites site, List<AbstractPostgre> databases, string notesFile, bool isConsolidatePt3Notes, bool isShowPercentages,
            bool isOrder, bool isLogging, bool isSeparateGroupsWithSpace, bool isCaddyToClient, bool isClientToManual, bool isManualToClient)
        {
            this.site = site;
            this.databases = databases;
            this.notesFile = notesFile;
            this.isConsolidatePt3Notes = isConsolidatePt3Notes;
            this.isShowPercentages = isShowPercentages;
            this.isOrder = isOrder;
            this.isLogging = isLogging;
            this.isSeparateGroupsWithSpace = isSeparateGroupsWithSpace;
            this.isCaddyToClient = isCaddyToClient;
            this.isClientToManual = isClientToManual;
            this.isManualToClient = isManualToClient;
            // ReportProgress throws InvalidOperationException unless this is true, and the event
            // handlers in DoWork call it.
            WorkerReportsProgress = true;
            WorkerSupportsCancellation = true;
            DoWork += NoteSynchronizer_DoWork;
        }

        /// <summary>Stops the synchronization between two players; the note file is then not written.</summary>
        public void Cancel()
        {
            isCancelled = true;
            if (synchronizer != null) synchronizer.IsCancelled = true;
        }

        private Business.Synchronization.NoteSynchronizer Create()
        {
            // Turns the prefix-to-rank map into prefixes sorted by rank, e.g. {"B":2, "A":1} gives
            // ["A", "B"]; a null map gives an empty list.
            List<string> groupings = (GlobalController.OrderedPrefixes ?? new Dictionary<string, int>()).OrderBy(p => p.Value).Select(p => p.Key).ToList();
            switch (site)
            {
                case Sites.PokerStars:
                    return new StarsSynchronizer(databases, notesFile, isConsolidatePt3Notes, groupings, isShowPercentages, isOrder, isLogging,
                        isSeparateGroupsWithSpace, isCaddyToClient, isClientToManual, isManualToClient);
                case Sites.FullTilt:
                    return new TiltSynchronizer(databases, notesFile, isConsolidatePt3Notes, groupings, isShowPercentages, isOrder, isLogging,
                        isSeparateGroupsWithSpace, isCaddyToClient, isClientToManual, isManualToClient);
                case Sites.PartyPoker:
                    return new PartySynchronizer(databases, notesFile, isConsolidatePt3Notes, groupings, isOrder, isShowPercentages, isLogging,
                        isSeparateGroupsWithSpace, isCaddyToClient, isClientToManual, isManualToClient);
                case Sites.OnGame:
                    return new OnGameSynchronizer(databases, notesFile, isConsolidatePt3Notes, groupings, isShowPercentages, isOrder, isLogging,
                        isSeparateGroupsWithSpace, isCaddyToClient, isClientToManual, isManualToClient);
                default:
                    // Any other Sites value throws here; DoWork's catch turns the exception into
                    // e.Result.
                    throw new NonFatalException("The notes of " + site + " cannot be synchronized");
            }
        }

        private void NoteSynchronizer_DoWork(object sender, DoWorkEventArgs e)
        {
            try
            {
                // Checked before Create so that a missing path fails without building a
                // synchronizer.
                if (String.IsNullOrEmpty(notesFile))
                {
                    throw new NonFatalException("The " + site + " notes file is not set.  Set it in the settings first");
                }
                synchronizer = Create();
                // Carries over a Cancel that came in before the synchronizer was created.
                synchronizer.IsCancelled = isCancelled;
                // Locals captured by the handlers below, so each run of DoWork counts on its own.
                int total = 0, done = 0;
                Exception error = null;
                // A new player count restarts the progress count from zero.
                synchronizer.playersFound += (s, args) => { total = args.Count; done = 0; };
                // Example: with 8 players, the third gives 3*100/8 = 37. The cap at 99 leaves 100
                // to processingFinished, and a total of 0 reports 0 instead of dividing by zero.
                synchronizer.playerProcessed += (s, args) =>
                    ReportProgress(total == 0 ? 0 : Math.Min(99, ++done * 100 / total), "synchronized " + args.PlayerName);
                // Only the last error reported is kept; earlier ones are overwritten.
                synchronizer.processError += (s, args) => error = args.Error;
                synchronizer.processingFinished += (s, args) => ReportProgress(100, "finished synchronizing " + site + " notes");
                synchronizer.SynchronizeNotes();
                // The cast gives ?? one type for both sides, Exception and bool. A reported error
                // replaces the true result even though SynchronizeNotes returned normally.
                e.Result = error ?? (object)true;
            }
            catch (Exception ex)
            {
                // Because the exception is caught here, RunWorkerCompleted sees no Error; the
                // failure reaches it only as e.Result.
                e.Result = ex;
            }
        }
    }
}
