namespace AutoRead
{
    public partial class frmScripting : System.Windows.Forms.Form
    {
        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponentPart7()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmScripting));
            // 
            // cbFlopTT_Underpair
            // 
            this.cbFlopTT_Underpair.TabIndex = 218;
            this.cbFlopTT_Underpair.Text = "TT Underpair";
            this.cbFlopTT_Underpair.UseVisualStyleBackColor = true;
            // 
            // cbFlopJJ_Underpair
            // 
            this.cbFlopJJ_Underpair.AutoSize = true;
            this.cbFlopJJ_Underpair.Checked = true;
            this.cbFlopJJ_Underpair.CheckState = System.Windows.Forms.CheckState.Checked;
            this.cbFlopJJ_Underpair.Location = new System.Drawing.Point(505, 43);
            this.cbFlopJJ_Underpair.Name = "cbFlopJJ_Underpair";
            this.cbFlopJJ_Underpair.Size = new System.Drawing.Size(85, 17);
            this.cbFlopJJ_Underpair.TabIndex = 217;
            this.cbFlopJJ_Underpair.Text = "JJ Underpair";
            this.cbFlopJJ_Underpair.UseVisualStyleBackColor = true;
            // 
            // cbFlopQQ_Underpair
            // 
            this.cbFlopQQ_Underpair.AutoSize = true;
            this.cbFlopQQ_Underpair.Checked = true;
            this.cbFlopQQ_Underpair.CheckState = System.Windows.Forms.CheckState.Checked;
            this.cbFlopQQ_Underpair.Location = new System.Drawing.Point(397, 43);
            this.cbFlopQQ_Underpair.Name = "cbFlopQQ_Underpair";
            this.cbFlopQQ_Underpair.Size = new System.Drawing.Size(91, 17);
            this.cbFlopQQ_Underpair.TabIndex = 216;
            this.cbFlopQQ_Underpair.Text = "QQ Underpair";
            this.cbFlopQQ_Underpair.UseVisualStyleBackColor = true;
            // 
            // cbFlopKK_Underpair
            // 
            this.cbFlopKK_Underpair.AutoSize = true;
            this.cbFlopKK_Underpair.Checked = true;
            this.cbFlopKK_Underpair.CheckState = System.Windows.Forms.CheckState.Checked;
            this.cbFlopKK_Underpair.Location = new System.Drawing.Point(291, 43);
            this.cbFlopKK_Underpair.Name = "cbFlopKK_Underpair";
            this.cbFlopKK_Underpair.Size = new System.Drawing.Size(89, 17);
            this.cbFlopKK_Underpair.TabIndex = 215;
            this.cbFlopKK_Underpair.Text = "KK Underpair";
            this.cbFlopKK_Underpair.UseVisualStyleBackColor = true;
            // 
            // pictureBox15
            // 
            this.pictureBox15.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox15.Image")));
            this.pictureBox15.Location = new System.Drawing.Point(395, 112);
            this.pictureBox15.Name = "pictureBox15";
            this.pictureBox15.Size = new System.Drawing.Size(19, 16);
            this.pictureBox15.TabIndex = 214;
            this.pictureBox15.TabStop = false;
            this.toolTip1.SetToolTip(this.pictureBox15, "Trips is when the board is paired and a player holds a third matching card");
            // 
            // pictureBox14
            // 
            this.pictureBox14.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox14.Image")));
            this.pictureBox14.Location = new System.Drawing.Point(655, 112);
            this.pictureBox14.Name = "pictureBox14";
            this.pictureBox14.Size = new System.Drawing.Size(19, 16);
            this.pictureBox14.TabIndex = 213;
            this.pictureBox14.TabStop = false;
            this.toolTip1.SetToolTip(this.pictureBox14, "A set is when a player is holding a pocket pair and the board has the third of th" +
                    "at card");
            // 
            // cbFlopStraightFlush
            // 
            this.cbFlopStraightFlush.AutoSize = true;
            this.cbFlopStraightFlush.Checked = true;
            this.cbFlopStraightFlush.CheckState = System.Windows.Forms.CheckState.Checked;
            this.cbFlopStraightFlush.Location = new System.Drawing.Point(420, 181);
            this.cbFlopStraightFlush.Name = "cbFlopStraightFlush";
            this.cbFlopStraightFlush.Size = new System.Drawing.Size(90, 17);
            this.cbFlopStraightFlush.TabIndex = 34;
            this.cbFlopStraightFlush.Text = "Straight Flush";
            this.cbFlopStraightFlush.UseVisualStyleBackColor = true;
            this.cbFlopStraightFlush.CheckedChanged += new System.EventHandler(this.AnyCheckChanged);
            // 
            // cbFlopQuads
            // 
            this.cbFlopQuads.AutoSize = true;
            this.cbFlopQuads.Checked = true;
            this.cbFlopQuads.CheckState = System.Windows.Forms.CheckState.Checked;
            this.cbFlopQuads.Location = new System.Drawing.Point(291, 181);
            this.cbFlopQuads.Name = "cbFlopQuads";
            this.cbFlopQuads.Size = new System.Drawing.Size(57, 17);
            this.cbFlopQuads.TabIndex = 33;
            this.cbFlopQuads.Text = "Quads";
            this.cbFlopQuads.UseVisualStyleBackColor = true;
            this.cbFlopQuads.CheckedChanged += new System.EventHandler(this.AnyCheckChanged);
            // 
            // cbFlopNutFullHouse
            // 
            this.cbFlopNutFullHouse.AutoSize = true;
            this.cbFlopNutFullHouse.Checked = true;
            this.cbFlopNutFullHouse.CheckState = System.Windows.Forms.CheckState.Checked;
            this.cbFlopNutFullHouse.Location = new System.Drawing.Point(184, 181);
            this.cbFlopNutFullHouse.Name = "cbFlopNutFullHouse";
            this.cbFlopNutFullHouse.Size = new System.Drawing.Size(96, 17);
            this.cbFlopNutFullHouse.TabIndex = 32;
            this.cbFlopNutFullHouse.Text = "Nut Full House";
            this.cbFlopNutFullHouse.UseVisualStyleBackColor = true;
            this.cbFlopNutFullHouse.CheckedChanged += new System.EventHandler(this.AnyCheckChanged);
            // 
            // cbFlopFullHouse
            // 
            this.cbFlopFullHouse.AutoSize = true;
            this.cbFlopFullHouse.Checked = true;
            this.cbFlopFullHouse.CheckState = System.Windows.Forms.CheckState.Checked;
            this.cbFlopFullHouse.Location = new System.Drawing.Point(15, 181);
            this.cbFlopFullHouse.Name = "cbFlopFullHouse";
            this.cbFlopFullHouse.Size = new System.Drawing.Size(76, 17);
            this.cbFlopFullHouse.TabIndex = 31;
            this.cbFlopFullHouse.Text = "Full House";
            this.cbFlopFullHouse.UseVisualStyleBackColor = true;
            this.cbFlopFullHouse.CheckedChanged += new System.EventHandler(this.AnyCheckChanged);
            // 
            // cbFlopNutFlush
            // 
            this.cbFlopNutFlush.AutoSize = true;
            this.cbFlopNutFlush.Checked = true;
            this.cbFlopNutFlush.CheckState = System.Windows.Forms.CheckState.Checked;
            this.cbFlopNutFlush.Location = new System.Drawing.Point(420, 158);
            this.cbFlopNutFlush.Name = "cbFlopNutFlush";
            this.cbFlopNutFlush.Size = new System.Drawing.Size(71, 17);
            this.cbFlopNutFlush.TabIndex = 30;
            this.cbFlopNutFlush.Text = "Nut Flush";
            this.cbFlopNutFlush.UseVisualStyleBackColor = true;
            this.cbFlopNutFlush.CheckedChanged += new System.EventHandler(this.AnyCheckChanged);
            // 
            // cbFlopHighFlush
            // 
            this.cbFlopHighFlush.AutoSize = true;
            this.cbFlopHighFlush.Checked = true;
            this.cbFlopHighFlush.CheckState = System.Windows.Forms.CheckState.Checked;
            this.cbFlopHighFlush.Location = new System.Drawing.Point(291, 158);
            this.cbFlopHighFlush.Name = "cbFlopHighFlush";
            this.cbFlopHighFlush.Size = new System.Drawing.Size(76, 17);
            this.cbFlopHighFlush.TabIndex = 29;
            this.cbFlopHighFlush.Text = "High Flush";
            this.cbFlopHighFlush.UseVisualStyleBackColor = true;
            this.cbFlopHighFlush.CheckedChanged += new System.EventHandler(this.AnyCheckChanged);
            // 
            // cbFlopMidFlush
            // 
            this.cbFlopMidFlush.AutoSize = true;
            this.cbFlopMidFlush.Checked = true;
            this.cbFlopMidFlush.CheckState = System.Windows.Forms.CheckState.Checked;
            this.cbFlopMidFlush.Location = new System.Drawing.Point(184, 158);
            this.cbFlopMidFlush.Name = "cbFlopMidFlush";
            this.cbFlopMidFlush.Size = new System.Drawing.Size(71, 17);
            this.cbFlopMidFlush.TabIndex = 28;
            this.cbFlopMidFlush.Text = "Mid Flush";
            this.cbFlopMidFlush.UseVisualStyleBackColor = true;
            this.cbFlopMidFlush.CheckedChanged += new System.EventHandler(this.AnyCheckChanged);
            // 
            // cbFlopLowFlush
            // 
            this.cbFlopLowFlush.AutoSize = true;
            this.cbFlopLowFlush.Checked = true;
            this.cbFlopLowFlush.CheckState = System.Windows.Forms.CheckState.Checked;
            this.cbFlopLowFlush.Location = new System.Drawing.Point(15, 158);
            this.cbFlopLowFlush.Name = "cbFlopLowFlush";
            this.cbFlopLowFlush.Size = new System.Drawing.Size(74, 17);
            this.cbFlopLowFlush.TabIndex = 27;
            this.cbFlopLowFlush.Text = "Low Flush";
            this.cbFlopLowFlush.UseVisualStyleBackColor = true;
            this.cbFlopLowFlush.CheckedChanged += new System.EventHandler(this.AnyCheckChanged);
            // 
            // cbFlopNutStraight
            // 
            this.cbFlopNutStraight.AutoSize = true;
            this.cbFlopNutStraight.Checked = true;
            this.cbFlopNutStraight.CheckState = System.Windows.Forms.CheckState.Checked;
            this.cbFlopNutStraight.Location = new System.Drawing.Point(552, 135);
            this.cbFlopNutStraight.Name = "cbFlopNutStraight";
            this.cbFlopNutStraight.Size = new System.Drawing.Size(82, 17);
            this.cbFlopNutStraight.TabIndex = 26;
            this.cbFlopNutStraight.Text = "Nut Straight";
            this.cbFlopNutStraight.UseVisualStyleBackColor = true;
            this.cbFlopNutStraight.CheckedChanged += new System.EventHandler(this.AnyCheckChanged);
            // 
            // cbFlopMidStraight
            // 
            this.cbFlopMidStraight.AutoSize = true;
            this.cbFlopMidStraight.Checked = true;
            this.cbFlopMidStraight.CheckState = System.Windows.Forms.CheckState.Checked;
            this.cbFlopMidStraight.Location = new System.Drawing.Point(420, 135);
            this.cbFlopMidStraight.Name = "cbFlopMidStraight";
            this.cbFlopMidStraight.Size = new System.Drawing.Size(82, 17);
            this.cbFlopMidStraight.TabIndex = 25;
            this.cbFlopMidStraight.Text = "Mid Straight";
            this.cbFlopMidStraight.UseVisualStyleBackColor = true;
            this.cbFlopMidStraight.CheckedChanged += new System.EventHandler(this.AnyCheckChanged);
            // 
            // cbFlopLowStraight
            // 
            this.cbFlopLowStraight.AutoSize = true;
            this.cbFlopLowStraight.Checked = true;
            this.cbFlopLowStraight.CheckState = System.Windows.Forms.CheckState.Checked;
            this.cbFlopLowStraight.Location = new System.Drawing.Point(291, 135);
            this.cbFlopLowStraight.Name = "cbFlopLowStraight";
            this.cbFlopLowStraight.Size = new System.Drawing.Size(85, 17);
            this.cbFlopLowStraight.TabIndex = 24;
            this.cbFlopLowStraight.Text = "Low Straight";
            this.cbFlopLowStraight.UseVisualStyleBackColor = true;
            this.cbFlopLowStraight.CheckedChanged += new System.EventHandler(this.AnyCheckChanged);
            // 
            // cbFlopTopSet
            // 
            this.cbFlopTopSet.AutoSize = true;
            this.cbFlopTopSet.Checked = true;
            this.cbFlopTopSet.CheckState = System.Windows.Forms.CheckState.Checked;
            this.cbFlopTopSet.Location = new System.Drawing.Point(184, 135);
            this.cbFlopTopSet.Name = "cbFlopTopSet";
            this.cbFlopTopSet.Size = new System.Drawing.Size(64, 17);
            this.cbFlopTopSet.TabIndex = 23;
            this.cbFlopTopSet.Text = "Top Set";
            this.cbFlopTopSet.UseVisualStyleBackColor = true;
            this.cbFlopTopSet.CheckedChanged += new System.EventHandler(this.AnyCheckChanged);
            // 
            // cbFlopMidSet
            // 
            this.cbFlopMidSet.AutoSize = true;
            this.cbFlopMidSet.Checked = true;
            this.cbFlopMidSet.CheckState = System.Windows.Forms.CheckState.Checked;
            this.cbFlopMidSet.Location = new System.Drawing.Point(15, 135);
            this.cbFlopMidSet.Name = "cbFlopMidSet";
            this.cbFlopMidSet.Size = new System.Drawing.Size(62, 17);
            this.cbFlopMidSet.TabIndex = 22;
            this.cbFlopMidSet.Text = "Mid Set";
            this.cbFlopMidSet.UseVisualStyleBackColor = true;
            this.cbFlopMidSet.CheckedChanged += new System.EventHandler(this.AnyCheckChanged);
            // 
            // cbFlopBottomSet
            // 
            this.cbFlopBottomSet.AutoSize = true;
            this.cbFlopBottomSet.Checked = true;
            this.cbFlopBottomSet.CheckState = System.Windows.Forms.CheckState.Checked;
            this.cbFlopBottomSet.Location = new System.Drawing.Point(552, 112);
            this.cbFlopBottomSet.Name = "cbFlopBottomSet";
            this.cbFlopBottomSet.Size = new System.Drawing.Size(78, 17);
            this.cbFlopBottomSet.TabIndex = 21;
            this.cbFlopBottomSet.Text = "Bottom Set";
            this.cbFlopBottomSet.UseVisualStyleBackColor = true;
            this.cbFlopBottomSet.CheckedChanged += new System.EventHandler(this.AnyCheckChanged);
            // 
            // cbFlopTripsLowKicker
            // 
            this.cbFlopTripsLowKicker.AutoSize = true;
            this.cbFlopTripsLowKicker.Checked = true;
            this.cbFlopTripsLowKicker.CheckState = System.Windows.Forms.CheckState.Checked;
            this.cbFlopTripsLowKicker.Location = new System.Drawing.Point(420, 112);
            this.cbFlopTripsLowKicker.Name = "cbFlopTripsLowKicker";
            this.cbFlopTripsLowKicker.Size = new System.Drawing.Size(107, 17);
            this.cbFlopTripsLowKicker.TabIndex = 20;
            this.cbFlopTripsLowKicker.Text = "Trips/Low Kicker";
            this.cbFlopTripsLowKicker.UseVisualStyleBackColor = true;
            this.cbFlopTripsLowKicker.CheckedChanged += new System.EventHandler(this.AnyCheckChanged);
            // 
            // cbFlopTripsMidKicker
            // 
            this.cbFlopTripsMidKicker.AutoSize = true;
            this.cbFlopTripsMidKicker.Checked = true;
            this.cbFlopTripsMidKicker.CheckState = System.Windows.Forms.CheckState.Checked;
            this.cbFlopTripsMidKicker.Location = new System.Drawing.Point(291, 112);
            this.cbFlopTripsMidKicker.Name = "cbFlopTripsMidKicker";
            this.cbFlopTripsMidKicker.Size = new System.Drawing.Size(104, 17);
            this.cbFlopTripsMidKicker.TabIndex = 19;
            this.cbFlopTripsMidKicker.Text = "Trips/Mid Kicker";
            this.cbFlopTripsMidKicker.UseVisualStyleBackColor = true;
            this.cbFlopTripsMidKicker.CheckedChanged += new System.EventHandler(this.AnyCheckChanged);
            // 
            // cbFlopTripsFaceKicker
            // 
            this.cbFlopTripsFaceKicker.AutoSize = true;
            this.cbFlopTripsFaceKicker.Checked = true;
            this.cbFlopTripsFaceKicker.CheckState = System.Windows.Forms.CheckState.Checked;
            this.cbFlopTripsFaceKicker.Location = new System.Drawing.Point(184, 112);
            this.cbFlopTripsFaceKicker.Name = "cbFlopTripsFaceKicker";
            this.cbFlopTripsFaceKicker.Size = new System.Drawing.Size(111, 17);
            this.cbFlopTripsFaceKicker.TabIndex = 18;
            this.cbFlopTripsFaceKicker.Text = "Trips/Face Kicker";
            this.cbFlopTripsFaceKicker.UseVisualStyleBackColor = true;
            this.cbFlopTripsFaceKicker.CheckedChanged += new System.EventHandler(this.AnyCheckChanged);
            // 
            // cbFlopTripsTopKicker
            // 
            this.cbFlopTripsTopKicker.AutoSize = true;
            this.cbFlopTripsTopKicker.Checked = true;
            this.cbFlopTripsTopKicker.CheckState = System.Windows.Forms.CheckState.Checked;
            this.cbFlopTripsTopKicker.Location = new System.Drawing.Point(15, 112);
            this.cbFlopTripsTopKicker.Name = "cbFlopTripsTopKicker";
            this.cbFlopTripsTopKicker.Size = new System.Drawing.Size(106, 17);
            this.cbFlopTripsTopKicker.TabIndex = 17;
            this.cbFlopTripsTopKicker.Text = "Trips/Top Kicker";
            this.cbFlopTripsTopKicker.UseVisualStyleBackColor = true;
            this.cbFlopTripsTopKicker.CheckedChanged += new System.EventHandler(this.AnyCheckChanged);
            // 
            // cbFlopGoodTwoPair
            // 
            this.cbFlopGoodTwoPair.AutoSize = true;
            this.cbFlopGoodTwoPair.Checked = true;
            this.cbFlopGoodTwoPair.CheckState = System.Windows.Forms.CheckState.Checked;
            this.cbFlopGoodTwoPair.Location = new System.Drawing.Point(420, 89);
            this.cbFlopGoodTwoPair.Name = "cbFlopGoodTwoPair";
            this.cbFlopGoodTwoPair.Size = new System.Drawing.Size(123, 17);
            this.cbFlopGoodTwoPair.TabIndex = 16;
            this.cbFlopGoodTwoPair.Text = "Top and Bottom Pair";
            this.cbFlopGoodTwoPair.UseVisualStyleBackColor = true;
            this.cbFlopGoodTwoPair.CheckedChanged += new System.EventHandler(this.AnyCheckChanged);
            // 
            // cbFlopTopTwoPair
            // 
            this.cbFlopTopTwoPair.AutoSize = true;
            this.cbFlopTopTwoPair.Checked = true;
            this.cbFlopTopTwoPair.CheckState = System.Windows.Forms.CheckState.Checked;
            this.cbFlopTopTwoPair.Location = new System.Drawing.Point(291, 89);
            this.cbFlopTopTwoPair.Name = "cbFlopTopTwoPair";
            this.cbFlopTopTwoPair.Size = new System.Drawing.Size(90, 17);
            this.cbFlopTopTwoPair.TabIndex = 15;
            this.cbFlopTopTwoPair.Text = "Top Two Pair";
            this.cbFlopTopTwoPair.UseVisualStyleBackColor = true;
            this.cbFlopTopTwoPair.CheckedChanged += new System.EventHandler(this.AnyCheckChanged);
            // 
            // cbFlopTwoPair
            // 
            this.cbFlopTwoPair.AutoSize = true;
            this.cbFlopTwoPair.Checked = true;
            this.cbFlopTwoPair.CheckState = System.Windows.Forms.CheckState.Checked;
            this.cbFlopTwoPair.Location = new System.Drawing.Point(184, 89);
            this.cbFlopTwoPair.Name = "cbFlopTwoPair";
            this.cbFlopTwoPair.Size = new System.Drawing.Size(68, 17);
            this.cbFlopTwoPair.TabIndex = 14;
            this.cbFlopTwoPair.Text = "Two Pair";
            this.cbFlopTwoPair.UseVisualStyleBackColor = true;
            this.cbFlopTwoPair.CheckedChanged += new System.EventHandler(this.AnyCheckChanged);
            // 
            // cbFlopTopPairLowKicker
            // 
            this.cbFlopTopPairLowKicker.AutoSize = true;
            this.cbFlopTopPairLowKicker.Checked = true;
            this.cbFlopTopPairLowKicker.CheckState = System.Windows.Forms.CheckState.Checked;
            this.cbFlopTopPairLowKicker.Location = new System.Drawing.Point(15, 89);
            this.cbFlopTopPairLowKicker.Name = "cbFlopTopPairLowKicker";
            this.cbFlopTopPairLowKicker.Size = new System.Drawing.Size(124, 17);
            this.cbFlopTopPairLowKicker.TabIndex = 13;
            this.cbFlopTopPairLowKicker.Text = "Top Pair/Low Kicker";
            this.cbFlopTopPairLowKicker.UseVisualStyleBackColor = true;
            this.cbFlopTopPairLowKicker.CheckedChanged += new System.EventHandler(this.AnyCheckChanged);
            // 
            // cbFlopTopPairMidKicker
            // 
            this.cbFlopTopPairMidKicker.AutoSize = true;
            this.cbFlopTopPairMidKicker.Checked = true;
            this.cbFlopTopPairMidKicker.CheckState = System.Windows.Forms.CheckState.Checked;
            this.cbFlopTopPairMidKicker.Location = new System.Drawing.Point(552, 66);
            this.cbFlopTopPairMidKicker.Name = "cbFlopTopPairMidKicker";
            this.cbFlopTopPairMidKicker.Size = new System.Drawing.Size(121, 17);
            this.cbFlopTopPairMidKicker.TabIndex = 12;
            this.cbFlopTopPairMidKicker.Text = "Top Pair/Mid Kicker";
            this.cbFlopTopPairMidKicker.UseVisualStyleBackColor = true;
            this.cbFlopTopPairMidKicker.CheckedChanged += new System.EventHandler(this.AnyCheckChanged);
            // 
            // cbFlopTopPairHighKicker
            // 
            this.cbFlopTopPairHighKicker.AutoSize = true;
            this.cbFlopTopPairHighKicker.Checked = true;
            this.cbFlopTopPairHighKicker.CheckState = System.Windows.Forms.CheckState.Checked;
            this.cbFlopTopPairHighKicker.Location = new System.Drawing.Point(420, 66);
            this.cbFlopTopPairHighKicker.Name = "cbFlopTopPairHighKicker";
            this.cbFlopTopPairHighKicker.Size = new System.Drawing.Size(126, 17);
            this.cbFlopTopPairHighKicker.TabIndex = 11;
            this.cbFlopTopPairHighKicker.Text = "Top Pair/High Kicker";
            this.cbFlopTopPairHighKicker.UseVisualStyleBackColor = true;
            this.cbFlopTopPairHighKicker.CheckedChanged += new System.EventHandler(this.AnyCheckChanged);
            // 
            // cbFlopTopPairTopKicker
            // 
            this.cbFlopTopPairTopKicker.AutoSize = true;
            this.cbFlopTopPairTopKicker.Checked = true;
            this.cbFlopTopPairTopKicker.CheckState = System.Windows.Forms.CheckState.Checked;
            this.cbFlopTopPairTopKicker.Location = new System.Drawing.Point(291, 66);
            this.cbFlopTopPairTopKicker.Name = "cbFlopTopPairTopKicker";
            this.cbFlopTopPairTopKicker.Size = new System.Drawing.Size(123, 17);
            this.cbFlopTopPairTopKicker.TabIndex = 10;
            this.cbFlopTopPairTopKicker.Text = "Top Pair/Top Kicker";
            this.cbFlopTopPairTopKicker.UseVisualStyleBackColor = true;
            this.cbFlopTopPairTopKicker.CheckedChanged += new System.EventHandler(this.AnyCheckChanged);
            // 
            // cbFlopOverpair
            // 
            this.cbFlopOverpair.AutoSize = true;
            this.cbFlopOverpair.Checked = true;
            this.cbFlopOverpair.CheckState = System.Windows.Forms.CheckState.Checked;
            this.cbFlopOverpair.Location = new System.Drawing.Point(184, 66);
            this.cbFlopOverpair.Name = "cbFlopOverpair";
            this.cbFlopOverpair.Size = new System.Drawing.Size(94, 17);
            this.cbFlopOverpair.TabIndex = 9;
            this.cbFlopOverpair.Text = "Small Overpair";
            this.cbFlopOverpair.UseVisualStyleBackColor = true;
            this.cbFlopOverpair.CheckedChanged += new System.EventHandler(this.AnyCheckChanged);
            // 
            // cbFlopUnderpair
            // 
            this.cbFlopUnderpair.AutoSize = true;
            this.cbFlopUnderpair.Checked = true;
            this.cbFlopUnderpair.CheckState = System.Windows.Forms.CheckState.Checked;
            this.cbFlopUnderpair.Location = new System.Drawing.Point(15, 66);
            this.cbFlopUnderpair.Name = "cbFlopUnderpair";
            this.cbFlopUnderpair.Size = new System.Drawing.Size(163, 17);
            this.cbFlopUnderpair.TabIndex = 8;
            this.cbFlopUnderpair.Text = "Pocket Pair Under High Card";
            this.cbFlopUnderpair.UseVisualStyleBackColor = true;
            this.cbFlopUnderpair.CheckedChanged += new System.EventHandler(this.AnyCheckChanged);
            // 
            // cbFlopTT_Overpair
            // 
            this.cbFlopTT_Overpair.AutoSize = true;
            this.cbFlopTT_Overpair.Checked = true;
            this.cbFlopTT_Overpair.CheckState = System.Windows.Forms.CheckState.Checked;
            this.cbFlopTT_Overpair.Location = new System.Drawing.Point(609, 19);
            this.cbFlopTT_Overpair.Name = "cbFlopTT_Overpair";
            this.cbFlopTT_Overpair.Size = new System.Drawing.Size(83, 17);
            this.cbFlopTT_Overpair.TabIndex = 7;
            this.cbFlopTT_Overpair.Text = "TT Overpair";
            this.cbFlopTT_Overpair.UseVisualStyleBackColor = true;
            this.cbFlopTT_Overpair.CheckedChanged += new System.EventHandler(this.AnyCheckChanged);
            // 
            // cbFlopJJ_Overpair
            // 
            this.cbFlopJJ_Overpair.AutoSize = true;
            this.cbFlopJJ_Overpair.Checked = true;
            this.cbFlopJJ_Overpair.CheckState = System.Windows.Forms.CheckState.Checked;
            this.cbFlopJJ_Overpair.Location = new System.Drawing.Point(505, 19);
            this.cbFlopJJ_Overpair.Name = "cbFlopJJ_Overpair";
            this.cbFlopJJ_Overpair.Size = new System.Drawing.Size(79, 17);
            this.cbFlopJJ_Overpair.TabIndex = 6;
            this.cbFlopJJ_Overpair.Text = "JJ Overpair";
            this.cbFlopJJ_Overpair.UseVisualStyleBackColor = true;
            this.cbFlopJJ_Overpair.CheckedChanged += new System.EventHandler(this.AnyCheckChanged);
            // 
            // cbFlopQQ_Overpair
            // 
            this.cbFlopQQ_Overpair.AutoSize = true;
            this.cbFlopQQ_Overpair.Checked = true;
            this.cbFlopQQ_Overpair.CheckState = System.Windows.Forms.CheckState.Checked;
            this.cbFlopQQ_Overpair.Location = new System.Drawing.Point(397, 19);
            this.cbFlopQQ_Overpair.Name = "cbFlopQQ_Overpair";
            this.cbFlopQQ_Overpair.Size = new System.Drawing.Size(85, 17);
            this.cbFlopQQ_Overpair.TabIndex = 5;
            this.cbFlopQQ_Overpair.Text = "QQ Overpair";
            this.cbFlopQQ_Overpair.UseVisualStyleBackColor = true;
            this.cbFlopQQ_Overpair.CheckedChanged += new System.EventHandler(this.AnyCheckChanged);
            // 
            // cbFlopKK_Overpair
            // 
            this.cbFlopKK_Overpair.AutoSize = true;
            this.cbFlopKK_Overpair.Checked = true;
            this.cbFlopKK_Overpair.CheckState = System.Windows.Forms.CheckState.Checked;
            this.cbFlopKK_Overpair.Location = new System.Drawing.Point(291, 19);
            this.cbFlopKK_Overpair.Name = "cbFlopKK_Overpair";
            this.cbFlopKK_Overpair.Size = new System.Drawing.Size(83, 17);
            this.cbFlopKK_Overpair.TabIndex = 4;
            this.cbFlopKK_Overpair.Text = "KK Overpair";
            this.cbFlopKK_Overpair.UseVisualStyleBackColor = true;
            this.cbFlopKK_Overpair.CheckedChanged += new System.EventHandler(this.AnyCheckChanged);
            // 
            // cbFlopAA_Overpair
            // 
            this.cbFlopAA_Overpair.AutoSize = true;
            this.cbFlopAA_Overpair.Checked = true;
            this.cbFlopAA_Overpair.CheckState = System.Windows.Forms.CheckState.Checked;
            this.cbFlopAA_Overpair.Location = new System.Drawing.Point(185, 19);
            this.cbFlopAA_Overpair.Name = "cbFlopAA_Overpair";
            this.cbFlopAA_Overpair.Size = new System.Drawing.Size(100, 17);
            this.cbFlopAA_Overpair.TabIndex = 3;
            this.cbFlopAA_Overpair.Text = "AA Unimproved";
            this.cbFlopAA_Overpair.UseVisualStyleBackColor = true;
            this.cbFlopAA_Overpair.CheckedChanged += new System.EventHandler(this.AnyCheckChanged);
            // 
            // cbFlopMiddlePair
            // 
            this.cbFlopMiddlePair.AutoSize = true;
            this.cbFlopMiddlePair.Checked = true;
            this.cbFlopMiddlePair.CheckState = System.Windows.Forms.CheckState.Checked;
            this.cbFlopMiddlePair.Location = new System.Drawing.Point(101, 19);
            this.cbFlopMiddlePair.Name = "cbFlopMiddlePair";
            this.cbFlopMiddlePair.Size = new System.Drawing.Size(78, 17);
            this.cbFlopMiddlePair.TabIndex = 2;
            this.cbFlopMiddlePair.Text = "Middle Pair";
            this.cbFlopMiddlePair.UseVisualStyleBackColor = true;
            this.cbFlopMiddlePair.CheckedChanged += new System.EventHandler(this.AnyCheckChanged);
            // 
            // cbFlopBottomPair
            // 
            this.cbFlopBottomPair.AutoSize = true;
            this.cbFlopBottomPair.Checked = true;
            this.cbFlopBottomPair.CheckState = System.Windows.Forms.CheckState.Checked;
            this.cbFlopBottomPair.Location = new System.Drawing.Point(15, 19);
            this.cbFlopBottomPair.Name = "cbFlopBottomPair";
            this.cbFlopBottomPair.Size = new System.Drawing.Size(80, 17);
            this.cbFlopBottomPair.TabIndex = 1;
            this.cbFlopBottomPair.Text = "Bottom Pair";
            this.cbFlopBottomPair.UseVisualStyleBackColor = true;
            this.cbFlopBottomPair.CheckedChanged += new System.EventHandler(this.AnyCheckChanged);
            // 
            // cbFlopNothing
            // 
            this.cbFlopNothing.AutoSize = true;
            this.cbFlopNothing.Checked = true;
            this.cbFlopNothing.CheckState = System.Windows.Forms.CheckState.Checked;
            this.cbFlopNothing.Location = new System.Drawing.Point(20, 6);
            this.cbFlopNothing.Name = "cbFlopNothing";
            this.cbFlopNothing.Size = new System.Drawing.Size(63, 17);
            this.cbFlopNothing.TabIndex = 0;
            this.cbFlopNothing.Text = "Nothing";
            this.cbFlopNothing.UseVisualStyleBackColor = true;
            // 
            // tpFlopPreviousActions
            // 
            this.tpFlopPreviousActions.Controls.Add(this.pictureBox52);
            this.tpFlopPreviousActions.Controls.Add(this.cbPreviousFlopHero);
            this.tpFlopPreviousActions.Controls.Add(this.gbFlopPreviousStackSize);
            this.tpFlopPreviousActions.Controls.Add(this.groupBox3);
            this.tpFlopPreviousActions.Controls.Add(this.gbFlopColorReads);
            this.tpFlopPreviousActions.Controls.Add(this.btnSaveNewFlopPreviousAction);
            this.tpFlopPreviousActions.Controls.Add(this.btnSaveFlopPreviousAction);
            this.tpFlopPreviousActions.Controls.Add(this.gbPreviousFlopAction);
            this.tpFlopPreviousActions.Location = new System.Drawing.Point(4, 22);
            this.tpFlopPreviousActions.Name = "tpFlopPreviousActions";
            this.tpFlopPreviousActions.Size = new System.Drawing.Size(723, 591);
            this.tpFlopPreviousActions.TabIndex = 3;
            this.tpFlopPreviousActions.Text = "Previous Actions";
            this.tpFlopPreviousActions.UseVisualStyleBackColor = true;
            // 
            // pictureBox52
            // 
            this.pictureBox52.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox52.Image")));
            this.pictureBox52.Location = new System.Drawing.Point(637, 154);
            this.pictureBox52.Name = "pictureBox52";
            this.pictureBox52.Size = new System.Drawing.Size(19, 16);
            this.pictureBox52.TabIndex = 36;
            this.pictureBox52.TabStop = false;
            this.toolTip1.SetToolTip(this.pictureBox52, "The HERO is the player to whom cards were dealt face\r\nup at the beginning of the " +
                    "hand");
            // 
            // cbPreviousFlopHero
            // 
            this.cbPreviousFlopHero.AutoSize = true;
            this.cbPreviousFlopHero.Location = new System.Drawing.Point(420, 154);
            this.cbPreviousFlopHero.Name = "cbPreviousFlopHero";
            this.cbPreviousFlopHero.Size = new System.Drawing.Size(220, 17);
            this.cbPreviousFlopHero.TabIndex = 35;
            this.cbPreviousFlopHero.Text = "Action had to be performed by the HERO";
            this.cbPreviousFlopHero.UseVisualStyleBackColor = true;
            // 
            // gbFlopPreviousStackSize
            // 
            this.gbFlopPreviousStackSize.Controls.Add(this.cbFlopPreviousMidStack);
            this.gbFlopPreviousStackSize.Controls.Add(this.cbFlopPreviousDeepStack);
            this.gbFlopPreviousStackSize.Controls.Add(this.cbFlopPreviousShorter);
            this.gbFlopPreviousStackSize.Controls.Add(this.cbFlopPreviousFullStack);
            this.gbFlopPreviousStackSize.Controls.Add(this.cbFlopPreviousMediumStack);
            this.gbFlopPreviousStackSize.Controls.Add(this.cbFlopPreviousShortStack);
            this.gbFlopPreviousStackSize.Controls.Add(this.cbFlopPreviousVeryShort);
            this.gbFlopPreviousStackSize.Controls.Add(this.cbFlopPreviousTiny);
            this.gbFlopPreviousStackSize.Controls.Add(this.cbFlopPreviousMicro);
            this.gbFlopPreviousStackSize.Location = new System.Drawing.Point(420, 23);
            this.gbFlopPreviousStackSize.Name = "gbFlopPreviousStackSize";
            this.gbFlopPreviousStackSize.Size = new System.Drawing.Size(279, 116);
            this.gbFlopPreviousStackSize.TabIndex = 21;
            this.gbFlopPreviousStackSize.TabStop = false;
            this.gbFlopPreviousStackSize.Text = "Stack Size in Big Blinds";
            // 
            // cbFlopPreviousMidStack
            // 
            this.cbFlopPreviousMidStack.AutoSize = true;
            this.cbFlopPreviousMidStack.Checked = true;
            this.cbFlopPreviousMidStack.CheckState = System.Windows.Forms.CheckState.Checked;
            this.cbFlopPreviousMidStack.Location = new System.Drawing.Point(67, 60);
            this.cbFlopPreviousMidStack.Name = "cbFlopPreviousMidStack";
            this.cbFlopPreviousMidStack.Size = new System.Drawing.Size(53, 17);
            this.cbFlopPreviousMidStack.TabIndex = 8;
            this.cbFlopPreviousMidStack.Text = "31-45";
            this.cbFlopPreviousMidStack.UseVisualStyleBackColor = true;
            this.cbFlopPreviousMidStack.CheckedChanged += new System.EventHandler(this.AnyCheckChanged);
            // 
            // cbFlopPreviousDeepStack
            // 
            this.cbFlopPreviousDeepStack.AutoSize = true;
            this.cbFlopPreviousDeepStack.Checked = true;
            this.cbFlopPreviousDeepStack.CheckState = System.Windows.Forms.CheckState.Checked;
            this.cbFlopPreviousDeepStack.Location = new System.Drawing.Point(95, 83);
            this.cbFlopPreviousDeepStack.Name = "cbFlopPreviousDeepStack";
            this.cbFlopPreviousDeepStack.Size = new System.Drawing.Size(50, 17);
            this.cbFlopPreviousDeepStack.TabIndex = 7;
            this.cbFlopPreviousDeepStack.Text = "120+";
            this.cbFlopPreviousDeepStack.UseVisualStyleBackColor = true;
            this.cbFlopPreviousDeepStack.CheckedChanged += new System.EventHandler(this.AnyCheckChanged);
            // 
            // cbFlopPreviousShorter
            // 
            this.cbFlopPreviousShorter.AutoSize = true;
            this.cbFlopPreviousShorter.Checked = true;
            this.cbFlopPreviousShorter.CheckState = System.Windows.Forms.CheckState.Checked;
            this.cbFlopPreviousShorter.Location = new System.Drawing.Point(180, 30);
            this.cbFlopPreviousShorter.Name = "cbFlopPreviousShorter";
            this.cbFlopPreviousShorter.Size = new System.Drawing.Size(53, 17);
            this.cbFlopPreviousShorter.TabIndex = 6;
            this.cbFlopPreviousShorter.Text = "13-19";
            this.cbFlopPreviousShorter.UseVisualStyleBackColor = true;
            this.cbFlopPreviousShorter.CheckedChanged += new System.EventHandler(this.AnyCheckChanged);
            // 
            // cbFlopPreviousFullStack
            // 
            this.cbFlopPreviousFullStack.AutoSize = true;
            this.cbFlopPreviousFullStack.Checked = true;
            this.cbFlopPreviousFullStack.CheckState = System.Windows.Forms.CheckState.Checked;
            this.cbFlopPreviousFullStack.Location = new System.Drawing.Point(180, 60);
            this.cbFlopPreviousFullStack.Name = "cbFlopPreviousFullStack";
            this.cbFlopPreviousFullStack.Size = new System.Drawing.Size(59, 17);
            this.cbFlopPreviousFullStack.TabIndex = 5;
            this.cbFlopPreviousFullStack.Text = "91-120";
            this.cbFlopPreviousFullStack.UseVisualStyleBackColor = true;
            this.cbFlopPreviousFullStack.CheckedChanged += new System.EventHandler(this.AnyCheckChanged);
            // 
            // cbFlopPreviousMediumStack
            // 
            this.cbFlopPreviousMediumStack.AutoSize = true;
            this.cbFlopPreviousMediumStack.Checked = true;
            this.cbFlopPreviousMediumStack.CheckState = System.Windows.Forms.CheckState.Checked;
            this.cbFlopPreviousMediumStack.Location = new System.Drawing.Point(121, 60);
            this.cbFlopPreviousMediumStack.Name = "cbFlopPreviousMediumStack";
            this.cbFlopPreviousMediumStack.Size = new System.Drawing.Size(53, 17);
            this.cbFlopPreviousMediumStack.TabIndex = 4;
            this.cbFlopPreviousMediumStack.Text = "46-90";
            this.cbFlopPreviousMediumStack.UseVisualStyleBackColor = true;
            this.cbFlopPreviousMediumStack.CheckedChanged += new System.EventHandler(this.AnyCheckChanged);
            // 
            // cbFlopPreviousShortStack
            // 
            this.cbFlopPreviousShortStack.AutoSize = true;
            this.cbFlopPreviousShortStack.Checked = true;
            this.cbFlopPreviousShortStack.CheckState = System.Windows.Forms.CheckState.Checked;
            this.cbFlopPreviousShortStack.Location = new System.Drawing.Point(8, 60);
            this.cbFlopPreviousShortStack.Name = "cbFlopPreviousShortStack";
            this.cbFlopPreviousShortStack.Size = new System.Drawing.Size(53, 17);
            this.cbFlopPreviousShortStack.TabIndex = 3;
            this.cbFlopPreviousShortStack.Text = "20-30";
            this.cbFlopPreviousShortStack.UseVisualStyleBackColor = true;
            this.cbFlopPreviousShortStack.CheckedChanged += new System.EventHandler(this.AnyCheckChanged);
            // 
            // cbFlopPreviousVeryShort
            // 
            this.cbFlopPreviousVeryShort.AutoSize = true;
            this.cbFlopPreviousVeryShort.Checked = true;
            this.cbFlopPreviousVeryShort.CheckState = System.Windows.Forms.CheckState.Checked;
            this.cbFlopPreviousVeryShort.Location = new System.Drawing.Point(121, 30);
            this.cbFlopPreviousVeryShort.Name = "cbFlopPreviousVeryShort";
            this.cbFlopPreviousVeryShort.Size = new System.Drawing.Size(47, 17);
            this.cbFlopPreviousVeryShort.TabIndex = 2;
            this.cbFlopPreviousVeryShort.Text = "9-12";
            this.cbFlopPreviousVeryShort.UseVisualStyleBackColor = true;
            this.cbFlopPreviousVeryShort.CheckedChanged += new System.EventHandler(this.AnyCheckChanged);
            // 
            // cbFlopPreviousTiny
            // 
            this.cbFlopPreviousTiny.AutoSize = true;
            this.cbFlopPreviousTiny.Checked = true;
            this.cbFlopPreviousTiny.CheckState = System.Windows.Forms.CheckState.Checked;
            this.cbFlopPreviousTiny.Location = new System.Drawing.Point(67, 30);
            this.cbFlopPreviousTiny.Name = "cbFlopPreviousTiny";
            this.cbFlopPreviousTiny.Size = new System.Drawing.Size(41, 17);
            this.cbFlopPreviousTiny.TabIndex = 1;
            this.cbFlopPreviousTiny.Text = "6-8";
            this.cbFlopPreviousTiny.UseVisualStyleBackColor = true;
            this.cbFlopPreviousTiny.CheckedChanged += new System.EventHandler(this.AnyCheckChanged);
            // 
            // cbFlopPreviousMicro
            // 
            this.cbFlopPreviousMicro.AutoSize = true;
            this.cbFlopPreviousMicro.Checked = true;
            this.cbFlopPreviousMicro.CheckState = System.Windows.Forms.CheckState.Checked;
            this.cbFlopPreviousMicro.Location = new System.Drawing.Point(6, 30);
            this.cbFlopPreviousMicro.Name = "cbFlopPreviousMicro";
            this.cbFlopPreviousMicro.Size = new System.Drawing.Size(41, 17);
            this.cbFlopPreviousMicro.TabIndex = 0;
            this.cbFlopPreviousMicro.Text = "1-5";
            this.cbFlopPreviousMicro.UseVisualStyleBackColor = true;
            this.cbFlopPreviousMicro.CheckedChanged += new System.EventHandler(this.AnyCheckChanged);
            // 
            // groupBox3
            // 
            this.groupBox3.BackColor = System.Drawing.Color.LightGray;
            this.groupBox3.Controls.Add(this.label19);
            this.groupBox3.Controls.Add(this.btnFlopDeletePreviousAction);
            this.groupBox3.Controls.Add(this.txtFlopPreviousDescription);
            this.groupBox3.Controls.Add(this.lvFlopPreviousActions);
            this.groupBox3.Location = new System.Drawing.Point(16, 7);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Size = new System.Drawing.Size(372, 190);
            this.groupBox3.TabIndex = 20;
            this.groupBox3.TabStop = false;
            this.groupBox3.Text = "Actions";
            // 
            // label19
            // 
            this.label19.AutoSize = true;
            this.label19.Location = new System.Drawing.Point(40, 16);
            this.label19.Name = "label19";
            this.label19.Size = new System.Drawing.Size(60, 13);
            this.label19.TabIndex = 4;
            this.label19.Text = "Description";
            // 
            // btnFlopDeletePreviousAction
            // 
            this.btnFlopDeletePreviousAction.Location = new System.Drawing.Point(304, 78);
            this.btnFlopDeletePreviousAction.Name = "btnFlopDeletePreviousAction";
            this.btnFlopDeletePreviousAction.Size = new System.Drawing.Size(61, 23);
            this.btnFlopDeletePreviousAction.TabIndex = 12;
            this.btnFlopDeletePreviousAction.Text = "Delete";
            this.btnFlopDeletePreviousAction.UseVisualStyleBackColor = true;
            this.btnFlopDeletePreviousAction.Click += new System.EventHandler(this.btnFlopDeletePreviousAction_Click);
            // 
            // txtFlopPreviousDescription
            // 
            this.txtFlopPreviousDescription.Location = new System.Drawing.Point(108, 13);
            this.txtFlopPreviousDescription.Name = "txtFlopPreviousDescription";
            this.txtFlopPreviousDescription.Size = new System.Drawing.Size(171, 20);
            this.txtFlopPreviousDescription.TabIndex = 5;
            // 
            // lvFlopPreviousActions
            // 
            this.lvFlopPreviousActions.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader3});
            this.lvFlopPreviousActions.FullRowSelect = true;
            this.lvFlopPreviousActions.HideSelection = false;
            this.lvFlopPreviousActions.Location = new System.Drawing.Point(22, 39);
            this.lvFlopPreviousActions.MultiSelect = false;
            this.lvFlopPreviousActions.Name = "lvFlopPreviousActions";
            this.lvFlopPreviousActions.Size = new System.Drawing.Size(276, 135);
            this.lvFlopPreviousActions.TabIndex = 11;
            this.lvFlopPreviousActions.UseCompatibleStateImageBehavior = false;
            this.lvFlopPreviousActions.View = System.Windows.Forms.View.Details;
            this.lvFlopPreviousActions.ItemSelectionChanged += new System.Windows.Forms.ListViewItemSelectionChangedEventHandler(this.lvFlopPreviousActions_ItemSelectionChanged);
            this.lvFlopPreviousActions.MouseUp += new System.Windows.Forms.MouseEventHandler(this.lvFlopPreviousActions_MouseUp);
            // 
            // columnHeader3
            // 
            this.columnHeader3.Text = "Previous Actions";
            this.columnHeader3.Width = 272;
            // 
            // gbFlopColorReads
            // 
            this.gbFlopColorReads.Location = new System.Drawing.Point(16, 197);
            this.gbFlopColorReads.Name = "gbFlopColorReads";
            this.gbFlopColorReads.Size = new System.Drawing.Size(449, 151);
            this.gbFlopColorReads.TabIndex = 19;
            this.gbFlopColorReads.TabStop = false;
            this.gbFlopColorReads.Text = "Color Read";
            // 
            // btnSaveNewFlopPreviousAction
            // 
            this.btnSaveNewFlopPreviousAction.Location = new System.Drawing.Point(633, 560);
            this.btnSaveNewFlopPreviousAction.Name = "btnSaveNewFlopPreviousAction";
            this.btnSaveNewFlopPreviousAction.Size = new System.Drawing.Size(75, 23);
            this.btnSaveNewFlopPreviousAction.TabIndex = 18;
            this.btnSaveNewFlopPreviousAction.Text = "Save New";
            this.btnSaveNewFlopPreviousAction.UseVisualStyleBackColor = true;
            this.btnSaveNewFlopPreviousAction.Click += new System.EventHandler(this.btnSaveNewFlopPreviousAction_Click);
            // 
            // btnSaveFlopPreviousAction
            // 
            this.btnSaveFlopPreviousAction.Location = new System.Drawing.Point(340, 560);
            this.btnSaveFlopPreviousAction.Name = "btnSaveFlopPreviousAction";
            this.btnSaveFlopPreviousAction.Size = new System.Drawing.Size(75, 23);
            this.btnSaveFlopPreviousAction.TabIndex = 17;
            this.btnSaveFlopPreviousAction.Text = "Save";
            this.btnSaveFlopPreviousAction.UseVisualStyleBackColor = true;
            this.btnSaveFlopPreviousAction.Click += new System.EventHandler(this.btnSaveFlopPreviousAction_Click);
            // 
            // gbPreviousFlopAction
            // 
            this.gbPreviousFlopAction.Controls.Add(this.pnlPreviousFlopAction);
            this.gbPreviousFlopAction.Location = new System.Drawing.Point(14, 349);
            this.gbPreviousFlopAction.Name = "gbPreviousFlopAction";
            this.gbPreviousFlopAction.Size = new System.Drawing.Size(706, 199);
            this.gbPreviousFlopAction.TabIndex = 15;
            this.gbPreviousFlopAction.TabStop = false;
            this.gbPreviousFlopAction.Text = "Action";
            // 
            // pnlPreviousFlopAction
            // 
            this.pnlPreviousFlopAction.AutoScroll = true;
            this.pnlPreviousFlopAction.Controls.Add(this.btnUnselectAllPreviousFlopActions);
            this.pnlPreviousFlopAction.Controls.Add(this.btnSelectAllPreviousFlopActions);
            this.pnlPreviousFlopAction.Location = new System.Drawing.Point(7, 20);
            this.pnlPreviousFlopAction.Name = "pnlPreviousFlopAction";
            this.pnlPreviousFlopAction.Size = new System.Drawing.Size(693, 173);
            this.pnlPreviousFlopAction.TabIndex = 0;
            // 
            // btnUnselectAllPreviousFlopActions
            // 
            this.btnUnselectAllPreviousFlopActions.Location = new System.Drawing.Point(590, 14);
            this.btnUnselectAllPreviousFlopActions.Name = "btnUnselectAllPreviousFlopActions";
            this.btnUnselectAllPreviousFlopActions.Size = new System.Drawing.Size(75, 23);
            this.btnUnselectAllPreviousFlopActions.TabIndex = 210;
            this.btnUnselectAllPreviousFlopActions.Text = "Unselect All";
            this.btnUnselectAllPreviousFlopActions.UseVisualStyleBackColor = true;
            this.btnUnselectAllPreviousFlopActions.Click += new System.EventHandler(this.btnUnselectAllPreviousFlopActions_Click);
            // 
            // btnSelectAllPreviousFlopActions
            // 
            this.btnSelectAllPreviousFlopActions.Location = new System.Drawing.Point(497, 14);
            this.btnSelectAllPreviousFlopActions.Name = "btnSelectAllPreviousFlopActions";
            this.btnSelectAllPreviousFlopActions.Size = new System.Drawing.Size(75, 23);
            this.btnSelectAllPreviousFlopActions.TabIndex = 209;
            this.btnSelectAllPreviousFlopActions.Text = "Select All";
            this.btnSelectAllPreviousFlopActions.UseVisualStyleBackColor = true;
            this.btnSelectAllPreviousFlopActions.Click += new System.EventHandler(this.btnSelectAllPreviousFlopActions_Click);
            // 
            // tpFlopActions
            // 
            this.tpFlopActions.Controls.Add(this.groupBox11);
            this.tpFlopActions.Controls.Add(this.groupBox7);
            this.tpFlopActions.Controls.Add(this.btnFlopSelectAllRaises);
            this.tpFlopActions.Controls.Add(this.pictureBox27);
            this.tpFlopActions.Controls.Add(this.pictureBox26);
            this.tpFlopActions.Controls.Add(this.pictureBox25);
            this.tpFlopActions.Controls.Add(this.pictureBox24);
            this.tpFlopActions.Controls.Add(this.pictureBox23);
            this.tpFlopActions.Controls.Add(this.pictureBox22);
            this.tpFlopActions.Controls.Add(this.pictureBox21);
            this.tpFlopActions.Controls.Add(this.pictureBox20);
            this.tpFlopActions.Controls.Add(this.pictureBox19);
            this.tpFlopActions.Controls.Add(this.pictureBox18);
            this.tpFlopActions.Controls.Add(this.label5);
            this.tpFlopActions.Controls.Add(this.label9);
            this.tpFlopActions.Controls.Add(this.cbFlopNone);
            this.tpFlopActions.Controls.Add(this.btnUnselectAllFlopActions);
            this.tpFlopActions.Controls.Add(this.btnSelectAllFlopActions);
            this.tpFlopActions.Controls.Add(this.cbFlopMinBetRaise);
            this.tpFlopActions.Controls.Add(this.cbFlopMinBetCall);
            this.tpFlopActions.Controls.Add(this.cbFlopMediumBetRaise);
            this.tpFlopActions.Controls.Add(this.cbFlopMediumBetCall);
            this.tpFlopActions.Controls.Add(this.cbFlopPotBetRaise);
            this.tpFlopActions.Controls.Add(this.cbFlopPotBetCall);
            this.tpFlopActions.Controls.Add(this.cbFlopRaiseNOverBet);
            this.tpFlopActions.Controls.Add(this.cbFlopRaiseNPotBet);
            this.tpFlopActions.Controls.Add(this.cbFlopRaiseNMediumBet);
            this.tpFlopActions.Controls.Add(this.cbFlopRaiseNSmallBet);
            this.tpFlopActions.Controls.Add(this.cbFlopRaiseNMinBet);
            this.tpFlopActions.Controls.Add(this.cbFlopCallNOverBet);
            this.tpFlopActions.Controls.Add(this.cbFlopCallNPotBet);
            this.tpFlopActions.Controls.Add(this.cbFlopCallNMediumBet);
            this.tpFlopActions.Controls.Add(this.cbFlopCallNSmallBet);
            this.tpFlopActions.Controls.Add(this.cbFlopCallNMinBet);
            this.tpFlopActions.Controls.Add(this.cbFlopOverRaiseOverBet);
            this.tpFlopActions.Controls.Add(this.cbFlopOverRaisePotBet);
            this.tpFlopActions.Controls.Add(this.cbFlopOverRaiseMediumBet);
            this.tpFlopActions.Controls.Add(this.cbFlopOverRaiseSmallBet);
            this.tpFlopActions.Controls.Add(this.cbFlopOverRaiseMinBet);
            this.tpFlopActions.Controls.Add(this.cbFlopPotRaiseOverBet);
            this.tpFlopActions.Controls.Add(this.cbFlopPotRaisePotBet);
            this.tpFlopActions.Controls.Add(this.cbFlopPotRaiseMediumBet);
            this.tpFlopActions.Controls.Add(this.cbFlopPotRaiseSmallBet);
            this.tpFlopActions.Controls.Add(this.cbFlopPotRaiseMinBet);
            this.tpFlopActions.Controls.Add(this.cbFlopMediumRaiseOverBet);
            this.tpFlopActions.Controls.Add(this.cbFlopMediumRaisePotBet);
            this.tpFlopActions.Controls.Add(this.cbFlopMediumRaiseMediumBet);
            this.tpFlopActions.Controls.Add(this.cbFlopMediumRaiseSmallBet);
            this.tpFlopActions.Controls.Add(this.cbFlopMediumRaiseMinBet);
            this.tpFlopActions.Controls.Add(this.cbFlopSmallRaiseOverBet);
            this.tpFlopActions.Controls.Add(this.cbFlopSmallRaisePotBet);
            this.tpFlopActions.Controls.Add(this.cbFlopSmallRaiseMediumBet);
            this.tpFlopActions.Controls.Add(this.cbFlopSmallRaiseSmallBet);
            this.tpFlopActions.Controls.Add(this.cbFlopSmallRaiseMinBet);
            this.tpFlopActions.Controls.Add(this.cbFlopMinRaiseOverBet);
            this.tpFlopActions.Controls.Add(this.cbFlopMinRaisePotBet);
            this.tpFlopActions.Controls.Add(this.cbFlopMinRaiseMediumBet);
            this.tpFlopActions.Controls.Add(this.cbFlopMinRaiseSmallBet);
            this.tpFlopActions.Controls.Add(this.cbFlopMinRaiseMinBet);
            this.tpFlopActions.Controls.Add(this.cbFlopCallOverBet);
            this.tpFlopActions.Controls.Add(this.cbFlopCallPotBet);
            this.tpFlopActions.Controls.Add(this.cbFlopCallMediumBet);
            this.tpFlopActions.Controls.Add(this.cbFlopCallSmallBet);
            this.tpFlopActions.Controls.Add(this.cbFlopCallMinBet);
            this.tpFlopActions.Controls.Add(this.cbFlopCheckNRaise);
            this.tpFlopActions.Controls.Add(this.cbFlopCheckOverRaise);
            this.tpFlopActions.Controls.Add(this.cbFlopCheckPotRaise);
            this.tpFlopActions.Controls.Add(this.cbFlopCheckMinRaise);
            this.tpFlopActions.Controls.Add(this.cbFlopCheckCallNBet);
            this.tpFlopActions.Controls.Add(this.cbFlopCheckCallOverBet);
            this.tpFlopActions.Controls.Add(this.cbFlopCheckCallPotBet);
            this.tpFlopActions.Controls.Add(this.cbFlopCheckCallMediumBet);
            this.tpFlopActions.Controls.Add(this.cbFlopCheckCallSmallBet);
            this.tpFlopActions.Controls.Add(this.cbFlopCheckCallMinBet);
            this.tpFlopActions.Controls.Add(this.cbFlopOverBet);
            this.tpFlopActions.Controls.Add(this.cbFlopPotBet);
            this.tpFlopActions.Controls.Add(this.cbFlopMediumBet);
            this.tpFlopActions.Controls.Add(this.cbFlopSmallBet);
            this.tpFlopActions.Controls.Add(this.cbFlopMinBet);
            this.tpFlopActions.Controls.Add(this.cbFlopCheck);
            this.tpFlopActions.Location = new System.Drawing.Point(4, 22);
            this.tpFlopActions.Name = "tpFlopActions";
            this.tpFlopActions.Padding = new System.Windows.Forms.Padding(3);
            this.tpFlopActions.Size = new System.Drawing.Size(723, 591);
            this.tpFlopActions.TabIndex = 1;
            this.tpFlopActions.Text = "Actions";
            this.tpFlopActions.UseVisualStyleBackColor = true;
            // 
            // groupBox11
            // 
            this.groupBox11.Controls.Add(this.txtMaximumFlopBet);
            this.groupBox11.Controls.Add(this.label32);
            this.groupBox11.Controls.Add(this.txtMinimumFlopBet);
            this.groupBox11.Controls.Add(this.label31);
            this.groupBox11.Controls.Add(this.pictureBox44);
            this.groupBox11.Controls.Add(this.cbManualFlopBet);
            this.groupBox11.Location = new System.Drawing.Point(334, 11);
            this.groupBox11.Name = "groupBox11";
            this.groupBox11.Size = new System.Drawing.Size(352, 47);
            this.groupBox11.TabIndex = 227;
            this.groupBox11.TabStop = false;
            // 
            // txtMaximumFlopBet
            // 
            this.txtMaximumFlopBet.Location = new System.Drawing.Point(222, 17);
            this.txtMaximumFlopBet.Name = "txtMaximumFlopBet";
            this.txtMaximumFlopBet.Size = new System.Drawing.Size(43, 20);
            this.txtMaximumFlopBet.TabIndex = 221;
            this.txtMaximumFlopBet.TextChanged += new System.EventHandler(this.AnyCheckChanged);
            // 
            // label32
            // 
            this.label32.AutoSize = true;
            this.label32.Location = new System.Drawing.Point(192, 21);
            this.label32.Name = "label32";
            this.label32.Size = new System.Drawing.Size(27, 13);
            this.label32.TabIndex = 220;
            this.label32.Text = "Max";
            // 
            // txtMinimumFlopBet
            // 
            this.txtMinimumFlopBet.Location = new System.Drawing.Point(122, 17);
            this.txtMinimumFlopBet.Name = "txtMinimumFlopBet";
            this.txtMinimumFlopBet.Size = new System.Drawing.Size(43, 20);
            this.txtMinimumFlopBet.TabIndex = 219;
            this.txtMinimumFlopBet.TextChanged += new System.EventHandler(this.AnyCheckChanged);
            // 
            // label31
            // 
            this.label31.AutoSize = true;
            this.label31.Location = new System.Drawing.Point(92, 21);
            this.label31.Name = "label31";
            this.label31.Size = new System.Drawing.Size(24, 13);
            this.label31.TabIndex = 218;
            this.label31.Text = "Min";
            // 
            // pictureBox44
            // 
            this.pictureBox44.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox44.Image")));
            this.pictureBox44.Location = new System.Drawing.Point(327, 19);
            this.pictureBox44.Name = "pictureBox44";
            this.pictureBox44.Size = new System.Drawing.Size(19, 16);
            this.pictureBox44.TabIndex = 217;
            this.pictureBox44.TabStop = false;
            this.toolTip1.SetToolTip(this.pictureBox44, "Use this to set a very specific bet size relative to the pot size.  Each value is" +
                    " a percentage of the pot size");
            // 
            // cbManualFlopBet
            // 
            this.cbManualFlopBet.AutoSize = true;
            this.cbManualFlopBet.Location = new System.Drawing.Point(6, 19);
            this.cbManualFlopBet.Name = "cbManualFlopBet";
            this.cbManualFlopBet.Size = new System.Drawing.Size(80, 17);
            this.cbManualFlopBet.TabIndex = 0;
            this.cbManualFlopBet.Text = "Manual Bet";
            this.cbManualFlopBet.UseVisualStyleBackColor = true;
            this.cbManualFlopBet.CheckedChanged += new System.EventHandler(this.AnyCheckChanged);
            // 
            // groupBox7
            // 
            this.groupBox7.Controls.Add(this.pictureBox41);
            this.groupBox7.Controls.Add(this.cbFlopActionsExclusive);
            this.groupBox7.Location = new System.Drawing.Point(17, 11);
            this.groupBox7.Name = "groupBox7";
            this.groupBox7.Size = new System.Drawing.Size(296, 47);
            this.groupBox7.TabIndex = 226;
            this.groupBox7.TabStop = false;
            // 
            // pictureBox41
            // 
            this.pictureBox41.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox41.Image")));
            this.pictureBox41.Location = new System.Drawing.Point(259, 19);
            this.pictureBox41.Name = "pictureBox41";
            this.pictureBox41.Size = new System.Drawing.Size(19, 16);
            this.pictureBox41.TabIndex = 217;
            this.pictureBox41.TabStop = false;
            this.toolTip1.SetToolTip(this.pictureBox41, "For example, if you select this and only select bet and the player bets then call" +
                    "s a raise, this would not be valid.");
            // 
            // cbFlopActionsExclusive
            // 
            this.cbFlopActionsExclusive.AutoSize = true;
            this.cbFlopActionsExclusive.Location = new System.Drawing.Point(6, 19);
            this.cbFlopActionsExclusive.Name = "cbFlopActionsExclusive";
            this.cbFlopActionsExclusive.Size = new System.Drawing.Size(227, 17);
            this.cbFlopActionsExclusive.TabIndex = 0;
            this.cbFlopActionsExclusive.Text = "All flop actions performed must be selected";
            this.cbFlopActionsExclusive.UseVisualStyleBackColor = true;
            // 
            // btnFlopSelectAllRaises
            // 
            this.btnFlopSelectAllRaises.Location = new System.Drawing.Point(387, 69);
            this.btnFlopSelectAllRaises.Name = "btnFlopSelectAllRaises";
            this.btnFlopSelectAllRaises.Size = new System.Drawing.Size(112, 23);
            this.btnFlopSelectAllRaises.TabIndex = 225;
            this.btnFlopSelectAllRaises.Text = "Select All Raises";
            this.btnFlopSelectAllRaises.UseVisualStyleBackColor = true;
            this.btnFlopSelectAllRaises.Click += new System.EventHandler(this.btnFlopSelectAllRaises_Click);
            // 
            // pictureBox27
            // 
            this.pictureBox27.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox27.Image")));
            this.pictureBox27.Location = new System.Drawing.Point(701, 248);
            this.pictureBox27.Name = "pictureBox27";
            this.pictureBox27.Size = new System.Drawing.Size(19, 16);
            this.pictureBox27.TabIndex = 224;
            this.pictureBox27.TabStop = false;
            this.toolTip1.SetToolTip(this.pictureBox27, "Any min raise is a raise twice the size of the last bet.  A raise of $20 is consi" +
                    "dered a min raise if the bet was $10");
            // 
            // pictureBox26
            // 
            this.pictureBox26.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox26.Image")));
            this.pictureBox26.Location = new System.Drawing.Point(701, 277);
            this.pictureBox26.Name = "pictureBox26";
            this.pictureBox26.Size = new System.Drawing.Size(19, 16);
            this.pictureBox26.TabIndex = 223;
            this.pictureBox26.TabStop = false;
            this.toolTip1.SetToolTip(this.pictureBox26, "Any small raise is a raise between 2 and 2.5 times the last bet.  A raise of $22 " +
                    "is considered a small raise if the bet was $10");
            // 
            // pictureBox25
            // 
            this.pictureBox25.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox25.Image")));
            this.pictureBox25.Location = new System.Drawing.Point(705, 306);
            this.pictureBox25.Name = "pictureBox25";
            this.pictureBox25.Size = new System.Drawing.Size(19, 16);
            this.pictureBox25.TabIndex = 222;
            this.pictureBox25.TabStop = false;
            this.toolTip1.SetToolTip(this.pictureBox25, "Any medium raise is a raise between 2.5 and 3 times the last bet.  A raise of $28" +
                    " is considered an medium raise if the bet was $10");
            // 
            // pictureBox24
            // 
            this.pictureBox24.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox24.Image")));
            this.pictureBox24.Location = new System.Drawing.Point(701, 335);
            this.pictureBox24.Name = "pictureBox24";
            this.pictureBox24.Size = new System.Drawing.Size(19, 16);
            this.pictureBox24.TabIndex = 221;
            this.pictureBox24.TabStop = false;
            this.toolTip1.SetToolTip(this.pictureBox24, "Any pot raise is a raise between 3 and 3.5 times the last bet.  A raise of $33 is" +
                    " considered a pot raise if the bet was $10");
            // 
            // pictureBox23
            // 
            this.pictureBox23.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox23.Image")));
            this.pictureBox23.Location = new System.Drawing.Point(701, 365);
            this.pictureBox23.Name = "pictureBox23";
            this.pictureBox23.Size = new System.Drawing.Size(19, 16);
            this.pictureBox23.TabIndex = 220;
            this.pictureBox23.TabStop = false;
            this.toolTip1.SetToolTip(this.pictureBox23, "Any over raise is a raise > 3.5x larger than the last raise.  A raise of $36 is c" +
                    "onsidered an over raise if the bet was $10");
            // 
            // pictureBox22
            // 
            this.pictureBox22.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox22.Image")));
            this.pictureBox22.Location = new System.Drawing.Point(663, 103);
            this.pictureBox22.Name = "pictureBox22";
            this.pictureBox22.Size = new System.Drawing.Size(19, 16);
            this.pictureBox22.TabIndex = 219;
            this.pictureBox22.TabStop = false;
            this.toolTip1.SetToolTip(this.pictureBox22, "An oversize bet is > 130% pot size");
            // 
            // pictureBox21
            // 
            this.pictureBox21.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox21.Image")));
            this.pictureBox21.Location = new System.Drawing.Point(548, 103);
            this.pictureBox21.Name = "pictureBox21";
            this.pictureBox21.Size = new System.Drawing.Size(19, 16);
            this.pictureBox21.TabIndex = 218;
            this.pictureBox21.TabStop = false;
            this.toolTip1.SetToolTip(this.pictureBox21, "A pot bet is between 86% and 130% pot size");
            // 
            // pictureBox20
            // 
            this.pictureBox20.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox20.Image")));
            this.pictureBox20.Location = new System.Drawing.Point(463, 103);
            this.pictureBox20.Name = "pictureBox20";
            this.pictureBox20.Size = new System.Drawing.Size(19, 16);
            this.pictureBox20.TabIndex = 217;
            this.pictureBox20.TabStop = false;
            this.toolTip1.SetToolTip(this.pictureBox20, "A medium bet is between 51% and 85% of the pot size. ");
            // 
            // pictureBox19
            // 
            this.pictureBox19.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox19.Image")));
            this.pictureBox19.Location = new System.Drawing.Point(352, 103);
            this.pictureBox19.Name = "pictureBox19";
            this.pictureBox19.Size = new System.Drawing.Size(19, 16);
            this.pictureBox19.TabIndex = 216;
            this.pictureBox19.TabStop = false;
            this.toolTip1.SetToolTip(this.pictureBox19, "A bet bigger than a min bet but smaller than half pot.  In limit holdem, all tur" +
                    "n/river bets are small bets.");
            // 
            // pictureBox18
            // 
            this.pictureBox18.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox18.Image")));
            this.pictureBox18.Location = new System.Drawing.Point(217, 103);
            this.pictureBox18.Name = "pictureBox18";
            this.pictureBox18.Size = new System.Drawing.Size(19, 16);
            this.pictureBox18.TabIndex = 215;
            this.pictureBox18.TabStop = false;
            this.toolTip1.SetToolTip(this.pictureBox18, "A bet that is the size of the big blind.  In limit holdem, this is the only bet" +
                    " possible on the flop");
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(147, 532);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(409, 13);
            this.label5.TabIndex = 214;
            this.label5.Text = "However, if you select fold, the player must have folded flop for this action to " +
                "be valid.";
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(166, 514);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(377, 13);
            this.label9.TabIndex = 213;
            this.label9.Text = "Any of the above checked actions must be true for the flop action to be valid.  ";
            // 
            // cbFlopNone
            // 
            this.cbFlopNone.AutoSize = true;
            this.cbFlopNone.Location = new System.Drawing.Point(344, 558);
            this.cbFlopNone.Name = "cbFlopNone";
            this.cbFlopNone.Size = new System.Drawing.Size(46, 17);
            this.cbFlopNone.TabIndex = 212;
            this.cbFlopNone.Text = "Fold";
            this.cbFlopNone.UseVisualStyleBackColor = true;
            this.cbFlopNone.CheckedChanged += new System.EventHandler(this.AnyCheckChanged);
            // 
            // btnUnselectAllFlopActions
            // 
            this.btnUnselectAllFlopActions.Location = new System.Drawing.Point(611, 69);
            this.btnUnselectAllFlopActions.Name = "btnUnselectAllFlopActions";
            this.btnUnselectAllFlopActions.Size = new System.Drawing.Size(75, 23);
            this.btnUnselectAllFlopActions.TabIndex = 210;
            this.btnUnselectAllFlopActions.Text = "Unselect All";
            this.btnUnselectAllFlopActions.UseVisualStyleBackColor = true;
            this.btnUnselectAllFlopActions.Click += new System.EventHandler(this.btnUnselectAllFlopActions_Click);
            // 
            // btnSelectAllFlopActions
            // 
            this.btnSelectAllFlopActions.Location = new System.Drawing.Point(517, 69);
            this.btnSelectAllFlopActions.Name = "btnSelectAllFlopActions";
            this.btnSelectAllFlopActions.Size = new System.Drawing.Size(75, 23);
            this.btnSelectAllFlopActions.TabIndex = 209;
            this.btnSelectAllFlopActions.Text = "Select All";
            this.btnSelectAllFlopActions.UseVisualStyleBackColor = true;
            this.btnSelectAllFlopActions.Click += new System.EventHandler(this.btnSelectAllFlopActions_Click);
        }

        #endregion
    }
}
