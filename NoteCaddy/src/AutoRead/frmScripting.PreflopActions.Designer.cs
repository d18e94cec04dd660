namespace AutoRead
{
    public partial class frmScripting : System.Windows.Forms.Form
    {
        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponentPart5()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmScripting));
            // 
            // cbPreviousDeepStack
            // 
            this.cbPreviousDeepStack.CheckState = System.Windows.Forms.CheckState.Checked;
            this.cbPreviousDeepStack.Location = new System.Drawing.Point(95, 83);
            this.cbPreviousDeepStack.Name = "cbPreviousDeepStack";
            this.cbPreviousDeepStack.Size = new System.Drawing.Size(50, 17);
            this.cbPreviousDeepStack.TabIndex = 7;
            this.cbPreviousDeepStack.Text = "120+";
            this.cbPreviousDeepStack.UseVisualStyleBackColor = true;
            this.cbPreviousDeepStack.CheckedChanged += new System.EventHandler(this.AnyCheckChanged);
            // 
            // cbPreviousShorter
            // 
            this.cbPreviousShorter.AutoSize = true;
            this.cbPreviousShorter.Checked = true;
            this.cbPreviousShorter.CheckState = System.Windows.Forms.CheckState.Checked;
            this.cbPreviousShorter.Location = new System.Drawing.Point(180, 30);
            this.cbPreviousShorter.Name = "cbPreviousShorter";
            this.cbPreviousShorter.Size = new System.Drawing.Size(53, 17);
            this.cbPreviousShorter.TabIndex = 6;
            this.cbPreviousShorter.Text = "13-19";
            this.cbPreviousShorter.UseVisualStyleBackColor = true;
            this.cbPreviousShorter.CheckedChanged += new System.EventHandler(this.AnyCheckChanged);
            // 
            // cbPreviousFullStack
            // 
            this.cbPreviousFullStack.AutoSize = true;
            this.cbPreviousFullStack.Checked = true;
            this.cbPreviousFullStack.CheckState = System.Windows.Forms.CheckState.Checked;
            this.cbPreviousFullStack.Location = new System.Drawing.Point(180, 60);
            this.cbPreviousFullStack.Name = "cbPreviousFullStack";
            this.cbPreviousFullStack.Size = new System.Drawing.Size(59, 17);
            this.cbPreviousFullStack.TabIndex = 5;
            this.cbPreviousFullStack.Text = "91-120";
            this.cbPreviousFullStack.UseVisualStyleBackColor = true;
            this.cbPreviousFullStack.CheckedChanged += new System.EventHandler(this.AnyCheckChanged);
            // 
            // cbPreviousMediumStack
            // 
            this.cbPreviousMediumStack.AutoSize = true;
            this.cbPreviousMediumStack.Checked = true;
            this.cbPreviousMediumStack.CheckState = System.Windows.Forms.CheckState.Checked;
            this.cbPreviousMediumStack.Location = new System.Drawing.Point(121, 60);
            this.cbPreviousMediumStack.Name = "cbPreviousMediumStack";
            this.cbPreviousMediumStack.Size = new System.Drawing.Size(53, 17);
            this.cbPreviousMediumStack.TabIndex = 4;
            this.cbPreviousMediumStack.Text = "46-90";
            this.cbPreviousMediumStack.UseVisualStyleBackColor = true;
            this.cbPreviousMediumStack.CheckedChanged += new System.EventHandler(this.AnyCheckChanged);
            // 
            // cbPreviousShortStack
            // 
            this.cbPreviousShortStack.AutoSize = true;
            this.cbPreviousShortStack.Checked = true;
            this.cbPreviousShortStack.CheckState = System.Windows.Forms.CheckState.Checked;
            this.cbPreviousShortStack.Location = new System.Drawing.Point(8, 60);
            this.cbPreviousShortStack.Name = "cbPreviousShortStack";
            this.cbPreviousShortStack.Size = new System.Drawing.Size(53, 17);
            this.cbPreviousShortStack.TabIndex = 3;
            this.cbPreviousShortStack.Text = "20-30";
            this.cbPreviousShortStack.UseVisualStyleBackColor = true;
            this.cbPreviousShortStack.CheckedChanged += new System.EventHandler(this.AnyCheckChanged);
            // 
            // cbPreviousVeryShort
            // 
            this.cbPreviousVeryShort.AutoSize = true;
            this.cbPreviousVeryShort.Checked = true;
            this.cbPreviousVeryShort.CheckState = System.Windows.Forms.CheckState.Checked;
            this.cbPreviousVeryShort.Location = new System.Drawing.Point(121, 30);
            this.cbPreviousVeryShort.Name = "cbPreviousVeryShort";
            this.cbPreviousVeryShort.Size = new System.Drawing.Size(47, 17);
            this.cbPreviousVeryShort.TabIndex = 2;
            this.cbPreviousVeryShort.Text = "9-12";
            this.cbPreviousVeryShort.UseVisualStyleBackColor = true;
            this.cbPreviousVeryShort.CheckedChanged += new System.EventHandler(this.AnyCheckChanged);
            // 
            // cbPreviousTiny
            // 
            this.cbPreviousTiny.AutoSize = true;
            this.cbPreviousTiny.Checked = true;
            this.cbPreviousTiny.CheckState = System.Windows.Forms.CheckState.Checked;
            this.cbPreviousTiny.Location = new System.Drawing.Point(67, 30);
            this.cbPreviousTiny.Name = "cbPreviousTiny";
            this.cbPreviousTiny.Size = new System.Drawing.Size(41, 17);
            this.cbPreviousTiny.TabIndex = 1;
            this.cbPreviousTiny.Text = "6-8";
            this.cbPreviousTiny.UseVisualStyleBackColor = true;
            this.cbPreviousTiny.CheckedChanged += new System.EventHandler(this.AnyCheckChanged);
            // 
            // cbPreviousMicro
            // 
            this.cbPreviousMicro.AutoSize = true;
            this.cbPreviousMicro.Checked = true;
            this.cbPreviousMicro.CheckState = System.Windows.Forms.CheckState.Checked;
            this.cbPreviousMicro.Location = new System.Drawing.Point(6, 30);
            this.cbPreviousMicro.Name = "cbPreviousMicro";
            this.cbPreviousMicro.Size = new System.Drawing.Size(41, 17);
            this.cbPreviousMicro.TabIndex = 0;
            this.cbPreviousMicro.Text = "1-5";
            this.cbPreviousMicro.UseVisualStyleBackColor = true;
            this.cbPreviousMicro.CheckedChanged += new System.EventHandler(this.AnyCheckChanged);
            // 
            // gbActions
            // 
            this.gbActions.BackColor = System.Drawing.Color.LightGray;
            this.gbActions.Controls.Add(this.pictureBox8);
            this.gbActions.Controls.Add(this.label16);
            this.gbActions.Controls.Add(this.btnDeletePreviousAction);
            this.gbActions.Controls.Add(this.txtPreviousDescription);
            this.gbActions.Controls.Add(this.lvPreviousActions);
            this.gbActions.Location = new System.Drawing.Point(17, 5);
            this.gbActions.Name = "gbActions";
            this.gbActions.Size = new System.Drawing.Size(372, 190);
            this.gbActions.TabIndex = 13;
            this.gbActions.TabStop = false;
            this.gbActions.Text = "Actions";
            // 
            // pictureBox8
            // 
            this.pictureBox8.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox8.Image")));
            this.pictureBox8.Location = new System.Drawing.Point(304, 13);
            this.pictureBox8.Name = "pictureBox8";
            this.pictureBox8.Size = new System.Drawing.Size(19, 16);
            this.pictureBox8.TabIndex = 33;
            this.pictureBox8.TabStop = false;
            this.toolTip1.SetToolTip(this.pictureBox8, resources.GetString("pictureBox8.ToolTip"));
            // 
            // label16
            // 
            this.label16.AutoSize = true;
            this.label16.Location = new System.Drawing.Point(40, 16);
            this.label16.Name = "label16";
            this.label16.Size = new System.Drawing.Size(60, 13);
            this.label16.TabIndex = 4;
            this.label16.Text = "Description";
            // 
            // btnDeletePreviousAction
            // 
            this.btnDeletePreviousAction.Location = new System.Drawing.Point(304, 78);
            this.btnDeletePreviousAction.Name = "btnDeletePreviousAction";
            this.btnDeletePreviousAction.Size = new System.Drawing.Size(61, 23);
            this.btnDeletePreviousAction.TabIndex = 12;
            this.btnDeletePreviousAction.Text = "Delete";
            this.btnDeletePreviousAction.UseVisualStyleBackColor = true;
            this.btnDeletePreviousAction.Click += new System.EventHandler(this.btnDeletePreviousAction_Click);
            // 
            // txtPreviousDescription
            // 
            this.txtPreviousDescription.Location = new System.Drawing.Point(108, 13);
            this.txtPreviousDescription.Name = "txtPreviousDescription";
            this.txtPreviousDescription.Size = new System.Drawing.Size(171, 20);
            this.txtPreviousDescription.TabIndex = 5;
            // 
            // lvPreviousActions
            // 
            this.lvPreviousActions.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader2});
            this.lvPreviousActions.FullRowSelect = true;
            this.lvPreviousActions.HideSelection = false;
            this.lvPreviousActions.Location = new System.Drawing.Point(22, 39);
            this.lvPreviousActions.MultiSelect = false;
            this.lvPreviousActions.Name = "lvPreviousActions";
            this.lvPreviousActions.Size = new System.Drawing.Size(276, 135);
            this.lvPreviousActions.TabIndex = 11;
            this.lvPreviousActions.UseCompatibleStateImageBehavior = false;
            this.lvPreviousActions.View = System.Windows.Forms.View.Details;
            this.lvPreviousActions.ItemSelectionChanged += new System.Windows.Forms.ListViewItemSelectionChangedEventHandler(this.lvPreviousActions_ItemSelectionChanged);
            this.lvPreviousActions.MouseUp += new System.Windows.Forms.MouseEventHandler(this.lvPreviousActions_MouseUp);
            // 
            // columnHeader2
            // 
            this.columnHeader2.Text = "Previous Actions";
            this.columnHeader2.Width = 272;
            // 
            // gbColorReads
            // 
            this.gbColorReads.Location = new System.Drawing.Point(260, 199);
            this.gbColorReads.Name = "gbColorReads";
            this.gbColorReads.Size = new System.Drawing.Size(460, 151);
            this.gbColorReads.TabIndex = 10;
            this.gbColorReads.TabStop = false;
            this.gbColorReads.Text = "Color Read";
            // 
            // btnSaveNewPreviousAction
            // 
            this.btnSaveNewPreviousAction.Location = new System.Drawing.Point(634, 558);
            this.btnSaveNewPreviousAction.Name = "btnSaveNewPreviousAction";
            this.btnSaveNewPreviousAction.Size = new System.Drawing.Size(75, 23);
            this.btnSaveNewPreviousAction.TabIndex = 9;
            this.btnSaveNewPreviousAction.Text = "Save New";
            this.btnSaveNewPreviousAction.UseVisualStyleBackColor = true;
            this.btnSaveNewPreviousAction.Click += new System.EventHandler(this.btnSaveNewPreviousAction_Click);
            // 
            // btnSavePreviousAction
            // 
            this.btnSavePreviousAction.Location = new System.Drawing.Point(341, 558);
            this.btnSavePreviousAction.Name = "btnSavePreviousAction";
            this.btnSavePreviousAction.Size = new System.Drawing.Size(75, 23);
            this.btnSavePreviousAction.TabIndex = 8;
            this.btnSavePreviousAction.Text = "Save";
            this.btnSavePreviousAction.UseVisualStyleBackColor = true;
            this.btnSavePreviousAction.Click += new System.EventHandler(this.btnSavePreviousAction_Click);
            // 
            // gbPreviousPosition
            // 
            this.gbPreviousPosition.Controls.Add(this.cbPreviousButton);
            this.gbPreviousPosition.Controls.Add(this.cbPreviousCutoff);
            this.gbPreviousPosition.Controls.Add(this.cbPreviousMiddlePosition);
            this.gbPreviousPosition.Controls.Add(this.cbPreviousUnderTheGun);
            this.gbPreviousPosition.Controls.Add(this.cbPreviousBigBlind);
            this.gbPreviousPosition.Controls.Add(this.cbPreviousSmallBlind);
            this.gbPreviousPosition.Location = new System.Drawing.Point(15, 199);
            this.gbPreviousPosition.Name = "gbPreviousPosition";
            this.gbPreviousPosition.Size = new System.Drawing.Size(235, 100);
            this.gbPreviousPosition.TabIndex = 2;
            this.gbPreviousPosition.TabStop = false;
            this.gbPreviousPosition.Text = "Position";
            // 
            // cbPreviousButton
            // 
            this.cbPreviousButton.AutoSize = true;
            this.cbPreviousButton.Checked = true;
            this.cbPreviousButton.CheckState = System.Windows.Forms.CheckState.Checked;
            this.cbPreviousButton.Location = new System.Drawing.Point(140, 72);
            this.cbPreviousButton.Name = "cbPreviousButton";
            this.cbPreviousButton.Size = new System.Drawing.Size(57, 17);
            this.cbPreviousButton.TabIndex = 5;
            this.cbPreviousButton.Text = "Button";
            this.cbPreviousButton.UseVisualStyleBackColor = true;
            this.cbPreviousButton.CheckedChanged += new System.EventHandler(this.AnyCheckChanged);
            // 
            // cbPreviousCutoff
            // 
            this.cbPreviousCutoff.AutoSize = true;
            this.cbPreviousCutoff.Checked = true;
            this.cbPreviousCutoff.CheckState = System.Windows.Forms.CheckState.Checked;
            this.cbPreviousCutoff.Location = new System.Drawing.Point(140, 45);
            this.cbPreviousCutoff.Name = "cbPreviousCutoff";
            this.cbPreviousCutoff.Size = new System.Drawing.Size(54, 17);
            this.cbPreviousCutoff.TabIndex = 4;
            this.cbPreviousCutoff.Text = "Cutoff";
            this.cbPreviousCutoff.UseVisualStyleBackColor = true;
            this.cbPreviousCutoff.CheckedChanged += new System.EventHandler(this.AnyCheckChanged);
            // 
            // cbPreviousMiddlePosition
            // 
            this.cbPreviousMiddlePosition.AutoSize = true;
            this.cbPreviousMiddlePosition.Checked = true;
            this.cbPreviousMiddlePosition.CheckState = System.Windows.Forms.CheckState.Checked;
            this.cbPreviousMiddlePosition.Location = new System.Drawing.Point(37, 45);
            this.cbPreviousMiddlePosition.Name = "cbPreviousMiddlePosition";
            this.cbPreviousMiddlePosition.Size = new System.Drawing.Size(97, 17);
            this.cbPreviousMiddlePosition.TabIndex = 3;
            this.cbPreviousMiddlePosition.Text = "Middle Position";
            this.cbPreviousMiddlePosition.UseVisualStyleBackColor = true;
            this.cbPreviousMiddlePosition.CheckedChanged += new System.EventHandler(this.AnyCheckChanged);
            // 
            // cbPreviousUnderTheGun
            // 
            this.cbPreviousUnderTheGun.AutoSize = true;
            this.cbPreviousUnderTheGun.Checked = true;
            this.cbPreviousUnderTheGun.CheckState = System.Windows.Forms.CheckState.Checked;
            this.cbPreviousUnderTheGun.Location = new System.Drawing.Point(37, 72);
            this.cbPreviousUnderTheGun.Name = "cbPreviousUnderTheGun";
            this.cbPreviousUnderTheGun.Size = new System.Drawing.Size(96, 17);
            this.cbPreviousUnderTheGun.TabIndex = 2;
            this.cbPreviousUnderTheGun.Text = "Under the Gun";
            this.cbPreviousUnderTheGun.UseVisualStyleBackColor = true;
            this.cbPreviousUnderTheGun.CheckedChanged += new System.EventHandler(this.AnyCheckChanged);
            // 
            // cbPreviousBigBlind
            // 
            this.cbPreviousBigBlind.AutoSize = true;
            this.cbPreviousBigBlind.Checked = true;
            this.cbPreviousBigBlind.CheckState = System.Windows.Forms.CheckState.Checked;
            this.cbPreviousBigBlind.Location = new System.Drawing.Point(140, 16);
            this.cbPreviousBigBlind.Name = "cbPreviousBigBlind";
            this.cbPreviousBigBlind.Size = new System.Drawing.Size(67, 17);
            this.cbPreviousBigBlind.TabIndex = 1;
            this.cbPreviousBigBlind.Text = "Big Blind";
            this.cbPreviousBigBlind.UseVisualStyleBackColor = true;
            this.cbPreviousBigBlind.CheckedChanged += new System.EventHandler(this.AnyCheckChanged);
            // 
            // cbPreviousSmallBlind
            // 
            this.cbPreviousSmallBlind.AutoSize = true;
            this.cbPreviousSmallBlind.Checked = true;
            this.cbPreviousSmallBlind.CheckState = System.Windows.Forms.CheckState.Checked;
            this.cbPreviousSmallBlind.Location = new System.Drawing.Point(37, 16);
            this.cbPreviousSmallBlind.Name = "cbPreviousSmallBlind";
            this.cbPreviousSmallBlind.Size = new System.Drawing.Size(77, 17);
            this.cbPreviousSmallBlind.TabIndex = 0;
            this.cbPreviousSmallBlind.Text = "Small Blind";
            this.cbPreviousSmallBlind.UseVisualStyleBackColor = true;
            this.cbPreviousSmallBlind.CheckedChanged += new System.EventHandler(this.AnyCheckChanged);
            // 
            // gbPreviousPreflopAction
            // 
            this.gbPreviousPreflopAction.Controls.Add(this.btnUnselectAllPreviousActions);
            this.gbPreviousPreflopAction.Controls.Add(this.btnSelectAllPreviousActions);
            this.gbPreviousPreflopAction.Controls.Add(this.cbPreviousColdCallThreeBet);
            this.gbPreviousPreflopAction.Controls.Add(this.cbPreviousThreeBetCall);
            this.gbPreviousPreflopAction.Controls.Add(this.cbPreviousThreeOverBet);
            this.gbPreviousPreflopAction.Controls.Add(this.cbPreviousThreeBet);
            this.gbPreviousPreflopAction.Controls.Add(this.cbPreviousThreeMinBet);
            this.gbPreviousPreflopAction.Controls.Add(this.cbPreviousCallNBet);
            this.gbPreviousPreflopAction.Controls.Add(this.cbPreviousNBet);
            this.gbPreviousPreflopAction.Controls.Add(this.cbPreviousFourBet);
            this.gbPreviousPreflopAction.Controls.Add(this.cbPreviousOpenRaiseFourBet);
            this.gbPreviousPreflopAction.Controls.Add(this.cbPreviousOpenRaiseCall);
            this.gbPreviousPreflopAction.Controls.Add(this.cbPreviousOpenOverBet);
            this.gbPreviousPreflopAction.Controls.Add(this.cbPreviousOpenRaise);
            this.gbPreviousPreflopAction.Controls.Add(this.cbPreviousOpenMinRaise);
            this.gbPreviousPreflopAction.Controls.Add(this.cbPreviousColdCallColdCall);
            this.gbPreviousPreflopAction.Controls.Add(this.cbPreviousColdCallOverbet);
            this.gbPreviousPreflopAction.Controls.Add(this.cbPreviousColdCallRaise);
            this.gbPreviousPreflopAction.Controls.Add(this.cbPreviousColdCallMinRaise);
            this.gbPreviousPreflopAction.Controls.Add(this.cbPreviousLimpRaise);
            this.gbPreviousPreflopAction.Controls.Add(this.cbPreviousLimpCall);
            this.gbPreviousPreflopAction.Controls.Add(this.cbPreviousOpenLimp);
            this.gbPreviousPreflopAction.Controls.Add(this.cbPreviousPostSmallComplete);
            this.gbPreviousPreflopAction.Location = new System.Drawing.Point(15, 347);
            this.gbPreviousPreflopAction.Name = "gbPreviousPreflopAction";
            this.gbPreviousPreflopAction.Size = new System.Drawing.Size(705, 199);
            this.gbPreviousPreflopAction.TabIndex = 0;
            this.gbPreviousPreflopAction.TabStop = false;
            this.gbPreviousPreflopAction.Text = "Action";
            // 
            // btnUnselectAllPreviousActions
            // 
            this.btnUnselectAllPreviousActions.Location = new System.Drawing.Point(594, 20);
            this.btnUnselectAllPreviousActions.Name = "btnUnselectAllPreviousActions";
            this.btnUnselectAllPreviousActions.Size = new System.Drawing.Size(75, 23);
            this.btnUnselectAllPreviousActions.TabIndex = 208;
            this.btnUnselectAllPreviousActions.Text = "Unselect All";
            this.btnUnselectAllPreviousActions.UseVisualStyleBackColor = true;
            this.btnUnselectAllPreviousActions.Click += new System.EventHandler(this.btnUnselectAllPreviousActions_Click);
            // 
            // btnSelectAllPreviousActions
            // 
            this.btnSelectAllPreviousActions.Location = new System.Drawing.Point(501, 20);
            this.btnSelectAllPreviousActions.Name = "btnSelectAllPreviousActions";
            this.btnSelectAllPreviousActions.Size = new System.Drawing.Size(75, 23);
            this.btnSelectAllPreviousActions.TabIndex = 207;
            this.btnSelectAllPreviousActions.Text = "Select All";
            this.btnSelectAllPreviousActions.UseVisualStyleBackColor = true;
            this.btnSelectAllPreviousActions.Click += new System.EventHandler(this.btnSelectAllPreviousActions_Click);
            // 
            // cbPreviousColdCallThreeBet
            // 
            this.cbPreviousColdCallThreeBet.AutoSize = true;
            this.cbPreviousColdCallThreeBet.Checked = true;
            this.cbPreviousColdCallThreeBet.CheckState = System.Windows.Forms.CheckState.Checked;
            this.cbPreviousColdCallThreeBet.Location = new System.Drawing.Point(36, 92);
            this.cbPreviousColdCallThreeBet.Name = "cbPreviousColdCallThreeBet";
            this.cbPreviousColdCallThreeBet.Size = new System.Drawing.Size(95, 17);
            this.cbPreviousColdCallThreeBet.TabIndex = 48;
            this.cbPreviousColdCallThreeBet.Text = "Cold Call 3 Bet";
            this.cbPreviousColdCallThreeBet.UseVisualStyleBackColor = true;
            this.cbPreviousColdCallThreeBet.CheckedChanged += new System.EventHandler(this.AnyCheckChanged);
            // 
            // cbPreviousThreeBetCall
            // 
            this.cbPreviousThreeBetCall.AutoSize = true;
            this.cbPreviousThreeBetCall.Checked = true;
            this.cbPreviousThreeBetCall.CheckState = System.Windows.Forms.CheckState.Checked;
            this.cbPreviousThreeBetCall.Location = new System.Drawing.Point(501, 138);
            this.cbPreviousThreeBetCall.Name = "cbPreviousThreeBetCall";
            this.cbPreviousThreeBetCall.Size = new System.Drawing.Size(112, 17);
            this.cbPreviousThreeBetCall.TabIndex = 47;
            this.cbPreviousThreeBetCall.Text = "3 Bet/Call 4-N Bet";
            this.cbPreviousThreeBetCall.UseVisualStyleBackColor = true;
            this.cbPreviousThreeBetCall.CheckedChanged += new System.EventHandler(this.AnyCheckChanged);
            // 
            // cbPreviousThreeOverBet
            // 
            this.cbPreviousThreeOverBet.AutoSize = true;
            this.cbPreviousThreeOverBet.Checked = true;
            this.cbPreviousThreeOverBet.CheckState = System.Windows.Forms.CheckState.Checked;
            this.cbPreviousThreeOverBet.Location = new System.Drawing.Point(326, 138);
            this.cbPreviousThreeOverBet.Name = "cbPreviousThreeOverBet";
            this.cbPreviousThreeOverBet.Size = new System.Drawing.Size(95, 17);
            this.cbPreviousThreeOverBet.TabIndex = 46;
            this.cbPreviousThreeOverBet.Text = "Oversize 3 Bet";
            this.cbPreviousThreeOverBet.UseVisualStyleBackColor = true;
            this.cbPreviousThreeOverBet.CheckedChanged += new System.EventHandler(this.AnyCheckChanged);
            // 
            // cbPreviousThreeBet
            // 
            this.cbPreviousThreeBet.AutoSize = true;
            this.cbPreviousThreeBet.Checked = true;
            this.cbPreviousThreeBet.CheckState = System.Windows.Forms.CheckState.Checked;
            this.cbPreviousThreeBet.Location = new System.Drawing.Point(177, 138);
            this.cbPreviousThreeBet.Name = "cbPreviousThreeBet";
            this.cbPreviousThreeBet.Size = new System.Drawing.Size(51, 17);
            this.cbPreviousThreeBet.TabIndex = 45;
            this.cbPreviousThreeBet.Text = "3 Bet";
            this.cbPreviousThreeBet.UseVisualStyleBackColor = true;
            this.cbPreviousThreeBet.CheckedChanged += new System.EventHandler(this.AnyCheckChanged);
            // 
            // cbPreviousThreeMinBet
            // 
            this.cbPreviousThreeMinBet.AutoSize = true;
            this.cbPreviousThreeMinBet.Checked = true;
            this.cbPreviousThreeMinBet.CheckState = System.Windows.Forms.CheckState.Checked;
            this.cbPreviousThreeMinBet.Location = new System.Drawing.Point(36, 138);
            this.cbPreviousThreeMinBet.Name = "cbPreviousThreeMinBet";
            this.cbPreviousThreeMinBet.Size = new System.Drawing.Size(71, 17);
            this.cbPreviousThreeMinBet.TabIndex = 44;
            this.cbPreviousThreeMinBet.Text = "Min 3 Bet";
            this.cbPreviousThreeMinBet.UseVisualStyleBackColor = true;
            this.cbPreviousThreeMinBet.CheckedChanged += new System.EventHandler(this.AnyCheckChanged);
            // 
            // cbPreviousCallNBet
            // 
            this.cbPreviousCallNBet.AutoSize = true;
            this.cbPreviousCallNBet.Checked = true;
            this.cbPreviousCallNBet.CheckState = System.Windows.Forms.CheckState.Checked;
            this.cbPreviousCallNBet.Location = new System.Drawing.Point(501, 161);
            this.cbPreviousCallNBet.Name = "cbPreviousCallNBet";
            this.cbPreviousCallNBet.Size = new System.Drawing.Size(81, 17);
            this.cbPreviousCallNBet.TabIndex = 43;
            this.cbPreviousCallNBet.Text = "Call 5-N bet";
            this.cbPreviousCallNBet.UseVisualStyleBackColor = true;
            this.cbPreviousCallNBet.CheckedChanged += new System.EventHandler(this.AnyCheckChanged);
            // 
            // cbPreviousNBet
            // 
            this.cbPreviousNBet.AutoSize = true;
            this.cbPreviousNBet.Checked = true;
            this.cbPreviousNBet.CheckState = System.Windows.Forms.CheckState.Checked;
            this.cbPreviousNBet.Location = new System.Drawing.Point(326, 161);
            this.cbPreviousNBet.Name = "cbPreviousNBet";
            this.cbPreviousNBet.Size = new System.Drawing.Size(61, 17);
            this.cbPreviousNBet.TabIndex = 42;
            this.cbPreviousNBet.Text = "5-N bet";
            this.cbPreviousNBet.UseVisualStyleBackColor = true;
            this.cbPreviousNBet.CheckedChanged += new System.EventHandler(this.AnyCheckChanged);
            // 
            // cbPreviousFourBet
            // 
            this.cbPreviousFourBet.AutoSize = true;
            this.cbPreviousFourBet.Checked = true;
            this.cbPreviousFourBet.CheckState = System.Windows.Forms.CheckState.Checked;
            this.cbPreviousFourBet.Location = new System.Drawing.Point(177, 161);
            this.cbPreviousFourBet.Name = "cbPreviousFourBet";
            this.cbPreviousFourBet.Size = new System.Drawing.Size(79, 17);
            this.cbPreviousFourBet.TabIndex = 41;
            this.cbPreviousFourBet.Text = "Open 4 bet";
            this.cbPreviousFourBet.UseVisualStyleBackColor = true;
            this.cbPreviousFourBet.CheckedChanged += new System.EventHandler(this.AnyCheckChanged);
            // 
            // cbPreviousOpenRaiseFourBet
            // 
            this.cbPreviousOpenRaiseFourBet.AutoSize = true;
            this.cbPreviousOpenRaiseFourBet.Checked = true;
            this.cbPreviousOpenRaiseFourBet.CheckState = System.Windows.Forms.CheckState.Checked;
            this.cbPreviousOpenRaiseFourBet.Location = new System.Drawing.Point(36, 161);
            this.cbPreviousOpenRaiseFourBet.Name = "cbPreviousOpenRaiseFourBet";
            this.cbPreviousOpenRaiseFourBet.Size = new System.Drawing.Size(122, 17);
            this.cbPreviousOpenRaiseFourBet.TabIndex = 40;
            this.cbPreviousOpenRaiseFourBet.Text = "Open Raise/4-N bet";
            this.cbPreviousOpenRaiseFourBet.UseVisualStyleBackColor = true;
            this.cbPreviousOpenRaiseFourBet.CheckedChanged += new System.EventHandler(this.AnyCheckChanged);
            // 
            // cbPreviousOpenRaiseCall
            // 
            this.cbPreviousOpenRaiseCall.AutoSize = true;
            this.cbPreviousOpenRaiseCall.Checked = true;
            this.cbPreviousOpenRaiseCall.CheckState = System.Windows.Forms.CheckState.Checked;
            this.cbPreviousOpenRaiseCall.Location = new System.Drawing.Point(501, 115);
            this.cbPreviousOpenRaiseCall.Name = "cbPreviousOpenRaiseCall";
            this.cbPreviousOpenRaiseCall.Size = new System.Drawing.Size(142, 17);
            this.cbPreviousOpenRaiseCall.TabIndex = 39;
            this.cbPreviousOpenRaiseCall.Text = "Open Raise/Call 3-N bet";
            this.cbPreviousOpenRaiseCall.UseVisualStyleBackColor = true;
            this.cbPreviousOpenRaiseCall.CheckedChanged += new System.EventHandler(this.AnyCheckChanged);
            // 
            // cbPreviousOpenOverBet
            // 
            this.cbPreviousOpenOverBet.AutoSize = true;
            this.cbPreviousOpenOverBet.Checked = true;
            this.cbPreviousOpenOverBet.CheckState = System.Windows.Forms.CheckState.Checked;
            this.cbPreviousOpenOverBet.Location = new System.Drawing.Point(326, 115);
            this.cbPreviousOpenOverBet.Name = "cbPreviousOpenOverBet";
            this.cbPreviousOpenOverBet.Size = new System.Drawing.Size(126, 17);
            this.cbPreviousOpenOverBet.TabIndex = 38;
            this.cbPreviousOpenOverBet.Text = "Open Oversize Raise";
            this.cbPreviousOpenOverBet.UseVisualStyleBackColor = true;
            this.cbPreviousOpenOverBet.CheckedChanged += new System.EventHandler(this.AnyCheckChanged);
            // 
            // cbPreviousOpenRaise
            // 
            this.cbPreviousOpenRaise.AutoSize = true;
            this.cbPreviousOpenRaise.Checked = true;
            this.cbPreviousOpenRaise.CheckState = System.Windows.Forms.CheckState.Checked;
            this.cbPreviousOpenRaise.Location = new System.Drawing.Point(177, 115);
            this.cbPreviousOpenRaise.Name = "cbPreviousOpenRaise";
            this.cbPreviousOpenRaise.Size = new System.Drawing.Size(82, 17);
            this.cbPreviousOpenRaise.TabIndex = 37;
            this.cbPreviousOpenRaise.Text = "Open Raise";
            this.cbPreviousOpenRaise.UseVisualStyleBackColor = true;
            this.cbPreviousOpenRaise.CheckedChanged += new System.EventHandler(this.AnyCheckChanged);
            // 
            // cbPreviousOpenMinRaise
            // 
            this.cbPreviousOpenMinRaise.AutoSize = true;
            this.cbPreviousOpenMinRaise.Checked = true;
            this.cbPreviousOpenMinRaise.CheckState = System.Windows.Forms.CheckState.Checked;
            this.cbPreviousOpenMinRaise.Location = new System.Drawing.Point(36, 115);
            this.cbPreviousOpenMinRaise.Name = "cbPreviousOpenMinRaise";
            this.cbPreviousOpenMinRaise.Size = new System.Drawing.Size(102, 17);
            this.cbPreviousOpenMinRaise.TabIndex = 36;
            this.cbPreviousOpenMinRaise.Text = "Open Min Raise";
            this.cbPreviousOpenMinRaise.UseVisualStyleBackColor = true;
            this.cbPreviousOpenMinRaise.CheckedChanged += new System.EventHandler(this.AnyCheckChanged);
            // 
            // cbPreviousColdCallColdCall
            // 
            this.cbPreviousColdCallColdCall.AutoSize = true;
            this.cbPreviousColdCallColdCall.Checked = true;
            this.cbPreviousColdCallColdCall.CheckState = System.Windows.Forms.CheckState.Checked;
            this.cbPreviousColdCallColdCall.Location = new System.Drawing.Point(501, 69);
            this.cbPreviousColdCallColdCall.Name = "cbPreviousColdCallColdCall";
            this.cbPreviousColdCallColdCall.Size = new System.Drawing.Size(158, 17);
            this.cbPreviousColdCallColdCall.TabIndex = 35;
            this.cbPreviousColdCallColdCall.Text = "Cold Call Raise/Call 3-N Bet";
            this.cbPreviousColdCallColdCall.UseVisualStyleBackColor = true;
            this.cbPreviousColdCallColdCall.CheckedChanged += new System.EventHandler(this.AnyCheckChanged);
            // 
            // cbPreviousColdCallOverbet
            // 
            this.cbPreviousColdCallOverbet.AutoSize = true;
            this.cbPreviousColdCallOverbet.Checked = true;
            this.cbPreviousColdCallOverbet.CheckState = System.Windows.Forms.CheckState.Checked;
            this.cbPreviousColdCallOverbet.Location = new System.Drawing.Point(326, 69);
            this.cbPreviousColdCallOverbet.Name = "cbPreviousColdCallOverbet";
            this.cbPreviousColdCallOverbet.Size = new System.Drawing.Size(170, 17);
            this.cbPreviousColdCallOverbet.TabIndex = 34;
            this.cbPreviousColdCallOverbet.Text = "Cold Call Oversize Open Raise";
            this.cbPreviousColdCallOverbet.UseVisualStyleBackColor = true;
            this.cbPreviousColdCallOverbet.CheckedChanged += new System.EventHandler(this.AnyCheckChanged);
            // 
            // cbPreviousColdCallRaise
            // 
            this.cbPreviousColdCallRaise.AutoSize = true;
            this.cbPreviousColdCallRaise.Checked = true;
            this.cbPreviousColdCallRaise.CheckState = System.Windows.Forms.CheckState.Checked;
            this.cbPreviousColdCallRaise.Location = new System.Drawing.Point(177, 69);
            this.cbPreviousColdCallRaise.Name = "cbPreviousColdCallRaise";
            this.cbPreviousColdCallRaise.Size = new System.Drawing.Size(97, 17);
            this.cbPreviousColdCallRaise.TabIndex = 33;
            this.cbPreviousColdCallRaise.Text = "Cold Call Raise";
            this.cbPreviousColdCallRaise.UseVisualStyleBackColor = true;
            this.cbPreviousColdCallRaise.CheckedChanged += new System.EventHandler(this.AnyCheckChanged);
            // 
            // cbPreviousColdCallMinRaise
            // 
            this.cbPreviousColdCallMinRaise.AutoSize = true;
            this.cbPreviousColdCallMinRaise.Checked = true;
            this.cbPreviousColdCallMinRaise.CheckState = System.Windows.Forms.CheckState.Checked;
            this.cbPreviousColdCallMinRaise.Location = new System.Drawing.Point(36, 69);
            this.cbPreviousColdCallMinRaise.Name = "cbPreviousColdCallMinRaise";
            this.cbPreviousColdCallMinRaise.Size = new System.Drawing.Size(117, 17);
            this.cbPreviousColdCallMinRaise.TabIndex = 32;
            this.cbPreviousColdCallMinRaise.Text = "Cold Call Min Raise";
            this.cbPreviousColdCallMinRaise.UseVisualStyleBackColor = true;
            this.cbPreviousColdCallMinRaise.CheckedChanged += new System.EventHandler(this.AnyCheckChanged);
            // 
            // cbPreviousLimpRaise
            // 
            this.cbPreviousLimpRaise.AutoSize = true;
            this.cbPreviousLimpRaise.Checked = true;
            this.cbPreviousLimpRaise.CheckState = System.Windows.Forms.CheckState.Checked;
            this.cbPreviousLimpRaise.Location = new System.Drawing.Point(326, 46);
            this.cbPreviousLimpRaise.Name = "cbPreviousLimpRaise";
            this.cbPreviousLimpRaise.Size = new System.Drawing.Size(80, 17);
            this.cbPreviousLimpRaise.TabIndex = 31;
            this.cbPreviousLimpRaise.Text = "Limp/Raise";
            this.cbPreviousLimpRaise.UseVisualStyleBackColor = true;
            this.cbPreviousLimpRaise.CheckedChanged += new System.EventHandler(this.AnyCheckChanged);
            // 
            // cbPreviousLimpCall
            // 
            this.cbPreviousLimpCall.AutoSize = true;
            this.cbPreviousLimpCall.Checked = true;
            this.cbPreviousLimpCall.CheckState = System.Windows.Forms.CheckState.Checked;
            this.cbPreviousLimpCall.Location = new System.Drawing.Point(177, 46);
            this.cbPreviousLimpCall.Name = "cbPreviousLimpCall";
            this.cbPreviousLimpCall.Size = new System.Drawing.Size(70, 17);
            this.cbPreviousLimpCall.TabIndex = 30;
            this.cbPreviousLimpCall.Text = "Limp/Call";
            this.cbPreviousLimpCall.UseVisualStyleBackColor = true;
            this.cbPreviousLimpCall.CheckedChanged += new System.EventHandler(this.AnyCheckChanged);
            // 
            // cbPreviousOpenLimp
            // 
            this.cbPreviousOpenLimp.AutoSize = true;
            this.cbPreviousOpenLimp.Checked = true;
            this.cbPreviousOpenLimp.CheckState = System.Windows.Forms.CheckState.Checked;
            this.cbPreviousOpenLimp.Location = new System.Drawing.Point(36, 46);
            this.cbPreviousOpenLimp.Name = "cbPreviousOpenLimp";
            this.cbPreviousOpenLimp.Size = new System.Drawing.Size(77, 17);
            this.cbPreviousOpenLimp.TabIndex = 29;
            this.cbPreviousOpenLimp.Text = "Open Limp";
            this.cbPreviousOpenLimp.UseVisualStyleBackColor = true;
            this.cbPreviousOpenLimp.CheckedChanged += new System.EventHandler(this.AnyCheckChanged);
            // 
            // cbPreviousPostSmallComplete
            // 
            this.cbPreviousPostSmallComplete.AutoSize = true;
            this.cbPreviousPostSmallComplete.Checked = true;
            this.cbPreviousPostSmallComplete.CheckState = System.Windows.Forms.CheckState.Checked;
            this.cbPreviousPostSmallComplete.Location = new System.Drawing.Point(36, 20);
            this.cbPreviousPostSmallComplete.Name = "cbPreviousPostSmallComplete";
            this.cbPreviousPostSmallComplete.Size = new System.Drawing.Size(124, 17);
            this.cbPreviousPostSmallComplete.TabIndex = 28;
            this.cbPreviousPostSmallComplete.Text = "Complete Small Blind";
            this.cbPreviousPostSmallComplete.UseVisualStyleBackColor = true;
            this.cbPreviousPostSmallComplete.CheckedChanged += new System.EventHandler(this.AnyCheckChanged);
            // 
            // tpPreflopActions
            // 
            this.tpPreflopActions.Controls.Add(this.groupBox16);
            this.tpPreflopActions.Controls.Add(this.groupBox6);
            this.tpPreflopActions.Controls.Add(this.cbPostDead);
            this.tpPreflopActions.Controls.Add(this.pictureBox34);
            this.tpPreflopActions.Controls.Add(this.pictureBox33);
            this.tpPreflopActions.Controls.Add(this.pictureBox32);
            this.tpPreflopActions.Controls.Add(this.pictureBox13);
            this.tpPreflopActions.Controls.Add(this.pictureBox12);
            this.tpPreflopActions.Controls.Add(this.pictureBox11);
            this.tpPreflopActions.Controls.Add(this.pictureBox10);
            this.tpPreflopActions.Controls.Add(this.pictureBox9);
            this.tpPreflopActions.Controls.Add(this.cbCheck);
            this.tpPreflopActions.Controls.Add(this.cbColdCallThenFourBet);
            this.tpPreflopActions.Controls.Add(this.label4);
            this.tpPreflopActions.Controls.Add(this.label3);
            this.tpPreflopActions.Controls.Add(this.cbNone);
            this.tpPreflopActions.Controls.Add(this.btnPreflopActionsUncheckAll);
            this.tpPreflopActions.Controls.Add(this.btnPreflopActionsCheckAll);
            this.tpPreflopActions.Controls.Add(this.cbColdCallThreeBet);
            this.tpPreflopActions.Controls.Add(this.cbThreeBetCall);
            this.tpPreflopActions.Controls.Add(this.cbThreeOverBet);
            this.tpPreflopActions.Controls.Add(this.cbThreeBet);
            this.tpPreflopActions.Controls.Add(this.cbThreeMinBet);
            this.tpPreflopActions.Controls.Add(this.cbCallNBet);
            this.tpPreflopActions.Controls.Add(this.cbNBet);
            this.tpPreflopActions.Controls.Add(this.cbFourBet);
            this.tpPreflopActions.Controls.Add(this.cbOpenRaiseFourBet);
            this.tpPreflopActions.Controls.Add(this.cbOpenRaiseCall);
            this.tpPreflopActions.Controls.Add(this.cbOpenOverBet);
            this.tpPreflopActions.Controls.Add(this.cbOpenRaise);
            this.tpPreflopActions.Controls.Add(this.cbOpenMinRaise);
            this.tpPreflopActions.Controls.Add(this.cbColdCallColdCall);
            this.tpPreflopActions.Controls.Add(this.cbColdCallOverbet);
            this.tpPreflopActions.Controls.Add(this.cbColdCallRaise);
            this.tpPreflopActions.Controls.Add(this.cbColdCallMinRaise);
            this.tpPreflopActions.Controls.Add(this.cbLimpRaise);
            this.tpPreflopActions.Controls.Add(this.cbLimpCall);
            this.tpPreflopActions.Controls.Add(this.cbOpenLimp);
            this.tpPreflopActions.Controls.Add(this.cbPostSmallComplete);
            this.tpPreflopActions.Location = new System.Drawing.Point(4, 22);
            this.tpPreflopActions.Name = "tpPreflopActions";
            this.tpPreflopActions.Size = new System.Drawing.Size(723, 591);
            this.tpPreflopActions.TabIndex = 2;
            this.tpPreflopActions.Text = "Actions";
            this.tpPreflopActions.UseVisualStyleBackColor = true;
            // 
            // groupBox16
            // 
            this.groupBox16.Controls.Add(this.txtMaximumOpenRaise);
            this.groupBox16.Controls.Add(this.label47);
            this.groupBox16.Controls.Add(this.txtMinimumOpenRaise);
            this.groupBox16.Controls.Add(this.label48);
            this.groupBox16.Controls.Add(this.pictureBox55);
            this.groupBox16.Controls.Add(this.cbManualOpenRaise);
            this.groupBox16.Location = new System.Drawing.Point(355, 16);
            this.groupBox16.Name = "groupBox16";
            this.groupBox16.Size = new System.Drawing.Size(352, 47);
            this.groupBox16.TabIndex = 228;
            this.groupBox16.TabStop = false;
            // 
            // txtMaximumOpenRaise
            // 
            this.txtMaximumOpenRaise.Location = new System.Drawing.Point(277, 17);
            this.txtMaximumOpenRaise.Name = "txtMaximumOpenRaise";
            this.txtMaximumOpenRaise.Size = new System.Drawing.Size(43, 20);
            this.txtMaximumOpenRaise.TabIndex = 221;
            // 
            // label47
            // 
            this.label47.AutoSize = true;
            this.label47.Location = new System.Drawing.Point(247, 21);
            this.label47.Name = "label47";
            this.label47.Size = new System.Drawing.Size(27, 13);
            this.label47.TabIndex = 220;
            this.label47.Text = "Max";
            // 
            // txtMinimumOpenRaise
            // 
            this.txtMinimumOpenRaise.Location = new System.Drawing.Point(177, 17);
            this.txtMinimumOpenRaise.Name = "txtMinimumOpenRaise";
            this.txtMinimumOpenRaise.Size = new System.Drawing.Size(43, 20);
            this.txtMinimumOpenRaise.TabIndex = 219;
            // 
            // label48
            // 
            this.label48.AutoSize = true;
            this.label48.Location = new System.Drawing.Point(147, 21);
            this.label48.Name = "label48";
            this.label48.Size = new System.Drawing.Size(24, 13);
            this.label48.TabIndex = 218;
            this.label48.Text = "Min";
            // 
            // pictureBox55
            // 
            this.pictureBox55.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox55.Image")));
            this.pictureBox55.Location = new System.Drawing.Point(327, 19);
            this.pictureBox55.Name = "pictureBox55";
            this.pictureBox55.Size = new System.Drawing.Size(19, 16);
            this.pictureBox55.TabIndex = 217;
            this.pictureBox55.TabStop = false;
            this.toolTip1.SetToolTip(this.pictureBox55, "Use this to set a very specific open raise.  This is set in big blinds");
            // 
            // cbManualOpenRaise
            // 
            this.cbManualOpenRaise.AutoSize = true;
            this.cbManualOpenRaise.Location = new System.Drawing.Point(6, 19);
            this.cbManualOpenRaise.Name = "cbManualOpenRaise";
            this.cbManualOpenRaise.Size = new System.Drawing.Size(120, 17);
            this.cbManualOpenRaise.TabIndex = 0;
            this.cbManualOpenRaise.Text = "Manual Open Raise";
            this.cbManualOpenRaise.UseVisualStyleBackColor = true;
            // 
            // groupBox6
            // 
            this.groupBox6.Controls.Add(this.pictureBox40);
            this.groupBox6.Controls.Add(this.cbPreflopExclusive);
            this.groupBox6.Location = new System.Drawing.Point(25, 16);
            this.groupBox6.Name = "groupBox6";
            this.groupBox6.Size = new System.Drawing.Size(296, 47);
            this.groupBox6.TabIndex = 222;
            this.groupBox6.TabStop = false;
            // 
            // pictureBox40
            // 
            this.pictureBox40.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox40.Image")));
            this.pictureBox40.Location = new System.Drawing.Point(259, 19);
            this.pictureBox40.Name = "pictureBox40";
            this.pictureBox40.Size = new System.Drawing.Size(19, 16);
            this.pictureBox40.TabIndex = 217;
            this.pictureBox40.TabStop = false;
            this.toolTip1.SetToolTip(this.pictureBox40, "For example, if you only select open raise and the player open raises then calls" +
                    " a 3 bet, this would not be valid.");
            // 
            // cbPreflopExclusive
            // 
            this.cbPreflopExclusive.AutoSize = true;
            this.cbPreflopExclusive.Location = new System.Drawing.Point(6, 19);
            this.cbPreflopExclusive.Name = "cbPreflopExclusive";
            this.cbPreflopExclusive.Size = new System.Drawing.Size(245, 17);
            this.cbPreflopExclusive.TabIndex = 0;
            this.cbPreflopExclusive.Text = "All pre flop actions performed must be selected";
            this.cbPreflopExclusive.UseVisualStyleBackColor = true;
            // 
            // cbPostDead
            // 
            this.cbPostDead.AutoSize = true;
            this.cbPostDead.Checked = true;
            this.cbPostDead.CheckState = System.Windows.Forms.CheckState.Checked;
            this.cbPostDead.Location = new System.Drawing.Point(319, 92);
            this.cbPostDead.Name = "cbPostDead";
            this.cbPostDead.Size = new System.Drawing.Size(130, 17);
            this.cbPostDead.TabIndex = 221;
            this.cbPostDead.Text = "Post Blind Out of Turn";
            this.cbPostDead.UseVisualStyleBackColor = true;
            // 
            // pictureBox34
            // 
            this.pictureBox34.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox34.Image")));
            this.pictureBox34.Location = new System.Drawing.Point(451, 291);
            this.pictureBox34.Name = "pictureBox34";
            this.pictureBox34.Size = new System.Drawing.Size(19, 16);
            this.pictureBox34.TabIndex = 220;
            this.pictureBox34.TabStop = false;
            this.toolTip1.SetToolTip(this.pictureBox34, "A raise larger than 4x the big blind + 1 big blind per limper");
            // 
            // pictureBox33
            // 
            this.pictureBox33.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox33.Image")));
            this.pictureBox33.Location = new System.Drawing.Point(258, 291);
            this.pictureBox33.Name = "pictureBox33";
            this.pictureBox33.Size = new System.Drawing.Size(19, 16);
            this.pictureBox33.TabIndex = 219;
            this.pictureBox33.TabStop = false;
            this.toolTip1.SetToolTip(this.pictureBox33, "A raise of from 2.1x the big blind to 4x the big blind + 1 blind per limper");
            // 
            // pictureBox32
            // 
            this.pictureBox32.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox32.Image")));
            this.pictureBox32.Location = new System.Drawing.Point(134, 291);
            this.pictureBox32.Name = "pictureBox32";
            this.pictureBox32.Size = new System.Drawing.Size(19, 16);
            this.pictureBox32.TabIndex = 218;
            this.pictureBox32.TabStop = false;
            this.toolTip1.SetToolTip(this.pictureBox32, "A raise of 2x the big blind");
            // 
            // pictureBox13
            // 
            this.pictureBox13.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox13.Image")));
            this.pictureBox13.Location = new System.Drawing.Point(288, 240);
            this.pictureBox13.Name = "pictureBox13";
            this.pictureBox13.Size = new System.Drawing.Size(19, 16);
            this.pictureBox13.TabIndex = 216;
            this.pictureBox13.TabStop = false;
            this.toolTip1.SetToolTip(this.pictureBox13, "A player calls an open raise and then a subsequent player reraises.  The original" +
                    " caller responds by 4 betting");
            // 
            // pictureBox12
            // 
            this.pictureBox12.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox12.Image")));
            this.pictureBox12.Location = new System.Drawing.Point(263, 411);
            this.pictureBox12.Name = "pictureBox12";
            this.pictureBox12.Size = new System.Drawing.Size(19, 16);
            this.pictureBox12.TabIndex = 215;
            this.pictureBox12.TabStop = false;
            this.toolTip1.SetToolTip(this.pictureBox12, "A raise and a reraise occurred prior to this player acting and the player cold 4 " +
                    "bet over them");
            // 
            // pictureBox11
            // 
            this.pictureBox11.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox11.Image")));
            this.pictureBox11.Location = new System.Drawing.Point(395, 411);
            this.pictureBox11.Name = "pictureBox11";
            this.pictureBox11.Size = new System.Drawing.Size(19, 16);
            this.pictureBox11.TabIndex = 214;
            this.pictureBox11.TabStop = false;
            this.toolTip1.SetToolTip(this.pictureBox11, "Raise a 4 bet or a 5 bet etc...");
            // 
            // pictureBox10
            // 
            this.pictureBox10.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox10.Image")));
            this.pictureBox10.Location = new System.Drawing.Point(593, 412);
            this.pictureBox10.Name = "pictureBox10";
            this.pictureBox10.Size = new System.Drawing.Size(19, 16);
            this.pictureBox10.TabIndex = 213;
            this.pictureBox10.TabStop = false;
            this.toolTip1.SetToolTip(this.pictureBox10, "Call any bet larger than a 4 bet");
            // 
            // pictureBox9
            // 
            this.pictureBox9.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox9.Image")));
            this.pictureBox9.Location = new System.Drawing.Point(649, 291);
            this.pictureBox9.Name = "pictureBox9";
            this.pictureBox9.Size = new System.Drawing.Size(19, 16);
            this.pictureBox9.TabIndex = 212;
            this.pictureBox9.TabStop = false;
            this.toolTip1.SetToolTip(this.pictureBox9, "Raise then call a 3 bet");
            // 
            // cbCheck
            // 
            this.cbCheck.AutoSize = true;
            this.cbCheck.Checked = true;
            this.cbCheck.CheckState = System.Windows.Forms.CheckState.Checked;
            this.cbCheck.Location = new System.Drawing.Point(170, 92);
            this.cbCheck.Name = "cbCheck";
            this.cbCheck.Size = new System.Drawing.Size(101, 17);
            this.cbCheck.TabIndex = 211;
            this.cbCheck.Text = "Check Big Blind";
            this.cbCheck.UseVisualStyleBackColor = true;
            this.cbCheck.CheckedChanged += new System.EventHandler(this.AnyCheckChanged);
            // 
            // cbColdCallThenFourBet
            // 
            this.cbColdCallThenFourBet.AutoSize = true;
            this.cbColdCallThenFourBet.Checked = true;
            this.cbColdCallThenFourBet.CheckState = System.Windows.Forms.CheckState.Checked;
            this.cbColdCallThenFourBet.Location = new System.Drawing.Point(170, 240);
            this.cbColdCallThenFourBet.Name = "cbColdCallThenFourBet";
            this.cbColdCallThenFourBet.Size = new System.Drawing.Size(112, 17);
            this.cbColdCallThenFourBet.TabIndex = 210;
            this.cbColdCallThenFourBet.Text = "Cold Call/Four Bet";
            this.cbColdCallThenFourBet.UseVisualStyleBackColor = true;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(139, 532);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(427, 13);
            this.label4.TabIndex = 209;
            this.label4.Text = "However, if you select fold, the player must have folded pre flop for this actio" +
                "n to be valid.";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(158, 508);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(395, 13);
            this.label3.TabIndex = 208;
            this.label3.Text = "Any of the above checked actions must be true for the pre flop action to be valid" +
                ".  ";
            // 
            // cbNone
            // 
            this.cbNone.AutoSize = true;
            this.cbNone.Location = new System.Drawing.Point(319, 558);
            this.cbNone.Name = "cbNone";
            this.cbNone.Size = new System.Drawing.Size(46, 17);
            this.cbNone.TabIndex = 207;
            this.cbNone.Text = "Fold";
            this.cbNone.UseVisualStyleBackColor = true;
            // 
            // btnPreflopActionsUncheckAll
            // 
            this.btnPreflopActionsUncheckAll.Location = new System.Drawing.Point(593, 86);
            this.btnPreflopActionsUncheckAll.Name = "btnPreflopActionsUncheckAll";
            this.btnPreflopActionsUncheckAll.Size = new System.Drawing.Size(75, 23);
            this.btnPreflopActionsUncheckAll.TabIndex = 206;
            this.btnPreflopActionsUncheckAll.Text = "Unselect All";
            this.btnPreflopActionsUncheckAll.UseVisualStyleBackColor = true;
            this.btnPreflopActionsUncheckAll.Click += new System.EventHandler(this.btnPreflopActionsUncheckAll_Click);
            // 
            // btnPreflopActionsCheckAll
            // 
            this.btnPreflopActionsCheckAll.Location = new System.Drawing.Point(500, 86);
            this.btnPreflopActionsCheckAll.Name = "btnPreflopActionsCheckAll";
            this.btnPreflopActionsCheckAll.Size = new System.Drawing.Size(75, 23);
            this.btnPreflopActionsCheckAll.TabIndex = 205;
            this.btnPreflopActionsCheckAll.Text = "Select All";
            this.btnPreflopActionsCheckAll.UseVisualStyleBackColor = true;
            this.btnPreflopActionsCheckAll.Click += new System.EventHandler(this.btnPreflopActionsCheckAll_Click);
            // 
            // cbColdCallThreeBet
            // 
            this.cbColdCallThreeBet.AutoSize = true;
            this.cbColdCallThreeBet.Checked = true;
            this.cbColdCallThreeBet.CheckState = System.Windows.Forms.CheckState.Checked;
            this.cbColdCallThreeBet.Location = new System.Drawing.Point(29, 240);
            this.cbColdCallThreeBet.Name = "cbColdCallThreeBet";
            this.cbColdCallThreeBet.Size = new System.Drawing.Size(95, 17);
            this.cbColdCallThreeBet.TabIndex = 27;
            this.cbColdCallThreeBet.Text = "Cold Call 3 Bet";
            this.cbColdCallThreeBet.UseVisualStyleBackColor = true;
            this.cbColdCallThreeBet.CheckedChanged += new System.EventHandler(this.AnyCheckChanged);
            // 
            // cbThreeBetCall
            // 
            this.cbThreeBetCall.AutoSize = true;
            this.cbThreeBetCall.Checked = true;
            this.cbThreeBetCall.CheckState = System.Windows.Forms.CheckState.Checked;
            this.cbThreeBetCall.Location = new System.Drawing.Point(494, 349);
            this.cbThreeBetCall.Name = "cbThreeBetCall";
            this.cbThreeBetCall.Size = new System.Drawing.Size(112, 17);
            this.cbThreeBetCall.TabIndex = 26;
            this.cbThreeBetCall.Text = "3 Bet/Call 4-N Bet";
            this.cbThreeBetCall.UseVisualStyleBackColor = true;
            this.cbThreeBetCall.CheckedChanged += new System.EventHandler(this.AnyCheckChanged);
            // 
            // cbThreeOverBet
            // 
            this.cbThreeOverBet.AutoSize = true;
            this.cbThreeOverBet.Checked = true;
            this.cbThreeOverBet.CheckState = System.Windows.Forms.CheckState.Checked;
            this.cbThreeOverBet.Location = new System.Drawing.Point(319, 349);
            this.cbThreeOverBet.Name = "cbThreeOverBet";
            this.cbThreeOverBet.Size = new System.Drawing.Size(95, 17);
            this.cbThreeOverBet.TabIndex = 25;
            this.cbThreeOverBet.Text = "Oversize 3 Bet";
            this.cbThreeOverBet.UseVisualStyleBackColor = true;
            this.cbThreeOverBet.CheckedChanged += new System.EventHandler(this.AnyCheckChanged);
            // 
            // cbThreeBet
            // 
            this.cbThreeBet.AutoSize = true;
            this.cbThreeBet.Checked = true;
            this.cbThreeBet.CheckState = System.Windows.Forms.CheckState.Checked;
            this.cbThreeBet.Location = new System.Drawing.Point(170, 349);
            this.cbThreeBet.Name = "cbThreeBet";
            this.cbThreeBet.Size = new System.Drawing.Size(51, 17);
            this.cbThreeBet.TabIndex = 24;
            this.cbThreeBet.Text = "3 Bet";
            this.cbThreeBet.UseVisualStyleBackColor = true;
            this.cbThreeBet.CheckedChanged += new System.EventHandler(this.AnyCheckChanged);
            // 
            // cbThreeMinBet
            // 
            this.cbThreeMinBet.AutoSize = true;
            this.cbThreeMinBet.Checked = true;
            this.cbThreeMinBet.CheckState = System.Windows.Forms.CheckState.Checked;
            this.cbThreeMinBet.Location = new System.Drawing.Point(29, 349);
            this.cbThreeMinBet.Name = "cbThreeMinBet";
            this.cbThreeMinBet.Size = new System.Drawing.Size(71, 17);
            this.cbThreeMinBet.TabIndex = 23;
            this.cbThreeMinBet.Text = "Min 3 Bet";
            this.cbThreeMinBet.UseVisualStyleBackColor = true;
            this.cbThreeMinBet.CheckedChanged += new System.EventHandler(this.AnyCheckChanged);
            // 
            // cbCallNBet
            // 
            this.cbCallNBet.AutoSize = true;
            this.cbCallNBet.Checked = true;
            this.cbCallNBet.CheckState = System.Windows.Forms.CheckState.Checked;
            this.cbCallNBet.Location = new System.Drawing.Point(494, 411);
            this.cbCallNBet.Name = "cbCallNBet";
            this.cbCallNBet.Size = new System.Drawing.Size(81, 17);
            this.cbCallNBet.TabIndex = 22;
            this.cbCallNBet.Text = "Call 5-N bet";
            this.cbCallNBet.UseVisualStyleBackColor = true;
            this.cbCallNBet.CheckedChanged += new System.EventHandler(this.AnyCheckChanged);
            // 
            // cbNBet
            // 
            this.cbNBet.AutoSize = true;
            this.cbNBet.Checked = true;
            this.cbNBet.CheckState = System.Windows.Forms.CheckState.Checked;
            this.cbNBet.Location = new System.Drawing.Point(319, 411);
            this.cbNBet.Name = "cbNBet";
            this.cbNBet.Size = new System.Drawing.Size(61, 17);
            this.cbNBet.TabIndex = 21;
            this.cbNBet.Text = "5-N bet";
            this.cbNBet.UseVisualStyleBackColor = true;
            this.cbNBet.CheckedChanged += new System.EventHandler(this.AnyCheckChanged);
            // 
            // cbFourBet
            // 
            this.cbFourBet.AutoSize = true;
            this.cbFourBet.Checked = true;
            this.cbFourBet.CheckState = System.Windows.Forms.CheckState.Checked;
            this.cbFourBet.Location = new System.Drawing.Point(170, 411);
            this.cbFourBet.Name = "cbFourBet";
            this.cbFourBet.Size = new System.Drawing.Size(79, 17);
            this.cbFourBet.TabIndex = 20;
            this.cbFourBet.Text = "Open 4 bet";
            this.cbFourBet.UseVisualStyleBackColor = true;
            this.cbFourBet.CheckedChanged += new System.EventHandler(this.AnyCheckChanged);
            // 
            // cbOpenRaiseFourBet
            // 
            this.cbOpenRaiseFourBet.AutoSize = true;
            this.cbOpenRaiseFourBet.Checked = true;
            this.cbOpenRaiseFourBet.CheckState = System.Windows.Forms.CheckState.Checked;
            this.cbOpenRaiseFourBet.Location = new System.Drawing.Point(29, 411);
            this.cbOpenRaiseFourBet.Name = "cbOpenRaiseFourBet";
            this.cbOpenRaiseFourBet.Size = new System.Drawing.Size(122, 17);
            this.cbOpenRaiseFourBet.TabIndex = 19;
            this.cbOpenRaiseFourBet.Text = "Open Raise/4-N bet";
            this.cbOpenRaiseFourBet.UseVisualStyleBackColor = true;
            this.cbOpenRaiseFourBet.CheckedChanged += new System.EventHandler(this.AnyCheckChanged);
            // 
            // cbOpenRaiseCall
            // 
            this.cbOpenRaiseCall.AutoSize = true;
            this.cbOpenRaiseCall.Checked = true;
            this.cbOpenRaiseCall.CheckState = System.Windows.Forms.CheckState.Checked;
            this.cbOpenRaiseCall.Location = new System.Drawing.Point(494, 290);
            this.cbOpenRaiseCall.Name = "cbOpenRaiseCall";
            this.cbOpenRaiseCall.Size = new System.Drawing.Size(142, 17);
            this.cbOpenRaiseCall.TabIndex = 18;
            this.cbOpenRaiseCall.Text = "Open Raise/Call 3-N bet";
            this.cbOpenRaiseCall.UseVisualStyleBackColor = true;
            this.cbOpenRaiseCall.CheckedChanged += new System.EventHandler(this.AnyCheckChanged);
            // 
            // cbOpenOverBet
            // 
            this.cbOpenOverBet.AutoSize = true;
            this.cbOpenOverBet.Checked = true;
            this.cbOpenOverBet.CheckState = System.Windows.Forms.CheckState.Checked;
            this.cbOpenOverBet.Location = new System.Drawing.Point(319, 290);
            this.cbOpenOverBet.Name = "cbOpenOverBet";
            this.cbOpenOverBet.Size = new System.Drawing.Size(126, 17);
            this.cbOpenOverBet.TabIndex = 17;
            this.cbOpenOverBet.Text = "Open Oversize Raise";
            this.cbOpenOverBet.UseVisualStyleBackColor = true;
            this.cbOpenOverBet.CheckedChanged += new System.EventHandler(this.AnyCheckChanged);
            // 
            // cbOpenRaise
            // 
            this.cbOpenRaise.AutoSize = true;
            this.cbOpenRaise.Checked = true;
            this.cbOpenRaise.CheckState = System.Windows.Forms.CheckState.Checked;
            this.cbOpenRaise.Location = new System.Drawing.Point(170, 290);
            this.cbOpenRaise.Name = "cbOpenRaise";
            this.cbOpenRaise.Size = new System.Drawing.Size(82, 17);
            this.cbOpenRaise.TabIndex = 16;
            this.cbOpenRaise.Text = "Open Raise";
            this.cbOpenRaise.UseVisualStyleBackColor = true;
            this.cbOpenRaise.CheckedChanged += new System.EventHandler(this.AnyCheckChanged);
            // 
            // cbOpenMinRaise
            // 
            this.cbOpenMinRaise.AutoSize = true;
            this.cbOpenMinRaise.Checked = true;
            this.cbOpenMinRaise.CheckState = System.Windows.Forms.CheckState.Checked;
            this.cbOpenMinRaise.Location = new System.Drawing.Point(29, 290);
            this.cbOpenMinRaise.Name = "cbOpenMinRaise";
            this.cbOpenMinRaise.Size = new System.Drawing.Size(102, 17);
            this.cbOpenMinRaise.TabIndex = 15;
            this.cbOpenMinRaise.Text = "Open Min Raise";
            this.cbOpenMinRaise.UseVisualStyleBackColor = true;
            this.cbOpenMinRaise.CheckedChanged += new System.EventHandler(this.AnyCheckChanged);
            // 
            // cbColdCallColdCall
            // 
            this.cbColdCallColdCall.AutoSize = true;
            this.cbColdCallColdCall.Checked = true;
            this.cbColdCallColdCall.CheckState = System.Windows.Forms.CheckState.Checked;
            this.cbColdCallColdCall.Location = new System.Drawing.Point(494, 189);
            this.cbColdCallColdCall.Name = "cbColdCallColdCall";
            this.cbColdCallColdCall.Size = new System.Drawing.Size(158, 17);
            this.cbColdCallColdCall.TabIndex = 14;
            this.cbColdCallColdCall.Text = "Cold Call Raise/Call 3-N Bet";
            this.cbColdCallColdCall.UseVisualStyleBackColor = true;
            this.cbColdCallColdCall.CheckedChanged += new System.EventHandler(this.AnyCheckChanged);
            // 
            // cbColdCallOverbet
            // 
            this.cbColdCallOverbet.AutoSize = true;
            this.cbColdCallOverbet.Checked = true;
            this.cbColdCallOverbet.CheckState = System.Windows.Forms.CheckState.Checked;
            this.cbColdCallOverbet.Location = new System.Drawing.Point(319, 189);
            this.cbColdCallOverbet.Name = "cbColdCallOverbet";
            this.cbColdCallOverbet.Size = new System.Drawing.Size(170, 17);
            this.cbColdCallOverbet.TabIndex = 13;
            this.cbColdCallOverbet.Text = "Cold Call Oversize Open Raise";
            this.cbColdCallOverbet.UseVisualStyleBackColor = true;
            this.cbColdCallOverbet.CheckedChanged += new System.EventHandler(this.AnyCheckChanged);
            // 
            // cbColdCallRaise
            // 
            this.cbColdCallRaise.AutoSize = true;
            this.cbColdCallRaise.Checked = true;
            this.cbColdCallRaise.CheckState = System.Windows.Forms.CheckState.Checked;
            this.cbColdCallRaise.Location = new System.Drawing.Point(170, 189);
            this.cbColdCallRaise.Name = "cbColdCallRaise";
            this.cbColdCallRaise.Size = new System.Drawing.Size(97, 17);
            this.cbColdCallRaise.TabIndex = 12;
            this.cbColdCallRaise.Text = "Cold Call Raise";
            this.cbColdCallRaise.UseVisualStyleBackColor = true;
            this.cbColdCallRaise.CheckedChanged += new System.EventHandler(this.AnyCheckChanged);
            // 
            // cbColdCallMinRaise
            // 
            this.cbColdCallMinRaise.AutoSize = true;
            this.cbColdCallMinRaise.Checked = true;
            this.cbColdCallMinRaise.CheckState = System.Windows.Forms.CheckState.Checked;
            this.cbColdCallMinRaise.Location = new System.Drawing.Point(29, 189);
            this.cbColdCallMinRaise.Name = "cbColdCallMinRaise";
            this.cbColdCallMinRaise.Size = new System.Drawing.Size(117, 17);
            this.cbColdCallMinRaise.TabIndex = 11;
            this.cbColdCallMinRaise.Text = "Cold Call Min Raise";
            this.cbColdCallMinRaise.UseVisualStyleBackColor = true;
            this.cbColdCallMinRaise.CheckedChanged += new System.EventHandler(this.AnyCheckChanged);
            // 
            // cbLimpRaise
            // 
            this.cbLimpRaise.AutoSize = true;
            this.cbLimpRaise.Checked = true;
            this.cbLimpRaise.CheckState = System.Windows.Forms.CheckState.Checked;
            this.cbLimpRaise.Location = new System.Drawing.Point(319, 135);
            this.cbLimpRaise.Name = "cbLimpRaise";
            this.cbLimpRaise.Size = new System.Drawing.Size(80, 17);
            this.cbLimpRaise.TabIndex = 10;
            this.cbLimpRaise.Text = "Limp/Raise";
            this.cbLimpRaise.UseVisualStyleBackColor = true;
            this.cbLimpRaise.CheckedChanged += new System.EventHandler(this.AnyCheckChanged);
            // 
            // cbLimpCall
            // 
            this.cbLimpCall.AutoSize = true;
            this.cbLimpCall.Checked = true;
            this.cbLimpCall.CheckState = System.Windows.Forms.CheckState.Checked;
            this.cbLimpCall.Location = new System.Drawing.Point(170, 135);
            this.cbLimpCall.Name = "cbLimpCall";
            this.cbLimpCall.Size = new System.Drawing.Size(70, 17);
            this.cbLimpCall.TabIndex = 9;
            this.cbLimpCall.Text = "Limp/Call";
            this.cbLimpCall.UseVisualStyleBackColor = true;
            this.cbLimpCall.CheckedChanged += new System.EventHandler(this.AnyCheckChanged);
            // 
            // cbOpenLimp
            // 
            this.cbOpenLimp.AutoSize = true;
            this.cbOpenLimp.Checked = true;
            this.cbOpenLimp.CheckState = System.Windows.Forms.CheckState.Checked;
            this.cbOpenLimp.Location = new System.Drawing.Point(29, 135);
            this.cbOpenLimp.Name = "cbOpenLimp";
            this.cbOpenLimp.Size = new System.Drawing.Size(77, 17);
            this.cbOpenLimp.TabIndex = 8;
            this.cbOpenLimp.Text = "Open Limp";
            this.cbOpenLimp.UseVisualStyleBackColor = true;
            this.cbOpenLimp.CheckedChanged += new System.EventHandler(this.AnyCheckChanged);
            // 
            // cbPostSmallComplete
            // 
            this.cbPostSmallComplete.AutoSize = true;
            this.cbPostSmallComplete.Checked = true;
            this.cbPostSmallComplete.CheckState = System.Windows.Forms.CheckState.Checked;
            this.cbPostSmallComplete.Location = new System.Drawing.Point(29, 92);
            this.cbPostSmallComplete.Name = "cbPostSmallComplete";
            this.cbPostSmallComplete.Size = new System.Drawing.Size(124, 17);
            this.cbPostSmallComplete.TabIndex = 0;
            this.cbPostSmallComplete.Text = "Complete Small Blind";
            this.cbPostSmallComplete.UseVisualStyleBackColor = true;
            this.cbPostSmallComplete.CheckedChanged += new System.EventHandler(this.AnyCheckChanged);
            // 
            // tpFlop
            // 
            this.tpFlop.Controls.Add(this.tcFlop);
            this.tpFlop.Location = new System.Drawing.Point(4, 22);
            this.tpFlop.Name = "tpFlop";
        }

        #endregion
    }
}
