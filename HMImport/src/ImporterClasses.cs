/*
 * Provides helpers for importing: database-backed lists of previously imported files and of
 * optimized players, a reader for a scanner log file, and parsers for player-count and stack-size
 * filter text. ImportFileList and OptimizedPlayers query PostgreSQL through Npgsql and
 * DatabaseHelper, opening a new connection from Configuration.ConnectionString on each call.
 * MultiTableScannerStats rebuilds a per-player dictionary from Logs\ScanResult.log only when that
 * file is recent and has changed, and GetPlayer reads from that dictionary. The two filter classes
 * turn newline-separated "key:min,max" text into dictionaries keyed by the number before the
 * colon. Most failures are caught where they happen and are then logged, shown in a message box or
 * ignored.
 */
using System;
using Npgsql;
using IxreTro;

/// <summary>
/// This namespace contains classes specific to the import routines
/// </summary>
namespace HMImport
{
    /// <summary>
    /// Class to access Database for import of hands
    /// </summary>
    public static partial class ImporterDB
    {
        /// <summary>
        /// Because this is a static field initializer, the OptimizedPlayers constructor runs its
        /// database query the first time ImporterDB is used. Configuration.ConnectionString must
        /// therefore be valid by then, or the list stays empty and an error line goes to
        /// playerhanderror.log.
        /// </summary>
        static OptimizedPlayers optimizedPlayerList = new OptimizedPlayers();

        static System.Text.StringBuilder BulkInsert = new System.Text.StringBuilder();
        static System.Text.StringBuilder HHExecute = new System.Text.StringBuilder();
        static int CUTOFF_LENGTH = 250000;
        static string DateFormat = "";
        static bool TraceLogEnabled = false;

        /// <summary>
        /// These static collections and builders are shared by every part of this partial class and
        /// live for the whole process, so anything added to them stays until code elsewhere clears
        /// it.
        /// </summary>
        static System.Collections.Generic.Dictionary<string, int> tables = new System.Collections.Generic.Dictionary<string, int>();
        static System.Collections.Generic.Dictionary<IxreTro.GameType, int> games = new System.Collections.Generic.Dictionary<IxreTro.GameType, int>();
        static bool IgnoreInsert = false;

        static System.Collections.Generic.List<string> importedHands = new System.Collections.Generic.List<string>();
        static System.Text.StringBuilder allPlayersUpdate = new System.Text.StringBuilder();

        static IxreTro.Tourneys allTourneys = new IxreTro.Tourneys();

        static System.Collections.Generic.Dictionary<ulong, int> CompileResultsIDLookup_month = new System.Collections.Generic.Dictionary<ulong, int>();
        static System.Collections.Generic.List<string> PlayerMonthsPreFetched = new System.Collections.Generic.List<string>();

        static System.Collections.Generic.Dictionary<string, int> ICMTourneyUpdates = new System.Collections.Generic.Dictionary<string, int>();

        
    }

    /// <summary>
    /// Imported File List Item (for saving in ImportedFiles table)
    /// </summary>
    public class ImportFileListItem
    {
        /// <summary>
        /// Holds the stored import state of one file, so a later scan can compare it with the file
        /// on disk.
        /// </summary>
        string filename;
        DateTime lastImportAttempt;
        DateTime lastModified;
        long length;
        /// <summary>
        /// fully qualified path to file
        /// </summary>
        public string Filename { get { return filename; } set { filename = value; } }
        /// <summary>
        /// time import was done
        /// </summary>
        public DateTime LastImportAttempt { get { return lastImportAttempt; } set { lastImportAttempt = value; } }
        /// <summary>
        /// last modified time of file before import
        /// </summary>
        public DateTime LastModified { get { return lastModified; } set { lastModified = value; } }
        /// <summary>
        /// size of file in bytes
        /// </summary>
        public long Length { get { return length; } set { length = value; } }
        /// <summary>
        /// list of hands imported as they are found in the import file
        /// </summary>
        public System.Collections.Generic.List<string> HandNumbersImported { get { return handNumbersImported; } set { handNumbersImported = value; } }
        /// <summary>
        /// the highest hand number of an imported hand
        /// </summary>
        public long LastImportedHandNumber { get { return lastImportedHandNumber; } set { lastImportedHandNumber = value; } }

        /// <summary>
        /// Starts empty and at zero, so an item built without database data reports no hands
        /// imported.
        /// </summary>
        System.Collections.Generic.List<string> handNumbersImported = new System.Collections.Generic.List<string>();
        long lastImportedHandNumber = 0;
    }
    /// <summary>
    /// List of files with the date/size/etc info for the files from the importedfiles in the database
    /// </summary>
    public class ImportFileList
    {
        public System.Collections.Generic.Dictionary<string, ImportFileListItem> FileList { get { return fileList; } set { fileList = value; } }

        /// <summary>
        /// Keyed by the path with forward slashes turned into backslashes, which is the form
        /// InitializeFromDatabase stores.
        /// </summary>
        System.Collections.Generic.Dictionary<string, ImportFileListItem> fileList = new System.Collections.Generic.Dictionary<string, ImportFileListItem>();

        /// <summary>
        /// for each filename we set the last modified date to the highest date for any matching filename
        /// the size is also populated
        /// </summary>
        public void InitializeFromDatabase()
        {
            try
            {
                NpgsqlConnection connection = new NpgsqlConnection(Configuration.ConnectionString);
                connection.Open();


                // The query groups by the raw Filename, so each group gives the largest date, size
                // and hand number for that exact name. The three maxima are taken separately and
                // may come from different rows.
                System.Data.DataTable dt = DatabaseHelper.GetDataTable("Select " +
                                "Filename, max(LastModifiedDate), max(FileSize), max(lastimportedhandnumber) " +
                                "from ImportedFiles group by Filename",
                    connection);

                foreach (System.Data.DataRow row in dt.Rows)
                {
                    ImportFileListItem ifli = new ImportFileListItem();
                    // Normalising slashes can turn two distinct database names, such as "a/b.txt"
                    // and "a\b.txt", into the same key. The duplicate check below handles that
                    // case.
                    ifli.Filename = row[0].ToString().Replace("/", @"\");
                    ifli.LastModified = DateTime.Parse(row[1].ToString());
                    // MinValue marks that no import attempt has been made yet in this session.
                    ifli.LastImportAttempt = DateTime.MinValue;
                    // An empty size becomes 0. The value is parsed as an int before it is widened
                    // to long, so a size above int.MaxValue throws and ends the whole load in the
                    // catch below.
                    ifli.Length = int.Parse(row[2].ToString() == "" ? "0" : row[2].ToString());
                    ifli.LastImportedHandNumber = long.Parse(row[3].ToString());
                    // Where two rows normalise to the same key, the one with the later
                    // LastModified wins. On a tie, the row read first is kept.
                    if (FileList.ContainsKey(ifli.Filename))
                    {
                        if (FileList[ifli.Filename].LastModified < ifli.LastModified)
                        {
                            FileList.Remove(ifli.Filename);
                            FileList.Add(ifli.Filename, ifli);
                        }// just use the most recent one
                    }
                    else
                        FileList.Add(ifli.Filename, ifli);
                }
                connection.Close();
            }
            catch (Exception ex)
            {
                // On any failure the user sees a message box and FileList keeps the rows added
                // before the error.
                System.Windows.Forms.MessageBox.Show("An error occurred while retrieving the imported file list: " + ex.Message);
            }
        }
    }
    public class MultiTableScannerStats
    {
        private DateTime lastFileTime = new DateTime();
        private bool fileExists = false;

        /// <summary>
        /// Keys are the remapped site id padded to two digits, followed by the player name, for
        /// example "05Bob". The value comes from the constructor's mapping, not from the raw number
        /// in the log.
        /// </summary>
        System.Collections.Generic.Dictionary<string, MultiTableScannerStatPlayer> players = new System.Collections.Generic.Dictionary<string, MultiTableScannerStatPlayer>();

        /// <summary>
        /// Callers must build the key in the same form as UpdatePlayers, using the remapped
        /// two-digit site id.
        /// </summary>
        public MultiTableScannerStatPlayer GetPlayer(string SiteIDWithPlayerName)
        {
            try
            {
                return players[SiteIDWithPlayerName];
            }
            catch (Exception )
            {
                // A missing key gives a placeholder with site 0, an empty name, score 1 and 1
                // table, not null. Note that the input site 0 maps to 0.
                return new MultiTableScannerStatPlayer(0, "", 1, 1);
            }
        }

        /// <summary>
        /// Call this periodically. It reloads players only when the log was written less than 30
        /// minutes ago and its write time differs from the last one loaded.
        /// </summary>
        public void UpdateScannerStats()
        {
            try
            {
                if (System.IO.File.Exists(CommonFunctions.ApplicationPath() + @"\Logs\ScanResult.log"))
                {
                    System.IO.FileInfo fileinfo = new System.IO.FileInfo(CommonFunctions.ApplicationPath() + @"\Logs\ScanResult.log");

                    // A log older than 30 minutes is ignored, and the dictionary keeps whatever it
                    // held before.
                    if ((DateTime.Now - fileinfo.LastWriteTime).TotalMinutes < 30)
                    {
                        fileExists = true;
                        if (fileinfo.LastWriteTime != lastFileTime)
                        {
                            UpdatePlayers();
                            // The timestamp is recorded only after UpdatePlayers returns. If
                            // reading the file throws, the next call tries again.
                            lastFileTime = fileinfo.LastWriteTime;
                        }
                        else { }
                    }
                }
            }
            catch (Exception) { }
        }

        /// <summary>
        /// Replaces the whole dictionary, so players missing from the current log disappear.
        /// </summary>
        private void UpdatePlayers()
        {
            // A new dictionary is assigned at the start. If ReadAllLines then throws, GetPlayer
            // sees an empty set until the next successful reload.
            players = new System.Collections.Generic.Dictionary<string, MultiTableScannerStatPlayer>();
            string[] scanLines = System.IO.File.ReadAllLines(CommonFunctions.ApplicationPath() + @"\Logs\ScanResult.log");
            foreach (string scanLine in scanLines)
            {
                if (scanLine.Trim() != "")
                {
                    try
                    {
                        string[] chunks;
                        // Each line is expected as site;name;score;tables. For example,
                        // "3;Bob;40;6" becomes site 5, name "Bob", score 40 and 6 tables, stored
                        // under "05Bob".
                        chunks = scanLine.Split(';');
                        MultiTableScannerStatPlayer p = new MultiTableScannerStatPlayer(int.Parse(chunks[0]), chunks[1], int.Parse(chunks[2]), int.Parse(chunks[3]));
                        // When a key repeats, the first line read is kept and later lines are
                        // dropped.
                        if (!players.ContainsKey(p.Site_id.ToString("00")+p.PlayerName)) players.Add(p.Site_id.ToString("00") + p.PlayerName, p);
                    }
                    catch (Exception ) { }
                }
            }
        }

    }
    /// <summary>
    /// One row of the scanner log, with its site number already remapped.
    /// </summary>
    public class MultiTableScannerStatPlayer
    {
        int site_id;
        string playerName;
        int playerScore;
        int numTables;

        public int Site_id
        {
            get { return site_id; }
            set { site_id = value; }
        }
        public string PlayerName
        {
            get { return playerName; }
            set { playerName = value; }
        }
        public int PlayerScore
        {
            get { return playerScore; }
            set { playerScore = value; }
        }
        public int NumTables
        {
            get { return numTables; }
            set { numTables = value; }
        }

        public MultiTableScannerStatPlayer(int Site_ID, string PlayerName, int PlayerScore, int NumTables)
        {
            // Translates the incoming site number through a fixed table: 0 to 11 map to the listed
            // values, and any other input, including negatives, becomes 20. For example, input 3
            // gives 5 and input 6 gives 10.
            if (Site_ID == 0)this.site_id = 0;
            else if (Site_ID == 1) this. site_id = 2;
            else if (Site_ID == 2) this. site_id = 1;
            else if (Site_ID == 3) this. site_id = 5;
            else if (Site_ID == 4) this. site_id = 3;
            else if (Site_ID == 5) this. site_id = 4;
            else if (Site_ID == 6) this. site_id = 10;
            else if (Site_ID == 7) this. site_id = 9;
            else if (Site_ID == 8) this. site_id = 6;
            else if (Site_ID == 9) this. site_id = 7;
            else if (Site_ID == 10) this. site_id = 12;
            else if (Site_ID == 11) this. site_id = 14;
            else this.site_id = 20; ;
            this.playerName = PlayerName;
            this.playerScore = PlayerScore;
            this.numTables = NumTables;
        }
    }
    public class OptimizedPlayers
    {
        /// <summary>
        /// Holds player ids ordered by lowercase player name, as returned by the query.
        /// </summary>
        System.Collections.Generic.List<int> optimizedPlayersList = new System.Collections.Generic.List<int>();

        public System.Collections.Generic.List<int> OptimizedPlayersList { get { return optimizedPlayersList; } set { optimizedPlayersList = value; } }

        public OptimizedPlayers()
        {
            try
            {
                optimizedPlayersList = new System.Collections.Generic.List<int>();
                // DISTINCT removes repeated ids. Ids with no matching Players row get a null name
                // and sort where PostgreSQL places nulls in ascending order.
                string cmd = "select distinct OP.Player_ID, (Select lower(PlayerName) from Players where Players.Player_Id = OP.Player_ID) as PlayerName from OptimizedPlayers OP Order by PlayerName asc";

                NpgsqlConnection cn = new NpgsqlConnection(Configuration.ConnectionString);
                cn.Open();
                System.Data.DataTable dt = DatabaseHelper.GetDataTable(cmd, cn);
                // The connection closes before the rows are read, because GetDataTable has already
                // returned a filled DataTable.
                cn.Close();

                foreach (System.Data.DataRow row in dt.Rows)
                {
                    optimizedPlayersList.Add(int.Parse(row[0].ToString()));
                }
            }
            catch (Exception ex) { System.IO.File.AppendAllText(CommonFunctions.ApplicationPath() + @"\importing\logs\playerhanderror.log", System.DateTime.Now.ToShortDateString() + " " + System.DateTime.Now.ToShortTimeString() + "  SELECT OPT LIST" + ex.Message + "\r\n"); }
        }

        /// <summary>
        /// Adds one row holding only the id to UnoptimizedHeros. Because the id is an int, the
        /// concatenated SQL can only contain digits and a sign.
        /// </summary>
        public void InsertUnoptimizedHero(int Player_ID)
        {
            try
            {
                NpgsqlConnection cn = new NpgsqlConnection(Configuration.ConnectionString);
                cn.Open();
                string cmd = "Insert into UnoptimizedHeros Values (" + Player_ID.ToString() + ")";
                DatabaseHelper.ExecuteNonQuery(cmd,cn);
                cn.Close();
            }
            catch (Exception ex)
            {
                // Errors are logged, not thrown, so callers cannot tell whether the insert
                // succeeded.
                System.IO.File.AppendAllText(CommonFunctions.ApplicationPath() + @"\importing\logs\playerhanderror.log",
                System.DateTime.Now.ToShortDateString() + " " + System.DateTime.Now.ToShortTimeString() + "  INSERT UNOPT HERO " + ex.Message + "\r\n");
            }
        }
    }
    public class PlayerNumberFilterRow
    {
        int numPlayers = 0;
        /// <summary>
        /// These defaults match the "2 and 10" fallback in GetBetweenString.
        /// </summary>
        int minPlayers = 2;
        int maxPlayers = 10;
        public int NumPlayers { get { return numPlayers; } set { numPlayers = value; } }
        public int MinPlayers { get { return minPlayers; } set { minPlayers = value; } }
        public int MaxPlayers { get { return maxPlayers; } set { maxPlayers = value; } }

    }
    public class PlayerNumberFilter
    {
        public System.Collections.Generic.Dictionary<int, PlayerNumberFilterRow> Rows
        {
            get { return rows; }
            set { rows = value; }
        }

        System.Collections.Generic.Dictionary<int, PlayerNumberFilterRow> rows = new System.Collections.Generic.Dictionary<int, PlayerNumberFilterRow>();

        /// <summary>
        /// Returns the range in the form "min and max". For example, with a row "6:4,7", the call
        /// GetBetweenString(6) returns "4 and 7".
        /// </summary>
        public string GetBetweenString(int NumberOfPlayers)
        {
            try
            {
                return rows[NumberOfPlayers].MinPlayers.ToString() + " and " + rows[NumberOfPlayers].MaxPlayers.ToString();
            }
            catch { return "2 and 10"; }
        }


        /// <summary>
        /// Each line must have the form "N:min,max". There is no try block here, so a malformed
        /// line or a repeated N throws out of the constructor.
        /// </summary>
        public PlayerNumberFilter(string PlayerNumberFilterString)
        {
            foreach (string filterRow in PlayerNumberFilterString.Split('\n'))
            {
                // Only exactly empty lines are skipped. Lines are split on '\n' alone, so a lone
                // "\r" from CRLF text reaches int.Parse.
                if (filterRow != "")
                {
                    int numberOfPlayers = int.Parse(filterRow.Substring(0, filterRow.IndexOf(":")));
                    // Any fields after the second comma are ignored, and a line with fewer than
                    // two fields throws IndexOutOfRangeException.
                    string[] numberCombo = filterRow.Substring(filterRow.IndexOf(":")+1).Split(',');

                    PlayerNumberFilterRow f = new PlayerNumberFilterRow();
                    f.NumPlayers = numberOfPlayers;
                    f.MinPlayers = int.Parse(numberCombo[0]);
                    f.MaxPlayers = int.Parse(numberCombo[1]);

                    // Dictionary.Add throws on a repeated player count, so each N may appear only
                    // once.
                    Rows.Add(f.NumPlayers,f);
                }
            }
        }
    }
    public class PlayerTourneyStackFilterRow
    {
        private int currentStackSize;
        public int CurrentStackSize { get { return currentStackSize; } set { currentStackSize = value; } }

        private int minStackSizeToUse;
        public int MinStackSizeToUse { get { return minStackSizeToUse; } set { minStackSizeToUse = value; } }

        private int maxStackSizeToUse;
        public int MaxStackSizeToUse { get { return maxStackSizeToUse; } set { maxStackSizeToUse = value; } }
        
    }

    /// <summary>
    /// Parses the same "key:min,max" line format as PlayerNumberFilter, keyed by the current stack
    /// size.
    /// </summary>
    public class PlayerTourneyStackFilter
    {
        System.Collections.Generic.Dictionary<int, PlayerTourneyStackFilterRow> rows = new System.Collections.Generic.Dictionary<int, PlayerTourneyStackFilterRow>();
        public System.Collections.Generic.Dictionary<int, PlayerTourneyStackFilterRow> Rows { get { return rows; } set { rows = value; } }

        public PlayerTourneyStackFilter(string PlayerTourneyStackFilterString)
        {
            try
            {
                // For example, the text "20:15,25" gives a row for stack 20 with the range 15 to
                // 25.
                foreach (string filterRow in PlayerTourneyStackFilterString.Split('\n'))
                {
                    if (filterRow != "")
                    {
                        int currentStackSize = int.Parse(filterRow.Substring(0, filterRow.IndexOf(":")));
                        string[] stackSizeCombo = filterRow.Substring(filterRow.IndexOf(":") + 1).Split(',');

                        PlayerTourneyStackFilterRow f = new PlayerTourneyStackFilterRow();
                        f.CurrentStackSize = currentStackSize;
                        f.MinStackSizeToUse = int.Parse(stackSizeCombo[0]);
                        f.MaxStackSizeToUse = int.Parse(stackSizeCombo[1]);

                        // A repeated stack size throws here. The catch below then stops parsing,
                        // keeping only the rows added before it.
                        Rows.Add(f.CurrentStackSize, f);
                    }
                }
            }
            catch { }
        }
    }
    
}
