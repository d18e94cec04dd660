/*
 * Covers two rule-file buttons of the scripting form: Save New, which copies the shown rule under
 * a new name, and Import, which copies rule files from a chosen folder into Definitions. Each test
 * writes rule files before the form opens, drives the form through a ScriptingSession, answers its
 * message boxes with queued replies and reads the files back. Both buttons are checked for what
 * they refuse as well as what they write.
 */
using System.IO;
using System.Linq;
using System.Windows.Forms;
using RennoRio.Business;
using Xunit;

namespace AutoRead.Tests
{
    [Collection("frmScripting")]
    public class RuleFileTests
    {
        [Fact]
        public void SaveNewWritesACopyWithItsOwnId()
        {
            using (var session = new ScriptingSession(prepareDefinitions: folder =>
                   {
                       ScriptingSession.WriteRule(folder, new ReadDescription { Name = "Alpha", Output = "original", IsActive = true });
                       ScriptingSession.WriteRule(folder, new ReadDescription { Name = "Beta", Output = "other", IsActive = true });
                   }))
            {
                // Adding an action to Beta's in-memory rule, held in its list item's Tag, and
                // showing Beta before Alpha checks that the copy is built from Alpha alone, with
                // no actions left over in the form's lists from Beta.
                var beta = new PreviousPostflopAction { Description = "beta only" };
                ((ReadDescription)session.Get<ListView>("lvReads").Items.Cast<ListViewItem>().Single(i => i.Text == "Beta").Tag).PreviousFlopActions.Add(beta);
                session.Select("lvReads", "Beta");
                session.Select("lvReads", "Alpha");
                session.Type("txtName", "AlphaCopy");
                // Yes answers the Save New confirmation, which becomes Messages[0] below.
                session.Click("btnSaveNew", DialogResult.Yes);

                Assert.Equal(new[] { "Alpha", "AlphaCopy", "Beta" }, session.Items("lvReads").OrderBy(n => n));
                ReadDescription original = session.Saved("Alpha"), copy = session.Saved("AlphaCopy");
                Assert.Equal("original", copy.Output);
                Assert.NotEqual(original.ID, copy.ID);
                Assert.Empty(copy.PreviousFlopActions);

                // The name is still AlphaCopy here, so Yes passes the confirmation and the
                // uniqueness check then fails. Each refused try shows a confirmation and then an
                // error, giving messages 1 and 2, then 3 and 4.
                session.Click("btnSaveNew", DialogResult.Yes);
                session.Type("txtName", "Alpha Copy");
                session.Click("btnSaveNew", DialogResult.Yes);
                Assert.StartsWith("Are you sure?: ", session.Messages[0]);
                Assert.StartsWith("Error: There is already a note with this name.", session.Messages[2]);
                Assert.StartsWith("Error: Text for Note must be alphanumeric with no spaces.", session.Messages[4]);
                Assert.Equal(5, session.Messages.Count);
                // Three files (Alpha, Beta and AlphaCopy) mean neither refused copy was written.
                Assert.Equal(3, Directory.GetFiles(ScriptingSession.DefinitionsPath).Length);
            }
        }

        [Fact]
        public void SaveNewOfAnInactiveRuleShowsNoError()
        {
            using (var session = new ScriptingSession(prepareDefinitions: folder => ScriptingSession.WriteRule(folder, new ReadDescription { Name = "Sleepy", Output = "zzz" })))
            {
                session.Select("lvInactiveReads", "Sleepy");
                session.Type("txtName", "SleepyCopy");
                session.Click("btnSaveNew", DialogResult.Yes);

                // The single message is the Save New confirmation; no error follows for a rule
                // copied from the inactive list.
                Assert.Single(session.Messages);
                Assert.Equal("zzz", session.Saved("SleepyCopy").Output);
            }
        }

        [Fact]
        public void ImportCopiesSeveralFilesAndAsksBeforeOverwriting()
        {
            using (var session = new ScriptingSession(
                       prepareOutput: output =>
                       {
                           Directory.CreateDirectory(Path.Combine(output, "import"));
                           ScriptingSession.WriteRule(Path.Combine(output, "import"), new ReadDescription { Name = "One", Output = "one", IsActive = true });
                           ScriptingSession.WriteRule(Path.Combine(output, "import"), new ReadDescription { Name = "Two", Output = "new two", IsActive = false });
                       },
                       prepareDefinitions: folder => ScriptingSession.WriteRule(folder, new ReadDescription { Name = "Two", Output = "old two", IsActive = true })))
            {
                session.Get<OpenFileDialog>("ofdImport").InitialDirectory = Path.Combine(session.OutputPath, "import");
                // Quoted names separated by a space are how a file dialog's name box takes several
                // files at once. The session's timer types this text and presses Open.
                session.ImportFileNames = "\"One.xml\" \"Two.xml\"";
                // No answers the overwrite question for Two.xml, so One is copied and the old Two
                // stays in place.
                session.Click("btnImport", DialogResult.No);

                Assert.Equal(new[] { "Question: A file by the name Two.xml already exists in your Definitions directory.  Do you want to overwrite it?" }, session.Messages);
                Assert.Equal("one", session.Saved("One").Output);
                Assert.Equal("old two", session.Saved("Two").Output);
                Assert.Equal(new[] { "One", "Two" }, session.Items("lvReads").OrderBy(n => n));

                session.ImportFileNames = "\"Two.xml\"";
                session.Click("btnImport", DialogResult.Yes);

                Assert.Equal(2, session.Messages.Count);
                Assert.Equal("new two", session.Saved("Two").Output);
                // The overwriting Two was written inactive, so after the import it moves from the
                // active list to the inactive one.
                Assert.Equal(new[] { "One" }, session.Items("lvReads"));
                Assert.Equal(new[] { "Two" }, session.Items("lvInactiveReads"));
            }
        }

        [Fact]
        public void SaveAfterAnImportKeepsTheImportedRuleOnScreen()
        {
            var imported = new ReadDescription { Name = "Alpha", Output = "new", IsActive = true };
            imported.PreviousPreflopactions.Add(new PreviousPreflopAction { Description = "own" });
            using (var session = new ScriptingSession(
                       prepareOutput: output => ScriptingSession.WriteRule(output, imported),
                       prepareDefinitions: folder => ScriptingSession.WriteRule(folder, new ReadDescription { Name = "Alpha", Output = "old", IsActive = true })))
            {
                session.Get<OpenFileDialog>("ofdImport").InitialDirectory = session.OutputPath;
                session.ImportFileNames = "\"Alpha.xml\"";
                // If the form still showed the rule it had before the import, Save would write
                // Output old, with no previous action, back over the imported file.
                session.Click("btnImport", DialogResult.Yes);
                session.Click("btnSave");

                Assert.Equal("new", session.Saved("Alpha").Output);
                Assert.Equal("own", session.Saved("Alpha").PreviousPreflopactions.Single().Description);
            }
        }
    }
}
