// Stand-in for the host program's tournament tag and blind level interfaces (BelteLin.Infrastructure.Interfaces.Services.Poker.Tournaments).
using System.Collections.Generic;
using BelteLin.Infrastructure.Enums.Services.Poker;

namespace BelteLin.Infrastructure.Interfaces.Services.Poker.Tournaments
{
    public interface IBlindLevel
    {
        int BigBlind { get; }
        int SmallBlind { get; }
        int Ante { get; }
    }

    public interface IBlindStructure
    {
        IBlindLevel[] BlindLevels { get; }
    }

    /// <summary>A named tournament type: blind structure, table size, starting stack and payouts in percent.</summary>
    public interface ITournamentTag
    {
        string Name { get; }
        IBlindStructure BlindStructure { get; }
        int? TotalPlayers { get; }
        int? TableSize { get; }
        int? StartingStackSize { get; }
        List<double> Payouts { get; }

        // Called by the BradeBex module.
        /// <summary>The sites the tag is for; empty for every site.</summary>
        List<PokerSiteType> PokerSites { get; }
        int MinimumTableSize { get; }
        /// <summary>The part of the tournament the tag is for, when it is for one part only.</summary>
        TourneySizeType? SizeTypeValue { get; }
    }
}
