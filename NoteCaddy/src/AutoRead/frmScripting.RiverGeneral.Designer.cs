namespace AutoRead
{
    public partial class frmScripting : System.Windows.Forms.Form
    {
        #region Windows Form Designer generated code

        private void InitializeComponentPart11()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmScripting));
            this.cbTurnMinRaisePotBet.UseVisualStyleBackColor = true;
            this.cbTurnMinRaisePotBet.CheckedChanged += new System.EventHandler(this.AnyCheckChanged);
            // 
            // cbTurnMinRaiseMediumBet
            // 
            this.cbTurnMinRaiseMediumBet.AutoSize = true;
            this.cbTurnMinRaiseMediumBet.Checked = true;
            this.cbTurnMinRaiseMediumBet.CheckState = System.Windows.Forms.CheckState.Checked;
            this.cbTurnMinRaiseMediumBet.Location = new System.Drawing.Point(289, 260);
            this.cbTurnMinRaiseMediumBet.Name = "cbTurnMinRaiseMediumBet";
            this.cbTurnMinRaiseMediumBet.Size = new System.Drawing.Size(132, 17);
            this.cbTurnMinRaiseMediumBet.TabIndex = 57;
            this.cbTurnMinRaiseMediumBet.Text = "Min Raise Medium Bet";
            this.cbTurnMinRaiseMediumBet.UseVisualStyleBackColor = true;
            this.cbTurnMinRaiseMediumBet.CheckedChanged += new System.EventHandler(this.AnyCheckChanged);
            // 
            // cbTurnMinRaiseSmallBet
            // 
            this.cbTurnMinRaiseSmallBet.AutoSize = true;
            this.cbTurnMinRaiseSmallBet.Checked = true;
            this.cbTurnMinRaiseSmallBet.CheckState = System.Windows.Forms.CheckState.Checked;
            this.cbTurnMinRaiseSmallBet.Location = new System.Drawing.Point(152, 260);
            this.cbTurnMinRaiseSmallBet.Name = "cbTurnMinRaiseSmallBet";
            this.cbTurnMinRaiseSmallBet.Size = new System.Drawing.Size(120, 17);
            this.cbTurnMinRaiseSmallBet.TabIndex = 56;
            this.cbTurnMinRaiseSmallBet.Text = "Min Raise Small Bet";
            this.cbTurnMinRaiseSmallBet.UseVisualStyleBackColor = true;
            this.cbTurnMinRaiseSmallBet.CheckedChanged += new System.EventHandler(this.AnyCheckChanged);
            // 
            // cbTurnMinRaiseMinBet
            // 
            this.cbTurnMinRaiseMinBet.AutoSize = true;
            this.cbTurnMinRaiseMinBet.Checked = true;
            this.cbTurnMinRaiseMinBet.CheckState = System.Windows.Forms.CheckState.Checked;
            this.cbTurnMinRaiseMinBet.Location = new System.Drawing.Point(19, 260);
            this.cbTurnMinRaiseMinBet.Name = "cbTurnMinRaiseMinBet";
            this.cbTurnMinRaiseMinBet.Size = new System.Drawing.Size(112, 17);
            this.cbTurnMinRaiseMinBet.TabIndex = 55;
            this.cbTurnMinRaiseMinBet.Text = "Min Raise Min Bet";
            this.cbTurnMinRaiseMinBet.UseVisualStyleBackColor = true;
            this.cbTurnMinRaiseMinBet.CheckedChanged += new System.EventHandler(this.AnyCheckChanged);
            // 
            // cbTurnCallOverBet
            // 
            this.cbTurnCallOverBet.AutoSize = true;
            this.cbTurnCallOverBet.Checked = true;
            this.cbTurnCallOverBet.CheckState = System.Windows.Forms.CheckState.Checked;
            this.cbTurnCallOverBet.Location = new System.Drawing.Point(577, 228);
            this.cbTurnCallOverBet.Name = "cbTurnCallOverBet";
            this.cbTurnCallOverBet.Size = new System.Drawing.Size(88, 17);
            this.cbTurnCallOverBet.TabIndex = 54;
            this.cbTurnCallOverBet.Text = "Call Over Bet";
            this.cbTurnCallOverBet.UseVisualStyleBackColor = true;
            this.cbTurnCallOverBet.CheckedChanged += new System.EventHandler(this.AnyCheckChanged);
            // 
            // cbTurnCallPotBet
            // 
            this.cbTurnCallPotBet.AutoSize = true;
            this.cbTurnCallPotBet.Checked = true;
            this.cbTurnCallPotBet.CheckState = System.Windows.Forms.CheckState.Checked;
            this.cbTurnCallPotBet.Location = new System.Drawing.Point(444, 228);
            this.cbTurnCallPotBet.Name = "cbTurnCallPotBet";
            this.cbTurnCallPotBet.Size = new System.Drawing.Size(81, 17);
            this.cbTurnCallPotBet.TabIndex = 53;
            this.cbTurnCallPotBet.Text = "Call Pot Bet";
            this.cbTurnCallPotBet.UseVisualStyleBackColor = true;
            this.cbTurnCallPotBet.CheckedChanged += new System.EventHandler(this.AnyCheckChanged);
            // 
            // cbTurnCallMediumBet
            // 
            this.cbTurnCallMediumBet.AutoSize = true;
            this.cbTurnCallMediumBet.Checked = true;
            this.cbTurnCallMediumBet.CheckState = System.Windows.Forms.CheckState.Checked;
            this.cbTurnCallMediumBet.Location = new System.Drawing.Point(289, 231);
            this.cbTurnCallMediumBet.Name = "cbTurnCallMediumBet";
            this.cbTurnCallMediumBet.Size = new System.Drawing.Size(102, 17);
            this.cbTurnCallMediumBet.TabIndex = 52;
            this.cbTurnCallMediumBet.Text = "Call Medium Bet";
            this.cbTurnCallMediumBet.UseVisualStyleBackColor = true;
            this.cbTurnCallMediumBet.CheckedChanged += new System.EventHandler(this.AnyCheckChanged);
            // 
            // cbTurnCallSmallBet
            // 
            this.cbTurnCallSmallBet.AutoSize = true;
            this.cbTurnCallSmallBet.Checked = true;
            this.cbTurnCallSmallBet.CheckState = System.Windows.Forms.CheckState.Checked;
            this.cbTurnCallSmallBet.Location = new System.Drawing.Point(152, 231);
            this.cbTurnCallSmallBet.Name = "cbTurnCallSmallBet";
            this.cbTurnCallSmallBet.Size = new System.Drawing.Size(90, 17);
            this.cbTurnCallSmallBet.TabIndex = 51;
            this.cbTurnCallSmallBet.Text = "Call Small Bet";
            this.cbTurnCallSmallBet.UseVisualStyleBackColor = true;
            this.cbTurnCallSmallBet.CheckedChanged += new System.EventHandler(this.AnyCheckChanged);
            // 
            // cbTurnCallMinBet
            // 
            this.cbTurnCallMinBet.AutoSize = true;
            this.cbTurnCallMinBet.Checked = true;
            this.cbTurnCallMinBet.CheckState = System.Windows.Forms.CheckState.Checked;
            this.cbTurnCallMinBet.Location = new System.Drawing.Point(19, 231);
            this.cbTurnCallMinBet.Name = "cbTurnCallMinBet";
            this.cbTurnCallMinBet.Size = new System.Drawing.Size(82, 17);
            this.cbTurnCallMinBet.TabIndex = 50;
            this.cbTurnCallMinBet.Text = "Call Min Bet";
            this.cbTurnCallMinBet.UseVisualStyleBackColor = true;
            this.cbTurnCallMinBet.CheckedChanged += new System.EventHandler(this.AnyCheckChanged);
            // 
            // cbTurnCheckNRaise
            // 
            this.cbTurnCheckNRaise.AutoSize = true;
            this.cbTurnCheckNRaise.Checked = true;
            this.cbTurnCheckNRaise.CheckState = System.Windows.Forms.CheckState.Checked;
            this.cbTurnCheckNRaise.Location = new System.Drawing.Point(444, 202);
            this.cbTurnCheckNRaise.Name = "cbTurnCheckNRaise";
            this.cbTurnCheckNRaise.Size = new System.Drawing.Size(109, 17);
            this.cbTurnCheckNRaise.TabIndex = 49;
            this.cbTurnCheckNRaise.Text = "Check/3-N Raise";
            this.cbTurnCheckNRaise.UseVisualStyleBackColor = true;
            this.cbTurnCheckNRaise.CheckedChanged += new System.EventHandler(this.AnyCheckChanged);
            // 
            // cbTurnCheckOverRaise
            // 
            this.cbTurnCheckOverRaise.AutoSize = true;
            this.cbTurnCheckOverRaise.Checked = true;
            this.cbTurnCheckOverRaise.CheckState = System.Windows.Forms.CheckState.Checked;
            this.cbTurnCheckOverRaise.Location = new System.Drawing.Point(289, 202);
            this.cbTurnCheckOverRaise.Name = "cbTurnCheckOverRaise";
            this.cbTurnCheckOverRaise.Size = new System.Drawing.Size(133, 17);
            this.cbTurnCheckOverRaise.TabIndex = 48;
            this.cbTurnCheckOverRaise.Text = "Check/Oversize Raise";
            this.cbTurnCheckOverRaise.UseVisualStyleBackColor = true;
            this.cbTurnCheckOverRaise.CheckedChanged += new System.EventHandler(this.AnyCheckChanged);
            // 
            // cbTurnCheckPotRaise
            // 
            this.cbTurnCheckPotRaise.AutoSize = true;
            this.cbTurnCheckPotRaise.Checked = true;
            this.cbTurnCheckPotRaise.CheckState = System.Windows.Forms.CheckState.Checked;
            this.cbTurnCheckPotRaise.Location = new System.Drawing.Point(152, 202);
            this.cbTurnCheckPotRaise.Name = "cbTurnCheckPotRaise";
            this.cbTurnCheckPotRaise.Size = new System.Drawing.Size(108, 17);
            this.cbTurnCheckPotRaise.TabIndex = 47;
            this.cbTurnCheckPotRaise.Text = "Check/Pot Raise";
            this.cbTurnCheckPotRaise.UseVisualStyleBackColor = true;
            this.cbTurnCheckPotRaise.CheckedChanged += new System.EventHandler(this.AnyCheckChanged);
            // 
            // cbTurnCheckMinRaise
            // 
            this.cbTurnCheckMinRaise.AutoSize = true;
            this.cbTurnCheckMinRaise.Checked = true;
            this.cbTurnCheckMinRaise.CheckState = System.Windows.Forms.CheckState.Checked;
            this.cbTurnCheckMinRaise.Location = new System.Drawing.Point(19, 202);
            this.cbTurnCheckMinRaise.Name = "cbTurnCheckMinRaise";
            this.cbTurnCheckMinRaise.Size = new System.Drawing.Size(109, 17);
            this.cbTurnCheckMinRaise.TabIndex = 46;
            this.cbTurnCheckMinRaise.Text = "Check/Min Raise";
            this.cbTurnCheckMinRaise.UseVisualStyleBackColor = true;
            this.cbTurnCheckMinRaise.CheckedChanged += new System.EventHandler(this.AnyCheckChanged);
            // 
            // cbTurnCheckCallNBet
            // 
            this.cbTurnCheckCallNBet.AutoSize = true;
            this.cbTurnCheckCallNBet.Checked = true;
            this.cbTurnCheckCallNBet.CheckState = System.Windows.Forms.CheckState.Checked;
            this.cbTurnCheckCallNBet.Location = new System.Drawing.Point(289, 173);
            this.cbTurnCheckCallNBet.Name = "cbTurnCheckCallNBet";
            this.cbTurnCheckCallNBet.Size = new System.Drawing.Size(118, 17);
            this.cbTurnCheckCallNBet.TabIndex = 45;
            this.cbTurnCheckCallNBet.Text = "Check/Call 2-N Bet";
            this.cbTurnCheckCallNBet.UseVisualStyleBackColor = true;
            this.cbTurnCheckCallNBet.CheckedChanged += new System.EventHandler(this.AnyCheckChanged);
            // 
            // cbTurnCheckCallOverBet
            // 
            this.cbTurnCheckCallOverBet.AutoSize = true;
            this.cbTurnCheckCallOverBet.Checked = true;
            this.cbTurnCheckCallOverBet.CheckState = System.Windows.Forms.CheckState.Checked;
            this.cbTurnCheckCallOverBet.Location = new System.Drawing.Point(152, 173);
            this.cbTurnCheckCallOverBet.Name = "cbTurnCheckCallOverBet";
            this.cbTurnCheckCallOverBet.Size = new System.Drawing.Size(124, 17);
            this.cbTurnCheckCallOverBet.TabIndex = 44;
            this.cbTurnCheckCallOverBet.Text = "Check/Call Over Bet";
            this.cbTurnCheckCallOverBet.UseVisualStyleBackColor = true;
            this.cbTurnCheckCallOverBet.CheckedChanged += new System.EventHandler(this.AnyCheckChanged);
            // 
            // cbTurnCheckCallPotBet
            // 
            this.cbTurnCheckCallPotBet.AutoSize = true;
            this.cbTurnCheckCallPotBet.Checked = true;
            this.cbTurnCheckCallPotBet.CheckState = System.Windows.Forms.CheckState.Checked;
            this.cbTurnCheckCallPotBet.Location = new System.Drawing.Point(19, 173);
            this.cbTurnCheckCallPotBet.Name = "cbTurnCheckCallPotBet";
            this.cbTurnCheckCallPotBet.Size = new System.Drawing.Size(117, 17);
            this.cbTurnCheckCallPotBet.TabIndex = 43;
            this.cbTurnCheckCallPotBet.Text = "Check/Call Pot Bet";
            this.cbTurnCheckCallPotBet.UseVisualStyleBackColor = true;
            this.cbTurnCheckCallPotBet.CheckedChanged += new System.EventHandler(this.AnyCheckChanged);
            // 
            // cbTurnCheckCallMediumBet
            // 
            this.cbTurnCheckCallMediumBet.AutoSize = true;
            this.cbTurnCheckCallMediumBet.Checked = true;
            this.cbTurnCheckCallMediumBet.CheckState = System.Windows.Forms.CheckState.Checked;
            this.cbTurnCheckCallMediumBet.Location = new System.Drawing.Point(289, 144);
            this.cbTurnCheckCallMediumBet.Name = "cbTurnCheckCallMediumBet";
            this.cbTurnCheckCallMediumBet.Size = new System.Drawing.Size(122, 17);
            this.cbTurnCheckCallMediumBet.TabIndex = 42;
            this.cbTurnCheckCallMediumBet.Text = "Check/Call Med Bet";
            this.cbTurnCheckCallMediumBet.UseVisualStyleBackColor = true;
            this.cbTurnCheckCallMediumBet.CheckedChanged += new System.EventHandler(this.AnyCheckChanged);
            // 
            // cbTurnCheckCallSmallBet
            // 
            this.cbTurnCheckCallSmallBet.AutoSize = true;
            this.cbTurnCheckCallSmallBet.Checked = true;
            this.cbTurnCheckCallSmallBet.CheckState = System.Windows.Forms.CheckState.Checked;
            this.cbTurnCheckCallSmallBet.Location = new System.Drawing.Point(152, 144);
            this.cbTurnCheckCallSmallBet.Name = "cbTurnCheckCallSmallBet";
            this.cbTurnCheckCallSmallBet.Size = new System.Drawing.Size(126, 17);
            this.cbTurnCheckCallSmallBet.TabIndex = 41;
            this.cbTurnCheckCallSmallBet.Text = "Check/Call Small Bet";
            this.cbTurnCheckCallSmallBet.UseVisualStyleBackColor = true;
            this.cbTurnCheckCallSmallBet.CheckedChanged += new System.EventHandler(this.AnyCheckChanged);
            // 
            // cbTurnCheckCallMinBet
            // 
            this.cbTurnCheckCallMinBet.AutoSize = true;
            this.cbTurnCheckCallMinBet.Checked = true;
            this.cbTurnCheckCallMinBet.CheckState = System.Windows.Forms.CheckState.Checked;
            this.cbTurnCheckCallMinBet.Location = new System.Drawing.Point(19, 144);
            this.cbTurnCheckCallMinBet.Name = "cbTurnCheckCallMinBet";
            this.cbTurnCheckCallMinBet.Size = new System.Drawing.Size(118, 17);
            this.cbTurnCheckCallMinBet.TabIndex = 40;
            this.cbTurnCheckCallMinBet.Text = "Check/Call Min Bet";
            this.cbTurnCheckCallMinBet.UseVisualStyleBackColor = true;
            this.cbTurnCheckCallMinBet.CheckedChanged += new System.EventHandler(this.AnyCheckChanged);
            // 
            // cbTurnOverBet
            // 
            this.cbTurnOverBet.AutoSize = true;
            this.cbTurnOverBet.Checked = true;
            this.cbTurnOverBet.CheckState = System.Windows.Forms.CheckState.Checked;
            this.cbTurnOverBet.Location = new System.Drawing.Point(577, 115);
            this.cbTurnOverBet.Name = "cbTurnOverBet";
            this.cbTurnOverBet.Size = new System.Drawing.Size(86, 17);
            this.cbTurnOverBet.TabIndex = 39;
            this.cbTurnOverBet.Text = "Oversize Bet";
            this.cbTurnOverBet.UseVisualStyleBackColor = true;
            this.cbTurnOverBet.CheckedChanged += new System.EventHandler(this.AnyCheckChanged);
            // 
            // cbTurnPotBet
            // 
            this.cbTurnPotBet.AutoSize = true;
            this.cbTurnPotBet.Checked = true;
            this.cbTurnPotBet.CheckState = System.Windows.Forms.CheckState.Checked;
            this.cbTurnPotBet.Location = new System.Drawing.Point(484, 115);
            this.cbTurnPotBet.Name = "cbTurnPotBet";
            this.cbTurnPotBet.Size = new System.Drawing.Size(61, 17);
            this.cbTurnPotBet.TabIndex = 38;
            this.cbTurnPotBet.Text = "Pot Bet";
            this.cbTurnPotBet.UseVisualStyleBackColor = true;
            this.cbTurnPotBet.CheckedChanged += new System.EventHandler(this.AnyCheckChanged);
            // 
            // cbTurnMediumBet
            // 
            this.cbTurnMediumBet.AutoSize = true;
            this.cbTurnMediumBet.Checked = true;
            this.cbTurnMediumBet.CheckState = System.Windows.Forms.CheckState.Checked;
            this.cbTurnMediumBet.Location = new System.Drawing.Point(383, 115);
            this.cbTurnMediumBet.Name = "cbTurnMediumBet";
            this.cbTurnMediumBet.Size = new System.Drawing.Size(82, 17);
            this.cbTurnMediumBet.TabIndex = 37;
            this.cbTurnMediumBet.Text = "Medium Bet";
            this.cbTurnMediumBet.UseVisualStyleBackColor = true;
            this.cbTurnMediumBet.CheckedChanged += new System.EventHandler(this.AnyCheckChanged);
            // 
            // cbTurnSmallBet
            // 
            this.cbTurnSmallBet.AutoSize = true;
            this.cbTurnSmallBet.Checked = true;
            this.cbTurnSmallBet.CheckState = System.Windows.Forms.CheckState.Checked;
            this.cbTurnSmallBet.Location = new System.Drawing.Point(289, 115);
            this.cbTurnSmallBet.Name = "cbTurnSmallBet";
            this.cbTurnSmallBet.Size = new System.Drawing.Size(70, 17);
            this.cbTurnSmallBet.TabIndex = 36;
            this.cbTurnSmallBet.Text = "Small Bet";
            this.cbTurnSmallBet.UseVisualStyleBackColor = true;
            this.cbTurnSmallBet.CheckedChanged += new System.EventHandler(this.AnyCheckChanged);
            // 
            // cbTurnMinBet
            // 
            this.cbTurnMinBet.AutoSize = true;
            this.cbTurnMinBet.Checked = true;
            this.cbTurnMinBet.CheckState = System.Windows.Forms.CheckState.Checked;
            this.cbTurnMinBet.Location = new System.Drawing.Point(152, 115);
            this.cbTurnMinBet.Name = "cbTurnMinBet";
            this.cbTurnMinBet.Size = new System.Drawing.Size(58, 17);
            this.cbTurnMinBet.TabIndex = 35;
            this.cbTurnMinBet.Text = "Minbet";
            this.cbTurnMinBet.UseVisualStyleBackColor = true;
            this.cbTurnMinBet.CheckedChanged += new System.EventHandler(this.AnyCheckChanged);
            // 
            // cbTurnCheck
            // 
            this.cbTurnCheck.AutoSize = true;
            this.cbTurnCheck.Checked = true;
            this.cbTurnCheck.CheckState = System.Windows.Forms.CheckState.Checked;
            this.cbTurnCheck.Location = new System.Drawing.Point(19, 115);
            this.cbTurnCheck.Name = "cbTurnCheck";
            this.cbTurnCheck.Size = new System.Drawing.Size(57, 17);
            this.cbTurnCheck.TabIndex = 34;
            this.cbTurnCheck.Text = "Check";
            this.cbTurnCheck.UseVisualStyleBackColor = true;
            this.cbTurnCheck.CheckedChanged += new System.EventHandler(this.AnyCheckChanged);
            // 
            // tpRiver
            // 
            this.tpRiver.Controls.Add(this.tcRiver);
            this.tpRiver.Location = new System.Drawing.Point(4, 22);
            this.tpRiver.Name = "tpRiver";
            this.tpRiver.Size = new System.Drawing.Size(737, 623);
            this.tpRiver.TabIndex = 3;
            this.tpRiver.Text = "River";
            this.tpRiver.UseVisualStyleBackColor = true;
            // 
            // tcRiver
            // 
            this.tcRiver.Controls.Add(this.tpRiverGeneral);
            this.tcRiver.Controls.Add(this.tpRiverRange);
            this.tcRiver.Controls.Add(this.tpRiverPreviousActions);
            this.tcRiver.Controls.Add(this.tpRiverActions);
            this.tcRiver.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tcRiver.Location = new System.Drawing.Point(0, 0);
            this.tcRiver.Name = "tcRiver";
            this.tcRiver.SelectedIndex = 0;
            this.tcRiver.Size = new System.Drawing.Size(737, 623);
            this.tcRiver.TabIndex = 2;
            // 
            // tpRiverGeneral
            // 
            this.tpRiverGeneral.Controls.Add(this.pictureBox50);
            this.tpRiverGeneral.Controls.Add(this.cbMustActRiver);
            this.tpRiverGeneral.Controls.Add(this.pictureBox37);
            this.tpRiverGeneral.Controls.Add(this.cbPassiveRiver);
            this.tpRiverGeneral.Controls.Add(this.cbAIRiver);
            this.tpRiverGeneral.Controls.Add(this.label2);
            this.tpRiverGeneral.Controls.Add(this.cbIsRiverAlpha);
            this.tpRiverGeneral.Controls.Add(this.gbRiverStraights);
            this.tpRiverGeneral.Controls.Add(this.gbRiverFlush);
            this.tpRiverGeneral.Controls.Add(this.gbRiverBoardPairing);
            this.tpRiverGeneral.Controls.Add(this.gbRiverHighCard);
            this.tpRiverGeneral.Controls.Add(this.gbRiverPosition);
            this.tpRiverGeneral.Controls.Add(this.gbRiverSize);
            this.tpRiverGeneral.Location = new System.Drawing.Point(4, 22);
            this.tpRiverGeneral.Name = "tpRiverGeneral";
            this.tpRiverGeneral.Size = new System.Drawing.Size(729, 597);
            this.tpRiverGeneral.TabIndex = 2;
            this.tpRiverGeneral.Text = "General";
            this.tpRiverGeneral.UseVisualStyleBackColor = true;
            // 
            // pictureBox50
            // 
            this.pictureBox50.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox50.Image")));
            this.pictureBox50.Location = new System.Drawing.Point(211, 564);
            this.pictureBox50.Name = "pictureBox50";
            this.pictureBox50.Size = new System.Drawing.Size(19, 16);
            this.pictureBox50.TabIndex = 220;
            this.pictureBox50.TabStop = false;
            this.toolTip1.SetToolTip(this.pictureBox50, "This is to prevent a note from having been taken if the \r\nplayer was all in on a" +
        " previous street and your intention\r\nis to indicate a river action");
            // 
            // cbMustActRiver
            // 
            this.cbMustActRiver.AutoSize = true;
            this.cbMustActRiver.Checked = true;
            this.cbMustActRiver.CheckState = System.Windows.Forms.CheckState.Checked;
            this.cbMustActRiver.Location = new System.Drawing.Point(46, 565);
            this.cbMustActRiver.Name = "cbMustActRiver";
            this.cbMustActRiver.Size = new System.Drawing.Size(162, 17);
            this.cbMustActRiver.TabIndex = 219;
            this.cbMustActRiver.Text = "Player had to act on the river";
            this.cbMustActRiver.UseVisualStyleBackColor = true;
            // 
            // pictureBox37
            // 
            this.pictureBox37.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox37.Image")));
            this.pictureBox37.Location = new System.Drawing.Point(663, 565);
            this.pictureBox37.Name = "pictureBox37";
            this.pictureBox37.Size = new System.Drawing.Size(19, 16);
            this.pictureBox37.TabIndex = 217;
            this.pictureBox37.TabStop = false;
            this.toolTip1.SetToolTip(this.pictureBox37, "This is to indicate that a player checked the river and/or folded if a bet was ma" +
        "de");
            // 
            // cbPassiveRiver
            // 
            this.cbPassiveRiver.AutoSize = true;
            this.cbPassiveRiver.Checked = true;
            this.cbPassiveRiver.CheckState = System.Windows.Forms.CheckState.Checked;
            this.cbPassiveRiver.Location = new System.Drawing.Point(502, 565);
            this.cbPassiveRiver.Name = "cbPassiveRiver";
            this.cbPassiveRiver.Size = new System.Drawing.Size(160, 17);
            this.cbPassiveRiver.TabIndex = 216;
            this.cbPassiveRiver.Text = "Player put no money on river";
            this.cbPassiveRiver.UseVisualStyleBackColor = true;
            this.cbPassiveRiver.CheckedChanged += new System.EventHandler(this.AnyCheckChanged);
            // 
            // cbAIRiver
            // 
            this.cbAIRiver.AutoSize = true;
            this.cbAIRiver.Checked = true;
            this.cbAIRiver.CheckState = System.Windows.Forms.CheckState.Checked;
            this.cbAIRiver.Location = new System.Drawing.Point(264, 565);
            this.cbAIRiver.Name = "cbAIRiver";
            this.cbAIRiver.Size = new System.Drawing.Size(214, 17);
            this.cbAIRiver.TabIndex = 14;
            this.cbAIRiver.Text = "Player had to get all chips in on the river";
            this.cbAIRiver.UseVisualStyleBackColor = true;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(65, 199);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(598, 13);
            this.label2.TabIndex = 13;
            this.label2.Text = "For example, if you choose this option and the \"three flush\" option, the flush mu" +
    "st have hit on the river, not the flop or the turn.";
            // 
            // cbIsRiverAlpha
            // 
            this.cbIsRiverAlpha.AutoSize = true;
            this.cbIsRiverAlpha.Location = new System.Drawing.Point(218, 179);
            this.cbIsRiverAlpha.Name = "cbIsRiverAlpha";
            this.cbIsRiverAlpha.Size = new System.Drawing.Size(267, 17);
            this.cbIsRiverAlpha.TabIndex = 12;
            this.cbIsRiverAlpha.Text = "Specified texture must have occurred on the river.  ";
            this.cbIsRiverAlpha.UseVisualStyleBackColor = true;
            // 
            // gbRiverStraights
            // 
            this.gbRiverStraights.Controls.Add(this.cbRiverFiveStraight);
            this.gbRiverStraights.Controls.Add(this.cbRiverFourStraight);
            this.gbRiverStraights.Controls.Add(this.cbRiverNoStraight);
            this.gbRiverStraights.Controls.Add(this.cbRiverTwoStraight);
            this.gbRiverStraights.Controls.Add(this.cbRiverThreeStraight);
            this.gbRiverStraights.Location = new System.Drawing.Point(119, 477);
            this.gbRiverStraights.Name = "gbRiverStraights";
            this.gbRiverStraights.Size = new System.Drawing.Size(484, 77);
            this.gbRiverStraights.TabIndex = 9;
            this.gbRiverStraights.TabStop = false;
            this.gbRiverStraights.Text = "Straights";
            // 
            // cbRiverFiveStraight
            // 
            this.cbRiverFiveStraight.AutoSize = true;
            this.cbRiverFiveStraight.Checked = true;
            this.cbRiverFiveStraight.CheckState = System.Windows.Forms.CheckState.Checked;
            this.cbRiverFiveStraight.Location = new System.Drawing.Point(316, 32);
            this.cbRiverFiveStraight.Name = "cbRiverFiveStraight";
            this.cbRiverFiveStraight.Size = new System.Drawing.Size(85, 17);
            this.cbRiverFiveStraight.TabIndex = 6;
            this.cbRiverFiveStraight.Text = "Five Straight";
            this.cbRiverFiveStraight.UseVisualStyleBackColor = true;
            // 
            // cbRiverFourStraight
            // 
            this.cbRiverFourStraight.AutoSize = true;
            this.cbRiverFourStraight.Checked = true;
            this.cbRiverFourStraight.CheckState = System.Windows.Forms.CheckState.Checked;
            this.cbRiverFourStraight.Location = new System.Drawing.Point(215, 32);
            this.cbRiverFourStraight.Name = "cbRiverFourStraight";
            this.cbRiverFourStraight.Size = new System.Drawing.Size(86, 17);
            this.cbRiverFourStraight.TabIndex = 5;
            this.cbRiverFourStraight.Text = "Four Straight";
            this.cbRiverFourStraight.UseVisualStyleBackColor = true;
            // 
            // cbRiverNoStraight
            // 
            this.cbRiverNoStraight.AutoSize = true;
            this.cbRiverNoStraight.Checked = true;
            this.cbRiverNoStraight.CheckState = System.Windows.Forms.CheckState.Checked;
            this.cbRiverNoStraight.Location = new System.Drawing.Point(416, 32);
            this.cbRiverNoStraight.Name = "cbRiverNoStraight";
            this.cbRiverNoStraight.Size = new System.Drawing.Size(52, 17);
            this.cbRiverNoStraight.TabIndex = 4;
            this.cbRiverNoStraight.Text = "None";
            this.cbRiverNoStraight.UseVisualStyleBackColor = true;
            this.cbRiverNoStraight.CheckedChanged += new System.EventHandler(this.AnyCheckChanged);
            // 
            // cbRiverTwoStraight
            // 
            this.cbRiverTwoStraight.AutoSize = true;
            this.cbRiverTwoStraight.Checked = true;
            this.cbRiverTwoStraight.CheckState = System.Windows.Forms.CheckState.Checked;
            this.cbRiverTwoStraight.Location = new System.Drawing.Point(6, 32);
            this.cbRiverTwoStraight.Name = "cbRiverTwoStraight";
            this.cbRiverTwoStraight.Size = new System.Drawing.Size(86, 17);
            this.cbRiverTwoStraight.TabIndex = 1;
            this.cbRiverTwoStraight.Text = "Two Straight";
            this.cbRiverTwoStraight.UseVisualStyleBackColor = true;
            this.cbRiverTwoStraight.CheckedChanged += new System.EventHandler(this.AnyCheckChanged);
            // 
            // cbRiverThreeStraight
            // 
            this.cbRiverThreeStraight.AutoSize = true;
            this.cbRiverThreeStraight.Checked = true;
            this.cbRiverThreeStraight.CheckState = System.Windows.Forms.CheckState.Checked;
            this.cbRiverThreeStraight.Location = new System.Drawing.Point(107, 32);
            this.cbRiverThreeStraight.Name = "cbRiverThreeStraight";
            this.cbRiverThreeStraight.Size = new System.Drawing.Size(93, 17);
            this.cbRiverThreeStraight.TabIndex = 3;
            this.cbRiverThreeStraight.Text = "Three Straight";
            this.cbRiverThreeStraight.UseVisualStyleBackColor = true;
            this.cbRiverThreeStraight.CheckedChanged += new System.EventHandler(this.AnyCheckChanged);
            // 
            // gbRiverFlush
            // 
            this.gbRiverFlush.Controls.Add(this.cbRiverFiveFlush);
            this.gbRiverFlush.Controls.Add(this.cbRiverTwoTwoFlushes);
            this.gbRiverFlush.Controls.Add(this.cbRiverFourFlush);
            this.gbRiverFlush.Controls.Add(this.cbRiverNoFlush);
            this.gbRiverFlush.Controls.Add(this.cbRiverTwoFlush);
            this.gbRiverFlush.Controls.Add(this.cbRiverThreeFlush);
            this.gbRiverFlush.Location = new System.Drawing.Point(119, 394);
            this.gbRiverFlush.Name = "gbRiverFlush";
            this.gbRiverFlush.Size = new System.Drawing.Size(484, 77);
            this.gbRiverFlush.TabIndex = 8;
            this.gbRiverFlush.TabStop = false;
            this.gbRiverFlush.Text = "Flushes";
            // 
            // cbRiverFiveFlush
            // 
            this.cbRiverFiveFlush.AutoSize = true;
            this.cbRiverFiveFlush.Checked = true;
            this.cbRiverFiveFlush.CheckState = System.Windows.Forms.CheckState.Checked;
            this.cbRiverFiveFlush.Location = new System.Drawing.Point(361, 32);
            this.cbRiverFiveFlush.Name = "cbRiverFiveFlush";
            this.cbRiverFiveFlush.Size = new System.Drawing.Size(51, 17);
            this.cbRiverFiveFlush.TabIndex = 9;
            this.cbRiverFiveFlush.Text = "Flush";
            this.cbRiverFiveFlush.UseVisualStyleBackColor = true;
            // 
            // cbRiverTwoTwoFlushes
            // 
            this.cbRiverTwoTwoFlushes.AutoSize = true;
            this.cbRiverTwoTwoFlushes.Checked = true;
            this.cbRiverTwoTwoFlushes.CheckState = System.Windows.Forms.CheckState.Checked;
            this.cbRiverTwoTwoFlushes.Location = new System.Drawing.Point(266, 32);
            this.cbRiverTwoTwoFlushes.Name = "cbRiverTwoTwoFlushes";
            this.cbRiverTwoTwoFlushes.Size = new System.Drawing.Size(89, 17);
            this.cbRiverTwoTwoFlushes.TabIndex = 8;
            this.cbRiverTwoTwoFlushes.Text = "2x Two Flush";
            this.cbRiverTwoTwoFlushes.UseVisualStyleBackColor = true;
            // 
            // cbRiverFourFlush
            // 
            this.cbRiverFourFlush.AutoSize = true;
            this.cbRiverFourFlush.Checked = true;
            this.cbRiverFourFlush.CheckState = System.Windows.Forms.CheckState.Checked;
            this.cbRiverFourFlush.Location = new System.Drawing.Point(185, 32);
            this.cbRiverFourFlush.Name = "cbRiverFourFlush";
            this.cbRiverFourFlush.Size = new System.Drawing.Size(75, 17);
            this.cbRiverFourFlush.TabIndex = 7;
            this.cbRiverFourFlush.Text = "Four Flush";
            this.cbRiverFourFlush.UseVisualStyleBackColor = true;
            // 
            // cbRiverNoFlush
            // 
            this.cbRiverNoFlush.AutoSize = true;
            this.cbRiverNoFlush.Checked = true;
            this.cbRiverNoFlush.CheckState = System.Windows.Forms.CheckState.Checked;
            this.cbRiverNoFlush.Location = new System.Drawing.Point(418, 32);
            this.cbRiverNoFlush.Name = "cbRiverNoFlush";
            this.cbRiverNoFlush.Size = new System.Drawing.Size(52, 17);
            this.cbRiverNoFlush.TabIndex = 4;
            this.cbRiverNoFlush.Text = "None";
            this.cbRiverNoFlush.UseVisualStyleBackColor = true;
            this.cbRiverNoFlush.CheckedChanged += new System.EventHandler(this.AnyCheckChanged);
            // 
            // cbRiverTwoFlush
            // 
            this.cbRiverTwoFlush.AutoSize = true;
            this.cbRiverTwoFlush.Checked = true;
            this.cbRiverTwoFlush.CheckState = System.Windows.Forms.CheckState.Checked;
            this.cbRiverTwoFlush.Location = new System.Drawing.Point(16, 32);
            this.cbRiverTwoFlush.Name = "cbRiverTwoFlush";
            this.cbRiverTwoFlush.Size = new System.Drawing.Size(75, 17);
            this.cbRiverTwoFlush.TabIndex = 1;
            this.cbRiverTwoFlush.Text = "Two Flush";
            this.cbRiverTwoFlush.UseVisualStyleBackColor = true;
            this.cbRiverTwoFlush.CheckedChanged += new System.EventHandler(this.AnyCheckChanged);
            // 
            // cbRiverThreeFlush
            // 
            this.cbRiverThreeFlush.AutoSize = true;
            this.cbRiverThreeFlush.Checked = true;
            this.cbRiverThreeFlush.CheckState = System.Windows.Forms.CheckState.Checked;
            this.cbRiverThreeFlush.Location = new System.Drawing.Point(97, 32);
            this.cbRiverThreeFlush.Name = "cbRiverThreeFlush";
            this.cbRiverThreeFlush.Size = new System.Drawing.Size(82, 17);
            this.cbRiverThreeFlush.TabIndex = 3;
            this.cbRiverThreeFlush.Text = "Three Flush";
            this.cbRiverThreeFlush.UseVisualStyleBackColor = true;
            this.cbRiverThreeFlush.CheckedChanged += new System.EventHandler(this.AnyCheckChanged);
            // 
            // gbRiverBoardPairing
            // 
            this.gbRiverBoardPairing.Controls.Add(this.cbRiverTripsAndPair);
            this.gbRiverBoardPairing.Controls.Add(this.cbRiverFourOfAKind);
            this.gbRiverBoardPairing.Controls.Add(this.cbRiverTwoPairs);
            this.gbRiverBoardPairing.Controls.Add(this.cbRiverNoPair);
            this.gbRiverBoardPairing.Controls.Add(this.cbRiverOnePair);
            this.gbRiverBoardPairing.Controls.Add(this.cbRiverTrips);
            this.gbRiverBoardPairing.Location = new System.Drawing.Point(119, 311);
            this.gbRiverBoardPairing.Name = "gbRiverBoardPairing";
            this.gbRiverBoardPairing.Size = new System.Drawing.Size(484, 77);
            this.gbRiverBoardPairing.TabIndex = 7;
            this.gbRiverBoardPairing.TabStop = false;
            this.gbRiverBoardPairing.Text = "Board Pairing";
            // 
            // cbRiverTripsAndPair
            // 
            this.cbRiverTripsAndPair.AutoSize = true;
            this.cbRiverTripsAndPair.Checked = true;
            this.cbRiverTripsAndPair.CheckState = System.Windows.Forms.CheckState.Checked;
            this.cbRiverTripsAndPair.Location = new System.Drawing.Point(326, 30);
            this.cbRiverTripsAndPair.Name = "cbRiverTripsAndPair";
            this.cbRiverTripsAndPair.Size = new System.Drawing.Size(76, 17);
            this.cbRiverTripsAndPair.TabIndex = 9;
            this.cbRiverTripsAndPair.Text = "Full House";
            this.cbRiverTripsAndPair.UseVisualStyleBackColor = true;
            // 
            // cbRiverFourOfAKind
            // 
            this.cbRiverFourOfAKind.AutoSize = true;
            this.cbRiverFourOfAKind.Checked = true;
            this.cbRiverFourOfAKind.CheckState = System.Windows.Forms.CheckState.Checked;
            this.cbRiverFourOfAKind.Location = new System.Drawing.Point(253, 30);
            this.cbRiverFourOfAKind.Name = "cbRiverFourOfAKind";
            this.cbRiverFourOfAKind.Size = new System.Drawing.Size(57, 17);
            this.cbRiverFourOfAKind.TabIndex = 8;
            this.cbRiverFourOfAKind.Text = "Quads";
            this.cbRiverFourOfAKind.UseVisualStyleBackColor = true;
            // 
            // cbRiverTwoPairs
            // 
            this.cbRiverTwoPairs.AutoSize = true;
            this.cbRiverTwoPairs.Checked = true;
            this.cbRiverTwoPairs.CheckState = System.Windows.Forms.CheckState.Checked;
            this.cbRiverTwoPairs.Location = new System.Drawing.Point(99, 30);
            this.cbRiverTwoPairs.Name = "cbRiverTwoPairs";
            this.cbRiverTwoPairs.Size = new System.Drawing.Size(73, 17);
            this.cbRiverTwoPairs.TabIndex = 7;
            this.cbRiverTwoPairs.Text = "Two Pairs";
            this.cbRiverTwoPairs.UseVisualStyleBackColor = true;
            // 
            // cbRiverNoPair
            // 
            this.cbRiverNoPair.AutoSize = true;
            this.cbRiverNoPair.Checked = true;
            this.cbRiverNoPair.CheckState = System.Windows.Forms.CheckState.Checked;
            this.cbRiverNoPair.Location = new System.Drawing.Point(418, 30);
            this.cbRiverNoPair.Name = "cbRiverNoPair";
            this.cbRiverNoPair.Size = new System.Drawing.Size(52, 17);
            this.cbRiverNoPair.TabIndex = 4;
            this.cbRiverNoPair.Text = "None";
            this.cbRiverNoPair.UseVisualStyleBackColor = true;
            this.cbRiverNoPair.CheckedChanged += new System.EventHandler(this.AnyCheckChanged);
            // 
            // cbRiverOnePair
            // 
            this.cbRiverOnePair.AutoSize = true;
            this.cbRiverOnePair.Checked = true;
            this.cbRiverOnePair.CheckState = System.Windows.Forms.CheckState.Checked;
            this.cbRiverOnePair.Location = new System.Drawing.Point(16, 32);
            this.cbRiverOnePair.Name = "cbRiverOnePair";
            this.cbRiverOnePair.Size = new System.Drawing.Size(67, 17);
            this.cbRiverOnePair.TabIndex = 1;
            this.cbRiverOnePair.Text = "One Pair";
            this.cbRiverOnePair.UseVisualStyleBackColor = true;
            this.cbRiverOnePair.CheckedChanged += new System.EventHandler(this.AnyCheckChanged);
            // 
            // cbRiverTrips
            // 
            this.cbRiverTrips.AutoSize = true;
            this.cbRiverTrips.Checked = true;
            this.cbRiverTrips.CheckState = System.Windows.Forms.CheckState.Checked;
            this.cbRiverTrips.Location = new System.Drawing.Point(188, 30);
            this.cbRiverTrips.Name = "cbRiverTrips";
            this.cbRiverTrips.Size = new System.Drawing.Size(49, 17);
            this.cbRiverTrips.TabIndex = 3;
            this.cbRiverTrips.Text = "Trips";
            this.cbRiverTrips.UseVisualStyleBackColor = true;
            this.cbRiverTrips.CheckedChanged += new System.EventHandler(this.AnyCheckChanged);
            // 
            // gbRiverHighCard
            // 
            this.gbRiverHighCard.Controls.Add(this.cbRiverNoFace);
            this.gbRiverHighCard.Controls.Add(this.cbRiverQueenOrJackHigh);
            this.gbRiverHighCard.Controls.Add(this.cbRiverAceHigh);
            this.gbRiverHighCard.Controls.Add(this.cbRiverKingHigh);
            this.gbRiverHighCard.Location = new System.Drawing.Point(119, 228);
            this.gbRiverHighCard.Name = "gbRiverHighCard";
            this.gbRiverHighCard.Size = new System.Drawing.Size(484, 77);
            this.gbRiverHighCard.TabIndex = 6;
            this.gbRiverHighCard.TabStop = false;
            this.gbRiverHighCard.Text = "High Card";
            // 
            // cbRiverNoFace
            // 
            this.cbRiverNoFace.AutoSize = true;
            this.cbRiverNoFace.Checked = true;
            this.cbRiverNoFace.CheckState = System.Windows.Forms.CheckState.Checked;
            this.cbRiverNoFace.Location = new System.Drawing.Point(364, 32);
            this.cbRiverNoFace.Name = "cbRiverNoFace";
            this.cbRiverNoFace.Size = new System.Drawing.Size(97, 17);
            this.cbRiverNoFace.TabIndex = 5;
            this.cbRiverNoFace.Text = "No Face Cards";
            this.cbRiverNoFace.UseVisualStyleBackColor = true;
            this.cbRiverNoFace.CheckedChanged += new System.EventHandler(this.AnyCheckChanged);
            // 
            // cbRiverQueenOrJackHigh
            // 
            this.cbRiverQueenOrJackHigh.AutoSize = true;
            this.cbRiverQueenOrJackHigh.Checked = true;
            this.cbRiverQueenOrJackHigh.CheckState = System.Windows.Forms.CheckState.Checked;
            this.cbRiverQueenOrJackHigh.Location = new System.Drawing.Point(214, 32);
            this.cbRiverQueenOrJackHigh.Name = "cbRiverQueenOrJackHigh";
            this.cbRiverQueenOrJackHigh.Size = new System.Drawing.Size(111, 17);
            this.cbRiverQueenOrJackHigh.TabIndex = 4;
            this.cbRiverQueenOrJackHigh.Text = "Queen/Jack High";
            this.cbRiverQueenOrJackHigh.UseVisualStyleBackColor = true;
            this.cbRiverQueenOrJackHigh.CheckedChanged += new System.EventHandler(this.AnyCheckChanged);
            // 
            // cbRiverAceHigh
            // 
            this.cbRiverAceHigh.AutoSize = true;
            this.cbRiverAceHigh.Checked = true;
            this.cbRiverAceHigh.CheckState = System.Windows.Forms.CheckState.Checked;
            this.cbRiverAceHigh.Location = new System.Drawing.Point(32, 32);
            this.cbRiverAceHigh.Name = "cbRiverAceHigh";
            this.cbRiverAceHigh.Size = new System.Drawing.Size(70, 17);
            this.cbRiverAceHigh.TabIndex = 1;
            this.cbRiverAceHigh.Text = "Ace High";
            this.cbRiverAceHigh.UseVisualStyleBackColor = true;
            this.cbRiverAceHigh.CheckedChanged += new System.EventHandler(this.AnyCheckChanged);
            // 
            // cbRiverKingHigh
            // 
            this.cbRiverKingHigh.AutoSize = true;
            this.cbRiverKingHigh.Checked = true;
            this.cbRiverKingHigh.CheckState = System.Windows.Forms.CheckState.Checked;
            this.cbRiverKingHigh.Location = new System.Drawing.Point(114, 32);
            this.cbRiverKingHigh.Name = "cbRiverKingHigh";
            this.cbRiverKingHigh.Size = new System.Drawing.Size(72, 17);
            this.cbRiverKingHigh.TabIndex = 3;
            this.cbRiverKingHigh.Text = "King High";
            this.cbRiverKingHigh.UseVisualStyleBackColor = true;
            this.cbRiverKingHigh.CheckedChanged += new System.EventHandler(this.AnyCheckChanged);
            // 
            // gbRiverPosition
            // 
            this.gbRiverPosition.Controls.Add(this.cbRiverIsInPosition);
            this.gbRiverPosition.Controls.Add(this.cbRiverOutOfPosition);
            this.gbRiverPosition.Location = new System.Drawing.Point(202, 87);
            this.gbRiverPosition.Name = "gbRiverPosition";
            this.gbRiverPosition.Size = new System.Drawing.Size(300, 77);
            this.gbRiverPosition.TabIndex = 5;
            this.gbRiverPosition.TabStop = false;
            this.gbRiverPosition.Text = "Position";
            // 
            // cbRiverIsInPosition
            // 
            this.cbRiverIsInPosition.AutoSize = true;
            this.cbRiverIsInPosition.Checked = true;
            this.cbRiverIsInPosition.CheckState = System.Windows.Forms.CheckState.Checked;
            this.cbRiverIsInPosition.Location = new System.Drawing.Point(22, 32);
            this.cbRiverIsInPosition.Name = "cbRiverIsInPosition";
            this.cbRiverIsInPosition.Size = new System.Drawing.Size(75, 17);
            this.cbRiverIsInPosition.TabIndex = 1;
            this.cbRiverIsInPosition.Text = "In Position";
            this.cbRiverIsInPosition.UseVisualStyleBackColor = true;
            this.cbRiverIsInPosition.CheckedChanged += new System.EventHandler(this.AnyCheckChanged);
            // 
            // cbRiverOutOfPosition
            // 
            this.cbRiverOutOfPosition.AutoSize = true;
            this.cbRiverOutOfPosition.Checked = true;
            this.cbRiverOutOfPosition.CheckState = System.Windows.Forms.CheckState.Checked;
            this.cbRiverOutOfPosition.Location = new System.Drawing.Point(183, 32);
            this.cbRiverOutOfPosition.Name = "cbRiverOutOfPosition";
            this.cbRiverOutOfPosition.Size = new System.Drawing.Size(95, 17);
            this.cbRiverOutOfPosition.TabIndex = 3;
            this.cbRiverOutOfPosition.Text = "Out of Position";
            this.cbRiverOutOfPosition.UseVisualStyleBackColor = true;
            this.cbRiverOutOfPosition.CheckedChanged += new System.EventHandler(this.AnyCheckChanged);
            // 
            // gbRiverSize
            // 
            this.gbRiverSize.Controls.Add(this.cbRiverMultiway);
            this.gbRiverSize.Controls.Add(this.cbRiverHeadsUp);
            this.gbRiverSize.Location = new System.Drawing.Point(202, 3);
            this.gbRiverSize.Name = "gbRiverSize";
            this.gbRiverSize.Size = new System.Drawing.Size(300, 78);
            this.gbRiverSize.TabIndex = 4;
            this.gbRiverSize.TabStop = false;
            this.gbRiverSize.Text = "Players Seeing River";
            // 
            // cbRiverMultiway
            // 
            this.cbRiverMultiway.AutoSize = true;
            this.cbRiverMultiway.Checked = true;
            this.cbRiverMultiway.CheckState = System.Windows.Forms.CheckState.Checked;
            this.cbRiverMultiway.Location = new System.Drawing.Point(33, 31);
            this.cbRiverMultiway.Name = "cbRiverMultiway";
            this.cbRiverMultiway.Size = new System.Drawing.Size(67, 17);
            this.cbRiverMultiway.TabIndex = 0;
            this.cbRiverMultiway.Text = "Multiway";
            this.cbRiverMultiway.UseVisualStyleBackColor = true;
            this.cbRiverMultiway.CheckedChanged += new System.EventHandler(this.AnyCheckChanged);
            // 
            // cbRiverHeadsUp
            // 
            this.cbRiverHeadsUp.AutoSize = true;
            this.cbRiverHeadsUp.Checked = true;
            this.cbRiverHeadsUp.CheckState = System.Windows.Forms.CheckState.Checked;
            this.cbRiverHeadsUp.Location = new System.Drawing.Point(194, 31);
            this.cbRiverHeadsUp.Name = "cbRiverHeadsUp";
            this.cbRiverHeadsUp.Size = new System.Drawing.Size(74, 17);
            this.cbRiverHeadsUp.TabIndex = 2;
            this.cbRiverHeadsUp.Text = "Heads Up";
            this.cbRiverHeadsUp.UseVisualStyleBackColor = true;
            this.cbRiverHeadsUp.CheckedChanged += new System.EventHandler(this.AnyCheckChanged);
            // 
            // tpRiverRange
            // 
            this.tpRiverRange.Controls.Add(this.pictureBox58);
            this.tpRiverRange.Controls.Add(this.cbRiverImplicitWeakness);
            this.tpRiverRange.Controls.Add(this.btnUnselectAllRiverRange);
            this.tpRiverRange.Controls.Add(this.btnSelectAllRiverRange);
            this.tpRiverRange.Controls.Add(this.gbRiverTestStrength);
            this.tpRiverRange.Controls.Add(this.gbRiverGeneralStrength);
            this.tpRiverRange.Controls.Add(this.gbRiverMadeHands);
            this.tpRiverRange.Controls.Add(this.cbRiverNothing);
            this.tpRiverRange.Location = new System.Drawing.Point(4, 22);
            this.tpRiverRange.Name = "tpRiverRange";
            this.tpRiverRange.Padding = new System.Windows.Forms.Padding(3);
            this.tpRiverRange.Size = new System.Drawing.Size(729, 597);
            this.tpRiverRange.TabIndex = 0;
            this.tpRiverRange.Text = "Range";
            this.tpRiverRange.UseVisualStyleBackColor = true;
            // 
            // pictureBox58
            // 
            this.pictureBox58.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox58.Image")));
            this.pictureBox58.Location = new System.Drawing.Point(215, 21);
            this.pictureBox58.Name = "pictureBox58";
            this.pictureBox58.Size = new System.Drawing.Size(19, 16);
            this.pictureBox58.TabIndex = 219;
            this.pictureBox58.TabStop = false;
            this.toolTip1.SetToolTip(this.pictureBox58, resources.GetString("pictureBox58.ToolTip"));
            // 
            // cbRiverImplicitWeakness
            // 
            this.cbRiverImplicitWeakness.AutoSize = true;
            this.cbRiverImplicitWeakness.Checked = true;
            this.cbRiverImplicitWeakness.CheckState = System.Windows.Forms.CheckState.Checked;
            this.cbRiverImplicitWeakness.Location = new System.Drawing.Point(106, 21);
            this.cbRiverImplicitWeakness.Name = "cbRiverImplicitWeakness";
            this.cbRiverImplicitWeakness.Size = new System.Drawing.Size(112, 17);
            this.cbRiverImplicitWeakness.TabIndex = 218;
            this.cbRiverImplicitWeakness.Text = "Implicit Weakness";
            this.cbRiverImplicitWeakness.UseVisualStyleBackColor = true;
            // 
            // btnUnselectAllRiverRange
            // 
            this.btnUnselectAllRiverRange.Location = new System.Drawing.Point(604, 21);
            this.btnUnselectAllRiverRange.Name = "btnUnselectAllRiverRange";
            this.btnUnselectAllRiverRange.Size = new System.Drawing.Size(75, 23);
            this.btnUnselectAllRiverRange.TabIndex = 212;
            this.btnUnselectAllRiverRange.Text = "Unselect All";
            this.btnUnselectAllRiverRange.UseVisualStyleBackColor = true;
            this.btnUnselectAllRiverRange.Click += new System.EventHandler(this.btnUnselectAllRiverRange_Click);
            // 
            // btnSelectAllRiverRange
            // 
            this.btnSelectAllRiverRange.Location = new System.Drawing.Point(511, 21);
            this.btnSelectAllRiverRange.Name = "btnSelectAllRiverRange";
            this.btnSelectAllRiverRange.Size = new System.Drawing.Size(75, 23);
            this.btnSelectAllRiverRange.TabIndex = 211;
            this.btnSelectAllRiverRange.Text = "Select All";
            this.btnSelectAllRiverRange.UseVisualStyleBackColor = true;
            this.btnSelectAllRiverRange.Click += new System.EventHandler(this.btnSelectAllRiverRange_Click);
            // 
            // gbRiverTestStrength
            // 
            this.gbRiverTestStrength.Controls.Add(this.btnRiverTestStrength);
            this.gbRiverTestStrength.Controls.Add(this.txtRiverTestBoardCards);
            this.gbRiverTestStrength.Controls.Add(this.txtRiverTestHoleCards);
            this.gbRiverTestStrength.Controls.Add(this.lblRiverTestBoardCards);
            this.gbRiverTestStrength.Controls.Add(this.lblRiverTestHoleCards);
            this.gbRiverTestStrength.Location = new System.Drawing.Point(425, 345);
            this.gbRiverTestStrength.Name = "gbRiverTestStrength";
            this.gbRiverTestStrength.Size = new System.Drawing.Size(289, 82);
            this.gbRiverTestStrength.TabIndex = 35;
            this.gbRiverTestStrength.TabStop = false;
            this.gbRiverTestStrength.Text = "Test";
            // 
            // btnRiverTestStrength
            // 
            this.btnRiverTestStrength.Location = new System.Drawing.Point(179, 26);
            this.btnRiverTestStrength.Name = "btnRiverTestStrength";
            this.btnRiverTestStrength.Size = new System.Drawing.Size(75, 23);
            this.btnRiverTestStrength.TabIndex = 35;
            this.btnRiverTestStrength.Text = "Test";
            this.btnRiverTestStrength.UseVisualStyleBackColor = true;
            this.btnRiverTestStrength.Click += new System.EventHandler(this.btnRiverTestStrength_Click);
            // 
            // txtRiverTestBoardCards
            // 
            this.txtRiverTestBoardCards.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtRiverTestBoardCards.Location = new System.Drawing.Point(74, 39);
            this.txtRiverTestBoardCards.Name = "txtRiverTestBoardCards";
            this.txtRiverTestBoardCards.Size = new System.Drawing.Size(99, 20);
            this.txtRiverTestBoardCards.TabIndex = 34;
            // 
            // txtRiverTestHoleCards
            // 
            this.txtRiverTestHoleCards.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtRiverTestHoleCards.Location = new System.Drawing.Point(74, 14);
            this.txtRiverTestHoleCards.Name = "txtRiverTestHoleCards";
            this.txtRiverTestHoleCards.Size = new System.Drawing.Size(60, 20);
            this.txtRiverTestHoleCards.TabIndex = 33;
            // 
            // lblRiverTestBoardCards
            // 
            this.lblRiverTestBoardCards.AutoSize = true;
            this.lblRiverTestBoardCards.Location = new System.Drawing.Point(6, 41);
            this.lblRiverTestBoardCards.Name = "lblRiverTestBoardCards";
            this.lblRiverTestBoardCards.Size = new System.Drawing.Size(68, 13);
            this.lblRiverTestBoardCards.TabIndex = 1;
            this.lblRiverTestBoardCards.Text = "Board Cards:";
            // 
            // lblRiverTestHoleCards
            // 
            this.lblRiverTestHoleCards.AutoSize = true;
            this.lblRiverTestHoleCards.Location = new System.Drawing.Point(6, 16);
            this.lblRiverTestHoleCards.Name = "lblRiverTestHoleCards";
            this.lblRiverTestHoleCards.Size = new System.Drawing.Size(62, 13);
            this.lblRiverTestHoleCards.TabIndex = 0;
            this.lblRiverTestHoleCards.Text = "Hole Cards:";
            // 
            // gbRiverGeneralStrength
            // 
            this.gbRiverGeneralStrength.Controls.Add(this.label45);
            this.gbRiverGeneralStrength.Controls.Add(this.label46);
            this.gbRiverGeneralStrength.Controls.Add(this.txtRiverStrengthMinimum);
            this.gbRiverGeneralStrength.Controls.Add(this.txtRiverStrengthMaximum);
            this.gbRiverGeneralStrength.Controls.Add(this.cbRiverUseGeneralStrength);
            this.gbRiverGeneralStrength.Location = new System.Drawing.Point(5, 345);
            this.gbRiverGeneralStrength.Name = "gbRiverGeneralStrength";
            this.gbRiverGeneralStrength.Size = new System.Drawing.Size(381, 82);
            this.gbRiverGeneralStrength.TabIndex = 34;
            this.gbRiverGeneralStrength.TabStop = false;
            this.gbRiverGeneralStrength.Text = "General Strength";
            // 
            // label45
            // 
            this.label45.AutoSize = true;
            this.label45.Location = new System.Drawing.Point(247, 45);
            this.label45.Name = "label45";
            this.label45.Size = new System.Drawing.Size(51, 13);
            this.label45.TabIndex = 227;
            this.label45.Text = "Maximum";
            // 
            // label46
            // 
            this.label46.AutoSize = true;
            this.label46.Location = new System.Drawing.Point(247, 21);
            this.label46.Name = "label46";
            this.label46.Size = new System.Drawing.Size(48, 13);
            this.label46.TabIndex = 226;
            this.label46.Text = "Minimum";
            // 
            // txtRiverStrengthMinimum
            // 
            this.txtRiverStrengthMinimum.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtRiverStrengthMinimum.Location = new System.Drawing.Point(301, 19);
            this.txtRiverStrengthMinimum.Name = "txtRiverStrengthMinimum";
            this.txtRiverStrengthMinimum.Size = new System.Drawing.Size(60, 20);
            this.txtRiverStrengthMinimum.TabIndex = 225;
            // 
            // txtRiverStrengthMaximum
            // 
            this.txtRiverStrengthMaximum.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtRiverStrengthMaximum.Location = new System.Drawing.Point(301, 45);
            this.txtRiverStrengthMaximum.Name = "txtRiverStrengthMaximum";
            this.txtRiverStrengthMaximum.Size = new System.Drawing.Size(60, 20);
            this.txtRiverStrengthMaximum.TabIndex = 224;
            // 
            // cbRiverUseGeneralStrength
            // 
            this.cbRiverUseGeneralStrength.AutoSize = true;
            this.cbRiverUseGeneralStrength.Location = new System.Drawing.Point(14, 37);
            this.cbRiverUseGeneralStrength.Name = "cbRiverUseGeneralStrength";
            this.cbRiverUseGeneralStrength.Size = new System.Drawing.Size(128, 17);
            this.cbRiverUseGeneralStrength.TabIndex = 29;
            this.cbRiverUseGeneralStrength.Text = "Use General Strength";
            this.cbRiverUseGeneralStrength.UseVisualStyleBackColor = true;
            // 
            // gbRiverMadeHands
            // 
            this.gbRiverMadeHands.Controls.Add(this.cbRiverTT_Underpair);
            this.gbRiverMadeHands.Controls.Add(this.cbRiverJJ_Underpair);
            this.gbRiverMadeHands.Controls.Add(this.cbRiverQQ_Underpair);
            this.gbRiverMadeHands.Controls.Add(this.cbRiverKK_Underpair);
            this.gbRiverMadeHands.Controls.Add(this.cbRiverStraightFlush);
            this.gbRiverMadeHands.Controls.Add(this.cbRiverQuads);
            this.gbRiverMadeHands.Controls.Add(this.cbRiverNutFullHouse);
            this.gbRiverMadeHands.Controls.Add(this.cbRiverFullHouse);
            this.gbRiverMadeHands.Controls.Add(this.cbRiverNutFlush);
            this.gbRiverMadeHands.Controls.Add(this.cbRiverHighFlush);
            this.gbRiverMadeHands.Controls.Add(this.cbRiverMidFlush);
            this.gbRiverMadeHands.Controls.Add(this.cbRiverLowFlush);
            this.gbRiverMadeHands.Controls.Add(this.cbRiverNutStraight);
            this.gbRiverMadeHands.Controls.Add(this.cbRiverMidStraight);
            this.gbRiverMadeHands.Controls.Add(this.cbRiverLowStraight);
            this.gbRiverMadeHands.Controls.Add(this.cbRiverTopSet);
            this.gbRiverMadeHands.Controls.Add(this.cbRiverMidSet);
            this.gbRiverMadeHands.Controls.Add(this.cbRiverBottomSet);
            this.gbRiverMadeHands.Controls.Add(this.cbRiverTripsLowKicker);
            this.gbRiverMadeHands.Controls.Add(this.cbRiverTripsMidKicker);
            this.gbRiverMadeHands.Controls.Add(this.cbRiverTripsFaceKicker);
            this.gbRiverMadeHands.Controls.Add(this.cbRiverTripsTopKicker);
            this.gbRiverMadeHands.Controls.Add(this.cbRiverGoodTwoPair);
            this.gbRiverMadeHands.Controls.Add(this.cbRiverTopTwoPair);
            this.gbRiverMadeHands.Controls.Add(this.cbRiverTwoPair);
            this.gbRiverMadeHands.Controls.Add(this.cbRiverTopPairLowKicker);
            this.gbRiverMadeHands.Controls.Add(this.cbRiverTopPairMidKicker);
            this.gbRiverMadeHands.Controls.Add(this.cbRiverTopPairHighKicker);
            this.gbRiverMadeHands.Controls.Add(this.cbRiverTopPairTopKicker);
            this.gbRiverMadeHands.Controls.Add(this.cbRiverOverpair);
            this.gbRiverMadeHands.Controls.Add(this.cbRiverUnderpair);
            this.gbRiverMadeHands.Controls.Add(this.cbRiverKHighTwoOvers);
            this.gbRiverMadeHands.Controls.Add(this.cbRiverTT_Overpair);
            this.gbRiverMadeHands.Controls.Add(this.cbRiverKHighOneOver);
            this.gbRiverMadeHands.Controls.Add(this.cbRiverJJ_Overpair);
            this.gbRiverMadeHands.Controls.Add(this.cbRiverAHighTwoOvers);
            this.gbRiverMadeHands.Controls.Add(this.cbRiverQQ_Overpair);
            this.gbRiverMadeHands.Controls.Add(this.cbRiverAHighOneOver);
            this.gbRiverMadeHands.Controls.Add(this.cbRiverKK_Overpair);
            this.gbRiverMadeHands.Controls.Add(this.cbRiverAA_Overpair);
            this.gbRiverMadeHands.Controls.Add(this.cbRiverMiddlePair);
            this.gbRiverMadeHands.Controls.Add(this.cbRiverBottomPair);
            this.gbRiverMadeHands.Location = new System.Drawing.Point(6, 67);
            this.gbRiverMadeHands.Name = "gbRiverMadeHands";
            this.gbRiverMadeHands.Size = new System.Drawing.Size(711, 225);
            this.gbRiverMadeHands.TabIndex = 1;
            this.gbRiverMadeHands.TabStop = false;
            this.gbRiverMadeHands.Text = "Made Hands";
            // 
            // cbRiverTT_Underpair
            // 
            this.cbRiverTT_Underpair.AutoSize = true;
            this.cbRiverTT_Underpair.Checked = true;
            this.cbRiverTT_Underpair.CheckState = System.Windows.Forms.CheckState.Checked;
            this.cbRiverTT_Underpair.Location = new System.Drawing.Point(608, 57);
            this.cbRiverTT_Underpair.Name = "cbRiverTT_Underpair";
            this.cbRiverTT_Underpair.Size = new System.Drawing.Size(89, 17);
            this.cbRiverTT_Underpair.TabIndex = 38;
            this.cbRiverTT_Underpair.Text = "TT Underpair";
            this.cbRiverTT_Underpair.UseVisualStyleBackColor = true;
            // 
            // cbRiverJJ_Underpair
            // 
            this.cbRiverJJ_Underpair.AutoSize = true;
            this.cbRiverJJ_Underpair.Checked = true;
            this.cbRiverJJ_Underpair.CheckState = System.Windows.Forms.CheckState.Checked;
            this.cbRiverJJ_Underpair.Location = new System.Drawing.Point(504, 57);
            this.cbRiverJJ_Underpair.Name = "cbRiverJJ_Underpair";
            this.cbRiverJJ_Underpair.Size = new System.Drawing.Size(85, 17);
            this.cbRiverJJ_Underpair.TabIndex = 37;
            this.cbRiverJJ_Underpair.Text = "JJ Underpair";
            this.cbRiverJJ_Underpair.UseVisualStyleBackColor = true;
            // 
            // cbRiverQQ_Underpair
            // 
            this.cbRiverQQ_Underpair.AutoSize = true;
            this.cbRiverQQ_Underpair.Checked = true;
            this.cbRiverQQ_Underpair.CheckState = System.Windows.Forms.CheckState.Checked;
            this.cbRiverQQ_Underpair.Location = new System.Drawing.Point(396, 57);
            this.cbRiverQQ_Underpair.Name = "cbRiverQQ_Underpair";
            this.cbRiverQQ_Underpair.Size = new System.Drawing.Size(91, 17);
            this.cbRiverQQ_Underpair.TabIndex = 36;
            this.cbRiverQQ_Underpair.Text = "QQ Underpair";
            this.cbRiverQQ_Underpair.UseVisualStyleBackColor = true;
            // 
            // cbRiverKK_Underpair
            // 
            this.cbRiverKK_Underpair.AutoSize = true;
            this.cbRiverKK_Underpair.Checked = true;
            this.cbRiverKK_Underpair.CheckState = System.Windows.Forms.CheckState.Checked;
            this.cbRiverKK_Underpair.Location = new System.Drawing.Point(290, 57);
            this.cbRiverKK_Underpair.Name = "cbRiverKK_Underpair";
            this.cbRiverKK_Underpair.Size = new System.Drawing.Size(89, 17);
            this.cbRiverKK_Underpair.TabIndex = 35;
            this.cbRiverKK_Underpair.Text = "KK Underpair";
            this.cbRiverKK_Underpair.UseVisualStyleBackColor = true;
            // 
            // cbRiverStraightFlush
            // 
            this.cbRiverStraightFlush.AutoSize = true;
            this.cbRiverStraightFlush.Checked = true;
            this.cbRiverStraightFlush.CheckState = System.Windows.Forms.CheckState.Checked;
            this.cbRiverStraightFlush.Location = new System.Drawing.Point(419, 192);
            this.cbRiverStraightFlush.Name = "cbRiverStraightFlush";
            this.cbRiverStraightFlush.Size = new System.Drawing.Size(90, 17);
            this.cbRiverStraightFlush.TabIndex = 34;
            this.cbRiverStraightFlush.Text = "Straight Flush";
            this.cbRiverStraightFlush.UseVisualStyleBackColor = true;
            this.cbRiverStraightFlush.CheckedChanged += new System.EventHandler(this.AnyCheckChanged);
            // 
            // cbRiverQuads
            // 
            this.cbRiverQuads.AutoSize = true;
            this.cbRiverQuads.Checked = true;
            this.cbRiverQuads.CheckState = System.Windows.Forms.CheckState.Checked;
            this.cbRiverQuads.Location = new System.Drawing.Point(290, 192);
            this.cbRiverQuads.Name = "cbRiverQuads";
            this.cbRiverQuads.Size = new System.Drawing.Size(57, 17);
            this.cbRiverQuads.TabIndex = 33;
            this.cbRiverQuads.Text = "Quads";
            this.cbRiverQuads.UseVisualStyleBackColor = true;
            this.cbRiverQuads.CheckedChanged += new System.EventHandler(this.AnyCheckChanged);
            // 
            // cbRiverNutFullHouse
            // 
            this.cbRiverNutFullHouse.AutoSize = true;
            this.cbRiverNutFullHouse.Checked = true;
            this.cbRiverNutFullHouse.CheckState = System.Windows.Forms.CheckState.Checked;
            this.cbRiverNutFullHouse.Location = new System.Drawing.Point(183, 192);
            this.cbRiverNutFullHouse.Name = "cbRiverNutFullHouse";
            this.cbRiverNutFullHouse.Size = new System.Drawing.Size(96, 17);
            this.cbRiverNutFullHouse.TabIndex = 32;
            this.cbRiverNutFullHouse.Text = "Nut Full House";
            this.cbRiverNutFullHouse.UseVisualStyleBackColor = true;
            this.cbRiverNutFullHouse.CheckedChanged += new System.EventHandler(this.AnyCheckChanged);
            // 
            // cbRiverFullHouse
            // 
            this.cbRiverFullHouse.AutoSize = true;
            this.cbRiverFullHouse.Checked = true;
            this.cbRiverFullHouse.CheckState = System.Windows.Forms.CheckState.Checked;
            this.cbRiverFullHouse.Location = new System.Drawing.Point(14, 192);
            this.cbRiverFullHouse.Name = "cbRiverFullHouse";
            this.cbRiverFullHouse.Size = new System.Drawing.Size(76, 17);
            this.cbRiverFullHouse.TabIndex = 31;
            this.cbRiverFullHouse.Text = "Full House";
            this.cbRiverFullHouse.UseVisualStyleBackColor = true;
            this.cbRiverFullHouse.CheckedChanged += new System.EventHandler(this.AnyCheckChanged);
            // 
            // cbRiverNutFlush
            // 
            this.cbRiverNutFlush.AutoSize = true;
            this.cbRiverNutFlush.Checked = true;
            this.cbRiverNutFlush.CheckState = System.Windows.Forms.CheckState.Checked;
            this.cbRiverNutFlush.Location = new System.Drawing.Point(419, 169);
            this.cbRiverNutFlush.Name = "cbRiverNutFlush";
            this.cbRiverNutFlush.Size = new System.Drawing.Size(71, 17);
            this.cbRiverNutFlush.TabIndex = 30;
            this.cbRiverNutFlush.Text = "Nut Flush";
            this.cbRiverNutFlush.UseVisualStyleBackColor = true;
            this.cbRiverNutFlush.CheckedChanged += new System.EventHandler(this.AnyCheckChanged);
            // 
            // cbRiverHighFlush
            // 
            this.cbRiverHighFlush.AutoSize = true;
            this.cbRiverHighFlush.Checked = true;
            this.cbRiverHighFlush.CheckState = System.Windows.Forms.CheckState.Checked;
            this.cbRiverHighFlush.Location = new System.Drawing.Point(290, 169);
            this.cbRiverHighFlush.Name = "cbRiverHighFlush";
            this.cbRiverHighFlush.Size = new System.Drawing.Size(76, 17);
            this.cbRiverHighFlush.TabIndex = 29;
            this.cbRiverHighFlush.Text = "High Flush";
            this.cbRiverHighFlush.UseVisualStyleBackColor = true;
            this.cbRiverHighFlush.CheckedChanged += new System.EventHandler(this.AnyCheckChanged);
            // 
            // cbRiverMidFlush
            // 
            this.cbRiverMidFlush.AutoSize = true;
            this.cbRiverMidFlush.Checked = true;
            this.cbRiverMidFlush.CheckState = System.Windows.Forms.CheckState.Checked;
            this.cbRiverMidFlush.Location = new System.Drawing.Point(183, 169);
            this.cbRiverMidFlush.Name = "cbRiverMidFlush";
            this.cbRiverMidFlush.Size = new System.Drawing.Size(71, 17);
            this.cbRiverMidFlush.TabIndex = 28;
            this.cbRiverMidFlush.Text = "Mid Flush";
            this.cbRiverMidFlush.UseVisualStyleBackColor = true;
            this.cbRiverMidFlush.CheckedChanged += new System.EventHandler(this.AnyCheckChanged);
            // 
            // cbRiverLowFlush
            // 
            this.cbRiverLowFlush.AutoSize = true;
            this.cbRiverLowFlush.Checked = true;
            this.cbRiverLowFlush.CheckState = System.Windows.Forms.CheckState.Checked;
            this.cbRiverLowFlush.Location = new System.Drawing.Point(14, 169);
            this.cbRiverLowFlush.Name = "cbRiverLowFlush";
            this.cbRiverLowFlush.Size = new System.Drawing.Size(74, 17);
            this.cbRiverLowFlush.TabIndex = 27;
            this.cbRiverLowFlush.Text = "Low Flush";
            this.cbRiverLowFlush.UseVisualStyleBackColor = true;
            this.cbRiverLowFlush.CheckedChanged += new System.EventHandler(this.AnyCheckChanged);
            // 
            // cbRiverNutStraight
            // 
            this.cbRiverNutStraight.AutoSize = true;
        }

        #endregion
    }
}
