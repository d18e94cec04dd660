/*
 * Drives a multi-step wizard for manually colour-coding players. The current step is kept in
 * selectedScreen; the Next and Back image handlers read it, check that step's input, then swap
 * which child screen is visible. Next moves through player search, pasted list and CSV import in
 * that order, visiting only the sources ticked on the first screen, then to setting player data
 * and finally to writing the file. Back returns straight to source selection from any middle step.
 * Every child screen is handed one list of selected players.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows;
using System.Windows.Input;
using RennoRio.Business;
using RennoRio.Controls;
using DevExpress.Xpf.Docking;
using NoteCaddy.Business;
using NoteCaddy.Contents.ColorCoding.ManualWizard;

namespace NoteCaddy.Contents.ColorCoding {
    /// <summary>
    ///     Interaction logic for pnlManualColorCoding.xaml
    /// </summary>
    public partial class pnlManualColorCoding : DocumentPanel {
        #region Screens enum

        /// <summary>
        /// These are the wizard's steps, matching the child screens of the same names. The Next
        /// handler shows the writeFile screen without assigning WriteFile to selectedScreen.
        /// </summary>
        private enum Screens {
            SelectSources,
            CSV,
            PasteList,
            PlayerSearch,
            SetPlayerData,
            WriteFile
        }

        #endregion

        /// <summary>
        /// Both handlers switch on this value, so it must change together with the visible screen.
        /// </summary>
        private Screens selectedScreen;
        /// <summary>
        /// This single list instance is passed to every child screen in the constructor.
        /// </summary>
        private List<Player> selectedPlayers;

        #region constructors

        private void DocumentPanel_Initialized(object sender, EventArgs e) {
        }

        public pnlManualColorCoding(CaddyModel model) {
            InitializeComponent();
            selectedPlayers = new List<Player>();
            // Each screen gets the same list reference; writeFile is given the list but, unlike
            // the others, no model.
            csv.SelectedPlayers = selectedPlayers;
            pasteList.SelectedPlayers = selectedPlayers;
            playerSearch.SelectedPlayers = selectedPlayers;
            setPlayerData.SelectedPlayers = selectedPlayers;
            writeFile.SelectedPlayers = selectedPlayers;
            selectedScreen = Screens.SelectSources;

            csv.Model = model;
            pasteList.Model = model;
            playerSearch.Model = model;
            setPlayerData.Model = model;
        }

        #endregion

        private void imgNext_MouseDown(object sender, MouseButtonEventArgs e) {
            try {
                switch (selectedScreen) {
                    case Screens.SelectSources:
                        // Leaving this step needs at least one of the three source boxes ticked.
                        // IsChecked.Value throws on a null box, which the general catch below
                        // turns into the error dialog.
                        if (!true.In(selectSources.cbCopyPaste.IsChecked.Value, selectSources.cbCSV.IsChecked.Value, selectSources.cbSearch.IsChecked.Value)) {
                            MessageBox.Show("You need to select at least one source");
                            return;
                        }
                        selectSources.Visibility = Visibility.Hidden;
                        imgBack.Visibility = Visibility.Visible;
                        lblBack.Visibility = Visibility.Visible;

                        // Search takes priority, then paste, then CSV; the other ticked sources
                        // are reached from the later steps.
                        if (selectSources.cbSearch.IsChecked.Value) {
                            playerSearch.Visibility = Visibility.Visible;
                            selectedScreen = Screens.PlayerSearch;
                        }
                        else if (selectSources.cbCopyPaste.IsChecked.Value) {
                            pasteList.Visibility = Visibility.Visible;
                            selectedScreen = Screens.PasteList;
                        }
                        else if (selectSources.cbCSV.IsChecked.Value) {
                            csv.Visibility = Visibility.Visible;
                            selectedScreen = Screens.CSV;
                        }

                        break;
                    case Screens.PlayerSearch:
                        // The count comes from playerSearch's list, which is the list handed to
                        // every screen in the constructor.
                        if (playerSearch.SelectedPlayers.Count == 0) {
                            MessageBox.Show("You must select at least one player");
                            return;
                        }
                        playerSearch.Visibility = Visibility.Hidden;
                        // Here IsChecked is compared with true, so a null box counts as unticked.
                        // With no further source the wizard goes straight to the data step, which
                        // PopulateSelected fills.
                        if (selectSources.cbCopyPaste.IsChecked == true) {
                            pasteList.Visibility = Visibility.Visible;
                            selectedScreen = Screens.PasteList;
                        }
                        else if (selectSources.cbCSV.IsChecked == true) {
                            csv.Visibility = Visibility.Visible;
                            selectedScreen = Screens.CSV;
                        }
                        else {
                            setPlayerData.Visibility = Visibility.Visible;
                            setPlayerData.PopulateSelected();
                            selectedScreen = Screens.SetPlayerData;
                        }
                        break;
                    case Screens.PasteList:
                        // The collection returned by the step's own UpdateSelectedPlayers call is
                        // what is counted here; only a non-empty one lets the wizard advance.
                        if (pasteList.UpdateSelectedPlayers().Count == 0) {
                            MessageBox.Show("You must select at least one player");
                            return;
                        }
                        if (selectSources.cbCSV.IsChecked == true) {
                            csv.Visibility = Visibility.Visible;
                            selectedScreen = Screens.CSV;
                        }
                        else {
                            setPlayerData.Visibility = Visibility.Visible;
                            setPlayerData.PopulateSelected();
                            selectedScreen = Screens.SetPlayerData;
                        }
                        pasteList.Visibility = Visibility.Hidden;
                        break;
                    case Screens.CSV:
                        // CSV is always the last source, so it always leads to the data step.
                        if (csv.SelectedPlayers.Count == 0) {
                            MessageBox.Show("You must select at least one player");
                            return;
                        }
                        csv.Visibility = Visibility.Hidden;
                        setPlayerData.Visibility = Visibility.Visible;
                        setPlayerData.PopulateSelected();
                        selectedScreen = Screens.SetPlayerData;
                        break;
                    case Screens.SetPlayerData:
                        // Colours are required per site: a Sites.PokerStars player needs
                        // SelectedStarsColor and a Sites.FullTilt player needs SelectedTiltColor,
                        // while players of other sites need neither. The empty-selection check
                        // comes after these two.
                        if (setPlayerData.SelectedPlayers.Where(p => p.Site == Sites.PokerStars).Count() > 0 && setPlayerData.SelectedStarsColor == "") {
                            MessageBox.Show("You need to select a poker stars color before you can continue");
                            return;
                        }
                        if (setPlayerData.SelectedPlayers.Where(p => p.Site == Sites.FullTilt).Count() > 0 && setPlayerData.SelectedTiltColor == "") {
                            MessageBox.Show("You need to select a full tilt color before you can continue");
                            return;
                        }
                        if (setPlayerData.SelectedPlayers.Count == 0) {
                            MessageBox.Show("No players are selected");
                            return;
                        }
                        // The selected data is persisted before the write screen appears. Hiding
                        // both navigation images and their labels leaves the wizard on the write
                        // step, and these handlers offer no way back.
                        setPlayerData.PersistSelectedData();
                        setPlayerData.Visibility = Visibility.Hidden;
                        writeFile.Visibility = Visibility.Visible;
                        imgBack.Visibility = Visibility.Hidden;
                        imgNext.Visibility = Visibility.Hidden;
                        lblBack.Visibility = Visibility.Hidden;
                        lblNext.Visibility = Visibility.Hidden;
                        break;
                }
            }
            catch (NonFatalException ex) {
                // A NonFatalException shows only its message; any other exception opens the
                // ErrorHandler dialog with the current step named for context.
                MessageBox.Show(ex.Message, "Error", MessageBoxButton.OK, MessageBoxImage.Hand);
            }
            catch (Exception ex) {
                var swErr = new ErrorHandler(false, ex, "imgNext_MouseDown selected screen " + selectedScreen);
                swErr.ShowDialog();
            }
        }

        private void imgBack_MouseDown(object sender, MouseButtonEventArgs e) {
            try {
                switch (selectedScreen) {
                    // Each source step, like the data step, goes back to source selection rather
                    // than to the previous source, and the selected players list is not cleared.
                    case Screens.CSV:
                        selectSources.Visibility = Visibility.Visible;
                        imgBack.Visibility = Visibility.Hidden;
                        lblBack.Visibility = Visibility.Hidden;
                        selectedScreen = Screens.SelectSources;
                        csv.Visibility = Visibility.Hidden;
                        break;
                    case Screens.PlayerSearch:
                        selectSources.Visibility = Visibility.Visible;
                        imgBack.Visibility = Visibility.Hidden;
                        lblBack.Visibility = Visibility.Hidden;
                        selectedScreen = Screens.SelectSources;
                        playerSearch.Visibility = Visibility.Hidden;
                        break;
                    case Screens.PasteList:
                        selectSources.Visibility = Visibility.Visible;
                        imgBack.Visibility = Visibility.Hidden;
                        lblBack.Visibility = Visibility.Hidden;
                        selectedScreen = Screens.SelectSources;
                        pasteList.Visibility = Visibility.Hidden;
                        break;
                    case Screens.SetPlayerData:
                        setPlayerData.Visibility = Visibility.Hidden;
                        selectedScreen = Screens.SelectSources;
                        selectSources.Visibility = Visibility.Visible;
                        imgBack.Visibility = Visibility.Hidden;
                        lblBack.Visibility = Visibility.Hidden;
                        break;
                }
            }
            catch (NonFatalException ex) {
                MessageBox.Show(ex.Message, "Error", MessageBoxButton.OK, MessageBoxImage.Hand);
            }
            catch (Exception ex) {
                // Unlike the Next handler, this context string does not include the step.
                var swErr = new ErrorHandler(false, ex, "imgBack_MouseDown");
                swErr.ShowDialog();
            }
        }
    }
}
