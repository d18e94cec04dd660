using System;
using System.ComponentModel;
using System.IO;

namespace NoteCaddy.Business
{
    /// <summary>
    /// Copies every definition file of the definitions folder into its backup folder of the day (backup_Y-M-D).
    /// </summary>
    public class DefinitionBackup : BackgroundWorker
    {
        private readonly string definitionPath;

        public DefinitionBackup(string definitionPath)
        {
            this.definitionPath = definitionPath;
            DoWork += DefinitionBackup_DoWork;
        }

        private void DefinitionBackup_DoWork(object sender, DoWorkEventArgs e)
        {
            string backupPath = string.Format(@"{0}\backup_{1}-{2}-{3}", definitionPath, DateTime.Now.Year, DateTime.Now.Month, DateTime.Now.Day);
            Directory.CreateDirectory(backupPath);
            foreach (string file in Directory.GetFiles(definitionPath, "*.xml"))
                File.Copy(file, backupPath + "\\" + Path.GetFileName(file), true);
        }
    }
}
