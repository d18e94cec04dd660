/*
 * Merges player notes between one or more note databases and a client's note file for one site.
 * SynchronizeNotes reads the players with notes from each database and lets a subclass add the
 * players from its note file through AddNoteFilePlayers. Then, for each player, it copies notes
 * between the file list, the database note dictionary and, for Hm2Postgre, the manual note list,
 * as the direction flags allow. Subclasses set site and supply the file format, and
 * PersistNoteFile writes the merged list at the end unless the run was cancelled. Progress,
 * completion and errors are reported through the four events, which are raised directly and so
 * need subscribers attached before the run.
 */
namespace NoteCaddy.Business.Synchronization
{
    using RennoRio.Business;
    using RennoRio.Business.Database;
    using System;
    using System.Collections.Generic;
    using System.Diagnostics;
    using System.Linq;

    public abstract class NoteSynchronizer
    {
        /// <summary>
        /// Raised once per database pass with the running player count, so a progress bar can size
        /// itself.
        /// </summary>
        public event EventHandler<PlayersFoundEventArgs> playersFound;

        /// <summary>
        /// Raised after each player's notes are merged, carrying the player's name.
        /// </summary>
        public event EventHandler<PlayerProcessedEventArgs> playerProcessed;

        /// <summary>
        /// Raised from the finally block after the note file is persisted, also after a caught
        /// error, but not once the run is cancelled.
        /// </summary>
        public event EventHandler<EventArgs> processingFinished;

        /// <summary>
        /// Raised from the catch block with the exception and a message holding its stack trace and
        /// the line number of its first frame.
        /// </summary>
        public event EventHandler<ErrorEventArgs> processError;

        /// <summary>
        /// Read in list order, so the first entry is the one treated as the first database read
        /// when PT3 notes are consolidated.
        /// </summary>
        protected List<AbstractPostgre> databases;
        protected string notesFile;
        /// <summary>
        /// When true, client notes go into database notes only for the first database, for
        /// databases whose IsHem is true, and for Hm2Postgre manual lists.
        /// </summary>
        protected bool isConsolidatePt3Notes;
        protected List<string> groupings;
        protected bool isOrder;
        protected bool isLogging;
        protected bool isShowPercentages;
        protected bool isSeparateGroupsWithSpace;
        /// <summary>
        /// Copies non-manual database notes into the file note list.
        /// </summary>
        protected bool isCaddyToClient;
        /// <summary>
        /// Copies manual client-file notes into database notes, or into the Hm2Postgre manual list.
        /// </summary>
        protected bool isClientToManual;
        /// <summary>
        /// Copies manual database notes, or Hm2Postgre manual notes, into the file note list.
        /// </summary>
        protected bool isManualToClient;
        /// <summary>
        /// Not set by the constructor; a subclass assigns it (OnGameSynchronizer uses Sites.OnGame)
        /// before SynchronizeNotes filters database players by it.
        /// </summary>
        protected Sites site;
        /// <summary>
        /// Checked before each database and each player; once true, pending inserts are not flushed
        /// and the note file is not written.
        /// </summary>
        public bool IsCancelled { get; set; }

        /// <summary>
        /// Initializes a new instance of the <see cref="NoteSynchronizer" /> class.
        /// </summary>
        /// <param name="databases">The databases being used to store/gather notes</param>
        /// <param name="notesFile">Name of the game note file</param>
        /// <param name="isConsolidatePt3Notes">if set to <c>true</c> [is consolidate PT3].</param>
        /// <param name="groupings">The groupings.</param>
        /// <param name="isOrder">if set to <c>true</c> [is order].</param>
        /// <param name="isShowPercentages">if set to <c>true</c> [is show percentages].</param>
        /// <param name="isLogging">if set to <c>true</c> [is logging].</param>
        /// <param name="isSeparateGroupsWithSpace">if set to <c>true</c> [is separate groups with space].</param>
        /// <param name="isCaddyToClient">if set to <c>true</c> [is caddy to client].</param>
        /// <param name="isClientToManual">if set to <c>true</c> [is client to manual].</param>
        /// <param name="isManualToClient">if set to <c>true</c> [is manual to client].</param>
        public NoteSynchronizer(List<AbstractPostgre> databases, string notesFile, bool isConsolidatePt3Notes, List<string> groupings, bool isOrder, bool isShowPercentages, bool isLogging, bool isSeparateGroupsWithSpace, bool isCaddyToClient, bool isClientToManual, bool isManualToClient)
        {
            this.databases = databases;
            this.notesFile = notesFile;
            this.isConsolidatePt3Notes = isConsolidatePt3Notes;
            this.groupings = groupings;
            this.isOrder = isOrder;
            this.isShowPercentages = isShowPercentages;
            this.isLogging = isLogging;
            this.isSeparateGroupsWithSpace = isSeparateGroupsWithSpace;
            this.isCaddyToClient = isCaddyToClient;
            this.isClientToManual = isClientToManual;
            this.isManualToClient = isManualToClient;
        }

        /// <summary>
        /// Synchronizes the DATABASE and FILE notes
        /// </summary>
        public void SynchronizeNotes()
        {
            if (isLogging)
            {
                Logger.WriteLog("------------SYNCHRONIZING NOTE FILES------------");
            }
            // Declared outside the try so the finally block can persist whatever was gathered,
            // even after an error.
            List<Player> players = new List<Player>();
            try
            {
                List<Player> dbPlayers;
                foreach (AbstractPostgre database in databases)
                {
                    if (IsCancelled)
                    {
                        break;
                    }
                    // A new PlayerLibrary is installed for each database pass, and every player
                    // lookup below goes through it.
                    GlobalController.PlayerLibrary = new PlayerLibrary();
                    dbPlayers = database.GetPlayersWithNotesBySite(site);
                    // Players accumulate across passes and are deduplicated by exact name, so with
                    // two databases the players from the first are processed again in the second
                    // pass.
                    foreach (Player p in dbPlayers)
                    {
                        if (players.Where(l => l.Name == p.Name).Count() == 0)
                        {
                            players.Add(p);
                        }
                    }
                    if (isLogging)
                    {
                        Logger.WriteLog("grabbed " + players.Count + " players from the database: " + database.Name);
                    }
                    // The subclass merges note-file players into the list, and its result replaces
                    // the list.
                    players = AddNoteFilePlayers(players);
                    if (isLogging)
                    {
                        Logger.WriteLog("after note merge, " + players.Count + " players total");
                    }
                    // to update the progress bar
                    playersFound(this, new PlayersFoundEventArgs(players.Count));
                    foreach (Player playerFile in players)
                    {
                        if (IsCancelled)
                        {
                            break;
                        }
                        if (isLogging)
                        {
                            Logger.WriteLog("client notes for player: " + playerFile.Name + "\r\n" + playerFile.ClientNotes.Text);
                        }
                        // Normalised to an empty string so the split below yields one empty line
                        // rather than failing.
                        if (playerFile.ClientNotes.Text == null)
                        {
                            playerFile.ClientNotes.Text = "";
                        }
                        // Client notes hold one note per line.
                        string[] split = playerFile.ClientNotes.Text.Split('\n');
                        if (isLogging)
                        {
                            Logger.WriteLog("FILTERED\r\n--------------------------");
                        }

                        foreach (string s in split)
                        {
                            NoteDetails nd = NoteDetails.GetDetailsFromText(s.Trim());
                            nd.Player = playerFile;
                            // Only manual notes (prefix "M") from the client file are kept, and
                            // lines that are empty or consist only of one of the listed marker
                            // strings are skipped.
                            if (nd.Prefix != "M" || s.Trim().In("", "®", "Â®")) continue;
                            if (playerFile.FileNotes == null)
                            {
                                playerFile.FileNotes = new List<NoteDetails>();
                            }
                            // A note is added only when no manual note with the same text is
                            // already in FileNotes, so repeated passes do not duplicate it.
                            if (playerFile.FileNotes.Where(n => n.Prefix == "M" && n.Text == nd.Text).Count() == 0)
                            {
                                playerFile.FileNotes.Add(nd);
                                if (isLogging)
                                {
                                    Logger.WriteLog("" + nd);
                                }
                            }
                        }

                        // False while the first database in the list is handled and true for every
                        // later one, whether or not the player was found there.
                        bool isFirstDbRead = false;

                        foreach (AbstractPostgre data in databases)
                        {
                            // Null when the player is not in this database, and the player is then
                            // skipped for it.
                            Player p = GlobalController.PlayerLibrary.GetPlayer(playerFile.Name, site, data);
                            if (p != null)
                            {
                                if (data.GetType() == typeof(Hm2Postgre))
                                {
                                    // has to be manually done as posting the player reps again wipes out the manual notes
                                    p.ManualNotes = ((Hm2Postgre)data).GetPlayerManualNotes(p.Id);
                                }
                                // The file player ends with the Id from the last database in which
                                // it was found.
                                playerFile.Id = p.Id;
                                if (isClientToManual)
                                {
                                    foreach (NoteDetails g in playerFile.FileNotes)
                                    {
                                        string text = g.Text.Trim();
                                        if (text.In("", "®"))
                                        {
                                            continue;
                                        }

                                        // Each file note is turned into a manual note in place, so
                                        // the same object is what goes into DbNotes below.
                                        g.ShowOpportunities = false;
                                        g.Prefix = "M";
                                        // The comparison ignores case, so a file note "Loose"
                                        // matches an existing database note "loose" and is not
                                        // added.
                                        if (playerFile.DbNotes.Where(d => d.Value.Text.ToLower() == g.Text.ToLower()).Count() <= 0)
                                        {
                                            // Hm2Postgre keeps manual notes as a list of strings,
                                            // each added once; other databases get a DbNotes
                                            // entry, which with consolidation on is written only
                                            // for the first database or one whose IsHem is true.
                                            if (data.GetType() == typeof(Hm2Postgre))
                                            {
                                                if (!p.ManualNotes.Contains(g.Text))
                                                {
                                                    p.ManualNotes.Add(g.Text);
                                                }
                                            }
                                            else if (data.IsHem || !isFirstDbRead || (isFirstDbRead && !isConsolidatePt3Notes))
                                            {
                                                if (isLogging)
                                                {
                                                    Logger.WriteLog("Adding note to database: " + g);
                                                }
                                                g.Prefix = "M";
                                                // Keys continue after the highest existing key: with
                                                // keys 1 and 4 the new note gets 5, and an empty
                                                // dictionary starts at 1.
                                                int index = 1;
                                                if (playerFile.DbNotes.Count > 0)
                                                {
                                                    index = playerFile.DbNotes.Max(n => n.Key) + 1;
                                                }
                                                playerFile.DbNotes.Add(index, g);
                                                // The player and the note are stamped one second
                                                // ahead of now to mark them as modified.
                                                p.LastNotesModified = DateTime.Now.AddSeconds(1);
                                                g.LastModified = DateTime.Now.AddSeconds(1);
                                            }
                                        }
                                    }
                                }

                                if (isLogging)
                                {
                                    Logger.WriteLog("DB notes for player: " + playerFile.Name + " being added to file\r\n-----------------");
                                }
                                if (isCaddyToClient)
                                {
                                    foreach (NoteDetails g in playerFile.DbNotes.Values)
                                    {
                                        // Only non-blank, non-manual database notes go to the file
                                        // here; manual ones are handled by the next two blocks.
                                        if (g.Text.Trim() == "" || g.Prefix == "M")
                                        {
                                            continue;
                                        }
                                        if (isLogging)
                                        {
                                            Logger.WriteLog("" + g);
                                        }
                                        // Contains uses NoteDetails equality, so a note already
                                        // listed from an earlier pass is not added twice.
                                        if (!playerFile.FileNotes.Contains(g))
                                        {
                                            playerFile.FileNotes.Add(g);
                                        }
                                    }
                                }
                                // For databases other than Hm2Postgre, manual notes live in
                                // DbNotes under the "M" prefix.
                                if (isManualToClient && data.GetType() != typeof(Hm2Postgre))
                                {
                                    foreach (NoteDetails g in playerFile.DbNotes.Values)
                                    {
                                        if (g.Text.Trim() == "" || g.Prefix != "M")
                                        {
                                            continue;
                                        }
                                        if (isLogging)
                                        {
                                            Logger.WriteLog("" + g);
                                        }
                                        if (!playerFile.FileNotes.Contains(g))
                                        {
                                            playerFile.FileNotes.Add(g);
                                        }
                                    }
                                }
                                if (isManualToClient && data.GetType() == typeof(Hm2Postgre))
                                {
                                    foreach (string manual in p.ManualNotes)
                                    {
                                        // Each Hm2Postgre manual string is parsed as note text,
                                        // the same way client lines are.
                                        NoteDetails n = NoteDetails.GetDetailsFromText(manual);
                                        if (!playerFile.FileNotes.Contains(n))
                                        {
                                            playerFile.FileNotes.Add(n);
                                        }
                                    }
                                }
                                if ((isClientToManual || isManualToClient) && data.GetType() == typeof(Hm2Postgre))
                                {
                                    // to reverse the replacement of notes earlier
                                    ((Hm2Postgre)data).SetPlayerManualNotes(p.Id, p.ManualNotes);
                                }
                            }
                            isFirstDbRead = true;
                        }

                        // Raised even when the player was found in no database.
                        playerProcessed(this, new PlayerProcessedEventArgs(playerFile.Name));
                    }
                }
                // Returning here still runs the finally block, which skips persisting because
                // IsCancelled is true.
                if (IsCancelled)
                {
                    return;
                }
                foreach (AbstractPostgre database in databases)
                {
                    // Once all passes finish, pending inserts queued by the merge are flushed on
                    // every database.
                    database.ProcessPendingInserts(false);
                }
            }
            catch (Exception exception)
            {
                // Built with file information so the first frame can report a line number, which
                // is zero when no symbols are available.
                StackTrace st = new StackTrace(exception, true);
                if (isLogging)
                {
                    Logger.WriteLog("Error: " + exception.Message + " Line: " + st.GetFrame(0).GetFileLineNumber());
                }
                processError(this, new ErrorEventArgs(exception, "Error: " + exception.Message + "\r\n" + exception.StackTrace + " Line: " + st.GetFrame(0).GetFileLineNumber()));
            }

            finally
            {
                if (!IsCancelled)
                {
                    // Runs after both success and a caught error, so the note file receives
                    // whatever players were merged before the failure.
                    PersistNoteFile(players);
                    processingFinished(this, new EventArgs());
                }
            }
        }

        /// <summary>
        /// Receives the accumulated player list, and the returned list replaces it for the rest of
        /// the pass.
        /// </summary>
        protected abstract List<Player> AddNoteFilePlayers(List<Player> dbPlayers);

        /// <summary>
        /// Receives the final merged list once, after all passes.
        /// </summary>
        protected abstract void PersistNoteFile(List<Player> players);

    } // class
} // namespace
