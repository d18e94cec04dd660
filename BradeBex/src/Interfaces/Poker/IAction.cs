/*
 * Base action contract: a settable action kind, its owning game and display text.
 */
namespace BradeBex.Interfaces.Poker
{
    public interface IAction
    {
        ActionType ActionType { get; set; }
        IGame Game { get; }
        string LocalizedDescription { get; }
    }
}
