#region References

using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Threading;
using RennoRio.Business;

#endregion

namespace NoteCaddy.Business
{
  public partial class PlayerNotes
  {
//---------------------------------------------------------------------------
    private CaddyModel model;

//===========================================================================

    private EventHandler<PlayerNotesLoadedEventArgs> playerNotesLoadedHandler;

//===========================================================================

    private List<PlayerTableNote> playerTableNotes = new List<PlayerTableNote>();
    /// <summary>
    /// Guards playerTableNotes, which is shared across threads; take this lock around every read or
    /// change of the list, since List&lt;T&gt; itself is not synchronized.
    /// </summary>
    private object playerTableNoteLock = new object();
    /// <summary>
    /// DispatcherTimer ticks on its dispatcher's thread, so clearing still needs the lock.
    /// </summary>
    private DispatcherTimer tmrClearPlayerTableNotes;

//===========================================================================

    /// <summary>
    /// Keeps the last note taken on a player at a table, replacing the one before it.
    /// </summary>
    public void SetLastPlayerTableNote(string playerName, string tableName, string note)
    {
      lock (playerTableNoteLock)
      {
        playerTableNotes.RemoveAll(n => n.PlayerName == playerName && n.TableName == tableName);
        playerTableNotes.Add(new PlayerTableNote { PlayerName = playerName, TableName = tableName, Note = note, Time = DateTime.Now });
      }
    }

    /// <summary>
    /// Notes in the order of the settings' priority list, each key breaking the ties of the one before:
    /// "priority" the grouping order, "relevance" the share of opportunities hit, "opportunities" the
    /// opportunities, "alphabetical" the text.
    /// </summary>
    public List<NoteDetails> GetSortedNotes(List<NoteDetails> notes)
    {
      IOrderedEnumerable<NoteDetails> sorted = notes.OrderBy(n => 0);
      foreach (string key in model.Settings.PriorityList)
      {
        switch (key)
        {
          case "priority":
            sorted = sorted.ThenBy(n => GlobalController.OrderedPrefixes != null && GlobalController.OrderedPrefixes.ContainsKey(n.Prefix ?? "") ? GlobalController.OrderedPrefixes[n.Prefix] : int.MaxValue);
            break;
          case "relevance":
            sorted = sorted.ThenByDescending(n => n.Opportunities > 0 ? (double)n.Instances / n.Opportunities : 0);
            break;
          case "opportunities":
            sorted = sorted.ThenByDescending(n => n.Opportunities);
            break;
          case "alphabetical":
            sorted = sorted.ThenBy(n => n.Text);
            break;
        }
      }
      return sorted.ToList();
    }

    /// <summary>
    /// Notes in the order they are kept when only some can be shown: critical notes first, then as
    /// GetSortedNotes orders them.
    /// </summary>
    public IEnumerable<NoteDetails> GetTruncSortedNotes(List<NoteDetails> notes)
    {
      return GetSortedNotes(notes).OrderByDescending(n => n.IsCritical);
    }

    /// <summary>
    /// The hand histories of the hands behind a note (guilty hand ids, negative for an opportunity) in the database of
    /// that name.
    /// </summary>
    public List<string> GetHandHistories(string databaseName, List<int> handIds)
    {
      var database = model.Databases.First(d => d.DbName.ToLower() == databaseName.ToLower());
      return handIds.Select(id => database.GetHandByID(Math.Abs(id)).Text).ToList();
    }

    private void NoteCache_playerNotesLoaded(object sender, PlayerNotesLoadedEventArgs e)
    {
      if (playerNotesLoaded != null)
        playerNotesLoaded(this, e);
    }

    /// <summary>
    /// Drops the table notes that are an hour old or more.
    /// </summary>
    private void tmrClearPlayerTableNotes_Tick(object sender, EventArgs e)
    {
      lock (playerTableNoteLock)
      {
        playerTableNotes.RemoveAll(n => DateTime.Now - n.Time >= TimeSpan.FromHours(1));
      }
    }
  }
}
