namespace BradeBex.Interfaces.Poker
{
    public interface IOpponentModel
    {
        string Name { get; }

        // estimates the include hand range of the given player in the given game
        // @ArgumentOne: the game context
        // @ArgumentTwo: The player in question
        double EstimateIncludeHandRange(IGame game, int playerIndex);
    }
}
