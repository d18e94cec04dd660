/*
 * Lets the user run a set of colour definitions against one player and read a text report. The
 * constructor stores the definitions and the model and shows their descriptions. Typing a name
 * searches every database in the model for matching players on a fixed list of sites. The button
 * then gathers that player's cash and tournament stats from all databases, aggregates them, and
 * evaluates each definition against the Holdem and Omaha entries, writing a pass or fail line with
 * a reason for each.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Threading;
using RennoRio.Business;
using RennoRio.Business.Stats;
using RennoRio.Controls;
using NoteCaddy.Business;

namespace NoteCaddy.Contents.ColorCoding {
    /// <summary>
    ///     Interaction logic for pnlTestColorDefinitions.xaml
    /// </summary>
    public partial class pnlTestColorDefinitions {
        private List<ColorDefinition> definitions;
        private CaddyModel model;

        #region constructors

        /// <summary>
        /// Leaves definitions and model null, so the search and test handlers need the two-argument
        /// constructor.
        /// </summary>
        public pnlTestColorDefinitions() {
            InitializeComponent();
        }

        #endregion

        /// <summary>
        /// These sites are passed to every partial-name search, so players on other sites are not
        /// found.
        /// </summary>
        private List<Sites> sites = new List<Sites> {Sites.PokerStars, Sites.FullTilt, Sites.BossMedia, Sites.iPoker, Sites.PartyPoker, Sites.Absolute, Sites.Cake, Sites.Celebrity633Poker, Sites.Everest, Sites.Microgaming, Sites.MerchantPokerNetwork, Sites.OnGame};

        public pnlTestColorDefinitions(List<ColorDefinition> definitions, CaddyModel model) {
            this.model = model;
            InitializeComponent();


            this.definitions = definitions;
            lblDescription.Content = "Testing color definitions: ";
            foreach (ColorDefinition cd in definitions) {
                lblDescription.Content += cd.Description + ",";
            }
            // Drops the final character, normally the trailing comma: definitions "A" and "B" give
            // "Testing color definitions: A,B". With no definitions it removes the trailing space
            // instead.
            lblDescription.Content = lblDescription.Content.ToString().Substring(0, lblDescription.Content.ToString().Length - 1);

            if (model.Settings.UseFilters) {
                lblDescription.Content += "\r\nSTATS ARE FILTERED.  CHECK FILE->FILTERS";
            }
        }

        private void txtPlayerName_TextChanged(object sender, TextChangedEventArgs e) {
            try {
                // Assigning Text inside this handler raises TextChanged again, so the cleaned text
                // is searched by the nested call and once more when this call continues. The caret
                // is then moved to the end.
                if (txtPlayerName.Text.Contains("%")) {
                    txtPlayerName.Text = txtPlayerName.Text.Replace("%", "");
                    txtPlayerName.SelectionStart = txtPlayerName.Text.Length;
                }
                if (txtPlayerName.Text.Trim() == "") {
                    lvFoundPlayers.Items.Clear();
                    return;
                }

                lblLoading.Content = "Loading...";
                List<Player> foundPlayers = new List<Player>();

                foreach (var db in model.Databases) {
                    var tmp = db.GetPlayerByPartialName(txtPlayerName.Text.Trim(), sites);
                    foreach (Player p in tmp) {
                        // A player is kept once per name and site pair, and the first database to
                        // return it wins.
                        if (foundPlayers.Where(l => l.Name == p.Name && l.Site == p.Site).Count() == 0) {
                            foundPlayers.Add(p);
                        }
                    }
                }

                lvFoundPlayers.Items.Clear();
                foreach (var p in foundPlayers) {
                    lvFoundPlayers.Items.Add(p);
                }
                lblLoading.Content = "";
            }
            catch (NonFatalException ex) {
                MessageBox.Show(ex.Message, "Error", MessageBoxButton.OK, MessageBoxImage.Hand);
            }
            catch (Exception ex) {
                var swErr = new ErrorHandler(false, ex, "bPlayerSearch txtPlayerName_TextChanged");
                swErr.ShowDialog();
            }
        }

        private void Button_Click(object sender, RoutedEventArgs e) {
            if (lvFoundPlayers.SelectedItems.Count == 0) {
                MessageBox.Show("You must select a player to test the definition on.");
                return;
            }


            lblResult.Text = "";
            string result = "";

            // Only the first selected player is tested.
            Player player = (Player) (lvFoundPlayers.SelectedItems[0]);


            var list = new List<DataTable>();
            // Two tables are added per database, cash then tournament, over the widest date range.
            // The aggregation call uses Databases[0], so at least one database is needed.
            for (int i = 0; i < model.Databases.Count; i++) {
                list.Add(model.Databases[i].GetPlayerCashStats(player.Name, DateTime.MinValue, DateTime.MaxValue, player.Site));
                list.Add(model.Databases[i].GetPlayerTournamentStats(player.Name, DateTime.MinValue, DateTime.MaxValue, player.Site));
            }
            var dbstats = model.Databases[0].GetAggregateStats(list);

            // Definitions run highest Priority first. Each is tested separately against every
            // aggregated Holdem entry, then every Omaha entry; other game types are not reported.
            foreach (ColorDefinition cd in definitions.OrderByDescending(d => d.Priority)) {
                result += "testing color definition: " + cd.Description + "\r\n";
                foreach (PlayerStats stats in dbstats.Where(s => s.GameType == GameTypes.Holdem)) {
                    result += "Found stats for : " + stats.GameType.ToString() + " game size " + stats.GameSize.ToString() + " VPIP: " + stats.Vpip.ToString("0.00") + " PFR: " + stats.BetRaisePre.ToString("0.00") + " Agg%: " + stats.AggressionPercent.ToString("0.00") + " AF: " + stats.AggressionFactor.ToString("0.00") + " BB/100: " + stats.WinRate.ToString("0.00") + "\r\n";
                    string reason = "";
                    // reason is filled by IsStatsMeetCriteria and printed only on failure.
                    if (cd.IsStatsMeetCriteria(player.Name, player.Site, stats, model.Databases, GlobalController.IsLogging, out reason)) {
                        result += "OUTPUT: SUCCESS\r\n";
                    }
                    else {
                        result += "OUTPUT: FAIL - reason: " + reason + "\r\n";
                    }
                }
                foreach (PlayerStats stats in dbstats.Where(s => s.GameType == GameTypes.Omaha)) {
                    result += "Found stats for : " + stats.GameType.ToString() + " game size " + stats.GameSize.ToString() + " VPIP: " + stats.Vpip.ToString("0.00") + " PFR: " + stats.BetRaisePre.ToString("0.00") + " Agg%: " + stats.AggressionPercent.ToString("0.00") + " AF: " + stats.AggressionFactor.ToString("0.00") + " BB/100: " + stats.WinRate.ToString("0.00") + "\r\n";
                    string reason = "";
                    if (cd.IsStatsMeetCriteria(player.Name, player.Site, stats, model.Databases, GlobalController.IsLogging, out reason)) {
                        result += "OUTPUT: SUCCESS\r\n\r\n";
                    }
                    else {
                        result += "OUTPUT: FAIL - reason: " + reason + "\r\n\r\n";
                    }
                }
                // This test reads the Player object's own HoldemStats and OmahaStats, not dbstats.
                if (player.HoldemStats.Count == 0 && player.OmahaStats.Count == 0) {
                    result += "No stats found for player";
                }
                result += "\r\n\r\n";
            }


            lblResult.Text = result;
        }
    }
}
