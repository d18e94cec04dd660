using System;
using System.Windows;
using System.Windows.Controls;

namespace NoteCaddy.Contents.NoteDefinitions
{
    /// <summary>
    /// The player types (colour definitions) of the player and of his opponents that a rule needs.
    /// </summary>
    public partial class ucPlayerTypes : EditorPage
    {
        public ucPlayerTypes()
        {
            InitializeComponent();
            HeroPlayerType.anyChange += AnyChange;
            EnemyPlayerType.anyChange += AnyChange;
        }
    }
}
