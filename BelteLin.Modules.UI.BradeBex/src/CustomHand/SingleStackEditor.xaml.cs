/*
 * Dialog for editing one player's stack. It is titled with the player's name, and its numeric box
 * starts at the given value. The caller reads Stack after OK sets DialogResult to true.
 */
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;

namespace BelteLin.Modules.UI.BradeBex.CustomHand
{
	/// <summary>
	/// Interaction logic for SingleStackEditor.xaml
	/// </summary>
	public partial class SingleStackEditor : Window
	{
		public SingleStackEditor(string playerName, int stack)
		{
			InitializeComponent();
			this.Title = playerName + " Stack";
			this.stackNumericTextBox.Value = stack;
			this.stackNumericTextBox.Focus();
			// The whole value is selected so that typing replaces it rather than adding to it.
			this.stackNumericTextBox.SelectAll();
		}

		public int Stack
		{
			get
            {
                // Casts the numeric box's Value to int.
                return (int)this.stackNumericTextBox.Value;
            }
		}

		private void okButton_Click(object sender, RoutedEventArgs e)
		{
			this.DialogResult = true;
		}
	}
}
