using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Linq;
using System.Text;
using System.Windows.Forms;

namespace AutoRead
{
  public partial class frmScripting : Form
  {
    /// <summary>
    /// Most flop checkboxes start checked and report changes through AnyCheckChanged.
    /// </summary>
    private void InitializeComponentPart6()
    {
      System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmScripting));
      this.tpFlop.Padding = new System.Windows.Forms.Padding(3);
      this.tpFlop.Size = new System.Drawing.Size(737, 623);
      this.tpFlop.TabIndex = 1;
      this.tpFlop.Text = "Flop";
      this.tpFlop.UseVisualStyleBackColor = true;
      // 
      // tcFlop
      // 
      this.tcFlop.Controls.Add(this.tpFlopGeneral);
      this.tcFlop.Controls.Add(this.tpFlopRange);
      this.tcFlop.Controls.Add(this.tpFlopPreviousActions);
      this.tcFlop.Controls.Add(this.tpFlopActions);
      this.tcFlop.Dock = DockStyle.Fill;
      this.tcFlop.Location = new System.Drawing.Point(3, 3);
      this.tcFlop.Name = "tcFlop";
      this.tcFlop.SelectedIndex = 0;
      this.tcFlop.Size = new System.Drawing.Size(731, 617);
      this.tcFlop.TabIndex = 0;
      // 
      // tpFlopGeneral
      // 
      this.tpFlopGeneral.Controls.Add(this.pictureBox48);
      this.tpFlopGeneral.Controls.Add(this.cbMustActFlop);
      this.tpFlopGeneral.Controls.Add(this.groupBox4);
      this.tpFlopGeneral.Controls.Add(this.pictureBox35);
      this.tpFlopGeneral.Controls.Add(this.cbPassiveFlop);
      this.tpFlopGeneral.Controls.Add(this.cbAIFlop);
      this.tpFlopGeneral.Controls.Add(this.gbFlopStraights);
      this.tpFlopGeneral.Controls.Add(this.gbFlopFlush);
      this.tpFlopGeneral.Controls.Add(this.gbFlopBoardPairing);
      this.tpFlopGeneral.Controls.Add(this.gbFlopHighCard);
      this.tpFlopGeneral.Controls.Add(this.gbFlopPosition);
      this.tpFlopGeneral.Controls.Add(this.gbFlopSize);
      this.tpFlopGeneral.Location = new System.Drawing.Point(4, 22);
      this.tpFlopGeneral.Name = "tpFlopGeneral";
      this.tpFlopGeneral.Size = new System.Drawing.Size(723, 591);
      this.tpFlopGeneral.TabIndex = 2;
      this.tpFlopGeneral.Text = "General";
      this.tpFlopGeneral.UseVisualStyleBackColor = true;
      // 
      // pictureBox48
      // 
      pictureBox48.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox48.Image")));
      pictureBox48.Location = new System.Drawing.Point(206, 541);
      pictureBox48.Name = "pictureBox48";
      pictureBox48.Size = new System.Drawing.Size(19, 16);
      pictureBox48.TabIndex = 218;
      pictureBox48.TabStop = false;
      toolTip1.SetToolTip(this.pictureBox48, "This is to prevent a note from having been taken if the \r\nplayer was all in on a pr" +
              "evious street and your intention\r\nis to indicate a flop action");
      // 
      // cbMustActFlop
      // 
      this.cbMustActFlop.AutoSize = true;
      this.cbMustActFlop.Checked = true;
      this.cbMustActFlop.CheckState = System.Windows.Forms.CheckState.Checked;
      this.cbMustActFlop.Location = new System.Drawing.Point(41, 542);
      this.cbMustActFlop.Name = "cbMustActFlop";
      this.cbMustActFlop.Size = new System.Drawing.Size(159, 17);
      this.cbMustActFlop.TabIndex = 217;
      this.cbMustActFlop.Text = "Player had to act on the flop";
      this.cbMustActFlop.UseVisualStyleBackColor = true;
      // 
      // groupBox4
      // 
      this.groupBox4.Controls.Add(this.btnTextureTest);
      this.groupBox4.Controls.Add(this.label26);
      this.groupBox4.Controls.Add(this.txtTestBoard);
      this.groupBox4.Location = new System.Drawing.Point(437, 24);
      this.groupBox4.Name = "groupBox4";
      this.groupBox4.Size = new System.Drawing.Size(166, 161);
      this.groupBox4.TabIndex = 216;
      this.groupBox4.TabStop = false;
      this.groupBox4.Text = "Texture Test";
      // 
      // btnTextureTest
      // 
      this.btnTextureTest.Location = new System.Drawing.Point(46, 84);
      this.btnTextureTest.Name = "btnTextureTest";
      this.btnTextureTest.Size = new System.Drawing.Size(75, 23);
      this.btnTextureTest.TabIndex = 2;
      this.btnTextureTest.Text = "Test";
      this.btnTextureTest.UseVisualStyleBackColor = true;
      this.btnTextureTest.Click += new System.EventHandler(this.btnTextureTest_Click);
      // 
      // label26
      // 
      this.label26.AutoSize = true;
      this.label26.Location = new System.Drawing.Point(13, 48);
      this.label26.Name = "label26";
      this.label26.Size = new System.Drawing.Size(34, 13);
      this.label26.TabIndex = 1;
      this.label26.Text = "Cards";
      // 
      // txtTestBoard
      // 
      this.txtTestBoard.Location = new System.Drawing.Point(60, 45);
      this.txtTestBoard.Name = "txtTestBoard";
      this.txtTestBoard.Size = new System.Drawing.Size(100, 20);
      this.txtTestBoard.TabIndex = 0;
      // 
      // pictureBox35
      // 
      pictureBox35.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox35.Image")));
      pictureBox35.Location = new System.Drawing.Point(663, 542);
      pictureBox35.Name = "pictureBox35";
      pictureBox35.Size = new System.Drawing.Size(19, 16);
      pictureBox35.TabIndex = 215;
      pictureBox35.TabStop = false;
      toolTip1.SetToolTip(this.pictureBox35, "This is to indicate that a player checked the flop and/or folded if a bet was mad" +
              "e");
      // 
      // cbPassiveFlop
      // 
      this.cbPassiveFlop.AutoSize = true;
      this.cbPassiveFlop.Checked = true;
      this.cbPassiveFlop.CheckState = System.Windows.Forms.CheckState.Checked;
      this.cbPassiveFlop.Location = new System.Drawing.Point(502, 542);
      this.cbPassiveFlop.Name = "cbPassiveFlop";
      this.cbPassiveFlop.Size = new System.Drawing.Size(157, 17);
      this.cbPassiveFlop.TabIndex = 11;
      this.cbPassiveFlop.Text = "Player put no money on flop";
      this.cbPassiveFlop.UseVisualStyleBackColor = true;
      this.cbPassiveFlop.CheckedChanged += new System.EventHandler(this.AnyCheckChanged);
      // 
      // cbAIFlop
      // 
      this.cbAIFlop.AutoSize = true;
      this.cbAIFlop.Checked = true;
      this.cbAIFlop.CheckState = System.Windows.Forms.CheckState.Checked;
      this.cbAIFlop.Location = new System.Drawing.Point(259, 542);
      this.cbAIFlop.Name = "cbAIFlop";
      this.cbAIFlop.Size = new System.Drawing.Size(211, 17);
      this.cbAIFlop.TabIndex = 10;
      this.cbAIFlop.Text = "Player had to get all chips in on the flop";
      this.cbAIFlop.UseVisualStyleBackColor = true;
      // 
      // gbFlopStraights
      // 
      this.gbFlopStraights.Controls.Add(this.cbFlopNoStraight);
      this.gbFlopStraights.Controls.Add(this.cbFlopTwoStraight);
      this.gbFlopStraights.Controls.Add(this.cbFlopThreeStraight);
      this.gbFlopStraights.Location = new System.Drawing.Point(119, 441);
      this.gbFlopStraights.Name = "gbFlopStraights";
      this.gbFlopStraights.Size = new System.Drawing.Size(484, 77);
      this.gbFlopStraights.TabIndex = 9;
      this.gbFlopStraights.TabStop = false;
      this.gbFlopStraights.Text = "Straights";
      // 
      // cbFlopNoStraight
      // 
      this.cbFlopNoStraight.AutoSize = true;
      this.cbFlopNoStraight.Checked = true;
      this.cbFlopNoStraight.CheckState = System.Windows.Forms.CheckState.Checked;
      this.cbFlopNoStraight.Location = new System.Drawing.Point(331, 32);
      this.cbFlopNoStraight.Name = "cbFlopNoStraight";
      this.cbFlopNoStraight.Size = new System.Drawing.Size(52, 17);
      this.cbFlopNoStraight.TabIndex = 4;
      this.cbFlopNoStraight.Text = "None";
      this.cbFlopNoStraight.UseVisualStyleBackColor = true;
      this.cbFlopNoStraight.CheckedChanged += new System.EventHandler(this.AnyCheckChanged);
      // 
      // cbFlopTwoStraight
      // 
      this.cbFlopTwoStraight.AutoSize = true;
      this.cbFlopTwoStraight.Checked = true;
      this.cbFlopTwoStraight.CheckState = System.Windows.Forms.CheckState.Checked;
      this.cbFlopTwoStraight.Location = new System.Drawing.Point(101, 32);
      this.cbFlopTwoStraight.Name = "cbFlopTwoStraight";
      this.cbFlopTwoStraight.Size = new System.Drawing.Size(86, 17);
      this.cbFlopTwoStraight.TabIndex = 1;
      this.cbFlopTwoStraight.Text = "Two Straight";
      this.cbFlopTwoStraight.UseVisualStyleBackColor = true;
      this.cbFlopTwoStraight.CheckedChanged += new System.EventHandler(this.AnyCheckChanged);
      // 
      // cbFlopThreeStraight
      // 
      this.cbFlopThreeStraight.AutoSize = true;
      this.cbFlopThreeStraight.Checked = true;
      this.cbFlopThreeStraight.CheckState = System.Windows.Forms.CheckState.Checked;
      this.cbFlopThreeStraight.Location = new System.Drawing.Point(215, 32);
      this.cbFlopThreeStraight.Name = "cbFlopThreeStraight";
      this.cbFlopThreeStraight.Size = new System.Drawing.Size(93, 17);
      this.cbFlopThreeStraight.TabIndex = 3;
      this.cbFlopThreeStraight.Text = "Three Straight";
      this.cbFlopThreeStraight.UseVisualStyleBackColor = true;
      this.cbFlopThreeStraight.CheckedChanged += new System.EventHandler(this.AnyCheckChanged);
      // 
      // gbFlopFlush
      // 
      this.gbFlopFlush.Controls.Add(this.cbFlopNoFlush);
      this.gbFlopFlush.Controls.Add(this.cbFlopTwoFlush);
      this.gbFlopFlush.Controls.Add(this.cbFlopThreeFlush);
      this.gbFlopFlush.Location = new System.Drawing.Point(119, 358);
      this.gbFlopFlush.Name = "gbFlopFlush";
      this.gbFlopFlush.Size = new System.Drawing.Size(484, 77);
      this.gbFlopFlush.TabIndex = 8;
      this.gbFlopFlush.TabStop = false;
      this.gbFlopFlush.Text = "Flushes";
      // 
      // cbFlopNoFlush
      // 
      this.cbFlopNoFlush.AutoSize = true;
      this.cbFlopNoFlush.Checked = true;
      this.cbFlopNoFlush.CheckState = System.Windows.Forms.CheckState.Checked;
      this.cbFlopNoFlush.Location = new System.Drawing.Point(331, 32);
      this.cbFlopNoFlush.Name = "cbFlopNoFlush";
      this.cbFlopNoFlush.Size = new System.Drawing.Size(52, 17);
      this.cbFlopNoFlush.TabIndex = 4;
      this.cbFlopNoFlush.Text = "None";
      this.cbFlopNoFlush.UseVisualStyleBackColor = true;
      this.cbFlopNoFlush.CheckedChanged += new System.EventHandler(this.AnyCheckChanged);
      // 
      // cbFlopTwoFlush
      // 
      this.cbFlopTwoFlush.AutoSize = true;
      this.cbFlopTwoFlush.Checked = true;
      this.cbFlopTwoFlush.CheckState = System.Windows.Forms.CheckState.Checked;
      this.cbFlopTwoFlush.Location = new System.Drawing.Point(101, 32);
      this.cbFlopTwoFlush.Name = "cbFlopTwoFlush";
      this.cbFlopTwoFlush.Size = new System.Drawing.Size(75, 17);
      this.cbFlopTwoFlush.TabIndex = 1;
      this.cbFlopTwoFlush.Text = "Two Flush";
      this.cbFlopTwoFlush.UseVisualStyleBackColor = true;
      this.cbFlopTwoFlush.CheckedChanged += new System.EventHandler(this.AnyCheckChanged);
      // 
      // cbFlopThreeFlush
      // 
      this.cbFlopThreeFlush.AutoSize = true;
      this.cbFlopThreeFlush.Checked = true;
      this.cbFlopThreeFlush.CheckState = System.Windows.Forms.CheckState.Checked;
      this.cbFlopThreeFlush.Location = new System.Drawing.Point(215, 32);
      this.cbFlopThreeFlush.Name = "cbFlopThreeFlush";
      this.cbFlopThreeFlush.Size = new System.Drawing.Size(82, 17);
      this.cbFlopThreeFlush.TabIndex = 3;
      this.cbFlopThreeFlush.Text = "Three Flush";
      this.cbFlopThreeFlush.UseVisualStyleBackColor = true;
      this.cbFlopThreeFlush.CheckedChanged += new System.EventHandler(this.AnyCheckChanged);
      // 
      // gbFlopBoardPairing
      // 
      this.gbFlopBoardPairing.Controls.Add(this.cbFlopNoPair);
      this.gbFlopBoardPairing.Controls.Add(this.cbFlopOnePair);
      this.gbFlopBoardPairing.Controls.Add(this.cbFlopTrips);
      this.gbFlopBoardPairing.Location = new System.Drawing.Point(119, 275);
      this.gbFlopBoardPairing.Name = "gbFlopBoardPairing";
      this.gbFlopBoardPairing.Size = new System.Drawing.Size(484, 77);
      this.gbFlopBoardPairing.TabIndex = 7;
      this.gbFlopBoardPairing.TabStop = false;
      this.gbFlopBoardPairing.Text = "Board Pairing";
      // 
      // cbFlopNoPair
      // 
      this.cbFlopNoPair.AutoSize = true;
      this.cbFlopNoPair.Checked = true;
      this.cbFlopNoPair.CheckState = System.Windows.Forms.CheckState.Checked;
      this.cbFlopNoPair.Location = new System.Drawing.Point(331, 32);
      this.cbFlopNoPair.Name = "cbFlopNoPair";
      this.cbFlopNoPair.Size = new System.Drawing.Size(52, 17);
      this.cbFlopNoPair.TabIndex = 4;
      this.cbFlopNoPair.Text = "None";
      this.cbFlopNoPair.UseVisualStyleBackColor = true;
      this.cbFlopNoPair.CheckedChanged += new System.EventHandler(this.AnyCheckChanged);
      // 
      // cbFlopOnePair
      // 
      this.cbFlopOnePair.AutoSize = true;
      this.cbFlopOnePair.Checked = true;
      this.cbFlopOnePair.CheckState = System.Windows.Forms.CheckState.Checked;
      this.cbFlopOnePair.Location = new System.Drawing.Point(101, 32);
      this.cbFlopOnePair.Name = "cbFlopOnePair";
      this.cbFlopOnePair.Size = new System.Drawing.Size(67, 17);
      this.cbFlopOnePair.TabIndex = 1;
      this.cbFlopOnePair.Text = "One Pair";
      this.cbFlopOnePair.UseVisualStyleBackColor = true;
      this.cbFlopOnePair.CheckedChanged += new System.EventHandler(this.AnyCheckChanged);
      // 
      // cbFlopTrips
      // 
      this.cbFlopTrips.AutoSize = true;
      this.cbFlopTrips.Checked = true;
      this.cbFlopTrips.CheckState = System.Windows.Forms.CheckState.Checked;
      this.cbFlopTrips.Location = new System.Drawing.Point(215, 32);
      this.cbFlopTrips.Name = "cbFlopTrips";
      this.cbFlopTrips.Size = new System.Drawing.Size(49, 17);
      this.cbFlopTrips.TabIndex = 3;
      this.cbFlopTrips.Text = "Trips";
      this.cbFlopTrips.UseVisualStyleBackColor = true;
      this.cbFlopTrips.CheckedChanged += new System.EventHandler(this.AnyCheckChanged);
      // 
      // gbFlopHighCard
      // 
      this.gbFlopHighCard.Controls.Add(this.cbFlopNoFace);
      this.gbFlopHighCard.Controls.Add(this.cbFlopQueenOrJackHigh);
      this.gbFlopHighCard.Controls.Add(this.cbFlopAceHigh);
      this.gbFlopHighCard.Controls.Add(this.cbFlopKingHigh);
      this.gbFlopHighCard.Location = new System.Drawing.Point(119, 192);
      this.gbFlopHighCard.Name = "gbFlopHighCard";
      this.gbFlopHighCard.Size = new System.Drawing.Size(484, 77);
      this.gbFlopHighCard.TabIndex = 6;
      this.gbFlopHighCard.TabStop = false;
      this.gbFlopHighCard.Text = "High Card";
      // 
      // cbFlopNoFace
      // 
      this.cbFlopNoFace.AutoSize = true;
      this.cbFlopNoFace.Checked = true;
      this.cbFlopNoFace.CheckState = System.Windows.Forms.CheckState.Checked;
      this.cbFlopNoFace.Location = new System.Drawing.Point(364, 32);
      this.cbFlopNoFace.Name = "cbFlopNoFace";
      this.cbFlopNoFace.Size = new System.Drawing.Size(97, 17);
      this.cbFlopNoFace.TabIndex = 5;
      this.cbFlopNoFace.Text = "No Face Cards";
      this.cbFlopNoFace.UseVisualStyleBackColor = true;
      this.cbFlopNoFace.CheckedChanged += new System.EventHandler(this.AnyCheckChanged);
      // 
      // cbFlopQueenOrJackHigh
      // 
      this.cbFlopQueenOrJackHigh.AutoSize = true;
      this.cbFlopQueenOrJackHigh.Checked = true;
      this.cbFlopQueenOrJackHigh.CheckState = System.Windows.Forms.CheckState.Checked;
      this.cbFlopQueenOrJackHigh.Location = new System.Drawing.Point(214, 32);
      this.cbFlopQueenOrJackHigh.Name = "cbFlopQueenOrJackHigh";
      this.cbFlopQueenOrJackHigh.Size = new System.Drawing.Size(111, 17);
      this.cbFlopQueenOrJackHigh.TabIndex = 4;
      this.cbFlopQueenOrJackHigh.Text = "Queen/Jack High";
      this.cbFlopQueenOrJackHigh.UseVisualStyleBackColor = true;
      this.cbFlopQueenOrJackHigh.CheckedChanged += new System.EventHandler(this.AnyCheckChanged);
      // 
      // cbFlopAceHigh
      // 
      this.cbFlopAceHigh.AutoSize = true;
      this.cbFlopAceHigh.Checked = true;
      this.cbFlopAceHigh.CheckState = System.Windows.Forms.CheckState.Checked;
      this.cbFlopAceHigh.Location = new System.Drawing.Point(32, 32);
      this.cbFlopAceHigh.Name = "cbFlopAceHigh";
      this.cbFlopAceHigh.Size = new System.Drawing.Size(70, 17);
      this.cbFlopAceHigh.TabIndex = 1;
      this.cbFlopAceHigh.Text = "Ace High";
      this.cbFlopAceHigh.UseVisualStyleBackColor = true;
      this.cbFlopAceHigh.CheckedChanged += new System.EventHandler(this.AnyCheckChanged);
      // 
      // cbFlopKingHigh
      // 
      this.cbFlopKingHigh.AutoSize = true;
      this.cbFlopKingHigh.Checked = true;
      this.cbFlopKingHigh.CheckState = System.Windows.Forms.CheckState.Checked;
      this.cbFlopKingHigh.Location = new System.Drawing.Point(114, 32);
      this.cbFlopKingHigh.Name = "cbFlopKingHigh";
      this.cbFlopKingHigh.Size = new System.Drawing.Size(72, 17);
      this.cbFlopKingHigh.TabIndex = 3;
      this.cbFlopKingHigh.Text = "King High";
      this.cbFlopKingHigh.UseVisualStyleBackColor = true;
      this.cbFlopKingHigh.CheckedChanged += new System.EventHandler(this.AnyCheckChanged);
      // 
      // gbFlopPosition
      // 
      this.gbFlopPosition.Controls.Add(this.cbFlopIsInPosition);
      this.gbFlopPosition.Controls.Add(this.cbFlopOutOfPosition);
      this.gbFlopPosition.Location = new System.Drawing.Point(116, 108);
      this.gbFlopPosition.Name = "gbFlopPosition";
      this.gbFlopPosition.Size = new System.Drawing.Size(300, 77);
      this.gbFlopPosition.TabIndex = 5;
      this.gbFlopPosition.TabStop = false;
      this.gbFlopPosition.Text = "Position";
      // 
      // cbFlopIsInPosition
      // 
      this.cbFlopIsInPosition.AutoSize = true;
      this.cbFlopIsInPosition.Checked = true;
      this.cbFlopIsInPosition.CheckState = System.Windows.Forms.CheckState.Checked;
      this.cbFlopIsInPosition.Location = new System.Drawing.Point(22, 32);
      this.cbFlopIsInPosition.Name = "cbFlopIsInPosition";
      this.cbFlopIsInPosition.Size = new System.Drawing.Size(75, 17);
      this.cbFlopIsInPosition.TabIndex = 1;
      this.cbFlopIsInPosition.Text = "In Position";
      this.cbFlopIsInPosition.UseVisualStyleBackColor = true;
      this.cbFlopIsInPosition.CheckedChanged += new System.EventHandler(this.AnyCheckChanged);
      // 
      // cbFlopOutOfPosition
      // 
      this.cbFlopOutOfPosition.AutoSize = true;
      this.cbFlopOutOfPosition.Checked = true;
      this.cbFlopOutOfPosition.CheckState = System.Windows.Forms.CheckState.Checked;
      this.cbFlopOutOfPosition.Location = new System.Drawing.Point(183, 32);
      this.cbFlopOutOfPosition.Name = "cbFlopOutOfPosition";
      this.cbFlopOutOfPosition.Size = new System.Drawing.Size(95, 17);
      this.cbFlopOutOfPosition.TabIndex = 3;
      this.cbFlopOutOfPosition.Text = "Out of Position";
      this.cbFlopOutOfPosition.UseVisualStyleBackColor = true;
      this.cbFlopOutOfPosition.CheckedChanged += new System.EventHandler(this.AnyCheckChanged);
      // 
      // gbFlopSize
      // 
      this.gbFlopSize.Controls.Add(this.cbFlopMultiway);
      this.gbFlopSize.Controls.Add(this.cbFlopHeadsUp);
      this.gbFlopSize.Location = new System.Drawing.Point(116, 24);
      this.gbFlopSize.Name = "gbFlopSize";
      this.gbFlopSize.Size = new System.Drawing.Size(300, 78);
      this.gbFlopSize.TabIndex = 4;
      this.gbFlopSize.TabStop = false;
      this.gbFlopSize.Text = "Players Seeing Flop";
      // 
      // cbFlopMultiway
      // 
      this.cbFlopMultiway.AutoSize = true;
      this.cbFlopMultiway.Checked = true;
      this.cbFlopMultiway.CheckState = System.Windows.Forms.CheckState.Checked;
      this.cbFlopMultiway.Location = new System.Drawing.Point(33, 31);
      this.cbFlopMultiway.Name = "cbFlopMultiway";
      this.cbFlopMultiway.Size = new System.Drawing.Size(67, 17);
      this.cbFlopMultiway.TabIndex = 0;
      this.cbFlopMultiway.Text = "Multiway";
      this.cbFlopMultiway.UseVisualStyleBackColor = true;
      this.cbFlopMultiway.CheckedChanged += new System.EventHandler(this.AnyCheckChanged);
      // 
      // cbFlopHeadsUp
      // 
      this.cbFlopHeadsUp.AutoSize = true;
      this.cbFlopHeadsUp.Checked = true;
      this.cbFlopHeadsUp.CheckState = System.Windows.Forms.CheckState.Checked;
      this.cbFlopHeadsUp.Location = new System.Drawing.Point(194, 31);
      this.cbFlopHeadsUp.Name = "cbFlopHeadsUp";
      this.cbFlopHeadsUp.Size = new System.Drawing.Size(74, 17);
      this.cbFlopHeadsUp.TabIndex = 2;
      this.cbFlopHeadsUp.Text = "Heads Up";
      this.cbFlopHeadsUp.UseVisualStyleBackColor = true;
      this.cbFlopHeadsUp.CheckedChanged += new System.EventHandler(this.AnyCheckChanged);
      // 
      // tpFlopRange
      // 
      this.tpFlopRange.Controls.Add(this.pictureBox56);
      this.tpFlopRange.Controls.Add(this.cbFlopImplicitWeakness);
      this.tpFlopRange.Controls.Add(this.btnFlopRangeUnselectAllDraws);
      this.tpFlopRange.Controls.Add(this.btnFlopRangeSelectAllDraws);
      this.tpFlopRange.Controls.Add(this.btnFlopRangeUnselectAllMade);
      this.tpFlopRange.Controls.Add(this.btnFlopRangeSelectAllMade);
      this.tpFlopRange.Controls.Add(this.gbFlopTestStrength);
      this.tpFlopRange.Controls.Add(this.gbFlopGeneralStrength);
      this.tpFlopRange.Controls.Add(this.gbFlopDrawingHands);
      this.tpFlopRange.Controls.Add(this.gbFlopMadeHands);
      this.tpFlopRange.Controls.Add(this.cbFlopNothing);
      this.tpFlopRange.Location = new System.Drawing.Point(4, 22);
      this.tpFlopRange.Name = "tpFlopRange";
      this.tpFlopRange.Padding = new System.Windows.Forms.Padding(3);
      this.tpFlopRange.Size = new System.Drawing.Size(723, 591);
      this.tpFlopRange.TabIndex = 0;
      this.tpFlopRange.Text = "Range";
      this.tpFlopRange.UseVisualStyleBackColor = true;
      // 
      // pictureBox56
      // 
      pictureBox56.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox56.Image")));
      pictureBox56.Location = new System.Drawing.Point(216, 6);
      pictureBox56.Name = "pictureBox56";
      pictureBox56.Size = new System.Drawing.Size(19, 16);
      pictureBox56.TabIndex = 215;
      pictureBox56.TabStop = false;
      toolTip1.SetToolTip(this.pictureBox56, resources.GetString("pictureBox56.ToolTip"));
      // 
      // cbFlopImplicitWeakness
      // 
      this.cbFlopImplicitWeakness.AutoSize = true;
      this.cbFlopImplicitWeakness.Checked = true;
      this.cbFlopImplicitWeakness.CheckState = System.Windows.Forms.CheckState.Checked;
      this.cbFlopImplicitWeakness.Location = new System.Drawing.Point(107, 6);
      this.cbFlopImplicitWeakness.Name = "cbFlopImplicitWeakness";
      this.cbFlopImplicitWeakness.Size = new System.Drawing.Size(112, 17);
      this.cbFlopImplicitWeakness.TabIndex = 211;
      this.cbFlopImplicitWeakness.Text = "Implicit Weakness";
      this.cbFlopImplicitWeakness.UseVisualStyleBackColor = true;
      // 
      // btnFlopRangeUnselectAllDraws
      // 
      this.btnFlopRangeUnselectAllDraws.Location = new System.Drawing.Point(604, 249);
      this.btnFlopRangeUnselectAllDraws.Name = "btnFlopRangeUnselectAllDraws";
      this.btnFlopRangeUnselectAllDraws.Size = new System.Drawing.Size(75, 23);
      this.btnFlopRangeUnselectAllDraws.TabIndex = 210;
      this.btnFlopRangeUnselectAllDraws.Text = "Unselect All";
      this.btnFlopRangeUnselectAllDraws.UseVisualStyleBackColor = true;
      this.btnFlopRangeUnselectAllDraws.Click += new System.EventHandler(this.btnFlopRangeUnselectAllDraws_Click);
      // 
      // btnFlopRangeSelectAllDraws
      // 
      this.btnFlopRangeSelectAllDraws.Location = new System.Drawing.Point(511, 249);
      this.btnFlopRangeSelectAllDraws.Name = "btnFlopRangeSelectAllDraws";
      this.btnFlopRangeSelectAllDraws.Size = new System.Drawing.Size(75, 23);
      this.btnFlopRangeSelectAllDraws.TabIndex = 209;
      this.btnFlopRangeSelectAllDraws.Text = "Select All";
      this.btnFlopRangeSelectAllDraws.UseVisualStyleBackColor = true;
      this.btnFlopRangeSelectAllDraws.Click += new System.EventHandler(this.btnFlopRangeSelectAllDraws_Click);
      // 
      // btnFlopRangeUnselectAllMade
      // 
      this.btnFlopRangeUnselectAllMade.Location = new System.Drawing.Point(604, 6);
      this.btnFlopRangeUnselectAllMade.Name = "btnFlopRangeUnselectAllMade";
      this.btnFlopRangeUnselectAllMade.Size = new System.Drawing.Size(75, 23);
      this.btnFlopRangeUnselectAllMade.TabIndex = 208;
      this.btnFlopRangeUnselectAllMade.Text = "Unselect All";
      this.btnFlopRangeUnselectAllMade.UseVisualStyleBackColor = true;
      this.btnFlopRangeUnselectAllMade.Click += new System.EventHandler(this.btnFlopRangeUnselectAll_Click);
      // 
      // btnFlopRangeSelectAllMade
      // 
      this.btnFlopRangeSelectAllMade.Location = new System.Drawing.Point(511, 6);
      this.btnFlopRangeSelectAllMade.Name = "btnFlopRangeSelectAllMade";
      this.btnFlopRangeSelectAllMade.Size = new System.Drawing.Size(75, 23);
      this.btnFlopRangeSelectAllMade.TabIndex = 207;
      this.btnFlopRangeSelectAllMade.Text = "Select All";
      this.btnFlopRangeSelectAllMade.UseVisualStyleBackColor = true;
      this.btnFlopRangeSelectAllMade.Click += new System.EventHandler(this.btnFlopRangeSelectAll_Click);
      // 
      // gbFlopTestStrength
      // 
      this.gbFlopTestStrength.Controls.Add(this.btnFlopTestStrength);
      this.gbFlopTestStrength.Controls.Add(this.txtFlopTestBoardCards);
      this.gbFlopTestStrength.Controls.Add(this.txtFlopTestHoleCards);
      this.gbFlopTestStrength.Controls.Add(this.lblFlopTestBoardCards);
      this.gbFlopTestStrength.Controls.Add(this.lblFlopTestHoleCards);
      this.gbFlopTestStrength.Location = new System.Drawing.Point(426, 503);
      this.gbFlopTestStrength.Name = "gbFlopTestStrength";
      this.gbFlopTestStrength.Size = new System.Drawing.Size(289, 82);
      this.gbFlopTestStrength.TabIndex = 35;
      this.gbFlopTestStrength.TabStop = false;
      this.gbFlopTestStrength.Text = "Test";
      // 
      // btnFlopTestStrength
      // 
      this.btnFlopTestStrength.Location = new System.Drawing.Point(179, 26);
      this.btnFlopTestStrength.Name = "btnFlopTestStrength";
      this.btnFlopTestStrength.Size = new System.Drawing.Size(75, 23);
      this.btnFlopTestStrength.TabIndex = 35;
      this.btnFlopTestStrength.Text = "Test";
      this.btnFlopTestStrength.UseVisualStyleBackColor = true;
      this.btnFlopTestStrength.Click += new System.EventHandler(this.btnFlopTestStrength_Click);
      // 
      // txtFlopTestBoardCards
      // 
      this.txtFlopTestBoardCards.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
      this.txtFlopTestBoardCards.Location = new System.Drawing.Point(74, 39);
      this.txtFlopTestBoardCards.Name = "txtFlopTestBoardCards";
      this.txtFlopTestBoardCards.Size = new System.Drawing.Size(99, 20);
      this.txtFlopTestBoardCards.TabIndex = 34;
      // 
      // txtFlopTestHoleCards
      // 
      this.txtFlopTestHoleCards.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
      this.txtFlopTestHoleCards.Location = new System.Drawing.Point(74, 14);
      this.txtFlopTestHoleCards.Name = "txtFlopTestHoleCards";
      this.txtFlopTestHoleCards.Size = new System.Drawing.Size(60, 20);
      this.txtFlopTestHoleCards.TabIndex = 33;
      // 
      // lblFlopTestBoardCards
      // 
      this.lblFlopTestBoardCards.AutoSize = true;
      this.lblFlopTestBoardCards.Location = new System.Drawing.Point(6, 41);
      this.lblFlopTestBoardCards.Name = "lblFlopTestBoardCards";
      this.lblFlopTestBoardCards.Size = new System.Drawing.Size(68, 13);
      this.lblFlopTestBoardCards.TabIndex = 1;
      this.lblFlopTestBoardCards.Text = "Board Cards:";
      // 
      // lblFlopTestHoleCards
      // 
      this.lblFlopTestHoleCards.AutoSize = true;
      this.lblFlopTestHoleCards.Location = new System.Drawing.Point(6, 16);
      this.lblFlopTestHoleCards.Name = "lblFlopTestHoleCards";
      this.lblFlopTestHoleCards.Size = new System.Drawing.Size(62, 13);
      this.lblFlopTestHoleCards.TabIndex = 0;
      this.lblFlopTestHoleCards.Text = "Hole Cards:";
      // 
      // gbFlopGeneralStrength
      // 
      this.gbFlopGeneralStrength.Controls.Add(this.label42);
      this.gbFlopGeneralStrength.Controls.Add(this.label41);
      this.gbFlopGeneralStrength.Controls.Add(this.txtFlopStrengthMinimum);
      this.gbFlopGeneralStrength.Controls.Add(this.pictureBox17);
      this.gbFlopGeneralStrength.Controls.Add(this.txtFlopStrengthMaximum);
      this.gbFlopGeneralStrength.Controls.Add(this.cbFlopUseGeneralStrength);
      this.gbFlopGeneralStrength.Location = new System.Drawing.Point(6, 503);
      this.gbFlopGeneralStrength.Name = "gbFlopGeneralStrength";
      this.gbFlopGeneralStrength.Size = new System.Drawing.Size(381, 82);
      this.gbFlopGeneralStrength.TabIndex = 34;
      this.gbFlopGeneralStrength.TabStop = false;
      this.gbFlopGeneralStrength.Text = "General Strength";
      // 
      // label42
      // 
      this.label42.AutoSize = true;
      this.label42.Location = new System.Drawing.Point(219, 43);
      this.label42.Name = "label42";
      this.label42.Size = new System.Drawing.Size(51, 13);
      this.label42.TabIndex = 219;
      this.label42.Text = "Maximum";
      // 
      // label41
      // 
      this.label41.AutoSize = true;
      this.label41.Location = new System.Drawing.Point(219, 19);
      this.label41.Name = "label41";
      this.label41.Size = new System.Drawing.Size(48, 13);
      this.label41.TabIndex = 218;
      this.label41.Text = "Minimum";
      // 
      // txtFlopStrengthMinimum
      // 
      this.txtFlopStrengthMinimum.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
      this.txtFlopStrengthMinimum.Location = new System.Drawing.Point(273, 17);
      this.txtFlopStrengthMinimum.Name = "txtFlopStrengthMinimum";
      this.txtFlopStrengthMinimum.Size = new System.Drawing.Size(60, 20);
      this.txtFlopStrengthMinimum.TabIndex = 217;
      // 
      // pictureBox17
      // 
      pictureBox17.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox17.Image")));
      pictureBox17.Location = new System.Drawing.Point(148, 33);
      pictureBox17.Name = "pictureBox17";
      pictureBox17.Size = new System.Drawing.Size(19, 16);
      pictureBox17.TabIndex = 216;
      pictureBox17.TabStop = false;
      toolTip1.SetToolTip(this.pictureBox17, resources.GetString("pictureBox17.ToolTip"));
      // 
      // txtFlopStrengthMaximum
      // 
      this.txtFlopStrengthMaximum.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
      this.txtFlopStrengthMaximum.Location = new System.Drawing.Point(273, 43);
      this.txtFlopStrengthMaximum.Name = "txtFlopStrengthMaximum";
      this.txtFlopStrengthMaximum.Size = new System.Drawing.Size(60, 20);
      this.txtFlopStrengthMaximum.TabIndex = 32;
      this.txtFlopStrengthMaximum.TextChanged += new System.EventHandler(this.AnyCheckChanged);
      // 
      // cbFlopUseGeneralStrength
      // 
      this.cbFlopUseGeneralStrength.AutoSize = true;
      this.cbFlopUseGeneralStrength.Location = new System.Drawing.Point(14, 37);
      this.cbFlopUseGeneralStrength.Name = "cbFlopUseGeneralStrength";
      this.cbFlopUseGeneralStrength.Size = new System.Drawing.Size(128, 17);
      this.cbFlopUseGeneralStrength.TabIndex = 29;
      this.cbFlopUseGeneralStrength.Text = "Use General Strength";
      this.cbFlopUseGeneralStrength.UseVisualStyleBackColor = true;
      // 
      // gbFlopDrawingHands
      // 
      this.gbFlopDrawingHands.Controls.Add(this.pictureBox16);
      this.gbFlopDrawingHands.Controls.Add(this.cbFlopStraightAndFlushDraw);
      this.gbFlopDrawingHands.Controls.Add(this.cbFlopTripsAndComboDraw);
      this.gbFlopDrawingHands.Controls.Add(this.cbFlopTripsAndOESD);
      this.gbFlopDrawingHands.Controls.Add(this.cbFlopTripsAndInsideStraightDraw);
      this.gbFlopDrawingHands.Controls.Add(this.cbFlopTripsAndFlushDraw);
      this.gbFlopDrawingHands.Controls.Add(this.cbFlopTwoPairAndComboDraw);
      this.gbFlopDrawingHands.Controls.Add(this.cbFlopTwoPairAndOESD);
      this.gbFlopDrawingHands.Controls.Add(this.cbFlopTwoPairAndInsideStraightDraw);
      this.gbFlopDrawingHands.Controls.Add(this.cbFlopTwoPairAndFlushDraw);
      this.gbFlopDrawingHands.Controls.Add(this.cbFlopPairAndComboDraw);
      this.gbFlopDrawingHands.Controls.Add(this.cbFlopPairAndOESD);
      this.gbFlopDrawingHands.Controls.Add(this.cbFlopPairAndInsideStraightDraw);
      this.gbFlopDrawingHands.Controls.Add(this.cbFlopPairAndFlushDraw);
      this.gbFlopDrawingHands.Controls.Add(this.cbFlopTopPairAndComboDraw);
      this.gbFlopDrawingHands.Controls.Add(this.cbFlopTopPairAndOESD);
      this.gbFlopDrawingHands.Controls.Add(this.cbFlopTopPairAndInsideStraightDraw);
      this.gbFlopDrawingHands.Controls.Add(this.cbFlopTopPairAndFlushDraw);
      this.gbFlopDrawingHands.Controls.Add(this.cbFlopTwoOversAndComboDraw);
      this.gbFlopDrawingHands.Controls.Add(this.cbFlopTwoOversAndStraightDraw);
      this.gbFlopDrawingHands.Controls.Add(this.cbFlopTwoOversAndFlushDraw);
      this.gbFlopDrawingHands.Controls.Add(this.cbFlopComboDraw);
      this.gbFlopDrawingHands.Controls.Add(this.cbFlopOpenEndedStraightDraw);
      this.gbFlopDrawingHands.Controls.Add(this.cbFlopInsideStraightDraw);
      this.gbFlopDrawingHands.Controls.Add(this.cbFlopNutFlushDraw);
      this.gbFlopDrawingHands.Controls.Add(this.cbFlopHighFlushDraw);
      this.gbFlopDrawingHands.Controls.Add(this.cbFlopMidFlushDraw);
      this.gbFlopDrawingHands.Controls.Add(this.cbFlopLowFlushDraw);
      this.gbFlopDrawingHands.Controls.Add(this.cbFlopKHighTwoOvers);
      this.gbFlopDrawingHands.Controls.Add(this.cbFlopKHighOneOver);
      this.gbFlopDrawingHands.Controls.Add(this.cbFlopAHighTwoOvers);
      this.gbFlopDrawingHands.Controls.Add(this.cbFlopAHighOneOver);
      this.gbFlopDrawingHands.Location = new System.Drawing.Point(6, 276);
      this.gbFlopDrawingHands.Name = "gbFlopDrawingHands";
      this.gbFlopDrawingHands.Size = new System.Drawing.Size(709, 221);
      this.gbFlopDrawingHands.TabIndex = 33;
      this.gbFlopDrawingHands.TabStop = false;
      this.gbFlopDrawingHands.Text = "Drawing Hands";
      // 
      // pictureBox16
      // 
      pictureBox16.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox16.Image")));
      pictureBox16.Location = new System.Drawing.Point(491, 106);
      pictureBox16.Name = "pictureBox16";
      pictureBox16.Size = new System.Drawing.Size(19, 16);
      pictureBox16.TabIndex = 215;
      pictureBox16.TabStop = false;
      toolTip1.SetToolTip(this.pictureBox16, "OESD = Open ended straight draw");
      // 
      // cbFlopStraightAndFlushDraw
      // 
      this.cbFlopStraightAndFlushDraw.AutoSize = true;
      this.cbFlopStraightAndFlushDraw.Checked = true;
      this.cbFlopStraightAndFlushDraw.CheckState = System.Windows.Forms.CheckState.Checked;
      this.cbFlopStraightAndFlushDraw.Location = new System.Drawing.Point(291, 198);
      this.cbFlopStraightAndFlushDraw.Name = "cbFlopStraightAndFlushDraw";
      this.cbFlopStraightAndFlushDraw.Size = new System.Drawing.Size(150, 17);
      this.cbFlopStraightAndFlushDraw.TabIndex = 32;
      this.cbFlopStraightAndFlushDraw.Text = "Made Straight/Flush Draw";
      this.cbFlopStraightAndFlushDraw.UseVisualStyleBackColor = true;
      this.cbFlopStraightAndFlushDraw.CheckedChanged += new System.EventHandler(this.AnyCheckChanged);
      // 
      // cbFlopTripsAndComboDraw
      // 
      this.cbFlopTripsAndComboDraw.AutoSize = true;
      this.cbFlopTripsAndComboDraw.Checked = true;
      this.cbFlopTripsAndComboDraw.CheckState = System.Windows.Forms.CheckState.Checked;
      this.cbFlopTripsAndComboDraw.Location = new System.Drawing.Point(539, 175);
      this.cbFlopTripsAndComboDraw.Name = "cbFlopTripsAndComboDraw";
      this.cbFlopTripsAndComboDraw.Size = new System.Drawing.Size(115, 17);
      this.cbFlopTripsAndComboDraw.TabIndex = 31;
      this.cbFlopTripsAndComboDraw.Text = "Trips/Combo Draw";
      this.cbFlopTripsAndComboDraw.UseVisualStyleBackColor = true;
      this.cbFlopTripsAndComboDraw.CheckedChanged += new System.EventHandler(this.AnyCheckChanged);
      // 
      // cbFlopTripsAndOESD
      // 
      this.cbFlopTripsAndOESD.AutoSize = true;
      this.cbFlopTripsAndOESD.Checked = true;
      this.cbFlopTripsAndOESD.CheckState = System.Windows.Forms.CheckState.Checked;
      this.cbFlopTripsAndOESD.Location = new System.Drawing.Point(381, 175);
      this.cbFlopTripsAndOESD.Name = "cbFlopTripsAndOESD";
      this.cbFlopTripsAndOESD.Size = new System.Drawing.Size(84, 17);
      this.cbFlopTripsAndOESD.TabIndex = 30;
      this.cbFlopTripsAndOESD.Text = "Trips/OESD";
      this.cbFlopTripsAndOESD.UseVisualStyleBackColor = true;
      this.cbFlopTripsAndOESD.CheckedChanged += new System.EventHandler(this.AnyCheckChanged);
      // 
      // cbFlopTripsAndInsideStraightDraw
      // 
      this.cbFlopTripsAndInsideStraightDraw.AutoSize = true;
      this.cbFlopTripsAndInsideStraightDraw.Checked = true;
      this.cbFlopTripsAndInsideStraightDraw.CheckState = System.Windows.Forms.CheckState.Checked;
      this.cbFlopTripsAndInsideStraightDraw.Location = new System.Drawing.Point(184, 175);
      this.cbFlopTripsAndInsideStraightDraw.Name = "cbFlopTripsAndInsideStraightDraw";
      this.cbFlopTripsAndInsideStraightDraw.Size = new System.Drawing.Size(149, 17);
      this.cbFlopTripsAndInsideStraightDraw.TabIndex = 29;
      this.cbFlopTripsAndInsideStraightDraw.Text = "Trips/Inside Straight Draw";
      this.cbFlopTripsAndInsideStraightDraw.UseVisualStyleBackColor = true;
      this.cbFlopTripsAndInsideStraightDraw.CheckedChanged += new System.EventHandler(this.AnyCheckChanged);
      // 
      // cbFlopTripsAndFlushDraw
      // 
      this.cbFlopTripsAndFlushDraw.AutoSize = true;
      this.cbFlopTripsAndFlushDraw.Checked = true;
      this.cbFlopTripsAndFlushDraw.CheckState = System.Windows.Forms.CheckState.Checked;
      this.cbFlopTripsAndFlushDraw.Location = new System.Drawing.Point(15, 175);
      this.cbFlopTripsAndFlushDraw.Name = "cbFlopTripsAndFlushDraw";
      this.cbFlopTripsAndFlushDraw.Size = new System.Drawing.Size(107, 17);
      this.cbFlopTripsAndFlushDraw.TabIndex = 28;
      this.cbFlopTripsAndFlushDraw.Text = "Trips/Flush Draw";
      this.cbFlopTripsAndFlushDraw.UseVisualStyleBackColor = true;
      this.cbFlopTripsAndFlushDraw.CheckedChanged += new System.EventHandler(this.AnyCheckChanged);
      // 
      // cbFlopTwoPairAndComboDraw
      // 
      this.cbFlopTwoPairAndComboDraw.AutoSize = true;
      this.cbFlopTwoPairAndComboDraw.Checked = true;
      this.cbFlopTwoPairAndComboDraw.CheckState = System.Windows.Forms.CheckState.Checked;
      this.cbFlopTwoPairAndComboDraw.Location = new System.Drawing.Point(539, 152);
      this.cbFlopTwoPairAndComboDraw.Name = "cbFlopTwoPairAndComboDraw";
      this.cbFlopTwoPairAndComboDraw.Size = new System.Drawing.Size(134, 17);
      this.cbFlopTwoPairAndComboDraw.TabIndex = 27;
      this.cbFlopTwoPairAndComboDraw.Text = "Two Pair/Combo Draw";
      this.cbFlopTwoPairAndComboDraw.UseVisualStyleBackColor = true;
      this.cbFlopTwoPairAndComboDraw.CheckedChanged += new System.EventHandler(this.AnyCheckChanged);
      // 
      // cbFlopTwoPairAndOESD
      // 
      this.cbFlopTwoPairAndOESD.AutoSize = true;
      this.cbFlopTwoPairAndOESD.Checked = true;
      this.cbFlopTwoPairAndOESD.CheckState = System.Windows.Forms.CheckState.Checked;
      this.cbFlopTwoPairAndOESD.Location = new System.Drawing.Point(381, 152);
      this.cbFlopTwoPairAndOESD.Name = "cbFlopTwoPairAndOESD";
      this.cbFlopTwoPairAndOESD.Size = new System.Drawing.Size(103, 17);
      this.cbFlopTwoPairAndOESD.TabIndex = 26;
      this.cbFlopTwoPairAndOESD.Text = "Two Pair/OESD";
      this.cbFlopTwoPairAndOESD.UseVisualStyleBackColor = true;
      this.cbFlopTwoPairAndOESD.CheckedChanged += new System.EventHandler(this.AnyCheckChanged);
      // 
      // cbFlopTwoPairAndInsideStraightDraw
      // 
      this.cbFlopTwoPairAndInsideStraightDraw.AutoSize = true;
      this.cbFlopTwoPairAndInsideStraightDraw.Checked = true;
      this.cbFlopTwoPairAndInsideStraightDraw.CheckState = System.Windows.Forms.CheckState.Checked;
      this.cbFlopTwoPairAndInsideStraightDraw.Location = new System.Drawing.Point(184, 152);
      this.cbFlopTwoPairAndInsideStraightDraw.Name = "cbFlopTwoPairAndInsideStraightDraw";
      this.cbFlopTwoPairAndInsideStraightDraw.Size = new System.Drawing.Size(168, 17);
      this.cbFlopTwoPairAndInsideStraightDraw.TabIndex = 25;
      this.cbFlopTwoPairAndInsideStraightDraw.Text = "Two Pair/Inside Straight Draw";
      this.cbFlopTwoPairAndInsideStraightDraw.UseVisualStyleBackColor = true;
      this.cbFlopTwoPairAndInsideStraightDraw.CheckedChanged += new System.EventHandler(this.AnyCheckChanged);
      // 
      // cbFlopTwoPairAndFlushDraw
      // 
      this.cbFlopTwoPairAndFlushDraw.AutoSize = true;
      this.cbFlopTwoPairAndFlushDraw.Checked = true;
      this.cbFlopTwoPairAndFlushDraw.CheckState = System.Windows.Forms.CheckState.Checked;
      this.cbFlopTwoPairAndFlushDraw.Location = new System.Drawing.Point(15, 152);
      this.cbFlopTwoPairAndFlushDraw.Name = "cbFlopTwoPairAndFlushDraw";
      this.cbFlopTwoPairAndFlushDraw.Size = new System.Drawing.Size(126, 17);
      this.cbFlopTwoPairAndFlushDraw.TabIndex = 24;
      this.cbFlopTwoPairAndFlushDraw.Text = "Two Pair/Flush Draw";
      this.cbFlopTwoPairAndFlushDraw.UseVisualStyleBackColor = true;
      this.cbFlopTwoPairAndFlushDraw.CheckedChanged += new System.EventHandler(this.AnyCheckChanged);
      // 
      // cbFlopPairAndComboDraw
      // 
      this.cbFlopPairAndComboDraw.AutoSize = true;
      this.cbFlopPairAndComboDraw.Checked = true;
      this.cbFlopPairAndComboDraw.CheckState = System.Windows.Forms.CheckState.Checked;
      this.cbFlopPairAndComboDraw.Location = new System.Drawing.Point(539, 129);
      this.cbFlopPairAndComboDraw.Name = "cbFlopPairAndComboDraw";
      this.cbFlopPairAndComboDraw.Size = new System.Drawing.Size(110, 17);
      this.cbFlopPairAndComboDraw.TabIndex = 23;
      this.cbFlopPairAndComboDraw.Text = "Pair/Combo Draw";
      this.cbFlopPairAndComboDraw.UseVisualStyleBackColor = true;
      this.cbFlopPairAndComboDraw.CheckedChanged += new System.EventHandler(this.AnyCheckChanged);
      // 
      // cbFlopPairAndOESD
      // 
      this.cbFlopPairAndOESD.AutoSize = true;
      this.cbFlopPairAndOESD.Checked = true;
      this.cbFlopPairAndOESD.CheckState = System.Windows.Forms.CheckState.Checked;
      this.cbFlopPairAndOESD.Location = new System.Drawing.Point(381, 129);
      this.cbFlopPairAndOESD.Name = "cbFlopPairAndOESD";
      this.cbFlopPairAndOESD.Size = new System.Drawing.Size(79, 17);
      this.cbFlopPairAndOESD.TabIndex = 22;
      this.cbFlopPairAndOESD.Text = "Pair/OESD";
      this.cbFlopPairAndOESD.UseVisualStyleBackColor = true;
      this.cbFlopPairAndOESD.CheckedChanged += new System.EventHandler(this.AnyCheckChanged);
      // 
      // cbFlopPairAndInsideStraightDraw
      // 
      this.cbFlopPairAndInsideStraightDraw.AutoSize = true;
      this.cbFlopPairAndInsideStraightDraw.Checked = true;
      this.cbFlopPairAndInsideStraightDraw.CheckState = System.Windows.Forms.CheckState.Checked;
      this.cbFlopPairAndInsideStraightDraw.Location = new System.Drawing.Point(184, 129);
      this.cbFlopPairAndInsideStraightDraw.Name = "cbFlopPairAndInsideStraightDraw";
      this.cbFlopPairAndInsideStraightDraw.Size = new System.Drawing.Size(144, 17);
      this.cbFlopPairAndInsideStraightDraw.TabIndex = 21;
      this.cbFlopPairAndInsideStraightDraw.Text = "Pair/Inside Straight Draw";
      this.cbFlopPairAndInsideStraightDraw.UseVisualStyleBackColor = true;
      this.cbFlopPairAndInsideStraightDraw.CheckedChanged += new System.EventHandler(this.AnyCheckChanged);
      // 
      // cbFlopPairAndFlushDraw
      // 
      this.cbFlopPairAndFlushDraw.AutoSize = true;
      this.cbFlopPairAndFlushDraw.Checked = true;
      this.cbFlopPairAndFlushDraw.CheckState = System.Windows.Forms.CheckState.Checked;
      this.cbFlopPairAndFlushDraw.Location = new System.Drawing.Point(15, 129);
      this.cbFlopPairAndFlushDraw.Name = "cbFlopPairAndFlushDraw";
      this.cbFlopPairAndFlushDraw.Size = new System.Drawing.Size(102, 17);
      this.cbFlopPairAndFlushDraw.TabIndex = 20;
      this.cbFlopPairAndFlushDraw.Text = "Pair/Flush Draw";
      this.cbFlopPairAndFlushDraw.UseVisualStyleBackColor = true;
      this.cbFlopPairAndFlushDraw.CheckedChanged += new System.EventHandler(this.AnyCheckChanged);
      // 
      // cbFlopTopPairAndComboDraw
      // 
      this.cbFlopTopPairAndComboDraw.AutoSize = true;
      this.cbFlopTopPairAndComboDraw.Checked = true;
      this.cbFlopTopPairAndComboDraw.CheckState = System.Windows.Forms.CheckState.Checked;
      this.cbFlopTopPairAndComboDraw.Location = new System.Drawing.Point(539, 106);
      this.cbFlopTopPairAndComboDraw.Name = "cbFlopTopPairAndComboDraw";
      this.cbFlopTopPairAndComboDraw.Size = new System.Drawing.Size(132, 17);
      this.cbFlopTopPairAndComboDraw.TabIndex = 19;
      this.cbFlopTopPairAndComboDraw.Text = "Top Pair/Combo Draw";
      this.cbFlopTopPairAndComboDraw.UseVisualStyleBackColor = true;
      this.cbFlopTopPairAndComboDraw.CheckedChanged += new System.EventHandler(this.AnyCheckChanged);
      // 
      // cbFlopTopPairAndOESD
      // 
      this.cbFlopTopPairAndOESD.AutoSize = true;
      this.cbFlopTopPairAndOESD.Checked = true;
      this.cbFlopTopPairAndOESD.CheckState = System.Windows.Forms.CheckState.Checked;
      this.cbFlopTopPairAndOESD.Location = new System.Drawing.Point(381, 106);
      this.cbFlopTopPairAndOESD.Name = "cbFlopTopPairAndOESD";
      this.cbFlopTopPairAndOESD.Size = new System.Drawing.Size(101, 17);
      this.cbFlopTopPairAndOESD.TabIndex = 18;
      this.cbFlopTopPairAndOESD.Text = "Top Pair/OESD";
      this.cbFlopTopPairAndOESD.UseVisualStyleBackColor = true;
      this.cbFlopTopPairAndOESD.CheckedChanged += new System.EventHandler(this.AnyCheckChanged);
      // 
      // cbFlopTopPairAndInsideStraightDraw
      // 
      this.cbFlopTopPairAndInsideStraightDraw.AutoSize = true;
      this.cbFlopTopPairAndInsideStraightDraw.Checked = true;
      this.cbFlopTopPairAndInsideStraightDraw.CheckState = System.Windows.Forms.CheckState.Checked;
      this.cbFlopTopPairAndInsideStraightDraw.Location = new System.Drawing.Point(184, 106);
      this.cbFlopTopPairAndInsideStraightDraw.Name = "cbFlopTopPairAndInsideStraightDraw";
      this.cbFlopTopPairAndInsideStraightDraw.Size = new System.Drawing.Size(166, 17);
      this.cbFlopTopPairAndInsideStraightDraw.TabIndex = 17;
      this.cbFlopTopPairAndInsideStraightDraw.Text = "Top Pair/Inside Straight Draw";
      this.cbFlopTopPairAndInsideStraightDraw.UseVisualStyleBackColor = true;
      this.cbFlopTopPairAndInsideStraightDraw.CheckedChanged += new System.EventHandler(this.AnyCheckChanged);
      // 
      // cbFlopTopPairAndFlushDraw
      // 
      this.cbFlopTopPairAndFlushDraw.AutoSize = true;
      this.cbFlopTopPairAndFlushDraw.Checked = true;
      this.cbFlopTopPairAndFlushDraw.CheckState = System.Windows.Forms.CheckState.Checked;
      this.cbFlopTopPairAndFlushDraw.Location = new System.Drawing.Point(15, 106);
      this.cbFlopTopPairAndFlushDraw.Name = "cbFlopTopPairAndFlushDraw";
      this.cbFlopTopPairAndFlushDraw.Size = new System.Drawing.Size(124, 17);
      this.cbFlopTopPairAndFlushDraw.TabIndex = 16;
      this.cbFlopTopPairAndFlushDraw.Text = "Top Pair/Flush Draw";
      this.cbFlopTopPairAndFlushDraw.UseVisualStyleBackColor = true;
      this.cbFlopTopPairAndFlushDraw.CheckedChanged += new System.EventHandler(this.AnyCheckChanged);
      // 
      // cbFlopTwoOversAndComboDraw
      // 
      this.cbFlopTwoOversAndComboDraw.AutoSize = true;
      this.cbFlopTwoOversAndComboDraw.Checked = true;
      this.cbFlopTwoOversAndComboDraw.CheckState = System.Windows.Forms.CheckState.Checked;
      this.cbFlopTwoOversAndComboDraw.Location = new System.Drawing.Point(381, 83);
      this.cbFlopTwoOversAndComboDraw.Name = "cbFlopTwoOversAndComboDraw";
      this.cbFlopTwoOversAndComboDraw.Size = new System.Drawing.Size(144, 17);
      this.cbFlopTwoOversAndComboDraw.TabIndex = 15;
      this.cbFlopTwoOversAndComboDraw.Text = "Two Overs/Combo Draw";
      this.cbFlopTwoOversAndComboDraw.UseVisualStyleBackColor = true;
      this.cbFlopTwoOversAndComboDraw.CheckedChanged += new System.EventHandler(this.AnyCheckChanged);
      // 
      // cbFlopTwoOversAndStraightDraw
      // 
      this.cbFlopTwoOversAndStraightDraw.AutoSize = true;
      this.cbFlopTwoOversAndStraightDraw.Checked = true;
      this.cbFlopTwoOversAndStraightDraw.CheckState = System.Windows.Forms.CheckState.Checked;
      this.cbFlopTwoOversAndStraightDraw.Location = new System.Drawing.Point(184, 83);
      this.cbFlopTwoOversAndStraightDraw.Name = "cbFlopTwoOversAndStraightDraw";
      this.cbFlopTwoOversAndStraightDraw.Size = new System.Drawing.Size(147, 17);
      this.cbFlopTwoOversAndStraightDraw.TabIndex = 14;
      this.cbFlopTwoOversAndStraightDraw.Text = "Two Overs/Straight Draw";
      this.cbFlopTwoOversAndStraightDraw.UseVisualStyleBackColor = true;
      this.cbFlopTwoOversAndStraightDraw.CheckedChanged += new System.EventHandler(this.AnyCheckChanged);
      // 
      // cbFlopTwoOversAndFlushDraw
      // 
      this.cbFlopTwoOversAndFlushDraw.AutoSize = true;
      this.cbFlopTwoOversAndFlushDraw.Checked = true;
      this.cbFlopTwoOversAndFlushDraw.CheckState = System.Windows.Forms.CheckState.Checked;
      this.cbFlopTwoOversAndFlushDraw.Location = new System.Drawing.Point(15, 83);
      this.cbFlopTwoOversAndFlushDraw.Name = "cbFlopTwoOversAndFlushDraw";
      this.cbFlopTwoOversAndFlushDraw.Size = new System.Drawing.Size(136, 17);
      this.cbFlopTwoOversAndFlushDraw.TabIndex = 13;
      this.cbFlopTwoOversAndFlushDraw.Text = "Two Overs/Flush Draw";
      this.cbFlopTwoOversAndFlushDraw.UseVisualStyleBackColor = true;
      this.cbFlopTwoOversAndFlushDraw.CheckedChanged += new System.EventHandler(this.AnyCheckChanged);
      // 
      // cbFlopComboDraw
      // 
      this.cbFlopComboDraw.AutoSize = true;
      this.cbFlopComboDraw.Checked = true;
      this.cbFlopComboDraw.CheckState = System.Windows.Forms.CheckState.Checked;
      this.cbFlopComboDraw.Location = new System.Drawing.Point(381, 60);
      this.cbFlopComboDraw.Name = "cbFlopComboDraw";
      this.cbFlopComboDraw.Size = new System.Drawing.Size(87, 17);
      this.cbFlopComboDraw.TabIndex = 12;
      this.cbFlopComboDraw.Text = "Combo Draw";
      this.cbFlopComboDraw.UseVisualStyleBackColor = true;
      this.cbFlopComboDraw.CheckedChanged += new System.EventHandler(this.AnyCheckChanged);
      // 
      // cbFlopOpenEndedStraightDraw
      // 
      this.cbFlopOpenEndedStraightDraw.AutoSize = true;
      this.cbFlopOpenEndedStraightDraw.Checked = true;
      this.cbFlopOpenEndedStraightDraw.CheckState = System.Windows.Forms.CheckState.Checked;
      this.cbFlopOpenEndedStraightDraw.Location = new System.Drawing.Point(184, 60);
      this.cbFlopOpenEndedStraightDraw.Name = "cbFlopOpenEndedStraightDraw";
      this.cbFlopOpenEndedStraightDraw.Size = new System.Drawing.Size(153, 17);
      this.cbFlopOpenEndedStraightDraw.TabIndex = 11;
      this.cbFlopOpenEndedStraightDraw.Text = "Open Ended Straight Draw";
      this.cbFlopOpenEndedStraightDraw.UseVisualStyleBackColor = true;
      this.cbFlopOpenEndedStraightDraw.CheckedChanged += new System.EventHandler(this.AnyCheckChanged);
      // 
      // cbFlopInsideStraightDraw
      // 
      this.cbFlopInsideStraightDraw.AutoSize = true;
      this.cbFlopInsideStraightDraw.Checked = true;
      this.cbFlopInsideStraightDraw.CheckState = System.Windows.Forms.CheckState.Checked;
      this.cbFlopInsideStraightDraw.Location = new System.Drawing.Point(15, 60);
      this.cbFlopInsideStraightDraw.Name = "cbFlopInsideStraightDraw";
      this.cbFlopInsideStraightDraw.Size = new System.Drawing.Size(121, 17);
      this.cbFlopInsideStraightDraw.TabIndex = 10;
      this.cbFlopInsideStraightDraw.Text = "Inside Straight Draw";
      this.cbFlopInsideStraightDraw.UseVisualStyleBackColor = true;
      this.cbFlopInsideStraightDraw.CheckedChanged += new System.EventHandler(this.AnyCheckChanged);
      // 
      // cbFlopNutFlushDraw
      // 
      this.cbFlopNutFlushDraw.AutoSize = true;
      this.cbFlopNutFlushDraw.Checked = true;
      this.cbFlopNutFlushDraw.CheckState = System.Windows.Forms.CheckState.Checked;
      this.cbFlopNutFlushDraw.Location = new System.Drawing.Point(539, 39);
      this.cbFlopNutFlushDraw.Name = "cbFlopNutFlushDraw";
      this.cbFlopNutFlushDraw.Size = new System.Drawing.Size(99, 17);
      this.cbFlopNutFlushDraw.TabIndex = 9;
      this.cbFlopNutFlushDraw.Text = "Nut Flush Draw";
      this.cbFlopNutFlushDraw.UseVisualStyleBackColor = true;
      this.cbFlopNutFlushDraw.CheckedChanged += new System.EventHandler(this.AnyCheckChanged);
      // 
      // cbFlopHighFlushDraw
      // 
      this.cbFlopHighFlushDraw.AutoSize = true;
      this.cbFlopHighFlushDraw.Checked = true;
      this.cbFlopHighFlushDraw.CheckState = System.Windows.Forms.CheckState.Checked;
      this.cbFlopHighFlushDraw.Location = new System.Drawing.Point(381, 39);
      this.cbFlopHighFlushDraw.Name = "cbFlopHighFlushDraw";
      this.cbFlopHighFlushDraw.Size = new System.Drawing.Size(104, 17);
      this.cbFlopHighFlushDraw.TabIndex = 8;
      this.cbFlopHighFlushDraw.Text = "High Flush Draw";
      this.cbFlopHighFlushDraw.UseVisualStyleBackColor = true;
      this.cbFlopHighFlushDraw.CheckedChanged += new System.EventHandler(this.AnyCheckChanged);
      // 
      // cbFlopMidFlushDraw
      // 
      this.cbFlopMidFlushDraw.AutoSize = true;
      this.cbFlopMidFlushDraw.Checked = true;
      this.cbFlopMidFlushDraw.CheckState = System.Windows.Forms.CheckState.Checked;
      this.cbFlopMidFlushDraw.Location = new System.Drawing.Point(184, 39);
      this.cbFlopMidFlushDraw.Name = "cbFlopMidFlushDraw";
      this.cbFlopMidFlushDraw.Size = new System.Drawing.Size(99, 17);
      this.cbFlopMidFlushDraw.TabIndex = 7;
      this.cbFlopMidFlushDraw.Text = "Mid Flush Draw";
      this.cbFlopMidFlushDraw.UseVisualStyleBackColor = true;
      this.cbFlopMidFlushDraw.CheckedChanged += new System.EventHandler(this.AnyCheckChanged);
      // 
      // cbFlopLowFlushDraw
      // 
      this.cbFlopLowFlushDraw.AutoSize = true;
      this.cbFlopLowFlushDraw.Checked = true;
      this.cbFlopLowFlushDraw.CheckState = System.Windows.Forms.CheckState.Checked;
      this.cbFlopLowFlushDraw.Location = new System.Drawing.Point(15, 39);
      this.cbFlopLowFlushDraw.Name = "cbFlopLowFlushDraw";
      this.cbFlopLowFlushDraw.Size = new System.Drawing.Size(102, 17);
      this.cbFlopLowFlushDraw.TabIndex = 6;
      this.cbFlopLowFlushDraw.Text = "Low Flush Draw";
      this.cbFlopLowFlushDraw.UseVisualStyleBackColor = true;
      this.cbFlopLowFlushDraw.CheckedChanged += new System.EventHandler(this.AnyCheckChanged);
      // 
      // cbFlopKHighTwoOvers
      // 
      this.cbFlopKHighTwoOvers.AutoSize = true;
      this.cbFlopKHighTwoOvers.Checked = true;
      this.cbFlopKHighTwoOvers.CheckState = System.Windows.Forms.CheckState.Checked;
      this.cbFlopKHighTwoOvers.Location = new System.Drawing.Point(539, 19);
      this.cbFlopKHighTwoOvers.Name = "cbFlopKHighTwoOvers";
      this.cbFlopKHighTwoOvers.Size = new System.Drawing.Size(129, 17);
      this.cbFlopKHighTwoOvers.TabIndex = 5;
      this.cbFlopKHighTwoOvers.Text = "King High/Two Overs";
      this.cbFlopKHighTwoOvers.UseVisualStyleBackColor = true;
      this.cbFlopKHighTwoOvers.CheckedChanged += new System.EventHandler(this.AnyCheckChanged);
      // 
      // cbFlopKHighOneOver
      // 
      this.cbFlopKHighOneOver.AutoSize = true;
      this.cbFlopKHighOneOver.Checked = true;
      this.cbFlopKHighOneOver.CheckState = System.Windows.Forms.CheckState.Checked;
      this.cbFlopKHighOneOver.Location = new System.Drawing.Point(381, 19);
      this.cbFlopKHighOneOver.Name = "cbFlopKHighOneOver";
      this.cbFlopKHighOneOver.Size = new System.Drawing.Size(123, 17);
      this.cbFlopKHighOneOver.TabIndex = 4;
      this.cbFlopKHighOneOver.Text = "King High/One Over";
      this.cbFlopKHighOneOver.UseVisualStyleBackColor = true;
      this.cbFlopKHighOneOver.CheckedChanged += new System.EventHandler(this.AnyCheckChanged);
      // 
      // cbFlopAHighTwoOvers
      // 
      this.cbFlopAHighTwoOvers.AutoSize = true;
      this.cbFlopAHighTwoOvers.Checked = true;
      this.cbFlopAHighTwoOvers.CheckState = System.Windows.Forms.CheckState.Checked;
      this.cbFlopAHighTwoOvers.Location = new System.Drawing.Point(184, 19);
      this.cbFlopAHighTwoOvers.Name = "cbFlopAHighTwoOvers";
      this.cbFlopAHighTwoOvers.Size = new System.Drawing.Size(127, 17);
      this.cbFlopAHighTwoOvers.TabIndex = 3;
      this.cbFlopAHighTwoOvers.Text = "Ace High/Two Overs";
      this.cbFlopAHighTwoOvers.UseVisualStyleBackColor = true;
      this.cbFlopAHighTwoOvers.CheckedChanged += new System.EventHandler(this.AnyCheckChanged);
      // 
      // cbFlopAHighOneOver
      // 
      this.cbFlopAHighOneOver.AutoSize = true;
      this.cbFlopAHighOneOver.Checked = true;
      this.cbFlopAHighOneOver.CheckState = System.Windows.Forms.CheckState.Checked;
      this.cbFlopAHighOneOver.Location = new System.Drawing.Point(15, 19);
      this.cbFlopAHighOneOver.Name = "cbFlopAHighOneOver";
      this.cbFlopAHighOneOver.Size = new System.Drawing.Size(121, 17);
      this.cbFlopAHighOneOver.TabIndex = 2;
      this.cbFlopAHighOneOver.Text = "Ace High/One Over";
      this.cbFlopAHighOneOver.UseVisualStyleBackColor = true;
      this.cbFlopAHighOneOver.CheckedChanged += new System.EventHandler(this.AnyCheckChanged);
      // 
      // gbFlopMadeHands
      // 
      this.gbFlopMadeHands.Controls.Add(this.cbFlopTT_Underpair);
      this.gbFlopMadeHands.Controls.Add(this.cbFlopJJ_Underpair);
      this.gbFlopMadeHands.Controls.Add(this.cbFlopQQ_Underpair);
      this.gbFlopMadeHands.Controls.Add(this.cbFlopKK_Underpair);
      this.gbFlopMadeHands.Controls.Add(this.pictureBox15);
      this.gbFlopMadeHands.Controls.Add(this.pictureBox14);
      this.gbFlopMadeHands.Controls.Add(this.cbFlopStraightFlush);
      this.gbFlopMadeHands.Controls.Add(this.cbFlopQuads);
      this.gbFlopMadeHands.Controls.Add(this.cbFlopNutFullHouse);
      this.gbFlopMadeHands.Controls.Add(this.cbFlopFullHouse);
      this.gbFlopMadeHands.Controls.Add(this.cbFlopNutFlush);
      this.gbFlopMadeHands.Controls.Add(this.cbFlopHighFlush);
      this.gbFlopMadeHands.Controls.Add(this.cbFlopMidFlush);
      this.gbFlopMadeHands.Controls.Add(this.cbFlopLowFlush);
      this.gbFlopMadeHands.Controls.Add(this.cbFlopNutStraight);
      this.gbFlopMadeHands.Controls.Add(this.cbFlopMidStraight);
      this.gbFlopMadeHands.Controls.Add(this.cbFlopLowStraight);
      this.gbFlopMadeHands.Controls.Add(this.cbFlopTopSet);
      this.gbFlopMadeHands.Controls.Add(this.cbFlopMidSet);
      this.gbFlopMadeHands.Controls.Add(this.cbFlopBottomSet);
      this.gbFlopMadeHands.Controls.Add(this.cbFlopTripsLowKicker);
      this.gbFlopMadeHands.Controls.Add(this.cbFlopTripsMidKicker);
      this.gbFlopMadeHands.Controls.Add(this.cbFlopTripsFaceKicker);
      this.gbFlopMadeHands.Controls.Add(this.cbFlopTripsTopKicker);
      this.gbFlopMadeHands.Controls.Add(this.cbFlopGoodTwoPair);
      this.gbFlopMadeHands.Controls.Add(this.cbFlopTopTwoPair);
      this.gbFlopMadeHands.Controls.Add(this.cbFlopTwoPair);
      this.gbFlopMadeHands.Controls.Add(this.cbFlopTopPairLowKicker);
      this.gbFlopMadeHands.Controls.Add(this.cbFlopTopPairMidKicker);
      this.gbFlopMadeHands.Controls.Add(this.cbFlopTopPairHighKicker);
      this.gbFlopMadeHands.Controls.Add(this.cbFlopTopPairTopKicker);
      this.gbFlopMadeHands.Controls.Add(this.cbFlopOverpair);
      this.gbFlopMadeHands.Controls.Add(this.cbFlopUnderpair);
      this.gbFlopMadeHands.Controls.Add(this.cbFlopTT_Overpair);
      this.gbFlopMadeHands.Controls.Add(this.cbFlopJJ_Overpair);
      this.gbFlopMadeHands.Controls.Add(this.cbFlopQQ_Overpair);
      this.gbFlopMadeHands.Controls.Add(this.cbFlopKK_Overpair);
      this.gbFlopMadeHands.Controls.Add(this.cbFlopAA_Overpair);
      this.gbFlopMadeHands.Controls.Add(this.cbFlopMiddlePair);
      this.gbFlopMadeHands.Controls.Add(this.cbFlopBottomPair);
      this.gbFlopMadeHands.Location = new System.Drawing.Point(6, 35);
      this.gbFlopMadeHands.Name = "gbFlopMadeHands";
      this.gbFlopMadeHands.Size = new System.Drawing.Size(711, 208);
      this.gbFlopMadeHands.TabIndex = 1;
      this.gbFlopMadeHands.TabStop = false;
      this.gbFlopMadeHands.Text = "Made Hands";
      // 
      // cbFlopTT_Underpair
      // 
      this.cbFlopTT_Underpair.AutoSize = true;
      this.cbFlopTT_Underpair.Checked = true;
      this.cbFlopTT_Underpair.CheckState = System.Windows.Forms.CheckState.Checked;
      this.cbFlopTT_Underpair.Location = new System.Drawing.Point(609, 43);
      this.cbFlopTT_Underpair.Name = "cbFlopTT_Underpair";
      this.cbFlopTT_Underpair.Size = new System.Drawing.Size(89, 17);
    }
  }
}
