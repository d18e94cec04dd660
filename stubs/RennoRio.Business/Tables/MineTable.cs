// Stand-in for RennoRio.Business.Tables.MineTable: reads a hand history, line by line, into a Hand. This stand-in
// reads the PokerStars text format (cash games and tournaments, holdem and omaha); other sites' formats are not read, so
// their tables (IPokerMineTable, MicroGamingMineTable, MergeMineTable, BossMineTable, EverestMineTable) are never made.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Text.RegularExpressions;

namespace RennoRio.Business.Tables
{
    public class MineTable
    {
        private static readonly Regex Header = new Regex(@"^PokerStars (?:Hand|Game) #(\d+):");
        private static readonly Regex Blinds = new Regex(@"\(([^\d(]?)([\d.,]+)/[^\d]?([\d.,]+)");
        private static readonly Regex Date = new Regex(@"(\d{4}/\d{2}/\d{2} \d{1,2}:\d{2}:\d{2})");
        private static readonly Regex TableLine = new Regex(@"^Table '(.+?)' (\d+)-max (?:\(Play Money\) )?Seat #(\d+) is the button");
        private static readonly Regex Seat = new Regex(@"^Seat (\d+): (.+?) \([^\d]?([\d.,]+) in chips");
        private static readonly Regex Post = new Regex(@"^(.+?): posts (small blind|big blind|the ante|small & big blinds) [^\d]?([\d.,]+)");
        private static readonly Regex Dealt = new Regex(@"^Dealt to (.+?) \[(.+?)\]");
        private static readonly Regex Act = new Regex(@"^(.+?): (folds|checks|calls|bets|raises)(?: [^\d]?([\d.,]+))?(?: to [^\d]?([\d.,]+))?( and is all-in)?");
        private static readonly Regex Street = new Regex(@"^\*\*\* (HOLE CARDS|FLOP|TURN|RIVER|SHOW DOWN|SUMMARY) \*\*\*(.*)$");
        private static readonly Regex Uncalled = new Regex(@"^Uncalled bet \([^\d]?([\d.,]+)\) returned to (.+)$");
        private static readonly Regex Collected = new Regex(@"^(.+?) collected [^\d]?([\d.,]+) from");
        private static readonly Regex Shows = new Regex(@"^(.+?): shows \[(.+?)\]");
        private static readonly Regex Showed = new Regex(@"^Seat \d+: (.+?) (?:\(.*?\) )*(?:showed|mucked) \[(.+?)\]");

        private ActionStreets street = ActionStreets.PreFlop;
        private bool isSummary;
        private bool isStarted;
        private double pot;
        private int raises;
        private double bet;
        private readonly Dictionary<TablePlayer, double> streetTotals = new Dictionary<TablePlayer, double>();
        private readonly HashSet<TablePlayer> shown = new HashSet<TablePlayer>();

        public MineTable()
        {
            CurrentHand = new Hand();
        }

        public Hand CurrentHand { get; private set; }

        public Dictionary<string, TablePlayer> PlayersByName
        {
            get { return CurrentHand.PlayersByName; }
        }

        /// <summary>The hand history's actions in order: here, its lines.</summary>
        public List<TableAction> GetActionSequence(string text)
        {
            return text.Split('\n').Select(l => l.Trim()).Where(l => l != "").Select(l => new TableAction { Line = l }).ToList();
        }

        public void ProcessAction(TableAction action)
        {
            ProcessLine(action.Line);
        }

        /// <summary>Reads every line of the hand history, then FinalizeHand.</summary>
        public void ProcessEntireHandHistory(string text)
        {
            GetActionSequence(text).ForEach(ProcessAction);
            CurrentHand.Text = text.Trim();
            CurrentHand.FinalizeHand();
        }

        /// <summary>A table for the hand history's format; throws FormatException for a format this stand-in does not read.</summary>
        public static MineTable GetTableFromHandText(string text, bool isLogging)
        {
            string first = (text ?? "").TrimStart().Split('\n')[0].Trim();
            if (!Header.IsMatch(first))
                throw new FormatException("Not a PokerStars hand history: " + first);
            if (isLogging)
                Logger.WriteLog("PokerStars hand: " + first);
            return new MineTable();
        }

        /// <summary>Reads a whole hand history: every line, then FinalizeHand.</summary>
        public static Hand ReadHand(string text)
        {
            MineTable table = GetTableFromHandText(text, false);
            table.ProcessEntireHandHistory(text);
            return table.CurrentHand;
        }

        public void ProcessLine(string line)
        {
            Hand hand = CurrentHand;
            Match m;
            if ((m = Header.Match(line)).Success)
            {
                hand.HandNumber = long.Parse(m.Groups[1].Value);
                hand.Table.Site = Sites.PokerStars;
                hand.Table.TableType = line.Contains("Tournament #") ? TableTypes.Tournament : TableTypes.Ring;
                hand.GameType = line.Contains("Omaha") ? GameTypes.Omaha : GameTypes.Holdem;
                Match blinds = Blinds.Match(line);
                if (blinds.Success)
                {
                    hand.SmallBlind = Amount(blinds.Groups[2].Value);
                    hand.BigBlind = Amount(blinds.Groups[3].Value);
                }
                Match date = Date.Match(line);
                if (date.Success)
                    hand.Date = DateTime.ParseExact(date.Groups[1].Value, "yyyy/MM/dd H:mm:ss", CultureInfo.InvariantCulture);
            }
            else if ((m = TableLine.Match(line)).Success)
            {
                hand.Table.Name = m.Groups[1].Value;
                hand.Table.MaximumSeats = int.Parse(m.Groups[2].Value);
                hand.Table.ButtonSeat = int.Parse(m.Groups[3].Value);
            }
            else if ((m = Street.Match(line)).Success)
            {
                NewStreet(m.Groups[1].Value, m.Groups[2].Value);
            }
            else if (isSummary)
            {
                if ((m = Showed.Match(line)).Success)
                    Show(m.Groups[1].Value, m.Groups[2].Value);
            }
            else if (!isStarted && (m = Seat.Match(line)).Success)
            {
                var player = new TablePlayer(m.Groups[2].Value, hand.Table.Site, int.Parse(m.Groups[1].Value), Amount(m.Groups[3].Value));
                hand.PlayersByName[player.Name] = player;
            }
            else if ((m = Post.Match(line)).Success && hand.PlayersByName.ContainsKey(m.Groups[1].Value))
            {
                TablePlayer player = hand.PlayersByName[m.Groups[1].Value];
                double amount = Amount(m.Groups[3].Value);
                bool isAnte = m.Groups[2].Value == "the ante";
                Add(player, HandActionKinds.Post, amount, false, !isAnte);
                if (!isAnte)
                    bet = Math.Max(bet, streetTotals[player]);
            }
            else if ((m = Dealt.Match(line)).Success && hand.PlayersByName.ContainsKey(m.Groups[1].Value))
            {
                TablePlayer hero = hand.PlayersByName[m.Groups[1].Value];
                hero.IsHero = true;
                hero.MyHoleCards = m.Groups[2].Value;
                hand.HeroName = hero.Name;
            }
            else if ((m = Act.Match(line)).Success && hand.PlayersByName.ContainsKey(m.Groups[1].Value))
            {
                Action(hand.PlayersByName[m.Groups[1].Value], m);
            }
            else if ((m = Uncalled.Match(line)).Success && hand.PlayersByName.ContainsKey(m.Groups[2].Value))
            {
                double amount = Amount(m.Groups[1].Value);
                hand.PlayersByName[m.Groups[2].Value].CurrentHand.Stats.Returned += amount;
                pot -= amount;
            }
            else if ((m = Collected.Match(line)).Success && hand.PlayersByName.ContainsKey(m.Groups[1].Value))
            {
                hand.PlayersByName[m.Groups[1].Value].CurrentHand.Stats.Collected += Amount(m.Groups[2].Value);
            }
            else if ((m = Shows.Match(line)).Success)
            {
                Show(m.Groups[1].Value, m.Groups[2].Value);
            }
            hand.PotSize = pot;
        }

        private void NewStreet(string name, string rest)
        {
            string[] boards = Regex.Matches(rest, @"\[(.+?)\]").Cast<Match>().Select(b => b.Groups[1].Value).ToArray();
            string board = string.Join(" ", boards);
            isStarted = true;
            switch (name)
            {
                case "FLOP":
                    street = ActionStreets.Flop;
                    CurrentHand.FlopBoard = board;
                    break;
                case "TURN":
                    street = ActionStreets.Turn;
                    CurrentHand.TurnBoard = board;
                    break;
                case "RIVER":
                    street = ActionStreets.River;
                    CurrentHand.RiverBoard = board;
                    break;
                case "SUMMARY":
                    isSummary = true;
                    return;
                default:
                    return;
            }
            streetTotals.Clear();
            raises = 0;
            bet = 0;
        }

        private void Action(TablePlayer player, Match m)
        {
            double streetTotal = streetTotals.ContainsKey(player) ? streetTotals[player] : 0;
            double toCall = Math.Max(0, bet - streetTotal);
            bool isAllIn = m.Groups[5].Success;
            switch (m.Groups[2].Value)
            {
                case "folds":
                    Add(player, HandActionKinds.Fold, 0, false, false, toCall);
                    break;
                case "checks":
                    Add(player, HandActionKinds.Check, 0, false, false, toCall);
                    break;
                case "calls":
                    Add(player, HandActionKinds.Call, Amount(m.Groups[3].Value), isAllIn, true, toCall);
                    break;
                case "bets":
                    Add(player, HandActionKinds.Bet, Amount(m.Groups[3].Value), isAllIn, true, toCall);
                    bet = streetTotals[player];
                    raises++;
                    break;
                default:
                    Add(player, HandActionKinds.Raise, Amount(m.Groups[4].Value) - streetTotal, isAllIn, true, toCall);
                    bet = streetTotals[player];
                    raises++;
                    break;
            }
        }

        private void Add(TablePlayer player, HandActionKinds kind, double amount, bool isAllIn, bool isStreetMoney, double toCall = 0)
        {
            double before = streetTotals.ContainsKey(player) ? streetTotals[player] : 0;
            if (isStreetMoney)
                streetTotals[player] = before + amount;
            CurrentHand.Actions.Add(new HandAction
            {
                Player = player,
                Street = street,
                Kind = kind,
                Amount = amount,
                StreetTotal = before + (isStreetMoney ? amount : 0),
                PotBefore = pot,
                ToCall = toCall,
                RaisesBefore = raises,
                IsAllIn = isAllIn
            });
            pot += amount;
        }

        private void Show(string name, string cards)
        {
            TablePlayer player;
            if (!CurrentHand.PlayersByName.TryGetValue(name, out player))
                return;
            player.MyHoleCards = cards;
            if (shown.Add(player))
                player.CurrentHand.Stats.ShowedDown = 1;
        }

        private static double Amount(string text)
        {
            return double.Parse(text.Replace(",", ""), CultureInfo.InvariantCulture);
        }
    }

    /// <summary>One step of a hand history (a line of it).</summary>
    public class TableAction
    {
        public string Line { get; set; }
    }

    public class IPokerMineTable : MineTable
    {
    }

    public class MicroGamingMineTable : MineTable
    {
    }

    public class MergeMineTable : MineTable
    {
    }

    public class BossMineTable : MineTable
    {
    }

    public class EverestMineTable : MineTable
    {
    }
}
