/*
 * Holds an action type tied to one game; ToString returns the type's name, and
 * LocalizedDescription is always empty.
 */
#region Using directives


using BelteLin.Infrastructure;
using BradeBex.Interfaces.Poker;
using BradeBex.Utilities;




#endregion

namespace BradeBex.Poker.Games
{
  public class GameAction : IAction
  {
    private ActionType _type;

    private IGame _game;

    public GameAction(IGame game, ActionType type)
    {
      _type = type;
      _game = game;
    }

    /// <summary>
    /// Takes only the action type from src and pairs it with the game passed in, not src's game.
    /// </summary>
    public GameAction(IGame game, IAction src)
      : this(game, src.ActionType)
    {
    }

    public ActionType ActionType
    {
      get { return _type; }
      // The type can change after construction; the game cannot.
      set { _type = value; }
    }

    public IGame Game { get { return _game; } }

    /// <summary>
    /// Always empty; no localized text is given for game actions.
    /// </summary>
    public string LocalizedDescription { get { return ""; } }

    public override string ToString()
    {
      return _type.ToString();
    }

  }
}
