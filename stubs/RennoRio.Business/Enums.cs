// Stand-in for the enums of RennoRio.Business. The members the rule editor reads and writes are the ends of its
// checkbox names, which it pairs with Enum.Parse and Controls.Find; the note plug-in's members follow them.
namespace RennoRio.Business
{
    // Table sizes ("cb" + name boxes of the game size group: 2, 3-4, 5-6 and 7-10 dealt). A hand and its notes are
    // HeadsUp (2 dealt), ShortHanded (3-6) or Multiway (7 and more); Any and PlayerPartition are notes' sizes only.
    public enum GameSizes
    {
        HeadsUp, Short, Medium, Full, ShortHanded, Multiway, Any, PlayerPartition
    }

    // Stack sizes ("cb", "cbPrevious", "cb<Street>Previous" + name).
    public enum StackSizes
    {
        Micro, Tiny, VeryShort, ShortStack, MediumStack, FullStack, Shorter, DeepStack, MidStack
    }

    // Seats before the flop ("cb" and "cbPrevious" + name).
    public enum ExactPreflopPosition
    {
        SmallBlind, BigBlind, UnderTheGun, UnderTheGunPlusOne, UnderTheGunPlusTwo, MiddlePosition,
        MiddlePositionTwo, MiddlePositionThree, Cutoff, Button
    }

    // Kinds of game ("cb" + name). A hand's table is Ring (cash) or Tournament.
    public enum TableTypes
    {
        CashGame, StandardTournament, StepsTournament, BountyTournament, HeadsUpTournament, RebuyTournament,
        ShootoutTournament, DoubleOrNothing, Ring, Tournament
    }

    // Tournament blind speeds ("cb" + name).
    public enum TournamentSpeeds
    {
        Standard, Turbo, Speed
    }

    // Preflop action lines ("cb" and "cbPrevious" + name); the Hero members name one call or raise of a line
    // (PreflopAction.MyAction): a flat call, a call all-in for less, a raise all-in, a raise smaller than the last one.
    public enum PreflopActions
    {
        None, Check, PostDead, PostSmallComplete, OpenLimp, LimpCall, LimpRaise, ColdCallMinRaise,
        ColdCallRaise, ColdCallOverbet, ColdCallColdCall, ColdCallThreeBet, ColdCallThenFourBet,
        OpenMinRaise, OpenRaise, OpenOverBet, OpenRaiseCall, OpenRaiseFourBet, ThreeMinBet, ThreeBet,
        ThreeOverBet, ThreeBetCall, FourBet, NBet, CallNBet,
        HeroFlatCall, HeroUndercallsPreFlopRaise, HeroRaisesPreFlopAllIn, HeroSmallerReopens
    }

    // Postflop action lines ("cb<Street>" and "cbPrevious<Street>" + name).
    public enum PostflopActions
    {
        None, Check, MinBet, SmallBet, MediumBet, PotBet, OverBet, CheckCallMinBet, CheckCallSmallBet,
        CheckCallMediumBet, CheckCallPotBet, CheckCallOverBet, CheckCallNBet, CheckMinRaise, CheckPotRaise,
        CheckOverRaise, CheckNRaise, CallMinBet, CallSmallBet, CallMediumBet, CallPotBet, CallOverBet,
        MinRaiseMinBet, MinRaiseSmallBet, MinRaiseMediumBet, MinRaisePotBet, MinRaiseOverBet,
        SmallRaiseMinBet, SmallRaiseSmallBet, SmallRaiseMediumBet, SmallRaisePotBet, SmallRaiseOverBet,
        MediumRaiseMinBet, MediumRaiseSmallBet, MediumRaiseMediumBet, MediumRaisePotBet, MediumRaiseOverBet,
        PotRaiseMinBet, PotRaiseSmallBet, PotRaiseMediumBet, PotRaisePotBet, PotRaiseOverBet,
        OverRaiseMinBet, OverRaiseSmallBet, OverRaiseMediumBet, OverRaisePotBet, OverRaiseOverBet,
        CallNMinBet, CallNSmallBet, CallNMediumBet, CallNPotBet, CallNOverBet, RaiseNMinBet, RaiseNSmallBet,
        RaiseNMediumBet, RaiseNPotBet, RaiseNOverBet, MinBetCall, MinBetRaise, MediumBetCall, MediumBetRaise,
        PotBetCall, PotBetRaise
    }

    // The 169 starting hands, "h" + ranks (+ "s" when suited), as in the cbh boxes; InvalidCards when not two known cards.
    public enum HolecardClassifications
    {
        hAA, hAKs, hAK, hAQs, hAQ, hAJs, hAJ, hATs, hAT, hA9s, hA9, hA8s, hA8, hA7s, hA7, hA6s, hA6, hA5s,
        hA5, hA4s, hA4, hA3s, hA3, hA2s, hA2, hKK, hKQs, hKQ, hKJs, hKJ, hKTs, hKT, hK9s, hK9, hK8s, hK8,
        hK7s, hK7, hK6s, hK6, hK5s, hK5, hK4s, hK4, hK3s, hK3, hK2s, hK2, hQQ, hQJs, hQJ, hQTs, hQT, hQ9s,
        hQ9, hQ8s, hQ8, hQ7s, hQ7, hQ6s, hQ6, hQ5s, hQ5, hQ4s, hQ4, hQ3s, hQ3, hQ2s, hQ2, hJJ, hJTs, hJT,
        hJ9s, hJ9, hJ8s, hJ8, hJ7s, hJ7, hJ6s, hJ6, hJ5s, hJ5, hJ4s, hJ4, hJ3s, hJ3, hJ2s, hJ2, hTT, hT9s,
        hT9, hT8s, hT8, hT7s, hT7, hT6s, hT6, hT5s, hT5, hT4s, hT4, hT3s, hT3, hT2s, hT2, h99, h98s, h98,
        h97s, h97, h96s, h96, h95s, h95, h94s, h94, h93s, h93, h92s, h92, h88, h87s, h87, h86s, h86, h85s,
        h85, h84s, h84, h83s, h83, h82s, h82, h77, h76s, h76, h75s, h75, h74s, h74, h73s, h73, h72s, h72,
        h66, h65s, h65, h64s, h64, h63s, h63, h62s, h62, h55, h54s, h54, h53s, h53, h52s, h52, h44, h43s,
        h43, h42s, h42, h33, h32s, h32, h22, InvalidCards
    }

    // What the player holds on a street ("cb<Street>" + name); HandValues.GetHandValue returns one.
    public enum HandClassifications
    {
        Nothing, AHighOneOver, AHighTwoOvers, KHighOneOver, KHighTwoOvers, BottomPair, MiddlePair, Underpair,
        TT_Underpair, JJ_Underpair, QQ_Underpair, KK_Underpair, TopPairLowKicker, TopPairMidKicker,
        TopPairHighKicker, TopPairTopKicker, Overpair, TT_Overpair, JJ_Overpair, QQ_Overpair, KK_Overpair,
        AA_Overpair, TwoPair, GoodTwoPair, TopTwoPair, TripsLowKicker, TripsMidKicker, TripsFaceKicker,
        TripsTopKicker, BottomSet, MidSet, TopSet, LowStraight, MidStraight, NutStraight, LowFlush, MidFlush,
        HighFlush, NutFlush, FullHouse, NutFullHouse, Quads, StraightFlush, LowFlushDraw, MidFlushDraw,
        HighFlushDraw, NutFlushDraw, InsideStraightDraw, OpenEndedStraightDraw, ComboDraw,
        TwoOversAndFlushDraw, TwoOversAndStraightDraw, TwoOversAndComboDraw, PairAndFlushDraw,
        PairAndInsideStraightDraw, PairAndOESD, PairAndComboDraw, TopPairAndFlushDraw,
        TopPairAndInsideStraightDraw, TopPairAndOESD, TopPairAndComboDraw, TwoPairAndFlushDraw,
        TwoPairAndInsideStraightDraw, TwoPairAndOESD, TwoPairAndComboDraw, TripsAndFlushDraw,
        TripsAndInsideStraightDraw, TripsAndOESD, TripsAndComboDraw, StraightAndFlushDraw,
        // The hand is not known (the cards were not shown).
        None
    }

    // Highest board card: an ace, a king, a queen or jack, or no face card (None, the NoFace box).
    public enum HighCard
    {
        None, QueenOrJackHigh, KingHigh, AceHigh
    }

    // Pairing of the board; HighLowPairPossible is an unpaired board (the NoPair box).
    public enum BoardPairings
    {
        HighLowPairPossible, OnePair, TwoPairs, Trips, TripsAndPair, FourOfAKind
    }

    // Most cards of one suit on the board; TwoTwoFlushes is two suits twice each.
    public enum FlushDraws
    {
        NoFlush, TwoFlush, ThreeFlush, FourFlush, TwoTwoFlushes, FiveFlush
    }

    // Most board cards inside one five-rank window; NoStraightPossible when no two are (the NoStraight box). The kinds
    // after FiveStraight are the finer ones the test environment names (BoardTexture's Detail* values): two to a straight
    // (StraightDraw, FlopSS, FlopSS10), three (OESD, GSD, WrapDraw, GatedWrapDraw) and four (OESDTurnSS); this stand-in
    // tells the counts apart, not the shapes, and gives StraightDraw, OESD and OESDTurnSS.
    public enum StraightDraws
    {
        NoStraightPossible, TwoStraight, ThreeStraight, FourStraight, FiveStraight,
        StraightDraw, FlopSS, FlopSS10, OESD, GSD, WrapDraw, GatedWrapDraw, OESDTurnSS
    }

    // Poker sites (a player's and a hand's); the number is the site's id in the database.
    public enum Sites
    {
        PokerStars, FullTilt, PartyPoker, OnGame, iPoker, BossMedia, Microgaming, Everest, Cake, Absolute,
        MerchantPokerNetwork, Celebrity633Poker, All
    }

    public enum GameTypes
    {
        Holdem, Omaha
    }

    // Betting structures a rule applies to (the editor's "No limit" and "Fixed limit" boxes).
    public enum LimitTypes
    {
        NOLIMIT, FIXEDLIMIT
    }

    // Where a definition stands since it was loaded or changed: Completed once its notes are taken, Installed when it
    // came from the definition service.
    public enum ReadDescriptionStates
    {
        Default, New, Modified, Activated, ActivatedChanged, Deactivated, DeactivatedChanged, Completed, Installed
    }

    // How the plug-in runs: on its own, in the host (the suite), or in the definition explorer (which nothing here starts).
    public enum ApplicationMode
    {
        Desktop, Embedded, EXPLORER
    }

    public enum StreamStates
    {
        GatheringHands, Running, Finished
    }

    // What a player did in one action.
    public enum TableActions
    {
        Folded, ActiveChecked, Called, ActiveBeted
    }

    public enum ActionStreets
    {
        PreFlop, Flop, Turn, River
    }
}
