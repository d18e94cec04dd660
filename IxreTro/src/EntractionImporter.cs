/*
 * Turns the text of one poker hand into an XML string: a HandDetails element with header
 * attributes, followed by a DetailLines list of seats, blinds, actions, cards and winnings.
 * ProcessHand reads the hand's lines once and sends each line to the first branch whose marker it
 * matches. Header lines fill a HandDetails object, and action lines append XML fragments to a
 * StringBuilder. Three name-keyed dictionaries track money put in per street, money put in over
 * the hand, and money returned. Seat lines must come before any line that adds to a player's
 * totals, because those branches index the dictionaries by name. After the pass, tournament hands
 * get a field size and payout lines, and a hand flagged as an error yields an empty string instead
 * of XML.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Threading;
using System.Globalization;
using System.Security;
using System.Xml;

namespace IxreTro
{
    /// <summary>
    /// Every member is static, and ProcessHand keeps its per-hand state in locals created on each
    /// call; the thread culture it sets is the one thing that outlives a call.
    /// </summary>
    public class EntractionImporter
    {
        #region Variables/Constructor

        /// <summary>
        /// Constant labels for this importer; ProcessHand writes its own literal site name rather
        /// than reading SiteName.
        /// </summary>
        static public string SiteName { get { return "Entraction"; } }
        static public int SiteID { get { return 16; } }
        static public string SiteShortName { get { return "ENT"; } }
        /// <summary>
        /// Same marker text that GetGameNumber and the header branch of ProcessHand search for in
        /// front of a hand's game number.
        /// </summary>
        static public string HandSplitText { get { return "Game # "; } }

        #endregion Variables/Constructor

        #region GetGameNumber
        /// <summary>
        /// Returns the Game Number of a specified hand
        /// </summary>
        public static string GetGameNumber(string Hand, string Filename)
        {
            // Takes the text between the first "Game # " and the following " -", so a header
            // starting "Game # 123 - ..." gives "123"; the Filename argument plays no part in the
            // result.
            return CommonFunctions.GetBetween(Hand, "Game # ", " -", false);
        }
        #endregion GetGameNumber

        #region GetDecimalValue
        /// <summary>
        /// Turns a site-formatted amount into a decimal. A comma that is third from the end is
        /// treated as the decimal mark, spaces are dropped, and the rest is parsed with the thread
        /// culture, which ProcessHand sets to en-US. Example: "1 234,56" becomes "1 234.56", then
        /// "1234.56", then 1234.56. "1,234" keeps its comma, which en-US parsing reads as a
        /// thousands separator, giving 1234.
        /// </summary>
        private static decimal GetDecimalValue(string StringValue)
        {
            try
            {
                try
                {
                    // Only the third-from-last character is checked, so the conversion applies
                    // only to amounts with exactly two digits after the comma; a value such as
                    // "12,5" is passed on to decimal.Parse as it stands.
                    if (StringValue.Length >= 3 && StringValue.Substring(StringValue.Length - 3, 1) == ",")
                        StringValue = StringValue.Substring(0, StringValue.Length - 3) + "." + StringValue.Substring(StringValue.Length - 2, 2);
                }
                catch
                {
                }
                // Spaces are removed after the comma step, so an amount grouped as "1 234" parses
                // as 1234.
                StringValue = StringValue.Replace(" ", "");
                return decimal.Parse(StringValue);
            }
            catch (Exception ex)
            {
                // Any parse exception reaches the caller. Inside ProcessHand, the header and seat
                // branches catch it, while the blind, bet, win and similar branches let it end the
                // whole call.
                throw ex;
            }
        }
        #endregion GetDecimalValue

        #region XmlAttr
        /// <summary>
        /// Escapes &lt;, &gt;, &amp;, double quotes and apostrophes. Player names and card strings
        /// can then sit inside the double-quoted attributes of the DetailLine fragments, which the
        /// XML writer later inserts without escaping.
        /// </summary>
        private static string XmlAttr(string Value)
        {
            return SecurityElement.Escape(Value);
        }
        #endregion XmlAttr

        #region ZeroOutPlayerPutIn
        /// <summary>
        /// Sets every player's amount for the current street back to zero; ProcessHand calls it
        /// when the flop, turn or river is dealt. Keys are copied to a list first so the dictionary
        /// is not changed while it is being enumerated; the set of names stays the same and only
        /// the values change.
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
        #endregion ZeroOutPlayerPutIn

        #region ProcessHand
        public static string ProcessHand(string Hand, string Filename)
        {
            // Sets the thread culture to en-US so decimal.Parse reads '.' as the decimal point and
            // ',' as a group separator, and so decimal ToString and the date format write '.' and
            // English month names. The thread keeps this culture after the call returns.
            Thread.CurrentThread.CurrentCulture = new CultureInfo("en-US");

            //Parsed form of the hand histories used for HM2 and HM3
            StringBuilder DetailLines = new StringBuilder();

            // Collects the header values (game, limits, blinds, tournament data, button, seat
            // count, currency) that become the HandDetails attributes at the end.
            HandDetails TheHandDetails = new HandDetails();
            TheHandDetails.SiteName = "Entraction";

            //TourneyPot, accumulates the amount of money this tournament wagered.
            decimal TourneyPot = 0;
            // Sum of every seated player's starting stack, filled only for tournament hands and
            // later used to estimate the field size.
            decimal TotalTournamentChips = 0;

            //Used to keep track of which seats players are at, some hands have their actions written out before they are seated
            Dictionary<string, decimal> StartingStackSizes = new Dictionary<string, decimal>();
            // Seat number to player. The Dealer line uses it to turn the dealer's name into
            // ButtonSeat, while StartingStackSizes holds the same stacks keyed by name for the
            // finish calculation.
            Dictionary<int, PlayerSeat> SeatList = new Dictionary<int, PlayerSeat>();

            //Used to keep track of how much each player wagered on each street, used at the end to verify that no illegal amounts
            //are claimed.
            Dictionary<string, decimal> CurrentDealingPlayerPutIn = new Dictionary<string, decimal>();
            // Filled by the same blind and action lines as the street totals but never reset
            // between streets. It is passed, together with StartingStackSizes and PlayerReturned,
            // to the finish calculation for tournaments.
            Dictionary<string, decimal> TotalPlayerPutIn = new Dictionary<string, decimal>();
            // Money each player got back, from Payback and wins lines. Unlike the put-in
            // dictionaries, it gets an entry only when a player first receives something.
            Dictionary<string, decimal> PlayerReturned = new Dictionary<string, decimal>();

            //Setup due to laziness
            Hand = Hand.Replace("\r\n", "\n").Replace("â‚¬", "€");
            // Lines are split on '\n' alone because every "\r\n" was turned into '\n' just above;
            // the split also drops empty lines, and a hand of five or fewer lines ends the call
            // with an empty string.
            string StandardCutText = "\n";

            #region Set Game Type information based on Hand
            //Split the lines of the hand
            string[] SplitArray = Hand.Split(StandardCutText.ToCharArray(), StringSplitOptions.RemoveEmptyEntries);
            //Ensure the hand has a minimum number of lines
            if (SplitArray.Length <= 5)
                return "";
            //Make sure this isn't a triple draw hand
            if (Hand.Contains(": Triple Draw ") || Hand.Contains(" 7 Card Stud ") || Hand.Contains(":  HORSE (7 Card") || Hand.Contains(":  HORSE (Razz ") || Hand.Contains(":  5 Card Draw") || Hand.Contains("-Card Draw "))
                return "INVALID_GAME";

            // Each line goes to the first branch whose test it passes, so branch order matters:
            // Call is tested before Check and Fold, and the ante test before the dealt-cards test.
            // Lines matching no branch are ignored. The Players branch also advances i itself to
            // consume the seat lines.
            for (int i = 0; i < SplitArray.Length; i++)
            {
                string CurrentLine = SplitArray[i];
                // The dealer's name is matched exactly against the seated names, so it finds a
                // seat only if the seat lines came earlier. With no match, ButtonSeat keeps its
                // earlier value.
                if (CurrentLine.StartsWith("Dealer:"))
                {
                    string DealerName = CommonFunctions.GetBetween(CurrentLine, "Dealer:", "", false);
                    foreach (KeyValuePair<int, PlayerSeat> kvp in SeatList)
                    {
                        if (kvp.Value.PlayerName == DealerName)
                        {
                            TheHandDetails.ButtonSeat = kvp.Value.SeatNumber;
                        }
                    }
                }
                else if (CurrentLine.StartsWith("Game #"))
                {
                    // Any exception while reading the header sets IsError instead of stopping the
                    // loop. Later lines are still read, but the method ends by returning an empty
                    // string.
                    try
                    {
                        TheHandDetails.GameNumber = CommonFunctions.GetBetween(CurrentLine, "Game # ", " -", false);
                        // "omaha high" is tested before "omaha hi" because it also contains that
                        // text. A header with "omaha hi" but not "omaha high" is taken as Hi/Lo,
                        // any other Omaha as Omaha, and everything else as Hold'em.
                        if (CurrentLine.ToLower().Contains(" omaha high"))
                            TheHandDetails.ThePokerGame = PokerGame.Omaha;
                        else if (CurrentLine.ToLower().Contains(" omaha hi"))
                            TheHandDetails.ThePokerGame = PokerGame.OmahaHiLo;
                        else if (CurrentLine.ToLower().Contains(" omaha "))
                            TheHandDetails.ThePokerGame = PokerGame.Omaha;
                        else
                            TheHandDetails.ThePokerGame = PokerGame.TexasHoldem;

                        // A header naming none of the three betting structures stops the whole
                        // parse with INVALID_GAME, before any tournament or blind fields are read.
                        if (CurrentLine.ToLower().Contains("no limit"))
                            TheHandDetails.ThePokerGameType = PokerGameType.NLHoldem;
                        else if (CurrentLine.ToLower().Contains("pot limit"))
                            TheHandDetails.ThePokerGameType = PokerGameType.PLHoldem;
                        else if (CurrentLine.ToLower().Contains("fixed limit"))
                            TheHandDetails.ThePokerGameType = PokerGameType.LIMHoldem;
                        else
                        {
                            return "INVALID_GAME";
                        }

                        // A header containing "sit & go" or "tournament", in any letter case, is
                        // treated as a tournament; the tournament number is the second-to-last
                        // space-separated word of the header.
                        if (CurrentLine.ToLower().Contains("sit & go") || CurrentLine.ToLower().Contains("tournament"))
                        {
                            TheHandDetails.IsTourney = true;
                            string[] TextSplits = CurrentLine.Split(' ');
                            TheHandDetails.TourneyNumber = TextSplits[TextSplits.Length - 2];
                            if (CurrentLine.Contains(" Freeroll "))
                            {
                                // Freerolls get a fixed buy-in of 0.01 and no fee instead of being
                                // parsed, so the payout multiples below still give non-zero
                                // amounts.
                                TheHandDetails.TourneyBuyin = 0.01m;
                                TheHandDetails.TourneyEntryFee = 0;
                            }
                            else
                            {
                                // The euro sign is swapped for "$" so one GetBetween call finds
                                // the buy-in between the currency sign and the "+". A value that
                                // fails to parse leaves TourneyBuyin as it was.
                                string TourneyBuyin = CommonFunctions.GetBetween(CurrentLine.Replace("€", "$"), "$", "+", false);
                                try
                                {
                                    TheHandDetails.TourneyBuyin = decimal.Parse(TourneyBuyin);
                                }
                                catch { }
                                // The fee is the text after "+" up to the next space. A value that
                                // still fails to parse after the slash trim leaves TourneyEntryFee
                                // unchanged.
                                string TourneyEntryFee = CommonFunctions.GetBetween(CurrentLine.Replace("€", "$"), "+", " ", true);
                                try
                                {
                                    if (TourneyEntryFee.Contains("/")) //Entraciton cash hand history Euro tournaments, can be "€11/0.75"
                                        TourneyEntryFee = TourneyEntryFee.Substring(0, TourneyEntryFee.IndexOf("/"));
                                    TheHandDetails.TourneyEntryFee = decimal.Parse(TourneyEntryFee);
                                }
                                catch { }
                            }
                            TheHandDetails.TourneyTables = 1; //Not 100% sure about this, I think all Entraction tournaments started 1 table, but I'm not going to risk always parsing it to 1 if it is different.  We'll see if this becomes an issue
                            TheHandDetails.TourneySpeed = 2; //Not 100% sure about this either, seems like most game are Turbo, but if I assume this it will be inaccurate in a lot of cases.  We'll see
                            TheHandDetails.TourneyType = "";
                        }
                        else
                        {
                            // Cash hands set every tournament field explicitly to zero or an empty
                            // string.
                            TheHandDetails.IsTourney = false;
                            TheHandDetails.TourneyBuyin = 0;
                            TheHandDetails.TourneyEntryFee = 0;
                            TheHandDetails.TourneyNumber = "";
                            TheHandDetails.TourneyTables = 0;
                            TheHandDetails.TourneyType = "";
                            TheHandDetails.TourneySpeed = 0;
                        }

                        // Tournament headers carry the blind pair in chips between " Limit " and "
                        // - ". A "30/60" pair gives SB 30 and BB 60, halved to 15 and 30 for fixed
                        // limit. A failure here is swallowed and leaves the blinds as they were;
                        // after the loop, a zero big blind marks the hand as an error and a zero
                        // small blind is derived from the big blind.
                        if (TheHandDetails.IsTourney)//set manually from tourney info
                        {
                            try
                            {
                                string Levels = CommonFunctions.GetBetween(CurrentLine, " Limit ", " - ", false); //30/60
                                TheHandDetails.SmallBlindAmount = decimal.Parse(Levels.Split('/')[0]);
                                TheHandDetails.BigBlindAmount = decimal.Parse(Levels.Split('/')[1]);
                                if (TheHandDetails.ThePokerGameType == PokerGameType.LIMHoldem)
                                {
                                    TheHandDetails.SmallBlindAmount = TheHandDetails.SmallBlindAmount / 2;
                                    TheHandDetails.BigBlindAmount = TheHandDetails.BigBlindAmount / 2;
                                }
                            }
                            catch { }
                        }
                        else
                        {
                            // Cash headers are read between " EUR " and " -" and split on '/'. A
                            // missing '/' throws, and the catch below then marks the hand as an
                            // error.
                            string Levels = CommonFunctions.GetBetween(CurrentLine, " EUR ", " -", false); //$0.01/$0.02
                            string SB = Levels.Split('/')[0];
                            string BB = Levels.Split('/')[1];

                            // When the big-blind part also names an ante, the ante is read from
                            // between " and " and " Ante", and the big blind is cut back to the
                            // text before " and".
                            if (BB.Contains("Ante"))
                            {
                                TheHandDetails.Ante = decimal.Parse(CommonFunctions.GetBetween(BB, " and ", " Ante", false));
                                BB = BB.Substring(0, BB.IndexOf(" and"));
                            }

                            if (TheHandDetails.ThePokerGameType == PokerGameType.LIMHoldem)
                            {
                                //We use this / 2 business because we want the SB listed as the small bet amount, and the
                                // BB listed as the BB/SB so that our Fixed limit import code works
                                TheHandDetails.SmallBlindAmount = (GetDecimalValue(SB)) / 2;
                                // Example: a fixed-limit pair of "0,10" and "0,20" parses to 0.10
                                // and 0.20, stored as SmallBlindAmount 0.05 and BigBlindAmount
                                // 0.10.
                                TheHandDetails.BigBlindAmount = GetDecimalValue(BB) / 2;
                            }
                            else
                            {
                                TheHandDetails.SmallBlindAmount = GetDecimalValue(SB);
                                TheHandDetails.BigBlindAmount = GetDecimalValue(BB);
                            }
                        }

                        // The table name is whatever sits between ' Table "' and the next double
                        // quote, passed through FixTableName.
                        TheHandDetails.TableName = CommonFunctions.FixTableName(CommonFunctions.GetBetween(CurrentLine, " Table \"", "\"", true));

                        // Every hand that reaches this point is marked as real money, tournaments
                        // included.
                        TheHandDetails.IsRealMoney = true;
                    }
                    catch (Exception Ex)
                    {
                        TheHandDetails.IsError = true;
                    }
                }
                else if (CurrentLine.StartsWith("Players"))
                {
                    // The seat count comes from "max 6" or "max 2" in the Players line; anything
                    // else, including no marker at all, is taken as a 10-seat table.
                    if (CurrentLine.Contains("max 6"))
                        TheHandDetails.MaxTableSeats = 6;
                    else if (CurrentLine.Contains("max 2"))
                        TheHandDetails.MaxTableSeats = 2;
                    else
                        TheHandDetails.MaxTableSeats = 10;

                    // Consumes seat lines until the Dealer line or the last line. The index is
                    // stepped back at the Dealer line, so the outer loop still processes it and sets
                    // the button.
                    while (i + 1 < SplitArray.Length && SplitArray[i].Trim() != "" && !SplitArray[i].StartsWith("Dealer:"))
                    {
                        i++;
                        CurrentLine = SplitArray[i];
                        if (!CurrentLine.StartsWith("Dealer:"))
                        {
                            try
                            {
                                // A seat line holds the name before its last '(', the stack after
                                // that '(' up to " in", and the seat number after the last "seat
                                // ". For a line such as "Bob (EUR 12,50 in chips, seat 4)" this
                                // gives name "Bob", seat 4 and stack 12.50, and the "EUR" marks
                                // the hand's currency as euro.
                                string PlayerName = CurrentLine.Substring(0, CurrentLine.LastIndexOf("(")).Trim();
                                int SeatNumber = int.Parse(CurrentLine.Substring(CurrentLine.LastIndexOf("seat ") + 5).Replace(")", ""));
                                string StackSize = CurrentLine.Substring(CurrentLine.LastIndexOf("(") + 1);
                                if (StackSize.Contains("EUR"))
                                    TheHandDetails.Currency = CurrencyType.Currency_Euro;
                                StackSize = StackSize.Substring(0, StackSize.IndexOf(" in")).Replace("EUR ", "");
                                decimal Stack = GetDecimalValue(StackSize);
                                DetailLines.Append("<DetailLine PlayerName=\"" + XmlAttr(PlayerName) + "\" Action=\"Seat\" SeatNumber=\"" + SeatNumber + "\" StackSize=\"" + Stack + "\"/>\n");
                                PlayerSeat ThePlayerSeat = new PlayerSeat();
                                ThePlayerSeat.PlayerName = PlayerName;
                                ThePlayerSeat.StackSize = Stack;
                                ThePlayerSeat.SeatNumber = SeatNumber;
                                // A repeated seat number or player name makes Add throw into the
                                // empty catch below, which skips the remaining steps for that
                                // line; the same catch drops lines that do not slice or parse.
                                SeatList.Add(SeatNumber, ThePlayerSeat);
                                StartingStackSizes.Add(PlayerName, ThePlayerSeat.StackSize);
                                // Both put-in dictionaries get a zero entry for every seated
                                // player here. Later branches index them directly, so a line
                                // naming a player missing from the seat list throws out of
                                // ProcessHand.
                                TotalPlayerPutIn.Add(PlayerName, 0);
                                CurrentDealingPlayerPutIn.Add(PlayerName, 0);
                                if (TheHandDetails.IsTourney)
                                {
                                    TotalTournamentChips += ThePlayerSeat.StackSize;
                                }
                            }
                            catch { }
                        }
                        else
                        {
                            i--;
                            break;
                        }
                    }
                }
                else if (CurrentLine.StartsWith("Game ended "))
                {
                    // The text after "Game ended " must be a date with '-' between year, month and
                    // day, then a space, then a time with ':' between hour, minute and second.
                    // Anything else throws out of ProcessHand, because this branch has no catch.
                    string GameDate = CurrentLine.Substring(11);
                    string[] GameDateSplit = GameDate.Split(' ');
                    string[] DashSplit = GameDateSplit[0].Split('-');
                    string[] ColonSplit = GameDateSplit[1].Split(':');
                    TheHandDetails.HandDate = new DateTime(int.Parse(DashSplit[0]), int.Parse(DashSplit[1]), int.Parse(DashSplit[2]), int.Parse(ColonSplit[0]), int.Parse(ColonSplit[1]), int.Parse(ColonSplit[2]));
                }
                else if (CurrentLine.StartsWith("Small Blind:"))
                {
                    // The name starts after the 13 characters of "Small Blind: " and runs to the
                    // last '('; the amount is between that '(' and ')'. The other blind branches
                    // use the same slicing with their own prefix lengths.
                    string PlayerName = CurrentLine.Substring(13, CurrentLine.LastIndexOf("(") - 13).Trim();
                    string Levels = CurrentLine.Substring(CurrentLine.LastIndexOf("(") + 1).Replace(")", "");
                    decimal SmallBlind = GetDecimalValue(Levels);
                    DetailLines.Append("<DetailLine PlayerName=\"" + XmlAttr(PlayerName) + "\" Action=\"PostedSB\" Amount=\"" + SmallBlind + "\"/>\n");
                    // Blinds count toward both the street total and the hand total, so a later
                    // all-in on the same street is compared against them.
                    CurrentDealingPlayerPutIn[PlayerName] += SmallBlind;
                    TotalPlayerPutIn[PlayerName] += SmallBlind;
                }
                else if (CurrentLine.StartsWith("Big Blind:"))
                {
                    // 11 is the length of "Big Blind: ".
                    string PlayerName = CurrentLine.Substring(11, CurrentLine.LastIndexOf("(") - 11).Trim();
                    string Levels = CurrentLine.Substring(CurrentLine.LastIndexOf("(") + 1).Replace(")", "");
                    decimal BigBlind = GetDecimalValue(Levels);
                    DetailLines.Append("<DetailLine PlayerName=\"" + XmlAttr(PlayerName) + "\" Action=\"PostedBB\" Amount=\"" + BigBlind + "\"/>\n");
                    CurrentDealingPlayerPutIn[PlayerName] += BigBlind;
                    TotalPlayerPutIn[PlayerName] += BigBlind;
                }
                else if (CurrentLine.StartsWith("Blind out of turn:"))
                {
                    // 19 is the length of "Blind out of turn: "; this blind is written as a
                    // PostedBB line.
                    string PlayerName = CurrentLine.Substring(19, CurrentLine.LastIndexOf("(") - 19).Trim();
                    string Levels = CurrentLine.Substring(CurrentLine.LastIndexOf("(") + 1).Replace(")", "");
                    decimal BigBlind = GetDecimalValue(Levels);
                    DetailLines.Append("<DetailLine PlayerName=\"" + XmlAttr(PlayerName) + "\" Action=\"PostedBB\" Amount=\"" + BigBlind + "\"/>\n");
                    CurrentDealingPlayerPutIn[PlayerName] += BigBlind;
                    TotalPlayerPutIn[PlayerName] += BigBlind;
                }
                else if (CurrentLine.StartsWith("Big + Small Blind:") || CurrentLine.StartsWith("Small + Big Blind:"))//Only call when the big blind/small blind fell on the same player
                {
                    // 19 is also the length of "Big + Small Blind: " and "Small + Big Blind: ".
                    // The combined amount goes into the hand total only, not the street total, so
                    // the all-in branch does not see it when looking for the largest amount on the
                    // street.
                    string PlayerName = CurrentLine.Substring(19, CurrentLine.LastIndexOf("(") - 19).Trim();
                    string Levels = CurrentLine.Substring(CurrentLine.LastIndexOf("(") + 1).Replace(")", "");
                    decimal Blind = GetDecimalValue(Levels);
                    DetailLines.Append("<DetailLine PlayerName=\"" + XmlAttr(PlayerName) + "\" Action=\"PostedBB\" Amount=\"" + Blind + "\"/>\n");
                    TotalPlayerPutIn[PlayerName] += Blind;
                }
                else if (CurrentLine.Contains(" Ante  "))
                {
                    // Antes count toward the hand total but not the street total, so they never
                    // make an all-in look like a call or a raise.
                    string PlayerName = CurrentLine.Substring(0, CurrentLine.IndexOf(" Ante     ")).Trim();
                    string Amount = CurrentLine.Substring(CurrentLine.LastIndexOf("(") + 1).Replace(")", "");
                    decimal AnteAmount = GetDecimalValue(Amount);
                    TotalPlayerPutIn[PlayerName] += AnteAmount;
                    DetailLines.Append("<DetailLine PlayerName=\"" + XmlAttr(PlayerName) + "\" Action=\"PostedAnte\" Amount=\"" + AnteAmount + "\"/>\n");
                }
                else if (CurrentLine.Contains(" was dealt:"))
                {
                    // If the dealt name differs from a seated name only in letter case, it is
                    // replaced with the seated spelling so the HeroCards line names the same
                    // player as the Seat line. With no match, the name is kept as written.
                    string PlayerName = CurrentLine.Substring(0, CurrentLine.IndexOf(" was dealt:")); ;
                    if (!StartingStackSizes.ContainsKey(PlayerName))
                    {
                        foreach (string key in StartingStackSizes.Keys)
                        {
                            if (key.ToLower() == PlayerName.ToLower())
                            {
                                PlayerName = key;
                                break;
                            }
                        }
                    }
                    // 12 skips the 11 characters of " was dealt:" and the following space;
                    // removing spaces and dashes leaves two characters per card.
                    string CardString = CurrentLine.Substring(CurrentLine.IndexOf(" was dealt:") + 12).Replace(" ", "").Replace("-", "");
                    //Sometimes we have stinkcards, which show up as 2 "-" characters, so we need to check to make sure they have revealed their cards before we add them
                    if (CardString.Length == 4 || CardString.Length == 8)//A holdem hand has a length of 4, an omaha hand a length of 8
                    {
                        DetailLines.Append("<DetailLine Action=\"DealingDownCards\" />\n"); //Dealing the cards to players is the only info obtainable from such a line
                        DetailLines.Append("<DetailLine PlayerName=\"" + XmlAttr(PlayerName) + "\" Action=\"HeroCards\" Cards=\"" + XmlAttr(CardString) + "\" />\n");
                    }
                }
                else if (CurrentLine.Contains(" Call     "))
                {
                    // The Call, Bet, Raise and All-In branches take the name from before the
                    // action word and the amount from inside the last parentheses, then add that
                    // amount to both the street and the hand totals.
                    string PlayerName = CurrentLine.Substring(0, CurrentLine.IndexOf(" Call     ")).Trim();
                    string CallAmount = CurrentLine.Substring(CurrentLine.LastIndexOf("(") + 1).Replace(")", "");
                    decimal Call = GetDecimalValue(CallAmount);
                    CurrentDealingPlayerPutIn[PlayerName] += Call;
                    TotalPlayerPutIn[PlayerName] += Call;
                    DetailLines.Append("<DetailLine PlayerName=\"" + XmlAttr(PlayerName) + "\" Action=\"Calls\" Amount=\"" + Call + "\"/>\n");
                }
                else if (CurrentLine.Trim().EndsWith("Check"))
                {
                    // A line whose trimmed text ends with "Check" or "Fold" carries no amount; the
                    // name is everything before the last occurrence of that word.
                    string PlayerName = CurrentLine.Substring(0, CurrentLine.LastIndexOf("Check")).Trim();
                    DetailLines.Append("<DetailLine PlayerName=\"" + XmlAttr(PlayerName) + "\" Action=\"Checks\"/>\n");
                }
                else if (CurrentLine.Trim().EndsWith("Fold"))
                {
                    string PlayerName = CurrentLine.Substring(0, CurrentLine.LastIndexOf("Fold")).Trim();
                    DetailLines.Append("<DetailLine PlayerName=\"" + XmlAttr(PlayerName) + "\" Action=\"Folds\"/>\n");
                }
                else if (CurrentLine.Contains(" Bet      "))
                {
                    string PlayerName = CurrentLine.Substring(0, CurrentLine.IndexOf(" Bet      ")).Trim();
                    string BetAmount = CurrentLine.Substring(CurrentLine.LastIndexOf("(") + 1).Replace(")", "");
                    decimal Bet = GetDecimalValue(BetAmount);
                    CurrentDealingPlayerPutIn[PlayerName] += Bet;
                    TotalPlayerPutIn[PlayerName] += Bet;
                    DetailLines.Append("<DetailLine PlayerName=\"" + XmlAttr(PlayerName) + "\" Action=\"Bets\" Amount=\"" + Bet + "\"/>\n");
                }
                else if (CurrentLine.Contains(" Raise    "))
                {
                    string PlayerName = CurrentLine.Substring(0, CurrentLine.IndexOf(" Raise    ")).Trim();
                    string RaiseAmount = CurrentLine.Substring(CurrentLine.LastIndexOf("(") + 1).Replace(")", "");
                    decimal Raise = GetDecimalValue(RaiseAmount);
                    CurrentDealingPlayerPutIn[PlayerName] += Raise;
                    TotalPlayerPutIn[PlayerName] += Raise;
                    DetailLines.Append("<DetailLine PlayerName=\"" + XmlAttr(PlayerName) + "\" Action=\"Raises\" Amount=\"" + Raise + "\"/>\n");
                }
                else if (CurrentLine.Contains(" All-In    "))//Could be a Bet, Raise, or Call, need to determine which
                {
                    // The line does not say which action the all-in was, so it is chosen from the
                    // street totals. If nothing has been put in by anyone this street, it is a
                    // bet. If the largest street total is at least this player's street total plus
                    // the all-in, it is a call; otherwise it is a raise. Example: largest 100,
                    // player already in for 20: an all-in of 60 reaches 80 and is a call, an
                    // all-in of 100 reaches 120 and is a raise.
                    string PlayerName = CurrentLine.Substring(0, CurrentLine.IndexOf(" All-In  ")).Trim();
                    string AllInAmount = CurrentLine.Substring(CurrentLine.LastIndexOf("(") + 1).Replace(")", "");
                    decimal AllIn = GetDecimalValue(AllInAmount);
                    decimal LargestCurrentAmount = 0;
                    foreach (KeyValuePair<string, decimal> kvp in CurrentDealingPlayerPutIn)
                    {
                        if (kvp.Value > LargestCurrentAmount)
                            LargestCurrentAmount = kvp.Value;
                    }

                    if (LargestCurrentAmount == 0)
                        DetailLines.Append("<DetailLine PlayerName=\"" + XmlAttr(PlayerName) + "\" Action=\"Bets\" Amount=\"" + AllIn + "\"/>\n");
                    else if (LargestCurrentAmount >= AllIn + CurrentDealingPlayerPutIn[PlayerName])
                        DetailLines.Append("<DetailLine PlayerName=\"" + XmlAttr(PlayerName) + "\" Action=\"Calls\" Amount=\"" + AllIn + "\"/>\n");
                    else
                        DetailLines.Append("<DetailLine PlayerName=\"" + XmlAttr(PlayerName) + "\" Action=\"Raises\" Amount=\"" + AllIn + "\"/>\n");
                    // The totals are updated only after the classification, so the comparison uses
                    // the player's earlier street amount without this all-in.
                    CurrentDealingPlayerPutIn[PlayerName] += AllIn;
                    TotalPlayerPutIn[PlayerName] += AllIn;
                }
                else if (CurrentLine.StartsWith("Flop                        "))
                {
                    // Each new board street clears the street totals; the hand totals are left
                    // alone.
                    ZeroOutPlayerPutIn(CurrentDealingPlayerPutIn);
                    // Substring(5) drops the word "Flop"; spaces and dashes are then removed from
                    // the remaining cards.
                    string CardString = CurrentLine.Substring(5).Trim().Replace(" ", "").Replace("-", "");
                    DetailLines.Append("<DetailLine Action=\"DealingFlop\" Cards=\"" + XmlAttr(CardString) + "\" />\n");
                }
                else if (CurrentLine.StartsWith("Turn                        "))
                {
                    ZeroOutPlayerPutIn(CurrentDealingPlayerPutIn);
                    // Only the text after the last '-' is written as the turn's cards; the river
                    // branch below slices the same way.
                    string CardString = CurrentLine.Substring(CurrentLine.LastIndexOf("-") + 1).Trim();
                    DetailLines.Append("<DetailLine Action=\"DealingTurn\" Cards=\"" + XmlAttr(CardString) + "\" />\n");
                }
                else if (CurrentLine.StartsWith("River                       "))
                {
                    ZeroOutPlayerPutIn(CurrentDealingPlayerPutIn);
                    string CardString = CurrentLine.Substring(CurrentLine.LastIndexOf("-") + 1).Trim();
                    DetailLines.Append("<DetailLine Action=\"DealingRiver\" Cards=\"" + XmlAttr(CardString) + "\" />\n");
                }
                else if (CurrentLine.Contains("Payback  "))
                {
                    // Payback amounts are written as Returned lines and added to PlayerReturned,
                    // but not to TourneyPot.
                    string PlayerName = CurrentLine.Substring(0, CurrentLine.IndexOf("Payback  ")).Trim();
                    string PaybackString = CurrentLine.Substring(CurrentLine.LastIndexOf("(") + 1).Replace(")", "");
                    decimal Payback = GetDecimalValue(PaybackString);

                    DetailLines.Append("<DetailLine PlayerName=\"" + XmlAttr(PlayerName) + "\" Action=\"Returned\" Amount=\"" + Payback + "\"/>\n");
                    if (!PlayerReturned.ContainsKey(PlayerName))
                        PlayerReturned.Add(PlayerName, 0);
                    PlayerReturned[PlayerName] += Payback;
                }
                else if (CurrentLine.Replace(" high:", ":").Replace(" low:", ":").Contains("wins:     "))
                {
                    // Replacing " high:" and " low:" with ":" lets hi/lo winner lines match the
                    // same " wins:" marker as ordinary ones, and the name is cut from that same
                    // normalized text.
                    string PlayerName = CurrentLine.Substring(0, CurrentLine.Replace(" high:", ":").Replace(" low:", ":").IndexOf(" wins:   ")).Trim();
                    string WinningsString = "";
                    // With "EUR" present, the amount starts 4 characters after its last
                    // occurrence, past "EUR" and a space. Otherwise it starts 7 characters after
                    // the last " wins:  " in the normalized text.
                    if (CurrentLine.Contains("EUR"))
                        WinningsString = CurrentLine.Substring(CurrentLine.LastIndexOf("EUR") + 4).Trim();
                    else
                        WinningsString = CurrentLine.Replace(" high:", ":").Replace(" low:", ":").Substring(CurrentLine.Replace(" high:", ":").Replace(" low:", ":").LastIndexOf(" wins:  ") + 7).Trim();
                    // Pot labels are cut off in turn so only the amount remains; "split side pot"
                    // is checked before the shorter "side pot" it contains. Example: "1,50 split
                    // side pot" becomes "1,50".
                    if (WinningsString.Contains("split pot"))
                        WinningsString = WinningsString.Substring(0, WinningsString.IndexOf("split pot")).Trim();
                    if (WinningsString.Contains("split side pot"))
                        WinningsString = WinningsString.Substring(0, WinningsString.IndexOf("split side pot")).Trim();
                    if (WinningsString.Contains("side pot"))
                        WinningsString = WinningsString.Substring(0, WinningsString.IndexOf("side pot")).Trim();
                    if (WinningsString.Contains("split main pot"))
                        WinningsString = WinningsString.Substring(0, WinningsString.IndexOf("split main pot")).Trim();
                    if (WinningsString.Contains("main pot"))
                        WinningsString = WinningsString.Substring(0, WinningsString.IndexOf("main pot")).Trim();
                    // to remove reference to hands shown by players at winningtime
                    if (WinningsString.Contains("("))
                        WinningsString = WinningsString.Substring(0, WinningsString.IndexOf("(")).Trim();

                    // Whatever text is left goes to GetDecimalValue, so an unrecognized trailing
                    // label throws out of ProcessHand.
                    decimal WinningsAmount = GetDecimalValue(WinningsString);
                    DetailLines.Append("<DetailLine PlayerName=\"" + XmlAttr(PlayerName) + "\" Action=\"Wins\" Amount=\"" + WinningsAmount + "\"/>\n");
                    // Winnings are added to PlayerReturned alongside paybacks, and also to
                    // TourneyPot.
                    if (!PlayerReturned.ContainsKey(PlayerName)) PlayerReturned.Add(PlayerName, 0);
                    PlayerReturned[PlayerName] += WinningsAmount;
                    TourneyPot += WinningsAmount;
                }
                else if (CurrentLine.Contains("didn't show hand"))
                {
                    try
                    {
                        // 18 skips the 17 characters of " didn't show hand" plus one more;
                        // parentheses, spaces and dashes are then stripped from the cards. A line
                        // that does not slice as expected is dropped by the empty catch.
                        string PlayerName = CurrentLine.Substring(0, CurrentLine.IndexOf(" didn't show hand")).Trim();
                        string Cards = CurrentLine.Substring(CurrentLine.IndexOf(" didn't show hand") + 18);
                        Cards = Cards.Replace(" ", "").Replace("-", "").Replace("(", "").Replace(")", "");
                        // The name here is escaped by hand for &, double quote and <, rather than
                        // through XmlAttr; the cards do go through XmlAttr.
                        DetailLines.Append("<DetailLine PlayerName=\"" + PlayerName.Replace("&", "&amp;").Replace("\"", "&quot;").Replace("<", "&lt;") + "\" Action=\"Mucks\" Cards=\"" + XmlAttr(Cards) + "\"/>\n");
                    }
                    catch { }
                }
                else if (CurrentLine.Contains(" shows:     "))
                {
                    // The cards start 9 characters after where " shows:" begins, which skips the
                    // marker and two more characters. Any text from '(' on is cut off before
                    // spaces and dashes are removed.
                    string PlayerName = CurrentLine.Substring(0, CurrentLine.IndexOf(" shows:  ")).Trim();
                    string Cards = CurrentLine.Substring(CurrentLine.IndexOf(" shows:   ") + 9);
                    if (Cards.Contains("("))
                        Cards = Cards.Substring(0, Cards.IndexOf("("));
                    Cards = Cards.Replace(" ", "").Replace("-", "");
                    DetailLines.Append("<DetailLine PlayerName=\"" + PlayerName.Replace("&", "&amp;").Replace("\"", "&quot;").Replace("<", "&lt;") + "\" Action=\"Shows\" Cards=\"" + XmlAttr(Cards) + "\"/>\n");
                }
                else if (CurrentLine.StartsWith("Rake: "))
                    continue;
            }

            #endregion Set Game Type information based on Hand
            // A hand with no big blind or no game number is flagged as an error and will produce
            // an empty string.
            if (TheHandDetails.BigBlindAmount == 0 || TheHandDetails.GameNumber == "")
                TheHandDetails.IsError = true;
            // A missing small blind is taken as half the big blind; for example, BB 0.10 gives SB
            // 0.05.
            if (TheHandDetails.SmallBlindAmount == 0)
                TheHandDetails.SmallBlindAmount = TheHandDetails.BigBlindAmount / 2;

            if (TheHandDetails.IsTourney)
            {
                // The field size is estimated from the total chips in play, trying 2000, then
                // 1500, then 1250 chips per player; Convert.ToInt16 rounds the quotient to the
                // nearest whole number. 18000 chips gives exactly 9 at 2000. 13500 gives 6.75,
                // rounded to 7; 7×2000 misses, and 13500/1500 = 9 fits. 7500 gives 4 at 2000,
                // which misses, then exactly 5 at 1500, which is rejected, so 7500/1250 = 6. The
                // estimate is used only when it is larger than the current TourneySize.
                if (Convert.ToInt16(TotalTournamentChips / 2000) > TheHandDetails.TourneySize)
                {
                    TheHandDetails.TourneySize = Convert.ToInt16(TotalTournamentChips / 2000);
                    if (TheHandDetails.TourneySize * 2000 != TotalTournamentChips)
                    {
                        TheHandDetails.TourneySize = Convert.ToInt16(TotalTournamentChips / 1500);
                    if (TheHandDetails.TourneySize * 1500 != TotalTournamentChips || TheHandDetails.TourneySize == 5)//5 players is never because of a 1500 chip start, but can be a valid 2000 chip start way sooner in the tourney
                        TheHandDetails.TourneySize = Convert.ToInt16(TotalTournamentChips / 1250);
                    }
                    // Fields over 20 are taken as three tables and fields of 11 to 20 as two;
                    // otherwise TourneyTables keeps the 1 set from the header.
                    if (TheHandDetails.TourneySize > 20)
                        TheHandDetails.TourneyTables = 3;
                    else if (TheHandDetails.TourneySize > 10)
                        TheHandDetails.TourneyTables = 2;
                }

                //This is the indicator for a Double or Nothing tournament
                if (TheHandDetails.TableName.ToUpper().Contains(" DON "))
                {
                    // A table name containing " DON " in any letter case marks Double or Nothing.
                    // The size is then recomputed from 1500 chips per player, replacing the
                    // estimate above; for example, 15000 chips gives 10.
                    TheHandDetails.TourneyType = "Double or Nothing";
                    TheHandDetails.TourneySize = Convert.ToInt16(TotalTournamentChips / 1500);
                }

                // Each entry returned here is written as a TourneyFinished line with its value,
                // and that value also selects the payout line below. An empty result writes
                // neither kind of line.
                Dictionary<string, int> CalculatedFinishes = CommonFunctions.GetCalculatedFinishes(StartingStackSizes, TotalPlayerPutIn, PlayerReturned);
                if (CalculatedFinishes.Count > 0)
                {
                    foreach (KeyValuePair<string, int> kvp in CalculatedFinishes)
                    {
                        DetailLines.Append("<DetailLine PlayerName=\"" + kvp.Key.Replace("&", "&amp;").Replace("\"", "&quot;").Replace("<", "&lt;") + "\" Action=\"TourneyFinished\" Amount=\"" + kvp.Value + "\"/>\n");
                        //Double or Nothing, the top half of the field doubles the buyin
                        if (TheHandDetails.TourneyType == "Double or Nothing")
                        {
                            // Places up to half the field, with the half rounded down by integer
                            // division, get twice the buy-in. Size 10 pays places 1 to 5, and size
                            // 9 pays places 1 to 4. Other places get no winnings line at all.
                            if (kvp.Value <= TheHandDetails.TourneySize / 2)
                                DetailLines.Append("<DetailLine PlayerName=\"" + kvp.Key.Replace("&", "&amp;").Replace("\"", "&quot;").Replace("<", "&lt;") + "\" Action=\"TourneyWinnings\" Amount=\"" + (TheHandDetails.TourneyBuyin * 2).ToString() + "\"/>\n");
                        }
                        else if (TheHandDetails.TourneyTables == 1 && kvp.Value < 4 && TheHandDetails.TourneySize == 9)
                        {
                            // Nine-player single tables pay 4.5, 2.7 and 1.8 times the buy-in to
                            // the top three, nine buy-ins in total; a buy-in of 5 gives 22.5, 13.5
                            // and 9. Places 4 and lower fall through to the final branch and get a
                            // zero winnings line.
                            if (kvp.Value == 1)
                                DetailLines.Append("<DetailLine PlayerName=\"" + kvp.Key.Replace("&", "&amp;").Replace("\"", "&quot;").Replace("<", "&lt;") + "\" Action=\"TourneyWinnings\" Amount=\"" + (TheHandDetails.TourneyBuyin * 4.5m).ToString() + "\"/>\n");
                            else if (kvp.Value == 2)
                                DetailLines.Append("<DetailLine PlayerName=\"" + kvp.Key.Replace("&", "&amp;").Replace("\"", "&quot;").Replace("<", "&lt;") + "\" Action=\"TourneyWinnings\" Amount=\"" + (TheHandDetails.TourneyBuyin * 2.7m).ToString() + "\"/>\n");
                            else if (kvp.Value == 3)
                                DetailLines.Append("<DetailLine PlayerName=\"" + kvp.Key.Replace("&", "&amp;").Replace("\"", "&quot;").Replace("<", "&lt;") + "\" Action=\"TourneyWinnings\" Amount=\"" + (TheHandDetails.TourneyBuyin * 1.8m).ToString() + "\"/>\n");
                            else
                                DetailLines.Append("<DetailLine PlayerName=\"" + kvp.Key.Replace("&", "&amp;").Replace("\"", "&quot;").Replace("<", "&lt;") + "\" Action=\"TourneyWinnings\" Amount=\"0\"/>\n");
                        }
                        else if (TheHandDetails.TourneyTables == 1 && kvp.Value < 4 && TheHandDetails.TourneySize == 10)
                        {
                            // Ten-player single tables pay 5, 3 and 2 buy-ins to the top three,
                            // ten buy-ins in total.
                            if (kvp.Value == 1)
                                DetailLines.Append("<DetailLine PlayerName=\"" + kvp.Key.Replace("&", "&amp;").Replace("\"", "&quot;").Replace("<", "&lt;") + "\" Action=\"TourneyWinnings\" Amount=\"" + (TheHandDetails.TourneyBuyin * 5).ToString() + "\"/>\n");
                            else if (kvp.Value == 2)
                                DetailLines.Append("<DetailLine PlayerName=\"" + kvp.Key.Replace("&", "&amp;").Replace("\"", "&quot;").Replace("<", "&lt;") + "\" Action=\"TourneyWinnings\" Amount=\"" + (TheHandDetails.TourneyBuyin * 3).ToString() + "\"/>\n");
                            else if (kvp.Value == 3)
                                DetailLines.Append("<DetailLine PlayerName=\"" + kvp.Key.Replace("&", "&amp;").Replace("\"", "&quot;").Replace("<", "&lt;") + "\" Action=\"TourneyWinnings\" Amount=\"" + (TheHandDetails.TourneyBuyin * 2).ToString() + "\"/>\n");
                            else
                                DetailLines.Append("<DetailLine PlayerName=\"" + kvp.Key.Replace("&", "&amp;").Replace("\"", "&quot;").Replace("<", "&lt;") + "\" Action=\"TourneyWinnings\" Amount=\"0\"/>\n");
                        }
                        else if (TheHandDetails.TourneyTables == 1 && kvp.Value < 3 && TheHandDetails.TourneySize == 6)
                        {
                            // Six-player single tables pay 4 and 2 buy-ins to the top two, six
                            // buy-ins in total.
                            if (kvp.Value == 1)
                                DetailLines.Append("<DetailLine PlayerName=\"" + kvp.Key.Replace("&", "&amp;").Replace("\"", "&quot;").Replace("<", "&lt;") + "\" Action=\"TourneyWinnings\" Amount=\"" + (TheHandDetails.TourneyBuyin * 4).ToString() + "\"/>\n");
                            else if (kvp.Value == 2)
                                DetailLines.Append("<DetailLine PlayerName=\"" + kvp.Key.Replace("&", "&amp;").Replace("\"", "&quot;").Replace("<", "&lt;") + "\" Action=\"TourneyWinnings\" Amount=\"" + (TheHandDetails.TourneyBuyin * 2).ToString() + "\"/>\n");
                            else
                                DetailLines.Append("<DetailLine PlayerName=\"" + kvp.Key.Replace("&", "&amp;").Replace("\"", "&quot;").Replace("<", "&lt;") + "\" Action=\"TourneyWinnings\" Amount=\"0\"/>\n");
                        }
                        else if (TheHandDetails.TourneySize == 2)
                        {
                            // Heads-up pays the winner twice the buy-in whatever TourneyTables
                            // holds; the loser gets no winnings line from this branch.
                            if (kvp.Value == 1)
                                DetailLines.Append("<DetailLine PlayerName=\"" + kvp.Key.Replace("&", "&amp;").Replace("\"", "&quot;").Replace("<", "&lt;") + "\" Action=\"TourneyWinnings\" Amount=\"" + (TheHandDetails.TourneyBuyin * 2).ToString() + "\"/>\n");
                        }
                        //I know that its not 100% accurate to calculate everyone else's winnings as 0, but it's probably the same amount as buy in for all licensable tournaments, so it works out
                        else
                            DetailLines.Append("<DetailLine PlayerName=\"" + kvp.Key.Replace("&", "&amp;").Replace("\"", "&quot;").Replace("<", "&lt;") + "\" Action=\"TourneyWinnings\" Amount=\"0\"/>\n");
                    }
                }
            }

            // Error-flagged hands return an empty string only here, after every line has already
            // been read.
            if (TheHandDetails.IsError)
                return "";

            StringBuilder sb = new StringBuilder();
            // XmlWriter.Create over a StringBuilder writes UTF-16 text. WriteAttributeString
            // escapes the header values, but the DetailLines fragments are written raw, so their
            // escaping depends entirely on the code that built them.
            XmlWriter writer = XmlTextWriter.Create(sb);
            writer.WriteStartDocument();
            writer.WriteStartElement("HandDetails");
            writer.WriteAttributeString("SiteName", TheHandDetails.SiteName);
            writer.WriteAttributeString("GameNumber", TheHandDetails.GameNumber);
            writer.WriteAttributeString("PokerGame", CommonFunctions.GetPokerGameString(TheHandDetails.ThePokerGame));
            writer.WriteAttributeString("PokerGameType", CommonFunctions.GetPokerGameTypeString(TheHandDetails.ThePokerGameType));
            writer.WriteAttributeString("BigBlindAmount", TheHandDetails.BigBlindAmount.ToString());
            writer.WriteAttributeString("SmallBlindAmount", TheHandDetails.SmallBlindAmount.ToString());
            writer.WriteAttributeString("Ante", TheHandDetails.Ante.ToString());
            // The month abbreviation comes from the en-US culture set at the top of the method.
            writer.WriteAttributeString("HandDate", TheHandDetails.HandDate.ToString("MMM dd,yyyy HH:mm:ss"));
            writer.WriteAttributeString("TableName", TheHandDetails.TableName);
            writer.WriteAttributeString("RealMoney", TheHandDetails.IsRealMoney.ToString());
            writer.WriteAttributeString("IsTourney", TheHandDetails.IsTourney.ToString());
            writer.WriteAttributeString("TourneyBuyin", TheHandDetails.TourneyBuyin.ToString());
            writer.WriteAttributeString("TourneyEntryFee", TheHandDetails.TourneyEntryFee.ToString());
            writer.WriteAttributeString("TourneyNumber", TheHandDetails.TourneyNumber);
            writer.WriteAttributeString("TourneyType", TheHandDetails.TourneyType);
            writer.WriteAttributeString("TourneyTables", TheHandDetails.TourneyTables.ToString());
            writer.WriteAttributeString("TourneySize", TheHandDetails.TourneySize.ToString());
            writer.WriteAttributeString("TourneySpeed", TheHandDetails.TourneySpeed.ToString());
            writer.WriteAttributeString("ButtonSeat", TheHandDetails.ButtonSeat.ToString());
            writer.WriteAttributeString("MaxSeats", TheHandDetails.MaxTableSeats.ToString());
            writer.WriteAttributeString("Currency", CommonFunctions.GetCurrencyString(TheHandDetails.Currency));
            writer.WriteRaw("\n<DetailLines>\n");
            // Backspace characters are replaced with spaces because XML 1.0 does not allow that
            // control character, and raw writing would otherwise put it straight into the output.
            writer.WriteRaw(DetailLines.Replace("\b"," ").ToString());
            writer.WriteRaw("</DetailLines>");
            writer.WriteEndElement();
            writer.WriteEndDocument();
            writer.Flush();
            // Close finishes the writer before the StringBuilder is read back as the result.
            writer.Close();
            return sb.ToString();
        }
        #endregion ProcessHand
    }
}
