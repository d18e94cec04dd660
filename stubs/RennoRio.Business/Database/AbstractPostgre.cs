// Stand-in for RennoRio.Business.Database.AbstractPostgre: a host tracker's PostgreSQL database (schema:
// Database/notecaddy.sql) as the note plug-in uses it: players and their stored notes, the tracker's note text, hands
// to take notes from, the figures colour coding rates, and where note taking stopped. All values go in as parameters.
using System;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using System.IO;
using System.Linq;
using Npgsql;
using RennoRio.Business.Tables;
using RennoRio.Business.Stats;

namespace RennoRio.Business.Database
{
    public abstract class AbstractPostgre
    {
        private readonly string connectionString;
        private readonly object pendingLock = new object();
        // Every player this database handed out, so that ProcessPendingInserts finds the changed ones.
        private readonly Dictionary<int, Player> loadedPlayers = new Dictionary<int, Player>();
        private bool isShowPercentages = true;
        private bool isUseGroupings = true;

        protected AbstractPostgre(string connectionString, string dbName)
        {
            this.connectionString = connectionString;
            DbName = dbName;
        }

        public class MaxHands
        {
            public int HoldemCash { get; set; }
            public int HoldemTournament { get; set; }
            public int OmahaCash { get; set; }
            public int OmahaTournament { get; set; }
        }

        public string DbName { get; private set; }
        public abstract bool IsHem { get; }
        public bool IsHighlight { get; set; }
        public bool IsSeparateGroupsWithSpace { get; set; }
        /// <summary>True while ProcessPendingInserts writes.</summary>
        public bool IsSaving { get; private set; }

        /// <summary>The database's name (the one the note popups name it by).</summary>
        public string Name
        {
            get { return DbName; }
        }

        /// <summary>The last cash hand that note taking went through.</summary>
        public int MaximumCashHandProcessed
        {
            get
            {
                MaxHands hands = GetLastHandsProcessed();
                return Math.Max(hands.HoldemCash, hands.OmahaCash);
            }
        }

        /// <summary>
        /// The tracker databases on the server (a database is one when it has the table tracker_info; 'HEM' in it makes
        /// a HemPostgre, anything else a Hm2Postgre): the one named, or every one when dbName is empty, each with the plug-in's
        /// tables (CheckDatabase), which the model reads at once. A database that cannot be opened (the server refuses, a
        /// wrong password) is left out and, with log set, logged.
        /// </summary>
        public static List<AbstractPostgre> GetDatabases(string server, int port, string user, string password, string dbName, bool log)
        {
            var databases = new List<AbstractPostgre>();
            var builder = new NpgsqlConnectionStringBuilder { Host = server, Port = port, Username = user, Password = password, Database = "postgres" };
            try
            {
                List<string> names = new List<string> { dbName };
                if (string.IsNullOrEmpty(dbName))
                {
                    using (var connection = new NpgsqlConnection(builder.ConnectionString))
                    using (var command = new NpgsqlCommand("SELECT datname FROM pg_database WHERE NOT datistemplate ORDER BY datname", connection))
                    {
                        connection.Open();
                        names = command.ExecuteReader().Cast<IDataRecord>().Select(r => r.GetString(0)).ToList();
                    }
                }
                foreach (string name in names)
                {
                    builder.Database = name;
                    using (var connection = new NpgsqlConnection(builder.ConnectionString))
                    {
                        connection.Open();
                        if (new NpgsqlCommand("SELECT to_regclass('tracker_info') IS NOT NULL", connection).ExecuteScalar() as bool? != true)
                            continue;
                        object tracker = new NpgsqlCommand("SELECT name FROM tracker_info LIMIT 1", connection).ExecuteScalar();
                        databases.Add("HEM".Equals(tracker) ? (AbstractPostgre)new HemPostgre(builder.ConnectionString, name) : new Hm2Postgre(builder.ConnectionString, name));
                        databases.Last().CheckDatabase();
                    }
                }
            }
            catch (Exception ex) when (ex is NpgsqlException || ex is System.Net.Sockets.SocketException || ex is IOException)
            {
                if (log)
                    Logger.WriteError("Cannot open the databases on " + server + ":" + port + ": " + ex.Message);
            }
            return databases;
        }

        /// <summary>The tracker's number of a site (in this database the Sites number).</summary>
        public static int GetHemSite(Sites site)
        {
            return (int)site;
        }

        /// <summary>Adds the plug-in's own tables to the tracker database where they are missing.</summary>
        public void CheckDatabase()
        {
            using (Stream schema = typeof(AbstractPostgre).Assembly.GetManifestResourceStream("RennoRio.Business.Database.notecaddy.sql"))
            using (var reader = new StreamReader(schema))
            {
                Execute(reader.ReadToEnd());
            }
        }

        public void CreateCaddyScatter()
        {
            Execute("CREATE TABLE IF NOT EXISTS caddy_scatter (player_id int NOT NULL REFERENCES players, hand_id int NOT NULL, street int NOT NULL, " +
                    "strength int NOT NULL, potratio double precision NOT NULL, is_raise boolean NOT NULL)");
        }

        public MaxHands GetLastHandsProcessed()
        {
            DataTable table = Query("SELECT * FROM caddy_lasthands LIMIT 1");
            if (table.Rows.Count == 0)
                return new MaxHands();
            DataRow row = table.Rows[0];
            return new MaxHands
            {
                HoldemCash = (int)row["holdem_cash"],
                HoldemTournament = (int)row["holdem_tournament"],
                OmahaCash = (int)row["omaha_cash"],
                OmahaTournament = (int)row["omaha_tournament"]
            };
        }

        public void SetLastProcessedHands(int holdemCash, int holdemTournament, int omahaCash, int omahaTournament)
        {
            Execute("DELETE FROM caddy_lasthands; INSERT INTO caddy_lasthands VALUES (@hc, @ht, @oc, @ot)",
                    "hc", holdemCash, "ht", holdemTournament, "oc", omahaCash, "ot", omahaTournament);
        }

        /// <summary>
        /// Adds one hand's note to the stored notes of the database's player of that name (nothing, and false, when the
        /// database does not know the player): to the note of the same definition and game, or as a new note. The
        /// write itself waits for ProcessPendingInserts. isMetRequirements: the note has enough hits to be shown.
        /// </summary>
        public bool PersistRead(Player player, Sites site, NoteDetails nd, PlayerHand ph, int minimumOccurrences, int requiredSuccessPercentage,
                                bool isSuccess, bool useGroupings, bool highlightNotes, bool isShowPercentages, bool isSeparateGroupsWithSpace,
                                out bool isMetRequirements)
        {
            isMetRequirements = false;
            Player stored = GlobalController.PlayerLibrary.GetPlayer(player.Name, site, this);
            if (stored == null)
                return false;
            player.Id = stored.Id;
            this.isShowPercentages = isShowPercentages;
            isUseGroupings = useGroupings;
            IsHighlight = highlightNotes;
            IsSeparateGroupsWithSpace = isSeparateGroupsWithSpace;
            lock (stored)
            {
                NoteDetails note = stored.DbNotes.Values.FirstOrDefault(n => n.ReadID == nd.ReadID && n.GameType == nd.GameType && n.GameSize == nd.GameSize
                    && n.TableType == nd.TableType && n.MinimumPlayerRange == nd.MinimumPlayerRange && n.MaximumPlayerRange == nd.MaximumPlayerRange
                    && n.MinimumAverageStackRange == nd.MinimumAverageStackRange && n.MaximumAverageStackRange == nd.MaximumAverageStackRange);
                if (note == null)
                {
                    note = Copy(nd);
                    note.Instances = 0;
                    note.Opportunities = 0;
                    note.NetBigBlinds = 0;
                    note.GuiltyHands = new List<int>();
                    note.OutputTokens = new Dictionary<string, List<string>>();
                    note.SparkRange = null;
                    stored.DbNotes.Add(stored.DbNotes.Count == 0 ? 1 : stored.DbNotes.Keys.Max() + 1, note);
                }
                note.Instances += nd.Instances;
                note.Opportunities += nd.Opportunities;
                note.NetBigBlinds += nd.NetBigBlinds;
                note.GuiltyHands.AddRange(nd.GuiltyHands ?? new List<int>());
                note.IsMarkedForDeath = false;
                note.MinimumOccurrences = minimumOccurrences;
                note.RequiredSuccessPercentage = requiredSuccessPercentage;
                if (isSuccess)
                {
                    note.Text = nd.Text;
                    foreach (var token in nd.OutputTokens ?? new Dictionary<string, List<string>>())
                    {
                        if (!note.OutputTokens.ContainsKey(token.Key))
                            note.OutputTokens[token.Key] = new List<string>();
                        note.OutputTokens[token.Key].AddRange(token.Value.Except(note.OutputTokens[token.Key]));
                    }
                    foreach (var spark in nd.SparkRange ?? new Dictionary<int, int>())
                    {
                        note.SparkRange = note.SparkRange ?? new Dictionary<int, int>();
                        note.SparkRange[spark.Key] = (note.SparkRange.ContainsKey(spark.Key) ? note.SparkRange[spark.Key] : 0) + spark.Value;
                    }
                }
                note.LastModified = DateTime.Now;
                isMetRequirements = note.IsMetRequirements;
                stored.LastNotesModified = DateTime.Now.AddSeconds(1);
            }
            return true;
        }

        /// <summary>
        /// Writes every player handed out by this database whose notes or scatter points changed since they were read:
        /// its stored notes (notes marked for death are deleted), its scatter points, and the tracker's note text for it
        /// (the notes with enough hits, and manual "M" notes, in grouping order). isDisableBatchInserts: one transaction
        /// per player instead of one for all.
        /// </summary>
        public void ProcessPendingInserts(bool isDisableBatchInserts)
        {
            lock (pendingLock)
            {
                List<Player> changed;
                lock (loadedPlayers)
                {
                    changed = loadedPlayers.Values.Where(p => p.LastNotesModified > p.LastSaved || p.LastScatterModified > p.LastSaved).ToList();
                }
                if (changed.Count == 0)
                    return;
                IsSaving = true;
                try
                {
                    using (NpgsqlConnection connection = Open())
                    {
                        NpgsqlTransaction transaction = isDisableBatchInserts ? null : connection.BeginTransaction();
                        foreach (Player player in changed)
                        {
                            NpgsqlTransaction own = transaction ?? connection.BeginTransaction();
                            lock (player)
                            {
                                WritePlayer(connection, player);
                            }
                            if (transaction == null)
                                own.Commit();
                        }
                        transaction?.Commit();
                    }
                }
                finally
                {
                    IsSaving = false;
                }
            }
        }

        /// <summary>Deletes the plug-in's notes (the manual "M" notes too when isClearManualNotes) and where note taking
        /// stopped, and rewrites the tracker's note text from what is left.</summary>
        public void ClearNotes(bool isClearManualNotes, bool isLogging)
        {
            Execute("DELETE FROM caddy_notes WHERE @all OR prefix <> 'M'; DELETE FROM caddy_lasthands; " +
                    "UPDATE notes n SET note = coalesce((SELECT string_agg(c.prefix || ': ' || c.text, E'\\n' ORDER BY c.note_key) FROM caddy_notes c " +
                    "WHERE c.player_id = n.player_id), ''), date_note = now(), icon_id = 0", "all", isClearManualNotes);
            lock (loadedPlayers)
            {
                loadedPlayers.Clear();
            }
            if (isLogging)
                Logger.WriteLog("Notes cleared in " + Name);
        }

        public void ClearScatterPoints()
        {
            Execute("DELETE FROM caddy_scatter");
        }

        /// <summary>The tracker's note of each player: columns note, playername, date_note, icon_id, player_id.</summary>
        public DataTable GetNoteSummary()
        {
            return Query("SELECT n.note, p.playername, n.date_note, n.icon_id, n.player_id FROM notes n JOIN players p USING (player_id) ORDER BY p.playername");
        }

        /// <summary>The players with stored notes (or, in the tracker, manual notes), through the player library.</summary>
        public List<Player> GetPlayersWithNotes()
        {
            return PlayersOf(Query("SELECT player_id FROM players p WHERE EXISTS (SELECT 1 FROM caddy_notes c WHERE c.player_id = p.player_id) " +
                                   "OR EXISTS (SELECT 1 FROM notes n WHERE n.player_id = p.player_id AND n.manualnote <> '') ORDER BY player_id"));
        }

        public List<Player> GetPlayersWithNotesBySite(Sites site)
        {
            return GetPlayersWithNotes().Where(p => p.Site == site).ToList();
        }

        /// <summary>count players of the site from the start-th (in id order): columns player_id, playername.</summary>
        public DataTable GetSitePlayerRange(Sites site, int start, int count)
        {
            return Query("SELECT player_id, playername FROM players WHERE site_id = @site ORDER BY player_id OFFSET @start LIMIT @count",
                         "site", (int)site, "start", start, "count", count);
        }

        public int GetSitePlayerCount(Sites site)
        {
            return Convert.ToInt32(Query("SELECT count(*) FROM players WHERE site_id = @site", "site", (int)site).Rows[0][0]);
        }

        /// <summary>A player's cash hands in the dates, by game type and size: player_id, gametype, gamesize, hands,
        /// vpip_hands, pfr_hands, net_bigblinds, and the postflop aggressive, calls and actions.</summary>
        public DataTable GetPlayerCashStats(string playerName, DateTime minimum, DateTime maximum, Sites site)
        {
            return PlayerStats(playerName, minimum, maximum, site, false);
        }

        public DataTable GetPlayerTournamentStats(string playerName, DateTime minimum, DateTime maximum, Sites site)
        {
            return PlayerStats(playerName, minimum, maximum, site, true);
        }

        /// <summary>Sums the rows of such tables by game type and size into percentages and big blinds per 100 hands.</summary>
        public List<PlayerStats> GetAggregateStats(List<DataTable> tables)
        {
            return tables.SelectMany(t => t.Rows.Cast<DataRow>())
                         .GroupBy(r => new { GameType = (int)r["gametype"], GameSize = (int)r["gamesize"] })
                         .Select(g =>
                         {
                             double hands = g.Sum(r => Convert.ToDouble(r["hands"]));
                             return new PlayerStats
                             {
                                 PlayerID = (int)g.First()["player_id"],
                                 GameType = (GameTypes)g.Key.GameType,
                                 GameSize = (GameSizes)g.Key.GameSize,
                                 VpipSample = (int)hands,
                                 Vpip = g.Sum(r => Convert.ToDouble(r["vpip_hands"])) * 100 / hands,
                                 BetRaisePre = g.Sum(r => Convert.ToDouble(r["pfr_hands"])) * 100 / hands,
                                 WinRate = g.Sum(r => Convert.ToDouble(r["net_bigblinds"])) * 100 / hands,
                                 AggressionPercent = Share(g.Sum(r => Convert.ToDouble(r["aggressive"])) * 100, g.Sum(r => Convert.ToDouble(r["actions"]))),
                                 AggressionFactor = Share(g.Sum(r => Convert.ToDouble(r["aggressive"])), g.Sum(r => Convert.ToDouble(r["calls"])))
                             };
                         }).ToList();
        }

        private static double Share(double part, double whole)
        {
            return whole > 0 ? part / whole : 0;
        }

        /// <summary>Sets each definition's totals (instances, opportunities, big blinds won) from the stored notes.</summary>
        public void UpdateDefinitionMetricsFromDatabase(List<ReadDescription> definitions)
        {
            DataTable totals = Query("SELECT read_id, sum(instances) AS instances, sum(opportunities) AS opportunities, sum(net_bigblinds) AS net " +
                                     "FROM caddy_notes GROUP BY read_id");
            foreach (DataRow row in totals.Rows)
            {
                foreach (ReadDescription definition in definitions.Where(d => d.ID.ToString() == (string)row["read_id"]))
                {
                    definition.TotalInstances = Convert.ToInt32(row["instances"]);
                    definition.TotalOpportunities = Convert.ToInt32(row["opportunities"]);
                    definition.TotalNetBigBlinds = Convert.ToDouble(row["net"]);
                }
            }
        }

        public bool IsShowPercentages
        {
            set { isShowPercentages = value; }
        }

        /// <summary>The players of the sites whose name holds the text (any case), through the player library.</summary>
        public List<Player> GetPlayerByPartialName(string partialName, List<Sites> sites)
        {
            return PlayersOf(Query("SELECT player_id FROM players WHERE strpos(lower(playername), lower(@name)) > 0 AND site_id = ANY(@sites) " +
                                   "ORDER BY playername LIMIT 200", "name", partialName, "sites", sites.Select(s => (int)s).ToArray()));
        }

        /// <summary>
        /// Whether the tracker still shows notes in the plug-in's form ("PF: text (3/5 60%)") for players the plug-in
        /// keeps no notes for: notes an earlier version wrote, which only a reset removes.
        /// </summary>
        public bool IsNotesBehindStillAround()
        {
            return (bool)Query("SELECT EXISTS (SELECT 1 FROM notes n WHERE n.note ~ @form AND NOT EXISTS " +
                               "(SELECT 1 FROM caddy_notes c WHERE c.player_id = n.player_id))", "form", @"(?n)^[A-Za-z0-9]{1,4}: .*\(\d+(/\d+)?( \d+%)?\)$").Rows[0][0];
        }

        /// <summary>Replaces every note (the tracker's and the plug-in's) with the notes of a safe point or backup.</summary>
        public void RestoreNotes(List<ExportedNote> notes)
        {
            using (NpgsqlConnection connection = Open())
            using (NpgsqlTransaction transaction = connection.BeginTransaction())
            {
                Run(connection, "DELETE FROM caddy_notes; DELETE FROM notes");
                foreach (ExportedNote note in notes)
                {
                    int icon;
                    Run(connection, "INSERT INTO notes (player_id, note, date_note, icon_id) SELECT @id, @note, @date, @icon WHERE EXISTS " +
                        "(SELECT 1 FROM players WHERE player_id = @id)", "id", note.PlayerID, "note", note.Text ?? "", "date", note.NoteDate,
                        "icon", int.TryParse(note.SpecialChar, out icon) ? icon : 0);
                }
                transaction.Commit();
            }
            lock (loadedPlayers)
            {
                loadedPlayers.Clear();
            }
        }

        /// <summary>Runs SQL as it is written (the SQL terminal's); the rows it returns.</summary>
        public DataTable RunQuery(string sql)
        {
            return Query(sql);
        }

        /// <summary>The hand of that id, read again from its hand history.</summary>
        public Hand GetHandByID(int id)
        {
            Hand hand = MineTable.ReadHand((string)Query("SELECT handhistory FROM hands WHERE hand_id = @id", "id", id).Rows[0][0]);
            hand.ID = id;
            hand.Database = this;
            return hand;
        }

        /// <summary>Marks a hand in the tracker (or takes the mark away).</summary>
        public void SetHandMarked(long handNumber, Sites site, bool isMarked)
        {
            Execute("UPDATE hands SET marked = @marked WHERE gamenumber = @number AND site_id = @site",
                    "marked", isMarked, "number", handNumber.ToString(), "site", (int)site);
        }

        internal Player LoadPlayer(string name, Sites site)
        {
            return LoadPlayer(Query("SELECT player_id, site_id, playername FROM players WHERE site_id = @site AND playername = @name", "site", (int)site, "name", name));
        }

        internal Player LoadPlayer(int id)
        {
            return LoadPlayer(Query("SELECT player_id, site_id, playername FROM players WHERE player_id = @id", "id", id));
        }

        /// <summary>Hands after the given ones (by category), that pass the filter, in id order.</summary>
        internal DataTable GetHands(HandFilter filter, MaxHands after, int limit, bool isCount)
        {
            string sql = (isCount ? "SELECT count(*)" : "SELECT hand_id, site_id, gametype, is_tournament, handtimestamp, handhistory") + " FROM hands " +
                "WHERE ((gametype = 0 AND NOT is_tournament AND hand_id > @hc) OR (gametype = 0 AND is_tournament AND hand_id > @ht) " +
                "OR (gametype = 1 AND NOT is_tournament AND hand_id > @oc) OR (gametype = 1 AND is_tournament AND hand_id > @ot)) " +
                "AND (gametype = 0 AND @holdem OR gametype = 1 AND @omaha) AND (NOT @filter OR ((is_tournament AND @tournament OR NOT is_tournament AND @cash) " +
                "AND (cardinality(@sites) = 0 OR site_id = ANY(@sites)) AND (cardinality(@stakes) = 0 OR bigblind = ANY(@stakes)) " +
                "AND handtimestamp BETWEEN @minimum AND @maximum))" + (isCount ? "" : " ORDER BY hand_id LIMIT @limit");
            return Query(sql, "hc", after.HoldemCash, "ht", after.HoldemTournament, "oc", after.OmahaCash, "ot", after.OmahaTournament,
                         "holdem", filter.IsProcessHoldem, "omaha", filter.IsProcessOmaha, "filter", filter.IsUseFilters, "tournament", filter.IsTournamentHands,
                         "cash", filter.IsCashHands, "sites", filter.AllowedSites.Select(s => (int)s).ToArray(),
                         "stakes", filter.AllowedStakes.Select(s => (decimal)s).ToArray(), "minimum", filter.MinimumDate, "maximum", filter.MaximumDate, "limit", limit);
        }

        protected NpgsqlConnection Open()
        {
            var connection = new NpgsqlConnection(connectionString);
            connection.Open();
            return connection;
        }

        /// <summary>Runs SQL with parameters given as name, value pairs; returns the rows.</summary>
        protected DataTable Query(string sql, params object[] parameters)
        {
            using (NpgsqlConnection connection = Open())
            using (NpgsqlCommand command = Command(connection, sql, parameters))
            using (var adapter = new NpgsqlDataAdapter(command))
            {
                var table = new DataTable();
                adapter.Fill(table);
                return table;
            }
        }

        protected void Execute(string sql, params object[] parameters)
        {
            using (NpgsqlConnection connection = Open())
            using (NpgsqlCommand command = Command(connection, sql, parameters))
            {
                command.ExecuteNonQuery();
            }
        }

        private static NpgsqlCommand Command(NpgsqlConnection connection, string sql, object[] parameters)
        {
            var command = new NpgsqlCommand(sql, connection);
            for (int i = 0; i < parameters.Length; i += 2)
                command.Parameters.AddWithValue((string)parameters[i], parameters[i + 1]);
            return command;
        }

        private DataTable PlayerStats(string playerName, DateTime minimum, DateTime maximum, Sites site, bool isTournament)
        {
            return Query("SELECT hp.player_id, h.gametype, h.gamesize, count(*) AS hands, sum(hp.vpip::int) AS vpip_hands, sum(hp.pfr::int) AS pfr_hands, " +
                         "sum(hp.net_bigblinds) AS net_bigblinds, sum(hp.postflop_aggressive) AS aggressive, sum(hp.postflop_calls) AS calls, " +
                         "sum(hp.postflop_actions) AS actions FROM handplayers hp JOIN hands h USING (hand_id) JOIN players p USING (player_id) " +
                         "WHERE p.playername = @name AND p.site_id = @site AND h.is_tournament = @tournament AND h.handtimestamp BETWEEN @minimum AND @maximum " +
                         "GROUP BY hp.player_id, h.gametype, h.gamesize",
                         "name", playerName, "site", (int)site, "tournament", isTournament, "minimum", minimum, "maximum", maximum);
        }

        private List<Player> PlayersOf(DataTable ids)
        {
            return ids.Rows.Cast<DataRow>().Select(r => GlobalController.PlayerLibrary.GetPlayer((int)r["player_id"], this)).Where(p => p != null).ToList();
        }

        private Player LoadPlayer(DataTable rows)
        {
            if (rows.Rows.Count == 0)
                return null;
            DataRow row = rows.Rows[0];
            var player = new Player { Id = (int)row["player_id"], Site = (Sites)(int)row["site_id"], Name = (string)row["playername"], Database = this };
            foreach (DataRow note in Query("SELECT * FROM caddy_notes WHERE player_id = @id ORDER BY note_key", "id", player.Id).Rows)
                player.DbNotes[(int)note["note_key"]] = ReadNote(note, player);
            player.LastSaved = DateTime.Now;
            lock (loadedPlayers)
            {
                loadedPlayers[player.Id] = player;
            }
            return player;
        }

        private static NoteDetails ReadNote(DataRow row, Player player)
        {
            string readId = (string)row["read_id"];
            var note = new NoteDetails
            {
                OLD_ID = (int)row["note_id"],
                Player = player,
                PlayerName = player.Name,
                ReadID = readId,
                Prefix = (string)row["prefix"],
                Text = (string)row["text"],
                RawText = row["rawtext"] as string,
                Instances = (int)row["instances"],
                Opportunities = (int)row["opportunities"],
                ShowOpportunities = (bool)row["show_opportunities"],
                ShowPrefix = true,
                GameType = (GameTypes)(int)row["gametype"],
                GameSize = (GameSizes)(int)row["gamesize"],
                TableType = (TableTypes)(int)row["tabletype"],
                MinimumPlayerRange = (int)row["min_players"],
                MaximumPlayerRange = (int)row["max_players"],
                MinimumAverageStackRange = (int)row["min_avgstack"],
                MaximumAverageStackRange = (int)row["max_avgstack"],
                MinimumOccurrences = (int)row["min_occurrences"],
                RequiredSuccessPercentage = (int)row["required_success"],
                NetBigBlinds = (double)row["net_bigblinds"],
                GuiltyHands = ((int[])row["guilty_hands"]).ToList(),
                LastModified = (DateTime)row["last_modified"]
            };
            // The definition that made the note; one no longer loaded is stood for by its id alone.
            Guid id;
            note.Definition = GlobalController.NoteDefinitions.FirstOrDefault(d => d.ID.ToString() == readId)
                              ?? new ReadDescription { ID = Guid.TryParse(readId, out id) ? id : Guid.Empty, Name = "", Category = note.Prefix, IsShowOpportunities = note.ShowOpportunities };
            foreach (string pair in ((string)row["spark_range"]).Split(new[] { ';' }, StringSplitOptions.RemoveEmptyEntries))
            {
                note.SparkRange = note.SparkRange ?? new Dictionary<int, int>();
                note.SparkRange[int.Parse(pair.Split(':')[0])] = int.Parse(pair.Split(':')[1]);
            }
            foreach (string line in ((string)row["output_tokens"]).Split(new[] { '\n' }, StringSplitOptions.RemoveEmptyEntries))
            {
                string[] parts = line.Split('\t');
                note.OutputTokens[parts[0]] = parts.Skip(1).ToList();
            }
            return note;
        }

        private void WritePlayer(NpgsqlConnection connection, Player player)
        {
            foreach (var dead in player.DbNotes.Where(n => n.Value.IsMarkedForDeath).ToList())
                player.DbNotes.Remove(dead.Key);
            Run(connection, "DELETE FROM caddy_notes WHERE player_id = @id", "id", player.Id);
            foreach (var pair in player.DbNotes)
            {
                NoteDetails n = pair.Value;
                Run(connection, "INSERT INTO caddy_notes (player_id, note_key, read_id, prefix, text, rawtext, instances, opportunities, show_opportunities, " +
                    "gametype, gamesize, tabletype, min_players, max_players, min_avgstack, max_avgstack, min_occurrences, required_success, net_bigblinds, " +
                    "guilty_hands, spark_range, output_tokens, last_modified) VALUES (@id, @key, @read, @prefix, @text, @raw, @instances, @opportunities, " +
                    "@show, @gametype, @gamesize, @tabletype, @minp, @maxp, @mins, @maxs, @occurrences, @success, @net, @guilty, @spark, @tokens, @modified)",
                    "id", player.Id, "key", pair.Key, "read", n.ReadID ?? "", "prefix", n.Prefix ?? "", "text", n.Text ?? "", "raw", (object)n.RawText ?? DBNull.Value,
                    "instances", n.Instances, "opportunities", n.Opportunities, "show", n.ShowOpportunities, "gametype", (int)n.GameType,
                    "gamesize", (int)n.GameSize, "tabletype", (int)n.TableType, "minp", n.MinimumPlayerRange, "maxp", n.MaximumPlayerRange,
                    "mins", n.MinimumAverageStackRange, "maxs", n.MaximumAverageStackRange, "occurrences", n.MinimumOccurrences,
                    "success", n.RequiredSuccessPercentage, "net", n.NetBigBlinds, "guilty", (n.GuiltyHands ?? new List<int>()).ToArray(),
                    "spark", string.Join(";", (n.SparkRange ?? new Dictionary<int, int>()).Select(s => s.Key + ":" + s.Value)),
                    "tokens", string.Join("\n", n.OutputTokens.Select(t => t.Key + "\t" + string.Join("\t", t.Value))), "modified", n.LastModified);
            }
            foreach (ScatterPoint point in player.ScatterPoints.Where(p => p.HandID != 0).Skip(player.ScatterPointsSaved))
            {
                Run(connection, "INSERT INTO caddy_scatter VALUES (@id, @hand, @street, @strength, @ratio, @raise)", "id", player.Id, "hand", point.HandID,
                    "street", (int)point.Street, "strength", point.Strength, "ratio", point.PotRatio, "raise", point.IsRaise);
            }
            player.ScatterPointsSaved = player.ScatterPoints.Count(p => p.HandID != 0);
            IEnumerable<NoteDetails> shown = player.DbNotes.Values.Where(n => n.Prefix == "M" || n.IsMetRequirements);
            if (isUseGroupings)
                shown = shown.OrderByPrefix();
            var lines = new List<string>();
            string group = null;
            foreach (NoteDetails note in shown)
            {
                if (IsSeparateGroupsWithSpace && group != null && note.Prefix != group)
                    lines.Add("");
                group = note.Prefix;
                note.ShowPrefix = true;
                note.ShowPercentage = isShowPercentages;
                lines.Add(note.ToString());
            }
            Run(connection, "INSERT INTO notes (player_id, note, icon_id) VALUES (@id, @note, @icon) " +
                "ON CONFLICT (player_id) DO UPDATE SET note = EXCLUDED.note, icon_id = EXCLUDED.icon_id, date_note = now()",
                "id", player.Id, "note", string.Join("\n", lines), "icon", IsHighlight ? 1 : 0);
            player.LastSaved = player.LastNotesModified > DateTime.Now ? player.LastNotesModified : DateTime.Now;
        }

        private static NoteDetails Copy(NoteDetails nd)
        {
            return new NoteDetails
            {
                Prefix = nd.Prefix, Text = nd.Text, RawText = nd.RawText, ReadID = nd.ReadID, Definition = nd.Definition, Player = nd.Player,
                PlayerName = nd.PlayerName, ShowPrefix = nd.ShowPrefix, ShowOpportunities = nd.ShowOpportunities, ShowPercentage = nd.ShowPercentage,
                ErrorDescription = nd.ErrorDescription, ImplicitStatus = nd.ImplicitStatus, GameType = nd.GameType, TableType = nd.TableType,
                GameSize = nd.GameSize, GuiltyParty = nd.GuiltyParty, LastHand = nd.LastHand, MinimumPlayerRange = nd.MinimumPlayerRange,
                MaximumPlayerRange = nd.MaximumPlayerRange, MinimumAverageStackRange = nd.MinimumAverageStackRange,
                MaximumAverageStackRange = nd.MaximumAverageStackRange, SparkOverride = nd.SparkOverride
            };
        }

        private static void Run(NpgsqlConnection connection, string sql, params object[] parameters)
        {
            using (NpgsqlCommand command = Command(connection, sql, parameters))
            {
                command.ExecuteNonQuery();
            }
        }
    }
}
