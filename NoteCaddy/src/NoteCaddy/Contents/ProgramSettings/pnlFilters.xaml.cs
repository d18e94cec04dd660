/*
 * Loads the hand filter fields from the shared settings, tracks edits to them, and writes them
 * back. The constructor fills each field, adding one check box per site except Sites.All with the
 * site kept in its Tag, and only then clears isLoading. After that, FieldChanged marks the tab
 * changed through SettingsPanel.AnyChange. Save copies every field into the settings, turning
 * multi-line lists into ";" lists, then writes the file and clears the mark.
 */
using System;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using DevExpress.Xpf.Docking;
using NoteCaddy.Business;
using RennoRio.Business;

namespace NoteCaddy.Contents.ProgramSettings
{
    /// <summary>
    /// The hand filters of the settings: which hands note taking and colour coding read (sites,
    /// stakes, dates, cash or tournament), and the VIP and black lists.
    /// </summary>
    public partial class pnlFilters : SettingsPanel
    {
        private readonly CaddySettings settings = GlobalVariables.Model.Settings;
        /// <summary>
        /// Stays true while the constructor fills the fields, so FieldChanged ignores the change
        /// events that the filling raises.
        /// </summary>
        private bool isLoading = true;

        public pnlFilters()
        {
            InitializeComponent();
            cbUseFilters.IsChecked = settings.UseFilters;
            cbCashHands.IsChecked = settings.IncludeCashHands;
            cbTournamentHands.IsChecked = settings.IncludeTournamentHands;
            foreach (Sites site in Enum.GetValues(typeof(Sites)).Cast<Sites>().Where(s => s != Sites.All))
            {
                // The handlers are attached after the initializer sets IsChecked, so these boxes
                // raise nothing while the tab loads.
                var cb = new CheckBox { Content = site.ToString(), Tag = site, Margin = new Thickness(2, 2, 10, 2), IsChecked = settings.AllowedSites.Contains(site) };
                cb.Checked += FieldChanged;
                cb.Unchecked += FieldChanged;
                SitePanel.Children.Add(cb);
            }
            txtStakes.Text = settings.StakesList;
            dpMinimumDate.SelectedDate = settings.MinimumDate;
            dpMaximumDate.SelectedDate = settings.MaximumDate;
            txtVips.Text = settings.VipList.Replace(";", Environment.NewLine);
            txtBlacks.Text = settings.BlackList.Replace(";", Environment.NewLine);
            isLoading = false;
        }


        private void FieldChanged(object sender, RoutedEventArgs e)
        {
            if (!isLoading) AnyChange(sender, e);
        }

        private static string List(string lines)
        {
            // Splits on line breaks and ";" alike, then trims each piece and drops blanks. For
            // example, "  a \r\n  \r\nb;c " splits into "  a ", "  ", "b" and "c ", which trim to
            // "a", "", "b" and "c"; the blank one is dropped, giving "a;b;c".
            return String.Join(";", lines.Split(new[] { '\r', '\n', ';' }, StringSplitOptions.RemoveEmptyEntries).Select(l => l.Trim()).Where(l => l != ""));
        }

        /// <summary>Writes the settings file, which reads the lists back (a stake that is not a number is refused there).</summary>
        public void Save()
        {
            // A box whose IsChecked is null counts as unchecked.
            settings.UseFilters = cbUseFilters.IsChecked == true;
            settings.IncludeCashHands = cbCashHands.IsChecked == true;
            settings.IncludeTournamentHands = cbTournamentHands.IsChecked == true;
            settings.SiteList = String.Join(";", SitePanel.Children.OfType<CheckBox>().Where(c => c.IsChecked == true).Select(c => c.Tag.ToString()));
            settings.StakesList = List(txtStakes.Text);
            // An empty date picker keeps the date already in the settings rather than clearing it.
            settings.MinimumDate = dpMinimumDate.SelectedDate ?? settings.MinimumDate;
            settings.MaximumDate = dpMaximumDate.SelectedDate ?? settings.MaximumDate;
            settings.VipList = List(txtVips.Text);
            settings.BlackList = List(txtBlacks.Text);
            settings.Save();
            IsChanged = false;
        }
    }
}
