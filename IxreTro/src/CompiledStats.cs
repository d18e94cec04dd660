/*
 * Adds one player's hands into running counters for one group of hands. UpdateStats returns at
 * once when PlayedHand is false; otherwise it updates the money and hand totals, then passes the
 * PlayerHand and its Hand to four helpers: preflop, showdown, continuation bets and per-street
 * actions. Most counters take one flag from the PlayerHand, adding one when it is true. Others are
 * worked out by finding the first raiser, three-bettor, limper, stealer or flop aggressor among
 * the hand's players. Positional counts sit in three 3-D arrays that read-only properties expose
 * cell by cell, and street actions sit in one PostFlopActions record per StreetActionTypes value.
 */
using System;
using System.Collections.Generic;

namespace IxreTro
{
    /// <summary>
    /// One group of a player's hands (see CompiledStatsIdentifier) added up: every field counts
    /// the hands in which the named situation or action happened, and the money fields are sums.
    /// UpdateStats adds one hand; hands the player was not dealt into are not counted.
    /// </summary>
    public class CompiledStats
    {
        /// <summary>
        /// A showdown pot of at least this many big blinds counts as not small, and of at least
        /// LargePotBigBlinds as large.
        /// </summary>
        public const decimal NonSmallPotBigBlinds = 10;
        /// <summary>
        /// Checked separately from NonSmallPotBigBlinds, so a pot of 40 big blinds or more counts
        /// in both the non-small and the large showdown counters.
        /// </summary>
        public const decimal LargePotBigBlinds = 40;
        /// <summary>
        /// A bet, raise or call of at least this percentage of the pot counts as big.
        /// </summary>
        public const double BigBetPercentageOfPot = 75;

        /// <summary>
        /// Only hands that reach the body of UpdateStats are counted here, so this is also the
        /// denominator the other counters share.
        /// </summary>
        public int TotalHands = 0;
        /// <summary>
        /// Starts at DateTime.MinValue, so the first counted hand always sets it. After that it
        /// only moves forward, to the latest StartDate seen, whatever order the hands arrive in.
        /// </summary>
        public DateTime LastHandTimeStamp = DateTime.MinValue;
        /// <summary>
        /// Net money won, after rake.
        /// </summary>
        public decimal TotalAmountWon = 0;
        /// <summary>
        /// Sum of PlayerHand.CalculatedRake, kept apart from TotalAmountWon, which already has rake
        /// taken off.
        /// </summary>
        public decimal TotalRake = 0;
        /// <summary>
        /// Sum of PlayerHand.NetBBAmountWon, the net result measured in big blinds rather than
        /// money.
        /// </summary>
        public decimal TotalBBsWon = 0;
        /// <summary>
        /// VPIPHands and PFRHands each add one per hand whose PlayerHand flag is true, whatever the
        /// position or situation.
        /// </summary>
        public int VPIPHands = 0;
        public int PFRHands = 0;

        /// <summary>
        /// Postflop action counts, indexed by StreetActionTypes.
        /// </summary>
        public PostFlopActions[] PostFlopAction = NewPostFlopActions();

        // Preflop
        public int CouldColdCall = 0, DidColdCall = 0, CouldThreeBet = 0, DidThreeBet = 0, CouldSqueeze = 0, DidSqueeze = 0;
        /// <summary>
        /// Copied from the PlayerHand flags of the same meaning; the called and raised counts are
        /// subsets of the facing count only as far as those flags agree.
        /// </summary>
        public int FacingTwoRaisers = 0, CalledTwoRaisers = 0, RaisedTwoRaisers = 0;
        /// <summary>
        /// Steal counters for the small blind (this row) and big blind (next row) are taken
        /// straight from the PlayerHand steal flags.
        /// </summary>
        public int SBStealAttempted = 0, SBStealDefended = 0, SBStealReraised = 0;
        public int BBStealAttempted = 0, BBStealDefended = 0, BBStealReraised = 0;
        /// <summary>
        /// Three-bet and four-bet counters (this row and the next) come directly from the
        /// PlayerHand preflop flags.
        /// </summary>
        public int FacedThreeBet = 0, FoldedtoThreeBet = 0, CalledThreeBet = 0, RaisedThreeBet = 0;
        public int FacedFourBet = 0, FoldedtoFourBet = 0, CalledFourBet = 0, RaisedFourBet = 0;
        /// <summary>
        /// Derived in UpdatePreflopStats from the player's preflop action string, not from a
        /// PlayerHand flag; see the "RR" test there.
        /// </summary>
        public int FacedFiveBetPreflop = 0, FoldedtoFiveBetPreflop = 0, CalledFiveBetPreflop = 0, RaisedFiveBetPreflop = 0;
        /// <summary>
        /// Worked out from the first three-bettor's DidSqueeze flag, split by whether the player
        /// had called the raise or was the raiser himself.
        /// </summary>
        public int FacingSqueezeasCaller = 0, FoldtoSqueezeasCaller = 0, FacingSqueezeasfirstRaiser = 0, FoldtoSqueezeasfirstRaiser = 0;
        /// <summary>
        /// Counted only when the player is the big blind, faced one limper, and that first limper
        /// was the small blind.
        /// </summary>
        public int BBFacingSBCompletion = 0, BBRaiseSBCompletion = 0;
        /// <summary>
        /// The three steal-response rows are split by the stealer's seat; a steal from any other
        /// seat adds to none of them.
        /// </summary>
        public int BBFacingSBSteal = 0, BBFoldtoSBSteal = 0, BBRaiseSBSteal = 0, BBCallSBSteal = 0;
        public int BBFacingBTNSteal = 0, BBFoldtoBTNSteal = 0, BBRaiseBTNSteal = 0, BBCallBTNSteal = 0;
        public int BBFacingCOSteal = 0, BBFoldtoCOSteal = 0, BBRaiseCOSteal = 0, BBCallCOSteal = 0;

        // Facing an open raise (one raiser, no callers) from a position, in position (acting after
        // the raiser) or out of it: fold, call, raise.
        public int Vs_ep_raise_ip_fold { get { return vsOpenRaise[(int)SeatPositionType.Early, 0, 0]; } }
        /// <summary>
        /// Every Vs_ and _vs_ getter reads one cell of its table: [seat of the position named, 0 in
        /// / 1 out of position, 0 fold / 1 call / 2 raise].
        /// </summary>
        public int Vs_ep_raise_ip_call { get { return vsOpenRaise[(int)SeatPositionType.Early, 0, 1]; } }
        public int Vs_ep_raise_ip_raise { get { return vsOpenRaise[(int)SeatPositionType.Early, 0, 2]; } }
        public int Vs_mp_raise_ip_fold { get { return vsOpenRaise[(int)SeatPositionType.Middle, 0, 0]; } }
        public int Vs_mp_raise_ip_call { get { return vsOpenRaise[(int)SeatPositionType.Middle, 0, 1]; } }
        public int Vs_mp_raise_ip_raise { get { return vsOpenRaise[(int)SeatPositionType.Middle, 0, 2]; } }
        public int Vs_co_raise_ip_fold { get { return vsOpenRaise[(int)SeatPositionType.CO, 0, 0]; } }
        public int Vs_co_raise_ip_call { get { return vsOpenRaise[(int)SeatPositionType.CO, 0, 1]; } }
        public int Vs_co_raise_ip_raise { get { return vsOpenRaise[(int)SeatPositionType.CO, 0, 2]; } }
        public int Vs_sb_raise_ip_fold { get { return vsOpenRaise[(int)SeatPositionType.SmallBlind, 0, 0]; } }
        public int Vs_sb_raise_ip_call { get { return vsOpenRaise[(int)SeatPositionType.SmallBlind, 0, 1]; } }
        public int Vs_sb_raise_ip_raise { get { return vsOpenRaise[(int)SeatPositionType.SmallBlind, 0, 2]; } }
        public int Vs_ep_raise_oop_fold { get { return vsOpenRaise[(int)SeatPositionType.Early, 1, 0]; } }
        public int Vs_ep_raise_oop_call { get { return vsOpenRaise[(int)SeatPositionType.Early, 1, 1]; } }
        public int Vs_ep_raise_oop_raise { get { return vsOpenRaise[(int)SeatPositionType.Early, 1, 2]; } }
        public int Vs_mp_raise_oop_fold { get { return vsOpenRaise[(int)SeatPositionType.Middle, 1, 0]; } }
        public int Vs_mp_raise_oop_call { get { return vsOpenRaise[(int)SeatPositionType.Middle, 1, 1]; } }
        public int Vs_mp_raise_oop_raise { get { return vsOpenRaise[(int)SeatPositionType.Middle, 1, 2]; } }
        public int Vs_co_raise_oop_fold { get { return vsOpenRaise[(int)SeatPositionType.CO, 1, 0]; } }
        public int Vs_co_raise_oop_call { get { return vsOpenRaise[(int)SeatPositionType.CO, 1, 1]; } }
        public int Vs_co_raise_oop_raise { get { return vsOpenRaise[(int)SeatPositionType.CO, 1, 2]; } }
        public int Vs_bt_raise_oop_fold { get { return vsOpenRaise[(int)SeatPositionType.Button, 1, 0]; } }
        public int Vs_bt_raise_oop_call { get { return vsOpenRaise[(int)SeatPositionType.Button, 1, 1]; } }
        public int Vs_bt_raise_oop_raise { get { return vsOpenRaise[(int)SeatPositionType.Button, 1, 2]; } }
        // Having opened from a position, facing a three-bet from a player in or out of position.
        public int Ep_vs_raise_ip_fold { get { return openerVsThreeBet[(int)SeatPositionType.Early, 0, 0]; } }
        public int Ep_vs_raise_ip_call { get { return openerVsThreeBet[(int)SeatPositionType.Early, 0, 1]; } }
        public int Ep_vs_raise_ip_raise { get { return openerVsThreeBet[(int)SeatPositionType.Early, 0, 2]; } }
        public int Ep_vs_raise_oop_fold { get { return openerVsThreeBet[(int)SeatPositionType.Early, 1, 0]; } }
        public int Ep_vs_raise_oop_call { get { return openerVsThreeBet[(int)SeatPositionType.Early, 1, 1]; } }
        public int Ep_vs_raise_oop_raise { get { return openerVsThreeBet[(int)SeatPositionType.Early, 1, 2]; } }
        public int Mp_vs_raise_ip_fold { get { return openerVsThreeBet[(int)SeatPositionType.Middle, 0, 0]; } }
        public int Mp_vs_raise_ip_call { get { return openerVsThreeBet[(int)SeatPositionType.Middle, 0, 1]; } }
        public int Mp_vs_raise_ip_raise { get { return openerVsThreeBet[(int)SeatPositionType.Middle, 0, 2]; } }
        public int Mp_vs_raise_oop_fold { get { return openerVsThreeBet[(int)SeatPositionType.Middle, 1, 0]; } }
        public int Mp_vs_raise_oop_call { get { return openerVsThreeBet[(int)SeatPositionType.Middle, 1, 1]; } }
        public int Mp_vs_raise_oop_raise { get { return openerVsThreeBet[(int)SeatPositionType.Middle, 1, 2]; } }
        public int Co_vs_raise_ip_fold { get { return openerVsThreeBet[(int)SeatPositionType.CO, 0, 0]; } }
        public int Co_vs_raise_ip_call { get { return openerVsThreeBet[(int)SeatPositionType.CO, 0, 1]; } }
        public int Co_vs_raise_ip_raise { get { return openerVsThreeBet[(int)SeatPositionType.CO, 0, 2]; } }
        public int Co_vs_raise_oop_fold { get { return openerVsThreeBet[(int)SeatPositionType.CO, 1, 0]; } }
        public int Co_vs_raise_oop_call { get { return openerVsThreeBet[(int)SeatPositionType.CO, 1, 1]; } }
        public int Co_vs_raise_oop_raise { get { return openerVsThreeBet[(int)SeatPositionType.CO, 1, 2]; } }
        public int Bt_vs_raise_oop_fold { get { return openerVsThreeBet[(int)SeatPositionType.Button, 1, 0]; } }
        public int Bt_vs_raise_oop_call { get { return openerVsThreeBet[(int)SeatPositionType.Button, 1, 1]; } }
        public int Bt_vs_raise_oop_raise { get { return openerVsThreeBet[(int)SeatPositionType.Button, 1, 2]; } }
        public int Sb_vs_raise_ip_fold { get { return openerVsThreeBet[(int)SeatPositionType.SmallBlind, 0, 0]; } }
        public int Sb_vs_raise_ip_call { get { return openerVsThreeBet[(int)SeatPositionType.SmallBlind, 0, 1]; } }
        public int Sb_vs_raise_ip_raise { get { return openerVsThreeBet[(int)SeatPositionType.SmallBlind, 0, 2]; } }

        /// <summary>
        /// Fold, call and raise counts by position (SeatPositionType) and in (0) or out of (1)
        /// position: of the raiser faced, and of the opener who faced a three-bet.
        /// </summary>
        private int[,,] vsOpenRaise = new int[6, 2, 3];
        /// <summary>
        /// Both tables are sized [6, 2, 3], so SeatPositionType values cast to int must fall
        /// between 0 and 5; AddResponse skips NotPlaying before indexing.
        /// </summary>
        private int[,,] openerVsThreeBet = new int[6, 2, 3];

        // Showdown and winning
        public int SawShowdown = 0, WonShowdown = 0;
        /// <summary>
        /// Pot size is measured against NonSmallPotBigBlinds and LargePotBigBlinds, using the pot
        /// on the river in big blinds.
        /// </summary>
        public int SawNonSmallShowdown = 0, WonNonSmallShowdown = 0, SawLargeShowdown = 0, WonLargeShowdown = 0;
        /// <summary>
        /// "LimpedFlop" counters add only when nobody raised preflop, that is when
        /// PositionOfFirstRaiserPreflop is -1.
        /// </summary>
        public int SawNonSmallShowdownLimpedFlop = 0, WonNonSmallShowdownLimpedFlop = 0, SawLargeShowdownLimpedFlop = 0, WonLargeShowdownLimpedFlop = 0;
        /// <summary>
        /// A hand counts as won when NetAmountWon is above zero. The street variants also need the
        /// player to have seen that street, showdown or not.
        /// </summary>
        public int WonHand = 0, WonHandWhenSawFlop = 0, WonHandWhenSawTurn = 0, WonHandWhenSawRiver = 0;
        /// <summary>
        /// Indexed by street in UpdateShowdownStats. A "BigBet" needs a bet or raise of at least
        /// BigBetPercentageOfPot; a "BigCall" needs a call while facing one that large.
        /// </summary>
        public int BigBetPreflopSawShowdown = 0, BigBetFlopSawShowdown = 0, BigBetTurnSawShowdown = 0, BigBetRiverSawShowdown = 0;
        public int BigBetPreflopWonShowdown = 0, BigBetFlopWonShowdown = 0, BigBetTurnWonShowdown = 0, BigBetRiverWonShowdown = 0;
        public int BigCallPreflopSawShowdown = 0, BigCallFlopSawShowdown = 0, BigCallTurnSawShowdown = 0, BigCallRiverSawShowdown = 0;
        public int BigCallPreflopWonShowdown = 0, BigCallFlopWonShowdown = 0, BigCallTurnWonShowdown = 0, BigCallRiverWonShowdown = 0;

        // Continuation bets
        public int FlopContinuationBetPossible = 0, FlopContinuationBetMade = 0, TurnContinuationBetPossible = 0, TurnContinuationBetMade = 0, RiverContinuationBetPossible = 0, RiverContinuationBetMade = 0;
        public int FacingFlopContinuationBet = 0, FoldedToFlopContinuationBet = 0, CalledFlopContinuationBet = 0, RaisedFlopContinuationBet = 0;
        public int FacingTurnContinuationBet = 0, FoldedToTurnContinuationBet = 0, CalledTurnContinuationBet = 0, RaisedTurnContinuationBet = 0;
        public int FacingRiverContinuationBet = 0, FoldedToRiverContinuationBet = 0, CalledRiverContinuationBet = 0, RaisedRiverContinuationBet = 0;
        public int CouldCBetFlopIP = 0, CBetFlopIP = 0, CouldCBetTurnIP = 0, CBetTurnIP = 0, CouldCBetRiverIP = 0, CBetRiverIP = 0;
        public int CouldCBetFlopOOP = 0, CBetFlopOOP = 0, CouldCBetTurnOOP = 0, CBetTurnOOP = 0, CouldCBetRiverOOP = 0, CBetRiverOOP = 0;
        public int FacingFlopCBetIP = 0, FoldtoFlopCBetIP = 0, RaiseFlopCBetIP = 0, CallFlopCBetIP = 0;
        public int FacingTurnCBetIP = 0, FoldtoTurnCBetIP = 0, RaiseTurnCBetIP = 0, CallTurnCBetIP = 0;
        public int FacingRiverCBetIP = 0, FoldtoRiverCBetIP = 0, RaiseRiverCBetIP = 0, CallRiverCBetIP = 0;
        public int FacingFlopCBetOOP = 0, FoldtoFlopCBetOOP = 0, RaiseFlopCBetOOP = 0, CallFlopCBetOOP = 0;
        public int FacingTurnCBetOOP = 0, FoldtoTurnCBetOOP = 0, RaiseTurnCBetOOP = 0, CallTurnCBetOOP = 0;
        public int FacingRiverCBetOOP = 0, FoldtoRiverCBetOOP = 0, RaiseRiverCBetOOP = 0, CallRiverCBetOOP = 0;
        // In position, facing the preflop raiser's bet on the turn (river) after he checked the
        // flop (turn) and the player checked behind.
        public int TurnFoldIPPassOnFlopCB = 0, TurnCallIPPassOnFlopCB = 0, TurnRaiseIPPassOnFlopCB = 0;
        /// <summary>
        /// Filled by AddResponse through ActionCode, so a check adds to none of these three and a
        /// bet counts as a raise.
        /// </summary>
        public int RiverFoldIPPassOnTurnCB = 0, RiverCallIPPassOnTurnCB = 0, RiverRaiseIPPassOnTurnCB = 0;
        /// <summary>
        /// WasCheckRaised is indexed by street, 1 flop to 3 river. A fold counts when the street's
        /// action string holds an 'F' anywhere.
        /// </summary>
        public int FacingFlopCheckRaise = 0, FoldtoFlopCheckRaise = 0, FacingTurnCheckRaise = 0, FoldtoTurnCheckRaise = 0, FacingRiverCheckRaise = 0, FoldtoRiverCheckRaise = 0;

        /// <summary>
        /// Preflop hands, VPIP and PFR by the player's position (SeatPositionType) and the
        /// situation he faced (PlayerHand.PreFlopActionStatus 0 to 5).
        /// </summary>
        private int[,,] positionStats = new int[6, 6, 3];

        /// <summary>
        /// Situation index 0 of positionStats. In each situation group the third index gives 0
        /// hands dealt, 1 VPIP hands, 2 PFR hands.
        /// </summary>
        public int EarlyUOHands { get { return positionStats[(int)SeatPositionType.Early, 0, 0]; } }
        public int EarlyUOVPIP { get { return positionStats[(int)SeatPositionType.Early, 0, 1]; } }
        public int EarlyUOPFR { get { return positionStats[(int)SeatPositionType.Early, 0, 2]; } }
        public int MiddleUOHands { get { return positionStats[(int)SeatPositionType.Middle, 0, 0]; } }
        public int MiddleUOVPIP { get { return positionStats[(int)SeatPositionType.Middle, 0, 1]; } }
        public int MiddleUOPFR { get { return positionStats[(int)SeatPositionType.Middle, 0, 2]; } }
        public int CutoffUOHands { get { return positionStats[(int)SeatPositionType.CO, 0, 0]; } }
        public int CutoffUOVPIP { get { return positionStats[(int)SeatPositionType.CO, 0, 1]; } }
        public int CutoffUOPFR { get { return positionStats[(int)SeatPositionType.CO, 0, 2]; } }
        public int ButtonUOHands { get { return positionStats[(int)SeatPositionType.Button, 0, 0]; } }
        public int ButtonUOVPIP { get { return positionStats[(int)SeatPositionType.Button, 0, 1]; } }
        public int ButtonUOPFR { get { return positionStats[(int)SeatPositionType.Button, 0, 2]; } }
        public int SmallBlindUOHands { get { return positionStats[(int)SeatPositionType.SmallBlind, 0, 0]; } }
        public int SmallBlindUOVPIP { get { return positionStats[(int)SeatPositionType.SmallBlind, 0, 1]; } }
        public int SmallBlindUOPFR { get { return positionStats[(int)SeatPositionType.SmallBlind, 0, 2]; } }
        public int BigBlindUOHands { get { return positionStats[(int)SeatPositionType.BigBlind, 0, 0]; } }
        public int BigBlindUOVPIP { get { return positionStats[(int)SeatPositionType.BigBlind, 0, 1]; } }
        public int BigBlindUOPFR { get { return positionStats[(int)SeatPositionType.BigBlind, 0, 2]; } }

        /// <summary>
        /// Situation index 1, the same status value that UpdatePreflopStats tests when it looks for
        /// a big blind facing a small-blind completion.
        /// </summary>
        public int Early1LimperHands { get { return positionStats[(int)SeatPositionType.Early, 1, 0]; } }
        public int Early1LimperVPIP { get { return positionStats[(int)SeatPositionType.Early, 1, 1]; } }
        public int Early1LimperPFR { get { return positionStats[(int)SeatPositionType.Early, 1, 2]; } }
        public int Middle1LimperHands { get { return positionStats[(int)SeatPositionType.Middle, 1, 0]; } }
        public int Middle1LimperVPIP { get { return positionStats[(int)SeatPositionType.Middle, 1, 1]; } }
        public int Middle1LimperPFR { get { return positionStats[(int)SeatPositionType.Middle, 1, 2]; } }
        public int Cutoff1LimperHands { get { return positionStats[(int)SeatPositionType.CO, 1, 0]; } }
        public int Cutoff1LimperVPIP { get { return positionStats[(int)SeatPositionType.CO, 1, 1]; } }
        public int Cutoff1LimperPFR { get { return positionStats[(int)SeatPositionType.CO, 1, 2]; } }
        public int Button1LimperHands { get { return positionStats[(int)SeatPositionType.Button, 1, 0]; } }
        public int Button1LimperVPIP { get { return positionStats[(int)SeatPositionType.Button, 1, 1]; } }
        public int Button1LimperPFR { get { return positionStats[(int)SeatPositionType.Button, 1, 2]; } }
        public int SmallBlind1LimperHands { get { return positionStats[(int)SeatPositionType.SmallBlind, 1, 0]; } }
        public int SmallBlind1LimperVPIP { get { return positionStats[(int)SeatPositionType.SmallBlind, 1, 1]; } }
        public int SmallBlind1LimperPFR { get { return positionStats[(int)SeatPositionType.SmallBlind, 1, 2]; } }
        public int BigBlind1LimperHands { get { return positionStats[(int)SeatPositionType.BigBlind, 1, 0]; } }
        public int BigBlind1LimperVPIP { get { return positionStats[(int)SeatPositionType.BigBlind, 1, 1]; } }
        public int BigBlind1LimperPFR { get { return positionStats[(int)SeatPositionType.BigBlind, 1, 2]; } }

        public int Early2orMoreLimpersHands { get { return positionStats[(int)SeatPositionType.Early, 2, 0]; } }
        public int Early2orMoreLimpersVPIP { get { return positionStats[(int)SeatPositionType.Early, 2, 1]; } }
        public int Early2orMoreLimpersPFR { get { return positionStats[(int)SeatPositionType.Early, 2, 2]; } }
        public int Middle2orMoreLimpersHands { get { return positionStats[(int)SeatPositionType.Middle, 2, 0]; } }
        public int Middle2orMoreLimpersVPIP { get { return positionStats[(int)SeatPositionType.Middle, 2, 1]; } }
        public int Middle2orMoreLimpersPFR { get { return positionStats[(int)SeatPositionType.Middle, 2, 2]; } }
        public int Cutoff2orMoreLimpersHands { get { return positionStats[(int)SeatPositionType.CO, 2, 0]; } }
        public int Cutoff2orMoreLimpersVPIP { get { return positionStats[(int)SeatPositionType.CO, 2, 1]; } }
        public int Cutoff2orMoreLimpersPFR { get { return positionStats[(int)SeatPositionType.CO, 2, 2]; } }
        public int Button2orMoreLimpersHands { get { return positionStats[(int)SeatPositionType.Button, 2, 0]; } }
        public int Button2orMoreLimpersVPIP { get { return positionStats[(int)SeatPositionType.Button, 2, 1]; } }
        public int Button2orMoreLimpersPFR { get { return positionStats[(int)SeatPositionType.Button, 2, 2]; } }
        public int SmallBlind2orMoreLimpersHands { get { return positionStats[(int)SeatPositionType.SmallBlind, 2, 0]; } }
        public int SmallBlind2orMoreLimpersVPIP { get { return positionStats[(int)SeatPositionType.SmallBlind, 2, 1]; } }
        public int SmallBlind2orMoreLimpersPFR { get { return positionStats[(int)SeatPositionType.SmallBlind, 2, 2]; } }
        public int BigBlind2orMoreLimpersHands { get { return positionStats[(int)SeatPositionType.BigBlind, 2, 0]; } }
        public int BigBlind2orMoreLimpersVPIP { get { return positionStats[(int)SeatPositionType.BigBlind, 2, 1]; } }
        public int BigBlind2orMoreLimpersPFR { get { return positionStats[(int)SeatPositionType.BigBlind, 2, 2]; } }

        /// <summary>
        /// Situation index 3, the status that UpdatePreflopStats treats as facing an open raise for
        /// the vsOpenRaise table.
        /// </summary>
        public int Early1RaiserHands { get { return positionStats[(int)SeatPositionType.Early, 3, 0]; } }
        public int Early1RaiserVPIP { get { return positionStats[(int)SeatPositionType.Early, 3, 1]; } }
        public int Early1RaiserPFR { get { return positionStats[(int)SeatPositionType.Early, 3, 2]; } }
        public int Middle1RaiserHands { get { return positionStats[(int)SeatPositionType.Middle, 3, 0]; } }
        public int Middle1RaiserVPIP { get { return positionStats[(int)SeatPositionType.Middle, 3, 1]; } }
        public int Middle1RaiserPFR { get { return positionStats[(int)SeatPositionType.Middle, 3, 2]; } }
        public int Cutoff1RaiserHands { get { return positionStats[(int)SeatPositionType.CO, 3, 0]; } }
        public int Cutoff1RaiserVPIP { get { return positionStats[(int)SeatPositionType.CO, 3, 1]; } }
        public int Cutoff1RaiserPFR { get { return positionStats[(int)SeatPositionType.CO, 3, 2]; } }
        public int Button1RaiserHands { get { return positionStats[(int)SeatPositionType.Button, 3, 0]; } }
        public int Button1RaiserVPIP { get { return positionStats[(int)SeatPositionType.Button, 3, 1]; } }
        public int Button1RaiserPFR { get { return positionStats[(int)SeatPositionType.Button, 3, 2]; } }
        public int SmallBlind1RaiserHands { get { return positionStats[(int)SeatPositionType.SmallBlind, 3, 0]; } }
        public int SmallBlind1RaiserVPIP { get { return positionStats[(int)SeatPositionType.SmallBlind, 3, 1]; } }
        public int SmallBlind1RaiserPFR { get { return positionStats[(int)SeatPositionType.SmallBlind, 3, 2]; } }
        public int BigBlind1RaiserHands { get { return positionStats[(int)SeatPositionType.BigBlind, 3, 0]; } }
        public int BigBlind1RaiserVPIP { get { return positionStats[(int)SeatPositionType.BigBlind, 3, 1]; } }
        public int BigBlind1RaiserPFR { get { return positionStats[(int)SeatPositionType.BigBlind, 3, 2]; } }

        /// <summary>
        /// Situation index 4, which the squeeze test counts along with index 3 for a player who
        /// called before the squeeze.
        /// </summary>
        public int Early1RaiserPlusCallerHands { get { return positionStats[(int)SeatPositionType.Early, 4, 0]; } }
        public int Early1RaiserPlusCallerVPIP { get { return positionStats[(int)SeatPositionType.Early, 4, 1]; } }
        public int Early1RaiserPlusCallerPFR { get { return positionStats[(int)SeatPositionType.Early, 4, 2]; } }
        public int Middle1RaiserPlusCallerHands { get { return positionStats[(int)SeatPositionType.Middle, 4, 0]; } }
        public int Middle1RaiserPlusCallerVPIP { get { return positionStats[(int)SeatPositionType.Middle, 4, 1]; } }
        public int Middle1RaiserPlusCallerPFR { get { return positionStats[(int)SeatPositionType.Middle, 4, 2]; } }
        public int Cutoff1RaiserPlusCallerHands { get { return positionStats[(int)SeatPositionType.CO, 4, 0]; } }
        public int Cutoff1RaiserPlusCallerVPIP { get { return positionStats[(int)SeatPositionType.CO, 4, 1]; } }
        public int Cutoff1RaiserPlusCallerPFR { get { return positionStats[(int)SeatPositionType.CO, 4, 2]; } }
        public int Button1RaiserPlusCallerHands { get { return positionStats[(int)SeatPositionType.Button, 4, 0]; } }
        public int Button1RaiserPlusCallerVPIP { get { return positionStats[(int)SeatPositionType.Button, 4, 1]; } }
        public int Button1RaiserPlusCallerPFR { get { return positionStats[(int)SeatPositionType.Button, 4, 2]; } }
        public int SmallBlind1RaiserPlusCallerHands { get { return positionStats[(int)SeatPositionType.SmallBlind, 4, 0]; } }
        public int SmallBlind1RaiserPlusCallerVPIP { get { return positionStats[(int)SeatPositionType.SmallBlind, 4, 1]; } }
        public int SmallBlind1RaiserPlusCallerPFR { get { return positionStats[(int)SeatPositionType.SmallBlind, 4, 2]; } }
        public int BigBlind1RaiserPlusCallerHands { get { return positionStats[(int)SeatPositionType.BigBlind, 4, 0]; } }
        public int BigBlind1RaiserPlusCallerVPIP { get { return positionStats[(int)SeatPositionType.BigBlind, 4, 1]; } }
        public int BigBlind1RaiserPlusCallerPFR { get { return positionStats[(int)SeatPositionType.BigBlind, 4, 2]; } }

        /// <summary>
        /// Situation index 5, the highest status accepted; statuses outside 0 to 5 add to no cell
        /// of positionStats.
        /// </summary>
        public int Early2RaisersHands { get { return positionStats[(int)SeatPositionType.Early, 5, 0]; } }
        public int Early2RaisersVPIP { get { return positionStats[(int)SeatPositionType.Early, 5, 1]; } }
        public int Early2RaisersPFR { get { return positionStats[(int)SeatPositionType.Early, 5, 2]; } }
        public int Middle2RaisersHands { get { return positionStats[(int)SeatPositionType.Middle, 5, 0]; } }
        public int Middle2RaisersVPIP { get { return positionStats[(int)SeatPositionType.Middle, 5, 1]; } }
        public int Middle2RaisersPFR { get { return positionStats[(int)SeatPositionType.Middle, 5, 2]; } }
        public int Cutoff2RaisersHands { get { return positionStats[(int)SeatPositionType.CO, 5, 0]; } }
        public int Cutoff2RaisersVPIP { get { return positionStats[(int)SeatPositionType.CO, 5, 1]; } }
        public int Cutoff2RaisersPFR { get { return positionStats[(int)SeatPositionType.CO, 5, 2]; } }
        public int Button2RaisersHands { get { return positionStats[(int)SeatPositionType.Button, 5, 0]; } }
        public int Button2RaisersVPIP { get { return positionStats[(int)SeatPositionType.Button, 5, 1]; } }
        public int Button2RaisersPFR { get { return positionStats[(int)SeatPositionType.Button, 5, 2]; } }
        public int SmallBlind2RaisersHands { get { return positionStats[(int)SeatPositionType.SmallBlind, 5, 0]; } }
        public int SmallBlind2RaisersVPIP { get { return positionStats[(int)SeatPositionType.SmallBlind, 5, 1]; } }
        public int SmallBlind2RaisersPFR { get { return positionStats[(int)SeatPositionType.SmallBlind, 5, 2]; } }
        public int BigBlind2RaisersHands { get { return positionStats[(int)SeatPositionType.BigBlind, 5, 0]; } }
        public int BigBlind2RaisersVPIP { get { return positionStats[(int)SeatPositionType.BigBlind, 5, 1]; } }
        public int BigBlind2RaisersPFR { get { return positionStats[(int)SeatPositionType.BigBlind, 5, 2]; } }
        private static PostFlopActions[] NewPostFlopActions()
        {
            // One record for each value of StreetActionTypes, read by casting the value to int.
            // This works only while the enum values run from 0 without gaps.
            PostFlopActions[] actions = new PostFlopActions[Enum.GetValues(typeof(StreetActionTypes)).Length];
            // Each slot gets its own record, so AddAction can increment fields without checking
            // for null.
            for (int i = 0; i < actions.Length; i++) actions[i] = new PostFlopActions();
            return actions;
        }

        /// <summary>
        /// Turns a bool into 0 or 1, so every flag-driven counter can be bumped with a single
        /// addition.
        /// </summary>
        private static int Count(bool Happened)
        {
            return Happened ? 1 : 0;
        }

        /// <summary>
        /// Adds one hand of the player to the totals.
        /// </summary>
        public void UpdateStats(PlayerHand PH)
        {
            // A hand the player was not dealt into changes nothing, not even TotalHands or the
            // timestamp.
            if (!PH.PlayedHand) return;
            Hand H = PH.ThePlayedHand;

            TotalHands++;
            // Compared rather than assigned, so adding hands out of date order keeps the newest
            // start date.
            if (H.StartDate > LastHandTimeStamp) LastHandTimeStamp = H.StartDate;
            TotalAmountWon += PH.NetAmountWon;
            TotalRake += PH.CalculatedRake;
            TotalBBsWon += PH.NetBBAmountWon;
            VPIPHands += Count(PH.VPIP);
            PFRHands += Count(PH.PFR);

            // None of the four helpers reads a counter that another writes, so their order does
            // not change the result; each reads only the PlayerHand and its Hand.
            UpdatePreflopStats(PH, H);
            UpdateShowdownStats(PH, H);
            UpdateContinuationBetStats(PH, H);
            UpdatePostFlopActions(PH, H);
        }

        private void UpdatePreflopStats(PlayerHand PH, Hand H)
        {
            CouldColdCall += Count(PH.CouldColdCall);
            DidColdCall += Count(PH.DidColdCall);
            CouldThreeBet += Count(PH.CouldThreeBet);
            DidThreeBet += Count(PH.DidThreeBet);
            CouldSqueeze += Count(PH.CouldSqueeze);
            DidSqueeze += Count(PH.DidSqueeze);
            FacingTwoRaisers += Count(PH.FacingTwoPreflopRaisers);
            CalledTwoRaisers += Count(PH.CalledTwoPreflopRaisers);
            RaisedTwoRaisers += Count(PH.RaisedTwoPreflopRaisers);
            SBStealAttempted += Count(PH.SmallBlindStealAttempted);
            SBStealDefended += Count(PH.SmallBlindStealDefended);
            SBStealReraised += Count(PH.SmallBlindStealReRaised);
            BBStealAttempted += Count(PH.BigBlindStealAttempted);
            BBStealDefended += Count(PH.BigBlindStealDefended);
            BBStealReraised += Count(PH.BigBlindStealReRaised);
            FacedThreeBet += Count(PH.FacedThreeBetPreflop);
            FoldedtoThreeBet += Count(PH.FoldedToThreeBetPreflop);
            CalledThreeBet += Count(PH.CalledThreeBetPreflop);
            RaisedThreeBet += Count(PH.RaisedThreeBetPreflop);
            FacedFourBet += Count(PH.FacedFourBetPreflop);
            FoldedtoFourBet += Count(PH.FoldedToFourBetPreflop);
            CalledFourBet += Count(PH.CalledFourBetPreflop);
            RaisedFourBet += Count(PH.RaisedFourBetPreflop);

            // The opener who four-bet acts again preflop only when somebody five-bets.
            string preflop = PH.PreflopAction.Trim();
            // The first "R" is the open and the second the four-bet after the three-bet, so a
            // third character is the player's answer to a five-bet. For example "RRC" adds one to
            // facing and one to called. "RR" alone has length 2, so it adds nothing.
            if (PH.RaisedThreeBetPreflop && preflop.StartsWith("RR") && preflop.Length >= 3)
            {
                FacedFiveBetPreflop++;
                // Only 'F', 'C' and 'R' are counted. Any other third character still adds to
                // FacedFiveBetPreflop but to none of its answers.
                FoldedtoFiveBetPreflop += Count(preflop[2] == 'F');
                CalledFiveBetPreflop += Count(preflop[2] == 'C');
                RaisedFiveBetPreflop += Count(preflop[2] == 'R');
            }

            // Both lookups go by player name and give null when the Hand records no such player,
            // which every later test checks for.
            PlayerHand raiser = FindPlayer(H, H.NameOfFirstRaiserPreflop);
            PlayerHand threeBettor = FindPlayer(H, H.NameOfFirstThreeBetPreflop);
            // A squeeze is read off the first three-bettor's own DidSqueeze flag, not off this
            // player's.
            bool squeezed = threeBettor != null && threeBettor.DidSqueeze;
            // First action 2 is a call, and statuses 3 and 4 are the situations the player called
            // into. The fold counts when the whole preflop string ends in 'F'; for example "CF" is
            // a call that later folded.
            if (squeezed && PH.PreFlopFirstAction == 2 && (PH.PreFlopActionStatus == 3 || PH.PreFlopActionStatus == 4))
            {
                FacingSqueezeasCaller++;
                FoldtoSqueezeasCaller += Count(preflop.EndsWith("F"));
            }
            // PH == raiser compares the objects FindPlayer returned, so this holds only when this
            // player is the first preflop raiser.
            if (squeezed && PH == raiser && PH.FacedThreeBetPreflop)
            {
                FacingSqueezeasfirstRaiser++;
                FoldtoSqueezeasfirstRaiser += Count(PH.FoldedToThreeBetPreflop);
            }

            PlayerHand limper = FindPlayer(H, H.NameOfFirstLimperPreflop);
            // Status 1 with the first limper in the small blind means the big blind faced a
            // completion. A raise is first action 3; a check or anything else adds only to the
            // facing count.
            if (PH.SeatPosition == SeatPositionType.BigBlind && PH.PreFlopActionStatus == 1 && limper != null && limper.SeatPosition == SeatPositionType.SmallBlind)
            {
                BBFacingSBCompletion++;
                BBRaiseSBCompletion += Count(PH.PreFlopFirstAction == 3);
            }

            PlayerHand stealer = FindPlayer(H, H.StealerName);
            // Needs both the BigBlindStealAttempted flag and a stealer found by StealerName. A
            // missing stealer adds to none of the per-seat rows.
            if (PH.BigBlindStealAttempted && stealer != null)
            {
                // A defence that was not a reraise counts as a call, and an undefended steal as a
                // fold. For example, Defended true and ReRaised false give fold 0, raise 0, call
                // 1.
                int fold = Count(!PH.BigBlindStealDefended), raise = Count(PH.BigBlindStealReRaised), call = Count(PH.BigBlindStealDefended && !PH.BigBlindStealReRaised);
                if (stealer.SeatPosition == SeatPositionType.SmallBlind) { BBFacingSBSteal++; BBFoldtoSBSteal += fold; BBRaiseSBSteal += raise; BBCallSBSteal += call; }
                else if (stealer.SeatPosition == SeatPositionType.Button) { BBFacingBTNSteal++; BBFoldtoBTNSteal += fold; BBRaiseBTNSteal += raise; BBCallBTNSteal += call; }
                else if (stealer.SeatPosition == SeatPositionType.CO) { BBFacingCOSteal++; BBFoldtoCOSteal += fold; BBRaiseCOSteal += raise; BBCallCOSteal += call; }
            }

            // Facing an open raise: in position when acting after the raiser postflop.
            if (PH.PreFlopActionStatus == 3 && raiser != null)
                AddResponse(vsOpenRaise, raiser.SeatPosition, PH.RelativePosition > raiser.RelativePosition, PH.PreFlopFirstAction);

            // Having opened, facing a three-bet from a player in or out of position.
            if (PH == raiser && PH.PreFlopActionStatus == 0 && PH.FacedThreeBetPreflop && threeBettor != null)
                AddResponse(openerVsThreeBet, PH.SeatPosition, threeBettor.RelativePosition > PH.RelativePosition,
                    PH.FoldedToThreeBetPreflop ? 0 : PH.CalledThreeBetPreflop ? 2 : 3);

            // The bounds check keeps the status inside the 6-wide situation dimension of
            // positionStats. NotPlaying is excluded as a seat.
            if (PH.SeatPosition != SeatPositionType.NotPlaying && PH.PreFlopActionStatus >= 0 && PH.PreFlopActionStatus <= 5)
            {
                int seat = (int)PH.SeatPosition, status = PH.PreFlopActionStatus;
                // Slot 0 counts every hand in the cell, so slots 1 and 2 can be read as shares of
                // it.
                positionStats[seat, status, 0]++;
                positionStats[seat, status, 1] += Count(PH.VPIP);
                positionStats[seat, status, 2] += Count(PH.PFR);
            }
        }

        /// <summary>
        /// A preflop first action (0 fold, 2 call, 3 raise) added to its counter.
        /// </summary>
        private static void AddResponse(int Action, ref int Fold, ref int Call, ref int Raise)
        {
            // Codes other than 0, 2 and 3, such as 1 for a check or -1 for no action, leave all
            // three counters unchanged.
            if (Action == 0) Fold++;
            else if (Action == 2) Call++;
            else if (Action == 3) Raise++;
        }

        /// <summary>
        /// The same, into a table by position and in (true) or out of position.
        /// </summary>
        private static void AddResponse(int[,,] Table, SeatPositionType Position, bool InPosition, int Action)
        {
            // NotPlaying has no row in the table, so such a response is dropped instead of being
            // written to a wrong or out-of-range index.
            if (Position == SeatPositionType.NotPlaying) return;
            // Side 0 is in position and 1 is out of position, matching the ip/oop getters above.
            int side = InPosition ? 0 : 1;
            // Passes the three cells of the row by ref, so the shared counting rules update the
            // table in place.
            AddResponse(Action, ref Table[(int)Position, side, 0], ref Table[(int)Position, side, 1], ref Table[(int)Position, side, 2]);
        }

        private static PlayerHand FindPlayer(Hand H, string PlayerName)
        {
            // A null or empty name finds nobody. Otherwise the first player whose name matches
            // exactly is returned.
            if (string.IsNullOrEmpty(PlayerName)) return null;
            foreach (PlayerHand p in H.Players.Player)
                if (p.PlayerName == PlayerName) return p;
            return null;
        }

        private void UpdateShowdownStats(PlayerHand PH, Hand H)
        {
            // Net above zero is a win, so getting back less than was put in (for example half a
            // split pot) counts as not won.
            bool won = PH.NetAmountWon > 0;
            WonHand += Count(won);
            WonHandWhenSawFlop += Count(won && PH.SawFlop);
            WonHandWhenSawTurn += Count(won && PH.SawTurn);
            WonHandWhenSawRiver += Count(won && PH.SawRiver);
            // Everything below this line counts showdown hands only.
            if (!PH.SawShowdown) return;

            SawShowdown++;
            WonShowdown += Count(won);
            // River pot in big blinds; a zero big blind gives 0, so the hand falls under both
            // thresholds. For example, a pot of 12 with a big blind of 0.5 gives 24, which is
            // non-small but not large.
            decimal potInBigBlinds = H.BigBlindAmount > 0 ? H.PotSizePerStreet[3] / H.BigBlindAmount : 0;
            // A hand with no preflop raiser counts as limped; these hands also add to the plain
            // non-small and large counters.
            bool limped = H.PositionOfFirstRaiserPreflop == -1;
            if (potInBigBlinds >= NonSmallPotBigBlinds)
            {
                SawNonSmallShowdown++;
                WonNonSmallShowdown += Count(won);
                SawNonSmallShowdownLimpedFlop += Count(limped);
                WonNonSmallShowdownLimpedFlop += Count(limped && won);
            }
            if (potInBigBlinds >= LargePotBigBlinds)
            {
                SawLargeShowdown++;
                WonLargeShowdown += Count(won);
                SawLargeShowdownLimpedFlop += Count(limped);
                WonLargeShowdownLimpedFlop += Count(limped && won);
            }

            // Index 0 is preflop and 1 to 3 are flop, turn and river, the same order as the
            // PlayerHand per-street arrays.
            int[] bigBetSaw = new int[4], bigCallSaw = new int[4];
            for (int street = 0; street < 4; street++)
            {
                // Either the player's bet or his raise on that street reaching 75 percent of the
                // pot makes it a big bet.
                bigBetSaw[street] = Count(PH.BetSizeAsPercentageOfPot[street] >= BigBetPercentageOfPot || PH.RaiseSizeAsPercentageOfPot[street] >= BigBetPercentageOfPot);
                // A null street action is treated as empty, so no call can be found on a street
                // the player never acted on.
                bigCallSaw[street] = Count((PH.StreetActions[street] ?? "").Contains("C") &&
                    (PH.FacingBetSizeAsPercentageOfPot[street] >= BigBetPercentageOfPot || PH.FacingRaiseSizeAsPercentageOfPot[street] >= BigBetPercentageOfPot));
            }
            // Multiplying by w (0 or 1) adds to the won counter only when the street was big and
            // the showdown was won.
            int w = Count(won);
            BigBetPreflopSawShowdown += bigBetSaw[0]; BigBetPreflopWonShowdown += bigBetSaw[0] * w;
            BigBetFlopSawShowdown += bigBetSaw[1]; BigBetFlopWonShowdown += bigBetSaw[1] * w;
            BigBetTurnSawShowdown += bigBetSaw[2]; BigBetTurnWonShowdown += bigBetSaw[2] * w;
            BigBetRiverSawShowdown += bigBetSaw[3]; BigBetRiverWonShowdown += bigBetSaw[3] * w;
            BigCallPreflopSawShowdown += bigCallSaw[0]; BigCallPreflopWonShowdown += bigCallSaw[0] * w;
            BigCallFlopSawShowdown += bigCallSaw[1]; BigCallFlopWonShowdown += bigCallSaw[1] * w;
            BigCallTurnSawShowdown += bigCallSaw[2]; BigCallTurnWonShowdown += bigCallSaw[2] * w;
            BigCallRiverSawShowdown += bigCallSaw[3]; BigCallRiverWonShowdown += bigCallSaw[3] * w;
        }

        private void UpdateContinuationBetStats(PlayerHand PH, Hand H)
        {
            FlopContinuationBetPossible += Count(PH.FlopContinuationBetPossible);
            FlopContinuationBetMade += Count(PH.FlopContinuationBetMade);
            TurnContinuationBetPossible += Count(PH.TurnContinuationBetPossible);
            TurnContinuationBetMade += Count(PH.TurnContinuationBetMade);
            RiverContinuationBetPossible += Count(PH.RiverContinuationBetPossible);
            RiverContinuationBetMade += Count(PH.RiverContinuationBetMade);
            FacingFlopContinuationBet += Count(PH.FacingFlopContinuationBet);
            FoldedToFlopContinuationBet += Count(PH.FoldedToFlopContinuationBet);
            CalledFlopContinuationBet += Count(PH.CalledFlopContinuationBet);
            RaisedFlopContinuationBet += Count(PH.RaisedFlopContinuationBet);
            FacingTurnContinuationBet += Count(PH.FacingTurnContinuationBet);
            FoldedToTurnContinuationBet += Count(PH.FoldedToTurnContinuationBet);
            CalledTurnContinuationBet += Count(PH.CalledTurnContinuationBet);
            RaisedTurnContinuationBet += Count(PH.RaisedTurnContinuationBet);
            FacingRiverContinuationBet += Count(PH.FacingRiverContinuationBet);
            FoldedToRiverContinuationBet += Count(PH.FoldedToRiverContinuationBet);
            CalledRiverContinuationBet += Count(PH.CalledRiverContinuationBet);
            RaisedRiverContinuationBet += Count(PH.RaisedRiverContinuationBet);

            // In position means last to act on the street.
            bool flopIP = PH.LastToActOnFlop, turnIP = PH.LastToActOnTurn, riverIP = PH.LastToActOnRiver;
            // Last to act on a street counts as in position. Each street's could/did pair goes to
            // its IP or its OOP counters, never to both.
            if (flopIP) { CouldCBetFlopIP += Count(PH.FlopContinuationBetPossible); CBetFlopIP += Count(PH.FlopContinuationBetMade); }
            else { CouldCBetFlopOOP += Count(PH.FlopContinuationBetPossible); CBetFlopOOP += Count(PH.FlopContinuationBetMade); }
            if (turnIP) { CouldCBetTurnIP += Count(PH.TurnContinuationBetPossible); CBetTurnIP += Count(PH.TurnContinuationBetMade); }
            else { CouldCBetTurnOOP += Count(PH.TurnContinuationBetPossible); CBetTurnOOP += Count(PH.TurnContinuationBetMade); }
            if (riverIP) { CouldCBetRiverIP += Count(PH.RiverContinuationBetPossible); CBetRiverIP += Count(PH.RiverContinuationBetMade); }
            else { CouldCBetRiverOOP += Count(PH.RiverContinuationBetPossible); CBetRiverOOP += Count(PH.RiverContinuationBetMade); }

            // Facing a continuation bet is split the same way by this player's own last-to-act
            // flag for the street.
            if (PH.FacingFlopContinuationBet)
            {
                if (flopIP) { FacingFlopCBetIP++; FoldtoFlopCBetIP += Count(PH.FoldedToFlopContinuationBet); CallFlopCBetIP += Count(PH.CalledFlopContinuationBet); RaiseFlopCBetIP += Count(PH.RaisedFlopContinuationBet); }
                else { FacingFlopCBetOOP++; FoldtoFlopCBetOOP += Count(PH.FoldedToFlopContinuationBet); CallFlopCBetOOP += Count(PH.CalledFlopContinuationBet); RaiseFlopCBetOOP += Count(PH.RaisedFlopContinuationBet); }
            }
            if (PH.FacingTurnContinuationBet)
            {
                if (turnIP) { FacingTurnCBetIP++; FoldtoTurnCBetIP += Count(PH.FoldedToTurnContinuationBet); CallTurnCBetIP += Count(PH.CalledTurnContinuationBet); RaiseTurnCBetIP += Count(PH.RaisedTurnContinuationBet); }
                else { FacingTurnCBetOOP++; FoldtoTurnCBetOOP += Count(PH.FoldedToTurnContinuationBet); CallTurnCBetOOP += Count(PH.CalledTurnContinuationBet); RaiseTurnCBetOOP += Count(PH.RaisedTurnContinuationBet); }
            }
            if (PH.FacingRiverContinuationBet)
            {
                if (riverIP) { FacingRiverCBetIP++; FoldtoRiverCBetIP += Count(PH.FoldedToRiverContinuationBet); CallRiverCBetIP += Count(PH.CalledRiverContinuationBet); RaiseRiverCBetIP += Count(PH.RaisedRiverContinuationBet); }
                else { FacingRiverCBetOOP++; FoldtoRiverCBetOOP += Count(PH.FoldedToRiverContinuationBet); CallRiverCBetOOP += Count(PH.CalledRiverContinuationBet); RaiseRiverCBetOOP += Count(PH.RaisedRiverContinuationBet); }
            }

            // The preflop aggressor is the one player who could continuation bet the flop.
            PlayerHand aggressor = null;
            // The loop keeps the last player whose FlopContinuationBetPossible is set, or null
            // when nobody's is.
            foreach (PlayerHand p in H.Players.Player)
                if (p.FlopContinuationBetPossible) aggressor = p;
            // The pass-then-bet counters apply only when somebody else was the aggressor.
            if (aggressor != null && aggressor != PH)
            {
                // In position on the turn, after the aggressor skipped the flop bet and the player
                // checked behind with "X" alone. When the aggressor then bets the turn, the
                // player's first turn action is counted.
                if (turnIP && !aggressor.FlopContinuationBetMade && aggressor.TurnAction.StartsWith("B") && PH.FlopAction.Trim() == "X")
                    AddResponse(ActionCode(PH.TurnAction), ref TurnFoldIPPassOnFlopCB, ref TurnCallIPPassOnFlopCB, ref TurnRaiseIPPassOnFlopCB);
                // The same test one street later. It also needs the aggressor to have been able to
                // bet the turn and to have checked it before betting the river.
                if (riverIP && aggressor.TurnContinuationBetPossible && !aggressor.TurnContinuationBetMade && aggressor.RiverAction.StartsWith("B") && PH.TurnAction.Trim() == "X")
                    AddResponse(ActionCode(PH.RiverAction), ref RiverFoldIPPassOnTurnCB, ref RiverCallIPPassOnTurnCB, ref RiverRaiseIPPassOnTurnCB);
            }

            // A check-raise on a street is counted as faced, and a fold to it as any 'F' in the
            // player's action string for that street.
            FacingFlopCheckRaise += Count(PH.WasCheckRaised[1]);
            FoldtoFlopCheckRaise += Count(PH.WasCheckRaised[1] && PH.FlopAction.Contains("F"));
            FacingTurnCheckRaise += Count(PH.WasCheckRaised[2]);
            FoldtoTurnCheckRaise += Count(PH.WasCheckRaised[2] && PH.TurnAction.Contains("F"));
            FacingRiverCheckRaise += Count(PH.WasCheckRaised[3]);
            FoldtoRiverCheckRaise += Count(PH.WasCheckRaised[3] && PH.RiverAction.Contains("F"));
        }

        /// <summary>
        /// The first action of a street as a preflop action code: 0 fold, 1 check, 2 call, 3 bet
        /// or raise, -1 none.
        /// </summary>
        private static int ActionCode(string StreetAction)
        {
            // Only the first character is read, so "XC" gives 1, the check. 'B' and 'R', and any
            // other letter, both give 3.
            string a = StreetAction.Trim();
            if (a == "") return -1;
            return a[0] == 'F' ? 0 : a[0] == 'X' ? 1 : a[0] == 'C' ? 2 : 3;
        }

        /// <summary>
        /// Each street the player acted on counts in the overall (0) and street (1 to 3) records,
        /// and in the records of the situations it was played in.
        /// </summary>
        private void UpdatePostFlopActions(PlayerHand PH, Hand H)
        {
            // The preflop string fills slot 0 so that the array index matches the street numbers 1
            // to 3 used below; the loop never reads slot 0.
            string[] actions = { PH.PreflopAction, PH.FlopAction, PH.TurnAction, PH.RiverAction };
            // Preflop is never treated as in position.
            bool[] inPosition = { false, PH.LastToActOnFlop, PH.LastToActOnTurn, PH.LastToActOnRiver };
            bool won = PH.NetAmountWon > 0;

            // A raise preflop is known from the first raiser's position, and a three-bet from a
            // non-empty first three-bettor name.
            bool raised = H.PositionOfFirstRaiserPreflop != -1;
            bool threeBet = H.NameOfFirstThreeBetPreflop != "";
            List<StreetActionTypes> flopSituations = new List<StreetActionTypes>();
            // Each test stands on its own rather than as else-if, so a hand adds to every
            // situation whose test holds, possibly more than one.
            if (!raised) flopSituations.Add(StreetActionTypes.floplimpedflop);
            if (raised && !threeBet && PH.PFR) flopSituations.Add(StreetActionTypes.flopaspfr);
            if (raised && !threeBet && !PH.PFR && PH.VPIP) flopSituations.Add(StreetActionTypes.flopvspfr);
            if (PH.ThreeBetPreflop && !PH.FacedFourBetPreflop) flopSituations.Add(StreetActionTypes.flopas3Bet);
            if (PH.CalledThreeBetPreflop) flopSituations.Add(StreetActionTypes.flopvs3Bet);
            if (PH.RaisedThreeBetPreflop) flopSituations.Add(StreetActionTypes.flopas4Bet);
            if (PH.CalledFourBetPreflop) flopSituations.Add(StreetActionTypes.flopvs4Bet);
            if (PH.CalledTwoPreflopRaisers) flopSituations.Add(StreetActionTypes.flopcalltworaisers);
            if (PH.RaisedTwoPreflopRaisers) flopSituations.Add(StreetActionTypes.flopraisetworaisers);
            if (PH.LimpPreflop && raised) flopSituations.Add(StreetActionTypes.floplimpreraised);

            // Found the same way as in UpdateContinuationBetStats: the last player whose flop
            // continuation bet was possible.
            PlayerHand aggressor = null;
            foreach (PlayerHand p in H.Players.Player)
                if (p.FlopContinuationBetPossible) aggressor = p;

            for (int street = 1; street <= 3; street++)
            {
                string action = actions[street];
                // A street with no action string counts in no record, so each record counts
                // streets the player acted on, not hands.
                if (action.Trim() == "") continue;
                AddAction(StreetActionTypes.overall, action, inPosition[street], street, PH, won);
                // Casting the street number to the enum needs StreetActionTypes values 1 to 3 to
                // be the flop, turn and river records.
                AddAction((StreetActionTypes)street, action, inPosition[street], street, PH, won);
                foreach (StreetActionTypes situation in flopSituations)
                {
                    // A flop situation record takes only the flop action, while the postflop
                    // record adds every street. Both therefore need the flop and postflop enum
                    // values to stay in matching order.
                    if (street == 1) AddAction(situation, action, inPosition[street], street, PH, won);
                    // The postflop records follow the flop ones in the same order.
                    AddAction(situation + (StreetActionTypes.postfloplimpedflop - StreetActionTypes.floplimpedflop), action, inPosition[street], street, PH, won);
                }
            }

            // These pass the street's action even when it is empty; AddAction then returns without
            // counting.
            if (PH.FlopContinuationBetPossible) AddAction(StreetActionTypes.couldCBetFlop, actions[1], inPosition[1], 1, PH, won);
            if (PH.TurnContinuationBetPossible) AddAction(StreetActionTypes.couldCBetTurn, actions[2], inPosition[2], 2, PH, won);
            if (PH.RiverContinuationBetPossible) AddAction(StreetActionTypes.couldCBetRiver, actions[3], inPosition[3], 3, PH, won);
            if (PH.FacingFlopContinuationBet) AddAction(StreetActionTypes.facingCBetFlop, actions[1], inPosition[1], 1, PH, won);
            if (PH.FacingTurnContinuationBet) AddAction(StreetActionTypes.facingCBetTurn, actions[2], inPosition[2], 2, PH, won);
            if (PH.FacingRiverContinuationBet) AddAction(StreetActionTypes.facingCBetRiver, actions[3], inPosition[3], 3, PH, won);

            // Against a preflop aggressor who checked where he could continuation bet, in
            // (after him) or out of position.
            if (aggressor != null && aggressor != PH && !threeBet)
            {
                // The side is fixed once from the flop relative positions and then reused for the
                // turn and river checks.
                bool ip = PH.FlopRelativePosition > aggressor.FlopRelativePosition;
                if (aggressor.FlopContinuationBetPossible && !aggressor.FlopContinuationBetMade && PH.SawFlop)
                {
                    // In position, the player answers the skipped bet on the same street. Out of
                    // position he had acted before the aggressor checked, so his answer is the
                    // next street's action.
                    if (ip) AddAction(StreetActionTypes.flopIPvsSkippedCBet, actions[1], inPosition[1], 1, PH, won);
                    else AddAction(StreetActionTypes.turnOOPvsSkippedFlopCbet, actions[2], inPosition[2], 2, PH, won);
                }
                if (aggressor.TurnContinuationBetPossible && !aggressor.TurnContinuationBetMade && PH.SawTurn)
                {
                    if (ip) AddAction(StreetActionTypes.turnIPvsSkippedCBet, actions[2], inPosition[2], 2, PH, won);
                    else AddAction(StreetActionTypes.riverOOPvsSkippedTurnCBet, actions[3], inPosition[3], 3, PH, won);
                }
                // A skipped river bet is recorded only in position, because out of position there
                // is no later street to answer on.
                if (aggressor.RiverContinuationBetPossible && !aggressor.RiverContinuationBetMade && PH.SawRiver && ip)
                    AddAction(StreetActionTypes.riverIPvsSkippedCBet, actions[3], inPosition[3], 3, PH, won);

                // A caller of the single raise who acts first on an unopened street can donk bet.
                if (!ip && raised && !PH.PFR && PH.VPIP)
                {
                    if (PH.StreetUnopened[1] && PH.SawFlop) AddAction(StreetActionTypes.couldDonkbetFlop, actions[1], inPosition[1], 1, PH, won);
                    if (PH.StreetUnopened[2] && PH.SawTurn) AddAction(StreetActionTypes.couldDonkBetTurn, actions[2], inPosition[2], 2, PH, won);
                    if (PH.StreetUnopened[3] && PH.SawRiver) AddAction(StreetActionTypes.couldDonkBetRiver, actions[3], inPosition[3], 3, PH, won);
                }
            }
        }

        /// <summary>
        /// One street's action string (for example "XC") added to a record: its first action
        /// (check, bet, raise, call, fold) and the answer after it.
        /// </summary>
        private void AddAction(StreetActionTypes Record, string Action, bool InPosition, int Street, PlayerHand PH, bool Won)
        {
            // Trimmed and tested for empty so that a street without action adds nothing, not even
            // to Count.
            string a = Action.Trim();
            if (a == "") return;
            PostFlopActions r = PostFlopAction[(int)Record];
            r.Count++;
            // A single action such as "B" gives a blank second character, so none of the answer
            // counters match.
            char second = a.Length > 1 ? a[1] : ' ';
            // The first character picks the group and the second the answer. For example, "XR"
            // adds to Check and CheckRaise, and "CF" to Call and CallFold.
            switch (a[0])
            {
                case 'X': r.Check++; r.CheckCall += Count(second == 'C'); r.CheckRaise += Count(second == 'R'); r.CheckFold += Count(second == 'F'); break;
                case 'B': r.Bet++; r.BetCall += Count(second == 'C'); r.BetRaise += Count(second == 'R'); r.BetFold += Count(second == 'F'); break;
                case 'R': r.Raise++; r.RaiseCall += Count(second == 'C'); r.RaiseRaise += Count(second == 'R'); r.RaiseFold += Count(second == 'F'); break;
                case 'C': r.Call++; r.CallCall += Count(second == 'C'); r.CallRaise += Count(second == 'R'); r.CallFold += Count(second == 'F'); break;
                // A fold ends the street, so it has no answer counters. An unknown first character
                // adds only to Count and the totals below.
                case 'F': r.Fold++; break;
            }
            // Adds once per street however many bets or raises it holds.
            r.BetOrRaise += Count(a.Contains("B") || a.Contains("R"));
            // Counts every bet or raise and every call in the string. For example, "BRC" adds 2 to
            // TotalBets and 1 to TotalCalls.
            foreach (char c in a)
            {
                if (c == 'B' || c == 'R') r.TotalBets++;
                else if (c == 'C') r.TotalCalls++;
            }
            // StreetUnopened is indexed by the street passed in, so records filled with another
            // street's action still test that street.
            if (InPosition && PH.StreetUnopened[Street])
            {
                r.UnopenedInPosition++;
                r.BetUnopenedInPosition += Count(a[0] == 'B');
            }
            // Showdown is counted in each record the street was added to. A hand acted on over
            // three streets therefore counts up to three times in the overall record.
            r.SawShowdown += Count(PH.SawShowdown);
            r.WonShowdown += Count(PH.SawShowdown && Won);
        }
    }
}
