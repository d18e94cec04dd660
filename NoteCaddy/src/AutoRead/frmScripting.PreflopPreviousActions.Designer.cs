using System;
using System.Collections.Generic;
using System.ComponentModel;

namespace AutoRead
{
    public partial class frmScripting : System.Windows.Forms.Form
    {
		/// <summary>
		/// Every hand check box here starts checked and reports changes through AnyCheckChanged.
		/// </summary>
		private void InitializeComponentPart4()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(AutoRead.frmScripting));
			this.cbh72s.CheckedChanged += new System.EventHandler(this.AnyCheckChanged);
			// 
			// cbhK9
			// 
			this.cbhK9.AutoSize = true;
			this.cbhK9.Checked = true;
			this.cbhK9.CheckState = System.Windows.Forms.CheckState.Checked;
			this.cbhK9.Location = new System.Drawing.Point(179, 293);
			this.cbhK9.Name = "cbhK9";
			this.cbhK9.Size = new System.Drawing.Size(39, 17);
			this.cbhK9.TabIndex = 140;
			this.cbhK9.Text = "K9";
			this.cbhK9.UseVisualStyleBackColor = true;
			this.cbhK9.CheckedChanged += new System.EventHandler(this.AnyCheckChanged);
			// 
			// cbhT8
			// 
			this.cbhT8.AutoSize = true;
			this.cbhT8.Checked = true;
			this.cbhT8.CheckState = System.Windows.Forms.CheckState.Checked;
			this.cbhT8.Location = new System.Drawing.Point(63, 362);
			this.cbhT8.Name = "cbhT8";
			this.cbhT8.Size = new System.Drawing.Size(39, 17);
			this.cbhT8.TabIndex = 139;
			this.cbhT8.Text = "T8";
			this.cbhT8.UseVisualStyleBackColor = true;
			this.cbhT8.CheckedChanged += new System.EventHandler(this.AnyCheckChanged);
			// 
			// cbh98
			// 
			this.cbh98.AutoSize = true;
			this.cbh98.Checked = true;
			this.cbh98.CheckState = System.Windows.Forms.CheckState.Checked;
			this.cbh98.Location = new System.Drawing.Point(6, 385);
			this.cbh98.Name = "cbh98";
			this.cbh98.Size = new System.Drawing.Size(38, 17);
			this.cbh98.TabIndex = 138;
			this.cbh98.Text = "98";
			this.cbh98.UseVisualStyleBackColor = true;
			this.cbh98.CheckedChanged += new System.EventHandler(this.AnyCheckChanged);
			// 
			// cbh82s
			// 
			this.cbh82s.AutoSize = true;
			this.cbh82s.Checked = true;
			this.cbh82s.CheckState = System.Windows.Forms.CheckState.Checked;
			this.cbh82s.Location = new System.Drawing.Point(120, 247);
			this.cbh82s.Name = "cbh82s";
			this.cbh82s.Size = new System.Drawing.Size(43, 17);
			this.cbh82s.TabIndex = 137;
			this.cbh82s.Text = "82s";
			this.cbh82s.UseVisualStyleBackColor = true;
			this.cbh82s.CheckedChanged += new System.EventHandler(this.AnyCheckChanged);
			// 
			// cbhA9
			// 
			this.cbhA9.AutoSize = true;
			this.cbhA9.Checked = true;
			this.cbhA9.CheckState = System.Windows.Forms.CheckState.Checked;
			this.cbhA9.Location = new System.Drawing.Point(232, 270);
			this.cbhA9.Name = "cbhA9";
			this.cbhA9.Size = new System.Drawing.Size(39, 17);
			this.cbhA9.TabIndex = 136;
			this.cbhA9.Text = "A9";
			this.cbhA9.UseVisualStyleBackColor = true;
			this.cbhA9.CheckedChanged += new System.EventHandler(this.AnyCheckChanged);
			// 
			// cbhQ9
			// 
			this.cbhQ9.AutoSize = true;
			this.cbhQ9.Checked = true;
			this.cbhQ9.CheckState = System.Windows.Forms.CheckState.Checked;
			this.cbhQ9.Location = new System.Drawing.Point(120, 316);
			this.cbhQ9.Name = "cbhQ9";
			this.cbhQ9.Size = new System.Drawing.Size(40, 17);
			this.cbhQ9.TabIndex = 135;
			this.cbhQ9.Text = "Q9";
			this.cbhQ9.UseVisualStyleBackColor = true;
			this.cbhQ9.CheckedChanged += new System.EventHandler(this.AnyCheckChanged);
			// 
			// cbh83s
			// 
			this.cbh83s.AutoSize = true;
			this.cbh83s.Checked = true;
			this.cbh83s.CheckState = System.Windows.Forms.CheckState.Checked;
			this.cbh83s.Location = new System.Drawing.Point(63, 247);
			this.cbh83s.Name = "cbh83s";
			this.cbh83s.Size = new System.Drawing.Size(43, 17);
			this.cbh83s.TabIndex = 134;
			this.cbh83s.Text = "83s";
			this.cbh83s.UseVisualStyleBackColor = true;
			this.cbh83s.CheckedChanged += new System.EventHandler(this.AnyCheckChanged);
			// 
			// cbh92s
			// 
			this.cbh92s.AutoSize = true;
			this.cbh92s.Checked = true;
			this.cbh92s.CheckState = System.Windows.Forms.CheckState.Checked;
			this.cbh92s.Location = new System.Drawing.Point(454, 224);
			this.cbh92s.Name = "cbh92s";
			this.cbh92s.Size = new System.Drawing.Size(43, 17);
			this.cbh92s.TabIndex = 133;
			this.cbh92s.Text = "92s";
			this.cbh92s.UseVisualStyleBackColor = true;
			this.cbh92s.CheckedChanged += new System.EventHandler(this.AnyCheckChanged);
			// 
			// cbh93s
			// 
			this.cbh93s.AutoSize = true;
			this.cbh93s.Checked = true;
			this.cbh93s.CheckState = System.Windows.Forms.CheckState.Checked;
			this.cbh93s.Location = new System.Drawing.Point(399, 224);
			this.cbh93s.Name = "cbh93s";
			this.cbh93s.Size = new System.Drawing.Size(43, 17);
			this.cbh93s.TabIndex = 132;
			this.cbh93s.Text = "93s";
			this.cbh93s.UseVisualStyleBackColor = true;
			this.cbh93s.CheckedChanged += new System.EventHandler(this.AnyCheckChanged);
			// 
			// cbh94s
			// 
			this.cbh94s.AutoSize = true;
			this.cbh94s.Checked = true;
			this.cbh94s.CheckState = System.Windows.Forms.CheckState.Checked;
			this.cbh94s.Location = new System.Drawing.Point(344, 224);
			this.cbh94s.Name = "cbh94s";
			this.cbh94s.Size = new System.Drawing.Size(43, 17);
			this.cbh94s.TabIndex = 131;
			this.cbh94s.Text = "94s";
			this.cbh94s.UseVisualStyleBackColor = true;
			this.cbh94s.CheckedChanged += new System.EventHandler(this.AnyCheckChanged);
			// 
			// cbh62s
			// 
			this.cbh62s.AutoSize = true;
			this.cbh62s.Checked = true;
			this.cbh62s.CheckState = System.Windows.Forms.CheckState.Checked;
			this.cbh62s.Location = new System.Drawing.Point(289, 247);
			this.cbh62s.Name = "cbh62s";
			this.cbh62s.Size = new System.Drawing.Size(43, 17);
			this.cbh62s.TabIndex = 130;
			this.cbh62s.Text = "62s";
			this.cbh62s.UseVisualStyleBackColor = true;
			this.cbh62s.CheckedChanged += new System.EventHandler(this.AnyCheckChanged);
			// 
			// cbhT2s
			// 
			this.cbhT2s.AutoSize = true;
			this.cbhT2s.Checked = true;
			this.cbhT2s.CheckState = System.Windows.Forms.CheckState.Checked;
			this.cbhT2s.Location = new System.Drawing.Point(232, 224);
			this.cbhT2s.Name = "cbhT2s";
			this.cbhT2s.Size = new System.Drawing.Size(44, 17);
			this.cbhT2s.TabIndex = 129;
			this.cbhT2s.Text = "T2s";
			this.cbhT2s.UseVisualStyleBackColor = true;
			this.cbhT2s.CheckedChanged += new System.EventHandler(this.AnyCheckChanged);
			// 
			// cbhJ9
			// 
			this.cbhJ9.AutoSize = true;
			this.cbhJ9.Checked = true;
			this.cbhJ9.CheckState = System.Windows.Forms.CheckState.Checked;
			this.cbhJ9.Location = new System.Drawing.Point(63, 339);
			this.cbhJ9.Name = "cbhJ9";
			this.cbhJ9.Size = new System.Drawing.Size(37, 17);
			this.cbhJ9.TabIndex = 128;
			this.cbhJ9.Text = "J9";
			this.cbhJ9.UseVisualStyleBackColor = true;
			this.cbhJ9.CheckedChanged += new System.EventHandler(this.AnyCheckChanged);
			// 
			// cbhT3s
			// 
			this.cbhT3s.AutoSize = true;
			this.cbhT3s.Checked = true;
			this.cbhT3s.CheckState = System.Windows.Forms.CheckState.Checked;
			this.cbhT3s.Location = new System.Drawing.Point(179, 224);
			this.cbhT3s.Name = "cbhT3s";
			this.cbhT3s.Size = new System.Drawing.Size(44, 17);
			this.cbhT3s.TabIndex = 127;
			this.cbhT3s.Text = "T3s";
			this.cbhT3s.UseVisualStyleBackColor = true;
			this.cbhT3s.CheckedChanged += new System.EventHandler(this.AnyCheckChanged);
			// 
			// cbhJ2s
			// 
			this.cbhJ2s.AutoSize = true;
			this.cbhJ2s.Checked = true;
			this.cbhJ2s.CheckState = System.Windows.Forms.CheckState.Checked;
			this.cbhJ2s.Location = new System.Drawing.Point(674, 201);
			this.cbhJ2s.Name = "cbhJ2s";
			this.cbhJ2s.Size = new System.Drawing.Size(42, 17);
			this.cbhJ2s.TabIndex = 126;
			this.cbhJ2s.Text = "J2s";
			this.cbhJ2s.UseVisualStyleBackColor = true;
			this.cbhJ2s.CheckedChanged += new System.EventHandler(this.AnyCheckChanged);
			// 
			// cbh73s
			// 
			this.cbh73s.AutoSize = true;
			this.cbh73s.Checked = true;
			this.cbh73s.CheckState = System.Windows.Forms.CheckState.Checked;
			this.cbh73s.Location = new System.Drawing.Point(179, 247);
			this.cbh73s.Name = "cbh73s";
			this.cbh73s.Size = new System.Drawing.Size(43, 17);
			this.cbh73s.TabIndex = 125;
			this.cbh73s.Text = "73s";
			this.cbh73s.UseVisualStyleBackColor = true;
			this.cbh73s.CheckedChanged += new System.EventHandler(this.AnyCheckChanged);
			// 
			// cbhT4s
			// 
			this.cbhT4s.AutoSize = true;
			this.cbhT4s.Checked = true;
			this.cbhT4s.CheckState = System.Windows.Forms.CheckState.Checked;
			this.cbhT4s.Location = new System.Drawing.Point(120, 224);
			this.cbhT4s.Name = "cbhT4s";
			this.cbhT4s.Size = new System.Drawing.Size(44, 17);
			this.cbhT4s.TabIndex = 124;
			this.cbhT4s.Text = "T4s";
			this.cbhT4s.UseVisualStyleBackColor = true;
			this.cbhT4s.CheckedChanged += new System.EventHandler(this.AnyCheckChanged);
			// 
			// cbhJ3s
			// 
			this.cbhJ3s.AutoSize = true;
			this.cbhJ3s.Checked = true;
			this.cbhJ3s.CheckState = System.Windows.Forms.CheckState.Checked;
			this.cbhJ3s.Location = new System.Drawing.Point(619, 201);
			this.cbhJ3s.Name = "cbhJ3s";
			this.cbhJ3s.Size = new System.Drawing.Size(42, 17);
			this.cbhJ3s.TabIndex = 123;
			this.cbhJ3s.Text = "J3s";
			this.cbhJ3s.UseVisualStyleBackColor = true;
			this.cbhJ3s.CheckedChanged += new System.EventHandler(this.AnyCheckChanged);
			// 
			// cbhT5s
			// 
			this.cbhT5s.AutoSize = true;
			this.cbhT5s.Checked = true;
			this.cbhT5s.CheckState = System.Windows.Forms.CheckState.Checked;
			this.cbhT5s.Location = new System.Drawing.Point(63, 224);
			this.cbhT5s.Name = "cbhT5s";
			this.cbhT5s.Size = new System.Drawing.Size(44, 17);
			this.cbhT5s.TabIndex = 122;
			this.cbhT5s.Text = "T5s";
			this.cbhT5s.UseVisualStyleBackColor = true;
			this.cbhT5s.CheckedChanged += new System.EventHandler(this.AnyCheckChanged);
			// 
			// cbh84s
			// 
			this.cbh84s.AutoSize = true;
			this.cbh84s.Checked = true;
			this.cbh84s.CheckState = System.Windows.Forms.CheckState.Checked;
			this.cbh84s.Location = new System.Drawing.Point(6, 247);
			this.cbh84s.Name = "cbh84s";
			this.cbh84s.Size = new System.Drawing.Size(43, 17);
			this.cbh84s.TabIndex = 121;
			this.cbh84s.Text = "84s";
			this.cbh84s.UseVisualStyleBackColor = true;
			this.cbh84s.CheckedChanged += new System.EventHandler(this.AnyCheckChanged);
			// 
			// cbhJ4s
			// 
			this.cbhJ4s.AutoSize = true;
			this.cbhJ4s.Checked = true;
			this.cbhJ4s.CheckState = System.Windows.Forms.CheckState.Checked;
			this.cbhJ4s.Location = new System.Drawing.Point(564, 201);
			this.cbhJ4s.Name = "cbhJ4s";
			this.cbhJ4s.Size = new System.Drawing.Size(42, 17);
			this.cbhJ4s.TabIndex = 120;
			this.cbhJ4s.Text = "J4s";
			this.cbhJ4s.UseVisualStyleBackColor = true;
			this.cbhJ4s.CheckedChanged += new System.EventHandler(this.AnyCheckChanged);
			// 
			// cbhT9
			// 
			this.cbhT9.AutoSize = true;
			this.cbhT9.Checked = true;
			this.cbhT9.CheckState = System.Windows.Forms.CheckState.Checked;
			this.cbhT9.Location = new System.Drawing.Point(6, 362);
			this.cbhT9.Name = "cbhT9";
			this.cbhT9.Size = new System.Drawing.Size(39, 17);
			this.cbhT9.TabIndex = 119;
			this.cbhT9.Text = "T9";
			this.cbhT9.UseVisualStyleBackColor = true;
			this.cbhT9.CheckedChanged += new System.EventHandler(this.AnyCheckChanged);
			// 
			// cbh32s
			// 
			this.cbh32s.AutoSize = true;
			this.cbh32s.Checked = true;
			this.cbh32s.CheckState = System.Windows.Forms.CheckState.Checked;
			this.cbh32s.Location = new System.Drawing.Point(619, 91);
			this.cbh32s.Name = "cbh32s";
			this.cbh32s.Size = new System.Drawing.Size(43, 17);
			this.cbh32s.TabIndex = 118;
			this.cbh32s.Text = "32s";
			this.cbh32s.UseVisualStyleBackColor = true;
			this.cbh32s.CheckedChanged += new System.EventHandler(this.AnyCheckChanged);
			// 
			// cbhQ2s
			// 
			this.cbhQ2s.AutoSize = true;
			this.cbhQ2s.Checked = true;
			this.cbhQ2s.CheckState = System.Windows.Forms.CheckState.Checked;
			this.cbhQ2s.Location = new System.Drawing.Point(344, 201);
			this.cbhQ2s.Name = "cbhQ2s";
			this.cbhQ2s.Size = new System.Drawing.Size(45, 17);
			this.cbhQ2s.TabIndex = 117;
			this.cbhQ2s.Text = "Q2s";
			this.cbhQ2s.UseVisualStyleBackColor = true;
			this.cbhQ2s.CheckedChanged += new System.EventHandler(this.AnyCheckChanged);
			// 
			// cbhJ5s
			// 
			this.cbhJ5s.AutoSize = true;
			this.cbhJ5s.Checked = true;
			this.cbhJ5s.CheckState = System.Windows.Forms.CheckState.Checked;
			this.cbhJ5s.Location = new System.Drawing.Point(509, 201);
			this.cbhJ5s.Name = "cbhJ5s";
			this.cbhJ5s.Size = new System.Drawing.Size(42, 17);
			this.cbhJ5s.TabIndex = 116;
			this.cbhJ5s.Text = "J5s";
			this.cbhJ5s.UseVisualStyleBackColor = true;
			this.cbhJ5s.CheckedChanged += new System.EventHandler(this.AnyCheckChanged);
			// 
			// cbhJ6s
			// 
			this.cbhJ6s.AutoSize = true;
			this.cbhJ6s.Checked = true;
			this.cbhJ6s.CheckState = System.Windows.Forms.CheckState.Checked;
			this.cbhJ6s.Location = new System.Drawing.Point(454, 201);
			this.cbhJ6s.Name = "cbhJ6s";
			this.cbhJ6s.Size = new System.Drawing.Size(42, 17);
			this.cbhJ6s.TabIndex = 115;
			this.cbhJ6s.Text = "J6s";
			this.cbhJ6s.UseVisualStyleBackColor = true;
			this.cbhJ6s.CheckedChanged += new System.EventHandler(this.AnyCheckChanged);
			// 
			// cbh95s
			// 
			this.cbh95s.AutoSize = true;
			this.cbh95s.Checked = true;
			this.cbh95s.CheckState = System.Windows.Forms.CheckState.Checked;
			this.cbh95s.Location = new System.Drawing.Point(289, 224);
			this.cbh95s.Name = "cbh95s";
			this.cbh95s.Size = new System.Drawing.Size(43, 17);
			this.cbh95s.TabIndex = 114;
			this.cbh95s.Text = "95s";
			this.cbh95s.UseVisualStyleBackColor = true;
			this.cbh95s.CheckedChanged += new System.EventHandler(this.AnyCheckChanged);
			// 
			// cbhQ3s
			// 
			this.cbhQ3s.AutoSize = true;
			this.cbhQ3s.Checked = true;
			this.cbhQ3s.CheckState = System.Windows.Forms.CheckState.Checked;
			this.cbhQ3s.Location = new System.Drawing.Point(289, 201);
			this.cbhQ3s.Name = "cbhQ3s";
			this.cbhQ3s.Size = new System.Drawing.Size(45, 17);
			this.cbhQ3s.TabIndex = 113;
			this.cbhQ3s.Text = "Q3s";
			this.cbhQ3s.UseVisualStyleBackColor = true;
			this.cbhQ3s.CheckedChanged += new System.EventHandler(this.AnyCheckChanged);
			// 
			// cbh42s
			// 
			this.cbh42s.AutoSize = true;
			this.cbh42s.Checked = true;
			this.cbh42s.CheckState = System.Windows.Forms.CheckState.Checked;
			this.cbh42s.Location = new System.Drawing.Point(564, 113);
			this.cbh42s.Name = "cbh42s";
			this.cbh42s.Size = new System.Drawing.Size(43, 17);
			this.cbh42s.TabIndex = 112;
			this.cbh42s.Text = "42s";
			this.cbh42s.UseVisualStyleBackColor = true;
			this.cbh42s.CheckedChanged += new System.EventHandler(this.AnyCheckChanged);
			// 
			// cbhQ4s
			// 
			this.cbhQ4s.AutoSize = true;
			this.cbhQ4s.Checked = true;
			this.cbhQ4s.CheckState = System.Windows.Forms.CheckState.Checked;
			this.cbhQ4s.Location = new System.Drawing.Point(232, 201);
			this.cbhQ4s.Name = "cbhQ4s";
			this.cbhQ4s.Size = new System.Drawing.Size(45, 17);
			this.cbhQ4s.TabIndex = 111;
			this.cbhQ4s.Text = "Q4s";
			this.cbhQ4s.UseVisualStyleBackColor = true;
			this.cbhQ4s.CheckedChanged += new System.EventHandler(this.AnyCheckChanged);
			// 
			// cbhQ5s
			// 
			this.cbhQ5s.AutoSize = true;
			this.cbhQ5s.Checked = true;
			this.cbhQ5s.CheckState = System.Windows.Forms.CheckState.Checked;
			this.cbhQ5s.Location = new System.Drawing.Point(179, 201);
			this.cbhQ5s.Name = "cbhQ5s";
			this.cbhQ5s.Size = new System.Drawing.Size(45, 17);
			this.cbhQ5s.TabIndex = 110;
			this.cbhQ5s.Text = "Q5s";
			this.cbhQ5s.UseVisualStyleBackColor = true;
			this.cbhQ5s.CheckedChanged += new System.EventHandler(this.AnyCheckChanged);
			// 
			// cbh63s
			// 
			this.cbh63s.AutoSize = true;
			this.cbh63s.Checked = true;
			this.cbh63s.CheckState = System.Windows.Forms.CheckState.Checked;
			this.cbh63s.Location = new System.Drawing.Point(454, 135);
			this.cbh63s.Name = "cbh63s";
			this.cbh63s.Size = new System.Drawing.Size(43, 17);
			this.cbh63s.TabIndex = 109;
			this.cbh63s.Text = "63s";
			this.cbh63s.UseVisualStyleBackColor = true;
			this.cbh63s.CheckedChanged += new System.EventHandler(this.AnyCheckChanged);
			// 
			// cbh52s
			// 
			this.cbh52s.AutoSize = true;
			this.cbh52s.Checked = true;
			this.cbh52s.CheckState = System.Windows.Forms.CheckState.Checked;
			this.cbh52s.Location = new System.Drawing.Point(509, 135);
			this.cbh52s.Name = "cbh52s";
			this.cbh52s.Size = new System.Drawing.Size(43, 17);
			this.cbh52s.TabIndex = 108;
			this.cbh52s.Text = "52s";
			this.cbh52s.UseVisualStyleBackColor = true;
			this.cbh52s.CheckedChanged += new System.EventHandler(this.AnyCheckChanged);
			// 
			// cbhQ6s
			// 
			this.cbhQ6s.AutoSize = true;
			this.cbhQ6s.Checked = true;
			this.cbhQ6s.CheckState = System.Windows.Forms.CheckState.Checked;
			this.cbhQ6s.Location = new System.Drawing.Point(120, 201);
			this.cbhQ6s.Name = "cbhQ6s";
			this.cbhQ6s.Size = new System.Drawing.Size(45, 17);
			this.cbhQ6s.TabIndex = 107;
			this.cbhQ6s.Text = "Q6s";
			this.cbhQ6s.UseVisualStyleBackColor = true;
			this.cbhQ6s.CheckedChanged += new System.EventHandler(this.AnyCheckChanged);
			// 
			// cbhT6s
			// 
			this.cbhT6s.AutoSize = true;
			this.cbhT6s.Checked = true;
			this.cbhT6s.CheckState = System.Windows.Forms.CheckState.Checked;
			this.cbhT6s.Location = new System.Drawing.Point(6, 224);
			this.cbhT6s.Name = "cbhT6s";
			this.cbhT6s.Size = new System.Drawing.Size(44, 17);
			this.cbhT6s.TabIndex = 106;
			this.cbhT6s.Text = "T6s";
			this.cbhT6s.UseVisualStyleBackColor = true;
			this.cbhT6s.CheckedChanged += new System.EventHandler(this.AnyCheckChanged);
			// 
			// cbh74s
			// 
			this.cbh74s.AutoSize = true;
			this.cbh74s.Checked = true;
			this.cbh74s.CheckState = System.Windows.Forms.CheckState.Checked;
			this.cbh74s.Location = new System.Drawing.Point(399, 135);
			this.cbh74s.Name = "cbh74s";
			this.cbh74s.Size = new System.Drawing.Size(43, 17);
			this.cbh74s.TabIndex = 105;
			this.cbh74s.Text = "74s";
			this.cbh74s.UseVisualStyleBackColor = true;
			this.cbh74s.CheckedChanged += new System.EventHandler(this.AnyCheckChanged);
			// 
			// cbhK2s
			// 
			this.cbhK2s.AutoSize = true;
			this.cbhK2s.Checked = true;
			this.cbhK2s.CheckState = System.Windows.Forms.CheckState.Checked;
			this.cbhK2s.Location = new System.Drawing.Point(399, 179);
			this.cbhK2s.Name = "cbhK2s";
			this.cbhK2s.Size = new System.Drawing.Size(44, 17);
			this.cbhK2s.TabIndex = 104;
			this.cbhK2s.Text = "K2s";
			this.cbhK2s.UseVisualStyleBackColor = true;
			this.cbhK2s.CheckedChanged += new System.EventHandler(this.AnyCheckChanged);
			// 
			// cbhK3s
			// 
			this.cbhK3s.AutoSize = true;
			this.cbhK3s.Checked = true;
			this.cbhK3s.CheckState = System.Windows.Forms.CheckState.Checked;
			this.cbhK3s.Location = new System.Drawing.Point(344, 179);
			this.cbhK3s.Name = "cbhK3s";
			this.cbhK3s.Size = new System.Drawing.Size(44, 17);
			this.cbhK3s.TabIndex = 103;
			this.cbhK3s.Text = "K3s";
			this.cbhK3s.UseVisualStyleBackColor = true;
			this.cbhK3s.CheckedChanged += new System.EventHandler(this.AnyCheckChanged);
			// 
			// cbhK4s
			// 
			this.cbhK4s.AutoSize = true;
			this.cbhK4s.Checked = true;
			this.cbhK4s.CheckState = System.Windows.Forms.CheckState.Checked;
			this.cbhK4s.Location = new System.Drawing.Point(289, 179);
			this.cbhK4s.Name = "cbhK4s";
			this.cbhK4s.Size = new System.Drawing.Size(44, 17);
			this.cbhK4s.TabIndex = 102;
			this.cbhK4s.Text = "K4s";
			this.cbhK4s.UseVisualStyleBackColor = true;
			this.cbhK4s.CheckedChanged += new System.EventHandler(this.AnyCheckChanged);
			// 
			// cbhAT
			// 
			this.cbhAT.AutoSize = true;
			this.cbhAT.Checked = true;
			this.cbhAT.CheckState = System.Windows.Forms.CheckState.Checked;
			this.cbhAT.Location = new System.Drawing.Point(179, 270);
			this.cbhAT.Name = "cbhAT";
			this.cbhAT.Size = new System.Drawing.Size(40, 17);
			this.cbhAT.TabIndex = 101;
			this.cbhAT.Text = "AT";
			this.cbhAT.UseVisualStyleBackColor = true;
			this.cbhAT.CheckedChanged += new System.EventHandler(this.AnyCheckChanged);
			// 
			// cbhKT
			// 
			this.cbhKT.AutoSize = true;
			this.cbhKT.Checked = true;
			this.cbhKT.CheckState = System.Windows.Forms.CheckState.Checked;
			this.cbhKT.Location = new System.Drawing.Point(120, 293);
			this.cbhKT.Name = "cbhKT";
			this.cbhKT.Size = new System.Drawing.Size(40, 17);
			this.cbhKT.TabIndex = 100;
			this.cbhKT.Text = "KT";
			this.cbhKT.UseVisualStyleBackColor = true;
			this.cbhKT.CheckedChanged += new System.EventHandler(this.AnyCheckChanged);
			// 
			// cbhQ7s
			// 
			this.cbhQ7s.AutoSize = true;
			this.cbhQ7s.Checked = true;
			this.cbhQ7s.CheckState = System.Windows.Forms.CheckState.Checked;
			this.cbhQ7s.Location = new System.Drawing.Point(63, 201);
			this.cbhQ7s.Name = "cbhQ7s";
			this.cbhQ7s.Size = new System.Drawing.Size(45, 17);
			this.cbhQ7s.TabIndex = 99;
			this.cbhQ7s.Text = "Q7s";
			this.cbhQ7s.UseVisualStyleBackColor = true;
			this.cbhQ7s.CheckedChanged += new System.EventHandler(this.AnyCheckChanged);
			// 
			// cbhQT
			// 
			this.cbhQT.AutoSize = true;
			this.cbhQT.Checked = true;
			this.cbhQT.CheckState = System.Windows.Forms.CheckState.Checked;
			this.cbhQT.Location = new System.Drawing.Point(63, 316);
			this.cbhQT.Name = "cbhQT";
			this.cbhQT.Size = new System.Drawing.Size(41, 17);
			this.cbhQT.TabIndex = 98;
			this.cbhQT.Text = "QT";
			this.cbhQT.UseVisualStyleBackColor = true;
			this.cbhQT.CheckedChanged += new System.EventHandler(this.AnyCheckChanged);
			// 
			// cbh85s
			// 
			this.cbh85s.AutoSize = true;
			this.cbh85s.Checked = true;
			this.cbh85s.CheckState = System.Windows.Forms.CheckState.Checked;
			this.cbh85s.Location = new System.Drawing.Point(344, 135);
			this.cbh85s.Name = "cbh85s";
			this.cbh85s.Size = new System.Drawing.Size(43, 17);
			this.cbh85s.TabIndex = 97;
			this.cbh85s.Text = "85s";
			this.cbh85s.UseVisualStyleBackColor = true;
			this.cbh85s.CheckedChanged += new System.EventHandler(this.AnyCheckChanged);
			// 
			// cbhK5s
			// 
			this.cbhK5s.AutoSize = true;
			this.cbhK5s.Checked = true;
			this.cbhK5s.CheckState = System.Windows.Forms.CheckState.Checked;
			this.cbhK5s.Location = new System.Drawing.Point(232, 179);
			this.cbhK5s.Name = "cbhK5s";
			this.cbhK5s.Size = new System.Drawing.Size(44, 17);
			this.cbhK5s.TabIndex = 96;
			this.cbhK5s.Text = "K5s";
			this.cbhK5s.UseVisualStyleBackColor = true;
			this.cbhK5s.CheckedChanged += new System.EventHandler(this.AnyCheckChanged);
			// 
			// cbhK6s
			// 
			this.cbhK6s.AutoSize = true;
			this.cbhK6s.Checked = true;
			this.cbhK6s.CheckState = System.Windows.Forms.CheckState.Checked;
			this.cbhK6s.Location = new System.Drawing.Point(179, 179);
			this.cbhK6s.Name = "cbhK6s";
			this.cbhK6s.Size = new System.Drawing.Size(44, 17);
			this.cbhK6s.TabIndex = 95;
			this.cbhK6s.Text = "K6s";
			this.cbhK6s.UseVisualStyleBackColor = true;
			this.cbhK6s.CheckedChanged += new System.EventHandler(this.AnyCheckChanged);
			// 
			// cbhJ7s
			// 
			this.cbhJ7s.AutoSize = true;
			this.cbhJ7s.Checked = true;
			this.cbhJ7s.CheckState = System.Windows.Forms.CheckState.Checked;
			this.cbhJ7s.Location = new System.Drawing.Point(399, 201);
			this.cbhJ7s.Name = "cbhJ7s";
			this.cbhJ7s.Size = new System.Drawing.Size(42, 17);
			this.cbhJ7s.TabIndex = 94;
			this.cbhJ7s.Text = "J7s";
			this.cbhJ7s.UseVisualStyleBackColor = true;
			this.cbhJ7s.CheckedChanged += new System.EventHandler(this.AnyCheckChanged);
			// 
			// cbhJT
			// 
			this.cbhJT.AutoSize = true;
			this.cbhJT.Checked = true;
			this.cbhJT.CheckState = System.Windows.Forms.CheckState.Checked;
			this.cbhJT.Location = new System.Drawing.Point(6, 339);
			this.cbhJT.Name = "cbhJT";
			this.cbhJT.Size = new System.Drawing.Size(38, 17);
			this.cbhJT.TabIndex = 93;
			this.cbhJT.Text = "JT";
			this.cbhJT.UseVisualStyleBackColor = true;
			this.cbhJT.CheckedChanged += new System.EventHandler(this.AnyCheckChanged);
			// 
			// cbh96s
			// 
			this.cbh96s.AutoSize = true;
			this.cbh96s.Checked = true;
			this.cbh96s.CheckState = System.Windows.Forms.CheckState.Checked;
			this.cbh96s.Location = new System.Drawing.Point(289, 135);
			this.cbh96s.Name = "cbh96s";
			this.cbh96s.Size = new System.Drawing.Size(43, 17);
			this.cbh96s.TabIndex = 92;
			this.cbh96s.Text = "96s";
			this.cbh96s.UseVisualStyleBackColor = true;
			this.cbh96s.CheckedChanged += new System.EventHandler(this.AnyCheckChanged);
			// 
			// cbhQJ
			// 
			this.cbhQJ.AutoSize = true;
			this.cbhQJ.Checked = true;
			this.cbhQJ.CheckState = System.Windows.Forms.CheckState.Checked;
			this.cbhQJ.Location = new System.Drawing.Point(6, 316);
			this.cbhQJ.Name = "cbhQJ";
			this.cbhQJ.Size = new System.Drawing.Size(39, 17);
			this.cbhQJ.TabIndex = 91;
			this.cbhQJ.Text = "QJ";
			this.cbhQJ.UseVisualStyleBackColor = true;
			this.cbhQJ.CheckedChanged += new System.EventHandler(this.AnyCheckChanged);
			// 
			// cbh43s
			// 
			this.cbh43s.AutoSize = true;
			this.cbh43s.Checked = true;
			this.cbh43s.CheckState = System.Windows.Forms.CheckState.Checked;
			this.cbh43s.Location = new System.Drawing.Point(564, 91);
			this.cbh43s.Name = "cbh43s";
			this.cbh43s.Size = new System.Drawing.Size(43, 17);
			this.cbh43s.TabIndex = 90;
			this.cbh43s.Text = "43s";
			this.cbh43s.UseVisualStyleBackColor = true;
			this.cbh43s.CheckedChanged += new System.EventHandler(this.AnyCheckChanged);
			// 
			// cbhKJ
			// 
			this.cbhKJ.AutoSize = true;
			this.cbhKJ.Checked = true;
			this.cbhKJ.CheckState = System.Windows.Forms.CheckState.Checked;
			this.cbhKJ.Location = new System.Drawing.Point(63, 293);
			this.cbhKJ.Name = "cbhKJ";
			this.cbhKJ.Size = new System.Drawing.Size(38, 17);
			this.cbhKJ.TabIndex = 89;
			this.cbhKJ.Text = "KJ";
			this.cbhKJ.UseVisualStyleBackColor = true;
			this.cbhKJ.CheckedChanged += new System.EventHandler(this.AnyCheckChanged);
			// 
			// cbhK7s
			// 
			this.cbhK7s.AutoSize = true;
			this.cbhK7s.Checked = true;
			this.cbhK7s.CheckState = System.Windows.Forms.CheckState.Checked;
			this.cbhK7s.Location = new System.Drawing.Point(120, 179);
			this.cbhK7s.Name = "cbhK7s";
			this.cbhK7s.Size = new System.Drawing.Size(44, 17);
			this.cbhK7s.TabIndex = 88;
			this.cbhK7s.Text = "K7s";
			this.cbhK7s.UseVisualStyleBackColor = true;
			this.cbhK7s.CheckedChanged += new System.EventHandler(this.AnyCheckChanged);
			// 
			// cbhAJ
			// 
			this.cbhAJ.AutoSize = true;
			this.cbhAJ.Checked = true;
			this.cbhAJ.CheckState = System.Windows.Forms.CheckState.Checked;
			this.cbhAJ.Location = new System.Drawing.Point(120, 270);
			this.cbhAJ.Name = "cbhAJ";
			this.cbhAJ.Size = new System.Drawing.Size(38, 17);
			this.cbhAJ.TabIndex = 87;
			this.cbhAJ.Text = "AJ";
			this.cbhAJ.UseVisualStyleBackColor = true;
			this.cbhAJ.CheckedChanged += new System.EventHandler(this.AnyCheckChanged);
			// 
			// cbh64s
			// 
			this.cbh64s.AutoSize = true;
			this.cbh64s.Checked = true;
			this.cbh64s.CheckState = System.Windows.Forms.CheckState.Checked;
			this.cbh64s.Location = new System.Drawing.Point(454, 113);
			this.cbh64s.Name = "cbh64s";
			this.cbh64s.Size = new System.Drawing.Size(43, 17);
			this.cbh64s.TabIndex = 86;
			this.cbh64s.Text = "64s";
			this.cbh64s.UseVisualStyleBackColor = true;
			this.cbh64s.CheckedChanged += new System.EventHandler(this.AnyCheckChanged);
			// 
			// cbh53s
			// 
			this.cbh53s.AutoSize = true;
			this.cbh53s.Checked = true;
			this.cbh53s.CheckState = System.Windows.Forms.CheckState.Checked;
			this.cbh53s.Location = new System.Drawing.Point(509, 113);
			this.cbh53s.Name = "cbh53s";
			this.cbh53s.Size = new System.Drawing.Size(43, 17);
			this.cbh53s.TabIndex = 85;
			this.cbh53s.Text = "53s";
			this.cbh53s.UseVisualStyleBackColor = true;
			this.cbh53s.CheckedChanged += new System.EventHandler(this.AnyCheckChanged);
			// 
			// cbhT7s
			// 
			this.cbhT7s.AutoSize = true;
			this.cbhT7s.Checked = true;
			this.cbhT7s.CheckState = System.Windows.Forms.CheckState.Checked;
			this.cbhT7s.Location = new System.Drawing.Point(232, 135);
			this.cbhT7s.Name = "cbhT7s";
			this.cbhT7s.Size = new System.Drawing.Size(44, 17);
			this.cbhT7s.TabIndex = 84;
			this.cbhT7s.Text = "T7s";
			this.cbhT7s.UseVisualStyleBackColor = true;
			this.cbhT7s.CheckedChanged += new System.EventHandler(this.AnyCheckChanged);
			// 
			// cbh75s
			// 
			this.cbh75s.AutoSize = true;
			this.cbh75s.Checked = true;
			this.cbh75s.CheckState = System.Windows.Forms.CheckState.Checked;
			this.cbh75s.Location = new System.Drawing.Point(399, 113);
			this.cbh75s.Name = "cbh75s";
			this.cbh75s.Size = new System.Drawing.Size(43, 17);
			this.cbh75s.TabIndex = 83;
			this.cbh75s.Text = "75s";
			this.cbh75s.UseVisualStyleBackColor = true;
			this.cbh75s.CheckedChanged += new System.EventHandler(this.AnyCheckChanged);
			// 
			// cbhA6s
			// 
			this.cbhA6s.AutoSize = true;
			this.cbhA6s.Checked = true;
			this.cbhA6s.CheckState = System.Windows.Forms.CheckState.Checked;
			this.cbhA6s.Location = new System.Drawing.Point(232, 157);
			this.cbhA6s.Name = "cbhA6s";
			this.cbhA6s.Size = new System.Drawing.Size(44, 17);
			this.cbhA6s.TabIndex = 82;
			this.cbhA6s.Text = "A6s";
			this.cbhA6s.UseVisualStyleBackColor = true;
			this.cbhA6s.CheckedChanged += new System.EventHandler(this.AnyCheckChanged);
			// 
			// cbhK8s
			// 
			this.cbhK8s.AutoSize = true;
			this.cbhK8s.Checked = true;
			this.cbhK8s.CheckState = System.Windows.Forms.CheckState.Checked;
			this.cbhK8s.Location = new System.Drawing.Point(63, 179);
			this.cbhK8s.Name = "cbhK8s";
			this.cbhK8s.Size = new System.Drawing.Size(44, 17);
			this.cbhK8s.TabIndex = 81;
			this.cbhK8s.Text = "K8s";
			this.cbhK8s.UseVisualStyleBackColor = true;
			this.cbhK8s.CheckedChanged += new System.EventHandler(this.AnyCheckChanged);
			// 
			// cbh86s
			// 
			this.cbh86s.AutoSize = true;
			this.cbh86s.Checked = true;
			this.cbh86s.CheckState = System.Windows.Forms.CheckState.Checked;
			this.cbh86s.Location = new System.Drawing.Point(344, 113);
			this.cbh86s.Name = "cbh86s";
			this.cbh86s.Size = new System.Drawing.Size(43, 17);
			this.cbh86s.TabIndex = 80;
			this.cbh86s.Text = "86s";
			this.cbh86s.UseVisualStyleBackColor = true;
			this.cbh86s.CheckedChanged += new System.EventHandler(this.AnyCheckChanged);
			// 
			// cbhQ8s
			// 
			this.cbhQ8s.AutoSize = true;
			this.cbhQ8s.Checked = true;
			this.cbhQ8s.CheckState = System.Windows.Forms.CheckState.Checked;
			this.cbhQ8s.Location = new System.Drawing.Point(6, 201);
			this.cbhQ8s.Name = "cbhQ8s";
			this.cbhQ8s.Size = new System.Drawing.Size(45, 17);
			this.cbhQ8s.TabIndex = 79;
			this.cbhQ8s.Text = "Q8s";
			this.cbhQ8s.UseVisualStyleBackColor = true;
			this.cbhQ8s.CheckedChanged += new System.EventHandler(this.AnyCheckChanged);
			// 
			// cbhKQ
			// 
			this.cbhKQ.AutoSize = true;
			this.cbhKQ.Checked = true;
			this.cbhKQ.CheckState = System.Windows.Forms.CheckState.Checked;
			this.cbhKQ.Location = new System.Drawing.Point(6, 293);
			this.cbhKQ.Name = "cbhKQ";
			this.cbhKQ.Size = new System.Drawing.Size(41, 17);
			this.cbhKQ.TabIndex = 78;
			this.cbhKQ.Text = "KQ";
			this.cbhKQ.UseVisualStyleBackColor = true;
			this.cbhKQ.CheckedChanged += new System.EventHandler(this.AnyCheckChanged);
			// 
			// cbhA2s
			// 
			this.cbhA2s.AutoSize = true;
			this.cbhA2s.Checked = true;
			this.cbhA2s.CheckState = System.Windows.Forms.CheckState.Checked;
			this.cbhA2s.Location = new System.Drawing.Point(454, 158);
			this.cbhA2s.Name = "cbhA2s";
			this.cbhA2s.Size = new System.Drawing.Size(44, 17);
			this.cbhA2s.TabIndex = 77;
			this.cbhA2s.Text = "A2s";
			this.cbhA2s.UseVisualStyleBackColor = true;
			this.cbhA2s.CheckedChanged += new System.EventHandler(this.AnyCheckChanged);
			// 
			// cbhA7s
			// 
			this.cbhA7s.AutoSize = true;
			this.cbhA7s.Checked = true;
			this.cbhA7s.CheckState = System.Windows.Forms.CheckState.Checked;
			this.cbhA7s.Location = new System.Drawing.Point(179, 157);
			this.cbhA7s.Name = "cbhA7s";
			this.cbhA7s.Size = new System.Drawing.Size(44, 17);
			this.cbhA7s.TabIndex = 76;
			this.cbhA7s.Text = "A7s";
			this.cbhA7s.UseVisualStyleBackColor = true;
			this.cbhA7s.CheckedChanged += new System.EventHandler(this.AnyCheckChanged);
			// 
			// cbh97s
			// 
			this.cbh97s.AutoSize = true;
			this.cbh97s.Checked = true;
			this.cbh97s.CheckState = System.Windows.Forms.CheckState.Checked;
			this.cbh97s.Location = new System.Drawing.Point(289, 113);
			this.cbh97s.Name = "cbh97s";
			this.cbh97s.Size = new System.Drawing.Size(43, 17);
			this.cbh97s.TabIndex = 75;
			this.cbh97s.Text = "97s";
			this.cbh97s.UseVisualStyleBackColor = true;
			this.cbh97s.CheckedChanged += new System.EventHandler(this.AnyCheckChanged);
			// 
			// cbh76s
			// 
			this.cbh76s.AutoSize = true;
			this.cbh76s.Checked = true;
			this.cbh76s.CheckState = System.Windows.Forms.CheckState.Checked;
			this.cbh76s.Location = new System.Drawing.Point(399, 91);
			this.cbh76s.Name = "cbh76s";
			this.cbh76s.Size = new System.Drawing.Size(43, 17);
			this.cbh76s.TabIndex = 74;
			this.cbh76s.Text = "76s";
			this.cbh76s.UseVisualStyleBackColor = true;
			this.cbh76s.CheckedChanged += new System.EventHandler(this.AnyCheckChanged);
			// 
			// cbhA3s
			// 
			this.cbhA3s.AutoSize = true;
			this.cbhA3s.Checked = true;
			this.cbhA3s.CheckState = System.Windows.Forms.CheckState.Checked;
			this.cbhA3s.Location = new System.Drawing.Point(399, 157);
			this.cbhA3s.Name = "cbhA3s";
			this.cbhA3s.Size = new System.Drawing.Size(44, 17);
			this.cbhA3s.TabIndex = 73;
			this.cbhA3s.Text = "A3s";
			this.cbhA3s.UseVisualStyleBackColor = true;
			this.cbhA3s.CheckedChanged += new System.EventHandler(this.AnyCheckChanged);
			// 
			// cbhJ8s
			// 
			this.cbhJ8s.AutoSize = true;
			this.cbhJ8s.Checked = true;
			this.cbhJ8s.CheckState = System.Windows.Forms.CheckState.Checked;
			this.cbhJ8s.Location = new System.Drawing.Point(179, 135);
			this.cbhJ8s.Name = "cbhJ8s";
			this.cbhJ8s.Size = new System.Drawing.Size(42, 17);
			this.cbhJ8s.TabIndex = 72;
			this.cbhJ8s.Text = "J8s";
			this.cbhJ8s.UseVisualStyleBackColor = true;
			this.cbhJ8s.CheckedChanged += new System.EventHandler(this.AnyCheckChanged);
			// 
			// cbhA4s
			// 
			this.cbhA4s.AutoSize = true;
			this.cbhA4s.Checked = true;
			this.cbhA4s.CheckState = System.Windows.Forms.CheckState.Checked;
			this.cbhA4s.Location = new System.Drawing.Point(344, 157);
			this.cbhA4s.Name = "cbhA4s";
			this.cbhA4s.Size = new System.Drawing.Size(44, 17);
			this.cbhA4s.TabIndex = 71;
			this.cbhA4s.Text = "A4s";
			this.cbhA4s.UseVisualStyleBackColor = true;
			this.cbhA4s.CheckedChanged += new System.EventHandler(this.AnyCheckChanged);
			// 
			// cbhAQ
			// 
			this.cbhAQ.AutoSize = true;
			this.cbhAQ.Checked = true;
			this.cbhAQ.CheckState = System.Windows.Forms.CheckState.Checked;
			this.cbhAQ.Location = new System.Drawing.Point(63, 270);
			this.cbhAQ.Name = "cbhAQ";
			this.cbhAQ.Size = new System.Drawing.Size(41, 17);
			this.cbhAQ.TabIndex = 70;
			this.cbhAQ.Text = "AQ";
			this.cbhAQ.UseVisualStyleBackColor = true;
			this.cbhAQ.CheckedChanged += new System.EventHandler(this.AnyCheckChanged);
			// 
			// cbh22
			// 
			this.cbh22.AutoSize = true;
			this.cbh22.Checked = true;
			this.cbh22.CheckState = System.Windows.Forms.CheckState.Checked;
			this.cbh22.Location = new System.Drawing.Point(674, 69);
			this.cbh22.Name = "cbh22";
			this.cbh22.Size = new System.Drawing.Size(38, 17);
			this.cbh22.TabIndex = 69;
			this.cbh22.Text = "22";
			this.cbh22.UseVisualStyleBackColor = true;
			this.cbh22.CheckedChanged += new System.EventHandler(this.AnyCheckChanged);
			// 
			// cbh33
			// 
			this.cbh33.AutoSize = true;
			this.cbh33.Checked = true;
			this.cbh33.CheckState = System.Windows.Forms.CheckState.Checked;
			this.cbh33.Location = new System.Drawing.Point(619, 69);
			this.cbh33.Name = "cbh33";
			this.cbh33.Size = new System.Drawing.Size(38, 17);
			this.cbh33.TabIndex = 68;
			this.cbh33.Text = "33";
			this.cbh33.UseVisualStyleBackColor = true;
			this.cbh33.CheckedChanged += new System.EventHandler(this.AnyCheckChanged);
			// 
			// cbh65s
			// 
			this.cbh65s.AutoSize = true;
			this.cbh65s.Checked = true;
			this.cbh65s.CheckState = System.Windows.Forms.CheckState.Checked;
			this.cbh65s.Location = new System.Drawing.Point(454, 91);
			this.cbh65s.Name = "cbh65s";
			this.cbh65s.Size = new System.Drawing.Size(43, 17);
			this.cbh65s.TabIndex = 67;
			this.cbh65s.Text = "65s";
			this.cbh65s.UseVisualStyleBackColor = true;
			this.cbh65s.CheckedChanged += new System.EventHandler(this.AnyCheckChanged);
			// 
			// cbh87s
			// 
			this.cbh87s.AutoSize = true;
			this.cbh87s.Checked = true;
			this.cbh87s.CheckState = System.Windows.Forms.CheckState.Checked;
			this.cbh87s.Location = new System.Drawing.Point(344, 91);
			this.cbh87s.Name = "cbh87s";
			this.cbh87s.Size = new System.Drawing.Size(43, 17);
			this.cbh87s.TabIndex = 66;
			this.cbh87s.Text = "87s";
			this.cbh87s.UseVisualStyleBackColor = true;
			this.cbh87s.CheckedChanged += new System.EventHandler(this.AnyCheckChanged);
			// 
			// cbhA8s
			// 
			this.cbhA8s.AutoSize = true;
			this.cbhA8s.Checked = true;
			this.cbhA8s.CheckState = System.Windows.Forms.CheckState.Checked;
			this.cbhA8s.Location = new System.Drawing.Point(120, 157);
			this.cbhA8s.Name = "cbhA8s";
			this.cbhA8s.Size = new System.Drawing.Size(44, 17);
			this.cbhA8s.TabIndex = 65;
			this.cbhA8s.Text = "A8s";
			this.cbhA8s.UseVisualStyleBackColor = true;
			this.cbhA8s.CheckedChanged += new System.EventHandler(this.AnyCheckChanged);
			// 
			// cbh44
			// 
			this.cbh44.AutoSize = true;
			this.cbh44.Checked = true;
			this.cbh44.CheckState = System.Windows.Forms.CheckState.Checked;
			this.cbh44.Location = new System.Drawing.Point(564, 69);
			this.cbh44.Name = "cbh44";
			this.cbh44.Size = new System.Drawing.Size(38, 17);
			this.cbh44.TabIndex = 64;
			this.cbh44.Text = "44";
			this.cbh44.UseVisualStyleBackColor = true;
			this.cbh44.CheckedChanged += new System.EventHandler(this.AnyCheckChanged);
			// 
			// cbh54s
			// 
			this.cbh54s.AutoSize = true;
			this.cbh54s.Checked = true;
			this.cbh54s.CheckState = System.Windows.Forms.CheckState.Checked;
			this.cbh54s.Location = new System.Drawing.Point(509, 91);
			this.cbh54s.Name = "cbh54s";
			this.cbh54s.Size = new System.Drawing.Size(43, 17);
			this.cbh54s.TabIndex = 63;
			this.cbh54s.Text = "54s";
			this.cbh54s.UseVisualStyleBackColor = true;
			this.cbh54s.CheckedChanged += new System.EventHandler(this.AnyCheckChanged);
			// 
			// cbhA5s
			// 
			this.cbhA5s.AutoSize = true;
			this.cbhA5s.Checked = true;
			this.cbhA5s.CheckState = System.Windows.Forms.CheckState.Checked;
			this.cbhA5s.Location = new System.Drawing.Point(289, 157);
			this.cbhA5s.Name = "cbhA5s";
			this.cbhA5s.Size = new System.Drawing.Size(44, 17);
			this.cbhA5s.TabIndex = 62;
			this.cbhA5s.Text = "A5s";
			this.cbhA5s.UseVisualStyleBackColor = true;
			this.cbhA5s.CheckedChanged += new System.EventHandler(this.AnyCheckChanged);
			// 
			// cbh55
			// 
			this.cbh55.AutoSize = true;
			this.cbh55.Checked = true;
			this.cbh55.CheckState = System.Windows.Forms.CheckState.Checked;
			this.cbh55.Location = new System.Drawing.Point(509, 69);
			this.cbh55.Name = "cbh55";
			this.cbh55.Size = new System.Drawing.Size(38, 17);
			this.cbh55.TabIndex = 61;
			this.cbh55.Text = "55";
			this.cbh55.UseVisualStyleBackColor = true;
			this.cbh55.CheckedChanged += new System.EventHandler(this.AnyCheckChanged);
			// 
			// cbhT8s
			// 
			this.cbhT8s.AutoSize = true;
			this.cbhT8s.Checked = true;
			this.cbhT8s.CheckState = System.Windows.Forms.CheckState.Checked;
			this.cbhT8s.Location = new System.Drawing.Point(232, 113);
			this.cbhT8s.Name = "cbhT8s";
			this.cbhT8s.Size = new System.Drawing.Size(44, 17);
			this.cbhT8s.TabIndex = 60;
			this.cbhT8s.Text = "T8s";
			this.cbhT8s.UseVisualStyleBackColor = true;
			this.cbhT8s.CheckedChanged += new System.EventHandler(this.AnyCheckChanged);
			// 
			// cbhK9s
			// 
			this.cbhK9s.AutoSize = true;
			this.cbhK9s.Checked = true;
			this.cbhK9s.CheckState = System.Windows.Forms.CheckState.Checked;
			this.cbhK9s.Location = new System.Drawing.Point(6, 179);
			this.cbhK9s.Name = "cbhK9s";
			this.cbhK9s.Size = new System.Drawing.Size(44, 17);
			this.cbhK9s.TabIndex = 59;
			this.cbhK9s.Text = "K9s";
			this.cbhK9s.UseVisualStyleBackColor = true;
			this.cbhK9s.CheckedChanged += new System.EventHandler(this.AnyCheckChanged);
			// 
			// cbh66
			// 
			this.cbh66.AutoSize = true;
			this.cbh66.Checked = true;
			this.cbh66.CheckState = System.Windows.Forms.CheckState.Checked;
			this.cbh66.Location = new System.Drawing.Point(454, 69);
			this.cbh66.Name = "cbh66";
			this.cbh66.Size = new System.Drawing.Size(38, 17);
			this.cbh66.TabIndex = 58;
			this.cbh66.Text = "66";
			this.cbh66.UseVisualStyleBackColor = true;
			this.cbh66.CheckedChanged += new System.EventHandler(this.AnyCheckChanged);
			// 
			// cbhA9s
			// 
			this.cbhA9s.AutoSize = true;
			this.cbhA9s.Checked = true;
			this.cbhA9s.CheckState = System.Windows.Forms.CheckState.Checked;
			this.cbhA9s.Location = new System.Drawing.Point(63, 157);
			this.cbhA9s.Name = "cbhA9s";
			this.cbhA9s.Size = new System.Drawing.Size(44, 17);
			this.cbhA9s.TabIndex = 57;
			this.cbhA9s.Text = "A9s";
			this.cbhA9s.UseVisualStyleBackColor = true;
			this.cbhA9s.CheckedChanged += new System.EventHandler(this.AnyCheckChanged);
			// 
			// cbhQ9s
			// 
			this.cbhQ9s.AutoSize = true;
			this.cbhQ9s.Checked = true;
			this.cbhQ9s.CheckState = System.Windows.Forms.CheckState.Checked;
			this.cbhQ9s.Location = new System.Drawing.Point(120, 135);
			this.cbhQ9s.Name = "cbhQ9s";
			this.cbhQ9s.Size = new System.Drawing.Size(45, 17);
			this.cbhQ9s.TabIndex = 56;
			this.cbhQ9s.Text = "Q9s";
			this.cbhQ9s.UseVisualStyleBackColor = true;
			this.cbhQ9s.CheckedChanged += new System.EventHandler(this.AnyCheckChanged);
			// 
			// cbh98s
			// 
			this.cbh98s.AutoSize = true;
			this.cbh98s.Checked = true;
			this.cbh98s.CheckState = System.Windows.Forms.CheckState.Checked;
			this.cbh98s.Location = new System.Drawing.Point(289, 91);
			this.cbh98s.Name = "cbh98s";
			this.cbh98s.Size = new System.Drawing.Size(43, 17);
			this.cbh98s.TabIndex = 55;
			this.cbh98s.Text = "98s";
			this.cbh98s.UseVisualStyleBackColor = true;
			this.cbh98s.CheckedChanged += new System.EventHandler(this.AnyCheckChanged);
			// 
			// cbh77
			// 
			this.cbh77.AutoSize = true;
			this.cbh77.Checked = true;
			this.cbh77.CheckState = System.Windows.Forms.CheckState.Checked;
			this.cbh77.Location = new System.Drawing.Point(399, 69);
			this.cbh77.Name = "cbh77";
			this.cbh77.Size = new System.Drawing.Size(38, 17);
			this.cbh77.TabIndex = 54;
			this.cbh77.Text = "77";
			this.cbh77.UseVisualStyleBackColor = true;
			this.cbh77.CheckedChanged += new System.EventHandler(this.AnyCheckChanged);
			// 
			// cbhJ9s
			// 
			this.cbhJ9s.AutoSize = true;
			this.cbhJ9s.Checked = true;
			this.cbhJ9s.CheckState = System.Windows.Forms.CheckState.Checked;
			this.cbhJ9s.Location = new System.Drawing.Point(179, 113);
			this.cbhJ9s.Name = "cbhJ9s";
			this.cbhJ9s.Size = new System.Drawing.Size(42, 17);
			this.cbhJ9s.TabIndex = 53;
			this.cbhJ9s.Text = "J9s";
			this.cbhJ9s.UseVisualStyleBackColor = true;
			this.cbhJ9s.CheckedChanged += new System.EventHandler(this.AnyCheckChanged);
			// 
			// cbhT9s
			// 
			this.cbhT9s.AutoSize = true;
			this.cbhT9s.Checked = true;
			this.cbhT9s.CheckState = System.Windows.Forms.CheckState.Checked;
			this.cbhT9s.Location = new System.Drawing.Point(232, 91);
			this.cbhT9s.Name = "cbhT9s";
			this.cbhT9s.Size = new System.Drawing.Size(44, 17);
			this.cbhT9s.TabIndex = 52;
			this.cbhT9s.Text = "T9s";
			this.cbhT9s.UseVisualStyleBackColor = true;
			this.cbhT9s.CheckedChanged += new System.EventHandler(this.AnyCheckChanged);
			// 
			// cbh88
			// 
			this.cbh88.AutoSize = true;
			this.cbh88.Checked = true;
			this.cbh88.CheckState = System.Windows.Forms.CheckState.Checked;
			this.cbh88.Location = new System.Drawing.Point(344, 69);
			this.cbh88.Name = "cbh88";
			this.cbh88.Size = new System.Drawing.Size(38, 17);
			this.cbh88.TabIndex = 51;
			this.cbh88.Text = "88";
			this.cbh88.UseVisualStyleBackColor = true;
			this.cbh88.CheckedChanged += new System.EventHandler(this.AnyCheckChanged);
			// 
			// cbhKTs
			// 
			this.cbhKTs.AutoSize = true;
			this.cbhKTs.Checked = true;
			this.cbhKTs.CheckState = System.Windows.Forms.CheckState.Checked;
			this.cbhKTs.Location = new System.Drawing.Point(63, 135);
			this.cbhKTs.Name = "cbhKTs";
			this.cbhKTs.Size = new System.Drawing.Size(45, 17);
			this.cbhKTs.TabIndex = 50;
			this.cbhKTs.Text = "KTs";
			this.cbhKTs.UseVisualStyleBackColor = true;
			this.cbhKTs.CheckedChanged += new System.EventHandler(this.AnyCheckChanged);
			// 
			// cbhATs
			// 
			this.cbhATs.AutoSize = true;
			this.cbhATs.Checked = true;
			this.cbhATs.CheckState = System.Windows.Forms.CheckState.Checked;
			this.cbhATs.Location = new System.Drawing.Point(6, 157);
			this.cbhATs.Name = "cbhATs";
			this.cbhATs.Size = new System.Drawing.Size(45, 17);
			this.cbhATs.TabIndex = 49;
			this.cbhATs.Text = "ATs";
			this.cbhATs.UseVisualStyleBackColor = true;
			this.cbhATs.CheckedChanged += new System.EventHandler(this.AnyCheckChanged);
			// 
			// cbhQTs
			// 
			this.cbhQTs.AutoSize = true;
			this.cbhQTs.Checked = true;
			this.cbhQTs.CheckState = System.Windows.Forms.CheckState.Checked;
			this.cbhQTs.Location = new System.Drawing.Point(120, 113);
			this.cbhQTs.Name = "cbhQTs";
			this.cbhQTs.Size = new System.Drawing.Size(46, 17);
			this.cbhQTs.TabIndex = 48;
			this.cbhQTs.Text = "QTs";
			this.cbhQTs.UseVisualStyleBackColor = true;
			this.cbhQTs.CheckedChanged += new System.EventHandler(this.AnyCheckChanged);
			// 
			// cbh99
			// 
			this.cbh99.AutoSize = true;
			this.cbh99.Checked = true;
			this.cbh99.CheckState = System.Windows.Forms.CheckState.Checked;
			this.cbh99.Location = new System.Drawing.Point(289, 69);
			this.cbh99.Name = "cbh99";
			this.cbh99.Size = new System.Drawing.Size(38, 17);
			this.cbh99.TabIndex = 47;
			this.cbh99.Text = "99";
			this.cbh99.UseVisualStyleBackColor = true;
			this.cbh99.CheckedChanged += new System.EventHandler(this.AnyCheckChanged);
			// 
			// cbhQJs
			// 
			this.cbhQJs.AutoSize = true;
			this.cbhQJs.Checked = true;
			this.cbhQJs.CheckState = System.Windows.Forms.CheckState.Checked;
			this.cbhQJs.Location = new System.Drawing.Point(120, 91);
			this.cbhQJs.Name = "cbhQJs";
			this.cbhQJs.Size = new System.Drawing.Size(44, 17);
			this.cbhQJs.TabIndex = 46;
			this.cbhQJs.Text = "QJs";
			this.cbhQJs.UseVisualStyleBackColor = true;
			this.cbhQJs.CheckedChanged += new System.EventHandler(this.AnyCheckChanged);
			// 
			// cbhJTs
			// 
			this.cbhJTs.AutoSize = true;
			this.cbhJTs.Checked = true;
			this.cbhJTs.CheckState = System.Windows.Forms.CheckState.Checked;
			this.cbhJTs.Location = new System.Drawing.Point(179, 91);
			this.cbhJTs.Name = "cbhJTs";
			this.cbhJTs.Size = new System.Drawing.Size(43, 17);
			this.cbhJTs.TabIndex = 45;
			this.cbhJTs.Text = "JTs";
			this.cbhJTs.UseVisualStyleBackColor = true;
			this.cbhJTs.CheckedChanged += new System.EventHandler(this.AnyCheckChanged);
			// 
			// cbhKJs
			// 
			this.cbhKJs.AutoSize = true;
			this.cbhKJs.Checked = true;
			this.cbhKJs.CheckState = System.Windows.Forms.CheckState.Checked;
			this.cbhKJs.Location = new System.Drawing.Point(63, 113);
			this.cbhKJs.Name = "cbhKJs";
			this.cbhKJs.Size = new System.Drawing.Size(43, 17);
			this.cbhKJs.TabIndex = 44;
			this.cbhKJs.Text = "KJs";
			this.cbhKJs.UseVisualStyleBackColor = true;
			this.cbhKJs.CheckedChanged += new System.EventHandler(this.AnyCheckChanged);
			// 
			// cbhAJs
			// 
			this.cbhAJs.AutoSize = true;
			this.cbhAJs.Checked = true;
			this.cbhAJs.CheckState = System.Windows.Forms.CheckState.Checked;
			this.cbhAJs.Location = new System.Drawing.Point(6, 135);
			this.cbhAJs.Name = "cbhAJs";
			this.cbhAJs.Size = new System.Drawing.Size(43, 17);
			this.cbhAJs.TabIndex = 43;
			this.cbhAJs.Text = "AJs";
			this.cbhAJs.UseVisualStyleBackColor = true;
			this.cbhAJs.CheckedChanged += new System.EventHandler(this.AnyCheckChanged);
			// 
			// cbhTT
			// 
			this.cbhTT.AutoSize = true;
			this.cbhTT.Checked = true;
			this.cbhTT.CheckState = System.Windows.Forms.CheckState.Checked;
			this.cbhTT.Location = new System.Drawing.Point(232, 69);
			this.cbhTT.Name = "cbhTT";
			this.cbhTT.Size = new System.Drawing.Size(40, 17);
			this.cbhTT.TabIndex = 42;
			this.cbhTT.Text = "TT";
			this.cbhTT.UseVisualStyleBackColor = true;
			this.cbhTT.CheckedChanged += new System.EventHandler(this.AnyCheckChanged);
			// 
			// cbhKQs
			// 
			this.cbhKQs.AutoSize = true;
			this.cbhKQs.Checked = true;
			this.cbhKQs.CheckState = System.Windows.Forms.CheckState.Checked;
			this.cbhKQs.Location = new System.Drawing.Point(63, 91);
			this.cbhKQs.Name = "cbhKQs";
			this.cbhKQs.Size = new System.Drawing.Size(46, 17);
			this.cbhKQs.TabIndex = 41;
			this.cbhKQs.Text = "KQs";
			this.cbhKQs.UseVisualStyleBackColor = true;
			this.cbhKQs.CheckedChanged += new System.EventHandler(this.AnyCheckChanged);
			// 
			// cbhAQs
			// 
			this.cbhAQs.AutoSize = true;
			this.cbhAQs.Checked = true;
			this.cbhAQs.CheckState = System.Windows.Forms.CheckState.Checked;
			this.cbhAQs.Location = new System.Drawing.Point(6, 113);
			this.cbhAQs.Name = "cbhAQs";
			this.cbhAQs.Size = new System.Drawing.Size(46, 17);
			this.cbhAQs.TabIndex = 40;
			this.cbhAQs.Text = "AQs";
			this.cbhAQs.UseVisualStyleBackColor = true;
			this.cbhAQs.CheckedChanged += new System.EventHandler(this.AnyCheckChanged);
			// 
			// cbhAK
			// 
			this.cbhAK.AutoSize = true;
			this.cbhAK.Checked = true;
			this.cbhAK.CheckState = System.Windows.Forms.CheckState.Checked;
			this.cbhAK.Location = new System.Drawing.Point(6, 270);
			this.cbhAK.Name = "cbhAK";
			this.cbhAK.Size = new System.Drawing.Size(40, 17);
			this.cbhAK.TabIndex = 39;
			this.cbhAK.Text = "AK";
			this.cbhAK.UseVisualStyleBackColor = true;
			this.cbhAK.CheckedChanged += new System.EventHandler(this.AnyCheckChanged);
			// 
			// cbhAKs
			// 
			this.cbhAKs.AutoSize = true;
			this.cbhAKs.Checked = true;
			this.cbhAKs.CheckState = System.Windows.Forms.CheckState.Checked;
			this.cbhAKs.Location = new System.Drawing.Point(6, 91);
			this.cbhAKs.Name = "cbhAKs";
			this.cbhAKs.Size = new System.Drawing.Size(45, 17);
			this.cbhAKs.TabIndex = 38;
			this.cbhAKs.Text = "AKs";
			this.cbhAKs.UseVisualStyleBackColor = true;
			this.cbhAKs.CheckedChanged += new System.EventHandler(this.AnyCheckChanged);
			// 
			// cbhJJ
			// 
			this.cbhJJ.AutoSize = true;
			this.cbhJJ.Checked = true;
			this.cbhJJ.CheckState = System.Windows.Forms.CheckState.Checked;
			this.cbhJJ.Location = new System.Drawing.Point(179, 69);
			this.cbhJJ.Name = "cbhJJ";
			this.cbhJJ.Size = new System.Drawing.Size(36, 17);
			this.cbhJJ.TabIndex = 37;
			this.cbhJJ.Text = "JJ";
			this.cbhJJ.UseVisualStyleBackColor = true;
			this.cbhJJ.CheckedChanged += new System.EventHandler(this.AnyCheckChanged);
			// 
			// cbhQQ
			// 
			this.cbhQQ.AutoSize = true;
			this.cbhQQ.Checked = true;
			this.cbhQQ.CheckState = System.Windows.Forms.CheckState.Checked;
			this.cbhQQ.Location = new System.Drawing.Point(120, 69);
			this.cbhQQ.Name = "cbhQQ";
			this.cbhQQ.Size = new System.Drawing.Size(42, 17);
			this.cbhQQ.TabIndex = 36;
			this.cbhQQ.Text = "QQ";
			this.cbhQQ.UseVisualStyleBackColor = true;
			this.cbhQQ.CheckedChanged += new System.EventHandler(this.AnyCheckChanged);
			// 
			// cbhKK
			// 
			this.cbhKK.AutoSize = true;
			this.cbhKK.Checked = true;
			this.cbhKK.CheckState = System.Windows.Forms.CheckState.Checked;
			this.cbhKK.Location = new System.Drawing.Point(63, 69);
			this.cbhKK.Name = "cbhKK";
			this.cbhKK.Size = new System.Drawing.Size(40, 17);
			this.cbhKK.TabIndex = 35;
			this.cbhKK.Text = "KK";
			this.cbhKK.UseVisualStyleBackColor = true;
			this.cbhKK.CheckedChanged += new System.EventHandler(this.AnyCheckChanged);
			// 
			// cbhAA
			// 
			this.cbhAA.AutoSize = true;
			this.cbhAA.Checked = true;
			this.cbhAA.CheckState = System.Windows.Forms.CheckState.Checked;
			this.cbhAA.Location = new System.Drawing.Point(6, 69);
			this.cbhAA.Name = "cbhAA";
			this.cbhAA.Size = new System.Drawing.Size(40, 17);
			this.cbhAA.TabIndex = 34;
			this.cbhAA.Text = "AA";
			this.cbhAA.UseVisualStyleBackColor = true;
			this.cbhAA.CheckedChanged += new System.EventHandler(this.AnyCheckChanged);
			// 
			// tpPreviousActions
			// 
			this.tpPreviousActions.Controls.Add(this.txtPreviousMaximumOpenRaise);
			this.tpPreviousActions.Controls.Add(this.txtPreviousMinimumOpenRaise);
			this.tpPreviousActions.Controls.Add(this.label51);
			this.tpPreviousActions.Controls.Add(this.label50);
			this.tpPreviousActions.Controls.Add(this.label49);
			this.tpPreviousActions.Controls.Add(this.pictureBox59);
			this.tpPreviousActions.Controls.Add(this.cbPreviousFoldedToPlayer);
			this.tpPreviousActions.Controls.Add(this.pictureBox51);
			this.tpPreviousActions.Controls.Add(this.cbPreviousPreflopHero);
			this.tpPreviousActions.Controls.Add(this.gbPreviousStackSize);
			this.tpPreviousActions.Controls.Add(this.gbActions);
			this.tpPreviousActions.Controls.Add(this.gbColorReads);
			this.tpPreviousActions.Controls.Add(this.btnSaveNewPreviousAction);
			this.tpPreviousActions.Controls.Add(this.btnSavePreviousAction);
			this.tpPreviousActions.Controls.Add(this.gbPreviousPosition);
			this.tpPreviousActions.Controls.Add(this.gbPreviousPreflopAction);
			this.tpPreviousActions.Location = new System.Drawing.Point(4, 22);
			this.tpPreviousActions.Name = "tpPreviousActions";
			this.tpPreviousActions.Size = new System.Drawing.Size(723, 591);
			this.tpPreviousActions.TabIndex = 3;
			this.tpPreviousActions.Text = "Previous Actions";
			this.tpPreviousActions.UseVisualStyleBackColor = true;
			this.tpPreviousActions.Click += new System.EventHandler(this.tpPreviousActions_Click);
			// 
			// txtPreviousMaximumOpenRaise
			// 
			this.txtPreviousMaximumOpenRaise.Location = new System.Drawing.Point(184, 323);
			this.txtPreviousMaximumOpenRaise.Name = "txtPreviousMaximumOpenRaise";
			this.txtPreviousMaximumOpenRaise.Size = new System.Drawing.Size(54, 20);
			this.txtPreviousMaximumOpenRaise.TabIndex = 41;
			this.txtPreviousMaximumOpenRaise.Text = "0";
			// 
			// txtPreviousMinimumOpenRaise
			// 
			this.txtPreviousMinimumOpenRaise.Location = new System.Drawing.Point(68, 323);
			this.txtPreviousMinimumOpenRaise.Name = "txtPreviousMinimumOpenRaise";
			this.txtPreviousMinimumOpenRaise.Size = new System.Drawing.Size(54, 20);
			this.txtPreviousMinimumOpenRaise.TabIndex = 40;
			this.txtPreviousMinimumOpenRaise.Text = "0";
			// 
			// label51
			// 
			this.label51.AutoSize = true;
			this.label51.Location = new System.Drawing.Point(127, 326);
			this.label51.Name = "label51";
			this.label51.Size = new System.Drawing.Size(51, 13);
			this.label51.TabIndex = 39;
			this.label51.Text = "Maximum";
			// 
			// label50
			// 
			this.label50.AutoSize = true;
			this.label50.Location = new System.Drawing.Point(14, 326);
			this.label50.Name = "label50";
			this.label50.Size = new System.Drawing.Size(48, 13);
			this.label50.TabIndex = 38;
			this.label50.Text = "Minimum";
			// 
			// label49
			// 
			this.label49.AutoSize = true;
			this.label49.Location = new System.Drawing.Point(57, 302);
			this.label49.Name = "label49";
			this.label49.Size = new System.Drawing.Size(165, 13);
			this.label49.TabIndex = 37;
			this.label49.Text = "Manual Open Raise (in big blinds)";
			// 
			// pictureBox59
			// 
			this.pictureBox59.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox59.Image")));
			this.pictureBox59.Location = new System.Drawing.Point(638, 167);
			this.pictureBox59.Name = "pictureBox59";
			this.pictureBox59.Size = new System.Drawing.Size(19, 16);
			this.pictureBox59.TabIndex = 36;
			this.pictureBox59.TabStop = false;
			this.toolTip1.SetToolTip(this.pictureBox59, "This means that prior to this action occurring, all\r\nplayers after the blinds had to fold.  No limps or \r\nraises");
			// 
			// cbPreviousFoldedToPlayer
			// 
			this.cbPreviousFoldedToPlayer.AutoSize = true;
			this.cbPreviousFoldedToPlayer.Location = new System.Drawing.Point(421, 166);
			this.cbPreviousFoldedToPlayer.Name = "cbPreviousFoldedToPlayer";
			this.cbPreviousFoldedToPlayer.Size = new System.Drawing.Size(197, 17);
			this.cbPreviousFoldedToPlayer.TabIndex = 35;
			this.cbPreviousFoldedToPlayer.Text = "Action had to be folded to the player";
			this.cbPreviousFoldedToPlayer.UseVisualStyleBackColor = true;
			// 
			// pictureBox51
			// 
			this.pictureBox51.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox51.Image")));
			this.pictureBox51.Location = new System.Drawing.Point(638, 143);
			this.pictureBox51.Name = "pictureBox51";
			this.pictureBox51.Size = new System.Drawing.Size(19, 16);
			this.pictureBox51.TabIndex = 34;
			this.pictureBox51.TabStop = false;
			this.toolTip1.SetToolTip(this.pictureBox51, "The HERO is the player to whom cards were dealt face\r\nup at the beginning of the hand");
			// 
			// cbPreviousPreflopHero
			// 
			this.cbPreviousPreflopHero.AutoSize = true;
			this.cbPreviousPreflopHero.Location = new System.Drawing.Point(421, 143);
			this.cbPreviousPreflopHero.Name = "cbPreviousPreflopHero";
			this.cbPreviousPreflopHero.Size = new System.Drawing.Size(220, 17);
			this.cbPreviousPreflopHero.TabIndex = 15;
			this.cbPreviousPreflopHero.Text = "Action had to be performed by the HERO";
			this.cbPreviousPreflopHero.UseVisualStyleBackColor = true;
			// 
			// gbPreviousStackSize
			// 
			this.gbPreviousStackSize.Controls.Add(this.cbPreviousMidStack);
			this.gbPreviousStackSize.Controls.Add(this.cbPreviousDeepStack);
			this.gbPreviousStackSize.Controls.Add(this.cbPreviousShorter);
			this.gbPreviousStackSize.Controls.Add(this.cbPreviousFullStack);
			this.gbPreviousStackSize.Controls.Add(this.cbPreviousMediumStack);
			this.gbPreviousStackSize.Controls.Add(this.cbPreviousShortStack);
			this.gbPreviousStackSize.Controls.Add(this.cbPreviousVeryShort);
			this.gbPreviousStackSize.Controls.Add(this.cbPreviousTiny);
			this.gbPreviousStackSize.Controls.Add(this.cbPreviousMicro);
			this.gbPreviousStackSize.Location = new System.Drawing.Point(421, 21);
			this.gbPreviousStackSize.Name = "gbPreviousStackSize";
			this.gbPreviousStackSize.Size = new System.Drawing.Size(279, 116);
			this.gbPreviousStackSize.TabIndex = 14;
			this.gbPreviousStackSize.TabStop = false;
			this.gbPreviousStackSize.Text = "Stack Size in Big Blinds";
			// 
			// cbPreviousMidStack
			// 
			this.cbPreviousMidStack.AutoSize = true;
			this.cbPreviousMidStack.Checked = true;
			this.cbPreviousMidStack.CheckState = System.Windows.Forms.CheckState.Checked;
			this.cbPreviousMidStack.Location = new System.Drawing.Point(67, 60);
			this.cbPreviousMidStack.Name = "cbPreviousMidStack";
			this.cbPreviousMidStack.Size = new System.Drawing.Size(53, 17);
			this.cbPreviousMidStack.TabIndex = 8;
			this.cbPreviousMidStack.Text = "31-45";
			this.cbPreviousMidStack.UseVisualStyleBackColor = true;
			this.cbPreviousMidStack.CheckedChanged += new System.EventHandler(this.AnyCheckChanged);
			// 
			// cbPreviousDeepStack
			// 
			this.cbPreviousDeepStack.AutoSize = true;
			this.cbPreviousDeepStack.Checked = true;
		}
    }
}
