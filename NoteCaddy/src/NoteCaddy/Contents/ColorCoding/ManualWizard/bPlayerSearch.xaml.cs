/*
 * Wizard page for finding players by part of their name. Each edit of the search box queries every
 * database for matching players on the client sites and lists the distinct matches. Add copies the
 * selected matches into the shared SelectedPlayers, and Remove takes them out. The selected list
 * is rebound whenever the page's visibility changes, so it also shows players that other pages
 * added to the same list.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using NoteCaddy.Business;
using RennoRio.Business;

namespace NoteCaddy.Contents.ColorCoding.ManualWizard
{
    /// <summary>
    /// Wizard page: find players in the databases by part of their name and add them.
    /// </summary>
    public partial class bPlayerSearch : WizardPage
    {
        public bPlayerSearch()
        {
            InitializeComponent();
            IsVisibleChanged += (s, e) => ShowSelected();
        }

        private void ShowSelected()
        {
            // Clearing ItemsSource before rebinding makes the view show changes made to the same
            // list object.
            lvSelectedPlayers.ItemsSource = null;
            lvSelectedPlayers.ItemsSource = SelectedPlayers;
        }

        private void txtPlayerName_TextChanged(object sender, TextChangedEventArgs e)
        {
            try
            {
                // The results are cleared on every edit, so blank text leaves the list empty.
                lvFoundPlayers.Items.Clear();
                if (txtPlayerName.Text.Trim() == "") return;
                foreach (Player p in Model.Databases.SelectMany(db => db.GetPlayerByPartialName(txtPlayerName.Text.Trim(), WizardPlayers.ClientSites)))
                {
                    // Several databases can return the same player, so matches are kept distinct
                    // by name and site.
                    if (!lvFoundPlayers.Items.Cast<Player>().Any(l => l.Name == p.Name && l.Site == p.Site)) lvFoundPlayers.Items.Add(p);
                }
            }
            catch (NonFatalException ex)
            {
                MessageBox.Show(ex.Message, "Error", MessageBoxButton.OK, MessageBoxImage.Hand);
            }
            catch (Exception ex)
            {
                var swErr = new ErrorHandler(false, ex, "bPlayerSearch txtPlayerName_TextChanged");
                swErr.ShowDialog();
            }
        }

        private void btnAdd_Click(object sender, RoutedEventArgs e)
        {
            foreach (Player p in lvFoundPlayers.SelectedItems)
            {
                // Players already in the shared list are not added again.
                if (!SelectedPlayers.Contains(p)) SelectedPlayers.Add(p);
            }
            ShowSelected();
        }

        private void btnRemove_Click(object sender, RoutedEventArgs e)
        {
            // The selection is copied into a list before any player is removed from the shared
            // list.
            foreach (Player p in lvSelectedPlayers.SelectedItems.Cast<Player>().ToList())
            {
                SelectedPlayers.Remove(p);
            }
            ShowSelected();
        }
    }
}
