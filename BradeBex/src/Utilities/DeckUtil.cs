/*
 * Converts between card and hand notations and measures how much of the 1326 two-card starting
 * hands a caller-supplied evaluator accepts. The notations are two-character cards such as "Ah",
 * text such as "Jack of Spades", the 169 hand classes such as "AKs", "AK" and "AA", and numeric
 * IDs. Range work uses a 13x13 grid indexed in RANKS order, with ace first. In that grid pairs sit
 * on the diagonal, suited hands above it and offsuit hands below it. The mask-based range search
 * fills pairs, then offsuit hands, then suited hands, because each pass seeds where the next one
 * starts. All state is static and shared: the rank and suit tables, the lazily built hole-card
 * table, one Random and the evaluation counter.
 */
using System;
using System.Collections.Generic;

namespace BradeBex.Utilities
{
	public class DeckUtil
	{
		#region Type definitions

		/// <summary>
		/// Scores a hand class string such as "AKs". The range code treats positive scores as
		/// playable; the pair and offsuit passes also accept zero.
		/// </summary>
		public delegate double EvaluateHandDelegate(string hand);

        /// <summary>
        /// The different possible types of hands (not taking into account 'Connector' or 'Ace high' property)
        /// </summary>
        public enum HandType
        {
            /// <summary>
            /// GetHandType returns this for any length other than 2 or 3, and for three-character
            /// strings not ending in lowercase 's'.
            /// </summary>
            Unknown = 0,
            Pair,
            Suited,
            Unsuited
        }
		#endregion Type definitions

		#region Handsplayable counting (better evaluateHand(hand) skip, avoid evaluating all hands)

		/// <summary>
		/// Evaluates all 169 classes, with no shortcuts, and returns their raw scores in the same
		/// grid layout as the mask overload.
		/// </summary>
		public static double[,] ComputeExactHandRange(EvaluateHandDelegate evaluator)
		{
			double[,] temp = new double[RANKS.Length, RANKS.Length];
			for (int currentRow = 0; currentRow < RANKS.Length; currentRow++)
			{
				for (int currentCell = 0; currentCell < RANKS.Length; currentCell++)
				{
					string aHand;
					// Example: row 0, cell 1 gives "AKs"; row 1, cell 0 gives "AK"; row 12, cell
					// 12 gives "22".
					if (currentRow < currentCell)
						aHand = string.Format("{0}{1}s", RANKS[currentRow], RANKS[currentCell]);
					else if (currentRow > currentCell)
						aHand = string.Format("{0}{1}", RANKS[currentCell], RANKS[currentRow]);
					else
						aHand = string.Format("{0}{0}", RANKS[currentRow]);

					temp[currentRow, currentCell] = evaluator.Invoke(aHand);
				}
			}
			return temp;
		}

		// handRangeMask: true if range contains hand, false otherwise
		public static double ComputeExactHandRange(ref bool[,] handRangeMask, EvaluateHandDelegate evaluator)
		{
			// Starts at 1 so that the weakest-hand evaluation below, which does not increment the
			// counter itself, is included.
			_counter = 1; // always evaluate AA first
			// erase previous chart
			for (int currentRow = 0; currentRow < RANKS.Length; currentRow++)
			{
				// Later passes only ever set cells to true, so without this reset cells left over
				// from a previous call would be counted again.
				for (int currentCell = 0; currentCell < RANKS.Length; currentCell++)
				{
					handRangeMask[currentRow, currentCell] = false;
				}
			}
			// The ranking list is read as strongest first, so its last entry is the weakest hand
			// and is tested first as a shortcut.
			List<string> predefinedHands = HandRankingManager.Instance.CurrentHandRanking.Hands;
			double weakestHandScore = evaluator.Invoke(predefinedHands[(predefinedHands.Count - 1)]);
            
            // if the weakest hand scores over zero, the whole chart should be full
			if (weakestHandScore > 0.0)
			{
				for (int currentRow = 0; currentRow < RANKS.Length; currentRow++)
				{
					for (int currentCell = 0; currentCell < RANKS.Length; currentCell++)
					{
						handRangeMask[currentRow, currentCell] = true;
					}
				}
				return 1.0;
			}
			// Pairs are searched first because the weakest playable pair index, halved, seeds the
			// first offsuit row. Offsuit marking also sets the mirrored suited cells, and
			// EvaluateSuits then extends from those.
			int maxPairIndex = EvaluatePairs(ref handRangeMask, evaluator);
			EvaluateOffSuits(maxPairIndex/2, ref handRangeMask, evaluator);
			EvaluateSuits(ref handRangeMask, evaluator);

			int pairCount = 0;
			int unsuitedCount = 0;
			int suitedCount = 0;
			// Cells below the diagonal count as offsuit and cells above it as suited, matching how
			// the passes marked them.
			for (int currentRow = 0; currentRow < RANKS.Length; currentRow++)
			{
				for (int currentCell = 0; currentCell < RANKS.Length; currentCell++)
				{
					if (handRangeMask[currentRow, currentCell])
					{
						if (currentRow > currentCell)
						{
							unsuitedCount++;
						}
						else if (currentRow < currentCell)
						{
							suitedCount++;
						}
						else
						{
							pairCount++;
						}
					}
				}
			}
			Console.WriteLine("_counter={0}", _counter);
			// Weights are the combination counts per class. A full grid gives 78*12 + 78*4 + 13*6
			// = 1326, so 1.0; AA alone gives 6/1326.
			return (12 * unsuitedCount + 4 * suitedCount + 6 * pairCount) / (double)TOTAL_HAND_COUNT;
		}

		// Return approximate value 1..169, or 0 when no hand is playable
		public static int ComputeApproximateHandRank(DeckUtil.EvaluateHandDelegate evaluator)
		{
			int count = 0;
			List<string> predefinedHands = HandRankingManager.Instance.CurrentHandRanking.Hands;
			double lowestScoreIfOk = evaluator.Invoke(predefinedHands[(predefinedHands.Count - 1)]);
			count++;
			if (lowestScoreIfOk > 0.0)
				return predefinedHands.Count;
			// Evaluates and prints every hand's score times 100 before the search, so the
			// evaluator runs on all hands on every call that gets this far.
			for (int index = 0; index < predefinedHands.Count; index++)
			{
				Console.WriteLine("{0:000}: {1:0.000}", index, 100*evaluator.Invoke(predefinedHands[index]));
			}
			double highestScoreIfKo = evaluator.Invoke(predefinedHands[0]);
			count++;
			if (highestScoreIfKo <= 0.0)
				return 0;

			// Invariant: the hand at loChartIndex scored above zero and the hand at hiChartIndex
			// did not. Example with 169 hands where indices 0..40 are playable: midpoints 84, 42,
			// 21, 31, 36, 39, 40 narrow the gap to 40/41, and the method returns 41.
			int loChartIndex = 0;
			int hiChartIndex = predefinedHands.Count - 1;

			while ((hiChartIndex - loChartIndex) > 1)
			{
				// The two variables hold the scores at the lo and hi bounds. When they differ by
				// less than 0.00001, the search stops early and returns the current lo bound as an
				// approximation.
				double diffScore = highestScoreIfKo - lowestScoreIfOk;
				if (diffScore < 0.00001)
					break;
				int currentChartIndex = (hiChartIndex + loChartIndex) / 2;
				double currentScore = evaluator.Invoke(predefinedHands[currentChartIndex]);
				count++;
				if (currentScore > 0.0)
				{
					highestScoreIfKo = currentScore;
					loChartIndex = currentChartIndex;
				}
				else
				{
					lowestScoreIfOk = currentScore;
					hiChartIndex = currentChartIndex;
				}
			}
			
			// here loChartIndex should contain the answer
			return (loChartIndex + 1);
		}

		/// <summary>
		/// Binary-searches pairs from AA (index 0) to 22 (index 12), assuming playability falls off
		/// with rank. Marks the diagonal up to the weakest playable pair and returns its index, or
		/// -1 if none is playable.
		/// </summary>
		private static int EvaluatePairs(ref bool[,] handRangeMask, EvaluateHandDelegate evaluator)
		{
			// use dichotomic search to minimize evaluation cost
			int hiChartIndex = RANKS.Length;
			// The bounds sit one past each end, so a result of -1 means no pair is playable. The
			// first probe is 22: if it passes, the search ends at once with every pair marked.
			int loChartIndex = -1;
			int currentChartIndex = RANKS.Length - 1;
			while ((hiChartIndex - loChartIndex) > 1)
			{
				string aHand = string.Format("{0}{0}", RANKS[currentChartIndex]);
				_counter++;
				if (evaluator.Invoke(aHand) >= 0.0)
					loChartIndex = currentChartIndex;
				else
					hiChartIndex = currentChartIndex;
				// Example with pairs through 77 playable: probes go 12 (fail), 5, 8 (fail), 6, 7,
				// ending with loChartIndex 7.
				currentChartIndex = (hiChartIndex + loChartIndex) / 2;
			}
			for (currentChartIndex = 0; currentChartIndex <= loChartIndex; currentChartIndex++)
			{
				handRangeMask[currentChartIndex, currentChartIndex] = true;
			}
			return loChartIndex;
		}

		/// <summary>
		/// Walks a staircase boundary. Each column is a high card, and currentRow is the lowest
		/// playable kicker, carried over from one column to the next as the starting guess. Each
		/// playable offsuit hand also marks its suited mirror.
		/// </summary>
		private static void EvaluateOffSuits(int currentRow, ref bool[,] handRangeMask, EvaluateHandDelegate evaluator)
		{
			// Example: with a start of 3 in the ace column, "AJ" passes. The walk goes down
			// through AT and A9 and stops when A8 fails, so rows 1..5 are marked.
			for (int currentCell = 0; currentCell < RANKS.Length - 1; currentCell++)
			{
				// start evaluation from diagonal (symetrical)
				if (currentRow <= currentCell)
					currentRow = currentCell + 1;
				string aHand = string.Format("{0}{1}", RANKS[currentCell], RANKS[currentRow]);
				// A playable guess means the boundary lies at or below it, so the walk moves down.
				// An unplayable guess means the boundary lies above, so the walk moves up toward
				// the diagonal.
				if (evaluator.Invoke(aHand) >= 0.0)
				{
					// unsuited works in vertical now
					currentRow++;
					while (currentRow < RANKS.Length)
					{
						aHand = string.Format("{0}{1}", RANKS[currentCell], RANKS[currentRow]);
						_counter++;
						if (evaluator.Invoke(aHand) < 0.0)
						{
							break;
						}
						currentRow++;
					}
					// Backs off the kicker that failed, or off the value one past the last row, so
					// that currentRow is the last playable row.
					currentRow--;
				}
				else
				{
					// unsuited works in horizontal first (diagnonal included)
					currentRow--;
					// If the kicker just below the high card already fails, no later column is
					// tried; weaker high cards are taken as unplayable too.
					if (currentRow == currentCell)
					{
						return;
					}
					while (currentRow > currentCell)
					{
						aHand = string.Format("{0}{1}", RANKS[currentCell], RANKS[currentRow]);
						_counter++;
						if (evaluator.Invoke(aHand) >= 0.0)
						{
							break;
						}
						currentRow--;
					}
				}
				// If the upward walk found nothing, currentRow equals currentCell and this loop
				// marks nothing.
				for (int offsetCell = currentCell + 1; offsetCell <= currentRow; offsetCell++)
				{
					handRangeMask[offsetCell, currentCell] = true;
					handRangeMask[currentCell, offsetCell] = true;
				}
			}
		}

		/// <summary>
		/// For each high-card row, finds the rightmost suited cell already set by the offsuit pass
		/// and then tests weaker suited kickers to its right. It stops at the first score of zero
		/// or below, so the marked cells stay contiguous.
		/// </summary>
		private static void EvaluateSuits(ref bool[,] handRangeMask, EvaluateHandDelegate evaluator)
		{
			for (int currentRow = 0; currentRow < RANKS.Length - 1; currentRow++)
			{
				// find first cell not set by jump (assume only off cells)
				int currentCell = RANKS.Length - 1;
				while (currentCell > currentRow)
				{
					if (handRangeMask[currentRow, currentCell])
						break;
					currentCell--;
				}
				// If nothing in the row was marked, currentCell stopped on the diagonal, so
				// testing starts just right of it; for row 0 that is "AKs".
				currentCell++;
				while (currentCell < RANKS.Length)
				{
					string aHand = string.Format("{0}{1}s", RANKS[currentRow], RANKS[currentCell]);
					_counter++;
					if (evaluator.Invoke(aHand) <= 0.0)
					{
						break;
					}
					handRangeMask[currentRow, currentCell] = true;
					currentCell++;
				}
			}
		}
		#endregion Handsplayable counting

        #region Constants
		/// <summary>
		/// Order from strongest to weakest; grid indices and RankToIndex both follow it.
		/// </summary>
		public static char[] RANKS = { 'A', 'K', 'Q', 'J', 'T', '9', '8', '7', '6', '5', '4', '3', '2' };
		public static char[] SUITS = { 'c', 'd', 'h', 's' };

        // Microgaming card separator: " of " i.e. "2 of Hearts", "Ace of Spades"
		private static string[] MICROGAMING_CARD_SEPARATOR = new string[]{" of "};
        #endregion Constants

        #region Card management
        /// <summary>
        /// Built on first use in row-major order, with ID = row*13 + column + 1. Unlike the range
        /// grid, suited hands sit below the diagonal here: ID 1 is "AA", 2 is "AK", 14 is "AKs" and
        /// 169 is "22".
        /// </summary>
        private static string[] _holeCards = null;
		private static string[] HoleCards
		{
			get
			{
				if (null == _holeCards)
				{
					_holeCards = new string[UNIQUE_HAND_COUNT];
					int index = 0;
					for (int row = 0; row < RANKS.Length; row++)
					{
						for (int column = 0; column < RANKS.Length; column++)
						{
							if (column < row)	
							{
								_holeCards[index] = string.Format("{0}{1}s", RANKS[column].ToString(), RANKS[row].ToString());
							}
							else
							{
								_holeCards[index] = string.Format("{0}{1}", RANKS[row].ToString(), RANKS[column].ToString());
							}
							index++;
						}
					}
				}
				return _holeCards;
			}
		}

        public static string GetHoleCards(int id)
        {
            // Valid IDs run from 1 to 169; anything else yields an empty string.
            if (1 > id || UNIQUE_HAND_COUNT < id)
            {
                return string.Empty;
            }
            return HoleCards[id - 1];
        }

        public static int GetHoleCardsID(string holeCards)
		{
			// Zero means not found. Matching is exact, so input must already be in normalized form
			// such as "AKs", not "KAs" or "aks".
			int toReturn = 0;
			for (int index = 0; index < HoleCards.Length; index++)
			{
				if (HoleCards[index] == holeCards)
				{
					toReturn = index + 1;
					break;
				}
			}
			return toReturn;
		}

		/// <summary>
		/// Return the hole cards sorted from highest to lowest rank
		/// </summary>
		public static string[] SortCards(string[] cards)
		{
			// Ranks come from the first character via GetRankValue. When the cards are already
			// ordered, the same array instance is returned; otherwise a new two-element array is
			// built.
			char[] card1 = cards[0].ToCharArray();
			char[] card2 = cards[1].ToCharArray();
			int rankFromCard1 = GetRankValue(card1[0]);
			int rankFromCard2 = GetRankValue(card2[0]);
			if (rankFromCard1 < rankFromCard2)
			{
				return new string[] { cards[1], cards[0] };
			}

			return cards;
		}

		/// <summary>
		/// "As" => 1, useful to convert string into int 
		/// </summary>
		public static int CardStringToID(string card)
		{
			// Rank must be uppercase and suit lowercase. Example: "Ac" gives 0+1+0 = 1, "As" gives
			// 0+1+3*13 = 40, and IDs for valid cards run from 1 to 52.
			return RankToIndex(card[0]) + 1 + GetSuitValue(card[1]) * RANKS.Length;
		}

		public static string CardIDToString(int id)
		{
			// Inverse of CardStringToID: 40 gives suit 39/13 = 3, 's', and rank 39 - 39 = 0, 'A',
			// so "As".
			int index = (id - 1)/RANKS.Length;
			int rank = id - 1 - index * RANKS.Length;
			return string.Format("{0}{1}", RANKS[rank], SUITS[index]);
		}

		/// <summary>
		/// Convert usual cards format (AsKd) to our internal format (AKs)
		/// </summary>
		public static string CardsToString(string[] cards)
		{
			// Needs two cards of at least two characters each; otherwise it returns an empty
			// string.
			if (2 > cards.Length || 2 > cards[0].Length || 2 > cards[1].Length)
			{
				return string.Empty;
			}
			string card1Rank = cards[0].Substring(0, 1);
			string card2Rank = cards[1].Substring(0, 1);
			string card1Suit = cards[0].Substring(1, 1);
			string card2Suit = cards[1].Substring(1, 1);

			string toReturn;
			// Example: "Kh","Ah" builds "KAs", which NormalizeHand turns into "AKs".
			if (0 == string.Compare(card1Suit, card2Suit))
			{
				toReturn = string.Format("{0}{1}s", card1Rank, card2Rank);
			}
			else
			{
				toReturn = string.Format("{0}{1}", card1Rank, card2Rank);
			}

			return NormalizeHand(toReturn);
		}

		
		public static string[] StringToCards(string str)
		{
			string[] toReturn = new string[2];
			// Ranks are uppercased and suits lowercased on output. Two characters, as in "AK",
			// give two different random suits; three characters give one shared suit without
			// checking the third character; four characters take the suits as written.
			char[] cards = str.ToUpper().ToCharArray();
			char card1;
			char card2;
			char card1Suit;
			char card2Suit;
			switch (cards.Length)
			{
				case 2:
					card1 = cards[0];
					card2 = cards[1];
					// Next(3) yields 0..2, so only clubs, diamonds and hearts are drawn.
					card1Suit = SUITS[s_random.Next(3)];
					card2Suit = card1Suit;
					while (card2Suit == card1Suit)
					{
						card2Suit = SUITS[s_random.Next(3)];
					}
					break;
				case 3:
					card1 = cards[0];
					card2 = cards[1];
					card1Suit = SUITS[s_random.Next(3)];
					card2Suit = card1Suit;
					break;
				case 4:
					card1 = cards[0];
					card1Suit = cards[1];
					card2 = cards[2];
					card2Suit = cards[3];
					break;
				default:
					// Any other length gives null instead of an array.
					return null;
			}
			toReturn[0] = string.Format("{0}{1}", card1, char.ToLower(card1Suit));
			toReturn[1] = string.Format("{0}{1}", card2, char.ToLower(card2Suit));
			return toReturn; 

		}

		public static string ParseCard(string card)
		{
			//"Jack of Spades"
			//"9 of Hearts"
			//"4 of Diamonds"
			//"Ace of Diamonds"
			//"Queen of Clubs"
			if (2 == card.Length)
			{
				return card;
			}
			// Splits "9 of Hearts" into "9" and "Hearts". A rank or suit name not listed below
			// leaves that character as '\0'.
			string[] values = card.Split(MICROGAMING_CARD_SEPARATOR, StringSplitOptions.None);
			if (2 != values.Length)
			{
				return card;
			}
			
			char[] cardStr = new char[2];
			switch (values[0])
			{
				case "2":
					cardStr[0] = '2';
					break;
				case "3":
					cardStr[0] = '3';
					break;
				case "4":
					cardStr[0] = '4';
					break;
				case "5":
					cardStr[0] = '5';
					break;
				case "6":
					cardStr[0] = '6';
					break;
				case "7":
					cardStr[0] = '7';
					break;
				case "8":
					cardStr[0] = '8';
					break;
				case "9":
					cardStr[0] = '9';
					break;
				case "10":
					cardStr[0] = 'T';
					break;
				case "Jack":
					cardStr[0] = 'J';
					break;
				case "Queen":
					cardStr[0] = 'Q';
					break;
				case "King":
					cardStr[0] = 'K';
					break;
				case "Ace":
					cardStr[0] = 'A';
					break;
			}
			switch (values[1])
			{
				case "Clubs":
					cardStr[1] = 'c';
					break;
				case "Diamonds":
					cardStr[1] = 'd';
					break;
				case "Hearts":
					cardStr[1] = 'h';
					break;
				case "Spades":
					cardStr[1] = 's';
					break;
			}
			return new string(cardStr);
		}

		public static string CardArrayToString(string[] boardCards)
		{
			System.Text.StringBuilder toReturn = new System.Text.StringBuilder();
			// Example: "Ah","Kd","2c" becomes "AhKd2c"; CardStringToArray reverses this.
			foreach (string str in boardCards)
			{
				toReturn.Append(str);
			}
			return toReturn.ToString();
		}

		public static List<string> CardStringToArray(string str)
		{
			List<string> toReturn = new List<string>();
			// Takes two characters at a time; a trailing odd character is dropped.
			for (int index = 0; index < (str.Length / 2); index ++)
			{
				toReturn.Add(str.Substring(2 * index, 2));
			}
			return toReturn;
		}

		public static string NormalizeHand(string hand)
		{
			if (string.Empty == hand)
			{
				return hand;
			}

			// Accepts "AK", "AKs", "AhKd" or "Ah,Ks" in any case. It orders the ranks high first
			// and returns an uppercase rank pair, plus a lowercase 's' if suited. Example: "kas"
			// becomes "AKs".
			char[] chars = hand.ToUpper().ToCharArray();
			char[] toReturn;
			int[] ranks = new int[2]{-1,-1};
			char[] rankStr = new char[2];
			bool isSuited = false;
			switch (chars.Length)
			{
				// offsuit hand (old format)
				case 2:
					rankStr[0] = chars[0];
					rankStr[1] = chars[1];
					ranks[0] = GetRankValue(chars[0]);
					ranks[1] = GetRankValue(chars[1]);
					break;
				// suited hand (oldformat)
				case 3:
					rankStr[0] = chars[0];
					rankStr[1] = chars[1];
					ranks[0] = GetRankValue(chars[0]);
					ranks[1] = GetRankValue(chars[1]);
					// In the three-character form any third character other than S leaves the hand
					// offsuit.
					if ('S' == chars[2])
					{
						isSuited = true;
					}
					break;
				// raw string card format: "AhKd";
				case 4:
					rankStr[0] = chars[0];
					rankStr[1] = chars[2];
					ranks[0] = GetRankValue(chars[0]);
					ranks[1] = GetRankValue(chars[2]);
					// Suited only when the two suit letters are equal and valid, so "AhKh" gives
					// "AKs" and "AhKd" gives "AK".
					if ('C' == chars[1] || 'D' == chars[1] || 'H' == chars[1] || 'S' == chars[1])
					{
						if (chars[1] == chars[3])
						{
							isSuited = true;
						}
					}
					break;
				// real string card format: "Ah, Ks";
				case 5:
					// The comma must sit at index 2, so the five-character form is "Ah,Ks" without
					// a space.
					if (',' == chars[2])
					{
						rankStr[0] = chars[0];
						rankStr[1] = chars[3];
						ranks[0] = GetRankValue(chars[0]);
						ranks[1] = GetRankValue(chars[3]);
						if ('C' == chars[1] || 'D' == chars[1] || 'H' == chars[1] || 'S' == chars[1])
						{
							if (chars[1] == chars[4])
							{
								isSuited = true;
							}
						}

					}
					break;
			}
			// An unrecognised rank or length leaves -1 in place, and the result is an empty
			// string.
			if (0 <= ranks[0] && 0 <= ranks[1])
			{
				if (isSuited)
				{
					// suited
					if (ranks[0] >= ranks[1])
					{
						toReturn = new char[]{rankStr[0], rankStr[1], 's'};
					}
					else
					{
						toReturn = new char[]{rankStr[1], rankStr[0], 's'};
					}
				}
				else
				{
					// offsuit
					if (ranks[0] >= ranks[1])
					{
						toReturn = new char[]{rankStr[0], rankStr[1]};
					}
					else
					{
						toReturn = new char[]{rankStr[1], rankStr[0]};
					}
				}
				return new string(toReturn);
			}

			return string.Empty;
		}

		/// <summary>
		/// A==12, 2==0
		/// </summary>
		public static int GetRankValue(char rank)
		{
			// The scale is the reverse of RankToIndex: '2' is 0 and 'A' is 12. Letters are
			// accepted in either case, and any other character gives -1.
			int toReturn = -1;
			switch(rank)
			{
				case '2':
				case '3':
				case '4':
				case '5':
				case '6':
				case '7':
				case '8':
				case '9':
					toReturn = rank - '2';
					break;
				case 'T':
				case 't':
					toReturn = 8;
					break;
				case 'J':
				case 'j':
					toReturn = 9;
					break;
				case 'Q':
				case 'q':
					toReturn = 10;
					break;
				case 'K':
				case 'k':
					toReturn = 11;
					break;
				case 'A':
				case 'a':
					toReturn = 12;
					break;
			}
			return toReturn;
		}

		/// <summary>
		/// c==0, s==3
		/// </summary>
		public static int GetSuitValue(char suit)
		{
			// Only lowercase suit letters are recognised; anything else gives -1.
			int toReturn = -1;
			switch(suit)
			{
				case 'c':
					toReturn = 0;
					break;
				case 'd':
					toReturn = 1;
					break;
				case 'h':
					toReturn = 2;
					break;
				case 's':
					toReturn = 3;
					break;
			}
			return toReturn;
		}

		public static double GetHandPercentage(string hand)
		{
			double toReturn = 0;
			// Share of the 1326 combinations: a pair is 6/1326, an offsuit hand 12/1326, and any
			// three-character string 4/1326. Other lengths give 0.
			switch (hand.Length)
			{
				case 2:
					if (hand[0] == hand[1])
					{
						toReturn = MIN_HAND_RANGE;
					}
					else
					{
						toReturn = (double)12/TOTAL_HAND_COUNT;
					}
					break;
				case 3:
					toReturn = (double)4/TOTAL_HAND_COUNT;
					break;
			}
			return toReturn;
		}

		/// <summary>
		/// Determine hand type, from Hand string
		/// </summary>
		public static HandType GetHandType(string hand)
		{
		    HandType toReturn = HandType.Unknown;
			switch (hand.Length)
			{
				case 2:
					toReturn = (hand[0] == hand[1]) ? HandType.Pair : HandType.Unsuited;
					break;
				case 3:
					if ('s' == hand[2])
					{
						toReturn = HandType.Suited;
					}
					break;
			}
			return toReturn;
		}

		public static bool IsPair(string hand)
		{
			return ((2 == hand.Length)
			        && (hand[0] == hand[1]));
		}

		/// <summary>
		/// A suited hand ends with 's'
		/// </summary>
		public static bool IsSuited(string hand)
		{
			return ((3 == hand.Length)
			        && ('s' == hand[2]));
		}

		/// <summary>
		/// return the number of card combinations for the hand
		/// </summary>
		public static int GetHandCount(string hand)
		{
			// A three-character hand not ending in 's', such as "AKo", falls through to 12.
			if (1 >= hand.Length || 3 < hand.Length)
			{
				return 0;
			}

			if (IsPair(hand))
			{
				return 6;
			}	
			
			if (IsSuited(hand))
			{
				return 4;
			}

			return 12;
		}

		public static double HandCountToHandRange(int handCount)
		{
			return ((double) handCount/(double) TOTAL_HAND_COUNT);
		}

		public const int UNIQUE_HAND_COUNT = 169;
		/// <summary>
		/// 1326 distinct two-card combinations from a 52-card deck; MIN_HAND_RANGE is the 6/1326
		/// share of a single pair.
		/// </summary>
		public const int TOTAL_HAND_COUNT = 52*51/2;
		public const double MIN_HAND_RANGE = (double)6/TOTAL_HAND_COUNT;

		/// <summary>
		/// Return card rank in array: 'A' = 0, 'K' = 1, ..., '2' = 12
		/// </summary>
		public static int RankToIndex(char rank)
		{
			// Index into RANKS. Only uppercase ranks are listed, and any other character gives 0,
			// the same as 'A'.
			int toReturn = 0;
			switch(rank)
			{
				case 'A':
					toReturn = 0;
					break;
				case 'K':
					toReturn = 1;
					break;
				case 'Q':
					toReturn = 2;
					break;
				case 'J':
					toReturn = 3;
					break;
				case 'T':
					toReturn = 4;
					break;
				case '9':
					toReturn = 5;
					break;
				case '8':
					toReturn = 6;
					break;
				case '7':
					toReturn = 7;
					break;
				case '6':
					toReturn = 8;
					break;
				case '5':
					toReturn = 9;
					break;
				case '4':
					toReturn = 10;
					break;
				case '3':
					toReturn = 11;
					break;
				case '2':
					toReturn = 12;
					break;
			}
			return toReturn;
		}
        #endregion Card Management

		#region Helpers
		/// <summary>
		/// Single shared instance used by StringToCards to pick suits.
		/// </summary>
		private static Random s_random = new Random();

		/// <summary>
		/// Number of hand evaluations, for diagnostics
		/// </summary>
		private static int _counter = 0;
		#endregion Helpers
	}
}
