using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace AutoRead
{
	public partial class frmScripting : Form
	{
		/// <summary>
		/// Turn filters start checked; checkbox toggles and bet-size edits all raise
		/// AnyCheckChanged.
		/// </summary>
		private void InitializeComponentPart10()
		{
			var resources = new ComponentResourceManager(typeof(frmScripting));
			cbTurnUnderpair.Location = new System.Drawing.Point(15, 62);
			cbTurnUnderpair.Name = "cbTurnUnderpair";
			cbTurnUnderpair.Size = new System.Drawing.Size(163, 17);
			cbTurnUnderpair.TabIndex = 8;
			cbTurnUnderpair.Text = "Pocket Pair Under High Card";
			cbTurnUnderpair.UseVisualStyleBackColor = true;
			cbTurnUnderpair.CheckedChanged += AnyCheckChanged;
			cbTurnTT_Overpair.AutoSize = true;
			cbTurnTT_Overpair.Checked = true;
			cbTurnTT_Overpair.CheckState = System.Windows.Forms.CheckState.Checked;
			cbTurnTT_Overpair.Location = new System.Drawing.Point(609, 19);
			cbTurnTT_Overpair.Name = "cbTurnTT_Overpair";
			cbTurnTT_Overpair.Size = new System.Drawing.Size(83, 17);
			cbTurnTT_Overpair.TabIndex = 7;
			cbTurnTT_Overpair.Text = "TT Overpair";
			cbTurnTT_Overpair.UseVisualStyleBackColor = true;
			cbTurnTT_Overpair.CheckedChanged += AnyCheckChanged;
			cbTurnJJ_Overpair.AutoSize = true;
			cbTurnJJ_Overpair.Checked = true;
			cbTurnJJ_Overpair.CheckState = System.Windows.Forms.CheckState.Checked;
			cbTurnJJ_Overpair.Location = new System.Drawing.Point(505, 19);
			cbTurnJJ_Overpair.Name = "cbTurnJJ_Overpair";
			cbTurnJJ_Overpair.Size = new System.Drawing.Size(79, 17);
			cbTurnJJ_Overpair.TabIndex = 6;
			cbTurnJJ_Overpair.Text = "JJ Overpair";
			cbTurnJJ_Overpair.UseVisualStyleBackColor = true;
			cbTurnJJ_Overpair.CheckedChanged += AnyCheckChanged;
			cbTurnQQ_Overpair.AutoSize = true;
			cbTurnQQ_Overpair.Checked = true;
			cbTurnQQ_Overpair.CheckState = System.Windows.Forms.CheckState.Checked;
			cbTurnQQ_Overpair.Location = new System.Drawing.Point(397, 19);
			cbTurnQQ_Overpair.Name = "cbTurnQQ_Overpair";
			cbTurnQQ_Overpair.Size = new System.Drawing.Size(85, 17);
			cbTurnQQ_Overpair.TabIndex = 5;
			cbTurnQQ_Overpair.Text = "QQ Overpair";
			cbTurnQQ_Overpair.UseVisualStyleBackColor = true;
			cbTurnQQ_Overpair.CheckedChanged += AnyCheckChanged;
			cbTurnKK_Overpair.AutoSize = true;
			cbTurnKK_Overpair.Checked = true;
			cbTurnKK_Overpair.CheckState = System.Windows.Forms.CheckState.Checked;
			cbTurnKK_Overpair.Location = new System.Drawing.Point(291, 19);
			cbTurnKK_Overpair.Name = "cbTurnKK_Overpair";
			cbTurnKK_Overpair.Size = new System.Drawing.Size(83, 17);
			cbTurnKK_Overpair.TabIndex = 4;
			cbTurnKK_Overpair.Text = "KK Overpair";
			cbTurnKK_Overpair.UseVisualStyleBackColor = true;
			cbTurnKK_Overpair.CheckedChanged += AnyCheckChanged;
			cbTurnAA_Overpair.AutoSize = true;
			cbTurnAA_Overpair.Checked = true;
			cbTurnAA_Overpair.CheckState = System.Windows.Forms.CheckState.Checked;
			cbTurnAA_Overpair.Location = new System.Drawing.Point(185, 19);
			cbTurnAA_Overpair.Name = "cbTurnAA_Overpair";
			cbTurnAA_Overpair.Size = new System.Drawing.Size(100, 17);
			cbTurnAA_Overpair.TabIndex = 3;
			cbTurnAA_Overpair.Text = "AA Unimproved";
			cbTurnAA_Overpair.UseVisualStyleBackColor = true;
			cbTurnAA_Overpair.CheckedChanged += AnyCheckChanged;
			cbTurnMiddlePair.AutoSize = true;
			cbTurnMiddlePair.Checked = true;
			cbTurnMiddlePair.CheckState = System.Windows.Forms.CheckState.Checked;
			cbTurnMiddlePair.Location = new System.Drawing.Point(101, 19);
			cbTurnMiddlePair.Name = "cbTurnMiddlePair";
			cbTurnMiddlePair.Size = new System.Drawing.Size(78, 17);
			cbTurnMiddlePair.TabIndex = 2;
			cbTurnMiddlePair.Text = "Middle Pair";
			cbTurnMiddlePair.UseVisualStyleBackColor = true;
			cbTurnMiddlePair.CheckedChanged += AnyCheckChanged;
			cbTurnBottomPair.AutoSize = true;
			cbTurnBottomPair.Checked = true;
			cbTurnBottomPair.CheckState = System.Windows.Forms.CheckState.Checked;
			cbTurnBottomPair.Location = new System.Drawing.Point(15, 19);
			cbTurnBottomPair.Name = "cbTurnBottomPair";
			cbTurnBottomPair.Size = new System.Drawing.Size(80, 17);
			cbTurnBottomPair.TabIndex = 1;
			cbTurnBottomPair.Text = "Bottom Pair";
			cbTurnBottomPair.UseVisualStyleBackColor = true;
			cbTurnBottomPair.CheckedChanged += AnyCheckChanged;
			cbTurnNothing.AutoSize = true;
			cbTurnNothing.Checked = true;
			cbTurnNothing.CheckState = System.Windows.Forms.CheckState.Checked;
			cbTurnNothing.Location = new System.Drawing.Point(21, 6);
			cbTurnNothing.Name = "cbTurnNothing";
			cbTurnNothing.Size = new System.Drawing.Size(63, 17);
			cbTurnNothing.TabIndex = 0;
			cbTurnNothing.Text = "Nothing";
			cbTurnNothing.UseVisualStyleBackColor = true;
			// 
			// tpTurnPreviousActions
			// 
			tpTurnPreviousActions.Controls.Add(pictureBox53);
			tpTurnPreviousActions.Controls.Add(cbPreviousTurnHero);
			tpTurnPreviousActions.Controls.Add(gbPreviousTurnAction);
			tpTurnPreviousActions.Controls.Add(gbTurnPreviousStackSize);
			tpTurnPreviousActions.Controls.Add(groupBox8);
			tpTurnPreviousActions.Controls.Add(gbTurnColorReads);
			tpTurnPreviousActions.Controls.Add(btnSaveNewTurnPreviousAction);
			tpTurnPreviousActions.Controls.Add(btnSaveTurnPreviousAction);
			tpTurnPreviousActions.Location = new System.Drawing.Point(4, 22);
			tpTurnPreviousActions.Name = "tpTurnPreviousActions";
			tpTurnPreviousActions.Size = new System.Drawing.Size(729, 597);
			tpTurnPreviousActions.TabIndex = 3;
			tpTurnPreviousActions.Text = "Previous Actions";
			tpTurnPreviousActions.UseVisualStyleBackColor = true;
			// 
			// pictureBox53
			// 
			pictureBox53.Image = ((Image)(resources.GetObject("pictureBox53.Image")));
			pictureBox53.Location = new System.Drawing.Point(640, 158);
			pictureBox53.Name = "pictureBox53";
			pictureBox53.Size = new System.Drawing.Size(19, 16);
			pictureBox53.TabIndex = 38;
			pictureBox53.TabStop = false;
			toolTip1.SetToolTip(pictureBox53, "The HERO is the player to whom cards were dealt face\r\nup at the beginning of the" +
				" hand");
			// 
			// cbPreviousTurnHero
			// 
			cbPreviousTurnHero.AutoSize = true;
			cbPreviousTurnHero.Location = new System.Drawing.Point(423, 158);
			cbPreviousTurnHero.Name = "cbPreviousTurnHero";
			cbPreviousTurnHero.Size = new System.Drawing.Size(220, 17);
			cbPreviousTurnHero.TabIndex = 37;
			cbPreviousTurnHero.Text = "Action had to be performed by the HERO";
			cbPreviousTurnHero.UseVisualStyleBackColor = true;
			// 
			// gbPreviousTurnAction
			// 
			gbPreviousTurnAction.Controls.Add(pnlPreviousTurnAction);
			gbPreviousTurnAction.Location = new System.Drawing.Point(19, 361);
			gbPreviousTurnAction.Name = "gbPreviousTurnAction";
			gbPreviousTurnAction.Size = new System.Drawing.Size(707, 199);
			gbPreviousTurnAction.TabIndex = 16;
			gbPreviousTurnAction.TabStop = false;
			gbPreviousTurnAction.Text = "Action";
			// 
			// pnlPreviousTurnAction
			// 
			pnlPreviousTurnAction.AutoScroll = true;
			pnlPreviousTurnAction.Controls.Add(btnUnselectAllPreviousTurnActions);
			pnlPreviousTurnAction.Controls.Add(btnSelectAllPreviousTurnActions);
			pnlPreviousTurnAction.Location = new System.Drawing.Point(7, 20);
			pnlPreviousTurnAction.Name = "pnlPreviousTurnAction";
			pnlPreviousTurnAction.Size = new System.Drawing.Size(694, 173);
			pnlPreviousTurnAction.TabIndex = 0;
			// 
			// btnUnselectAllPreviousTurnActions
			// 
			btnUnselectAllPreviousTurnActions.Location = new System.Drawing.Point(590, 14);
			btnUnselectAllPreviousTurnActions.Name = "btnUnselectAllPreviousTurnActions";
			btnUnselectAllPreviousTurnActions.Size = new System.Drawing.Size(75, 23);
			btnUnselectAllPreviousTurnActions.TabIndex = 210;
			btnUnselectAllPreviousTurnActions.Text = "Unselect All";
			btnUnselectAllPreviousTurnActions.UseVisualStyleBackColor = true;
			btnUnselectAllPreviousTurnActions.Click += new System.EventHandler(btnUnselectAllPreviousTurnActions_Click);
			// 
			// btnSelectAllPreviousTurnActions
			// 
			btnSelectAllPreviousTurnActions.Location = new System.Drawing.Point(497, 14);
			btnSelectAllPreviousTurnActions.Name = "btnSelectAllPreviousTurnActions";
			btnSelectAllPreviousTurnActions.Size = new System.Drawing.Size(75, 23);
			btnSelectAllPreviousTurnActions.TabIndex = 209;
			btnSelectAllPreviousTurnActions.Text = "Select All";
			btnSelectAllPreviousTurnActions.UseVisualStyleBackColor = true;
			btnSelectAllPreviousTurnActions.Click += new System.EventHandler(btnSelectAllPreviousTurnActions_Click);
			// 
			// gbTurnPreviousStackSize
			// 
			gbTurnPreviousStackSize.Controls.Add(cbTurnPreviousMidStack);
			gbTurnPreviousStackSize.Controls.Add(cbTurnPreviousDeepStack);
			gbTurnPreviousStackSize.Controls.Add(cbTurnPreviousShorter);
			gbTurnPreviousStackSize.Controls.Add(cbTurnPreviousFullStack);
			gbTurnPreviousStackSize.Controls.Add(cbTurnPreviousMediumStack);
			gbTurnPreviousStackSize.Controls.Add(cbTurnPreviousShortStack);
			gbTurnPreviousStackSize.Controls.Add(cbTurnPreviousVeryShort);
			gbTurnPreviousStackSize.Controls.Add(cbTurnPreviousTiny);
			gbTurnPreviousStackSize.Controls.Add(cbTurnPreviousMicro);
			gbTurnPreviousStackSize.Location = new System.Drawing.Point(423, 26);
			gbTurnPreviousStackSize.Name = "gbTurnPreviousStackSize";
			gbTurnPreviousStackSize.Size = new System.Drawing.Size(279, 116);
			gbTurnPreviousStackSize.TabIndex = 28;
			gbTurnPreviousStackSize.TabStop = false;
			gbTurnPreviousStackSize.Text = "Stack Size in Big Blinds";
			// 
			// cbTurnPreviousMidStack
			// 
			cbTurnPreviousMidStack.AutoSize = true;
			cbTurnPreviousMidStack.Checked = true;
			cbTurnPreviousMidStack.CheckState = System.Windows.Forms.CheckState.Checked;
			cbTurnPreviousMidStack.Location = new System.Drawing.Point(67, 60);
			cbTurnPreviousMidStack.Name = "cbTurnPreviousMidStack";
			cbTurnPreviousMidStack.Size = new System.Drawing.Size(53, 17);
			cbTurnPreviousMidStack.TabIndex = 8;
			cbTurnPreviousMidStack.Text = "31-45";
			cbTurnPreviousMidStack.UseVisualStyleBackColor = true;
			cbTurnPreviousMidStack.CheckedChanged += AnyCheckChanged;
			// 
			// cbTurnPreviousDeepStack
			// 
			cbTurnPreviousDeepStack.AutoSize = true;
			cbTurnPreviousDeepStack.Checked = true;
			cbTurnPreviousDeepStack.CheckState = System.Windows.Forms.CheckState.Checked;
			cbTurnPreviousDeepStack.Location = new System.Drawing.Point(95, 83);
			cbTurnPreviousDeepStack.Name = "cbTurnPreviousDeepStack";
			cbTurnPreviousDeepStack.Size = new System.Drawing.Size(50, 17);
			cbTurnPreviousDeepStack.TabIndex = 7;
			cbTurnPreviousDeepStack.Text = "120+";
			cbTurnPreviousDeepStack.UseVisualStyleBackColor = true;
			cbTurnPreviousDeepStack.CheckedChanged += AnyCheckChanged;
			// 
			// cbTurnPreviousShorter
			// 
			cbTurnPreviousShorter.AutoSize = true;
			cbTurnPreviousShorter.Checked = true;
			cbTurnPreviousShorter.CheckState = System.Windows.Forms.CheckState.Checked;
			cbTurnPreviousShorter.Location = new System.Drawing.Point(180, 30);
			cbTurnPreviousShorter.Name = "cbTurnPreviousShorter";
			cbTurnPreviousShorter.Size = new System.Drawing.Size(53, 17);
			cbTurnPreviousShorter.TabIndex = 6;
			cbTurnPreviousShorter.Text = "13-19";
			cbTurnPreviousShorter.UseVisualStyleBackColor = true;
			cbTurnPreviousShorter.CheckedChanged += AnyCheckChanged;
			// 
			// cbTurnPreviousFullStack
			// 
			cbTurnPreviousFullStack.AutoSize = true;
			cbTurnPreviousFullStack.Checked = true;
			cbTurnPreviousFullStack.CheckState = System.Windows.Forms.CheckState.Checked;
			cbTurnPreviousFullStack.Location = new System.Drawing.Point(180, 60);
			cbTurnPreviousFullStack.Name = "cbTurnPreviousFullStack";
			cbTurnPreviousFullStack.Size = new System.Drawing.Size(59, 17);
			cbTurnPreviousFullStack.TabIndex = 5;
			cbTurnPreviousFullStack.Text = "91-120";
			cbTurnPreviousFullStack.UseVisualStyleBackColor = true;
			cbTurnPreviousFullStack.CheckedChanged += AnyCheckChanged;
			// 
			// cbTurnPreviousMediumStack
			// 
			cbTurnPreviousMediumStack.AutoSize = true;
			cbTurnPreviousMediumStack.Checked = true;
			cbTurnPreviousMediumStack.CheckState = System.Windows.Forms.CheckState.Checked;
			cbTurnPreviousMediumStack.Location = new System.Drawing.Point(121, 60);
			cbTurnPreviousMediumStack.Name = "cbTurnPreviousMediumStack";
			cbTurnPreviousMediumStack.Size = new System.Drawing.Size(53, 17);
			cbTurnPreviousMediumStack.TabIndex = 4;
			cbTurnPreviousMediumStack.Text = "46-90";
			cbTurnPreviousMediumStack.UseVisualStyleBackColor = true;
			cbTurnPreviousMediumStack.CheckedChanged += AnyCheckChanged;
			// 
			// cbTurnPreviousShortStack
			// 
			cbTurnPreviousShortStack.AutoSize = true;
			cbTurnPreviousShortStack.Checked = true;
			cbTurnPreviousShortStack.CheckState = System.Windows.Forms.CheckState.Checked;
			cbTurnPreviousShortStack.Location = new System.Drawing.Point(8, 60);
			cbTurnPreviousShortStack.Name = "cbTurnPreviousShortStack";
			cbTurnPreviousShortStack.Size = new System.Drawing.Size(53, 17);
			cbTurnPreviousShortStack.TabIndex = 3;
			cbTurnPreviousShortStack.Text = "20-30";
			cbTurnPreviousShortStack.UseVisualStyleBackColor = true;
			cbTurnPreviousShortStack.CheckedChanged += AnyCheckChanged;
			// 
			// cbTurnPreviousVeryShort
			// 
			cbTurnPreviousVeryShort.AutoSize = true;
			cbTurnPreviousVeryShort.Checked = true;
			cbTurnPreviousVeryShort.CheckState = System.Windows.Forms.CheckState.Checked;
			cbTurnPreviousVeryShort.Location = new System.Drawing.Point(121, 30);
			cbTurnPreviousVeryShort.Name = "cbTurnPreviousVeryShort";
			cbTurnPreviousVeryShort.Size = new System.Drawing.Size(47, 17);
			cbTurnPreviousVeryShort.TabIndex = 2;
			cbTurnPreviousVeryShort.Text = "9-12";
			cbTurnPreviousVeryShort.UseVisualStyleBackColor = true;
			cbTurnPreviousVeryShort.CheckedChanged += AnyCheckChanged;
			// 
			// cbTurnPreviousTiny
			// 
			cbTurnPreviousTiny.AutoSize = true;
			cbTurnPreviousTiny.Checked = true;
			cbTurnPreviousTiny.CheckState = System.Windows.Forms.CheckState.Checked;
			cbTurnPreviousTiny.Location = new System.Drawing.Point(67, 30);
			cbTurnPreviousTiny.Name = "cbTurnPreviousTiny";
			cbTurnPreviousTiny.Size = new System.Drawing.Size(41, 17);
			cbTurnPreviousTiny.TabIndex = 1;
			cbTurnPreviousTiny.Text = "6-8";
			cbTurnPreviousTiny.UseVisualStyleBackColor = true;
			cbTurnPreviousTiny.CheckedChanged += AnyCheckChanged;
			// 
			// cbTurnPreviousMicro
			// 
			cbTurnPreviousMicro.AutoSize = true;
			cbTurnPreviousMicro.Checked = true;
			cbTurnPreviousMicro.CheckState = System.Windows.Forms.CheckState.Checked;
			cbTurnPreviousMicro.Location = new System.Drawing.Point(6, 30);
			cbTurnPreviousMicro.Name = "cbTurnPreviousMicro";
			cbTurnPreviousMicro.Size = new System.Drawing.Size(41, 17);
			cbTurnPreviousMicro.TabIndex = 0;
			cbTurnPreviousMicro.Text = "1-5";
			cbTurnPreviousMicro.UseVisualStyleBackColor = true;
			cbTurnPreviousMicro.CheckedChanged += AnyCheckChanged;
			// 
			// groupBox8
			// 
			groupBox8.BackColor = System.Drawing.Color.LightGray;
			groupBox8.Controls.Add(label20);
			groupBox8.Controls.Add(btnTurnDeletePreviousAction);
			groupBox8.Controls.Add(txtTurnPreviousDescription);
			groupBox8.Controls.Add(lvTurnPreviousActions);
			groupBox8.Location = new System.Drawing.Point(19, 10);
			groupBox8.Name = "groupBox8";
			groupBox8.Size = new System.Drawing.Size(372, 190);
			groupBox8.TabIndex = 27;
			groupBox8.TabStop = false;
			groupBox8.Text = "Actions";
			// 
			// label20
			// 
			label20.AutoSize = true;
			label20.Location = new System.Drawing.Point(40, 16);
			label20.Name = "label20";
			label20.Size = new System.Drawing.Size(60, 13);
			label20.TabIndex = 4;
			label20.Text = "Description";
			// 
			// btnTurnDeletePreviousAction
			// 
			btnTurnDeletePreviousAction.Location = new System.Drawing.Point(304, 78);
			btnTurnDeletePreviousAction.Name = "btnTurnDeletePreviousAction";
			btnTurnDeletePreviousAction.Size = new System.Drawing.Size(61, 23);
			btnTurnDeletePreviousAction.TabIndex = 12;
			btnTurnDeletePreviousAction.Text = "Delete";
			btnTurnDeletePreviousAction.UseVisualStyleBackColor = true;
			btnTurnDeletePreviousAction.Click += new System.EventHandler(btnTurnDeletePreviousAction_Click);
			// 
			// txtTurnPreviousDescription
			// 
			txtTurnPreviousDescription.Location = new System.Drawing.Point(108, 13);
			txtTurnPreviousDescription.Name = "txtTurnPreviousDescription";
			txtTurnPreviousDescription.Size = new System.Drawing.Size(171, 20);
			txtTurnPreviousDescription.TabIndex = 5;
			// 
			// lvTurnPreviousActions
			// 
			lvTurnPreviousActions.Columns.AddRange(new ColumnHeader[] {
            columnHeader4});
			lvTurnPreviousActions.FullRowSelect = true;
			lvTurnPreviousActions.HideSelection = false;
			lvTurnPreviousActions.Location = new System.Drawing.Point(22, 39);
			lvTurnPreviousActions.MultiSelect = false;
			lvTurnPreviousActions.Name = "lvTurnPreviousActions";
			lvTurnPreviousActions.Size = new System.Drawing.Size(276, 135);
			lvTurnPreviousActions.TabIndex = 11;
			lvTurnPreviousActions.UseCompatibleStateImageBehavior = false;
			lvTurnPreviousActions.View = System.Windows.Forms.View.Details;
			lvTurnPreviousActions.ItemSelectionChanged += new System.Windows.Forms.ListViewItemSelectionChangedEventHandler(lvTurnPreviousActions_ItemSelectionChanged);
			lvTurnPreviousActions.MouseUp += new System.Windows.Forms.MouseEventHandler(lvTurnPreviousActions_MouseUp);
			// 
			// columnHeader4
			// 
			columnHeader4.Text = "Previous Actions";
			columnHeader4.Width = 272;
			// 
			// gbTurnColorReads
			// 
			gbTurnColorReads.Location = new System.Drawing.Point(21, 204);
			gbTurnColorReads.Name = "gbTurnColorReads";
			gbTurnColorReads.Size = new System.Drawing.Size(449, 151);
			gbTurnColorReads.TabIndex = 26;
			gbTurnColorReads.TabStop = false;
			gbTurnColorReads.Text = "Color Read";
			// 
			// btnSaveNewTurnPreviousAction
			// 
			btnSaveNewTurnPreviousAction.Location = new System.Drawing.Point(636, 563);
			btnSaveNewTurnPreviousAction.Name = "btnSaveNewTurnPreviousAction";
			btnSaveNewTurnPreviousAction.Size = new System.Drawing.Size(75, 23);
			btnSaveNewTurnPreviousAction.TabIndex = 25;
			btnSaveNewTurnPreviousAction.Text = "Save New";
			btnSaveNewTurnPreviousAction.UseVisualStyleBackColor = true;
			btnSaveNewTurnPreviousAction.Click += new System.EventHandler(btnSaveNewTurnPreviousAction_Click);
			// 
			// btnSaveTurnPreviousAction
			// 
			btnSaveTurnPreviousAction.Location = new System.Drawing.Point(343, 563);
			btnSaveTurnPreviousAction.Name = "btnSaveTurnPreviousAction";
			btnSaveTurnPreviousAction.Size = new System.Drawing.Size(75, 23);
			btnSaveTurnPreviousAction.TabIndex = 24;
			btnSaveTurnPreviousAction.Text = "Save";
			btnSaveTurnPreviousAction.UseVisualStyleBackColor = true;
			btnSaveTurnPreviousAction.Click += new System.EventHandler(btnSaveTurnPreviousAction_Click);
			// 
			// tpTurnActions
			// 
			tpTurnActions.Controls.Add(groupBox12);
			tpTurnActions.Controls.Add(groupBox9);
			tpTurnActions.Controls.Add(button1);
			tpTurnActions.Controls.Add(label10);
			tpTurnActions.Controls.Add(label11);
			tpTurnActions.Controls.Add(cbTurnNone);
			tpTurnActions.Controls.Add(btnUnselectAllTurnActions);
			tpTurnActions.Controls.Add(btnSelectAllTurnActions);
			tpTurnActions.Controls.Add(cbTurnMinBetRaise);
			tpTurnActions.Controls.Add(cbTurnMinBetCall);
			tpTurnActions.Controls.Add(cbTurnMediumBetRaise);
			tpTurnActions.Controls.Add(cbTurnMediumBetCall);
			tpTurnActions.Controls.Add(cbTurnPotBetRaise);
			tpTurnActions.Controls.Add(cbTurnPotBetCall);
			tpTurnActions.Controls.Add(cbTurnRaiseNOverBet);
			tpTurnActions.Controls.Add(cbTurnRaiseNPotBet);
			tpTurnActions.Controls.Add(cbTurnRaiseNMediumBet);
			tpTurnActions.Controls.Add(cbTurnRaiseNSmallBet);
			tpTurnActions.Controls.Add(cbTurnRaiseNMinBet);
			tpTurnActions.Controls.Add(cbTurnCallNOverBet);
			tpTurnActions.Controls.Add(cbTurnCallNPotBet);
			tpTurnActions.Controls.Add(cbTurnCallNMediumBet);
			tpTurnActions.Controls.Add(cbTurnCallNSmallBet);
			tpTurnActions.Controls.Add(cbTurnCallNMinBet);
			tpTurnActions.Controls.Add(cbTurnOverRaiseOverBet);
			tpTurnActions.Controls.Add(cbTurnOverRaisePotBet);
			tpTurnActions.Controls.Add(cbTurnOverRaiseMediumBet);
			tpTurnActions.Controls.Add(cbTurnOverRaiseSmallBet);
			tpTurnActions.Controls.Add(cbTurnOverRaiseMinBet);
			tpTurnActions.Controls.Add(cbTurnPotRaiseOverBet);
			tpTurnActions.Controls.Add(cbTurnPotRaisePotBet);
			tpTurnActions.Controls.Add(cbTurnPotRaiseMediumBet);
			tpTurnActions.Controls.Add(cbTurnPotRaiseSmallBet);
			tpTurnActions.Controls.Add(cbTurnPotRaiseMinBet);
			tpTurnActions.Controls.Add(cbTurnMediumRaiseOverBet);
			tpTurnActions.Controls.Add(cbTurnMediumRaisePotBet);
			tpTurnActions.Controls.Add(cbTurnMediumRaiseMediumBet);
			tpTurnActions.Controls.Add(cbTurnMediumRaiseSmallBet);
			tpTurnActions.Controls.Add(cbTurnMediumRaiseMinBet);
			tpTurnActions.Controls.Add(cbTurnSmallRaiseOverBet);
			tpTurnActions.Controls.Add(cbTurnSmallRaisePotBet);
			tpTurnActions.Controls.Add(cbTurnSmallRaiseMediumBet);
			tpTurnActions.Controls.Add(cbTurnSmallRaiseSmallBet);
			tpTurnActions.Controls.Add(cbTurnSmallRaiseMinBet);
			tpTurnActions.Controls.Add(cbTurnMinRaiseOverBet);
			tpTurnActions.Controls.Add(cbTurnMinRaisePotBet);
			tpTurnActions.Controls.Add(cbTurnMinRaiseMediumBet);
			tpTurnActions.Controls.Add(cbTurnMinRaiseSmallBet);
			tpTurnActions.Controls.Add(cbTurnMinRaiseMinBet);
			tpTurnActions.Controls.Add(cbTurnCallOverBet);
			tpTurnActions.Controls.Add(cbTurnCallPotBet);
			tpTurnActions.Controls.Add(cbTurnCallMediumBet);
			tpTurnActions.Controls.Add(cbTurnCallSmallBet);
			tpTurnActions.Controls.Add(cbTurnCallMinBet);
			tpTurnActions.Controls.Add(cbTurnCheckNRaise);
			tpTurnActions.Controls.Add(cbTurnCheckOverRaise);
			tpTurnActions.Controls.Add(cbTurnCheckPotRaise);
			tpTurnActions.Controls.Add(cbTurnCheckMinRaise);
			tpTurnActions.Controls.Add(cbTurnCheckCallNBet);
			tpTurnActions.Controls.Add(cbTurnCheckCallOverBet);
			tpTurnActions.Controls.Add(cbTurnCheckCallPotBet);
			tpTurnActions.Controls.Add(cbTurnCheckCallMediumBet);
			tpTurnActions.Controls.Add(cbTurnCheckCallSmallBet);
			tpTurnActions.Controls.Add(cbTurnCheckCallMinBet);
			tpTurnActions.Controls.Add(cbTurnOverBet);
			tpTurnActions.Controls.Add(cbTurnPotBet);
			tpTurnActions.Controls.Add(cbTurnMediumBet);
			tpTurnActions.Controls.Add(cbTurnSmallBet);
			tpTurnActions.Controls.Add(cbTurnMinBet);
			tpTurnActions.Controls.Add(cbTurnCheck);
			tpTurnActions.Location = new System.Drawing.Point(4, 22);
			tpTurnActions.Name = "tpTurnActions";
			tpTurnActions.Padding = new System.Windows.Forms.Padding(3);
			tpTurnActions.Size = new System.Drawing.Size(729, 597);
			tpTurnActions.TabIndex = 1;
			tpTurnActions.Text = "Actions";
			tpTurnActions.UseVisualStyleBackColor = true;
			tpTurnActions.Click += new System.EventHandler(tpTurnActions_Click);
			// 
			// groupBox12
			// 
			groupBox12.Controls.Add(txtMaximumTurnBet);
			groupBox12.Controls.Add(label33);
			groupBox12.Controls.Add(txtMinimumTurnBet);
			groupBox12.Controls.Add(label34);
			groupBox12.Controls.Add(pictureBox45);
			groupBox12.Controls.Add(cbManualTurnBet);
			groupBox12.Location = new System.Drawing.Point(363, 16);
			groupBox12.Name = "groupBox12";
			groupBox12.Size = new System.Drawing.Size(352, 47);
			groupBox12.TabIndex = 228;
			groupBox12.TabStop = false;
			// 
			// txtMaximumTurnBet
			// 
			txtMaximumTurnBet.Location = new System.Drawing.Point(222, 17);
			txtMaximumTurnBet.Name = "txtMaximumTurnBet";
			txtMaximumTurnBet.Size = new System.Drawing.Size(43, 20);
			txtMaximumTurnBet.TabIndex = 221;
			txtMaximumTurnBet.TextChanged += new System.EventHandler(AnyCheckChanged);
			// 
			// label33
			// 
			label33.AutoSize = true;
			label33.Location = new System.Drawing.Point(192, 21);
			label33.Name = "label33";
			label33.Size = new System.Drawing.Size(27, 13);
			label33.TabIndex = 220;
			label33.Text = "Max";
			// 
			// txtMinimumTurnBet
			// 
			txtMinimumTurnBet.Location = new System.Drawing.Point(122, 17);
			txtMinimumTurnBet.Name = "txtMinimumTurnBet";
			txtMinimumTurnBet.Size = new System.Drawing.Size(43, 20);
			txtMinimumTurnBet.TabIndex = 219;
			txtMinimumTurnBet.TextChanged += new System.EventHandler(AnyCheckChanged);
			// 
			// label34
			// 
			label34.AutoSize = true;
			label34.Location = new System.Drawing.Point(92, 21);
			label34.Name = "label34";
			label34.Size = new System.Drawing.Size(24, 13);
			label34.TabIndex = 218;
			label34.Text = "Min";
			// 
			// pictureBox45
			// 
			pictureBox45.Image = ((Image)(resources.GetObject("pictureBox45.Image")));
			pictureBox45.Location = new System.Drawing.Point(327, 19);
			pictureBox45.Name = "pictureBox45";
			pictureBox45.Size = new System.Drawing.Size(19, 16);
			pictureBox45.TabIndex = 217;
			pictureBox45.TabStop = false;
			toolTip1.SetToolTip(pictureBox45, "Use this to set a very specific bet size relative to the pot size.  Each value is" +
				" a percentage of the pot size");
			// 
			// cbManualTurnBet
			// 
			cbManualTurnBet.AutoSize = true;
			cbManualTurnBet.Location = new System.Drawing.Point(6, 19);
			cbManualTurnBet.Name = "cbManualTurnBet";
			cbManualTurnBet.Size = new System.Drawing.Size(80, 17);
			cbManualTurnBet.TabIndex = 0;
			cbManualTurnBet.Text = "Manual Bet";
			cbManualTurnBet.UseVisualStyleBackColor = true;
			cbManualTurnBet.CheckedChanged += new System.EventHandler(AnyCheckChanged);
			// 
			// groupBox9
			// 
			groupBox9.Controls.Add(pictureBox42);
			groupBox9.Controls.Add(cbTurnActionsExclusive);
			groupBox9.Location = new System.Drawing.Point(19, 16);
			groupBox9.Name = "groupBox9";
			groupBox9.Size = new System.Drawing.Size(296, 47);
			groupBox9.TabIndex = 227;
			groupBox9.TabStop = false;
			// 
			// pictureBox42
			// 
			pictureBox42.Image = ((Image)(resources.GetObject("pictureBox42.Image")));
			pictureBox42.Location = new System.Drawing.Point(259, 19);
			pictureBox42.Name = "pictureBox42";
			pictureBox42.Size = new System.Drawing.Size(19, 16);
			pictureBox42.TabIndex = 217;
			pictureBox42.TabStop = false;
			toolTip1.SetToolTip(pictureBox42, "For example, if you select this and only select bet and the player bets then cal" +
				"ls a raise, this would not be valid.");
			// 
			// cbTurnActionsExclusive
			// 
			cbTurnActionsExclusive.AutoSize = true;
			cbTurnActionsExclusive.Location = new System.Drawing.Point(6, 19);
			cbTurnActionsExclusive.Name = "cbTurnActionsExclusive";
			cbTurnActionsExclusive.Size = new System.Drawing.Size(228, 17);
			cbTurnActionsExclusive.TabIndex = 0;
			cbTurnActionsExclusive.Text = "All turn actions performed must be selected";
			cbTurnActionsExclusive.UseVisualStyleBackColor = true;
			// 
			// button1
			// 
			button1.Location = new System.Drawing.Point(389, 73);
			button1.Name = "button1";
			button1.Size = new System.Drawing.Size(112, 23);
			button1.TabIndex = 226;
			button1.Text = "Select All Raises";
			button1.UseVisualStyleBackColor = true;
			button1.Click += new System.EventHandler(button1_Click);
			// 
			// label10
			// 
			label10.AutoSize = true;
			label10.Location = new System.Drawing.Point(165, 535);
			label10.Name = "label10";
			label10.Size = new System.Drawing.Size(410, 13);
			label10.TabIndex = 216;
			label10.Text = "However, if you select fold, the player must have folded turn for this action to " +
    "be valid.";
			// 
			// label11
			// 
			label11.AutoSize = true;
			label11.Location = new System.Drawing.Point(184, 518);
			label11.Name = "label11";
			label11.Size = new System.Drawing.Size(378, 13);
			label11.TabIndex = 215;
			label11.Text = "Any of the above checked actions must be true for the turn action to be valid.  ";
			// 
			// cbTurnNone
			// 
			cbTurnNone.AutoSize = true;
			cbTurnNone.Location = new System.Drawing.Point(347, 561);
			cbTurnNone.Name = "cbTurnNone";
			cbTurnNone.Size = new System.Drawing.Size(46, 17);
			cbTurnNone.TabIndex = 214;
			cbTurnNone.Text = "Fold";
			cbTurnNone.UseVisualStyleBackColor = true;
			cbTurnNone.CheckedChanged += AnyCheckChanged;
			// 
			// btnUnselectAllTurnActions
			// 
			btnUnselectAllTurnActions.Location = new System.Drawing.Point(640, 73);
			btnUnselectAllTurnActions.Name = "btnUnselectAllTurnActions";
			btnUnselectAllTurnActions.Size = new System.Drawing.Size(75, 23);
			btnUnselectAllTurnActions.TabIndex = 212;
			btnUnselectAllTurnActions.Text = "Unselect All";
			btnUnselectAllTurnActions.UseVisualStyleBackColor = true;
			btnUnselectAllTurnActions.Click += new System.EventHandler(btnUnselectAllTurnActions_Click);
			// 
			// btnSelectAllTurnActions
			// 
			btnSelectAllTurnActions.Location = new System.Drawing.Point(532, 73);
			btnSelectAllTurnActions.Name = "btnSelectAllTurnActions";
			btnSelectAllTurnActions.Size = new System.Drawing.Size(75, 23);
			btnSelectAllTurnActions.TabIndex = 211;
			btnSelectAllTurnActions.Text = "Select All";
			btnSelectAllTurnActions.UseVisualStyleBackColor = true;
			btnSelectAllTurnActions.Click += new System.EventHandler(btnSelectAllTurnActions_Click);
			// 
			// cbTurnMinBetRaise
			// 
			cbTurnMinBetRaise.AutoSize = true;
			cbTurnMinBetRaise.Checked = true;
			cbTurnMinBetRaise.CheckState = System.Windows.Forms.CheckState.Checked;
			cbTurnMinBetRaise.Location = new System.Drawing.Point(152, 492);
			cbTurnMinBetRaise.Name = "cbTurnMinBetRaise";
			cbTurnMinBetRaise.Size = new System.Drawing.Size(114, 17);
			cbTurnMinBetRaise.TabIndex = 95;
			cbTurnMinBetRaise.Text = "Min Bet/3-N Raise";
			cbTurnMinBetRaise.UseVisualStyleBackColor = true;
			cbTurnMinBetRaise.CheckedChanged += new System.EventHandler(AnyCheckChanged);
			// 
			// cbTurnMinBetCall
			// 
			cbTurnMinBetCall.AutoSize = true;
			cbTurnMinBetCall.Checked = true;
			cbTurnMinBetCall.CheckState = System.Windows.Forms.CheckState.Checked;
			cbTurnMinBetCall.Location = new System.Drawing.Point(19, 492);
			cbTurnMinBetCall.Name = "cbTurnMinBetCall";
			cbTurnMinBetCall.Size = new System.Drawing.Size(84, 17);
			cbTurnMinBetCall.TabIndex = 94;
			cbTurnMinBetCall.Text = "Min Bet/Call";
			cbTurnMinBetCall.UseVisualStyleBackColor = true;
			cbTurnMinBetCall.CheckedChanged += new System.EventHandler(AnyCheckChanged);
			// 
			// cbTurnMediumBetRaise
			// 
			cbTurnMediumBetRaise.AutoSize = true;
			cbTurnMediumBetRaise.Checked = true;
			cbTurnMediumBetRaise.CheckState = System.Windows.Forms.CheckState.Checked;
			cbTurnMediumBetRaise.Location = new System.Drawing.Point(444, 463);
			cbTurnMediumBetRaise.Name = "cbTurnMediumBetRaise";
			cbTurnMediumBetRaise.Size = new System.Drawing.Size(134, 17);
			cbTurnMediumBetRaise.TabIndex = 93;
			cbTurnMediumBetRaise.Text = "Medium Bet/3-N Raise";
			cbTurnMediumBetRaise.UseVisualStyleBackColor = true;
			cbTurnMediumBetRaise.CheckedChanged += new System.EventHandler(AnyCheckChanged);
			// 
			// cbTurnMediumBetCall
			// 
			cbTurnMediumBetCall.AutoSize = true;
			cbTurnMediumBetCall.Checked = true;
			cbTurnMediumBetCall.CheckState = System.Windows.Forms.CheckState.Checked;
			cbTurnMediumBetCall.Location = new System.Drawing.Point(289, 463);
			cbTurnMediumBetCall.Name = "cbTurnMediumBetCall";
			cbTurnMediumBetCall.Size = new System.Drawing.Size(104, 17);
			cbTurnMediumBetCall.TabIndex = 92;
			cbTurnMediumBetCall.Text = "Medium Bet/Call";
			cbTurnMediumBetCall.UseVisualStyleBackColor = true;
			cbTurnMediumBetCall.CheckedChanged += new System.EventHandler(AnyCheckChanged);
			// 
			// cbTurnPotBetRaise
			// 
			cbTurnPotBetRaise.AutoSize = true;
			cbTurnPotBetRaise.Checked = true;
			cbTurnPotBetRaise.CheckState = System.Windows.Forms.CheckState.Checked;
			cbTurnPotBetRaise.Location = new System.Drawing.Point(152, 463);
			cbTurnPotBetRaise.Name = "cbTurnPotBetRaise";
			cbTurnPotBetRaise.Size = new System.Drawing.Size(113, 17);
			cbTurnPotBetRaise.TabIndex = 91;
			cbTurnPotBetRaise.Text = "Pot Bet/3-N Raise";
			cbTurnPotBetRaise.UseVisualStyleBackColor = true;
			cbTurnPotBetRaise.CheckedChanged += new System.EventHandler(AnyCheckChanged);
			// 
			// cbTurnPotBetCall
			// 
			cbTurnPotBetCall.AutoSize = true;
			cbTurnPotBetCall.Checked = true;
			cbTurnPotBetCall.CheckState = System.Windows.Forms.CheckState.Checked;
			cbTurnPotBetCall.Location = new System.Drawing.Point(19, 463);
			cbTurnPotBetCall.Name = "cbTurnPotBetCall";
			cbTurnPotBetCall.Size = new System.Drawing.Size(83, 17);
			cbTurnPotBetCall.TabIndex = 90;
			cbTurnPotBetCall.Text = "Pot Bet/Call";
			cbTurnPotBetCall.UseVisualStyleBackColor = true;
			cbTurnPotBetCall.CheckedChanged += new System.EventHandler(AnyCheckChanged);
			// 
			// cbTurnRaiseNOverBet
			// 
			cbTurnRaiseNOverBet.AutoSize = true;
			cbTurnRaiseNOverBet.Checked = true;
			cbTurnRaiseNOverBet.CheckState = System.Windows.Forms.CheckState.Checked;
			cbTurnRaiseNOverBet.Location = new System.Drawing.Point(577, 434);
			cbTurnRaiseNOverBet.Name = "cbTurnRaiseNOverBet";
			cbTurnRaiseNOverBet.Size = new System.Drawing.Size(118, 17);
			cbTurnRaiseNOverBet.TabIndex = 89;
			cbTurnRaiseNOverBet.Text = "Raise 2-N Over Bet";
			cbTurnRaiseNOverBet.UseVisualStyleBackColor = true;
			cbTurnRaiseNOverBet.CheckedChanged += new System.EventHandler(AnyCheckChanged);
			// 
			// cbTurnRaiseNPotBet
			// 
			cbTurnRaiseNPotBet.AutoSize = true;
			cbTurnRaiseNPotBet.Checked = true;
			cbTurnRaiseNPotBet.CheckState = System.Windows.Forms.CheckState.Checked;
			cbTurnRaiseNPotBet.Location = new System.Drawing.Point(444, 434);
			cbTurnRaiseNPotBet.Name = "cbTurnRaiseNPotBet";
			cbTurnRaiseNPotBet.Size = new System.Drawing.Size(111, 17);
			cbTurnRaiseNPotBet.TabIndex = 88;
			cbTurnRaiseNPotBet.Text = "Raise 2-N Pot Bet";
			cbTurnRaiseNPotBet.UseVisualStyleBackColor = true;
			cbTurnRaiseNPotBet.CheckedChanged += new System.EventHandler(AnyCheckChanged);
			// 
			// cbTurnRaiseNMediumBet
			// 
			cbTurnRaiseNMediumBet.AutoSize = true;
			cbTurnRaiseNMediumBet.Checked = true;
			cbTurnRaiseNMediumBet.CheckState = System.Windows.Forms.CheckState.Checked;
			cbTurnRaiseNMediumBet.Location = new System.Drawing.Point(289, 434);
			cbTurnRaiseNMediumBet.Name = "cbTurnRaiseNMediumBet";
			cbTurnRaiseNMediumBet.Size = new System.Drawing.Size(132, 17);
			cbTurnRaiseNMediumBet.TabIndex = 87;
			cbTurnRaiseNMediumBet.Text = "Raise 2-N Medium Bet";
			cbTurnRaiseNMediumBet.UseVisualStyleBackColor = true;
			cbTurnRaiseNMediumBet.CheckedChanged += new System.EventHandler(AnyCheckChanged);
			// 
			// cbTurnRaiseNSmallBet
			// 
			cbTurnRaiseNSmallBet.AutoSize = true;
			cbTurnRaiseNSmallBet.Checked = true;
			cbTurnRaiseNSmallBet.CheckState = System.Windows.Forms.CheckState.Checked;
			cbTurnRaiseNSmallBet.Location = new System.Drawing.Point(152, 434);
			cbTurnRaiseNSmallBet.Name = "cbTurnRaiseNSmallBet";
			cbTurnRaiseNSmallBet.Size = new System.Drawing.Size(120, 17);
			cbTurnRaiseNSmallBet.TabIndex = 86;
			cbTurnRaiseNSmallBet.Text = "Raise 2-N Small Bet";
			cbTurnRaiseNSmallBet.UseVisualStyleBackColor = true;
			cbTurnRaiseNSmallBet.CheckedChanged += new System.EventHandler(AnyCheckChanged);
			// 
			// cbTurnRaiseNMinBet
			// 
			cbTurnRaiseNMinBet.AutoSize = true;
			cbTurnRaiseNMinBet.Checked = true;
			cbTurnRaiseNMinBet.CheckState = System.Windows.Forms.CheckState.Checked;
			cbTurnRaiseNMinBet.Location = new System.Drawing.Point(19, 434);
			cbTurnRaiseNMinBet.Name = "cbTurnRaiseNMinBet";
			cbTurnRaiseNMinBet.Size = new System.Drawing.Size(112, 17);
			cbTurnRaiseNMinBet.TabIndex = 85;
			cbTurnRaiseNMinBet.Text = "Raise 2-N Min Bet";
			cbTurnRaiseNMinBet.UseVisualStyleBackColor = true;
			cbTurnRaiseNMinBet.CheckedChanged += new System.EventHandler(AnyCheckChanged);
			// 
			// cbTurnCallNOverBet
			// 
			cbTurnCallNOverBet.AutoSize = true;
			cbTurnCallNOverBet.Checked = true;
			cbTurnCallNOverBet.CheckState = System.Windows.Forms.CheckState.Checked;
			cbTurnCallNOverBet.Location = new System.Drawing.Point(577, 405);
			cbTurnCallNOverBet.Name = "cbTurnCallNOverBet";
			cbTurnCallNOverBet.Size = new System.Drawing.Size(108, 17);
			cbTurnCallNOverBet.TabIndex = 84;
			cbTurnCallNOverBet.Text = "Call 2-N Over Bet";
			cbTurnCallNOverBet.UseVisualStyleBackColor = true;
			cbTurnCallNOverBet.CheckedChanged += new System.EventHandler(AnyCheckChanged);
			// 
			// cbTurnCallNPotBet
			// 
			cbTurnCallNPotBet.AutoSize = true;
			cbTurnCallNPotBet.Checked = true;
			cbTurnCallNPotBet.CheckState = System.Windows.Forms.CheckState.Checked;
			cbTurnCallNPotBet.Location = new System.Drawing.Point(444, 405);
			cbTurnCallNPotBet.Name = "cbTurnCallNPotBet";
			cbTurnCallNPotBet.Size = new System.Drawing.Size(101, 17);
			cbTurnCallNPotBet.TabIndex = 83;
			cbTurnCallNPotBet.Text = "Call 2-N Pot Bet";
			cbTurnCallNPotBet.UseVisualStyleBackColor = true;
			cbTurnCallNPotBet.CheckedChanged += new System.EventHandler(AnyCheckChanged);
			// 
			// cbTurnCallNMediumBet
			// 
			cbTurnCallNMediumBet.AutoSize = true;
			cbTurnCallNMediumBet.Checked = true;
			cbTurnCallNMediumBet.CheckState = System.Windows.Forms.CheckState.Checked;
			cbTurnCallNMediumBet.Location = new System.Drawing.Point(289, 405);
			cbTurnCallNMediumBet.Name = "cbTurnCallNMediumBet";
			cbTurnCallNMediumBet.Size = new System.Drawing.Size(122, 17);
			cbTurnCallNMediumBet.TabIndex = 82;
			cbTurnCallNMediumBet.Text = "Call 2-N Medium Bet";
			cbTurnCallNMediumBet.UseVisualStyleBackColor = true;
			cbTurnCallNMediumBet.CheckedChanged += new System.EventHandler(AnyCheckChanged);
			// 
			// cbTurnCallNSmallBet
			// 
			cbTurnCallNSmallBet.AutoSize = true;
			cbTurnCallNSmallBet.Checked = true;
			cbTurnCallNSmallBet.CheckState = System.Windows.Forms.CheckState.Checked;
			cbTurnCallNSmallBet.Location = new System.Drawing.Point(152, 405);
			cbTurnCallNSmallBet.Name = "cbTurnCallNSmallBet";
			cbTurnCallNSmallBet.Size = new System.Drawing.Size(110, 17);
			cbTurnCallNSmallBet.TabIndex = 81;
			cbTurnCallNSmallBet.Text = "Call 2-N Small Bet";
			cbTurnCallNSmallBet.UseVisualStyleBackColor = true;
			cbTurnCallNSmallBet.CheckedChanged += new System.EventHandler(AnyCheckChanged);
			// 
			// cbTurnCallNMinBet
			// 
			cbTurnCallNMinBet.AutoSize = true;
			cbTurnCallNMinBet.Checked = true;
			cbTurnCallNMinBet.CheckState = System.Windows.Forms.CheckState.Checked;
			cbTurnCallNMinBet.Location = new System.Drawing.Point(19, 405);
			cbTurnCallNMinBet.Name = "cbTurnCallNMinBet";
			cbTurnCallNMinBet.Size = new System.Drawing.Size(102, 17);
			cbTurnCallNMinBet.TabIndex = 80;
			cbTurnCallNMinBet.Text = "Call 2-N Min Bet";
			cbTurnCallNMinBet.UseVisualStyleBackColor = true;
			cbTurnCallNMinBet.CheckedChanged += new System.EventHandler(AnyCheckChanged);
			// 
			// cbTurnOverRaiseOverBet
			// 
			cbTurnOverRaiseOverBet.AutoSize = true;
			cbTurnOverRaiseOverBet.Checked = true;
			cbTurnOverRaiseOverBet.CheckState = System.Windows.Forms.CheckState.Checked;
			cbTurnOverRaiseOverBet.Location = new System.Drawing.Point(577, 376);
			cbTurnOverRaiseOverBet.Name = "cbTurnOverRaiseOverBet";
			cbTurnOverRaiseOverBet.Size = new System.Drawing.Size(124, 17);
			cbTurnOverRaiseOverBet.TabIndex = 79;
			cbTurnOverRaiseOverBet.Text = "Over Raise Over Bet";
			cbTurnOverRaiseOverBet.UseVisualStyleBackColor = true;
			cbTurnOverRaiseOverBet.CheckedChanged += new System.EventHandler(AnyCheckChanged);
			// 
			// cbTurnOverRaisePotBet
			// 
			cbTurnOverRaisePotBet.AutoSize = true;
			cbTurnOverRaisePotBet.Checked = true;
			cbTurnOverRaisePotBet.CheckState = System.Windows.Forms.CheckState.Checked;
			cbTurnOverRaisePotBet.Location = new System.Drawing.Point(444, 376);
			cbTurnOverRaisePotBet.Name = "cbTurnOverRaisePotBet";
			cbTurnOverRaisePotBet.Size = new System.Drawing.Size(117, 17);
			cbTurnOverRaisePotBet.TabIndex = 78;
			cbTurnOverRaisePotBet.Text = "Over Raise Pot Bet";
			cbTurnOverRaisePotBet.UseVisualStyleBackColor = true;
			cbTurnOverRaisePotBet.CheckedChanged += new System.EventHandler(AnyCheckChanged);
			// 
			// cbTurnOverRaiseMediumBet
			// 
			cbTurnOverRaiseMediumBet.AutoSize = true;
			cbTurnOverRaiseMediumBet.Checked = true;
			cbTurnOverRaiseMediumBet.CheckState = System.Windows.Forms.CheckState.Checked;
			cbTurnOverRaiseMediumBet.Location = new System.Drawing.Point(289, 376);
			cbTurnOverRaiseMediumBet.Name = "cbTurnOverRaiseMediumBet";
			cbTurnOverRaiseMediumBet.Size = new System.Drawing.Size(138, 17);
			cbTurnOverRaiseMediumBet.TabIndex = 77;
			cbTurnOverRaiseMediumBet.Text = "Over Raise Medium Bet";
			cbTurnOverRaiseMediumBet.UseVisualStyleBackColor = true;
			cbTurnOverRaiseMediumBet.CheckedChanged += new System.EventHandler(AnyCheckChanged);
			// 
			// cbTurnOverRaiseSmallBet
			// 
			cbTurnOverRaiseSmallBet.AutoSize = true;
			cbTurnOverRaiseSmallBet.Checked = true;
			cbTurnOverRaiseSmallBet.CheckState = System.Windows.Forms.CheckState.Checked;
			cbTurnOverRaiseSmallBet.Location = new System.Drawing.Point(152, 376);
			cbTurnOverRaiseSmallBet.Name = "cbTurnOverRaiseSmallBet";
			cbTurnOverRaiseSmallBet.Size = new System.Drawing.Size(126, 17);
			cbTurnOverRaiseSmallBet.TabIndex = 76;
			cbTurnOverRaiseSmallBet.Text = "Over Raise Small Bet";
			cbTurnOverRaiseSmallBet.UseVisualStyleBackColor = true;
			cbTurnOverRaiseSmallBet.CheckedChanged += new System.EventHandler(AnyCheckChanged);
			// 
			// cbTurnOverRaiseMinBet
			// 
			cbTurnOverRaiseMinBet.AutoSize = true;
			cbTurnOverRaiseMinBet.Checked = true;
			cbTurnOverRaiseMinBet.CheckState = System.Windows.Forms.CheckState.Checked;
			cbTurnOverRaiseMinBet.Location = new System.Drawing.Point(19, 376);
			cbTurnOverRaiseMinBet.Name = "cbTurnOverRaiseMinBet";
			cbTurnOverRaiseMinBet.Size = new System.Drawing.Size(118, 17);
			cbTurnOverRaiseMinBet.TabIndex = 75;
			cbTurnOverRaiseMinBet.Text = "Over Raise Min Bet";
			cbTurnOverRaiseMinBet.UseVisualStyleBackColor = true;
			cbTurnOverRaiseMinBet.CheckedChanged += new System.EventHandler(AnyCheckChanged);
			// 
			// cbTurnPotRaiseOverBet
			// 
			cbTurnPotRaiseOverBet.AutoSize = true;
			cbTurnPotRaiseOverBet.Checked = true;
			cbTurnPotRaiseOverBet.CheckState = System.Windows.Forms.CheckState.Checked;
			cbTurnPotRaiseOverBet.Location = new System.Drawing.Point(577, 347);
			cbTurnPotRaiseOverBet.Name = "cbTurnPotRaiseOverBet";
			cbTurnPotRaiseOverBet.Size = new System.Drawing.Size(117, 17);
			cbTurnPotRaiseOverBet.TabIndex = 74;
			cbTurnPotRaiseOverBet.Text = "Pot Raise Over Bet";
			cbTurnPotRaiseOverBet.UseVisualStyleBackColor = true;
			cbTurnPotRaiseOverBet.CheckedChanged += new System.EventHandler(AnyCheckChanged);
			// 
			// cbTurnPotRaisePotBet
			// 
			cbTurnPotRaisePotBet.AutoSize = true;
			cbTurnPotRaisePotBet.Checked = true;
			cbTurnPotRaisePotBet.CheckState = System.Windows.Forms.CheckState.Checked;
			cbTurnPotRaisePotBet.Location = new System.Drawing.Point(444, 347);
			cbTurnPotRaisePotBet.Name = "cbTurnPotRaisePotBet";
			cbTurnPotRaisePotBet.Size = new System.Drawing.Size(110, 17);
			cbTurnPotRaisePotBet.TabIndex = 73;
			cbTurnPotRaisePotBet.Text = "Pot Raise Pot Bet";
			cbTurnPotRaisePotBet.UseVisualStyleBackColor = true;
			cbTurnPotRaisePotBet.CheckedChanged += new System.EventHandler(AnyCheckChanged);
			// 
			// cbTurnPotRaiseMediumBet
			// 
			cbTurnPotRaiseMediumBet.AutoSize = true;
			cbTurnPotRaiseMediumBet.Checked = true;
			cbTurnPotRaiseMediumBet.CheckState = System.Windows.Forms.CheckState.Checked;
			cbTurnPotRaiseMediumBet.Location = new System.Drawing.Point(289, 347);
			cbTurnPotRaiseMediumBet.Name = "cbTurnPotRaiseMediumBet";
			cbTurnPotRaiseMediumBet.Size = new System.Drawing.Size(131, 17);
			cbTurnPotRaiseMediumBet.TabIndex = 72;
			cbTurnPotRaiseMediumBet.Text = "Pot Raise Medium Bet";
			cbTurnPotRaiseMediumBet.UseVisualStyleBackColor = true;
			cbTurnPotRaiseMediumBet.CheckedChanged += new System.EventHandler(AnyCheckChanged);
			// 
			// cbTurnPotRaiseSmallBet
			// 
			cbTurnPotRaiseSmallBet.AutoSize = true;
			cbTurnPotRaiseSmallBet.Checked = true;
			cbTurnPotRaiseSmallBet.CheckState = System.Windows.Forms.CheckState.Checked;
			cbTurnPotRaiseSmallBet.Location = new System.Drawing.Point(152, 347);
			cbTurnPotRaiseSmallBet.Name = "cbTurnPotRaiseSmallBet";
			cbTurnPotRaiseSmallBet.Size = new System.Drawing.Size(119, 17);
			cbTurnPotRaiseSmallBet.TabIndex = 71;
			cbTurnPotRaiseSmallBet.Text = "Pot Raise Small Bet";
			cbTurnPotRaiseSmallBet.UseVisualStyleBackColor = true;
			cbTurnPotRaiseSmallBet.CheckedChanged += new System.EventHandler(AnyCheckChanged);
			// 
			// cbTurnPotRaiseMinBet
			// 
			cbTurnPotRaiseMinBet.AutoSize = true;
			cbTurnPotRaiseMinBet.Checked = true;
			cbTurnPotRaiseMinBet.CheckState = System.Windows.Forms.CheckState.Checked;
			cbTurnPotRaiseMinBet.Location = new System.Drawing.Point(19, 347);
			cbTurnPotRaiseMinBet.Name = "cbTurnPotRaiseMinBet";
			cbTurnPotRaiseMinBet.Size = new System.Drawing.Size(111, 17);
			cbTurnPotRaiseMinBet.TabIndex = 70;
			cbTurnPotRaiseMinBet.Text = "Pot Raise Min Bet";
			cbTurnPotRaiseMinBet.UseVisualStyleBackColor = true;
			cbTurnPotRaiseMinBet.CheckedChanged += new System.EventHandler(AnyCheckChanged);
			// 
			// cbTurnMediumRaiseOverBet
			// 
			cbTurnMediumRaiseOverBet.AutoSize = true;
			cbTurnMediumRaiseOverBet.Checked = true;
			cbTurnMediumRaiseOverBet.CheckState = System.Windows.Forms.CheckState.Checked;
			cbTurnMediumRaiseOverBet.Location = new System.Drawing.Point(577, 318);
			cbTurnMediumRaiseOverBet.Name = "cbTurnMediumRaiseOverBet";
			cbTurnMediumRaiseOverBet.Size = new System.Drawing.Size(138, 17);
			cbTurnMediumRaiseOverBet.TabIndex = 69;
			cbTurnMediumRaiseOverBet.Text = "Medium Raise Over Bet";
			cbTurnMediumRaiseOverBet.UseVisualStyleBackColor = true;
			cbTurnMediumRaiseOverBet.CheckedChanged += new System.EventHandler(AnyCheckChanged);
			// 
			// cbTurnMediumRaisePotBet
			// 
			cbTurnMediumRaisePotBet.AutoSize = true;
			cbTurnMediumRaisePotBet.Checked = true;
			cbTurnMediumRaisePotBet.CheckState = System.Windows.Forms.CheckState.Checked;
			cbTurnMediumRaisePotBet.Location = new System.Drawing.Point(444, 318);
			cbTurnMediumRaisePotBet.Name = "cbTurnMediumRaisePotBet";
			cbTurnMediumRaisePotBet.Size = new System.Drawing.Size(131, 17);
			cbTurnMediumRaisePotBet.TabIndex = 68;
			cbTurnMediumRaisePotBet.Text = "Medium Raise Pot Bet";
			cbTurnMediumRaisePotBet.UseVisualStyleBackColor = true;
			cbTurnMediumRaisePotBet.CheckedChanged += new System.EventHandler(AnyCheckChanged);
			// 
			// cbTurnMediumRaiseMediumBet
			// 
			cbTurnMediumRaiseMediumBet.AutoSize = true;
			cbTurnMediumRaiseMediumBet.Checked = true;
			cbTurnMediumRaiseMediumBet.CheckState = System.Windows.Forms.CheckState.Checked;
			cbTurnMediumRaiseMediumBet.Location = new System.Drawing.Point(289, 318);
			cbTurnMediumRaiseMediumBet.Name = "cbTurnMediumRaiseMediumBet";
			cbTurnMediumRaiseMediumBet.Size = new System.Drawing.Size(152, 17);
			cbTurnMediumRaiseMediumBet.TabIndex = 67;
			cbTurnMediumRaiseMediumBet.Text = "Medium Raise Medium Bet";
			cbTurnMediumRaiseMediumBet.UseVisualStyleBackColor = true;
			cbTurnMediumRaiseMediumBet.CheckedChanged += new System.EventHandler(AnyCheckChanged);
			// 
			// cbTurnMediumRaiseSmallBet
			// 
			cbTurnMediumRaiseSmallBet.AutoSize = true;
			cbTurnMediumRaiseSmallBet.Checked = true;
			cbTurnMediumRaiseSmallBet.CheckState = System.Windows.Forms.CheckState.Checked;
			cbTurnMediumRaiseSmallBet.Location = new System.Drawing.Point(152, 318);
			cbTurnMediumRaiseSmallBet.Name = "cbTurnMediumRaiseSmallBet";
			cbTurnMediumRaiseSmallBet.Size = new System.Drawing.Size(140, 17);
			cbTurnMediumRaiseSmallBet.TabIndex = 66;
			cbTurnMediumRaiseSmallBet.Text = "Medium Raise Small Bet";
			cbTurnMediumRaiseSmallBet.UseVisualStyleBackColor = true;
			cbTurnMediumRaiseSmallBet.CheckedChanged += new System.EventHandler(AnyCheckChanged);
			// 
			// cbTurnMediumRaiseMinBet
			// 
			cbTurnMediumRaiseMinBet.AutoSize = true;
			cbTurnMediumRaiseMinBet.Checked = true;
			cbTurnMediumRaiseMinBet.CheckState = System.Windows.Forms.CheckState.Checked;
			cbTurnMediumRaiseMinBet.Location = new System.Drawing.Point(19, 318);
			cbTurnMediumRaiseMinBet.Name = "cbTurnMediumRaiseMinBet";
			cbTurnMediumRaiseMinBet.Size = new System.Drawing.Size(132, 17);
			cbTurnMediumRaiseMinBet.TabIndex = 65;
			cbTurnMediumRaiseMinBet.Text = "Medium Raise Min Bet";
			cbTurnMediumRaiseMinBet.UseVisualStyleBackColor = true;
			cbTurnMediumRaiseMinBet.CheckedChanged += new System.EventHandler(AnyCheckChanged);
			// 
			// cbTurnSmallRaiseOverBet
			// 
			cbTurnSmallRaiseOverBet.AutoSize = true;
			cbTurnSmallRaiseOverBet.Checked = true;
			cbTurnSmallRaiseOverBet.CheckState = System.Windows.Forms.CheckState.Checked;
			cbTurnSmallRaiseOverBet.Location = new System.Drawing.Point(577, 289);
			cbTurnSmallRaiseOverBet.Name = "cbTurnSmallRaiseOverBet";
			cbTurnSmallRaiseOverBet.Size = new System.Drawing.Size(126, 17);
			cbTurnSmallRaiseOverBet.TabIndex = 64;
			cbTurnSmallRaiseOverBet.Text = "Small Raise Over Bet";
			cbTurnSmallRaiseOverBet.UseVisualStyleBackColor = true;
			cbTurnSmallRaiseOverBet.CheckedChanged += new System.EventHandler(AnyCheckChanged);
			// 
			// cbTurnSmallRaisePotBet
			// 
			cbTurnSmallRaisePotBet.AutoSize = true;
			cbTurnSmallRaisePotBet.Checked = true;
			cbTurnSmallRaisePotBet.CheckState = System.Windows.Forms.CheckState.Checked;
			cbTurnSmallRaisePotBet.Location = new System.Drawing.Point(444, 289);
			cbTurnSmallRaisePotBet.Name = "cbTurnSmallRaisePotBet";
			cbTurnSmallRaisePotBet.Size = new System.Drawing.Size(119, 17);
			cbTurnSmallRaisePotBet.TabIndex = 63;
			cbTurnSmallRaisePotBet.Text = "Small Raise Pot Bet";
			cbTurnSmallRaisePotBet.UseVisualStyleBackColor = true;
			cbTurnSmallRaisePotBet.CheckedChanged += new System.EventHandler(AnyCheckChanged);
			// 
			// cbTurnSmallRaiseMediumBet
			// 
			cbTurnSmallRaiseMediumBet.AutoSize = true;
			cbTurnSmallRaiseMediumBet.Checked = true;
			cbTurnSmallRaiseMediumBet.CheckState = System.Windows.Forms.CheckState.Checked;
			cbTurnSmallRaiseMediumBet.Location = new System.Drawing.Point(289, 289);
			cbTurnSmallRaiseMediumBet.Name = "cbTurnSmallRaiseMediumBet";
			cbTurnSmallRaiseMediumBet.Size = new System.Drawing.Size(140, 17);
			cbTurnSmallRaiseMediumBet.TabIndex = 62;
			cbTurnSmallRaiseMediumBet.Text = "Small Raise Medium Bet";
			cbTurnSmallRaiseMediumBet.UseVisualStyleBackColor = true;
			cbTurnSmallRaiseMediumBet.CheckedChanged += new System.EventHandler(AnyCheckChanged);
			// 
			// cbTurnSmallRaiseSmallBet
			// 
			cbTurnSmallRaiseSmallBet.AutoSize = true;
			cbTurnSmallRaiseSmallBet.Checked = true;
			cbTurnSmallRaiseSmallBet.CheckState = System.Windows.Forms.CheckState.Checked;
			cbTurnSmallRaiseSmallBet.Location = new System.Drawing.Point(152, 289);
			cbTurnSmallRaiseSmallBet.Name = "cbTurnSmallRaiseSmallBet";
			cbTurnSmallRaiseSmallBet.Size = new System.Drawing.Size(128, 17);
			cbTurnSmallRaiseSmallBet.TabIndex = 61;
			cbTurnSmallRaiseSmallBet.Text = "Small Raise Small Bet";
			cbTurnSmallRaiseSmallBet.UseVisualStyleBackColor = true;
			cbTurnSmallRaiseSmallBet.CheckedChanged += new System.EventHandler(AnyCheckChanged);
			// 
			// cbTurnSmallRaiseMinBet
			// 
			cbTurnSmallRaiseMinBet.AutoSize = true;
			cbTurnSmallRaiseMinBet.Checked = true;
			cbTurnSmallRaiseMinBet.CheckState = System.Windows.Forms.CheckState.Checked;
			cbTurnSmallRaiseMinBet.Location = new System.Drawing.Point(19, 289);
			cbTurnSmallRaiseMinBet.Name = "cbTurnSmallRaiseMinBet";
			cbTurnSmallRaiseMinBet.Size = new System.Drawing.Size(120, 17);
			cbTurnSmallRaiseMinBet.TabIndex = 60;
			cbTurnSmallRaiseMinBet.Text = "Small Raise Min Bet";
			cbTurnSmallRaiseMinBet.UseVisualStyleBackColor = true;
			cbTurnSmallRaiseMinBet.CheckedChanged += new System.EventHandler(AnyCheckChanged);
			// 
			// cbTurnMinRaiseOverBet
			// 
			cbTurnMinRaiseOverBet.AutoSize = true;
			cbTurnMinRaiseOverBet.Checked = true;
			cbTurnMinRaiseOverBet.CheckState = System.Windows.Forms.CheckState.Checked;
			cbTurnMinRaiseOverBet.Location = new System.Drawing.Point(577, 260);
			cbTurnMinRaiseOverBet.Name = "cbTurnMinRaiseOverBet";
			cbTurnMinRaiseOverBet.Size = new System.Drawing.Size(118, 17);
			cbTurnMinRaiseOverBet.TabIndex = 59;
			cbTurnMinRaiseOverBet.Text = "Min Raise Over Bet";
			cbTurnMinRaiseOverBet.UseVisualStyleBackColor = true;
			cbTurnMinRaiseOverBet.CheckedChanged += new System.EventHandler(AnyCheckChanged);
			// 
			// cbTurnMinRaisePotBet
			// 
			cbTurnMinRaisePotBet.AutoSize = true;
			cbTurnMinRaisePotBet.Checked = true;
			cbTurnMinRaisePotBet.CheckState = System.Windows.Forms.CheckState.Checked;
			cbTurnMinRaisePotBet.Location = new System.Drawing.Point(444, 260);
			cbTurnMinRaisePotBet.Name = "cbTurnMinRaisePotBet";
			cbTurnMinRaisePotBet.Size = new System.Drawing.Size(111, 17);
			cbTurnMinRaisePotBet.TabIndex = 58;
			cbTurnMinRaisePotBet.Text = "Min Raise Pot Bet";
		}
	}
}
