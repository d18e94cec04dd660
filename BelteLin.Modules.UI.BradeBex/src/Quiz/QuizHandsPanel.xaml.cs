using System.Windows.Controls;
using BelteLin.Infrastructure;
using BelteLin.Modules.UI.BradeBex.Events;
using BradeBex.Interfaces.Quiz;

namespace BelteLin.Modules.UI.BradeBex.Quiz
{
    /// <summary>
    /// Interaction logic for QuizHandsPanel.xaml: the hands of the current quiz; the one the user selects becomes the current
    /// hand (QuizHandChangedEvent).
    /// </summary>
    public partial class QuizHandsPanel : UserControl
    {
        public QuizHandsPanel()
        {
            InitializeComponent();
        }

        private void handsListBox_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            var hand = handsListBox.SelectedItem as IQuizHand;
            if (null != hand)
            {
                Singletons.EventAggregator.GetEvent<QuizHandChangedEvent>().Publish(new HandChangedEventArgs(null, hand.HandDetails.ToString()));
            }
        }
    }
}
