/*
 * Checks HandRangeEvaluator equity both exactly and within a time budget, and the ordering of Hand
 * values. It checks that generated quiz hands follow QuizOptions and parse back into a game the
 * analysis can answer, and that the opponent models widen or narrow ranges. Setup.Run is called
 * first where the shared evaluators are used. Option singletons changed by a test are restored in
 * finally blocks so later tests see their usual values.
 */
using System.Collections.Generic;
using System.Linq;
using System.Xml.Linq;
using BelteLin.Infrastructure.Enums.Services.Poker;
using BradeBex.Interfaces.Poker;
using BradeBex.Poker.Analysis;
using BradeBex.Poker.OpponentModel;
using BradeBex.Quiz;
using BradeBex.Utilities;
using BradeBex.Utilities.HandEvaluator;
using Xunit;

namespace BradeBex.Tests
{
    public class EquityTests
    {
        /// <summary>
        /// Each hand becomes a one-hand range; the evaluator fills in the equity objects it is
        /// given, so the results are read from the same array.
        /// </summary>
        private static HeadsUpEquity[] HeadsUp(string hand1, string hand2)
        {
            var equities = new[] { new HeadsUpEquity(new List<string> { hand1 }), new HeadsUpEquity(new List<string> { hand2 }) };
            HandRangeEvaluator.Instance.HeadsUpEquity(equities);
            return equities;
        }

        private static ThreeWayEquity[] ThreeWay(string hand1, string hand2, string hand3)
        {
            var equities = new[] { new ThreeWayEquity(new List<string> { hand1 }), new ThreeWayEquity(new List<string> { hand2 }), new ThreeWayEquity(new List<string> { hand3 }) };
            HandRangeEvaluator.Instance.ThreeWayEquity(equities);
            return equities;
        }

        [Fact]
        public void RangeAgainstRangeEquityIsEnumeratedOrSampled()
        {
            Setup.Run();
            // A zero time budget gives the exact figures; with 200 ms the results are only
            // expected to match them to one decimal place.
            HandRangeEvaluator.EvaluationTimeInMilliseconds = 0;
            HeadsUpEquity[] exact = HeadsUp("AhAd", "KsKc");
            ThreeWayEquity[] exact3 = ThreeWay("AhAd", "KsKc", "QhQc");

            HandRangeEvaluator.EvaluationTimeInMilliseconds = 200;
            HeadsUpEquity[] sampled = HeadsUp("AhAd", "KsKc");
            ThreeWayEquity[] sampled3 = ThreeWay("AhAd", "KsKc", "QhQc");
            HeadsUpEquity[] ranges = HeadsUp("AKs", "QQ+");

            // AA against KK: 81.71% wins, 17.82% losses and 0.46% ties, which together come to 1
            // after rounding.
            Assert.Equal(0.8171, exact[0].WinPercent, 4);
            Assert.Equal(0.1782, exact[1].WinPercent, 4);
            Assert.Equal(0.0046, exact[0].TiePercent, 4);
            Assert.Equal(0.6674, exact3[0].WinPercent, 4);
            Assert.Equal(0.1838, exact3[1].WinPercent, 4);
            Assert.Equal(exact[0].WinPercent, sampled[0].WinPercent, 1);
            Assert.Equal(exact3[2].WinPercent, sampled3[2].WinPercent, 1);
            // Whole ranges are accepted too: AKs against QQ+ wins between 30% and 40%.
            Assert.InRange(ranges[0].WinPercent, 0.3, 0.4);
        }

        [Fact]
        public void HandValuesRankStraightFlushDownToHighCardAndEqualHandsTie()
        {
            Setup.Run();
            // A higher HandValue is the stronger hand. The chain runs straight flush, quads, full
            // house, flush and six-high-to-ten straight, then an ace-to-five straight above trips.
            // Two pair with the higher second pair wins, and equal ranks in different suits tie.
            uint Value(string hole, string board) { return new Hand(hole, board).HandValue; }

            Assert.True(Value("9h8h", "7h6h5h2c2d") > Value("AcAd", "AhAs2c3d9s"));
            Assert.True(Value("AcAd", "AhAs2c3d9s") > Value("KhKd", "KsQcQd2c3c"));
            Assert.True(Value("2h3h", "9hJhKh4c4d") > Value("6c7d", "8h9sTc2c3c"));
            Assert.True(Value("6c7d", "8h9sTc2c3c") > Value("Ac2d", "3h4s5c9d9h"));
            Assert.True(Value("Ac2d", "3h4s5c9dJh") > Value("QcQd", "QhJs5c9d2h"));
            Assert.True(Value("AcKd", "AhKs5c9d2h") > Value("AcQd", "AhQs5c9d2h"));
            Assert.Equal(Value("AcKd", "2h3s7c9dJh"), Value("AhKs", "2h3s7c9dJh"));
        }
    }

    public class QuizHandTests
    {
        [Fact]
        public void AQuizHandFollowsItsOptionsAndIsAnsweredByTheAnalysis()
        {
            // A fresh folder per run keeps persisted quizzes from mixing with earlier runs.
            QuizOptions options = QuizTests.Options();
            string folder = System.IO.Path.Combine(System.IO.Path.GetTempPath(), "quiz-" + System.Guid.NewGuid().ToString("N"));
            System.IO.Directory.CreateDirectory(folder);
            var quizzes = new QuizManager(new QuizPersistenceManager { Folder = folder });
            // Only DetailLine elements whose Action is "Seat" are kept, so each entry is one
            // seated player in seat order.
            XElement[] Seats(BradeBex.Interfaces.Quiz.IQuizHand quizHand) => quizHand.HandDetails.Descendants("DetailLine").Where(l => "Seat" == (string)l.Attribute("Action")).ToArray();
            var hand = quizzes.CreateNewQuiz(options).Hands[0];

            XElement[] seats = Seats(hand);
            Assert.InRange(seats.Length, options.MinimumPlayerCount, options.MaximumPlayerCount);
            Assert.Equal("Hero", (string)seats[seats.Length - 3].Attribute("PlayerName"));
            // The seats' stacks add up to TotalPlayers × StartingStackSize from the tournament
            // tag.
            Assert.Equal(options.TournamentTag.TotalPlayers * options.TournamentTag.StartingStackSize, seats.Sum(s => (int)s.Attribute("StackSize")));
            Assert.InRange((int)hand.HandDetails.Attribute("BigBlindAmount"), options.MinimumBlindLevel.BigBlind, options.MaximumBlindLevel.BigBlind);

            // The generated XML goes through the same HMParser as a real hand history. The
            // analysis recommends a push with AA, and the hero's recorded first action is that
            // push.
            IGame game = HMParser.ParseHandHistory(hand.HandDetails.ToString());
            Assert.Equal("Hero", game.Hero.Name);
            Assert.Equal(ActionType.Push, game.GetRecommendation("AA") & ~ActionType.Strong);
            Assert.Equal(ActionType.Push, game.Hero.FirstAction.ActionType);

            // The same options object is changed before each CreateNewQuiz: a cutoff hero sits
            // fourth from last and a small-blind hero second from last.
            foreach (var (position, fromLast) in new[] { (PositionType.Cutoff, 4), (PositionType.SmallBlind, 2) })
            {
                options.HeroPosition = position;
                seats = Seats(quizzes.CreateNewQuiz(options).Hands[0]);
                Assert.Equal("Hero", (string)seats[seats.Length - fromLast].Attribute("PlayerName"));
            }
            // Late position is the cutoff or the button, also at four players.
            options.HeroPosition = PositionType.LatePosition;
            options.MaximumPlayerCount = 4;
            seats = Seats(quizzes.CreateNewQuiz(options).Hands[0]);
            Assert.InRange(seats.Length - System.Array.FindIndex(seats, s => "Hero" == (string)s.Attribute("PlayerName")), 3, 4);
        }
    }

    public class OpponentModelTests
    {
        private static IGame EomGame(int bigBlind, params int[] stacks)
        {
            // Blinds are bigBlind/2 and bigBlind, and the players are named P0, P1 and so on, with
            // i + 1 passed as the seat number.
            var game = new EOMGame(bigBlind / 2, bigBlind, 0, stacks.Length - 2);
            for (int i = 0; i < stacks.Length; i++)
            {
                game.Players.Add(new EOMPlayer(game, "P" + i, stacks[i], i + 1, 0, null));
            }

            return game;
        }

        [Fact]
        public void TheModelsEstimateWiderRangesWhenLooserShorterOrLaterAndTheOptionPicksTheDefault()
        {
            Setup.Run();
            OpponentModelManager manager = OpponentModelManager.Instance;
            Assert.Equal(new[] { "Tight", "Average", "Loose" }, manager.OpponentModelNames);
            Assert.Equal("Average", manager.DefaultOpponentModel.Name);
            Assert.Equal("Average", manager.DefaultHeroOpponentModel.Name);

            IGame game = EomGame(100, 1000, 1000, 1000, 1000);
            // The same model gives index 2 a wider range than index 0. Tight narrows and Loose
            // widens the range at index 2, and halving all stacks to 500 widens it as well.
            double utg = manager.DefaultOpponentModel.EstimateIncludeHandRange(game, 0);
            double smallBlind = manager.DefaultOpponentModel.EstimateIncludeHandRange(game, 2);
            Assert.True(utg < smallBlind);
            Assert.True(manager.OpponentModels["Tight"].EstimateIncludeHandRange(game, 2) < smallBlind);
            Assert.True(manager.OpponentModels["Loose"].EstimateIncludeHandRange(game, 2) > smallBlind);
            Assert.True(manager.DefaultOpponentModel.EstimateIncludeHandRange(EomGame(100, 500, 500, 500, 500), 2) > smallBlind);

            // With the amount at index 2 equal to each game's stack, index 3 gets a narrower range
            // in the 3000-stack game than in the 1000-stack one.
            game.Players[2].FirstAction.Amount = 1000;
            IGame deeper = EomGame(100, 3000, 3000, 3000, 3000);
            deeper.Players[2].FirstAction.Amount = 3000;
            Assert.True(manager.DefaultOpponentModel.EstimateIncludeHandRange(deeper, 3) < manager.DefaultOpponentModel.EstimateIncludeHandRange(game, 3));

            // The option overrides which model is the default.
            AnalysisOpponentOptions.Instance.DefaultOpponentModelName = "Tight";
            try
            {
                Assert.Equal("Tight", manager.DefaultOpponentModel.Name);
            }
            finally
            {
                AnalysisOpponentOptions.Instance.DefaultOpponentModelName = null;
            }
        }

        [Fact]
        public void APlayersModelAndTheCallRangeLimitChangeHisRangeInTheTree()
        {
            string[] seats = { "Alice:1500", "Hero:1000", "Carol:2000", "Dave:1200" };
            string[] actions = { "Alice:Folds", "Hero:Raises:990", "Carol:Folds", "Dave:Folds" };
            IGame game = Setup.Hand("model1", 100, 10, "Hero", "AhKd", seats, actions);
            double average = game.GetOpponentHandRange("Root|Carol").IncludeRange;

            // The model is set for one path only, and PlayerOpponentModels is cleared afterwards
            // so later games fall back to the default.
            game.SetOpponentModel("Root|Carol", "Loose");
            try
            {
                Assert.True(game.GetOpponentHandRange("Root|Carol").IncludeRange > average);
            }
            finally
            {
                OpponentModelManager.Instance.PlayerOpponentModels.Clear();
            }

            // A limit of 20 caps the include range at 0.2, both for Carol's call without a push
            // and for Dave's call after the hero's push; the hand is built after the option is
            // set.
            AnalysisOpponentOptions.Instance.OpponentCall1RangeMax = 20;
            try
            {
                IGame limited = Setup.Hand("model2", 100, 10, "Hero", "AhKd", seats, actions);
                Assert.Equal(0.2, limited.GetOpponentHandRange("Root|Carol").IncludeRange, 9);
                Assert.Equal(0.2, limited.GetOpponentHandRange("Root|Hero|Dave").IncludeRange, 9);
            }
            finally
            {
                AnalysisOpponentOptions.Instance.OpponentCall1RangeMax = 100;
            }
        }
    }
}
