// Stand-in for the host program's seat positions at a poker table.
namespace BelteLin.Infrastructure.Enums.Poker
{
    public enum PokerPosition
    {
        SmallBlind,
        BigBlind,
        Early,
        Middle,
        Cutoff,
        Button
    }
}
