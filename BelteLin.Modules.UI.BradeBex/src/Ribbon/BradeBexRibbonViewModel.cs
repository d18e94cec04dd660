/*
 * Supplies the data behind ribbon buttons: each public static property builds a ButtonData with a
 * label, tooltip, small and large image URIs, a key tip and a DelegateCommand, the first time it
 * is read. Each getter caches the instance in one shared dictionary under one lock, so later reads
 * return the same object. Each command pairs a private Executed handler with a CanExecute
 * predicate. The handlers reach application state through Singletons: the Unity container resolves
 * the current-hand view model, the main view model and the main view; PokerManager supplies the
 * active report, players and database context; EventAggregator publishes settings, report and
 * database events. Several predicates depend on whether a game is loaded or on which tab is
 * selected.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using Unity;
using BelteLin.Infrastructure;
using BelteLin.Infrastructure.Controls.Ribbon;
using BelteLin.Infrastructure.Events.Analysis;
using BelteLin.Infrastructure.Interfaces.Poker;
using BelteLin.Infrastructure.Utilities;
using BelteLin.Infrastructure.Controls.Settings;
using BelteLin.Infrastructure.Events.Configuration;
using BelteLin.Modules.Services.Configuration.Interfaces;
using BelteLin.Modules.UI.BradeBex.Interfaces;
using BelteLin.Modules.UI.BradeBex.Settings;
using BradeBex.Interfaces.Poker;
using BradeBex.Utilities;
using System.Xml.Linq;
using BelteLin.Modules.UI.BradeBex.CustomHand;

namespace BelteLin.Modules.UI.BradeBex.Ribbon
{
    /// <summary>
    /// Static, so the cache and the lock are shared by every caller for the life of the application
    /// domain. No instance is ever created, and nothing is reset between reads.
    /// </summary>
    public static class BradeBexRibbonViewModel
    {
        private const string helpFooterTitle = "Press F1 for more help.";

        /// <summary>
        /// Guards dataCollection. Every getter holds this lock across the check, the insert and the
        /// read-back, so two threads reading the same property at once cannot both create a
        /// ButtonData and store different instances.
        /// </summary>
        private static object lockObject = new object();

        /// <summary>
        /// Maps a cache key to the ControlData built for it. Nothing shown removes entries, so each
        /// property keeps returning its first instance, and that instance's command. Keys must
        /// differ between properties: two getters sharing a key would both return whichever
        /// instance was created first.
        /// </summary>
        private static Dictionary<string, ControlData> dataCollection = new Dictionary<string, ControlData>();

        /// <summary>
        /// Lazily created settings button. The first read builds and stores it; every later read
        /// finds the key and returns the stored object, so bindings and key tips see one stable
        /// instance.
        /// </summary>
        public static ControlData ShowSettings
        {
            get
            {
                ControlData controlData;

                lock (lockObject)
                {
                    const string key = "ShowSettings";

                    // Only the first read for this key reaches the initializer. Every later read
                    // skips straight to the lookup below.
                    if (false == dataCollection.ContainsKey(key))
                    {
                        controlData = new ButtonData
                        {
                            Label = "Settings",
                            ToolTipTitle = "Show settings",
                            ToolTipDescription = "Show settings.",
                            SmallImage = new Uri(@"/BelteLin.Infrastructure;Component/Resources/Images/OptionsSmall.png", UriKind.Relative),
                            LargeImage = new Uri(@"/BelteLin.Infrastructure;Component/Resources/Images/OptionsLarge.png", UriKind.Relative),
                            Command = new DelegateCommand(ShowSettingsExecuted, ShowSettingsCanExecute),
                            KeyTip = "T"
                        };

                        // The indexer assignment would replace an existing entry, but it is
                        // reached only when the key is absent, so an existing instance is never
                        // replaced.
                        dataCollection[key] = controlData;
                    }

                    // Reads back from the dictionary on both paths, the new and the cached one, so
                    // the getter has a single exit that returns the stored instance.
                    controlData = dataCollection[key];
                }

                // Returned outside the lock. The object itself is not guarded after this point,
                // only its creation.
                return controlData;
            }
        }

        /// <summary>
        /// Opens the settings dialog modally with a fresh SettingsViewModel, giving it the
        /// application icon and the main window's Owner as its owner.
        /// </summary>
        private static void ShowSettingsExecuted()
        {
            Window settingsDialog = new SettingsDialog(new SettingsViewModel())
            {
                Icon = AppHelper.AppIcon.ToImageSource(),
                Owner = Application.Current.MainWindow.Owner
            };
            // ShowDialog blocks until the dialog closes, so the event below is published only
            // after the dialog is gone, whether the user accepted or cancelled.
            settingsDialog.ShowDialog();

            // Published with a null payload. Subscribers learn that the dialog closed, but not its
            // result.
            Singletons.EventAggregator.GetEvent<SettingsDialogClosedEvent>().Publish(null);
        }

        /// <summary>
        /// Always enabled: the predicate returns true unconditionally.
        /// </summary>
        private static bool ShowSettingsCanExecute()
        {
            return (true);
        }

        /// <summary>
        /// Same lazy, locked pattern as ShowSettings, cached under its own key. Its command is
        /// built from ShowTournamentHandsExecuted and ShowTournamentHandsCanExecute.
        /// </summary>
        public static ControlData ShowTournamentHands
        {
            get
            {
                ControlData controlData;

                lock (lockObject)
                {
                    const string key = "ShowTournamentHands";

                    if (false == dataCollection.ContainsKey(key))
                    {
                        controlData = new ButtonData
                        {
                            Label = "Tournaments",
                            ToolTipTitle = "Show tournament hands",
                            ToolTipDescription = "Show tournament hand histories.",
                            SmallImage = new Uri(@"/BelteLin.Modules.UI.BradeBex;Component/Resources/Images/TournamentSmall.png", UriKind.Relative),
                            LargeImage = new Uri(@"/BelteLin.Modules.UI.BradeBex;Component/Resources/Images/TournamentLarge.png", UriKind.Relative),
                            Command = new DelegateCommand(ShowTournamentHandsExecuted, ShowTournamentHandsCanExecute),
                            KeyTip = "T"
                        };

                        dataCollection[key] = controlData;
                    }

                    controlData = dataCollection[key];
                }

                return controlData;
            }
        }

        private static void ShowTournamentHandsExecuted()
        {

        }

        /// <summary>
        /// Returns true unconditionally, so the command always reports that it can run.
        /// </summary>
        private static bool ShowTournamentHandsCanExecute()
        {
            return (true);
        }

        /// <summary>
        /// Lazily created, cached button whose command pairs ShowCustomHandsExecuted with
        /// ShowCustomHandsCanExecute.
        /// </summary>
        public static ControlData ShowCustomHands
        {
            get
            {
                ControlData controlData;

                lock (lockObject)
                {
                    const string key = "ShowCustomHands";

                    if (false == dataCollection.ContainsKey(key))
                    {
                        controlData = new ButtonData
                        {
                            Label = "Custom",
                            ToolTipTitle = "Custom hands",
                            ToolTipDescription = "Manually create custom hands.",
                            SmallImage = new Uri(@"/BelteLin.Modules.UI.BradeBex;Component/Resources/Images/CustomHandSmall.png", UriKind.Relative),
                            LargeImage = new Uri(@"/BelteLin.Modules.UI.BradeBex;Component/Resources/Images/CustomHandLarge.png", UriKind.Relative),
                            Command = new DelegateCommand(ShowCustomHandsExecuted, ShowCustomHandsCanExecute),
                            KeyTip = "T"
                        };

                        dataCollection[key] = controlData;
                    }

                    controlData = dataCollection[key];
                }

                return controlData;
            }
        }

        private static void ShowCustomHandsExecuted()
        {

        }

        /// <summary>
        /// Returns true unconditionally.
        /// </summary>
        private static bool ShowCustomHandsCanExecute()
        {
            return (true);
        }

        /// <summary>
        /// Lazily created, cached button whose command pairs ShowGeneratedHandsExecuted with
        /// ShowGeneratedHandsCanExecute.
        /// </summary>
        public static ControlData ShowGeneratedHands
        {
            get
            {
                ControlData controlData;

                lock (lockObject)
                {
                    const string key = "ShowGeneratedHands";

                    if (false == dataCollection.ContainsKey(key))
                    {
                        controlData = new ButtonData
                        {
                            Label = "Generated",
                            ToolTipTitle = "Generated hands",
                            ToolTipDescription = "Create computer generated hands.",
                            SmallImage = new Uri(@"/BelteLin.Modules.UI.BradeBex;Component/Resources/Images/GeneratedHandsSmall.png", UriKind.Relative),
                            LargeImage = new Uri(@"/BelteLin.Modules.UI.BradeBex;Component/Resources/Images/GeneratedHandsLarge.png", UriKind.Relative),
                            Command = new DelegateCommand(ShowGeneratedHandsExecuted, ShowGeneratedHandsCanExecute),
                            KeyTip = "T"
                        };

                        dataCollection[key] = controlData;
                    }

                    controlData = dataCollection[key];
                }

                return controlData;
            }
        }

        private static void ShowGeneratedHandsExecuted()
        {

        }

        /// <summary>
        /// Returns true unconditionally.
        /// </summary>
        private static bool ShowGeneratedHandsCanExecute()
        {
            return (true);
        }

        /// <summary>
        /// Lazily created, cached button with key tip "Q". Its command uses QuizModeExecuted and
        /// QuizModeCanExecute.
        /// </summary>
        public static ControlData QuizMode
        {
            get
            {
                ControlData controlData;

                lock (lockObject)
                {
                    const string key = "QuizMode";

                    if (false == dataCollection.ContainsKey(key))
                    {
                        controlData = new ButtonData
                        {
                            Label = "Quiz Mode",
                            ToolTipTitle = "Quiz mode",
                            ToolTipDescription = "Turn the quiz mode on or off.",
                            SmallImage = new Uri(@"/BelteLin.Modules.UI.BradeBex;Component/Resources/Images/QuizModeSmall.png", UriKind.Relative),
                            LargeImage = new Uri(@"/BelteLin.Modules.UI.BradeBex;Component/Resources/Images/QuizModeLarge.png", UriKind.Relative),
                            Command = new DelegateCommand(QuizModeExecuted, QuizModeCanExecute),
                            KeyTip = "Q"
                        };

                        dataCollection[key] = controlData;
                    }

                    controlData = dataCollection[key];
                }

                return controlData;
            }
        }

        private static void QuizModeExecuted()
        {

        }

        /// <summary>
        /// Returns true unconditionally.
        /// </summary>
        private static bool QuizModeCanExecute()
        {
            return (true);
        }

        #region Hand Selection

        /// <summary>
        /// Button that steps back through hands. Its command delegates to the current-hand view
        /// model, which the container resolves on each call.
        /// </summary>
        public static ControlData PreviousHand
        {
            get
            {
                ControlData controlData;

                lock (lockObject)
                {
                    const string key = "PreviousHand";

                    if (false == dataCollection.ContainsKey(key))
                    {
                        controlData = new ButtonData
                        {
                            Label = "Previous",
                            ToolTipTitle = "Previous Hand",
                            ToolTipDescription = "Move to the previous hand.",
                            SmallImage = new Uri(@"/BelteLin.Infrastructure;Component/Resources/Images/PreviousSmall.png", UriKind.Relative),
                            LargeImage = new Uri(@"/BelteLin.Infrastructure;Component/Resources/Images/PreviousLarge.png", UriKind.Relative),
                            Command = new DelegateCommand(PreviousHandExecuted, PreviousHandCanExecute),
                            KeyTip = "PH"
                        };

                        dataCollection[key] = controlData;
                    }

                    controlData = dataCollection[key];
                }

                return controlData;
            }
        }

        private static void PreviousHandExecuted()
        {
            // Resolved from the Unity container at click time rather than captured when the button
            // is built, so the command acts on whatever instance the container hands out now.
            ICurrentHandViewModel viewModel = Singletons.Container.Resolve<ICurrentHandViewModel>();
            // Moving to the previous hand is left entirely to the view model; this handler only
            // forwards the request.
            viewModel.SelectPreviousHand();
        }

        /// <summary>
        /// The button is enabled exactly when the view model reports a previous hand, so it is
        /// disabled at the first hand.
        /// </summary>
        private static bool PreviousHandCanExecute()
        {
            ICurrentHandViewModel viewModel = Singletons.Container.Resolve<ICurrentHandViewModel>();
            return viewModel.HasPreviousHand;
        }
        #endregion Hand Selection

        #region Next Hand

        /// <summary>
        /// Mirror of PreviousHand for forward navigation. It is cached under the key "NextHand"
        /// with key tip "NH".
        /// </summary>
        public static ControlData NextHand
        {
            get
            {
                ControlData controlData;

                lock (lockObject)
                {
                    const string key = "NextHand";

                    if (false == dataCollection.ContainsKey(key))
                    {
                        controlData = new ButtonData
                        {
                            Label = "Next",
                            ToolTipTitle = "Next Hand",
                            ToolTipDescription = "Move to the next hand.",
                            SmallImage = new Uri(@"/BelteLin.Infrastructure;Component/Resources/Images/NextSmall.png", UriKind.Relative),
                            LargeImage = new Uri(@"/BelteLin.Infrastructure;Component/Resources/Images/NextLarge.png", UriKind.Relative),
                            Command = new DelegateCommand(NextHandExecuted, NextHandCanExecute),
                            KeyTip = "NH"
                        };

                        dataCollection[key] = controlData;
                    }

                    controlData = dataCollection[key];
                }

                return controlData;
            }
        }

        private static void NextHandExecuted()
        {
            // Resolves the view model on each click, as PreviousHandExecuted does, and forwards
            // the request to SelectNextHand.
            ICurrentHandViewModel viewModel = Singletons.Container.Resolve<ICurrentHandViewModel>();
            viewModel.SelectNextHand ();
        }

        /// <summary>
        /// Enabled only while the view model reports a following hand, so the button is disabled at
        /// the last hand.
        /// </summary>
        private static bool NextHandCanExecute()
        {
           ICurrentHandViewModel viewModel = Singletons.Container.Resolve<ICurrentHandViewModel>();
           return viewModel.HasNextHand;
        }
        #endregion Next Hand

        #region Edit/View Hand

        /// <summary>
        /// Button that opens the custom hand editor, seeded with the current hand when one is
        /// loaded.
        /// </summary>
        public static ControlData Customize
        {
            get
            {
                ControlData controlData;

                lock (lockObject)
                {
                    const string key = "Customize";

                    if (false == dataCollection.ContainsKey(key))
                    {
                        controlData = new ButtonData
                        {
                            Label = "Customize",
                            ToolTipTitle = "Customize",
                            ToolTipDescription = "Customize the current hand.",
                            SmallImage = new Uri(@"/BelteLin.Modules.UI.BradeBex;Component/Resources/Images/CustomizeSmall.png", UriKind.Relative),
                            LargeImage = new Uri(@"/BelteLin.Modules.UI.BradeBex;Component/Resources/Images/CustomizeLarge.png", UriKind.Relative),
                            Command = new DelegateCommand(CustomizeExecuted, CustomizeCanExecute),
                            KeyTip = "CU"
                        };

                        dataCollection[key] = controlData;
                    }

                    controlData = dataCollection[key];
                }

                return controlData;
            }
        }

        /// <summary>
        /// Runs in a fixed order: read the loaded hand, edit it in a modal window, switch to the
        /// current-hand tab, then replace the game. Nothing changes unless the window returns true.
        /// </summary>
        private static void CustomizeExecuted()
        {
            ICurrentHandViewModel viewModel = Singletons.Container.Resolve<ICurrentHandViewModel>();
            // Passes null when no hand is loaded. Otherwise passes the loaded hand's HandDetails.
            XElement originalHand = viewModel.Game != null ? viewModel.Game.HandDetails : null;

            // The window receives the original hand XML, or null, which lets a hand be built
            // without one loaded. CustomizeCanExecute always returns true, so this path is
            // reachable with no game.
            CustomHandWindow window = new CustomHandWindow(originalHand);
            // The editor is owned by the window that hosts the first entry of
            // Application.Current.Windows, so at least one application window must exist.
            window.Owner = Window.GetWindow(Application.Current.Windows[0]);
            // ShowDialog returns a nullable bool. Only true continues; false, or null when the
            // window closes without a DialogResult, leaves the current game untouched.
            bool? result = window.ShowDialog();
            if (result == true && result.HasValue)
            {
                // The main view is resolved only after acceptance, because it is needed only to
                // switch tabs.
                IBradeBexView view = Singletons.Container.Resolve<IBradeBexView>();
                // Finds the tab whose Name, lower-cased, equals "currenthand", so "CurrentHand"
                // matches. Cast<TabItem> requires every item in the tab control to be a TabItem,
                // or it throws. FirstOrDefault yields null when no tab matches.
                TabItem currenthandTab = view.BradeBexTabControl.Items.Cast<TabItem>().Where(ti => { return "currenthand" == ti.Name.ToLower(); }).FirstOrDefault();
                if (currenthandTab != null)
                {
                    // Switching tabs happens before the game is replaced, and only if the tab was
                    // found. A missing tab skips the switch but the game is still replaced.
                    view.BradeBexTabControl.SelectedItem = currenthandTab;
                }
                // Replaces the current game with the hand parsed from the editor's hand history
                // text, flagged as a custom hand.
                viewModel.Game = CurrentHand.CurrentHandViewModel.ParseFlagged(window.HandHistory, GameFlags.CustomGame);
            }
        }

        /// <summary>
        /// Returns true unconditionally, so the editor can always be opened.
        /// </summary>
        private static bool CustomizeCanExecute()
        {
            return (true);
        }

        /// <summary>
        /// Button that copies the stored hand history of the loaded game to the clipboard as text.
        /// </summary>
        public static ControlData Copy
        {
            get
            {
                ControlData controlData;

                lock (lockObject)
                {
                    const string key = "Copy";

                    if (false == dataCollection.ContainsKey(key))
                    {
                        controlData = new ButtonData
                        {
                            Label = "Copy",
                            ToolTipTitle = "Copy",
                            ToolTipDescription = "Copy the current hand history to the clipboard.",
                            SmallImage = new Uri(@"/BelteLin.Modules.UI.BradeBex;Component/Resources/Images/CopySmall.png", UriKind.Relative),
                            LargeImage = new Uri(@"/BelteLin.Modules.UI.BradeBex;Component/Resources/Images/CopyLarge.png", UriKind.Relative),
                            Command = new DelegateCommand(CopyExecuted, CopyCanExecute),
                            KeyTip = "C"
                        };

                        dataCollection[key] = controlData;
                    }

                    controlData = dataCollection[key];
                }

                return controlData;
            }
        }

        /// <summary>
        /// Looks the hand up in the database by game number rather than rebuilding text from the
        /// in-memory game.
        /// </summary>
        private static void CopyExecuted()
        {
            ICurrentHandViewModel viewModel = Singletons.Container.Resolve<ICurrentHandViewModel>();
            // Stays 0 if parsing fails, but it is only used inside the branch where TryParse
            // succeeded.
            long gameNumber = 0;
            // Requires a loaded game whose Name parses as a long. For example, a Name of
            // "123456789" gives 123456789, while a name with letters fails TryParse and nothing is
            // copied.
            if (viewModel.Game != null &&
                long.TryParse(viewModel.Game.Name, out gameNumber))
            {
                // The database call takes a list of game numbers, so the single number is wrapped
                // in a one-element list.
                List<long> numbers = new List<long>();
                numbers.Add(gameNumber);
                List<string> hands = Singletons.PokerManager.DatabaseContext.GetHandHistoriesByGameNumbers(numbers);
                // An empty result leaves the clipboard unchanged. When several histories come
                // back, only the first is copied.
                if (0 < hands.Count)
                {
                    Clipboard.SetData(DataFormats.Text, hands[0]);
                }
            }
        }

        /// <summary>
        /// Enabled whenever a game is loaded. The numeric-name check happens only in CopyExecuted,
        /// so the button can be enabled for a game whose name does not parse and then copy nothing.
        /// </summary>
        private static bool CopyCanExecute()
        {
            ICurrentHandViewModel viewModel = Singletons.Container.Resolve<ICurrentHandViewModel>();
            return viewModel.Game != null;
        }

        /// <summary>
        /// Lazily created, cached paste button with key tip "P". Its command uses PasteExecuted and
        /// PasteCanExecute.
        /// </summary>
        public static ControlData Paste
        {
            get
            {
                ControlData controlData;

                lock (lockObject)
                {
                    const string key = "Paste";

                    if (false == dataCollection.ContainsKey(key))
                    {
                        controlData = new ButtonData
                        {
                            Label = "Paste",
                            ToolTipTitle = "Paste",
                            ToolTipDescription = "Paste the clipboard hand history.",
                            SmallImage = new Uri(@"/BelteLin.Modules.UI.BradeBex;Component/Resources/Images/PasteSmall.png", UriKind.Relative),
                            LargeImage = new Uri(@"/BelteLin.Modules.UI.BradeBex;Component/Resources/Images/PasteLarge.png", UriKind.Relative),
                            Command = new DelegateCommand(PasteExecuted, PasteCanExecute),
                            KeyTip = "P"
                        };

                        dataCollection[key] = controlData;
                    }

                    controlData = dataCollection[key];
                }

                return controlData;
            }
        }

        private static void PasteExecuted()
        {

        }

        /// <summary>
        /// Returns false unconditionally, so the paste command always reports that it cannot run.
        /// </summary>
        private static bool PasteCanExecute()
        {
            return (false);
        }
        #endregion Edit/View Hand

        #region Refresh Reports

        /// <summary>
        /// Button that removes every filter from the active report and announces the change.
        /// </summary>
        public static ControlData ClearFilters
        {
            get
            {
                ControlData controlData;

                lock (lockObject)
                {
                    const string key = "ClearFilters";

                    if (false == dataCollection.ContainsKey(key))
                    {
                        controlData = new ButtonData
                        {
                            Label = "Clear Filters",
                            ToolTipTitle = "Clear Filters",
                            ToolTipDescription = "Clear all filters for the active report.",
                            SmallImage = new Uri(@"/BelteLin.Infrastructure;Component/Resources/Images/ClearFiltersSmall.png", UriKind.Relative),
                            LargeImage = new Uri(@"/BelteLin.Infrastructure;Component/Resources/Images/ClearFiltersLarge.png", UriKind.Relative),
                            Command = new DelegateCommand(ClearFiltersExecuted, ClearFiltersCanExecute),
                            KeyTip = "CF"
                        };

                        dataCollection[key] = controlData;
                    }

                    controlData = dataCollection[key];
                }

                return controlData;
            }
        }

        /// <summary>
        /// Each guard step is needed in order: a null report or null filter list would throw on the
        /// next access, and an empty list needs no work.
        /// </summary>
        private static void ClearFiltersExecuted()
        {
            if (Singletons.PokerManager.CurrentReport != null && 
                Singletons.PokerManager.CurrentReport.Filters != null && 
                0 < Singletons.PokerManager.CurrentReport.Filters.Count)
            {
                // Clears the report's existing filter collection in place rather than assigning a
                // new one.
                Singletons.PokerManager.CurrentReport.Filters.Clear();
                
                // Raised only when filters were actually removed, so clicking with no filters
                // publishes nothing. The payload carries the same report object that was just
                // cleared.
                Singletons.EventAggregator.GetEvent<ReportChangedEvent>().Publish(new ReportChangedEventArgs(Singletons.PokerManager.CurrentReport));
            }
        }

        /// <summary>
        /// Stricter than ClearFiltersExecuted: it also requires at least one player. For example, 2
        /// players and a report with 3 filters gives enabled; 0 players gives disabled even with
        /// filters present.
        /// </summary>
        private static bool ClearFiltersCanExecute()
        {
            return (0 < Singletons.PokerManager.Players.Count) && Singletons.PokerManager.CurrentReport != null && 
                Singletons.PokerManager.CurrentReport.Filters != null && 0 < Singletons.PokerManager.CurrentReport.Filters.Count;
        }

        /// <summary>
        /// Refresh button. Its command uses DefaultCanExecute, so it is always enabled, and
        /// RefreshExecuted decides what to refresh.
        /// </summary>
        public static ControlData Refresh
        {
            get
            {
                ControlData controlData;

                lock (lockObject)
                {
                    const string key = "Refresh";

                    if (false == dataCollection.ContainsKey(key))
                    {
                        controlData = new ButtonData
                        {
                            Label = "Refresh",
                            ToolTipTitle = "Refresh",
                            ToolTipDescription = "Refresh all views.",
                            SmallImage = new Uri(@"/BelteLin.Infrastructure;Component/Resources/Images/RefreshReportsSmall.png", UriKind.Relative),
                            LargeImage = new Uri(@"/BelteLin.Infrastructure;Component/Resources/Images/RefreshReportsLarge.png", UriKind.Relative),
                            Command = new DelegateCommand(RefreshExecuted, DefaultCanExecute),
                            KeyTip = "RR"
                        };

                        dataCollection[key] = controlData;
                    }

                    controlData = dataCollection[key];
                }

                return controlData;
            }
        }

        /// <summary>
        /// Refreshes according to the selected tab name, compared lower-cased. "Tournaments"
        /// publishes a report change and "CurrentHand" resets the current game's analysis; any
        /// other tab does nothing.
        /// </summary>
        private static void RefreshExecuted()
        {
            IBradeBexViewModel viewModel = Singletons.Container.Resolve<IBradeBexViewModel>();
            // A null view model or a null or empty tab name ends the method before ToLower could
            // be called on null.
            if (viewModel != null &&
                !String.IsNullOrEmpty(viewModel.SelectedTabName))
            {
                // String.Compare returns 0 on an exact match of the lower-cased name, so
                // "Tournaments" and "TOURNAMENTS" both reach this branch.
                if (0 == String.Compare(viewModel.SelectedTabName.ToLower(), "tournaments"))
                {
                    // Republishes the current report with the extra true argument, unlike
                    // ClearFiltersExecuted, which uses the one-argument form.
                    Singletons.EventAggregator.GetEvent<ReportChangedEvent>().Publish(new ReportChangedEventArgs(Singletons.PokerManager.CurrentReport, true));
                }

                // Tested independently of the tournaments check rather than as an else branch. A
                // name can match at most one of them, so at most one action runs.
                if (0 == String.Compare(viewModel.SelectedTabName.ToLower(), "currenthand"))
                {
                    IGame currentGame = Singletons.Container.Resolve<ICurrentHandViewModel>().Game;
                    // With no game loaded there is nothing to reset, so the refresh silently does
                    // nothing on this tab.
                    if (currentGame != null)
                    {
                        currentGame.ResetAnalysis();
                    }
                }
            }
        }
        #endregion Refresh Reports

        #region Options

        #region General

        /// <summary>
        /// General options button, sharing its images with ShowSettings but cached under its own
        /// key with an always-true predicate.
        /// </summary>
        public static ControlData GeneralOptions
        {
            get
            {
                ControlData controlData;

                lock (lockObject)
                {
                    const string key = "GeneralOptions";

                    if (false == dataCollection.ContainsKey(key))
                    {
                        controlData = new ButtonData
                        {
                            Label = "General",
                            ToolTipTitle = "General Options",
                            ToolTipDescription = "Edit general options.",
                            SmallImage = new Uri(@"/BelteLin.Infrastructure;Component/Resources/Images/OptionsSmall.png", UriKind.Relative),
                            LargeImage = new Uri(@"/BelteLin.Infrastructure;Component/Resources/Images/OptionsLarge.png", UriKind.Relative),
                            Command = new DelegateCommand(GeneralOptionsExecuted, AlwaysCanExecute),
                            KeyTip = "GO"
                        };

                        dataCollection[key] = controlData;
                    }

                    controlData = dataCollection[key];
                }

                return controlData;
            }
        }

        private static void GeneralOptionsExecuted()
        {

        }
        #endregion General

        #region Databases

        /// <summary>
        /// Database options button. Clicking it publishes an event instead of opening a window
        /// directly.
        /// </summary>
        public static ControlData DatabaseOptions
        {
            get
            {
                ControlData controlData;

                lock (lockObject)
                {
                    const string key = "DatabaseOptions";

                    if (false == dataCollection.ContainsKey(key))
                    {
                        controlData = new ButtonData
                        {
                            Label = "Database",
                            ToolTipTitle = "Database Options",
                            ToolTipDescription = "Add, delete, and set active databases.",
                            SmallImage = new Uri(@"/BelteLin.Infrastructure;Component/Resources/Images/DatabaseIconSmall.png", UriKind.Relative),
                            LargeImage = new Uri(@"/BelteLin.Infrastructure;Component/Resources/Images/DatabaseIconLarge.png", UriKind.Relative),
                            Command = new DelegateCommand(DatabaseOptionsExecuted, AlwaysCanExecute),
                            KeyTip = "DO"
                        };

                        dataCollection[key] = controlData;
                    }

                    controlData = dataCollection[key];
                }

                return controlData;
            }
        }

        private static void DatabaseOptionsExecuted()
        {
            // Publishes with String.Empty as the payload. Whatever shows the database control
            // panel is left to the event's subscribers.
            Singletons.EventAggregator.GetEvent<ShowDBControlPanelEvent>().Publish(String.Empty);
        }
        #endregion

        #region Analysis

        /// <summary>
        /// Lazily created, cached analysis options button, always enabled through AlwaysCanExecute.
        /// </summary>
        public static ControlData AnalysisOptions
        {
            get
            {
                ControlData controlData;

                lock (lockObject)
                {
                    const string key = "AnalysisOptions";

                    if (false == dataCollection.ContainsKey(key))
                    {
                        controlData = new ButtonData
                        {
                            Label = "Analysis",
                            ToolTipTitle = "Analysis Options",
                            ToolTipDescription = "Edit analysis options.",
                            SmallImage = new Uri(@"/BelteLin.Modules.UI.BradeBex;Component/Resources/Images/AnalysisOptionsSmall.png", UriKind.Relative),
                            LargeImage = new Uri(@"/BelteLin.Modules.UI.BradeBex;Component/Resources/Images/AnalysisOptionsLarge.png", UriKind.Relative),
                            Command = new DelegateCommand(AnalysisOptionsExecuted, AlwaysCanExecute),
                            KeyTip = "AO"
                        };

                        dataCollection[key] = controlData;
                    }

                    controlData = dataCollection[key];
                }

                return controlData;
            }
        }

        private static void AnalysisOptionsExecuted()
        {

        }
        #endregion Analysis

        #region Quiz

        /// <summary>
        /// Lazily created, cached quiz options button, always enabled through AlwaysCanExecute.
        /// </summary>
        public static ControlData QuizOptions
        {
            get
            {
                ControlData controlData;

                lock (lockObject)
                {
                    const string key = "QuizOptions";

                    if (false == dataCollection.ContainsKey(key))
                    {
                        controlData = new ButtonData
                        {
                            Label = "Quiz",
                            ToolTipTitle = "Quiz Options",
                            ToolTipDescription = "Edit quiz options.",
                            SmallImage = new Uri(@"/BelteLin.Modules.UI.BradeBex;Component/Resources/Images/QuizOptionsSmall.png", UriKind.Relative),
                            LargeImage = new Uri(@"/BelteLin.Modules.UI.BradeBex;Component/Resources/Images/QuizOptionsLarge.png", UriKind.Relative),
                            Command = new DelegateCommand(QuizOptionsExecuted, AlwaysCanExecute),
                            KeyTip = "QO"
                        };

                        dataCollection[key] = controlData;
                    }

                    controlData = dataCollection[key];
                }

                return controlData;
            }
        }

        private static void QuizOptionsExecuted()
        {

        }
        #endregion Quiz

        #region Poker Site

        /// <summary>
        /// Lazily created, cached poker site options button, always enabled through
        /// AlwaysCanExecute.
        /// </summary>
        public static ControlData PokerSiteOptions
        {
            get
            {
                ControlData controlData;

                lock (lockObject)
                {
                    const string key = "PokerSiteOptions";

                    if (false == dataCollection.ContainsKey(key))
                    {
                        controlData = new ButtonData
                        {
                            Label = "Poker Site",
                            ToolTipTitle = "Poker Site Options",
                            ToolTipDescription = "Edit poker site options.",
                            SmallImage = new Uri(@"/BelteLin.Modules.UI.BradeBex;Component/Resources/Images/PokerSiteOptionsSmall.png", UriKind.Relative),
                            LargeImage = new Uri(@"/BelteLin.Modules.UI.BradeBex;Component/Resources/Images/PokerSiteOptionsLarge.png", UriKind.Relative),
                            Command = new DelegateCommand(PokerSiteOptionsExecuted, AlwaysCanExecute),
                            KeyTip = "PO"
                        };

                        dataCollection[key] = controlData;
                    }

                    controlData = dataCollection[key];
                }

                return controlData;
            }
        }

        private static void PokerSiteOptionsExecuted()
        {

        }
        #endregion Poker Site

        /// <summary>
        /// Button that hands the loaded game to NashCalculator. It is enabled only while a game is
        /// loaded.
        /// </summary>
        public static ControlData SendToNash
        {
            get
            {
                ControlData controlData;

                lock (lockObject)
                {
                    const string key = "SendToNash";

                    if (false == dataCollection.ContainsKey(key))
                    {
                        controlData = new ButtonData
                        {
                            Label = "Nash",
                            ToolTipTitle = "Send to Nash",
                            ToolTipDescription = "Send the current hand to a Nash calculator.",
                            SmallImage = new Uri(@"/BelteLin.Modules.UI.BradeBex;Component/Resources/Images/SendToNashSmall.png", UriKind.Relative),
                            LargeImage = new Uri(@"/BelteLin.Modules.UI.BradeBex;Component/Resources/Images/SendToNashLarge.png", UriKind.Relative),
                            Command = new DelegateCommand(SendToNashExecuted, SendToNashCanExecute),
                            KeyTip = "N"
                        };

                        dataCollection[key] = controlData;
                    }

                    controlData = dataCollection[key];
                }

                return controlData;
            }
        }

        private static void SendToNashExecuted()
        {
            // The game is read again at execution instead of relying on the earlier CanExecute
            // result, since Game may have changed between the two calls.
            ICurrentHandViewModel viewModel = Singletons.Container.Resolve<ICurrentHandViewModel>();
            IGame game = viewModel.Game;
            // The null check keeps NashCalculator.Send from receiving a null game if the game was
            // cleared after the button was enabled.
            if (game != null)
            {
                NashCalculator.Send(game);
            }
        }

        /// <summary>
        /// Same test as the execute path: enabled exactly when the current-hand view model has a
        /// game.
        /// </summary>
        private static bool SendToNashCanExecute()
        {
            ICurrentHandViewModel viewModel = Singletons.Container.Resolve<ICurrentHandViewModel>();
            IGame game = viewModel.Game;
            return (null != game);
        }

        #endregion Options

        /// <summary>
        /// Lazily created, cached tournament structures button, always enabled through
        /// AlwaysCanExecute.
        /// </summary>
        public static ControlData TournamentStructures
        {
            get
            {
                ControlData controlData;

                lock (lockObject)
                {
                    const string key = "TournamentStructures";

                    if (false == dataCollection.ContainsKey(key))
                    {
                        controlData = new ButtonData
                        {
                            Label = "Tournament Structures",
                            ToolTipTitle = "Tournament Structures",
                            ToolTipDescription = "Create custom tournament structures",
                            SmallImage = new Uri(@"/BelteLin.Modules.UI.BradeBex;Component/Resources/Images/TournamentStructureSmall.png", UriKind.Relative),
                            LargeImage = new Uri(@"/BelteLin.Modules.UI.BradeBex;Component/Resources/Images/TournamentStructureLarge.png", UriKind.Relative),
                            Command = new DelegateCommand(TournamentStructuresExecuted, AlwaysCanExecute),
                            KeyTip = "TS"
                        };

                        dataCollection[key] = controlData;
                    }

                    controlData = dataCollection[key];
                }

                return controlData;
            }
        }

        private static void TournamentStructuresExecuted()
        {

        }

        /// <summary>
        /// Lazily created, cached opponent models button. Unlike the other option buttons, it is
        /// enabled only on the current-hand tab.
        /// </summary>
        public static ControlData OpponentModels
        {
            get
            {
                ControlData controlData;

                lock (lockObject)
                {
                    const string key = "OpponentModels";

                    if (false == dataCollection.ContainsKey(key))
                    {
                        controlData = new ButtonData
                        {
                            Label = "Opponent Models",
                            ToolTipTitle = "Opponent Models",
                            ToolTipDescription = "Create custom opponent models",
                            SmallImage = new Uri(@"/BelteLin.Modules.UI.BradeBex;Component/Resources/Images/OpponentModelsSmall.png", UriKind.Relative),
                            LargeImage = new Uri(@"/BelteLin.Modules.UI.BradeBex;Component/Resources/Images/OpponentModelsLarge.png", UriKind.Relative),
                            Command = new DelegateCommand(OpponentModelsExecuted, OpponentModelsCanExecute),
                            KeyTip = "OM"
                        };

                        dataCollection[key] = controlData;
                    }

                    controlData = dataCollection[key];
                }

                return controlData;
            }
        }

        private static void OpponentModelsExecuted()
        {

        }

        /// <summary>
        /// Enabled only when the selected tab name, lower-cased, equals "currenthand". A null view
        /// model, or a null or empty name, short-circuits to false before ToLower runs.
        /// </summary>
        private static bool OpponentModelsCanExecute()
        {
            IBradeBexViewModel viewModel = Singletons.Container.Resolve<IBradeBexViewModel>();
            bool enabled = viewModel != null && !String.IsNullOrEmpty(viewModel.SelectedTabName) &&
                0 == String.Compare(viewModel.SelectedTabName.ToLower(), "currenthand");
            return enabled;
        }

        /// <summary>
        /// Lazily created, cached edge models button, always enabled through AlwaysCanExecute.
        /// </summary>
        public static ControlData EdgeModels
        {
            get
            {
                ControlData controlData;

                lock (lockObject)
                {
                    // The cache key differs from the property name. That is fine as long as no
                    // other getter uses "Edge", because only uniqueness of the key matters to the
                    // cache.
                    const string key = "Edge";

                    if (false == dataCollection.ContainsKey(key))
                    {
                        controlData = new ButtonData
                        {
                            Label = "Edge Models",
                            ToolTipTitle = "Edge Models",
                            ToolTipDescription = "Create custom edge models",
                            SmallImage = new Uri(@"/BelteLin.Modules.UI.BradeBex;Component/Resources/Images/EdgeModelsSmall.png", UriKind.Relative),
                            LargeImage = new Uri(@"/BelteLin.Modules.UI.BradeBex;Component/Resources/Images/EdgeModelsLarge.png", UriKind.Relative),
                            Command = new DelegateCommand(EdgeExecuted, AlwaysCanExecute),
                            KeyTip = "EM"
                        };

                        dataCollection[key] = controlData;
                    }

                    controlData = dataCollection[key];
                }

                return controlData;
            }
        }

        private static void EdgeExecuted()
        {

        }

        private static void DefaultExecuted()
        {

        }

        /// <summary>
        /// Shared predicate for the option and model buttons; it returns true unconditionally.
        /// </summary>
        private static bool AlwaysCanExecute()
        {
            return true;
        }

        /// <summary>
        /// Same result as AlwaysCanExecute, and it is the predicate used by the Refresh command.
        /// </summary>
        private static bool DefaultCanExecute()
        {
            return true;
        }

    }
}
