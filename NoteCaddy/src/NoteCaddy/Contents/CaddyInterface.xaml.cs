/*
 * Builds and drives the main workspace: a DevExpress dock manager whose document group keeps a
 * Start Page at index 0 and adds one tab per opened editor or tool, beside grids that show the
 * CaddyModel's active and inactive note and color definitions. Menu handlers read the grid
 * selections, change the model, its ColorManager or GlobalVariables.PendingTaskManager, and then
 * open or focus tabs. Long work such as note resets runs on pool threads, and its results come
 * back through the Dispatcher. Every tab close goes through dockManager1_DockItemClosing, which
 * asks about unsaved edits or stops running processors. Grid and dock layouts are restored from
 * the output folder when the control is built, and written back every minute and when the model
 * terminates.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Input;
using System.Windows.Media;
using System.Windows.Shapes;
using System.Threading;
using NoteCaddy.Business;
using RennoRio.Business;
using RennoRio.Business.Database;
using RennoRio.Controls;
using System.Data.SqlClient;
using System.Data;
using System.IO;
using Microsoft.Win32;
using System.Globalization;
using System.Diagnostics;
using System.Windows.Threading;
using DevExpress.Xpf.Docking;
using DevExpress.Xpf.Grid;
using DevExpress.Xpf.Core;
using NoteCaddy.Contents.NoteDefinitions;
using NoteCaddy.Contents.ColorCoding;
using NoteCaddy.Contents.ProgramSettings;
using NoteCaddy.Contents.SetupWizard;


namespace NoteCaddy.Contents
{
    /// <summary>
    /// This is the main interface of caddy.  You may change this file as long as the call to the constructor remains the same.
    /// </summary>
    public partial class CaddyInterface : UserControl
    {
        /// <summary>
        /// The business engine handed to the constructor. Every handler reads and changes
        /// definitions, settings, databases and file paths through it, and the constructor also
        /// publishes it as GlobalVariables.Model.
        /// </summary>
        CaddyModel model;

        public event EventHandler<EventArgs> requestValidation;
        /// <summary>
        /// mnuAboutNoteCaddy_Click raises this event instead of opening its own dialog whenever at
        /// least one handler is attached.
        /// </summary>
        public event EventHandler<EventArgs> aboutScreenRequested;
        /// <summary>
        /// Being a DispatcherTimer, it ticks on the UI thread, so SaveLayout can touch the grids
        /// and the dock manager directly. The constructor creates and starts it.
        /// </summary>
        DispatcherTimer tmrSave;

        /// <summary>
        /// This constructor must accept a business object.  IE. you need access to the data in there.  the payload is the definitions you imported into caddy.
        /// </summary>
        /// <param name="model">Business Engine</param>
        public CaddyInterface(CaddyModel model)
        {
            // MainPage is assigned before InitializeComponent so that code running during
            // construction can already reach this instance through GlobalVariables.
            GlobalVariables.MainPage = this;
            // InitializeComponent creates the named XAML elements (grids, menu items,
            // dockManager1, documentGroup1, startPage). Every line below that touches one of them
            // has to come after this call.
            this.InitializeComponent();
            this.model = model;


            // The three model events are hooked before the rest of setup, so a termination, note
            // reset or note-process start raised from here on already reaches this view.
            model.terminating += new EventHandler<EventArgs>(model_terminating);
            model.notesReset += new EventHandler<EventArgs>(model_notesReset);
            model.noteProcessStarted += new EventHandler<EventArgs>(model_noteProcessStarted);

            // When the model reports IsEmbedded, the Exit item with its separator, the setup
            // wizard and the red-background removal are collapsed. mnuExport_Click also skips its
            // question in that mode.
            if (model.IsEmbedded)
            {
                mnuRemoveRedBackground.Visibility = Visibility.Collapsed;
                
                mnuExit.Visibility = Visibility.Collapsed;
                mnuSepp.Visibility = Visibility.Collapsed;
                mnuRunSetupWizard.Visibility = Visibility.Collapsed;
            }

            // The task manager is created and its handler attached before Initialize, so any
            // update raised during initialization reaches the start page count.
            GlobalVariables.PendingTaskManager = new PendingTaskManager(model);
            GlobalVariables.PendingTaskManager.pendingTasksUpdated += new EventHandler<EventArgs>(PendingTaskManager_pendingTasksUpdated);


            GlobalVariables.PendingTaskManager.Initialize();

            // GlobalVariables.Model is assigned only after PendingTaskManager.Initialize has
            // returned. While Initialize runs, this constructor has not yet set it.
            GlobalVariables.Model = model;

            //loads the layouts of the notedefinitions, colorcodings and dockmanager if layout file found
            LoadLayout();

            // Runs after LoadLayout has restored the saved column layouts, and attaches the
            // model's four definition lists to the four grids and lists.
            BindDefinitions();

            // The start page gets the model here. Later Dispatcher callbacks call SetTaskAmount
            // and ProcessNotes on it.
            startPage.Model = model;
            // Save and Save As bindings are queued through the Dispatcher rather than added at
            // once. See ConfigureCommands.
            ConfigureCommands();

            // Grid rows are bound from a worker-thread handler, so DevExpress's cross-thread
            // detection is turned off here; otherwise updates coming from the note processor would
            // raise threading errors.
            DXGridDataController.DisableThreadingProblemsDetection = true;


            //if there is a note task processor already being created this will not be null.
            if (model.NoteTaker != null)
            {
                // A note taker that already exists, one started before this view was built, gets a
                // tab showing its progress.
                pnlNoteProcess taker = new pnlNoteProcess(model, false);
                // The existing note-taker tab is appended, selected as the last tab, and also
                // stored in GlobalVariables.NoteProcessor.
                taker.Caption = "Creating Notes";
                GlobalVariables.MainPage.documentGroup1.Items.Add(taker);
                GlobalVariables.MainPage.documentGroup1.SelectedTabIndex = GlobalVariables.MainPage.documentGroup1.Items.Count - 1;
                GlobalVariables.NoteProcessor = taker;
            }

            //notify the user if this version changes the database to where notes taken before this build need to be removed or they won't be pulled
            if (model.Databases.Count > 0 && model.Databases[0].IsNotesBehindStillAround())
            {
                // Only the first database is asked about leftover notes, and the Count check keeps
                // an empty database list from throwing. The message appears each time this view is
                // built while the condition holds.
                MessageBox.Show("To ensure that your NoteCaddy works properly, it is encouraged that you reset your notes.  You can do so by clicking file->reset notes.   This is due to a database change that allows for faster processing and new features.  This is a one time thing.", "Reset your notes", MessageBoxButton.OK, MessageBoxImage.Exclamation);
            }

            // TimeSpan(0, 1, 0) is zero hours, one minute and zero seconds, so the layout is
            // written once a minute for as long as the timer runs.
            tmrSave = new DispatcherTimer();
            tmrSave.Interval = new TimeSpan(0, 1, 0);
            tmrSave.Tick += new EventHandler(tmrSave_Tick);
            tmrSave.Start();
        }

        /// <summary>
        /// Each tick saves all three layout files. SaveLayout swallows its own failures, so the
        /// timer goes on ticking after a failed write.
        /// </summary>
        void tmrSave_Tick(object sender, EventArgs e)
        {
            SaveLayout();
        }

        void model_noteProcessStarted(object sender, EventArgs e)
        {
            // noteProcessStarted may be raised off the UI thread, so the start page is updated
            // through the Dispatcher.
            Dispatcher.BeginInvoke(DispatcherPriority.Normal, (Action)delegate()
            {
                startPage.ProcessNotes(false);
            });
            
        }

        /// <summary>
        /// Finishes the reset started in mnuReset_Click. The active note grid is refreshed, the
        /// wait cursor set there is put back, and the user is told. All of this is queued onto the
        /// UI thread because the event can arrive from the pool thread that ran ResetNotes.
        /// </summary>
        void model_notesReset(object sender, EventArgs e)
        {
            Dispatcher.BeginInvoke(DispatcherPriority.Normal, (Action)delegate()
            {
                this.lbActiveNoteDefinitions.RefreshData();
                this.Cursor = Cursors.Arrow;
                MessageBox.Show("The notes that NoteCaddy has added have been removed.  When you choose to create notes again, it will generate them from all the hands on your database.",  "Notes removed");
            });
        }

        /// <summary>
        /// The active lists go to DevExpress grids through DataSource, and the inactive lists go to
        /// item controls through ItemsSource. This is why the handlers below read View.SelectedRows
        /// for active rows and SelectedItems for inactive ones. NavigationStyle None turns off row
        /// and cell focus navigation in the two active grids.
        /// </summary>
        private void BindDefinitions()
        {
            lbActiveNoteDefinitions.View.NavigationStyle = GridViewNavigationStyle.None;
            lbActiveColorDefinitions.View.NavigationStyle = GridViewNavigationStyle.None;

            lbActiveNoteDefinitions.DataSource = model.ActiveNoteDefinitions;
            lbInactiveNoteDefinitions.ItemsSource = model.InactiveNoteDefinitions;
            lbActiveColorDefinitions.DataSource = model.ActiveColorDefinitions;
            lbInactiveColorDefinitions.ItemsSource = model.InactiveColorDefinitions;
        }

        private void ConfigureCommands()
        {
            // The command bindings are added after construction through the Dispatcher, once the
            // control is loaded.
            Dispatcher.BeginInvoke(DispatcherPriority.Normal, (Action)delegate()
            {

                // ApplicationCommands.Save (Ctrl+S by default) routes to SaveExecuted, with
                // SaveCanExecute deciding availability, and SaveAs routes to SaveAsExecuted and
                // SaveAsCanExecute. Bindings on this control catch the commands from any focused
                // child.
                this.CommandBindings.Add(new CommandBinding(ApplicationCommands.Save, SaveExecuted, SaveCanExecute));
                this.CommandBindings.Add(new CommandBinding(ApplicationCommands.SaveAs, SaveAsExecuted, SaveAsCanExecute));
            });
        }

        /// <summary>
        /// Runs before a dock item closes, and picks the handling by the item's exact runtime type,
        /// so a subclass of one of these panels matches no block. Editors with unsaved changes get
        /// a Yes/No/Cancel question. Process, seek and analysis panels stop their background work.
        /// Setting e.Cancel keeps the tab. A NonFatalException shows its message, any other
        /// exception goes to ErrorHandler, and both cancel the close.
        /// </summary>
        private void dockManager1_DockItemClosing(object sender, DevExpress.Xpf.Docking.Base.ItemCancelEventArgs e)
        {
            try
            {
                // Numeric fields in the editors are parsed with the en-US culture, so a decimal
                // point is expected. A saved value such as 1.23 would be misread under a culture
                // that uses a comma.
                Thread.CurrentThread.CurrentCulture = new CultureInfo("en-US");

                // Each panel type is handled by its own block. A Cancel in any block sets
                // e.Cancel, which keeps the tab open. Yes and No both fall through to RemovePanel.
                if (e.Item.GetType() == typeof(pnlNoteEditor))
                {
                    pnlNoteEditor editor = (pnlNoteEditor)e.Item;
                    if (editor.IsChanged)
                    {
                        MessageBoxResult result = MessageBox.Show("There are unsaved changes for " + editor.Caption + ".  Would you like to save?", "Save Changes?", MessageBoxButton.YesNoCancel, MessageBoxImage.Question);
                        if (result == MessageBoxResult.Yes)
                        {
                            // Yes passes the edited ReadDescription and the editor's OriginalName
                            // to SaveDefinition, the same pair SaveExecuted uses, then clears
                            // IsChanged.
                            ReadDescription rd = editor.ReadDescription;
                            model.SaveDefinition(rd, editor.OriginalName);
                            editor.IsChanged = false;
                        }
                        // No only clears IsChanged. The edited ReadDescription is not reloaded
                        // here.
                        if (result == MessageBoxResult.No)
                        {
                            editor.IsChanged = false;
                        }

                        if (result == MessageBoxResult.Cancel)
                        {
                            e.Cancel = true;
                        }
                        else
                        {
                            // The editor's tcMain is set to null before the panel is removed from
                            // the dock controller.
                            editor.tcMain = null;
                            // RemovePanel is reached only for a changed editor that was not
                            // cancelled. An unchanged editor gets no call here and closes through
                            // the dock manager's normal handling.
                            dockManager1.DockController.RemovePanel((LayoutPanel)e.Item);
                        }
                    }
                }

                if (e.Item.GetType() == typeof(pnlSettings))
                {
                    pnlSettings settings = (pnlSettings)e.Item;
                    if (settings.IsChanged)
                    {
                        MessageBoxResult result = MessageBox.Show("There are unsaved changes in settings.  Would you like to save?", "Save Changes?", MessageBoxButton.YesNoCancel, MessageBoxImage.Question);
                        if (result == MessageBoxResult.Yes)
                        {
                            // Yes saves through the panel's own Save. No clears IsChanged, so
                            // nothing is pending when the panel goes away.
                            settings.Save();
                        }
                        if (result == MessageBoxResult.No)
                        {
                            settings.IsChanged = false;
                        }

                        if (result == MessageBoxResult.Cancel)
                        {
                            e.Cancel = true;
                        }
                        else
                        {
                            dockManager1.DockController.RemovePanel((LayoutPanel)e.Item);
                        }
                    }
                    // SetColorCodingVisibility runs whenever a Settings tab is closing, changed or
                    // not and even when the close was cancelled, so the start page reflects
                    // whatever settings were just saved.
                    startPage.SetColorCodingVisibility();
                }

                if (e.Item.GetType() == typeof(pnlNoteProcess))
                {
                    pnlNoteProcess process = (pnlNoteProcess)e.Item;
                    // A running note process is detected only by the button caption reading
                    // "Stop". If that caption text changes, closing the tab no longer stops
                    // processing or prompts first.
                    if (process.noteProcess.btnStartStop.Content.ToString() == "Stop")
                    {
                        if (MessageBox.Show("Note processing will stop if you close this tab.  Continue?", "Continue?", MessageBoxButton.YesNo, MessageBoxImage.Question) == MessageBoxResult.No)
                        {
                            e.Cancel = true;
                        }
                        else
                        {
                            // Calling the button handler with the caption at "Stop" toggles the
                            // process off before the tab goes away.
                            process.noteProcess.btnStartStop_Click(this, new RoutedEventArgs());
                        }
                    }
                }

                if (e.Item.GetType() == typeof(pnlTaskProcessor))
                {
                    pnlTaskProcessor process = (pnlTaskProcessor)e.Item;
                    // A disabled Stop button is taken to mean that stopping is already underway,
                    // so no prompt is shown.
                    if (process.btnStartStop.Content.ToString() == "Stop" && process.btnStartStop.IsEnabled)
                    {
                        if (MessageBox.Show("Task processing will stop if you close this tab.  Continue?", "Continue?", MessageBoxButton.YesNo, MessageBoxImage.Question) == MessageBoxResult.No)
                        {
                            e.Cancel = true;
                        }
                        else
                        {
                            // The caption is checked again after the question was answered, so the
                            // click handler is called only if the processor still shows Stop at
                            // that moment.
                            if (process.btnStartStop.Content.ToString() == "Stop")
                            {
                                process.btnStartStop_Click(this, new RoutedEventArgs());
                            }
                        }
                    }
                }

                if (e.Item.GetType() == typeof(pnlFilters))
                {
                    // Filters follow the same Yes/No/Cancel pattern as Settings, without the
                    // start-page refresh.
                    pnlFilters settings = (pnlFilters)e.Item;
                    if (settings.IsChanged)
                    {
                        MessageBoxResult result = MessageBox.Show("There are unsaved changes in filters.  Would you like to save?", "Save Changes?", MessageBoxButton.YesNoCancel, MessageBoxImage.Question);
                        if (result == MessageBoxResult.Yes)
                        {
                            settings.Save();
                        }

                        if (result == MessageBoxResult.No)
                        {
                            settings.IsChanged = false;
                        }

                        if (result == MessageBoxResult.Cancel)
                        {
                            e.Cancel = true;
                        }
                        else
                        {
                            dockManager1.DockController.RemovePanel((LayoutPanel)e.Item);
                        }
                    }
                }


                if (e.Item.GetType() == typeof(pnlColorDefinition))
                {
                    pnlColorDefinition editor = (pnlColorDefinition)e.Item;
                    if (editor.colorDefinition.IsChanged)
                    {
                        MessageBoxResult result = MessageBox.Show("There are unsaved changes in color definition " + editor.Caption + ".  Would you like to save?", "Save Changes?", MessageBoxButton.YesNoCancel, MessageBoxImage.Question);
                        if (result == MessageBoxResult.Yes)
                        {
                            ColorDefinition cd = editor.colorDefinition.SelectedDefinition;
                            // The saved definition replaces any entry with the same ID, so the
                            // list never holds two entries for one ID. A definition with a new ID
                            // is appended.
                            if (model.ColorManager.Definitions.Where(d=> d.ID == cd.ID).Count() > 0)
                            {
                                ColorDefinition cdef = model.ColorManager.Definitions.First(d => d.ID == cd.ID);
                                model.ColorManager.Definitions.Remove(cdef);
                                // cdef is only a local variable. Pointing it at cd before the Add
                                // puts the edited object, not the stored one, into the list.
                                cdef = cd;
                                model.ColorManager.Definitions.Add(cdef);
                            }

                            else
                            {
                                model.ColorManager.Definitions.Add(cd);
                            }
                            editor.colorDefinition.IsChanged = false;
                            // The color file is written first, and then the bound active and
                            // inactive lists are rebuilt from it.
                            model.ColorManager.Save();
                            model.LoadColorDefinitions();

                            
                        }
                        if (result == MessageBoxResult.No)
                        {
                            editor.colorDefinition.IsChanged = false;
                        }

                        if (result == MessageBoxResult.Cancel)
                        {
                            e.Cancel = true;
                        }
                        else
                        {
                            dockManager1.DockController.RemovePanel((LayoutPanel)e.Item);
                        }
                    }
                }
                if (e.Item.GetType() == typeof(pnlSeek))
                {
                    // The seek panel holds its ucSeek as the first child of MainGrid. Its hand
                    // processor is stopped before the panel is destroyed.
                    ucSeek controlScreen = (ucSeek)(((pnlSeek)e.Item).MainGrid.Children[0]);

                    HandProcessor processor = controlScreen.Processor;
                    processor.Stop();
                    
                    // Destroy is called after the processor's Stop, so the panel is torn down only
                    // once its processor has been asked to finish.
                    pnlSeek pnlControlScreen = (pnlSeek)e.Item;
                    pnlControlScreen.Destroy();
                    

                }

                // The null check lets a Bolt panel close when no processor was ever created.
                // Otherwise its processor is stopped, and the close goes on without a question.
                if (e.Item.GetType() == typeof(pnlBolt) && ((pnlBolt)e.Item).Processor != null)
                {
                    ((pnlBolt)e.Item).Processor.Stop();
                }

                

                // The color seek panel is handled the same way: its coder is stopped only when one
                // exists. Neither this block nor the Bolt block can cancel the close.
                if (e.Item.GetType() == typeof(pnlColorSeek) && ((pnlColorSeek)e.Item).coder != null)
                {
                    ((pnlColorSeek)e.Item).coder.StopProcessing();
                }

                if (e.Item.GetType() == typeof(pnlAliasEditor))
                {
                    pnlAliasEditor tab = (pnlAliasEditor)e.Item;
                    // A "*" in the alias editor's caption marks unsaved changes. Clearing the
                    // caption before removal keeps a second closing pass from prompting again.
                    if (tab.Caption.Contains("*"))
                    {
                        MessageBoxResult result = MessageBox.Show("You have unsaved changes to note output customizations.  Save now?", "Save?", MessageBoxButton.YesNoCancel, MessageBoxImage.Question);
                        if (result == MessageBoxResult.Yes)
                        {
                            tab.SaveAliases();
                        }

                        // There is no separate No branch. Both Yes and No reach the else below, so
                        // No discards the alias changes by closing the tab.
                        if (result == MessageBoxResult.Cancel)
                        {
                            e.Cancel = true;
                        }
                        else
                        {
                            tab.Caption = "";
                            dockManager1.DockController.RemovePanel((LayoutPanel)e.Item);
                        }
                    }

                    
                }
                if (e.Item.GetType() == typeof(pnlDefinitionAnalysis))
                {
                    // CancelAll is called without any check or question, so an analysis tab always
                    // closes unless CancelAll throws.
                    pnlDefinitionAnalysis tabAnalysis = (pnlDefinitionAnalysis)e.Item;
                    tabAnalysis.CancelAll();
                }
            }
            catch (NonFatalException ex)
            {
                MessageBox.Show(ex.Message, "Error", MessageBoxButton.OK, MessageBoxImage.Hand);
                e.Cancel = true;
            }
            catch (Exception ex)
            {
                ErrorHandler eh = new ErrorHandler(false, ex, "dockManager1_DockItemClosing");
                eh.ShowDialog();
                e.Cancel = true;
            }
            
        }

        /// <summary>
        /// Copies the selected active definitions into a new list before handing it to a new
        /// pnlTestEnvironment. A new test tab is added on every click, even when one is already
        /// open.
        /// </summary>
        private void mnuTestDefinition_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                List<ReadDescription> descriptions = new List<ReadDescription>();
                // Only the rows selected in the active grid are tested. With nothing selected, the
                // test environment opens with an empty list.
                foreach (ReadDescription rd in lbActiveNoteDefinitions.View.SelectedRows)
                {
                    descriptions.Add(rd);
                }

                pnlTestEnvironment test = new pnlTestEnvironment(model, descriptions);
                test.Caption = "Test Environment";
                documentGroup1.Items.Add(test);
                documentGroup1.SelectedTabIndex = documentGroup1.Items.Count - 1;

            }

            catch (Exception ex)
            {
                ErrorHandler eh = new ErrorHandler(false, ex, "mnuTestDefinition_Click");
                eh.ShowDialog();
            }
        }

        private void mnuCaddyReport_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                // Only one report window is kept, through model.CaddyReport. Switching Topmost on
                // and then off brings an existing window to the front without pinning it there.
                if (model.CaddyReport == null)
                {
                    CaddyReport report = new CaddyReport(model);
                    report.Show();
                    model.CaddyReport = report;
                        
                }
                else
                {
                    CaddyReport report = (CaddyReport)model.CaddyReport;
                    report.Topmost = true;
                    report.Topmost = false;
                }


            }
            catch (NonFatalException ex)
            {
                MessageBox.Show(ex.Message, "Error", MessageBoxButton.OK, MessageBoxImage.Hand);

            }

            catch (Exception ex)
            {
                ErrorHandler eh = new ErrorHandler(false, ex, "mnuTestEnvironment_Click");
                eh.ShowDialog();
            }
        }

        private void mnuAboutNoteCaddy_Click(object sender, RoutedEventArgs e)
        {
            // A host that subscribes to aboutScreenRequested shows its own about screen. The
            // built-in dialog is used only when no handler is attached.
            if (aboutScreenRequested != null)
            {
                aboutScreenRequested(this, new EventArgs());
                return;
            }
            AboutNoteCaddy about = new AboutNoteCaddy();
            about.ShowDialog();
        }

        /// <summary>
        /// A new alias editor tab is added on every click. No search for an open one is made,
        /// unlike Filters, Settings or Player Note History.
        /// </summary>
        private void mnuCustomizeNoteOutput_Click(object sender, RoutedEventArgs e)
        {
            pnlAliasEditor editor = new pnlAliasEditor(model);
            documentGroup1.Items.Add(editor);
            documentGroup1.SelectedTabIndex = documentGroup1.Items.Count - 1;
        }
        /// <summary>
        /// The digest panel, and the diagnostics panel below it, are built without the model, and a
        /// new tab is added on each click.
        /// </summary>
        private void mnuDefinitionDigest_Click(object sender, RoutedEventArgs e)
        {
            pnlDefinitionDigest digest = new pnlDefinitionDigest();
            documentGroup1.Items.Add(digest);
            documentGroup1.SelectedTabIndex = documentGroup1.Items.Count - 1;
        }

        private void mnuDiagnostics_Click(object sender, RoutedEventArgs e)
        {
            pnlDiagnostics diagnostics = new pnlDiagnostics();
            documentGroup1.Items.Add(diagnostics);
            documentGroup1.SelectedTabIndex = documentGroup1.Items.Count - 1;
        }
        /// <summary>
        /// Removes each selected color definition, matched by ID, from the ColorManager, then saves
        /// the color file and rebuilds the lists. The selection is read from
        /// lbInactiveColorDefinitions. Answering No changes nothing.
        /// </summary>
        private void mnuDeleteColorActiveDefinition_Click(object sender, RoutedEventArgs e)
        {
            if (MessageBox.Show("Are you sure you want to delete this color definition(s)?  This cannot be undone!", "Delete?", MessageBoxButton.YesNo, MessageBoxImage.Question) == MessageBoxResult.Yes)
            {
                try
                {
                    foreach (ColorDefinition cd in lbInactiveColorDefinitions.SelectedItems)
                    {
                        // The first selected item that is missing from the ColorManager ends the
                        // whole delete with a return. Items removed before that point are not
                        // saved.
                        if (model.ColorManager.Definitions.Where(d => d.ID == cd.ID).Count() == 0)
                        {
                            return;
                        }

                        // First finds a match here because the Count check above has just returned
                        // non-zero for the same ID.
                        model.ColorManager.Definitions.Remove(model.ColorManager.Definitions.First(d => d.ID == cd.ID));
                    }
                    model.ColorManager.Save();
                    model.LoadColorDefinitions();
                }
                catch (NonFatalException ex)
                {
                    MessageBox.Show(ex.Message, "Error", MessageBoxButton.OK, MessageBoxImage.Hand);

                }

                catch (Exception ex)
                {
                    ErrorHandler eh = new ErrorHandler(false, ex, "mnuDeleteColorActiveDefinition_Click");
                    eh.ShowDialog();
                }
            }
        }

        private void mnuDeleteDefinition_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                if (MessageBox.Show("Are you sure you want to delete this definition(s)?", "Confirm delete", MessageBoxButton.YesNo, MessageBoxImage.Question) == MessageBoxResult.Yes)
                {
                    // The selection is copied first, because DeleteNoteDefinition changes the list
                    // bound to the ListView, and enumerating SelectedItems while it changes would
                    // fail.
                    List<ReadDescription> descriptions = new List<ReadDescription>();
                    foreach (ReadDescription rd in lbInactiveNoteDefinitions.SelectedItems)
                    {
                        descriptions.Add(rd);
                    }

                    foreach (ReadDescription rd in descriptions)
                    {
                        // Definitions are deleted one at a time. An exception ends the loop with a
                        // message, and the definitions already deleted stay deleted.
                        model.DeleteNoteDefinition(rd);
                    }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show("Error: " + ex.Message, "Error", MessageBoxButton.OK, MessageBoxImage.Hand);
            }
        }

        /// <summary>
        /// Shuts down the whole WPF application. The constructor hides this item when the model is
        /// embedded.
        /// </summary>
        private void mnuExit_Click(object sender, RoutedEventArgs e)
        {
            Application.Current.Shutdown();
        }

        private void mnuExport_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                // In embedded mode the question is skipped, so the flag passed to the export stays
                // false.
                bool isIncludeManualNotes = false;
                if (!model.IsEmbedded)
                {
                    MessageBoxResult mbr = MessageBox.Show("Would you like to show manually taken notes in addition to the NoteCaddy notes?", "Manual?", MessageBoxButton.YesNo, MessageBoxImage.Question);

                    isIncludeManualNotes = mbr == MessageBoxResult.Yes;
                }

                // The export task carries no definition (null) and the Sites.PokerStars value. It
                // is run at once through GlobalVariables.ProcessTasksNow rather than added to the
                // pending task list.
                ProcessTask task = new ProcessTask(null, ProcessTaskTypes.ExportToText, isIncludeManualNotes, Sites.PokerStars);
                GlobalVariables.ProcessTasksNow(model, new List<ProcessTask> { task });
            }
            catch (NonFatalException ex)
            {
                MessageBox.Show(ex.Message, "Error", MessageBoxButton.OK, MessageBoxImage.Hand);

            }

            catch (Exception ex)
            {
                ErrorHandler eh = new ErrorHandler(false, ex, "mnuExport_Click");
                eh.ShowDialog();
            }

        }

        /// <summary>
        /// Process.Start opens the address with the system's default handler. If that throws, the
        /// same address is shown in a message box so the user can open it by hand.
        /// </summary>
        private void mnuVideos_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                System.Diagnostics.Process.Start("http://www.youtube.com/user/ExampleChannel");
            }
            catch
            {
                MessageBox.Show("http://www.youtube.com/user/ExampleChannel", "Visit http://www.youtube.com/user/ExampleChannel to watch the training videos", MessageBoxButton.OK, MessageBoxImage.Asterisk);
            }
        }
        private void mnuFilters_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                // The loop starts at 1 because index 0 holds the Start Page. If a Filters tab is
                // already open it is focused instead of opening a second one.
                for (int i = 1; i < documentGroup1.Items.Count; i++)
                {
                    if (documentGroup1.Items[i].Caption.StartsWith("Filters"))
                    {
                        documentGroup1.SelectedTabIndex = i;
                        this.Cursor = Cursors.Arrow;
                        return;
                    }
                }

                // pnlFilters is built without the model. Its Save is called from SaveExecuted and
                // from the closing handler.
                pnlFilters filters = new pnlFilters();
                filters.Caption = "Filters";
                documentGroup1.Items.Add(filters);
                documentGroup1.SelectedTabIndex = documentGroup1.Items.Count - 1;
            }
            catch (NonFatalException ex)
            {
                MessageBox.Show(ex.Message, "Error", MessageBoxButton.OK, MessageBoxImage.Hand);

            }

            catch (Exception ex)
            {
                ErrorHandler eh = new ErrorHandler(false, ex, "mnuFilters_Click");
                eh.ShowDialog();
            }
        }

        /// <summary>
        /// Same pattern as mnuVideos_Click: the address is opened with the default handler, or
        /// shown in a message box if that fails.
        /// </summary>
        private void mnuForum_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                System.Diagnostics.Process.Start("http://forums.example");
            }
            catch
            {
                MessageBox.Show("http://forums.example", "Visit http://forums.example for support", MessageBoxButton.OK, MessageBoxImage.Asterisk);
            }
        }

        /// <summary>
        /// Clears IsInactive on each selected inactive color definition, then saves the color file,
        /// calls GlobalVariables.ColorCodingChanged and rebuilds the lists, in the same order as
        /// the inactivate handler further down.
        /// </summary>
        private void mnuIActivateColorActiveDefinition_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                foreach (ColorDefinition cd in lbInactiveColorDefinitions.SelectedItems)
                {
                    cd.IsInactive = false;
                }
                model.ColorManager.Save();
                GlobalVariables.ColorCodingChanged();
                model.LoadColorDefinitions();
            }
            catch (NonFatalException ex)
            {
                MessageBox.Show(ex.Message, "Error", MessageBoxButton.OK, MessageBoxImage.Hand);

            }

            catch (Exception ex)
            {
                ErrorHandler eh = new ErrorHandler(false, ex, "mnuIActivateColorActiveDefinition_Click");
                eh.ShowDialog();
            }
        }

        private void mnuImportColorDefinitions_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                var fd = new Microsoft.Win32.OpenFileDialog();
                fd.Multiselect = false;
                fd.Filter = "Xml Documents|*.xml";

                if (fd.ShowDialog() == true)
                {
                    // The imported color file replaces the color definition file the model reads
                    // (ColorDefinitions.xml in the output folder). The file is first loaded once
                    // only to reject XML that is not a color definition file.
                    try
                    {
                        // ColorManager.Load is used only as a check. Its result is not kept, and a
                        // throw stops the import before any file is copied.
                        ColorManager cm = ColorManager.Load(fd.FileName);
                    }
                    catch (Exception)
                    {
                        MessageBox.Show("This is not a valid color code definition file", "Error", MessageBoxButton.OK, MessageBoxImage.Hand);
                        return;
                    }
                    FileInfo file = new FileInfo(fd.FileName);
                    // The final true lets File.Copy overwrite the existing ColorDefinitions.xml.
                    File.Copy(fd.FileName, model.OutputPath + "\\ColorDefinitions.xml", true);

                    // LoadColorDefinitions then reads the newly copied file, so the grids show the
                    // imported definitions. No ColorManager.Save call is made, because the file
                    // itself was replaced.
                    model.LoadColorDefinitions();
                    MessageBox.Show("Your color definitions have been imported!");
                }

            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }

        }

        /// <summary>
        /// Imports one or more definition XML files into model.DefinitionPath. Each one is saved as
        /// active with its statistics cleared, and an AddToActive task is queued for it. For
        /// example, with a.xml, b.xml and c.xml all already present: answering YesToAll for a.xml
        /// writes all three without further questions, while answering No for a.xml skips it and
        /// asks again for b.xml.
        /// </summary>
        private void mnuImportDefinitions_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                // bOverwriteAll lives for one run of this handler, so YesToAll never carries over
                // to a later import.
                bool bOverwriteAll = false;
                var fd = new Microsoft.Win32.OpenFileDialog();
                fd.Multiselect = true;
                fd.Filter = "Xml Documents|*.xml";
                if (fd.ShowDialog() == true)
                {
                    foreach (string fileName in fd.FileNames)
                    {
                        ReadDescription rd = null;

                        try
                        {
                            // A file that does not parse is reported and skipped, and the rest of
                            // the selection is still imported.
                            rd = ReadDescription.LoadFromFile(fileName);
                        }
                        catch (Exception)
                        {
                            MessageBox.Show(fileName + " is not a valid note definition");
                            continue;
                        }
                        FileInfo file = new FileInfo(fileName);
                        // When a file with the same name already exists, the user is asked whether
                        // to overwrite it. "YesToAll" skips the question for the rest of this
                        // batch. No answer (the window closed), an empty one or "No" skips only
                        // this file.
                        if (File.Exists(model.DefinitionPath + "\\" + file.Name) && !bOverwriteAll)
                        {
                            OverwriteFile of = new OverwriteFile(file.Name);
                            of.ShowDialog();
                            if (of.Result.In(new string[] { null, "", "No" }))
                            {
                                continue;
                            }
                            else if (of.Result == "YesToAll"){
                                bOverwriteAll = true;
                            }
                        }

                        // The imported definition is saved as active, and an AddToActive task is
                        // queued so notes get generated for it.
                        rd.State = ReadDescriptionStates.Activated;
                        // The task goes straight into PendingTasks, and ForceTasksModified is
                        // called after each Add, so one call is made per imported file.
                        GlobalVariables.PendingTaskManager.PendingTasks.Add(new ProcessTask(rd, ProcessTaskTypes.AddToActive, true, Sites.PokerStars));
                        GlobalVariables.PendingTaskManager.ForceTasksModified();
                        
                        // The statistics are reset so that values carried in the imported file are
                        // not shown. A value of -1 for instances and opportunities appears to mean
                        // "not yet counted".
                        rd.TotalInstances = -1;
                        rd.TotalOpportunities = -1;
                        rd.TotalNetBigBlinds = 0.0;
                        rd.TotalStrength = 0;
                        rd.StrengthInstances = 0;

                        // The file keeps its own name inside DefinitionPath, which is the path the
                        // File.Exists check above tested.
                        rd.SaveToFile(model.DefinitionPath + "\\" + file.Name);
                    }
                }

                // The definitions are reloaded even when the dialog is cancelled, which just
                // refreshes the lists.
                model.LoadNoteDefinitions();
            }
            catch (NonFatalException ex)
            {
                MessageBox.Show(ex.Message, "Error", MessageBoxButton.OK, MessageBoxImage.Hand);

            }

            catch (Exception ex)
            {
                ErrorHandler eh = new ErrorHandler(false, ex, "mnuImportDefinitions_Click");
                eh.ShowDialog();
            }
        }

        /// <summary>
        /// The menu items and the grid double-clicks share the same Modify methods, so both routes
        /// open or focus editors the same way.
        /// </summary>
        private void mnuModifyActiveDefinition_Click(object sender, RoutedEventArgs e)
        {
            ModifyActiveDefinitions();
        }

        private void mnuModifyActiveColorDefinition_Click(object sender, RoutedEventArgs e)
        {
            ModifyColorDefinitions();
        }

        private void mnuModifyInactiveDefinition_Click(object sender, RoutedEventArgs e)
        {
            ModifyInactiveDefinitions();
        }

        /// <summary>
        /// Each click opens an editor for a fresh ColorDefinition. It reaches the ColorManager only
        /// when saved through SaveExecuted or through the closing question, where a definition
        /// whose ID is not yet listed is appended.
        /// </summary>
        private void mnuNewColorDefinition_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                pnlColorDefinition editor = new pnlColorDefinition();
                editor.colorDefinition.SelectedDefinition = new ColorDefinition();
                editor.colorDefinition.SelectedDefinition.Description = "New Color Definition";
                documentGroup1.Items.Add(editor);
                documentGroup1.SelectedTabIndex = documentGroup1.Items.Count - 1;
            }
            catch (NonFatalException ex)
            {
                MessageBox.Show(ex.Message, "Error", MessageBoxButton.OK, MessageBoxImage.Hand);

            }

            catch (Exception ex)
            {
                ErrorHandler eh = new ErrorHandler(false, ex, "mnuNewColorDefinition_Click");
                eh.ShowDialog();
            }
        }

        

        private void mnuImportHem_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                // The warning comes before the import dialog. Answering No leaves the notes as
                // they are, because frmImportHemNotes is never created.
                if (MessageBox.Show("WARNING: All the notes in your database will be deleted and whatever is in your backup file will be all the notes you have after performing this process.  Continue?", "continue", MessageBoxButton.YesNo, MessageBoxImage.Question) == MessageBoxResult.Yes)
                {
                    frmImportHemNotes import = new frmImportHemNotes(model);
                    import.ShowDialog();
                }
            }
            catch (Exception ex)
            {

            }
        }
        /// <summary>
        /// Sets IsInactive on each selected active color row, then saves the color file, calls
        /// GlobalVariables.ColorCodingChanged and rebuilds the lists.
        /// </summary>
        private void mnuInactivateColorActiveDefinition_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                foreach (ColorDefinition cd in lbActiveColorDefinitions.View.SelectedRows)
                {
                    cd.IsInactive = true;
                }
                model.ColorManager.Save();
                GlobalVariables.ColorCodingChanged();
                model.LoadColorDefinitions();
            }
            catch (NonFatalException ex)
            {
                MessageBox.Show(ex.Message, "Error", MessageBoxButton.OK, MessageBoxImage.Hand);

            }

            catch (Exception ex)
            {
                ErrorHandler eh = new ErrorHandler(false, ex, "mnuInactivateColorActiveDefinition_Click");
                eh.ShowDialog();
            }
        }

        private void mnuManualColorCoding_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                // Manual color coding needs at least one client notes file path. With neither path
                // set, the user is sent to the settings tab at index 2, reusing an open Settings
                // tab if there is one.
                if (String.IsNullOrEmpty(model.Settings.StarsNotes) && String.IsNullOrEmpty(model.Settings.FtpNotes))
                {
                    MessageBox.Show("You must configure your client note file locations before you can do manual color coding.  Click ok to be taken to settings");
                    if (documentGroup1.Items.Where(d => d.Caption.StartsWith("Settings")).Count() > 0)
                    {
                        for (int i = 1; i < documentGroup1.Items.Count; i++)
                        {
                            if (documentGroup1.Items[i].Caption.StartsWith("Settings"))
                            {
                                documentGroup1.SelectedTabIndex = i;
                                ((pnlSettings)documentGroup1.Items[i]).tcSettings.SelectedIndex = 2;
                                return;
                            }
                        }
                    }
                    // No open Settings tab was found, so a new one is opened on the same page,
                    // index 2.
                    pnlSettings add = new pnlSettings(model);
                    add.Caption = "Settings";
                    add.tcSettings.SelectedIndex = 2;
                    documentGroup1.Items.Add(add);
                    documentGroup1.SelectedTabIndex = documentGroup1.Items.Count - 1;
                }
                else
                {
                    pnlManualColorCoding manual = new pnlManualColorCoding(model);
                    manual.Caption = "Manual Color Coding";
                    documentGroup1.Items.Add(manual);
                    documentGroup1.SelectedTabIndex = documentGroup1.Items.Count - 1;

                    // With only one of the two paths set, the panel still opens, and the user is
                    // offered settings for the missing site. The return inside each loop skips any
                    // later prompt.
                    if (String.IsNullOrEmpty(model.Settings.StarsNotes) && MessageBox.Show("Your PokerStars notes file location is not configured.  You won't be able to save notes/colors for PokerStars players until you configure it.  Would you like to go to settings now?", "Configure?", MessageBoxButton.YesNo, MessageBoxImage.Question) == MessageBoxResult.Yes)
                    {
                        // An exact caption match is used here, whereas the block above uses
                        // StartsWith.
                        if (documentGroup1.Items.Where(d => d.Caption == "Settings").Count() > 0)
                        {
                            for (int i = 1; i < documentGroup1.Items.Count; i++)
                            {
                                if (documentGroup1.Items[i].Caption == "Settings")
                                {
                                    documentGroup1.SelectedTabIndex = i;
                                    ((pnlSettings)documentGroup1.Items[i]).tcSettings.SelectedIndex = 2;
                                    return;
                                }
                            }
                        }
                        pnlSettings add = new pnlSettings(model);
                        add.Caption = "Settings";
                        add.tcSettings.SelectedIndex = 2;
                        documentGroup1.Items.Add(add);
                        documentGroup1.SelectedTabIndex = documentGroup1.Items.Count - 1;
                    }
                    // This branch is reached only when at least one path is set, so at most one of
                    // the two site questions can appear. For example, with StarsNotes empty and
                    // FtpNotes set, only the first question is shown.
                    if (String.IsNullOrEmpty(model.Settings.FtpNotes) && MessageBox.Show("Your Full Tilt notes file location is not configured.  You won't be able to save notes/colors for Full Tilt players until you configure it.  Would you like to go to settings now?", "Configure?", MessageBoxButton.YesNo, MessageBoxImage.Question) == MessageBoxResult.Yes)
                    {
                        if (documentGroup1.Items.Where(d => d.Caption == "Settings").Count() > 0)
                        {
                            for (int i = 1; i < documentGroup1.Items.Count; i++)
                            {
                                if (documentGroup1.Items[i].Caption == "Settings")
                                {
                                    documentGroup1.SelectedTabIndex = i;
                                    ((pnlSettings)documentGroup1.Items[i]).tcSettings.SelectedIndex = 2;
                                    return;
                                }
                            }
                        }
                        pnlSettings add = new pnlSettings(model);
                        add.Caption = "Settings";
                        add.tcSettings.SelectedIndex = 2;
                        documentGroup1.Items.Add(add);
                        documentGroup1.SelectedTabIndex = documentGroup1.Items.Count - 1;
                    }
                }
            }
            catch (NonFatalException ex)
            {
                MessageBox.Show(ex.Message, "Error", MessageBoxButton.OK, MessageBoxImage.Hand);

            }

            catch (Exception ex)
            {
                ErrorHandler eh = new ErrorHandler(false, ex, "mnuManualColorCoding_Click");
                eh.ShowDialog();
            }
        }
        /// <summary>
        /// A fresh ReadDescription named New_Note_Definition opens in its own editor. It is written
        /// only when saved, and SaveAsCanExecute allows Save As for it because the tab is a
        /// pnlNoteEditor.
        /// </summary>
        private void mnuNewNoteDefinition_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                pnlNoteEditor editor = new pnlNoteEditor(model);
                editor.ReadDescription = new ReadDescription();
                editor.ReadDescription.Name = "New_Note_Definition";
                documentGroup1.Items.Add(editor);
                documentGroup1.SelectedTabIndex = documentGroup1.Items.Count - 1;
            }
            catch (NonFatalException ex)
            {
                MessageBox.Show(ex.Message, "Error", MessageBoxButton.OK, MessageBoxImage.Hand);

            }

            catch (Exception ex)
            {
                ErrorHandler eh = new ErrorHandler(false, ex, "mnuNewNoteDefinition_Click");
                eh.ShowDialog();
            }
        }

        private void mnuSynchronizeTilt_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                // This sync runs for Sites.FullTilt without an options dialog, and none of the
                // direction flags are set on the task here.
                ProcessTask task = new ProcessTask(null, ProcessTaskTypes.SyncClientColor, true, Sites.FullTilt);
                GlobalVariables.ProcessTasksNow(model, new List<ProcessTask> { task });
            }
            catch (NonFatalException ex)
            {
                MessageBox.Show(ex.Message, "Error", MessageBoxButton.OK, MessageBoxImage.Hand);

            }

            catch (Exception ex)
            {
                ErrorHandler eh = new ErrorHandler(false, ex, "mnuSynchronizeTilt_Click");
                eh.ShowDialog();
            }
        }

        private void mnuSynchronizeStars_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                // frmOptions is modal, and only a true result builds the task. Cancelling or
                // closing the dialog ends the handler without running anything.
                frmOptions options = new frmOptions(Sites.PokerStars);
                bool? dialogResult = options.ShowDialog();
                // A ShowDialog result of true already rules out null. The three checkboxes set
                // which directions the sync runs in.
                if (dialogResult == true && dialogResult != null)
                {
                    ProcessTask task = new ProcessTask(null, ProcessTaskTypes.SyncClientColor, true, Sites.PokerStars);
                    // Each checkbox becomes one direction flag on the task. A null IsChecked
                    // counts as false through the == true comparison.
                    task.IsCaddyToClient = options.cbCaddyToClient.IsChecked == true;
                    task.IsClientToManul = options.cbClientToManual.IsChecked == true;
                    task.IsManualToClient = options.cbManualToClient.IsChecked == true;
                    GlobalVariables.ProcessTasksNow(model, new List<ProcessTask> { task }); ;
                }
            }
            catch (NonFatalException ex)
            {
                MessageBox.Show(ex.Message, "Error", MessageBoxButton.OK, MessageBoxImage.Hand);

            }

            catch (Exception ex)
            {
                ErrorHandler eh = new ErrorHandler(false, ex, "mnuSynchronizeStars_Click");
                eh.ShowDialog();
            }
        }
        private void mnuSynchronizeOnGame_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                // Same flow as the Sites.PokerStars handler, with Sites.OnGame passed to the
                // dialog and the task.
                frmOptions options = new frmOptions(Sites.OnGame);
                bool? dialogResult = options.ShowDialog();
                if (dialogResult == true && dialogResult != null)
                {
                    ProcessTask task = new ProcessTask(null, ProcessTaskTypes.SyncClientColor, true, Sites.OnGame);
                    task.IsCaddyToClient = options.cbCaddyToClient.IsChecked == true;
                    task.IsClientToManul = options.cbClientToManual.IsChecked == true;
                    task.IsManualToClient = options.cbManualToClient.IsChecked == true;
                    GlobalVariables.ProcessTasksNow(model, new List<ProcessTask> { task }); ;
                }
            }
            catch (NonFatalException ex)
            {
                MessageBox.Show(ex.Message, "Error", MessageBoxButton.OK, MessageBoxImage.Hand);

            }

            catch (Exception ex)
            {
                ErrorHandler eh = new ErrorHandler(false, ex, "mnuSynchronizeStars_Click");
                eh.ShowDialog();
            }
        }
        private void mnuSynchronizeParty_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                // Same flow again, this time for Sites.PartyPoker.
                frmOptions options = new frmOptions(Sites.PartyPoker);
                bool? dialogResult = options.ShowDialog();
                if (dialogResult == true && dialogResult != null)
                {
                    ProcessTask task = new ProcessTask(null, ProcessTaskTypes.SyncClientColor, true, Sites.PartyPoker);
                    task.IsCaddyToClient = options.cbCaddyToClient.IsChecked == true;
                    task.IsClientToManul = options.cbClientToManual.IsChecked == true;
                    task.IsManualToClient = options.cbManualToClient.IsChecked == true;
                    GlobalVariables.ProcessTasksNow(model, new List<ProcessTask> { task }); ;
                }
            }
            catch (NonFatalException ex)
            {
                MessageBox.Show(ex.Message, "Error", MessageBoxButton.OK, MessageBoxImage.Hand);

            }

            catch (Exception ex)
            {
                ErrorHandler eh = new ErrorHandler(false, ex, "mnuSynchronizeParty_Click");
                eh.ShowDialog();
            }
        }

        private void mnuTestEnvironment_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                // ToList hands over a new list of every active definition, not just the selected
                // rows that mnuTestDefinition_Click passes.
                pnlTestEnvironment test = new pnlTestEnvironment(model, model.ActiveNoteDefinitions.ToList());
                test.Caption = "Test Environment";
                documentGroup1.Items.Add(test);
                documentGroup1.SelectedTabIndex = documentGroup1.Items.Count - 1;

            }
            catch (NonFatalException ex)
            {
                MessageBox.Show(ex.Message, "Error", MessageBoxButton.OK, MessageBoxImage.Hand);

            }

            catch (Exception ex)
            {
                ErrorHandler eh = new ErrorHandler(false, ex, "mnuTestEnvironment_Click");
                eh.ShowDialog();
            }
        }

        private void mnuSeek_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                // Only the first selected row is sought, even when several rows are selected.
                if (lbActiveNoteDefinitions.View.SelectedRows.Count == 0)
                {
                    return;
                }

                ReadDescription rd = (ReadDescription)lbActiveNoteDefinitions.View.SelectedRows[0];

                // The definition's own IsShowOpportunities value is passed to the seek panel.
                // Closing this tab later stops its hand processor in the closing handler.
                pnlSeek seek = new pnlSeek(model, rd, rd.IsShowOpportunities);
                documentGroup1.Items.Add(seek);
                documentGroup1.SelectedTabIndex = documentGroup1.Items.Count - 1;
            }
            catch (NonFatalException ex)
            {
                MessageBox.Show(ex.Message, "Error", MessageBoxButton.OK, MessageBoxImage.Hand);
            }
            catch (Exception ex)
            {
                ErrorHandler eh = new ErrorHandler(false, ex, "mnuSeek_Click");
                eh.ShowDialog();
            }
        }

        private void mnuAnalyze_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                if (lbActiveNoteDefinitions.View.SelectedRows.Count == 0)
                {
                    return;
                }

                // Like seek, only the first selected row is used. The caption carries the
                // definition name, and closing the tab calls CancelAll.
                ReadDescription rd = (ReadDescription)lbActiveNoteDefinitions.View.SelectedRows[0];

                pnlDefinitionAnalysis analysis = new pnlDefinitionAnalysis(rd);
                analysis.Caption = "Definition Analysis - " + rd.Name;
                documentGroup1.Items.Add(analysis);
                documentGroup1.SelectedTabIndex = documentGroup1.Items.Count - 1;
            }
            catch (NonFatalException ex)
            {
                MessageBox.Show(ex.Message, "Error", MessageBoxButton.OK, MessageBoxImage.Hand);
            }
            catch (Exception ex)
            {
                ErrorHandler eh = new ErrorHandler(false, ex, "mnuSeek_Click");
                eh.ShowDialog();
            }
        }
        private void mnuNotesFromFiles_Click(object sender, RoutedEventArgs e)
        {
            if (MessageBox.Show("This will import files from your file system.  You should only use this if you no longer have the files in your HEM or PT3 database.  The players in the imported hands must already exist in your database or no notes will be taken.  Continue?", "Question", MessageBoxButton.YesNo, MessageBoxImage.Question) == MessageBoxResult.Yes)
            {
                System.Windows.Forms.FolderBrowserDialog fd = new System.Windows.Forms.FolderBrowserDialog();
                // The task is built before the folder dialog opens, but it runs only when a folder
                // was chosen. Cancelling returns without running it.
                ProcessTask task = new ProcessTask(null, ProcessTaskTypes.ManualFileAppend, true, Sites.PokerStars);
                if (fd.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                {
                    task.Directory = fd.SelectedPath;
                }
                else
                {
                    return;
                }
                    GlobalVariables.ProcessTasksNow(model, new List<ProcessTask> { task }); ;

            }
        }

        private void mnuOpenFolder_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                // Hands DefinitionPath to Process.Start, which opens the folder in the shell's
                // default viewer.
                System.Diagnostics.Process.Start(model.DefinitionPath);
            }
            catch
            {

            }
        }

        private void mnuTerminal_Click(object sender, RoutedEventArgs e)
        {
            // Show rather than ShowDialog opens a modeless window, so each click adds another
            // terminal alongside this view.
            SQLTerminal s = new SQLTerminal(model);
            s.Show();
        }

        private void mnuTestActiveColorDefinition_Click(object sender, RoutedEventArgs e)
        {
            // The message only warns the user and does not return, so the test panel still opens
            // with an empty list.
            if (lbActiveColorDefinitions.View.SelectedRows.Count == 0)
            {
                MessageBox.Show("No color definitions are selected");
            }
            List<ColorDefinition> colors = new List<ColorDefinition>();
            foreach (ColorDefinition cd in lbActiveColorDefinitions.View.SelectedRows)
            {
                colors.Add(cd);
            }
            {
                // The extra braces only form a block. Every selected active color row is passed to
                // the test panel together with the model.
                pnlTestColorDefinitions test = new pnlTestColorDefinitions(colors, model);
                documentGroup1.Items.Add(test);
                documentGroup1.SelectedTabIndex = documentGroup1.Items.Count - 1;
            }
        }

        private void mnuPlayerNoteHistory_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                this.Cursor = Cursors.Wait;

                // The loop starts at 1 to skip the Start Page, so only one history tab is ever
                // opened and an existing one is focused. The wait cursor is reset on both paths.
                for (int i = 1; i < documentGroup1.Items.Count; i++)
                {
                    if (documentGroup1.Items[i].Caption.StartsWith("Player Note History"))
                    {
                        documentGroup1.SelectedTabIndex = i;
                        this.Cursor = Cursors.Arrow;
                        return;
                    }
                }
                pnlPlayerNoteHistory history = new pnlPlayerNoteHistory(model);
                history.Caption = "Player Note History";
                documentGroup1.Items.Add(history);
                documentGroup1.SelectedTabIndex = documentGroup1.Items.Count - 1;
                this.Cursor = Cursors.Arrow;

            }
            catch (NonFatalException ex)
            {
                MessageBox.Show(ex.Message, "Error", MessageBoxButton.OK, MessageBoxImage.Hand);

            }

            catch (Exception ex)
            {
                ErrorHandler eh = new ErrorHandler(false, ex, "mnuPlayerNoteHistory_Click");
                eh.ShowDialog();
            }
        }
        private void mnuSettings_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                // Settings follows the single-tab rule used for Filters and Player Note History:
                // an open tab whose caption starts with Settings is focused instead of opening a
                // second one.
                this.Cursor = Cursors.Wait;
                for (int i = 1; i < documentGroup1.Items.Count; i++)
                {
                    if (documentGroup1.Items[i].Caption.StartsWith("Settings"))
                    {
                        documentGroup1.SelectedTabIndex = i;
                        this.Cursor = Cursors.Arrow;
                        return;
                    }
                }
                pnlSettings settings = new pnlSettings(model);
                settings.Caption = "Settings";
                documentGroup1.Items.Add(settings);
                documentGroup1.SelectedTabIndex = documentGroup1.Items.Count - 1;
                this.Cursor = Cursors.Arrow;
                
            }
            catch (NonFatalException ex)
            {
                MessageBox.Show(ex.Message, "Error", MessageBoxButton.OK, MessageBoxImage.Hand);

            }

            catch (Exception ex)
            {
                ErrorHandler eh = new ErrorHandler(false, ex, "mnuSettings_Click");
                eh.ShowDialog();
            }
        }
        private void mnuRunSetupWizard_Click(object sender, RoutedEventArgs e)
        {

            // The wizard is modal, so LoadNoteDefinitions runs only after it closes and refreshes
            // the definition lists from the definition folder.
            frmWizard s = new frmWizard(model);
            s.ShowDialog();
            model.LoadNoteDefinitions();
        }

        private void mnuRemoveRedBackground_Click(object sender, RoutedEventArgs e)
        {
            if (MessageBox.Show("This will remove all the red backgrounds from your HEM notes.  IF YOU PUT THE RED BACKGROUNDS THERE FOR YOURSELF THEY WILL ALSO BE REMOVED.  THIS CANNOT BE UNDONE SO PLEASE BE CAREFUL.  Continue?", "Warning!!!!", MessageBoxButton.YesNo) == MessageBoxResult.Yes)
            {
                this.Cursor = Cursors.Wait;
                // The red backgrounds are removed on a pool thread so the UI does not block. The
                // completion message is sent back through the Dispatcher, because UI elements can
                // only be touched on their own thread.
                System.Threading.ThreadPool.QueueUserWorkItem(new WaitCallback(RemoveRedBackground));
            }
        }

        /// <summary>
        /// Runs on a pool thread. Each database whose IsHem is true is cast to HemPostgre and
        /// cleared in turn. An exception ends the loop, so later databases are left unchanged, and
        /// the error dialog is shown on the UI thread instead of the success message.
        /// </summary>
        private void RemoveRedBackground(object param)
        {
            try
            {
            // Only HEM databases carry the background, so other database types are skipped.
            foreach (AbstractPostgre ap in model.Databases)
            {
                if (ap.IsHem)
                {
                    ((HemPostgre)ap).RemoveRedBackground();
                }
            } 
            
            }
            catch (Exception ex)
            {
                Dispatcher.BeginInvoke(DispatcherPriority.Normal, (Action)delegate()
                {
                    this.Cursor = Cursors.Arrow;
                    ErrorHandler eh = new ErrorHandler(false, ex, "RemoveRedBackground");
                    eh.ShowDialog();
                });
                // The return keeps the success message below from being queued after an error has
                // been reported.
                return;
            }

            Dispatcher.BeginInvoke(DispatcherPriority.Normal, (Action)delegate()
            {
                this.Cursor = Cursors.Arrow;
                MessageBox.Show("The red background that NoteCaddy has added have been removed.", "Background removed");
            });
        }

        private void mnuReset_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                MessageBoxResult result = MessageBox.Show("Warning.  This will delete all notes generated by note caddy.  Are you sure you want to do this?", "WARNING!", MessageBoxButton.YesNo, MessageBoxImage.Question);
                if (result == MessageBoxResult.No)
                    return;
                this.Cursor = Cursors.Wait;
                // ResetNotes runs off the UI thread. The cursor is reset and the message is shown
                // by model_notesReset once the model raises notesReset.
                System.Threading.ThreadPool.QueueUserWorkItem(new WaitCallback(model.ResetNotes));

            }
            catch (NonFatalException ex)
            {
                MessageBox.Show(ex.Message, "Error", MessageBoxButton.OK, MessageBoxImage.Hand);

            }

            catch (Exception ex)
            {
                ErrorHandler eh = new ErrorHandler(false, ex, "mnuReset_Click");
                eh.ShowDialog();
            }
        }

        private void mnuRestore_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                if (MessageBox.Show("WARNING: All the notes in your database will be deleted and whatever is in your safe point will be all the notes you have after performing this process.  Continue?", "continue", MessageBoxButton.YesNo, MessageBoxImage.Question) == MessageBoxResult.Yes)
                {
                    frmRestoreFromSafePoint import = new frmRestoreFromSafePoint();
                    import.ShowDialog();
                }
            }
            catch (Exception ex)
            {
                
            }
        }

        /// <summary>
        /// Same flow as mnuTestActiveColorDefinition_Click: an empty selection only warns, then a
        /// color seek panel opens for the selected rows with Sites.PokerStars.
        /// </summary>
        private void mnuSeekActiveColorDefinition_Click(object sender, RoutedEventArgs e)
        {
            if (lbActiveColorDefinitions.View.SelectedRows.Count == 0)
            {
                MessageBox.Show("No color definitions are selected");
            }
            List<ColorDefinition> colors = new List<ColorDefinition>();
            foreach (ColorDefinition cd in lbActiveColorDefinitions.View.SelectedRows)
            {
                colors.Add(cd);
            }
            {
                pnlColorSeek colorSeek = new pnlColorSeek(model, colors, Sites.PokerStars);
                documentGroup1.Items.Add(colorSeek);
                documentGroup1.SelectedTabIndex = documentGroup1.Items.Count - 1;
            }
        }

        /// <summary>
        /// Identical to the handler above except that the color seek panel is opened for
        /// Sites.FullTilt.
        /// </summary>
        private void mnuSeekFTPActiveColorDefinition_Click(object sender, RoutedEventArgs e)
        {
            if (lbActiveColorDefinitions.View.SelectedRows.Count == 0)
            {
                MessageBox.Show("No color definitions are selected");
            }
            List<ColorDefinition> colors = new List<ColorDefinition>();
            foreach (ColorDefinition cd in lbActiveColorDefinitions.View.SelectedRows)
            {
                colors.Add(cd);
            }
            {
                pnlColorSeek colorSeek = new pnlColorSeek(model, colors, Sites.FullTilt);
                documentGroup1.Items.Add(colorSeek);
                documentGroup1.SelectedTabIndex = documentGroup1.Items.Count - 1;
            }
        }

        


        /// <summary>
        /// Saves the layout once more when the model terminates, so changes made after the last
        /// timer tick are kept.
        /// </summary>
        void model_terminating(object sender, EventArgs e)
        {
            SaveLayout();
        }

        /// <summary>
        /// Layout saving runs every minute from tmrSave and again on model termination. Failures
        /// are ignored, so a locked or missing output folder does not interrupt the user.
        /// </summary>
        private void SaveLayout()
        {
            try
            {
                // These three file names are the ones LoadLayout reads when the control is built,
                // so a name changed here must be changed there too.
                lbActiveNoteDefinitions.SaveLayoutToXml(model.OutputPath + "\\noteDefinitionsLayout.xml");
                lbActiveColorDefinitions.SaveLayoutToXml(model.OutputPath + "\\colorDefinitionsLayout.xml");
                dockManager1.SaveLayoutToXml(model.OutputPath + "\\caddylayout.xml");
            }
            catch
            {

            }
        }
        /// <summary>
        /// The count is read inside the Dispatcher callback, so the start page shows the number of
        /// pending tasks at the time the callback runs, not when the event fired.
        /// </summary>
        void PendingTaskManager_pendingTasksUpdated(object sender, EventArgs e)
        {
            Dispatcher.BeginInvoke(DispatcherPriority.Normal, (Action)delegate()
            {
                startPage.SetTaskAmount(GlobalVariables.PendingTaskManager.PendingTasks.Count);
            });
        }

        private void lbActiveNoteDefinitions_MouseDoubleClick(object sender, MouseButtonEventArgs e)
        {
            ModifyActiveDefinitions();
        }

        private void lbActiveColorDefinitions_MouseDoubleClick(object sender, MouseButtonEventArgs e)
        {
            ModifyColorDefinitions();
        }

        private void ModifyActiveDefinitions()
        {
            try
            {
                // A negative focused handle means no data row is focused, for example when a group
                // row or nothing is focused, and then no editors open.
                if (lbActiveNoteDefinitions.View.FocusedRowHandle >= 0)
                {
                    // Matching ignores the unsaved marker. For example, a row named Flop_Bet
                    // matches an open tab captioned Flop_Bet* because the star is stripped before
                    // comparing.
                    foreach (ReadDescription rd in lbActiveNoteDefinitions.View.SelectedRows)
                    {
                        // Editor tabs are matched by their caption with the "*" unsaved marker
                        // stripped, compared against the definition name. An existing tab is
                        // focused only when one row is selected. With several rows selected, the
                        // already-open ones are skipped.
                        if (documentGroup1.Items.Where(d => d.Caption.Replace("*", "") == rd.Name.ToString()).Count() > 0)
                        {
                            if (lbActiveNoteDefinitions.View.SelectedRows.Count == 1)
                            {
                                for (int i = 1; i < documentGroup1.Items.Count; i++)
                                {
                                    if (documentGroup1.Items[i].Caption.Replace("*", "") == rd.Name.ToString())
                                    {
                                        documentGroup1.SelectedTabIndex = i;
                                        return;
                                    }
                                }
                            }
                        }
                        else
                        {
                            // A definition with no open tab gets a new editor bound to the same
                            // ReadDescription object that the grid row holds.
                            pnlNoteEditor editor = new pnlNoteEditor(model);
                            editor.ReadDescription = rd;

                            documentGroup1.Items.Add(editor);
                        }
                    }
                    // After the loop, the last tab is selected. When nothing new was added, that
                    // may be an unrelated tab.
                    documentGroup1.SelectedTabIndex = documentGroup1.Items.Count - 1;
                }
            }
            catch (NonFatalException ex)
            {
                MessageBox.Show(ex.Message, "Error", MessageBoxButton.OK, MessageBoxImage.Hand);

            }

            catch (Exception ex)
            {
                ErrorHandler eh = new ErrorHandler(false, ex, "modifying note definition");
                eh.ShowDialog();
            }
        }

        private void ModifyInactiveDefinitions()
        {
            try
            {
                // Works like ModifyActiveDefinitions but reads SelectedItems of the inactive list,
                // and needs no focused-row check. An empty selection returns at once.
                if (lbInactiveNoteDefinitions.SelectedItems.Count == 0)
                {
                    return;
                }

                foreach (ReadDescription rd in lbInactiveNoteDefinitions.SelectedItems)
                {
                    if (documentGroup1.Items.Where(d => d.Caption.Replace("*","") == rd.Name.ToString()).Count() > 0)
                    {
                        if (lbInactiveNoteDefinitions.SelectedItems.Count == 1)
                        {
                            for (int i = 1; i < documentGroup1.Items.Count; i++)
                            {
                                if (documentGroup1.Items[i].Caption.Replace("*", "") == rd.Name.ToString())
                                {
                                    documentGroup1.SelectedTabIndex = i;
                                    return;
                                }
                            }
                        }
                    }
                    else
                    {
                        pnlNoteEditor editor = new pnlNoteEditor(model);
                        editor.ReadDescription = rd;
                        documentGroup1.Items.Add(editor);
                    }
                }

                documentGroup1.SelectedTabIndex = documentGroup1.Items.Count - 1;

            }
            catch (NonFatalException ex)
            {
                MessageBox.Show(ex.Message, "Error", MessageBoxButton.OK, MessageBoxImage.Hand);

            }

            catch (Exception ex)
            {
                ErrorHandler eh = new ErrorHandler(false, ex, "modifying note definition");
                eh.ShowDialog();
            }
        }

        private void ModifyColorDefinitions()
        {
            try
            {
                // Color definitions follow the same open-or-focus pattern. For example, a
                // definition with Description Fish and SubDescription Loose matches a tab
                // captioned Fish - Loose*.
                if (lbActiveColorDefinitions.View.SelectedRows.Count == 0)
                {
                    return;
                }

                foreach (ColorDefinition def in lbActiveColorDefinitions.View.SelectedRows)
                {
                    // Color editor tabs are identified by the caption "Description -
                    // SubDescription", so two definitions with the same pair share a single tab.
                    if (documentGroup1.Items.Where(d => d.Caption.Replace("*", "") ==def.Description+" - "+def.SubDescription).Count() > 0)
                    {
                        if (lbActiveColorDefinitions.View.SelectedRows.Count == 1)
                        {
                            for (int i = 1; i < documentGroup1.Items.Count; i++)
                            {
                                if (documentGroup1.Items[i].Caption.Replace("*", "") == def.Description + " - " + def.SubDescription)
                                {
                                    documentGroup1.SelectedTabIndex = i;
                                    return;
                                }
                            }
                        }
                    }
                    else
                    {
                        pnlColorDefinition editor = new pnlColorDefinition();
                        editor.colorDefinition.SelectedDefinition = def;
                        documentGroup1.Items.Add(editor);
                    }
                }
                documentGroup1.SelectedTabIndex = documentGroup1.Items.Count - 1;
            }
            catch (NonFatalException ex)
            {
                MessageBox.Show(ex.Message, "Error", MessageBoxButton.OK, MessageBoxImage.Hand);

            }

            catch (Exception ex)
            {
                ErrorHandler eh = new ErrorHandler(false, ex, "modifying color definition");
                eh.ShowDialog();
            }
        }

        private void mnuActivateInActiveDefinition_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                // The selection is copied before any SetDefinitionActive call, so the loop walks a
                // fixed list whatever those calls do to the bound lists.
                List<ReadDescription> descriptions = new List<ReadDescription>();
                foreach (ReadDescription rd in lbInactiveNoteDefinitions.SelectedItems)
                {
                    descriptions.Add(rd);
                }

                foreach (ReadDescription rd in descriptions)
                {
                    model.SetDefinitionActive(rd);
                }
            }
            catch (Exception ex)
            {
                ErrorHandler eh = new ErrorHandler(false, ex, "mnuActivateInActiveDefinition_Click");
                eh.ShowDialog();
            }
        }

        private void lbInactiveNoteDefinitions_MouseDoubleClick(object sender, MouseButtonEventArgs e)
        {
            ModifyInactiveDefinitions();
        }
        private void mnuInactivateActiveDefinition_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                // As in the activate handler, the selected active rows are copied first, so
                // SetDefinitionInactive never runs while the grid selection is being enumerated.
                List<ReadDescription> descriptions = new List<ReadDescription>();
                foreach (ReadDescription rd in lbActiveNoteDefinitions.View.SelectedRows)
                {
                    descriptions.Add(rd);
                }

                foreach (ReadDescription rd in descriptions)
                {
                    model.SetDefinitionInactive(rd);
                }
            }
            catch (Exception ex)
            {
                ErrorHandler eh = new ErrorHandler(false, ex, "mnuInactivateActiveDefinition_Click");
                eh.ShowDialog();
            }
        }



        private void SaveExecuted(object sender, ExecutedRoutedEventArgs e)
        {
            try
            {
                // The culture change lasts on the UI thread after this save, not just during it.
                // The FormatException handler below depends on this en-US parsing.
                Thread.CurrentThread.CurrentCulture = new CultureInfo("en-US");

                // Only the panel type that is currently selected is saved. Other open editors keep
                // their unsaved changes.
                if (documentGroup1.SelectedItem.GetType() == typeof(pnlNoteEditor))
                {
                    // SaveCanExecute rules out the Start Page, so SelectedItem here is one of the
                    // opened tabs.
                    ReadDescription rd = ((pnlNoteEditor)documentGroup1.SelectedItem).ReadDescription;

                    string originalName = ((pnlNoteEditor)documentGroup1.SelectedItem).OriginalName;

                    model.SaveDefinition(rd, originalName);
                    // OriginalName is updated after the save, so the next save treats the trimmed
                    // new name as the stored file. A rename therefore replaces the old file
                    // instead of leaving a copy behind.
                    lbActiveNoteDefinitions.RefreshData();
                    ((pnlNoteEditor)documentGroup1.SelectedItem).IsChanged = false;
                    ((pnlNoteEditor)documentGroup1.SelectedItem).OriginalName = rd.Name.Trim();
                }

                if (documentGroup1.SelectedItem.GetType() == typeof(pnlSettings))
                {
                    ((pnlSettings)documentGroup1.SelectedItem).Save();
                }

                if (documentGroup1.SelectedItem.GetType() == typeof(pnlFilters))
                {
                    ((pnlFilters)documentGroup1.SelectedItem).Save();
                }

                if (documentGroup1.SelectedItem.GetType() == typeof(pnlColorDefinition))
                {
                    pnlColorDefinition editor = (pnlColorDefinition)documentGroup1.SelectedItem;

                    ColorDefinition cd = editor.colorDefinition.SelectedDefinition;

                    // Entries are swapped by ID in both ColorManager.Definitions and
                    // ActiveColorDefinitions, so the grid updates before LoadColorDefinitions
                    // rebuilds the lists.
                    if (model.ColorManager.Definitions.Where(d => d.ID == cd.ID).Count() > 0)
                    {
                        ColorDefinition cdef = model.ColorManager.Definitions.First(d => d.ID == cd.ID);
                        model.ColorManager.Definitions.Remove(cdef);
                        model.ActiveColorDefinitions.Remove(cdef);
                        cdef = cd;
                        model.ColorManager.Definitions.Add(cdef);
                        model.ActiveColorDefinitions.Add(cdef);
                    }

                    else
                    {
                        model.ColorManager.Definitions.Add(cd);
                        model.ActiveColorDefinitions.Add(cd);
                    }
                    editor.colorDefinition.IsChanged = false;
                    model.ColorManager.Save();
                    model.LoadColorDefinitions();
                    
                }

                if (documentGroup1.SelectedItem.GetType() == typeof(pnlAliasEditor))
                {
                    pnlAliasEditor tab = (pnlAliasEditor)documentGroup1.SelectedItem;
                    tab.SaveAliases();
                }


            }
            catch (NonFatalException ex)
            {
                MessageBox.Show(ex.Message, "Error", MessageBoxButton.OK, MessageBoxImage.Hand);

            }

            catch (FormatException)
            {
                // A FormatException here usually comes from a decimal comma, which the en-US
                // parsing set above rejects.
                MessageBox.Show("You must enter numeric values in the format 1.23.  1,23 won't work");
            }
            catch (Exception ex)
            {
                ErrorHandler eh = new ErrorHandler(false, ex, "saving");
                eh.ShowDialog();
            }
        }

        private void SaveAsExecuted(object sender, ExecutedRoutedEventArgs e)
        {
            try
            {
                // Only note editors support Save As, matching SaveAsCanExecute. SaveDefinitionAs
                // gets no original name, and OriginalName is then set to the trimmed new name, so
                // a later Save targets the new copy.
                if (documentGroup1.SelectedItem.GetType() == typeof(pnlNoteEditor))
                {
                    ReadDescription rd = ((pnlNoteEditor)documentGroup1.SelectedItem).ReadDescription;

                    model.SaveDefinitionAs(rd);
                    lbActiveNoteDefinitions.RefreshData();
                    ((pnlNoteEditor)documentGroup1.SelectedItem).IsChanged = false;
                    ((pnlNoteEditor)documentGroup1.SelectedItem).OriginalName = rd.Name.Trim();
                }
            }
            catch (NonFatalException ex)
            {
                MessageBox.Show(ex.Message, "Error", MessageBoxButton.OK, MessageBoxImage.Hand);

            }

            catch (Exception ex)
            {
                ErrorHandler eh = new ErrorHandler(false, ex, "save new executed");
                eh.ShowDialog();
            }

        }

        private void SaveCanExecute(object sender, CanExecuteRoutedEventArgs e)
        {
            // Tab 0 is the Start Page, which has nothing to save.
            e.CanExecute = documentGroup1.SelectedTabIndex == 0 ? false : true;
        }

        private void SaveAsCanExecute(object sender, CanExecuteRoutedEventArgs e)
        {
            // Save As exists only for note definitions, matched by the type name.
            e.CanExecute = documentGroup1.SelectedItem.GetType().ToString().Contains("pnlNoteEditor") ? true : false;
        }

        /// <summary>
        /// Called once from the constructor, before BindDefinitions. The File.Exists checks skip
        /// missing files, so a first run keeps the layout defined in XAML.
        /// </summary>
        private void LoadLayout()
        {
            try
            {

                // Each layout file is restored on its own and its errors are ignored, so a corrupt
                // or outdated file falls back to the XAML default without blocking the other
                // layouts.
                if (File.Exists(model.OutputPath + "\\caddylayout.xml")) 
                {
                    try
                    {
                        dockManager1.RestoreLayoutFromXml(model.OutputPath + "\\caddylayout.xml");
                    }
                    catch
                    {

                    }
                }
                if (File.Exists(model.OutputPath + "\\noteDefinitionsLayout.xml"))
                {
                    try
                    {
                        lbActiveNoteDefinitions.RestoreLayoutFromXml(model.OutputPath + "\\noteDefinitionsLayout.xml");
                    }
                    catch
                    {

                    }

                }
                if (File.Exists(model.OutputPath + "\\colorDefinitionsLayout.xml"))
                {
                    try
                    {
                        lbActiveColorDefinitions.RestoreLayoutFromXml(model.OutputPath + "\\colorDefinitionsLayout.xml");
                    }
                    catch
                    {

                    }

                }

            }
            catch
            {

            }
        }
    }
}
