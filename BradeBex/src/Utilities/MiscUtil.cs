/*
 * Static helpers for enums, the Windows event log, string shortening and converting poker action
 * types to and from words, plus a shared dictionary of string keys exposed through
 * ATPGamesToIgnore. ToActionType parses single verbs into ActionType values, and ToString turns
 * flag values back into verbs by testing bit masks in a fixed order. Apart from that static
 * dictionary, the methods keep no state.
 */
namespace BradeBex.Utilities
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Diagnostics;
    using System.Reflection;
    using BradeBex.Interfaces.Poker;
    using BradeBex.Interfaces.Quiz;

    public class MiscUtil
    {
        #region Private Constants

        /// <summary>
        /// Log name
        /// </summary>
        private const string LOG_NAME = "BradeBex";

        /// <summary>
        /// Source name
        /// </summary>
        private const string SRC_NAME = "BradeBex";

        #endregion

        #region Public Properties

        /// <summary>
        /// Returns the one shared dictionary, not a copy, so entries added or removed by any caller
        /// affect every other caller.
        /// </summary>
        public static Dictionary<string, bool> ATPGamesToIgnore
        {
            get { return _atpGamesNamesToIgnore; }
        }

        #endregion Public Properties

        #region Public Methods
        ///////////////////////////////////////////////////////////////////////
        // Public Methods
        ///////////////////////////////////////////////////////////////////////
        public static object GetEnumValueFromName(Type enumType, string name)
        {
            // Boxed int 0 is returned when no name matches, so callers cannot tell a missing name
            // from a member whose value is 0.
            object retValue = 0;
            foreach (var value in Enum.GetValues(enumType))
            {
                // The name match is exact and case-sensitive; when two members share a value,
                // Enum.GetName reports only one of them, so for pairs like
                // TournamentStructureFlags.All and UserDefined one name cannot be found.
                if (Enum.GetName(enumType, value) == name)
                {
                    retValue = value;
                    break;
                }
            }

            return retValue;
        }

        public static string GetEnumDescription(Enum e)
        {
            // Looks up the enum field by its ToString name, so only a single defined member works;
            // a combined flags value or an undefined number has no such field, GetField returns
            // null and the next call throws.
            FieldInfo fi = e.GetType().GetField(e.ToString());

            DescriptionAttribute[] attributes =
                (DescriptionAttribute[])fi.GetCustomAttributes(
                typeof(DescriptionAttribute), false);

            if (attributes.Length > 0)
                return attributes[0].Description;

            return e.ToString();
        }

        public static void LogEvent(string message, EventLogEntryType type)
        {
            // Registers the source under the log on first use so WriteEntry has a source to write
            // under; later calls find it and skip this step.
            if (!EventLog.SourceExists(SRC_NAME))
                EventLog.CreateEventSource(SRC_NAME, LOG_NAME);

            EventLog el = new EventLog();
            el.Source = SRC_NAME;
            el.Log = LOG_NAME;
            // Every entry uses event id 1, and the log handle is closed right after each write.
            el.WriteEntry(message, type, 1);
            el.Close();
            el = null;
        }

        public static string TruncateString(string src, int length)
        {
            // Text at or under the limit is returned as is; longer text keeps length - 2
            // characters and appends three dots, e.g. "abcdefgh" with length 5 gives "abc...".
            if (src.Length <= length)
            {
                return src;
            }

            return src.Substring(0, length - 2) + "...";
        }

        public static ActionType ToActionType(string typeString)
        {
            // Compares case-insensitively against whole words, so "FOLD" maps to Fold while
            // "folds" does not; anything unmatched, including null, returns None.
            if (String.Compare("fold", typeString, true) == 0)
            {
                return ActionType.Fold;
            }
            
            if (String.Compare("check", typeString, true) == 0)
            {
                return ActionType.Check;
            }
            
            if (String.Compare("call", typeString, true) == 0)
            {
                return ActionType.Call;
            }
            
            if (String.Compare("bet", typeString, true) == 0)
            {
                return ActionType.Bet;
            }
            
            if (String.Compare("raise", typeString, true) == 0)
            {
                return ActionType.Raise;
            }

            if (String.Compare("raiseto", typeString, true) == 0)
            {
                return ActionType.RaiseTo;
            }

            if (String.Compare("push", typeString, true) == 0)
            {
                return ActionType.Push;
            }
            
            return ActionType.None;
        }

        public static string ToString(ActionType type)
        {
            string verb = "";
            // Each test requires every bit of the mask, not just one, which keeps actions that
            // share category bits apart; e.g. Call & Fold leaves only the shared PlayerBet bits,
            // so Call fails the Fold test and reaches the calls branch.
            if ((int)ActionType.Ante == ((int)ActionType.Ante & (int)type))
            {
                verb = "antes";
            }
            else if ((int)ActionType.SmallBlind == ((int)ActionType.SmallBlind & (int)type))
            {
                verb = "posts";
            }
            else if ((int)ActionType.BigBlind == ((int)ActionType.BigBlind & (int)type))
            {
                verb = "posts";
            }
            else if ((int)ActionType.Fold == ((int)ActionType.Fold & (int)type))
            {
                verb = "folds";
            }
            else if ((int)ActionType.Check == ((int)ActionType.Check & (int)type))
            {
                verb = "checks";
            }
            else if ((int)ActionType.Call == ((int)ActionType.Call & (int)type))
            {
                verb = "calls";
            }
            else if ((int)ActionType.Bet == ((int)ActionType.Bet & (int)type))
            {
                verb = "bets";
            }
            else if ((int)ActionType.RaiseTo == ((int)ActionType.RaiseTo & (int)type))
            {
                verb = "raises";
            }
            else if ((int)ActionType.Raise == ((int)ActionType.Raise & (int)type))
            {
                verb = "raises";
            }
            else if ((int)ActionType.Push == ((int)ActionType.Push & (int)type))
            {
                verb = "pushes";
            }
            else if ((int)ActionType.ReturnChips == ((int)ActionType.ReturnChips & (int)type))
            {
                verb = "returns";
            }
            else if ((int)ActionType.CollectChips == ((int)ActionType.CollectChips & (int)type))
            {
                verb = "collects";
            }

            // Types with no branch above, such as BringIn or the deal actions, yield an empty
            // string.
            return verb;
        }

        #endregion Public Methods

        #region Private Fields

        ///////////////////////////////////////////////////////////////////////
        // Private Fields
        ///////////////////////////////////////////////////////////////////////
        private static Dictionary<string, bool> _atpGamesNamesToIgnore = new Dictionary<string, bool>()
        {
            {"1094979430", true},
            {"394981182", true},
            {"1480-000005", true},
            {"1480-000009", true},
            {"1713-000018", true},
            {"1713-000045", true},
            {"2437156174", true},
            {"2437157033", true},
            {"2437186245", true},
            {"2437168300", true},
            {"2437169711", true},
            {"44674606", true},
            {"44675952", true},
            {"44823345", true},
            {"208203103", true},
            {"484290721", true},
            {"959180240", true},
            {"3864050426", true},
            {"5896310285", true},
            {"3863318669", true},
            {"1206166147", true},
            {"1206153048", true},
            {"1207971032", true},
            {"167151966", true},
            {"173122644", true},
            {"211815383", true},
            {"219861299", true},
            {"222049541", true},
            {"228895542", true},
            {"231036641", true},
            {"918664640", true},
            {"204196384", true},
            {"208203157", true},
            {"5792256708", true},
            {"5404061002", true},
            {"5924447634", true},
            {"5415145266", true},
            {"5415146919", true},
            {"5417350593", true},
            {"5417352227", true},
            {"5792197563", true},
            {"6400034210", true},
            {"6400034989", true},
            {"43716199", true},
            {"12191721284", true},
            {"3670148279", true},
            {"18043808", true},
            {"3690794490", true},
            {"4054121541", true},
        };

        #endregion Private Fields
    }
}
