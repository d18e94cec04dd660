/*
 * Shows the tracker connection fields from the settings and writes them back, reporting whether
 * any of them changed so the caller can reopen the databases. The stored password is decrypted for
 * display and encrypted again on save with the same Salt. The test button lists the databases
 * found with the typed values without touching the settings. The anyChange event passes field
 * edits on to the owning screen.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using NoteCaddy.Business;
using RennoRio.Business;
using RennoRio.Business.Database;

namespace NoteCaddy.Contents.ProgramSettings
{
    /// <summary>
    /// The tracker database connection of the settings (the password kept encrypted, as the
    /// model decrypts it), with a test that lists the tracker databases found.
    /// </summary>
    public partial class ucDatabaseSettings : UserControl
    {
        /// <summary>
        /// Both EncryptString and DecryptString use this value, so a changed value would no longer
        /// match the one the stored passwords were encrypted with.
        /// </summary>
        private const string Salt = "ENCRYPTION_SALT_PLACEHOLDER";

        public event EventHandler<RoutedEventArgs> anyChange;

        public ucDatabaseSettings()
        {
            InitializeComponent();
        }

        public void Load(CaddySettings settings)
        {
            txtServer.Text = settings.ServerName;
            txtPort.Text = settings.PortNumber.ToString();
            txtUser.Text = settings.Username;
            txtPassword.Password = Password(settings);
            txtDatabase.Text = settings.DBName;
        }

        private static string Password(CaddySettings settings)
        {
            // An empty or missing stored password shows as blank without calling DecryptString.
            return String.IsNullOrEmpty(settings.Password) ? "" : Security.DecryptString(settings.Password, Salt);
        }

        /// <summary>
        /// Writes the fields into the settings and tells whether the connection changed; a port
        /// that is not a number throws FormatException.
        /// </summary>
        public bool Save(CaddySettings settings)
        {
            // The port is parsed before anything is written, so a port that is not a number throws
            // with the settings left as they were.
            int port = int.Parse(txtPort.Text.Trim());
            // Trimmed text is compared with the stored values, while the typed password is
            // compared untrimmed with the decrypted one. For example, retyping the same password
            // with a trailing space counts as a change.
            bool isChanged = port != settings.PortNumber || txtServer.Text.Trim() != settings.ServerName || txtUser.Text.Trim() != settings.Username
                || txtPassword.Password != Password(settings) || txtDatabase.Text.Trim() != settings.DBName;
            settings.PortNumber = port;
            settings.ServerName = txtServer.Text.Trim();
            settings.Username = txtUser.Text.Trim();
            settings.Password = Security.EncryptString(txtPassword.Password, Salt);
            settings.DBName = txtDatabase.Text.Trim();
            return isChanged;
        }

        private void btnTest_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                List<AbstractPostgre> databases = AbstractPostgre.GetDatabases(txtServer.Text.Trim(), int.Parse(txtPort.Text.Trim()), txtUser.Text.Trim(),
                    txtPassword.Password, txtDatabase.Text.Trim(), true);
                lblTest.Text = databases.Count == 0 ? "No tracker database found" : String.Join(", ", databases.ConvertAll(d => d.Name));
            }
            catch (FormatException)
            {
                lblTest.Text = "The port must be a number";
            }
        }

        private void AnyChange(object sender, RoutedEventArgs e)
        {
            anyChange?.Invoke(this, e);
        }
    }
}
