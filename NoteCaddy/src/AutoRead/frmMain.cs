using System.Windows.Forms;

namespace AutoRead
{
    /// <summary>
    /// The program's main window, which opened the scripting form and hands itself to its constructor.
    /// </summary>
    public class frmMain : Form
    {
    }
}
