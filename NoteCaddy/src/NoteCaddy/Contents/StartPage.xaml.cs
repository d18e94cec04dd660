using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using DevExpress.Xpf.Docking;
using NoteCaddy.Business;
using RennoRio.Business;

namespace NoteCaddy.Contents
{
    /// <summary>
    /// The first tab: starts note taking, runs the pending tasks, and creates or removes the
    /// colours in the note files of the poker clients that are set up.
    /// </summary>
    public partial class StartPage : DocumentPanel
    {
        private CaddyModel model;

        public StartPage()
        {
            InitializeComponent();
        }

        public CaddyModel Model
        {
            get { return model; }
            set
            {
                model = value;
                SetColorCodingVisibility();
                SetTaskAmount(GlobalVariables.PendingTaskManager.PendingTasks.Count);
            }
        }

        public void SetTaskAmount(int count)
        {
            lblPendingTasks.Text = count == 0 ? "No pending tasks" : count + " pending task(s)";
            btnPendingTasks.IsEnabled = count > 0;
        }

        /// <summary>Shows the colour buttons of the clients whose note file is set.</summary>
        public void SetColorCodingVisibility()
        {
            spStars.Visibility = String.IsNullOrEmpty(model.Settings.StarsNotes) ? Visibility.Collapsed : Visibility.Visible;
            spTilt.Visibility = String.IsNullOrEmpty(model.Settings.FtpNotes) ? Visibility.Collapsed : Visibility.Visible;
            spOnGame.Visibility = String.IsNullOrEmpty(model.Settings.OnGameNotes) ? Visibility.Collapsed : Visibility.Visible;
            lblNoNoteFiles.Visibility = new[] { spStars, spTilt, spOnGame }.All(s => s.Visibility == Visibility.Collapsed) ? Visibility.Visible : Visibility.Collapsed;
        }

        /// <summary>
        /// Shows the "Creating Notes" tab of the main note taking (one only); isStart also starts
        /// the note taking, else the tab follows the one the model runs.
        /// </summary>
        public void ProcessNotes(bool isStart)
        {
            DocumentGroup documents = GlobalVariables.MainPage.documentGroup1;
            pnlNoteProcess process = documents.Items.OfType<pnlNoteProcess>().FirstOrDefault();
            if (process == null)
            {
                process = new pnlNoteProcess(model, isStart);
                process.Caption = "Creating Notes";
                documents.Items.Add(process);
                GlobalVariables.NoteProcessor = process;
            }
            else if (isStart && process.noteProcess.btnStartStop.Content.ToString() == "Start")
            {
                process.noteProcess.btnStartStop_Click(this, new RoutedEventArgs());
            }
            documents.SelectedTabIndex = documents.Items.IndexOf(process);
        }

        private void btnCreateNotes_Click(object sender, RoutedEventArgs e)
        {
            ProcessNotes(true);
        }

        /// <summary>Hands every pending task to the task processor.</summary>
        private void btnPendingTasks_Click(object sender, RoutedEventArgs e)
        {
            List<ProcessTask> tasks = GlobalVariables.PendingTaskManager.PendingTasks.ToList();
            GlobalVariables.PendingTaskManager.PendingTasks.Clear();
            GlobalVariables.PendingTaskManager.ForceTasksModified();
            GlobalVariables.ProcessTasksNow(model, tasks);
        }

        private void btnCreateColors_Click(object sender, RoutedEventArgs e)
        {
            ColorTask(sender, ProcessTaskTypes.CreateColors);
        }

        private void btnRemoveColors_Click(object sender, RoutedEventArgs e)
        {
            ColorTask(sender, ProcessTaskTypes.RemoveColors);
        }

        private void ColorTask(object button, ProcessTaskTypes taskType)
        {
            Sites site = (Sites)Enum.Parse(typeof(Sites), (string)((Button)button).Tag);
            GlobalVariables.ProcessTasksNow(model, new List<ProcessTask> { new ProcessTask(null, taskType, true, site) });
        }
    }
}
