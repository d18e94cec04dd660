/*
 * Forwards change notifications from the child Cards control as this control's own anyChange
 * event, with this control as the sender and fresh event arguments.
 */
using System;
using System.Windows;
using System.Windows.Controls;
namespace NoteCaddy.Contents.NoteDefinitions.Preflop
{
    public partial class PreflopCards : UserControl
    {
        public event EventHandler<RoutedEventArgs> anyChange;

        public PreflopCards()
        {
            InitializeComponent();
            Cards.anyChange += this.AnyChange;
        }
        void AnyChange(object sender, RoutedEventArgs e)
        {
            // With no subscribers the notification is simply dropped.
            if(anyChange != null)
            {
                anyChange(this, new RoutedEventArgs());
            }
        }
    }
}
