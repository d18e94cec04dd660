using System;
using System.Windows;
using System.Windows.Controls;

namespace NoteCaddy.Contents.NoteDefinitions
{
    /// <summary>
    /// A part of the definition editor: a change of any of its fields raises anyChange, with the
    /// part as sender.
    /// </summary>
    public class EditorPage : UserControl
    {
        public event EventHandler<RoutedEventArgs> anyChange;

        protected void AnyChange(object sender, RoutedEventArgs e)
        {
            if (anyChange != null)
            {
                anyChange(this, new RoutedEventArgs());
            }
        }
    }
}
