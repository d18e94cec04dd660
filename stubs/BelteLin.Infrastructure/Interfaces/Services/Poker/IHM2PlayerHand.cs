// Stand-in for the host program's hand of one player (one row of the player's hand database) and its grid row.
using System;
using BelteLin.Infrastructure.Enums.Poker;
using BelteLin.Infrastructure.Enums.Services.Poker;
using BelteLin.Infrastructure.Interfaces.Services.Poker.Tournaments;
using BelteLin.Infrastructure.Interfaces.UI.Analysis;

namespace BelteLin.Infrastructure.Interfaces.Services.Poker
{
    public interface IHM2PlayerHand
    {
        long GameNumber { get; }
        int GameTypeID { get; }
        DateTime getHandTimeStamp { get; }
        string HoleCardString { get; }
        string BoardCards { get; }
        PokerPosition Position { get; }
        string PreflopActionsString { get; }
        string PreflopActionFacingPlayer { get; }
        string Line { get; }
        int NetAmountWonInCents { get; }
        int EVDifferenceInCents { get; }
        int NetBigBlindsWonOrLost { get; }

        // Called by the BradeBex module.
        bool IsTourney { get; }
        ITournament TourneyData { get; }
        PokerSiteType PokerSiteType { get; }
        int EffectiveStackSizeInCents { get; }
        decimal HandBigBlindSize { get; }
    }

    public interface IHM2RowDisplayHand : IDisplayHand
    {
        bool IsTourney { get; }
        long TourneyNumber { get; }
        short PokerSite_ID { get; }
    }
}
