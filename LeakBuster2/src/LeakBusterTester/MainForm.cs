/*
 * Tester main window; the constructor sets an empty address, allows navigation, clears components
 * and then calls InitializeComponent.
 */
using System.Windows.Forms;

namespace LeakBusterTester
{
    partial class MainForm : Form
    {
        public MainForm()
        {
            this.address = "";
            this.allowNavigation = true;
            this.components = null;
            this.InitializeComponent();
        }
    }
}
