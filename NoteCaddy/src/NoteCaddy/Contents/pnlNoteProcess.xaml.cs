using DevExpress.Xpf.Docking;
using NoteCaddy.Business;

namespace NoteCaddy.Contents
{
    /// <summary>
    /// The tab of the main note taking.
    /// </summary>
    public partial class pnlNoteProcess : DocumentPanel
    {
        /// <param name="isStart">Starts the note taking; else the tab shows the one already running.</param>
        public pnlNoteProcess(CaddyModel model, bool isStart)
        {
            InitializeComponent();
            noteProcess.Model = model;
            if (isStart)
            {
                noteProcess.btnStartStop_Click(this, null);
            }
        }
    }
}
