using System.Windows.Controls;

namespace BelteLin.Modules.UI.BradeBex.CurrentHand
{
    /// <summary>
    /// Interaction logic for QuizAnswerView.xaml
    /// </summary>
    public partial class QuizAnswerView : UserControl
    {
        /// <summary>
        /// Holds only the markup's controls, with no behaviour of its own.
        /// </summary>
        public QuizAnswerView()
        {
            InitializeComponent();
        }
    }
}
