/*
 * Holds one player's results in a tourney, keeping values stated by imported data apart from
 * calculated ones. Stated values start at -1 position, 0 winnings and a null ended flag. The Saved
 * properties return the stated value when it is set and fall back to the calculated one otherwise.
 * Instances come from a row of the table Tourney's DataTable constructor reads, or are filled
 * through properties.
 */
using System;
using System.Data;

namespace IxreTro
{
    public class TourneyPlayer
    {
        /// <summary>
        /// CalculatedFinishPosition reads this back reference; neither constructor sets it, so it
        /// must be assigned before that getter is used.
        /// </summary>
        private Tourney theTourney;
        private String playerName;

        private int statedFinishPosition = -1;
        private int calculatedFinishPosition = -1;
        private int statedRebuyAmounts = 0;
        private int statedICMWinnings = 0;
        private int statedWinnings = 0;
        private int calculatedWinnings = 0;
        private DateTime firstHandTimeStamp;
        private DateTime lastHandTimeStamp;
        private int rebuyAmounts = 0;
        private bool calculatedTourneyEnded=false;
        private Nullable<Boolean> statedTourneyEnded=null;
        private int player_id = 0;
        private int currency_id = 1;

        public Tourney TheTourney
        {
            get { return theTourney; }
            set { theTourney = value; }
        }

        public String PlayerName
        {
            get { return playerName; }
            set { playerName = value; }
        }

        //SavedFinishPosition - returns Calculated Finish Position if Tourney Doesn't state one            
        public int SavedFinishPosition
        {
            get 
            {
                // The stated position wins unless it is the -1 default; Convert.ToInt16 throws
                // OverflowException for a position outside the Int16 range.
                if (statedFinishPosition != -1) return Convert.ToInt16(statedFinishPosition);
                else return calculatedFinishPosition;
            }
        }

        public int SavedWinnings
        {
            get 
            {
                // A stated winnings of 0 counts as unset, so a player whose stated winnings are 0
                // reports calculatedWinnings.
                if (statedWinnings != 0) return statedWinnings;
                else return calculatedWinnings;
            }
        }

        public Boolean SavedTourneyEnded
        {
            get
            {
                // Null means no stated flag, so the calculated one is used.
                if (statedTourneyEnded!=null) return Convert.ToBoolean(statedTourneyEnded);
                else return calculatedTourneyEnded;
            }
        }

        //Stated Finish Position
        public int StatedFinishPosition
        {
            get { return statedFinishPosition; }
            set { statedFinishPosition = value; }
        }

        //Calculated FinishPosition - always returns 0 if the tourney has more than 10 players
        public int CalculatedFinishPosition
        {
            get 
            {
                // More than ten players in TheTourney makes this read 0 whatever is stored;
                // SavedFinishPosition still reads the stored field directly.
                if (TheTourney.TourneyPlayers.Count > 10) return 0;
                else return calculatedFinishPosition; 
            }
            set { calculatedFinishPosition = value; }
        }

        public int StatedRebuyAmounts
        {
            get { return statedRebuyAmounts; }
            set { statedRebuyAmounts = value; }
        }

        public int StatedICMWinnings
        {
            get { return statedICMWinnings; }
            set { statedICMWinnings = value; }
        }

        public int StatedWinnings
        {
            get { return statedWinnings; }
            set { statedWinnings = value; }
        }

        public int CalculatedWinnings
        {
            get { return calculatedWinnings; }
            set { calculatedWinnings = value; }
        }

        public DateTime FirstHandTimeStamp
        {
            get 
            { 
                return firstHandTimeStamp; 
            }
            set { firstHandTimeStamp = value; }
        }

        public DateTime LastHandTimeStamp
        {
            get 
            { 
                return lastHandTimeStamp; 
            }
            set { lastHandTimeStamp = value; }
        }

        public int RebuyAmounts
        {
            get { return rebuyAmounts; }
            set { rebuyAmounts = value; }
        }

        public Boolean CalculatedTourneyEnded
        {
            get { return calculatedTourneyEnded; }
            set { calculatedTourneyEnded = value; }
        }

        public Nullable<Boolean> StatedTourneyEnded
        {
            get { return statedTourneyEnded; }
            set { statedTourneyEnded = value; }
        }

        public int Player_id
        {
            get { return player_id; }
            set { player_id = value; }
        }

        public int Currency_id
        {
            get { return currency_id; }
            set { currency_id = value; }
        }

        public TourneyPlayer() { }

        public TourneyPlayer(DataRow DR)
        {
            // Every column is parsed from text, so a missing column or unparsable value throws;
            // TheTourney, PlayerName and the calculated fields keep their defaults.
            firstHandTimeStamp = DateTime.Parse(DR["FirstHandTimeStamp"].ToString());
            lastHandTimeStamp = DateTime.Parse(DR["LastHandTimeStamp"].ToString());
            statedFinishPosition = int.Parse(DR["FinishPosition"].ToString());
            statedTourneyEnded = Boolean.Parse(DR["Tourney_Ended"].ToString());
            statedWinnings = int.Parse(DR["Winnings"].ToString());
            rebuyAmounts = int.Parse(DR["RebuyAmount"].ToString());
            player_id = int.Parse(DR["Player_ID"].ToString());
            currency_id = int.Parse(DR["Currency_ID"].ToString());
        }
    }
}
