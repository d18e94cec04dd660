/*
 * Moves the four note file paths between the settings and their text boxes, trimming them on save;
 * a blank path means that client is not used. Each Browse button carries its text box in its Tag,
 * and anyChange passes field edits on to the owning screen.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using NoteCaddy.Business;

namespace NoteCaddy.Contents.ProgramSettings
{
    /// <summary>
    /// Where each poker client keeps its note file (synchronization and colour coding write them).
    /// </summary>
    public partial class ucNoteFileSettings : UserControl
    {
        public event EventHandler<RoutedEventArgs> anyChange;

        public ucNoteFileSettings()
        {
            InitializeComponent();
        }

        public void Load(CaddySettings settings)
        {
            txtStarsNotes.Text = settings.StarsNotes;
            txtFtpNotes.Text = settings.FtpNotes;
            txtPartyNotes.Text = settings.PartyNotes;
            txtOnGameNotes.Text = settings.OnGameNotes;
        }

        public void Save(CaddySettings settings)
        {
            settings.StarsNotes = txtStarsNotes.Text.Trim();
            settings.FtpNotes = txtFtpNotes.Text.Trim();
            settings.PartyNotes = txtPartyNotes.Text.Trim();
            settings.OnGameNotes = txtOnGameNotes.Text.Trim();
        }

        private void btnBrowse_Click(object sender, RoutedEventArgs e)
        {
            // The cast throws if a button's Tag is not a TextBox.
            TextBox box = (TextBox)((Button)sender).Tag;
            // CheckFileExists is off so that a note file which does not exist yet can be chosen.
            // The current path opens preselected, and cancelling leaves the box unchanged.
            var fd = new Microsoft.Win32.OpenFileDialog { CheckFileExists = false, FileName = box.Text };
            if (fd.ShowDialog() == true)
            {
                box.Text = fd.FileName;
            }
        }

        private void AnyChange(object sender, RoutedEventArgs e)
        {
            anyChange?.Invoke(this, e);
        }
    }
}
