/*
 * Builds what the host application sets up before it creates a CaddyModel: a temporary output
 * folder with a Definitions subfolder, and optionally a PostgreSQL database. When a tracker name
 * is given, the constructor creates a database named from a GUID, loads the shipped schema,
 * records the tracker and saves CaddySettings that point at that database. Tests then add
 * definition files, call Start, and use ImportHands, AddPlayer, AddNote, Query and StoredNotes to
 * seed and inspect the database. Dispose stops the model's background work, drops the database and
 * deletes the folder. GlobalController is static and shared, so tests run one at a time.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using System.Threading;
using NoteCaddy.Business;
using Npgsql;
using RennoRio.Business;
using RennoRio.Business.Database;
using RennoRio.Business.Tables;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace NoteCaddy.Business.Tests
{
    /// <summary>
    /// Does what the host does before it builds CaddyModel: an output folder and a definitions folder, and, for the jobs
    /// that use the tracker database, a database of its own loaded with the shipped schema (with the tracker's hands
    /// imported as the tracker would) and CaddySettings.xml naming it. Start builds the model as the host does.
    /// </summary>
    internal sealed class CaddyHost : IDisposable
    {
        /// <summary>
        /// Each use appends a Database= part to this. Pooling is off, so every Query opens and
        /// closes a real connection.
        /// </summary>
        public const string Server = "Host=127.0.0.1;Port=5432;Username=postgres;Password=postgres;Pooling=false;";
        /// <summary>
        /// This is the ID a definition is given when a test expects it to survive without a
        /// licence.
        /// </summary>
        public const string FreeDefinition = "1d80bb3e-b485-439d-bb2f-f8fce2dc6a62";
        public static readonly string Hands = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Data", "hands");

        public CaddyHost(string tracker = null)
        {
            // The static globals are reset here because an earlier test in the same process may
            // have left them set.
            GlobalController.IsApplicationClosing = false;
            GlobalController.NoteDefinitions = new List<ReadDescription>();
            GlobalController.PlayerLibrary = new PlayerLibrary();
            // The "N" format GUID gives each host its own folder and database name, made only of
            // hex digits, so it works unquoted in SQL.
            OutputPath = Path.Combine(Path.GetTempPath(), "caddy-" + Guid.NewGuid().ToString("N"));
            DefinitionPath = Path.Combine(OutputPath, "Definitions");
            Directory.CreateDirectory(DefinitionPath);
            GlobalController.OutputPath = OutputPath;
            if (tracker == null)
                return;
            DatabaseName = "caddy_" + Guid.NewGuid().ToString("N");
            // CREATE DATABASE cannot run inside the target database, so it runs against the
            // postgres database.
            Run(Server + "Database=postgres", "CREATE DATABASE " + DatabaseName);
            Sql(File.ReadAllText(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Data", "notecaddy.sql")));
            // tracker_info records which tracker the database imitates, for example "HEM" or
            // "HM2".
            Sql("INSERT INTO tracker_info VALUES (@name)", "name", tracker);
            // The settings are saved before Start so the model connects to this database rather
            // than its default server.
            new CaddySettings { ServerName = "127.0.0.1", Password = Security.EncryptString("postgres", "ENCRYPTION_SALT_PLACEHOLDER"), DBName = DatabaseName }.Save();
        }

        public string OutputPath { get; private set; }
        public string DefinitionPath { get; private set; }
        public string DatabaseName { get; private set; }
        public CaddyModel Model { get; private set; }

        public AbstractPostgre Database
        {
            // Single throws unless the model has exactly one database, so Start must have been
            // called first.
            get { return Model.Databases.Single(); }
        }

        /// <summary>Preflop: opens (any size) from the cutoff or the button.</summary>
        public static ReadDescription OpensLate()
        {
            return new ReadDescription
            {
                Name = "opens late", Category = "PF", Output = "opens from $pfposition", IsActive = true,
                Preflopactions = { PreflopActions.OpenMinRaise, PreflopActions.OpenRaise, PreflopActions.OpenOverBet },
                Positions = { ExactPreflopPosition.Cutoff, ExactPreflopPosition.Button }
            };
        }

        /// <summary>Flop: bets after opening (and calling a three-bet), with missed chances counted.</summary>
        public static ReadDescription ContinuationBets()
        {
            return new ReadDescription
            {
                Name = "c-bets", Category = "F", Output = "c-bets the flop", IsActive = true, IsShowOpportunities = true,
                Preflopactions = { PreflopActions.OpenRaise, PreflopActions.OpenRaiseCall },
                FlopActions = { PostflopActions.SmallBet, PostflopActions.MediumBet, PostflopActions.PotBet }
            };
        }

        public void AddDefinitions(params ReadDescription[] definitions)
        {
            // The file name comes from the definition's Name, so two definitions with the same
            // name overwrite each other.
            foreach (ReadDescription definition in definitions)
                definition.SaveToFile(Path.Combine(DefinitionPath, definition.Name + ".xml"));
        }

        public CaddyModel Start(string password = "PASG")
        {
            // Start must follow AddDefinitions, because the model reads the definition folder when
            // it is built.
            Model = new CaddyModel(DefinitionPath, OutputPath, false, password);
            return Model;
        }

        /// <summary>What the tracker's import leaves in its database: the players, the hands, each player's figures.</summary>
        public void ImportHands()
        {
            // The lookahead splits just before each "PokerStars Hand" header, so every piece keeps
            // its own header line.
            foreach (string text in Regex.Split(File.ReadAllText(Path.Combine(Hands, "stars_6max.txt")), @"\n(?=PokerStars Hand)"))
            {
                Hand hand = MineTable.ReadHand(text);
                // RETURNING hand_id gives the new key, which links each player row to its hand.
                int handId = Convert.ToInt32(Query("INSERT INTO hands (site_id, gamenumber, gametype, gamesize, is_tournament, bigblind, handtimestamp, handhistory) " +
                    "VALUES (0, @number, @type, @size, false, @bb, @date, @text) RETURNING hand_id", "number", hand.HandNumber, "type", (int)hand.GameType,
                    "size", (int)hand.GameSize, "bb", (decimal)hand.BigBlind, "date", hand.Date, "text", hand.Text).Rows[0][0]);
                foreach (TablePlayer player in hand.PlayersByName.Values)
                {
                    int playerId = AddPlayer(player.Name, Sites.PokerStars);
                    // net is stored in big blinds: a NetAmount of 3 with a 0.5 big blind is stored
                    // as 6.
                    Sql("INSERT INTO handplayers VALUES (@hand, @player, @vpip, @pfr, @net)", "hand", handId, "player", playerId,
                        "vpip", player.CurrentHand.Stats.IsVpip, "pfr", player.CurrentHand.Stats.IsPfr, "net", (decimal)(player.CurrentHand.Stats.NetAmount / hand.BigBlind));
                }
            }
        }

        public int AddPlayer(string name, Sites site)
        {
            // ON CONFLICT DO NOTHING makes repeat calls harmless, and the SELECT returns the
            // existing id either way.
            Sql("INSERT INTO players (site_id, playername) VALUES (@site, @name) ON CONFLICT DO NOTHING", "site", (int)site, "name", name);
            return Convert.ToInt32(Query("SELECT player_id FROM players WHERE site_id = @site AND playername = @name", "site", (int)site, "name", name).Rows[0][0]);
        }

        /// <summary>Stores a note as note taking does (the hits and chances of some hands at once) and writes it.</summary>
        public void AddNote(string player, Sites site, ReadDescription definition, int instances, int opportunities,
                            GameSizes size = GameSizes.ShortHanded, TableTypes table = TableTypes.Ring, int minimumStack = 0, int maximumStack = 0)
        {
            AddPlayer(player, site);
            var note = new NoteDetails
            {
                Prefix = definition.Category, Text = definition.Output, RawText = definition.Output, ReadID = definition.ID.ToString(), Definition = definition,
                Instances = instances, Opportunities = opportunities, ShowOpportunities = definition.IsShowOpportunities, GameType = GameTypes.Holdem,
                GameSize = size, TableType = table, MinimumAverageStackRange = minimumStack, MaximumAverageStackRange = maximumStack
            };
            bool met;
            // The pending inserts are processed right after PersistRead, so the note is in the
            // database before AddNote returns.
            Database.PersistRead(new Player { Name = player, Site = site }, site, note, null, 0, 0, true, true, false, false, false, out met);
            Database.ProcessPendingInserts(false);
        }

        public DataTable Query(string sql, params object[] parameters)
        {
            using (var connection = new NpgsqlConnection(Server + "Database=" + DatabaseName))
            using (var command = new NpgsqlCommand(sql, connection))
            using (var adapter = new NpgsqlDataAdapter(command))
            {
                // parameters alternate between name and value, as in ("name", "HEM"). An odd count
                // runs past the end of the array.
                for (int i = 0; i < parameters.Length; i += 2)
                    command.Parameters.AddWithValue((string)parameters[i], parameters[i + 1]);
                var table = new DataTable();
                // Fill opens and closes the connection itself. A statement with no result set
                // gives an empty table.
                adapter.Fill(table);
                return table;
            }
        }

        public void Sql(string sql, params object[] parameters)
        {
            Query(sql, parameters);
        }

        /// <summary>The stored notes as "player: text (instances/opportunities)".</summary>
        public List<string> StoredNotes()
        {
            // Rows are sorted by player, prefix and text, and formatted like "Dave: PF: opens from
            // Cutoff (1/1)".
            return Query("SELECT p.playername, c.prefix, c.text, c.instances, c.opportunities FROM caddy_notes c JOIN players p USING (player_id) ORDER BY 1, 2, 3")
                .Rows.Cast<DataRow>().Select(r => r[0] + ": " + r[1] + ": " + r[2] + " (" + r[3] + "/" + r[4] + ")").ToList();
        }

        public static void WaitUntil(Func<bool> condition)
        {
            // The wait polls every 50 ms and fails the test after 60 seconds.
            DateTime end = DateTime.Now.AddSeconds(60);
            while (!condition())
            {
                Assert.True(DateTime.Now < end, "timed out");
                Thread.Sleep(50);
            }
        }

        public void Dispose()
        {
            // Background work is stopped before the drop. WITH (FORCE) then ends any session still
            // connected.
            if (Model != null && Model.PlayerNotes != null)
                Model.PlayerNotes.NoteCache.IsRunning = false;
            if (Model != null && Model.NoteTaker != null)
                Model.NoteTaker.Terminate();
            if (DatabaseName != null)
                Run(Server + "Database=postgres", "DROP DATABASE IF EXISTS " + DatabaseName + " WITH (FORCE)");
            try
            {
                // An IOException is ignored so that a folder still in use cannot fail the test.
                Directory.Delete(OutputPath, true);
            }
            catch (IOException)
            {
            }
        }

        private static void Run(string connectionString, string sql)
        {
            using (var connection = new NpgsqlConnection(connectionString))
            using (var command = new NpgsqlCommand(sql, connection))
            {
                // Unlike the adapter in Query, ExecuteNonQuery needs the connection opened first.
                connection.Open();
                command.ExecuteNonQuery();
            }
        }
    }
}
