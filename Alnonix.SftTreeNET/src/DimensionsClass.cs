using System;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Drawing.Design;
using System.Drawing;
using System.Globalization;

namespace Alnonix.SftTreeNET {
	/// <summary>
	/// In the property grid the object shows as a fixed label while it still expands to its
	/// members.
	/// </summary>
	internal class DimensionsClassConverter : ExpandableObjectConverter {
		public override bool CanConvertTo(ITypeDescriptorContext context, Type destinationType) {
			if (destinationType == typeof(string)) {
				return true;
			}
			return base.CanConvertTo(context, destinationType);
		}
		public override object ConvertTo(ITypeDescriptorContext context, CultureInfo culture, object value, Type destinationType) {
			if (destinationType == typeof(string)) {
				return "(DimensionsClass)";
			}
			return base.ConvertTo(context, culture, value, destinationType);
		}
	}

	/// <summary>
	/// An instance of the <see cref="DimensionsClass"/> class describes various
	/// dimensions, object sizes, distances in a SftTree/NET control.
	/// </summary>
	[
	Editor(typeof(PropertyEditor), typeof(UITypeEditor)), 
	Description("An instance of the DimensionsClass class describes various dimensions, object sizes, distances in a SftTree/NET control."),
	ToolboxItem(false),
	TypeConverter(typeof(DimensionsClassConverter))
	]
	public class DimensionsClass : INotifyPropertyChanged, IOwningControl, Alnonix.Controls.IOwningControlBase {

		// the owner
		private SftTree m_OwningControl;
		[Browsable(false)]
		SftTree IOwningControl.OwningControl { get { return m_OwningControl; } }
		private SftTree OwningControl { get { return m_OwningControl; } }
		[Browsable(false)]
		Alnonix.Controls.AlnonixUserControl Alnonix.Controls.IOwningControlBase.OwningControl { get { return m_OwningControl; } }

		// construction
		internal DimensionsClass(SftTree owningControl) {
			m_OwningControl = owningControl;
		}

		/// <summary>
		/// All values are pixel distances and must not be negative; the defaults here match the
		/// DefaultValue attributes.
		/// </summary>
		private int m_BeforeIconPart = 1;
		private int m_AfterIconPart = 1;
		private int m_AboveIconPart = 1;
		private int m_BelowIconPart = 1;
		int m_PartsLeftEdge = 2;
		int m_PartsRightEdge = 2;
		int m_PartsTopEdge = 1;
		int m_PartsBottomEdge = 1;
		Size m_GapBetweenParts = new Size(2, 2);
		Size m_TightOutlineGap = new Size(2, 2);
		private int m_LevelIndent = 16;
		private int m_MinimumAroundButton = 2;
		int m_ItemMinHeight = 0;
		int m_ItemMaxHeight = 0;
		int m_AutoVScrollMargin = 20;
		int m_AutoHScrollMargin = 20;
		int m_ResizeMargin = 2;
		int m_SortIndicatorGap = 3;

		/// <summary>
		/// Occurs when a property of a <see cref="DimensionsClass"/> instance is modified.
		/// </summary>
		[Description("Occurs when a property of a DimensionsClass instance is modified."), Browsable(false)]
		public event PropertyChangedEventHandler PropertyChanged;
		private void NotifyPropertyChanged(string property) {
			if (PropertyChanged != null) {
				PropertyChanged(this, new PropertyChangedEventArgs(property));
			}
		}

		/// <summary>
		/// The gap to the left of the item image.
		/// </summary>
		[Description("The gap to the left of the item image."), Category("Layout"), DefaultValue(1)]
		[Alnonix.Controls.SavePropsAttribute]
		public int BeforeIconPart {
			get { return m_BeforeIconPart; }
			set {
				if (value < 0) throw (new ArgumentOutOfRangeException());
				m_BeforeIconPart = value;
				// The renderer is given all four image edges each time, in the order before,
				// above, after, below.
				OwningControl.m_IconPartRendering.SetEdges(BeforeIconPart, AboveIconPart, AfterIconPart, BelowIconPart);
				OwningControl.MarkInvalidOutsideIn(true);
				NotifyPropertyChanged("BeforeIconPart");
			}
		}

		/// <summary>
		/// The gap to the right of the item image.
		/// </summary>
		[Description("The gap to the right of the item image."), Category("Layout"), DefaultValue(1)]
		[Alnonix.Controls.SavePropsAttribute]
		public int AfterIconPart {
			get { return m_AfterIconPart; }
			set {
				if (value < 0) throw (new ArgumentOutOfRangeException());
				m_AfterIconPart = value;
				OwningControl.m_IconPartRendering.SetEdges(BeforeIconPart, AboveIconPart, AfterIconPart, BelowIconPart);
				OwningControl.MarkInvalidOutsideIn(true);
				NotifyPropertyChanged("AfterIconPart");
			}
		}

		/// <summary>
		/// The gap above the item image.
		/// </summary>
		[Description("The gap above the item image."), Category("Layout"), DefaultValue(1)]
		[Alnonix.Controls.SavePropsAttribute]
		public int AboveIconPart {
			get { return m_AboveIconPart; }
			set {
				if (value < 0) throw (new ArgumentOutOfRangeException());
				m_AboveIconPart = value;
				OwningControl.m_IconPartRendering.SetEdges(BeforeIconPart, AboveIconPart, AfterIconPart, BelowIconPart);
				OwningControl.MarkInvalidOutsideIn(true);
				NotifyPropertyChanged("AboveIconPart");
			}
		}

		/// <summary>
		/// The gap below the item image.
		/// </summary>
		[Description("The gap below the item image."), Category("Layout"), DefaultValue(1)]
		[Alnonix.Controls.SavePropsAttribute]
		public int BelowIconPart {
			get { return m_BelowIconPart; }
			set {
				if (value < 0) throw (new ArgumentOutOfRangeException());
				m_BelowIconPart = value;
				OwningControl.m_IconPartRendering.SetEdges(BeforeIconPart, AboveIconPart, AfterIconPart, BelowIconPart);
				OwningControl.MarkInvalidOutsideIn(true);
				NotifyPropertyChanged("BelowIconPart");
			}
		}

		/// <summary>
		/// The left edge gap for cells in the item area, used to calculate the available
		/// interior space in a cell (<c>GenericPartClass.PartAlignment</c>).
		/// </summary>
		[Description("The left edge gap for cells in the item area, used to calculate the available interior space in a cell (GenericPartClass.PartAlignment)."), Category("Layout"), DefaultValue(2)]
		[Alnonix.Controls.SavePropsAttribute]
		public int PartsLeftEdge {
			get { return m_PartsLeftEdge; }
			set {
				if (value < 0) throw (new ArgumentOutOfRangeException());
				m_PartsLeftEdge = value;
				// Cell edges go to the cell renderer in the order left, top, right, bottom.
				OwningControl.m_CellRendering.SetEdges(PartsLeftEdge, PartsTopEdge, PartsRightEdge, PartsBottomEdge);
				OwningControl.MarkInvalidOutsideIn(true);
				// The notification name here is BeforeParts, not the property name, so listeners
				// keyed on PartsLeftEdge get no notice.
				NotifyPropertyChanged("BeforeParts");
			}
		}

		/// <summary>
		/// The right edge gap for cells in the item area,  used to calculate the available
		/// interior space in a cell (<c>GenericPartClass.PartAlignment</c>).
		/// </summary>
		[Description("The right edge gap for cells in the item area, used to calculate the available interior space in a cell (GenericPartClass.PartAlignment)."), Category("Layout"), DefaultValue(2)]
		[Alnonix.Controls.SavePropsAttribute]
		public int PartsRightEdge {
			get { return m_PartsRightEdge; }
			set {
				if (value < 0) throw (new ArgumentOutOfRangeException());
				m_PartsRightEdge = value;
				OwningControl.m_CellRendering.SetEdges(PartsLeftEdge, PartsTopEdge, PartsRightEdge, PartsBottomEdge);
				OwningControl.MarkInvalidOutsideIn(true);
				// Raised as AfterParts rather than the property name.
				NotifyPropertyChanged("AfterParts");
			}
		}

		/// <summary>
		/// The top edge gap for cells in the item area, used to calculate the available
		/// interior space in a cell (<c>GenericPartClass.PartAlignment</c>).
		/// </summary>
		[Description("The top edge gap for cells in the item area, used to calculate the available interior space in a cell (GenericPartClass.PartAlignment)."), Category("Layout"), DefaultValue(1)]
		[Alnonix.Controls.SavePropsAttribute]
		public int PartsTopEdge {
			get { return m_PartsTopEdge; }
			set {
				if (value < 0) throw (new ArgumentOutOfRangeException());
				m_PartsTopEdge = value;
				OwningControl.m_CellRendering.SetEdges(PartsLeftEdge, PartsTopEdge, PartsRightEdge, PartsBottomEdge);
				OwningControl.MarkInvalidOutsideIn(true);
				// Raised as AboveParts rather than the property name.
				NotifyPropertyChanged("AboveParts");
			}

		}

		/// <summary>
		/// The bottom edge gap for cells in the item area, used to calculate the available
		/// interior space in a cell (<c>GenericPartClass.PartAlignment</c>).
		/// </summary>
		[Description("The bottom edge gap for cells in the item area, used to calculate the available interior space in a cell (GenericPartClass.PartAlignment)."), Category("Layout"), DefaultValue(1)]
		[Alnonix.Controls.SavePropsAttribute]
		public int PartsBottomEdge {
			get { return m_PartsBottomEdge; }
			set {
				if (value < 0) throw (new ArgumentOutOfRangeException());
				m_PartsBottomEdge = value;
				OwningControl.m_CellRendering.SetEdges(PartsLeftEdge, PartsTopEdge, PartsRightEdge, PartsBottomEdge);
				OwningControl.MarkInvalidOutsideIn(true);
				// Raised as BelowParts rather than the property name.
				NotifyPropertyChanged("BelowParts");
			}
		}

		/// <summary>
		/// The gap between parts within cells in the item area.
		/// </summary>
		[Description("The gap between parts within cells in the item area."), Category("Layout"), DefaultValue(typeof(Size), "2, 2")]
		[Alnonix.Controls.SavePropsAttribute]
		public Size GapBetweenParts {
			get { return m_GapBetweenParts; }
			set {
				if (value.Width < 0 || value.Height < 0) throw (new ArgumentOutOfRangeException());
				m_GapBetweenParts = value;
				// The cell renderer's default gap is kept equal to this value.
				OwningControl.m_CellRendering.DefaultGapSize = m_GapBetweenParts;
				OwningControl.MarkInvalidOutsideIn(true);
				NotifyPropertyChanged("GapBetweenParts");
			}
		}

		/// <summary>
		/// The gap between parts and the outline when <c>SelectionHighlightStyle</c> is
		/// defined as <c>SelectionHighlightStyleEnum.HierarchyPartsOnlyTight</c> 
		/// or <c>SelectionHighlightStyleEnum.HierarchyPartsOnlyLoose</c>.
		/// </summary>
		[Description("The gap between parts and the outline when SelectionHighlightStyle is defined as SelectionHighlightStyleEnum.HierarchyPartsOnlyTight or SelectionHighlightStyleEnum.HierarchyPartsOnlyLoose."), Category("Layout"), DefaultValue(typeof(Size), "2, 2")]
		[Alnonix.Controls.SavePropsAttribute]
		public Size TightOutlineGap {
			get { return m_TightOutlineGap; }
			set {
				if (value.Width < 0 || value.Height < 0) throw (new ArgumentOutOfRangeException());
				m_TightOutlineGap = value;
				OwningControl.MarkInvalidOutsideIn(true);
				NotifyPropertyChanged("TightOutlineGap");
			}
		}

		/// <summary>
		/// The indentation for item levels.
		/// </summary>
		[Description("The indentation for item levels."), Category("Layout"), DefaultValue(16)]
		[Alnonix.Controls.SavePropsAttribute]
		public int LevelIndent {
			get { return m_LevelIndent; }
			set {
				if (value < 0) throw (new ArgumentOutOfRangeException());
				m_LevelIndent = value;
				OwningControl.MarkInvalidOutsideIn(true);
				NotifyPropertyChanged("LevelIndent");
			}
		}

		/// <summary>
		/// The minimum gap around expand/collapse buttons. 
		/// </summary>
		[Description("The minimum gap around expand/collapse buttons. "), Category("Layout"), DefaultValue(2)]
		[Alnonix.Controls.SavePropsAttribute]
		public int MinimumAroundButton {
			get { return m_MinimumAroundButton; }
			set {
				if (value < 0) throw (new ArgumentOutOfRangeException());
				m_MinimumAroundButton = value;
				OwningControl.MarkInvalidOutsideIn(true);
				NotifyPropertyChanged("MinimumAroundButton");
			}
		}

		/// <summary>
		/// The minimum height of each item.
		/// </summary>
		[Description("The minimum height of each item."), Category("Layout"), DefaultValue(0)]
		[Alnonix.Controls.SavePropsAttribute]
		public int ItemMinHeight {
			// Zero is the default and applies no minimum height of its own.
			get { return m_ItemMinHeight; }
			set {
				if (value < 0) throw (new ArgumentOutOfRangeException());
				m_ItemMinHeight = value;
				OwningControl.MarkInvalidOutsideIn(true);
				NotifyPropertyChanged("ItemMinHeight");
			}
		}

		/// <summary>
		/// The maximum height of each item.
		/// </summary>
		[Description("The maximum height of each item."), Category("Layout"), DefaultValue(0)]
		[Alnonix.Controls.SavePropsAttribute]
		public int ItemMaxHeight {
			// Zero is the default; the limit a value of zero produces is set by the layout code,
			// not here.
			get { return m_ItemMaxHeight; }
			set {
				if (value < 0) throw (new ArgumentOutOfRangeException());
				m_ItemMaxHeight = value;
				OwningControl.MarkInvalidOutsideIn(true);
				NotifyPropertyChanged("ItemMaxHeight");
			}
		}

		/// <summary>
		/// The height of the area at the top and bottom of the control's item area where
		/// vertical scrolling starts during a drag &amp; drop operation.
		/// </summary>
		[Description("The height of the area at the top and bottom of the control's item area where vertical scrolling starts during a drag &amp; drop operation."), Category("Layout"), DefaultValue(20)]
		[Alnonix.Controls.SavePropsAttribute]
		public int AutoVScrollMargin {
			get { return m_AutoVScrollMargin; }
			set {
				if (value < 0) throw (new ArgumentOutOfRangeException());
				// The drag scroll margins and the resize margin only matter during mouse handling,
				// so they skip the layout invalidation and fire no change event when the value is
				// the same.
				if (m_AutoVScrollMargin == value) return;
				m_AutoVScrollMargin = value;
				NotifyPropertyChanged("AutoVScrollMargin");
			}
		}

		/// <summary>
		/// The width of the area at the left and right of the control's item area where
		/// horizontal scrolling starts during a drag &amp; drop operation.
		/// </summary>
		[Description("The width of the area at the left and right of the control's item area where horizontal scrolling starts during a drag &amp; drop operation."), Category("Layout"), DefaultValue(20)]
		[Alnonix.Controls.SavePropsAttribute]
		public int AutoHScrollMargin {
			get { return m_AutoHScrollMargin; }
			set {
				if (value < 0) throw (new ArgumentOutOfRangeException());
				if (m_AutoHScrollMargin == value) return;
				m_AutoHScrollMargin = value;
				NotifyPropertyChanged("AutoHScrollMargin");
			}
		}

		/// <summary>
		/// The width of the area to the left and right of the column boundary where column
		/// resizing can be initiated.
		/// </summary>
		[Description("The width of the area to the left and right of the column boundary where column resizing can be initiated."), Category("Layout"), DefaultValue(2)]
		[Alnonix.Controls.SavePropsAttribute]
		public int ResizeMargin {
			get { return m_ResizeMargin; }
			set {
				if (value < 0) throw (new ArgumentOutOfRangeException());
				if (m_ResizeMargin == value) return;
				m_ResizeMargin = value;
				NotifyPropertyChanged("ResizeMargin");
			}
		}

		/// <summary>
		/// The gap between the right edge of the cell and the sorting indicator 
		/// (<c>SortIndicatorPositionEnum.Side</c> only).
		/// </summary>
		[Description("The gap between the right edge of the cell and the sorting indicator (SortIndicatorPositionEnum.Side only)."), Category("Layout"), DefaultValue(3)]
		[Alnonix.Controls.SavePropsAttribute]
		public int SortIndicatorGap {
			get { return m_SortIndicatorGap; }
			set {
				if (value < 0) throw (new ArgumentOutOfRangeException());
				if (m_SortIndicatorGap == value) return;
				// The gadget renderer keeps its own copy of this gap and is updated together with
				// the stored value.
				OwningControl.Gadgets.m_SortIndicatorGap = m_SortIndicatorGap = value;
				NotifyPropertyChanged("SortIndicatorGap");
			}
		}

	}

}
