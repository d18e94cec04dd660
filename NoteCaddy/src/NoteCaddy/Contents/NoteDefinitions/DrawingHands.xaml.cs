using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using RennoRio.Business;

namespace NoteCaddy.Contents.NoteDefinitions
{
    /// <summary>
    /// The draws of a street's range (flush and straight draws, alone or with a made hand) and the
    /// straight outs they must have.
    /// </summary>
    public partial class DrawingHands : EditorPage
    {
        public DrawingHands()
        {
            InitializeComponent();
            EditorBoxes.Fill(DrawPanel, Enum.GetValues(typeof(HandClassifications)).Cast<HandClassifications>()
                .Where(h => h >= HandClassifications.LowFlushDraw && h != HandClassifications.None), AnyChange);
        }

        public List<HandClassifications> SelectedClassifications
        {
            get { return EditorBoxes.Get<HandClassifications>(DrawPanel); }
            set { EditorBoxes.Set(DrawPanel, value); }
        }

        public void SelectAll()
        {
            foreach (CheckBox cb in DrawPanel.Children) cb.IsChecked = true;
        }
    }
}
