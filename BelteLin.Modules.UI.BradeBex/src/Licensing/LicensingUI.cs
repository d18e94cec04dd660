/*
 * Wraps the license manager singleton in WPF dialogs for starting, extending and registering a
 * license. StartTrial, ExtendTrial and Register share one pattern: ask the user to confirm
 * contacting the server, call SW2LicenseManager, report the outcome in a message box, and publish
 * LicenseStateChangedEvent through EventAggregator. Each one logs and swallows exceptions, clears
 * the main window cursor on every exit, and returns true only for a Success result. They all share
 * the ConfigurationService.ShowConnectToServerConfirmation flag, which ConfirmConnectionToServer
 * can turn off for good.
 */
using System;
using System.Diagnostics;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using Microsoft.Practices.Composite.Presentation.Events;
using Unity;
using BradeBex.Interfaces.Utilities;
using BradeBex.Utilities;
using BelteLin.Infrastructure;
using static BelteLin.Infrastructure.Singletons;
using BelteLin.Modules.UI.BradeBex.Events;
using BelteLin.Modules.UI.BradeBex.Views;
using BelteLin.Infrastructure.Utilities;

namespace BelteLin.Modules.UI.BradeBex.Licensing
{
	static public class LicensingUI
	{
		/// <summary>
		/// Start trial
		/// </summary>
		static public bool StartTrial()
		{
			// Starting from Pending means that a declined confirmation or an exception makes the
			// method return false.
			SW2LicenseCommandResult result = SW2LicenseCommandResult.Pending;
			try
			{
				string message = "The SitNGo Wizard needs to connect to the license server to obtain a trial " +
				  "license. No information about you or your computer is transferred to or saved on the server. You " +
				  "must be connected to the internet.";

				// If the user declines, no server call is made and no message is shown.
				if (ConfirmConnectionToServer(message))
				{
					result = SW2LicenseManager.Instance.StartTrial();

					if (result == SW2LicenseCommandResult.Success)
					{
						// Subscribers hear about the new state only on success here, unlike
						// Register, which publishes on every outcome.
						EventAggregator.GetEvent<LicenseStateChangedEvent>().Publish(SW2LicenseManager.Instance.State);
						MessageBox.Show("You have " + SW2LicenseManager.Instance.ActiveDaysRemaining + " days remaining in your trial.", "Trial Status", MessageBoxButton.OK, MessageBoxImage.Information);
					}
					else
					{
						ShowErrorMessage(result);
					}
				}
			}
			catch (Exception ex)
			{
				// Only the exception message is logged, and the exception goes no further, so
				// callers just see false.
				HMLogger.Instance.Log(ex.Message);
			}
			finally
			{
				// This runs on every exit path, including after an exception, and clears the
				// cursor back to its default.
				ConfigurationService.MainWindow.Cursor = null;
			}
			return result == SW2LicenseCommandResult.Success;
		}

		/// <summary>
		/// Extend trial after the initial 30 day trial has expired.
		/// </summary>
		static public bool ExtendTrial()
		{
			SW2LicenseCommandResult result = SW2LicenseCommandResult.Pending;
			try
			{
				if (SW2LicenseState.Unknown == SW2LicenseManager.Instance.State)
				{
					// The return value of StartTrial is not kept, so result stays Pending and
					// ExtendTrial returns false even when this trial starts.
					StartTrial();
				}
				else if (SW2LicenseManager.Instance.State == SW2LicenseState.Expired)
				{
				  // The extension offer needs the trial to be more than 30 days past expiry and
				  // fewer than 3 trials used. For example, -31 days with a TrialCount of 2 offers
				  // it, while -10 days falls to the else-if. There, CheckForTrialExtension runs
				  // first, and the purchase question appears only when it returns false.
				  if (-30 > SW2LicenseManager.Instance.ActiveDaysRemaining && 3 > SW2LicenseManager.Instance.TrialCount)
				  {
					// Ask to extend the initial trial by 30 more days
					if (MessageBoxResult.Yes == MessageBox.Show("Your free trial has expired. However, you are eligible for a free trial extension." + Environment.NewLine + Environment.NewLine + "Would you like to extend your trial now?", "SitNGo Wizard Trial Status", MessageBoxButton.YesNo, MessageBoxImage.Information))
					{
					  MyLicense Activation = new MyLicense();
					  Activation.ShowDialog();
					}
				  }
				  else if (!CheckForTrialExtension() && MessageBoxResult.Yes == MessageBox.Show("Your 30 day free trial has expired. Would you like to purchase a license now?", "SitNGo Wizard Trial Status", MessageBoxButton.YesNo, MessageBoxImage.Information))
				  {
					// This opens a purchase page in the shell's default handler. It does not wait
					// for the purchase to finish.
					PurchaseLicense();
				  }

					// Whichever inner branch ran above, an Expired state always continues into
					// this trial request. States other than Unknown and Expired skip both blocks
					// and return false.
					string message = "The SitNGo Wizard needs to connect to the license server to obtain a trial " +
					  "license. No information about you or your computer is transferred to or saved on the server. You " +
					  "must be connected to the internet.";

					if (ConfirmConnectionToServer(message))
					{
						result = SW2LicenseManager.Instance.StartTrial();

						if (result == SW2LicenseCommandResult.Success)
						{
							EventAggregator.GetEvent<LicenseStateChangedEvent>().Publish(SW2LicenseManager.Instance.State);
						}
						else
						{
							ShowErrorMessage(result);
						}
					}
				}
			}
			catch (Exception ex)
			{
				HMLogger.Instance.Log(ex.Message);
			}
			finally
			{
				ConfigurationService.MainWindow.Cursor = null;
			}
			return result == SW2LicenseCommandResult.Success;
		}

		/// <summary>
		/// Register with the license server
		/// </summary>
		static public bool Register(string firstName, string lastName, string email, string activationCode)
		{
			SW2LicenseCommandResult result = SW2LicenseCommandResult.Pending;
			try
			{
				string message = "The SitNGo Wizard needs to connect to the license server to obtain a registered " +
				  "license. No information about you or your computer is transferred to or saved on the server. You " +
				  "must be connected to the internet.";

				if (ConfirmConnectionToServer(message))
				{
					// The result is logged before it is examined, so each registration outcome
					// shows up in the log.
					result = SW2LicenseManager.Instance.Register(firstName, lastName, email, activationCode);
					HMLogger.Instance.Log("result=" + result);

					if (result == SW2LicenseCommandResult.Success)
					{
						MessageBox.Show("Your license is now registered. ", "Registration Succeeded", MessageBoxButton.OK, MessageBoxImage.Information);
						HMLogger.Instance.Log("Registered");
					}
					else
					{
						HMLogger.Instance.Log("Registration error: " + result);
						ShowErrorMessage(result);
					}

					// This is published whether or not registration succeeded, so listeners
					// refresh even after a failure.
					EventAggregator.GetEvent<LicenseStateChangedEvent>().Publish(SW2LicenseManager.Instance.State);
				}
			}
			catch (Exception ex)
			{
				HMLogger.Instance.Log(ex.Message);
			}
			finally
			{
				ConfigurationService.MainWindow.Cursor = null;
			}
			return result == SW2LicenseCommandResult.Success;
		}

		public static void PurchaseLicense()
		{
			// AppHelper.IsSW2 selects which of the two purchase pages is opened.
			if (AppHelper.IsSW2)
			{
				Process.Start("http://www.tourney-tools.example/tiki/Payment+Instructions");
			}
			else
			{
				Process.Start("http://www.poker-suite.example/buy/28/sitngo-wizard");
			}
		}

		/// <summary>
		/// Check for trial extension on server
		/// </summary>
		private static bool CheckForTrialExtension()
		{
			string message = "The SitNGo Wizard needs to connect to the license server to check the status of your license. No information about you or your computer is transferred to or saved on the server. You must be connected to the internet.";

			if (ConfirmConnectionToServer(message))
			{
				// Both conditions must hold: the server call must succeed, and the extension must
				// leave more than zero active days. A successful call that leaves zero days counts
				// as a failure.
				if (SW2LicenseCommandResult.Success == SW2LicenseManager.Instance.GetTrialExtensionFromServer() && 0 < SW2LicenseManager.Instance.ActiveDaysRemaining)
				{
				  MessageBox.Show("Your trial has been extended. You now have " + SW2LicenseManager.Instance.ActiveDaysRemaining + " remaining on your trial.", "SitNGo Wizard Trial Status", MessageBoxButton.OK, MessageBoxImage.Information);
				  return true;
				}

				MessageBox.Show("Your trial extension request failed. Please contact support@tourney-tools.example for help.", "SitNGo Wizard Trial Status", MessageBoxButton.OK, MessageBoxImage.Information);
				return false;
			}
			  
			// When the user declines the connection, this returns false without any message, and
			// ExtendTrial then offers the purchase prompt.
			return false;
		}

		private static bool ConfirmConnectionToServer(string message)
		{
			// When this flag is off, the method returns true straight away and no dialog is shown.
			if (ConfigurationService.ShowConnectToServerConfirmation)
			{
				ConnectToServerConfirmationWindow window = new ConnectToServerConfirmationWindow(message);
				bool? result = window.ShowDialog();
				// Closing the window without accepting gives null or false, and both count as a
				// refusal.
				if (result == null || result == false)
				{
					return false;
				}

				// Do-not-ask-again is honoured only after the user accepts, and it turns off the
				// confirmation for all later calls.
				if (window.DoNotAskAgain)
				{
					ConfigurationService.ShowConnectToServerConfirmation = false;
				}
			}
			return true;
		}

		/// <summary>
		/// Only three results have their own text. Every other value, including Pending, gets the
		/// activation-code message.
		/// </summary>
		private static void ShowErrorMessage(SW2LicenseCommandResult result)
		{
			if (SW2LicenseCommandResult.ServerConnectionError == result)
			{
				MessageBox.Show("The SitNGo Wizard cannot connect to the license server. Please make sure your fire wall or virus protection software is not blocking the Wizard's access to the internet.", "Server Connection Error", MessageBoxButton.OK, MessageBoxImage.Exclamation);
			}
			else if (SW2LicenseCommandResult.MaximumActivationCodesUsed == result)
			{
				MessageBox.Show("The number of computers using this activation code exceeds the allowed limit. Please select Clear Licenses to deactivate your other computers.", "Maximum Licenses Used", MessageBoxButton.OK, MessageBoxImage.Exclamation);
			}
			else if (SW2LicenseCommandResult.SystemClockError == result)
			{
				MessageBox.Show("Your computer's system clock is not set to the correct date.", "System Clock Error", MessageBoxButton.OK, MessageBoxImage.Exclamation);
			}
			else
			{
				MessageBox.Show("The activation code you entered is not activated on the license server. Please copy and paste the activation code from your email and try again.", "Activation Error", MessageBoxButton.OK, MessageBoxImage.Exclamation);
			}
		}
	}
}
