namespace BelteLin.Modules.UI.BradeBex.Quiz.Settings
{
    /// <summary>
    /// Interaction logic for GeneralSettingsPage.xaml: the quiz's site, tournament, table and blind settings.
    /// </summary>
    public partial class GeneralSettingsPage : QuizSettingsPage
    {
        public GeneralSettingsPage(QuizSettingsViewModel viewModel)
            : base(viewModel, "General")
        {
            InitializeComponent();
        }
    }
}
