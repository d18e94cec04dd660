/*
 * Re-raises each change from the turn reactions control as this control's own anyChange, so a
 * parent listens in one place.
 */
using System;
using System.Windows;
using System.Windows.Controls;

namespace NoteCaddy.Contents.NoteDefinitions.Turn
{
    /// <summary>
    /// Interaction logic for TurnActions.xaml
    /// </summary>
    public partial class TurnActions : UserControl
    {
        public event EventHandler<RoutedEventArgs> anyChange;

        public TurnActions()
        {
            InitializeComponent();
            TurnReactions.anyChange += new EventHandler<RoutedEventArgs>(AnyChange);

        }
        /// <summary>
        /// The sender is replaced by this control, and the inner args are dropped.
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
