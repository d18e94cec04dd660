/*
 * Models a hand range as two fractions of all starting-hand combinations: an include bound and an
 * exclude bound. The range is the hands ranked between them in HandRankingManager's current
 * ranking. Fractions convert to hand ranks and combination counts through two static tables, which
 * InitializeCaches builds lazily; the accessors that read those tables call it first.
 * ComputeHoldRange recounts the combinations in the range after known cards are removed. The
 * static GetLongDescription overloads turn a rank-by-rank grid (a bool mask, a Diffs grid, or
 * hand-equity entries keyed by hand and final-table flag) into comma-separated range text, using
 * shared run writers for pairs, suited hands and unsuited hands.
 */
namespace BradeBex.Poker.Players
{
    using System;
    using System.Collections;
    using System.Collections.Generic;
    using System.Globalization;
    using System.Text;
    using BelteLin.Infrastructure.Enums.Services.BradeBex;
    using BradeBex.Interfaces.Poker;
    using BradeBex.Utilities;

    public class HandRange : IHandRange
    {
        /// <summary>
        /// Sentinel for an include bound that has not been set. The default constructor and Clear
        /// store it, IncludeRangeHandRank maps it to rank 0, and ToString prints "Undefined" for
        /// any negative include.
        /// </summary>
        public const double UNDEFINED = -1.0;

        /// <summary>
        /// The range is the hands after the top ExcludeRange share, up to the top IncludeRange
        /// share, with both as fractions of all combinations. The property setters keep exclude no
        /// greater than include when values pass through them.
        /// </summary>
        private double _includeHandRange;
        private double _excludeHandRange;

        /// <summary>
        /// Extra bounds stored beside the range and not tied to include or exclude. In this file
        /// they feed only the Minimum/MaximumHandRangeHandRank accessors and ToString, which leaves
        /// them out while they sit at their defaults of 0 and 1.
        /// </summary>
        private double _minimumIncludeHandRange;
        private double _maximumHandRange;

        /// <summary>
        /// Static tables shared by all instances and filled once by InitializeCaches.
        /// s_rangeToHandRank maps a fraction in thousandths (slot 0 to 999) to a hand rank;
        /// s_handRankToHandCount maps a rank r to the combinations held by the top r hands.
        /// </summary>
        private static int[] s_rangeToHandRank;
        private static int[] s_handRankToHandCount;

        /// <summary>
        /// Fixed ratio of 0.75. The companion property below returns its inverse, 1/0.75 ≈ 1.333,
        /// and neither is read elsewhere in this file.
        /// </summary>
        public static double MaximumExcludeToIncludeHandRangeRatio
        {
            get { return 0.75; }
        }

        public static double MinimumIncludeToExcludeHandRangeRatio
        {
            get { return 1.0 / HandRange.MaximumExcludeToIncludeHandRangeRatio; }
        }

        /// <summary>
        /// Default constructor
        /// </summary>
        public HandRange()
        {
            // Starts undefined, with no exclusion and min/max at 0 and 1; the other constructors
            // chain here first.
            _includeHandRange = UNDEFINED;
            _excludeHandRange = 0;

            _minimumIncludeHandRange = 0;
            _maximumHandRange = 1.0;
        }

        /// <summary>
        /// Constructor
        /// </summary>
        public HandRange(double includeHandRange)
            : this()
        {
            // Writes the field directly, so the IncludeRange setter's adjustment of exclude does
            // not run; exclude is still the 0 set by the default constructor.
            _includeHandRange = includeHandRange;
        }

        /// <summary>
        /// Constructor
        /// </summary>
        public HandRange(double includeHandRange, double excludeHandRange)
            : this(includeHandRange)
        {
            // Also a direct field write: the pair is stored as given, without going through the
            // ExcludeRange setter. The rank-based overloads below convert through HandRankToRange,
            // so rank r becomes the rounded share of the top r hands. The IHandRange overload
            // copies only the two bounds, not min and max.
            _excludeHandRange = excludeHandRange;
        }

        /// <summary>
        /// Constructor
        /// </summary>
        public HandRange(int includeHandRank)
            : this(HandRankToRange(includeHandRank))
        {
        }

        /// <summary>
        /// Constructor
        /// </summary>
        public HandRange(int includeHandRank, int excludeHandRank)
            : this(HandRankToRange(includeHandRank), HandRankToRange(excludeHandRank))
        {
        }

        /// <summary>
        /// Constructor
        /// </summary>
        public HandRange(IHandRange hr)
            : this(hr.IncludeRange, hr.ExcludeRange)
        {
        }

        #region Properties

        public double IncludeRange
        {
            get { return _includeHandRange; }
            // Setting include below the current exclude drags exclude down with it. E.g. with
            // exclude 0.3, IncludeRange = 0.2 leaves both at 0.2.
            set
            {
                _includeHandRange = value;
                if (_excludeHandRange > _includeHandRange)
                {
                    _excludeHandRange = _includeHandRange;
                }
            }
        }

        public double ExcludeRange
        {
            get { return _excludeHandRange; }
            // Mirror rule: raising exclude above include lifts include to the same value. E.g.
            // with include 0.2, ExcludeRange = 0.3 leaves both at 0.3.
            set
            {
                _excludeHandRange = value;
                if (_excludeHandRange > _includeHandRange)
                {
                    _includeHandRange = _excludeHandRange;
                }
            }
        }

        public string StringValue
        {
            get
            {
                // Each bound becomes a percentage. From 0.1 up it is truncated to a whole number,
                // between 0 and 0.1 it keeps one decimal, and at 0 or below it is dropped. E.g.
                // exclude 0.05 with include 0.25 gives "5.0-25", and exclude 0 with include 0.4
                // gives "40".
                string strExclude = String.Empty;
                if (0.1 <= this.ExcludeRange)
                {
                    strExclude = String.Format("{0}", (int)(100.0 * ExcludeRange));
                }
                else if (0 < this.ExcludeRange)
                {
                    strExclude = String.Format("{0:0.0}", 100.0 * ExcludeRange);
                }

                string strInclude = String.Empty;
                if (0.1 <= this.IncludeRange)
                {
                    strInclude = String.Format("{0}", (int)(100.0 * IncludeRange));
                }
                else if (0 < this.IncludeRange)
                {
                    strInclude = String.Format("{0:0.0}", 100.0 * IncludeRange);
                }

                string value = String.Empty;
                // An empty include text, as for an undefined or zero include, gives an empty
                // string even when exclude is set. Exclude only ever appears as the left side of
                // "exclude-include".
                if (String.Empty != strInclude)
                {
                    if (String.Empty != strExclude)
                    {
                        value = strExclude + "-" + strInclude;
                    }
                    else
                    {
                        value = strInclude;
                    }
                }

                return value;
            }

            set
            {
                // Parses with en-US number rules, so '.' is the decimal point here whatever the
                // machine culture. Values are percentages and are divided by 100 before being
                // stored.
                CultureInfo culture = CultureInfo.CreateSpecificCulture("en-US");
                string[] pieces = value.Split('-');
                // Text containing '-' is read as "exclude-include", and only the first two pieces
                // are used. "-5" splits into an empty first piece that fails to parse, so only
                // include changes, to 0.05.
                if (1 < pieces.Length)
                {
                    // Exclude is applied before include, so the setter pairing settles correctly.
                    // From include 0.05, "10-25" first lifts include to 0.10 through ExcludeRange,
                    // then sets it to 0.25. A piece that fails to parse leaves its bound
                    // unchanged.
                    double exclude = this.IncludeRange;
                    if (Double.TryParse(pieces[0], NumberStyles.Any, culture, out exclude))
                    {
                        this.ExcludeRange = exclude / 100.0;
                    }

                    double include = this.IncludeRange;
                    if (Double.TryParse(pieces[1], NumberStyles.Any, culture, out include))
                    {
                        this.IncludeRange = include / 100.0;
                    }
                }
                else
                {
                    // Without a dash only include changes; an exclude larger than the new include
                    // is pulled down to it by the setter.
                    double include = this.IncludeRange;
                    if (Double.TryParse(value, NumberStyles.Any, culture, out include))
                    {
                        this.IncludeRange = include / 100.0;
                    }
                }
            }
        }

        public int IncludeRangeHandCount
        {
            get
            {
                // Reads the cumulative table at the include rank, giving the combinations held by
                // the top IncludeRangeHandRank hands. Rank 0 reads entry 0, which is 0.
                InitializeCaches();
                return s_handRankToHandCount[this.IncludeRangeHandRank];
            }
        }

        public int ExcludeRangeHandCount
        {
            get
            {
                // Same lookup for the exclude bound, giving the combinations cut from the top of
                // the range.
                InitializeCaches();
                return s_handRankToHandCount[this.ExcludeRangeHandRank];
            }
        }

        public int IncludeRangeHandRank
        {
            get
            {
                // Bounds at or below 0, including UNDEFINED, give rank 0, and bounds at or above 1
                // give DeckUtil.UNIQUE_HAND_COUNT; only fractions strictly between 0 and 1 reach
                // the table.
                if (0.0 >= IncludeRange)
                {
                    return 0;
                }
                else if (1.0 <= IncludeRange)
                {
                    return DeckUtil.UNIQUE_HAND_COUNT;
                }
                else
                {
                    InitializeCaches();

                    // The fraction is scaled to thousandths and truncated, then clamped to the
                    // last slot. E.g. include 0.25 reads slot 250, and 0.1234 reads slot 123.
                    int index = (int)(s_rangeToHandRank.Length * IncludeRange);
                    return s_rangeToHandRank[(s_rangeToHandRank.Length - 1 < index) ? (s_rangeToHandRank.Length - 1) : index];
                }
            }
        }

        public int ExcludeRangeHandRank
        {
            get
            {
                // Same mapping as IncludeRangeHandRank, applied to the exclude bound.
                if (0.0 >= ExcludeRange)
                {
                    return 0;
                }
                else if (1.0 <= ExcludeRange)
                {
                    return DeckUtil.UNIQUE_HAND_COUNT;
                }
                else
                {
                    InitializeCaches();

                    int index = (int)(s_rangeToHandRank.Length * ExcludeRange);
                    return s_rangeToHandRank[(s_rangeToHandRank.Length - 1 < index) ? (s_rangeToHandRank.Length - 1) : index];
                }
            }
        }

        public double MinimumHandRange
        {
            // Plain stored values; the setters do no clamping and do not touch include or exclude.
            get { return _minimumIncludeHandRange; }
            set { _minimumIncludeHandRange = value; }
        }

        public double MaximumHandRange
        {
            get { return _maximumHandRange; }
            set { _maximumHandRange = value; }
        }

        public int MinimumHandRangeHandRank
        {
            get
            {
                // Unlike the include and exclude ranks, there is no shortcut for 0 or 1. The
                // default minimum 0 reads slot 0 rather than returning 0.
                InitializeCaches();

                int index = (int)(s_rangeToHandRank.Length * MinimumHandRange);
                return s_rangeToHandRank[(s_rangeToHandRank.Length - 1 < index) ? (s_rangeToHandRank.Length - 1) : index];
            }
        }

        public int MaximumHandRangeHandRank
        {
            get
            {
                // The default maximum 1.0 gives index 1000, which is clamped to slot 999, the last
                // filled rank in the table.
                InitializeCaches();

                int index = (int)(s_rangeToHandRank.Length * MaximumHandRange);
                return s_rangeToHandRank[(s_rangeToHandRank.Length - 1 < index) ? (s_rangeToHandRank.Length - 1) : index];
            }
        }

        #endregion

        #region Methods

        public bool IsEqualTo(HandRange hr)
        {
            // A null argument gives false. Otherwise only the include and exclude bounds are
            // compared, each through MathUtil.ValuesAreEqual; min and max are ignored.
            if (hr == null)
            {
                return false;
            }

            return (MathUtil.ValuesAreEqual(this.IncludeRange, hr.IncludeRange) && MathUtil.ValuesAreEqual(this.ExcludeRange, hr.ExcludeRange));
        }

        public void Clear()
        {
            // Returns to the undefined state of the default constructor but keeps the min and max
            // bounds.
            _includeHandRange = UNDEFINED;
            _excludeHandRange = 0;
        }

        private static double HandCountToRange(int handCount)
        {
            // Share of all combinations rounded to three places, which matches the thousandths
            // grid that s_rangeToHandRank is indexed by.
            return Math.Round((double)handCount / DeckUtil.TOTAL_HAND_COUNT, 3);
        }

        public static double HandRankToRange(int handRank)
        {
            // Valid ranks run from 0 to the ranking's hand count. Rank 0 yields 0, and rank r
            // yields the rounded share held by the top r hands.
            HandRange.InitializeCaches();
            return HandRange.HandCountToRange(s_handRankToHandCount[handRank]);
        }

        private static void InitializeCaches()
        {
            // The hand list is fetched on every call but only read while a table is still null.
            // Nothing here resets the tables, so they keep the ranking that was current at first
            // use.
            List<string> hands = HandRankingManager.Instance.CurrentHandRanking.Hands;

            // Walks the ranking in order, keeping a running combination total and its ceiling in
            // thousandths. Each slot below that ceiling that is not yet filled gets the current
            // 0-based hand index.
            if (s_rangeToHandRank == null)
            {
                s_rangeToHandRank = new int[1000];

                int handCount = 0;
                int rangeIndex = 0;
                for (int handRank = 0; handRank < hands.Count; handRank++)
                {
                    handCount += DeckUtil.GetHandCount(hands[handRank]);
                    // E.g. if a hand lifts the ceiling from 4 to 7, slots 4, 5 and 6 receive that
                    // hand's index. Slots past the final ceiling keep the default 0, and the
                    // length check stops writes beyond slot 999.
                    int ceiling = (int)(1000.0 * handCount / DeckUtil.TOTAL_HAND_COUNT);
                    while (rangeIndex < ceiling && rangeIndex < s_rangeToHandRank.Length)
                    {
                        // Index 0 is stored as 1, so any positive fraction that reads a filled
                        // slot maps to at least one hand.
                        s_rangeToHandRank[rangeIndex] = (0 == handRank) ? 1 : handRank;
                        rangeIndex++;
                    }
                }
            }

            if (s_handRankToHandCount == null)
            {
                // One more entry than there are hands: entry r is the combinations in the top r
                // hands, so entry 0 is 0. E.g. if the first two hands hold 6 and 4 combinations,
                // entries 0 to 2 are 0, 6 and 10.
                s_handRankToHandCount = new int[hands.Count + 1];

                int handCount = 0;
                for (int handRank = 0; handRank <= hands.Count; handRank++)
                {
                    if (0 < handRank)
                    {
                        handCount += DeckUtil.GetHandCount(hands[handRank - 1]);
                    }

                    s_handRankToHandCount[handRank] = handCount;
                }
            }
        }

        /// <summary>
        /// Counts the combinations still possible for the hands between the exclude and include
        /// ranks once the cards in missingCards are out of play. The count is returned over 1225,
        /// clamped to 0..1.
        /// </summary>
        public double ComputeHoldRange(string missingCards)
        {
            // Empty and full ranges return at once without looking at the cards; an undefined
            // include of -1 lands in the 0 case.
            if (0.0 >= IncludeRange)
            {
                return 0.0;
            }

            if (1.0 <= IncludeRange)
            {
                return 1.0;
            }

            // With no removed cards the range width is returned directly. E.g. include 0.3 and
            // exclude 0.1 give 0.2.
            if (String.Empty == missingCards)
            {
                return IncludeRange - ExcludeRange;
            }

            int handCount = 0;

            // After normalizing, missingCards[0] and [1] are compared as rank characters with
            // hand[0] and hand[1] of each ranked hand. If GetHandType returns a type outside the
            // three cases, nothing is counted and the result is 0.
            missingCards = DeckUtil.NormalizeHand(missingCards);

            List<string> hands = HandRankingManager.Instance.CurrentHandRanking.Hands;
            DeckUtil.HandType missingHandType = DeckUtil.GetHandType(missingCards);
            switch (missingHandType)
            {
                // Removed pair: only missingCards[0] is compared. A ranked pair of the same rank
                // adds 1 instead of 6; a suited hand sharing that rank adds 2 instead of 4, and an
                // unsuited one 6 instead of 12.
                case DeckUtil.HandType.Pair:
                    {
                        // Ranks ExcludeRangeHandRank+1 through IncludeRangeHandRank are read at
                        // list position rank-1. This visits the same hands as the Hands property.
                        for (int handRank = ExcludeRangeHandRank + 1; handRank <= IncludeRangeHandRank; handRank++)
                        {
                            string hand = hands[handRank - 1];
                            DeckUtil.HandType handType = DeckUtil.GetHandType(hand);
                            switch (handType)
                            {
                                case DeckUtil.HandType.Pair:
                                    {
                                        handCount += (missingCards[0] == hand[0]) ? 1 : 6;
                                        break;
                                    }
                                case DeckUtil.HandType.Suited:
                                    {
                                        // E.g. with a removed pair of kings, a ranked suited KQ
                                        // adds 2 and a suited QJ adds 4.
                                        handCount += (missingCards[0] == hand[0]) || (missingCards[0] == hand[1]) ? 2 : 4;
                                        break;
                                    }
                                case DeckUtil.HandType.Unsuited:
                                    {
                                        handCount += (missingCards[0] == hand[0]) || (missingCards[0] == hand[1]) ? 6 : 12;
                                        break;
                                    }
                            }
                        }
                        break;
                    }
                // Removed suited cards: a ranked pair on either removed rank adds 3 instead of 6,
                // and a suited hand sharing any rank adds 3 instead of 4.
                case DeckUtil.HandType.Suited:
                    {
                        for (int handRank = ExcludeRangeHandRank + 1; handRank <= IncludeRangeHandRank; handRank++)
                        {
                            string hand = HandRankingManager.Instance.CurrentHandRanking.Hands[handRank - 1];
                            DeckUtil.HandType handType = DeckUtil.GetHandType(hand);
                            switch (handType)
                            {
                                case DeckUtil.HandType.Pair:
                                    {
                                        handCount += (missingCards[0] == hand[0]) || (missingCards[1] == hand[0]) ? 3 : 6;
                                        break;
                                    }
                                case DeckUtil.HandType.Suited:
                                    {
                                        handCount += (missingCards[0] == hand[0]) || (missingCards[0] == hand[1]) || (missingCards[1] == hand[0]) || (missingCards[1] == hand[1]) ? 3 : 4;
                                        break;
                                    }
                                case DeckUtil.HandType.Unsuited:
                                    {
                                        // Unsuited ranked hands are scored by their shared ranks.
                                        // With removed ranks A then K: AK adds 6, AQ adds 9
                                        // through the first branch, KQ adds 9 through the last
                                        // branch, and QJ adds 12.
                                        if (missingCards[0] == hand[0])
                                        {
                                            handCount += (missingCards[1] == hand[1]) ? 6 : 9;
                                        }
                                        else if (missingCards[0] == hand[1])
                                        {
                                            handCount += (missingCards[1] == hand[0]) ? 6 : 9;
                                        }
                                        else
                                        {
                                            handCount += (missingCards[1] == hand[0]) || (missingCards[1] == hand[1]) ? 9 : 12;
                                        }
                                        break;
                                    }
                            }
                        }
                        break;
                    }
                // Removed unsuited cards: ranked pairs follow the same 3-or-6 rule as the suited
                // case.
                case DeckUtil.HandType.Unsuited:
                    {
                        for (int handRank = ExcludeRangeHandRank + 1; handRank <= IncludeRangeHandRank; handRank++)
                        {
                            string hand = HandRankingManager.Instance.CurrentHandRanking.Hands[handRank - 1];
                            DeckUtil.HandType handType = DeckUtil.GetHandType(hand);
                            switch (handType)
                            {
                                case DeckUtil.HandType.Pair:
                                    handCount += (missingCards[0] == hand[0]) || (missingCards[1] == hand[0]) ? 3 : 6;
                                    break;
                                case DeckUtil.HandType.Suited:
                                    {
                                        // Suited ranked hands add 2 only when both removed ranks
                                        // sit in the same positions as the hand's ranks. Any other
                                        // single shared rank adds 3 (a reversed order such as
                                        // removed K,A against AK also lands here), and no shared
                                        // rank adds 4.
                                        if (missingCards[0] == hand[0])
                                        {
                                            handCount += (missingCards[1] == hand[1]) ? 2 : 3;
                                        }
                                        else if ((missingCards[0] == hand[1]) || (missingCards[1] == hand[0]) || (missingCards[1] == hand[1]))
                                        {
                                            handCount += 3;
                                        }
                                        else
                                        {
                                            handCount += 4;
                                        }
                                        break;
                                    }
                                case DeckUtil.HandType.Unsuited:
                                    {
                                        // Unsuited ranked hands follow the same pattern with 7, 9
                                        // and 12.
                                        if (missingCards[0] == hand[0])
                                        {
                                            handCount += (missingCards[1] == hand[1]) ? 7 : 9;
                                        }
                                        else if ((missingCards[0] == hand[1]) || (missingCards[1] == hand[0]) || (missingCards[1] == hand[1]))
                                        {
                                            handCount += 9;
                                        }
                                        else
                                        {
                                            handCount += 12;
                                        }
                                        break;
                                    }
                            }
                        }
                        break;
                    }
            }

            // The summed count over 1225 is clamped into 0..1. E.g. 245 combinations give 0.2.
            double holdRange = (double)handCount / 1225.0;
            if (0 > holdRange)
            {
                holdRange = 0;
            }
            else if (1 < holdRange)
            {
                holdRange = 1;
            }

            return holdRange;
        }

        public List<string> Hands
        {
            get
            {
                // Collects the hands at 0-based positions ExcludeRangeHandRank up to but not
                // including IncludeRangeHandRank, in ranking order. The list is empty when the two
                // ranks are equal.
                List<string> handList = new List<string>();

                for (int handRank = ExcludeRangeHandRank; handRank < IncludeRangeHandRank; handRank++)
                {
                    handList.Add(HandRankingManager.Instance.CurrentHandRanking.Hands[handRank]);
                }

                return handList;
            }
        }

        public string ShortDescription
        {
            get
            {
                // Percentages with at most one decimal. With no exclusion the "+" form is used,
                // e.g. include 0.25 gives "25+"; otherwise exclude 0.1 gives "10-25". Unlike
                // StringValue, values are rounded, not truncated, so 0.125 gives "12.5".
                string shortDescription = string.Empty;
                if (0.0 >= _excludeHandRange)
                {
                    shortDescription = string.Format("{0:0.#}+", 100.0 * _includeHandRange);
                }
                else
                {
                    shortDescription = string.Format("{0:0.#}-{1:0.#}", 100.0 * _excludeHandRange, 100.0 * _includeHandRange);
                }
                return shortDescription;
            }
        }

        public static string GetLongDescription(bool[,] mask, int maxLength)
        {
            // When the full text is longer than maxLength, it is cut at the first comma at or
            // after index maxLength-4 and "..." is added. This keeps whole entries, so the result
            // can run past maxLength. E.g. maxLength 20 with a comma at index 18 returns 18
            // characters plus "...", 21 in all. With no such comma, the full text is returned.
            string desc = GetLongDescription(mask);
            if (maxLength < desc.Length)
            {
                int pos = desc.IndexOf(',', maxLength - 4);
                if (0 < pos)
                {
                    return desc.Substring(0, pos) + "...";
                }
            }

            return desc;
        }

        public static string GetLongDescription(bool[,] mask)
        {
            // The mask is indexed [row, column] over DeckUtil.RANKS. The diagonal holds pairs,
            // cells with row < column hold suited hands, and cells with row > column hold unsuited
            // hands; each hand is named with the lower-index rank first.
            bool first = mask[0, 0];
            bool all = true;
            // A grid whose cells all equal mask[0,0] collapses to "All" or "None".
            foreach (bool b in mask)
            {
                if (b != first)
                {
                    all = false;
                    break;
                }
            }

            if (all)
            {
                return first ? "All" : "None";
            }

            // Pairs come first, then one group per row index. Suited cells right of the diagonal
            // and unsuited cells below it share that index's rank as their first letter, which is
            // what lets the two texts be compared.
            StringBuilder longDesc = new StringBuilder(GetPairsDescription(mask));
            for (int rowIndex = 0; rowIndex < DeckUtil.RANKS.Length; rowIndex++)
            {
                string suited = GetSuitedDescription(mask, rowIndex);
                // A row with suited entries may be written with its unsuited entries as one text;
                // a row without them gives its unsuited entries alone.
                if (0 < suited.Length)
                {
                    string unsuited = GetUnsuitedDescription(mask, rowIndex);
                    if (0 < unsuited.Length)
                    {
                        // The texts match when unsuited equals suited with every 's' removed; the
                        // length test and the walk that skips each 's' check this together. E.g.
                        // "XYs-XZs" against "XY-XZ" matches, while "XYs+" against "XZ" does not.
                        bool same = unsuited.Length == suited.Replace("s", String.Empty).Length;
                        int j = 0;
                        for (int k = 0; k < unsuited.Length; k++)
                        {
                            if (j >= suited.Length)
                            {
                                same = false;
                                break;
                            }
                            else if ('s' == suited[j])
                            {
                                j++;

                                if (j >= suited.Length)
                                {
                                    same = false;
                                    break;
                                }
                            }

                            if (unsuited[k] != suited[j])
                            {
                                same = false;
                                break;
                            }

                            j++;
                        }

                        if (same)
                        {
                            // On a match the bare unsuited text alone is written for the row;
                            // otherwise both are written, unsuited first.
                            longDesc.Append("," + unsuited);
                        }
                        else
                        {
                            longDesc.Append("," + unsuited);
                            longDesc.Append("," + suited);
                        }
                    }
                    else
                    {
                        longDesc.Append("," + suited);
                    }
                }
                else
                {
                    string unsuited = GetUnsuitedDescription(mask, rowIndex);
                    if (0 < unsuited.Length)
                    {
                        longDesc.Append("," + unsuited);
                    }
                }
            }

            return longDesc.ToString();
        }

        public static double GetPercentage(Dictionary<string, IHandEquity> handEquities, bool isFinalTable)
        {
            try
            {
                // Counts every grid cell whose entry for this flag has a positive Diff. Pairs are
                // weighted by 6, suited hands by 4 and unsuited hands by 12, over 1326. E.g. a
                // single positive pair gives 6/1326 ≈ 0.0045.
                int pairs = 0;
                int suited = 0;
                int unsuited = 0;
                for (int rowIndex = 0; rowIndex < DeckUtil.RANKS.Length; rowIndex++)
                {
                    for (int columnIndex = 0; columnIndex < DeckUtil.RANKS.Length; columnIndex++)
                    {
                        // Above the diagonal the name is RANKS[row], RANKS[column], then 's'.
                        // Elsewhere the lower-index rank comes first with no suffix, which gives
                        // pair names on the diagonal.
                        string hand = (rowIndex < columnIndex) ?
                            new string(new char[] { DeckUtil.RANKS[rowIndex], DeckUtil.RANKS[columnIndex], 's' })
                            :
                            new string(new char[] { DeckUtil.RANKS[columnIndex], DeckUtil.RANKS[rowIndex] });
                        // bool.ToString() supplies "True" or "False", so keys look like
                        // "AKs|True".
                        string key = hand + "|" + isFinalTable.ToString();
                        // A missing key throws, and the empty catch below turns any exception into
                        // a result of 0.
                        if (0 < handEquities[key].Diff)
                        {
                            if (rowIndex > columnIndex)
                            {
                                unsuited++;
                            }
                            else if (rowIndex < columnIndex)
                            {
                                suited++;
                            }
                            else
                            {
                                pairs++;
                            }
                        }
                    }
                }
                return (12 * unsuited + 4 * suited + 6 * pairs) / 1326.0;
            }
            catch
            { }

            return 0;
        }

        public static string GetLongDescription(Dictionary<string, IHandEquity> handEquities, bool isFinalTable)
        {
            StringBuilder longDesc = new StringBuilder();
            try
            {
                // The sign of every entry's Diff is compared with that of the "AA" entry for this
                // flag, whichever flag the entry's own key carries. If all agree, the result is
                // "All" when positive and "None" when zero or negative.
                int expected = Math.Sign(handEquities["AA|" + isFinalTable.ToString()].Diff);
                bool uniform = true;
                foreach (string key in handEquities.Keys)
                {
                    if (Math.Sign(handEquities[key].Diff) != expected)
                    {
                        uniform = false;
                        break;
                    }
                }

                if (uniform)
                {
                    return (0 < expected) ? "All" : "None";
                }

                // The grid walk matches the bool-mask overload, with a cell counted as set when
                // its Diff is above 0. Any exception, such as a missing key, is swallowed, and the
                // text built so far is returned, possibly empty.
                longDesc.Append(GetPairsDescription(handEquities, isFinalTable));
                for (int rowIndex = 0; rowIndex < DeckUtil.RANKS.Length; rowIndex++)
                {
                    string suited = GetSuitedDescription(handEquities, isFinalTable, rowIndex);
                    if (0 < suited.Length)
                    {
                        string unsuited = GetUnsuitedDescription(handEquities, isFinalTable, rowIndex);
                        if (0 < unsuited.Length)
                        {
                            bool same = unsuited.Length == suited.Replace("s", String.Empty).Length;
                            int j = 0;
                            for (int k = 0; k < unsuited.Length; k++)
                            {
                                if (j >= suited.Length)
                                {
                                    same = false;
                                    break;
                                }
                                else if ('s' == suited[j])
                                {
                                    j++;

                                    if (j >= suited.Length)
                                    {
                                        same = false;
                                        break;
                                    }
                                }

                                if (unsuited[k] != suited[j])
                                {
                                    same = false;
                                    break;
                                }

                                j++;
                            }

                            if (same)
                            {
                                longDesc.Append("," + unsuited);
                            }
                            else
                            {
                                longDesc.Append("," + unsuited);
                                longDesc.Append("," + suited);
                            }
                        }
                        else
                        {
                            longDesc.Append("," + suited);
                        }
                    }
                    else
                    {
                        string unsuited = GetUnsuitedDescription(handEquities, isFinalTable, rowIndex);
                        if (0 < unsuited.Length)
                        {
                            longDesc.Append("," + unsuited);
                        }
                    }
                }
            }
            catch
            { }

            return longDesc.ToString();
        }

        private static string GetPairsDescription(IDictionary<string, IHandEquity> handEquities, bool isFinalTable)
        {
            StringBuilder pairs = new StringBuilder();
            // Walks pairs from the last rank index down to 0. start holds the index where the open
            // run of set pairs began, or -1 when no run is open.
            int start = -1;
            for (int rowIndex = DeckUtil.RANKS.Length - 1; rowIndex >= 0; rowIndex--)
            {
                string key = new string(new char[] {
				    DeckUtil.RANKS[rowIndex],
				    DeckUtil.RANKS[rowIndex],
				    '|'
			    }) + isFinalTable.ToString();

                if (0 > start)
                {
                    if (0 < handEquities[key].Diff)
                    {
                        start = rowIndex;
                    }
                }
                else if (0 >= handEquities[key].Diff)
                {
                    // A cell at 0 or below closes the run. A one-pair run is written as that pair;
                    // a longer run is written from its start pair down to its lowest index, e.g.
                    // start 5 closed at index 2 gives RANKS[5] twice, "-", then RANKS[3] twice.
                    if (0 < pairs.Length)
                    {
                        pairs.Append(",");
                    }
                    if (start == rowIndex + 1)
                    {
                        pairs.Append(String.Format("{0}{0}", DeckUtil.RANKS[start]));
                    }
                    else
                    {
                        pairs.Append(String.Format("{0}{0}-{1}{1}", DeckUtil.RANKS[start], DeckUtil.RANKS[rowIndex + 1]));
                    }

                    start = -1;
                }
            }

            // A run still open at index 0 is written as its start pair plus "+". E.g. with indices
            // 0 to 2 set, RANKS[2] is written twice and then "+". A run made only of index 0 gets
            // no "+".
            if (0 <= start)
            {
                if (0 < pairs.Length)
                {
                    pairs.Append(",");
                }
                pairs.Append(String.Format("{0}{0}", DeckUtil.RANKS[start]));
                if (0 < start)
                {
                    pairs.Append("+");
                }
            }

            return pairs.ToString();
        }

        private static string GetSuitedDescription(IDictionary<string, IHandEquity> handEquities, bool isFinalTable, int rowIndex)
        {
            StringBuilder suiteds = new StringBuilder();
            // Scans columns right of rowIndex, from the last index down to rowIndex+1, with the
            // same run logic as the pair writer. Keys carry the 's' before the flag separator.
            int start = -1;
            for (int columnIndex = DeckUtil.RANKS.Length - 1; columnIndex > rowIndex; columnIndex--)
            {
                string key = new string(new char[] {
				    DeckUtil.RANKS[rowIndex],
				    DeckUtil.RANKS[columnIndex],
				    's', '|'
			    }) + isFinalTable.ToString();

                if (0 > start)
                {
                    if (0 < handEquities[key].Diff)
                    {
                        start = columnIndex;
                    }
                }
                else if (0 >= handEquities[key].Diff)
                {
                    if (0 < suiteds.Length)
                    {
                        suiteds.Append(",");
                    }

                    if (start == columnIndex + 1)
                    {
                        suiteds.Append(String.Format("{0}{1}s", DeckUtil.RANKS[rowIndex], DeckUtil.RANKS[start]));
                    }
                    else
                    {
                        suiteds.Append(String.Format("{0}{1}s-{0}{2}s",
                            DeckUtil.RANKS[rowIndex], DeckUtil.RANKS[start], DeckUtil.RANKS[columnIndex + 1]));
                    }

                    start = -1;
                }
            }

            // A run still open at the end reaches the column next to the diagonal. It gets "+"
            // only when it spans more than that one column, e.g. columns rowIndex+1 to rowIndex+3
            // give RANKS[rowIndex], RANKS[rowIndex+3], "s+".
            if (0 < start)
            {
                if (0 < suiteds.Length)
                {
                    suiteds.Append(",");
                }
                suiteds.Append(String.Format("{0}{1}s", DeckUtil.RANKS[rowIndex], DeckUtil.RANKS[start]));
                if (rowIndex < start - 1)
                {
                    suiteds.Append("+");
                }
            }

            return suiteds.ToString();
        }

        private static string GetUnsuitedDescription(IDictionary<string, IHandEquity> handEquities, bool isFinalTable, int columnIndex)
        {
            StringBuilder unsuiteds = new StringBuilder();
            // Unsuited counterpart: walks the rows below the diagonal in column columnIndex and
            // names each hand RANKS[columnIndex] followed by that row's rank. It uses the same
            // run, range and "+" rules as the suited writer.
            int start = -1;
            for (int rowIndex = DeckUtil.RANKS.Length - 1; rowIndex > columnIndex; rowIndex--)
            {
                string key = new string(new char[] {
				    DeckUtil.RANKS[columnIndex],
				    DeckUtil.RANKS[rowIndex],
				    '|'
			    }) + isFinalTable.ToString();

                if (0 > start)
                {
                    if (0 < handEquities[key].Diff)
                    {
                        start = rowIndex;
                    }
                }
                else if (0 >= handEquities[key].Diff)
                {
                    if (0 < unsuiteds.Length)
                    {
                        unsuiteds.Append(",");
                    }

                    if (start == rowIndex + 1)
                    {
                        unsuiteds.Append(String.Format("{0}{1}", DeckUtil.RANKS[columnIndex], DeckUtil.RANKS[start]));
                    }
                    else
                    {
                        unsuiteds.Append(String.Format("{0}{1}-{0}{2}",
                            DeckUtil.RANKS[columnIndex], DeckUtil.RANKS[start], DeckUtil.RANKS[rowIndex + 1]));
                    }

                    start = -1;
                }
            }

            if (0 < start)
            {
                if (0 < unsuiteds.Length)
                {
                    unsuiteds.Append(",");
                }
                unsuiteds.Append(String.Format("{0}{1}", DeckUtil.RANKS[columnIndex], DeckUtil.RANKS[start]));
                if (columnIndex < start - 1)
                {
                    unsuiteds.Append("+");
                }
            }

            return unsuiteds.ToString();
        }

        public static string GetLongDescription(Diffs[,] diffs)
        {
            // Diffs version: a cell counts only when it equals Diffs.Include. A uniform grid gives
            // "All" only when that shared value is Include, and "None" for any other shared value.
            Diffs first = diffs[0, 0];
            bool all = true;
            foreach (Diffs diff in diffs)
            {
                if (diff != first)
                {
                    all = false;
                    break;
                }
            }

            if (all)
            {
                return (Diffs.Include == first) ? "All" : "None";
            }

            // Same row grouping and suited/unsuited merge as the bool-mask overload.
            StringBuilder longDesc = new StringBuilder(GetPairsDescription(diffs));
            for (int rowIndex = 0; rowIndex < DeckUtil.RANKS.Length; rowIndex++)
            {
                string suited = GetSuitedDescription(diffs, rowIndex);
                if (0 < suited.Length)
                {
                    string unsuited = GetUnsuitedDescription(diffs, rowIndex);
                    if (0 < unsuited.Length)
                    {
                        bool same = unsuited.Length == suited.Replace("s", String.Empty).Length;
                        int j = 0;
                        for (int k = 0; k < unsuited.Length; k++)
                        {
                            if (j >= suited.Length)
                            {
                                same = false;
                                break;
                            }
                            else if ('s' == suited[j])
                            {
                                j++;

                                if (j >= suited.Length)
                                {
                                    same = false;
                                    break;
                                }
                            }

                            if (unsuited[k] != suited[j])
                            {
                                same = false;
                                break;
                            }

                            j++;
                        }

                        if (same)
                        {
                            longDesc.Append("," + unsuited);
                        }
                        else
                        {
                            longDesc.Append("," + unsuited);
                            longDesc.Append("," + suited);
                        }
                    }
                    else
                    {
                        longDesc.Append("," + suited);
                    }
                }
                else
                {
                    string unsuited = GetUnsuitedDescription(diffs, rowIndex);
                    if (0 < unsuited.Length)
                    {
                        longDesc.Append("," + unsuited);
                    }
                }
            }

            return longDesc.ToString();
        }

        private static string GetPairsDescription(bool[,] mask)
        {
            StringBuilder pairs = new StringBuilder();
            // Bool-mask pair writer: a true diagonal cell opens or continues a run. The output
            // format matches the equity-based pair writer, including the "+" rule for runs
            // reaching index 0.
            int start = -1;
            for (int rowIndex = DeckUtil.RANKS.Length - 1; rowIndex >= 0; rowIndex--)
            {
                if (0 > start)
                {
                    if (mask[rowIndex, rowIndex])
                    {
                        start = rowIndex;
                    }
                }
                else if (!mask[rowIndex, rowIndex])
                {
                    if (0 < pairs.Length)
                    {
                        pairs.Append(",");
                    }
                    if (start == rowIndex + 1)
                    {
                        pairs.Append(String.Format("{0}{0}", DeckUtil.RANKS[start]));
                    }
                    else
                    {
                        pairs.Append(String.Format("{0}{0}-{1}{1}", DeckUtil.RANKS[start], DeckUtil.RANKS[rowIndex + 1]));
                    }
                    start = -1;
                }
            }

            if (0 <= start)
            {
                if (0 < pairs.Length)
                {
                    pairs.Append(",");
                }
                pairs.Append(String.Format("{0}{0}", DeckUtil.RANKS[start]));
                if (0 < start)
                {
                    pairs.Append("+");
                }
            }

            return pairs.ToString();
        }

        private static string GetPairsDescription(Diffs[,] diffs)
        {
            StringBuilder pairs = new StringBuilder();
            // Any value other than Diffs.Include closes a run.
            int start = -1;
            for (int rowIndex = DeckUtil.RANKS.Length - 1; rowIndex >= 0; rowIndex--)
            {
                if (0 > start)
                {
                    if (Diffs.Include == diffs[rowIndex, rowIndex])
                    {
                        start = rowIndex;
                    }
                }
                else if (Diffs.Include != diffs[rowIndex, rowIndex])
                {
                    if (0 < pairs.Length)
                    {
                        pairs.Append(",");
                    }
                    if (start == rowIndex + 1)
                    {
                        pairs.Append(String.Format("{0}{0}", DeckUtil.RANKS[start]));
                    }
                    else
                    {
                        pairs.Append(String.Format("{0}{0}-{1}{1}", DeckUtil.RANKS[start], DeckUtil.RANKS[rowIndex + 1]));
                    }
                    start = -1;
                }
            }

            if (0 <= start)
            {
                if (0 < pairs.Length)
                {
                    pairs.Append(",");
                }

                pairs.Append(String.Format("{0}{0}", DeckUtil.RANKS[start]));
                if (0 < start)
                {
                    pairs.Append("+");
                }
            }

            return pairs.ToString();
        }

        private static string GetUnsuitedDescription(bool[,] mask, int columnIndex)
        {
            StringBuilder unsuiteds = new StringBuilder();
            // Reads column columnIndex below the diagonal. The "+" test columnIndex < start - 1
            // keeps a lone hand next to the diagonal (start = columnIndex+1) from getting a "+".
            int start = -1;
            for (int rowIndex = DeckUtil.RANKS.Length - 1; rowIndex > columnIndex; rowIndex--)
            {
                if (0 > start)
                {
                    if (mask[rowIndex, columnIndex])
                    {
                        start = rowIndex;
                    }
                }
                else if (!mask[rowIndex, columnIndex])
                {
                    if (0 < unsuiteds.Length)
                    {
                        unsuiteds.Append(",");
                    }
                    if (start == rowIndex + 1)
                    {
                        unsuiteds.Append(String.Format("{0}{1}", DeckUtil.RANKS[columnIndex], DeckUtil.RANKS[start]));
                    }
                    else
                    {
                        unsuiteds.Append(String.Format("{0}{1}-{0}{2}",
                            DeckUtil.RANKS[columnIndex], DeckUtil.RANKS[start], DeckUtil.RANKS[rowIndex + 1]));
                    }
                    start = -1;
                }
            }

            if (0 < start)
            {
                if (0 < unsuiteds.Length)
                {
                    unsuiteds.Append(",");
                }
                unsuiteds.Append(String.Format("{0}{1}", DeckUtil.RANKS[columnIndex], DeckUtil.RANKS[start]));
                if (columnIndex < start - 1)
                {
                    unsuiteds.Append("+");
                }
            }

            return unsuiteds.ToString();
        }

        private static string GetUnsuitedDescription(Diffs[,] diffs, int columnIndex)
        {
            StringBuilder unsuiteds = new StringBuilder();
            // Same run rules as the bool-mask unsuited writer, with Diffs.Include marking a set
            // cell.
            int start = -1;
            for (int rowIndex = DeckUtil.RANKS.Length - 1; rowIndex > columnIndex; rowIndex--)
            {
                if (0 > start)
                {
                    if (Diffs.Include == diffs[rowIndex, columnIndex])
                    {
                        start = rowIndex;
                    }
                }
                else if (Diffs.Include != diffs[rowIndex, columnIndex])
                {
                    if (0 < unsuiteds.Length)
                    {
                        unsuiteds.Append(",");
                    }
                    if (start == rowIndex + 1)
                    {
                        unsuiteds.Append(String.Format("{0}{1}", DeckUtil.RANKS[columnIndex], DeckUtil.RANKS[start]));
                    }
                    else
                    {
                        unsuiteds.Append(String.Format("{0}{1}-{0}{2}",
                            DeckUtil.RANKS[columnIndex], DeckUtil.RANKS[start], DeckUtil.RANKS[rowIndex + 1]));
                    }
                    start = -1;
                }
            }

            if (0 < start)
            {
                if (0 < unsuiteds.Length)
                {
                    unsuiteds.Append(",");
                }
                unsuiteds.Append(String.Format("{0}{1}", DeckUtil.RANKS[columnIndex], DeckUtil.RANKS[start]));
                if (columnIndex < start - 1)
                {
                    unsuiteds.Append("+");
                }
            }

            return unsuiteds.ToString();
        }

        private static string GetSuitedDescription(bool[,] mask, int rowIndex)
        {
            StringBuilder suiteds = new StringBuilder();
            // Reads row rowIndex right of the diagonal. A run broken at column c is written from
            // its start column down to c+1, e.g. start 8 closed at column 5 gives
            // RANKS[rowIndex]RANKS[8]s-RANKS[rowIndex]RANKS[6]s.
            int start = -1;
            for (int columnIndex = DeckUtil.RANKS.Length - 1; columnIndex > rowIndex; columnIndex--)
            {
                if (0 > start)
                {
                    if (mask[rowIndex, columnIndex])
                    {
                        start = columnIndex;
                    }
                }
                else if (!mask[rowIndex, columnIndex])
                {
                    if (0 < suiteds.Length)
                    {
                        suiteds.Append(",");
                    }
                    if (start == columnIndex + 1)
                    {
                        suiteds.Append(String.Format("{0}{1}s", DeckUtil.RANKS[rowIndex], DeckUtil.RANKS[start]));
                    }
                    else
                    {
                        suiteds.Append(String.Format("{0}{1}s-{0}{2}s",
                            DeckUtil.RANKS[rowIndex], DeckUtil.RANKS[start], DeckUtil.RANKS[columnIndex + 1]));
                    }
                    start = -1;
                }
            }

            if (0 < start)
            {
                if (0 < suiteds.Length)
                {
                    suiteds.Append(",");
                }
                suiteds.Append(String.Format("{0}{1}s", DeckUtil.RANKS[rowIndex], DeckUtil.RANKS[start]));
                if (rowIndex < start - 1)
                {
                    suiteds.Append("+");
                }
            }

            return suiteds.ToString();
        }

        private static string GetSuitedDescription(Diffs[,] diffs, int rowIndex)
        {
            StringBuilder suiteds = new StringBuilder();
            // Same run rules as the bool-mask suited writer, with Diffs.Include marking a set
            // cell.
            int start = -1;
            for (int columnIndex = DeckUtil.RANKS.Length - 1; columnIndex > rowIndex; columnIndex--)
            {
                if (0 > start)
                {
                    if (Diffs.Include == diffs[rowIndex, columnIndex])
                    {
                        start = columnIndex;
                    }
                }
                else if (Diffs.Include != diffs[rowIndex, columnIndex])
                {
                    if (0 < suiteds.Length)
                    {
                        suiteds.Append(",");
                    }
                    if (start == columnIndex + 1)
                    {
                        suiteds.Append(String.Format("{0}{1}s", DeckUtil.RANKS[rowIndex], DeckUtil.RANKS[start]));
                    }
                    else
                    {
                        suiteds.Append(String.Format("{0}{1}s-{0}{2}s",
                            DeckUtil.RANKS[rowIndex], DeckUtil.RANKS[start], DeckUtil.RANKS[columnIndex + 1]));
                    }
                    start = -1;
                }
            }

            if (0 < start)
            {
                if (0 < suiteds.Length)
                {
                    suiteds.Append(",");
                }
                suiteds.Append(String.Format("{0}{1}s", DeckUtil.RANKS[rowIndex], DeckUtil.RANKS[start]));
                if (rowIndex < start - 1)
                {
                    suiteds.Append("+");
                }
            }

            return suiteds.ToString();
        }

        public override string ToString()
        {
            // A negative include gives "Undefined" whatever the other bounds are. Otherwise
            // include is always listed, then exc when above 0, min when above 0 and max when below
            // 1, so defaults stay hidden.
            string value = String.Empty;

            if (0.0 > _includeHandRange)
            {
                value = "Undefined";
            }
            else if (0.0 >= _excludeHandRange)
            {
                if (0.0 >= _minimumIncludeHandRange)
                {
                    if (1.0 <= _maximumHandRange)
                    {
                        value = String.Format("inc={0}", _includeHandRange);
                    }
                    else
                    {
                        value = String.Format("inc={0}, max={1}", _includeHandRange, _maximumHandRange);
                    }
                }
                else if (1.0 <= _maximumHandRange)
                {
                    value = String.Format("inc={0}, min={1}", _includeHandRange, _minimumIncludeHandRange);
                }
                else
                {
                    value = String.Format("inc={0}, min={1}, max={2}", _includeHandRange, _minimumIncludeHandRange, _maximumHandRange);
                }
            }
            else if (0.0 >= _minimumIncludeHandRange)
            {
                if (1.0 <= _maximumHandRange)
                {
                    // E.g. include 0.3 and exclude 0.1 with max 1 give "inc=0.3, exc=0.1"; numbers
                    // follow the current culture's formatting.
                    value = String.Format("inc={0}, exc={1}", _includeHandRange, _excludeHandRange);
                }
                else
                {
                    value = String.Format("inc={0}, exc={1}, max={2}", _includeHandRange, _excludeHandRange, _maximumHandRange);
                }
            }
            else if (1.0 <= _maximumHandRange)
            {
                value = String.Format("inc={0}, exc={1}, min={2}", _includeHandRange, _excludeHandRange, _minimumIncludeHandRange);
            }
            else
            {
                value = String.Format("inc={0}, exc={1}, min={2}, max={3}", _includeHandRange, _excludeHandRange, _minimumIncludeHandRange, _maximumHandRange);
            }

            return value;
        }

        #endregion
    }
}
