/*
 * One quiz hand linked to its quiz, with a start time and XML hand info and details.
 */
namespace BradeBex.Interfaces.Quiz
{
    using System;
    using System.Xml.Linq;

    public interface IQuizHand
    {
        int ID { get; }
        IQuiz ParentQuiz { get; }
        DateTime Start { get; }
        XElement HandInfo { get; }
        XElement HandDetails { get; }
    }
}
