namespace BradeBex.Utilities
{
    using System.Xml;

    /// <summary>
    /// Documents always wrap content in a BradeBex element; the "root" passed in is its first
    /// child.
    /// </summary>
    public class XmlUtil
    {
        /// <summary>
        /// Creates the XML document.
        /// </summary>
        /// <returns>XML Document</returns>
        public static XmlDocument CreateXmlDocument()
        {
            XmlDocument doc = new XmlDocument();
            // The wrapper element is fixed, so GetRootElement can rely on the payload being its
            // first child.
            doc.LoadXml(string.Format("<?xml version='1.0' ?>{0}", "<BradeBex/>"));
            return doc;
        }

        /// <summary>
        /// Creates the XML document and adds the root element
        /// </summary>
        /// <param name="root">The root element.</param>
        /// <returns>XML Document</returns>
        public static XmlDocument CreateXmlDocument(string root)
        {
            XmlDocument doc = new XmlDocument();
            doc.LoadXml(string.Format("<?xml version='1.0' ?>{0}", "<BradeBex/>"));
            XmlElement docRoot = doc.CreateElement(root);
            doc.DocumentElement.AppendChild(docRoot);
            return doc;
        }

        /// <summary>
        /// Gets the root element.
        /// </summary>
        /// <param name="doc">The doc.</param>
        /// <returns>Root element</returns>
        public static XmlElement GetRootElement(XmlDocument doc)
        {
            XmlElement root = doc.DocumentElement;
            // Returns null when the wrapper is empty. It throws if the first child is not an
            // element, such as a comment.
            if( 0 < root.ChildNodes.Count )
            {
                return (XmlElement)root.ChildNodes[0];
            }

            return null;
        }
    }
}
