namespace NoteCaddy.Business.Synchronization
{
    using RennoRio.Business;
    using RennoRio.Business.Database;
    using System.Collections.Generic;
    using System.Linq;

    /// <summary>
    /// Synchronizer for OnGame: reads the note file once when constructed and rebuilds it from
    /// every player when saving.
    /// </summary>
    public class OnGameSynchronizer : NoteSynchronizer
    {
        private OnGameNotes ogNotes;

        /// <summary>
        /// The percentages and order flags come in a different order from the base constructor,
        /// which is given them by name.
        /// </summary>
        public OnGameSynchronizer(List<AbstractPostgre> databases, string notesFile, bool isConsolidatePt3Notes, List<string> groupings, bool isShowPercentages, bool isOrder, bool isLogging, bool isSeparateGroupsWithSpace,
            bool isCaddyToClient, bool isClientToManual, bool isManualToClient)
            : base(databases, notesFile, isConsolidatePt3Notes, groupings, isOrder, isShowPercentages, isLogging, isSeparateGroupsWithSpace, isCaddyToClient, isClientToManual, isManualToClient)
        {
            this.site = Sites.OnGame;
            this.ogNotes = OnGameNotes.LoadFile(notesFile);
        }

        protected override List<Player> AddNoteFilePlayers(List<Player> dbPlayers)
        {
            // Every file player either joins the list or gives its notes to the matching database
            // player.
            foreach (OnGamePlayer ogp in ogNotes.Players)
            {
                // for each player in the note file not yet known, look the player up in the databases
                if (dbPlayers.Where(l => l.Name == ogp.Name).Count() == 0)
                {
                    // load the file player individually as we only want the player for the class not the notes
                    // we addd notes using below code
                    foreach (var db in databases)
                    {
                        Player p = GlobalController.PlayerLibrary.GetPlayer(ogp.Name, Sites.OnGame, db);
                        if (p != null)
                        {
                            p.ClientNotes = new ClientNotes()
                            {
                                ColorCode = ogp.Class,
                                Text = ogp.Notes,
                                TimeStamp = ogp.TimeStamp
                            };
                            dbPlayers.Add(p);
                            // Only the first database that knows the player is used.
                            break;
                        }
                    } // foreach
                }
                else
                {
                    // add the notes onto the existing player, which includes color class changes
                    Player p = dbPlayers.Where(l => l.Name == ogp.Name).First();
                    // Keeps the database player's identity; the file's color class and notes
                    // replace its client notes.
                    p.ClientNotes = new ClientNotes()
                    {
                        ColorCode = ogp.Class,
                        Text = ogp.Notes,
                        TimeStamp = ogp.TimeStamp
                    };
                }
            }
            // tag these as not tagged so does not overwrite anything as IF does not use color classes
            foreach (Player p in dbPlayers.Where(d => d.ClientNotes == null))
            {
                p.ClientNotes = new ClientNotes()
                {
                    ColorCode = "0",
                    Text = "",
                    TimeStamp = "1316102097703"
                };
            }
            return dbPlayers;
        }

        protected override void PersistNoteFile(List<Player> players)
        {
            // The file is rebuilt from players alone, so file players that were never matched to a
            // database are dropped.
            ogNotes.Players.Clear();
            foreach (Player p in players)
            {
                OnGamePlayer ogp = new OnGamePlayer()
                {
                    Name = p.Name,
                    Class = p.ClientNotes.ColorCode,
                    Notes = "",
                    TimeStamp = p.ClientNotes.TimeStamp
                };
                foreach (var n in p.FileNotes.OrderByPrefix())
                {
                    // the ShowPercentages flag is stored with each note written to the note file
                    if (isShowPercentages)
                    {
                        n.ShowPercentage = true;
                    }
                    // Each note ends in a literal backslash-n pair as the line break in the file.
                    ogp.Notes = ogp.Notes + n + "\\n";
                }
                // A player with no notes and color "0" is left out of the file.
                if (ogp.Notes != "" || ogp.Class != "0")
                {
                    ogNotes.Players.Add(ogp);
                }
            }
            ogNotes.SaveFile(notesFile);
        }

    } // class
} // namespace
