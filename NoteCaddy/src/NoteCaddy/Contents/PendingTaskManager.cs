using System;
using System.Collections.Generic;
using System.Linq;
using NoteCaddy.Business;
using RennoRio.Business;

namespace NoteCaddy.Contents
{
    /// <summary>
    /// The tasks that changes to the definitions leave to do (the start page shows them and runs
    /// them): notes to create for a new or activated definition, to remove for a deactivated one,
    /// both for a modified one.
    /// </summary>
    public class PendingTaskManager
    {
        private readonly CaddyModel model;

        public PendingTaskManager(CaddyModel model)
        {
            this.model = model;
            PendingTasks = new List<ProcessTask>();
        }

        public List<ProcessTask> PendingTasks { get; private set; }

        public event EventHandler<EventArgs> pendingTasksUpdated;

        /// <summary>
        /// Follows the model's definition changes, and queues the work that definitions saved in
        /// an earlier run still wait for (new, modified or installed ones).
        /// </summary>
        public void Initialize()
        {
            model.definitionCreated += (s, e) => Add(e.Definition, ProcessTaskTypes.CreateNotes);
            model.definitionActivated += (s, e) => Add(e.Definition, ProcessTaskTypes.CreateNotes);
            model.definitionInactivated += (s, e) => Add(e.Definition, ProcessTaskTypes.RemoveNotes);
            model.definitionModified += (s, e) =>
            {
                Add(e.Definition, ProcessTaskTypes.RemoveNotes);
                Add(e.Definition, ProcessTaskTypes.CreateNotes);
            };
            model.requestClearTasks += (s, e) =>
            {
                PendingTasks.Clear();
                ForceTasksModified();
            };
            foreach (ReadDescription definition in model.ActiveNoteDefinitions.ToList())
            {
                if (definition.State == ReadDescriptionStates.Modified)
                {
                    Add(definition, ProcessTaskTypes.RemoveNotes);
                }
                if (definition.State.In(ReadDescriptionStates.New, ReadDescriptionStates.Modified, ReadDescriptionStates.Installed))
                {
                    Add(definition, ProcessTaskTypes.CreateNotes);
                }
            }
        }

        /// <summary>Queues the task unless the same one is already waiting.</summary>
        private void Add(ReadDescription definition, ProcessTaskTypes taskType)
        {
            if (!PendingTasks.Any(t => t.Definition == definition && t.TaskType == taskType))
            {
                PendingTasks.Add(new ProcessTask(definition, taskType, true, Sites.All));
                ForceTasksModified();
            }
        }

        /// <summary>Tells the listeners that PendingTasks changed (callers that change it themselves call this).</summary>
        public void ForceTasksModified()
        {
            if (pendingTasksUpdated != null)
            {
                pendingTasksUpdated(this, new EventArgs());
            }
        }
    }
}
