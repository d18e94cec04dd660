/*
 * Panel that starts a ColorCoder for one site as soon as it is built and lists, as they arrive,
 * the players who fit one of the given definitions. The coder's events are passed to the panel's
 * dispatcher with BeginInvoke before they touch the bound collection or the labels. Both
 * processComplete and the Stop button disable Stop, and players found before stopping stay listed.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Windows;
using System.Windows.Threading;
using DevExpress.Xpf.Docking;
using NoteCaddy.Business;
using NoteCaddy.Business.ColorCoding;
using RennoRio.Business;

namespace NoteCaddy.Contents.ColorCoding
{
    /// <summary>
    /// Rates the site's players against some colour definitions (a colour coder that writes no
    /// file) and lists the players who fit one.
    /// </summary>
    public partial class pnlColorSeek : DocumentPanel
    {
        /// <summary>
        /// Bound to lvPlayers; only changed inside dispatcher callbacks.
        /// </summary>
        private readonly ObservableCollection<ColorCodeArgs> players = new ObservableCollection<ColorCodeArgs>();
        public ColorCoder coder;

        public pnlColorSeek(CaddyModel model, List<ColorDefinition> definitions, Sites site)
        {
            InitializeComponent();
            // Definitions "A" and "B" on PokerStars give the caption "Seek PokerStars - A, B".
            Caption = "Seek " + site + " - " + String.Join(", ", definitions.Select(d => d.Description));
            lvPlayers.ItemsSource = players;
            // Same date fallback as the colour jobs use: a fixed early lower bound and
            // DateTime.MaxValue without filters.
            DateTime minimum = model.Settings.UseFilters ? model.Settings.MinimumDate : new DateTime(2000, 1, 1);
            DateTime maximum = model.Settings.UseFilters ? model.Settings.MaximumDate : DateTime.MaxValue;
            // Definitions are ordered highest priority first, as CreateOnGameColors orders them.
            coder = new ColorCoder(definitions.OrderByDescending(d => d.Priority).ToList(), minimum, maximum, model.Databases, site,
                model.Settings.ColorCodeCashGamePlayer, model.Settings.ColorCodeTournamentPlayers, "", 0, model.Settings.Vips, model.Settings.Blacks,
                model.Settings.MinimumSample, model.Settings.MaximumSample, model.Settings.ThreadCount, model.Settings.UseFilters, GlobalController.IsLogging);
            coder.playerProcessed += (s, e) => Dispatcher.BeginInvoke(DispatcherPriority.Normal, (Action)(() =>
            {
                // A null colour code means no definition fit; the status line is still updated.
                if (e.ColorCode != null) players.Add(e);
                lblStatus.Content = "Player " + coder.CurrentPlayer + " of " + coder.CurrentDatabasePlayers + " in " + e.DatabaseName;
            }));
            coder.processComplete += (s, e) => Dispatcher.BeginInvoke(DispatcherPriority.Normal, (Action)(() =>
            {
                lblStatus.Content = "Finished: " + players.Count + " players found";
                btnStop.IsEnabled = false;
            }));
            coder.StartProcessing();
        }

        private void btnStop_Click(object sender, RoutedEventArgs e)
        {
            coder.StopProcessing();
            btnStop.IsEnabled = false;
        }
    }
}
