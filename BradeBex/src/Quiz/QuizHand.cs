/*
 * Generates a random preflop tournament hand for a quiz and describes it as XML hand-history
 * detail lines. HandInfo is built on first read unless a saved element was passed in. In that
 * build, CreateHandDetails picks a blind level, a player count and the hero's seat index within
 * the quiz option ranges. It then creates players whose stacks are rescaled to a table chip total.
 * Finally it writes the seat, ante, blind, dealing, hero-card and hero-raise lines, in that order.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Linq;

using BelteLin.Infrastructure.Enums.Services.Poker;
using BelteLin.Infrastructure.Interfaces.Services.Poker.Tournaments;

using BradeBex.Interfaces.Quiz;

namespace BradeBex.Quiz
{
	public class QuizHand : IQuizHand
	{
		public class PlayerInfo
		{
			public int Seat { get; set; }
			public string Name { get; set; }
			public string Position { get; set; }
			public int Stack { get; set; }
			public int Ante { get; set; }
			public int SmallBlind { get; set; }
			public int BigBlind { get; set; }
			/// <summary>
			/// Adds blinds and ante, e.g. big blind 100 plus ante 10 gives 110.
			/// </summary>
			public int AmountPosted
			{
				get { return BigBlind + SmallBlind + Ante; }
			}
			public string HoleCards { get; set; }
			public PlayerActionType Action { get; set; }
			public int ActionAmount { get; set; }
			public string ActionDescription
			{
				get
				{
					// No action gives an empty text; a Raise with a positive amount appends it,
					// e.g. "Raise 300", and other actions show only their name.
					if (Action == PlayerActionType.None)
					{
						return String.Empty;
					}
					return Action.ToString()
						+ (PlayerActionType.Raise == Action && 0 < ActionAmount ? " " + ActionAmount.ToString() : "");
				}
			}
			public override string ToString()
			{
				return Name + ": stack=" + Stack.ToString();
			}
		}

		private Random random;
		private List<PlayerInfo> players;

		internal QuizHand(IQuiz parentQuiz)
		{
			// Masking the ticks to their low 31 bits keeps the cast seed a non-negative int.
			random = new Random((int)(DateTime.Now.Ticks & 0x7FFFFFFF));
			ParentQuiz = parentQuiz;
			Start = DateTime.Now;
		}

		/// <summary>
		/// A hand read back from a saved quiz, with the start time and hand history it was saved
		/// with.
		/// </summary>
		internal QuizHand(IQuiz parentQuiz, DateTime start, XElement handInfo)
			: this(parentQuiz)
		{
			// The chained constructor set Start to now, and the saved time replaces it. Storing
			// handInfo stops HandInfo from generating a new hand.
			Start = start;
			this.handInfo = handInfo;
		}

		public int ID { get; private set; }
		public IQuiz ParentQuiz { get; private set; }
		public DateTime Start { get; private set; }
		public XElement HandDetails
		{
			get
			{
				return this.HandInfo.Element("HandDetails");
			}
		}

		private XElement handInfo;
		public XElement HandInfo
		{
			get
			{
				if (handInfo == null)
				{
					handInfo = CreateHandInfo();
				}
				return handInfo;
			}
		}

		private XElement CreateHandInfo()
		{
			XElement handInfo = new XElement("HandInfo");
			handInfo.Add(CreateHandDetails());
			return handInfo;
		}

		private XElement CreateHandDetails()
		{
			XElement handDetails = new XElement("HandDetails");
			handDetails.SetAttributeValue("SiteName", ParentQuiz.QuizOptions.PokerSite.ToString());
			handDetails.SetAttributeValue("GameNumber", "1");
			handDetails.SetAttributeValue("PokerGame", "TexasHoldem");
			handDetails.SetAttributeValue("PokerGameType", "NLHoldem");
			handDetails.SetAttributeValue("HandDate", Start.ToString());
			handDetails.SetAttributeValue("TableName", "Custom");
			handDetails.SetAttributeValue("RealMoney", "True");
			handDetails.SetAttributeValue("IsTourney", "True");
			handDetails.SetAttributeValue("TourneyNumber", "1");
			handDetails.SetAttributeValue("TournamentTag", ParentQuiz.QuizOptions.TournamentTag.Name);
			handDetails.SetAttributeValue("Source", "Quiz");

			// Blind level, player count and hero index are chosen before CreatePlayers, which
			// fills the players list that the loops below read.
			IBlindLevel blindLevel = ComputeBlindLevel();
			handDetails.SetAttributeValue("BigBlindAmount", blindLevel.BigBlind.ToString());
			handDetails.SetAttributeValue("SmallBlindAmount", blindLevel.SmallBlind.ToString());
			handDetails.SetAttributeValue("Ante", blindLevel.Ante.ToString());

			int numberOfPlayers = ComputePlayerCount();
			int heroPositionIndex = ComputeHeroPositionIndex(numberOfPlayers);
			CreatePlayers(blindLevel, numberOfPlayers, heroPositionIndex);
			
			XElement detailLines = new XElement("DetailLines");
			handDetails.Add(detailLines);
			
			foreach (PlayerInfo player in players)
			{
				detailLines.Add(
					new XElement("DetailLine"
						, new XAttribute("PlayerName", player.Name)
						, new XAttribute("Action", "Seat")
						, new XAttribute("SeatNumber", player.Seat.ToString())
						, new XAttribute("StackSize", player.Stack.ToString())));
			}
			if (0 < blindLevel.Ante)
			{
				foreach (PlayerInfo player in players)
				{
					detailLines.Add(
						new XElement("DetailLine"
							, new XAttribute("PlayerName", player.Name)
							, new XAttribute("Action", "PostedAnte")
							, new XAttribute("Amount", blindLevel.Ante.ToString())));
				}
			}
			// Positions follow the seat index, so the small blind is the second-to-last seat and
			// the big blind the last, and their posts come in that order.
			foreach (PlayerInfo player in players)
			{
				if (player.Position == "Small Blind")
				{
					detailLines.Add(
						new XElement("DetailLine"
							, new XAttribute("PlayerName", player.Name)
							, new XAttribute("Action", "PostedSB")
							, new XAttribute("Amount", blindLevel.SmallBlind.ToString())));
				}
				if (player.Position == "Big Blind")
				{
					detailLines.Add(
						new XElement("DetailLine"
							, new XAttribute("PlayerName", player.Name)
							, new XAttribute("Action", "PostedBB")
							, new XAttribute("Amount", blindLevel.BigBlind.ToString())));
				}
			}
			detailLines.Add(
				new XElement("DetailLine"
					, new XAttribute("Action", "DealingDownCards")));
			// The hero is dealt AcAh and raises by an amount equal to the whole stack left after
			// rescaling.
			detailLines.Add(
				new XElement("DetailLine"
					, new XAttribute("PlayerName", players[heroPositionIndex].Name)
					, new XAttribute("Action", "HeroCards")
					, new XAttribute("Cards", "AcAh")));
			detailLines.Add(
				new XElement("DetailLine"
					, new XAttribute("PlayerName", players[heroPositionIndex].Name)
					, new XAttribute("Action", "Raises")
					, new XAttribute("Amount", players[heroPositionIndex].Stack.ToString())));
			return handDetails;
		}

		/// <summary>
		/// Matches the quiz's minimum and maximum levels by big blind, small blind and ante, then
		/// picks one level between them, inclusive. An unmatched minimum stays at the first level
		/// and an unmatched maximum at the last. The loop stops at the maximum, so the range never
		/// inverts. Example: for levels 10/20, 15/30, 25/50, 50/100, a minimum of 15/30 and a
		/// maximum of 25/50 give indexes 1 and 2.
		/// </summary>
		private IBlindLevel ComputeBlindLevel()
		{
			IQuizOptions options = this.ParentQuiz.QuizOptions;
			IBlindLevel[] blindLevels = options.TournamentTag.BlindStructure.BlindLevels;
			int minimumIndex = 0;
			int maximumIndex = blindLevels.Length - 1;
			for (int i = 0; i < blindLevels.Length; i++)
			{
				IBlindLevel level = blindLevels[i];
				if (
					level.BigBlind == options.MinimumBlindLevel.BigBlind
					&& level.SmallBlind == options.MinimumBlindLevel.SmallBlind
					&& level.Ante == options.MinimumBlindLevel.Ante
					)
				{
					minimumIndex = i;
				}
				if (
					level.BigBlind == options.MaximumBlindLevel.BigBlind
					&& level.SmallBlind == options.MaximumBlindLevel.SmallBlind
					&& level.Ante == options.MaximumBlindLevel.Ante
					)
				{
					maximumIndex = i;
					break;
				}
			}
			int index = random.Next(minimumIndex, maximumIndex + 1);
			return blindLevels[index];
		}

		/// <summary>
		/// Seats are numbered from 1 in index order. The hero gets the name "Hero", hole cards AA
		/// and its own stack range; everyone else is named by position. Stacks are then rescaled as
		/// a group, so the hero's count in big blinds can leave its configured range.
		/// </summary>
		void CreatePlayers(IBlindLevel blindLevel, int playerCount, int heroIndex)
		{
			IQuizOptions options = this.ParentQuiz.QuizOptions;
			players = new List<PlayerInfo>();
			for (int playerIndex = 0; playerIndex < playerCount; playerIndex++)
			{
				PlayerInfo player = new PlayerInfo()
				{
					Name = GetPlayerName(playerIndex, playerCount, playerIndex == heroIndex),
					Position = GetPlayerPosition(playerIndex, playerCount),
					Stack = playerIndex == heroIndex ? ComputeHeroStack(blindLevel) : ComputeOpponentStack(blindLevel),
					Seat = playerIndex + 1,
					HoleCards = playerIndex == heroIndex ? "AA" : String.Empty
				};

				players.Add(player);
			}
			AdjustPlayerStacks();
		}

		private int ComputePlayerCount()
		{
			IQuizOptions options = this.ParentQuiz.QuizOptions;
			// Next excludes its upper bound, so the +1 makes the maximum player count reachable.
			return random.Next(options.MinimumPlayerCount, options.MaximumPlayerCount + 1);
		}

		/// <summary>
		/// Index 0 is UTG and playerCount - 1 is the big blind. Each case narrows the range
		/// relative to the last index, and the range is then clamped to start at 0 and not end
		/// before its start. With 9 players: early gives 0-2, middle 2-4, late 5-6, cutoff 5,
		/// button 6 and small blind 7; any other value leaves 0-8.
		/// </summary>
		private int ComputeHeroPositionIndex(int playerCount)
		{
			int minimumIndex = 0;
			int maximumIndex = playerCount - 1;
			switch (ParentQuiz.QuizOptions.HeroPosition)
			{
				case PositionType.EarlyPosition:
					maximumIndex = (maximumIndex - 4) / 2; // early = starting position
					break;
				case PositionType.MiddlePosition:
					maximumIndex -= 4;
					minimumIndex = maximumIndex / 2;
					break;
				case PositionType.LatePosition:
					minimumIndex = maximumIndex - 3;
					maximumIndex -= 2;
					break;
				case PositionType.Button:
					minimumIndex = maximumIndex - 2;
					maximumIndex = minimumIndex;
					break;
				case PositionType.Cutoff:
					minimumIndex = maximumIndex - 3;
					maximumIndex = minimumIndex;
					break;
				case PositionType.SmallBlind:
					minimumIndex = maximumIndex = maximumIndex - 1;
					break;
			}
			minimumIndex = minimumIndex < 0 ? 0 : minimumIndex;
			maximumIndex = maximumIndex < minimumIndex ? minimumIndex : maximumIndex;
			return random.Next(minimumIndex, maximumIndex + 1);
		}

		/// <summary>
		/// Next excludes its upper bound. With a 100 big blind and a range of 10-30 big blinds, the
		/// stack falls between 1000 and 2999. A minimum above the maximum makes Next throw.
		/// </summary>
		private int ComputeHeroStack(IBlindLevel blindLevel)
		{
			IQuizOptions options = this.ParentQuiz.QuizOptions;
			return random.Next(
                blindLevel.BigBlind * options.MinimumHeroStackInBigBlinds,
                blindLevel.BigBlind * options.MaximumHeroStackInBigBlinds);
		}

		private int ComputeOpponentStack(IBlindLevel blindLevel)
		{
			IQuizOptions options = this.ParentQuiz.QuizOptions;
			return random.Next(
                blindLevel.BigBlind * options.MinimumOpponentStackInBigBlinds,
                blindLevel.BigBlind * options.MaximumOpponentStackInBigBlinds);
		}

		private string GetPlayerName(int playerIndex, int playerCount, bool isHero)
		{
			return isHero ? "Hero" : GetPlayerPosition(playerIndex, playerCount);
		}

		/// <summary>
		/// Positions are counted back from the last seat: big blind, small blind, button, cutoff.
		/// Earlier seats are "UTG" at index 0 and otherwise "UTG+" followed by index + 1, e.g.
		/// index 2 gives "UTG+3".
		/// </summary>
		private string GetPlayerPosition(int playerIndex, int playerCount)
		{
			switch (playerCount - playerIndex)
			{
				case 1:
					return "Big Blind";
				case 2:
					return "Small Blind";
				case 3:
					return "Button";
				case 4:
					return "Cutoff";
				default:
					return "UTG" + (0 < playerIndex? "+" + (playerIndex + 1).ToString() : "");
			}
		}

		/// <summary>
		/// Scales every stack by the ratio of the table chip total to the current sum, truncating
		/// each result, and gives the shortfall to seat 1; a zero total keeps the random stacks.
		/// Example: a total of 10000 over three stacks of 1000 gives 3333 each, summing to 9999, so
		/// the first player gets 3334.
		/// </summary>
		private void AdjustPlayerStacks()
		{
			IQuizOptions options = this.ParentQuiz.QuizOptions;
            int totalChips = ComputeTotalChipsAtTable();
            if (0 == totalChips)
            {
                return;
            }

			int currentTotalChips = players.Sum(p => p.Stack);
			double adjustment = (double)totalChips / (double)currentTotalChips;
			int adjustedTotalChips = 0;
			foreach (PlayerInfo player in players)
			{
				player.Stack = (int)(player.Stack * adjustment);
				adjustedTotalChips += player.Stack;
			}
			// Give the rounding leftovers to the first player.
			players[0].Stack += totalChips - adjustedTotalChips;
		}

		/// <summary>
		/// Spreads all tournament chips over the active tables: total players times starting stack,
		/// divided by the active table count clamped between 1 and the number of tables. Missing
		/// values default to 9 players, 9 seats and 1500 chips. Example: 180 players at 9-seat
		/// tables make 20 tables, and with 5 active tables the 270000 chips give 54000 per table.
		/// </summary>
		private int ComputeTotalChipsAtTable()
		{
			IQuizOptions options = this.ParentQuiz.QuizOptions;
			int players = options.TournamentTag.TotalPlayers ?? 9;
			int tableSize = options.TournamentTag.TableSize ?? 9;
			int startingStackSize = options.TournamentTag.StartingStackSize ?? 1500;
			int numberOfTables = players / tableSize; // truncate
			if (1 > numberOfTables)
			{
				numberOfTables = 1;// SitNGo
			}
			int activeTableCount = Math.Min(numberOfTables, Math.Max(1, options.ActiveTableCount));
			int totalChips = players * startingStackSize;
			int chipsPerActiveTable = totalChips / activeTableCount;
			return chipsPerActiveTable;
		}
	}
}
