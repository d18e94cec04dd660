using System.Collections.Generic;
using System.Windows.Controls;
using NoteCaddy.Business;
using RennoRio.Business;

namespace NoteCaddy.Contents.ColorCoding.ManualWizard
{
    /// <summary>
    /// A page of the manual colour coding wizard that adds players to the wizard's shared list.
    /// </summary>
    public class WizardPage : UserControl
    {
        public List<Player> SelectedPlayers { get; set; }
        public CaddyModel Model { get; set; }
    }
}
