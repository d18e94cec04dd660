/*
 * Syncs Full Tilt client notes with players from the tracking databases. The constructor loads the
 * note file once into ftpNotes. AddNoteFilePlayers attaches each file note to a listed player, or
 * to the first database that knows that name, and gives every player still without notes a default
 * colour and empty text. PersistNoteFile then clears the loaded notes, rebuilds them from each
 * given player's file notes ordered by prefix, and saves the whole file. Both methods share
 * ftpNotes, so after a save the in-memory copy holds only records built from the players passed
 * in.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using RennoRio.Business;
using RennoRio.Business.Database;

namespace NoteCaddy.Business.Synchronization
{
    /// <summary>
    /// Bridges the Full Tilt note file, which carries a colour index per note.
    /// </summary>
    public class TiltSynchronizer : NoteSynchronizer
    {
        /// <summary>
        /// Loaded once in the constructor; AddNoteFilePlayers reads it, and PersistNoteFile clears
        /// and refills it in place.
        /// </summary>
        private FullTiltNotes ftpNotes;

        public TiltSynchronizer(List<RennoRio.Business.Database.AbstractPostgre> databases, string notesFile, bool isConsolidatePt3Notes, List<string> groupings, bool isShowPercentages,
                bool isOrder, bool isLogging, bool isSeparateGroupsWithSpace, bool isCaddyToClient, bool isClientToManual, bool isManualToClient)
            : base(databases, notesFile, isConsolidatePt3Notes, groupings, isOrder, isShowPercentages, isLogging, 
            isSeparateGroupsWithSpace, isCaddyToClient, isClientToManual, isManualToClient)
        {
            site = Sites.FullTilt;
            ftpNotes = FullTiltNotes.LoadFile(notesFile);
        }

        protected override List<Player> AddNoteFilePlayers(List<Player> dbPlayers)
        {
            foreach (FullTiltNotes.NOTE note in ftpNotes.NOTES)
            {
                // A name already in the list is updated below; otherwise the databases are tried
                // in order and the first non-null player is added.
                if (dbPlayers.Where(l => l.Name == note.PlayerId).Count() == 0)
                {
                    foreach (AbstractPostgre db in databases)
                    {
                        Player player = GlobalController.PlayerLibrary.GetPlayer(note.PlayerId, Sites.FullTilt, db);
                        if (player != null)
                        {
                            // A new player whose note has no colour index gets "-1", which is not
                            // "7", so PersistNoteFile still writes a record for it even when its
                            // text is empty.
                            player.ClientNotes = new ClientNotes()
                            {
                                ColorCode = note.ColourIx ?? "-1",
                                Text = note.Text
                            };

                            dbPlayers.Add(player);
                            break;
                        }
                    }
                    // When no database knows the name, the note is attached to no player, so
                    // nothing in the list carries it.
                    continue;
                }
                // A listed player gets ColourIx as is, so a null colour stays null here, unlike
                // the "-1" fallback above; a later note for the same name overwrites an earlier
                // one.
                Player foundPlayer = dbPlayers.Where(l => l.Name == note.PlayerId).First();
                foundPlayer.ClientNotes = new ClientNotes()
                {
                    ColorCode = note.ColourIx,
                    Text = note.Text
                };
            }
            // Players with no file note get colour "7" and empty text, the same pair
            // PersistNoteFile skips, so such players add no record.
            foreach (Player player in dbPlayers.Where(d => d.ClientNotes == null))
            {
                if (isLogging)
                {
                    Logger.WriteLog("Inserting new note entry for player: " + player.Name);
                }
                player.ClientNotes = new ClientNotes()
                {
                    ColorCode = "7",
                    Text = ""
                };
            }
            return dbPlayers;
        }

        protected override void PersistNoteFile(List<Player> players)
        {
            ftpNotes.NOTES.Clear();

            foreach (Player player in players)
            {
                FullTiltNotes.NOTE noteRecord = new FullTiltNotes.NOTE()
                                                    {
                                                        PlayerId = player.Name,
                                                        ColourIx = player.ClientNotes.ColorCode,
                                                        Text = ""
                                                    };

                foreach (NoteDetails details in player.FileNotes.OrderByPrefix())
                {
                    // The flag is set on the detail object itself, so it stays set after this
                    // save.
                    if (isShowPercentages)
                    {
                        details.ShowPercentage = true;
                    }
                    noteRecord.Text = noteRecord.Text + details + "\r\n";
                }
                // A record is written only if it has text or a colour other than "7"; a null
                // colour counts as not "7" and is written.
                if (noteRecord.Text != "" || noteRecord.ColourIx != "7")
                {
                    ftpNotes.NOTES.Add(noteRecord);
                }
            }
            // Saved to the same path loaded in the constructor, replacing the file's whole
            // contents.
            ftpNotes.SaveFile(notesFile);
        }
    }
}
