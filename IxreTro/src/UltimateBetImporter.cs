/*
 * Turns one Ultimate Bet hand history into a HandDetails XML string whose body is a list of
 * DetailLine records. ProcessHand converts "\r\n" to "\n" and has PreProcessUBHand rebuild the
 * text into one array: header lines, then each street's actions one sentence per entry, each later
 * street led by its board-card line. ProcessHand then walks that array through a single else-if
 * chain that recognises seats, blinds, antes, bets, raises, calls, all-ins, shows and wins.
 * Name-keyed dictionaries record what each player has put in this street and in total, so calls
 * and raises can be written as increments. After the loop, seat 11 and stack -99 entries are
 * rewritten, a missing small blind is filled in, and XmlWriter adds the header attributes.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Text;
using System.Threading;
using System.Xml;

namespace IxreTro
{
    /// <summary>
    /// All members are static and no static field exists, so nothing carries over between calls;
    /// each ProcessHand call builds its own dictionaries.
    /// </summary>
    public class UltimateBetImporter
    {
        public static string SiteName
        { 
            get
            {
                return "Ultimate Bet";
            }
        }

        public static int SiteID
        {
            get
            {
                return 8;
            }
        }

        public static string SiteShortName
        {
            get
            {
                return "ULT";
            }
        }

        /// <summary>
        /// The same "Hand #" marker that GetGameNumber and the header branch of ProcessHand search
        /// for.
        /// </summary>
        public static string HandSplitText
        {
            get
            {
                return "Hand #";
            }
        }

        /// <summary>
        /// Ignores its argument and always returns "\n"; that only matches real line ends because
        /// ProcessHand has already turned every "\r\n" into "\n".
        /// </summary>
        private static string GetLineBreak(string TheHand)
        {
            return "\n";
        }

        /// <summary>
        /// Takes the text between "Hand #" and the next space and deletes every dash, so a number
        /// written 1-2-3 becomes 123; the header branch of ProcessHand derives GameNumber the same
        /// way, so the two agree.
        /// </summary>
        public static string GetGameNumber(string Hand, string Filename)
        {
            return CommonFunctions.GetBetween(Hand, "Hand #", " ", false).Replace("-", "");
        }

        /// <summary>
        /// Rebuilds the hand into the array ProcessHand walks: pre-flop header lines split on line
        /// breaks, a literal "Pre-flop:" entry, the pre-flop actions, then each later street's
        /// board-card line followed by that street's actions, and last the showdown or summary
        /// lines. Actions are split into sentences on ". " rather than on line breaks. The text
        /// must contain "Pre-flop:" and either "Showdown:" or " Summary:"; otherwise a Substring
        /// call throws, and the exception passes out through ProcessHand.
        /// </summary>
        private static string[] PreProcessUBHand(string Hand, string LineBreak)
        {
            // String.IndexOf(string) compares using the current culture, so every search below
            // follows en-US rules; the culture stays set on the calling thread after return.
            Thread.CurrentThread.CurrentCulture = new CultureInfo("en-US");

            string[] holeLines;
            string[] flopLines;
            string[] turnLines;
            string[] riverLines;
            string[] showdownLines;
            string[] summaryLines;

            // Everything before "Pre-flop:" is kept line by line; if the marker is missing,
            // IndexOf returns -1 and Substring throws.
            string preFlop = Hand.Substring(0, Hand.IndexOf("Pre-flop:"));
            // Each street variable holds the action of the street before the one it is named for:
            // flop gets pre-flop action, turn gets flop action, river gets turn action and
            // showDown gets river action.
            string flop = "";
            string turn = "";
            string river = "";
            string showDown = "";

            int index = 0;
            int indexEnd = 0;

            // To make parsing easier at the action line level, we'll move the flop, turn, and river
            // occurences in within the hole cards.
           
            index = Hand.IndexOf("Pre-flop:");
            // Each level cuts out the text between one marker's closing colon and the next marker.
            // When the next marker is missing, the else branch cuts up to the next "Hand #" after
            // the current position, so the last street played ends there and later variables stay
            // empty.
            indexEnd = Hand.IndexOf("Flop (board");
            if (index > 0 && indexEnd > 0)
            {
                // Adding 10 skips the 9 characters of "Pre-flop:" plus the one separator after it.
                flop = Hand.Substring(index + 10, indexEnd - index - 10);
                index = Hand.IndexOf("Flop (board");
                if (index > 0)
                {
                    // Starting 15 characters past "Flop (board" skips the colon inside "(board:"
                    // and finds the one that closes the marker, e.g. the colon after ")" in "Flop
                    // (board: Ah Kd 2c):".
                    index = Hand.IndexOf(":", index + 15);
                    indexEnd = Hand.IndexOf("Turn (board");
                    if (index > 0 && indexEnd > 0)
                    {
                        turn = Hand.Substring(index + 1, indexEnd - index - 1);
                        index = Hand.IndexOf("Turn (board");
                        if (index > 0)
                        {
                            index = Hand.IndexOf(":", index + 15);
                            indexEnd = Hand.IndexOf("River (board");
                            if (index > 0 && indexEnd > 0)
                            {
                                river = Hand.Substring(index + 1, indexEnd - index - 1);
                                index = Hand.IndexOf("River (board");
                                if (index > 0)
                                {
                                    index = Hand.IndexOf(":", index + 15);
                                    // Unlike the earlier markers, "Showdown" is searched from the
                                    // river colon onward rather than from the start of the hand.
                                    indexEnd = Hand.IndexOf("Showdown", index);
                                    if (index > 0 && indexEnd > 0)
                                    {
                                        showDown = Hand.Substring(index + 1, indexEnd - index - 1);
                                    }
                                    else if (index > 0 && indexEnd < 0)
                                    {
                                        indexEnd = Hand.IndexOf("Hand #", index);
                                        showDown = Hand.Substring(index + 1, indexEnd - index - 1);
                                    }
                                }
                            }
                            else if (index > 0 && indexEnd < 0)
                            {
                                indexEnd = Hand.IndexOf("Hand #", index);
                                river = Hand.Substring(index + 1, indexEnd - index - 1);
                            }
                        }
                    }
                    else if (index > 0 && indexEnd < 0)
                    {
                        indexEnd = Hand.IndexOf("Hand #", index);
                        turn = Hand.Substring(index + 1, indexEnd - index - 1);
                    }
                }
            }
            else if (index > 0 && indexEnd < 0)
            {
                indexEnd = Hand.IndexOf("Hand #", index);
                flop = Hand.Substring(index + 10, indexEnd - index - 10);
            }

            // RemoveEmptyEntries drops blank lines, so two line breaks in a row add no empty
            // entry.
            holeLines = preFlop.Split(new string[] {LineBreak}, StringSplitOptions.RemoveEmptyEntries);
            // Street text is flattened to one line and split into sentences on ". ". The space
            // added at the end lets the last sentence's period match as well, e.g. "A checks.\nB
            // bets $5." gives "A checks" and "B bets $5". An empty street yields the single entry
            // " ", which RemoveEmptyEntries keeps and StripSpace later reduces to an empty string.
            flopLines = (flop + " ").Replace("\n", " ").Split(new string[] {". "}, StringSplitOptions.RemoveEmptyEntries);
            turnLines = (turn + " ").Replace("\n", " ").Split(new string[] {". "}, StringSplitOptions.RemoveEmptyEntries);
            riverLines = (river + " ").Replace("\n", " ").Split(new string[] {". "}, StringSplitOptions.RemoveEmptyEntries);
            showdownLines = (showDown + " ").Replace("\n", " ").Split(new string[] {". "}, StringSplitOptions.RemoveEmptyEntries);

            // When "Showdown:" exists, the tail starts there, so the showdown lines (shows, mucks)
            // and the summary are read line by line. The river action text ended just before it,
            // so nothing is taken twice.
            if (Hand.Contains("Showdown:"))
            {
                string showdownSearchHand = Hand.Substring(Hand.IndexOf("Showdown:"));
                summaryLines = showdownSearchHand.Split(new string[] { LineBreak }, StringSplitOptions.RemoveEmptyEntries);
            }
            else
            {
                string summarySearchHand = Hand.Substring(Hand.IndexOf(" Summary:"));
                summaryLines = summarySearchHand.Split(new string[] { LineBreak }, StringSplitOptions.RemoveEmptyEntries);
            }
            
                
            // One slot for every piece plus one for the "Pre-flop:" entry; each board-card line is
            // counted under the same test used when it is written below, so counter ends exactly
            // at totalSize.
            int totalSize = holeLines.Length + flopLines.Length + turnLines.Length + riverLines.Length + showdownLines.Length + summaryLines.Length + 1;
            if (turnLines.Length > 0 && turnLines[0].Length > 1) totalSize++;                // add for flop action marker
            if (riverLines.Length > 0 && riverLines[0].Length > 1) totalSize++;              // add for turn action marker
            if (showdownLines.Length > 0 && showdownLines[0].Length > 1) totalSize++;        // add for river action marker

            string[] returnLines = new string[totalSize];
            int counter = 0;

            foreach (string linee in holeLines)
            {                
                // Header lines are trimmed and get a single pass of double-space replacement, so a
                // run of four spaces shrinks to two rather than one.
                returnLines[counter] = linee.Trim().Replace("  ", " ");
                counter++;
            }
            // No branch in ProcessHand matches this entry, so it only separates the header lines
            // from the pre-flop actions.
            returnLines[counter] = "Pre-flop:";
            counter++;

            foreach (string linee in flopLines)
            {                
                returnLines[counter] = StripSpace(linee);
                counter++;
            }
            // A street's board-card line is written only when the street's action text is more
            // than the lone space an empty street produces. It is copied from the original text,
            // up to but not including its closing colon, e.g. "Flop (board: Ah Kd 2c)", and
            // ProcessHand reads the cards from it.
            if (turnLines.Length > 0 && turnLines[0].Length > 1)
            {
                index = Hand.IndexOf("Flop (board");
                indexEnd = Hand.IndexOf(":", index + 15);
                returnLines[counter] = Hand.Substring(index, indexEnd - index);
                counter++;
            }
            
            foreach (string linee in turnLines)
            {                
                returnLines[counter] = StripSpace(linee);
                counter++;
            }
            if (riverLines.Length > 0 && riverLines[0].Length > 1)
            {
                index = Hand.IndexOf("Turn (board");
                indexEnd = Hand.IndexOf(":", index + 15);
                returnLines[counter] = Hand.Substring(index, indexEnd - index);
                counter++;
            }
            
            foreach (string linee in riverLines)
            {                
                returnLines[counter] = StripSpace(linee);
                counter++;
            }
            if (showdownLines.Length > 0 && showdownLines[0].Length > 1)
            {
                index = Hand.IndexOf("River (board");
                indexEnd = Hand.IndexOf(":", index + 15);
                returnLines[counter] = Hand.Substring(index, indexEnd - index);
                counter++;
            }
            
            foreach (string linee in showdownLines)
            {                
                returnLines[counter] = StripSpace(linee);
                counter++;
            }
            foreach (string linee in summaryLines)
            {                
                returnLines[counter] = StripSpace(linee);
                counter++;
            }

            return returnLines;
        }

        /// <summary>
        /// Collapses every run of space characters to one and trims both ends, e.g. "  A   bets  $5
        /// " becomes "A bets $5"; tabs inside the text are copied unchanged.
        /// </summary>
        private static string StripSpace(string Original)
        {
            StringBuilder newString = new StringBuilder();
            bool lastCharWasSpace = false;
            foreach (char c in Original.ToCharArray())
            {
                if (c == ' ')
                {
                    if (! lastCharWasSpace)
                    {
                        newString.Append(" ");
                        lastCharWasSpace = true;
                    }
                }
                else
                {
                    newString.Append(c.ToString());
                    lastCharWasSpace = false;
                }
            }
            return newString.ToString().Trim();
        }

        /// <summary>
        /// Returns "SKIP_HAND" when the text has no "Summary:", and "INVALID_GAME" as soon as the
        /// header names no known game. It returns "" when no big blind or game number was found or
        /// the XML cannot be written, and otherwise returns the HandDetails XML. Branches without a
        /// try block (date, folds, calls, bets, raises, all-ins, returns) let a failed parse or an
        /// unregistered player name throw out of this method.
        /// </summary>
        public static string ProcessHand(string Hand, string Filename)
        {           
            // Fixes the thread culture to en-US so decimal.Parse reads "." as the decimal point
            // and amounts are written back the same way; the culture stays set on the thread after
            // return.
            Thread.CurrentThread.CurrentCulture = new CultureInfo("en-US");

            StringBuilder result = new StringBuilder();
            HandDetails myDetails = new HandDetails();
            myDetails.SiteName = SiteName;

            // isShowDown and isSummaryLine are set but never cleared, so once "Showdown:" or
            // "Summary:" has been seen, every later line is read in that mode.
            bool isShowDown = false;
            bool isSummaryLine = false;
            bool isAddStreet2 = false;
            bool downCardsLineWritten = false;

            // seats is keyed by the shifted seat number. The three name-keyed dictionaries are
            // filled together whenever a player is registered, and the betting branches index them
            // by the name at the start of the line. A player must therefore be registered by a
            // seat line, the dead-button scan or the big-blind branch before acting.
            Dictionary<int, PlayerSeat> seats = new Dictionary<int, PlayerSeat>();
            // playerPutInThisStreet is reset at each board-card line and drives call and raise
            // increments; playerPutInTotal is never reset and also takes antes.
            Dictionary<string, decimal> playerPutInThisStreet = new Dictionary<string, decimal>();
            Dictionary<string, decimal> playerPutInTotal = new Dictionary<string, decimal>();           
            Dictionary<string, decimal> playerStacks = new Dictionary<string, decimal>();     
            List<string> deadButtonPlayers = new List<string>();

            // Done before any search, because GetLineBreak assumes only "\n" remains and
            // PreProcessUBHand splits on that.
            Hand = Hand.Replace("\r\n", "\n");                                  // handle any "\r\n"
            string lineBreak = GetLineBreak(Hand);

            // The highest street total anyone has reached on this street. It is zeroed at each
            // board-card line and raised by blinds, bets, raises and all-ins; a call closes the
            // gap between it and the caller's own street total.
            decimal maxPutInThisStreet = 0;
                                  
            // Text without a summary is returned unparsed.
            if (! Hand.Contains("Summary:"))
                return "SKIP_HAND";

            // All later matching runs on these rebuilt entries, while the dead-button check still
            // searches the original text.
            string[] handLines = PreProcessUBHand(Hand, lineBreak);

            myDetails.IsRealMoney = true;

            // The hole-card test below runs on every entry; the else-if chain after it handles at
            // most one action per entry. Its order matters where patterns overlap: button lines
            // also contain "is at seat", and dead-blind out-of-turn posts also contain "posts out
            // of turn", so those tests must come first.
            for (int i = 0; i < handLines.Length; i++)
            {
                string thisLine = handLines[i];

                // Get the Hole Cards
                if (thisLine.IndexOf(": ") > 0)
                {
                    try
                    {
                        // playerPutInTotal serves as the list of registered players, so only text
                        // before ": " naming a seated player counts as hole cards. Five characters
                        // mean two cards and eleven mean four, e.g. "Ah Kd" is written as
                        // HeroCards "AhKd". Hidden or other-length card text produces one
                        // DealingDownCards line per hand, however many such entries appear.
                        if (playerPutInTotal.ContainsKey(thisLine.Substring(0, thisLine.IndexOf(": "))))
                        {
                            string thePlayer = thisLine.Substring(0, thisLine.IndexOf(": "));
                            string cardsString = thisLine.Substring(thisLine.IndexOf(": ") + 2);
                            if (cardsString != "-- --" && cardsString != "-- -- -- --" &&
                               (cardsString.Length == 5 || cardsString.Length == 11))
                            {
                                cardsString = cardsString.Replace(" ", "");
                                result.Append("<DetailLine PlayerName=\"" + thePlayer.Replace("<", "&lt;") +
                                    "\" Action=\"HeroCards\" Cards=\"" + cardsString + "\" />\n");
                            }
                            else
                            {
                                if (!downCardsLineWritten)
                                    result.Append("<DetailLine Action=\"DealingDownCards\" />\n");
                                downCardsLineWritten = true;
                            }
                        }
                    }
                    catch { }
                }

                // The button is at seat #3.
                if (thisLine.Contains("The button is at seat"))
                {                
                    // Seat numbers are shifted up by one here and in the seat lines, so a button
                    // at 3 is stored as 4 and still points at the same player.
                    myDetails.ButtonSeat = int.Parse(CommonFunctions.GetBetween(thisLine, "The button is at seat", ".", true)) + 1;

                    // Check for a deadbutton case
                    if (Hand.Substring(Hand.IndexOf("button is at seat")).Contains("posts out of turn"))
                    {
                        // Reached when an out-of-turn post appears anywhere after the button text
                        // in the original hand. Every entry is then scanned, and each out-of-turn
                        // poster not yet registered gets a Seat line with seat 11 and stack -99.
                        // After the loop the seat becomes the first free number and the stack
                        // becomes 100 big blinds.
                        foreach (string deadPlayer in handLines)
                        {
                            if (deadPlayer.Contains("posts out of turn"))
                            {
                                string playerName = deadPlayer.Substring(0, deadPlayer.IndexOf(" posts out of turn"));
                                if (!playerPutInTotal.ContainsKey(playerName))
                                {   // Need to store dead blind posters who don't have seats.
                                    // Make them all 11, which we'll adjust later.
                                    int seatNumber = 11;
                                    decimal stack = -99;
                                    result.Append("<DetailLine PlayerName=\"" + playerName.Replace("<", "&lt;") +
                                        "\" Action=\"Seat\" SeatNumber=\"" + seatNumber + "\" StackSize=\"" +
                                        stack.ToString() + "\"/>\n");   // zero the stacksize out later
                                    PlayerSeat newSeat = new PlayerSeat();
                                    newSeat.PlayerName = playerName;
                                    newSeat.StackSize = stack;
                                    newSeat.SeatNumber = seatNumber;
                                    // Only the first such poster takes key 11 in seats; later ones
                                    // still get the name-keyed entries, and all their Seat lines
                                    // are renumbered together after the loop.
                                    if (!seats.ContainsKey(seatNumber))
                                        seats.Add(seatNumber, newSeat);
                                    playerStacks.Add(playerName, newSeat.StackSize);
                                    playerPutInThisStreet.Add(playerName, 0);
                                    playerPutInTotal.Add(playerName, 0);
                                }
                            }
                        }
                    }
                }

                // Hand #74011-4046-898, play at $1.00/$2.00 Pot Limit Hold'em shuffled up at <Table> at 11:59:59 PM Friday June 16
                else if (thisLine.Contains("Hand #") && (! thisLine.Contains("Summary")))
                {
                    try
                    {
                        // Same derivation as GetGameNumber: the text after "Hand #" up to a space,
                        // with dashes removed.
                        myDetails.GameNumber = CommonFunctions.GetBetween(thisLine, "Hand #", " ", false).Replace("-", "");
                        // The table name is the text between " at " and " (", passed through
                        // FixTableName.
                        myDetails.TableName =CommonFunctions.FixTableName( CommonFunctions.GetBetween(thisLine, " at ", " (", false));
                        // A hand with no "$" anywhere, or with a no-limit tournament header, is
                        // marked as a tournament; IsRealMoney was already set to true and is left
                        // unchanged.
                        if (!Hand.Contains("$") || Hand.Contains("No Limit tournament Hold'em")) myDetails.IsTourney = true;
                        // Tests run from most to least specific: no-limit and pot-limit Hold'em
                        // before any other Hold'em (limit), and "Omaha 8" (hi-lo) before the other
                        // Omaha forms. For Omaha, the Holdem game-type values carry only the
                        // betting structure. A header matching none of them returns "INVALID_GAME"
                        // at once, discarding everything parsed so far.
                        if ( thisLine.Contains("No Limit Hold'em") || thisLine.Contains("No Limit tournament Hold'em"))
                        {
                            myDetails.ThePokerGame = PokerGame.TexasHoldem;
                            myDetails.ThePokerGameType = PokerGameType.NLHoldem;
                        }
                        else if (thisLine.Contains("Pot Limit Hold'em"))
                        {
                            myDetails.ThePokerGame = PokerGame.TexasHoldem;
                            myDetails.ThePokerGameType = PokerGameType.PLHoldem;
                        }
                        else if (thisLine.Contains("Hold'em"))
                        {
                            myDetails.ThePokerGame = PokerGame.TexasHoldem;
                            myDetails.ThePokerGameType = PokerGameType.LIMHoldem;
                        }
                        else if (thisLine.Contains("Omaha 8"))
                        {
                            myDetails.ThePokerGame = PokerGame.OmahaHiLo;
                            myDetails.ThePokerGameType = thisLine.Contains("Pot Limit Omaha") ? PokerGameType.PLHoldem :
                                (thisLine.Contains("No Limit Omaha") ? PokerGameType.NLHoldem : PokerGameType.LIMHoldem);
                        }
                        else if (thisLine.Contains("No Limit Omaha"))
                        {
                            myDetails.ThePokerGame = PokerGame.Omaha;
                            myDetails.ThePokerGameType = PokerGameType.NLHoldem;
                        }
                        else if (thisLine.Contains("Pot Limit Omaha"))
                        {
                            myDetails.ThePokerGame = PokerGame.Omaha;
                            myDetails.ThePokerGameType = PokerGameType.PLHoldem;
                        }
                        else if (thisLine.Contains("Omaha"))
                        {
                            myDetails.ThePokerGame = PokerGame.Omaha;
                            myDetails.ThePokerGameType = PokerGameType.LIMHoldem;
                        }
                        else
                            return "INVALID_GAME";


                    }                    
                    catch
                    {
                        // The loop keeps going, but IsError makes the method return "" afterwards.
                        myDetails.IsError = true;
                    }
                }

                // Started at June 16, 2007 07:16:00 PM GMT
                else if (thisLine.StartsWith("Started at "))
                {
                    // Drops the 11 characters of "Started at "; the rest must be in the form
                    // GetStartDateFromUBString reads, and with no try here a bad date throws out
                    // of ProcessHand.
                    string handDate = thisLine.Substring(11);
                    myDetails.HandDate = GetStartDateFromUBString(handDate);
                }

                // We have reached the end of a hand - set flags for special cases
                // Showdown:
                else if (thisLine == "Showdown:")
                {
                    // Matches only an entry that is exactly "Showdown:" after StripSpace; from
                    // then on " shows " entries and entries starting with "(" and containing " has
                    // " are read as showdown cards.
                    isShowDown = true;
                }

                // Summary:
                else if (thisLine.Contains("Summary:"))
                {
                    // From here on, entries containing " wins " become Wins lines.
                    isSummaryLine = true;
                }

                // SummaryAction for wins main pot - stores total won to each player
                // <Name> wins main pot (3,240) with a pair of Nines
                else if (isSummaryLine && thisLine.Contains(" wins "))
                {
                    try
                    {
                        // Removing " the main pot" and " the side pot" leaves the amount straight
                        // after " wins ".
                        thisLine = thisLine.Replace(" the main pot", "").Replace(" the side pot", "");
                        string name = thisLine.Substring(0, thisLine.IndexOf(" wins "));

                        string winningStr = "";
                        // For "wins side pot #", reading 13 characters past " side pot #" skips
                        // the 11-character marker, a one-digit pot number and a space, e.g. "wins
                        // side pot #1 $50 with ..." yields "50".
                        if (thisLine.Contains("wins side pot #"))
                        {
                            string tmp = thisLine.Substring(thisLine.IndexOf(" side pot #") + 13);
                            winningStr = tmp.Substring(0, tmp.IndexOf(" ")).Replace("$", "").Replace(",", "");
                        }
                        else if (thisLine.IndexOf(" ", thisLine.LastIndexOf("wins ") + 5) > 0)
                            winningStr = CommonFunctions.GetBetween(thisLine, " wins ", " ", true).Replace("$", "").Replace(",", "");
                        else
                        {
                            // When no space follows the amount, it runs to the end of the entry
                            // and a trailing period is dropped.
                            winningStr = CommonFunctions.GetBetween(thisLine, " wins ", "", true).Replace("$", "").Replace(",", "");
                            if (winningStr.EndsWith("."))
                                winningStr = winningStr.Remove(winningStr.Length - 1, 1);
                        }
                        // Dollar signs and thousands commas are already removed, so "$1,240"
                        // parses as 1240; any parse failure drops this Wins line through the catch
                        // below.
                        decimal winningAmount = decimal.Parse(winningStr);

                        result.Append("<DetailLine PlayerName=\"" + name.Replace("<", "&lt;") +
                            "\" Action=\"Wins\" Amount=\"" + winningAmount.ToString() + "\"/>\n");
                    }
                    catch { }
                }

                // Either a showdown from opening: here: "opts to show"
                else if (thisLine.Contains(" opts to show "))
                {
                    // A show that can appear outside the showdown section; the cards are the rest
                    // of the entry with spaces, commas and periods removed, e.g. "Ah, Kd." becomes
                    // AhKd.
                    string name = thisLine.Substring(0, thisLine.IndexOf(" opts to show "));
                    string cardsString = CommonFunctions.GetBetween(thisLine, " opts to show ", "", true).Replace(" ", "").Replace(",", "").Replace(".", "");
                    result.Append("<DetailLine PlayerName=\"" + name.Replace("<", "&lt;") +
                        "\" Action=\"Shows\" Cards=\"" + cardsString + "\"/>\n");
                }

                // or a showdown from The Showdown: section
                else if (isShowDown && thisLine.Contains(" shows "))
                {
                    // Inside the showdown section, the cards run up to the first period after "
                    // shows " and are joined without spaces or commas.
                    string name = thisLine.Substring(0, thisLine.IndexOf(" shows "));
                    string cardsString = CommonFunctions.GetBetween(thisLine, " shows ", ".", true).Replace(" ", "").Replace(",", "");
                    result.Append("<DetailLine PlayerName=\"" + name.Replace("<", "&lt;") +
                        "\" Action=\"Shows\" Cards=\"" + cardsString + "\"/>\n");
                }
                else if (isShowDown && thisLine.Contains(" has ") && thisLine.StartsWith("("))
                {
                    // A showdown entry of the form "(<Name> has ..." is written as Mucks, with the
                    // cards read up to the next period.
                    string name = CommonFunctions.GetBetween(thisLine, "(", " has", false);
                    string cardsString = CommonFunctions.GetBetween(thisLine, " has ", ".", true).Replace(" ", "").Replace(",", "");
                    result.Append("<DetailLine PlayerName=\"" + name.Replace("<", "&lt;") +
                        "\" Action=\"Mucks\" Cards=\"" + cardsString + "\"/>\n");
                }

                // <Name> is at seat #6 with $186 (sitting out).
                else if (thisLine.Contains("is at seat"))
                {
                    try
                    {
                        string playerName = thisLine.Substring(0, thisLine.IndexOf(" is at"));
                        // Shifted by one, the same as the button seat.
                        int seatNumber = int.Parse(CommonFunctions.GetBetween(thisLine, "is at seat ", " ", false)) + 1;
                        // The stack text comes after "with ". The dollar sign and " (sitting out)"
                        // are removed and the last character, the sentence's period, is dropped,
                        // e.g. "with $186 (sitting out)." gives 186; sitting-out players are
                        // registered like the others.
                        string stackStr = CommonFunctions.GetBetween(thisLine, "with ", "", true).Replace("$", "").Replace(" (sitting out)", "");
                        stackStr = stackStr.Remove(stackStr.Length - 1, 1);
                        decimal stack = decimal.Parse(stackStr);

                        // The Seat line is appended before the dictionaries are filled. A repeated
                        // seat number or name makes an Add throw, and the catch leaves the earlier
                        // entries for that player as they were.
                        result.Append("<DetailLine PlayerName=\"" + playerName.Replace("<", "&lt;") +
                            "\" Action=\"Seat\" SeatNumber=\"" + seatNumber.ToString() +
                            "\" StackSize=\"" + stack.ToString() + "\"/>\n");
                        PlayerSeat newSeat = new PlayerSeat();
                        newSeat.PlayerName = playerName;
                        newSeat.StackSize = stack;
                        newSeat.SeatNumber = seatNumber;
                        seats.Add(seatNumber, newSeat);
                        playerStacks.Add(playerName, newSeat.StackSize);
                        playerPutInThisStreet.Add(playerName, 0);
                        playerPutInTotal.Add(playerName, 0);
                    }
                    catch { }
                }

                // NewStreetAction for Flop
                else if (thisLine.StartsWith("Flop (board"))
                {
                    // A new street resets the street maximum and every street total;
                    // playerPutInTotal keeps accumulating.
                    maxPutInThisStreet = 0;
                    isAddStreet2 = true;
                    ZeroOutPlayerPutIn(playerPutInThisStreet);

                    // The cards lie between ": " and ")" with spaces removed, e.g. "Flop (board:
                    // Ah Kd 2c)" gives AhKd2c.
                    string theString = CommonFunctions.GetBetween(thisLine, ": ", ")", true).Replace(" ", "");
                    result.Append("<DetailLine Action=\"DealingFlop\" Cards=\"" + theString + "\" />\n");
                }

                // NewStreetAction for Turn
                else if (thisLine.StartsWith("Turn (board"))
                {
                    maxPutInThisStreet = 0;
                    ZeroOutPlayerPutIn(playerPutInThisStreet);

                    // The new card sits at a fixed position: "Turn (board: " is 13 characters and
                    // the three flop cards with their spaces take 9 more, so characters 22 and 23
                    // hold it, e.g. "Turn (board: Ah Kd 2c 5s)" gives 5s.
                    string theString = thisLine.Substring(22, 2);
                    result.Append("<DetailLine Action=\"DealingTurn\" Cards=\"" + theString + "\" />\n");
                }

                // NewStreetAction for River
                else if (thisLine.StartsWith("River (board"))
                {
                    maxPutInThisStreet = 0;
                    ZeroOutPlayerPutIn(playerPutInThisStreet);

                    // Same layout with one more card: 14 + 12 = 26, e.g. "River (board: Ah Kd 2c
                    // 5s 9h)" gives 9h.
                    string theString = thisLine.Substring(26, 2);
                    result.Append("<DetailLine Action=\"DealingRiver\" Cards=\"" + theString + "\" />\n");
                }

                else if (thisLine.Trim().EndsWith(" folds") || thisLine.EndsWith(" folds."))
                {
                    // Accepts the entry with or without a trailing period; the name is everything
                    // before " folds".
                    string name = thisLine.Substring(0, thisLine.IndexOf(" folds"));
                    result.Append("<DetailLine PlayerName=\"" + name.Replace("<", "&lt;") +
                        "\" Action=\"Folds\" />\n");
                }

                // ... calls $72 - call (and called an amount put in the pot, added to the agressive total)
                else if (thisLine.EndsWith(" calls") || thisLine.EndsWith(" calls."))
                {
                    string name = thisLine.Substring(0, thisLine.IndexOf(" calls"));
                    // Call entries carry no amount, so it is derived as the street maximum minus
                    // what the caller already has in, e.g. a maximum of 6 with the caller at 2
                    // gives Calls 4. An unregistered name throws KeyNotFoundException, which
                    // nothing here catches.
                    decimal toCall = maxPutInThisStreet - playerPutInThisStreet[name];

                    playerPutInThisStreet[name] += toCall;
                    playerPutInTotal[name] += toCall;
                    result.Append("<DetailLine PlayerName=\"" + name.Replace("<", "&lt;") +
                        "\" Action=\"Calls\" Amount=\"" + toCall.ToString() + "\"/>\n");
                }

                // <Name> checks
                else if (thisLine.EndsWith(" checks") || thisLine.EndsWith(" checks."))
                {
                    string name = thisLine.Substring(0, thisLine.IndexOf(" checks"));
                    result.Append("<DetailLine PlayerName=\"" + name.Replace("<", "&lt;") +
                        "\" Action=\"Checks\"/>\n");
                }

                // Raise to - raise (and added the amount raised to the total put in the pot, and the agressive total)
                // <Name> raises to $21 (but is all-in for additional $7.25).
                else if (thisLine.Contains(" raises to $") || thisLine.Contains(" raises to "))
                {
                    // Entries without a dollar sign get one inserted after "raises to ", so the
                    // single marker " raises to $" finds both forms; the figure after it is the
                    // player's new street total.
                    if (!thisLine.Contains(" raises to $"))
                        thisLine = thisLine.Replace(" raises to ", " raises to $");
                    string name = thisLine.Substring(0, thisLine.IndexOf(" raises to $"));
                    // The written amount is the increase, not the total, e.g. a player who posted
                    // a 2 big blind and "raises to $6" adds 4.
                    decimal amountRaised = decimal.Parse(CommonFunctions.GetBetween(thisLine, " raises to $", "", false).Replace("$", "")) - playerPutInThisStreet[name];

                    playerPutInThisStreet[name] += amountRaised;
                    playerPutInTotal[name] += amountRaised;
                    result.Append("<DetailLine PlayerName=\"" + name.Replace("<", "&lt;") +
                        "\" Action=\"Raises\" Amount=\"" + amountRaised.ToString() + "\"/>\n");
                    // Only blinds, bets, raises and all-ins can lift the street maximum; a call
                    // only reaches it.
                    if (playerPutInThisStreet[name] > maxPutInThisStreet)
                        maxPutInThisStreet = playerPutInThisStreet[name];
                }

                else if (thisLine.Contains(" re-raises to $") || thisLine.Contains(" re-raises to "))
                {
                    // Handled separately because " re-raises to " does not contain " raises to "
                    // (a hyphen, not a space, precedes "raises"); the arithmetic is the same and
                    // the output is also a Raises line.
                    if (!thisLine.Contains(" re-raises to $"))
                        thisLine = thisLine.Replace(" re-raises to ", " re-raises to $");
                    string name = thisLine.Substring(0, thisLine.IndexOf(" re-raises to $"));
                    decimal amountRaised = decimal.Parse(CommonFunctions.GetBetween(thisLine, " re-raises to $", "", false).Replace("$", "")) - playerPutInThisStreet[name];

                    playerPutInThisStreet[name] += amountRaised;
                    playerPutInTotal[name] += amountRaised;
                    result.Append("<DetailLine PlayerName=\"" + name.Replace("<", "&lt;") +
                        "\" Action=\"Raises\" Amount=\"" + amountRaised.ToString() + "\"/>\n");
                    if (playerPutInThisStreet[name] > maxPutInThisStreet)
                        maxPutInThisStreet = playerPutInThisStreet[name];
                }

                // <Name> bets $180 - bet (and added the amount bet to the total put in the pot, and the agressive total)
                else if (thisLine.Contains(" bets $") || thisLine.Contains(" bets "))
                {
                    // " bets $" contains " bets ", so the second test covers both; a bet is taken
                    // as the whole amount, with nothing already in subtracted.
                    string name = thisLine.Substring(0, thisLine.IndexOf(" bets "));
                    decimal amountBet = decimal.Parse(CommonFunctions.GetBetween(thisLine, " bets ", "", false).Replace("$", ""));

                    playerPutInThisStreet[name] += amountBet;
                    playerPutInTotal[name] += amountBet;
                    result.Append("<DetailLine PlayerName=\"" + name.Replace("<", "&lt;") +
                        "\" Action=\"Bets\" Amount=\"" + amountBet.ToString() + "\"/>\n");
                    if (playerPutInThisStreet[name] > maxPutInThisStreet)
                        maxPutInThisStreet = playerPutInThisStreet[name];
                }

                // goes all-in for a check, call, raise, or bet.
                else if (thisLine.Contains(" goes all-in for "))
                {
                    string name = thisLine.Substring(0, thisLine.IndexOf(" goes all-in for "));
                    // The all-in figure is treated as the player's new street total, so the
                    // increment is that figure minus what the player already has in.
                    decimal amountGoingInForAllIn = decimal.Parse(CommonFunctions.GetBetween(thisLine, " goes all-in for ", "", true).Replace("$", "")) - playerPutInThisStreet[name];

                    // The hand history doesn't say whether a player goes all-in for 
                    // a call, bet, or a raise.  To handle check-raise all-in's we can
                    // look at the maximum put into the pot this round.  If it 
                    // exceeds the amount that this player putting in then we can tell
                    // that the player's action is a "call" which includes raise and
                    // bet situations.  If nobody's put anything into the pot, then
                    // the player is making a bet.

                    decimal maxValueInDict = 0;
                    // The highest current street total decides the label. If nothing is in yet it
                    // is Bets; if the highest total is at or above the player's new total it is
                    // Calls; otherwise it is Raises. E.g. with 10 highest and 2 already in,
                    // "all-in for 8" adds 6 and is Calls 6, while "all-in for 14" adds 12 and is
                    // Raises 12.
                    foreach (KeyValuePair<string, decimal> thePayer in playerPutInThisStreet)
                    {
                        if (thePayer.Value > maxValueInDict)
                            maxValueInDict = thePayer.Value;
                    }
                    if (maxValueInDict == 0)  // This is a bet
                    {
                        result.Append("<DetailLine PlayerName=\"" + name.Replace("<", "&lt;") +
                            "\" Action=\"Bets\" Amount=\"" + amountGoingInForAllIn.ToString() + "\"/>\n");
                    }
                    else if (maxValueInDict >= amountGoingInForAllIn + playerPutInThisStreet[name])     // Not a total bet, so the player is calling all-in
                    {
                        result.Append("<DetailLine PlayerName=\"" + name.Replace("<", "&lt;") +
                            "\" Action=\"Calls\" Amount=\"" + amountGoingInForAllIn.ToString() + "\"/>\n");
                    }
                    else
                    {                        
                        result.Append("<DetailLine PlayerName=\"" + name.Replace("<", "&lt;") +
                            "\" Action=\"Raises\" Amount=\"" + amountGoingInForAllIn.ToString() + "\"/>\n");
                    }

                    // Whatever the label, the increment goes into both totals and can lift the
                    // street maximum.
                    playerPutInThisStreet[name] += amountGoingInForAllIn;
                    playerPutInTotal[name] += amountGoingInForAllIn;                    
                    if (playerPutInThisStreet[name] > maxPutInThisStreet)
                        maxPutInThisStreet = playerPutInThisStreet[name];
                }

                // <Name> is returned (2,985 uncalled) - uncollected bet (and subtracted from his agressive stack because
                // it wasn't really an agressive action)
                else if (thisLine.Contains(" is returned "))
                {
                    // Only a Returned line is written; the returned amount stays counted in both
                    // dictionaries. Dollar signs, thousands commas and " (uncalled)" are stripped
                    // before parsing.
                    string name = thisLine.Substring(0, thisLine.IndexOf(" is returned"));
                    decimal amountReturned = decimal.Parse(CommonFunctions.GetBetween(thisLine, " is returned ", "", true).Replace("$", "").Replace(",", "").Replace(" (uncalled)", ""));
                    result.Append("<DetailLine PlayerName=\"" + name.Replace("<", "&lt;") +
                        "\" Action=\"Returned\" Amount=\"" + amountReturned.ToString() + "\"/>\n");
                }

                // ... posts out of turn 2.00 (dead blind) to the pot.
                // <Name> posts out of turn 10 (dead blind) to the pot.
                else if (thisLine.Contains("posts out of turn") && thisLine.Contains("dead blind)"))
                {
                    try
                    {
                        string playerName = thisLine.Substring(0, thisLine.IndexOf(" posts out of turn"));
                        // The text between "of turn for " and "(" is the full post, including any
                        // dead part.
                        string amountStr = CommonFunctions.GetBetween(thisLine, "of turn for ", "(", true).Replace("$", "");
                        if (amountStr.EndsWith("."))
                            amountStr = amountStr.Remove(amountStr.Length - 1, 1);
                        decimal amount = decimal.Parse(amountStr);
                        decimal deadBalance = 0;
                        // Handles the form that gives the dead part as an amount, e.g. "posts out
                        // of turn for $1.50 ($0.50 dead blind)". The bracketed 0.50 becomes the
                        // small blind and the 1.00 remainder the big blind, unless the post equals
                        // the poster's whole recorded stack.
                        if (thisLine.Contains(" dead blind)"))
                        {
                            amountStr = CommonFunctions.GetBetween(thisLine, "(", " dead", true).Replace("$", "");
                            deadBalance = decimal.Parse(amountStr);
                            if (amount != playerStacks[playerName])
                            {
                                myDetails.SmallBlindAmount = deadBalance;
                                myDetails.BigBlindAmount = amount - deadBalance;                                
                                UpdateNegativeStack(myDetails.BigBlindAmount, seats);
                            }
                        }
                        else if (thisLine.Contains("(dead blind)"))
                        {
                            // In the "(dead blind)" form, the dead amount is the text between
                            // "turn for " and " (", which for an entry like "for $0.50 (dead
                            // blind)" is the posted amount itself.
                            amountStr = CommonFunctions.GetBetween(thisLine, "turn for ", " (", true).Replace("$", "");
                            deadBalance = decimal.Parse(amountStr);
                            if (amount != playerStacks[playerName])
                            {
                                myDetails.SmallBlindAmount = deadBalance;
                                // When the post and the dead amount are equal, the post is
                                // tripled, e.g. 0.50 becomes 1.50. The live money added below is
                                // then 1.00, PostedBB shows 1.50, and the big blind is left unset.
                                if (amount == deadBalance)
                                {
                                    amount *= 3;                                    
                                }
                                else
                                {
                                    myDetails.BigBlindAmount = amount - deadBalance;
                                    UpdateNegativeStack(myDetails.BigBlindAmount, seats);
                                }
                            }
                        }
                        else
                        {
                            deadBalance = 0;
                        }

                        // Only the live part, amount minus deadBalance, goes into the street and
                        // total figures that later calls are measured against; the PostedBB line
                        // carries the full amount.
                        playerPutInThisStreet[playerName] += amount - deadBalance;
                        playerPutInTotal[playerName] += amount - deadBalance;
                        deadButtonPlayers.Add(playerName);
                        result.Append("<DetailLine PlayerName=\"" + playerName.Replace("<", "&lt;") +
                            "\" Action=\"PostedBB\" Amount=\"" + amount.ToString() + "\"/>\n");
                        if (playerPutInThisStreet[playerName] > maxPutInThisStreet)
                            maxPutInThisStreet = playerPutInThisStreet[playerName];                        
                    }
                    catch { }
                }

                // posts out of turn 5.00 to the pot.
                // <Name> posts out of turn 20 to the pot.
                else if (thisLine.Contains("posts out of turn"))
                {
                    try
                    {
                        string playerName = thisLine.Substring(0, thisLine.IndexOf(" posts out of turn"));
                        // The amount is everything after "posts out of turn for ", with a trailing
                        // period dropped; unless it equals the poster's whole stack, it sets the
                        // big blind and gives any -99 stacks 100 big blinds.
                        string amountStr = CommonFunctions.GetBetween(thisLine, "posts out of turn for ", "", true).Replace("$", "");
                        if (amountStr.EndsWith("."))
                            amountStr = amountStr.Remove(amountStr.Length - 1, 1);
                        decimal amount = decimal.Parse(amountStr);
                        if (amount != playerStacks[playerName])
                        {
                            myDetails.BigBlindAmount = amount;                            
                            UpdateNegativeStack(myDetails.BigBlindAmount, seats);
                        }
                        // With no dead part, the whole post counts as live money for this street.
                        playerPutInThisStreet[playerName] += amount;
                        playerPutInTotal[playerName] += amount;
                        result.Append("<DetailLine PlayerName=\"" + playerName.Replace("<", "&lt;") +
                            "\" Action=\"PostedBB\" Amount=\"" + amount.ToString() + "\"/>\n");
                        if (playerPutInThisStreet[playerName] > maxPutInThisStreet)
                            maxPutInThisStreet = playerPutInThisStreet[playerName];
                    }
                    catch { }
                }

                // ... posts ante 0.25 to the pot.
                else if (thisLine.Contains("posts ante "))
                {
                    try
                    {
                        string playerName = thisLine.Substring(0, thisLine.IndexOf(" posts ante "));
                        // The amount is read from between the first "(" and ")".
                        string amountStr = CommonFunctions.GetBetween(thisLine, "(", ")", true).Replace("$", "");
                        if (amountStr.EndsWith("."))
                            amountStr = amountStr.Remove(amountStr.Length - 1, 1);
                        decimal amount = decimal.Parse(amountStr);
                        if (amount > myDetails.Ante)
                            myDetails.Ante = amount;
                        // Antes count only toward playerPutInTotal, so they never change what a
                        // later call or raise adds on this street; Ante keeps the largest single
                        // ante seen.
                        playerPutInTotal[playerName] += amount;
                        result.Append("<DetailLine PlayerName=\"" + playerName.Replace("<", "&lt;") +
                            "\" Action=\"PostedAnte\" Amount=\"" + amount.ToString() + "\"/>\n");
                    }
                    catch { }
                }

                // ... posts the small blind of 0.50 to the pot.
                else if (thisLine.Contains("posts the small blind "))
                {
                    try
                    {
                        string playerName = thisLine.Substring(0, thisLine.IndexOf(" posts the small blind "));
                        string amountStr = CommonFunctions.GetBetween(thisLine, " blind of", "", true).Replace("$", "");
                        if (amountStr.EndsWith("."))
                            amountStr = amountStr.Remove(amountStr.Length - 1, 1);
                        decimal amount = decimal.Parse(amountStr);
                        // A small blind equal to the poster's whole stack is still posted, but it
                        // is not taken as the blind size.
                        if (amount != playerStacks[playerName])
                            myDetails.SmallBlindAmount = amount;
                        playerPutInThisStreet[playerName] += amount;
                        playerPutInTotal[playerName] += amount;
                        result.Append("<DetailLine PlayerName=\"" + playerName.Replace("<", "&lt;") +
                            "\" Action=\"PostedSB\" Amount=\"" + amount.ToString() + "\"/>\n");
                        if (playerPutInThisStreet[playerName] > maxPutInThisStreet)
                            maxPutInThisStreet = playerPutInThisStreet[playerName];
                    }
                    catch { }
                }

                // ... posts the big blind of 1.00 to the pot.
                else if (thisLine.Contains("posts the big blind "))
                {
                    try
                    {
                        string playerName = thisLine.Substring(0, thisLine.IndexOf(" posts the big blind "));
                        string amountStr = CommonFunctions.GetBetween(thisLine, " blind of", "", true).Replace("$", "");
                        if (amountStr.EndsWith("."))
                            amountStr = amountStr.Remove(amountStr.Length - 1, 1);
                        // An all-in note after the amount is removed so that decimal.Parse sees
                        // only the number.
                        if (amountStr.Contains(", goes all-in"))
                            amountStr = amountStr.Replace(", goes all-in", "");

                        decimal amount = decimal.Parse(amountStr);

                        // A big-blind poster with no registered seat is registered at seat 11 with
                        // a stack of 100 times the post, e.g. a 2 post gives 200. If key 11 is
                        // already in seats, Add throws and the inner catch skips the rest of that
                        // registration.
                        if (!playerPutInTotal.ContainsKey(playerName))
                        {
                            try
                            {
                                int seatNumber = 11;
                                decimal stack = amount * 100;
                                result.Append("<DetailLine PlayerName=\"" + playerName + "\" Action=\"Seat\" SeatNumber=\"" + seatNumber + "\" StackSize=\"" + stack.ToString() + "\"/>\n");
                                PlayerSeat newSeat = new PlayerSeat();
                                newSeat.PlayerName = playerName;
                                newSeat.StackSize = stack;
                                newSeat.SeatNumber = 11;
                                seats.Add(newSeat.SeatNumber, newSeat);
                                playerStacks.Add(playerName, newSeat.StackSize);
                                playerPutInThisStreet.Add(playerName, 0);
                                playerPutInTotal.Add(playerName, 0);
                            }
                            catch { }
                        }
                        // A post other than the whole stack sets the big blind and gives any -99
                        // stacks 100 big blinds. An all-in post instead sets the big blind to
                        // twice the small blind read so far, e.g. 0.50 gives 1.00, or 0 if no
                        // small blind was read yet.
                        if (amount != playerStacks[playerName])
                        {
                            myDetails.BigBlindAmount = amount;
                            UpdateNegativeStack(myDetails.BigBlindAmount, seats);
                        }
                        else
                            myDetails.BigBlindAmount = myDetails.SmallBlindAmount * 2;
                        playerPutInThisStreet[playerName] += amount;
                        playerPutInTotal[playerName] += amount;
                        result.Append("<DetailLine PlayerName=\"" + playerName.Replace("<", "&lt;") +
                            "\" Action=\"PostedBB\" Amount=\"" + amount.ToString() + "\"/>\n");
                        if (playerPutInThisStreet[playerName] > maxPutInThisStreet)
                            maxPutInThisStreet = playerPutInThisStreet[playerName];
                    }
                    catch { }
                }
            }

            // Fix for the dead button
            if (seats.ContainsKey(11))
            {
                // Seat 11 is renumbered in the written text to the lowest number from 1 to 9 that
                // is not in seats, or to 10 if all of those are taken; every seat-11 line gets the
                // same number.
                int openSeat = 10;
                for (int j = 1; j < 10; j++)
                {
                    if (!seats.ContainsKey(j))
                    {
                        openSeat = j;
                        break;
                    }
                }
                result = result.Replace("SeatNumber=\"11\"", "SeatNumber=\"" + openSeat.ToString() + "\"");
            }

            // make sure we got what we needed
            if (myDetails.BigBlindAmount == 0 || myDetails.GameNumber == "")
                myDetails.IsError = true;

            // The checks just above mark a hand with no big blind or no game number as an error. A
            // missing small blind becomes half the big blind, except that 0.125 (half of 0.25) is
            // set to 0.10.
            if (myDetails.SmallBlindAmount == 0)
            {
                myDetails.SmallBlindAmount = myDetails.BigBlindAmount / 2;
                if (myDetails.SmallBlindAmount == 0.125M)
                    myDetails.SmallBlindAmount = 0.1M;
            }

            // Seat lines written with -99 by the dead-button scan are rewritten to 100 big blinds,
            // e.g. a 2 big blind gives 200; UpdateNegativeStack only changed the seats dictionary,
            // not text already appended.
            result = result.Replace("StackSize=\"-99", "StackSize=\"" + (myDetails.BigBlindAmount * 100));

            if (myDetails.IsError)
            {
                return "";
            }
            else
            {
                try
                {
                    // XmlWriter over a StringBuilder writes a declaration naming utf-16, because
                    // the target is a .NET string.
                    StringBuilder resultXML = new StringBuilder();
                    XmlWriter writer = XmlWriter.Create(resultXML);
                    writer.WriteStartDocument();
                    writer.WriteStartElement("HandDetails");
                    writer.WriteAttributeString("SiteName", myDetails.SiteName);
                    writer.WriteAttributeString("GameNumber", myDetails.GameNumber);
                    writer.WriteAttributeString("PokerGame", CommonFunctions.GetPokerGameString(myDetails.ThePokerGame));
                    writer.WriteAttributeString("PokerGameType", CommonFunctions.GetPokerGameTypeString(myDetails.ThePokerGameType));
                    writer.WriteAttributeString("BigBlindAmount", myDetails.BigBlindAmount.ToString());
                    writer.WriteAttributeString("SmallBlindAmount", myDetails.SmallBlindAmount.ToString());
                    writer.WriteAttributeString("Ante", myDetails.Ante.ToString());
                    // Under the en-US culture set above this gives, for example, "Jun 16,2007
                    // 19:16:00", with 24-hour time and no space after the comma.
                    writer.WriteAttributeString("HandDate", myDetails.HandDate.ToString("MMM dd,yyyy HH:mm:ss"));
                    writer.WriteAttributeString("TableName", myDetails.TableName);
                    writer.WriteAttributeString("RealMoney", myDetails.IsRealMoney.ToString());
                    writer.WriteAttributeString("IsTourney", myDetails.IsTourney.ToString());
                    writer.WriteAttributeString("TourneyBuyin", myDetails.TourneyBuyin.ToString());
                    writer.WriteAttributeString("TourneyEntryFee", myDetails.TourneyEntryFee.ToString());
                    writer.WriteAttributeString("TourneyNumber", myDetails.TourneyNumber);
                    writer.WriteAttributeString("TourneyType", myDetails.TourneyType);
                    writer.WriteAttributeString("TourneyTables", myDetails.TourneyTables.ToString());
                    writer.WriteAttributeString("TourneySize", myDetails.TourneySize.ToString());
                    writer.WriteAttributeString("TourneySpeed", myDetails.TourneySpeed.ToString());
                    writer.WriteAttributeString("ButtonSeat", myDetails.ButtonSeat.ToString());
                    writer.WriteAttributeString("Currency", CommonFunctions.GetCurrencyString(myDetails.Currency));
                    // WriteRaw places the DetailLine text inside the HandDetails element exactly
                    // as built; the writer neither escapes nor checks it, so each append above has
                    // to produce well-formed markup itself.
                    writer.WriteRaw("\n<DetailLines>\n");
                    writer.WriteRaw(result.ToString());
                    writer.WriteRaw("</DetailLines>");
                    writer.WriteEndElement();
                    writer.WriteEndDocument();
                    writer.Flush();
                    writer.Close();
                    return resultXML.ToString();
                }
                catch (Exception)
                {
                    // Any writer exception yields "", the same result as a hand marked as an
                    // error.
                    return "";
                }
            }                        
        }

        /// <summary>
        /// Gives every seat whose stack is still -99 a stack of 100 big blinds, e.g. 0.50 gives 50.
        /// Keys are collected first so the dictionary is not written to while it is being
        /// enumerated, and each changed PlayerSeat is stored back under its key. playerStacks keeps
        /// -99 for these players.
        /// </summary>
        private static void UpdateNegativeStack(decimal BBAmount, Dictionary<int, PlayerSeat> Seats)
        {
            List<int> keyList = new List<int>();
            foreach (KeyValuePair<int, PlayerSeat> ThePlayer in Seats)
            {
                if (ThePlayer.Value.StackSize == -99)
                    keyList.Add(ThePlayer.Key);
            }
            for (int i = 0; i < keyList.Count; i++)
            {
                PlayerSeat SeatInfo = Seats[keyList[i]];                
                SeatInfo.StackSize = BBAmount * 100;
                Seats[keyList[i]] = SeatInfo;
            }
            
        }        

        /// <summary>
        /// Reads the first space-separated field as day/month/two-digit year and the second as
        /// hours:minutes:seconds; any later fields are not read. The month goes through
        /// GetMonthInteger and the year gets "20" prefixed, e.g. "16/Jun/07 19:16:00" gives 16 June
        /// 2007 19:16:00. An unknown month yields 0, and the DateTime constructor then throws.
        /// </summary>
        private static DateTime GetStartDateFromUBString(string DateString)
        {
            string[] dt = DateString.Split(' ');
            string[] aDate = dt[0].Split('/');
            string[] aTime = dt[1].Split(':');
            aDate[2] = "20" + aDate[2];
            return new DateTime(int.Parse(aDate[2]), GetMonthInteger(aDate[1]), int.Parse(aDate[0]),
                int.Parse(aTime[0]), int.Parse(aTime[1]), int.Parse(aTime[2]));
        }

        /// <summary>
        /// Sets every player's street total to 0 while keeping the keys; the keys are copied first
        /// so the dictionary is not modified during enumeration.
        /// </summary>
        private static void ZeroOutPlayerPutIn(Dictionary<string, decimal> playerPutInThisStreet)
        {
            List<string> keyList = new List<string>();
            foreach (KeyValuePair<string, decimal> kvp in playerPutInThisStreet)
            {
                keyList.Add(kvp.Key);
            }
            for (int i = 0; i < keyList.Count; i++)
            {
                playerPutInThisStreet[keyList[i]] = 0;
            }
        }

      
        /// <summary>
        /// Accepts a full English month name in exact case, or a three-letter abbreviation in any
        /// case, so "jun" and "June" both give 6 but "JUNE" gives 0; any other text also returns 0.
        /// </summary>
        private static int GetMonthInteger(string MonthName)
        {
            if (MonthName == "January" || MonthName.ToUpper() == "JAN")
                return 1;
            else if (MonthName == "February" || MonthName.ToUpper() == "FEB")
                return 2;
            else if (MonthName == "March" || MonthName.ToUpper() == "MAR")
                return 3;
            else if (MonthName == "April" || MonthName.ToUpper() == "APR")
                return 4;
            else if (MonthName == "May" || MonthName.ToUpper() == "MAY")
                return 5;
            else if (MonthName == "June" || MonthName.ToUpper() == "JUN")
                return 6;
            else if (MonthName == "July" || MonthName.ToUpper() == "JUL")
                return 7;
            else if (MonthName == "August" || MonthName.ToUpper() == "AUG")
                return 8;
            else if (MonthName == "September" || MonthName.ToUpper() == "SEP")
                return 9;
            else if (MonthName == "October" || MonthName.ToUpper() == "OCT")
                return 10;
            else if (MonthName == "November" || MonthName.ToUpper() == "NOV")
                return 11;
            else if (MonthName == "December" || MonthName.ToUpper() == "DEC")
                return 12;
            else
                return 0;
        }
    }
}
