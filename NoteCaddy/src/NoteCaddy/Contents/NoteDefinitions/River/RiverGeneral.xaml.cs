/*
 * Re-raises each change notification from the river filters control as this control's own
 * anyChange, so a parent subscribes in one place.
 */
using System;
using System.Windows;
using System.Windows.Controls;

namespace NoteCaddy.Contents.NoteDefinitions.River
{
    /// <summary>
    /// Interaction logic for RiverGeneral.xaml
    /// </summary>
    public partial class RiverGeneral : UserControl
    {
        public event EventHandler<RoutedEventArgs> anyChange;

        public RiverGeneral()
        {
            this.InitializeComponent();
            RiverFilters.anyChange += new EventHandler<RoutedEventArgs>(AnyChange);


          
        }

        /// <summary>
        /// The sender becomes this control, and the inner args are not passed on.
        /// </summary>
        private void AnyChange(object sender, RoutedEventArgs e)
        {
            if (anyChange != null)
            {
                anyChange(this, new RoutedEventArgs());
            }
        }


    }
}
