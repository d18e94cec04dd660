/*
 * Holds one player's seat, stack, posted chips, hole cards and pre-flop actions within an IGame.
 * From them it derives the effective stack, allowed actions, minimum raise, position label and
 * prize equity. Most members read the owning Game (its players, hero, blinds and action lists), so
 * Game must be set first. Index is looked up by reference in Game.Players and cached until
 * ClearIndex; many members compare it with the hero's Index to tell who acted before the hero.
 * Equity copies the tournament payouts into the static ICM class before calling it.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Xml;
using BradeBex.Interfaces.Poker;
using BradeBex.Poker.OpponentModel;
using BradeBex.Utilities;

namespace BradeBex.Poker.Players
{
    public class Player : IPlayer, IComparable<IPlayer>
    {
        // system stuff
        public enum DataColumnName
        {
            /// <summary>
            /// Column names for DataColumns, one column per member in declaration order.
            /// </summary>
            GameID,
            ID,
            Name,
            Cards,
            Stack,
            Equity,
            Model,
            Action,
            OpenHandRange,
            CallHeroHandRange,
        }

        /// <summary>
        /// Orders by Index and places null after any player. Players with the same index that
        /// differ in name, seat or stack give -1 whichever way they are compared.
        /// </summary>
        public int CompareTo(IPlayer otherPlayer)
        {
            if (otherPlayer == null)
                return -1;

            if (Index < otherPlayer.Index)
                return -1;
            else if (Index > otherPlayer.Index)
                return 1;

            if (Name != otherPlayer.Name ||
                Seat != otherPlayer.Seat ||
                Stack != otherPlayer.Stack)
                return -1;

            return 0;
        }

        public const double HANDRANGE_Undefined = -1.0;
        public const double HANDRANGE_NotUsed = -2.0;
        private const double EDGE_Undefined = -1.0;
        internal const double EDGEFACTOR_OpenPush = 1.0;
        internal const double EDGEFACTOR_PushCall = 2.0;
        internal const double EDGEFACTOR_PushCallCall = 5.0;
        /// <summary>
        /// Actions are tested with (type &amp; MakesABet) == MakesABet, so any action type that
        /// carries all of PlayerBet's bits counts as a bet.
        /// </summary>
        private const int MakesABet = (int)ActionType.PlayerBet;

        public int FirstPlayerBetActionIndex
        {
            get { return this.GetFirstPlayerBetActionIndex(Street.PreFlop); }
        }

        /// <summary>
        /// Returns the position, in that street's action list, of this player's first bet-type
        /// action, or -1 if there is none. Unlike FirstAction, it matches the player by reference,
        /// not by name.
        /// </summary>
        public int GetFirstPlayerBetActionIndex(Street street)
        {
            var playerIndex = -1;
            var streetIndex = (int)street;
            var actions = this.Game.Actions[streetIndex];
            for (var index = 0; index < actions.Count; ++index)
            {
                var action = actions[index];
                if ((((int)action.ActionType) & MakesABet) == MakesABet &&
                    ((IPlayerAction)action).Player == this)
                {
                    playerIndex = index;
                    break;
                }
            }

            return playerIndex;
        }

        private IGame _game;
        public IGame Game
        {
            get { return _game; }
            set { _game = value; }
        }

        private string _name;
        public string Name
        {
            get { return _name; }
            set { _name = value; }
        }

        private int _seat;
        public int Seat
        {
            get 
            {
                // A negative seat, such as the constructor's -1, falls back to Index.
                return (0 > _seat) ? Index : _seat;
            }
            set { _seat = value; }
        }

        /// <summary>
        /// Distance from the hero's seat, counted upward and wrapped at ten seats. Hero at seat 7
        /// and this player at seat 2 give 10 + 2 − 7 = 5; at seat 9 it gives 2.
        /// </summary>
        public int RelativeSeat
        {
            get
            {
                var heroSeat = Game.Hero.Seat;
                if (Seat == heroSeat)
                    return 0;

                if (Seat > heroSeat)
                    return Seat - heroSeat;

                return 10 + Seat - heroSeat;
            }
        }
        
        private int _stack;
        public int Stack
        {
            get { return _stack; }
            set { _stack = value; }
        }

        /// <summary>
        /// A value of -1 means no explicit ante, so the game's ante is used, capped at the stack:
        /// ante 25 with stack 10 gives 10.
        /// </summary>
        private int _ante = -1;
        public int Ante
        {
            get
            {
                if (0 > _ante)
                {
                    return (Game.Ante > Stack) ? Stack : Game.Ante;
                }
                else
                {
                    return _ante;
                }
            }

            set { _ante = value; }
        }

        public int StackAfterAction
        {
            get
            {
                // Example for a player before the hero: stack 1000, posted 60 and a first action
                // with StreetAmount 300 leave 700. A first action of 40 would leave 940.
                var posted = Ante + Blind;
                if (Index > Game.Hero.Index)
                {
                    // This player acted after the hero, we can use his pre-flop stack to get an idea of it matters.
                    return Stack - posted;
                }
                else
                {
                    // This player acted before the hero, so we should deduct his last action before the hero.
                    return (FirstAction.StreetAmount > posted) ? (Stack - FirstAction.StreetAmount) : Stack - posted;
                }
            }
        }

        public double StackInBigBlinds
        {
            get { return Game.ChipsToBigBlinds(Stack); }
        }

        // allows the player to decide if they are short stacked in reference to another player
        public int EffectiveStack
        {
            // Largest stack among the other players still able to contest the hand, capped at this
            // player's own stack. Players seated before the hero count only if their first action
            // ranks above Fold. Players at or after the hero count only if seated after this
            // player. Example: an own stack of 800 and a live 1500-chip opponent give 800.
            get
            {
                var maxStack = 0;
                var playerIndex = Index;
                var heroIndex   = Game.Hero.Index;

                // Find the maximum stack of any other active player.

                for (int index = 0; index < Game.Players.Count; index++)
                {
                    var player = (Player)Game.Players[index];
                    if (player.Index == playerIndex)
                    {
                        continue;
                    }

                    if (player.Index < heroIndex)
                    {
                        // Compares ActionType values by their order, treating those above Fold as
                        // still in the hand.
                        if (ActionType.Fold < player.FirstAction.ActionType && maxStack < player.Stack)
                        {
                            maxStack = player.Stack;
                        }
                    }
                    else if (player.Index > playerIndex && maxStack < player.Stack)
                    {
                        maxStack = player.Stack;
                    }
                }

                if (maxStack > Stack)
                {
                    maxStack = Stack;
                }

                return maxStack;
            }
        }

        public double EffectiveStackInBigBlinds
        {
            get
            {
                // A player without a game gets 0 instead of a lookup through a null Game.
                return (Game != null) ? Game.ChipsToBigBlinds(EffectiveStack) : 0.0;
            }
        }

        /// <summary>
        /// Matches by Name, so it returns the first pre-flop bet-type action of any player with
        /// this name. A posted blind counts when its type carries the bet bits.
        /// </summary>
        public IPlayerAction FirstAction
        {
            get
            {
                IPlayerAction retVal = null;
                var maxAmount = 0;

                // find the players action that occured only in the first round
                foreach (var action in Game.Actions[(int)Street.PreFlop])
                {
                    if (action is IPlayerAction)
                    {
                        var playerAction = action as IPlayerAction;
                        if (MakesABet == ((int)playerAction.ActionType & MakesABet))
                        {
                            if (playerAction.Player.Name == Name)
                            {
                                // if the player posted a blind, he's already beset
                                retVal = playerAction;
                                break;
                            }
                            else if (maxAmount < playerAction.Amount)
                            {
                                maxAmount = playerAction.Amount;
                            }
                        }
                    }
                }

                if (retVal == null)
                {
                    // the player never acted
                    // Never null: a player with no bet-type action gets a None action of 0.
                    retVal = new GamePlayerAction(this, ActionType.None, 0, Street.PreFlop);
                }

                return retVal;
            }
        }

        /// <summary>
        /// Second pre-flop bet-type action by a player of this name, or null if there are fewer
        /// than two.
        /// </summary>
        public IPlayerAction SecondAction
        {
            get
            {
                IPlayerAction firstPlayerAction = null;
                IPlayerAction retVal = null;

                // find the players action that occured only in the first round
                foreach (var action in Game.Actions[(int)Street.PreFlop])
                {
                    if (action is IPlayerAction)
                    {
                        var playerAction = action as IPlayerAction;
                        if (MakesABet == ((int)playerAction.ActionType & MakesABet) &&
                            playerAction.Player.Name == this.Name)
                        {
                            if (firstPlayerAction == null)
                            {
                                firstPlayerAction = playerAction;
                            }
                            else
                            {
                                retVal = playerAction;
                                break;
                            }
                        }
                    }
                }

                return retVal;
            }
        }

        /// <summary>
        /// A blind is posted only when the ante leaves chips, and it is capped at what remains:
        /// stack 150, ante 25 and big blind 200 give 125. A small blind marked eliminated posts
        /// nothing.
        /// </summary>
        public int Blind
        {
            get
            {
                var blind = 0;
                if (Ante < Stack)
                {
                    if (this == Game.BigBlindPlayer)
                    {
                        blind = (Ante + Game.BigBlind < Stack) ? Game.BigBlind : Stack - Ante;
                    }
                    else if (this == Game.SmallBlindPlayer && !Game.SmallBlindEliminated)
                    {
                        blind = (Ante + Game.SmallBlind < Stack) ? Game.SmallBlind : Stack - Ante;
                    }
                }

                return blind;
            }
        }

        public int AmountWon
        {
            get { return 0; }
        }

        public int Finish
        {
            get { return 1; }
        }

        public int PositionID
        {
            get { return 1; }
        }

        /// <summary>
        /// Builds new untyped DataColumn objects on each call, named after DataColumnName.
        /// </summary>
        public static DataColumn[] DataColumns
        {
            get
            {
                var names = Enum.GetNames(typeof(DataColumnName));
                var retVal = new DataColumn[names.Length];
                for (int index = 0; index < names.Length; index++)
                {
                    retVal[index] = new DataColumn(names[index]);
                }

                return retVal;
            }
        }

        private string[] _holeCards;
        public string[] HoleCards
        {
            get
            {
                if (_holeCards == null)
                {
                    _holeCards = new string[2];
                    _holeCards[0] = string.Empty;
                    _holeCards[1] = string.Empty;
                }
                return _holeCards;
            }
            // Copies the first two entries into the existing array, so the caller's array is not
            // kept. A shorter array throws IndexOutOfRangeException, and a cached HoleCardsID is
            // not cleared.
            set
            {
                HoleCards[0] = value[0];
                HoleCards[1] = value[1];
            }
        }

        private int _holeCardsID;
        public int HoleCardsID
        {
            get
            {
                // Computed only when no positive ID is cached and both cards are set. Once cached,
                // it stays until HoleCardsID is set to 0 or less.
                if (0 >= _holeCardsID && 0 < HoleCards[0].Length && 0 < HoleCards[1].Length)
                {
                    _holeCardsID = DeckUtil.GetHoleCardsID(DeckUtil.CardsToString(HoleCards));
                }

                return _holeCardsID;
            }

            set
            {
                _holeCardsID = value;
            }
        }

        private int _index;
        public int Index
        {
            get
            {
                // A negative index is resolved by finding this object by reference in
                // Game.Players. If it is not found, the index stays -1 and the search repeats on
                // every read.
                if (0 > _index)
                {
                    for (int index = 0; index < Game.Players.Count; index++)
                    {
                        if (this == (Player)Game.Players[index])
                        {
                            _index = index;
                            break;
                        }
                    }
                }
                return _index;
            }
            set
            {
                _index = value;
            }
        }

        /// <summary>
        /// Makes the next Index read search Game.Players again, so the cached position is
        /// recomputed.
        /// </summary>
        public void ClearIndex()
        {
            // gross, but it works for a fix
            _index = -1;
        }

        /// <summary>
        /// Adds an error for a player without a name or without chips; true when none was added.
        /// </summary>
        public bool Validate(List<Exception> exceptions)
        {
            // Because counts are compared, errors already in the list don't make this return
            // false.
            int errorCount = exceptions.Count;
            if (string.IsNullOrEmpty(Name))
            {
                exceptions.Add(new PokerException("Player name is undefined.\n", this));
            }

            if (0 >= Stack)
            {
                exceptions.Add(new PokerException(string.Format("{0}: Stack is zero.", Name), this));
            }

            return errorCount == exceptions.Count;
        }

        /// <summary>
        /// Players seated before this one whose first action ranks at or below Fold are counted
        /// out. Example: six players, this one at index 3 and one earlier fold give 6 − 1 − 1 = 4.
        /// </summary>
        private int ActiveOpponentCount
        {
            get
            {
                var folds = 0;
                for (var index = 0; index < Index; index++)
                {
                    var player = Game.Players[index] as Player;

                    if (player.FirstAction.ActionType <= ActionType.Fold)
                    {
                        folds++;
                    }
                }

                return Game.Players.Count - folds - 1;
            }
        }

        /// <summary>
        /// Looks up a model by player name. Without one, the hero gets the default hero model and
        /// others get the default opponent model.
        /// </summary>
        public IOpponentModel OpponentModel
        {
            get
            {
                IOpponentModel model = null;
                if (!OpponentModelManager.Instance.PlayerOpponentModels.TryGetValue(Name, out model))
                {
                    model = (Game.Hero== this) ? OpponentModelManager.Instance.DefaultHeroOpponentModel : OpponentModelManager.Instance.DefaultOpponentModel;
                }

                return model;
            }
        }

        public Player()
        {
            // The first player constructed creates the shared Random.
            if (s_random == null)
            {
                s_random = new Random();
            }

            Game = null;
            Name = string.Empty;
            // -1 marks seat and index as unknown, so Seat and Index compute them when read.
            Seat = -1;
            Stack = 0;
            _index = -1;
            _holeCardsID = 0;
        }

        public Player(IGame game, string name)
            : this()
        {
            Game = game;
            Name = name;
            // The seat defaults to the number of players the game already holds.
            Seat = game.Players.Count;
        }

        public Player(IGame game, string name, int seat, int stack)
        : this(game, name)
        {
            Game = game;
            Name = name;
            Seat = seat;
            Stack = stack;
        }
        
        public Player(IGame game, IPlayer src)
            : this(game, src.Name, src.Seat, src.Stack)
        {
            HoleCards = src.HoleCards;
            // If src is a Player with no explicit ante, its Ante getter returns the derived value,
            // which becomes a fixed ante here.
            _ante = src.Ante;
        }

        // reset a user defined hand range for this player
        public void ClearUserDefinedHandRanges()
        {
            // Materialising the keys with ToList first lets the loop remove entries without
            // changing the dictionary it is enumerating.
            var list = from entry in Game.OverriddenHandRanges
                       where entry.Key == this.Name
                       select entry.Key;

            foreach (var item in list.ToList())
            {
                Game.OverriddenHandRanges.Remove(item);
            }
        }

        /// <summary>
        /// Returns five digits that rate push-minus-fold equity against the hero's edge. The node's
        /// range is overridden with the minimum, 25%, 50%, 75% and 100% in turn. Slices 0, 2 and 4
        /// are computed first. Slices 1 and 3 copy a neighbour when the neighbours on both sides
        /// agree, e.g. '5' and '5' make slice 1 '5' without computing it.
        /// </summary>
        public string GetQuickPlayerAnalysisAttribute(PlayerActionData node)
        {
            // Reset user defined ranges
            var originalOverriddenHandRanges = Game.OverriddenHandRanges;
            // Starts from an empty override table so only the slice being tested applies. The
            // finally block restores the original table even when a slice throws, and any
            // exception gives "00000".
            Game.OverriddenHandRanges = new Dictionary<string, IHandRange>();

            // Start with the previous action for the player to get a base hand range
            var prevAction = node.FindPreviousPlayerAction(this);
            // Slices whose range exceeds the range of the player's previous action stay '0'; with
            // no previous action, every slice is tried.
            double maxRange = prevAction != null ? prevAction.HandRange.IncludeRange : 1.0;

            var gameData = Game;
            var result = new System.Text.StringBuilder("00000");
            try
            {
                result[0] = this.GetQuickPlayerAnalysisAttributeSlice(0, maxRange, gameData, node);
                result[2] = this.GetQuickPlayerAnalysisAttributeSlice(2, maxRange, gameData, node);
                result[4] = this.GetQuickPlayerAnalysisAttributeSlice(4, maxRange, gameData, node);
                result[1] = ((result[0] == result[2]) ? result[0] : this.GetQuickPlayerAnalysisAttributeSlice(1, maxRange, gameData, node));
                result[3] = ((result[2] == result[4]) ? result[2] : this.GetQuickPlayerAnalysisAttributeSlice(3, maxRange, gameData, node));
            }
            catch (Exception)
            {
                return "00000";
            }
            finally
            {
                gameData.OverriddenHandRanges = originalOverriddenHandRanges;
            }

            return result.ToString();
        }

        private char GetQuickPlayerAnalysisAttributeSlice(int rangeIndex, double maxRange, IGame game, PlayerActionData node)
        {
            char retVal = '0';
            // Slice 0 uses DeckUtil.MIN_HAND_RANGE; slices 1 to 4 use 0.25, 0.5, 0.75 and 1.0.
            double includeRange = (rangeIndex == 0) ? DeckUtil.MIN_HAND_RANGE : rangeIndex / 4.0;
            if (includeRange <= maxRange)
            {
                game.OverriddenHandRanges[node.Node.Path] = new HandRange(includeRange);

                var equity = game.EquityPush - game.EquityFold;
                var edge = Edge.Instance.ComputeEdge(game.Hero);
                // With an edge of 0.02, a gain of 0.03 is above the edge but not twice it, so it
                // gives '4'. A gain of 0 or less gives '1'.
                if (equity > 2 * edge)
                {
                    retVal = '5';
                }
                else if (equity > edge)
                {
                    retVal = '4';
                }
                else if (equity > 0.5 * edge)
                {
                    retVal = '3';
                }
                else if (equity > 0)
                {
                    retVal = '2';
                }
                else
                {
                    retVal = '1';
                }
            }

            return retVal;
        }

        // properties
        private const string KEY_Action = "action";
        private const string KEY_Game = "game";
        private const string KEY_Stack = "stack";
        private const string KEY_Seat = "seat";
        private const string KEY_OpenRange = "openrange";
        private const string KEY_CallRange = "callrange";

        // member vars

        private static Random s_random;

        // member funcitons
        public XmlElement ToElement(XmlDocument doc)
        {
            // Writes name, Index, stack and seat as attributes, and adds amountPosted only when
            // ante plus blind is positive. Reading Index may trigger its lookup in Game.Players.
            var retVal = doc.CreateElement("Player");

            retVal.SetAttribute("id", Name);
            retVal.SetAttribute("index", Index.ToString());
            retVal.SetAttribute(KEY_Stack, Stack.ToString());
            retVal.SetAttribute(KEY_Seat, Seat.ToString());
            if (0 < Ante + Blind)
            {
                retVal.SetAttribute("amountPosted", (Ante + Blind).ToString());
            }
            return retVal;
        }

        /// <summary>
        /// Writes one line such as "  Bob (1500-60 Raise 400)". The posted amount appears only when
        /// positive, and the action only for players up to the hero, with RaiseTo printed as Raise.
        /// </summary>
        public void Dump(System.IO.StreamWriter dw)
        {
            var data = new System.Text.StringBuilder("  ");

            data.Append(Name);
            data.Append(" (");
            data.Append(Stack.ToString());
            if (0 < Ante + Blind)
            {
                data.Append("-");
                data.Append((Ante + Blind).ToString());
            }
            if (Index <= Game.Hero.Index && FirstAction != null)
            {
                data.Append(" ");
                switch (FirstAction.ActionType)
                {
                    case ActionType.Call:
                    case ActionType.Bet:
                    case ActionType.Raise:
                    case ActionType.Push:
                        data.Append(FirstAction.ActionType.ToString());
                        data.Append(" ");
                        data.Append(FirstAction.Amount.ToString());
                        break;
                    case ActionType.RaiseTo:
                        data.Append(ActionType.Raise.ToString());
                        data.Append(" ");
                        data.Append(FirstAction.Amount.ToString());
                        break;
                    default:
                        data.Append(FirstAction.ActionType.ToString());
                        break;
                }
            }
            data.Append(")");
        
            dw.WriteLine(data.ToString());
        }

        /// <summary>
        /// Walks the players seated before this one, found by name, tracking the largest pre-flop
        /// StreetAmount and the last raise size. The raise size starts at twice the big blind's
        /// posted blind. Example: a bet to 200 then a raise to 600 give a raise size of 400, so the
        /// minimum is 600 + 400 = 1000.
        /// </summary>
        public int GetMinRaiseAmount()
        {
            int minraiseamount = 2 * Game.BigBlindPlayer.Blind; // usually the big blind
            int maxbetamount = 0;

            foreach (Player playerdata in Game.Players)
            {
                if (playerdata.Name == this.Name)
                {
                    break; // no need to go any further
                }
                else
                {
                    // Only action types ordered at or above Bet update the totals.
                    if (playerdata.FirstAction.ActionType >= ActionType.Bet)
                    {
                        if ((playerdata.FirstAction.StreetAmount) > maxbetamount)
                        {
                            minraiseamount = playerdata.FirstAction.StreetAmount - maxbetamount;
                            maxbetamount = playerdata.FirstAction.StreetAmount;
                        }
                    }
                }
            }

            return maxbetamount + minraiseamount;
        }

        /// <summary>
        /// Largest first-action StreetAmount among players before this one and not after the hero.
        /// Ties keep the earlier player, and with no such player a zero Fold is returned.
        /// </summary>
        private IPlayerAction MaximumPreviousAction
        {
            get
            {
                IPlayerAction max = null;
                int heroIndex = Game.Hero.Index;
                for (int i = Index, j = 0; j <= heroIndex && j < i; j++)
                {
                    Player player = (Player)Game.Players[j];
                    if (null == max || max.StreetAmount < player.FirstAction.StreetAmount)
                    {
                        max = player.FirstAction;
                    }
                }

                if (null == max)
                {
                    max = new GamePlayerAction(this, ActionType.Fold, 0, Street.PreFlop);
                }

                return max;
            }
        }

        /// <summary>
        /// Flags for this player's options; players after the hero, or a missing game or hero, get
        /// None. Posted chips that cover the stack or effective stack leave only Check. A previous
        /// amount of at least the stack allows Fold or Call.
        /// </summary>
        public ActionType AllowableActions
        {
            get
            {
                if (null == Game || null == Game.Hero || Index > Game.Hero.Index)
                {
                    return ActionType.None;
                }

                ActionType retVal = ActionType.None;
                IPlayerAction max = MaximumPreviousAction;
                int effectiveStack = EffectiveStack;
                int posted = Ante + Blind;

                if (posted >= Stack || posted >= effectiveStack)
                {
                    retVal |= ActionType.Check;
                }
                else if (max.StreetAmount >= this.Stack)
                {
                    retVal |= ActionType.Fold;
                    retVal |= ActionType.Call;
                }
                else if (Index == Game.Hero.Index)
                {
                    if (Stack <= posted)
                    {
                        retVal |= ActionType.Check;
                    }
                    else if (max.StreetAmount > posted || Game.BigBlindPlayer.Blind > posted)
                    {
                        // Facing a larger amount, or having posted less than the big blind, turns
                        // check into fold. A hero in the small blind who posted 100 against a 200
                        // big blind gets Fold.
                        retVal |= ActionType.Fold;
                    }
                    else
                    {
                        retVal |= ActionType.Check;
                    }

                    // Push is offered only when the effective stack exceeds the amount to match;
                    // otherwise the option is Call.
                    if (effectiveStack > max.StreetAmount)
                    {
                        retVal |= ActionType.Push;
                    }
                    else
                    {
                        retVal |= ActionType.Call;
                    }
                }
                else
                {
                    // In this branch Fold is always offered. Raise is offered only while the
                    // largest amount is under twice this player's stack.
                    retVal |= ActionType.Fold;

                    if (effectiveStack > max.StreetAmount)
                    {
                        retVal |= ActionType.Call;
                        if (max.StreetAmount < 2 * Stack)
                        {
                            retVal |= ActionType.Raise;
                        }
                        retVal |= ActionType.Push;
                    }
                    else
                    {
                        retVal |= ActionType.Call;
                    }
                }

                return retVal;
            }
        }

        /// <summary>
        /// Turns the flags into the ordered array Push, RaiseTo, Call, then Check or Fold last;
        /// count starts at 1 for that last slot. Example: Fold|Call|Raise|Push gives [Push,
        /// RaiseTo, Call, Fold]. None gives null.
        /// </summary>
        public ActionType[] AllowableActionTypesArray
        {
            get
            {
                var actions = AllowableActions;
                if (ActionType.None == actions)
                {
                    return null;
                }

                var check = ActionType.Check == (ActionType.Check & actions);
                var push = ActionType.Push == (ActionType.Push & actions);
                // Tests the Raise flag that AllowableActions sets.
                var raise = ActionType.Raise == (ActionType.Raise & actions);
                var call = ActionType.Call == (ActionType.Call & actions);

                var count = 1;
                if (push)
                    count++;
                if (raise)
                    count++;
                if (call)
                    count++;

                var retVal = new ActionType[count];

                int index = 0;
                if (push)
                    retVal[index++] = ActionType.Push;
                if (raise)
                    retVal[index++] = ActionType.RaiseTo;
                if (call)
                    retVal[index++] = ActionType.Call;
                retVal[index++] = check ? ActionType.Check : ActionType.Fold;
                return retVal;
            }
        }

        /// <summary>
        /// Stacks are indexed like Game.Players. Without a final table this is chip equity. At a
        /// final table, a busted stack gets its finishing payout directly and any other stack goes
        /// through ICM.
        /// </summary>
        public double ComputeEquity(int[] stacks)
        {
            int index = this.Index;

            if (Game.Tournament.Payouts.Count == 0)
            {
                Game.IsFinalTable = false;
            }

            // Copies the tournament payouts into the static ICM table on every call, replacing
            // whatever another caller set.
            ICM.Payouts = Game.Tournament.Payouts.ToArray();

            double retVal = 0;
            if (Game.IsFinalTable == null || false == Game.IsFinalTable.Value)
            {
                retVal = ICM.ComputeChipEquity(stacks, index);
            }
            else
            {
                if (0 == stacks[index])
                {
                    // look for another opponent that busts at the same time
                    int otherBustIndex = -1;
                    for (int i = 0; i < Game.Players.Count; i++)
                    {
                        if (i != index && 0 == stacks[i])
                        {
                            otherBustIndex = i;
                            break;
                        }
                    }

                    double[] payouts = ICM.Payouts;

                    // Only the first other zero stack is considered. The starting Stack values,
                    // not the stacks array, decide who finishes higher.
                    if (0 <= otherBustIndex)
                    {
                        // Example with four stacks and payouts {50,30,20,10}: the larger starting
                        // stack gets 20, the smaller gets 10, and a tie gives 15 each.
                        if (stacks.Length <= payouts.Length)
                        {
                            // the bigger starting stack finishes higher, equal stacks split the two places
                            Player opponent = (Player)(Game.Players[otherBustIndex]);
                            if (this.Stack == opponent.Stack)
                            {
                                retVal = 0.5 * (payouts[stacks.Length - 2] + payouts[stacks.Length - 1]);
                            }
                            else if (this.Stack > opponent.Stack)
                            {
                                retVal = payouts[stacks.Length - 2];
                            }
                            else
                            {
                                retVal = payouts[stacks.Length - 1];
                            }
                        }
                        else if (stacks.Length - 1 == payouts.Length)
                        {
                            // If we are shorter than the other player, then we bust - that means we get zero.
                            // If we are even, we split the last two payouts
                            // If we are bigger, we get the second to the last payout
                            Player opponent = (Player)(Game.Players[otherBustIndex]);

                            // Example with four stacks and payouts {50,30,20}: a tie gives 0.5 ×
                            // 20 = 10.
                            if (this.Stack == opponent.Stack)
                            {
                                retVal = 0.5 * payouts[stacks.Length - 2];
                            }
                            else if (this.Stack > opponent.Stack)
                            {
                                retVal = payouts[stacks.Length - 2];
                            }
                            else
                            {
                                retVal = 0;
                            }
                        }
                        else
                        {
                            retVal = 0;
                        }
                    }
                    else
                    {
                        // we are the only player busting
                        if (stacks.Length <= payouts.Length)
                        {
                            // The lone busted player takes last place, e.g. four stacks and
                            // payouts {50,30,20,10} give 10.
                            retVal = payouts[stacks.Length - 1];
                        }
                        else
                        {
                            retVal = 0;
                        }
                    }
                }
                else
                {
                    // Uses globalProbability 1.0, which gives the deepest fast-mode depth of 7.
                    retVal = ICM.ComputeDollarEquity(stacks, index);
                }
            }

            return retVal;
        }

        public string AbbreviatedPlayerPosition
        {
            get
            {
                var table = Game.Players.Count;
                var label = string.Empty;
                // Counts back from the last index: BB, SB, BTN and CO, then UTG for the first
                // player and UTG+k for the others. With nine players, index 0 gives UTG and index
                // 4 gives UTG+4. With four players, index 0 gives CO, since the named cases are
                // tested first.
                var position = table - Index - 1;
                switch (position)
                {
                    case 0: label = "BB"; break;
                    case 1: label = "SB"; break;
                    case 2: label = "BTN"; break;
                    case 3: label = "CO"; break;
                    default: label = position + 1 == Game.Players.Count ? "UTG" : string.Format("{0}+{1}", "UTG", Game.Players.Count - position - 1); break;
                }

                return label;
            }
        }

        public override string ToString()
        {
            // FirstAction is never null, so the long form is produced, e.g. "Bob (1500,<action>)".
            return (FirstAction != null)
                ? string.Format("{0} ({1},{2})", Name, Stack, FirstAction.ToString())
                : Name;
        }

        public int FirstBet
        {
            // A player with no bet-type pre-flop action gets 0, from the None action that
            // FirstAction returns.
            get { return FirstAction == null ? 0 : FirstAction.Amount; }
            set { }
        }

        public string HoleCardsString
        {
            get { return DeckUtil.CardsToString(HoleCards); }
        }
    }
}
