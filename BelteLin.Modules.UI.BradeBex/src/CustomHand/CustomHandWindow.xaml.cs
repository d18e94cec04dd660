/*
 * Hosts the editor for a custom poker hand. It wraps a CustomHandViewModel built from the hand's
 * XML and shows that model's Players in an HMListView grid. Cell clicks and button clicks go
 * either to modal dialogs or straight to view-model methods. After each change,
 * UpdatePlayersDataView rebinds the grid so it shows the edited players. The grid columns are
 * built once, in Window_Loaded. A caller reads HandDetails, HandHistory and TournamentTag once the
 * window returns true, which the OK button allows only after the view model validates.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using System.Xml.Linq;
using BelteLin.Infrastructure.Interfaces.Services.Poker.Tournaments;
using BelteLin.Modules.UI.BradeBex.Windows;
using BelteLin.HMListView;
using BelteLin.HMListView.Events;
using System.ComponentModel;
using BelteLin.Infrastructure.Enums.Services.Poker;
using Xceed.Wpf.DataGrid;
using static BelteLin.Infrastructure.Singletons;

namespace BelteLin.Modules.UI.BradeBex.CustomHand
{
    /// <summary>
    /// Interaction logic for CustomHandWindow.xaml
    /// </summary>
    public partial class CustomHandWindow : Window
    {
        #region Private Fields

        /// <summary>
        /// Instance of CustomHandViewModel containing the tournament and current hand details.
        /// </summary>
        private CustomHandViewModel viewModel;

        /// <summary>
        /// True if the Window_Loaded method was executed, false otherwise, mainly to prevent the Window_Loaded method
        /// from being run more than once, which screws up binding.
        /// </summary>
        bool isLoaded = false;

        #endregion

        #region Constructors

        public CustomHandWindow(XElement handDetails)
        {
            // InitializeComponent must run first because it creates playersListView, which the
            // handler wiring below uses.
            this.InitializeComponent();

            this.viewModel = new CustomHandViewModel(handDetails);
            // The view model is subscribed before it becomes the DataContext, so it can report
            // property changes back to this window.
            this.viewModel.PropertyChanged += this.viewModel_PropertyChanged;
            this.DataContext = this.viewModel;

            // Both grid handlers go by column index, so they depend on the column order built in
            // InitializeColumns: 0 Player, 1 Position, 2 Stack, 3 Cards, 4 Action.
            this.playersListView.AllowCellClick += this.playersListView_AllowCellClick;
            this.playersListView.CellClicked += this.playersListView_CellClicked;
        }

        #endregion

        #region Private Methods

        /// <summary>
        /// Event handler called when a viewModel property changes.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void viewModel_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            // Only this one property change rebuilds the grid; other view-model changes leave the
            // current rows in place.
            if ("SmallBlindEliminated" == e.PropertyName)
            {
                this.UpdatePlayersDataView();
            }
        }

        /// <summary>
        /// Handler for HMListView.AllowCellClick event.  Determines if playersListView Stack or HoleCards or Action cells
        /// should allow clicking by updating EventArgs.Allow parameter.
        /// </summary>
        /// <param name="args">Cell click event arguments.</param>
        private void playersListView_AllowCellClick(CellClickEventArgs args)
        {
            // Stack and Cards cells are always clickable, but an Action cell is clickable only
            // once that player has an action: for example, column 4 on a row whose Action is None
            // gives false.
            args.Allow = 2 == args.ColumnIndex || 3 == args.ColumnIndex ||
                         (4 == args.ColumnIndex && PlayerActionType.None != this.viewModel.Players[args.RowIndex].Action);
        }

        /// <summary>
        /// Sends an approved cell click to the editor for that column; clicks in columns 0 and 1
        /// fall through and do nothing.
        /// </summary>
        private void playersListView_CellClicked(CellClickEventArgs args)
        {
            if (2 == args.ColumnIndex)
            {
                this.StackClicked(args.RowIndex);
            }
            else if (3 == args.ColumnIndex)
            {
                this.HoleCardsClicked(args.RowIndex);
            }
            else if (4 == args.ColumnIndex)
            {
                this.PlayerActionClicked(args.RowIndex);
            }
        }

        #endregion

        #region Public Properties

        public XElement HandDetails
        {
            get
            {
                // Returns the view model's current hand XML, so it reflects every edit made in
                // this window.
                return this.viewModel.HandDetails;
            }
        }

        public String HandHistory
        {
            get
            {
                // Serializes the hand XML with XElement.ToString, which produces indented XML
                // text.
                return this.viewModel.HandDetails.ToString();
            }
        }

        public ITournamentTag TournamentTag
        {
            get
            {
                // Gives the tournament tag selected in the view model; newButton_Click also reads
                // its table-size limits.
                return this.viewModel.SelectedTournamentTag;
            }
        }

        #endregion

        #region Private Methods

        /// <summary>
        /// Rebuilds the grid's columns from scratch; the index checks in the cell-click handlers
        /// depend on the order in which the columns are added here.
        /// </summary>
        private void InitializeColumns()
        {
            // Turn off headers, sort row
            this.playersListView.FilterVisibility = EVisibility.Hidden;

            // Turn off cell adorners, editing
            this.playersListView.CellAdornerIsVisible = false;
            // Cell editing is turned off so that every change goes through the click dialogs and
            // the view model rather than through in-place edits.
            this.playersListView.CellEditingIsEnabled = false;

            // Remove existing columns
            this.playersListView.Columns.Clear();

            // Add columns
            this.playersListView.Columns.Add(new HMGridViewColumn(this.playersListView)
            {
                Header = "Player",
                FieldName = "Name",
                ViewType = EViewType.Other,
                FooterType = EFooterType.None,
                Width = 70,
                EditType = EEditType.NonEditable
            });

            this.playersListView.Columns.Add(new HMGridViewColumn(this.playersListView)
            {
                Header = "Position",
                FieldName = "Position",
                ViewType = EViewType.Other,
                FooterType = EFooterType.None,
                Width = 50,
                EditType = EEditType.NonEditable
            });

            // Stack is column 2, which opens the stack editor when clicked.
            this.playersListView.Columns.Add(new HMGridViewColumn(this.playersListView)
            {
                Header = "Stack",
                FieldName = "Stack",
                ViewType = EViewType.Number,
                FooterType = EFooterType.None,
                Width = 50,
                EditType = EEditType.NonEditable
            });

            // Cards is column 3 and uses the card view type, which opens the hole-card editor when
            // clicked.
            this.playersListView.Columns.Add(new HMGridViewColumn(this.playersListView)
            {
                Header = "Cards",
                FieldName = "HoleCards",
                ViewType = EViewType.Cards,
                FooterType = EFooterType.None,
                Width = 50,
                EditType = EEditType.NonEditable
            });

            // Action is column 4 and binds to ActionDescription, which adds the amount when the
            // action is a raise.
            this.playersListView.Columns.Add(new HMGridViewColumn(this.playersListView)
            {
                Header = "Action",
                FieldName = "ActionDescription",
                ViewType = EViewType.Other,
                FooterType = EFooterType.None,
                Width = 70,
                EditType = EEditType.NonEditable
            });

            this.playersListView.VerticalScrollbarVisibility = System.Windows.Controls.ScrollBarVisibility.Hidden;
            // RebuildLayout makes the grid apply the new column set and settings.
            this.playersListView.RebuildLayout();
        }

        /// <summary>
        /// Set the source for the players grid.
        /// </summary>
        private void UpdatePlayersDataView()
        {
            // Set player source to viewmodel source
            this.playersListView.ItemsSource = null;
            // Clearing the source and then assigning the same Players collection again makes the
            // grid rebuild its rows, because assigning the same reference alone may be treated as
            // no change.
            this.playersListView.ItemsSource = this.viewModel.Players;
            // The scrollbar is hidden again after every rebind so that a refresh does not bring it
            // back.
            this.playersListView.VerticalScrollbarVisibility = System.Windows.Controls.ScrollBarVisibility.Hidden;
        }

        private void StackClicked(int playerIndex)
        {
            // The dialog starts from the player's current name and stack.
            SingleStackEditor dlg = new SingleStackEditor(this.viewModel.Players[playerIndex].Name, this.viewModel.Players[playerIndex].Stack);
            dlg.Owner = Window.GetWindow(this);
            // ShowDialog returns a nullable bool, so both false and null count as a cancel and
            // leave the stack unchanged.
            if (true == dlg.ShowDialog())
            {
                this.viewModel.Players[playerIndex].Stack = dlg.Stack;
                this.UpdatePlayersDataView();
            }
        }

        private void HoleCardsClicked(int playerIndex)
        {
            // The dialog is seeded with the Hero's hole cards, or with an empty string when there
            // is no Hero, whichever row was clicked.
            HeroHandEditor dlg = new HeroHandEditor((null == this.viewModel.Hero) ? "" : this.viewModel.Hero.HoleCards);
            dlg.Owner = Window.GetWindow(this);

            // A confirmed dialog with an empty selection is ignored, so existing cards are never
            // cleared from here.
            if (true == dlg.ShowDialog() && false == String.IsNullOrEmpty(dlg.SelectedHoleCards))
            {
                // The cards are set through the view model rather than on the player directly.
                this.viewModel.SetPlayerHoleCards(playerIndex, dlg.SelectedHoleCards);
                this.UpdatePlayersDataView();
            }
        }

        private void PlayerActionClicked(int playerIndex)
        {
            // The selector gets the whole view model along with the row index, so it can look at
            // the state of the hand when offering actions.
            PlayerActionSelectorWindow dlg = new PlayerActionSelectorWindow(playerIndex, this.viewModel);
            dlg.Owner = Window.GetWindow(this);

            if (true == dlg.ShowDialog())
            {
                this.viewModel.Players[playerIndex].Action = dlg.SelectedPlayerAction;

                // ActionAmount is written only when the dialog enables a raise amount, so a
                // previous amount stays on the player after switching to another action.
                if (dlg.RaiseAmountEnabled)
                {
                    this.viewModel.Players[playerIndex].ActionAmount = dlg.RaiseAmount;
                }

                this.UpdatePlayersDataView();
            }
        }

        /// <summary>
        /// Walks up the visual tree from the element under the location point to the enclosing DataCell.
        /// </summary>
        /// <param name="location">Area to look for a cell under.</param>
        /// <returns>Always 0.</returns>
        private Int32 GetRowIndex(Point location)
        {
            // Do a hit-test around the location point to find the cell that the point is over
            HitTestResult hitTestResult = VisualTreeHelper.HitTest(this, location);
            DependencyObject parentObject = hitTestResult.VisualHit;

            // Go up the visual tree until finding a DataCell
            while (null != parentObject && parentObject as Xceed.Wpf.DataGrid.DataCell == null)
            {
                parentObject = VisualTreeHelper.GetParent(parentObject);
            }

            return 0;
        }

        #endregion

        #region Event Handlers

        private void okButton_Click(object sender, RoutedEventArgs e)
        {
            String message = String.Empty;
            // Validate fills message through ref when it fails; setting DialogResult to true
            // closes the window as accepted.
            if (this.viewModel.Validate(ref message))
            {
                this.DialogResult = true;
            }
            else
            {
                MessageBox.Show(message, "Warning", MessageBoxButton.OK, MessageBoxImage.Warning);
            }
        }

        private void addButton_Click(object sender, RoutedEventArgs e)
        {
            this.viewModel.AddPlayer();
            this.UpdatePlayersDataView();
        }

        private void deleteButton_Click(object sender, RoutedEventArgs e)
        {
            // The selection is read before the delete because rebinding the grid can reset it.
            int index = this.playersListView.SelectedIndex;
            this.viewModel.DeletePlayer(index);
            this.UpdatePlayersDataView();
            // Keeps the same row position, or moves to the new last row: with 5 players and index
            // 4 deleted, Count becomes 4 and 3 is selected; deleting the only player gives -1,
            // which clears the selection.
            this.playersListView.SelectedIndex = (index < this.viewModel.Players.Count) ? index : this.viewModel.Players.Count - 1;
        }

        private void upButton_Click(object sender, RoutedEventArgs e)
        {
            int index = this.playersListView.SelectedIndex;
            // MovePlayerUp returns where the player ended up, so the selection follows the moved
            // row after the rebind.
            int newIndex = this.viewModel.MovePlayerUp(index);
            this.UpdatePlayersDataView();
            this.playersListView.SelectedIndex = newIndex;
        }

        private void downButton_Click(object sender, RoutedEventArgs e)
        {
            int index = this.playersListView.SelectedIndex;
            // MovePlayerDown also returns the new index, used the same way as in upButton_Click.
            int newIndex = this.viewModel.MovePlayerDown(index);
            this.UpdatePlayersDataView();
            this.playersListView.SelectedIndex = newIndex;
        }

        private void nextHandButton_Click(object sender, RoutedEventArgs e)
        {
            int index = this.playersListView.SelectedIndex;
            // Applies MovePlayerDown to the last row, then moves the selection forward by one;
            // with 6 players, a selection of 5 wraps to 0.
            this.viewModel.MovePlayerDown(this.viewModel.Players.Count - 1);
            this.UpdatePlayersDataView();

            // Wrap around to the beginning of the hand if we're on the last player
            this.playersListView.SelectedIndex = (index == this.viewModel.Players.Count - 1) ? 0 : index + 1;
        }

        private void previousHandButton_Click(object sender, RoutedEventArgs e)
        {
            int index = this.playersListView.SelectedIndex;
            // Mirror of nextHandButton_Click: applies MovePlayerUp to the first row, then moves
            // the selection back by one, wrapping from 0 to the last row.
            this.viewModel.MovePlayerUp(0);
            this.UpdatePlayersDataView();

            // Wrap around to the end of the hand if we're on the first player
            this.playersListView.SelectedIndex = (0 == index) ? this.viewModel.Players.Count - 1 : index - 1;
        }

        /// <summary>
        /// Event handler for selection change of playersDataGrid.  Keeps viewModel.SelectedPlayerIndex up to date with data grid.
        /// </summary>
        /// <param name="sender">Unused.</param>
        /// <param name="e">Event arguments.</param>
        private void playersDataGrid_SelectionChanged(object sender, DataGridSelectionChangedEventArgs e)
        {
            // Update selected player
            this.viewModel.SelectedPlayerIndex = this.playersListView.SelectedIndex;
        }

        private void Window_Loaded(object sender, RoutedEventArgs e)
        {
            // Loaded can fire more than once, and running this setup a second time rebuilds the
            // columns and breaks the binding.
            if (this.isLoaded)
            {
                return;
            }

            this.isLoaded = true;
            // Columns are built before the items source is set, so the rows bind to the new column
            // layout.
            this.InitializeColumns();
            this.UpdatePlayersDataView();
            this.playersListView.VerticalScrollbarVisibility = System.Windows.Controls.ScrollBarVisibility.Hidden;
            this.playersListView.SelectionMode = System.Windows.Controls.SelectionMode.Extended;
            // Selecting row 0 after binding makes the first player the starting selection.
            this.playersListView.SelectedIndex = 0;
            this.playersListView.VerticalScrollbarVisibility = System.Windows.Controls.ScrollBarVisibility.Hidden;
            this.playersListView.HorizontalScrollbarVisibility = System.Windows.Controls.ScrollBarVisibility.Hidden;
            // The theme is chosen from the configured theme name compared in lower case: "dark"
            // picks the dark grid theme, and any other value picks the light one.
            this.playersListView.SetTheme(MiniConfigurationService.Theme.ToLower() == "dark" ? "HM2Dark" : "HM2Light");
        }

        private void newButton_Click(object sender, RoutedEventArgs e)
        {
            NewHandWindow dlg = new NewHandWindow();
            dlg.Owner = Window.GetWindow(this);
            dlg.MinimumPlayerCount = this.viewModel.SelectedTournamentTag.MinimumTableSize;
            // TableSize is nullable, and a missing value allows up to 10 players; setting these
            // limits also sets how many stack inputs are visible in the dialog.
            dlg.MaximumPlayerCount = this.viewModel.SelectedTournamentTag.TableSize ?? 10;

            if (true == dlg.ShowDialog())
            {
                // The dialog's stacks are in entry order and end at the first empty entry.
                this.viewModel.UpdatePlayerStacks(dlg.Stacks);
                this.UpdatePlayersDataView();
            }
        }

        private void openHandButton_Click(object sender, RoutedEventArgs e)
        {
            OpenHandWindow dlg = new OpenHandWindow(this.viewModel);
            dlg.Owner = Window.GetWindow(this);
            
            if (true == dlg.ShowDialog())
            {
                // Only the chosen hand's Name is used; the view model loads the hand by that name.
                SavedCustomHand selectedHand = dlg.SelectedHand;
                this.viewModel.Open(selectedHand.Name);
                this.UpdatePlayersDataView();
            }
        }

        private void saveHandButton_Click(object sender, RoutedEventArgs e)
        {
            SaveHandWindow dlg = new SaveHandWindow(this.viewModel);
            dlg.Owner = Window.GetWindow(this);

            if (true == dlg.ShowDialog())
            {
                // The hand is saved under the name read from the confirmed dialog; a cancelled
                // dialog saves nothing.
                this.viewModel.Save(dlg.Name);
            }
        }
        #endregion
    }
}
