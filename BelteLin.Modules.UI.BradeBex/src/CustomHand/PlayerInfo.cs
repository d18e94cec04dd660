using System;
using System.Collections.Generic;
using BelteLin.Infrastructure.Enums.Services.Poker;

namespace BelteLin.Modules.UI.BradeBex.CustomHand
{
    /// <summary>
    /// Represents a hand played by a player for the Custom Hand Editor.
    /// </summary>
    public class PlayerInfo
    {
        #region Public Properties

        /// <summary>
        /// Gets or sets the seat number of the player.
        /// </summary>
        public Int32 Seat
        {
            get;
            set;
        }

        /// <summary>
        /// Gets or sets the player's name.
        /// </summary>
        public String Name
        {
            get;
            set;
        }

        /// <summary>
        /// Gets or sets the player's position (BN, CO, etc.).
        /// </summary>
        public String Position
        {
            get;
            set;
        }

        /// <summary>
        /// Gets or sets the player's stack (in chips).
        /// </summary>
        public Int32 Stack
        {
            get;
            set;
        }

        /// <summary>
        /// Gets or sets the amount of the ante that the player posted in the hand (in chips).
        /// </summary>
        public Int32 Ante
        {
            get;
            set;
        }

        /// <summary>
        /// Gets or sets the amount of small blind that the player posted in the hand (in chips).
        /// </summary>
        public Int32 SmallBlind
        {
            get;
            set;
        }

        /// <summary>
        /// Gets or sets the amount of the big blind that the player posted in the hand (in chips).
        /// </summary>
        public Int32 BigBlind
        {
            get;
            set;
        }

        /// <summary>
        /// Gets the total amount that the player posted in the pot before the preflop action, including ante, small blind and big blind (in chips).
        /// </summary>
        public Int32 AmountPosted
        {
            get
            {
                // Sum of all forced posts; a player normally has only one of SmallBlind or
                // BigBlind set, plus any ante.
                return this.BigBlind + this.SmallBlind + this.Ante;
            }
        }

        /// <summary>
        /// Gets or sets the player's hole cards.
        /// </summary>
        public String HoleCards
        {
            get;
            set;
        }

        /// <summary>
        /// Gets or sets the player's action.
        /// </summary>
        public PlayerActionType Action
        {
            get;
            set;
        }

        /// <summary>
        /// Gets or sets the amount the player raised (in chips).
        /// </summary>
        public Int32 ActionAmount
        {
            get;
            set;
        }

        /// <summary>
        /// Gets a string describing the player's action, which in most cases will be the same as the value of PlayerInfo.Action, but
        /// if the player raised it will include the raise amount.
        /// </summary>
        public String ActionDescription
        {
            get
            {
                // No action yet shows as an empty cell in the Action column, not as "None".
                if (PlayerActionType.None == this.Action)
                {
                    return String.Empty;
                }

                // Base part is just the PlayerAction enum as a string
                String retString = this.Action.ToString();

                // If a raise, append amount of raise
                if (PlayerActionType.Raise == this.Action && 0 < this.ActionAmount)
                {
                    retString += " " + this.ActionAmount.ToString();
                }

                return retString;
            }
        }

        #endregion

        #region Public Methods

        /// <summary>
        /// Debug-style summary; zero blinds, ante and amount and empty strings are left out, e.g.
        /// "3: Bob(BN): Stack=1500,SB=10,Cards=AhKd,Action=Raise 300".
        /// </summary>
        public override String ToString()
        {
            String retString = this.Seat.ToString() + ": " + this.Name;

            if (false == String.IsNullOrEmpty(this.Position))
            {
                retString += "(" + this.Position + ")";
            }

            retString += ": Stack=" + this.Stack.ToString();

            if (0 < this.SmallBlind)
            {
                retString += ",SB=" + this.SmallBlind.ToString();
            }

            if (0 < this.BigBlind)
            {
                retString += ",BB=" + this.BigBlind.ToString();
            }

            if (0 < this.Ante)
            {
                retString += ",ante=" + this.Ante.ToString();
            }

            if (false == String.IsNullOrEmpty(this.HoleCards))
            {
                retString += ",Cards=" + this.HoleCards;
            }

            if (PlayerActionType.None != this.Action)
            {
                retString += ",Action=" + this.Action.ToString();
            }

            // Unlike ActionDescription, the amount is appended for any action when positive, not
            // only for raises.
            if (0 < this.ActionAmount)
            {
                retString += " " + this.ActionAmount.ToString();
            }

            return retString;
        }
        #endregion
    }
}
