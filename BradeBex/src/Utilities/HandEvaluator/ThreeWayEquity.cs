/*
 * Holds a three-way result: the pocket strings plus win, tie and side-pot percentages. The list
 * and each array are created on first read, so the getters never return null. There are no setters
 * for them, so code filling in a result writes into the returned list and arrays in place.
 */
using System.Collections.Generic;

namespace BradeBex.Utilities.HandEvaluator
{
    public class ThreeWayEquity
    {
        private List<string> pockets;
        private double[] tiePercents;
        private double[] sidePotWinPercents;
        private double[] sidePotTiePercents;

        public ThreeWayEquity()
        {
        }

        public ThreeWayEquity(List<string> pockets)
        {
            // Copies the entries of the given list rather than keeping the caller's list.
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

        /// <summary>
        /// Fixed at three entries, all zero until written through the returned array.
        /// </summary>
        public double[] TiePercents
        {
            get
            {
                if (tiePercents == null)
                {
                    tiePercents = new double[3] {0, 0, 0};
                }

                return tiePercents;
            }
        }

        /// <summary>
        /// Side-pot wins and side-pot ties each have exactly two entries, zeroed on first access
        /// and filled through the returned arrays.
        /// </summary>
        public double[] SidePotWinPercents
        {
            get
            {
                if (sidePotWinPercents == null)
                {
                    sidePotWinPercents = new double[2] {0, 0};
                }

                return sidePotWinPercents;
            }
        }

        public double[] SidePotTiePercents
        {
            get
            {
                if (sidePotTiePercents == null)
                {
                    sidePotTiePercents = new double[2] {0, 0};
                }

                return sidePotTiePercents;
            }
        }
    }
}
