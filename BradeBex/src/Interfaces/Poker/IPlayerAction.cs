/*
 * A player's action, adding amounts, starting and current stacks, the street and a link to a
 * previous action.
 */
namespace BradeBex.Interfaces.Poker
{
    public interface IPlayerAction : IAction
    {
        IPlayer Player { get; }
        int Amount { get; set; }
        int StreetAmount { get; }
        int TotalAmount { get; }
        int StartingStack { get; }
        int CurrentStack { get; }
        Street Street { get; }

        IPlayerAction MaxPreviousPlayerAction { get; }
    }
}
