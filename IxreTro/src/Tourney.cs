/*
 * Holds one tournament's shared fields and its players keyed by string, and merges a second copy
 * of the same tournament into itself. A Tourney is either built empty and filled through
 * properties, or built from a DataTable whose first row supplies the shared fields and whose every
 * row yields a TourneyPlayer. UpdateWithTourney treats this object as the master record. It folds
 * in general fields unless the master's import type is 3, then walks the other tourney's players,
 * merging those already present and adopting the rest. It reports which player names the caller
 * must insert or update. Import types 1 and 2, which the code's comments call hand-history and log
 * imports, decide which side wins each conflict.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Threading;
using System.Globalization;

namespace IxreTro
{
    public class Tourney
    {
        /// <summary>
        /// Players are matched between two tourneys only by these keys, so both must use the same
        /// key scheme, such as the "PLYRID" plus Player_id keys built by the DataTable constructor.
        /// </summary>
        private Dictionary<string, TourneyPlayer> tourneyPlayers = new Dictionary<string, TourneyPlayer>();
        private string tourneyNumber;
        private int site_id;
        private int pokerGame_id;
        private int pokerGameType_id;
        /// <summary>
        /// Defaults for a Tourney filled through properties; the DataTable constructor overwrites
        /// all of these from the first row except tourneyStartChips.
        /// </summary>
        private int speedType_id = 2;
        private int tourneyTables = 1;
        private int tourneySize;
        /// <summary>
        /// -1 marks an unknown buyin or rake: TotalBuyin reports -1 while either is negative, and
        /// the greater-than checks in UpdateWithTourney let any real value replace it.
        /// </summary>
        private int buyin = -1;
        private int rake = -1;
        private string tourneyType = "";
        private DateTime firstHandTimeStamp;
        private DateTime lastHandTimeStamp;
        private int importType_ID;
        private DateTime fileLastModifiedTime;
        private string filename = "";
        private int currency_id = 1;
        private decimal tourneyStartChips = 0;

        //Returns True (something has changed) if there are non-matching things that should be 
        //overwritten in the master record.
        public bool UpdateWithTourney(Tourney ModifiedTourney, out List<string> PlayerNamesToInsert, out List<string> PlayerNamesToUpdate)
        {
            PlayerNamesToInsert = new List<string>();
            PlayerNamesToUpdate = new List<string>();

            // Both import types are captured before any field changes, because later steps can
            // raise ImportType_ID; every later check and per-player branch compares the types as
            // they were on entry.
            int thisImportType = ImportType_ID;
            int modifiedImportType = ModifiedTourney.importType_ID;
            bool somethingChanged = false;

            // A master of import type 3 gets no general field changes and its existing players
            // stay untouched; unknown players are still added, and the method returns false.
            if (thisImportType != 3)
            {
                //Update General Tourney Settings that get modified down the track

                if (FileLastModifiedTime < ModifiedTourney.FileLastModifiedTime)
                {
                    FileLastModifiedTime = ModifiedTourney.FileLastModifiedTime;
                    somethingChanged = true;
                }

                // Alongside the newer file time above, the time span only widens: the earlier
                // first hand is kept here and the later last hand below.
                if (firstHandTimeStamp > ModifiedTourney.firstHandTimeStamp)
                {
                    firstHandTimeStamp = ModifiedTourney.FirstHandTimeStamp;
                    somethingChanged = true;
                }

                // The import type only rises here. For example, a type-1 master with type-2 input
                // becomes 2 at this step, so the type-2 block below finds the type already at 2.
                if (ImportType_ID < ModifiedTourney.ImportType_ID)
                {
                    ImportType_ID = ModifiedTourney.ImportType_ID;
                    somethingChanged = true;
                }

                if (lastHandTimeStamp < ModifiedTourney.LastHandTimeStamp)
                {
                    lastHandTimeStamp = ModifiedTourney.LastHandTimeStamp;
                    somethingChanged = true;
                }

                // Rake, buyin, size and tables grow to the larger value only when the master
                // entered as type 1; a master rake of -1 against an incoming 15 becomes 15 and
                // flags a change.
                if (rake < ModifiedTourney.rake && thisImportType == 1)
                {
                    rake = ModifiedTourney.rake;
                    somethingChanged = true;
                }

                if (buyin < ModifiedTourney.buyin && thisImportType == 1)
                {
                    buyin = ModifiedTourney.buyin;
                    somethingChanged = true;
                }

                if (tourneySize < ModifiedTourney.tourneySize && thisImportType == 1)
                {
                    tourneySize = ModifiedTourney.tourneySize;
                    somethingChanged = true;
                }

                if (tourneyTables < ModifiedTourney.tourneyTables && thisImportType == 1)
                {
                    tourneyTables = ModifiedTourney.tourneyTables;
                    somethingChanged = true;
                }

                // The tourney type string is filled only while the master's is empty; a non-empty
                // type is never replaced.
                if (tourneyType == "" && ModifiedTourney.tourneyType != "")
                {
                    tourneyType = ModifiedTourney.tourneyType;
                    somethingChanged = true;
                }

                // Type-2 input overrides rake, buyin and size whenever it carries a positive
                // value, even a smaller one: master buyin 200 against incoming 100 ends at 100.
                // Zero or negative incoming values, and the table count, are left alone.
                if (ModifiedTourney.ImportType_ID == 2)
                {
                    //Log Import must cancel out Hand History Import            
                    if (importType_ID != 2)
                    {
                        ImportType_ID = 2;
                        somethingChanged = true;
                    }
                    if (rake != ModifiedTourney.Rake && ModifiedTourney.Rake > 0)
                    {
                        rake = ModifiedTourney.Rake;
                        somethingChanged = true;
                    }

                    if (buyin != ModifiedTourney.buyin && ModifiedTourney.Buyin > 0)
                    {
                        buyin = ModifiedTourney.Buyin;
                        somethingChanged = true;
                    }

                    if (tourneySize != ModifiedTourney.TourneySize && ModifiedTourney.TourneySize > 0)
                    {
                        tourneySize = ModifiedTourney.TourneySize;
                        somethingChanged = true;
                    }
                }
            }
              
            //Update Player Specific Settings that get modified down the track
            foreach (KeyValuePair<string, TourneyPlayer> TP in ModifiedTourney.tourneyPlayers)
            {
                // Each incoming player is either merged into the master player under the same key
                // or, if the key is new, adopted.
                TourneyPlayer ModifiedPlayer = TP.Value;
                if (tourneyPlayers.ContainsKey(TP.Key))
                {
                    if (thisImportType != 3)
                    {
                        // playerModified is set whenever a compared value differs, even in
                        // branches that keep the master's value, so such players are still listed
                        // in PlayerNamesToUpdate.
                        bool playerModified = false;
                        TourneyPlayer MasterPlayer = tourneyPlayers[TP.Key];
                        if (ModifiedPlayer.FirstHandTimeStamp < MasterPlayer.FirstHandTimeStamp)
                        {
                            MasterPlayer.FirstHandTimeStamp = ModifiedPlayer.FirstHandTimeStamp;
                            playerModified = true;
                        }
                        // The pair of import types resolves last-hand conflicts. With equal types
                        // 1/1 or 2/2, the later time is kept. A type-2 master takes a type-1
                        // incoming time outright. A type-1 master keeps its own time against
                        // type-2 data, and any other pair leaves the master unchanged.
                        if (ModifiedPlayer.LastHandTimeStamp != MasterPlayer.LastHandTimeStamp)
                        {
                            if (thisImportType==1 && modifiedImportType==1)
                            {
                                //Use the Greater date if HH is importing over pre-existing HH Db record
                                if (MasterPlayer.LastHandTimeStamp < ModifiedPlayer.LastHandTimeStamp) MasterPlayer.LastHandTimeStamp = ModifiedPlayer.LastHandTimeStamp;
                            }
                            else if (thisImportType==1 && modifiedImportType==2)
                            {
                                //Don't overwrite HH Record with Log Data. Prefer HH to log. (e.g. player has reg-in after reg-out. Remain in tourney)
                                MasterPlayer.LastHandTimeStamp = MasterPlayer.LastHandTimeStamp;
                            }
                            else if (thisImportType == 2 && modifiedImportType == 1)
                            {
                                //Log Import? Overwrite Db with HH. Tourney was closed - False registration out, restore, etc.
                                MasterPlayer.LastHandTimeStamp = ModifiedPlayer.LastHandTimeStamp;
                            }
                            else if (thisImportType == 2 && modifiedImportType == 2)
                            {
                                //Older Log Import? Re-import. Use the greater time stamps.
                                 if (MasterPlayer.LastHandTimeStamp < ModifiedPlayer.LastHandTimeStamp) MasterPlayer.LastHandTimeStamp = ModifiedPlayer.LastHandTimeStamp;
                            }
                            playerModified = true;
                        }
                        // Finish position and winnings share one rule set: equal types keep the
                        // greater value, type-2 input replaces a type-1 master, and type-1 input
                        // never replaces a type-2 master. For example, a type-1 master at position
                        // 3 with type-2 input saying 5 ends at 5.
                        if (ModifiedPlayer.StatedFinishPosition != MasterPlayer.StatedFinishPosition)
                        {
                             if (thisImportType == 1 && modifiedImportType == 1)
                            {
                                //Use the Greater finish position if HH is importing over pre-existing HH Db record
                                if (ModifiedPlayer.StatedFinishPosition > MasterPlayer.StatedFinishPosition) 
                                    MasterPlayer.StatedFinishPosition = ModifiedPlayer.StatedFinishPosition;
                            }
                            else if (thisImportType == 1 && modifiedImportType == 2)
                            {
                                //Log Data Predominates Over HH Data.
                                MasterPlayer.StatedFinishPosition = ModifiedPlayer.StatedFinishPosition;
                            }
                            else if (thisImportType == 2 && modifiedImportType == 1)
                            {
                                //Log Data Predominates Over HH Data. Keep the log finish position.
                            }
                            else if (thisImportType == 2 && modifiedImportType == 2)
                            {
                                //Older Log Import? Re-import. Use the greater finish position.
                                if (ModifiedPlayer.StatedFinishPosition > MasterPlayer.StatedFinishPosition) 
                                    MasterPlayer.StatedFinishPosition = ModifiedPlayer.StatedFinishPosition;
                            }
                             playerModified = true;
                        }

                        // Any difference in the nullable flag, including null against false, sets
                        // the master's flag to true rather than copying the incoming value.
                        if (ModifiedPlayer.StatedTourneyEnded != MasterPlayer.StatedTourneyEnded)
                        {
                            MasterPlayer.StatedTourneyEnded = true;
                            playerModified = true;
                        }

                        if (ModifiedPlayer.StatedWinnings != MasterPlayer.StatedWinnings)
                        {
                            if (thisImportType == 1 && modifiedImportType == 1)
                            {
                                //Use the Greater Winnings if HH is importing over pre-existing HH Db record
                                if (ModifiedPlayer.StatedWinnings >MasterPlayer.StatedWinnings) 
                                    MasterPlayer.StatedWinnings = ModifiedPlayer.StatedWinnings;
                            }
                            else if (thisImportType == 1 && modifiedImportType == 2)
                            {
                                //Log Data Predominates Over HH Data.
                                MasterPlayer.StatedWinnings = ModifiedPlayer.StatedWinnings;
                            }
                            else if (thisImportType == 2 && modifiedImportType == 1)
                            {
                                //Log Data Predominates Over HH Data. Keep the log winnings.
                            }
                            else if (thisImportType == 2 && modifiedImportType == 2)
                            {
                                //Older Log Import? Re-import. Use the greater Winnings.
                                if (ModifiedPlayer.StatedWinnings > MasterPlayer.StatedWinnings) 
                                    MasterPlayer.StatedWinnings = ModifiedPlayer.StatedWinnings;
                            }
                            playerModified = true;
                        }
                        
                        //!!NOTE: Unable to modify player rebuys in log import. Can't calc with no rebuy value, can't calc wihtout this field.

                        if (playerModified) PlayerNamesToUpdate.Add(ModifiedPlayer.PlayerName);
                    }
                }
                else
                {
                    // The incoming TourneyPlayer instance itself is stored, so both tourneys now
                    // share it; the list receives its PlayerName, not the dictionary key.
                    tourneyPlayers.Add(TP.Key, ModifiedPlayer);
                    PlayerNamesToInsert.Add(ModifiedPlayer.PlayerName);
                }
            }
            // Only general tourney fields decide the return value; player changes appear solely in
            // the two out lists.
            return somethingChanged;
        }

        public Dictionary<string, TourneyPlayer> TourneyPlayers
        {
            get { return tourneyPlayers; }
            set { tourneyPlayers = value; }
        }

        public string TourneyNumber
        {
            get { return tourneyNumber; }
            set { tourneyNumber = value; }
        }

        public int Site_id
        {
            get { return site_id; }
            set { site_id = value; }
        }

        public int PokerGame_id
        {
            get { return pokerGame_id; }
            set { pokerGame_id = value; }
        }

        public int PokerGameType_id
        {
            get { return pokerGameType_id; }
            set { pokerGameType_id = value; }
        }

        public int SpeedType_id
        {
            get { return speedType_id; }
            set { speedType_id = value; }
        }

        public int TourneyTables
        {
            get { return tourneyTables; }
            set { tourneyTables = value; }
        }
        
        public string TourneyType
        {
            get { return tourneyType; }
            set { tourneyType = value; }
        }

        public int TourneySize
        {
            get 
            {
                // More players than the stored size replaces the stored size, except under a
                // type-2 import or on site 17. For example, stored 9 with 10 players under type 1
                // gives 10, but 9 on site 17. Stored 0 with 6 players under type 2 gives 6.
                if ((TourneyPlayers.Count > tourneySize) && importType_ID != 2) 
                {
                    if (site_id == 17) return tourneySize;
                    else return tourneyPlayers.Count;
                }
                else if (tourneySize > 0) return tourneySize;
                else return tourneyPlayers.Count;
            }
            set { tourneySize = value; }
        }

        public int Buyin
        {
            get { return buyin; }
            set { buyin = value; }
        }

        public int Rake
        {
            get { return rake; }
            set { rake = value; }
        }

        public Nullable<int> TotalBuyin
        {
            get 
            {
                // Buyin 100 with rake 10 gives 110; while either is negative the result is -1,
                // never null.
                if (rake >= 0 && buyin >= 0)  return (buyin + rake);
                else return -1;
            }
        }
        //FirstHandTimeStamp - earliest member of all found players
        public DateTime FirstHandTimeStamp
        {
            get 
            { 
                return firstHandTimeStamp; 
            }
            set { firstHandTimeStamp = value; }
        }

        //LastHandTimeStamp - Latest member of all Found players
        public DateTime LastHandTimeStamp
        {
            get 
            { 
                return lastHandTimeStamp; 
            }
            set { lastHandTimeStamp = value; }

        }

        public int ImportType_ID
        {
            get { return importType_ID; }
            set { importType_ID = value; }
        }

        public string Filename
        {
            get { return filename; }
            set { filename = value; }
        }

        public DateTime FileLastModifiedTime
        {
            get { return fileLastModifiedTime; }
            set { fileLastModifiedTime = value; }
        }

        public int Currency_id
        {
            get { return currency_id; }
            set { currency_id = value; }
        }

        public decimal TourneyStartChips
        {
            get { return tourneyStartChips; }
            set { tourneyStartChips = value; }
        }

        public Tourney()
        { }

        public Tourney(DataTable TourneyData)
        {
            // The calling thread's culture is set to en-US so the int and DateTime parsing below
            // uses en-US formats; the setting stays on the thread after the constructor returns.
            Thread.CurrentThread.CurrentCulture = new CultureInfo("en-US");
            bool gotCommonInfo = false;
            foreach (DataRow DR in TourneyData.Rows)
            {
                // Tourney-wide columns come from the first row only, while every row, that one
                // included, also yields a player. An empty table leaves all defaults and no
                // players. DBNull or unparsable values make Parse throw.
                if (!gotCommonInfo)
                {
                    gotCommonInfo = true;
                    buyin = int.Parse(DR["Buyin"].ToString());
                    fileLastModifiedTime = DateTime.Parse(DR["FileLastModifiedTime"].ToString());
                    filename = DR["Filename"].ToString();
                    firstHandTimeStamp = DateTime.Parse(DR["FirstHandTimeStamp"].ToString());
                    importType_ID = int.Parse(DR["ImportType_id"].ToString());
                    lastHandTimeStamp = DateTime.Parse(DR["LastHandTimeStamp"].ToString());
                    pokerGame_id = int.Parse(DR["PokerGame"].ToString());
                    pokerGameType_id = int.Parse(DR["PokerGameType_ID"].ToString());
                    rake = int.Parse(DR["Rake"].ToString());
                    site_id = int.Parse(DR["Site_ID"].ToString());
                    speedType_id = int.Parse(DR["SpeedType_ID"].ToString());
                    tourneyNumber = DR["TourneyNumber"].ToString();
                    tourneySize = int.Parse(DR["TourneySize"].ToString());
                    tourneyTables = int.Parse(DR["TourneyTables"].ToString());
                    tourneyType = DR["TourneyType"].ToString();
                    currency_id=int.Parse(DR["Currency_ID"].ToString());
                }

                TourneyPlayer TP = new TourneyPlayer(DR);

                // A player with Player_id 42 is keyed "PLYRID42"; two rows with the same Player_id
                // make Dictionary.Add throw ArgumentException.
                tourneyPlayers.Add("PLYRID"+TP.Player_id.ToString(), TP);
            }
        }
    }
}
