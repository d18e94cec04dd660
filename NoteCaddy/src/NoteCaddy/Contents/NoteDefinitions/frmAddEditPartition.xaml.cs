using System.Windows;
using RennoRio.Business;

namespace NoteCaddy.Contents.NoteDefinitions
{
    /// <summary>
    /// Asks for a partition range: a new one, or the one given, which OK changes in place.
    /// </summary>
    public partial class frmAddEditPartition : Window
    {
        public frmAddEditPartition() : this(new PartitionRange())
        {
        }

        public frmAddEditPartition(PartitionRange range)
        {
            InitializeComponent();
            Range = range;
            txtMinimum.Text = range.Minimum.ToString();
            txtMaximum.Text = range.Maximum.ToString();
        }

        public PartitionRange Range { get; private set; }

        /// <summary>Both bounds must be whole numbers, the first not above the second.</summary>
        private void btnOk_Click(object sender, RoutedEventArgs e)
        {
            int minimum, maximum;
            if (!int.TryParse(txtMinimum.Text.Trim(), out minimum) || !int.TryParse(txtMaximum.Text.Trim(), out maximum) || minimum > maximum)
            {
                MessageBox.Show("Enter two whole numbers, the first not above the second", "Error", MessageBoxButton.OK, MessageBoxImage.Hand);
                return;
            }
            Range.Minimum = minimum;
            Range.Maximum = maximum;
            DialogResult = true;
        }
    }
}
