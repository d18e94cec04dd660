// Stand-in for the host program's kinds of stat value (how a stat is shown).
namespace BelteLin.Infrastructure.Enums.Services.Poker
{
    public enum StatDataTypes
    {
        Currency,
        Percent,
        Double,
        Text
    }
}
