/*
 * Maps the Full Tilt note file onto objects for XML serialization, and passes whole-file loading
 * and saving to NoteFile's generic Load and Save.
 */
namespace NoteCaddy.Business.Synchronization
{
    using System.Collections.Generic;
    using System.Xml.Serialization;

    /// <summary>
    /// The Full Tilt note file: &lt;NOTES&gt; with one &lt;NOTE PlayerId ColourIx&gt;text&lt;/NOTE&gt; per player.
    /// </summary>
    [XmlRoot("NOTES")]
    public class FullTiltNotes
    {
        /// <summary>
        /// Each NOTE element sits directly under the root, with no wrapping list element.
        /// </summary>
        [XmlElement("NOTE")]
        public List<NOTE> NOTES = new List<NOTE>();

        public static FullTiltNotes LoadFile(string fileName)
        {
            return NoteFile.Load<FullTiltNotes>(fileName);
        }

        public void SaveFile(string fileName)
        {
            NoteFile.Save(fileName, this);
        }

        public class NOTE
        {
            [XmlAttribute]
            public string PlayerId;

            [XmlAttribute]
            public string ColourIx;

            /// <summary>
            /// The element's inner text carries the note text.
            /// </summary>
            [XmlText]
            public string Text;
        }
    }
}
