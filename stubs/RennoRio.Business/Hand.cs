// Stand-in for RennoRio.Business.Hand, Table, TablePlayer, PlayerHand and their actions: one played hand as the hand
// reading (Tables.MineTable) builds it, with what each player did and held, worked out by FinalizeHand.
using System;
using System.Collections.Generic;
using System.Linq;
using RennoRio.Business.Database;

namespace RennoRio.Business
{
    public class Hand
    {
        public Hand()
        {
            Table = new Table();
            PlayersByName = new Dictionary<string, TablePlayer>();
            Actions = new List<HandAction>();
        }

        /// <summary>The hand's id in the tracker database; 0 for a hand read from a file.</summary>
        public int ID { get; set; }
        /// <summary>The site's game number.</summary>
        public long HandNumber { get; set; }
        /// <summary>The tracker database the hand was read from; null for a hand read from a file.</summary>
        public AbstractPostgre Database { get; set; }
        public string Text { get; set; }
        public Table Table { get; set; }
        public GameTypes GameType { get; set; }
        public double SmallBlind { get; set; }
        public double BigBlind { get; set; }
        public DateTime Date { get; set; }
        public Dictionary<string, TablePlayer> PlayersByName { get; private set; }
        public List<HandAction> Actions { get; private set; }
        public string HeroName { get; set; }
        public string FlopBoard { get; set; }
        public string TurnBoard { get; set; }
        public string RiverBoard { get; set; }
        public BoardTexture BoardTexture { get; private set; }
        public int PlayersSawFlop { get; private set; }
        public int PlayersSawTurn { get; private set; }
        public int PlayersSawRiver { get; private set; }
        /// <summary>The smallest starting stack, in big blinds, of the players who saw the flop.</summary>
        public double FlopEffectiveStack { get; private set; }
        public double PotSize { get; set; }

        public Sites Site
        {
            get { return Table.Site; }
        }

        /// <summary>The hero's hole cards ("Ah Kd"), or "" when no hero was dealt in.</summary>
        public string HeroCards
        {
            get { return HeroName != null && PlayersByName.ContainsKey(HeroName) ? PlayersByName[HeroName].MyHoleCards ?? "" : ""; }
        }

        public int PlayersDealtCount
        {
            get { return PlayersByName.Count; }
        }

        /// <summary>2 dealt: HeadsUp; 3 to 6: ShortHanded; more: Multiway.</summary>
        public GameSizes GameSize
        {
            get { return PlayersDealtCount <= 2 ? GameSizes.HeadsUp : PlayersDealtCount <= 6 ? GameSizes.ShortHanded : GameSizes.Multiway; }
        }

        public double AverageStackInBigBlinds
        {
            get { return PlayersByName.Count == 0 || BigBlind <= 0 ? 0 : PlayersByName.Values.Average(p => p.Stack) / BigBlind; }
        }

        /// <summary>Works out every player's lines, results, hand classes and strengths, and the board texture.</summary>
        public void FinalizeHand()
        {
            if (!string.IsNullOrEmpty(FlopBoard))
            {
                BoardTexture = BoardTexture.CreateBoardTexture(FlopBoard);
                if (!string.IsNullOrEmpty(TurnBoard))
                    BoardTexture.UpdateTexture(TurnBoard);
                if (!string.IsNullOrEmpty(RiverBoard))
                    BoardTexture.UpdateTexture(RiverBoard);
            }
            AssignPositions();
            foreach (TablePlayer player in PlayersByName.Values)
            {
                player.CurrentHand.Finalize(this);
            }
            PlayersSawFlop = string.IsNullOrEmpty(FlopBoard) ? 0 : PlayersByName.Values.Count(p => p.CurrentHand.SawStreet(ActionStreets.Flop));
            PlayersSawTurn = string.IsNullOrEmpty(TurnBoard) ? 0 : PlayersByName.Values.Count(p => p.CurrentHand.SawStreet(ActionStreets.Turn));
            PlayersSawRiver = string.IsNullOrEmpty(RiverBoard) ? 0 : PlayersByName.Values.Count(p => p.CurrentHand.SawStreet(ActionStreets.River));
            if (PlayersSawFlop > 0 && BigBlind > 0)
                FlopEffectiveStack = PlayersByName.Values.Where(p => p.CurrentHand.SawStreet(ActionStreets.Flop)).Min(p => p.Stack) / BigBlind;
        }

        // Seats clockwise from the one after the button: the blinds, then the seats between them and the button, which
        // are named from under the gun to the cutoff (heads-up the button is the small blind).
        private void AssignPositions()
        {
            int seats = Math.Max(Table.MaximumSeats, PlayersByName.Values.Select(p => p.Seat).DefaultIfEmpty(0).Max());
            List<TablePlayer> order = PlayersByName.Values.OrderBy(p => (p.Seat - Table.ButtonSeat - 1 + seats) % Math.Max(seats, 1)).ToList();
            if (order.Count == 2)
            {
                order[1].CurrentHand.ExactPosition = ExactPreflopPosition.SmallBlind;
                order[0].CurrentHand.ExactPosition = ExactPreflopPosition.BigBlind;
                return;
            }
            ExactPreflopPosition[][] middle =
            {
                new ExactPreflopPosition[0],
                new[] { ExactPreflopPosition.UnderTheGun },
                new[] { ExactPreflopPosition.UnderTheGun, ExactPreflopPosition.Cutoff },
                new[] { ExactPreflopPosition.UnderTheGun, ExactPreflopPosition.MiddlePosition, ExactPreflopPosition.Cutoff },
                new[] { ExactPreflopPosition.UnderTheGun, ExactPreflopPosition.UnderTheGunPlusOne, ExactPreflopPosition.MiddlePosition, ExactPreflopPosition.Cutoff },
                new[] { ExactPreflopPosition.UnderTheGun, ExactPreflopPosition.UnderTheGunPlusOne, ExactPreflopPosition.MiddlePosition, ExactPreflopPosition.MiddlePositionTwo, ExactPreflopPosition.Cutoff },
                new[] { ExactPreflopPosition.UnderTheGun, ExactPreflopPosition.UnderTheGunPlusOne, ExactPreflopPosition.UnderTheGunPlusTwo, ExactPreflopPosition.MiddlePosition, ExactPreflopPosition.MiddlePositionTwo, ExactPreflopPosition.Cutoff },
                new[] { ExactPreflopPosition.UnderTheGun, ExactPreflopPosition.UnderTheGunPlusOne, ExactPreflopPosition.UnderTheGunPlusTwo, ExactPreflopPosition.MiddlePosition, ExactPreflopPosition.MiddlePositionTwo, ExactPreflopPosition.MiddlePositionThree, ExactPreflopPosition.Cutoff }
            };
            for (int i = 0; i < order.Count; i++)
            {
                ExactPreflopPosition position = i == 0 ? ExactPreflopPosition.SmallBlind : i == 1 ? ExactPreflopPosition.BigBlind
                                              : i == order.Count - 1 ? ExactPreflopPosition.Button : middle[Math.Min(order.Count - 3, 7)][Math.Min(i - 2, 6)];
                order[i].CurrentHand.ExactPosition = position;
            }
        }

        /// <summary>The board as it stood on a street ("" before the flop or when the street was not dealt).</summary>
        public string BoardOn(ActionStreets street)
        {
            switch (street)
            {
                case ActionStreets.Flop:
                    return FlopBoard ?? "";
                case ActionStreets.Turn:
                    return TurnBoard ?? "";
                case ActionStreets.River:
                    return RiverBoard ?? "";
                default:
                    return "";
            }
        }
    }

    public class Table
    {
        public string Name { get; set; }
        public Sites Site { get; set; }
        /// <summary>Ring for a cash game, Tournament otherwise.</summary>
        public TableTypes TableType { get; set; }
        public int MaximumSeats { get; set; }
        public int ButtonSeat { get; set; }
    }

    public class TablePlayer
    {
        public TablePlayer(string name, Sites site, int seat, double stack)
        {
            Name = name;
            Seat = seat;
            Stack = stack;
            Player = new Player { Name = name, Site = site };
            CurrentHand = new PlayerHand(this);
            MyHoleCards = "";
        }

        public string Name { get; private set; }
        public int Seat { get; private set; }
        /// <summary>Chips at the start of the hand.</summary>
        public double Stack { get; private set; }
        public Player Player { get; set; }
        public PlayerHand CurrentHand { get; private set; }
        /// <summary>The hole cards, "Ah Kd", when known (the hero's, or shown); else "".</summary>
        public string MyHoleCards { get; set; }
        public bool IsHero { get; set; }
    }

    public enum HandActionKinds
    {
        Post, Fold, Check, Call, Bet, Raise
    }

    /// <summary>One action of the hand, with the pot and the amount to call as they were before it.</summary>
    public class HandAction
    {
        public TablePlayer Player { get; set; }
        public ActionStreets Street { get; set; }
        public HandActionKinds Kind { get; set; }
        /// <summary>Chips put in by this action.</summary>
        public double Amount { get; set; }
        /// <summary>The player's total on this street after the action (a raise's "to" amount).</summary>
        public double StreetTotal { get; set; }
        public double PotBefore { get; set; }
        public double ToCall { get; set; }
        /// <summary>Bets and raises made on this street before this action.</summary>
        public int RaisesBefore { get; set; }
        public bool IsAllIn { get; set; }

        public bool IsAggressive
        {
            get { return Kind == HandActionKinds.Bet || Kind == HandActionKinds.Raise; }
        }
    }

    public class PreflopAction
    {
        public TableActions MyReaction { get; set; }
        public PreflopActions MyAction { get; set; }
        /// <summary>The chips put in, over the pot before the action.</summary>
        public double PotRatio { get; set; }
    }

    public class PostflopAction
    {
        public TableActions MyReaction { get; set; }
        /// <summary>The line the player's actions on the street make up to this one.</summary>
        public PostflopActions MyAction { get; set; }
        public double PotRatio { get; set; }
    }

    public class PlayerHandStats
    {
        /// <summary>1 when the player showed cards at showdown, else 0.</summary>
        public double ShowedDown { get; set; }
        /// <summary>Won less put in, in chips.</summary>
        public double NetAmount { get; set; }
        /// <summary>Put in, less any uncalled bet returned.</summary>
        public double Invested { get; set; }
        public double Collected { get; set; }
        public double Returned { get; set; }
        public bool IsVpip { get; set; }
        public bool IsPfr { get; set; }
    }
}
