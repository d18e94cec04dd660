// Stand-in for RennoRio.Business.Player and PlayerLibrary: a player of a tracker database with the notes stored for
// it, and the cache that hands out one Player object per database player.
using System;
using System.Collections.Generic;
using System.Linq;
using RennoRio.Business.Database;
using RennoRio.Business.Stats;

namespace RennoRio.Business
{
    public class Player
    {
        public Player()
        {
            DbNotes = new Dictionary<int, NoteDetails>();
            FileNotes = new List<NoteDetails>();
            ManualNotes = new List<string>();
            ScatterPoints = new List<ScatterPoint>();
        }

        /// <summary>The player's id in its database; 0 for a player only seen in a hand.</summary>
        public int Id { get; set; }
        public string Name { get; set; }
        public Sites Site { get; set; }
        /// <summary>The tracker database the player was read from.</summary>
        public AbstractPostgre Database { get; set; }
        /// <summary>The player's figures by game size, where a caller gathers them.</summary>
        public List<PlayerStats> HoldemStats { get; set; } = new List<PlayerStats>();
        public List<PlayerStats> OmahaStats { get; set; } = new List<PlayerStats>();
        /// <summary>The stored notes, by key; a change is written by the database's ProcessPendingInserts once
        /// LastNotesModified is later than the last write.</summary>
        public Dictionary<int, NoteDetails> DbNotes { get; set; }
        /// <summary>The player's entry in a poker client's note file, while synchronizing.</summary>
        public ClientNotes ClientNotes { get; set; }
        /// <summary>The notes to write to a poker client's note file, while synchronizing.</summary>
        public List<NoteDetails> FileNotes { get; set; }
        /// <summary>The notes the user wrote in the tracker (HM2), one a line.</summary>
        public List<string> ManualNotes { get; set; }
        public List<ScatterPoint> ScatterPoints { get; set; }
        public DateTime LastNotesModified { get; set; }
        public DateTime LastScatterModified { get; set; }
        /// <summary>When the notes and scatter points were last read or written.</summary>
        public DateTime LastSaved { get; set; }
        /// <summary>How many of the ScatterPoints are in the database.</summary>
        internal int ScatterPointsSaved { get; set; }
    }

    public class PlayerLibrary
    {
        private readonly object lockObj = new object();
        private readonly Dictionary<string, Player> players = new Dictionary<string, Player>();

        /// <summary>The database's player of that name and site, or null when the database does not know it.</summary>
        public Player GetPlayer(string name, Sites site, AbstractPostgre database)
        {
            return Get(database.DbName + "\n" + (int)site + "\n" + name, () => database.LoadPlayer(name, site));
        }

        public Player GetPlayer(int id, AbstractPostgre database)
        {
            return Get(database.DbName + "\n#" + id, () => database.LoadPlayer(id));
        }

        public void Clear()
        {
            lock (lockObj)
            {
                players.Clear();
            }
        }

        private Player Get(string key, Func<Player> load)
        {
            lock (lockObj)
            {
                Player player;
                if (players.TryGetValue(key, out player))
                    return player;
            }
            Player loaded = load();
            if (loaded == null)
                return null;
            lock (lockObj)
            {
                string byName = key.Substring(0, key.IndexOf('\n')) + "\n" + (int)loaded.Site + "\n" + loaded.Name;
                string byId = key.Substring(0, key.IndexOf('\n')) + "\n#" + loaded.Id;
                Player player;
                if (players.TryGetValue(byName, out player))
                    return player;
                if (players.Count >= GlobalController.MaximumCachedPlayers)
                {
                    foreach (var stale in players.Where(p => p.Value.LastNotesModified <= p.Value.LastSaved).ToList())
                        players.Remove(stale.Key);
                }
                players[byName] = loaded;
                players[byId] = loaded;
                return loaded;
            }
        }
    }
}
