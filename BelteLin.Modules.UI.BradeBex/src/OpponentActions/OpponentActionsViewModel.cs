/*
 * Keeps the opponent-action lists for the current hand: preflop actions, plus hero push and hero
 * fold actions, in sync with the shared current-hand view model. Changes to that view model's
 * game, its opponent hand range, its analysis, or the overcalls setting mark the lists stale. They
 * are rebuilt only while the view is visible. Changes that arrive while the view is hidden wait
 * until it becomes visible again. Changing the selected action publishes a
 * SelectedOpponentActionChangedEvent carrying the game and the action's path.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows;
using BelteLin.Infrastructure;
using BelteLin.Infrastructure.Events.Analysis;
using BelteLin.Infrastructure.Events.Poker;
using BelteLin.Infrastructure.Utilities;
using BelteLin.Modules.UI.BradeBex.Interfaces;
using BradeBex;
using Unity;
using BelteLin.Modules.UI.BradeBex.Events;
using BradeBex.Interfaces.UI;

namespace BelteLin.Modules.UI.BradeBex.OpponentActions
{
    public class OpponentActionsViewModel : PropertyChangedViewModel
    {
        ICurrentHandViewModel currentHandViewModel;
        bool needsUpdate;
        List<IUIAction> preflopActions;
        List<IUIAction> heroPushActions;
        List<IUIAction> heroFoldActions;
        IUIAction selectedAction;

        public OpponentActionsViewModel(UIElement view)
        {
            View = view;
            View.IsVisibleChanged += OnView_IsVisibleChanged;

            currentHandViewModel = Singletons.Container.Resolve<ICurrentHandViewModel>();
            currentHandViewModel.PropertyChanged += new PropertyChangedEventHandler(currentHandViewModel_PropertyChanged);
            currentHandViewModel.AnalysisChanged += new EventHandler(currentHandViewModel_AnalysisChanged);
            
            UpdatingOpponentActions = false;
        }

        public List<IUIAction> PreflopActions
        {
            // Lazily swaps null for an empty list, so bindings never see null even after an update
            // stores null because there was no game.
            get { if (null == preflopActions) preflopActions = new List<IUIAction>(); return preflopActions; }
            set { preflopActions = value; RaisePropertyChanged("PreflopActions"); }
        }

        public List<IUIAction> HeroPushActions
        {
            get { if (null == heroPushActions) heroPushActions = new List<IUIAction>(); return heroPushActions; }
            set { heroPushActions = value; RaisePropertyChanged("HeroPushActions"); }
        }

        public List<IUIAction> HeroFoldActions
        {
            get { if (null == heroFoldActions) heroFoldActions = new List<IUIAction>(); return heroFoldActions; }
            set { heroFoldActions = value; RaisePropertyChanged("HeroFoldActions"); }
        }

        public IUIAction SelectedAction
        {
            get 
            {
                // With nothing selected, falls back to the first hero action among the preflop
                // actions. That is null if there is none.
                if (null == selectedAction)
                    selectedAction = PreflopActions.Where(a => a is IUIHeroAction).FirstOrDefault();
                return selectedAction;
            }
            set 
            {
                // The reference comparison means that assigning the same action again neither
                // raises the change notification nor publishes.
                if (selectedAction != value) 
                { 
                    selectedAction = value; 
                    RaisePropertyChanged("SelectedAction");

                    ICurrentHandViewModel currentHandViewModel = Singletons.Container.Resolve<ICurrentHandViewModel>();
                    // A null selection is recorded and announced through PropertyChanged but is
                    // not published to other modules.
                    if (null != value)
                        Singletons.EventAggregator.GetEvent<SelectedOpponentActionChangedEvent>().Publish(
                            new SelectedOpponentActionChangedEventArgs(currentHandViewModel.Game, value.Path));
                }
            }
        }

        private void currentHandViewModel_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
           if ("Game" == e.PropertyName ||
               "OpponentHandRange" == e.PropertyName)
            {
                // Only these two property names trigger a rebuild; other property changes on the
                // hand view model are ignored.
                needsUpdate = true;
                UpdateOpponentActions();
            }
        }

        private void OnView_IsVisibleChanged(object sender, DependencyPropertyChangedEventArgs e)
        {
            // Does not set the flag itself. On becoming visible this runs any rebuild that was
            // left pending while the view was hidden.
            UpdateOpponentActions();
        }

        private void currentHandViewModel_AnalysisChanged(object sender, EventArgs e)
        {
            needsUpdate = true;
            UpdateOpponentActions();
        }

        /// <summary>
        /// True only for the duration of a rebuild. The finally block clears it even if reading the
        /// game's actions throws.
        /// </summary>
        public bool UpdatingOpponentActions { get; private set; }
        private void UpdateOpponentActions()
        {
            // A rebuild needs both visibility and a pending change. Every other call ends in the
            // else branch, which leaves the flag set, so the next call made while visible will
            // rebuild.
            if (View.IsVisible && needsUpdate)
            {
                try
                {
                    UpdatingOpponentActions = true;
                    // Captured before the lists are replaced. Assigning it back leaves the field
                    // unchanged, so the setter's equality check skips the notification and the
                    // publish.
                    IUIAction tmpSelectedAction = SelectedAction;
                    var game = currentHandViewModel.Game;
                    PreflopActions = (null != game) ? game.PreflopActions : null;
                    // The overcalls setting is passed to the game to shape the hero push and fold
                    // lists, so changing it requires a rebuild.
                    HeroPushActions = (null != game) ? game.GetHeroPushActions(ShowOvercalls) : null; 
                    HeroFoldActions = (null != game) ? game.GetHeroFoldActions(ShowOvercalls) : null; 
                    SelectedAction = tmpSelectedAction;
                    needsUpdate = false;
                }
                finally
                {
                    UpdatingOpponentActions = false;
                }
            }
            else
            {
                needsUpdate = true;
            }
         }

        public string Title
        {
            get { return "Opponent Actions"; }
        }

        public string CurrentActionPath { get; set; }

        public bool ShowOvercalls
        {
            // Stored in the shared configuration service rather than in this object, so the value
            // survives this view model and is shared with anything else that reads it.
            get { return Singletons.ConfigurationService.ShowOvercallsInOpponentActionsView; }
            set
            {
                if (Singletons.ConfigurationService.ShowOvercallsInOpponentActionsView != value)
                {
                    Singletons.ConfigurationService.ShowOvercallsInOpponentActionsView = value;
                    // The lists are rebuilt, or left pending if the view is hidden, before the
                    // change is announced. This way listeners see the new setting together with
                    // lists that match it.
                    needsUpdate = true;
                    UpdateOpponentActions();
                    RaisePropertyChanged("ShowOvercalls");
                }
            }
        }

        /// <summary>
        /// Delegates to the current-hand view model, identifying the opponent by action path and
        /// not by player object.
        /// </summary>
        public void SetOpponentModel(string path, string opponentModelName)
        {
            currentHandViewModel.SetOpponentModel(path, opponentModelName);
        }

        public event PropertyChangedEventHandler PropertyChanged;

        protected virtual void RaisePropertyChanged(string propertyName)
        {
            if (PropertyChanged != null)
                PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
        }
    }
}
