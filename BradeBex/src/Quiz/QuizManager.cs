/*
 * Holds the quizzes the application knows, loaded once from the persistence manager on the first
 * read of Quizzes, and creates new ones. A new quiz is saved before it is added to the list, so a
 * failing save leaves the list unchanged.
 */
using System.Collections.Specialized;
using BradeBex.Interfaces.Quiz;
using System.Collections.ObjectModel;

namespace BradeBex.Quiz
{
	public class QuizManager : IQuizManager
	{
		private IQuizPersistenceManager persistenceManager;

		public QuizManager(IQuizPersistenceManager persistenceManager)
		{
			this.persistenceManager = persistenceManager;
		}

		public ObservableCollection<IQuiz> Quizzes
		{
			get
			{
				if (quizzes == null)
				{
					quizzes = persistenceManager.LoadAllQuizzes();
					quizzes.CollectionChanged += new NotifyCollectionChangedEventHandler(OnQuizzesCollectionChanged);
				}
				return quizzes;
			}
		}

		private void OnQuizzesCollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
		{
		}

		private ObservableCollection<IQuiz> quizzes;

		public IQuiz CreateNewQuiz(IQuizOptions quizOptions)
		{
			IQuiz quiz = new Quiz(quizOptions);
			// Reading Quizzes here makes any first-time load from storage run before the new quiz
			// is written.
			ObservableCollection<IQuiz> list = Quizzes;
			persistenceManager.Save(quiz);
			list.Add(quiz);
			return quiz;
		}
	}
}
