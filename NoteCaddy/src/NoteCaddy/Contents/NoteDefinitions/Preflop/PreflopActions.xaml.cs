/*
 * Gives check boxes for preflop actions, an exclusive flag, and manual open-raise and re-raise
 * bounds kept as text. Ticks read back as enum values through the box names. The bounds are parsed
 * on every read, so a blank reads as 0 and other text throws FormatException from the getter.
 * Open-raise bounds are whole numbers and re-raise bounds are decimals.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using RennoRio.Business;

namespace NoteCaddy.Contents.NoteDefinitions.Preflop
{
    /// <summary>
    /// The player's preflop actions, whether they are the only ones he may take, and the open raise
    /// and re-raise sizes.
    /// </summary>
    public partial class PreflopActions : EditorPage
    {
        public PreflopActions()
        {
            InitializeComponent();
            // None gets no box, so a None in a value given to SelectedActions is simply skipped.
            EditorBoxes.Fill(ActionPanel, Enum.GetValues(typeof(RennoRio.Business.PreflopActions)).Cast<RennoRio.Business.PreflopActions>()
                .Where(a => a != RennoRio.Business.PreflopActions.None), AnyChange);
        }

        public List<RennoRio.Business.PreflopActions> SelectedActions
        {
            get { return EditorBoxes.Get<RennoRio.Business.PreflopActions>(ActionPanel); }
            set { EditorBoxes.Set(ActionPanel, value); }
        }

        public bool IsExclusive
        {
            get { return cbExclusive.IsChecked == true; }
            set { cbExclusive.IsChecked = value; }
        }

        /// <summary>Hides the blind posts, which are no choice of the player.</summary>
        public bool IsHidePosts
        {
            get { return ((CheckBox)ActionPanel.Children[0]).Visibility != Visibility.Visible; }
            set
            {
                // Box names are "cb" plus the enum value's name, so this matches values whose
                // names begin with Post. Collapsed boxes take no layout space.
                foreach (CheckBox cb in ActionPanel.Children.OfType<CheckBox>().Where(c => c.Name.StartsWith("cbPost")))
                {
                    // Hiding leaves the ticks as they are, so hidden boxes that are ticked still
                    // show up in SelectedActions.
                    cb.Visibility = value ? Visibility.Collapsed : Visibility.Visible;
                }
            }
        }

        public bool IsManualOpenRaise
        {
            get { return cbManualOpenRaise.IsChecked == true; }
            set { cbManualOpenRaise.IsChecked = value; }
        }

        public bool IsManualReraise
        {
            get { return cbManualReraise.IsChecked == true; }
            set { cbManualReraise.IsChecked = value; }
        }

        public int MinimumManualOpenRaise
        {
            get { return EditorBoxes.Int(txtMinimumManualOpenRaise); }
            set { txtMinimumManualOpenRaise.Text = value.ToString(); }
        }

        public int MaximumManualOpenRaise
        {
            get { return EditorBoxes.Int(txtMaximumManualOpenRaise); }
            set { txtMaximumManualOpenRaise.Text = value.ToString(); }
        }

        public double MinimumManualReraise
        {
            get { return EditorBoxes.Double(txtMinimumManualReraise); }
            // ToString here and double.Parse on read both use the current culture, so the value
            // round-trips on the same machine.
            set { txtMinimumManualReraise.Text = value.ToString(); }
        }

        public double MaximumManualReraise
        {
            get { return EditorBoxes.Double(txtMaximumManualReraise); }
            set { txtMaximumManualReraise.Text = value.ToString(); }
        }
    }
}
