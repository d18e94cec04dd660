// Stand-in for RennoRio.Business.ServiceReference1, the client of the vendor's definition web service (AuthUpdate), which
// is not here: every call answers that nothing was found.
using System.Collections.Generic;

namespace RennoRio.Business.ServiceReference1
{
    public class AuthUpdateSoapClient
    {
        public NoteDefinition[] GetDigestListing()
        {
            return new NoteDefinition[0];
        }

        public DefinitionTag[] GetAllDefinitionTags()
        {
            return new DefinitionTag[0];
        }

        public DefinitionTagType[] GetAllDefinitionTagTypes()
        {
            return new DefinitionTagType[0];
        }

        public NoteDefinitionXML[] GetNoteDefinitionsXml(ArrayOfLong ids)
        {
            return new NoteDefinitionXML[0];
        }
    }

    /// <summary>A definition of the catalogue.</summary>
    public class NoteDefinition
    {
        public long ID { get; set; }
        public System.Guid DefinitionID { get; set; }
        public string Name { get; set; }
        public string Description { get; set; }
    }

    /// <summary>A tag of a catalogue definition.</summary>
    public class DefinitionTag
    {
        public long NoteDefinitionID { get; set; }
        public int TagType { get; set; }
    }

    public class DefinitionTagType
    {
        public int ID { get; set; }
        public string Description { get; set; }
    }

    /// <summary>A definition's file, as XML text.</summary>
    public class NoteDefinitionXML
    {
        public string XML { get; set; }
    }

    public class ArrayOfLong : List<long>
    {
    }
}
