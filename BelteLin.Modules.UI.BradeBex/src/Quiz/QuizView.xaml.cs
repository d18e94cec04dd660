using System.Windows.Controls;
using System.Windows.Data;
using BradeBex.Interfaces.Quiz;
using Unity;

namespace BelteLin.Modules.UI.BradeBex.Quiz
{
    /// <summary>
    /// Interaction logic for QuizView.xaml: the quiz tab. Its panels share one view of the saved quizzes, whose current item is
    /// the quiz whose hands are listed.
    /// </summary>
    public partial class QuizView : UserControl
    {
        public QuizView(IUnityContainer container)
        {
            InitializeComponent();
            DataContext = CollectionViewSource.GetDefaultView(container.Resolve<IQuizManager>().Quizzes);
        }
    }
}
