using System.IO;
using BelteLin.Infrastructure;
using BradeBex.Utilities;
using Xunit;

namespace BradeBexUI.Tests
{
    // A tournament tag assigned as the current hand view assigns it: on the poker manager's tournament of the current game.
    public class TournamentTagTests
    {
        [Fact]
        public void AssignedTagReachesTheTournamentsGameWhoseAnalysisUsesItsPayouts()
        {
            Host.Start();
            var game = HMParser.ParseHandHistory(File.ReadAllText(Path.Combine(Host.Data, "handhistories", "7001.txt")));
            double equityFold = game.EquityFold;

            Singletons.PokerManager.SelectedPlayerTourneys[555].UserAssignedTournamentTagName = "4-max WTA";

            Assert.Equal("4-max WTA", game.Tournament.TagName);
            Assert.Equal(new double[] { 100 }, game.Tournament.Payouts);
            Assert.NotEqual(equityFold, game.EquityFold);
        }
    }
}
