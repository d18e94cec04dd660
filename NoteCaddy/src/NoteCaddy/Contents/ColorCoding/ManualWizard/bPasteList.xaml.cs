using System;
using System.Collections.Generic;
using System.Windows.Controls;
using NoteCaddy.Business;
using RennoRio.Business;

namespace NoteCaddy.Contents.ColorCoding.ManualWizard
{
    /// <summary>
    /// Wizard page: a pasted list of names, all of one site.
    /// </summary>
    public partial class bPasteList : WizardPage
    {
        public bPasteList()
        {
            InitializeComponent();
            cbSite.ItemsSource = WizardPlayers.ClientSites;
            cbSite.SelectedIndex = 0;
        }

        /// <summary>Adds the pasted names to the shared list and returns it.</summary>
        public List<Player> UpdateSelectedPlayers()
        {
            foreach (string name in txtPlayers.Text.Split(new[] { '\r', '\n' }, StringSplitOptions.RemoveEmptyEntries))
            {
                WizardPlayers.Add(SelectedPlayers, Model, name, (Sites)cbSite.SelectedItem);
            }
            return SelectedPlayers;
        }
    }
}
