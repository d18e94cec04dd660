using System;
using System.Collections.ObjectModel;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Xml.Linq;
using BradeBex.Environment;
using BradeBex.Interfaces.Quiz;

namespace BradeBex.Quiz
{
	/// <summary>
	/// Keeps each quiz in its own file, Quiz&lt;ID&gt;.xml in Folder: the quiz options as QuizOptions
	/// writes them and every hand with its start time and hand history. A new quiz gets the next
	/// free ID when it is first saved; saving a hand saves its whole quiz again.
	/// </summary>
	public class QuizPersistenceManager : IQuizPersistenceManager
	{
		public QuizPersistenceManager()
		{
			Folder = Folders.QuizHandHistoryDataFolder;
		}

		public string Folder { get; set; }

		public ObservableCollection<IQuiz> LoadAllQuizzes()
		{
			var quizzes = new ObservableCollection<IQuiz>();
			foreach (string file in Directory.GetFiles(Folder, "Quiz*.xml").OrderBy(f => f))
			{
				XElement element = XElement.Load(file);
				var options = new QuizOptions();
				options.FromElement(element.Element("Options"));
				var quiz = new Quiz(options) { ID = (int)element.Attribute("ID") };
				quiz.Hands.Clear();
				foreach (XElement hand in element.Elements("Hand"))
				{
					quiz.Hands.Add(new QuizHand(quiz, DateTime.Parse((string)hand.Attribute("Start"), CultureInfo.InvariantCulture, DateTimeStyles.RoundtripKind), hand.Element("HandInfo")));
				}

				quizzes.Add(quiz);
			}

			return quizzes;
		}

		public void Save(IQuiz quiz)
		{
			var saved = (Quiz)quiz;
			if (0 == saved.ID)
			{
				saved.ID = 1 + Directory.GetFiles(Folder, "Quiz*.xml")
					.Select(f => int.Parse(Path.GetFileNameWithoutExtension(f).Substring(4), CultureInfo.InvariantCulture))
					.DefaultIfEmpty(0).Max();
			}

			var element = new XElement("Quiz", new XAttribute("ID", saved.ID), ((QuizOptions)quiz.QuizOptions).ToElement());
			foreach (IQuizHand hand in quiz.Hands)
			{
				element.Add(new XElement("Hand", new XAttribute("Start", hand.Start.ToString("o", CultureInfo.InvariantCulture)), hand.HandInfo));
			}

			element.Save(Path.Combine(Folder, string.Format(CultureInfo.InvariantCulture, "Quiz{0}.xml", saved.ID)));
		}

		public void Save(IQuizHand quizHand)
		{
			Save(quizHand.ParentQuiz);
		}
	}
}
