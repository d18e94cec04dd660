using System.Windows;
using System.Windows.Controls;
using BelteLin.Infrastructure.Controls.Settings;
using BelteLin.Modules.UI.BradeBex.Quiz.Settings;
using BradeBex.Interfaces.Quiz;
using Unity;

namespace BelteLin.Modules.UI.BradeBex.Quiz
{
    /// <summary>
    /// Interaction logic for QuizzesPanel.xaml: the saved quizzes, and a new quiz dealt from the options the user sets in the
    /// quiz settings dialog.
    /// </summary>
    public partial class QuizzesPanel : UserControl
    {
        private readonly IUnityContainer container;

        public QuizzesPanel(IUnityContainer container)
        {
            this.container = container;
            InitializeComponent();
        }

        private void newQuizButton_Click(object sender, RoutedEventArgs e)
        {
            var settings = new QuizSettingsViewModel(container.Resolve<IQuizOptions>());
            var dialog = new SettingsDialog(settings) { Owner = Window.GetWindow(this) };
            if (true == dialog.ShowDialog())
            {
                container.Resolve<IQuizManager>().CreateNewQuiz(settings.QuizOptions);
            }
        }
    }
}
