/*
 * Dialog that asks for a name to save a custom hand under. The text box starts with the view
 * model's DefaultName and has focus; the caller reads Name after OK sets DialogResult to true.
 */
using System.Windows;
using System.Windows.Controls;

namespace BelteLin.Modules.UI.BradeBex.CustomHand
{
	/// <summary>
	/// Interaction logic for SaveHandWindow.xaml
	/// </summary>
	public partial class SaveHandWindow : Window
	{
		CustomHandViewModel viewModel;

		/// <summary>
		/// This property hides the inherited element Name and returns the text box content instead.
		/// </summary>
		public string Name
		{
			get
			{
				return this.nameTextBox.Text;
			}
		}

		public SaveHandWindow(CustomHandViewModel viewModel)
		{
			this.viewModel = viewModel;
			this.InitializeComponent();
			this.nameTextBox.Text = this.viewModel.DefaultName;
			this.nameTextBox.Focus();
		}

		private void okButton_Click(object sender, RoutedEventArgs e)
		{
			this.DialogResult = true;
		}
	}
}
