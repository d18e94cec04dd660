/*
 * Builds the opponent-model ribbon menu from the hand held by ICurrentHandViewModel. Hand
 * selections and that view model's AnalysisChanged events ask for a rebuild, while tab selection
 * events record whether the current-hand tab is showing and enable or disable the ribbon button.
 * Each rebuild resolves the current-hand view model from the container again, and every checkable
 * entry carries an OpponentModelCommand built from its player and model name.
 */
using System;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Threading;
using Microsoft.Practices.Composite.Presentation.Events;
using Unity;
using BelteLin.Infrastructure.Controls.Ribbon;
using BelteLin.Infrastructure.Events.Poker;
using BelteLin.Infrastructure.Logging;
using BelteLin.Modules.UI.Analysis.ViewModels;
using BelteLin.Modules.UI.BradeBex.Events;
using BelteLin.Modules.UI.BradeBex.Interfaces;
using BelteLin.Modules.UI.BradeBex.Ribbon;
using BradeBex.Interfaces.Poker;
using BradeBex.Poker.OpponentModel;
using BelteLin.Infrastructure;

namespace BelteLin.Modules.UI.BradeBex.ViewModels
{
    /// <summary>
    /// Keeps the ribbon menu that assigns opponent models: one submenu per non-hero player, listing
    /// every model name. While the current-hand tab is not selected, rebuilds are only flagged in
    /// needsUpdate and run once the current-hand tab is selected again.
    /// </summary>
    public class OpponentModelsViewModel
        : INotifyPropertyChanged
    {
        /// <summary>
        /// Either "currenthand" or empty; UpdateOpponentModelsMenuItems only rebuilds when it is
        /// "currenthand".
        /// </summary>
        private string currentTab = string.Empty;

        /// <summary>
        /// Set when a rebuild was asked for while another tab was showing; cleared at the end of
        /// each rebuild.
        /// </summary>
        private bool needsUpdate;
        private ObservableCollection<FrameworkElement> opponentModelsMenuItems;
        private bool opponentModelsButtonEnabled;

        public OpponentModelsViewModel()
        {
            // Subscribed with keepSubscriberReferenceAlive set, so the aggregator keeps this
            // instance alive; the tab subscription stays weak.
            Singletons.EventAggregator.GetEvent<SelectedHandsChangedEvent>().Subscribe(OnSelectedHandsChanged, ThreadOption.UIThread, true);
            Singletons.EventAggregator.GetEvent<SelectedTabChangedEvent>().Subscribe(OnSelectedTabChanged, ThreadOption.UIThread);
            // ICurrentHandViewModel must already be registered in the container when this
            // constructor runs, because its AnalysisChanged is subscribed here.
            ICurrentHandViewModel currentHandViewModel = Singletons.Container.Resolve<ICurrentHandViewModel>();
            currentHandViewModel.AnalysisChanged += new EventHandler(currentHandViewModel_AnalysisChanged);
        }

        public ObservableCollection<FrameworkElement> OpponentModelsMenuItems
        {
            get
            {
                // Created lazily on first read, so the getter returns null only if the setter was
                // given null.
                if (opponentModelsMenuItems == null)

                    opponentModelsMenuItems = new ObservableCollection<FrameworkElement>();
                return opponentModelsMenuItems;
            }
            set
            {
                opponentModelsMenuItems = value;
                RaisePropertyChanged("OpponentModelsMenuItems");
            }
        }

        public bool OpponentModelsButtonEnabled
        {
            get { return opponentModelsButtonEnabled; }
            set
            {
                if (opponentModelsButtonEnabled != value)
                {
                    opponentModelsButtonEnabled = value;
                    RaisePropertyChanged("OpponentModelsButtonEnabled");
                }
            }
        }

        private void OnSelectedTabChanged(SelectionChangedEventArgs args)
        {
            if (0 < args.AddedItems.Count && args.AddedItems[0] is TabItem)
            {
                TabItem tabItem = args.AddedItems[0] as TabItem;
                // The tab name is lowercased before comparing, so a tab named CurrentHand also
                // matches; added items are handled before removed ones.
                if (0 == String.Compare(tabItem.Name.ToLower(), "currenthand"))
                {
                    // Record the tab first, because UpdateOpponentModelsMenuItems returns early
                    // while the current-hand tab is not selected.
                    currentTab = "currenthand";
                    OpponentModelsButtonEnabled = true;
                    if (needsUpdate)
                        UpdateOpponentModelsMenuItems();
                }
            }
            if (0 < args.RemovedItems.Count && args.RemovedItems[0] is TabItem)
            {
                TabItem tabItem = args.RemovedItems[0] as TabItem;
                // Leaving the current-hand tab disables the button, and later rebuild requests
                // only set needsUpdate.
                if (0 == String.Compare(tabItem.Name.ToLower(), "currenthand"))
                {
                    currentTab = string.Empty;
                    OpponentModelsButtonEnabled = false;
                }
            }
        }

        private void UpdateOpponentModelsMenuItems()
        {
            if (currentTab != "currenthand")
            {
                needsUpdate = true;
                return;
            }

            // Invoke waits until the delegate has run at Background priority on the calling
            // thread's dispatcher, so the menu is rebuilt before this method returns.
            Dispatcher.CurrentDispatcher.Invoke(DispatcherPriority.Background, new Action(delegate
                                                          {

                                                              var start = DateTime.Now;

                                                              ICurrentHandViewModel vm =
                                                                  Singletons.Container.Resolve<ICurrentHandViewModel>();
                                                              // Clearing first makes every rebuild replace the
                                                              // whole menu instead of merging with earlier
                                                              // entries.
                                                              OpponentModelsMenuItems.Clear();

                                                              if( null != vm.Game )
                                                              {
                                                                  foreach (IPlayer player in vm.Game.Players)
                                                                  {
                                                                      // Opponents are told apart from the hero by name, so
                                                                      // any player whose name equals the hero's gets no
                                                                      // submenu.
                                                                      if (player.Name != vm.Game.Hero.Name)
                                                                      {
                                                                          var menuItem = CreateMenuItem(player);
                                                                          if (null != menuItem)
                                                                              OpponentModelsMenuItems.Add(menuItem);
                                                                      }
                                                                  }
                                                              }
                                                              // No game or no opponents leaves the menu empty and
                                                              // disables the button until a later update finds
                                                              // opponents.
                                                              OpponentModelsButtonEnabled = 0 < OpponentModelsMenuItems.Count;
                                                              needsUpdate = false;
                                                              // Logs how long the rebuild took, measured from the
                                                              // start of the delegate.
                                                              HMLogger.Instance.Log("Duration = " + (DateTime.Now - start).TotalMilliseconds.ToString() + "ms");
                                                          }));
        }

        /// <summary>
        /// Builds one player's submenu. The model is looked up by player name, and the default
        /// model is used when none is stored. Example: a player p1 assigned model Tight gets the
        /// header "p1 (Tight)", while a player on the default model gets just the name.
        /// </summary>
        private HMRibbonMenuItem CreateMenuItem(IPlayer player)
        {
            global::BradeBex.Interfaces.Poker.IOpponentModel opponentModel;
            if (!OpponentModelManager.Instance.PlayerOpponentModels.TryGetValue(player.Name, out opponentModel))
                opponentModel = OpponentModelManager.Instance.DefaultOpponentModel;

            
            string header = player.Name +
                            (opponentModel.Name == OpponentModelManager.Instance.DefaultOpponentModel.Name
                                 ? "" : " (" + opponentModel.Name + ")");

            HMRibbonMenuItem parent = null;

            parent = new HMRibbonMenuItem
                     {
                         Header = header,
                         Tag = player,
                     };
            parent.VerticalContentAlignment = VerticalAlignment.Center;
            parent.HorizontalContentAlignment = HorizontalAlignment.Left;
            // One checkable child per model name; only the child whose name equals the player's
            // model starts checked, and each child's command holds the player and that name.
            foreach (string name in OpponentModelManager.Instance.OpponentModelNames)
            {
                var child = new HMRibbonMenuItem
                            {
                                Header = name,
                                Tag = player,
                            };
                child.IsCheckable = true;
                if (name == opponentModel.Name)
                    child.IsChecked = true;
                child.Command = new OpponentModelCommand(player, name);
                child.VerticalContentAlignment = VerticalAlignment.Center;
                child.HorizontalContentAlignment = HorizontalAlignment.Left;
                parent.Items.Add(child);
            }
            return parent;
        }

        private void OnSelectedHandsChanged(SelectedHandsChangedEventArgs args)
        {
            // When another tab is showing, this only sets needsUpdate and the rebuild waits for
            // the current-hand tab.
            UpdateOpponentModelsMenuItems();
        }

        private void currentHandViewModel_AnalysisChanged(object sender, EventArgs e)
        {
            // Dispatcher.Invoke runs the update on the ribbon tab's thread and blocks the raising
            // thread until it finishes, so the menu collection is changed on that thread.
            BradeBexRibbonTab.Instance.Dispatcher.Invoke(new Action(delegate { UpdateOpponentModelsMenuItems(); }));
        }

        #region INotifyPropertyChanged Members

        public event PropertyChangedEventHandler PropertyChanged;

        #endregion

        protected virtual void RaisePropertyChanged(string propertyName)
        {
            if (PropertyChanged != null)
                PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
        }
    }
}
