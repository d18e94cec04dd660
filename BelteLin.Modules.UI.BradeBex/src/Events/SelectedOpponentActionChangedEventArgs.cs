/*
 * Payload pairing a game with a path string. Both are set once in the constructor and have private
 * setters, and the format of the path is not defined here.
 */
using BradeBex.Interfaces.Poker;

namespace BelteLin.Modules.UI.BradeBex.Events
{
    public class SelectedOpponentActionChangedEventArgs
    {
        public SelectedOpponentActionChangedEventArgs(IGame game, string path)
        {
            this.Game = game;
            this.Path = path;
        }

        public IGame Game
        {
            get;
            private set;
        }

        public string Path
        {
            get;
            private set;
        }
    }
}
