using System.Windows.Controls;
using BelteLin.Infrastructure.Interfaces.UI.Settings;

namespace BelteLin.Modules.UI.BradeBex.Quiz.Settings
{
    /// <summary>
    /// A page of the quiz settings dialog, bound to the quiz settings it edits.
    /// </summary>
    public class QuizSettingsPage : UserControl, ISettingsDialogPage
    {
        protected QuizSettingsPage(QuizSettingsViewModel viewModel, string pageName)
        {
            DataContext = viewModel;
            PageName = pageName;
            PageDescription = pageName + " Settings";
            Page = this;
        }

        public string PageName { get; set; }

        public string PageDescription { get; set; }

        public UserControl Page { get; set; }

        public string HelpURL { get; set; }
    }
}
