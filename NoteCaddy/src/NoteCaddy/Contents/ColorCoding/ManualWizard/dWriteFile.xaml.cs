using System.Collections.Generic;
using System.Windows.Controls;
using RennoRio.Business;

namespace NoteCaddy.Contents.ColorCoding.ManualWizard
{
    /// <summary>
    /// Last wizard page: the players whose colours and notes were written to the clients' note
    /// files (the previous page writes them).
    /// </summary>
    public partial class dWriteFile : UserControl
    {
        public List<Player> SelectedPlayers { get; set; }

        public dWriteFile()
        {
            InitializeComponent();
            IsVisibleChanged += (s, e) =>
            {
                lblDone.Text = "The note files have been written for these " + SelectedPlayers.Count + " players.  " +
                    "A poker client that is running reads its note file again when it starts.";
                lvWritten.ItemsSource = SelectedPlayers;
            };
        }
    }
}
