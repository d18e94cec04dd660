/*
 * Provides the note settings panel: it copies the model's note settings into check boxes and two
 * reorderable lists, and writes them back. Setting Model fills the controls with isLoading raised,
 * and Save later copies the check box states into Model.Settings. The grouping and priority lists
 * are persisted through Model.Settings.Save on every move rather than waiting for Save. Most user
 * edits raise anyChange so a host can react. Grouping moves and separate-groups toggles may queue
 * a Schedule pending task so stored data gets reprocessed.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Input;
using System.Windows.Media;
using NoteCaddy.Business;
using RennoRio.Controls.Dynamic;
using RennoRio.Controls;
using RennoRio.Business;
using Point = System.Drawing.Point;

namespace NoteCaddy.Contents.ProgramSettings
{
    /// <summary>
    /// Interaction logic for ucNoteSettings.xaml
    /// </summary>
    public partial class ucNoteSettings : UserControl
    {
        #region Variables
        #region Locals
        /// <summary>
        /// True only while the Model setter is filling the controls, so handlers can tell a load
        /// from a user click.
        /// </summary>
        bool isLoading = false;
        /// <summary>
        /// Set by any check or uncheck of cbSeparateGroups after load, and read by Save to decide
        /// whether a Schedule pending task may be needed.
        /// </summary>
        bool isSeparateGroupsChanged = false;

        #endregion

        #region Model

        CaddyModel _model;
        /// <summary>
        /// Assigning the model is what populates the UI, so it must happen after construction and
        /// before Save, which dereferences Model.
        /// </summary>
        public CaddyModel Model
        {
            get
            {
                return _model;
            }
            set
            {
                _model = value;
                isLoading = true;
                if (!Model.IsEmbedded)
                {
                    // The sorting group box is only shown for an embedded model.
                    gbSorting.Visibility = Visibility.Hidden;
                }

                cbProcessHero.IsChecked = Model.Settings.IsProcessHeroReads;
                cbShowPercentages.IsChecked = Model.Settings.IsShowPercentage;
                cbPrintNetBigBlinds.IsChecked = Model.Settings.IsPrintNetBigBlinds;
                cbIsPrintPreflopRangeStoveStyle.IsChecked = Model.Settings.IsPrintPreflopRangeStoveStyle;
                cbPt3Compression.IsChecked = Model.Settings.PT3Compression;
                cbHighlightHem.IsChecked = Model.Settings.HighlightNotes;
                cbSortNotesByStreet.IsChecked = Model.Settings.SortNotesByStreet;
                cbSeparateGroups.IsChecked = Model.Settings.AddSpaceBetweenGroups;
                // The handlers are attached after IsChecked has been assigned from settings, so
                // the initial value does not mark isSeparateGroupsChanged.
                cbSeparateGroups.Checked += new RoutedEventHandler(cbSeparateGroups_Checked);
                cbSeparateGroups.Unchecked += new RoutedEventHandler(cbSeparateGroups_Checked);
                cbPrintValuesForImplicits.IsChecked = Model.Settings.IsPrintValuesForImplicits;
                LoadGroupings();
                
                isLoading = false;
                // Runs after isLoading is cleared, once all controls have been filled.
                UIHelper.SetAllStylesNull((FrameworkElement)this.Content);
            }
        }
        #endregion
        #endregion

        #region Events
        #region Locals

        /// <summary>
        /// Raised with a fresh RoutedEventArgs after user edits: check box changes, list moves, and
        /// highlight toggles.
        /// </summary>
        public event EventHandler<RoutedEventArgs> anyChange;

        #endregion
        #region Constructors

        /// <summary>
        /// A failure in InitializeComponent is shown in a message box instead of being thrown,
        /// leaving the control possibly unbuilt.
        /// </summary>
        public ucNoteSettings()
        {
            try
            {
                InitializeComponent();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Error!");
            }
        }
        #endregion
        #endregion

        #region Methods
        #region Publics
        public void Save()
        {
            try
            {
                // An indeterminate (null) check box state is stored as false here and in the lines
                // below.
                Model.Settings.IsProcessHeroReads = cbProcessHero.IsChecked ?? false;
                Model.Settings.IsShowPercentage = cbShowPercentages.IsChecked ?? false;
                Model.Settings.IsPrintNetBigBlinds = cbPrintNetBigBlinds.IsChecked ?? false;
                // This setting and the preflop range style setting are also mirrored to
                // GlobalController.
                GlobalController.IsPrintNetBigBlinds = Model.Settings.IsPrintNetBigBlinds;
                Model.Settings.IsPrintPreflopRangeStoveStyle = cbIsPrintPreflopRangeStoveStyle.IsChecked ?? false;
                GlobalController.IsPrintPreflopRangeStoveStyle = Model.Settings.IsPrintPreflopRangeStoveStyle;
                Model.Settings.PT3Compression = cbPt3Compression.IsChecked ?? false;
                Model.Settings.HighlightNotes = cbHighlightHem.IsChecked ?? false;
                Model.Settings.SortNotesByStreet = cbSortNotesByStreet.IsChecked ?? false;
                Model.Settings.AddSpaceBetweenGroups = cbSeparateGroups.IsChecked ?? false;
                Model.Settings.IsPrintValuesForImplicits = cbPrintValuesForImplicits.IsChecked ?? false;
                

                // A Schedule task is queued only if the separate-groups box changed, no Schedule
                // task is pending yet, and the app runs in desktop mode.
                if (isSeparateGroupsChanged)
                {
                    if (GlobalVariables.PendingTaskManager.PendingTasks.Where(t => t.TaskType == ProcessTaskTypes.Schedule).Count() == 0 && GlobalController.ApplicationMode == ApplicationMode.Desktop)
                    {
                        if (!Model.Settings.DontShowPendingTaskAdded)
                        {
                            MessageBoxEx messageBoxEx = new MessageBoxEx();
                            messageBoxEx.Title = "Pending Task Added";
                            messageBoxEx.txtInfo.Text = "A pending task has been added to your start page.  When you are finished making updates please go to the start page and perform the pending tasks so your data remains correct";
                            messageBoxEx.ShowDialog();
                            // Ticking "don't show again" is saved at once through Settings.Save,
                            // so it holds even if the rest of the panel is never saved.
                            if (messageBoxEx.cbDontShowAgain.IsChecked ?? false)
                            {
                                Model.Settings.DontShowPendingTaskAdded = true;
                                Model.Settings.Save();
                            }
                        }
                        GlobalVariables.PendingTaskManager.PendingTasks.Add(new ProcessTask(null, ProcessTaskTypes.Schedule, true, Sites.All));
                        GlobalVariables.PendingTaskManager.ForceTasksModified();
                    }
                }
            }
            catch (Exception ex)
            {
                // Any exception during save is reported with its message and stack trace and not
                // rethrown.
                MessageBox.Show(ex.Message + " " + ex.StackTrace + " " + ex.ToString(), "Error");
            }
        }
        #endregion
        #region Internals
        /// <summary>
        /// While isLoading is true the warning is skipped, but anyChange still fires either way.
        /// </summary>
        private void cbHighlightHem_Checked(object sender, RoutedEventArgs e)
        {
            if (!isLoading)
            {
                MessageBox.Show("This will put a red color behind your notes.  However, you will lose HEM autorating!  Please be sure that this is what you want", "Achtung!");
            }
            AnyChange(this, new RoutedEventArgs());
        }
        /// <summary>
        /// Fills lbGroupings from GlobalController.OrderedPrefixes, ascending by value, and fills
        /// lbSort from Settings.PriorityList. The first item of each list is selected when the list
        /// is not empty.
        /// </summary>
        void LoadGroupings()
        {
            // Load Groupings
            lbGroupings.Items.Clear();
            if (GlobalController.IsLogging)
            {
                Logger.WriteLog("Adding groupings to list");
            }
            foreach (var item in GlobalController.OrderedPrefixes.OrderBy(o => o.Value))
            {
                if (GlobalController.IsLogging)
                {
                    Logger.WriteLog("Adding grouping to list: " + item.Key);
                }
                lbGroupings.Items.Add(item.Key);
            }
            if (lbGroupings.Items.Count > 0)
                lbGroupings.SelectedIndex = 0;

            lbSort.Items.Clear();

            if (GlobalController.IsLogging)
            {
                Logger.WriteLog("Adding priorities to list");
            }
            foreach (var item in Model.Settings.PriorityList)
            {
                if (GlobalController.IsLogging)
                {
                    Logger.WriteLog("Adding priority to list: " + item);
                }
                lbSort.Items.Add(item);
            }
            if (lbSort.Items.Count > 0)
                lbSort.SelectedIndex = 0;
        }
        /// <summary>
        /// Rebuilds both the settings string and the global prefix order from the current list
        /// order. For items A then B, Groupings becomes "A;B;" and OrderedPrefixes becomes {A:0,
        /// B:1}. Keys come from the list, which was loaded from dictionary keys, so Add sees no
        /// duplicates.
        /// </summary>
        void UpdateGroupings()
        {
            int index = 0;
            GlobalController.OrderedPrefixes.Clear();
            Model.Settings.Groupings = string.Empty;
            foreach (var item in lbGroupings.Items)
            {
                if (String.IsNullOrWhiteSpace(Model.Settings.Groupings))
                {
                    Model.Settings.Groupings += item.ToString() + ";";
                }
                else
                {
                    Model.Settings.Groupings += item.ToString() + ";";
                }
                GlobalController.OrderedPrefixes.Add(item.ToString(), index++);
            }
            Model.Settings.Save();
        }
        /// <summary>
        /// Replaces PriorityList with a new list in lbSort's current order and saves the settings.
        /// </summary>
        void UpdateSorting()
        {
            Model.Settings.PriorityList = new List<string>();
            foreach (var item in lbSort.Items)
            {
                Model.Settings.PriorityList.Add(item.ToString());
            }
            Model.Settings.Save();
        }
        /// <summary>
        /// Moves the selected grouping up one place. For [A,B,C] with C selected at index 2, the
        /// result is [A,C,B] with index 1 selected. Nothing happens with no selection or at the
        /// top.
        /// </summary>
        private void btnUp_Click(object sender, RoutedEventArgs e)
        {
            if (lbGroupings.SelectedItem == null)
                return;
            string item = lbGroupings.SelectedItem.ToString();
            int index = lbGroupings.SelectedIndex;
            if (index == 0)
                return;
            lbGroupings.Items.RemoveAt(lbGroupings.SelectedIndex);
            lbGroupings.Items.Insert(index - 1, item);
            lbGroupings.SelectedIndex = index - 1;

            // Persists the new order before notifying listeners.
            UpdateGroupings();
            if (anyChange != null)
                anyChange(this, new RoutedEventArgs());

            // A Schedule task is added only when none is pending, so repeated moves queue just
            // one.
            if (GlobalVariables.PendingTaskManager.PendingTasks.Where(t => t.TaskType == ProcessTaskTypes.Schedule).Count() == 0)
            {
                GlobalVariables.PendingTaskManager.PendingTasks.Add(new ProcessTask(null, ProcessTaskTypes.Schedule, true, Sites.All));
                GlobalVariables.PendingTaskManager.ForceTasksModified();
            }
        }

        /// <summary>
        /// Same move-up logic for the priority list. Only the settings are updated, and no pending
        /// task is queued.
        /// </summary>
        private void btnSortUp_Click(object sender, RoutedEventArgs e)
        {
            if (lbSort.SelectedItem == null)
                return;
            string item = lbSort.SelectedItem.ToString();
            int index = lbSort.SelectedIndex;
            if (index == 0)
                return;
            lbSort.Items.RemoveAt(lbSort.SelectedIndex);
            lbSort.Items.Insert(index - 1, item);
            lbSort.SelectedIndex = index - 1;

            UpdateSorting();
            if (anyChange != null)
                anyChange(this, new RoutedEventArgs());

        }

        /// <summary>
        /// Mirror of btnUp_Click: does nothing on the last item, otherwise moves the selection down
        /// one place and follows the same persist, notify and queue steps.
        /// </summary>
        private void btnDown_Click(object sender, RoutedEventArgs e)
        {
            if (lbGroupings.SelectedItem == null)
                return;
            string item = lbGroupings.SelectedItem.ToString();
            int index = lbGroupings.SelectedIndex;
            if (index == lbGroupings.Items.Count - 1)
                return;
            lbGroupings.Items.RemoveAt(lbGroupings.SelectedIndex);
            lbGroupings.Items.Insert(index + 1, item);
            lbGroupings.SelectedIndex = index + 1;
            UpdateGroupings();
            if (anyChange != null)
                anyChange(this, new RoutedEventArgs());
            if (GlobalVariables.PendingTaskManager.PendingTasks.Where(t => t.TaskType == ProcessTaskTypes.Schedule).Count() == 0)
            {
                GlobalVariables.PendingTaskManager.PendingTasks.Add(new ProcessTask(null, ProcessTaskTypes.Schedule, true, Sites.All));
                GlobalVariables.PendingTaskManager.ForceTasksModified();
            }
        }
        /// <summary>
        /// Moves the selected priority down one place and persists it; the last item stays put.
        /// </summary>
        private void btnSortDown_Click(object sender, RoutedEventArgs e)
        {
            if (lbSort.SelectedItem == null)
                return;
            string item = lbSort.SelectedItem.ToString();
            int index = lbSort.SelectedIndex;
            if (index == lbSort.Items.Count - 1)
                return;
            lbSort.Items.RemoveAt(lbSort.SelectedIndex);
            lbSort.Items.Insert(index + 1, item);
            lbSort.SelectedIndex = index + 1;
            UpdateSorting();
            if (anyChange != null)
                anyChange(this, new RoutedEventArgs());
        }
        /// <summary>
        /// Forwards to anyChange with new arguments; the incoming sender and args are not passed
        /// on.
        /// </summary>
        private void AnyChange(object sender, RoutedEventArgs e)
        {
            if (anyChange != null)
                anyChange(this, new RoutedEventArgs());

        }

        /// <summary>
        /// Shared by both the Checked and Unchecked events, so any toggle after load counts as a
        /// change.
        /// </summary>
        void cbSeparateGroups_Checked(object sender, RoutedEventArgs e)
        {
            isSeparateGroupsChanged = true;
            if (anyChange != null)
                anyChange(this, new RoutedEventArgs());
        }
        #endregion
        #region Event Handlers
        /// <summary>
        /// Drops groupings whose prefix no longer matches a category of an active note definition.
        /// "M" is always seeded so that prefix is kept. Categories are collected without repeats,
        /// so the join yields at most one match per prefix.
        /// </summary>
        private void imgRefresh_MouseDown(object sender, MouseButtonEventArgs e)
        {
            List<string> categories = new List<string>() { "M" };
            foreach (var item in _model.ActiveNoteDefinitions)
            {
                if (!categories.Contains(item.Category))
                {
                    categories.Add(item.Category);
                }
            }

            // The join keeps OrderedPrefixes' order and original index values without renumbering.
            // For example, {M:0, X:1, Y:2} with X unused becomes {M:0, Y:2}, and LoadGroupings
            // still orders it correctly by value.
            var orderedPrefixes = from o in GlobalController.OrderedPrefixes
                       join d in categories on o.Key equals d
                       select o;

            Dictionary<string, int> repopulatePrefixes = new Dictionary<string, int>();
            foreach (var item in orderedPrefixes)
            {
                repopulatePrefixes.Add(item.Key, item.Value);
            }

            // Replaces the global dictionary but does not call Settings.Save, so
            // Settings.Groupings is unchanged until a move calls UpdateGroupings.
            GlobalController.OrderedPrefixes = repopulatePrefixes;

            LoadGroupings();
        }
        #endregion
        #endregion


    }
}
