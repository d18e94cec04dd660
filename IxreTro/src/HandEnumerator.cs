/*
 * Rates a poker hand, given as hole-card and community-card strings, as a PokerHandValue holding
 * three integer codes: a made-hand code and a flush-draw and a straight-draw code. GetHandValue
 * splits the strings into a Card list with the two hole cards at indexes 0 and 1 and the board
 * after them, and every Check method relies on that order. It counts cards per rank and per suit
 * and picks one hand type in strength order. Each type's Check method returns a code from that
 * type's band: 0–11 high card, 20–32 pair, 40–49 two pair, 60–69 trips, 80–84 straight, 100–108
 * flush, 120–126 full house, 140–142 quads and 160–162 straight flush. Eight-character hole
 * strings are sent to GetOmahaHandValue, which goes through HandEquity card masks and then calls
 * back into GetHandValue.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace IxreTro
{
    public static class HandEnumerator
    {
        /// <summary>
        /// Both strings are turned into HandEquity masks, and those masks are passed to
        /// StdDeck_OmahaWinners. The masks it leaves are turned back into strings and rated by
        /// GetHandValue. The draw codes GetHandValue produced are thrown away and rebuilt from
        /// HandEquity's Omaha draw helpers, using the full hole and board masks.
        /// </summary>
        public static PokerHandValue GetOmahaHandValue(string HoleCards, string BoardCards)
        {
            ulong PlayerHole, BoardCombo;
            PokerHandValue OmahaPokerValue = new PokerHandValue();
            // One counter is passed by ref to both extractions, so it runs on from the board cards
            // into the hole cards.
            int CardCount = 0;

            BoardCombo = HandEquity.ExtractInfoFromHand(BoardCards, ref CardCount);
            PlayerHole = HandEquity.ExtractInfoFromHand(HoleCards, ref CardCount);

            // Copies are taken because StdDeck_OmahaWinners takes its masks by ref, which keeps
            // PlayerHole and BoardCombo intact for the draw checks below.
            ulong BestHole = PlayerHole;
            ulong BestBoard = BoardCombo;

            HandEquity.StdDeck_OmahaWinners(ref BestHole, ref BestBoard);
            OmahaPokerValue = GetHandValue(HandEquity.CardMaskToString(BestHole), HandEquity.CardMaskToString(BestBoard));
            OmahaPokerValue.FlushDrawValue = 0;
            OmahaPokerValue.StraightDrawValue = 0;

            // Draws are only looked for when the board string is shorter than 12 characters. For
            // longer boards both draw codes stay 0.
            if (BoardCards.Length < 12)
            {
                // A hand already at flush strength or above gets no flush-draw code. The straight
                // check below uses the same rule at straight strength.
                if (OmahaPokerValue.MadeHandValue < HandEquity.HANDTYPE_VALUE_FLUSH)
                {
                    OmahaPokerValue.FlushDrawValue = HandEquity.GetOmahaFlush(PlayerHole, BoardCombo);
                }
                if (OmahaPokerValue.MadeHandValue < HandEquity.HANDTYPE_VALUE_STRAIGHT)
                {
                    // GetOmahaStraight's result is put into buckets of four. 0 stays 0, 1–4 gives
                    // 6, 5–8 gives 7, 9–12 gives 8, 13–16 gives 9, and 17 or more gives 10. For
                    // example, 11 falls in the 9–12 bucket and gives 8.
                    int StraightHigh = HandEquity.GetOmahaStraight(PlayerHole, BoardCombo);
                    if (StraightHigh == 0)
                        OmahaPokerValue.StraightDrawValue = 0;
                    else if (StraightHigh < 5)
                        OmahaPokerValue.StraightDrawValue = 6;
                    else if (StraightHigh < 9)
                        OmahaPokerValue.StraightDrawValue = 7;
                    else if (StraightHigh < 13)
                        OmahaPokerValue.StraightDrawValue = 8;
                    else if (StraightHigh < 17)
                        OmahaPokerValue.StraightDrawValue = 9;
                    else
                        OmahaPokerValue.StraightDrawValue = 10;
                }
            }

            return OmahaPokerValue;
        }


        /// <summary>
        /// Parses the cards, counts them per rank and suit, finds the strongest hand type, and lets
        /// that type's Check method choose the exact code. Draw codes are added only when there are
        /// fewer than seven cards. With an empty hole string, the board alone is rated and the code
        /// is then folded to one fixed value per band.
        /// </summary>
        public static PokerHandValue GetHandValue(string HoleCards, string CommunityCards)
        {
            PokerHandValue PokerValue = new PokerHandValue();

            // Eight characters means four two-character hole cards, which is the Omaha path.
            if (HoleCards.Length == 8)
            {
                return GetOmahaHandValue(HoleCards, CommunityCards);
            }

            // Nums counts cards per rank at index rank−1, so the ace (14) counts at index 13 and
            // also at index 0 as a low ace. That lets the straight scan below see the wheel.
            int[] Nums = new int[14];
            // Suits is indexed by the int value of SuitType(). It is later passed to
            // CheckForFlushDraw, which reads per-suit totals that include the hole cards.
            int[] Suits = new int[4];

            int FourKindValue = 0;
            bool OnePair = false, ThreeKind = false, FourKind = false, Straight = false, Flush = false;
            SuitTypeEnum FlushSuit = SuitTypeEnum.InValid;
            // TwoPairHigh and TwoPairLow keep the two highest ranks that reached a second copy.
            // ThreeKindValue keeps the highest rank that reached a third copy.
            int TwoPairHigh = 0, TwoPairLow = 0, ThreeKindValue = 0;

            // Ends up as the top rank of the highest five-long run that the rank scan finds.
            int ComputedPermutations = 0;
            int InARow = 0;
            Card TestCard;

            List<Card> Cards = new List<Card>();
            string[] CardList;

            // Two hole cards given without a space. The first six board characters are read as
            // three unspaced cards, and anything from index 6 on is added as it is, so later cards
            // must bring their own leading space. For example, "AhKd" with "QsJcTd 9c" becomes "Ah
            // Kd Qs Jc Td 9c".
            if (HoleCards.Length == 4)
            {
                string FullCommCard = CommunityCards.Substring(0, 2) + " " + CommunityCards.Substring(2, 2) + " " + CommunityCards.Substring(4, 2);
                if (CommunityCards.Length > 7)
                    FullCommCard += CommunityCards.Substring(6);
                CardList = (HoleCards.Substring(0, 2) + " " + HoleCards.Substring(2, 2) + " " + FullCommCard).Split(' ');
            }
            else if (HoleCards.Length == 0)
            {
                // Board only. A board string under six characters makes Substring throw, and the
                // catch leaves a list holding one empty string, which is still passed to the Card
                // constructor.
                try
                {
                    string FullCommCard = CommunityCards.Substring(0, 2) + " " + CommunityCards.Substring(2, 2) + " " + CommunityCards.Substring(4, 2);
                    if (CommunityCards.Length > 7)
                        FullCommCard += CommunityCards.Substring(6);
                    CardList = FullCommCard.Split(' ');
                }
                catch
                {
                    CardList = "".Split(' ');
                }
            }
            else
                CardList = (HoleCards + " " + CommunityCards).Split(' ');
            
            // The list order (hole cards first, board after) is what the Check methods use to tell
            // hole cards apart from board cards.
            foreach (string Card in CardList)
                Cards.Add(new Card(Card));

            for (int i = 0; i < Cards.Count; i++)
            {
                int CurVal = 0;

                TestCard = Cards[i];
                // An ace raises both its own count and Nums[0]. CurVal is read from the rank's own
                // index, so the low-ace copy never changes the pair and trips tests.
                Nums[TestCard.GetCardValue(true) - 1]++;
                if (TestCard.CardType() == CardTypeEnum.CardAce)
                    Nums[0]++;
                CurVal = Nums[TestCard.GetCardValue(true) - 1];

                // Ranks are tested one at a time as each copy arrives. A rank that reaches three
                // therefore set the pair fields first and keeps them. That is why IsFullHouse and
                // CheckForFullHouse skip the trips rank.
                if (CurVal == 4)
                {
                    FourKind = true;
                    FourKindValue = TestCard.GetCardValue(true);
                }
                else if (CurVal == 3)
                {
                    ThreeKind = true;
                    if (TestCard.GetCardValue(true) > ThreeKindValue)
                        ThreeKindValue = TestCard.GetCardValue(true);
                }
                else if (CurVal == 2)
                {
                    // Keeps the two highest paired ranks whatever order they arrive in. For pairs
                    // seen as K, 5, 9: K sets High=13, 5 sets Low=5, and 9 is below 13 but above
                    // 5, so Low becomes 9.
                    OnePair = true;
                    if (TestCard.GetCardValue(true) > TwoPairHigh)
                    {
                        TwoPairLow = TwoPairHigh;
                        TwoPairHigh = TestCard.GetCardValue(true);
                    }
                    else if (TestCard.GetCardValue(true) > TwoPairLow)
                    {
                        TwoPairLow = TestCard.GetCardValue(true);
                    }
                }

                Suits[(int)TestCard.SuitType()]++;

                // A fifth card of one suit marks the flush. With seven cards at most one suit can
                // reach five, so FlushSuit is well defined.
                if (Suits[(int)TestCard.SuitType()] >= 5)
                {
                    Flush = true;
                    FlushSuit = TestCard.SuitType();
                }
            }

            // Runs over index 0 (low ace) to 13 (ace), and any nonzero count adds to the run. With
            // A 2 3 4 5 the run reaches five at index 4, so ComputedPermutations becomes 5. A
            // longer or later run overwrites it, which leaves the highest straight.
            for (int i = 0; i < 14; i++)
            {
                if (Nums[i] > 0)
                {
                    InARow++;

                    if (InARow >= 5)
                    {
                        Straight = true;
                        ComputedPermutations = i + 1;
                    }
                
                }
                else
                    InARow = 0;
            }

            // The strongest type is tested first. Having a straight and a flush does not prove a
            // straight flush, so IsStraightFlush checks for a five-long run inside the flush suit
            // before the flush or straight codes are used.
            if (Straight && Flush && IsStraightFlush(Nums, Cards, FlushSuit))
                PokerValue.MadeHandValue = CheckForStraightFlush(Nums, Cards, FlushSuit);
            else if (FourKind)
                PokerValue.MadeHandValue = CheckForFourOfAKind(Nums, Cards, FourKindValue);
            else if (IsFullHouse(Nums, ThreeKindValue))
                PokerValue.MadeHandValue = CheckForFullHouse(Nums, Cards, ThreeKindValue);
            else if (Flush)
                PokerValue.MadeHandValue = CheckForFlush(Nums, Cards, FlushSuit);
            else if (Straight)
                PokerValue.MadeHandValue = CheckForStraight(Nums, Cards, ComputedPermutations, IsNutStraight(ComputedPermutations, Cards));
            else if (ThreeKind)
                PokerValue.MadeHandValue = CheckForThreeOfAKind(Nums, Cards, ThreeKindValue);
            else if (OnePair && TwoPairLow > 0)
                PokerValue.MadeHandValue = CheckForTwoPair(Nums, Cards, TwoPairHigh, TwoPairLow);
            else if (OnePair)
                PokerValue.MadeHandValue = CheckForPair(Nums, Cards, TwoPairHigh);
            else
                PokerValue.MadeHandValue = CheckForHighCard(Nums, Cards);


            // With seven cards no draw codes are set. With fewer cards the flush draw is always
            // rated, and the straight draw only when there is no made straight.
            if (Cards.Count == 7)
            {
                PokerValue.StraightDrawValue = 0;
                PokerValue.FlushDrawValue = 0;
            }
            else
            {
                PokerValue.FlushDrawValue = CheckForFlushDraw(Cards, Suits);
                if (!Straight)
                    PokerValue.StraightDrawValue = CheckForStraightDraw(Cards);
                else
                    PokerValue.StraightDrawValue = 0;
            }
            
            // The board-only codes used Cards[0] and Cards[1] as if they were hole cards, so each
            // code is replaced by one fixed value for its band. A code under 20 becomes 0, 20–39
            // becomes 32, and so on up to 160–179, which becomes 162. For example, a two-pair code
            // of 45 becomes 49.
            if (HoleCards == "")
            {
                if (PokerValue.MadeHandValue < 20)
                    PokerValue.MadeHandValue = 0;
                else if (PokerValue.MadeHandValue < 40)
                    PokerValue.MadeHandValue = 32;
                else if (PokerValue.MadeHandValue < 60)
                    PokerValue.MadeHandValue = 49;
                else if (PokerValue.MadeHandValue < 80)
                    PokerValue.MadeHandValue = 69;
                else if (PokerValue.MadeHandValue < 100)
                    PokerValue.MadeHandValue = 84;
                else if (PokerValue.MadeHandValue < 120)
                    PokerValue.MadeHandValue = 107;
                else if (PokerValue.MadeHandValue < 140)
                    PokerValue.MadeHandValue = 126;
                else if (PokerValue.MadeHandValue < 160)
                    PokerValue.MadeHandValue = 142;
                else if (PokerValue.MadeHandValue < 180)
                    PokerValue.MadeHandValue = 162;
            }

            return PokerValue;
        }


        #region Draw checking

        /// <summary>
        /// Each missing rank is tried in turn to see whether it would complete a straight. Each
        /// straight found is then graded by how many of its five ranks the board lacks. Cards from
        /// index 2 on count as board, so what is left is the hole-card ranks plus the missing card.
        /// </summary>
        private static int CheckForStraightDraw(List<Card> Cards)
        {
            bool[] Nums = new bool[15];
            foreach (Card TestCard in Cards)
            {
                Nums[TestCard.GetCardValue(true)] = true;
            }
            // Index 1 stands for a low ace, so the wheel can be found by the same run scan.
            if (Nums[14]) Nums[1] = true;

            List<int> MissingCardValues = new List<int>();
            List<int> MissingCardPerms = new List<int>();

            // Index 1 is included so that a missing low ace can complete the wheel. A rank is only
            // set for the test and is cleared again straight after, so each try sees the real
            // cards plus that one rank.
            for (int i = 14; i > 0; i--)
            {
                if (!Nums[i])
                {
                    Nums[i] = true;
                    int StraightValue = IsItAStraight(Nums);
                    if (StraightValue > 0)
                    {
                        MissingCardValues.Add(i);
                        MissingCardPerms.Add(StraightValue);
                    }
                    Nums[i] = false;
                }
            }

            // StraightDraws counts straights that still need three ranks the board does not
            // supply, meaning both hole cards and the missing card. GutShotDraws counts those that
            // need two, meaning one hole card and the missing card.
            int StraightDraws = 0;
            int GutShotDraws = 0;
            for (int j = 0; j < MissingCardPerms.Count; j++)
            {
                List<int> UnknownCards = new List<int>();
                UnknownCards.Add(MissingCardPerms[j]);
                UnknownCards.Add(MissingCardPerms[j] - 1);
                UnknownCards.Add(MissingCardPerms[j] - 2);
                UnknownCards.Add(MissingCardPerms[j] - 3);
                UnknownCards.Add(MissingCardPerms[j] - 4);
                // Ranks are removed in both value forms GetCardValue returns, and only for board
                // cards, from index 2 on.
                for (int i = 2; i < Cards.Count; i++)
                {
                    if (UnknownCards.Contains(Cards[i].GetCardValue(true)))
                        UnknownCards.Remove(Cards[i].GetCardValue(true));
                    if (UnknownCards.Contains(Cards[i].GetCardValue(false)))
                        UnknownCards.Remove(Cards[i].GetCardValue(false));
                }
                if (UnknownCards.Count == 3)
                    StraightDraws++;
                else if (UnknownCards.Count == 2)
                    GutShotDraws++;
            }

            // Example: hole 9 8, board 7 6 2. The missing 10 completes 6–10, which leaves
            // {10,9,8}, and the missing 5 completes 5–9, which leaves {9,8,5}. That is two
            // StraightDraws, so the result is 1. Otherwise two gutshots give 3, a single
            // StraightDraw gives 2 and a single gutshot gives 4.
            if (StraightDraws >= 2 || (StraightDraws == 1 && GutShotDraws >= 1))
                return 1;
            else if (GutShotDraws == 2)
                return 3;
            else if (StraightDraws == 1)
                return 2;
            else if (GutShotDraws == 1)
                return 4;
            else if (GutShotDraws + StraightDraws == 0)
                return 0;
            else
                return 0;
        }
        /// <summary>
        /// Returns the index at which the last run of at least five set entries ends, which is the
        /// top of the highest straight, or 0 when there is none.
        /// </summary>
        private static int IsItAStraight(bool[] Nums)
        {
            int c = 0;
            int Highest = 0;
            for (int i = 0; i <= 14; i++)
            {
                if (Nums[i])
                {
                    c++;
                    if (c >= 5)
                    {
                        Highest = i;
                    }
                }
                else
                    c = 0;
            }
            return Highest;
        }
        /// <summary>
        /// Looks at each suit in turn. A four-card suit (counted over all cards) gets a code from 1
        /// to 6, and on a five-card flop a three-card suit gets 7, 8 or 9. Lower codes mean a
        /// suited hole card is closer to the highest rank of that suit the board lacks. The method
        /// returns at the first suit that reaches one of these counts.
        /// </summary>
        private static int CheckForFlushDraw(List<Card> Cards, int[] Suits)
        {
            for (int i = 0; i < 4; i++)
            {
                int HoleCardsOfSuit = 0;
                int HighestHoleCardOfSuit = 0;
                // Only board cards mark Nums. The hole cards' own ranks stay unmarked and so count
                // as missing, which is what lets a hole card equal HighestMissing.
                bool[] Nums = new bool[15];

                if ((int)Cards[0].SuitType() == i)
                {
                    HoleCardsOfSuit++;
                    if (Cards[0].GetCardValue(true) > HighestHoleCardOfSuit)
                        HighestHoleCardOfSuit = Cards[0].GetCardValue(true);
                }
                if ((int)Cards[1].SuitType() == i)
                {
                    HoleCardsOfSuit++;
                    if (Cards[1].GetCardValue(true) > HighestHoleCardOfSuit)
                        HighestHoleCardOfSuit = Cards[1].GetCardValue(true);
                }
                for (int j = 2; j < Cards.Count; j++)
                {
                    if ((int)Cards[j].SuitType() == i)
                        Nums[Cards[j].GetCardValue(true)] = true;
                }
                int MissingCount = 0;
                int HighestMissing = 0;
                int ThirdHighestMissing = 0;
                // This finds the highest rank of the suit that is not on the board, and the third
                // highest such rank. A hole card at the highest missing rank draws to the best
                // possible flush.
                for (int j = 14; j > 0; j--)
                {
                    if (!Nums[j])
                    {
                        MissingCount++;
                        if (MissingCount == 1)
                            HighestMissing = j;
                        else if (MissingCount == 3)
                        {
                            ThirdHighestMissing = j;
                            break;
                        }
                    }
                }
                // Example: hole Qh 5h, board Ah Kh 2c. Hearts total 4. Scanning down, A and K are
                // on the board, so HighestMissing is 12 and ThirdHighestMissing is 10. The highest
                // suited hole card is 12, so the result is 1.
                if (Suits[i] == 4)
                {
                    if (HoleCardsOfSuit == 2)
                    {
                        if (HighestHoleCardOfSuit == HighestMissing)
                        {
                            return 1;
                        }
                        else if (HighestHoleCardOfSuit >= ThirdHighestMissing)
                        {
                            return 2;
                        }
                        else
                            return 3;
                    }
                    else if (HoleCardsOfSuit == 1)
                    {
                        if (HighestHoleCardOfSuit == HighestMissing)
                        {
                            return 4;
                        }
                        else if (HighestHoleCardOfSuit >= ThirdHighestMissing)
                        {
                            return 5;
                        }
                        else
                            return 6;
                    }
                    else
                    {
                        return 0;
                    }
                }
                else if (Suits[i] == 3 && Cards.Count == 5)
                {
                    // Only on a five-card flop: two suited hole cards give 7 if the higher one is
                    // the highest missing rank and 8 otherwise. A single suited hole card gives 9
                    // only at the highest missing rank.
                    if (HoleCardsOfSuit == 2)
                    {
                        if (HighestHoleCardOfSuit == HighestMissing)
                        {
                            return 7;
                        }
                        else
                            return 8;
                    }
                    else if (HoleCardsOfSuit == 1)
                    {
                        if (HighestHoleCardOfSuit == HighestMissing)
                        {
                            return 9;
                        }
                        else
                            return 0;
                    }
                    else
                    {
                        return 0;
                    }
                }
            }

            return 0;
        }

        #endregion

        #region Hand Checking

        /// <summary>
        /// A pocket pair of the quads rank gives 140, and one hole card of that rank gives 141.
        /// Quads made wholly by the board give 142, including when the hole cards are a pocket pair
        /// of another rank.
        /// </summary>
        private static int CheckForFourOfAKind(int[] Nums, List<Card> Cards, int FourKindValue)
        {
            if (Cards[0].GetCardValue(true) == Cards[1].GetCardValue(true))
            {
                if (Cards[0].GetCardValue(true) == FourKindValue)
                    return 140;
                else
                    return 142;
            }

            else if (Cards[0].GetCardValue(true) == FourKindValue || Cards[1].GetCardValue(true) == FourKindValue)
                return 141;

            return 142;
        }
        /// <summary>
        /// Grades the full house by how the two hole cards join the trips rank and the highest
        /// other paired rank. No hole card involved gives 126. One hole card gives 123 when it is
        /// in the pair and 124 when it is in the trips. Two hole cards give 120 for a pocket pair
        /// in the trips, 121 for a pocket pair making the pair, and 122 for two different hole
        /// ranks.
        /// </summary>
        private static int CheckForFullHouse(int[] Nums, List<Card> Cards, int ThreeKindValue)
        {
            int TwoKindValue = 0;
            // This stops at the highest rank that has a pair and is not the trips rank.
            for (int i = 14; i > 1; i--)
            {
                // Nums[i − 1] is the count for rank i. With two sets of trips, the lower set
                // becomes the pair part.
                if (Nums[i - 1] >= 2 && i != ThreeKindValue)
                {
                    TwoKindValue = i;
                    break;
                }
            }

            bool NoHoleCardInTrips = Cards[0].GetCardValue(true) != ThreeKindValue && Cards[1].GetCardValue(true) != ThreeKindValue;
            int CardsToCompare = 0;
            if (Cards[0].GetCardValue(true) == ThreeKindValue || Cards[0].GetCardValue(true) == TwoKindValue)
                CardsToCompare++;
            if (Cards[1].GetCardValue(true) == ThreeKindValue || Cards[1].GetCardValue(true) == TwoKindValue)
                CardsToCompare++;

            if (CardsToCompare == 0)
            {
                return 126;
            }
            else if (CardsToCompare == 1)
            {
                if (NoHoleCardInTrips)
                    return 123;
                else if (Cards[0].GetCardValue(true) == ThreeKindValue || Cards[1].GetCardValue(true) == ThreeKindValue)
                    return 124;
                return 125;
            }
            else
            {
                if (Cards[0].GetCardValue(true) == Cards[1].GetCardValue(true))
                    if (NoHoleCardInTrips)
                        return 121;
                    else
                        return 120;
                return 122;
            }

        }
        /// <summary>
        /// Finds the top of the highest run of five in the flush suit, with the ace also counted as
        /// 1, and then counts how many of those five ranks the board does not supply. Two such
        /// ranks means both hole cards are used, which gives 160. One gives 161, and none (a board
        /// straight flush) gives 162.
        /// </summary>
        private static int CheckForStraightFlush(int[] Nums, List<Card> Cards, SuitTypeEnum FlushSuit)
        {
            bool[] Perms = new bool[15];
            foreach (Card TestCard in Cards)
            {
                if (TestCard.SuitType() == FlushSuit)
                    Perms[TestCard.GetCardValue(true)] = true;
            }
            if (Perms[14])
                Perms[1] = true;

            int Highest = 0;
            int c = 0;
            for (int i = 1; i <= 14; i++)
            {
                if (Perms[i])
                {
                    c++;
                    if (c >= 5)
                    {
                        Highest = i;
                    }
                }
                else
                    c = 0;
            }

            // The five ranks run from Highest − 4 to Highest. For a wheel that is 1 to 5.
            List<int> FlushCardsUsed = new List<int>();
            for (int i = Highest - 4; i <= Highest; i++)
            {
                FlushCardsUsed.Add(i);
            }

            // Each board card removes at most one rank, trying GetCardValue(true) first and then
            // GetCardValue(false).
            for (int i = 2; i < Cards.Count; i++)
            {
                if (FlushCardsUsed.Contains(Cards[i].GetCardValue(true)))
                {
                    FlushCardsUsed.Remove(Cards[i].GetCardValue(true));
                }
                else if (FlushCardsUsed.Contains(Cards[i].GetCardValue(false)))
                {
                    FlushCardsUsed.Remove(Cards[i].GetCardValue(false));
                }
            }

            if (FlushCardsUsed.Count == 2)
                return 160;
            else if (FlushCardsUsed.Count == 1)
                return 161;

            return 162;
        }

        /// <summary>
        /// Only reports whether the flush suit holds a five-long run, counting the ace as both 14
        /// and 1. The Highest value itself is not used.
        /// </summary>
        private static bool IsStraightFlush(int[] Nums, List<Card> Cards, SuitTypeEnum FlushSuit)
        {
            bool[] Perms = new bool[15];

            for (int i = 0; i < Cards.Count; i++)
            {
                if (Cards[i].SuitType() == FlushSuit)
                {
                    Perms[Cards[i].GetCardValue(true)] = true;
                }
            }
            if (Perms[14])
                Perms[1] = true;

            int c = 0;
            int Highest = 0;
            for (int i = 0; i <= 14; i++)
            {
                if (Perms[i])
                {
                    c++;
                    if (c >= 5)
                    {
                        Highest = i + 1;
                    }
                }
                else
                    c = 0;
            }
            if (Highest > 0)
                return true;

            return false;
        }
        /// <summary>
        /// True when there is a trips rank and some other rank with two or more copies. A second
        /// set of trips counts as the pair.
        /// </summary>
        private static bool IsFullHouse(int[] Nums, int ThreeKindValue)
        {

            if (ThreeKindValue == 0)
                return false;
            for (int i = 14; i >= 2; i--)
            {
                if (Nums[i - 1] >= 2 && i != ThreeKindValue)
                {
                    return true;
                }
            }
            return false;
        }
        /// <summary>
        /// Grades the flush by how close a suited hole card is to HighestMiss, the highest
        /// flush-suit rank missing from the board. Three board flush cards give 100–102, four give
        /// 103–105, and five or more give 106–108. Within each band, being exactly HighestMiss is
        /// best, and being within two ranks of it is next.
        /// </summary>
        private static int CheckForFlush(int[] Nums, List<Card> Cards, SuitTypeEnum FlushSuit)
        {
            int Count = 0;
            bool[] Perms = new bool[15];

            for (int i = 2; i < Cards.Count; i++)
            {
                if (Cards[i].SuitType() == FlushSuit)
                {
                    Count++;
                    Perms[Cards[i].GetCardValue(true)] = true;
                }
            }
            // Hole cards do not mark Perms, so a suited ace in hand leaves HighestMiss at 14.
            int HighestMiss = 0;
            for (int i = 14; i > 0; i--)
            {
                if (!Perms[i])
                {
                    HighestMiss = i;
                    break;
                }
            }

            // With three board flush cards both hole cards must be of the flush suit for a flush
            // to exist, so their suits are not checked here.
            if (Count == 3)
            {
                if (Cards[0].GetCardValue(true) == HighestMiss || Cards[1].GetCardValue(true) == HighestMiss)
                    return 100;
                else if (Cards[0].GetCardValue(true) >= (HighestMiss - 2) || Cards[1].GetCardValue(true) >= (HighestMiss - 2))
                    return 101;
                else
                    return 102;
            }
            else if (Count == 4)
            {
                // Example: board Ah Kh 9h 4h, hole Qh 2c. A and K are on the board, so HighestMiss
                // is 12, and Cards[0] is a heart of value 12, so the result is 103.
                if ((Cards[0].GetCardValue(true) == HighestMiss && Cards[0].SuitType() == FlushSuit) || (Cards[1].GetCardValue(true) == HighestMiss && Cards[1].SuitType() == FlushSuit))
                    return 103;
                else if ((Cards[0].GetCardValue(true) >= (HighestMiss - 2) && Cards[0].SuitType() == FlushSuit) || (Cards[1].GetCardValue(true) >= (HighestMiss - 2) && Cards[1].SuitType() == FlushSuit))
                    return 104;
                else
                    return 105;
            }

            if ((Cards[0].GetCardValue(true) == HighestMiss && Cards[0].SuitType() == FlushSuit) || (Cards[1].GetCardValue(true) == HighestMiss && Cards[1].SuitType() == FlushSuit))
                return 106;
            else if ((Cards[0].GetCardValue(true) >= (HighestMiss - 2) && Cards[0].SuitType() == FlushSuit) || (Cards[1].GetCardValue(true) >= (HighestMiss - 2) && Cards[1].SuitType() == FlushSuit))
                return 107;
            return 108;

        }
        /// <summary>
        /// Checks whether StraightHigh equals the highest straight any two hole ranks not already
        /// on the board could make. Example: board 9 8 7 2 K. J T gives 11 and nothing gives more,
        /// so a straight to 11 is the nuts and one to 10 is not.
        /// </summary>
        private static bool IsNutStraight(int StraightHigh, List<Card> Cards)
        {
            if (StraightHigh == 14)
                return true;

            // Board ranks are marked in both value forms, as in the other board scans.
            bool[] ComCard = new bool[15];

            for (int j = 2; j < Cards.Count; j++)
            {
                ComCard[Cards[j].GetCardValue(true)] = true;
                ComCard[Cards[j].GetCardValue(false)] = true;
            }
            int bestStraightHigh = 0;
            // Tries every pair of distinct ranks from 14 down to 1 where neither rank is on the
            // board, and keeps the best straight top found.
            for (int i = 14; i > 0; i--)
            {
                for (int j = i - 1; j > 0; j--)
                {
                    if (!ComCard[i] && !ComCard[j])
                    {
                        int straightTop = IsStraight(ComCard, i, j);
                        if (straightTop > bestStraightHigh)
                            bestStraightHigh = straightTop;
                    }
                }
            }

            if (bestStraightHigh == StraightHigh)
                return true;

            return false;
        }
        /// <summary>
        /// Scans from 14 down and counts consecutive ranks that are either on the board or one of
        /// the two test ranks. At the fifth, i is the run's lowest rank, so i + 4 is its top.
        /// Scanning from the top means the first run found is the highest.
        /// </summary>
        private static int IsStraight(bool[] ComCard, int Card1, int Card2)
        {
            int c = 0;
            for (int i = 14; i > 0; i--)
            {
                if (i == Card1 || i == Card2 || ComCard[i])
                {
                    c++;
                    if (c == 5)
                        return i + 4;
                }
                else
                    c = 0;
            }
            return 0;
        }

        /// <summary>
        /// Takes the five straight ranks below StraightHigh, then removes those the board supplies,
        /// one per board card. Two ranks left means both hole cards are used (80 when nut,
        /// otherwise 82). One left gives 81 or 83, and a straight made by the board alone gives 84.
        /// </summary>
        private static int CheckForStraight(int[] Nums, List<Card> Cards, int StraightHigh, bool IsNutStraight)
        {
            List<int> StraightCardsUsed = new List<int>();

            for (int i = StraightHigh - 4; i <= StraightHigh; i++)
            {
                StraightCardsUsed.Add(i);
            }

            for (int i = 2; i < Cards.Count; i++)
            {
                if (StraightCardsUsed.Contains(Cards[i].GetCardValue(true)))
                {
                    StraightCardsUsed.Remove(Cards[i].GetCardValue(true));
                }
                else if (StraightCardsUsed.Contains(Cards[i].GetCardValue(false)))
                {
                    StraightCardsUsed.Remove(Cards[i].GetCardValue(false));
                }
            }

            if (StraightCardsUsed.Count == 2)
            {
                if (IsNutStraight)
                    return 80;
                else
                    return 82;
            }
            else if (StraightCardsUsed.Count == 1)
            {
                if (IsNutStraight)
                    return 81;
                else
                    return 83;
            }
            else
            {
                return 84;
            }
        }
        /// <summary>
        /// Grades the trips by whether they come from a pocket pair (60–62) or from one hole card
        /// plus a board pair (63–68). Within each, the trips rank is compared with the top and
        /// second distinct board ranks. Trips made wholly by the board give 69.
        /// </summary>
        private static int CheckForThreeOfAKind(int[] Nums, List<Card> Cards, int ThreeKindValue)
        {
            int TopBoardRank = 0;
            int SecondBoardRank = 0;
            // TopBoardRank and SecondBoardRank are the two highest distinct board ranks. A
            // repeated rank fails both comparisons and is skipped.
            for (int i = 2; i < Cards.Count; i++)
            {
                if (Cards[i].GetCardValue(true) > TopBoardRank)
                {
                    SecondBoardRank = TopBoardRank;
                    TopBoardRank = Cards[i].GetCardValue(true);
                }
                else if (Cards[i].GetCardValue(true) > SecondBoardRank)
                {
                    SecondBoardRank = Cards[i].GetCardValue(true);
                }
            }

            if (Cards[0].GetCardValue(true) == Cards[1].GetCardValue(true) && Cards[0].GetCardValue(true) == ThreeKindValue)
            {
                if (Cards[0].GetCardValue(true) == TopBoardRank)
                    return 60;
                else if (Cards[0].GetCardValue(true) == SecondBoardRank)
                    return 61;
                else
                    return 62;
            }
            else if (Cards[0].GetCardValue(true) == ThreeKindValue || Cards[1].GetCardValue(true) == ThreeKindValue)
            {
                int KickerValue = 0;
                Card FullCard;
                if (Cards[0].GetCardValue(true) == ThreeKindValue)
                {
                    FullCard = Cards[0];
                    KickerValue = Cards[1].GetCardValue(true);
                }
                else
                {
                    FullCard = Cards[1];
                    KickerValue = Cards[0].GetCardValue(true);
                }

                if (FullCard.GetCardValue(true) == TopBoardRank)
                {
                    // The other hole card is the kicker. A value above 11 counts as high and takes
                    // the lower code of each pair of codes.
                    if (KickerValue > 11)
                        return 63;
                    else
                        return 64;
                }
                else if (FullCard.GetCardValue(true) == SecondBoardRank)
                {
                    if (KickerValue > 11)
                        return 65;
                    else
                        return 66;
                }
                else
                {
                    if (KickerValue > 11)
                        return 67;
                    else
                        return 68;
                }
            }
            else
            {
                return 69;
            }
        }
        /// <summary>
        /// TwoKindValue1 is the higher paired rank and TwoKindValue2 the lower. A pocket pair that
        /// is one of them gives 46 when above every board card, 48 when it is the high pair and 47
        /// otherwise. Two hole cards pairing both ranks give 40–42, and one hole card pairing one
        /// rank gives 43–45.
        /// </summary>
        private static int CheckForTwoPair(int[] Nums, List<Card> Cards, int TwoKindValue1, int TwoKindValue2)
        {
            int TopBoardRank = 0;
            int SecondBoardRank = 0;
            for (int i = 2; i < Cards.Count; i++)
            {
                if (Cards[i].GetCardValue(true) > TopBoardRank)
                {
                    SecondBoardRank = TopBoardRank;
                    TopBoardRank = Cards[i].GetCardValue(true);
                }
                else if (Cards[i].GetCardValue(true) > SecondBoardRank)
                {
                    SecondBoardRank = Cards[i].GetCardValue(true);
                }
            }

            if (Cards[0].GetCardValue(true) == Cards[1].GetCardValue(true) && (Cards[0].GetCardValue(true) == TwoKindValue1 || Cards[0].GetCardValue(true) == TwoKindValue2))
            {
                if (Cards[0].GetCardValue(true) > TopBoardRank)
                    return 46;
                else if (Cards[0].GetCardValue(true) == TwoKindValue1)
                    return 48;
                else
                    return 47;
            }
            else if (Cards[0].GetCardValue(true) != TwoKindValue1 && Cards[0].GetCardValue(true) != TwoKindValue2 && Cards[1].GetCardValue(true) != TwoKindValue1 && Cards[1].GetCardValue(true) != TwoKindValue2)
            {
                // Neither hole card is in the two counted pairs. With three pairs on offer, a hole
                // card pairing only the third-highest pair also lands here.
                return 49;
            }
            else if ((Cards[0].GetCardValue(true) == TwoKindValue1 && Cards[1].GetCardValue(true) == TwoKindValue2) || (Cards[1].GetCardValue(true) == TwoKindValue1 && Cards[0].GetCardValue(true) == TwoKindValue2))
            {
                // 40 when the hole cards pair both the top and second distinct board ranks, 41
                // when they pair the top rank only, and 42 when they pair neither.
                bool HighIsHand1 = Cards[0].GetCardValue(true) == TopBoardRank || Cards[1].GetCardValue(true) == TopBoardRank;

                if ((Cards[0].GetCardValue(true) == SecondBoardRank || Cards[1].GetCardValue(true) == SecondBoardRank) && HighIsHand1)
                    return 40;
                else if (HighIsHand1)
                    return 41;
                else
                    return 42;
            }
            else
            {
                // One hole card pairs a board card: 43 when it pairs the top board rank, 44 when
                // it pairs the second, and 45 for a lower rank.
                if (Cards[0].GetCardValue(true) == TopBoardRank || Cards[1].GetCardValue(true) == TopBoardRank)
                    return 43;
                else if (Cards[0].GetCardValue(true) == SecondBoardRank || Cards[1].GetCardValue(true) == SecondBoardRank)
                    return 44;
                return 45;
            }
        }
        /// <summary>
        /// Grades the one-pair hand by source. A pocket pair gives 20–22 by how many board cards
        /// are above it. A hole card paired with the board gives 23–29 by kicker and board
        /// overcards. A pair on the board gives 30–32 by how many hole cards are above every board
        /// card.
        /// </summary>
        private static int CheckForPair(int[] Nums, List<Card> Cards, int TwoKindValue)
        {
            if (Cards[0].GetCardValue(true) == Cards[1].GetCardValue(true))
            {
                int HighKicker = 0;
                for (int i = 2; i < Cards.Count; i++)
                {
                    if (Cards[i].GetCardValue(true) > Cards[0].GetCardValue(true))
                        HighKicker++;
                }
                if (HighKicker == 0)
                    return 20;
                else if (HighKicker == 1)
                    return 21;
                else
                    return 22;
            }
            else if (Cards[0].GetCardValue(true) == TwoKindValue || Cards[1].GetCardValue(true) == TwoKindValue)
            {
                // The best possible kicker is 13 when the pair is aces and 14 otherwise.
                // IsGapBroadway widens that by two ranks, so for a pair of aces, a kicker of 11 or
                // more qualifies.
                int BroadwayHigh;
                if (TwoKindValue == 14)
                    BroadwayHigh = 13;
                else
                    BroadwayHigh = 14;

                Card NonPair;
                if (Cards[0].GetCardValue(true) == TwoKindValue)
                    NonPair = Cards[1];
                else
                    NonPair = Cards[0];

                bool IsBroadway = NonPair.GetCardValue(true) >= BroadwayHigh;
                bool IsGapBroadway = NonPair.GetCardValue(true) >= (BroadwayHigh - 2);

                // Counts board cards above the paired rank. With none, the kicker tiers give 23,
                // 24 or 25. With one, a top kicker gives 26 and anything else 27. With two or
                // more, 28 or 29.
                int HighKicker = 0;
                for (int i = 2; i < Cards.Count; i++)
                {
                    if (Cards[i].GetCardValue(true) > TwoKindValue)
                        HighKicker++;
                }
                if (HighKicker == 0)
                {
                    if (IsBroadway)
                        return 23;
                    else if (IsGapBroadway)
                        return 24;
                    return 25;
                }
                else if (HighKicker == 1)
                {
                    if (IsBroadway)
                        return 26;
                    return 27;
                }
                else
                {
                    if (IsBroadway)
                        return 28;
                    return 29;
                }
            }
            else
            {
                // TwoKindValue is the board's pair rank here, so each hole card counts as an
                // overcard only if it beats every board card. Two overcards give 30, one gives 31
                // and none gives 32.
                int HoleOvercards = 0;

                int HighestBoardCard = 0;
                for (int i = 2; i < Cards.Count; i++)
                {
                    if (Cards[i].GetCardValue(true) > HighestBoardCard)
                        HighestBoardCard = Cards[i].GetCardValue(true);
                }

                if (Cards[0].GetCardValue(true) > TwoKindValue && Cards[0].GetCardValue(true) > HighestBoardCard)
                    HoleOvercards++;
                if (Cards[1].GetCardValue(true) > TwoKindValue && Cards[1].GetCardValue(true) > HighestBoardCard)
                    HoleOvercards++;
                if (HoleOvercards == 2)
                    return 30;
                else if (HoleOvercards == 1)
                    return 31;
                return 32;
            }
        }
        /// <summary>
        /// Walks the distinct single ranks from high to low. d1 counts hole cards among the top two
        /// ranks, and the second rank is only checked if the highest rank was a hole card. At the
        /// fifth rank the result is 10 for both, 11 for one and 0 for none. Fewer than five ranks
        /// also gives 0.
        /// </summary>
        private static int CheckForHighCard(int[] Nums, List<Card> Cards)
        {
            int c = 0;
            int d1 = 0;
            for (int i = 14; i > 0; i--)
            {
                if (Nums[i - 1] == 1)
                {
                    c++;
                    if (c == 1)
                    {
                        if (Cards[0].GetCardValue(true) == i || Cards[1].GetCardValue(true) == i)
                            d1++;
                    }
                    if (c == 2 && d1 == 1)
                    {
                        if (Cards[0].GetCardValue(true) == i || Cards[1].GetCardValue(true) == i)
                            d1++;
                    }
                    // Example: hole A K, board 9 7 3. A and K are the top two ranks and both are
                    // hole cards, so d1 is 2 when the fifth rank (3) is reached, and the result is
                    // 10. With hole A 2 instead, 9 is the second rank, so d1 stays 1 and the
                    // result is 11.
                    if (c == 5)
                    {
                        if (d1 == 2)
                            return 10;
                        else if (d1 == 1)
                            return 11;
                        return 0;
                    }
                }
            }

            return 0;
        }
        #endregion
    }
}
