/*
 * Edits a list of earlier preflop actions. Each list item's Tag holds the PreviousPreflopAction
 * and its Content holds the description. Selecting an entry loads it into the child editors and
 * check boxes. Save rebuilds the selected entry from them through Current, Save New appends an
 * entry with an unused description, and Delete removes the selected entry. Edits in the child
 * editors and each list change raise anyChange.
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
    /// The preflop actions that must come before the rule's own (each a named entry of the list):
    /// who took it (positions, stack, player type), what he did, and against whom.
    /// </summary>
    public partial class PreflopPreviousActions : EditorPage
    {
        public PreflopPreviousActions()
        {
            InitializeComponent();
            // Edits in the child editors count as changes of this page even before Save.
            Positions.anyChange += AnyChange;
            StackSizes.anyChange += AnyChange;
            PlayerTypes.anyChange += AnyChange;
            Actions.anyChange += AnyChange;
        }


        /// <summary>Reading saves the editor into the selected entry first, as the postflop tabs do.</summary>
        public List<PreviousPreflopAction> SelectedPreviousActions
        {
            get
            {
                // If the description is blank, btnSave_Click shows a message and the entry keeps
                // its old values; the getter still returns the list. A successful save also raises
                // anyChange.
                if (lvPreviousActions.SelectedItem != null) btnSave_Click(null, null);
                return lvPreviousActions.Items.Cast<ListViewItem>().Select(i => (PreviousPreflopAction)i.Tag).ToList();
            }
            set
            {
                // The value must not be null; foreach and Count both need a list.
                lvPreviousActions.Items.Clear();
                foreach (PreviousPreflopAction action in value)
                {
                    lvPreviousActions.Items.Add(new ListViewItem { Content = action.Description, Tag = action });
                }
                // Clear leaves no selection, so choosing index 0 raises SelectionChanged and loads
                // the first entry. An empty list leaves the editors showing what they showed
                // before.
                lvPreviousActions.SelectedIndex = value.Count > 0 ? 0 : -1;
                // Save and Delete work on the selection, so they are enabled only when there is an
                // entry.
                btnSave.IsEnabled = btnDelete.IsEnabled = value.Count > 0;
            }
        }

        private void lvPreviousActions_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // No selection, for example right after Clear, leaves the editors untouched.
            PreviousPreflopAction action = (lvPreviousActions.SelectedItem as ListViewItem)?.Tag as PreviousPreflopAction;
            if (action == null) return;
            txtDescription.Text = action.Description;
            Positions.SelectedPositions = action.Positions;
            StackSizes.SelectedStackSizes = action.StackSizes;
            StackSizes.MinimumStackSize = action.MinimumStackSize;
            StackSizes.MaximumStackSize = action.MaximumStackSize;
            PlayerTypes.SelectedPlayerTypes = action.PlayerClasses;
            Actions.SelectedActions = action.Preflopactions;
            // The manual box is ticked from the maximum alone; Current stores 0 for both bounds
            // when the box is unticked, so that state round-trips.
            Actions.IsManualOpenRaise = action.MaximumOpenRaise > 0;
            // If the stored bound is fractional, the cast drops the fraction, e.g. 2.5 shows as 2.
            Actions.MinimumManualOpenRaise = (int)action.MinimumOpenRaise;
            Actions.MaximumManualOpenRaise = (int)action.MaximumOpenRaise;
            cbHero.IsChecked = action.IsVersusHero;
            cbFoldedToPlayer.IsChecked = action.IsFoldedToPlayer;
            cbGiveNoteToThisPlayer.IsChecked = action.IsGiveNoteToThisPlayer;
        }

        /// <summary>The entry as the editor shows it; a blank description is refused.</summary>
        private PreviousPreflopAction Current()
        {
            // The check uses the trimmed text; both button handlers catch the exception and show
            // its message.
            if (txtDescription.Text.Trim() == "")
            {
                throw new NonFatalException("previous preflop action must have a description");
            }
            return new PreviousPreflopAction
            {
                Description = txtDescription.Text.Trim(),
                Positions = Positions.SelectedPositions,
                StackSizes = StackSizes.SelectedStackSizes,
                MinimumStackSize = StackSizes.MinimumStackSize,
                MaximumStackSize = StackSizes.MaximumStackSize,
                PlayerClasses = PlayerTypes.SelectedPlayerTypes,
                Preflopactions = Actions.SelectedActions,
                MinimumOpenRaise = Actions.IsManualOpenRaise ? Actions.MinimumManualOpenRaise : 0,
                MaximumOpenRaise = Actions.IsManualOpenRaise ? Actions.MaximumManualOpenRaise : 0,
                IsVersusHero = cbHero.IsChecked == true,
                IsFoldedToPlayer = cbFoldedToPlayer.IsChecked == true,
                IsGiveNoteToThisPlayer = cbGiveNoteToThisPlayer.IsChecked == true
            };
        }

        private void btnSave_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                ListViewItem item = (ListViewItem)lvPreviousActions.SelectedItem;
                if (item == null) return;
                // The Tag gets a new object and the old one is not edited, so a list read earlier
                // from the getter keeps the previous values.
                item.Tag = Current();
                // Save does not check the description for duplicates the way Save New does.
                item.Content = txtDescription.Text.Trim();
                // AnyChange ignores both arguments and sends this page as the sender.
                AnyChange(null, null);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        private void btnSaveNew_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                PreviousPreflopAction action = Current();
                // Exact, case-sensitive match of the trimmed description against each item's
                // Content.
                if (lvPreviousActions.Items.Cast<ListViewItem>().Any(i => i.Content.ToString() == action.Description))
                {
                    throw new NonFatalException("Item by the name " + action.Description + " already exists in previous actions");
                }
                lvPreviousActions.Items.Add(new ListViewItem { Content = action.Description, Tag = action });
                // Selecting the new entry raises SelectionChanged, which loads the same values
                // back into the editors.
                lvPreviousActions.SelectedIndex = lvPreviousActions.Items.Count - 1;
                btnSave.IsEnabled = btnDelete.IsEnabled = true;
                AnyChange(null, null);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        private void btnDelete_Click(object sender, RoutedEventArgs e)
        {
            if (lvPreviousActions.SelectedIndex < 0) return;
            lvPreviousActions.Items.RemoveAt(lvPreviousActions.SelectedIndex);
            // The selection goes back to the first entry, not to a neighbour; deleting entry 3 of
            // 4 selects entry 1.
            lvPreviousActions.SelectedIndex = lvPreviousActions.Items.Count > 0 ? 0 : -1;
            btnSave.IsEnabled = btnDelete.IsEnabled = lvPreviousActions.Items.Count > 0;
            AnyChange(null, null);
        }
    }
}
