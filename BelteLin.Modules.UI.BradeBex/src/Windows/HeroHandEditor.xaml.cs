using System;
using System.Windows;
using BradeBex.Utilities;

namespace BelteLin.Modules.UI.BradeBex.Windows
{
    /// <summary>
    /// Interaction logic for HeroHandEditor.xaml: picks the hero's two hole cards; OK takes them only when they read as two
    /// different cards.
    /// </summary>
    public partial class HeroHandEditor : Window
    {
        public HeroHandEditor(string holeCards)
        {
            InitializeComponent();
            holeCardsTextBox.Text = holeCards;
            holeCardsTextBox.Focus();
            holeCardsTextBox.SelectAll();
        }

        /// <summary>The chosen cards, for example "AhKd"; empty until OK is pressed on a valid pair.</summary>
        public string SelectedHoleCards { get; private set; } = string.Empty;

        private void okButton_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                var cards = DeckUtil.StringToCards(holeCardsTextBox.Text.Trim());
                if (2 == cards.Length && cards[0] != cards[1])
                {
                    SelectedHoleCards = DeckUtil.CardArrayToString(cards);
                    DialogResult = true;
                    return;
                }
            }
            catch (Exception)
            {
            }
            messageTextBlock.Text = "Enter two different cards, for example AhKd.";
        }
    }
}
