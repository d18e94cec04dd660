// Stand-in for the host program's poker manager and hand database: the selected player's hands, tournaments and hand
// histories are plain text files in one database folder:
//   players/<site>/<player>/*      the player's hands, one HM2PlayerHand line each
//   tournaments/<site>/<player>.txt the player's tournaments, one Tournament line each
//   handhistories/<gamenumber>.txt  the hand history text of one game
//   tags.txt                        the tournament tags, one TournamentTag line each
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using BelteLin.Infrastructure.Interfaces.Services.Poker;
using BelteLin.Infrastructure.Enums.Services.Poker;
using BelteLin.Infrastructure.Interfaces.Services.Poker.Tournaments;
using BelteLin.Infrastructure.Interfaces.UI.Analysis;

namespace BelteLin.Modules.Services.Poker
{
    public class DatabaseContext : IDatabaseContext
    {
        private readonly string folder;

        public DatabaseContext(string folder)
        {
            this.folder = folder;
        }

        public List<string> GetHandHistoriesByGameNumbers(List<long> gameNumbers)
        {
            return gameNumbers.Select(n => Path.Combine(folder, "handhistories", n + ".txt"))
                              .Where(File.Exists)
                              .Select(File.ReadAllText)
                              .ToList();
        }

        public string GetDatabasePlayerFolder(short site, string playerName)
        {
            return Path.Combine(folder, "players", site.ToString(), playerName);
        }

        public string GetTournamentFile(short site, string playerName)
        {
            return Path.Combine(folder, "tournaments", site.ToString(), playerName + ".txt");
        }

        public string GetTagFile()
        {
            return Path.Combine(folder, "tags.txt");
        }
    }

    public class PokerManager : IPokerManager
    {
        private readonly DatabaseContext databaseContext;
        private readonly short site;
        private readonly string playerName;
        private Dictionary<long, ITournament> selectedPlayerTourneys;

        /// <summary>The poker manager with the given player selected.</summary>
        public PokerManager(string databaseFolder, short site, string playerName)
        {
            databaseContext = new DatabaseContext(databaseFolder);
            this.site = site;
            this.playerName = playerName;
            CurrentReport = new Report("BradeBex.Tournaments");
        }

        public IPlayer CurrentPlayer
        {
            get
            {
                string folder = databaseContext.GetDatabasePlayerFolder(site, playerName);
                int tourneyHands = Directory.Exists(folder) ? Directory.GetFiles(folder).SelectMany(ReadLines).Count(line => new HM2PlayerHand(line).IsTourney) : 0;
                return new Player(playerName, (PokerSiteType)site, tourneyHands);
            }
        }

        public List<IPlayer> Players
        {
            get { return new List<IPlayer> { CurrentPlayer }; }
        }

        /// <summary>The report the host shows; the tournaments report of the analysis module here.</summary>
        public IReport CurrentReport { get; private set; }

        public IEnumerable<IHM2PlayerHand> SelectedPlayerHands
        {
            get { return GetSelectedPlayerHandEnumerator(DateTime.MinValue, DateTime.MaxValue); }
        }

        public IDatabaseContext DatabaseContext
        {
            get { return databaseContext; }
        }

        /// <summary>Read once, so a tag the user assigns to a tournament stays on it.</summary>
        public Dictionary<long, ITournament> SelectedPlayerTourneys
        {
            get
            {
                if (null == selectedPlayerTourneys)
                {
                    string file = databaseContext.GetTournamentFile(site, playerName);
                    string tagFile = databaseContext.GetTagFile();
                    var tags = File.Exists(tagFile) ? ReadLines(tagFile).Select(line => new TournamentTag(line)).ToDictionary(t => t.Name) : new Dictionary<string, TournamentTag>();
                    selectedPlayerTourneys = (File.Exists(file) ? ReadLines(file) : new string[0]).Select(line => new Tournament(line, tags))
                                                                                                   .ToDictionary(t => t.TourneyNumber, t => (ITournament)t);
                }
                return selectedPlayerTourneys;
            }
        }

        public IEnumerable<IHM2PlayerHand> GetSelectedPlayerHandEnumerator(DateTime startDate, DateTime endDate)
        {
            Dictionary<long, ITournament> tourneys = SelectedPlayerTourneys;
            return Directory.GetFiles(databaseContext.GetDatabasePlayerFolder(site, playerName))
                            .SelectMany(ReadLines)
                            .Select(line => new HM2PlayerHand(line))
                            .Where(hand => hand.getHandTimeStamp >= startDate && hand.getHandTimeStamp <= endDate)
                            .Select(hand =>
                            {
                                ITournament tourney;
                                if (hand.IsTourney && tourneys.TryGetValue(long.Parse(hand.TourneyNumber), out tourney))
                                    hand.TourneyData = tourney;
                                return (IHM2PlayerHand)hand;
                            })
                            .ToList();
        }

        private static IEnumerable<string> ReadLines(string file)
        {
            return File.ReadLines(file).Where(line => line.Trim().Length > 0);
        }
    }
}
