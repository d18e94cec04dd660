// Stand-in for RennoRio.Business.ExportedData, ExportedDatabase and ExportedNote: a safe point of the tracker notes of
// some databases, saved as XML.
using System;
using System.Collections.Generic;
using System.IO;
using System.Xml.Serialization;

namespace RennoRio.Business
{
    public class ExportedData
    {
        public List<ExportedDatabase> Databases { get; set; } = new List<ExportedDatabase>();

        [XmlIgnore]
        public string FileName { get; set; }

        public static ExportedData Load(string fileName)
        {
            using (var reader = new StreamReader(fileName))
            {
                var data = (ExportedData)new XmlSerializer(typeof(ExportedData)).Deserialize(reader);
                data.FileName = fileName;
                return data;
            }
        }

        public void Save()
        {
            using (var writer = new StreamWriter(FileName))
            {
                new XmlSerializer(typeof(ExportedData)).Serialize(writer, this);
            }
        }
    }

    public class ExportedDatabase
    {
        public string Name { get; set; }
        public List<ExportedNote> ExportedNotes { get; set; } = new List<ExportedNote>();
    }

    public class ExportedNote
    {
        public int PlayerID { get; set; }
        public DateTime NoteDate { get; set; }
        public string Text { get; set; }
        /// <summary>The note's icon in the tracker.</summary>
        public string SpecialChar { get; set; }

        public override string ToString()
        {
            return PlayerID + " " + NoteDate.ToString("yyyy-MM-dd HH:mm") + ": " + Text;
        }
    }
}
