/*
 * Searches every database of the model for players whose name contains the typed text and lists
 * them. It then shows the selected player's database notes, newest change first.
 */
using System;
using System.Linq;
using System.Windows.Controls;
using DevExpress.Xpf.Docking;
using NoteCaddy.Business;
using RennoRio.Business;

namespace NoteCaddy.Contents
{
    /// <summary>
    /// A player's notes as the databases keep them, newest change first: find the player by part
    /// of his name, then pick him.
    /// </summary>
    public partial class pnlPlayerNoteHistory : DocumentPanel
    {
        private readonly CaddyModel model;

        public pnlPlayerNoteHistory(CaddyModel model)
        {
            InitializeComponent();
            this.model = model;
        }

        private void txtPlayerName_TextChanged(object sender, TextChangedEventArgs e)
        {
            // Each keystroke clears the list and queries again, and blank text leaves the list
            // empty. Every Sites value, All included, is searched, and each database's matches are
            // added, so a name present in two databases appears once per database.
            lvPlayers.Items.Clear();
            if (txtPlayerName.Text.Trim() == "") return;
            var sites = Enum.GetValues(typeof(Sites)).Cast<Sites>().ToList();
            foreach (Player player in model.Databases.SelectMany(db => db.GetPlayerByPartialName(txtPlayerName.Text.Trim(), sites)))
            {
                lvPlayers.Items.Add(player);
            }
        }

        private void lvPlayers_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            Player player = lvPlayers.SelectedItem as Player;
            // With no selection, as after the list is cleared, ItemsSource becomes null and the
            // notes list empties.
            lvNotes.ItemsSource = player?.DbNotes.Values.OrderByDescending(n => n.LastModified).ToList();
        }
    }
}
