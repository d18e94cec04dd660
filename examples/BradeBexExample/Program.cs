// The start of BradeBex, a library: the host's module reads a hand history, standardizes it with IxreTro and
// parses it with HMParser before it analyses the game; this example does the same for a file named on its command line
// and prints the game and its analysis.
using System;
using System.IO;
using System.Linq;
using System.Threading;
using BelteLin.Infrastructure.Enums.Services.BradeBex;
using BradeBex.Interfaces.Poker;
using BradeBex.Interfaces.UI;
using BradeBex.Utilities;
using BradeBex.Utilities.HandEvaluator;

namespace BradeBexExample
{
    /// <summary>
    /// Exit codes: 2 for a usage error, 1 when the hand is not analysed, 0 when the win rates are
    /// written or the hand is printed and analysed.
    /// </summary>
    public static class Program
    {
        private const string Usage = "usage: BradeBexExample HAND-HISTORY-FILE\n       BradeBexExample --win-rates OUTPUT-FILE [SAMPLES-PER-MATCHUP]";

        public static int Main(string[] args)
        {
            // A bare "--win-rates" has no output file, so it fails here with the usage text and
            // never reaches args[1] below.
            if (0 == args.Length || ("--win-rates" == args[0] && 2 > args.Length))
            {
                Console.Error.WriteLine(Usage);
                return 2;
            }

            // The file check makes the table a one-time cost: later runs find the file and skip
            // the generator. Both modes run after this point.
            if (!File.Exists(HandRangeEvaluator.HandRanksFileName))
            {
                Console.WriteLine("Writing the seven-card table " + HandRangeEvaluator.HandRanksFileName + " ...");
                HandRanksGenerator.EnsureHandRanksFile();
            }

            if ("--win-rates" == args[0])
            {
                using (var writer = new StreamWriter(args[1]))
                {
                    // A third argument must parse as an int, or int.Parse throws. Without one,
                    // each matchup gets 20000 samples. The using block disposes the writer, which
                    // flushes the file before exit.
                    HandRanking.WriteWinRates(writer, 2 < args.Length ? int.Parse(args[2]) : 20000);
                }

                return 0;
            }

            string standardized = IxreTro.Hand.GetStandardizedHandString(File.ReadAllText(args[0]), args[0]);
            // Only text that begins with '<' after leading whitespace goes to the parser. Any
            // other text is taken to be the importer's message, and game stays null.
            IGame game = standardized.TrimStart().StartsWith("<") ? HMParser.ParseHandHistory(standardized) : null;
            if (null == game)
            {
                // The same '<' test tells the two failures apart. XML the parser turned down gets
                // the game-type message; anything else is echoed back as it came.
                Console.WriteLine(standardized.TrimStart().StartsWith("<")
                    ? "Not analysed: only no-limit hold'em tournament hands are."
                    : "Not a hand history the importers read: " + standardized);
                return 1;
            }

            game.Validate();
            PrintGame(game);
            PrintAnalysis(game);
            return 0;
        }

        private static void PrintGame(IGame game)
        {
            Console.WriteLine("Tournament {0} ({1}), game {2}, {3:yyyy-MM-dd HH:mm:ss}", game.Tournament.Name, game.Tournament.PokerSiteID, game.Name, game.StartTime);
            Console.WriteLine("Blinds {0}/{1}, ante {2}", game.SmallBlind, game.BigBlind, game.Ante);
            foreach (IPlayer player in game.Players)
            {
                // The roles are tested in order button, small blind, big blind, so a player
                // holding two of them shows only the first.
                Console.WriteLine("  seat {0,2} {1,-12} {2,7} chips{3}{4}", player.Seat, player.Name, player.Stack,
                    player == game.ButtonPlayer ? " (button)" : player == game.SmallBlindPlayer ? " (small blind)" : player == game.BigBlindPlayer ? " (big blind)" : "",
                    player == game.Hero ? "  hero, holding " + string.Join(" ", game.Hero.HoleCards) : "");
            }

            // Actions is indexed by street number up to Street.Count, and streets with no actions
            // print nothing.
            for (int street = 0; street < (int)Street.Count; street++)
            {
                if (0 < game.Actions[street].Count)
                {
                    Console.WriteLine("{0}: {1}", (Street)street, string.Join(", ", game.Actions[street]));
                }
            }
        }

        private static void PrintAnalysis(IGame game)
        {
            string cards = DeckUtil.CardsToString(game.Hero.HoleCards);
            GameStatusDefs status = game.GetStatus(cards);
            // A null IsFinalTable counts as not final, which selects the chip figures below rather
            // than ICM.
            bool finalTable = game.IsFinalTable.GetValueOrDefault();
            ActionType recommendation = game.GetRecommendation(cards);
            Console.WriteLine();
            Console.WriteLine("{0} {1} with {2}: {3}", game.Hero.Name, game.Hero.FirstAction.LocalizedDescription, cards, status);
            // The label names payout units only at a final table whose tournament has payouts; in
            // every other case it says chips.
            Console.WriteLine("Equity if he pushes {0:0.00}, if he folds {1:0.00}, edge {2:0.00} ({3})", game.EquityPush, game.EquityFold,
                Edge.Instance.ComputeEdge(game.Hero), finalTable && 0 < game.Tournament.Payouts.Count ? "ICM, payout units" : "chips");
            // The Strong flag is masked out of the printed action and shown instead as the "
            // (clearly)" suffix.
            Console.WriteLine("Recommendation: {0}{1}", recommendation & ~ActionType.Strong, 0 != (recommendation & ActionType.Strong) ? " (clearly)" : "");

            PrintActions("Before the hero:", game.PreflopActions);
            PrintActions("If he pushes:", game.GetHeroPushActions(true));
            PrintActions("If he folds:", game.GetHeroFoldActions(true));

            var computed = new ManualResetEvent(false);
            // The handler is attached before the computation starts, so a completion that fires at
            // once is still caught. WaitOne has no timeout and blocks until the event fires.
            game.AllHandEquitiesComputed += (s, e) => computed.Set();
            game.ComputeAllHandEquities(finalTable, true);
            computed.WaitOne();
            // The range is a fraction, so 0.153 prints as 15.3%.
            Console.WriteLine("Hero's push range: {0:0.0}% ({1})", 100 * game.GetHeroHandRange(finalTable), game.GetHeroHandRangeDescription(finalTable));

            Console.WriteLine("Push/fold grid (P push, F fold, B borderline, ? not worked out; suited above the diagonal):");
            Diffs[,] grid = HeroDiffs(game);
            Console.WriteLine("   " + string.Join(" ", DeckUtil.RANKS));
            for (int row = 0; row < DeckUtil.RANKS.Length; row++)
            {
                // Rows and columns both follow DeckUtil.RANKS, so each cell pairs the row rank
                // with the column rank under the header printed above.
                Console.WriteLine(" {0} {1}", DeckUtil.RANKS[row], string.Join(" ", Enumerable.Range(0, DeckUtil.RANKS.Length).Select(col => Symbol(grid[row, col]))));
            }
        }

        private static void PrintActions(string title, System.Collections.Generic.List<IUIAction> actions)
        {
            Console.WriteLine(title);
            foreach (IUIAction action in actions)
            {
                var opponent = action as IUIOpponentAction;
                // Range figures are printed only for opponent actions whose hand range may be
                // edited. Other actions get a blank second column.
                Console.WriteLine("  {0,-36} {1}", action.Action, null == opponent || !opponent.AllowEditHandRange ? ""
                    : string.Format("range {0,-6} holds {1,-6} reached {2}", opponent.HandRange, opponent.HoldRange, opponent.Probability));
            }
        }

        /// <summary>The grid, read once its background computation has gone quiet.</summary>
        private static Diffs[,] HeroDiffs(IGame game)
        {
            // An AutoResetEvent clears after each wait it releases, so every HeroDiffs change is
            // counted once.
            var changed = new AutoResetEvent(false);
            game.PropertyChanged += (s, e) => { if ("HeroDiffs" == e.PropertyName) changed.Set(); };
            // The value is discarded; the property is read only for the effect of the read.
            var unused = game.HeroDiffs;
            // This waits up to 60 seconds for the first change. If none comes, the loop below
            // waits 1.5 seconds more and the grid is read anyway.
            changed.WaitOne(60000);
            // The loop goes on while changes keep coming less than 1.5 seconds apart. With changes
            // at 2.0, 2.8 and 3.5 seconds, it ends at about 5.0.
            while (changed.WaitOne(1500))
            {
            }

            return game.HeroDiffs;
        }

        private static char Symbol(Diffs diff)
        {
            switch (diff)
            {
                case Diffs.Play: return 'P';
                case Diffs.Fold: return 'F';
                case Diffs.Borderline: return 'B';
                // Any Diffs value other than the three above prints as '?'.
                default: return '?';
            }
        }
    }
}
