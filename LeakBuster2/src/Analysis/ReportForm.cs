/*
 * Report window; its constructor resets components to null, then calls InitializeComponent.
 */
using System.Windows.Forms;
using Microsoft.Win32;

namespace LeakBuster2.Analysis
{
    public partial class ReportForm : Form
    {
        public ReportForm()
        {
            this.components = null;
            InitializeComponent();
        }
    }
}
