using System;
using System.IO;
using System.Linq;
using System.Text;
using System.Xml.Linq;
using BelteLin.Infrastructure;
using BradeBex.Interfaces.Poker;
using BradeBex.Utilities;
using BradeBex.Utilities.HandEvaluator;
using Xunit;

// The library keeps process-wide state (options, tournaments, ICM payouts), so the tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace BradeBex.Tests
{
    public static class Setup
    {
        private static bool done;

        /// <summary>
        /// Once per run: the options and quiz folders go to a fresh folder, and the seven-card
        /// table is written beside the tests unless it is there already.
        /// </summary>
        public static void Run()
        {
            if (done)
            {
                return;
            }

            string data = Path.Combine(Path.GetTempPath(), "bradebex-tests-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(data);
            System.Environment.SetEnvironmentVariable("XDG_DATA_HOME", data);
            HMLogger.Instance.EnabledFeatures.Clear();
            HandRanksGenerator.EnsureHandRanksFile();
            done = true;
        }

        private static int gameNumber;

        /// <summary>
        /// Parses a tournament hand written as the standardized hand history: seats is "Name:stack"
        /// in seat order with the small and big blind last (heads-up the first seat is the small
        /// blind), actions "Name:Action[:amount]" after the deal, for example "Hero:Raises:990".
        /// </summary>
        public static IGame Hand(string tourney, int bigBlind, int ante, string hero, string heroCards, string[] seats, params string[] actions)
        {
            Run();
            var lines = new XElement("DetailLines");
            var players = seats.Select(s => s.Split(':')).ToArray();
            for (int i = 0; i < players.Length; i++)
            {
                lines.Add(Line(players[i][0], "Seat", new XAttribute("SeatNumber", i + 1), new XAttribute("StackSize", players[i][1])));
            }

            foreach (var p in players.Where(p => 0 < ante))
            {
                lines.Add(Line(p[0], "PostedAnte", new XAttribute("Amount", ante)));
            }

            lines.Add(Line(players[players.Length - 2][0], "PostedSB", new XAttribute("Amount", bigBlind / 2)));
            lines.Add(Line(players[players.Length - 1][0], "PostedBB", new XAttribute("Amount", bigBlind)));
            lines.Add(new XElement("DetailLine", new XAttribute("Action", "DealingDownCards")));
            lines.Add(Line(hero, "HeroCards", new XAttribute("Cards", heroCards)));
            foreach (string[] a in actions.Select(a => a.Split(':')))
            {
                lines.Add(Line(a[0], a[1], 2 < a.Length ? new XAttribute("Amount", a[2]) : null));
            }

            var details = new XElement("HandDetails",
                new XAttribute("SiteName", "PokerStars"), new XAttribute("GameNumber", ++gameNumber),
                new XAttribute("PokerGame", "TexasHoldem"), new XAttribute("PokerGameType", "NLHoldem"),
                new XAttribute("BigBlindAmount", bigBlind), new XAttribute("SmallBlindAmount", bigBlind / 2),
                new XAttribute("Ante", ante), new XAttribute("HandDate", DateTime.Now.ToString()),
                new XAttribute("IsTourney", "True"), new XAttribute("TourneyNumber", tourney), lines);
            return HMParser.ParseHandHistory(details.ToString());
        }

        private static XElement Line(string player, string action, params XAttribute[] attributes)
        {
            return new XElement("DetailLine", new XAttribute("PlayerName", player), new XAttribute("Action", action), attributes);
        }
    }
}
