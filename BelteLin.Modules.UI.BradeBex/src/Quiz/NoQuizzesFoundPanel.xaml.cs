using System.Windows.Controls;

namespace BelteLin.Modules.UI.BradeBex.Quiz
{
    /// <summary>
    /// Interaction logic for NoQuizzesFoundPanel.xaml: shown while there is no saved quiz.
    /// </summary>
    public partial class NoQuizzesFoundPanel : UserControl
    {
        public NoQuizzesFoundPanel()
        {
            InitializeComponent();
        }
    }
}
