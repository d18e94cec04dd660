using System;
using System.Linq;
using System.Windows;
using System.Windows.Controls;

namespace NoteCaddy.Contents.NoteDefinitions
{
    /// <summary>
    /// When a rule's note is shown: sample sizes, success and profit bounds, and its distance from
    /// the average, from one of the player's stats or from another definition.
    /// </summary>
    public partial class Advanced : EditorPage
    {
        public Advanced()
        {
            InitializeComponent();
            cbDifferentStat.ItemsSource = new[] { "", "VPIP", "PFR", "BB/100" };
            cbDifferentDefinition.ItemsSource = new[] { "" }.Concat(GlobalVariables.Model.AllNoteDefinitions.Select(d => d.Name)).ToList();
        }
    }
}
