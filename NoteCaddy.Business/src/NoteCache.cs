/*
 * Loads player notes on a dedicated background thread, so a request returns without waiting on the
 * database. GetPlayerNotes answers from players already loaded; an unknown id is queued and an
 * empty list is returned. The LoadLoop thread started by the constructor dequeues the id, loads
 * the player, records it and raises playerNotesLoaded. Both sides share the queue, the
 * loaded-player list and the last database passed in, and lockObj guards the queue and list. The
 * thread runs until IsRunning is cleared or the application closes.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Threading;
using System.Windows.Controls;
using System.Threading;
using RennoRio.Business;
using RennoRio.Business.Stats;
using RennoRio.Business.Database;
using System.Linq;

namespace NoteCaddy.Business
{
    public class NoteCache
    {
        CaddyModel model;
        Queue<int> requestedPlayers;
        /// <summary>
        /// Set by each GetPlayerNotes call and read by the worker, so a queued id is loaded from
        /// whichever database was passed last.
        /// </summary>
        AbstractPostgre db;
        /// <summary>
        /// Only marks which players have been loaded; the returned notes still come from
        /// GlobalController.PlayerLibrary.
        /// </summary>
        List<Player> cachedPlayers;

        /// <summary>
        /// Raised on the worker thread, not on the thread that requested the notes.
        /// </summary>
        public event EventHandler<PlayerNotesLoadedEventArgs> playerNotesLoaded;
        public bool IsRunning { get; set; }
        private object lockObj = new Object();
        public NoteCache(CaddyModel model)
        {
            this.model = model;
            requestedPlayers = new Queue<int>();
            cachedPlayers = new List<Player>();
            this.IsRunning = true;
            Thread thr = new Thread(new ThreadStart(LoadLoop));
            thr.Start();
        }

        public List<NoteDetails> GetPlayerNotes(int playerID, AbstractPostgre db)
        {
            try
            {
                // An id of 0 is rejected with an exception instead of being queued.
                if (playerID == 0)
                {
                    throw new Exception("wtf");
                }
                this.db = db;
                lock (lockObj)
                {
                    // A first request returns an empty list at once; the notes come back on a call
                    // made after the worker has loaded that player.
                    if (cachedPlayers.Where(p => p.Id == playerID).Count() == 0)
                    {
                        this.requestedPlayers.Enqueue(playerID);
                        return new List<NoteDetails>();
                    }
                    else
                    {
                        Player p = GlobalController.PlayerLibrary.GetPlayer(playerID, db);
                        if (p.DbNotes == null)
                        {
                            return new List<NoteDetails>();
                        }
                        else
                        {
                            return p.DbNotes.Values.ToList();
                        }
                    }
                }
            }
            finally
            {
                lock (lockObj) { }
            }
        }

        private void LoadLoop()
        {
            Thread.CurrentThread.Name = "NC note cache worker";
            Thread.CurrentThread.CurrentCulture = new System.Globalization.CultureInfo("en-US");
            

            while (!GlobalController.IsApplicationClosing && this.IsRunning)
            {
                int playerID = -1;
                try
                {
                    // The worker polls the queue every 100 ms and sleeps another 100 ms when it
                    // finds nothing.
                    Thread.Sleep(100);
                    lock (lockObj)
                    {
                        if (this.requestedPlayers.Count > 0)
                        {
                            playerID = this.requestedPlayers.Dequeue();
                        }
                    }
                    if (playerID == -1)
                    {
                        // When idle with more than 1000 loaded players, the list is replaced by an
                        // empty one, so those players are queued and loaded again on their next
                        // lookup.
                        if (cachedPlayers.Count > 1000)
                        {
                            lock (lockObj)
                            {
                                this.cachedPlayers = new List<Player>();
                            }
                        }
                        Thread.Sleep(100);
                        continue;
                    }
                    Player player = GlobalController.PlayerLibrary.GetPlayer(playerID, db);
                    var notes = player.DbNotes;
                lock (lockObj)
                {
                    cachedPlayers.Add(player);
                }
                    
                    if (GlobalController.IsLogging)
                    {
                        Logger.WriteLog("pulled notes for player: " + playerID + " count: " + player.DbNotes.Count);
                    }
                    // Players with no notes are recorded as loaded but raise no event.
                    if (playerNotesLoaded != null && player.DbNotes.Count > 0)
                    {
                        playerNotesLoaded(this, new PlayerNotesLoadedEventArgs() { PlayerID = playerID, PlayerName= player.Name });
                    }
                }
                catch (Exception ex)
                {
                    // A failure is logged and the loop goes on to the next id; the failed id is
                    // not queued again.
                    Logger.WriteError("error loading player: " + ex.Message);
                }
            }
        }
       
    }
}
