using System.Windows.Forms;

namespace AutoRead
{
    /// <summary>
    /// The program's main window, which opened the scripting form and hands itself to its constructor.
    /// Only that reference is kept: the plainest form of it.
    /// </summary>
    public class frmMain : Form
    {
    }
}
