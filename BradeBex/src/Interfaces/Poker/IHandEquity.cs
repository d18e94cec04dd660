/*
 * Push and fold equities and their difference, with changes announced through PropertyChanged.
 */
namespace BradeBex.Interfaces.Poker
{
    using System.ComponentModel;
    public interface IHandEquity : INotifyPropertyChanged
    {
        event PropertyChangedEventHandler PropertyChanged;

        double EquityPush { get; }
        double EquityFold { get; }
        double Diff { get; }
    }
}
