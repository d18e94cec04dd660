using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Linq;
using System.Xml;
using System.Xml.Serialization;
using RennoRio.Business;
using RennoRio.Business.ServiceReference1;

namespace NoteCaddy.Business
{
    /// <summary>
    /// Fetches the definitions of the given categories (those listed, or with none listed every one the definition service
    /// tags with the category) through the service's client into the definitions folder, installed, reporting 100 after
    /// the last (with none found, nothing: the reload would only start another download). Adding a definition to the
    /// host's popups is the host tracker's (HEM's popup files): nothing is written here.
    /// </summary>
    public class DefinitionDownloader : BackgroundWorker
    {
        private readonly CaddyModel model;
        private readonly Dictionary<long, List<long>> definitions;

        public DefinitionDownloader(CaddyModel model, Dictionary<long, List<long>> definitions)
        {
            this.model = model;
            this.definitions = definitions;
            WorkerReportsProgress = true;
            DoWork += DefinitionDownloader_DoWork;
        }

        public static void AddDefinitionToPopup(ReadDescription definition)
        {
        }

        private void DefinitionDownloader_DoWork(object sender, DoWorkEventArgs e)
        {
            var client = new AuthUpdateSoapClient();
            DefinitionTag[] tags = client.GetAllDefinitionTags();
            var ids = new ArrayOfLong();
            foreach (KeyValuePair<long, List<long>> category in definitions)
                ids.AddRange(category.Value.Count > 0 ? category.Value : tags.Where(t => t.TagType == category.Key).Select(t => t.NoteDefinitionID));
            NoteDefinitionXML[] downloaded = client.GetNoteDefinitionsXml(ids);
            var serializer = new XmlSerializer(typeof(ReadDescription));
            for (int i = 0; i < downloaded.Length; i++)
            {
                var definition = (ReadDescription)serializer.Deserialize(XmlReader.Create(new StringReader(downloaded[i].XML),
                    new XmlReaderSettings { DtdProcessing = DtdProcessing.Ignore, XmlResolver = null }));
                definition.State = ReadDescriptionStates.Installed;
                definition.SaveToFile(model.DefinitionPath + @"\" + definition.Name + ".xml");
                ReportProgress((i + 1) * 100 / downloaded.Length);
            }
        }
    }
}
