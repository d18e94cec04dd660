/*
 * Describes a board of 3 to 5 cards street by street. The flop builds a BoardTexture, then the
 * same object is updated with the turn and river strings in that order, and each stage's
 * properties are appended to one message.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using RennoRio.Business;

namespace NoteCaddy.Contents.NoteDefinitions
{
    /// <summary>
    /// Interaction logic for TextureTest.xaml
    /// </summary>
    public partial class TextureTest : UserControl
    {
        public TextureTest()
        {
            InitializeComponent();
        }
        private void btnTextureTest_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                string str = "";

                string board = txtTestBoard.Text.Trim();

                // Splits on single spaces, so a double space adds an empty token and changes the
                // count.
                string[] tokens = board.Split(' ');

                if (tokens.Length < 3 || tokens.Length > 5)
                {
                    MessageBox.Show("Please enter 3-5 board cards in the format [c][s] for example Js Th 3d", "Error", MessageBoxButton.OK, MessageBoxImage.Hand);
                    return;
                }

                // Each street string holds all cards so far: for "Js Th 3d 9c" the flop is "Js Th
                // 3d", the turn is "Js Th 3d 9c", and the river stays empty.
                string flop = tokens[0] + " " + tokens[1] + " " + tokens[2];
                string turn = "";

                if (tokens.Length > 3)
                {
                    turn = flop + " " + tokens[3];
                }

                string river = "";
                if (tokens.Length == 5)
                {
                    river = turn + " " + tokens[4];
                }

                BoardTexture texture = BoardTexture.CreateBoardTexture(flop);

                str = "Flop high card: " + texture.flopHighCard + "\r\n" +
                       "Flop flush draws: " + texture.flopflushDraw + "\r\n" +
                       "Flop straight draws: " + texture.DetailFlopStraightDraw + "\r\n" +
                       "Flop board pairing: " + texture.FlopBoardPairing + "\r\n";

                if (turn != "")
                {
                    // The flop lines are already built into str before the texture is updated with
                    // the turn.
                    texture.UpdateTexture(turn);

                    str = str + "Turn high card: " + texture.turnHighCard + "\r\n" +
                           "Turn flush draws: " + texture.TurnflushDraw + "\r\n" +
                           "Turn straights: " + texture.DetailTurnStraightDraw + "\r\n" +
                          "Turn Board Pairing: " + texture.DetailTurnBoardPairing + "\r\n";
                }

                if (river != "")
                {
                    texture.UpdateTexture(river);

                    str = str + "River high card: " + texture.riverHighCard + "\r\n" +
                          "River flush draws: " + texture.RiverflushDraw + "\r\n" +
                          "River straights: " + texture.DetailRiverStraightDraw + "\r\n" +
                          "River Board Pairing: " + texture.DetailRiverBoardPairing;
                }

                // Shown once, after every street present has been added.
                MessageBox.Show(str);
            }
            catch (Exception x)
            {

                // Errors from parsing or texture building show only their exception message.
                MessageBox.Show(x.Message);
            }
        }
    }
}
