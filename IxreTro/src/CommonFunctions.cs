/*
 * Static helpers shared across the importer, grouped into five areas: a lazily loaded cache of
 * three configuration values; converters between card, game, currency, action and street codes and
 * their text forms; substring extractors for parsing text lines; inference of tournament finishing
 * places from one hand's chip movements; and bucketing of stack depth in big blinds. Each
 * configuration getter calls LoadConfiguration on first use. That method copies values out of
 * Configuration into private fields and sets a shared flag, so later reads skip the file until
 * ReloadConfigurationFile forces a fresh copy. Many converters fall back to a default such as an
 * empty string, 0, USD, TexasHoldem or NLHoldem rather than throwing on unknown input.
 */
using System;
using System.Collections.Generic;
using System.Text;

namespace IxreTro
{
    public static class CommonFunctions
    {
        /// <summary>
        /// Cached copies of Configuration values. Only LoadConfiguration writes them, and they hold
        /// the type defaults (0 or false) until it has run.
        /// </summary>
        private static decimal defaultTourneyRake;
        private static decimal defaultTourneyTotalBuyin;
        private static bool williamHillAlternateDateFormat;
        /// <summary>
        /// Set by LoadConfiguration even when reading the file threw, so the getters never retry a
        /// failed read; only ReloadConfigurationFile reads again.
        /// </summary>
        private static bool ConfigurationLoaded = false;

        /// <summary>
        /// Re-reads unconditionally, which is the only way to pick up a changed file once the
        /// loaded flag is set.
        /// </summary>
        public static void ReloadConfigurationFile()
        {
            LoadConfiguration();
        }

        public static decimal DefaultTourneyRake
        {
            get
            {
                // Whichever of the three getters is read first triggers the single load; the same
                // check guards each of them.
                if (!ConfigurationLoaded)
                {
                    LoadConfiguration();                    
                }

                return defaultTourneyRake;
            }
        }

        public static decimal DefaultTourneyTotalBuyin
        {
            get
            {
                if (!ConfigurationLoaded)
                {
                    LoadConfiguration();
                }

                return defaultTourneyTotalBuyin;
            }
        }

        public static bool WilliamHillAlternateDateFormat
        {
            get
            {
                 if (!ConfigurationLoaded)
                {
                    LoadConfiguration();
                }

                return williamHillAlternateDateFormat;
            }
        }

        private static void LoadConfiguration()
        {
            try
            {
                // Any exception from reading is swallowed, so the values copied below are whatever
                // Configuration holds afterwards, possibly its own defaults.
                Configuration.ReadConfigurationFile();
            }
            catch { }

            // The flag is set before the copies, and all three fields are then filled from one
            // snapshot of Configuration.
            ConfigurationLoaded = true;
            williamHillAlternateDateFormat = Configuration.WilliamHillAlternateDateFormat;
            defaultTourneyTotalBuyin = Configuration.DefaultTourneyTotalBuyin;
            defaultTourneyRake = Configuration.DefaultTourneyRake;
        }
        /// <summary>
        /// Converts a 1-based deck index into rank plus suit text. After decrementing, each block
        /// of 13 is one suit in the order diamonds, clubs, hearts, spades, and the remainder gives
        /// the rank, with 0 as ace. For example 1 becomes 0 and gives "Ad", 14 becomes 13 and gives
        /// "Ac", and 52 becomes 51 with remainder 12, giving "Ks".
        /// </summary>
        public static string GetCardStringFromInt52(int CardVal)
        {
            // 0 means no card and yields an empty string rather than a rank and suit.
            if (CardVal == 0)
                return "";

            CardVal--;

            string Suit;
            // Any value outside 0..38, including negatives and indices above 51, falls through to
            // spades.
            if (CardVal >= 0 && CardVal <= 12)
                Suit = "d";
            else if (CardVal >= 13 && CardVal <= 25)
                Suit = "c";
            else if (CardVal >= 26 && CardVal <= 38)
                Suit = "h";
            else
                Suit = "s";

            string Number = "";
            // A negative CardVal leaves a negative remainder here, because C# % keeps the
            // dividend's sign. That remainder matches no branch, so the result is just the suit
            // letter.
            int NumberVal = CardVal % 13;
            if (NumberVal == 0)
                Number = "A";
            else if (NumberVal > 0 && NumberVal < 9)
                Number = (NumberVal + 1).ToString();
            else if (NumberVal == 9)
                Number = "T";
            else if (NumberVal == 10)
                Number = "J";
            else if (NumberVal == 11)
                Number = "Q";
            else if (NumberVal == 12)
                Number = "K";

            return Number + Suit;
        }

        /// <summary>
        /// Maps the ordinal words "first" to "tenth", or the digit strings "1" to "10", to their
        /// number after lowercasing, so "Third" matches. Any other text returns 0, including "11"
        /// or padded input such as " 3". A null argument throws from ToLower.
        /// </summary>
        public static int GetNumberIntFromText(string Text)
        {
            Text = Text.ToLower();

            if (Text == "tenth" || Text == "10")
                return 10;
            else if (Text == "ninth" || Text == "9")
                return 9;
            else if (Text == "eighth" || Text == "8")
                return 8;
            else if (Text == "seventh" || Text == "7")
                return 7;
            else if (Text == "sixth" || Text == "6")
                return 6;
            else if (Text == "fifth" || Text == "5")
                return 5;
            else if (Text == "fourth" || Text == "4")
                return 4;
            else if (Text == "third" || Text == "3")
                return 3;
            else if (Text == "second" || Text == "2")
                return 2;
            else if (Text == "first" || Text == "1")
                return 1;
            else
                return 0;
        }

        /// <summary>
        /// Keeps only the characters whose codes are ASCII digits (48-57), uppercase letters
        /// (65-90), lowercase letters (97-122), space (32) and parentheses (40, 41), then trims
        /// outer spaces. For example "Table #3 (6-max)" becomes "Table 3 (6max)", and accented
        /// letters are dropped. Null or empty input returns an empty string.
        /// </summary>
        public static string FixTableName(string TableName)
        {
            if (TableName == null || TableName == "")
                return "";

            StringBuilder FixedTableName = new StringBuilder();

            for (int i = 0; i < TableName.Length; i++)
            {
                int x = TableName[i];

                if ((x >= 48 && x <= 57) || (x >= 65 && x <= 90) || (x >= 97 && x <= 122) || x == 32 || x == 40 || x == 41)
                {
                    FixedTableName.Append(TableName[i]);
                }
            }

            return FixedTableName.ToString().Trim();
        }
        /// <summary>
        /// Returns the trimmed text between FirstSearch and the next LastSearch after it, or up to
        /// the end of Line when LastSearch is empty. With UseLastIndex the start follows the last
        /// occurrence of FirstSearch instead of the first. Example: Line "Seat 3: Bob (1500)",
        /// FirstSearch "(", LastSearch ")" gives "1500". Any exception, such as one from a null
        /// argument, returns an empty string.
        /// </summary>
        public static string GetBetween(string Line, string FirstSearch, string LastSearch, bool UseLastIndex = false)
        {
            try
            {                
                int Position1, Position2;

                if (UseLastIndex)
                {
                    if (!Line.Contains(FirstSearch))
                        return ""; 

                    Position1 = Line.LastIndexOf(FirstSearch) + FirstSearch.Length;

                    if (LastSearch == "")
                        Position2 = Line.Length;
                    else
                        Position2 = Line.IndexOf(LastSearch, Position1);

                    // If LastSearch does not occur after Position1, IndexOf gives -1 and Substring
                    // throws, so the catch returns an empty string.
                    return Line.Substring(Position1, Position2 - Position1).Trim();
                }
                else
                {
                    if (!Line.Contains(FirstSearch))
                        return "";

                    Position1 = Line.IndexOf(FirstSearch) + FirstSearch.Length;
                    if (LastSearch == "")
                        Position2 = Line.Length;
                    else
                        Position2 = Line.IndexOf(LastSearch, Position1);

                    // Handles the -1 not-found result and an empty span by returning "" directly
                    // instead of relying on the catch.
                    if (Position2 > Position1)
                        return Line.Substring(Position1, Position2 - Position1).Trim();
                    else
                        return "";
                }
            }
            catch
            {
                return "";
            }
        }


        /// <summary>
        /// Same search as GetBetween, except that with an empty LastSearch the result ends at the
        /// first line feed after the start instead of at the end of Line, and Trim then strips a
        /// preceding carriage return. UseLastIndex has no default here. A LastSearch not found
        /// after the start makes Substring throw, which the catch turns into an empty string.
        /// </summary>
        public static string GetBetweenStoppingAtLineBreak(string Line, string FirstSearch, string LastSearch, bool UseLastIndex)
        {
            try
            {
                int Position1, Position2;

                if (UseLastIndex)
                {
                    if (!Line.Contains(FirstSearch))
                        return "";

                    Position1 = Line.LastIndexOf(FirstSearch) + FirstSearch.Length;                    

                        if (LastSearch == "")
                        {
                            Position2 = Line.Length;

                            // Example: Line "Table: Main\r\nSeat 1", FirstSearch "Table:",
                            // LastSearch "". The start is 6 and the line feed is at 12, so the
                            // span " Main\r" trims to "Main".
                            int LineBreak = Line.IndexOf("\n", Position1);
                            if (LineBreak >= 0 && LineBreak < Position2)
                                Position2 = LineBreak;
                        }
                    else
                            Position2 = Line.IndexOf(LastSearch, Position1);

                    return Line.Substring(Position1, Position2 - Position1).Trim();
                }
                else
                {
                    if (!Line.Contains(FirstSearch))
                        return "";

                    Position1 = Line.IndexOf(FirstSearch) + FirstSearch.Length;
                    if (LastSearch == "")
                    {
                        Position2 = Line.Length;

                        int LineBreak = Line.IndexOf("\n", Position1);
                        if (LineBreak >= 0 && LineBreak < Position2)
                            Position2 = LineBreak;
                    }
                    else
                        Position2 = Line.IndexOf(LastSearch, Position1);

                    return Line.Substring(Position1, Position2 - Position1).Trim();

                }
            }
            catch
            {
                return "";
            }
        }

        /// <summary>
        /// Inverse of GetPokerGameFromString. Any value other than Omaha and OmahaHiLo, including
        /// undefined enum values, maps to "TexasHoldem".
        /// </summary>
        public static string GetPokerGameString(PokerGame Game)
        {
            if (Game == PokerGame.Omaha)
                return "Omaha";
            else if (Game == PokerGame.OmahaHiLo)
                return "OmahaHiLo";
            else
                return "TexasHoldem";
        }

        /// <summary>
        /// Unrecognised currencies default to "USD", matching GetCurrencyFromString's fallback, so
        /// such a value comes back as Currency_USD.
        /// </summary>
        public static string GetCurrencyString(CurrencyType Currency)
        {
            try
            {
                if (Currency == CurrencyType.Currency_USD)
                    return "USD";
                else if (Currency == CurrencyType.Currency_Euro)
                    return "EUR";
                else if (Currency == CurrencyType.Currency_GBP)
                    return "GBP";
                else
                    return "USD";
            }
            catch
            {
                return "USD";
            }
        }

        /// <summary>
        /// Any type not listed returns an empty string, which GetPokerGameTypeFromString maps back
        /// to NLHoldem, so unlisted types do not survive a round trip.
        /// </summary>
        public static string GetPokerGameTypeString(PokerGameType GameType)
        {
            if (GameType == PokerGameType.LIMHoldem)
                return "LIMHoldem";
            else if (GameType == PokerGameType.NLHoldem)
                return "NLHoldem";
            else if (GameType == PokerGameType.PLHoldem)
                return "PLHoldem";
            else if (GameType == PokerGameType.RushNLHoldem)
                return "RushNLHoldem";
            else if (GameType == PokerGameType.RushPLHoldem)
                return "RushPLHoldem";
            else if (GameType == PokerGameType.RushLIMHoldem)
                return "RushLIMHoldem";
            else if (GameType == PokerGameType.CapNLHoldem)
                return "CapNLHoldem";
            else if (GameType == PokerGameType.CapPLHoldem)
                return "CapPLHoldem";
            else
                return "";
        }

        /// <summary>
        /// Exact, case-sensitive match: null, lowercase "usd" or any other code gives Currency_USD.
        /// </summary>
        public static CurrencyType GetCurrencyFromString(string Currency)
        {
            try
            {
                if (Currency == "USD")
                    return CurrencyType.Currency_USD;
                else if (Currency == "EUR")
                    return CurrencyType.Currency_Euro;
                else if (Currency == "GBP")
                    return CurrencyType.Currency_GBP;
                else
                    return CurrencyType.Currency_USD;
            }
            catch
            {
                return CurrencyType.Currency_USD;
            }
        }

        /// <summary>
        /// Case-sensitive; unmatched text, including null, yields TexasHoldem.
        /// </summary>
        public static PokerGame GetPokerGameFromString(string Game)
        {
            if (Game == "Omaha")
                return PokerGame.Omaha;
            else if (Game == "OmahaHiLo")
                return PokerGame.OmahaHiLo;
            else
                return PokerGame.TexasHoldem;
        }

        /// <summary>
        /// Unmatched text, including the empty string that GetPokerGameTypeString returns for
        /// unlisted types, falls back to NLHoldem.
        /// </summary>
        public static PokerGameType GetPokerGameTypeFromString(string GameType)
        {
            if (GameType == "NLHoldem")
                return PokerGameType.NLHoldem;
            else if (GameType == "PLHoldem")
                return PokerGameType.PLHoldem;
            else if (GameType == "LIMHoldem")
                return PokerGameType.LIMHoldem;
            else if (GameType == "RushNLHoldem")
                return PokerGameType.RushNLHoldem;
            else if (GameType == "RushPLHoldem")
                return PokerGameType.RushPLHoldem;
            else if (GameType == "RushLIMHoldem")
                return PokerGameType.RushLIMHoldem;
            else if (GameType == "CapNLHoldem")
                return PokerGameType.CapNLHoldem;
            else if (GameType == "CapPLHoldem")
                return PokerGameType.CapPLHoldem;
            else
                return PokerGameType.NLHoldem;
        }

        /// <summary>
        /// Infers tournament finishing places from one hand. Each player's final chips are the
        /// starting stack minus the amount wagered plus the amount won, and players ending at zero
        /// are busted. Busted players are placed below all survivors by starting stack, with larger
        /// stacks placing higher and equal stacks sharing a place. Only players whose place can be
        /// inferred appear in the result, and a winner gets 1 only when exactly one player
        /// survives. Any exception, including a null dictionary, returns an empty dictionary.
        /// </summary>
        public static Dictionary<string, int> GetCalculatedFinishes(Dictionary<string, decimal> Stacks,
                            Dictionary<string, decimal> Wagered, Dictionary<string, decimal> Won)
        {
            try
            {
                Dictionary<string, int> PlayerFinishes = new Dictionary<string, int>();

                int StillAliveCount = 0;

                //work out number of players still alive
                Dictionary<string, decimal> Busted = new Dictionary<string, decimal>();
                foreach (KeyValuePair<string, decimal> kvp in Stacks)
                {
                    decimal PlayerWagered = 0, PlayerWon = 0;

                    // Players missing from Wagered or Won count as having wagered or won nothing.
                    if (Wagered.ContainsKey(kvp.Key))
                        PlayerWagered = Wagered[kvp.Key];

                    if (Won.ContainsKey(kvp.Key))
                        PlayerWon = Won[kvp.Key];

                    // The Busted dictionary collects the players who end
                    // with zero, keyed to their starting stack. StillAliveCount counts those who
                    // end with chips left.
                    if (kvp.Value - PlayerWagered + PlayerWon != 0)
                        StillAliveCount++;
                    else
                        Busted.Add(kvp.Key, kvp.Value);
                }
                //if only 1 player didn't get eliminated assume he won the tournament
                if (StillAliveCount == 1)
                {
                    foreach (KeyValuePair<string, decimal> kvp in Stacks)
                    {
                        if (!Busted.ContainsKey(kvp.Key))
                        {
                            PlayerFinishes.Add(kvp.Key, 1);
                            break;
                        }
                    }
                }

                // With a single busted player the place is simply the one after all survivors; for
                // example, 3 survivors give 4th.
                if (Busted.Count == 1)
                {
                    foreach (KeyValuePair<string, decimal> kvp in Busted)
                    {
                        PlayerFinishes.Add(kvp.Key, StillAliveCount + 1);
                    }
                }
                else if (Busted.Count > 1)
                {
                    List<decimal> StackSizes = new List<decimal>();
                    foreach (KeyValuePair<string, decimal> kvp in Busted)
                    {
                        StackSizes.Add(kvp.Value);
                    }

                    // The list is sorted ascending and walked from the end, so the largest
                    // starting stack is placed first.
                    StackSizes.Sort();

                    int FinishID = 0;
                    int AdditionalPlayers;

                    // Trace with 1 survivor and busted stacks A=100, B=50, C=50, sorted as
                    // [50,50,100]. 100 gives FinishID 1, so A gets 2. The first 50 gives FinishID
                    // 2, so B and C both get 3, and FinishID becomes 3. The second 50 adds nobody,
                    // so FinishID goes to 4 and back to 3. A further 20-chip player would get 5.
                    for (int i = StackSizes.Count - 1; i >= 0; i--)
                    {
                        decimal StackSize = StackSizes[i];

                        FinishID++;
                        AdditionalPlayers = 0;

                        foreach (KeyValuePair<string, decimal> kvp in Busted)
                        {
                            if (kvp.Value == StackSize)
                            {
                                // Stops tied players being added again when their stack value
                                // comes up a second time in StackSizes.
                                if (!PlayerFinishes.ContainsKey(kvp.Key))
                                {
                                    PlayerFinishes.Add(kvp.Key, StillAliveCount + FinishID);
                                    AdditionalPlayers++;
                                }
                            }
                        }
                        // Skips the places taken by ties: two players tied at 3 push the next
                        // distinct stack to 5. When no one was added, the -1 cancels the increment
                        // at the top of the loop.
                        FinishID += AdditionalPlayers - 1;
                    }
                }

                return PlayerFinishes;
            }
            catch
            {
                return new Dictionary<string, int>();
            }
        }

        /// <summary>
        /// Buckets a tournament stack by its depth in big blinds, rounded half away from zero; cash
        /// games always get 0. Depths of 1 to 14 big blinds use their own number, and a stack
        /// rounding to 0 or below gets 1. A zero BigBlind in a tourney throws
        /// DivideByZeroException, which is not caught here.
        /// </summary>
        public static int GetBBGroupID(decimal StackSize, decimal BigBlind, bool IsTourney)
        {
            //used for calculating 3Bet and FoldTo3BetVsSteal

            if (!IsTourney)
                return 0; //cash
            else
            {
                decimal StackSize_BigBlinds = StackSize / BigBlind;
                // Example: 2500 chips at a 100 big blind is 25, giving 16. 1450 at 100 is 14.5,
                // which rounds to 15 and gives 15. A ratio beyond int range makes Convert.ToInt32
                // throw OverflowException.
                int Rounded = Convert.ToInt32(Math.Round(StackSize_BigBlinds, MidpointRounding.AwayFromZero));

                if (Rounded <= 14)
                {
                    if (Rounded > 0)
                        return Rounded; //1 to 14 share the same bbgroup id as the number of big blinds
                    else
                        return 1;

                }
                else if (Rounded > 14 && Rounded <= 20)
                    return 15; //15 - 20
                else if (Rounded > 20 && Rounded <= 30)
                    return 16; //21 - 30
                else if (Rounded > 30 && Rounded <= 40)
                    return 17; //31 - 40
                else if (Rounded > 40 && Rounded <= 50)
                    return 18; //41 - 50
                else if (Rounded > 50 && Rounded <= 80)
                    return 19; //51 - 80
                else
                    return 20; //81+

            }

        }

        /// <summary>
        /// Directory of the executing assembly; CompiledPlayerStats builds its Config and
        /// Importing\Logs paths from it.
        /// </summary>
        public static string ApplicationPath()
        {
            return System.IO.Path.GetDirectoryName(System.Reflection.Assembly.GetExecutingAssembly().Location);
        }

        /// <summary>
        /// Encodes one sequence of actions (X check, B bet, C call, R raise, F fold, as labelled in
        /// PostFlopActions) as an id from 0 to 88, or -1 for empty or unlisted sequences. Ids are
        /// grouped by first letter: F alone is 0, X-led is 1..22, B-led is 23..44, C-led is 45..66
        /// and R-led is 67..88. Only the first four characters count, so "XCRCF" is read as "XCRC"
        /// and gives 8. Matching is case-sensitive, and a null argument throws.
        /// </summary>
        public static int GetActionInt(string ActionString)
        {
            string NewActionString = ActionString;
            if (NewActionString.Length > 4)
                NewActionString = NewActionString.Substring(0, 4);

            if (NewActionString == "")
                return -1; //unknown
            else if (NewActionString == "F")
                return 0; //F
            else if (NewActionString == "XF")
                return 1; //XF
            else if (NewActionString == "XCF")
                return 2; //XCF
            else if (NewActionString == "XCCF")
                return 3; //XCCF
            else if (NewActionString == "XCCC")
                return 4; //XCCC
            else if (NewActionString == "XCCR")
                return 5; //XCCR
            else if (NewActionString == "XCC")
                return 6; //XCC
            else if (NewActionString == "XCRF")
                return 7; //XCRF
            else if (NewActionString == "XCRC")
                return 8; //XCRC
            else if (NewActionString == "XCRR")
                return 9; //XCRR
            else if (NewActionString == "XCR")
                return 10; //XCR
            else if (NewActionString == "XC")
                return 11; //XC
            else if (NewActionString == "XRF")
                return 12; //XRF
            else if (NewActionString == "XRCF")
                return 13; //XRCF
            else if (NewActionString == "XRCC")
                return 14; //XRCC
            else if (NewActionString == "XRCR")
                return 15; //XRCR
            else if (NewActionString == "XRC")
                return 16; //XRC
            else if (NewActionString == "XRRF")
                return 17; //XRRF
            else if (NewActionString == "XRRC")
                return 18; //XRRC
            else if (NewActionString == "XRRR")
                return 19; //XRRR
            else if (NewActionString == "XRR")
                return 20; //XRR
            else if (NewActionString == "XR")
                return 21; //XR
            else if (NewActionString == "X")
                return 22; //X
            else if (NewActionString == "BF")
                return 23; //BF
            else if (NewActionString == "BCF")
                return 24; //BCF
            else if (NewActionString == "BCCF")
                return 25; //BCCF
            else if (NewActionString == "BCCC")
                return 26; //BCCC
            else if (NewActionString == "BCCR")
                return 27; //BCCR
            else if (NewActionString == "BCC")
                return 28; //BCC
            else if (NewActionString == "BCRF")
                return 29; //BCRF
            else if (NewActionString == "BCRC")
                return 30; //BCRC
            else if (NewActionString == "BCRR")
                return 31; //BCRR
            else if (NewActionString == "BCR")
                return 32; //BCR
            else if (NewActionString == "BC")
                return 33; //BC
            else if (NewActionString == "BRF")
                return 34; //BRF
            else if (NewActionString == "BRCF")
                return 35; //BRCF
            else if (NewActionString == "BRCC")
                return 36; //BRCC
            else if (NewActionString == "BRCR")
                return 37; //BRCR
            else if (NewActionString == "BRC")
                return 38; //BRC
            else if (NewActionString == "BRRF")
                return 39; //BRRF
            else if (NewActionString == "BRRC")
                return 40; //BRRC
            else if (NewActionString == "BRRR")
                return 41; //BRRR
            else if (NewActionString == "BRR")
                return 42; //BRR
            else if (NewActionString == "BR")
                return 43; //BR
            else if (NewActionString == "B")
                return 44; //B
            else if (NewActionString == "CF")
                return 45; //CF
            else if (NewActionString == "CCF")
                return 46; //CCF
            else if (NewActionString == "CCCF")
                return 47; //CCCF
            else if (NewActionString == "CCCC")
                return 48; //CCCC
            else if (NewActionString == "CCCR")
                return 49; //CCCR
            else if (NewActionString == "CCC")
                return 50; //CCC
            else if (NewActionString == "CCRF")
                return 51; //CCRF
            else if (NewActionString == "CCRC")
                return 52; //CCRC
            else if (NewActionString == "CCRR")
                return 53; //CCRR
            else if (NewActionString == "CCR")
                return 54; //CCR
            else if (NewActionString == "CC")
                return 55; //CC
            else if (NewActionString == "CRF")
                return 56; //CRF
            else if (NewActionString == "CRCF")
                return 57; //CRCF
            else if (NewActionString == "CRCC")
                return 58; //CRCC
            else if (NewActionString == "CRCR")
                return 59; //CRCR
            else if (NewActionString == "CRC")
                return 60; //CRC
            else if (NewActionString == "CRRF")
                return 61; //CRRF
            else if (NewActionString == "CRRC")
                return 62; //CRRC
            else if (NewActionString == "CRRR")
                return 63; //CRRR
            else if (NewActionString == "CRR")
                return 64; //CRR
            else if (NewActionString == "CR")
                return 65; //CR
            else if (NewActionString == "C")
                return 66; //C
            else if (NewActionString == "RF")
                return 67; //RF
            else if (NewActionString == "RCF")
                return 68; //RCF
            else if (NewActionString == "RCCF")
                return 69; //RCCF
            else if (NewActionString == "RCCC")
                return 70; //RCCC
            else if (NewActionString == "RCCR")
                return 71; //RCCR
            else if (NewActionString == "RCC")
                return 72; //RCC
            else if (NewActionString == "RCRF")
                return 73; //RCRF
            else if (NewActionString == "RCRC")
                return 74; //RCRC
            else if (NewActionString == "RCRR")
                return 75; //RCRR
            else if (NewActionString == "RCR")
                return 76; //RCR
            else if (NewActionString == "RC")
                return 77; //RC
            else if (NewActionString == "RRF")
                return 78; //RRF
            else if (NewActionString == "RRCF")
                return 79; //RRCF
            else if (NewActionString == "RRCC")
                return 80; //RRCC
            else if (NewActionString == "RRCR")
                return 81; //RRCR
            else if (NewActionString == "RRC")
                return 82; //RRC
            else if (NewActionString == "RRRF")
                return 83; //RRRF
            else if (NewActionString == "RRRC")
                return 84; //RRRC
            else if (NewActionString == "RRRR")
                return 85; //RRRR
            else if (NewActionString == "RRR")
                return 86; //RRR
            else if (NewActionString == "RR")
                return 87; //RR
            else if (NewActionString == "R")
                return 88; //R
            else
                return -1; //unknown
        }

        /// <summary>
        /// Rank-only conversion: 14 is accepted as a high ace alongside 1, and values outside 1..14
        /// return an empty string.
        /// </summary>
        public static string GetCardStringFromInt(int CardVal)
        {
            //1=Ace, 10=T, 11=J, 12=Q, 13=K

            if (CardVal == 1 || CardVal == 14)
                return "A";
            else if (CardVal >= 2 && CardVal <= 9)
                return CardVal.ToString();
            else if (CardVal == 10)
                return "T";
            else if (CardVal == 11)
                return "J";
            else if (CardVal == 12)
                return "Q";
            else if (CardVal == 13)
                return "K";
            else
                return "";
        }

        /// <summary>
        /// Display labels for the ids 0 to 40 passed as StreetID; any other id returns an empty
        /// string.
        /// </summary>
        public static string GetStreetDescription(int StreetID)
        {
            if (StreetID == 0)
                return "Overall";
            else if (StreetID == 1)
                return "Flop";
            else if (StreetID == 2)
                return "Turn";
            else if (StreetID == 3)
                return "River";
            else if (StreetID == 4)
                return "Limped Flop";
            else if (StreetID == 5)
                return "Flop as PFR";
            else if (StreetID == 6)
                return "Flop vs PFR";
            else if (StreetID == 7)
                return "Flop as 3Bet";
            else if (StreetID == 8)
                return "Flop vs 3Bet";
            else if (StreetID == 9)
                return "Flop as 4Bet";
            else if (StreetID == 10)
                return "Flop vs 4Bet";
            else if (StreetID == 11)
                return "Flop Call 2 Raisers";
            else if (StreetID == 12)
                return "Flop Raise 2 Raisers";
            else if (StreetID == 13)
                return "Flop Limp Reraised";
            else if (StreetID == 14)
                return "Postflop Limped Flop";
            else if (StreetID == 15)
                return "Postflop as PFR";
            else if (StreetID == 16)
                return "Postflop vs PFR";
            else if (StreetID == 17)
                return "Postflop as 3Bet";
            else if (StreetID == 18)
                return "Postflop vs 3Bet";
            else if (StreetID == 19)
                return "Postflop as 4Bet";
            else if (StreetID == 20)
                return "Postflop vs 4Bet";
            else if (StreetID == 21)
                return "Postflop Call 2 Raisers";
            else if (StreetID == 22)
                return "Postflop Raise 2 Raisers";
            else if (StreetID == 23)
                return "Postflop Limp Reraised";
            else if (StreetID == 24)
                return "Could CBet Flop";
            else if (StreetID == 25)
                return "Could CBet Turn";
            else if (StreetID == 26)
                return "Could CBet River";
            else if (StreetID == 27)
                return "Facing CBet Flop";
            else if (StreetID == 28)
                return "Facing CBet Turn";
            else if (StreetID == 29)
                return "Facing CBet River";
            else if (StreetID == 30)
                return "Turn after Flop Check Raise";
            else if (StreetID == 31)
                return "River after Turn Check Raise";
            else if (StreetID == 32)
                return "Turn after Flop Raise";
            else if (StreetID == 33)
                return "River after Turn Raise";
            else if (StreetID == 34)
                return "Turn after skipping Flop CBet IP";
            else if (StreetID == 35)
                return "River after skipping Turn CBet IP";
            else if (StreetID == 36)
                return "Flop IP vs Skipped CBet";
            else if (StreetID == 37)
                return "Turn IP vs Skipped CBet";
            else if (StreetID == 38)
                return "River IP vs Skipped CBet";
            else if (StreetID == 39)
                return "Turn OOP vs Skipped Flop CBet";
            else if (StreetID == 40)
                return "River OOP vs Skipped Turn CBet";
            else
                return "";     
        }
    }
}
