/*
 * Dialog for choosing one player's action in a custom hand, with the window acting as its own
 * binding source. AllowableActions works out the legal choices from the player's position, stack,
 * the blinds, the ante and the actions of the players listed before this one. Each change to
 * SelectedPlayerAction runs UpdateRaiseControl, which sets or clears the raise range. Each
 * property setter raises PropertyChanged so the bound controls refresh. After OK sets DialogResult
 * to true, the caller reads SelectedPlayerAction and RaiseAmount.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using BelteLin.Infrastructure.Enums.Services.Poker;
using System.ComponentModel;

namespace BelteLin.Modules.UI.BradeBex.CustomHand
{
	/// <summary>
	/// Interaction logic for PlayerActionSelectorWindow.xaml
	/// </summary>
	public partial class PlayerActionSelectorWindow : Window, INotifyPropertyChanged
	{
		CustomHandViewModel viewModel;

		PlayerInfo selectedPlayer;

		/// <summary>
		/// Call is only the starting value; the constructor replaces it with the player's current
		/// action.
		/// </summary>
		PlayerActionType selectedPlayerAction = PlayerActionType.Call;

		bool raiseAmountEnabled = false;
		int raiseAmount;
		int minRaiseAmount;
		int maxRaiseAmount;
		int raiseIncrement;


		public PlayerActionSelectorWindow(int playerIndex, CustomHandViewModel viewModel)
		{
			// playerIndex must be a valid index into viewModel.Players.
			this.selectedPlayer = viewModel.Players[playerIndex];
			this.viewModel = viewModel;
			this.InitializeComponent();
			this.DataContext = this;
			this.Title = selectedPlayer.Name + " Action";
			// Assigned through the property so that the raise controls match the player's existing
			// action.
			this.SelectedPlayerAction = this.selectedPlayer.Action;
			this.UpdateRaiseControl();
		}

		public PlayerActionType[] AllowableActions
		{
			get
			{
				List<PlayerActionType> allowableActions = new List<PlayerActionType>();
				int amountToCall = this.AmountToCall;
				int lastBetAmount = this.LastBetAmount;
				// Small blind: a stack no larger than blind plus ante allows only AllIn. Otherwise
				// Call and Fold are allowed, Raise if the chips left after AmountPosted exceed the
				// last raise size, and Check if the small blind covers the amount to call.
				if ("SB" == this.selectedPlayer.Position)
				{
					if (this.selectedPlayer.Stack <= this.viewModel.SmallBlind + this.viewModel.Ante)
					{
						allowableActions.Add(PlayerActionType.AllIn);
					}
					else
					{
						allowableActions.Add(PlayerActionType.Call);
						allowableActions.Add(PlayerActionType.Fold);
						if (this.selectedPlayer.Stack - this.selectedPlayer.AmountPosted > lastBetAmount)
						{
							allowableActions.Add(PlayerActionType.Raise);
						}
						if (this.viewModel.SmallBlind >= amountToCall)
						{
							allowableActions.Add(PlayerActionType.Check);
						}
					}
				}
				else if (this.selectedPlayer.Stack <= this.viewModel.Ante)
				{
					allowableActions.Add(PlayerActionType.AllIn);
				}
				else
				{
					allowableActions.Add(PlayerActionType.Call);
					allowableActions.Add(PlayerActionType.Fold);
					if (this.selectedPlayer.Stack - this.selectedPlayer.AmountPosted > lastBetAmount)
					{
						allowableActions.Add(PlayerActionType.Raise);
					}
					if ("BB" == this.selectedPlayer.Position && this.viewModel.BigBlind >= amountToCall)
					{
						allowableActions.Add(PlayerActionType.Check);
					}
				}
				return allowableActions.ToArray();
			}
		}

		public PlayerActionType SelectedPlayerAction
		{
			get
			{
				return this.selectedPlayerAction;
			}

			set
			{
				this.selectedPlayerAction = value;
				this.UpdateRaiseControl();
				this.RaisePropertyChanged("SelectedPlayerAction");
			}
		}

		public bool RaiseAmountEnabled
		{
			get
			{
				return this.raiseAmountEnabled;
			}

			set
			{
				this.raiseAmountEnabled = value;
				this.RaisePropertyChanged("RaiseAmountEnabled");
			}
		}

		public int RaiseAmount
		{
			get
			{
				return this.raiseAmount;
			}

			set
			{
				this.raiseAmount = value;
				this.RaisePropertyChanged("RaiseAmount");
			}
		}

		public int MinRaiseAmount
		{
			get
			{
				return this.minRaiseAmount;
			}

			set
			{
				this.minRaiseAmount = value;
				this.RaisePropertyChanged("MinRaiseAmount");
			}
		}

		public int MaxRaiseAmount
		{
			get
			{
				return this.maxRaiseAmount;
			}

			set
			{
				this.maxRaiseAmount = value;
				this.RaisePropertyChanged("MaxRaiseAmount");
			}
		}

		public int RaiseIncrement
		{
			get
			{
				return this.raiseIncrement;
			}

			set
			{
				this.raiseIncrement = value;
				this.RaisePropertyChanged("RaiseIncrement");
			}
		}

		/// <summary>
		/// Largest ActionAmount among the players before the selected one, with the big blind as
		/// the floor. Example: BB 100 and earlier actions 0, 300, 900 give 900.
		/// </summary>
		private int AmountToCall
		{
			get
			{
				int callAmount = this.viewModel.BigBlind;
				foreach (PlayerInfo player in this.viewModel.Players)
				{
					// Players are matched by name, and the scan stops at the first match. If no
					// name matches, every player is counted.
					if (player.Name == this.selectedPlayer.Name)
					{
						break;
					}
					if (callAmount < player.ActionAmount)
					{
						callAmount = player.ActionAmount;
					}
				}
				return callAmount;
			}
		}

		/// <summary>
		/// Despite its name, this returns the size of the last raise, not the bet total. Example:
		/// BB 100 and earlier actions 300 then 900 give raise sizes 200 then 600, so it returns
		/// 600. If nobody went above the big blind, it returns 0.
		/// </summary>
		private int LastBetAmount
		{
			get
			{
				int lastBetAmount = this.viewModel.BigBlind;
				int lastRaiseSize = 0;
				foreach (PlayerInfo player in this.viewModel.Players)
				{
					if (player.Name == this.selectedPlayer.Name)
					{
						break;
					}
					if (lastBetAmount < player.ActionAmount)
					{
						lastRaiseSize = player.ActionAmount - lastBetAmount;
						lastBetAmount = player.ActionAmount;
					}
				}
				return lastRaiseSize;
			}
		}

		private void UpdateRaiseControl()
		{
			if (PlayerActionType.Raise == this.selectedPlayerAction)
			{
				// The minimum is the amount to call plus the big blind or the last raise size,
				// whichever is larger. The maximum is what remains after AmountPosted, and the step
				// is one big blind.
				this.MinRaiseAmount = this.AmountToCall + Math.Max(this.viewModel.BigBlind, this.LastBetAmount);
				// The amount starts at the minimum, or at the player's existing ActionAmount if
				// that is larger. Example: call 900, last raise 600, BB 100 give a minimum of 900
				// + 600 = 1500.
				this.RaiseAmount = Math.Max(this.MinRaiseAmount, selectedPlayer.ActionAmount);
				this.MaxRaiseAmount = this.selectedPlayer.Stack - this.selectedPlayer.AmountPosted;
				this.RaiseIncrement = this.viewModel.BigBlind;
				this.RaiseAmountEnabled = true;
			}
			else
			{
				// Any action other than Raise resets the amount to 0 and disables the raise input.
				this.RaiseAmount = 0;
				this.RaiseAmountEnabled = false;
			}
		}

		public event PropertyChangedEventHandler PropertyChanged;

		protected virtual void RaisePropertyChanged(string propertyName)
		{
			if (this.PropertyChanged != null)
			{
				this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
			}
		}

		private void okButton_Click(object sender, RoutedEventArgs e)
		{
			this.DialogResult = true;
		}
	}
}
