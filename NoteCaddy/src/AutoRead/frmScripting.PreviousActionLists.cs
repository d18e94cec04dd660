/*
 * Fills the scripting form's "previous action" lists for preflop, flop, turn and river from a
 * ReadDescription, one method per street. Each method clears its list view and replaces a null
 * action list on the description with an empty one. It then adds one item per stored action, using
 * the action's Description as text and key. If the list has actions, the first one is loaded into
 * the editor through the matching LoadPrevious...Action method and selected. Otherwise the editor
 * is reset: description text cleared, "cb"-named checkboxes checked and the save and delete
 * buttons disabled.
 */
#region

using System;
using System.Collections.Generic;
using System.Windows.Forms;

using RennoRio.Business;

#endregion

namespace AutoRead {
    public partial class frmScripting : Form {
        #region Instance Methods

        /// <summary>
        /// The description must not be null, since its preflop list is read with no check; the
        /// description object itself is changed when its list is null.
        /// </summary>
        private void LoadPreflopPreviousActions(ReadDescription description)
        {
            // Clearing first stops items from an earlier description from adding onto the list
            // when this is called again.
            lvPreviousActions.Items.Clear();

            // The empty list is written back into the description, so the loop and Count test
            // below never meet null and the description keeps a list from here on.
            if (description.PreviousPreflopactions == null)
                description.PreviousPreflopactions = new List<PreviousPreflopAction>();

            foreach (PreviousPreflopAction previousAction in description.PreviousPreflopactions)
            {
                // Setting Name to the Description makes it the item's key for keyed lookups in
                // Items; two actions with the same description end up sharing one key.
                lvPreviousActions.Items.Add(new ListViewItem { Text = previousAction.Description, Name = previousAction.Description });
            }

            if (description.PreviousPreflopactions.Count > 0)
            {
                // Items were added in list order, so list view item 0 and action index 0 are the
                // same action; the editor shows it and the matching row is highlighted.
                LoadPreviousPreflopAction(description.PreviousPreflopactions[0]);
                lvPreviousActions.Items[0].Selected = true;
                // Select moves focus to the list view so the highlighted first item shows as the
                // active one.
                lvPreviousActions.Select();
                // With an action shown, save and delete have something to act on, so both are
                // enabled.
                btnSavePreviousAction.Enabled = true;
                btnDeletePreviousAction.Enabled = true;
            }
            else
            {
                // With no stored actions, the editor goes back to its defaults so values from a
                // description shown earlier do not stay on screen.
                txtPreviousDescription.Text = "";
                foreach (Control control in gbPreviousPreflopAction.Controls)
                {
                    // Only direct children of the group whose names start with "cb" are visited;
                    // the cast requires each such control to be a CheckBox, and checking all of
                    // them makes "everything allowed" the starting state.
                    if (control.Name.StartsWith("cb"))
                        ((CheckBox)control).Checked = true;
                }

                foreach (Control control in gbPreviousPosition.Controls)
                {
                    if (control.Name.StartsWith("cb"))
                        ((CheckBox)control).Checked = true;
                }

                foreach (Control control in gbColorReads.Controls)
                {
                    if (control.Name.StartsWith("cb"))
                        ((CheckBox)control).Checked = true;
                }

                foreach (Control control in gbPreviousStackSize.Controls)
                {
                    if (control.Name.StartsWith("cb"))
                        ((CheckBox)control).Checked = true;
                }

                // No action is selected when the list is empty, so save and delete are disabled
                // until one exists.
                btnSavePreviousAction.Enabled = false;
                btnDeletePreviousAction.Enabled = false;
            }
        }

        /// <summary>
        /// Same steps for the flop list, holding PreviousPostflopAction items; unlike preflop there
        /// is no position group to reset.
        /// </summary>
        private void LoadFlopPreviousActions(ReadDescription description)
        {
            lvFlopPreviousActions.Items.Clear();

            if (description.PreviousFlopActions == null)
                description.PreviousFlopActions = new List<PreviousPostflopAction>();

            foreach (PreviousPostflopAction previousAction in description.PreviousFlopActions)
            {
                lvFlopPreviousActions.Items.Add(new ListViewItem { Text = previousAction.Description, Name = previousAction.Description });
            }

            if (description.PreviousFlopActions.Count > 0)
            {
                LoadPreviousFlopAction(description.PreviousFlopActions[0]);
                lvFlopPreviousActions.Items[0].Selected = true;
                lvFlopPreviousActions.Select();
                btnSaveFlopPreviousAction.Enabled = true;
                btnFlopDeletePreviousAction.Enabled = true;
            }
            else
            {
                txtFlopPreviousDescription.Text = "";
                // Flop action checkboxes sit in a panel, not a group box, but are reset by the
                // same "cb" name test.
                foreach (Control control in pnlPreviousFlopAction.Controls)
                {
                    if (control.Name.StartsWith("cb"))
                        ((CheckBox)control).Checked = true;
                }

                foreach (Control control in gbFlopColorReads.Controls)
                {
                    if (control.Name.StartsWith("cb"))
                        ((CheckBox)control).Checked = true;
                }

                foreach (Control control in gbFlopPreviousStackSize.Controls)
                {
                    if (control.Name.StartsWith("cb"))
                        ((CheckBox)control).Checked = true;
                }

                btnSaveFlopPreviousAction.Enabled = false;
                btnFlopDeletePreviousAction.Enabled = false;
            }
        }

        /// <summary>
        /// Same steps for the turn list and its own controls, holding PreviousPostflopAction items
        /// like the flop list.
        /// </summary>
        private void LoadTurnPreviousActions(ReadDescription description)
        {
            lvTurnPreviousActions.Items.Clear();

            if (description.PreviousTurnActions == null)
                description.PreviousTurnActions = new List<PreviousPostflopAction>();

            foreach (PreviousPostflopAction previousAction in description.PreviousTurnActions)
            {
                lvTurnPreviousActions.Items.Add(new ListViewItem { Text = previousAction.Description, Name = previousAction.Description });
            }

            if (description.PreviousTurnActions.Count > 0)
            {
                LoadPreviousTurnAction(description.PreviousTurnActions[0]);
                lvTurnPreviousActions.Items[0].Selected = true;
                lvTurnPreviousActions.Select();
                btnSaveTurnPreviousAction.Enabled = true;
                btnTurnDeletePreviousAction.Enabled = true;
            }
            else
            {
                txtTurnPreviousDescription.Text = "";
                // Turn action checkboxes are children of the panel, so they are reset by the "cb"
                // name test like the group boxes below.
                foreach (Control control in pnlPreviousTurnAction.Controls)
                {
                    if (control.Name.StartsWith("cb"))
                        ((CheckBox)control).Checked = true;
                }

                foreach (Control control in gbTurnColorReads.Controls)
                {
                    if (control.Name.StartsWith("cb"))
                        ((CheckBox)control).Checked = true;
                }

                foreach (Control control in gbTurnPreviousStackSize.Controls)
                {
                    if (control.Name.StartsWith("cb"))
                        ((CheckBox)control).Checked = true;
                }

                btnSaveTurnPreviousAction.Enabled = false;
                btnTurnDeletePreviousAction.Enabled = false;
            }
        }

        /// <summary>
        /// Same steps for the river list, the last street, with its own list view, editor fields
        /// and buttons.
        /// </summary>
        private void LoadRiverPreviousActions(ReadDescription description)
        {
            lvRiverPreviousActions.Items.Clear();

            if (description.PreviousRiverActions == null)
                description.PreviousRiverActions = new List<PreviousPostflopAction>();

            foreach (PreviousPostflopAction previousAction in description.PreviousRiverActions)
            {
                lvRiverPreviousActions.Items.Add(new ListViewItem { Text = previousAction.Description, Name = previousAction.Description });
            }

            if (description.PreviousRiverActions.Count > 0)
            {
                LoadPreviousRiverAction(description.PreviousRiverActions[0]);
                lvRiverPreviousActions.Items[0].Selected = true;
                lvRiverPreviousActions.Select();
                btnSaveRiverPreviousAction.Enabled = true;
                btnRiverDeletePreviousAction.Enabled = true;
            }
            else
            {
                txtRiverPreviousDescription.Text = "";
                // River action checkboxes are reset from their panel the same way as on the flop
                // and turn.
                foreach (Control control in pnlPreviousRiverAction.Controls)
                {
                    if (control.Name.StartsWith("cb"))
                        ((CheckBox)control).Checked = true;
                }

                foreach (Control control in gbRiverColorReads.Controls)
                {
                    if (control.Name.StartsWith("cb"))
                        ((CheckBox)control).Checked = true;
                }

                foreach (Control control in gbRiverPreviousStackSize.Controls)
                {
                    if (control.Name.StartsWith("cb"))
                        ((CheckBox)control).Checked = true;
                }

                // As on the other streets, an empty river list leaves save and delete disabled.
                btnSaveRiverPreviousAction.Enabled = false;
                btnRiverDeletePreviousAction.Enabled = false;
            }
        }

        #endregion
    }
}
