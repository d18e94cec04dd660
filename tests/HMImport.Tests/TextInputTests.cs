/*
 * Checks the parsers of text inputs. These are the multi-table scanner log under Logs beside the
 * program, the player-number filter, the tourney stack filter and auto-import folder entries.
 */
using System;
using System.IO;
using HMImport;
using IxreTro;
using Xunit;

namespace HMImport.Tests
{
    public class TextInputTests
    {
        [Fact]
        public void TheScannerLogGivesEachPlayerByTheProgramsSiteNumber()
        {
            string log = Path.Combine(Directory.CreateDirectory(Path.Combine(CommonFunctions.ApplicationPath(), "Logs")).FullName, "ScanResult.log");
            // Each line reads as site;name;score;tables. The blank line and the line without
            // semicolons are skipped, and the second line for the same site and name does not
            // replace the first, so the score stays 7.
            File.WriteAllText(log, "3;bob;7;4\r\n\r\nnot a line\r\n1;amy;x;2\r\n12;zed;1;9\r\n3;bob;1;1\r\n");
            MultiTableScannerStats scanner = new MultiTableScannerStats();
            scanner.UpdateScannerStats();

            // Lookup keys are a two-digit prefix plus the name. The asserts show the log's site 3
            // mapped to 05, 12 to 20 and 1 to 02.
            MultiTableScannerStatPlayer bob = scanner.GetPlayer("05bob");
            Assert.Equal(7, bob.PlayerScore);
            Assert.Equal(4, bob.NumTables);
            Assert.Equal(9, scanner.GetPlayer("20zed").NumTables);
            // A line with a bad number is skipped; a player not in the log is a placeholder of score 1, 1 table.
            MultiTableScannerStatPlayer amy = scanner.GetPlayer("02amy");
            Assert.Equal("", amy.PlayerName);
            Assert.Equal(1, amy.NumTables);

            // A log older than half an hour is not read.
            File.WriteAllText(log, "3;carl;2;2\r\n");
            // 31 minutes is past the half-hour limit, so the new line is ignored and the stats
            // from the earlier read remain.
            File.SetLastWriteTime(log, DateTime.Now.AddMinutes(-31));
            scanner.UpdateScannerStats();
            Assert.Equal("bob", scanner.GetPlayer("05bob").PlayerName);
            Assert.Equal("", scanner.GetPlayer("05carl").PlayerName);
        }

        [Fact]
        public void TheFilterAndFolderSettingsAreReadLineByLine()
        {
            // The row for six players in the configured filter becomes 5 to 6. The trailing line
            // break does not add a row, which leaves 9. An input of 11 still reads as 2 to 10.
            PlayerNumberFilter players = new PlayerNumberFilter(Configuration.PlayerNumberFilter.Replace("6:2,10", "6:5,6") + "\r\n");
            Assert.Equal(9, players.Rows.Count);
            Assert.Equal("5 and 6", players.GetBetweenString(6));
            Assert.Equal("2 and 10", players.GetBetweenString(11));
            // Unlike the stack filter, a line with no colon makes this filter throw.
            Assert.Throws<ArgumentOutOfRangeException>(() => new PlayerNumberFilter("2:2,10\n3"));

            // A bad line ends the stack filter quietly, keeping the rows before it.
            PlayerTourneyStackFilter stacks = new PlayerTourneyStackFilter("1:1,20\n2:3,9\nbad\n4:1,20");
            // Only keys 1 and 2 survive, because the row after the bad line is never reached.
            Assert.Equal(new[] { 1, 2 }, stacks.Rows.Keys);
            Assert.Equal(3, stacks.Rows[2].MinStackSizeToUse);
            Assert.Equal(9, stacks.Rows[2].MaxStackSizeToUse);

            AutoImportFolderObject folder = new AutoImportFolderObject(@"D:\hands,True,True,D:\archive");
            Assert.Equal(@"D:\hands + subfolders  (+ Archive Files)", folder.FolderDescriptionForListBox());
            // A folder entry round-trips unchanged: path, two flags, then the archive path.
            Assert.Equal(@"D:\hands,True,True,D:\archive", folder.SerializeBackToString());
            Assert.False(new AutoImportFolderObject(@"C:\Microgaming\hands,True,False,").RecurseFolders);
        }
    }
}
