using DevExpress.Xpf.Docking;
using NoteCaddy.Business;
using RennoRio.Business;

namespace NoteCaddy.Contents
{
    /// <summary>
    /// The tab of a seek: its ucSeek is the first child of MainGrid.
    /// </summary>
    public partial class pnlSeek : DocumentPanel
    {
        public pnlSeek(CaddyModel model, ReadDescription definition, bool isShowOpportunities)
        {
            InitializeComponent();
            Caption = "Seek - " + definition.Name;
            MainGrid.Children.Add(new ucSeek(model, definition, isShowOpportunities));
        }

        /// <summary>Lets go of the seek (its processor already stopped).</summary>
        public void Destroy()
        {
            MainGrid.Children.Clear();
        }
    }
}
