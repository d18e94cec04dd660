using System;
using System.Collections.Generic;
using System.Linq;
using System.IO;
using System.Threading;

namespace BradeBex.Utilities.HandEvaluator
{
    /// <summary>
    /// Evaluates the odds and equity of N players ith hand ranges
    /// </summary>
    public class HandRangeEvaluator
    {
        TwoPlusTwoEvaluator evaluator;
        private string handRanksFileName;
        private static HandRangeEvaluator instance;
        private bool timerIsRunning;
        private Timer timer;
        private object timerLock = new object();
        private static char[] ranks;
        private static char[] suits;

        static HandRangeEvaluator()
        {
            ranks = new char[] { 'A', 'K', 'Q', 'J', 'T', '9', '8', '7', '6', '5', '4', '3', '2' };
            suits = new char[] { 'c', 'd', 'h', 's' };

            EvaluationTimeInMilliseconds = 10;
        }

        public HandRangeEvaluator(string handRanksFileName)
        {
            this.handRanksFileName = handRanksFileName;

            evaluator = new TwoPlusTwoEvaluator(handRanksFileName);
        }

        public static HandRangeEvaluator Instance
        {
            get
            {
                if (instance == null)
                {
                    instance = new HandRangeEvaluator(HandRanksFileName);
                }

                return instance;
            }
        }
        
        /// <summary>
        /// The seven-card lookup table, HandRanks.dat beside the program; HandRanksGenerator
        /// writes it.
        /// </summary>
        public static string HandRanksFileName
        {
            get { return Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "HandRanks.dat"); }
        }

        public static int EvaluationTimeInMilliseconds
        {
            get;
            set;
        }

        #region HeadsUp calculations

        /// <summary>
        /// Fills in the win and tie fractions of two players. Each range may be notation such as
        /// "99+,ATs+" or "random". Every fraction is divided by the total of wins plus ties, so
        /// win0 + win1 + ties adds up to 1. The return value is that same total, not the count
        /// returned by the inner call.
        /// </summary>
        public long HeadsUpEquity(HeadsUpEquity[] playerEquities)
        {
            // Exactly two entries, each with at least one range string, are required. Pockets[0]
            // is read below and would throw on an empty list.
            if (2 != playerEquities.Length)
                throw new ArgumentOutOfRangeException("playerEquities", "Array must have exactly 2 items.");

            if (0 == playerEquities[0].Pockets.Count)
                throw new ArgumentOutOfRangeException("playerEquities[0]", "Must have at least 1 pockets item.");
            if (0 == playerEquities[1].Pockets.Count)
                throw new ArgumentOutOfRangeException("playerEquities[1]", "Must have at least 1 pockets item.");

            //expand the random hand range
            for (int i = 0; i < playerEquities.Length; i++)
            {
                if ("random" == playerEquities[1].Pockets[0])
                {
                    // Replaces "random" in place with the full range string, so the caller's
                    // equity object is changed.
                    playerEquities[1].Pockets.Clear();
                    ExpandHandRange("random", playerEquities[1].Pockets, false);
                }
            }

            // Copies the range strings so that the calculation works on its own lists.
            List<List<string>> pockets = new List<List<string>>();
            pockets.Add(new List<string>());
            pockets.Add(new List<string>());

            foreach (string handRange in playerEquities[0].Pockets)
            {
                pockets[0].Add(handRange);
            }

            foreach (string handRange in playerEquities[1].Pockets)
            {
                pockets[1].Add(handRange);
            }

            long[] wins = new long[2];
            long ties = 0;

            long totalIterations = this.HeadsUpEquity(pockets, wins, ref ties);

            // If no hand was scored, this total is zero and every fraction below becomes NaN.
            double totalIterationsDouble = System.Convert.ToDouble(wins.Sum() + ties);

            playerEquities[0].WinPercent = System.Convert.ToDouble(wins[0]) / totalIterationsDouble;
            playerEquities[1].WinPercent = System.Convert.ToDouble(wins[1]) / totalIterationsDouble;
            playerEquities[0].TiePercent = System.Convert.ToDouble(ties) / totalIterationsDouble;
            playerEquities[1].TiePercent = System.Convert.ToDouble(ties) / totalIterationsDouble;

            return System.Convert.ToInt64(totalIterationsDouble);
        }

        /// <summary>
        /// Calculates an estimate of head's up odds and equities
        /// </summary>
        private long HeadsUpEquity(List<List<string>> pockets, long[] wins, ref long ties)
        {
            long multiplier = 0;

            List<int[]> holeCardsList0 = new List<int[]>();
            for (int i = 0; i < pockets[0].Count; i++)
            {
                HandRangeToCards(pockets[0][i], string.Empty, holeCardsList0);
            }

            // With the default limit of 10 ms, this test is always true, so the enumeration below
            // runs only after EvaluationTimeInMilliseconds is set to 0 or less.
            if (0 < EvaluationTimeInMilliseconds || 1 < holeCardsList0.Count)
            {
                List<int[]> holeCardsList1 = new List<int[]>();
                for (int i = 0; i < pockets[1].Count; i++)
                {
                    HandRangeToCards(pockets[1][i], string.Empty, holeCardsList1);
                }

                multiplier += this.MonteCarloHeadsUpEquity(holeCardsList0, holeCardsList1, wins, ref ties);
            }
            else
            {
                long[] ties2 = new long[2];

                //list1 is a single item though, so monte carlo is not possible
                // a crude and not very efficient way to do this would be to convert to an easily readable form first
                if (pockets[0][0].Substring(0, 1) == pockets[0][0].Substring(2, 1))
                {
                    //pair vs hand range
                    foreach (string pocketHand in pockets[1])
                    {
                        List<string> handRange = new List<string>();
                        this.ExpandHandRange(pocketHand, handRange, false);

                        multiplier += this.PairVsHandRangeEquity(pockets[0][0], handRange, wins, ties2);
                    }
                }
                else if (pockets[0][0].Substring(1, 1) == pockets[0][0].Substring(3, 1))
                {
                    //in theory I should pass in a second value with the suit that was in the first list, 
                    //but since they are independent I don't think it will matter
                    foreach (string pocketHand in pockets[1])
                    {
                        List<string> handRange = new List<string>();
                        this.ExpandHandRange(pocketHand, handRange, false);

                        multiplier += this.SuitedVsHandRangeEquity(pockets[0][0], handRange, wins, ties2);
                    }
                }
                else
                {
                    foreach (string pocketHand in pockets[1])
                    {
                        List<string> handRange = new List<string>();
                        this.ExpandHandRange(pocketHand, handRange, false);

                        multiplier += this.UnsuitedVsHandRangeEquity(pockets[0][0], handRange, wins, ties2);
                    }
                }

                // Only ties2[0] is taken as the tie count. The caller reports the same figure for
                // both players.
                ties += ties2[0];
            }

            //return the number of hand combinations enumerated for this evaluation
            return multiplier;
        }

        /// <summary>
        /// Enumerates a single pocket pair against a range without dealing every suit combination.
        /// The hero is fixed as rank+c and rank+d. Each villain hand is reduced to a few
        /// representative suit patterns, each weighted by how many real combos share it. The
        /// weights in each branch must add up to the real combo count: 6 for a pair, 4 for suited,
        /// 12 for offsuit. Fewer only where the hero blocks cards.
        /// </summary>
        private long PairVsHandRangeEquity(string hand, List<string> handRange, long[] wins, long[] ties)
        {
            long multiplier = 0;

            char rank = hand[0];
            char suit1 = hand[1];
            char suit2 = hand[3];
            string[] pockets = new string[2];
            // Fixed suits of c and d let every villain suit pattern below be written against known
            // hero suits. The suits passed in with the hand are read but not used here.
            pockets[0] = rank + "c" + rank + "d"; //we need a card that does not have both suits in the same hand

            pockets[1] = string.Empty; //we will change to a set of one pair of cards at a time

            foreach (string handRangeValue in handRange)
            {
                // A four-character value is a concrete hand such as "QhQs", so it is evaluated
                // once with weight 1.
                if(4 == handRangeValue.Length)
                {
                    // the hand range value is a pair
                    // eg. QQ
                    pockets[1] = handRangeValue;
                    multiplier += this.Evaluate(pockets, wins, ties, 1);
                }
                else if(handRangeValue[0] == handRangeValue[1])
                {
                    //the hand range value is a pair with the same number as the hero's pair
                    // in this case we can only get one combination (since only one card of the rank will be available)
                    if (handRangeValue[0] == rank)
                    {
                        // With the hero holding c and d of this rank, only h and s are left, so
                        // exactly one combo exists.
                        pockets[1] = rank + "h" + rank + "s";

                        multiplier += this.Evaluate(pockets, wins, ties, 1);
                    }
                    else //the hand range value is a pair with a different number than the hero
                    {
                        //This can be worked out using combinatorial maths, or just once again hard coded

                        pockets[1] =handRangeValue[0] + "c" + handRangeValue[0] +"d" ;
                        // Weights 1 + 4 + 1 = 6 combos: the villain pair can share both hero suits
                        // (cd), exactly one (4 ways, like ch), or none (hs).
                        multiplier += this.Evaluate(pockets, wins, ties, 1);

                        pockets[1] =handRangeValue[0] + "c" + handRangeValue[0] +"h";
                        multiplier += this.Evaluate(pockets, wins, ties, 4);

                        pockets[1] =handRangeValue[0] + "h" + handRangeValue[0] +"s";
                        multiplier +=  1 * this.Evaluate(pockets, wins, ties, 1);
                    }
                }
                else if(handRangeValue.Length > 2 && 's' == handRangeValue[2])
                {
                    //the hand range value is suited
                    if (handRangeValue[0] == rank || handRangeValue[1] == rank)
                    {
                        //in this case we can only have one suit combination
                        pockets[1] = handRangeValue[0] + "h" + handRangeValue[1] + "h";
                        // One of the villain's ranks matches the hero pair, which holds c and d of
                        // it. So only the h and s suits are left for a suited hand: 2 combos.
                        multiplier += this.Evaluate(pockets, wins, ties, 2);
                    }
                    else
                    {
                        //the hand range value is suited but won't share the suit that the hero 
                        //has two combinations of suited cards:
                        pockets[1] = handRangeValue[0] + "c" + handRangeValue[1] + "c";
                        // No shared rank: suits matching the hero's (c or d) give 2 combos, and
                        // suits the hero lacks (h or s) give 2, totalling 4.
                        multiplier += this.Evaluate(pockets, wins, ties, 2);

                        pockets[1] = handRangeValue[0] + "h" + handRangeValue[1] + "h";
                        multiplier += this.Evaluate(pockets, wins, ties, 2);

                    }
                }
                else
                {
                    if (handRangeValue[0] == rank)
                    {
                        //in this case the value is not suited but they share the same rank
                        //they can't share their suits either, so they can only be made up of 
                        // two different suits

                        pockets[1] = handRangeValue[0] + "h" + handRangeValue[1] + "c";
                        // The villain's first card shares the hero's rank, so only its h and s are
                        // free. Weight 4 covers the second card in a hero suit; weight 2 covers
                        // the second card in the other free suit, totalling 6.
                        multiplier += this.Evaluate(pockets, wins, ties, 4);

                        pockets[1] = handRangeValue[0] + "h" + handRangeValue[1] + "s";
                        multiplier += this.Evaluate(pockets, wins, ties, 2);
                    }
                    else if (	handRangeValue[1] == rank)
                    {
                        //similar set-up to above, but the rank now belongs to the second card in the value

                        pockets[1] = handRangeValue[0] + "c" + handRangeValue[1] + "h";
                        // This mirrors the branch above with the shared rank in second position: 4
                        // + 2 = 6 combos.
                        multiplier += this.Evaluate(pockets, wins, ties, 4);

                        pockets[1] = handRangeValue[0] + "h" + handRangeValue[1] + "s";
                        multiplier += this.Evaluate(pockets, wins, ties, 2);
                    }
                    else
                    {
                        //this is where we have unsuited cards with different ranks to each other, and to the hero
                        pockets[1] = handRangeValue[0] + "c" + handRangeValue[1] + "d";
                        // No shared rank: 2 + 4 + 4 + 2 = 12 offsuit combos. These group by
                        // whether each villain card's suit is one of the hero's c/d or not.
                        multiplier += this.Evaluate(pockets, wins, ties, 2);

                        pockets[1] = handRangeValue[0] + "c" + handRangeValue[1] + "h";
                        multiplier += this.Evaluate(pockets, wins, ties, 4);

                        pockets[1] = handRangeValue[0] + "h" + handRangeValue[1] + "c";
                        multiplier += this.Evaluate(pockets, wins, ties, 4);

                        pockets[1] = handRangeValue[0] + "h" + handRangeValue[1] + "s";
                        multiplier += this.Evaluate(pockets, wins, ties, 2);
                    }
                }
            }

            return multiplier;
        }

        /// <summary>
        /// The same weighted enumeration for a suited hero, fixed as both cards in clubs. Weights
        /// count the villain combos left after removing the hero's two clubs.
        /// </summary>
        private long SuitedVsHandRangeEquity(string heroHand, List<string> handRange, long[] wins, long[] ties)
        {
            long multiplier = 0;

            char rank0 = heroHand[0];
            char rank1 = heroHand[2];
            char suit0 = heroHand[1];
            char suit1 = heroHand[3];


            string[] pockets = new string[2];
            // Both hero cards are fixed to clubs so that the villain suit patterns below can be
            // counted against one known suit.
            pockets[0] = rank0 + "c" + rank1 + "c"; //we need a card that does not have both suits in the same hand

            pockets[1] = string.Empty; //we will change to a set of one pair of cards at a time

            foreach (string handRangeValue in handRange)
            {
                if(4 == handRangeValue.Length)
                {
                    // the hand range value is a pair
                    // eg. QQ
                    // eg. 99
                    pockets[1] = handRangeValue;
                    multiplier += this.Evaluate(pockets, wins, ties, 1);

                }
                else if(handRangeValue[0] == handRangeValue[1])
                {
                    //the hand range value is a pair with the same number as one of the hero's cards
                    if (handRangeValue[0] == rank0 || handRangeValue[0] == rank1)
                    {
                        //eg. AA vs AKs
                        pockets[1] = handRangeValue[0] + "d" + handRangeValue[0] + "h";
                        // A villain pair of a hero rank loses that rank's club, leaving 3 suits
                        // and 3 pair combos, all alike, so one evaluation has weight 3.
                        multiplier += this.Evaluate(pockets, wins, ties, 3);
                    }
                    else //the hand range value is a pair with a different number than the hero
                    {
                        //This can be worked out using combinatorial maths, or just once again hard coded

                        pockets[1] = handRangeValue[0] + "c" + handRangeValue[0] + "d";
                        // A different-rank pair has 6 combos: 3 include a club (cd, weight 3) and
                        // 3 do not (dh, weight 3).
                        multiplier += this.Evaluate(pockets, wins, ties, 3);

                        pockets[1] = handRangeValue[0] + "d" + handRangeValue[0] + "h";
                        multiplier += this.Evaluate(pockets, wins, ties, 3);
                    }
                }
                else if(handRangeValue.Length > 2 && 's' == handRangeValue[2])
                {
                    if (handRangeValue[0] == rank0 || 
                        handRangeValue[1] == rank0 || 
                        handRangeValue[0] == rank1 || 
                        handRangeValue[1] == rank1)
                    {
                        //in this case the hand shares a rank with the hero
                        //eg. hero:KTs vs K6s
                        pockets[1] = handRangeValue[0] + "d" + handRangeValue[1] + "d";
                        // A shared rank loses its club, so the suited villain hand has only d, h
                        // or s: 3 combos.
                        multiplier += this.Evaluate(pockets, wins, ties, 3);
                    }
                    else
                    {
                        //eg. hero:KTs vs A6s or A6s vs KTs
                        pockets[1] = handRangeValue[0] + "c" + handRangeValue[1] + "c";
                        // Without a shared rank, the clubs combo matches the hero's suit (1). The
                        // other three suits behave alike (3), for 4 in all.
                        multiplier += 1 * this.Evaluate(pockets, wins, ties, 1);

                        pockets[1] = handRangeValue[0] + "d" + handRangeValue[1] + "d";
                        multiplier += this.Evaluate(pockets, wins, ties, 3);
                    }
                }
                else
                {
                    if (	handRangeValue[0] == rank0 )
                    {
                        if (handRangeValue[1] == rank1)
                        {
                            //eg. hero:AKs vs AKo
                            pockets[1] = handRangeValue[0] + "d" + handRangeValue[1] + "h";
                            // Same ranks as the hero with both clubs gone leaves 3 × 3 = 9 offsuit
                            // cards, minus the 3 suited ones: 6 combos.
                            multiplier += this.Evaluate(pockets, wins, ties, 6);
                        }
                        else
                        {
                            //this case the value shares the first card of the hero's hand (but does not share the suits)
                            //eg. hero:AKs vs AJo
                            pockets[1] = handRangeValue[0] + "d" + handRangeValue[1] + "c";
                            // One shared rank loses its club: 3 combos have the other card in
                            // clubs, and 6 have both in non-club suits, totalling 9.
                            multiplier += this.Evaluate(pockets, wins, ties, 3);

                            pockets[1] = handRangeValue[0] + "d" + handRangeValue[1] + "h";
                            multiplier += this.Evaluate(pockets, wins, ties, 6);
                        }
                    }
                    else if (	handRangeValue[1] == rank0 )
                    {
                        pockets[1] = handRangeValue[0] + "c" + handRangeValue[1] + "d";
                        multiplier += this.Evaluate(pockets, wins, ties, 3);

                        pockets[1] = handRangeValue[0] + "d" + handRangeValue[1] + "h";
                        multiplier += this.Evaluate(pockets, wins, ties, 6);
                    }
                    else if (handRangeValue[1] == rank1)
                    {
                        //this case the value shares the second card of the hero's hand in second position
                        //eg. hero:ATs vs KTo
                        pockets[1] = handRangeValue[0] + "c" + handRangeValue[1] + "d";
                        multiplier += this.Evaluate(pockets, wins, ties, 3);

                        pockets[1] = handRangeValue[0] + "d" + handRangeValue[1] + "h";
                        multiplier += this.Evaluate(pockets, wins, ties, 6);
                    }
                    else if ( handRangeValue[0] == rank1 )
                    {
                        //this case the value shares the second card of the hero's hand (but does not share the suits)
                        //eg. hero:AKs vs KJo
                        pockets[1] = handRangeValue[0] + "d" + handRangeValue[1] + "c";
                        multiplier += this.Evaluate(pockets, wins, ties, 3);

                        pockets[1] = handRangeValue[0] + "d" + handRangeValue[1] + "h";
                        multiplier += this.Evaluate(pockets, wins, ties, 6);
                    }
                    else
                    {
                        //eg. hero:AKs vs JTo
                        pockets[1] = handRangeValue[0] + "c" + handRangeValue[1] + "d";
                        // No shared rank: 3 + 3 + 6 = 12 offsuit combos, grouped by which card, if
                        // either, is a club.
                        multiplier += this.Evaluate(pockets, wins, ties, 3);

                        pockets[1] = handRangeValue[0] + "d" + handRangeValue[1] + "c";
                        multiplier += this.Evaluate(pockets, wins, ties, 3);

                        pockets[1] = handRangeValue[0] + "d" + handRangeValue[1] + "h";
                        multiplier += this.Evaluate(pockets, wins, ties, 6);
                    }
                }
            }

            return multiplier;
        }

        /// <summary>
        /// The same weighted enumeration for an offsuit hero, fixed as rank0 of clubs and rank1 of
        /// diamonds.
        /// </summary>
        private long UnsuitedVsHandRangeEquity(string heroHand, List<string> handRange, long[] wins, long[] ties)
        {
            long multiplier = 0;

            char rank0 = heroHand[0];
            char rank1 = heroHand[2];
            char suit0 = heroHand[1];
            char suit1 = heroHand[3];

            string[] pockets = new string[2];
            // The hero is fixed as c and d so that each villain pattern can be counted by how many
            // of those two suits it uses.
            pockets[0] = rank0 + "c" + rank1 + "d"; //we need a card that does not have both suits in the same hand

            pockets[1] = string.Empty; //we will change to a set of one pair of cards at a time

            foreach (string handRangeValue in handRange)
            {
                if (4 == handRangeValue.Length)
                {
                    // the hand range value is a pair
                    // eg. QQ
                    pockets[1] = handRangeValue;
                    multiplier += 1 * this.Evaluate(pockets, wins, ties, 1);
                }
                else if (handRangeValue[0] == handRangeValue[1])
                {
                    //the hand range value is a pair with the same number as one of the hero's cards
                    if (handRangeValue[0] == rank0)
                    {
                        //eg. AA vs AK           
                        //  choose diamond than hearts (for example)
                        pockets[1] = rank0 + "d" + rank0 + "h";
                        // A villain pair of rank0 can only use d, h and s: 2 combos hold the
                        // diamond (dh, ds) and 1 does not (hs), totalling 3.
                        multiplier += this.Evaluate(pockets, wins, ties, 2);

                        //choose hearts than spades
                        pockets[1] = rank0 + "h" + rank0 + "s";
                        multiplier += 1 * this.Evaluate(pockets, wins, ties, 1);

                    }
                    else if (handRangeValue[0] == rank1)
                    {

                        pockets[1] = handRangeValue[0] + "c" + handRangeValue[0] + "h";
                        // A villain pair of rank1 can only use c, h and s: 2 combos hold the club
                        // and 1 does not, totalling 3.
                        multiplier += this.Evaluate(pockets, wins, ties, 2);

                        pockets[1] = handRangeValue[0] + "h" + handRangeValue[0] + "s";
                        multiplier += 1 * this.Evaluate(pockets, wins, ties, 1);
                    }
                    else //the hand range value is a pair with a different number than the hero
                    {
                        //This can be worked out using combinatorial maths, or just once again hard coded

                        pockets[1] = handRangeValue[0] + "c" + handRangeValue[0] + "d";
                        // A different-rank pair: 1 (cd) + 2 (c with h or s) + 2 (d with h or s) +
                        // 1 (hs) = 6 combos.
                        multiplier += 1 * this.Evaluate(pockets, wins, ties, 1);

                        pockets[1] = handRangeValue[0] + "c" + handRangeValue[0] + "h";
                        multiplier += this.Evaluate(pockets, wins, ties, 2);

                        pockets[1] = handRangeValue[0] + "h" + handRangeValue[0] + "d";
                        multiplier += this.Evaluate(pockets, wins, ties, 2);

                        pockets[1] = handRangeValue[0] + "h" + handRangeValue[0] + "s";
                        multiplier += 1 * this.Evaluate(pockets, wins, ties, 1);
                    }
                }
                else if (handRangeValue.Length > 2 && 's' == handRangeValue[2])
                {
                    if (handRangeValue[1] == rank0)
                    {
                        //the value's second card shares the rank of the hero's first card
                        pockets[1] = handRangeValue[0] + "d" + handRangeValue[1] + "d";
                        multiplier += 1 * this.Evaluate(pockets, wins, ties, 1);

                        pockets[1] = handRangeValue[0] + "h" + handRangeValue[1] + "h";
                        multiplier += this.Evaluate(pockets, wins, ties, 2);
                    }
                    else if (handRangeValue[0] == rank0 && handRangeValue[1] == rank1)
                    {
                        //eg hero has AQo, the value hand AQs
                        //only 1 suit combination available now
                        pockets[1] = handRangeValue[0] + "h" + handRangeValue[1] + "h";
                        // The same two ranks as the hero allow only the h and s suited versions: 2
                        // combos.
                        multiplier += this.Evaluate(pockets, wins, ties, 2);
                    }
                    else if (handRangeValue[0] == rank0)
                    {
                        //eg. hero:AQo vs AKs
                        pockets[1] = handRangeValue[0] + "d" + handRangeValue[1] + "d";
                        multiplier += 1 * this.Evaluate(pockets, wins, ties, 1);

                        pockets[1] = handRangeValue[0] + "h" + handRangeValue[1] + "h";
                        multiplier += this.Evaluate(pockets, wins, ties, 2);

                    }
                    else if (handRangeValue[0] == rank1)
                    {
                        //eg hero:AQo vs QJs
                        pockets[1] = handRangeValue[0] + "c" + handRangeValue[1] + "c";
                        multiplier += 1 * this.Evaluate(pockets, wins, ties, 1);

                        pockets[1] = handRangeValue[0] + "h" + handRangeValue[1] + "h";
                        multiplier += this.Evaluate(pockets, wins, ties, 2);

                    }
                    else if (handRangeValue[1] == rank1)
                    {
                        //eg hero:AQo vs KQs
                        pockets[1] = handRangeValue[0] + "c" + handRangeValue[1] + "c";
                        multiplier += 1 * this.Evaluate(pockets, wins, ties, 1);

                        pockets[1] = handRangeValue[0] + "h" + handRangeValue[1] + "h";
                        multiplier += this.Evaluate(pockets, wins, ties, 2);

                    }
                    else
                    {
                        //eg hero:AQo vs J4s
                        pockets[1] = handRangeValue[0] + "c" + handRangeValue[1] + "c";
                        // No shared rank: the clubs and diamonds versions each differ in how they
                        // relate to the hero's cards (1 each), and h and s behave alike (2),
                        // totalling 4.
                        multiplier += 1 * this.Evaluate(pockets, wins, ties, 1);

                        pockets[1] = handRangeValue[0] + "d" + handRangeValue[1] + "d";
                        multiplier += 1 * this.Evaluate(pockets, wins, ties, 1);

                        pockets[1] = handRangeValue[0] + "h" + handRangeValue[1] + "h";
                        multiplier += this.Evaluate(pockets, wins, ties, 2);

                    }
                }
                else
                {
                    if (handRangeValue[1] == rank0)
                    {
                        //the value's second card shares the rank of the hero's first card
                        pockets[1] = handRangeValue[0] + "c" + handRangeValue[1] + "d";
                        multiplier += 1 * this.Evaluate(pockets, wins, ties, 1);

                        pockets[1] = handRangeValue[0] + "c" + handRangeValue[1] + "h";
                        multiplier += this.Evaluate(pockets, wins, ties, 2);

                        pockets[1] = handRangeValue[0] + "d" + handRangeValue[1] + "h";
                        multiplier += this.Evaluate(pockets, wins, ties, 2);

                        pockets[1] = handRangeValue[0] + "h" + handRangeValue[1] + "d";
                        multiplier += this.Evaluate(pockets, wins, ties, 2);

                        pockets[1] = handRangeValue[0] + "h" + handRangeValue[1] + "s";
                        multiplier += this.Evaluate(pockets, wins, ties, 2);
                    }
                    else if (handRangeValue[0] == rank0 && handRangeValue[1] == rank1)
                    {
                        //eg hero:AQo vs AQo
                        pockets[1] = handRangeValue[0] + "d" + handRangeValue[1] + "c";
                        multiplier += 1 * this.Evaluate(pockets, wins, ties, 1);

                        pockets[1] = handRangeValue[0] + "d" + handRangeValue[1] + "h";
                        multiplier += this.Evaluate(pockets, wins, ties, 2);

                        pockets[1] = handRangeValue[0] + "h" + handRangeValue[1] + "c";
                        multiplier += this.Evaluate(pockets, wins, ties, 2);

                        pockets[1] = handRangeValue[0] + "h" + handRangeValue[1] + "s";
                        multiplier += this.Evaluate(pockets, wins, ties, 2);
                    }
                    else if (handRangeValue[0] == rank0)
                    {
                        //eg hero:AQo vs ATo
                        pockets[1] = handRangeValue[0] + "d" + handRangeValue[1] + "c";
                        multiplier += 1 * this.Evaluate(pockets, wins, ties, 1);

                        pockets[1] = handRangeValue[0] + "d" + handRangeValue[1] + "h";
                        multiplier += this.Evaluate(pockets, wins, ties, 2);

                        pockets[1] = handRangeValue[0] + "h" + handRangeValue[1] + "c";
                        multiplier += this.Evaluate(pockets, wins, ties, 2);

                        pockets[1] = handRangeValue[0] + "h" + handRangeValue[1] + "d";
                        multiplier += this.Evaluate(pockets, wins, ties, 2);

                        pockets[1] = handRangeValue[0] + "h" + handRangeValue[1] + "s";
                        multiplier += this.Evaluate(pockets, wins, ties, 2);
                    }
                    else if (handRangeValue[0] == rank1)
                    {
                        //eg hero:AQo vs QJo
                        pockets[1] = handRangeValue[0] + "c" + handRangeValue[1] + "d";
                        multiplier += 1 * this.Evaluate(pockets, wins, ties, 1);

                        pockets[1] = handRangeValue[0] + "c" + handRangeValue[1] + "h";
                        multiplier += this.Evaluate(pockets, wins, ties, 2);

                        pockets[1] = handRangeValue[0] + "h" + handRangeValue[1] + "c";
                        multiplier += this.Evaluate(pockets, wins, ties, 2);

                        pockets[1] = handRangeValue[0] + "h" + handRangeValue[1] + "d";
                        multiplier += this.Evaluate(pockets, wins, ties, 2);

                        pockets[1] = handRangeValue[0] + "h" + handRangeValue[1] + "s";
                        multiplier += this.Evaluate(pockets, wins, ties, 2);
                    }
                    else if (handRangeValue[1] == rank1)
                    {
                        //eg hero:AQo vs KQo
                        pockets[1] = handRangeValue[0] + "c" + handRangeValue[1] + "h";
                        multiplier += this.Evaluate(pockets, wins, ties, 2);

                        pockets[1] = handRangeValue[0] + "d" + handRangeValue[1] + "c";
                        multiplier += 1 * this.Evaluate(pockets, wins, ties, 1);

                        pockets[1] = handRangeValue[0] + "d" + handRangeValue[1] + "h";
                        multiplier += this.Evaluate(pockets, wins, ties, 2);

                        pockets[1] = handRangeValue[0] + "h" + handRangeValue[1] + "c";
                        multiplier += this.Evaluate(pockets, wins, ties, 2);

                        pockets[1] = handRangeValue[0] + "h" + handRangeValue[1] + "s";
                        multiplier += this.Evaluate(pockets, wins, ties, 2);
                    }
                    else
                    {
                        //eg hero:AQo vs K8o or vice versa
                        pockets[1] = handRangeValue[0] + "c" + handRangeValue[1] + "d";
                        // No shared rank: 1 + 2 + 1 + 2 + 2 + 2 + 2 = 12 offsuit combos, grouped
                        // by whether each card uses one of the hero's suits.
                        multiplier += 1 * this.Evaluate(pockets, wins, ties, 1);

                        pockets[1] = handRangeValue[0] + "c" + handRangeValue[1] + "h";
                        multiplier += this.Evaluate(pockets, wins, ties, 2);

                        pockets[1] = handRangeValue[0] + "d" + handRangeValue[1] + "c";
                        multiplier += 1 * this.Evaluate(pockets, wins, ties, 1);

                        pockets[1] = handRangeValue[0] + "d" + handRangeValue[1] + "h";
                        multiplier += this.Evaluate(pockets, wins, ties, 2);

                        pockets[1] = handRangeValue[0] + "h" + handRangeValue[1] + "c";
                        multiplier += this.Evaluate(pockets, wins, ties, 2);

                        pockets[1] = handRangeValue[0] + "h" + handRangeValue[1] + "d";
                        multiplier += this.Evaluate(pockets, wins, ties, 2);

                        pockets[1] = handRangeValue[0] + "h" + handRangeValue[1] + "s";
                        multiplier += this.Evaluate(pockets, wins, ties, 2);
                    }

                }
            }

            return multiplier;
        }

        /// <summary>
        /// Monte Carlo simulation for a heads up all-in between two lists of hole cards.
        /// </summary>
        /// <param name="heroHoleCardsList"></param>
        /// <param name="opponentHoleCardsList"></param>
        /// <param name="wins"></param>
        /// <param name="ties"></param>
        /// <returns></returns>
        private long MonteCarloHeadsUpEquity(List<int[]> heroHoleCardsList, List<int[]> opponentHoleCardsList, long[] wins, ref long ties)
        {
            // The card counts are reset before every simulation, so they never carry over between
            // calls.
            this.evaluator.CardCounts = new long[53];//temporary solution to not abuse time

            long iterations = 0;
            // A new clock-seeded Random is created for each call, so runs are not repeatable.
            Random rand = new Random();

            int[,] holeCards = new int[2, 2];

            long[] ties2 = new long[2];// should not be returned, but passed into the evaluator object

            if (null == evaluator)
            {
                evaluator = new TwoPlusTwoEvaluator(this.handRanksFileName);
            }

            System.Diagnostics.Stopwatch stopwatch = new System.Diagnostics.Stopwatch();
            stopwatch.Start();

            // Starts a one-shot timer that clears timerIsRunning after
            // EvaluationTimeInMilliseconds. The loop below checks only that flag, so the run
            // length depends on wall-clock time, not on a count.
            this.StartTimer();

            while (true == this.timerIsRunning)
            {
                //retrieve a random set of hole cards for the hero in question
                int index = rand.Next(heroHoleCardsList.Count);
                int[] holeCards0 = heroHoleCardsList[index];

                holeCards[0, 0] = holeCards0[0];
                holeCards[0, 1] = holeCards0[1];

                // get the villains hole cards
                index = rand.Next(opponentHoleCardsList.Count);
                int[] holeCards1 = opponentHoleCardsList[index];

                // Draws where the two hands share a card are dropped and not counted as
                // iterations, so blocked combos are sampled less often.
                if (holeCards1[0] != holeCards[0, 0] &&
                        holeCards1[0] != holeCards[0, 1] &&
                        holeCards1[1] != holeCards[0, 0] &&
                        holeCards1[1] != holeCards[0, 1])
                {
                    holeCards[1, 0] = holeCards1[0];
                    holeCards[1, 1] = holeCards1[1];

                    evaluator.EvaluateSingle(holeCards, wins, ties2);

                    iterations += 1;
                }
            }

            // this.timerIsRunning was set to false by the timer callback
            ties += ties2[0];

            this.StopTimer();

            stopwatch.Stop();

            // Only accepted, non-colliding draws are counted.
            return iterations;
        }

        #endregion

        #region ThreeWayEquity Calculations

        /// <summary>
        /// Fills in win, tie and side-pot fractions for three players. Tie and win fractions are
        /// divided by wins plus all four tie counters. Side-pot fractions use the sum of
        /// sidePotWins[0..2] as their divisor.
        /// </summary>
        public long ThreeWayEquity(ThreeWayEquity[] playerEquities)
        {
            // Only the count is checked. An empty Pockets list on any player throws at the
            // "random" test below.
            if (3 != playerEquities.Length)
                throw new ArgumentOutOfRangeException("playerEquities", "Array must have exactly 3 items.");

            //expand the random hand range
            for (int i = 0; i < playerEquities.Length; i++)
            {
                if ("random" == playerEquities[1].Pockets[0])
                {
                    playerEquities[1].Pockets.Clear();
                    ExpandHandRange("random", playerEquities[1].Pockets, false);
                }
            }

            List<List<string>> pockets = new List<List<string>>();
            pockets.Add(new List<string>());
            pockets.Add(new List<string>());
            pockets.Add(new List<string>());

            for (int i = 0; i < playerEquities.Length; i++)
            {
                // Replaces "random" in place, as in the heads-up case.
                if ("random" == playerEquities[i].Pockets[0])
                {
                    playerEquities[i].Pockets.Clear();
                    ExpandHandRange("random", playerEquities[i].Pockets, false);
                }

                foreach (string handRange in playerEquities[i].Pockets)
                {
                    pockets[i].Add(handRange);
                }
            }

            long[] wins = new long[3];                      // The computed number of wins for each player
            long[] ties = new long[4];                      // The computed number of times each possible number of players tied 
            long[] sidePotWins = new long[6];              // The computed number of side pot wins for each player...
                                                            // for player 0 the offset 0..1 would be the number of wins for 1 vs 2 as a side pot, offsets 2..5 would be similarly for 0 vs 2 and 0 vs 1
            long[] sidePotTies = new long[3];              // The computed number of side pot ties for each player.
                                                            // for player 0 the offset 0..1 would be the number of ties for 1 vs 2 as a side pot, offset 2 would be similarly for 0 vs 1

            long totalHands = ThreeWayEquity(pockets, wins, ties, sidePotWins, sidePotTies);

            double totalIterationsDouble = System.Convert.ToDouble(wins.Sum() + ties.Sum());

            playerEquities[0].WinPercent = System.Convert.ToDouble(wins[0]) / totalIterationsDouble;
            playerEquities[1].WinPercent = System.Convert.ToDouble(wins[1]) / totalIterationsDouble;
            playerEquities[2].WinPercent = System.Convert.ToDouble(wins[2]) / totalIterationsDouble;
            // From this mapping: ties[k] for k < 3 is credited to both players other than k, so it
            // is the two-way tie that excludes player k. ties[3] is credited to all three players.
            playerEquities[0].TiePercents[0] = System.Convert.ToDouble(ties[1]) / totalIterationsDouble;
            playerEquities[0].TiePercents[1] = System.Convert.ToDouble(ties[2]) / totalIterationsDouble;
            playerEquities[0].TiePercents[2] = System.Convert.ToDouble(ties[3]) / totalIterationsDouble;
            playerEquities[1].TiePercents[0] = System.Convert.ToDouble(ties[0]) / totalIterationsDouble;
            playerEquities[1].TiePercents[1] = System.Convert.ToDouble(ties[2]) / totalIterationsDouble;
            playerEquities[1].TiePercents[2] = System.Convert.ToDouble(ties[3]) / totalIterationsDouble;
            playerEquities[2].TiePercents[0] = System.Convert.ToDouble(ties[0]) / totalIterationsDouble;
            playerEquities[2].TiePercents[1] = System.Convert.ToDouble(ties[1]) / totalIterationsDouble;
            playerEquities[2].TiePercents[2] = System.Convert.ToDouble(ties[3]) / totalIterationsDouble;

            double sidePotTotal = System.Convert.ToDouble(sidePotWins[0] + sidePotWins[1] + sidePotWins[2]);

            // side pot wins calcs
            playerEquities[0].SidePotWinPercents[0] = System.Convert.ToDouble(sidePotWins[1]) / sidePotTotal;
            playerEquities[0].SidePotWinPercents[1] = System.Convert.ToDouble(sidePotWins[2]) / sidePotTotal;
            playerEquities[1].SidePotWinPercents[0] = System.Convert.ToDouble(sidePotWins[0]) / sidePotTotal;
            playerEquities[1].SidePotWinPercents[1] = System.Convert.ToDouble(sidePotWins[2]) / sidePotTotal;
            playerEquities[2].SidePotWinPercents[0] = System.Convert.ToDouble(sidePotWins[0]) / sidePotTotal;
            playerEquities[2].SidePotWinPercents[1] = System.Convert.ToDouble(sidePotWins[1]) / sidePotTotal;

            // side pot tie calcs
            playerEquities[0].SidePotTiePercents[0] = System.Convert.ToDouble(sidePotTies[1]) / sidePotTotal;
            playerEquities[0].SidePotTiePercents[1] = System.Convert.ToDouble(sidePotTies[2]) / sidePotTotal;
            playerEquities[1].SidePotTiePercents[0] = System.Convert.ToDouble(sidePotTies[0]) / sidePotTotal;
            playerEquities[1].SidePotTiePercents[1] = System.Convert.ToDouble(sidePotTies[2]) / sidePotTotal;
            playerEquities[2].SidePotTiePercents[0] = System.Convert.ToDouble(sidePotTies[0]) / sidePotTotal;
            playerEquities[2].SidePotTiePercents[1] = System.Convert.ToDouble(sidePotTies[1]) / sidePotTotal;


            return System.Convert.ToInt64(totalIterationsDouble);
        }

        /// <summary>
        /// Calculates odds and equities for a three-way all-in. 
        /// </summary>
       /// <returns></returns>
        private long ThreeWayEquity(List<List<string>> pockets, long[] wins, long[] ties, long[] sidePotWins, long[] sidePotTies)
        {
            List<int[]> holeCardsList0 = new List<int[]>();
            for (int i = 0; i < pockets[0].Count; i++)
            {
                HandRangeToCards(pockets[0][i], string.Empty, holeCardsList0);
            }

            List<int[]> holeCardsList1 = new List<int[]>();
            for (int i = 0; i < pockets[1].Count; i++)
            {
                HandRangeToCards(pockets[1][i], string.Empty, holeCardsList1);
            }

            List<int[]> holeCardsList2 = new List<int[]>();
            for (int i = 0; i < pockets[2].Count; i++)
            {
                HandRangeToCards(pockets[2][i], string.Empty, holeCardsList2);
            }

            long multiplier = 0;

            // The same rule as heads-up: enumerate only when the time limit is zero or less and
            // the hero range has one combo.
            if (0 < EvaluationTimeInMilliseconds || 1 < holeCardsList0.Count)  // We will use Monte Carlo
            {
                multiplier = MonteCarloThreeWayEquity(holeCardsList0, holeCardsList1, holeCardsList2, wins, ties, sidePotWins, sidePotTies);
            }
            else //we will do an exhaustive enumeration
            {
                int[,] holeCards = new int[3, 2];
                // The hero's concrete cards come from the first string, two characters per card,
                // so that string must be a concrete hand such as "AhKd".
                holeCards[0, 0] = TwoPlusTwoEvaluator.ToCard(pockets[0][0].Substring(0, 2));
                holeCards[0, 1] = TwoPlusTwoEvaluator.ToCard(pockets[0][0].Substring(2, 2));

                multiplier = this.EnumerateAllThreeWayEquity(holeCards, holeCardsList1, holeCardsList2, wins, ties);
            }

            return multiplier;
        }

        /// <summary>
        /// Enumerate all hole cards possibilities for player N-1. In an all-in, this doesn't require much computation.
        /// </summary>
        /// <param name="holeCards"></param>
        /// <param name="holeCardsList1"></param>
        /// <param name="holeCardsList2"></param>
        /// <returns></returns>
        private long EnumerateAllThreeWayEquity(int[,] holeCards, List<int[]> holeCardsList1, List<int[]> holeCardsList2, long[] wins, long[] ties)
        {
            long multiplier = 0;

            int[] holeCardsListItem1 = new int[2];

            long[] ties2 = new long[2];

            if (null == evaluator)
            {
                evaluator = new TwoPlusTwoEvaluator(this.handRanksFileName);
            }
            
            foreach (int[]  holeCards1 in holeCardsList1)
            {
                holeCards[1, 0] = holeCards1[0];
                holeCards[1, 1] = holeCards1[1];

                holeCardsListItem1[0] = holeCards1[0];
                holeCardsListItem1[1] = holeCards1[1];

                foreach (int[] holeCards2 in holeCardsList2)
                {
                    // Ensure there are no collisions in cards
                    if (holeCards2[0] != holeCardsListItem1[0] &&
                        holeCards2[0] != holeCardsListItem1[1] &&
                        holeCards2[1] != holeCardsListItem1[0] &&
                        holeCards2[1] != holeCardsListItem1[1])
                    {
                        holeCards[2, 0] = holeCards2[0];
                        holeCards[2, 1] = holeCards2[1];

                        multiplier += evaluator.Evaluate(holeCards, wins, ties, ties2);
                    }
                } // foreach holeCards2
            } // foreach holeCards1

            return multiplier;
        }

        /// <summary>
        /// Monte Carlo Simulation for an all-in with three hands
        /// </summary>
        /// <param name="heroHoleCardsList">Mandatory</param>
        /// <param name="opponentHoleCardsList1">All possible hole card starting points for a single opponent.</param>
        /// <param name="opponentHoleCardsList2"></param>
        /// <returns></returns>
        private long MonteCarloThreeWayEquity(List<int[]> heroHoleCardsList, List<int[]> opponentHoleCardsList1, List<int[]> opponentHoleCardsList2, long[] wins, long[] ties, long[] sidePotWins, long[] sidePotTies)
        {
            // The card counts are reset before each three-way run, as in the heads-up simulation.
            this.evaluator.CardCounts = new long[53];//temporary solution to not abuse time

            long iterations = 0;
            Random rand = new Random();

            int[,] holeCards = new int[3, 2];

            if (null == evaluator)
            {
                evaluator = new TwoPlusTwoEvaluator(this.handRanksFileName);
            }

            System.Diagnostics.Stopwatch stopwatch = new System.Diagnostics.Stopwatch();
            stopwatch.Start();

            this.StartTimer();

            while (true == this.timerIsRunning)
            {
                //retrieve a random set of hole cards for the hero in question
                int index = rand.Next(heroHoleCardsList.Count);
                int[] holeCards0 = heroHoleCardsList[index];

                holeCards[0, 0] = holeCards0[0];
                holeCards[0, 1] = holeCards0[1];

                // get the first player's hole cards
                index = rand.Next(opponentHoleCardsList1.Count);
                int[] holeCards1 = opponentHoleCardsList1[index];

                // Player 1 must not share a card with the hero, and player 2 must share no card
                // with either of them. Any collision restarts the loop without counting, so the
                // iteration count covers only valid three-hand deals.
                if (holeCards1[0] != holeCards[0, 0] &&
                    holeCards1[0] != holeCards[0, 1] &&
                    holeCards1[1] != holeCards[0, 0] &&
                    holeCards1[1] != holeCards[0, 1])
                {
                    holeCards[1, 0] = holeCards1[0];
                    holeCards[1, 1] = holeCards1[1];

                    // get the second player's hole cards
                    index = rand.Next(opponentHoleCardsList2.Count);
                    int[] holeCards2 = opponentHoleCardsList2[index];

                    if (holeCards2[0] != holeCards[0, 0] &&
                        holeCards2[0] != holeCards[0, 1] &&
                        holeCards2[1] != holeCards[0, 0] &&
                        holeCards2[1] != holeCards[0, 1] &&
                        holeCards2[0] != holeCards1[0] &&
                        holeCards2[0] != holeCards1[1] &&
                        holeCards2[1] != holeCards1[0] &&
                        holeCards2[1] != holeCards1[1])
                    {
                        holeCards[2, 0] = holeCards2[0];
                        holeCards[2, 1] = holeCards2[1];
                    }
                    else
                    {
                        continue;
                    }
                }
                else
                {
                    continue;
                }

                evaluator.EvaluateSingle(holeCards, wins, ties, sidePotWins, sidePotTies);
                iterations++;
            } // while not out of time
            // this.timerIsRunning was set to false by the timer callback

            this.StopTimer();

            stopwatch.Stop();

            return iterations;
        }

        #endregion

        #region Cards

        /// <summary>
        /// Timer callback that ends the current simulation by clearing the flag the loop checks.
        /// TryEnter never blocks. If the lock is busy the flag stays set, and the loop keeps
        /// running until something else clears it.
        /// </summary>
        private void TimerTick(Object stateInfo)
        {
            // TryEnter is similar to Enter but will not block.  If the lock
            // can be acquired, execute the critical section and release
            if (Monitor.TryEnter(this.timerLock))
            {
                try
                {
                    this.timerIsRunning = false;
                }
                finally
                {
                    Monitor.Exit(this.timerLock);
                }
            }
        }

        /// <summary>
        /// Each call replaces the timer field without disposing the earlier timer. The period is
        /// Timeout.Infinite, so the callback fires once.
        /// </summary>
        public void StartTimer()
        {
            this.timerIsRunning = true;
            this.timer = new Timer(this.TimerTick, null, EvaluationTimeInMilliseconds, System.Threading.Timeout.Infinite);
        }

        /// <summary>
        /// Disposing the timer also stops a callback that has not fired yet. Clearing the flag
        /// afterwards leaves the state consistent even if the timer never fired.
        /// </summary>
        public void StopTimer()
        {
            if(null != this.timer)
            {
                this.timer.Dispose();
                this.timer = null;
            }
            this.timerIsRunning = false;
        }

        /// <summary>
        /// Expands a hand range of strings to all pairs
        /// </summary>
        /// <param name="handRange">eg. 99+,AQ,AQ,AJ,ATs+</param>
        /// <param name="pockets">list that receives the two card combinations</param>
        /// <param name="fullyExpand">
        /// flatten hand value eg. crappy string represntation of cards.
        /// should be true when an enumeration of cards needs to be made, 
        /// not necesarily if a call just needs to be made about how many
        /// hand ranges are being considered.
        /// </param>
        private void ExpandHandRange(string handRange, List<string> pockets, bool fullyExpand)
        {
            if ("random" == handRange)
            {
                // "random" is every starting hand: all pairs, plus every suited and offsuit hand
                // down to 32.
                ExpandHandRange("22+,A2o+,K2o+,Q2o+,J2o+,T2o+,92o+,82o+,72o+,62o+,52o+,42o+,32o,A2s+,K2s+,Q2s+,J2s+,T2s+,92s+,82s+,72s+,62s+,52s+,42s+,32s",
                     pockets, fullyExpand);
                return;
            }

            // A list with commas is split and each part expanded in order. An empty part, as from
            // a trailing comma, would fail at handRange[0] below.
            if(handRange.Contains(","))
            {
                string[] handRanges = handRange.Split(',');
                foreach(string handRangeValue in handRanges)
                {
                    this.ExpandHandRange(handRangeValue, pockets, fullyExpand);
                }
                return;
            }

            if(handRange.EndsWith(","))
            {
                handRange = handRange.Substring(0,handRange.Length-1);
            }

            bool plus = false;
            // A trailing "+" is removed before the length test, so "99+" and "ATs+" are expanded.
            // A four-character value without "+" is taken as a concrete hand such as "AhKd" and
            // added unchanged.
            if (handRange.EndsWith("+"))
            {
                plus = true;
                handRange = handRange.Substring(0, handRange.Length - 1);
            }
            else if (4 == handRange.Length)
            {
                pockets.Add(handRange);
                return;
            }

            char first = handRange[0];
            char second = handRange[1];
            bool isPair = (first == second);
            bool suited = handRange.EndsWith("s");

            if (plus)
            {
                if (isPair)
                {
                    // Pairs with "+" walk the ranks from the ace down, stopping at the named rank.
                    // For example, "99+" gives AA, KK, QQ, JJ, TT, 99.
                    for (int i = 0; i < ranks.Length; i++)
                    {
                        char handRank = ranks[i];
                        this.ExpandHandRange(handRank.ToString() + handRank.ToString(), pockets, fullyExpand);
                        if (handRank == second)
                        {
                            return;
                        }
                    }

                }
                else
                {
                    // Non-pairs with "+" keep the first rank and walk the second rank from the one
                    // just below it down to the named rank. For example, "ATs+" gives AKs, AQs,
                    // AJs, ATs. If the named second rank is never reached, the walk runs down to
                    // 2.
                    for (int i = Array.IndexOf(ranks, first) + 1; i < ranks.Length; i++)
                    {
                        char handRank = ranks[i];
                        if (handRank != first)
                        {
                            // Anything not ending in "s" becomes offsuit, so "A2+" and "A2o+" give
                            // the same hands.
                            this.ExpandHandRange(first.ToString() + handRank + (suited ? 's' : 'o'),pockets,fullyExpand);
                        }
                        if (handRank == second)
                        {
                            return;
                        }
                    }
                }
            }
            else
            {
                if (isPair)
                {
                    //hard coded these rather then run some fancy maths
                    if (fullyExpand)
                    {
                        // The 6 combos of a pair, with each suit pair listed once in the order c,
                        // d, h, s.
                        pockets.Add(first + "c" + second + "d");
                        pockets.Add(first + "c" + second + "h");
                        pockets.Add(first + "c" + second + "s");
                        pockets.Add(first + "d" + second + "h");
                        pockets.Add(first + "d" + second + "s");
                        pockets.Add(first + "h" + second + "s");
                    }
                    else
                    {
                        pockets.Add(first.ToString() + second);
                    }
                }
                else if (suited)
                {
                    if (fullyExpand)
                    {
                        pockets.Add(first + "c" + second + "c");
                        pockets.Add(first + "d" + second + "d");
                        pockets.Add(first + "h" + second + "h");
                        pockets.Add(first + "s" + second + "s");
                    }
                    else
                    {
                        pockets.Add(first.ToString() + second + 's');
                    }
                }
                else
                {
                    if (fullyExpand)
                    {
                        // The 12 offsuit combos, all ordered pairs of different suits. Suited
                        // combos are left out.
                        pockets.Add(first + "c" + second + "d");
                        pockets.Add(first + "c" + second + "h");
                        pockets.Add(first + "c" + second + "s");
                        pockets.Add(first + "d" + second + "c");
                        pockets.Add(first + "d" + second + "h");
                        pockets.Add(first + "d" + second + "s");
                        pockets.Add(first + "h" + second + "c");
                        pockets.Add(first + "h" + second + "d");
                        pockets.Add(first + "h" + second + "s");
                        pockets.Add(first + "s" + second + "c");
                        pockets.Add(first + "s" + second + "d");
                        pockets.Add(first + "s" + second + "h");
                    }
                    else
                    {
                        // Short form has no "o", so an offsuit class reads the same as the two
                        // ranks alone.
                        pockets.Add(first.ToString() + second);
                    }
                }
            }
        }

      
        /// <summary>
        /// Converts a string representation of a hand range into every possible
        /// combination of two cards within that range
        /// </summary>
        /// <param name="handRange"></param>
        private void HandRangeToCards(string handRange, string deadCards, List<int[]> cards)
        {
            //first the deadcards are taken out of consideration
            int[] deadCardIndices = new int[deadCards.Length / 2];
            for (int i = 0; i < deadCardIndices.Length; i++)
            {
                deadCardIndices[i] = TwoPlusTwoEvaluator.ToCard(deadCards.Substring(2 * i, 2));
            }

            this.HandRangeToCards(handRange, deadCardIndices, cards);
        }

        private void HandRangeToCards(string handRange, int[] deadCards, List<int[]> cards)
        {
            // Comma lists are first split into short-form classes, and each class is then turned
            // into concrete cards on its own. A repeated class adds its combos again and so gains
            // weight in sampling.
            if (handRange.Contains(','))
            {
                List<string> pockets = new List<string>();

                this.ExpandHandRange(handRange, pockets, false);

                foreach (string pocket in pockets)
                {
                    this.HandRangeToCards(pocket, deadCards, cards);
                }

                return;
            }

            List<string> pockets2 = new List<string>();

            // A single class or concrete hand is fully expanded. Any combo holding a dead card is
            // dropped.
            this.ExpandHandRange(handRange, pockets2, true);

            foreach (string pocket in pockets2)
            {
                int firstCard = TwoPlusTwoEvaluator.ToCard(pocket.Substring(0, 2));

                if (deadCards.Contains(firstCard))
                {
                    continue;
                }

                int secondCard = TwoPlusTwoEvaluator.ToCard(pocket.Substring(2, 2));
                if (deadCards.Contains(secondCard))
                {
                    continue;
                }

                cards.Add(new int[] { firstCard, secondCard });
            }
        }

        /// <summary>
        /// Runs one fixed matchup and adds its win and tie counts to the running totals, each
        /// scaled by multiplier. Multiplier is how many suit combinations share this exact result.
        /// For example, a different-rank pair against a hero pair stands for 6 combos, split 1 + 4
        /// + 1 over three calls. The counts are first gathered into fresh temporary arrays, so that
        /// only this call's results are scaled and not the totals already built up.
        /// </summary>
        private long Evaluate(string[] pockets, long[] wins, long[] ties, long multiplier)
        {
            long[] tempWins = new long[wins.Length];            // The computed wins for player 0 and player 1...
            long[] tempTies = new long[ties.Length];            // The computed ties for player 0 and player 1.
            long[] tempClashes = new long[ties.Length];

            // evaluate this iteration
            long totalHands = this.evaluator.Evaluate(pockets, tempWins, tempTies, tempClashes);

            //add this iterations results to the winner and tie matrixes
            for (int i = 0; i < wins.Length; i++)
            {
                // Only this call's counts are weighted. Scaling the shared arrays directly would
                // also re-weight results added by earlier calls.
                wins[i] += tempWins[i] * multiplier;
            }

            for (int i = 0; i < ties.Length; i++)
            {
                ties[i] += tempTies[i] * multiplier;
            }

            // The returned count is the evaluator's own total for this matchup and is not
            // multiplied.
            return totalHands;
        }

        #endregion
    }
}
