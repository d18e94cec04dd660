/*
 * An IAction that collects one game's player actions in a list, which callers fill through Items.
 * Its ActionType is always Group, its setter discards any value, and its description is empty.
 */
using System.Collections.Generic;
using BradeBex.Interfaces.Poker;

namespace BradeBex.Poker.Analysis
{
    public class ActionGroup : IAction
    {
        private IGame _game;
        private List<IPlayerAction> _items;

        public ActionGroup(IGame game)
        {
            _game = game;
            _items = new List<IPlayerAction>();
        }

        public List<IPlayerAction> Items
        {
            get { return _items; }
        }

        public IGame Game
        {
            get { return _game; }
        }

        public ActionType ActionType
        {
            get { return ActionType.Group; } set { }
        }

        public string LocalizedDescription
        {
            get { return string.Empty; }
        }
    }
}
