/*
 * Passes every change in the embedded RiverReactions part on as this page's own anyChange.
 */
using System;
using System.Windows;
using System.Windows.Controls;

namespace NoteCaddy.Contents.NoteDefinitions.River
{
    /// <summary>
    /// The river's actions.
    /// </summary>
    public partial class RiverActions : EditorPage
    {
        public RiverActions()
        {
            InitializeComponent();
            RiverReactions.anyChange += new EventHandler<RoutedEventArgs>(AnyChange);
        }
    }
}
