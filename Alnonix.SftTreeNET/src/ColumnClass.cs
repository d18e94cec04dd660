/*
 * Holds the settings of one column of an SftTree control: width, display position, pane
 * membership, hierarchy flag, cell merge defaults, colors, grid lines and tooltips. Most members
 * call NeedsOwner first, so a column must be attached to its SftTree through the internal
 * constructor or UpdateOwner before use. Index is the column's slot in the collection and Position
 * its display order; the owner's Columns collection translates between them. Layout setters push
 * width changes into the owner's extents and totals, and Offset walks the displayed columns to
 * give the pixel position that ScrollIntoView uses. The file also holds a modal type editor and a
 * string converter for contents values.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Design;
using Alnonix.Controls;

namespace Alnonix.SftTreeNET {

    /// <summary>
    /// A column can be created detached, through the parameterless or the full constructor, and
    /// attached later; until then, reading or writing nearly any property throws ControlException.
    /// </summary>
    [Serializable()]
    [TypeConverter(typeof(ColumnConverter))]
    [Description("An instance of the ColumnClass class represents one individual column in a SftTree/NET control.")]
    public class ColumnClass: IOwningControl, IOwningControlBase {

        // Ctor
        [Description("Initializes a new instance of the ColumnClass class.")]
        public ColumnClass(int Width, int Position, bool Resizable, bool Reorderable, bool KeepPosition,
            int MinWidth, int MaxWidth, bool MergeWithNextDefault, bool MergeWithLowerDefault,
            bool AllowMergeFromPreviousDefault, bool AllowMergeFromUpperDefault, bool ShowToolTips,
            bool ShowHierarchy, Color BackColor, Color ForeColor, Color BackColorSelected, Color ForeColorSelected,
            GridLinesOptStyleEnum GridLinesStyle) {
            // Values are written straight to the fields rather than through the property setters,
            // so no owner is needed and nothing is invalidated or clamped against the other width
            // limit here.
            if (Width < 0) {
                throw new System.ArgumentOutOfRangeException("Width");
            }
            m_Width = Width;
            // -1 is accepted and matches the field default. The value goes to m_PositionLoad,
            // which is read through the internal PositionLoad property; the live m_Position stays
            // at -1 until the Position setter or _Position assigns it.
            if (Position < -1) {
                throw new System.ArgumentOutOfRangeException("Position");
            }
            m_PositionLoad = Position;
            m_fResizable = Resizable;
            m_fReorderable = Reorderable;
            m_fKeepPosition = KeepPosition;
            if (MinWidth < 0) {
                throw new System.ArgumentOutOfRangeException("MinWidth");
            }
            m_MinWidth = MinWidth;
            if (MaxWidth < 0) {
                throw new System.ArgumentOutOfRangeException("MaxWidth");
            }
            m_MaxWidth = MaxWidth;
            m_MergeWithNextDefault = MergeWithNextDefault;
            m_MergeWithLowerDefault = MergeWithLowerDefault;
            m_AllowMergeFromPreviousDefault = AllowMergeFromPreviousDefault;
            m_AllowMergeFromUpperDefault = AllowMergeFromUpperDefault;
            m_fToolTips = ShowToolTips;
            m_fHierarchy = ShowHierarchy;
            m_BackColor = BackColor;
            m_ForeColor = ForeColor;
            m_BackColorSelected = BackColorSelected;
            m_ForeColorSelected = ForeColorSelected;
            m_GridLines = GridLinesStyle;
        }

        /// <summary>
        /// Keeps every field initializer: width 100, resizable, reorderable, tooltips shown, all
        /// colors empty, grid lines Default, no owner and index and position -1.
        /// </summary>
        [Description("Initializes a new instance of the ColumnClass class.")]
        public ColumnClass() {
        }

        // internal ctor, placeholder for possible future use
        internal ColumnClass(SftTree OwningControl) {
            m_OwningControl = OwningControl;
        }

        // updates a deserialized column
        internal void UpdateOwner(SftTree owningControl) {
            // Only the owner reference is replaced; index, position and all settings stay as they
            // were deserialized.
            m_OwningControl = owningControl;
        }

        // not part of an SftTree/NET object
        [Browsable(false)]
        SftTree IOwningControl.OwningControl {
            // Both explicit interface implementations return the same owner field as the internal
            // OwningControl property, typed for the two interfaces.
            get { return m_OwningControl; }
        }

        internal SftTree OwningControl {
            get { return m_OwningControl; }
        }

        // not part of an SftTree/NET object
        [Browsable(false)]
        AlnonixUserControl IOwningControlBase.OwningControl {
            get { return m_OwningControl; }
        }

        // helper that throws if invoked on detached column object
        private void NeedsOwner() {
            // Called at the top of most members, so using a detached column fails fast with a
            // ControlException rather than a null dereference deeper in the code.
            if (OwningControl == null) {
                throw new ControlException("The column object is not part of a control");
            }
        }

        // real width
        [Browsable(false)]
        [Description("The real width of the column.")]
        public int _Width {
            // Returns the stored width with no open-ended extra added, unlike the Width getter.
            get {
                NeedsOwner();
                return (m_Width);
            }
        }

        // width
        [Category("Layout")]
        [Description("The column's width, adjusting for open-ended columns.")]
        [DefaultValue(100)]
        [SavePropsAttribute()]
        public int Width {
            // The stored width is widened only for the last visible column of a pane. For example,
            // with a left pane area 500 wide, row headers 20, HorizontalExtent 400 and
            // HorizontalOffset 0, the extra is max(0, 500 - (20 + 400)) = 80, so a stored 100
            // reads as 180; once the extent minus offset fills the area, Math.Max keeps the extra
            // at 0.
            get {
                NeedsOwner();
                // implement open-ended columns
                if (IsLastDisplayedAndVisibleInLeftPane) {
                    // In the left pane the extra is added when the splitter is shown or the last
                    // column is open-ended, so the last left column reaches the pane's right edge.
                    if (OwningControl.Splitter.Visible || OwningControl.Columns.LastOpenended) {
                        return (m_Width + Math.Max(0, OwningControl.Splitter.Left.Area.Width - (OwningControl.RowHeaders.Width + (OwningControl.HorizontalExtent - OwningControl.HorizontalOffset))));
                    }
                }
                else if (OwningControl.Columns.LastOpenended && IsLastDisplayedAndVisible) {
                    // The right pane has no row headers, so only the right extent and right offset
                    // are subtracted from the right area width.
                    return (m_Width + Math.Max(0, OwningControl.Splitter.Right.Area.Width - (OwningControl.HorizontalExtentRight - OwningControl.HorizontalOffsetRight)));
                }
                return (m_Width);
            }

            // Negative values are clamped to 0. Because the getter may add open-ended extra,
            // reading Width and writing it back stores the enlarged value.
            set {
                NeedsOwner();
                if (m_Width == value) {
                    return;
                }
                value = Math.Max(0, value);
                int OldWidth = m_Width;
                m_Width = Math.Max(0, value);
                if (InLeftPane) {
                    if (OwningControl.HorizontalExtent != 0) {
                        // Extent and totals are shifted by the change instead of recomputed; an
                        // extent of 0 or a negative total is left untouched. Example: width 100
                        // set to 150 gives OldWidth - value = -50, so the extent grows by 50.
                        OwningControl.HorizontalExtent -= (OldWidth - value);
                    }
                    if (OwningControl.Columns.LeftTotals >= 0) {
                        OwningControl.Columns.LeftTotals -= (OldWidth - value);
                    }
                }
                else {
                    if (OwningControl.HorizontalExtentRight != 0) {
                        OwningControl.HorizontalExtentRight -= (OldWidth - value);
                    }
                    if (OwningControl.Columns.RightTotals >= 0) {
                        OwningControl.Columns.RightTotals -= (OldWidth - value);
                    }
                }
                // Layout-changing setters in this class pass true here, while the color setters
                // and ShowHierarchy pass false.
                OwningControl.MarkInvalidOutsideIn(true);
            }
        }

        private int m_Width = 100;

        // index
        [Browsable(false)]
        [Description("The column's zero-based index in the column collection.")]
        public int Index {
            // Index is assigned by the collection through _Index and stays -1 while the column is
            // not in a collection.
            get {
                NeedsOwner();
                return (m_Index);
            }
        }

        internal int _Index {
            set {
                m_Index = value;
            }
        }

        private int m_Index = -1;

        // position
        [Browsable(false)]
        [Category("Layout")]
        [Description("The column's zero-based display position, used to visually reorder columns.")]
        [SavePropsAttribute(false)]
        public int Position {
            get {
                NeedsOwner();
                return (m_Position);
            }

            // Moves this column to a new display position and shifts the others to keep positions
            // contiguous. Example with A,B,C,D at 0..3 and C moved to 0: C is set to -1, D drops
            // from 3 to 2, then A, B and D each rise by one, and C takes 0, giving C,A,B,D.
            set {
                NeedsOwner();
                if (m_Position == value) {
                    return;
                }
                // The range is checked against the column count, so a value outside 0..Count-1
                // throws before any position is touched.
                if ((value < 0) || (value >= OwningControl.Columns.Count)) {
                    throw new System.ArgumentOutOfRangeException("Position", "The Position property must be >= 0 and < Columns.Count.");
                }
                int OldPosition = m_Position;
                // Parking this column at -1 keeps it out of both shifting loops, since -1 is below
                // every old and new position.
                m_Position = -1;
                // The first loop closes the gap left at the old position; it is skipped when the
                // column had no position yet.
                if (OldPosition >= 0) {
                    foreach (ColumnClass Column in OwningControl.Columns.Collection) {
                        if (Column.m_Position >= OldPosition) {
                            Column.m_Position--;
                        }
                    }
                }
                // The second loop opens a gap at the target position for this column to fill.
                foreach (ColumnClass Column in OwningControl.Columns.Collection) {
                    if (Column.m_Position >= value) {
                        Column.m_Position++;
                    }
                }
                _Position = value;
                // Rebuilds the position-to-index mapping so lookups such as PositionToIndex see
                // the new order before the control is invalidated.
                OwningControl.Columns.Collection.FixIndexByPosition();
                OwningControl.MarkInvalidOutsideIn(true);
            }
        }

        /// <summary>
        /// The designer finds ShouldSerializePosition and ResetPosition by name; Position is only
        /// saved when it differs from Index, and a reset moves the column back so that display
        /// order matches collection order.
        /// </summary>
        private bool ShouldSerializePosition() {
            return (!(Position == Index));
        }

        private void ResetPosition() {
            Position = Index;
        }

        /// <summary>
        /// Holds the position supplied at construction or load, kept apart from the live m_Position
        /// that the reordering code maintains.
        /// </summary>
        internal int PositionLoad {
            get {
                return (m_PositionLoad);
            }

            set {
                m_PositionLoad = value;
            }
        }

        internal int _Position {
            set {
                m_Position = value;
            }
        }

        private int m_PositionLoad = -1;
        private int m_Position = -1;

        internal int _IndexByPosition = -1;

        // InLeftPane
        [Browsable(false)]
        [Description("Indicates whether this column is located in the left pane.")]
        public bool InLeftPane {
            // Without a visible splitter every column is in the left pane. With it, the display
            // position decides: if Splitter.Left.Columns is 2, positions 0 and 1 are left and
            // position 2 onward are right.
            get {
                NeedsOwner();
                if (OwningControl.Splitter.Visible) {
                    int Pos = OwningControl.Columns.IndexToPosition(Index);
                    if (Pos >= OwningControl.Splitter.Left.Columns) {
                        return false;
                    }
                }
                return (true);
            }
        }

        // hierarchy
        [SavePropsAttribute()]
        [Category("Appearance")]
        [Description("Indicates whether this column displays hierarchy information (tree lines, expand/collapse buttons, item image).")]
        [DefaultValue(false)]
        public bool ShowHierarchy {
            get {
                NeedsOwner();
                return (m_fHierarchy);
            }

            // Turning the flag on first clears it on every column directly through the field, so
            // at most one column shows the hierarchy and the other columns' setters and
            // invalidation are not run.
            set {
                NeedsOwner();
                if (m_fHierarchy == value) {
                    return;
                }
                // we adhere to the one-column-only rule
                if (value) {
                    for (int i = 0; i < OwningControl.Columns.Count; i++) {
                        OwningControl.Columns[i].m_fHierarchy = false;
                    }
                }
                m_fHierarchy = value;
                // The collection's hierarchy column index is set to this column's index whenever
                // the flag changes, whether it was turned on or off.
                OwningControl.Columns.m_HierarchyColumn = Index;
                OwningControl.MarkInvalidOutsideIn(false);
            }
        }

        private bool m_fHierarchy;

        // IsFirstDisplayed
        [Browsable(false)]
        [Description("Indicates whether this column is the first column displayed in the left pane.")]
        public bool IsFirstDisplayed {
            get {
                NeedsOwner();
                // These Is... properties compare Index with indexes kept by the owner's Columns
                // collection or by the splitter's left and right panes, so they are only as
                // current as those values.
                return (Index == OwningControl.Columns.FirstDisplayedIndex);
            }
        }

        // IsFirstDisplayedAndVisible
        [Browsable(false)]
        [Description("Indicates whether this column is the first displayed column with a width greater than 0 in the left pane.")]
        public bool IsFirstDisplayedAndVisible {
            get {
                NeedsOwner();
                return (Index == OwningControl.Columns.FirstDisplayedAndVisibleIndex);
            }
        }

        // IsFirstDisplayedInRightPane
        [Browsable(false)]
        [Description("Indicates whether this column is the first column displayed in the right pane.")]
        public bool IsFirstDisplayedInRightPane {
            // The right-pane checks read the splitter's right pane; the left-pane checks further
            // down read its left pane.
            get {
                NeedsOwner();
                return (Index == OwningControl.Splitter.Right.FirstDisplayedIndex);
            }
        }

        // IsFirstDisplayedAndVisibleInRightPane
        [Browsable(false)]
        [Description("Indicates whether this column is the first displayed column with a width greater than 0 in the right pane.")]
        public bool IsFirstDisplayedAndVisibleInRightPane {
            get {
                NeedsOwner();
                return (Index == OwningControl.Splitter.Right.FirstDisplayedIndex);
            }
        }

        // IsLastDisplayed
        [Browsable(false)]
        [Description("Indicates whether this column is the last column displayed in the right pane.")]
        public bool IsLastDisplayed {
            get {
                NeedsOwner();
                return (Index == OwningControl.Columns.LastDisplayedIndex);
            }
        }

        // IsLastDisplayedAndVisible
        [Browsable(false)]
        [Description("Indicates whether this column is the last displayed column with a width greater than 0 in the right pane.")]
        public bool IsLastDisplayedAndVisible {
            get {
                NeedsOwner();
                return (Index == OwningControl.Columns.LastDisplayedAndVisibleIndex);
            }
        }

        // IsLastDisplayedInLeftPane
        [Browsable(false)]
        [Description("Indicates whether this column is the last column displayed in the left pane.")]
        public bool IsLastDisplayedInLeftPane {
            get {
                NeedsOwner();
                return (Index == OwningControl.Splitter.Left.LastDisplayedIndex);
            }
        }

        // IsLastDisplayedAndVisibleInLeftPane
        [Browsable(false)]
        [Description("Indicates whether this column is the last displayed column with a width greater than 0 in the left pane.")]
        public bool IsLastDisplayedAndVisibleInLeftPane {
            get {
                NeedsOwner();
                return (Index == OwningControl.Splitter.Left.LastDisplayedAndVisibleIndex);
            }
        }

        // resizable
        [Category("Behavior")]
        [Description("Indicates whether this column is resizable.")]
        [DefaultValue(true)]
        [SavePropsAttribute()]
        public bool Resizable {
            get {
                NeedsOwner();
                return (m_fResizable);
            }

            set {
                NeedsOwner();
                if (m_fResizable == value) {
                    return;
                }
                m_fResizable = value;
            }
        }

        /// <summary>
        /// Combines the Resizable setting with open-ended layout: when the last column is
        /// open-ended, the last visible column of either pane reports false even if Resizable is
        /// true. Unlike the public members, it does not call NeedsOwner.
        /// </summary>
        internal bool EvaluatedResizable {
            get {
                if (!Resizable) {
                    return (false);
                }
                if (OwningControl.Columns.LastOpenended) {
                    if (IsLastDisplayedAndVisibleInLeftPane) {
                        return (false);
                    }
                    if (IsLastDisplayedAndVisible) {
                        return (false);
                    }
                }
                return (true);
            }
        }

        private bool m_fResizable = true;

        // reorderable
        [Category("Behavior")]
        [Description("Indicates whether this column is reorderable.")]
        [DefaultValue(true)]
        [SavePropsAttribute()]
        public bool Reorderable {
            get {
                NeedsOwner();
                return (m_fReorderable);
            }

            set {
                NeedsOwner();
                if (m_fReorderable == value) {
                    return;
                }
                m_fReorderable = value;
            }
        }

        private bool m_fReorderable = true;

        // KeepPosition
        [Category("Behavior")]
        [Description("Indicates whether this column must remain in its current position and cannot be reordered.")]
        [DefaultValue(false)]
        [SavePropsAttribute()]
        public bool KeepPosition {
            get {
                NeedsOwner();
                return (m_fKeepPosition);
            }

            set {
                NeedsOwner();
                if (m_fKeepPosition == value) {
                    return;
                }
                m_fKeepPosition = value;
            }
        }

        private bool m_fKeepPosition;

        // NextDisplayed
        [Browsable(false)]
        [Description("The next displayed column.")]
        public ColumnClass NextDisplayed {
            get {
                NeedsOwner();
                // Returns null when NextDisplayedIndex is -1, so callers walking the display order
                // stop at the last column.
                int NextIndex = NextDisplayedIndex;
                if (NextIndex < 0) {
                    return (null);
                }
                return (OwningControl.Columns[NextIndex]);
            }
        }

        // NextDisplayedIndex
        [Browsable(false)]
        [Description("The zero-based index of the next displayed column.")]
        public int NextDisplayedIndex {
            get {
                NeedsOwner();
                // Steps one display position forward and maps it back to a collection index. With
                // 4 columns, position 3 gives 4, which is not below Count, so -1 is returned.
                int FromPosition = Position;
                FromPosition++;
                if (FromPosition >= OwningControl.Columns.Count) {
                    return (-1);
                }
                return (OwningControl.Columns.PositionToIndex(FromPosition));
            }
        }

        // PreviousDisplayed
        [Browsable(false)]
        [Description("The previous displayed column.")]
        public ColumnClass PreviousDisplayed {
            get {
                NeedsOwner();
                int PreviousIndex = PreviousDisplayedIndex;
                if (PreviousIndex < 0) {
                    return (null);
                }
                return (OwningControl.Columns[PreviousIndex]);
            }
        }

        // PreviousDisplayedIndex
        [Browsable(false)]
        [Description("The zero-based index of the previous displayed column.")]
        public int PreviousDisplayedIndex {
            get {
                NeedsOwner();
                // Mirrors NextDisplayedIndex: position 0 gives -1, and any other position maps
                // position minus one back to a collection index.
                int FromPosition = Position;
                FromPosition--;
                if (FromPosition < 0) {
                    return (-1);
                }
                return (OwningControl.Columns.PositionToIndex(FromPosition));
            }
        }

        // MinWidth
        [Category("Layout")]
        [Description("The minimum width of the column while the user resizes the column.")]
        [DefaultValue(0)]
        [SavePropsAttribute()]
        public int MinWidth {
            get {
                NeedsOwner();
                return (m_MinWidth);
            }

            set {
                NeedsOwner();
                // The value is clamped to at least 0 and, when MaxWidth is positive, to at most
                // MaxWidth; MaxWidth 0 leaves it unbounded. Example: with MaxWidth 50, setting 80
                // stores 50.
                value = Math.Max(0, value);
                if (MaxWidth > 0) {
                    value = Math.Min(value, MaxWidth);
                }
                if (m_MinWidth == value) {
                    return;
                }
                m_MinWidth = value;
            }
        }

        private int m_MinWidth;

        // MaxWidth
        [Category("Layout")]
        [Description("The maximum width of the column while the user resizes the column.")]
        [DefaultValue(0)]
        [SavePropsAttribute()]
        public int MaxWidth {
            get {
                NeedsOwner();
                return (m_MaxWidth);
            }

            set {
                NeedsOwner();
                // The value is raised to at least MinWidth. Example: with MinWidth 30, setting 10
                // or 0 stores 30, so MaxWidth cannot return to 0 while MinWidth is positive.
                value = Math.Max(0, value);
                value = Math.Max(value, MinWidth);
                if (m_MaxWidth == value) {
                    return;
                }
                m_MaxWidth = value;
            }
        }

        private int m_MaxWidth;

        // BackColor
        [Category("Appearance")]
        [Description("The column's default background color for cells in the item area that are not selected.")]
        [DefaultValue(typeof(Color), "")]
        [SavePropsAttribute()]
        public Color BackColor {
            get {
                NeedsOwner();
                return (m_BackColor);
            }

            set {
                NeedsOwner();
                if (m_BackColor == value) {
                    return;
                }
                m_BackColor = value;
                OwningControl.MarkInvalidOutsideIn(false);
            }
        }

        /// <summary>
        /// Color.Empty means no column color is set; each ShouldSerialize method saves its color
        /// only when one has been assigned, matching the empty DefaultValue attribute.
        /// </summary>
        private bool ShouldSerializeBackColor() {
            return (m_BackColor != Color.Empty);
        }

        private Color m_BackColor = Color.Empty;

        // ForeColor
        [Category("Appearance")]
        [Description("The column's default foreground color for cells in the item area that are not selected.")]
        [DefaultValue(typeof(Color), "")]
        [SavePropsAttribute()]
        public Color ForeColor {
            get {
                NeedsOwner();
                return (m_ForeColor);
            }

            set {
                NeedsOwner();
                if (m_ForeColor == value) {
                    return;
                }
                m_ForeColor = value;
                OwningControl.MarkInvalidOutsideIn(false);
            }
        }

        private bool ShouldSerializeForeColor() {
            return (m_ForeColor != Color.Empty);
        }

        private Color m_ForeColor = Color.Empty;

        // BackColorSelected
        [Category("Appearance")]
        [Description("The column's default background color for cells in the item area that are selected.")]
        [DefaultValue(typeof(Color), "")]
        [SavePropsAttribute()]
        public Color BackColorSelected {
            get {
                NeedsOwner();
                return (m_BackColorSelected);
            }

            set {
                NeedsOwner();
                if (m_BackColorSelected == value) {
                    return;
                }
                m_BackColorSelected = value;
                OwningControl.MarkInvalidOutsideIn(false);
            }
        }

        private bool ShouldSerializeBackColorSelected() {
            return (m_BackColorSelected != Color.Empty);
        }

        private Color m_BackColorSelected = Color.Empty;

        // ForeColorSelected
        [Category("Appearance")]
        [Description("The column's default foreground color for cells in the item area that are selected.")]
        [DefaultValue(typeof(Color), "")]
        [SavePropsAttribute()]
        public Color ForeColorSelected {
            get {
                NeedsOwner();
                return (m_ForeColorSelected);
            }

            set {
                NeedsOwner();
                if (m_ForeColorSelected == value) {
                    return;
                }
                m_ForeColorSelected = value;
                OwningControl.MarkInvalidOutsideIn(false);
            }
        }

        private bool ShouldSerializeForeColorSelected() {
            return (m_ForeColorSelected != Color.Empty);
        }

        private Color m_ForeColorSelected = Color.Empty;

        // MergeWithNextDefault
        [Category("Behavior")]
        [Description("The CellBaseClass.MergeWithNext property default for cells in this column, whether cells in this column merge with cells in the next column.")]
        [DefaultValue(false)]
        [SavePropsAttribute()]
        public bool MergeWithNextDefault {
            get {
                NeedsOwner();
                return (m_MergeWithNextDefault);
            }

            set {
                NeedsOwner();
                if (m_MergeWithNextDefault == value) {
                    return;
                }
                m_MergeWithNextDefault = value;
                // The merge defaults pass true, the same as width and position changes, while the
                // color setters pass false.
                OwningControl.MarkInvalidOutsideIn(true);
            }
        }

        private bool m_MergeWithNextDefault;

        // MergeWithLowerDefault
        [Category("Behavior")]
        [Description("The CellBaseClass.MergeWithLower property default for cells in this column, whether cells in this column merge with cells below, in the same column.")]
        [DefaultValue(false)]
        [SavePropsAttribute()]
        public bool MergeWithLowerDefault {
            get {
                NeedsOwner();
                return (m_MergeWithLowerDefault);
            }

            set {
                NeedsOwner();
                if (m_MergeWithLowerDefault == value) {
                    return;
                }
                m_MergeWithLowerDefault = value;
                OwningControl.MarkInvalidOutsideIn(true);
            }
        }

        private bool m_MergeWithLowerDefault;

        // AllowMergeFromPreviousDefault
        [Category("Behavior")]
        [Description("The CellBaseClass.AllowMergeFromPrevious property default for cells in this column, whether cells in this column allow merging with cells in the previous column.")]
        [DefaultValue(false)]
        [SavePropsAttribute()]
        public bool AllowMergeFromPreviousDefault {
            get {
                NeedsOwner();
                return (m_AllowMergeFromPreviousDefault);
            }

            set {
                NeedsOwner();
                if (m_AllowMergeFromPreviousDefault == value) {
                    return;
                }
                m_AllowMergeFromPreviousDefault = value;
                OwningControl.MarkInvalidOutsideIn(true);
            }
        }

        private bool m_AllowMergeFromPreviousDefault;

        // AllowMergeFromUpperDefault
        [Category("Behavior")]
        [Description("The CellBaseClass.AllowMergeFromUpper property default for cells in this column, whether cells in this column allow merging with cells above, in the same column.")]
        [DefaultValue(false)]
        [SavePropsAttribute()]
        public bool AllowMergeFromUpperDefault {
            get {
                NeedsOwner();
                return (m_AllowMergeFromUpperDefault);
            }

            set {
                NeedsOwner();
                if (m_AllowMergeFromUpperDefault == value) {
                    return;
                }
                m_AllowMergeFromUpperDefault = value;
                OwningControl.MarkInvalidOutsideIn(true);
            }
        }

        private bool m_AllowMergeFromUpperDefault;

        // ShowToolTips
        [Category("Behavior")]
        [Description("Indicates whether tooltips are shown for cells in this column's item area.")]
        [DefaultValue(true)]
        [SavePropsAttribute()]
        public bool ShowToolTips {
            get {
                NeedsOwner();
                return (m_fToolTips);
            }

            set {
                NeedsOwner();
                if (m_fToolTips == value) {
                    return;
                }
                m_fToolTips = value;
            }
        }

        private bool m_fToolTips = true;

        // MakeOptimal
        [Description("Sets the column's optimal width so that the cell contents in this column can be displayed without being clipped horizontally. ")]
        public void MakeOptimal(int MaxScan, bool VisibleOnly, bool Headers, bool Items, bool Footers) {
            // Assigns through the Width setter, so the owner's extents and totals are adjusted by
            // the change in width.
            NeedsOwner();
            int OptimalWidth = GetOptimalWidth(MaxScan, VisibleOnly, Headers, Items, Footers);
            Width = OptimalWidth;
        }

        // MakeOptimal two-argument overload
        [Description("Sets the column's optimal width so that the cell contents in this column can be displayed without being clipped horizontally. ")]
        public void MakeOptimal(int MaxScan, bool VisibleOnly) {
            NeedsOwner();
            // Measures headers, items and footers, the same as the five-argument overload with all
            // three flags true.
            int OptimalWidth = GetOptimalWidth(MaxScan, VisibleOnly, true, true, true);
            Width = OptimalWidth;
        }

        // GetOptimalWidth
        [Description("Calculates the column's optimal width so that the cell contents in this column can be displayed without being clipped horizontally. ")]
        public int GetOptimalWidth(int MaxScan, bool VisibleOnly, bool Headers, bool Items, bool Footers) {
            // MaxScan 0 means no limit on the number of items scanned; a negative value throws
            // before anything is measured.
            NeedsOwner();
            if (MaxScan < 0) {
                throw new ArgumentOutOfRangeException("MaxScan", "The MaxScan argument must be >= 0.");
            }
            OwningControl.MarkInvalidOutsideIn(true);
            // Measurement uses a Graphics object for the desktop window, so the column does not
            // need to be on screen; it is disposed once all three scans are done.
            Graphics g = Graphics.FromHwnd(NativeMethods.GetDesktopWindow());
            int Width = 0;
            // Header and footer rows are scanned with no limit and with VisibleOnly true,
            // regardless of the caller's MaxScan and VisibleOnly, which apply only to the items
            // starting at TopItem.
            if (Headers && OwningControl.m_HeaderParent.HasChildren) {
                Width = Math.Max(CalcWidth(g, OwningControl.m_HeaderParent.Children.First, 0, true), Width);
            }
            if (Items) {
                Width = Math.Max(CalcWidth(g, OwningControl.TopItem, MaxScan, VisibleOnly), Width);
            }
            if (Footers && OwningControl.m_FooterParent.HasChildren) {
                Width = Math.Max(CalcWidth(g, OwningControl.m_FooterParent.Children.First, 0, true), Width);
            }
            g.Dispose();
            // The widest cell plus one pixel is returned: a widest cell of 87 gives 88, and no
            // measured cells gives 1.
            Width++;
            return (Width);
        }

        // CalcWidth
        internal int CalcWidth(Graphics g, ItemClass item, int MaxScan, bool VisibleOnly) {
            int Width = 0;
            // The post-decrement counts the items processed: with MaxScan 3 the checks see 3, 2
            // and 1 and continue, and the fourth item sees 0 and stops the loop.
            bool Limited = (MaxScan != 0);
            while (item != null) {
                if (Limited) {
                    if (MaxScan-- <= 0) {
                        break;
                    }
                }
                // Reads the cell at this column's Index, so item.Cells is indexed by collection
                // index, not display position.
                CellClass Cell = item.Cells[Index];
                // Cells marked WidthIgnore, subordinate cells and cells followed by a subordinate
                // cell are not measured, so only standalone cells set the width. BestDimensions is
                // given int.MaxValue as its limit.
                if ((!Cell.WidthIgnore) && (!Cell.IsSubordinate) && (Cell.NextSubordinateCell == null)) {
                    Size Dim = Cell.BestDimensions(g, int.MaxValue);
                    if (Width < Dim.Width) {
                        Width = Dim.Width;
                    }
                }
                // VisibleOnly follows NextVisible, otherwise Next, from the starting item to the
                // end of the chain or the scan limit.
                if (VisibleOnly) {
                    item = item.NextVisible;
                }
                else {
                    item = item.Next;
                }
            }
            return (Width);
        }

        // Offset
        internal int Offset {
            // Sums the widths of the columns shown before this one in its pane, walking in display
            // order from the pane's first displayed column. Example: left pane columns of width
            // 100 and 80 ahead of this one give 180.
            get {
                NeedsOwner();
                int Offset = 0;
                if (InLeftPane) {
                    // The local Index hides the property, so this.Index is used for the comparison
                    // with this column.
                    int Index = OwningControl.Columns.FirstDisplayedIndex;
                    while (Index >= 0) {
                        ColumnClass Column = OwningControl.Columns[Index];
                        if (this.Index == Index) {
                            break;
                        }
                        Offset += Column.Width;
                        // The walk stops at the last column of the pane, so a column that is not
                        // found there yields the total width of the columns walked.
                        if (Column.IsLastDisplayedInLeftPane) {
                            break;
                        }
                        Index = Column.NextDisplayedIndex;
                    }
                }
                else {
                    int Index = OwningControl.Splitter.Right.FirstDisplayedIndex;
                    while (Index >= 0) {
                        ColumnClass Column = OwningControl.Columns[Index];
                        if (this.Index == Index) {
                            break;
                        }
                        Offset += Column.Width;
                        if (Column.IsLastDisplayed) {
                            break;
                        }
                        Index = Column.NextDisplayedIndex;
                    }
                }
                return (Offset);
            }
        }

        // ScrollIntoView
        [Description("Horizontally scrolls the column into view so it is displayed in the control's client area.")]
        public void ScrollIntoView() {
            // If the column starts left of the visible range, scrolls so its left edge is at the
            // start of the view; if its right edge is past the end, scrolls so its right edge
            // lines up with the view's end, unless it is wider than the view.
            NeedsOwner();
            if (InLeftPane) {
                Rectangle Display = OwningControl.m_CoreLeft.ClientRectangle;
                // In the left pane the row headers take part of the client area, so they are
                // removed from the width used to fit the column.
                Display.X += OwningControl.RowHeaders.Width;
                Display.Width -= OwningControl.RowHeaders.Width;
                int MinOffset = Offset;
                if (OwningControl.HorizontalOffset > MinOffset) {
                    OwningControl.HorizontalOffset = MinOffset;
                    return;
                }
                if (OwningControl.HorizontalOffset + Display.Width <= MinOffset + Width) {
                    // Example: view width 300, offset 0, column at 250 with width 100. Since 0 +
                    // 300 <= 350, the offset becomes 250 - 300 + min(300, 100) = 50, showing
                    // 50..350. A column 400 wide at 250 gives 250 - 300 + 300 = 250, which puts
                    // its left edge at the start.
                    OwningControl.HorizontalOffset = MinOffset - Display.Width + Math.Min(Display.Width, Width);
                    return;
                }
            }
            else {
                // The right pane has no row headers, so its full client width is used with the
                // right-pane offset.
                Rectangle Display = OwningControl.m_CoreRight.ClientRectangle;
                int MinOffset = Offset;
                if (OwningControl.HorizontalOffsetRight > MinOffset) {
                    OwningControl.HorizontalOffsetRight = MinOffset;
                    return;
                }
                if (OwningControl.HorizontalOffsetRight + Display.Width <= MinOffset + Width) {
                    OwningControl.HorizontalOffsetRight = MinOffset - Display.Width + Math.Min(Display.Width, Width);
                    return;
                }
            }
        }

        // GridLines
        [Category("Appearance")]
        [Description("The default grid lines style for cells in this column's item area.")]
        [DefaultValue(GridLinesOptStyleEnum.Default)]
        [Usage(UsageLocationEnum.items)]
        [SavePropsAttribute()]
        public GridLinesOptStyleEnum GridLines {
            get {
                return (m_GridLines);
            }

            // The value is stored and the owner invalidated with true without comparing it to the
            // current value first.
            set {
                m_GridLines = value;
                OwningControl.MarkInvalidOutsideIn(true);
            }
        }

        private GridLinesOptStyleEnum m_GridLines = GridLinesOptStyleEnum.Default;

        /// <summary>
        /// Set only by the internal constructor or UpdateOwner; the public constructors leave it
        /// null, which NeedsOwner detects.
        /// </summary>
        private SftTree m_OwningControl; // nullable
    }

    /// <summary>
    /// Reports a modal edit style, so a property grid shows an ellipsis button; EditValue returns
    /// the value it was given, unchanged.
    /// </summary>
    internal class ContentsCollectionEditor: UITypeEditor {

        public ContentsCollectionEditor() {
        }

        public override UITypeEditorEditStyle GetEditStyle(System.ComponentModel.ITypeDescriptorContext context) {
            return (UITypeEditorEditStyle.Modal);
        }

        public override object EditValue(System.ComponentModel.ITypeDescriptorContext context, IServiceProvider provider, object o) {
            return (o);
        }
    }

    /// <summary>
    /// Any value converts to string as the same fixed label; other target types are passed to the
    /// base TypeConverter.
    /// </summary>
    internal class ContentsConverter: TypeConverter {

        public override bool CanConvertTo(System.ComponentModel.ITypeDescriptorContext context, System.Type destinationType) {
            if (destinationType == typeof(string)) {
                return (true);
            }
            return (base.CanConvertTo(context, destinationType));
        }

        public override object ConvertTo(System.ComponentModel.ITypeDescriptorContext context, System.Globalization.CultureInfo culture, object value, System.Type destinationType) {
            if (destinationType == typeof(string)) {
                return ("(ContentsClass)");
            }
            return (base.ConvertTo(context, culture, value, destinationType));
        }
    }
}
