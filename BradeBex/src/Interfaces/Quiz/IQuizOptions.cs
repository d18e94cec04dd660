/*
 * Holds the filters for generating quiz hands. Context filters are site, tournament tag and table
 * count. The generated tournament is shaped by player counts, blind levels and stack rounding.
 * Hero and opponent filters cover position, action, stacks and ranges. Most numeric limits come in
 * minimum and maximum pairs, with stacks in big blinds and opponent ranges in percent, and changes
 * are reported through INotifyPropertyChanged.
 */
namespace BradeBex.Interfaces.Quiz
{
    using System.ComponentModel;
    using BelteLin.Infrastructure.Enums.Services.Poker;
    using BelteLin.Infrastructure.Interfaces.Services.Poker.Tournaments;
    using BradeBex.Interfaces.Poker;

    public interface IQuizOptions : INotifyPropertyChanged
    {
        // context-specific filters
        PokerSiteType PokerSite { get; set; }
        ITournamentTag TournamentTag { get; set; }
        int ActiveTableCount { get; set; }

        // generated tournament stuff
        StackRoundOffType StackRoundOff { get; set; }
        int MinimumPlayerCount { get; set; }
        int MaximumPlayerCount { get; set; }
        IBlindLevel MinimumBlindLevel { get; set; }
        IBlindLevel MaximumBlindLevel { get; set; }

        // hero stuff
        PositionType HeroPosition { get; set; }
        /// <summary>
        /// Takes a HeroActionType value, where Any, zero, places no limit by name.
        /// </summary>
        HeroActionType HeroAction { get; set; }
        int MinimumHeroStackInBigBlinds { get; set; }
        int MaximumHeroStackInBigBlinds { get; set; }
        IOpponentModel DefaultOpponentModel { get; set; }

        // opponent stuff
        PositionType OpponentPreviousActionPosition { get; set; }
        /// <summary>
        /// Takes an OpponentPreviousActionType value, paired with the position of that earlier
        /// action.
        /// </summary>
        OpponentPreviousActionType OpponentPreviousAction { get; set; }
        int MinimumOpponentStackInBigBlinds { get; set; }
        int MaximumOpponentStackInBigBlinds { get; set; }
        int MinimumOpponentPushRangeInPercent { get; set; }
        int MaximumOpponentPushRangeInPercent { get; set; }
        int MinimumOpponentCallRangeInPercent { get; set; }
        int MaximumOpponentCallRangeInPercent { get; set; }
        int MinimumOpponentOvercallRangeInPercent { get; set; }
        int MaximumOpponentOvercallRangeInPercent { get; set; }
    }
}
