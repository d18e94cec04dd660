using DevExpress.Xpf.Docking;
using RennoRio.Business;

namespace NoteCaddy.Contents
{
    /// <summary>
    /// The tab of a definition's analysis, which starts loading at once.
    /// </summary>
    public partial class pnlDefinitionAnalysis : DocumentPanel
    {
        public pnlDefinitionAnalysis(ReadDescription definition)
        {
            InitializeComponent();
            contentDefinitionAnalysis.LoadDefinition(definition);
        }

        /// <summary>Stops the loading (the tab closes).</summary>
        public void CancelAll()
        {
            contentDefinitionAnalysis.IsClosing = true;
        }
    }
}
