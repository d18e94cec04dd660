/*
 * Describes one filter rule on a player statistic: statIndex picks the stat, test picks the
 * comparison, value and value1 are the thresholds, and samples is the minimum sample size.
 * StatString, TestString and Values render the rule as text from the two static tables. TestRule
 * works out the stat from raw counts and applies the comparison.
 */
namespace HMImport
{
    class RuleLine
    {
        public decimal value = 50;
        public decimal value1 = 100;
        public int statIndex = 0;
        public int test = 0;
        public int samples = 20;
        public int icon = 0;
        public bool andOr = true;

        /// <summary>
        /// The positions here match the cases of TestRule's first switch; reordering this table
        /// changes which counts each stored index reads.
        /// </summary>
        public static string[] statString = {"VP$IP", "PFR", "3-Bet", "Steal_Att", "Agg_Factor", "WTSD", "W$SD", "WWSF"};
        /// <summary>
        /// Index 0 is the two-sided range test; the padding spaces let the parts be joined straight
        /// into a readable rule.
        /// </summary>
        public static string[] testString = { " Between ", " > ", " >= ", " < ", " <= " };

        public string StatString()
        {
            if (statIndex < 0 || statIndex >= statString.Length)
                return "";

            return statString[statIndex];
        }
        public string TestString()
        {
            if (test < 0 || test >= testString.Length)
                return "";

            return testString[test];
        }
        public string Values()
        {
            // Only the range test (index 0) shows both bounds, giving for example "50 and 100".
            if (test != 0)
                return value.ToString();
            else
                return value.ToString() + " and " + value1.ToString();
        }
        public bool TestRule(int totalHands, int vpipHands, int pfrHands, int did3Bet, int cld3Bet, int stlAtt, int stlChance, int bets, int calls, int wwsf, int flops, int wonSD, int sd)
        {
            int iNum = 0;
            int iDenom = 0;
            decimal dPercentage;


            // Percentage stats multiply the numerator by 100 before dividing, so 30 VPIP hands out
            // of 120 total give 3000 / 120 = 25. Case 4 is the plain ratio bets / calls instead.
            switch (statIndex) {
                case 0:
                   iNum = vpipHands*100;
                   iDenom = totalHands;
                   break;
                case 1:
                   iNum = pfrHands * 100;
                   iDenom = totalHands;
                   break;
                case 2:
                   iNum = did3Bet * 100;
                   iDenom = cld3Bet;
                   break;
                case 3:
                   iNum = stlAtt * 100;
                   iDenom = stlChance;
                   break;
                case 4:
                   iNum = bets ;
                   iDenom = calls ;
                   // The aggression stat checks the sample size on bets plus calls; for example,
                   // 12 bets and 5 calls make 17, which is below the default 20, so the rule
                   // fails.
                   if (iNum + iDenom < samples) return false;
                   break;
                case 5:
                    iNum = sd * 100;
                    iDenom = flops;
                    break;
                case 6:
                    iNum = wonSD * 100;
                    iDenom = sd;
                    break;
                 case 7:
                    iNum = wwsf * 100;
                    iDenom = flops;
                    break;
            }

            // A statIndex outside 0 to 7 leaves iDenom at 0, so with a positive samples value the
            // rule fails here.
            if (iDenom < samples && statIndex != 4) return false;

            // When the denominator is 0 (aggression with no calls, or samples of 0 or less), this
            // large value is kept as the result, so ">" tests pass and "<" tests fail.
            dPercentage = 1000000;
            if( iDenom > 0)
                dPercentage = (decimal)iNum/(decimal)iDenom;
            
            switch (test) {
                // The range is exclusive at both ends: with bounds 50 and 100, exactly 50 or 100
                // fails.
                case 0: return (dPercentage > value && dPercentage < value1);
                case 1: return (dPercentage > value);
                case 2: return (dPercentage >= value);
                case 3: return (dPercentage < value);
                case 4: return (dPercentage <= value);
                default: return false;
            }
        }
    }
}
