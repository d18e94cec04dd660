using DevExpress.Xpf.Docking;

namespace NoteCaddy.Contents.ColorCoding
{
    /// <summary>
    /// The tab of one colour definition's editor; its caption is the editor's.
    /// </summary>
    public partial class pnlColorDefinition : DocumentPanel
    {
        public pnlColorDefinition()
        {
            InitializeComponent();
            colorDefinition.captionChanged += (s, e) => Caption = colorDefinition.Caption;
        }
    }
}
