/*
 * Declares the contract for a view model of one selected game. It covers stepping through the
 * game's hands and exposing display labels and values. It also holds a two-dimensional Diffs grid
 * and a DataView summary, and signals changes through INotifyPropertyChanged.
 */
using System.ComponentModel;
using System.Data;
using BelteLin.Infrastructure.Enums.Services.BradeBex;
using BelteLin.Infrastructure.Interfaces.UI.Analysis;
using BradeBex.Interfaces.Poker;

namespace BelteLin.Modules.UI.BradeBex.Interfaces
{
    public interface ISelectedGameViewModel : INotifyPropertyChanged
    {
        IGame CurrentGame { get; }
        IDisplayHand CurrentDisplayHand { get; }
        IDisplayHand PreviousHand { get; }
        IDisplayHand NextHand { get; }
        /// <summary>
        /// These stepping methods pair with PreviousHand and NextHand, and the contract leaves
        /// behaviour at either end of the hand list to implementers.
        /// </summary>
        void SelectPreviousHand();
        void SelectNextHand();

        string HoleCardsLabel { get; }
        string EquityPushLabel { get; }
        string EquityFoldLabel { get; }
        string DiffLabel { get; }
        string EdgeLabel { get; }
        string SuggestionLabel { get; }
        /// <summary>
        /// HoleCards and EquityModel are the only members here with setters.
        /// </summary>
        string HoleCards { get; set; }
        GameFlags EquityModel { get; set; }
        string EdgeValue { get; }
        Diffs[,] HeroDiffs { get; }
        DataView AnalysisSummaryDataView { get; }
        void SetOpponentModel(string path, string opponentModelName);
    }
}
