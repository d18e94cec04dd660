/*
 * Exposes the tree control's appearance and behavior settings to the designer and to code, along
 * with a few layout helpers. Most property setters store the value in a backing field and
 * sometimes copy it into a shared renderer or helper (m_CellRendering, CellClass, Gadgets). They
 * then call MarkInvalidOutsideIn and finally NotifyPropertyChanged with the property's name.
 * GetDimensions sends a size query to one of six panes (items, header and footer, each split into
 * left and right) by building a dimensions strategy and running it through that pane's
 * StrategyRoutine. The deepest level, held in m_MaxLevel, feeds OverheadWidth.
 * RecalcHorizontalExtent divides column widths between a left and a right scrolling extent when
 * the splitter is visible.
 */
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Drawing;
using System.Drawing.Design;
using System.Windows.Forms;
using System.Windows.Forms.Design;
using Alnonix.Controls;
namespace Alnonix.SftTreeNET
{
    public partial class SftTree : AlnonixUserControl, ISupportInitialize, IOwnerControl, IOwningControl 
    {       
        /// <summary>
        /// The result is the hierarchy indent for the deepest level seen so far, plus the icon area
        /// and its padding when item images take up width. For example, if
        /// CalcHierarchyWidth(MaxLevel) gave 40, the image area were 16 wide, BeforeIconPart were 2
        /// and AfterIconPart were 3, the result would be 40 + 2 + 16 + 3 = 61. With a zero-width
        /// image area it would be just 40.
        /// </summary>
        [Description("The width of the area added to the hierarchy column for hierarchical components. ")]
        [Browsable(false)]
        public int OverheadWidth
        {
            get 
            {
                int overheadWidth = CalcHierarchyWidth (MaxLevel);
                Size itemImageArea = ItemImageArea;
                // A zero or negative image width means there are no item images, so the padding
                // around the icon is left out as well as the icon itself.
                if (itemImageArea.Width > 0)
                {
                    overheadWidth += Dimensions.BeforeIconPart + ItemImageArea.Width + Dimensions.AfterIconPart;
                }
                return overheadWidth;
            }
        }
        /// <summary>
        /// Only ever raises m_MaxLevel, so it can be called as each item's level becomes known.
        /// With m_MaxLevel at 3, a call with 2 changes nothing, while a call with 5 stores 5 and
        /// invalidates. Use SetMaxLevel when the deepest level must be allowed to drop.
        /// </summary>
        internal void UpdateMaxLevel (int level)
        {
            if (level > m_MaxLevel)
            {
                m_MaxLevel = level;
                MarkInvalidOutsideIn ();
            }
        }
        /// <summary>
        /// Unlike UpdateMaxLevel, this sets the level exactly and can lower it, for example after
        /// deep items are removed. An unchanged value skips the invalidation.
        /// </summary>
        internal void SetMaxLevel(int level)
        {
            if (level != m_MaxLevel)
            {
                m_MaxLevel = level;
                MarkInvalidOutsideIn();
            }
        }
        /// <summary>
        /// Read-only view of m_MaxLevel. Changes go through UpdateMaxLevel or SetMaxLevel so that
        /// the invalidation always happens with them.
        /// </summary>
        internal int MaxLevel
        {
            get
            {
                return m_MaxLevel;
            }
        }
        /// <summary>
        /// Negative values are clamped to 0 before the comparison, so setting -2 when the value is
        /// already 0 does nothing and raises no notification. A real change is copied into
        /// m_CellRendering.MaxLines before MarkInvalidOutsideIn(true) runs, so the renderer already
        /// holds the new limit by then.
        /// </summary>
        [Description("The maximum number of text lines to be displayed by cells in the item area.")]
        [Category("Appearance")]
        [DefaultValue(3)]        
        [SavePropsAttribute ()]
        public int MaxLines
        {
            get
            {
                return m_MaxLines;
            }
            set
            {
                if (value < 0)
                    value = 0;
                if (m_MaxLines != value)
                {
                    m_MaxLines = value;
                    m_CellRendering.MaxLines = value;
                    MarkInvalidOutsideIn(true);
                    NotifyPropertyChanged ("MaxLines");
                }
            }
        }
        /// <summary>
        /// Read-only: the control owns the ToolTipClass instance. Because of the Content
        /// serialization visibility, the designer saves the members of this instance rather than
        /// assigning a new one.
        /// </summary>
        [Description("The control's ToolTipClass instance defining tooltips.")]
        [Category("Misc")]
        [DesignerSerializationVisibility (DesignerSerializationVisibility.Content)]
        [SavePropsAttribute()]
        [Editor (typeof (PropertyEditor), typeof (UITypeEditor))]
        public ToolTipClass ToolTip
        {
            get
            {
                return m_ToolTip;
            } 
        }
        /// <summary>
        /// Same arrangement as ToolTip: a read-only, control-owned instance whose members are saved
        /// by the designer, edited through PropertyEditor.
        /// </summary>
        [Description("The control's ToolTipClass instance defining scrolltips.")]
        [Category("Misc")]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        [Editor(typeof(PropertyEditor), typeof(UITypeEditor))]
        [SavePropsAttribute()]
        public ToolTipClass ScrollTip
        {
            get
            {
                return m_ScrollTip;
            }
        }
        /// <summary>
        /// Public entry point that forwards the cell as a plain object. Which kinds of cell
        /// actually produce a result depends on the type checks in GetDimensions.
        /// </summary>
        public Rectangle GetDimension(CellBaseClass Cell)
        {
            return GetDimensions(Cell);
        }
        /// <summary>
        /// Runs a dimensions strategy against the pane that holds o and returns the strategy's
        /// rDimensions. Reading Handle here makes Windows Forms create the window handle if it does
        /// not exist yet. If no branch matches, no StrategyRoutine runs and the method returns
        /// rDimensions exactly as StrategyClass.StrategyDimensions left it.
        /// </summary>
        internal Rectangle GetDimensions(object o)
        {
            Graphics OwningGraphics = Graphics.FromHwnd(Handle);
            StrategyClass eventStrategy = StrategyClass.StrategyDimensions(OwningGraphics, this, o);
            // Pane objects are matched by reference against the six panes. The right-hand panes
            // are matched only while the splitter is visible, so a right pane passed in while the
            // splitter is hidden falls through with no routine run.
            if (o is ItemsControlClass)
            {
                // Each branch sets ContainingControl before calling StrategyRoutine, so the
                // strategy knows which pane it is measuring in.
                if (o == m_CoreLeft)
                {
                    eventStrategy.ContainingControl = m_CoreLeft;
                    m_CoreLeft.StrategyRoutine(eventStrategy);
                }
                else if ((Splitter.Visible) && (o == m_CoreRight))
                {
                    eventStrategy.ContainingControl = m_CoreRight;
                    m_CoreRight.StrategyRoutine(eventStrategy);
                }
                else if (o == m_HeaderLeft)
                {
                    eventStrategy.ContainingControl = m_HeaderLeft;
                    m_HeaderLeft.StrategyRoutine(eventStrategy);
                }
                else if (((Splitter.Visible) && (o == m_HeaderRight)))
                {
                    eventStrategy.ContainingControl = m_HeaderRight;
                    m_HeaderRight.StrategyRoutine(eventStrategy);
                }
                else if (o == m_FooterLeft)
                {
                    eventStrategy.ContainingControl = m_FooterLeft;
                    m_FooterLeft.StrategyRoutine(eventStrategy);
                }
                else if ((Splitter.Visible) && (o == m_FooterRight))
                {
                    eventStrategy.ContainingControl = m_FooterRight;
                    m_FooterRight.StrategyRoutine(eventStrategy);
                }
            }
            else
            {
                // For cells and row headers, the owning item's UsageLocation chooses the area
                // (header, footer or items), and inLeftPane chooses the side.
                UsageLocationEnum usageLocation;
                bool inLeftPane;
                // Row headers are always treated as part of the left pane.
                if (o is RowHeaderClass)
                {
                    RowHeaderClass rowHeader = (RowHeaderClass) o;
                    usageLocation = rowHeader.OwningItem.UsageLocation;
                    inLeftPane = true;
                }
                else if (o is CellClass)
                {
                    CellClass cell = (CellClass) o;
                    usageLocation = cell.OwningItem.UsageLocation;
                    inLeftPane = cell.InLeftPane;
                }
                else
                {
                    OwningGraphics.Dispose();
                    return eventStrategy.rDimensions;
                }
                // Here the right pane is chosen from inLeftPane alone, without checking
                // Splitter.Visible. A UsageLocation value with no matching case runs no routine.
                switch (usageLocation)
                {
                    case UsageLocationEnum.header:
                        if (inLeftPane)
                        {
                            eventStrategy.ContainingControl = m_HeaderLeft;
                            m_HeaderLeft.StrategyRoutine(eventStrategy);
                        }
                        else
                        {
                            eventStrategy.ContainingControl = m_HeaderRight;
                            m_HeaderRight.StrategyRoutine(eventStrategy);
                        }
                        break;
                    case UsageLocationEnum.footer:
                        if (inLeftPane)
                        {
                            eventStrategy.ContainingControl = m_FooterLeft;
                            m_FooterLeft.StrategyRoutine(eventStrategy);
                        }
                        else
                        {
                            eventStrategy.ContainingControl = m_FooterRight;
                            m_FooterRight.StrategyRoutine(eventStrategy);
                        }
                        break;
                    case UsageLocationEnum.items:
                        if (inLeftPane)
                        {
                            eventStrategy.ContainingControl = m_CoreLeft;
                            m_CoreLeft.StrategyRoutine(eventStrategy);
                        }
                        else
                        {
                            eventStrategy.ContainingControl = m_CoreRight;
                            m_CoreRight.StrategyRoutine(eventStrategy);
                        }
                        break;
                }
            }
            // Releases the Graphics created from the window handle, on the path shared by every
            // branch that ran a routine.
            OwningGraphics.Dispose();
            return eventStrategy.rDimensions; 
        }
        /// <summary>
        /// With the splitter visible, HorizontalExtent covers columns from
        /// Columns.FirstDisplayedIndex to Splitter.Left.LastDisplayedIndex, and
        /// HorizontalExtentRight covers columns from Splitter.Right.FirstDisplayedIndex to
        /// Columns.LastDisplayedIndex. For example, with displayed columns 0 to 4, the left side
        /// ending at 1 and the right side starting at 2, the left extent comes from the range 0 to
        /// 1 and the right extent from 2 to 4. Without the splitter, every displayed column goes
        /// into HorizontalExtent and the right extent is set to 0.
        /// </summary>
        [Description("Recalculates the optimal horizontal scrolling extent.")]
        public void RecalcHorizontalExtent()
        {
            if (Splitter.Visible)
            {
                int columnIndex = Columns.FirstDisplayedIndex;
                int lastDisplayedIndex = Splitter.Left.LastDisplayedIndex;
                HorizontalExtent = Columns.CalcColumnWidth(columnIndex, lastDisplayedIndex);
                columnIndex = Splitter.Right.FirstDisplayedIndex;
                lastDisplayedIndex = Columns.LastDisplayedIndex;
                HorizontalExtentRight = Columns.CalcColumnWidth(columnIndex, lastDisplayedIndex);
            }
            else
            {
                int firstDisplayedIndex = Columns.FirstDisplayedIndex;
                int lastDisplayedIndex = Columns.LastDisplayedIndex;
                HorizontalExtent = Columns.CalcColumnWidth(firstDisplayedIndex, lastDisplayedIndex);
                HorizontalExtentRight = 0;
            }
        }
        /// <summary>
        /// Changing this also sets FlybyHighlightUnderline when m_fOlderThan_2_0_8_0 is set. That
        /// setter raises its own notification and invalidation, so a single assignment here can
        /// raise two notifications. The field is stored first, so both notifications see the new
        /// highlight value.
        /// </summary>
        [Description("Indicates whether items in the item area are highlighted as the mouse cursor moves over cells.")]
        [SavePropsAttribute()]
        [DefaultValue(true)]
        [Category("Behavior")]
        public bool FlybyHighlight
        {
            get
            {
                return m_fFlybyHighlight;
            }
            set
            {
                if (m_fFlybyHighlight != value)
                {
                    m_fFlybyHighlight = value;
                    if (m_fOlderThan_2_0_8_0) 
                    { 
                        FlybyHighlightUnderline = value; 
                    };
                    MarkInvalidOutsideIn();
                    NotifyPropertyChanged("FlybyHighlight");
                }
            }
        }
        /// <summary>
        /// The value is copied into m_CellRendering.UnderlineHot, which keeps the renderer in step
        /// with the control's setting.
        /// </summary>
        [Description("whether items in the item area are underlined as the mouse cursor moves over cells.")]
        [SavePropsAttribute()]
        [DefaultValue(true)]
        [Category("Behavior")]
        public bool FlybyHighlightUnderline
        {
            get
            {
                return m_fFlybyHighlightUnderline;
            }
            set
            {
                if (m_fFlybyHighlightUnderline != value)
                {
                    m_fFlybyHighlightUnderline = value;
                    m_CellRendering.UnderlineHot = value;
                    MarkInvalidOutsideIn();
                    NotifyPropertyChanged("FlybyHighlightUnderline");
                }
            }
        }
        /// <summary>
        /// Shows a modal dialog and disposes the form once it closes. At design time the dialog
        /// comes from PropertyForm.AboutBox. At run time an AboutForm is created with false as its
        /// second argument.
        /// </summary>
        [Description("Displays the product's About box.")]
        public void AboutBox()
        {
            if (DesignMode)
            {
                PropertyForm form = PropertyForm.AboutBox(this);
                form.ShowDialog();
                form.Dispose();
            }
            else
            {
                AboutForm form = new AboutForm(this, false);
                form.ShowDialog();
                form.Dispose();
            }
        }
        /// <summary>
        /// Always shows AboutForm with true as its second argument, whatever the DesignMode state,
        /// which is what sets it apart from the public overload's run-time branch.
        /// </summary>
        internal void AboutBox(bool fDesignerInfo)
        {
            AboutForm form = new AboutForm(this, true);
            form.ShowDialog();
            form.Dispose();
        }
        /// <summary>
        /// Setting the current value again is ignored, so repeated assignments do not invalidate
        /// the control or raise notifications.
        /// </summary>
        [Description("The background color of the empty area in the item area.")]
        [SavePropsAttribute ()]
        [DefaultValue(typeof(Color), "Window")]
        [Category("Appearance")]
        public Color EmptyAreaBackColor
        {
            get
            {
                return m_EmptyAreaBackColor;
            }
            set
            {
                if (m_EmptyAreaBackColor != value)
                {
                    m_EmptyAreaBackColor = value;
                    MarkInvalidOutsideIn();
                    NotifyPropertyChanged("EmptyAreaBackColor");
                }
            }
        }
        /// <summary>
        /// The override keeps its value in m_BackColor and returns it from the getter, so this
        /// property reads only that field and not the storage of the base class. An equal value is
        /// ignored.
        /// </summary>
        [Description("The default background color for items in the item area.")]
        [SavePropsAttribute()]
        [DefaultValue(typeof(Color), "")]
        [Category("Appearance")]
        public override Color BackColor
        {
            get
            {
                return m_BackColor;
            }
            set
            {
                if (m_BackColor != value)
                {
                    m_BackColor = value;
                    MarkInvalidOutsideIn();
                    NotifyPropertyChanged("BackColor");
                }
            }
        }
        /// <summary>
        /// This setter has no equality check, so every assignment, even of the same color,
        /// invalidates the control and raises a notification. The selected, no-focus, odd-row,
        /// gray-text and most grid and tree-line setters below behave the same way.
        /// </summary>
        [Description("The default foreground color for items in the item area.")]
        [SavePropsAttribute ()]
        [DefaultValue(typeof(Color), "WindowText")]
        [Category("Appearance")]
        public override Color ForeColor
        {
            get
            {
                return m_ForeColor;
            }
            set
            {
                m_ForeColor = value;
                MarkInvalidOutsideIn();
                NotifyPropertyChanged("ForeColor");
            }
        }
        /// <summary>
        /// Unconditional store, invalidation and notification. Assigning the same color still
        /// triggers both.
        /// </summary>
        [Description("The default background color for items in the item area that are selected.")]
        [SavePropsAttribute ()]
        [DefaultValue(typeof(Color), "Highlight")]
        [Category("Appearance")]
        public Color BackColorSelected
        {
            get
            {
                return m_BackColorSelected;
            }
            set
            {
                m_BackColorSelected = value;
                MarkInvalidOutsideIn();
                NotifyPropertyChanged("BackColorSelected");
            }
        }
        /// <summary>
        /// Same unconditional pattern as BackColorSelected. It pairs with it for selected items
        /// while the control has focus.
        /// </summary>
        [Description("The default foreground color for items in the item area that are selected.")]
        [SavePropsAttribute ()]
        [DefaultValue(typeof(Color), "HighlightText")]
        [Category("Appearance")]
        public Color ForeColorSelected
        {
            get
            {
                return m_ForeColorSelected;
            }
            set
            {
                m_ForeColorSelected = value;
                MarkInvalidOutsideIn();
                NotifyPropertyChanged("ForeColorSelected");
            }
        }
        /// <summary>
        /// Used for selected items while the control lacks focus. Like the other selection colors,
        /// every assignment invalidates and notifies.
        /// </summary>
        [Description("The default background color for items in the item area that are selected, when the control does not have the input focus.")]
        [SavePropsAttribute()]
        [DefaultValue(typeof(Color), "")]
        [Category("Appearance")]
        public Color BackColorSelectedNoFocus
        {
            get
            {
                return m_BackColorSelectedNoFocus;
            }
            set
            {
                m_BackColorSelectedNoFocus = value;
                MarkInvalidOutsideIn();
                NotifyPropertyChanged("BackColorSelectedNoFocus");
            }
        }
        /// <summary>
        /// Counterpart of BackColorSelectedNoFocus for text. It follows the same unconditional set
        /// pattern.
        /// </summary>
        [Description("The default foreground color for items in the item area that are selected, when the control does not have the input focus.")]
        [SavePropsAttribute ()]
        [DefaultValue(typeof(Color), "")]
        [Category("Appearance")]
        public Color ForeColorSelectedNoFocus
        {
            get
            {
                return m_ForeColorSelectedNoFocus;
            }
            set
            {
                m_ForeColorSelectedNoFocus = value;
                MarkInvalidOutsideIn();
                NotifyPropertyChanged("ForeColorSelectedNoFocus");
            }
        }
        /// <summary>
        /// Alternate-row background. No equality check, so even a repeated value invalidates and
        /// notifies.
        /// </summary>
        [Description("The default background color for items in the item area (odd numbered items).")]
        [SavePropsAttribute ()]
        [DefaultValue(typeof(Color), "")]
        [Category("Appearance")]
        public Color BackColorOdd
        {
            get
            {
                return m_BackColorOdd;
            }
            set
            {
                m_BackColorOdd = value;
                MarkInvalidOutsideIn();
                NotifyPropertyChanged("BackColorOdd");
            }
        }
        /// <summary>
        /// Alternate-row text color, using the same unconditional setter pattern as BackColorOdd.
        /// </summary>
        [Description("The default foreground color for items in the item area (odd numbered items).")]
        [SavePropsAttribute ()]
        [DefaultValue(typeof(Color), "WindowText")]
        [Category("Appearance")]
        public Color ForeColorOdd
        {
            get
            {
                return m_ForeColorOdd;
            }
            set
            {
                m_ForeColorOdd = value;
                MarkInvalidOutsideIn();
                NotifyPropertyChanged("ForeColorOdd");
            }
        }
        /// <summary>
        /// Color for disabled items. Every assignment invalidates and notifies.
        /// </summary>
        [Description("The default foreground color for items in the item area that are disabled.")]
        [SavePropsAttribute ()]
        [DefaultValue(typeof(Color), "GrayText")]
        [Category("Appearance")]
        public Color GrayText
        {
            get
            {
                return m_GrayText;
            }
            set
            {
                m_GrayText = value;
                MarkInvalidOutsideIn();
                NotifyPropertyChanged("GrayText");
            }
        }
        /// <summary>
        /// Besides storing the color, the setter passes it to the static
        /// CellClass.SetGridLineColorHorizontal. That is a call on the type, not on this control's
        /// renderer, and it is made before invalidating so that redrawing sees the new color.
        /// </summary>
        [Description("The color used for horizontal grid lines.")]
        [SavePropsAttribute ()]
        [DefaultValue(typeof(Color), "Control")]
        [Category("Appearance")]
        public Color GridHorizontalColor
        {
            get
            {
                return m_GridHorizontalColor;
            }
            set
            {
                m_GridHorizontalColor = value;
                CellClass.SetGridLineColorHorizontal(m_GridHorizontalColor);
                MarkInvalidOutsideIn();
                NotifyPropertyChanged("GridHorizontalColor");
            }
        }
        /// <summary>
        /// Vertical counterpart of GridHorizontalColor, passed to the static
        /// CellClass.SetGridLineColorVertical before invalidation.
        /// </summary>
        [Description("The color used for vertical grid lines.")]
        [SavePropsAttribute ()]
        [DefaultValue(typeof(Color), "Control")]
        [Category("Appearance")]
        public Color GridVerticalColor
        {
            get
            {
                return m_GridVerticalColor;
            }
            set
            {
                m_GridVerticalColor = value;
                CellClass.SetGridLineColorVertical(m_GridVerticalColor);
                MarkInvalidOutsideIn();
                NotifyPropertyChanged("GridVerticalColor");
            }
        }
        /// <summary>
        /// Background of the hierarchy area. It is stored and invalidated on every assignment.
        /// </summary>
        [Description("The background color of the hierarchy area.")]
        [SavePropsAttribute ()]
        [DefaultValue(typeof(Color), "Window")]
        [Category("Appearance")]
        public Color HierarchyAreaColor
        {
            get
            {
                return m_HierarchyAreaColor;
            }
            set
            {
                m_HierarchyAreaColor = value;
                MarkInvalidOutsideIn();
                NotifyPropertyChanged("HierarchyAreaColor");
            }
        }
        /// <summary>
        /// Selects which grid lines are drawn. No equality check, so every assignment invalidates
        /// and notifies.
        /// </summary>
        [Description("The grid lines style for all cells in the tree control.")]
        [SavePropsAttribute()]
        [DefaultValue(GridLinesStyleEnum.Both)]
        [Category("Appearance")]
        public GridLinesStyleEnum GridLines
        {
            get
            {
                return m_GridLines;
            }
            set
            {
                m_GridLines = value;
                MarkInvalidOutsideIn();
                NotifyPropertyChanged("GridLines");
            }
        }
        /// <summary>
        /// Internal flag that invalidates when set but raises no property-change notification,
        /// unlike the public grid-line settings.
        /// </summary>
        internal bool GridLinesRaw
        {
            get
            {
                return m_GridLinesRaw;
            }
            set
            {
                m_GridLinesRaw = value;
                MarkInvalidOutsideIn();
            }
        }
        /// <summary>
        /// Pen style for grid lines. It follows the unconditional store, invalidate and notify
        /// pattern.
        /// </summary>
        [Description("The pen style used to draw grid lines.")]
        [SavePropsAttribute()]
        [DefaultValue(LinesPenStyleEnum.Solid)]
        [Category("Appearance")]
        public LinesPenStyleEnum GridLinesPen
        {
            get
            {
                return m_GridLinesPen;
            }
            set
            {
                m_GridLinesPen = value;
                MarkInvalidOutsideIn();
                NotifyPropertyChanged("GridLinesPen");
            }
        }
        /// <summary>
        /// Pen style for tree lines, set the same way as GridLinesPen.
        /// </summary>
        [Description("The pen style used to draw tree lines.")]
        [SavePropsAttribute()]
        [DefaultValue(LinesPenStyleEnum.Solid)]
        [Category("Appearance")]
        public LinesPenStyleEnum TreeLinesPen
        {
            get
            {
                return m_TreeLinesPen;
            }
            set
            {
                m_TreeLinesPen = value;
                MarkInvalidOutsideIn();
                NotifyPropertyChanged("TreeLinesPen");
            }
        }
        /// <summary>
        /// Like the grid colors, the value is also passed to the static CellClass.SetTreeLineColor
        /// before invalidation.
        /// </summary>
        [Description("The color used for tree lines. ")]
        [SavePropsAttribute ()]
        [DefaultValue(typeof(Color), "ControlDark")]
        [Category("Appearance")]
        public Color TreeLineColor
        {
            get
            {
                return m_TreeLineColor;
            }
            set
            {
                m_TreeLineColor = value;
                CellClass.SetTreeLineColor(m_TreeLineColor);
                MarkInvalidOutsideIn();
                NotifyPropertyChanged("TreeLineColor");
            }
        }
        /// <summary>
        /// Chooses how tree lines are shown. Every assignment invalidates and notifies.
        /// </summary>
        [Description("Indicates how tree lines are displayed.")]
        [SavePropsAttribute()]
        [DefaultValue(TreeLineStyleEnum.AllLevels)]
        [Category("Appearance")]
        public TreeLineStyleEnum TreeLineStyle
        {
            get
            {
                return m_TreeLineStyle;
            }
            set
            {
                m_TreeLineStyle = value;
                MarkInvalidOutsideIn();
                NotifyPropertyChanged("TreeLineStyle");
            }
        }
        /// <summary>
        /// From this property down, the setters compare against the current value first, so only
        /// real changes invalidate and notify.
        /// </summary>
        [Description("Indicates whether the hierarchy area, in the hierarchy column, inherits the cell's background color.")]
        [SavePropsAttribute()]
        [DefaultValue(HierarchyColorStyleEnum.Inherit)]
        [Category("Appearance")]
        public HierarchyColorStyleEnum HierarchyColorStyle
        {
            get
            {
                return m_HierarchyColorStyle;
            }
            set
            {
                if (m_HierarchyColorStyle != value)
                {
                    m_HierarchyColorStyle = value;
                    MarkInvalidOutsideIn();
                    NotifyPropertyChanged("HierarchyColorStyle");
                }
            }
        }
        /// <summary>
        /// First of four colors (outer border, inner border, gradient start, gradient end) that
        /// describe the outline of a selected item. Each one is change-checked on its own.
        /// </summary>
        [Description("The outer border of the selection outline.")]
        [SavePropsAttribute ()]
        [DefaultValue(typeof(Color), "DeepSkyBlue")]
        [Category("Appearance")]
        public Color SelectionOutlineBorder
        {
            get
            {
                return m_SelectionOutlineBorder;
            }
            set
            {
                if (m_SelectionOutlineBorder != value)
                {
                    m_SelectionOutlineBorder = value;
                    MarkInvalidOutsideIn();
                    NotifyPropertyChanged("SelectionOutlineBorder");
                }
            }
        }
        /// <summary>
        /// Inner border of the selection outline. Only a real change invalidates and notifies.
        /// </summary>
        [Description("The inner border of the selection outline.")]
        [SavePropsAttribute ()]
        [DefaultValue(typeof(Color), "LightBlue")]
        [Category("Appearance")]
        public Color SelectionInnerBorder
        {
            get
            {
                return m_SelectionInnerBorder;
            }
            set
            {
                if (m_SelectionInnerBorder != value)
                {
                    m_SelectionInnerBorder = value;
                    MarkInvalidOutsideIn();
                    NotifyPropertyChanged("SelectionInnerBorder");
                }
            }
        }
        /// <summary>
        /// SelectionFill1 and SelectionFill2 are the two ends of the vertical gradient, so changing
        /// either one alone alters the whole fill.
        /// </summary>
        [Description("The starting color of the vertical gradient fill used for the selection outline.")]
        [SavePropsAttribute ()]
        [DefaultValue(typeof(Color), "LightBlue")]
        [Category("Appearance")]
        public Color SelectionFill1
        {
            get
            {
                return m_SelectionFill1;
            }
            set
            {
                if (m_SelectionFill1 != value)
                {
                    m_SelectionFill1 = value;
                    MarkInvalidOutsideIn();
                    NotifyPropertyChanged("SelectionFill1");
                }
            }
        }
        /// <summary>
        /// End color of the selection gradient, change-checked like SelectionFill1.
        /// </summary>
        [Description("The ending color of the vertical gradient fill used for the selection outline.")]
        [SavePropsAttribute ()]
        [DefaultValue(typeof(Color), "White")]
        [Category("Appearance")]
        public Color SelectionFill2
        {
            get
            {
                return m_SelectionFill2;
            }
            set
            {
                if (m_SelectionFill2 != value)
                {
                    m_SelectionFill2 = value;
                    MarkInvalidOutsideIn();
                    NotifyPropertyChanged("SelectionFill2");
                }
            }
        }
        /// <summary>
        /// The SelectionHover colors mirror the four Selection colors and apply while the mouse is
        /// over a selected item or cell.
        /// </summary>
        [Description("The outer border of the flyby highlighting outline of a selected item or cell.")]
        [SavePropsAttribute ()]
        [DefaultValue(typeof(Color), "DeepSkyBlue")]
        [Category("Appearance")]
        public Color SelectionHoverOutlineBorder
        {
            get
            {
                return m_SelectionHoverOutlineBorder;
            }
            set
            {
                if (m_SelectionHoverOutlineBorder != value)
                {
                    m_SelectionHoverOutlineBorder = value;
                    MarkInvalidOutsideIn();
                    NotifyPropertyChanged("SelectionHoverOutlineBorder");
                }
            }
        }
        /// <summary>
        /// Inner border used while hovering over a selected item. It is change-checked.
        /// </summary>
        [Description("The inner border of the flyby highlighting outline of a selected item or cell.")]
        [SavePropsAttribute ()]
        [DefaultValue(typeof(Color), "LightBlue")]
        [Category("Appearance")]
        public Color SelectionHoverInnerBorder
        {
            get
            {
                return m_SelectionHoverInnerBorder;
            }
            set
            {
                if (m_SelectionHoverInnerBorder != value)
                {
                    m_SelectionHoverInnerBorder = value;
                    MarkInvalidOutsideIn();
                    NotifyPropertyChanged("SelectionHoverInnerBorder");
                }
            }
        }
        /// <summary>
        /// Start of the hover gradient for selected items. It pairs with SelectionHoverFill2.
        /// </summary>
        [Description("The starting color of the vertical gradient fill used for the flyby highlighting outline of a selected item or cell.")]
        [SavePropsAttribute ()]
        [DefaultValue(typeof(Color), "LightBlue")]
        [Category("Appearance")]
        public Color SelectionHoverFill1
        {
            get
            {
                return m_SelectionHoverFill1;
            }
            set
            {
                if (m_SelectionHoverFill1 != value)
                {
                    m_SelectionHoverFill1 = value;
                    MarkInvalidOutsideIn();
                    NotifyPropertyChanged("SelectionHoverFill1");
                }
            }
        }
        /// <summary>
        /// End of the hover gradient for selected items. Only a real change invalidates and
        /// notifies.
        /// </summary>
        [Description("The ending color of the vertical gradient fill used for the flyby highlighting outline of a selected item or cell.")]
        [SavePropsAttribute ()]
        [DefaultValue(typeof(Color), "White")]
        [Category("Appearance")]
        public Color SelectionHoverFill2
        {
            get
            {
                return m_SelectionHoverFill2;
            }
            set
            {
                if (m_SelectionHoverFill2 != value)
                {
                    m_SelectionHoverFill2 = value;
                    MarkInvalidOutsideIn();
                    NotifyPropertyChanged("SelectionHoverFill2");
                }
            }
        }
        /// <summary>
        /// The Hover colors are the same four-part outline, used for items that are not selected.
        /// </summary>
        [Description("The outer border of the flyby highlighting outline of an item that is not selected.")]
        [SavePropsAttribute ()]
        [DefaultValue(typeof(Color), "LightBlue")]
        [Category("Appearance")]
        public Color HoverOutlineBorder
        {
            get
            {
                return m_HoverOutlineBorder;
            }
            set
            {
                if (m_HoverOutlineBorder != value)
                {
                    m_HoverOutlineBorder = value;
                    MarkInvalidOutsideIn();
                    NotifyPropertyChanged("HoverOutlineBorder");
                }
            }
        }
        /// <summary>
        /// Inner border of the hover outline for items that are not selected. It is change-checked.
        /// </summary>
        [Description("The inner border of the flyby highlighting outline of an item that is not selected.")]
        [SavePropsAttribute ()]
        [DefaultValue(typeof(Color), "LightGray")]
        [Category("Appearance")]
        public Color HoverInnerBorder
        {
            get
            {
                return m_HoverInnerBorder;
            }
            set
            {
                if (m_HoverInnerBorder != value)
                {
                    m_HoverInnerBorder = value;
                    MarkInvalidOutsideIn();
                    NotifyPropertyChanged("HoverInnerBorder");
                }
            }
        }
        /// <summary>
        /// Start of the gradient for items that are hovered but not selected. It pairs with
        /// HoverFill2.
        /// </summary>
        [Description("The starting color of the vertical gradient fill used for the flyby highlighting outline of an item that is not selected.")]
        [SavePropsAttribute ()]
        [DefaultValue(typeof(Color), "LightBlue")]
        [Category("Appearance")]
        public Color HoverFill1
        {
            get
            {
                return m_HoverFill1;
            }
            set
            {
                if (m_HoverFill1 != value)
                {
                    m_HoverFill1 = value;
                    MarkInvalidOutsideIn();
                    NotifyPropertyChanged("HoverFill1");
                }
            }
        }
        /// <summary>
        /// End of the gradient for items that are hovered but not selected. Only a real change
        /// invalidates and notifies.
        /// </summary>
        [Description("The ending color of the vertical gradient fill used for the flyby highlighting outline of an item that is not selected.")]
        [SavePropsAttribute ()]
        [DefaultValue(typeof(Color), "White")]
        [Category("Appearance")]
        public Color HoverFill2
        {
            get
            {
                return m_HoverFill2;
            }
            set
            {
                if (m_HoverFill2 != value)
                {
                    m_HoverFill2 = value;
                    MarkInvalidOutsideIn();
                    NotifyPropertyChanged("HoverFill2");
                }
            }
        }
        /// <summary>
        /// The setter first unlinks the previous ContentsClass from this control, then links the
        /// new one, and only then calls Update, so Update runs while the owner link is already set.
        /// The value must not be null, because it is dereferenced right after being stored.
        /// </summary>
        [Description("The instance of the ContentsClass class that is used to serialize the contents of the tree control.")]
        [Browsable(false)]
        [Category("Misc")]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        [SavePropsAttribute(false)]
        public ContentsClass Contents
        {
            get
            {
                return m_Contents;
            }
            set
            {
                if (m_Contents != null)
                {
                    m_Contents.m_OwningControl = null;
                }
                m_Contents = value;
                m_Contents.m_OwningControl = this;
                m_Contents.Update();
                NotifyPropertyChanged("Contents");
            }
        }
        /// <summary>
        /// Hides the base property and casts the base value to this project's Settings type. If the
        /// base holds any other type, the cast throws an InvalidCastException. The setter is
        /// private and the designer does not serialize this property.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        internal new Alnonix.SftTreeNET.Properties.Settings ComponentSettings
        {
            get
            {
                return (Alnonix.SftTreeNET.Properties.Settings)base.ComponentSettings;
            }
            private set
            {
                base.ComponentSettings = value;
            }
        }
        /// <summary>
        /// The chained assignment stores the new color both in this control's field and in
        /// Gadgets.m_ItemButtonLightColor, so the button drawing code and the property stay in
        /// agreement.
        /// </summary>
        [Description("The color used to draw the lighted edge of a button in the item area (BackgroundAppearanceEnum.ButtonPlain only).")]
        [SavePropsAttribute()]
        [DefaultValue(typeof(Color), "ControlLight")]
        [Category("Appearance")]
        public Color ButtonLightColor
        {
            get
            {
                return m_ButtonLightColor;
            }
            set
            {
                if (m_ButtonLightColor != value)
                {
                    Gadgets.m_ItemButtonLightColor = m_ButtonLightColor = value;
                    MarkInvalidOutsideIn();
                    NotifyPropertyChanged("ButtonLightColor");
                }
            }
        }
        /// <summary>
        /// Windows Forms designers call a ShouldSerialize method to decide whether to save the
        /// property. Here that decision compares against ButtonLightColorDefault rather than
        /// relying on the DefaultValue attribute alone.
        /// </summary>
        private bool ShouldSerializeButtonLightColor()
        {
            return ButtonLightColor != ButtonLightColorDefault;
        }
        /// <summary>
        /// Like ButtonLightColor, a real change is copied into Gadgets.m_ItemButtonLightLightColor
        /// as well as the control's own field before invalidation.
        /// </summary>
        [Description("The color used to draw the highlighted edge of a button in the item area (BackgroundAppearanceEnum.ButtonPlain only).")]
        [SavePropsAttribute()]
        [DefaultValue(typeof(Color), "ControlLightLight")]
        [Category("Appearance")]
        public Color ButtonLightLightColor
        {
            get
            {
                return m_ButtonLightLightColor;
            }
            set
            {
                if (m_ButtonLightLightColor != value)
                {
                    Gadgets.m_ItemButtonLightLightColor = m_ButtonLightLightColor = value;
                    MarkInvalidOutsideIn();
                    NotifyPropertyChanged("ButtonLightLightColor");
                }
            }
        }
        /// <summary>
        /// The designer saves this color only when it differs from ButtonLightLightColorDefault.
        /// </summary>
        private bool ShouldSerializeButtonLightLightColor()
        {
            return ButtonLightLightColor != ButtonLightLightColorDefault;
        }
        /// <summary>
        /// A real change is copied into Gadgets.m_ItemButtonDarkDarkColor in the same chained
        /// assignment, and an equal value is ignored.
        /// </summary>
        [Description("The color used to draw the dark edge of a button in the item area (BackgroundAppearanceEnum.ButtonPlain only).")]
        [SavePropsAttribute()]
        [DefaultValue(typeof(Color), "ControlDarkDark")]
        [Category("Appearance")]
        public Color ButtonDarkDarkColor
        {
            get
            {
                return m_ButtonDarkDarkColor;
            }
            set
            {
                if (m_ButtonDarkDarkColor != value)
                {
                    Gadgets.m_ItemButtonDarkDarkColor = m_ButtonDarkDarkColor = value;
                    MarkInvalidOutsideIn();
                    NotifyPropertyChanged("ButtonDarkDarkColor");
                }
            }
        }
    }
}
