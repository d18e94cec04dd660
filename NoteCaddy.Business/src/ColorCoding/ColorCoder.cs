/*
 * Color-codes poker players found in a list of databases, using worker threads. StartProcessing
 * starts threads that run ThreadLoop, and each thread pulls names from GetNextPlayer. Under a
 * lock, GetNextPlayer refills a shared queue by paging through the databases 1000 rows at a time,
 * tracking CurrentDatabase and CurrentPlayer and a processed list to skip duplicates. For each
 * name, stats from the player's database and the ones after it are aggregated and tested against
 * the definitions in list order, and the first match, or null, is reported through
 * playerProcessed. When nothing is left, processComplete fires at most once and the threads exit.
 */
using RennoRio.Business;
using RennoRio.Business.Database;
using System;
using System.Collections.Generic;
using System.Data;
using System.Threading;

namespace NoteCaddy.Business.ColorCoding
{
    public class ColorCoder
    {
        /// <summary>
        /// Raised on worker threads, so handlers run there, not on the caller's thread. It is
        /// raised once for each dequeued player whose processing finishes without an exception,
        /// with ColorCode set to the first matching definition or null.
        /// </summary>
        public event EventHandler<ColorCodeArgs> playerProcessed;
        /// <summary>
        /// Raised inside the lock by the first worker that finds no players left while the run is
        /// still active.
        /// </summary>
        public event EventHandler<EventArgs> processComplete;

        /// <summary>
        /// The order of this list decides the result: the first definition any record satisfies
        /// wins, and later definitions are never tested for that player.
        /// </summary>
        private List<ColorDefinition> sortedDefinitions;
        private DateTime minDate;
        private DateTime maxDate;

        /// <summary>
        /// Every name queued during this run. A name seen again in a later database or page is
        /// skipped, so each player is processed at most once.
        /// </summary>
        private List<string> processedPlayers;
        private Queue<string> pendingPlayers;
        private List<AbstractPostgre> databases;
        private Sites site;
        private bool isCashPlayers;
        private bool isTournamentPlayers;
        private List<Thread> workers;
        private int minimumHands;
        private int maximumHands;
        private List<string> vipList;
        private List<string> blackList;
        private bool isUseFilters;
        private bool isLogging;

        /// <summary>
        /// Index into databases of the database being paged. It only moves forward; earlier
        /// databases are not revisited.
        /// </summary>
        public int CurrentDatabase { get; private set; }
        public string CurrentDatabaseName { get { return databases[CurrentDatabase].DbName; } }
        /// <summary>
        /// Workers whose id is above this value sleep instead of working, so changing it while
        /// running throttles the active thread count.
        /// </summary>
        public int ThreadCount { get; set; }
        /// <summary>
        /// Player count of the current database, cached. It is reset to 0 whenever a new batch is
        /// found so that it is queried again.
        /// </summary>
        public int CurrentDatabasePlayers { get; private set; }
        /// <summary>
        /// Row offset used for paging. It advances once for each dequeued name and once for each
        /// skipped duplicate, so it tracks rows consumed in the current database.
        /// </summary>
        public int CurrentPlayer { get; private set; }
        private bool isRunning;

        /// <summary>
        /// Only stores settings; nothing runs until StartProcessing. The firstPlayer and
        /// startDatabase arguments let a run resume at a given offset and database.
        /// </summary>
        public ColorCoder(List<ColorDefinition> sortedDefinitions,
                          DateTime minDate,
                          DateTime maxDate,
                          List<AbstractPostgre> databases,
                          Sites site,
                          bool isCashPlayers,
                          bool isTournamentPlayers,
                          string startDatabase,
                          int firstPlayer,
                          List<string> vipList,
                          List<string> blackList,
                          int minimumHands,
                          int maximumHands,
                          int threadCount,
                          bool isUseFilters,
                          bool isLogging)
        {
            this.sortedDefinitions = sortedDefinitions;
            this.minDate = minDate;
            this.maxDate = maxDate;
            this.databases = databases;
            this.site = site;
            this.isCashPlayers = isCashPlayers;
            this.isTournamentPlayers = isTournamentPlayers;
            CurrentPlayer = firstPlayer;
            this.minimumHands = minimumHands;
            this.maximumHands = maximumHands;
            this.vipList = vipList;
            this.blackList = blackList;
            ThreadCount = threadCount;
            this.isUseFilters = isUseFilters;
            this.isLogging = isLogging;
            processedPlayers = new List<string>();
            pendingPlayers = new Queue<string>();
            CurrentDatabase = 0;
            // startDatabase is matched by DbName. An empty string, or a name not in the list,
            // leaves processing at the first database.
            if (startDatabase != "")
            {
                for (var i = 0; i < databases.Count; i++)
                {
                    if (databases[i].DbName == startDatabase)
                    {
                        CurrentDatabase = i;
                        break;
                    }
                }
            }
        }

        /// <summary>
        /// With logging on, a single worker is started; otherwise one worker per processor, with
        /// ids 1 to N. Example: 8 processors and ThreadCount 4 gives threads 5 to 8, which idle
        /// until ThreadCount is raised.
        /// </summary>
        public void StartProcessing()
        {
            if (isLogging)
            {
                Logger.WriteLog("Starting process loop");
            }
            isRunning = true;
            workers = new List<Thread>();
            var toStart = 1;
            if (!isLogging)
            {
                toStart = Environment.ProcessorCount;
            }
            for (var x = 1; x <= toStart; x++)
            {
                var worker = new Thread(ThreadLoop);
                workers.Add(worker);
                worker.Start(x);
            }
        }

        /// <summary>
        /// Only clears the flag. Each worker finishes its current player and exits, and
        /// processComplete is not raised because isRunning is already false.
        /// </summary>
        public void StopProcessing()
        {
            isRunning = false;
        }

        /// <summary>
        /// Guards the queue, processedPlayers, CurrentDatabase, CurrentPlayer and
        /// CurrentDatabasePlayers.
        /// </summary>
        private object lockObj = new object();

        /// <summary>
        /// Set per thread to the database index current when that thread last dequeued a name.
        /// Stats and DatabaseName then use the database the player came from, even if another
        /// thread has moved CurrentDatabase on since.
        /// </summary>
        [ThreadStatic]
        private static int lastPlayerDatabase;

        /// <summary>
        /// Returns the next name, or null once every database is exhausted or the run has stopped.
        /// </summary>
        private string GetNextPlayer()
        {
            lock (lockObj)
            {
                if (isLogging)
                {
                    Logger.WriteLog("Getting next player.  Pending players: " + pendingPlayers.Count + " is running " + isRunning);
                }
                if (pendingPlayers.Count == 0)
                {
                    if (isLogging)
                    {
                        Logger.WriteLog("Looking for players in databases.  Total of " + databases.Count + " selected");
                    }
                    // Searches from the current database forward and stops at the first database
                    // that yields at least one new name.
                    for (var i = CurrentDatabase; i < databases.Count; i++)
                    {
                        if (isLogging)
                        {
                            Logger.WriteLog("Looking for players in database " + i + " of " + databases.Count);
                        }
                        // A later database starts its paging at row 0.
                        if (i > CurrentDatabase)
                        {
                            CurrentPlayer = 0;
                        }
                        // Players are fetched 1000 at a time starting from CurrentPlayer, and
                        // names already in processedPlayers are skipped but still move the offset.
                        var subset = databases[i].GetSitePlayerRange(site, CurrentPlayer, 1000);
                        // Keeps fetching pages until something new is queued or a page comes back
                        // empty. A page of nothing but duplicates just moves the offset on.
                        while (subset.Rows.Count > 0 && pendingPlayers.Count == 0)
                        {
                            foreach (DataRow r in subset.Rows)
                            {
                                var playername = r["playername"].ToString();
                                if (!processedPlayers.Contains(playername))
                                {
                                    processedPlayers.Add(playername);
                                    pendingPlayers.Enqueue(playername);
                                }
                                else
                                {
                                    // Example: a 1000-row page with 3 duplicates adds 3 here, and
                                    // the other 997 are added one by one as the names are
                                    // dequeued, so the next fetch starts 1000 rows later.
                                    CurrentPlayer++;
                                }
                            }
                            if (pendingPlayers.Count == 0)
                            {
                                subset = databases[i].GetSitePlayerRange(site, CurrentPlayer, 1000);
                            }
                        }
                        // Found work here. Reset the count so it is queried below for this
                        // database.
                        if (pendingPlayers.Count > 0)
                        {
                            CurrentDatabasePlayers = 0;
                            CurrentDatabase = i;
                            break;
                        }
                    }
                    // Also runs when no database had players. In that case the count is taken for
                    // whichever database CurrentDatabase still points at.
                    if (CurrentDatabasePlayers == 0)
                    {
                        CurrentDatabasePlayers = databases[CurrentDatabase].GetSitePlayerCount(site);
                    }
                }
                // Only the caller that first sees an empty queue while isRunning is true raises
                // processComplete. Later callers get null without a second event.
                if (pendingPlayers.Count == 0 && isRunning)
                {
                    isRunning = false;
                    if (isLogging)
                    {
                        Logger.WriteLog("completing color coding process");
                    }
                    processComplete(this, new EventArgs());
                    return null;
                }
                else if (pendingPlayers.Count > 0)
                {
                    // Counts the dequeued row toward the paging offset, so the next refill skips
                    // it.
                    CurrentPlayer++;
                    lastPlayerDatabase = CurrentDatabase;
                    return pendingPlayers.Dequeue();
                }
                return null;
            }
        }

        /// <summary>
        /// _id is the 1-based worker number passed by StartProcessing.
        /// </summary>
        private void ThreadLoop(object _id)
        {
            var id = (int)_id;
            // Checked before each player, so StopProcessing or closing the application ends the
            // loop after the current player.
            while (isRunning && !GlobalController.IsApplicationClosing)
            {
                // Surplus workers wait and re-check, so raising ThreadCount later can bring them
                // into use.
                if (id > ThreadCount)
                {
                    Thread.Sleep(100);
                    continue;
                }
                try
                {
                    var playerName = GetNextPlayer();
                    if (playerName == null)
                    {
                        // Null means no more players or the run has stopped, so this worker exits
                        // for good.
                        break;
                    }
                    var playerData = new List<DataTable>();
                    // Extra diagnostics are written only for the one player named by
                    // GlobalController.TargetLogPlayer.
                    if (playerName == GlobalController.TargetLogPlayer)
                    {
                        Logger.WriteLog("databases: " + databases.Count);
                        Logger.WriteLog("cash: " + isCashPlayers.ToString());
                        Logger.WriteLog("tournament: " + isTournamentPlayers.ToString());
                        Logger.WriteLog("filters: " + isUseFilters);
                        Logger.WriteLog("omaha authorized: " + GlobalController.IsOmahaAuthorized);
                        Logger.WriteLog("holdem authorized: " + GlobalController.IsHoldemAuthorized);
                        Logger.WriteLog("sorted definitions: " + sortedDefinitions.Count);
                    }
                    if (isLogging)
                    {
                        Logger.WriteLog("getting player stats");
                    }
                    // Reads this thread's copy, set by its own GetNextPlayer call.
                    var playerDatabase = lastPlayerDatabase;
                    // Example: with databases A, B and C and the player dequeued from B, B and C
                    // are queried but A is not. Each database adds up to two tables: cash and
                    // tournament.
                    for (var x = playerDatabase; x < databases.Count; x++)
                    {
                        if (isCashPlayers)
                        {
                            playerData.Add(databases[x].GetPlayerCashStats(playerName, minDate, maxDate, site));
                        }
                        if (isTournamentPlayers)
                        {
                            playerData.Add(databases[x].GetPlayerTournamentStats(playerName, minDate, maxDate, site));
                        }
                    }
                    // The player's own database aggregates the tables from all queried databases
                    // into records.
                    var playerRecords = databases[playerDatabase].GetAggregateStats(playerData);
                    if (playerName == GlobalController.TargetLogPlayer)
                    {
                        if (playerRecords.Count == 0)
                        {
                            Logger.WriteLog("no stats found!");
                        }
                        foreach (var r in playerRecords)
                        {
                            Logger.WriteLog("Player: " + playerName + "\r\n" +
                                         "VPIP: " + r.Vpip + "\r\n" +
                                         "Playable sample: " + r.VpipSample + "\r\n" +
                                         "PFR: " + r.BetRaisePre + "\r\n" +
                                         "BB/100: " + r.WinRate + "\r\n" +
                                         "Game size: " + r.GameSize + "\r\n" +
                                         "Game Type: " + r.GameType);
                        }
                    }
                    if (playerRecords.Count > 0)
                    {
                        var playerID = playerRecords[0].PlayerID;
                    }
                    var isMatched = false;
                    // For each definition in order, every record is tried. Records can differ by
                    // game type and size, and one satisfying record is enough to match.
                    foreach (var d in sortedDefinitions)
                    {
                        var reason = "";
                        foreach (var record in playerRecords)
                        {
                            if (isLogging || playerName == GlobalController.TargetLogPlayer)
                            {
                                Logger.WriteLog("Player: " + playerName + "\r\n" +
                                              "VPIP: " + record.Vpip + "\r\n" +
                                              "Playable sample: " + record.VpipSample + "\r\n" +
                                              "PFR: " + record.BetRaisePre + "\r\n" +
                                              "BB/100: " + record.WinRate + "\r\n" +
                                              "Game size: " + record.GameSize + "\r\n" +
                                              "Game Type: " + record.GameType);
                            }
                            // Records for an unauthorized game type are skipped before any filter
                            // or definition test.
                            if (record.GameType == GameTypes.Omaha && !GlobalController.IsOmahaAuthorized)
                            {
                                continue;
                            }
                            if (record.GameType == GameTypes.Holdem && !GlobalController.IsHoldemAuthorized)
                            {
                                continue;
                            }
                            try
                            {
                                // The filters act per record: a continue inside this try skips
                                // only that record. A hand bound of 0 turns that bound off.
                                if (isUseFilters)
                                {
                                    if (minimumHands > 0)
                                    {
                                        if (record.VpipSample < minimumHands)
                                        {
                                            continue;
                                        }
                                    }
                                    if (maximumHands > 0)
                                    {
                                        if (record.VpipSample > maximumHands)
                                        {
                                            continue;
                                        }
                                    }
                                    // A non-empty VIP list admits only listed players. The name is
                                    // lowered and checked with ContainsInsensitive.
                                    if (vipList.Count > 0)
                                    {
                                        if (!vipList.ToArray().ContainsInsensitive(playerName.ToLower()))
                                        {
                                            if (isLogging)
                                            {
                                                Logger.WriteLog(playerName + " is not on the VIP list");
                                            }
                                            continue;
                                        }
                                    }
                                    if (blackList.Count > 0)
                                    {
                                        if (blackList.ToArray().ContainsInsensitive(playerName.ToLower()))
                                        {
                                            if (isLogging)
                                            {
                                                Logger.WriteLog(playerName + " is blacklisted");
                                            }
                                            continue;
                                        }
                                    }
                                }
                            }
                            catch (Exception e)
                            {
                                // An exception in the filters is only logged, and the record still
                                // goes on to the definition test below.
                                if (isLogging)
                                {
                                    Logger.WriteLog("error in color coding: " + e.Message);
                                }
                            }

                            if (isLogging || playerName == GlobalController.TargetLogPlayer)
                            {
                                Logger.WriteLog("Testing against color definition: " + d.Description);
                            }
                            // reason is filled in when the criteria fail and is written to the
                            // log.
                            if (d.IsStatsMeetCriteria(playerName, site, record, databases, isLogging, out reason))
                            {
                                if (isLogging)
                                {
                                    Logger.WriteLog("Definition: " + d.Description + " matched for player " + playerName);
                                }
                                // PlayerID carries the shared CurrentPlayer value as it stands at
                                // this moment, not a value tied to this particular name.
                                playerProcessed(this, new ColorCodeArgs()
                                {
                                    PlayerName = playerName,
                                    ColorCode = d,
                                    DatabaseName = databases[lastPlayerDatabase].DbName,
                                    PlayerID = CurrentPlayer
                                });
                                isMatched = true;
                                break;
                            }
                            else
                            {
                                if (isLogging)
                                {
                                    Logger.WriteLog("Definition: " + d.Description + " did not match for player " + playerName + " reason: " + reason);
                                }
                            }
                        }
                        // Ends the outer loop too, so at most one match event is raised per
                        // player.
                        if (isMatched)
                        {
                            break;
                        }
                    }
                    // Players with no match are still reported, with a null ColorCode.
                    if (!isMatched)
                    {
                        playerProcessed(this, new ColorCodeArgs()
                        {
                            PlayerName = playerName,
                            ColorCode = null,
                            DatabaseName = databases[lastPlayerDatabase].DbName,
                            PlayerID = CurrentPlayer
                        });
                    }
                }
                catch (Exception e)
                {
                    // An error is only logged, and the loop moves on. The player is already in
                    // processedPlayers, so it is not retried.
                    if (isLogging)
                    {
                        Logger.WriteLog("error in color code loop: " + e.Message);
                    }
                }
            }
        }
    }
}
