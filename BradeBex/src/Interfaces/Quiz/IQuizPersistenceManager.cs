/*
 * Loads all stored quizzes and saves either a whole quiz or a single hand.
 */
namespace BradeBex.Interfaces.Quiz
{
    using System.Collections.ObjectModel;

    public interface IQuizPersistenceManager
    {
        ObservableCollection<IQuiz> LoadAllQuizzes();

        void Save(IQuiz quiz);
        void Save(IQuizHand quizHand);
    }
}
