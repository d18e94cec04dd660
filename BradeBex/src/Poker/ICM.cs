/*
 * Computes a player's prize equity from integer chip stacks and a static payout table, using the
 * independent chip model. ComputeDollarEquity is the entry point: with an empty payout table it
 * returns the raw chip count. Otherwise it sums, over the paid places, payout times the chance of
 * finishing in that place, taken from the recursive ComputeNthPlaceEquityI. In fast mode it sorts
 * stacks largest first, sets a depth limit from globalProbability, cuts the recursion off past
 * that depth and adds an estimate for the places skipped. All state is static, so Payouts must be
 * assigned before any computation.
 */
using System;

namespace BradeBex.Poker
{
    public class ICM
    {
        /// <summary>
        /// Player count below which the fast-mode recursion returns zero for places past first;
        /// InitializeMinStackCount sets it.
        /// </summary>
        private static int _minStackCount;

        /// <summary>
        /// Leaves Payouts null, so it must be assigned again before ComputeDollarEquity reads its
        /// length.
        /// </summary>
        public static void Initialize()
        {
            _payouts = null;
        }

        private static bool _fastICM = true;
        public static bool FastICM
        {
            get { return _fastICM; }
            set { _fastICM = value; }
        }

        private static double[] _payouts = null;
        public static double[] Payouts
        {
            get { return _payouts; }
            set
            {
                // The setter stores a copy, so later changes to the caller's array don't reach the
                // payout table.
                _payouts = new double[value.Length];
                for (int i = 0; i < value.Length; i++)
                {
                    _payouts[i] = value[i];
                }
            }
        }

        /// <summary>
        /// For first place, the chance is the player's share of all chips. For a later place, it
        /// sums, over each other player i, i's chance of winning times this player's chance of
        /// finishing one place higher in the table without i. Example: stacks {50,30,20}, player 1,
        /// second place gives 0.5 × 30/50 + 0.2 × 30/80 = 0.3 + 0.075 = 0.375.
        /// </summary>
        private static double ComputeNthPlaceEquity(double[] stacks, int player, int nth_place)
        {
            if (1 == nth_place)
            {
                double s = 0.0;
                for (int i = 0; i < stacks.Length; i++)
                {
                    s += stacks[i];
                }

                double w = stacks[player] / s;
                return w;
            }
            else
            {
                double w = 0.0;
                for (int i = 0; i < stacks.Length; i++)
                {
                    if (i != player)
                    {
                        double[] new_stacks = new double[stacks.Length - 1];
                        int k = 0;
                        int new_index = 0;
                        for (int j = 0; j < stacks.Length; j++)
                        {
                            if (j != i)
                            {
                                new_stacks[k] = stacks[j];
                                if (j == player)
                                {
                                    new_index = k;
                                }

                                k++;
                            }
                        }

                        double wi = ComputeNthPlaceEquity(stacks, i, 1);
                        double wj = ComputeNthPlaceEquity(new_stacks, new_index, nth_place - 1);
                        double twi = wi * wj;
                        w += twi;
                    }
                }

                return w;
            }
        }

        public static double ComputeDollarEquity(int[] stacks, int heroIndex)
        {
            return ComputeDollarEquity(stacks, heroIndex, 1.0);
        }

        public static double ComputeDollarEquity(int[] stacks, int playerIndex, double globalProbability)
        {
            // An empty table gives chip equity, which is the raw chip count, not a fraction or a
            // prize amount.
            if (Payouts.Length == 0)
            {
                return ComputeChipEquity(stacks, playerIndex);
            }
            else
            {
                if (FastICM)
                {
                    // Must run before the recursion, which reads the depth and cutoff set here.
                    InitializeMinStackCount(stacks.Length, globalProbability);

                    // Sorting a copy keeps the caller's order; ComputeIgnoredDollarEquity needs
                    // the largest-first order because it reads stacks by rank.
                    int[] newstacks = new int[stacks.Length];
                    Array.Copy(stacks, newstacks, stacks.Length);

                    int stack = stacks[playerIndex];

                    // Sort the new stacks in reverse order
                    Array.Sort(newstacks, CompareStacks);

                    // Takes the first position holding the player's stack; equal stacks get equal
                    // equity, so any match gives the same result.
                    for (int i = 0; i < stacks.Length; i++)
                    {
                        if (newstacks[i] == stack)
                        {
                            playerIndex = i;
                            break;
                        }
                    }

                    return ComputeDollarEquityI(newstacks, playerIndex);
                }
                else
                {
                    return ComputeDollarEquityI(stacks, playerIndex);
                }
            }
        }

        public static double ComputeChipEquity(int[] stacks, int heroIndex)
        {
            return stacks[heroIndex];
        }

        /// <summary>
        /// Integer version of ComputeNthPlaceEquity with the fast-mode cutoff added; first place
        /// returns before the cutoff check.
        /// </summary>
        private static double ComputeNthPlaceEquityI(int[] stacks, int player, int nth_place)
        {
            if (1 == nth_place)
            {
                int s = 0;
                for (int i = 0; i < stacks.Length; i++)
                {
                    s += stacks[i];
                }

                double w = (double)stacks[player] / (double)s;
                return w;
            }
            else
            {
                // With nine players and depth 3 the cutoff is 8. Places 1 to 3 stay exact. Place 4
                // reaches a seven-player table while it still needs second place there, so it
                // returns 0.
                if (FastICM && _minStackCount > stacks.Length)
                {
                    return 0;
                }

                double w = 0.0;
                for (int i = 0; i < stacks.Length; i++)
                {
                    if (i != player)
                    {
                        int[] new_stacks = new int[stacks.Length - 1];
                        int k = 0;
                        int new_index = 0;
                        for (int j = 0; j < stacks.Length; j++)
                        {
                            if (j != i)
                            {
                                new_stacks[k] = stacks[j];
                                if (j == player)
                                {
                                    new_index = k;
                                }

                                k++;
                            }
                        }

                        double wi = ComputeNthPlaceEquityI(stacks, i, 1);
                        double wj = ComputeNthPlaceEquityI(new_stacks, new_index, nth_place - 1);
                        double twi = wi * wj;
                        w += twi;
                    }
                }

                return w;
            }
        }

        /// <summary>
        /// Sorts largest first, e.g. {20,50,30} becomes {50,30,20}.
        /// </summary>
        private static int CompareStacks(int x, int y)
        {
            if (x > y)
            {
                return -1;
            }
            else if (x < y)
            {
                return 1;
            }
            else
            {
                return 0;
            }
        }

        /// <summary>
        /// Example: payouts {50,30,20}, stacks {50,30,20}, player 0. The place chances 0.5, about
        /// 0.339 and about 0.161 give 25 + 10.18 + 3.21 ≈ 38.4.
        /// </summary>
        public static double ComputeDollarEquityI(int[] stacks, int playerIndex)
        {
            if (playerIndex >= stacks.Length)
            {
                return 0.0;
            }
            if (stacks[playerIndex] < 1)
            {
                // A busted player takes the last remaining place, if that place pays.
                return stacks.Length <= _payouts.Length ? Payouts[stacks.Length - 1] : 0.0;
            }

            double w = 0.0;
            for (int n = 0; n < stacks.Length && n < Payouts.GetLength(0); n++)
            {
                double npw = ComputeNthPlaceEquityI(stacks, playerIndex, n + 1);
                double payout = Payouts[n];
                double nwp = payout * npw;
                w += nwp;
            }

            // Adds an estimate for the places the cutoff set to zero.
            if (FastICM)
            {
                w += ComputeIgnoredDollarEquity(stacks, playerIndex);
            }

            return w;
        }

        public static long HIT_COUNT = 0;

        /// <summary>
        /// Each fast-mode ComputeDollarEquity call overwrites this, so a value set through
        /// MaxPayoutDepth lasts only until the next such call.
        /// </summary>
        private static int _maxPayoutDepth = 2;
        public static int MaxPayoutDepth
        {
            get { return _maxPayoutDepth; }
            set
            {
                _maxPayoutDepth = value;
            }
        }

        /// <summary>
        /// A lower globalProbability gives a shallower, faster depth: 0.01 gives 4, and the default
        /// of 1.0 gives 7.
        /// </summary>
        private static void InitializeMinStackCount(int stackCount, double globalProbability)
        {
            if (0.005 >= globalProbability)
            {
                _maxPayoutDepth = 3;
            }
            else if (0.02 >= globalProbability)
            {
                _maxPayoutDepth = 4;
            }
            else if (0.03 >= globalProbability)
            {
                _maxPayoutDepth = 5;
            }
            else if (0.05 >= globalProbability)
            {
                _maxPayoutDepth = 6;
            }
            else
            {
                _maxPayoutDepth = 7;
            }

            // Example: nine stacks at depth 3 give 9 − 3 + 2 = 8. With no more players than the
            // depth, nothing is pruned.
            if (_fastICM && stackCount > _maxPayoutDepth)
            {
                _minStackCount = stackCount - _maxPayoutDepth + 2;
            }
            else
            {
                _minStackCount = 0;
            }
        }

        /// <summary>
        /// For each paid place from index MaxPayoutDepth on, takes the stack at that rank as the
        /// reference. Each player is weighted by maxDifference − |stack − reference| + reference,
        /// and the player gets their weight's share of that payout. Example: stacks {50,30,20} with
        /// reference 20 give weights {20,40,50}, so the 20-chip stack gets 50/110 of the payout.
        /// </summary>
        public static double ComputeIgnoredDollarEquity(int[] stacks, int playerIndex)
        {
            double ignoredDollarValue = 0.0;
            if (MaxPayoutDepth < _payouts.Length)
            {
                for (int heroRank = MaxPayoutDepth; heroRank < _payouts.Length && heroRank < stacks.Length; heroRank++)
                {
                    double[] workingStacks = new double[stacks.Length];
                    double heroStack = stacks[heroRank];
                    double maxStackDifference = 0.0;

                    // Get the absolute difference in stack sizes
                    for (int index = 0; index < stacks.Length; index++)
                    {
                        workingStacks[index] = Math.Abs(stacks[index] - heroStack);
                        maxStackDifference = maxStackDifference > workingStacks[index] ? maxStackDifference : workingStacks[index];
                    }

                    // Reverse the sense of the stack differences proportionally
                    double sumDiff = 0.0;
                    for (int index = 0; index < stacks.Length; index++)
                    {
                        workingStacks[index] = maxStackDifference - workingStacks[index] + heroStack;
                        sumDiff += workingStacks[index];
                    }

                    // The hero's share of this prize is simply his stack over the total.
                    // A bit of a leap of faith whether this holds up.
                    ignoredDollarValue += _payouts[heroRank] * workingStacks[playerIndex] / sumDiff;
                }
            }

            return ignoredDollarValue;
        }
    }
}
