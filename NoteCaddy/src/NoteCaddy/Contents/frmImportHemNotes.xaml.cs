/*
 * Loads a notes backup chosen with the file dialog and restores the notes of its first database
 * into every HEM database of the model, then replaces the global player library. Any exception
 * along the way, whether from loading, an empty database list or a restore, ends in the same error
 * box.
 */
using System;
using System.Linq;
using System.Windows;
using NoteCaddy.Business;
using RennoRio.Business;
using RennoRio.Business.Database;

namespace NoteCaddy.Contents
{
    /// <summary>
    /// Replaces the notes of the model's HEM databases with those of a backup file (a safe point
    /// file; its first database's notes).
    /// </summary>
    public partial class frmImportHemNotes : Window
    {
        private readonly CaddyModel model;

        public frmImportHemNotes(CaddyModel model)
        {
            InitializeComponent();
            this.model = model;
        }

        private void btnBrowse_Click(object sender, RoutedEventArgs e)
        {
            var fd = new Microsoft.Win32.OpenFileDialog { Filter = "Xml Documents|*.xml" };
            if (fd.ShowDialog() == true)
            {
                txtFile.Text = fd.FileName;
            }
        }

        private void btnImport_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                // First throws when the file holds no database, and the catch reports it.
                ExportedDatabase backup = ExportedData.Load(txtFile.Text).Databases.First();
                foreach (AbstractPostgre database in model.Databases.Where(d => d.IsHem))
                {
                    database.RestoreNotes(backup.ExportedNotes);
                }
                // Reached only when every HEM database has been restored.
                GlobalController.PlayerLibrary = new PlayerLibrary();
                // The count comes from the backup and is not multiplied by the number of
                // databases: 120 notes put into two HEM databases show "120 notes imported".
                lblStatus.Content = backup.ExportedNotes.Count + " notes imported";
            }
            catch (Exception ex)
            {
                MessageBox.Show("This is not a notes backup file: " + ex.Message, "Error", MessageBoxButton.OK, MessageBoxImage.Hand);
            }
        }
    }
}
