/*
 * A base IAction that keeps an action type, game and street in fields behind virtual read-write
 * properties, so subclasses can override any of them. Both constructors are protected, so
 * instances come only from derived types. The parameterless constructor leaves all three at their
 * default values until they are set.
 */
using BradeBex.Interfaces.Poker;
using BradeBex.Utilities;

namespace BradeBex.Poker.Analysis
{
    public class AbstractAction : IAction
    {
        private ActionType _actionType;
        private IGame _game;
        private Street _street;

        protected AbstractAction()
        {
        }

        protected AbstractAction(ActionType actionType, IGame game, Street street)
        {
            _actionType = actionType;
            _game = game;
            _street = street;
        }

        public virtual ActionType ActionType
        {
            get { return _actionType; }
            set { _actionType = value; }
        }

        public virtual IGame Game
        {
            get { return _game; }
            set { _game = value; }
        }

        public virtual Street Street
        {
            get { return _street; }
            set { _street = value; }
        }

        /// <summary>
        /// The verb shown for the action type, for example "folds" or "raises".
        /// </summary>
        public virtual string LocalizedDescription
        {
            get { return MiscUtil.ToString(ActionType); }
        }
    }
}
