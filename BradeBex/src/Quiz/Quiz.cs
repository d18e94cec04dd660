/*
 * Represents one quiz: the options it was created with and its generated hands. Hands is built on
 * first read with one new QuizHand, so Start always has a first hand to read, and reading Start
 * can itself trigger that generation. Description joins the options, for example "<site> <tag
 * name>, 6-9 players".
 */
using System;
using System.Collections.ObjectModel;
using System.Text;
using BradeBex.Interfaces.Quiz;

namespace BradeBex.Quiz
{
	public class Quiz : IQuiz
	{
		public int ID
		{
			get;
			internal set;
		}

		public DateTime Start
		{
			get { return this.Hands[0].Start; }
		}

		public string Description
		{
			get 
			{
				StringBuilder builder = new StringBuilder();
				builder.Append(QuizOptions.PokerSite.ToString());
				builder.Append(" ");
				builder.Append(QuizOptions.TournamentTag.Name);
				builder.Append(", ");
				builder.Append(QuizOptions.MinimumPlayerCount.ToString());
				builder.Append("-");
				builder.Append(QuizOptions.MaximumPlayerCount.ToString());
				builder.Append(" players");
				return builder.ToString();
			}
		}

		public IQuizOptions QuizOptions { get; private set; }

		public ObservableCollection<IQuizHand> Hands
		{
			get
			{
				if (hands == null)
				{
					hands = new ObservableCollection<IQuizHand>();
					hands.Add(new QuizHand(this));
				}
				return hands;
			} 
		}

		private ObservableCollection<IQuizHand> hands;

		internal Quiz(IQuizOptions quizOptions)
		{
			QuizOptions = quizOptions;
		}
	}
}
