/*
 * Turns standardized XML hand histories into game objects and files each game under its tournament
 * in TournamentManager. The string overload wraps one HandDetails fragment in a HandHistories root
 * and hands it to the XDocument overload. That overload records each tournament's game count,
 * parses every HandDetails element through the private element overload, and then re-sorts by
 * start time only the tournaments whose count grew. The element overload keeps only tournament
 * no-limit Hold'em hands. It builds the seated players first, then walks the detail lines in
 * order. While doing so it tracks the street in a static field that every call shares and that
 * each hand resets.
 */
namespace BradeBex.Utilities
{
    using BelteLin.Infrastructure;
    using BelteLin.Infrastructure.Enums.Services.Poker;
    using BradeBex.Interfaces.Poker;
    using System;
    using System.Collections.Generic;
    using System.IO;
    using System.Linq;
    using System.Xml.Linq;

    public static class HMParser
    {
        /// <summary>
        /// Street under which action lines are recorded. It is reset to PreFlop at the start of
        /// each hand and moved forward by the DealingFlop, DealingTurn and DealingRiver lines.
        /// </summary>
        private static Street currentStreet;

        /// <summary>
        /// XElement.Parse throws on malformed XML, and nothing here catches that, so the exception
        /// reaches the caller.
        /// </summary>
        public static IGame ParseHandHistory(string standardizedHandHistory)
        {
            // Create the document.
            XDocument doc = new XDocument(
                new XDeclaration("1.0", "utf-8", "yes"));

            XElement handHistories = new XElement("HandHistories");
            doc.Add(handHistories);

            XElement handDetailsElement = XElement.Parse(standardizedHandHistory);
            handHistories.Add(handDetailsElement);

            return ParseHandHistory(doc);
        }

        /// <summary>
        /// Returns the game from the first HandDetails element that produced one, or null if none
        /// did. Every parsed game is still added to its tournament.
        /// </summary>
        public static IGame ParseHandHistory(XDocument handHistoriesDoc)
        {
            IGame newestGame = null;

            // The key joins the site id and the tournament name with "|". Counts are taken before
            // parsing, so the later pass can tell which tournaments gained games.
            System.Collections.Generic.Dictionary<string, int> gameCountPerTournament = new System.Collections.Generic.Dictionary<string, int>();
            foreach (var tournament in Poker.Tournaments.TournamentManager.Instance.Tournaments.Values)
            {
                gameCountPerTournament[tournament.PokerSiteID.ToString() + "|" + tournament.Name] = tournament.Games.Count;
            }

            IEnumerable<XElement> handDetails = from h in handHistoriesDoc.Descendants("HandDetails") select h;
            foreach (XElement handDetailsElement in handDetails)
            {
                IGame newGame = ParseHandHistory(handDetailsElement);
                if (newestGame == null)
                {
                    newestGame = newGame;
                }
            }

            // A tournament first created during parsing is missing from the snapshot, so
            // TryGetValue leaves gamesCount at 0 and that tournament is sorted if it has any
            // games.
            foreach (var tournament in Poker.Tournaments.TournamentManager.Instance.Tournaments.Values)
            {
                int gamesCount = 0;
                gameCountPerTournament.TryGetValue(tournament.PokerSiteID.ToString() + "|" + tournament.Name, out gamesCount);
                if (tournament.Games.Count > gamesCount)
                {
                    // Ascending by StartTime; games with equal start times compare as 0.
                    tournament.Games.Sort(new Comparison<IGame>(delegate(IGame a, IGame b)
                    {
                        if (a.StartTime < b.StartTime)
                        {
                            return -1;
                        }
                        else
                        {
                            if (a.StartTime > b.StartTime)
                            {
                                return 1;
                            }

                            return 0;
                        }
                    }));
                }
            }

            return newestGame;
        }

        /// <summary>
        /// Parses a single HandDetails element. It returns null when the element fails the game
        /// filter or when any exception is thrown before the game is stored, because the catch only
        /// logs.
        /// </summary>
        private static IGame ParseHandHistory(XElement handDetailsElement)
        {
            IGame newestGame = null;

            try
            {
                // The element is serialized and reloaded so the queries run on a standalone
                // document. Its Descendants include the root HandDetails element itself.
                var handHistory = handDetailsElement.ToString();
                currentStreet = Street.PreFlop;

                XDocument doc;
                using (StringReader sr = new StringReader(handHistory))
                {
                    doc = XDocument.Load(sr);
                }

                // If the PokerGame, PokerGameType or IsTourney attribute is missing, .Value
                // throws. The catch below turns that into a null result.
                var handDetails = from hd in doc.Descendants("HandDetails")
                                  where hd.Attribute("PokerGame").Value == "TexasHoldem" && hd.Attribute("PokerGameType").Value.Contains("NLHoldem") && hd.Attribute("IsTourney").Value == "True"
                                  select new
                                  {
                                      SiteName = hd.Attribute("SiteName"),
                                      TourneyNumber = hd.Attribute("TourneyNumber"),
                                      GameNumber = hd.Attribute("GameNumber"),
                                      HandDate = hd.Attribute("HandDate"),
                                      BigBlindAmount = hd.Attribute("BigBlindAmount"),
                                      SmallBlindAmount = hd.Attribute("SmallBlindAmount"),
                                      Ante = hd.Attribute("Ante")
                                  };

                // This query is deferred, so each foreach below enumerates the lines again. Any
                // attribute here may be null, but only PlayerName is null-checked before use.
                var detailLines = from d in doc.Descendants("DetailLine")
                                  select new
                                  {
                                      PlayerName = d.Attribute("PlayerName"),
                                      Action = d.Attribute("Action"),
                                      SeatNumber = d.Attribute("SeatNumber"),
                                      StackSize = d.Attribute("StackSize"),
                                      Cards = d.Attribute("Cards"),
                                      Amount = d.Attribute("Amount")
                                  };
                Poker.Games.Game newGame = null;
                bool isPreFlop;

                foreach (var hd in handDetails)
                {
                    newGame = new Poker.Games.Game();
                    newGame.Name = hd.GameNumber.Value;
                    // DateTime.Parse reads HandDate using the current culture's date format.
                    newGame.StartTime = DateTime.Parse(hd.HandDate.Value);
                    newGame.HandDetails = handDetailsElement;
                    if (hd.BigBlindAmount != null)
                    {
                        newGame.BigBlind = MathUtil.ParseInt(hd.BigBlindAmount.Value);
                    }

                    if (hd.SmallBlindAmount != null)
                    {
                        newGame.SmallBlind = MathUtil.ParseInt(hd.SmallBlindAmount.Value);
                    }

                    if (hd.Ante != null)
                    {
                        newGame.Ante = MathUtil.ParseInt(hd.Ante.Value);
                    }

                    // Load the players into the game.
                    foreach (var dl in detailLines)
                    {
                        // The first pass only registers seats, so the second pass can resolve
                        // every player name no matter where the line falls.
                        if ("Seat" == dl.Action.Value)
                        {
                            newGame.AddPlayer(dl.PlayerName.Value, MathUtil.ParseInt(dl.SeatNumber.Value), MathUtil.ParseInt(dl.StackSize.Value));
                        }
                    }

                    // isPreFlop stays false until the DealingDownCards line. Before that, Bet and
                    // Call lines count as forced posts and go to ParsePostedAmount, while other
                    // actions are dropped. After it, actions are recorded under currentStreet on
                    // every street.
                    isPreFlop = false;
                    foreach (var dl in detailLines)
                    {
                        IPlayer player = null;
                        // Lines without a PlayerName, or whose name matches no seated player, fall
                        // to the dealer-line switch below.
                        if (null != dl.PlayerName)
                        {
                            player = newGame.FindPlayerByName(dl.PlayerName.Value);
                        }

                        if (player != null)
                        {
                            switch (dl.Action.Value)
                            {
                                case "PostedAnte":
                                    // The chained assignment sets both the game's ante and this
                                    // player's ante to the posted amount.
                                    newGame.Ante = player.Ante = MathUtil.ParseInt(dl.Amount.Value);
                                    break;

                                case "PostedSB":
                                    newGame.SmallBlindPlayer = player;
                                    break;

                                case "PostedBB":
                                    newGame.BigBlindPlayer = player;
                                    break;

                                case "HeroCards":
                                    newGame.Hero = player;
                                    newGame.Hero.HoleCards = DeckUtil.CardStringToArray(dl.Cards.Value).ToArray();
                                    break;

                                case "Fold":
                                case "Folds":
                                    if (isPreFlop)
                                    {
                                        newGame.Actions[(int)currentStreet].Add(new Poker.Players.GamePlayerAction(player, ActionType.Fold, 0, currentStreet));
                                    }

                                    break;

                                case "Bet":
                                case "Bets":
                                    if (isPreFlop)
                                    {
                                        newGame.Actions[(int)currentStreet].Add(new Poker.Players.GamePlayerAction(
                                                                                    player,
                                                                                    ActionType.Bet,
                                                                                    MathUtil.ParseInt(dl.Amount.Value),
                                                                                    currentStreet));
                                    }
                                    else
                                    {
                                        ParsePostedAmount(newGame, player, MathUtil.ParseInt(dl.Amount.Value));
                                    }
                                    break;

                                case "Check":
                                case "Checks":
                                // A "Returned" line is recorded as a check with amount 0.
                                case "Returned":
                                    if (isPreFlop)
                                    {
                                        newGame.Actions[(int)currentStreet].Add(new Poker.Players.GamePlayerAction(player, ActionType.Check, 0, currentStreet));
                                    }

                                    break;

                                case "Call":
                                case "Calls":
                                    if (isPreFlop)
                                    {
                                        newGame.Actions[(int)currentStreet].Add(new Poker.Players.GamePlayerAction(player, ActionType.Call, MathUtil.ParseInt(dl.Amount.Value), currentStreet));
                                    }
                                    else
                                    {
                                        ParsePostedAmount(newGame, player, MathUtil.ParseInt(dl.Amount.Value));
                                    }

                                    break;

                                case "Raise":
                                case "Raises":
                                    if (isPreFlop)
                                    {
                                        newGame.Actions[(int)currentStreet].Add(new Poker.Players.GamePlayerAction(player, ActionType.Raise, MathUtil.ParseInt(dl.Amount.Value), currentStreet));
                                    }

                                    break;
                            }
                        }
                        else
                        {
                            // Only dealing markers matter here: down cards start action recording,
                            // and the board cards advance the street.
                            switch (dl.Action.Value)
                            {
                                case "DealingDownCards":
                                    isPreFlop = true;
                                    break;

                                case "DealingFlop":
                                    currentStreet = Street.Flop;
                                    break;

                                case "DealingTurn":
                                    currentStreet = Street.Turn;
                                    break;

                                case "DealingRiver":
                                    currentStreet = Street.River;
                                    break;

                                default:
                                    break;
                            }
                        }
                    }

                    // Remove players that are sitting out.
                    var sittingOutPlayers = newGame.Players.Where(p => p.FirstAction.ActionType == ActionType.None
                                                            && p.Ante == 0
                                                            && p.Blind == 0
                                                            && p.Stack > (p.Blind + p.Ante)
                                                            && p != newGame.BigBlindPlayer).ToArray();
                    // A player is removed when they have no first action, no ante and no blind.
                    // Because Blind and Ante are 0, the stack test reduces to Stack > 0, and the
                    // big blind is kept. ToArray is called first so that Players is not changed
                    // while it is being enumerated.
                    foreach (var p in sittingOutPlayers)
                    {
                        // Remove the player.
                        newGame.Players.Remove(p);
                        // Set once for each removed player, so it ends up true if at least one
                        // player was removed.
                        newGame.HasPlayersSittingOut = true;
                    }

                    // The tournament is looked up by site type, which comes from SiteName, and by
                    // tourney number. The game and the tournament are then linked in both
                    // directions.
                    PokerSiteType pokerSiteType = EnumMethods.SiteTypeFromName(hd.SiteName.Value);
                    var tournament = Poker.Tournaments.TournamentManager.Instance.GetTournament(pokerSiteType, hd.TourneyNumber.Value);
                    tournament.Games.Add(newGame);
                    newGame.Tournament = tournament;

                    // Only the first game of this element is returned.
                    if (newestGame == null)
                    {
                        newestGame = newGame;
                    }
                }
            }
            catch (Exception ex)
            {
                // Both the message and the stack trace are logged. A game added to a tournament
                // before the throw stays there.
                HMLogger.Instance.Log(ex.Message);
                HMLogger.Instance.Log(ex.StackTrace);
            }

            return newestGame;
        }

        /// <summary>
        /// Infers forced posts from amounts seen before the cards are dealt. The first post by a
        /// player with no recorded ante sets that player's ante, capped at the game ante: with an
        /// ante of 25, a post of 10 gives 10 and a post of 50 gives 25. Otherwise the first
        /// unassigned poster becomes the small blind, the next becomes the big blind, and later
        /// posts are ignored.
        /// </summary>
        private static void ParsePostedAmount(IGame game, IPlayer player, int amount)
        {
            // Posting phase before the cards are dealt.
            if (game.Ante > 0 && player.Ante == 0)
            {
                player.Ante = game.Ante < amount ? game.Ante : amount;
            }
            else if (game.SmallBlindPlayer == null)
            {
                game.SmallBlindPlayer = player;
            }
            else if (game.BigBlindPlayer == null)
            {
                game.BigBlindPlayer = player;
            }
        }
    }
}
