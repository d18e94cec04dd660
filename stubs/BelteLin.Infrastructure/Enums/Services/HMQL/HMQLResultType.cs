// Stand-in for the host program's kinds of HMQL result.
namespace BelteLin.Infrastructure.Enums.Services.HMQL
{
    public enum HMQLResultType
    {
        Hands,
        Stats,
        HandHistories,
        Tournaments
    }
}
