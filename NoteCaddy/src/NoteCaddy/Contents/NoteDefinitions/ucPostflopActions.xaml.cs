using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using RennoRio.Business;

namespace NoteCaddy.Contents.NoteDefinitions
{
    /// <summary>
    /// The actions a player takes on one street after the flop, whether they are the only ones he
    /// may take, and a bet size range in percent of the pot.
    /// </summary>
    public partial class ucPostflopActions : EditorPage
    {
        public ucPostflopActions()
        {
            InitializeComponent();
            EditorBoxes.Fill(ActionPanel, Enum.GetValues(typeof(PostflopActions)).Cast<PostflopActions>().Where(a => a != PostflopActions.None), AnyChange);
        }

        public List<PostflopActions> SelectedActions
        {
            get { return EditorBoxes.Get<PostflopActions>(ActionPanel); }
            set { EditorBoxes.Set(ActionPanel, value); }
        }

        public bool IsExclusive
        {
            get { return cbExclusive.IsChecked == true; }
            set { cbExclusive.IsChecked = value; }
        }

        public bool IsManualBet
        {
            get { return cbManualBet.IsChecked == true; }
            set { cbManualBet.IsChecked = value; }
        }

        public int MinimumManualBet
        {
            get { return EditorBoxes.Int(txtMinimumManualBet); }
            set { txtMinimumManualBet.Text = value.ToString(); }
        }

        public int MaximumManualBet
        {
            get { return EditorBoxes.Int(txtMaximumManualBet); }
            set { txtMaximumManualBet.Text = value.ToString(); }
        }
    }
}
