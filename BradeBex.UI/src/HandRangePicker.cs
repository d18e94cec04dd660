/*
 * Edits the include and exclude hand ranges of one player's nodes in a game's player action tree,
 * as a modal dialog. The same pair of fractions is shown three ways: by the hand grid, by a
 * two-thumb slider on a 0 to 16900 scale and by two percent text boxes. The IncludeHandRange and
 * ExcludeHandRange setters write all three, and one reentrancy flag per input source stops that
 * source's change events from feeding back into its own handler. A finished edit from any source
 * goes through FireHandRangeChanged, which hands the selected row's path and ranges to the
 * caller's delegate and refreshes the list's range column. Selecting a row loads that node's range
 * and sets the include cap, and Cancel restores the user-defined ranges recorded when the list was
 * filled.
 */
using BradeBex.General;
using BradeBex.Poker;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace BradeBex.UI
{
    /// <summary>
    /// Built for one game, the path of a starting node and a delegate. Ranges come in from the game
    /// through GetHandRange and go out only through the delegate, except on Cancel, which writes
    /// user-defined ranges back into the game directly.
    /// </summary>
    public class HandRangePicker : Form
    {
        /// <summary>
        /// Ranges are fractions of all hands, 0 to 1, not percent.
        /// </summary>
        public delegate void DelegateUpdateHandRange(string path, double includeHandRange, double excludeHandRange);

        /// <summary>
        /// Pairs a listed node's path with its user-defined range at the time the dialog opened;
        /// null means none had been set.
        /// </summary>
        class NodeInfo
        {
            public NodeInfo(string path, HandRange userDefinedHandRange)
            {
                Path = path;
                UserDefinedHandRange = userDefinedHandRange;
            }

            public string Path;
            public HandRange UserDefinedHandRange;
        }

        private IContainer components;
        private HandPickerControl handPickerControl;
        private System.Windows.Forms.Button buttonCancel;
        private System.Windows.Forms.Button buttonOK;
        private System.Windows.Forms.TextBox textBoxExcludeHandRange;
        private System.Windows.Forms.TextBox textBoxIncludeHandRange;
        private TrackBarRangeControl trackBarRangeControl;
        private System.Windows.Forms.Label labelExclude;
        private System.Windows.Forms.Label labelMin;
        private System.Windows.Forms.Label labelMax;
        private System.Windows.Forms.Label labelInclude;
        private ScrewTurn.DropDownPanel dropDownPanelOutcomes;
        private ScrewTurn.DropDownPanel dropDownPanelHandGrid;
        private System.Windows.Forms.ListView listViewOutcomes;
        private System.Windows.Forms.ColumnHeader columnHeaderPreviousAction;
        private System.Windows.Forms.ColumnHeader columnHeaderHandRange;

        /// <summary>
        /// Receives every finished edit; FireHandRangeChanged rereads the tree after calling it, so
        /// whatever it stores shows up in the list.
        /// </summary>
        private DelegateUpdateHandRange m_handRangeDelegate;
        private Game m_game;
        /// <summary>
        /// Owner of the constructor's node; InitializeOutcomes lists only nodes whose player has
        /// the same ID, and the window title is built from it.
        /// </summary>
        private Player m_player;
        /// <summary>
        /// One guard per input source: hand grid, text boxes and slider. Each is set only while
        /// that source's handler runs, so a handler re-entered through the property setters returns
        /// at once; a handler of a different source is not blocked by it.
        /// </summary>
        private bool m_inHandPickerControlEventHandler;
        private bool m_inTextBoxControlEventHandler;
        private bool m_inTrackBarRangeControlEventHandler;
        /// <summary>
        /// Pixels between the OK button's bottom and the form's bottom edge, measured once in the
        /// constructor.
        /// </summary>
        private int m_bottomMargin;
        private bool m_handRangeChanged;

        /// <summary>
        /// Disposes the designer container when one is present, then lets the base form dispose its
        /// controls.
        /// </summary>
        protected override void Dispose( bool disposing )
        {
            if(disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose( disposing );
        }

        /// <summary>
        /// Designer layout and event wiring. Some values here are read at runtime: the slider's
        /// Maximum of 16900 is the scale both conversion functions use, the hand grid's minimum and
        /// maximum bounds are the starting bounds the range setters and validation check against,
        /// and the OK button's position together with the form height fixes m_bottomMargin.
        /// </summary>
        private void InitializeComponent()
        {
            this.buttonCancel = new System.Windows.Forms.Button();
            this.buttonOK = new System.Windows.Forms.Button();
            this.textBoxExcludeHandRange = new System.Windows.Forms.TextBox();
            this.textBoxIncludeHandRange = new System.Windows.Forms.TextBox();
            this.labelExclude = new System.Windows.Forms.Label();
            this.labelMin = new System.Windows.Forms.Label();
            this.labelMax = new System.Windows.Forms.Label();
            this.labelInclude = new System.Windows.Forms.Label();
            this.dropDownPanelOutcomes = new ScrewTurn.DropDownPanel();
            this.listViewOutcomes = new System.Windows.Forms.ListView();
            this.columnHeaderPreviousAction = new System.Windows.Forms.ColumnHeader();
            this.columnHeaderHandRange = new System.Windows.Forms.ColumnHeader();
            this.dropDownPanelHandGrid = new ScrewTurn.DropDownPanel();
            this.handPickerControl = new BradeBex.UI.HandPickerControl();
            this.trackBarRangeControl = new BradeBex.UI.TrackBarRangeControl();
            this.dropDownPanelOutcomes.SuspendLayout();
            this.dropDownPanelHandGrid.SuspendLayout();
            this.SuspendLayout();
            // 
            // buttonCancel
            // 
            this.buttonCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.buttonCancel.Location = new System.Drawing.Point( 309, 493 );
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.Size = new System.Drawing.Size( 75, 23 );
            this.buttonCancel.TabIndex = 6;
            this.buttonCancel.Text = "Cancel";
            this.buttonCancel.Click += new System.EventHandler( this.buttonCancel_Click );
            // 
            // buttonOK
            // 
            this.buttonOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.buttonOK.Location = new System.Drawing.Point( 229, 493 );
            this.buttonOK.Name = "buttonOK";
            this.buttonOK.Size = new System.Drawing.Size( 75, 23 );
            this.buttonOK.TabIndex = 5;
            this.buttonOK.Text = "OK";
            this.buttonOK.Move += new System.EventHandler( this.buttonOK_Move );
            // 
            // textBoxExcludeHandRange
            // 
            this.textBoxExcludeHandRange.Location = new System.Drawing.Point( 12, 441 );
            this.textBoxExcludeHandRange.Name = "textBoxExcludeHandRange";
            this.textBoxExcludeHandRange.Size = new System.Drawing.Size( 55, 20 );
            this.textBoxExcludeHandRange.TabIndex = 9;
            this.textBoxExcludeHandRange.Validated += new System.EventHandler( this.textBoxExcludeHandRange_Validated );
            this.textBoxExcludeHandRange.Validating += new System.ComponentModel.CancelEventHandler( this.textBoxExcludeHandRange_Validating );
            // 
            // textBoxIncludeHandRange
            // 
            this.textBoxIncludeHandRange.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.textBoxIncludeHandRange.Location = new System.Drawing.Point( 329, 441 );
            this.textBoxIncludeHandRange.Name = "textBoxIncludeHandRange";
            this.textBoxIncludeHandRange.Size = new System.Drawing.Size( 55, 20 );
            this.textBoxIncludeHandRange.TabIndex = 0;
            this.textBoxIncludeHandRange.Validated += new System.EventHandler( this.textBoxIncludeHandRange_Validated );
            this.textBoxIncludeHandRange.Validating += new System.ComponentModel.CancelEventHandler( this.textBoxIncludeHandRange_Validating );
            // 
            // labelExclude
            // 
            this.labelExclude.AutoSize = true;
            this.labelExclude.Location = new System.Drawing.Point( 9, 470 );
            this.labelExclude.Name = "labelExclude";
            this.labelExclude.Size = new System.Drawing.Size( 45, 13 );
            this.labelExclude.TabIndex = 1;
            this.labelExclude.Text = "Exclude";
            // 
            // labelMin
            // 
            this.labelMin.AutoSize = true;
            this.labelMin.Location = new System.Drawing.Point( 70, 470 );
            this.labelMin.Name = "labelMin";
            this.labelMin.Size = new System.Drawing.Size( 21, 13 );
            this.labelMin.TabIndex = 2;
            this.labelMin.Text = "0%";
            // 
            // labelMax
            // 
            this.labelMax.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.labelMax.AutoSize = true;
            this.labelMax.Location = new System.Drawing.Point( 290, 470 );
            this.labelMax.Name = "labelMax";
            this.labelMax.Size = new System.Drawing.Size( 33, 13 );
            this.labelMax.TabIndex = 3;
            this.labelMax.Text = "100%";
            this.labelMax.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // labelInclude
            // 
            this.labelInclude.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.labelInclude.AutoSize = true;
            this.labelInclude.Location = new System.Drawing.Point( 342, 470 );
            this.labelInclude.Name = "labelInclude";
            this.labelInclude.Size = new System.Drawing.Size( 42, 13 );
            this.labelInclude.TabIndex = 4;
            this.labelInclude.Text = "Include";
            // 
            // dropDownPanelOutcomes
            // 
            this.dropDownPanelOutcomes.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right))));
            this.dropDownPanelOutcomes.AutoCollapseDelay = -1;
            this.dropDownPanelOutcomes.Controls.Add( this.listViewOutcomes );
            this.dropDownPanelOutcomes.EnableHeaderMenu = true;
            this.dropDownPanelOutcomes.ExpandAnimationSpeed = ScrewTurn.AnimationSpeed.Medium;
            this.dropDownPanelOutcomes.Expanded = true;
            this.dropDownPanelOutcomes.HeaderFont = new System.Drawing.Font( "Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)) );
            this.dropDownPanelOutcomes.HeaderHeight = 20;
            this.dropDownPanelOutcomes.HeaderIconNormal = null;
            this.dropDownPanelOutcomes.HeaderIconOver = null;
            this.dropDownPanelOutcomes.HeaderText = "Outcomes";
            this.dropDownPanelOutcomes.HomeLocation = new System.Drawing.Point( 12, 12 );
            this.dropDownPanelOutcomes.HotTrackStyle = ScrewTurn.HotTrackStyle.Color;
            this.dropDownPanelOutcomes.Location = new System.Drawing.Point( 12, 12 );
            this.dropDownPanelOutcomes.ManageControls = true;
            this.dropDownPanelOutcomes.Moveable = false;
            this.dropDownPanelOutcomes.Name = "dropDownPanelOutcomes";
            this.dropDownPanelOutcomes.RoundedCorners = false;
            this.dropDownPanelOutcomes.Size = new System.Drawing.Size( 372, 147 );
            this.dropDownPanelOutcomes.TabIndex = 7;
            // 
            // listViewOutcomes
            // 
            this.listViewOutcomes.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.listViewOutcomes.Columns.AddRange( new System.Windows.Forms.ColumnHeader[] {
            this.columnHeaderPreviousAction,
            this.columnHeaderHandRange} );
            this.listViewOutcomes.FullRowSelect = true;
            this.listViewOutcomes.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Nonclickable;
            this.listViewOutcomes.HideSelection = false;
            this.listViewOutcomes.LabelWrap = false;
            this.listViewOutcomes.Location = new System.Drawing.Point( 0, 17 );
            this.listViewOutcomes.MultiSelect = false;
            this.listViewOutcomes.Name = "listViewOutcomes";
            this.listViewOutcomes.ShowGroups = false;
            this.listViewOutcomes.ShowItemToolTips = true;
            this.listViewOutcomes.Size = new System.Drawing.Size( 372, 130 );
            this.listViewOutcomes.TabIndex = 0;
            this.listViewOutcomes.UseCompatibleStateImageBehavior = false;
            this.listViewOutcomes.View = System.Windows.Forms.View.Details;
            this.listViewOutcomes.SelectedIndexChanged += new System.EventHandler( this.listViewOutcomes_SelectedIndexChanged );
            // 
            // columnHeaderPreviousAction
            // 
            this.columnHeaderPreviousAction.Text = "Previous Action";
            this.columnHeaderPreviousAction.Width = 250;
            // 
            // columnHeaderHandRange
            // 
            this.columnHeaderHandRange.Text = "HandRange";
            this.columnHeaderHandRange.Width = 100;
            // 
            // dropDownPanelHandGrid
            // 
            this.dropDownPanelHandGrid.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right))));
            this.dropDownPanelHandGrid.AutoCollapseDelay = -1;
            this.dropDownPanelHandGrid.Controls.Add( this.handPickerControl );
            this.dropDownPanelHandGrid.EnableHeaderMenu = true;
            this.dropDownPanelHandGrid.ExpandAnimationSpeed = ScrewTurn.AnimationSpeed.Medium;
            this.dropDownPanelHandGrid.Expanded = true;
            this.dropDownPanelHandGrid.HeaderFont = new System.Drawing.Font( "Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)) );
            this.dropDownPanelHandGrid.HeaderHeight = 20;
            this.dropDownPanelHandGrid.HeaderIconNormal = null;
            this.dropDownPanelHandGrid.HeaderIconOver = null;
            this.dropDownPanelHandGrid.HeaderText = "Hand Grid";
            this.dropDownPanelHandGrid.HomeLocation = new System.Drawing.Point( 12, 165 );
            this.dropDownPanelHandGrid.HotTrackStyle = ScrewTurn.HotTrackStyle.Color;
            this.dropDownPanelHandGrid.Location = new System.Drawing.Point( 12, 165 );
            this.dropDownPanelHandGrid.ManageControls = true;
            this.dropDownPanelHandGrid.Moveable = false;
            this.dropDownPanelHandGrid.Name = "dropDownPanelHandGrid";
            this.dropDownPanelHandGrid.RoundedCorners = false;
            this.dropDownPanelHandGrid.Size = new System.Drawing.Size( 372, 266 );
            this.dropDownPanelHandGrid.TabIndex = 8;
            // 
            // handPickerControl
            // 
            this.handPickerControl.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.handPickerControl.ExcludeHandRange = 0;
            this.handPickerControl.ExcludeHandRangeEnabled = true;
            this.handPickerControl.IncludeHandRange = 1;
            this.handPickerControl.IncludeHandRangeEnabled = true;
            this.handPickerControl.Location = new System.Drawing.Point( 0, 20 );
            this.handPickerControl.MaximumExcludeHandRange = 0.5;
            this.handPickerControl.MaximumIncludeHandRange = 1;
            this.handPickerControl.MinimumExcludeHandRange = 0;
            this.handPickerControl.MinimumIncludeHandRange = 0.004524886877828055;
            this.handPickerControl.Name = "handPickerControl";
            this.handPickerControl.ReadOnly = false;
            this.handPickerControl.SelectedHand = "";
            this.handPickerControl.Size = new System.Drawing.Size( 372, 246 );
            this.handPickerControl.TabIndex = 0;
            this.handPickerControl.HandRangeChanged += new BradeBex.UI.HandRangeChangedHandler( this.handPickerControl_HandRangeChanged );
            this.handPickerControl.HandRangeChanging += new BradeBex.UI.HandRangeChangingHandler( this.handPickerControl_HandRangeChanging );
            // 
            // trackBarRangeControl
            // 
            this.trackBarRangeControl.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right))));
            this.trackBarRangeControl.HighValue = 100;
            this.trackBarRangeControl.HighValueEnabled = true;
            this.trackBarRangeControl.LargeChange = 845;
            this.trackBarRangeControl.Location = new System.Drawing.Point( 73, 437 );
            this.trackBarRangeControl.LowValue = 0;
            this.trackBarRangeControl.LowValueEnabled = true;
            this.trackBarRangeControl.Maximum = 16900;
            this.trackBarRangeControl.MaximumHighValue = 16900;
            this.trackBarRangeControl.MaximumLowToHighValueRatio = 0;
            this.trackBarRangeControl.MaximumLowValue = 16900;
            this.trackBarRangeControl.Minimum = 0;
            this.trackBarRangeControl.MinimumHighValue = -2147483648;
            this.trackBarRangeControl.MinimumLowValue = 0;
            this.trackBarRangeControl.MinimumSize = new System.Drawing.Size( 100, 30 );
            this.trackBarRangeControl.Name = "trackBarRangeControl";
            this.trackBarRangeControl.Size = new System.Drawing.Size( 250, 30 );
            this.trackBarRangeControl.SmallChange = 169;
            this.trackBarRangeControl.TabIndex = 10;
            this.trackBarRangeControl.TickFrequency = 1690;
            this.trackBarRangeControl.TickStyle = System.Windows.Forms.TickStyle.Both;
            this.trackBarRangeControl.LowValueChanging += new BradeBex.UI.LowValueChangingHandler( this.trackBarRangeControl_LowValueChanging );
            this.trackBarRangeControl.HighValueChanging += new BradeBex.UI.HighValueChangingHandler( this.trackBarRangeControl_HighValueChanging );
            this.trackBarRangeControl.LowValueChanged += new BradeBex.UI.LowValueChangedHandler( this.trackBarRangeControl_LowValueChanged );
            this.trackBarRangeControl.HighValueChanged += new BradeBex.UI.HighValueChangedHandler( this.trackBarRangeControl_HighValueChanged );
            // 
            // HandRangePicker
            // 
            this.AcceptButton = this.buttonOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF( 6F, 13F );
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.buttonCancel;
            this.ClientSize = new System.Drawing.Size( 392, 528 );
            this.Controls.Add( this.dropDownPanelHandGrid );
            this.Controls.Add( this.dropDownPanelOutcomes );
            this.Controls.Add( this.labelInclude );
            this.Controls.Add( this.labelMax );
            this.Controls.Add( this.labelMin );
            this.Controls.Add( this.labelExclude );
            this.Controls.Add( this.trackBarRangeControl );
            this.Controls.Add( this.textBoxIncludeHandRange );
            this.Controls.Add( this.textBoxExcludeHandRange );
            this.Controls.Add( this.buttonCancel );
            this.Controls.Add( this.buttonOK );
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MaximumSize = new System.Drawing.Size( 1000, 1000 );
            this.MinimizeBox = false;
            this.MinimumSize = new System.Drawing.Size( 200, 50 );
            this.Name = "HandRangePicker";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.Text = "Hand Range";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler( this.HandRangePicker_FormClosing );
            this.dropDownPanelOutcomes.ResumeLayout( false );
            this.dropDownPanelHandGrid.ResumeLayout( false );
            this.ResumeLayout( false );
            this.PerformLayout();
        }

        /// <summary>
        /// Reports whether FireHandRangeChanged reached the delegate at least once while this
        /// dialog was open.
        /// </summary>
        public bool HandRangeChanged
        {
            get { return m_handRangeChanged; }
        }

        /// <summary>
        /// The hand grid holds the value that is read back; the setter copies a new value to the
        /// grid, the slider's high thumb and the include text box.
        /// </summary>
        public double IncludeHandRange
        {
            get { return handPickerControl.IncludeHandRange; }
            set
            {
                // Out-of-range values are ignored, not clamped: all three controls keep their old
                // value and nothing is reported.
                if(value < MinimumIncludeHandRange || value > MaximumIncludeHandRange)
                {
                    return;
                }
                handPickerControl.IncludeHandRange = value;
                // Truncated to a slider position, so the thumb can sit just below the value, e.g.
                // 1/3 gives 5633, which reads back as about 0.33331.
                trackBarRangeControl.HighValue = HandRangeToTrackBarValue( value );
                // One decimal in percent, e.g. 0.1234 shows as "12.3" and 0.25 as "25".
                textBoxIncludeHandRange.Text = String.Format( "{0:#0.#}", 100 * value );
            }
        }

        /// <summary>
        /// Same fan-out as IncludeHandRange, for the slider's low thumb and the exclude text box,
        /// with the same rule of ignoring values outside the grid's bounds.
        /// </summary>
        public double ExcludeHandRange
        {
            get { return handPickerControl.ExcludeHandRange; }
            set
            {
                if(value < MinimumExcludeHandRange || value > MaximumExcludeHandRange)
                {
                    return;
                }
                handPickerControl.ExcludeHandRange = value;
                trackBarRangeControl.LowValue = HandRangeToTrackBarValue( value );
                // Same formatting as HandRangeToString, e.g. 0.05 shows as "5".
                textBoxExcludeHandRange.Text = String.Format( "{0:#0.#}", 100 * value );
            }
        }

        /// <summary>
        /// Turns the include side on or off in grid, slider and text box together; only the grid's
        /// flag is read back.
        /// </summary>
        public bool IncludeHandRangeEnabled
        {
            get { return handPickerControl.IncludeHandRangeEnabled; }
            set
            {
                handPickerControl.IncludeHandRangeEnabled = value;
                this.trackBarRangeControl.HighValueEnabled = value;
                textBoxIncludeHandRange.Enabled = value;
            }
        }

        /// <summary>
        /// Set to false by the selection handler for a node capped by a different open node; the
        /// exclude value itself is kept, and only its controls are disabled.
        /// </summary>
        public bool ExcludeHandRangeEnabled
        {
            get { return handPickerControl.ExcludeHandRangeEnabled; }
            set
            {
                handPickerControl.ExcludeHandRangeEnabled = value;
                this.trackBarRangeControl.LowValueEnabled = value;
                textBoxExcludeHandRange.Enabled = value;
            }
        }

        /// <summary>
        /// Moving a bound can move the current value: the slider's high-thumb minimum follows the
        /// new bound, and an include value below it is raised to it through the setter, which
        /// updates all three controls.
        /// </summary>
        public double MinimumIncludeHandRange
        {
            get { return handPickerControl.MinimumIncludeHandRange; }
            set
            {
                // The bound goes to the hand grid first, because the IncludeHandRange setter below
                // checks against it and would reject the clamped value otherwise.
                handPickerControl.MinimumIncludeHandRange = value;
                trackBarRangeControl.MinimumHighValue = HandRangeToTrackBarValue( value );
                if(IncludeHandRange < value)
                {
                    IncludeHandRange = value;
                }
            }
        }

        /// <summary>
        /// The selection handler uses this to cap a node at its open node's include range, and to
        /// lift the cap back to 1.0.
        /// </summary>
        public double MaximumIncludeHandRange
        {
            get { return handPickerControl.MaximumIncludeHandRange; }
            set
            {
                // Same order as the minimum: store the new bound, then pull the current value down
                // into it.
                handPickerControl.MaximumIncludeHandRange = value;
                trackBarRangeControl.MaximumHighValue = HandRangeToTrackBarValue( value );
                if (IncludeHandRange > value)
                {
                    IncludeHandRange = value;
                }
            }
        }

        /// <summary>
        /// Only the hand grid gets this bound; the slider's low-thumb minimum keeps its designer
        /// value of 0.
        /// </summary>
        public double MinimumExcludeHandRange
        {
            get { return handPickerControl.MinimumExcludeHandRange; }
            set
            {
                handPickerControl.MinimumExcludeHandRange = value;
                if(ExcludeHandRange < value)
                {
                    ExcludeHandRange = value;
                }
            }
        }

        public double MaximumExcludeHandRange
        {
            get { return handPickerControl.MaximumExcludeHandRange; }
            set
            {
                handPickerControl.MaximumExcludeHandRange = value;
                // E.g. the designer's maximum of 0.5 lets the low thumb go up to position 8450.
                trackBarRangeControl.MaximumLowValue = HandRangeToTrackBarValue( value );
                if (ExcludeHandRange > value)
                {
                    ExcludeHandRange = value;
                }
            }
        }

        /// <summary>
        /// Empty when no row is selected; MultiSelect is off, so there is never more than one.
        /// </summary>
        string SelectedPath
        {
            get
            {
                if (1 != listViewOutcomes.SelectedItems.Count)
                {
                    return String.Empty;
                }
                // InitializeOutcomes tags every item with a NodeInfo, so the tag here is expected
                // to be one.
                NodeInfo nodeInfo = listViewOutcomes.SelectedItems[0].Tag as NodeInfo;
                return nodeInfo.Path;
            }
        }

        /// <summary>
        /// Order matters below: the player is needed before the title and list are built, and every
        /// control field is null until InitializeComponent runs.
        /// </summary>
        public HandRangePicker( Game game, string selectedPath, DelegateUpdateHandRange handRangeDelegate )
        {
            m_game = game;
            m_handRangeDelegate = handRangeDelegate;
            m_inHandPickerControlEventHandler = false;
            m_inTextBoxControlEventHandler = false;
            m_inTrackBarRangeControlEventHandler = false;

            // The player comes from the node at selectedPath; the list later shows every editable
            // node of that player, not only this one.
            PlayerActionTreeNode playerActionNode = m_game.FindPlayerActionNode( selectedPath );
            m_player = playerActionNode.Player;
            m_handRangeChanged = false;

            InitializeComponent();

            // Measured once, while both panels are still expanded and before SwitchStatus below
            // can move the OK button; buttonOK_Move reuses this gap to resize the form whenever
            // the button moves.
            m_bottomMargin = this.Height - buttonOK.Bottom;

            //Common
            dropDownPanelOutcomes.AddManagedControl( dropDownPanelHandGrid );
            // Together with the hand grid panel just above, every control below the Outcomes panel
            // is registered with it, so collapsing or expanding it moves them; because the OK
            // button is among them, buttonOK_Move then resizes the form.
            dropDownPanelOutcomes.AddManagedControl( textBoxExcludeHandRange );
            dropDownPanelOutcomes.AddManagedControl( textBoxIncludeHandRange );
            dropDownPanelOutcomes.AddManagedControl( trackBarRangeControl );
            dropDownPanelOutcomes.AddManagedControl( labelExclude );
            dropDownPanelOutcomes.AddManagedControl( labelInclude );
            dropDownPanelOutcomes.AddManagedControl( labelMin );
            dropDownPanelOutcomes.AddManagedControl( labelMax );
            dropDownPanelOutcomes.AddManagedControl( buttonOK );
            dropDownPanelOutcomes.AddManagedControl( buttonCancel );

            // The hand grid panel registers only the controls below it; the Outcomes panel above
            // it is left out.
            dropDownPanelHandGrid.AddManagedControl( textBoxExcludeHandRange );
            dropDownPanelHandGrid.AddManagedControl( textBoxIncludeHandRange );
            dropDownPanelHandGrid.AddManagedControl( trackBarRangeControl );
            dropDownPanelHandGrid.AddManagedControl( labelExclude );
            dropDownPanelHandGrid.AddManagedControl( labelInclude );
            dropDownPanelHandGrid.AddManagedControl( labelMin );
            dropDownPanelHandGrid.AddManagedControl( labelMax );
            dropDownPanelHandGrid.AddManagedControl( buttonOK );
            dropDownPanelHandGrid.AddManagedControl( buttonCancel );

            // Set before the initial ranges are loaded, so the slider already applies the ratio
            // when the first values arrive.
            this.trackBarRangeControl.MaximumLowToHighValueRatio = HandRange.MaximumExcludeToIncludeHandRangeRatio;

            // Include is set before exclude here and when the selection changes.
            HandRange handRange = m_game.GetHandRange( selectedPath );
            // If the stored range lies outside the grid's designer bounds, the setter drops it,
            // and the grid keeps its designer values of 1 for include and 0 for exclude.
            IncludeHandRange = handRange.IncludeRange;
            ExcludeHandRange = handRange.ExcludeRange;

            // Panel states saved on closing are restored here; SwitchStatus toggles, so it is only
            // called when the saved state differs from the expanded default.
            if(!EnvironmentOptions.Instance.HandRangePickerHandGridExpanded)
            {
                dropDownPanelHandGrid.SwitchStatus();
            }
            if(!EnvironmentOptions.Instance.HandRangePickerOutcomesExpanded)
            {
                dropDownPanelOutcomes.SwitchStatus();
            }
            this.Text = String.Format( "{0} Hand Range", UIUtil.GetDisplayName( m_player ) );

            // Runs last; the row matching selectedPath is marked selected as it is added.
            InitializeOutcomes( selectedPath );
        }

        /// <summary>
        /// Lists only editable nodes of the dialog's player. The first column names the action
        /// before the node, or "None" for a node without a parent.
        /// </summary>
        void InitializeOutcomes( string selectedPath )
        {
            // Enumerates the tree's Root and keeps the editable nodes of the dialog's player, in
            // enumeration order.
            foreach (PlayerActionTreeNode parentNode in m_game.PlayerActionTree.Root)
            {
                if (parentNode.Player.ID == m_player.ID && parentNode.IsEditable)
                {
                    // The second column is the node's effective range summary;
                    // FireHandRangeChanged rewrites it after each reported edit.
                    string[] items = new string[] {  (parentNode.Parent != null ? (parentNode.Parent as PlayerActionTreeNode).Description : "None"),
                                                     parentNode.HandRange.ShortDescription };
                    ListViewItem item = new ListViewItem( items );
                    // Keeps the user-defined range as it was when the dialog opened; Cancel writes
                    // these back.
                    item.Tag = new NodeInfo( parentNode.Path, m_game.GetUserDefinedHandRange( parentNode.Path ) );
                    // If no listed node matches selectedPath, no row is selected, and
                    // FireHandRangeChanged drops every edit until the user picks a row.
                    if (parentNode.Path == selectedPath)
                    {
                        item.Selected = true;
                    }
                    listViewOutcomes.Items.Add( item );
                }
            }
        }

        /// <summary>
        /// Does nothing without exactly one selected row, because the delegate needs the path of
        /// the edited node.
        /// </summary>
        void FireHandRangeChanged()
        {
            if(1 != listViewOutcomes.SelectedItems.Count)
            {
                return;
            }
            // The count check above guarantees SelectedPath is a real path here, not String.Empty.
            m_handRangeDelegate( SelectedPath, IncludeHandRange, ExcludeHandRange );
            // Stays true for the rest of the dialog's life, even if Cancel later restores the
            // earlier ranges.
            m_handRangeChanged = true;
            // Every row's range column is re-read from the tree after the delegate ran, not just
            // the selected row, so any node the update touched shows its current range.
            for (int i = 0; i < listViewOutcomes.Items.Count; i++)
            {
                NodeInfo nodeInfo = listViewOutcomes.Items[i].Tag as NodeInfo;
                // Tags keep paths rather than nodes, so each node is looked up again in the tree.
                PlayerActionTreeNode playerActionNode = m_game.PlayerActionTree.FindNode( nodeInfo.Path );
                ListViewItem item = listViewOutcomes.Items[i];
                ListViewItem.ListViewSubItem subItem = item.SubItems[1];
                subItem.Text = playerActionNode.HandRange.ShortDescription;
            }
        }

        #region Conversion Functions

        /// <summary>
        /// Slider positions map linearly onto 0..1 over Maximum, e.g. with Maximum 16900 a position
        /// of 4225 gives 0.25.
        /// </summary>
        double TrackBarValueToHandRange( int value )
        {
            return value / (double)trackBarRangeControl.Maximum;
        }

        /// <summary>
        /// Truncates toward zero, e.g. 0.12345 * 16900 = 2086.3 becomes 2086.
        /// </summary>
        int HandRangeToTrackBarValue( double handRange )
        {
            return (int)(handRange * trackBarRangeControl.Maximum);
        }

        /// <summary>
        /// Percent with at most one decimal, e.g. 0.125 gives "12.5" and 0.5 gives "50".
        /// </summary>
        string HandRangeToString( double handRange )
        {
            return String.Format( "{0:#0.#}", 100 * handRange );
        }

        /// <summary>
        /// Takes a percent string, e.g. "12.5" gives 0.125. Throws on unparsable text, so it is
        /// only called after Validating has accepted the text.
        /// </summary>
        double StringToHandRange( string text )
        {
            // Double.Parse and the Validating handlers' Double.TryParse both use the current
            // culture, so text that passed validation parses the same way here.
            return 0.01 * Double.Parse( text );
        }
        #endregion

        #region Event Handlers

        /// <summary>
        /// Fires while the grid is still being changed, so it only keeps the slider and text boxes
        /// in step; the delegate is called only from the Changed handler, once per finished change.
        /// </summary>
        private void handPickerControl_HandRangeChanging( object sender, HandPickerEventArgs e )
        {
            // Setting IncludeHandRange or ExcludeHandRange writes back into the hand grid; if that
            // raises this event again, the flag makes the nested call return at once instead of
            // looping.
            if (m_inHandPickerControlEventHandler)
            {
                return;
            }
            m_inHandPickerControlEventHandler = true;

            IncludeHandRange = e.IncludeHandRange;
            ExcludeHandRange = e.ExcludeHandRange;

            m_inHandPickerControlEventHandler = false;
        }

        /// <summary>
        /// The finished grid change: the values are copied to the slider and text boxes, then
        /// reported once through FireHandRangeChanged; the guard stays set until the report is
        /// done.
        /// </summary>
        private void handPickerControl_HandRangeChanged( object sender, HandPickerEventArgs e )
        {
            if (m_inHandPickerControlEventHandler)
            {
                return;
            }
            m_inHandPickerControlEventHandler = true;

            IncludeHandRange = e.IncludeHandRange;
            ExcludeHandRange = e.ExcludeHandRange;
            FireHandRangeChanged();

            m_inHandPickerControlEventHandler = false;
        }

        /// <summary>
        /// Runs when the exclude text box loses focus. Cancelling keeps focus in the box until the
        /// text is a number close enough to the bounds; the guard makes any Validating raised again
        /// while this handler runs return at once.
        /// </summary>
        private void textBoxExcludeHandRange_Validating( object sender, CancelEventArgs e )
        {
            if (m_inTextBoxControlEventHandler)
            {
                return;
            }
            m_inTextBoxControlEventHandler = true;

            TextBox textBox = (TextBox)sender;
            double value;
            // The bounds allow half a percentage point of slack because the text box shows one
            // rounded decimal, so a shown bound still passes. A value inside the slack but outside
            // the true bounds is then silently dropped by the property setter.
            if (!Double.TryParse( textBox.Text, out value ))
            {
                MessageBox.Show( "Please enter a number in percent.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Warning );
                e.Cancel = true;
            }
            else if (value < 100 * MinimumExcludeHandRange - 0.5)
            {
                MessageBox.Show( this, String.Format( "Value must be greater than or equal to {0}.", 100 * MinimumExcludeHandRange ), "Error", MessageBoxButtons.OK, MessageBoxIcon.Warning );
                e.Cancel = true;
            }
            else if (value > 100 * MaximumExcludeHandRange + 0.5)
            {
                // E.g. with the designer's maximum of 0.5, "50.5" still passes and "50.6" gets
                // this message.
                MessageBox.Show( this, String.Format( "Value must be less than or equal to {0}.", 100 * MaximumExcludeHandRange ), "Error", MessageBoxButtons.OK, MessageBoxIcon.Warning );
                e.Cancel = true;
            }

            m_inTextBoxControlEventHandler = false;
        }

        /// <summary>
        /// Runs only after Validating accepted the text, so the parse here does not fail. Only a
        /// value that MathUtil.ValuesAreEqual does not match to the current exclude range is
        /// applied and reported.
        /// </summary>
        private void textBoxExcludeHandRange_Validated( object sender, EventArgs e )
        {
            if (m_inTextBoxControlEventHandler)
            {
                return;
            }
            m_inTextBoxControlEventHandler = true;

            TextBox textBox = (TextBox)sender;

            double value = StringToHandRange( textBox.Text );
            if (!MathUtil.ValuesAreEqual( value, ExcludeHandRange ))
            {
                ExcludeHandRange = value;
                this.FireHandRangeChanged();
            }

            m_inTextBoxControlEventHandler = false;
        }

        /// <summary>
        /// Same checks as the exclude box, against the include bounds.
        /// </summary>
        private void textBoxIncludeHandRange_Validating( object sender, CancelEventArgs e )
        {
            if(m_inTextBoxControlEventHandler)
            {
                return;
            }
            m_inTextBoxControlEventHandler = true;

            TextBox textBox = (TextBox)sender;
            double value;
            if(!Double.TryParse( textBox.Text, out value ))
            {
                MessageBox.Show( "Please enter a number in percent.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Warning );
                e.Cancel = true;
            }
            else if(value < 100*MinimumIncludeHandRange - 0.5)
            {
                MessageBox.Show( this, String.Format( "Value must be greater than or equal to {0}.", 100 * MinimumIncludeHandRange ), "Error", MessageBoxButtons.OK, MessageBoxIcon.Warning );
                e.Cancel = true;
            }
            else if (value > 100 * MaximumIncludeHandRange + 0.5)
            {
                // E.g. with a maximum of 1, "100.5" passes and "101" gets this message.
                MessageBox.Show( this, String.Format( "Value must be less than or equal to {0}.", 100 * MaximumIncludeHandRange ), "Error", MessageBoxButtons.OK, MessageBoxIcon.Warning );
                e.Cancel = true;
            }

            m_inTextBoxControlEventHandler = false;
        }

        /// <summary>
        /// Mirror of the exclude handler: applies and reports the include value when it differs
        /// from the current one.
        /// </summary>
        private void textBoxIncludeHandRange_Validated( object sender, EventArgs e )
        {
            if (m_inTextBoxControlEventHandler)
            {
                return;
            }
            m_inTextBoxControlEventHandler = true;

            TextBox textBox = (TextBox)sender;

            double value = StringToHandRange( textBox.Text );
            if (!MathUtil.ValuesAreEqual( value, IncludeHandRange ))
            {
                IncludeHandRange = value;
                this.FireHandRangeChanged();
            }

            m_inTextBoxControlEventHandler = false;
        }

        /// <summary>
        /// The low thumb drives the exclude range. While it is dragged, the grid and text box
        /// follow, but nothing is reported.
        /// </summary>
        private void trackBarRangeControl_LowValueChanging( object sender, TrackBarRangeEventArgs e )
        {
            if (m_inTrackBarRangeControlEventHandler)
            {
                return;
            }
            m_inTrackBarRangeControlEventHandler = true;

            ExcludeHandRange = TrackBarValueToHandRange( e.Value );

            m_inTrackBarRangeControlEventHandler = false;
        }

        /// <summary>
        /// When the low thumb settles, the exclude value is applied and reported, e.g. position 845
        /// gives 845 / 16900 = 0.05, shown as "5".
        /// </summary>
        private void trackBarRangeControl_LowValueChanged( object sender, TrackBarRangeEventArgs e )
        {
            if (m_inTrackBarRangeControlEventHandler)
            {
                return;
            }
            m_inTrackBarRangeControlEventHandler = true;

            ExcludeHandRange = TrackBarValueToHandRange( e.Value );
            FireHandRangeChanged();

            m_inTrackBarRangeControlEventHandler = false;
        }

        /// <summary>
        /// The high thumb drives the include range, again without reporting while it moves.
        /// </summary>
        private void trackBarRangeControl_HighValueChanging( object sender, TrackBarRangeEventArgs e )
        {
            if (m_inTrackBarRangeControlEventHandler)
            {
                return;
            }
            m_inTrackBarRangeControlEventHandler = true;

            IncludeHandRange = TrackBarValueToHandRange( e.Value );
            
            m_inTrackBarRangeControlEventHandler = false;
        }

        /// <summary>
        /// Reports the settled high thumb, e.g. position 8450 gives an include range of 0.5.
        /// </summary>
        private void trackBarRangeControl_HighValueChanged( object sender, TrackBarRangeEventArgs e )
        {
            if (m_inTrackBarRangeControlEventHandler)
            {
                return;
            }
            m_inTrackBarRangeControlEventHandler = true;

            IncludeHandRange = TrackBarValueToHandRange( e.Value );
            FireHandRangeChanged();

            m_inTrackBarRangeControlEventHandler = false;
        }

        /// <summary>
        /// Keeps the form's bottom edge a fixed distance below the OK button, so collapsing or
        /// expanding a panel shrinks or grows the dialog to match.
        /// </summary>
        private void buttonOK_Move( object sender, EventArgs e )
        {
            // The designer sets the button's Location before attaching this handler, so the first
            // placement does not trigger a resize.
            this.Height = buttonOK.Bottom + m_bottomMargin;
        }

        /// <summary>
        /// Remembers which panels were open, for the next time the dialog is built.
        /// </summary>
        private void HandRangePicker_FormClosing( object sender, FormClosingEventArgs e )
        {
            // Runs however the dialog closes, including through the title bar's close box, which
            // does not pass through buttonCancel_Click.
            EnvironmentOptions.Instance.HandRangePickerOutcomesExpanded = dropDownPanelOutcomes.Expanded;
            EnvironmentOptions.Instance.HandRangePickerHandGridExpanded = dropDownPanelHandGrid.Expanded;
        }

        /// <summary>
        /// For each listed node: a range that existed at open is written back; a node that had none
        /// but got one since is cleared to null again.
        /// </summary>
        private void buttonCancel_Click( object sender, EventArgs e )
        {
            // The game is written directly here, not through the delegate.
            foreach (ListViewItem item in listViewOutcomes.Items)
            {
                NodeInfo nodeInfo = item.Tag as NodeInfo;
                // Every row with a saved range is rewritten, whether or not it was edited.
                if(null != nodeInfo.UserDefinedHandRange)
                {
                    this.m_game.SetUserDefinedHandRange( nodeInfo.Path, nodeInfo.UserDefinedHandRange );
                }
                else if(null != this.m_game.GetUserDefinedHandRange( nodeInfo.Path ))
                {
                    this.m_game.SetUserDefinedHandRange( nodeInfo.Path, null );
                }
            }
        }

        /// <summary>
        /// Loads the selected node into the controls and sets its include cap and whether exclude
        /// is available.
        /// </summary>
        private void listViewOutcomes_SelectedIndexChanged( object sender, EventArgs e )
        {
            // Changing the selection first clears it, raising this event with nothing selected;
            // that pass is skipped.
            if(1 > listViewOutcomes.SelectedItems.Count)
            {
                return;
            }

            NodeInfo nodeInfo = listViewOutcomes.SelectedItems[0].Tag as NodeInfo;

            HandRange handRange = m_game.GetHandRange( nodeInfo.Path );
            // This first load is checked against the previous row's cap, so an include above that
            // cap is dropped here; the load at the end repeats it after the cap is updated.
            IncludeHandRange = handRange.IncludeRange;
            ExcludeHandRange = handRange.ExcludeRange;

            //determine need for disabling exclude range.
            BradeBex.Poker.PlayerActionTreeNode playerActionNode = m_game.PlayerActionTree.FindNode( nodeInfo.Path );
            BradeBex.Poker.PlayerActionTreeNode openNode = playerActionNode.OpenNode;
            // A node whose open node is another node cannot play more hands than that node, so its
            // include range is capped there and the exclude range is turned off.
            if (null != openNode && openNode != playerActionNode)
            {
                MaximumIncludeHandRange = openNode.HandRange.IncludeRange;
                ExcludeHandRangeEnabled = false;
            }
            else
            {
                // Lifts the cap left over from a previously selected row.
                MaximumIncludeHandRange = 1.0;
                // Exclude comes back on for a node that has no open node or is its own open node.
                ExcludeHandRangeEnabled = true;
            }
            // E.g. if the open node's include is 0.3 and this node's is 0.2, the cap is 0.3 and
            // 0.2 loads. If this node holds 0.5 instead, setting the cap pulls include down to
            // 0.3, this line's 0.5 is ignored, and the controls show 0.3.
            IncludeHandRange = handRange.IncludeRange;
            ExcludeHandRange = handRange.ExcludeRange;
        }

        #endregion
    }
}
