/*
 * Tests the importer's database code against the shared fixture database. Stats compiled from two
 * parsed sample hands are saved, and then the monthly tables and player counters are read back. A
 * second save must add to the existing rows instead of duplicating them. A fresh AppDomain must
 * see the seeded players once the configuration is read. The helper classes must load the files,
 * optimized-player and player tables. The fixture is not recreated per test, so rows written by
 * one test stay for the others in the collection.
 */
using System;
using System.IO;
using System.Linq;
using HandMachine_Main_Tab.Generic;
using HMImport;
using IxreTro;
using Npgsql;
using Xunit;

namespace HMImport.Tests
{
    [Collection("import database")]
    public class ImporterDBTests
    {
        readonly ImportDatabase database;

        public ImporterDBTests(ImportDatabase database)
        {
            this.database = database;
        }

        /// <summary>
        /// Each sample is parsed before it is added. The assertions below expect both hands to fall
        /// in month 201101.
        /// </summary>
        static Hands TwoJanuaryHands()
        {
            Hands hands = new Hands();
            foreach (string sample in new[] { "crypto.txt", "pkr.txt" })
            {
                Hand hand = new Hand(File.ReadAllText(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Samples", sample)), sample);
                new ParseStandardizedHand().ParseHand(hand);
                hands.Add(hand);
            }
            return hands;
        }

        /// <summary>
        /// Compiles the sample hands and saves them inside one transaction. The assertions read
        /// through separate fixture connections, so the Commit is what makes the rows visible to
        /// them.
        /// </summary>
        static void Save()
        {
            using (NpgsqlConnection connection = ImporterDB.OpenConnection())
            using (NpgsqlTransaction transaction = connection.BeginTransaction())
            {
                ImporterDB.SaveAllCompiledStats(CompiledPlayerStats.GetAllCompiledStats(TwoJanuaryHands()), 1, connection, transaction);
                transaction.Commit();
            }
        }

        [Fact]
        public void SaveAllCompiledStatsWritesAMonthOfEachPlayerAndAddsTheNextImportToIt()
        {
            Save();
            int alice = (int)database.Value("SELECT Player_ID FROM Players WHERE PlayerName = 'Alice'");
            // Finds the player's month row by its full key: month 201101, three players, group 0
            // and 2 hands. If no row matches, unboxing the null result to int throws, which fails
            // the test.
            int month = (int)database.Value("SELECT CompiledPlayerResults_ID FROM CompiledResults_month WHERE Player_ID = @p0 " +
                "AND PlayedOnMonth = 201101 AND NumberOfPlayers = 3 AND BBGroup_ID = 0 AND TotalPlayedHands = 2", alice);
            // count(*) is bigint in PostgreSQL, so the expected value is a long.
            Assert.Equal(3L, database.Value("SELECT count(*) FROM CompiledResults_month"));
            Assert.Equal("TexasHoldem NLHoldem", database.Value("SELECT GameTypeDescription FROM GameTypes g JOIN CompiledResults_month c " +
                "ON c.GameType_ID = g.GameType_ID WHERE c.CompiledPlayerResults_ID = @p0", month));
            Assert.Equal(2, database.Value("SELECT VPIPHands FROM CompiledStats_month WHERE CompiledPlayerResults_ID = @p0", month));
            // The won amount comes back as a long, while the other counters here come back as int.
            Assert.Equal(1100L, database.Value("SELECT TotalAmountWon FROM CompiledStats_month WHERE CompiledPlayerResults_ID = @p0", month));
            Assert.Equal(5, database.Value("SELECT overall_Count FROM CompiledStats_month WHERE CompiledPlayerResults_ID = @p0", month));
            Assert.Equal(2, database.Value("SELECT ButtonUOPFR FROM CompiledStatsPosition_month WHERE CompiledPlayerResults_ID = @p0", month));
            Assert.Equal(2, database.Value("SELECT Bet FROM PostFlopActions_month WHERE CompiledPlayerResults_ID = @p0 AND StreetActionType_ID = @p1",
                month, (int)StreetActionTypes.flopoverall));
            Assert.Equal(2, database.Value("SELECT CashHands FROM Players WHERE Player_ID = @p0", alice));
            Assert.Equal(new DateTime(2011, 1, 15, 20, 15, 30), database.Value("SELECT LastHandTimeStamp FROM Players WHERE Player_ID = @p0", alice));

            // The same hands again are added to the month already there.
            Save();
            // After the same two hands are saved again there are still three month rows and one
            // game type. The existing rows were updated in place, and every counter doubles: 2 to
            // 4 and 5 to 10.
            Assert.Equal(3L, database.Value("SELECT count(*) FROM CompiledResults_month"));
            Assert.Equal(1L, database.Value("SELECT count(*) FROM GameTypes"));
            Assert.Equal(4, database.Value("SELECT TotalPlayedHands FROM CompiledResults_month WHERE CompiledPlayerResults_ID = @p0", month));
            Assert.Equal(4, database.Value("SELECT VPIPHands FROM CompiledStats_month WHERE CompiledPlayerResults_ID = @p0", month));
            Assert.Equal(10, database.Value("SELECT overall_Count FROM CompiledStats_month WHERE CompiledPlayerResults_ID = @p0", month));
            Assert.Equal(4, database.Value("SELECT ButtonUOPFR FROM CompiledStatsPosition_month WHERE CompiledPlayerResults_ID = @p0", month));
            Assert.Equal(4, database.Value("SELECT Bet FROM PostFlopActions_month WHERE CompiledPlayerResults_ID = @p0 AND StreetActionType_ID = @p1",
                month, (int)StreetActionTypes.flopoverall));
            Assert.Equal(4, database.Value("SELECT CashHands FROM Players WHERE Player_ID = @p0", alice));
        }

        /// <summary>
        /// Runs inside the other domain. A static method can be passed to DoCallBack without
        /// marshalling an instance. The player count travels back through SetData as a serializable
        /// int.
        /// </summary>
        static void HostMain()
        {
            Configuration.ReadConfigurationFile();
            AppDomain.CurrentDomain.SetData("players", GlobalItems.AllDBPlayers.Players.Count);
        }

        [Fact]
        public void AllDBPlayersIsReadOnFirstUseAfterTheHostReadTheConfiguration()
        {
            // A fresh domain, as a host's Main starts with nothing read yet.
            AppDomain host = AppDomain.CreateDomain("host", null, AppDomain.CurrentDomain.SetupInformation);
            // The new domain reads the configuration file that the fixture wrote to disk, so it
            // reaches the fixture's database and should find the four seeded players.
            host.DoCallBack(HostMain);
            Assert.Equal(4, host.GetData("players"));
            AppDomain.Unload(host);
        }

        [Fact]
        public void TheHelperClassesReadTheirTables()
        {
            AllPlayers players = new AllPlayers();
            // Players are keyed as name|site. This player's total is 5 cash plus 7 tourney hands,
            // which makes 12.
            Assert.Equal(12, players.Players["Dave|2"].TotalHands);
            Assert.Equal("Bob", players.GetPlayerByID(players.Players["Bob|1"].Player_ID).PlayerName);

            using (NpgsqlConnection connection = database.Open())
            {
                // The first file appears in two rows, and the expected entry carries the later
                // date with length 250 and hand 9. Forward slashes come back as backslashes. The
                // NULL length of the second file is read as 0.
                ImportDatabase.Execute(connection, "INSERT INTO ImportedFiles VALUES (@p0, @p1, 100, 7), (@p0, @p2, 250, 9), (@p3, @p1, NULL, 0)",
                    "C:/hands/a.txt", new DateTime(2011, 1, 2), new DateTime(2011, 1, 5), "C:/hands/b.txt");
                ImportDatabase.Execute(connection, "INSERT INTO OptimizedPlayers SELECT Player_ID FROM Players WHERE PlayerName IN ('Carol', 'Alice')");
            }
            ImportFileList files = new ImportFileList();
            files.InitializeFromDatabase();
            Assert.Equal(new[] { @"C:\hands\a.txt", @"C:\hands\b.txt" }, files.FileList.Keys.OrderBy(k => k));
            ImportFileListItem a = files.FileList[@"C:\hands\a.txt"];
            Assert.Equal(new DateTime(2011, 1, 5), a.LastModified);
            Assert.Equal(250, a.Length);
            Assert.Equal(9, a.LastImportedHandNumber);
            Assert.Equal(0, files.FileList[@"C:\hands\b.txt"].Length);

            OptimizedPlayers optimized = new OptimizedPlayers();
            // The two optimized players are compared in order, with the first-seeded player first.
            Assert.Equal(new[] { players.Players["Alice|1"].Player_ID, players.Players["Carol|1"].Player_ID }, optimized.OptimizedPlayersList);
            optimized.InsertUnoptimizedHero(players.Players["Bob|1"].Player_ID);
            // Value reads only the first row, so this assumes UnoptimizedHeros held no other row.
            Assert.Equal(players.Players["Bob|1"].Player_ID, database.Value("SELECT Player_ID FROM UnoptimizedHeros"));
        }
    }
}
