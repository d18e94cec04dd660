/*
 * Carries the tree's contents as an XML string through ISerializable and exchanges it with the
 * owning control. Update parses the stored string, or an empty skeleton with Items, Headers and
 * Footers sections, and pushes the result into the control through Document. Document reads and
 * writes directly through SftTree.GetContents/SetContents and raises PropertyChanged on set. The
 * deserialization constructor restores only the string, so m_OwningControl must be set before
 * Update or Document is used.
 */
using System;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Data;
using System.Drawing.Design;
using System.Runtime.Serialization;
using System.Xml;

namespace Alnonix.SftTreeNET {
	/// <summary>
	/// An instance of the <see cref="ContentsClass"/> class is used to serialize the 
	/// contents of the tree control.
	/// </summary>
	[
	Serializable, ToolboxItem(false), 
	Description("An instance of the ContentsClass class is used to serialize the contents of the tree control."),
	Editor(typeof(ContentsCollectionEditor), typeof(UITypeEditor)),
	TypeConverter(typeof(ContentsConverter))
	]
	public class ContentsClass : INotifyPropertyChanged, ISerializable, IOwningControl, Alnonix.Controls.IOwningControlBase {

		internal SftTree m_OwningControl;
		[Browsable(false)]
		SftTree IOwningControl.OwningControl { get { return m_OwningControl; } }
		private SftTree OwningControl { get { return m_OwningControl; } }
		[Browsable(false)]
		Alnonix.Controls.AlnonixUserControl Alnonix.Controls.IOwningControlBase.OwningControl { get { return m_OwningControl; } }

		internal ContentsClass(SftTree owningControl) {
			m_OwningControl = owningControl;
		}

		/// <summary>
		/// An empty string means no contents were stored, and Update then loads the skeleton.
		/// </summary>
		string m_xml = "";

		private ContentsClass(SerializationInfo info, StreamingContext context) {
			m_xml = info.GetString("xmlContents");
		}

		void ISerializable.GetObjectData(SerializationInfo info, StreamingContext context) {
			// Refreshes the string from the live control so serialization captures the current
			// contents. A detached instance writes whatever string it holds.
			if (((IOwningControl)this).OwningControl != null) {
				m_xml = Document.InnerXml;
			}
			info.AddValue("xmlContents", m_xml, typeof(string));
		}

		/// <summary>
		/// Occurs when a property of a <see cref="ContentsClass"/> instance is modified.
		/// </summary>
		[Description("Occurs when a property of a ContentsClass instance is modified."), Browsable(false)]
		public event PropertyChangedEventHandler PropertyChanged;
		private void NotifyPropertyChanged(string property) {
			if (PropertyChanged != null) {
				PropertyChanged(this, new PropertyChangedEventArgs(property));
			}
		}

		internal void Update() {
			XmlDocument Doc = new XmlDocument();
			if (m_xml == "") {
				Doc.LoadXml("<xml>" + 
					"<Items><_Images /></Items>" + 
					"<Headers><_Images /></Headers>" + 
					"<Footers><_Images /></Footers>" + 
				"</xml>");
			}
			else {
				Doc.LoadXml(m_xml);
			}
			this.Document = Doc;
		}

		/// <summary>
		/// The XML document representing the contents of the tree control.
		/// </summary>
		[Description("The XML document representing the contents of the tree control."), Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public XmlDocument Document {
			get { return SftTree.GetContents(OwningControl, PersistContentsEnum.Contents); }
			set {
				SftTree.SetContents(OwningControl, value, PersistContentsEnum.Contents);
				// Flags the control when SerializeSupport.OlderThan reports its design version as
				// older than the given version.
				if (Alnonix.Controls.SerializeSupport.OlderThan(OwningControl.DesignVersion, "2.0.8.0")) {
					OwningControl.m_fOlderThan_2_0_8_0 = true;
				}
				NotifyPropertyChanged("Document");
			}
		}

	}

}
