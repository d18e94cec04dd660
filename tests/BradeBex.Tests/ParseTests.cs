/*
 * Raw hand histories go through IxreTro.Hand.GetStandardizedHandString and then
 * HMParser.ParseHandHistory. The tests check the parsed game's seats, blinds, hero cards and
 * preflop actions, its filing under TournamentManager, the grading of a push, and which hands come
 * back null. Parse calls Setup.Run before every parse so that the once-per-run preparation is done
 * first. Each hand uses its own tournament ID because parsed games stay in the process-wide
 * tournament manager.
 */
using System;
using System.Linq;
using BelteLin.Infrastructure.Enums.Services.BradeBex;
using BelteLin.Infrastructure.Enums.Services.Poker;
using BradeBex.Interfaces.Poker;
using BradeBex.Poker.Tournaments;
using BradeBex.Utilities;
using Xunit;

namespace BradeBex.Tests
{
    public class ParseTests
    {
        /// <summary>
        /// Hero's all-in of 990 is his 1000 stack less the 10 ante, and the 890 returned is that
        /// 990 less Dave's 100 big blind.
        /// </summary>
        private const string TournamentHand = @"Game #7101: Hold'em NL (ID8101) (50/100) - 2011/01/02 - 03:04:05 (UTC)
Table ""STT 8101 1"" Seat 2 is the button.
Seat 1: Alice (1500)
Seat 2: Hero (1000)
Seat 3: Carol (2000)
Seat 4: Dave (1200)
Alice: posts the ante 10
Hero: posts the ante 10
Carol: posts the ante 10
Dave: posts the ante 10
Carol: posts small blind 50
Dave: posts big blind 100
----- HOLE CARDS -----
dealt to Hero [Ah Kd]
Alice: folds
Hero: raises to 990 and is all-in
Carol: folds
Dave: folds
Returned uncalled bets 890 to Hero
Hero collected 240 from pot
----- SUMMARY -----
Total pot 240";

        /// <summary>A raw hand history through the importer and the parser, as the host's module joins them.</summary>
        private static IGame Parse(string handHistory)
        {
            Setup.Run();
            return HMParser.ParseHandHistory(IxreTro.Hand.GetStandardizedHandString(handHistory, string.Empty));
        }

        [Fact]
        public void ARawTournamentHandBecomesAGameOfItsTournament()
        {
            IGame game = Parse(TournamentHand);

            // Name is the hand number from "Game #7101", while the tournament ID 8101 comes from
            // "(ID8101)".
            Assert.Equal("7101", game.Name);
            Assert.Equal(new DateTime(2011, 1, 2, 3, 4, 5), game.StartTime);
            // Parsing files the game under the Crypto site's tournament 8101, and Single fails if
            // that tournament holds more than one game.
            Assert.Same(game, TournamentManager.Instance.GetTournament(PokerSiteType.Crypto, "8101").Games.Single());
            Assert.Equal(new[] { "Alice:1500", "Hero:1000", "Carol:2000", "Dave:1200" }, game.Players.Select(p => p.Name + ":" + p.Stack));
            Assert.Equal(new[] { 50, 100, 10 }, new[] { game.SmallBlind, game.BigBlind, game.Ante });
            Assert.Equal("Carol", game.SmallBlindPlayer.Name);
            Assert.Equal("Dave", game.BigBlindPlayer.Name);
            Assert.Equal("Hero", game.Hero.Name);
            Assert.Equal(new[] { "Ah", "Kd" }, game.Hero.HoleCards);
            // The raise is shown at its "raises to" total, 990, with nothing added for the all-in.
            Assert.Equal(new[] { "Alice folds", "Hero raises 990", "Carol folds", "Dave folds" }, game.Actions[(int)Street.PreFlop].Select(a => a.ToString()));
        }

        [Fact]
        public void APkrPushIsGradedFromItsPreflopActions()
        {
            IGame game = Parse(@"Starting Hand #880012
Start time of hand: 12 Dec 2012 21:14:09
Game Type: HOLD'EM
Limit Type: NO LIMIT
Table Type: TOURNAMENT
Table #1 - STT #770123
Blinds are now 100/200
Button is at seat 3
Seat 1: Ada - 5200
Seat 2: Bruno - 3100
Seat 3: Cleo - 1500
Ada posts small blind (100)
Bruno posts big blind (200)
Dealing Cards
Dealing [ As Jh ] to Cleo
Cleo raises to 1500
Ada folds
Bruno folds
Returning 1300 to Cleo (uncalled)
Cleo wins 500
End Of Hand #880012");

            Assert.Contains("Cleo raises 1500", game.Actions[(int)Street.PreFlop].Select(a => a.ToString()));
            // Cleo's push with As Jh, 1500 chips at 100/200, is graded for the hand class "AJ".
            Assert.Equal(GameStatusDefs.Correct, game.GetStatus("AJ"));
        }

        [Fact]
        public void OnlyNoLimitHoldemTournamentHandsAreTaken()
        {
            string cash = TournamentHand.Replace(" (ID8101)", "").Replace("STT 8101 1", "Blue").Replace("(1500)", "($15.00)")
                .Replace("(1000)", "($10.00)").Replace("(2000)", "($20.00)").Replace("(1200)", "($12.00)");
            // The limit hand also gets its own ID, 8102.
            string limit = TournamentHand.Replace("Hold'em NL", "Hold'em L").Replace("8101", "8102");

            // The importer still turns the cash hand into a non-empty string, so the null below
            // comes from the parser.
            Assert.NotEmpty(IxreTro.Hand.GetStandardizedHandString(cash, string.Empty));
            Assert.Null(Parse(cash));
            Assert.Null(Parse(limit));
            // ID 8103 rather than 8101 keeps tournament 8101 at the single game the first test
            // expects.
            Assert.NotNull(Parse(TournamentHand.Replace("8101", "8103")));
        }
    }
}
