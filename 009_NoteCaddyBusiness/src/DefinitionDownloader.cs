using System;
using System.Collections.Generic;
using System.ComponentModel;
using RennoRio.Business;

namespace NoteCaddy.Business
{
    /// <summary>
    /// Would fetch the definitions of the given categories from the vendor's definition service into the definitions
    /// folder, reporting 100 when done. That service is not here: the download ends with an error (the worker's
    /// RunWorkerCompleted gets it) and installs nothing. Adding a definition to the host's popups is the host
    /// tracker's (HEM's popup files): nothing is written here.
    /// </summary>
    public class DefinitionDownloader : BackgroundWorker
    {
        private readonly Dictionary<long, List<long>> definitions;

        public DefinitionDownloader(CaddyModel model, Dictionary<long, List<long>> definitions)
        {
            this.definitions = definitions;
            WorkerReportsProgress = true;
            DoWork += DefinitionDownloader_DoWork;
        }

        public static void AddDefinitionToPopup(ReadDescription definition)
        {
        }

        private void DefinitionDownloader_DoWork(object sender, DoWorkEventArgs e)
        {
            throw new NotSupportedException("The definition service is not reachable; " + definitions.Count + " categories were not downloaded");
        }
    }
}
