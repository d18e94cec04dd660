/*
 * Merges a PartyPoker notes file with player records from the configured databases, then writes
 * the players' notes back to that file. The constructor loads the file once into pNotes.
 * AddNoteFilePlayers attaches each stored note to a player as its client note. PersistNoteFile
 * replaces the loaded notes with text built from each player's FileNotes and saves them to the
 * same path.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using RennoRio.Business;
using RennoRio.Business.Database;

namespace NoteCaddy.Business.Synchronization
{
    public class PartySynchronizer : NoteSynchronizer
    {
        private PartyNotes pNotes;

        public PartySynchronizer(List<RennoRio.Business.Database.AbstractPostgre> databases, string notesFile, bool isConsolidatePt3Notes, List<string> groupings,
                bool isOrder, bool isShowPercentages, bool isLogging, bool isSeparateGroupsWithSpace, bool isCaddyToClient, bool isClientToManual,
                bool isManualToClient)
            : base(databases, notesFile, isConsolidatePt3Notes, groupings, isOrder, isShowPercentages, isLogging, 
            isSeparateGroupsWithSpace, isCaddyToClient, isClientToManual, isManualToClient)
        {
            site = Sites.PartyPoker;

            pNotes = PartyNotes.LoadFile(notesFile);
        }

        protected override List<Player> AddNoteFilePlayers(List<Player> dbPlayers)
        {
            foreach (PartyNotes.PNote note in pNotes.Notes)
            {
                // If the note's player is not yet in the list, each database is tried in order.
                // The first one that returns a player wins, and if none does, the note is dropped.
                if (dbPlayers.Where(l => l.Name == note.Player).Count() == 0)
                {

                    foreach (AbstractPostgre db in databases)
                    {
                        Player p = GlobalController.PlayerLibrary.GetPlayer(note.Player, Sites.PartyPoker, db);

                        if (p != null)
                        {
                            p.ClientNotes = new ClientNotes()
                            {
                                Text = note.Note
                            };

                            dbPlayers.Add(p);
                            break;
                        }
                    }
                    continue;
                }
                // If several players share this name, only the first gets the note. A later note
                // for the same name replaces an earlier one.
                Player foundPlayer = dbPlayers.Where(l => l.Name == note.Player).First();
                foundPlayer.ClientNotes = new ClientNotes()
                {
                    Text = note.Note
                };
            }
            // Players with no note in the file get an empty client note, so every returned player
            // has a non-null ClientNotes.
            foreach (Player player in dbPlayers.Where(d => d.ClientNotes == null))
            {
                player.ClientNotes = new ClientNotes()
                {
                    Text = ""
                };
            }
            return dbPlayers;
        }

        protected override void PersistNoteFile(List<Player> players)
        {
            // Clearing first means the saved file holds only the players passed in, and notes for
            // anyone left out are removed from the file.
            pNotes.Notes.Clear();

            foreach (Player player in players)
            {
                // Every player gets a record, even one with no note lines, whose Note then stays
                // empty.
                PartyNotes.PNote noteRecord = new PartyNotes.PNote()
                                                  {
                                                      Player = player.Name,
                                                      Note = ""
                                                  };

                foreach (NoteDetails details in player.FileNotes.OrderByPrefix())
                {
                    // This sets the flag on the player's own NoteDetails objects, so it stays set
                    // after the save.
                    if (isShowPercentages)
                    {
                        details.ShowPercentage = true;
                    }
                    // Each detail becomes text through its ToString and ends with CRLF, in the
                    // order OrderByPrefix gives. Two details give "a\r\nb\r\n".
                    noteRecord.Note = noteRecord.Note + details + "\r\n";
                }
                pNotes.Notes.Add(noteRecord);
            }
            pNotes.SaveFile(notesFile);
        }
    }
}
