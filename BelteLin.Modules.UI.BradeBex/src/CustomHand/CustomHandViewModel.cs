/*
 * Builds and edits one custom tournament hand for a WPF grid. It starts from a HandDetails XML
 * element: the one passed in, a saved file, or a default. It then writes the edits back out as a
 * fresh HandDetails element. Choices cascade through property setters: the site filters the
 * tournament tags, the tag supplies the blind levels, and the chosen level sets the blind and ante
 * amounts and re-seats everyone by position. The shared players list is kept in action order from
 * UTG to BB, and blinds and actions are recomputed after each reorder. Hands are saved and
 * reopened as .CustomHand files in a CustomHands folder.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.ComponentModel;
using System.Data;
using System.Xml.Linq;
using BelteLin.Infrastructure;
using BelteLin.Infrastructure.Enums.Services.Poker;
using BelteLin.Infrastructure.Interfaces.Poker;
using BelteLin.Modules.UI.BradeBex;
using BelteLin.Infrastructure.Enums;
using BelteLin.Infrastructure.Utilities;
using BelteLin.Infrastructure.Attributes;
using System.Windows;
using System.Windows.Controls;
using System.IO;
using Xceed.Wpf.DataGrid;
using static BelteLin.Infrastructure.Singletons;
using BelteLin.Infrastructure.Interfaces.Services.Poker.Tournaments;
using BradeBex.Poker.Tournaments;

namespace BelteLin.Modules.UI.BradeBex.CustomHand
{
    /// <summary>
    /// Selection backing fields left null or empty are filled on first read. Assigning any of them
    /// through its property notifies the view and drives the next step of the cascade.
    /// </summary>
    public class CustomHandViewModel : INotifyPropertyChanged
    {        
        /// <summary>
        /// Template hand. Its TournamentTag, SmallBlindAmount, BigBlindAmount and Ante attributes
        /// seed the first selections, and its Seat and preflop lines seed the players.
        /// ComputeHandDetails copies it rather than editing it. Open replaces it.
        /// </summary>
        private XElement initialHandDetails;
        /// <summary>
        /// -1 means no grid row is selected.
        /// </summary>
        private int selectedPlayerIndex = -1;

        public CustomHandViewModel(XElement handDetails)
        {
            // With no element given, DefaultCustomHand supplies one from the last saved custom
            // hand or from the embedded resource.
            initialHandDetails = (handDetails != null) ? handDetails : DefaultCustomHand;
            LastOpenedHand = String.Empty;
            // Must run last, because the site assignment inside it starts the cascade that fills
            // tags, blind levels and players.
            InitializeProperties();
        }

        /// <summary>
        /// Rebuilt on every read. The Global, Default, AnyPokerSite, NONE and NA values are left
        /// out, and the remaining display names are sorted, so index 0 is the alphabetically first
        /// site.
        /// </summary>
        public string[] PokerSiteNames
        {
            get
            {
                EnumDisplayer converter = new EnumDisplayer(typeof(PokerSiteType));
                List<string> pokerSiteNames = new List<string>();
                foreach (PokerSiteType pokerSiteType in Enum.GetValues(typeof(PokerSiteType)))
                {
                    if (PokerSiteType.Global != pokerSiteType && PokerSiteType.Default != pokerSiteType && PokerSiteType.AnyPokerSite != pokerSiteType && PokerSiteType.NONE != pokerSiteType && PokerSiteType.NA != pokerSiteType)
                        pokerSiteNames.Add(converter.Convert(pokerSiteType, typeof(string), null, System.Globalization.CultureInfo.CurrentCulture).ToString());
                }
                pokerSiteNames.Sort();
                return pokerSiteNames.ToArray();
            }
        }

        /// <summary>
        /// Maps the display name back to the enum with the same EnumDisplayer that produced it. An
        /// unset name falls back to the first listed site.
        /// </summary>
        public PokerSiteType SelectedPokerSiteType
        {
            get
            {
                EnumDisplayer converter = new EnumDisplayer(typeof(PokerSiteType));
                PokerSiteType pokerSiteType = (PokerSiteType)converter.ConvertBack(SelectedPokerSiteName, typeof(PokerSiteType), null, System.Globalization.CultureInfo.CurrentCulture);
                return pokerSiteType;
            }
        }

        string selectedPokerSiteName;        
        public string SelectedPokerSiteName
        {
            get 
            {
                // An unset site resolves to the first sorted site name, without raising a
                // notification.
                if (String.IsNullOrEmpty(selectedPokerSiteName))
                    selectedPokerSiteName = PokerSiteNames[0];                

                return selectedPokerSiteName; 
            }
            set
            {
                // Only a real change rebuilds the tag list. That rebuild can in turn reselect the
                // tag, rebuild the blind levels and re-seat the players.
                if (selectedPokerSiteName != value)
                {
                    selectedPokerSiteName = value;
                    RaisePropertyChanged("SelectedPokerSiteName");
                    UpdateTournamentTagNames();
                }
            }
        }

        /// <summary>
        /// A tag is offered when it lists no sites at all, or when it lists the current site or
        /// Global. The break keeps a tag that lists both, such as {Global, current site}, from
        /// being added twice.
        /// </summary>
        private void UpdateTournamentTagNames()
        {
            List<string> tournamentTagNames = new List<string>();

            PokerSiteType currentSiteType = SelectedPokerSiteType;

            foreach (ITournamentTag tournamentTag in TournamentManager.TournamentTags)
            {
                if (0 < tournamentTag.PokerSites.Count)
                {
                    foreach (PokerSiteType pokerSite in tournamentTag.PokerSites)
                    {
                        if (pokerSite == currentSiteType || PokerSiteType.Global == pokerSite)
                        {
                            tournamentTagNames.Add(tournamentTag.Name);
                            break;
                        }
                    }
                }
                else
                {
                    tournamentTagNames.Add(tournamentTag.Name);
                }
            }

            // Goes through the setter so the view is notified and a still-valid tag selection is
            // kept.
            TournamentTagNames = tournamentTagNames.ToArray();
        }

        string[] tournamentTagNames;
        public string[] TournamentTagNames
        {
            get 
            {
                // Lazy fill for a read that happens before any site change.
                if (tournamentTagNames == null)
                    UpdateTournamentTagNames();

                return tournamentTagNames;
            }
            set
            {
                // No equality check: every assignment notifies and re-runs the tag selection.
                tournamentTagNames = value;
                RaisePropertyChanged("TournamentTagNames");
                UpdateSelectedTournamentTagName();
            }
        }

        /// <summary>
        /// Keeps the current tag if the new list still contains it, otherwise takes the first name.
        /// An empty list leaves the selection unchanged. Reading SelectedTournamentTagName here can
        /// itself pull the template's TournamentTag attribute.
        /// </summary>
        private void UpdateSelectedTournamentTagName()
        {
            string name = TournamentTagNames.Where(n => n == SelectedTournamentTagName).FirstOrDefault();
            if (null != name)
                SelectedTournamentTagName = name;
            else if (0 < TournamentTagNames.Length)
                SelectedTournamentTagName = TournamentTagNames[0];
        }

        string selectedTournamentTagName;
        public string SelectedTournamentTagName
        {
            get 
            {
                // An empty selection first prefers the template's TournamentTag, assigned through
                // the setter so blind levels follow. Otherwise the first listed tag is written
                // straight to the field, which skips the notification and the blind update.
                if (String.IsNullOrEmpty(selectedTournamentTagName))
                    if (null != initialHandDetails.Attribute("TournamentTag"))
                        SelectedTournamentTagName = initialHandDetails.Attribute("TournamentTag").Value;
                    else if (0 < TournamentTagNames.Length)
                        selectedTournamentTagName = TournamentTagNames[0];
                    else
                        selectedBlindLevel = "PokerStars";

                return selectedTournamentTagName; 
            }
            set
            {
                selectedTournamentTagName = value;
                RaisePropertyChanged("SelectedTournamentTagName");
                // Blind levels are rebuilt only when the name matches a known tag. An unknown name
                // leaves the previous levels in place.
                if (!String.IsNullOrEmpty(value) && null != SelectedTournamentTag)
                    UpdateBlindLevels();
            }
        }

        /// <summary>
        /// Looked up by name in TournamentManager.TournamentTags on every read. Returns null when
        /// no tag has that name.
        /// </summary>
        public ITournamentTag SelectedTournamentTag
        {
            get
            {
                if (String.IsNullOrEmpty(SelectedTournamentTagName))
                    return null;

                ITournamentTag tournamentTag = TournamentManager.TournamentTags.Cast<ITournamentTag>().Where(t => t.Name == SelectedTournamentTagName).FirstOrDefault();
                return tournamentTag;
            }
        }

        /// <summary>
        /// Each level becomes "SB/BB", or "SB/BB/Ante" when the ante is positive. For example, 10,
        /// 20 and ante 5 give "10/20/5", and ante 0 gives "10/20". The SelectedBlindLevel setter
        /// and ComputeHandDetails split these strings on '/'.
        /// </summary>
        private void UpdateBlindLevels()
        {
            List<string> blindLevels = new List<string>();
            foreach (IBlindLevel blindLevel in SelectedTournamentTag.BlindStructure.BlindLevels)
                blindLevels.Add((0 < blindLevel.Ante) ? String.Format("{0}/{1}/{2}", blindLevel.SmallBlind, blindLevel.BigBlind, blindLevel.Ante) : String.Format("{0}/{1}", blindLevel.SmallBlind, blindLevel.BigBlind));

            BlindLevels = blindLevels.ToArray();
        }

        string[] blindLevels;
        public string[] BlindLevels
        {
            get 
            {
                // Lazy fill. This needs a selected tag, because UpdateBlindLevels reads its blind
                // structure.
                if (blindLevels == null)
                    UpdateBlindLevels();

                return blindLevels;
            }
            set
            {
                // Every assignment reselects a level from the new list.
                blindLevels = value;
                RaisePropertyChanged("BlindLevels");
                UpdateSelectedBlindLevel();
            }
        }

        /// <summary>
        /// These three are set only by parsing SelectedBlindLevel, and they feed positions, blind
        /// posts and the starting bet size.
        /// </summary>
        public int BigBlind{get; private set;}
        public int SmallBlind{get; private set;}
        public int Ante{get; private set;}

        /// <summary>
        /// Keeps the current level when it appears exactly (case-sensitive) in the list. Otherwise
        /// it falls back to the first level. With an empty list nothing changes.
        /// </summary>
        private void UpdateSelectedBlindLevel() 
        {
            if (0 == BlindLevels.Length)
                return;

            // This local shadows the field of the same name.
            string selectedBlindLevel = SelectedBlindLevel;

            // When no level is chosen yet, a candidate is built from the template in the same
            // format as the list. For example, SmallBlindAmount 25, BigBlindAmount 50 and Ante 0
            // give "25/50". The ante part is added only when it parses above zero.
            if (String.IsNullOrEmpty(selectedBlindLevel))
                if (null != initialHandDetails.Attribute("BigBlindAmount") && null != initialHandDetails.Attribute("SmallBlindAmount"))
                    if (null != initialHandDetails.Attribute("Ante") && 
                        !String.IsNullOrEmpty(initialHandDetails.Attribute("Ante").Value) && 0 < ParseInt(initialHandDetails.Attribute("Ante").Value))
                        {
                            selectedBlindLevel = String.Format("{0}/{1}/{2}", initialHandDetails.Attribute("SmallBlindAmount").Value, initialHandDetails.Attribute("BigBlindAmount").Value, initialHandDetails.Attribute("Ante").Value);
                        }
                    else
                    {
                            selectedBlindLevel = String.Format("{0}/{1}", initialHandDetails.Attribute("SmallBlindAmount").Value, initialHandDetails.Attribute("BigBlindAmount").Value);  
                    }

            string resultingSelectedBlindLevel = String.Empty;

            if (!String.IsNullOrEmpty(selectedBlindLevel))
                foreach (string blindLevel in BlindLevels)
                    if (0 == String.Compare(selectedBlindLevel, blindLevel))
                    {
                        resultingSelectedBlindLevel = blindLevel;
                        break;
                    }                            

            // A template level that is not in this tag's structure falls back to the first level.
            if (String.IsNullOrEmpty(resultingSelectedBlindLevel))
                resultingSelectedBlindLevel = BlindLevels[0];
                
            SelectedBlindLevel = resultingSelectedBlindLevel;
        }

        string selectedBlindLevel;        
        public string SelectedBlindLevel
        {
            get 
            {                 
                return selectedBlindLevel; 
            }
            set
            {
                // The raw string is stored even when empty. Only a non-empty value is parsed. For
                // example, "10/20" gives SmallBlind 10, BigBlind 20 and Ante 0, and unparsable
                // parts become 0.
                selectedBlindLevel = value;
                if (!String.IsNullOrEmpty(value))
                {
                    string[] blinds = value.Split('/');
                    SmallBlind = ParseInt(blinds[0]);
                    BigBlind = (1 < blinds.Length) ? ParseInt(blinds[1]) : 0;
                    Ante = (2 < blinds.Length) ? ParseInt(blinds[2]) : 0;
                    // Players are re-seated before the notification, so listeners already see the
                    // new amounts.
                    UpdatePlayerPositions();
                }
                RaisePropertyChanged("SelectedBlindLevel");
            }
        }

        /// <summary>
        /// When true, no seat posts a small blind. InitializePlayers sets it when the source hand
        /// has no PostedSB line.
        /// </summary>
        bool smallBlindEliminated;
        public bool SmallBlindEliminated
        {
            get
            {
                return smallBlindEliminated;
            }
            set
            {
                smallBlindEliminated = value;
                // UpdatePlayerPositions shifts the labels. UpdateBlindPlayers then reassigns the
                // amounts to the last two seats under the new flag.
                UpdatePlayerPositions();
                UpdateBlindPlayers();
                RaisePropertyChanged("SmallBlindEliminated");
            }
        }

        /// <summary>
        /// The first player whose cards are non-empty and not "pick" (compared ignoring case), or
        /// null. SetPlayerHoleCards resets everyone else to "Pick", which keeps this to a single
        /// player.
        /// </summary>
        public PlayerInfo Hero
        {
            get
            {
                return players.Where(p => !String.IsNullOrEmpty(p.HoleCards) && 0 != String.Compare(p.HoleCards.ToLower(), "pick")).FirstOrDefault();
            }
        }

        public string GetPlayerHoleCards(int playerIndex)
        {
            // An index out of range answers with the "Pick" placeholder.
            if (0 > playerIndex || playerIndex >= players.Count)
                return "Pick";

            return players[playerIndex].HoleCards;
        }

        public void SetPlayerHoleCards(int playerIndex, string holeCards)
        {
            if (0 > playerIndex || playerIndex >= players.Count)
                return;

            // Giving one player cards resets every other player to "Pick", so only one hero
            // exists.
            for (int i = 0; i < players.Count; i++)
                if (i == playerIndex)
                    players[i].HoleCards = holeCards;
                else
                    players[i].HoleCards = "Pick";

            // The hero and everyone acting after them become Unknown.
            UpdatePlayerActions();

            RaisePropertyChanged("PlayersDataView");
        }

        /// <summary>
        /// Kept sorted in action order, UTG first and BB last, by UpdatePlayerPositions. Seat
        /// numbers are stored separately and need not follow the list order.
        /// </summary>
        List<PlayerInfo> players;

        public List<PlayerInfo> Players
        {
            get { return players; }
        }

        #region Add Player Button
        public int SelectedPlayerIndex
        {
            get { return selectedPlayerIndex; }
            set 
            {
                selectedPlayerIndex = value;
                RaisePropertyChanged("SelectedPlayerIndex");
            }
        }

        /// <summary>
        /// Replaces every player with a fresh one per stack. For example, {1500, 2000} gives
        /// "Player 1" in seat 1 with 1500 and "Player 2" in seat 2 with 2000. All start with "Pick"
        /// and Fold, and re-seating then orders them by position. A tournament tag must be
        /// selected.
        /// </summary>
        public void UpdatePlayerStacks(int[] stacks)
        {
            Players.Clear();
            for(int i = 0; i < stacks.Length; i++)
            {
                Players.Add(new PlayerInfo() { Name = "Player " + (i + 1), Seat = i + 1, Stack = stacks[i], HoleCards = "Pick", Ante = Ante, Action = PlayerActionType.Fold, ActionAmount = 0 });
            }
            UpdatePlayerPositions();

            // With TableSize 9 and 9 players, adding is disabled. With MinimumTableSize 2 and 2
            // players, deleting is disabled.
            AddPlayerEnabled = SelectedTournamentTag.TableSize > Players.Count;
            DeletePlayerEnabled = (SelectedTournamentTag.MinimumTableSize < Players.Count);
        }

        bool addPlayerEnabled;
        public bool AddPlayerEnabled
        {
            get 
            {
                return addPlayerEnabled;
            }
            set
            {
                addPlayerEnabled = value;
                RaisePropertyChanged("AddPlayerEnabled");
            }
        }

        bool deletePlayerEnabled;
        public bool DeletePlayerEnabled
        {
            get 
            {
                return deletePlayerEnabled;
            }
            set
            {
                deletePlayerEnabled = value;
                RaisePropertyChanged("DeletePlayerEnabled");
            }
        }

        public void AddPlayer()
        {            
            // With Count players before adding, the new name is "Player Count+1". The stack defaults
            // to 1500 when the tag has no starting stack.
            PlayerInfo player = new PlayerInfo 
            {
                Name = "Player " + (Players.Count + 1),
                Stack = (SelectedTournamentTag.StartingStackSize == null) ? 1500 : SelectedTournamentTag.StartingStackSize.Value,
                HoleCards = "Pick",
            };

            Players.Add(player);
        
            // Re-seating gives the new player a position, the ante and the blind bookkeeping.
            UpdatePlayerPositions();

            AddPlayerEnabled = SelectedTournamentTag.TableSize > Players.Count;
            DeletePlayerEnabled = (SelectedTournamentTag.MinimumTableSize < Players.Count);
        }

        public void DeletePlayer(int playerIndex)
        {
            if (0 > playerIndex || playerIndex >= Players.Count)
                return;

            // The hero's cards are remembered before removal. If the hero is the one removed, Hero
            // becomes null and the cards go to the player now at the same index, or to the last
            // player when the removed one was last. For example, deleting index 5 of 6 hands them
            // to index 4.
            string holeCards = (null != Hero) ? Hero.HoleCards : "";
            Players.RemoveAt(playerIndex);
            UpdatePlayerPositions();
            if (null == Hero)
                SetPlayerHoleCards((playerIndex >= Players.Count) ? Players.Count - 1 : playerIndex, holeCards);

            AddPlayerEnabled = SelectedTournamentTag.TableSize > Players.Count;
            DeletePlayerEnabled = (SelectedTournamentTag.MinimumTableSize < Players.Count);
        }
        #endregion

        #region Move Up/Down Buttons
        /// <summary>
        /// Moving the first player wraps it to the end (the BB slot) with no seat exchange. Any
        /// other player swaps list places and seat numbers with the one before it. Returns the new
        /// index, or -1 for an invalid index.
        /// </summary>
        public int MovePlayerUp(int playerIndex)
        {
            if (0 > playerIndex || playerIndex >= players.Count)
                return -1;

            PlayerInfo player = players[playerIndex];

            players.RemoveAt(playerIndex);
            int newPlayerIndex = -1;
            if (0 == playerIndex)
            {
                players.Add(player);
                newPlayerIndex = players.Count - 1;
            }
            else
            {
                players.Insert(playerIndex - 1, player);
                SwapPlayers(playerIndex - 1, playerIndex);
                newPlayerIndex = playerIndex - 1;
            }

            // The list ends are reassigned as SB and BB before positions are recomputed from the
            // player holding the big blind.
            UpdateBlindPlayers();
            UpdatePlayerPositions();
            return newPlayerIndex;
        }

        /// <summary>
        /// Moving the last player wraps it to the front with no seat exchange. Any other player
        /// moves one place later and exchanges seats with the player it passes. Returns the new
        /// index, or -1 for an invalid index.
        /// </summary>
        public int MovePlayerDown(int playerIndex)
        {
            if (0 > playerIndex || playerIndex >= players.Count)
                return -1;

            PlayerInfo player = players[playerIndex];

            players.RemoveAt(playerIndex);
            int newPlayerIndex = -1;
            if (playerIndex == players.Count)
            {
                players.Insert(0, player);
                newPlayerIndex = 0;
            }
            else if (playerIndex == players.Count - 1)
            {
                players.Add(player);
                SwapPlayers(playerIndex, playerIndex + 1);
                newPlayerIndex = playerIndex + 1;

            }
            else
            {
                players.Insert(playerIndex + 1, player);
                SwapPlayers(playerIndex, playerIndex + 1);
                newPlayerIndex = playerIndex + 1;
            }

            UpdateBlindPlayers();
            UpdatePlayerPositions();
            return newPlayerIndex;
        }

        /// <summary>
        /// Exchanges only the seat numbers. The callers have already moved the list entries.
        /// </summary>
        private void SwapPlayers(int playerIndex1, int playerIndex2)
        {
            int tempSeat = players[playerIndex1].Seat;
            players[playerIndex1].Seat = players[playerIndex2].Seat;
            players[playerIndex2].Seat = tempSeat;
        }

        /// <summary>
        /// Clears every blind and then gives the small blind to the second-to-last player and the
        /// big blind to the last one. This relies on the list being in action order ending SB, BB,
        /// and needs at least two players.
        /// </summary>
        private void UpdateBlindPlayers()
        {
            foreach (PlayerInfo player in players)
            {
                player.SmallBlind = 0;
                player.BigBlind = 0;
            }
            if (!SmallBlindEliminated)
                players[players.Count - 2].SmallBlind = SmallBlind;
            else
                players[players.Count - 2].SmallBlind = 0;
            
            players[players.Count - 1].BigBlind = BigBlind;
        }
        #endregion

        /// <summary>
        /// Rebuilt on every read, so HandDate takes the current time each time.
        /// </summary>
        public XElement HandDetails
        {
            get
            {
                return ComputeHandDetails();
            }
        }

        /// <summary>
        /// Works on a deep copy of the template, so the template is never edited. The copy must
        /// contain a DetailLines element. Lines are written in hand order: seats, antes, blind
        /// posts, the deal, the hero's cards, then preflop actions.
        /// </summary>
        private XElement ComputeHandDetails()
        {
            XElement handDetails = new XElement(initialHandDetails);

            // Update hand summary
            handDetails.SetAttributeValue("SiteName", SelectedPokerSiteName);
            handDetails.SetAttributeValue("GameNumber", "1");
            handDetails.SetAttributeValue("PokerGame", "TexasHoldem");
            handDetails.SetAttributeValue("PokerGameType", "NLHoldem");

            // The level string must have at least "SB/BB". The big blind part is read
            // unconditionally.
            string[] blinds = SelectedBlindLevel.Split('/');

            handDetails.SetAttributeValue("BigBlindAmount", blinds[1]);
            handDetails.SetAttributeValue("SmallBlindAmount", blinds[0]);
            // A level without a third part is written as ante "0".
            handDetails.SetAttributeValue("Ante", (2 < blinds.Length) ? blinds[2] : "0");
            handDetails.SetAttributeValue("HandDate", DateTime.Now.ToString());
            handDetails.SetAttributeValue("TableName", "Custom");
            handDetails.SetAttributeValue("RealMoney", "True");
            handDetails.SetAttributeValue("IsTourney", "True");
            handDetails.SetAttributeValue("TourneyNumber", "1");
            handDetails.SetAttributeValue("Source", "Custom");
            handDetails.SetAttributeValue("TournamentTag", SelectedTournamentTag.Name);
            XElement detailLines = handDetails.Element("DetailLines");
            // Clears the old lines so only the current players are written.
            detailLines.RemoveAll();

            // Update player seats
            foreach (PlayerInfo player in players)
            {
                detailLines.Add(new XElement("DetailLine", new XAttribute("PlayerName", player.Name), new XAttribute("Action", "Seat"), new XAttribute("SeatNumber", player.Seat.ToString()), new XAttribute("StackSize", player.Stack.ToString())));
                // The button seat comes from the player labelled Button.
                if ("Button" == player.Position)
                    handDetails.SetAttributeValue("ButtonSeat", player.Seat.ToString());
                    
            }

            // With two players only SB and BB labels exist (when the small blind is posted), so
            // the first player after sorting, the SB, is written as the button.
            if (2 == players.Count)
                handDetails.SetAttributeValue("ButtonSeat", players[0].Seat.ToString());

            // Update post antes
            if (2 < blinds.Length)
            {
                foreach (PlayerInfo player in players)
                    detailLines.Add(new XElement("DetailLine", new XAttribute("PlayerName", player.Name), new XAttribute("Action", "PostedAnte"), new XAttribute("Amount", blinds[2])));
            }

            // Update post blinds
            foreach (PlayerInfo player in players)
            {
                // Posts follow the position labels. When the small blind is eliminated, no player
                // is labelled SB, so no PostedSB line is written.
                if ("SB" == player.Position)
                    detailLines.Add(new XElement("DetailLine", new XAttribute("PlayerName", player.Name), new XAttribute("Action", "PostedSB"), new XAttribute("Amount", blinds[0])));
                if ("BB" == player.Position)
                    detailLines.Add(new XElement("DetailLine", new XAttribute("PlayerName", player.Name), new XAttribute("Action", "PostedBB"), new XAttribute("Amount", blinds[1])));
            }

            detailLines.Add(new XElement("DetailLine", new XAttribute("Action", "DealingDownCards")));
            // Needs a hero, which Validate checks.
            detailLines.Add(new XElement("DetailLine", new XAttribute("PlayerName", Hero.Name), new XAttribute("Action", "HeroCards"), new XAttribute("Cards", Hero.HoleCards)));

            // Update player actions
            int currentBetSize = BigBlind;
            // Once the hero is reached, the hero and every later player are written as "Folds"
            // whatever their Action is.
            bool checksOrCallsOrFoldsOrRaisesStarted = false;
            foreach (PlayerInfo player in players)
            {
                if (!String.IsNullOrEmpty(player.HoleCards) && "pick" != player.HoleCards.ToLower())
                    checksOrCallsOrFoldsOrRaisesStarted = true;

                if (checksOrCallsOrFoldsOrRaisesStarted)
                {
                    detailLines.Add(new XElement("DetailLine", new XAttribute("PlayerName", player.Name), new XAttribute("Action", "Folds")));
                    continue;
                }

                // The chips left after forced bets. For example, stack 1500 with ante 10 and no
                // blind leaves 1490. A call is capped at this amount: a 600 bet against 400 left
                // is written as Calls 400.
                int playerStackAmount = player.Stack - player.Ante - player.SmallBlind - player.BigBlind;
                switch (player.Action)
                {
                    case PlayerActionType.Fold:
                        detailLines.Add(new XElement("DetailLine", new XAttribute("PlayerName", player.Name), new XAttribute("Action", "Folds")));
                        break;
                    case PlayerActionType.Check:
                        detailLines.Add(new XElement("DetailLine", new XAttribute("PlayerName", player.Name), new XAttribute("Action", "Checks")));
                        break;
                    case PlayerActionType.Bet:
                        detailLines.Add(new XElement("DetailLine", new XAttribute("PlayerName", player.Name), new XAttribute("Action", "Bets"), new XAttribute("Amount", player.ActionAmount.ToString())));
                        // A bet or raise becomes the amount later callers match. The starting
                        // amount is the big blind.
                        currentBetSize = player.ActionAmount;
                        break;
                    case PlayerActionType.Raise:
                        detailLines.Add(new XElement("DetailLine", new XAttribute("PlayerName", player.Name), new XAttribute("Action", "Raises"), new XAttribute("Amount", player.ActionAmount.ToString())));
                        currentBetSize = player.ActionAmount;
                        break;
                    case PlayerActionType.Call:
                        detailLines.Add(new XElement("DetailLine", new XAttribute("PlayerName", player.Name), new XAttribute("Action", "Calls"), new XAttribute("Amount", (currentBetSize < playerStackAmount) ? currentBetSize : playerStackAmount)));
                        break;
                    case PlayerActionType.AllIn:
                        // All-in is written as a raise of the whole remaining stack. Unknown
                        // actions write no line.
                        detailLines.Add(new XElement("DetailLine", new XAttribute("PlayerName", player.Name), new XAttribute("Action", "Raises"), new XAttribute("Amount", playerStackAmount)));
                        break;
                }
            }
            return handDetails;
        }

        #region Infrastructure

        /// <summary>
        /// The template must have a SiteName attribute. Round-tripping it through the EnumDisplayer
        /// turns it into the display name used in PokerSiteNames. Assigning the name starts the tag
        /// and blind cascade.
        /// </summary>
        private void InitializeProperties()
        {
            EnumDisplayer converter = new EnumDisplayer(typeof(PokerSiteType));
            PokerSiteType pokerSiteType = (PokerSiteType)converter.ConvertBack(initialHandDetails.Attribute("SiteName").Value, typeof(PokerSiteType), null, System.Globalization.CultureInfo.CurrentCulture);
            SelectedPokerSiteName = converter.Convert(pokerSiteType, typeof(string), null, System.Globalization.CultureInfo.CurrentCulture).ToString();

            // The player list is built after the blind level is set, so the ante and blind amounts
            // are already known.
            InitializePlayers();

            // These flags need a selected tournament tag.
            AddPlayerEnabled = SelectedTournamentTag.TableSize > players.Count;
            DeletePlayerEnabled = (SelectedTournamentTag.MinimumTableSize < players.Count);
        }
    
        /// <summary>
        /// Creates a player from each Seat line, in document order and with no cards. It then reads
        /// every line before DealingFlop to fill in blinds, antes, the hero's cards and the last
        /// preflop action per player. Every DetailLine must carry an Action attribute.
        /// </summary>
        private void InitializePlayers()
        {
            players = new List<PlayerInfo>();
            IEnumerable<XElement> playerSeats = initialHandDetails.Descendants("DetailLine").Cast<XElement>().Where(e => e.Attribute("Action").Value == "Seat");
            foreach (XElement playerSeat in playerSeats)
            {
                players.Add(new PlayerInfo { Seat = ParseInt(playerSeat.Attribute("SeatNumber").Value), Name = playerSeat.Attribute("PlayerName").Value, Stack = ParseInt(playerSeat.Attribute("StackSize").Value), HoleCards = "Pick" });
            }

            foreach (XElement detailLine in initialHandDetails.Descendants("DetailLine"))
            {
                if ("DealingFlop" == detailLine.Attribute("Action").Value)
                    break;
                
                if (null == detailLine.Attribute("PlayerName"))
                    continue;
                 
                // Lines are matched to players by name. Names with no Seat line are skipped.
                PlayerInfo player = players.Where(p => p.Name == detailLine.Attribute("PlayerName").Value).FirstOrDefault();
                if (null == player)
                    continue;

                switch (detailLine.Attribute("Action").Value)
                {
                    case "PostedBB":
                        player.BigBlind = ParseInt(detailLine.Attribute("Amount").Value);
                        break;
                    case "PostedSB":
                        player.SmallBlind = ParseInt(detailLine.Attribute("Amount").Value);
                        break;
                    case "PostedAnte":
                        player.Ante = ParseInt(detailLine.Attribute("Amount").Value);
                        break;
                    case "HeroCards":
                        player.HoleCards = detailLine.Attribute("Cards").Value;
                        break;
                    case "Folds":
                        player.Action = PlayerActionType.Fold;
                        player.ActionAmount = 0;
                        break;
                    case "Bets":
                        player.ActionAmount = ParseInt(detailLine.Attribute("Amount").Value);
                        // A bet that uses up the stack counts as all-in. For example, stack 1000,
                        // big blind 20 and a bet of 980 give 1000 >= 1000, so AllIn.
                        if (player.ActionAmount + player.SmallBlind + player.BigBlind + player.Ante >= player.Stack)
                            player.Action = PlayerActionType.AllIn;
                        else
                            player.Action = PlayerActionType.Bet;
                        break;
                    case "Calls":
                        player.Action = PlayerActionType.Call;
                        // Call amounts are not stored, because ComputeHandDetails recomputes them
                        // from the current bet size.
                        player.ActionAmount = 0;
                        break;
                    case "Raises":
                        player.ActionAmount = ParseInt(detailLine.Attribute("Amount").Value);
                        player.Action = ((player.ActionAmount + player.SmallBlind + player.BigBlind + player.Ante >= player.Stack) ? PlayerActionType.AllIn : PlayerActionType.Raise);
                        break;
                    default:
                        break;
                }                
            }

            PlayerInfo smallBlindPlayer = players.Where(p => p.SmallBlind > 0).FirstOrDefault();
            // A hand with no small-blind post marks the small blind as eliminated, and that setter
            // re-seats the players.
            if (smallBlindPlayer == null)
                SmallBlindEliminated = true;
            UpdatePlayerPositions();            
        }
        
        /// <summary>
        /// Parses through double so decimal text is accepted. Convert.ToInt32 rounds halves to
        /// even, so 12.5 gives 12 and 13.5 gives 14. Parsing uses the current culture, and any
        /// failure yields 0.
        /// </summary>
        private int ParseInt(string value)
        {
            try
            {
                return Convert.ToInt32(Convert.ToDouble(value));
            }
            catch { }
            return 0;
        }

        /// <summary>
        /// Sort keys for action order, from UTG first to BB last. The labels cover up to UTG+5,
        /// which is enough for tables of at most ten players.
        /// </summary>
        static Dictionary<string, int> SortedPositions = new Dictionary<string, int>() { { "UTG", 0 }, { "UTG+1", 1 }, { "UTG+2", 2 }, { "UTG+3", 3 }, { "UTG+4", 4 }, { "UTG+5", 5 }, { "CO", 6 }, { "Button", 7 }, { "SB", 8 }, { "BB", 9 } };
        /// <summary>
        /// The big blind is the first player with a posted big blind, or the last player if none
        /// has one. Each player's position is their distance before the big blind, wrapping around
        /// the list: 0 is BB, 1 is SB, 2 is Button, 3 is CO, and the rest count back to UTG. For
        /// example, with 6 players and the BB at index 5, index 4 is SB, 3 is Button, 2 is CO, 1 is
        /// UTG+1 and 0 is UTG.
        /// </summary>
        private void UpdatePlayerPositions()
        {
            if (null == players || 0 == players.Count)
                return;

            PlayerInfo bigBlindPlayer = players.Where(p => p.BigBlind > 0).FirstOrDefault();
            if (null == bigBlindPlayer)
                bigBlindPlayer = players[players.Count - 1];

            int bigBlindIndex = players.IndexOf(bigBlindPlayer);
            for (int i = 0; i < players.Count; i++)
            {
                PlayerInfo player = players[i];
                // Every player gets the level's ante.
                player.Ante = Ante;
                int position = bigBlindIndex - i;
                if (0 > position)
                    position += players.Count;
                // Without a small blind, the labels from SB onward shift one step. With 6 players,
                // index 4 becomes Button, 3 becomes CO, and 2, 1 and 0 become UTG+2, UTG+1 and
                // UTG.
                if (SmallBlindEliminated && 1 <= position)
                    position++;
                switch(position)
                {
                    case 0:
                        player.Position = "BB";
                        player.BigBlind = BigBlind;
                        break;
                    case 1:
                        player.Position = "SB";
                        player.SmallBlind = SmallBlind;
                        break;
                    case 2:
                        player.Position = "Button";
                        break;
                    case 3:
                        player.Position = "CO";
                        break;
                    default:
                        if (SmallBlindEliminated)
                            position--;
                        if (1 == players.Count - position)
                            player.Position = "UTG";
                        else
                            player.Position = "UTG+" + (players.Count - position - 1 ).ToString();
                        break;
                }                
            }
            // Reorders the list into action order. Blind amounts are then reassigned by list
            // position, and the actions are refreshed.
            players.Sort((first, second) => SortedPositions[first.Position] - SortedPositions[second.Position]);
            UpdateBlindPlayers();
            UpdatePlayerActions();
        }

        /// <summary>
        /// Walks the players in action order. The hero and every later player get Unknown. Earlier
        /// players keep their action, and any Unknown among them becomes Fold.
        /// </summary>
        private void UpdatePlayerActions()
        {
            bool checksOrCallsOrFoldsOrRaisesStarted = false;
            foreach (PlayerInfo player in Players)
            {
                if (!String.IsNullOrEmpty(player.HoleCards) && !player.HoleCards.ToLower().Contains("pick"))
                {
                    checksOrCallsOrFoldsOrRaisesStarted = true;
                    player.Action = PlayerActionType.Unknown;
                }
                else if (checksOrCallsOrFoldsOrRaisesStarted)
                    player.Action = PlayerActionType.Unknown;
                else if (player.Action == PlayerActionType.Unknown)
                    player.Action = PlayerActionType.Fold;
            }
        }
        
        private XElement DefaultCustomHand
        {
            get
            {
                // The last saved custom hand is preferred over the embedded default. Either
                // document must have a HandDetails root.
                string pathName = System.IO.Path.Combine(Folders.BradeBexFolder, "LastCustomHand.xml");
                XDocument doc = File.Exists(pathName) ? XDocument.Load(pathName) : XDocument.Parse(Properties.Resources.DefaultCustomHand, LoadOptions.None);                
                return doc.Element("HandDetails");
            }
        }

        /// <summary>
        /// Finds the edited row's player by its "seat" column and copies the name, stack and cards
        /// across. The seat and stack columns must hold ints. No notification is raised and actions
        /// are not recomputed.
        /// </summary>
        public void OnEditCommitted(object sender, DataGridItemEventArgs e)
        {
            DataRow row = ((System.Data.DataRowView)e.Item).Row;

            int seat = (int)row["seat"];
            PlayerInfo playerInfo = players.Where(p => p.Seat == seat).FirstOrDefault();            
            if (null == playerInfo)
                return;

            playerInfo.Name = row["player"].ToString();
            playerInfo.Stack = (int)row["stack"];
            playerInfo.HoleCards = row["cards"].ToString();
                
        }
        #endregion

        #region INotifyPropertyChanged Members

        public event PropertyChangedEventHandler PropertyChanged;
        protected virtual void RaisePropertyChanged(string propertyName)
        {
            if (PropertyChanged != null)
            {
                PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }
        #endregion

        /// <summary>
        /// Passes only when some player holds hole cards. On success the message is left empty.
        /// </summary>
        public bool Validate(ref string message)
        {
            message = String.Empty;
            if (null == Hero)
                message = "You must select the hero's hole cards. Click \"Pick\" to select a player's hole cards.";

            return String.IsNullOrEmpty(message);
        }

        /// <summary>
        /// Filled once from the folder's .CustomHand files, with each file's last write time and
        /// its name without the extension. It is then cached for the life of this object.
        /// </summary>
        List<SavedCustomHand> savedCustomHands;
        public List<SavedCustomHand> SavedCustomHands
        {
            get
            {
                if (null == savedCustomHands)
                {
                    savedCustomHands = new List<SavedCustomHand>();
                    string[] fileNames = Directory.GetFiles(SavedCustomHandsFolder, "*.CustomHand");
                    foreach (string filename in fileNames)
                        savedCustomHands.Add(new SavedCustomHand() { SavedTime = File.GetLastWriteTime(filename), Name = Path.GetFileNameWithoutExtension(filename) });
                }

                return savedCustomHands;
            }
        }

        public bool SavedHandsExist
        {
            get { return 0 < SavedCustomHands.Count; }
        }

        /// <summary>
        /// Writes the freshly computed hand to "name.CustomHand", overwriting any file of that
        /// name. Any exception is logged and gives false.
        /// </summary>
        public bool Save(string name)
        {
            bool result = false;

            try
            {
                XDocument doc = new XDocument();
                doc.Add(HandDetails);
                doc.Save(Path.Combine(SavedCustomHandsFolder, name + ".CustomHand"));           
                result = true;
            }
            catch (Exception exception)
            {
                HMLogger.Instance.Log(exception.Message);
            }

            return result;
        }

        public string LastOpenedHand { get; private set; }

        /// <summary>
        /// Clearing the three selections makes the cascade run again from the opened file's own
        /// attributes. The cleared site name also ensures the setter sees a change. LastOpenedHand
        /// is set only when loading succeeds. Any exception is logged and gives false.
        /// </summary>
        public bool Open(string name)
        {
            bool result = false;

            try
            {
                XDocument doc = XDocument.Load(Path.Combine(SavedCustomHandsFolder, name + ".CustomHand"));
                initialHandDetails = doc.Element("HandDetails");
                selectedPokerSiteName = null;
                selectedTournamentTagName = null;
                selectedBlindLevel = null;
                InitializeProperties();
                LastOpenedHand = name;                
                result = true;
            }
            catch (Exception exception)
            {
                HMLogger.Instance.Log(exception.Message);
            }

            return result;
        }

        /// <summary>
        /// The folder is created on demand on every read.
        /// </summary>
        string SavedCustomHandsFolder
        {
            get
            {
                string savedCustomHandsFolder = Path.Combine(Folders.BradeBexFolder, "CustomHands");
                if (!Directory.Exists(savedCustomHandsFolder))
                    Directory.CreateDirectory(savedCustomHandsFolder);
                return savedCustomHandsFolder;
            }
        }

        /// <summary>
        /// For example, site S, tag T, 6 players and a hero in CO holding "AsKs" give "S T, 6
        /// players, hero is CO with AsKs".
        /// </summary>
        public string DefaultName
        {
            get 
            {
                StringBuilder defaultName = new StringBuilder();

                defaultName.Append(SelectedPokerSiteName);
                defaultName.Append(" ");
                defaultName.Append(SelectedTournamentTagName);
                defaultName.Append(", ");
                defaultName.Append(Players.Count.ToString());
                defaultName.Append(" players");
                if (null != Hero)
                {
                    defaultName.Append(", hero is ");
                    defaultName.Append(Hero.Position);
                    defaultName.Append(" with ");
                    defaultName.Append(Hero.HoleCards);
                }
                else
                    defaultName.Append(", hero is undefined");

                return defaultName.ToString();
            }
        }
    }
}
