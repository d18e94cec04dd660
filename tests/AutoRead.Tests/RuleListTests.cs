/*
 * Exercises the rule lists and main tab of the scripting form: creating a rule, saving edits,
 * loading a selected rule into every tab, guarding unsaved changes, and refusing bad names and
 * values. Each test seeds Definitions with rule files, opens the form through a ScriptingSession
 * and checks both the controls and the files written. Checkbox state travels between form and file
 * by name: a box is cb, then a street or group prefix, then the enum member or colour. So
 * PostflopActions.MinBet on the flop is cbFlopMinBet, and HeroColors Fish is cbHeroFish.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using RennoRio.Business;
using Xunit;

namespace AutoRead.Tests
{
    /// <summary>
    /// Kept in the shared collection so that no other frmScripting test deletes the Definitions
    /// folder while this one runs.
    /// </summary>
    [Collection("frmScripting")]
    public class RuleListTests
    {
        [Fact]
        public void NewRuleIsWrittenAndSaveStoresTheEdits()
        {
            using (var session = new ScriptingSession())
            {
                session.NewRule("Alpha");

                Assert.Equal(new[] { "Alpha" }, session.Items("lvReads"));
                // New writes the rule file at once, before any Save.
                Assert.True(File.Exists(Path.Combine(ScriptingSession.DefinitionsPath, "Alpha.xml")));

                session.Type("txtDescription", "limps then folds");
                session.Box("cbMicro").Checked = false;
                session.Click("btnSave");

                ReadDescription saved = session.Saved("Alpha");
                Assert.Equal("limps then folds", saved.Output);
                Assert.True(saved.IsActive);
                // Eight is the stack-size count left after unticking cbMicro, so it depends on how
                // many stack-size boxes a new rule starts with ticked.
                Assert.Equal(8, saved.StackSizes.Count);
                Assert.DoesNotContain(StackSizes.Micro, saved.StackSizes);
                Assert.Empty(saved.PreviousFlopActions);
                Assert.Empty(session.Messages);
            }
        }

        [Fact]
        public void SelectingARuleLoadsEveryTab()
        {
            var rule = new ReadDescription { Name = "Squeeze", Output = "squeezes light", IsActive = true, MinimumOccurrences = 3, FlopMinimumStrength = 40 };
            rule.StackSizes.Add(StackSizes.ShortStack);
            rule.Positions.Add(ExactPreflopPosition.Button);
            rule.HoleCards.Add(HolecardClassifications.hAKs);
            rule.Preflopactions.Add(PreflopActions.ThreeBet);
            rule.FlopActions.Add(PostflopActions.MinBet);
            rule.FlopHands.Add(HandClassifications.TopSet);
            rule.FlopHighCard.Add(HighCard.AceHigh);
            rule.TurnFlushDraws.Add(FlushDraws.FourFlush);
            rule.RiverBoardPairing.Add(BoardPairings.OnePair);
            rule.RiverActions.Add(PostflopActions.PotBet);
            rule.HeroColors.Add("Fish");
            rule.PreviousFlopActions.Add(new PreviousPostflopAction { Description = "bet the flop" });

            using (var session = new ScriptingSession(prepareDefinitions: folder =>
                   {
                       ScriptingSession.WriteRule(folder, rule);
                       ScriptingSession.WriteRule(folder, new ReadDescription { Name = "Other", IsActive = true });
                   }))
            {
                // Showing Other first means Squeeze is loaded over another rule's state instead of
                // the form's opening state.
                session.Select("lvReads", "Other");
                session.Select("lvReads", "Squeeze");

                Assert.Equal("Scripting - Squeeze", session.Form.Text);
                Assert.Equal("squeezes light", session.Get<TextBox>("txtDescription").Text);
                Assert.Equal("3", session.Get<TextBox>("txtMinimumOccurrences").Text);
                // Besides one box per listed member, cbFlopUseGeneralStrength goes with
                // FlopMinimumStrength 40. cbTurnCheck is expected ticked although TurnActions is
                // empty, while lists that hold a member leave their other boxes, such as
                // cbRiverCheck, cleared.
                string[] ticked = { "cbShortStack", "cbButton", "cbhAKs", "cbThreeBet", "cbFlopMinBet", "cbFlopTopSet", "cbFlopAceHigh",
                                    "cbFlopUseGeneralStrength", "cbTurnFourFlush", "cbRiverOnePair", "cbRiverPotBet", "cbHeroFish", "cbTurnCheck" };
                string[] cleared = { "cbMicro", "cbCutoff", "cbhAA", "cbOpenRaise", "cbFlopCheck", "cbFlopQuads", "cbFlopKingHigh",
                                     "cbTurnNoFlush", "cbRiverNoPair", "cbRiverCheck", "cbHeroRock" };
                Assert.All(ticked, name => Assert.True(session.Box(name).Checked, name));
                Assert.All(cleared, name => Assert.False(session.Box(name).Checked, name));
                Assert.Equal("40", session.Get<TextBox>("txtFlopStrengthMinimum").Text);
                Assert.Equal(new[] { "bet the flop" }, session.Items("lvFlopPreviousActions"));
                Assert.Empty(session.Messages);
            }
        }

        [Fact]
        public void NewWhileTheInactiveTabShowsWritesTheRule()
        {
            using (var session = new ScriptingSession(prepareDefinitions: folder => ScriptingSession.WriteRule(folder, new ReadDescription { Name = "Sleepy" })))
            {
                session.Select("lvInactiveReads", "Sleepy");
                // Sleepy is written without IsActive and sits in the inactive list, yet a rule
                // made from New is still saved active and shows no message.
                session.NewRule("Alpha");

                Assert.Empty(session.Messages);
                Assert.True(session.Saved("Alpha").IsActive);
            }
        }

        [Fact]
        public void SwitchingRulesWithUnsavedChangesAsksFirst()
        {
            using (var session = new ScriptingSession(prepareDefinitions: folder =>
                   {
                       ScriptingSession.WriteRule(folder, new ReadDescription { Name = "Alpha", Output = "a", IsActive = true });
                       ScriptingSession.WriteRule(folder, new ReadDescription { Name = "Beta", Output = "b", IsActive = true });
                   }))
            {
                session.Select("lvReads", "Alpha");
                session.Type("txtDescription", "a changed");

                // Cancel answers the unsaved-changes question, so the form stays on Alpha with its
                // edit shown and Alpha's file unchanged.
                session.Select("lvReads", "Beta", DialogResult.Cancel);
                Assert.Equal(new[] { "Save?: There are unsaved changes.  Save now?" }, session.Messages);
                Assert.Equal("Alpha", session.Get<TextBox>("txtName").Text);
                Assert.Equal("a changed", session.Get<TextBox>("txtDescription").Text);
                Assert.Equal("a", session.Saved("Alpha").Output);

                // The form's lvReads_MouseUp handler runs as a left-button release would, called
                // directly with a null sender, before the second selection.
                session.Raise("lvReads_MouseUp", new MouseEventArgs(MouseButtons.Left, 1, 0, 0, 0));
                // Yes saves Alpha's edit and moves to Beta; the second message is that same
                // question again.
                session.Select("lvReads", "Beta", DialogResult.Yes);
                Assert.Equal(2, session.Messages.Count);
                Assert.Equal("a changed", session.Saved("Alpha").Output);
                Assert.Equal("Beta", session.Get<TextBox>("txtName").Text);
                Assert.Equal("b", session.Get<TextBox>("txtDescription").Text);
            }
        }

        [Fact]
        public void NewRuleNeedsAUniqueAlphanumericName()
        {
            using (var session = new ScriptingSession(prepareDefinitions: folder =>
                   {
                       ScriptingSession.WriteRule(folder, new ReadDescription { Name = "Alpha", IsActive = true });
                       ScriptingSession.WriteRule(folder, new ReadDescription { Name = "Sleepy", IsActive = false });
                   }))
            {
                // A lone space counts as blank, a space inside the name breaks the alphanumeric
                // rule, and uniqueness is checked against both the active Alpha and the inactive
                // Sleepy.
                foreach (string name in new[] { " ", "two words", "Alpha", "Sleepy" })
                {
                    session.Type("txtNew", name);
                    session.Click("btnNew");
                }

                Assert.Equal("Error: Text for Note cannot be blank!", session.Messages[0]);
                Assert.StartsWith("Error: Text for Note must be alphanumeric with no spaces.", session.Messages[1]);
                Assert.StartsWith("Error: Note names must be unique.", session.Messages[2]);
                Assert.StartsWith("Error: Note names must be unique.", session.Messages[3]);
                Assert.Equal(4, session.Messages.Count);
                // Only the two seeded files remain, so none of the four names was written.
                Assert.Equal(new[] { "Alpha.xml", "Sleepy.xml" }, Directory.GetFiles(ScriptingSession.DefinitionsPath).Select(Path.GetFileName).OrderBy(n => n));
            }
        }

        [Fact]
        public void SaveRenamesTheFileAndRefusesBadInput()
        {
            using (var session = new ScriptingSession())
            {
                session.NewRule("Alpha");
                session.Type("txtName", "Gamma");
                session.Type("txtDescription", "renamed");
                session.Click("btnSave");

                // Saving under a new name leaves only Gamma.xml, so the old Alpha.xml is removed
                // rather than kept beside it.
                Assert.Equal(new[] { "Gamma.xml" }, Directory.GetFiles(ScriptingSession.DefinitionsPath).Select(Path.GetFileName));
                Assert.Equal(new[] { "Gamma" }, session.Items("lvReads"));
                Assert.Equal("Gamma", session.Saved("Gamma").Name);

                // Three bad saves follow: a blank description, a blank name, and an occurrence
                // count that is not a number. The third message's text is not checked, and Output
                // staying renamed shows that none of the three was written.
                session.Type("txtDescription", " ");
                session.Click("btnSave");
                session.Type("txtDescription", "kept");
                session.Type("txtName", "");
                session.Click("btnSave");
                session.Type("txtName", "Gamma");
                session.Type("txtMinimumOccurrences", "many");
                session.Click("btnSave");

                Assert.Equal("Error: The note description cannot be blank", session.Messages[0]);
                Assert.Equal("Error: The note name cannot be blank", session.Messages[1]);
                Assert.Equal(3, session.Messages.Count);
                Assert.Equal("renamed", session.Saved("Gamma").Output);
            }
        }

        /// <summary>
        /// Every filter group keeps which of its boxes are ticked through a save and a reload: the box names
        /// and the enum members must pair both ways (Enum.Parse on save, Controls.Find on load).
        /// </summary>
        [Fact]
        public void EveryFilterGroupSurvivesSaveAndReload()
        {
            string[] groups = { "gbGameSize", "gbStackSize", "gbPosition", "gbTableType", "gbTournamentSpeed", "tpCards", "tpPreflopActions",
                                "gbFlopHighCard", "gbFlopBoardPairing", "gbFlopFlush", "gbFlopStraights", "gbFlopMadeHands", "gbFlopDrawingHands", "tpFlopActions",
                                "gbTurnHighCard", "gbTurnBoardPairing", "gbTurnFlush", "gbTurnStraights", "gbTurnMadeHands", "gbTurnDrawingHands", "tpTurnActions",
                                "gbRiverHighCard", "gbRiverBoardPairing", "gbRiverFlush", "gbRiverStraights", "gbRiverMadeHands", "tpRiverActions",
                                "gbHeroColor", "gbEnemyColor" };
            using (var session = new ScriptingSession(prepareDefinitions: folder => ScriptingSession.WriteRule(folder, new ReadDescription { Name = "Other", IsActive = true })))
            {
                session.NewRule("Alpha");
                // Only direct children of each group whose names start with cb are taken, and Last
                // throws on a group with none, so each listed group must hold at least one such
                // box directly.
                CheckBox[] boxes = groups.SelectMany(group =>
                {
                    CheckBox[] inGroup = session.Get<Control>(group).Controls.OfType<CheckBox>().Where(c => c.Name.StartsWith("cb")).ToArray();
                    // Unticking the last box gives every group one box set by the test, so a group
                    // that fails to save or load shows up in the comparison.
                    inGroup.Last().Checked = false;
                    return inGroup;
                }).ToArray();
                // Names are joined in the fixed order of boxes, as in cbShortStack,cbButton, so
                // two strings are equal only when the same boxes are ticked.
                Func<string> ticked = () => string.Join(",", boxes.Where(b => b.Checked).Select(b => b.Name));
                string before = ticked();
                session.Type("txtDescription", "every group");
                session.Click("btnSave");

                session.Select("lvReads", "Other");
                // Loading Other must change the boxes; otherwise the final check could pass on
                // boxes left over from Alpha's save.
                Assert.NotEqual(before, ticked());
                session.Select("lvReads", "Alpha");

                Assert.Empty(session.Messages);
                Assert.Equal(before, ticked());
            }
        }
    }
}
