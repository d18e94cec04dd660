using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Linq;
using NoteCaddy.Business;
using RennoRio.Business;

namespace NoteCaddy.Contents
{
    /// <summary>
    /// What the screens share: the main screen and its model, the pending tasks, the running note
    /// process and the caddy report's lists. The screens and report lists are held as objects, so
    /// that the class (and the jobs that use it) loads where WPF does not, as under Mono.
    /// </summary>
    public static class GlobalVariables
    {
        private static CaddyModel model;
        private static object mainPage, noteProcessor, caddyReportItems, newHandItems;

        public static CaddyInterface MainPage
        {
            get { return (CaddyInterface)mainPage; }
            set { mainPage = value; }
        }

        /// <summary>Setting the model passes its notesReset on to notesReset.</summary>
        public static CaddyModel Model
        {
            get { return model; }
            set
            {
                model = value;
                model.notesReset += (sender, e) => notesReset?.Invoke(sender, e);
            }
        }

        public static PendingTaskManager PendingTaskManager { get; set; }

        /// <summary>The "Creating Notes" tab of the main note taking, when there is one.</summary>
        public static pnlNoteProcess NoteProcessor
        {
            get { return (pnlNoteProcess)noteProcessor; }
            set { noteProcessor = value; }
        }

        public static bool IsApplicationShuttingDown { get { return GlobalController.IsApplicationClosing; } }

        /// <summary>Notes found in the hands the caddy report lists, newest on top.</summary>
        public static ConcurrentStack<CaddyReportItem> CaddyReportItems
        {
            get { return (ConcurrentStack<CaddyReportItem>)(caddyReportItems = caddyReportItems ?? new ConcurrentStack<CaddyReportItem>()); }
            set { caddyReportItems = value; }
        }

        /// <summary>The hero's hands the caddy report lists, newest on top.</summary>
        public static ConcurrentStack<CaddyReportItem> NewHandItems
        {
            get { return (ConcurrentStack<CaddyReportItem>)(newHandItems = newHandItems ?? new ConcurrentStack<CaddyReportItem>()); }
            set { newHandItems = value; }
        }

        public static string NoteDefinitionPath
        {
            get { return Model.DefinitionPath; }
        }

        /// <summary>Raised when the model's notes have been reset.</summary>
        public static event EventHandler<EventArgs> notesReset;

        /// <summary>
        /// Runs the tasks now: in the task processor tab when one is open (after what it runs),
        /// else in a new one.
        /// </summary>
        public static void ProcessTasksNow(CaddyModel model, List<ProcessTask> tasks)
        {
            pnlTaskProcessor processor = MainPage.documentGroup1.Items.OfType<pnlTaskProcessor>().FirstOrDefault();
            if (processor == null)
            {
                processor = new pnlTaskProcessor(model, tasks);
                processor.Caption = "Task Processor";
                MainPage.documentGroup1.Items.Add(processor);
            }
            else
            {
                processor.AddTasks(tasks);
            }
            MainPage.documentGroup1.SelectedTabIndex = MainPage.documentGroup1.Items.IndexOf(processor);
        }

        /// <summary>A definition whose notes have been brought up to date: nothing is pending for it.</summary>
        public static void SetDefinitionCurrent(ReadDescription definition)
        {
            definition.State = ReadDescriptionStates.Default;
            definition.SaveToFile(NoteDefinitionPath + "\\" + definition.Name + ".xml");
        }

        /// <summary>
        /// The colour definitions changed: the labels in each configured client's note file are
        /// to be written again, as one pending task per client.
        /// </summary>
        public static void ColorCodingChanged()
        {
            var clients = new Dictionary<Sites, string>
            {
                { Sites.PokerStars, Model.Settings.StarsNotes },
                { Sites.FullTilt, Model.Settings.FtpNotes },
                { Sites.OnGame, Model.Settings.OnGameNotes }
            };
            foreach (var client in clients.Where(c => !String.IsNullOrEmpty(c.Value)))
            {
                if (!PendingTaskManager.PendingTasks.Any(t => t.TaskType == ProcessTaskTypes.CreateColors && t.Site == client.Key))
                {
                    PendingTaskManager.PendingTasks.Add(new ProcessTask(null, ProcessTaskTypes.CreateColors, true, client.Key));
                }
            }
            PendingTaskManager.ForceTasksModified();
        }
    }
}
