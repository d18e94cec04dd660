namespace NoteCaddy.Business.Synchronization
{
    using System.Collections.Generic;
    using System.Xml.Serialization;

    /// <summary>
    /// The OnGame note file: &lt;Notes&gt; with one &lt;Player&gt; (Name, Notes, Class, TimeStamp) per player; a player's
    /// notes are separated by a written "\n", read back as the line break it stands for and written so again.
    /// </summary>
    [XmlRoot("Notes")]
    public class OnGameNotes
    {
        [XmlElement("Player")]
        public List<OnGamePlayer> Players = new List<OnGamePlayer>();

        public static OnGameNotes LoadFile(string fileName)
        {
            OnGameNotes notes = NoteFile.Load<OnGameNotes>(fileName);
            notes.Players.ForEach(p => p.Notes = p.Notes?.Replace("\\n", "\n"));
            return notes;
        }

        public void SaveFile(string fileName)
        {
            Players.ForEach(p => p.Notes = p.Notes?.Replace("\n", "\\n"));
            NoteFile.Save(fileName, this);
        }
    }
}
