using System;
using System.Windows;
using DevExpress.Xpf.Docking;
using NoteCaddy.Business;

namespace NoteCaddy.Contents.ProgramSettings
{
    /// <summary>
    /// The settings: the tracker database, the notes, and the poker clients' note files (tab 2).
    /// </summary>
    public partial class pnlSettings : SettingsPanel
    {
        private readonly CaddyModel model;

        public pnlSettings(CaddyModel model)
        {
            InitializeComponent();
            this.model = model;
            databaseSettings.Load(model.Settings);
            noteSettings.Model = model;
            noteFileSettings.Load(model.Settings);
            databaseSettings.anyChange += AnyChange;
            noteSettings.anyChange += AnyChange;
            noteFileSettings.anyChange += AnyChange;
        }



        /// <summary>Writes the settings file; a changed connection opens the databases again.</summary>
        public void Save()
        {
            bool isConnectionChanged = databaseSettings.Save(model.Settings);
            noteSettings.Save();
            noteFileSettings.Save(model.Settings);
            model.Settings.Save();
            if (isConnectionChanged)
            {
                model.LoadDatabases();
            }
            IsChanged = false;
        }
    }
}
