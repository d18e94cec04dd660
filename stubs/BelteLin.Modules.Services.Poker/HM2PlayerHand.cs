// Stand-in for the host program's player hand: one hand of one player, read from one line of the player's hand file.
using System;
using System.Globalization;
using BelteLin.Infrastructure.Enums.Poker;
using BelteLin.Infrastructure.Enums.Services.Poker;
using BelteLin.Infrastructure.Interfaces.Services.Poker.Tournaments;
using BelteLin.Infrastructure.Interfaces.Services.Poker;

namespace BelteLin.Modules.Services.Poker
{
    public class HM2PlayerHand : IHM2PlayerHand
    {
        /// <summary>
        /// Reads one line of twelve fields separated by ';':
        /// GameNumber;yyyy-MM-dd HH:mm:ss;GameTypeID;HoleCards;BoardCards;Position;PreflopActions;PreflopFacing;Line;NetAmountWonInCents;EVDifferenceInCents;NetBigBlindsWonOrLost
        /// e.g. "1001;2012-03-04 13:30:00;1;AsKd;Qh Jc 2d;Button;R;Unopened;RB/B;1500;1200;15".
        /// Position is a PokerPosition name; PreflopActions holds the player's preflop actions (F fold, X check, C call, R raise).
        /// A tournament hand goes on with four more: ;TourneyNumber;SiteID;EffectiveStackSizeInCents;BigBlind (the big blind in
        /// chips, the stack in chips times 100), e.g. ";5001;1;150000;100" for 15 big blinds.
        /// </summary>
        public HM2PlayerHand(string line)
        {
            string[] f = line.Split(';');
            GameNumber = long.Parse(f[0], CultureInfo.InvariantCulture);
            getHandTimeStamp = DateTime.ParseExact(f[1], "yyyy-MM-dd HH:mm:ss", CultureInfo.InvariantCulture);
            GameTypeID = int.Parse(f[2], CultureInfo.InvariantCulture);
            HoleCardString = f[3];
            BoardCards = f[4];
            Position = (PokerPosition)Enum.Parse(typeof(PokerPosition), f[5], true);
            PreflopActionsString = f[6];
            PreflopActionFacingPlayer = f[7];
            Line = f[8];
            NetAmountWonInCents = int.Parse(f[9], CultureInfo.InvariantCulture);
            EVDifferenceInCents = int.Parse(f[10], CultureInfo.InvariantCulture);
            NetBigBlindsWonOrLost = int.Parse(f[11], CultureInfo.InvariantCulture);
            if (15 < f.Length)
            {
                TourneyNumber = f[12];
                PokerSiteType = (PokerSiteType)short.Parse(f[13], CultureInfo.InvariantCulture);
                EffectiveStackSizeInCents = int.Parse(f[14], CultureInfo.InvariantCulture);
                HandBigBlindSize = decimal.Parse(f[15], CultureInfo.InvariantCulture);
            }
        }

        public long GameNumber { get; private set; }
        public int GameTypeID { get; private set; }
        public DateTime getHandTimeStamp { get; private set; }
        public string HoleCardString { get; private set; }
        public string BoardCards { get; private set; }
        public PokerPosition Position { get; private set; }
        public string PreflopActionsString { get; private set; }
        public string PreflopActionFacingPlayer { get; private set; }
        public string Line { get; private set; }
        public int NetAmountWonInCents { get; private set; }
        public int EVDifferenceInCents { get; private set; }
        public int NetBigBlindsWonOrLost { get; private set; }
        public string TourneyNumber { get; private set; }
        public PokerSiteType PokerSiteType { get; private set; }
        public int EffectiveStackSizeInCents { get; private set; }
        public decimal HandBigBlindSize { get; private set; }
        /// <summary>The hand's tournament; the poker manager sets it from the player's tournaments.</summary>
        public ITournament TourneyData { get; set; }

        public bool IsTourney
        {
            get { return !string.IsNullOrEmpty(TourneyNumber); }
        }
    }
}
