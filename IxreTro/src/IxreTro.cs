using System;


namespace IxreTro
{
    #region Enums

    /// <summary>
    /// NotBlind is 0, so a default-initialised value means no blind was posted.
    /// </summary>
    public enum BlindTypeEnum
    {
        NotBlind = 0,   
        SmallBlind = 1,
        BigBlind = 2
    }

    /// <summary>
    /// CardAce is 0 and CardKing is 12, so the ace sorts low by underlying value; CardInValid (13)
    /// marks a card that could not be read.
    /// </summary>
    public enum CardTypeEnum
    {
        CardAce,
        CardTwo,
        CardThree,
        CardFour,
        CardFive,
        CardSix,
        CardSeven,
        CardEight,
        CardNine,
        CardTen,
        CardJack,
        CardQueen,
        CardKing,
        CardInValid
    }

    public enum CurrencyType
    {
        Currency_USD,
        Currency_Euro,
        Currency_GBP
    }

    public enum GamePositionType
    {
        PreFlop,
        Flop,
        Turn,
        River
    }

    public enum PokerGame
    {
        TexasHoldem,
        Omaha,
        OmahaHiLo
    }

    public enum PokerGameType
    {
        NLHoldem,
        PLHoldem,
        LIMHoldem,
        RushNLHoldem,
        RushPLHoldem,
        RushLIMHoldem,
        CapNLHoldem,
        CapPLHoldem
    }

    /// <summary>
    /// The numbers beside each member are their implicit values; reordering members changes them
    /// and any stored or compared seat positions.
    /// </summary>
    public enum SeatPositionType
    {
        SmallBlind,   //0
        BigBlind,     //1
        Early,//2
        Middle,//3
        CO,//4
        Button,//5
        NotPlaying    //6
    }

    /// <summary>
    /// Values are stored as record-type numbers in hudcacheactions, so new members go at the end;
    /// inserting or reordering would remap records already saved.
    /// </summary>
    public enum StreetActionTypes //Always use these values for the record type field in hudcacheactions!
    {
        overall,
        flopoverall,
        turnoverall,
        riveroverall,
        floplimpedflop,
        flopaspfr,
        flopvspfr,
        flopas3Bet,
        flopvs3Bet,
        flopas4Bet,   // Should mean "reraise 3bet"
        flopvs4Bet,   // Should mean "reraised their 3bet"
        flopcalltworaisers,
        flopraisetworaisers,
        floplimpreraised,
        postfloplimpedflop,
        postflopaspfr,
        postflopvspfr,
        postflopas3Bet,
        postflopvs3Bet,
        postflopas4Bet,
        postflopvs4Bet,
        postflopcalltworaisers,
        postflopraisetworaisers,
        postfloplimpreraised,
        couldCBetFlop,
        couldCBetTurn,       //prior bettor bet flop and turn, was not 3bet
        couldCBetRiver,      //prior bettor bet flop, turn and river, was not 3bet
        facingCBetFlop,
        facingCBetTurn,      //faced his own flop bet and still facing one on the turn in a single raised pot. Not 3bet.
        facingCBetRiver,     //faced his own flop bet and still facing one on the turn and river in a single raised pot. Not 3bet.
        turnAfterFlopCheckRaise,          //min-raise flop, faced a bet, and now checked turn and there was a bet before him - used to track folds
        riverAfterTurnCheckRaise,         //min-raise flop, faced a bet, and now checked turn and there was a bet before him - used to track folds
        turnAfterFlopRaise,               //min-raise flop and then raised turn in single raised pot 
        riverAfterTurnRaise               //min-raise flop and then raised turn and then raised river in single raised pot
        ,TurnAfterSkippingFlopCbetIP            //checked the flop in position and facing a check on the turn player bet the turn in a single-raised pot where he bet the flop.
        ,RiverAfterSkippingTurnCBetIP            //checked the flop in position and facing a check on the turn player bet the turn in a single-raised pot where he bet the flop.
        ,flopIPvsSkippedCBet              // vs skipped cbet - after villain skips a c-bet on a flop hero is IP and single raised pre-flop, and raises
        ,turnIPvsSkippedCBet              // vs skipped cbet - after villain skips a c-bet on a turn hero is IP and single raised pre-flop, and raises
        ,riverIPvsSkippedCBet             // vs skipped cbet - after villain skips a c-bet on a river hero is IP and single raised pre-flop, and raises
        ,turnOOPvsSkippedFlopCbet         // vs skipped cbet - after villain skips a c-bet on a flop hero is OOP and single raised pre-flop, and raises
        ,riverOOPvsSkippedTurnCBet        // vs skipped cbet - after villain skips a c-bet on a turn hero is OOP and single raised pre-flop, and raises
        ,preflopAfterLimp                 // limp-call-limp-call-raise = open-call-squeeze
        ,preflopAfterSBComplete           // SB complete, others call, and he raises
         ,couldDonkbetFlop                 // hero called in BB in a single raised pot, villain checked, and hero now has opportunity to donbet flop
        , couldDonkBetTurn                // hero called on the flop in a single raised pot checked by the preflop aggressor, did not donbet the flop so can choose to donk the turn, or checked and can donk river
        , couldDonkBetRiver              // hero called flop and turn in a single raised pot from the BB checked to him and did not donk turn, and has now got a chance to donk the river
    }

    /// <summary>
    /// InValid comes after the four real suits, so valid suits are exactly the values 0 to 3.
    /// </summary>
    public enum SuitTypeEnum
    {
        Diamonds,
        Clubs,
        Hearts,
        Spades,
        InValid
    }

    #endregion Enums


    /// <summary>
    /// This is a struct, so assigning or passing it copies the name, seat and stack; changing the
    /// copy does not change the original.
    /// </summary>
    public struct PlayerSeat
    {
        public string PlayerName;
        public int SeatNumber;
        public decimal StackSize;
    }

    /// <summary>
    /// This is a struct, so assigning or passing it copies every field; set values on the instance
    /// that is actually stored.
    /// </summary>
    public struct HandDetails
    {
        public string SiteName;
        public string GameNumber; //Number of the game tournament or otherwise
        public PokerGame ThePokerGame;
        public PokerGameType ThePokerGameType;
        public decimal BigBlindAmount; //All Stake Amounts are in Euro cents
        public decimal SmallBlindAmount;
        public decimal Ante;
        public DateTime HandDate;
        public string TableName; //Name of the table
        public bool IsRealMoney;
        public bool IsTourney;
        /// <summary>
        /// Left false by default; a hand with this set should not be treated as a complete hand.
        /// </summary>
        public bool IsError;

        //tournament specific info
        public decimal TourneyBuyin;
        public decimal TourneyEntryFee;
        public string TourneyNumber;
        public string TourneyType;
        public int TourneyTables;
        public int TourneySize;
        public int TourneySpeed;
        //common info
        public int ButtonSeat;
        public int MaxTableSeats;
        public decimal RakeAmount;
        public CurrencyType Currency;
        public decimal TourneyRebuys;
    }

    /// <summary>
    /// PokerGameType, PokerGame and Currency_ID are plain ints rather than the enums, so they hold
    /// the numeric enum values and stay stable only while those enums keep their order.
    /// </summary>
    public struct GameType
    {
        public string GameTypeDescription;
        public decimal BigBlind;
        public decimal SmallBlind;
        public decimal Ante;
        public bool IsTourney;
        /// <summary>
        /// Holds a PokerGameType value as an int, for example 3 for RushNLHoldem.
        /// </summary>
        public int PokerGameType;
        /// <summary>
        /// Holds a PokerGame value as an int, for example 2 for OmahaHiLo.
        /// </summary>
        public int PokerGame;
        public int Currency_ID;
    }

    /// <summary>
    /// As a struct, two identifiers compare equal by default only when every field, including the
    /// nested GameType, matches.
    /// </summary>
    public struct CompiledStatsIdentifier
    { //what group of stats does this record belong in?
        public String PlayerName;
        public GameType HandGameType;
        public int NumberOfPlayers;
        /// <summary>
        /// Stored as an int rather than a DateTime, so hands can be grouped by the date value
        /// alone.
        /// </summary>
        public int GameDate;  //used to group hands by date - easier than using win/loss date
        public int BBGroup_ID;  //terciles or quartiles - int might be better than an enum
    }

    public struct PokerHandValue
    {
        public int MadeHandValue; //Values of 1-9
        public int LowHandValue; //Can also use values 1-9, where 9=8,7,5,4; 8=8,7,5; 7=8,7,4;6=8,5,4;5=7,5,4;4=8,7;3=8,5;2=7,5;1=5,4
        public int FlushDrawValue; //Flush draw is an int where first 4 digits represent the highest possible flush, and next 4 digits the highest for a second flush: 0000000913 would be clubs
        public int StraightDrawValue; //straight draw is an int where first 5 digits represent the highest straight possible and the second 5 digits represent lowest. 0030001270 would be a 78JQK
    }

    /// <summary>
    /// The Total fields are separate counters, not computed, so code that raises a sub-count such
    /// as CheckFold must also raise the matching total.
    /// </summary>
    public struct StatTriggerPostFlopAction
    {
        public int CheckFold;
        public int CheckRaise;
        public int CheckCall;
        public int TotalChecks;
        public int vsBetFold;
        public int vsBetRaise;
        public int vsBetCall;
        public int TotalvsBets;
        public int BetFold;
        public int BetRaise;
        public int BetCall;
        public int TotalBets;
        public int RaiseFold;
        public int RaiseRaise;
        public int RaiseCall;
        public int TotalRaises;
        public int Bets;
        public int Checks;
        public int BetUnopened;
        public int CouldBetUnopened;
        /// <summary>
        /// Every counter starts at zero in a new struct, so a rate taken from a total that is still
        /// zero needs a guard against dividing by zero.
        /// </summary>
        public int Count;
        public int TotalBetsRaises;
        public int TotalCalls;
        public int BetOrRaise;
    }
}
