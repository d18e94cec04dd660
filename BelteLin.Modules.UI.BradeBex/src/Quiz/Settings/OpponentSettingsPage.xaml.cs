/*
 * Settings dialog page bound to a quiz settings view model, which reports a fixed name, a
 * description and itself through the settings page interface.
 */
using System.Windows;
using System.Windows.Controls;
using BelteLin.Infrastructure.Interfaces.UI.Settings;

namespace BelteLin.Modules.UI.BradeBex.Quiz.Settings
{
    /// <summary>
    /// Interaction logic for OpponentSettingsPage.xaml
    /// </summary>
    public partial class OpponentSettingsPage : UserControl, ISettingsDialogPage
    {
        public OpponentSettingsPage(QuizSettingsViewModel viewModel)
        {
            InitializeComponent();

            // The XAML bindings resolve against the view model passed in.
            this.DataContext = viewModel;
            PageName = "Opponent";
            PageDescription = "Opponent Settings";
            Page = this;
        }

        public string PageName { get; set; }

        public string PageDescription { get; set; }

        public UserControl Page { get; set; }

        /// <summary>
        /// This is not set here, so it stays null unless a caller assigns it.
        /// </summary>
        public string HelpURL { get; set; }
    }
}
