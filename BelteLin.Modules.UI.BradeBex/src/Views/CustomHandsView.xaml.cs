/*
 * Code-behind for the custom hands view: the constructor stores the Unity container it is given in
 * a read-only field and then builds the visual tree from the XAML, with no other behaviour defined
 * here.
 */
using System.Windows.Controls;
using HM.Interfaces.PocketHandHistory.Structs;
using BelteLin.Infrastructure;
using BelteLin.Infrastructure.Controls.Cards;
using BelteLin.Infrastructure.PocketHandHistory.MiscTypes;
using BelteLin.Modules.UI.BradeBex.Annotations;
using BelteLin.Modules.UI.BradeBex.Interfaces;
using Unity;

namespace BelteLin.Modules.UI.BradeBex.Views
{
    /// <summary>
    /// Interaction logic for CustomHandsView.xaml
    /// </summary>
    public partial class CustomHandsView : UserControl
    {
        private readonly IUnityContainer container;

        public CustomHandsView(IUnityContainer container)
        {
            this.container = container;

            InitializeComponent(); 
        }
    }
}
