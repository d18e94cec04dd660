/*
 * Preview window; its constructor clears components, then calls InitializeComponent.
 */
using System.Drawing.Printing;
using System.Windows.Forms;
using ZedGraph;


namespace LeakBuster2.Analysis
{
    public partial class TestPreview : Form
    {
        public TestPreview()
        {
            this.components = null;
            InitializeComponent();
        }
    }
}
