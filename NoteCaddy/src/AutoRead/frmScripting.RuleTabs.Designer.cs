using System;
namespace AutoRead
{
    partial class frmScripting
    {
        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponentPart13()
        {
            // 
            // txtNew
            // 
            this.txtNew.Location = new System.Drawing.Point(12, 12);
            this.txtNew.Name = "txtNew";
            this.txtNew.Size = new System.Drawing.Size(149, 20);
            this.txtNew.TabIndex = 2;
            // 
            // btnNew
            // 
            this.btnNew.Location = new System.Drawing.Point(167, 9);
            this.btnNew.Name = "btnNew";
            this.btnNew.Size = new System.Drawing.Size(40, 23);
            this.btnNew.TabIndex = 3;
            this.btnNew.Text = "New";
            this.btnNew.UseVisualStyleBackColor = true;
            this.btnNew.Click += new System.EventHandler(this.btnNew_Click);
            // 
            // btnTestEnvironment
            // 
            this.btnTestEnvironment.Location = new System.Drawing.Point(32, 623);
            this.btnTestEnvironment.Name = "btnTestEnvironment";
            this.btnTestEnvironment.Size = new System.Drawing.Size(158, 23);
            this.btnTestEnvironment.TabIndex = 4;
            this.btnTestEnvironment.Text = "Launch Test Environment";
            this.btnTestEnvironment.UseVisualStyleBackColor = true;
            this.btnTestEnvironment.Click += new System.EventHandler(this.btnTestEnvironment_Click);
            // 
            // btnSave
            // 
            this.btnSave.Location = new System.Drawing.Point(134, 556);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(73, 23);
            this.btnSave.TabIndex = 5;
            this.btnSave.Text = "Save";
            this.btnSave.UseVisualStyleBackColor = true;
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // btnSaveNew
            // 
            this.btnSaveNew.Location = new System.Drawing.Point(12, 556);
            this.btnSaveNew.Name = "btnSaveNew";
            this.btnSaveNew.Size = new System.Drawing.Size(105, 23);
            this.btnSaveNew.TabIndex = 6;
            this.btnSaveNew.Text = "Save New";
            this.btnSaveNew.UseVisualStyleBackColor = true;
            this.btnSaveNew.Click += new System.EventHandler(this.btnSaveNew_Click);
            // 
            // btnImport
            // 
            this.btnImport.Location = new System.Drawing.Point(12, 584);
            this.btnImport.Name = "btnImport";
            this.btnImport.Size = new System.Drawing.Size(105, 23);
            this.btnImport.TabIndex = 7;
            this.btnImport.Text = "Import";
            this.btnImport.UseVisualStyleBackColor = true;
            this.btnImport.Click += new System.EventHandler(this.btnImport_Click);
            // 
            // ofdImport
            // 
            this.ofdImport.Filter = "Xml Documents|*.xml";
            this.ofdImport.Multiselect = true;
            this.ofdImport.Title = "Import Definition(s)";
            // 
            // toolTip1
            // 
            this.toolTip1.AutoPopDelay = 20000;
            this.toolTip1.InitialDelay = 500;
            this.toolTip1.ReshowDelay = 100;
            // 
            // btnSeek
            // 
            this.btnSeek.Location = new System.Drawing.Point(134, 584);
            this.btnSeek.Name = "btnSeek";
            this.btnSeek.Size = new System.Drawing.Size(73, 23);
            this.btnSeek.TabIndex = 8;
            this.btnSeek.Text = "Seek";
            this.btnSeek.UseVisualStyleBackColor = true;
            this.btnSeek.Click += new System.EventHandler(this.btnSeek_Click);
            // 
            // tcDefinitions
            // 
            this.tcDefinitions.Controls.Add(this.tpActive);
            this.tcDefinitions.Controls.Add(this.tpInactive);
            this.tcDefinitions.Location = new System.Drawing.Point(7, 39);
            this.tcDefinitions.Name = "tcDefinitions";
            this.tcDefinitions.SelectedIndex = 0;
            this.tcDefinitions.Size = new System.Drawing.Size(211, 511);
            this.tcDefinitions.TabIndex = 9;
            this.tcDefinitions.SelectedIndexChanged += new System.EventHandler(this.tcDefinitions_SelectedIndexChanged);
            // 
            // tpActive
            // 
            this.tpActive.Controls.Add(this.lvReads);
            this.tpActive.Location = new System.Drawing.Point(4, 22);
            this.tpActive.Name = "tpActive";
            this.tpActive.Padding = new System.Windows.Forms.Padding(3);
            this.tpActive.Size = new System.Drawing.Size(203, 485);
            this.tpActive.TabIndex = 0;
            this.tpActive.Text = "Active";
            this.tpActive.UseVisualStyleBackColor = true;
            // 
            // tpInactive
            // 
            this.tpInactive.Controls.Add(this.lvInactiveReads);
            this.tpInactive.Location = new System.Drawing.Point(4, 22);
            this.tpInactive.Name = "tpInactive";
            this.tpInactive.Padding = new System.Windows.Forms.Padding(3);
            this.tpInactive.Size = new System.Drawing.Size(203, 485);
            this.tpInactive.TabIndex = 1;
            this.tpInactive.Text = "Inactive";
            this.tpInactive.UseVisualStyleBackColor = true;
            // 
            // lvInactiveReads
            // 
            this.lvInactiveReads.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader6});
            this.lvInactiveReads.ContextMenuStrip = this.cmdMakeActive;
            this.lvInactiveReads.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lvInactiveReads.FullRowSelect = true;
            this.lvInactiveReads.HideSelection = false;
            this.lvInactiveReads.Location = new System.Drawing.Point(3, 3);
            this.lvInactiveReads.MultiSelect = false;
            this.lvInactiveReads.Name = "lvInactiveReads";
            this.lvInactiveReads.Size = new System.Drawing.Size(197, 479);
            this.lvInactiveReads.TabIndex = 1;
            this.lvInactiveReads.UseCompatibleStateImageBehavior = false;
            this.lvInactiveReads.View = System.Windows.Forms.View.Details;
            this.lvInactiveReads.SelectedIndexChanged += new System.EventHandler(this.lvInactiveReads_SelectedIndexChanged);
            this.lvInactiveReads.MouseUp += new System.Windows.Forms.MouseEventHandler(this.lvInactiveReads_MouseUp);
            // 
            // columnHeader6
            // 
            this.columnHeader6.Text = "Definitions";
            this.columnHeader6.Width = 196;
            // 
            // cmdMakeActive
            // 
            this.cmdMakeActive.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.makeActiveToolStripMenuItem});
            this.cmdMakeActive.Name = "cmdMakeActive";
            this.cmdMakeActive.Size = new System.Drawing.Size(140, 26);
            // 
            // makeActiveToolStripMenuItem
            // 
            this.makeActiveToolStripMenuItem.Name = "makeActiveToolStripMenuItem";
            this.makeActiveToolStripMenuItem.Size = new System.Drawing.Size(139, 22);
            this.makeActiveToolStripMenuItem.Text = "Make Active";
            this.makeActiveToolStripMenuItem.Click += new System.EventHandler(this.makeActiveToolStripMenuItem_Click);
            // 
            // cbUnderTheGunPlusOne
            // 
            this.cbUnderTheGunPlusOne.AutoSize = true;
            this.cbUnderTheGunPlusOne.Checked = true;
            this.cbUnderTheGunPlusOne.CheckState = System.Windows.Forms.CheckState.Checked;
            this.cbUnderTheGunPlusOne.Location = new System.Drawing.Point(328, 40);
            this.cbUnderTheGunPlusOne.Name = "cbUnderTheGunPlusOne";
            this.cbUnderTheGunPlusOne.Size = new System.Drawing.Size(108, 17);
            this.cbUnderTheGunPlusOne.TabIndex = 33;
            this.cbUnderTheGunPlusOne.Text = "Under the Gun+1";
            this.cbUnderTheGunPlusOne.UseVisualStyleBackColor = true;
            // 
            // cbUnderTheGunPlusTwo
            // 
            this.cbUnderTheGunPlusTwo.AutoSize = true;
            this.cbUnderTheGunPlusTwo.Checked = true;
            this.cbUnderTheGunPlusTwo.CheckState = System.Windows.Forms.CheckState.Checked;
            this.cbUnderTheGunPlusTwo.Location = new System.Drawing.Point(301, 63);
            this.cbUnderTheGunPlusTwo.Name = "cbUnderTheGunPlusTwo";
            this.cbUnderTheGunPlusTwo.Size = new System.Drawing.Size(108, 17);
            this.cbUnderTheGunPlusTwo.TabIndex = 34;
            this.cbUnderTheGunPlusTwo.Text = "Under the Gun+2";
            this.cbUnderTheGunPlusTwo.UseVisualStyleBackColor = true;
            // 
            // cbMiddlePositionTwo
            // 
            this.cbMiddlePositionTwo.AutoSize = true;
            this.cbMiddlePositionTwo.Checked = true;
            this.cbMiddlePositionTwo.CheckState = System.Windows.Forms.CheckState.Checked;
            this.cbMiddlePositionTwo.Location = new System.Drawing.Point(428, 19);
            this.cbMiddlePositionTwo.Name = "cbMiddlePositionTwo";
            this.cbMiddlePositionTwo.Size = new System.Drawing.Size(106, 17);
            this.cbMiddlePositionTwo.TabIndex = 35;
            this.cbMiddlePositionTwo.Text = "Middle Position 2";
            this.cbMiddlePositionTwo.UseVisualStyleBackColor = true;
            // 
            // cbMiddlePositionThree
            // 
            this.cbMiddlePositionThree.AutoSize = true;
            this.cbMiddlePositionThree.Checked = true;
            this.cbMiddlePositionThree.CheckState = System.Windows.Forms.CheckState.Checked;
            this.cbMiddlePositionThree.Location = new System.Drawing.Point(428, 63);
            this.cbMiddlePositionThree.Name = "cbMiddlePositionThree";
            this.cbMiddlePositionThree.Size = new System.Drawing.Size(106, 17);
            this.cbMiddlePositionThree.TabIndex = 36;
            this.cbMiddlePositionThree.Text = "Middle Position 3";
            this.cbMiddlePositionThree.UseVisualStyleBackColor = true;
            // 
            // cbRiverCheck
            // 
            this.cbRiverCheck.AutoSize = true;
            this.cbRiverCheck.Checked = true;
            this.cbRiverCheck.CheckState = System.Windows.Forms.CheckState.Checked;
            this.cbRiverCheck.Location = new System.Drawing.Point(23, 108);
            this.cbRiverCheck.Name = "cbRiverCheck";
            this.cbRiverCheck.Size = new System.Drawing.Size(57, 17);
            this.cbRiverCheck.TabIndex = 34;
            this.cbRiverCheck.Text = "Check";
            this.cbRiverCheck.UseVisualStyleBackColor = true;
            this.cbRiverCheck.CheckedChanged += new System.EventHandler(this.AnyCheckChanged);
            // 
            // cbRiverCheckMinRaise
            // 
            this.cbRiverCheckMinRaise.AutoSize = true;
            this.cbRiverCheckMinRaise.Checked = true;
            this.cbRiverCheckMinRaise.CheckState = System.Windows.Forms.CheckState.Checked;
            this.cbRiverCheckMinRaise.Location = new System.Drawing.Point(23, 195);
            this.cbRiverCheckMinRaise.Name = "cbRiverCheckMinRaise";
            this.cbRiverCheckMinRaise.Size = new System.Drawing.Size(109, 17);
            this.cbRiverCheckMinRaise.TabIndex = 46;
            this.cbRiverCheckMinRaise.Text = "Check/Min Raise";
            this.cbRiverCheckMinRaise.UseVisualStyleBackColor = true;
            this.cbRiverCheckMinRaise.CheckedChanged += new System.EventHandler(this.AnyCheckChanged);
            // 
            // cbRiverCheckPotRaise
            // 
            this.cbRiverCheckPotRaise.AutoSize = true;
            this.cbRiverCheckPotRaise.Checked = true;
            this.cbRiverCheckPotRaise.CheckState = System.Windows.Forms.CheckState.Checked;
            this.cbRiverCheckPotRaise.Location = new System.Drawing.Point(156, 195);
            this.cbRiverCheckPotRaise.Name = "cbRiverCheckPotRaise";
            this.cbRiverCheckPotRaise.Size = new System.Drawing.Size(108, 17);
            this.cbRiverCheckPotRaise.TabIndex = 47;
            this.cbRiverCheckPotRaise.Text = "Check/Pot Raise";
            this.cbRiverCheckPotRaise.UseVisualStyleBackColor = true;
            this.cbRiverCheckPotRaise.CheckedChanged += new System.EventHandler(this.AnyCheckChanged);
            // 
            // cbRiverCheckOverRaise
            // 
            this.cbRiverCheckOverRaise.AutoSize = true;
            this.cbRiverCheckOverRaise.Checked = true;
            this.cbRiverCheckOverRaise.CheckState = System.Windows.Forms.CheckState.Checked;
            this.cbRiverCheckOverRaise.Location = new System.Drawing.Point(293, 195);
            this.cbRiverCheckOverRaise.Name = "cbRiverCheckOverRaise";
            this.cbRiverCheckOverRaise.Size = new System.Drawing.Size(133, 17);
            this.cbRiverCheckOverRaise.TabIndex = 48;
            this.cbRiverCheckOverRaise.Text = "Check/Oversize Raise";
            this.cbRiverCheckOverRaise.UseVisualStyleBackColor = true;
            this.cbRiverCheckOverRaise.CheckedChanged += new System.EventHandler(this.AnyCheckChanged);
            // 
            // cbRiverCheckNRaise
            // 
            this.cbRiverCheckNRaise.AutoSize = true;
            this.cbRiverCheckNRaise.Checked = true;
            this.cbRiverCheckNRaise.CheckState = System.Windows.Forms.CheckState.Checked;
            this.cbRiverCheckNRaise.Location = new System.Drawing.Point(448, 195);
            this.cbRiverCheckNRaise.Name = "cbRiverCheckNRaise";
            this.cbRiverCheckNRaise.Size = new System.Drawing.Size(109, 17);
            this.cbRiverCheckNRaise.TabIndex = 49;
            this.cbRiverCheckNRaise.Text = "Check/3-N Raise";
            this.cbRiverCheckNRaise.UseVisualStyleBackColor = true;
            this.cbRiverCheckNRaise.CheckedChanged += new System.EventHandler(this.AnyCheckChanged);
            // 
            // cbRiverCallMinBet
            // 
            this.cbRiverCallMinBet.AutoSize = true;
            this.cbRiverCallMinBet.Checked = true;
            this.cbRiverCallMinBet.CheckState = System.Windows.Forms.CheckState.Checked;
            this.cbRiverCallMinBet.Location = new System.Drawing.Point(23, 224);
            this.cbRiverCallMinBet.Name = "cbRiverCallMinBet";
            this.cbRiverCallMinBet.Size = new System.Drawing.Size(82, 17);
            this.cbRiverCallMinBet.TabIndex = 50;
            this.cbRiverCallMinBet.Text = "Call Min Bet";
            this.cbRiverCallMinBet.UseVisualStyleBackColor = true;
            this.cbRiverCallMinBet.CheckedChanged += new System.EventHandler(this.AnyCheckChanged);
            // 
            // cbRiverCallSmallBet
            // 
            this.cbRiverCallSmallBet.AutoSize = true;
            this.cbRiverCallSmallBet.Checked = true;
            this.cbRiverCallSmallBet.CheckState = System.Windows.Forms.CheckState.Checked;
            this.cbRiverCallSmallBet.Location = new System.Drawing.Point(156, 224);
            this.cbRiverCallSmallBet.Name = "cbRiverCallSmallBet";
            this.cbRiverCallSmallBet.Size = new System.Drawing.Size(90, 17);
            this.cbRiverCallSmallBet.TabIndex = 51;
            this.cbRiverCallSmallBet.Text = "Call Small Bet";
            this.cbRiverCallSmallBet.UseVisualStyleBackColor = true;
            this.cbRiverCallSmallBet.CheckedChanged += new System.EventHandler(this.AnyCheckChanged);
            // 
            // cbRiverCallMediumBet
            // 
            this.cbRiverCallMediumBet.AutoSize = true;
            this.cbRiverCallMediumBet.Checked = true;
            this.cbRiverCallMediumBet.CheckState = System.Windows.Forms.CheckState.Checked;
            this.cbRiverCallMediumBet.Location = new System.Drawing.Point(293, 224);
            this.cbRiverCallMediumBet.Name = "cbRiverCallMediumBet";
            this.cbRiverCallMediumBet.Size = new System.Drawing.Size(102, 17);
            this.cbRiverCallMediumBet.TabIndex = 52;
            this.cbRiverCallMediumBet.Text = "Call Medium Bet";
            this.cbRiverCallMediumBet.UseVisualStyleBackColor = true;
            this.cbRiverCallMediumBet.CheckedChanged += new System.EventHandler(this.AnyCheckChanged);
            // 
            // cbRiverCallPotBet
            // 
            this.cbRiverCallPotBet.AutoSize = true;
            this.cbRiverCallPotBet.Checked = true;
            this.cbRiverCallPotBet.CheckState = System.Windows.Forms.CheckState.Checked;
            this.cbRiverCallPotBet.Location = new System.Drawing.Point(448, 221);
            this.cbRiverCallPotBet.Name = "cbRiverCallPotBet";
            this.cbRiverCallPotBet.Size = new System.Drawing.Size(81, 17);
            this.cbRiverCallPotBet.TabIndex = 53;
            this.cbRiverCallPotBet.Text = "Call Pot Bet";
            this.cbRiverCallPotBet.UseVisualStyleBackColor = true;
            this.cbRiverCallPotBet.CheckedChanged += new System.EventHandler(this.AnyCheckChanged);
            // 
            // cbRiverCallOverBet
            // 
            this.cbRiverCallOverBet.AutoSize = true;
            this.cbRiverCallOverBet.Checked = true;
            this.cbRiverCallOverBet.CheckState = System.Windows.Forms.CheckState.Checked;
            this.cbRiverCallOverBet.Location = new System.Drawing.Point(581, 221);
            this.cbRiverCallOverBet.Name = "cbRiverCallOverBet";
            this.cbRiverCallOverBet.Size = new System.Drawing.Size(88, 17);
            this.cbRiverCallOverBet.TabIndex = 54;
            this.cbRiverCallOverBet.Text = "Call Over Bet";
            this.cbRiverCallOverBet.UseVisualStyleBackColor = true;
            this.cbRiverCallOverBet.CheckedChanged += new System.EventHandler(this.AnyCheckChanged);
            // 
            // cbRiverMinRaiseMinBet
            // 
            this.cbRiverMinRaiseMinBet.AutoSize = true;
            this.cbRiverMinRaiseMinBet.Checked = true;
            this.cbRiverMinRaiseMinBet.CheckState = System.Windows.Forms.CheckState.Checked;
            this.cbRiverMinRaiseMinBet.Location = new System.Drawing.Point(23, 253);
            this.cbRiverMinRaiseMinBet.Name = "cbRiverMinRaiseMinBet";
            this.cbRiverMinRaiseMinBet.Size = new System.Drawing.Size(112, 17);
            this.cbRiverMinRaiseMinBet.TabIndex = 55;
            this.cbRiverMinRaiseMinBet.Text = "Min Raise Min Bet";
            this.cbRiverMinRaiseMinBet.UseVisualStyleBackColor = true;
            this.cbRiverMinRaiseMinBet.CheckedChanged += new System.EventHandler(this.AnyCheckChanged);
            // 
            // cbRiverMinRaiseSmallBet
            // 
            this.cbRiverMinRaiseSmallBet.AutoSize = true;
            this.cbRiverMinRaiseSmallBet.Checked = true;
            this.cbRiverMinRaiseSmallBet.CheckState = System.Windows.Forms.CheckState.Checked;
            this.cbRiverMinRaiseSmallBet.Location = new System.Drawing.Point(156, 253);
            this.cbRiverMinRaiseSmallBet.Name = "cbRiverMinRaiseSmallBet";
            this.cbRiverMinRaiseSmallBet.Size = new System.Drawing.Size(120, 17);
            this.cbRiverMinRaiseSmallBet.TabIndex = 56;
            this.cbRiverMinRaiseSmallBet.Text = "Min Raise Small Bet";
            this.cbRiverMinRaiseSmallBet.UseVisualStyleBackColor = true;
            this.cbRiverMinRaiseSmallBet.CheckedChanged += new System.EventHandler(this.AnyCheckChanged);
            // 
            // cbRiverMinRaiseMediumBet
            // 
            this.cbRiverMinRaiseMediumBet.AutoSize = true;
            this.cbRiverMinRaiseMediumBet.Checked = true;
            this.cbRiverMinRaiseMediumBet.CheckState = System.Windows.Forms.CheckState.Checked;
            this.cbRiverMinRaiseMediumBet.Location = new System.Drawing.Point(293, 253);
            this.cbRiverMinRaiseMediumBet.Name = "cbRiverMinRaiseMediumBet";
            this.cbRiverMinRaiseMediumBet.Size = new System.Drawing.Size(132, 17);
            this.cbRiverMinRaiseMediumBet.TabIndex = 57;
            this.cbRiverMinRaiseMediumBet.Text = "Min Raise Medium Bet";
            this.cbRiverMinRaiseMediumBet.UseVisualStyleBackColor = true;
            this.cbRiverMinRaiseMediumBet.CheckedChanged += new System.EventHandler(this.AnyCheckChanged);
            // 
            // cbRiverMinRaisePotBet
            // 
            this.cbRiverMinRaisePotBet.AutoSize = true;
            this.cbRiverMinRaisePotBet.Checked = true;
            this.cbRiverMinRaisePotBet.CheckState = System.Windows.Forms.CheckState.Checked;
            this.cbRiverMinRaisePotBet.Location = new System.Drawing.Point(448, 253);
            this.cbRiverMinRaisePotBet.Name = "cbRiverMinRaisePotBet";
            this.cbRiverMinRaisePotBet.Size = new System.Drawing.Size(111, 17);
            this.cbRiverMinRaisePotBet.TabIndex = 58;
            this.cbRiverMinRaisePotBet.Text = "Min Raise Pot Bet";
            this.cbRiverMinRaisePotBet.UseVisualStyleBackColor = true;
            this.cbRiverMinRaisePotBet.CheckedChanged += new System.EventHandler(this.AnyCheckChanged);
            // 
            // cbRiverMinRaiseOverBet
            // 
            this.cbRiverMinRaiseOverBet.AutoSize = true;
            this.cbRiverMinRaiseOverBet.Checked = true;
            this.cbRiverMinRaiseOverBet.CheckState = System.Windows.Forms.CheckState.Checked;
            this.cbRiverMinRaiseOverBet.Location = new System.Drawing.Point(581, 253);
            this.cbRiverMinRaiseOverBet.Name = "cbRiverMinRaiseOverBet";
            this.cbRiverMinRaiseOverBet.Size = new System.Drawing.Size(118, 17);
            this.cbRiverMinRaiseOverBet.TabIndex = 59;
            this.cbRiverMinRaiseOverBet.Text = "Min Raise Over Bet";
            this.cbRiverMinRaiseOverBet.UseVisualStyleBackColor = true;
            this.cbRiverMinRaiseOverBet.CheckedChanged += new System.EventHandler(this.AnyCheckChanged);
            // 
            // cbRiverSmallRaiseMinBet
            // 
            this.cbRiverSmallRaiseMinBet.AutoSize = true;
            this.cbRiverSmallRaiseMinBet.Checked = true;
            this.cbRiverSmallRaiseMinBet.CheckState = System.Windows.Forms.CheckState.Checked;
            this.cbRiverSmallRaiseMinBet.Location = new System.Drawing.Point(23, 282);
            this.cbRiverSmallRaiseMinBet.Name = "cbRiverSmallRaiseMinBet";
            this.cbRiverSmallRaiseMinBet.Size = new System.Drawing.Size(120, 17);
            this.cbRiverSmallRaiseMinBet.TabIndex = 60;
            this.cbRiverSmallRaiseMinBet.Text = "Small Raise Min Bet";
            this.cbRiverSmallRaiseMinBet.UseVisualStyleBackColor = true;
            this.cbRiverSmallRaiseMinBet.CheckedChanged += new System.EventHandler(this.AnyCheckChanged);
            // 
            // cbRiverSmallRaiseSmallBet
            // 
            this.cbRiverSmallRaiseSmallBet.AutoSize = true;
            this.cbRiverSmallRaiseSmallBet.Checked = true;
            this.cbRiverSmallRaiseSmallBet.CheckState = System.Windows.Forms.CheckState.Checked;
            this.cbRiverSmallRaiseSmallBet.Location = new System.Drawing.Point(156, 282);
            this.cbRiverSmallRaiseSmallBet.Name = "cbRiverSmallRaiseSmallBet";
            this.cbRiverSmallRaiseSmallBet.Size = new System.Drawing.Size(128, 17);
            this.cbRiverSmallRaiseSmallBet.TabIndex = 61;
            this.cbRiverSmallRaiseSmallBet.Text = "Small Raise Small Bet";
            this.cbRiverSmallRaiseSmallBet.UseVisualStyleBackColor = true;
            this.cbRiverSmallRaiseSmallBet.CheckedChanged += new System.EventHandler(this.AnyCheckChanged);
            // 
            // cbRiverSmallRaiseMediumBet
            // 
            this.cbRiverSmallRaiseMediumBet.AutoSize = true;
            this.cbRiverSmallRaiseMediumBet.Checked = true;
            this.cbRiverSmallRaiseMediumBet.CheckState = System.Windows.Forms.CheckState.Checked;
            this.cbRiverSmallRaiseMediumBet.Location = new System.Drawing.Point(293, 282);
            this.cbRiverSmallRaiseMediumBet.Name = "cbRiverSmallRaiseMediumBet";
            this.cbRiverSmallRaiseMediumBet.Size = new System.Drawing.Size(140, 17);
            this.cbRiverSmallRaiseMediumBet.TabIndex = 62;
            this.cbRiverSmallRaiseMediumBet.Text = "Small Raise Medium Bet";
            this.cbRiverSmallRaiseMediumBet.UseVisualStyleBackColor = true;
            this.cbRiverSmallRaiseMediumBet.CheckedChanged += new System.EventHandler(this.AnyCheckChanged);
            // 
            // cbRiverSmallRaisePotBet
            // 
            this.cbRiverSmallRaisePotBet.AutoSize = true;
            this.cbRiverSmallRaisePotBet.Checked = true;
            this.cbRiverSmallRaisePotBet.CheckState = System.Windows.Forms.CheckState.Checked;
            this.cbRiverSmallRaisePotBet.Location = new System.Drawing.Point(448, 282);
            this.cbRiverSmallRaisePotBet.Name = "cbRiverSmallRaisePotBet";
            this.cbRiverSmallRaisePotBet.Size = new System.Drawing.Size(119, 17);
            this.cbRiverSmallRaisePotBet.TabIndex = 63;
            this.cbRiverSmallRaisePotBet.Text = "Small Raise Pot Bet";
            this.cbRiverSmallRaisePotBet.UseVisualStyleBackColor = true;
            this.cbRiverSmallRaisePotBet.CheckedChanged += new System.EventHandler(this.AnyCheckChanged);
            // 
            // cbRiverSmallRaiseOverBet
            // 
            this.cbRiverSmallRaiseOverBet.AutoSize = true;
            this.cbRiverSmallRaiseOverBet.Checked = true;
            this.cbRiverSmallRaiseOverBet.CheckState = System.Windows.Forms.CheckState.Checked;
            this.cbRiverSmallRaiseOverBet.Location = new System.Drawing.Point(581, 282);
            this.cbRiverSmallRaiseOverBet.Name = "cbRiverSmallRaiseOverBet";
            this.cbRiverSmallRaiseOverBet.Size = new System.Drawing.Size(126, 17);
            this.cbRiverSmallRaiseOverBet.TabIndex = 64;
            this.cbRiverSmallRaiseOverBet.Text = "Small Raise Over Bet";
            this.cbRiverSmallRaiseOverBet.UseVisualStyleBackColor = true;
            this.cbRiverSmallRaiseOverBet.CheckedChanged += new System.EventHandler(this.AnyCheckChanged);
            // 
            // cbRiverMediumRaiseMinBet
            // 
            this.cbRiverMediumRaiseMinBet.AutoSize = true;
            this.cbRiverMediumRaiseMinBet.Checked = true;
            this.cbRiverMediumRaiseMinBet.CheckState = System.Windows.Forms.CheckState.Checked;
            this.cbRiverMediumRaiseMinBet.Location = new System.Drawing.Point(23, 311);
            this.cbRiverMediumRaiseMinBet.Name = "cbRiverMediumRaiseMinBet";
            this.cbRiverMediumRaiseMinBet.Size = new System.Drawing.Size(132, 17);
            this.cbRiverMediumRaiseMinBet.TabIndex = 65;
            this.cbRiverMediumRaiseMinBet.Text = "Medium Raise Min Bet";
            this.cbRiverMediumRaiseMinBet.UseVisualStyleBackColor = true;
            this.cbRiverMediumRaiseMinBet.CheckedChanged += new System.EventHandler(this.AnyCheckChanged);
            // 
            // cbRiverMediumRaiseSmallBet
            // 
            this.cbRiverMediumRaiseSmallBet.AutoSize = true;
            this.cbRiverMediumRaiseSmallBet.Checked = true;
            this.cbRiverMediumRaiseSmallBet.CheckState = System.Windows.Forms.CheckState.Checked;
            this.cbRiverMediumRaiseSmallBet.Location = new System.Drawing.Point(156, 311);
            this.cbRiverMediumRaiseSmallBet.Name = "cbRiverMediumRaiseSmallBet";
            this.cbRiverMediumRaiseSmallBet.Size = new System.Drawing.Size(140, 17);
            this.cbRiverMediumRaiseSmallBet.TabIndex = 66;
            this.cbRiverMediumRaiseSmallBet.Text = "Medium Raise Small Bet";
            this.cbRiverMediumRaiseSmallBet.UseVisualStyleBackColor = true;
            this.cbRiverMediumRaiseSmallBet.CheckedChanged += new System.EventHandler(this.AnyCheckChanged);
            // 
            // cbRiverMediumRaiseMediumBet
            // 
            this.cbRiverMediumRaiseMediumBet.AutoSize = true;
            this.cbRiverMediumRaiseMediumBet.Checked = true;
            this.cbRiverMediumRaiseMediumBet.CheckState = System.Windows.Forms.CheckState.Checked;
            this.cbRiverMediumRaiseMediumBet.Location = new System.Drawing.Point(293, 311);
            this.cbRiverMediumRaiseMediumBet.Name = "cbRiverMediumRaiseMediumBet";
            this.cbRiverMediumRaiseMediumBet.Size = new System.Drawing.Size(152, 17);
            this.cbRiverMediumRaiseMediumBet.TabIndex = 67;
            this.cbRiverMediumRaiseMediumBet.Text = "Medium Raise Medium Bet";
            this.cbRiverMediumRaiseMediumBet.UseVisualStyleBackColor = true;
            this.cbRiverMediumRaiseMediumBet.CheckedChanged += new System.EventHandler(this.AnyCheckChanged);
            // 
            // cbRiverMediumRaisePotBet
            // 
            this.cbRiverMediumRaisePotBet.AutoSize = true;
            this.cbRiverMediumRaisePotBet.Checked = true;
            this.cbRiverMediumRaisePotBet.CheckState = System.Windows.Forms.CheckState.Checked;
            this.cbRiverMediumRaisePotBet.Location = new System.Drawing.Point(448, 311);
            this.cbRiverMediumRaisePotBet.Name = "cbRiverMediumRaisePotBet";
            this.cbRiverMediumRaisePotBet.Size = new System.Drawing.Size(131, 17);
            this.cbRiverMediumRaisePotBet.TabIndex = 68;
            this.cbRiverMediumRaisePotBet.Text = "Medium Raise Pot Bet";
            this.cbRiverMediumRaisePotBet.UseVisualStyleBackColor = true;
            this.cbRiverMediumRaisePotBet.CheckedChanged += new System.EventHandler(this.AnyCheckChanged);
            // 
            // cbRiverMediumRaiseOverBet
            // 
            this.cbRiverMediumRaiseOverBet.AutoSize = true;
            this.cbRiverMediumRaiseOverBet.Checked = true;
            this.cbRiverMediumRaiseOverBet.CheckState = System.Windows.Forms.CheckState.Checked;
            this.cbRiverMediumRaiseOverBet.Location = new System.Drawing.Point(581, 311);
            this.cbRiverMediumRaiseOverBet.Name = "cbRiverMediumRaiseOverBet";
            this.cbRiverMediumRaiseOverBet.Size = new System.Drawing.Size(138, 17);
            this.cbRiverMediumRaiseOverBet.TabIndex = 69;
            this.cbRiverMediumRaiseOverBet.Text = "Medium Raise Over Bet";
            this.cbRiverMediumRaiseOverBet.UseVisualStyleBackColor = true;
            this.cbRiverMediumRaiseOverBet.CheckedChanged += new System.EventHandler(this.AnyCheckChanged);
            // 
            // cbRiverPotRaiseMinBet
            // 
            this.cbRiverPotRaiseMinBet.AutoSize = true;
            this.cbRiverPotRaiseMinBet.Checked = true;
            this.cbRiverPotRaiseMinBet.CheckState = System.Windows.Forms.CheckState.Checked;
            this.cbRiverPotRaiseMinBet.Location = new System.Drawing.Point(23, 340);
            this.cbRiverPotRaiseMinBet.Name = "cbRiverPotRaiseMinBet";
            this.cbRiverPotRaiseMinBet.Size = new System.Drawing.Size(111, 17);
            this.cbRiverPotRaiseMinBet.TabIndex = 70;
            this.cbRiverPotRaiseMinBet.Text = "Pot Raise Min Bet";
            this.cbRiverPotRaiseMinBet.UseVisualStyleBackColor = true;
            this.cbRiverPotRaiseMinBet.CheckedChanged += new System.EventHandler(this.AnyCheckChanged);
            // 
            // cbRiverPotRaiseSmallBet
            // 
            this.cbRiverPotRaiseSmallBet.AutoSize = true;
            this.cbRiverPotRaiseSmallBet.Checked = true;
            this.cbRiverPotRaiseSmallBet.CheckState = System.Windows.Forms.CheckState.Checked;
            this.cbRiverPotRaiseSmallBet.Location = new System.Drawing.Point(156, 340);
            this.cbRiverPotRaiseSmallBet.Name = "cbRiverPotRaiseSmallBet";
            this.cbRiverPotRaiseSmallBet.Size = new System.Drawing.Size(119, 17);
            this.cbRiverPotRaiseSmallBet.TabIndex = 71;
            this.cbRiverPotRaiseSmallBet.Text = "Pot Raise Small Bet";
            this.cbRiverPotRaiseSmallBet.UseVisualStyleBackColor = true;
            this.cbRiverPotRaiseSmallBet.CheckedChanged += new System.EventHandler(this.AnyCheckChanged);
            // 
            // cbRiverPotRaiseMediumBet
            // 
            this.cbRiverPotRaiseMediumBet.AutoSize = true;
            this.cbRiverPotRaiseMediumBet.Checked = true;
            this.cbRiverPotRaiseMediumBet.CheckState = System.Windows.Forms.CheckState.Checked;
            this.cbRiverPotRaiseMediumBet.Location = new System.Drawing.Point(293, 340);
            this.cbRiverPotRaiseMediumBet.Name = "cbRiverPotRaiseMediumBet";
            this.cbRiverPotRaiseMediumBet.Size = new System.Drawing.Size(131, 17);
            this.cbRiverPotRaiseMediumBet.TabIndex = 72;
            this.cbRiverPotRaiseMediumBet.Text = "Pot Raise Medium Bet";
            this.cbRiverPotRaiseMediumBet.UseVisualStyleBackColor = true;
            this.cbRiverPotRaiseMediumBet.CheckedChanged += new System.EventHandler(this.AnyCheckChanged);
            // 
            // cbRiverPotRaisePotBet
            // 
            this.cbRiverPotRaisePotBet.AutoSize = true;
            this.cbRiverPotRaisePotBet.Checked = true;
            this.cbRiverPotRaisePotBet.CheckState = System.Windows.Forms.CheckState.Checked;
            this.cbRiverPotRaisePotBet.Location = new System.Drawing.Point(448, 340);
            this.cbRiverPotRaisePotBet.Name = "cbRiverPotRaisePotBet";
            this.cbRiverPotRaisePotBet.Size = new System.Drawing.Size(110, 17);
            this.cbRiverPotRaisePotBet.TabIndex = 73;
            this.cbRiverPotRaisePotBet.Text = "Pot Raise Pot Bet";
            this.cbRiverPotRaisePotBet.UseVisualStyleBackColor = true;
            this.cbRiverPotRaisePotBet.CheckedChanged += new System.EventHandler(this.AnyCheckChanged);
            // 
            // cbRiverPotRaiseOverBet
            // 
            this.cbRiverPotRaiseOverBet.AutoSize = true;
            this.cbRiverPotRaiseOverBet.Checked = true;
            this.cbRiverPotRaiseOverBet.CheckState = System.Windows.Forms.CheckState.Checked;
            this.cbRiverPotRaiseOverBet.Location = new System.Drawing.Point(581, 340);
            this.cbRiverPotRaiseOverBet.Name = "cbRiverPotRaiseOverBet";
            this.cbRiverPotRaiseOverBet.Size = new System.Drawing.Size(117, 17);
            this.cbRiverPotRaiseOverBet.TabIndex = 74;
            this.cbRiverPotRaiseOverBet.Text = "Pot Raise Over Bet";
            this.cbRiverPotRaiseOverBet.UseVisualStyleBackColor = true;
            this.cbRiverPotRaiseOverBet.CheckedChanged += new System.EventHandler(this.AnyCheckChanged);
            // 
            // cbRiverOverRaiseMinBet
            // 
            this.cbRiverOverRaiseMinBet.AutoSize = true;
            this.cbRiverOverRaiseMinBet.Checked = true;
            this.cbRiverOverRaiseMinBet.CheckState = System.Windows.Forms.CheckState.Checked;
            this.cbRiverOverRaiseMinBet.Location = new System.Drawing.Point(23, 369);
            this.cbRiverOverRaiseMinBet.Name = "cbRiverOverRaiseMinBet";
            this.cbRiverOverRaiseMinBet.Size = new System.Drawing.Size(118, 17);
            this.cbRiverOverRaiseMinBet.TabIndex = 75;
            this.cbRiverOverRaiseMinBet.Text = "Over Raise Min Bet";
            this.cbRiverOverRaiseMinBet.UseVisualStyleBackColor = true;
            this.cbRiverOverRaiseMinBet.CheckedChanged += new System.EventHandler(this.AnyCheckChanged);
            // 
            // cbRiverOverRaiseSmallBet
            // 
            this.cbRiverOverRaiseSmallBet.AutoSize = true;
            this.cbRiverOverRaiseSmallBet.Checked = true;
            this.cbRiverOverRaiseSmallBet.CheckState = System.Windows.Forms.CheckState.Checked;
            this.cbRiverOverRaiseSmallBet.Location = new System.Drawing.Point(156, 369);
            this.cbRiverOverRaiseSmallBet.Name = "cbRiverOverRaiseSmallBet";
            this.cbRiverOverRaiseSmallBet.Size = new System.Drawing.Size(126, 17);
            this.cbRiverOverRaiseSmallBet.TabIndex = 76;
            this.cbRiverOverRaiseSmallBet.Text = "Over Raise Small Bet";
            this.cbRiverOverRaiseSmallBet.UseVisualStyleBackColor = true;
            this.cbRiverOverRaiseSmallBet.CheckedChanged += new System.EventHandler(this.AnyCheckChanged);
            // 
            // cbRiverOverRaiseMediumBet
            // 
            this.cbRiverOverRaiseMediumBet.AutoSize = true;
            this.cbRiverOverRaiseMediumBet.Checked = true;
            this.cbRiverOverRaiseMediumBet.CheckState = System.Windows.Forms.CheckState.Checked;
            this.cbRiverOverRaiseMediumBet.Location = new System.Drawing.Point(293, 369);
            this.cbRiverOverRaiseMediumBet.Name = "cbRiverOverRaiseMediumBet";
            this.cbRiverOverRaiseMediumBet.Size = new System.Drawing.Size(138, 17);
            this.cbRiverOverRaiseMediumBet.TabIndex = 77;
            this.cbRiverOverRaiseMediumBet.Text = "Over Raise Medium Bet";
            this.cbRiverOverRaiseMediumBet.UseVisualStyleBackColor = true;
            this.cbRiverOverRaiseMediumBet.CheckedChanged += new System.EventHandler(this.AnyCheckChanged);
            // 
            // cbRiverOverRaisePotBet
            // 
            this.cbRiverOverRaisePotBet.AutoSize = true;
            this.cbRiverOverRaisePotBet.Checked = true;
            this.cbRiverOverRaisePotBet.CheckState = System.Windows.Forms.CheckState.Checked;
            this.cbRiverOverRaisePotBet.Location = new System.Drawing.Point(448, 369);
            this.cbRiverOverRaisePotBet.Name = "cbRiverOverRaisePotBet";
            this.cbRiverOverRaisePotBet.Size = new System.Drawing.Size(117, 17);
            this.cbRiverOverRaisePotBet.TabIndex = 78;
            this.cbRiverOverRaisePotBet.Text = "Over Raise Pot Bet";
            this.cbRiverOverRaisePotBet.UseVisualStyleBackColor = true;
            this.cbRiverOverRaisePotBet.CheckedChanged += new System.EventHandler(this.AnyCheckChanged);
            // 
            // cbRiverOverRaiseOverBet
            // 
            this.cbRiverOverRaiseOverBet.Checked = true;
            this.cbRiverOverRaiseOverBet.CheckState = System.Windows.Forms.CheckState.Checked;
            this.cbRiverOverRaiseOverBet.Location = new System.Drawing.Point(581, 369);
            this.cbRiverOverRaiseOverBet.Name = "cbRiverOverRaiseOverBet";
            this.cbRiverOverRaiseOverBet.Size = new System.Drawing.Size(124, 17);
            this.cbRiverOverRaiseOverBet.TabIndex = 79;
            this.cbRiverOverRaiseOverBet.Text = "Over Raise Over Bet";
            this.cbRiverOverRaiseOverBet.UseVisualStyleBackColor = true;
            this.cbRiverOverRaiseOverBet.CheckedChanged += new System.EventHandler(this.AnyCheckChanged);
            // 
            // cbRiverOverBet
            // 
            this.cbRiverOverBet.AutoSize = true;
            this.cbRiverOverBet.Checked = true;
            this.cbRiverOverBet.CheckState = System.Windows.Forms.CheckState.Checked;
            this.cbRiverOverBet.Location = new System.Drawing.Point(581, 108);
            this.cbRiverOverBet.Name = "cbRiverOverBet";
            this.cbRiverOverBet.Size = new System.Drawing.Size(86, 17);
            this.cbRiverOverBet.TabIndex = 39;
            this.cbRiverOverBet.Text = "Oversize Bet";
            this.cbRiverOverBet.UseVisualStyleBackColor = true;
            this.cbRiverOverBet.CheckedChanged += new System.EventHandler(this.AnyCheckChanged);
            // 
            // cbRiverPotBet
            // 
            this.cbRiverPotBet.AutoSize = true;
            this.cbRiverPotBet.Checked = true;
            this.cbRiverPotBet.CheckState = System.Windows.Forms.CheckState.Checked;
            this.cbRiverPotBet.Location = new System.Drawing.Point(488, 108);
            this.cbRiverPotBet.Name = "cbRiverPotBet";
            this.cbRiverPotBet.Size = new System.Drawing.Size(61, 17);
            this.cbRiverPotBet.TabIndex = 38;
            this.cbRiverPotBet.Text = "Pot Bet";
            this.cbRiverPotBet.UseVisualStyleBackColor = true;
            this.cbRiverPotBet.CheckedChanged += new System.EventHandler(this.AnyCheckChanged);
            // 
            // cbRiverMediumBet
            // 
            this.cbRiverMediumBet.AutoSize = true;
            this.cbRiverMediumBet.Checked = true;
            this.cbRiverMediumBet.CheckState = System.Windows.Forms.CheckState.Checked;
            this.cbRiverMediumBet.Location = new System.Drawing.Point(387, 108);
            this.cbRiverMediumBet.Name = "cbRiverMediumBet";
            this.cbRiverMediumBet.Size = new System.Drawing.Size(82, 17);
            this.cbRiverMediumBet.TabIndex = 37;
            this.cbRiverMediumBet.Text = "Medium Bet";
            this.cbRiverMediumBet.UseVisualStyleBackColor = true;
            this.cbRiverMediumBet.CheckedChanged += new System.EventHandler(this.AnyCheckChanged);
            // 
            // cbRiverSmallBet
            // 
            this.cbRiverSmallBet.AutoSize = true;
            this.cbRiverSmallBet.Checked = true;
            this.cbRiverSmallBet.CheckState = System.Windows.Forms.CheckState.Checked;
            this.cbRiverSmallBet.Location = new System.Drawing.Point(293, 108);
            this.cbRiverSmallBet.Name = "cbRiverSmallBet";
            this.cbRiverSmallBet.Size = new System.Drawing.Size(70, 17);
            this.cbRiverSmallBet.TabIndex = 36;
            this.cbRiverSmallBet.Text = "Small Bet";
            this.cbRiverSmallBet.UseVisualStyleBackColor = true;
            this.cbRiverSmallBet.CheckedChanged += new System.EventHandler(this.AnyCheckChanged);
            // 
            // cbRiverMinBet
            // 
            this.cbRiverMinBet.AutoSize = true;
            this.cbRiverMinBet.Checked = true;
            this.cbRiverMinBet.CheckState = System.Windows.Forms.CheckState.Checked;
            this.cbRiverMinBet.Location = new System.Drawing.Point(156, 108);
            this.cbRiverMinBet.Name = "cbRiverMinBet";
            this.cbRiverMinBet.Size = new System.Drawing.Size(58, 17);
            this.cbRiverMinBet.TabIndex = 35;
            this.cbRiverMinBet.Text = "Minbet";
            this.cbRiverMinBet.UseVisualStyleBackColor = true;
            this.cbRiverMinBet.CheckedChanged += new System.EventHandler(this.AnyCheckChanged);
            // 
            // cbRiverCheckCallNBet
            // 
            this.cbRiverCheckCallNBet.AutoSize = true;
            this.cbRiverCheckCallNBet.Checked = true;
            this.cbRiverCheckCallNBet.CheckState = System.Windows.Forms.CheckState.Checked;
            this.cbRiverCheckCallNBet.Location = new System.Drawing.Point(293, 166);
            this.cbRiverCheckCallNBet.Name = "cbRiverCheckCallNBet";
            this.cbRiverCheckCallNBet.Size = new System.Drawing.Size(118, 17);
            this.cbRiverCheckCallNBet.TabIndex = 45;
            this.cbRiverCheckCallNBet.Text = "Check/Call 2-N Bet";
            this.cbRiverCheckCallNBet.UseVisualStyleBackColor = true;
            this.cbRiverCheckCallNBet.CheckedChanged += new System.EventHandler(this.AnyCheckChanged);
            // 
            // cbRiverCheckCallOverBet
            // 
            this.cbRiverCheckCallOverBet.AutoSize = true;
            this.cbRiverCheckCallOverBet.Checked = true;
            this.cbRiverCheckCallOverBet.CheckState = System.Windows.Forms.CheckState.Checked;
            this.cbRiverCheckCallOverBet.Location = new System.Drawing.Point(156, 166);
            this.cbRiverCheckCallOverBet.Name = "cbRiverCheckCallOverBet";
            this.cbRiverCheckCallOverBet.Size = new System.Drawing.Size(124, 17);
            this.cbRiverCheckCallOverBet.TabIndex = 44;
            this.cbRiverCheckCallOverBet.Text = "Check/Call Over Bet";
            this.cbRiverCheckCallOverBet.UseVisualStyleBackColor = true;
            this.cbRiverCheckCallOverBet.CheckedChanged += new System.EventHandler(this.AnyCheckChanged);
            // 
            // cbRiverCheckCallPotBet
            // 
            this.cbRiverCheckCallPotBet.AutoSize = true;
            this.cbRiverCheckCallPotBet.Checked = true;
            this.cbRiverCheckCallPotBet.CheckState = System.Windows.Forms.CheckState.Checked;
            this.cbRiverCheckCallPotBet.Location = new System.Drawing.Point(23, 166);
            this.cbRiverCheckCallPotBet.Name = "cbRiverCheckCallPotBet";
            this.cbRiverCheckCallPotBet.Size = new System.Drawing.Size(117, 17);
            this.cbRiverCheckCallPotBet.TabIndex = 43;
            this.cbRiverCheckCallPotBet.Text = "Check/Call Pot Bet";
            this.cbRiverCheckCallPotBet.UseVisualStyleBackColor = true;
            this.cbRiverCheckCallPotBet.CheckedChanged += new System.EventHandler(this.AnyCheckChanged);
            // 
            // cbRiverCheckCallMediumBet
            // 
            this.cbRiverCheckCallMediumBet.AutoSize = true;
            this.cbRiverCheckCallMediumBet.Checked = true;
            this.cbRiverCheckCallMediumBet.CheckState = System.Windows.Forms.CheckState.Checked;
            this.cbRiverCheckCallMediumBet.Location = new System.Drawing.Point(293, 137);
            this.cbRiverCheckCallMediumBet.Name = "cbRiverCheckCallMediumBet";
            this.cbRiverCheckCallMediumBet.Size = new System.Drawing.Size(122, 17);
            this.cbRiverCheckCallMediumBet.TabIndex = 42;
            this.cbRiverCheckCallMediumBet.Text = "Check/Call Med Bet";
            this.cbRiverCheckCallMediumBet.UseVisualStyleBackColor = true;
            this.cbRiverCheckCallMediumBet.CheckedChanged += new System.EventHandler(this.AnyCheckChanged);
            // 
            // cbRiverCheckCallSmallBet
            // 
            this.cbRiverCheckCallSmallBet.AutoSize = true;
            this.cbRiverCheckCallSmallBet.Checked = true;
            this.cbRiverCheckCallSmallBet.CheckState = System.Windows.Forms.CheckState.Checked;
            this.cbRiverCheckCallSmallBet.Location = new System.Drawing.Point(156, 137);
            this.cbRiverCheckCallSmallBet.Name = "cbRiverCheckCallSmallBet";
            this.cbRiverCheckCallSmallBet.Size = new System.Drawing.Size(126, 17);
            this.cbRiverCheckCallSmallBet.TabIndex = 41;
            this.cbRiverCheckCallSmallBet.Text = "Check/Call Small Bet";
            this.cbRiverCheckCallSmallBet.UseVisualStyleBackColor = true;
            this.cbRiverCheckCallSmallBet.CheckedChanged += new System.EventHandler(this.AnyCheckChanged);
            // 
            // cbRiverCheckCallMinBet
            // 
            this.cbRiverCheckCallMinBet.AutoSize = true;
            this.cbRiverCheckCallMinBet.Checked = true;
            this.cbRiverCheckCallMinBet.CheckState = System.Windows.Forms.CheckState.Checked;
            this.cbRiverCheckCallMinBet.Location = new System.Drawing.Point(23, 137);
            this.cbRiverCheckCallMinBet.Name = "cbRiverCheckCallMinBet";
            this.cbRiverCheckCallMinBet.Size = new System.Drawing.Size(118, 17);
            this.cbRiverCheckCallMinBet.TabIndex = 40;
            this.cbRiverCheckCallMinBet.Text = "Check/Call Min Bet";
            this.cbRiverCheckCallMinBet.UseVisualStyleBackColor = true;
            this.cbRiverCheckCallMinBet.CheckedChanged += new System.EventHandler(this.AnyCheckChanged);
            // 
            // tpRatings
            // 
            this.tpRatings.Controls.Add(this.cbOnlyVersusHero);
            this.tpRatings.Controls.Add(this.label40);
            this.tpRatings.Controls.Add(this.gbEnemyColor);
            this.tpRatings.Controls.Add(this.label39);
            this.tpRatings.Controls.Add(this.label38);
            this.tpRatings.Controls.Add(this.label37);
            this.tpRatings.Controls.Add(this.gbHeroColor);
            this.tpRatings.Location = new System.Drawing.Point(4, 22);
            this.tpRatings.Name = "tpRatings";
            this.tpRatings.Size = new System.Drawing.Size(737, 623);
            this.tpRatings.TabIndex = 5;
            this.tpRatings.Text = "Player Types";
            this.tpRatings.UseVisualStyleBackColor = true;
            // 
            // cbOnlyVersusHero
            // 
            this.cbOnlyVersusHero.AutoSize = true;
            this.cbOnlyVersusHero.Location = new System.Drawing.Point(294, 597);
            this.cbOnlyVersusHero.Name = "cbOnlyVersusHero";
            this.cbOnlyVersusHero.Size = new System.Drawing.Size(148, 17);
            this.cbOnlyVersusHero.TabIndex = 17;
            this.cbOnlyVersusHero.Text = "Enemy had to be the hero";
            this.cbOnlyVersusHero.UseVisualStyleBackColor = true;
            // 
            // label40
            // 
            this.label40.AutoSize = true;
            this.label40.Location = new System.Drawing.Point(244, 51);
            this.label40.Name = "label40";
            this.label40.Size = new System.Drawing.Size(270, 13);
            this.label40.TabIndex = 16;
            this.label40.Text = "Create or modify player types in the color coding screen.";
            // 
            // gbEnemyColor
            // 
            this.gbEnemyColor.Location = new System.Drawing.Point(154, 364);
            this.gbEnemyColor.Name = "gbEnemyColor";
            this.gbEnemyColor.Size = new System.Drawing.Size(460, 220);
            this.gbEnemyColor.TabIndex = 15;
            this.gbEnemyColor.TabStop = false;
            this.gbEnemyColor.Text = "\"Enemy\" Player Type";
            // 
            // label39
            // 
            this.label39.AutoSize = true;
            this.label39.Location = new System.Drawing.Point(117, 348);
            this.label39.Name = "label39";
            this.label39.Size = new System.Drawing.Size(509, 13);
            this.label39.TabIndex = 14;
            this.label39.Text = "If a pot shows down with more than 2 players and you have specified an enemy type" +
                ", then the note will fail.";
            // 
            // label38
            // 
            this.label38.AutoSize = true;
            this.label38.Location = new System.Drawing.Point(136, 335);
            this.label38.Name = "label38";
            this.label38.Size = new System.Drawing.Size(459, 13);
            this.label38.TabIndex = 13;
            this.label38.Text = "If a pot becomes heads up at some point, the last player in the pot with the \"hero" +
                "\" is the enemy. ";
            // 
            // label37
            // 
            this.label37.AutoSize = true;
            this.label37.Location = new System.Drawing.Point(27, 38);
            this.label37.Name = "label37";
            this.label37.Size = new System.Drawing.Size(682, 13);
            this.label37.TabIndex = 12;
            this.label37.Text = "You may only want to take this note for a certain type of player.  Hero you can s" +
                "et that filter.  The \"hero\" is the player who may receive the note.";
            this.label37.Click += new System.EventHandler(this.label37_Click);
            // 
            // gbHeroColor
            // 
            this.gbHeroColor.Location = new System.Drawing.Point(139, 76);
            this.gbHeroColor.Name = "gbHeroColor";
            this.gbHeroColor.Size = new System.Drawing.Size(460, 219);
            this.gbHeroColor.TabIndex = 11;
            this.gbHeroColor.TabStop = false;
            this.gbHeroColor.Text = "\"Hero\" Player Type";
            // 
            // frmScripting
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(969, 651);
            this.Controls.Add(this.tcDefinitions);
            this.Controls.Add(this.btnSeek);
            this.Controls.Add(this.btnImport);
            this.Controls.Add(this.btnSaveNew);
            this.Controls.Add(this.btnSave);
            this.Controls.Add(this.btnNew);
            this.Controls.Add(this.btnTestEnvironment);
            this.Controls.Add(this.txtNew);
            this.Controls.Add(this.tcStreets);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.Fixed3D;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmScripting";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Scripting";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmScripting_FormClosing);
            this.Load += new System.EventHandler(this.frmScripting_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.frmScripting_KeyDown);
            this.KeyUp += new System.Windows.Forms.KeyEventHandler(this.frmScripting_KeyUp);
            this.MouseUp += new System.Windows.Forms.MouseEventHandler(this.frmScripting_MouseUp);
            this.cmsDelete.ResumeLayout(false);
            this.tcStreets.ResumeLayout(false);
            this.tpGeneral.ResumeLayout(false);
            this.tpGeneral.PerformLayout();
            this.groupBox15.ResumeLayout(false);
            this.groupBox15.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox31)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox47)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbForce)).EndInit();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox30)).EndInit();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox39)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox38)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox29)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox28)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox3)).EndInit();
            this.gbTournamentSpeed.ResumeLayout(false);
            this.gbTournamentSpeed.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).EndInit();
            this.gbResult.ResumeLayout(false);
            this.gbResult.PerformLayout();
            this.gbTableType.ResumeLayout(false);
            this.gbTableType.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.tpPreflop.ResumeLayout(false);
            this.tcPreflop.ResumeLayout(false);
            this.tpPreflopGeneral.ResumeLayout(false);
            this.tpPreflopGeneral.PerformLayout();
            this.groupBox5.ResumeLayout(false);
            this.groupBox5.PerformLayout();
            this.gbPotSize.ResumeLayout(false);
            this.gbPotSize.PerformLayout();
            this.gbBlinds.ResumeLayout(false);
            this.gbBlinds.PerformLayout();
            this.gbStackSize.ResumeLayout(false);
            this.gbStackSize.PerformLayout();
            this.gbPosition.ResumeLayout(false);
            this.gbPosition.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox5)).EndInit();
            this.gbGameSize.ResumeLayout(false);
            this.gbGameSize.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox6)).EndInit();
            this.tpCards.ResumeLayout(false);
            this.tpCards.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox7)).EndInit();
            this.tpPreviousActions.ResumeLayout(false);
            this.tpPreviousActions.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox59)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox51)).EndInit();
            this.gbPreviousStackSize.ResumeLayout(false);
            this.gbPreviousStackSize.PerformLayout();
            this.gbActions.ResumeLayout(false);
            this.gbActions.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox8)).EndInit();
            this.gbPreviousPosition.ResumeLayout(false);
            this.gbPreviousPosition.PerformLayout();
            this.gbPreviousPreflopAction.ResumeLayout(false);
            this.gbPreviousPreflopAction.PerformLayout();
            this.tpPreflopActions.ResumeLayout(false);
            this.tpPreflopActions.PerformLayout();
            this.groupBox16.ResumeLayout(false);
            this.groupBox16.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox55)).EndInit();
            this.groupBox6.ResumeLayout(false);
            this.groupBox6.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox40)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox34)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox33)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox32)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox13)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox12)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox11)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox10)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox9)).EndInit();
            this.tpFlop.ResumeLayout(false);
            this.tcFlop.ResumeLayout(false);
            this.tpFlopGeneral.ResumeLayout(false);
            this.tpFlopGeneral.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox48)).EndInit();
            this.groupBox4.ResumeLayout(false);
            this.groupBox4.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox35)).EndInit();
            this.gbFlopStraights.ResumeLayout(false);
            this.gbFlopStraights.PerformLayout();
            this.gbFlopFlush.ResumeLayout(false);
            this.gbFlopFlush.PerformLayout();
            this.gbFlopBoardPairing.ResumeLayout(false);
            this.gbFlopBoardPairing.PerformLayout();
            this.gbFlopHighCard.ResumeLayout(false);
            this.gbFlopHighCard.PerformLayout();
            this.gbFlopPosition.ResumeLayout(false);
            this.gbFlopPosition.PerformLayout();
            this.gbFlopSize.ResumeLayout(false);
            this.gbFlopSize.PerformLayout();
            this.tpFlopRange.ResumeLayout(false);
            this.tpFlopRange.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox56)).EndInit();
            this.gbFlopTestStrength.ResumeLayout(false);
            this.gbFlopTestStrength.PerformLayout();
            this.gbFlopGeneralStrength.ResumeLayout(false);
            this.gbFlopGeneralStrength.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox17)).EndInit();
            this.gbFlopDrawingHands.ResumeLayout(false);
            this.gbFlopDrawingHands.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox16)).EndInit();
            this.gbFlopMadeHands.ResumeLayout(false);
            this.gbFlopMadeHands.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox15)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox14)).EndInit();
            this.tpFlopPreviousActions.ResumeLayout(false);
            this.tpFlopPreviousActions.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox52)).EndInit();
            this.gbFlopPreviousStackSize.ResumeLayout(false);
            this.gbFlopPreviousStackSize.PerformLayout();
            this.groupBox3.ResumeLayout(false);
            this.groupBox3.PerformLayout();
            this.gbPreviousFlopAction.ResumeLayout(false);
            this.pnlPreviousFlopAction.ResumeLayout(false);
            this.tpFlopActions.ResumeLayout(false);
            this.tpFlopActions.PerformLayout();
            this.groupBox11.ResumeLayout(false);
            this.groupBox11.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox44)).EndInit();
            this.groupBox7.ResumeLayout(false);
            this.groupBox7.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox41)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox27)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox26)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox25)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox24)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox23)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox22)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox21)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox20)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox19)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox18)).EndInit();
            this.Turn.ResumeLayout(false);
            this.tcTurn.ResumeLayout(false);
            this.tpTurnGeneral.ResumeLayout(false);
            this.tpTurnGeneral.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox49)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox36)).EndInit();
            this.gbTurnStraights.ResumeLayout(false);
            this.gbTurnStraights.PerformLayout();
            this.gbTurnFlush.ResumeLayout(false);
            this.gbTurnFlush.PerformLayout();
            this.gbTurnBoardPairing.ResumeLayout(false);
            this.gbTurnBoardPairing.PerformLayout();
            this.gbTurnHighCard.ResumeLayout(false);
            this.gbTurnHighCard.PerformLayout();
            this.gbTurnPosition.ResumeLayout(false);
            this.gbTurnPosition.PerformLayout();
            this.gbTurnSize.ResumeLayout(false);
            this.gbTurnSize.PerformLayout();
            this.tpTurnRange.ResumeLayout(false);
            this.tpTurnRange.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox57)).EndInit();
            this.gbTurnTestStrength.ResumeLayout(false);
            this.gbTurnTestStrength.PerformLayout();
            this.gbTurnGeneralStrength.ResumeLayout(false);
            this.gbTurnGeneralStrength.PerformLayout();
            this.gbTurnDrawingHands.ResumeLayout(false);
            this.gbTurnDrawingHands.PerformLayout();
            this.gbTurnMadeHands.ResumeLayout(false);
            this.gbTurnMadeHands.PerformLayout();
            this.tpTurnPreviousActions.ResumeLayout(false);
            this.tpTurnPreviousActions.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox53)).EndInit();
            this.gbPreviousTurnAction.ResumeLayout(false);
            this.pnlPreviousTurnAction.ResumeLayout(false);
            this.gbTurnPreviousStackSize.ResumeLayout(false);
            this.gbTurnPreviousStackSize.PerformLayout();
            this.groupBox8.ResumeLayout(false);
            this.groupBox8.PerformLayout();
            this.tpTurnActions.ResumeLayout(false);
            this.tpTurnActions.PerformLayout();
            this.groupBox12.ResumeLayout(false);
            this.groupBox12.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox45)).EndInit();
            this.groupBox9.ResumeLayout(false);
            this.groupBox9.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox42)).EndInit();
            this.tpRiver.ResumeLayout(false);
            this.tcRiver.ResumeLayout(false);
            this.tpRiverGeneral.ResumeLayout(false);
            this.tpRiverGeneral.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox50)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox37)).EndInit();
            this.gbRiverStraights.ResumeLayout(false);
            this.gbRiverStraights.PerformLayout();
            this.gbRiverFlush.ResumeLayout(false);
            this.gbRiverFlush.PerformLayout();
            this.gbRiverBoardPairing.ResumeLayout(false);
            this.gbRiverBoardPairing.PerformLayout();
            this.gbRiverHighCard.ResumeLayout(false);
            this.gbRiverHighCard.PerformLayout();
            this.gbRiverPosition.ResumeLayout(false);
            this.gbRiverPosition.PerformLayout();
            this.gbRiverSize.ResumeLayout(false);
            this.gbRiverSize.PerformLayout();
            this.tpRiverRange.ResumeLayout(false);
            this.tpRiverRange.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox58)).EndInit();
            this.gbRiverTestStrength.ResumeLayout(false);
            this.gbRiverTestStrength.PerformLayout();
            this.gbRiverGeneralStrength.ResumeLayout(false);
            this.gbRiverGeneralStrength.PerformLayout();
            this.gbRiverMadeHands.ResumeLayout(false);
            this.gbRiverMadeHands.PerformLayout();
            this.tpRiverPreviousActions.ResumeLayout(false);
            this.tpRiverPreviousActions.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox54)).EndInit();
            this.gbPreviousRiverAction.ResumeLayout(false);
            this.pnlPreviousRiverAction.ResumeLayout(false);
            this.gbRiverPreviousStackSize.ResumeLayout(false);
            this.gbRiverPreviousStackSize.PerformLayout();
            this.groupBox13.ResumeLayout(false);
            this.groupBox13.PerformLayout();
            this.tpRiverActions.ResumeLayout(false);
            this.tpRiverActions.PerformLayout();
            this.groupBox14.ResumeLayout(false);
            this.groupBox14.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox46)).EndInit();
            this.groupBox10.ResumeLayout(false);
            this.groupBox10.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox43)).EndInit();
            this.tpRatings.ResumeLayout(false);
            this.tpRatings.PerformLayout();
            this.tcDefinitions.ResumeLayout(false);
            this.tpActive.ResumeLayout(false);
            this.tpInactive.ResumeLayout(false);
            this.cmdMakeActive.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}
