/*
 * Parses one PKR hand-history text into the shared hand record HD and the detail-line list
 * inherited from BaseImporter. Import strips carriage returns, rejects hands whose start and end
 * hand numbers differ, and then feeds each line through a three-state parser. The first state
 * reads header lines (seats, game, limit, blinds, button) until the cards are dealt. The second
 * reads actions and board cards until the end-of-hand marker, and after that only "Table #" lines
 * are read. Per-player stack, street and hand totals, together with LastBetValue and
 * LastCalledBet, let uncalled bets be refunded at each street change and at the end; tournament
 * hands then get finishing places and defaults for missing details.
 */
using System;
using System.Collections.Generic;

namespace IxreTro {
	public class PkrImporter : BaseImporter {
		public static string SiteName { get { return "PKR"; } }
		public static int SiteID { get { return 20; } }
		public static string SiteShortName { get { return "PKR"; } }
		public static string HandSplitText { get { return "Starting Hand #"; } }

		/// <summary>
		/// Besides reading the hand number, this stores Filename in the static filename field.
		/// ParseFirstState reads that field when it looks up a tournament number, and ProcessHand
		/// does not set it. So the file name seen during parsing is the one from the most recent
		/// GetGameNumber call.
		/// </summary>
		public static string GetGameNumber(string Hand, string Filename) {
			filename = Filename;
			return CommonFunctions.GetBetween(Hand, HandSplitText, "\n", false);
		}

		public static string ProcessHand(string Hand, string Filename) {
			// Builds a fresh importer for the hand and returns its ToString text, so the per-hand
			// counters below start from their initial values for each hand.
			return new PkrImporter(Hand).ToString();
		}

		/// <summary>
		/// Sum of every seat's starting stack, added only for tournament hands; Import divides it
		/// by 4000 to estimate the tournament size when none is known.
		/// </summary>
		private decimal TotalStackSize = 0;
		/// <summary>
		/// Highest seat number seen on a seat line; CheckTourneyFinishes maps it to a 2-, 6- or
		/// 10-seat table.
		/// </summary>
		private int MaxSeatNumber = 0;
		/// <summary>
		/// Largest street total that any player has bet or raised to on the current street;
		/// IncreaseBet sets it and ZeroOutPlayerPutIn resets it.
		/// </summary>
		private decimal LastBetValue = 0;
		/// <summary>
		/// Largest street total that has been matched by a call, never above LastBetValue; the gap
		/// between the two is the uncalled part that FixUncalledBets refunds.
		/// </summary>
		private decimal LastCalledBet = 0;
		/// <summary>
		/// Parser state: 1 reads header lines, 2 reads actions after the deal, and 3 follows the
		/// end-of-hand line.
		/// </summary>
		private int currentState = 1;

		public PkrImporter(string Hand) : base(Hand) { }

		public static string filename = "";
		
		protected override string Import() {
			// Carriage returns are removed before HandIsIncomplete runs, so the hand number it
			// takes up to the line break does not end in a stray character and still matches the
			// end marker.
			Hand = Hand.Replace("\r", "");
			if (HandIsIncomplete()) return "SKIP_HAND";

			Hand = Hand.Replace("***NO TABLE***", "");
			string lineforAction = "\n";
			Hand = Hand.Replace("€", "$");
			// Empty lines are dropped by the split, so blank lines never reach ParseLine.
			string[] HandLines = Hand.Split(new string[] { lineforAction }, StringSplitOptions.RemoveEmptyEntries);
			for (int i = 0; i < HandLines.Length; ++i) {
				// check for error
				string returnValue = ParseLine(HandLines[i], i);
				// A non-null result from ParseLine, such as "INVALID_GAME", stops the parse and
				// becomes the result of Import; null means keep going.
				if (returnValue != null) return returnValue;
			}

			// Refunds any bet left uncalled on the last street; earlier streets were handled when
			// the next board card was dealt.
			FixUncalledBets();

			// fix details not provided in these hand histories.
			HD.SiteName = SiteName;
			// For tournaments this value is replaced in CheckTourneyFinishes, which works it out
			// from the highest seat number.
			HD.MaxTableSeats = 10;
			
			if (HD.IsTourney) {
				CheckTourneyFinishes();
				if (HD.TourneyTables == 0) HD.TourneyTables = 1;
				if (HD.TourneySpeed == 0) HD.TourneySpeed = 2;
				if (HD.TourneyBuyin == 0) {
					// With no buy-in found, the default total buy-in is split into a rake part,
					// stored as the entry fee, and the remainder, stored as the buy-in.
					HD.TourneyBuyin = CommonFunctions.DefaultTourneyTotalBuyin - CommonFunctions.DefaultTourneyRake;
					HD.TourneyEntryFee = CommonFunctions.DefaultTourneyRake;
				}
				
				if (HD.TourneySize == 0) {
					// Convert.ToInt32 rounds a decimal to the nearest whole number, with halves
					// going to the even number. For example, six stacks of 1500 give 9000 / 4000 =
					// 2.25, so the size is 2 and the table count stays 1. A total of 90000 gives
					// 22.5, so the size is 22, which is over 20, so there are 3 tables.
					if (System.Convert.ToInt32(TotalStackSize / 4000) > HD.TourneySize) {
						HD.TourneySize = System.Convert.ToInt32(TotalStackSize / 4000);
						if (HD.TourneySize > 20) HD.TourneyTables = 3;
						else if (HD.TourneySize > 10) HD.TourneyTables = 2;
					}
				}
			}
			HD.TableName = CommonFunctions.FixTableName(HD.TableName);

			return null;
		}

		#region Pre-Checking

		private bool HandIsIncomplete () {
			// Both the start and end markers must give the same hand number. For example,
			// "Starting Hand #230" paired with "End Of Hand #230" counts as complete. If the end
			// line is missing, endText is empty and the hand is treated as incomplete.
			string startText = CommonFunctions.GetBetween(Hand, "Starting Hand #", "\n", false);
			string endText = CommonFunctions.GetBetween(Hand, "End Of Hand #", "", false);
			// The end marker is accepted in either capitalization, matching the two forms that
			// ParseSecondState also checks.
			if (endText == "") endText = CommonFunctions.GetBetween(Hand, "End of Hand #", "", false);
			// Only the first line after the end marker is kept, so text from later lines is not
			// compared.
			if (endText.Contains("\n")) endText = endText.Substring(0, endText.IndexOf("\n")).Trim();

			if (startText == endText && startText != "") return false;
			else return true;
		}

		#endregion

		#region Line Checking

		private string ParseLine(string Line, int LineNumber) {

			// After the end-of-hand line (state 3), only "Table #" lines are parsed again, by the
			// header parser; all other summary lines return null and are skipped.
			if (currentState == 1 || (currentState == 3 && Line.StartsWith("Table #"))) return ParseFirstState(Line, LineNumber);
			else if (currentState == 2) return ParseSecondState(Line, LineNumber);
			else return null;

		}

		private string ParseFirstState(string Line, int LineNumber) {
			if (Line.StartsWith("Seat ")) { // action
				PlayerSeat p = new PlayerSeat();
				// A seat line carries the seat number between "Seat " and ":", the name between
				// ":" and " - ", and the stack after " - ".
				p.SeatNumber = int.Parse(CommonFunctions.GetBetween(Line, "Seat ", ":", false));
				p.PlayerName = CommonFunctions.GetBetween(Line, ":", " - ", false);
				if (p.PlayerName.Contains(" (bounty value")) p.PlayerName = p.PlayerName.Substring(0, p.PlayerName.IndexOf(" (bounty value"));
				// Appending "(" ensures an end marker exists. A line with no bounty or away note
				// then yields the stack up to the end of the line, and otherwise the stack stops
				// at the first parenthesis.
				string buyIn = CommonFunctions.GetBetween(Line + "(", " - ", "(", false);
				p.StackSize = decimal.Parse(buyIn.Trim(new char[] { '$', ' ' }));
				if (p.SeatNumber > MaxSeatNumber) MaxSeatNumber = p.SeatNumber;
				// Each seat number is added once per hand; a repeated seat number in the same hand
				// is not skipped here.
				playersAtSeats.Add(p.SeatNumber, p);
				// Only the first seat line for a name sets up that player's stack and the street
				// and hand totals, so every later lookup by name depends on the player having a
				// seat line.
				if (!playerStackSizes.ContainsKey(p.PlayerName)) {
					playerStackSizes.Add(p.PlayerName, p.StackSize);
					playerPutInThisStreet.Add(p.PlayerName, 0);
					playerPutInThisHand.Add(p.PlayerName, 0);
					seatMap[p.PlayerName] = p.SeatNumber;

					// Players marked as away are recorded so that base-class code can treat them
					// as sitting out.
					if (Line.EndsWith("(away from table)")) sittingOutList.Add(p.PlayerName);
				}
				if (HD.IsTourney) {
					TotalStackSize += p.StackSize;
				}
				else {
					if (p.SeatNumber > 6) HD.MaxTableSeats = 10;
					else if (p.SeatNumber > 2 && HD.MaxTableSeats < 6) HD.MaxTableSeats = 6;
				}

			}
			else if (Line.StartsWith("Table #")) {
				if (Line.Contains("STT")) {
					// For an STT table line, the tournament number is whatever follows "STT #",
					// and it is set only if no number is already known.
					if (string.IsNullOrEmpty(HD.TourneyNumber)) HD.TourneyNumber = CommonFunctions.GetBetween(Line, "STT #", "", true).Trim();
				}
				else if (Line.Contains("Tournament")) {
					if (string.IsNullOrEmpty(HD.TourneyNumber)) HD.TourneyNumber = CommonFunctions.GetBetween(Line, "Tournament #", "@Table", true).Trim();
					// This is a second try for the case where "@Table" does not follow the number.
					// The added space ends the search at the first space after the number, or at
					// the end of the line.
					if (string.IsNullOrEmpty(HD.TourneyNumber)) HD.TourneyNumber = CommonFunctions.GetBetween(Line + " ", "Tournament #", " ", true).Trim();
				}
				else if (string.IsNullOrEmpty(HD.TableName)) {
					// if no table from "Table Name" or first Seat
					if (HD.TableName != "") {
						string tableName = CommonFunctions.GetBetween(Line, " - ", "", false);
						if (tableName == "") tableName = Line.Substring(7);
						HD.TableName = tableName;
					}
				}
			}
			else if (Line.StartsWith("Starting Hand #")) {
				// The hand number is everything after the 15-character "Starting Hand #" prefix.
				HD.GameNumber = Line.Substring(15);
			}
			else if (Line.StartsWith("Start time of hand: ")) {
				string dateString = Line.Substring(20);
				// parse date
				HD.HandDate = DateTime.Parse(dateString);
			}
			else if (Line.StartsWith("Game Type: ")) {
				string gameType = Line.Substring(11);
				// Only these three game names are accepted; any other value rejects the whole hand
				// as "INVALID_GAME".
				if (gameType == "HOLD'EM") HD.ThePokerGame = PokerGame.TexasHoldem;
				else if (gameType == "OMAHA") HD.ThePokerGame = PokerGame.Omaha;
				else if (gameType == "OMAHA HI/LO") HD.ThePokerGame = PokerGame.OmahaHiLo;
				else return "INVALID_GAME";
			}
			else if (Line.StartsWith("Limit Type: ")) {
				string limitType = Line.Substring(12);
				if (limitType == "NO LIMIT") HD.ThePokerGameType = PokerGameType.NLHoldem;
				else if (limitType == "POT LIMIT") HD.ThePokerGameType = PokerGameType.PLHoldem;
				else if (limitType == "LIMIT") HD.ThePokerGameType = PokerGameType.LIMHoldem;
				else return "INVALID_GAME";
			}
			else if (Line.StartsWith("Table Type: ")) {
				string tableType = Line.Substring(12);
				// TOURNAMENT sets IsTourney, which later decides whether stacks are summed,
				// whether GetTourneyData runs, and whether Import fills the tournament defaults.
				if (tableType == "RING") HD.IsTourney = false;
				else if (tableType == "TOURNAMENT") {
					HD.IsTourney = true;
					
					// find tourney #
					if (HD.TourneyNumber == "") {
						// "Table #202" "STT Heaven Showtime [202]" "Tournament #8050187 - Table #201" "Hero (67.27) was the chip leader" "Starting Hand #230"
						if (filename.Contains("Tournament #")) HD.TourneyNumber = CommonFunctions.GetBetween(filename, "Tournament #", " ", false).Trim();
						else if (filename.Contains("STT #")) HD.TourneyNumber = CommonFunctions.GetBetween(filename + ".", "STT #", ".", false).Trim();

						// These fallbacks apply only when the file name gave nothing, and they
						// read the first matching marker anywhere in the hand.
						if (HD.TourneyNumber == "" && Hand.Contains("Tournament #")) HD.TourneyNumber = CommonFunctions.GetBetween(Hand, "Tournament #", " ", false).Trim();
						if (HD.TourneyNumber == "" && Hand.Contains("STT #")) HD.TourneyNumber = CommonFunctions.GetBetween(Hand, "STT #", "\n", false).Trim();
					}
				}
			}
			else if (Line.StartsWith("Money Type: ")) {
				string moneyType = Line.Substring(12);
				if (moneyType == "REAL MONEY") HD.IsRealMoney = true; // where's fake money?
				else if (moneyType == "TOURNAMENT CHIPS") HD.IsRealMoney = true; // where's fake tourney chips?
				else if (moneyType == "$") { }  // $100000/$200000 NL$ Texas Hold'em
				else return "INVALID_GAME";
			}
			else if (Line.StartsWith("Blinds are now ")) {
				// The text after "Blinds are now " is split on '/', giving the small blind before
				// the slash and the big blind after it; each piece has '$' and spaces trimmed.
				string[] blinds = Line.Substring(15).Split('/');
				HD.SmallBlindAmount = decimal.Parse(blinds[0].Trim(new char[] { '$', ' ' }));
				HD.BigBlindAmount = decimal.Parse(blinds[1].Trim(new char[] { '$', ' ' }));
				// Zero blinds are raised to 1, so neither stored blind is ever zero.
				if (HD.SmallBlindAmount == 0) HD.SmallBlindAmount = 1;
				if (HD.BigBlindAmount == 0) HD.BigBlindAmount = 1;
			}
			else if (Line.StartsWith("Level ") && Line.Contains(":Blinds - ")) {
				// The part after "Blinds - " is split on commas; the first two pieces become the
				// small and big blind.
				string blindsPart = Line.Substring(Line.IndexOf("Blinds - ") + 9);
				string[] blinds = blindsPart.Split(',');
				HD.SmallBlindAmount = decimal.Parse(blinds[0].Trim(new char[] { '$', ' ' }));
				HD.BigBlindAmount = decimal.Parse(blinds[1].Trim(new char[] { '$', ' ' }));
				if (HD.SmallBlindAmount == 0) HD.SmallBlindAmount = 1;
				if (HD.BigBlindAmount == 0) HD.BigBlindAmount = 1;
			}
			else if (Line.StartsWith("Button is at seat ")) {
				HD.ButtonSeat = int.Parse(Line.Substring(18));
			}
			else if (Line.StartsWith("Moving Button to seat ")) {
				HD.ButtonSeat = int.Parse(Line.Substring(22));
			}
			else if (Line == "Dealing Cards") {
				// The deal ends the header, so later lines go to ParseSecondState; the tournament
				// number is filled in at this point, once table and date lines have been read.
				currentState = 2;
				details.Add(new DetailLine { Action = "DealingDownCards" });

				GetTourneyData();
			}
			else if (Line == "Shuffling Deck") {
				// "Shuffling Deck" also ends the header but adds no DealingDownCards line; one is
				// added if "Dealing Cards" follows in state 2.
				currentState = 2;

				GetTourneyData();
			}
			else if (Line == "Level up!") {
				// nothing to do for this line
			}
			else { // Must be an action here
				int spaceIndex = Line.IndexOf(' ');
				// The player name is taken as everything before the first space, and the rest of
				// the line is the action text.
				string player = Line.Substring(0, spaceIndex);
				string action = Line.Substring(spaceIndex + 1);
				if (player.EndsWith(":")) return null; // ignore a time line
				if (action.EndsWith(".")) return null; // ignore the is all in lines

				// In the header state, only blind, ante and dead-blind posts are recorded; any
				// other action text returns null without effect.
				return ParseBlindsAction(player, action, LineNumber);
			}

			return null;
		}

		private string ParseBlindsAction(string Player, string Line, int LineNumber) {
			if (Line.StartsWith("posts small blind")) {
				DetailLine d = new DetailLine();
				d.PlayerName = Player;
				// Removing " (all-in)" keeps that note from being read as the parenthesized
				// amount.
				string sAmount = CommonFunctions.GetBetween(Line.Replace(" (all-in)", ""), "(", ")", false);
				d.Amount = decimal.Parse(sAmount.Trim(new char[] { '$', ' ' }));
				d.Action = "PostedSB";
				// IncreaseBet runs before the street total is updated, because it adds the street
				// total itself. For example, a small blind of 1 raises LastBetValue to 1; a later
				// big blind of 2 makes LastCalledBet 1 and LastBetValue 2. If everyone then folds,
				// 1 is refunded to the big blind.
				IncreaseBet(d.Amount, d.PlayerName); //so only getsa small blind amount back
				playerPutInThisStreet[d.PlayerName] = playerPutInThisStreet[d.PlayerName] + d.Amount;
				playerPutInThisHand[d.PlayerName] = playerPutInThisHand[d.PlayerName] + d.Amount;
				details.Add(d);
			}
			else if (Line.StartsWith("posts big blind")) {
				DetailLine d = new DetailLine();
				d.PlayerName = Player;
				string sAmount = CommonFunctions.GetBetween(Line.Replace(" (all-in)", ""), "(", ")", false);
				d.Amount = decimal.Parse(sAmount.Trim(new char[] { '$', ' ' }));
				d.Action = "PostedBB";
				IncreaseBet(d.Amount, d.PlayerName); //so only getsa big blind amount back
				playerPutInThisStreet[d.PlayerName] = playerPutInThisStreet[d.PlayerName] + d.Amount;
				playerPutInThisHand[d.PlayerName] = playerPutInThisHand[d.PlayerName] + d.Amount;
				details.Add(d);
			}
			else if (Line.StartsWith("posts ante of")) {
				DetailLine d = new DetailLine();
				d.PlayerName = Player;
				// An ante is added only to the hand total, not the street total, so it does not
				// change what a later call or raise line is measured against. HD.Ante keeps the
				// largest ante seen.
				d.Amount = decimal.Parse(CommonFunctions.GetBetween(Line.Replace(" (all-in)", ""), "posts ante of ", "", false).Replace("$", ""));
				d.Action = "PostedAnte";
				playerPutInThisHand[d.PlayerName] = playerPutInThisHand[d.PlayerName] + d.Amount;
				details.Add(d);
				if (d.Amount > HD.Ante) HD.Ante = d.Amount;
			}
			else if (Line.StartsWith("posts ")) {
				DetailLine d = new DetailLine();
				d.PlayerName = Player;
				// Appending " dead" ensures the end marker exists, so the amount runs from "posts
				// " to " dead" whether or not the line ends with "dead". Posts with a zero amount
				// are ignored.
				d.Amount = decimal.Parse(CommonFunctions.GetBetween(Line.Replace(" (all-in)", "") + " dead", "posts ", " dead", false).Replace("$", ""));
				if (d.Amount > 0) {
					// A post ending in "dead" is recorded as a small blind and added only to the
					// hand total, so it is not part of the street. The player is also listed in
					// DeadBlindPosters.
					if (Line.EndsWith("dead")) d.Action = "PostedSB";
					else {
						d.Action = "PostedBB";
						// A live post counts as a call, not a bet, so it can raise LastCalledBet
						// but never LastBetValue.
						CallBet(d.Amount, d.PlayerName); //haven't counted the sb or previous dead blinds so call it
						playerPutInThisStreet[d.PlayerName] = playerPutInThisStreet[d.PlayerName] + d.Amount;
					}
					playerPutInThisHand[d.PlayerName] = playerPutInThisHand[d.PlayerName] + d.Amount;
					details.Add(d);
					if (Line.EndsWith("dead")) DeadBlindPosters.Add(d.PlayerName);
				}
			}
			
			return null;
		}

		private string ParseSecondState(string Line, int LineNumber) {
			if (Line.StartsWith("Seat ")) {
			}
			else if (Line == "Dealing Cards") {
				details.Add(new DetailLine { Action = "DealingDownCards" });
			}
			else if (Line == "No Rake Taken") {
			}
			else if (Line.StartsWith("End Of Hand #") || Line.StartsWith("End of Hand #")) {
				// found summary section
				currentState = 3;
			}
			else {
				// action other than blinds/ante
				if (Line.StartsWith("Dealing [")) {
					//Dealing [ Jd 2h ] to <player>
					DetailLine d = new DetailLine();
					d.Action = "HeroCards";
					// Removing "][" joins split bracket groups, so the text inside the first "["
					// and "]" holds every card; spaces are then stripped.
					d.Cards = CommonFunctions.GetBetween(Line.Replace("][", ""), "[", "]", false).Replace(" ", "");
					d.Cards = FixCards(d.Cards);
					d.PlayerName = CommonFunctions.GetBetween(Line, "to", "", false);
					details.Add(d);
				}
				else if (Line.StartsWith("Dealing Flop")) {
					// Uncalled bets are refunded before the street totals are zeroed, because
					// FixUncalledBets needs the totals of the street that just ended.
					FixUncalledBets();
					ZeroOutPlayerPutIn();

					DetailLine d = new DetailLine();
					d.Action = "DealingFlop";
					d.Cards = CommonFunctions.GetBetween(Line.Replace("][", ""), "[", "]", false).Replace(" ", "");
					d.Cards = FixCards(d.Cards);
					details.Add(d);
				}
				else if (Line.StartsWith("Dealing Turn")) {
					FixUncalledBets();
					ZeroOutPlayerPutIn();

					DetailLine d = new DetailLine();
					d.Action = "DealingTurn";
					d.Cards = CommonFunctions.GetBetween(Line.Replace("][", ""), "[", "]", false);
					d.Cards = FixCards(d.Cards);
					details.Add(d);
				}
				else if (Line.StartsWith("Dealing River")) {
					FixUncalledBets();
					ZeroOutPlayerPutIn();

					DetailLine d = new DetailLine();
					d.Action = "DealingRiver";
					d.Cards = CommonFunctions.GetBetween(Line.Replace("][", ""), "[", "]", false);
					d.Cards = FixCards(d.Cards);

					details.Add(d);
				}
				else if (Line.StartsWith("Taking Rake of")) {
					HD.RakeAmount = decimal.Parse(CommonFunctions.GetBetween(Line, "Taking Rake of ", " ", false).Replace("$", ""));
				}
				else if (Line.StartsWith("Returning ")) {
					DetailLine d = new DetailLine();
					// A returned amount is taken back out of both the street and hand totals and
					// counted as winnings, in the same way that FixUncalledBets handles refunds.
					d.Amount = decimal.Parse(CommonFunctions.GetBetween(Line, "Returning ", " ", false).Replace("$", ""));
					d.Action = "Returned";
					d.PlayerName = CommonFunctions.GetBetween(Line, " to ", " ", false);
					details.Add(d);
					playerPutInThisStreet[d.PlayerName] = playerPutInThisStreet[d.PlayerName] - d.Amount;
					playerPutInThisHand[d.PlayerName] = playerPutInThisHand[d.PlayerName] - d.Amount;
					if (!playerWinnings.ContainsKey(d.PlayerName)) playerWinnings.Add(d.PlayerName , 0);
					playerWinnings[d.PlayerName] = playerWinnings[d.PlayerName] + d.Amount;
				}
				else { // Must be an action here
					int spaceIndex = Line.IndexOf(' ');
					string player = Line.Substring(0, spaceIndex);
					string action = Line.Substring(spaceIndex + 1);
					if (player.EndsWith(":")) return null; // ignore a time line
					if (action.EndsWith(".")) return null; // ignore the is all in lines

					return ParseAction(player, action, LineNumber);
				}
			}
			return null;
		}

		private string ParseAction(string Player, string Line, int LineNumber) {
			if (Line == "folds") {
				DetailLine d = new DetailLine();
				d.PlayerName = Player;
				d.Action = "Folds";
				details.Add(d);
			}
			else if (Line == "checks") {
				DetailLine d = new DetailLine();
				d.PlayerName = Player;
				d.Action = "Checks";
				details.Add(d);
			}
			else if (Line == "doesn't show") {
				// nothing to do for this action
			}
			else if (Line.StartsWith("calls ")) {
				DetailLine d = new DetailLine();
				d.PlayerName = Player;
				// Amounts in call, bet and raise lines are the player's street total after the
				// action, so the amount already put in on this street is subtracted. For example,
				// "raises to 6" by a player with 2 already in is recorded as 4.
				d.Amount = decimal.Parse(CommonFunctions.GetBetween(Line + " ", "calls ", " ", false).Replace("$", "")) - playerPutInThisStreet[Player];
				d.Action = "Calls";
				// CallBet runs before the street total is updated, because it adds that total
				// itself to compare against LastBetValue.
				CallBet(d.Amount, d.PlayerName);
				playerPutInThisStreet[d.PlayerName] = playerPutInThisStreet[d.PlayerName] + d.Amount;
				playerPutInThisHand[d.PlayerName] = playerPutInThisHand[d.PlayerName] + d.Amount;
				details.Add(d);
			}
			else if (Line.StartsWith("bets ")) {
				DetailLine d = new DetailLine();
				d.PlayerName = Player;
				d.Amount = decimal.Parse(CommonFunctions.GetBetween(Line + " ", "bets ", " ", false).Replace("$", "")) - playerPutInThisStreet[Player];
				d.Action = "Bets";
				IncreaseBet(d.Amount, d.PlayerName);
				playerPutInThisStreet[d.PlayerName] = playerPutInThisStreet[d.PlayerName] + d.Amount;
				playerPutInThisHand[d.PlayerName] = playerPutInThisHand[d.PlayerName] + d.Amount;
				details.Add(d);
			}
			else if (Line.StartsWith("raises to ")) {
				DetailLine d = new DetailLine();
				d.PlayerName = Player;
				d.Amount = decimal.Parse(CommonFunctions.GetBetween(Line + " ", "raises to ", " ", false).Replace("$", "")) - playerPutInThisStreet[Player];
				d.Action = "Raises";
				IncreaseBet(d.Amount, d.PlayerName);
				playerPutInThisStreet[d.PlayerName] = playerPutInThisStreet[d.PlayerName] + d.Amount;
				playerPutInThisHand[d.PlayerName] = playerPutInThisHand[d.PlayerName] + d.Amount;
				details.Add(d);
			}
			else if (Line.StartsWith("folds and shows ")) {
				DetailLine d = new DetailLine();
				d.PlayerName = Player;
				d.Action = "Folds";
				details.Add(d);

				DetailLine dShow = new DetailLine();
				dShow.Action = "Shows";
				dShow.Cards = CommonFunctions.GetBetween(Line.Replace("][", ""), "[", "]", false).Replace(" ", "");
				dShow.Cards = FixCards(dShow.Cards);
				dShow.PlayerName = Player;
				// Cards that FixCards leaves as "XX" are unknown, so no Shows line is added for
				// them.
				if (!dShow.Cards.Contains("XX")) details.Add(dShow);
			}
			else if (Line.StartsWith("shows ")) {
				DetailLine d = new DetailLine();
				d.Action = "Shows";
				d.Cards = CommonFunctions.GetBetween(Line.Replace("][", ""), "[", "]", false).Replace(" ", "");
				d.Cards = FixCards(d.Cards);
				d.PlayerName = Player;
				if (!d.Cards.Contains("XX")) details.Add(d);
			}
			else if (Line.Contains(" bounty prize")) { // tourney winning
				// wins $5000 bounty prize and $5000 bounty prize (<player> has busted <player>)
				DetailLine d = new DetailLine();
				// The bounty amount is recorded as TourneyWinnings and is not added to
				// playerWinnings, so it does not enter the finish calculation.
				d.Amount = decimal.Parse(CommonFunctions.GetBetween(Line, "wins ", " bounty prize", false).Replace("$", ""));
				d.Action = "TourneyWinnings";
				d.PlayerName = Player;
				details.Add(d);
			}
			else if (Line.StartsWith("wins ")) {
				DetailLine d = new DetailLine();
				d.Amount = decimal.Parse(CommonFunctions.GetBetween(Line + " ", "wins ", " ", false).Replace("$", ""));
				d.Action = "Wins";
				d.PlayerName = Player;
				details.Add(d);
				if (!playerWinnings.ContainsKey(d.PlayerName)) playerWinnings.Add(d.PlayerName , 0);
				// Winnings are added up per player across all the pots they win;
				// CheckTourneyFinishes uses these totals.
				playerWinnings[d.PlayerName] = playerWinnings[d.PlayerName] + d.Amount;
			}
			else if (Line.StartsWith("ties, and wins ")) {
				DetailLine d = new DetailLine();
				d.Amount = decimal.Parse(CommonFunctions.GetBetween(Line + " ", "ties, and wins ", " ", false).Replace("$", ""));
				d.Action = "Wins";
				d.PlayerName = Player;
				details.Add(d);
				if (!playerWinnings.ContainsKey(d.PlayerName)) playerWinnings.Add(d.PlayerName , 0);
				playerWinnings[d.PlayerName] = playerWinnings[d.PlayerName] + d.Amount;
			}
			else if (Line.StartsWith("ties side pot #")) {
				DetailLine d = new DetailLine();
				// For a tied side pot the amount is read after the first "wins " in the line.
				d.Amount = decimal.Parse(CommonFunctions.GetBetween(Line + " ", "wins ", " ", false).Replace("$", ""));
				d.Action = "Wins";
				d.PlayerName = Player;
				details.Add(d);
				if (!playerWinnings.ContainsKey(d.PlayerName)) playerWinnings.Add(d.PlayerName , 0);
				playerWinnings[d.PlayerName] = playerWinnings[d.PlayerName] + d.Amount;
			}
			return null;
		}

		private void GetTourneyData() {
			// This does nothing for ring games or when no table name is known.
			if (!HD.IsTourney || HD.TableName == null) return;
			
			// "Table #202" "STT Heaven Showtime [202]" "Tournament #8050187 - Table #201" "Hero (67.27) was the chip leader" "Starting Hand #230"
			if (HD.TableName.StartsWith("STT")) {
				HD.TourneyTables = 1;
				if (HD.TourneyNumber == "") HD.TourneyNumber = HD.TableName.Substring(5);
			}
			else {
				if (HD.TourneyNumber == "") HD.TourneyNumber = CommonFunctions.GetBetween(HD.TableName, "#", " ", false);
			}
			// If no tournament number has been found, one is built from the hand date formatted as
			// month, day, year and hour.
			if (HD.TourneyNumber == "") HD.TourneyNumber = HD.HandDate.ToString("MMddyyyyHH");

		}

		private void ZeroOutPlayerPutIn() {
			// The names are collected first, so the totals are not assigned while the collection
			// is still being enumerated.
			List<string> playerNameList = new List<string>();
			foreach (KeyValuePair<string, decimal> entry in playerPutInThisStreet) {
				playerNameList.Add(entry.Key);
			}

			for (int i = 0; i < playerNameList.Count; i++) {
				playerPutInThisStreet[playerNameList[i]] = 0;
			}
			// Both bet markers restart at zero on each new street, which matches the zeroed street
			// totals.
			LastBetValue = 0;
			LastCalledBet = 0;
		}

		private void IncreaseBet(decimal betValue, string playerName) {
			CallBet(betValue, playerName);
			// if betValue + playerHandInvestment > playerStack, so can olny go all-in
			if (betValue + playerPutInThisHand[playerName] > playerStackSizes[playerName]) betValue = playerStackSizes[playerName] - playerPutInThisHand[playerName];
			else betValue += playerPutInThisStreet[playerName];

			if (betValue > LastBetValue) LastBetValue = betValue;
		}

		private void CallBet(decimal calledValue, string playerName) {
			// if calledMax > stackSize, then they can only all-in
			if (calledValue + playerPutInThisHand[playerName] > playerStackSizes[playerName]) calledValue = playerStackSizes[playerName] - playerPutInThisHand[playerName];
			else calledValue += playerPutInThisStreet[playerName];

			if (calledValue > LastCalledBet) {
				if (calledValue < LastBetValue) LastCalledBet = calledValue;
				else LastCalledBet = LastBetValue;
			}
		}

		private void FixUncalledBets() {
			// A refund happens only when the highest bet is larger than the highest matched
			// amount. For example, with LastBetValue 6 and LastCalledBet 2, the refund is 4.
			if (LastBetValue > LastCalledBet) {
				foreach (KeyValuePair<string, decimal> entry in playerPutInThisStreet) {
					// The first player whose street total reaches LastBetValue gets the refund. It
					// is also added to playerWinnings, so the finish calculation sees the returned
					// chips.
					if (entry.Value >= LastBetValue) { // max bet
						DetailLine d = new DetailLine();
						d.Action = "Returned";
						d.PlayerName = entry.Key;
						d.Amount = LastBetValue - LastCalledBet;
						details.Add(d);
						playerPutInThisStreet[d.PlayerName] = playerPutInThisStreet[d.PlayerName] - d.Amount;
						playerPutInThisHand[d.PlayerName] = playerPutInThisHand[d.PlayerName] - d.Amount;

						if (!playerWinnings.ContainsKey(d.PlayerName)) playerWinnings.Add(d.PlayerName , 0);
						playerWinnings[d.PlayerName] = playerWinnings[d.PlayerName] + d.Amount;
						// The loop stops after one refund, so at most one player is refunded per
						// call, and enumeration does not continue after a total has changed.
						break;
					}
				}
			}
		}

		private void CheckTourneyFinishes() {

			// workout MaxTableSeats
			if (MaxSeatNumber <= 2) HD.MaxTableSeats = 2;
			else if (MaxSeatNumber <= 6) HD.MaxTableSeats = 6;
			else HD.MaxTableSeats = 10;

			// Finishing places are worked out from the starting stacks, the chips each player put
			// in during the hand, and what each player won back.
			Dictionary <string, int> calculatedFinishes = CommonFunctions.GetCalculatedFinishes(playerStackSizes, playerPutInThisHand, playerWinnings);
			if (calculatedFinishes.Count > 0) {
				foreach (KeyValuePair<string, int> entry in calculatedFinishes) {
					DetailLine detail = new DetailLine();
					detail.PlayerName = entry.Key;
					detail.Action = "TourneyFinished";
					// The finishing place is stored in Amount.
					detail.Amount = entry.Value;

					details.Add(detail);
				}
			}

		}

		private string FixCards(string OldCards) {
			if (OldCards.Length == 0) return OldCards;
			else {
				string NewCards = "";
				char card;
				// Uppercasing first lets lowercase input be handled too. Suit letters are then
				// lowered while ranks and "X" stay uppercase; for example, "jd2h" becomes "Jd2h".
				string PCCards = OldCards.ToUpper();
				for (int cardNo = 0; cardNo < PCCards.Length; ++cardNo) {
					card = PCCards[cardNo];
					switch (card) {
						case 'C': NewCards += 'c';
							break;
						case 'D': NewCards += 'd';
							break;
						case 'H': NewCards += 'h';
							break;
						case 'S': NewCards += 's';
							break;
						default: NewCards += card;
							break;
					}
				}
				return NewCards;
			}
		}
		#endregion
	}
}
