using DevExpress.Xpf.Docking;

namespace NoteCaddy.Contents
{
    /// <summary>
    /// The tab of the diagnostics, which start at once.
    /// </summary>
    public partial class pnlDiagnostics : DocumentPanel
    {
        public pnlDiagnostics()
        {
            InitializeComponent();
            Caption = "Diagnostics";
            contentDiagnostics.Start();
        }
    }
}
