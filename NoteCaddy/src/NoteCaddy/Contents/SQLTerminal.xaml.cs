using System;
using System.Data;
using System.Windows;
using NoteCaddy.Business;
using RennoRio.Business.Database;

namespace NoteCaddy.Contents
{
    /// <summary>
    /// Runs the SQL typed in on one of the model's databases and shows the rows it returns.
    /// </summary>
    public partial class SQLTerminal : Window
    {
        public SQLTerminal(CaddyModel model)
        {
            InitializeComponent();
            cbDatabase.ItemsSource = model.Databases;
            cbDatabase.SelectedIndex = 0;
        }

        private void btnRun_Click(object sender, RoutedEventArgs e)
        {
            if (!(cbDatabase.SelectedItem is AbstractPostgre database)) return;
            try
            {
                DataTable result = database.RunQuery(txtQuery.Text);
                dgResult.ItemsSource = result.DefaultView;
                lblStatus.Content = result.Rows.Count + " rows";
            }
            catch (Exception ex)
            {
                lblStatus.Content = ex.Message;
            }
        }
    }
}
