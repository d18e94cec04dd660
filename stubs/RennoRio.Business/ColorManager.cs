// Stand-in for RennoRio.Business.ColorManager and ColorDefinition: the player-type (colour) definitions,
// read from ColorDefinitions.xml.
using System.Collections.Generic;
using System.IO;
using System.Xml.Serialization;

namespace RennoRio.Business
{
    public class ColorManager
    {
        public List<ColorDefinition> Definitions { get; set; } = new List<ColorDefinition>();

        public static ColorManager Load(string fileName)
        {
            using (var reader = new StreamReader(fileName))
            {
                return (ColorManager)new XmlSerializer(typeof(ColorManager)).Deserialize(reader);
            }
        }
    }

    public class ColorDefinition
    {
        public string Description { get; set; }
    }
}
