/*
 * Models one poker hand and works out hand equities for a tournament. It keeps the blinds, the
 * ante, the players, the board cards, the per-street actions and the hand-history XML, and it can
 * replay that history into a partial snapshot along a chosen action path. Equities for every
 * starting hand are cached in a dictionary keyed by hand and final-table flag. They are filled one
 * at a time on demand or all together on a thread-pool worker, and each result is announced
 * through events. Changes to a tournament's tag or payouts clear the cache so the equities can be
 * built again.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Threading;
using System.Xml.Linq;
using BelteLin.Infrastructure;
using BelteLin.Infrastructure.Enums.Services.BradeBex;
using BelteLin.Infrastructure.Events.Poker;
using BradeBex.Collections.Tree;
using BradeBex.Events;
using BradeBex.Interfaces.Poker;
using BradeBex.Interfaces.UI;
using BradeBex.Poker.Analysis;
using BradeBex.Poker.Players;
using BradeBex.Poker.Tournaments;
using BradeBex.Utilities;

namespace BradeBex.Poker.Games
{
    public abstract partial class AbstractGame : IGame, INotifyPropertyChanged
    {
        /// <summary>
        /// Fields are read through lazily creating or normalising properties; code outside those
        /// properties should expect these collections to be null until first access.
        /// </summary>
        protected string _name;
        protected string _fileName;
        protected GameFlags _gameFlags;
        protected int _bigBlind = 0;
        protected int _smallBlind = 0;
        protected int _ante = 0;
        private bool _smallBlindEliminated = false;
        protected DateTime _startTime = DateTime.MinValue;
        protected List<string> _boardCards;
        protected List<IPlayer> _players;
        protected List<List<IAction>> _actions;
        protected string _heroHoleCardString;
        /// <summary>
        /// Per-key hand ranges that callers can replace; created empty on first read of
        /// OverriddenHandRanges.
        /// </summary>
        private Dictionary<string, IHandRange> _overriddenHandRanges;
        /// <summary>
        /// Tri-state: null until set, and its string form is part of every HandEquities key built
        /// by the lazy getter.
        /// </summary>
        private bool? isFinalTable = null;

        protected ISWTournament tournament;
        private XElement handDetails;
        /// <summary>
        /// Cache from "hand|finalTableFlag" to computed equity; a null value marks a hand that is
        /// known but not yet computed.
        /// </summary>
        private Dictionary<string, IHandEquity> handEquities;
        /// <summary>
        /// Set while ComputeAllHandEquities is queuing work; a call that sees it set returns at
        /// once.
        /// </summary>
        private bool inComputeAllHandEquities;


        protected AbstractGame()
        {
            UseMultiThreading = false;

            try
            {
                // Subscription failures are swallowed, so a game can still be built when the
                // aggregator or event is unavailable.
                if (Singletons.EventAggregator != null)
                    Singletons.EventAggregator.GetEvent<TournamentTagAssignedEvent>().Subscribe(OnTournamentTagAssigned);
            }
            catch (Exception)
            {
                // IGNORE
            }
        }

        public string Name
        {
            get { return _name; }
            set { _name = value; }
        }

        public GameFlags Flags
        {
            get { return _gameFlags; }
            set { _gameFlags = value; }
        }

        public bool? IsFinalTable
        {
            get { return isFinalTable; }
            set
            {
                // Raises PropertyChanged only on a real change, so setting the same value twice
                // notifies once.
                if (isFinalTable != value)
                {
                    isFinalTable = value;
                    RaisePropertyChanged("IsFinalTable");
                }
            }
        }

        public bool UseMultiThreading { get; set; }

        public ISWTournament Tournament
        {
            get { return tournament; }
            set
            {
                if (tournament != value)
                {
                    // Detaches from the old tournament first, so a replaced tournament can no
                    // longer clear this game's analysis through its PropertyChanged.
                    if (tournament != null)
                        tournament.PropertyChanged -= Tournament_PropertyChanged;

                    tournament = value;

                    if (tournament != null)
                        tournament.PropertyChanged += Tournament_PropertyChanged;

                    RaisePropertyChanged("Tournament");
                }
            }
        }

        public int BigBlind
        {
            get
            {
                // Lifts the big blind to twice the small blind when the stored small blind is at
                // least 25 and double it is larger, e.g. _smallBlind 50, _bigBlind 60 gives 100;
                // below 25 the stored value is returned unchanged.
                if (25 <= _smallBlind && (2 * _smallBlind) > _bigBlind)
                    return (2 * _smallBlind);

                return _bigBlind;
            }
            set
            {
                _bigBlind = value;
            }
        }

        public int SmallBlind
        {
            get
            {
                // The mirror rule: with _bigBlind at least 100 and _smallBlind 25, 2*25 < 100, so
                // 50 is returned. Each getter checks the other's raw field, not the other adjusted
                // property.
                if (50 <= _bigBlind && (2 * _smallBlind) < _bigBlind)
                    return (_bigBlind / 2);

                return _smallBlind;
            }
            set
            {
                _smallBlind = value;
            }
        }

        public int Ante
        {
            get { return _ante; }
            set
            {
                // Spreads the ante to the players already seated, capped at each stack: ante 100
                // with a stack of 60 gives that player 60. Players added later are not updated by
                // this setter.
                _ante = value;
                foreach (var p in Players)
                    p.Ante = value <= p.Stack ? value : p.Stack;
            }
        }

        public bool SmallBlindEliminated
        {
            get { return _smallBlindEliminated; }
            set { _smallBlindEliminated = value; }
        }

        public virtual DateTime StartTime
        {
            get { return _startTime; }
            set { _startTime = value; }
        }

        public string FileName
        {
            get { return _fileName; }
            set { _fileName = value; }
        }

        public List<string> BoardCards
        {
            get 
            {
                if (_boardCards == null)
                    _boardCards = new List<string>();
   
                return _boardCards; 
            }
        }

        public List<IPlayer> Players
        {
            get
            {
                if (_players == null)
                    _players = new List<IPlayer>();
                return _players;
            }
        }

        public List<List<IAction>> Actions
        {
            get
            {
                if (_actions == null)
                {
                    _actions = new List<List<IAction>>();
                    // Builds one empty action list per Street value, so Actions can be indexed by
                    // street position from the first access.
                    foreach (Street street in Enum.GetValues(typeof(Street)))
                        _actions.Add(new List<IAction>());
                }

                return _actions;
            }
        }

        public virtual XElement HandDetails
        {
            get { return handDetails; }
            set { handDetails = value; }
        }

        public virtual bool HasPlayersSittingOut { get; set; }

        public virtual IPlayer Hero { get; set; }

        public virtual IPlayer ButtonPlayer { get; set; }

        public virtual IPlayer SmallBlindPlayer { get; set; }

        public virtual IPlayer BigBlindPlayer { get; set; }

        public virtual void ResetAnalysis()
        {
            // Reading HandEquities creates and fills the placeholder dictionary if it was null;
            // Clear then removes every key, placeholders included.
            HandEquities.Clear();
        }

        public string GetSnapShot(string path)
        {
            string snapShotText = string.Empty;

            try
            {
                // Stamps the tournament tag onto the source XML once, before copying, so the
                // snapshot carries it too.
                if (HandDetails.Attribute("TournamentTag") == null && Tournament != null)
                    HandDetails.SetAttributeValue("TournamentTag", Tournament.TagName);

                // Works on a deep copy whose DetailLines are emptied, so the original history is
                // never changed while lines are re-added.
                XElement details = new XElement(HandDetails);
                XElement detailLines = details.Element("DetailLines");
                detailLines.RemoveAll();

                DTreeNode<IActionData> node = null;
                string playerAfterHeroFoldAction = String.Empty;

                // A path containing the hero's name as a "|"-bounded segment means the hero acts
                // in it; otherwise the player listed right after Hero is found so a hero fold can
                // be inserted before that player's action.
                bool collectingAfterHeroFold = path.Contains("|" + Hero.Name + "|");
                if (!collectingAfterHeroFold)
                {
                    bool foundHero = false;
                    foreach (var p in Players)
                    {
                        if (foundHero)
                        {
                            playerAfterHeroFoldAction = p.Name;
                            break;
                        }

                        // If Hero is last in Players, playerAfterHeroFoldAction stays empty and no
                        // fold line is inserted.
                        if (p == Hero)
                            foundHero = true;
                    }
                }

                bool pastHero = false;
                bool first = false;
                // Lines up to and including the one whose Action is "HeroCards" are always copied;
                // after that, the path decides what follows.
                foreach (XElement detail in HandDetails.Descendants("DetailLine"))
                {
                    if (pastHero)
                    {
                        // With no path, lines are copied until the hero's first real action, which
                        // becomes a "???" placeholder, and the snapshot ends there.
                        if (string.IsNullOrEmpty(path))
                        {
                            if (detail.Attribute("PlayerName") != null && detail.Attribute("Action") != null &&
                                Hero.Name == detail.Attribute("PlayerName").Value &&
                                ("HeroCards" != detail.Attribute("Action").Value))
                            {
                                detailLines.Add(
                                    new XElement("DetailLine",
                                                 new XAttribute("PlayerName", Hero.Name),
                                                 new XAttribute("Action", "???"),
                                                 new XAttribute("ActionDescription", "???")));
                                break;
                            }

                            detailLines.Add(new XElement(detail));
                            continue;
                        }

                        // A path equal to the hero's name copies lines through the first line by
                        // the hero and stops at the next one; the first flag delays the break by
                        // one iteration.
                        if (path == Hero.Name)
                        {
                            if (first)
                                break;
                            detailLines.Add(new XElement(detail));
                            if (path == detail.Attribute("PlayerName").Value)
                                first = true;
                            continue;
                        }

                        // When the path resolves to no node, the line is dropped and the loop
                        // moves on; when it resolves, the node's action chain replaces the rest of
                        // the history.
                        if ((node = PlayerActionRoot.FindNodeByPath(path)) == null)
                            continue;

                        AddPlayerAction(detailLines, node.Value, playerAfterHeroFoldAction);

                        break;
                    }

                    detailLines.Add(new XElement(detail));
                    if ("HeroCards" == detail.Attribute("Action").Value)
                        pastHero = true;
                }

                // Any exception, such as a missing DetailLines element or attribute, is logged and
                // the method returns an empty string.
                snapShotText = details.ToString();
            }
            catch (Exception e)
            {
                HMLogger.Instance.Log(e.Message);
            }

            return snapShotText;
        }

        /// <summary>
        /// Emits the actions from the first action under the tree's root down to actionData,
        /// because it recurses to the parent before writing its own line. The root node itself is
        /// never written.
        /// </summary>
        private void AddPlayerAction(XElement detailLines, IActionData actionData, string playerAfterHeroFoldAction)
        {
            if (actionData.Node.Parent != null && actionData.Node.Root.RootNode != actionData.Node.Parent)
                AddPlayerAction(detailLines, actionData.Node.Parent.Value, playerAfterHeroFoldAction);

            string action = "";
            int amount = 0;
            // Fold and Check leave amount at 0, so no Amount attribute is written; every betting
            // type is written as "Bets" with the bet amount, and unlisted types keep an empty
            // action.
            switch (actionData.ActionType)
            {
                case ActionType.Fold:
                    action = "Folds";
                    break;
                case ActionType.Check:
                    action = "Checks";
                    break;
                case ActionType.Call:
                    action = "Calls";
                    amount = actionData.AmountBet;
                    break;
                case ActionType.Bet:
                case ActionType.Raise:
                case ActionType.RaiseTo:
                case ActionType.Push:
                    action = "Bets";
                    amount = actionData.AmountBet;
                    break;
            }

            XElement line = new XElement("DetailLine",
                                new XAttribute("PlayerName", actionData.Player.Name),
                                new XAttribute("Action", action),
                                new XAttribute("ActionDescription", actionData.ActionDescription));
            if (0 < amount)
                line.Add(new XAttribute("Amount", amount.ToString()));

            // Puts the hero's fold right before the action of the player seated after the hero,
            // for paths where the hero does not act.
            if (actionData.Player.Name == playerAfterHeroFoldAction)
            {
                detailLines.Add(
                    new XElement("DetailLine",
                                    new XAttribute("PlayerName", Hero.Name),
                                    new XAttribute("Action", "Folds"),
                                    new XAttribute("ActionDescription", "folds")));
            }

            detailLines.Add(line);
        }

        public IPlayer AddPlayer(string name, int seat, int stack)
        {
            IPlayer p = new Player(this, name, seat, stack);
            Players.Add(p);

            // The getter is evaluated only for whatever work it does; the value is discarded.
            var dontCare = p.AllowableActions;

            return p;
        }

        public virtual bool IsValid
        {
            get
            {
                // Treats list order as action order: the last player must cover ante plus big
                // blind and the second-to-last ante plus small blind, strictly. For example, with
                // Ante 10 and BigBlind 200 a last-player stack of 210 makes the game invalid.
                for (int i = 0; i < Players.Count; i++)
                {
                    var player = Players[i];

                    if (i == (Players.Count - 1))
                    {
                        // last player is the big blind
                        if (player.Stack <= (Ante + BigBlind))
                            return false;
                    }
                    else if (i == (Players.Count - 2))
                    {
                        // second to last player is the small blind
                        if (player.Stack <= (Ante + SmallBlind))
                            return false;
                    }
                    else if (player.Stack <= Ante)
                    {
                        // player cannot open
                        return false;
                    }
                }

                return true;
            }
        }

        public virtual string HeroHoleCardsForAnalysis
        {
            get
            {
                // Derives the string from Hero's hole cards once and caches it; a null Hero yields
                // an empty string without caching, so a later Hero is still picked up.
                if (string.IsNullOrEmpty(_heroHoleCardString))
                {
                    if (Hero == null)
                        return string.Empty;

                    _heroHoleCardString = DeckUtil.CardArrayToString(Hero.HoleCards);
                }

                return _heroHoleCardString;
            }
            set { _heroHoleCardString = value; }
        }

        public Dictionary<string, IHandRange> OverriddenHandRanges
        {
            get
            {
                if (null == _overriddenHandRanges)
                    _overriddenHandRanges = new Dictionary<string, IHandRange>();

                return _overriddenHandRanges;
            }
            set { _overriddenHandRanges = value; }
        }

        public virtual int BigBlindsToChips(double bigBlinds)
        {
            // One "big blind" here costs BigBlind plus Ante, and the cast truncates: with BigBlind
            // 200 and Ante 25, 10.5 gives 2362.
            return (int)(bigBlinds * ((BigBlind + Ante)));
        }

        public virtual double ChipsToBigBlinds(int chips)
        {
            // Inverse of BigBlindsToChips using the same BigBlind+Ante unit; with both zero the
            // double division gives infinity or NaN rather than throwing.
            return (double)chips / (double)(BigBlind + Ante);
        }

        protected Dictionary<string, IHandEquity> HandEquities
        {
            get
            {
                if (handEquities == null)
                {
                    handEquities = new Dictionary<string, IHandEquity>();
                    // For n ranks this makes n*n keys: i<j gives a suited hand
                    // RANKS[i]RANKS[j]+"s", i>j gives the unsuited RANKS[j]RANKS[i], and i==j
                    // gives the pair. Each key is suffixed with the current IsFinalTable.
                    for (int i = 0; i < DeckUtil.RANKS.Length; i++)
                    {
                        for (int j = 0; j < DeckUtil.RANKS.Length; j++)
                        {
                            char[] c = (i < j) ? new char[] { DeckUtil.RANKS[i], DeckUtil.RANKS[j], 's' } : new char[] { DeckUtil.RANKS[j], DeckUtil.RANKS[i] };
                            string hand = new string(c);
                            string key = hand + "|" + IsFinalTable.ToString();
                            handEquities[key] = null;
                        }
                    }
                }

                return handEquities;
            }
        }

        public void ComputeAllHandEquities(bool isFinalTable, bool clearAllFirst)
        {
            if (inComputeAllHandEquities)
                return;

            inComputeAllHandEquities = true;
             
            try
            {
                // Set before any HandEquities access, so placeholder keys from the lazy getter
                // carry the same flag as the keys computed below.
                IsFinalTable = isFinalTable;

                // Dropping the dictionary makes the next HandEquities read rebuild the full
                // placeholder set.
                if (clearAllFirst)
                    handEquities = null;

                WaitCallback wc = o =>
                {
                    try
                    {
                        RaiseAllHandEquitiesComputing();

                        if (string.IsNullOrEmpty(Thread.CurrentThread.Name))
                            Thread.CurrentThread.Name = "ComputeAllHandEquities";

                        // One Game per rank index i, built from this game and the tournament,
                        // shared by every j in that row.
                        IGame[] games = new Game[DeckUtil.RANKS.Length];
                        for (int i = 0; i < DeckUtil.RANKS.Length; i++)
                            games[i] = new Game(Tournament, this);

                        for (int i = 0; i < DeckUtil.RANKS.Length; i++)
                        {
                            for (int j = 0; j < DeckUtil.RANKS.Length; j++)
                            {
                                char[] c = (i < j) ? new char[] { DeckUtil.RANKS[i], DeckUtil.RANKS[j], 's' } : new char[] { DeckUtil.RANKS[j], DeckUtil.RANKS[i] };
                                string hand = new string(c);
                                IHandEquity he = null;
                                string key = hand + "|" + isFinalTable.ToString();
                                // Only missing or null entries are computed, so earlier results
                                // are kept unless clearAllFirst was passed; each new result raises
                                // HandEquityComputed on the worker thread.
                                if (!HandEquities.TryGetValue(key, out he) || he == null)
                                {
                                    HandEquities[key] = he = new HandEquity(games[i], hand, isFinalTable);
                                    RaiseHandEquityComputed(hand, isFinalTable, he);
                                }
                            }
                        }
                    }
                    catch (Exception e)
                    {
                        HMLogger.Instance.Log(e.Message);
                    }
                    finally
                    {
                        // AllHandEquitiesComputed is raised even after an exception, so listeners
                        // waiting on it are always released.
                        RaiseAllHandEquitiesComputed();
                    }
                };

                // The work is only queued, so this returns before any equity is computed and the
                // flag is cleared in the finally below straight after.
                ThreadPool.QueueUserWorkItem(wc);
            }
            catch(Exception e)
            {
                HMLogger.Instance.Log(e.Message);
            }
            finally
            {
                inComputeAllHandEquities = false;
            }
        }

        public IHandEquity GetHandEquity(string hand, bool isFinalTable)
        {
            // Normalises the hand so different spellings of the same hand share one cache key; a
            // miss computes the equity synchronously on the caller's thread.
            string key = DeckUtil.NormalizeHand(hand) + "|" + isFinalTable.ToString();

            IHandEquity h = null;
            if (!HandEquities.TryGetValue(key, out h) || h == null)
            {
                var g = new Game(Tournament, this);
                h = new HandEquity(g, hand, isFinalTable);
                HandEquities[key] = h;
                RaiseHandEquityComputed(DeckUtil.NormalizeHand(hand), isFinalTable, h);
            }

            return h;
        }

        /// <summary>
        /// Looks up only: returns the cached entry, or null when the hand is not yet computed or
        /// the key is absent.
        /// </summary>
        public IHandEquity GetOrComputeHandEquity(string hand, bool isFinalTable)
        {
            string key = DeckUtil.NormalizeHand(hand) + "|" + isFinalTable.ToString();

            IHandEquity h = null;
            HandEquities.TryGetValue(key, out h);

            return h;
        }

        public event EventHandler AllHandEquitiesComputing;
        private void RaiseAllHandEquitiesComputing()
        {
            if (AllHandEquitiesComputing != null)
            {
                HMLogger.Instance.Log("raising AllHandEquitiesComputing event");
                AllHandEquitiesComputing(this, new EventArgs());
            }
        }

        public event EventHandler HandEquityComputed;
        private void RaiseHandEquityComputed(string hand, bool isFinalTable, IHandEquity handEquity)
        {
            if (HandEquityComputed != null)
            {
                HandEquityComputed(this, new HandEquityComputedEventArgs(hand, isFinalTable, handEquity));
            }
        }

        public event EventHandler AllHandEquitiesComputed;
        private void RaiseAllHandEquitiesComputed()
        {
            if (AllHandEquitiesComputed != null)
            {
                HMLogger.Instance.Log("raising AllHandEquitiesComputed event");
                AllHandEquitiesComputed(this, new EventArgs());
            }
        }

        #region Event Handlers

        private void OnTournamentTagAssigned(TournamentTagAssignedEventArgs args)
        {
            // Acts only when this game's tournament name matches the tagged tournament number and
            // a tag with a name is present; games of other tournaments ignore the event.
            if (args.Tournament != null && args.Tournament.TournamentTag != null &&
                !String.IsNullOrEmpty(args.TagName) && Tournament != null &&
                Tournament.Name == args.Tournament.TourneyNumber)
            {
                Tournament.Payouts.Clear();
                foreach (double payout in args.Tournament.TournamentTag.Payouts)
                {
                    Tournament.Payouts.Add(payout);
                }

                // Replaces the blind structure wholesale, copying each level into a new BlindLevel
                // with big blind, small blind and ante in that order.
                Tournament.BlindLevels.Clear();
                foreach (var b in args.Tournament.TournamentTag.BlindStructure.BlindLevels)
                    Tournament.BlindLevels.Add(new BlindLevel(b.BigBlind, b.SmallBlind, b.Ante));

                Tournament.StartingStackSize = args.Tournament.StartingStackSizeInChips;
                Tournament.StartingTableCount = args.Tournament.TourneyTables;

                // Cleared so cached equities, built with the previous payouts and structure, are
                // computed again on the next request.
                ResetAnalysis();
            }        
        }
        #endregion

        public override string ToString()
        {
            return "Game " + Name;
        }

        void Tournament_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            // Only a Payouts change clears the cache; other tournament property changes leave
            // equities intact.
            if (e.PropertyName == "Payouts")
                ResetAnalysis();
        }

        #region INotifyPropertyChanged Members

        public event EventHandler AnalysisChanged;
        /// <summary>
        /// Raised by derived classes; this class declares AnalysisChanged but never raises it
        /// itself.
        /// </summary>
        protected void RaiseAnalysisChanged()
        {
            if (AnalysisChanged != null)
            {
                HMLogger.Instance.Log("raising AnalysisChanged event", BelteLin.Infrastructure.Feature.BradeBex);
                AnalysisChanged(this, new EventArgs());
            }
        }

        public event PropertyChangedEventHandler PropertyChanged;
        protected virtual void RaisePropertyChanged(string propertyName)
        {
            if (PropertyChanged != null)
                PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
        }
        #endregion
    }
}
