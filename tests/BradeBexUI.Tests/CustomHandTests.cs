/*
 * Tests drive CustomHandViewModel with no window: they edit its players, blinds and stacks, save
 * and reopen hands, and pass the XML from HandDetails to HMParser.ParseHandHistory. Every test
 * builds its editor through NewEditor, after Host.Start has set up the host's services.
 */
using System.IO;
using System.Linq;
using BelteLin.Infrastructure;
using BelteLin.Infrastructure.Enums.Services.Poker;
using BelteLin.Modules.UI.BradeBex.CustomHand;
using BradeBex.Utilities;
using Xunit;

namespace BradeBexUI.Tests
{
    // The custom hand editor's model as its window drives it: the default hand, players and actions edited, saved to a
    // .CustomHand file and opened again, and the hand it produces read by the analysis parser.
    public class CustomHandTests
    {
        /// <summary>
        /// xUnit makes a new instance for every test, so each test gets a fresh data folder and
        /// saved hands do not carry over.
        /// </summary>
        public CustomHandTests()
        {
            Host.Start();
        }

        /// <summary>The model as the window shows it: its bindings read the blind levels, which set the blinds.</summary>
        private static CustomHandViewModel NewEditor()
        {
            var model = new CustomHandViewModel(null);
            Assert.NotEmpty(model.BlindLevels);
            return model;
        }

        [Fact]
        public void SavedHandOpensWithItsPlayersActionsAndHero()
        {
            CustomHandViewModel editor = NewEditor();
            Assert.Equal("4-max SNG", editor.SelectedTournamentTagName);
            // Levels are written small/big/ante, and the first one is selected.
            Assert.Equal(new[] { "10/20", "25/50/5", "50/100/10" }, editor.BlindLevels);
            Assert.Equal("10/20", editor.SelectedBlindLevel);
            editor.Players[0].Stack = 900;
            editor.Players[0].Action = PlayerActionType.AllIn;
            // Giving player 2 hole cards makes that player the hero, as the reopened hand shows.
            editor.SetPlayerHoleCards(2, "QsQh");

            Assert.True(editor.Save("utg push"));
            Assert.True(File.Exists(Path.Combine(Folders.BradeBexFolder, "CustomHands", "utg push.CustomHand")));

            CustomHandViewModel reopened = NewEditor();
            // The new editor lists the hands saved in the CustomHands folder.
            Assert.Contains("utg push", reopened.SavedCustomHands.Select(h => h.Name));
            Assert.True(reopened.Open("utg push"));
            Assert.Equal("utg push", reopened.LastOpenedHand);
            Assert.Equal(900, reopened.Players[0].Stack);
            // An all-in is written as a raise of the whole stack and read back as an all-in.
            Assert.Equal(PlayerActionType.AllIn, reopened.Players[0].Action);
            Assert.Equal(900, reopened.Players[0].ActionAmount);
            Assert.Equal(editor.Players[2].Name, reopened.Hero.Name);
            Assert.Equal("QsQh", reopened.Hero.HoleCards);
            // An unknown name makes Open return false.
            Assert.False(reopened.Open("no such hand"));
        }

        [Fact]
        public void PositionsCountBackFromTheBigBlindAndSkipAnEliminatedSmallBlind()
        {
            CustomHandViewModel editor = NewEditor();
            // There are six seats by default, named back from the big blind at the last seat.
            Assert.Equal(new[] { "UTG", "UTG+1", "CO", "Button", "SB", "BB" }, editor.Players.Select(p => p.Position));
            Assert.Equal("Player 4", editor.Hero.Name);

            editor.SmallBlindEliminated = true;
            // Without a small blind, the seat before the big blind becomes the Button and a UTG+2
            // is added, so there are still six seats.
            Assert.Equal(new[] { "UTG", "UTG+1", "UTG+2", "CO", "Button", "BB" }, editor.Players.Select(p => p.Position));
            Assert.Equal(0, editor.Players.Sum(p => p.SmallBlind));
            Assert.Equal(20, editor.Players.Last().BigBlind);
            // The small blind also drops out of the hand XML, not only out of the players.
            Assert.DoesNotContain(editor.HandDetails.Descendants("DetailLine"), l => "PostedSB" == (string)l.Attribute("Action"));
        }

        [Fact]
        public void SelectingABlindLevelSetsTheBlindsAndAntes()
        {
            CustomHandViewModel editor = NewEditor();
            // "25/50/5" sets the big blind to 50 for the last seat, the small blind to 25 for the
            // one before it, and an ante of 5 for every seat.
            editor.SelectedBlindLevel = "25/50/5";
            Assert.Equal(50, editor.BigBlind);
            Assert.Equal(50, editor.Players.Last().BigBlind);
            Assert.Equal(25, editor.Players[editor.Players.Count - 2].SmallBlind);
            Assert.All(editor.Players, p => Assert.Equal(5, p.Ante));
        }

        [Fact]
        public void EditedHandIsAGameForTheAnalysis()
        {
            CustomHandViewModel editor = NewEditor();
            // Four stacks leave four players, as the parsed game shows.
            editor.UpdatePlayerStacks(new[] { 1500, 800, 2200, 1000 });
            editor.SetPlayerHoleCards(1, "7c2d");
            string message = null;
            // Validate fills message when it refuses the hand.
            Assert.True(editor.Validate(ref message));

            var game = HMParser.ParseHandHistory(editor.HandDetails.ToString());
            Assert.NotNull(game);
            Assert.Equal(4, game.Players.Count);
            Assert.Equal(editor.Hero.Name, game.Hero.Name);
            Assert.Equal(20, game.BigBlind);
            Assert.Equal(editor.Hero.Stack, game.Hero.Stack);
        }

        [Fact]
        public void HandWithoutHeroCardsIsRefused()
        {
            CustomHandViewModel editor = NewEditor();
            // No player gets hole cards here, which Validate refuses with a message naming them.
            editor.UpdatePlayerStacks(new[] { 1500, 1500, 1500 });
            string message = null;
            Assert.False(editor.Validate(ref message));
            Assert.Contains("hole cards", message);
        }
    }
}
