using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

namespace AutoRead
{
    public partial class frmScripting : Form
    {
        /// <summary>
        /// Range checkboxes start checked, so every turn range initially includes all hands.
        /// </summary>
        private void InitializeComponentPart9()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmScripting));
            this.gbTurnPosition.Size = new System.Drawing.Size(300, 77);
            this.gbTurnPosition.TabIndex = 5;
            this.gbTurnPosition.TabStop = false;
            this.gbTurnPosition.Text = "Position";
            // 
            // cbTurnIsInPosition
            // 
            this.cbTurnIsInPosition.AutoSize = true;
            this.cbTurnIsInPosition.Checked = true;
            this.cbTurnIsInPosition.CheckState = System.Windows.Forms.CheckState.Checked;
            this.cbTurnIsInPosition.Location = new System.Drawing.Point(22, 32);
            this.cbTurnIsInPosition.Name = "cbTurnIsInPosition";
            this.cbTurnIsInPosition.Size = new System.Drawing.Size(75, 17);
            this.cbTurnIsInPosition.TabIndex = 1;
            this.cbTurnIsInPosition.Text = "In Position";
            this.cbTurnIsInPosition.UseVisualStyleBackColor = true;
            this.cbTurnIsInPosition.CheckedChanged += new System.EventHandler(this.AnyCheckChanged);
            // 
            // cbTurnOutOfPosition
            // 
            this.cbTurnOutOfPosition.AutoSize = true;
            this.cbTurnOutOfPosition.Checked = true;
            this.cbTurnOutOfPosition.CheckState = System.Windows.Forms.CheckState.Checked;
            this.cbTurnOutOfPosition.Location = new System.Drawing.Point(183, 32);
            this.cbTurnOutOfPosition.Name = "cbTurnOutOfPosition";
            this.cbTurnOutOfPosition.Size = new System.Drawing.Size(95, 17);
            this.cbTurnOutOfPosition.TabIndex = 3;
            this.cbTurnOutOfPosition.Text = "Out of Position";
            this.cbTurnOutOfPosition.UseVisualStyleBackColor = true;
            this.cbTurnOutOfPosition.CheckedChanged += new System.EventHandler(this.AnyCheckChanged);
            // 
            // gbTurnSize
            // 
            this.gbTurnSize.Controls.Add(this.cbTurnMultiway);
            this.gbTurnSize.Controls.Add(this.cbTurnHeadsUp);
            this.gbTurnSize.Location = new System.Drawing.Point(202, 12);
            this.gbTurnSize.Name = "gbTurnSize";
            this.gbTurnSize.Size = new System.Drawing.Size(300, 78);
            this.gbTurnSize.TabIndex = 4;
            this.gbTurnSize.TabStop = false;
            this.gbTurnSize.Text = "Players Seeing Turn";
            // 
            // cbTurnMultiway
            // 
            this.cbTurnMultiway.AutoSize = true;
            this.cbTurnMultiway.Checked = true;
            this.cbTurnMultiway.CheckState = System.Windows.Forms.CheckState.Checked;
            this.cbTurnMultiway.Location = new System.Drawing.Point(33, 31);
            this.cbTurnMultiway.Name = "cbTurnMultiway";
            this.cbTurnMultiway.Size = new System.Drawing.Size(67, 17);
            this.cbTurnMultiway.TabIndex = 0;
            this.cbTurnMultiway.Text = "Multiway";
            this.cbTurnMultiway.UseVisualStyleBackColor = true;
            this.cbTurnMultiway.CheckedChanged += new System.EventHandler(this.AnyCheckChanged);
            // 
            // cbTurnHeadsUp
            // 
            this.cbTurnHeadsUp.AutoSize = true;
            this.cbTurnHeadsUp.Checked = true;
            this.cbTurnHeadsUp.CheckState = System.Windows.Forms.CheckState.Checked;
            this.cbTurnHeadsUp.Location = new System.Drawing.Point(194, 31);
            this.cbTurnHeadsUp.Name = "cbTurnHeadsUp";
            this.cbTurnHeadsUp.Size = new System.Drawing.Size(74, 17);
            this.cbTurnHeadsUp.TabIndex = 2;
            this.cbTurnHeadsUp.Text = "Heads Up";
            this.cbTurnHeadsUp.UseVisualStyleBackColor = true;
            this.cbTurnHeadsUp.CheckedChanged += new System.EventHandler(this.AnyCheckChanged);
            // 
            // tpTurnRange
            // 
            this.tpTurnRange.Controls.Add(this.pictureBox57);
            this.tpTurnRange.Controls.Add(this.cbTurnImplicitWeakness);
            this.tpTurnRange.Controls.Add(this.btnUnselectTurnRangeDraws);
            this.tpTurnRange.Controls.Add(this.btnSelectTurnRangeDraws);
            this.tpTurnRange.Controls.Add(this.btnUnselectTurnRangeMade);
            this.tpTurnRange.Controls.Add(this.btnSelectTurnRangeMade);
            this.tpTurnRange.Controls.Add(this.gbTurnTestStrength);
            this.tpTurnRange.Controls.Add(this.gbTurnGeneralStrength);
            this.tpTurnRange.Controls.Add(this.gbTurnDrawingHands);
            this.tpTurnRange.Controls.Add(this.gbTurnMadeHands);
            this.tpTurnRange.Controls.Add(this.cbTurnNothing);
            this.tpTurnRange.Location = new System.Drawing.Point(4, 22);
            this.tpTurnRange.Name = "tpTurnRange";
            this.tpTurnRange.Padding = new System.Windows.Forms.Padding(3);
            this.tpTurnRange.Size = new System.Drawing.Size(729, 597);
            this.tpTurnRange.TabIndex = 0;
            this.tpTurnRange.Text = "Range";
            this.tpTurnRange.UseVisualStyleBackColor = true;
            // 
            // pictureBox57
            // 
            this.pictureBox57.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox57.Image")));
            this.pictureBox57.Location = new System.Drawing.Point(216, 8);
            this.pictureBox57.Name = "pictureBox57";
            this.pictureBox57.Size = new System.Drawing.Size(19, 16);
            this.pictureBox57.TabIndex = 217;
            this.pictureBox57.TabStop = false;
            this.toolTip1.SetToolTip(this.pictureBox57, resources.GetString("pictureBox57.ToolTip"));
            // 
            // cbTurnImplicitWeakness
            // 
            this.cbTurnImplicitWeakness.AutoSize = true;
            this.cbTurnImplicitWeakness.Checked = true;
            this.cbTurnImplicitWeakness.CheckState = System.Windows.Forms.CheckState.Checked;
            this.cbTurnImplicitWeakness.Location = new System.Drawing.Point(107, 8);
            this.cbTurnImplicitWeakness.Name = "cbTurnImplicitWeakness";
            this.cbTurnImplicitWeakness.Size = new System.Drawing.Size(112, 17);
            this.cbTurnImplicitWeakness.TabIndex = 216;
            this.cbTurnImplicitWeakness.Text = "Implicit Weakness";
            this.cbTurnImplicitWeakness.UseVisualStyleBackColor = true;
            // 
            // btnUnselectTurnRangeDraws
            // 
            this.btnUnselectTurnRangeDraws.Location = new System.Drawing.Point(617, 247);
            this.btnUnselectTurnRangeDraws.Name = "btnUnselectTurnRangeDraws";
            this.btnUnselectTurnRangeDraws.Size = new System.Drawing.Size(75, 23);
            this.btnUnselectTurnRangeDraws.TabIndex = 212;
            this.btnUnselectTurnRangeDraws.Text = "Unselect All";
            this.btnUnselectTurnRangeDraws.UseVisualStyleBackColor = true;
            this.btnUnselectTurnRangeDraws.Click += new System.EventHandler(this.btnUnselectTurnRangeDraws_Click);
            // 
            // btnSelectTurnRangeDraws
            // 
            this.btnSelectTurnRangeDraws.Location = new System.Drawing.Point(524, 247);
            this.btnSelectTurnRangeDraws.Name = "btnSelectTurnRangeDraws";
            this.btnSelectTurnRangeDraws.Size = new System.Drawing.Size(75, 23);
            this.btnSelectTurnRangeDraws.TabIndex = 211;
            this.btnSelectTurnRangeDraws.Text = "Select All";
            this.btnSelectTurnRangeDraws.UseVisualStyleBackColor = true;
            this.btnSelectTurnRangeDraws.Click += new System.EventHandler(this.btnSelectTurnRangeDraws_Click);
            // 
            // btnUnselectTurnRangeMade
            // 
            this.btnUnselectTurnRangeMade.Location = new System.Drawing.Point(615, 2);
            this.btnUnselectTurnRangeMade.Name = "btnUnselectTurnRangeMade";
            this.btnUnselectTurnRangeMade.Size = new System.Drawing.Size(75, 23);
            this.btnUnselectTurnRangeMade.TabIndex = 210;
            this.btnUnselectTurnRangeMade.Text = "Unselect All";
            this.btnUnselectTurnRangeMade.UseVisualStyleBackColor = true;
            this.btnUnselectTurnRangeMade.Click += new System.EventHandler(this.btnUnselectTurnRange_Click);
            // 
            // btnSelectTurnRangeMade
            // 
            this.btnSelectTurnRangeMade.Location = new System.Drawing.Point(522, 2);
            this.btnSelectTurnRangeMade.Name = "btnSelectTurnRangeMade";
            this.btnSelectTurnRangeMade.Size = new System.Drawing.Size(75, 23);
            this.btnSelectTurnRangeMade.TabIndex = 209;
            this.btnSelectTurnRangeMade.Text = "Select All";
            this.btnSelectTurnRangeMade.UseVisualStyleBackColor = true;
            this.btnSelectTurnRangeMade.Click += new System.EventHandler(this.btnSelectTurnRange_Click);
            // 
            // gbTurnTestStrength
            // 
            this.gbTurnTestStrength.Controls.Add(this.btnTurnTestStrength);
            this.gbTurnTestStrength.Controls.Add(this.txtTurnTestBoardCards);
            this.gbTurnTestStrength.Controls.Add(this.txtTurnTestHoleCards);
            this.gbTurnTestStrength.Controls.Add(this.lblTurnTestBoardCards);
            this.gbTurnTestStrength.Controls.Add(this.lblTurnTestHoleCards);
            this.gbTurnTestStrength.Location = new System.Drawing.Point(426, 503);
            this.gbTurnTestStrength.Name = "gbTurnTestStrength";
            this.gbTurnTestStrength.Size = new System.Drawing.Size(289, 82);
            this.gbTurnTestStrength.TabIndex = 35;
            this.gbTurnTestStrength.TabStop = false;
            this.gbTurnTestStrength.Text = "Test";
            // 
            // btnTurnTestStrength
            // 
            this.btnTurnTestStrength.Location = new System.Drawing.Point(179, 26);
            this.btnTurnTestStrength.Name = "btnTurnTestStrength";
            this.btnTurnTestStrength.Size = new System.Drawing.Size(75, 23);
            this.btnTurnTestStrength.TabIndex = 35;
            this.btnTurnTestStrength.Text = "Test";
            this.btnTurnTestStrength.UseVisualStyleBackColor = true;
            this.btnTurnTestStrength.Click += new System.EventHandler(this.btnTurnTestStrength_Click);
            // 
            // txtTurnTestBoardCards
            // 
            this.txtTurnTestBoardCards.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtTurnTestBoardCards.Location = new System.Drawing.Point(74, 39);
            this.txtTurnTestBoardCards.Name = "txtTurnTestBoardCards";
            this.txtTurnTestBoardCards.Size = new System.Drawing.Size(99, 20);
            this.txtTurnTestBoardCards.TabIndex = 34;
            // 
            // txtTurnTestHoleCards
            // 
            this.txtTurnTestHoleCards.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtTurnTestHoleCards.Location = new System.Drawing.Point(74, 14);
            this.txtTurnTestHoleCards.Name = "txtTurnTestHoleCards";
            this.txtTurnTestHoleCards.Size = new System.Drawing.Size(60, 20);
            this.txtTurnTestHoleCards.TabIndex = 33;
            // 
            // lblTurnTestBoardCards
            // 
            this.lblTurnTestBoardCards.AutoSize = true;
            this.lblTurnTestBoardCards.Location = new System.Drawing.Point(6, 41);
            this.lblTurnTestBoardCards.Name = "lblTurnTestBoardCards";
            this.lblTurnTestBoardCards.Size = new System.Drawing.Size(68, 13);
            this.lblTurnTestBoardCards.TabIndex = 1;
            this.lblTurnTestBoardCards.Text = "Board Cards:";
            // 
            // lblTurnTestHoleCards
            // 
            this.lblTurnTestHoleCards.AutoSize = true;
            this.lblTurnTestHoleCards.Location = new System.Drawing.Point(6, 16);
            this.lblTurnTestHoleCards.Name = "lblTurnTestHoleCards";
            this.lblTurnTestHoleCards.Size = new System.Drawing.Size(62, 13);
            this.lblTurnTestHoleCards.TabIndex = 0;
            this.lblTurnTestHoleCards.Text = "Hole Cards:";
            // 
            // gbTurnGeneralStrength
            // 
            this.gbTurnGeneralStrength.Controls.Add(this.label43);
            this.gbTurnGeneralStrength.Controls.Add(this.label44);
            this.gbTurnGeneralStrength.Controls.Add(this.txtTurnStrengthMinimum);
            this.gbTurnGeneralStrength.Controls.Add(this.txtTurnStrengthMaximum);
            this.gbTurnGeneralStrength.Controls.Add(this.cbTurnUseGeneralStrength);
            this.gbTurnGeneralStrength.Location = new System.Drawing.Point(6, 503);
            this.gbTurnGeneralStrength.Name = "gbTurnGeneralStrength";
            this.gbTurnGeneralStrength.Size = new System.Drawing.Size(381, 82);
            this.gbTurnGeneralStrength.TabIndex = 34;
            this.gbTurnGeneralStrength.TabStop = false;
            this.gbTurnGeneralStrength.Text = "General Strength";
            // 
            // label43
            // 
            this.label43.AutoSize = true;
            this.label43.Location = new System.Drawing.Point(247, 45);
            this.label43.Name = "label43";
            this.label43.Size = new System.Drawing.Size(51, 13);
            this.label43.TabIndex = 223;
            this.label43.Text = "Maximum";
            // 
            // label44
            // 
            this.label44.AutoSize = true;
            this.label44.Location = new System.Drawing.Point(247, 21);
            this.label44.Name = "label44";
            this.label44.Size = new System.Drawing.Size(48, 13);
            this.label44.TabIndex = 222;
            this.label44.Text = "Minimum";
            // 
            // txtTurnStrengthMinimum
            // 
            this.txtTurnStrengthMinimum.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtTurnStrengthMinimum.Location = new System.Drawing.Point(301, 19);
            this.txtTurnStrengthMinimum.Name = "txtTurnStrengthMinimum";
            this.txtTurnStrengthMinimum.Size = new System.Drawing.Size(60, 20);
            this.txtTurnStrengthMinimum.TabIndex = 221;
            // 
            // txtTurnStrengthMaximum
            // 
            this.txtTurnStrengthMaximum.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtTurnStrengthMaximum.Location = new System.Drawing.Point(301, 45);
            this.txtTurnStrengthMaximum.Name = "txtTurnStrengthMaximum";
            this.txtTurnStrengthMaximum.Size = new System.Drawing.Size(60, 20);
            this.txtTurnStrengthMaximum.TabIndex = 220;
            // 
            // cbTurnUseGeneralStrength
            // 
            this.cbTurnUseGeneralStrength.AutoSize = true;
            this.cbTurnUseGeneralStrength.Location = new System.Drawing.Point(14, 37);
            this.cbTurnUseGeneralStrength.Name = "cbTurnUseGeneralStrength";
            this.cbTurnUseGeneralStrength.Size = new System.Drawing.Size(128, 17);
            this.cbTurnUseGeneralStrength.TabIndex = 29;
            this.cbTurnUseGeneralStrength.Text = "Use General Strength";
            this.cbTurnUseGeneralStrength.UseVisualStyleBackColor = true;
            // 
            // gbTurnDrawingHands
            // 
            this.gbTurnDrawingHands.Controls.Add(this.cbTurnStraightAndFlushDraw);
            this.gbTurnDrawingHands.Controls.Add(this.cbTurnTripsAndComboDraw);
            this.gbTurnDrawingHands.Controls.Add(this.cbTurnTripsAndOESD);
            this.gbTurnDrawingHands.Controls.Add(this.cbTurnTripsAndInsideStraightDraw);
            this.gbTurnDrawingHands.Controls.Add(this.cbTurnTripsAndFlushDraw);
            this.gbTurnDrawingHands.Controls.Add(this.cbTurnTwoPairAndComboDraw);
            this.gbTurnDrawingHands.Controls.Add(this.cbTurnTwoPairAndOESD);
            this.gbTurnDrawingHands.Controls.Add(this.cbTurnTwoPairAndInsideStraightDraw);
            this.gbTurnDrawingHands.Controls.Add(this.cbTurnTwoPairAndFlushDraw);
            this.gbTurnDrawingHands.Controls.Add(this.cbTurnPairAndComboDraw);
            this.gbTurnDrawingHands.Controls.Add(this.cbTurnPairAndOESD);
            this.gbTurnDrawingHands.Controls.Add(this.cbTurnPairAndInsideStraightDraw);
            this.gbTurnDrawingHands.Controls.Add(this.cbTurnPairAndFlushDraw);
            this.gbTurnDrawingHands.Controls.Add(this.cbTurnTopPairAndComboDraw);
            this.gbTurnDrawingHands.Controls.Add(this.cbTurnTopPairAndOESD);
            this.gbTurnDrawingHands.Controls.Add(this.cbTurnTopPairAndInsideStraightDraw);
            this.gbTurnDrawingHands.Controls.Add(this.cbTurnTopPairAndFlushDraw);
            this.gbTurnDrawingHands.Controls.Add(this.cbTurnTwoOversAndComboDraw);
            this.gbTurnDrawingHands.Controls.Add(this.cbTurnTwoOversAndStraightDraw);
            this.gbTurnDrawingHands.Controls.Add(this.cbTurnTwoOversAndFlushDraw);
            this.gbTurnDrawingHands.Controls.Add(this.cbTurnComboDraw);
            this.gbTurnDrawingHands.Controls.Add(this.cbTurnOpenEndedStraightDraw);
            this.gbTurnDrawingHands.Controls.Add(this.cbTurnInsideStraightDraw);
            this.gbTurnDrawingHands.Controls.Add(this.cbTurnNutFlushDraw);
            this.gbTurnDrawingHands.Controls.Add(this.cbTurnHighFlushDraw);
            this.gbTurnDrawingHands.Controls.Add(this.cbTurnMidFlushDraw);
            this.gbTurnDrawingHands.Controls.Add(this.cbTurnLowFlushDraw);
            this.gbTurnDrawingHands.Controls.Add(this.cbTurnKHighTwoOvers);
            this.gbTurnDrawingHands.Controls.Add(this.cbTurnKHighOneOver);
            this.gbTurnDrawingHands.Controls.Add(this.cbTurnAHighTwoOvers);
            this.gbTurnDrawingHands.Controls.Add(this.cbTurnAHighOneOver);
            this.gbTurnDrawingHands.Location = new System.Drawing.Point(6, 276);
            this.gbTurnDrawingHands.Name = "gbTurnDrawingHands";
            this.gbTurnDrawingHands.Size = new System.Drawing.Size(709, 221);
            this.gbTurnDrawingHands.TabIndex = 33;
            this.gbTurnDrawingHands.TabStop = false;
            this.gbTurnDrawingHands.Text = "Drawing Hands";
            // 
            // cbTurnStraightAndFlushDraw
            // 
            this.cbTurnStraightAndFlushDraw.AutoSize = true;
            this.cbTurnStraightAndFlushDraw.Checked = true;
            this.cbTurnStraightAndFlushDraw.CheckState = System.Windows.Forms.CheckState.Checked;
            this.cbTurnStraightAndFlushDraw.Location = new System.Drawing.Point(291, 198);
            this.cbTurnStraightAndFlushDraw.Name = "cbTurnStraightAndFlushDraw";
            this.cbTurnStraightAndFlushDraw.Size = new System.Drawing.Size(150, 17);
            this.cbTurnStraightAndFlushDraw.TabIndex = 32;
            this.cbTurnStraightAndFlushDraw.Text = "Made Straight/Flush Draw";
            this.cbTurnStraightAndFlushDraw.UseVisualStyleBackColor = true;
            this.cbTurnStraightAndFlushDraw.CheckedChanged += new System.EventHandler(this.AnyCheckChanged);
            // 
            // cbTurnTripsAndComboDraw
            // 
            this.cbTurnTripsAndComboDraw.AutoSize = true;
            this.cbTurnTripsAndComboDraw.Checked = true;
            this.cbTurnTripsAndComboDraw.CheckState = System.Windows.Forms.CheckState.Checked;
            this.cbTurnTripsAndComboDraw.Location = new System.Drawing.Point(539, 175);
            this.cbTurnTripsAndComboDraw.Name = "cbTurnTripsAndComboDraw";
            this.cbTurnTripsAndComboDraw.Size = new System.Drawing.Size(115, 17);
            this.cbTurnTripsAndComboDraw.TabIndex = 31;
            this.cbTurnTripsAndComboDraw.Text = "Trips/Combo Draw";
            this.cbTurnTripsAndComboDraw.UseVisualStyleBackColor = true;
            this.cbTurnTripsAndComboDraw.CheckedChanged += new System.EventHandler(this.AnyCheckChanged);
            // 
            // cbTurnTripsAndOESD
            // 
            this.cbTurnTripsAndOESD.AutoSize = true;
            this.cbTurnTripsAndOESD.Checked = true;
            this.cbTurnTripsAndOESD.CheckState = System.Windows.Forms.CheckState.Checked;
            this.cbTurnTripsAndOESD.Location = new System.Drawing.Point(381, 175);
            this.cbTurnTripsAndOESD.Name = "cbTurnTripsAndOESD";
            this.cbTurnTripsAndOESD.Size = new System.Drawing.Size(84, 17);
            this.cbTurnTripsAndOESD.TabIndex = 30;
            this.cbTurnTripsAndOESD.Text = "Trips/OESD";
            this.cbTurnTripsAndOESD.UseVisualStyleBackColor = true;
            this.cbTurnTripsAndOESD.CheckedChanged += new System.EventHandler(this.AnyCheckChanged);
            // 
            // cbTurnTripsAndInsideStraightDraw
            // 
            this.cbTurnTripsAndInsideStraightDraw.AutoSize = true;
            this.cbTurnTripsAndInsideStraightDraw.Checked = true;
            this.cbTurnTripsAndInsideStraightDraw.CheckState = System.Windows.Forms.CheckState.Checked;
            this.cbTurnTripsAndInsideStraightDraw.Location = new System.Drawing.Point(184, 175);
            this.cbTurnTripsAndInsideStraightDraw.Name = "cbTurnTripsAndInsideStraightDraw";
            this.cbTurnTripsAndInsideStraightDraw.Size = new System.Drawing.Size(149, 17);
            this.cbTurnTripsAndInsideStraightDraw.TabIndex = 29;
            this.cbTurnTripsAndInsideStraightDraw.Text = "Trips/Inside Straight Draw";
            this.cbTurnTripsAndInsideStraightDraw.UseVisualStyleBackColor = true;
            this.cbTurnTripsAndInsideStraightDraw.CheckedChanged += new System.EventHandler(this.AnyCheckChanged);
            // 
            // cbTurnTripsAndFlushDraw
            // 
            this.cbTurnTripsAndFlushDraw.AutoSize = true;
            this.cbTurnTripsAndFlushDraw.Checked = true;
            this.cbTurnTripsAndFlushDraw.CheckState = System.Windows.Forms.CheckState.Checked;
            this.cbTurnTripsAndFlushDraw.Location = new System.Drawing.Point(15, 175);
            this.cbTurnTripsAndFlushDraw.Name = "cbTurnTripsAndFlushDraw";
            this.cbTurnTripsAndFlushDraw.Size = new System.Drawing.Size(107, 17);
            this.cbTurnTripsAndFlushDraw.TabIndex = 28;
            this.cbTurnTripsAndFlushDraw.Text = "Trips/Flush Draw";
            this.cbTurnTripsAndFlushDraw.UseVisualStyleBackColor = true;
            this.cbTurnTripsAndFlushDraw.CheckedChanged += new System.EventHandler(this.AnyCheckChanged);
            // 
            // cbTurnTwoPairAndComboDraw
            // 
            this.cbTurnTwoPairAndComboDraw.AutoSize = true;
            this.cbTurnTwoPairAndComboDraw.Checked = true;
            this.cbTurnTwoPairAndComboDraw.CheckState = System.Windows.Forms.CheckState.Checked;
            this.cbTurnTwoPairAndComboDraw.Location = new System.Drawing.Point(539, 152);
            this.cbTurnTwoPairAndComboDraw.Name = "cbTurnTwoPairAndComboDraw";
            this.cbTurnTwoPairAndComboDraw.Size = new System.Drawing.Size(134, 17);
            this.cbTurnTwoPairAndComboDraw.TabIndex = 27;
            this.cbTurnTwoPairAndComboDraw.Text = "Two Pair/Combo Draw";
            this.cbTurnTwoPairAndComboDraw.UseVisualStyleBackColor = true;
            this.cbTurnTwoPairAndComboDraw.CheckedChanged += new System.EventHandler(this.AnyCheckChanged);
            // 
            // cbTurnTwoPairAndOESD
            // 
            this.cbTurnTwoPairAndOESD.AutoSize = true;
            this.cbTurnTwoPairAndOESD.Checked = true;
            this.cbTurnTwoPairAndOESD.CheckState = System.Windows.Forms.CheckState.Checked;
            this.cbTurnTwoPairAndOESD.Location = new System.Drawing.Point(381, 152);
            this.cbTurnTwoPairAndOESD.Name = "cbTurnTwoPairAndOESD";
            this.cbTurnTwoPairAndOESD.Size = new System.Drawing.Size(103, 17);
            this.cbTurnTwoPairAndOESD.TabIndex = 26;
            this.cbTurnTwoPairAndOESD.Text = "Two Pair/OESD";
            this.cbTurnTwoPairAndOESD.UseVisualStyleBackColor = true;
            this.cbTurnTwoPairAndOESD.CheckedChanged += new System.EventHandler(this.AnyCheckChanged);
            // 
            // cbTurnTwoPairAndInsideStraightDraw
            // 
            this.cbTurnTwoPairAndInsideStraightDraw.AutoSize = true;
            this.cbTurnTwoPairAndInsideStraightDraw.Checked = true;
            this.cbTurnTwoPairAndInsideStraightDraw.CheckState = System.Windows.Forms.CheckState.Checked;
            this.cbTurnTwoPairAndInsideStraightDraw.Location = new System.Drawing.Point(184, 152);
            this.cbTurnTwoPairAndInsideStraightDraw.Name = "cbTurnTwoPairAndInsideStraightDraw";
            this.cbTurnTwoPairAndInsideStraightDraw.Size = new System.Drawing.Size(168, 17);
            this.cbTurnTwoPairAndInsideStraightDraw.TabIndex = 25;
            this.cbTurnTwoPairAndInsideStraightDraw.Text = "Two Pair/Inside Straight Draw";
            this.cbTurnTwoPairAndInsideStraightDraw.UseVisualStyleBackColor = true;
            this.cbTurnTwoPairAndInsideStraightDraw.CheckedChanged += new System.EventHandler(this.AnyCheckChanged);
            // 
            // cbTurnTwoPairAndFlushDraw
            // 
            this.cbTurnTwoPairAndFlushDraw.AutoSize = true;
            this.cbTurnTwoPairAndFlushDraw.Checked = true;
            this.cbTurnTwoPairAndFlushDraw.CheckState = System.Windows.Forms.CheckState.Checked;
            this.cbTurnTwoPairAndFlushDraw.Location = new System.Drawing.Point(15, 152);
            this.cbTurnTwoPairAndFlushDraw.Name = "cbTurnTwoPairAndFlushDraw";
            this.cbTurnTwoPairAndFlushDraw.Size = new System.Drawing.Size(126, 17);
            this.cbTurnTwoPairAndFlushDraw.TabIndex = 24;
            this.cbTurnTwoPairAndFlushDraw.Text = "Two Pair/Flush Draw";
            this.cbTurnTwoPairAndFlushDraw.UseVisualStyleBackColor = true;
            this.cbTurnTwoPairAndFlushDraw.CheckedChanged += new System.EventHandler(this.AnyCheckChanged);
            // 
            // cbTurnPairAndComboDraw
            // 
            this.cbTurnPairAndComboDraw.AutoSize = true;
            this.cbTurnPairAndComboDraw.Checked = true;
            this.cbTurnPairAndComboDraw.CheckState = System.Windows.Forms.CheckState.Checked;
            this.cbTurnPairAndComboDraw.Location = new System.Drawing.Point(539, 129);
            this.cbTurnPairAndComboDraw.Name = "cbTurnPairAndComboDraw";
            this.cbTurnPairAndComboDraw.Size = new System.Drawing.Size(110, 17);
            this.cbTurnPairAndComboDraw.TabIndex = 23;
            this.cbTurnPairAndComboDraw.Text = "Pair/Combo Draw";
            this.cbTurnPairAndComboDraw.UseVisualStyleBackColor = true;
            this.cbTurnPairAndComboDraw.CheckedChanged += new System.EventHandler(this.AnyCheckChanged);
            // 
            // cbTurnPairAndOESD
            // 
            this.cbTurnPairAndOESD.AutoSize = true;
            this.cbTurnPairAndOESD.Checked = true;
            this.cbTurnPairAndOESD.CheckState = System.Windows.Forms.CheckState.Checked;
            this.cbTurnPairAndOESD.Location = new System.Drawing.Point(381, 129);
            this.cbTurnPairAndOESD.Name = "cbTurnPairAndOESD";
            this.cbTurnPairAndOESD.Size = new System.Drawing.Size(79, 17);
            this.cbTurnPairAndOESD.TabIndex = 22;
            this.cbTurnPairAndOESD.Text = "Pair/OESD";
            this.cbTurnPairAndOESD.UseVisualStyleBackColor = true;
            this.cbTurnPairAndOESD.CheckedChanged += new System.EventHandler(this.AnyCheckChanged);
            // 
            // cbTurnPairAndInsideStraightDraw
            // 
            this.cbTurnPairAndInsideStraightDraw.AutoSize = true;
            this.cbTurnPairAndInsideStraightDraw.Checked = true;
            this.cbTurnPairAndInsideStraightDraw.CheckState = System.Windows.Forms.CheckState.Checked;
            this.cbTurnPairAndInsideStraightDraw.Location = new System.Drawing.Point(184, 129);
            this.cbTurnPairAndInsideStraightDraw.Name = "cbTurnPairAndInsideStraightDraw";
            this.cbTurnPairAndInsideStraightDraw.Size = new System.Drawing.Size(144, 17);
            this.cbTurnPairAndInsideStraightDraw.TabIndex = 21;
            this.cbTurnPairAndInsideStraightDraw.Text = "Pair/Inside Straight Draw";
            this.cbTurnPairAndInsideStraightDraw.UseVisualStyleBackColor = true;
            this.cbTurnPairAndInsideStraightDraw.CheckedChanged += new System.EventHandler(this.AnyCheckChanged);
            // 
            // cbTurnPairAndFlushDraw
            // 
            this.cbTurnPairAndFlushDraw.AutoSize = true;
            this.cbTurnPairAndFlushDraw.Checked = true;
            this.cbTurnPairAndFlushDraw.CheckState = System.Windows.Forms.CheckState.Checked;
            this.cbTurnPairAndFlushDraw.Location = new System.Drawing.Point(15, 129);
            this.cbTurnPairAndFlushDraw.Name = "cbTurnPairAndFlushDraw";
            this.cbTurnPairAndFlushDraw.Size = new System.Drawing.Size(102, 17);
            this.cbTurnPairAndFlushDraw.TabIndex = 20;
            this.cbTurnPairAndFlushDraw.Text = "Pair/Flush Draw";
            this.cbTurnPairAndFlushDraw.UseVisualStyleBackColor = true;
            this.cbTurnPairAndFlushDraw.CheckedChanged += new System.EventHandler(this.AnyCheckChanged);
            // 
            // cbTurnTopPairAndComboDraw
            // 
            this.cbTurnTopPairAndComboDraw.AutoSize = true;
            this.cbTurnTopPairAndComboDraw.Checked = true;
            this.cbTurnTopPairAndComboDraw.CheckState = System.Windows.Forms.CheckState.Checked;
            this.cbTurnTopPairAndComboDraw.Location = new System.Drawing.Point(539, 106);
            this.cbTurnTopPairAndComboDraw.Name = "cbTurnTopPairAndComboDraw";
            this.cbTurnTopPairAndComboDraw.Size = new System.Drawing.Size(132, 17);
            this.cbTurnTopPairAndComboDraw.TabIndex = 19;
            this.cbTurnTopPairAndComboDraw.Text = "Top Pair/Combo Draw";
            this.cbTurnTopPairAndComboDraw.UseVisualStyleBackColor = true;
            this.cbTurnTopPairAndComboDraw.CheckedChanged += new System.EventHandler(this.AnyCheckChanged);
            // 
            // cbTurnTopPairAndOESD
            // 
            this.cbTurnTopPairAndOESD.AutoSize = true;
            this.cbTurnTopPairAndOESD.Checked = true;
            this.cbTurnTopPairAndOESD.CheckState = System.Windows.Forms.CheckState.Checked;
            this.cbTurnTopPairAndOESD.Location = new System.Drawing.Point(381, 106);
            this.cbTurnTopPairAndOESD.Name = "cbTurnTopPairAndOESD";
            this.cbTurnTopPairAndOESD.Size = new System.Drawing.Size(101, 17);
            this.cbTurnTopPairAndOESD.TabIndex = 18;
            this.cbTurnTopPairAndOESD.Text = "Top Pair/OESD";
            this.cbTurnTopPairAndOESD.UseVisualStyleBackColor = true;
            this.cbTurnTopPairAndOESD.CheckedChanged += new System.EventHandler(this.AnyCheckChanged);
            // 
            // cbTurnTopPairAndInsideStraightDraw
            // 
            this.cbTurnTopPairAndInsideStraightDraw.AutoSize = true;
            this.cbTurnTopPairAndInsideStraightDraw.Checked = true;
            this.cbTurnTopPairAndInsideStraightDraw.CheckState = System.Windows.Forms.CheckState.Checked;
            this.cbTurnTopPairAndInsideStraightDraw.Location = new System.Drawing.Point(184, 106);
            this.cbTurnTopPairAndInsideStraightDraw.Name = "cbTurnTopPairAndInsideStraightDraw";
            this.cbTurnTopPairAndInsideStraightDraw.Size = new System.Drawing.Size(166, 17);
            this.cbTurnTopPairAndInsideStraightDraw.TabIndex = 17;
            this.cbTurnTopPairAndInsideStraightDraw.Text = "Top Pair/Inside Straight Draw";
            this.cbTurnTopPairAndInsideStraightDraw.UseVisualStyleBackColor = true;
            this.cbTurnTopPairAndInsideStraightDraw.CheckedChanged += new System.EventHandler(this.AnyCheckChanged);
            // 
            // cbTurnTopPairAndFlushDraw
            // 
            this.cbTurnTopPairAndFlushDraw.AutoSize = true;
            this.cbTurnTopPairAndFlushDraw.Checked = true;
            this.cbTurnTopPairAndFlushDraw.CheckState = System.Windows.Forms.CheckState.Checked;
            this.cbTurnTopPairAndFlushDraw.Location = new System.Drawing.Point(15, 106);
            this.cbTurnTopPairAndFlushDraw.Name = "cbTurnTopPairAndFlushDraw";
            this.cbTurnTopPairAndFlushDraw.Size = new System.Drawing.Size(124, 17);
            this.cbTurnTopPairAndFlushDraw.TabIndex = 16;
            this.cbTurnTopPairAndFlushDraw.Text = "Top Pair/Flush Draw";
            this.cbTurnTopPairAndFlushDraw.UseVisualStyleBackColor = true;
            this.cbTurnTopPairAndFlushDraw.CheckedChanged += new System.EventHandler(this.AnyCheckChanged);
            // 
            // cbTurnTwoOversAndComboDraw
            // 
            this.cbTurnTwoOversAndComboDraw.AutoSize = true;
            this.cbTurnTwoOversAndComboDraw.Checked = true;
            this.cbTurnTwoOversAndComboDraw.CheckState = System.Windows.Forms.CheckState.Checked;
            this.cbTurnTwoOversAndComboDraw.Location = new System.Drawing.Point(381, 83);
            this.cbTurnTwoOversAndComboDraw.Name = "cbTurnTwoOversAndComboDraw";
            this.cbTurnTwoOversAndComboDraw.Size = new System.Drawing.Size(144, 17);
            this.cbTurnTwoOversAndComboDraw.TabIndex = 15;
            this.cbTurnTwoOversAndComboDraw.Text = "Two Overs/Combo Draw";
            this.cbTurnTwoOversAndComboDraw.UseVisualStyleBackColor = true;
            this.cbTurnTwoOversAndComboDraw.CheckedChanged += new System.EventHandler(this.AnyCheckChanged);
            // 
            // cbTurnTwoOversAndStraightDraw
            // 
            this.cbTurnTwoOversAndStraightDraw.AutoSize = true;
            this.cbTurnTwoOversAndStraightDraw.Checked = true;
            this.cbTurnTwoOversAndStraightDraw.CheckState = System.Windows.Forms.CheckState.Checked;
            this.cbTurnTwoOversAndStraightDraw.Location = new System.Drawing.Point(184, 83);
            this.cbTurnTwoOversAndStraightDraw.Name = "cbTurnTwoOversAndStraightDraw";
            this.cbTurnTwoOversAndStraightDraw.Size = new System.Drawing.Size(147, 17);
            this.cbTurnTwoOversAndStraightDraw.TabIndex = 14;
            this.cbTurnTwoOversAndStraightDraw.Text = "Two Overs/Straight Draw";
            this.cbTurnTwoOversAndStraightDraw.UseVisualStyleBackColor = true;
            this.cbTurnTwoOversAndStraightDraw.CheckedChanged += new System.EventHandler(this.AnyCheckChanged);
            // 
            // cbTurnTwoOversAndFlushDraw
            // 
            this.cbTurnTwoOversAndFlushDraw.AutoSize = true;
            this.cbTurnTwoOversAndFlushDraw.Checked = true;
            this.cbTurnTwoOversAndFlushDraw.CheckState = System.Windows.Forms.CheckState.Checked;
            this.cbTurnTwoOversAndFlushDraw.Location = new System.Drawing.Point(15, 83);
            this.cbTurnTwoOversAndFlushDraw.Name = "cbTurnTwoOversAndFlushDraw";
            this.cbTurnTwoOversAndFlushDraw.Size = new System.Drawing.Size(136, 17);
            this.cbTurnTwoOversAndFlushDraw.TabIndex = 13;
            this.cbTurnTwoOversAndFlushDraw.Text = "Two Overs/Flush Draw";
            this.cbTurnTwoOversAndFlushDraw.UseVisualStyleBackColor = true;
            this.cbTurnTwoOversAndFlushDraw.CheckedChanged += new System.EventHandler(this.AnyCheckChanged);
            // 
            // cbTurnComboDraw
            // 
            this.cbTurnComboDraw.AutoSize = true;
            this.cbTurnComboDraw.Checked = true;
            this.cbTurnComboDraw.CheckState = System.Windows.Forms.CheckState.Checked;
            this.cbTurnComboDraw.Location = new System.Drawing.Point(381, 60);
            this.cbTurnComboDraw.Name = "cbTurnComboDraw";
            this.cbTurnComboDraw.Size = new System.Drawing.Size(87, 17);
            this.cbTurnComboDraw.TabIndex = 12;
            this.cbTurnComboDraw.Text = "Combo Draw";
            this.cbTurnComboDraw.UseVisualStyleBackColor = true;
            this.cbTurnComboDraw.CheckedChanged += new System.EventHandler(this.AnyCheckChanged);
            // 
            // cbTurnOpenEndedStraightDraw
            // 
            this.cbTurnOpenEndedStraightDraw.AutoSize = true;
            this.cbTurnOpenEndedStraightDraw.Checked = true;
            this.cbTurnOpenEndedStraightDraw.CheckState = System.Windows.Forms.CheckState.Checked;
            this.cbTurnOpenEndedStraightDraw.Location = new System.Drawing.Point(184, 60);
            this.cbTurnOpenEndedStraightDraw.Name = "cbTurnOpenEndedStraightDraw";
            this.cbTurnOpenEndedStraightDraw.Size = new System.Drawing.Size(153, 17);
            this.cbTurnOpenEndedStraightDraw.TabIndex = 11;
            this.cbTurnOpenEndedStraightDraw.Text = "Open Ended Straight Draw";
            this.cbTurnOpenEndedStraightDraw.UseVisualStyleBackColor = true;
            this.cbTurnOpenEndedStraightDraw.CheckedChanged += new System.EventHandler(this.AnyCheckChanged);
            // 
            // cbTurnInsideStraightDraw
            // 
            this.cbTurnInsideStraightDraw.AutoSize = true;
            this.cbTurnInsideStraightDraw.Checked = true;
            this.cbTurnInsideStraightDraw.CheckState = System.Windows.Forms.CheckState.Checked;
            this.cbTurnInsideStraightDraw.Location = new System.Drawing.Point(15, 60);
            this.cbTurnInsideStraightDraw.Name = "cbTurnInsideStraightDraw";
            this.cbTurnInsideStraightDraw.Size = new System.Drawing.Size(121, 17);
            this.cbTurnInsideStraightDraw.TabIndex = 10;
            this.cbTurnInsideStraightDraw.Text = "Inside Straight Draw";
            this.cbTurnInsideStraightDraw.UseVisualStyleBackColor = true;
            this.cbTurnInsideStraightDraw.CheckedChanged += new System.EventHandler(this.AnyCheckChanged);
            // 
            // cbTurnNutFlushDraw
            // 
            this.cbTurnNutFlushDraw.AutoSize = true;
            this.cbTurnNutFlushDraw.Checked = true;
            this.cbTurnNutFlushDraw.CheckState = System.Windows.Forms.CheckState.Checked;
            this.cbTurnNutFlushDraw.Location = new System.Drawing.Point(539, 39);
            this.cbTurnNutFlushDraw.Name = "cbTurnNutFlushDraw";
            this.cbTurnNutFlushDraw.Size = new System.Drawing.Size(99, 17);
            this.cbTurnNutFlushDraw.TabIndex = 9;
            this.cbTurnNutFlushDraw.Text = "Nut Flush Draw";
            this.cbTurnNutFlushDraw.UseVisualStyleBackColor = true;
            this.cbTurnNutFlushDraw.CheckedChanged += new System.EventHandler(this.AnyCheckChanged);
            // 
            // cbTurnHighFlushDraw
            // 
            this.cbTurnHighFlushDraw.AutoSize = true;
            this.cbTurnHighFlushDraw.Checked = true;
            this.cbTurnHighFlushDraw.CheckState = System.Windows.Forms.CheckState.Checked;
            this.cbTurnHighFlushDraw.Location = new System.Drawing.Point(381, 39);
            this.cbTurnHighFlushDraw.Name = "cbTurnHighFlushDraw";
            this.cbTurnHighFlushDraw.Size = new System.Drawing.Size(104, 17);
            this.cbTurnHighFlushDraw.TabIndex = 8;
            this.cbTurnHighFlushDraw.Text = "High Flush Draw";
            this.cbTurnHighFlushDraw.UseVisualStyleBackColor = true;
            this.cbTurnHighFlushDraw.CheckedChanged += new System.EventHandler(this.AnyCheckChanged);
            // 
            // cbTurnMidFlushDraw
            // 
            this.cbTurnMidFlushDraw.AutoSize = true;
            this.cbTurnMidFlushDraw.Checked = true;
            this.cbTurnMidFlushDraw.CheckState = System.Windows.Forms.CheckState.Checked;
            this.cbTurnMidFlushDraw.Location = new System.Drawing.Point(184, 39);
            this.cbTurnMidFlushDraw.Name = "cbTurnMidFlushDraw";
            this.cbTurnMidFlushDraw.Size = new System.Drawing.Size(99, 17);
            this.cbTurnMidFlushDraw.TabIndex = 7;
            this.cbTurnMidFlushDraw.Text = "Mid Flush Draw";
            this.cbTurnMidFlushDraw.UseVisualStyleBackColor = true;
            this.cbTurnMidFlushDraw.CheckedChanged += new System.EventHandler(this.AnyCheckChanged);
            // 
            // cbTurnLowFlushDraw
            // 
            this.cbTurnLowFlushDraw.AutoSize = true;
            this.cbTurnLowFlushDraw.Checked = true;
            this.cbTurnLowFlushDraw.CheckState = System.Windows.Forms.CheckState.Checked;
            this.cbTurnLowFlushDraw.Location = new System.Drawing.Point(15, 39);
            this.cbTurnLowFlushDraw.Name = "cbTurnLowFlushDraw";
            this.cbTurnLowFlushDraw.Size = new System.Drawing.Size(102, 17);
            this.cbTurnLowFlushDraw.TabIndex = 6;
            this.cbTurnLowFlushDraw.Text = "Low Flush Draw";
            this.cbTurnLowFlushDraw.UseVisualStyleBackColor = true;
            this.cbTurnLowFlushDraw.CheckedChanged += new System.EventHandler(this.AnyCheckChanged);
            // 
            // cbTurnKHighTwoOvers
            // 
            this.cbTurnKHighTwoOvers.AutoSize = true;
            this.cbTurnKHighTwoOvers.Checked = true;
            this.cbTurnKHighTwoOvers.CheckState = System.Windows.Forms.CheckState.Checked;
            this.cbTurnKHighTwoOvers.Location = new System.Drawing.Point(539, 19);
            this.cbTurnKHighTwoOvers.Name = "cbTurnKHighTwoOvers";
            this.cbTurnKHighTwoOvers.Size = new System.Drawing.Size(129, 17);
            this.cbTurnKHighTwoOvers.TabIndex = 5;
            this.cbTurnKHighTwoOvers.Text = "King High/Two Overs";
            this.cbTurnKHighTwoOvers.UseVisualStyleBackColor = true;
            this.cbTurnKHighTwoOvers.CheckedChanged += new System.EventHandler(this.AnyCheckChanged);
            // 
            // cbTurnKHighOneOver
            // 
            this.cbTurnKHighOneOver.AutoSize = true;
            this.cbTurnKHighOneOver.Checked = true;
            this.cbTurnKHighOneOver.CheckState = System.Windows.Forms.CheckState.Checked;
            this.cbTurnKHighOneOver.Location = new System.Drawing.Point(381, 19);
            this.cbTurnKHighOneOver.Name = "cbTurnKHighOneOver";
            this.cbTurnKHighOneOver.Size = new System.Drawing.Size(123, 17);
            this.cbTurnKHighOneOver.TabIndex = 4;
            this.cbTurnKHighOneOver.Text = "King High/One Over";
            this.cbTurnKHighOneOver.UseVisualStyleBackColor = true;
            this.cbTurnKHighOneOver.CheckedChanged += new System.EventHandler(this.AnyCheckChanged);
            // 
            // cbTurnAHighTwoOvers
            // 
            this.cbTurnAHighTwoOvers.AutoSize = true;
            this.cbTurnAHighTwoOvers.Checked = true;
            this.cbTurnAHighTwoOvers.CheckState = System.Windows.Forms.CheckState.Checked;
            this.cbTurnAHighTwoOvers.Location = new System.Drawing.Point(184, 19);
            this.cbTurnAHighTwoOvers.Name = "cbTurnAHighTwoOvers";
            this.cbTurnAHighTwoOvers.Size = new System.Drawing.Size(127, 17);
            this.cbTurnAHighTwoOvers.TabIndex = 3;
            this.cbTurnAHighTwoOvers.Text = "Ace High/Two Overs";
            this.cbTurnAHighTwoOvers.UseVisualStyleBackColor = true;
            this.cbTurnAHighTwoOvers.CheckedChanged += new System.EventHandler(this.AnyCheckChanged);
            // 
            // cbTurnAHighOneOver
            // 
            this.cbTurnAHighOneOver.AutoSize = true;
            this.cbTurnAHighOneOver.Checked = true;
            this.cbTurnAHighOneOver.CheckState = System.Windows.Forms.CheckState.Checked;
            this.cbTurnAHighOneOver.Location = new System.Drawing.Point(15, 19);
            this.cbTurnAHighOneOver.Name = "cbTurnAHighOneOver";
            this.cbTurnAHighOneOver.Size = new System.Drawing.Size(121, 17);
            this.cbTurnAHighOneOver.TabIndex = 2;
            this.cbTurnAHighOneOver.Text = "Ace High/One Over";
            this.cbTurnAHighOneOver.UseVisualStyleBackColor = true;
            this.cbTurnAHighOneOver.CheckedChanged += new System.EventHandler(this.AnyCheckChanged);
            // 
            // gbTurnMadeHands
            // 
            this.gbTurnMadeHands.Controls.Add(this.cbTurnTT_Underpair);
            this.gbTurnMadeHands.Controls.Add(this.cbTurnJJ_Underpair);
            this.gbTurnMadeHands.Controls.Add(this.cbTurnQQ_Underpair);
            this.gbTurnMadeHands.Controls.Add(this.cbTurnKK_Underpair);
            this.gbTurnMadeHands.Controls.Add(this.cbTurnStraightFlush);
            this.gbTurnMadeHands.Controls.Add(this.cbTurnQuads);
            this.gbTurnMadeHands.Controls.Add(this.cbTurnNutFullHouse);
            this.gbTurnMadeHands.Controls.Add(this.cbTurnFullHouse);
            this.gbTurnMadeHands.Controls.Add(this.cbTurnNutFlush);
            this.gbTurnMadeHands.Controls.Add(this.cbTurnHighFlush);
            this.gbTurnMadeHands.Controls.Add(this.cbTurnMidFlush);
            this.gbTurnMadeHands.Controls.Add(this.cbTurnLowFlush);
            this.gbTurnMadeHands.Controls.Add(this.cbTurnNutStraight);
            this.gbTurnMadeHands.Controls.Add(this.cbTurnMidStraight);
            this.gbTurnMadeHands.Controls.Add(this.cbTurnLowStraight);
            this.gbTurnMadeHands.Controls.Add(this.cbTurnTopSet);
            this.gbTurnMadeHands.Controls.Add(this.cbTurnMidSet);
            this.gbTurnMadeHands.Controls.Add(this.cbTurnBottomSet);
            this.gbTurnMadeHands.Controls.Add(this.cbTurnTripsLowKicker);
            this.gbTurnMadeHands.Controls.Add(this.cbTurnTripsMidKicker);
            this.gbTurnMadeHands.Controls.Add(this.cbTurnTripsFaceKicker);
            this.gbTurnMadeHands.Controls.Add(this.cbTurnTripsTopKicker);
            this.gbTurnMadeHands.Controls.Add(this.cbTurnGoodTwoPair);
            this.gbTurnMadeHands.Controls.Add(this.cbTurnTopTwoPair);
            this.gbTurnMadeHands.Controls.Add(this.cbTurnTwoPair);
            this.gbTurnMadeHands.Controls.Add(this.cbTurnTopPairLowKicker);
            this.gbTurnMadeHands.Controls.Add(this.cbTurnTopPairMidKicker);
            this.gbTurnMadeHands.Controls.Add(this.cbTurnTopPairHighKicker);
            this.gbTurnMadeHands.Controls.Add(this.cbTurnTopPairTopKicker);
            this.gbTurnMadeHands.Controls.Add(this.cbTurnOverpair);
            this.gbTurnMadeHands.Controls.Add(this.cbTurnUnderpair);
            this.gbTurnMadeHands.Controls.Add(this.cbTurnTT_Overpair);
            this.gbTurnMadeHands.Controls.Add(this.cbTurnJJ_Overpair);
            this.gbTurnMadeHands.Controls.Add(this.cbTurnQQ_Overpair);
            this.gbTurnMadeHands.Controls.Add(this.cbTurnKK_Overpair);
            this.gbTurnMadeHands.Controls.Add(this.cbTurnAA_Overpair);
            this.gbTurnMadeHands.Controls.Add(this.cbTurnMiddlePair);
            this.gbTurnMadeHands.Controls.Add(this.cbTurnBottomPair);
            this.gbTurnMadeHands.Location = new System.Drawing.Point(6, 29);
            this.gbTurnMadeHands.Name = "gbTurnMadeHands";
            this.gbTurnMadeHands.Size = new System.Drawing.Size(711, 210);
            this.gbTurnMadeHands.TabIndex = 1;
            this.gbTurnMadeHands.TabStop = false;
            this.gbTurnMadeHands.Text = "Made Hands";
            // 
            // cbTurnTT_Underpair
            // 
            this.cbTurnTT_Underpair.AutoSize = true;
            this.cbTurnTT_Underpair.Checked = true;
            this.cbTurnTT_Underpair.CheckState = System.Windows.Forms.CheckState.Checked;
            this.cbTurnTT_Underpair.Location = new System.Drawing.Point(609, 41);
            this.cbTurnTT_Underpair.Name = "cbTurnTT_Underpair";
            this.cbTurnTT_Underpair.Size = new System.Drawing.Size(89, 17);
            this.cbTurnTT_Underpair.TabIndex = 38;
            this.cbTurnTT_Underpair.Text = "TT Underpair";
            this.cbTurnTT_Underpair.UseVisualStyleBackColor = true;
            // 
            // cbTurnJJ_Underpair
            // 
            this.cbTurnJJ_Underpair.AutoSize = true;
            this.cbTurnJJ_Underpair.Checked = true;
            this.cbTurnJJ_Underpair.CheckState = System.Windows.Forms.CheckState.Checked;
            this.cbTurnJJ_Underpair.Location = new System.Drawing.Point(505, 41);
            this.cbTurnJJ_Underpair.Name = "cbTurnJJ_Underpair";
            this.cbTurnJJ_Underpair.Size = new System.Drawing.Size(85, 17);
            this.cbTurnJJ_Underpair.TabIndex = 37;
            this.cbTurnJJ_Underpair.Text = "JJ Underpair";
            this.cbTurnJJ_Underpair.UseVisualStyleBackColor = true;
            // 
            // cbTurnQQ_Underpair
            // 
            this.cbTurnQQ_Underpair.AutoSize = true;
            this.cbTurnQQ_Underpair.Checked = true;
            this.cbTurnQQ_Underpair.CheckState = System.Windows.Forms.CheckState.Checked;
            this.cbTurnQQ_Underpair.Location = new System.Drawing.Point(397, 41);
            this.cbTurnQQ_Underpair.Name = "cbTurnQQ_Underpair";
            this.cbTurnQQ_Underpair.Size = new System.Drawing.Size(91, 17);
            this.cbTurnQQ_Underpair.TabIndex = 36;
            this.cbTurnQQ_Underpair.Text = "QQ Underpair";
            this.cbTurnQQ_Underpair.UseVisualStyleBackColor = true;
            // 
            // cbTurnKK_Underpair
            // 
            this.cbTurnKK_Underpair.AutoSize = true;
            this.cbTurnKK_Underpair.Checked = true;
            this.cbTurnKK_Underpair.CheckState = System.Windows.Forms.CheckState.Checked;
            this.cbTurnKK_Underpair.Location = new System.Drawing.Point(291, 41);
            this.cbTurnKK_Underpair.Name = "cbTurnKK_Underpair";
            this.cbTurnKK_Underpair.Size = new System.Drawing.Size(89, 17);
            this.cbTurnKK_Underpair.TabIndex = 35;
            this.cbTurnKK_Underpair.Text = "KK Underpair";
            this.cbTurnKK_Underpair.UseVisualStyleBackColor = true;
            // 
            // cbTurnStraightFlush
            // 
            this.cbTurnStraightFlush.AutoSize = true;
            this.cbTurnStraightFlush.Checked = true;
            this.cbTurnStraightFlush.CheckState = System.Windows.Forms.CheckState.Checked;
            this.cbTurnStraightFlush.Location = new System.Drawing.Point(420, 177);
            this.cbTurnStraightFlush.Name = "cbTurnStraightFlush";
            this.cbTurnStraightFlush.Size = new System.Drawing.Size(90, 17);
            this.cbTurnStraightFlush.TabIndex = 34;
            this.cbTurnStraightFlush.Text = "Straight Flush";
            this.cbTurnStraightFlush.UseVisualStyleBackColor = true;
            this.cbTurnStraightFlush.CheckedChanged += new System.EventHandler(this.AnyCheckChanged);
            // 
            // cbTurnQuads
            // 
            this.cbTurnQuads.AutoSize = true;
            this.cbTurnQuads.Checked = true;
            this.cbTurnQuads.CheckState = System.Windows.Forms.CheckState.Checked;
            this.cbTurnQuads.Location = new System.Drawing.Point(291, 177);
            this.cbTurnQuads.Name = "cbTurnQuads";
            this.cbTurnQuads.Size = new System.Drawing.Size(57, 17);
            this.cbTurnQuads.TabIndex = 33;
            this.cbTurnQuads.Text = "Quads";
            this.cbTurnQuads.UseVisualStyleBackColor = true;
            this.cbTurnQuads.CheckedChanged += new System.EventHandler(this.AnyCheckChanged);
            // 
            // cbTurnNutFullHouse
            // 
            this.cbTurnNutFullHouse.AutoSize = true;
            this.cbTurnNutFullHouse.Checked = true;
            this.cbTurnNutFullHouse.CheckState = System.Windows.Forms.CheckState.Checked;
            this.cbTurnNutFullHouse.Location = new System.Drawing.Point(184, 177);
            this.cbTurnNutFullHouse.Name = "cbTurnNutFullHouse";
            this.cbTurnNutFullHouse.Size = new System.Drawing.Size(96, 17);
            this.cbTurnNutFullHouse.TabIndex = 32;
            this.cbTurnNutFullHouse.Text = "Nut Full House";
            this.cbTurnNutFullHouse.UseVisualStyleBackColor = true;
            this.cbTurnNutFullHouse.CheckedChanged += new System.EventHandler(this.AnyCheckChanged);
            // 
            // cbTurnFullHouse
            // 
            this.cbTurnFullHouse.AutoSize = true;
            this.cbTurnFullHouse.Checked = true;
            this.cbTurnFullHouse.CheckState = System.Windows.Forms.CheckState.Checked;
            this.cbTurnFullHouse.Location = new System.Drawing.Point(15, 177);
            this.cbTurnFullHouse.Name = "cbTurnFullHouse";
            this.cbTurnFullHouse.Size = new System.Drawing.Size(76, 17);
            this.cbTurnFullHouse.TabIndex = 31;
            this.cbTurnFullHouse.Text = "Full House";
            this.cbTurnFullHouse.UseVisualStyleBackColor = true;
            this.cbTurnFullHouse.CheckedChanged += new System.EventHandler(this.AnyCheckChanged);
            // 
            // cbTurnNutFlush
            // 
            this.cbTurnNutFlush.AutoSize = true;
            this.cbTurnNutFlush.Checked = true;
            this.cbTurnNutFlush.CheckState = System.Windows.Forms.CheckState.Checked;
            this.cbTurnNutFlush.Location = new System.Drawing.Point(420, 154);
            this.cbTurnNutFlush.Name = "cbTurnNutFlush";
            this.cbTurnNutFlush.Size = new System.Drawing.Size(71, 17);
            this.cbTurnNutFlush.TabIndex = 30;
            this.cbTurnNutFlush.Text = "Nut Flush";
            this.cbTurnNutFlush.UseVisualStyleBackColor = true;
            this.cbTurnNutFlush.CheckedChanged += new System.EventHandler(this.AnyCheckChanged);
            // 
            // cbTurnHighFlush
            // 
            this.cbTurnHighFlush.AutoSize = true;
            this.cbTurnHighFlush.Checked = true;
            this.cbTurnHighFlush.CheckState = System.Windows.Forms.CheckState.Checked;
            this.cbTurnHighFlush.Location = new System.Drawing.Point(291, 154);
            this.cbTurnHighFlush.Name = "cbTurnHighFlush";
            this.cbTurnHighFlush.Size = new System.Drawing.Size(76, 17);
            this.cbTurnHighFlush.TabIndex = 29;
            this.cbTurnHighFlush.Text = "High Flush";
            this.cbTurnHighFlush.UseVisualStyleBackColor = true;
            this.cbTurnHighFlush.CheckedChanged += new System.EventHandler(this.AnyCheckChanged);
            // 
            // cbTurnMidFlush
            // 
            this.cbTurnMidFlush.AutoSize = true;
            this.cbTurnMidFlush.Checked = true;
            this.cbTurnMidFlush.CheckState = System.Windows.Forms.CheckState.Checked;
            this.cbTurnMidFlush.Location = new System.Drawing.Point(184, 154);
            this.cbTurnMidFlush.Name = "cbTurnMidFlush";
            this.cbTurnMidFlush.Size = new System.Drawing.Size(71, 17);
            this.cbTurnMidFlush.TabIndex = 28;
            this.cbTurnMidFlush.Text = "Mid Flush";
            this.cbTurnMidFlush.UseVisualStyleBackColor = true;
            this.cbTurnMidFlush.CheckedChanged += new System.EventHandler(this.AnyCheckChanged);
            // 
            // cbTurnLowFlush
            // 
            this.cbTurnLowFlush.AutoSize = true;
            this.cbTurnLowFlush.Checked = true;
            this.cbTurnLowFlush.CheckState = System.Windows.Forms.CheckState.Checked;
            this.cbTurnLowFlush.Location = new System.Drawing.Point(15, 154);
            this.cbTurnLowFlush.Name = "cbTurnLowFlush";
            this.cbTurnLowFlush.Size = new System.Drawing.Size(74, 17);
            this.cbTurnLowFlush.TabIndex = 27;
            this.cbTurnLowFlush.Text = "Low Flush";
            this.cbTurnLowFlush.UseVisualStyleBackColor = true;
            this.cbTurnLowFlush.CheckedChanged += new System.EventHandler(this.AnyCheckChanged);
            // 
            // cbTurnNutStraight
            // 
            this.cbTurnNutStraight.AutoSize = true;
            this.cbTurnNutStraight.Checked = true;
            this.cbTurnNutStraight.CheckState = System.Windows.Forms.CheckState.Checked;
            this.cbTurnNutStraight.Location = new System.Drawing.Point(552, 131);
            this.cbTurnNutStraight.Name = "cbTurnNutStraight";
            this.cbTurnNutStraight.Size = new System.Drawing.Size(82, 17);
            this.cbTurnNutStraight.TabIndex = 26;
            this.cbTurnNutStraight.Text = "Nut Straight";
            this.cbTurnNutStraight.UseVisualStyleBackColor = true;
            this.cbTurnNutStraight.CheckedChanged += new System.EventHandler(this.AnyCheckChanged);
            // 
            // cbTurnMidStraight
            // 
            this.cbTurnMidStraight.AutoSize = true;
            this.cbTurnMidStraight.Checked = true;
            this.cbTurnMidStraight.CheckState = System.Windows.Forms.CheckState.Checked;
            this.cbTurnMidStraight.Location = new System.Drawing.Point(420, 131);
            this.cbTurnMidStraight.Name = "cbTurnMidStraight";
            this.cbTurnMidStraight.Size = new System.Drawing.Size(82, 17);
            this.cbTurnMidStraight.TabIndex = 25;
            this.cbTurnMidStraight.Text = "Mid Straight";
            this.cbTurnMidStraight.UseVisualStyleBackColor = true;
            this.cbTurnMidStraight.CheckedChanged += new System.EventHandler(this.AnyCheckChanged);
            // 
            // cbTurnLowStraight
            // 
            this.cbTurnLowStraight.AutoSize = true;
            this.cbTurnLowStraight.Checked = true;
            this.cbTurnLowStraight.CheckState = System.Windows.Forms.CheckState.Checked;
            this.cbTurnLowStraight.Location = new System.Drawing.Point(291, 131);
            this.cbTurnLowStraight.Name = "cbTurnLowStraight";
            this.cbTurnLowStraight.Size = new System.Drawing.Size(85, 17);
            this.cbTurnLowStraight.TabIndex = 24;
            this.cbTurnLowStraight.Text = "Low Straight";
            this.cbTurnLowStraight.UseVisualStyleBackColor = true;
            this.cbTurnLowStraight.CheckedChanged += new System.EventHandler(this.AnyCheckChanged);
            // 
            // cbTurnTopSet
            // 
            this.cbTurnTopSet.AutoSize = true;
            this.cbTurnTopSet.Checked = true;
            this.cbTurnTopSet.CheckState = System.Windows.Forms.CheckState.Checked;
            this.cbTurnTopSet.Location = new System.Drawing.Point(184, 131);
            this.cbTurnTopSet.Name = "cbTurnTopSet";
            this.cbTurnTopSet.Size = new System.Drawing.Size(64, 17);
            this.cbTurnTopSet.TabIndex = 23;
            this.cbTurnTopSet.Text = "Top Set";
            this.cbTurnTopSet.UseVisualStyleBackColor = true;
            this.cbTurnTopSet.CheckedChanged += new System.EventHandler(this.AnyCheckChanged);
            // 
            // cbTurnMidSet
            // 
            this.cbTurnMidSet.AutoSize = true;
            this.cbTurnMidSet.Checked = true;
            this.cbTurnMidSet.CheckState = System.Windows.Forms.CheckState.Checked;
            this.cbTurnMidSet.Location = new System.Drawing.Point(15, 131);
            this.cbTurnMidSet.Name = "cbTurnMidSet";
            this.cbTurnMidSet.Size = new System.Drawing.Size(62, 17);
            this.cbTurnMidSet.TabIndex = 22;
            this.cbTurnMidSet.Text = "Mid Set";
            this.cbTurnMidSet.UseVisualStyleBackColor = true;
            this.cbTurnMidSet.CheckedChanged += new System.EventHandler(this.AnyCheckChanged);
            // 
            // cbTurnBottomSet
            // 
            this.cbTurnBottomSet.AutoSize = true;
            this.cbTurnBottomSet.Checked = true;
            this.cbTurnBottomSet.CheckState = System.Windows.Forms.CheckState.Checked;
            this.cbTurnBottomSet.Location = new System.Drawing.Point(552, 108);
            this.cbTurnBottomSet.Name = "cbTurnBottomSet";
            this.cbTurnBottomSet.Size = new System.Drawing.Size(78, 17);
            this.cbTurnBottomSet.TabIndex = 21;
            this.cbTurnBottomSet.Text = "Bottom Set";
            this.cbTurnBottomSet.UseVisualStyleBackColor = true;
            this.cbTurnBottomSet.CheckedChanged += new System.EventHandler(this.AnyCheckChanged);
            // 
            // cbTurnTripsLowKicker
            // 
            this.cbTurnTripsLowKicker.AutoSize = true;
            this.cbTurnTripsLowKicker.Checked = true;
            this.cbTurnTripsLowKicker.CheckState = System.Windows.Forms.CheckState.Checked;
            this.cbTurnTripsLowKicker.Location = new System.Drawing.Point(420, 108);
            this.cbTurnTripsLowKicker.Name = "cbTurnTripsLowKicker";
            this.cbTurnTripsLowKicker.Size = new System.Drawing.Size(107, 17);
            this.cbTurnTripsLowKicker.TabIndex = 20;
            this.cbTurnTripsLowKicker.Text = "Trips/Low Kicker";
            this.cbTurnTripsLowKicker.UseVisualStyleBackColor = true;
            this.cbTurnTripsLowKicker.CheckedChanged += new System.EventHandler(this.AnyCheckChanged);
            // 
            // cbTurnTripsMidKicker
            // 
            this.cbTurnTripsMidKicker.AutoSize = true;
            this.cbTurnTripsMidKicker.Checked = true;
            this.cbTurnTripsMidKicker.CheckState = System.Windows.Forms.CheckState.Checked;
            this.cbTurnTripsMidKicker.Location = new System.Drawing.Point(291, 108);
            this.cbTurnTripsMidKicker.Name = "cbTurnTripsMidKicker";
            this.cbTurnTripsMidKicker.Size = new System.Drawing.Size(104, 17);
            this.cbTurnTripsMidKicker.TabIndex = 19;
            this.cbTurnTripsMidKicker.Text = "Trips/Mid Kicker";
            this.cbTurnTripsMidKicker.UseVisualStyleBackColor = true;
            this.cbTurnTripsMidKicker.CheckedChanged += new System.EventHandler(this.AnyCheckChanged);
            // 
            // cbTurnTripsFaceKicker
            // 
            this.cbTurnTripsFaceKicker.AutoSize = true;
            this.cbTurnTripsFaceKicker.Checked = true;
            this.cbTurnTripsFaceKicker.CheckState = System.Windows.Forms.CheckState.Checked;
            this.cbTurnTripsFaceKicker.Location = new System.Drawing.Point(184, 108);
            this.cbTurnTripsFaceKicker.Name = "cbTurnTripsFaceKicker";
            this.cbTurnTripsFaceKicker.Size = new System.Drawing.Size(111, 17);
            this.cbTurnTripsFaceKicker.TabIndex = 18;
            this.cbTurnTripsFaceKicker.Text = "Trips/Face Kicker";
            this.cbTurnTripsFaceKicker.UseVisualStyleBackColor = true;
            this.cbTurnTripsFaceKicker.CheckedChanged += new System.EventHandler(this.AnyCheckChanged);
            // 
            // cbTurnTripsTopKicker
            // 
            this.cbTurnTripsTopKicker.AutoSize = true;
            this.cbTurnTripsTopKicker.Checked = true;
            this.cbTurnTripsTopKicker.CheckState = System.Windows.Forms.CheckState.Checked;
            this.cbTurnTripsTopKicker.Location = new System.Drawing.Point(15, 108);
            this.cbTurnTripsTopKicker.Name = "cbTurnTripsTopKicker";
            this.cbTurnTripsTopKicker.Size = new System.Drawing.Size(106, 17);
            this.cbTurnTripsTopKicker.TabIndex = 17;
            this.cbTurnTripsTopKicker.Text = "Trips/Top Kicker";
            this.cbTurnTripsTopKicker.UseVisualStyleBackColor = true;
            this.cbTurnTripsTopKicker.CheckedChanged += new System.EventHandler(this.AnyCheckChanged);
            // 
            // cbTurnGoodTwoPair
            // 
            this.cbTurnGoodTwoPair.AutoSize = true;
            this.cbTurnGoodTwoPair.Checked = true;
            this.cbTurnGoodTwoPair.CheckState = System.Windows.Forms.CheckState.Checked;
            this.cbTurnGoodTwoPair.Location = new System.Drawing.Point(420, 85);
            this.cbTurnGoodTwoPair.Name = "cbTurnGoodTwoPair";
            this.cbTurnGoodTwoPair.Size = new System.Drawing.Size(123, 17);
            this.cbTurnGoodTwoPair.TabIndex = 16;
            this.cbTurnGoodTwoPair.Text = "Top and Bottom Pair";
            this.cbTurnGoodTwoPair.UseVisualStyleBackColor = true;
            this.cbTurnGoodTwoPair.CheckedChanged += new System.EventHandler(this.AnyCheckChanged);
            // 
            // cbTurnTopTwoPair
            // 
            this.cbTurnTopTwoPair.AutoSize = true;
            this.cbTurnTopTwoPair.Checked = true;
            this.cbTurnTopTwoPair.CheckState = System.Windows.Forms.CheckState.Checked;
            this.cbTurnTopTwoPair.Location = new System.Drawing.Point(291, 85);
            this.cbTurnTopTwoPair.Name = "cbTurnTopTwoPair";
            this.cbTurnTopTwoPair.Size = new System.Drawing.Size(90, 17);
            this.cbTurnTopTwoPair.TabIndex = 15;
            this.cbTurnTopTwoPair.Text = "Top Two Pair";
            this.cbTurnTopTwoPair.UseVisualStyleBackColor = true;
            this.cbTurnTopTwoPair.CheckedChanged += new System.EventHandler(this.AnyCheckChanged);
            // 
            // cbTurnTwoPair
            // 
            this.cbTurnTwoPair.AutoSize = true;
            this.cbTurnTwoPair.Checked = true;
            this.cbTurnTwoPair.CheckState = System.Windows.Forms.CheckState.Checked;
            this.cbTurnTwoPair.Location = new System.Drawing.Point(184, 85);
            this.cbTurnTwoPair.Name = "cbTurnTwoPair";
            this.cbTurnTwoPair.Size = new System.Drawing.Size(68, 17);
            this.cbTurnTwoPair.TabIndex = 14;
            this.cbTurnTwoPair.Text = "Two Pair";
            this.cbTurnTwoPair.UseVisualStyleBackColor = true;
            this.cbTurnTwoPair.CheckedChanged += new System.EventHandler(this.AnyCheckChanged);
            // 
            // cbTurnTopPairLowKicker
            // 
            this.cbTurnTopPairLowKicker.AutoSize = true;
            this.cbTurnTopPairLowKicker.Checked = true;
            this.cbTurnTopPairLowKicker.CheckState = System.Windows.Forms.CheckState.Checked;
            this.cbTurnTopPairLowKicker.Location = new System.Drawing.Point(15, 85);
            this.cbTurnTopPairLowKicker.Name = "cbTurnTopPairLowKicker";
            this.cbTurnTopPairLowKicker.Size = new System.Drawing.Size(124, 17);
            this.cbTurnTopPairLowKicker.TabIndex = 13;
            this.cbTurnTopPairLowKicker.Text = "Top Pair/Low Kicker";
            this.cbTurnTopPairLowKicker.UseVisualStyleBackColor = true;
            this.cbTurnTopPairLowKicker.CheckedChanged += new System.EventHandler(this.AnyCheckChanged);
            // 
            // cbTurnTopPairMidKicker
            // 
            this.cbTurnTopPairMidKicker.AutoSize = true;
            this.cbTurnTopPairMidKicker.Checked = true;
            this.cbTurnTopPairMidKicker.CheckState = System.Windows.Forms.CheckState.Checked;
            this.cbTurnTopPairMidKicker.Location = new System.Drawing.Point(552, 62);
            this.cbTurnTopPairMidKicker.Name = "cbTurnTopPairMidKicker";
            this.cbTurnTopPairMidKicker.Size = new System.Drawing.Size(121, 17);
            this.cbTurnTopPairMidKicker.TabIndex = 12;
            this.cbTurnTopPairMidKicker.Text = "Top Pair/Mid Kicker";
            this.cbTurnTopPairMidKicker.UseVisualStyleBackColor = true;
            this.cbTurnTopPairMidKicker.CheckedChanged += new System.EventHandler(this.AnyCheckChanged);
            // 
            // cbTurnTopPairHighKicker
            // 
            this.cbTurnTopPairHighKicker.AutoSize = true;
            this.cbTurnTopPairHighKicker.Checked = true;
            this.cbTurnTopPairHighKicker.CheckState = System.Windows.Forms.CheckState.Checked;
            this.cbTurnTopPairHighKicker.Location = new System.Drawing.Point(420, 62);
            this.cbTurnTopPairHighKicker.Name = "cbTurnTopPairHighKicker";
            this.cbTurnTopPairHighKicker.Size = new System.Drawing.Size(126, 17);
            this.cbTurnTopPairHighKicker.TabIndex = 11;
            this.cbTurnTopPairHighKicker.Text = "Top Pair/High Kicker";
            this.cbTurnTopPairHighKicker.UseVisualStyleBackColor = true;
            this.cbTurnTopPairHighKicker.CheckedChanged += new System.EventHandler(this.AnyCheckChanged);
            // 
            // cbTurnTopPairTopKicker
            // 
            this.cbTurnTopPairTopKicker.AutoSize = true;
            this.cbTurnTopPairTopKicker.Checked = true;
            this.cbTurnTopPairTopKicker.CheckState = System.Windows.Forms.CheckState.Checked;
            this.cbTurnTopPairTopKicker.Location = new System.Drawing.Point(291, 62);
            this.cbTurnTopPairTopKicker.Name = "cbTurnTopPairTopKicker";
            this.cbTurnTopPairTopKicker.Size = new System.Drawing.Size(123, 17);
            this.cbTurnTopPairTopKicker.TabIndex = 10;
            this.cbTurnTopPairTopKicker.Text = "Top Pair/Top Kicker";
            this.cbTurnTopPairTopKicker.UseVisualStyleBackColor = true;
            this.cbTurnTopPairTopKicker.CheckedChanged += new System.EventHandler(this.AnyCheckChanged);
            // 
            // cbTurnOverpair
            // 
            this.cbTurnOverpair.AutoSize = true;
            this.cbTurnOverpair.Checked = true;
            this.cbTurnOverpair.CheckState = System.Windows.Forms.CheckState.Checked;
            this.cbTurnOverpair.Location = new System.Drawing.Point(184, 62);
            this.cbTurnOverpair.Name = "cbTurnOverpair";
            this.cbTurnOverpair.Size = new System.Drawing.Size(94, 17);
            this.cbTurnOverpair.TabIndex = 9;
            this.cbTurnOverpair.Text = "Small Overpair";
            this.cbTurnOverpair.UseVisualStyleBackColor = true;
            this.cbTurnOverpair.CheckedChanged += new System.EventHandler(this.AnyCheckChanged);
            // 
            // cbTurnUnderpair
            // 
            this.cbTurnUnderpair.AutoSize = true;
            this.cbTurnUnderpair.Checked = true;
            this.cbTurnUnderpair.CheckState = System.Windows.Forms.CheckState.Checked;
        }
    }
}
