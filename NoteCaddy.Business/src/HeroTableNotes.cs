using System.Collections.Generic;
using RennoRio.Business;

namespace NoteCaddy.Business
{
    /// <summary>
    /// Notes taken on the hero, by table, for the caddy report.
    /// </summary>
    public class HeroTableNotes
    {
        private readonly object lockObj = new object();

        public Dictionary<string, List<NoteDetails>> Notes { get; private set; } = new Dictionary<string, List<NoteDetails>>();

        public void AddNewTableNote(string tableName, NoteDetails note, TablePlayer heroPlayer)
        {
            lock (lockObj)
            {
                if (!Notes.ContainsKey(tableName))
                    Notes[tableName] = new List<NoteDetails>();
                note.Player = heroPlayer.Player;
                Notes[tableName].Add(note);
            }
        }

        /// <summary>The notes taken on the hero at a table (the hero's database is the one note taking reads).</summary>
        public List<NoteDetails> GetHeroTableNotes(string databaseName, string tableName)
        {
            lock (lockObj)
            {
                return Notes.ContainsKey(tableName) ? new List<NoteDetails>(Notes[tableName]) : new List<NoteDetails>();
            }
        }
    }
}
