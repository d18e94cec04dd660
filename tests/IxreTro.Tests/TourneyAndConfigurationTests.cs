/*
 * Tests for merging a log-import tourney into a stored hand-history tourney, and for reading the
 * settings file. StoredTourney builds the stored record from a DataTable shaped like database
 * rows. LogImport builds the incoming record in code. The tests call UpdateWithTourney and check
 * the merged fields and the inserted and updated name lists. The configuration test writes a
 * settings file, loads it, and always deletes it afterwards.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using IxreTro;
using Xunit;

namespace IxreTro.Tests
{
    /// <summary>
    /// Every value in the DataTable is a string, so the Tourney constructor has to convert each
    /// column itself.
    /// </summary>
    public class TourneyAndConfigurationTests
    {
        /// <summary>
        /// A stored hand-history tourney (import type 1) with players 1 and 2, as the database
        /// gives it: one row per player.
        /// </summary>
        static Tourney StoredTourney()
        {
            DataTable table = new DataTable();
            foreach (string column in new[] { "Buyin", "FileLastModifiedTime", "Filename", "FirstHandTimeStamp", "ImportType_id", "LastHandTimeStamp", "PokerGame",
                "PokerGameType_ID", "Rake", "Site_ID", "SpeedType_ID", "TourneyNumber", "TourneySize", "TourneyTables", "TourneyType", "Currency_ID",
                "FinishPosition", "Tourney_Ended", "Winnings", "RebuyAmount", "Player_ID" })
                table.Columns.Add(column);
            // The rows match in every column except Player_ID, so they describe one tourney with
            // two players.
            for (int player = 1; player <= 2; player++)
                table.Rows.Add("10", "01/02/2011 03:00:00", "t.txt", "01/02/2011 03:04:05", "1", "01/02/2011 04:00:00", "0", "0", "1", "16", "2", "777", "2", "1", "",
                    "1", "-1", "False", "0", "0", player.ToString());
            return new Tourney(table);
        }

        static Tourney LogImport()
        {
            // Buyin 20 and Rake 2 make a TotalBuyin of 22. The last hand is at 05:00, later than
            // the stored 04:00.
            Tourney log = new Tourney { ImportType_ID = 2, Buyin = 20, Rake = 2, LastHandTimeStamp = new DateTime(2011, 1, 2, 5, 0, 0) };
            // Alice (player 1) matches a player already stored. Carol (player 3) is new and has no
            // stated results.
            log.TourneyPlayers.Add("PLYRID1", new TourneyPlayer { PlayerName = "Alice", Player_id = 1, StatedFinishPosition = 1, StatedWinnings = 40,
                FirstHandTimeStamp = new DateTime(2011, 1, 2, 3, 4, 5), LastHandTimeStamp = new DateTime(2011, 1, 2, 5, 0, 0) });
            log.TourneyPlayers.Add("PLYRID3", new TourneyPlayer { PlayerName = "Carol", Player_id = 3 });
            return log;
        }

        [Fact]
        public void UpdateWithTourney_LogImportOverridesTheHandHistoryRecord()
        {
            Tourney stored = StoredTourney();
            // The stored total is Buyin 10 plus Rake 1, which gives 11.
            Assert.Equal(11, stored.TotalBuyin);
            List<string> inserted, updated;

            // A true result means the merge changed the record. The out lists hold the names of
            // players added and players refreshed.
            Assert.True(stored.UpdateWithTourney(LogImport(), out inserted, out updated));
            Assert.Equal(2, stored.ImportType_ID);
            Assert.Equal(22, stored.TotalBuyin);
            Assert.Equal(new DateTime(2011, 1, 2, 5, 0, 0), stored.LastHandTimeStamp);
            Assert.Equal(new[] { "Carol" }, inserted);
            Assert.Equal(new[] { "Alice" }, updated);
            TourneyPlayer alice = stored.TourneyPlayers["PLYRID1"];
            // Alice's stated finish and winnings from the log are copied into her saved fields,
            // and she is marked as ended.
            Assert.Equal(1, alice.SavedFinishPosition);
            Assert.Equal(40, alice.SavedWinnings);
            Assert.True(alice.SavedTourneyEnded);
        }

        [Fact]
        public void UpdateWithTourney_APlayerInsertedOnceIsFoundTheNextTime()
        {
            Tourney stored = StoredTourney();
            List<string> inserted, updated;
            stored.UpdateWithTourney(LogImport(), out inserted, out updated);
            // Merging the same import a second time finds Carol already there, so it reports no
            // change and inserts nobody.
            Assert.False(stored.UpdateWithTourney(LogImport(), out inserted, out updated));
            Assert.Empty(inserted);
            // The three players are the two stored ones plus Carol.
            Assert.Equal(3, stored.TourneyPlayers.Count);

            // A later log import that only gives another size is a change to save.
            Tourney resized = LogImport();
            resized.TourneySize = 10;
            Assert.True(stored.UpdateWithTourney(resized, out inserted, out updated));
            Assert.Equal(10, stored.TourneySize);
        }

        [Fact]
        public void ReadConfigurationFile_ReadsTheSettingsFile()
        {
            // The file goes where Configuration looks for it, in a Config folder under the
            // application path.
            string dir = Path.Combine(CommonFunctions.ApplicationPath(), "Config");
            Directory.CreateDirectory(dir);
            string file = Path.Combine(dir, "BelteLin.Config");
            File.WriteAllText(file, "<settings>" +
                "<setting name=\"ConnectionString\">HOST=localhost;PORT=5432</setting>" +
                "<setting name=\"CurrentDatabase\">tracker</setting>" +
                "<setting name=\"HUDDateFilter\">365</setting>" +
                "<setting name=\"AutoImportTimerDuration\">2</setting>" +
                "<setting name=\"ArchiveHandTime\">7.6</setting>" +
                "<setting name=\"AutoImportFolderList\">C:\\hands,1,2,3\r\nC:\\short</setting>" +
                "<setting name=\"AutoRateSelectSettings\">2,1,0</setting>" +
                "<setting name=\"DefaultTourneyTotalBuyin\">22</setting>" +
                "</settings>");
            try
            {
                Configuration.InitializeConfiguration();
                // CurrentDatabase comes first as DATABASE, and localhost is rewritten to
                // 127.0.0.1.
                Assert.Equal("DATABASE=tracker;HOST=127.0.0.1;PORT=5432", Configuration.ConnectionString);
                // Numbers are not kept as written. The assertions pin what loading makes of them:
                // 365 becomes 12, 2 becomes 5, and 7.6 becomes 8.
                Assert.Equal(12, Configuration.HUDDateFilter);
                Assert.Equal(5, Configuration.AutoImportTimerDuration);
                Assert.Equal(8, Configuration.ArchiveHandTime);
                // A folder line with fewer than four fields throws the whole list away.
                Assert.Empty(Configuration.AutoImportFolderAsList);
                Assert.Equal("2,1,0", Configuration.AutoRateSelectSettings);
                // DefaultTourneyTotalBuyin is read through CommonFunctions, so the file has to be
                // reloaded there too.
                CommonFunctions.ReloadConfigurationFile();
                Assert.Equal(22M, CommonFunctions.DefaultTourneyTotalBuyin);
            }
            finally
            {
                // The file is deleted even when an assertion fails, so it cannot affect later
                // runs.
                File.Delete(file);
            }
        }
    }
}
