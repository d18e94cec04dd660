/*
 * Tournament description with editable settings such as name, site, starting stack, table count
 * and source, plus read-only payouts, blind levels and its games. Property changes are announced
 * through INotifyPropertyChanged, and Validate reports through a bool whether the tournament is
 * valid.
 */
namespace BradeBex.Interfaces.Poker
{
    using System.Collections.Generic;
    using System.ComponentModel;
    using BelteLin.Infrastructure.Interfaces.Services.Poker.Tournaments;
    using BelteLin.Infrastructure.Enums.Services.Poker;

    public interface ISWTournament : INotifyPropertyChanged
    {
        #region Public Properties

        string Name { get; set; }
        
        PokerSiteType PokerSiteID { get; set; }

        string TagName { get; }

        int StartingStackSize { get; set; }

        int StartingTableCount { get; set; }

        int MaxPlayerCountAtTable { get; }

        TournamentSource Source { get; set; }

        TournamentType Type { get; }

        List<double> Payouts { get; }

        List<IBlindLevel> BlindLevels { get; }

        List<IGame> Games { get; }
        #endregion

        #region Public operations

        bool Validate();

        #endregion
    }
}
