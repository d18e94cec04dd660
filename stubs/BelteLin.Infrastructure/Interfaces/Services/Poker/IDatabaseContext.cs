// Stand-in for the host program's hand database (the poker manager's DatabaseContext).
using System.Collections.Generic;

namespace BelteLin.Infrastructure.Interfaces.Services.Poker
{
    public interface IDatabaseContext
    {
        List<string> GetHandHistoriesByGameNumbers(List<long> gameNumbers);
        string GetDatabasePlayerFolder(short site, string playerName);
    }
}
