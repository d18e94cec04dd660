/*
 * Drives the note-definition editor: at load it builds player-class checkbox grids from the color
 * definitions and mirrors the flop action checkboxes into the previous flop, turn and river
 * panels. It then fills the active and inactive lists from the Definitions folder and shows the
 * first active definition. Each list item's Tag holds a ReadDescription, and the item's Name
 * equals that definition's name. New definitions are validated, added to the active list, loaded
 * and saved, with an unsaved-changes prompt driven by the shared isChanged flag that
 * AnyCheckChanged raises. The LoadPrevious methods map a previous action's lists back onto
 * checkboxes, reading an empty list as everything checked, and they find those boxes by built
 * names, so the generated checkboxes must exist before any definition is loaded.
 */
#region

using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using RennoRio.Business;

#endregion

namespace AutoRead {
    public partial class frmScripting : Form {
        /// <summary>
        /// Name of the definition shown in the editor, taken from the chosen list item's Name,
        /// which equals the definition name.
        /// </summary>
        private string currentName = "";
        private DialogResult lastDialogResult = DialogResult.OK;
        private string holdText = "";
        private string notePath = Application.StartupPath + "\\Definitions";

        /// <summary>
        /// Writes the default color file when ColorDefinitions.xml is missing, so ColorManager.Load
        /// always has a file to read. The manager it returns is what LoadAllColorDefinitions later
        /// turns into checkboxes, and the main form reference is only stored here.
        /// </summary>
        public frmScripting(frmMain frmMain) {
            InitializeComponent();

            if (!File.Exists(GlobalController.OutputPath + "\\ColorDefinitions.xml")) {
                File.WriteAllText(GlobalController.OutputPath + "\\ColorDefinitions.xml", Rennorio.Business.DefaultColors.ColorFile);
            }

            manager = ColorManager.Load(GlobalController.OutputPath + "\\ColorDefinitions.xml");
            this.frmMain = frmMain;

            // Tooltips on the help icons explain the minimum-hands threshold for the occurrence
            // filter and what counts as a missed opportunity.
            toolTip1.SetToolTip(pictureBox28, "Amount of hands a player has to have played for the \"minimum occurrences\" filter to apply.  \r\nYou may wish for any note to show up for a new player but for a player on whom you have a large sample (e.g. 1k hands),\r\nyou may wish for only notes that have been taken 5 or more times to appear.  This is to minimize clutter.");
            toolTip1.SetToolTip(pictureBox31, "Missed opportunities are when the final action or range is not correct.  So if you specify that a player must raise pre flop\r\nand bet flop, it is not considered a missed opportunity if the player doesn't raise preflop but it is considered an opportunity\r\nif he missed the flop bet.  This concept is the same for ranges.  If a player needs to have AA pre flop and top set on the flop\r\nit is only a missed opportunity if the player does have AA but missed top set");
        }

        /// <summary>
        /// Wired to every checkbox built in LoadAllColorDefinitions. CheckedChanged also fires when
        /// code sets Checked, so filling those boxes from a definition raises isChanged as well as
        /// a user click does.
        /// </summary>
        private void AnyCheckChanged(object sender, EventArgs e) {
            isChanged = true;
        }

        /// <summary>
        /// The two builder calls must come before LoadAllDefinitions and LoadDefinition, because
        /// loading a definition looks up the generated cbPreviousFlop, cbFlopPreviousActionRead and
        /// similar checkboxes by name. Any exception is shown in a box and the form stays open with
        /// whatever had loaded so far.
        /// </summary>
        private void frmScripting_Load(object sender, EventArgs e) {
            try {
                LoadAllColorDefinitions();
                LoadPreviousPostflopActionControls();
                LoadAllDefinitions();

                // The inactive list only gets a selection here; the editor itself is filled from
                // the first active item. With both lists empty nothing is selected or loaded.
                if (lvInactiveReads.Items.Count > 0) {
                    lvInactiveReads.Items[0].Selected = true;
                }

                if (lvReads.Items.Count > 0) {
                    lvReads.Items[0].Selected = true;
                    // currentName takes the item Name, which LoadAllDefinitions and btnNew_Click
                    // set to the definition name.
                    currentName = lvReads.Items[0].Name;
                    LoadDefinition((ReadDescription)lvReads.Items[0].Tag);
                    lvReads.Select();
                }
            } catch (Exception ex) {
                MessageBox.Show(ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Validates the new name, then adds an empty ReadDescription to the active list, loads it
        /// into the editor and saves it at once, so its file exists before any editing.
        /// </summary>
        private void btnNew_Click(object sender, EventArgs e) {
            try {
                DialogResult dialogResult;
                // The previous actions are copied from the definition on screen.
                lastIndex = selectedIndex;

                // Yes saves the definition on screen to the active or inactive set according to
                // the open tab's text; No goes on and drops the edits; Cancel stops before a new
                // definition is made.
                if (isChanged) {
                    dialogResult = MessageBox.Show("Current note definition is unsaved.  Save changes?",
                                                   "Save changes?",
                                                   MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question);

                    if (dialogResult == DialogResult.Yes) {
                        SaveCurrent(false, tcDefinitions.SelectedTab.Text == "Active");
                    }

                    if (dialogResult == DialogResult.Cancel) {
                        return;
                    }
                }

                // The trimmed text is checked for blank, then for any character outside A-Z, a-z
                // and 0-9, so 'Big3bet' passes while 'Big 3bet' or 'c-bet' is rejected; the name
                // becomes the file name.
                if (txtNew.Text.Trim() == "") {
                    MessageBox.Show("Text for Note cannot be blank!", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }

                var rgx = new Regex("[^a-zA-Z0-9]");

                if (rgx.IsMatch(txtNew.Text.Trim())) {
                    MessageBox.Show(
                        "Text for Note must be alphanumeric with no spaces.  You will set the text for the note seperately.",
                        "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }

                // Uniqueness is an exact, case-sensitive comparison against both lists, so 'CBet'
                // passes when only 'cbet' exists; a clash in either list stops creation.
                foreach (ListViewItem lvi in lvReads.Items) {
                    if (lvi.Text == txtNew.Text.Trim()) {
                        MessageBox.Show(
                            "Note names must be unique.  This name will make up the file name.  The 'description' field in preflop -> general text is what goes in the notes section and does not need to be unique.",
                            "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        return;
                    }
                }

                foreach (ListViewItem lvi in lvInactiveReads.Items) {
                    if (lvi.Text == txtNew.Text.Trim()) {
                        MessageBox.Show(
                            "Note names must be unique.  This name will make up the file name.  The 'description' field in preflop -> general text is what goes in the notes section and does not need to be unique.",
                            "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        return;
                    }
                }

                var read = new ReadDescription();
                read.Name = txtNew.Text.Trim();
                txtName.Text = txtNew.Text.Trim();
                currentName = txtName.Text;
                // The item goes into the active list whatever tab is open, and lastIndex now
                // points at it instead of the index stored at the top.
                lastIndex = lvReads.Items.Add(new ListViewItem { Tag = read, Text = read.Name, Name = read.Name }).Index;
                LoadDefinition(read);
                // SaveCurrent runs before the lines below read SelectedItems[0]; if no item is
                // selected at that point, the index throws and the catch shows the message.
                SaveCurrent(true, true);
                Text = "Scripting - " + txtNew.Text.Trim();
                lvReads.TopItem = lvReads.SelectedItems[0];
                // A fresh Guid is assigned after the save, and the four previous-action lists on
                // the selected item's definition are reset to empty lists.
                currentID = Guid.NewGuid();
                ((ReadDescription)lvReads.SelectedItems[0].Tag).PreviousPreflopactions = new List<PreviousPreflopAction>();
                ((ReadDescription)lvReads.SelectedItems[0].Tag).PreviousFlopActions = new List<PreviousPostflopAction>();
                ((ReadDescription)lvReads.SelectedItems[0].Tag).PreviousTurnActions = new List<PreviousPostflopAction>();
                ((ReadDescription)lvReads.SelectedItems[0].Tag).PreviousRiverActions = new List<PreviousPostflopAction>();
            } catch (Exception ex) {
                MessageBox.Show(ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Matches controls whose name contains 'cbh' anywhere, not only at the start, and casts
        /// each to CheckBox, so tpCards must hold no other control type under such a name.
        /// </summary>
        private void btnHoleCardsSelectAll_Click(object sender, EventArgs e) {
            foreach (Control control in tpCards.Controls) {
                if (control.Name.Contains("cbh")) {
                    ((CheckBox)control).Checked = true;
                }
            }
        }

        private void btnHoleCardsUnselectAll_Click(object sender, EventArgs e) {
            foreach (Control control in tpCards.Controls) {
                if (control.Name.Contains("cbh")) {
                    ((CheckBox)control).Checked = false;
                }
            }
        }

        /// <summary>
        /// cbNone is excluded from both select and unselect, so its state is left as it was while
        /// every other preflop action box changes.
        /// </summary>
        private void btnPreflopActionsCheckAll_Click(object sender, EventArgs e) {
            foreach (Control control in tpPreflopActions.Controls) {
                if (control.Name.StartsWith("cb") && control.Name != "cbNone") {
                    ((CheckBox)control).Checked = true;
                }
            }
        }

        private void btnPreflopActionsUncheckAll_Click(object sender, EventArgs e) {
            foreach (Control control in tpPreflopActions.Controls) {
                if (control.Name.StartsWith("cb") && control.Name != "cbNone") {
                    ((CheckBox)control).Checked = false;
                }
            }
        }

        /// <summary>
        /// Checks every made-hand box in the group and also sets cbFlopNothing and
        /// cbFlopImplicitWeakness by name; draws have their own button and are not touched here.
        /// </summary>
        private void btnFlopRangeSelectAll_Click(object sender, EventArgs e) {
            foreach (Control control in gbFlopMadeHands.Controls) {
                if (control.Name.StartsWith("cb")) {
                    ((CheckBox)control).Checked = true;
                }
            }

            cbFlopNothing.Checked = true;
            cbFlopImplicitWeakness.Checked = true;
        }

        private void btnFlopRangeSelectAllDraws_Click(object sender, EventArgs e) {
            foreach (Control control in gbFlopDrawingHands.Controls) {
                if (control.Name.StartsWith("cb")) {
                    ((CheckBox)control).Checked = true;
                }
            }
        }

        /// <summary>
        /// Reverse of the flop select-all: clears the made-hand boxes plus the nothing and
        /// implicit-weakness boxes, leaving draws as they are.
        /// </summary>
        private void btnFlopRangeUnselectAll_Click(object sender, EventArgs e) {
            foreach (Control control in gbFlopMadeHands.Controls) {
                if (control.Name.StartsWith("cb")) {
                    ((CheckBox)control).Checked = false;
                }
            }

            cbFlopNothing.Checked = false;
            cbFlopImplicitWeakness.Checked = false;
        }

        private void btnFlopRangeUnselectAllDraws_Click(object sender, EventArgs e) {
            foreach (Control control in gbFlopDrawingHands.Controls) {
                if (control.Name.StartsWith("cb")) {
                    ((CheckBox)control).Checked = false;
                }
            }
        }

        /// <summary>
        /// cbFlopNone is skipped by the name check, as cbNone is for preflop.
        /// </summary>
        private void btnSelectAllFlopActions_Click(object sender, EventArgs e) {
            foreach (Control control in tpFlopActions.Controls) {
                if (control.Name.StartsWith("cb") && control.Name != "cbFlopNone") {
                    ((CheckBox)control).Checked = true;
                }
            }
        }

        private void btnUnselectAllFlopActions_Click(object sender, EventArgs e) {
            foreach (Control control in tpFlopActions.Controls) {
                if (control.Name.StartsWith("cb") && control.Name != "cbFlopNone") {
                    ((CheckBox)control).Checked = false;
                }
            }
        }

        /// <summary>
        /// Same pattern as the flop range: made hands plus the turn nothing and implicit-weakness
        /// boxes, with draws handled by separate buttons.
        /// </summary>
        private void btnSelectTurnRange_Click(object sender, EventArgs e) {
            foreach (Control control in gbTurnMadeHands.Controls) {
                if (control.Name.StartsWith("cb")) {
                    ((CheckBox)control).Checked = true;
                }
            }

            cbTurnNothing.Checked = true;
            cbTurnImplicitWeakness.Checked = true;
        }

        private void btnSelectTurnRangeDraws_Click(object sender, EventArgs e) {
            foreach (Control control in gbTurnDrawingHands.Controls) {
                if (control.Name.StartsWith("cb")) {
                    ((CheckBox)control).Checked = true;
                }
            }
        }

        private void btnUnselectTurnRange_Click(object sender, EventArgs e) {
            foreach (Control control in gbTurnMadeHands.Controls) {
                if (control.Name.StartsWith("cb")) {
                    ((CheckBox)control).Checked = false;
                }
            }

            cbTurnNothing.Checked = false;
            cbTurnImplicitWeakness.Checked = false;
        }

        private void btnUnselectTurnRangeDraws_Click(object sender, EventArgs e) {
            foreach (Control control in gbTurnDrawingHands.Controls) {
                if (control.Name.StartsWith("cb")) {
                    ((CheckBox)control).Checked = false;
                }
            }
        }

        /// <summary>
        /// Sets every river made-hand box plus cbRiverImplicitWeakness and cbRiverNothing; the
        /// river unselect button clears the same set.
        /// </summary>
        private void btnSelectAllRiverRange_Click(object sender, EventArgs e) {
            foreach (Control control in gbRiverMadeHands.Controls) {
                if (control.Name.StartsWith("cb")) {
                    ((CheckBox)control).Checked = true;
                }
            }

            cbRiverImplicitWeakness.Checked = true;
            cbRiverNothing.Checked = true;
        }

        /// <summary>
        /// Turn and river action buttons follow the flop pattern, skipping cbTurnNone and
        /// cbRiverNone respectively.
        /// </summary>
        private void btnSelectAllTurnActions_Click(object sender, EventArgs e) {
            foreach (Control control in tpTurnActions.Controls) {
                if (control.Name.StartsWith("cb") && control.Name != "cbTurnNone") {
                    ((CheckBox)control).Checked = true;
                }
            }
        }

        private void btnUnselectAllTurnActions_Click(object sender, EventArgs e) {
            foreach (Control control in tpTurnActions.Controls) {
                if (control.Name.StartsWith("cb") && control.Name != "cbTurnNone") {
                    ((CheckBox)control).Checked = false;
                }
            }
        }

        private void btnUnselectAllRiverRange_Click(object sender, EventArgs e) {
            foreach (Control control in gbRiverMadeHands.Controls) {
                if (control.Name.StartsWith("cb")) {
                    ((CheckBox)control).Checked = false;
                }
            }

            cbRiverNothing.Checked = false;
            cbRiverImplicitWeakness.Checked = false;
        }

        private void btnSelectAllRiverActions_Click(object sender, EventArgs e) {
            foreach (Control control in tpRiverActions.Controls) {
                if (control.Name.StartsWith("cb") && control.Name != "cbRiverNone") {
                    ((CheckBox)control).Checked = true;
                }
            }
        }

        private void btnUnselectAllRiverActions_Click(object sender, EventArgs e) {
            foreach (Control control in tpRiverActions.Controls) {
                if (control.Name.StartsWith("cb") && control.Name != "cbRiverNone") {
                    ((CheckBox)control).Checked = false;
                }
            }
        }

        /// <summary>
        /// Every '10' in both card fields becomes 'T', so '10h Ad' becomes 'Th Ad'. The third
        /// argument is true when the board text splits on whitespace into fewer than five pieces,
        /// e.g. 'Ac 7s Th' gives three.
        /// </summary>
        private void btnFlopTestStrength_Click(object sender, EventArgs e) {
            try {
                var hcs = HandValues.GetHandValue(txtFlopTestHoleCards.Text.Replace("10", "T"),
                                                  txtFlopTestBoardCards.Text.Replace("10", "T"),
                                                  txtFlopTestBoardCards.Text.Split().Length < 5);

                string evaluation = "";
                // The returned hand value is appended to 'cbFlop' to find a range checkbox whose
                // Text becomes the evaluation label; if no control has that name, indexing [0]
                // throws and the catch shows the card-format hint.
                evaluation = tpFlopRange.Controls.Find("cbFlop" + hcs, true)[0].Text;

                double winOdds = Calculator.WinOdds(txtFlopTestHoleCards.Text.Replace("10", "T"), txtFlopTestBoardCards.Text.Replace("10", "T"), 0, 1);
                // Truncate, not rounding, makes the whole percent: 0.6789 becomes 67.89 and then
                // '67'.
                var winPercent = Math.Truncate(winOdds * 100).ToString();

                MessageBox.Show("Hand Strength: " + winPercent + "\nHand Evaluation: " + evaluation, "Result", MessageBoxButtons.OK, MessageBoxIcon.Information);
            } catch (Exception) {
                // Any failure in parsing, lookup or odds gives this same format message; the
                // exception detail is dropped.
                MessageBox.Show("Please enter two hole cards and 3-5 board cards in the format [Card][suit] - for example Ac 7s Th", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Same steps as the flop test, fed from the turn text boxes.
        /// </summary>
        private void btnTurnTestStrength_Click(object sender, EventArgs e) {
            try {
                var hcs = HandValues.GetHandValue(txtTurnTestHoleCards.Text.Replace("10", "T"),
                                                  txtTurnTestBoardCards.Text.Replace("10", "T"),
                                                  txtTurnTestBoardCards.Text.Split().Length < 5);

                string evaluation = "";
                evaluation = tpFlopRange.Controls.Find("cbFlop" + hcs, true)[0].Text;

                double winOdds = Calculator.WinOdds(txtTurnTestHoleCards.Text.Replace("10", "T"), txtTurnTestBoardCards.Text.Replace("10", "T"), 0, 1);
                var winPercent = Math.Truncate(winOdds * 100).ToString();

                MessageBox.Show("Hand Strength: " + winPercent + "\nHand Evaluation: " + evaluation, "Result", MessageBoxButtons.OK, MessageBoxIcon.Information);
            } catch (Exception) {
                MessageBox.Show("Please enter two hole cards and 3-5 board cards in the format [Card][suit] - for example Ac 7s Th", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Same steps again, fed from the river text boxes.
        /// </summary>
        private void btnRiverTestStrength_Click(object sender, EventArgs e) {
            try {
                var hcs = HandValues.GetHandValue(txtRiverTestHoleCards.Text.Replace("10", "T"),
                                                  txtRiverTestBoardCards.Text.Replace("10", "T"),
                                                  txtRiverTestBoardCards.Text.Split().Length < 5);

                string evaluation = "";
                evaluation = tpFlopRange.Controls.Find("cbFlop" + hcs, true)[0].Text;

                double winOdds = Calculator.WinOdds(txtRiverTestHoleCards.Text.Replace("10", "T"), txtRiverTestBoardCards.Text.Replace("10", "T"), 0, 1);
                var winPercent = Math.Truncate(winOdds * 100).ToString();

                MessageBox.Show("Hand Strength: " + winPercent + "\nHand Evaluation: " + evaluation, "Result", MessageBoxButtons.OK, MessageBoxIcon.Information);
            } catch (Exception) {
                MessageBox.Show("Please enter two hole cards and 3-5 board cards in the format [Card][suit] - for example Ac 7s Th", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Rebuilds six checkbox groups from the color definitions: one box per distinct
        /// Description in each of the preflop, flop, turn and river previous-action groups and the
        /// hero and enemy groups. The six boxes for one description share a position and a name
        /// suffix from ToAlphanumeric, which is how the LoadPrevious methods find them again.
        /// </summary>
        private void LoadAllColorDefinitions() {
            // Clearing first lets this run again without leaving earlier boxes behind.
            gbColorReads.Controls.Clear();
            gbHeroColor.Controls.Clear();
            gbEnemyColor.Controls.Clear();
            gbFlopColorReads.Controls.Clear();
            gbTurnColorReads.Controls.Clear();
            gbRiverColorReads.Controls.Clear();
            List<string> folderColors = new List<string>();
            int i = 0;

            foreach (var colorDefinition in manager.Definitions) {
                // folderColors keeps only the first definition of each Description; later
                // duplicates add no boxes and do not advance i.
                if (!folderColors.Contains(colorDefinition.Description)) {
                    folderColors.Add(colorDefinition.Description);

                    var preflopPreviousActionRead = new CheckBox {
                                                                     Text = colorDefinition.Description,
                                                                     Name = "cbPreflopPreviousActionRead" + colorDefinition.Description.ToAlphanumeric(),
                                                                     Width = 100
                                                                 };

                    var flopPreviousActionRead = new CheckBox {
                                                                  Text = colorDefinition.Description,
                                                                  Name = "cbFlopPreviousActionRead" + colorDefinition.Description.ToAlphanumeric(),
                                                                  Width = 100
                                                              };

                    var turnPreviousActionRead = new CheckBox {
                                                                  Text = colorDefinition.Description,
                                                                  Name = "cbTurnPreviousActionRead" + colorDefinition.Description.ToAlphanumeric(),
                                                                  Width = 100
                                                              };

                    var riverPreviousActionRead = new CheckBox {
                                                                   Text = colorDefinition.Description,
                                                                   Name = "cbRiverPreviousActionRead" + colorDefinition.Description.ToAlphanumeric(),
                                                                   Width = 100
                                                               };

                    var hero = new CheckBox {
                                                Text = colorDefinition.Description,
                                                Name = "cbHero" + colorDefinition.Description.ToAlphanumeric(),
                                                Width = 100
                                            };


                    var enemy = new CheckBox {
                                                 Text = colorDefinition.Description,
                                                 Name = "cbEnemy" + colorDefinition.Description.ToAlphanumeric(),
                                                 Width = 100
                                             };

                    // Every generated box marks the definition as changed when toggled.
                    preflopPreviousActionRead.CheckedChanged += AnyCheckChanged;
                    flopPreviousActionRead.CheckedChanged += AnyCheckChanged;
                    turnPreviousActionRead.CheckedChanged += AnyCheckChanged;
                    riverPreviousActionRead.CheckedChanged += AnyCheckChanged;
                    hero.CheckedChanged += AnyCheckChanged;
                    enemy.CheckedChanged += AnyCheckChanged;

                    // Lays boxes out four per row, 100 pixels apart, with rows 30 pixels apart,
                    // starting 25 pixels in. For i = 5: column 5 % 4 + 1 = 2, row 5 / 4 + 1 = 2,
                    // giving (125, 55); i = 0 gives (25, 25).
                    int adjustedColumn = 1;

                    if (i > 0) {
                        adjustedColumn = ((i % 4) + 1);
                    }

                    if (adjustedColumn == 0) {
                        adjustedColumn = 4;
                    }

                    var row = (i / 4) + 1;

                    var xCoord = ((adjustedColumn - 1) * 100) + 25;
                    var yCoord = ((row - 1) * 30) + 25;

                    preflopPreviousActionRead.Location = new Point(xCoord, yCoord);
                    flopPreviousActionRead.Location = new Point(xCoord, yCoord);
                    turnPreviousActionRead.Location = new Point(xCoord, yCoord);
                    riverPreviousActionRead.Location = new Point(xCoord, yCoord);
                    hero.Location = new Point(xCoord, yCoord);
                    enemy.Location = new Point(xCoord, yCoord);

                    gbColorReads.Controls.Add(preflopPreviousActionRead);
                    gbFlopColorReads.Controls.Add(flopPreviousActionRead);
                    gbTurnColorReads.Controls.Add(turnPreviousActionRead);
                    gbRiverColorReads.Controls.Add(riverPreviousActionRead);
                    gbHeroColor.Controls.Add(hero);
                    gbEnemyColor.Controls.Add(enemy);

                    // i counts only distinct descriptions, so the grid has no gaps.
                    i++;
                }
            }
        }

        /// <summary>
        /// Copies each flop action checkbox, except those whose name contains 'None', into the
        /// previous flop, turn and river panels at the same location and with the same text. The
        /// new name drops the first six characters of the source name, so a name like cbFlopXyz
        /// yields cbPreviousFlopXyz, and LoadPreviousFlopAction relies on that suffix matching a
        /// PostflopActions value name.
        /// </summary>
        private void LoadPreviousPostflopActionControls() {
            foreach (Control control in tpFlopActions.Controls) {
                if (control.Name.StartsWith("cb") && !control.Name.Contains("None")) {
                    var cbPreviousFlop = new CheckBox {
                                                          Name = "cbPreviousFlop" + control.Name.Substring(6),
                                                          Location = control.Location,
                                                          Text = control.Text
                                                      };

                    var cbPreviousTurn = new CheckBox {
                                                          Name = "cbPreviousTurn" + control.Name.Substring(6),
                                                          Location = control.Location,
                                                          Text = control.Text
                                                      };

                    var cbPreviousRiver = new CheckBox {
                                                           Name = "cbPreviousRiver" + control.Name.Substring(6),
                                                           Location = control.Location,
                                                           Text = control.Text
                                                       };

                    // The panels are not cleared first, so each call adds another copy of every
                    // box, and these boxes get no CheckedChanged handler here.
                    pnlPreviousFlopAction.Controls.Add(cbPreviousFlop);
                    pnlPreviousTurnAction.Controls.Add(cbPreviousTurn);
                    pnlPreviousRiverAction.Controls.Add(cbPreviousRiver);
                }
            }
        }

        /// <summary>
        /// Creates the Definitions folder under the startup path if needed, then rebuilds both
        /// lists from its top-level .xml files.
        /// </summary>
        private void LoadAllDefinitions() {
            if (!Directory.Exists(Application.StartupPath + "\\Definitions")) {
                Directory.CreateDirectory(Application.StartupPath + "\\Definitions");
            }

            lvReads.Items.Clear();
            lvInactiveReads.Items.Clear();

            foreach (string filename in Directory.GetFiles(Application.StartupPath + "\\Definitions", "*.xml", SearchOption.TopDirectoryOnly)) {
                var read = ReadDescription.LoadFromFile(filename);

                // A null from LoadFromFile skips that file with no message; IsActive picks the
                // list, and the item Tag holds the loaded object.
                if (read != null) {
                    if (read.IsActive) {
                        lvReads.Items.Add(new ListViewItem { Tag = read, Text = read.Name, Name = read.Name });
                    } else {
                        lvInactiveReads.Items.Add(new ListViewItem { Tag = read, Text = read.Name, Name = read.Name });
                    }
                }
            }
        }

        /// <summary>
        /// Fills the previous-preflop editor from one PreviousPreflopAction. For each of positions,
        /// actions, player classes and stack sizes, an empty list means no restriction and checks
        /// every box; otherwise the boxes are cleared and only the listed ones are checked.
        /// </summary>
        private void LoadPreviousPreflopAction(PreviousPreflopAction ppfa) {
            txtPreviousDescription.Text = ppfa.Description;
            cbPreviousPreflopHero.Checked = ppfa.IsVersusHero;
            cbPreviousFoldedToPlayer.Checked = ppfa.IsFoldedToPlayer;
            // Raise limits show two decimals, so 2.5 displays as '2.50'.
            txtPreviousMinimumOpenRaise.Text = ppfa.MinimumOpenRaise.ToString("0.00");
            txtPreviousMaximumOpenRaise.Text = ppfa.MaximumOpenRaise.ToString("0.00");

            if (ppfa.Positions.Count == 0) {
                foreach (Control control in gbPreviousPosition.Controls) {
                    if (control.Name.StartsWith("cb")) {
                        ((CheckBox)control).Checked = true;
                    }
                }
            } else {
                //clear because default is checked
                foreach (Control control in gbPreviousPosition.Controls) {
                    ((CheckBox)control).Checked = false;
                }

                // Each position is found anywhere on the form by 'cbPrevious' plus its enum name;
                // a value with no matching control makes [0] throw to the caller. The clearing
                // loop above casts every child of gbPreviousPosition without a name check, so that
                // group must hold only checkboxes.
                foreach (ExactPreflopPosition ep in ppfa.Positions) {
                    ((CheckBox)Controls.Find("cbPrevious" + ep, true)[0]).Checked = true;
                }
            }

            if (ppfa.Preflopactions.Count == 0) {
                foreach (Control control in gbPreviousPreflopAction.Controls) {
                    if (control.Name.StartsWith("cb")) {
                        ((CheckBox)control).Checked = true;
                    }
                }
            } else {
                //clear  because default is checked
                foreach (Control control in gbPreviousPreflopAction.Controls) {
                    if (control.Name.StartsWith("cb")) {
                        ((CheckBox)control).Checked = false;
                    }
                }

                // Preflop actions use the same 'cbPrevious' prefix, so the names built for
                // positions, actions and stack sizes must all differ.
                foreach (PreflopActions preflopAction in ppfa.Preflopactions) {
                    ((CheckBox)Controls.Find("cbPrevious" + preflopAction, true)[0]).Checked = true;
                }
            }

            if (ppfa.PlayerClasses.Count == 0) {
                foreach (Control control in gbColorReads.Controls) {
                    if (control.Name.StartsWith("cb")) {
                        ((CheckBox)control).Checked = true;
                    }
                }
            } else {
                //clear because default is checked
                foreach (Control control in gbColorReads.Controls) {
                    if (control.Name.StartsWith("cb")) {
                        ((CheckBox)control).Checked = false;
                    }
                }

                // A player class is checked only when a matching box exists, so classes no longer
                // in the color definitions are ignored instead of throwing.
                foreach (string playerClass in ppfa.PlayerClasses) {
                    if (Controls.Find("cbPreflopPreviousActionRead" + playerClass.ToAlphanumeric(), true).Length > 0) {
                        ((CheckBox)Controls.Find("cbPreflopPreviousActionRead" + playerClass.ToAlphanumeric(), true)[0]).Checked = true;
                    }
                }
            }

            // The stack-size loops also cast every child of the group without a name filter.
            if (ppfa.StackSizes.Count == 0) {
                foreach (Control control in gbPreviousStackSize.Controls) {
                    ((CheckBox)control).Checked = true;
                }
            } else {
                //clear because default is checked
                foreach (Control control in gbPreviousStackSize.Controls) {
                    ((CheckBox)control).Checked = false;
                }

                foreach (StackSizes ss in ppfa.StackSizes) {
                    ((CheckBox)Controls.Find("cbPrevious" + ss, true)[0]).Checked = true;
                }
            }
        }

        /// <summary>
        /// Same empty-means-all rule for the flop: actions map to the cbPreviousFlop boxes made by
        /// LoadPreviousPostflopActionControls, player classes to cbFlopPreviousActionRead boxes,
        /// and stack sizes to 'cbFlopPrevious' plus the value.
        /// </summary>
        private void LoadPreviousFlopAction(PreviousPostflopAction ppfa) {
            txtFlopPreviousDescription.Text = ppfa.Description;
            cbPreviousFlopHero.Checked = ppfa.IsVersusHero;

            if (ppfa.Postflopactions.Count == 0) {
                foreach (Control control in pnlPreviousFlopAction.Controls) {
                    if (control.Name.StartsWith("cb")) {
                        ((CheckBox)control).Checked = true;
                    }
                }
            } else {
                //clear because default is checked
                foreach (Control control in pnlPreviousFlopAction.Controls) {
                    if (control.Name.StartsWith("cb")) {
                        ((CheckBox)control).Checked = false;
                    }
                }
                // A PostflopActions value with no mirrored box throws at [0], and the builder made
                // no box for source names containing 'None'.
                foreach (PostflopActions postflopAction in ppfa.Postflopactions) {
                    ((CheckBox)Controls.Find("cbPreviousFlop" + postflopAction, true)[0]).Checked = true;
                }
            }

            if (ppfa.PlayerClasses.Count == 0) {
                foreach (Control control in gbFlopColorReads.Controls) {
                    // The 'cbFlop' prefix matches the cbFlopPreviousActionRead names generated for
                    // this group.
                    if (control.Name.StartsWith("cbFlop")) {
                        ((CheckBox)control).Checked = true;
                    }
                }
            } else {
                //clear because default is checked
                foreach (Control control in gbFlopColorReads.Controls) {
                    if (control.Name.StartsWith("cbFlop")) {
                        ((CheckBox)control).Checked = false;
                    }
                }
                foreach (string playerClass in ppfa.PlayerClasses) {
                    if (Controls.Find("cbFlopPreviousActionRead" + playerClass.ToAlphanumeric(), true).Length > 0) {
                        ((CheckBox)Controls.Find("cbFlopPreviousActionRead" + playerClass.ToAlphanumeric(), true)[0]).Checked = true;
                    }
                }
            }

            if (ppfa.StackSizes.Count == 0) {
                foreach (Control control in gbFlopPreviousStackSize.Controls) {
                    ((CheckBox)control).Checked = true;
                }
            } else {
                //clear because default is checked
                foreach (Control control in gbFlopPreviousStackSize.Controls) {
                    ((CheckBox)control).Checked = false;
                }

                // Stack sizes are looked up on the whole form by 'cbFlopPrevious' plus the enum
                // name; a missing control throws to the caller.
                foreach (StackSizes ss in ppfa.StackSizes) {
                    ((CheckBox)Controls.Find("cbFlopPrevious" + ss, true)[0]).Checked = true;
                }
            }
        }
    }
}
