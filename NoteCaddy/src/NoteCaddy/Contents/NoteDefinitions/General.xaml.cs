/*
 * Edits the general part of a note definition: embedded mode reveals the extra option controls and
 * fills a badge combo box, and other modes collapse them. The badge list runs None, fifteen mapped
 * images, then a File... entry; choosing a file inserts a custom image entry at position 1 and
 * records its path in BadgeFile. SetBadgeValue restores a saved choice and then attaches the
 * selection handler, and edits are passed to listeners through the anyChange event.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media;
using RennoRio.Business;
using System.Collections.ObjectModel;
using NoteCaddy.Business;

namespace NoteCaddy.Contents.NoteDefinitions
{
    /// <summary>
    /// Interaction logic for General.xaml
    /// </summary>
    public partial class General : UserControl
    {
        /// <summary>
        /// Raised by AnyChange and at the start of every badge selection change, always with this
        /// control as sender.
        /// </summary>
        public event EventHandler<RoutedEventArgs> anyChange;
        public ReadDescription Definition { get; set; }

        /// <summary>
        /// Path of the user-picked badge image; set when a file is chosen or restored, emptied when
        /// another badge replaces it.
        /// </summary>
        public string BadgeFile { get; set; }
        /// <summary>
        /// Turns true once a custom file is set and is not reset here when that file is later
        /// removed.
        /// </summary>
        public bool WasBadgeFileSet { get; set; }

        public General()
        {
            InitializeComponent();
            SetLongToolTips();

            // Only embedded mode builds the badge list; in other modes allBadges stays unassigned
            // and the badge controls are hidden.
            if (GlobalController.ApplicationMode == ApplicationMode.Embedded)
            {
                image13.Visibility = System.Windows.Visibility.Visible;
                image16.Visibility = System.Windows.Visibility.Visible;
                rbSngWizard.Visibility = System.Windows.Visibility.Visible;
                cbCyborgNote.Visibility = System.Windows.Visibility.Visible;
                imgPriority.Visibility = System.Windows.Visibility.Visible;
                txtPriority.Visibility = System.Windows.Visibility.Visible;
                lblPriority.Visibility = System.Windows.Visibility.Visible;

                LoadBadges();
            }
            else
            {
                image13.Visibility = System.Windows.Visibility.Collapsed;
                cbCyborgNote.Visibility = System.Windows.Visibility.Collapsed;
                imgPriority.Visibility = System.Windows.Visibility.Collapsed;
                txtPriority.Visibility = System.Windows.Visibility.Collapsed;
                lblPriority.Visibility = System.Windows.Visibility.Collapsed;
                image16.Visibility = System.Windows.Visibility.Collapsed;
                rbSngWizard.Visibility = System.Windows.Visibility.Collapsed;
                cbBadge.Visibility = System.Windows.Visibility.Collapsed;
                lblBadge.Visibility = System.Windows.Visibility.Collapsed;
            }
        }

        /// <summary>
        /// A non-negative index is a mapping position shifted past None, so index 4 selects item 5,
        /// which shows BadgeMappings[4]; a negative index with a non-empty file name rebuilds the
        /// custom entry at position 1 instead, and with neither, None stays selected.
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
                allBadges.Insert(1, new Badge { ImageSource = BadgeFile, ShowImage=true, ShowText = false, Text = "" });
                cbBadge.SelectedIndex = 1;
                WasBadgeFileSet = true;
            }

            // The handler is attached only after the restored selection is applied.
            cbBadge.SelectionChanged += cbBadge_SelectionChanged;
        }

        private ObservableCollection<Badge> allBadges;
        /// <summary>
        /// Builds the items in a fixed order that the index arithmetic elsewhere relies on: None at
        /// 0, mappings 0 to 14 at 1 to 15, File... at 16; BadgeMappings needs at least 15 entries.
        /// </summary>
        private void LoadBadges()
        {
            allBadges = new ObservableCollection<Badge>();
            allBadges.Add(new Badge { ShowImage = false, ShowText = true, Text="None" });

            for (int i = 0; i < 15; i++)
            {
                allBadges.Add(new Badge { ImageSource = "/NoteCaddy.Business;component/Badges/" + GlobalVariables.Model.BadgeMappings[i].ImageSource, ShowImage=true, Text="", ShowText=false });
            }

            allBadges.Add(new Badge { ShowImage = false, ShowText = true, Text = "File..." });
            cbBadge.ItemsSource = allBadges;
            cbBadge.SelectedIndex = 0;
        }

        /// <summary>
        /// Re-raises anyChange with this control and fresh args instead of passing on the original
        /// sender.
        /// </summary>
        private void AnyChange(object sender, RoutedEventArgs e)
        {
            if (anyChange != null)
            {
                anyChange(this, new RoutedEventArgs());
            }
        }

        /// <summary>
        /// Environment.NewLine splits the image3 tooltip into four lines.
        /// </summary>
        private void SetLongToolTips()
        {
            image3.ToolTip = "Missed opportunities are when the final action or range is not correct.  So if you specify that a player must raise pre flop" +
                Environment.NewLine + "and bet flop, it is not considered a missed opportunity if the player doesn't raise preflop but it is considered an opportunity" +
                Environment.NewLine + "if he missed the flop bet.  This concept is the same for ranges.  If a player needs to have AA pre flop and top set on the flop" +
                Environment.NewLine + "it is only a missed opportunity if the player does have AA but missed top set";




        }


        private void btnVariables_Click(object sender, RoutedEventArgs e)
        {
            // Show opens the window without blocking, so this tab stays usable meanwhile.
            Variables variablesWindow = new Variables();
            variablesWindow.Show();
        }

        private void imgHelp_MouseDown(object sender, MouseButtonEventArgs e)
        {
            try
            {
                System.Diagnostics.Process p = new System.Diagnostics.Process();
                p.StartInfo.FileName = "http://www.help.example/videos/general-tab/general-tab.html";
                p.Start();
            }
            catch {
                //do nothing since the user should not get an error if the help video cannot be opened
            }
        }

        /// <summary>
        /// Listeners are notified before the pick is inspected, so they also hear about selections
        /// reverted below.
        /// </summary>
        private void cbBadge_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            try
            {
                if (anyChange != null)
                {
                    anyChange(this, new RoutedEventArgs());
                }

                Badge selectedBadge = (Badge)e.AddedItems[0];
            
                // The File... entry is told apart from the other badges only by its text.
                if (selectedBadge.Text == "File...")
                {
                    System.Windows.Forms.OpenFileDialog openFileDialog = new System.Windows.Forms.OpenFileDialog();
                    openFileDialog.Filter = "PNG Files (.png)|*.png|All Files (*.*)|*.*";

                    if (openFileDialog.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                    {
                        System.Drawing.Bitmap image = new System.Drawing.Bitmap(openFileDialog.FileName);
                        // Either side over 16 pixels rejects the file, e.g. 16x16 passes but 17x16
                        // throws, and the catch shows the message; nothing is inserted then.
                        if (image.Height > 16 || image.Width > 16)
                        {
                            throw new Exception("Badge images can be no larger than 16x16");
                        }

                        BadgeFile = openFileDialog.FileName;
                        // Inserting at 1 pushes the mapped badges to positions 2 to 16 and File...
                        // to 17.
                        allBadges.Insert(1, new Badge { ImageSource = BadgeFile, ShowImage=true, ShowText = false, Text = "" });
                        WasBadgeFileSet = true;

                        // The handler is detached while selecting the new entry so this
                        // programmatic change does not run it again.
                        cbBadge.SelectionChanged -= cbBadge_SelectionChanged;
                        cbBadge.SelectedIndex = 1;
                        cbBadge.SelectionChanged += cbBadge_SelectionChanged;
                    }
                    else
                    {
                        //the user clicked cancel so put the value of cb badge back the way it was 
                        cbBadge.SelectionChanged -= cbBadge_SelectionChanged;
                        // RemovedItems[0] is the badge shown before File... was picked; its
                        // position is looked up because an inserted entry may have shifted it.
                        cbBadge.SelectedIndex = allBadges.IndexOf((Badge)e.RemovedItems[0]);
                        cbBadge.SelectionChanged += cbBadge_SelectionChanged;
                    }
                }
                else if (!string.IsNullOrEmpty(BadgeFile))
                {
                    //the use selected something else so remove the file 
                    allBadges.RemoveAt(1);
                    // The custom entry at position 1 was just removed, so BadgeFile is emptied to
                    // match.
                    BadgeFile = "";

                    cbBadge.SelectionChanged -= cbBadge_SelectionChanged;
                    cbBadge.SelectionChanged += cbBadge_SelectionChanged;
                }
            }
            catch (Exception ex)
            {
                // Errors from loading or checking the image file show as a message box.
                MessageBox.Show(ex.Message);
            }

            
        }







        
    }
}
