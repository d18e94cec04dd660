using System;
namespace IxreTro
{
	using System.Collections.Generic;
	using System.Xml;



	/// <summary>
	/// The class that parses a standardized hand into a Hand object
	/// </summary>
	public class ParseStandardizedHand
	{
		private Hand TheHand;
		bool SmallBlindAlreadyPosted = false;
		int RelativePosition = 0;
		int PostFlopRelativePosition = 0;
		decimal[] MaxAmountInOnStreet = new decimal[4];
		double[] BetAsSizeOfPot = new double[4];
		double[] RaiseAsSizeOfPot = new double[4];
		// Bets and raises so far on each street; preflop this counts the raises.
		int[] BetsOnStreet = new int[4];
		int PreflopLimpers = 0;
		int PreflopCallersOfRaise = 0;
		// The last preflop raiser, who may continuation bet, and the street of his last one.
		string PreflopAggressor = "";
		int ContinuationBetStreet = -1;
		// The last bettor or raiser, on the street StreetOfAggressor.
		string StreetAggressor = "";
		int StreetOfAggressor = -1;
		/// <summary>
		/// Set by the user interface, this value true mean to allow negative rake.
		/// This happens when there is a bug in the site software or an error in the hand before us.
		/// 
		/// However, in the case of bodog during a sit and go rebuy period negative rake is quite
		/// common, so we have to allow it here.
		/// </summary>
		public bool AllowNegativeRake
		{
			get { return allowNegativeRake; }
			set { allowNegativeRake = value; }
		}
		bool allowNegativeRake = false;


		/// <summary>
		/// Set by the user interface, this value true means to calculate the equity from random cards
		/// for Omaha preflop.  This is slow and results in consuming all CPU time and no performance from the
		/// BelteLin system.  So, only enable if you are in debug mode and only if you really need to know
		/// equity cards for omaha hi preflop.  Luckily omaha hi-lo equity is much easier to calculate.
		/// </summary>
		public bool CalculateOmahaPreflopEquity
		{
			get { return calculateOmahaPreflopEquity; }
			set { calculateOmahaPreflopEquity = value; }
		}
		bool calculateOmahaPreflopEquity = false;

		private List<string> TakenCards = new List<string>();

		bool invalidCards = false;

		public bool InvalidCards
		{
			get { return invalidCards; }
			set { invalidCards = value; }
		}
		private void AddTakenCard(string Card)
		{
			// A card seen twice marks the whole hand invalid; blank card strings are never
			// recorded, so unknown cards shown as spaces cannot trigger a false duplicate.
			if (TakenCards.Contains(Card))
			{
				invalidCards = true;
			}
			else if (Card.Trim() != "")
			{
				TakenCards.Add(Card);
			}
		}
		/// <summary>
		/// The main procedure to parse a hand.
		/// </summary>
		/// <param name="HandToParse"></param>
		public void ParseHand(Hand HandToParse)
		{
			try
			{
				// The taken cards, the invalid flag and the betting state are reset on every call
				// because one parser instance is reused across many hands.
				TakenCards = new List<string>();
				invalidCards = false;
				SmallBlindAlreadyPosted = false;
				RelativePosition = 0;
				PostFlopRelativePosition = 0;
				MaxAmountInOnStreet = new decimal[4];
				BetAsSizeOfPot = new double[4];
				RaiseAsSizeOfPot = new double[4];
				BetsOnStreet = new int[4];
				PreflopLimpers = 0;
				PreflopCallersOfRaise = 0;
				PreflopAggressor = "";
				ContinuationBetStreet = -1;
				StreetAggressor = "";
				StreetOfAggressor = -1;
				TheHand = HandToParse;
				XmlDocument theHand = new XmlDocument();

				// A hand already marked as a parsing error upstream is left untouched; LoadXml
				// would otherwise throw on the marker text.
				if (TheHand.StandardizedHandString == Hand.ParsingError) return;

				// The end of file marker is stripped before LoadXml, since any text after the root
				// element makes the XML invalid.
				TheHand.StandardizedHandString = TheHand.StandardizedHandString.Replace("~~EOF~~", "");

				theHand.LoadXml(TheHand.StandardizedHandString);


				XmlNode handDetails = theHand.SelectSingleNode("//HandDetails");
				bool TheHandIsSummary = false;
				// IsSummary is optional; a missing or unparsable value leaves the hand treated as
				// a normal hand.
				try
				{

					if (handDetails.Attributes["IsSummary"] != null)
					{
						TheHandIsSummary = bool.Parse(handDetails.Attributes["IsSummary"].Value);
					}
				}
				catch { }
				// A summary is a special tourney end of hand summary
				if (!TheHandIsSummary)
				{

					TheHand.ButtonSeat = Int32.Parse(handDetails.Attributes["ButtonSeat"].Value);
					TheHand.GameNumber = handDetails.Attributes["GameNumber"].Value;

					TheHand.BigBlindAmount = decimal.Parse(handDetails.Attributes["BigBlindAmount"].Value);
					TheHand.SmallBlindAmount = decimal.Parse(handDetails.Attributes["SmallBlindAmount"].Value);
					TheHand.AnteAmount = decimal.Parse(handDetails.Attributes["Ante"].Value);

					TheHand.StartDate = DateTime.Parse(handDetails.Attributes["HandDate"].Value);
					TheHand.TableName = handDetails.Attributes["TableName"].Value;
				}
				else
				{
					// A summary packs start and end times into HandDate as "start|end"; any parse
					// failure leaves both dates unset rather than aborting the summary.
					try
					{
						string time = handDetails.Attributes["HandDate"].Value;
						time = time.Substring(0, time.IndexOf("|"));
						TheHand.StartDate = DateTime.Parse(time);

						time = handDetails.Attributes["HandDate"].Value;
						time = time.Substring(time.IndexOf("|") + 1);
						TheHand.TourneySummaryEndTime = DateTime.Parse(time);
					}
					catch { }
				}
				TheHand.SiteName = handDetails.Attributes["SiteName"].Value;
				try
				{
					TheHand.PokerGameType = CommonFunctions.GetPokerGameTypeFromString(handDetails.Attributes["PokerGameType"].Value);
				}
				catch { }
				try
				{
					TheHand.PokerGame = CommonFunctions.GetPokerGameFromString(handDetails.Attributes["PokerGame"].Value);
				}
				catch { }

				TheHand.RealMoney = bool.Parse(handDetails.Attributes["RealMoney"].Value);
				TheHand.IsTourney = bool.Parse(handDetails.Attributes["IsTourney"].Value);

				// TourneyNumber, TourneyBuyin and TourneyEntryFee are required even for cash
				// hands; a missing attribute throws and ends parsing.
				TheHand.TourneyNumber = handDetails.Attributes["TourneyNumber"].Value;
				TheHand.TourneyBuyin = decimal.Parse(handDetails.Attributes["TourneyBuyin"].Value);
				TheHand.TourneyEntryFee = decimal.Parse(handDetails.Attributes["TourneyEntryFee"].Value);

				try { TheHand.TourneyType = handDetails.Attributes["TourneyType"].Value; }
				catch { }

				try { TheHand.TourneyTables = Int32.Parse(handDetails.Attributes["TourneyTables"].Value); }
				catch { }
				try { TheHand.TourneySpeed = Int32.Parse(handDetails.Attributes["TourneySpeed"].Value); }
				catch { }
				try { if (handDetails.Attributes["TourneySize"] != null) TheHand.TourneySize = Int32.Parse(handDetails.Attributes["TourneySize"].Value); }
				catch { }

				try { TheHand.Currency = CommonFunctions.GetCurrencyFromString(handDetails.Attributes["Currency"].Value); }
				catch { }

				XmlNodeList handDetailLines = theHand.SelectNodes("//DetailLine");
				string Action = "";
				foreach (XmlNode HandDetailLine in handDetailLines)
				{

					Action = HandDetailLine.Attributes["Action"].Value;
					if (Action == "Possible Late Joiner") TheHand.PossibleLateJoiner = true;
					else if (Action == "DealingDownCards") TheHand.DownCardsDealt = true;
					else if (Action == "HeroCards") SetupHeroCards(HandDetailLine.Attributes["PlayerName"].Value, HandDetailLine.Attributes["Cards"].Value);
					else if (Action == "Seat") SetupPlayerSeatAndChipCount(HandDetailLine.Attributes["PlayerName"].Value, int.Parse(HandDetailLine.Attributes["SeatNumber"].Value), decimal.Parse(HandDetailLine.Attributes["StackSize"].Value));
					else if (Action == "DealingFlop") SetupFlopCards(HandDetailLine.Attributes["Cards"].Value);
					else if (Action == "DealingTurn") SetupTurnCard(HandDetailLine.Attributes["Cards"].Value);
					else if (Action == "DealingRiver") SetupRiverCard(HandDetailLine.Attributes["Cards"].Value);
					else if (Action == "Folds") PlayerFolded(HandDetailLine.Attributes["PlayerName"].Value);
					else if (Action == "Calls") PlayerCalled(HandDetailLine.Attributes["PlayerName"].Value, decimal.Parse(HandDetailLine.Attributes["Amount"].Value));
					else if (Action == "Checks") PlayerChecked(HandDetailLine.Attributes["PlayerName"].Value);
					else if (Action == "Raises") PlayerRaised(HandDetailLine.Attributes["PlayerName"].Value, decimal.Parse(HandDetailLine.Attributes["Amount"].Value));
					else if (Action == "Bets") PlayerBets(HandDetailLine.Attributes["PlayerName"].Value, decimal.Parse(HandDetailLine.Attributes["Amount"].Value));
					else if (Action == "Wins" || Action == "Returned")
					{
						PlayerWins(HandDetailLine.Attributes["PlayerName"].Value, decimal.Parse(HandDetailLine.Attributes["Amount"].Value));
						// Any Wins or Returned line marks the hand complete, which is what allows
						// EndOfHandProcessing to run later.
						TheHand.IsHandCompleted = true;
					}
					else if (Action == "Shows") PlayerShows(HandDetailLine.Attributes["PlayerName"].Value, HandDetailLine.Attributes["Cards"].Value);
					else if (Action == "Mucks") PlayerShows(HandDetailLine.Attributes["PlayerName"].Value, HandDetailLine.Attributes["Cards"].Value);
					else if (Action == "PostedSB") PlayerPostedBlind(HandDetailLine.Attributes["PlayerName"].Value, decimal.Parse(HandDetailLine.Attributes["Amount"].Value), BlindTypeEnum.SmallBlind);
					else if (Action == "PostedBB") PlayerPostedBlind(HandDetailLine.Attributes["PlayerName"].Value, decimal.Parse(HandDetailLine.Attributes["Amount"].Value), BlindTypeEnum.BigBlind);
					else if (Action == "PostedAnte") PlayerPostedAnte(HandDetailLine.Attributes["PlayerName"].Value, decimal.Parse(HandDetailLine.Attributes["Amount"].Value));
					else if (Action == "TourneyFinished")
					{
						// The five attribute form carries the first and last hand dates of the
						// player's tourney; any other count takes the short form.
						if (HandDetailLine.Attributes.Count == 5) PlayerTourneyFinished(HandDetailLine.Attributes["PlayerName"].Value, decimal.Parse(HandDetailLine.Attributes["Amount"].Value), HandDetailLine.Attributes["FirstHand"].Value, HandDetailLine.Attributes["LastHand"].Value);
						else PlayerTourneyFinished(HandDetailLine.Attributes["PlayerName"].Value, decimal.Parse(HandDetailLine.Attributes["Amount"].Value));
					}
					else if (Action == "TourneyWinnings") PlayerTourneyWinnings(HandDetailLine.Attributes["PlayerName"].Value, decimal.Parse(HandDetailLine.Attributes["Amount"].Value));
					else if (Action == "TourneyICMWinnings") PlayerTourneyICMWinnings(HandDetailLine.Attributes["PlayerName"].Value, decimal.Parse(HandDetailLine.Attributes["Amount"].Value));
					else if (Action == "TourneyRebuys") PlayerTourneyRebuys(HandDetailLine.Attributes["PlayerName"].Value, decimal.Parse(HandDetailLine.Attributes["Amount"].Value));
					// Parsing stops at the first duplicate card because every later line would be
					// built on a board or hole cards that cannot both be real.
					if (invalidCards)
					{
						break;
					}
				}
				// On a duplicate card the parser replaces its working hand with a fresh empty Hand
				// flagged ErrorInHand, and the object passed in by the caller is flagged the same way.
				if (invalidCards)
				{
					HandToParse.IsHandCompleted = false;
					HandToParse.ErrorInHand = true;
					TheHand = new IxreTro.Hand();
					TheHand.IsHandCompleted = false;
					TheHand.ErrorInHand = true;
					TheHand.StandardizedHandString = "";
					return;
				}
				// Only do post processing on hands that are over, or summaries of tourneys
				// which always are completed.
				if (TheHand.IsHandCompleted && !TheHandIsSummary) EndOfHandProcessing();
				if (TheHandIsSummary)
				{
					TheHand.IsHandCompleted = true;
					TheHand.IsTourneySummary = true;
				}
			}
			catch (Exception)
			{
			}
		}

		/// <summary>
		/// Retrieve the line break to use in a stadnardized hand
		/// </summary>
		/// <param name="TheHand"></param>
		/// <returns></returns>
		private string GetLineBreak(string TheHand)
		{
			return "\n";
		}

		/// <summary>
		/// Setup the seat number and chip count of a player who has taken a seat at the table.
		/// </summary>
		/// <param name="PlayerName"></param>
		/// <param name="SeatNumber"></param>
		/// <param name="StackSize"></param>
		private void SetupPlayerSeatAndChipCount(string PlayerName, int SeatNumber, decimal StackSize)
		{
			try
			{
				PlayerHand NewPlayer = new PlayerHand();
				NewPlayer.PlayerName = PlayerName;
				NewPlayer.SeatNumber = SeatNumber;
				NewPlayer.GameDate = TheHand.StartDate;
				NewPlayer.ThePlayedHand = TheHand;
				NewPlayer.StackSize = StackSize;

				TheHand.Players.Player.Add(NewPlayer);
			}
			catch { }

		}

		/// <summary>
		/// Setup the hole cards of our Hero
		/// </summary>
		/// <param name="PlayerName"></param>
		/// <param name="CardString"></param>
		private void SetupHeroCards(string PlayerName, string CardString)
		{
			bool shouldAddCards = false;
			// Hero cards are recorded as taken only the first time a hero is set, so a repeated
			// HeroCards line does not report the hero's own cards as duplicates.
			if (TheHand.HeroName == "") shouldAddCards = true;

			TheHand.HeroCards = new Cards(CardString);
			TheHand.HeroName = PlayerName;
			// The hero must already be seated; an unknown name makes the indexer fail and aborts
			// the whole parse.
			TheHand.Players[TheHand.HeroName].IsHero = true;
			TheHand.Players[TheHand.HeroName].DealtCards = TheHand.HeroCards;
			if (shouldAddCards)
			{
				for (int index = 0; index < TheHand.HeroCards.CardCount; index++)
				{
					AddTakenCard(TheHand.HeroCards[index].ToString());
				}
			}
		}

		/// <summary>
		/// Setup the cards that were dealt on the flop
		/// </summary>
		/// <param name="Cards"></param>
		private void SetupFlopCards(string Cards)
		{
			try
			{
				decimal SumOfMoneyWagered = 0;
				for (int idx = 0; idx < TheHand.Players.PlayerCount; idx++)
				{
					SumOfMoneyWagered += TheHand.Players[idx].AmountWagered;
				}

				// The pot before each street is summed from AmountWagered, so index 0 holds the
				// preflop total, 1 the flop total and 2 the turn total.
				TheHand.PotSizePerStreet[0] = SumOfMoneyWagered;

				// Post flop relative position and the calling bet restart at zero on every street
				// because action order and bet sizes are per street.
				PostFlopRelativePosition = 0;

				TheHand.BettingInitiated = false;

				TheHand.FlopHappened = true;
				// The flop string holds three two character cards back to back, for example
				// "AhKd7c" gives "Ah", "Kd" and "7c".
				TheHand.FlopCards.AddCard(Cards.Substring(0, 2));
				AddTakenCard(Cards.Substring(0, 2));
				TheHand.FlopCards.AddCard(Cards.Substring(2, 2));
				AddTakenCard(Cards.Substring(2, 2));
				TheHand.FlopCards.AddCard(Cards.Substring(4, 2));
				AddTakenCard(Cards.Substring(4, 2));

				TheHand.CallingBet = 0;
				int SawFlop = 0;
				int LastRelativePosition = 0;
				int LastPlayer = -1;
				for (int idx = 0; idx < TheHand.Players.PlayerCount; idx++)
				{
					if (!TheHand.Players[idx].DidFold && TheHand.Players[idx].PlayedHand)
					{
						TheHand.Players[idx].SawFlop = true;
						TheHand.Players[idx].CheckedThisRound = false;
						SawFlop++;
						// The player with the highest RelativePosition still in the hand acts
						// last; with nobody left, LastPlayer stays -1 and no flag is set.
						if (TheHand.Players[idx].RelativePosition > LastRelativePosition)
						{
							LastRelativePosition = TheHand.Players[idx].RelativePosition;
							LastPlayer = idx;
						}
					}
				}
				TheHand.NumberOfPlayersWhoSawFlop = SawFlop;
				if (LastPlayer > -1) TheHand.Players[LastPlayer].LastToActOnFlop = true;
			}
			catch { }

		}

		/// <summary>
		/// Setup the turn cards
		/// </summary>
		/// <param name="CardString"></param>
		private void SetupTurnCard(string CardString)
		{
			decimal SumOfMoneyWagered = 0;
			for (int idx = 0; idx < TheHand.Players.PlayerCount; idx++)
			{
				SumOfMoneyWagered += TheHand.Players[idx].AmountWagered;
			}

			TheHand.PotSizePerStreet[1] = SumOfMoneyWagered;
			PostFlopRelativePosition = 0;


			TheHand.BettingInitiated = false;

			TheHand.TurnHappened = true;
			TheHand.TurnCard = new Card(CardString);
			AddTakenCard(CardString);

			TheHand.CallingBet = 0;
			int SawTurn = 0;
			int LastRelativePosition = 0;
			int LastPlayer = -1;
			for (int idx = 0; idx < TheHand.Players.PlayerCount; idx++)
			{
				if (!TheHand.Players[idx].DidFold && TheHand.Players[idx].PlayedHand)
				{
					TheHand.Players[idx].SawTurn = true;

					TheHand.Players[idx].CheckedThisRound = false;
					SawTurn++;
					if (TheHand.Players[idx].RelativePosition > LastRelativePosition)
					{
						LastRelativePosition = TheHand.Players[idx].RelativePosition;
						LastPlayer = idx;
					}
				}
			}
			TheHand.NumberOfPlayersWhoSawTurn = SawTurn;
			if (LastPlayer > -1) TheHand.Players[LastPlayer].LastToActOnTurn = true;
		}

		/// <summary>
		/// Setup the river card
		/// </summary>
		/// <param name="CardString"></param>
		private void SetupRiverCard(string CardString)
		{
			try
			{
				decimal SumOfMoneyWagered = 0;
				for (int idx = 0; idx < TheHand.Players.PlayerCount; idx++)
				{
					SumOfMoneyWagered += TheHand.Players[idx].AmountWagered;
				}

				TheHand.PotSizePerStreet[2] = SumOfMoneyWagered;

				PostFlopRelativePosition = 0;

				TheHand.BettingInitiated = false;

				TheHand.RiverHappened = true;
				TheHand.RiverCard = new Card(CardString);
				AddTakenCard(CardString);

				TheHand.CallingBet = 0;
				int SawRiver = 0;
				int LastRelativePosition = 0;
				int LastPlayer = -1;
				for (int idx = 0; idx < TheHand.Players.PlayerCount; idx++)
				{
					if (!TheHand.Players[idx].DidFold && TheHand.Players[idx].PlayedHand)
					{
						TheHand.Players[idx].SawRiver = true;

						TheHand.Players[idx].CheckedThisRound = false;
						SawRiver++;
						if (TheHand.Players[idx].RelativePosition > LastRelativePosition)
						{
							LastRelativePosition = TheHand.Players[idx].RelativePosition;
							LastPlayer = idx;
						}
					}
				}
				TheHand.NumberOfPlayersWhoSawRiver = SawRiver;
				if (LastPlayer > -1) TheHand.Players[LastPlayer].LastToActOnRiver = true;
			}
			catch { }

		}

		/// <summary>
		/// Given a street value, find the maximum amount that
		/// a player has gone into the pot.
		/// </summary>
		private decimal StreetMax(int Street)
		{
			decimal max = 0;
			for (int PlayerIdx = 0; PlayerIdx < TheHand.Players.PlayerCount; PlayerIdx++)
			{
				PlayerHand CurrentPlayer = TheHand.Players[PlayerIdx];
				if (Street == 0)
				{
					// Preflop, blinds and antes count toward the amount a player has in; on later
					// streets only bets and calls do.
					if (CurrentPlayer.BetAmount[Street] + CurrentPlayer.CallAmount[Street] + CurrentPlayer.BlindAmountPosted > max) max = CurrentPlayer.BetAmount[Street] + CurrentPlayer.CallAmount[Street] + CurrentPlayer.BlindAmountPosted;
				}
				else
				{
					if (CurrentPlayer.BetAmount[Street] + CurrentPlayer.CallAmount[Street] > max) max = CurrentPlayer.BetAmount[Street] + CurrentPlayer.CallAmount[Street];
				}

			}
			return max;
		}

		/// <summary>
		/// Get the effective stack of a player.
		/// 
		/// I define the effective stack for player 1 as the maximum stack size of any other
		/// player who did not fold pre-flop.
		/// </summary>
		/// <param name="P"></param>
		/// <returns></returns>
		private decimal GetEffectiveStack(PlayerHand P)
		{
			decimal stack = 0;
			for (int x = 0; x < TheHand.Players.PlayerCount; x++)
			{
				PlayerHand k = TheHand.Players[x];
				if (k.PlayerName != P.PlayerName)
				{
					if (!k.PreflopAction.Contains("F"))
						if (k.StackSize > stack) stack = k.StackSize;
				}
			}
			if (stack < P.StackSize) return stack;
			else return P.StackSize;
		}

		/// <summary>
		/// Post an ante from a player into the pot
		/// </summary>
		/// <param name="PlayerName"></param>
		/// <param name="AnteAmount"></param>
		private void PlayerPostedAnte(string PlayerName, decimal AnteAmount)
		{
			try
			{
				PlayerHand ThePlayer = GetPostedBlindPlayer(PlayerName);
				// An ante larger than the stack is cut to the stack, since a player cannot put in
				// more than they have.
				if (AnteAmount > ThePlayer.StackSize) AnteAmount = ThePlayer.StackSize;
				TheHand.TotalAmountWagered[0] += AnteAmount;
				TheHand.CurrentPotSize += AnteAmount;
				ThePlayer.AmountWagered += AnteAmount;
				// Antes add to BlindAmountPosted, so the preflop street total in StreetMax
				// includes them.
				ThePlayer.BlindAmountPosted += AnteAmount;
				ThePlayer.PlayedHand = true;
			}
			catch { }

		}
		/// <summary>
		/// Posting blind from a player, this will post the amount to the pot and retain the information
		/// internally that the amount qualifies as a blind amount.
		/// 
		/// This will also assist with our relative position calculations.
		/// </summary>
		/// <param name="PlayerName"></param>
		/// <param name="BlindAmount"></param>
		/// <param name="BlindType"></param>
		private void PlayerPostedBlind(string PlayerName, decimal BlindAmount, BlindTypeEnum BlindType)
		{
			try
			{
				PlayerHand ThePlayer = GetPostedBlindPlayer(PlayerName);
				if (BlindAmount > ThePlayer.StackSize) BlindAmount = ThePlayer.StackSize;
				TheHand.TotalAmountWagered[0] += BlindAmount;
				TheHand.CurrentPotSize += BlindAmount;
				ThePlayer.AmountWagered += BlindAmount;

				if (BlindAmount > TheHand.CallingBet) TheHand.CallingBet = BlindAmount;
				// BlindAmountPosted is overwritten, not added to, so an ante posted before the
				// blind is dropped from it.
				ThePlayer.BlindAmountPosted = BlindAmount;
				ThePlayer.PlayedHand = true;

				// If the player is the small blind then we know their relative position, and update it here
				if (BlindType == BlindTypeEnum.SmallBlind && !SmallBlindAlreadyPosted)
				{
					SmallBlindAlreadyPosted = true;
					ThePlayer.RelativePosition = 1;
					RelativePosition++;
					TheHand.SmallBlindAmountActual = BlindAmount;
				}
				// If the player is the big blind then we know their relative position, and update it here
				else
				{
					// Only the first big blind, detected by BigBlindAmountActual still being zero,
					// gets position 2; later posts keep their default position.
					if (TheHand.BigBlindAmountActual == 0)
					{
						ThePlayer.RelativePosition = 2;
						RelativePosition++;
						TheHand.BigBlindAmountActual = BlindAmount;
					}
				}
			}
			catch { }

		}

		/// <summary>
		/// This is an internal function that will assist with getting the posting blind player
		/// information.  This includes the posting of antes.
		/// 
		///  A possible late joiner who has not taken a seat yet is seated in the first free seat.
		/// </summary>
		/// <param name="PlayerName"></param>
		/// <returns></returns>
		private PlayerHand GetPostedBlindPlayer(string PlayerName)
		{

			try
			{
				return TheHand.Players[PlayerName];
			}
			catch
			{
				// An unknown poster is seated only when the hand was flagged as a possible late
				// joiner; otherwise null is returned and the caller's try block skips the post.
				if (TheHand.PossibleLateJoiner)
				{
					int SeatNumber = 0;
					// Seats are assumed to run from 1 to 10; a seat number outside that range
					// makes this index throw.
					bool[] SeatPositionTaken = new bool[10];
					for (int x = 0; x < TheHand.Players.PlayerCount; x++)
					{
						SeatPositionTaken[TheHand.Players[x].SeatNumber - 1] = true;
					}
					for (int x = 0; x < 10; x++)
					{
						if (!SeatPositionTaken[x])
						{
							SeatNumber = x + 1;
							break;
						}
					}
					// With all ten seats taken the late joiner is put in seat 10 beside whoever
					// already sits there.
					if (SeatNumber == 0) SeatNumber = 10;

					// A late joiner's stack is unknown, so a stand in of one hundred big blinds is
					// used.
					SetupPlayerSeatAndChipCount(PlayerName, SeatNumber, TheHand.BigBlindAmount * 100);
					return TheHand.Players[PlayerName];
				}
				else
				{
					// This shouldn't happen: the player never took a seat
					return null;
				}
			}
		}

		// Mark the player as having left the tournament in X number of	finished
		private void PlayerTourneyFinished(string PlayerName, decimal Finished)
		{
			PlayerTourneyFinished(PlayerName, Finished, "", "");
		}
		private void PlayerTourneyFinished(string PlayerName, decimal Finished, string FirstHand, string LastHand)
		{
			// A player named only in tourney result lines is added with no seat, so the result is
			// kept even when they were not dealt in.
			try
			{
				PlayerHand thePlayer = new PlayerHand();
				try { thePlayer = TheHand.Players[PlayerName]; }
				catch
				{
					thePlayer = new PlayerHand();
					thePlayer.PlayerName = PlayerName;
					TheHand.Players.Player.Add(thePlayer);
				}
				finally
				{

					// The finish place arrives as a decimal Amount and is converted to a short;
					// zero means no finish position stated.
					thePlayer.StatedTourneyFinishPosition = Convert.ToInt16(Finished);
					if (thePlayer.StatedTourneyFinishPosition > 0) thePlayer.StatedTourneyOverForPlayer = true;
					if (FirstHand != "")
					{
						thePlayer.StatedTourneyStart = DateTime.Parse(FirstHand);
						thePlayer.StatedTourneyEnd = DateTime.Parse(LastHand);
					}
				}
			}
			catch { }
		}

		private void PlayerTourneyRebuys(string PlayerName, decimal Amount)
		{
			try
			{
				PlayerHand thePlayer = new PlayerHand();
				try { thePlayer = TheHand.Players[PlayerName]; }
				catch
				{
					thePlayer = new PlayerHand();
					thePlayer.PlayerName = PlayerName;
					TheHand.Players.Player.Add(thePlayer);
				}
				finally
				{
					thePlayer.StatedTourneyRebuys += Amount;
				}
			}
			catch { }
		}
		private void PlayerTourneyWinnings(string PlayerName, decimal Amount)
		{
            try
            {
                PlayerHand thePlayer = new PlayerHand();
                try
                {
                    thePlayer = TheHand.Players[PlayerName];
                }
                catch
                {
                    thePlayer = new PlayerHand();
                    thePlayer.PlayerName = PlayerName;
                    TheHand.Players.Player.Add(thePlayer);
                }
                finally
                {
                    thePlayer.StatedTourneyWinnings += Amount;
                }
            }
            catch
            {
            }
		}
		private void PlayerTourneyICMWinnings(string PlayerName, decimal Amount)
		{
            try
            {
                PlayerHand thePlayer = new PlayerHand();
                try
                {
                    thePlayer = TheHand.Players[PlayerName];
                }
                catch
                {
                    thePlayer = new PlayerHand();
                    thePlayer.PlayerName = PlayerName;
                    TheHand.Players.Player.Add(thePlayer);
                }
                finally
                {
                    thePlayer.StatedTourneyICMWinnings += Amount;
                }
            }
            catch
            {
            }
		}
		/// <summary>
		/// Player who has played in the hand has shown his cards
		/// </summary>
		/// <param name="PlayerName"></param>
		/// <param name="CardString"></param>
		private void PlayerShows(string PlayerName, string CardString)
		{
			try
			{
				PlayerHand ThePlayer = TheHand.Players[PlayerName];
				// Sometimes the shows line fails to tell us which cards the player had
				// that can be okay as long as we didn't otherwise know the player's cards.
				if ((ThePlayer.DealtCards.CardCount == 0) && (CardString.Length > 0))
				{
					// Four characters are two hole cards and eight are four Omaha cards; any other
					// length is ignored.
					if (CardString.Length == 4)
					{
						ThePlayer.DealtCards.AddCard(CardString.Substring(0, 2));
						AddTakenCard(CardString.Substring(0, 2));
						ThePlayer.DealtCards.AddCard(CardString.Substring(2, 2));
						AddTakenCard(CardString.Substring(2, 2));
					}
					else if (CardString.Length == 8)
					{
						ThePlayer.DealtCards.AddCard(CardString.Substring(0, 2));
						AddTakenCard(CardString.Substring(0, 2));
						ThePlayer.DealtCards.AddCard(CardString.Substring(2, 2));
						AddTakenCard(CardString.Substring(2, 2));
						ThePlayer.DealtCards.AddCard(CardString.Substring(4, 2));
						AddTakenCard(CardString.Substring(4, 2));
						ThePlayer.DealtCards.AddCard(CardString.Substring(6, 2));
						AddTakenCard(CardString.Substring(6, 2));
					}
				}

			}
			catch { }
		}

		/// <summary>
		/// Update the showdown statistics
		/// </summary>
		private void UpdateShowdownStats()
		{
			int CountOfShowdownPlayers = 0;
			bool didPlayersGoToShowdown = false;
			if (TheHand.RiverHappened)
			{
				for (int x = 0; x < TheHand.Players.PlayerCount; x++)
				{
					if (TheHand.Players[x].PlayedHand && !TheHand.Players[x].DidFold && TheHand.Players[x].SawRiver)
					{
						CountOfShowdownPlayers++;
					}
				}
				// A showdown needs at least two players still in on the river; one player left
				// means everyone else folded.
				if (CountOfShowdownPlayers >= 2)
				{
					for (int x = 0; x < TheHand.Players.PlayerCount; x++)
					{
						if (!TheHand.Players[x].DidFold && TheHand.Players[x].SawRiver)
						{
							TheHand.Players[x].SawShowdown = true;
							didPlayersGoToShowdown = true;
						}
					}
				}
			}
			if (didPlayersGoToShowdown)
			{
				decimal SumOfMoneyWagered = 0;

				for (int idx = 0; idx < TheHand.Players.PlayerCount; idx++)
				{
					SumOfMoneyWagered += TheHand.Players[idx].AmountWagered;
				}
				// PotSizePerStreet[3] is filled only when a showdown happened and otherwise keeps
				// its previous value.
				TheHand.PotSizePerStreet[3] = SumOfMoneyWagered;

			}
		}

		#region Player actions

		/// <summary>
		/// The situation a player faces preflop, on the codes of PlayerHand.PreFlopActionStatus:
		/// 0 unopened, 1 one limper, 2 more limpers, 3 one raiser, 4 one raiser and callers, 5 two
		/// or more raisers.
		/// </summary>
		private int GetPreFlopActionStatus()
		{
			if (BetsOnStreet[0] == 0) return PreflopLimpers == 0 ? 0 : (PreflopLimpers == 1 ? 1 : 2);
			if (BetsOnStreet[0] == 1) return PreflopCallersOfRaise == 0 ? 3 : 4;
			return 5;
		}

		/// <summary>
		/// Finds the acting player and records what the action's street tells about him before
		/// the action itself: preflop his place in the betting order (after the blinds' 1 and 2),
		/// the situation he faces and his effective stack; postflop his order on the street,
		/// whether the street was unopened and whether he could continuation bet. On every street,
		/// the size of the bet or raise he first faces. An unknown name throws, and the calling
		/// method's catch skips the line.
		/// </summary>
		private PlayerHand StartPlayerAction(string PlayerName, int Street)
		{
			PlayerHand ThePlayer = TheHand.Players[PlayerName];
			ThePlayer.PlayedHand = true;
			bool firstActionOnStreet = ThePlayer.StreetActions[Street] == null;

			if (Street == 0)
			{
				if (ThePlayer.RelativePosition == 0)
				{
					RelativePosition++;
					ThePlayer.RelativePosition = RelativePosition;
				}
				if (firstActionOnStreet)
				{
					ThePlayer.PreFlopActionStatus = GetPreFlopActionStatus();
					ThePlayer.StreetUnopened[0] = ThePlayer.PreFlopActionStatus == 0;
					ThePlayer.EffectiveStackSize = GetEffectiveStack(ThePlayer);
				}
			}
			else if (firstActionOnStreet)
			{
				PostFlopRelativePosition++;
				if (Street == 1) ThePlayer.FlopRelativePosition = PostFlopRelativePosition;
				else if (Street == 2) ThePlayer.TurnRelativePosition = PostFlopRelativePosition;
				else ThePlayer.RiverRelativePosition = PostFlopRelativePosition;
				ThePlayer.StreetUnopened[Street] = !TheHand.BettingInitiated;

				// The preflop aggressor can continuation bet an unopened flop, and the turn and
				// river after betting the street before.
				if (!TheHand.BettingInitiated && ThePlayer.PlayerName == PreflopAggressor)
				{
					if (Street == 1) ThePlayer.FlopContinuationBetPossible = true;
					else if (Street == 2 && ThePlayer.FlopContinuationBetMade) ThePlayer.TurnContinuationBetPossible = true;
					else if (Street == 3 && ThePlayer.TurnContinuationBetMade) ThePlayer.RiverContinuationBetPossible = true;
				}
			}

			// Sizes are percentages of the pot before the bet or raise.
			if (BetsOnStreet[Street] == 1 && ThePlayer.FacingBetSizeAsPercentageOfPot[Street] == 0 && StreetAggressor != ThePlayer.PlayerName)
				ThePlayer.FacingBetSizeAsPercentageOfPot[Street] = BetAsSizeOfPot[Street] * 100;
			else if (BetsOnStreet[Street] > 1 && ThePlayer.FacingRaiseSizeAsPercentageOfPot[Street] == 0 && StreetAggressor != ThePlayer.PlayerName)
				ThePlayer.FacingRaiseSizeAsPercentageOfPot[Street] = RaiseAsSizeOfPot[Street] * 100;
			return ThePlayer;
		}

		private void AddStreetAction(PlayerHand ThePlayer, int Street, string Action)
		{
			ThePlayer.StreetActions[Street] = (ThePlayer.StreetActions[Street] ?? "") + Action;
		}

		/// <summary>
		/// Money a player puts in with a call (into CallAmount) or a bet or raise (into
		/// BetAmount).
		/// </summary>
		private void AddPlayerMoney(PlayerHand ThePlayer, int Street, decimal Amount, bool IsCall)
		{
			ThePlayer.AmountWagered += Amount;
			TheHand.CurrentPotSize += Amount;
			TheHand.TotalAmountWagered[Street] += Amount;
			if (IsCall) ThePlayer.CallAmount[Street] += Amount;
			else ThePlayer.BetAmount[Street] += Amount;
		}

		/// <summary>
		/// Preflop answers to a three-bet by the first raiser, and to a four-bet by the
		/// three-bettor: F fold, C call, R raise.
		/// </summary>
		private void RespondToPreflopReraise(PlayerHand ThePlayer, char Action)
		{
			if (BetsOnStreet[0] == 2 && ThePlayer.PlayerName == TheHand.NameOfFirstRaiserPreflop && !ThePlayer.FacedThreeBetPreflop)
			{
				ThePlayer.FacedThreeBetPreflop = true;
				ThePlayer.FoldedToThreeBetPreflop = Action == 'F';
				ThePlayer.CalledThreeBetPreflop = Action == 'C';
				ThePlayer.RaisedThreeBetPreflop = Action == 'R';
			}
			else if (BetsOnStreet[0] == 3 && ThePlayer.PlayerName == TheHand.NameOfFirstThreeBetPreflop && !ThePlayer.FacedFourBetPreflop)
			{
				ThePlayer.FacedFourBetPreflop = true;
				ThePlayer.FoldedToFourBetPreflop = Action == 'F';
				ThePlayer.CalledFourBetPreflop = Action == 'C';
				ThePlayer.RaisedFourBetPreflop = Action == 'R';
			}
		}

		/// <summary>
		/// A player's first answer to a continuation bet that nobody has raised yet.
		/// </summary>
		private void RespondToContinuationBet(PlayerHand ThePlayer, int Street, char Action)
		{
			if (ContinuationBetStreet != Street || BetsOnStreet[Street] != 1 || ThePlayer.PlayerName == PreflopAggressor) return;
			if (Street == 1 && !ThePlayer.FacingFlopContinuationBet)
			{
				ThePlayer.FacingFlopContinuationBet = true;
				ThePlayer.FoldedToFlopContinuationBet = Action == 'F';
				ThePlayer.CalledFlopContinuationBet = Action == 'C';
				ThePlayer.RaisedFlopContinuationBet = Action == 'R';
			}
			else if (Street == 2 && !ThePlayer.FacingTurnContinuationBet)
			{
				ThePlayer.FacingTurnContinuationBet = true;
				ThePlayer.FoldedToTurnContinuationBet = Action == 'F';
				ThePlayer.CalledTurnContinuationBet = Action == 'C';
				ThePlayer.RaisedTurnContinuationBet = Action == 'R';
			}
			else if (Street == 3 && !ThePlayer.FacingRiverContinuationBet)
			{
				ThePlayer.FacingRiverContinuationBet = true;
				ThePlayer.FoldedToRiverContinuationBet = Action == 'F';
				ThePlayer.CalledRiverContinuationBet = Action == 'C';
				ThePlayer.RaisedRiverContinuationBet = Action == 'R';
			}
		}

		/// <summary>
		/// The player folds: "F" on the street; preflop his first move is a fold (0).
		/// </summary>
		private void PlayerFolded(string PlayerName)
		{
			try
			{
				int Street = (int)GetGamePositionType();
				PlayerHand ThePlayer = StartPlayerAction(PlayerName, Street);
				ThePlayer.DidFold = true;
				AddStreetAction(ThePlayer, Street, "F");
				if (Street == 0)
				{
					ThePlayer.PreFlopFirstAction = 0;
					RespondToPreflopReraise(ThePlayer, 'F');
				}
				else RespondToContinuationBet(ThePlayer, Street, 'F');
			}
			catch { }
		}

		/// <summary>
		/// The player checks: "X" on the street; preflop his first move is a check (1).
		/// </summary>
		private void PlayerChecked(string PlayerName)
		{
			try
			{
				int Street = (int)GetGamePositionType();
				PlayerHand ThePlayer = StartPlayerAction(PlayerName, Street);
				ThePlayer.CheckedThisRound = true;
				AddStreetAction(ThePlayer, Street, "X");
				if (Street == 0) ThePlayer.PreFlopFirstAction = 1;
			}
			catch { }
		}

		/// <summary>
		/// The player calls, putting Amount in: "C" on the street. Preflop a call is voluntary
		/// money (VPIP) and his first move a call (2); with no raise yet it is a limp.
		/// </summary>
		private void PlayerCalled(string PlayerName, decimal Amount)
		{
			try
			{
				int Street = (int)GetGamePositionType();
				PlayerHand ThePlayer = StartPlayerAction(PlayerName, Street);
				AddPlayerMoney(ThePlayer, Street, Amount, true);
				AddStreetAction(ThePlayer, Street, "C");
				if (Street == 0)
				{
					ThePlayer.VPIP = true;
					ThePlayer.PreFlopFirstAction = 2;
					ThePlayer.TotalPreflopCalls++;
					if (BetsOnStreet[0] == 0)
					{
						ThePlayer.LimpPreflop = true;
						PreflopLimpers++;
						if (TheHand.NameOfFirstLimperPreflop == "") TheHand.NameOfFirstLimperPreflop = ThePlayer.PlayerName;
					}
					else PreflopCallersOfRaise++;
					RespondToPreflopReraise(ThePlayer, 'C');
				}
				else
				{
					if (Street == 1) ThePlayer.TotalFlopCalls++;
					else if (Street == 2) ThePlayer.TotalTurnCalls++;
					else ThePlayer.TotalRiverCalls++;
					RespondToContinuationBet(ThePlayer, Street, 'C');
				}
			}
			catch { }
		}

		private void PlayerRaised(string PlayerName, decimal Amount)
		{
			PlayerBetOrRaise(PlayerName, Amount);
		}

		private void PlayerBets(string PlayerName, decimal Amount)
		{
			PlayerBetOrRaise(PlayerName, Amount);
		}

		/// <summary>
		/// The player bets or raises, putting Amount in. Preflop every such move is a raise ("R",
		/// VPIP and PFR, first move 3): the first makes him the first raiser, the second the
		/// three-bettor. Postflop the first bet of a street is "B" and later ones "R", whatever
		/// the line called it; a raise by a player who checked this street check-raises the
		/// last bettor, and the preflop aggressor's bet on a street he could continuation bet is
		/// one.
		/// </summary>
		private void PlayerBetOrRaise(string PlayerName, decimal Amount)
		{
			try
			{
				int Street = (int)GetGamePositionType();
				PlayerHand ThePlayer = StartPlayerAction(PlayerName, Street);
				bool firstActionOnStreet = ThePlayer.StreetActions[Street] == null;
				decimal PotBefore = TheHand.CurrentPotSize;
				AddPlayerMoney(ThePlayer, Street, Amount, false);

				if (Street == 0)
				{
					if (ThePlayer.PreflopAction.Contains("R")) ThePlayer.TwoPreflopRaises = true;
					if (ThePlayer.LimpPreflop && BetsOnStreet[0] > 0) ThePlayer.LimpReraised = true;
					AddStreetAction(ThePlayer, Street, "R");
					ThePlayer.VPIP = true;
					ThePlayer.PFR = true;
					ThePlayer.PreFlopFirstAction = 3;
					ThePlayer.TotalPreflopBets++;
					RespondToPreflopReraise(ThePlayer, 'R');
					if (BetsOnStreet[0] == 0) TheHand.NameOfFirstRaiserPreflop = ThePlayer.PlayerName;
					else if (BetsOnStreet[0] == 1)
					{
						TheHand.NameOfFirstThreeBetPreflop = ThePlayer.PlayerName;
						ThePlayer.ThreeBetPreflop = true;
					}
					PreflopCallersOfRaise = 0;
					PreflopAggressor = ThePlayer.PlayerName;
				}
				else
				{
					bool isRaise = TheHand.BettingInitiated;
					AddStreetAction(ThePlayer, Street, isRaise ? "R" : "B");
					if (Street == 1) ThePlayer.TotalFlopBets++;
					else if (Street == 2) ThePlayer.TotalTurnBets++;
					else ThePlayer.TotalRiverBets++;

					if (isRaise)
					{
						if (ThePlayer.CheckedThisRound && StreetOfAggressor == Street)
							TheHand.Players[StreetAggressor].WasCheckRaised[Street] = true;
						RespondToContinuationBet(ThePlayer, Street, 'R');
					}
					else if (firstActionOnStreet)
					{
						bool continuationBet = (Street == 1 && ThePlayer.FlopContinuationBetPossible) ||
							(Street == 2 && ThePlayer.TurnContinuationBetPossible) ||
							(Street == 3 && ThePlayer.RiverContinuationBetPossible);
						if (continuationBet)
						{
							ContinuationBetStreet = Street;
							if (Street == 1) ThePlayer.FlopContinuationBetMade = true;
							else if (Street == 2) ThePlayer.TurnContinuationBetMade = true;
							else ThePlayer.RiverContinuationBetMade = true;
						}
					}
					TheHand.BettingInitiated = true;
				}

				// The first bet or raise of a street is sized as a bet, later ones as raises.
				double size = PotBefore > 0 ? (double)(Amount / PotBefore) : 0;
				if (BetsOnStreet[Street] == 0)
				{
					BetAsSizeOfPot[Street] = size;
					ThePlayer.BetSizeAsPercentageOfPot[Street] = size * 100;
				}
				else
				{
					RaiseAsSizeOfPot[Street] = size;
					ThePlayer.RaiseSizeAsPercentageOfPot[Street] = size * 100;
				}
				BetsOnStreet[Street]++;
				StreetAggressor = ThePlayer.PlayerName;
				StreetOfAggressor = Street;
				MaxAmountInOnStreet[Street] = StreetMax(Street);
				TheHand.CallingBet = MaxAmountInOnStreet[Street];
			}
			catch { }
		}

		#endregion

		/// <summary>
		/// Mark the player as the winner of some amount of money
		/// </summary>
		/// <param name="PlayerName"></param>
		/// <param name="WinAmount"></param>
		private void PlayerWins(string PlayerName, decimal WinAmount)
		{
			try
			{
				PlayerHand ThePlayer = TheHand.Players[PlayerName];
				TheHand.AmountPaidToWinners += WinAmount;
				ThePlayer.AmountWon += WinAmount;

				// If this guy won, then he played the hand.  We try to catch
				// such absurdities of hands that reward players without
				// them playing the hand, but just blind amounts.  We can do this
				// here because we know the player won money.
				ThePlayer.PlayedHand = true;

			}
			catch
			{

			}
		}


		/// <summary>
		/// This procedure updates all in equity for players that went to
		/// showdown and were all in.
		/// </summary>
		private void UpdateAllInEV()
		{
			if (TheHand.SiteName == "Dracula")
			{
			}
			else
			{
				List<Decimal> ListAmountInvested = new List<Decimal>();
				List<Decimal> ListAmountInvestedEquity = new List<Decimal>();
				List<String> ListAmountCards = new List<String>();
				List<int> ListIndexes = new List<int>();
				int street = 0;
				decimal TotalInvested = 0;
				// Every player with money in the pot counts toward the pot split, but only
				// showdown players with two or four known cards get an equity.
				for (int x = 0; x < TheHand.Players.Player.Count; x++)
				{
					PlayerHand ThePlayer = TheHand.Players.Player[x];
					if (ThePlayer.AmountWagered != 0)
					{
						ListAmountInvested.Add(ThePlayer.AmountWagered);
						TotalInvested += ThePlayer.AmountWagered;
						if (ThePlayer.SawShowdown)
						{
							if (((ThePlayer.DealtCards.CardCount == 2) || (ThePlayer.DealtCards.CardCount == 4)) && (ThePlayer.DealtCards.ToOrderedString() != ""))
							{
								ListIndexes.Add(x);
								ListAmountCards.Add(ThePlayer.DealtCards.ToString());
								ListAmountInvestedEquity.Add(ThePlayer.AmountWagered);
								int StreetsInAfterAllIn = ThePlayer.StreetWentAllIn;
								// A StreetWentAllIn of zero is treated as street 4, so a showdown
								// player never marked all in pushes street above 3 and equity is
								// skipped.
								if (StreetsInAfterAllIn == 0) StreetsInAfterAllIn = 4;
								if (StreetsInAfterAllIn > street) street = StreetsInAfterAllIn;
							}
						}
					}
				}
				if (ListAmountInvestedEquity.Count >= 2 && street <= 3)
				{
					string BoardString = TheHand.GetBoard(street);
					decimal Rake = TheHand.RakeAmount;
					decimal Jackpot = 0;
					// Rake above 5% of the amount invested is treated as jackpot.
					if (Rake > TotalInvested / 20)
					{
						Jackpot = Rake - TotalInvested / 20;
						Rake -= Jackpot;
					}
					double[] EquityPrecentage = new double[ListAmountInvestedEquity.Count];

					int OmahaMode = 0;
					if (TheHand.PokerGame == PokerGame.Omaha) OmahaMode = 1;
					else if (TheHand.PokerGame == PokerGame.OmahaHiLo) OmahaMode = 2;
					decimal[] EquityArrayFinal = HandEquity.GetEquities(ListAmountInvestedEquity, ListAmountCards, ListAmountInvested, BoardString, Rake, Jackpot, out EquityPrecentage, OmahaMode, calculateOmahaPreflopEquity);
					for (int x = 0; x < EquityArrayFinal.Length; x++)
					{
						PlayerHand ThePlayer = TheHand.Players.Player[ListIndexes[x]];
						// SklanskyDollarsWon is the equity share minus what the player put in, so
						// a player who put in 40 with an equity share of 55 gets 15.
						ThePlayer.SklanskyDollarsWon = EquityArrayFinal[x] - ThePlayer.AmountWagered;
						ThePlayer.AllInEv = EquityPrecentage[x];
					}

				}
			}
		}

		/// <summary>
		/// Post processing of the hand after all is collected.
		/// 
		/// Right now this includes setting the positions of each player, and verifying that
		/// the rake amount of a hand appears to be valid.  If the rake amount appears to be
		/// invalid (negative, or larger than 100 and larger than 4% of the pot), then the hand is
		/// treated as not valid.
		/// </summary>
		private void EndOfHandProcessing()
		{

			decimal MoneyWagered = 0;
			decimal MoneyPaid = 0;


			UpdateShowdownStats();


			// i counts only players who played the hand, yet LastPlayer is later used as an index
			// into all players; in a two player hand both lists line up only when both played.
			int i = 0;
			int LateFlopRelativePosition = 0, LastPlayer = 0;
			foreach (PlayerHand ThePlayer in TheHand.Players.Player)
			{
				if (ThePlayer.PlayedHand)
				{
					TheHand.NumberOfPlayers += 1;
					ThePlayer.ThePlayedHand = TheHand;
					MoneyWagered += ThePlayer.AmountWagered;
					MoneyPaid += ThePlayer.AmountWon;

					// Heads up, the player with the higher flop relative position is the one in
					// position after the flop, which overrides the per street flags set earlier.
					if (TheHand.Players.PlayerCount == 2)
					{
						if (ThePlayer.FlopRelativePosition > LateFlopRelativePosition)
						{
							LateFlopRelativePosition = ThePlayer.FlopRelativePosition;
							LastPlayer = i;
						}
					}

					i++;
				}
			}
			if (TheHand.Players.PlayerCount == 2)
			{
				if (TheHand.Players[LastPlayer].SawFlop && !TheHand.Players[LastPlayer].LastToActOnFlop)
				{
					TheHand.Players[LastPlayer].LastToActOnFlop = true;
					if (TheHand.Players[LastPlayer].SawTurn) TheHand.Players[LastPlayer].LastToActOnTurn = true;
					if (TheHand.Players[LastPlayer].SawRiver) TheHand.Players[LastPlayer].LastToActOnRiver = true;
					// With exactly two players the other index is 1 - LastPlayer.
					int FirstPlayer = 1 - LastPlayer;
					TheHand.Players[FirstPlayer].LastToActOnFlop = false;
					if (TheHand.Players[FirstPlayer].SawTurn) TheHand.Players[FirstPlayer].LastToActOnTurn = false;
					if (TheHand.Players[FirstPlayer].SawRiver) TheHand.Players[FirstPlayer].LastToActOnRiver = false;
				}
			}

			if (TheHand.IsTourney)
			{
				int playersWithChips = 0;
				Dictionary<string, decimal> BustedPlayers = new Dictionary<string, decimal>();
				foreach (PlayerHand player in TheHand.Players.Player)
				{
					// A tourney player whose stack plus net winnings is zero busted in this hand.
					if (player.StackSize + player.NetAmountWon == 0)
					{
						player.CalculatedTourneyOverForPlayer = true;
						BustedPlayers.Add(player.PlayerName, player.StackSize);
					}
					else playersWithChips++;
				}
				// When exactly one player still has chips, that player is given first place.
				if (playersWithChips == 1)
				{
					foreach (PlayerHand player in TheHand.Players.Player)
					{
						if (!player.CalculatedTourneyOverForPlayer)
						{
							player.CalculatedTourneyFinishPosition = 1;
							player.CalculatedTourneyOverForPlayer = true;
						}
					}
				}

				if (BustedPlayers.Count == 1)
				{

					foreach (KeyValuePair<string, decimal> player in BustedPlayers)
					{
						// A single bust takes the place just below the survivors, so with three
						// left the bust finishes fourth.
						TheHand.Players[player.Key].CalculatedTourneyFinishPosition = playersWithChips + 1;
					}
				}
				else if (BustedPlayers.Count > 1)
				{
					List<decimal> OrderList = new List<decimal>();

					// sort the players by chipstack from lowest value to highest
					foreach (KeyValuePair<string, decimal> player in BustedPlayers)
					{
						OrderList.Add(player.Value);
					}
					OrderList.Sort();

					// With the sorted list, set the finish position of each player who busted
					int NumberOfZeroValue = 0;
					int AdvanceOverPosition = 0;
					// Busted players are ranked from the largest starting stack down, and equal
					// stacks share a place. For example with two survivors and busted stacks 300,
					// 300 and 100, both 300s finish third and the 100 finishes fifth.
					for (int aa = OrderList.Count - 1; aa >= 0; aa--)
					{
						decimal value = OrderList[aa];
						if (aa < OrderList.Count - 1 && OrderList[aa + 1] == value) continue;
						NumberOfZeroValue++;
						AdvanceOverPosition = 0;
						foreach (KeyValuePair<string, decimal> player in BustedPlayers)
						{
							if (player.Value == value)
							{
								TheHand.Players[player.Key].CalculatedTourneyFinishPosition = playersWithChips + NumberOfZeroValue;
								AdvanceOverPosition++;
							}
						}
						NumberOfZeroValue += (AdvanceOverPosition - 1);
					}

				}
			}

			// Rake is the money put in by players who played minus the money paid out.
			TheHand.RakeAmount = MoneyWagered - MoneyPaid;
			// Hands containing " (7-2) " with an out of range rake get a zero rake so that they don't get lost
			if ((TheHand.RakeAmount < 0 || TheHand.RakeAmount > 100) && TheHand.HandString.Contains(" (7-2) ")) TheHand.RakeAmount = 0;
			// Tourney hands where MoneyWagered > 10000 (in sum) -> set rake = zero on that hands
			if(TheHand.SiteID == 17 && TheHand.IsTourney && MoneyWagered > 10000) {
				TheHand.RakeAmount=0;
			}

			// A rake is rejected when it exceeds 100 and also 4% of the pot, when it is negative
			// and negative rake is not allowed, or when it is not zero in a tourney.
			if ((TheHand.RakeAmount > 100 &&
					TheHand.RakeAmount > (MoneyWagered * (decimal)0.04)) ||
				((TheHand.RakeAmount < 0) && !allowNegativeRake) ||
				((TheHand.RakeAmount != 0) && TheHand.IsTourney)
				)
			{
				// Tourney hands where MoneyWagered > 10000 (in sum) stay valid
				if(TheHand.SiteID == 9 && TheHand.IsTourney && MoneyWagered > 10000) {
				}
				else TheHand.ErrorInHand = true;
			}

			foreach (PlayerHand ThePlayer in TheHand.Players.Player)
			{
				if (ThePlayer.PlayedHand)
				{
					ThePlayer.SeatPosition = GetSeatPosition(ThePlayer.RelativePosition, TheHand.NumberOfPlayers);
                    // A player in the big blind slot who posted no blind is treated as the third
                    // position of a table one seat larger, which for most table sizes gives Early.
                    if (ThePlayer.SeatPosition == SeatPositionType.BigBlind && ThePlayer.BlindAmountPosted==0)
                        ThePlayer.SeatPosition = GetSeatPosition(3, TheHand.NumberOfPlayers+1);
					// OffTheButton counts seats to the button, so the button is 0 and, at six
					// players, the small blind is 5.
					ThePlayer.OffTheButton = TheHand.NumberOfPlayers - ThePlayer.RelativePosition;
					if (ThePlayer.PlayerName == TheHand.NameOfFirstRaiserPreflop)
						TheHand.PositionOfFirstRaiserPreflop = (int)ThePlayer.SeatPosition;
					if (ThePlayer.PlayerName == TheHand.NameOfFirstLimperPreflop)
						TheHand.PositionOfFirstLimperPreflop = (int)ThePlayer.SeatPosition;
					if (ThePlayer.PlayerName == TheHand.NameOfFirstThreeBetPreflop)
						TheHand.PositionOfFirstThreeBetPreflop = (int)ThePlayer.SeatPosition;
				}
				else
				{
					ThePlayer.SeatPosition = SeatPositionType.NotPlaying;
					ThePlayer.OffTheButton = -1;
				}
			}
            if (TheHand.IsTourney)
            {
                UpdateAllInEV();
                TheHand.SngUpdateAllInEV(true);
            }
            else
            {
                UpdateAllInEV();
                TheHand.CalculateRake();
            }

			// Calculations about who stole the blind from whom.
			foreach (PlayerHand ThePlayer in TheHand.Players.Player)
			{
				// A steal is an open raise from the cutoff, button or small blind;
				// PreFlopFirstAction 3 and PreFlopActionStatus 0 are the codes these checks use
				// for it.
				if ((ThePlayer.SeatPosition == SeatPositionType.CO ||
					ThePlayer.SeatPosition == SeatPositionType.Button ||
					ThePlayer.SeatPosition == SeatPositionType.SmallBlind) &&
					ThePlayer.PreFlopFirstAction == 3 &&
					ThePlayer.PreFlopActionStatus == 0)
				{
					TheHand.StealAttempted = true;
					TheHand.StealerName = ThePlayer.PlayerName;
					if (ThePlayer.SeatPosition == SeatPositionType.SmallBlind) TheHand.StealFromSmallBlind = true;
				}
				// Players are walked in seat order, not in turn: only a player who came into an
				// unopened pot (a limp or another open) spoils the steal, not one acting after it.
				else if (ThePlayer.SeatPosition != SeatPositionType.BigBlind &&
					ThePlayer.SeatPosition != SeatPositionType.SmallBlind &&
					ThePlayer.SeatPosition != SeatPositionType.NotPlaying &&
					ThePlayer.PreFlopFirstAction != 0 && ThePlayer.PreFlopActionStatus == 0)
				{
					TheHand.StealAttempted = false;
					TheHand.StealFromSmallBlind = false;
					TheHand.StealerName = "";
					break;
				}
			}
			if (TheHand.StealAttempted)
			{
				foreach (PlayerHand ThePlayer in TheHand.Players.Player)
				{
					if (ThePlayer.SeatPosition == SeatPositionType.BigBlind)
					{
						ThePlayer.BigBlindStealAttempted = true;
						// The big blind defends by anything other than a plain fold and reraises
						// when it bet preflop.
						ThePlayer.BigBlindStealDefended = (ThePlayer.PreflopAction == "F" ? false : true);
						ThePlayer.BigBlindStealReRaised = (ThePlayer.BetAmount[0] > 0 ? true : false);
					}
					else if (ThePlayer.SeatPosition == SeatPositionType.SmallBlind && !TheHand.StealFromSmallBlind)
					{
						ThePlayer.SmallBlindStealAttempted = true;
						ThePlayer.SmallBlindStealDefended = (ThePlayer.PreflopAction == "F" ? false : true);
						ThePlayer.SmallBlindStealReRaised = (ThePlayer.BetAmount[0] > 0 ? true : false);
					}
				}
			}


		}

		/// <summary>
		/// Given a relative position, and the number of players, return an
		/// enum value for the position of the player:
		/// 
		/// Small Blind, Big Blind, Early Position, Middle Position, CO Position or Button
		/// </summary>
		/// <param name="RelativePosition"></param>
		/// <param name="NumberOfPlayers"></param>
		/// <returns></returns>
		private SeatPositionType GetSeatPosition(int RelativePosition, int NumberOfPlayers)
		{
			// Positions 1 and 2 are always the blinds, the last position is the button and the one
			// before it is the cutoff.
			if (RelativePosition == 1) return SeatPositionType.SmallBlind;
			else if (RelativePosition == 2) return SeatPositionType.BigBlind;
			else if (NumberOfPlayers == RelativePosition) return SeatPositionType.Button;
			else if (NumberOfPlayers == RelativePosition + 1) return SeatPositionType.CO;
			else
			{
				// The remaining seats are Early or Middle by table size: five players give only
				// Middle, six give one Early seat, seven or eight give two and larger tables
				// three.
				if (NumberOfPlayers == 5)
				{
					return SeatPositionType.Middle;
				}
				else if (NumberOfPlayers == 6)
				{
					if (RelativePosition == 3) return SeatPositionType.Early;
					else return SeatPositionType.Middle;
				}
				else if (NumberOfPlayers == 7 || NumberOfPlayers == 8)
				{
					if (RelativePosition == 3 || RelativePosition == 4) return SeatPositionType.Early;
					else return SeatPositionType.Middle;
				}
				else
				{
					if (RelativePosition == 3 || RelativePosition == 4 || RelativePosition == 5) return SeatPositionType.Early;
					else return SeatPositionType.Middle;
				}
			}
		}

		/// <summary>
		/// Generate the names for the positions of the game, preflop, flop, turb or river.
		/// </summary>
		/// <returns></returns>
		public GamePositionType GetGamePositionType()
		{

			if (TheHand.RiverHappened)
			{
				return GamePositionType.River;
			}
			else if (TheHand.TurnHappened)
			{
				return GamePositionType.Turn;
			}
			else if (TheHand.FlopHappened)
			{
				return (GamePositionType.Flop);
			}
			else
			{
				return GamePositionType.PreFlop;
			}


		}

	}
}
