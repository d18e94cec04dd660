#region References

using System;
using System.Collections.Generic;
using System.Windows.Threading;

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
  }
}
