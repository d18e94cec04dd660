/*
 * Collects PlayerHand records and rolls them up into wagered and won totals, plus counts of hands
 * played, VPIP hands and PFR hands. The totals change only when GetStats runs, so callers add
 * hands with AddPlayerHand and then call GetStats before reading any property.
 */
using System.Collections.Generic;

namespace IxreTro
{
    public class PlayerHandCollection
    {
        public decimal TotalAmountWagered
        {
            get { return totalAmountWagered; }
        }
        private decimal totalAmountWagered = 0;

        public decimal TotalAmountWon
        {
            get { return totalAmountWon; }
        }
        private decimal totalAmountWon = 0;

        public int HandsPlayed
        {
            get { return handsPlayed; }
        }
        private int handsPlayed = 0;

        public int HandsVPIP
        {
            get { return handsVPIP; }
        }
        private int handsVPIP = 0;

        public int HandsPFR
        {
            get { return handsPFR; }
        }
        private int handsPFR = 0;

        public decimal NetAmountWon
        {
            // This uses the totals from the last GetStats call. For example, 10 wagered and 25 won
            // gives 15.
            get { return totalAmountWon - totalAmountWagered; }
        }

        private List<PlayerHand> playerHands = new List<PlayerHand>();
        public void AddPlayerHand(PlayerHand NewPlayerHand)
        {
            playerHands.Add(NewPlayerHand);
        }

        /// <summary>
        /// Resets the running totals and recounts every hand collected so far.
        /// </summary>
        public void GetStats()
        {
            // Clearing first lets GetStats run again without counting any hand twice.
            totalAmountWagered = 0;
            totalAmountWon = 0;
            handsPlayed = 0;
            handsVPIP = 0;
            handsPFR = 0;

            foreach (PlayerHand ph in playerHands)
            {
                totalAmountWagered += ph.AmountWagered;
                totalAmountWon += ph.AmountWon;

                // Only hands with PlayedHand set are counted here, while the wagered and won
                // amounts above are summed for every hand.
                if (ph.PlayedHand)
                    handsPlayed++;

                if (ph.VPIP)
                    handsVPIP++;

                if (ph.PFR)
                    handsPFR++;
            }
        }
        
    }
}
