// Stand-in for the host program's poker manager interface (hands, tournaments and database of the selected player).
namespace BelteLin.Infrastructure.Interfaces.Services.Poker
{
    public interface IPokerManager
    {
    }
}
