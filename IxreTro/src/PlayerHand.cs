using System;
using System.Collections.Generic;
using System.Data;
using System.Text;


namespace IxreTro
{
    /// <summary>
    /// Represents a Player's Profile / Statistics for a given hand
    /// </summary>
    public class PlayerHand
    {
        /// <summary>
        /// Every record starts with an empty Hand, so the derived properties never see a null hand
        /// unless one is assigned.
        /// </summary>
        Hand thePlayedHand = new Hand();


        // Calculated values
        decimal calculatedRake;

        int calculatedTourneyFinishPosition = 0;
        bool calculatedTourneyOverForPlayer = false;
        decimal calculatedTourneyWinnings = 0;

        // Stated Tourney Amounts
        DateTime statedTourneyStart = DateTime.MinValue;
        DateTime statedTourneyEnd = DateTime.MinValue;
        /// <summary>
        /// -1 means no finish position was reported; the calculated position uses 0 for the same
        /// case.
        /// </summary>
        int statedTourneyFinishPosition = -1;
        bool? statedTourneyOverForPlayer = null;
        decimal statedTourneyRebuys = 0;
        decimal statedTourneyICMWinnings = 0;
        decimal statedTourneyWinnings = 0;

        string playerName = "";
        int player_ID = 0;
        int seatNumber = 0;
        int flopRelativePosition = -1;
        int turnRelativePosition = -1;
        int riverRelativePosition = -1;
        int relativePosition = 0;
        bool lastToActOnFlop = false;
        bool lastToActOnTurn = false;
        bool lastToActOnRiver = false;
        int offTheButton = -1;
        decimal stackSize = 0.00M;         // as the player, how big was my stack?
        decimal effectiveStackSize = 0.00M; // as the player, what was the biggest I could lose being?
        Cards dealtCards = new Cards();
        int totalPreflopBets = 0;
        int totalPreflopCalls = 0;
        int totalFlopBets = 0;
        int totalFlopCalls = 0;
        int totalTurnBets = 0;
        int totalTurnCalls = 0;
        int totalRiverBets = 0;
        int totalRiverCalls = 0;
        bool isHero = false;
        Dictionary<string, decimal> vsPlayer = new Dictionary<string, decimal>();  // Player Name, Amount Won
        decimal amountWagered = 0;
        decimal amountWon = 0;
        decimal icmDollarsWon = 0;              // Amount won in $ via ICM formula
        decimal sklanskyDollarsWon = 0;         // Amount won in $ via Sklansky formula
        /// <summary>
        /// -1 means no all-in EV has been set.
        /// </summary>
        double allinEV = -1;
        bool vPIP = false;
        bool pFR = false;
        bool playedHand = false;
        /// <summary>
        /// Per-street arrays are indexed 0 preflop, 1 flop, 2 turn, 3 river.
        /// </summary>
        bool[] streetUnopened = new bool[4];
        bool sawFlop = false;
        bool sawTurn = false;
        bool sawRiver = false;
        bool sawShowdown = false;
        decimal blindAmountPosted = 0;
        bool[] wasCheckRaised = new bool[4];
        double[] facingBetSizeAsPercentageOfPot = new double[4];
        double[] facingRaiseSizeAsPercentageOfPot = new double[4];
        double[] raiseSizeAsPercentageOfPot = new double[4];
        string[] streetActions = new string[4];
        double[] betSizeAsPercentageOfPot = new double[4];
        bool checkedThisRound = false;
        bool didFold = false;
        decimal[] betAmount = new decimal[4];
        decimal[] callAmount = new decimal[4];
        bool flopContinuationBetPossible = false;
        bool turnContinuationBetPossible = false;
        bool riverContinuationBetPossible = false;
        bool flopContinuationBetMade = false;
        bool turnContinuationBetMade = false;
        bool riverContinuationBetMade = false;
        bool facingFlopContinuationBet = false;
        bool facingTurnContinuationBet = false;
        bool foldedToFlopContinuationBet = false;
        bool foldedToTurnContinuationBet = false;
        bool calledFlopContinuationBet = false;
        bool calledTurnContinuationBet = false;
        bool raisedFlopContinuationBet = false;
        bool raisedTurnContinuationBet = false;
        bool facingRiverContinuationBet = false;
        bool foldedToRiverContinuationBet = false;
        bool calledRiverContinuationBet = false;
        bool raisedRiverContinuationBet = false;
        bool smallBlindStealAttempted = false;
        bool smallBlindStealDefended = false;
        bool smallBlindStealReRaised = false;
        bool bigBlindStealAttempted = false;
        bool bigBlindStealDefended = false;
        bool bigBlindStealReRaised = false;
        /// <summary>
        /// -1 means unset; see PreFlopActionStatus for codes 0 to 5.
        /// </summary>
        int preFlopActionStatus = -1;
        /// <summary>
        /// -1 means no move recorded yet; the setter only accepts a value while this is -1.
        /// </summary>
        int preFlopFirstAction = -1;
        bool threeBetPreflop = false;
        bool facedThreeBetPreflop = false;
        bool foldedToThreeBetPreflop = false;
        bool foldedToFourBetPreflop = false;
        bool calledThreeBetPreflop = false;
        bool raisedThreeBetPreflop = false;
        bool facedFourBetPreflop = false;
        bool calledFourBetPreflop = false;
        bool raisedFourBetPreflop = false;
        bool limpPreflop = false;
        bool limpReraised = false;
        bool twoPreflopRaises = false;
        SeatPositionType seatPosition;  //BB SB D CO MP EP
        DateTime gameDate;


        /// <summary>
        /// Parses the player statistics from the database row for that player's hand
        /// </summary>
        public PlayerHand(DataRow PlayerHandDataRow)
        {
            // Only rows flagged as played get VPIP, PFR and money values; other rows leave every
            // field at its default, so amounts stay 0.
            if (Convert.ToBoolean(PlayerHandDataRow["PlayedHand"]))
            {
                this.playedHand = true;

                this.vPIP = Convert.ToBoolean(PlayerHandDataRow["DidVPIP"]);
                this.pFR = Convert.ToBoolean(PlayerHandDataRow["DidPFR"]);

                this.amountWagered = Convert.ToDecimal(PlayerHandDataRow["TotalAmountWagered"]);
                this.amountWon = Convert.ToDecimal(PlayerHandDataRow["TotalAmountWon"]);
            }
        }


        public PlayerHand()
        {
        }

        public Hand ThePlayedHand
        {
            get { return thePlayedHand; }
            set { thePlayedHand = value; }
        }


        public decimal CalculatedRake
        {
            get { return calculatedRake; }
            set { calculatedRake = value; }
        }

        /// <summary>
        /// Calculated Finishing Position if available (otherwise 0)
        /// </summary>
        public int CalculatedTourneyFinishPosition
        {
            get { return calculatedTourneyFinishPosition; }
            set { calculatedTourneyFinishPosition = value; }
        }

        /// <summary>
        /// True if this is the calculated last hand of the tournament for this player
        /// </summary>
        public bool CalculatedTourneyOverForPlayer
        {
            get { return calculatedTourneyOverForPlayer; }
            set { calculatedTourneyOverForPlayer = value; }
        }

        /// <summary>
        /// 0 if no winnings, or no explicit tourney reporting
        /// </summary>
        public decimal CalculatedTourneyWinnings
        {
            get { return calculatedTourneyWinnings; }
            set { calculatedTourneyWinnings = value; }
        }
        /// <summary>
        /// DateTime.MinValue if no match.
        /// </summary>
        public DateTime StatedTourneyStart
        {
            get { return statedTourneyStart; }
            set { statedTourneyStart = value; }
        }

        /// <summary>
        /// Reported Finishing Position if available (otherwise -1)
        /// </summary>
        public int StatedTourneyFinishPosition
        {
            get { return statedTourneyFinishPosition; }
            set { statedTourneyFinishPosition = value; }
        }

        /// <summary>
        /// Note that a null value indicates no stated fact.
        /// </summary>
        public bool? StatedTourneyOverForPlayer
        {
            get { return statedTourneyOverForPlayer; }
            set { statedTourneyOverForPlayer = value; }
        }

        /// <summary>
        /// 0 if no winnings, or no explicit tourney reporting; >0 indicates explicitly stated rebuys.
        /// </summary>
        public decimal StatedTourneyRebuys
        {
            get { return statedTourneyRebuys; }
            set { statedTourneyRebuys = value; }
        }

        /// <summary>
        /// 0 if no winnings, or no explicit tourney reporting; >0 indicates ICM
        /// </summary>
        public decimal StatedTourneyICMWinnings
        {
            get { return statedTourneyICMWinnings; }
            set { statedTourneyICMWinnings = value; }
        }

        /// <summary>
        /// 0 if no winnings, or no explicit tourney reporting; >0 indicates standard winnings
        /// </summary>
        public decimal StatedTourneyWinnings
        {
            get { return statedTourneyWinnings; }
            set { statedTourneyWinnings = value; }
        }

        /// <summary>
        /// DateTime.MinValue if no match.
        /// </summary>
        public DateTime StatedTourneyEnd
        {
            get { return statedTourneyEnd; }
            set { statedTourneyEnd = value; }
        }



        /// <summary>
        /// The name of the player whose statistics these are
        /// </summary>
        public string PlayerName
        {
            get { return playerName; }
            set { playerName = value; }
        }


        /// <summary>
        /// The player's unique identifier in the database
        /// </summary>
        public int Player_ID
        {
            get { return player_ID; }
            set { player_ID = value; }
        }


        public int SeatNumber
        {
            get { return seatNumber; }
            set { seatNumber = value; }
        }



        /// <summary>
        /// Was the player's position response as per our Flop Relative Position query
        /// </summary>
        public int FlopRelativePosition
        {
            get { return flopRelativePosition; }
            set { flopRelativePosition = value; }
        }



        /// <summary>
        /// Was the player's position response as per our Turn Relative Position query
        /// </summary>
        public int TurnRelativePosition
        {
            get { return turnRelativePosition; }
            set { turnRelativePosition = value; }
        }



        /// <summary>
        /// Was the player's position response as per our River Relative Position query
        /// </summary>
        public int RiverRelativePosition
        {
            get { return riverRelativePosition; }
            set { riverRelativePosition = value; }
        }


        public int RelativePosition
        {
            get { return relativePosition; }
            set { relativePosition = value; }
        }


        /// <summary>
        /// Specifies if this player was last to act on the flop, after everyone still active has checked or called.
        /// </summary>
        public bool LastToActOnFlop
        {
            get { return lastToActOnFlop; }
            set { lastToActOnFlop = value; }
        }


        /// <summary>
        /// Specifies if this player was last to act on the turn, after everyone still active has checked or called.
        /// </summary>
        public bool LastToActOnTurn
        {
            get { return lastToActOnTurn; }
            set { lastToActOnTurn = value; }
        }


        public bool LastToActOnRiver
        {
            get { return lastToActOnRiver; }
            set { lastToActOnRiver = value; }
        }


        public int OffTheButton
        {
            get { return offTheButton; }
            set { offTheButton = value; }
        }


        public SeatPositionType SeatPosition
        {
            get { return seatPosition; }
            set { seatPosition = value; }
        }


        public DateTime GameDate
        {
            get { return gameDate; }
            set { gameDate = value; }
        }


        /// <summary>
        /// Specifies the total size of the player's chip stack prior to being dealt in, in Dollars
        /// </summary>
        public decimal StackSize
        {
            get { return stackSize; }
            set { stackSize = value; }
        }

        /// <summary>
        /// Specifies effective stack size of the player's chip stack prior to being dealt in, in Dollars
        /// </summary>
        public decimal EffectiveStackSize
        {
            get { return effectiveStackSize; }
            set { effectiveStackSize = value; }
        }

        /// <summary>
        /// Specifies effective stack size of the player's chip stack prior to being dealt in, in Big Blinds
        /// </summary>
        public decimal EffectiveStackSizeInBBs
        {
            get
            {
                // A zero big blind returns 0 rather than dividing. Example: 150 effective with a 2
                // big blind is 75 BBs.
                if (thePlayedHand.BigBlindAmount > 0M)
                    return effectiveStackSize / thePlayedHand.BigBlindAmount;
                else
                    return 0M;
            }
        }

        /// <summary>
        /// Specifies the total size of the player's chip stack prior to being dealt in his current hand, in M (Harrington M)
        /// </summary>
        public decimal StackSizeInM
        {
            get
            {
                // M divides the stack by one orbit's forced cost as summed here: ante times the
                // player count plus both blinds. Example: stack 300, 3 players at ante 5, blinds
                // 10/20 gives 300 / 45 ≈ 6.67. If all three are zero the result is 0.
                if ((thePlayedHand.AnteAmount * thePlayedHand.Players.PlayerCount + thePlayedHand.BigBlindAmount + thePlayedHand.SmallBlindAmount) > 0M)
                    return stackSize / (thePlayedHand.AnteAmount * thePlayedHand.Players.PlayerCount + thePlayedHand.BigBlindAmount + thePlayedHand.SmallBlindAmount);
                else
                    return 0.00M;
            }
        }

        /// <summary>
        /// Specifies the total size of the player's chip stack prior to being dealt in, in Big Blinds
        /// </summary>
        public decimal StackSizeInBBs
        {
            get
            {
                // A zero big blind returns 0 rather than dividing.
                if (thePlayedHand.BigBlindAmount > 0.00M)
                    return stackSize / thePlayedHand.BigBlindAmount;
                else
                    return 0.00M;
            }
        }


        /// <summary>
        /// Specifies the player's two hole cards that he was dealt
        /// </summary>
        public Cards DealtCards
        {
            get { return dealtCards; }
            set { dealtCards = value; }
        }

        public int StreetWentAllIn
        {
            get
            {
                // An empty flop action with a showdown means no decisions were left after preflop,
                // so the all-in street is 1 (preflop); 2 and 3 likewise mark flop and turn; 0
                // means no all-in was detected or no showdown was reached.
                if (FlopAction.Trim() == "" && SawShowdown)
                    return 1;
                else if (TurnAction.Trim() == "" && SawShowdown)
                    return 2;
                else if (RiverAction.Trim() == "" && SawShowdown)
                    return 3;
                else
                    return 0;
            }
        }

        /// <summary>
        /// Number of "Raise" or "Open" actions in the Preflop.  Does not count blinds or ante bets.
        /// </summary>
        public int TotalPreflopBets
        {
            get { return totalPreflopBets; }
            set { totalPreflopBets = value; }
        }

        /// <summary>
        /// Number of pure "Call" actions in the Preflop.  
        /// </summary>
        public int TotalPreflopCalls
        {
            get { return totalPreflopCalls; }
            set { totalPreflopCalls = value; }
        }

        /// <summary>
        /// Number of "Bet", or "Raise" actions on the Flop - An "Open" bets on the flop shouldn't be possible.
        /// </summary>
        public int TotalFlopBets
        {
            get { return totalFlopBets; }
            set { totalFlopBets = value; }
        }

        /// <summary>
        /// Number of "Call" actions on the Flop
        /// </summary>
        public int TotalFlopCalls
        {
            get { return totalFlopCalls; }
            set { totalFlopCalls = value; }
        }

        /// <summary>
        /// Number of "Bet", or "Raise" actions on the Turn - An "Open" bets on the flop shouldn't be possible.
        /// </summary>
        public int TotalTurnBets
        {
            get { return totalTurnBets; }
            set { totalTurnBets = value; }
        }

        /// <summary>
        /// Number of "Call" actions on the Turn
        /// </summary>
        public int TotalTurnCalls
        {
            get { return totalTurnCalls; }
            set { totalTurnCalls = value; }
        }

        /// <summary>
        /// Number of "Bet", or "Raise" actions on the River - An "Open" bets on the flop shouldn't be possible.
        /// </summary>
        public int TotalRiverBets
        {
            get { return totalRiverBets; }
            set { totalRiverBets = value; }
        }

        /// <summary>
        /// Number of "Call" actions on the River
        /// </summary>
        public int TotalRiverCalls
        {
            get { return totalRiverCalls; }
            set { totalRiverCalls = value; }
        }



        /// <summary>
        /// Specifies if this player was the database ownerplayer in this hand
        /// </summary>
        public bool IsHero
        {
            get { return isHero; }
            set { isHero = value; }
        }


        public Dictionary<string, decimal> VsPlayer
        {
            get { return vsPlayer; }
            set { vsPlayer = value; }
        }


        public string VsPlayerXML
        {
            get
            {
                // Builds one <Player Name="…" Amount="…"/> element per opponent; names are escaped
                // for XML and amounts always have two decimals, e.g. 5 becomes "5.00". An empty
                // dictionary yields just <Players></Players>.
                StringBuilder sb = new StringBuilder();

                sb.Append("<Players>");

                foreach (KeyValuePair<string, decimal> k in vsPlayer)
                {
                    // "0.00" formatting uses the current culture, so the decimal separator can
                    // differ between machines.
                    sb.Append("<Player Name=\"" + System.Security.SecurityElement.Escape(k.Key) + "\" Amount=\"" + k.Value.ToString("0.00") + "\"/>");
                }


                sb.Append("</Players>");

                return sb.ToString();
            }
        }

        public decimal NetAmountWon
        {
            // Positive means profit. Example: wagered 12, won 30 gives 18.
            get { return (amountWon - amountWagered); }
        }

        public decimal NetBBAmountWon
        {
            get
            {
                try
                {
                    // A zero big blind throws DivideByZeroException, which is returned as 0 (same
                    // as breaking even).
                    return (amountWon - amountWagered) / thePlayedHand.BigBlindAmount;
                }
                catch
                {
                    return 0M;
                }
            }
        }


        public decimal AmountWagered
        {
            get { return amountWagered; }
            set { amountWagered = value; }
        }


        public decimal AmountWon
        {
            get { return amountWon; }
            set { amountWon = value; }
        }



        /// <summary>
        /// Amount won in a tournament hand in dollars via ICM equation
        /// </summary>
        public decimal IcmDollarsWon
        {
            get { return icmDollarsWon; }
            set { icmDollarsWon = value; }
        }


        /// <summary>
        /// Amount won in a tournament hand in dollars via Sklansky equation
        /// </summary>
        public decimal SklanskyDollarsWon
        {
            get { return sklanskyDollarsWon; }
            set { sklanskyDollarsWon = value; }
        }



        public double AllInEv
        {
            get { return allinEV; }
            set { allinEV = value; }
        }


        public bool VPIP
        {
            get { return vPIP; }
            set { vPIP = value; }
        }

        public bool PFR
        {
            get { return pFR; }
            set { pFR = value; }
        }


        public bool PlayedHand
        {
            get { return playedHand; }
            set { playedHand = value; }
        }


        public bool[] StreetUnopened
        {
            get { return streetUnopened; }
            set { streetUnopened = value; }
        }



        public bool SawFlop
        {
            get { return sawFlop; }
            set { sawFlop = value; }
        }

        public bool SawTurn
        {
            get { return sawTurn; }
            set { sawTurn = value; }
        }


        public bool SawRiver
        {
            get { return sawRiver; }
            set { sawRiver = value; }
        }


        public bool SawShowdown
        {
            get { return sawShowdown; }
            set { sawShowdown = value; }
        }

        /// <summary>
        /// Returns the furthest street a player reached in the hand
        /// 0 - Never got to flop
        /// 1 - Flop
        /// 2 - Turn
        /// 3 - River
        /// 4 - Showdown
        /// </summary>
        public int MaxStreetSeen
        {
            get
            {
                // Tests run from the latest street down, so the deepest street seen wins even if
                // an earlier flag were left false.
                if (SawShowdown)
                    return 4;
                else if (SawRiver)
                    return 3;
                else if (SawTurn)
                    return 2;
                else if (SawFlop)
                    return 1;
                else
                    return 0;
            }
        }


        public decimal BlindAmountPosted
        {
            get { return blindAmountPosted; }
            set { blindAmountPosted = value; }
        }


        public bool[] WasCheckRaised
        {
            get { return wasCheckRaised; }
            set { wasCheckRaised = value; }
        }


        public double[] FacingBetSizeAsPercentageOfPot
        {
            get { return facingBetSizeAsPercentageOfPot; }
            set { facingBetSizeAsPercentageOfPot = value; }
        }


        public double[] FacingRaiseSizeAsPercentageOfPot
        {
            get { return facingRaiseSizeAsPercentageOfPot; }
            set { facingRaiseSizeAsPercentageOfPot = value; }
        }


        public double[] RaiseSizeAsPercentageOfPot
        {
            get { return raiseSizeAsPercentageOfPot; }
            set { raiseSizeAsPercentageOfPot = value; }
        }



        /// <summary>
        /// This string stores the actions of the player on each of the four betting streets
        /// similar to the pokerhtasis playedstreets summary
        /// </summary>
        public string[] StreetActions
        {
            get { return streetActions; }
            set { streetActions = value; }
        }


        public string PreflopAction
        {
            get
            {
                // Unset streets read as four spaces, not null, so callers can index and Trim
                // without null checks; a blank action after Trim means no action on that street.
                if (streetActions[0] == null)
                    return "    ";
                else
                    return streetActions[0];
            }
        }

        public string FlopAction
        {
            get
            {
                if (streetActions[1] == null)
                    return "    ";
                else
                    return streetActions[1];
            }
        }

        public string TurnAction
        {
            get
            {
                if (streetActions[2] == null)
                    return "    ";
                else
                    return streetActions[2];
            }
        }

        public string RiverAction
        {
            get
            {
                if (streetActions[3] == null)
                    return "    ";
                else
                    return streetActions[3];
            }
        }

        /// <summary>
        ///            -1: Did not see the Flop
        ///             0: Unraised, or Skipped Flop
        ///             1: Limped Pot (no preflop raise), Unraised
        ///             2: Limped Pot (no preflop raise), Raised
        ///             3: Raised Pot (1 Preflop Raise, No Callers), Unraised
        ///             4: Raised Pot (1 Preflop Raise, No Callers), Reraised
        ///             5: Raised Pot (1+ Preflop Raises, Called), Unraised
        ///             6: Raised Pot (1+ Preflop Raises, Called), Reraised
        ///             7: Limped Pot, Unraised, players called, but did not raise.
        ///             8: Limped Pot, Unraised, player in question raised or shoved, but did not get action back.
        ///             9: 1 or more limpers, all in preflop action.
        ///          10: 0 preflop action, but is all in preflop due to antes/blinds.
        ///          11: Raised, Player Re-Raised, Caller(s) Raised again, and called.
        /// </summary>
        public int FlopType_ID
        {
            get
            {
                // Branch order matters: earlier tests win, so e.g. an action starting "RC" without
                // a three-bet returns 3 before the later "R"-based tests are reached. Reordering
                // changes the category for overlapping action strings.
                if (SawFlop == false)
                    return -1;
                else if (thePlayedHand.PositionOfFirstRaiserPreflop == -1)
                    return 0;
                else if (PreFlopActionStatus == 5 && PreflopAction[0] == 'C')
                    return 7;
                else if (PreFlopActionStatus == 5 && PreflopAction[0] == 'R')
                    return 8;

                else if (PreflopAction.StartsWith("RC") && DidThreeBet == false)
                    return 3;
                else if (PreflopAction.EndsWith("C") && DidThreeBet == true)
                    return 5;
                else if (PreflopAction == "R" && DidThreeBet == false)
                    return 2;
                else if (PreflopAction[0] == 'C' && PreFlopActionStatus > 2 || PreflopAction.Contains("CC") || PreflopAction.Contains("XC"))
                    return 1;
                else if (PreflopAction == "R" && DidThreeBet == true)
                    return 4;
                else if (PreflopAction.EndsWith("R") && raisedThreeBetPreflop)
                    return 6;
                else if (PreflopAction.StartsWith("CR") && PreFlopActionStatus <= 2)
                    return 9;
                else if (PreflopAction.Trim() == "" && stackSize <= thePlayedHand.BigBlindAmount)
                    return 10;
                else if (PreflopAction.StartsWith("RR") && PreflopAction.EndsWith("C"))
                    return 11;
                else if (PreflopAction == "C" || PreflopAction == "X")
                    return 0;
                else
                    return 0;
            }
        }


        public double FlopStackPotRatio
        {
            get
            {
                if (SawFlop == false)
                    return 0.0;

                // A zero pot throws DivideByZeroException and any missing player or array entry
                // throws too; every failure is reported as 0.0, the same value as not seeing the
                // street.
                try
                {
                    // Stack Size is the smaller of my stack after calling, or the largest other remaining player in the hand playing to this stage
                    // For instance, if I'm all-in on the flop, but someone else still has chips on the turn, my stack doesn't play.
                    // My stack size is relegated to however much I put into the pot.

                    decimal MyStackCheckedForAllinFlop = stackSize - BlindAmountPosted - BetAmount[0] - CallAmount[0];
                    // Starts at zero, so when no other player saw the flop the effective stack
                    // becomes zero and the ratio is 0.
                    decimal OtherStackCheckedForAllinFlop = 0.0M;

                    decimal potAmount = this.ThePlayedHand.PotSizePerStreet[0];

                    for (int i = 0; i < this.ThePlayedHand.Players.PlayerCount; i++)
                    {
                        PlayerHand aPlayer = this.ThePlayedHand.Players[i];

                        // Only care about other Players who are seeing the Flop (have not folded yet)
                        if ((aPlayer.PlayerName != this.playerName) && aPlayer.SawFlop)
                        {
                            // effective stack of this player is his stack size, minus how much he's blinded for this hand, bets he's made this street, and calls he's made this street
                            if ((aPlayer.stackSize - aPlayer.blindAmountPosted - aPlayer.betAmount[0] - aPlayer.callAmount[0]) > OtherStackCheckedForAllinFlop)
                                OtherStackCheckedForAllinFlop = (aPlayer.stackSize - aPlayer.blindAmountPosted - aPlayer.betAmount[0] - aPlayer.callAmount[0]);
                        }
                    }

                    //Determine effective stack size, and compute ratio
                    if (OtherStackCheckedForAllinFlop < MyStackCheckedForAllinFlop)
                        MyStackCheckedForAllinFlop = OtherStackCheckedForAllinFlop;

                    // Ratio is effective remaining stack over the pot at the start of the flop.
                    // Example: 80 left behind, largest other live stack 50, pot 20 gives 50 / 20 =
                    // 2.5.
                    return Convert.ToDouble(MyStackCheckedForAllinFlop / potAmount);
                }
                catch (Exception)
                {
                    return 0.0;
                }

            }
        }


        public double TurnStackPotRatio
        {
            get
            {
                if (SawTurn == false)
                    return 0.0;

                try
                {
                    // Stack Size is the smaller of my stack after calling, or the largest other remaining player in the hand playing to this stage
                    // For instance, if I'm all-in on the flop, but someone else still has chips on the turn, my stack doesn't play.
                    // My stack size is relegated to however much I put into the pot.
                    decimal MyStackCheckedForAllinTurn = stackSize - BlindAmountPosted - BetAmount[0] - CallAmount[0] - BetAmount[1] - CallAmount[1];
                    decimal OtherStackCheckedForAllinTurn = 0.0M;

                    decimal potAmount = this.ThePlayedHand.PotSizePerStreet[1];
                    for (int i = 0; i < this.ThePlayedHand.Players.PlayerCount; i++)
                    {
                        PlayerHand aPlayer = this.ThePlayedHand.Players[i];

                        // Only care about other Players who are seeing the Turn (have not folded yet)
                        if ((aPlayer.PlayerName != this.playerName) && aPlayer.SawTurn)
                        {
                            // effective stack of this player is his stack size, minus how much he's blinded for this hand, bets he's made this street, and calls he's made this street
                            if ((aPlayer.stackSize - aPlayer.blindAmountPosted - aPlayer.betAmount[0] - aPlayer.callAmount[0] - aPlayer.betAmount[1] - aPlayer.callAmount[1]) > OtherStackCheckedForAllinTurn)
                                OtherStackCheckedForAllinTurn = (aPlayer.stackSize - aPlayer.blindAmountPosted - aPlayer.betAmount[0] - aPlayer.callAmount[0] - aPlayer.betAmount[1] - aPlayer.callAmount[1]);
                        }
                    }

                    //Determine effective stack size, and compute ratio
                    if (OtherStackCheckedForAllinTurn < MyStackCheckedForAllinTurn)
                        MyStackCheckedForAllinTurn = OtherStackCheckedForAllinTurn;

                    return Convert.ToDouble(MyStackCheckedForAllinTurn / potAmount);
                }
                catch (Exception)
                {
                    return 0.0;
                }

            }
        }


        public double RiverStackPotRatio
        {
            get
            {
                if (SawRiver == false)
                    return 0.0;
                try
                {
                    // Stack Size is the smaller of my stack after calling, or the largest other remaining player in the hand playing to this stage
                    // For instance, if I'm all-in on the flop, but someone else still has chips on the turn, my stack doesn't play.
                    // My stack size is relegated to however much I put into the pot.
                    decimal MyStackCheckedForAllinRiver = stackSize - BlindAmountPosted - BetAmount[0] - CallAmount[0] - BetAmount[1] - CallAmount[1] - BetAmount[2] - CallAmount[2];
                    decimal OtherStackCheckedForAllinRiver = 0.0M;

                    decimal potAmount = this.ThePlayedHand.PotSizePerStreet[2];
                    for (int i = 0; i < this.ThePlayedHand.Players.PlayerCount; i++)
                    {
                        PlayerHand aPlayer = this.ThePlayedHand.Players[i];

                        // Only care about other Players who are seeing the River (have not folded yet)
                        if ((aPlayer.PlayerName != this.playerName) && aPlayer.SawRiver)
                        {
                            // effective stack of this player is his stack size, minus how much he's blinded for this hand, bets he's made this street, and calls he's made this street
                            if ((aPlayer.stackSize - aPlayer.blindAmountPosted - aPlayer.betAmount[0] - aPlayer.callAmount[0] - aPlayer.betAmount[1] - aPlayer.callAmount[1] - aPlayer.betAmount[2] - aPlayer.callAmount[2]) > OtherStackCheckedForAllinRiver)
                                OtherStackCheckedForAllinRiver = (aPlayer.stackSize - aPlayer.blindAmountPosted - aPlayer.betAmount[0] - aPlayer.callAmount[0] - aPlayer.betAmount[1] - aPlayer.callAmount[1] - aPlayer.betAmount[2] - aPlayer.callAmount[2]);
                        }
                    }

                    //Determine effective stack size, and compute ratio
                    if (OtherStackCheckedForAllinRiver < MyStackCheckedForAllinRiver)
                        MyStackCheckedForAllinRiver = OtherStackCheckedForAllinRiver;

                    return Convert.ToDouble(MyStackCheckedForAllinRiver / potAmount);
                }
                catch (Exception)
                {
                    return 0.0;
                }

            }
        }



        public double[] BetSizeAsPercentageOfPot
        {
            get { return betSizeAsPercentageOfPot; }
            set { betSizeAsPercentageOfPot = value; }
        }


        /// <summary>
        /// The street the player folded on: 1 Preflop, 2 Flop, 3 Turn, 4 River, 0 if the player never folded.
        /// </summary>
        public int StreetFolded
        {
            get
            {
                // Checked preflop first, so the earliest street containing an F wins.
                if (PreflopAction.Contains("F"))
                    return 1;
                else if (FlopAction.Contains("F"))
                    return 2;
                else if (TurnAction.Contains("F"))
                    return 3;
                else if (RiverAction.Contains("F"))
                    return 4;
                else
                    return 0;
            }
        }

        /// <summary>
        /// Was this a check back by the last person the street is betting around to, or did a player open for 0.00 chips?
        /// </summary>
        public bool CheckedThisRound
        {
            get { return checkedThisRound; }
            set { checkedThisRound = value; }
        }

        /// <summary>
        /// A player has folded at some point
        /// </summary>
        public bool DidFold
        {
            get { return didFold; }
            set { didFold = value; }
        }

        public decimal[] BetAmount
        {
            get { return betAmount; }
            set { betAmount = value; }
        }



        public decimal[] CallAmount
        {
            get { return callAmount; }
            set { callAmount = value; }
        }


        public bool FlopContinuationBetPossible
        {
            get { return flopContinuationBetPossible; }
            set { flopContinuationBetPossible = value; }
        }

        public bool TurnContinuationBetPossible
        {
            get { return turnContinuationBetPossible; }
            set { turnContinuationBetPossible = value; }
        }

        public bool RiverContinuationBetPossible
        {
            get { return riverContinuationBetPossible; }
            set { riverContinuationBetPossible = value; }
        }



        public bool FlopContinuationBetMade
        {
            get { return flopContinuationBetMade; }
            set { flopContinuationBetMade = value; }
        }


        public bool TurnContinuationBetMade
        {
            get { return turnContinuationBetMade; }
            set { turnContinuationBetMade = value; }
        }


        public bool RiverContinuationBetMade
        {
            get { return riverContinuationBetMade; }
            set { riverContinuationBetMade = value; }
        }





        /// <summary>
        /// True if was the previous raiser postflop on the flop.
        /// </summary>
        public bool FacingFlopContinuationBet
        {
            get { return facingFlopContinuationBet; }
            set { facingFlopContinuationBet = value; }
        }

        /// <summary>
        /// True if was the previous raiser postflop on the turn
        /// </summary>
        public bool FacingTurnContinuationBet
        {
            get { return facingTurnContinuationBet; }
            set { facingTurnContinuationBet = value; }
        }



        public bool FoldedToFlopContinuationBet
        {
            get { return foldedToFlopContinuationBet; }
            set { foldedToFlopContinuationBet = value; }
        }


        public bool FoldedToTurnContinuationBet
        {
            get { return foldedToTurnContinuationBet; }
            set { foldedToTurnContinuationBet = value; }
        }



        public bool CalledFlopContinuationBet
        {
            get { return calledFlopContinuationBet; }
            set { calledFlopContinuationBet = value; }
        }


        public bool CalledTurnContinuationBet
        {
            get { return calledTurnContinuationBet; }
            set { calledTurnContinuationBet = value; }
        }


        public bool RaisedFlopContinuationBet
        {
            get { return raisedFlopContinuationBet; }
            set { raisedFlopContinuationBet = value; }
        }



        public bool RaisedTurnContinuationBet
        {
            get { return raisedTurnContinuationBet; }
            set { raisedTurnContinuationBet = value; }
        }



        public bool FacingRiverContinuationBet
        {
            get { return facingRiverContinuationBet; }
            set { facingRiverContinuationBet = value; }
        }


        public bool FoldedToRiverContinuationBet
        {
            get { return foldedToRiverContinuationBet; }
            set { foldedToRiverContinuationBet = value; }
        }


        public bool CalledRiverContinuationBet
        {
            get { return calledRiverContinuationBet; }
            set { calledRiverContinuationBet = value; }
        }


        public bool RaisedRiverContinuationBet
        {
            get { return raisedRiverContinuationBet; }
            set { raisedRiverContinuationBet = value; }
        }



        public bool SmallBlindStealAttempted
        {
            get { return smallBlindStealAttempted; }
            set { smallBlindStealAttempted = value; }
        }


        public bool SmallBlindStealDefended
        {
            get { return smallBlindStealDefended; }
            set { smallBlindStealDefended = value; }
        }


        public bool SmallBlindStealReRaised
        {
            get { return smallBlindStealReRaised; }
            set { smallBlindStealReRaised = value; }
        }



        public bool BigBlindStealAttempted
        {
            get { return bigBlindStealAttempted; }
            set { bigBlindStealAttempted = value; }
        }


        public bool BigBlindStealDefended
        {
            get { return bigBlindStealDefended; }
            set { bigBlindStealDefended = value; }
        }


        public bool BigBlindStealReRaised
        {
            get { return bigBlindStealReRaised; }
            set { bigBlindStealReRaised = value; }
        }



        /// <summary>
        /// The preflop situation the player faced:
        /// -1: not set
        /// 0: Unopened
        /// 1: 1 Limper
        /// 2: 2+ Limpers
        /// 3: 1 Raiser, no Callers
        /// 4: 1 Raiser + Caller(s)
        /// 5: 2+ Raisers
        /// </summary>
        public int PreFlopActionStatus
        {
            get { return preFlopActionStatus; }
            set { preFlopActionStatus = value; }
        }


        public string PreFlopActionStatusName
        {
            get
            {
                // Values outside 0 to 5, including the unset -1, show as "?".
                if (preFlopActionStatus == 0)
                    return "Unopened";
                else if (preFlopActionStatus == 1)
                    return "1 Limper";
                else if (preFlopActionStatus == 2)
                    return "2+ Limpers";
                else if (preFlopActionStatus == 3)
                    return "1 Raiser no Callers";
                else if (preFlopActionStatus == 4)
                    return "1 Raiser + Caller(s)";
                else if (preFlopActionStatus == 5)
                    return "2+ Raisers";
                else
                    return "?";
            }
        }


        /// <summary>
        /// Records the First preflop move made by this player, i.e. Fold, Check, Call, or Raise
        /// </summary>
        public int PreFlopFirstAction
        {
            get { return preFlopFirstAction; }
            set
            {
                // Write-once: only the first assignment after construction sticks, so later
                // preflop actions in the same hand cannot overwrite the first move. Setting -1
                // leaves it open again.
                if (preFlopFirstAction == -1)
                    preFlopFirstAction = value;
            }
        }


        public string PreFlopFirstActionName
        {
            get
            {
                // Codes 0 to 3 map to Fold, Check, Call, Raise; the unset -1 shows as "?".
                if (preFlopFirstAction == 0)
                    return "Fold";
                else if (preFlopFirstAction == 1)
                    return "Check";
                else if (preFlopFirstAction == 2)
                    return "Call";
                else if (preFlopFirstAction == 3)
                    return "Raise";
                else
                    return "?";
            }
        }







        public bool ThreeBetPreflop
        {
            get { return threeBetPreflop; }
            set { threeBetPreflop = value; }
        }


        public bool FacedThreeBetPreflop
        {
            get { return facedThreeBetPreflop; }
            set { facedThreeBetPreflop = value; }
        }


        public bool FoldedToThreeBetPreflop
        {
            get { return foldedToThreeBetPreflop; }
            set { foldedToThreeBetPreflop = value; }
        }


        public bool FoldedToFourBetPreflop
        {
            get { return foldedToFourBetPreflop; }
            set { foldedToFourBetPreflop = value; }
        }


        public bool CalledThreeBetPreflop
        {
            get { return calledThreeBetPreflop; }
            set { calledThreeBetPreflop = value; }
        }


        public bool RaisedThreeBetPreflop
        {
            get { return raisedThreeBetPreflop; }
            set { raisedThreeBetPreflop = value; }
        }


        public bool FacedFourBetPreflop
        {
            get { return facedFourBetPreflop; }
            set { facedFourBetPreflop = value; }
        }


        public bool CalledFourBetPreflop
        {
            get { return calledFourBetPreflop; }
            set { calledFourBetPreflop = value; }
        }


        public bool RaisedFourBetPreflop
        {
            get { return raisedFourBetPreflop; }
            set { raisedFourBetPreflop = value; }
        }


        public bool LimpPreflop
        {
            get { return limpPreflop; }
            set { limpPreflop = value; }
        }


        public bool LimpReraised
        {
            get { return limpReraised; }
            set { limpReraised = value; }
        }


        public bool TwoPreflopRaises
        {
            get { return twoPreflopRaises; }
            set { twoPreflopRaises = value; }
        }


        public bool CouldColdCall
        {
            // Status 3 (one raiser, no callers) is the only spot counted as a cold-call chance;
            // status 4 is counted as a squeeze chance instead.
            get { return (preFlopActionStatus == 3); }
        }

        public bool DidColdCall
        {
            get { return (CouldColdCall && (preFlopFirstAction == 2)); }
        }

        public bool CouldThreeBet
        {
            // A three-bet chance exists whenever exactly one raise is in front, with or without
            // callers.
            get { return ((preFlopActionStatus == 3) || (preFlopActionStatus == 4)); }
        }


        public bool DidThreeBet
        {
            // Counts only when the player's first preflop move was a raise (3); a call followed by
            // a raise is not a three-bet here.
            get { return (CouldThreeBet && (preFlopFirstAction == 3)); }
        }


        public bool CouldSqueeze
        {
            get { return (preFlopActionStatus == 4); }
        }


        public bool DidSqueeze
        {
            // Squeeze requires raising first with one raiser and at least one caller in front.
            get { return (CouldSqueeze && (preFlopFirstAction == 3)); }
        }

        public bool FacingTwoPreflopRaisers
        {
            get { return (preFlopActionStatus == 5); }
        }

        public bool CalledTwoPreflopRaisers
        {
            // Only the player's first preflop move is judged: 2 is a call, 3 a raise.
            get { return (FacingTwoPreflopRaisers && (preFlopFirstAction == 2)); }
        }

        public bool RaisedTwoPreflopRaisers
        {
            get { return (FacingTwoPreflopRaisers && (preFlopFirstAction == 3)); }
        }


        public int FlopStraightDrawValue
        {
            get
            {
                try
                {
                    // -1 means no value: no flop, no hole cards known, player folded before it, or
                    // an oversized flop card set; evaluator failures also become -1.
                    if ((ThePlayedHand.FlopHappened == false) || (DealtCards.CardCount == 0) || (SawFlop == false) || (ThePlayedHand.FlopCards.CardCount > 5))
                        return -1;

                    // Straight and flush draw values always use the Hold'em evaluator, while
                    // made-hand values switch to the Omaha evaluator for other games.
                    return HandEnumerator.GetHandValue(dealtCards.ToString(), ThePlayedHand.FlopCards.ToString()).StraightDrawValue;
                }
                catch (Exception)
                {
                    return -1;
                }
            }
        }


        public int TurnStraightDrawValue
        {
            get
            {
                try
                {
                    // Still checks FlopCards count, not the turn card; a missing turn card
                    // surfaces as an exception caught below.
                    if ((ThePlayedHand.TurnHappened == false) || (DealtCards.CardCount == 0) || (SawTurn == false) || (ThePlayedHand.FlopCards.CardCount > 5))
                        return -1;

                    // Board is passed as one space-separated string of flop, then turn, then river
                    // cards.
                    return HandEnumerator.GetHandValue(dealtCards.ToString(), ThePlayedHand.FlopCards.ToString() + " " + ThePlayedHand.TurnCard.ToString()).StraightDrawValue;
                }
                catch (Exception)
                {
                    return -1;
                }
            }
        }



        public int RiverStraightDrawValue
        {
            get
            {
                try
                {
                    if ((ThePlayedHand.RiverHappened == false) || (DealtCards.CardCount == 0) || (SawRiver == false) || (ThePlayedHand.FlopCards.CardCount > 5))
                        return -1;

                    return HandEnumerator.GetHandValue(dealtCards.ToString(), ThePlayedHand.FlopCards.ToString() + " " + ThePlayedHand.TurnCard.ToString() + " " + ThePlayedHand.RiverCard.ToString()).StraightDrawValue;
                }
                catch (Exception)
                {
                    return -1;
                }
            }
        }



        public int FlopFlushDrawValue
        {
            get
            {
                try
                {
                    if ((ThePlayedHand.FlopHappened == false) || (DealtCards.CardCount == 0) || (SawFlop == false) || (ThePlayedHand.FlopCards.CardCount > 5))
                        return -1;

                    return HandEnumerator.GetHandValue(dealtCards.ToString(), ThePlayedHand.FlopCards.ToString()).FlushDrawValue;
                }
                catch (Exception)
                {
                    return -1;
                }
            }
        }


        public int TurnFlushDrawValue
        {
            get
            {
                try
                {
                    if ((ThePlayedHand.TurnHappened == false) || (DealtCards.CardCount == 0) || (SawTurn == false) || (ThePlayedHand.FlopCards.CardCount > 5))
                        return -1;

                    return HandEnumerator.GetHandValue(dealtCards.ToString(), ThePlayedHand.FlopCards.ToString() + " " + ThePlayedHand.TurnCard.ToString()).FlushDrawValue;
                }
                catch (Exception)
                {
                    return -1;
                }
            }
        }



        public int RiverFlushDrawValue
        {
            get
            {
                try
                {
                    if ((ThePlayedHand.RiverHappened == false) || (DealtCards.CardCount == 0) || (SawRiver == false) || (ThePlayedHand.FlopCards.CardCount > 5))
                        return -1;

                    return HandEnumerator.GetHandValue(dealtCards.ToString(), ThePlayedHand.FlopCards.ToString() + " " + ThePlayedHand.TurnCard.ToString() + " " + ThePlayedHand.RiverCard.ToString()).FlushDrawValue;
                }
                catch (Exception)
                {
                    return -1;
                }
            }
        }



        public int FlopMadeHandValue
        {
            get
            {
                try
                {
                    if ((ThePlayedHand.FlopHappened == false) || (DealtCards.CardCount == 0) || (SawFlop == false) || (ThePlayedHand.FlopCards.CardCount > 5))
                        return -1;

                    // Any game other than TexasHoldem is evaluated with the Omaha rules.
                    if (ThePlayedHand.PokerGame == PokerGame.TexasHoldem)
                        return HandEnumerator.GetHandValue(dealtCards.ToString(), ThePlayedHand.FlopCards.ToString()).MadeHandValue;
                    else
                        return HandEnumerator.GetOmahaHandValue(dealtCards.ToString(), ThePlayedHand.FlopCards.ToString()).MadeHandValue;
                }
                catch (Exception)
                {
                    return -1;
                }
            }
        }



        public int TurnMadeHandValue
        {
            get
            {
                try
                {
                    if ((ThePlayedHand.TurnHappened == false) || (DealtCards.CardCount == 0) || (SawTurn == false) || (ThePlayedHand.FlopCards.CardCount > 5))
                        return -1;

                    if (ThePlayedHand.PokerGame == PokerGame.TexasHoldem)
                        return HandEnumerator.GetHandValue(dealtCards.ToString(), ThePlayedHand.FlopCards.ToString() + " " + ThePlayedHand.TurnCard.ToString()).MadeHandValue;
                    else
                        return HandEnumerator.GetOmahaHandValue(dealtCards.ToString(), ThePlayedHand.FlopCards.ToString() + " " + ThePlayedHand.TurnCard.ToString()).MadeHandValue;
                }
                catch (Exception)
                {
                    return -1;
                }
            }
        }



        public int RiverMadeHandValue
        {
            get
            {
                try
                {
                    if ((ThePlayedHand.RiverHappened == false) || (DealtCards.CardCount == 0) || (SawRiver == false) || (ThePlayedHand.FlopCards.CardCount > 5))
                        return -1;

                    if (ThePlayedHand.PokerGame == PokerGame.TexasHoldem)
                        return HandEnumerator.GetHandValue(dealtCards.ToString(), ThePlayedHand.FlopCards.ToString() + " " + ThePlayedHand.TurnCard.ToString() + " " + ThePlayedHand.RiverCard.ToString()).MadeHandValue;
                    else
                        return HandEnumerator.GetOmahaHandValue(dealtCards.ToString(), ThePlayedHand.FlopCards.ToString() + " " + ThePlayedHand.TurnCard.ToString() + " " + ThePlayedHand.RiverCard.ToString()).MadeHandValue;
                }
                catch (Exception)
                {
                    return -1;
                }
            }
        }

        public int FinalHandType_ID
        {
            get
            {
                try
                {
                    // Takes the best made-hand value across the streets; -1 entries from unseen
                    // streets never beat a real value, and if no street was seen the result is -1.
                    int FinalHandVal = FlopMadeHandValue;

                    if (TurnMadeHandValue > FinalHandVal)
                        FinalHandVal = TurnMadeHandValue;

                    if (RiverMadeHandValue > FinalHandVal)
                        FinalHandVal = RiverMadeHandValue;

                    return FinalHandVal;
                }
                catch
                {
                    return -1;
                }
            }
        }


    }
}
