/*
 * Shows the win odds and hand classification for hole and board cards typed by the user, choosing
 * Hold'em or Omaha by the length of the hole-card text.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using RennoRio.Business;

namespace NoteCaddy.Contents.NoteDefinitions
{
    /// <summary>
    /// Interaction logic for StrengthTest.xaml
    /// </summary>
    public partial class StrengthTest : UserControl
    {
        public StrengthTest()
        {
            InitializeComponent();
        }

        private void btnTest_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                HandClassifications classification=0;
                string handClass = "";
                double winOdds=0.0;

                //Hold'em
                if (txtHoleCards.Text.Replace("10", "T").Length == 5)
                {
                    winOdds = Calculator.WinOdds(txtHoleCards.Text.Replace("10", "T"), txtBoardCards.Text.Replace("10", "T"), 0, 1) * 100;
                    // Split with an empty separator array splits on whitespace, so the flag passed
                    // is true while fewer than five board cards are given.
                    classification = HandValues.GetHandValue(txtHoleCards.Text.Replace("10", "T"), txtBoardCards.Text.Replace("10", "T"), txtBoardCards.Text.Split(new char[0]).Length < 5);
                    handClass = classification.ToString();
                }
                //Omaha
                else if (txtHoleCards.Text.Replace("10", "T").Length == 11)
                {
                    winOdds = Calculator.WinOdds(txtHoleCards.Text.Replace("10", "T"), txtBoardCards.Text.Replace("10", "T"), 0, 1) * 100;
                    classification = OmahaHandValues.GetClassification(txtHoleCards.Text.Replace("10", "T"), txtBoardCards.Text.Replace("10", "T"));
                    int straight=Calculator.GetOmahaStraight(txtHoleCards.Text.Replace("10", "T"), txtBoardCards.Text.Replace("10", "T"));
                    handClass = classification.ToString();
                    // A straight value above 3 is appended, so a value of 4 adds "/4" after the
                    // classification name.
                    if (straight > 3)
                        handClass += "/" + straight;
                }
                else
                {
                    throw new System.Exception();
                }
                // WinOdds is scaled by 100 and rounded to a whole number, so 0.634 shows as 63.
                string strength = winOdds.ToString("0");

                MessageBox.Show("Hand Strength: " + strength + "\nHand Evaluation: " + handClass, "Result", MessageBoxButton.OK, MessageBoxImage.Asterisk);

            }
            catch (Exception)
            {
                // Any failure, including the throw above for a wrong hole-card length, ends here
                // with the format hint.
                MessageBox.Show("Please enter two hole cards and 3-5 board cards in the format [Card][suit] - for example Ac 7s Th", "Error", MessageBoxButton.OK, MessageBoxImage.Hand);
            }
        }
    }
}
