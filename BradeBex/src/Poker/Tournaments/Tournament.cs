/*
 * Models a tournament as an ordered list of games plus structure data: payouts, blind levels,
 * starting stack and starting table count. The copy constructor clones only the source games that
 * validate themselves. The public Validate then prunes games that fail, infers single- or
 * multi-table type from per-game chip totals, and marks final tables. The type has to be set
 * before the final-table flags because that step branches on it. Equality and ordering look only
 * at name, site and game count. Finish derives the hero's place from the last game, and PokerSite,
 * SiteName and TagName read shared singleton managers.
 */
using System;
using System.Collections;
using System.Xml;
using System.Collections.Generic;
using BradeBex.Interfaces.Poker;
using System.Linq;
using BradeBex.Poker.PokerSites;
using System.ComponentModel;
using BelteLin.Infrastructure.Interfaces.Services.Poker.Tournaments;
using BelteLin.Infrastructure.Enums.Services.Poker;
using BradeBex.Interfaces.Poker.PokerSites;

namespace BradeBex.Poker.Tournaments
{
    public class Tournament : IComparable<Tournament>, ISWTournament, INotifyPropertyChanged
    {
        private const string TEMP_FILE = "parse_out.txt";

        private const string DEFAULT_POKER_SITE_NAME = "PokerStars";

        private const string DEFAULT_TOURNAMENT_STRUCTURE_NAME = "FullTable";

        string _name;
        /// <summary>
        /// Defaults to PokerStars until it is set or copied from a source tournament.
        /// </summary>
        PokerSiteType _pokerSiteID = PokerSiteType.PokerStars;
        TournamentType _tournamentType;
        TournamentSource _tournamentSource;


        /// <summary>
        /// Defaults to 1500 chips; the copy constructor overwrites it with the source value.
        /// </summary>
        int startingStackSize = 1500;
        public int StartingStackSize
        {
            get { return startingStackSize; }
            set { startingStackSize = value; }
        }

        int startingTableCount = 1;
        public int StartingTableCount
        {
            get { return startingTableCount; }
            set { startingTableCount = value; }
        }

        List<IGame> _games;

        TournamentFlags _flags;

        /// <summary>
        /// Set before the first validation runs, so every later call to Validate returns true
        /// without rechecking, whatever the first result was.
        /// </summary>
        bool isValidated;

        private List<double> payouts;
        private List<IBlindLevel> blindLevels;

        public int MaxPlayerCountAtTable
        {
            // The result is the largest player count over all games; with no games, Max on the
            // empty sequence throws.
            get { return Games.Select(g => g.Players.Count).Max(); }
        }

        #region operators

        public override bool Equals(Object other)
        {
            if (!(other is Tournament))
                return false;

            Tournament otherTournament = (other as Tournament);

            // Game contents are not compared, so two tournaments with the same name, site and
            // number of games are equal.
            if (Name != otherTournament.Name || PokerSiteID != otherTournament.PokerSiteID ||
                Games.Count != otherTournament.Games.Count)
            {
                return false;
            }

            return true;
        }

        public override int GetHashCode()
        {
            return base.GetHashCode();
        }

        public int CompareTo(Tournament otherTournament)
        {
            // A null other makes this instance sort first.
            if (null == otherTournament)
                return -1;

            int cmp = Name.CompareTo(otherTournament.Name);
            if (0 != cmp)
                return cmp;

            // Site ids sort in descending order while game counts sort in ascending order: at
            // equal names, the tournament with the higher site id sorts first and, at equal sites,
            // the one with fewer games sorts first.
            if (PokerSiteID > otherTournament.PokerSiteID)
                return -1;

            if (PokerSiteID < otherTournament.PokerSiteID)
                return 1;

            if (Games.Count < otherTournament.Games.Count)
            {
                return -1;
            }

            if (Games.Count > otherTournament.Games.Count)
            {
                return 1;
            }

            return 0;
        }

        #endregion

        public string Name
        {
            get { return _name; }
            set { _name = value; }
        }

        public PokerSiteType PokerSiteID
        {
            get { return _pokerSiteID; }
            set { _pokerSiteID = value; }
        }

        public IPokerSite PokerSite
        {
            get { return PokerSiteManager.Instance.GetPokerSite(PokerSiteID); }
        }

        public IPlayer Hero
        {
            get
            {
                // The hero is taken from the first game in list order that has one; the result is
                // null if no game has a hero.
                IPlayer hero = null;
                foreach (IGame game in Games)
                {
                    if (null != game.Hero)
                    {
                        hero = game.Hero;
                        break;
                    }
                }

                return hero;
            }
        }

        public int EntryFeeID
        {
            get { return 0; }
        }

        public int KeywordID
        {
            get { return 0; }
        }

        public string Notes
        {
            get { return ""; }
        }

        public int Finish
        {
            get 
            {
                // A tournament with no games reports a finish of 0.
                if (Games.Count == 0)
                    return 0;
                IGame finalGame = Games[Games.Count - 1];

                // finish is not 1 or 2
                if (2 < finalGame.Players.Count)
                    return finalGame.Players.Count;

                // figure out if if Winner is 1 or 2
                IPlayer winner = finalGame.Players[0];
                IPlayer runnerup = finalGame.Players[1];
                // Players are matched by name; after the optional swap, winner holds the hero and
                // runnerup holds the other seat.
                if (finalGame.Hero.Name != winner.Name)
                {
                    winner = runnerup;
                    runnerup = finalGame.Players[0];
                }

                // The hero's stack decides between first and second, for example hero 800 against
                // 2200 gives 2. Equal stacks count as first.
                if (winner.Stack < runnerup.Stack)
                    return 2;
                else
                    return 1;
            }
        }

        public TournamentType Type
        {
            // Only the copy constructor and InitializeTournamentType assign this.
            get { return _tournamentType; }
        }

        public TournamentSource Source
        {
            get { return _tournamentSource; }
            set { _tournamentSource = value; }
        }

        public List<IGame> Games
        {
            get { return _games; }
            set { _games = value; }
        }

        public TournamentFlags Flags
        {
            get { return _flags; }
            set { _flags = value; }
        }

        public string TagName
        {
            get
            {
                // Returns an empty string when the manager is missing or has no selected tourneys.
                if (BelteLin.Infrastructure.Singletons.PokerManager == null ||
                    BelteLin.Infrastructure.Singletons.PokerManager.SelectedPlayerTourneys == null ||
                    BelteLin.Infrastructure.Singletons.PokerManager.SelectedPlayerTourneys.Count == 0)
                    return string.Empty;

                // A match needs the site id cast to short and a TourneyNumber equal to Name; the
                // first match wins.
                var tourney = BelteLin.Infrastructure.Singletons.PokerManager.SelectedPlayerTourneys.Values.Where(t =>
                                ((short)PokerSiteID == t.SiteID) && (Name == t.TourneyNumber)).FirstOrDefault();

                if (tourney == null || tourney.TournamentTag == null)
                {
                    return string.Empty;
                }
                else
                {
                    return tourney.TournamentTag.Name;
                }
            }
        }

        #region constructors
        public Tournament()
        {
            _name = string.Empty;
            _games = new List<IGame>();
            isValidated = false;
        }

        /// <summary>
        /// Source games that fail their own Validate are skipped, and a game whose copy throws is
        /// written to the console and dropped. Source and Flags are not copied, and isValidated
        /// stays false, so Validate still has to be called on the copy.
        /// </summary>
        public Tournament(ISWTournament src) : this()
        {
            _name = src.Name;
            _pokerSiteID = src.PokerSiteID;
            _tournamentType = src.Type;

            _games = new List<IGame>();
            foreach (IGame srcGame in src.Games)
            {
                if (srcGame.Validate())
                {
                    IGame g = null;
                    try
                    {
                        // The new game is built with this tournament as its owner, so the copy
                        // belongs here and not to the source.
                        g = new BradeBex.Poker.Games.Game(this, srcGame);
                        _games.Add(g);
                    }
                    catch (Exception ex)
                    {
                        Console.WriteLine(ex.Message);
                    }
                }
            }

            // now copy the tournament structure info
            Payouts.Clear();
            foreach (double pay in src.Payouts)
            {
                Payouts.Add(pay);
            }

            BlindLevels.Clear();
            foreach (IBlindLevel l in src.BlindLevels)
            {
                // Each blind level is rebuilt as a new BlindLevel, passing big blind, small blind
                // and ante in that order.
                BlindLevels.Add(new BlindLevel(l.BigBlind, l.SmallBlind, l.Ante));
            }

            StartingStackSize = src.StartingStackSize;
            StartingTableCount = src.StartingTableCount;
        }
        #endregion

        public bool Validate()
        {
            if (isValidated)
            {
                return true;
            }

            isValidated = true;
            List<Exception> ex = new List<Exception>();
            return Validate(ex);
        }

        /// <summary>
        /// Each failing game's exceptions are gathered into the caller's list. If no game passes,
        /// it returns false with nothing removed and the type left unset. Exceptions thrown during
        /// pruning or classification are logged and swallowed, and the method then returns true.
        /// </summary>
        private bool Validate(List<Exception> exceptions)
        {
            try
            {
                // remove invalid games
                int validGameCount = 0;
                // Removal is deferred until after the loop, because removing from Games while
                // enumerating it would throw.
                List<IGame> rm = new List<IGame>();
                List<Exception> exceps = new List<Exception>();
                foreach (IGame game in Games)
                {
                    if (!game.Validate(exceps))
                    {
                        exceptions.AddRange(exceps);
                        rm.Add(game);
                        // One scratch list is reused for every game and is cleared after its
                        // contents are copied out.
                        exceps.Clear();
                    }
                    else
                    {
                        validGameCount++;
                    }
                }

                // This also covers an empty Games list.
                if (0 == validGameCount)
                {
                    return false;
                }

                foreach (IGame game in rm)
                {
                    BelteLin.Infrastructure.HMLogger.Instance.Log("Removing invalid game " + game.Name, BelteLin.Infrastructure.Feature.Wizard);
                    Games.Remove(game);
                }

                // The type must be known before the final-table flags are set, because that step
                // branches on it.
                InitializeTournamentType();

                // we assume a single table tournament is a final table, but that may not be the case
                InitializeGameFinalTableFlags();
            }
            catch (Exception ex)
            {
                BelteLin.Infrastructure.HMLogger.Instance.Log(ex.Message);
                BelteLin.Infrastructure.HMLogger.Instance.Log(ex.StackTrace);
            }

            return true;
        }

        private bool IsSTT
        {
            get
            {
                // sit n' go's have the same number of chips
                List<IGame> myGames = Games;
                if (myGames.Count <= 1)
                    return true;

                bool isSTT = true;
                int chips = myGames[0].Players.Select(p => p.Stack).Sum();
                for (int i = 1; i < myGames.Count; i++)
                {
                    IGame game = myGames[i];
                    int c = game.Players.Select(p => p.Stack).Sum();
                    if (c != chips)
                    {
                        isSTT = false;
                        break;
                    }
                }

                return isSTT;
            }
        }

        /// <summary>
        /// Only games whose IsFinalTable has no value yet are assigned one; existing values are
        /// kept.
        /// </summary>
        private void InitializeGameFinalTableFlags()
        {
            // we assume a single table tournament is a final table, but that may not be the case
            if (TournamentType.SingleTable == Type)
            {
                foreach (IGame game in Games)
                {
                    if (!game.IsFinalTable.HasValue)
                    {
                        game.IsFinalTable = true;
                    }
                }
            }
            else if (0 < Games.Count)
            {
                // find the highest chip count
                int chips = 0;
                int stack = 0;
                chips = Games[0].Players.Sum(s => s.Stack);
                // The integer average stack per player of the first game is used as the chip unit.
                // For example, 13500 chips over 9 players gives 1500; 13501 chips also averages to
                // 1500, but 1500 × 9 differs from 13501, so the unit falls back to 100.
                stack = chips / Games[0].Players.Count;

                // they should be using an even stack so the player
                // at the final table will have the same num of chips
                if (chips != stack * Games[0].Players.Count)
                {
                    stack = 100;
                }

                // if it's greater than the average, we assume it's a final table
                foreach (IGame game in Games)
                {
                    if (!game.IsFinalTable.HasValue)
                    {
                        int gameChips = game.Players.Sum(s => s.Stack);
                        // A game counts as a final table only if its total is at least twice the
                        // first game's total and a whole multiple of the unit. With a first-game
                        // total of 13500 and a unit of 1500, a 27000-chip game is a final table.
                        // When its total is positive, the first game itself is always flagged
                        // false.
                        if (gameChips < (2 * chips))
                        {
                            // the amount of chips is not the highest
                            game.IsFinalTable = false;
                        }
                        else if (gameChips != stack * (gameChips / stack))
                        {
                            game.IsFinalTable = false;
                        }
                        else
                        {
                            game.IsFinalTable = true;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// The type is SingleTable unless there are at least two games and some game's chip total
        /// differs from the first game's. For example, totals of 13500 and 13500 give SingleTable,
        /// while 13500 and 27000 give MultiTable.
        /// </summary>
        private void InitializeTournamentType()
        {
            _tournamentType = TournamentType.SingleTable;
            if (1 < Games.Count)
            {
                // sit n' go's have the same number of chips
                int startChips = Games[0].Players.Sum(s => s.Stack);
                foreach (IGame game in Games)
                {
                    int gameChips = game.Players.Sum(s => s.Stack);
                    if (gameChips != startChips)
                    {
                        _tournamentType = TournamentType.MultiTable;
                        break;
                    }
                }
            }
        }


        /// <summary>
        /// Returns the first game whose name matches exactly, or null if none matches.
        /// </summary>
        public IGame FindGame(string name)
        {
            foreach (IGame game in Games)
            {
                if (name == game.Name)
                    return game;
            }

            return null;
        }

        /// <summary>
        /// Only the first game with that name is removed; an unknown name leaves Games unchanged.
        /// </summary>
        public void RemoveGame(string gameID)
        {
            IGame removeGame = null;
            foreach (IGame game in Games)
            {
                if (gameID == game.Name)
                {
                    removeGame = game;
                    break;
                }
            }

            if (removeGame != null)
            {
                Games.Remove(removeGame);
            }

            return;
        }



        private XmlElement FindGameElement(XmlElement root, IGame game)
        {
            if (null == root || null == game)
                return null;

            XmlNodeList nodeList = root.GetElementsByTagName("Game");
            IEnumerator ie = nodeList.GetEnumerator();

            while (ie.MoveNext())
            {
                XmlElement elem = (XmlElement)ie.Current;
                string elementID = elem.GetAttribute("id");
                if (string.Compare(game.Name, elementID) == 0)
                    return elem;
            }
            return null;
        }

        private bool CopyHandRanges(IGame destGame, IGame srcGame)
        {
            return false;
        }

        /// <summary>
        /// Missing attributes become empty strings while the separating spaces remain, for example
        /// siteID "2", id "123" and no startTime gives "2 123 ".
        /// </summary>
        public static string DescriptionFromElement(XmlElement elem)
        {
            string descText = string.Empty;
            string id = string.Empty, sid = string.Empty, time = string.Empty;
            if (elem.HasAttribute("id"))
            {
                id = elem.GetAttribute("id");
            }

            if (elem.HasAttribute("siteID"))
            {
                sid = elem.GetAttribute("siteID");
            }

            if (elem.HasAttribute("startTime"))
            {
                time = elem.GetAttribute("startTime");
            }

            return string.Format("{0} {1} {2}", sid, id, time);
        }

        public override string ToString()
        {
            // An empty name falls back to the default object description.
            if (string.Empty != this.Name)
                return this.Name;

            return base.ToString();
        }

        /// <summary>
        /// The list is created on first access, so this never returns null.
        /// </summary>
        public List<double> Payouts
        {
            get
            {
                // initialize the list only if null
                if (null == payouts)
                {
                    payouts = new List<double>();
                }

                return payouts;
            }
        }

        public List<IBlindLevel> BlindLevels
        {
            get
            {
                // initialize the list only if null
                if (null == blindLevels)
                {
                    blindLevels = new List<IBlindLevel>();
                }

                return blindLevels;
            }
        }

        public string SiteName
        {
            // This performs the same manager lookup as the PokerSite property and returns that
            // site's name.
            get { return PokerSiteManager.Instance.GetPokerSite(PokerSiteID).Name; }

        }

        /// <summary>
        /// A new list is built on each call, so adding to or removing from it does not change
        /// Games, although the game objects themselves are shared.
        /// </summary>
        public List<IGame> IGames
        {
            get
            {
                List<IGame> iGames = new List<IGame>();
                foreach (IGame game in Games)
                {
                    iGames.Add(game);
                }
                return iGames;
            }
        }

        #region INotifyPropertyChanged Members

        public event PropertyChangedEventHandler PropertyChanged;
        protected virtual void RaisePropertyChanged(string propertyName)
        {
            // When no handler is attached, nothing is raised.
            if (PropertyChanged != null)
            {
                PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }

        public enum CurrencyType
        {
            None = 0,
            Dollar = 1,
            FPP = 2,
            Play = 3
        }
        #endregion

        /// <summary>
        /// No flags other than None are defined.
        /// </summary>
        [Flags]
        public enum TournamentFlags
        {
            None = 0
        }
    }

}
