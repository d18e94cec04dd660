/*
 * Shows a replayer snapshot of the current hand at a selected action path. The constructor sets up
 * the replayer and reacts to three triggers: the view becoming visible, a change in the selected
 * opponent action, and a change to the current hand view model's Game property. Each trigger calls
 * Refresh, which does nothing while the view is hidden. The replayer skin is loaded once, the
 * first time the view becomes visible, before that first refresh.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using BelteLin.Infrastructure;
using BelteLin.Infrastructure.Enums.Logging;
using BelteLin.Infrastructure.Events.Poker;
using BelteLin.Infrastructure.Interfaces.Logging;
using BelteLin.Modules.UI.BradeBex.Interfaces;
using BelteLin.Modules.UI.BradeBex.Events;
using Unity;
using BradeBex.Interfaces.UI;

namespace BelteLin.Modules.UI.BradeBex.CurrentHand
{
    /// <summary>
    /// Interaction logic for ReplayerView.xaml
    /// </summary>
    public partial class ReplayerView : UserControl
    {
        #region Fields (2) 

        private readonly ReplayerViewModel viewModel;

        /// <summary>
        /// Guards the one-time skin load in the visibility handler.
        /// </summary>
        private bool replayerInitialized;
        #endregion Fields 

        #region Constructors (1) 

        public ReplayerView()
        {
            InitializeComponent();

            viewModel = new ReplayerViewModel();

            replayer.Initialize(Singletons.Container);

            replayer.ReportName = "BradeBex.Tournaments";
            replayer.PokerManager = Singletons.PokerManager;
            replayer.IsSnapShot = true;

            IsVisibleChanged += ReplayerView_IsVisibleChanged;

            // The event supplies an explicit action path, so its snapshot replaces the default
            // hero action.
            Singletons.EventAggregator.GetEvent<SelectedOpponentActionChangedEvent>().Subscribe(OnSelectedOpponentActionChanged);

            var currentHandViewModel = Singletons.Container.Resolve<ICurrentHandViewModel>();
            currentHandViewModel.PropertyChanged += currentHandViewModel_PropertyChanged;
        }

        void currentHandViewModel_PropertyChanged(object sender, System.ComponentModel.PropertyChangedEventArgs e)
        {
            // Only a replaced Game triggers a refresh, and other property changes are ignored.
            if (e.PropertyName == "Game")
            {
                Refresh();
            }
        }

        #endregion Constructors 

        #region Methods (3) 

        // Private Eventhandlers (3) 

        private void ReplayerView_IsVisibleChanged(object sender, DependencyPropertyChangedEventArgs e)
        {
            if (IsVisible)
            {
                if (!replayerInitialized)
                {
                    // The flag is set before loading, so a load that throws is not retried on
                    // later visibility changes.
                    replayerInitialized = true;
                    replayer.LoadReplayer(new DirectoryInfo(Path.Combine(Folders.ApplicationFolder, @"ReplayerSkins\Default")), true);
                }

                // Updates that arrive while the view is hidden are dropped by Refresh, so each
                // show redraws the current game.
                Refresh();
            }
        }

        private void OnSelectedOpponentActionChanged(SelectedOpponentActionChangedEventArgs args)
        {
            Refresh(args.Path);
        }

        // Private Methods (2) 

        private void Refresh()
        {
            // An empty path makes Refresh choose the default hero action.
            Refresh(string.Empty);
        }

        private void Refresh(string path)
        {
            if (IsVisible)
            {
                var vm = Singletons.Container.Resolve<ICurrentHandViewModel>();

                if (vm != null && vm.Game != null)
                {
                    if (string.IsNullOrEmpty(path))
                    {
                        // Takes the first preflop action that is an IUIHeroAction. If there is
                        // none, it falls back to the HeroPushActionNode path.
                        var action = vm.Game.PreflopActions.Where(a => a is IUIHeroAction).FirstOrDefault();

                        path = action != null ? action.Path : vm.Game.HeroPushActionNode.Path;
                    }

                    // The report name matches the ReportName set on the replayer in the
                    // constructor.
                    Singletons.EventAggregator.GetEvent<ReplayerSnapShotEvent>().Publish(
                        new ReplayerSnapShotEventArgs(
                            "BradeBex.Tournaments",
                            vm.Game.GetSnapShot(path),
                            null));
                }
            }
        }

        #endregion Methods 

        #region XAML Designer 

        private void UserControl_IsVisibleChanged(object sender, DependencyPropertyChangedEventArgs e)
        {
        }

        #endregion XAML Designer
    }
}
