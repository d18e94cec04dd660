/*
 * A WPF user control that edits one color definition. The constructor adds one checkbox per active
 * note definition, fills the Stars color and badge pickers, and hides pickers that have no source.
 * SetSelectedDefinition copies a ColorDefinition into the controls with isLoading set, so the
 * control events it raises do not mark the form as changed. GetSelectedDefinition reads the
 * controls back into a definition that starts from statRanges1.SelectedStats. After loading, edits
 * go through AnyChange, which sets isChanged and adds "*" to Caption; each Caption change raises
 * captionChanged.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Linq;
using System.Windows.Input;
using System.Windows.Media;
using System.Collections.ObjectModel;
using System.Threading;
using NoteCaddy.Business;
using RennoRio.Controls;
using RennoRio.Business;

namespace NoteCaddy.Contents.ColorCoding
{
    /// <summary>
    /// Interaction logic for ucColorDefinition.xaml
    /// </summary>
    public partial class ucColorDefinition : UserControl 
    {
        /// <summary>
        /// Backing field for Caption; the setter raises captionChanged on every assignment, even
        /// when the text is the same.
        /// </summary>
        string caption;
        public string Caption
        {
            get { return caption; }
            set { caption = value;
                if (captionChanged != null) captionChanged(this, new EventArgs());
            }
        }

        public event EventHandler<EventArgs> captionChanged;

        bool isChanged;
        public bool IsChanged {
            get { return isChanged; }
            set
            {
                // Setting false strips every "*" from the caption, which raises captionChanged;
                // setting true adds no marker, and AnyChange writes the field directly instead.
                isChanged = value;
                if (!value)
                {
                    Caption = Caption.Replace("*", "");
                }
            }
        }

        public bool IsNew;
        /// <summary>
        /// True from the constructor until the end of SetSelectedDefinition; while it is set,
        /// AnyChange ignores checkbox and badge events.
        /// </summary>
        bool isLoading;
        /// <summary>
        /// Copied from the loaded definition and written back by GetSelectedDefinition, so an
        /// edited definition keeps its identity.
        /// </summary>
        Guid ID;
        /// <summary>
        /// Badge list order: "None" at 0, an optional custom file image at 1, the built-in images,
        /// then "File..." last. It is only built when embedded.
        /// </summary>
        ObservableCollection<Badge> allBadges;

        public event EventHandler<RoutedEventArgs> anyChange;
        /// <summary>
        /// A non-empty value means allBadges holds the custom image at index 1.
        /// </summary>
        public string BadgeFile { get; set; }
        public bool WasBadgeFileSet { get; set; }

        public ColorDefinition SelectedDefinition
        {
            get { return GetSelectedDefinition(); }
            set { SetSelectedDefinition(value); }
        }

        public ucColorDefinition()
        {
            try
            {
                // Set before InitializeComponent so that events raised while the controls are
                // built are not counted as user edits.
                isLoading = true;
                InitializeComponent();
                LoadDefinitions();
                LoadStarsColors();
                if (string.IsNullOrEmpty(GlobalVariables.Model.Settings.OnGameNotes))
                {
                    cbOnGame.Visibility = System.Windows.Visibility.Hidden;
                    lblOnGame.Visibility = System.Windows.Visibility.Hidden;
                }
                if (GlobalVariables.Model.IsEmbedded)
                {
                    LoadBadges();
                }
                else
                {
                    lblBadge.Visibility = System.Windows.Visibility.Hidden;
                    cbBadge.Visibility = System.Windows.Visibility.Hidden;
                }
            }
            catch (NonFatalException ex)
            {
                MessageBox.Show(ex.Message, "Error", MessageBoxButton.OK, MessageBoxImage.Error);
            }
            catch (Exception ex)
            {
                var eh = new ErrorHandler(false, ex, "pnlColorDefinition");
                eh.ShowDialog();
            }
        }

        /// <summary>
        /// Finds the label with a matching index, left-pads its hex color to six digits, then swaps
        /// the first and last digit pairs. For example, "FF8000" becomes "0080FF", and "FF" pads to
        /// "0000FF" and becomes "FF0000". First throws if no label matches.
        /// </summary>
        private string ConvertStarsColor(NoteCaddy.Business.Synchronization.PokerStarsNotes psn, string index)
        {
            string color = psn.labels.First(l => l.index == index).color.PadLeft(6, '0');
            return color.Substring(4) + color.Substring(2, 2) + color.Substring(0, 2);
        }

        /// <summary>
        /// Hides the Stars picker when no notes file is configured. Otherwise it adds one brush per
        /// label in file order, so cbStars.SelectedIndex is the label's position, and that position
        /// is saved as StarsColorIndex.
        /// </summary>
        private void LoadStarsColors()
        {
            if (string.IsNullOrEmpty(GlobalVariables.Model.Settings.StarsNotes))
            {
                lblStars.Visibility = System.Windows.Visibility.Hidden;
                cbStars.Visibility = System.Windows.Visibility.Hidden;
                return;
            }

            var psn = NoteCaddy.Business.Synchronization.PokerStarsNotes.LoadFile(GlobalVariables.Model.Settings.StarsNotes);
            System.Windows.Media.BrushConverter brushConverter = new System.Windows.Media.BrushConverter();

            cbStars.Items.Clear();
            List<ColorHolder> colors = new List<ColorHolder>();
            foreach (var label in psn.labels)
            {
                colors.Add(new ColorHolder { Color = (Brush)brushConverter.ConvertFrom("#" + ConvertStarsColor(psn, label.index.ToString())) });
            };
            cbStars.ItemsSource = colors;
        }

        /// <summary>
        /// Builds 17 entries: "None", then BadgeMappings[0] to [14] at combo positions 1 to 15,
        /// then "File...". A saved BadgeIndex i therefore maps to combo index i + 1.
        /// </summary>
        private void LoadBadges()
        {
            allBadges = new ObservableCollection<Badge>();
            allBadges.Add(new Badge { ShowImage = false, ShowText = true, Text = "None" });
            // Requires BadgeMappings to hold at least 15 entries; fewer would throw on the index.
            for (int i = 0; i < 15; i++)
            {
                allBadges.Add(new Badge { ImageSource = "/NoteCaddy.Business;component/Badges/" + GlobalVariables.Model.BadgeMappings[i].ImageSource, ShowImage = true, Text = "", ShowText = false });
            }
            allBadges.Add(new Badge { ShowImage = false, ShowText = true, Text = "File..." });
            cbBadge.ItemsSource = allBadges;
            cbBadge.SelectedIndex = 0;

        }

        /// <summary>
        /// Stacks one checkbox per active definition, 20px apart starting at top 20, while the
        /// canvas grows by 25 per box from 25. With three definitions the tops are 20, 40 and 60
        /// and the height is 100. The Uid is "cb" plus the name without spaces, and the Tag holds
        /// Output, which becomes a NotesTaken entry.
        /// </summary>
        void LoadDefinitions()
        {
            int top = 20;
            pnlDefinitions.Height = 25;
            foreach (ReadDescription rd in GlobalController.NoteDefinitions.Where(d => d.IsActive==true))
            {
                // Each definition has its own try, so one that fails is reported and the rest
                // still load.
                try
                {
                    CheckBox cb = new CheckBox();
                    cb.Uid = "cb" + rd.Name.Replace(" ", "");
                    Canvas.SetLeft(cb, 20);
                    Canvas.SetTop(cb, top);
                    cb.Content = rd.Name;
                    cb.Height = 20;
                    cb.Width = 200;
                    cb.Tag = rd.Output;
                    cb.Checked += AnyChange;
                    cb.Unchecked += AnyChange;
                    pnlDefinitions.Height += 25;
                    pnlDefinitions.Children.Add(cb);
                    top += 20;
                }
                catch (NonFatalException ex)
                {
                    MessageBox.Show(ex.Message, "Error", MessageBoxButton.OK, MessageBoxImage.Error);
                }
                catch (Exception ex)
                {
                    var eh = new ErrorHandler(false, ex, "loading definition " + rd.Name);
                    eh.ShowDialog();
                }
            }
        }

        /// <summary>
        /// Starts from statRanges1.SelectedStats rather than the fresh instance. It throws
        /// NonFatalException when no game size is chosen, and int.Parse throws on a non-numeric
        /// priority. It also rebuilds Caption without the "*" marker but leaves isChanged as it is.
        /// </summary>
        public ColorDefinition GetSelectedDefinition()
        {
            ColorDefinition colorDefinition=new ColorDefinition();
            colorDefinition = statRanges1.SelectedStats;
            colorDefinition.RequiredNoteCaddy = statRanges1.SelectedReads;
            if (colorDefinition.GameSizes.Count == 0) throw new NonFatalException("No game sizes are selected"); 
            colorDefinition.ID = ID;
            colorDefinition.StarsColorIndex =cbStars.SelectedIndex;
            colorDefinition.OnGameColorIndex = cbOnGame.SelectedIndex;
            colorDefinition.Description = txtDescription.Text.Trim();
            // A blank subdescription is derived from the game sizes: all three give "2-10
            // players", HeadsUp+ShortHanded gives "2-6 players", and Multiway+ShortHanded gives
            // "6-10 players". Multiway alone or Multiway+HeadsUp gives "9max", because the
            // Multiway check comes before HeadsUp.
            if (txtSubdescription.Text.Trim() == "")
            {
                string subdescription = "";
                if (statRanges1.SelectedStats.GameSizes.Contains(GameSizes.Multiway) && statRanges1.SelectedStats.GameSizes.Contains(GameSizes.HeadsUp) && statRanges1.SelectedStats.GameSizes.Contains(GameSizes.ShortHanded)) subdescription = "2-10 players";
                else if (statRanges1.SelectedStats.GameSizes.Contains(GameSizes.HeadsUp) && statRanges1.SelectedStats.GameSizes.Contains(GameSizes.ShortHanded)) subdescription = "2-6 players";
                else if (statRanges1.SelectedStats.GameSizes.Contains(GameSizes.Multiway) && statRanges1.SelectedStats.GameSizes.Contains(GameSizes.ShortHanded)) subdescription = "6-10 players";
                else if (statRanges1.SelectedStats.GameSizes.Contains(GameSizes.Multiway)) subdescription = "9max";
                else if (statRanges1.SelectedStats.GameSizes.Contains(GameSizes.ShortHanded)) subdescription = "6max";
                else if (statRanges1.SelectedStats.GameSizes.Contains(GameSizes.HeadsUp)) subdescription = "heads up";
                colorDefinition.SubDescription = subdescription;
            }
            else
            {
                colorDefinition.SubDescription = txtSubdescription.Text.Trim();
            }
            colorDefinition.VIPList = new List<string>();
            if (txtPlayerList.Text.Trim() != "")
            {
                // The list is split on '\n' and each part is trimmed, which removes the '\r' left
                // from the "\r\n" that SetSelectedDefinition writes. A blank line in the middle
                // becomes an empty entry.
                var vipList = txtPlayerList.Text.Split(new char[] { '\n' });
                foreach (string s in vipList)
                {
                    colorDefinition.VIPList.Add(s.Trim());
                }
            }
            colorDefinition.Priority = int.Parse(txtPriority.Text);
            colorDefinition.IsExemptForColorCoding = cbExemptFromColorCoding.IsChecked == true;
            colorDefinition.IsHoldem = cbHoldem.IsChecked == true;
            colorDefinition.IsOmaha = cbOmaha.IsChecked == true;
            // Cleared because the instance comes from SelectedStats and may still hold earlier
            // entries.
            colorDefinition.NotesTaken.Clear();
            foreach (var ctrl in this.pnlDefinitions.Children)
            {
                var cb = ctrl as System.Windows.Controls.Control;
                // Only the generated checkboxes have Uids starting with "cb"; their Tag (the
                // definition's Output) is what gets stored.
                if (cb.Uid.StartsWith("cb"))
                {
                    if ((cb as System.Windows.Controls.CheckBox).IsChecked == true) colorDefinition.NotesTaken.Add(cb.Tag.ToString());
                }
            }
            // "None" saves index -1 with no file. A custom file saves its path with index -1,
            // since the selection handler clears BadgeFile when another item is picked. Any other
            // choice saves SelectedIndex - 1, the BadgeMappings position.
            if (cbBadge.SelectedIndex == 0)
            {
                colorDefinition.BadgeFile = "";
                colorDefinition.BadgeIndex = -1;
            }
            else if(!string.IsNullOrEmpty(BadgeFile))
            {
                colorDefinition.BadgeFile = BadgeFile;
                colorDefinition.BadgeIndex = -1;
            }
            else
            {
                colorDefinition.BadgeIndex = cbBadge.SelectedIndex - 1;
                colorDefinition.BadgeFile = "";
            }
            Caption = colorDefinition.Description + " - " + colorDefinition.SubDescription;
            return colorDefinition;
        }

        /// <summary>
        /// Runs under the en-US culture and restores the caller's culture in finally, even if an
        /// assignment throws. Caption is set before isLoading and carries no "*".
        /// </summary>
        public void SetSelectedDefinition(ColorDefinition definition)
        {
            var culture = Thread.CurrentThread.CurrentCulture;
            try
            {
                Thread.CurrentThread.CurrentCulture = new System.Globalization.CultureInfo("en-US");
                ID = definition.ID;
                Caption = definition.Description + " - " + definition.SubDescription;
                isLoading = true;
                txtDescription.Text = definition.Description;
                txtSubdescription.Text = definition.SubDescription;
                // Badges are only loaded when embedded, so allBadges and the combo items exist
                // only then.
                if (GlobalVariables.Model.IsEmbedded)
                {
                    SetBadgeValue(definition.BadgeIndex,definition.BadgeFile);
                }
                txtPlayerList.Text = "";
                // Entries are joined with "\r\n" and then trimmed, the format
                // GetSelectedDefinition splits apart again.
                foreach (string vip in definition.VIPList)
                    txtPlayerList.Text += vip + "\r\n";
                if (GlobalController.IsLogging) NonFatalException.WriteToLog("setting selected definition to " + definition.LastModified + " - before vip");
                txtPlayerList.Text = txtPlayerList.Text.Trim();
                txtPriority.Text = definition.Priority.ToString();
                
                cbExemptFromColorCoding.IsChecked = (bool?)definition.IsExemptForColorCoding;
                cbHoldem.IsChecked = (bool?)definition.IsHoldem;
                cbOmaha.IsChecked = (bool?)definition.IsOmaha;
                if (GlobalController.IsLogging) NonFatalException.WriteToLog("setting selected definition to " + definition.LastModified + " - before index");
                // Saved positions are written back directly; -1 leaves the picker with no
                // selection.
                cbStars.SelectedIndex = definition.StarsColorIndex;
                cbOnGame.SelectedIndex = definition.OnGameColorIndex;
                if (GlobalController.IsLogging) NonFatalException.WriteToLog("setting selected definition to " + definition.LastModified + " - before stats");
                statRanges1.SelectedStats = definition;
                statRanges1.SetAllNoteDefinitions(GlobalController.NoteDefinitions);
                if (GlobalController.IsLogging) NonFatalException.WriteToLog("setting selected definition to " + definition.LastModified + " - before read");
                statRanges1.SelectedReads = definition.RequiredNoteCaddy;
                if (GlobalController.IsLogging) NonFatalException.WriteToLog("setting selected definition to " + definition.LastModified + " - after read");
                // First pass: a box is checked if its Tag contains any stored entry as a substring
                // and unchecked otherwise. So "Fold" would also check a box tagged "Fold to 3bet".
                foreach (var ctrl in this.pnlDefinitions.Children)
                {
                    var cb = ctrl as CheckBox;
                    if (cb.Uid.StartsWith("cb"))
                    {
                        bool found=false;
                        foreach (string s in definition.NotesTaken)
                        {
                            if (cb.Tag.ToString().Contains(s))
                            {
                                cb.IsChecked = true;
                                found = true;
                            }
                        }
                        if (!found) cb.IsChecked = false;
                    }
                }
                // Second pass: checks any box whose Uid is "cb" plus a stored entry with spaces
                // removed, so entries that match a definition name also check its box. This pass
                // only checks boxes.
                foreach (string s in definition.NotesTaken)
                {
                    if (UIHelper.FindChild(this.pnlDefinitions, "cb" + s.ToString().Replace(" ", ""), typeof(CheckBox)) != null)
                        (UIHelper.FindChild(this.pnlDefinitions, "cb" + s.ToString().Replace(" ", ""), typeof(CheckBox)) as CheckBox).IsChecked = true;
                }
                if (GlobalController.IsLogging) NonFatalException.WriteToLog("setting selected definition to " + definition.LastModified + " - complete");
                isLoading = false;
            }
            finally { Thread.CurrentThread.CurrentCulture = culture; }
        }

        /// <summary>
        /// Counts as a change only after loading finishes, and adds at most one "*" to the caption.
        /// </summary>
        private void AnyChange(object sender, RoutedEventArgs e)
        {
            if (!isLoading)
            {
                isChanged = true;
                if (!Caption.Contains("*"))
                    Caption += "*";
            }
        }

        /// <summary>
        /// Opens the help page through the shell; any failure to start it is ignored.
        /// </summary>
        private void imgHelp_MouseDown(object sender, MouseButtonEventArgs e)
        {
            try
            {
                System.Diagnostics.Process p = new System.Diagnostics.Process();
                p.StartInfo.FileName = "http://www.help-site.example/videos/creating-updating-color-definitions/creating-updating-color-definitions.html";
                p.Start();
            }
            catch 
            {
            }
        }

        /// <summary>
        /// An index of 0 or more selects position index + 1. Otherwise a non-empty file name
        /// inserts the custom image at 1 and selects it. With -1 and an empty name the selection
        /// stays on "None". The handler is attached last, so these selections do not run it.
        /// </summary>
        public void SetBadgeValue(int index, string fileName)
        {
            if (index >= 0)
            {
                cbBadge.SelectedIndex = index + 1;
            }
            else if (fileName != "")
            {
                BadgeFile = fileName;
                allBadges.Insert(1, new Badge { ImageSource = this.BadgeFile, ShowImage = true, ShowText = false, Text = "" });
                cbBadge.SelectedIndex = 1;
                WasBadgeFileSet = true;
            }
            this.cbBadge.SelectionChanged += new SelectionChangedEventHandler(cbBadge_SelectionChanged);
        }

        /// <summary>
        /// Every selection first counts as a change. Picking "File..." opens a PNG dialog. An image
        /// larger than 16 pixels in either dimension throws and is shown in a message box.
        /// </summary>
        private void cbBadge_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            try
            {
                AnyChange(this,new RoutedEventArgs());
                var addedItem = (Badge)e.AddedItems[0];
                if (addedItem.Text == "File...")
                {
                    System.Windows.Forms.OpenFileDialog ofd = new System.Windows.Forms.OpenFileDialog();
                    ofd.Filter = "PNG Files (.png)|*.png|All Files (*.*)|*.*";
                    if (ofd.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                    {
                        System.Drawing.Bitmap bitmap = new System.Drawing.Bitmap(ofd.FileName);
                        if (bitmap.Height > 16 || bitmap.Width > 16) throw new Exception("Badge images can be no larger than 16x16");
                        // Any earlier custom image at position 1 is replaced, so at most one
                        // custom entry exists.
                        if (!string.IsNullOrEmpty(this.BadgeFile)) allBadges.RemoveAt(1);
                        this.BadgeFile = ofd.FileName;
                        allBadges.Insert(1, new Badge { ImageSource = this.BadgeFile, ShowImage = true, ShowText = false, Text = "" });
                        WasBadgeFileSet = true;
                        // The handler is detached while the selection is set in code, so it does
                        // not run again and reopen the dialog.
                        this.cbBadge.SelectionChanged -= new SelectionChangedEventHandler(cbBadge_SelectionChanged);
                        cbBadge.SelectedIndex = 1;
                        this.cbBadge.SelectionChanged += new SelectionChangedEventHandler(cbBadge_SelectionChanged);
                    }
                    else
                    {
                        this.cbBadge.SelectionChanged -= new SelectionChangedEventHandler(cbBadge_SelectionChanged);
                        // If the dialog is cancelled, the previous item from RemovedItems is
                        // selected again and "File..." never stays selected.
                        cbBadge.SelectedIndex = allBadges.IndexOf((Badge)e.RemovedItems[0]);
                        this.cbBadge.SelectionChanged += new SelectionChangedEventHandler(cbBadge_SelectionChanged);
                    }
                }
                else
                {
                    // Choosing a built-in image or "None" drops the custom entry and clears
                    // BadgeFile. The later items shift down one place but keep their objects.
                    if (!string.IsNullOrEmpty(BadgeFile))
                    {

                        allBadges.RemoveAt(1);
                        this.BadgeFile = "";
                        this.cbBadge.SelectionChanged -= new SelectionChangedEventHandler(cbBadge_SelectionChanged);
                        this.cbBadge.SelectionChanged += new SelectionChangedEventHandler(cbBadge_SelectionChanged);
                    }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }
    }
    /// <summary>
    /// One instance per Stars label, holding the brush converted from that label's hex color.
    /// </summary>
    public class ColorHolder
    {
        public Brush Color { get; set; }
    }
}
