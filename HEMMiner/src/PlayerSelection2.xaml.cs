/*
 * A WPF user control that hands outside code one text box from its markup through MinHands.
 */
using System.Windows.Controls;

namespace HEMMiner
{
    /// <summary>
    ///     Interaction logic for PlayerSelection2.xaml
    /// </summary>
    public partial class PlayerSelection2 : UserControl
    {
        public PlayerSelection2()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Returns the markup element itself rather than a copy of its text, so callers read and
        /// change it directly.
        /// </summary>
        public TextBox MinHands
        {
            get { return MinHandsTextBox; }
        }
    }
}
