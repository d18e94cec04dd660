// Part of the ReadDescription stand-in: GetReadFromHand, which tests one player's part of a hand against the rule's
// filters, street by street. A miss on the rule's last action or range, everything before it having matched, is a missed
// opportunity (implicit weakness). Not tested here: tournament speeds, previous postflop actions, the "alpha" and
// "exclusive" flags, the implicit-weakness and stronger-than settings, and sample floors and ceilings; of the note
// plug-in's editor's filters (ReadDescription.Editor.cs), only game type, no showdown and hero only.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using RennoRio.Business.Database;

namespace RennoRio.Business
{
    public partial class ReadDescription
    {
        private static readonly ActionStreets[] Streets = { ActionStreets.PreFlop, ActionStreets.Flop, ActionStreets.Turn, ActionStreets.River };

        /// <summary>
        /// True when the player's part of the hand matches every filter. Otherwise errorDescription names the first filter
        /// that failed, and isImplicitWeaknessDetected tells whether it was a missed opportunity. guilty: the player a
        /// previous preflop action points at. implicitStrength: streets where the last action or range was read from the
        /// action alone (the cards not known).
        /// </summary>
        public bool GetReadFromHand(PlayerHand ph, List<ColorDefinition> colorDefinitions, List<AbstractPostgre> databases, ref string errorDescription,
                                    ref bool isImplicitWeaknessDetected, ref ImplicitStrengthStatutes implicitStrength, ref string guilty)
        {
            ActionStreets? final = Streets.Where(s => ActionFilters(s) || RangeFilters(s)).Cast<ActionStreets?>().LastOrDefault();
            string failure = GeneralFailure(ph, colorDefinitions, databases, ref guilty);
            foreach (ActionStreets street in Streets)
            {
                if (failure != null)
                    break;
                failure = ContextFailure(ph, street);
                if (failure != null)
                    break;
                bool isCardsUnknown;
                failure = RangeFailure(ph, street, out isCardsUnknown) ?? ActionFailure(ph, street);
                if (failure != null && street == final && !isCardsUnknown)
                {
                    isImplicitWeaknessDetected = true;
                    if (!ph.IsCardsKnown)
                        implicitStrength.Set(street, false);
                }
            }
            if (failure != null)
            {
                errorDescription = failure;
                return false;
            }
            if (final.HasValue && !ph.IsCardsKnown && ActionFilters(final.Value))
                implicitStrength.Set(final.Value, true);
            return true;
        }

        private bool ActionFilters(ActionStreets street)
        {
            switch (street)
            {
                case ActionStreets.PreFlop:
                    return Preflopactions.Count > 0 || IsMustAIPF || IsManualOpenRaise;
                case ActionStreets.Flop:
                    return FlopActions.Count > 0 || IsMustAIFlop || IsPassiveFlop || IsManualFlopBet;
                case ActionStreets.Turn:
                    return TurnActions.Count > 0 || IsMustAITurn || IsPassiveTurn || IsManualTurnBet;
                default:
                    return RiverActions.Count > 0 || IsMustAIRiver || IsPassiveRiver || IsManualRiverBet;
            }
        }

        private bool RangeFilters(ActionStreets street)
        {
            switch (street)
            {
                case ActionStreets.PreFlop:
                    return HoleCards.Count > 0;
                case ActionStreets.Flop:
                    return IsHandFilter(FlopHands, street) || IsStrengthBound(FlopMinimumStrength, FlopMaximumStrength);
                case ActionStreets.Turn:
                    return IsHandFilter(TurnHands, street) || IsStrengthBound(TurnMinimumStrength, TurnMaximumStrength);
                default:
                    return IsHandFilter(RiverHands, street) || IsStrengthBound(RiverMinimumStrength, RiverMaximumStrength);
            }
        }

        private string GeneralFailure(PlayerHand ph, List<ColorDefinition> colorDefinitions, List<AbstractPostgre> databases, ref string guilty)
        {
            Hand hand = ph.Hand;
            double bigBlind = hand.BigBlind > 0 ? hand.BigBlind : 1;
            int dealt = hand.PlayersDealtCount;
            if (Gamesizes.Count > 0 && !Gamesizes.Contains(dealt <= 2 ? GameSizes.HeadsUp : dealt <= 4 ? GameSizes.Short : dealt <= 6 ? GameSizes.Medium : GameSizes.Full))
                return "game size";
            if (TableTypes.Count > 0 && !(hand.Table.TableType == Business.TableTypes.Ring ? TableTypes.Contains(Business.TableTypes.CashGame)
                                                                                            : TableTypes.Any(t => t != Business.TableTypes.CashGame)))
                return "table type";
            if (!InRange(hand.BigBlind, MinimumBigBlind, MaximumBigBlind))
                return "big blind";
            if (!InRange(dealt, MinimumPlayersDealt, MaximumPlayersDealt))
                return "players dealt";
            if (StackSizes.Count > 0 && !StackSizes.Contains(StackSizeOf(ph.StackInBigBlinds)))
                return "stack size";
            if (!InRange(ph.StackInBigBlinds, MinimumStackSize, MaximumStackSize))
                return "stack size";
            if (Positions.Count > 0 && !Positions.Contains(ph.ExactPosition))
                return "position";
            if (!InRange(hand.PotSize / bigBlind, MinimumPotSize, MaximumPotSize))
                return "pot size";
            if (IsOnlyVersusHero && (ph.EnemyPlayer == null || !ph.EnemyPlayer.IsHero))
                return "not versus hero";
            // Won and lost both set (as the editor saves neither ticked) is either.
            if (IsWonHand && !IsLostHand && ph.Stats.NetAmount <= 0)
                return "did not win";
            if (IsLostHand && !IsWonHand && ph.Stats.NetAmount >= 0)
                return "did not lose";
            if (IsMustShowdown && ph.Stats.ShowedDown != 1)
                return "no showdown";
            if (IsMustNotShowdown && ph.Stats.ShowedDown == 1)
                return "showdown";
            if (hand.GameType == GameTypes.Holdem ? !IsHoldem : !IsOmaha)
                return "game type";
            if (IsOnlyForHero && !ph.TablePlayer.IsHero)
                return "not hero";
            if (HeroColors.Count > 0 && !HeroColors.Contains(ColorOf(ph.TablePlayer, colorDefinitions, databases)))
                return "player color";
            if (EnemyColors.Count > 0 && (ph.EnemyPlayer == null || !EnemyColors.Contains(ColorOf(ph.EnemyPlayer, colorDefinitions, databases))))
                return "enemy color";
            foreach (PreviousPreflopAction previous in PreviousPreflopactions)
            {
                TablePlayer actor = PreviousActor(ph, previous, colorDefinitions, databases);
                if (actor == null)
                    return "previous preflop action " + previous.Description;
                if (string.IsNullOrEmpty(guilty))
                    guilty = actor.Name;
            }
            return null;
        }

        private string ContextFailure(PlayerHand ph, ActionStreets street)
        {
            if (street == ActionStreets.PreFlop)
            {
                if (IsFoldedToPlayerPreflop && ph.Hand.Actions.TakeWhile(a => a.Player != ph.TablePlayer || a.Kind == HandActionKinds.Post)
                                                             .Any(a => a.Street == ActionStreets.PreFlop && a.Kind != HandActionKinds.Post && a.Kind != HandActionKinds.Fold))
                    return "not folded to player";
                return null;
            }
            bool isFiltered = ActionFilters(street) || RangeFilters(street) || BoardFilters(street).Any(f => f.Count > 0) || InPosition(street).Count > 0
                              || Multiway(street).Count > 0 || MustAct(street);
            if (!isFiltered)
                return null;
            if (!ph.SawStreet(street))
                return "did not see the " + street;
            if (MustAct(street) && !ph.ActionsOn(street).Any())
                return "did not act on the " + street;
            if (InPosition(street).Count > 0 && !InPosition(street).Contains(ph.IsInPositionOn(street)))
                return street + " position";
            int players = street == ActionStreets.Flop ? ph.Hand.PlayersSawFlop : street == ActionStreets.Turn ? ph.Hand.PlayersSawTurn : ph.Hand.PlayersSawRiver;
            if (Multiway(street).Count > 0 && !Multiway(street).Contains(players > 2))
                return street + " multiway";
            BoardTexture texture = ph.Hand.BoardTexture;
            object[] values = street == ActionStreets.Flop
                ? new object[] { texture.flopHighCard, texture.FlopBoardPairing, texture.flopflushDraw, texture.FlopStraightDraw }
                : street == ActionStreets.Turn
                ? new object[] { texture.turnHighCard, texture.DetailTurnBoardPairing, texture.TurnflushDraw, texture.TurnStraightDraw }
                : new object[] { texture.riverHighCard, texture.DetailRiverBoardPairing, texture.RiverflushDraw, texture.RiverStraightDraw };
            IList[] filters = BoardFilters(street);
            string[] names = { "high card", "board pairing", "flush draws", "straight draws" };
            for (int i = 0; i < filters.Length; i++)
            {
                if (filters[i].Count > 0 && !filters[i].Contains(values[i]))
                    return street + " " + names[i];
            }
            return null;
        }

        private string RangeFailure(PlayerHand ph, ActionStreets street, out bool isCardsUnknown)
        {
            isCardsUnknown = false;
            if (!RangeFilters(street))
                return null;
            if (!ph.IsCardsKnown)
            {
                isCardsUnknown = true;
                return "cards not known";
            }
            if (street == ActionStreets.PreFlop)
                return HoleCards.Contains(ph.HoleCards) ? null : "hole cards";
            List<HandClassifications> hands = street == ActionStreets.Flop ? FlopHands : street == ActionStreets.Turn ? TurnHands : RiverHands;
            if (IsHandFilter(hands, street) && !hands.Contains(ph.MadeHands[street]))
                return street + " hand";
            double minimum = street == ActionStreets.Flop ? FlopMinimumStrength : street == ActionStreets.Turn ? TurnMinimumStrength : RiverMinimumStrength;
            double maximum = street == ActionStreets.Flop ? FlopMaximumStrength : street == ActionStreets.Turn ? TurnMaximumStrength : RiverMaximumStrength;
            double strength = ph.Strengths[street];
            return InRange(strength, minimum, maximum) ? null : street + " strength";
        }

        /// <summary>
        /// Whether a street's hand list filters: not when empty, nor when it holds every class a hand can get there (the
        /// editor shows an empty list as every box ticked, and saves it so).
        /// </summary>
        private static bool IsHandFilter(List<HandClassifications> hands, ActionStreets street)
        {
            return hands.Count > 0 && Enum.GetValues(typeof(HandClassifications)).Cast<HandClassifications>()
                .Where(h => h != HandClassifications.None && (street != ActionStreets.River || h < HandClassifications.LowFlushDraw)).Except(hands).Any();
        }

        /// <summary>A strength bound of 0 (or a maximum of 100) is none.</summary>
        private static bool IsStrengthBound(double minimum, double maximum)
        {
            return minimum > 0 || (maximum > 0 && maximum < 100);
        }

        private string ActionFailure(PlayerHand ph, ActionStreets street)
        {
            List<HandAction> actions = ph.ActionsOn(street).ToList();
            HandAction firstBet = actions.FirstOrDefault(a => a.IsAggressive);
            double bigBlind = ph.Hand.BigBlind > 0 ? ph.Hand.BigBlind : 1;
            if (street == ActionStreets.PreFlop)
            {
                if (Preflopactions.Count > 0 && !Preflopactions.Contains(ph.PreflopLine))
                    return "preflop action";
                if (IsMustAIPF && !ph.IsAllInOn(street))
                    return "not all-in preflop";
                if (IsManualOpenRaise && (firstBet == null || firstBet.RaisesBefore > 0 || !InRange(firstBet.StreetTotal / bigBlind, MinimumManualOpenRaise, MaximumManualOpenRaise)))
                    return "open raise size";
                return null;
            }
            List<PostflopActions> lines = street == ActionStreets.Flop ? FlopActions : street == ActionStreets.Turn ? TurnActions : RiverActions;
            PostflopActions line;
            if (lines.Count > 0 && (!ph.Lines.TryGetValue(street, out line) || !lines.Contains(line)))
                return street + " action";
            if ((street == ActionStreets.Flop ? IsMustAIFlop : street == ActionStreets.Turn ? IsMustAITurn : IsMustAIRiver) && !ph.IsAllInOn(street))
                return "not all-in on the " + street;
            if ((street == ActionStreets.Flop ? IsPassiveFlop : street == ActionStreets.Turn ? IsPassiveTurn : IsPassiveRiver) && firstBet != null)
                return "not passive on the " + street;
            bool isManual = street == ActionStreets.Flop ? IsManualFlopBet : street == ActionStreets.Turn ? IsManualTurnBet : IsManualRiverBet;
            int minimum = street == ActionStreets.Flop ? MinimumManualFlopBet : street == ActionStreets.Turn ? MinimumManualTurnBet : MinimumManualRiverBet;
            int maximum = street == ActionStreets.Flop ? MaximumManualFlopBet : street == ActionStreets.Turn ? MaximumManualTurnBet : MaximumManualRiverBet;
            if (isManual && (firstBet == null || firstBet.PotBefore <= 0 || !InRange(firstBet.Amount * 100 / firstBet.PotBefore, minimum, maximum)))
                return street + " bet size";
            return null;
        }

        private IList[] BoardFilters(ActionStreets street)
        {
            if (street == ActionStreets.Flop)
                return new IList[] { FlopHighCard, FlopBoardPairing, FlopFlushDraws, FlopStraightDraws };
            if (street == ActionStreets.Turn)
                return new IList[] { TurnHighCard, TurnBoardPairing, TurnFlushDraws, TurnStraightDraws };
            return new IList[] { RiverHighCard, RiverBoardPairing, RiverFlushDraws, RiverStraightDraws };
        }

        private List<bool> InPosition(ActionStreets street)
        {
            return street == ActionStreets.Flop ? FlopInPosition : street == ActionStreets.Turn ? TurnInPosition : RiverInPosition;
        }

        private List<bool> Multiway(ActionStreets street)
        {
            return street == ActionStreets.Flop ? FlopMultiway : street == ActionStreets.Turn ? TurnMultiway : RiverMultiway;
        }

        private bool MustAct(ActionStreets street)
        {
            return street == ActionStreets.Flop ? IsMustActFlop : street == ActionStreets.Turn ? IsMustActTurn : IsMustActRiver;
        }

        // Another player who, before this one's first action, took the previous action: its line, position, stack and
        // colour as listed (an empty list allows any), and the hero when IsVersusHero.
        private static TablePlayer PreviousActor(PlayerHand ph, PreviousPreflopAction previous, List<ColorDefinition> colorDefinitions, List<AbstractPostgre> databases)
        {
            List<HandAction> preflop = ph.Hand.Actions.Where(a => a.Street == ActionStreets.PreFlop && a.Kind != HandActionKinds.Post).ToList();
            int mine = preflop.FindIndex(a => a.Player == ph.TablePlayer);
            IEnumerable<TablePlayer> before = preflop.Take(mine < 0 ? preflop.Count : mine).Where(a => a.Kind != HandActionKinds.Fold).Select(a => a.Player).Distinct();
            return before.FirstOrDefault(p => (previous.Preflopactions.Count == 0 || previous.Preflopactions.Contains(p.CurrentHand.PreflopLine))
                                              && (previous.Positions.Count == 0 || previous.Positions.Contains(p.CurrentHand.ExactPosition))
                                              && (previous.StackSizes.Count == 0 || previous.StackSizes.Contains(StackSizeOf(p.CurrentHand.StackInBigBlinds)))
                                              && (!previous.IsVersusHero || p.IsHero)
                                              && (previous.PlayerClasses.Count == 0 || previous.PlayerClasses.Contains(ColorOf(p, colorDefinitions, databases))));
        }

        /// <summary>
        /// The description of the first colour definition the player's figures in the databases meet, or null; in its
        /// letters and digits only, the form the editors keep the player types in (their check boxes' names).
        /// </summary>
        private static string ColorOf(TablePlayer player, List<ColorDefinition> colorDefinitions, List<AbstractPostgre> databases)
        {
            if (colorDefinitions == null || databases == null || databases.Count == 0)
                return null;
            var tables = new List<DataTable>();
            foreach (AbstractPostgre database in databases)
            {
                tables.Add(database.GetPlayerCashStats(player.Name, DateTime.MinValue, DateTime.MaxValue, player.Player.Site));
                tables.Add(database.GetPlayerTournamentStats(player.Name, DateTime.MinValue, DateTime.MaxValue, player.Player.Site));
            }
            var records = databases[0].GetAggregateStats(tables);
            string reason;
            ColorDefinition color = colorDefinitions.FirstOrDefault(d => records.Any(r => d.IsStatsMeetCriteria(player.Name, player.Player.Site, r, databases, false, out reason)));
            return color == null ? null : color.Description.ToAlphanumeric();
        }

        // 1-5, 6-8, 9-12, 13-19, 20-30, 31-45, 46-90, 91-120 and more big blinds, as the editor's boxes say.
        private static StackSizes StackSizeOf(double bigBlinds)
        {
            double stack = Math.Round(bigBlinds);
            return stack <= 5 ? Business.StackSizes.Micro : stack <= 8 ? Business.StackSizes.Tiny : stack <= 12 ? Business.StackSizes.VeryShort
                 : stack <= 19 ? Business.StackSizes.Shorter : stack <= 30 ? Business.StackSizes.ShortStack : stack <= 45 ? Business.StackSizes.MidStack
                 : stack <= 90 ? Business.StackSizes.MediumStack : stack <= 120 ? Business.StackSizes.FullStack : Business.StackSizes.DeepStack;
        }

        // A bound of 0 is no bound.
        private static bool InRange(double value, double minimum, double maximum)
        {
            return (minimum <= 0 || value >= minimum) && (maximum <= 0 || value <= maximum);
        }
    }
}
