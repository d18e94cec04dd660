namespace AutoRead
{
    public partial class frmScripting : System.Windows.Forms.Form
    {
        /// <summary>
        /// Every box starts checked; several turn boxes skip the AnyCheckChanged handler.
        /// </summary>
        private void InitializeComponentPart8()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmScripting));
            // 
            // cbFlopMinBetRaise
            // 
            this.cbFlopMinBetRaise.AutoSize = true;
            this.cbFlopMinBetRaise.Checked = true;
            this.cbFlopMinBetRaise.CheckState = System.Windows.Forms.CheckState.Checked;
            this.cbFlopMinBetRaise.Location = new System.Drawing.Point(146, 480);
            this.cbFlopMinBetRaise.Name = "cbFlopMinBetRaise";
            this.cbFlopMinBetRaise.Size = new System.Drawing.Size(114, 17);
            this.cbFlopMinBetRaise.TabIndex = 95;
            this.cbFlopMinBetRaise.Text = "Min Bet/3-N Raise";
            this.cbFlopMinBetRaise.UseVisualStyleBackColor = true;
            this.cbFlopMinBetRaise.CheckedChanged += new System.EventHandler(this.AnyCheckChanged);
            // 
            // cbFlopMinBetCall
            // 
            this.cbFlopMinBetCall.AutoSize = true;
            this.cbFlopMinBetCall.Checked = true;
            this.cbFlopMinBetCall.CheckState = System.Windows.Forms.CheckState.Checked;
            this.cbFlopMinBetCall.Location = new System.Drawing.Point(13, 480);
            this.cbFlopMinBetCall.Name = "cbFlopMinBetCall";
            this.cbFlopMinBetCall.Size = new System.Drawing.Size(84, 17);
            this.cbFlopMinBetCall.TabIndex = 94;
            this.cbFlopMinBetCall.Text = "Min Bet/Call";
            this.cbFlopMinBetCall.UseVisualStyleBackColor = true;
            this.cbFlopMinBetCall.CheckedChanged += new System.EventHandler(this.AnyCheckChanged);
            // 
            // cbFlopMediumBetRaise
            // 
            this.cbFlopMediumBetRaise.AutoSize = true;
            this.cbFlopMediumBetRaise.Checked = true;
            this.cbFlopMediumBetRaise.CheckState = System.Windows.Forms.CheckState.Checked;
            this.cbFlopMediumBetRaise.Location = new System.Drawing.Point(438, 451);
            this.cbFlopMediumBetRaise.Name = "cbFlopMediumBetRaise";
            this.cbFlopMediumBetRaise.Size = new System.Drawing.Size(134, 17);
            this.cbFlopMediumBetRaise.TabIndex = 93;
            this.cbFlopMediumBetRaise.Text = "Medium Bet/3-N Raise";
            this.cbFlopMediumBetRaise.UseVisualStyleBackColor = true;
            this.cbFlopMediumBetRaise.CheckedChanged += new System.EventHandler(this.AnyCheckChanged);
            // 
            // cbFlopMediumBetCall
            // 
            this.cbFlopMediumBetCall.AutoSize = true;
            this.cbFlopMediumBetCall.Checked = true;
            this.cbFlopMediumBetCall.CheckState = System.Windows.Forms.CheckState.Checked;
            this.cbFlopMediumBetCall.Location = new System.Drawing.Point(283, 451);
            this.cbFlopMediumBetCall.Name = "cbFlopMediumBetCall";
            this.cbFlopMediumBetCall.Size = new System.Drawing.Size(104, 17);
            this.cbFlopMediumBetCall.TabIndex = 92;
            this.cbFlopMediumBetCall.Text = "Medium Bet/Call";
            this.cbFlopMediumBetCall.UseVisualStyleBackColor = true;
            this.cbFlopMediumBetCall.CheckedChanged += new System.EventHandler(this.AnyCheckChanged);
            // 
            // cbFlopPotBetRaise
            // 
            this.cbFlopPotBetRaise.AutoSize = true;
            this.cbFlopPotBetRaise.Checked = true;
            this.cbFlopPotBetRaise.CheckState = System.Windows.Forms.CheckState.Checked;
            this.cbFlopPotBetRaise.Location = new System.Drawing.Point(146, 451);
            this.cbFlopPotBetRaise.Name = "cbFlopPotBetRaise";
            this.cbFlopPotBetRaise.Size = new System.Drawing.Size(113, 17);
            this.cbFlopPotBetRaise.TabIndex = 91;
            this.cbFlopPotBetRaise.Text = "Pot Bet/3-N Raise";
            this.cbFlopPotBetRaise.UseVisualStyleBackColor = true;
            this.cbFlopPotBetRaise.CheckedChanged += new System.EventHandler(this.AnyCheckChanged);
            // 
            // cbFlopPotBetCall
            // 
            this.cbFlopPotBetCall.AutoSize = true;
            this.cbFlopPotBetCall.Checked = true;
            this.cbFlopPotBetCall.CheckState = System.Windows.Forms.CheckState.Checked;
            this.cbFlopPotBetCall.Location = new System.Drawing.Point(13, 451);
            this.cbFlopPotBetCall.Name = "cbFlopPotBetCall";
            this.cbFlopPotBetCall.Size = new System.Drawing.Size(83, 17);
            this.cbFlopPotBetCall.TabIndex = 90;
            this.cbFlopPotBetCall.Text = "Pot Bet/Call";
            this.cbFlopPotBetCall.UseVisualStyleBackColor = true;
            this.cbFlopPotBetCall.CheckedChanged += new System.EventHandler(this.AnyCheckChanged);
            // 
            // cbFlopRaiseNOverBet
            // 
            this.cbFlopRaiseNOverBet.AutoSize = true;
            this.cbFlopRaiseNOverBet.Checked = true;
            this.cbFlopRaiseNOverBet.CheckState = System.Windows.Forms.CheckState.Checked;
            this.cbFlopRaiseNOverBet.Location = new System.Drawing.Point(571, 422);
            this.cbFlopRaiseNOverBet.Name = "cbFlopRaiseNOverBet";
            this.cbFlopRaiseNOverBet.Size = new System.Drawing.Size(118, 17);
            this.cbFlopRaiseNOverBet.TabIndex = 89;
            this.cbFlopRaiseNOverBet.Text = "Raise 2-N Over Bet";
            this.cbFlopRaiseNOverBet.UseVisualStyleBackColor = true;
            this.cbFlopRaiseNOverBet.CheckedChanged += new System.EventHandler(this.AnyCheckChanged);
            // 
            // cbFlopRaiseNPotBet
            // 
            this.cbFlopRaiseNPotBet.AutoSize = true;
            this.cbFlopRaiseNPotBet.Checked = true;
            this.cbFlopRaiseNPotBet.CheckState = System.Windows.Forms.CheckState.Checked;
            this.cbFlopRaiseNPotBet.Location = new System.Drawing.Point(438, 422);
            this.cbFlopRaiseNPotBet.Name = "cbFlopRaiseNPotBet";
            this.cbFlopRaiseNPotBet.Size = new System.Drawing.Size(111, 17);
            this.cbFlopRaiseNPotBet.TabIndex = 88;
            this.cbFlopRaiseNPotBet.Text = "Raise 2-N Pot Bet";
            this.cbFlopRaiseNPotBet.UseVisualStyleBackColor = true;
            this.cbFlopRaiseNPotBet.CheckedChanged += new System.EventHandler(this.AnyCheckChanged);
            // 
            // cbFlopRaiseNMediumBet
            // 
            this.cbFlopRaiseNMediumBet.AutoSize = true;
            this.cbFlopRaiseNMediumBet.Checked = true;
            this.cbFlopRaiseNMediumBet.CheckState = System.Windows.Forms.CheckState.Checked;
            this.cbFlopRaiseNMediumBet.Location = new System.Drawing.Point(283, 422);
            this.cbFlopRaiseNMediumBet.Name = "cbFlopRaiseNMediumBet";
            this.cbFlopRaiseNMediumBet.Size = new System.Drawing.Size(132, 17);
            this.cbFlopRaiseNMediumBet.TabIndex = 87;
            this.cbFlopRaiseNMediumBet.Text = "Raise 2-N Medium Bet";
            this.cbFlopRaiseNMediumBet.UseVisualStyleBackColor = true;
            this.cbFlopRaiseNMediumBet.CheckedChanged += new System.EventHandler(this.AnyCheckChanged);
            // 
            // cbFlopRaiseNSmallBet
            // 
            this.cbFlopRaiseNSmallBet.AutoSize = true;
            this.cbFlopRaiseNSmallBet.Checked = true;
            this.cbFlopRaiseNSmallBet.CheckState = System.Windows.Forms.CheckState.Checked;
            this.cbFlopRaiseNSmallBet.Location = new System.Drawing.Point(146, 422);
            this.cbFlopRaiseNSmallBet.Name = "cbFlopRaiseNSmallBet";
            this.cbFlopRaiseNSmallBet.Size = new System.Drawing.Size(120, 17);
            this.cbFlopRaiseNSmallBet.TabIndex = 86;
            this.cbFlopRaiseNSmallBet.Text = "Raise 2-N Small Bet";
            this.cbFlopRaiseNSmallBet.UseVisualStyleBackColor = true;
            this.cbFlopRaiseNSmallBet.CheckedChanged += new System.EventHandler(this.AnyCheckChanged);
            // 
            // cbFlopRaiseNMinBet
            // 
            this.cbFlopRaiseNMinBet.AutoSize = true;
            this.cbFlopRaiseNMinBet.Checked = true;
            this.cbFlopRaiseNMinBet.CheckState = System.Windows.Forms.CheckState.Checked;
            this.cbFlopRaiseNMinBet.Location = new System.Drawing.Point(13, 422);
            this.cbFlopRaiseNMinBet.Name = "cbFlopRaiseNMinBet";
            this.cbFlopRaiseNMinBet.Size = new System.Drawing.Size(112, 17);
            this.cbFlopRaiseNMinBet.TabIndex = 85;
            this.cbFlopRaiseNMinBet.Text = "Raise 2-N Min Bet";
            this.cbFlopRaiseNMinBet.UseVisualStyleBackColor = true;
            this.cbFlopRaiseNMinBet.CheckedChanged += new System.EventHandler(this.AnyCheckChanged);
            // 
            // cbFlopCallNOverBet
            // 
            this.cbFlopCallNOverBet.AutoSize = true;
            this.cbFlopCallNOverBet.Checked = true;
            this.cbFlopCallNOverBet.CheckState = System.Windows.Forms.CheckState.Checked;
            this.cbFlopCallNOverBet.Location = new System.Drawing.Point(571, 393);
            this.cbFlopCallNOverBet.Name = "cbFlopCallNOverBet";
            this.cbFlopCallNOverBet.Size = new System.Drawing.Size(108, 17);
            this.cbFlopCallNOverBet.TabIndex = 84;
            this.cbFlopCallNOverBet.Text = "Call 2-N Over Bet";
            this.cbFlopCallNOverBet.UseVisualStyleBackColor = true;
            this.cbFlopCallNOverBet.CheckedChanged += new System.EventHandler(this.AnyCheckChanged);
            // 
            // cbFlopCallNPotBet
            // 
            this.cbFlopCallNPotBet.AutoSize = true;
            this.cbFlopCallNPotBet.Checked = true;
            this.cbFlopCallNPotBet.CheckState = System.Windows.Forms.CheckState.Checked;
            this.cbFlopCallNPotBet.Location = new System.Drawing.Point(438, 393);
            this.cbFlopCallNPotBet.Name = "cbFlopCallNPotBet";
            this.cbFlopCallNPotBet.Size = new System.Drawing.Size(101, 17);
            this.cbFlopCallNPotBet.TabIndex = 83;
            this.cbFlopCallNPotBet.Text = "Call 2-N Pot Bet";
            this.cbFlopCallNPotBet.UseVisualStyleBackColor = true;
            this.cbFlopCallNPotBet.CheckedChanged += new System.EventHandler(this.AnyCheckChanged);
            // 
            // cbFlopCallNMediumBet
            // 
            this.cbFlopCallNMediumBet.AutoSize = true;
            this.cbFlopCallNMediumBet.Checked = true;
            this.cbFlopCallNMediumBet.CheckState = System.Windows.Forms.CheckState.Checked;
            this.cbFlopCallNMediumBet.Location = new System.Drawing.Point(283, 393);
            this.cbFlopCallNMediumBet.Name = "cbFlopCallNMediumBet";
            this.cbFlopCallNMediumBet.Size = new System.Drawing.Size(122, 17);
            this.cbFlopCallNMediumBet.TabIndex = 82;
            this.cbFlopCallNMediumBet.Text = "Call 2-N Medium Bet";
            this.cbFlopCallNMediumBet.UseVisualStyleBackColor = true;
            this.cbFlopCallNMediumBet.CheckedChanged += new System.EventHandler(this.AnyCheckChanged);
            // 
            // cbFlopCallNSmallBet
            // 
            this.cbFlopCallNSmallBet.AutoSize = true;
            this.cbFlopCallNSmallBet.Checked = true;
            this.cbFlopCallNSmallBet.CheckState = System.Windows.Forms.CheckState.Checked;
            this.cbFlopCallNSmallBet.Location = new System.Drawing.Point(146, 393);
            this.cbFlopCallNSmallBet.Name = "cbFlopCallNSmallBet";
            this.cbFlopCallNSmallBet.Size = new System.Drawing.Size(110, 17);
            this.cbFlopCallNSmallBet.TabIndex = 81;
            this.cbFlopCallNSmallBet.Text = "Call 2-N Small Bet";
            this.cbFlopCallNSmallBet.UseVisualStyleBackColor = true;
            this.cbFlopCallNSmallBet.CheckedChanged += new System.EventHandler(this.AnyCheckChanged);
            // 
            // cbFlopCallNMinBet
            // 
            this.cbFlopCallNMinBet.AutoSize = true;
            this.cbFlopCallNMinBet.Checked = true;
            this.cbFlopCallNMinBet.CheckState = System.Windows.Forms.CheckState.Checked;
            this.cbFlopCallNMinBet.Location = new System.Drawing.Point(13, 393);
            this.cbFlopCallNMinBet.Name = "cbFlopCallNMinBet";
            this.cbFlopCallNMinBet.Size = new System.Drawing.Size(102, 17);
            this.cbFlopCallNMinBet.TabIndex = 80;
            this.cbFlopCallNMinBet.Text = "Call 2-N Min Bet";
            this.cbFlopCallNMinBet.UseVisualStyleBackColor = true;
            this.cbFlopCallNMinBet.CheckedChanged += new System.EventHandler(this.AnyCheckChanged);
            // 
            // cbFlopOverRaiseOverBet
            // 
            this.cbFlopOverRaiseOverBet.AutoSize = true;
            this.cbFlopOverRaiseOverBet.Checked = true;
            this.cbFlopOverRaiseOverBet.CheckState = System.Windows.Forms.CheckState.Checked;
            this.cbFlopOverRaiseOverBet.Location = new System.Drawing.Point(571, 364);
            this.cbFlopOverRaiseOverBet.Name = "cbFlopOverRaiseOverBet";
            this.cbFlopOverRaiseOverBet.Size = new System.Drawing.Size(124, 17);
            this.cbFlopOverRaiseOverBet.TabIndex = 79;
            this.cbFlopOverRaiseOverBet.Text = "Over Raise Over Bet";
            this.cbFlopOverRaiseOverBet.UseVisualStyleBackColor = true;
            this.cbFlopOverRaiseOverBet.CheckedChanged += new System.EventHandler(this.AnyCheckChanged);
            // 
            // cbFlopOverRaisePotBet
            // 
            this.cbFlopOverRaisePotBet.AutoSize = true;
            this.cbFlopOverRaisePotBet.Checked = true;
            this.cbFlopOverRaisePotBet.CheckState = System.Windows.Forms.CheckState.Checked;
            this.cbFlopOverRaisePotBet.Location = new System.Drawing.Point(438, 364);
            this.cbFlopOverRaisePotBet.Name = "cbFlopOverRaisePotBet";
            this.cbFlopOverRaisePotBet.Size = new System.Drawing.Size(117, 17);
            this.cbFlopOverRaisePotBet.TabIndex = 78;
            this.cbFlopOverRaisePotBet.Text = "Over Raise Pot Bet";
            this.cbFlopOverRaisePotBet.UseVisualStyleBackColor = true;
            this.cbFlopOverRaisePotBet.CheckedChanged += new System.EventHandler(this.AnyCheckChanged);
            // 
            // cbFlopOverRaiseMediumBet
            // 
            this.cbFlopOverRaiseMediumBet.AutoSize = true;
            this.cbFlopOverRaiseMediumBet.Checked = true;
            this.cbFlopOverRaiseMediumBet.CheckState = System.Windows.Forms.CheckState.Checked;
            this.cbFlopOverRaiseMediumBet.Location = new System.Drawing.Point(283, 364);
            this.cbFlopOverRaiseMediumBet.Name = "cbFlopOverRaiseMediumBet";
            this.cbFlopOverRaiseMediumBet.Size = new System.Drawing.Size(138, 17);
            this.cbFlopOverRaiseMediumBet.TabIndex = 77;
            this.cbFlopOverRaiseMediumBet.Text = "Over Raise Medium Bet";
            this.cbFlopOverRaiseMediumBet.UseVisualStyleBackColor = true;
            this.cbFlopOverRaiseMediumBet.CheckedChanged += new System.EventHandler(this.AnyCheckChanged);
            // 
            // cbFlopOverRaiseSmallBet
            // 
            this.cbFlopOverRaiseSmallBet.AutoSize = true;
            this.cbFlopOverRaiseSmallBet.Checked = true;
            this.cbFlopOverRaiseSmallBet.CheckState = System.Windows.Forms.CheckState.Checked;
            this.cbFlopOverRaiseSmallBet.Location = new System.Drawing.Point(146, 364);
            this.cbFlopOverRaiseSmallBet.Name = "cbFlopOverRaiseSmallBet";
            this.cbFlopOverRaiseSmallBet.Size = new System.Drawing.Size(126, 17);
            this.cbFlopOverRaiseSmallBet.TabIndex = 76;
            this.cbFlopOverRaiseSmallBet.Text = "Over Raise Small Bet";
            this.cbFlopOverRaiseSmallBet.UseVisualStyleBackColor = true;
            this.cbFlopOverRaiseSmallBet.CheckedChanged += new System.EventHandler(this.AnyCheckChanged);
            // 
            // cbFlopOverRaiseMinBet
            // 
            this.cbFlopOverRaiseMinBet.AutoSize = true;
            this.cbFlopOverRaiseMinBet.Checked = true;
            this.cbFlopOverRaiseMinBet.CheckState = System.Windows.Forms.CheckState.Checked;
            this.cbFlopOverRaiseMinBet.Location = new System.Drawing.Point(13, 364);
            this.cbFlopOverRaiseMinBet.Name = "cbFlopOverRaiseMinBet";
            this.cbFlopOverRaiseMinBet.Size = new System.Drawing.Size(118, 17);
            this.cbFlopOverRaiseMinBet.TabIndex = 75;
            this.cbFlopOverRaiseMinBet.Text = "Over Raise Min Bet";
            this.cbFlopOverRaiseMinBet.UseVisualStyleBackColor = true;
            this.cbFlopOverRaiseMinBet.CheckedChanged += new System.EventHandler(this.AnyCheckChanged);
            // 
            // cbFlopPotRaiseOverBet
            // 
            this.cbFlopPotRaiseOverBet.AutoSize = true;
            this.cbFlopPotRaiseOverBet.Checked = true;
            this.cbFlopPotRaiseOverBet.CheckState = System.Windows.Forms.CheckState.Checked;
            this.cbFlopPotRaiseOverBet.Location = new System.Drawing.Point(571, 335);
            this.cbFlopPotRaiseOverBet.Name = "cbFlopPotRaiseOverBet";
            this.cbFlopPotRaiseOverBet.Size = new System.Drawing.Size(117, 17);
            this.cbFlopPotRaiseOverBet.TabIndex = 74;
            this.cbFlopPotRaiseOverBet.Text = "Pot Raise Over Bet";
            this.cbFlopPotRaiseOverBet.UseVisualStyleBackColor = true;
            this.cbFlopPotRaiseOverBet.CheckedChanged += new System.EventHandler(this.AnyCheckChanged);
            // 
            // cbFlopPotRaisePotBet
            // 
            this.cbFlopPotRaisePotBet.AutoSize = true;
            this.cbFlopPotRaisePotBet.Checked = true;
            this.cbFlopPotRaisePotBet.CheckState = System.Windows.Forms.CheckState.Checked;
            this.cbFlopPotRaisePotBet.Location = new System.Drawing.Point(438, 335);
            this.cbFlopPotRaisePotBet.Name = "cbFlopPotRaisePotBet";
            this.cbFlopPotRaisePotBet.Size = new System.Drawing.Size(110, 17);
            this.cbFlopPotRaisePotBet.TabIndex = 73;
            this.cbFlopPotRaisePotBet.Text = "Pot Raise Pot Bet";
            this.cbFlopPotRaisePotBet.UseVisualStyleBackColor = true;
            this.cbFlopPotRaisePotBet.CheckedChanged += new System.EventHandler(this.AnyCheckChanged);
            // 
            // cbFlopPotRaiseMediumBet
            // 
            this.cbFlopPotRaiseMediumBet.AutoSize = true;
            this.cbFlopPotRaiseMediumBet.Checked = true;
            this.cbFlopPotRaiseMediumBet.CheckState = System.Windows.Forms.CheckState.Checked;
            this.cbFlopPotRaiseMediumBet.Location = new System.Drawing.Point(283, 335);
            this.cbFlopPotRaiseMediumBet.Name = "cbFlopPotRaiseMediumBet";
            this.cbFlopPotRaiseMediumBet.Size = new System.Drawing.Size(131, 17);
            this.cbFlopPotRaiseMediumBet.TabIndex = 72;
            this.cbFlopPotRaiseMediumBet.Text = "Pot Raise Medium Bet";
            this.cbFlopPotRaiseMediumBet.UseVisualStyleBackColor = true;
            this.cbFlopPotRaiseMediumBet.CheckedChanged += new System.EventHandler(this.AnyCheckChanged);
            // 
            // cbFlopPotRaiseSmallBet
            // 
            this.cbFlopPotRaiseSmallBet.AutoSize = true;
            this.cbFlopPotRaiseSmallBet.Checked = true;
            this.cbFlopPotRaiseSmallBet.CheckState = System.Windows.Forms.CheckState.Checked;
            this.cbFlopPotRaiseSmallBet.Location = new System.Drawing.Point(146, 335);
            this.cbFlopPotRaiseSmallBet.Name = "cbFlopPotRaiseSmallBet";
            this.cbFlopPotRaiseSmallBet.Size = new System.Drawing.Size(119, 17);
            this.cbFlopPotRaiseSmallBet.TabIndex = 71;
            this.cbFlopPotRaiseSmallBet.Text = "Pot Raise Small Bet";
            this.cbFlopPotRaiseSmallBet.UseVisualStyleBackColor = true;
            this.cbFlopPotRaiseSmallBet.CheckedChanged += new System.EventHandler(this.AnyCheckChanged);
            // 
            // cbFlopPotRaiseMinBet
            // 
            this.cbFlopPotRaiseMinBet.AutoSize = true;
            this.cbFlopPotRaiseMinBet.Checked = true;
            this.cbFlopPotRaiseMinBet.CheckState = System.Windows.Forms.CheckState.Checked;
            this.cbFlopPotRaiseMinBet.Location = new System.Drawing.Point(13, 335);
            this.cbFlopPotRaiseMinBet.Name = "cbFlopPotRaiseMinBet";
            this.cbFlopPotRaiseMinBet.Size = new System.Drawing.Size(111, 17);
            this.cbFlopPotRaiseMinBet.TabIndex = 70;
            this.cbFlopPotRaiseMinBet.Text = "Pot Raise Min Bet";
            this.cbFlopPotRaiseMinBet.UseVisualStyleBackColor = true;
            this.cbFlopPotRaiseMinBet.CheckedChanged += new System.EventHandler(this.AnyCheckChanged);
            // 
            // cbFlopMediumRaiseOverBet
            // 
            this.cbFlopMediumRaiseOverBet.AutoSize = true;
            this.cbFlopMediumRaiseOverBet.Checked = true;
            this.cbFlopMediumRaiseOverBet.CheckState = System.Windows.Forms.CheckState.Checked;
            this.cbFlopMediumRaiseOverBet.Location = new System.Drawing.Point(571, 306);
            this.cbFlopMediumRaiseOverBet.Name = "cbFlopMediumRaiseOverBet";
            this.cbFlopMediumRaiseOverBet.Size = new System.Drawing.Size(138, 17);
            this.cbFlopMediumRaiseOverBet.TabIndex = 69;
            this.cbFlopMediumRaiseOverBet.Text = "Medium Raise Over Bet";
            this.cbFlopMediumRaiseOverBet.UseVisualStyleBackColor = true;
            this.cbFlopMediumRaiseOverBet.CheckedChanged += new System.EventHandler(this.AnyCheckChanged);
            // 
            // cbFlopMediumRaisePotBet
            // 
            this.cbFlopMediumRaisePotBet.AutoSize = true;
            this.cbFlopMediumRaisePotBet.Checked = true;
            this.cbFlopMediumRaisePotBet.CheckState = System.Windows.Forms.CheckState.Checked;
            this.cbFlopMediumRaisePotBet.Location = new System.Drawing.Point(438, 306);
            this.cbFlopMediumRaisePotBet.Name = "cbFlopMediumRaisePotBet";
            this.cbFlopMediumRaisePotBet.Size = new System.Drawing.Size(131, 17);
            this.cbFlopMediumRaisePotBet.TabIndex = 68;
            this.cbFlopMediumRaisePotBet.Text = "Medium Raise Pot Bet";
            this.cbFlopMediumRaisePotBet.UseVisualStyleBackColor = true;
            this.cbFlopMediumRaisePotBet.CheckedChanged += new System.EventHandler(this.AnyCheckChanged);
            // 
            // cbFlopMediumRaiseMediumBet
            // 
            this.cbFlopMediumRaiseMediumBet.AutoSize = true;
            this.cbFlopMediumRaiseMediumBet.Checked = true;
            this.cbFlopMediumRaiseMediumBet.CheckState = System.Windows.Forms.CheckState.Checked;
            this.cbFlopMediumRaiseMediumBet.Location = new System.Drawing.Point(283, 306);
            this.cbFlopMediumRaiseMediumBet.Name = "cbFlopMediumRaiseMediumBet";
            this.cbFlopMediumRaiseMediumBet.Size = new System.Drawing.Size(152, 17);
            this.cbFlopMediumRaiseMediumBet.TabIndex = 67;
            this.cbFlopMediumRaiseMediumBet.Text = "Medium Raise Medium Bet";
            this.cbFlopMediumRaiseMediumBet.UseVisualStyleBackColor = true;
            this.cbFlopMediumRaiseMediumBet.CheckedChanged += new System.EventHandler(this.AnyCheckChanged);
            // 
            // cbFlopMediumRaiseSmallBet
            // 
            this.cbFlopMediumRaiseSmallBet.AutoSize = true;
            this.cbFlopMediumRaiseSmallBet.Checked = true;
            this.cbFlopMediumRaiseSmallBet.CheckState = System.Windows.Forms.CheckState.Checked;
            this.cbFlopMediumRaiseSmallBet.Location = new System.Drawing.Point(146, 306);
            this.cbFlopMediumRaiseSmallBet.Name = "cbFlopMediumRaiseSmallBet";
            this.cbFlopMediumRaiseSmallBet.Size = new System.Drawing.Size(140, 17);
            this.cbFlopMediumRaiseSmallBet.TabIndex = 66;
            this.cbFlopMediumRaiseSmallBet.Text = "Medium Raise Small Bet";
            this.cbFlopMediumRaiseSmallBet.UseVisualStyleBackColor = true;
            this.cbFlopMediumRaiseSmallBet.CheckedChanged += new System.EventHandler(this.AnyCheckChanged);
            // 
            // cbFlopMediumRaiseMinBet
            // 
            this.cbFlopMediumRaiseMinBet.AutoSize = true;
            this.cbFlopMediumRaiseMinBet.Checked = true;
            this.cbFlopMediumRaiseMinBet.CheckState = System.Windows.Forms.CheckState.Checked;
            this.cbFlopMediumRaiseMinBet.Location = new System.Drawing.Point(13, 306);
            this.cbFlopMediumRaiseMinBet.Name = "cbFlopMediumRaiseMinBet";
            this.cbFlopMediumRaiseMinBet.Size = new System.Drawing.Size(132, 17);
            this.cbFlopMediumRaiseMinBet.TabIndex = 65;
            this.cbFlopMediumRaiseMinBet.Text = "Medium Raise Min Bet";
            this.cbFlopMediumRaiseMinBet.UseVisualStyleBackColor = true;
            this.cbFlopMediumRaiseMinBet.CheckedChanged += new System.EventHandler(this.AnyCheckChanged);
            // 
            // cbFlopSmallRaiseOverBet
            // 
            this.cbFlopSmallRaiseOverBet.AutoSize = true;
            this.cbFlopSmallRaiseOverBet.Checked = true;
            this.cbFlopSmallRaiseOverBet.CheckState = System.Windows.Forms.CheckState.Checked;
            this.cbFlopSmallRaiseOverBet.Location = new System.Drawing.Point(571, 277);
            this.cbFlopSmallRaiseOverBet.Name = "cbFlopSmallRaiseOverBet";
            this.cbFlopSmallRaiseOverBet.Size = new System.Drawing.Size(126, 17);
            this.cbFlopSmallRaiseOverBet.TabIndex = 64;
            this.cbFlopSmallRaiseOverBet.Text = "Small Raise Over Bet";
            this.cbFlopSmallRaiseOverBet.UseVisualStyleBackColor = true;
            this.cbFlopSmallRaiseOverBet.CheckedChanged += new System.EventHandler(this.AnyCheckChanged);
            // 
            // cbFlopSmallRaisePotBet
            // 
            this.cbFlopSmallRaisePotBet.AutoSize = true;
            this.cbFlopSmallRaisePotBet.Checked = true;
            this.cbFlopSmallRaisePotBet.CheckState = System.Windows.Forms.CheckState.Checked;
            this.cbFlopSmallRaisePotBet.Location = new System.Drawing.Point(438, 277);
            this.cbFlopSmallRaisePotBet.Name = "cbFlopSmallRaisePotBet";
            this.cbFlopSmallRaisePotBet.Size = new System.Drawing.Size(119, 17);
            this.cbFlopSmallRaisePotBet.TabIndex = 63;
            this.cbFlopSmallRaisePotBet.Text = "Small Raise Pot Bet";
            this.cbFlopSmallRaisePotBet.UseVisualStyleBackColor = true;
            this.cbFlopSmallRaisePotBet.CheckedChanged += new System.EventHandler(this.AnyCheckChanged);
            // 
            // cbFlopSmallRaiseMediumBet
            // 
            this.cbFlopSmallRaiseMediumBet.AutoSize = true;
            this.cbFlopSmallRaiseMediumBet.Checked = true;
            this.cbFlopSmallRaiseMediumBet.CheckState = System.Windows.Forms.CheckState.Checked;
            this.cbFlopSmallRaiseMediumBet.Location = new System.Drawing.Point(283, 277);
            this.cbFlopSmallRaiseMediumBet.Name = "cbFlopSmallRaiseMediumBet";
            this.cbFlopSmallRaiseMediumBet.Size = new System.Drawing.Size(140, 17);
            this.cbFlopSmallRaiseMediumBet.TabIndex = 62;
            this.cbFlopSmallRaiseMediumBet.Text = "Small Raise Medium Bet";
            this.cbFlopSmallRaiseMediumBet.UseVisualStyleBackColor = true;
            this.cbFlopSmallRaiseMediumBet.CheckedChanged += new System.EventHandler(this.AnyCheckChanged);
            // 
            // cbFlopSmallRaiseSmallBet
            // 
            this.cbFlopSmallRaiseSmallBet.AutoSize = true;
            this.cbFlopSmallRaiseSmallBet.Checked = true;
            this.cbFlopSmallRaiseSmallBet.CheckState = System.Windows.Forms.CheckState.Checked;
            this.cbFlopSmallRaiseSmallBet.Location = new System.Drawing.Point(146, 277);
            this.cbFlopSmallRaiseSmallBet.Name = "cbFlopSmallRaiseSmallBet";
            this.cbFlopSmallRaiseSmallBet.Size = new System.Drawing.Size(128, 17);
            this.cbFlopSmallRaiseSmallBet.TabIndex = 61;
            this.cbFlopSmallRaiseSmallBet.Text = "Small Raise Small Bet";
            this.cbFlopSmallRaiseSmallBet.UseVisualStyleBackColor = true;
            this.cbFlopSmallRaiseSmallBet.CheckedChanged += new System.EventHandler(this.AnyCheckChanged);
            // 
            // cbFlopSmallRaiseMinBet
            // 
            this.cbFlopSmallRaiseMinBet.AutoSize = true;
            this.cbFlopSmallRaiseMinBet.Checked = true;
            this.cbFlopSmallRaiseMinBet.CheckState = System.Windows.Forms.CheckState.Checked;
            this.cbFlopSmallRaiseMinBet.Location = new System.Drawing.Point(13, 277);
            this.cbFlopSmallRaiseMinBet.Name = "cbFlopSmallRaiseMinBet";
            this.cbFlopSmallRaiseMinBet.Size = new System.Drawing.Size(120, 17);
            this.cbFlopSmallRaiseMinBet.TabIndex = 60;
            this.cbFlopSmallRaiseMinBet.Text = "Small Raise Min Bet";
            this.cbFlopSmallRaiseMinBet.UseVisualStyleBackColor = true;
            this.cbFlopSmallRaiseMinBet.CheckedChanged += new System.EventHandler(this.AnyCheckChanged);
            // 
            // cbFlopMinRaiseOverBet
            // 
            this.cbFlopMinRaiseOverBet.AutoSize = true;
            this.cbFlopMinRaiseOverBet.Checked = true;
            this.cbFlopMinRaiseOverBet.CheckState = System.Windows.Forms.CheckState.Checked;
            this.cbFlopMinRaiseOverBet.Location = new System.Drawing.Point(571, 248);
            this.cbFlopMinRaiseOverBet.Name = "cbFlopMinRaiseOverBet";
            this.cbFlopMinRaiseOverBet.Size = new System.Drawing.Size(118, 17);
            this.cbFlopMinRaiseOverBet.TabIndex = 59;
            this.cbFlopMinRaiseOverBet.Text = "Min Raise Over Bet";
            this.cbFlopMinRaiseOverBet.UseVisualStyleBackColor = true;
            this.cbFlopMinRaiseOverBet.CheckedChanged += new System.EventHandler(this.AnyCheckChanged);
            // 
            // cbFlopMinRaisePotBet
            // 
            this.cbFlopMinRaisePotBet.AutoSize = true;
            this.cbFlopMinRaisePotBet.Checked = true;
            this.cbFlopMinRaisePotBet.CheckState = System.Windows.Forms.CheckState.Checked;
            this.cbFlopMinRaisePotBet.Location = new System.Drawing.Point(438, 248);
            this.cbFlopMinRaisePotBet.Name = "cbFlopMinRaisePotBet";
            this.cbFlopMinRaisePotBet.Size = new System.Drawing.Size(111, 17);
            this.cbFlopMinRaisePotBet.TabIndex = 58;
            this.cbFlopMinRaisePotBet.Text = "Min Raise Pot Bet";
            this.cbFlopMinRaisePotBet.UseVisualStyleBackColor = true;
            this.cbFlopMinRaisePotBet.CheckedChanged += new System.EventHandler(this.AnyCheckChanged);
            // 
            // cbFlopMinRaiseMediumBet
            // 
            this.cbFlopMinRaiseMediumBet.AutoSize = true;
            this.cbFlopMinRaiseMediumBet.Checked = true;
            this.cbFlopMinRaiseMediumBet.CheckState = System.Windows.Forms.CheckState.Checked;
            this.cbFlopMinRaiseMediumBet.Location = new System.Drawing.Point(283, 248);
            this.cbFlopMinRaiseMediumBet.Name = "cbFlopMinRaiseMediumBet";
            this.cbFlopMinRaiseMediumBet.Size = new System.Drawing.Size(132, 17);
            this.cbFlopMinRaiseMediumBet.TabIndex = 57;
            this.cbFlopMinRaiseMediumBet.Text = "Min Raise Medium Bet";
            this.cbFlopMinRaiseMediumBet.UseVisualStyleBackColor = true;
            this.cbFlopMinRaiseMediumBet.CheckedChanged += new System.EventHandler(this.AnyCheckChanged);
            // 
            // cbFlopMinRaiseSmallBet
            // 
            this.cbFlopMinRaiseSmallBet.AutoSize = true;
            this.cbFlopMinRaiseSmallBet.Checked = true;
            this.cbFlopMinRaiseSmallBet.CheckState = System.Windows.Forms.CheckState.Checked;
            this.cbFlopMinRaiseSmallBet.Location = new System.Drawing.Point(146, 248);
            this.cbFlopMinRaiseSmallBet.Name = "cbFlopMinRaiseSmallBet";
            this.cbFlopMinRaiseSmallBet.Size = new System.Drawing.Size(120, 17);
            this.cbFlopMinRaiseSmallBet.TabIndex = 56;
            this.cbFlopMinRaiseSmallBet.Text = "Min Raise Small Bet";
            this.cbFlopMinRaiseSmallBet.UseVisualStyleBackColor = true;
            this.cbFlopMinRaiseSmallBet.CheckedChanged += new System.EventHandler(this.AnyCheckChanged);
            // 
            // cbFlopMinRaiseMinBet
            // 
            this.cbFlopMinRaiseMinBet.AutoSize = true;
            this.cbFlopMinRaiseMinBet.Checked = true;
            this.cbFlopMinRaiseMinBet.CheckState = System.Windows.Forms.CheckState.Checked;
            this.cbFlopMinRaiseMinBet.Location = new System.Drawing.Point(13, 248);
            this.cbFlopMinRaiseMinBet.Name = "cbFlopMinRaiseMinBet";
            this.cbFlopMinRaiseMinBet.Size = new System.Drawing.Size(112, 17);
            this.cbFlopMinRaiseMinBet.TabIndex = 55;
            this.cbFlopMinRaiseMinBet.Text = "Min Raise Min Bet";
            this.cbFlopMinRaiseMinBet.UseVisualStyleBackColor = true;
            this.cbFlopMinRaiseMinBet.CheckedChanged += new System.EventHandler(this.AnyCheckChanged);
            // 
            // cbFlopCallOverBet
            // 
            this.cbFlopCallOverBet.AutoSize = true;
            this.cbFlopCallOverBet.Checked = true;
            this.cbFlopCallOverBet.CheckState = System.Windows.Forms.CheckState.Checked;
            this.cbFlopCallOverBet.Location = new System.Drawing.Point(571, 216);
            this.cbFlopCallOverBet.Name = "cbFlopCallOverBet";
            this.cbFlopCallOverBet.Size = new System.Drawing.Size(88, 17);
            this.cbFlopCallOverBet.TabIndex = 54;
            this.cbFlopCallOverBet.Text = "Call Over Bet";
            this.cbFlopCallOverBet.UseVisualStyleBackColor = true;
            this.cbFlopCallOverBet.CheckedChanged += new System.EventHandler(this.AnyCheckChanged);
            // 
            // cbFlopCallPotBet
            // 
            this.cbFlopCallPotBet.AutoSize = true;
            this.cbFlopCallPotBet.Checked = true;
            this.cbFlopCallPotBet.CheckState = System.Windows.Forms.CheckState.Checked;
            this.cbFlopCallPotBet.Location = new System.Drawing.Point(438, 216);
            this.cbFlopCallPotBet.Name = "cbFlopCallPotBet";
            this.cbFlopCallPotBet.Size = new System.Drawing.Size(81, 17);
            this.cbFlopCallPotBet.TabIndex = 53;
            this.cbFlopCallPotBet.Text = "Call Pot Bet";
            this.cbFlopCallPotBet.UseVisualStyleBackColor = true;
            this.cbFlopCallPotBet.CheckedChanged += new System.EventHandler(this.AnyCheckChanged);
            // 
            // cbFlopCallMediumBet
            // 
            this.cbFlopCallMediumBet.AutoSize = true;
            this.cbFlopCallMediumBet.Checked = true;
            this.cbFlopCallMediumBet.CheckState = System.Windows.Forms.CheckState.Checked;
            this.cbFlopCallMediumBet.Location = new System.Drawing.Point(283, 219);
            this.cbFlopCallMediumBet.Name = "cbFlopCallMediumBet";
            this.cbFlopCallMediumBet.Size = new System.Drawing.Size(102, 17);
            this.cbFlopCallMediumBet.TabIndex = 52;
            this.cbFlopCallMediumBet.Text = "Call Medium Bet";
            this.cbFlopCallMediumBet.UseVisualStyleBackColor = true;
            this.cbFlopCallMediumBet.CheckedChanged += new System.EventHandler(this.AnyCheckChanged);
            // 
            // cbFlopCallSmallBet
            // 
            this.cbFlopCallSmallBet.AutoSize = true;
            this.cbFlopCallSmallBet.Checked = true;
            this.cbFlopCallSmallBet.CheckState = System.Windows.Forms.CheckState.Checked;
            this.cbFlopCallSmallBet.Location = new System.Drawing.Point(146, 219);
            this.cbFlopCallSmallBet.Name = "cbFlopCallSmallBet";
            this.cbFlopCallSmallBet.Size = new System.Drawing.Size(90, 17);
            this.cbFlopCallSmallBet.TabIndex = 51;
            this.cbFlopCallSmallBet.Text = "Call Small Bet";
            this.cbFlopCallSmallBet.UseVisualStyleBackColor = true;
            this.cbFlopCallSmallBet.CheckedChanged += new System.EventHandler(this.AnyCheckChanged);
            // 
            // cbFlopCallMinBet
            // 
            this.cbFlopCallMinBet.AutoSize = true;
            this.cbFlopCallMinBet.Checked = true;
            this.cbFlopCallMinBet.CheckState = System.Windows.Forms.CheckState.Checked;
            this.cbFlopCallMinBet.Location = new System.Drawing.Point(13, 219);
            this.cbFlopCallMinBet.Name = "cbFlopCallMinBet";
            this.cbFlopCallMinBet.Size = new System.Drawing.Size(82, 17);
            this.cbFlopCallMinBet.TabIndex = 50;
            this.cbFlopCallMinBet.Text = "Call Min Bet";
            this.cbFlopCallMinBet.UseVisualStyleBackColor = true;
            this.cbFlopCallMinBet.CheckedChanged += new System.EventHandler(this.AnyCheckChanged);
            // 
            // cbFlopCheckNRaise
            // 
            this.cbFlopCheckNRaise.AutoSize = true;
            this.cbFlopCheckNRaise.Checked = true;
            this.cbFlopCheckNRaise.CheckState = System.Windows.Forms.CheckState.Checked;
            this.cbFlopCheckNRaise.Location = new System.Drawing.Point(438, 190);
            this.cbFlopCheckNRaise.Name = "cbFlopCheckNRaise";
            this.cbFlopCheckNRaise.Size = new System.Drawing.Size(109, 17);
            this.cbFlopCheckNRaise.TabIndex = 49;
            this.cbFlopCheckNRaise.Text = "Check/3-N Raise";
            this.cbFlopCheckNRaise.UseVisualStyleBackColor = true;
            this.cbFlopCheckNRaise.CheckedChanged += new System.EventHandler(this.AnyCheckChanged);
            // 
            // cbFlopCheckOverRaise
            // 
            this.cbFlopCheckOverRaise.AutoSize = true;
            this.cbFlopCheckOverRaise.Checked = true;
            this.cbFlopCheckOverRaise.CheckState = System.Windows.Forms.CheckState.Checked;
            this.cbFlopCheckOverRaise.Location = new System.Drawing.Point(283, 190);
            this.cbFlopCheckOverRaise.Name = "cbFlopCheckOverRaise";
            this.cbFlopCheckOverRaise.Size = new System.Drawing.Size(133, 17);
            this.cbFlopCheckOverRaise.TabIndex = 48;
            this.cbFlopCheckOverRaise.Text = "Check/Oversize Raise";
            this.cbFlopCheckOverRaise.UseVisualStyleBackColor = true;
            this.cbFlopCheckOverRaise.CheckedChanged += new System.EventHandler(this.AnyCheckChanged);
            // 
            // cbFlopCheckPotRaise
            // 
            this.cbFlopCheckPotRaise.AutoSize = true;
            this.cbFlopCheckPotRaise.Checked = true;
            this.cbFlopCheckPotRaise.CheckState = System.Windows.Forms.CheckState.Checked;
            this.cbFlopCheckPotRaise.Location = new System.Drawing.Point(146, 190);
            this.cbFlopCheckPotRaise.Name = "cbFlopCheckPotRaise";
            this.cbFlopCheckPotRaise.Size = new System.Drawing.Size(108, 17);
            this.cbFlopCheckPotRaise.TabIndex = 47;
            this.cbFlopCheckPotRaise.Text = "Check/Pot Raise";
            this.cbFlopCheckPotRaise.UseVisualStyleBackColor = true;
            this.cbFlopCheckPotRaise.CheckedChanged += new System.EventHandler(this.AnyCheckChanged);
            // 
            // cbFlopCheckMinRaise
            // 
            this.cbFlopCheckMinRaise.AutoSize = true;
            this.cbFlopCheckMinRaise.Checked = true;
            this.cbFlopCheckMinRaise.CheckState = System.Windows.Forms.CheckState.Checked;
            this.cbFlopCheckMinRaise.Location = new System.Drawing.Point(13, 190);
            this.cbFlopCheckMinRaise.Name = "cbFlopCheckMinRaise";
            this.cbFlopCheckMinRaise.Size = new System.Drawing.Size(109, 17);
            this.cbFlopCheckMinRaise.TabIndex = 46;
            this.cbFlopCheckMinRaise.Text = "Check/Min Raise";
            this.cbFlopCheckMinRaise.UseVisualStyleBackColor = true;
            this.cbFlopCheckMinRaise.CheckedChanged += new System.EventHandler(this.AnyCheckChanged);
            // 
            // cbFlopCheckCallNBet
            // 
            this.cbFlopCheckCallNBet.AutoSize = true;
            this.cbFlopCheckCallNBet.Checked = true;
            this.cbFlopCheckCallNBet.CheckState = System.Windows.Forms.CheckState.Checked;
            this.cbFlopCheckCallNBet.Location = new System.Drawing.Point(283, 161);
            this.cbFlopCheckCallNBet.Name = "cbFlopCheckCallNBet";
            this.cbFlopCheckCallNBet.Size = new System.Drawing.Size(118, 17);
            this.cbFlopCheckCallNBet.TabIndex = 45;
            this.cbFlopCheckCallNBet.Text = "Check/Call 2-N Bet";
            this.cbFlopCheckCallNBet.UseVisualStyleBackColor = true;
            this.cbFlopCheckCallNBet.CheckedChanged += new System.EventHandler(this.AnyCheckChanged);
            // 
            // cbFlopCheckCallOverBet
            // 
            this.cbFlopCheckCallOverBet.AutoSize = true;
            this.cbFlopCheckCallOverBet.Checked = true;
            this.cbFlopCheckCallOverBet.CheckState = System.Windows.Forms.CheckState.Checked;
            this.cbFlopCheckCallOverBet.Location = new System.Drawing.Point(146, 161);
            this.cbFlopCheckCallOverBet.Name = "cbFlopCheckCallOverBet";
            this.cbFlopCheckCallOverBet.Size = new System.Drawing.Size(124, 17);
            this.cbFlopCheckCallOverBet.TabIndex = 44;
            this.cbFlopCheckCallOverBet.Text = "Check/Call Over Bet";
            this.cbFlopCheckCallOverBet.UseVisualStyleBackColor = true;
            this.cbFlopCheckCallOverBet.CheckedChanged += new System.EventHandler(this.AnyCheckChanged);
            // 
            // cbFlopCheckCallPotBet
            // 
            this.cbFlopCheckCallPotBet.AutoSize = true;
            this.cbFlopCheckCallPotBet.Checked = true;
            this.cbFlopCheckCallPotBet.CheckState = System.Windows.Forms.CheckState.Checked;
            this.cbFlopCheckCallPotBet.Location = new System.Drawing.Point(13, 161);
            this.cbFlopCheckCallPotBet.Name = "cbFlopCheckCallPotBet";
            this.cbFlopCheckCallPotBet.Size = new System.Drawing.Size(117, 17);
            this.cbFlopCheckCallPotBet.TabIndex = 43;
            this.cbFlopCheckCallPotBet.Text = "Check/Call Pot Bet";
            this.cbFlopCheckCallPotBet.UseVisualStyleBackColor = true;
            this.cbFlopCheckCallPotBet.CheckedChanged += new System.EventHandler(this.AnyCheckChanged);
            // 
            // cbFlopCheckCallMediumBet
            // 
            this.cbFlopCheckCallMediumBet.AutoSize = true;
            this.cbFlopCheckCallMediumBet.Checked = true;
            this.cbFlopCheckCallMediumBet.CheckState = System.Windows.Forms.CheckState.Checked;
            this.cbFlopCheckCallMediumBet.Location = new System.Drawing.Point(283, 132);
            this.cbFlopCheckCallMediumBet.Name = "cbFlopCheckCallMediumBet";
            this.cbFlopCheckCallMediumBet.Size = new System.Drawing.Size(122, 17);
            this.cbFlopCheckCallMediumBet.TabIndex = 42;
            this.cbFlopCheckCallMediumBet.Text = "Check/Call Med Bet";
            this.cbFlopCheckCallMediumBet.UseVisualStyleBackColor = true;
            this.cbFlopCheckCallMediumBet.CheckedChanged += new System.EventHandler(this.AnyCheckChanged);
            // 
            // cbFlopCheckCallSmallBet
            // 
            this.cbFlopCheckCallSmallBet.AutoSize = true;
            this.cbFlopCheckCallSmallBet.Checked = true;
            this.cbFlopCheckCallSmallBet.CheckState = System.Windows.Forms.CheckState.Checked;
            this.cbFlopCheckCallSmallBet.Location = new System.Drawing.Point(146, 132);
            this.cbFlopCheckCallSmallBet.Name = "cbFlopCheckCallSmallBet";
            this.cbFlopCheckCallSmallBet.Size = new System.Drawing.Size(126, 17);
            this.cbFlopCheckCallSmallBet.TabIndex = 41;
            this.cbFlopCheckCallSmallBet.Text = "Check/Call Small Bet";
            this.cbFlopCheckCallSmallBet.UseVisualStyleBackColor = true;
            this.cbFlopCheckCallSmallBet.CheckedChanged += new System.EventHandler(this.AnyCheckChanged);
            // 
            // cbFlopCheckCallMinBet
            // 
            this.cbFlopCheckCallMinBet.AutoSize = true;
            this.cbFlopCheckCallMinBet.Checked = true;
            this.cbFlopCheckCallMinBet.CheckState = System.Windows.Forms.CheckState.Checked;
            this.cbFlopCheckCallMinBet.Location = new System.Drawing.Point(13, 132);
            this.cbFlopCheckCallMinBet.Name = "cbFlopCheckCallMinBet";
            this.cbFlopCheckCallMinBet.Size = new System.Drawing.Size(118, 17);
            this.cbFlopCheckCallMinBet.TabIndex = 40;
            this.cbFlopCheckCallMinBet.Text = "Check/Call Min Bet";
            this.cbFlopCheckCallMinBet.UseVisualStyleBackColor = true;
            this.cbFlopCheckCallMinBet.CheckedChanged += new System.EventHandler(this.AnyCheckChanged);
            // 
            // cbFlopOverBet
            // 
            this.cbFlopOverBet.AutoSize = true;
            this.cbFlopOverBet.Checked = true;
            this.cbFlopOverBet.CheckState = System.Windows.Forms.CheckState.Checked;
            this.cbFlopOverBet.Location = new System.Drawing.Point(571, 103);
            this.cbFlopOverBet.Name = "cbFlopOverBet";
            this.cbFlopOverBet.Size = new System.Drawing.Size(86, 17);
            this.cbFlopOverBet.TabIndex = 39;
            this.cbFlopOverBet.Text = "Oversize Bet";
            this.cbFlopOverBet.UseVisualStyleBackColor = true;
            this.cbFlopOverBet.CheckedChanged += new System.EventHandler(this.AnyCheckChanged);
            // 
            // cbFlopPotBet
            // 
            this.cbFlopPotBet.AutoSize = true;
            this.cbFlopPotBet.Checked = true;
            this.cbFlopPotBet.CheckState = System.Windows.Forms.CheckState.Checked;
            this.cbFlopPotBet.Location = new System.Drawing.Point(490, 103);
            this.cbFlopPotBet.Name = "cbFlopPotBet";
            this.cbFlopPotBet.Size = new System.Drawing.Size(61, 17);
            this.cbFlopPotBet.TabIndex = 38;
            this.cbFlopPotBet.Text = "Pot Bet";
            this.cbFlopPotBet.UseVisualStyleBackColor = true;
            this.cbFlopPotBet.CheckedChanged += new System.EventHandler(this.AnyCheckChanged);
            // 
            // cbFlopMediumBet
            // 
            this.cbFlopMediumBet.AutoSize = true;
            this.cbFlopMediumBet.Checked = true;
            this.cbFlopMediumBet.CheckState = System.Windows.Forms.CheckState.Checked;
            this.cbFlopMediumBet.Location = new System.Drawing.Point(383, 103);
            this.cbFlopMediumBet.Name = "cbFlopMediumBet";
            this.cbFlopMediumBet.Size = new System.Drawing.Size(82, 17);
            this.cbFlopMediumBet.TabIndex = 37;
            this.cbFlopMediumBet.Text = "Medium Bet";
            this.cbFlopMediumBet.UseVisualStyleBackColor = true;
            this.cbFlopMediumBet.CheckedChanged += new System.EventHandler(this.AnyCheckChanged);
            // 
            // cbFlopSmallBet
            // 
            this.cbFlopSmallBet.AutoSize = true;
            this.cbFlopSmallBet.Checked = true;
            this.cbFlopSmallBet.CheckState = System.Windows.Forms.CheckState.Checked;
            this.cbFlopSmallBet.Location = new System.Drawing.Point(283, 103);
            this.cbFlopSmallBet.Name = "cbFlopSmallBet";
            this.cbFlopSmallBet.Size = new System.Drawing.Size(70, 17);
            this.cbFlopSmallBet.TabIndex = 36;
            this.cbFlopSmallBet.Text = "Small Bet";
            this.cbFlopSmallBet.UseVisualStyleBackColor = true;
            this.cbFlopSmallBet.CheckedChanged += new System.EventHandler(this.AnyCheckChanged);
            // 
            // cbFlopMinBet
            // 
            this.cbFlopMinBet.AutoSize = true;
            this.cbFlopMinBet.Checked = true;
            this.cbFlopMinBet.CheckState = System.Windows.Forms.CheckState.Checked;
            this.cbFlopMinBet.Location = new System.Drawing.Point(146, 103);
            this.cbFlopMinBet.Name = "cbFlopMinBet";
            this.cbFlopMinBet.Size = new System.Drawing.Size(58, 17);
            this.cbFlopMinBet.TabIndex = 35;
            this.cbFlopMinBet.Text = "Minbet";
            this.cbFlopMinBet.UseVisualStyleBackColor = true;
            this.cbFlopMinBet.CheckedChanged += new System.EventHandler(this.AnyCheckChanged);
            // 
            // cbFlopCheck
            // 
            this.cbFlopCheck.AutoSize = true;
            this.cbFlopCheck.Checked = true;
            this.cbFlopCheck.CheckState = System.Windows.Forms.CheckState.Checked;
            this.cbFlopCheck.Location = new System.Drawing.Point(13, 103);
            this.cbFlopCheck.Name = "cbFlopCheck";
            this.cbFlopCheck.Size = new System.Drawing.Size(57, 17);
            this.cbFlopCheck.TabIndex = 34;
            this.cbFlopCheck.Text = "Check";
            this.cbFlopCheck.UseVisualStyleBackColor = true;
            this.cbFlopCheck.CheckedChanged += new System.EventHandler(this.AnyCheckChanged);
            // 
            // Turn
            // 
            this.Turn.Controls.Add(this.tcTurn);
            this.Turn.Location = new System.Drawing.Point(4, 22);
            this.Turn.Name = "Turn";
            this.Turn.Size = new System.Drawing.Size(737, 623);
            this.Turn.TabIndex = 2;
            this.Turn.Text = "Turn";
            this.Turn.UseVisualStyleBackColor = true;
            // 
            // tcTurn
            // 
            this.tcTurn.Controls.Add(this.tpTurnGeneral);
            this.tcTurn.Controls.Add(this.tpTurnRange);
            this.tcTurn.Controls.Add(this.tpTurnPreviousActions);
            this.tcTurn.Controls.Add(this.tpTurnActions);
            this.tcTurn.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tcTurn.Location = new System.Drawing.Point(0, 0);
            this.tcTurn.Name = "tcTurn";
            this.tcTurn.SelectedIndex = 0;
            this.tcTurn.Size = new System.Drawing.Size(737, 623);
            this.tcTurn.TabIndex = 1;
            // 
            // tpTurnGeneral
            // 
            this.tpTurnGeneral.Controls.Add(this.pictureBox49);
            this.tpTurnGeneral.Controls.Add(this.cbMustActTurn);
            this.tpTurnGeneral.Controls.Add(this.cbPassiveTurn);
            this.tpTurnGeneral.Controls.Add(this.pictureBox36);
            this.tpTurnGeneral.Controls.Add(this.cbAITurn);
            this.tpTurnGeneral.Controls.Add(this.label1);
            this.tpTurnGeneral.Controls.Add(this.cbIsTurnAlpha);
            this.tpTurnGeneral.Controls.Add(this.gbTurnStraights);
            this.tpTurnGeneral.Controls.Add(this.gbTurnFlush);
            this.tpTurnGeneral.Controls.Add(this.gbTurnBoardPairing);
            this.tpTurnGeneral.Controls.Add(this.gbTurnHighCard);
            this.tpTurnGeneral.Controls.Add(this.gbTurnPosition);
            this.tpTurnGeneral.Controls.Add(this.gbTurnSize);
            this.tpTurnGeneral.Location = new System.Drawing.Point(4, 22);
            this.tpTurnGeneral.Name = "tpTurnGeneral";
            this.tpTurnGeneral.Size = new System.Drawing.Size(729, 597);
            this.tpTurnGeneral.TabIndex = 2;
            this.tpTurnGeneral.Text = "General";
            this.tpTurnGeneral.UseVisualStyleBackColor = true;
            // 
            // pictureBox49
            // 
            this.pictureBox49.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox49.Image")));
            this.pictureBox49.Location = new System.Drawing.Point(219, 563);
            this.pictureBox49.Name = "pictureBox49";
            this.pictureBox49.Size = new System.Drawing.Size(19, 16);
            this.pictureBox49.TabIndex = 220;
            this.pictureBox49.TabStop = false;
            this.toolTip1.SetToolTip(this.pictureBox49, "This is to prevent a note from having been taken if the \r\nplayer was all in on a " +
        "previous street and your intention\r\nis to indicate a turn action");
            // 
            // cbMustActTurn
            // 
            this.cbMustActTurn.AutoSize = true;
            this.cbMustActTurn.Checked = true;
            this.cbMustActTurn.CheckState = System.Windows.Forms.CheckState.Checked;
            this.cbMustActTurn.Location = new System.Drawing.Point(54, 564);
            this.cbMustActTurn.Name = "cbMustActTurn";
            this.cbMustActTurn.Size = new System.Drawing.Size(160, 17);
            this.cbMustActTurn.TabIndex = 219;
            this.cbMustActTurn.Text = "Player had to act on the turn";
            this.cbMustActTurn.UseVisualStyleBackColor = true;
            // 
            // cbPassiveTurn
            // 
            this.cbPassiveTurn.AutoSize = true;
            this.cbPassiveTurn.Checked = true;
            this.cbPassiveTurn.CheckState = System.Windows.Forms.CheckState.Checked;
            this.cbPassiveTurn.Location = new System.Drawing.Point(491, 565);
            this.cbPassiveTurn.Name = "cbPassiveTurn";
            this.cbPassiveTurn.Size = new System.Drawing.Size(158, 17);
            this.cbPassiveTurn.TabIndex = 216;
            this.cbPassiveTurn.Text = "Player put no money on turn";
            this.cbPassiveTurn.UseVisualStyleBackColor = true;
            this.cbPassiveTurn.CheckedChanged += new System.EventHandler(this.AnyCheckChanged);
            // 
            // pictureBox36
            // 
            this.pictureBox36.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox36.Image")));
            this.pictureBox36.Location = new System.Drawing.Point(655, 565);
            this.pictureBox36.Name = "pictureBox36";
            this.pictureBox36.Size = new System.Drawing.Size(19, 16);
            this.pictureBox36.TabIndex = 215;
            this.pictureBox36.TabStop = false;
            this.toolTip1.SetToolTip(this.pictureBox36, "This is to indicate that a player checked the turn and/or folded if a bet was mad" +
        "e");
            // 
            // cbAITurn
            // 
            this.cbAITurn.AutoSize = true;
            this.cbAITurn.Checked = true;
            this.cbAITurn.CheckState = System.Windows.Forms.CheckState.Checked;
            this.cbAITurn.Location = new System.Drawing.Point(271, 566);
            this.cbAITurn.Name = "cbAITurn";
            this.cbAITurn.Size = new System.Drawing.Size(212, 17);
            this.cbAITurn.TabIndex = 12;
            this.cbAITurn.Text = "Player had to get all chips in on the turn";
            this.cbAITurn.UseVisualStyleBackColor = true;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(92, 199);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(545, 13);
            this.label1.TabIndex = 11;
            this.label1.Text = "For example, if you choose this option and the \"three flush\" option, the flush m" +
    "ust have hit on the turn, not the flop.";
            // 
            // cbIsTurnAlpha
            // 
            this.cbIsTurnAlpha.AutoSize = true;
            this.cbIsTurnAlpha.Location = new System.Drawing.Point(245, 179);
            this.cbIsTurnAlpha.Name = "cbIsTurnAlpha";
            this.cbIsTurnAlpha.Size = new System.Drawing.Size(265, 17);
            this.cbIsTurnAlpha.TabIndex = 10;
            this.cbIsTurnAlpha.Text = "Specified texture must have occurred on the turn.  ";
            this.cbIsTurnAlpha.UseVisualStyleBackColor = true;
            // 
            // gbTurnStraights
            // 
            this.gbTurnStraights.Controls.Add(this.cbTurnFourStraight);
            this.gbTurnStraights.Controls.Add(this.cbTurnNoStraight);
            this.gbTurnStraights.Controls.Add(this.cbTurnTwoStraight);
            this.gbTurnStraights.Controls.Add(this.cbTurnThreeStraight);
            this.gbTurnStraights.Location = new System.Drawing.Point(119, 473);
            this.gbTurnStraights.Name = "gbTurnStraights";
            this.gbTurnStraights.Size = new System.Drawing.Size(484, 77);
            this.gbTurnStraights.TabIndex = 9;
            this.gbTurnStraights.TabStop = false;
            this.gbTurnStraights.Text = "Straights";
            // 
            // cbTurnFourStraight
            // 
            this.cbTurnFourStraight.AutoSize = true;
            this.cbTurnFourStraight.Checked = true;
            this.cbTurnFourStraight.CheckState = System.Windows.Forms.CheckState.Checked;
            this.cbTurnFourStraight.Location = new System.Drawing.Point(284, 32);
            this.cbTurnFourStraight.Name = "cbTurnFourStraight";
            this.cbTurnFourStraight.Size = new System.Drawing.Size(86, 17);
            this.cbTurnFourStraight.TabIndex = 5;
            this.cbTurnFourStraight.Text = "Four Straight";
            this.cbTurnFourStraight.UseVisualStyleBackColor = true;
            // 
            // cbTurnNoStraight
            // 
            this.cbTurnNoStraight.AutoSize = true;
            this.cbTurnNoStraight.Checked = true;
            this.cbTurnNoStraight.CheckState = System.Windows.Forms.CheckState.Checked;
            this.cbTurnNoStraight.Location = new System.Drawing.Point(409, 32);
            this.cbTurnNoStraight.Name = "cbTurnNoStraight";
            this.cbTurnNoStraight.Size = new System.Drawing.Size(52, 17);
            this.cbTurnNoStraight.TabIndex = 4;
            this.cbTurnNoStraight.Text = "None";
            this.cbTurnNoStraight.UseVisualStyleBackColor = true;
            this.cbTurnNoStraight.CheckedChanged += new System.EventHandler(this.AnyCheckChanged);
            // 
            // cbTurnTwoStraight
            // 
            this.cbTurnTwoStraight.AutoSize = true;
            this.cbTurnTwoStraight.Checked = true;
            this.cbTurnTwoStraight.CheckState = System.Windows.Forms.CheckState.Checked;
            this.cbTurnTwoStraight.Location = new System.Drawing.Point(27, 32);
            this.cbTurnTwoStraight.Name = "cbTurnTwoStraight";
            this.cbTurnTwoStraight.Size = new System.Drawing.Size(86, 17);
            this.cbTurnTwoStraight.TabIndex = 1;
            this.cbTurnTwoStraight.Text = "Two Straight";
            this.cbTurnTwoStraight.UseVisualStyleBackColor = true;
            this.cbTurnTwoStraight.CheckedChanged += new System.EventHandler(this.AnyCheckChanged);
            // 
            // cbTurnThreeStraight
            // 
            this.cbTurnThreeStraight.AutoSize = true;
            this.cbTurnThreeStraight.Checked = true;
            this.cbTurnThreeStraight.CheckState = System.Windows.Forms.CheckState.Checked;
            this.cbTurnThreeStraight.Location = new System.Drawing.Point(152, 32);
            this.cbTurnThreeStraight.Name = "cbTurnThreeStraight";
            this.cbTurnThreeStraight.Size = new System.Drawing.Size(93, 17);
            this.cbTurnThreeStraight.TabIndex = 3;
            this.cbTurnThreeStraight.Text = "Three Straight";
            this.cbTurnThreeStraight.UseVisualStyleBackColor = true;
            this.cbTurnThreeStraight.CheckedChanged += new System.EventHandler(this.AnyCheckChanged);
            // 
            // gbTurnFlush
            // 
            this.gbTurnFlush.Controls.Add(this.cbTurnTwoTwoFlushes);
            this.gbTurnFlush.Controls.Add(this.cbTurnFourFlush);
            this.gbTurnFlush.Controls.Add(this.cbTurnNoFlush);
            this.gbTurnFlush.Controls.Add(this.cbTurnTwoFlush);
            this.gbTurnFlush.Controls.Add(this.cbTurnThreeFlush);
            this.gbTurnFlush.Location = new System.Drawing.Point(119, 390);
            this.gbTurnFlush.Name = "gbTurnFlush";
            this.gbTurnFlush.Size = new System.Drawing.Size(484, 77);
            this.gbTurnFlush.TabIndex = 8;
            this.gbTurnFlush.TabStop = false;
            this.gbTurnFlush.Text = "Flushes";
            // 
            // cbTurnTwoTwoFlushes
            // 
            this.cbTurnTwoTwoFlushes.AutoSize = true;
            this.cbTurnTwoTwoFlushes.Checked = true;
            this.cbTurnTwoTwoFlushes.CheckState = System.Windows.Forms.CheckState.Checked;
            this.cbTurnTwoTwoFlushes.Location = new System.Drawing.Point(304, 32);
            this.cbTurnTwoTwoFlushes.Name = "cbTurnTwoTwoFlushes";
            this.cbTurnTwoTwoFlushes.Size = new System.Drawing.Size(89, 17);
            this.cbTurnTwoTwoFlushes.TabIndex = 6;
            this.cbTurnTwoTwoFlushes.Text = "2x Two Flush";
            this.cbTurnTwoTwoFlushes.UseVisualStyleBackColor = true;
            // 
            // cbTurnFourFlush
            // 
            this.cbTurnFourFlush.AutoSize = true;
            this.cbTurnFourFlush.Checked = true;
            this.cbTurnFourFlush.CheckState = System.Windows.Forms.CheckState.Checked;
            this.cbTurnFourFlush.Location = new System.Drawing.Point(214, 32);
            this.cbTurnFourFlush.Name = "cbTurnFourFlush";
            this.cbTurnFourFlush.Size = new System.Drawing.Size(75, 17);
            this.cbTurnFourFlush.TabIndex = 5;
            this.cbTurnFourFlush.Text = "Four Flush";
            this.cbTurnFourFlush.UseVisualStyleBackColor = true;
            // 
            // cbTurnNoFlush
            // 
            this.cbTurnNoFlush.AutoSize = true;
            this.cbTurnNoFlush.Checked = true;
            this.cbTurnNoFlush.CheckState = System.Windows.Forms.CheckState.Checked;
            this.cbTurnNoFlush.Location = new System.Drawing.Point(408, 32);
            this.cbTurnNoFlush.Name = "cbTurnNoFlush";
            this.cbTurnNoFlush.Size = new System.Drawing.Size(52, 17);
            this.cbTurnNoFlush.TabIndex = 4;
            this.cbTurnNoFlush.Text = "None";
            this.cbTurnNoFlush.UseVisualStyleBackColor = true;
            this.cbTurnNoFlush.CheckedChanged += new System.EventHandler(this.AnyCheckChanged);
            // 
            // cbTurnTwoFlush
            // 
            this.cbTurnTwoFlush.AutoSize = true;
            this.cbTurnTwoFlush.Checked = true;
            this.cbTurnTwoFlush.CheckState = System.Windows.Forms.CheckState.Checked;
            this.cbTurnTwoFlush.Location = new System.Drawing.Point(27, 32);
            this.cbTurnTwoFlush.Name = "cbTurnTwoFlush";
            this.cbTurnTwoFlush.Size = new System.Drawing.Size(75, 17);
            this.cbTurnTwoFlush.TabIndex = 1;
            this.cbTurnTwoFlush.Text = "Two Flush";
            this.cbTurnTwoFlush.UseVisualStyleBackColor = true;
            this.cbTurnTwoFlush.CheckedChanged += new System.EventHandler(this.AnyCheckChanged);
            // 
            // cbTurnThreeFlush
            // 
            this.cbTurnThreeFlush.AutoSize = true;
            this.cbTurnThreeFlush.Checked = true;
            this.cbTurnThreeFlush.CheckState = System.Windows.Forms.CheckState.Checked;
            this.cbTurnThreeFlush.Location = new System.Drawing.Point(117, 32);
            this.cbTurnThreeFlush.Name = "cbTurnThreeFlush";
            this.cbTurnThreeFlush.Size = new System.Drawing.Size(82, 17);
            this.cbTurnThreeFlush.TabIndex = 3;
            this.cbTurnThreeFlush.Text = "Three Flush";
            this.cbTurnThreeFlush.UseVisualStyleBackColor = true;
            this.cbTurnThreeFlush.CheckedChanged += new System.EventHandler(this.AnyCheckChanged);
            // 
            // gbTurnBoardPairing
            // 
            this.gbTurnBoardPairing.Controls.Add(this.cbTurnFourOfAKind);
            this.gbTurnBoardPairing.Controls.Add(this.cbTurnTwoPairs);
            this.gbTurnBoardPairing.Controls.Add(this.cbTurnNoPair);
            this.gbTurnBoardPairing.Controls.Add(this.cbTurnOnePair);
            this.gbTurnBoardPairing.Controls.Add(this.cbTurnTrips);
            this.gbTurnBoardPairing.Location = new System.Drawing.Point(119, 307);
            this.gbTurnBoardPairing.Name = "gbTurnBoardPairing";
            this.gbTurnBoardPairing.Size = new System.Drawing.Size(484, 77);
            this.gbTurnBoardPairing.TabIndex = 7;
            this.gbTurnBoardPairing.TabStop = false;
            this.gbTurnBoardPairing.Text = "Board Pairing";
            // 
            // cbTurnFourOfAKind
            // 
            this.cbTurnFourOfAKind.AutoSize = true;
            this.cbTurnFourOfAKind.Checked = true;
            this.cbTurnFourOfAKind.CheckState = System.Windows.Forms.CheckState.Checked;
            this.cbTurnFourOfAKind.Location = new System.Drawing.Point(320, 32);
            this.cbTurnFourOfAKind.Name = "cbTurnFourOfAKind";
            this.cbTurnFourOfAKind.Size = new System.Drawing.Size(57, 17);
            this.cbTurnFourOfAKind.TabIndex = 6;
            this.cbTurnFourOfAKind.Text = "Quads";
            this.cbTurnFourOfAKind.UseVisualStyleBackColor = true;
            // 
            // cbTurnTwoPairs
            // 
            this.cbTurnTwoPairs.AutoSize = true;
            this.cbTurnTwoPairs.Checked = true;
            this.cbTurnTwoPairs.CheckState = System.Windows.Forms.CheckState.Checked;
            this.cbTurnTwoPairs.Location = new System.Drawing.Point(215, 32);
            this.cbTurnTwoPairs.Name = "cbTurnTwoPairs";
            this.cbTurnTwoPairs.Size = new System.Drawing.Size(73, 17);
            this.cbTurnTwoPairs.TabIndex = 5;
            this.cbTurnTwoPairs.Text = "Two Pairs";
            this.cbTurnTwoPairs.UseVisualStyleBackColor = true;
            // 
            // cbTurnNoPair
            // 
            this.cbTurnNoPair.AutoSize = true;
            this.cbTurnNoPair.Checked = true;
            this.cbTurnNoPair.CheckState = System.Windows.Forms.CheckState.Checked;
            this.cbTurnNoPair.Location = new System.Drawing.Point(409, 32);
            this.cbTurnNoPair.Name = "cbTurnNoPair";
            this.cbTurnNoPair.Size = new System.Drawing.Size(52, 17);
            this.cbTurnNoPair.TabIndex = 4;
            this.cbTurnNoPair.Text = "None";
            this.cbTurnNoPair.UseVisualStyleBackColor = true;
            this.cbTurnNoPair.CheckedChanged += new System.EventHandler(this.AnyCheckChanged);
            // 
            // cbTurnOnePair
            // 
            this.cbTurnOnePair.AutoSize = true;
            this.cbTurnOnePair.Checked = true;
            this.cbTurnOnePair.CheckState = System.Windows.Forms.CheckState.Checked;
            this.cbTurnOnePair.Location = new System.Drawing.Point(35, 32);
            this.cbTurnOnePair.Name = "cbTurnOnePair";
            this.cbTurnOnePair.Size = new System.Drawing.Size(67, 17);
            this.cbTurnOnePair.TabIndex = 1;
            this.cbTurnOnePair.Text = "One Pair";
            this.cbTurnOnePair.UseVisualStyleBackColor = true;
            this.cbTurnOnePair.CheckedChanged += new System.EventHandler(this.AnyCheckChanged);
            // 
            // cbTurnTrips
            // 
            this.cbTurnTrips.AutoSize = true;
            this.cbTurnTrips.Checked = true;
            this.cbTurnTrips.CheckState = System.Windows.Forms.CheckState.Checked;
            this.cbTurnTrips.Location = new System.Drawing.Point(134, 32);
            this.cbTurnTrips.Name = "cbTurnTrips";
            this.cbTurnTrips.Size = new System.Drawing.Size(49, 17);
            this.cbTurnTrips.TabIndex = 3;
            this.cbTurnTrips.Text = "Trips";
            this.cbTurnTrips.UseVisualStyleBackColor = true;
            this.cbTurnTrips.CheckedChanged += new System.EventHandler(this.AnyCheckChanged);
            // 
            // gbTurnHighCard
            // 
            this.gbTurnHighCard.Controls.Add(this.cbTurnNoFace);
            this.gbTurnHighCard.Controls.Add(this.cbTurnQueenOrJackHigh);
            this.gbTurnHighCard.Controls.Add(this.cbTurnAceHigh);
            this.gbTurnHighCard.Controls.Add(this.cbTurnKingHigh);
            this.gbTurnHighCard.Location = new System.Drawing.Point(119, 224);
            this.gbTurnHighCard.Name = "gbTurnHighCard";
            this.gbTurnHighCard.Size = new System.Drawing.Size(484, 77);
            this.gbTurnHighCard.TabIndex = 6;
            this.gbTurnHighCard.TabStop = false;
            this.gbTurnHighCard.Text = "High Card";
            // 
            // cbTurnNoFace
            // 
            this.cbTurnNoFace.AutoSize = true;
            this.cbTurnNoFace.Checked = true;
            this.cbTurnNoFace.CheckState = System.Windows.Forms.CheckState.Checked;
            this.cbTurnNoFace.Location = new System.Drawing.Point(364, 32);
            this.cbTurnNoFace.Name = "cbTurnNoFace";
            this.cbTurnNoFace.Size = new System.Drawing.Size(97, 17);
            this.cbTurnNoFace.TabIndex = 5;
            this.cbTurnNoFace.Text = "No Face Cards";
            this.cbTurnNoFace.UseVisualStyleBackColor = true;
            this.cbTurnNoFace.CheckedChanged += new System.EventHandler(this.AnyCheckChanged);
            // 
            // cbTurnQueenOrJackHigh
            // 
            this.cbTurnQueenOrJackHigh.AutoSize = true;
            this.cbTurnQueenOrJackHigh.Checked = true;
            this.cbTurnQueenOrJackHigh.CheckState = System.Windows.Forms.CheckState.Checked;
            this.cbTurnQueenOrJackHigh.Location = new System.Drawing.Point(214, 32);
            this.cbTurnQueenOrJackHigh.Name = "cbTurnQueenOrJackHigh";
            this.cbTurnQueenOrJackHigh.Size = new System.Drawing.Size(111, 17);
            this.cbTurnQueenOrJackHigh.TabIndex = 4;
            this.cbTurnQueenOrJackHigh.Text = "Queen/Jack High";
            this.cbTurnQueenOrJackHigh.UseVisualStyleBackColor = true;
            this.cbTurnQueenOrJackHigh.CheckedChanged += new System.EventHandler(this.AnyCheckChanged);
            // 
            // cbTurnAceHigh
            // 
            this.cbTurnAceHigh.AutoSize = true;
            this.cbTurnAceHigh.Checked = true;
            this.cbTurnAceHigh.CheckState = System.Windows.Forms.CheckState.Checked;
            this.cbTurnAceHigh.Location = new System.Drawing.Point(32, 32);
            this.cbTurnAceHigh.Name = "cbTurnAceHigh";
            this.cbTurnAceHigh.Size = new System.Drawing.Size(70, 17);
            this.cbTurnAceHigh.TabIndex = 1;
            this.cbTurnAceHigh.Text = "Ace High";
            this.cbTurnAceHigh.UseVisualStyleBackColor = true;
            this.cbTurnAceHigh.CheckedChanged += new System.EventHandler(this.AnyCheckChanged);
            // 
            // cbTurnKingHigh
            // 
            this.cbTurnKingHigh.AutoSize = true;
            this.cbTurnKingHigh.Checked = true;
            this.cbTurnKingHigh.CheckState = System.Windows.Forms.CheckState.Checked;
            this.cbTurnKingHigh.Location = new System.Drawing.Point(114, 32);
            this.cbTurnKingHigh.Name = "cbTurnKingHigh";
            this.cbTurnKingHigh.Size = new System.Drawing.Size(72, 17);
            this.cbTurnKingHigh.TabIndex = 3;
            this.cbTurnKingHigh.Text = "King High";
            this.cbTurnKingHigh.UseVisualStyleBackColor = true;
            this.cbTurnKingHigh.CheckedChanged += new System.EventHandler(this.AnyCheckChanged);
            // 
            // gbTurnPosition
            // 
            this.gbTurnPosition.Controls.Add(this.cbTurnIsInPosition);
            this.gbTurnPosition.Controls.Add(this.cbTurnOutOfPosition);
            this.gbTurnPosition.Location = new System.Drawing.Point(202, 96);
            this.gbTurnPosition.Name = "gbTurnPosition";
        }
    }
}
