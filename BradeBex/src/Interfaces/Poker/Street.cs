/*
 * Betting rounds in order; Count equals the number of real streets.
 */
namespace BradeBex.Interfaces.Poker
{
    public enum Street
    {
        PreFlop = 0,
        Flop = 1,
        Turn = 2,
        River = 3,
        Count = 4,
    };
}
