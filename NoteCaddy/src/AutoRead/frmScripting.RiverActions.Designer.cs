using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace AutoRead
{
    public partial class frmScripting : System.Windows.Forms.Form
    {

        /// <summary>
        /// Boxes are checked before AnyCheckChanged is attached, so these defaults raise no event.
        /// </summary>
        private void InitializeComponentPart12()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmScripting));
            cbRiverNutStraight.Checked = true;
            cbRiverNutStraight.CheckState = System.Windows.Forms.CheckState.Checked;
            this.cbRiverNutStraight.Location = new System.Drawing.Point(551, 146);
            this.cbRiverNutStraight.Name = "cbRiverNutStraight";
            this.cbRiverNutStraight.Size = new System.Drawing.Size(82, 17);
            this.cbRiverNutStraight.TabIndex = 26;
            this.cbRiverNutStraight.Text = "Nut Straight";
            this.cbRiverNutStraight.UseVisualStyleBackColor = true;
            this.cbRiverNutStraight.CheckedChanged += new System.EventHandler(this.AnyCheckChanged);
            this.cbRiverMidStraight.AutoSize = true;
            cbRiverMidStraight.Checked = true;
            cbRiverMidStraight.CheckState = System.Windows.Forms.CheckState.Checked;
            this.cbRiverMidStraight.Location = new System.Drawing.Point(419, 146);
            this.cbRiverMidStraight.Name = "cbRiverMidStraight";
            this.cbRiverMidStraight.Size = new System.Drawing.Size(82, 17);
            this.cbRiverMidStraight.TabIndex = 25;
            this.cbRiverMidStraight.Text = "Mid Straight";
            this.cbRiverMidStraight.UseVisualStyleBackColor = true;
            this.cbRiverMidStraight.CheckedChanged += new System.EventHandler(this.AnyCheckChanged);
            this.cbRiverLowStraight.AutoSize = true;
            cbRiverLowStraight.Checked = true;
            cbRiverLowStraight.CheckState = System.Windows.Forms.CheckState.Checked;
            this.cbRiverLowStraight.Location = new System.Drawing.Point(290, 146);
            this.cbRiverLowStraight.Name = "cbRiverLowStraight";
            this.cbRiverLowStraight.Size = new System.Drawing.Size(85, 17);
            this.cbRiverLowStraight.TabIndex = 24;
            this.cbRiverLowStraight.Text = "Low Straight";
            this.cbRiverLowStraight.UseVisualStyleBackColor = true;
            this.cbRiverLowStraight.CheckedChanged += new System.EventHandler(this.AnyCheckChanged);
            this.cbRiverTopSet.AutoSize = true;
            cbRiverTopSet.Checked = true;
            cbRiverTopSet.CheckState = System.Windows.Forms.CheckState.Checked;
            this.cbRiverTopSet.Location = new System.Drawing.Point(183, 146);
            this.cbRiverTopSet.Name = "cbRiverTopSet";
            this.cbRiverTopSet.Size = new System.Drawing.Size(64, 17);
            this.cbRiverTopSet.TabIndex = 23;
            this.cbRiverTopSet.Text = "Top Set";
            this.cbRiverTopSet.UseVisualStyleBackColor = true;
            this.cbRiverTopSet.CheckedChanged += new System.EventHandler(this.AnyCheckChanged);
            this.cbRiverMidSet.AutoSize = true;
            cbRiverMidSet.Checked = true;
            cbRiverMidSet.CheckState = System.Windows.Forms.CheckState.Checked;
            this.cbRiverMidSet.Location = new System.Drawing.Point(14, 146);
            this.cbRiverMidSet.Name = "cbRiverMidSet";
            this.cbRiverMidSet.Size = new System.Drawing.Size(62, 17);
            this.cbRiverMidSet.TabIndex = 22;
            this.cbRiverMidSet.Text = "Mid Set";
            this.cbRiverMidSet.UseVisualStyleBackColor = true;
            this.cbRiverMidSet.CheckedChanged += new System.EventHandler(this.AnyCheckChanged);
            this.cbRiverBottomSet.AutoSize = true;
            cbRiverBottomSet.Checked = true;
            cbRiverBottomSet.CheckState = System.Windows.Forms.CheckState.Checked;
            this.cbRiverBottomSet.Location = new System.Drawing.Point(551, 123);
            this.cbRiverBottomSet.Name = "cbRiverBottomSet";
            this.cbRiverBottomSet.Size = new System.Drawing.Size(78, 17);
            this.cbRiverBottomSet.TabIndex = 21;
            this.cbRiverBottomSet.Text = "Bottom Set";
            this.cbRiverBottomSet.UseVisualStyleBackColor = true;
            this.cbRiverBottomSet.CheckedChanged += new System.EventHandler(this.AnyCheckChanged);
            this.cbRiverTripsLowKicker.AutoSize = true;
            cbRiverTripsLowKicker.Checked = true;
            cbRiverTripsLowKicker.CheckState = System.Windows.Forms.CheckState.Checked;
            this.cbRiverTripsLowKicker.Location = new System.Drawing.Point(419, 123);
            this.cbRiverTripsLowKicker.Name = "cbRiverTripsLowKicker";
            this.cbRiverTripsLowKicker.Size = new System.Drawing.Size(107, 17);
            this.cbRiverTripsLowKicker.TabIndex = 20;
            this.cbRiverTripsLowKicker.Text = "Trips/Low Kicker";
            this.cbRiverTripsLowKicker.UseVisualStyleBackColor = true;
            this.cbRiverTripsLowKicker.CheckedChanged += new System.EventHandler(this.AnyCheckChanged);
            this.cbRiverTripsMidKicker.AutoSize = true;
            cbRiverTripsMidKicker.Checked = true;
            cbRiverTripsMidKicker.CheckState = System.Windows.Forms.CheckState.Checked;
            this.cbRiverTripsMidKicker.Location = new System.Drawing.Point(290, 123);
            this.cbRiverTripsMidKicker.Name = "cbRiverTripsMidKicker";
            this.cbRiverTripsMidKicker.Size = new System.Drawing.Size(104, 17);
            this.cbRiverTripsMidKicker.TabIndex = 19;
            this.cbRiverTripsMidKicker.Text = "Trips/Mid Kicker";
            this.cbRiverTripsMidKicker.UseVisualStyleBackColor = true;
            this.cbRiverTripsMidKicker.CheckedChanged += new System.EventHandler(this.AnyCheckChanged);
            this.cbRiverTripsFaceKicker.AutoSize = true;
            cbRiverTripsFaceKicker.Checked = true;
            cbRiverTripsFaceKicker.CheckState = System.Windows.Forms.CheckState.Checked;
            this.cbRiverTripsFaceKicker.Location = new System.Drawing.Point(183, 123);
            this.cbRiverTripsFaceKicker.Name = "cbRiverTripsFaceKicker";
            this.cbRiverTripsFaceKicker.Size = new System.Drawing.Size(111, 17);
            this.cbRiverTripsFaceKicker.TabIndex = 18;
            this.cbRiverTripsFaceKicker.Text = "Trips/Face Kicker";
            this.cbRiverTripsFaceKicker.UseVisualStyleBackColor = true;
            this.cbRiverTripsFaceKicker.CheckedChanged += new System.EventHandler(this.AnyCheckChanged);
            this.cbRiverTripsTopKicker.AutoSize = true;
            cbRiverTripsTopKicker.Checked = true;
            cbRiverTripsTopKicker.CheckState = System.Windows.Forms.CheckState.Checked;
            this.cbRiverTripsTopKicker.Location = new System.Drawing.Point(14, 123);
            this.cbRiverTripsTopKicker.Name = "cbRiverTripsTopKicker";
            this.cbRiverTripsTopKicker.Size = new System.Drawing.Size(106, 17);
            this.cbRiverTripsTopKicker.TabIndex = 17;
            this.cbRiverTripsTopKicker.Text = "Trips/Top Kicker";
            this.cbRiverTripsTopKicker.UseVisualStyleBackColor = true;
            this.cbRiverTripsTopKicker.CheckedChanged += new System.EventHandler(this.AnyCheckChanged);
            this.cbRiverGoodTwoPair.AutoSize = true;
            cbRiverGoodTwoPair.Checked = true;
            cbRiverGoodTwoPair.CheckState = System.Windows.Forms.CheckState.Checked;
            this.cbRiverGoodTwoPair.Location = new System.Drawing.Point(419, 100);
            this.cbRiverGoodTwoPair.Name = "cbRiverGoodTwoPair";
            this.cbRiverGoodTwoPair.Size = new System.Drawing.Size(123, 17);
            this.cbRiverGoodTwoPair.TabIndex = 16;
            this.cbRiverGoodTwoPair.Text = "Top and Bottom Pair";
            this.cbRiverGoodTwoPair.UseVisualStyleBackColor = true;
            this.cbRiverGoodTwoPair.CheckedChanged += new System.EventHandler(this.AnyCheckChanged);
            this.cbRiverTopTwoPair.AutoSize = true;
            cbRiverTopTwoPair.Checked = true;
            cbRiverTopTwoPair.CheckState = System.Windows.Forms.CheckState.Checked;
            this.cbRiverTopTwoPair.Location = new System.Drawing.Point(290, 100);
            this.cbRiverTopTwoPair.Name = "cbRiverTopTwoPair";
            this.cbRiverTopTwoPair.Size = new System.Drawing.Size(90, 17);
            this.cbRiverTopTwoPair.TabIndex = 15;
            this.cbRiverTopTwoPair.Text = "Top Two Pair";
            this.cbRiverTopTwoPair.UseVisualStyleBackColor = true;
            this.cbRiverTopTwoPair.CheckedChanged += new System.EventHandler(this.AnyCheckChanged);
            this.cbRiverTwoPair.AutoSize = true;
            cbRiverTwoPair.Checked = true;
            cbRiverTwoPair.CheckState = System.Windows.Forms.CheckState.Checked;
            this.cbRiverTwoPair.Location = new System.Drawing.Point(183, 100);
            this.cbRiverTwoPair.Name = "cbRiverTwoPair";
            this.cbRiverTwoPair.Size = new System.Drawing.Size(68, 17);
            this.cbRiverTwoPair.TabIndex = 14;
            this.cbRiverTwoPair.Text = "Two Pair";
            this.cbRiverTwoPair.UseVisualStyleBackColor = true;
            this.cbRiverTwoPair.CheckedChanged += new System.EventHandler(this.AnyCheckChanged);
            this.cbRiverTopPairLowKicker.AutoSize = true;
            cbRiverTopPairLowKicker.Checked = true;
            cbRiverTopPairLowKicker.CheckState = System.Windows.Forms.CheckState.Checked;
            this.cbRiverTopPairLowKicker.Location = new System.Drawing.Point(14, 100);
            this.cbRiverTopPairLowKicker.Name = "cbRiverTopPairLowKicker";
            this.cbRiverTopPairLowKicker.Size = new System.Drawing.Size(124, 17);
            this.cbRiverTopPairLowKicker.TabIndex = 13;
            this.cbRiverTopPairLowKicker.Text = "Top Pair/Low Kicker";
            this.cbRiverTopPairLowKicker.UseVisualStyleBackColor = true;
            this.cbRiverTopPairLowKicker.CheckedChanged += new System.EventHandler(this.AnyCheckChanged);
            this.cbRiverTopPairMidKicker.AutoSize = true;
            cbRiverTopPairMidKicker.Checked = true;
            cbRiverTopPairMidKicker.CheckState = System.Windows.Forms.CheckState.Checked;
            this.cbRiverTopPairMidKicker.Location = new System.Drawing.Point(551, 77);
            this.cbRiverTopPairMidKicker.Name = "cbRiverTopPairMidKicker";
            this.cbRiverTopPairMidKicker.Size = new System.Drawing.Size(121, 17);
            this.cbRiverTopPairMidKicker.TabIndex = 12;
            this.cbRiverTopPairMidKicker.Text = "Top Pair/Mid Kicker";
            this.cbRiverTopPairMidKicker.UseVisualStyleBackColor = true;
            this.cbRiverTopPairMidKicker.CheckedChanged += new System.EventHandler(this.AnyCheckChanged);
            this.cbRiverTopPairHighKicker.AutoSize = true;
            cbRiverTopPairHighKicker.Checked = true;
            cbRiverTopPairHighKicker.CheckState = System.Windows.Forms.CheckState.Checked;
            this.cbRiverTopPairHighKicker.Location = new System.Drawing.Point(419, 77);
            this.cbRiverTopPairHighKicker.Name = "cbRiverTopPairHighKicker";
            this.cbRiverTopPairHighKicker.Size = new System.Drawing.Size(126, 17);
            this.cbRiverTopPairHighKicker.TabIndex = 11;
            this.cbRiverTopPairHighKicker.Text = "Top Pair/High Kicker";
            this.cbRiverTopPairHighKicker.UseVisualStyleBackColor = true;
            this.cbRiverTopPairHighKicker.CheckedChanged += new System.EventHandler(this.AnyCheckChanged);
            this.cbRiverTopPairTopKicker.AutoSize = true;
            cbRiverTopPairTopKicker.Checked = true;
            cbRiverTopPairTopKicker.CheckState = System.Windows.Forms.CheckState.Checked;
            this.cbRiverTopPairTopKicker.Location = new System.Drawing.Point(290, 77);
            this.cbRiverTopPairTopKicker.Name = "cbRiverTopPairTopKicker";
            this.cbRiverTopPairTopKicker.Size = new System.Drawing.Size(123, 17);
            this.cbRiverTopPairTopKicker.TabIndex = 10;
            this.cbRiverTopPairTopKicker.Text = "Top Pair/Top Kicker";
            this.cbRiverTopPairTopKicker.UseVisualStyleBackColor = true;
            this.cbRiverTopPairTopKicker.CheckedChanged += new System.EventHandler(this.AnyCheckChanged);
            this.cbRiverOverpair.AutoSize = true;
            cbRiverOverpair.Checked = true;
            cbRiverOverpair.CheckState = System.Windows.Forms.CheckState.Checked;
            this.cbRiverOverpair.Location = new System.Drawing.Point(183, 77);
            this.cbRiverOverpair.Name = "cbRiverOverpair";
            this.cbRiverOverpair.Size = new System.Drawing.Size(94, 17);
            this.cbRiverOverpair.TabIndex = 9;
            this.cbRiverOverpair.Text = "Small Overpair";
            this.cbRiverOverpair.UseVisualStyleBackColor = true;
            this.cbRiverOverpair.CheckedChanged += new System.EventHandler(this.AnyCheckChanged);
            this.cbRiverUnderpair.AutoSize = true;
            cbRiverUnderpair.Checked = true;
            cbRiverUnderpair.CheckState = System.Windows.Forms.CheckState.Checked;
            this.cbRiverUnderpair.Location = new System.Drawing.Point(14, 77);
            this.cbRiverUnderpair.Name = "cbRiverUnderpair";
            this.cbRiverUnderpair.Size = new System.Drawing.Size(163, 17);
            this.cbRiverUnderpair.TabIndex = 8;
            this.cbRiverUnderpair.Text = "Pocket Pair Under High Card";
            this.cbRiverUnderpair.UseVisualStyleBackColor = true;
            this.cbRiverUnderpair.CheckedChanged += new System.EventHandler(this.AnyCheckChanged);
            this.cbRiverKHighTwoOvers.AutoSize = true;
            cbRiverKHighTwoOvers.Checked = true;
            cbRiverKHighTwoOvers.CheckState = System.Windows.Forms.CheckState.Checked;
            this.cbRiverKHighTwoOvers.Location = new System.Drawing.Point(538, 14);
            this.cbRiverKHighTwoOvers.Name = "cbRiverKHighTwoOvers";
            this.cbRiverKHighTwoOvers.Size = new System.Drawing.Size(129, 17);
            this.cbRiverKHighTwoOvers.TabIndex = 5;
            this.cbRiverKHighTwoOvers.Text = "King High/Two Overs";
            this.cbRiverKHighTwoOvers.UseVisualStyleBackColor = true;
            this.cbRiverKHighTwoOvers.CheckedChanged += new System.EventHandler(this.AnyCheckChanged);
            this.cbRiverTT_Overpair.AutoSize = true;
            cbRiverTT_Overpair.Checked = true;
            cbRiverTT_Overpair.CheckState = System.Windows.Forms.CheckState.Checked;
            this.cbRiverTT_Overpair.Location = new System.Drawing.Point(608, 37);
            this.cbRiverTT_Overpair.Name = "cbRiverTT_Overpair";
            this.cbRiverTT_Overpair.Size = new System.Drawing.Size(83, 17);
            this.cbRiverTT_Overpair.TabIndex = 7;
            this.cbRiverTT_Overpair.Text = "TT Overpair";
            this.cbRiverTT_Overpair.UseVisualStyleBackColor = true;
            this.cbRiverTT_Overpair.CheckedChanged += new System.EventHandler(this.AnyCheckChanged);
            this.cbRiverKHighOneOver.AutoSize = true;
            cbRiverKHighOneOver.Checked = true;
            cbRiverKHighOneOver.CheckState = System.Windows.Forms.CheckState.Checked;
            this.cbRiverKHighOneOver.Location = new System.Drawing.Point(396, 14);
            this.cbRiverKHighOneOver.Name = "cbRiverKHighOneOver";
            this.cbRiverKHighOneOver.Size = new System.Drawing.Size(123, 17);
            this.cbRiverKHighOneOver.TabIndex = 4;
            this.cbRiverKHighOneOver.Text = "King High/One Over";
            this.cbRiverKHighOneOver.UseVisualStyleBackColor = true;
            this.cbRiverKHighOneOver.CheckedChanged += new System.EventHandler(this.AnyCheckChanged);
            this.cbRiverJJ_Overpair.AutoSize = true;
            cbRiverJJ_Overpair.Checked = true;
            cbRiverJJ_Overpair.CheckState = System.Windows.Forms.CheckState.Checked;
            this.cbRiverJJ_Overpair.Location = new System.Drawing.Point(504, 37);
            this.cbRiverJJ_Overpair.Name = "cbRiverJJ_Overpair";
            this.cbRiverJJ_Overpair.Size = new System.Drawing.Size(79, 17);
            this.cbRiverJJ_Overpair.TabIndex = 6;
            this.cbRiverJJ_Overpair.Text = "JJ Overpair";
            this.cbRiverJJ_Overpair.UseVisualStyleBackColor = true;
            this.cbRiverJJ_Overpair.CheckedChanged += new System.EventHandler(this.AnyCheckChanged);
            this.cbRiverAHighTwoOvers.AutoSize = true;
            cbRiverAHighTwoOvers.Checked = true;
            cbRiverAHighTwoOvers.CheckState = System.Windows.Forms.CheckState.Checked;
            this.cbRiverAHighTwoOvers.Location = new System.Drawing.Point(183, 14);
            this.cbRiverAHighTwoOvers.Name = "cbRiverAHighTwoOvers";
            this.cbRiverAHighTwoOvers.Size = new System.Drawing.Size(127, 17);
            this.cbRiverAHighTwoOvers.TabIndex = 3;
            this.cbRiverAHighTwoOvers.Text = "Ace High/Two Overs";
            this.cbRiverAHighTwoOvers.UseVisualStyleBackColor = true;
            this.cbRiverAHighTwoOvers.CheckedChanged += new System.EventHandler(this.AnyCheckChanged);
            this.cbRiverQQ_Overpair.AutoSize = true;
            cbRiverQQ_Overpair.Checked = true;
            cbRiverQQ_Overpair.CheckState = System.Windows.Forms.CheckState.Checked;
            this.cbRiverQQ_Overpair.Location = new System.Drawing.Point(396, 37);
            this.cbRiverQQ_Overpair.Name = "cbRiverQQ_Overpair";
            this.cbRiverQQ_Overpair.Size = new System.Drawing.Size(85, 17);
            this.cbRiverQQ_Overpair.TabIndex = 5;
            this.cbRiverQQ_Overpair.Text = "QQ Overpair";
            this.cbRiverQQ_Overpair.UseVisualStyleBackColor = true;
            this.cbRiverQQ_Overpair.CheckedChanged += new System.EventHandler(this.AnyCheckChanged);
            this.cbRiverAHighOneOver.AutoSize = true;
            cbRiverAHighOneOver.Checked = true;
            cbRiverAHighOneOver.CheckState = System.Windows.Forms.CheckState.Checked;
            this.cbRiverAHighOneOver.Location = new System.Drawing.Point(14, 14);
            this.cbRiverAHighOneOver.Name = "cbRiverAHighOneOver";
            this.cbRiverAHighOneOver.Size = new System.Drawing.Size(121, 17);
            this.cbRiverAHighOneOver.TabIndex = 2;
            this.cbRiverAHighOneOver.Text = "Ace High/One Over";
            this.cbRiverAHighOneOver.UseVisualStyleBackColor = true;
            this.cbRiverAHighOneOver.CheckedChanged += new System.EventHandler(this.AnyCheckChanged);
            this.cbRiverKK_Overpair.AutoSize = true;
            cbRiverKK_Overpair.Checked = true;
            cbRiverKK_Overpair.CheckState = System.Windows.Forms.CheckState.Checked;
            this.cbRiverKK_Overpair.Location = new System.Drawing.Point(290, 37);
            this.cbRiverKK_Overpair.Name = "cbRiverKK_Overpair";
            this.cbRiverKK_Overpair.Size = new System.Drawing.Size(83, 17);
            this.cbRiverKK_Overpair.TabIndex = 4;
            this.cbRiverKK_Overpair.Text = "KK Overpair";
            this.cbRiverKK_Overpair.UseVisualStyleBackColor = true;
            this.cbRiverKK_Overpair.CheckedChanged += new System.EventHandler(this.AnyCheckChanged);
            this.cbRiverAA_Overpair.AutoSize = true;
            cbRiverAA_Overpair.Checked = true;
            cbRiverAA_Overpair.CheckState = System.Windows.Forms.CheckState.Checked;
            this.cbRiverAA_Overpair.Location = new System.Drawing.Point(184, 37);
            this.cbRiverAA_Overpair.Name = "cbRiverAA_Overpair";
            this.cbRiverAA_Overpair.Size = new System.Drawing.Size(100, 17);
            this.cbRiverAA_Overpair.TabIndex = 3;
            this.cbRiverAA_Overpair.Text = "AA Unimproved";
            this.cbRiverAA_Overpair.UseVisualStyleBackColor = true;
            this.cbRiverAA_Overpair.CheckedChanged += new System.EventHandler(this.AnyCheckChanged);
            this.cbRiverMiddlePair.AutoSize = true;
            cbRiverMiddlePair.Checked = true;
            cbRiverMiddlePair.CheckState = System.Windows.Forms.CheckState.Checked;
            this.cbRiverMiddlePair.Location = new System.Drawing.Point(100, 37);
            this.cbRiverMiddlePair.Name = "cbRiverMiddlePair";
            this.cbRiverMiddlePair.Size = new System.Drawing.Size(78, 17);
            this.cbRiverMiddlePair.TabIndex = 2;
            this.cbRiverMiddlePair.Text = "Middle Pair";
            this.cbRiverMiddlePair.UseVisualStyleBackColor = true;
            this.cbRiverMiddlePair.CheckedChanged += new System.EventHandler(this.AnyCheckChanged);
            this.cbRiverBottomPair.AutoSize = true;
            cbRiverBottomPair.Checked = true;
            cbRiverBottomPair.CheckState = System.Windows.Forms.CheckState.Checked;
            this.cbRiverBottomPair.Location = new System.Drawing.Point(14, 37);
            this.cbRiverBottomPair.Name = "cbRiverBottomPair";
            this.cbRiverBottomPair.Size = new System.Drawing.Size(80, 17);
            this.cbRiverBottomPair.TabIndex = 1;
            this.cbRiverBottomPair.Text = "Bottom Pair";
            this.cbRiverBottomPair.UseVisualStyleBackColor = true;
            this.cbRiverBottomPair.CheckedChanged += new System.EventHandler(this.AnyCheckChanged);
            this.cbRiverNothing.AutoSize = true;
            cbRiverNothing.Checked = true;
            cbRiverNothing.CheckState = System.Windows.Forms.CheckState.Checked;
            this.cbRiverNothing.Location = new System.Drawing.Point(23, 21);
            this.cbRiverNothing.Name = "cbRiverNothing";
            this.cbRiverNothing.Size = new System.Drawing.Size(63, 17);
            this.cbRiverNothing.TabIndex = 0;
            this.cbRiverNothing.Text = "Nothing";
            this.cbRiverNothing.UseVisualStyleBackColor = true;


            this.tpRiverPreviousActions.Controls.Add(this.pictureBox54);
            this.tpRiverPreviousActions.Controls.Add(this.cbPreviousRiverHero);
            this.tpRiverPreviousActions.Controls.Add(this.gbPreviousRiverAction);
            this.tpRiverPreviousActions.Controls.Add(this.gbRiverPreviousStackSize);
            this.tpRiverPreviousActions.Controls.Add(this.groupBox13);
            this.tpRiverPreviousActions.Controls.Add(this.gbRiverColorReads);
            this.tpRiverPreviousActions.Controls.Add(this.btnSaveNewRiverPreviousAction);
            this.tpRiverPreviousActions.Controls.Add(this.btnSaveRiverPreviousAction);
            this.tpRiverPreviousActions.Location = new System.Drawing.Point(4, 22);
            this.tpRiverPreviousActions.Name = "tpRiverPreviousActions";
            this.tpRiverPreviousActions.Size = new System.Drawing.Size(729, 597);
            this.tpRiverPreviousActions.TabIndex = 3;
            this.tpRiverPreviousActions.Text = "Previous Actions";
            this.tpRiverPreviousActions.UseVisualStyleBackColor = true;
            // 
            // pictureBox54
            // 
            this.pictureBox54.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox54.Image")));
            this.pictureBox54.Location = new System.Drawing.Point(640, 158);
            this.pictureBox54.Name = "pictureBox54";
            this.pictureBox54.Size = new System.Drawing.Size(19, 16);
            this.pictureBox54.TabIndex = 40;
            this.pictureBox54.TabStop = false;
            this.toolTip1.SetToolTip(this.pictureBox54, "The HERO is the player to whom cards were dealt face\r\nup at the beginning of the h" +
        "and");
            // 
            // cbPreviousRiverHero
            // 
            this.cbPreviousRiverHero.AutoSize = true;
            this.cbPreviousRiverHero.Location = new System.Drawing.Point(423, 158);
            this.cbPreviousRiverHero.Name = "cbPreviousRiverHero";
            this.cbPreviousRiverHero.Size = new System.Drawing.Size(220, 17);
            this.cbPreviousRiverHero.TabIndex = 39;
            this.cbPreviousRiverHero.Text = "Action had to be performed by the HERO";
            this.cbPreviousRiverHero.UseVisualStyleBackColor = true;
            // 
            // gbPreviousRiverAction
            // 
            this.gbPreviousRiverAction.Controls.Add(this.pnlPreviousRiverAction);
            this.gbPreviousRiverAction.Location = new System.Drawing.Point(19, 361);
            this.gbPreviousRiverAction.Name = "gbPreviousRiverAction";
            this.gbPreviousRiverAction.Size = new System.Drawing.Size(707, 199);
            this.gbPreviousRiverAction.TabIndex = 17;
            this.gbPreviousRiverAction.TabStop = false;
            this.gbPreviousRiverAction.Text = "Action";
            // 
            // pnlPreviousRiverAction
            // 
            this.pnlPreviousRiverAction.AutoScroll = true;
            this.pnlPreviousRiverAction.Controls.Add(this.btnUnselectAllPreviousRiverActions);
            this.pnlPreviousRiverAction.Controls.Add(this.btnSelectAllPreviousRiverActions);
            this.pnlPreviousRiverAction.Location = new System.Drawing.Point(7, 20);
            this.pnlPreviousRiverAction.Name = "pnlPreviousRiverAction";
            this.pnlPreviousRiverAction.Size = new System.Drawing.Size(694, 173);
            this.pnlPreviousRiverAction.TabIndex = 0;
            // 
            // btnUnselectAllPreviousRiverActions
            // 
            this.btnUnselectAllPreviousRiverActions.Location = new System.Drawing.Point(590, 14);
            this.btnUnselectAllPreviousRiverActions.Name = "btnUnselectAllPreviousRiverActions";
            this.btnUnselectAllPreviousRiverActions.Size = new System.Drawing.Size(75, 23);
            this.btnUnselectAllPreviousRiverActions.TabIndex = 210;
            this.btnUnselectAllPreviousRiverActions.Text = "Unselect All";
            this.btnUnselectAllPreviousRiverActions.UseVisualStyleBackColor = true;
            this.btnUnselectAllPreviousRiverActions.Click += new System.EventHandler(this.btnUnselectAllPreviousRiverActions_Click);
            // 
            // btnSelectAllPreviousRiverActions
            // 
            this.btnSelectAllPreviousRiverActions.Location = new System.Drawing.Point(497, 14);
            this.btnSelectAllPreviousRiverActions.Name = "btnSelectAllPreviousRiverActions";
            this.btnSelectAllPreviousRiverActions.Size = new System.Drawing.Size(75, 23);
            this.btnSelectAllPreviousRiverActions.TabIndex = 209;
            this.btnSelectAllPreviousRiverActions.Text = "Select All";
            this.btnSelectAllPreviousRiverActions.UseVisualStyleBackColor = true;
            this.btnSelectAllPreviousRiverActions.Click += new System.EventHandler(this.btnSelectAllPreviousRiverActions_Click);
            // 
            // gbRiverPreviousStackSize
            // 
            this.gbRiverPreviousStackSize.Controls.Add(this.cbRiverPreviousMidStack);
            this.gbRiverPreviousStackSize.Controls.Add(this.cbRiverPreviousDeepStack);
            this.gbRiverPreviousStackSize.Controls.Add(this.cbRiverPreviousShorter);
            this.gbRiverPreviousStackSize.Controls.Add(this.cbRiverPreviousFullStack);
            this.gbRiverPreviousStackSize.Controls.Add(this.cbRiverPreviousMediumStack);
            this.gbRiverPreviousStackSize.Controls.Add(this.cbRiverPreviousShortStack);
            this.gbRiverPreviousStackSize.Controls.Add(this.cbRiverPreviousVeryShort);
            this.gbRiverPreviousStackSize.Controls.Add(this.cbRiverPreviousTiny);
            this.gbRiverPreviousStackSize.Controls.Add(this.cbRiverPreviousMicro);
            this.gbRiverPreviousStackSize.Location = new System.Drawing.Point(423, 26);
            this.gbRiverPreviousStackSize.Name = "gbRiverPreviousStackSize";
            this.gbRiverPreviousStackSize.Size = new System.Drawing.Size(279, 116);
            this.gbRiverPreviousStackSize.TabIndex = 28;
            this.gbRiverPreviousStackSize.TabStop = false;
            this.gbRiverPreviousStackSize.Text = "Stack Size in Big Blinds";
            // 
            // cbRiverPreviousMidStack
            // 
            this.cbRiverPreviousMidStack.AutoSize = true;
            cbRiverPreviousMidStack.Checked = true;
            cbRiverPreviousMidStack.CheckState = System.Windows.Forms.CheckState.Checked;
            this.cbRiverPreviousMidStack.Location = new System.Drawing.Point(67, 60);
            this.cbRiverPreviousMidStack.Name = "cbRiverPreviousMidStack";
            this.cbRiverPreviousMidStack.Size = new System.Drawing.Size(53, 17);
            this.cbRiverPreviousMidStack.TabIndex = 8;
            this.cbRiverPreviousMidStack.Text = "31-45";
            this.cbRiverPreviousMidStack.UseVisualStyleBackColor = true;
            this.cbRiverPreviousMidStack.CheckedChanged += new System.EventHandler(this.AnyCheckChanged);
            // 
            // cbRiverPreviousDeepStack
            // 
            this.cbRiverPreviousDeepStack.AutoSize = true;
            cbRiverPreviousDeepStack.Checked = true;
            cbRiverPreviousDeepStack.CheckState = System.Windows.Forms.CheckState.Checked;
            this.cbRiverPreviousDeepStack.Location = new System.Drawing.Point(95, 83);
            this.cbRiverPreviousDeepStack.Name = "cbRiverPreviousDeepStack";
            this.cbRiverPreviousDeepStack.Size = new System.Drawing.Size(50, 17);
            this.cbRiverPreviousDeepStack.TabIndex = 7;
            this.cbRiverPreviousDeepStack.Text = "120+";
            this.cbRiverPreviousDeepStack.UseVisualStyleBackColor = true;
            this.cbRiverPreviousDeepStack.CheckedChanged += new System.EventHandler(this.AnyCheckChanged);
            // 
            // cbRiverPreviousShorter
            // 
            this.cbRiverPreviousShorter.AutoSize = true;
            cbRiverPreviousShorter.Checked = true;
            cbRiverPreviousShorter.CheckState = System.Windows.Forms.CheckState.Checked;
            this.cbRiverPreviousShorter.Location = new System.Drawing.Point(180, 30);
            this.cbRiverPreviousShorter.Name = "cbRiverPreviousShorter";
            this.cbRiverPreviousShorter.Size = new System.Drawing.Size(53, 17);
            this.cbRiverPreviousShorter.TabIndex = 6;
            this.cbRiverPreviousShorter.Text = "13-19";
            this.cbRiverPreviousShorter.UseVisualStyleBackColor = true;
            this.cbRiverPreviousShorter.CheckedChanged += new System.EventHandler(this.AnyCheckChanged);
            // 
            // cbRiverPreviousFullStack
            // 
            this.cbRiverPreviousFullStack.AutoSize = true;
            cbRiverPreviousFullStack.Checked = true;
            cbRiverPreviousFullStack.CheckState = System.Windows.Forms.CheckState.Checked;
            this.cbRiverPreviousFullStack.Location = new System.Drawing.Point(180, 60);
            this.cbRiverPreviousFullStack.Name = "cbRiverPreviousFullStack";
            this.cbRiverPreviousFullStack.Size = new System.Drawing.Size(59, 17);
            this.cbRiverPreviousFullStack.TabIndex = 5;
            this.cbRiverPreviousFullStack.Text = "91-120";
            this.cbRiverPreviousFullStack.UseVisualStyleBackColor = true;
            this.cbRiverPreviousFullStack.CheckedChanged += new System.EventHandler(this.AnyCheckChanged);
            // 
            // cbRiverPreviousMediumStack
            // 
            this.cbRiverPreviousMediumStack.AutoSize = true;
            cbRiverPreviousMediumStack.Checked = true;
            cbRiverPreviousMediumStack.CheckState = System.Windows.Forms.CheckState.Checked;
            this.cbRiverPreviousMediumStack.Location = new System.Drawing.Point(121, 60);
            this.cbRiverPreviousMediumStack.Name = "cbRiverPreviousMediumStack";
            this.cbRiverPreviousMediumStack.Size = new System.Drawing.Size(53, 17);
            this.cbRiverPreviousMediumStack.TabIndex = 4;
            this.cbRiverPreviousMediumStack.Text = "46-90";
            this.cbRiverPreviousMediumStack.UseVisualStyleBackColor = true;
            this.cbRiverPreviousMediumStack.CheckedChanged += new System.EventHandler(this.AnyCheckChanged);
            // 
            // cbRiverPreviousShortStack
            // 
            this.cbRiverPreviousShortStack.AutoSize = true;
            cbRiverPreviousShortStack.Checked = true;
            cbRiverPreviousShortStack.CheckState = System.Windows.Forms.CheckState.Checked;
            this.cbRiverPreviousShortStack.Location = new System.Drawing.Point(8, 60);
            this.cbRiverPreviousShortStack.Name = "cbRiverPreviousShortStack";
            this.cbRiverPreviousShortStack.Size = new System.Drawing.Size(53, 17);
            this.cbRiverPreviousShortStack.TabIndex = 3;
            this.cbRiverPreviousShortStack.Text = "20-30";
            this.cbRiverPreviousShortStack.UseVisualStyleBackColor = true;
            this.cbRiverPreviousShortStack.CheckedChanged += new System.EventHandler(this.AnyCheckChanged);
            // 
            // cbRiverPreviousVeryShort
            // 
            this.cbRiverPreviousVeryShort.AutoSize = true;
            cbRiverPreviousVeryShort.Checked = true;
            cbRiverPreviousVeryShort.CheckState = System.Windows.Forms.CheckState.Checked;
            this.cbRiverPreviousVeryShort.Location = new System.Drawing.Point(121, 30);
            this.cbRiverPreviousVeryShort.Name = "cbRiverPreviousVeryShort";
            this.cbRiverPreviousVeryShort.Size = new System.Drawing.Size(47, 17);
            this.cbRiverPreviousVeryShort.TabIndex = 2;
            this.cbRiverPreviousVeryShort.Text = "9-12";
            this.cbRiverPreviousVeryShort.UseVisualStyleBackColor = true;
            this.cbRiverPreviousVeryShort.CheckedChanged += new System.EventHandler(this.AnyCheckChanged);
            // 
            // cbRiverPreviousTiny
            // 
            this.cbRiverPreviousTiny.AutoSize = true;
            cbRiverPreviousTiny.Checked = true;
            cbRiverPreviousTiny.CheckState = System.Windows.Forms.CheckState.Checked;
            this.cbRiverPreviousTiny.Location = new System.Drawing.Point(67, 30);
            this.cbRiverPreviousTiny.Name = "cbRiverPreviousTiny";
            this.cbRiverPreviousTiny.Size = new System.Drawing.Size(41, 17);
            this.cbRiverPreviousTiny.TabIndex = 1;
            this.cbRiverPreviousTiny.Text = "6-8";
            this.cbRiverPreviousTiny.UseVisualStyleBackColor = true;
            this.cbRiverPreviousTiny.CheckedChanged += new System.EventHandler(this.AnyCheckChanged);
            // 
            // cbRiverPreviousMicro
            // 
            this.cbRiverPreviousMicro.AutoSize = true;
            cbRiverPreviousMicro.Checked = true;
            cbRiverPreviousMicro.CheckState = System.Windows.Forms.CheckState.Checked;
            this.cbRiverPreviousMicro.Location = new System.Drawing.Point(6, 30);
            this.cbRiverPreviousMicro.Name = "cbRiverPreviousMicro";
            this.cbRiverPreviousMicro.Size = new System.Drawing.Size(41, 17);
            this.cbRiverPreviousMicro.TabIndex = 0;
            this.cbRiverPreviousMicro.Text = "1-5";
            this.cbRiverPreviousMicro.UseVisualStyleBackColor = true;
            this.cbRiverPreviousMicro.CheckedChanged += new System.EventHandler(this.AnyCheckChanged);
            // 
            // groupBox13
            // 
            this.groupBox13.BackColor = System.Drawing.Color.LightGray;
            this.groupBox13.Controls.Add(this.label21);
            this.groupBox13.Controls.Add(this.btnRiverDeletePreviousAction);
            this.groupBox13.Controls.Add(this.txtRiverPreviousDescription);
            this.groupBox13.Controls.Add(this.lvRiverPreviousActions);
            this.groupBox13.Location = new System.Drawing.Point(19, 10);
            this.groupBox13.Name = "groupBox13";
            this.groupBox13.Size = new System.Drawing.Size(372, 190);
            this.groupBox13.TabIndex = 27;
            this.groupBox13.TabStop = false;
            this.groupBox13.Text = "Actions";
            // 
            // label21
            // 
            this.label21.AutoSize = true;
            this.label21.Location = new System.Drawing.Point(40, 16);
            this.label21.Name = "label21";
            this.label21.Size = new System.Drawing.Size(60, 13);
            this.label21.TabIndex = 4;
            this.label21.Text = "Description";
            // 
            // btnRiverDeletePreviousAction
            // 
            this.btnRiverDeletePreviousAction.Location = new System.Drawing.Point(304, 78);
            this.btnRiverDeletePreviousAction.Name = "btnRiverDeletePreviousAction";
            this.btnRiverDeletePreviousAction.Size = new System.Drawing.Size(61, 23);
            this.btnRiverDeletePreviousAction.TabIndex = 12;
            this.btnRiverDeletePreviousAction.Text = "Delete";
            this.btnRiverDeletePreviousAction.UseVisualStyleBackColor = true;
            this.btnRiverDeletePreviousAction.Click += new System.EventHandler(this.btnRiverDeletePreviousAction_Click);
            // 
            // txtRiverPreviousDescription
            // 
            this.txtRiverPreviousDescription.Location = new System.Drawing.Point(108, 13);
            this.txtRiverPreviousDescription.Name = "txtRiverPreviousDescription";
            this.txtRiverPreviousDescription.Size = new System.Drawing.Size(171, 20);
            this.txtRiverPreviousDescription.TabIndex = 5;
            // 
            // lvRiverPreviousActions
            // 
            this.lvRiverPreviousActions.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader5});
            this.lvRiverPreviousActions.FullRowSelect = true;
            this.lvRiverPreviousActions.HideSelection = false;
            this.lvRiverPreviousActions.Location = new System.Drawing.Point(22, 39);
            this.lvRiverPreviousActions.MultiSelect = false;
            this.lvRiverPreviousActions.Name = "lvRiverPreviousActions";
            this.lvRiverPreviousActions.Size = new System.Drawing.Size(276, 135);
            this.lvRiverPreviousActions.TabIndex = 11;
            this.lvRiverPreviousActions.UseCompatibleStateImageBehavior = false;
            this.lvRiverPreviousActions.View = System.Windows.Forms.View.Details;
            this.lvRiverPreviousActions.ItemSelectionChanged += new System.Windows.Forms.ListViewItemSelectionChangedEventHandler(this.lvRiverPreviousActions_ItemSelectionChanged);
            this.lvRiverPreviousActions.MouseUp += new System.Windows.Forms.MouseEventHandler(this.lvRiverPreviousActions_MouseUp);
            // 
            // columnHeader5
            // 
            this.columnHeader5.Text = "Previous Actions";
            this.columnHeader5.Width = 272;
            // 
            // gbRiverColorReads
            // 
            this.gbRiverColorReads.Location = new System.Drawing.Point(21, 206);
            this.gbRiverColorReads.Name = "gbRiverColorReads";
            this.gbRiverColorReads.Size = new System.Drawing.Size(449, 151);
            this.gbRiverColorReads.TabIndex = 26;
            this.gbRiverColorReads.TabStop = false;
            this.gbRiverColorReads.Text = "Color Read";
            // 
            // btnSaveNewRiverPreviousAction
            // 
            this.btnSaveNewRiverPreviousAction.Location = new System.Drawing.Point(636, 563);
            this.btnSaveNewRiverPreviousAction.Name = "btnSaveNewRiverPreviousAction";
            this.btnSaveNewRiverPreviousAction.Size = new System.Drawing.Size(75, 23);
            this.btnSaveNewRiverPreviousAction.TabIndex = 25;
            this.btnSaveNewRiverPreviousAction.Text = "Save New";
            this.btnSaveNewRiverPreviousAction.UseVisualStyleBackColor = true;
            this.btnSaveNewRiverPreviousAction.Click += new System.EventHandler(this.btnSaveNewRiverPreviousAction_Click);
            // 
            // btnSaveRiverPreviousAction
            // 
            this.btnSaveRiverPreviousAction.Location = new System.Drawing.Point(343, 563);
            this.btnSaveRiverPreviousAction.Name = "btnSaveRiverPreviousAction";
            this.btnSaveRiverPreviousAction.Size = new System.Drawing.Size(75, 23);
            this.btnSaveRiverPreviousAction.TabIndex = 24;
            this.btnSaveRiverPreviousAction.Text = "Save";
            this.btnSaveRiverPreviousAction.UseVisualStyleBackColor = true;
            this.btnSaveRiverPreviousAction.Click += new System.EventHandler(this.btnSaveRiverPreviousAction_Click);





            this.tpRiverActions.Controls.Add(this.groupBox14);
            this.tpRiverActions.Controls.Add(this.groupBox10);
            this.tpRiverActions.Controls.Add(this.button2);
            this.tpRiverActions.Controls.Add(this.label12);
            this.tpRiverActions.Controls.Add(this.label13);
            this.tpRiverActions.Controls.Add(this.cbRiverNone);
            this.tpRiverActions.Controls.Add(this.btnUnselectAllRiverActions);
            this.tpRiverActions.Controls.Add(this.btnSelectAllRiverActions);
            this.tpRiverActions.Controls.Add(this.cbRiverMinBetRaise);
            this.tpRiverActions.Controls.Add(this.cbRiverMinBetCall);
            this.tpRiverActions.Controls.Add(this.cbRiverMediumBetRaise);
            this.tpRiverActions.Controls.Add(this.cbRiverMediumBetCall);
            this.tpRiverActions.Controls.Add(this.cbRiverPotBetRaise);
            this.tpRiverActions.Controls.Add(this.cbRiverPotBetCall);
            this.tpRiverActions.Controls.Add(this.cbRiverRaiseNOverBet);
            this.tpRiverActions.Controls.Add(this.cbRiverRaiseNPotBet);
            this.tpRiverActions.Controls.Add(this.cbRiverRaiseNMediumBet);
            this.tpRiverActions.Controls.Add(this.cbRiverRaiseNSmallBet);
            this.tpRiverActions.Controls.Add(this.cbRiverRaiseNMinBet);
            this.tpRiverActions.Controls.Add(this.cbRiverCallNOverBet);
            this.tpRiverActions.Controls.Add(this.cbRiverCallNPotBet);
            this.tpRiverActions.Controls.Add(this.cbRiverCallNMediumBet);
            this.tpRiverActions.Controls.Add(this.cbRiverCallNSmallBet);
            this.tpRiverActions.Controls.Add(this.cbRiverCallNMinBet);
            this.tpRiverActions.Controls.Add(this.cbRiverOverRaiseOverBet);
            this.tpRiverActions.Controls.Add(this.cbRiverOverRaisePotBet);
            this.tpRiverActions.Controls.Add(this.cbRiverOverRaiseMediumBet);
            this.tpRiverActions.Controls.Add(this.cbRiverOverRaiseSmallBet);
            this.tpRiverActions.Controls.Add(this.cbRiverOverRaiseMinBet);
            this.tpRiverActions.Controls.Add(this.cbRiverPotRaiseOverBet);
            this.tpRiverActions.Controls.Add(this.cbRiverPotRaisePotBet);
            this.tpRiverActions.Controls.Add(this.cbRiverPotRaiseMediumBet);
            this.tpRiverActions.Controls.Add(this.cbRiverPotRaiseSmallBet);
            this.tpRiverActions.Controls.Add(this.cbRiverPotRaiseMinBet);
            this.tpRiverActions.Controls.Add(this.cbRiverMediumRaiseOverBet);
            this.tpRiverActions.Controls.Add(this.cbRiverMediumRaisePotBet);
            this.tpRiverActions.Controls.Add(this.cbRiverMediumRaiseMediumBet);
            this.tpRiverActions.Controls.Add(this.cbRiverMediumRaiseSmallBet);
            this.tpRiverActions.Controls.Add(this.cbRiverMediumRaiseMinBet);
            this.tpRiverActions.Controls.Add(this.cbRiverSmallRaiseOverBet);
            this.tpRiverActions.Controls.Add(this.cbRiverSmallRaisePotBet);
            this.tpRiverActions.Controls.Add(this.cbRiverSmallRaiseMediumBet);
            this.tpRiverActions.Controls.Add(this.cbRiverSmallRaiseSmallBet);
            this.tpRiverActions.Controls.Add(this.cbRiverSmallRaiseMinBet);
            this.tpRiverActions.Controls.Add(this.cbRiverMinRaiseOverBet);
            this.tpRiverActions.Controls.Add(this.cbRiverMinRaisePotBet);
            this.tpRiverActions.Controls.Add(this.cbRiverMinRaiseMediumBet);
            this.tpRiverActions.Controls.Add(this.cbRiverMinRaiseSmallBet);
            this.tpRiverActions.Controls.Add(this.cbRiverMinRaiseMinBet);
            this.tpRiverActions.Controls.Add(this.cbRiverCallOverBet);
            this.tpRiverActions.Controls.Add(this.cbRiverCallPotBet);
            this.tpRiverActions.Controls.Add(this.cbRiverCallMediumBet);
            this.tpRiverActions.Controls.Add(this.cbRiverCallSmallBet);
            this.tpRiverActions.Controls.Add(this.cbRiverCallMinBet);
            this.tpRiverActions.Controls.Add(this.cbRiverCheckNRaise);
            this.tpRiverActions.Controls.Add(this.cbRiverCheckOverRaise);
            this.tpRiverActions.Controls.Add(this.cbRiverCheckPotRaise);
            this.tpRiverActions.Controls.Add(this.cbRiverCheckMinRaise);
            this.tpRiverActions.Controls.Add(this.cbRiverCheckCallNBet);
            this.tpRiverActions.Controls.Add(this.cbRiverCheckCallOverBet);
            this.tpRiverActions.Controls.Add(this.cbRiverCheckCallPotBet);
            this.tpRiverActions.Controls.Add(this.cbRiverCheckCallMediumBet);
            this.tpRiverActions.Controls.Add(this.cbRiverCheckCallSmallBet);
            this.tpRiverActions.Controls.Add(this.cbRiverCheckCallMinBet);
            this.tpRiverActions.Controls.Add(this.cbRiverOverBet);
            this.tpRiverActions.Controls.Add(this.cbRiverPotBet);
            this.tpRiverActions.Controls.Add(this.cbRiverMediumBet);
            this.tpRiverActions.Controls.Add(this.cbRiverSmallBet);
            this.tpRiverActions.Controls.Add(this.cbRiverMinBet);
            this.tpRiverActions.Controls.Add(this.cbRiverCheck);
            this.tpRiverActions.Location = new System.Drawing.Point(4, 22);
            this.tpRiverActions.Name = "tpRiverActions";
            this.tpRiverActions.Padding = new System.Windows.Forms.Padding(3);
            this.tpRiverActions.Size = new System.Drawing.Size(729, 597);
            this.tpRiverActions.TabIndex = 1;
            this.tpRiverActions.Text = "Actions";
            this.tpRiverActions.UseVisualStyleBackColor = true;
            // 
            // groupBox14
            // 
            this.groupBox14.Controls.Add(this.txtMaximumRiverBet);
            this.groupBox14.Controls.Add(this.label35);
            this.groupBox14.Controls.Add(this.txtMinimumRiverBet);
            this.groupBox14.Controls.Add(this.label36);
            this.groupBox14.Controls.Add(this.pictureBox46);
            this.groupBox14.Controls.Add(this.cbManualRiverBet);
            this.groupBox14.Location = new System.Drawing.Point(353, 19);
            this.groupBox14.Name = "groupBox14";
            this.groupBox14.Size = new System.Drawing.Size(352, 47);
            this.groupBox14.TabIndex = 229;
            this.groupBox14.TabStop = false;
            // 
            // txtMaximumRiverBet
            // 
            this.txtMaximumRiverBet.Location = new System.Drawing.Point(222, 17);
            this.txtMaximumRiverBet.Name = "txtMaximumRiverBet";
            this.txtMaximumRiverBet.Size = new System.Drawing.Size(43, 20);
            this.txtMaximumRiverBet.TabIndex = 221;
            this.txtMaximumRiverBet.TextChanged += new System.EventHandler(this.AnyCheckChanged);
            // 
            // label35
            // 
            this.label35.AutoSize = true;
            this.label35.Location = new System.Drawing.Point(192, 21);
            this.label35.Name = "label35";
            this.label35.Size = new System.Drawing.Size(27, 13);
            this.label35.TabIndex = 220;
            this.label35.Text = "Max";
            // 
            // txtMinimumRiverBet
            // 
            this.txtMinimumRiverBet.Location = new System.Drawing.Point(122, 17);
            this.txtMinimumRiverBet.Name = "txtMinimumRiverBet";
            this.txtMinimumRiverBet.Size = new System.Drawing.Size(43, 20);
            this.txtMinimumRiverBet.TabIndex = 219;
            this.txtMinimumRiverBet.TextChanged += new System.EventHandler(this.AnyCheckChanged);
            // 
            // label36
            // 
            this.label36.AutoSize = true;
            this.label36.Location = new System.Drawing.Point(92, 21);
            this.label36.Name = "label36";
            this.label36.Size = new System.Drawing.Size(24, 13);
            this.label36.TabIndex = 218;
            this.label36.Text = "Min";
            // 
            // pictureBox46
            // 
            this.pictureBox46.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox46.Image")));
            this.pictureBox46.Location = new System.Drawing.Point(327, 19);
            this.pictureBox46.Name = "pictureBox46";
            this.pictureBox46.Size = new System.Drawing.Size(19, 16);
            this.pictureBox46.TabIndex = 217;
            this.pictureBox46.TabStop = false;
            this.toolTip1.SetToolTip(this.pictureBox46, "Use this to set a very specific bet size relative to the pot size.  Each value is" +
        " a percentage of the pot size");
            // 
            // cbManualRiverBet
            // 
            this.cbManualRiverBet.AutoSize = true;
            this.cbManualRiverBet.Location = new System.Drawing.Point(6, 19);
            this.cbManualRiverBet.Name = "cbManualRiverBet";
            this.cbManualRiverBet.Size = new System.Drawing.Size(80, 17);
            this.cbManualRiverBet.TabIndex = 0;
            this.cbManualRiverBet.Text = "Manual Bet";
            this.cbManualRiverBet.UseVisualStyleBackColor = true;
            this.cbManualRiverBet.CheckedChanged += new System.EventHandler(this.AnyCheckChanged);
            // 
            // groupBox10
            // 
            this.groupBox10.Controls.Add(this.pictureBox43);
            this.groupBox10.Controls.Add(this.cbRiverActionsExclusive);
            this.groupBox10.Location = new System.Drawing.Point(23, 16);
            this.groupBox10.Name = "groupBox10";
            this.groupBox10.Size = new System.Drawing.Size(296, 47);
            this.groupBox10.TabIndex = 228;
            this.groupBox10.TabStop = false;
            // 
            // pictureBox43
            // 
            this.pictureBox43.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox43.Image")));
            this.pictureBox43.Location = new System.Drawing.Point(259, 19);
            this.pictureBox43.Name = "pictureBox43";
            this.pictureBox43.Size = new System.Drawing.Size(19, 16);
            this.pictureBox43.TabIndex = 217;
            this.pictureBox43.TabStop = false;
            this.toolTip1.SetToolTip(this.pictureBox43, "For example, if you select this and only select bet and the player bets then call" +
        "s a raise, this would not be valid.");
            // 
            // cbRiverActionsExclusive
            // 
            this.cbRiverActionsExclusive.AutoSize = true;
            this.cbRiverActionsExclusive.Location = new System.Drawing.Point(6, 19);
            this.cbRiverActionsExclusive.Name = "cbRiverActionsExclusive";
            this.cbRiverActionsExclusive.Size = new System.Drawing.Size(230, 17);
            this.cbRiverActionsExclusive.TabIndex = 0;
            this.cbRiverActionsExclusive.Text = "All river actions performed must be selected";
            this.cbRiverActionsExclusive.UseVisualStyleBackColor = true;
            // 
            // button2
            // 
            this.button2.Location = new System.Drawing.Point(387, 77);
            this.button2.Name = "button2";
            this.button2.Size = new System.Drawing.Size(112, 23);
            this.button2.TabIndex = 227;
            this.button2.Text = "Select All Raises";
            this.button2.UseVisualStyleBackColor = true;
            this.button2.Click += new System.EventHandler(this.button2_Click);
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.Location = new System.Drawing.Point(134, 534);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(412, 13);
            this.label12.TabIndex = 218;
            this.label12.Text = "However, if you select fold, the player must have folded river for this action to" +
    " be valid.";
            // 
            // label13
            // 
            this.label13.AutoSize = true;
            this.label13.Location = new System.Drawing.Point(153, 517);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(380, 13);
            this.label13.TabIndex = 217;
            this.label13.Text = "Any of the above checked actions must be true for the river action to be valid.  ";
            // 
            // cbRiverNone
            // 
            this.cbRiverNone.AutoSize = true;
            this.cbRiverNone.Location = new System.Drawing.Point(333, 561);
            this.cbRiverNone.Name = "cbRiverNone";
            this.cbRiverNone.Size = new System.Drawing.Size(46, 17);
            this.cbRiverNone.TabIndex = 216;
            this.cbRiverNone.Text = "Fold";
            this.cbRiverNone.UseVisualStyleBackColor = true;
            this.cbRiverNone.CheckedChanged += new System.EventHandler(this.AnyCheckChanged);
            // 
            // btnUnselectAllRiverActions
            // 
            this.btnUnselectAllRiverActions.Location = new System.Drawing.Point(630, 77);
            this.btnUnselectAllRiverActions.Name = "btnUnselectAllRiverActions";
            this.btnUnselectAllRiverActions.Size = new System.Drawing.Size(75, 23);
            this.btnUnselectAllRiverActions.TabIndex = 214;
            this.btnUnselectAllRiverActions.Text = "Unselect All";
            this.btnUnselectAllRiverActions.UseVisualStyleBackColor = true;
            this.btnUnselectAllRiverActions.Click += new System.EventHandler(this.btnUnselectAllRiverActions_Click);
            // 
            // btnSelectAllRiverActions
            // 
            this.btnSelectAllRiverActions.Location = new System.Drawing.Point(528, 77);
            this.btnSelectAllRiverActions.Name = "btnSelectAllRiverActions";
            this.btnSelectAllRiverActions.Size = new System.Drawing.Size(75, 23);
            this.btnSelectAllRiverActions.TabIndex = 213;
            this.btnSelectAllRiverActions.Text = "Select All";
            this.btnSelectAllRiverActions.UseVisualStyleBackColor = true;
            this.btnSelectAllRiverActions.Click += new System.EventHandler(this.btnSelectAllRiverActions_Click);
            // 
            // cbRiverMinBetRaise
            // 
            this.cbRiverMinBetRaise.AutoSize = true;
            cbRiverMinBetRaise.Checked = true;
            cbRiverMinBetRaise.CheckState = System.Windows.Forms.CheckState.Checked;
            this.cbRiverMinBetRaise.Location = new System.Drawing.Point(156, 485);
            this.cbRiverMinBetRaise.Name = "cbRiverMinBetRaise";
            this.cbRiverMinBetRaise.Size = new System.Drawing.Size(114, 17);
            this.cbRiverMinBetRaise.TabIndex = 95;
            this.cbRiverMinBetRaise.Text = "Min Bet/3-N Raise";
            this.cbRiverMinBetRaise.UseVisualStyleBackColor = true;
            this.cbRiverMinBetRaise.CheckedChanged += new System.EventHandler(this.AnyCheckChanged);
            // 
            // cbRiverMinBetCall
            // 
            this.cbRiverMinBetCall.AutoSize = true;
            cbRiverMinBetCall.Checked = true;
            cbRiverMinBetCall.CheckState = System.Windows.Forms.CheckState.Checked;
            this.cbRiverMinBetCall.Location = new System.Drawing.Point(23, 485);
            this.cbRiverMinBetCall.Name = "cbRiverMinBetCall";
            this.cbRiverMinBetCall.Size = new System.Drawing.Size(84, 17);
            this.cbRiverMinBetCall.TabIndex = 94;
            this.cbRiverMinBetCall.Text = "Min Bet/Call";
            this.cbRiverMinBetCall.UseVisualStyleBackColor = true;
            this.cbRiverMinBetCall.CheckedChanged += new System.EventHandler(this.AnyCheckChanged);
            // 
            // cbRiverMediumBetRaise
            // 
            this.cbRiverMediumBetRaise.AutoSize = true;
            cbRiverMediumBetRaise.Checked = true;
            cbRiverMediumBetRaise.CheckState = System.Windows.Forms.CheckState.Checked;
            this.cbRiverMediumBetRaise.Location = new System.Drawing.Point(448, 456);
            this.cbRiverMediumBetRaise.Name = "cbRiverMediumBetRaise";
            this.cbRiverMediumBetRaise.Size = new System.Drawing.Size(134, 17);
            this.cbRiverMediumBetRaise.TabIndex = 93;
            this.cbRiverMediumBetRaise.Text = "Medium Bet/3-N Raise";
            this.cbRiverMediumBetRaise.UseVisualStyleBackColor = true;
            this.cbRiverMediumBetRaise.CheckedChanged += new System.EventHandler(this.AnyCheckChanged);
            // 
            // cbRiverMediumBetCall
            // 
            this.cbRiverMediumBetCall.AutoSize = true;
            cbRiverMediumBetCall.Checked = true;
            cbRiverMediumBetCall.CheckState = System.Windows.Forms.CheckState.Checked;
            this.cbRiverMediumBetCall.Location = new System.Drawing.Point(293, 456);
            this.cbRiverMediumBetCall.Name = "cbRiverMediumBetCall";
            this.cbRiverMediumBetCall.Size = new System.Drawing.Size(104, 17);
            this.cbRiverMediumBetCall.TabIndex = 92;
            this.cbRiverMediumBetCall.Text = "Medium Bet/Call";
            this.cbRiverMediumBetCall.UseVisualStyleBackColor = true;
            this.cbRiverMediumBetCall.CheckedChanged += new System.EventHandler(this.AnyCheckChanged);
            // 
            // cbRiverPotBetRaise
            // 
            this.cbRiverPotBetRaise.AutoSize = true;
            cbRiverPotBetRaise.Checked = true;
            cbRiverPotBetRaise.CheckState = System.Windows.Forms.CheckState.Checked;
            this.cbRiverPotBetRaise.Location = new System.Drawing.Point(156, 456);
            this.cbRiverPotBetRaise.Name = "cbRiverPotBetRaise";
            this.cbRiverPotBetRaise.Size = new System.Drawing.Size(113, 17);
            this.cbRiverPotBetRaise.TabIndex = 91;
            this.cbRiverPotBetRaise.Text = "Pot Bet/3-N Raise";
            this.cbRiverPotBetRaise.UseVisualStyleBackColor = true;
            this.cbRiverPotBetRaise.CheckedChanged += new System.EventHandler(this.AnyCheckChanged);
            // 
            // cbRiverPotBetCall
            // 
            this.cbRiverPotBetCall.AutoSize = true;
            cbRiverPotBetCall.Checked = true;
            cbRiverPotBetCall.CheckState = System.Windows.Forms.CheckState.Checked;
            this.cbRiverPotBetCall.Location = new System.Drawing.Point(23, 456);
            this.cbRiverPotBetCall.Name = "cbRiverPotBetCall";
            this.cbRiverPotBetCall.Size = new System.Drawing.Size(83, 17);
            this.cbRiverPotBetCall.TabIndex = 90;
            this.cbRiverPotBetCall.Text = "Pot Bet/Call";
            this.cbRiverPotBetCall.UseVisualStyleBackColor = true;
            this.cbRiverPotBetCall.CheckedChanged += new System.EventHandler(this.AnyCheckChanged);
            // 
            // cbRiverRaiseNOverBet
            // 
            this.cbRiverRaiseNOverBet.AutoSize = true;
            cbRiverRaiseNOverBet.Checked = true;
            cbRiverRaiseNOverBet.CheckState = System.Windows.Forms.CheckState.Checked;
            this.cbRiverRaiseNOverBet.Location = new System.Drawing.Point(581, 427);
            this.cbRiverRaiseNOverBet.Name = "cbRiverRaiseNOverBet";
            this.cbRiverRaiseNOverBet.Size = new System.Drawing.Size(118, 17);
            this.cbRiverRaiseNOverBet.TabIndex = 89;
            this.cbRiverRaiseNOverBet.Text = "Raise 2-N Over Bet";
            this.cbRiverRaiseNOverBet.UseVisualStyleBackColor = true;
            this.cbRiverRaiseNOverBet.CheckedChanged += new System.EventHandler(this.AnyCheckChanged);
            // 
            // cbRiverRaiseNPotBet
            // 
            this.cbRiverRaiseNPotBet.AutoSize = true;
            cbRiverRaiseNPotBet.Checked = true;
            cbRiverRaiseNPotBet.CheckState = System.Windows.Forms.CheckState.Checked;
            this.cbRiverRaiseNPotBet.Location = new System.Drawing.Point(448, 427);
            this.cbRiverRaiseNPotBet.Name = "cbRiverRaiseNPotBet";
            this.cbRiverRaiseNPotBet.Size = new System.Drawing.Size(111, 17);
            this.cbRiverRaiseNPotBet.TabIndex = 88;
            this.cbRiverRaiseNPotBet.Text = "Raise 2-N Pot Bet";
            this.cbRiverRaiseNPotBet.UseVisualStyleBackColor = true;
            this.cbRiverRaiseNPotBet.CheckedChanged += new System.EventHandler(this.AnyCheckChanged);
            // 
            // cbRiverRaiseNMediumBet
            // 
            this.cbRiverRaiseNMediumBet.AutoSize = true;
            cbRiverRaiseNMediumBet.Checked = true;
            cbRiverRaiseNMediumBet.CheckState = System.Windows.Forms.CheckState.Checked;
            this.cbRiverRaiseNMediumBet.Location = new System.Drawing.Point(293, 427);
            this.cbRiverRaiseNMediumBet.Name = "cbRiverRaiseNMediumBet";
            this.cbRiverRaiseNMediumBet.Size = new System.Drawing.Size(132, 17);
            this.cbRiverRaiseNMediumBet.TabIndex = 87;
            this.cbRiverRaiseNMediumBet.Text = "Raise 2-N Medium Bet";
            this.cbRiverRaiseNMediumBet.UseVisualStyleBackColor = true;
            this.cbRiverRaiseNMediumBet.CheckedChanged += new System.EventHandler(this.AnyCheckChanged);
            // 
            // cbRiverRaiseNSmallBet
            // 
            this.cbRiverRaiseNSmallBet.AutoSize = true;
            cbRiverRaiseNSmallBet.Checked = true;
            cbRiverRaiseNSmallBet.CheckState = System.Windows.Forms.CheckState.Checked;
            this.cbRiverRaiseNSmallBet.Location = new System.Drawing.Point(156, 427);
            this.cbRiverRaiseNSmallBet.Name = "cbRiverRaiseNSmallBet";
            this.cbRiverRaiseNSmallBet.Size = new System.Drawing.Size(120, 17);
            this.cbRiverRaiseNSmallBet.TabIndex = 86;
            this.cbRiverRaiseNSmallBet.Text = "Raise 2-N Small Bet";
            this.cbRiverRaiseNSmallBet.UseVisualStyleBackColor = true;
            this.cbRiverRaiseNSmallBet.CheckedChanged += new System.EventHandler(this.AnyCheckChanged);
            // 
            // cbRiverRaiseNMinBet
            // 
            this.cbRiverRaiseNMinBet.AutoSize = true;
            cbRiverRaiseNMinBet.Checked = true;
            cbRiverRaiseNMinBet.CheckState = System.Windows.Forms.CheckState.Checked;
            this.cbRiverRaiseNMinBet.Location = new System.Drawing.Point(23, 427);
            this.cbRiverRaiseNMinBet.Name = "cbRiverRaiseNMinBet";
            this.cbRiverRaiseNMinBet.Size = new System.Drawing.Size(112, 17);
            this.cbRiverRaiseNMinBet.TabIndex = 85;
            this.cbRiverRaiseNMinBet.Text = "Raise 2-N Min Bet";
            this.cbRiverRaiseNMinBet.UseVisualStyleBackColor = true;
            this.cbRiverRaiseNMinBet.CheckedChanged += new System.EventHandler(this.AnyCheckChanged);
            // 
            // cbRiverCallNOverBet
            // 
            this.cbRiverCallNOverBet.AutoSize = true;
            cbRiverCallNOverBet.Checked = true;
            cbRiverCallNOverBet.CheckState = System.Windows.Forms.CheckState.Checked;
            this.cbRiverCallNOverBet.Location = new System.Drawing.Point(581, 398);
            this.cbRiverCallNOverBet.Name = "cbRiverCallNOverBet";
            this.cbRiverCallNOverBet.Size = new System.Drawing.Size(108, 17);
            this.cbRiverCallNOverBet.TabIndex = 84;
            this.cbRiverCallNOverBet.Text = "Call 2-N Over Bet";
            this.cbRiverCallNOverBet.UseVisualStyleBackColor = true;
            this.cbRiverCallNOverBet.CheckedChanged += new System.EventHandler(this.AnyCheckChanged);
            // 
            // cbRiverCallNPotBet
            // 
            this.cbRiverCallNPotBet.AutoSize = true;
            cbRiverCallNPotBet.Checked = true;
            cbRiverCallNPotBet.CheckState = System.Windows.Forms.CheckState.Checked;
            this.cbRiverCallNPotBet.Location = new System.Drawing.Point(448, 398);
            this.cbRiverCallNPotBet.Name = "cbRiverCallNPotBet";
            this.cbRiverCallNPotBet.Size = new System.Drawing.Size(101, 17);
            this.cbRiverCallNPotBet.TabIndex = 83;
            this.cbRiverCallNPotBet.Text = "Call 2-N Pot Bet";
            this.cbRiverCallNPotBet.UseVisualStyleBackColor = true;
            this.cbRiverCallNPotBet.CheckedChanged += new System.EventHandler(this.AnyCheckChanged);
            // 
            // cbRiverCallNMediumBet
            // 
            this.cbRiverCallNMediumBet.AutoSize = true;
            cbRiverCallNMediumBet.Checked = true;
            cbRiverCallNMediumBet.CheckState = System.Windows.Forms.CheckState.Checked;
            this.cbRiverCallNMediumBet.Location = new System.Drawing.Point(293, 398);
            this.cbRiverCallNMediumBet.Name = "cbRiverCallNMediumBet";
            this.cbRiverCallNMediumBet.Size = new System.Drawing.Size(122, 17);
            this.cbRiverCallNMediumBet.TabIndex = 82;
            this.cbRiverCallNMediumBet.Text = "Call 2-N Medium Bet";
            this.cbRiverCallNMediumBet.UseVisualStyleBackColor = true;
            this.cbRiverCallNMediumBet.CheckedChanged += new System.EventHandler(this.AnyCheckChanged);
            // 
            // cbRiverCallNSmallBet
            // 
            this.cbRiverCallNSmallBet.AutoSize = true;
            cbRiverCallNSmallBet.Checked = true;
            cbRiverCallNSmallBet.CheckState = System.Windows.Forms.CheckState.Checked;
            this.cbRiverCallNSmallBet.Location = new System.Drawing.Point(156, 398);
            this.cbRiverCallNSmallBet.Name = "cbRiverCallNSmallBet";
            this.cbRiverCallNSmallBet.Size = new System.Drawing.Size(110, 17);
            this.cbRiverCallNSmallBet.TabIndex = 81;
            this.cbRiverCallNSmallBet.Text = "Call 2-N Small Bet";
            this.cbRiverCallNSmallBet.UseVisualStyleBackColor = true;
            this.cbRiverCallNSmallBet.CheckedChanged += new System.EventHandler(this.AnyCheckChanged);
            // 
            // cbRiverCallNMinBet
            // 
            this.cbRiverCallNMinBet.AutoSize = true;
            cbRiverCallNMinBet.Checked = true;
            cbRiverCallNMinBet.CheckState = System.Windows.Forms.CheckState.Checked;
            this.cbRiverCallNMinBet.Location = new System.Drawing.Point(23, 398);
            this.cbRiverCallNMinBet.Name = "cbRiverCallNMinBet";
            this.cbRiverCallNMinBet.Size = new System.Drawing.Size(102, 17);
            this.cbRiverCallNMinBet.TabIndex = 80;
            this.cbRiverCallNMinBet.Text = "Call 2-N Min Bet";
            this.cbRiverCallNMinBet.UseVisualStyleBackColor = true;
            this.cbRiverCallNMinBet.CheckedChanged += new System.EventHandler(this.AnyCheckChanged);
            // 
            // cbRiverOverRaiseOverBet
            // 
            this.cbRiverOverRaiseOverBet.AutoSize = true;
        }
    }
}
