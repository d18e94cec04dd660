/*
 * Merges a PokerStars notes file with player records from the configured databases and writes
 * notes back to it, carrying each note's color label along with the text. The constructor loads
 * the file into psNotes. AddNoteFilePlayers turns each stored note into a player's client note.
 * PersistNoteFile rebuilds psNotes from the players' FileNotes and client color codes before
 * saving to the same path. PersistNoteFile reads ClientNotes.ColorCode, so it expects players that
 * already carry a client note, as AddNoteFilePlayers ensures for the list it returns.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using RennoRio.Business;
using RennoRio.Business.Database;

namespace NoteCaddy.Business.Synchronization
{
    public class StarsSynchronizer : NoteSynchronizer
    {
        private PokerStarsNotes psNotes;

        /// <summary>
        /// Here isShowPercentages comes before isOrder, the reverse of PartySynchronizer, and both
        /// are passed on in the base's own order. Positional callers must follow this signature.
        /// </summary>
        public StarsSynchronizer(List<RennoRio.Business.Database.AbstractPostgre> databases, string notesFile, bool isConsolidatePt3Notes, List<string> groupings, bool isShowPercentages,
                bool isOrder, bool isLogging, bool isSeparateGroupsWithSpace, bool isCaddyToClient, bool isClientToManual, bool isManualToClient)
            : base(databases, notesFile, isConsolidatePt3Notes, groupings, isOrder, isShowPercentages, isLogging, 
            isSeparateGroupsWithSpace, isCaddyToClient, isClientToManual, isManualToClient)
        {
            site = Sites.PokerStars;
            psNotes = PokerStarsNotes.LoadFile(notesFile);
        }

        protected override List<Player> AddNoteFilePlayers(List<Player> dbPlayers)
        {
            foreach (PokerStarsNotes.note note in psNotes.znotes)
            {
                // For a player not yet in the list, databases are tried in order and the first
                // match is added. With no match, the note is dropped.
                if (dbPlayers.Where(l => l.Name == note.player).Count() == 0)
                {
                    foreach (AbstractPostgre db in databases)
                    {
                        Player player = GlobalController.PlayerLibrary.GetPlayer(note.player, Sites.PokerStars, db);

                        if (player != null)
                        {
                            // Only players added here take the note's update value as their
                            // TimeStamp.
                            player.ClientNotes = new ClientNotes()
                            {
                                ColorCode = note.label,
                                Text = note.Note,
                                TimeStamp = note.update
                            };
                            dbPlayers.Add(player);
                            break;
                        }
                    }
                    continue;
                }
                // A player already in the list gets the color and text but keeps its existing
                // TimeStamp. For repeated names the first match is used, and the last note wins.
                Player foundPlayer = dbPlayers.Where(l => l.Name == note.player).First();
                foundPlayer.ClientNotes = new ClientNotes()
                {
                    ColorCode = note.label,
                    Text = note.Note
                };
            }
            // Players missing from the file get label "-1" and empty text.
            foreach (Player player in dbPlayers.Where(d => d.ClientNotes == null))
            {
                player.ClientNotes = new ClientNotes()
                {
                    ColorCode = "-1",
                    Text = ""
                };
            }
            return dbPlayers;
        }

        protected override void PersistNoteFile(List<Player> players)
        {
            if (GlobalController.IsLogging)
            {
                Logger.WriteLog("Saving stars note file");
            }
            psNotes.znotes.Clear();

            foreach (Player player in players)
            {
                // Every record is written with update "1", whatever value was loaded.
                PokerStarsNotes.note noteRecord = new PokerStarsNotes.note()
                {
                    player = player.Name,
                    label = player.ClientNotes.ColorCode,
                    Note = "",
                    update = "1"
                };

                foreach (NoteDetails details in player.FileNotes.OrderByPrefix())
                {
                    if (isShowPercentages)
                    {
                        details.ShowPercentage = true;
                    }
                    noteRecord.Note = noteRecord.Note + details + "\r\n";
                }
                // A record is kept if it has note text or a label other than "0". For example, a
                // player with no details and label "0" is skipped, while no details and label "-1"
                // is still written.
                if (noteRecord.Note != "" || noteRecord.label != "0")
                {
                    psNotes.znotes.Add(noteRecord);
                }
            }
            psNotes.SaveFile(notesFile, false);
        }
    }
}
