namespace NoteCaddy.Business.Synchronization
{
    using System.Collections.Generic;
    using System.Xml.Serialization;

    /// <summary>
    /// The OnGame note file: &lt;Notes&gt; with one &lt;Player&gt; (Name, Notes, Class, TimeStamp) per player.
    /// </summary>
    [XmlRoot("Notes")]
    public class OnGameNotes
    {
        [XmlElement("Player")]
        public List<OnGamePlayer> Players = new List<OnGamePlayer>();

        public static OnGameNotes LoadFile(string fileName)
        {
            return NoteFile.Load<OnGameNotes>(fileName);
        }

        public void SaveFile(string fileName)
        {
            NoteFile.Save(fileName, this);
        }
    }
}
