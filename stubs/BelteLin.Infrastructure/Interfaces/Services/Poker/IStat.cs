// Stand-in for the host program's statistics: a stat that accumulates over the hands it is given, and the directory of all stats.
using System.Collections.Generic;
using BelteLin.Infrastructure.Enums.Services.Poker;

namespace BelteLin.Infrastructure.Interfaces.Services.Poker
{
    public interface IStat
    {
        string Field { get; }
        string Header { get; }
        object Value { get; }
        StatDataTypes DataType { get; }
        void ProcessPlayerHand(IHM2PlayerHand hand);
    }

    public interface IStatDirectory
    {
        IEnumerable<IStat> AvailableStats { get; }
    }
}
