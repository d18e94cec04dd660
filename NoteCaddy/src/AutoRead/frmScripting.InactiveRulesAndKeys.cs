/*
 * Handles the scripting form's events. Two buttons check every turn or river raise-versus-bet box,
 * and a checkbox warns when general strength is switched on. A tester parses 3 to 5 typed board
 * cards and reports flop, turn and river texture from one BoardTexture object that is updated in
 * place. Selection handlers for the inactive-reads list guard unsaved edits before loading a read.
 * They share currentName, selectedIndex, isChanged and lastDialogResult with the rest of the form,
 * and tab switching re-runs the handler of whichever list is shown.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;
using RennoRio.Business;

namespace AutoRead
{
    public partial class frmScripting : Form
    {
        /// <summary>
        /// Checks all 25 turn boxes, five raise sizes by five bet sizes, through one chained
        /// assignment that carries true from the right; it never clears any box.
        /// </summary>
        private void button1_Click(object sender, EventArgs e)
        {
            this.cbTurnMinRaiseMinBet.Checked =
            this.cbTurnMinRaiseSmallBet.Checked =
            this.cbTurnMinRaiseMediumBet.Checked =
            this.cbTurnMinRaisePotBet.Checked =
            this.cbTurnMinRaiseOverBet.Checked =
            this.cbTurnSmallRaiseMinBet.Checked =
            this.cbTurnSmallRaiseSmallBet.Checked =
            this.cbTurnSmallRaiseMediumBet.Checked =
            this.cbTurnSmallRaisePotBet.Checked =
            this.cbTurnSmallRaiseOverBet.Checked =
            this.cbTurnMediumRaiseMinBet.Checked =
            this.cbTurnMediumRaiseSmallBet.Checked =
            this.cbTurnMediumRaiseMediumBet.Checked =
            this.cbTurnMediumRaisePotBet.Checked =
            this.cbTurnMediumRaiseOverBet.Checked =
            this.cbTurnPotRaiseMinBet.Checked =
            this.cbTurnPotRaiseSmallBet.Checked =
            this.cbTurnPotRaiseMediumBet.Checked =
            this.cbTurnPotRaisePotBet.Checked =
            this.cbTurnPotRaiseOverBet.Checked =
            this.cbTurnOverRaiseMinBet.Checked =
            this.cbTurnOverRaiseSmallBet.Checked =
            this.cbTurnOverRaiseMediumBet.Checked =
            this.cbTurnOverRaisePotBet.Checked =
            this.cbTurnOverRaiseOverBet.Checked = true;
        }

        /// <summary>
        /// Same as the turn button, but for the 25 river boxes.
        /// </summary>
        private void button2_Click(object sender, EventArgs e)
        {
            this.cbRiverMinRaiseMinBet.Checked =
            this.cbRiverMinRaiseSmallBet.Checked =
            this.cbRiverMinRaiseMediumBet.Checked =
            this.cbRiverMinRaisePotBet.Checked =
            this.cbRiverMinRaiseOverBet.Checked =
            this.cbRiverSmallRaiseMinBet.Checked =
            this.cbRiverSmallRaiseSmallBet.Checked =
            this.cbRiverSmallRaiseMediumBet.Checked =
            this.cbRiverSmallRaisePotBet.Checked =
            this.cbRiverSmallRaiseOverBet.Checked =
            this.cbRiverMediumRaiseMinBet.Checked =
            this.cbRiverMediumRaiseSmallBet.Checked =
            this.cbRiverMediumRaiseMediumBet.Checked =
            this.cbRiverMediumRaisePotBet.Checked =
            this.cbRiverMediumRaiseOverBet.Checked =
            this.cbRiverPotRaiseMinBet.Checked =
            this.cbRiverPotRaiseSmallBet.Checked =
            this.cbRiverPotRaiseMediumBet.Checked =
            this.cbRiverPotRaisePotBet.Checked =
            this.cbRiverPotRaiseOverBet.Checked =
            this.cbRiverOverRaiseMinBet.Checked =
            this.cbRiverOverRaiseSmallBet.Checked =
            this.cbRiverOverRaiseMediumBet.Checked =
            this.cbRiverOverRaisePotBet.Checked =
            this.cbRiverOverRaiseOverBet.Checked = true;
        }

        /// <summary>
        /// The warning appears only when the box becomes checked, but AnyCheckChanged runs on both
        /// checking and unchecking.
        /// </summary>
        private void cbUseGeneralStrength_CheckedChanged(object sender, EventArgs e)
        {
            // The sender is cast to CheckBox, so wiring this handler to another control type would
            // throw InvalidCastException.
            if(((CheckBox)sender).Checked)
                MessageBox.Show("General strength uses real time monte carlo simulations " +
                    "which require significant CPU time.  Use check boxes for better performance", "Achtung!", 
                    MessageBoxButtons.OK, MessageBoxIcon.Warning);

            AnyCheckChanged(null, null);
        }

        private void btnTextureTest_Click(object sender, EventArgs e)
        {
            try
            {
                String sBoardTextureId = String.Empty;
                String sTest = this.txtTestBoard.Text.Trim();
                // Splits on single spaces, so a double space counts as an extra card: "Js  Th 3d"
                // gives four entries with an empty one, passes the count check, and the flop
                // becomes "Js  Th".
                String[] asCards = sTest.Split(' ');

                // Only the card count is checked here; card format is not, and any exception
                // raised later is reported by the catch block.
                if (asCards.Length < 3 || asCards.Length > 5)
                {
                    MessageBox.Show("Please enter 3-5 board cards in the format [c][s] for example Js Th 3d", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }

                // The flop is always the first three cards, the turn board extends the flop and
                // the river board extends the turn. For example, "Js Th 3d 5c" yields turn "Js Th
                // 3d 5c" and river "".
                String sFlopBoard = asCards[0] + " " + asCards[1] + " " + asCards[2];
                String sTurnBoard = "";
                if (asCards.Length > 3)
                {
                    sTurnBoard = sFlopBoard + " " + asCards[3];
                }
                String sRiverBoard = "";
                if (asCards.Length == 5)
                {
                    sRiverBoard = sTurnBoard + " " + asCards[4];
                }

                // Create the flop BoardTexture
                BoardTexture board = BoardTexture.CreateBoardTexture(sFlopBoard);

                sBoardTextureId = "Flop high card: " + board.flopHighCard;
                sBoardTextureId += "\r\nFlop flush draws: " + board.flopflushDraw;
                sBoardTextureId += "\r\nFlop straight draws: " + board.DetailFlopStraightDraw;
                sBoardTextureId += "\r\nFlop board pairing: " + board.FlopBoardPairing + "\r\n";

                // The same board object is updated in place, so the turn update must come before
                // the river update.
                if (sTurnBoard != "")
                {
                    board.UpdateTexture(sTurnBoard);
                    sBoardTextureId += "Turn high card: " + board.turnHighCard;
                    sBoardTextureId += "\r\nTurn flush draws: " + board.TurnflushDraw;
                    sBoardTextureId += "\r\nTurn straights: " + board.DetailTurnStraightDraw;
                    sBoardTextureId += "\r\nTurn Board Pairing: " + board.DetailTurnBoardPairing + "\r\n";
                }
                if (sRiverBoard != "")
                {
                    board.UpdateTexture(sRiverBoard);
                    sBoardTextureId += "River high card: " + board.riverHighCard;
                    sBoardTextureId += "\r\nRiver flush draws: " + board.RiverflushDraw;
                    sBoardTextureId += "\r\nRiver straights: " + board.DetailRiverStraightDraw;
                    sBoardTextureId += "\r\nRiver Board Pairing: " + board.DetailRiverBoardPairing;
                }

                MessageBox.Show(sBoardTextureId);
            }
            catch (Exception ex)
            {
                // Only the exception message is shown; the partly built report is dropped.
                MessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// If a click leaves nothing selected, the current read is selected again. Find(...)[0]
        /// needs currentName to exist in the list, or indexing the empty result throws.
        /// </summary>
        private void lvInactiveReads_MouseUp(object sender, MouseEventArgs e)
        {
            if (this.lvInactiveReads.SelectedItems.Count == 0 && this.lvInactiveReads.Items.Count > 0)
                this.lvInactiveReads.Items.Find(currentName, false)[0].Selected = true;
            // Resetting to OK lets the next switch prompt about unsaved changes again after a
            // Cancel.
            lastDialogResult = DialogResult.OK;
        }

        private void lvInactiveReads_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Handles only exactly one selected item; events fired while nothing or several items
            // are selected are ignored.
            if (this.lvInactiveReads.SelectedItems.Count == 1)
            {
                this.lastIndex = this.selectedIndex;
                // Switching reads resets all four previous action indices to zero.
                this.previousActionIndex = 0;
                this.previousFlopActionIndex = 0;
                this.previousTurnActionIndex = 0;
                this.previousRiverActionIndex = 0;
                this.selectedIndex = this.lvInactiveReads.SelectedIndices[0];
                // Re-selecting the read already loaded skips loading and only refreshes
                // currentName.
                if (currentName != this.lvInactiveReads.Items[selectedIndex].Name)
                {
                    // Prompts only when edits exist and the last answer was not Cancel.
                    if (isChanged && lastDialogResult != DialogResult.Cancel)
                    {
                        DialogResult result = MessageBox.Show("There are unsaved changes.  Save now?", "Save?",
                                                       MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question);
                        if (result == DialogResult.Yes)
                        {
                            // Saving reloads the lists and selects the saved read again, so the chosen
                            // one is selected anew, which loads it.
                            string chosen = this.lvInactiveReads.Items[selectedIndex].Name;
                            this.SaveCurrent(false, false);
                            this.lvInactiveReads.Items.Find(chosen, false)[0].Selected = true;
                            return;
                        }
                        // Storing No lets control fall through and load the chosen read.
                        lastDialogResult = result;
                        if (result == DialogResult.Cancel)
                        {
                            // Re-selecting the current read fires this handler again, which then
                            // sees the same name and loads nothing.
                            this.lvInactiveReads.Items.Find(currentName, false)[0].Selected = true;
                            return;
                        }
                    }
                    // While lastDialogResult stays Cancel, any switch is reverted without a prompt
                    // until the MouseUp handler resets it to OK.
                    if (lastDialogResult == DialogResult.Cancel)
                    {
                        this.lvInactiveReads.Items.Find(currentName, false)[0].Selected = true;
                        return;
                    }
                    // Each item's Tag holds its ReadDescription, which is loaded into the editor
                    // and whose name goes into the window title.
                    this.LoadDefinition((ReadDescription)this.lvInactiveReads.Items[selectedIndex].Tag);
                    this.Text = "Scripting - " + ((ReadDescription)this.lvInactiveReads.Items[selectedIndex].Tag).Name;
                }
                // currentName is set only after a load or a same-read pick; the early returns
                // leave it naming the read still being edited.
                this.currentName = this.lvInactiveReads.Items[selectedIndex].Name;
            }
        }

        private void tcDefinitions_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The active tab is detected by its caption text "Active"; any other caption is
            // treated as the inactive list.
            if (this.tcDefinitions.SelectedTab.Text == "Active")
            {
                this.lvReads.Select();
                // Calling the selection handler directly syncs the editor with the list now shown.
                this.lvReads_SelectedIndexChanged(null, null);
            }
            else
            {
                this.lvInactiveReads.Select();
                this.lvInactiveReads_SelectedIndexChanged(null, null);
            }
        }

        private void tpTurnActions_Click(object sender, EventArgs e)
        {
        }

        private void label37_Click(object sender, EventArgs e)
        {
        }

        private void cmsDelete_Opening(object sender, System.ComponentModel.CancelEventArgs e)
        {
        }

        private void frmScripting_KeyUp(object sender, KeyEventArgs e)
        {
        }

        private void frmScripting_KeyDown(object sender, KeyEventArgs e)
        {
            // When In reports the key among Up and Down, focus moves to lvReads.
            if(e.KeyCode.In(Keys.Up, Keys.Down))
                this.lvReads.Select();
        }

        private void pictureBox5_Click(object sender, EventArgs e)
        {
        }

        protected override void Dispose(bool disposing)
        {
            // Designer components are released only on an explicit dispose; the base Dispose
            // always runs.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
