/*
 * Dialog that lists the view model's saved custom hands; the caller reads SelectedHand once the
 * dialog returns true. On the first Loaded event it sets up two read-only columns, saved time and
 * name, with no filter, and applies a dark or light theme. Clicking OK closes the dialog with a
 * true result. A double-click instead starts a 100 ms DispatcherTimer, and its tick sets the
 * result at background priority, so the close happens after the double-click handling has
 * finished. Closing the window stops any timer still pending.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using static BelteLin.Infrastructure.Singletons;
using System.Windows.Threading;

namespace BelteLin.Modules.UI.BradeBex.CustomHand
{
	/// <summary>
	/// Interaction logic for OpenHandWindow.xaml
	/// </summary>
	public partial class OpenHandWindow : Window
	{
		CustomHandViewModel viewModel;
		DispatcherTimer timer;
		public OpenHandWindow(CustomHandViewModel viewModel)
		{
			this.viewModel = viewModel;
			this.InitializeComponent();
			this.DataContext = this.viewModel;
			// Stops a pending double-click timer so its tick cannot set DialogResult after the
			// window has closed.
			this.Closed += (s, e) => { if (this.timer != null) this.timer.Stop(); };
		}

		/// <summary>
		/// WPF can raise Loaded more than once, so this flag keeps the columns from being rebuilt.
		/// </summary>
		bool isLoaded = false;

		public SavedCustomHand SelectedHand
		{
			get
			{
				// Null when no row is selected or the selected row is not a SavedCustomHand.
				return this.savedHandsListView.SelectedItem as SavedCustomHand;
			}
		}

		private void Window_Loaded(object sender, RoutedEventArgs e)
		{
			if (this.isLoaded)
			{
				return;
			}
			this.isLoaded = true;

			this.InitializeSavedHandsView();

			// The configured theme is compared in lower case, so "Dark" or "DARK" selects the dark
			// style, and any other value selects the light one.
			this.savedHandsListView.SetTheme(
				MiniConfigurationService.Theme.ToLower() == "dark"
					? "HM2Dark"
					: "HM2Light");

		}

		private void InitializeSavedHandsView()
		{
			this.savedHandsListView.FilterVisibility = BelteLin.HMListView.EVisibility.Hidden;
			this.savedHandsListView.CellAdornerIsVisible = false;
			this.savedHandsListView.CellEditingIsEnabled = false;
			var theme = ConfigurationService.Theme;
			// The columns are cleared first, so the list ends up with exactly the two columns
			// added below.
			this.savedHandsListView.Columns.Clear();
			this.savedHandsListView.Columns.Add(new BelteLin.HMListView.HMGridViewColumn(savedHandsListView) { Header = "Saved Time", FieldName = "SavedTime", ViewType = BelteLin.HMListView.EViewType.DateTime_AmPm, FooterType = BelteLin.HMListView.EFooterType.None, EditType = BelteLin.HMListView.EEditType.None, Width = 70 });
			this.savedHandsListView.Columns.Add(new BelteLin.HMListView.HMGridViewColumn(savedHandsListView) { Header = "Name", FieldName = "Name", ViewType = BelteLin.HMListView.EViewType.String, FooterType = BelteLin.HMListView.EFooterType.None, EditType = BelteLin.HMListView.EEditType.None, Width = 200 });
			this.savedHandsListView.ItemsSource = this.viewModel.SavedCustomHands;
		}

		private void okButton_Click(object sender, RoutedEventArgs e)
		{
			this.DialogResult = true;
		}

		private void savedHandsListView_MouseDoubleClick(object sender, System.Windows.Input.MouseButtonEventArgs e)
		{
			e.Handled = true;
			
			// Stops any earlier timer first, so repeated double-clicks leave only one pending
			// tick.
			if (timer != null) timer.Stop();
			timer = new DispatcherTimer();
			timer.Interval = new TimeSpan(0, 0, 0, 0, 100);
			timer.Tick += new EventHandler(timer_Tick);
			timer.Start();
		}

		private void timer_Tick(object sender, EventArgs e)
		{
			((DispatcherTimer)sender).Stop();
			// Sets the result through the window's dispatcher at Background priority, which closes
			// the dialog with true.
			this.Dispatcher.Invoke(DispatcherPriority.Background, new Action(() =>
			{
				this.DialogResult = true;
			}
			));
		}
	}
}
