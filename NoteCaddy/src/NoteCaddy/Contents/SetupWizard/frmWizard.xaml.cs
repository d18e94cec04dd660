/*
 * Steps through the two setup screens by swapping which settings control is visible, with the
 * label and the Next caption showing the step. On the second step, Next saves both controls into
 * the settings, writes the file, reloads the databases and closes the dialog with DialogResult
 * true.
 */
using System;
using System.Windows;
using NoteCaddy.Business;
using RennoRio.Business;

namespace NoteCaddy.Contents.SetupWizard
{
    /// <summary>
    /// First setup in two steps: the tracker database, then the poker clients' note files; Finish
    /// saves the settings and opens the databases.
    /// </summary>
    public partial class frmWizard : Window
    {
        private readonly CaddyModel model;

        public frmWizard(CaddyModel model)
        {
            InitializeComponent();
            this.model = model;
            databaseSettings.Load(model.Settings);
            noteFileSettings.Load(model.Settings);
        }

        private void btnBack_Click(object sender, RoutedEventArgs e)
        {
            noteFileSettings.Visibility = Visibility.Hidden;
            databaseSettings.Visibility = Visibility.Visible;
            lblStep.Text = "Step 1 of 2: your tracker's database";
            btnBack.IsEnabled = false;
            btnNext.Content = "Next >";
        }

        private void btnNext_Click(object sender, RoutedEventArgs e)
        {
            // Still on step 1: move to step 2 and return without saving anything.
            if (databaseSettings.Visibility == Visibility.Visible)
            {
                databaseSettings.Visibility = Visibility.Hidden;
                noteFileSettings.Visibility = Visibility.Visible;
                lblStep.Text = "Step 2 of 2: your poker clients' note files (blank: not used)";
                btnBack.IsEnabled = true;
                btnNext.Content = "Finish";
                return;
            }
            try
            {
                // A bad port throws FormatException here before any field is written, so nothing
                // below runs and the dialog stays open on step 2. The changed flag this returns is
                // ignored, so Finish always reloads the databases.
                databaseSettings.Save(model.Settings);
                noteFileSettings.Save(model.Settings);
                model.Settings.Save();
                model.LoadDatabases();
                DialogResult = true;
            }
            catch (FormatException)
            {
                MessageBox.Show("The port must be a number", "Error", MessageBoxButton.OK, MessageBoxImage.Hand);
            }
        }
    }
}
