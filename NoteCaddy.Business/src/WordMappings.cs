/*
 * Holds a table of word replacements as string pairs and moves it to and from an XML file through
 * XmlSerializer. LoadFromFile writes DefaultMappings.Mappings when the file is missing, then reads
 * it. SaveToFile serializes the current Words either to a folder or to a full path.
 */
using System;
using System.Linq;
using System.Text;
using RennoRio.Business;
using System.Xml.Serialization;
using System.IO;
using System.Xml;

namespace NoteCaddy.Business
{
    [Serializable]
    public class WordMappings
    {
        public SerializableDictionary<string, string> Words { get; set; }

        public static WordMappings LoadFromFile(string fileName)
        {
            if (!File.Exists(fileName))
            {
                File.WriteAllText(fileName, DefaultMappings.Mappings);
            }
            // The text is read whole and then encoded back to UTF-8 bytes, so the reader parses it
            // from memory.
            string s = File.ReadAllText(fileName);
            XmlSerializer deserializer = new XmlSerializer(typeof(WordMappings));

            UTF8Encoding encoding = new UTF8Encoding();
            Byte[] fileBytes = encoding.GetBytes(s);
            MemoryStream stream = new MemoryStream(fileBytes);

            // With DTD processing prohibited, a file that contains a DTD makes the read throw
            // instead of loading.
            XmlReaderSettings settings = new XmlReaderSettings { DtdProcessing = DtdProcessing.Prohibit, XmlResolver = null };
            return (WordMappings)deserializer.Deserialize(XmlReader.Create(stream, settings));
        }

        public void SaveToFile(string outputPath)
        {
            SaveToFile(outputPath, "defaultmappings.xml");
        }

        public void SaveToFile(string outputPath, string fileName)
        {
            string fullPath = "";

            // Any path that contains fileName anywhere is used unchanged; otherwise the name is
            // appended after a backslash. For example, "C:\out" becomes
            // "C:\out\defaultmappings.xml", while "C:\out\defaultmappings.xml" is kept as it is.
            if (outputPath.Contains(fileName))
            {
                fullPath = outputPath;
            }
            else
            {
                fullPath = outputPath + "\\" + fileName;
            }
            XmlSerializer serializer = new XmlSerializer(typeof(WordMappings));
            TextWriter writer = new StreamWriter(fullPath);
            serializer.Serialize(writer, this);
            writer.Close();
        }

        /// <summary>
        /// XmlSerializer needs this parameterless constructor. It also creates an empty Words, so
        /// later Add calls work.
        /// </summary>
        public WordMappings()
        {
            Words = new SerializableDictionary<string, string>();
        }

        public static WordMappings GenerateDefaultMappings()
        {
            WordMappings mapping = new WordMappings();

            // Add throws on a key that is already present, so each key here must be distinct.
            mapping.Words.Add("SmallBlind", "Small Blind");
            mapping.Words.Add("BigBlind", "Big Blind");
            mapping.Words.Add("UnderTheGun", "Under the Gun");
            mapping.Words.Add("MiddlePosition", "Middle Position");
            mapping.Words.Add("Cutoff", "Cutoff");
            mapping.Words.Add("Button", "Button");

            return mapping;
        }
    }
}
