/*
 * Turns one XML hand record into a list of DetailLine actions and hand-level fields. Import first
 * separates any description header, then loads the game XML and checks its required nodes and
 * attributes. It maps the game type code, works out tourney buy-ins, and walks players and rounds
 * in document order, building per-street and per-hand money totals. IncreaseBet, CallBet and
 * ZeroOutPlayerPutIn share those totals and LastBetValue, so they must run in event order with a
 * reset at each new street. Header values live in a static field, so one parsed description
 * carries its limit type and blinds into later hands of the same game and tourney flag. Tourney
 * hands finish with CheckTourneyFinishes, which adds finish, prize and bounty lines.
 */
using System;
using System.Xml;
using System.IO;
using System.Globalization;
using System.Collections.Generic;

namespace IxreTro
{
	public class MergeImporter : BaseImporter
	{
		/// <summary>
		/// Static, so it outlives each importer instance: StoreHeader replaces it and every later
		/// Import reads it. It starts as a default struct, so until a header is stored it matches
		/// only hands whose game and tourney flag equal the defaults.
		/// </summary>
		private static FileHeader LastHeader = new FileHeader();
		/// <summary>
		/// Hands whose HandDate is later than this cutoff report blind, bet and some raise amounts
		/// as street totals. The code then subtracts what the player already put in this street.
		/// </summary>
		private static DateTime Oct14Update = DateTime.ParseExact("20101014000000", "yyyyMMddHHmmss", new DateTimeFormatInfo());

		#region Class variables
		/// <summary>
		/// Tourney only: the sum of the listed balances plus every ante and blind amount added back
		/// in. CheckTourneyFinishes derives field size and table seats from it.
		/// </summary>
		decimal TotalStackSize = 0;
		/// <summary>
		/// Highest 1-based seat number seen among the players. CheckTourneyFinishes uses it to size
		/// the table when the stack total gives no exact match.
		/// </summary>
		int MaxSeatNumber = 0;
		/// <summary>
		/// Largest bet value on the current street. ZeroOutPlayerPutIn resets it, and ALL_IN uses
		/// it to decide between bet, raise and call.
		/// </summary>
		decimal LastBetValue = 0;
		decimal LastCalledBet = 0;
		/// <summary>
		/// Set only when an END_OF_GAME round is seen. Without it, Import returns SKIP_HAND.
		/// </summary>
		bool CompletedHand = false;
		/// <summary>
		/// Bounty part of the buy-in from GetBuyInInfo. It is shared out among pot winners in
		/// CheckTourneyFinishes and then added back onto HD.TourneyBuyin.
		/// </summary>
		decimal BountyValue = 0;
		/// <summary>
		/// Set when the room name contains "Double Up". It enables the extra finish and prize lines
		/// in CheckTourneyFinishes.
		/// </summary>
		bool DoubleOrNothing = false;
		/// <summary>
		/// True once the first preflop raise or all-in has been handled. That first one gets
		/// different amount adjustment from later ones.
		/// </summary>
		bool RaisedPreflop = false;
		List<string> BlindPosters = new List<string>();

        public static string SiteName
        {
            get { return "Merge"; }
        }

        public static int SiteID
        {
            get { return 19; }
        }

        public static string SiteShortName
        {
            get { return "MER"; }
        }

		#endregion

		#region Structs
		/// <summary>
		/// Values parsed from a description header. When the game and tourney flag match, they are
		/// copied into the hand's limit type and blinds.
		/// </summary>
		struct FileHeader
		{
			public PokerGame ThePokerGame;
			public PokerGameType ThePokerGameType;
			public bool IsTourney;
			public decimal BigBlindAmount;
			public decimal SmallBlindAmount;
		}
		#endregion

		public MergeImporter(string Hand) :base(Hand)
		{
		}

        /// <summary>
        /// Import treats a chunk that begins with this marker followed directly by '&lt;' as a
        /// header-only chunk rather than a hand.
        /// </summary>
        public static string HandSplitText
        {
            get { return "<game id="; }
        }

        /// <summary>
        /// Returns the text between `&lt;game id="` and the next quote; for example `&lt;game
        /// id="12-34"&gt;` gives "12-34", which Import later turns into "1234".
        /// </summary>
        public static String GetGameNumber(String Hand, String Filename)
        {
            return CommonFunctions.GetBetween(Hand, "<game id=\"", "\"");
        }

        public static string ProcessHand(string Hand, string Filename)
        {
            return new MergeImporter(Hand).ToString();
        }
		#region Main Import Function
		// ##########################################################

		protected override string Import()
		{
			#region Handsplit code long form
			// Every ampersand is dropped before loading, because a bare '&' is not valid XML and
			// XmlDocument.Load would throw on it.
			Hand = Hand.Replace("&", "");
			string FileHeader = "";
			// There are three cases. A header-only chunk is stored and the hand is emptied, so the
			// method returns SKIP_HAND. A chunk starting with the description has the header cut
			// out and stored now, so this hand uses it. Any other chunk has the header cut out but
			// stored only at the end, so this hand still uses the earlier header.
			if (Hand.StartsWith("<game id=<"))
			{
				// Replace removes every occurrence of the marker, leaving just the description
				// element to parse.
				FileHeader = Hand.Replace("<game id=", "");
				Hand = "";

				if (FileHeader != "")
					StoreHeader(FileHeader);
				// Clearing it here stops the deferred store near the end of Import from storing
				// the same header twice.
				FileHeader = "";
			}
			else if (Hand.StartsWith("<description"))
			{
				// GetBetween returns only the attribute text. Rebuilding the full element lets the
				// exact text be removed from the hand and parsed on its own.
				FileHeader = (CommonFunctions.GetBetween(Hand, "<description ", "/>"));
				if (FileHeader != "")
				{
					FileHeader = "<description " + FileHeader + "/>";
					Hand = Hand.Replace(FileHeader, "");
				}
				if (FileHeader != "")
					StoreHeader(FileHeader);
				FileHeader = "";
			}
			else
			{
				FileHeader = (CommonFunctions.GetBetween(Hand, "<description ", "/>"));
				if (FileHeader != "")
				{
					FileHeader = "<description " + FileHeader + "/>";
					Hand = Hand.Replace(FileHeader, "");
				}
			}

			// Nothing is left to parse once a header-only chunk has been consumed.
			if (Hand == "") return "SKIP_HAND";
			#endregion

			// Load Hand XML Document.
			XmlDocument xmlDoc = new XmlDocument();
			xmlDoc.Load(new StringReader(Hand));
			XmlElement root = xmlDoc.DocumentElement;

			// create a node object that we can use to loop through multiple tag names 
			// to find a specific tag.
			XmlNode XGame = root.SelectNodes("/game").Item(0);
			XmlNode XButtonSeat = root.SelectNodes("/game/players/@dealer").Item(0);
			XmlNodeList XPlayers = root.SelectNodes("/game/players/player");
			XmlNodeList XRounds = root.SelectNodes("/game/round");


			// Missing structure (game node, dealer, players, rounds) gives SKIP_HAND. Missing
			// attributes or a play-money game give INVALID_GAME.
			if (XGame == null) return "SKIP_HAND";
			if (XButtonSeat == null) return "SKIP_HAND";
			if (XPlayers.Count == 0) return "SKIP_HAND";
			if (XRounds.Count == 0) return "SKIP_HAND";
			if (XGame.Attributes["id"] == null) return "INVALID_GAME";
			if (XGame.Attributes["starttime"] == null) return "INVALID_GAME";
			if (XGame.Attributes["numholecards"] == null) return "INVALID_GAME";
			if (XGame.Attributes["gametype"] == null) return "INVALID_GAME";
			if (XGame.Attributes["realmoney"] == null) return "INVALID_GAME";
			if (XGame.Attributes["data"] == null) return "INVALID_GAME";
			if (XGame.Attributes["realmoney"].Value != "true") return "INVALID_GAME";

			#region Poker Game Determination
			// Only these codes are accepted. The limit type set here is a default that a matching
			// stored header overrides just below.
			switch (XGame.Attributes["gametype"].Value)
			{
				case "2": //Texas Holdem No Limit
					HD.IsTourney = false;
					HD.ThePokerGame = PokerGame.TexasHoldem;
					HD.ThePokerGameType = PokerGameType.NLHoldem;
					break;
				case "9": //Omaha Pot Limit
					HD.IsTourney = false;
					HD.ThePokerGame = PokerGame.Omaha;
					HD.ThePokerGameType = PokerGameType.PLHoldem;
					break;
				case "23": //Texas Holdem No Limit Tourney
					HD.IsTourney = true;
					HD.ThePokerGame = PokerGame.TexasHoldem;
					HD.ThePokerGameType = PokerGameType.NLHoldem;
					break;
				case "25": //Omaha Pot Limit
					HD.IsTourney = true;
					HD.ThePokerGame = PokerGame.Omaha;
					HD.ThePokerGameType = PokerGameType.PLHoldem;
					break;
				case "35": //Omaha High/Low Split Eight or better Heads Up Pot Limit
					HD.IsTourney = false;
					HD.ThePokerGame = PokerGame.OmahaHiLo;
					HD.ThePokerGameType = PokerGameType.PLHoldem;
					break;
				case "37": //Omaha High/Low Split Eight or better Heads Up Pot Limit - Tournament
					HD.IsTourney = true;
					HD.ThePokerGame = PokerGame.OmahaHiLo;
					HD.ThePokerGameType = PokerGameType.PLHoldem;
					break;
				default:
					return "INVALID_GAME";
			}

			// Limit type and blinds come from the last stored header when its game and tourney
			// flag match. The blind amounts may still grow later when posted blinds exceed them.
			if (LastHeader.ThePokerGame == HD.ThePokerGame &&
				LastHeader.IsTourney == HD.IsTourney)
			{
				HD.ThePokerGameType = LastHeader.ThePokerGameType;
				HD.SmallBlindAmount = LastHeader.SmallBlindAmount;
				HD.BigBlindAmount = LastHeader.BigBlindAmount;
			}
			#endregion

			#region General Hand Details
			HD.SiteName = SiteName;
			// Dashes are stripped so the game number is digits only, for example "12-34" becomes
			// "1234".
			HD.GameNumber = XGame.Attributes["id"].Value.Replace("-", "");
			HD.IsRealMoney = true;
			HD.HandDate = GetStartDateFromSerial(XGame.Attributes["starttime"].Value);
			// Seats are 0-based in the XML and 1-based here, so dealer="0" gives ButtonSeat 1;
			// players and action seat indexes get the same +1.
			HD.ButtonSeat = int.Parse(XButtonSeat.Value) + 1;
			// Index 1 of the '|'-separated data holds the table or room name and index 2 the
			// tourney number. Fewer fields make those reads throw.
			string[] gamedatafields = XGame.Attributes["data"].Value.Split('|');
			HD.TableName = CommonFunctions.FixTableName(gamedatafields[1]);
			#endregion

			#region Tourney Handling
			// If this is a tourney hand, we have to parse out the buyin amounts in case we don't have
			// another hand with a history file.
			if (HD.IsTourney)
			{
				// A "Turbo" name sets speed 1; every other tourney gets speed 2.
				if (HD.TableName.Contains("Turbo"))
					HD.TourneySpeed = 1;
				else
					HD.TourneySpeed = 2;
				string tablename = gamedatafields[1];
				if (tablename.Contains("$"))
				{
					// The "$amount Guaranteed" span is cut out so the guarantee is not read as the
					// buy-in. For example, "$500 Guaranteed $5 Bounty" has indexes 0 and 5,
					// removes 15 characters and leaves " $5 Bounty".
					if (tablename.Contains("Guaranteed"))
						if (tablename.IndexOf('$') < tablename.IndexOf("Guaranteed"))
							tablename = tablename.Remove(tablename.IndexOf('$'), tablename.IndexOf("Guaranteed") - tablename.IndexOf('$') + 10);

					if (tablename.Contains("$"))
					{
						// GetBuyInInfo returns buy-in, bounty and entry fee, in that order. Each
						// is 0 when no amount could be parsed.
						decimal[] buyInInfo = GetBuyInInfo(tablename);
						HD.TourneyBuyin = buyInInfo[0];
						BountyValue = buyInInfo[1];
						HD.TourneyEntryFee = buyInInfo[2];
					}
				}

				if (gamedatafields[1].Contains("Double Up"))
					DoubleOrNothing = true;

				// These fallbacks run only when no buy-in was parsed. For the three named formats,
				// the first word of the table name minus its leading '$' is taken as the buy-in,
				// for example "$5 ..." gives 5.
				if (HD.TourneyBuyin == 0)
				{
					if (HD.TableName.Contains("All-In or Fold"))
						HD.TourneyBuyin = decimal.Parse(HD.TableName.Split()[0].TrimStart('$'));
					else if (HD.TableName.Contains("Bounty"))
						HD.TourneyBuyin = decimal.Parse(HD.TableName.Split()[0].TrimStart('$'));
					else if (HD.TableName.Contains("Double Up"))
						HD.TourneyBuyin = decimal.Parse(HD.TableName.Split()[0].TrimStart('$'));
					else if (HD.TableName.Contains("Freeroll"))
						HD.TourneyBuyin = .01M;
					else
					{
						bool turbo = (HD.TourneySpeed == 1);

						// The lookup key is the room name with " Room" removed and anything from "
						// - " cut off, for example "Dolphin Room - Turbo" becomes "Dolphin".
						string roomName = gamedatafields[1].Replace(" Room", "");
						if (roomName.Contains(" - "))
						{
							roomName = roomName.Substring(0, roomName.IndexOf(" - "));
						}

						// The values here are totals including the fee; the fee is split off
						// below. Where turbo is chosen, turbo rooms get the lower total.
						switch (roomName)
						{
							case "Fast":
							case "Dollar":
								HD.TourneyBuyin = .6M;
								break;
							case "Bandicoot":
								HD.TourneyBuyin = 1.1M;
								break;
							case "Dolphin":
							case "Goldfish":
							case "Gopher":
							case "Hyena":
							case "Meerkat":
							case "Mongoose":
							case "Mouse":
							case "Rabbit":
							case "Squirrel":
							case "Warthog":
								HD.TourneyBuyin = 2.2M;
								break;
							case "Rattlesnake":
								HD.TourneyBuyin = turbo ? 5.25M : 5.75M;
								break;
							case "Bilby":
							case "Mink":
							case "Shrew":
							case "Zebra":
								HD.TourneyBuyin = turbo ? 5.25M : 7.25M;
								break;
							case "Beaver":
							case "Capybara":
							case "Cassowary":
							case "Crocodile":
							case "Echidna":
							case "Leopard":
							case "Otter":
							case "Platypus":
							case "Racoon":
							case "Wolverine":
								HD.TourneyBuyin = 5.5M;
								break;
							case "Cobra":
							case "Emu":
							case "Rhino":
							case "Toucan":
							case "Turkey":
								HD.TourneyBuyin = turbo ? 10.5M : 11.5M;
								break;
							case "Fox":
								// The choice depends on the limit type, which at this point comes
								// from the stored header.
								if (HD.ThePokerGameType == PokerGameType.LIMHoldem)
									HD.TourneyBuyin = turbo ? 11M : 11.5M;
								else
									HD.TourneyBuyin = turbo ? 10.5M : 11.5M;
								break;
							case "Alpaca":
							case "Anteater":
							case "Badger":
							case "Eagle":
							case "Ferret":
							case "Monkey":
							case "Wallaby":
							case "Wildebeest":
								HD.TourneyBuyin = 11M;
								break;
							case "Boar":
							case "Cougar":
							case "Gorilla":
							case "Iguana":
							case "Kookaburra":
							case "Puma":
							case "Wombat":
								HD.TourneyBuyin = turbo ? 21 : 23;
								break;
							case "Armadillo":
							case "Bobcat":
							case "Caiman":
							case "Orangutan":
							case "Lizard":
							case "Ox":
							case "Axolotyl":
								HD.TourneyBuyin = 22M;
								break;
							case "Condor":
							case "Grizzly":
								HD.TourneyBuyin = turbo ? 31.5M : 34.5M;
								break;
							case "Bison":
								HD.TourneyBuyin = 33M;
								break;
							case "Dingo":
							case "Hippo":
							case "Piranha":
							case "Tiger":
							case "Elk":
								HD.TourneyBuyin = turbo ? 52.5M : 57.5M;
								break;
							case "Jaguar":
							case "Komodo":
							case "Alligator":
								HD.TourneyBuyin = 55M;
								break;
							case "Anaconda":
							case "Bunyip":
							case "Elephant":
							case "Panda":
							case "Walrus":
							case "Dragon":
								HD.TourneyBuyin = turbo ? 104.5M : 114.5M;
								break;
							case "Razorback":
								HD.TourneyBuyin = 108.5M;
								break;
							case "Bear":
							case "Buffalo":
								if (HD.ThePokerGameType == PokerGameType.LIMHoldem)
									HD.TourneyBuyin = 55M;
								else
									HD.TourneyBuyin = turbo ? 209M : 229M;
								break;
							case "Panther":
								if (HD.ThePokerGame == PokerGame.TexasHoldem)
									HD.TourneyBuyin = turbo ? 312M : 342M;
								else
									HD.TourneyBuyin = 11M;
								break;
							case "Lion":
								HD.TourneyBuyin = turbo ? 520M : 570M;
								break;
							case "Great White Shark":
								HD.TourneyBuyin = turbo ? 1030M : 1130M;
								break;
							case "T-Rex":
								HD.TourneyBuyin = turbo ? 2040M : 2240M;
								break;
							case "Fox Nightly":
								HD.TourneyBuyin = turbo ? 5080M : 5580M;
								break;
							// An unknown room name falls back to the shared default total buy-in.
							default:
								HD.TourneyBuyin = CommonFunctions.DefaultTourneyTotalBuyin;
								break;
						}
					}

					// A zero total uses the default total minus the default rake as the buy-in and
					// the rake as the fee.
					if (HD.TourneyBuyin == 0)
					{
						HD.TourneyBuyin = CommonFunctions.DefaultTourneyTotalBuyin - CommonFunctions.DefaultTourneyRake;
						HD.TourneyEntryFee = CommonFunctions.DefaultTourneyRake;
					}
					else
					{
						// The fee is looked up from the total, and unlisted totals use total/11.
						// For example, 5.5 gives fee 0.5 and buy-in 5.0, 0.6 gives 0.1 and 0.5,
						// and 23 gives 1 and 22.
						if (HD.TourneyBuyin == .6M)
							HD.TourneyEntryFee = .1M; //Fast $.60 Room
						else if (HD.TourneyBuyin == 5.25M || HD.TourneyBuyin == 7.25M)
							HD.TourneyEntryFee = .25M; //Rattlesnake, Bilby Room
						else if (HD.TourneyBuyin == 10.5M || HD.TourneyBuyin == 11.5M)
							HD.TourneyEntryFee = .5M; //Turbo/Normal Cobra, Emu, Rhino
						else if (HD.TourneyBuyin == 21M || HD.TourneyBuyin == 23M)
							HD.TourneyEntryFee = 1M; //Boar Room
						else if (HD.TourneyBuyin == 31.5M || HD.TourneyBuyin == 34.5M)
							HD.TourneyEntryFee = 1.5M; //Condor Room
						else if (HD.TourneyBuyin == 52.5M || HD.TourneyBuyin == 57.5M)
							HD.TourneyEntryFee = 2.5M; //Dingo Room
						else if (HD.TourneyBuyin == 104.5M || HD.TourneyBuyin == 114.5M)
							HD.TourneyEntryFee = 4.5M; //Elephant Rm
						else if (HD.TourneyBuyin == 209M || HD.TourneyBuyin == 229M)
							HD.TourneyEntryFee = 9M; //Buffalo Rm
						else if (HD.TourneyBuyin == 312M || HD.TourneyBuyin == 342M)
							HD.TourneyEntryFee = 12M; //Panther No Limit
						else if (HD.TourneyBuyin == 520M || HD.TourneyBuyin == 570M)
							HD.TourneyEntryFee = 20M; //Lion Rm
						else if (HD.TourneyBuyin == 1030M || HD.TourneyBuyin == 1130M)
							HD.TourneyEntryFee = 30M; //Great White Shark Rm
						else if (HD.TourneyBuyin == 2040M || HD.TourneyBuyin == 2240M)
							HD.TourneyEntryFee = 40M; //T-Rex Rm
						else if (HD.TourneyBuyin == 5080M || HD.TourneyBuyin == 5580M)
							HD.TourneyEntryFee = 80M; //Fox Nightly
						else
							HD.TourneyEntryFee = HD.TourneyBuyin / 11;

						// Turns the total into the net buy-in now that the fee is known.
						HD.TourneyBuyin = HD.TourneyBuyin - HD.TourneyEntryFee;
					}
				}

				// The name sets the tourney seat count here. CheckTourneyFinishes later resets it
				// from the stack total or the highest seat.
				if (HD.TableName.Contains("Heads Up"))
					HD.MaxTableSeats = 2;
				else if (HD.TableName.Contains("6 Handed"))
					HD.MaxTableSeats = 6;
				else
					HD.MaxTableSeats = 10;
				HD.TourneyTables = 1;
				HD.TourneyNumber = gamedatafields[2].Replace("-", "");
			}
			else
				HD.MaxTableSeats = 2;
			#endregion

			#region Process Players
			foreach (XmlNode XPlayer in XPlayers)
			{
				PlayerSeat TheSeat = new PlayerSeat();

				TheSeat.PlayerName = XPlayer.Attributes["nickname"].Value;
				TheSeat.SeatNumber = int.Parse(XPlayer.Attributes["seat"].Value) + 1;
				// The "$" is stripped so decimal.Parse accepts the balance.
				TheSeat.StackSize = decimal.Parse(XPlayer.Attributes["balance"].Value.Replace("$", ""));

				if (TheSeat.SeatNumber > MaxSeatNumber) MaxSeatNumber = TheSeat.SeatNumber;
				// Add throws if two players share a seat number.
				playersAtSeats.Add(TheSeat.SeatNumber, TheSeat);

				// Only the first occurrence of a name creates its money and seat entries, so a
				// repeated name keeps the first seat's stack.
				if (!playerStackSizes.ContainsKey(TheSeat.PlayerName))
				{
					playerStackSizes.Add(TheSeat.PlayerName, TheSeat.StackSize);
					playerPutInThisStreet.Add(TheSeat.PlayerName, 0);
					playerPutInThisHand.Add(TheSeat.PlayerName, 0);
					seatMap[TheSeat.PlayerName] = TheSeat.SeatNumber;
					// A dealtin value of "false" marks the player as sitting out; this requires
					// the dealtin attribute on every new player.
					if (XPlayer.Attributes["dealtin"].Value == "false")
					{
						sittingOutList.Add(TheSeat.PlayerName);
					}
				}

				// Tourneys sum stacks. Cash tables only widen: a seat above 6 gives 10, and
				// otherwise the count moves to 2 or 6 only while still below 6. For example, seats
				// 1, 4, 8 give 2, then 6, then 10.
				if (HD.IsTourney)
				{
					TotalStackSize = TotalStackSize + TheSeat.StackSize;
				}
				else
				{
					if (TheSeat.SeatNumber > 6)
						HD.MaxTableSeats = 10;
					else if (TheSeat.SeatNumber <= 2 && HD.MaxTableSeats < 6)
						HD.MaxTableSeats = 2;
					else if (HD.MaxTableSeats < 6)
						HD.MaxTableSeats = 6;
				}
			}
			#endregion

			#region Process Rounds
			// Rounds are handled in document order, so the street resets and running totals follow
			// the order of the round nodes.
			foreach (XmlNode XRound in XRounds)
			{
				string roundid = XRound.Attributes["id"].Value;

				XmlNodeList XActions = XRound.SelectNodes("event");
				XmlNodeList XWinners = XRound.SelectNodes("winner");

				// Handle the cards
				XmlNodeList XHoleCards = XRound.SelectNodes("cards[@type='HOLE']");
				XmlNodeList XShownCards = XRound.SelectNodes("cards[@type='SHOWN']");
				XmlNodeList XMuckedCards = XRound.SelectNodes("cards[@type='MUCKED']");
				XmlNodeList XCommunityCards = XRound.SelectNodes("cards[@type='COMMUNITY']");

				switch (roundid)
				{
					case "PREFLOP":
						// Every PREFLOP round gets a DealingDownCards line first, then one
						// HeroCards line per HOLE cards node. Commas are removed, so "Ah,Kd"
						// becomes "AhKd".
						DetailLine TheLine = new DetailLine();
						TheLine.Action = "DealingDownCards";
						details.Add(TheLine);
						foreach (XmlNode XHoleCard in XHoleCards)
						{
							TheLine = new DetailLine();
							TheLine.Action = "HeroCards";
							TheLine.Cards = XHoleCard.Attributes["cards"].Value.Replace(",", "");
							TheLine.PlayerName = playersAtSeats[int.Parse(XHoleCard.Attributes["player"].Value) + 1].PlayerName;
							details.Add(TheLine);
						}
						break;
					case "POSTFLOP":
						// Each new street clears the per-street totals and LastBetValue before its
						// events are read. Without this, later bet adjustments would subtract
						// earlier streets' money.
						ZeroOutPlayerPutIn();
						DetailLine TheFlopLine;
						foreach (XmlNode XCommunityCard in XCommunityCards)
						{
							TheFlopLine = new DetailLine();
							TheFlopLine.Action = "DealingFlop";
							TheFlopLine.Cards = XCommunityCard.Attributes["cards"].Value.Replace(",", "");
							details.Add(TheFlopLine);
						}
						break;
					case "POSTTURN":
						ZeroOutPlayerPutIn();
						DetailLine TheTurnLine;
						foreach (XmlNode XCommunityCard in XCommunityCards)
						{
							TheTurnLine = new DetailLine();
							TheTurnLine.Action = "DealingTurn";
							// Only the characters from index 9 onward of the cards attribute are
							// kept here, while the flop removes commas instead.
							TheTurnLine.Cards = XCommunityCard.Attributes["cards"].Value.Substring(9);
							details.Add(TheTurnLine);
						}
						break;
					case "POSTRIVER":
						ZeroOutPlayerPutIn();
						DetailLine TheRiverLine;
						foreach (XmlNode XCommunityCard in XCommunityCards)
						{
							TheRiverLine = new DetailLine();
							TheRiverLine.Action = "DealingRiver";
							// Here the cards attribute is cut at index 12 rather than 9.
							TheRiverLine.Cards = XCommunityCard.Attributes["cards"].Value.Substring(12);
							details.Add(TheRiverLine);
						}
						break;
					case "END_OF_GAME":
						CompletedHand = true;
						break;
				}

				#region Handle Actions
				foreach (XmlNode XAction in XActions)
				{
					// Events are read in document order. Each one builds at most one DetailLine,
					// and the money bookkeeping after the switch depends on that order.
					string ActionType = XAction.Attributes["type"].Value;
					// This is not an action and will throw stuff off
					if (ActionType == "CHAT") continue;

					// Events without an amount attribute count as zero.
					decimal ActionAmount = 0;
					if (XAction.Attributes["amount"] != null)
						ActionAmount = decimal.Parse(XAction.Attributes["amount"].Value);

					DetailLine TheLine = new DetailLine();
					if (XAction.Attributes["player"] != null)
						TheLine.PlayerName = playersAtSeats[int.Parse(XAction.Attributes["player"].Value) + 1].PlayerName;

					switch (ActionType)
					{
						// The largest ante seen becomes HD.Ante. In tourneys the ante is also
						// added onto the seat's stack, the stack dictionary and the table total,
						// so those figures include what was posted.
						case "ANTE":
							TheLine.Action = "PostedAnte";
							TheLine.Amount = ActionAmount;
							if (ActionAmount > HD.Ante)
								HD.Ante = ActionAmount;
							if (HD.IsTourney)
							{
								PlayerSeat ps = playersAtSeats[int.Parse(XAction.Attributes["player"].Value) + 1];
								ps.StackSize = ps.StackSize + ActionAmount;
								TotalStackSize = TotalStackSize + ActionAmount;
								// The modified seat value is written back into the seat
								// dictionary.
								playersAtSeats[int.Parse(XAction.Attributes["player"].Value) + 1] = ps;
								playerStackSizes[TheLine.PlayerName] = playerStackSizes[TheLine.PlayerName] + ActionAmount;
							}
							break;
						case "SMALL_BLIND":
							// After the cutoff, the reported amount includes what is already in
							// this street, so that part is subtracted; a first post with nothing
							// in yet stays unchanged.
							if (HD.HandDate > Oct14Update) ActionAmount = ActionAmount - playerPutInThisStreet[TheLine.PlayerName];
							TheLine.Action = "PostedSB";
							TheLine.Amount = ActionAmount;
							if (ActionAmount > HD.SmallBlindAmount)
								HD.SmallBlindAmount = ActionAmount;
							if (HD.IsTourney)
							{
								PlayerSeat ps = playersAtSeats[int.Parse(XAction.Attributes["player"].Value) + 1];
								ps.StackSize = ps.StackSize + ActionAmount;
								TotalStackSize = TotalStackSize + ActionAmount;
								playersAtSeats[int.Parse(XAction.Attributes["player"].Value) + 1] = ps;
								playerStackSizes[TheLine.PlayerName] = playerStackSizes[TheLine.PlayerName] + ActionAmount;
							}
							IncreaseBet(TheLine.Amount, TheLine.PlayerName);
							// BlindPosters records who posted blinds. A first preflop raise by
							// one of them is left unadjusted.
							BlindPosters.Add(TheLine.PlayerName);
							break;
						case "BIG_BLIND":
							if (HD.HandDate > Oct14Update) ActionAmount = ActionAmount - playerPutInThisStreet[TheLine.PlayerName];
							TheLine.Action = "PostedBB";
							TheLine.Amount = ActionAmount;
							if (ActionAmount > HD.BigBlindAmount)
								HD.BigBlindAmount = ActionAmount;
							if (HD.IsTourney)
							{
								PlayerSeat ps = playersAtSeats[int.Parse(XAction.Attributes["player"].Value) + 1];
								ps.StackSize = ps.StackSize + ActionAmount;
								TotalStackSize = TotalStackSize + ActionAmount;
								playersAtSeats[int.Parse(XAction.Attributes["player"].Value) + 1] = ps;
								playerStackSizes[TheLine.PlayerName] = playerStackSizes[TheLine.PlayerName] + ActionAmount;
							}
							IncreaseBet(TheLine.Amount, TheLine.PlayerName);
							BlindPosters.Add(TheLine.PlayerName);
							break;
						case "INITIAL_BLIND":
							// This is recorded as a big blind post but does not change
							// HD.BigBlindAmount.
							if (HD.HandDate > Oct14Update) ActionAmount = ActionAmount - playerPutInThisStreet[TheLine.PlayerName];
							TheLine.Action = "PostedBB";
							TheLine.Amount = ActionAmount;
							IncreaseBet(TheLine.Amount, TheLine.PlayerName);
							BlindPosters.Add(TheLine.PlayerName);
							break;
						// Also recorded as a big blind post. IncreaseBet sees only the part above
						// the small blind, and the small blind is added separately to the player's
						// hand total.
						case "RETURN_BLIND":
							if (HD.HandDate > Oct14Update) ActionAmount = ActionAmount - playerPutInThisStreet[TheLine.PlayerName];
							TheLine.Action = "PostedBB";
							TheLine.Amount = ActionAmount;
							IncreaseBet(TheLine.Amount - HD.SmallBlindAmount, TheLine.PlayerName);
							playerPutInThisHand[TheLine.PlayerName] = playerPutInThisHand[TheLine.PlayerName] + HD.SmallBlindAmount;
							BlindPosters.Add(TheLine.PlayerName);
							break;
						case "FOLD":
							TheLine.Action = "Folds";
							break;
						case "CALL":
							TheLine.Action = "Calls";
							TheLine.Amount = ActionAmount;
							// Call amounts are used as reported, with no cutoff adjustment.
							CallBet(TheLine.Amount, TheLine.PlayerName);
							break;
						case "CHECK":
							TheLine.Action = "Checks";
							break;
						case "BET":
							if (HD.HandDate > Oct14Update) ActionAmount = ActionAmount - playerPutInThisStreet[TheLine.PlayerName];
							TheLine.Action = "Bets";
							TheLine.Amount = ActionAmount;
							IncreaseBet(TheLine.Amount, TheLine.PlayerName);
							break;
						case "RAISE":
							// The first preflop raise is reduced by the street total only when the
							// raiser posted no blind. Every later raise after the cutoff is
							// reduced. For example, a later raise to 120 by a player with 60
							// already in becomes 60.
							if (roundid == "PREFLOP" && !RaisedPreflop)
							{
								RaisedPreflop = true;
								if (HD.HandDate > Oct14Update && !BlindPosters.Contains(TheLine.PlayerName))
									ActionAmount = ActionAmount - playerPutInThisStreet[TheLine.PlayerName];
							}
							else if (HD.HandDate > Oct14Update)
							{
								ActionAmount = ActionAmount - playerPutInThisStreet[TheLine.PlayerName];
							}
							TheLine.Action = "Raises";
							TheLine.Amount = ActionAmount;
							IncreaseBet(TheLine.Amount, TheLine.PlayerName);
							break;
						case "ALL_IN":
							TheLine.Amount = ActionAmount;
							// This means the player went all-in before betting on this street, we are going to skip this line.
							if (ActionAmount == 0)
							{
								TheLine.Action = null;
								break;
							}
							// This means it's really a blind additional bet.
							// Could be 7.5 All in - PostedBB
							// Could be 15 All In - PostedSB
							if (roundid == "BLINDS")
							{
								bool FoundSmallBlind = false;
								bool FoundBigBlind = false;
								decimal BlindAmount = 0;
								decimal BigBlindAmount = 0;
								foreach (XmlNode XBlindAction in XActions)
								{
									if (XBlindAction.Attributes["type"].Value == "SMALL_BLIND")
									{
										FoundSmallBlind = true;
										try
										{
											BlindAmount = decimal.Parse(XBlindAction.Attributes["amount"].Value);
										}
										catch { }
										break;
									}
									else if (XBlindAction.Attributes["type"].Value == "BIG_BLIND")
									{
										FoundBigBlind = true;
										try
										{
											BigBlindAmount = decimal.Parse(XBlindAction.Attributes["amount"].Value);
										}
										catch { }
										break;
									}
								}
								if (FoundSmallBlind && FoundBigBlind)
								{
									TheLine.Action = "PostedAnte";
								}
								else if (FoundSmallBlind)
								{
									TheLine.Action = "PostedBB";
									if (HD.BigBlindAmount == 0)
										HD.BigBlindAmount = BlindAmount * 2;
								}
								else if (FoundBigBlind)
								{
									TheLine.Action = "PostedSB";
									if (HD.SmallBlindAmount == 0)
										HD.SmallBlindAmount = BigBlindAmount / 2;
								}
								else
									break;
								if (HD.HandDate > Oct14Update) ActionAmount = ActionAmount - playerPutInThisStreet[TheLine.PlayerName];
								TheLine.Amount = ActionAmount;
								if (HD.IsTourney)
								{
									PlayerSeat ps = playersAtSeats[int.Parse(XAction.Attributes["player"].Value) + 1];
									ps.StackSize = ps.StackSize + ActionAmount;
									TotalStackSize = TotalStackSize + ActionAmount;
									playersAtSeats[int.Parse(XAction.Attributes["player"].Value) + 1] = ps;
									playerStackSizes[TheLine.PlayerName] = playerStackSizes[TheLine.PlayerName] + ActionAmount;
								}
								IncreaseBet(TheLine.Amount, TheLine.PlayerName);
							}
							// If there is no last bet value, don't count up all in or fold 
							// as a preflop raise.  Mark it as a bet.
							else if (LastBetValue == 0)
							{
								if (roundid == "PREFLOP" && !RaisedPreflop)
								{
									RaisedPreflop = true;
								}
								else if (HD.HandDate > Oct14Update)
								{
									ActionAmount = ActionAmount - playerPutInThisStreet[TheLine.PlayerName];
								}
								TheLine.Action = "Bets";
								IncreaseBet(ActionAmount, TheLine.PlayerName);
							}
							// This means its really a raise.
							else if (ActionAmount > LastBetValue)
							{
								if (roundid == "PREFLOP" && !RaisedPreflop)
								{
									RaisedPreflop = true;
								}
								else if (HD.HandDate > Oct14Update)
								{
									ActionAmount = ActionAmount - playerPutInThisStreet[TheLine.PlayerName];
								}
								TheLine.Action = "Raises";
								IncreaseBet(ActionAmount, TheLine.PlayerName);
							}
							// Otherwise, this is just calling
							else
							{
								TheLine.Action = "Calls";
								CallBet(ActionAmount, TheLine.PlayerName);
							}
							break;
						case "DISCONNECTED":
						case "RECONNECTED":
							// The type is qualified with the namespace because the Hand string
							// field hides it here. Any disconnect or reconnect event aborts the
							// whole hand.
							return IxreTro.Hand.ParsingError;
					}

					// Lines without an action are dropped: zero all-ins, all-ins in the blinds
					// round with no blind event, and event types with no case. Antes count toward
					// the hand total but not the street, so street subtractions never deduct them.
					if (TheLine.Action != null)
					{
						if (TheLine.Amount != 0 && TheLine.PlayerName != null)
						{
							if (TheLine.Action != "PostedAnte")
								playerPutInThisStreet[TheLine.PlayerName] = playerPutInThisStreet[TheLine.PlayerName] + TheLine.Amount;
							playerPutInThisHand[TheLine.PlayerName] = playerPutInThisHand[TheLine.PlayerName] + TheLine.Amount;
						}
						details.Add(TheLine);
					}
				}
				#endregion

				#region Handle Shows
				// Shown and mucked cards both become Shows lines, in that order, after the round's
				// actions.
				foreach (XmlNode XShownCard in XShownCards)
				{
					DetailLine TheLine = new DetailLine();
					TheLine.Action = "Shows";
					TheLine.Cards = XShownCard.Attributes["cards"].Value.Replace(",", "");
					TheLine.PlayerName = playersAtSeats[int.Parse(XShownCard.Attributes["player"].Value) + 1].PlayerName;
					details.Add(TheLine);
				}
				foreach (XmlNode XMuckedCard in XMuckedCards)
				{
					DetailLine TheLine = new DetailLine();
					TheLine.Action = "Shows";
					TheLine.Cards = XMuckedCard.Attributes["cards"].Value.Replace(",", "");
					TheLine.PlayerName = playersAtSeats[int.Parse(XMuckedCard.Attributes["player"].Value) + 1].PlayerName;
					details.Add(TheLine);
				}
				#endregion

				#region Handle Actions
				foreach (XmlNode XWinner in XWinners)
				{
					// This represents an uncalled bet in the pokerroom world
					if (XWinner.Attributes["uncalled"].Value == "true")
					{
						DetailLine TheLine = new DetailLine();
						TheLine.Amount = decimal.Parse(XWinner.Attributes["amount"].Value);
						TheLine.Action = "Returned";
						TheLine.PlayerName = playersAtSeats[int.Parse(XWinner.Attributes["player"].Value) + 1].PlayerName;
						details.Add(TheLine);
						playerPutInThisStreet[TheLine.PlayerName] = playerPutInThisStreet[TheLine.PlayerName] - TheLine.Amount;
						playerPutInThisHand[TheLine.PlayerName] = playerPutInThisHand[TheLine.PlayerName] - TheLine.Amount;
					}
					else
					{
						DetailLine TheLine = new DetailLine();
						TheLine.Amount = decimal.Parse(XWinner.Attributes["amount"].Value);
						TheLine.Action = "Wins";
						TheLine.PlayerName = playersAtSeats[int.Parse(XWinner.Attributes["player"].Value) + 1].PlayerName;
						details.Add(TheLine);

						// Winnings add up across several winner nodes, so a player who wins more
						// than one pot gets the sum.
						if (!playerWinnings.ContainsKey(TheLine.PlayerName)) playerWinnings.Add(TheLine.PlayerName, 0);
						playerWinnings[TheLine.PlayerName] = playerWinnings[TheLine.PlayerName] + TheLine.Amount;
					}
				}
				#endregion
			}
			#endregion


			#region Tourney Finishes
			// Finishes are worked out before the bounty is added back. Prize multiples therefore
			// use the buy-in without the bounty; for example, buy-in 10 with bounty 10 pays on 10
			// and then reports 20.
			if (HD.IsTourney)
			{
				CheckTourneyFinishes();
			}
			HD.TourneyBuyin = HD.TourneyBuyin + BountyValue;
			#endregion

			#region Header Processing
			// Stores a header that was cut out but not yet stored, so it applies to the hands that
			// follow this one.
			if (FileHeader != "")
				StoreHeader(FileHeader);
			#endregion
			#region Final Processing
			if (!CompletedHand)
				return "SKIP_HAND";
			// A hand with no big blind or no game number is flagged as an error and returns an
			// empty string. A completed, valid hand returns null.
			if (HD.BigBlindAmount == 0 || HD.GameNumber == "")
			{
				HD.IsError = true;
				return "";
			}
			return null;
			#endregion
		}
		#endregion

		private void StoreHeader(string fileHeader)
		{
			// Replaces LastHeader with a fresh struct, so fields not set from this description
			// fall back to defaults.
			XmlDocument xmlDoc = new XmlDocument();
			xmlDoc.Load(new StringReader(fileHeader));
			XmlElement root = xmlDoc.DocumentElement;
			XmlNode XDescription = root.SelectNodes("/description").Item(0);

			string DescriptionTypeString = XDescription.Attributes["type"].Value.ToLower();
			string DescriptionStakesString = XDescription.Attributes["stakes"].Value.ToLower();

			LastHeader = new FileHeader();
			if (DescriptionTypeString.Contains("tournament")) LastHeader.IsTourney = true;
			else LastHeader.IsTourney = false;

			// "holdem" is tested first and "omaha h/l8" before "omaha", so a hi-lo description
			// maps to OmahaHiLo rather than Omaha. With no match, the default game is kept.
			if (DescriptionTypeString.Contains("holdem")) LastHeader.ThePokerGame = PokerGame.TexasHoldem;
			else if (DescriptionTypeString.Contains("omaha h/l8")) LastHeader.ThePokerGame = PokerGame.OmahaHiLo;
			else if (DescriptionTypeString.Contains("omaha")) LastHeader.ThePokerGame = PokerGame.Omaha;

			if (DescriptionStakesString.StartsWith("limit")) LastHeader.ThePokerGameType = PokerGameType.LIMHoldem;
			else if (DescriptionStakesString.StartsWith("pot")) LastHeader.ThePokerGameType = PokerGameType.PLHoldem;
			else if (DescriptionStakesString.StartsWith("no")) LastHeader.ThePokerGameType = PokerGameType.NLHoldem;
			// The last space-separated token supplies the blinds. For example, "no limit
			// ($0.25/$0.50)" gives " ($0.25/$0.50)", then "0.25/0.50", so the small blind is 0.25
			// and the big blind 0.50. A stakes string with no space makes Substring throw, and
			// parse failures leave 0.
			string stkstring = DescriptionStakesString.Substring(DescriptionStakesString.LastIndexOf(' '));
			if (stkstring.Contains("/"))
			{
				string[] blinds = stkstring.Trim('(', ')', ' ').Replace("$", "").Split('/');
				decimal.TryParse(blinds[0], out LastHeader.SmallBlindAmount);
				decimal.TryParse(blinds[1], out LastHeader.BigBlindAmount);
				// Limit stakes are mapped down: listed small values 0.25, 2.50 and 25 become 0.10,
				// 1.00 and 10, others are halved, and the big value is always halved. For example,
				// .25/.50 gives .10/.25.
				if (LastHeader.ThePokerGameType == PokerGameType.LIMHoldem)
				{
					//Mon Shr Zeb Bil Mnk Min .10/.25
					//Shr Zeb Bil Mnk Min .25/2.50
					//Cmt Rsn 2.50/5.00
					//Mnkld 25/50
					if (LastHeader.SmallBlindAmount == 0.25M) LastHeader.SmallBlindAmount = 0.10M;
					else if (LastHeader.SmallBlindAmount == 2.50M) LastHeader.SmallBlindAmount = 1.00M;
					else if (LastHeader.SmallBlindAmount == 25M) LastHeader.SmallBlindAmount = 10M;
					else LastHeader.SmallBlindAmount = LastHeader.SmallBlindAmount / 2;
					LastHeader.BigBlindAmount = LastHeader.BigBlindAmount / 2;
				}
			}
		}

		private DateTime GetStartDateFromSerial(string dateString)
		{
			// Any text not exactly in this 14-digit format makes ParseExact throw, which aborts
			// the import.
			return DateTime.ParseExact(dateString, "yyyyMMddHHmmss", new DateTimeFormatInfo());
		}

		private void ZeroOutPlayerPutIn()
		{
			// Collecting the keys first avoids changing the dictionary while it is being
			// enumerated.
			List<string> keyList = new List<string>();
			foreach (KeyValuePair<string, decimal> kvp in playerPutInThisStreet)
			{
				keyList.Add(kvp.Key);
			}
			for (int i = 0; i < keyList.Count; i++)
			{
				playerPutInThisStreet[keyList[i]] = 0;
			}
			LastBetValue = 0;
		}

		private void IncreaseBet(decimal betValue, string playerName)
		{
			// Since a bet can increase the amount the player calls.
			CallBet(betValue, playerName);
			// Merge history files go like this, if a player
			// Has 80 behind to an open of 10, they call 10. opp 3-bets to 30
			// I raise to 70.  It reports it as 70 and final stack is correct.
			if (betValue + playerPutInThisHand[playerName] > playerStackSizes[playerName])
				betValue = playerStackSizes[playerName] - playerPutInThisHand[playerName] + playerPutInThisStreet[playerName];
			if (betValue > LastBetValue)
				LastBetValue = betValue;
		}

		private void CallBet(decimal calledValue, string playerName)
		{
			// Merge history files go like this, if a player
			// Has 80 behind to an open of 10, they call 10. opp 3-bets to 30
			// I raise to 70.  Opponents final stack is 80.
			// They show 10, call 30, call 30 / 60, call 30 / 40, call 40, and final stack is 80
			// That means I make 120 (only 80 from the hand) if I win.
			// This is a reverse made all-in.  Needs to be accounted for to ensure EV calcs
			// and all other assumptions are correct.
			if (calledValue + playerPutInThisHand[playerName] > playerStackSizes[playerName])
				calledValue = playerStackSizes[playerName] - playerPutInThisHand[playerName] + playerPutInThisStreet[playerName];
			// LastCalledBet rises only, to the called value but never above LastBetValue. For
			// example, with LastBetValue 30, a call of 40 records 30.
			if (calledValue > LastCalledBet)
				if (calledValue < LastBetValue)
	                LastCalledBet = calledValue;
				else
					LastCalledBet = LastBetValue;

		}

		private void CheckTourneyFinishes()
		{
			// Field size is the stack total divided by 1500, with Convert.ToInt32 rounding halves
			// to even; for example, 15000 gives 10. It only ever increases, and sizes above 10 or
			// 20 set 2 or 3 tables.
			if (System.Convert.ToInt32(TotalStackSize / 1500) > HD.TourneySize)
			{
				HD.TourneySize = System.Convert.ToInt32(TotalStackSize / 1500);
				if (HD.TourneySize > 20)
					HD.TourneyTables = 3;
				else if (HD.TourneySize > 10)
					HD.TourneyTables = 2;
			}

			if (TotalStackSize > 9000)
				HD.MaxTableSeats = 10;
			// Exact totals of 3000 and 9000 force a one-table heads-up or six-seat field.
			// Otherwise the seat count follows the highest seat number seen.
			if (TotalStackSize == 3000)
			{
				HD.MaxTableSeats = 2;
				HD.TourneySize = 2;
				HD.TourneyTables = 1;
			}
			else if (TotalStackSize == 9000)
			{
				HD.MaxTableSeats = 6;
				HD.TourneySize = 6;
				HD.TourneyTables = 1;
			}
			else if (MaxSeatNumber <= 2)
				HD.MaxTableSeats = 2;
			else if (MaxSeatNumber <= 6)
				HD.MaxTableSeats = 6;
			else
				HD.MaxTableSeats = 10;

			Dictionary<string, int> playerFinishes = CommonFunctions.GetCalculatedFinishes(playerStackSizes, playerPutInThisHand, playerWinnings);
			if (playerFinishes.Count > 0)
			{
				// In a double-up event, once some player has finished in place size/2+1 (4 for a
				// field of 6), every player without a finish is written straight into DetailLines
				// as finishing 1st with twice the buy-in.
				if (DoubleOrNothing)
					if (playerFinishes.ContainsValue((HD.TourneySize / 2) + 1))
						foreach (KeyValuePair<string, decimal> kvp in playerStackSizes)
						{
							if (!playerFinishes.ContainsKey(kvp.Key))
							{
								DetailLines.Append("<DetailLine PlayerName=\"" + kvp.Key + "\" Action=\"TourneyFinished\" Amount=\"1\"/>\n");
								DetailLines.Append("<DetailLine PlayerName=\"" + kvp.Key + "\" Action=\"TourneyWinnings\" Amount=\"" + (HD.TourneyBuyin * 2).ToString() + "\"/>\n");
							}
						}
				foreach (KeyValuePair<string, int> kvp in playerFinishes)
				{
					DetailLine dlf = new DetailLine();
					DetailLine dlw = new DetailLine();
					dlf.PlayerName = kvp.Key;
					dlf.Action = "TourneyFinished";
					dlf.Amount = kvp.Value;
					details.Add(dlf);
					// Prizes are multiples of the net buy-in. For a one-table field of 10, places
					// 1 to 3 get 5, 3 and 2 times, so buy-in 10 pays 50, 30 and 20. For a field of
					// 6, places 1 and 2 get 4.2 and 1.8 times. For a field of 2, only the winner
					// gets 2 times.
					if (HD.TourneyTables == 1 && kvp.Value < 4 && HD.TourneySize == 10) //10-person SNGs winnings
					{
						if (kvp.Value == 1)
							dlw.Amount = HD.TourneyBuyin * 5;
						else if (kvp.Value == 2)
							dlw.Amount = HD.TourneyBuyin * 3;
						else if (kvp.Value == 3)
							dlw.Amount = HD.TourneyBuyin * 2;
						else
							dlw.Amount = 0;
					}
					else if (HD.TourneyTables == 1 && kvp.Value < 3 && HD.TourneySize == 6) //6-person SNGs winnings
					{
						if (kvp.Value == 1)
							dlw.Amount = HD.TourneyBuyin * 4.2M;
						else if (kvp.Value == 2)
							dlw.Amount = HD.TourneyBuyin * 1.8M;
						else
							dlw.Amount = 0;
					}
					else if (HD.TourneySize == 2) // This is a Heads Up tourney of some size.  Winner gets the buyin * 2
					{
						if (kvp.Value == 1)
							dlw.Amount = HD.TourneyBuyin * 2;
					}
					// A zero prize adds no TourneyWinnings line.
					if (dlw.Amount != 0)
					{
						dlw.PlayerName = kvp.Key;
						dlw.Action = "TourneyWinnings";
						details.Add(dlw);
					}
				}

				if (BountyValue > 0)
				{
					// The pool is one bounty per finishing player, split into whole cents among
					// pot winners. For example, bounty 1, one finisher and 3 winners give 0.33
					// each with 1 cent left over.
					decimal TotalBountyWinningsToDistribute = BountyValue * playerFinishes.Count;
					decimal bountyShare = Math.Floor(TotalBountyWinningsToDistribute * 100 / playerWinnings.Count) / 100;
					Dictionary<string, decimal> BountyWinnings = new Dictionary<string, decimal>();
					foreach (string playerName in playerWinnings.Keys)
					{
						BountyWinnings.Add(playerName, bountyShare);
					}

					// Leftover cents go one at a time to winners in seat order, starting left of
					// the button and wrapping after seat 10; in the example, the first winner
					// clockwise gets 0.34.
					int centsLeftToGive = decimal.ToInt32(TotalBountyWinningsToDistribute * 100 - bountyShare * 100 * playerWinnings.Count);
					if (centsLeftToGive > 0)
					{
						int buttonProcessed = HD.ButtonSeat;
						while (centsLeftToGive > 0)
						{
							buttonProcessed++;
							if (buttonProcessed > 10)
								buttonProcessed = 1;
							if (playersAtSeats.ContainsKey(buttonProcessed))
							{
								foreach (string playerName in playerWinnings.Keys)
								{
									if (playerName == playersAtSeats[buttonProcessed].PlayerName)
									{
										centsLeftToGive--;
										BountyWinnings[playerName] = BountyWinnings[playerName] + .01M;
										break;
									}
								}
							}
						}
					}

					foreach (KeyValuePair<string, decimal> kvp in BountyWinnings)
					{
						DetailLine dlw = new DetailLine();
						dlw.PlayerName = kvp.Key;
						dlw.Action = "TourneyWinnings";
						dlw.Amount = kvp.Value;
						details.Add(dlw);
					}
				}
			}
		}

		private decimal[] GetBuyInInfo(string TableName)
		{
			// These locals hide the fields of the same name; the caller copies the returned array
			// into the fields.
			decimal TourneyBuyin = 0;
			decimal BountyValue = 0;
			decimal EntryFee = 0;
			try
			{
				// The buy-in is the text after the first '$' up to the next space. A parse failure
				// leaves 0, and then all three values are returned as 0.
				TourneyBuyin = decimal.Parse(CommonFunctions.GetBetween(TableName, "$", " "));
			}
			catch { }

			if (TourneyBuyin == 0)
				return new decimal[] { TourneyBuyin, BountyValue, EntryFee };
			else
			{
				// Bounty events take a 10% fee and a bounty of half the amount, except 30 gives 10
				// and 75 gives 25, and the buy-in keeps the rest. For example, 20 gives fee 2,
				// bounty 10 and buy-in 10.
				if (TableName.Contains("Bounty"))
				{
					EntryFee = TourneyBuyin / 10;
					if (TourneyBuyin == 30)
						BountyValue = 10;
					else if (TourneyBuyin == 75)
						BountyValue = 25;
					else
						BountyValue = TourneyBuyin / 2;
					TourneyBuyin = TourneyBuyin - BountyValue;
				}
				else if (TableName.Contains("Turbo - "))
				{
					// The fee is amount/11, except 82 gives 7, and it is taken off the buy-in. For
					// example, 11 gives fee 1 and buy-in 10.
					if (TourneyBuyin == 82)
						EntryFee = 7;
					else
						EntryFee = TourneyBuyin / 11;
					TourneyBuyin = TourneyBuyin - EntryFee;
				}
				else if (TableName.Contains("Heads Up"))
				{
					// Heads-up and other events take 5% (9 for 200) or 8% as the fee, but these
					// branches leave the buy-in amount unreduced.
					if (TourneyBuyin == 200)
                        EntryFee = 9;
					else
						EntryFee = TourneyBuyin * .05M;
				}
				else
				{
					EntryFee = TourneyBuyin * .08M;
				}
				return new decimal[] { TourneyBuyin, BountyValue, EntryFee };
			}
		}
	}
}
