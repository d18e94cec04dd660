/*
 * Scores showdowns of two pocket cards plus five board cards by walking a large integer lookup
 * table. Each step adds a card number to the previous entry to get the next index, and the entry
 * reached after seven cards is a hand rank, where a larger value wins. The constructor loads the
 * table once into a static array shared by all instances, so it has already run before any lookup.
 * Evaluate enumerates every board that avoids the players' cards and tallies wins and ties per
 * player, while the EvaluateSingle overloads score one random board. ToCard and FromCard convert
 * between two-character card strings and numbers 1 to 52, which also serve as bit positions in
 * card masks.
 */
using System;
using System.IO;
using System.Text;

namespace BradeBex.Utilities.HandEvaluator
{
    internal class TwoPlusTwoEvaluator
    {
        /// <summary>
        /// Number of ints read into the table; the file must hold at least four times this many
        /// bytes.
        /// </summary>
        private const int maxSize = 32487834;
        /// <summary>
        /// Written only inside the lock in the constructor; the lookup methods read it without
        /// locking, which works because an instance exists only after its constructor has loaded
        /// the table.
        /// </summary>
        private static int[] lut;
        private static readonly object lockObject = new object();

        /// <summary>
        /// Per-card tally of how often EvaluateSingle draws each card number. It is never allocated
        /// here, so a caller must assign an array of at least 53 entries (indexes 1 to 52) before
        /// calling either EvaluateSingle overload.
        /// </summary>
        internal long[] CardCounts;
        /// <summary>
        /// Each evaluator has its own generator, used only by NextCardIndex.
        /// </summary>
        private readonly Random random = new Random();

        internal TwoPlusTwoEvaluator(string handRanksFileName)
        {
            // The lock plus the null check mean only the first successful construction reads a
            // file; later constructors skip loading, and the file name they pass is ignored.
            lock (lockObject)
            {
                if (lut == null)
                {
                    if (!File.Exists(handRanksFileName))
                    {
                        throw new Exception(@"Handranks.dat not found");
                    }

                    using (var handRanksFile = new BinaryReader(File.Open(handRanksFileName, FileMode.Open)))
                    {
                        var table = new int[maxSize];
                        // On a short file ReadBytes returns fewer bytes and BlockCopy throws; lut
                        // then stays null, so the next constructor tries the load again.
                        var fileBytes = handRanksFile.ReadBytes(maxSize*sizeof (int));
                        // BlockCopy reinterprets each group of four bytes as one int in the
                        // machine's native byte order.
                        Buffer.BlockCopy(fileBytes, 0, table, 0, maxSize*sizeof (int));
                        // Assigned only after the table is filled, so lut is never seen
                        // half-loaded.
                        lut = table;
                    }
                }
            }
        }

        /// <summary>
        /// Splits each pocket string into two two-character cards, for example "AsKd" into 52 and
        /// 46, then passes them to the numeric overload. Each string needs at least four
        /// characters.
        /// </summary>
        internal long Evaluate(string[] pockets, long[] wins, long[] ties, long[] losses)
        {
            var pocketCards = new int[pockets.Length, 2];

            for (var i = 0; i < pockets.Length; i++)
            {
                pocketCards[i, 0] = ToCard(pockets[i].Substring(0, 2));
                pocketCards[i, 1] = ToCard(pockets[i].Substring(2, 2));
            }

            return Evaluate(pocketCards, wins, ties, losses);
        }

        /// <summary>
        /// Scores every five-card board drawn from the cards no player holds and returns how many
        /// boards it scored, which callers can divide the tallies by. With two players holding four
        /// cards, 48 remain and 1,712,304 boards are scored; with three players, 46 remain and
        /// 1,370,754. wins needs one slot per player. ties uses slot 0 when it has fewer than four
        /// entries and the three-way layout otherwise.
        /// </summary>
        internal long Evaluate(int[,] pockets, long[] wins, long[] ties, long[] losses)
        {
            long iterations = 0;
            var playerHands = new int[pockets.GetLength(0)];
            var overallWinners = new int[pockets.GetLength(0)];
            ulong board = 0;
            // Sets bit n for each held card n. The cards must be distinct, since adding the same
            // bit twice would carry into the next bit.
            foreach (var card in pockets)
            {
                board += (ulong) 1 << card;
            }

            // A set bit from 1 to 52 marks a card still free for the board; bits outside that
            // range are never tested.
            var unknown = ~board;
            // Keeping c1 < c2 < c3 < c4 < c5 visits each board once as a combination, not once per
            // ordering.
            for (var c1 = 1; c1 <= 52; c1++)
            {
                #region Largest for loop

                if (0 != ((long) unknown & (1L << c1)))
                {
                    // Each level keeps its partial table walk, so inner loops reuse it instead of
                    // repeating the lookups for the cards they share.
                    var b1 = lut[53 + c1];
                    var unknown2 = unknown & ~(((ulong) 1 << c1));

                    for (var c2 = c1 + 1; c2 <= 52; c2++)
                    {
                        if (0 != ((long) unknown2 & (1L << c2)))
                        {
                            var b2 = lut[b1 + c2];
                            var unknown3 = unknown2 & ~(((ulong) 1 << c2));

                            for (var c3 = c2 + 1; c3 <= 52; c3++)
                            {
                                if (0 != ((long) unknown3 & (1L << c3)))
                                {
                                    var b3 = lut[b2 + c3];
                                    var unknown4 = unknown3 & ~(((ulong) 1 << c3));

                                    for (var c4 = c3 + 1; c4 <= 52; c4++)
                                    {
                                        if (0 != ((long) unknown4 & (1L << c4)))
                                        {
                                            var b4 = lut[b3 + c4];
                                            var unknown5 = unknown4 & ~(((ulong) 1 << c4));

                                            for (var c5 = c4 + 1; c5 <= 52; c5++)
                                            {
                                                if (0 != ((long) unknown5 & (1L << c5)))
                                                {
                                                    var b5 = lut[b4 + c5];

                                                    #region Evaluate

                                                    // Starting at 0 lets the first player with a
                                                    // positive rank take the lead.
                                                    var bestHandRank = 0;
                                                    var winningPlayerCount = 0;
                                                    for (var iPlayer = 0; iPlayer < playerHands.Length; iPlayer++)
                                                    {
                                                        // The board's five cards were walked once above;
                                                        // only this player's two pocket cards are appended
                                                        // to reach their seven-card rank.
                                                        var b6 = lut[b5 + pockets[iPlayer, 0]];
                                                        playerHands[iPlayer] = lut[b6 + pockets[iPlayer, 1]];
                                                        // A higher rank replaces the leaders and resets the
                                                        // count to 1, and an equal rank is appended, so
                                                        // overallWinners[0] to overallWinners[count - 1]
                                                        // lists everyone sharing the top rank.
                                                        if (bestHandRank < playerHands[iPlayer])
                                                        {
                                                            bestHandRank = playerHands[iPlayer];
                                                            overallWinners[0] = iPlayer;
                                                            winningPlayerCount = 1;
                                                        }
                                                        else if (bestHandRank == playerHands[iPlayer])
                                                        {
                                                            overallWinners[winningPlayerCount++] = iPlayer;
                                                        }
                                                    }
                                                    switch (winningPlayerCount)
                                                    {
                                                        case 1:
                                                            wins[overallWinners[0]]++;
                                                            break;
                                                        case 2:
                                                            // Fewer than four tie slots marks a heads-up caller
                                                            // with a single tie counter.
                                                            if (4 > ties.Length)
                                                            {
                                                                ties[0]++;
                                                            }
                                                            else
                                                            {
                                                                // Player indexes 0, 1 and 2 sum to 3, so 3 minus the
                                                                // two tied players gives the player left out.
                                                                // Players 0 and 1 go to ties[2], players 0 and 2 to
                                                                // ties[1], and players 1 and 2 to ties[0].
                                                                ties[3 - overallWinners[0] - overallWinners[1]]++;
                                                            }
                                                            break;
                                                        case 3:
                                                            // All three players share the top rank; slot 3
                                                            // counts this, so the three-way layout needs four
                                                            // tie slots.
                                                            ties[3]++;
                                                            break;
                                                    }
                                                    iterations++;

                                                    #endregion
                                                }
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                }

                #endregion
            }
            // This is the number of boards scored, used as the denominator for the tallies.
            return iterations;
        }

        /// <summary>
        /// Scores one random board for two players and tallies it: the winner's slot in wins, or
        /// ties[0] on equal ranks. It also adds each board card to CardCounts. Only rows 0 and 1 of
        /// pockets are read.
        /// </summary>
        internal void EvaluateSingle(int[,] pockets, long[] wins, long[] ties)
        {
            var playerHands = new int[pockets.GetLength(0)];
            var overallWinners = new int[pockets.GetLength(0)];
            ulong board = 0;
            foreach (var card in pockets)
            {
                board += (ulong) 1 << card;
            }

            var unknown = ~board;

            // Draws a number from 1 to 52 and redraws until the card is neither held nor already
            // on this board. The draws are not sorted, so the table walk takes the cards in the
            // order drawn.
            var c1 = NextCardIndex();
            while (0 == ((long) unknown & (1L << c1)))
            {
                c1 = NextCardIndex();
            }
            var b1 = lut[53 + c1];
            var unknown2 = unknown & ~(((ulong) 1 << c1));

            var c2 = NextCardIndex();
            while (0 == ((long) unknown2 & (1L << c2)))
            {
                c2 = NextCardIndex();
            }
            var b2 = lut[b1 + c2];
            var unknown3 = unknown2 & ~(((ulong) 1 << c2));

            var c3 = NextCardIndex();
            while (0 == ((long) unknown3 & (1L << c3)))
            {
                c3 = NextCardIndex();
            }
            var b3 = lut[b2 + c3];
            var unknown4 = unknown3 & ~(((ulong) 1 << c3));

            var c4 = NextCardIndex();
            while (0 == ((long) unknown4 & (1L << c4)))
            {
                c4 = NextCardIndex();
            }
            var b4 = lut[b3 + c4];
            var unknown5 = unknown4 & ~(((ulong) 1 << c4));

            var c5 = NextCardIndex();
            while (0 == ((long) unknown5 & (1L << c5)))
            {
                c5 = NextCardIndex();
            }
            var b5 = lut[b4 + c5];

            // Counted only after all five cards are chosen, so rejected draws never reach
            // CardCounts.
            CardCounts[c1]++;
            CardCounts[c2]++;
            CardCounts[c3]++;
            CardCounts[c4]++;
            CardCounts[c5]++;

            #region Evaluate
            // Player 0's rank seeds the best rank directly, so playerHands[0] is never filled in
            // this overload.
            var iPlayer = 0;
            var b6 = lut[b5 + pockets[iPlayer, 0]];
            var bestHandRank = lut[b6 + pockets[iPlayer, 1]];
            overallWinners[0] = iPlayer;
            var winningPlayerCount = 1;

            iPlayer = 1;
            b6 = lut[b5 + pockets[iPlayer, 0]];
            playerHands[iPlayer] = lut[b6 + pockets[iPlayer, 1]];
            // Player 1 either replaces player 0 as the sole winner or joins as a second winner on
            // an equal rank; a lower rank leaves player 0 winning.
            if (bestHandRank < playerHands[iPlayer])
            {
                bestHandRank = playerHands[iPlayer];
                overallWinners[0] = iPlayer;
                winningPlayerCount = 1;
            }
            else if (bestHandRank == playerHands[iPlayer])
            {
                overallWinners[winningPlayerCount++] = iPlayer;
            }

            switch (winningPlayerCount)
            {
                case 1:
                    wins[overallWinners[0]]++;
                    break;
                case 2:
                    ties[0]++;
                    break;
            }

            #endregion
        }

        /// <summary>
        /// Scores one random board for three players and adds its cards to CardCounts. The sole
        /// winner's slot in wins is incremented. ties uses the same layout as Evaluate: slot 3 - a
        /// - b when players a and b tie, and slot 3 when all three tie, so ties needs four entries.
        /// </summary>
        internal void EvaluateSingle(int[,] pockets, long[] wins, long[] ties,
                                     long[] sidePotWins, long[] sidePotTies)
        {
            ulong board = 0;
            foreach (var card in pockets)
            {
                board += (ulong) 1 << card;
            }

            var unknown = ~board;

            // Same draw-and-redraw scheme as the two-player overload.
            var c1 = NextCardIndex();
            while (0 == ((long) unknown & (1L << c1)))
            {
                c1 = NextCardIndex();
            }
            var b1 = lut[53 + c1];
            var unknown2 = unknown & ~(((ulong) 1 << c1));

            var c2 = NextCardIndex();
            while (0 == ((long) unknown2 & (1L << c2)))
            {
                c2 = NextCardIndex();
            }
            var b2 = lut[b1 + c2];
            var unknown3 = unknown2 & ~(((ulong) 1 << c2));

            var c3 = NextCardIndex();
            while (0 == ((long) unknown3 & (1L << c3)))
            {
                c3 = NextCardIndex();
            }
            var b3 = lut[b2 + c3];
            var unknown4 = unknown3 & ~(((ulong) 1 << c3));

            var c4 = NextCardIndex();
            while (0 == ((long) unknown4 & (1L << c4)))
            {
                c4 = NextCardIndex();
            }
            var b4 = lut[b3 + c4];
            var unknown5 = unknown4 & ~(((ulong) 1 << c4));

            var c5 = NextCardIndex();
            while (0 == ((long) unknown5 & (1L << c5)))
            {
                c5 = NextCardIndex();
            }
            var b5 = lut[b4 + c5];

            CardCounts[c1]++;
            CardCounts[c2]++;
            CardCounts[c3]++;
            CardCounts[c4]++;
            CardCounts[c5]++;

            #region Evaluate
            var overallWinners = new[] {0, 0, 0};
            var lastPlacePlayers = new[] {0, 0};
            var iPlayer = 0;
            var b6 = lut[b5 + pockets[iPlayer, 0]];
            var bestHandRank = lut[b6 + pockets[iPlayer, 1]];
            var secondHandRank = bestHandRank;
            overallWinners[0] = iPlayer;
            lastPlacePlayers[0] = iPlayer;
            var winningPlayerCount = 1;
            var losingPlayerCount = 1;

            iPlayer = 1;
            b6 = lut[b5 + pockets[iPlayer, 0]];
            var currentPlayerHand = lut[b6 + pockets[iPlayer, 1]];
            if (bestHandRank < currentPlayerHand)
            {
                bestHandRank = currentPlayerHand;
                overallWinners[0] = iPlayer;
                winningPlayerCount = 1;
            }
            else if (bestHandRank == currentPlayerHand)
            {
                overallWinners[winningPlayerCount] = iPlayer;
                winningPlayerCount++;
            }
            else
            {
                secondHandRank = currentPlayerHand;
                lastPlacePlayers[0] = iPlayer;
            }

            iPlayer = 2;
            b6 = lut[b5 + pockets[iPlayer, 0]];
            currentPlayerHand = lut[b6 + pockets[iPlayer, 1]];
            // Player 2 is compared with the leader first and is checked against secondHandRank
            // only when it ranks below the top.
            if (bestHandRank < currentPlayerHand)
            {
                bestHandRank = currentPlayerHand;
                overallWinners[0] = iPlayer;
                winningPlayerCount = 1;
            }
            else if (bestHandRank == currentPlayerHand)
            {
                overallWinners[winningPlayerCount] = iPlayer;
                winningPlayerCount++;
            }
            else if (secondHandRank < currentPlayerHand)
            {
                secondHandRank = currentPlayerHand;
                lastPlacePlayers[0] = iPlayer;
            }
            else
            {
                lastPlacePlayers[1] = iPlayer;
            }

            switch (winningPlayerCount)
            {
                case 1:
                    wins[overallWinners[0]]++;
                    break;
                case 2:
                    // Same index rule as Evaluate: players 1 and 2 tied gives 3 - 1 - 2 = 0.
                    ties[3 - overallWinners[0] - overallWinners[1]]++;
                    break;
                case 3:
                    ties[3]++;
                    break;
            }

            switch (losingPlayerCount)
            {
                case 1:
                    sidePotWins[overallWinners[0]]++;
                    break;
                case 2:
                    sidePotTies[3 - overallWinners[0] - overallWinners[1]]++;
                    break;
            }

            #endregion
        }

        /// <summary>
        /// Lists the set bits from 1 to 52 as comma-separated card numbers; a mask with bits 3 and
        /// 10 set gives "3,10". Bit 0 and bits above 52 are ignored, and a mask with none of bits 1
        /// to 52 set gives an empty string.
        /// </summary>
        internal string MaskToString(ulong mask)
        {
            var sb = new StringBuilder();
            for (var i = 1; i <= 52; i++)
            {
                if (0 != ((long) mask & (1L << i)))
                {
                    // The comma goes before every number except the first, so there is no trailing
                    // separator.
                    if (0 < sb.Length)
                    {
                        sb.Append(",");
                    }
                    sb.Append(i.ToString());
                }
            }
            return sb.ToString();
        }

        /// <summary>
        /// Walks the table through seven cards in the order given, starting from entry 53 plus the
        /// first card as the enumerating code does. cards needs at least seven entries, each from 1
        /// to 52.
        /// </summary>
        internal int LookupHand(int[] cards)
        {
            var p = lut[53 + cards[0]];
            p = lut[p + cards[1]];
            p = lut[p + cards[2]];
            p = lut[p + cards[3]];
            p = lut[p + cards[4]];
            p = lut[p + cards[5]];
            return lut[p + cards[6]];
        }

        /// <summary>
        /// Maps an uppercase rank character (2 to 9, T, J, Q, K, A) and a lowercase suit character
        /// (c, d, h, s) to 4 * rank + suit, with suits numbered 1 to 4, giving 1 to 52. For
        /// example, "2c" is 1, "Th" is 4 * 8 + 3 = 35 and "As" is 52.
        /// </summary>
        internal static int ToCard(string cardString)
        {
            if (2 != cardString.Length)
            {
                throw new ArgumentOutOfRangeException("cardString length must be exactly 2.");
            }

            var rankIndex = 0;
            var suitIndex = 0;

            switch (cardString[0])
            {
                case '2':
                    rankIndex = 0;
                    break;
                case '3':
                    rankIndex = 1;
                    break;
                case '4':
                    rankIndex = 2;
                    break;
                case '5':
                    rankIndex = 3;
                    break;
                case '6':
                    rankIndex = 4;
                    break;
                case '7':
                    rankIndex = 5;
                    break;
                case '8':
                    rankIndex = 6;
                    break;
                case '9':
                    rankIndex = 7;
                    break;
                case 'T':
                    rankIndex = 8;
                    break;
                case 'J':
                    rankIndex = 9;
                    break;
                case 'Q':
                    rankIndex = 10;
                    break;
                case 'K':
                    rankIndex = 11;
                    break;
                case 'A':
                    rankIndex = 12;
                    break;
                default:
                    throw new ArgumentException("cardString rank is not valid.");
            }

            switch (cardString[1])
            {
                case 'c':
                    suitIndex = 1;
                    break;
                case 'd':
                    suitIndex = 2;
                    break;
                case 'h':
                    suitIndex = 3;
                    break;
                case 's':
                    suitIndex = 4;
                    break;
                default:
                    throw new ArgumentException("cardString suit is not valid.");
            }

            return 4*rankIndex + suitIndex;
        }

        /// <summary>
        /// Inverse of ToCard: rankIndex is (card - 1) / 4 and suitIndex the remainder, 0 to 3. For
        /// example, 35 gives rank 8 ('T') and suit 2 ('h'), which is "Th".
        /// </summary>
        internal static string FromCard(int card)
        {
            if (0 > card || 52 < card)
            {
                throw new ArgumentOutOfRangeException("card must be from 1 to 52.");
            }

            var rankIndex = (card - 1)/4;
            // Equals (card - 1) % 4, so suits here run from 0 to 3, while ToCard's run from 1 to
            // 4.
            var suitIndex = card - 4*rankIndex - 1;
            var chars = new char[2];
            // Convert rank to string
            switch (rankIndex)
            {
                case 0:
                    chars[0] = '2';
                    break;
                case 1:
                    chars[0] = '3';
                    break;
                case 2:
                    chars[0] = '4';
                    break;
                case 3:
                    chars[0] = '5';
                    break;
                case 4:
                    chars[0] = '6';
                    break;
                case 5:
                    chars[0] = '7';
                    break;
                case 6:
                    chars[0] = '8';
                    break;
                case 7:
                    chars[0] = '9';
                    break;
                case 8:
                    chars[0] = 'T';
                    break;
                case 9:
                    chars[0] = 'J';
                    break;
                case 10:
                    chars[0] = 'Q';
                    break;
                case 11:
                    chars[0] = 'K';
                    break;
                case 12:
                    chars[0] = 'A';
                    break;
                default:
                    throw new ArgumentException(@"rank is not valid.");
            }

            // Convert suit to string
            switch (suitIndex)
            {
                case 0:
                    chars[1] = 'c';
                    break;
                case 1:
                    chars[1] = 'd';
                    break;
                case 2:
                    chars[1] = 'h';
                    break;
                case 3:
                    chars[1] = 's';
                    break;
                default:
                    throw new ArgumentException(@"suit is not valid.");
            }

            return new string(chars);
        }

        /// <summary>
        /// Random.Next excludes its upper bound, so this yields 1 to 52, matching ToCard's card
        /// numbers and never choosing bit 0.
        /// </summary>
        private int NextCardIndex()
        {
            return random.Next(1, 53);
        }
    }
}
