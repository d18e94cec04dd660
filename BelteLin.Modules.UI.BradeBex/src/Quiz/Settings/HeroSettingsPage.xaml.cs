namespace BelteLin.Modules.UI.BradeBex.Quiz.Settings
{
    /// <summary>
    /// Interaction logic for HeroSettingsPage.xaml: the quiz's hero action, position and stack settings.
    /// </summary>
    public partial class HeroSettingsPage : QuizSettingsPage
    {
        public HeroSettingsPage(QuizSettingsViewModel viewModel)
            : base(viewModel, "Hero")
        {
            InitializeComponent();
        }
    }
}
