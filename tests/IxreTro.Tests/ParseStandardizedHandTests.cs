/*
 * Checks what ParseStandardizedHand.ParseHand derives from a standardized hand: positions,
 * per-street action strings, steals, three-bets, continuation bets, money, all-in equity and
 * tournament ICM results. Hands come either from sample files or are assembled from the Seat, Line
 * and Board helpers wrapped in Standardized. Tests that need parser settings or the InvalidCards
 * flag build the Hand and call ParseHand themselves. A reused parser must give each hand the same
 * result as a fresh one.
 */
using System;
using System.Linq;
using IxreTro;
using Xunit;
using static IxreTro.Tests.Samples;

namespace IxreTro.Tests
{
    public class ParseStandardizedHandTests
    {
        [Fact]
        public void ParseHand_GivesEachPlayersPositionActionsStealsAndResults()
        {
            Hand hand = ParseFile("crypto.txt");
            PlayerHand alice = hand.Players["Alice"], bob = hand.Players["Bob"], carol = hand.Players["Carol"];

            Assert.True(hand.IsHandCompleted);
            Assert.False(hand.ErrorInHand);
            Assert.Equal(3, hand.NumberOfPlayers);
            Assert.Equal(0.25M, hand.RakeAmount);
            Assert.Equal(new[] { 3.25M, 7.25M }, hand.PotSizePerStreet.Take(2));

            Assert.Equal(SeatPositionType.Button, alice.SeatPosition);
            Assert.Equal(SeatPositionType.SmallBlind, bob.SeatPosition);
            Assert.Equal(SeatPositionType.BigBlind, carol.SeatPosition);
            // Each action string has one letter per action in order: R raise, B bet, C call, X
            // check, F fold. XC, for example, is a check and then a call.
            Assert.Equal(new[] { "R", "B", "B" }, new[] { alice.PreflopAction, alice.FlopAction, alice.TurnAction });
            Assert.Equal(new[] { "C", "XC", "XF" }, new[] { carol.PreflopAction, carol.FlopAction, carol.TurnAction });
            Assert.True(alice.VPIP && alice.PFR && carol.VPIP && !carol.PFR && !bob.VPIP);
            Assert.Equal(0, alice.PreFlopActionStatus);
            Assert.True(carol.DidColdCall);

            Assert.True(hand.StealAttempted);
            Assert.Equal("Alice", hand.StealerName);
            Assert.True(carol.BigBlindStealAttempted && carol.BigBlindStealDefended && !carol.BigBlindStealReRaised);
            Assert.True(bob.SmallBlindStealAttempted && !bob.SmallBlindStealDefended);

            Assert.True(alice.FlopContinuationBetMade && alice.TurnContinuationBetMade);
            Assert.True(carol.CalledFlopContinuationBet && carol.FoldedToTurnContinuationBet);

            // AmountWagered includes blinds: Bob's 0.25 is his small blind alone.
            Assert.Equal(new[] { 8.50M, 0.25M, 3.50M }, new[] { alice.AmountWagered, bob.AmountWagered, carol.AmountWagered });
            Assert.Equal(3.50M, alice.NetAmountWon);
            // Rake is shared in proportion to the amount wagered; the pot is 8.50 + 0.25 + 3.50 =
            // 12.25, so Alice bears 0.25 × 8.50 / 12.25.
            Assert.Equal(0.25M * 8.50M / 12.25M, alice.CalculatedRake);
        }

        [Fact]
        public void ParseHand_AllInGivesEquityAndSklanskyDollars()
        {
            Hand hand = ParseFile("merge.xml");
            PlayerHand alice = hand.Players["Alice"], bob = hand.Players["Bob"];

            // Ace-king against queens before the flop.
            Assert.InRange(alice.AllInEv, 0.42, 0.45);
            Assert.InRange(bob.AllInEv, 0.55, 0.58);
            // The expected shares add up to the pot less the rake.
            Assert.Equal(-hand.RakeAmount, Math.Round(alice.SklanskyDollarsWon + bob.SklanskyDollarsWon, 6));
        }

        [Fact]
        public void ParseHand_HeadsUpTheButtonActsLastAfterTheFlop()
        {
            Hand hand = Parse(Standardized(Seat("Sb", 1, "100") + Seat("Bb", 2, "100") + Line("Sb", "PostedSB", "0.5") + Line("Bb", "PostedBB", "1") +
                Line("Sb", "Raises", "2.5") + Line("Bb", "Calls", "2") + Board("DealingFlop", "2c7dJh") + Line("Bb", "Checks") + Line("Sb", "Bets", "3") +
                Line("Bb", "Folds") + Line("Sb", "Returned", "3") + Line("Sb", "Wins", "6")));

            // Heads up, the small blind acts last after the flop, and Sb's bet after Bb's check,
            // as the preflop raiser, counts as a continuation bet.
            Assert.True(hand.Players["Sb"].LastToActOnFlop);
            Assert.False(hand.Players["Bb"].LastToActOnFlop);
            Assert.True(hand.Players["Sb"].FlopContinuationBetMade);
        }

        [Fact]
        public void ParseHand_ThreeBetsAndCheckRaisesAreRecorded()
        {
            Hand threeBet = Parse(Standardized(Seat("A", 1, "100") + Seat("B", 2, "100") + Seat("C", 3, "100") + Line("B", "PostedSB", "0.5") + Line("C", "PostedBB", "1") +
                Line("A", "Raises", "3") + Line("B", "Raises", "8.5") + Line("C", "Folds") + Line("A", "Folds") + Line("B", "Returned", "6") + Line("B", "Wins", "7")));
            PlayerHand a = threeBet.Players["A"], b = threeBet.Players["B"];
            // B's re-raise of A's open is the first three-bet, so B's name is stored, and A's fold
            // to it makes A's action string RF.
            Assert.Equal("B", threeBet.NameOfFirstThreeBetPreflop);
            Assert.True(b.ThreeBetPreflop && b.DidThreeBet);
            Assert.True(a.FacedThreeBetPreflop && a.FoldedToThreeBetPreflop && !a.CalledThreeBetPreflop);
            Assert.Equal("RF", a.PreflopAction);

            Hand checkRaise = Parse(Standardized(Seat("A", 1, "100") + Seat("B", 2, "100") + Line("A", "PostedSB", "0.5") + Line("B", "PostedBB", "1") +
                Line("A", "Calls", "0.5") + Line("B", "Checks") + Board("DealingFlop", "2c7dJh") + Line("B", "Checks") + Line("A", "Bets", "2") +
                Line("B", "Raises", "6") + Line("A", "Folds") + Line("B", "Returned", "4") + Line("B", "Wins", "6")));
            // WasCheckRaised is indexed by street, with index 1 for the flop, the street where A's
            // bet met B's check-raise.
            Assert.True(checkRaise.Players["A"].WasCheckRaised[1]);
            Assert.Equal("XR", checkRaise.Players["B"].FlopAction);
            // A's call to complete the small blind preflop counts as a limp.
            Assert.True(checkRaise.Players["A"].LimpPreflop);
        }

        [Fact]
        public void ParseHand_AStealThatIsReRaisedIsStillASteal()
        {
            Hand hand = Parse(Standardized(Seat("Btn", 1, "100") + Seat("Sb", 2, "100") + Seat("Bb", 3, "100") + Seat("Co", 4, "100") + Line("Sb", "PostedSB", "0.5") +
                Line("Bb", "PostedBB", "1") + Line("Co", "Raises", "3") + Line("Btn", "Raises", "9") + Line("Sb", "Folds") + Line("Bb", "Folds") + Line("Co", "Folds") +
                Line("Btn", "Returned", "6") + Line("Btn", "Wins", "7.5")));
            // Co opens first and stays the stealer even after Btn re-raises behind him.
            Assert.True(hand.StealAttempted);
            Assert.Equal("Co", hand.StealerName);
        }

        [Fact]
        public void ParseHand_AReusedParserStartsEachHandAfresh()
        {
            ParseStandardizedHand parser = new ParseStandardizedHand();
            Hand first = new Hand(Read("crypto.txt"), ""), second = new Hand(Read("crypto.txt"), "");
            parser.ParseHand(first);
            parser.ParseHand(second);

            foreach (Hand hand in new[] { first, second })
            {
                // Each hand is checked on its own, so values carried over from the first parse
                // into the second would show up here.
                Assert.Equal(SeatPositionType.SmallBlind, hand.Players["Bob"].SeatPosition);
                Assert.Equal(SeatPositionType.Button, hand.Players["Alice"].SeatPosition);
                Assert.True(hand.Players["Alice"].FlopContinuationBetMade);
            }
        }

        [Theory]
        [InlineData("IsTourney=\"False\"", "1", false, false)]
        [InlineData("IsTourney=\"False\"", "1.5", false, true)]
        [InlineData("IsTourney=\"False\"", "1.5", true, false)]
        [InlineData("IsTourney=\"True\"", "0.8", false, true)]
        public void ParseHand_RejectsAnImpossibleRake(string Kind, string Won, bool AllowNegativeRake, bool Rejected)
        {
            // The pot is 0.5 from A plus the 0.5 of B's blind left after the 0.5 is returned, 1 in
            // all. Winning 1 means no rake, and winning 1.5 means a rake of -0.5, which is
            // rejected unless AllowNegativeRake is set. In a tourney hand, winning 0.8 leaves a
            // rake of 0.2, which is rejected.
            Hand hand = new Hand(Standardized(Seat("A", 1, "100") + Seat("B", 2, "100") + Line("A", "PostedSB", "0.5") + Line("B", "PostedBB", "1") +
                Line("A", "Folds") + Line("B", "Returned", "0.5") + Line("B", "Wins", Won), Kind), "");
            new ParseStandardizedHand { AllowNegativeRake = AllowNegativeRake }.ParseHand(hand);
            Assert.Equal(Rejected, hand.ErrorInHand);
        }

        [Fact]
        public void ParseHand_StopsAtADuplicateCard()
        {
            ParseStandardizedHand parser = new ParseStandardizedHand();
            Hand hand = new Hand(Standardized(Seat("A", 1, "100") + Seat("B", 2, "100") + Line("A", "HeroCards", Cards: "AhKd") + Line("A", "PostedSB", "0.5") +
                Line("B", "PostedBB", "1") + Line("A", "Calls", "0.5") + Line("B", "Checks") + Board("DealingFlop", "AhQc2d") + Line("B", "Wins", "2")), "");
            parser.ParseHand(hand);
            // Ah is both in A's cards and on the flop, so the parser sets InvalidCards and the
            // hand ends incomplete and in error.
            Assert.True(parser.InvalidCards);
            Assert.False(hand.IsHandCompleted);
            Assert.True(hand.ErrorInHand);
        }

        [Fact]
        public void ParseHand_SeatsALateJoinerWhoPosts()
        {
            Hand hand = Parse(Standardized("<DetailLine Action=\"Possible Late Joiner\"/>" + Seat("A", 1, "100") + Seat("B", 2, "100") + Line("A", "PostedSB", "0.5") +
                Line("B", "PostedBB", "1") + Line("Dave", "PostedBB", "1") + Line("A", "Folds") + Line("Dave", "Checks") + Line("B", "Checks") +
                Line("B", "Wins", "2.5"), BigBlind: "2"));
            PlayerHand dave = hand.Players["Dave"];
            // Dave has no Seat line; after the Possible Late Joiner line his post seats him at the
            // next number, 3, with a stack of 100 big blinds: 100 × 2 = 200.
            Assert.Equal(3, dave.SeatNumber);
            Assert.Equal(200M, dave.StackSize);
        }

        [Fact]
        public void ParseHand_TourneyHandGivesFinishesAndIcmDollars()
        {
            Hand hand = ParseFile("entraction.txt");
            PlayerHand alice = hand.Players["Alice"], bob = hand.Players["Bob"];

            // The finish position worked out from the chips agrees with the one stated in the
            // text.
            Assert.Equal(1, alice.CalculatedTourneyFinishPosition);
            Assert.Equal(2, bob.CalculatedTourneyFinishPosition);
            Assert.Equal(2, bob.StatedTourneyFinishPosition);
            Assert.Equal(20M, alice.StatedTourneyWinnings);
            // Heads up for a 20 prize: Alice's 43% of the chips is worth 8.6 against 10 before.
            Assert.InRange(alice.IcmDollarsWon, -1.5M, -1.2M);
            // ICM dollars sum to zero over the two players, so what Alice loses Bob gains.
            Assert.Equal(0M, alice.IcmDollarsWon + bob.IcmDollarsWon);
        }

        [Fact]
        public void ParseHand_SitAndGoIcmLeavesACoveringCallerWhatHeDidNotPutIn()
        {
            // Dan is all in for 2000, and Cat calls 1800 on top of his 200 blind, so Cat risks
            // 2000 of his 3000. TourneyBuyin is rewritten from 0 to 10 after Standardized builds
            // the text.
            Hand hand = Parse(Standardized(Seat("Ann", 1, "6000") + Seat("Ben", 2, "4000") + Seat("Cat", 3, "3000") + Seat("Dan", 4, "2000") +
                Line("Ben", "PostedSB", "100") + Line("Cat", "PostedBB", "200") + Board("DealingDownCards", "") + Line("Dan", "Raises", "2000") +
                Line("Ann", "Folds") + Line("Ben", "Folds") + Line("Cat", "Calls", "1800") + Board("DealingFlop", "2c5d9s") + Board("DealingTurn", "Jh") +
                Board("DealingRiver", "Qc") + Line("Cat", "Shows", null, "AsKc") + Line("Dan", "Shows", null, "8h8d") + Line("Dan", "Wins", "4100"),
                "IsTourney=\"True\" TourneySize=\"10\"", "200").Replace("TourneyBuyin=\"0\"", "TourneyBuyin=\"10\""));

            // Prizes 50/30/20; Cat keeps the 1000 he did not put in, whoever wins.
            Assert.Equal(new[] { 1.36M, 2.06M, -2.77M, -0.66M }, hand.Players.Player.Select(p => decimal.Round(p.IcmDollarsWon, 2)));
        }
    }
}
