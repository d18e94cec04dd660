using System;
using System.IO;
using System.Linq;
using BelteLin.Modules.UI.BradeBex.Windows;
using BradeBex.Interfaces.UI;
using BradeBex.Utilities;
using Xunit;

namespace BradeBexUI.Tests
{
    // The opponent's range as the opponent actions view edits it: the editor's model for a clicked opponent action, its range
    // text, and the range it gives back set on the game.
    public class OpponentRangeTests
    {
        public OpponentRangeTests()
        {
            Host.Start();
        }

        [Fact]
        public void RangeTextSetsThePercentsAndRanksAndTheGameTakesThem()
        {
            var game = HMParser.ParseHandHistory(File.ReadAllText(Path.Combine(Host.Data, "handhistories", "7001.txt")));
            IUIOpponentAction action = game.GetHeroPushActions(false).OfType<IUIOpponentAction>().First(a => a.AllowEditHandRange);
            var editor = new OpponentHandRangeEditorViewModel(game, action.Path);

            editor.HandRangeString = "10-35";
            Assert.Equal(10m, editor.ExcludeHandRangePercent);
            Assert.Equal(35m, editor.IncludeHandRangePercent);
            Assert.Equal(HandRankingManager.Instance.CurrentHandRanking.ToHandRank(0.35), editor.IncludeHandRank);
            Assert.Equal(HandRankingManager.Instance.CurrentHandRanking.ToHandRank(0.10), editor.ExcludeHandRank);

            // One number sets only the included range.
            editor.HandRangeString = "25";
            Assert.Equal(10m, editor.ExcludeHandRangePercent);
            Assert.Equal(25m, editor.IncludeHandRangePercent);
            // A text that is no range is refused, and the next one is taken.
            Assert.Throws<FormatException>(() => editor.HandRangeString = "10-");
            editor.HandRangeString = "20";
            Assert.Equal(20m, editor.IncludeHandRangePercent);

            game.SetOpponentHandRange(action.Path, 0.01 * (double)editor.IncludeHandRangePercent, 0.01 * (double)editor.ExcludeHandRangePercent);
            Assert.Equal(0.20, game.GetOpponentHandRange(action.Path).IncludeRange, 2);
        }
    }
}
