/*
 * Event handlers for a form that edits rule definitions. Each definition is held as the Tag of a
 * row in lvReads or lvInactiveReads and stored as an .xml file under notePath. Choosing a row in
 * lvReads loads its definition into the form, after an unsaved-changes prompt driven by isChanged
 * and lastDialogResult; lvReads_MouseUp resets lastDialogResult so the next choice can prompt
 * again. The preflop, flop, turn and river previous-action lists share one pattern: the handlers
 * take the definition from whichever list belongs to the tab whose text is "Active" or not, edit
 * that definition's action list, rebuild the matching ListView and set isChanged, while a
 * per-street index field tracks the selected row. These list edits change only the in-memory
 * ReadDescription; Save, Save New, Import, Seek and closing the form offer SaveCurrent, and Import
 * also copies files into notePath and reloads every definition.
 */
using System;
using System.IO;
using System.Linq;
using System.ComponentModel;
using System.Windows.Forms;
using RennoRio.Business;
using System.Text.RegularExpressions;

namespace AutoRead
{
    public partial class frmScripting : Form
    {
        /// <summary>
        /// Acts only when exactly one row is selected; moving from one row to another can also
        /// raise this event while nothing is selected, and that pass is ignored. The save prompt
        /// and the load run only when the chosen row's Name differs from currentName, so selecting
        /// the current row again, as the Cancel branches below do, only refreshes currentName.
        /// </summary>
        private void lvReads_SelectedIndexChanged(object sender,EventArgs e)
        {
            if (lvReads.SelectedItems.Count == 1)
            {
                // Keeps the row that was selected before this change, then resets the four
                // per-street row indices because the previous-action lists will belong to another
                // definition. With an index of 0, the ItemSelectionChanged handlers ignore events
                // for row 0 until another row has been chosen.
                lastIndex = selectedIndex;
                previousActionIndex = 0;
                previousFlopActionIndex = 0;
                previousTurnActionIndex = 0;
                previousRiverActionIndex = 0;
                selectedIndex = lvReads.SelectedIndices[0];
                if (currentName != lvReads.Items[selectedIndex].Name)
                {
                    // lastDialogResult remembers a Cancel answer. While it holds Cancel, further
                    // selection changes skip the prompt and reach the check below, which selects
                    // currentName again, so one click does not ask twice. It stays Cancel until
                    // lvReads_MouseUp sets it to OK.
                    if (isChanged && lastDialogResult != DialogResult.Cancel)
                    {
                        DialogResult d = MessageBox.Show("There are unsaved changes.  Save now?", "Save?", MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question);
                        if (d == DialogResult.Yes)
                        {
                            // Saving reloads the lists and selects the saved definition again, so the
                            // chosen one is selected anew, which loads it.
                            string chosen = lvReads.Items[selectedIndex].Name;
                            SaveCurrent(false, true);
                            // Find matches the item Name exactly and returns an array; indexing
                            // [0] expects the saved definition to be in lvReads after the save.
                            lvReads.Items.Find(chosen, false)[0].Selected = true;
                            return;
                        }
                        // A No answer is stored and falls through, so the chosen definition is
                        // loaded without the edited one being written.
                        lastDialogResult = d;

                        if (d == DialogResult.Cancel)
                        {
                            // Cancel puts the selection back on the definition being edited; that
                            // reselection reaches this handler with a Name equal to currentName,
                            // so it does not prompt again.
                            lvReads.Items.Find(currentName, false)[0].Selected = true;
                            return;
                        }
                    }
                    // Reached when an earlier Cancel is still in force: the selection is reverted
                    // with no prompt at all.
                    if (lastDialogResult == DialogResult.Cancel)
                    {
                        lvReads.Items.Find(currentName, false)[0].Selected = true;
                        return;
                    }
                    // Loading happens only after the save prompt, so the form fields are not
                    // overwritten before a Yes answer has written the old definition.
                    LoadDefinition((ReadDescription)lvReads.Items[selectedIndex].Tag);
                    // The window title uses the Name property of the definition in the Tag, not
                    // the list item's text.
                    Text = "Scripting - " + ((ReadDescription)lvReads.Items[selectedIndex].Tag).Name;
                }
                // Updated even when the name is unchanged, so currentName follows the selected row
                // from here on.
                currentName = lvReads.Items[selectedIndex].Name;
            }
        }

        /// <summary>
        /// Saves the definition on screen; the second argument is true only while the Active tab is
        /// showing. Any exception from SaveCurrent is shown in an error message box instead of
        /// propagating.
        /// </summary>
        private void btnSave_Click(object sender,EventArgs e)
        {
            try
            {
                // lastIndex is set to the current row before saving, as the other save paths do.
                lastIndex = selectedIndex;
                SaveCurrent(false, tcDefinitions.SelectedTab.Text == "Active");
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        
        /// <summary>
        /// A click on empty space in a ListView clears its selection; this puts it back on
        /// currentName when that row still exists, for example after a click below the last row.
        /// Setting lastDialogResult to OK afterwards ends any Cancel left by
        /// lvReads_SelectedIndexChanged, so the next selection change asks again.
        /// </summary>
        private void lvReads_MouseUp(object sender,MouseEventArgs e)
        {
            if (lvReads.SelectedItems.Count == 0 && lvReads.Items.Count > 0 && lvReads.Items.Find(currentName, false).Length > 0)
            {
                lvReads.Items.Find(currentName, false)[0].Selected = true;
            }
            lastDialogResult = DialogResult.OK;
        }

        private void btnTestEnvironment_Click(object sender, EventArgs e)
        {
        }

        private void removeToolStripMenuItem_Click(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// The wait cursor is shown only while the message box is open and the default cursor
        /// returns once it is dismissed.
        /// </summary>
        private void DeleteOutput()
        {
            Cursor = Cursors.WaitCursor;
            MessageBox.Show("Definition's output has been removed!");
            Cursor = Cursors.Default;
        }

        private void makeActiveToolStripMenuItem_Click(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Builds the help text by concatenation: an intro line, a blank line, one $variable per
        /// line, a blank line and the closing notes, then shows it in a message box.
        /// </summary>
        private void lblVariables_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            string s = "Variables can be inserted into your note description to get more dynamic output.  You may use";
            s += Environment.NewLine;
            s += Environment.NewLine + "$pfposition";
            s += Environment.NewLine + "$stacksize";
            s += Environment.NewLine + "$cards";
            s += Environment.NewLine + "$cardrange";
            s += Environment.NewLine + "$pfaction";
            s += Environment.NewLine + "$pfactionrange";
            s += Environment.NewLine + "$flopboard";
            s += Environment.NewLine + "$flopboardrange";
            s += Environment.NewLine + "$flophand";
            s += Environment.NewLine + "$flophandrange";
            s += Environment.NewLine + "$flopaction";
            s += Environment.NewLine + "$flopactionrange";
            s += Environment.NewLine + "$turnboard";
            s += Environment.NewLine + "$turnboardrange";
            s += Environment.NewLine + "$turnhand";
            s += Environment.NewLine + "$turnhandrange";
            s += Environment.NewLine + "$turnaction";
            s += Environment.NewLine + "$turnactionrange";
            s += Environment.NewLine + "$riverboard";
            s += Environment.NewLine + "$riverboardrange";
            s += Environment.NewLine + "$riverhand";
            s += Environment.NewLine + "$riverhandrange";
            s += Environment.NewLine + "$riveraction";
            s += Environment.NewLine + "$riveractionrange";
            s += Environment.NewLine + "$gamesize";
            s += Environment.NewLine + "$flopposition";
            s += Environment.NewLine;
            s += Environment.NewLine + "Variables are case sensitive.  When you use a variable in your description, the actual value is inserted into where you had put the variable.  Make sure to specify that the player showed down (in this tab) if you are trying to print ranges.  VARIABLES THAT END WITH THE WORD RANGE WILL PRINT VALUES ON TO A SINGLE LINE.  For example $flopboardrange would print {A73ss, K63sss}";
            MessageBox.Show(s, "Variables");
        }

        /// <summary>
        /// Overwrites the selected preflop previous action in place with the values on the form.
        /// Needs a selected definition in the list for the open tab and a selected action row;
        /// without either, SelectedItems[0] or SelectedIndices[0] throws and the catch shows its
        /// message.
        /// </summary>
        private void btnSavePreviousAction_Click(object sender, EventArgs e)
        {
            try
            {
                // Trim makes a description made only of spaces count as blank.
                if (txtPreviousDescription.Text.Trim() == "")
                {
                    MessageBox.Show("Description cannot be blank", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
                ReadDescription rd = null;
                if (tcDefinitions.SelectedTab.Text == "Active")
                {
                    rd = (ReadDescription)lvReads.SelectedItems[0].Tag;
                }
                else
                {
                    rd = (ReadDescription)lvInactiveReads.SelectedItems[0].Tag;
                }
                // The row index is kept before the list is rebuilt so the same row can be selected
                // again afterwards; the edited object stays at that position in
                // PreviousPreflopactions.
                int i = lvPreviousActions.SelectedIndices[0];
                PreviousPreflopAction ppa = rd.PreviousPreflopactions[lvPreviousActions.SelectedIndices[0]];
                SavePreflopPreviousAction(ppa);
                LoadPreflopPreviousActions(rd);
                lvPreviousActions.Items[i].Selected = true;
                // Marks the definition as edited so the save prompts appear; the change so far
                // lives only in the ReadDescription object.
                isChanged = true;
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// Adds a new preflop previous action built from the form. The object is filled before it
        /// is appended, then the list is rebuilt and its last row selected; because Add appends,
        /// that row is the new action.
        /// </summary>
        private void btnSaveNewPreviousAction_Click(object sender, EventArgs e)
        {
            if (txtPreviousDescription.Text.Trim() == "")
            {
                MessageBox.Show("Description cannot be blank", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            PreviousPreflopAction ppa = new PreviousPreflopAction();
            ReadDescription rd = null;
            if (tcDefinitions.SelectedTab.Text == "Active")
            {
                rd = (ReadDescription)lvReads.SelectedItems[0].Tag;
            }
            else
            {
                rd = (ReadDescription)lvInactiveReads.SelectedItems[0].Tag;
            }
            SavePreflopPreviousAction(ppa);
            rd.PreviousPreflopactions.Add(ppa);
            LoadPreflopPreviousActions(rd);
            lvPreviousActions.Items[lvPreviousActions.Items.Count - 1].Selected = true;
            isChanged = true;
        }

        /// <summary>
        /// Restores a selection after a click on empty space. Math.Min keeps the tracked index
        /// inside the list: with previousActionIndex at 4 and three rows left after a delete, row 2
        /// is selected.
        /// </summary>
        private void lvPreviousActions_MouseUp(object sender, MouseEventArgs e)
        {
            if (lvPreviousActions.SelectedItems.Count == 0 && lvPreviousActions.Items.Count > 0)
            {
                lvPreviousActions.Items[Math.Min(previousActionIndex, lvPreviousActions.Items.Count - 1)].Selected = true;
            }
        }

        /// <summary>
        /// ListView raises this event once for the row being deselected and once for the row being
        /// selected, and e.IsSelected is not checked. The guard drops events for the tracked row:
        /// going from row 1 to row 3 first sends row 1, equal to previousActionIndex and ignored,
        /// then row 3, which updates the index and loads that action. An empty list also returns
        /// early.
        /// </summary>
        private void lvPreviousActions_ItemSelectionChanged(object sender, ListViewItemSelectionChangedEventArgs e)
        {
            if (e.ItemIndex == previousActionIndex || lvPreviousActions.Items.Count == 0)
            {
                return;
            }
            previousActionIndex = e.ItemIndex;
            ReadDescription rd = null;
            if (tcDefinitions.SelectedTab.Text == "Active")
            {
                rd = (ReadDescription)lvReads.SelectedItems[0].Tag;
            }
            else
            {
                rd = (ReadDescription)lvInactiveReads.SelectedItems[0].Tag;
            }
            // Rows are built in the same order as PreviousPreflopactions, so the row index picks
            // the list entry directly.
            LoadPreviousPreflopAction(rd.PreviousPreflopactions[previousActionIndex]);
        }

        /// <summary>
        /// Removes the action at the selected row from the definition's list and rebuilds the
        /// ListView. previousActionIndex is left as it was; the MouseUp handler clamps it when it
        /// now points past the end.
        /// </summary>
        private void btnDeletePreviousAction_Click(object sender, EventArgs e)
        {
            if (MessageBox.Show("Are you sure you want to delete this required previous action?", "Question", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
            {
                ReadDescription rd = null;
                if (tcDefinitions.SelectedTab.Text == "Active")
                {
                    rd = (ReadDescription)lvReads.SelectedItems[0].Tag;
                }
                else
                {
                    rd = (ReadDescription)lvInactiveReads.SelectedItems[0].Tag;
                }
                rd.PreviousPreflopactions.RemoveAt(lvPreviousActions.SelectedIndices[0]);
                LoadPreflopPreviousActions(rd);
                isChanged = true;
            }
        }

        /// <summary>
        /// Checks every control in the group box whose Name starts with "cb", cbNone included; each
        /// such control is cast to CheckBox, so any other control type with that prefix would
        /// throw.
        /// </summary>
        private void btnSelectAllPreviousActions_Click(object sender, EventArgs e)
        {
            foreach (Control c in gbPreviousPreflopAction.Controls)
            {
                if (c.Name.StartsWith("cb"))
                {
                    ((CheckBox)c).Checked = true;
                }
            }
        }

        /// <summary>
        /// Clears the same checkboxes but leaves cbNone as it is. The postflop versions further
        /// down work the other way round: select-all skips names containing "None" and unselect-all
        /// clears them too.
        /// </summary>
        private void btnUnselectAllPreviousActions_Click(object sender, EventArgs e)
        {
            foreach (Control c in gbPreviousPreflopAction.Controls)
            {
                if (c.Name.StartsWith("cb") && c.Name != "cbNone")
                {
                    ((CheckBox)c).Checked = false;
                }
            }
        }

        private void tpPreviousActions_Click(object sender, EventArgs e)
        {

        }

        private void btnSaveNew_Click(object sender, EventArgs e)
        {
            try
            {
                // Like Save, the previous actions are copied from the definition on screen.
                lastIndex = selectedIndex;
                // Nothing is checked, added or saved unless the user answers Yes.
                if (MessageBox.Show("Are you sure you want to save a new copy of this note?  This functionality is to make an almost  clone of a note", "Are you sure?", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                {
                    // The name check is an exact, case-sensitive string match on the file name, so
                    // a name differing only in case passes here even though the file system may
                    // treat it as the same file.
                    if (Directory.GetFiles(notePath).Select(Path.GetFileName).Contains(txtName.Text.Trim() + ".xml"))
                    {
                        // NonFatalException is caught below and shown like any other error, before
                        // any row is added or anything saved.
                        throw new NonFatalException("There is already a note with this name.  You can have your notes print the same description but the names need to be different");
                    }
                    // The pattern matches any character outside ASCII letters and digits, so
                    // "MyNote2" passes while "My Note" (space) or "note_1" (underscore) is
                    // rejected. This check runs after the duplicate-name check.
                    Regex  r = new Regex("[^a-zA-Z0-9]");
                    if (r.IsMatch(txtName.Text.Trim()))
                    {
                        throw new NonFatalException("Text for Note must be alphanumeric with no spaces.  You will set the text for the note seperately.");
                    }
                    ReadDescription rd = new ReadDescription();
                    // The new definition takes txtName for its name, as do the duplicate and
                    // character checks above and currentName.
                    rd.Name = txtName.Text.Trim();
                    // A fresh Guid gives the clone its own identity, separate from the definition
                    // it was copied from; SaveCurrent writes currentID.
                    rd.ID = currentID = Guid.NewGuid();
                    currentName = txtName.Text;
                    // The new row carries the new definition as its Tag and rd.Name as its Name,
                    // the key that Items.Find looks up.
                    lvReads.Items.Add(new ListViewItem() { Tag = rd, Text = rd.Name, Name = rd.Name });
                    // Passes true when the Active tab is showing, as the Save button does.
                    SaveCurrent(false, tcDefinitions.SelectedTab.Text == "Active");
                    // Scrolls the list the copy went to so that the copy, which SaveCurrent
                    // selected, appears at the top.
                    ListView copies = tcDefinitions.SelectedTab.Text == "Active" ? lvReads : lvInactiveReads;
                    // SelectedItems[0] needs a selected row in that list after the save; if there
                    // is none, the exception is caught below and shown.
                    copies.TopItem = copies.SelectedItems[0];
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message,"Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Copies one or more definition files chosen in ofdImport into notePath, then reloads all
        /// definitions. An unsaved definition is offered for saving first: Yes saves, No goes on
        /// without saving, Cancel stops before the file dialog opens.
        /// </summary>
        private void btnImport_Click(object sender, EventArgs e)
        {
            try
            {
                lastIndex = selectedIndex;
                if (isChanged)
                {
                    DialogResult d = MessageBox.Show("Current note definition is unsaved.  Save changes?", "Save changes?", MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question);
                    if (d == DialogResult.Yes)
                    {
                        SaveCurrent(false, tcDefinitions.SelectedTab.Text == "Active");
                    }
                    if (d == DialogResult.Cancel)
                    {
                        return;
                    }
                }
                if (ofdImport.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                {
                    // Each chosen file is handled on its own, so a declined overwrite or a failed
                    // copy affects only that file.
                    foreach (string s in ofdImport.FileNames)
                    {
                        // The file name is taken as the text after the last backslash or slash,
                        // which equals Path.GetFileName for the local paths the dialog returns.
                        string[] pathParts = s.Split('\\', '/');
                        string fileName = pathParts[pathParts.Length - 1];
                        // The names of the files already there are compared without regard to case.
                        if (Directory.GetFiles(notePath).Select(Path.GetFileName).ToArray().ContainsInsensitive(fileName))
                        {
                            if (MessageBox.Show("A file by the name " + fileName + " already exists in your Definitions directory.  Do you want to overwrite it?", "Question", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No)
                            {
                                // Declining skips only this file; the remaining files are still
                                // imported.
                                continue;
                            }
                        }
                        try
                        {
                            if (GlobalController.IsLogging)
                            {
                                Logger.WriteLog("Copying file: " + s + " to " + notePath + "\\" + fileName);
                            }
                            // Overwrite is true, so an existing file of that name is replaced once
                            // the user has agreed above. The destination path is joined with a
                            // backslash.
                            File.Copy(s, notePath + "\\" + fileName, true);
                        }
                        catch (Exception ex)
                        {
                            // A failed copy is logged when logging is on and is otherwise not
                            // reported; the loop continues with the next file.
                            if (GlobalController.IsLogging)
                            {
                                Logger.WriteLog("Error importing file: " + ex.Message);
                            }
                        }
                    }
                    // The reload runs once, after every file has been handled.
                    LoadAllDefinitions();
                    // The rule shown is selected and loaded again by name, as imported files may
                    // have moved or replaced it.
                    ListViewItem[] shown = (tcDefinitions.SelectedTab.Text == "Active" ? lvReads : lvInactiveReads).Items.Find(currentName, false);
                    if (shown.Length > 0)
                    {
                        shown[0].Selected = true;
                        LoadDefinition((ReadDescription)shown[0].Tag);
                    }
                }
            }
            catch (Exception ex)
            {
                // Errors outside the per-file copy, such as from the dialog or the reload, are
                // logged when logging is on and are not shown to the user.
                if (GlobalController.IsLogging)
                {
                    Logger.WriteLog("Error importing file: " + ex.Message);
                }
            }
        }

        private void tpGeneral_Click(object sender, EventArgs e)
        {

        }

        private void tcPreflop_SelectedIndexChanged(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Same pattern as the preflop handler, with previousFlopActionIndex and the definition's
        /// PreviousFlopActions; events for the tracked row and events on an empty list are ignored.
        /// </summary>
        private void lvFlopPreviousActions_ItemSelectionChanged(object sender, ListViewItemSelectionChangedEventArgs e)
        {
            if (e.ItemIndex == previousFlopActionIndex || lvFlopPreviousActions.Items.Count == 0)
            {
                return;
            }
            previousFlopActionIndex = e.ItemIndex;
            ReadDescription rd = null;
            if (tcDefinitions.SelectedTab.Text == "Active")
            {
                rd = (ReadDescription)lvReads.SelectedItems[0].Tag;
            }
            else
            {
                rd = (ReadDescription)lvInactiveReads.SelectedItems[0].Tag;
            }
            LoadPreviousFlopAction(rd.PreviousFlopActions[previousFlopActionIndex]);
        }

        /// <summary>
        /// Turn counterpart: previousTurnActionIndex tracks the row and PreviousTurnActions
        /// supplies the action to load.
        /// </summary>
        private void lvTurnPreviousActions_ItemSelectionChanged(object sender, ListViewItemSelectionChangedEventArgs e)
        {
            if (e.ItemIndex == previousTurnActionIndex || lvTurnPreviousActions.Items.Count == 0)
            {
                return;
            }
            previousTurnActionIndex = e.ItemIndex;
            ReadDescription rd = null;
            if (tcDefinitions.SelectedTab.Text == "Active")
            {
                rd = (ReadDescription)lvReads.SelectedItems[0].Tag;
            }
            else
            {
                rd = (ReadDescription)lvInactiveReads.SelectedItems[0].Tag;
            }
            LoadPreviousTurnAction(rd.PreviousTurnActions[previousTurnActionIndex]);
        }

        /// <summary>
        /// River counterpart: previousRiverActionIndex tracks the row and PreviousRiverActions
        /// supplies the action to load.
        /// </summary>
        private void lvRiverPreviousActions_ItemSelectionChanged(object sender, ListViewItemSelectionChangedEventArgs e)
        {
            if (e.ItemIndex == previousRiverActionIndex || lvRiverPreviousActions.Items.Count == 0)
            {
                return;
            }
            previousRiverActionIndex = e.ItemIndex;
            ReadDescription rd = null;
            if (tcDefinitions.SelectedTab.Text == "Active")
            {
                rd = (ReadDescription)lvReads.SelectedItems[0].Tag;
            }
            else
            {
                rd = (ReadDescription)lvInactiveReads.SelectedItems[0].Tag;
            }
            LoadPreviousRiverAction(rd.PreviousRiverActions[previousRiverActionIndex]);
        }

        private void lvFlopPreviousActions_MouseUp(object sender, MouseEventArgs e)
        {
                        // Keeps a row selected after a click on empty space, using the tracked
                        // index, kept within the rebuilt list.
                        if (lvFlopPreviousActions.SelectedItems.Count == 0 && lvFlopPreviousActions.Items.Count > 0)
            {
                lvFlopPreviousActions.Items[Math.Min(previousFlopActionIndex, lvFlopPreviousActions.Items.Count - 1)].Selected = true;
            }
        }

        /// <summary>
        /// Same clamped reselection as the flop list, using previousTurnActionIndex.
        /// </summary>
        private void lvTurnPreviousActions_MouseUp(object sender, MouseEventArgs e)
        {
            if (lvTurnPreviousActions.SelectedItems.Count == 0 && lvTurnPreviousActions.Items.Count > 0)
            {
                lvTurnPreviousActions.Items[Math.Min(previousTurnActionIndex, lvTurnPreviousActions.Items.Count - 1)].Selected = true;
            }
        }

        /// <summary>
        /// Same clamped reselection as the flop list, using previousRiverActionIndex.
        /// </summary>
        private void lvRiverPreviousActions_MouseUp(object sender, MouseEventArgs e)
        {
            if (lvRiverPreviousActions.SelectedItems.Count == 0 && lvRiverPreviousActions.Items.Count > 0)
            {
                lvRiverPreviousActions.Items[Math.Min(previousRiverActionIndex, lvRiverPreviousActions.Items.Count - 1)].Selected = true;
            }
        }

        /// <summary>
        /// Removes the selected flop action and rebuilds the list; a selected row is needed, as
        /// SelectedIndices[0] is read after the Yes answer. previousFlopActionIndex keeps its
        /// value.
        /// </summary>
        private void btnFlopDeletePreviousAction_Click(object sender, EventArgs e)
        {
            if (MessageBox.Show("Are you sure you want to delete this required previous action?", "Question", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
            {
                ReadDescription rd = null;
                if (tcDefinitions.SelectedTab.Text == "Active")
                {
                    rd = (ReadDescription)lvReads.SelectedItems[0].Tag;
                }
                else
                {
                    rd = (ReadDescription)lvInactiveReads.SelectedItems[0].Tag;
                }
                rd.PreviousFlopActions.RemoveAt(lvFlopPreviousActions.SelectedIndices[0]);
                LoadFlopPreviousActions(rd);
                isChanged = true;
            }
        }

        /// <summary>
        /// Turn version of the delete, with the same need for a selected row.
        /// </summary>
        private void btnTurnDeletePreviousAction_Click(object sender, EventArgs e)
        {
            if (MessageBox.Show("Are you sure you want to delete this required previous action?", "Question", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
            {
                ReadDescription rd = null;
                if (tcDefinitions.SelectedTab.Text == "Active")
                {
                    rd = (ReadDescription)lvReads.SelectedItems[0].Tag;
                }
                else
                {
                    rd = (ReadDescription)lvInactiveReads.SelectedItems[0].Tag;
                }
                rd.PreviousTurnActions.RemoveAt(lvTurnPreviousActions.SelectedIndices[0]);
                LoadTurnPreviousActions(rd);
                isChanged = true;
            }
        }

        /// <summary>
        /// River version of the delete, with the same need for a selected row.
        /// </summary>
        private void btnRiverDeletePreviousAction_Click(object sender, EventArgs e)
        {
            if (MessageBox.Show("Are you sure you want to delete this required previous action?", "Question", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
            {
                ReadDescription rd = null;
                if (tcDefinitions.SelectedTab.Text == "Active")
                {
                    rd = (ReadDescription)lvReads.SelectedItems[0].Tag;
                }
                else
                {
                    rd = (ReadDescription)lvInactiveReads.SelectedItems[0].Tag;
                }
                rd.PreviousRiverActions.RemoveAt(lvRiverPreviousActions.SelectedIndices[0]);
                LoadRiverPreviousActions(rd);
                isChanged = true;
            }
        }

        /// <summary>
        /// Checks each "cb" control in the panel except those whose Name contains "None", leaving
        /// any such checkbox as it was.
        /// </summary>
        private void btnSelectAllPreviousFlopActions_Click(object sender, EventArgs e)
        {
            foreach (Control c in pnlPreviousFlopAction.Controls)
            {
                if (c.Name.StartsWith("cb") && !c.Name.Contains("None"))
                {
                    ((CheckBox)c).Checked = true;
                }
            }
        }

        /// <summary>
        /// Turn version of select-all; the same name rules apply.
        /// </summary>
        private void btnSelectAllPreviousTurnActions_Click(object sender, EventArgs e)
        {
            foreach (Control c in pnlPreviousTurnAction.Controls)
            {
                if (c.Name.StartsWith("cb") && !c.Name.Contains("None"))
                {
                    ((CheckBox)c).Checked = true;
                }
            }
        }

        private void btnSelectAllPreviousRiverActions_Click(object sender, EventArgs e)
        {
            foreach (Control c in pnlPreviousRiverAction.Controls)
            {
                if (c.Name.StartsWith("cb") && !c.Name.Contains("None"))
                {
                    ((CheckBox)c).Checked = true;
                }
            }
        }

        /// <summary>
        /// Clears every "cb" control in the panel, including any whose Name contains "None".
        /// </summary>
        private void btnUnselectAllPreviousFlopActions_Click(object sender, EventArgs e)
        {
            foreach (Control c in pnlPreviousFlopAction.Controls)
            {
                if (c.Name.StartsWith("cb"))
                {
                    ((CheckBox)c).Checked = false;
                }
            }
        }

        private void btnUnselectAllPreviousTurnActions_Click(object sender, EventArgs e)
        {
            foreach (Control c in pnlPreviousTurnAction.Controls)
            {
                if (c.Name.StartsWith("cb"))
                {
                    ((CheckBox)c).Checked = false;
                }
            }
        }

        private void btnUnselectAllPreviousRiverActions_Click(object sender, EventArgs e)
        {
            foreach (Control c in pnlPreviousRiverAction.Controls)
            {
                if (c.Name.StartsWith("cb"))
                {
                    ((CheckBox)c).Checked = false;
                }
            }
        }

        /// <summary>
        /// Flop, turn and river actions share the PreviousPostflopAction type; the street decides
        /// which form fields fill it and which of the definition's lists receives it.
        /// </summary>
        private void btnSaveNewFlopPreviousAction_Click(object sender, EventArgs e)
        {
            if (txtFlopPreviousDescription.Text.Trim() == "")
            {
                MessageBox.Show("Description cannot be blank", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            PreviousPostflopAction ppa = new PreviousPostflopAction();
            ReadDescription rd = null;
            if (tcDefinitions.SelectedTab.Text == "Active")
            {
                rd = (ReadDescription)lvReads.SelectedItems[0].Tag;
            }
            else
            {
                rd = (ReadDescription)lvInactiveReads.SelectedItems[0].Tag;
            }
            SaveFlopPreviousAction(ppa);
            rd.PreviousFlopActions.Add(ppa);
            LoadFlopPreviousActions(rd);
            lvFlopPreviousActions.Items[lvFlopPreviousActions.Items.Count - 1].Selected = true;
            isChanged = true;
        }

        /// <summary>
        /// Turn version: fills from the turn fields, appends to PreviousTurnActions and selects the
        /// new last row.
        /// </summary>
        private void btnSaveNewTurnPreviousAction_Click(object sender, EventArgs e)
        {
            if (txtTurnPreviousDescription.Text.Trim() == "")
            {
                MessageBox.Show("Description cannot be blank", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            PreviousPostflopAction ppa = new PreviousPostflopAction();
            ReadDescription rd = null;
            if (tcDefinitions.SelectedTab.Text == "Active")
            {
                rd = (ReadDescription)lvReads.SelectedItems[0].Tag;
            }
            else
            {
                rd = (ReadDescription)lvInactiveReads.SelectedItems[0].Tag;
            }
            SaveTurnPreviousAction(ppa);
            rd.PreviousTurnActions.Add(ppa);
            LoadTurnPreviousActions(rd);
            lvTurnPreviousActions.Items[lvTurnPreviousActions.Items.Count - 1].Selected = true;
            isChanged = true;
        }

        /// <summary>
        /// River version: fills from the river fields, appends to PreviousRiverActions and selects
        /// the new last row.
        /// </summary>
        private void btnSaveNewRiverPreviousAction_Click(object sender, EventArgs e)
        {
            if (txtRiverPreviousDescription.Text.Trim() == "")
            {
                MessageBox.Show("Description cannot be blank", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            PreviousPostflopAction ppa = new PreviousPostflopAction();
            ReadDescription rd = null;
            if (tcDefinitions.SelectedTab.Text == "Active")
            {
                rd = (ReadDescription)lvReads.SelectedItems[0].Tag;
            }
            else
            {
                rd = (ReadDescription)lvInactiveReads.SelectedItems[0].Tag;
            }
            SaveRiverPreviousAction(ppa);
            rd.PreviousRiverActions.Add(ppa);
            LoadRiverPreviousActions(rd);
            lvRiverPreviousActions.Items[lvRiverPreviousActions.Items.Count - 1].Selected = true;
            isChanged = true;
        }


        /// <summary>
        /// Edits the selected flop action in place, keeping its row index so the row can be
        /// selected again after LoadFlopPreviousActions rebuilds the list.
        /// </summary>
        private void btnSaveFlopPreviousAction_Click(object sender, EventArgs e)
        {
            if (txtFlopPreviousDescription.Text.Trim() == "")
            {
                MessageBox.Show("Description cannot be blank", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            ReadDescription rd = null;
            if (tcDefinitions.SelectedTab.Text == "Active")
            {
                rd = (ReadDescription)lvReads.SelectedItems[0].Tag;
            }
            else
            {
                rd = (ReadDescription)lvInactiveReads.SelectedItems[0].Tag;
            }
            int i = lvFlopPreviousActions.SelectedIndices[0];
            PreviousPostflopAction ppa = rd.PreviousFlopActions[lvFlopPreviousActions.SelectedIndices[0]];
            SaveFlopPreviousAction(ppa);
            LoadFlopPreviousActions(rd);
            lvFlopPreviousActions.Items[i].Selected = true;
            isChanged = true;
        }

        /// <summary>
        /// Turn version of the in-place edit, keeping the row index across the rebuild.
        /// </summary>
        private void btnSaveTurnPreviousAction_Click(object sender, EventArgs e)
        {
            if (txtTurnPreviousDescription.Text.Trim() == "")
            {
                MessageBox.Show("Description cannot be blank", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            ReadDescription rd = null;
            if (tcDefinitions.SelectedTab.Text == "Active")
            {
                rd = (ReadDescription)lvReads.SelectedItems[0].Tag;
            }
            else
            {
                rd = (ReadDescription)lvInactiveReads.SelectedItems[0].Tag;
            }
            int i = lvTurnPreviousActions.SelectedIndices[0];
            PreviousPostflopAction ppa = rd.PreviousTurnActions[lvTurnPreviousActions.SelectedIndices[0]];
            SaveTurnPreviousAction(ppa);
            LoadTurnPreviousActions(rd);
            lvTurnPreviousActions.Items[i].Selected = true;
            isChanged = true;
        }

        /// <summary>
        /// River version of the in-place edit, keeping the row index across the rebuild.
        /// </summary>
        private void btnSaveRiverPreviousAction_Click(object sender, EventArgs e)
        {
            if (txtRiverPreviousDescription.Text.Trim() == "")
            {
                MessageBox.Show("Description cannot be blank", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            ReadDescription rd = null;
            if (tcDefinitions.SelectedTab.Text == "Active")
            {
                rd = (ReadDescription)lvReads.SelectedItems[0].Tag;
            }
            else
            {
                rd = (ReadDescription)lvInactiveReads.SelectedItems[0].Tag;
            }
            int i = lvRiverPreviousActions.SelectedIndices[0];
            PreviousPostflopAction ppa = rd.PreviousRiverActions[lvRiverPreviousActions.SelectedIndices[0]];
            SaveRiverPreviousAction(ppa);
            LoadRiverPreviousActions(rd);
            lvRiverPreviousActions.Items[i].Selected = true;
            isChanged = true;
        }

        /// <summary>
        /// Prompts only when isChanged is set. Yes saves and then calls Close; No lets the close go
        /// ahead without saving; Cancel sets e.Cancel so the form stays open.
        /// </summary>
        private void frmScripting_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (isChanged)
            {
                DialogResult d = MessageBox.Show("Current note definition is unsaved.  Save changes?", "Save changes?", MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question);
                if (d == DialogResult.Yes)
                {
                    // lastIndex is set before SaveCurrent, matching the Save button.
                    lastIndex = selectedIndex;
                    SaveCurrent(false, tcDefinitions.SelectedTab.Text == "Active");
                    this.Close();
                }
                if (d == DialogResult.Cancel)
                {
                    e.Cancel = true;
                }
            }
        }

        private void frmScripting_MouseUp(object sender, MouseEventArgs e)
        {
        }

        private void groupBox2_Enter(object sender, EventArgs e)
        {
            
        }

        /// <summary>
        /// Uses the list for the open tab and stops with a message when it has no selected
        /// definition. Exceptions from the save are shown in a message box.
        /// </summary>
        private void btnSeek_Click(object sender, EventArgs e)
        {
            try
            {
                ListView lv = null;
                if (tcDefinitions.SelectedTab.Text == "Active")
                {
                    lv = lvReads;
                }
                else
                {
                    lv = lvInactiveReads;
                }
                if (lv.SelectedItems.Count == 0)
                {
                    MessageBox.Show("Please make sure you have a definition selected");
                    return;
                }
                // dr starts as Abort, which the YesNoCancel prompt cannot return, and keeps that
                // value when nothing is unsaved; only a Yes answer saves.
                DialogResult dr = DialogResult.Abort;
                if (isChanged)
                {
                    dr = MessageBox.Show("There are unsaved changes.  Save now?", "Save?", MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question);
                    if (dr == DialogResult.Yes)
                    {
                        SaveCurrent(false, tcDefinitions.SelectedTab.Text == "Active");
                    }
                }
                Extensions.In(true, new bool[] { rbOpportunitiesByRange.Checked, rbOpportunitiesByAction.Checked });
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// Chained assignment sets all 25 flop raise checkboxes, five raise sizes by five bet
        /// sizes, to true; the assignments run right to left, each passing true on to the next.
        /// </summary>
        private void btnFlopSelectAllRaises_Click(object sender, EventArgs e)
        {
            cbFlopMinRaiseMinBet.Checked = cbFlopMinRaiseSmallBet.Checked = cbFlopMinRaiseMediumBet.Checked = cbFlopMinRaisePotBet.Checked = cbFlopMinRaiseOverBet.Checked = cbFlopSmallRaiseMinBet.Checked = cbFlopSmallRaiseSmallBet.Checked = cbFlopSmallRaiseMediumBet.Checked = cbFlopSmallRaisePotBet.Checked = cbFlopSmallRaiseOverBet.Checked = cbFlopMediumRaiseMinBet.Checked = cbFlopMediumRaiseSmallBet.Checked = cbFlopMediumRaiseMediumBet.Checked = cbFlopMediumRaisePotBet.Checked = cbFlopMediumRaiseOverBet.Checked = cbFlopPotRaiseMinBet.Checked = cbFlopPotRaiseSmallBet.Checked = cbFlopPotRaiseMediumBet.Checked = cbFlopPotRaisePotBet.Checked = cbFlopPotRaiseOverBet.Checked = cbFlopOverRaiseMinBet.Checked = cbFlopOverRaiseSmallBet.Checked = cbFlopOverRaiseMediumBet.Checked = cbFlopOverRaisePotBet.Checked = cbFlopOverRaiseOverBet.Checked = true;
        }
    }
}
