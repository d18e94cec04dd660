/*
 * A WPF user control that edits the note text and color label for a list of players, reading and
 * writing two site note files whose paths come from the model's settings. Setting Model fills the
 * PokerStars color swatches from that site's file. The caller then sets SelectedPlayers and calls
 * PopulateSelected, which lists the players and, when exactly one is listed, shows that player's
 * stored note and color through LoadPlayer. PersistSelectedData rebuilds SelectedPlayers from the
 * list view, updates or adds one note per player in its site's file, and saves each file that had
 * players. Note text is only written for a single listed player; with several, only colors change.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Data;
using System.Windows.Documents;
using System.Windows.Media;
using RennoRio.Business;
using RennoRio.Controls;
using NoteCaddy.Business;
using NoteCaddy.Business.Synchronization;

namespace NoteCaddy.Contents.ColorCoding.ManualWizard
{
    /// <summary>
    /// Interaction logic for cSetPlayerData.xaml
    /// </summary>
    public partial class cSetPlayerData : UserControl
    {
        /// <summary>
        /// Set by LoadPlayer, which reloads the file each time, and reused by PersistSelectedData
        /// so edits go into the same object; PersistSelectedData loads it only while it is still
        /// null.
        /// </summary>
        private PokerStarsNotes starsNotes;
        /// <summary>
        /// Same role as starsNotes, for the Full Tilt note file.
        /// </summary>
        private FullTiltNotes tiltNotes;
        private CaddyModel model;

        /// <summary>
        /// Must be set before PopulateSelected. btnRemoveSelected_Click and PersistSelectedData
        /// both change this list in place, so the caller's instance reflects removals.
        /// </summary>
        public List<Player> SelectedPlayers { get; set; }

        /// <summary>
        /// Gives the index of the checked PokerStars radio button as a string from "0" to "7", or
        /// "" when none is checked. The checks run in order and each match overwrites idx, so if
        /// several were checked the highest index would win.
        /// </summary>
        public string SelectedStarsColor
        {
            get
            {
                string idx = "";
                if (rbStars0.IsChecked == true) idx = "0";
                if (rbStars1.IsChecked == true) idx = "1";
                if (rbStars2.IsChecked == true) idx = "2";
                if (rbStars3.IsChecked == true) idx = "3";
                if (rbStars4.IsChecked == true) idx = "4";
                if (rbStars5.IsChecked == true) idx = "5";
                if (rbStars6.IsChecked == true) idx = "6";
                if (rbStars7.IsChecked == true) idx = "7";
                return idx;
            }
        }
        /// <summary>
        /// Same scheme as SelectedStarsColor over fourteen buttons, giving "0" to "13", or "" when
        /// none is checked. PersistSelectedData writes this value to existing and new notes even
        /// when it is "".
        /// </summary>
        public string SelectedTiltColor 
        {
            get
            {
                string idx = "";
                if (rbTilt0.IsChecked == true) idx = "0";
                if (rbTilt1.IsChecked == true) idx = "1";
                if (rbTilt2.IsChecked == true) idx = "2";
                if (rbTilt3.IsChecked == true) idx = "3";
                if (rbTilt4.IsChecked == true) idx = "4";
                if (rbTilt5.IsChecked == true) idx = "5";
                if (rbTilt6.IsChecked == true) idx = "6";
                if (rbTilt7.IsChecked == true) idx = "7";
                if (rbTilt8.IsChecked == true) idx = "8";
                if (rbTilt9.IsChecked == true) idx = "9";
                if (rbTilt10.IsChecked == true) idx = "10";
                if (rbTilt11.IsChecked == true) idx = "11";
                if (rbTilt12.IsChecked == true) idx = "12";
                if (rbTilt13.IsChecked == true) idx = "13";
                return idx;
            }
        }

        /// <summary>
        /// The setter reads model.Settings through LoadStarsColors, so it needs a non-null model.
        /// It must run before PopulateSelected, LoadPlayer or PersistSelectedData, which all read
        /// the file paths from it.
        /// </summary>
        public CaddyModel Model 
        {
            get { return model; }
            set
            {
                model = value;
                LoadStarsColors();
            }
        }
        public cSetPlayerData()
        {
            this.InitializeComponent();
        }

        /// <summary>
        /// Refills the list view from SelectedPlayers. With one player it hands off to LoadPlayer.
        /// Otherwise it disables the note box and clears every radio button so no color is
        /// preselected.
        /// </summary>
        public void PopulateSelected()
        {
            try
            {
                lvSelectedPlayers.Items.Clear();
                foreach (Player p in SelectedPlayers)
                {
                    lvSelectedPlayers.Items.Add(p);
                }

                if (SelectedPlayers.Count == 1)
                {
                    this.LoadPlayer(SelectedPlayers[0]);
                }
                else
                {
                    txtNotes.IsEnabled = false;
                    txtNotes.FontStyle = FontStyles.Italic;
                    txtNotes.Text = "Only colors can be changed for multiple selected players";
                    // With every button cleared, both color getters return "" until the user picks
                    // one. PersistSelectedData then keeps existing Stars labels but writes "" to
                    // Tilt notes.
                    rbTilt0.IsChecked = rbTilt1.IsChecked = rbTilt2.IsChecked = rbTilt3.IsChecked = rbTilt4.IsChecked = rbTilt5.IsChecked = rbTilt6.IsChecked = rbTilt7.IsChecked = rbTilt8.IsChecked = rbTilt9.IsChecked = rbTilt10.IsChecked = rbTilt11.IsChecked = rbTilt12.IsChecked = rbTilt13.IsChecked = false;
                    rbStars0.IsChecked = rbStars1.IsChecked = rbStars2.IsChecked = rbStars3.IsChecked = rbStars4.IsChecked = rbStars5.IsChecked = rbStars6.IsChecked = rbStars7.IsChecked = false;
                    // A site's tab is hidden only when no listed player belongs to it. With mixed
                    // sites both tabs keep their visibility and selected index. This branch never
                    // makes a tab visible again; only LoadPlayer does that. With zero players both
                    // tabs collapse and the index ends at 1.
                    if (SelectedPlayers.Where(p => p.Site == Sites.FullTilt).Count() == 0)
                    {
                        tpTilt.Visibility = Visibility.Collapsed;
                        tcTabs.SelectedIndex = 0;
                    }
                    if (SelectedPlayers.Where(p => p.Site == Sites.PokerStars).Count() == 0)
                    {
                        tpStars.Visibility = Visibility.Collapsed;
                        tcTabs.SelectedIndex = 1;
                    }
                }
            }
            catch (RennoRio.Business.NonFatalException nex)
            {
                // Non-fatal errors get a plain message box; anything else goes to the ErrorHandler
                // dialog.
                MessageBox.Show(nex.Message, "Error", MessageBoxButton.OK, MessageBoxImage.Hand);
            }
            catch (Exception ex)
            {
                ErrorHandler eh = new ErrorHandler(false, ex, "cSetPlayerData PopulateSelected");
                eh.ShowDialog();
            }
        }

        /// <summary>
        /// Removes each highlighted list item from SelectedPlayers, not from the list view. The
        /// following PopulateSelected then rebuilds the view, so the removed players disappear from
        /// both.
        /// </summary>
        private void btnRemoveSelected_Click(object sender, RoutedEventArgs e)
        {
            foreach (var p in lvSelectedPlayers.SelectedItems)
            {
                SelectedPlayers.Remove((Player)p);
            }
            PopulateSelected();
        }

        private void LoadPlayer(RennoRio.Business.Player player)
        {
            // Records the last step reached. The general catch appends it to the error text to
            // show where loading failed.
            string progress = "1";
            try
            {
                txtNotes.IsEnabled = true;
                txtNotes.FontStyle = FontStyles.Normal;
                progress = "2";
                // Each site case shows its own tab, hides the other and selects it. For any other
                // site value only the note box is re-enabled.
                switch (player.Site)
                {
                    case Sites.PokerStars:
                        progress = "3";
                        tpTilt.Visibility = Visibility.Collapsed;
                        tpStars.Visibility = Visibility.Visible;
                        tcTabs.SelectedIndex = 0;

                        progress = "4";
                        // Reloads the file on every call so a single player shows what is
                        // currently saved. The loaded object stays in starsNotes for
                        // PersistSelectedData.
                        starsNotes = PokerStarsNotes.LoadFile(model.Settings.StarsNotes);
                        progress = "5";
                        // Names are matched case-insensitively through ToLower, and only the first
                        // matching note is used.
                        if (starsNotes.znotes.Where(n => n.player.ToLower() == player.Name.ToLower()).Count() > 0)
                        {
                            progress = "6";
                            PokerStarsNotes.note pn = starsNotes.znotes.Where(n => n.player.ToLower() == player.Name.ToLower()).First();
                            progress = "7";
                            txtNotes.Text = pn.Note;
                            progress = "8";
                            // Looks for a button named "rbStars" plus the stored label, e.g. label
                            // "3" finds rbStars3. A label with no matching button falls back to
                            // checking rbStars0.
                            RadioButton rb = (RadioButton)RennoRio.Controls.UIHelper.FindChild(cnvStarsColors, "rbStars" + pn.label, typeof(RadioButton));
                            progress = "9";
                            if (rb == null)
                            {
                                rbStars0.IsChecked = true;
                            }
                            else
                            {
                                rb.IsChecked = true;
                            }
                        }
                        else
                        {
                            txtNotes.Text = "";
                            progress = "10";
                            // No stored note: the text is blanked and no color is checked, so
                            // SelectedStarsColor returns "" until the user picks one.
                            rbStars0.IsChecked = rbStars1.IsChecked = rbStars2.IsChecked = rbStars3.IsChecked = rbStars4.IsChecked = rbStars5.IsChecked = rbStars6.IsChecked = rbStars7.IsChecked = false;
                            progress = "11";
                        }
                        break;
                    case Sites.FullTilt:
                        tpTilt.Visibility = Visibility.Visible;
                        tpStars.Visibility = Visibility.Collapsed;
                        tcTabs.SelectedIndex = 1;

                        progress = "12";
                        tiltNotes = FullTiltNotes.LoadFile(model.Settings.FtpNotes);
                        progress = "13";
                        // Same case-insensitive, first-match lookup as the Stars branch, against
                        // PlayerId.
                        if (tiltNotes.NOTES.Where(n => n.PlayerId.ToLower() == player.Name.ToLower()).Count() > 0)
                        {
                            FullTiltNotes.NOTE ftp_note = tiltNotes.NOTES.Where(n => n.PlayerId.ToLower() == player.Name.ToLower()).First();
                            progress = "14";
                            RadioButton rb;
                            // If ColourIx names no button, FindChild's result fails the cast or is
                            // null and the empty catch swallows it. The radio buttons then keep
                            // their previous state, and the note text is still shown.
                            try
                            {
                                rb = (RadioButton)RennoRio.Controls.UIHelper.FindChild(cnvTiltColors, "rbTilt" + ftp_note.ColourIx, typeof(RadioButton));
                                rb.IsChecked = true;
                                progress = "15";
                            }
                            catch
                            {
                            }
                            
                            txtNotes.Text = ftp_note.Text;
                            progress = "16";
                        }
                        else
                        {
                            progress = "17";
                            txtNotes.Text = "";
                            progress = "18";
                            rbTilt0.IsChecked = rbTilt1.IsChecked = rbTilt2.IsChecked = rbTilt3.IsChecked = rbTilt4.IsChecked = rbTilt5.IsChecked = rbTilt6.IsChecked = rbTilt7.IsChecked = rbTilt8.IsChecked = rbTilt9.IsChecked = rbTilt10.IsChecked = rbTilt11.IsChecked = rbTilt12.IsChecked = rbTilt13.IsChecked = false;
                            progress = "19";
                        }
                        break;
                }
            }
            catch (RennoRio.Business.NonFatalException nex)
            {
                MessageBox.Show(nex.Message, "Error", MessageBoxButton.OK, MessageBoxImage.Hand);
            }
            catch (Exception ex)
            {
                ErrorHandler eh = new ErrorHandler(false, ex, "cSetPlayerData LoadPlayer.  Progress: " + progress);
                eh.ShowDialog();
            }
        }

        /// <summary>
        /// The list view is the source of truth here. SelectedPlayers is rebuilt from it before any
        /// file is touched.
        /// </summary>
        public void PersistSelectedData()
        {
            this.SelectedPlayers.Clear();
            foreach (var p in lvSelectedPlayers.Items)
            {
                this.SelectedPlayers.Add((Player)p);

            }
            var starsPlayers = SelectedPlayers.Where(p => p.Site == Sites.PokerStars);
            if (starsPlayers.Count() > 0)
            {
                // Reuses the object LoadPlayer loaded, if any, so the save starts from the file
                // contents already shown.
                if (this.starsNotes == null)
                {
                    starsNotes = PokerStarsNotes.LoadFile(model.Settings.StarsNotes);
                }
                foreach (Player p in starsPlayers)
                {
                    if (starsNotes.znotes.Where(n => n.player.ToLower() == p.Name.ToLower()).Count() > 0)
                    {
                        PokerStarsNotes.note star = starsNotes.znotes.Where(n => n.player.ToLower() == p.Name.ToLower()).First();
                        // An empty selection leaves the existing label untouched, so saving
                        // several players without picking a color keeps each one's own label.
                        if (SelectedStarsColor != "")
                        {
                            star.label = SelectedStarsColor;
                        }
                        // Note text is only overwritten when a single player is listed. With
                        // several, the box shows an explanatory message rather than a note.
                        if (lvSelectedPlayers.Items.Count == 1)
                        {
                            star.Note = txtNotes.Text;
                        }
                    }
                    else
                    {
                        // New entries get the note only for a single player; otherwise the text is
                        // empty. The label is whatever is selected, possibly "".
                        string note = "";
                        if (lvSelectedPlayers.Items.Count == 1)
                        {
                            note = txtNotes.Text;
                        }
                        PokerStarsNotes.note new_note = new PokerStarsNotes.note()
                        {
                            label = SelectedStarsColor,
                            Note = note,
                            player = p.Name,
                            update = "1"
                        };
                        starsNotes.znotes.Add(new_note);
                    }
                }
                // The file is saved only when at least one Stars player was listed.
                starsNotes.SaveFile(model.Settings.StarsNotes, false);
            }
            var tiltPlayers = SelectedPlayers.Where(p => p.Site == Sites.FullTilt);
            if (tiltPlayers.Count() > 0)
            {
                if (this.tiltNotes == null)
                {
                    tiltNotes = FullTiltNotes.LoadFile(model.Settings.FtpNotes);
                }
                foreach (Player p in tiltPlayers)
                {
                    // Note text is captured up front, and it is blank unless a single player is
                    // listed.
                    string note = "";
                    if (lvSelectedPlayers.Items.Count == 1)
                    {
                        note = txtNotes.Text;
                    }
                    if (tiltNotes.NOTES.Where(n => n.PlayerId.ToLower() == p.Name.ToLower()).Count() > 0)
                    {
                        FullTiltNotes.NOTE ftp_note = tiltNotes.NOTES.Where(n => n.PlayerId.ToLower() == p.Name.ToLower()).First();
                        // Unlike the Stars branch, the color is always overwritten, including with
                        // "" when no button is checked.
                        ftp_note.ColourIx = SelectedTiltColor;
                        if (lvSelectedPlayers.Items.Count == 1)
                        {
                            ftp_note.Text = note;
                        }
                    }
                    else
                    {
                        FullTiltNotes.NOTE new_note = new FullTiltNotes.NOTE()
                        {
                            ColourIx = SelectedTiltColor,
                            Text = note,
                            PlayerId = p.Name
                        };
                        tiltNotes.NOTES.Add(new_note);
                    }
                }
                // Saved only when at least one Full Tilt player was listed.
                tiltNotes.SaveFile(model.Settings.FtpNotes);
            }
        }

        /// <summary>
        /// Paints the eight Stars swatches from the label colors stored in the notes file. With no
        /// file path set, it shows the hint label and hides the swatch canvas instead.
        /// </summary>
        private void LoadStarsColors()
        {
            if (string.IsNullOrEmpty(model.Settings.StarsNotes))
            {
                lblNeedStars.Visibility = Visibility.Visible;
                cnvStarsColors.Visibility = Visibility.Collapsed;
            }
            else
            {
                try
                {
                    PokerStarsNotes notes = PokerStarsNotes.LoadFile(model.Settings.StarsNotes);
                    BrushConverter bc = new BrushConverter();
                    string color;
                    Brush brush;
                    // Each swatch has its own try, so a missing label or unparsable color leaves
                    // only that swatch with its default background.
                    try
                    {
                        color = ConvertStarsColor(notes, "0");
                        // The reordered hex string becomes "#RRGGBB", e.g. "#0080FF", which
                        // BrushConverter parses into a brush.
                        brush = (Brush)bc.ConvertFrom("#" + color); 
                        lblStars0.Background = brush;
                    }
                    catch
                    { }
                    try
                    {
                        brush = (Brush)bc.ConvertFrom("#" + ConvertStarsColor(notes, "1")); 
                        lblStars1.Background = brush;
                    }
                    catch
                    { }
                    try
                    {
                        brush = (Brush)bc.ConvertFrom("#" + ConvertStarsColor(notes, "2")); 
                        lblStars2.Background = brush;
                    }
                    catch
                    { }
                    try
                    {
                        brush = (Brush)bc.ConvertFrom("#" + ConvertStarsColor(notes, "3")); 
                        lblStars3.Background = brush;
                    }
                    catch
                    { }
                    try
                    {
                        brush = (Brush)bc.ConvertFrom("#" + ConvertStarsColor(notes, "4")); 
                        lblStars4.Background = brush;
                    }
                    catch
                    { }
                    try
                    {
                        brush = (Brush)bc.ConvertFrom("#" + ConvertStarsColor(notes, "5")); 
                        lblStars5.Background = brush;
                    }
                    catch
                    { }
                    try
                    {
                        brush = (Brush)bc.ConvertFrom("#" + ConvertStarsColor(notes, "6")); 
                        lblStars6.Background = brush;
                    }
                    catch
                    { }
                    try
                    {
                        brush = (Brush)bc.ConvertFrom("#" + ConvertStarsColor(notes, "7")); 
                        lblStars7.Background = brush;
                    }
                    catch
                    { }
                }
                catch (Exception ex)
                {
                    MessageBox.Show("Error loading pokerstars notes: " + ex.Message, "Error", MessageBoxButton.OK, MessageBoxImage.Hand);
                    lblNeedStars.Visibility = Visibility.Visible;
                    cnvStarsColors.Visibility = Visibility.Collapsed;
                }
            }
        }
        /// <summary>
        /// Takes the first label whose index matches; First throws when there is none, and the
        /// caller's try absorbs that. The color is right-padded with '0' to six characters, then
        /// its first and last character pairs are swapped. For example "FF8000" becomes "0080FF",
        /// and "12" pads to "120000" and becomes "000012".
        /// </summary>
        private string ConvertStarsColor(PokerStarsNotes psn, string index)
        {
            string color = psn.labels.Where(l => l.index == index).First().color.PadRight(6, '0');
            return color.Substring(4) + color.Substring(2, 2) + color.Substring(0, 2);
        }
    }
}
