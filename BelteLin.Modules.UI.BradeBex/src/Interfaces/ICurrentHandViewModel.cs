using System;
using System.ComponentModel;
using System.Windows;
using BradeBex.Interfaces.Poker;

namespace BelteLin.Modules.UI.BradeBex.Interfaces
{
    /// <summary>
    /// The hand the current hand tab shows and analyses, shared by its views, the ribbon and the opponent model menu.
    /// </summary>
    public interface ICurrentHandViewModel : INotifyPropertyChanged
    {
        /// <summary>The current hand view, set by the view itself.</summary>
        UIElement View { get; set; }

        IGame Game { get; set; }
        string HoleCards { get; set; }
        bool IsFinalTable { get; set; }

        /// <summary>Raised when the game's analysis, the hole cards or the final table choice change.</summary>
        event EventHandler AnalysisChanged;
        /// <summary>Raised when the equity of one hand of the game has been computed.</summary>
        event EventHandler HandEquityComputed;

        bool HasPreviousHand { get; }
        bool HasNextHand { get; }
        void SelectPreviousHand();
        void SelectNextHand();

        void SetOpponentModel(string path, string opponentModelName);
    }
}
