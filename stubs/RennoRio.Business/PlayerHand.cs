// Stand-in for RennoRio.Business.PlayerHand: one player's part of a hand: seat position, hole-card class, the line
// taken on each street (sizes against the pot: up to a quarter Min, up to 45% Small, 75% Medium, 105% Pot, more Over;
// preflop: a min-raise is to 2 big blinds or less, an over-bet to more than 5, a three-bet is "min" up to twice the
// raise before it and "over" past four times), made hands and strengths (holdem with known cards), result and opponent.
using System;
using System.Collections.Generic;
using System.Linq;

namespace RennoRio.Business
{
    /// <summary>
    /// Builds one player's record of a finished hand. Hand stays null until Finalize receives it,
    /// so ActionsOn, SawStreet, IsAllInOn and IsInPositionOn need that call first. Finalize sums
    /// the player's amounts into Stats. For holdem with two shown cards, it names the hole cards,
    /// fills MadeHands through HandValues, and fills Strengths by scoring every unseen two-card
    /// holding against each board. It then labels the preflop line and each action, gives each
    /// postflop street a line from the player's actions and bet sizes over the pot, and picks
    /// EnemyPlayer. The street getters give None or 0 for streets missing from those dictionaries.
    /// </summary>
    public class PlayerHand
    {
        private static readonly ActionStreets[] PostflopStreets = { ActionStreets.Flop, ActionStreets.Turn, ActionStreets.River };

        public PlayerHand(TablePlayer player)
        {
            TablePlayer = player;
            Stats = new PlayerHandStats();
            HoleCards = HolecardClassifications.InvalidCards;
            PreFlopActions = new List<PreflopAction>();
            FlopActions = new List<PostflopAction>();
            TurnActions = new List<PostflopAction>();
            RiverActions = new List<PostflopAction>();
            Lines = new Dictionary<ActionStreets, PostflopActions>();
            MadeHands = new Dictionary<ActionStreets, HandClassifications>();
            Strengths = new Dictionary<ActionStreets, double>();
        }

        public TablePlayer TablePlayer { get; private set; }
        public Hand Hand { get; private set; }
        public PlayerHandStats Stats { get; private set; }
        public ExactPreflopPosition ExactPosition { get; set; }
        public HolecardClassifications HoleCards { get; private set; }
        /// <summary>The preflop line (OpenRaise, ColdCallRaise, ...), None when the player put in nothing by choice.</summary>
        public PreflopActions PreflopLine { get; private set; }
        public List<PreflopAction> PreFlopActions { get; private set; }
        public List<PostflopAction> FlopActions { get; private set; }
        public List<PostflopAction> TurnActions { get; private set; }
        public List<PostflopAction> RiverActions { get; private set; }
        /// <summary>The line taken on each postflop street the player acted on.</summary>
        public Dictionary<ActionStreets, PostflopActions> Lines { get; private set; }
        /// <summary>The made hand on each postflop street, when the hole cards are known (holdem).</summary>
        public Dictionary<ActionStreets, HandClassifications> MadeHands { get; private set; }
        /// <summary>The share, 0 to 100, of the other two-card hands that the player's hand beats on each street.</summary>
        public Dictionary<ActionStreets, double> Strengths { get; private set; }
        /// <summary>The player who bet or raised into this one last (or, if none, after this one's last action).</summary>
        public TablePlayer EnemyPlayer { get; private set; }
        /// <summary>169 for aces down to 1, by the order of HolecardClassifications; 0 when the cards are not known.</summary>
        public double PreflopHandStrength { get; private set; }

        public double FlopHandStrength
        {
            get { return StrengthOn(ActionStreets.Flop); }
        }

        public double TurnHandStrength
        {
            get { return StrengthOn(ActionStreets.Turn); }
        }

        public double RiverHandStrength
        {
            get { return StrengthOn(ActionStreets.River); }
        }

        public double StackInBigBlinds
        {
            get { return Hand == null || Hand.BigBlind <= 0 ? 0 : TablePlayer.Stack / Hand.BigBlind; }
        }

        public HandClassifications FlopHandClassification
        {
            get { return MadeHandOn(ActionStreets.Flop); }
        }

        public HandClassifications TurnHandClassification
        {
            get { return MadeHandOn(ActionStreets.Turn); }
        }

        public HandClassifications RiverHandClassification
        {
            get { return MadeHandOn(ActionStreets.River); }
        }

        public string TurnHandDescription
        {
            get { return TurnHandClassification.ToString(); }
        }

        /// <summary>The unseen cards that give the player a straight on the turn (holdem, cards known; 0 else).</summary>
        public int FlopStraightOuts
        {
            get { return StraightOuts(ActionStreets.Flop); }
        }

        /// <summary>The unseen cards that give the player a straight on the river.</summary>
        public int TurnStraightOuts
        {
            get { return StraightOuts(ActionStreets.Turn); }
        }

        private HandClassifications MadeHandOn(ActionStreets street)
        {
            HandClassifications made;
            return MadeHands.TryGetValue(street, out made) ? made : HandClassifications.None;
        }

        // Each rank that, added to the hole cards and the board, makes a straight where there was none counts its
        // unseen cards.
        private int StraightOuts(ActionStreets street)
        {
            string board = Hand == null ? "" : Hand.BoardOn(street);
            if (!IsCardsKnown || board == "")
                return 0;
            int[] seen = Cards.Parse(TablePlayer.MyHoleCards, 2, 2).Concat(Cards.Parse(board, 3, 5)).ToArray();
            int have = Cards.RankMask(seen);
            if (Cards.StraightTop(have) >= 0)
                return 0;
            return Enumerable.Range(0, 13).Where(rank => Cards.StraightTop(have | 1 << rank) >= 0).Sum(rank => 4 - seen.Count(c => c >> 2 == rank));
        }

        public bool IsCardsKnown
        {
            get { return HoleCards != HolecardClassifications.InvalidCards; }
        }

        public IEnumerable<HandAction> ActionsOn(ActionStreets street)
        {
            return Hand.Actions.Where(a => a.Player == TablePlayer && a.Street == street && a.Kind != HandActionKinds.Post);
        }

        /// <summary>The street was dealt and the player had not folded before it.</summary>
        public bool SawStreet(ActionStreets street)
        {
            if (street != ActionStreets.PreFlop && Hand.BoardOn(street) == "")
                return false;
            return !Hand.Actions.Any(a => a.Player == TablePlayer && a.Kind == HandActionKinds.Fold && a.Street < street);
        }

        public bool IsAllInOn(ActionStreets street)
        {
            return Hand.Actions.Any(a => a.Player == TablePlayer && a.Street == street && a.IsAllIn);
        }

        /// <summary>The player's position after every other player on the street (the last to act among those who saw it).</summary>
        public bool IsInPositionOn(ActionStreets street)
        {
            var seen = Hand.PlayersByName.Values.Where(p => p.CurrentHand.SawStreet(street)).Select(p => p.CurrentHand.ExactPosition).ToList();
            return seen.Count > 0 && PostflopOrder(ExactPosition) == seen.Max(PostflopOrder);
        }

        internal void Finalize(Hand hand)
        {
            Hand = hand;
            List<HandAction> mine = hand.Actions.Where(a => a.Player == TablePlayer).ToList();
            Stats.Invested = mine.Sum(a => a.Amount) - Stats.Returned;
            Stats.NetAmount = Stats.Collected - Stats.Invested;
            Stats.IsVpip = mine.Any(a => a.Street == ActionStreets.PreFlop && (a.Kind == HandActionKinds.Call || a.IsAggressive));
            Stats.IsPfr = mine.Any(a => a.Street == ActionStreets.PreFlop && a.IsAggressive);
            ClassifyCards();
            ClassifyPreflop();
            foreach (ActionStreets street in PostflopStreets)
            {
                List<HandAction> actions = ActionsOn(street).ToList();
                if (actions.Count > 0)
                    Lines[street] = PostflopLine(actions);
                List<PostflopAction> list = street == ActionStreets.Flop ? FlopActions : street == ActionStreets.Turn ? TurnActions : RiverActions;
                list.AddRange(actions.Select((a, i) => new PostflopAction { MyReaction = Reaction(a), PotRatio = Ratio(a), MyAction = PostflopLine(actions.Take(i + 1).ToList()) }));
            }
            EnemyPlayer = FindEnemy();
        }

        private double StrengthOn(ActionStreets street)
        {
            double strength;
            return Strengths.TryGetValue(street, out strength) ? strength : 0;
        }

        private void ClassifyCards()
        {
            string[] cards = TablePlayer.MyHoleCards.Split((char[])null, StringSplitOptions.RemoveEmptyEntries);
            if (Hand.GameType != GameTypes.Holdem || cards.Length != 2)
                return;
            const string ranks = "23456789TJQKA";
            int first = ranks.IndexOf(char.ToUpperInvariant(cards[0][0])), second = ranks.IndexOf(char.ToUpperInvariant(cards[1][0]));
            string name = "h" + ranks[Math.Max(first, second)] + ranks[Math.Min(first, second)];
            if (first != second && char.ToLowerInvariant(cards[0][1]) == char.ToLowerInvariant(cards[1][1]))
                name += "s";
            HoleCards = (HolecardClassifications)Enum.Parse(typeof(HolecardClassifications), name);
            PreflopHandStrength = 169 - (int)HoleCards;
            foreach (ActionStreets street in PostflopStreets)
            {
                string board = Hand.BoardOn(street);
                if (board == "")
                    continue;
                MadeHands[street] = HandValues.GetHandValue(TablePlayer.MyHoleCards, board, street != ActionStreets.River);
                Strengths[street] = HandStrength(Cards.Parse(TablePlayer.MyHoleCards, 2, 2), Cards.Parse(board, 3, 5));
            }
        }

        private static double HandStrength(int[] hole, int[] board)
        {
            int[] cards = hole.Concat(board).ToArray();
            int mine = Cards.Score(cards, cards.Length);
            int[] unseen = Enumerable.Range(0, 52).Except(cards).ToArray();
            double beaten = 0, total = 0;
            for (int i = 0; i < unseen.Length; i++)
            {
                for (int j = i + 1; j < unseen.Length; j++)
                {
                    cards[0] = unseen[i];
                    cards[1] = unseen[j];
                    int other = Cards.Score(cards, cards.Length);
                    beaten += other < mine ? 1 : other == mine ? 0.5 : 0;
                    total++;
                }
            }
            return beaten * 100 / total;
        }

        private void ClassifyPreflop()
        {
            List<HandAction> mine = ActionsOn(ActionStreets.PreFlop).ToList();
            PreflopLine = PreflopActions.None;
            if (mine.Count > 0)
                PreflopLine = PreflopLineOf(mine);
            double lastRaise = Hand.BigBlind;
            foreach (HandAction action in Hand.Actions.Where(a => a.Street == ActionStreets.PreFlop && a.Kind != HandActionKinds.Post))
            {
                if (action.Player == TablePlayer)
                {
                    PreflopActions kind = PreflopLine;
                    if (action.Kind == HandActionKinds.Call)
                        kind = action.IsAllIn && action.Amount < action.ToCall ? PreflopActions.HeroUndercallsPreFlopRaise : PreflopActions.HeroFlatCall;
                    else if (action.IsAggressive && action.IsAllIn)
                        kind = PreflopActions.HeroRaisesPreFlopAllIn;
                    else if (action.IsAggressive && action.Amount - action.ToCall < lastRaise)
                        kind = PreflopActions.HeroSmallerReopens;
                    else if (action.Kind == HandActionKinds.Check)
                        kind = PreflopActions.Check;
                    else if (action.Kind == HandActionKinds.Fold)
                        kind = PreflopActions.None;
                    PreFlopActions.Add(new PreflopAction { MyReaction = Reaction(action), MyAction = kind, PotRatio = Ratio(action) });
                }
                if (action.IsAggressive)
                    lastRaise = Math.Max(lastRaise, action.Amount - action.ToCall);
            }
        }

        private PreflopActions PreflopLineOf(List<HandAction> mine)
        {
            HandAction first = mine[0];
            HandAction later = mine.Skip(1).FirstOrDefault(a => a.Kind == HandActionKinds.Call || a.IsAggressive);
            double bigBlind = Hand.BigBlind > 0 ? Hand.BigBlind : 1;
            List<HandAction> before = Hand.Actions.Where(a => a.Street == ActionStreets.PreFlop && a.Kind != HandActionKinds.Post).TakeWhile(a => a != first).ToList();
            HandAction lastRaise = before.LastOrDefault(a => a.IsAggressive);
            switch (first.Kind)
            {
                case HandActionKinds.Check:
                    return PreflopActions.Check;
                case HandActionKinds.Call:
                    if (first.RaisesBefore == 0)
                    {
                        if (later != null)
                            return later.IsAggressive ? PreflopActions.LimpRaise : PreflopActions.LimpCall;
                        return ExactPosition == ExactPreflopPosition.SmallBlind ? PreflopActions.PostSmallComplete : PreflopActions.OpenLimp;
                    }
                    if (first.RaisesBefore == 1)
                    {
                        if (later != null && later.IsAggressive)
                            return PreflopActions.ColdCallThenFourBet;
                        if (lastRaise.StreetTotal <= 2 * bigBlind)
                            return PreflopActions.ColdCallMinRaise;
                        if (lastRaise.StreetTotal > 5 * bigBlind)
                            return PreflopActions.ColdCallOverbet;
                        return before.SkipWhile(a => a != lastRaise).Any(a => a.Kind == HandActionKinds.Call) ? PreflopActions.ColdCallColdCall : PreflopActions.ColdCallRaise;
                    }
                    return first.RaisesBefore == 2 ? PreflopActions.ColdCallThreeBet : PreflopActions.CallNBet;
                case HandActionKinds.Bet:
                case HandActionKinds.Raise:
                    if (first.RaisesBefore == 0)
                    {
                        if (later != null)
                            return later.IsAggressive ? PreflopActions.OpenRaiseFourBet : PreflopActions.OpenRaiseCall;
                        return first.StreetTotal <= 2 * bigBlind ? PreflopActions.OpenMinRaise : first.StreetTotal > 5 * bigBlind ? PreflopActions.OpenOverBet : PreflopActions.OpenRaise;
                    }
                    if (first.RaisesBefore == 1)
                    {
                        if (later != null)
                            return later.IsAggressive ? PreflopActions.NBet : PreflopActions.ThreeBetCall;
                        return first.StreetTotal <= 2 * lastRaise.StreetTotal ? PreflopActions.ThreeMinBet
                             : first.StreetTotal > 4 * lastRaise.StreetTotal ? PreflopActions.ThreeOverBet : PreflopActions.ThreeBet;
                    }
                    return first.RaisesBefore == 2 && (later == null || !later.IsAggressive) ? PreflopActions.FourBet : PreflopActions.NBet;
                default:
                    return PreflopActions.None;
            }
        }

        private PostflopActions PostflopLine(List<HandAction> mine)
        {
            HandAction first = mine[0];
            HandAction next = mine.Skip(1).FirstOrDefault(a => a.Kind == HandActionKinds.Call || a.IsAggressive);
            HandAction firstBet = Hand.Actions.FirstOrDefault(a => a.Street == first.Street && a.IsAggressive);
            string betSize = firstBet == null ? "" : Size(firstBet.Amount / Math.Max(firstBet.PotBefore, 0.01));
            switch (first.Kind)
            {
                case HandActionKinds.Check:
                    if (next == null)
                        return PostflopActions.Check;
                    if (next.Kind == HandActionKinds.Call)
                        return next.RaisesBefore >= 2 ? PostflopActions.CheckCallNBet : Parse("CheckCall" + betSize + "Bet");
                    if (next.RaisesBefore >= 2)
                        return PostflopActions.CheckNRaise;
                    string raise = Size(RaiseRatio(next));
                    return Parse("Check" + (raise == "Min" || raise == "Small" ? "Min" : raise == "Over" ? "Over" : "Pot") + "Raise");
                case HandActionKinds.Bet:
                    string bet = Size(first.Amount / Math.Max(first.PotBefore, 0.01));
                    if (next == null)
                        return Parse(bet + "Bet");
                    return Parse((bet == "Min" || bet == "Small" ? "Min" : bet == "Medium" ? "Medium" : "Pot") + "Bet" + (next.IsAggressive ? "Raise" : "Call"));
                case HandActionKinds.Call:
                    return Parse((first.RaisesBefore >= 2 ? "CallN" : "Call") + betSize + "Bet");
                case HandActionKinds.Raise:
                    return Parse((first.RaisesBefore >= 2 ? "RaiseN" : Size(RaiseRatio(first)) + "Raise") + betSize + "Bet");
                default:
                    return PostflopActions.None;
            }
        }

        // The raise beyond the call, over the pot after the call.
        private static double RaiseRatio(HandAction raise)
        {
            return (raise.Amount - raise.ToCall) / Math.Max(raise.PotBefore + raise.ToCall, 0.01);
        }

        private static string Size(double ratio)
        {
            return ratio <= 0.25 ? "Min" : ratio <= 0.45 ? "Small" : ratio <= 0.75 ? "Medium" : ratio <= 1.05 ? "Pot" : "Over";
        }

        private static PostflopActions Parse(string name)
        {
            return (PostflopActions)Enum.Parse(typeof(PostflopActions), name);
        }

        private static TableActions Reaction(HandAction action)
        {
            switch (action.Kind)
            {
                case HandActionKinds.Check:
                    return TableActions.ActiveChecked;
                case HandActionKinds.Call:
                    return TableActions.Called;
                case HandActionKinds.Fold:
                    return TableActions.Folded;
                default:
                    return TableActions.ActiveBeted;
            }
        }

        private static double Ratio(HandAction action)
        {
            return action.PotBefore > 0 ? action.Amount / action.PotBefore : 0;
        }

        private TablePlayer FindEnemy()
        {
            List<HandAction> all = Hand.Actions.Where(a => a.Kind != HandActionKinds.Post).ToList();
            int last = all.FindLastIndex(a => a.Player == TablePlayer);
            if (last < 0)
                return null;
            HandAction into = all.Take(last).LastOrDefault(a => a.IsAggressive && a.Player != TablePlayer);
            if (into != null)
                return into.Player;
            HandAction after = all.Skip(last + 1).FirstOrDefault(a => a.IsAggressive && a.Player != TablePlayer);
            return after == null ? null : after.Player;
        }

        // Acting order after the flop: the small blind first, the button last.
        private static int PostflopOrder(ExactPreflopPosition position)
        {
            return position == ExactPreflopPosition.SmallBlind ? -2 : position == ExactPreflopPosition.BigBlind ? -1 : (int)position;
        }
    }
}
