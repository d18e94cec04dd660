/*
 * Assigns a named opponent model to one fixed player in the current hand's game, then publishes an
 * OpponentModelChangedEvent so other views can react. The player and model name are captured at
 * construction, so each menu entry or button needs its own instance.
 */
using System;
using System.Linq;
using BelteLin.Infrastructure;
using BelteLin.Infrastructure.Events.Poker;
using BelteLin.Modules.UI.BradeBex.Interfaces;
using BradeBex;
using BradeBex.Interfaces.Poker;
using System.Windows.Input;
using BelteLin.Modules.UI.BradeBex.Events;
using Unity;
using System.Windows.Threading;

namespace BelteLin.Modules.UI.Analysis.ViewModels
{
    /// <summary>
    /// Command for updating the opponent model from what is currently there.
    /// </summary>
    public class OpponentModelCommand: ICommand
    {
        private global::BradeBex.Interfaces.Poker.IPlayer player;
        private string opponentModelName;

        public OpponentModelCommand(global::BradeBex.Interfaces.Poker.IPlayer player, string opponentModelName)
        {
            this.player = player;
            this.opponentModelName = opponentModelName;
        }

        /// <summary>
        /// Always true, so the command is never greyed out; a missing game is handled inside
        /// Execute instead.
        /// </summary>
        public bool CanExecute(object parameter)
        {
            return true;
        }

        public void Execute(object parameter)
        {
            // Resolved on every run rather than cached, so the command acts on whichever hand view
            // model the container returns at click time. If there is no view model or no game,
            // nothing is set and nothing is published.
            ICurrentHandViewModel currentHandViewModel = Singletons.Container.Resolve<ICurrentHandViewModel>();
            if (currentHandViewModel != null &&
                null != currentHandViewModel.Game)
            {
                currentHandViewModel.Game.SetOpponentModel(player, opponentModelName);
                Singletons.EventAggregator.GetEvent<OpponentModelChangedEvent>().Publish(
                    new OpponentModelChangedEventArgs(player, opponentModelName));
            }
        }

        public event EventHandler CanExecuteChanged;

        protected void RaiseCanExecuteChanged()
        {
            // Dispatcher.CurrentDispatcher is the calling thread's dispatcher, so the handlers run
            // later on that thread at background priority, after higher-priority work already
            // queued there.
            Dispatcher.CurrentDispatcher.BeginInvoke(DispatcherPriority.Background, new Action(() =>
            {
                if (CanExecuteChanged != null)
                {
                    CanExecuteChanged(this, new EventArgs());
                }
            }));
        }
    }
}
