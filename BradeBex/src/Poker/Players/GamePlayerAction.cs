/*
 * Represents one player's action in a hand: its type, street and chip amount, plus stack figures
 * derived from the player's stack and the game's per-street action lists. The constructors store
 * the action. The stack properties turn its Amount into stacks and per-street commitments. The
 * lookups scan Game.Actions for the current street in order and usually stop at this action, so
 * results depend on where it sits in that list. Validate uses those lookups to rewrite ActionType
 * and Amount (call to check, bet to raise, raise or bet to push). ToElement writes the outcome as
 * XML.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.Xml;
using System.IO;
using BradeBex.Interfaces.Poker;

namespace BradeBex.Poker.Players
{
    public class GamePlayerAction : AbstractPlayerAction
    {
        private String _playerName = String.Empty;
        public GamePlayerAction(IPlayer player)
            :this(player, ActionType.None, 0, Street.PreFlop)
        {
        }

        public GamePlayerAction(IPlayer player, ActionType actionType, int amount, Street street)
            : base(player, actionType, amount, street)
        {
			// ActionType is tested as bit flags, so a check or fold carries no chips whatever
			// amount is passed; for example (player, Fold, 50, Flop) stores Amount 0.
			if( ActionType.Check == (ActionType.Check & actionType) ||
				ActionType.Fold == (ActionType.Fold & actionType))
			{
				Amount = 0;
			}
			else
			{
				Amount = amount;
			}
        }

        /// <summary>
        /// Copies type, amount and street from another action but binds them to the given player,
        /// and the check/fold zeroing applies again.
        /// </summary>
        public GamePlayerAction(IPlayer player, IPlayerAction src)
            :this(player, src.ActionType, src.Amount, src.Street)
        {
        }
		#region Helper fields

        #endregion

		#region Utility properties and methods
        /// <summary>
        /// Chips committed on this street: the starting stack of this player's first action on the
        /// street minus this action's stack. For example, 900 at the first action and 700 now gives
        /// 200. Player.Stack is used when no earlier action is found.
        /// </summary>
        public override int StreetAmount
        {
            get
            {
                IPlayerAction first = this.MyFirstActionThisStreet;
                return (null != first ? first.StartingStack : Player.Stack) - CurrentStack;
            }
        }
        /// <summary>
        /// Measured from Player.Stack, so the ante is included. With stack 1000, ante 10 and a bet
        /// of 100: 990 starting, 890 current, 110 total.
        /// </summary>
        public override int TotalAmount
        {
            get
            {
                return Player.Stack - CurrentStack;
            }
        }
        /// <summary>
        /// Stack left after the ante, or 0 when there is no player or the stack cannot cover the
        /// ante.
        /// </summary>
        public override int StartingStack
        {
            get
            {
                if (null == Player || Player.Stack < Player.Ante)
                {
                    return 0;
                }
                return Player.Stack - Player.Ante;
            }
        }
        /// <summary>
        /// Collecting or returned chips add Amount. Any other action subtracts it, and an Amount
        /// above StartingStack leaves the stack at 0 rather than negative.
        /// </summary>
        public override int CurrentStack
        {
            get
            {
                int stack = 0;

                if (ActionType.CollectChips == (ActionType.CollectChips & ActionType) ||
                    ActionType.ReturnChips == (ActionType.ReturnChips & ActionType))
                {
					stack = this.StartingStack + this.Amount;
                }
				else if(this.StartingStack >= this.Amount)
				{
					stack = this.StartingStack - this.Amount;
				}
                return stack;
            }
        }

        //Returns the player's starting stack OR the Maximum previous Player's Starting Stack we could not lose because he would have gone all-in
        private int EffectiveStartingStack
        {
            get
            {
				// Before reaching this action, the largest StartingStack of earlier player actions
				// counts, unless this action carries the Check flag. After it, only actions
				// flagged Player count. The result is capped at our own StartingStack. Earlier
				// stacks of 80 against our 990 give 80.
				bool foundMyAction = false;
                int   stack = 0;

                List<IAction> actions = this.Game.Actions[(int)this.Street];
                for (int i = 0; i < actions.Count; i++)
                {
					if( actions[i] is IPlayerAction )
					{
						IPlayerAction act = actions[i] as IPlayerAction;
						if( foundMyAction )
						{
							//this action is AFTER mine so we only need to consider amount commits
							if (ActionType.Player == (ActionType.Player & act.ActionType) && stack < act.StartingStack)
							{
								stack = act.StartingStack;
							}
						}
						else if(act == this)
						{
							foundMyAction = true;
						}
                        else if (ActionType.Check != (ActionType.Check & ActionType) && stack < act.StartingStack)
						{
							stack = act.StartingStack;
						}
					}
                }

                return stack < this.StartingStack ? stack : this.StartingStack;
            }
        }

		/// <summary>
		/// Amount of the biggest previous playeraction to base our Amount on
		/// </summary>
        private int MaxPreviousPlayerActionAmount
        {
            get
            {
                IPlayerAction prevAction = this.MaxPreviousPlayerAction;
                return null != prevAction ? prevAction.StreetAmount : 0;
            }
        }
		/// <summary>
		/// PlayerAction with the most amount to base our Amount on
		/// </summary>
        public override IPlayerAction MaxPreviousPlayerAction
        {
            // Scans the street only up to this action and keeps the first action with the strictly
            // largest StreetAmount, so ties keep the earlier one. The result is null when no
            // earlier action committed chips.
            get
            {
                int amount = 0;
                IPlayerAction action = null;
                List<IAction> list = this.Game.Actions[(int)Street];
                for (int i = 0; i < list.Count; i++)
                {
                    if (list[i] is IPlayerAction)
                    {
						IPlayerAction act = (list[i] as IPlayerAction);
						if (act == this)
                        {
                            break;
                        }

                        if (amount < act.StreetAmount)
                        {
                            action = act;
                            amount = act.StreetAmount;
                        }
                    }
                }
                return action;
            }
        }

        private int AmountToCall
        {
            get
            {
                return 0;
            }
        }

		/// <summary>
		/// Returns IPlayerAction that belongs to the same iPlayer as us PRIOR to this one (not till the end of the round
		/// </summary>
        public IPlayerAction MyPreviousAction
		{
			get
			{
				IPlayerAction myPreviousAction = null;

				// Walks back from this street toward PreFlop and returns the nearest street's
				// latest earlier action by the same player.
				for (Street street = this.Street; (int)Street.PreFlop <= (int)street; street--)
				{
					myPreviousAction = GetMyPreviousAction(street);
					if(null != myPreviousAction)
					{
						break;
					}
				}
				return myPreviousAction;
			}
		}
		/// <summary>
		/// Returns the player's last action before this one in the street's list. If this action is
		/// not in the list, it returns the last one on the whole street. Indexes below PreFlop give
		/// null.
		/// </summary>
		private IPlayerAction GetMyPreviousAction(Street street)
		{
			int index = (int)street;
			if((int)Street.PreFlop > index)
			{
				return null;
			}
			IPlayerAction myPreviousAction = null;
            for (int i = 0; i < Game.Actions[index].Count; i++)
            {
                IAction action = Game.Actions[index][i];
				if( action == this )
				{
					break;
				}
				if(action is IPlayerAction && ((IPlayerAction)action).Player == this.Player )
				{
					myPreviousAction = ((IPlayerAction)action);
				}
            }
			return myPreviousAction;
		}

		/// <summary>
		/// The scan does not stop at this action, so the result can be this action itself.
		/// StreetAmount then measures from its own starting stack.
		/// </summary>
		private IPlayerAction MyFirstActionThisStreet
		{
			get
			{
				IPlayerAction firstAction = null;
				List<IAction> list = this.Game.Actions[(int)this.Street];
                for (int i = 0; i < list.Count; i++)
                {
                    IAction action = list[i];
                    if (action is IPlayerAction && ((IPlayerAction)action).Player == this.Player)
                    {
						firstAction = ((IPlayerAction)action);
						break;
                    }
                }
				return firstAction;
			}
		}

		/// <summary>
		/// Checks actions to ensure they don't exceed limits, promote check to call if possible and gets called just prior to AddAction
		/// </summary>
		public void Validate()
		{
			if( ActionType.Check == (ActionType.Check & this.ActionType) )
			{
				int maxPreviousAmount = this.MaxPreviousPlayerActionAmount;
				IPlayerAction prevAction = this.GetMyPreviousAction(this.Street);
				if( 0 >= this.StartingStack )
				{
					this.ActionType = ActionType.Check;
				}
				Amount = 0;
			}
			// The call target is the largest earlier commitment. Preflop it is raised to at least
			// the big blind, then capped at EffectiveStartingStack. For example, no prior chips, a
			// big blind of 20 and an effective stack of 500 give a target of 20.
			if(ActionType.Call == (ActionType.Call & this.ActionType))
			{
				int maxPrevPlayerActionAmount = this.MaxPreviousPlayerActionAmount;
				if( (int)Street.PreFlop == (int)Street && maxPrevPlayerActionAmount < this.Game.BigBlind )
				{
					maxPrevPlayerActionAmount = this.Game.BigBlind;
					//can't bet more than the effective strating stack of the max playeraction e.g can't call 100 if the starting stack we could call is 80
					int effectiveStartingStack = this.EffectiveStartingStack;
					if (maxPrevPlayerActionAmount > effectiveStartingStack)
					{
						maxPrevPlayerActionAmount = effectiveStartingStack;
					}
				}
				IPlayerAction prevAct = this.GetMyPreviousAction(this.Street);
				int amountAlreadyCalled = null != prevAct ? prevAct.StreetAmount : 0;
				// Chips this player already put in on the street cover the target, so the call
				// becomes a check that moves no chips.
				if (amountAlreadyCalled >= maxPrevPlayerActionAmount)
				{
					ActionType = ActionType.Check;
					if (this.Amount + this.StartingStack > maxPrevPlayerActionAmount)
					{
						this.Amount = 0;
					}
					else
						this.Amount = 0;
				}
				else if ( this.Amount < maxPrevPlayerActionAmount )
				{
					// The call pays only the shortfall, or the whole stack if it cannot be
					// covered. With a target of 100 and 30 already in, a 500 stack gives 70 and a
					// 50 stack gives 50.
					if (maxPrevPlayerActionAmount < this.StartingStack + amountAlreadyCalled)
					{
						this.Amount = maxPrevPlayerActionAmount - amountAlreadyCalled;
					}
					else
						this.Amount = this.StartingStack;
				}
				else if (this.Amount + amountAlreadyCalled> maxPrevPlayerActionAmount)
				{
					// An oversized call is trimmed to the shortfall. For example, Amount 150 with
					// 30 in and a target of 100 becomes 70.
					this.Amount = maxPrevPlayerActionAmount - amountAlreadyCalled;
				}
			}
			// A bet that lifts this street's total above an existing commitment is really a raise.
			// It becomes a push when it takes the whole stack.
			if(ActionType.Bet == (ActionType.Bet & this.ActionType))
			{
				int maxPrevPlayerActionAmount = this.MaxPreviousPlayerActionAmount;
				if( 0 < maxPrevPlayerActionAmount && this.StreetAmount > maxPrevPlayerActionAmount)
				{
					this.ActionType = ActionType.Raise;
					if (this.Amount >= this.StartingStack)
					{
						this.Amount = this.StartingStack;
						this.ActionType = ActionType.Push;
					}
				}
			}
			if( ActionType.Raise == (ActionType.Raise & this.ActionType) )
			{
				// Extra flags are stripped to a plain Raise before the push test, which may
				// replace it.
				this.ActionType = ActionType.Raise;
				var myPrevAct = this.GetMyPreviousAction(this.Street);
				// A raise that, with what the player already has in on this street, takes his whole
				// stack is a push.
				if (this.Amount + (null != myPrevAct ? myPrevAct.StreetAmount : 0) >= this.StartingStack)
				{
					this.ActionType = ActionType.Push;
					this.Amount = this.StartingStack;
				}
				//if I already called then we only need the difference in chips to cover the amount so far
				else if (null != myPrevAct)
				{
					this.Amount -= myPrevAct.StreetAmount;
				}
			}

			// A push that asks for at least the stack is clamped to exactly StartingStack.
			if( ActionType.Push == (ActionType.Push & ActionType) && this.Amount >= this.StartingStack )
			{
				this.ActionType = ActionType.Push;
				this.Amount = this.StartingStack;
			}


			// A bring-in commits the whole starting stack. If an earlier action already matches
			// the resulting street amount, it is recorded as a call.
			if( ActionType.BringIn == (ActionType.BringIn & ActionType) )
			{
				int maxPrevPlayerActionAmount = this.MaxPreviousPlayerActionAmount;
				this.Amount = this.StartingStack;
				if (maxPrevPlayerActionAmount >= this.StreetAmount)
				{
					this.ActionType = ActionType.Call;
				}
			}
		}

		#endregion

		#region XML

		/// <summary>
		/// Member names are written verbatim via ToString as XML names, so renaming one changes the
		/// output format.
		/// </summary>
		enum Attr
		{
			amount,
			index,
			type
		}

		enum Elem
		{
			Action
		}

        /// <summary>
        /// The amount attribute appears only when StreetAmount is positive, so actions that moved
        /// no chips on the street omit it.
        /// </summary>
        public XmlElement ToElement(XmlDocument doc)
        {
            XmlElement element = doc.CreateElement(Elem.Action.ToString());
            element.SetAttribute("playerID", Player.Name);
            element.SetAttribute(Attr.type.ToString(), this.ActionType.ToString());
            if (0 < StreetAmount)
            {
                element.SetAttribute(Attr.amount.ToString(), StreetAmount.ToString());
            }

            return element;
        }

		#endregion
		#region debug

		public void Dump(TextWriter writer, string prefix)
		{
            // Writes a single line: the prefix, the word Action, a fixed index and ToString.
            writer.WriteLine("{0}Action {1}: {2}", prefix, 0, this.ToString());
		}

		public void DumpToLog(String prefix)
		{
		}
		#endregion
	}
}
