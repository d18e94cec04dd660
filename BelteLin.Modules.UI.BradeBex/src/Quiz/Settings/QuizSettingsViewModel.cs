/*
 * Backs a three-page quiz settings dialog. The constructor copies an IQuizOptions into view-model
 * properties, holding enum values as display strings made by EnumDisplayer, and the QuizOptions
 * getter converts them back and writes them into the same options object. Choices cascade through
 * property setters: a new poker site rebuilds the tournament tag names, that re-selects a tag, and
 * the tag's setter resets the blind level lists and player counts. The maximum player count and
 * the hero action then decide which hero positions, opponent actions and opponent positions are
 * offered. Many selections default lazily in their getters, paired minimum/maximum setters adjust
 * the other bound to keep the range ordered, and changes are announced through PropertyChanged.
 */
using System;
using System.Linq;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows;
using System.Windows.Media.Imaging;

using BelteLin.Infrastructure.Enums.Services.Poker;
using BelteLin.Infrastructure.Interfaces.Services.Poker.Filters;
using BelteLin.Infrastructure.Interfaces.Services.Poker.Tournaments;
using BelteLin.Infrastructure.Interfaces.UI.Settings;
using static BelteLin.Infrastructure.Singletons;
using BelteLin.Infrastructure.Utilities;

using BradeBex.Interfaces.Poker;
using BradeBex.Interfaces.Quiz;
using BradeBex.Poker.OpponentModel;
using BradeBex.Poker.Tournaments;

namespace BelteLin.Modules.UI.BradeBex.Quiz.Settings
{
    /// <summary>
    /// Holds the dialog's editing state; each page in PageList is constructed with this instance.
    /// </summary>
    public class QuizSettingsViewModel : ISettingsDialogViewModel, INotifyPropertyChanged
    {
        /// <summary>
        /// The instance passed in. QuizOptions writes the edited values back into this same object,
        /// and TournamentTagName's getter falls back to its saved tag.
        /// </summary>
        private IQuizOptions quizOptions;
        private List<ISettingsDialogPage> pageList;
        private ISettingsDialogPage selectedPage;

        #region Constructor

        /// <summary>
        /// Loads the saved options into the view model, then builds the three pages and selects the
        /// first one.
        /// </summary>
        public QuizSettingsViewModel(IQuizOptions quizOptions)
        {
            this.quizOptions = quizOptions;

            var pokerSiteTypeConverter = new EnumDisplayer(typeof(PokerSiteType));
            // The enum value goes through EnumDisplayer to get the display string that
            // PokerSiteNames holds; PokerSite later turns that string back into the enum with
            // ConvertBack.
            PokerSiteName = ((string)pokerSiteTypeConverter.Convert(quizOptions.PokerSite, typeof(PokerSiteType), null, System.Globalization.CultureInfo.CurrentCulture)).ToString();
            // Order matters here. Setting PokerSiteName above rebuilds the tag list and picks a
            // tag, and every TournamentTagName assignment resets the player counts and blind level
            // lists to that tag's defaults. The saved counts and levels below must therefore be
            // applied after the tag, or they would be overwritten.
            // New options have no tag yet; then the tag picked above stays.
            if (null != quizOptions.TournamentTag)
            {
                TournamentTagName = quizOptions.TournamentTag.Name;
            }
            // Each of these setters has an equality check, so a value equal to the tag default
            // raises no notification. MinimumPlayerCount and MaximumPlayerCount may also move each
            // other to keep minimum ≤ maximum.
            ActiveTableCount = quizOptions.ActiveTableCount;
            MinimumPlayerCount = quizOptions.MinimumPlayerCount;
            MaximumPlayerCount = quizOptions.MaximumPlayerCount;
            MinimumBlindLevel = quizOptions.MinimumBlindLevel;
            MaximumBlindLevel = quizOptions.MaximumBlindLevel;
            StackRoundOff = quizOptions.StackRoundOff;

            var heroPositionConverter = new EnumDisplayer(typeof(PositionType));
            // The stored name is not checked here. When HeroPositionName is read, its getter
            // replaces the name with the first offered position if HeroPositionNames does not
            // contain it.
            HeroPositionName = ((string)heroPositionConverter.Convert(quizOptions.HeroPosition, typeof(PositionType), null, System.Globalization.CultureInfo.CurrentCulture)).ToString();

            var heroActionTypeConverter = new EnumDisplayer(typeof(HeroActionType));
            HeroActionName = ((string)heroActionTypeConverter.Convert(quizOptions.HeroAction, typeof(HeroActionType), null, System.Globalization.CultureInfo.CurrentCulture)).ToString();

            // Stack bounds pass through clamping setters: minimum 1..99, maximum 2..100, each
            // pushing the other to keep a gap of at least one.
            MinimumHeroStackInBigBlinds = quizOptions.MinimumHeroStackInBigBlinds;
            MaximumHeroStackInBigBlinds = quizOptions.MaximumHeroStackInBigBlinds;

            var opponentPreviousActionPositionConverter = new EnumDisplayer(typeof(PositionType));
            OpponentPreviousActionPositionName = ((string)opponentPreviousActionPositionConverter.Convert(quizOptions.OpponentPreviousActionPosition, typeof(PositionType), null, System.Globalization.CultureInfo.CurrentCulture)).ToString();

            var opponentPreviousActionTypeConverter = new EnumDisplayer(typeof(OpponentPreviousActionType));
            // Writes the backing field directly, so no PropertyChanged is raised and the name is
            // not checked against OpponentPreviousActionNames.
            opponentPreviousActionName = ((string)opponentPreviousActionTypeConverter.Convert(quizOptions.OpponentPreviousAction, typeof(OpponentPreviousActionType), null, System.Globalization.CultureInfo.CurrentCulture)).ToString();

            // Without a saved model the name stays empty, and DefaultOpponentModelName's getter
            // picks one lazily on first read.
            if (null != quizOptions.DefaultOpponentModel)
            {
                DefaultOpponentModelName = quizOptions.DefaultOpponentModel.Name;
            }

            MinimumOpponentStackInBigBlinds = quizOptions.MinimumOpponentStackInBigBlinds;
            MaximumOpponentStackInBigBlinds = quizOptions.MaximumOpponentStackInBigBlinds;

            PageList = new List<ISettingsDialogPage>();
            PageList.Add(new GeneralSettingsPage(this));
            PageList.Add(new HeroSettingsPage(this));
            PageList.Add(new OpponentSettingsPage(this));

            // GeneralSettingsPage, the first page added, is the one shown first.
            SelectedPage = PageList[0];
        }

        #endregion

        #region ISettingsDialogViewModel Members

        public string Title
        {
            get { return "Quiz Options"; }
        }

        public BitmapImage Icon
        {
            // Creates a new BitmapImage from a WPF pack URI on every read; the image is a resource
            // of the BelteLin.Infrastructure assembly.
            get { return new System.Windows.Media.Imaging.BitmapImage(new Uri(@"pack://application:,,,/BelteLin.Infrastructure;component/Resources/Images/BradeBexSmall.png")); }
        }

        /// <summary>
        /// OK and Cancel are shown and Close is hidden, so the dialog offers only accepting or
        /// cancelling.
        /// </summary>
        public Visibility OKButtonVisibility
        {
            get { return Visibility.Visible; }
        }

        public Visibility CancelButtonVisibility
        {
            get { return Visibility.Visible; }
        }

        public Visibility CloseButtonVisibility 
        {
            get { return Visibility.Hidden; }
        }

        /// <summary>
        /// Reading this property has side effects. It writes every edited value into the instance
        /// given to the constructor and returns that same instance. Each enum-valued property
        /// converts its display string back through EnumDisplayer at this point.
        /// </summary>
        public IQuizOptions QuizOptions
        {
            get
            {
                quizOptions.PokerSite = PokerSite;
                quizOptions.TournamentTag = TournamentTag;
                quizOptions.ActiveTableCount = ActiveTableCount;
                quizOptions.StackRoundOff = StackRoundOff;
                quizOptions.MinimumPlayerCount = MinimumPlayerCount;
                quizOptions.MaximumPlayerCount = MaximumPlayerCount;
                quizOptions.MinimumBlindLevel = MinimumBlindLevel;
                quizOptions.MaximumBlindLevel = MaximumBlindLevel;
                quizOptions.HeroPosition = HeroPosition;
                quizOptions.HeroAction = HeroAction;
                quizOptions.MinimumHeroStackInBigBlinds = MinimumHeroStackInBigBlinds;
                quizOptions.MaximumHeroStackInBigBlinds = MaximumHeroStackInBigBlinds;
                // Looks the model up by name in OpponentModelManager. If no key equals the name,
                // FirstOrDefault yields the default value of the model type.
                quizOptions.DefaultOpponentModel = OpponentModelManager.Instance.OpponentModels.Keys.Where(n => n == DefaultOpponentModelName).Select(n => OpponentModelManager.Instance.OpponentModels[n]).FirstOrDefault();
                quizOptions.OpponentPreviousActionPosition = OpponentPreviousActionPosition;
                quizOptions.OpponentPreviousAction = OpponentPreviousAction;
                quizOptions.MinimumOpponentStackInBigBlinds = MinimumOpponentStackInBigBlinds;
                quizOptions.MaximumOpponentStackInBigBlinds = MaximumOpponentStackInBigBlinds;
                return quizOptions;
            }
        }

        public List<ISettingsDialogPage> PageList
        {
            get { return pageList; }
            private set
            {
                pageList = value;
                RaisePropertyChanged("PageList");
            }
        }

        public ISettingsDialogPage SelectedPage
        {
            get { return selectedPage; }
            set
            {
                selectedPage = value;
                RaisePropertyChanged("SelectedPage");
            }
        }

        #endregion // ISettingsDialogViewModel Members

        #region INotifyPropertyChanged Members

        // This event is raised when a property changes
        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Raise the PropertyChanged event if available for the specified property name
        /// </summary>
        /// <param name="propertyName">Name of the property to raise the event for</param>
        protected void RaisePropertyChanged(string propertyName)
        {
            if (null != PropertyChanged)
                PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
        }

        #endregion // INotifyPropertyChanged Members

        #region Internal Data

        /// <summary>
        /// Builds a new array on each read. It holds every PokerSiteType value except NoPokerSite,
        /// TestSunday, Default, Any and Unknown, converted to display text and sorted with the
        /// default string comparer. PokerSiteName's default is its first entry.
        /// </summary>
        public string[] PokerSiteNames
        {
            get
            {
                var converter = new EnumDisplayer(typeof(PokerSiteType));
                var pokerSiteNames = new List<string>();
                foreach (PokerSiteType p in Enum.GetValues(typeof(PokerSiteType)))
                {
                    if (p != PokerSiteType.NoPokerSite && p != PokerSiteType.TestSunday && p != PokerSiteType.Default && p != PokerSiteType.Any && p != PokerSiteType.Unknown)
                    {
                        pokerSiteNames.Add(((string)converter.Convert(p, typeof(string), null, System.Globalization.CultureInfo.CurrentCulture)).ToString());
                    }
                }
                pokerSiteNames.Sort();
                return pokerSiteNames.ToArray();
            }
        }

        /// <summary>
        /// Derived from PokerSiteName on every read rather than stored, so the selected display
        /// string is the only state for the site.
        /// </summary>
        public PokerSiteType PokerSite
        {
            get
            {
                var converter = new EnumDisplayer(typeof(PokerSiteType));
                var r = (PokerSiteType)converter.ConvertBack(PokerSiteName, typeof(PokerSiteType), null, System.Globalization.CultureInfo.CurrentCulture);
                return r;
            }
        }

        private string pokerSiteName;

        public string PokerSiteName
        {
            get
            {
                // Lazily defaults to the first sorted site. This path stores the field only and
                // does not call UpdateTournamentTagNames.
                if (string.IsNullOrEmpty(pokerSiteName))
                {
                    pokerSiteName = PokerSiteNames[0];
                }
                return pokerSiteName;
            }
            set
            {
                // The equality check stops a re-selection of the same site from rebuilding the tag
                // list, which would reset the tag-dependent values.
                if (pokerSiteName != value)
                {
                    pokerSiteName = value;
                    RaisePropertyChanged("PokerSiteName");
                    UpdateTournamentTagNames();
                }
            }
        }

        /// <summary>
        /// Keeps each tag whose site list contains the current site or PokerSiteType.Any, plus each
        /// tag with an empty site list, which applies to every site; the break stops a tag being
        /// added twice. Example: current site A with tags X {B}, Y {Any} and Z {} gives [Y, Z].
        /// Assigning TournamentTagNames then re-selects a tag.
        /// </summary>
        private void UpdateTournamentTagNames()
        {
            var tournamentTagNames = new List<string>();
            PokerSiteType currentSiteType = PokerSite;
            foreach (ITournamentTag tournamentTag in TournamentManager.TournamentTags)
            {
                if (0 < tournamentTag.PokerSites.Count)
                {
                    foreach (PokerSiteType pokerSite in tournamentTag.PokerSites)
                    {
                        if (currentSiteType == pokerSite || PokerSiteType.Any == pokerSite)
                        {
                            tournamentTagNames.Add(tournamentTag.Name);
                            break;
                        }
                    }
                }
                else
                {
                    tournamentTagNames.Add(tournamentTag.Name);
                }
            }
            TournamentTagNames = tournamentTagNames.ToArray();
        }

        private string[] tournamentTagNames;

        public string[] TournamentTagNames
        {
            get
            {
                // Built on first read. After that the cached array changes only when
                // UpdateTournamentTagNames runs again from the PokerSiteName setter.
                if (null == tournamentTagNames)
                {
                    UpdateTournamentTagNames();
                }
                return tournamentTagNames;
            }
            set
            {
                tournamentTagNames = value;
                RaisePropertyChanged("TournamentTagNames");
                // Every new array triggers a re-selection, even when its contents match the
                // previous array.
                UpdateSelectedTournamentTagName();
            }
        }

        /// <summary>
        /// Keeps the current tag if it is still offered and otherwise takes the first name. Either
        /// way it assigns TournamentTagName, and that setter has no equality check, so the blind
        /// level lists and player counts return to the tag's defaults each time. With an empty list
        /// nothing is assigned and the old name stays.
        /// </summary>
        private void UpdateSelectedTournamentTagName()
        {
            // Reading TournamentTagName here can itself initialise the name from the saved options
            // tag.
            string s = TournamentTagNames.Where(n => n == TournamentTagName).FirstOrDefault();
            if (null != s)
            {
                TournamentTagName = s;
            }
            else if (0 < TournamentTagNames.Length)
            {
                TournamentTagName = TournamentTagNames[0];
            }
        }

        private string tournamentTagName;

        public string TournamentTagName
        {
            get
            {
                // When no tag is selected, the saved options tag wins and is applied through the
                // setter, with all of that setter's resets. Otherwise the first offered name is
                // stored in the field only, without the resets. With neither, the name stays null
                // or empty.
                if (string.IsNullOrEmpty(tournamentTagName))
                {
                    if (null != quizOptions.TournamentTag)
                    {
                        TournamentTagName = quizOptions.TournamentTag.Name;
                    }
                    else if (0 < TournamentTagNames.Length)
                    {
                        tournamentTagName = TournamentTagNames[0];
                    }
                }

                return tournamentTagName;
            }
            set
            {
                // No equality check: assigning the same name again still re-announces the
                // dependent lists and resets the blind levels and player counts.
                tournamentTagName = value;
                RaisePropertyChanged("TournamentTagName");
                RaisePropertyChanged("TournamentTag");
                RaisePropertyChanged("MinimumPlayerCounts");
                RaisePropertyChanged("MinimumPlayerCount");
                RaisePropertyChanged("MaximumPlayerCounts");
                RaisePropertyChanged("ActiveTableCounts");
                // From here on the name must match a tag in TournamentManager.TournamentTags,
                // since TournamentTag is dereferenced without a null check. Both blind level lists
                // are rebuilt from the tag's blind structure.
                MinimumBlindLevels = TournamentTag.BlindStructure.BlindLevels;
                MaximumBlindLevels = TournamentTag.BlindStructure.BlindLevels;
                // The minimum is set before the maximum. If the old maximum is below the new
                // minimum, MinimumPlayerCount's setter raises it first, and the next line then
                // sets the maximum to TableSize, or to 10 when TableSize has no value.
                MinimumPlayerCount = TournamentTag.MinimumTableSize;
                MaximumPlayerCount = TournamentTag.TableSize.HasValue ? TournamentTag.TableSize.Value : 10;
            }
        }

        /// <summary>
        /// Resolves the selected name to the first tag in TournamentManager.TournamentTags with
        /// that name, on every read. The result is null when no name is selected or none matches.
        /// </summary>
        public ITournamentTag TournamentTag
        {
            get
            {
                if (string.IsNullOrEmpty(TournamentTagName))
                {
                    return null;
                }
                var tournamentTag =
                    TournamentManager.TournamentTags.Cast<ITournamentTag>().Where(t => t.Name == TournamentTagName).
                        FirstOrDefault();
                return tournamentTag;
            }
        }

        /// <summary>
        /// Offers 1 up to TotalPlayers / TableSize (integer division) when both are known and
        /// TableSize is positive, and otherwise only 1. Example: 180 players at 9 per table gives
        /// 1..20, and 27 at 10 gives 1..2. Reading it also clamps ActiveTableCount into that range,
        /// so a saved 25 becomes 20.
        /// </summary>
        public int[] ActiveTableCounts
        {
            get
            {
                var activeTableCounts = new List<int>();
                for (int i = 1; i <= (TournamentTag.TotalPlayers.HasValue && TournamentTag.TableSize.HasValue && 0 < TournamentTag.TableSize.Value ? TournamentTag.TotalPlayers.Value / TournamentTag.TableSize.Value : 1); i++)
                {
                    activeTableCounts.Add(i);
                }

                if (1 > ActiveTableCount)
                {
                    ActiveTableCount = 1;
                }

                // When TotalPlayers is below TableSize the division yields 0 and the list is
                // empty. The earlier step sets the count to 1, and this step then sets it to 0.
                if (activeTableCounts.Count <= ActiveTableCount)
                {
                    ActiveTableCount = activeTableCounts.Count;
                }

                return activeTableCounts.ToArray();
            }
        }

        /// <summary>
        /// Selected number of tables; the ActiveTableCounts getter clamps it to the offered range.
        /// </summary>
        private int activeTableCount;

        public int ActiveTableCount
        {
            get
            {
                return activeTableCount;
            }
            set
            {
                if (activeTableCount != value)
                {
                    activeTableCount = value;
                    RaisePropertyChanged("ActiveTableCount");
                }
            }
        }

        /// <summary>
        /// Offers every count from the tag's MinimumTableSize up to its TableSize, or up to 10 when
        /// TableSize has no value; 2 and 6 give 2..6. The list is empty when MinimumTableSize
        /// exceeds that upper bound.
        /// </summary>
        public int[] MinimumPlayerCounts
        {
            get
            {
                var minimumPlayerCounts = new List<int>();
                int min = TournamentTag.MinimumTableSize;
                int max = TournamentTag.TableSize.HasValue ? TournamentTag.TableSize.Value : 10;
                for (int i = min; i <= max; i++)
                {
                    minimumPlayerCounts.Add(i);
                }

                return minimumPlayerCounts.ToArray();
            }
        }

        /// <summary>
        /// -1 marks the count as unset; the getter turns that into 2.
        /// </summary>
        private int minimumPlayerCount = -1;

        public int MinimumPlayerCount
        {
            get
            {
                if (0 > minimumPlayerCount)
                {
                    minimumPlayerCount = 2;
                }

                return minimumPlayerCount;
            }
            set
            {
                if (minimumPlayerCount != value)
                {
                    minimumPlayerCount = value;
                    RaisePropertyChanged("MinimumPlayerCount");
                    // Pushes the maximum up so the range stays ordered. Reading MaximumPlayerCount
                    // here may first clamp the stored maximum to the tag's table size.
                    if (MaximumPlayerCount < value)
                    {
                        MaximumPlayerCount = value;
                    }
                }
            }
        }

        /// <summary>
        /// Same range as MinimumPlayerCounts. The range must not be empty, because its last element
        /// is indexed.
        /// </summary>
        public int[] MaximumPlayerCounts
        {
            get
            {
                var maximumPlayerCounts = new List<int>();
                int min = TournamentTag.MinimumTableSize;
                int max = TournamentTag.TableSize.HasValue ? TournamentTag.TableSize.Value : 10;
                for (int i = min; i <= max; i++)
                {
                    maximumPlayerCounts.Add(i);
                }

                // Lowering goes through the MaximumPlayerCount setter, which may also pull the
                // minimum down and re-announces the position lists.
                if (maximumPlayerCount > maximumPlayerCounts[maximumPlayerCounts.Count - 1])
                {
                    MaximumPlayerCount = maximumPlayerCounts[maximumPlayerCounts.Count - 1];
                }

                return maximumPlayerCounts.ToArray();
            }
        }

        private int maximumPlayerCount = -1;

        public int MaximumPlayerCount
        {
            get
            {
                // Replaces an unset (-1) or too-large value with the top of the tag's range. It
                // writes the field directly, so no notification is raised; every access rebuilds
                // the range.
                if (0 > maximumPlayerCount || maximumPlayerCount > MaximumPlayerCounts[MaximumPlayerCounts.Length - 1])
                {
                    maximumPlayerCount = MaximumPlayerCounts[MaximumPlayerCounts.Length - 1];
                }

                return maximumPlayerCount;
            }
            set
            {
                if (maximumPlayerCount != value)
                {
                    maximumPlayerCount = value;
                    RaisePropertyChanged("MaximumPlayerCount");
                    // Pulls the minimum down to keep minimum ≤ maximum. The hero and opponent
                    // position lists depend on the maximum count, so they and their selections are
                    // re-announced.
                    if (MinimumPlayerCount > value)
                    {
                        MinimumPlayerCount = value;
                    }
                    RaisePropertyChanged("HeroPositionNames");
                    RaisePropertyChanged("HeroPositionName");
                    RaisePropertyChanged("OpponentPreviousActionPositionNames");
                    RaisePropertyChanged("OpponentPreviousActionPositionName");
                }
            }
        }

        private IBlindLevel[] minimumBlindLevels;

        public IBlindLevel[] MinimumBlindLevels
        {
            get
            {
                if (null == minimumBlindLevels)
                {
                    MinimumBlindLevels = TournamentTag.BlindStructure.BlindLevels;
                }
                return minimumBlindLevels;
            }
            private set 
            {
                // Index 0 holds a new BlindLevel placed ahead of the tag's levels, so a tag with
                // three levels gives four entries. MinimumBlindLevel defaults to that entry, and
                // MaximumBlindLevel's check resets the minimum to it.
                var minimumBlindLevelList = new List<IBlindLevel>();
                minimumBlindLevelList.Add(new BlindLevel());
                foreach (var b in value)
                {
                    minimumBlindLevelList.Add(b);
                }
                // Carries the current selection over to the rebuilt list. The setter's equality
                // check sees the same reference, so the selection is kept and no notification is
                // raised.
                var selectedLevel = minimumBlindLevel;
                minimumBlindLevels = minimumBlindLevelList.ToArray();
                MinimumBlindLevel = selectedLevel;
            }
        }

        private IBlindLevel minimumBlindLevel;

        public IBlindLevel MinimumBlindLevel
        {
            get
            {
                // Defaults lazily to the entry at index 0 of MinimumBlindLevels.
                if (null == minimumBlindLevel)
                {
                    minimumBlindLevel = MinimumBlindLevels[0];
                }
                return minimumBlindLevel;
            }
            set
            {
                if (minimumBlindLevel != value)
                {
                    minimumBlindLevel = value;
                    RaisePropertyChanged("MinimumBlindLevel");
                    // The comparison runs only when a maximum exists with a positive big blind. If
                    // the new minimum is higher in big blind, small blind or ante, the maximum is
                    // reset to the first entry of MaximumBlindLevels; for example, a minimum of
                    // 100/200 ante 25 against a maximum of 50/100 resets it. The reset goes
                    // through MaximumBlindLevel's setter, which runs its own check against this
                    // minimum.
                    if (null != MaximumBlindLevel && 0 < MaximumBlindLevel.BigBlind)
                    {
                        if (value.BigBlind > MaximumBlindLevel.BigBlind || value.SmallBlind > MaximumBlindLevel.SmallBlind || value.Ante > MaximumBlindLevel.Ante)
                        {
                            MaximumBlindLevel = MaximumBlindLevels[0];
                        }
                    }
                }
            }
        }

        private IBlindLevel[] maximumBlindLevels;

        public IBlindLevel[] MaximumBlindLevels
        {
            get
            {
                if (null == maximumBlindLevels)
                {
                    MaximumBlindLevels = TournamentTag.BlindStructure.BlindLevels;
                }
                return maximumBlindLevels;
            }
            private set 
            {
                // Mirrors MinimumBlindLevels: a new BlindLevel first, then the tag's levels, and
                // the current selection is carried over.
                var maximumBlindLevelList = new List<IBlindLevel>();
                maximumBlindLevelList.Add(new BlindLevel());
                foreach (var b in value)
                {
                    maximumBlindLevelList.Add(b);
                }
                var selectedLevel = maximumBlindLevel;
                maximumBlindLevels = maximumBlindLevelList.ToArray();
                MaximumBlindLevel = selectedLevel;
            }
        }

        private IBlindLevel maximumBlindLevel;

        public IBlindLevel MaximumBlindLevel
        {
            get
            {
                if (null == maximumBlindLevel)
                {
                    maximumBlindLevel = MaximumBlindLevels[0];
                }
                return maximumBlindLevel;
            }
            set
            {
                if (maximumBlindLevel != value)
                {
                    maximumBlindLevel = value;
                    RaisePropertyChanged("MaximumBlindLevel");
                    // Mirror of MinimumBlindLevel's check. A new maximum that is lower in big
                    // blind, small blind or ante resets the minimum to its first entry, but only
                    // when the minimum has a positive big blind.
                    if (null != MinimumBlindLevel && 0 < MinimumBlindLevel.BigBlind)
                    {
                        if (value.BigBlind < MinimumBlindLevel.BigBlind || value.SmallBlind < MinimumBlindLevel.SmallBlind || value.Ante < MinimumBlindLevel.Ante)
                        {
                            MinimumBlindLevel = MinimumBlindLevels[0];
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Every StackRoundOffType value, in the order Enum.GetValues returns them (sorted by
        /// underlying value), with none excluded.
        /// </summary>
        public StackRoundOffType[] StackRoundOffs
        {
            get
            {
                var stackRoundOffs = new List<StackRoundOffType>();
                foreach (StackRoundOffType s in Enum.GetValues(typeof(StackRoundOffType)))
                {
                    stackRoundOffs.Add(s);
                }
                return stackRoundOffs.ToArray();
            }
        }

        private StackRoundOffType stackRoundOff;

        public StackRoundOffType StackRoundOff
        {
            get
            {
                return stackRoundOff;
            }
            set
            {
                if (stackRoundOff != value)
                {
                    stackRoundOff = value;
                    RaisePropertyChanged("StackRoundOff");
                }
            }
        }

        /// <summary>
        /// Every HeroActionType value as display text, in Enum.GetValues order. The first entry is
        /// HeroActionName's lazy default.
        /// </summary>
        public string[] HeroActionNames
        {
            get
            {
                var converter = new EnumDisplayer(typeof(HeroActionType));
                var heroActionNames = new List<string>();
                foreach (HeroActionType h in Enum.GetValues(typeof(HeroActionType)))
                {
                    heroActionNames.Add(((string)converter.Convert(h, typeof(string), null, System.Globalization.CultureInfo.CurrentCulture)).ToString());
                }
                return heroActionNames.ToArray();
            }
        }

        private HeroActionType heroAction;

        /// <summary>
        /// Converts the selected display name back on every read and stores the result in
        /// heroAction.
        /// </summary>
        public HeroActionType HeroAction
        {
            get
            {
                var converter = new EnumDisplayer(typeof(HeroActionType));
                heroAction = (HeroActionType)converter.ConvertBack(HeroActionName, typeof(HeroActionType), null, System.Globalization.CultureInfo.CurrentCulture);
                return heroAction;
            }
        }

        private string heroActionName;

        public string HeroActionName
        {
            get
            {
                if (string.IsNullOrEmpty(heroActionName))
                {
                    heroActionName = HeroActionNames[0];
                }
                return heroActionName;
            }
            set
            {
                if (heroActionName != value)
                {
                    // The hero action decides which hero positions, opponent actions and opponent
                    // positions are offered, so all of those lists and selections are
                    // re-announced.
                    heroActionName = value;
                    RaisePropertyChanged("HeroActionName");
                    RaisePropertyChanged("HeroPositionNames");
                    RaisePropertyChanged("HeroPositionName");
                    RaisePropertyChanged("OpponentPreviousActionNames");
                    RaisePropertyChanged("OpponentPreviousActionName");
                    RaisePropertyChanged("OpponentPreviousActionPositionNames");
                    RaisePropertyChanged("OpponentPreviousActionPositionEnabled");
                    RaisePropertyChanged("OpponentPreviousActionPositionName");
                }
            }
        }

        /// <summary>
        /// Button, BigBlind, UnderTheGun and MiddlePosition each need the maximum count above 5, 4,
        /// 3 and 2, or equal to it when the action is not Call. SmallBlind always needs more than
        /// 5, and Cutoff is offered unless the action is RaisePot. Example: maximum 6 with Call
        /// gives Any, Button, SmallBlind, BigBlind, UnderTheGun, MiddlePosition, Cutoff; maximum 5
        /// with Call drops Button and SmallBlind.
        /// </summary>
        public string[] HeroPositionNames
        {
            get
            {
                var converter = new EnumDisplayer(typeof(PositionType));
                var heroPositionNames = new List<string>();

                if (5 < MaximumPlayerCount || (5 == MaximumPlayerCount && HeroActionType.Call != HeroAction))
                {
                    heroPositionNames.Add(((string)converter.Convert(PositionType.Button, typeof(string), null, System.Globalization.CultureInfo.CurrentCulture)).ToString());
                }

                if (5 < MaximumPlayerCount)
                {
                    heroPositionNames.Add(((string)converter.Convert(PositionType.SmallBlind, typeof(string), null, System.Globalization.CultureInfo.CurrentCulture)).ToString());
                }

                if (4 < MaximumPlayerCount || (4 == MaximumPlayerCount  && HeroActionType.Call != HeroAction))
                {
                    heroPositionNames.Add(((string)converter.Convert(PositionType.BigBlind, typeof(string), null, System.Globalization.CultureInfo.CurrentCulture)).ToString());
                }

                if (3 < MaximumPlayerCount || (3 == MaximumPlayerCount  && HeroActionType.Call != HeroAction))
                {
                    heroPositionNames.Add(((string)converter.Convert(PositionType.UnderTheGun, typeof(string), null, System.Globalization.CultureInfo.CurrentCulture)).ToString());
                }

                if (2 < MaximumPlayerCount || (2 == MaximumPlayerCount  && HeroActionType.Call != HeroAction))
                {
                    heroPositionNames.Add(((string)converter.Convert(PositionType.MiddlePosition, typeof(string), null, System.Globalization.CultureInfo.CurrentCulture)).ToString());
                }

                if (HeroActionType.RaisePot != HeroAction)
                {
                    heroPositionNames.Add(((string)converter.Convert(PositionType.Cutoff, typeof(string), null, System.Globalization.CultureInfo.CurrentCulture)).ToString());
                }

                // A single qualifying position is returned without Any. For example, maximum 2
                // with RaisePot gives only MiddlePosition, and maximum 2 with Call gives only
                // Cutoff.
                if (1 < heroPositionNames.Count)
                {
                    heroPositionNames.Insert(0, ((string)converter.Convert(PositionType.Any, typeof(string), null, System.Globalization.CultureInfo.CurrentCulture)).ToString());
                }

                return heroPositionNames.ToArray();
            }
        }

        /// <summary>
        /// Converts HeroPositionName back on every read, so it reflects any reset that getter
        /// makes.
        /// </summary>
        public PositionType HeroPosition
        {
            get
            {
                var converter = new EnumDisplayer(typeof(PositionType));
                return (PositionType)converter.ConvertBack(HeroPositionName, typeof(PositionType), null, System.Globalization.CultureInfo.CurrentCulture);
            }
        }

        public bool HeroPositionEnabled
        {
            get
            {
                // False only when no position qualifies, for example with a maximum count of 1 and
                // RaisePot.
                return 0 < HeroPositionNames.Length;
            }
        }

        private string heroPositionName;

        public string HeroPositionName
        {
            get
            {
                // Falls back to the first offered name, which is Any when several positions
                // qualify. This happens when nothing is selected or when a change of maximum count
                // or hero action dropped the old choice. The list must not be empty here, because
                // index 0 is read.
                if (string.IsNullOrEmpty(heroPositionName) || !HeroPositionNames.Contains(heroPositionName))
                {
                    heroPositionName = HeroPositionNames[0];
                }
                return heroPositionName;
            }
            set
            {
                if (heroPositionName != value)
                {
                    // Opponent positions drop the hero's position and those after it in the
                    // Button-to-MiddlePosition order, so those lists are re-announced.
                    heroPositionName = value;
                    RaisePropertyChanged("HeroPositionName");
                    RaisePropertyChanged("OpponentPreviousActionNames");
                    RaisePropertyChanged("OpponentPreviousActionName");
                    RaisePropertyChanged("OpponentPreviousActionPositionNames");
                    RaisePropertyChanged("OpponentPreviousActionPositionName");
                    RaisePropertyChanged("OpponentPreviousActionPositionEnabled");
                }
            }
        }

        /// <summary>
        /// -1 marks the value as unset; the getter reports it as 0.
        /// </summary>
        private int minimumHeroStackInBigBlinds = -1;

        public int MinimumHeroStackInBigBlinds
        {
            get
            {
                if (0 > minimumHeroStackInBigBlinds)
                {
                    minimumHeroStackInBigBlinds = 0;
                }

                return minimumHeroStackInBigBlinds;
            }
            set
            {
                if (minimumHeroStackInBigBlinds != value)
                {
                    // The stored value is clamped to 1..99, but the check below uses the unclamped
                    // value, and MaximumHeroStackInBigBlinds clamps again to 2..100. Example: 150
                    // stores 99 and pushes the maximum to 151, which is stored as 100; setting 30
                    // while the maximum is 20 pushes the maximum to 31.
                    minimumHeroStackInBigBlinds = 1 > value ? 1 : 99 < value ? 99 : value;
                    RaisePropertyChanged("MinimumHeroStackInBigBlinds");

                    if (MaximumHeroStackInBigBlinds < value + 1)
                    {
                        MaximumHeroStackInBigBlinds = value + 1;
                    }
                }
            }
        }

        private int maximumHeroStackInBigBlinds = -1;

        public int MaximumHeroStackInBigBlinds
        {
            get
            {
                // An unset maximum (-1) reads as 0 here; the opponent maximum reads as 100
                // instead.
                if (0 > maximumHeroStackInBigBlinds)
                {
                    maximumHeroStackInBigBlinds = 0;
                }

                return maximumHeroStackInBigBlinds;
            }
            set
            {
                if (maximumHeroStackInBigBlinds != value)
                {
                    // Clamped to 2..100. If the minimum is no longer at least one below the value,
                    // it is pulled to value - 1; for example, maximum 20 with minimum 30 gives
                    // minimum 19.
                    maximumHeroStackInBigBlinds = 2 > value ? 2 : 100 < value ? 100 : value;
                    RaisePropertyChanged("MaximumHeroStackInBigBlinds");

                    if (MinimumHeroStackInBigBlinds > value - 1)
                    {
                        MinimumHeroStackInBigBlinds = value - 1;
                    }
                }
            }
        }

        public string[] OpponentModelNames
        {
            get
            {
                // A new array of the names that OpponentModelManager currently holds.
                return OpponentModelManager.Instance.OpponentModelNames.ToArray();
            }
        }

        private string defaultOpponentModelName;

        public string DefaultOpponentModelName
        {
            get
            {
                if (string.IsNullOrEmpty(defaultOpponentModelName))
                {
                    // Prefers the first model whose lower-cased name contains "average", otherwise
                    // the first model. At least one model must exist, because index 0 is read.
                    var s = OpponentModelManager.Instance.OpponentModelNames.Where(n => n.ToLower().Contains("average")).FirstOrDefault();
                    defaultOpponentModelName = string.IsNullOrEmpty(s) ? OpponentModelManager.Instance.OpponentModelNames[0] : s;
                }
                return defaultOpponentModelName;
            }
            set
            {
                if (defaultOpponentModelName != value)
                {
                    defaultOpponentModelName = value;
                    RaisePropertyChanged("DefaultOpponentModel");
                }
            }
        }

        /// <summary>
        /// Call is offered unless the hero calls, Raise unless the hero raises the pot, and Check
        /// only when both are offered. Example: hero Call gives [Raise], hero RaisePot gives
        /// [Call], and any other action gives [Call, Raise, Check].
        /// </summary>
        public string[] OpponentPreviousActionNames
        {
            get
            {
                var converter = new EnumDisplayer(typeof(OpponentPreviousActionType));
                var names = new List<string>();

                if (HeroActionType.Call != HeroAction)
                {
                    names.Add(((string)converter.Convert(OpponentPreviousActionType.Call, typeof(string), null, System.Globalization.CultureInfo.CurrentCulture)).ToString());
                }

                if (HeroActionType.RaisePot != HeroAction)
                {
                    names.Add(((string)converter.Convert(OpponentPreviousActionType.Raise, typeof(string), null, System.Globalization.CultureInfo.CurrentCulture)).ToString());
                }

                if (1 < names.Count)
                {
                    names.Add(((string)converter.Convert(OpponentPreviousActionType.Check, typeof(string), null, System.Globalization.CultureInfo.CurrentCulture)).ToString());
                }

                return names.ToArray();
            }
        }

        public OpponentPreviousActionType OpponentPreviousAction
        {
            get
            {
                var converter = new EnumDisplayer(typeof(OpponentPreviousActionType));
                // Reads the backing field rather than OpponentPreviousActionName, so that
                // property's lazy default is not applied here.
                return (OpponentPreviousActionType)converter.ConvertBack(opponentPreviousActionName, typeof(OpponentPreviousActionType), null, System.Globalization.CultureInfo.CurrentCulture);
            }
        }

        private string opponentPreviousActionName;

        public string OpponentPreviousActionName
        {
            get
            {
                // Only an empty selection is replaced; a name no longer in
                // OpponentPreviousActionNames is kept.
                if (string.IsNullOrEmpty(opponentPreviousActionName))
                {
                    opponentPreviousActionName = OpponentPreviousActionNames[0];
                }
                return opponentPreviousActionName;
            }
            set
            {
                if (opponentPreviousActionName != value)
                {
                    opponentPreviousActionName = value;
                    RaisePropertyChanged("OpponentPreviousActionName");
                    RaisePropertyChanged("OpponentPreviousActionPositionNames");
                    RaisePropertyChanged("OpponentPreviousActionPositionName");
                }
            }
        }

        /// <summary>
        /// Empty when the hero action is RaisePot. Otherwise Button, SmallBlind, BigBlind,
        /// UnderTheGun and MiddlePosition are checked in that order; Button needs a maximum count
        /// of at least 5, the others more than 5, 4, 3 and 2. A position is dropped when the hero
        /// holds it or any earlier one, and Cutoff is never offered. Example: maximum 9 with the
        /// hero on UnderTheGun gives Any, Button, SmallBlind, BigBlind; a hero on the Button gives
        /// an empty list.
        /// </summary>
        public string[] OpponentPreviousActionPositionNames
        {
            get
            {
                var converter = new EnumDisplayer(typeof(PositionType));
                var names = new List<string>();

                if (HeroActionType.RaisePot == HeroAction)
                {
                    return names.ToArray();
                }

                if (5 <= MaximumPlayerCount && PositionType.Button != HeroPosition)
                {
                    names.Add(((string)converter.Convert(PositionType.Button, typeof(string), null, System.Globalization.CultureInfo.CurrentCulture)).ToString());
                }

                if (5 < MaximumPlayerCount && PositionType.Button != HeroPosition && PositionType.SmallBlind != HeroPosition)
                {
                    names.Add(((string)converter.Convert(PositionType.SmallBlind, typeof(string), null, System.Globalization.CultureInfo.CurrentCulture)).ToString());
                }

                if (4 < MaximumPlayerCount && PositionType.Button != HeroPosition && PositionType.SmallBlind != HeroPosition && PositionType.BigBlind != HeroPosition)
                {
                    names.Add(((string)converter.Convert(PositionType.BigBlind, typeof(string), null, System.Globalization.CultureInfo.CurrentCulture)).ToString());
                }

                if (3 < MaximumPlayerCount && PositionType.Button != HeroPosition && PositionType.SmallBlind != HeroPosition && PositionType.BigBlind != HeroPosition && PositionType.UnderTheGun != HeroPosition)
                {
                    names.Add(((string)converter.Convert(PositionType.UnderTheGun, typeof(string), null, System.Globalization.CultureInfo.CurrentCulture)).ToString());
                }

                if (2 < MaximumPlayerCount && PositionType.Button != HeroPosition && PositionType.SmallBlind != HeroPosition && PositionType.BigBlind != HeroPosition && PositionType.UnderTheGun != HeroPosition && PositionType.MiddlePosition != HeroPosition)
                {
                    names.Add(((string)converter.Convert(PositionType.MiddlePosition, typeof(string), null, System.Globalization.CultureInfo.CurrentCulture)).ToString());
                }

                // As with hero positions, Any is added first only when several positions qualify.
                if (1 < names.Count)
                {
                    names.Insert(0, ((string)converter.Convert(PositionType.Any, typeof(string), null, System.Globalization.CultureInfo.CurrentCulture)).ToString());
                }

                return names.ToArray();
            }
        }

        public bool OpponentPreviousActionPositionEnabled
        {
            get
            {
                // False when no position qualifies, for example with RaisePot or with the hero on
                // the Button.
                return 0 < OpponentPreviousActionPositionNames.Length;
            }
        }

        public PositionType OpponentPreviousActionPosition
        {
            get
            {
                var converter = new EnumDisplayer(typeof(PositionType));
                return (PositionType)converter.ConvertBack(OpponentPreviousActionPositionName, typeof(PositionType), null, System.Globalization.CultureInfo.CurrentCulture);
            }
        }

        private string opponentPreviousActionPositionName;

        public string OpponentPreviousActionPositionName
        {
            get
            {
                // An empty list stores an empty string, which IsNullOrEmpty still catches, so the
                // default is retried on every read until positions are offered. A name that has
                // dropped out of the list is not replaced.
                if (string.IsNullOrEmpty(opponentPreviousActionPositionName))
                {
                    if (0 < OpponentPreviousActionPositionNames.Length)
                    {
                        opponentPreviousActionPositionName = OpponentPreviousActionPositionNames[0];
                    }
                    else
                    {
                        opponentPreviousActionPositionName = "";
                    }

                }
                return opponentPreviousActionPositionName;
            }
            set
            {
                if (opponentPreviousActionPositionName != value)
                {
                    opponentPreviousActionPositionName = value;
                    RaisePropertyChanged("OpponentPreviousActionPositionName");
                }
            }
        }

        /// <summary>
        /// -1 marks the value as unset; the getter reports it as 0.
        /// </summary>
        private int minimumOpponentStackInBigBlinds = -1;

        public int MinimumOpponentStackInBigBlinds
        {
            get
            {
                if (0 > minimumOpponentStackInBigBlinds)
                {
                    minimumOpponentStackInBigBlinds = 0;
                }

                return minimumOpponentStackInBigBlinds;
            }
            set
            {
                if (minimumOpponentStackInBigBlinds != value)
                {
                    // Clamped to 1..99. As with the hero stack, the unclamped value drives the
                    // push on the maximum, which clamps again to 2..100.
                    minimumOpponentStackInBigBlinds = 1 > value ? 1 : 99 < value ? 99 : value;
                    RaisePropertyChanged("MinimumOpponentStackInBigBlinds");

                    if (MaximumOpponentStackInBigBlinds < value + 1)
                    {
                        MaximumOpponentStackInBigBlinds = value + 1;
                    }
                }
            }
        }

        private int maximumOpponentStackInBigBlinds = -1;

        public int MaximumOpponentStackInBigBlinds
        {
            get
            {
                if (0 > maximumOpponentStackInBigBlinds)
                {
                    // An unset maximum reads as 100, the top of the allowed range.
                    maximumOpponentStackInBigBlinds = 100;
                }

                return maximumOpponentStackInBigBlinds;
            }
            set
            {
                if (maximumOpponentStackInBigBlinds != value)
                {
                    // Clamped to 2..100. A minimum that is not at least one below the value is
                    // pulled down to value - 1.
                    maximumOpponentStackInBigBlinds = 2 > value ? 2 : 100 < value ? 100 : value;
                    RaisePropertyChanged("MaximumOpponentStackInBigBlinds");

                    if (MinimumOpponentStackInBigBlinds > value - 1)
                    {
                        MinimumOpponentStackInBigBlinds = value - 1;
                    }
                }
            }
        }

        #endregion // Internal Data

    }
}
