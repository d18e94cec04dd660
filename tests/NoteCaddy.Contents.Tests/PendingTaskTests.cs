/*
 * Pending task tests that build a PendingTaskManager over a started model and read its list
 * through Tasks as (name, task type) pairs. The manager follows the model's definition saves,
 * deactivations and resets, and colour coding changes made through GlobalVariables.
 */
using System.Collections.Generic;
using System.Linq;
using NoteCaddy.Business;
using NoteCaddy.Business.Tests;
using RennoRio.Business;
using Xunit;

namespace NoteCaddy.Contents.Tests
{
    /// <summary>The pending tasks that the start page runs, as the main screen sets them up over the model.</summary>
    public class PendingTaskTests
    {
        private static (string, ProcessTaskTypes)[] Tasks(PendingTaskManager manager)
        {
            // A task without a definition belongs to a whole client and is named by its site.
            return manager.PendingTasks.Select(t => (t.Definition == null ? t.Site.ToString() : t.Definition.Name, t.TaskType)).ToArray();
        }

        [Fact]
        public void DefinitionChangesLeaveTasksAndAResetClearsThem()
        {
            using (var host = new CaddyHost())
            {
                ReadDescription saved = CaddyHost.OpensLate();
                saved.State = ReadDescriptionStates.Modified;
                ReadDescription done = CaddyHost.ContinuationBets();
                done.State = ReadDescriptionStates.Completed;
                host.AddDefinitions(saved, done);
                CaddyModel model = host.Start();
                var manager = new PendingTaskManager(model);
                int updates = 0;
                manager.pendingTasksUpdated += (s, e) => updates++;

                // Initialize turns a Modified definition into a removal followed by a creation; a
                // Completed one gives no task.
                manager.Initialize();
                Assert.Equal(new[] { ("opens late", ProcessTaskTypes.RemoveNotes), ("opens late", ProcessTaskTypes.CreateNotes) }, Tasks(manager));

                ReadDescription created = new ReadDescription { Name = "new one", Category = "PF", Output = "new", IsActive = true };
                // A first save under a new name adds a creation task, deactivating adds a removal,
                // and saving the same definition again adds a removal for it.
                model.SaveDefinition(created, "New_Note_Definition");
                model.SetDefinitionInactive(model.AllNoteDefinitions.Single(d => d.Name == "c-bets"));
                model.SaveDefinition(created, "new one");
                Assert.Equal(new[] { ("opens late", ProcessTaskTypes.RemoveNotes), ("opens late", ProcessTaskTypes.CreateNotes), ("new one", ProcessTaskTypes.CreateNotes),
                                     ("c-bets", ProcessTaskTypes.RemoveNotes), ("new one", ProcessTaskTypes.RemoveNotes) }, Tasks(manager));

                int before = updates;
                // A reset with no argument clears every pending task and raises the update event
                // at least once.
                model.ResetNotes(null);
                Assert.Empty(manager.PendingTasks);
                Assert.True(updates > before);
            }
        }

        [Fact]
        public void ChangedColourDefinitionsLeaveAColourTaskForEachClientWithANoteFile()
        {
            using (var host = new CaddyHost())
            {
                CaddyModel model = host.Start();
                model.Settings.StarsNotes = "stars.xml";
                model.Settings.OnGameNotes = "ongame.xml";
                GlobalVariables.Model = model;
                GlobalVariables.PendingTaskManager = new PendingTaskManager(model);

                GlobalVariables.ColorCodingChanged();
                // The second call adds nothing, so a client has at most one colour task.
                GlobalVariables.ColorCodingChanged();

                // Only the two clients given a note file here get a CreateColors task.
                Assert.Equal(new[] { ("PokerStars", ProcessTaskTypes.CreateColors), ("OnGame", ProcessTaskTypes.CreateColors) }, Tasks(GlobalVariables.PendingTaskManager));
            }
        }
    }
}
