using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using RennoRio.Business;

namespace NoteCaddy.Contents.NoteDefinitions
{
    /// <summary>
    /// The range tab of the flop and the turn: made hands, draws and bluffs, the general strength
    /// and the draws' straight outs (the river's tab has no draws).
    /// </summary>
    public partial class PostflopRange : EditorPage
    {
        /// <summary>Made hands, then draws, then bluffs; setting gives each part the values it has boxes for.</summary>
        public List<HandClassifications> SelectedClassifications
        {
            get
            {
                List<HandClassifications> classifications = madeHands1.SelectedClassifications;
                classifications.AddRange(drawingHands1.SelectedClassifications);
                classifications.AddRange(EditorBoxes.Get<HandClassifications>(BluffGrid));
                return classifications;
            }
            set
            {
                madeHands1.SelectedClassifications = value;
                drawingHands1.SelectedClassifications = value;
                EditorBoxes.Set(BluffGrid, value);
            }
        }

        public PostflopRange()
        {
            InitializeComponent();
            madeHands1.anyChange += AnyChange;
            drawingHands1.anyChange += AnyChange;
            generalStrength1.anyChange += AnyChange;
        }


        public void SelectAll()
        {
            madeHands1.SelectAll();
            drawingHands1.SelectAll();
            foreach (CheckBox check in BluffGrid.Children)
            {
                check.IsChecked = true;
            }
        }
    }
}
