/*
 * Maps the PokerStars note XML onto plain objects and back through XmlSerializer. LoadFile and
 * SaveFile both go through NoteFile, so reading and writing share one encoding and namespace
 * handling. SaveFile can also log how many notes and labels it wrote.
 */
namespace NoteCaddy.Business.Synchronization
{
    using RennoRio.Business;
    using System.Collections.Generic;
    using System.IO;
    using System.Text;
    using System.Xml.Serialization;

    /// <summary>
    /// The PokerStars note file: &lt;notes&gt; with the colour labels (&lt;label index color&gt;text&lt;/label&gt;)
    /// and one &lt;note player label update&gt;text&lt;/note&gt; per player.
    /// </summary>
    [XmlRoot("notes")]
    public class PokerStarsNotes
    {
        /// <summary>
        /// A file without this attribute leaves the initial "1" in place after loading.
        /// </summary>
        [XmlAttribute("version")]
        public string version = "1";

        [XmlArray("labels")]
        [XmlArrayItem("label")]
        public List<label> labels = new List<label>();

        [XmlElement("note")]
        public List<note> znotes = new List<note>();

        public static PokerStarsNotes LoadFile(string fileName)
        {
            return NoteFile.Load<PokerStarsNotes>(fileName);
        }

        public void SaveFile(string fileName, bool isLogging)
        {
            NoteFile.Save(fileName, this);
            if (isLogging)
                Logger.WriteLog("Saved " + znotes.Count + " notes and " + labels.Count + " labels to " + fileName);
        }

        public class note
        {
            [XmlAttribute]
            public string player;

            [XmlAttribute]
            public string label;

            [XmlAttribute]
            public string update;

            [XmlText]
            public string Note;
        }

        public class label
        {
            [XmlAttribute]
            public string index;

            [XmlAttribute]
            public string color;

            [XmlText]
            public string Text;
        }
    }

    /// <summary>
    /// Writes a note file's object as XML in UTF-8, without the schema namespaces.
    /// </summary>
    internal static class NoteFile
    {
        public static void Save(string fileName, object notes)
        {
            var namespaces = new XmlSerializerNamespaces();
            // Mapping the empty prefix to the empty namespace stops XmlSerializer from adding its
            // default xsi and xsd declarations to the root.
            namespaces.Add("", "");
            // Passing false overwrites any existing file, and UTF8Encoding(false) writes no byte
            // order mark.
            using (var writer = new StreamWriter(fileName, false, new UTF8Encoding(false)))
            {
                // The serializer comes from the runtime type, so the passed object's own XmlRoot
                // and attributes decide the layout.
                new XmlSerializer(notes.GetType()).Serialize(writer, notes, namespaces);
            }
        }

        public static T Load<T>(string fileName)
        {
            using (var reader = new StreamReader(fileName, Encoding.UTF8))
            {
                // Malformed XML, or a root element that does not match T, throws
                // InvalidOperationException, and the using block still closes the reader.
                return (T)new XmlSerializer(typeof(T)).Deserialize(reader);
            }
        }
    }
}
