/*
 * Turns a hand-history XML export into tournament descriptions and `Game` objects. Both public
 * parsers load the text the same way and keep only `HandDetails` elements whose attributes match
 * fixed string values. `ParseGames` reads each hand's `DetailLine` children in two passes: the
 * first seats players, the second attaches blinds, hero cards and actions to those players. Site
 * names are mapped to site IDs through the injected site manager.
 */
using System;
using System.Collections;
using System.IO;
using System.Linq;
using System.Xml;
using System.Xml.Linq;
using BradeBex.General;


namespace BradeBex
{
	internal class HEMXmlParser : IParser
	{
		private IPokerSiteManager _pokerSiteManager;
		private Options _options;

		public HEMXmlParser(IPokerSiteManager pokerSiteManager, Options options)
		{
			_pokerSiteManager = pokerSiteManager;
			_options = options;
		}

		/// <summary>
		/// DTDs are parsed, but with no resolver nothing outside the text is fetched.
		/// Whitespace-only nodes are dropped from the tree.
		/// </summary>
		private static XDocument LoadDocument(TextReader textReader)
		{
			XmlReaderSettings settings = new XmlReaderSettings();
			settings.DtdProcessing = DtdProcessing.Parse;
			settings.XmlResolver = null;
			settings.IgnoreWhitespace = true;
			using (XmlReader reader = XmlReader.Create(textReader, settings))
			{
				return XDocument.Load(reader);
			}
		}

		#region IParser Members

		/// <summary>
		/// Returns true for every input, so this parser claims any text offered to it.
		/// </summary>
		public override bool CanParse(Options options, string text)
		{
            return true;
		}

		/// <summary>
		/// Keys are the parsed tourney numbers and values are the site name, a space and the
		/// number. For example, `SiteName` "Site" with `TourneyNumber` "123" stores key 123 as
		/// "Site 123".
		/// </summary>
		public override Hashtable ParseDescriptions(string text)
		{
            Hashtable hashtable = new Hashtable();
            StringReader textReader;
            using(textReader = new StringReader(text))
            {
                XDocument hamPokerDoc = LoadDocument(textReader);

                // A `HandDetails` element with no `PokerGame` attribute throws on `.Value` here,
                // as does a matching hand with no `SiteName` or `TourneyNumber` attribute in the
                // loop below.
                var tourneys = from hd in hamPokerDoc.Descendants("HandDetails") where
                                   hd.Attribute("PokerGame").Value == "TexasHoldem"
                               select new { SiteName = hd.Attribute("SiteName"), TourneyNumber = hd.Attribute("TourneyNumber") };

                foreach (var tourney in tourneys)
                {
                    // Many hands share one tourney, so the indexer overwrites rather than adding a
                    // duplicate, leaving one entry per number. A non-numeric number throws
                    // `FormatException`.
                    hashtable[int.Parse(tourney.TourneyNumber.Value)] = (tourney.SiteName.Value + " " + tourney.TourneyNumber.Value);
                }

                return hashtable;
            }
		}

		public override ArrayList ParseGames(string tournamentID, Options options, string text)
		{
            ArrayList games = new ArrayList();
            StringReader textReader;
            using (textReader = new StringReader(text))
            {
                XDocument hamPokerDoc = LoadDocument(textReader);

                // All three comparisons are exact and case-sensitive, so "true" instead of "True"
                // excludes the hand.
                var handDetails = from hd in hamPokerDoc.Descendants("HandDetails")
                                   where hd.Attribute("PokerGame").Value == "TexasHoldem" &&
                                   hd.Attribute("PokerGameType").Value == "NLHoldem" &&
                                   hd.Attribute("IsTourney").Value == "True"
                                        select new 
                                        { 
                                            SiteName = hd.Attribute("SiteName"),
                                            TourneyNumber = hd.Attribute("TourneyNumber"), 
                                            GameNumber = hd.Attribute("GameNumber"),
                                            BigBlindAmount = hd.Attribute("BigBlindAmount"), 
                                            SmallBlindAmount = hd.Attribute("SmallBlindAmount"), 
                                            Ante = hd.Attribute("Ante"),
                                            Hand = hd
                                        };

                foreach (var handDetailInfo in handDetails)
                {
                    Game game = new Game(_pokerSiteManager, _options);
                    game.SiteID = _pokerSiteManager.HEMPokerSiteIDToSNGWIZPokerSiteID(handDetailInfo.SiteName.Value);
                    game.TournamentID = handDetailInfo.TourneyNumber.Value;
                    game.Name = handDetailInfo.GameNumber.Value;
                    // Each blind and the ante are optional. When an attribute is absent, the
                    // `Game` keeps whatever value its constructor gave it.
                    if (handDetailInfo.BigBlindAmount != null)
                    {
                        game.BigBlind = int.Parse(handDetailInfo.BigBlindAmount.Value);
                    }
                    if (handDetailInfo.SmallBlindAmount != null)
                    {
                        game.SmallBlind = int.Parse(handDetailInfo.SmallBlindAmount.Value);
                    }
                    if (handDetailInfo.Ante != null)
                    {
                        game.Ante = int.Parse(handDetailInfo.Ante.Value);
                    }

                    // A deferred query, so each foreach below runs it again over this hand.
                    var detailLines = from d in handDetailInfo.Hand.Descendants("DetailLine")
                                    select new 
                                    {
                                        PlayerName = d.Attribute("PlayerName"),
                                        Action = d.Attribute("Action"),
                                        SeatNumber = d.Attribute("SeatNumber"),
                                        StackSize = d.Attribute("StackSize"),
                                        Cards = d.Attribute("Cards"),
                                        Amount = d.Attribute("Amount")
                                    };

                    // The first pass adds every seated player before any action is read. Because
                    // of this, `FindPlayerByID` in the second pass finds a player even if an
                    // action line comes before that player's `Seat` line.
                    foreach (var detailLine in detailLines)
                    {
                        if ("Seat" == detailLine.Action.Value)
                        {
                            game.AddPlayer(detailLine.PlayerName.Value, int.Parse(detailLine.SeatNumber.Value), int.Parse(detailLine.StackSize.Value));
                        }
                    }

                    foreach (var detailLine in detailLines)
                    {
                        Player player = null;
                        // Lines without a `PlayerName` attribute and lines naming a player who was
                        // never seated are skipped.
                        if (detailLine.PlayerName != null)
                        {
                            player = game.FindPlayerByID(detailLine.PlayerName.Value);
                        }
                        if (player != null)
                        {
                            // Actions not listed here are ignored. `Folds` and `Raises` overwrite
                            // the player's single `Action`, so it ends up holding whichever of the
                            // two came last in the hand. For example, a raise followed by a fold
                            // leaves `Fold`, with the earlier raise amount still stored.
                            switch (detailLine.Action.Value)
                            {
                                case "PostedSB":
                                    game.SmallBlindPlayerID = player.Name;
                                    break;
                                case "PostedBB":
                                    game.BigBlindPlayerID = player.Name;
                                    break;
                                case "HeroCards":
                                    game.HeroPlayerID = player.Name;
                                    // The `Cards` string is split by `DeckUtil` into card values
                                    // and stored as an array.
                                    game.HeroHoleCards = DeckUtil.CardStringToArray(detailLine.Cards.Value).ToArray();
                                    break;
                                case "Folds":
                                    player.Action.Type = Action.ActionType.Fold;
                                    break;
                                case "Raises":
                                    player.Action.Type = Action.ActionType.Raise;
                                    player.Action.Amount = int.Parse(detailLine.Amount.Value);
                                    break;
                            }
                        }
                    }

                    games.Add(game);
                }
                return games;
            }
		}
		#endregion
	}
}
