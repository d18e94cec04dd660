/*
 * Drives the scripting form through a ScriptingSession to add, edit and delete previous actions on
 * all four streets of one new rule, then saves the rule and reads its file back. On each street
 * the first action is saved with its option box unticked and the second with it ticked, so
 * reloading the first shows that each action keeps its own boxes. The last part checks that a
 * previous-action save refused for an empty open-raise limit never reaches the saved rule.
 */
using System.Linq;
using System.Windows.Forms;
using RennoRio.Business;
using Xunit;

namespace AutoRead.Tests
{
    /// <summary>
    /// Tests in one xUnit collection never run in parallel. Each session wipes the shared
    /// Definitions folder and sets the static GlobalController.OutputPath, so every frmScripting
    /// test must stay in this collection.
    /// </summary>
    [Collection("frmScripting")]
    public class PreviousActionTests
    {
        // Per street: description box, save-new, save and delete buttons, list, and one option box.
        private static readonly string[][] Streets =
        {
            new[] { "txtPreviousDescription", "btnSaveNewPreviousAction", "btnSavePreviousAction", "btnDeletePreviousAction", "lvPreviousActions", "cbPreviousButton" },
            new[] { "txtFlopPreviousDescription", "btnSaveNewFlopPreviousAction", "btnSaveFlopPreviousAction", "btnFlopDeletePreviousAction", "lvFlopPreviousActions", "cbPreviousFlopCheck" },
            new[] { "txtTurnPreviousDescription", "btnSaveNewTurnPreviousAction", "btnSaveTurnPreviousAction", "btnTurnDeletePreviousAction", "lvTurnPreviousActions", "cbPreviousTurnCheck" },
            new[] { "txtRiverPreviousDescription", "btnSaveNewRiverPreviousAction", "btnSaveRiverPreviousAction", "btnRiverDeletePreviousAction", "lvRiverPreviousActions", "cbPreviousRiverCheck" },
        };

        [Fact]
        public void EachStreetAddsSavesAndDeletesPreviousActions()
        {
            using (var session = new ScriptingSession())
            {
                session.NewRule("Alpha");
                foreach (string[] street in Streets)
                {
                    session.Type(street[0], "first");
                    session.Box(street[5]).Checked = false;
                    session.Click(street[1]);
                    session.Box(street[5]).Checked = true;
                    session.Type(street[0], "second");
                    session.Click(street[1]);
                    Assert.Equal(new[] { "first", "second" }, session.Items(street[4]));

                    session.Select(street[4], "first");
                    // Selecting the first action must load its own unticked box back, not leave
                    // the box ticked from the second save.
                    Assert.False(session.Box(street[5]).Checked, street[5]);
                    session.Type(street[0], "first edited");
                    session.Click(street[2]);
                    session.Select(street[4], "second");
                    // Yes answers the delete confirmation, and one per street gives the four
                    // messages checked below.
                    session.Click(street[3], DialogResult.Yes);
                    Assert.Equal(new[] { "first edited" }, session.Items(street[4]));
                }
                session.Type("txtDescription", "with previous actions");
                session.Click("btnSave");

                Assert.Equal(4, session.Messages.Count);
                Assert.All(session.Messages, m => Assert.StartsWith("Question: Are you sure you want to delete", m));
                ReadDescription saved = session.Saved("Alpha");
                PreviousPreflopAction preflop = saved.PreviousPreflopactions.Single();
                Assert.Equal("first edited", preflop.Description);
                // Five positions and 61 postflop actions are what the filter holds once only the
                // unticked box drops out, so these counts change if the form gains or loses such
                // boxes or their starting ticks change.
                Assert.Equal(5, preflop.Positions.Count);
                Assert.DoesNotContain(ExactPreflopPosition.Button, preflop.Positions);
                foreach (var postflop in new[] { saved.PreviousFlopActions, saved.PreviousTurnActions, saved.PreviousRiverActions })
                {
                    Assert.Equal("first edited", postflop.Single().Description);
                    Assert.Equal(61, postflop.Single().Postflopactions.Count);
                    Assert.DoesNotContain(PostflopActions.Check, postflop.Single().Postflopactions);
                }

                // A save with an empty open-raise limit is refused and leaves the filter as it was.
                session.Select("lvPreviousActions", "first edited");
                session.Type("txtPreviousDescription", "half saved");
                session.Type("txtPreviousMinimumOpenRaise", "");
                session.Click("btnSavePreviousAction");
                // Saving the whole rule writes the file, so the description read back shows
                // whether the refused previous-action save reached the rule.
                session.Click("btnSave");
                Assert.Equal("first edited", session.Saved("Alpha").PreviousPreflopactions.Single().Description);
            }
        }
    }
}
