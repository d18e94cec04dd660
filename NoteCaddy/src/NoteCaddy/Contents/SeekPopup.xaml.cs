using System.ComponentModel;
using System.Windows;
using NoteCaddy.Business;
using RennoRio.Business;

namespace NoteCaddy.Contents
{
    /// <summary>
    /// A seek in a window of its own (a definition's preview before it is installed).
    /// </summary>
    public partial class SeekPopup : Window
    {
        private readonly ucSeek seek;

        public SeekPopup(CaddyModel model, ReadDescription definition, bool isShowOpportunities)
        {
            InitializeComponent();
            Title = "Seek - " + definition.Name;
            seek = new ucSeek(model, definition, isShowOpportunities);
            MainGrid.Children.Add(seek);
        }

        private void Window_Closing(object sender, CancelEventArgs e)
        {
            seek.Stop();
        }
    }
}
