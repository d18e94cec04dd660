/*
 * Gives a check box for every StackSizes value plus minimum and maximum stack text boxes, and each
 * tick raises anyChange. The bounds are parsed on every read: a blank reads as 0, and other text
 * throws FormatException, which the previous-actions editor's Save catches and shows.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;

namespace NoteCaddy.Contents.NoteDefinitions.Preflop
{
    /// <summary>
    /// The stack sizes a player may have, and a stack range in big blinds.
    /// </summary>
    public partial class StackSizes : EditorPage
    {
        public StackSizes()
        {
            InitializeComponent();
            EditorBoxes.Fill(SizePanel, Enum.GetValues(typeof(RennoRio.Business.StackSizes)).Cast<RennoRio.Business.StackSizes>(), AnyChange);
        }

        public List<RennoRio.Business.StackSizes> SelectedStackSizes
        {
            get { return EditorBoxes.Get<RennoRio.Business.StackSizes>(SizePanel); }
            set { EditorBoxes.Set(SizePanel, value); }
        }

        public int MinimumStackSize
        {
            get { return EditorBoxes.Int(txtMinimumStackSize); }
            set { txtMinimumStackSize.Text = value.ToString(); }
        }

        public int MaximumStackSize
        {
            get { return EditorBoxes.Int(txtMaximumStackSize); }
            set { txtMaximumStackSize.Text = value.ToString(); }
        }
    }
}
