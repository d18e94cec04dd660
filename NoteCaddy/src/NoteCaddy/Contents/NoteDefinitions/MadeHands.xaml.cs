/*
 * Gives check boxes for made-hand classifications and two flags for an implicit range. Ticking or
 * unticking any hand box raises anyChange, and SelectedClassifications reads and writes the ticks
 * by enum value name.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using RennoRio.Business;

namespace NoteCaddy.Contents.NoteDefinitions
{
    /// <summary>
    /// The made hands of a street's range (nothing up to a straight flush), and whether the range
    /// may also be read from the action alone.
    /// </summary>
    public partial class MadeHands : EditorPage
    {
        public MadeHands()
        {
            InitializeComponent();
            // The range test relies on the enum's numeric order, so reordering HandClassifications
            // changes which boxes appear between BottomPair and StraightFlush.
            EditorBoxes.Fill(HandPanel, Enum.GetValues(typeof(HandClassifications)).Cast<HandClassifications>()
                .Where(h => h == HandClassifications.Nothing || (h >= HandClassifications.BottomPair && h <= HandClassifications.StraightFlush)), AnyChange);
        }

        public bool IsImplicitStrength
        {
            get { return cbImplicitStrength.IsChecked == true; }
            set { cbImplicitStrength.IsChecked = value; }
        }

        public bool IsImplicitWeakness
        {
            get { return cbImplicitWeakness.IsChecked == true; }
            set { cbImplicitWeakness.IsChecked = value; }
        }

        public List<HandClassifications> SelectedClassifications
        {
            get { return EditorBoxes.Get<HandClassifications>(HandPanel); }
            set { EditorBoxes.Set(HandPanel, value); }
        }

        public void SelectAll()
        {
            // The cast assumes HandPanel holds only check boxes. Only boxes whose state actually
            // changes fire Checked, and so raise anyChange.
            foreach (CheckBox cb in HandPanel.Children) cb.IsChecked = true;
        }

        public void ClearAll()
        {
            foreach (CheckBox cb in HandPanel.Children) cb.IsChecked = false;
        }
    }
}
