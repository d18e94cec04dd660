/*
 * An exception that can carry poker context: a tournament, a game or a player. Missing context is
 * filled in from the level below, so Game falls back to the player's game and Tournament falls
 * back to the game's tournament. Each contextual constructor stores exactly one of the three.
 * ToString appends a description taken from the most specific field that was stored directly, and
 * FileName comes from whichever game resolves.
 */
using System;
using BradeBex.Interfaces.Poker;
using System.Text;
using BelteLin.Infrastructure;


namespace BradeBex.Poker
{
    public class PokerException : Exception
    {
        private ISWTournament _tournament = null;
        private IGame _game = null;
        private IPlayer _player = null;

        public ISWTournament Tournament
        {
            get
            {
                // The fallback chains upward: for an exception built with only a player, Game
                // resolves to Player.Game, and this getter then returns that game's Tournament.
                if (null == _tournament && null != Game)
                    return Game.Tournament;

                return _tournament;
            }

            set { _tournament = value; }
        }

        public IGame Game
        {
            get
            {
                // An explicitly stored game always wins; the player's game is used only when none
                // was stored.
                if (null == _game && null != Player)
                    return Player.Game;

                return _game;
            }

            set { _game = value; }
        }

        public IPlayer Player
        {
            get { return _player; }
            set { _player = value; }
        }

        public string FileName
        {
            get
            {
                // Because Game can resolve through Player, an exception built with a player still
                // reports that player's game file; with no context at all this is an empty string.
                if (null != Game)
                    return Game.FileName;

                return string.Empty;
            }
        }

        public PokerException(string message) : base(message)
        {
        }

        public PokerException(string message, ISWTournament tournament) : this(message)
        {
            _tournament = tournament;
        }

        public PokerException(string message, IGame game) : this(message)
        {
            _game = game;
        }

        public PokerException(string message, IPlayer player)
            : this(message)
        {
            _player = player;
        }

        public override string ToString()
        {
            // With an empty or null message the base formatting is used and no poker context is
            // appended.
            if (!string.IsNullOrEmpty(Message))
            {
                StringBuilder sb = new StringBuilder();
                sb.Append(Message);
                // The checks read the stored fields, not the resolving properties, and the player
                // branch takes precedence over game, which takes precedence over tournament.
                if (null != _player)
                {
                    sb.Append(string.Format("Tournament {0}, Game {1}, Player {2}", _player.Game.Tournament.Name, _player.Game.Name, _player.Name));
                }
                else if (null != _game)
                {
                    sb.Append(string.Format("Tournament {0}, Game {1}", _game.Tournament.Name, _game.Name));
                }
                else if (null != _tournament)
                {
                    sb.Append(string.Format("Tournament {0}", _tournament.Name));
                }

                return sb.ToString();
            }

            return base.ToString();
        }


    }
}
