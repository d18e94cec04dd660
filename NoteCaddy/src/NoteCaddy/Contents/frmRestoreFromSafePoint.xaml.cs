using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Windows;
using RennoRio.Business;
using RennoRio.Business.Database;

namespace NoteCaddy.Contents
{
    /// <summary>
    /// Puts back the tracker notes of a safe point (safepoints\YYYYMD.xml beside the program): each
    /// database of the safe point gets its notes back, in place of all the notes it has now.
    /// </summary>
    public partial class frmRestoreFromSafePoint : Window
    {
        public frmRestoreFromSafePoint()
        {
            InitializeComponent();
            string folder = Path.Combine(Path.GetDirectoryName(Process.GetCurrentProcess().MainModule.FileName), "safepoints");
            if (Directory.Exists(folder))
            {
                lbSafePoints.ItemsSource = new DirectoryInfo(folder).GetFiles("*.xml").OrderByDescending(f => f.LastWriteTime).ToList();
            }
        }

        private void btnRestore_Click(object sender, RoutedEventArgs e)
        {
            if (!(lbSafePoints.SelectedItem is FileInfo file)) return;
            ExportedData data = ExportedData.Load(file.FullName);
            int restored = 0;
            foreach (ExportedDatabase saved in data.Databases)
            {
                foreach (AbstractPostgre database in GlobalVariables.Model.Databases.Where(d => d.Name == saved.Name))
                {
                    database.RestoreNotes(saved.ExportedNotes);
                    restored += saved.ExportedNotes.Count;
                }
            }
            GlobalController.PlayerLibrary = new PlayerLibrary();
            lblStatus.Content = restored + " notes restored";
        }
    }
}
