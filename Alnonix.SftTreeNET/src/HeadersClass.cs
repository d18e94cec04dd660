/*
 * Keeps the settings for the column header area of an SftTree control and applies each change to
 * the owner's header rendering object, its Gadgets drawing settings and the left and right header
 * panes. Most property setters follow one pattern: return early if the value is unchanged, store
 * or forward the value, repaint through MarkInvalidInsideOut, then raise PropertyChanged. Header
 * rows are the children of the owner's m_HeaderParent item. Update trims or pads them to the
 * requested row count and to the owner's column count. Several reads and writes go through the
 * owner, so the owner's header panes must exist before most members are used.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Design;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using Alnonix.Controls;

namespace Alnonix.SftTreeNET
{
    /// <summary>
    /// Settings object owned by one SftTree. The attributes hook it into the property grid through
    /// a type converter and a property editor, and keep it out of the toolbox. All state shared
    /// with painting is either held in the fields below or pushed into the owner's renderer and
    /// gadget objects from the setters.
    /// </summary>
    [TypeConverter(typeof(HeadersClassConverter))]
    [Editor(typeof(PropertyEditor), typeof(UITypeEditor))]
    [ToolboxItem(false)]
    [Description("An instance of the HeadersClass class describes attributes that apply to all headers in a SftTree/NET control.")]
    public class HeadersClass: INotifyPropertyChanged, IOwningControl, IOwningControlBase
    {
        #region IOwningControl Implementation

        /// <summary>
        /// Assigned only in the constructor, so an instance stays bound to the control that created
        /// it.
        /// </summary>
        private SftTree m_OwningControl;				//instance of SftTree that owns the HeadersClass instance

        /// <summary>
        /// Explicit interface member, reachable only through an IOwningControl reference;
        /// Browsable(false) keeps it out of the property grid.
        /// </summary>
        [Browsable(false)]
        SftTree IOwningControl.OwningControl { get {return m_OwningControl;} }

        /// <summary>
        /// Private alias used by every member below to reach the owner's header panes, renderer and
        /// column list.
        /// </summary>
        private SftTree OwningControl { get {return m_OwningControl;} }

        #endregion

        #region IOwningControlBase Implementation


        /// <summary>
        /// Exposes the same owner through the base interface; the cast requires the SftTree
        /// instance to be usable as an AlnonixUserControl.
        /// </summary>
        [Browsable(false)]
        AlnonixUserControl IOwningControlBase.OwningControl { get { return (AlnonixUserControl)m_OwningControl; } }


        #endregion


        /// <summary>
        /// Requested header row count. The Rows setter writes it before calling Update, and the
        /// Rows getter overwrites it with the actual child count whenever rows exist.
        /// </summary>
        private int m_Rows = 1;
        private ButtonBehaviorEnum m_Behavior = ButtonBehaviorEnum.BounceBack;
        private BackgroundAppearanceEnum m_Appearance = BackgroundAppearanceEnum.HeaderEmptyArea;
        private Color m_BackColor = SystemColors.ButtonFace;
        private Color m_BackColorSelected = SystemColors.ButtonFace;
        private Color m_ForeColor = SystemColors.ControlText;
        private Color m_ForeColorSelected = SystemColors.ControlText;
        private Color m_GrayText = SystemColors.GrayText;
        /// <summary>
        /// Captured once from the system colours when the class is first used; the ShouldSerialize
        /// methods compare against these, so a button colour is persisted only when it differs from
        /// them.
        /// </summary>
        private static readonly Color ButtonFaceColorDefault = SystemColors.ButtonFace;
        private static readonly Color ButtonLightLightColorDefault = SystemColors.ControlLightLight;
        private static readonly Color ButtonDarkDarkColorDefault = SystemColors.ControlDarkDark;
        private static readonly Color ButtonLightColorDefault = SystemColors.ControlLight;
        private static readonly Color ButtonDarkColorDefault = SystemColors.ControlDark;
        /// <summary>
        /// Last-click state: a null cell and -1 indices mean no click is recorded; Update resets
        /// all three because it may remove the rows or cells they refer to.
        /// </summary>
        private CellClass m_LastClicked = null;
        private int m_ClickedRow = -1;
        private int m_ClickedColumn = -1;
        private bool m_fReorderable = true;
        private bool m_fResizable = true;
        /// <summary>
        /// Per-instance button colours start at the static defaults; each setter also copies the
        /// new value into the owner's Gadgets object, which keeps its own copy.
        /// </summary>
        private Color m_ButtonLightLightColor = ButtonLightLightColorDefault;
        private Color m_ButtonDarkDarkColor = ButtonDarkDarkColorDefault;
        private Color m_ButtonLightColor = ButtonLightColorDefault;
        private Color m_ButtonDarkColor = ButtonDarkColorDefault;
        private Color m_ButtonFaceColor = ButtonFaceColorDefault;
        /// <summary>
        /// Cached here for the getter and mirrored into Gadgets by the setter.
        /// </summary>
        private LinearGradientMode m_LinearGradientMode = LinearGradientMode.Horizontal;
        private SortIndicatorPositionEnum m_SortIndicatorPosition = SortIndicatorPositionEnum.LeftOfText;
        private bool m_fShowToolTips = true;
        private bool m_fFlybyHighlight = false;
        private bool m_fFlybyHighlightUnderline = false;
        private int m_MaxLines = 1;
        private OrientationEnum m_Orientation = OrientationEnum.Horizontal;
        /// <summary>
        /// Edge gaps in pixels; any change pushes all four together to the renderer through
        /// SetEdges.
        /// </summary>
        private int m_PartsLeftEdge = 2;
        private int m_PartsRightEdge = 2;
        private int m_PartsTopEdge = 1;
        private int m_PartsBottomEdge = 1;
        private Size m_GapBetweenParts = new System.Drawing.Size(2, 2);
        private PlacementEnum m_Placement = PlacementEnum.BelowNodeImage;
        /// <summary>
        /// Exposed through Pressed; ClearSelections sets it back to null.
        /// </summary>
        private CellClass m_PressedCell = null;
        /// <summary>
        /// The four merge defaults are held only here; changing one triggers a full resize repaint
        /// but updates nothing else.
        /// </summary>
        private bool m_MergeWithNextDefault = false;
        private bool m_MergeWithLowerDefault = false;
        private bool m_AllowMergeFromPreviousDefault = false;
        private bool m_AllowMergeFromUpperDefault = false;

        #region Class Members

        /// <summary>
        /// Internal, so instances come only from code in this assembly that passes the owning
        /// control.
        /// </summary>
        internal HeadersClass(SftTree owningControl)
        {
            m_OwningControl = owningControl;
        }

        #endregion

        #region Change Events


        [Description("Occurs when a property of a HeadersClass instance is modified.")]
        [Browsable(false)]
        public event PropertyChangedEventHandler PropertyChanged;


        /// <summary>
        /// Notifies the owning control that a property has been modified.
        /// </summary>
        /// <param name="property">the name of the property that was modified</param>
        private void NotifyPropertyChanged(string property)
        {
            // With no subscribers the event delegate is null, so the check avoids a
            // NullReferenceException.
            if (PropertyChanged != null)
            {
                PropertyChanged(this, new PropertyChangedEventArgs(property));
            }
        }

        #endregion

        #region Update

        /// <summary>
        /// Does nothing while the owner is initializing, so batched changes (including those made
        /// inside Update) cause no repaint. The left header pane is always invalidated. The right
        /// pane is invalidated when fResize is true or the splitter is visible, so colour-only
        /// changes (false) also repaint a shown right pane.
        /// </summary>
        internal void MarkInvalidInsideOut(bool fResize)
        {
            // Initializing is set by Update around its row and cell changes.
            if (OwningControl.Initializing)
            {
                return;
            }
            OwningControl.m_HeaderLeft.MarkInvalidInsideOut(fResize);
            if (fResize || OwningControl.Splitter.Visible)
            {
                OwningControl.m_HeaderRight.MarkInvalidInsideOut(fResize);
            }
        }


        /// <summary>
        /// Brings the header rows in line with m_Rows and every row's cell count in line with the
        /// owner's column count. Rows are trimmed from the end and appended at the end. Example:
        /// m_Rows 2 with 3 rows and 5 columns, where a row has 3 cells, removes the third row and
        /// adds 2 blank cells to that row.
        /// </summary>
        internal void Update()
        {
            // Nothing to synchronise before the owner has created its header parent item.
            if (OwningControl.m_HeaderParent == null)
            {
                return;
            }

            // Cleared first because the loops below can delete the row or cell that the recorded
            // click pointed to.
            LastClicked = null;
            ClickedRow = -1;
            ClickedColumn = -1;

            // Suppresses MarkInvalidInsideOut during the changes below; the Rows setter repaints
            // once after Update returns.
            OwningControl.Initializing = true;

            // Removes the last row until the count fits; with m_Rows 0 every row is removed, and
            // HasChildren stops the loop once none remain.
            while (OwningControl.m_HeaderParent.HasChildren && (OwningControl.m_HeaderParent.Children.Count > m_Rows))
            {
                OwningControl.m_HeaderParent.Children.RemoveAt(OwningControl.m_HeaderParent.Children.Count - 1);
            }
            // With m_Rows 0 no rows are added, leaving the header area empty.
            if (m_Rows > 0)
            {
                OwningControl.m_HeaderParent._CreateChildren = true;
                while (OwningControl.m_HeaderParent.Children.Count < m_Rows)
                {
                    // New rows are created with the header usage location, and their cells start
                    // with empty text.
                    ItemClass temp = OwningControl.m_HeaderParent.Children.Add(UsageLocationEnum.header);
                    foreach (CellClass cell in temp.Cells)
                    {
                        cell.Text = "";
                    }
                }
            }


            #region columns

            // Column count is read once; every existing row is trimmed or padded to it below.
            int iColumnCount = OwningControl.Columns.Count;

            if (OwningControl.m_HeaderParent.HasChildren)
            {
                foreach (ItemClass temp in OwningControl.m_HeaderParent.Children)
                {
                    // Surplus cells are removed from the end, so the cells of the remaining
                    // columns keep their contents.
                    while (temp.Cells.Count > iColumnCount)
                    {
                        temp.Cells.RemoveAt(temp.Cells.Count - 1);
                    }
                    while (temp.Cells.Count < iColumnCount)
                    {
                        CellClass cell = temp.Cells.Add();
                        cell.Text = "";
                    }
                }
            }

            #endregion


            // Cleared unconditionally, so later property changes repaint again.
            OwningControl.Initializing = false;
        }

        #endregion

        #region Indexers

        /// <summary>
        /// Row access for code in this assembly; throws when no header rows exist, otherwise the
        /// range check is left to the Children indexer.
        /// </summary>
        internal ItemClass this[int RowIndex]
        {
            get
            {
                if (!OwningControl.m_HeaderParent.HasChildren)
                {
                    throw new ArgumentOutOfRangeException();
                }
                return OwningControl.m_HeaderParent.Children[RowIndex];
            }
        }


        /// <summary>
        /// Returns the header cell at a row and column; throws ArgumentOutOfRangeException when the
        /// header area has no rows, and otherwise relies on the children collection for index
        /// checks.
        /// </summary>
        [Browsable(false)]
        [Description("The cell with the specified zero-based row index and zero-based column index.")]
        public CellClass this[int RowIndex, int ColIndex]
        {
            get
            {
                if (!OwningControl.m_HeaderParent.HasChildren)
                {
                    throw new ArgumentOutOfRangeException();
                }
                return OwningControl.m_HeaderParent.Children[RowIndex, ColIndex];
            }
        }

        #endregion

        #region Properties

        /// <summary>
        /// Builds a new array on each read, sized from Rows and filled in row order. With no rows,
        /// Rows returns 0 and the result is an empty array.
        /// </summary>
        [Browsable(false)]
        [Description("The array of row headers available in the header area.")]
        public RowHeaderClass[] RowHeaders
        {
            get
            {
                RowHeaderClass[] arrRet = new RowHeaderClass[Rows];
                int ix = 0;
                if (OwningControl.m_HeaderParent.HasChildren)
                {
                    foreach (ItemClass temp in OwningControl.m_HeaderParent.Children)
                    {
                        arrRet[ix++] = temp.RowHeader;
                    }
                }
                return arrRet;
            }
        }


        [Description("The number of rows in the header area.")]
        [DefaultValue(1)]
        [Category("Layout")]
        [SavePropsAttribute]
        public int Rows
        {
            // Reports the real child count, not the requested one, and stores it back into m_Rows
            // so a later Update starts from the actual count.
            get
            {
                if (!OwningControl.m_HeaderParent.HasChildren)
                {
                    // m_Rows is left untouched here, so it can still hold a non-zero request while
                    // no rows exist.
                    return 0;
                }
                return m_Rows = OwningControl.m_HeaderParent.Children.Count;
            }
            set
            {
                // Zero is accepted and removes every header row; negative counts throw before any
                // state changes.
                if (value < 0)
                {
                    throw new ArgumentOutOfRangeException();
                }
                m_Rows = value;
                // Update must run before the repaint so that layout is computed from the new rows.
                Update();
                MarkInvalidInsideOut(true);
                NotifyPropertyChanged("Rows");
            }
        }


        /// <summary>
        /// This throws when no rows exist and does
        /// not update m_Rows or send PropertyChanged. The next Rows read picks up the new count.
        /// </summary>
        [Description("Removes the row at the specified index.")]
        public void RemoveAt(int RowIndex)
        {
            // Throws when no rows exist; otherwise the index is checked by the children
            // collection.
            if (!OwningControl.m_HeaderParent.HasChildren)
            {
                throw new ArgumentOutOfRangeException();
            }
            OwningControl.m_HeaderParent.Children.RemoveAt(RowIndex);
            MarkInvalidInsideOut(true);
        }


        [DefaultValue(ButtonBehaviorEnum.BounceBack)]
        [Category("Behavior")]
        [SavePropsAttribute]
        [Description("The behavior of the cells in the header area when clicked.")]
        public ButtonBehaviorEnum Behavior
        {
            // Changing the behaviour drops any pressed cell and all header cell selections, so no
            // state from the previous behaviour is carried over.
            get { return m_Behavior; }
            set
            {
                if (m_Behavior == value)
                {
                    return;
                }
                m_Behavior = value;
                ClearSelections();
                NotifyPropertyChanged("Behavior");
            }
        }

        /// <summary>
        /// Clears the pressed cell and sets every header cell to unselected through _SetSelection,
        /// visiting all rows and cells; with no rows only Pressed is cleared.
        /// </summary>
        internal void ClearSelections()
        {
            Pressed = null;
            if (OwningControl.m_HeaderParent.HasChildren)
            {
                foreach (ItemClass item in OwningControl.m_HeaderParent.Children)
                {
                    foreach (CellClass cell in item.Cells)
                    {
                        cell._SetSelection(false);
                    }
                }
            }
        }


        /// <summary>
        /// Set by code in this assembly, not by users; ClearSelections and therefore each Behavior
        /// change reset it to null.
        /// </summary>
        [Browsable(false)]
        [Description("The cell in the column header area that is currently pressed.")]
        public CellClass Pressed
        {
            get { return m_PressedCell; }
            internal set { m_PressedCell = value; }
        }


        [AmbientValue(null)]
        [Category("Appearance")]
        [SavePropsAttribute]
        [Description("The default font for column headers.")]
        public Font Font
        {
            // The font lives in the header renderer, not in this class, so the getter and setter
            // read and write it there.
            get
            {
                return OwningControl.m_HeaderRendering.DefaultFont;
            }
            set
            {
                // Compared before the null substitution, so assigning null always replaces the
                // stored font with the owner's font unless that font is already stored.
                if (OwningControl.m_HeaderRendering.DefaultFont == value)
                {
                    return;
                }
                // Null means inherit: the owner control's font is stored in its place, matching
                // the AmbientValue(null) attribute.
                if (value == null)
                {
                    OwningControl.m_HeaderRendering.DefaultFont = OwningControl.Font;
                }
                else
                {
                    OwningControl.m_HeaderRendering.DefaultFont = value;
                }
                MarkInvalidInsideOut(true);
                NotifyPropertyChanged("Font");
            }
        }

        /// <summary>
        /// Used by the designer: the font is written out only when it differs from the owner
        /// control's font.
        /// </summary>
        internal bool ShouldSerializeFont()
        {
            return (Font != OwningControl.Font);
        }

        /// <summary>
        /// Designer reset, which restores the owner control's font through the Font setter so the
        /// repaint and notification still happen.
        /// </summary>
        private void ResetFont()
        {
            Font = OwningControl.Font;
        }


        /// <summary>
        /// A background appearance change repaints with resize set, because layout may change as
        /// well as colour.
        /// </summary>
        [DefaultValue(BackgroundAppearanceEnum.HeaderEmptyArea)]
        [Category("Appearance")]
        [SavePropsAttribute]
        [Description("The default background appearance of all column headers.")]
        public BackgroundAppearanceEnum AppearanceDefault
        {
            get { return m_Appearance; }
            set
            {
                if (m_Appearance == value)
                {
                    return;
                }
                m_Appearance = value;
                MarkInvalidInsideOut(true);
                NotifyPropertyChanged("AppearanceDefault");
            }
        }


        /// <summary>
        /// Colour properties pass false to MarkInvalidInsideOut because only painting changes; the
        /// right pane is still repainted when the splitter shows it.
        /// </summary>
        [DefaultValue(typeof(Color), "ButtonFace")]
        [Category("Appearance")]
        [SavePropsAttribute]
        [Description("The default background color for all column headers that are not selected.")]
        public Color BackColor
        {
            get { return m_BackColor; }
            set
            {
                if (m_BackColor == value)
                {
                    return;
                }
                m_BackColor = value;
                MarkInvalidInsideOut(false);
                NotifyPropertyChanged("BackColor");
            }
        }


        /// <summary>
        /// Used for selected header cells; same early return and colour-only repaint as BackColor.
        /// </summary>
        [DefaultValue(typeof(Color), "ButtonFace")]
        [Category("Appearance")]
        [SavePropsAttribute]
        [Description("The default background color for all column headers that are selected.")]
        public Color BackColorSelected
        {
            get { return m_BackColorSelected; }
            set
            {
                if (m_BackColorSelected == value)
                {
                    return;
                }
                m_BackColorSelected = value;
                MarkInvalidInsideOut(false);
                NotifyPropertyChanged("BackColorSelected");
            }
        }


        /// <summary>
        /// Foreground colour for unselected header cells, stored only in this instance.
        /// </summary>
        [DefaultValue(typeof(Color), "ControlText")]
        [Category("Appearance")]
        [SavePropsAttribute]
        [Description("The default foreground color for all column headers that are not selected.")]
        public Color ForeColor
        {
            get { return m_ForeColor; }
            set
            {
                if (m_ForeColor == value)
                {
                    return;
                }
                m_ForeColor = value;
                MarkInvalidInsideOut(false);
                NotifyPropertyChanged("ForeColor");
            }
        }

        
        [DefaultValue(typeof(Color), "ControlText")]
        [Category("Appearance")]
        [SavePropsAttribute]
        [Description("The default foreground color for all column headers that are selected.")]
        public Color ForeColorSelected
        {
            get { return m_ForeColorSelected; }
            set
            {
                if (m_ForeColorSelected == value)
                {
                    return;
                }
                m_ForeColorSelected = value;
                MarkInvalidInsideOut(false);
                NotifyPropertyChanged("ForeColorSelected");
            }
        }


        /// <summary>
        /// Foreground colour for disabled header cells; changes are handled like the other colours.
        /// </summary>
        [DefaultValue(typeof(Color), "GrayText")]
        [Category("Appearance")]
        [SavePropsAttribute]
        [Description("The foreground color for all column headers that are disabled.")]
        public Color GrayText
        {
            get { return m_GrayText; }
            set
            {
                if (m_GrayText == value)
                {
                    return;
                }
                m_GrayText = value;
                MarkInvalidInsideOut(false);
                NotifyPropertyChanged("GrayText");
            }
        }


        /// <summary>
        /// Last-click state is written only by code in this assembly and reset to null and -1 by
        /// Update.
        /// </summary>
        [Browsable(false)]
        [Description("The cell in the column header area that was last pressed.")]
        public CellClass LastClicked
        {
            get { return m_LastClicked; }
            internal set { m_LastClicked = value; }
        }


        /// <summary>
        /// Row index of the last click, -1 when none is recorded.
        /// </summary>
        [Browsable(false)]
        [Description("The row index of the cell in the column header area that was last pressed.")]
        public int ClickedRow
        {
            get { return m_ClickedRow; }
            internal set { m_ClickedRow = value; }
        }


        /// <summary>
        /// Column index of the last click, -1 when none is recorded.
        /// </summary>
        [Browsable(false)]
        [Description("The column index of the cell in the column header area that was last pressed.")]
        public int ClickedColumn
        {
            get { return m_ClickedColumn; }
            internal set { m_ClickedColumn = value; }
        }


        /// <summary>
        /// Stored and announced only; nothing is repainted because the setting affects interaction,
        /// not drawing.
        /// </summary>
        [DefaultValue(true)]
        [Category("Behavior")]
        [SavePropsAttribute]
        [Description("Indicates whether columns are reorderable using column headers.")]
        public bool Reorderable
        {
            get { return m_fReorderable; }
            set
            {
                if (m_fReorderable == value)
                {
                    return;
                }
                m_fReorderable = value;
                NotifyPropertyChanged("Reorderable");
            }
        }


        /// <summary>
        /// Like Reorderable, this flag only changes how header input is handled, so no repaint is
        /// requested.
        /// </summary>
        [DefaultValue(true)]
        [Category("Behavior")]
        [SavePropsAttribute]
        [Description("Indicates whether columns are resizable using column headers.")]
        public bool Resizable
        {
            get { return m_fResizable; }
            set
            {
                if (m_fResizable == value)
                {
                    return;
                }
                m_fResizable = value;
                NotifyPropertyChanged("Resizable");
            }
        }


        [DefaultValue(true)]
        [Category("Appearance")]
        [SavePropsAttribute]
        [Description("Indicates whether column headers and the header area are visible.")]
        public bool Visible
        {
            get
            {
                // Visibility of the header area is read from the left pane alone; the setter keeps
                // both panes in step.
                return OwningControl.m_HeaderLeft.Visible;
            }
            set
            {
                // Each pane's Enabled is set together with Visible, so a hidden header pane also
                // stops taking input.
                OwningControl.m_HeaderLeft.Enabled = OwningControl.m_HeaderLeft.Visible = value;
                OwningControl.m_HeaderRight.Enabled = OwningControl.m_HeaderRight.Visible = value;
                // No equality check here: every assignment repositions the child windows and
                // raises PropertyChanged, even when the value is unchanged.
                OwningControl.RepositionChildWindows();
                NotifyPropertyChanged("Visible");
            }
        }


        [Browsable(false)]
        [Description("The height of the header area.")]
        public int Height
        {
            // The header height is taken from the left pane; both panes share the same header
            // rows.
            get
            {
                return OwningControl.m_HeaderLeft.Height;
            }
        }


        [Browsable(false)]
        [Description("The size of the header area.")]
        public Size Size
        {
            get
            {
                // Width is the owner's full client width, not the sum of the two pane widths.
                return new Size(OwningControl.ClientRectangle.Width, OwningControl.m_HeaderLeft.Height);
            }
        }


        [DefaultValue(typeof(Color), "ControlLight")]
        [Category("Appearance")]
        [SavePropsAttribute]
        [Description("The color used to draw the lighted edge of a column header button (BackgroundAppearanceEnum.ButtonPlain only).")]
        public Color ButtonLightColor
        {
            get { return m_ButtonLightColor; }
            set
            {
                if (m_ButtonLightColor == value)
                {
                    return;
                }
                // Chained assignment stores the value locally and in Gadgets in one step, so the
                // drawing code sees the same colour as the getter.
                OwningControl.Gadgets.m_HeaderButtonLightColor = m_ButtonLightColor = value;
                MarkInvalidInsideOut(false);
                NotifyPropertyChanged("ButtonLightColor");
            }
        }


        /// <summary>
        /// Found by name by the designer serializer; the colour is saved only when it differs from
        /// the system-colour default.
        /// </summary>
        private bool ShouldSerializeButtonLightColor()
        {
            return (ButtonLightColor != ButtonLightColorDefault);
        }


        [DefaultValue(typeof(Color), "ControlLightLight")]
        [Category("Appearance")]
        [SavePropsAttribute]
        [Description("The color used to draw the highlighted edge of a column header button (BackgroundAppearanceEnum.ButtonPlain only).")]
        public Color ButtonLightLightColor
        {
            get { return m_ButtonLightLightColor; }
            set
            {
                if (m_ButtonLightLightColor == value)
                {
                    return;
                }
                // Stored in this instance and in Gadgets together; painting reads the Gadgets
                // copy.
                OwningControl.Gadgets.m_HeaderButtonLightLightColor = m_ButtonLightLightColor = value;
                MarkInvalidInsideOut(false);
                NotifyPropertyChanged("ButtonLightLightColor");
            }
        }


        private bool ShouldSerializeButtonLightLightColor()
        {
            return (ButtonLightLightColor != ButtonLightLightColorDefault);
        }


        [DefaultValue(typeof(Color), "ControlDarkDark")]
        [Category("Appearance")]
        [SavePropsAttribute]
        [Description("The color used to draw the dark edge of a column header button (BackgroundAppearanceEnum.ButtonPlain only).")]
        public Color ButtonDarkDarkColor
        {
            get { return m_ButtonDarkDarkColor; }
            set
            {
                if (m_ButtonDarkDarkColor == value)
                {
                    return;
                }
                // Mirrors the dark-dark edge colour into Gadgets before the colour-only repaint.
                OwningControl.Gadgets.m_HeaderButtonDarkDarkColor = m_ButtonDarkDarkColor = value;
                MarkInvalidInsideOut(false);
                NotifyPropertyChanged("ButtonDarkDarkColor");
            }
        }


        private bool ShouldSerializeButtonDarkDarkColor()
        {
            return (ButtonDarkDarkColor != ButtonDarkDarkColorDefault);
        }


        [DefaultValue(typeof(Color), "ControlDark")]
        [Category("Appearance")]
        [SavePropsAttribute]
        [Description("The color used to draw the slightly dark edge of a column header button (BackgroundAppearanceEnum.ButtonPlain and BackgroundAppearanceEnum.HeaderEmptyArea only).")]
        public Color ButtonDarkColor
        {
            get { return m_ButtonDarkColor; }
            set
            {
                if (m_ButtonDarkColor == value)
                {
                    return;
                }
                // Mirrors the dark edge colour into Gadgets before the colour-only repaint.
                OwningControl.Gadgets.m_HeaderButtonDarkColor = m_ButtonDarkColor = value;
                MarkInvalidInsideOut(false);
                NotifyPropertyChanged("ButtonDarkColor");
            }
        }


        private bool ShouldSerializeButtonDarkColor()
        {
            return (ButtonDarkColor != ButtonDarkColorDefault);
        }


        [DefaultValue(typeof(Color), "ButtonFace")]
        [Category("Appearance")]
        [SavePropsAttribute]
        [Description("The color used to draw the face of a column header button (BackgroundAppearanceEnum.ButtonPlain only).")]
        public Color ButtonFaceColor
        {
            get { return m_ButtonFaceColor; }
            set
            {
                if (m_ButtonFaceColor == value)
                {
                    return;
                }
                // The face colour is mirrored into Gadgets; the other default header background
                // uses BackColor instead.
                OwningControl.Gadgets.m_HeaderButtonFaceColor = m_ButtonFaceColor = value;
                MarkInvalidInsideOut(false);
                NotifyPropertyChanged("ButtonFaceColor");
            }
        }


        private bool ShouldSerializeButtonFaceColor()
        {
            return (ButtonFaceColor != ButtonFaceColorDefault);
        }


        [DefaultValue(LinearGradientMode.Horizontal)]
        [Category("Appearance")]
        [SavePropsAttribute]
        [Description("The linear gradient mode used to render the available background area in cells in the column header area.")]
        public LinearGradientMode LinearGradientMode
        {
            get { return m_LinearGradientMode; }
            set
            {
                if (m_LinearGradientMode == value)
                {
                    return;
                }
                // Mirrored into Gadgets like the button colours; only painting changes, so the
                // repaint passes false.
                OwningControl.Gadgets.m_HeaderLinearGradientMode = m_LinearGradientMode = value;
                MarkInvalidInsideOut(false);
                NotifyPropertyChanged("LinearGradientMode");
            }
        }


        [DefaultValue(SortIndicatorPositionEnum.LeftOfText)]
        [Category("Appearance")]
        [SavePropsAttribute]
        [Description("The default sorting indicator position for column headers.")]
        public SortIndicatorPositionEnum SortIndicatorPositionDefault
        {
            get
            {
                return m_SortIndicatorPosition;
            }
            set
            {
                if (m_SortIndicatorPosition == value)
                {
                    return;
                }
                // The position is copied into Gadgets; cells in the header use it as their
                // default.
                OwningControl.Gadgets.m_HeaderSortIndicatorPosition = m_SortIndicatorPosition = value;
                MarkInvalidInsideOut(false);
                NotifyPropertyChanged("SortIndicatorPositionDefault");
            }
        }


        [DefaultValue(true)]
        [Category("Behavior")]
        [SavePropsAttribute]
        [Description("Indicates whether tooltips are shown for column headers.")]
        public bool ShowToolTips
        {
            // Stored and announced only; no repaint, since tooltips are not part of the header
            // drawing.
            get { return m_fShowToolTips; }
            set
            {
                if (m_fShowToolTips == value)
                {
                    return;
                }
                m_fShowToolTips = value;
                NotifyPropertyChanged("ShowToolTips");
            }
        }


        [DefaultValue(false)]
        [Category("Behavior")]
        [SavePropsAttribute]
        [Description("Indicates whether column headers are highlighted as the mouse cursor moves over a column header.")]
        public bool FlybyHighlight
        {
            get
            {
                return m_fFlybyHighlight;
            }
            set
            {
                if (m_fFlybyHighlight == value)
                {
                    return;
                }
                m_fFlybyHighlight = value;
                // When this owner flag is set, the underline setting follows the highlight
                // setting, which also updates the renderer through the FlybyHighlightUnderline
                // setter.
                if (OwningControl.m_fOlderThan_2_0_8_0)
                {
                    FlybyHighlightUnderline = value;
                }
                MarkInvalidInsideOut(false);
                NotifyPropertyChanged("FlybyHighlight");
            }
        }


        [DefaultValue(false)]
        [Category("Behavior")]
        [SavePropsAttribute]
        [Description("Indicates whether column headers are underlined as the mouse cursor moves over a column header.")]
        public bool FlybyHighlightUnderline
        {
            get
            {
                return m_fFlybyHighlightUnderline;
            }
            set
            {
                if (m_fFlybyHighlightUnderline == value)
                {
                    return;
                }
                m_fFlybyHighlightUnderline = value;
                // The renderer's UnderlineHot flag holds the copy used when the hot header cell is
                // drawn.
                OwningControl.m_HeaderRendering.UnderlineHot = value;
                MarkInvalidInsideOut(false);
                NotifyPropertyChanged("FlybyHighlightUnderline");
            }
        }


        [DefaultValue(1)]
        [Category("Layout")]
        [SavePropsAttribute]
        [Description("The maximum number of text lines to be displayed by column headers.")]
        public int MaxLines
        {
            get { return m_MaxLines; }
            set
            {
                // Negative values are clamped to 0 instead of throwing, and the clamp happens
                // before the equality test, so setting -5 when the value is already 0 does
                // nothing.
                if (value < 0)
                {
                    value = 0;
                }          
                if (m_MaxLines == value)
                {
                    return;
                }
                m_MaxLines = value;
                // Stored locally for the getter and in the renderer for text layout; the line
                // count can change header height, so the repaint passes true.
                OwningControl.m_HeaderRendering.MaxLines = value;
                MarkInvalidInsideOut(true);
                NotifyPropertyChanged("MaxLines");
            }
        }


        [Description("Moves the specified column header row up by one row.")]
        public void MoveUp(int RowIndex)
        {
            // Row 0 cannot move up; valid indices run from 1 to Rows - 1. Example: with 3 rows,
            // MoveUp(2) removes row 2 and inserts it at index 1, swapping it with the row above.
            if (RowIndex <= 0 || RowIndex >= Rows)
            {
                throw new ArgumentOutOfRangeException();
            }
            ItemClass ItemTemp = OwningControl.m_HeaderParent.Children[RowIndex];
            OwningControl.m_HeaderParent.Children.RemoveAt(RowIndex);
            OwningControl.m_HeaderParent.Children.InsertItem(ItemTemp, RowIndex - 1);
        }


        [Description("Moves the specified column header row down by one row.")]
        public void MoveDown(int RowIndex)
        {
            // The last row cannot move down; valid indices run from 0 to Rows - 2. Example: with 3
            // rows, MoveDown(0) removes row 0 and inserts it at index 1.
            if (RowIndex < 0 || RowIndex >= Rows - 1)
            {
                throw new ArgumentOutOfRangeException();
            }
            // The row is read before removal so that the same instance, with its cells, is
            // reinserted.
            ItemClass ItemTemp = OwningControl.m_HeaderParent.Children[RowIndex];
            OwningControl.m_HeaderParent.Children.RemoveAt(RowIndex);
            OwningControl.m_HeaderParent.Children.InsertItem(ItemTemp, RowIndex + 1);
        }


        [DefaultValue(OrientationEnum.Horizontal)]
        [Category("Layout")]
        [SavePropsAttribute]
        [Description("The default orientation of the parts within cells in column headers.")]
        public OrientationEnum OrientationDefault
        {
            // Stored only in this class and read back by the getter; a change forces a resize
            // repaint because part layout inside cells changes.
            get
            {
                return m_Orientation;
            }
            set
            {
                if (m_Orientation == value)
                {
                    return;
                }
                m_Orientation = value;
                MarkInvalidInsideOut(true);
                NotifyPropertyChanged("OrientationDefault");
            }
        }


        [DefaultValue(VAlignmentEnum.Center)]
        [Category("Layout")]
        [SavePropsAttribute]
        [Description("The default vertical alignment for parts within cells in column headers.")]
        public VAlignmentEnum VAlignDefault
        {
            // Unlike OrientationDefault, the vertical alignment is held only in the renderer, so
            // this class has no field for it.
            get
            {
                return OwningControl.m_HeaderRendering.VAlign;
            }
            set
            {
                if (OwningControl.m_HeaderRendering.VAlign == value)
                {
                    return;
                }
                OwningControl.m_HeaderRendering.VAlign = value;
                MarkInvalidInsideOut(true);
                NotifyPropertyChanged("VAlignDefault");
            }
        }


        [DefaultValue(HAlignmentEnum.Left)]
        [Category("Layout")]
        [SavePropsAttribute]
        [Description("The default horizontal alignment for parts within cells in column headers.")]
        public HAlignmentEnum HAlignDefault
        {
            // Horizontal alignment is likewise read from and written to the renderer directly.
            get
            {
                return OwningControl.m_HeaderRendering.HAlign;
            }
            set
            {
                if (OwningControl.m_HeaderRendering.HAlign == value)
                {
                    return;
                }
                OwningControl.m_HeaderRendering.HAlign = value;
                MarkInvalidInsideOut(true);
                NotifyPropertyChanged("HAlignDefault");
            }
        }


        [DefaultValue(false)]
        [Category("Layout")]
        [SavePropsAttribute]
        [Description("The default value for the CellBaseClass.MergeWithNext property for cells in column headers, whether cells are eligible to merge with the next adjacent cell.")]
        public bool MergeWithNextDefault
        {
            // A merge default change can alter which header cells join, so every merge setter
            // repaints with resize set.
            get
            {
                return m_MergeWithNextDefault;
            }
            set
            {
                if (m_MergeWithNextDefault == value)
                {
                    return;
                }
                m_MergeWithNextDefault = value;
                MarkInvalidInsideOut(true);
                NotifyPropertyChanged("MergeWithNextDefault");
            }
        }


        [DefaultValue(false)]
        [Category("Layout")]
        [SavePropsAttribute]
        [Description("The default value for the CellBaseClass.MergeWithLower property for cells in column headers, whether cells are eligible to merge with cells below, in the same column.")]
        public bool MergeWithLowerDefault
        {
            // Default used for header cells merging with the cell below.
            get
            {
                return m_MergeWithLowerDefault;
            }
            set
            {
                if (m_MergeWithLowerDefault == value)
                {
                    return;
                }
                m_MergeWithLowerDefault = value;
                MarkInvalidInsideOut(true);
                NotifyPropertyChanged("MergeWithLowerDefault");
            }
        }


        [DefaultValue(false)]
        [Category("Layout")]
        [SavePropsAttribute]
        [Description("The default value for the CellBaseClass.AllowMergeFromPrevious property for cells in column headers, whether cells allow merging with cells in the previous column.")]
        public bool AllowMergeFromPreviousDefault
        {
            // Default used for header cells accepting a merge from the previous column.
            get
            {
                return m_AllowMergeFromPreviousDefault;
            }
            set
            {
                if (m_AllowMergeFromPreviousDefault == value)
                {
                    return;
                }
                m_AllowMergeFromPreviousDefault = value;
                MarkInvalidInsideOut(true);
                NotifyPropertyChanged("AllowMergeFromPreviousDefault");
            }
        }


        [DefaultValue(false)]
        [Category("Layout")]
        [SavePropsAttribute]
        [Description("The default value for the CellBaseClass.AllowMergeFromUpper property for cells in column headers, whether cells are eligible to be used for cell merging by cells above.")]
        public bool AllowMergeFromUpperDefault
        {
            // Default used for header cells accepting a merge from the cell above.
            get
            {
                return m_AllowMergeFromUpperDefault;
            }
            set
            {
                if (m_AllowMergeFromUpperDefault == value)
                {
                    return;
                }
                m_AllowMergeFromUpperDefault = value;
                MarkInvalidInsideOut(true);
                NotifyPropertyChanged("AllowMergeFromUpperDefault");
            }
        }


        [DefaultValue(2)]
        [Category("Layout")]
        [SavePropsAttribute]
        [Description("The left edge gap for cells in the column header area, used to calculate the available interior space in a cell (GenericPartClass.PartAlignment).")]
        public int PartsLeftEdge
        {
            // The edge setters have no equality check, so every assignment updates the renderer,
            // repaints and notifies.
            get { return m_PartsLeftEdge; }
            set
            {
                if (value < 0)
                {
                    throw new ArgumentOutOfRangeException();
                }
                m_PartsLeftEdge = value;
                // SetEdges takes left, top, right and bottom in that order, which differs from the
                // order the properties are declared in; all four are passed on each change.
                OwningControl.m_HeaderRendering.SetEdges(PartsLeftEdge, PartsTopEdge, PartsRightEdge, PartsBottomEdge);
                MarkInvalidInsideOut(true);
                NotifyPropertyChanged("PartsLeftEdge");
            }
        }


        [DefaultValue(2)]
        [Category("Layout")]
        [SavePropsAttribute]
        [Description("The right edge gap for cells in the column header area, used to calculate the available interior space in a cell (GenericPartClass.PartAlignment).")]
        public int PartsRightEdge
        {
            get { return m_PartsRightEdge; }
            set
            {
                // Negative gaps throw before the field or renderer changes; zero is allowed.
                if (value < 0)
                {
                    throw new ArgumentOutOfRangeException();
                }
                m_PartsRightEdge = value;
                OwningControl.m_HeaderRendering.SetEdges(PartsLeftEdge, PartsTopEdge, PartsRightEdge, PartsBottomEdge);
                MarkInvalidInsideOut(true);
                NotifyPropertyChanged("PartsRightEdge");
            }
        }


        [DefaultValue(1)]
        [Category("Layout")]
        [SavePropsAttribute]
        [Description("The top edge gap for cells in the column header area, used to calculate the available interior space in a cell (GenericPartClass.PartAlignment).")]
        public int PartsTopEdge
        {
            get { return m_PartsTopEdge; }
            set
            {
                // Same check as the other edges: negatives throw, and the renderer receives the
                // full set of four values.
                if (value < 0)
                {
                    throw new ArgumentOutOfRangeException();
                }
                m_PartsTopEdge = value;
                OwningControl.m_HeaderRendering.SetEdges(PartsLeftEdge, PartsTopEdge, PartsRightEdge, PartsBottomEdge);
                MarkInvalidInsideOut(true);
                NotifyPropertyChanged("PartsTopEdge");
            }
        }


        [DefaultValue(1)]
        [Category("Layout")]
        [SavePropsAttribute]
        [Description("The bottom edge gap for cells in the column header area, used to calculate the available interior space in a cell (GenericPartClass.PartAlignment).")]
        public int PartsBottomEdge
        {
            get { return m_PartsBottomEdge; }
            set
            {
                // The bottom edge follows the same rule as the other three edges.
                if (value < 0)
                {
                    throw new ArgumentOutOfRangeException();
                }
                m_PartsBottomEdge = value;
                OwningControl.m_HeaderRendering.SetEdges(PartsLeftEdge, PartsTopEdge, PartsRightEdge, PartsBottomEdge);
                MarkInvalidInsideOut(true);
                NotifyPropertyChanged("PartsBottomEdge");
            }
        }


        [DefaultValue(typeof(Size), "2, 2")]
        [Category("Layout")]
        [SavePropsAttribute]
        [Description("The gap between parts within one cell in the column header area.")]
        public Size GapBetweenParts
        {
            get { return m_GapBetweenParts; }
            set
            {
                // Both dimensions must be non-negative; Size(0, 0) is accepted and places parts
                // with no gap.
                if (value.Width < 0 || value.Height < 0)
                {
                    throw new ArgumentOutOfRangeException();
                }
                m_GapBetweenParts = value;
                // Size is a value type, so the renderer receives its own copy of the gap.
                OwningControl.m_HeaderRendering.DefaultGapSize = m_GapBetweenParts;
                MarkInvalidInsideOut(true);
                NotifyPropertyChanged("GapBetweenParts");
            }
        }


        /// <summary>
        /// Applies one sort status to every cell of every header row, in row then column order. It
        /// neither repaints nor raises PropertyChanged, and with no rows the outer loop does not
        /// run.
        /// </summary>
        public void SetSortStatus(SortStatusEnum status)
        {
            for (int ix = 0; ix < Rows; ix++)
            {
                ItemClass temp = this[ix];
                for (int jx = 0; jx < temp.Cells.Count; jx++)
                {
                    temp.Cells[jx].SortStatus = status;
                }
            }
        }


        [Description("Determines the cell given a point in the column header area.")]
        public CellClass CellFromPoint(Point searchPoint, bool fReal)
        {
            // The point is taken in the owner's client coordinates and converted through screen
            // coordinates into the left pane's client coordinates, so both panes can be tested
            // from one input point.
            Point pt = OwningControl.PointToScreen(searchPoint);
            pt = OwningControl.m_HeaderLeft.PointToClient(pt);
            if (OwningControl.m_HeaderLeft.ClientRectangle.Contains(pt))
            {
                // The left pane is tested first; a point inside it never reaches the right pane
                // test.
                return OwningControl.m_HeaderLeft.CellFromPoint(pt, fReal);
            }
            // The right pane is tested only while the splitter is visible; otherwise only the left
            // pane can hold header cells.
            if (OwningControl.Splitter.Visible)
            {
                // Converted again from the original point, because pt now holds left-pane
                // coordinates.
                pt = OwningControl.PointToScreen(searchPoint);
                pt = OwningControl.m_HeaderRight.PointToClient(pt);
                if (OwningControl.m_HeaderRight.ClientRectangle.Contains(pt))
                {
                    return OwningControl.m_HeaderRight.CellFromPoint(pt, fReal);
                }
            }
            // Null when the point lies in neither pane, or only in the right pane while the
            // splitter is hidden.
            return null;
        }


        #endregion

    }

}
