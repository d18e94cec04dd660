using System;
using System.Windows;
using System.Windows.Controls;

namespace NoteCaddy.Contents.NoteDefinitions.Flop
{
    /// <summary>
    /// The flop's players, position, board and stack filters.
    /// </summary>
    public partial class FlopGeneral : EditorPage
    {
        public FlopGeneral()
        {
            InitializeComponent();
            FlopFilters.anyChange += AnyChange;
        }
    }
}
