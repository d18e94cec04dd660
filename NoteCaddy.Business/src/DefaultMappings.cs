using System.IO;
using System.Text;
using System.Xml.Serialization;

namespace NoteCaddy.Business
{
    /// <summary>
    /// The built-in word mappings file (defaultmappings.xml), written on first run: the mappings of
    /// WordMappings.GenerateDefaultMappings.
    /// </summary>
    internal static class DefaultMappings
    {
        internal static string Mappings
        {
            get
            {
                using (var stream = new MemoryStream())
                {
                    new XmlSerializer(typeof(WordMappings)).Serialize(new StreamWriter(stream, new UTF8Encoding(false)), WordMappings.GenerateDefaultMappings());
                    return Encoding.UTF8.GetString(stream.ToArray());
                }
            }
        }
    }
}
