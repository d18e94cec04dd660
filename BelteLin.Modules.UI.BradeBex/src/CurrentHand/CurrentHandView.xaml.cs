/*
 * Drives the current-hand panel by listening on the shared event aggregator for hand selection,
 * tournament tag and poker client start/stop events, and on the resolved ICurrentHandViewModel for
 * property and analysis changes. Selection and analysis changes set needsUpdate and call
 * UpdateCurrentHand. UpdateCurrentHand defers its work while the view is hidden, and
 * IsVisibleChanged runs it again once the view is shown. Depending on the game's flags it fills in
 * the hand description and switches between the analysis summary and the quiz answer view, or
 * shows a message in place of the analysis grid. The final-table toggle pair mirrors the view
 * model's IsFinalTable, and ignoreToggleButtonCheckedEvents stops checks made by code from being
 * written back.
 */
using System;
using System.Windows;
using System.Windows.Controls.Primitives;
using BelteLin.Infrastructure;
using BelteLin.Infrastructure.Controls.Reports.Editors;
using BelteLin.Infrastructure.Enums.Services.Poker;
using BelteLin.Infrastructure.Events.Poker;
using BelteLin.Modules.UI.BradeBex.Events;
using BelteLin.Modules.UI.BradeBex.Interfaces;
using BelteLin.Modules.UI.BradeBex.Utilities;
using Microsoft.Practices.Composite.Presentation.Events;
using Unity;
using BradeBex.Interfaces.Poker;

namespace BelteLin.Modules.UI.BradeBex.CurrentHand
{
    /// <summary>
    /// Interaction logic for CurrentHandView.xaml
    /// </summary>
    public partial class CurrentHandView
    {
        /// <summary>
        /// Set while UpdateFinalTableButtons changes the toggles, so the Checked handlers skip
        /// writing to the view model for those changes.
        /// </summary>
        private bool ignoreToggleButtonCheckedEvents;
        private bool inNotFinalTableToggleButton_Checked;
        /// <summary>
        /// True when the displayed hand is stale. UpdateCurrentHand keeps it set while the view is
        /// hidden and clears it only after a refresh finishes without an exception.
        /// </summary>
        private bool needsUpdate;

        public CurrentHandView()
        {
            InitializeComponent();

            Singletons.EventAggregator.GetEvent<PokerClientStartedEvent>().Subscribe(OnPokerClientStarted, ThreadOption.UIThread);
            Singletons.EventAggregator.GetEvent<PokerClientStoppedEvent>().Subscribe(OnPokerClientStopped, ThreadOption.UIThread);

            // The final true keeps a strong reference to this subscriber, so the subscription
            // lasts even if nothing else holds the view.
            Singletons.EventAggregator.GetEvent<SelectedHandsChangedEvent>().Subscribe(OnSelectedHandsChanged, ThreadOption.UIThread, true);
            Singletons.EventAggregator.GetEvent<TournamentTagAssignedEvent>().Subscribe(OnTournamentTagAssigned, ThreadOption.UIThread);

            IsVisibleChanged += CurrentHandView_IsVisibleChanged;

            // The handlers below resolve ICurrentHandViewModel again instead of keeping this
            // reference, so they work with whatever instance the container returns at that time.
            var viewmodel = Singletons.Container.Resolve<ICurrentHandViewModel>();
            viewmodel.View = this;
            viewmodel.PropertyChanged += currentHandViewModel_PropertyChanged;
            viewmodel.AnalysisChanged += currentHandViewModel_AnalysisChanged;

            // A client that is already running at construction gets the same blocking message as a
            // later start event. Otherwise the no-hand message is shown when there is no game yet.
            if (PokerClientWatcher.Instance.RunningPokerClients.Contains(PokerSiteType.PokerStars))
                OnPokerClientStarted(PokerSiteType.PokerStars);
            else if (null == viewmodel.Game)
                ShowNoCurrentHandMessage(true);
        }

        void currentHandViewModel_AnalysisChanged(object sender, EventArgs e)
        {
            // Forces the refresh through, because UpdateCurrentHand does nothing unless
            // needsUpdate is set.
            needsUpdate = true;
            UpdateCurrentHand();
        }

        private void CurrentHandView_IsVisibleChanged(object sender, DependencyPropertyChangedEventArgs e)
        {
            // Showing the view applies any update deferred while it was hidden; if needsUpdate is
            // false the call does nothing.
            if (IsVisible)
                UpdateCurrentHand();
        }

        private void OnPokerClientStarted(PokerSiteType pokerSite)
        {
            // Only this one site's client blocks analysis, and starts of other sites are ignored.
            // The message lines are appended to whatever inlines the block already holds.
            if (PokerSiteType.PokerStars == pokerSite)
            {
                this.messageTextBlock.Inlines.Add("The Wizard has detected that the PokerStars client application is running.");
                this.messageTextBlock.Inlines.Add(new System.Windows.Documents.LineBreak());
                this.messageTextBlock.Inlines.Add(new System.Windows.Documents.LineBreak());
                this.messageTextBlock.Inlines.Add("To prevent the possibility of violating the terms of service of the poker site,");
                this.messageTextBlock.Inlines.Add(new System.Windows.Documents.LineBreak());
                this.messageTextBlock.Inlines.Add("current hand analysis is disabled until the PokerStars client is closed.");
                this.analyisGrid.Visibility = Visibility.Collapsed;
                this.messageTextBlock.Visibility = Visibility.Visible;
            }
        }

        private void OnPokerClientStopped(PokerSiteType pokerSite)
        {
            if (PokerSiteType.PokerStars == pokerSite)
            {
                this.analyisGrid.Visibility = Visibility.Visible;
                this.messageTextBlock.Visibility = Visibility.Collapsed;
            }
        }

        private void OnTournamentTagAssigned(TournamentTagAssignedEventArgs args)
        {
            UpdateTournamentTag();
        }

        private void OnTournamentTagClick(object sender, RoutedEventArgs e)
        {
            var viewmodel = Singletons.Container.Resolve<ICurrentHandViewModel>();
            if (null != viewmodel && null != viewmodel.Game && null != viewmodel.Game.Tournament)
            {
                var site = viewmodel.Game.Tournament.PokerSiteID;
                // The dialog is seeded with the tournament's site and current tag, and a tag is
                // applied only when the dialog returns true.
                var selectionWindow = new TournamentTagSelectionWindow(site, viewmodel.Game.Tournament.TagName);
                var result = selectionWindow.ShowDialog();
                if (result.HasValue && result.Value)
                {
                    var name = viewmodel.Game.Tournament.Name;
                    var tournament = (BelteLin.Infrastructure.Interfaces.Services.Poker.Tournaments.ITournament)null;
                    long number;
                    // The tag is stored only when the tournament name parses as a long that is a
                    // key in SelectedPlayerTourneys; for example, the name "123" finds entry 123.
                    // Otherwise nothing is stored, but the analysis is still reset.
                    if (long.TryParse(name, out number) && Singletons.PokerManager.SelectedPlayerTourneys.TryGetValue(number, out tournament))
                        tournament.UserAssignedTournamentTagName = selectionWindow.SelectedTag.Name;

                    viewmodel.Game.ResetAnalysis();
                }

                // The click is marked handled only when a tournament exists; otherwise it keeps
                // routing.
                e.Handled = true;
            }
        }

        private void UpdateTournamentTag()
        {
            var viewmodel = Singletons.Container.Resolve<ICurrentHandViewModel>();
            // Placeholder text is shown when there is no game, no tournament, or an empty tag
            // name.
            if (null == viewmodel.Game || null == viewmodel.Game.Tournament || string.IsNullOrEmpty(viewmodel.Game.Tournament.TagName))
                this.tournamentTagTextBox.Text = "Select tournament tag";
            else
                this.tournamentTagTextBox.Text = viewmodel.Game.Tournament.TagName;
        }

        void currentHandViewModel_PropertyChanged(object sender, System.ComponentModel.PropertyChangedEventArgs e)
        {
            // A Game change refreshes both the tag text and the toggles, since both depend on the
            // game's tournament.
            if ("IsFinalTable" == e.PropertyName)
                UpdateFinalTableButtons();
            else if ("Game" == e.PropertyName)
            {
                UpdateTournamentTag();
                UpdateFinalTableButtons();
            }
            else if ("TournamentTagName" == e.PropertyName)
                UpdateTournamentTag();
        }

        private void UpdateFinalTableButtons()
        {
            ignoreToggleButtonCheckedEvents = true;

            var viewmodel = Singletons.Container.Resolve<ICurrentHandViewModel>();
            // Without payouts there is no final-table choice to make, so both toggles are cleared
            // and disabled.
            if (null == viewmodel.Game || null == viewmodel.Game.Tournament || null == viewmodel.Game.Tournament.Payouts || 0 == viewmodel.Game.Tournament.Payouts.Count)
            {
                this.isFinalTableToggleButton.IsChecked = false;
                this.isFinalTableToggleButton.IsEnabled = false;
                this.notFinalTableToggleButton.IsChecked = false;
                this.notFinalTableToggleButton.IsEnabled = false;
            }
            else
            {
                // Each toggle is written only when it differs from the target. For example, with
                // IsFinalTable true, the not-final toggle is set to false only if it is currently
                // true. In this branch the two toggles end up opposite.
                if (this.isFinalTableToggleButton.IsChecked != viewmodel.IsFinalTable)
                    this.isFinalTableToggleButton.IsChecked = viewmodel.IsFinalTable;

                this.isFinalTableToggleButton.IsEnabled = true;

                if (this.notFinalTableToggleButton.IsChecked == viewmodel.IsFinalTable)
                    this.notFinalTableToggleButton.IsChecked = !viewmodel.IsFinalTable;

                this.notFinalTableToggleButton.IsEnabled = true;
            }

            ignoreToggleButtonCheckedEvents = false;
        }

        private void isFinalTableToggleButton_Checked(object sender, RoutedEventArgs e)
        {
            // Checks made by UpdateFinalTableButtons return here so they are not written back to
            // the view model.
            if (ignoreToggleButtonCheckedEvents)
                return;

            var viewmodel = Singletons.Container.Resolve<ICurrentHandViewModel>();
            // Both toggles are set explicitly so the pair behaves like a radio group.
            viewmodel.IsFinalTable = true;
            this.isFinalTableToggleButton.IsChecked = true;
            this.notFinalTableToggleButton.IsChecked = false;
        }

        private void notFinalTableToggleButton_Checked(object sender, RoutedEventArgs e)
        {
            if (ignoreToggleButtonCheckedEvents)
                return;

            var viewmodel = Singletons.Container.Resolve<ICurrentHandViewModel>();
            viewmodel.IsFinalTable = false;
            this.isFinalTableToggleButton.IsChecked = false;
            this.notFinalTableToggleButton.IsChecked = true;
        }

        private void OnSelectedHandsChanged(SelectedHandsChangedEventArgs args)
        {
            needsUpdate = true;
            UpdateCurrentHand();
        }

        private void UpdateCurrentHand()
        {
            // While the view is hidden the work is deferred: needsUpdate stays set, and the
            // IsVisibleChanged handler calls back in once the view is shown.
            if (!IsVisible)
            {
                needsUpdate = true;
                return;
            }

            if (needsUpdate)
            {
                try
                {
                    var viewmodel = Singletons.Container.Resolve<ICurrentHandViewModel>();
                    var game = viewmodel.Game;
                    if (null != game)
                    {
                         ShowNoCurrentHandMessage(false);
                        // Even when a game exists, the blocking message replaces the analysis grid
                        // while that client runs, undoing the grid visibility that
                        // ShowNoCurrentHandMessage(false) just set.
                        if (PokerClientWatcher.Instance.RunningPokerClients.Contains(PokerSiteType.PokerStars))
                        {
                            this.analyisGrid.Visibility = Visibility.Collapsed;
                            this.messageTextBlock.Visibility = Visibility.Visible;
                        }

                        // Flags are tested in order: a CustomGame flag wins over QuizGame, and
                        // anything else is treated as a tournament hand.
                        if (GameFlags.CustomGame == (game.Flags & GameFlags.CustomGame))
                            UpdateCustomGame();
                        else if (GameFlags.QuizGame == (game.Flags & GameFlags.QuizGame))
                            UpdateQuizGame();
                        else
                            UpdateTournamentGame();
                    }
                    else
                        ShowNoCurrentHandMessage(true);

                    // Reached only when no exception was thrown, so a failed refresh leaves
                    // needsUpdate set and the next call retries.
                    needsUpdate = false;
                }
                catch (Exception ex)
                {
                    // The full exception text is logged and not rethrown, so the event handlers
                    // that call this never see it.
                    HMLogger.Instance.Log(ex.ToString());
                }
            }
        }
        
        private void UpdateTournamentGame()
        {
            // Tournament hands also fill in the site and tag. If the game has no tournament, those
            // fields keep their earlier text.
            this.handDescriptonTextBlock.Text = "Tournament hand";
            this.analysisSummaryView.Visibility = Visibility.Visible;
            this.quizAnswerView.Visibility = Visibility.Collapsed;

            var viewmodel = Singletons.Container.Resolve<ICurrentHandViewModel>();
            if (null != viewmodel && null != viewmodel.Game && null != viewmodel.Game.Tournament)
            {
                this.pokerSiteTextBlock.Text = viewmodel.Game.Tournament.PokerSiteID.ToString();

                if (!string.IsNullOrEmpty(viewmodel.Game.Tournament.TagName))
                    this.tournamentTagTextBox.Text = viewmodel.Game.Tournament.TagName;
                else
                    this.tournamentTagTextBox.Text = "Select Tournament Tag";
            }
        }

        private void UpdateCustomGame()
        {
            this.handDescriptonTextBlock.Text = "Custom hand";
            this.analysisSummaryView.Visibility = Visibility.Visible;
            this.quizAnswerView.Visibility = Visibility.Collapsed;
        }

        private void UpdateQuizGame()
        {
            // Quiz hands swap the analysis summary for the quiz answer view.
            this.handDescriptonTextBlock.Text = "Quiz hand";
            this.analysisSummaryView.Visibility = Visibility.Collapsed;
            this.quizAnswerView.Visibility = Visibility.Visible;
        }

        private void ShowNoCurrentHandMessage(bool show)
        {
            if (show)
            {
                // The default text is added only to an empty block, so any text already there,
                // such as the client-running message, is kept and shown instead.
                if (0 == this.messageTextBlock.Inlines.Count)
                    this.messageTextBlock.Inlines.Add("No hand is currently selected.");

                this.analyisGrid.Visibility = Visibility.Collapsed;
                // The toolbar is hidden only here. The client-running path hides the grid but
                // leaves the toolbar as it was.
                this.toolBarPanel.Visibility = Visibility.Collapsed;
                this.messageTextBlock.Visibility = Visibility.Visible;
            }
            else
            {
                this.analyisGrid.Visibility = Visibility.Visible;
                this.toolBarPanel.Visibility = Visibility.Visible;
                this.messageTextBlock.Visibility = Visibility.Collapsed;
            }
        }
    }
}
