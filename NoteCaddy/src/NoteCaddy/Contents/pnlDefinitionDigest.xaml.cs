using DevExpress.Xpf.Docking;

namespace NoteCaddy.Contents
{
    /// <summary>
    /// The tab of the definition digest (the vendor's catalogue of definitions to install).
    /// </summary>
    public partial class pnlDefinitionDigest : DocumentPanel
    {
        public pnlDefinitionDigest()
        {
            InitializeComponent();
            Caption = "Definition Digest";
        }
    }
}
