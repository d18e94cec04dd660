/*
 * Wizard page that reads players from a chosen file, one per line, and adds each one to the shared
 * SelectedPlayers through WizardPlayers.Add. A player takes the site in the line's second field
 * when that field names a client site, and the combo box's site otherwise.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Windows;
using System.Windows.Controls;
using NoteCaddy.Business;
using RennoRio.Business;

namespace NoteCaddy.Contents.ColorCoding.ManualWizard
{
    /// <summary>
    /// Wizard page: players read from a CSV file (name, then optionally the site).
    /// </summary>
    public partial class bCSV : WizardPage
    {
        public bCSV()
        {
            InitializeComponent();
            cbSite.ItemsSource = WizardPlayers.ClientSites;
            cbSite.SelectedIndex = 0;
        }

        private void btnOpen_Click(object sender, RoutedEventArgs e)
        {
            var fd = new Microsoft.Win32.OpenFileDialog { Filter = "CSV files|*.csv;*.txt|All files|*.*" };
            if (fd.ShowDialog() != true) return;
            try
            {
                foreach (string line in File.ReadAllLines(fd.FileName))
                {
                    string[] fields = line.Split(',');
                    Sites site;
                    // "Bob,fulltilt" parses case-insensitively to FullTilt. "Bob" alone, or
                    // "Bob,OnGame" (not a client site), falls back to the selected site.
                    if (fields.Length < 2 || !Enum.TryParse(fields[1].Trim(), true, out site) || !WizardPlayers.ClientSites.Contains(site))
                    {
                        site = (Sites)cbSite.SelectedItem;
                    }
                    // Quotes and spaces are trimmed from the name. Add skips empty names and
                    // players already in the list.
                    WizardPlayers.Add(SelectedPlayers, Model, fields[0].Trim('"', ' '), site);
                }
                // Setting ItemsSource to null first makes the list view rebind and show what was
                // added to the same list object.
                lvPlayers.ItemsSource = null;
                lvPlayers.ItemsSource = SelectedPlayers;
            }
            catch (IOException ex)
            {
                // Only IO errors are caught; other exceptions leave the handler.
                MessageBox.Show(ex.Message, "Error", MessageBoxButton.OK, MessageBoxImage.Hand);
            }
        }
    }
}
