/*
 * Holds the PlayerHand records for everyone in a hand history and answers lookups by list
 * position, by name and by seat number. GetNextSeat walks the seats through GetPlayerAtSeat, and
 * the dealt-cards count is worked out lazily from the same list.
 */
using System;
using System.Collections.Generic;

namespace IxreTro
{
    public class Players
    {
        public List<PlayerHand> Player
        {
            get { return player; }
            set { player = value; }
        }
        private List<PlayerHand> player = new List<PlayerHand>();   // all players present in hand history

        public int PlayersDealtCardsCount
        {
            get {
                // Zero means the count has not been taken yet, so the list is scanned. Once the
                // count is positive, the stored value is returned without a rescan.
                if (playersDealtCardsCount > 0)
                    return playersDealtCardsCount;
                else
                {
                    foreach (PlayerHand p in player)
                    { 
                        if(p.PlayedHand)
                            playersDealtCardsCount++;
                    }
                    return playersDealtCardsCount;
                }
            }
        }
        private int playersDealtCardsCount = 0;

        public int PlayerCount
        {
            get { return player.Count; }
        }

        public PlayerHand this[int index]
        {
            get { return player[index]; }
            set { player[index] = value; }
        }

        public List<string> GetAllNames()
        {
            List<string> playerNames = new List<string>();

            foreach (PlayerHand p in player)
            {
                playerNames.Add(p.PlayerName);
            }

            return playerNames;
        }

        public PlayerHand this[string PlayerName]
        {
            get
            {
                // The argument is trimmed, and both sides are upper-cased for the comparison, so "
                // ace" matches "ACE ". The first matching player wins.
                PlayerName = PlayerName.Trim();

                for (int i = 0; i < PlayerCount; i++)
                {
                    if (player[i].PlayerName.ToUpper().Trim() == PlayerName.ToUpper())
                    {
                        return player[i];
                    }
                }
                // An unknown name throws instead of returning null, unlike GetPlayerAtSeat.
                throw new IndexOutOfRangeException();
            }
        }

        // Return the seat number of the player that is next up.  As such, check for an actual player at that seat, returning zero if not found
        public int GetNextSeat(int CurrentSeat)
        {
            // Checks the ten seats after CurrentSeat, wrapping past 10 back to 1. Starting from
            // seat 9, the order is 10, then 1 up to 9, so the current seat is checked last.
            for (int i = CurrentSeat + 1; i < CurrentSeat + 11; i++)
            {
                int seat = i;
                if (i > 10)
                    seat = i - 10;

                if (GetPlayerAtSeat(seat) != null)
                    return seat;
            }

            return 0;
        }

        public PlayerHand GetPlayerAtSeat(int SeatNumber)
        {
            foreach (PlayerHand p in player)
            {
                // Returns the first player whose seat matches, or null when the seat is empty.
                if (p.SeatNumber == SeatNumber)
                    return p;
            }

            return null;
        }
    }
}
