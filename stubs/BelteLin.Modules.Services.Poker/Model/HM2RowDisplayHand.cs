// Stand-in for the host program's grid row of a hand (BelteLin.Modules.Services.Poker.Model.HM2RowDisplayHand).
using BelteLin.Infrastructure.Interfaces.Services.Poker;

namespace BelteLin.Modules.Services.Poker.Model
{
    public class HM2RowDisplayHand : IHM2RowDisplayHand
    {
        public HM2RowDisplayHand(IHM2PlayerHand hand)
        {
            Hand = hand;
        }

        public IHM2PlayerHand Hand { get; private set; }

        public long GameNumber
        {
            get { return Hand.GameNumber; }
        }

        public bool IsTourney
        {
            get { return Hand.IsTourney; }
        }

        public long TourneyNumber
        {
            get { return Hand.TourneyData == null ? 0 : long.Parse(Hand.TourneyData.TourneyNumber); }
        }

        public short PokerSite_ID
        {
            get { return (short)Hand.PokerSiteType; }
        }
    }
}
