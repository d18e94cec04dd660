/*
 * Builds hands through Setup.Hand and checks the analysis built on them. ActionTreeTests walks the
 * tree of responses to the hero's push, whose nodes are addressed by "Root|Name|…" paths.
 * AnalysisTests checks grading, recommendations and fold equity; it waits on events for the
 * background equity and grid computations. It also covers the stack limit in AnalysisOptions,
 * side-pot distribution and how players are repaired or removed. The ante reading below fits the
 * asserted fold equities: 1000 − 10 = 990, and 1500 − 100 − 20 = 1380.
 */
using System;
using System.Diagnostics;
using System.Linq;
using System.Threading;
using BelteLin.Infrastructure.Enums.Services.BradeBex;
using BradeBex.Interfaces.Poker;
using BradeBex.Poker.Analysis;
using BradeBex.Poker.Games;
using BradeBex.Utilities;
using Xunit;

namespace BradeBex.Tests
{
    public class ActionTreeTests
    {
        [Fact]
        public void TheTreeOfAFourPlayerHandHoldsTheLinesAfterTheHerosPushAndFold()
        {
            // Alice folds before the hero, so only the players after him (Carol and Dave) appear
            // below Root.
            IGame game = Setup.Hand("tree4", 100, 10, "Hero", "AhKd", new[] { "Alice:1500", "Hero:1000", "Carol:2000", "Dave:1200" },
                "Alice:Folds", "Hero:Raises:990", "Carol:Folds", "Dave:Folds");

            // The enumeration is depth-first, each node before its children, so every Root|Hero
            // line comes before the fold lines Root|Carol and Root|Dave.
            Assert.Equal(new[] { "Root", "Root|Hero", "Root|Hero|Carol", "Root|Hero|Carol|Dave", "Root|Hero|Dave", "Root|Carol", "Root|Carol|Dave", "Root|Dave" },
                game.PlayerActionRoot.DepthFirstEnumerator.Select(a => a.Node.Path));
            // Depth counts the names after Root: Hero, Carol and Dave give 3.
            Assert.Equal(3, game.PlayerActionRoot.FindNodeByPath("Root|Hero|Carol|Dave").Depth);
            Assert.Equal("Carol", game.GetPlayerAction("Root|Hero|Carol").Player.Name);
            // The push node is Root's first child, and Next and Previous move between siblings.
            Assert.Same(game.HeroPushActionNode, game.PlayerActionRoot.First);
            Assert.Equal("Root|Carol", game.HeroPushActionNode.Next.Path);
            Assert.Same(game.HeroPushActionNode, game.HeroPushActionNode.Next.Previous);
            // Root.RootNode, reached from any node, leads back to the tree root.
            Assert.Same(game.PlayerActionRoot, game.HeroPushActionNode.First.Root.RootNode);
            Assert.Null(game.PlayerActionRoot.FindNodeByPath("Root|Nobody"));
            // The lines outside the hero's branch are the fold lines, returned in the same
            // depth-first order.
            Assert.Equal(new[] { "Root|Carol", "Root|Carol|Dave", "Root|Dave" }, game.GetHeroFoldActions(true).Select(a => a.Path));
        }

        [Fact]
        public void AHiddenNodeHidesItsBranchAndAHeadsUpTreeHasOneLineEachWay()
        {
            IGame game = Setup.Hand("tree2", 100, 0, "Hero", "Kh9h", new[] { "Hero:800", "Villain:1200" }, "Hero:Raises:750", "Villain:Folds");

            Assert.Equal(new[] { "Root", "Root|Hero", "Root|Hero|Villain", "Root|Villain" },
                game.PlayerActionRoot.DepthFirstEnumerator.Select(a => a.Node.Path));
            // A node's Visible depends on its ancestors: hiding the push node hides
            // Root|Hero|Villain, leaves the sibling branch visible, and showing it again restores
            // the child.
            game.HeroPushActionNode.Visible = false;
            Assert.False(game.PlayerActionRoot.FindNodeByPath("Root|Hero|Villain").Visible);
            Assert.True(game.PlayerActionRoot.FindNodeByPath("Root|Villain").Visible);
            game.HeroPushActionNode.Visible = true;
            Assert.True(game.PlayerActionRoot.FindNodeByPath("Root|Hero|Villain").Visible);
        }
    }

    public class AnalysisTests
    {
        /// <summary>
        /// Strong is a flag combined with the action, so clearing it compares only the action
        /// itself.
        /// </summary>
        private static ActionType Plain(ActionType recommendation)
        {
            return recommendation & ~ActionType.Strong;
        }

        /// <summary>Reads the push/fold grid once its background computation has gone quiet.</summary>
        private static Diffs[,] WaitForHeroDiffs(IGame game)
        {
            // The handler is attached before HeroDiffs is read, so a notification raised by that
            // read is not missed.
            var changed = new AutoResetEvent(false);
            game.PropertyChanged += (s, e) => { if ("HeroDiffs" == e.PropertyName) changed.Set(); };
            var unused = game.HeroDiffs;
            // The first notification must come within a minute. The loop then consumes further
            // ones until 1.5 s pass without any, so the grid is read only after it stops changing.
            Assert.True(changed.WaitOne(60000));
            while (changed.WaitOne(1500))
            {
            }

            return game.HeroDiffs;
        }

        [Fact]
        public void AShortStackPushIsAnalysed()
        {
            IGame game = Setup.Hand("short4", 100, 10, "Hero", "AhKd", new[] { "Alice:1500", "Hero:1000", "Carol:2000", "Dave:1200" },
                "Alice:Folds", "Hero:Raises:990", "Carol:Folds", "Dave:Folds");

            Assert.Equal(GameStatusDefs.Correct, game.GetStatus("AK"));
            Assert.Equal(ActionType.Strong | ActionType.Push, game.GetRecommendation("AK"));
            // The hero started with 1000 and the ante of 10 is already gone when he folds: 1000 −
            // 10 = 990.
            Assert.Equal(990, game.EquityFold, 6);
            // The push must beat folding by more than the edge computed for the hero, not merely
            // by any amount.
            Assert.True(game.EquityPush > game.EquityFold + Edge.Instance.ComputeEdge(game.Hero));
            Assert.True(game.ComputeEquityPush("72") < game.ComputeEquityFold("72"));

            // A ManualResetEvent stays set, so the wait still succeeds if the computation finishes
            // before WaitOne is reached.
            var computed = new ManualResetEvent(false);
            game.AllHandEquitiesComputed += (s, e) => computed.Set();
            game.ComputeAllHandEquities(true, true);
            Assert.True(computed.WaitOne(60000));
            Assert.InRange(game.GetHeroHandRange(true), 0.1, 0.6);
            Assert.StartsWith("22+,A2+", game.GetHeroHandRangeDescription(true));

            Diffs[,] grid = WaitForHeroDiffs(game);
            // Rows and columns run from ace down to two, with offsuit hands below the diagonal:
            // [1,0] is AK offsuit and [12,7] is 72 offsuit.
            Assert.Equal(Diffs.Play, grid[0, 0]);
            Assert.Equal(Diffs.Play, grid[1, 0]);
            Assert.Equal(Diffs.Fold, grid[12, 7]);
        }

        [Fact]
        public void FoldingTheSmallBlindKeepsTheRestOfTheStackAndADeepStackIsNotGraded()
        {
            // The hero is in the small blind and folds: 1500 − 100 − 20 = 1380.
            IGame shortStack = Setup.Hand("walk3", 200, 20, "Hero", "7c2d", new[] { "Btn:3000", "Hero:1500", "Bb:2500" }, "Btn:Folds", "Hero:Folds");
            Assert.Equal(1380, shortStack.EquityFold, 6);
            Assert.Equal(GameStatusDefs.Correct, shortStack.GetStatus("72"));

            // A 3000 stack at a 100 big blind is 30 big blinds, so the hand is not graded, yet a
            // recommendation is still produced.
            IGame deep = Setup.Hand("deep", 100, 0, "Hero", "AsAd", new[] { "Utg:1500", "Hero:3000", "Sb:1500", "Bb:1100" }, "Utg:Folds", "Hero:Folds", "Sb:Folds");
            Assert.False(deep.IsQualified);
            Assert.Equal(GameStatusDefs.Unknown, deep.GetStatus("AA"));
            Assert.Equal(ActionType.Push, Plain(deep.GetRecommendation("AA")));
        }

        [Fact]
        public void AStackUpToTheMaximumQualifiedStackOptionIsGraded()
        {
            // A stack of 1270 is 12.7 big blinds: graded only once the limit is raised from 10 to
            // 15, and the limit is put back afterwards.
            IGame game = Setup.Hand("qualified", 100, 0, "Hero", "AsAd", new[] { "Utg:1500", "Hero:1270", "Sb:1500", "Bb:1500" }, "Utg:Folds", "Hero:Raises:1270", "Sb:Folds", "Bb:Folds");
            AnalysisOptions.Instance.MaximumQualifiedStack = 15;
            Assert.Equal(GameStatusDefs.Correct, game.GetStatus("AA"));
            AnalysisOptions.Instance.MaximumQualifiedStack = 10;
        }

        [Fact]
        public void CallingAnAllInBeforeTheHeroIsGradedByTheCallersHand()
        {
            string[] seats = { "Utg:1500", "Hero:900", "Sb:1500", "Bb:1100" };
            // Utg's all-in precedes the hero, so the hero's node sits under Root|Utg, and his
            // action is judged as a call, not a push.
            IGame aces = Setup.Hand("allin1", 100, 0, "Hero", "AsAd", seats, "Utg:Raises:1500", "Hero:Calls:900", "Sb:Folds", "Bb:Folds");
            IGame trash = Setup.Hand("allin2", 100, 0, "Hero", "7s2d", seats, "Utg:Raises:1500", "Hero:Calls:900", "Sb:Folds", "Bb:Folds");

            Assert.True(aces.GetPlayerAction("Root|Utg").IsBeforeHero);
            Assert.Equal("Root|Utg|Hero", aces.HeroPushActionNode.Path);
            Assert.Equal(GameStatusDefs.Correct, aces.GetStatus("AA"));
            Assert.Equal(ActionType.Call, Plain(aces.GetRecommendation("AA")));
            Assert.Equal(GameStatusDefs.Incorrect, trash.GetStatus("72"));
            Assert.Equal(ActionType.Fold, trash.GetRecommendation("72"));
        }

        [Fact]
        public void MoreThanFiveActiveOpponentsBeforeTheHeroLeaveTheTreeFlaggedAndUnanalysed()
        {
            // Six callers before the hero exceed the limit of five: no push node is built, push
            // equity is 0, and TooManyActiveOpponents is the only warning raised.
            IGame game = Setup.Hand("crowd", 100, 0, "Hero", "AsAd",
                new[] { "P1:900", "P2:900", "P3:900", "P4:900", "P5:900", "P6:900", "Hero:900", "Sb:900", "Bb:900" },
                "P1:Calls:100", "P2:Calls:100", "P3:Calls:100", "P4:Calls:100", "P5:Calls:100", "P6:Calls:100", "Hero:Raises:900");

            Assert.Equal(0, game.ComputeEquityPush("AA"));
            Assert.Null(game.HeroPushActionNode);
            Assert.True(game.PlayerActionRoot.Value.TooManyActiveOpponennts);
            Assert.Equal((int)GameWarningFlags.TooManyActiveOpponents, ((Game)game).AnalysisWarningFlags);
            Assert.False(((Game)game).CanAnalyze);
        }

        [Fact]
        public void AWinnerCoveredBySidePotsWinsThemAndTheRestGoesToTheNextScores()
        {
            // Higher scores win. Player 0 covers only 100, so he wins the 300 main pot, and
            // players 1 and 2 split the 400 side pot. In the second case the 400 main pot splits
            // 200/200 between the tied top scores, and player 1 alone takes the 600 side pot: 200
            // + 600 = 800.
            Assert.Equal(new[] { 300, 200, 200 }, PotDistributor.DistributePot(new[] { 100, 300, 300 }, new[] { 2, 0, 0 }));
            Assert.Equal(new[] { 200, 800, 0, 0 }, PotDistributor.DistributePot(new[] { 100, 300, 300, 300 }, new[] { 2, 2, 1, 0 }));
        }

        [Fact]
        public void AMissingSmallBlindActionAfterAllFoldIsAFold()
        {
            // Only the first fold is given; Validate still succeeds and records the small blind's
            // missing action as a fold.
            IGame game = Setup.Hand("sbmissing", 100, 0, "Hero", "AsAd", new[] { "Alice:1500", "Bob:1500", "Hero:1500" }, "Alice:Folds");
            Assert.True(game.Validate());
            Assert.Equal(ActionType.Fold, game.SmallBlindPlayer.FirstAction.ActionType);
        }

        [Fact]
        public void DeletingAHeroSeatedLastMakesTheNewLastPlayerTheHero()
        {
            IGame game = Setup.Hand("herolast", 100, 0, "Hero", "AsAd", new[] { "Alice:1500", "Bob:1500", "Hero:1500" }, "Alice:Folds", "Bob:Folds");
            ((Game)game).DeletePlayer(game.Hero);
            Assert.Equal("Bob", game.Hero.Name);
        }
    }
}
