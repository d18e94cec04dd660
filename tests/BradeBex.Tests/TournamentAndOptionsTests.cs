/*
 * Tests for tournament lookup, option persistence and quiz creation, all over the host's poker
 * manager built from the "data" folder beside the tests. SelectHero installs that manager in
 * Singletons, and the tournament and quiz tests reach it directly or through QuizTests.Options.
 * The options tests also use QuizTests.Options as a filled-in QuizOptions. Saved options are
 * process-wide, so the options test writes the defaults back when it ends.
 */
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using BelteLin.Infrastructure;
using BelteLin.Infrastructure.Enums.Services.Poker;
using BelteLin.Infrastructure.Interfaces.Services.Poker.Tournaments;
using BelteLin.Modules.Services.Poker;
using BradeBex.Interfaces.Poker;
using BradeBex.Poker.Analysis;
using BradeBex.Poker.OpponentModel;
using BradeBex.Poker.PokerSites.Options;
using BradeBex.Poker.Tournaments;
using BradeBex.Quiz;
using Xunit;

namespace BradeBex.Tests
{
    public class TournamentTests
    {
        /// <summary>The host's poker manager over the tests' data: player 1/Hero with tourney 777 tagged "9-max SNG".</summary>
        public static void SelectHero()
        {
            Setup.Run();
            // A new manager replaces the global one on every call, so each test starts from the
            // data folder's contents.
            Singletons.PokerManager = new PokerManager(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "data"), 1, "Hero");
        }

        [Fact]
        public void GetTournamentTakesPayoutsBlindsAndStackFromThePokerManagersTourney()
        {
            SelectHero();

            ISWTournament tournament = TournamentManager.Instance.GetTournament(PokerSiteType.PokerStars, "777");

            Assert.Equal(new double[] { 50, 30, 20 }, tournament.Payouts);
            Assert.Equal(6, tournament.BlindLevels.Count);
            // The sixth level, index 5, is big blind 200 with ante 25, written small/big/ante.
            Assert.Equal("100/200/25", tournament.BlindLevels[5].ToString());
            Assert.Equal(1500, tournament.StartingStackSize);
            Assert.Equal(1, tournament.StartingTableCount);
            Assert.Equal("9-max SNG", tournament.TagName);
            // A second lookup returns the same object, so tournaments are kept by site and ID.
            Assert.Same(tournament, TournamentManager.Instance.GetTournament(PokerSiteType.PokerStars, "777"));
            // An ID the poker manager does not know still yields a tournament, only with no
            // payouts.
            Assert.Empty(TournamentManager.Instance.GetTournament(PokerSiteType.PokerStars, "778").Payouts);
        }

        [Fact]
        public void ASitAndGoIsAFinalTableAndACopyKeepsItsStructure()
        {
            SelectHero();
            // Setup.Hand gives the blinds to the last two seats, so Hero posts the 50 small blind
            // and B the 100 big blind, with no ante, in tourney 777.
            IGame game = Setup.Hand("777", 100, 0, "Hero", "AhKd", new[] { "A:1500", "Hero:1500", "B:1500" }, "A:Folds", "Hero:Raises:1450", "B:Folds");

            Assert.True(game.Tournament.Validate());
            Assert.True(game.IsFinalTable);
            // The copy constructor carries the payouts, the blind levels and the one game of the
            // source.
            var copy = new BradeBex.Poker.Tournaments.Tournament(game.Tournament);
            Assert.Equal(game.Tournament.Payouts, copy.Payouts);
            Assert.Equal(game.Tournament.BlindLevels.Select(b => b.ToString()), copy.BlindLevels.Select(b => b.ToString()));
            Assert.Single(copy.Games);
        }
    }

    public class OptionsTests
    {
        /// <summary>
        /// Clearing the private static field makes the next Instance read build a new object, so
        /// the values asserted are read back rather than kept in memory; a wrong field name makes
        /// GetField return null and SetValue throw.
        /// </summary>
        private static T Reload<T>(string field)
        {
            typeof(T).GetField(field, BindingFlags.NonPublic | BindingFlags.Static).SetValue(null, null);
            return (T)typeof(T).GetProperty("Instance").GetValue(null);
        }

        [Fact]
        public void OptionsAreSavedAndReadBackAsXml()
        {
            Setup.Run();
            new AnalysisOptions { EdgeScale = 2.5, MaximumQualifiedStack = 12 }.Save();
            new AnalysisOpponentOptions { DefaultOpponentModelName = "Loose", OpponentCall1RangeMax = 80 }.Save();
            new PokerStarsOptions { DefaultTournamentStructure = "Turbo" }.Save();

            Assert.Equal(2.5, Reload<AnalysisOptions>("_instance").EdgeScale);
            Assert.Equal(12, AnalysisOptions.Instance.MaximumQualifiedStack);
            Assert.Equal("Loose", Reload<AnalysisOpponentOptions>("_instance").DefaultOpponentModelName);
            // The last argument is the precision: the value is compared to 9 decimal places.
            Assert.Equal(80, AnalysisOpponentOptions.Instance.OpponentCall1RangeMax, 9);
            Assert.Equal("Turbo", Reload<PokerStarsOptions>("_instance").DefaultTournamentStructure);

            // Defaults are saved back so later tests in the run read unchanged analysis options.
            new AnalysisOptions().Save();
            new AnalysisOpponentOptions().Save();
        }

        [Fact]
        public void QuizOptionsReadBackTheirTagBlindLevelsAndModelByName()
        {
            QuizOptions options = QuizTests.Options();
            var read = new QuizOptions();
            // The filled options go through ToElement into a fresh QuizOptions.
            read.FromElement(options.ToElement());

            Assert.Equal("9-max SNG", read.TournamentTag.Name);
            // Levels 2 and 4 of the tag's structure come back as their text, 25/50 and 75/150.
            Assert.Equal("25/50", read.MinimumBlindLevel.ToString());
            Assert.Equal("75/150", read.MaximumBlindLevel.ToString());
            Assert.Equal(PositionType.Button, read.HeroPosition);
            Assert.Equal(8, read.MaximumHeroStackInBigBlinds);
            Assert.Equal("Tight", read.DefaultOpponentModel.Name);
        }

        [Fact]
        public void DefaultQuizOptionsWithoutTagLevelsOrModelAreSavedAndClearThemOnReading()
        {
            QuizOptions read = QuizTests.Options();
            // Reading default options over filled ones clears the tag and the model instead of
            // keeping them, and the player maximum goes from 7 back to 10.
            read.FromElement(new QuizOptions().ToElement());

            Assert.Null(read.TournamentTag);
            Assert.Null(read.DefaultOpponentModel);
            Assert.Equal(10, read.MaximumPlayerCount);
        }
    }

    public class QuizTests
    {
        public static QuizOptions Options()
        {
            TournamentTests.SelectHero();
            // Single requires the poker manager's data to give exactly one tournament tag.
            ITournamentTag tag = TournamentManager.TournamentTags.Single();
            return new QuizOptions
            {
                PokerSite = PokerSiteType.PokerStars,
                TournamentTag = tag,
                MinimumPlayerCount = 4,
                MaximumPlayerCount = 7,
                MinimumBlindLevel = tag.BlindStructure.BlindLevels[2],
                MaximumBlindLevel = tag.BlindStructure.BlindLevels[4],
                HeroPosition = PositionType.Button,
                MinimumHeroStackInBigBlinds = 5,
                MaximumHeroStackInBigBlinds = 8,
                MinimumOpponentStackInBigBlinds = 5,
                MaximumOpponentStackInBigBlinds = 15,
                DefaultOpponentModel = OpponentModelManager.Instance.OpponentModels["Tight"],
            };
        }

        [Fact]
        public void CreateNewQuizSavesTheQuizWhichLoadsBackWithItsHands()
        {
            // A fresh folder makes quiz IDs start at 1.
            string folder = Path.Combine(Path.GetTempPath(), "quizzes-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(folder);
            var persistence = new QuizPersistenceManager { Folder = folder };

            var quiz = new QuizManager(persistence).CreateNewQuiz(Options());

            Assert.Equal(1, quiz.ID);
            Assert.True(File.Exists(Path.Combine(folder, "Quiz1.xml")));
            // A new manager over the same folder finds the saved quiz.
            var loaded = new QuizManager(persistence).Quizzes.Single();
            Assert.Equal(1, loaded.ID);
            Assert.Equal(quiz.Description, loaded.Description);
            Assert.Equal(quiz.Hands[0].HandInfo.ToString(), loaded.Hands[0].HandInfo.ToString());
            // The next quiz takes ID 2 after the one saved.
            Assert.Equal(2, new QuizManager(persistence).CreateNewQuiz(Options()).ID);
        }

        [Fact]
        public void QuizHandsComeUpToTheMaximumPlayerCount()
        {
            string folder = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), "quizzes-" + Guid.NewGuid().ToString("N"))).FullName;
            var manager = new QuizManager(new QuizPersistenceManager { Folder = folder });
            QuizOptions options = Options();
            // Seat lines count the players of a quiz's first hand; the count varies from quiz to
            // quiz, so 60 quizzes are made and at least one must reach the maximum of 7.
            Assert.Contains(7, Enumerable.Range(0, 60).Select(i => manager.CreateNewQuiz(options).Hands[0].HandDetails.Descendants("DetailLine").Count(d => (string)d.Attribute("Action") == "Seat")));
        }
    }
}
