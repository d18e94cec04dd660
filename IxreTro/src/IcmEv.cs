/*
 * Computes each player's expected prize equity under the independent chip model for a sit-and-go
 * all-in of up to four hands, and how far the real outcome landed from it. GetSngAllInEv parses
 * the hands and weights every possible finishing order of the hands. The weights come from board
 * enumeration in GetOrderCounts, which maps each ranking onto a canonical groupList row, or from a
 * heads-up equity shortcut. GetEVOutcomes slices the contributions into pot layers, awards them
 * for each finishing order and prices every resulting chip layout with GetIcmEvs. Several steps
 * change the arrays they receive: GetEVOutcomes drains the all-in stacks and contributions, and
 * GetIcmEvs overwrites busted seats it places.
 */
using System;
using System.Collections.Generic;

namespace IxreTro
{
	public static class IcmEv
	{
		/// <summary>
		/// pockets and allInPlayers run in parallel: allInPlayers[k] is the seat (index into stacks
		/// and names) holding pockets[k]. gameType 0 requires two pocket cards; 1 and 2 require
		/// four and evaluate with the omaha flag. In each result row i, column 0 is expected equity
		/// minus actual equity (positive when seat i finished below expectation) and column 1 is
		/// the expected chip stack.
		/// </summary>
		public static decimal[,] GetSngAllInEv(string[] pockets, string board, string actualBoard, int[] allInPlayers, decimal[] contributed, decimal[] stacks, decimal[] prizes, int winner, string[] names, ref string text, int gameType, bool fast)
		{
			decimal[,] icmEvs;
			string report;
			int nplayers;
			ulong[] pocketMasks;
			int cardCount;
			ulong deadMask;
			int i;
			ulong boardMask;
			ulong actualBoardMask;
			int[] orderCounts;
			int actualBoardIndex;
			int boardCount;
			decimal[] orderProbs;
			decimal[,,] outEvs;
			int place;

			text = "";
			report = "";
			nplayers = pockets.Length;
			// groupList only holds finishing-order tables for up to four hands.
			if (nplayers > 4)
				return null;

			pocketMasks = new ulong[nplayers];

			cardCount = 0;
			deadMask = (ulong)0;
			report += "SNG EV analysis\nBoard - " + board + "\nPrizes ";
			foreach (decimal prize in prizes) {
				report += '$' + prize.ToString ("0.00") + " ";
			}
			report += "\n\n";
			for (i = 0; i < nplayers; i++) {
				cardCount = 0;
				pocketMasks [i] = HandEquity.ExtractInfoFromHand (pockets [i], ref cardCount);
				switch (gameType) {
				case 0:
					if (cardCount != 2)
						throw new ArgumentException ("There must be two pocket cards.");
					break;
				case 1:
				case 2:
					if (cardCount != 4)
						throw new ArgumentException ("There must be four pocket cards.");
					break;
				}
				// All pocket cards are passed to HandEquity.Hands as dead cards, so no enumerated
				// board reuses them.
				deadMask |= pocketMasks [i];
			}
			boardMask = (ulong)0;
			actualBoardMask = (ulong)0;
			cardCount = 0;
			boardMask = HandEquity.ExtractInfoFromHand (board, ref cardCount);
			actualBoardMask = HandEquity.ExtractInfoFromHand (actualBoard, ref cardCount);

			// Heads-up preflop shortcut: one equity call replaces board enumeration, and the known
			// winner stands in for the real board.
			if (pocketMasks.Length == 2 && boardMask == (ulong)0 && winner >= 0 && fast) {
				double e = HandEquity.GetEquityVersusSingleHand (pockets [0], pockets [1]);
				// Counts follow groupList[2]: hand 0 first, hand 1 first, split. For e = 0.82 this
				// gives 820000, 180000 and 0, so ties are folded into the two win entries.
				orderCounts = new int[] { (int)(e * 1000000), 1000000 - (int)(e * 1000000), 0 };
				boardCount = 1000000;
				// winner is used directly as a groupList[2] index, so 0 means hand 0 won and 1
				// means hand 1 won.
				actualBoardIndex = winner;
			} else {
				orderCounts = GetOrderCounts (pocketMasks, boardMask, actualBoardMask, deadMask, gameType != 0, out boardCount, out actualBoardIndex);
			}

			orderProbs = new decimal[orderCounts.Length];
			for (i = 0; i < orderCounts.Length; i++) {
				orderProbs [i] = ((decimal)orderCounts [i]) / ((decimal)boardCount);
			}
			outEvs = GetEVOutcomes (allInPlayers, stacks, contributed, prizes, orderProbs, pockets, ref text);
			icmEvs = new decimal[stacks.Length, 2];
			for (i = 0; i < stacks.Length; i++) {
				icmEvs [i, 0] = 0;
				icmEvs [i, 1] = 0;
			}

			report += "EV\tResult\tLuck\tHand\tPlayer\n";

			for (i = 0; i < stacks.Length; i++) {
				for (place = 0; place < orderCounts.Length; place++) {
					// Weights each order's outcome by its share of boards. For example, $30 at
					// 820000 of 1000000 boards plus $10 at 180000 gives $26.40 expected.
					icmEvs [i, 0] += (((outEvs [place, i, 0]) * ((decimal)orderCounts [place])) / ((decimal)boardCount));
					icmEvs [i, 1] += (((outEvs [place, i, 1]) * ((decimal)orderCounts [place])) / ((decimal)boardCount));
				}
				report += "$" + icmEvs [i, 0].ToString ("0.00") + "\t$" + outEvs [actualBoardIndex, i, 0].ToString ("0.00") + "\t";
				// Subtracts the equity of the order that actually happened. The stack column keeps
				// its expected value unchanged.
				icmEvs [i, 0] = icmEvs [i, 0] - outEvs [actualBoardIndex, i, 0];
				icmEvs [i, 1] = icmEvs [i, 1];
				// A negative difference means the seat got more than expected and prints as a
				// plain amount. A shortfall prints in parentheses.
				if (icmEvs [i, 0] < 0)
					report +=  "$" + (-icmEvs[i, 0]).ToString ("0.00");
				else
					report +=  "($" + icmEvs[i, 0].ToString ("0.00") + ")";
				report += "\t";
				// Prints the hand or hands this seat held by matching allInPlayers back to seat i.
				for (place = 0; place < pockets.Length; place++) {
					if (allInPlayers [place] == i)
						report += pockets [place];
				}
				report +=  "\t" + names[i]+ "\n";
			}
			// The summary table comes first, followed by the per-order detail that GetEVOutcomes
			// appended to text.
			text = report + text;
			return icmEvs;
		}

		static int[] factorial = new int[] {
			1,
			1,
			2,
			6,
			24,
			120,
			720,
			5040,
			40320,
			362880,
			3628800};

		/// <summary>
		/// Rows are indexed by hand count, and each row lists hand indices from best to worst. A
		/// negative entry ties with the entry before it, so {1, -2, 0} means hands 1 and 2 split
		/// ahead of hand 0. Tied hands always appear in ascending index order, so index 0 never
		/// needs a minus sign. There are 3 orders for two hands, 13 for three and 75 for four.
		/// </summary>
		static int[][][] groupList =
		{
			new int[][] { new int[] { 0} },
		// 1 player
			new int[][] { new int[] { 0} },
		// 2 players
			new int[][] { new int[] { 0, 1 }, new int[]{ 1, 0 }, new int[]{ 0, -1 } },
		// 3 players
			new int[][] { new int[] { 0, 1, 2 }, new int[] { 0, 2, 1 }, new int[]{ 1, 0, 2 }, new int[]{ 1, 2, 0 }, new int[]{ 2, 0, 1 }, new int[]{ 2, 1, 0 },
			new int[] { 0, -1, 2}, new int[] { 0, -2, 1}, new int[] { 1, -2, 0},
			new int[] { 0, 1, -2}, new int[] { 1, 0, -2}, new int[] { 2, 0, -1},
			new int[] { 0, -1, -2} },
		// 4 players
			new int[][] { new int[] { 0, 1, 2, 3}, new int[]{ 0, 1, 3, 2}, new int[]{ 0, 2, 1, 3}, new int[]{ 0, 2, 3, 1}, new int[]{ 0, 3, 1, 2}, new int[]{ 0, 3, 2, 1},
			new int[] { 1, 0, 2, 3}, new int[]{ 1, 0, 3, 2}, new int[]{ 1, 2, 0, 3}, new int[]{ 1, 2, 3, 0}, new int[]{ 1, 3, 0, 2}, new int[]{ 1, 3, 2, 0},
			new int[] { 2, 0, 1, 3}, new int[]{ 2, 0, 3, 1}, new int[]{ 2, 1, 0, 3}, new int[]{ 2, 1, 3, 0}, new int[]{ 2, 3, 0, 1}, new int[]{ 2, 3, 1, 0},
			new int[] { 3, 0, 2, 1}, new int[]{ 3, 0, 1, 2}, new int[]{ 3, 2, 0, 1}, new int[]{ 3, 2, 1, 0}, new int[]{ 3, 1, 0, 2}, new int[]{ 3, 1, 2, 0},
			// Order 2
			new int[] { 0, -1, 2, 3}, new int[]{ 0, -1, 3, 2}, new int[]{ 0, -2, 1, 3}, new int[]{ 0, -2, 3, 1}, new int[]{ 0, -3, 1, 2}, new int[]{ 0, -3, 2, 1},
			new int[] { 1, -2, 0, 3}, new int[]{ 1, -2, 3, 0}, new int[]{ 1, -3, 0, 2}, new int[]{ 1, -3, 2, 0},
			new int[] { 2, -3, 0, 1}, new int[]{ 2, -3, 1, 0},
			// Order 3
			new int[] { 0, 1, -2, 3}, new int[]{ 0, 1, -3, 2}, new int[]{ 0, 2, -3, 1},
			new int[] { 1, 0, -2, 3}, new int[]{ 1, 0, -3, 2}, new int[]{ 1, 2, -3, 0},
			new int[] { 2, 0, -1, 3}, new int[]{ 2, 0, -3, 1}, new int[]{ 2, 1, -3, 0},
			new int[] { 3, 0, -2, 1}, new int[]{ 3, 0, -1, 2}, new int[]{ 3, 1, -2, 0},
			// Order 4
			new int[] { 0, 1, 2, -3}, new int[]{ 0, 2, 1, -3}, new int[]{ 0, 3, 1, -2},
			new int[] { 1, 0, 2, -3}, new int[]{ 1, 2, 0, -3}, new int[]{ 1, 3, 0, -2},
			new int[] { 2, 0, 1, -3}, new int[]{ 2, 1, 0, -3}, new int[]{ 2, 3, 0, -1},
			new int[] { 3, 0, 1, -2}, new int[]{ 3, 2, 0, -1}, new int[]{ 3, 1, 0, -2},
			// Order 5
			new int[] { 0, -1, -2, 3}, new int[]{ 0, -1, -3, 2}, new int[]{ 0, -2, -3, 1}, new int[]{ 1, -2, -3, 0},
			// Order 6
			new int[] { 0, 1, -2, -3}, new int[]{ 1, 0, -2, -3}, new int[]{ 2, 0, -1, -3}, new int[]{ 3, 0, -1, -2},
			// Order 8
			new int[] { 0, -1, 2, -3}, new int[]{ 2, -3, 0, -1}, new int[]{ 0, -2, 1, -3}, new int[]{ 1, -3, 0, -2}, new int[]{ 0, -3, 1, -2}, new int[]{ 1, -2, 0, -3},
			// Order 7
			new int[] { 0, -1, -2, -3} } };

		static int[] numberOfOrders = {
			0,
			1,
			3,
			13,
			75
		};

		/// <summary>
		/// Counts how many enumerated boards produce each canonical finishing order. It also
		/// reports the total board count and the order index of actualBoard, which stays -1 if that
		/// board is never yielded.
		/// </summary>
		private static int[] GetOrderCounts(ulong[] pocketMasks, ulong boardMask, ulong actualBoard, ulong deadMask, bool omaha, out int boardCount, out int actualIndex)
		{
			int nplayers;
			uint[] hands;
			int[] perms;
			int[] orderCounts;
			decimal[] orderProbs;
			int i;
			bool sorted;
			uint temph;
			int tempi;
			int orderIndex;

			nplayers = pocketMasks.Length;
			hands = new uint[nplayers];
			perms = new int[nplayers];
			orderCounts = new int[groupList [nplayers].Length];
			orderProbs = new decimal[groupList [nplayers].Length];
			for (i = 0; i < orderCounts.Length; i++)
				orderCounts [i] = 0;
			boardCount = 0;
			actualIndex = -1;
			foreach (ulong b in HandEquity.Hands(boardMask, deadMask, 5, 0)) {
				for (i = 0; i < nplayers; i++) {
					// HighValue scores each hand on this board. The sort below treats a larger
					// score as a better hand.
					hands [i] = HandEquity.HighValue (pocketMasks [i], b, omaha);
					perms [i] = i;
				}
				// Bubble sort into descending score order. It swaps only on a strict less-than, so
				// equal hands keep ascending index order, which is the form groupList expects.
				do {
					sorted = true;
					for (i = 0; i < nplayers - 1; i++) {
						if (hands [i] < hands [i + 1]) {
							temph = hands [i];
							hands [i] = hands [i + 1];
							hands [i + 1] = temph;
							tempi = perms [i];
							perms [i] = perms [i + 1];
							perms [i + 1] = tempi;
							sorted = false;
						}
					}
				} while (!sorted);
				// Negates the later index of each adjacent equal pair. For example, scores [9, 9,
				// 4] with perms {0, 1, 2} become {0, -1, 2}.
				for (i = 0; i < nplayers - 1; i++) {
					if (hands [i] == hands [i + 1])
						perms [i + 1] = -perms [i + 1];
				}
				orderIndex = GetOrderListIndex (perms);
				orderCounts [orderIndex]++;
				if (b == actualBoard) {
					actualIndex = orderIndex;
				}
				boardCount++;			
			}
			return orderCounts;
		}

		/// <summary>
		/// Linear search for an exact row match in groupList. An order with no matching row is
		/// counted as row 0.
		/// </summary>
		private static int GetOrderListIndex(int[] order)
		{
			int nplayers, i, j;
			bool match;

			nplayers = order.Length;
			for (j = 0; j < groupList[nplayers].Length; j++) {
				match = true;
				for (i = 0; i < nplayers; i++) {
					if (groupList[nplayers][j][i] != order[i]) {
						match = false;
						break;
					}
				}
				if (match)
					return j;
			}
			return 0;

		}

		private static int[] GetOrderFromIndex(int index, int size)
		{
			return groupList[size][index];
		}

		/// <summary>
		/// Returns one prize equity per seat. When some stacks are zero and the survivors are fewer
		/// than the prizes, busted seats receive the leftover prizes, ranked by orgStacks.
		/// orgStacks is only read in that case.
		/// </summary>
		public static decimal[] GetIcmEvs(decimal[] prizes, decimal[] stacks, decimal[] orgStacks)
		{
			//handle zero stacks by recursing with nonzero stacks only
			decimal total;
			int zeroStacks;
			total = 0;
			zeroStacks = 0;
			for (int i = 0; i < stacks.Length; i++) {
				if (stacks[i] == 0)
					zeroStacks++;
				total += stacks[i];
			}
			if ((zeroStacks > 0) && (stacks.Length - zeroStacks < prizes.Length)) {
				List<decimal> scaledStacks = new List<decimal>();
				foreach (decimal dec in stacks) {
					if (dec > 0)
						scaledStacks.Add (dec);
				}
				// The filtered stacks contain no zeros, so the recursive call never reaches the
				// branch that reads orgStacks.
				decimal[] scaledResult = GetIcmEvs (prizes, scaledStacks.ToArray (), null);
				decimal[] newResult = new decimal[stacks.Length];
				int fewer = 0;
				for (int i = 0; i < stacks.Length; i++) {
					if (stacks [i] > 0) {
						newResult [i] = scaledResult [i - fewer];
					} else {
						newResult [i] = 0;
						fewer++;
					}
				}
				decimal biggestStack;
				int biggestIndex;
				bool moreBustedToPlace;
				// Each pass gives the busted seat with the largest original stack the best
				// unclaimed prize, whose index equals the current survivor count. For example,
				// stacks {3000, 0, 0}, orgStacks {1000, 1500, 500} and prizes {50, 30, 20} give
				// seat 0 $50, then seat 1 $30 and seat 2 $20.
				do {
					biggestStack = 0;
					biggestIndex = -1;
					for (int i = 0; i < orgStacks.Length; i++) {
						if (stacks [i] > 0) {
						} else if (orgStacks [i] > biggestStack) {
							biggestStack = orgStacks [i];
							biggestIndex = i;
						}
					}
					// Marks the seat as placed so the next pass skips it. This writes into the
					// caller's array.
					stacks [biggestIndex] = 1;
					newResult [biggestIndex] = prizes [stacks.Length - zeroStacks];
					zeroStacks--;
					moreBustedToPlace = zeroStacks > 0 && (stacks.Length - zeroStacks) < prizes.Length;
				} while (moreBustedToPlace);
				return newResult;
			} else {
				return getEquity (prizes, stacks, total, 0);
			}
		}

		private static decimal getEquity(decimal[] payouts, decimal[] stacks, decimal total, int player, int depth = 0)
		{
			decimal equity;

			equity = stacks [player] / total * payouts [depth];
			if (depth + 1 < payouts.Length) {
				for (int i = 0; i < stacks.Length; i++)
				if (i != player && stacks[i] > 0) {
					decimal stackSpot = stacks [i];
					stacks [i] = 0;
					equity += getEquity (payouts, stacks, total - stackSpot, player, depth + 1) * stackSpot / total;
					stacks [i] = stackSpot;
				}
			}
			return equity;
		}

		/// <summary>
		/// Each player takes place depth with probability stack/total. Then every nonzero player is
		/// removed in turn as that place's finisher, and the next place is recursed with weight
		/// stack/total. For example, stacks {60, 40} and payouts {30, 20} give {18 + 8, 12 + 12} =
		/// {26, 24}.
		/// </summary>
		private static decimal[] getEquity(decimal[] payouts, decimal[] stacks, decimal total, int depth = 0)
		{
			decimal[] equity;
			int nCounted;

			// Places beyond the number of seats cannot be paid, so recursion stops at the smaller
			// of the payout and seat counts.
			nCounted = payouts.Length;
			if (stacks.Length < nCounted)
				nCounted = stacks.Length;
			equity = new decimal[stacks.Length];
			for (int i = 0; i < stacks.Length; i++) {
				equity [i] = stacks [i] / total * payouts [depth];
			}
			if (depth + 1 < nCounted) {
				for (int i = 0; i < stacks.Length; i++) {
					if (stacks[i] != 0) {
						decimal stackSpot = stacks [i];
						// The shared array is zeroed for the recursive call and restored
						// afterwards, so no copy is made.
						stacks [i] = 0;
						// Skips the case where this player holds every remaining chip.
						if (total > stackSpot) {
							decimal[] other = getEquity (payouts, stacks, total - stackSpot, depth + 1);
							stacks [i] = stackSpot;
							for (int j = 0; j < stacks.Length; j++)
								equity [j] += other [j] * stackSpot / total;
						}
					}
				}
			}
			return equity;
		}

		/// <summary>
		/// Returns [order, seat, 0] as ICM equity and [order, seat, 1] as the chip stack after
		/// awarding the pots for that order.
		/// </summary>
		private static decimal[,,] GetEVOutcomes(int[] allInPlayers, decimal[] stacks, decimal[] contributed, decimal[] prizes, decimal[] orderProbs, string[] pockets, ref string text)
		{
			int nallin;
			decimal[,,] evs;
			decimal[] simStacks;
			int[] ranks;
			decimal[] totalBets;
			decimal[] newStacks;
			int placedPlayers;
			decimal placedPlayerBet;
			decimal lowestBet;

			nallin = allInPlayers.Length;
			evs = new decimal[groupList[nallin].Length, stacks.Length, 2];
			newStacks = new decimal[stacks.Length];
			simStacks = new decimal[nallin];


			ranks = new int[nallin];
			for (int i = 0; i < nallin; i++) {
				ranks [i] = -1;
			}
			totalBets = new decimal[stacks.Length];
			for (int i = 0; i < stacks.Length; i++) {
				totalBets [i] = stacks [i];
			}
			// Builds pot layers. Each step caps at the smallest remaining all-in stack and
			// collects up to that amount from every contribution. For example, all-ins of 500 and
			// 1200 give a 1000 layer owned by the short stack's level and then a 700 layer.
			for (placedPlayers = 0; placedPlayers < nallin; placedPlayers++) {
				placedPlayerBet = 0;
				// All three 32-bit parts set to ones gives decimal.MaxValue, so any stack is
				// lower.
				lowestBet = new decimal (-1, -1, -1, false, 0);
				int nextIndex = -1;
				for (int i = 0; i < nallin; i++) {
					bool inList = false;
					for (int j = 0; j < placedPlayers; j++) {
						if (ranks [j] == allInPlayers [i]) {
							inList = true;
							break;
						}
					}
					if (inList)
						continue;
					// The strict comparison means that, between equal stacks, the earlier entry in
					// allInPlayers becomes the cap.
					if (stacks [allInPlayers [i]] < lowestBet) {
						nextIndex = allInPlayers [i];
						lowestBet = stacks [allInPlayers [i]];
					}
				}
				for (int i = 0; i < nallin; i++) {
					if (stacks [allInPlayers [i]] > 0)
						stacks [allInPlayers [i]] -= lowestBet;
				}
				for (int i = 0; i < contributed.Length; i++) {
					if (contributed [i] > lowestBet) {
						placedPlayerBet += lowestBet;
						contributed [i] -= lowestBet;
					} else {
						placedPlayerBet += contributed [i];
						contributed [i] = 0;
					}
				}

				// ranks[k] is the seat whose stack capped layer k. That seat is not eligible to
				// win any later layer.
				ranks [placedPlayers] = nextIndex;
				simStacks [placedPlayers] = placedPlayerBet;
			}

			for (int orderList = 0; orderList < groupList[nallin].Length; orderList++) {
				for (int i = 0; i < stacks.Length; i++) {
					newStacks [i] = stacks [i];
				}
				int[] trialOrder = groupList [nallin] [orderList];
				for (int j = 0; j < nallin; j++) {
					List<int> placedPlayersBetting = new List<int>();
					placedPlayers = 0;
					// Walks the order from the top and skips seats already capped below layer j.
					// It collects the first eligible hand plus every eligible hand tied with it
					// (negative entries) to share the layer.
					while (placedPlayers < trialOrder.Length && (placedPlayersBetting.Count == 0 || trialOrder[placedPlayers] < 0)) {
						int nplayer = allInPlayers [System.Math.Abs (trialOrder [placedPlayers])];
						bool inList = false;
						for (int i = 0; i < j; i++) {
							if (ranks [i] == nplayer) {
								inList = true;
								break;
							}
						}
						if (!inList)
							placedPlayersBetting.Add (nplayer) ;
						placedPlayers++;
					}
					foreach (int i in placedPlayersBetting) {
						// Tied winners split the layer evenly. For example, 900 between two hands
						// gives 450 each.
						newStacks [i] += (simStacks [j] / placedPlayersBetting.Count);
					}
				}
				// GetIcmEvs may overwrite busted entries with 1, so it gets a copy and newStacks
				// stays intact for the report and the returned stacks.
				decimal[] stacksCopy = (decimal[]) newStacks.Clone ();
				// totalBets holds the stacks as received, before the layers drained them. It
				// decides which busted seat gets the higher leftover prize.
				decimal[] equity = GetIcmEvs (prizes, stacksCopy, totalBets);
				text += "\nhand order " + OutOrderString (trialOrder, pockets);
				text += " probability " + orderProbs [orderList].ToString ("0.0000%") + "\n";
				for (int i = 0; i < stacks.Length; i++) {
					text += i + " stack " + newStacks [i] + ", icm ev $" + equity [i].ToString ("0.00") + "\n";
				}
				for (int i = 0; i < stacks.Length; i++) {
					evs [orderList, i, 0] = equity [i];
					evs [orderList, i, 1] = newStacks [i];
				}
			}
			return evs;
		}

		/// <summary>
		/// Renders an order as text. For example, {0, -1, 2} with pockets P0, P1, P2 gives "P0 = P1
		/// &gt; P2".
		/// </summary>
		private static string OutOrderString(int[] order, string[] pockets)
		{
			string s;
			s = "";
			foreach (int player in order) {
				if (player < 0)
					s += " = ";
				else
					s+= " > ";
				s += pockets [System.Math.Abs (player)];
			}
			// Every entry, including the first, is prefixed with a separator, so the leading " > "
			// is trimmed away.
			s = s.Trim (new char[]{ '>', ' ' });
			return s;
		}
	}
}
