/*
 * Defines a view model that has no state and a constructor that does nothing.
 */
using BelteLin.Infrastructure.Utilities;

namespace BelteLin.Modules.UI.BradeBex.CurrentHand
{
    public class QuizAnswerViewModel
    {
        public QuizAnswerViewModel()
        {
        }
    }
}
