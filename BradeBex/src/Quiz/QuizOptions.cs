/*
 * Holds the filter settings for a quiz session (site, tournament, table and player counts, blind
 * range, hero and opponent conditions) and converts them to and from an XML tree. ToElement groups
 * the settings under General, Hero and Opponents elements inside an Options root. FromElement
 * finds each element by name anywhere in the subtree, so it does not depend on that grouping. It
 * turns the saved text for the tournament tag, blind levels and opponent model back into objects
 * by matching against TournamentManager and OpponentModelManager. Blind levels can only be
 * resolved once a tournament tag is in place. Properties inside the region blocks notify listeners
 * through PropertyChanged; the auto-properties below them do not.
 */
using System;
using System.ComponentModel;
using System.Linq;
using System.Xml.Linq;

using BelteLin.Infrastructure.Enums.Services.Poker;

using BradeBex.Poker.Tournaments;

using BelteLin.Infrastructure.Interfaces.Services.Poker.Tournaments;

using BradeBex.Interfaces.Quiz;
using BradeBex.Interfaces.Poker;
using BradeBex.Poker.OpponentModel;

namespace BradeBex.Quiz
{
    /// <summary>
    /// The constructor sets every default through the properties. FromElement then overwrites only
    /// the settings whose element is present and parses, so loading a partial XML tree keeps the
    /// defaults, or earlier values, for everything else.
    /// </summary>
    public class QuizOptions : INotifyPropertyChanged, IQuizOptions
    {
        #region PokerNetwork
        /// <summary>
        /// The constructor replaces this cast initial value right away. Because the setter writes
        /// only when the value differs, the constructor's assignment goes through only if its site
        /// differs from this starting value.
        /// </summary>
        private PokerSiteType pokerSite = (PokerSiteType)(-99);

        public PokerSiteType PokerSite
        {
            get { return pokerSite; }
            set
            {
                // The guard means assigning the current value again raises no PropertyChanged
                // event, so listeners hear only about real changes.
                if (pokerSite != value)
                {
                    pokerSite = value;
                    RaisePropertyChanged("PokerSite");
                }
            }
        }
        #endregion

        #region TournamentTag
        private ITournamentTag tournamentTag;

        public ITournamentTag TournamentTag
        {
            get { return tournamentTag; }
            set
            {
                // On an interface type, != compares references, so a different tag object with the
                // same Name still counts as a change and raises the event.
                if (tournamentTag != value)
                {
                    tournamentTag = value;
                    RaisePropertyChanged("TournamentTag");
                }
            }
        }
        #endregion

        #region ActiveTableCount
        /// <summary>
        /// Starts at 1, the same value the constructor assigns, so that assignment raises nothing.
        /// </summary>
        private int activeTableCount = 1;

        public int ActiveTableCount
        {
            get { return activeTableCount; }
            set
            {
                if (activeTableCount != value)
                {
                    activeTableCount = value;
                    RaisePropertyChanged("ActiveTableCount");
                }
            }
        }        
        #endregion

        #region StackRoundOff
        private StackRoundOffType stackRoundOff;

        public StackRoundOffType StackRoundOff
        {
            get { return stackRoundOff; }
            set
            {
                if (stackRoundOff != value)
                {
                    stackRoundOff = value;
                    RaisePropertyChanged("StackRoundOff");
                }
            }
        }
        #endregion

        #region MinimumPlayerCount/MaximumPlayerCount
        /// <summary>
        /// Neither the setters nor FromElement check that the minimum stays at or below the
        /// maximum; the defaults give a range of 2 to 10 players.
        /// </summary>
        private int minimumPlayerCount = 2;

        public int MinimumPlayerCount
        {
            get { return minimumPlayerCount; }
            set
            {
                if (minimumPlayerCount != value)
                {
                    minimumPlayerCount = value;
                    RaisePropertyChanged("MinimumPlayerCount");
                }
            }
        }

        private int maximumPlayerCount = 10;

        public int MaximumPlayerCount
        {
            get { return maximumPlayerCount; }
            set
            {
                if (maximumPlayerCount != value)
                {
                    maximumPlayerCount = value;
                    RaisePropertyChanged("MaximumPlayerCount");
                }
            }
        }
        #endregion

        #region MinimumBlindLevel/MaximumBlindLevel
        /// <summary>
        /// Null means no lower blind level is chosen. For FromElement to restore a value, it must
        /// be a level of the selected tournament tag's blind structure, because the lookup matches
        /// by ToString text against that structure only.
        /// </summary>
        private IBlindLevel minimumBlindLevel;

        public IBlindLevel MinimumBlindLevel
        {
            get { return minimumBlindLevel; }
            set
            {
                if (minimumBlindLevel != value)
                {
                    minimumBlindLevel = value;
                    RaisePropertyChanged("MinimumBlindLevel");
                }
            }
        }

        /// <summary>
        /// Null means no upper blind level; it is restored with the same ToString match against the
        /// tag's blind structure as the minimum.
        /// </summary>
        private IBlindLevel maximumBlindLevel;

        public IBlindLevel MaximumBlindLevel
        {
            get { return maximumBlindLevel; }
            set
            {
                if (maximumBlindLevel != value)
                {
                    maximumBlindLevel = value;
                    RaisePropertyChanged("MaximumBlindLevel");
                }
            }
        }
        #endregion

        /// <summary>
        /// Unlike the region properties above, these auto-properties raise no PropertyChanged, so a
        /// listener is not told when one of them changes.
        /// </summary>
        public PositionType HeroPosition { get; set; }

        public HeroActionType HeroAction { get; set; }

        public int MinimumHeroStackInBigBlinds { get; set; }

        public int MaximumHeroStackInBigBlinds { get; set; }

        /// <summary>
        /// Saved by its Name and restored by looking up that text among the keys of
        /// OpponentModelManager's models.
        /// </summary>
        public IOpponentModel DefaultOpponentModel { get; set; }

        public PositionType OpponentPreviousActionPosition { get; set; }

        public OpponentPreviousActionType OpponentPreviousAction { get; set; }

        public int MinimumOpponentStackInBigBlinds { get; set; }

        public int MaximumOpponentStackInBigBlinds { get; set; }

        /// <summary>
        /// The percent bounds default to 0 and 100 in the constructor. FromElement takes any
        /// integer here without clamping, so a value such as 150 is stored as given.
        /// </summary>
        public int MinimumOpponentPushRangeInPercent { get; set; }

        public int MaximumOpponentPushRangeInPercent { get; set; }

        public int MinimumOpponentCallRangeInPercent { get; set; }

        public int MaximumOpponentCallRangeInPercent { get; set; }

        public int MinimumOpponentOvercallRangeInPercent { get; set; }

        public int MaximumOpponentOvercallRangeInPercent { get; set; }

        /// <summary>
        /// Assigning through the setters raises PropertyChanged for changed values, but no handler
        /// can be attached during construction, so the events reach no one.
        /// </summary>
        public QuizOptions()
        {
            PokerSite = PokerSiteType.FullTilt;
            TournamentTag = null;
            ActiveTableCount = 1;
            StackRoundOff = StackRoundOffType.None;
            MinimumPlayerCount = 2;
            MaximumPlayerCount = 10;
            MinimumBlindLevel = null;
            MaximumBlindLevel = null;
            HeroPosition = PositionType.Unknown;
            HeroAction = HeroActionType.Any;
            MinimumHeroStackInBigBlinds = 0;
            MaximumHeroStackInBigBlinds = 100;
            DefaultOpponentModel = null;
            OpponentPreviousActionPosition = PositionType.Unknown;
            OpponentPreviousAction = OpponentPreviousActionType.Any;
            MinimumOpponentStackInBigBlinds = 0;
            MaximumOpponentStackInBigBlinds = 100;
            MinimumOpponentPushRangeInPercent = 0;
            MaximumOpponentPushRangeInPercent = 100;
            MinimumOpponentCallRangeInPercent = 0;
            MaximumOpponentCallRangeInPercent = 100;
            MinimumOpponentOvercallRangeInPercent = 0;
            MaximumOpponentOvercallRangeInPercent = 100;
        }

        /// <summary>
        /// Each block looks up one element by name, parses it and assigns it only on success, so
        /// missing or malformed elements leave the current value untouched. Blind levels are read
        /// after the tournament tag and only when one is set, because they are resolved inside that
        /// tag's blind structure.
        /// </summary>
        public void FromElement(XElement element)
        {
            {
                // Descendants searches the whole subtree, so the element is found inside the
                // General group that ToElement writes. The Select is an identity step, and
                // FirstOrDefault takes the first match or null.
                var s = element.Descendants("PokerSite").Select(e => e).FirstOrDefault();
                PokerSiteType pokerSite;
                // Enum.TryParse accepts the member name that ToElement writes with ToString. A
                // numeric string also parses, and text that fits neither leaves PokerSite
                // unchanged.
                if (s != null && Enum.TryParse<PokerSiteType>(s.Value, out pokerSite))
                {
                    PokerSite = pokerSite;
                }
            }

            {
                var s = element.Descendants("TournamentTag").Select(e => e).FirstOrDefault();
                if (s != null)
                {
                    // The saved name is compared against the names in
                    // TournamentManager.TournamentTags. When no tag matches, including the empty
                    // string written for a null tag, TournamentTag becomes null and the
                    // blind-level blocks below are skipped.
                    TournamentTag = TournamentManager.TournamentTags.Where(t => t.Name == s.Value).FirstOrDefault();
                }
            }

            {
                int i = 0;
                var s = element.Descendants("ActiveTableCount").Select(e => e).FirstOrDefault();
                // For example, the text "3" sets ActiveTableCount to 3, while "three" or an empty
                // element fails TryParse and keeps the current count.
                if (s != null && int.TryParse(s.Value, out i))
                {
                    ActiveTableCount = i;
                }
            }

            {
                StackRoundOffType stackRoundOff;
                var s = element.Descendants("StackRoundOff").Select(e => e).FirstOrDefault();
                if (s != null && Enum.TryParse<StackRoundOffType>(s.Value, out stackRoundOff))
                {
                    StackRoundOff = stackRoundOff;
                }
            }

            {
                int i = 0;
                var s = element.Descendants("MinimumPlayerCount").Select(e => e).FirstOrDefault();
                if (s != null && int.TryParse(s.Value, out i))
                {
                    MinimumPlayerCount = i;
                }
            }

            {
                int i = 0;
                var s = element.Descendants("MaximumPlayerCount").Select(e => e).FirstOrDefault();
                if (s != null && int.TryParse(s.Value, out i))
                {
                    MaximumPlayerCount = i;
                }
            }

            // The tag assigned just above decides which blind structure is searched. With no tag,
            // any saved blind levels are ignored and keep their current values.
            if (TournamentTag != null)
            {
                {
                    var s = element.Descendants("MinimumBlindLevel").Select(e => e).FirstOrDefault();
                    if (s != null)
                    {
                        // The match compares each level's ToString with the saved text, the same
                        // form ToElement writes. An empty or unmatched value sets the level to
                        // null rather than leaving it as it was.
                        MinimumBlindLevel = TournamentTag.BlindStructure.BlindLevels.Where(b => b.ToString() == s.Value).FirstOrDefault();
                    }
                }

                {
                    var s = element.Descendants("MaximumBlindLevel").Select(e => e).FirstOrDefault();
                    if (s != null)
                    {
                        // Same ToString match as the minimum: an unmatched or empty saved value
                        // clears MaximumBlindLevel to null.
                        MaximumBlindLevel = TournamentTag.BlindStructure.BlindLevels.Where(b => b.ToString() == s.Value).FirstOrDefault();
                    }
                }
            }

            {
                PositionType position;
                var s = element.Descendants("HeroPosition").Select(e => e).FirstOrDefault();
                // HeroPosition is stored by its enum name, so it round-trips through ToString in
                // ToElement and TryParse here.
                if (s != null && Enum.TryParse<PositionType>(s.Value, out position))
                {
                    HeroPosition = position;
                }
            }

            {
                HeroActionType action;
                var s = element.Descendants("HeroAction").Select(e => e).FirstOrDefault();
                if (s != null && Enum.TryParse<HeroActionType>(s.Value, out action))
                {
                    HeroAction = action;
                }
            }

            {
                int i = 0;
                var s = element.Descendants("MinimumHeroStackInBigBlinds").Select(e => e).FirstOrDefault();
                if (s != null && int.TryParse(s.Value, out i))
                {
                    MinimumHeroStackInBigBlinds = i;
                }
            }

            {
                int i = 0;
                var s = element.Descendants("MaximumHeroStackInBigBlinds").Select(e => e).FirstOrDefault();
                if (s != null && int.TryParse(s.Value, out i))
                {
                    MaximumHeroStackInBigBlinds = i;
                }
            }

            {
                var s = element.Descendants("DefaultOpponentModel").Select(e => e).FirstOrDefault();
                if (s != null)
                {
                    // The saved text is the model's Name from ToElement and is compared against
                    // the keys of the manager's model collection; the first entry with an equal
                    // key supplies the model.
                    DefaultOpponentModel = OpponentModelManager.Instance.OpponentModels.Where(o => o.Key == s.Value).FirstOrDefault().Value;
                }
            }

            {
                OpponentPreviousActionType previousAction;
                var s = element.Descendants("OpponentPreviousAction").Select(e => e).FirstOrDefault();
                // An unparsable value keeps the current previous-action setting, which defaults to
                // Any.
                if (s != null && Enum.TryParse<OpponentPreviousActionType>(s.Value, out previousAction))
                {
                    OpponentPreviousAction = previousAction;
                }
            }

            {
                int i = 0;
                var s = element.Descendants("MinimumOpponentStackInBigBlinds").Select(e => e).FirstOrDefault();
                if (s != null && int.TryParse(s.Value, out i))
                {
                    MinimumOpponentStackInBigBlinds = i;
                }
            }

            {
                int i = 0;
                var s = element.Descendants("MaximumOpponentStackInBigBlinds").Select(e => e).FirstOrDefault();
                if (s != null && int.TryParse(s.Value, out i))
                {
                    MaximumOpponentStackInBigBlinds = i;
                }
            }

            {
                int i = 0;
                var s = element.Descendants("MinimumOpponentPushRangeInPercent").Select(e => e).FirstOrDefault();
                // The push, call and overcall bounds below follow the same pattern: each is set
                // independently, so a file holding only a maximum leaves the minimum at its
                // current value.
                if (s != null && int.TryParse(s.Value, out i))
                {
                    MinimumOpponentPushRangeInPercent = i;
                }
            }

            {
                int i = 0;
                var s = element.Descendants("MaximumOpponentPushRangeInPercent").Select(e => e).FirstOrDefault();
                if (s != null && int.TryParse(s.Value, out i))
                {
                    MaximumOpponentPushRangeInPercent = i;
                }
            }

            {
                int i = 0;
                var s = element.Descendants("MinimumOpponentCallRangeInPercent").Select(e => e).FirstOrDefault();
                if (s != null && int.TryParse(s.Value, out i))
                {
                    MinimumOpponentCallRangeInPercent = i;
                }
            }

            {
                int i = 0;
                var s = element.Descendants("MaximumOpponentCallRangeInPercent").Select(e => e).FirstOrDefault();
                if (s != null && int.TryParse(s.Value, out i))
                {
                    MaximumOpponentCallRangeInPercent = i;
                }
            }

            {
                int i = 0;
                var s = element.Descendants("MinimumOpponentOvercallRangeInPercent").Select(e => e).FirstOrDefault();
                if (s != null && int.TryParse(s.Value, out i))
                {
                    MinimumOpponentOvercallRangeInPercent = i;
                }
            }

            {
                int i = 0;
                var s = element.Descendants("MaximumOpponentOvercallRangeInPercent").Select(e => e).FirstOrDefault();
                if (s != null && int.TryParse(s.Value, out i))
                {
                    MaximumOpponentOvercallRangeInPercent = i;
                }
            }
        }

        public XElement ToElement()
        {
            // Null references are written as empty elements. When read back, an empty
            // TournamentTag finds no tag and gives null, and empty blind levels resolve to null.
            // Numbers and enums are written with ToString, so a MaximumHeroStackInBigBlinds of 100
            // becomes the text "100", which FromElement parses back to 100.
            XElement element = new XElement("Options",
                              new object[]
                              {
                                  new XElement("General",
                                               new object[]
                                               {   
                                                   new XElement("PokerSite", PokerSite.ToString()),
                                                   new XElement("TournamentTag", TournamentTag != null ? TournamentTag.Name : string.Empty),
                                                   new XElement("ActiveTableCount", ActiveTableCount.ToString()),
                                                   new XElement("StackRoundOff", StackRoundOff.ToString()),
                                                   new XElement("MinimumPlayerCount", MinimumPlayerCount.ToString()),
                                                   new XElement("MaximumPlayerCount", MaximumPlayerCount.ToString()),
                                                   new XElement("MinimumBlindLevel", MinimumBlindLevel != null ? MinimumBlindLevel.ToString() : string.Empty),
                                                   new XElement("MaximumBlindLevel", MaximumBlindLevel != null ? MaximumBlindLevel.ToString() : string.Empty)
                                               }),
                                  new XElement("Hero",
                                               new object[]
                                               {   
                                                   new XElement("HeroPosition", HeroPosition.ToString()),
                                                   new XElement("HeroAction", HeroAction.ToString()),
                                                   new XElement("MinimumHeroStackInBigBlinds", MinimumHeroStackInBigBlinds.ToString()),
                                                   new XElement("MaximumHeroStackInBigBlinds", MaximumHeroStackInBigBlinds.ToString()),
                                               }),
                                  new XElement("Opponents",
                                               new object[]
                                               {   
                                                   new XElement("DefaultOpponentModel", DefaultOpponentModel != null ? DefaultOpponentModel.Name : string.Empty),
                                                   new XElement("OpponentPreviousAction", OpponentPreviousAction.ToString()),
                                                   new XElement("MinimumOpponentStackInBigBlinds", MinimumOpponentStackInBigBlinds.ToString()),
                                                   new XElement("MaximumOpponentStackInBigBlinds", MaximumOpponentStackInBigBlinds.ToString()),
                                                   new XElement("MinimumOpponentPushRangeInPercent", MinimumOpponentPushRangeInPercent.ToString()),
                                                   new XElement("MaximumOpponentPushRangeInPercent", MaximumOpponentPushRangeInPercent.ToString()),
                                                   new XElement("MinimumOpponentCallRangeInPercent", MinimumOpponentCallRangeInPercent.ToString()),
                                                   new XElement("MaximumOpponentCallRangeInPercent", MaximumOpponentCallRangeInPercent.ToString()),
                                                   new XElement("MinimumOpponentOvercallRangeInPercent", MinimumOpponentOvercallRangeInPercent.ToString()),
                                                   new XElement("MaximumOpponentOvercallRangeInPercent", MaximumOpponentOvercallRangeInPercent.ToString())
                                               })
                              });

            return element;
        }
	 
	    #region INotifyPropertyChanged Implementation
        /// <summary>
        /// Raised only by the setters inside the region blocks, with the property's name as the
        /// argument.
        /// </summary>
        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// The name strings passed in must match the property names exactly, or bindings listening
        /// for that property will not update. The null check skips raising when no handler is
        /// attached.
        /// </summary>
        protected virtual void RaisePropertyChanged(string propertyName)
        {
            if (PropertyChanged != null)
            {
                PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }
        #endregion
    }
}
