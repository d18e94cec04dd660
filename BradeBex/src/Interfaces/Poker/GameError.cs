/*
 * Error codes for a game analysis; zero means none, and the others are sequential codes rather
 * than combinable bits.
 */
namespace BradeBex.Interfaces.Poker
{
    public enum GameError
    {
        None                        = 0,
        HeroStackTooSmall           = 1,
        NoActiveOpponents           = 2,
        HeroNodePruned              = 3,
        SignificantBranchesPruned   = 4,
        TooManyActiveOpponents      = 5,
    }
}
