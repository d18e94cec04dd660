using System;
using System.Windows;
using System.Windows.Controls;

namespace NoteCaddy.Contents.NoteDefinitions.Turn
{
    /// <summary>
    /// The turn's players, position, board and stack filters.
    /// </summary>
    public partial class TurnGeneral : EditorPage
    {
        public TurnGeneral()
        {
            InitializeComponent();
            TurnFilters.anyChange += AnyChange;
        }
    }
}
