using System;
using System.Collections.Generic;

namespace IxreTro
{
    /// <summary>
    /// One hand: the raw hand history, its standardized HandDetails XML and, once
    /// ParseStandardizedHand has read that XML, the hand's facts and its players' results.
    /// </summary>
    public class Hand
    {
        /// <summary>
        /// The answer for text that no importer reads, or when an importer fails.
        /// </summary>
        public const string ParsingError = "Parsing Error";

        public Hand()
        {
        }

        /// <summary>
        /// Standardizes the hand history with the importer of its format; a hand that is already
        /// standardized is kept as it is.
        /// </summary>
        public Hand(string HandHistory, string FileName)
        {
            int siteId;
            string siteName, gameNumber;
            HandString = HandHistory ?? "";
            StandardizedHandString = Standardize(HandString, FileName ?? "", out siteId, out siteName, out gameNumber);
            SiteID = siteId;
            SiteName = siteName;
            GameNumber = gameNumber;
        }

        public static string GetStandardizedHandString(string HandHistory, string FileName)
        {
            int siteId;
            string siteName, gameNumber;
            return Standardize(HandHistory ?? "", FileName ?? "", out siteId, out siteName, out gameNumber);
        }

        /// <summary>
        /// One of the five importers: how to tell its hands and how to read them.
        /// </summary>
        private class Importer
        {
            public int SiteID;
            public string SiteName;
            public Func<string, bool> Reads;
            public Func<string, string, string> GetGameNumber;
            public Func<string, string, string> ProcessHand;
        }

        /// <summary>
        /// In the order they are tried: "Game # " (Entraction) comes before "Game #" (Crypto) and
        /// "Starting Hand #" (PKR) before "Hand #" (Ultimate Bet), since each first one holds the
        /// second.
        /// </summary>
        private static readonly Importer[] Importers =
        {
            new Importer { SiteID = MergeImporter.SiteID, SiteName = MergeImporter.SiteName, GetGameNumber = MergeImporter.GetGameNumber, ProcessHand = MergeImporter.ProcessHand,
                Reads = t => t.Contains(MergeImporter.HandSplitText) || t.TrimStart().StartsWith("<description") },
            new Importer { SiteID = PkrImporter.SiteID, SiteName = PkrImporter.SiteName, GetGameNumber = PkrImporter.GetGameNumber, ProcessHand = PkrImporter.ProcessHand,
                Reads = t => t.Contains(PkrImporter.HandSplitText) },
            new Importer { SiteID = EntractionImporter.SiteID, SiteName = EntractionImporter.SiteName, GetGameNumber = EntractionImporter.GetGameNumber, ProcessHand = EntractionImporter.ProcessHand,
                Reads = t => t.Contains(EntractionImporter.HandSplitText) },
            new Importer { SiteID = CryptoImporter.SiteID, SiteName = CryptoImporter.SiteName, GetGameNumber = CryptoImporter.GetGameNumber, ProcessHand = CryptoImporter.ProcessHand,
                Reads = t => t.Contains(CryptoImporter.HandSplitText) },
            new Importer { SiteID = UltimateBetImporter.SiteID, SiteName = UltimateBetImporter.SiteName, GetGameNumber = UltimateBetImporter.GetGameNumber, ProcessHand = UltimateBetImporter.ProcessHand,
                Reads = t => t.Contains(UltimateBetImporter.HandSplitText) },
        };

        /// <summary>
        /// Standardizes with the first importer that reads the text. The importer's own answer
        /// ("SKIP_HAND", "INVALID_GAME", "" ...) is returned as it is; a hand already standardized
        /// is kept, with the site id of its site name; unknown text and an importer's exception
        /// give ParsingError.
        /// </summary>
        private static string Standardize(string Text, string FileName, out int SiteId, out string SiteName, out string GameNumber)
        {
            SiteId = 0;
            SiteName = "";
            GameNumber = "";
            try
            {
                string trimmed = Text.TrimStart();
                if (trimmed.StartsWith("<HandDetails") || (trimmed.StartsWith("<?xml") && trimmed.Contains("<HandDetails")))
                {
                    SiteName = CommonFunctions.GetBetween(Text, "SiteName=\"", "\"");
                    GameNumber = CommonFunctions.GetBetween(Text, "GameNumber=\"", "\"");
                    foreach (Importer importer in Importers)
                        if (importer.SiteName == SiteName) SiteId = importer.SiteID;
                    return Text;
                }
                foreach (Importer importer in Importers)
                {
                    if (!importer.Reads(Text)) continue;
                    SiteId = importer.SiteID;
                    SiteName = importer.SiteName;
                    GameNumber = importer.GetGameNumber(Text, FileName);
                    return importer.ProcessHand(Text, FileName);
                }
            }
            catch (Exception)
            {
            }
            return ParsingError;
        }

        #region Hand facts

        /// <summary>
        /// The hand history as it was given.
        /// </summary>
        public string HandString { get; set; } = "";
        public string StandardizedHandString { get; set; } = "";
        public int SiteID { get; set; }
        public string SiteName { get; set; } = "";
        public string GameNumber { get; set; } = "";
        public string TableName { get; set; } = "";
        public DateTime StartDate { get; set; }
        public int ButtonSeat { get; set; }
        public PokerGame PokerGame { get; set; }
        public PokerGameType PokerGameType { get; set; }
        public CurrencyType Currency { get; set; }
        public bool RealMoney { get; set; }
        public decimal BigBlindAmount { get; set; }
        public decimal SmallBlindAmount { get; set; }
        public decimal AnteAmount { get; set; }
        /// <summary>
        /// The first big and small blind actually posted in the hand.
        /// </summary>
        public decimal BigBlindAmountActual { get; set; }
        public decimal SmallBlindAmountActual { get; set; }

        public bool IsTourney { get; set; }
        public bool IsTourneySummary { get; set; }
        public DateTime TourneySummaryEndTime { get; set; }
        public string TourneyNumber { get; set; } = "";
        public decimal TourneyBuyin { get; set; }
        public decimal TourneyEntryFee { get; set; }
        public string TourneyType { get; set; } = "";
        public int TourneyTables { get; set; }
        public int TourneySpeed { get; set; }
        public int TourneySize { get; set; }

        /// <summary>
        /// Set by the host once the hand is stored; CompiledPlayerStats skips such hands.
        /// </summary>
        public bool ExistsInDB { get; set; }
        public bool IsHandCompleted { get; set; }
        public bool ErrorInHand { get; set; }
        public bool PossibleLateJoiner { get; set; }
        public bool DownCardsDealt { get; set; }

        public string HeroName { get; set; } = "";
        public Cards HeroCards { get; set; } = new Cards();
        public Players Players { get; set; } = new Players();
        /// <summary>
        /// Players who were dealt in and played the hand.
        /// </summary>
        public int NumberOfPlayers { get; set; }
        public int NumberOfPlayersWhoSawFlop { get; set; }
        public int NumberOfPlayersWhoSawTurn { get; set; }
        public int NumberOfPlayersWhoSawRiver { get; set; }

        public Cards FlopCards { get; set; } = new Cards();
        public Card TurnCard { get; set; } = new Card("");
        public Card RiverCard { get; set; } = new Card("");
        public bool FlopHappened { get; set; }
        public bool TurnHappened { get; set; }
        public bool RiverHappened { get; set; }

        #endregion

        #region Betting

        /// <summary>
        /// The street total a player has to reach to call, on the current street.
        /// </summary>
        public decimal CallingBet { get; set; }
        /// <summary>
        /// True once somebody has bet on the current street.
        /// </summary>
        public bool BettingInitiated { get; set; }
        public decimal CurrentPotSize { get; set; }
        /// <summary>
        /// Money put in on each street, 0 preflop to 3 river.
        /// </summary>
        public decimal[] TotalAmountWagered { get; set; } = new decimal[4];
        /// <summary>
        /// The pot before the flop, turn and river (0 to 2), and at showdown (3).
        /// </summary>
        public decimal[] PotSizePerStreet { get; set; } = new decimal[4];
        public decimal AmountPaidToWinners { get; set; }
        public decimal RakeAmount { get; set; }

        public string NameOfFirstRaiserPreflop { get; set; } = "";
        public string NameOfFirstLimperPreflop { get; set; } = "";
        public string NameOfFirstThreeBetPreflop { get; set; } = "";
        /// <summary>
        /// The SeatPositionType of those players as an int, -1 when nobody did it.
        /// </summary>
        public int PositionOfFirstRaiserPreflop { get; set; } = -1;
        public int PositionOfFirstLimperPreflop { get; set; } = -1;
        public int PositionOfFirstThreeBetPreflop { get; set; } = -1;

        public bool StealAttempted { get; set; }
        public bool StealFromSmallBlind { get; set; }
        public string StealerName { get; set; } = "";

        #endregion

        /// <summary>
        /// The group of stats the hand belongs to: its game, stakes, kind and currency.
        /// </summary>
        public GameType GameType
        {
            get
            {
                GameType type = new GameType();
                type.GameTypeDescription = CommonFunctions.GetPokerGameString(PokerGame) + " " + CommonFunctions.GetPokerGameTypeString(PokerGameType);
                type.BigBlind = BigBlindAmount;
                type.SmallBlind = SmallBlindAmount;
                type.Ante = AnteAmount;
                type.IsTourney = IsTourney;
                type.PokerGameType = (int)PokerGameType;
                type.PokerGame = (int)PokerGame;
                type.Currency_ID = (int)Currency;
                return type;
            }
        }

        /// <summary>
        /// The board as it stood on a street, cards separated by spaces: 1 (preflop) is empty, 2
        /// the flop, 3 the flop and turn, 4 and above the whole board.
        /// </summary>
        public string GetBoard(int Street)
        {
            List<string> board = new List<string>();
            if (Street >= 2)
                for (int i = 0; i < FlopCards.CardCount; i++) board.Add(FlopCards[i].ToString());
            if (Street >= 3 && TurnHappened) board.Add(TurnCard.ToString());
            if (Street >= 4 && RiverHappened) board.Add(RiverCard.ToString());
            return string.Join(" ", board.ToArray());
        }

        /// <summary>
        /// Shares the hand's rake among the players who played it, in proportion to what each put
        /// in.
        /// </summary>
        public void CalculateRake()
        {
            decimal wagered = 0;
            foreach (PlayerHand p in Players.Player)
                if (p.PlayedHand) wagered += p.AmountWagered;
            foreach (PlayerHand p in Players.Player)
                p.CalculatedRake = (p.PlayedHand && wagered > 0) ? RakeAmount * p.AmountWagered / wagered : 0;
        }

        /// <summary>
        /// Sit and go prizes as shares of the prize pool (buy-in times field): the winner takes
        /// all heads up, 70/30 up to six players and 50/30/20 up to ten. Larger fields get none.
        /// </summary>
        private decimal[] GetSngPrizes()
        {
            decimal pool = TourneyBuyin * TourneySize;
            if (TourneySize == 2) return new decimal[] { pool };
            if (TourneySize > 2 && TourneySize <= 6) return new decimal[] { pool * 0.7M, pool * 0.3M };
            if (TourneySize > 6 && TourneySize <= 10) return new decimal[] { pool * 0.5M, pool * 0.3M, pool * 0.2M };
            return null;
        }

        /// <summary>
        /// For a sit and go hand that two to four players took to showdown all in, sets each
        /// player's IcmDollarsWon: the prize money the player could expect after the hand, over
        /// the boards still to come, less the prize equity before it (IcmEv). Fast uses the
        /// heads-up preflop shortcut.
        /// </summary>
        public void SngUpdateAllInEV(bool Fast)
        {
            try
            {
                decimal[] prizes = GetSngPrizes();
                if (prizes == null) return;

                List<PlayerHand> played = new List<PlayerHand>();
                foreach (PlayerHand p in Players.Player)
                    if (p.PlayedHand) played.Add(p);

                List<int> allIn = new List<int>();
                int street = 0;
                for (int i = 0; i < played.Count; i++)
                {
                    PlayerHand p = played[i];
                    if (!p.SawShowdown || p.DealtCards.ToOrderedString() == "") continue;
                    allIn.Add(i);
                    int wentAllIn = p.StreetWentAllIn == 0 ? 4 : p.StreetWentAllIn;
                    if (wentAllIn > street) street = wentAllIn;
                }
                if (allIn.Count < 2 || allIn.Count > 4 || street > 3) return;

                decimal[] before = new decimal[played.Count];
                decimal[] after = new decimal[played.Count];
                decimal[] stacks = new decimal[played.Count];
                decimal[] contributed = new decimal[played.Count];
                string[] names = new string[played.Count];
                for (int i = 0; i < played.Count; i++)
                {
                    before[i] = played[i].StackSize;
                    after[i] = played[i].StackSize + played[i].NetAmountWon;
                    // Players out of the showdown keep what they did not put in; a covering caller's
                    // whole stack goes in, so the last side pot gives him back what he did not put in.
                    stacks[i] = allIn.Contains(i) ? played[i].StackSize : played[i].StackSize - played[i].AmountWagered;
                    contributed[i] = allIn.Contains(i) ? played[i].StackSize : played[i].AmountWagered;
                    names[i] = played[i].PlayerName;
                }

                string[] pockets = new string[allIn.Count];
                int winner = -1;
                decimal mostWon = 0;
                for (int k = 0; k < allIn.Count; k++)
                {
                    pockets[k] = played[allIn[k]].DealtCards.ToString();
                    if (played[allIn[k]].AmountWon > mostWon)
                    {
                        mostWon = played[allIn[k]].AmountWon;
                        winner = k;
                    }
                }

                string text = "";
                int gameType = PokerGame == PokerGame.TexasHoldem ? 0 : PokerGame == PokerGame.Omaha ? 1 : 2;
                decimal[,] evs = IcmEv.GetSngAllInEv(pockets, GetBoard(street), GetBoard(4), allIn.ToArray(), contributed, stacks, prizes, winner, names, ref text, gameType, Fast);
                if (evs == null) return;

                decimal[] equityBefore = IcmEv.GetIcmEvs(prizes, (decimal[])before.Clone(), before);
                decimal[] equityAfter = IcmEv.GetIcmEvs(prizes, (decimal[])after.Clone(), before);
                for (int i = 0; i < played.Count; i++)
                {
                    // evs[i, 0] is the expected prize equity less that of the real outcome.
                    played[i].IcmDollarsWon = evs[i, 0] + equityAfter[i] - equityBefore[i];
                }
            }
            catch (Exception)
            {
            }
        }
    }
}
