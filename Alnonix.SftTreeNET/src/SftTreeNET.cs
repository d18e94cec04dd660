using System;
using System.Runtime.CompilerServices;
using System.Security.Permissions;
using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Design;
using System.Drawing.Drawing2D;
using System.Drawing.Printing;
using System.ComponentModel;
using System.ComponentModel.Design.Serialization;
using Microsoft.Win32;
using System.Xml.Serialization;
using System.Xml;
using System.ComponentModel.Design;
using Alnonix.Controls;

namespace Alnonix.SftTreeNET
{
#region Control

	//╔═══════════════════════════════════════════════════════════════╗
	//║ Class:		SftTree                                           ║
	//║ Event:		"$(ProjectName)Doc_TblOfContents.html"            ║
	//╚═══════════════════════════════════════════════════════════════╝
	/// <summary>
	/// The SftTree class represents the SftTree/NET control, a multi-column tree control for Windows Forms.
	/// </summary>
	public partial class SftTree: AlnonixUserControl, ISupportInitialize, IOwnerControl, IOwningControl
	{

		//═══════════════════════════════════════════════════════════════
		#region PROPERTIES
		//═══════════════════════════════════════════════════════════════

		#region Appearance

		//═══════════════════════════════════════════════════════════════
		//PROCEDURE:	ShouldSerializeButtonDarkDarkColor
		//PURPOSE:		Determine if ButtonDarkDarkColor should be serialized.
		//ARGUMENTS:	none
		//RETURNS:		True if value should be serialized, otherwise false.
		//DEPENDS:		n.a.
		//NOTES:		Warning: Marked as no changes needed in release 2.
		//REVISION:		11-06-2007
		//═══════════════════════════════════════════════════════════════
		private bool ShouldSerializeButtonDarkDarkColor()
		{
			return ButtonDarkDarkColor != ButtonDarkDarkColorDefault;
		}

		//═══════════════════════════════════════════════════════════════
		#region ButtonDarkColor

		//═══════════════════════════════════════════════════════════════
		//PROCEDURE:	ButtonDarkColor
		//PURPOSE:		Gets or sets the color used to draw the slightly dark 
		//				edge of a button in the item area when the 
		//					BackgroundAppearanceEnum.ButtonPlain and 
		//					BackgroundAppearanceEnum.HeaderEmptyArea background 
		//				appearances are used.
		//NOTES:		Warning: Marked as no changes needed in release 2.
		//REVISION:		11-06-2007
		//═══════════════════════════════════════════════════════════════
		/// <summary>
		/// The color used to draw the slightly dark edge of a button in the item area (BackgroundAppearanceEnum.ButtonPlain and BackgroundAppearanceEnum.HeaderEmptyArea only).
		/// </summary>
		[
		Category("Appearance"),
		DefaultValue(typeof(Color), "ControlDark"),
		Description("The color used to draw the slightly dark edge of a button " +
			"in the item area (BackgroundAppearanceEnum.ButtonPlain and BackgroundAppearanceEnum.HeaderEmptyArea only)."),
		SavePropsAttribute()
		]
		public Color ButtonDarkColor
		{
			get
			{
				return m_ButtonDarkColor;
			}
			set
			{
				if (m_ButtonDarkColor == value)
					return;

				// The colour is copied into Gadgets as well, so gadgets drawn in the item area use
				// the same value as the control.
				Gadgets.m_ItemButtonDarkColor = m_ButtonDarkColor = value;
				MarkInvalidOutsideIn();
				NotifyPropertyChanged("ButtonDarkColor");
			}
		}

		//═══════════════════════════════════════════════════════════════
		//PROCEDURE:	ShouldSerializeButtonDarkColor
		//PURPOSE:		Determine if ButtonDarkColor should be serialized.
		//ARGUMENTS:	none
		//RETURNS:		True if value should be serialized, otherwise false.
		//DEPENDS:		n.a.
		//NOTES:		Warning: Marked as no changes needed in release 2.
		//REVISION:		11-06-2007
		//═══════════════════════════════════════════════════════════════
		private bool ShouldSerializeButtonDarkColor()
		{
			return ButtonDarkColor != ButtonDarkColorDefault;
		}
		#endregion

		#region ButtonFaceColor
		//═══════════════════════════════════════════════════════════════
		//PROCEDURE:	ButtonFaceColor
		//PURPOSE:		Gets or sets the color used to draw the face of a
		//				in the item area when the 
		//				BackgroundAppearanceEnum.ButtonPlain background appearance
		//				is used.
		//NOTES:		Warning: Marked as no changes needed in release 2.
		//REVISION:		11-06-2007
		//═══════════════════════════════════════════════════════════════
		/// <summary>
		/// The color used to draw the face of a button in the item area (BackgroundAppearanceEnum.ButtonPlain only).
		/// </summary>
		[
		Category("Appearance"),
		DefaultValue(typeof(Color), "ButtonFace"),
		Description("The color used to draw the face of a button in the item area " +
			"(BackgroundAppearanceEnum.ButtonPlain only)."),
		SavePropsAttribute()
		]
		public Color ButtonFaceColor
		{
			get
			{
				return m_ButtonFaceColor;
			}
			set
			{
				if (m_ButtonFaceColor == value)
					return;

				// The face colour is mirrored into Gadgets in the same way, so gadgets and the
				// item area share one value.
				Gadgets.m_ItemButtonFaceColor = m_ButtonFaceColor = value;
				MarkInvalidOutsideIn();
				NotifyPropertyChanged("ButtonFaceColor");
			}
		}

		//═══════════════════════════════════════════════════════════════
		//PROCEDURE:	ShouldSerializeButtonFaceColor
		//PURPOSE:		Determine if ButtonFaceColor should be serialized.
		//ARGUMENTS:	none
		//RETURNS:		True if value should be serialized, otherwise false.
		//DEPENDS:		n.a.
		//NOTES:		Warning: Marked as no changes needed in release 2.
		//REVISION:		11-06-2007
		//═══════════════════════════════════════════════════════════════
		private bool ShouldSerializeButtonFaceColor()
		{
			return ButtonFaceColor != ButtonFaceColorDefault;
		}
		#endregion

		//═══════════════════════════════════════════════════════════════
		#region GetContents


		//═══════════════════════════════════════════════════════════════
		//PROCEDURE:	GetContents
		//PURPOSE:		Returns an XML document containing the contents of the 
		//				tree control.
		//ARGUMENTS:	SftTreeControl	SftTree control to process
		//				contents		Type of contents to save
		//RETURNS:		XML document 
		//DEPENDS:		n.a.
		//NOTES:		Warning: Marked as no changes needed in release 2.
		//REVISION:		22-06-2007
		//═══════════════════════════════════════════════════════════════
		/// <summary>
		/// The contents of the control in an XML document.
		/// </summary>
		[
		Description("The contents of the control in an XML document.")
		]
		public static XmlDocument GetContents(SftTree SftTreeControl, PersistContentsEnum contents)
		{
			SerializeSupport ss = new SerializeSupport(SftTreeControl.ProductName);

			//Create XML document in which to save.
			XmlDocument doc = new XmlDocument();
			// Every section is appended under the root "xml" element. SetContents looks up
			// doc["xml"] and rejects the document without it, so this root name and the
			// "Information" node name must stay as they are.
			doc.LoadXml("<xml></xml>");

			//Create Information node and append into the document.
			XmlElement InfoNode = (XmlElement)doc.CreateNode(XmlNodeType.Element, "Information", null);

			InfoNode.SetAttribute("Version", SftTreeControl.ProductVersion);
			InfoNode.SetAttribute("License", SftTreeControl.License);

			// The checksum covers License followed by ProductVersion, concatenated in that order.
			// SetContents recomputes it from the stored License and Version attributes, so the
			// order and the inputs must match on both sides, or every saved document is rejected.
			long LicenseChecksum = HelperFunctions.CalcChecksum(SftTreeControl.License + 
								SftTreeControl.ProductVersion);
			InfoNode.SetAttribute("LicenseKey", LicenseChecksum.ToString());

			doc.DocumentElement.AppendChild(InfoNode);

			//Save items.
			if ((contents & PersistContentsEnum.ItemsOnly) != 0)
			{
				ss.SaveContents(doc, "Items", typeof(ItemCollectionClass), 
										SftTreeControl.ItemCollection, false);
			}

			//Save headers.
			if ((contents & PersistContentsEnum.HeadersOnly) != 0)
			{
				// _CreateChildren is set before Children is read, so that a header collection
				// exists to be saved even when there are no headers yet.
				SftTreeControl.m_HeaderParent._CreateChildren = true;

				ss.SaveContents(doc, "Headers", typeof(ItemCollectionClass), 
										SftTreeControl.m_HeaderParent.Children, false);
			}

			//Save footers.
			if ((contents & PersistContentsEnum.FootersOnly) != 0)
			{
				// _CreateChildren is set for the same reason as for headers, so that a footer
				// collection exists to be saved.
				SftTreeControl.m_FooterParent._CreateChildren = true;

				ss.SaveContents(doc, "Footers", typeof(ItemCollectionClass), 
										SftTreeControl.m_FooterParent.Children, false);
			}

			//Save properties.
			if ((contents & PersistContentsEnum.Props) != 0)
			{
				// Properties are saved with the final argument true, while items, headers and
				// footers pass false.
				ss.SaveContents(doc, "Properties", typeof(SftTree), SftTreeControl, true);
			}

			//Return the document.
			return doc;
		}
		#endregion

		#region SetContents
		//═══════════════════════════════════════════════════════════════
		//PROCEDURE:	SetContents
		//PURPOSE:		Loads the contents of the tree control from an XML document.
		//ARGUMENTS:	SftTreeControl	SftTree control to process
		//				doc		XML document to load form.
		//				type	type of contents to load
		//RETURNS:		n.a.
		//DEPENDS:		n.a.
		//NOTES:		Warning: Marked as no changes needed in release 2.
		//REVISION:		19-06-2007
		//═══════════════════════════════════════════════════════════════
		/// <summary>
		/// Updates the control with data from an XML document.
		/// </summary>
		[
		Description("Updates the control with data from an XML document.")
		]
		public static void SetContents(SftTree SftTreeControl, XmlDocument doc, PersistContentsEnum contents)
		{
			string strLicenseChecksum = "";
			string strLicense = "";
			string strProductVersion = "";

			//Load Data nodes.
			XmlNode DataRoot = doc["xml"];

			if (DataRoot == null)
				throw new ControlException("Invalid xml document - xml node missing.");

			//Load information node.
			XmlNode InfoNode = DataRoot["Information"];

			if (InfoNode == null)
				throw new ControlException("Invalid xml document - Information node missing.");

			//Load version attribute.
			XmlAttribute myAttrib = InfoNode.Attributes["Version"];

			if (myAttrib != null)
				strProductVersion = myAttrib.Value;

			//Load license attribute.
			myAttrib = InfoNode.Attributes["License"];

			if (myAttrib != null)
				strLicense = myAttrib.Value;

			//Load license key attribute.
			myAttrib = InfoNode.Attributes["LicenseKey"];

			if (myAttrib != null)
				strLicenseChecksum = myAttrib.Value;

			//Verify license key.
			long TheCheckSum = HelperFunctions.CalcChecksum(strLicense + strProductVersion);
			// Convert.ToInt64 throws FormatException when the LicenseKey attribute is missing,
			// because strLicenseChecksum then stays empty; a document without that attribute
			// therefore fails here rather than at the checksum comparison.
			long MyCheckSum = Convert.ToInt64(strLicenseChecksum);

			//If not valid give error message.
			if (MyCheckSum != TheCheckSum)
			{
				MessageBox.Show("The xml document containing the tree control settings " +
					"cannot be loaded.");
				throw new ControlException("The xml document containing the tree control settings " +
					"cannot be loaded.");
			}

			//Set design license.
			SftTreeControl.DesignLicense = strLicense;
			SftTreeControl.DesignVersion = strProductVersion;

			//Usage permitted.
			SftTreeControl.UsePermitted(true, true);

			//Set initialize flag.
			SftTreeControl.Initializing = true;

			SerializeSupport ss = new SerializeSupport(SftTreeControl.ProductName);

			//Load properties.
			if ((contents & PersistContentsEnum.Props) != 0)
			{
				ss.LoadContents(doc, "Properties", typeof(SftTree), SftTreeControl);
			}

			//Load items.
			if ((contents & PersistContentsEnum.ItemsOnly) != 0)
			{
				// Items are always cleared before loading, so a load replaces the existing items
				// rather than adding to them. If the document has no Items section, the control
				// ends up with no items.
				SftTreeControl.ItemCollection.Clear();

				ss.LoadContents(doc, "Items", typeof(ItemCollectionClass), 
												SftTreeControl.ItemCollection);
			}

			//Load headers.
			if ((contents & PersistContentsEnum.HeadersOnly) != 0)
			{
				// Children is cleared only when HasChildren is true, and _CreateChildren is set
				// afterwards. This order avoids touching Children before the collection has been
				// asked for.
				if (SftTreeControl.m_HeaderParent.HasChildren)
					SftTreeControl.m_HeaderParent.Children.Clear();

				SftTreeControl.m_HeaderParent._CreateChildren = true;

				ss.LoadContents(doc, "Headers", typeof(ItemCollectionClass), 
										SftTreeControl.m_HeaderParent.Children);
			}

			//Load footers.
			if ((contents & PersistContentsEnum.FootersOnly) != 0)
			{
				if (SftTreeControl.m_FooterParent.HasChildren)
					SftTreeControl.m_FooterParent.Children.Clear();

				SftTreeControl.m_FooterParent._CreateChildren = true;

				ss.LoadContents(doc, "Footers", typeof(ItemCollectionClass), 
										SftTreeControl.m_FooterParent.Children);
			}

			//Clear initialize flag.
			SftTreeControl.Initializing = false;
		}
		#endregion

		#region LinearGradientMode
		//═══════════════════════════════════════════════════════════════
		//PROCEDURE:	LinearGradientMode
		//PURPOSE:		Gets or sets the linear gradient mode used to render the available
		//				background area in cells in the item area.
		//NOTES:		Warning: Marked as no changes needed in release 2.
		//REVISION:		11-06-2007
		//═══════════════════════════════════════════════════════════════
		/// <summary>
		/// The linear gradient mode used to render the available background area in cells in the item area.
		/// </summary>
		[
		Category("Appearance"),
		DefaultValue(LinearGradientMode.Horizontal),
		Description("The linear gradient mode used to render the available " + 
				"background area in cells in the item area."),
		SavePropsAttribute()
		]
		public LinearGradientMode LinearGradientMode
		{
			get
			{
				return m_LinearGradientMode;
			}
			set
			{
				if (m_LinearGradientMode == value)
					return;

				// The gradient mode is mirrored into Gadgets in the same way, so gadgets and the
				// item area share one value.
				Gadgets.m_ItemLinearGradientMode = m_LinearGradientMode = value;
				MarkInvalidOutsideIn();
				NotifyPropertyChanged("LinearGradientMode");
			}
		}

		#endregion

		#region SortIndicatorPositionDefault
		//═══════════════════════════════════════════════════════════════
		//PROCEDURE:	SortIndicatorPositionDefault
		//PURPOSE:		Gets or sets the default sorting indicator position
		//				of cells in the item area.
		//NOTES:		Warning: Marked as no changes needed in release 2.
		//REVISION:		02-07-2007
		//═══════════════════════════════════════════════════════════════
		/// <summary>
		/// The default sorting indicator position for cells in the item area.
		/// </summary>
		[
		Category("Layout"),
		DefaultValue(SortIndicatorPositionEnum.BehindCaption),
		Description("The default sorting indicator position for cells in the item area."),
		SavePropsAttribute()
		]
		public SortIndicatorPositionEnum SortIndicatorPositionDefault
		{
			get
			{
				return m_SortIndicatorPosition;
			}
			set
			{
				if (m_SortIndicatorPosition == value)
					return;

				// The position is written through OwningControl.Gadgets rather than Gadgets
				// directly.
				OwningControl.Gadgets.m_ItemSortIndicatorPosition = m_SortIndicatorPosition = value;
				MarkInvalidOutsideIn(true);
				NotifyPropertyChanged("SortIndicatorPositionDefault");
			}
		}

		#endregion

		#region UseThemes
		//═══════════════════════════════════════════════════════════════
		//PROCEDURE:	UseThemes
		//PURPOSE:		Gets or sets if themes are used to draw gadgets.
		//REVISION:		05-07-2007
		//═══════════════════════════════════════════════════════════════
		/// <summary>
		/// Indicates whether Windows themes are used (Windows XP and up).
		/// </summary>
		[
		Category("Appearance"),
		DefaultValue(true),
		Description("Indicates whether Windows themes are used (Windows XP and up)."),
		SavePropsAttribute()
		]
		public new bool UseThemes
		{
			get
			{
				return base.UseThemes;
			}
			set
			{
				// This setter has no equality check, so setting the same value again still
				// invalidates the control and raises NotifyPropertyChanged.
				base.UseThemes = value;
				MarkInvalidOutsideIn(true);
				NotifyPropertyChanged("UseThemes");
			}
		}

		#endregion

		#region OrientationDefault
		//═══════════════════════════════════════════════════════════════
		//PROCEDURE:	OrientationDefault
		//PURPOSE:		Gets or sets the default rendering orientation
		//				of cell parts in the item area.
		//NOTES:		Warning: Marked as no changes needed in release 2.
		//REVISION:		02-07-2007
		//═══════════════════════════════════════════════════════════════
		/// <summary>
		/// The default orientation of the parts within cells in the item area.
		/// </summary>
		[
		Category("Layout"),
		DefaultValue(OrientationEnum.Horizontal),
		Description("The default orientation of the parts within cells in the item area."),
		SavePropsAttribute()
		]
		public OrientationEnum OrientationDefault
		{
			get
			{
				return m_Orientation;
			}
			set
			{
				if (m_Orientation == value)
					return;

				m_Orientation = value;
				MarkInvalidOutsideIn(true);
				NotifyPropertyChanged("OrientationDefault");
			}
		}


		#endregion

		#region VAlignDefault
		//═══════════════════════════════════════════════════════════════
		//PROCEDURE:	VAlignDefault
		//PURPOSE:		Gets or sets the default vertical alignment for
		//				parts within cells in the item area.
		//NOTES:		Warning: Marked as no changes needed in release 2.
		//REVISION:		02-07-2007
		//═══════════════════════════════════════════════════════════════
		/// <summary>
		/// The default vertical alignment for parts within cells in the item area.
		/// </summary>
		[
		Category("Layout"),
		DefaultValue(VAlignmentEnum.Center),
		Description("The default vertical alignment for parts within cells in the item area."),
		SavePropsAttribute()
		]
		public VAlignmentEnum VAlignDefault
		{
			get
			{
				return this.m_CellRendering.VAlign;
			}
			set
			{
				if (m_CellRendering.VAlign == value)
					return;

				m_CellRendering.VAlign = value;
				// Vertical alignment is applied to both cell rendering and icon-part rendering.
				// HAlignDefault updates cell rendering only.
				m_IconPartRendering.VAlign = value;
				MarkInvalidOutsideIn();
				NotifyPropertyChanged("VAlignDefault");
			}
		}

		#endregion
		
		#region HAlignDefault
		/// <summary>
		/// The default horizontal alignment for parts within cells in the item area.
		/// </summary>
		[
		Category("Layout"),
		DefaultValue(HAlignmentEnum.Left),
		Description("The default horizontal alignment for parts within cells in the item area."),
		SavePropsAttribute()
		]
		public HAlignmentEnum HAlignDefault
		{
			get
			{
				return this.m_CellRendering.HAlign;
			}
			set
			{
				if (m_CellRendering.HAlign == value)
					return;

				m_CellRendering.HAlign = value;
				MarkInvalidOutsideIn();
				NotifyPropertyChanged("HAlignDefault");
			}
		}
		#endregion

		#region ShowFocusRectangle
		//═══════════════════════════════════════════════════════════════
		//PROCEDURE:	ShowFocusRectangle
		//PURPOSE:		Gets or sets whether the focus rectangle is drawn around
		//				the current selected item.
		//NOTES:		Warning: Marked as no changes needed in release 2.
		//REVISION:		11-06-2007
		//═══════════════════════════════════════════════════════════════
		/// <summary>
		/// Indicates whether the focus rectangle is shown for the current focus object.
		/// </summary>
		[
		Category("Appearance"),
		DefaultValue(true),
		Description("Indicates whether the focus rectangle is shown for the " +
				"current focus object."),
		SavePropsAttribute()
		]
		public bool ShowFocusRectangle
		{
			get
			{
				return this.m_fShowFocusRectangle;
			}
			set
			{
				if (m_fShowFocusRectangle == value)
					return;

				m_fShowFocusRectangle = value;
				MarkInvalidOutsideIn();
				NotifyPropertyChanged("ShowFocusRectangle");
			}
		}
		#endregion
		#endregion

		#region Behavior

		#region AutoExpandHover
		//═══════════════════════════════════════════════════════════════
		//PROCEDURE:	AutoExpandHover
		//PURPOSE:		Gets or sets whether items have to be automatically
		//				expanded when the mouse cursor hovers over the item
		//				for a certain amount of time.
		//NOTES:		Warning: Marked as no changes needed in release 2.
		//REVISION:		16-06-2007
		//═══════════════════════════════════════════════════════════════
		/// <summary>
		/// Indicates whether items are automatically expanded when the mouse cursor hovers over the item for an extended period of time.
		/// </summary>
		[
		Category("Behavior"),
		DefaultValue(false),
		Description("Indicates whether items are automatically expanded " +
					"when the mouse cursor hovers over the " +
					"item for an extended period of time."),
		SavePropsAttribute()
		]
		public bool AutoExpandHover
		{
			get
			{
				return m_fAutoExpandHover;
			}
			set
			{
				if (m_fAutoExpandHover == value)
					return;

				m_fAutoExpandHover = value;
				NotifyPropertyChanged("AutoExpandHover");
			}
		}

		#endregion

		#region AutoExpandDragDrop
		//═══════════════════════════════════════════════════════════════
		//PROCEDURE:	AutoExpandDragDrop
		//PURPOSE:		Gets or sets whether an item has to be automatically
		//				expanded when dragged over the item for a 
		//				certain amount of time, during a drag & drop operation.
		//NOTES:		Warning: Marked as no changes needed in release 2.
		//REVISION:		16-06-2007
		//═══════════════════════════════════════════════════════════════
		/// <summary>
		/// Indicates whether items are automatically expanded during a drag &amp; drop operation, when the mouse cursor hovers over the item for an extended period of time.
		/// </summary>
		[
		Category("Behavior"),
		DefaultValue(false),
		Description("Indicates whether items are automatically expanded during " +
					"a drag &amp; drop operation, " +
					"when the mouse cursor hovers over the " +
					"item for an extended period of time."),
		SavePropsAttribute()
		]
		public bool AutoExpandDragDrop
		{
			get
			{
				return m_fAutoExpandDragDrop;
			}
			set
			{
				if (m_fAutoExpandDragDrop == value)
					return;

				m_fAutoExpandDragDrop = value;
				NotifyPropertyChanged("AutoExpandDragDrop");
			}
		}

		#endregion

		#region AutoExpandArea
		//═══════════════════════════════════════════════════════════════
		//PROCEDURE:	AutoExpandArea
		//PURPOSE:		Gets or sets the area where items may be automatically
		//				expanded, when the mouse cursor hovers over the item
		//				for a certain amount of time.
		//NOTES:		Warning: Marked as no changes needed in release 2.
		//REVISION:		16-06-2007
		//═══════════════════════════════════════════════════════════════
		/// <summary>
		/// The area where items may be automatically expanded, when the mouse cursor hovers over the item for an extended period of time.
		/// </summary>
		[
		Category("Behavior"),
		DefaultValue(AutoExpandAreaEnum.AllColumns),
		Description("The area where items may be automatically expanded, when the " +
					"mouse cursor hovers over the " +
					"item for an extended period of time."),
		SavePropsAttribute()
		]
		public AutoExpandAreaEnum AutoExpandArea
		{
			get
			{
				return m_AutoExpandArea;
			}
			set
			{
				if (m_AutoExpandArea == value)
					return;

				m_AutoExpandArea = value;
				NotifyPropertyChanged("AutoExpandArea");
			}
		}

		#endregion

		#region DragDropHoverInterval
		//═══════════════════════════════════════════════════════════════
		//PROCEDURE:	DragDropHoverInterval
		//PURPOSE:		Gets or sets the interval after which an item is
		//				expanded when dragged over the item during a 
		//				drag & drop operation.  Automatic expanding needs 
		//				to be enabled through AutoExpandDragDrop for
		//				the property have any meaning.
		//NOTES:		Warning: Marked as no changes needed in release 2.
		//REVISION:		16-06-2007
		//═══════════════════════════════════════════════════════════════
		/// <summary>
		/// Indicates how long the mouse cursor hovers over an item before it is expanded.
		/// </summary>
		[
		Category("Behavior"),
		DefaultValue(1000),
		Description("Indicates how long the mouse cursor hovers over an " +
					"item before it is expanded."),
		SavePropsAttribute()
		]
		public int DragDropHoverInterval
		{
			get
			{
				return m_DragDropHoverPopInterval;
			}
			set
			{
				if (m_DragDropHoverPopInterval == value)
					return;

				// Values below 50 milliseconds are rejected. When the value is unchanged the
				// setter returns before this check, so an equal value never throws.
				if (value < 50)
					throw new ArgumentOutOfRangeException();

				m_DragDropHoverPopInterval = value;

				// The new interval is copied onto the running hover timer immediately, not only
				// when the timer next starts.
				m_DragDropHoverTimer.Interval = m_DragDropHoverPopInterval;

				NotifyPropertyChanged("DragDropHoverInterval");
			}
		}
		#endregion

		#region CharSearchMode
		//═══════════════════════════════════════════════════════════════
		//PROCEDURE:	CharSearchMode
		//PURPOSE:		Gets or sets the method utilized to search in cell texts
		//				for text typed by users.  Cell texts starting with the
		//				typed text are displayed and focused.
		//NOTES:		Warning: Marked as no changes needed in release 2.
		//REVISION:		11-06-2007
		//═══════════════════════════════════════════════════════════════
		/// <summary>
		/// The search mode for characters typed by the user.
		/// </summary>
		[
		Category("Behavior"),
		DefaultValue(CharSearchModeEnum.AllChars),
		Description("The search mode for characters typed by the user."),
		SavePropsAttribute()
		]
		public CharSearchModeEnum CharSearchMode
		{
			get
			{
				return m_CharSearchMode;
			}
			set
			{
				if (m_CharSearchMode == value)
					return;

				m_CharSearchMode = value;
				NotifyPropertyChanged("CharSearchMode");
			}
		}
		#endregion

		#region CharSearchDisplayColumn
		//═══════════════════════════════════════════════════════════════
		//PROCEDURE:	CharSearchDisplayColumn
		//PURPOSE:		Gets or sets the display column to utilized to search
		//				in cell texts for text typed by users.  Cell texts 
		//				starting with the typed text are displayed and focused.
		//NOTES:		Warning: Marked as no changes needed in release 2.
		//REVISION:		11-06-2007
		//═══════════════════════════════════════════════════════════════
		/// <summary>
		/// The column searched for characters typed by the user. 
		/// </summary>
		[
		Category("Behavior"),
		DefaultValue(0),
		Description("The column searched for characters typed by the user. "),
		SavePropsAttribute()
		]
		public int CharSearchDisplayColumn
		{
			get
			{
				return m_CharSearchDisplayColumn;
			}
			set
			{
				if (m_CharSearchDisplayColumn == value)
					return;

				m_CharSearchDisplayColumn = value;
				NotifyPropertyChanged("CharSearchDisplayColumn");
			}
		}
		#endregion

		#region FindText
		//═══════════════════════════════════════════════════════════════
		//PROCEDURE:	FindText
		//PURPOSE:		Find in cell texts.
		//ARGUMENTS:	Data to find
		//RETURNS:		
		//DEPENDS:		n.a.
		//NOTES:		Warning: Marked as no changes needed in release 2.
		//REVISION:		19-06-2007
		//═══════════════════════════════════════════════════════════════
		/// <summary>
		/// Searches the Text property of cells for a matching string.
		/// </summary>
		[
		Description("Searches the Text property of cells for a matching string.")
		]
		public ItemClass FindText(string Text, 
								bool CompleteMatch, bool IgnoreCase, 
								bool Wrap,
								ItemClass StartItem, int ColumnIndex,
								bool DepthScan, bool VisibleOnly)
		{
			// An empty search string returns null without scanning. Text must not be null, because
			// reading Text.Length on null throws before any scan begins.
			if (Text.Length <= 0)
				return null;

			// ColumnIndex is checked against Columns.Count. Items whose Cells collection is
			// shorter than that are skipped silently further down, not reported as errors.
			if (ColumnIndex < 0 || ColumnIndex >= Columns.Count)
				throw new ArgumentOutOfRangeException();

			ItemClass scanItem = (StartItem != null) ? StartItem : ItemCollection.First;

			while (scanItem != null)
			{
				if (scanItem.Cells != null && 
						ColumnIndex < scanItem.Cells.Count)
				{
					if (CompleteMatch)
					{
						if (String.Compare(Text, scanItem.Cells[ColumnIndex].Text, 
								IgnoreCase) == 0)
							return scanItem;
					}

					else
					{
						// A prefix match needs the cell text to be at least as long as the search
						// text. For example, "Ab" matches "Abc" but never "A".
						if (Text.Length <= scanItem.Cells[ColumnIndex].Text.Length)
						{
							if (String.Compare(Text, 0, scanItem.Cells[ColumnIndex].Text, 0, 
									Text.Length, IgnoreCase) == 0)
							return scanItem;
						}
					}
				}
		
				// DepthScan walks the whole tree in order, and with VisibleOnly it walks only
				// visible items. Without DepthScan, only the siblings of the start item are
				// scanned.
				if (DepthScan)
				{
					if (VisibleOnly)
						scanItem = scanItem.NextVisible;
					else
						scanItem = scanItem.Next;
				}

				else
					scanItem = scanItem.NextSibling;
		
				// Wrapping restarts at the first item when DepthScan is set, or at the first
				// sibling otherwise, and stops when the scan comes back to StartItem. With no
				// StartItem, Wrap never restarts, so the scan simply ends at the last item.
				if (Wrap)
				{
					if (scanItem == null && StartItem != null)
					{
						if (DepthScan)
							scanItem = ItemCollection.First;
						else
							scanItem = StartItem.FirstSibling;
					}

					// This break also fires on the very first step when a single-item scan steps
					// from StartItem straight back to StartItem, which ends the loop after one
					// full pass.
					if (scanItem == StartItem)
						break;
				}
			}

			return null;
		}
		#endregion

		#region FindItemTagObject
		//═══════════════════════════════════════════════════════════════
		//PROCEDURE:	FindItemTagObject
		//PURPOSE:		Finds an item with a matching TagObject.
		//REVISION:		24-12-2006
		//═══════════════════════════════════════════════════════════════
		/// <summary>
		/// Searches the TagObjects property of items for an object.
		/// </summary>
		[
		Description("Searches the TagObjects property of items for an object.")
		]
		public ItemClass FindItemTagObject(object Data, bool Wrap, ItemClass StartItem, 
										bool DepthScan, bool VisibleOnly)
		{
			ItemClass scanItem = (StartItem != null) ? StartItem : ItemCollection.First;

			while (scanItem != null)
			{
				if (scanItem.TagObjects != null)
				{
					foreach(object item in scanItem.TagObjects)
					{
						// Each tag is compared with item.Equals(Data). A null entry in TagObjects
						// throws here. A null Data matches nothing, because no non-null object
						// equals null.
						if (item.Equals(Data))
							return scanItem;
					}
				}

				if (DepthScan)
				{
					if (VisibleOnly)
						scanItem = scanItem.NextVisible;
					else
						scanItem = scanItem.Next;
				}

				else
					scanItem = scanItem.NextSibling;
		
				if (Wrap)
				{
					if (scanItem == null && StartItem != null)
					{
						if (DepthScan)
							scanItem = ItemCollection.First;
						else
							scanItem = StartItem.FirstSibling;
					}

					if (scanItem == StartItem)
						break;
				}
			}

			return null;
		}
		#endregion

		#region FindItemTagString

		//═══════════════════════════════════════════════════════════════
		//PROCEDURE:	FindItemTagString
		//PURPOSE:		Finds an item with a matching TagString.
		//REVISION:		24-12-2006
		//═══════════════════════════════════════════════════════════════
		/// <summary>
		/// Searches the TagString property of items for a matching string.
		/// </summary>
		[
		Description("Searches the TagString property of items for a matching string.")
		]
		public ItemClass FindItemTagString(string Text,
								bool CompleteMatch, bool IgnoreCase, 
								bool Wrap, ItemClass StartItem,
								bool DepthScan, bool VisibleOnly)
		{
			if (Text.Length <= 0)
				return null;

			ItemClass scanItem = (StartItem != null) ? StartItem : ItemCollection.First;

			while (scanItem != null)
			{
				if (CompleteMatch)
				{
					// With CompleteMatch, String.Compare treats a null TagString as smaller than
					// any non-empty string, so items without a TagString never match.
					if (String.Compare(Text, scanItem.TagString, IgnoreCase) == 0)
						return scanItem;
				}

				else
				{
					if (scanItem.TagString != null)
					{
						if (Text.Length <= scanItem.TagString.Length)
						{
							if (String.Compare(Text, 0, scanItem.TagString, 0, 
									Text.Length, IgnoreCase) == 0)
								return scanItem;
						}
					}

					else if (Text.Length == 0)
						return scanItem;
				}

				if (DepthScan)
				{
					if (VisibleOnly)
						scanItem = scanItem.NextVisible;
					else
						scanItem = scanItem.Next;
				}

				else
					scanItem = scanItem.NextSibling;
		
				if (Wrap)
				{
					if (scanItem == null && StartItem != null)
					{
						if (DepthScan)
							scanItem = ItemCollection.First;
						else
							scanItem = StartItem.FirstSibling;
					}

					if (scanItem == StartItem)
						break;
				}
			}

			return null;
		}
		#endregion

		#region FindCellTagObject
		//═══════════════════════════════════════════════════════════════
		//PROCEDURE:	FindCellTagObject
		//PURPOSE:		Finds a cell with a matching TagObject.
		//REVISION:		24-12-2006
		//═══════════════════════════════════════════════════════════════
		/// <summary>
		/// Searches the TagObjects property of cells for an object.
		/// </summary>
		[
		Description("Searches the TagObjects property of cells for an object.")
		]
		public CellClass FindCellTagObject(object Data, 
										bool Wrap, 
										ItemClass StartItem, int ColumnIndex,
										bool DepthScan, bool VisibleOnly)
		{
			if (ColumnIndex < 0 || ColumnIndex >= Columns.Count)
				throw new ArgumentOutOfRangeException();

			ItemClass scanItem = (StartItem != null) ? StartItem : ItemCollection.First;

			while (scanItem != null)
			{
				// The Cells array is cast to object[] before testing for null and before
				// enumerating.
				if (scanItem.Cells != null && 
						ColumnIndex < scanItem.Cells.Count &&
						(object[])scanItem.Cells[ColumnIndex].TagObjects != null)
				{
					foreach(object item in (object[])scanItem.Cells[ColumnIndex].TagObjects)
					{
						if (item.Equals(Data))
							return scanItem.Cells[ColumnIndex];
					}
				}

				if (DepthScan)
				{
					if (VisibleOnly)
						scanItem = scanItem.NextVisible;
					else
						scanItem = scanItem.Next;
				}

				else
					scanItem = scanItem.NextSibling;
		
				if (Wrap)
				{
					if (scanItem == null && StartItem != null)
					{
						if (DepthScan)
							scanItem = ItemCollection.First;
						else
							scanItem = StartItem.FirstSibling;
					}

					if (scanItem == StartItem)
						break;
				}
			}

			return null;
		}
		#endregion

		#region FindCellTagString

		//═══════════════════════════════════════════════════════════════
		//PROCEDURE:	FindCellTagString
		//PURPOSE:		Finds a cell with a matching TagString.
		//REVISION:		24-12-2006
		//═══════════════════════════════════════════════════════════════
		/// <summary>
		/// Searches the TagString property of cells for a matching string.
		/// </summary>
		[
		Description("Searches the TagString property of cells for a matching string.")
		]
		public CellClass FindCellTagString(string Text,
								bool CompleteMatch, bool IgnoreCase, 
								bool Wrap, 
								ItemClass StartItem, int ColumnIndex,
								bool DepthScan, bool VisibleOnly)
		{
			if (Text.Length <= 0)
				return null;

			if (ColumnIndex < 0 || ColumnIndex >= Columns.Count)
				throw new ArgumentOutOfRangeException();

			ItemClass scanItem = (StartItem != null) ? StartItem : ItemCollection.First;

			while (scanItem != null)
			{
				if (scanItem.Cells != null && 
						ColumnIndex < scanItem.Cells.Count)
				{
					if (CompleteMatch)
					{
						if (String.Compare(Text, scanItem.Cells[ColumnIndex].TagString, IgnoreCase) == 0)
							return scanItem.Cells[ColumnIndex];
					}

					else
					{
						if (scanItem.Cells[ColumnIndex].TagString != null)
						{
							if (Text.Length <= scanItem.Cells[ColumnIndex].TagString.Length)
							{
								if (String.Compare(Text, 0, scanItem.Cells[ColumnIndex].TagString, 0, 
										Text.Length, IgnoreCase) == 0)
									return scanItem.Cells[ColumnIndex];
							}
						}
					}
				}

				if (DepthScan)
				{
					if (VisibleOnly)
						scanItem = scanItem.NextVisible;
					else
						scanItem = scanItem.Next;
				}

				else
					scanItem = scanItem.NextSibling;
		
				if (Wrap)
				{
					if (scanItem == null && StartItem != null)
					{
						if (DepthScan)
							scanItem = ItemCollection.First;
						else
							scanItem = StartItem.FirstSibling;
					}

					if (scanItem == StartItem)
						break;
				}
			}

			return null;
		}
		#endregion

		#region ResizingInEffect
		//═══════════════════════════════════════════════════════════════
		//PROCEDURE:	ResizingInEffect
		//PURPOSE:		Gets or sets whether a column is being resized.
		//				Is used to determine whether maximum scanning depth
		//				in intelligent column resizing is in use.
		//NOTES:		Warning: Marked as no changes needed in release 2.
		//REVISION:		18-06-2007
		//═══════════════════════════════════════════════════════════════
		internal bool ResizingInEffect
		{
			get
			{
				return this.m_fResizingInEffect;
			}
			set
			{
				if (m_fResizingInEffect == value)
					return;

				m_fResizingInEffect = value;

				// All five renderers are given the same resize flag, so every area of the control
				// draws consistently during a column resize.
				m_CellRendering.ResizeInEffect = m_fResizingInEffect;
				m_IconPartRendering.ResizeInEffect = m_fResizingInEffect;
				m_RowHeaderRendering.ResizeInEffect = m_fResizingInEffect;
				m_HeaderRendering.ResizeInEffect = m_fResizingInEffect;
				m_FooterRendering.ResizeInEffect = m_fResizingInEffect;

				// The control is invalidated and then updated synchronously, so the repaint for
				// the new resize state happens before the setter returns.
				OwningControl.MarkInvalidOutsideIn(true);
				OwningControl.Update();
			}
		}
		#endregion

		#region MouseMoveInterval
		//═══════════════════════════════════════════════════════════════
		//PROCEDURE:	MouseMoveInterval
		//PURPOSE:		Gets or sets the interval for the MouseMoveTimer.
		//REVISION:		19-06-2007
		//═══════════════════════════════════════════════════════════════
		/// <summary>
		/// The interval after which the MouseMoveTimer event occurs.
		/// </summary>
		[
		Category("Behavior"),
		DefaultValue(500),
		Description("The interval after which the MouseMoveTimer event occurs.")
		]
		public int MouseMoveInterval
		{
			get
			{
				return this.m_IOwnerCtrl.MouseMoveInterval;
			}
			set
			{
				this.m_IOwnerCtrl.MouseMoveInterval = value;
				NotifyPropertyChanged("MouseMoveInterval");
			}
		}
		#endregion

		#region MouseHoverInterval
		//═══════════════════════════════════════════════════════════════
		//PROCEDURE:	MouseHoverInterval
		//PURPOSE:		Gets or sets the interval for the Timer that controls
		//				the mouse move hover timing.
		//REVISION:		15-07-2007
		//═══════════════════════════════════════════════════════════════
		/// <summary>
		/// Defines the interval after which the MouseMoveHoverTimer event occurs.
		/// </summary>
		[
		Category("Behavior"),
		DefaultValue(1000),
		Description("Defines the interval after which the MouseMoveHoverTimer " +
			"event occurs.")
		]
		public int MouseHoverInterval
		{
			get
			{
				return this.m_IOwnerCtrl.MouseHoverInterval;
			}
			set
			{
				this.m_IOwnerCtrl.MouseHoverInterval = value;
				NotifyPropertyChanged("MouseHoverInterval");
			}
		}
		#endregion
		#endregion

		#region Misc
		//═══════════════════════════════════════════════════════════════
		//PROCEDURE:	Gadgets
		//PURPOSE:		Gets the gadgets class.
		//NOTES:		Warning: Marked as no changes needed in release 2.
		//REVISION:		18-07-2007
		//═══════════════════════════════════════════════════════════════
		/// <summary>
		/// The instance of the GadgetsClass class that is used to describe gadgets.
		/// </summary>
		[
		Category("Misc"),
		Description("The instance of the GadgetsClass class that is used to describe gadgets."),
		SavePropsAttribute(),
		Editor(typeof(PropertyEditor), typeof(UITypeEditor)),
		DesignerSerializationVisibility(DesignerSerializationVisibility.Content)
		]
		public new GadgetsClass Gadgets
		{
			get
			{
				return base.Gadgets;
			}
		}
		//═══════════════════════════════════════════════════════════════
		//PROCEDURE:	MaxScan
		//PURPOSE:		Gets or sets the maximum number of nodes utilized in intelligent
		//				column resizing.
		//NOTES:		Warning: Marked as no changes needed in release 2.
		//REVISION:		11-06-2007
		//═══════════════════════════════════════════════════════════════
		/// <summary>
		/// Defines the maximum number of items considered when resizing columns in response to double-clicking in the column resizing area.
		/// </summary>
		[
		Category("Misc"),
		DefaultValue(100),
		Description("Defines the maximum number of items considered when resizing " +
			"columns in response to double-clicking in the column " +
			"resizing area."),
		SavePropsAttribute()
		]
		public int MaxScan
		{
			get
			{
				return m_MaxScan;
			}
			set
			{
				// Zero is accepted and negative values throw. Unlike most setters here, assigning
				// an unchanged value still raises NotifyPropertyChanged.
				if (value < 0)
					throw new ArgumentOutOfRangeException();

				m_MaxScan = value;
				NotifyPropertyChanged("MaxScan");
			}
		}
		#endregion

		#region HandleReturn
		//═══════════════════════════════════════════════════════════════
		//PROCEDURE:	HandleReturn
		//PURPOSE:		Gets or sets whether the tree control handles the Return key.
		//NOTES:		Warning: Marked as no changes needed in release 2.
		//REVISION:		11-06-2007
		//═══════════════════════════════════════════════════════════════
		/// <summary>
		/// Defines whether the control accepts and handles the Return key.
		/// </summary>
		[
		Category("Behavior"),
		DefaultValue(true),
		Description("Defines whether the control accepts and handles the Return key."),
		SavePropsAttribute()
		]
		public bool HandleReturn
		{
			get
			{
				return m_fHandleReturn;
			}
			set
			{
				// This setter also has no equality check, so NotifyPropertyChanged is raised on
				// every assignment.
				m_fHandleReturn = value;
				NotifyPropertyChanged("HandleReturn");
			}
		}
		#endregion

		#region EndEdit
		//═══════════════════════════════════════════════════════════════
		//PROCEDURE:	EndEdit
		//PURPOSE:		End cell editing.
		//REVISION:		02-07-2007
		//═══════════════════════════════════════════════════════════════
		/// <summary>
		/// Ends cell editing.
		/// </summary>
		[
		Description("Ends cell editing.")
		]
		public bool EndEdit(bool Validate)
		{
			return EndEdit(Validate, true);
		}

		internal bool EndEdit(bool Validate, bool CaptureFocus)
		{
			if (Validate && m_EditCell != null && m_EditTree == this)
			{
				// The counter stays raised while EditValidate handlers run, which keeps the edit
				// control alive during validation. The increment and decrement must stay paired
				// around the call.
				++m_fDontKillEditControl;

				EditValidateEventArgs e = new EditValidateEventArgs(m_EditCell.OwningItem, 
												m_EditCell, m_EditControl);
				CallEditValidate( e);

				--m_fDontKillEditControl;

				// A failed validation returns false and leaves m_EditCell, m_EditControl and
				// m_EditTree untouched, so editing stays active.
				if (!e.Valid)
					return false;
			}

			// EditEnded is raised only if this tree owns the current edit. The edit fields are
			// cleared afterwards in every case, even when another tree owns the edit.
			if (m_EditCell != null && m_EditTree == this)
			{
				EditEndedEventArgs e = new EditEndedEventArgs(m_EditCell.OwningItem, 
												m_EditCell, m_EditControl, Validate);
				CallEditEnded(e);
			}

			// Taking focus back is optional because an internal caller passes CaptureFocus as
			// false, so that focus is not moved while the caller handles it itself.
			if (CaptureFocus)
			{
				Focus();
			}

			m_EditCell = null;

			m_EditControl = null;

			m_EditTree = null;
			
			return true;
		}
		#endregion

		#region EditNavigate

		//═══════════════════════════════════════════════════════════════
		//PROCEDURE:	EditNavigate
		//PURPOSE:		Navigate in cell editing.
		//ARGUMENTS:	Direction	Direction
		//RETURNS:		n.a.
		//DEPENDS:		n.a.
		//NOTES:		Warning: Marked as no changes needed in release 2.
		//REVISION:		11-06-2007
		//═══════════════════════════════════════════════════════════════
		/// <summary>
		/// Navigates in cell editing.
		/// </summary>
		public bool EditNavigate(EditNavigateEnum Direction)
		{
			if (m_EditTree != this)
				return false;

			CellClass testCell = m_EditCell;

			if (testCell == null)
				return false;

			EditAllowedEventArgs e;

			// The loop keeps moving in Direction until EditAllowed permits a cell, or until
			// navigation returns null and the method returns false.
			while (true)
			{
				switch (Direction)
				{
					case EditNavigateEnum.Up:
						testCell = CellNavigateUp(testCell);
						break;

					case EditNavigateEnum.Down:
						testCell = CellNavigateDown(testCell);
						break;

					case EditNavigateEnum.Left:
						testCell = CellNavigateLeft(testCell, true);
						break;

					case EditNavigateEnum.Right:
						testCell = CellNavigateRight(testCell, true);
						break;

					case EditNavigateEnum.End:
						// End jumps to the last cell and then continues moving left. Home jumps to
						// the first cell and continues moving right. This way a refused end cell
						// is followed by its nearest neighbour, not by the same jump again.
						Direction = EditNavigateEnum.Left;
						testCell = CellNavigateEnd();
						break;

					case EditNavigateEnum.Home:
					// Any value that is not listed is handled the same way as Home.
					default:
						Direction = EditNavigateEnum.Right;
						testCell = CellNavigateHome();
						break;
				}
				
				if (testCell == null)
					return false;

				e = new EditAllowedEventArgs(testCell.OwningItem, testCell);

				OwningControl.CallEditAllowed(e);

				if (e.Allowed)
					break;
			}

			// The result is whatever Edit returns for the first cell that EditAllowed permits.
			return testCell.Edit();
		}
		#endregion

		#region IsEditingActive
		//═══════════════════════════════════════════════════════════════
		//PROCEDURE:	IsEditingActive
		//PURPOSE:		Gets if a CellControl exists
		//				in the Controls collection of the SftTree class.
		//REVISION:		19-12-2006
		//═══════════════════════════════════════════════════════════════
		internal bool IsEditingActive
		{
			get
			{
				// Editing counts as active whenever an edit cell is set, regardless of which tree
				// m_EditTree names.
				return m_EditCell != null;
			}
		}
		#endregion
		#endregion

		#region OVERRIDES

		#region Font
		//═══════════════════════════════════════════════════════════════
		//PURPOSE:		Give Font a different description.
		//═══════════════════════════════════════════════════════════════
		//The AmbientValue is to invoke a rather undocumented feature of
		//the .Net designer, which is that only when the property value
		//is different from the ambient value it gets serialized.
		//
		//Note: What is so strange is that if the ambient value is not
		//defined it defaults to null.  The help files clearly states that
		//a static value has to be specified, however passing the null value
		//does not give an error.  It also still gives the right results.
		[AmbientValue(null)]
		/// <summary>
		/// Defines the default font used for text displayed by the control.
		/// </summary>
		[
		Category("Appearance"),
		Description("Defines the default font used for text displayed by the control."),
		SavePropsAttribute()
		]
		public override Font Font
		{
		get
		{
			return base.Font;
		}

		set
		{
			base.Font = value;
			NotifyPropertyChanged("Font");
		}
		}
		#endregion

		#region DoDragDrop
		//═══════════════════════════════════════════════════════════════
		//PROCEDURE:	DoDragDrop
		//PURPOSE:		Starts the .NET drag and drop procedure.
		//ARGUMENTS:	data	Data object to be handled.
		//				allowedEffects	effects allowed
		//RETURNS:		Effect that was applied.
		//DEPENDS:		n.a.
		//NOTES:		Warning: Marked no changes needed in release 2.
		//REVISION:		19-12-2006
		//═══════════════════════════════════════════════════════════════
		/// <summary>
		/// Begins a drag-and-drop operation.
		/// </summary>
		[
		UIPermission(SecurityAction.Demand, Clipboard=UIPermissionClipboard.OwnClipboard),
		Description("Begins a drag-and-drop operation.")
		]
		public new DragDropEffects DoDragDrop(object data, DragDropEffects allowedEffects)
		{
			//Release any timers utilized in handling mouse control.

			m_IOwnerCtrl.ReleaseMouseControl();

			return base.DoDragDrop(data, allowedEffects);
		}
		#endregion
		#endregion

		#region Events

		#region OUR EVENTS

		//═══════════════════════════════════════════════════════════════
		#region ItemClick
		//═══════════════════════════════════════════════════════════════
		//PROCEDURE:	ItemClick
		//PURPOSE:		The item, cell or part is clicked.
		//ARGUMENTS:	Standard
		//RETURNS:		none
		//DEPENDS:		n.a.
		//NOTES:		Warning: Marked as no changes needed in release 2.
		//REVISION:		25-06-2007
		//═══════════════════════════════════════════════════════════════
		/// <summary>
		/// Occurs when an item, cell or part is clicked.
		/// </summary>
		[
		Category("Action"),
		Description("Occurs when an item, cell or part is clicked.")
		]
		public event ItemClickEventHandler ItemClick;
		#endregion

		#region ItemDoubleClick
		//═══════════════════════════════════════════════════════════════
		//PROCEDURE:	ItemDoubleClick
		//PURPOSE:		The item, cell or part is double-clicked.
		//ARGUMENTS:	Standard
		//RETURNS:		none
		//DEPENDS:		n.a.
		//NOTES:		Warning: Marked as no changes needed in release 2.
		//REVISION:		25-06-2007
		//═══════════════════════════════════════════════════════════════
		/// <summary>
		/// Occurs when an item, cell or part is double-clicked.
		/// </summary>
		[
		Category("Action"),
		Description("Occurs when an item, cell or part is double-clicked.")
		]
		public event ItemDoubleClickEventHandler ItemDoubleClick;
		#endregion

		#region ItemReleased
		//═══════════════════════════════════════════════════════════════
		//PROCEDURE:	ItemReleased
		//PURPOSE:		A mouse button is released on an item, cell or part.
		//ARGUMENTS:	Standard
		//RETURNS:		none
		//DEPENDS:		n.a.
		//NOTES:		Warning: Marked as no changes needed in release 2.
		//REVISION:		25-06-2007
		//═══════════════════════════════════════════════════════════════
		/// <summary>
		/// Occurs when a mouse button is released on an item, cell or part.
		/// </summary>
		[
		Category("Action"),
		Description("Occurs when a mouse button is released on an item, cell or part.")
		]
		public event ItemReleasedEventHandler ItemReleased;
		#endregion

		#region ItemExpanded
		//═══════════════════════════════════════════════════════════════
		//PROCEDURE:	ItemExpanded
		//PURPOSE:		An item is expanded, under program control or by the user.
		//ARGUMENTS:	Standard
		//RETURNS:		none
		//DEPENDS:		n.a.
		//NOTES:		Warning: Marked as no changes needed in release 2.
		//REVISION:		25-06-2007
		//═══════════════════════════════════════════════════════════════
		/// <summary>
		/// Occurs when an item is expanded, under program control or by the user.
		/// </summary>
		[
		Category("Behavior"),
		Description("Occurs when an item is expanded, under program control or by the user.")
		]
		public event ItemExpandedEventHandler ItemExpanded;
		#endregion

		#endregion

		#endregion
	}
	#endregion
}
