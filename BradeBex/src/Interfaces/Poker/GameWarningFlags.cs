/*
 * Warning bits that can be ORed together; without [Flags], combined values print as numbers.
 */
namespace BradeBex.Interfaces.Poker
{
    public enum GameWarningFlags
    {
        None = 0,
        EffectiveStackTooBig            = 1 << 0,
        SignificantBranchesPruned       = 1 << 1,
        TooManyActiveOpponents          = 1 << 2,
        NotQualified                    = 1 << 3,
    }
}
