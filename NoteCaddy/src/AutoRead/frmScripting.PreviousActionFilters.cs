/*
 * Moves "previous action" filters between PreviousPreflopAction or PreviousPostflopAction objects
 * and the checkbox groups of the scripting form. The load methods fill the turn and river controls
 * from a filter, and the save methods rebuild the preflop, flop, turn and river filters from what
 * is checked. Both directions share one rule: an empty list means no restriction and is shown as
 * every box checked, and a save that finds every box in a group checked stores an empty list. The
 * values are carried by the control names, a fixed prefix followed by an enum name or player-class
 * text, so renaming a checkbox changes what is loaded or saved.
 */
using System;
using System.Windows.Forms;
using RennoRio.Business;
namespace AutoRead
{
    public partial class frmScripting : Form
    {

        #region PreviousPostflopAction
        /// <summary>
        /// Only checks or unchecks existing controls. Each stored action and stack size must have a
        /// checkbox with the matching name, because Find(...)[0] throws IndexOutOfRangeException
        /// when nothing is found.
        /// </summary>
        private void LoadPreviousTurnAction(PreviousPostflopAction ppfa)
        {
            txtTurnPreviousDescription.Text = ppfa.Description;
            cbPreviousTurnHero.Checked = ppfa.IsVersusHero;

            // An empty list means any action passes, so every checkbox in the panel is checked. A
            // later save of that state yields an empty list again.
            if (ppfa.Postflopactions.Count == 0)
            {
                foreach (Control control in this.pnlPreviousTurnAction.Controls)
                    if (control.Name.StartsWith("cb"))
                        ((CheckBox)control).Checked = true;
            }
            else
            {
                // Everything is unchecked first so that only the stored actions end up checked.
                // Without this, boxes from a previously loaded filter would stay on.
                foreach (Control control in this.pnlPreviousTurnAction.Controls)
                    if (control.Name.StartsWith("cb"))
                        ((CheckBox)control).Checked = false;

                // Find with true searches the whole form recursively. An enum value named X maps
                // to the control cbPreviousTurnX through its ToString name.
                foreach (PostflopActions postflopAction in ppfa.Postflopactions)
                {
                    ((CheckBox)this.Controls.Find("cbPreviousTurn" + postflopAction, true)[0]).Checked = true;
                }
            }

            if (ppfa.PlayerClasses.Count == 0)
            {
                // Only children whose names start with cbTurn are touched, so other controls in
                // the group keep their state.
                foreach (Control control in this.gbTurnColorReads.Controls)
                    if (control.Name.StartsWith("cbTurn"))
                        ((CheckBox)control).Checked = true;
            }
            else
            {
                foreach (Control control in this.gbTurnColorReads.Controls)
                    if (control.Name.StartsWith("cbTurn"))
                        ((CheckBox)control).Checked = false;

                foreach (string playerClass in ppfa.PlayerClasses)
                {
                    // Player classes are free text, so ToAlphanumeric turns them into a name
                    // fragment. Unlike actions, a class with no matching checkbox is skipped
                    // silently because of the Length check.
                    if (this.Controls.Find("cbTurnPreviousActionRead" + playerClass.ToAlphanumeric(), true).Length > 0)
                        ((CheckBox)this.Controls.Find("cbTurnPreviousActionRead" + playerClass.ToAlphanumeric(), true)[0]).Checked = true;
                }
            }

            if (ppfa.StackSizes.Count == 0)
            {
                // There is no name check here, so every child of the stack-size group must be a
                // CheckBox. Any other control type throws InvalidCastException.
                foreach (Control control in this.gbTurnPreviousStackSize.Controls)
                    ((CheckBox)control).Checked = true;
            }
            else
            {
                foreach (Control control in this.gbTurnPreviousStackSize.Controls)
                    ((CheckBox)control).Checked = false;

                foreach (StackSizes stacksize in ppfa.StackSizes)
                {
                    ((CheckBox)this.Controls.Find("cbTurnPrevious" + stacksize, true)[0]).Checked = true;
                }
            }
        }

        /// <summary>
        /// Mirrors LoadPreviousTurnAction for the river controls, using the prefixes
        /// cbPreviousRiver, cbRiver, cbRiverPreviousActionRead and cbRiverPrevious, under the same
        /// empty-means-all rule.
        /// </summary>
        private void LoadPreviousRiverAction(PreviousPostflopAction ppfa)
        {
            txtRiverPreviousDescription.Text = ppfa.Description;
            cbPreviousRiverHero.Checked = ppfa.IsVersusHero;


            if (ppfa.Postflopactions.Count == 0)
            {
                foreach (Control control in this.pnlPreviousRiverAction.Controls)
                    if (control.Name.StartsWith("cb"))
                        ((CheckBox)control).Checked = true;
            }
            else
            {
                foreach (Control control in this.pnlPreviousRiverAction.Controls)
                    if (control.Name.StartsWith("cb"))
                        ((CheckBox)control).Checked = false;

                // An action with no cbPreviousRiver checkbox throws at [0].
                foreach (PostflopActions postflopAction in ppfa.Postflopactions)
                {
                    ((CheckBox)this.Controls.Find("cbPreviousRiver" + postflopAction, true)[0]).Checked = true;
                }
            }

            if (ppfa.PlayerClasses.Count == 0)
            {
                foreach (Control control in this.gbRiverColorReads.Controls)
                    if (control.Name.StartsWith("cbRiver"))
                        ((CheckBox)control).Checked = true;
            }
            else
            {
                foreach (Control control in this.gbRiverColorReads.Controls)
                    if (control.Name.StartsWith("cbRiver"))
                        ((CheckBox)control).Checked = false;

                foreach (string playerClass in ppfa.PlayerClasses)
                {
                    // Classes without a matching checkbox are ignored rather than throwing.
                    if (this.Controls.Find("cbRiverPreviousActionRead" + playerClass.ToAlphanumeric(), true).Length > 0)
                        ((CheckBox)this.Controls.Find("cbRiverPreviousActionRead" + playerClass.ToAlphanumeric(), true)[0]).Checked = true;
                }
            }

            if (ppfa.StackSizes.Count == 0)
            {
                foreach (Control control in this.gbRiverPreviousStackSize.Controls)
                    ((CheckBox)control).Checked = true;
            }
            else
            {
                foreach (Control control in this.gbRiverPreviousStackSize.Controls)
                    ((CheckBox)control).Checked = false;

                foreach (StackSizes stacksize in ppfa.StackSizes)
                {
                    ((CheckBox)this.Controls.Find("cbRiverPrevious" + stacksize, true)[0]).Checked = true;
                }
            }
        }
        #endregion

        #region PreviousPreflopActionSave
        /// <summary>
        /// Writes the preflop controls into the given filter in place. Each list is cleared and
        /// refilled, so entries from before the call do not survive.
        /// </summary>
        private void SavePreflopPreviousAction(PreviousPreflopAction ppfa)
        {
            // double.Parse uses the current culture and throws FormatException on an empty or
            // non-numeric box, so both open-raise limits must hold a number before any save; they
            // are read first, so a failed save leaves the filter as it was.
            double minimumOpenRaise = double.Parse(this.txtPreviousMinimumOpenRaise.Text);
            ppfa.MaximumOpenRaise = double.Parse(this.txtPreviousMaximumOpenRaise.Text);
            ppfa.MinimumOpenRaise = minimumOpenRaise;
            ppfa.Description = this.txtPreviousDescription.Text;
            ppfa.IsVersusHero = this.cbPreviousPreflopHero.Checked;
            ppfa.IsFoldedToPlayer = cbPreviousFoldedToPlayer.Checked;

            // positions
            bool all = true;
            // Each checked box's name, minus the ten-character "cbPrevious" prefix, is parsed
            // case-insensitively. For example, cbPreviousX gives "X", and Enum.Parse throws
            // ArgumentException if "X" is not an ExactPreflopPosition name.
            ppfa.Positions.Clear();
            foreach (Control control in this.gbPreviousPosition.Controls)
            {
                if (((CheckBox)control).Checked)
                    ppfa.Positions.Add((ExactPreflopPosition)Enum.Parse(typeof(ExactPreflopPosition), control.Name.Substring("cbPrevious".Length), true));
                else
                    all = false;
            }
            // When every position is checked, the list becomes empty, meaning any position. An
            // empty group also leaves all true and gives an empty list.
            if (all)
                ppfa.Positions.Clear();


            // preflopaction
            all = true;
            ppfa.Preflopactions.Clear();
            foreach (Control control in this.gbPreviousPreflopAction.Controls)
            {
                // Only children named cb... count, so labels or other controls in the group
                // neither add a value nor break the "all" test.
                if (control.Name.StartsWith("cb"))
                {
                    if (((CheckBox)control).Checked)
                        ppfa.Preflopactions.Add((PreflopActions)Enum.Parse(typeof(PreflopActions), control.Name.Substring("cbPrevious".Length), true));
                    else
                        all = false;
                }
            }
            if (all)
                ppfa.Preflopactions.Clear();

            // playerclasses
            ppfa.PlayerClasses.Clear();
            all = true;
            foreach (Control control in this.gbColorReads.Controls)
            {
                if (control.Name.StartsWith("cb"))
                {
                    if (((CheckBox)control).Checked)
                        ppfa.PlayerClasses.Add(control.Name.Substring("cbPreflopPreviousActionRead".Length));
                    else
                        all = false;
                }
            }
            if (all)
                ppfa.PlayerClasses.Clear();

            // stacksizes
            ppfa.StackSizes.Clear();
            all = true;
            // Like the load side, this casts every child without a name check, so the stack-size
            // group may hold only checkboxes.
            foreach (Control control in this.gbPreviousStackSize.Controls)
            {
                if (((CheckBox)control).Checked)
                    ppfa.StackSizes.Add((StackSizes)Enum.Parse(typeof(StackSizes), control.Name.Substring("cbPrevious".Length), true));
                else
                    all = false;
            }
            if (all)
                ppfa.StackSizes.Clear();
        }
        #endregion

        #region PreviousPostflopActionSave
        /// <summary>
        /// Reads the flop controls into the filter using the prefixes cbPreviousFlop,
        /// cbFlopPreviousActionRead and cbFlopPrevious. Lists are cleared and rebuilt, and a fully
        /// checked group is stored as empty.
        /// </summary>
        private void SaveFlopPreviousAction(PreviousPostflopAction ppfa)
        {
            ppfa.Description = this.txtFlopPreviousDescription.Text;
            ppfa.IsVersusHero = this.cbPreviousFlopHero.Checked;

            // postflopaction
            bool all = true;
            ppfa.Postflopactions.Clear();
            foreach (Control control in this.pnlPreviousFlopAction.Controls)
            {
                if (control.Name.StartsWith("cb"))
                {
                    if (((CheckBox)control).Checked)
                        ppfa.Postflopactions.Add((PostflopActions)Enum.Parse(typeof(PostflopActions), control.Name.Substring("cbPreviousFlop".Length), true));
                    else
                        all = false;
                }
            }
            if (all)
                ppfa.Postflopactions.Clear();

            // playerclasses
            ppfa.PlayerClasses.Clear();
            all = true;
            foreach (Control control in this.gbFlopColorReads.Controls)
            {
                if (control.Name.StartsWith("cb"))
                {
                    if (((CheckBox)control).Checked)
                        ppfa.PlayerClasses.Add(control.Name.Substring("cbFlopPreviousActionRead".Length));
                    else
                        all = false;
                }
            }
            // When every colour-read box is checked, the list is stored empty, meaning any player
            // class.
            if (all)
                ppfa.PlayerClasses.Clear();

            // stacksizes
            ppfa.StackSizes.Clear();
            all = true;
            foreach (Control control in this.gbFlopPreviousStackSize.Controls)
            {
                if (((CheckBox)control).Checked)
                    ppfa.StackSizes.Add((StackSizes)Enum.Parse(typeof(StackSizes), control.Name.Substring("cbFlopPrevious".Length), true));
                else
                    all = false;
            }
            if (all)
                ppfa.StackSizes.Clear();
        }
        /// <summary>
        /// Turn counterpart of SaveFlopPreviousAction. Its prefixes match those in
        /// LoadPreviousTurnAction, so a save followed by a load restores the same checks.
        /// </summary>
        private void SaveTurnPreviousAction(PreviousPostflopAction ppfa)
        {
            ppfa.Description = this.txtTurnPreviousDescription.Text;
            ppfa.IsVersusHero = this.cbPreviousTurnHero.Checked;

            // postflopaction
            bool all = true;
            ppfa.Postflopactions.Clear();
            foreach (Control control in this.pnlPreviousTurnAction.Controls)
            {
                if (control.Name.StartsWith("cb"))
                {
                    if (((CheckBox)control).Checked)
                        ppfa.Postflopactions.Add((PostflopActions)Enum.Parse(typeof(PostflopActions), control.Name.Substring("cbPreviousTurn".Length), true));
                    else
                        all = false;
                }
            }
            if (all)
                ppfa.Postflopactions.Clear();

            // playerclasses
            ppfa.PlayerClasses.Clear();
            all = true;
            foreach (Control control in this.gbTurnColorReads.Controls)
            {
                if (control.Name.StartsWith("cb"))
                {
                    if (((CheckBox)control).Checked)
                        ppfa.PlayerClasses.Add(control.Name.Substring("cbTurnPreviousActionRead".Length));
                    else
                        all = false;
                }
            }
            if (all)
                ppfa.PlayerClasses.Clear();

            // stacksizes
            ppfa.StackSizes.Clear();
            all = true;
            foreach (Control control in this.gbTurnPreviousStackSize.Controls)
            {
                if (((CheckBox)control).Checked)
                    ppfa.StackSizes.Add((StackSizes)Enum.Parse(typeof(StackSizes), control.Name.Substring("cbTurnPrevious".Length), true));
                else
                    all = false;
            }
            if (all)
                ppfa.StackSizes.Clear();
        }
        /// <summary>
        /// River counterpart of SaveFlopPreviousAction. Its prefixes match those in
        /// LoadPreviousRiverAction, so a save followed by a load restores the same checks.
        /// </summary>
        private void SaveRiverPreviousAction(PreviousPostflopAction ppfa)
        {
            ppfa.Description = this.txtRiverPreviousDescription.Text;
            ppfa.IsVersusHero = this.cbPreviousRiverHero.Checked;

            // postflopaction
            bool all = true;
            ppfa.Postflopactions.Clear();
            foreach (Control control in this.pnlPreviousRiverAction.Controls)
            {
                if (control.Name.StartsWith("cb"))
                {
                    if (((CheckBox)control).Checked)
                        ppfa.Postflopactions.Add((PostflopActions)Enum.Parse(typeof(PostflopActions), control.Name.Substring("cbPreviousRiver".Length), true));
                    else
                        all = false;
                }
            }
            if (all)
                ppfa.Postflopactions.Clear();

            // playerclasses
            ppfa.PlayerClasses.Clear();
            all = true;
            foreach (Control control in this.gbRiverColorReads.Controls)
            {
                if (control.Name.StartsWith("cb"))
                {
                    if (((CheckBox)control).Checked)
                        ppfa.PlayerClasses.Add(control.Name.Substring("cbRiverPreviousActionRead".Length));
                    else
                        all = false;
                }
            }
            if (all)
                ppfa.PlayerClasses.Clear();

            // stacksizes
            ppfa.StackSizes.Clear();
            all = true;
            foreach (Control control in this.gbRiverPreviousStackSize.Controls)
            {
                if (((CheckBox)control).Checked)
                    ppfa.StackSizes.Add((StackSizes)Enum.Parse(typeof(StackSizes), control.Name.Substring("cbRiverPrevious".Length), true));
                else
                    all = false;
            }
            // As in the other groups, a fully checked stack-size group is saved as an empty list,
            // which the river load shows again as all boxes checked.
            if (all)
                ppfa.StackSizes.Clear();
        }
        #endregion
    }
}
