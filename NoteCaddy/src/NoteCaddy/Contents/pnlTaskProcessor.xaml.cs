/*
 * Runs a queue of note-processing tasks one at a time inside a docking panel and shows their
 * progress in a status label, a details label and a progress bar. LaunchTask chooses the work for
 * the current task. Most task types start a BackgroundWorker, and that worker's progress or
 * completion handler later dequeues the next task. Database and hand-history tasks instead start a
 * NoteTaker, which a half-second DispatcherTimer polls until it reports 100 percent. When a
 * completion handler finds the queue empty, it sets currentTask to null, and that null is what
 * marks the panel idle. The Start/Stop button and the notes-reset event stop or restart whatever
 * belongs to the current task, using the button's text as the running flag.
 */
using System;
using System.Threading;
using System.Windows;
using System.ComponentModel;
using System.Collections.Generic;
using System.Windows.Threading;
using System.Linq;

using RennoRio.Controls;
using RennoRio.Business;

using NoteCaddy.Business;
using NoteCaddy.Contents.MainContents;
using NoteCaddy.Contents.ColorCoding;
using DevExpress.Xpf.Docking;

namespace NoteCaddy.Contents
{
    public partial class pnlTaskProcessor : DocumentPanel
    {
        /// <summary>
        /// Polls the running note taker every 500 ms once LaunchFileProcessor or
        /// LaunchDatabaseProcessor starts it. tmrAlerts_Tick stops it when the note taker reaches
        /// 100 percent.
        /// </summary>
        DispatcherTimer tmrAlerts = new DispatcherTimer();
        private CaddyModel model;
        /// <summary>
        /// Tasks waiting behind currentTask. The head is dequeued only when the current task
        /// finishes, so Tasks.Count + 1 is the total shown in the status text.
        /// </summary>
        public Queue<ProcessTask> Tasks { get; set; }
        /// <summary>
        /// Holds the BackgroundWorker of the current worker-based task. It is replaced each time
        /// LaunchTask starts such a task, and btnStartStop_Click cancels it through this field.
        /// </summary>
        private BackgroundWorker worker;
        /// <summary>
        /// Note taker for the current database or hand-history task. tmrAlerts_Tick polls it, and
        /// the Start/Stop button stops or restarts it.
        /// </summary>
        private NoteTaker noteTaker;
        private int readsAdded;
        /// <summary>
        /// The task being run. Null means nothing is running: AddTasks checks this before starting
        /// a run, and the completion handlers set it once the queue is empty or an error ends the
        /// run.
        /// </summary>
        private ProcessTask currentTask;
        public ProcessTask CurrentTask
        {
            get
            {
                return currentTask;
            }
            set
            {
                currentTask = value;
            }
        }
        private object objLock2 = new object();
        /// <summary>
        /// Suffix appended to every "Processing task 1 of N" status line. LaunchTask and its
        /// helpers set it per task, so a status line written after LaunchTask carries the new
        /// task's text.
        /// </summary>
        private string actionText = "";

        public pnlTaskProcessor(CaddyModel model, List<ProcessTask> tasks)
        {
            // InitializeComponent must run before AddTasks, because AddTasks can launch the first
            // task at once (currentTask is still null), and launching writes to the button,
            // progress bar and labels.
            InitializeComponent();
            this.model = model;
            Tasks = new Queue<ProcessTask>();
            AddTasks(tasks);

            GlobalVariables.notesReset += GlobalVariables_notesReset;
        }

        private void GlobalVariables_notesReset(object sender, System.EventArgs e)
        {
            // The check is posted to the dispatcher so it runs on the UI thread that owns the
            // button. A running panel, whose button reads "Stop", is stopped by calling the click
            // handler directly; null arguments are fine because the handler never reads them.
            Dispatcher.BeginInvoke(DispatcherPriority.Normal, (Action)delegate()
            {
                if (btnStartStop.Content.ToString() == "Stop")
                {
                    btnStartStop_Click(null, null);
                }
            });
        }

        /// <summary>
        /// Queues the tasks so that every non-database task comes before every database task in the
        /// list, because a database task takes over every queued database task when it starts. A new
        /// run starts only when nothing is current; otherwise the tasks wait behind the running
        /// one.
        /// </summary>
        public void AddTasks(List<ProcessTask> tasks)
        {
            try
            {
                foreach (ProcessTask task in tasks.Where(t => t.TaskType != ProcessTaskTypes.Databases))
                {
                    Tasks.Enqueue(task);
                }
                foreach (ProcessTask task in tasks.Where(t => t.TaskType == ProcessTaskTypes.Databases))
                {
                    Tasks.Enqueue(task);
                }
                if (currentTask == null)
                {
                    ProcessTasks();
                }
            }
            catch (NonFatalException nfe)
            {
                MessageBox.Show(nfe.Message, "Error", MessageBoxButton.OK, MessageBoxImage.Error);
            }
            catch (Exception err)
            {
                ErrorHandler eh = new ErrorHandler(false, err, "add task to task processor");
                eh.ShowDialog();
            }
        }

        /// <summary>
        /// Starts a fresh run from the head of the queue and does nothing when the queue is empty.
        /// The old NoteCache is told to stop through IsRunning, a new NoteCache and PlayerLibrary
        /// replace the shared ones, and then the first task is dequeued and launched.
        /// </summary>
        public void ProcessTasks()
        {
            try
            {
                if (Tasks == null || Tasks.Count == 0)
                {
                    return;
                }
                if (model.PlayerNotes.NoteCache != null)
                {
                    model.PlayerNotes.NoteCache.IsRunning = false;
                }
                model.PlayerNotes.NoteCache = new NoteCache(model);
                GlobalController.PlayerLibrary = new PlayerLibrary();

                currentTask = Tasks.Dequeue();                
                LaunchTask(currentTask);
                // Written after LaunchTask so that actionText belongs to the new task. With three
                // tasks queued, one is dequeued and the label reads 1 of 3. A database task first
                // pulls every queued database task out of the queue, so those are not counted.
                lblStatus.Content = "Processing task 1 of " + (Tasks.Count + 1) + actionText;
            }
            catch (NonFatalException nfe)
            {
                MessageBox.Show(nfe.Message, "Error", MessageBoxButton.OK, MessageBoxImage.Error);
            }
            catch (Exception err)
            {
                ErrorHandler eh = new ErrorHandler(false, err, "process pending task");
                eh.ShowDialog();
            }
        }

        /// <summary>
        /// Starts the work for one task according to its type. The queue is touched only for
        /// database tasks. Worker-based types hook handlers that later advance the queue, while
        /// database and hand tasks start a note taker and the polling timer. An error while
        /// launching is shown to the user but does not advance the queue.
        /// </summary>
        private void LaunchTask(ProcessTask task)
        {   
            try
            {
                // The button is enabled on every launch so the user can stop this task. The
                // progress bar is reset to the 0 to 100 scale that every handler reports in.
                btnStartStop.IsEnabled = true;
                pbProcess.Maximum = 100;
                pbProcess.Value = 0;                
                switch (task.TaskType)
                {
                    // The task is put back in the queue so that LaunchDatabaseProcessor, which
                    // takes every queued database task, includes its definition along with those
                    // of the other queued database tasks.
                    case ProcessTaskTypes.Databases:
                        Tasks.Enqueue(task);
                        LaunchDatabaseProcessor();
                        break;
                    case ProcessTaskTypes.RemoveNotes:
                        actionText = ".  Removing notes created by " + task.Definition.Name;
                        // The definition is written to its XML file under NoteDefinitionPath
                        // before removal begins.
                        task.Definition.SaveToFile(GlobalVariables.NoteDefinitionPath + "\\" + task.Definition.Name + ".xml");
                        // NoteRemover is the only worker wired to nr_ProgressChanged, which treats
                        // a report of 100 percent as the end of the task and moves the queue on.
                        // Its completed handler only resets the definition's statistics.
                        worker = new NoteRemover(model, model.Databases, task.Definition, model.Settings.HighlightNotes,
                            model.Settings.IsShowPercentage, model.Settings.AddSpaceBetweenGroups);
                        ((NoteRemover)(worker)).ProgressChanged += new ProgressChangedEventHandler(nr_ProgressChanged);
                        ((NoteRemover)(worker)).RunWorkerCompleted += worker_RunWorkerCompleted;
                        worker.RunWorkerAsync();
                        break;
                    case ProcessTaskTypes.RemoveColors:
                        actionText = ".  Removing colors for " + task.Site;
                        // Two site values get their own remover; any other site value takes the
                        // else branch.
                        if (task.Site == Sites.PokerStars)
                        {
                            worker = new RemoveStarsColors();
                        }
                        else if (task.Site == Sites.FullTilt)
                        {
                            worker = new RemoveFullTiltColors();
                        }
                        else
                        {
                            worker = new RemoveOnGameColors();
                        }
                        // The color, export, grouping and synchronize workers all share
                        // colorRemover_ProgressChanged and colorRemover_RunWorkerCompleted. The
                        // completed handler is what starts the next task.
                        worker.ProgressChanged += new ProgressChangedEventHandler(colorRemover_ProgressChanged);
                        worker.RunWorkerCompleted += new RunWorkerCompletedEventHandler(colorRemover_RunWorkerCompleted);
                        worker.RunWorkerAsync();
                        break;
                    case ProcessTaskTypes.CreateColors:
                        // Uses the same site choice as removal: any site value other than the
                        // first two takes the else branch.
                        if (task.Site == Sites.PokerStars)
                        {
                            worker = new CreateStarsColors(model);
                        }
                        else if (task.Site == Sites.FullTilt)
                        {
                            worker = new CreateTiltColors(model);
                        }
                        else
                        {
                            worker = new CreateOnGameColors(model);
                        }
                        actionText = ".  Creating colors for " + task.Site;
                        worker.ProgressChanged += new ProgressChangedEventHandler(colorRemover_ProgressChanged);
                        worker.RunWorkerCompleted += new RunWorkerCompletedEventHandler(colorRemover_RunWorkerCompleted);
                        worker.RunWorkerAsync();
                        break;
                    case ProcessTaskTypes.ExportNotesToText:
                        actionText = ".  Exporting notes to text file";
                        worker = new NoteExporter(model.Databases, task.IsIncludeManualNotes);
                        worker.ProgressChanged += new ProgressChangedEventHandler(colorRemover_ProgressChanged);
                        worker.RunWorkerCompleted += new RunWorkerCompletedEventHandler(colorRemover_RunWorkerCompleted);
                        worker.RunWorkerAsync();
                        break;
                    case ProcessTaskTypes.ApplyGroupings:
                        actionText = ".  Re-organizing notes based on modified note groupings";
                        worker = new GroupApplier(model.Databases, model.Settings.HighlightNotes, model.Settings.IsShowPercentage,
                            GlobalController.IsLogging, model.Settings.AddSpaceBetweenGroups);                        
                        worker.ProgressChanged += new ProgressChangedEventHandler(colorRemover_ProgressChanged);
                        worker.RunWorkerCompleted += new RunWorkerCompletedEventHandler(colorRemover_RunWorkerCompleted);
                        worker.RunWorkerAsync();
                        break;
                    case ProcessTaskTypes.SynchronizeNotes:
                        actionText = ".  Synchronizing " + task.Site + " notes with database notes";
                        string directory = "";
                        // Picks the site's notes directory from settings. A site not listed here
                        // leaves directory as an empty string, which is passed on unchanged.
                        switch (task.Site)
                        {
                            case Sites.FullTilt:
                                directory = model.Settings.FtpNotes;
                                break;
                            case Sites.PokerStars:
                                directory = model.Settings.StarsNotes;
                                break;
                            case Sites.PartyPoker:
                                directory = model.Settings.PartyNotes;
                                break;
                            case Sites.OnGame:
                                directory = model.Settings.OnGameNotes;
                                break;
                        }
                        // This worker also has its own Cancel method, which btnStartStop_Click
                        // calls before the standard CancelAsync.
                        worker = new NoteSynchronizer(task.Site, model.Databases, directory, model.Settings.PT3Compression,
                            model.Settings.IsShowPercentage, model.Settings.UseGroupings, GlobalController.IsLogging,
                            model.Settings.AddSpaceBetweenGroups, task.IsCaddyToClient, task.IsClientToManul, task.IsManualToClient);
                        worker.ProgressChanged += new ProgressChangedEventHandler(colorRemover_ProgressChanged);
                        worker.RunWorkerCompleted += new RunWorkerCompletedEventHandler(colorRemover_RunWorkerCompleted);
                        worker.RunWorkerAsync();
                        break;
                    case ProcessTaskTypes.Hands:
                        actionText = ".  Creating notes from hand history files";
                        // LaunchFileProcessor replaces the actionText set above with text that
                        // names the task's directory.
                        LaunchFileProcessor();                        
                        break;
                    default:
                        MessageBox.Show("unknown task type");
                        break;
                }
            }
            catch (NonFatalException nfe)
            {
                MessageBox.Show(nfe.Message, "Error", MessageBoxButton.OK, MessageBoxImage.Error);
            }
            catch (Exception err)
            {
                ErrorHandler eh = new ErrorHandler(false, err, "LaunchTask");
                eh.ShowDialog();
            }
        }

        /// <summary>
        /// Acts only for a NoteRemover that was not cancelled, and the exact-type test means a
        /// subclass would not match. The definition's statistics are cleared on the UI thread and
        /// it is saved again under model.DefinitionPath. This handler does not advance the queue,
        /// because nr_ProgressChanged already did that at 100 percent.
        /// </summary>
        void worker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            if (sender.GetType() == typeof(NoteRemover) && !e.Cancelled)
            {                
                Dispatcher.BeginInvoke(DispatcherPriority.Normal,
                    new Action(() =>
                    {
                        // clear all stats for the read description
                        ReadDescription rd = ((NoteRemover)(sender)).Definition;
                        rd.TotalInstances = 0;
                        rd.TotalOpportunities = 0;
                        rd.TotalNetBigBlinds = 0;
                        rd.TotalStrength = 0;
                        rd.StrengthInstances = 0;
                        rd.SaveToFile(model.DefinitionPath + "\\" + rd.Name + ".xml");
                    }));
                    
            }
        }
        /// <summary>
        /// Completion handler for every worker except NoteRemover. Failure is read from the result,
        /// not from e.Error: a result whose type name contains "Exception" counts as an error. A
        /// System.IO.IOException result therefore takes the error path, while a string result does
        /// not.
        /// </summary>
        void colorRemover_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            pbProcess.Value = 100;
            if (e.Result != null && e.Result.GetType().ToString().Contains("Exception"))
            {
                // On error, the failed task and then every queued task are handed to the
                // pending-task manager in order. This empties the queue, and currentTask is
                // cleared, so the run stops. ForceTasksModified tells the manager that its list
                // changed.
                GlobalVariables.PendingTaskManager.PendingTasks.Add(currentTask);
                while (Tasks.Count > 0)
                {
                    GlobalVariables.PendingTaskManager.PendingTasks.Add(Tasks.Dequeue());
                }
                GlobalVariables.PendingTaskManager.ForceTasksModified();                
                Exception ex = (Exception)(e.Result);
                lblStatus.Content = "Error encountered while processing";
                lblDetails.Content = ex.Message;
                currentTask = null;
                MessageBox.Show(ex.Message, "Error", MessageBoxButton.OK, MessageBoxImage.Error);                
            }
            else
            {
                // On success, the next task is launched, and the status line comes after
                // LaunchTask so it shows that task's actionText. The details label is cleared
                // either way.
                if (Tasks.Count == 0)
                {
                    lblStatus.Content = "Tasks complete";
                    currentTask = null;
                    btnStartStop.IsEnabled = false;
                }
                else
                {
                    currentTask = Tasks.Dequeue();
                    LaunchTask(currentTask);
                    btnStartStop.IsEnabled = true;
                    lblStatus.Content = "Processing task 1 of " + (Tasks.Count + 1) + actionText;
                }
                lblDetails.Content = "";
            }
        }

        /// <summary>
        /// Starts a note taker over currentTask.Directory using every active note definition.
        /// Unlike the worker tasks, completion is detected by tmrAlerts_Tick polling the note
        /// taker.
        /// </summary>
        private void LaunchFileProcessor()
        {
            try
            {
                actionText = ".  Creating notes from directory " + currentTask.Directory;
                if (GlobalController.IsLogging)
                {
                    Logger.WriteLog("Starting create file notes task processor: " + actionText);
                }

                // ToList hands the note taker its own list of the definitions that are active at
                // launch time.
                noteTaker = model.GetTaskNoteTaker(model.ActiveNoteDefinitions.ToList(), currentTask.Directory);
                noteTaker.noPermissions += processor_noPermissions;
                noteTaker.Start();
                tmrAlerts.Tick += new EventHandler(tmrAlerts_Tick);
                tmrAlerts.Interval = new TimeSpan(0, 0, 0, 0, 500);
                tmrAlerts.Start();
            }
            catch (NonFatalException nfe)
            {
                MessageBox.Show(nfe.Message, "Error", MessageBoxButton.OK, MessageBoxImage.Error);
            }
            catch (Exception err)
            {
                ErrorHandler eh = new ErrorHandler(false, err, "LaunchProcessor");
                eh.ShowDialog();
            }
        }
        private void LaunchDatabaseProcessor()
        {
            try
            {
                // Every database task left in the queue, including the one just put back by
                // LaunchTask, becomes one note-taker run; other tasks stay queued in order.
                List<ProcessTask> currentTasks = Tasks.Where(t => t.TaskType == ProcessTaskTypes.Databases).ToList();
                List<ProcessTask> otherTasks = Tasks.Where(t => t.TaskType != ProcessTaskTypes.Databases).ToList();
                // Clearing and re-enqueuing keeps the non-database tasks in their original order
                // while dropping the database ones.
                Tasks.Clear();
                foreach (ProcessTask other in otherTasks)
                {
                    Tasks.Enqueue(other);
                }

                //  if there is a current read processor creating notes, stop it if running
                if (GlobalVariables.NoteProcessor != null &&
                    GlobalVariables.NoteProcessor.noteProcess.btnStartStop.Content.ToString() == "Stop")
                {
                    // Clicking that tab's button stops it, and the user is told to restart it by
                    // hand. The current thread then sleeps for five seconds before the new note
                    // taker is built.
                    GlobalVariables.NoteProcessor.noteProcess.btnStartStop_Click(this, null);
                    MessageBox.Show("Note processing has been stopped so that this task could be performed.  To resume note creation " +
                        "after task processor has completed, please click 'start' on the 'creating notes' tab", "Note Creation Stopped", 
                        MessageBoxButton.OK, MessageBoxImage.Information);
                    System.Threading.Thread.Sleep(5000);
                }

                List<ReadDescription> defs = new List<ReadDescription>();
                string names = "";
                foreach (ProcessTask task in currentTasks)
                {
                    // A definition shared by several tasks is added only once. Contains uses the
                    // definition's equality, so two tasks with the same definition yield one entry
                    // and one name.
                    if (!defs.Contains(task.Definition))
                    {
                        names += task.Definition.Name + ",";
                        defs.Add(task.Definition);
                    }
                }
                // Drops the trailing comma: definitions A and B give "A,B," and then "A,B". With
                // no definitions the string stays empty.
                if (names.Length > 0)
                {
                    names = names.Substring(0, names.Length - 1);
                }

                actionText = ".  Creating notes for definition(s) {" + names + "}";

                if (GlobalController.IsLogging)
                {
                    Logger.WriteLog("Starting create notes task processor: " + actionText);
                }
                                                
                // A single note taker covers all the merged definitions. tmrAlerts_Tick reads
                // noteTaker, so it is assigned and started before the timer starts.
                noteTaker = model.GetTaskNoteTaker(defs);
                noteTaker.noPermissions += processor_noPermissions;
                noteTaker.Start();
                
                tmrAlerts.Tick += new EventHandler(tmrAlerts_Tick);
                tmrAlerts.Interval = new TimeSpan(0, 0, 0, 0, 500);
                tmrAlerts.Start();
            }
            catch (NonFatalException nfe)
            {
                MessageBox.Show(nfe.Message, "Error", MessageBoxButton.OK, MessageBoxImage.Error);
            }
            catch (Exception err)
            {
                ErrorHandler eh = new ErrorHandler(false, err, "LaunchProcessor");
                eh.ShowDialog();
            }
        }

        /// <summary>
        /// Raised by the note taker when it cannot create notes. Only a message is shown here; the
        /// run is not ended.
        /// </summary>
        private void processor_noPermissions(object sender, EventArgs e)
        {
            MessageBox.Show("No notes can be created because your Holdem and Omaha licenses have expired");
        }

        /// <summary>
        /// Shared progress handler. e.UserState becomes the details text, so each of these workers
        /// must pass a non-null state with every report.
        /// </summary>
        private void colorRemover_ProgressChanged(object sender, ProgressChangedEventArgs e)
        {
            pbProcess.Value = e.ProgressPercentage;
            lblDetails.Content = e.UserState.ToString();
            lblStatus.Content = "Processing task 1 of " + (Tasks.Count + 1) + actionText;
        }

        /// <summary>
        /// Progress handler for NoteRemover, which also serves as its completion point. A report
        /// below 100 shows the worker's detail text. A report of exactly 100 finishes the task and
        /// launches the next one from here rather than from the RunWorkerCompleted handler.
        /// </summary>
        private void nr_ProgressChanged(object sender, ProgressChangedEventArgs e)
        {
            try
            {
                pbProcess.Value = e.ProgressPercentage;
                if (e.ProgressPercentage < 100)
                {
                    lblDetails.Content = e.UserState.ToString();
                }
                else
                {
                    if (currentTask != null)
                    {
                        // The definition is marked current only when no queued task still refers
                        // to it. If another queued task uses the same definition, the call is
                        // skipped here.
                        if (Tasks.Where(t => t.Definition == currentTask.Definition).Count() == 0)
                        {
                            GlobalVariables.SetDefinitionCurrent(currentTask.Definition);
                        }
                    }                    
                    if (Tasks.Count == 0)
                    {
                        lblStatus.Content = "Tasks complete";
                        currentTask = null;
                        btnStartStop.IsEnabled = false;
                    }
                    else
                    {
                        currentTask = Tasks.Dequeue();
                        LaunchTask(currentTask);
                    }
                    lblDetails.Content = "";
                }
                lblStatus.Content = "Processing task 1 of " + (Tasks.Count + 1) + actionText;
                // The main page's list of active definitions is refreshed on every report, not
                // only at 100 percent.
                GlobalVariables.MainPage.lbActiveNoteDefinitions.RefreshData();
            }
            catch (NonFatalException nfe)
            {
                MessageBox.Show(nfe.Message, "Error", MessageBoxButton.OK, MessageBoxImage.Error);
            }
            catch (Exception err)
            {
                ErrorHandler eh = new ErrorHandler(false, err, "nr_ProgressChanged");
                eh.ShowDialog();
            }            
        }
        
        /// <summary>
        /// The button text is the running flag: "Stop" means a task is running and a click stops
        /// it, and any other text means a click starts or resumes currentTask. The method is public
        /// and is also called directly by the notes-reset handler. The debug string records the
        /// last step reached and goes into the error report.
        /// </summary>
        public void btnStartStop_Click(object sender, RoutedEventArgs e)
        {
            string debug = "";
            try
            {
                if (btnStartStop.Content.ToString() == "Stop")
                {
                    debug = "1";
                    // The text flips to Start before the null check, so the button is reset even
                    // when there is no current task.
                    btnStartStop.Content = "Start";
                    if (currentTask == null)
                    {
                        return;
                    }

                    debug = "2";
                    switch (currentTask.TaskType)
                    {
                        case ProcessTaskTypes.Databases:
                        case ProcessTaskTypes.Hands:
                            debug = "3";
                            // Database and hand tasks are stopped through their note taker. For
                            // database tasks, the start branch below can restart that same note
                            // taker.
                            noteTaker.Stop();
                            debug = "4";
                            break;
                        case ProcessTaskTypes.SynchronizeNotes:
                            if (worker != null)
                            {
                                ((NoteSynchronizer)(worker)).Cancel();
                                worker.CancelAsync();
                            }
                            break;
                        default:
                            debug = "5";
                            if (worker != null)
                            {
                                // CancelAsync only requests cancellation and needs the worker to
                                // support it. The worker ends later, and its completed handler
                                // still runs.
                                worker.CancelAsync();
                            }
                            debug = "6";
                            break;
                    }
                }
                else
                {
                    debug = "7";
                    if (currentTask == null)
                    {
                        debug = "8";
                        MessageBox.Show("There are no pending tasks currently");
                        return;
                    }

                    debug = "9";
                    btnStartStop.Content = "Stop";
                    switch (currentTask.TaskType)
                    {
                        // A stopped database run resumes on the same note taker instead of being
                        // relaunched. Relaunching would make LaunchTask re-enqueue the task and
                        // rebuild the merged run.
                        case ProcessTaskTypes.Databases:
                            debug = "10";
                            if (noteTaker != null)
                            {
                                noteTaker.Start();
                                debug = "11";
                            }
                            break;
                        default:
                            if (currentTask != null)
                            {
                                // Every other type, hand tasks included, starts over through
                                // LaunchTask with a new worker or note taker.
                                LaunchTask(currentTask);
                                debug = "12";
                            }
                            break;
                    }
                    debug = "13";
                }
            }
            catch (NonFatalException nfe)
            {
                MessageBox.Show(nfe.Message, "Error", MessageBoxButton.OK, MessageBoxImage.Error);
            }
            catch (Exception err)
            {
                ErrorHandler eh = new ErrorHandler(false, err, "task processor start/stop clicked.  Debug: " + debug);
                eh.ShowDialog();
            }            
        }

        /// <summary>
        /// Polls the note taker twice a second and mirrors its status and percentage in the panel.
        /// At 100 percent it ends the run: the note taker is stopped, its definitions are marked
        /// completed in the model, the timer is stopped, and then the next task is launched or the
        /// panel goes idle.
        /// </summary>
        private void tmrAlerts_Tick(object sender, EventArgs e)
        {
            try
            {
                // A tick that is already pending when the timer is stopped is ignored.
                if (!tmrAlerts.IsEnabled)
                {
                    return;
                }
                lblStatus.Content = "Processing task 1 of " + (Tasks.Count + 1) + actionText;
                lblDetails.Content = noteTaker.LongStatus;
                pbProcess.Value = noteTaker.PercentComplete;
                GlobalVariables.MainPage.lbActiveNoteDefinitions.RefreshData();

                if (noteTaker.PercentComplete == 100)
                {
                    noteTaker.Stop();
                    if (Tasks.Count == 0)
                    {
                        // The button is disabled here when nothing is queued; LaunchTask enables
                        // it again if another task starts.
                        btnStartStop.IsEnabled = false;
                    }
                    foreach (ReadDescription rd in noteTaker.Definitions)
                    {
                        // Matching is by ID, so the model's own entry is updated whether or not rd
                        // is the same object. A definition with no model entry is skipped.
                        if (model.AllNoteDefinitions.Where(d => d.ID == rd.ID).Count() > 0)
                        {
                            ReadDescription def = model.AllNoteDefinitions.Where(d => d.ID == rd.ID).First();
                            // The matching entry from the model is marked completed.
                            def.State = ReadDescriptionStates.Completed;
                        }
                    }

                    // Stopping the timer ends polling for this run; the next queued task, if any,
                    // is then started.
                    tmrAlerts.Stop();
                    if (Tasks.Count == 0)
                    {
                        lblStatus.Content = "Tasks complete";
                        currentTask = null;
                    }
                    else
                    {
                        currentTask = Tasks.Dequeue();
                        // As in the other completion paths, the status line follows LaunchTask so
                        // it carries the next task's actionText.
                        LaunchTask(currentTask);
                        lblStatus.Content = "Processing task 1 of " + (Tasks.Count + 1) + actionText;
                    }
                }
            }
            catch (NonFatalException nfe)
            {
                MessageBox.Show(nfe.Message, "Error", MessageBoxButton.OK, MessageBoxImage.Error);
            }
            catch (Exception err)
            {
                ErrorHandler eh = new ErrorHandler(false, err, "pnlTaskProcessor tmrAlerts_click");
                eh.ShowDialog();
            }
        }
    }
}
