/*
 * RulesDialog drives the autorate form through its control names, and these tests check what the
 * dialog shows against the rule files it writes. The constructor's "players,games,style" indexes
 * pick the rule set: "0,0,0" is "FR Holdem NL-PL" and "2,1,2" is "HU Omaha Trny". FreshStart
 * resets the rule files before each test.
 */
using System.IO;
using System.Linq;
using HMImport;
using IxreTro;
using Xunit;

namespace HMImport.Tests
{
    /// <summary>
    /// The shared collection keeps these tests from running beside AutoRateRuleTests, which reads
    /// and writes the same rule files.
    /// </summary>
    [Collection("autorate rules")]
    public class AutoRulesDialogTests
    {
        [Fact]
        public void ARuleBuiltInTheDialogIsSavedByOkAndShownOnReopening()
        {
            RulesDialog.FreshStart();
            string[] saved;
            using (var dialog = new RulesDialog("0,0,0"))
            {
                Assert.Equal("Autorate - FR Holdem NL-PL", dialog.Form.Text);
                Assert.Equal(8, dialog.Rules.Length);

                dialog.Choose("cbPlayers", 2);
                dialog.Choose("cbGames", 1);
                dialog.Choose("cbStyle", 2);
                Assert.Equal("Autorate - HU Omaha Trny", dialog.Form.Text);
                // Choosing a set also stores its indexes in the configuration, which the reopening
                // below uses.
                Assert.Equal("2,1,2", Configuration.AutoRateSelectSettings);

                // A new rule starts with this default line and is appended as Rules[8].
                dialog.Click("btnNew");
                Assert.Equal(new[] { "IF VP$IP Between 50 and 100 (>= 20 samples) " }, dialog.Lines);
                // Stat 1 is PFR and test 1 is ">", as the built lines show.
                dialog.Choose("statBox1", 1);
                dialog.Choose("testBox", 1);
                dialog.Type("boxValue", "30");
                dialog.Type("boxSamples", "40");

                dialog.Click("btnAnd");
                // AND adds a line, which is selected before editing: stat 4 is Agg_Factor and test
                // 3 is "<".
                dialog.Select("ruleLineBox", 1);
                dialog.Choose("statBox1", 4);
                dialog.Choose("testBox", 3);
                dialog.Type("boxValue", "2");
                dialog.Type("boxSamples", "10");

                dialog.Click("btnOr");
                dialog.Select("ruleLineBox", 2);
                // Stat 0 with test 0 gives VP$IP Between, with boxValue and boxValue1 as its two
                // bounds.
                dialog.Choose("statBox1", 0);
                dialog.Choose("testBox", 0);
                dialog.Type("boxValue", "40");
                dialog.Type("boxValue1", "20");
                dialog.PickIcon(10);
                Assert.Equal(new[] { "IF PFR > 30 (>= 40 samples) ", "AND Agg_Factor < 2 (>= 10 samples) ", "OR VP$IP Between 40 and 20 (>= 10 samples) " }, dialog.Lines);

                string built = "IF PFR > 30 (>= 40 samples) AND Agg_Factor < 2 (>= 10 samples) OR VP$IP Between 40 and 20 (>= 10 samples) ";
                Assert.Equal(built, dialog.Rules[8]);
                // Up, Up, Down moves the rule from index 8 to 6 and back to 7.
                dialog.Click("btnUp");
                dialog.Click("btnUp");
                dialog.Click("btnDown");
                Assert.Equal(built, dialog.Rules[7]);
                dialog.Select("ruleBox", 0);
                // Deleting rule 0 asks for confirmation and leaves eight rules, which moves the
                // built rule from 7 to 6.
                dialog.Click("btnDel");
                Assert.Equal(new[] { "Are you sure you want to delete this rule?" }, dialog.Messages);
                Assert.Equal(8, dialog.Rules.Length);
                Assert.Equal(built, dialog.Rules[6]);

                saved = dialog.Rules;
                // OK writes the chosen set's file.
                dialog.Click("btnOK");
            }

            string[] file = File.ReadAllLines(RulesDialog.FileOf("HU Omaha Trny"));
            Assert.Equal(8, file.Length);
            // OK puts the bounds of a range in order.
            Assert.Equal("Icon 10 IF PFR > 30 (>= 40 samples) AND Agg_Factor < 2 (>= 10 samples) OR VP$IP Between 20 and 40 (>= 10 samples) ", file[6]);
            Assert.Equal("Icon 22 IF VP$IP > 70 (>= 20 samples) OR VP$IP > 50 (>= 100 samples) ", file[0]);
            // Dialog rules are the file lines without their "Icon n " prefix.
            Assert.Equal(saved[0], file[0].Substring("Icon 22 ".Length));

            // Read back from the file, as in the next run of the program, which opens on the last set chosen.
            frmAutoRules.ResetRules();
            using (var dialog = new RulesDialog(Configuration.AutoRateSelectSettings))
            {
                Assert.Equal("Autorate - HU Omaha Trny", dialog.Form.Text);
                // Cutting each line at " IF " removes the icon prefix before the comparison.
                Assert.Equal(file.Select(line => line.Substring(line.IndexOf(" IF ") + 1)), dialog.Rules);
            }
        }

        [Fact]
        public void CancelLeavesTheFilesAsTheyWere()
        {
            RulesDialog.FreshStart();
            string before;
            using (var dialog = new RulesDialog("1,0,0"))
            {
                before = File.ReadAllText(RulesDialog.FileOf("6m Holdem NL-PL"));
                dialog.Click("btnNew");
                dialog.Select("ruleBox", 0);
                dialog.Click("btnDel");
                // The added rule and the deleted one leave the count at eight.
                Assert.Equal(8, dialog.Rules.Length);
                dialog.Click("btnCancel");
            }
            Assert.Equal(before, File.ReadAllText(RulesDialog.FileOf("6m Holdem NL-PL")));
        }

        [Fact]
        public void ResetRulesWritesTheDefaultsOfTheSet()
        {
            // The FL set starts with this one rule instead of its defaults.
            RulesDialog.FreshStart(("FR Holdem FL", "Icon 3 IF PFR > 50 (>= 5 samples) \r\n"));
            using (var dialog = new RulesDialog("0,0,1"))
            {
                Assert.Equal(new[] { "IF PFR > 50 (>= 5 samples) " }, dialog.Rules);
                dialog.Click("btnReset");
                Assert.Equal(new[] { "Are you sure you want to reset all the rules or the selected game?" }, dialog.Messages);
                Assert.Equal(8, dialog.Rules.Length);
                Assert.Equal("IF VP$IP < 12 (>= 30 samples) ", dialog.Rules[0]);
            }
            // The dialog closes without OK, so Reset itself wrote the defaults to the file.
            Assert.StartsWith("Icon 12 IF VP$IP < 12 (>= 30 samples) \r\nIcon 22 IF VP$IP > 60", File.ReadAllText(RulesDialog.FileOf("FR Holdem FL")));
        }
    }
}
