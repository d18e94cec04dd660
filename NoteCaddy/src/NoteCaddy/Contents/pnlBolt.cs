using DevExpress.Xpf.Docking;
using RennoRio.Business;

namespace NoteCaddy.Contents
{
    /// <summary>
    /// A tab that runs a hand processor, which closing the tab stops. Nothing in these screens
    /// opens one; the main screen's closing handler knows it.
    /// </summary>
    public class pnlBolt : DocumentPanel
    {
        public HandProcessor Processor { get; set; }
    }
}
