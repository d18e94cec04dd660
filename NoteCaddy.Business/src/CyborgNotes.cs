using System.Collections.Generic;
using RennoRio.Business;

namespace NoteCaddy.Business
{
    /// <summary>
    /// The hits of cyborg definitions (notes that are shown and not stored), by player id, for the caddy report.
    /// </summary>
    public class CyborgNotes
    {
        private readonly object lockObj = new object();

        public Dictionary<int, List<NoteDetails>> Notes { get; private set; } = new Dictionary<int, List<NoteDetails>>();

        public void AddCyborgNote(int playerId, NoteDetails note)
        {
            lock (lockObj)
            {
                if (!Notes.ContainsKey(playerId))
                    Notes[playerId] = new List<NoteDetails>();
                Notes[playerId].Add(note);
            }
        }

        public void ClearAllCyborgNotes()
        {
            lock (lockObj)
            {
                Notes.Clear();
            }
        }
    }
}
