/*
 * Passes every change in the embedded FlopReactions part on as this page's own anyChange.
 */
using System;
using System.Windows;
using System.Windows.Controls;

namespace NoteCaddy.Contents.NoteDefinitions.Flop
{
    /// <summary>
    /// The flop's actions.
    /// </summary>
    public partial class FlopActions : EditorPage
    {
        public FlopActions()
        {
            InitializeComponent();
            FlopReactions.anyChange += new EventHandler<RoutedEventArgs>(AnyChange);
        }
    }
}
