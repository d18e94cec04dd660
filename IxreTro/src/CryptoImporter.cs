/*
 * Converts one text hand history into an XML string: a HandDetails root element whose attributes
 * hold the game, stakes, date, table and tournament data, followed by a DetailLines block with one
 * element per dealt street, post, action, show or win. ProcessHand first normalises line endings
 * and currency signs, splits the text into non-empty lines and walks them once, in order. Each
 * recognised line updates a shared HandDetails object, a StringBuilder of DetailLine elements, and
 * per-player dictionaries of chips put in this street and this hand. Street markers clear the
 * per-street totals through ZeroOutPlayerPutIn, and the header date goes through
 * GetStartDateFromCryptoString. After the loop, tournament hands get finishing places and payouts,
 * and XmlWriter assembles the result; an empty string means the hand was rejected or failed.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Xml;
using System.Threading;
using System.Globalization;
namespace IxreTro
{
    /// <summary>
    /// Holds no instance state: every member is static, and all the per-hand state lives in locals
    /// of ProcessHand, so separate calls share nothing but the thread culture that ProcessHand
    /// sets.
    /// </summary>
    public class CryptoImporter
    {
        /// <summary>
        /// Fixed display name; ProcessHand writes the same text into hd.SiteName.
        /// </summary>
        public static string SiteName
        {
            get { return "Crypto"; }
        }
        /// <summary>
        /// Fixed numeric identifier for this site.
        /// </summary>
        public static int SiteID
        {
            get { return 6; }
        }
        /// <summary>
        /// Fixed three-letter abbreviation for this site.
        /// </summary>
        public static string SiteShortName
        {
            get { return "CRY"; }
        }
        /// <summary>
        /// The same "Game #" text that ProcessHand and GetGameNumber look for in a hand's header
        /// line.
        /// </summary>
        public static string HandSplitText
        {
            get { return "Game #"; }
        }
        /// <summary>
        /// Ignores its argument and returns "\n". That is enough because ProcessHand has already
        /// rewritten every "\r\n" to "\n" before calling it.
        /// </summary>
        private static string GetLineBreak(string TheHand) {
            return "\n";
        }
        /// <summary>
        /// Takes the text between "Game #" and the next ":", using the same call ProcessHand uses
        /// for hd.GameNumber, so the two values agree. Filename is not used.
        /// </summary>
        public static string GetGameNumber(string Hand, string Filename) {
            return CommonFunctions.GetBetween(Hand, "Game #", ":", false);
        }
        public static string ProcessHand(string Hand, string Filename)
        {
            // Forces en-US on the calling thread so decimal.Parse expects "." as the decimal mark,
            // and so the decimals and the date written to the XML use that format. The setting
            // stays on the thread after this method returns.
            Thread.CurrentThread.CurrentCulture = new CultureInfo("en-US");
            // Collects DetailLine elements in the order the lines appear. They are later written
            // raw into the XML, so every value placed in them must already be escaped.
            StringBuilder PlayerSummaryDetailLine = new StringBuilder();
            HandDetails hd = new HandDetails();
            hd.SiteName = "Crypto";
            // Turned on by a sterling or euro header. From then on every line has that sign
            // rewritten to "$", so each amount parser only has to strip "$".
            bool PoundImport = false;
            bool PPImport = false;
            // Set at the hole-cards marker. An all-in line seen before it is recorded as a
            // small-blind post rather than as a bet.
            bool HoleCardsDealt = false;
            // Set at the summary marker. Seat and collect lines after it are ignored, so the
            // summary's repeated listing is not counted twice.
            bool CollectSummary = false;
            // Stays false until the flop. While it is false, raises add the ante and the extra
            // small blind.
            bool PreFlopDetectionMade = false;
            // Set when the header blinds start with "J". Every amount parser then removes a "J"
            // that directly follows its keyword.
            bool IsBomb = false;
            // Sum of every seated starting stack; after the loop it is divided by 1500 to estimate
            // the tournament field size.
            decimal TotalStartingChips = 0;
            // Keyed by seat number, so a second player reported in the same seat makes Add throw,
            // and the surrounding catch skips the rest of that seat line.
            Dictionary<int, PlayerSeat> SeatDictionary = new Dictionary<int, PlayerSeat>();
            // Chips each player has put in during the current street. Only seat and join lines add
            // keys, so every action line needs its player to have been seated first.
            Dictionary<string, decimal> PutInThisStreet = new Dictionary<string, decimal>();
            // Chips each player has put in over the whole hand. Unlike the per-street totals, this
            // is never reset.
            Dictionary<string, decimal> PutInThisHand = new Dictionary<string, decimal>();
            Dictionary<string, decimal> StartingStacks = new Dictionary<string, decimal>();
            // Total won per player across all collect lines; used with the stacks to work out
            // tournament finishes.
            Dictionary<string, decimal> CollectedFromPot = new Dictionary<string, decimal>();
            // Players who posted big and small blind together on one line. Their preflop raises
            // get the small blind added.
            List<string> PlayerPaidBlind = new List<string>();

            // Mac fix
            Hand = Hand.Replace("\r\n", "\n").Replace("ï¿½", "£");
            // Windows fix
            try
            {                
                // Code point 65533 is the Unicode replacement character. Every such character
                // becomes "$" before parsing; the empty catch leaves the text as it was if this
                // fails.
                char theReplaceChar = Convert.ToChar(65533);
                Hand = Hand.Replace(theReplaceChar, '$');
            }
            catch { }

            // Always "\n" at this point, because of the earlier normalisation.
            string LineBreak = GetLineBreak(Hand);

            // Removing empty entries means the indexes count only non-blank lines, which the
            // hole-cards look-ahead to the next index relies on.
            string[] theHand = Hand.Split(new string[] { LineBreak }, StringSplitOptions.RemoveEmptyEntries);

            // Returns "" for hands of five lines or fewer, for hands without the hole-cards
            // marker, and for files whose lowercased name ends in "-s.log" or "control.log".
            // Filename must not be null here.
            if (theHand.Length <= 5 || Hand.Contains("----- HOLE CARDS -----") == false
                || Filename.ToLower().EndsWith("-s.log") || Filename.ToLower().EndsWith("control.log")) return "";

            // One pass in text order. The hole-cards branch also advances the index so that the
            // hero-card line is consumed and never read as an action.
            for (int HandLineIndex = 0; HandLineIndex < theHand.Length; HandLineIndex++)
            {
                string HandLine = theHand[HandLineIndex];
                // PoundImport and PPImport are only set once the header line is seen. Lines before
                // it keep their original currency sign.
                if (PoundImport)
                {
                    // "Â£" is replaced before "£"; doing it the other way round would leave a
                    // stray "Â$" in front of the amount.
                    HandLine = HandLine.Replace("Â£", "$");
                    HandLine = HandLine.Replace("£", "$");
                }
                // Euro amounts are normalised to "$" in the same way once the header has shown a
                // euro sign.
                if (PPImport) HandLine = HandLine.Replace("€", "$");
                
                
                // Button line. It gives the table name, found between `Table "` and `" Seat`, and
                // the button seat number.
                if (HandLine.Trim().EndsWith(" is the button."))
                {
                    // For a hand not yet marked as a tournament, a table name starting with "STT "
                    // marks one and supplies the tournament number from the name.
                    if (hd.IsTourney == false)
                    {
                        hd.TableName = CommonFunctions.FixTableName(CommonFunctions.GetBetween(HandLine, "Table \"", "\" Seat", true));
                        if (hd.TableName.StartsWith("STT "))
                        {
                            hd.IsTourney = true;
                            hd.TourneyNumber = CommonFunctions.GetBetween(hd.TableName, " ", " ", false);
                        }
                    }
                    else
                    {
                        // The header already marked this hand as a tournament, so only the table
                        // name is taken here.
                        hd.TableName = CommonFunctions.FixTableName(CommonFunctions.GetBetween(HandLine, "Table \"", "\" Seat", true));
                    }
                    // This parse is not inside any try, so a non-numeric seat number ends
                    // ProcessHand with an exception.
                    hd.ButtonSeat = int.Parse(CommonFunctions.GetBetween(HandLine, "Seat ", " is the button.", true));
                }
                else if (HandLine.Contains("Game #"))
                {
                    // Any parse failure in the header sets hd.IsError, and the hand then returns
                    // "". An unknown game, however, returns "INVALID_GAME" straight away.
                    try
                    {
                        // PokerGameType records only the betting structure, so the Omaha branches
                        // reuse the Holdem-named enum values. "NL" and "PL" do not contain "L"
                        // directly after the space, so each of these checks matches only its own
                        // structure.
                        if (HandLine.Contains("Hold'em NL")) {
                            hd.ThePokerGame = PokerGame.TexasHoldem;
                            hd.ThePokerGameType = PokerGameType.NLHoldem;
                        } else if (HandLine.Contains("Hold'em PL")) {
                            hd.ThePokerGame = PokerGame.TexasHoldem;
                            hd.ThePokerGameType = PokerGameType.PLHoldem;
                        } else if (HandLine.Contains("Hold'em L") || HandLine.Contains("Hold'em FL")) {
                            hd.ThePokerGame = PokerGame.TexasHoldem;
                            hd.ThePokerGameType = PokerGameType.LIMHoldem;
                        } else if (HandLine.Contains("Omaha NL")) {
                            hd.ThePokerGame = PokerGame.Omaha;
                            hd.ThePokerGameType = PokerGameType.NLHoldem;
                        } else if (HandLine.Contains("Omaha PL")) {
                            hd.ThePokerGame = PokerGame.Omaha;
                            hd.ThePokerGameType = PokerGameType.PLHoldem;
                        } else if (HandLine.Contains("Omaha L") || HandLine.Contains("Omaha FL")) {
                            hd.ThePokerGame = PokerGame.Omaha;
                            hd.ThePokerGameType = PokerGameType.LIMHoldem;
                        } else return "INVALID_GAME";

                        // Drops everything from the last "(" onward. With no "(" at all,
                        // LastIndexOf returns -1, Substring throws, and the catch below marks the
                        // hand as an error.
                        HandLine = HandLine.Substring(0, HandLine.LastIndexOf("("));                        

                        // Sterling headers switch on PoundImport, which rewrites "£" to "$" on
                        // every later line. The rest of the parser then only has to strip "$".
                        if (HandLine.Contains("(£") || HandLine.Contains("(Â£") || HandLine.Contains(") £")) {
                            PoundImport = true;
                            HandLine = HandLine.Replace("Â£", "$");
                            HandLine = HandLine.Replace("£", "$");
                        }
                        if (HandLine.Contains("(€"))
                        {
                            // Euro header: switches on the euro rewrite for later lines and
                            // rewrites this line at once, so the blind parse below sees "$".
                            PPImport = true;
                            HandLine = HandLine.Replace("€", "$");                            
                        }

                        // For limit games both header figures are halved to get the blinds:
                        // "(2/4)" gives a small blind of 1 and a big blind of 2.
                        if (hd.ThePokerGameType == PokerGameType.LIMHoldem) {

                            // Commas become dots, so "0,50/1" parses as 0.50 and 1.
                            string strBlinds = CommonFunctions.GetBetween(HandLine, "(", ")", true).Replace("$", "").Replace(",", ".");
                            // A leading "J" marks a bomb hand. Every "J" is removed from the blind
                            // text and IsBomb switches on the later J-stripping.
                            if (strBlinds.StartsWith("J"))
                            {
                                IsBomb = true;
                                strBlinds = strBlinds.Replace("J", "");
                            }

                            hd.SmallBlindAmount = decimal.Parse((strBlinds).Split('/')[0]) / 2;                        
                            hd.BigBlindAmount = decimal.Parse((strBlinds).Split('/')[1]) / 2;
                        }
                        else
                        {
                            // Non-limit games take both header figures as the blinds unchanged;
                            // the comma and "J" handling is the same as for limit games.
                            string strBlinds = CommonFunctions.GetBetween(HandLine, "(", ")", true).Replace("$", "").Replace(",", ".");
                            if (strBlinds.StartsWith("J"))
                            {
                                IsBomb = true;
                                strBlinds = strBlinds.Replace("J", "");
                            }

                            hd.SmallBlindAmount = decimal.Parse((strBlinds).Split('/')[0]);
                            hd.BigBlindAmount = decimal.Parse((strBlinds).Split('/')[1]);
                        }


                        string HandDateTime = "";

                        // The date is everything after ") - "; it must be in the
                        // year/month/day-hour:minute:second form that GetStartDateFromCryptoString
                        // splits.
                        HandDateTime = CommonFunctions.GetBetween(HandLine, ") - ", "", true);

                        hd.HandDate = GetStartDateFromCryptoString(HandDateTime);

                        // Every hand whose header parses is marked as real money; tournament hands
                        // are marked as well.
                        hd.IsRealMoney = true;
                        hd.GameNumber = CommonFunctions.GetBetween(HandLine, "Game #", ":", false);
                        // " (ID" marks a tournament. Because everything from the last "(" was cut
                        // off earlier, this finds only an ID group that is not the final
                        // parenthesis. The table count and speed start at 1 and 2.
                        if (HandLine.Contains(" (ID"))
                        {
                            hd.IsTourney = true;
                            hd.TourneyTables = 1;
                            hd.TourneySpeed = 2;
                            hd.TourneyNumber = CommonFunctions.GetBetween(HandLine, "(ID", ")", true);
                            // The buy-in text sits between ") $" and " - ". For "10+1" the buy-in
                            // is 10 and the fee is 1.
                            string TourneyStrings = CommonFunctions.GetBetween(HandLine, ") $", " - ", true).Replace("$", "");

                            // Buy-in and fee are parsed in separate try blocks, so a text with no
                            // "+" still keeps its buy-in while the fee keeps its earlier value.
                            try
                            {
                                string buyinAndFee = TourneyStrings.Replace(",", ".");
                                hd.TourneyBuyin = decimal.Parse(buyinAndFee.Split('+')[0]);
                            }
                            catch { }
                            try
                            {
                                string buyinAndFee = TourneyStrings.Replace(",", ".");                                
                                hd.TourneyEntryFee = decimal.Parse(buyinAndFee.Split('+')[1]);
                            }
                            catch { }
                        }
                    }
                    catch { hd.IsError = true; }
                }
                else if (HandLine.Trim() == "----- HOLE CARDS -----")
                {
                    // From here on, all-in lines are treated as betting actions instead of forced
                    // posts.
                    HoleCardsDealt = true;
                    PlayerSummaryDetailLine.Append(@"<DetailLine Action=""DealingDownCards"" />" + "\n");         
                    string PlayerSummary = "";
                    // The look-ahead is guarded so that a marker on the last line leaves
                    // PlayerSummary empty instead of indexing past the array.
                    if ((HandLineIndex + 1) < theHand.Length)
                        PlayerSummary = theHand[HandLineIndex + 1];
                    if (PlayerSummary.StartsWith("dealt to "))
                    {
                        string HeroName = CommonFunctions.GetBetween(PlayerSummary, "dealt to ", " [", false);
                        // Spaces and commas are stripped from the cards, so "[Ah, Kd]" becomes
                        // "AhKd".
                        string HeroCards = CommonFunctions.GetBetween(PlayerSummary, "[", "]", true).Replace(" ", "").Replace(",", "");

                        PlayerSummaryDetailLine.Append(@"<DetailLine PlayerName=""" + EscapeAttribute(HeroName) + @""" Action=""HeroCards"" Cards=""" + EscapeAttribute(HeroCards) + @""" />" + "\n");

                        // Skips the hero-card line, so it is not matched again by the action
                        // branches.
                        HandLineIndex++;
                    }
                }
                else if (((HandLine.StartsWith("Seat ") && HandLine.Contains(": ")) && CollectSummary == false))
                {
                    // Seat lines that fail to parse, or that repeat a seat or a name, are dropped
                    // silently by the empty catch.
                    try
                    {
                        string PlayerName = "";
                        int SeatNumber = 0;
                        decimal PlayerStack = 0;

                        // Turns "(J1500)" into "(1500)", so the stack parse below is the same with
                        // or without a bomb.
                        if (IsBomb)
                        {                            
                            // We remove the "J" on the stack so this should be constant from hereon with or without a bomb hand
                            HandLine = HandLine.Replace("(J", "(");
                        }

                        // A sitting-out player shows no stack, so 100 big blinds is assumed. That
                        // needs the header to have set BigBlindAmount already; before it, the
                        // stack would be 0.
                        if (HandLine.Trim().EndsWith(" sits out"))
                        {
                            PlayerName = CommonFunctions.GetBetween(HandLine, ": ", " sits", false);
                            SeatNumber = int.Parse(CommonFunctions.GetBetween(HandLine, "Seat ", ":", false));
                            PlayerStack = 100 * hd.BigBlindAmount;
                        }
                        else
                        {
                            PlayerName = CommonFunctions.GetBetween(HandLine, ": ", " (", false);
                            SeatNumber = int.Parse(CommonFunctions.GetBetween(HandLine, "Seat ", ":", false));
                            // Removes "$" and " in chips" and turns a comma into a dot, so "($1,50
                            // in chips)" gives 1.50.
                            PlayerStack = decimal.Parse(CommonFunctions.GetBetween(HandLine, "(", ")", true).Replace("$", "").Replace(" in chips", "").Replace(",", "."));
                            // A stack without "$" is read as tournament chips and marks the hand
                            // as a tournament.
                            if (CommonFunctions.GetBetween(HandLine, "(", ")", true).Contains("$") == false) hd.IsTourney = true;
                        }
                        PlayerSummaryDetailLine.Append(@"<DetailLine PlayerName=""" + EscapeAttribute(PlayerName) + @""" Action=""Seat"" SeatNumber=""" + SeatNumber + @""" StackSize=""" + PlayerStack + @"""/>" + "\n");                                                

                        PlayerSeat ps = new PlayerSeat();
                        ps.PlayerName = PlayerName;
                        ps.StackSize = PlayerStack;
                        ps.SeatNumber = SeatNumber;
                        // These Adds throw on a seat number or name already seen. The DetailLine
                        // has already been appended by then, and the catch skips whichever Adds
                        // remain.
                        SeatDictionary.Add(SeatNumber, ps);
                        StartingStacks.Add(PlayerName, ps.StackSize);
                        PutInThisStreet.Add(PlayerName, 0);
                        PutInThisHand.Add(PlayerName, 0);
                        TotalStartingChips += PlayerStack;
                    }
                    catch
                    {
                    }
                }
                else if (HandLine.Contains("joins the table at seat"))
                {
                    try
                    {
                        // The player's name is everything before " joins the table".
                        string PlayerName = HandLine.Substring(0, HandLine.IndexOf(" joins the table"));
                        bool NameInSummary = false;
                        // A joining player is seated only if the name appears somewhere after the
                        // summary marker. With no summary, IndexOf gives -1, Substring throws, and
                        // the player is not seated.
                        try {
                            string after = Hand.Substring(Hand.IndexOf("----- SUMMARY -----"));
                            NameInSummary = after.Contains(PlayerName);
                        } catch { }

                        if (NameInSummary)
                        {
                            int SeatNumber = int.Parse(CommonFunctions.GetBetween(HandLine, "at seat #", "", true));                            
                            // A joining player's stack is not in the line, so 100 big blinds is
                            // assumed, as for players sitting out.
                            decimal PlayerStack = 100 * hd.BigBlindAmount;

                            PlayerSummaryDetailLine.Append(@"<DetailLine PlayerName=""" + EscapeAttribute(PlayerName) + @""" Action=""Seat"" SeatNumber=""" + SeatNumber + @""" StackSize=""" + PlayerStack + @"""/>" + "\n");

                            PlayerSeat ps = new PlayerSeat();
                            ps.PlayerName = PlayerName;
                            ps.StackSize = PlayerStack;
                            ps.SeatNumber = SeatNumber;
                            SeatDictionary.Add(SeatNumber, ps);
                            StartingStacks.Add(PlayerName, ps.StackSize);
                            PutInThisStreet.Add(PlayerName, 0);
                            PutInThisHand.Add(PlayerName, 0);
                            TotalStartingChips += PlayerStack;
                        }
                    }
                    catch
                    {
                    }
                }
                else if (HandLine.StartsWith("----- FLOP -----"))
                {
                    // Leaving preflop ends the ante and small-blind additions to raises, and the
                    // street totals start again at zero.
                    PreFlopDetectionMade = true;
                    ZeroOutPlayerPutIn(PutInThisStreet);
                    // Flop cards have their spaces and commas stripped; the turn and river cards
                    // below are passed through with escaping only.
                    string HandCards = CommonFunctions.GetBetween(HandLine, "[", "]", true).Replace(" ", "").Replace(",", "");
                    PlayerSummaryDetailLine.Append(@"<DetailLine Action=""DealingFlop"" Cards=""" + EscapeAttribute(HandCards) + @""" />" + "\n");
                }
                else if (HandLine.StartsWith("----- TURN -----"))
                {
                    // Each new street starts every player's street total at zero, so "raises to"
                    // and all-in amounts are measured within the street.
                    ZeroOutPlayerPutIn(PutInThisStreet);
                    string HandCards = CommonFunctions.GetBetween(HandLine, "[", "]", true);
                    PlayerSummaryDetailLine.Append(@"<DetailLine Action=""DealingTurn"" Cards=""" + EscapeAttribute(HandCards) + @""" />" + "\n");
                }
                else if (HandLine.StartsWith("----- RIVER -----"))
                {
                    ZeroOutPlayerPutIn(PutInThisStreet);
                    string HandCards = CommonFunctions.GetBetween(HandLine, "[", "]", true);
                    PlayerSummaryDetailLine.Append(@"<DetailLine Action=""DealingRiver"" Cards=""" + EscapeAttribute(HandCards) + @""" />" + "\n");
                }
                else if (HandLine.Trim().EndsWith(": folds"))
                {
                    // Folds move no chips, so only the DetailLine is written.
                    string PlayerName = HandLine.Substring(0, HandLine.IndexOf(": folds"));                    

                    PlayerSummaryDetailLine.Append(@"<DetailLine PlayerName=""" + EscapeAttribute(PlayerName) + @""" Action=""Folds"" />" + "\n");                    
                }
                else
                {
                    // This branch and the other action branches below have no try, so a bad amount
                    // or a player who was never seated ends ProcessHand with an exception.
                    if (HandLine.Contains(": calls "))
                    {
                        if (IsBomb)
                        {
                            HandLine = HandLine.Replace(": calls J", ": calls ");
                        }

                        // The all-in suffix is removed so that only the number remains after ":
                        // calls ".
                        HandLine = HandLine.Replace(" and is all-in", "");

                        string PlayerName = HandLine.Substring(0, HandLine.IndexOf(": calls "));
                        // The called amount is the chips added now, and it goes into both the
                        // street and the hand totals as it stands.
                        decimal AmountCalled = decimal.Parse(CommonFunctions.GetBetween(HandLine, ": calls ", "", true).Replace("$", "").Replace(",", "."));

                        PutInThisStreet[PlayerName] = PutInThisStreet[PlayerName] + AmountCalled;
                        PutInThisHand[PlayerName] = PutInThisHand[PlayerName] + AmountCalled;

                        PlayerSummaryDetailLine.Append(@"<DetailLine PlayerName=""" + EscapeAttribute(PlayerName) + @""" Action=""Calls"" Amount=""" + AmountCalled + @"""/>" + "\n");                        
                    }
                    else if (HandLine.EndsWith(": checks"))
                    {
                        // Checks move no chips, so only the DetailLine is written.
                        string PlayerName = HandLine.Substring(0, HandLine.IndexOf(": checks"));

                        PlayerSummaryDetailLine.Append(@"<DetailLine PlayerName=""" + EscapeAttribute(PlayerName) + @""" Action=""Checks""/>" + "\n");
                    }
                    else if (HandLine.Contains(": raises to "))
                    {
                        if (IsBomb)
                        {
                            HandLine = HandLine.Replace(": raises to J", ": raises to ");
                        }

                        HandLine = HandLine.Replace(" and is all-in", "");

                        string PlayerName = HandLine.Substring(0, HandLine.IndexOf(": raises to "));
                        // A "raises to" figure is the player's new street total, so what is
                        // already in this street is taken off and, before the flop, the largest ante is added. For
                        // example, raising to 6 after posting 2 with no ante records 4.
                        decimal AmountRaised = decimal.Parse(CommonFunctions.GetBetween(HandLine, ": raises to ", "", false).Replace("$", "").Replace(",", ".")) - PutInThisStreet[PlayerName] + (PreFlopDetectionMade ? 0 : hd.Ante);

                        // A player who posted both blinds gets the small blind added back preflop.
                        // With 3 posted, a raise to 6 gives 6 - 3 + 0 = 3, then 3 + 1 = 4.
                        if (PlayerPaidBlind.Contains(PlayerName) && PreFlopDetectionMade == false)
                        {
                            AmountRaised += hd.SmallBlindAmount;
                        }

                        PutInThisStreet[PlayerName] = PutInThisStreet[PlayerName] + AmountRaised;
                        PutInThisHand[PlayerName] = PutInThisHand[PlayerName] + AmountRaised;
                        PlayerSummaryDetailLine.Append(@"<DetailLine PlayerName=""" + EscapeAttribute(PlayerName) + @""" Action=""Raises"" Amount=""" + AmountRaised + @"""/>" + "\n");                        
                    }
                    else if (HandLine.Contains(": raises "))
                    {
                        if (IsBomb)
                        {
                            HandLine = HandLine.Replace(": raises J", ": raises ");
                        }

                        HandLine = HandLine.Replace(" and is all-in", "");

                        string PlayerName = HandLine.Substring(0, HandLine.IndexOf(": raises "));
                        decimal AmountRaised = decimal.Parse(CommonFunctions.GetBetween(HandLine, ": raises ", "", false).Replace("$", "").Replace(",", "."));

                        if (PlayerPaidBlind.Contains(PlayerName) && PreFlopDetectionMade == false)
                        {
                            AmountRaised += hd.SmallBlindAmount;
                        }

                        PutInThisStreet[PlayerName] = PutInThisStreet[PlayerName] + AmountRaised;
                        PutInThisHand[PlayerName] = PutInThisHand[PlayerName] + AmountRaised;

                        PlayerSummaryDetailLine.Append(@"<DetailLine PlayerName=""" + EscapeAttribute(PlayerName) + @""" Action=""Raises"" Amount=""" + AmountRaised + @"""/>" + "\n");                        
                    }
                    else if (HandLine.Contains(": bets "))
                    {
                        if (IsBomb)
                        {
                            HandLine = HandLine.Replace(": bets J", ": bets ");
                        }

                        HandLine = HandLine.Replace(" and is all-in", "");

                        string PlayerName = HandLine.Substring(0, HandLine.IndexOf(": bets "));
                        decimal AmountBet = decimal.Parse(CommonFunctions.GetBetween(HandLine, ": bets ", "", false).Replace("$", "").Replace(",", "."));

                        PutInThisStreet[PlayerName] = PutInThisStreet[PlayerName] + AmountBet;
                        PutInThisHand[PlayerName] = PutInThisHand[PlayerName] + AmountBet;
                        PlayerSummaryDetailLine.Append(@"<DetailLine PlayerName=""" + EscapeAttribute(PlayerName) + @""" Action=""Bets"" Amount=""" + AmountBet + @"""/>" + "\n");
                    }
                    else if (HandLine.Contains(": is all-in "))
                    {
                        string PlayerName = HandLine.Substring(0, HandLine.IndexOf(": is all-in "));
                        if (IsBomb)
                        {
                            HandLine = HandLine.Replace("is all-in J", "is all-in ");
                        }
                        decimal AmountBet = decimal.Parse(CommonFunctions.GetBetween(HandLine, ": is all-in ", "", true).Replace("$", "").Replace(",", "."));                        
                        // After the deal, the all-in is classed against the largest street total:
                        // with no bet, it is a bet; if the player's total reaches no higher, it is
                        // a call; otherwise it is a raise. With a largest total of 10, 2 already
                        // in and an all-in of 5, 7 ≤ 10 makes it a call.
                        if (HoleCardsDealt)
                        {

                            decimal BetToBeat = 0;
                            foreach (KeyValuePair<string, decimal> kvp in PutInThisStreet)
                            {
                                if (kvp.Value > BetToBeat)
                                    BetToBeat = kvp.Value;
                            }

                            if (BetToBeat == 0)
                            {
                                PlayerSummaryDetailLine.Append(@"<DetailLine PlayerName=""" + EscapeAttribute(PlayerName) + @""" Action=""Bets"" Amount=""" + AmountBet + @"""/>" + "\n");
                            } 
                            else if (BetToBeat >= (AmountBet + PutInThisStreet[PlayerName]))
                            {
                                PlayerSummaryDetailLine.Append(@"<DetailLine PlayerName=""" + EscapeAttribute(PlayerName) + @""" Action=""Calls"" Amount=""" + AmountBet + @"""/>" + "\n");
                            }
                            else
                            {
                                PlayerSummaryDetailLine.Append(@"<DetailLine PlayerName=""" + EscapeAttribute(PlayerName) + @""" Action=""Raises"" Amount=""" + AmountBet + @"""/>" + "\n");
                            }
                            PutInThisStreet[PlayerName] = PutInThisStreet[PlayerName] + AmountBet;
                            PutInThisHand[PlayerName] = PutInThisHand[PlayerName] + AmountBet;
                        }
                        else
                        {
                            PutInThisStreet[PlayerName] = PutInThisStreet[PlayerName] + AmountBet;
                            PutInThisHand[PlayerName] = PutInThisHand[PlayerName] + AmountBet;                            
                            // Before the deal, an all-in can only be a forced post, so it is
                            // recorded as a small blind of the full amount.
                            PlayerSummaryDetailLine.Append(@"<DetailLine PlayerName=""" + EscapeAttribute(PlayerName) + @""" Action=""PostedSB"" Amount=""" + AmountBet + @"""/>" + "\n");
                        }
                    }
                    else if (HandLine.StartsWith("Returned uncalled bets "))
                    {
                        if (IsBomb)
                        {
                            HandLine = HandLine.Replace("Returned uncalled bets J", "Returned uncalled bets ");
                        }

                        // The receiving player's name is everything after " to ".
                        string PlayerName = CommonFunctions.GetBetween(HandLine, " to ", "", true);
                        // Fix 1.000,23 formatted amounts to 1000.23
                        string dec_vals = CommonFunctions.GetBetween(HandLine, " bets ", " to ", true).Replace("$", "");
                        // If the third character from the end is a comma, that comma becomes the
                        // decimal point: "1,50" gives 1.50. Remaining commas are then dropped, so
                        // "1,000.23" gives 1000.23.
                        if (dec_vals.Length > 2 && dec_vals.Substring(dec_vals.Length-3,1) == ",") dec_vals = dec_vals.Substring(0, dec_vals.Length - 3) + "." + dec_vals.Substring(dec_vals.Length - 2, 2);
                        decimal AmountReturned = decimal.Parse(dec_vals.Replace(",", ""));

                        // Returned chips are written as a Wins line but are not added to
                        // CollectedFromPot, and PutInThisHand is not reduced.
                        PlayerSummaryDetailLine.Append(@"<DetailLine PlayerName=""" + EscapeAttribute(PlayerName) + @""" Action=""Wins"" Amount=""" + AmountReturned + @"""/>" + "\n");
                    }
                    else if (((HandLine.Contains(" collected ") || HandLine.Contains(" collects")) && HandLine.Contains(" from ") && HandLine.Contains(" pot")) && CollectSummary == false)
                    {
                        try
                        {
                            // Fix spelling inconstancies
                            HandLine = HandLine.Replace("collects", "collected");

                            if (IsBomb)
                            {
                                HandLine = HandLine.Replace("collected J", "collected ");
                            }

                            // The winner's name is everything before " collected "; "collects" has
                            // already been rewritten to match.
                            string PlayerName = HandLine.Substring(0, HandLine.IndexOf(" collected "));
                            // Fix 1.000,23 formatted amounts to 1000.23
                            string dec_vals = CommonFunctions.GetBetween(HandLine, " collected ", " from ", true).Replace("$", "");
                            // The same comma handling as for returned bets: "2,25" becomes 2.25.
                            if (dec_vals.Length > 2 && dec_vals.Substring(dec_vals.Length - 3, 1) == ",") dec_vals = dec_vals.Substring(0, dec_vals.Length - 3) + "." + dec_vals.Substring(dec_vals.Length - 2, 2);
                            decimal AmountWon = decimal.Parse(dec_vals.Replace(",", ""));
                            PlayerSummaryDetailLine.Append(@"<DetailLine PlayerName=""" + EscapeAttribute(PlayerName) + @""" Action=""Wins"" Amount=""" + AmountWon + @"""/>" + "\n");
                            // A player can win several pots, for example side pots, so amounts
                            // build up per name instead of being overwritten.
                            if (CollectedFromPot.ContainsKey(PlayerName) == false)
                                CollectedFromPot.Add(PlayerName, 0);
                            CollectedFromPot[PlayerName] = CollectedFromPot[PlayerName] + AmountWon;
                        }
                        catch { }
                    }
                    else if (HandLine.IndexOf(": shows [") > 0)
                    {
                        string PlayerName = HandLine.Substring(0, HandLine.IndexOf(": shows ["));
                        string HandCards = CommonFunctions.GetBetween(HandLine, "[", "]", true).Replace(" ", "").Replace(",", "");
                        PlayerSummaryDetailLine.Append(@"<DetailLine PlayerName=""" + EscapeAttribute(PlayerName) + @""" Action=""Shows"" Cards=""" + EscapeAttribute(HandCards) + @"""/>" + "\n");
                    }
                    else if (HandLine.IndexOf(": mucks hand  [") > 0)
                    {
                        // Matches exactly two spaces before "[". Mucked cards are recorded as a
                        // Shows line, the same as cards shown.
                        string PlayerName = HandLine.Substring(0, HandLine.IndexOf(": mucks hand  ["));
                        string HandCards = CommonFunctions.GetBetween(HandLine, "[", "]", true).Replace(" ", "").Replace(",", "");
                        PlayerSummaryDetailLine.Append(@"<DetailLine PlayerName=""" + EscapeAttribute(PlayerName) + @""" Action=""Shows"" Cards=""" + EscapeAttribute(HandCards) + @"""/>" + "\n");
                    }
                    else if (HandLine.IndexOf(": posts the ante ") > 0)
                    {
                        if (IsBomb)
                        {
                            HandLine = HandLine.Replace("posts the ante J", "posts the ante ");
                        }

                        string PlayerName = HandLine.Substring(0, HandLine.IndexOf(": posts the ante "));
                        decimal AmountPosted = decimal.Parse(CommonFunctions.GetBetween(HandLine, ": posts the ante ", "", true).Replace("$", "").Replace(",", "."));

                        PutInThisStreet[PlayerName] = PutInThisStreet[PlayerName] + AmountPosted;
                        PutInThisHand[PlayerName] = PutInThisHand[PlayerName] + AmountPosted;
                        PlayerSummaryDetailLine.Append(@"<DetailLine PlayerName=""" + EscapeAttribute(PlayerName) + @""" Action=""PostedAnte"" Amount=""" + AmountPosted + @"""/>" + "\n");
                        // Keeps the largest ante posted. Later preflop "raises to" amounts add it back, so
                        // antes must come before the raises they apply to.
                        if (AmountPosted > hd.Ante) hd.Ante = AmountPosted;
                    }
                    else if (HandLine.IndexOf(" + posts small blind ") > 0)
                    {
                        try
                        {
                            if (IsBomb)
                            {
                                HandLine = HandLine.Replace("+ posts small blind J", "+ posts small blind ");
                                HandLine = HandLine.Replace(": posts big blind J", ": posts big blind ");
                            }

                            string PlayerName = HandLine.Substring(0, HandLine.IndexOf(": posts big blind "));                            
                            decimal AmountPosted = decimal.Parse(CommonFunctions.GetBetween(HandLine, ": posts big blind ", " + ", true).Replace("$", "").Replace(",", "."));
                            AmountPosted += decimal.Parse(CommonFunctions.GetBetween(HandLine, " + posts small blind ", "", true).Replace("$", "").Replace(",", "."));

                            PutInThisStreet[PlayerName] = PutInThisStreet[PlayerName] + AmountPosted;
                            PutInThisHand[PlayerName] = PutInThisHand[PlayerName] + AmountPosted;                            
                            // Remembered so that this player's later preflop raises add the small
                            // blind.
                            PlayerPaidBlind.Add(PlayerName);
                            PlayerSummaryDetailLine.Append(@"<DetailLine PlayerName=""" + EscapeAttribute(PlayerName) + @""" Action=""PostedBB"" Amount=""" + AmountPosted + @"""/>" + "\n");
                        }
                        catch { }
                    }
                    else if (HandLine.IndexOf(": posts small blind ") > 0)
                    {
                        try
                        {
                            if (IsBomb)
                            {
                                HandLine = HandLine.Replace("posts small blind J", "posts small blind ");
                            }

                            string PlayerName = HandLine.Substring(0, HandLine.IndexOf(": posts small blind "));
                            // Takes everything after the first "blind ", which in a small-blind
                            // line is the amount.
                            decimal AmountPosted = decimal.Parse(CommonFunctions.GetBetween(HandLine, "blind ", "", true).Replace("$", "").Replace(",", "."));

                            PutInThisStreet[PlayerName] = PutInThisStreet[PlayerName] + AmountPosted;
                            PutInThisHand[PlayerName] = PutInThisHand[PlayerName] + AmountPosted;
                            PlayerSummaryDetailLine.Append(@"<DetailLine PlayerName=""" + EscapeAttribute(PlayerName) + @""" Action=""PostedSB"" Amount=""" + AmountPosted + @"""/>" + "\n");
                        }
                        catch { }
                    }
                    else if (HandLine.IndexOf(": posts big blind ") > 0)
                    {
                        try
                        {
                            if (IsBomb)
                            {
                                HandLine = HandLine.Replace("posts big blind J", "posts big blind ");
                            }

                            string PlayerName = HandLine.Substring(0, HandLine.IndexOf(": posts big blind "));
                            // The big blind amount is added to the street and hand totals, so a
                            // later "raises to" by this player subtracts it.
                            decimal AmountPosted = decimal.Parse(CommonFunctions.GetBetween(HandLine, ": posts big blind ", "", true).Replace("$", "").Replace(",", "."));

                            PutInThisStreet[PlayerName] = PutInThisStreet[PlayerName] + AmountPosted;
                            PutInThisHand[PlayerName] = PutInThisHand[PlayerName] + AmountPosted;
                            PlayerSummaryDetailLine.Append(@"<DetailLine PlayerName=""" + EscapeAttribute(PlayerName) + @""" Action=""PostedBB"" Amount=""" + AmountPosted + @"""/>" + "\n");
                        }
                        catch { }
                    }
                    else if (HandLine == "----- SUMMARY -----")
                    {
                        // Once this is set, later seat and collect lines are skipped by their
                        // CollectSummary checks.
                        CollectSummary = true;
                    }

                    else if (HandLine.StartsWith("Board [") || HandLine.StartsWith("Total pot $") || HandLine.EndsWith("doesn't show hand")
                        || HandLine == "----- SHOW DOWN -----" || HandLine.StartsWith("Seat ")) continue;
                }
            }

            // A hand with no parsed big blind or game number is discarded by returning "".
            if (hd.BigBlindAmount == 0 || hd.GameNumber == "") hd.IsError = true;

            if (hd.IsTourney)
            {
                // Estimates the player count as total chips divided by 1500, rounded by
                // Convert.ToInt16: 13500 chips gives 9. The estimate only ever raises TourneySize;
                // above 20 it gives 3 tables, above 10 it gives 2.
                if (Convert.ToInt16(TotalStartingChips / 1500) > hd.TourneySize)
                {
                    hd.TourneySize = Convert.ToInt16(TotalStartingChips / 1500);
                    if (hd.TourneySize > 20) hd.TourneyTables = 3;
                    else if (hd.TourneySize > 10) hd.TourneyTables = 2;
                }
                // The result is read as player name to finishing place. Places 1 to 3 feed the
                // payout rules below, and an empty result adds nothing.
                Dictionary<string, int> thePlayerFinishes = CommonFunctions.GetCalculatedFinishes(StartingStacks, PutInThisHand, CollectedFromPot);
                if (thePlayerFinishes.Count > 0)
                {
                    foreach (KeyValuePair<string, int> playerFinish in thePlayerFinishes)
                    {
                        // Escapes "&", quotes and "<" inline; unlike EscapeAttribute, it leaves
                        // ">" as it is.
                        PlayerSummaryDetailLine.Append(@"<DetailLine PlayerName=""" + playerFinish.Key.Replace("&", "&amp;").Replace(@"""", "&quot;").Replace("<", "&lt;") + @""" Action=""TourneyFinished"" Amount=""" + playerFinish.Value + @"""/>" + "\n");

                        // On a single nine-player table, the top three are paid 45, 27 and 18
                        // percent of ten buy-ins. For example, a buy-in of 10 pays 45, 27 and
                        // 18.
                        if (hd.TourneyTables == 1 && playerFinish.Value < 4 && hd.TourneySize == 9)
                        {
                            if (playerFinish.Value == 1)
                                PlayerSummaryDetailLine.Append(@"<DetailLine PlayerName=""" + playerFinish.Key.Replace("&", "&amp;").Replace(@"""", "&quot;").Replace("<", "&lt;") + @""" Action=""TourneyWinnings"" Amount=""" + (hd.TourneyBuyin * 10 * 0.45m) + @"""/>" + "\n");
                            else if (playerFinish.Value == 2)
                                PlayerSummaryDetailLine.Append(@"<DetailLine PlayerName=""" + playerFinish.Key.Replace("&", "&amp;").Replace(@"""", "&quot;").Replace("<", "&lt;") + @""" Action=""TourneyWinnings"" Amount=""" + (hd.TourneyBuyin * 10 * 0.27m) + @"""/>" + "\n");
                            else if (playerFinish.Value == 3)
                                PlayerSummaryDetailLine.Append(@"<DetailLine PlayerName=""" + playerFinish.Key.Replace("&", "&amp;").Replace(@"""", "&quot;").Replace("<", "&lt;") + @""" Action=""TourneyWinnings"" Amount=""" + (hd.TourneyBuyin * 10 * 0.18m) + @"""/>" + "\n");
                            else
                                PlayerSummaryDetailLine.Append(@"<DetailLine PlayerName=""" + playerFinish.Key.Replace("&", "&amp;").Replace(@"""", "&quot;").Replace("<", "&lt;") + @""" Action=""TourneyWinnings"" Amount=""0""/>" + "\n");
                        }
                        else if (hd.TourneyTables == 1 && playerFinish.Value < 3 && hd.TourneySize == 6)
                        {
                            // On a single six-player table, places 1 and 2 get 42 and 18 percent
                            // of ten buy-ins: a buy-in of 10 pays 42 and 18.
                            if (playerFinish.Value == 1)
                                PlayerSummaryDetailLine.Append(@"<DetailLine PlayerName=""" + playerFinish.Key.Replace("&", "&amp;").Replace(@"""", "&quot;").Replace("<", "&lt;") + @""" Action=""TourneyWinnings"" Amount=""" + (hd.TourneyBuyin * 10 * 0.42m) + @"""/>" + "\n");
                            else if (playerFinish.Value == 2)
                                PlayerSummaryDetailLine.Append(@"<DetailLine PlayerName=""" + playerFinish.Key.Replace("&", "&amp;").Replace(@"""", "&quot;").Replace("<", "&lt;") + @""" Action=""TourneyWinnings"" Amount=""" + (hd.TourneyBuyin * 10 * 0.18m) + @"""/>" + "\n");
                            else
                                PlayerSummaryDetailLine.Append(@"<DetailLine PlayerName=""" + playerFinish.Key.Replace("&", "&amp;").Replace(@"""", "&quot;").Replace("<", "&lt;") + @""" Action=""TourneyWinnings"" Amount=""0""/>" + "\n");
                        }
                        else if (hd.TourneySize == 2)
                        {
                            // Heads-up, the winner gets twice the buy-in. The other player gets no
                            // TourneyWinnings line at all.
                            if (playerFinish.Value == 1)
                                PlayerSummaryDetailLine.Append(@"<DetailLine PlayerName=""" + playerFinish.Key.Replace("&", "&amp;").Replace(@"""", "&quot;").Replace("<", "&lt;") + @""" Action=""TourneyWinnings"" Amount=""" + (hd.TourneyBuyin * 2) + @"""/>" + "\n");
                        }
                        else
                            PlayerSummaryDetailLine.Append(@"<DetailLine PlayerName=""" + playerFinish.Key.Replace("&", "&amp;").Replace(@"""", "&quot;").Replace("<", "&lt;") + @""" Action=""TourneyWinnings"" Amount=""0""/>" + "\n");
                    }
                }
            }

            // Errors from parsing the header, the blinds or the game number all end here with an
            // empty result.
            if (hd.IsError) {
                return "";
            } else {
                try {
                    StringBuilder sb = new StringBuilder();
                    // Writes into the StringBuilder. Any exception while the XML is built is
                    // caught below and returns "".
                    XmlWriter xw = XmlWriter.Create(sb);
                    xw.WriteStartDocument();
                    xw.WriteStartElement("HandDetails");
                    xw.WriteAttributeString("SiteName", hd.SiteName);
                    xw.WriteAttributeString("GameNumber", hd.GameNumber);
                    xw.WriteAttributeString("PokerGame", CommonFunctions.GetPokerGameString(hd.ThePokerGame));
                    xw.WriteAttributeString("PokerGameType", CommonFunctions.GetPokerGameTypeString(hd.ThePokerGameType));
                    xw.WriteAttributeString("BigBlindAmount", hd.BigBlindAmount.ToString());
                    xw.WriteAttributeString("SmallBlindAmount", hd.SmallBlindAmount.ToString());
                    xw.WriteAttributeString("Ante", hd.Ante.ToString());
                    // The month abbreviation comes from the en-US culture set at the start of this
                    // method.
                    xw.WriteAttributeString("HandDate", hd.HandDate.ToString("MMM dd,yyyy HH:mm:ss"));
                    xw.WriteAttributeString("TableName", hd.TableName);
                    xw.WriteAttributeString("RealMoney", hd.IsRealMoney.ToString());
                    xw.WriteAttributeString("IsTourney", hd.IsTourney.ToString());
                    xw.WriteAttributeString("TourneyBuyin", hd.TourneyBuyin.ToString());
                    xw.WriteAttributeString("TourneyEntryFee", hd.TourneyEntryFee.ToString());
                    xw.WriteAttributeString("TourneyNumber", hd.TourneyNumber);
                    xw.WriteAttributeString("TourneyType", hd.TourneyType);
                    xw.WriteAttributeString("TourneyTables", hd.TourneyTables.ToString());
                    xw.WriteAttributeString("TourneySize", hd.TourneySize.ToString());
                    xw.WriteAttributeString("TourneySpeed", hd.TourneySpeed.ToString());
                    xw.WriteAttributeString("ButtonSeat", hd.ButtonSeat.ToString());
                    xw.WriteAttributeString("Currency", CommonFunctions.GetCurrencyString(hd.Currency));
                    // WriteRaw bypasses XmlWriter's escaping, so the DetailLines text goes out
                    // exactly as it was built. This is why names and cards went through
                    // EscapeAttribute earlier.
                    xw.WriteRaw("\n" + @"<DetailLines>" + "\n");
                    xw.WriteRaw(PlayerSummaryDetailLine.ToString());
                    xw.WriteRaw("</DetailLines>");
                    xw.WriteEndElement();
                    xw.WriteEndDocument();
                    // Flush and Close push the closing tags into sb before it is read.
                    xw.Flush();
                    xw.Close();
                    return sb.ToString();
                } catch (Exception) {
                    return "";
                }
            }
        }
        /// <summary>
        /// "&amp;" is replaced first so that the ampersands in the entities added afterwards are
        /// not escaped again: `A&amp;B"` becomes `A&amp;amp;B&amp;quot;`. A null value throws.
        /// </summary>
        private static string EscapeAttribute(string value)
        {
            return value.Replace("&", "&amp;").Replace("\"", "&quot;").Replace("<", "&lt;").Replace(">", "&gt;");
        }
        /// <summary>
        /// Expects a year/month/day part, a "-", then an hour:minute:second part. Only the first
        /// two pieces of the dash split are used, and int.Parse accepts the spaces around the dash.
        /// A missing piece or a number out of range throws, which the header's catch turns into an
        /// error.
        /// </summary>
        private static DateTime GetStartDateFromCryptoString(string DateString)
        {
            string[] SplitAtDash = DateString.Split('-');
            string[] SplitDate = SplitAtDash[0].Split('/');
            string[] SplitTime = SplitAtDash[1].Split(':');

            return new DateTime(int.Parse(SplitDate[0]), int.Parse(SplitDate[1]), int.Parse(SplitDate[2]),
                int.Parse(SplitTime[0]), int.Parse(SplitTime[1]), int.Parse(SplitTime[2]));

        }
        /// <summary>
        /// Gathers the keys first so that the dictionary is not written to while it is being
        /// enumerated. Every player keeps an entry, now with the value 0.
        /// </summary>
        private static void ZeroOutPlayerPutIn(Dictionary<string, decimal> playerPutInThisStreet)
        {
            List<string> playerNames = new List<string>();
            foreach (KeyValuePair<string, decimal> kvp in playerPutInThisStreet)
            {
                playerNames.Add(kvp.Key);
            }
            for (int i = 0; i < playerNames.Count; i++)
            {
                playerPutInThisStreet[playerNames[i]] = 0;
            }
        }
    }
}
