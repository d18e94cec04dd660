/*
 * A quiz: ID, start time, description, its options and an observable list of its hands.
 */
namespace BradeBex.Interfaces.Quiz
{
    using System;
    using System.Collections.ObjectModel;
    using System.ComponentModel;
    using BelteLin.Infrastructure.Enums.Services.Poker;

    public interface IQuiz
    {
        int ID { get; }
        DateTime Start { get; }
        string Description { get; }
        IQuizOptions QuizOptions { get; }
        ObservableCollection<IQuizHand> Hands { get; }
    }
}
