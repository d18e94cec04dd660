/*
 * Holds the observable quiz list and creates new quizzes from options.
 */
namespace BradeBex.Interfaces.Quiz
{
    using System.Collections.ObjectModel;

    public interface IQuizManager
    {
        ObservableCollection<IQuiz> Quizzes { get; }

        IQuiz CreateNewQuiz(IQuizOptions quizOptions);
    }
}
