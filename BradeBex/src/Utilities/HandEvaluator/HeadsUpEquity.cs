/*
 * Holds one result: pocket strings in a list created on first read, plus win and tie percentages
 * that only code in this assembly can set.
 */
using System.Collections.Generic;

namespace BradeBex.Utilities.HandEvaluator
{
    public class HeadsUpEquity
    {
        private List<string> pockets;

        public HeadsUpEquity()
        {
        }

        /// <summary>
        /// Copies the entries of the given list, so later changes to the caller's list do not
        /// affect this one.
        /// </summary>
        public HeadsUpEquity(List<string> pockets)
        {
            Pockets.AddRange(pockets);
        }

        public List<string> Pockets
        {
            get
            {
                if (pockets == null)
                {
                    pockets = new List<string>();
                }

                return pockets;
            }
        }

        public double WinPercent { get; internal set; }

        public double TiePercent { get; internal set; }
    }
}
