/*
 * Checks that each colour group gets one checkbox per colour definition, in file order, read from
 * ColorDefinitions.xml in the output folder, and that a saved rule keeps the ticked colours. With
 * no file the form writes one holding default definitions; with a prepared file, that file's
 * definitions are used.
 */
using System.IO;
using System.Linq;
using RennoRio.Business;
using Xunit;

namespace AutoRead.Tests
{
    [Collection("frmScripting")]
    public class RatingsTests
    {
        private static readonly string[] ColourGroups = { "gbHeroColor", "gbEnemyColor", "gbColorReads", "gbFlopColorReads", "gbTurnColorReads", "gbRiverColorReads" };

        [Fact]
        public void RatingsTabIsBuiltFromTheDefaultColoursWhenTheFileIsMissing()
        {
            using (var session = new ScriptingSession())
            {
                // The session's output folder starts empty unless prepareOutput fills it, so the
                // file existing means the form wrote it.
                string file = Path.Combine(session.OutputPath, "ColorDefinitions.xml");
                Assert.True(File.Exists(file));
                string[] descriptions = ColorManager.Load(file).Definitions.Select(d => d.Description).ToArray();
                Assert.Contains("Tight Aggressive", descriptions);
                foreach (string group in ColourGroups)
                    Assert.Equal(descriptions, session.Get<System.Windows.Forms.Control>(group).Controls.Cast<System.Windows.Forms.Control>().Select(c => c.Text));
                Assert.Equal("cbHeroTightAggressive", session.Box("cbHeroTightAggressive").Name);
            }
        }

        [Fact]
        public void RatingsFromTheColourFileAreSavedWithTheRule()
        {
            using (var session = new ScriptingSession(prepareOutput: output => File.WriteAllText(Path.Combine(output, "ColorDefinitions.xml"),
                       "<ColorManager><Definitions><ColorDefinition><Description>Nit</Description></ColorDefinition>" +
                       "<ColorDefinition><Description>Big Whale</Description></ColorDefinition></Definitions></ColorManager>")))
            {
                session.NewRule("Alpha");
                Assert.Equal(new[] { "Nit", "Big Whale" }, session.Get<System.Windows.Forms.Control>("gbHeroColor").Controls.Cast<System.Windows.Forms.Control>().Select(c => c.Text));
                // A box is named cb, then the group prefix, then the description with its spaces
                // removed, so Big Whale becomes cbHeroBigWhale and is saved as BigWhale. Unticking
                // it leaves only Nit in HeroColors.
                session.Box("cbHeroBigWhale").Checked = false;
                session.Box("cbEnemyNit").Checked = false;
                session.Type("txtDescription", "nit against whales");
                session.Click("btnSave");

                ReadDescription saved = session.Saved("Alpha");
                Assert.Equal(new[] { "Nit" }, saved.HeroColors);
                Assert.Equal(new[] { "BigWhale" }, saved.EnemyColors);
                Assert.Empty(session.Messages);
            }
        }
    }
}
