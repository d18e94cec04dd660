/*
 * Fills the scripting form's controls from a ReadDescription so that a saved definition can be
 * shown and edited. Scalar values go straight into text boxes and check boxes. Each list of enum
 * values is turned into ticked check boxes: "cb" plus the value's name, with a street prefix on
 * the postflop tabs, is looked up anywhere on the form. For most lists, an empty list ticks every
 * box in its group, while a non-empty list clears the group first and then ticks only the listed
 * values. The preflop, flop, turn and river previous-action sections are handed to four helper
 * methods, and the form is marked unchanged once all controls are set.
 */
using System;
using System.Windows.Forms;
using System.Linq;
using System.Data.Common;
using System.Data.OleDb;
using RennoRio.Business;

namespace AutoRead
{
    public partial class frmScripting : Form
    {
        #region Functions

        /// <summary>
        /// Works through the description tab by tab, writing every control the definition covers.
        /// Every enum value in a non-empty list must have a check box whose name matches exactly.
        /// Otherwise Controls.Find returns an empty array and indexing it throws
        /// IndexOutOfRangeException, which leaves the form partly loaded. As a WinForms method that
        /// sets control properties, it runs on the form's UI thread.
        /// </summary>
        private void LoadDefinition(ReadDescription description)
        {
            // Output is shown in the description box and Name in the name box. Only ID is kept
            // outside the controls.
            txtDescription.Text = description.Output;
            txtName.Text = description.Name;
            // The ID goes into the form-level currentID field, so the rest of the form knows which
            // definition is being edited.
            currentID = description.ID;

            // These four values use plain ToString with no fixed decimal format, unlike the money
            // fields further down.
            txtMinimumOccurrences.Text = description.MinimumOccurrences.ToString();
            txtMinimumSuccessPercent.Text = description.MinimumSuccessPercent.ToString();
            txtOccurrenceSampleFloor.Text = description.OccurrenceSampleFloor.ToString();
            txtOccurrenceSampleCeiling.Text = description.OccurrenceSampleCeiling.ToString();
            txtGrouping.Text = description.Category;

            #region Load the game size, stack size, and position

            // An empty game-size list is shown as every game-size box ticked, so a new, blank
            // description opens with all sizes selected.
            if (description.Gamesizes.Count == 0)    // Checks the blank description
            {
                foreach (Control c in gbGameSize.Controls)
                {
                    // The "cb" name prefix limits the loop to the check boxes, so any other
                    // control in the group box is never cast.
                    if (c.Name.StartsWith("cb"))
                    { (c as CheckBox).Checked = true; }
                }
            }
            else
            {
                // The group is cleared before the listed sizes are ticked, because the boxes may
                // still hold the previous definition's state.
                foreach (Control c in gbGameSize.Controls)
                {
                    if (c.Name.StartsWith("cb"))
                    { (c as CheckBox).Checked = false; }
                }

                // The enum's ToString gives the member name. For example, a value named X looks up
                // "cbX". Find with searchAllChildren true searches the whole form, not just
                // gbGameSize, so box names must be unique across all tabs.
                foreach (GameSizes gamesize in description.Gamesizes)
                {
                    (Controls.Find("cb" + gamesize, true)[0] as CheckBox).Checked = true;
                }
            }

            // Stack sizes follow the same pattern: an empty list ticks all boxes in gbStackSize,
            // and otherwise the group is cleared and each listed value ticks "cb" plus its name.
            if (description.StackSizes.Count == 0)    // Checks the blank description
            {
                foreach (Control c in gbStackSize.Controls)
                {
                    if (c.Name.StartsWith("cb"))
                    { (c as CheckBox).Checked = true; }
                }
            }
            else
            {
                foreach (Control c in gbStackSize.Controls)
                {
                    if (c.Name.StartsWith("cb"))
                    { (c as CheckBox).Checked = false; }
                }

                foreach (StackSizes stacksize in description.StackSizes)
                {
                    (Controls.Find("cb" + stacksize, true)[0] as CheckBox).Checked = true;
                }
            }

            #endregion

            #region Load the Other section under the General tab

            // The "0.00" format always writes two decimals, so 0.5 is shown as "0.50" and 2 as
            // "2.00". The decimal separator follows the current culture.
            txtMinimumBigBlind.Text = description.MinimumBigBlind.ToString("0.00");
            txtMaximumBigBlind.Text = description.MaximumBigBlind.ToString("0.00");
            txtMinimumStack.Text = description.MinimumStackSize.ToString("0.00");
            txtMaximumStack.Text = description.MaximumStackSize.ToString("0.00");
            txtMinimumPotSize.Text = description.MinimumPotSize.ToString("0.00");
            txtMaximumPotSize.Text = description.MaximumPotSize.ToString("0.00");
            // Player counts are whole numbers and use plain ToString.
            txtMinimumPlayersDealt.Text = description.MinimumPlayersDealt.ToString();
            txtMaximumPlayersDealt.Text = description.MaximumPlayersDealt.ToString();

            // The three opportunity radio buttons are exclusive. IsShowOpportunities picks between
            // "none" and the other two, and IsPostFlopOpportunityDeterminedByRange then chooses by
            // range or by action. Ticking one radio button clears the others in the same
            // container.
            if (description.IsShowOpportunities)
            {
                if (description.IsPostFlopOpportunityDeterminedByRange)
                {
                    rbOpportunitiesByRange.Checked = true;
                }
                else
                {
                    rbOpportunitiesByAction.Checked = true;
                }
            }
            else
            {
                rbNoOpportunities.Checked = true;
            }

            // These flags map one-to-one onto their check boxes, with no empty-means-all rule.
            cbMustShowdown.Checked = description.IsMustShowdown;
            cbAIPF.Checked = description.IsMustAIPF;
            cbAIFlop.Checked = description.IsMustAIFlop;
            cbAITurn.Checked = description.IsMustAITurn;
            cbAIRiver.Checked = description.IsMustAIRiver;
            cbMustActFlop.Checked = description.IsMustActFlop;
            cbMustActTurn.Checked = description.IsMustActTurn;
            cbMustActRiver.Checked = description.IsMustActRiver;
            cbFoldedToPlayerPreflop.Checked = description.IsFoldedToPlayerPreflop;
            cbPreflopExclusive.Checked = description.IsPreflopActionsExclusive;
            cbFlopActionsExclusive.Checked = description.IsFlopActionsExclusive;
            cbTurnActionsExclusive.Checked = description.IsTurnActionsExclusive;
            cbRiverActionsExclusive.Checked = description.IsRiverActionsExclusive;
            cbPassiveFlop.Checked = description.IsPassiveFlop;
            cbPassiveTurn.Checked = description.IsPassiveTurn;
            cbPassiveRiver.Checked = description.IsPassiveRiver;
            cbOnlyVersusHero.Checked = description.IsOnlyVersusHero;
            // Both outcome boxes are cleared first, so only the branch below decides which ones
            // end up ticked.
            cbWonHand.Checked = cbLostHand.Checked = false;
            // Neither flag set is shown as both boxes ticked. For example, IsWonHand false and
            // IsLostHand false ticks both, while IsWonHand true and IsLostHand false ticks only
            // cbWonHand.
            if (!description.IsWonHand && !description.IsLostHand)
            {
                cbWonHand.Checked = cbLostHand.Checked = true;
            }
            else
            {
                if (description.IsWonHand)
                { cbWonHand.Checked = true; }
                if (description.IsLostHand)
                { cbLostHand.Checked = true; }
            }

            // Positions use the empty-means-all rule on gbPosition.
            if (description.Positions.Count == 0) // Check the blank description
            {
                foreach (Control c in gbPosition.Controls)
                {
                    if (c.Name.StartsWith("cb"))
                    { (c as CheckBox).Checked = true; }
                }
            }
            else
            {
                foreach (Control c in gbPosition.Controls)
                {
                    if (c.Name.StartsWith("cb"))
                    { (c as CheckBox).Checked = false; }
                }

                // Each ExactPreflopPosition value ticks "cb" plus its name, found anywhere on the
                // form.
                foreach (ExactPreflopPosition position in description.Positions)
                {
                    (Controls.Find("cb" + position, true)[0] as CheckBox).Checked = true;
                }
            }

            // Table types follow the same pattern on gbTableType.
            if (description.TableTypes.Count == 0)
            {
                foreach (Control c in gbTableType.Controls)
                {
                    if (c.Name.StartsWith("cb"))
                    { (c as CheckBox).Checked = true; }
                }
            }
            else
            {
                foreach (Control c in gbTableType.Controls)
                {
                    if (c.Name.StartsWith("cb"))
                    { (c as CheckBox).Checked = false; }
                }

                foreach (TableTypes type in description.TableTypes)
                {
                    (Controls.Find("cb" + type, true)[0] as CheckBox).Checked = true;
                }
            }

            // Tournament speeds follow the same pattern on gbTournamentSpeed.
            if (description.TournamentSpeeds.Count == 0)
            {
                foreach (Control c in gbTournamentSpeed.Controls)
                {
                    if (c.Name.StartsWith("cb"))
                    { (c as CheckBox).Checked = true; }
                }
            }
            else
            {
                foreach (Control c in gbTournamentSpeed.Controls)
                {
                    if (c.Name.StartsWith("cb"))
                    { (c as CheckBox).Checked = false; }
                }

                foreach (TournamentSpeeds speed in description.TournamentSpeeds)
                {
                    (Controls.Find("cb" + speed, true)[0] as CheckBox).Checked = true;
                }
            }

            #endregion

            #region Load the Cards tab

            // Hole-card boxes sit directly on the tpCards tab page, so the whole page is walked
            // rather than a group box.
            if (description.HoleCards.Count == 0)
            {
                foreach (Control c in tpCards.Controls)
                {
                    if (c.Name.StartsWith("cb"))
                    { (c as CheckBox).Checked = true; }
                }
            }
            else
            {
                foreach (Control c in tpCards.Controls)
                {
                    if (c.Name.StartsWith("cb"))
                    { (c as CheckBox).Checked = false; }
                }

                // Each HolecardClassifications value ticks "cb" plus its name, so every
                // classification needs a box with exactly that name.
                foreach (HolecardClassifications classification in description.HoleCards)
                {
                    (Controls.Find("cb" + classification, true)[0] as CheckBox).Checked = true;
                }
            }

            #endregion

            #region Load the Preflop tab

            #region Load the preflop previous actions

            // The four previous-action sections are loaded by helper methods that receive the
            // whole description. They run before the current-street action boxes are set below.
            LoadPreflopPreviousActions(description);

            #endregion

            #region Load the flop previous actions

            LoadFlopPreviousActions(description);

            #endregion

            #region Load the turn previous actions

            LoadTurnPreviousActions(description);

            #endregion

            #region Load the river previous actions

            LoadRiverPreviousActions(description);

            #endregion

            #region Load the preflop actions

            // For an empty preflop action list, every action box is ticked except cbNone, which
            // stays unticked.
            if (description.Preflopactions.Count == 0)
            {
                foreach (Control c in tpPreflopActions.Controls)
                {
                    if (c.Name.StartsWith("cb") && c.Name != "cbNone")
                    { (c as CheckBox).Checked = true; }
                }
                // The loop above skips cbNone and leaves it as it was, so it is cleared explicitly
                // here. Otherwise a tick from a previously loaded definition would remain.
                cbNone.Checked = false;
            }
            else
            {
                // A non-empty list clears every box on the page, cbNone included, before ticking
                // the listed actions.
                foreach (Control c in tpPreflopActions.Controls)
                {
                    if (c.Name.StartsWith("cb"))
                    { (c as CheckBox).Checked = false; }
                }

                foreach (PreflopActions action in description.Preflopactions)
                {
                    (Controls.Find("cb" + action, true)[0] as CheckBox).Checked = true;
                }
            }

            // The manual open-raise toggle and its bounds are copied as they are, whatever the
            // action list holds.
            cbManualOpenRaise.Checked = description.IsManualOpenRaise;
            txtMinimumOpenRaise.Text = description.MinimumManualOpenRaise.ToString();
            txtMaximumOpenRaise.Text = description.MaximumManualOpenRaise.ToString();

            #endregion

            #endregion

            #region Load the Flop tab

            #region Load the position, number of players, highcard, and boardpairing

            // FlopInPosition is a list of booleans: true stands for the in-position box and false
            // for the out-of-position box. An empty list ticks both.
            if (description.FlopInPosition.Count == 0)
            {
                cbFlopIsInPosition.Checked = true;
                cbFlopOutOfPosition.Checked = true;
            }
            else
            {
                // For example, a list holding only true ticks cbFlopIsInPosition and clears
                // cbFlopOutOfPosition. A list holding both true and false ticks both.
                if (description.FlopInPosition.Contains(true))
                { cbFlopIsInPosition.Checked = true; }
                else
                { cbFlopIsInPosition.Checked = false; }

                if (description.FlopInPosition.Contains(false))
                { cbFlopOutOfPosition.Checked = true; }
                else
                { cbFlopOutOfPosition.Checked = false; }
            }

            // FlopMultiway works the same way: true ticks the multiway box, false ticks the
            // heads-up box, and an empty list ticks both.
            if (description.FlopMultiway.Count == 0)
            {
                cbFlopMultiway.Checked = true;
                cbFlopHeadsUp.Checked = true;
            }
            else
            {
                if (description.FlopMultiway.Contains(true))
                { cbFlopMultiway.Checked = true; }
                else
                { cbFlopMultiway.Checked = false; }

                if (description.FlopMultiway.Contains(false))
                { cbFlopHeadsUp.Checked = true; }
                else
                { cbFlopHeadsUp.Checked = false; }
            }

            // These board groups have no "cb" name filter, so every control inside gbFlopHighCard
            // is treated as a check box.
            if (description.FlopHighCard.Count == 0)
            {
                foreach (Control c in gbFlopHighCard.Controls)
                { (c as CheckBox).Checked = true; }
            }
            else
            {
                foreach (Control c in gbFlopHighCard.Controls)
                { (c as CheckBox).Checked = false; }

                foreach (HighCard highcard in description.FlopHighCard)
                {
                    // The high-card value is matched by its name. "None" maps to cbFlopNoFace, and
                    // any other name maps to "cbFlop" plus that name.
                    if (highcard.ToString() == "None")
                    {
                        (Controls.Find("cbFlopNoFace", true)[0] as CheckBox).Checked = true;
                    }
                    else
                    {
                        (Controls.Find("cbFlop" + highcard, true)[0] as CheckBox).Checked = true;
                    }
                }
            }

            // Board pairing uses the empty-means-all rule on gbFlopBoardPairing.
            if (description.FlopBoardPairing.Count == 0)
            {
                foreach (Control c in gbFlopBoardPairing.Controls)
                { (c as CheckBox).Checked = true; }
            }
            else
            {
                foreach (Control c in gbFlopBoardPairing.Controls)
                { (c as CheckBox).Checked = false; }

                // An unpaired board (HighLowPairPossible, as the save writes the NoPair box) maps to
                // cbFlopNoPair. Other values map to "cbFlop" plus the name.
                foreach (BoardPairings boardpairing in description.FlopBoardPairing)
                {
                    if (boardpairing == BoardPairings.HighLowPairPossible)
                    {
                        (Controls.Find("cbFlopNoPair", true)[0] as CheckBox).Checked = true;
                    }
                    else
                    {
                        (Controls.Find("cbFlop" + boardpairing, true)[0] as CheckBox).Checked = true;
                    }
                }
            }

            #endregion

            #region Load the flush and straight draw information

            // Flush draws use the empty-means-all rule on gbFlopFlush.
            if (description.FlopFlushDraws.Count == 0)
            {
                foreach (Control c in gbFlopFlush.Controls)
                { (c as CheckBox).Checked = true; }
            }
            else
            {
                foreach (Control c in gbFlopFlush.Controls)
                { (c as CheckBox).Checked = false; }

                foreach (FlushDraws flushdraw in description.FlopFlushDraws)
                {
                    // A flush value named "None" ticks cbFlopNoFlush. Every other value ticks
                    // "cbFlop" plus its name.
                    if (flushdraw.ToString() == "None")
                    {
                        (Controls.Find("cbFlopNoFlush", true)[0] as CheckBox).Checked = true;
                    }
                    else
                    {
                        (Controls.Find("cbFlop" + flushdraw, true)[0] as CheckBox).Checked = true;
                    }
                }
            }

            // Straight draws use the empty-means-all rule on gbFlopStraights.
            if (description.FlopStraightDraws.Count == 0)
            {
                foreach (Control c in gbFlopStraights.Controls)
                { (c as CheckBox).Checked = true; }
            }
            else
            {
                foreach (Control c in gbFlopStraights.Controls)
                { (c as CheckBox).Checked = false; }

                // NoStraightPossible (as the save writes the NoStraight box) maps to
                // cbFlopNoStraight. Other values map to "cbFlop" plus the name.
                foreach (StraightDraws straightdraw in description.FlopStraightDraws)
                {
                    if (straightdraw == StraightDraws.NoStraightPossible)
                    {
                        (Controls.Find("cbFlopNoStraight", true)[0] as CheckBox).Checked = true;
                    }
                    else
                    {
                        (Controls.Find("cbFlop" + straightdraw, true)[0] as CheckBox).Checked = true;
                    }
                }
            }

            #endregion

            #region Load the completed and drawing hands

            // The made and drawing hand groups count as blank only when FlopHands is empty and
            // FlopImplicitWeakness is false. In that case every box in both groups is ticked,
            // along with the Nothing and implicit-weakness boxes.
            if ((description.FlopHands.Count == 0) && (!description.FlopImplicitWeakness))
            {
                foreach (Control c in gbFlopMadeHands.Controls)
                {
                    if (c.Name.StartsWith("cb")) // Checks the blank description
                    { (c as CheckBox).Checked = true; }
                }
                foreach (Control c in gbFlopDrawingHands.Controls)
                {
                    if (c.Name.StartsWith("cb")) // Checks the blank description
                    { (c as CheckBox).Checked = true; }
                }

                // cbFlopNothing and cbFlopImplicitWeakness are set by name here, because the group
                // loops above do not set them.
                cbFlopNothing.Checked = true;
                cbFlopImplicitWeakness.Checked = true;
            }
            else
            {
                foreach (Control c in gbFlopMadeHands.Controls)
                {
                    if (c.Name.StartsWith("cb"))
                    { (c as CheckBox).Checked = false; }
                }
                foreach (Control c in gbFlopDrawingHands.Controls)
                {
                    if (c.Name.StartsWith("cb"))
                    { (c as CheckBox).Checked = false; }
                }

                cbFlopNothing.Checked = false;
                // Implicit weakness takes its value from the flag, and Nothing is always cleared
                // in this branch. For example, an empty FlopHands with FlopImplicitWeakness true
                // leaves only cbFlopImplicitWeakness ticked among these boxes.
                cbFlopImplicitWeakness.Checked = description.FlopImplicitWeakness;

                // Each HandClassifications value ticks "cbFlop" plus its name. Made and drawing
                // hands share this one lookup, because Find searches the whole form.
                foreach (HandClassifications classification in description.FlopHands)
                {
                    (Controls.Find("cbFlop" + classification, true)[0] as CheckBox).Checked = true;
                }
            }

            #endregion

            #region Load the Flop actions

            // The manual flop bet toggle and its bounds are copied as they are.
            cbManualFlopBet.Checked = description.IsManualFlopBet;
            txtMinimumFlopBet.Text = description.MinimumManualFlopBet.ToString();
            txtMaximumFlopBet.Text = description.MaximumManualFlopBet.ToString();

            // The river strength fields are filled here. Their text starts at the defaults 0 and
            // 100, and the general-strength box is ticked only when either bound differs from its
            // default.
            bool StrengthRiverDefined = false;
            txtRiverStrengthMaximum.Text = "100";
            txtRiverStrengthMinimum.Text = "0";
            // For example, a minimum of 20 and a maximum of 100 gives the texts "20" and "100" and
            // ticks cbRiverUseGeneralStrength. A minimum of 0 and a maximum of 100 leaves the box
            // unticked.
            if (description.RiverMinimumStrength != 0.0)
            {
                txtRiverStrengthMinimum.Text = description.RiverMinimumStrength.ToString();
                StrengthRiverDefined = true;
            }
            if (description.RiverMaximumStrength != 100.0)
            {
                txtRiverStrengthMaximum.Text = description.RiverMaximumStrength.ToString();
                StrengthRiverDefined = true;
            }
            cbRiverUseGeneralStrength.Checked = StrengthRiverDefined;

            // For an empty flop action list, every action box on tpFlopActions is ticked except
            // cbFlopNone.
            if (description.FlopActions.Count == 0)
            {
                foreach (Control c in tpFlopActions.Controls)
                {
                    if (c.Name.StartsWith("cb") && c.Name != "cbFlopNone")
                    { (c as CheckBox).Checked = true; }
                }
                // cbFlopNone is skipped by the loop, so it is cleared here to drop any state left
                // from an earlier load.
                cbFlopNone.Checked = false;
            }
            else
            {
                foreach (Control c in tpFlopActions.Controls)
                {
                    if (c.Name.StartsWith("cb"))
                    {   (c as CheckBox).Checked = false; }
                }

                // Postflop action values need the street prefix, for example "cbFlop" plus the
                // action name, because the same PostflopActions enum also drives the turn and
                // river boxes.
                foreach (PostflopActions action in description.FlopActions)
                {
                    (Controls.Find("cbFlop" + action, true)[0] as CheckBox).Checked = true;
                }
            }

            #endregion

            #endregion

            #region Load the Turn tab

            #region Load the position, number of players, highcard, and boardpairing

            // The turn tab repeats the flop logic with the "cbTurn" prefix and the turn lists.
            // True stands for in position, false for out of position, and an empty list ticks
            // both.
            if (description.TurnInPosition.Count == 0)
            {
                cbTurnIsInPosition.Checked = true;
                cbTurnOutOfPosition.Checked = true;
            }
            else
            {
                if (description.TurnInPosition.Contains(true))
                { cbTurnIsInPosition.Checked = true; }
                else
                { cbTurnIsInPosition.Checked = false; }

                if (description.TurnInPosition.Contains(false))
                { cbTurnOutOfPosition.Checked = true; }
                else
                { cbTurnOutOfPosition.Checked = false; }
            }

            // TurnMultiway: true ticks cbTurnMultiway, false ticks cbTurnHeadsUp, and an empty
            // list ticks both.
            if (description.TurnMultiway.Count == 0)
            {
                cbTurnMultiway.Checked = true;
                cbTurnHeadsUp.Checked = true;
            }
            else
            {
                if (description.TurnMultiway.Contains(true))
                { cbTurnMultiway.Checked = true; }
                else
                { cbTurnMultiway.Checked = false; }

                if (description.TurnMultiway.Contains(false))
                { cbTurnHeadsUp.Checked = true; }
                else
                { cbTurnHeadsUp.Checked = false; }
            }

            // The turn alpha flag is a plain one-to-one copy.
            cbIsTurnAlpha.Checked = description.IsTurnAlpha;

            // Turn high card: an empty list ticks the whole group, a "None" value ticks
            // cbTurnNoFace, and other values tick "cbTurn" plus their name.
            if (description.TurnHighCard.Count == 0)
            {
                foreach (Control c in gbTurnHighCard.Controls)
                { (c as CheckBox).Checked = true; }
            }
            else
            {
                foreach (Control c in gbTurnHighCard.Controls)
                { (c as CheckBox).Checked = false; }

                foreach (HighCard highcard in description.TurnHighCard)
                {
                    if (highcard.ToString() == "None")
                    {
                        (Controls.Find("cbTurnNoFace", true)[0] as CheckBox).Checked = true;
                    }
                    else
                    {
                        (Controls.Find("cbTurn" + highcard, true)[0] as CheckBox).Checked = true;
                    }
                }
            }

            // Turn board pairing: HighLowPairPossible ticks cbTurnNoPair, and other values tick
            // "cbTurn" plus their name.
            if (description.TurnBoardPairing.Count == 0)
            {
                foreach (Control c in gbTurnBoardPairing.Controls)
                { (c as CheckBox).Checked = true; }
            }
            else
            {
                foreach (Control c in gbTurnBoardPairing.Controls)
                { (c as CheckBox).Checked = false; }

                foreach (BoardPairings boardpairing in description.TurnBoardPairing)
                {
                    if (boardpairing == BoardPairings.HighLowPairPossible)
                    {
                        (Controls.Find("cbTurnNoPair", true)[0] as CheckBox).Checked = true;
                    }
                    else
                    {
                        (Controls.Find("cbTurn" + boardpairing, true)[0] as CheckBox).Checked = true;
                    }
                }
            }

            #endregion

            #region Load the flush and straight draw information

            // Turn flush draws: a "None" value ticks cbTurnNoFlush.
            if (description.TurnFlushDraws.Count == 0)
            {
                foreach (Control c in gbTurnFlush.Controls)
                { (c as CheckBox).Checked = true; }
            }
            else
            {
                foreach (Control c in gbTurnFlush.Controls)
                { (c as CheckBox).Checked = false; }

                foreach (FlushDraws flushdraw in description.TurnFlushDraws)
                {
                    if (flushdraw.ToString() == "None")
                    {
                        (Controls.Find("cbTurnNoFlush", true)[0] as CheckBox).Checked = true;
                    }
                    else
                    {
                        (Controls.Find("cbTurn" + flushdraw, true)[0] as CheckBox).Checked = true;
                    }
                }
            }

            // Turn straight draws: NoStraightPossible ticks cbTurnNoStraight, compared by enum
            // value rather than by name.
            if (description.TurnStraightDraws.Count == 0)
            {
                foreach (Control c in gbTurnStraights.Controls)
                { (c as CheckBox).Checked = true; }
            }
            else
            {
                foreach (Control c in gbTurnStraights.Controls)
                { (c as CheckBox).Checked = false; }

                foreach (StraightDraws straightdraw in description.TurnStraightDraws)
                {
                    if (straightdraw == StraightDraws.NoStraightPossible)
                    {
                        (Controls.Find("cbTurnNoStraight", true)[0] as CheckBox).Checked = true;
                    }
                    else
                    {
                        (Controls.Find("cbTurn" + straightdraw, true)[0] as CheckBox).Checked = true;
                    }
                }
            }

            #endregion

            #region Load the completed and drawing hands

            // The turn hand groups count as blank only when TurnHands is empty and
            // TurnImplicitWeakness is false. These loops cast every control in both groups without
            // a name filter.
            if ((description.TurnHands.Count == 0) && (!description.TurnImplicitWeakness))
            {
                foreach (Control c in gbTurnMadeHands.Controls)
                { (c as CheckBox).Checked = true; }
                foreach (Control c in gbTurnDrawingHands.Controls)
                { (c as CheckBox).Checked = true; }

                cbTurnNothing.Checked = true;
                cbTurnImplicitWeakness.Checked = true;
            }
            else
            {
                foreach (Control c in gbTurnMadeHands.Controls)
                { (c as CheckBox).Checked = false; }
                foreach (Control c in gbTurnDrawingHands.Controls)
                { (c as CheckBox).Checked = false; }

                cbTurnNothing.Checked = false;
                // As on the flop, Nothing is cleared, and implicit weakness follows the flag
                // before the listed hands are ticked.
                cbTurnImplicitWeakness.Checked = description.TurnImplicitWeakness;

                foreach (HandClassifications classification in description.TurnHands)
                {
                    (Controls.Find("cbTurn" + classification, true)[0] as CheckBox).Checked = true;
                }
            }

            #endregion

            #region Load the Turn actions

            // The flop strength fields are filled here with the same 0 and 100 defaults.
            // cbFlopUseGeneralStrength is ticked only when either bound differs from its default.
            bool StrengthFlopDefined = false;
            txtFlopStrengthMaximum.Text = "100";
            txtFlopStrengthMinimum.Text = "0";
            if (description.FlopMinimumStrength != 0.0)
            {
                txtFlopStrengthMinimum.Text = description.FlopMinimumStrength.ToString();
                StrengthFlopDefined = true;
            }
            if (description.FlopMaximumStrength != 100.0)
            {
                txtFlopStrengthMaximum.Text = description.FlopMaximumStrength.ToString();
                StrengthFlopDefined = true;
            }
            cbFlopUseGeneralStrength.Checked = StrengthFlopDefined;

            // For an empty turn action list, all turn action boxes are ticked except cbTurnNone,
            // which is cleared explicitly after the loop.
            if (description.TurnActions.Count == 0)
            {
                foreach (Control c in tpTurnActions.Controls)
                {
                    if (c.Name.StartsWith("cb") && c.Name != "cbTurnNone")
                    { (c as CheckBox).Checked = true; }
                }
                cbTurnNone.Checked = false;
            }
            else
            {
                foreach (Control c in tpTurnActions.Controls)
                {
                    if (c.Name.StartsWith("cb"))
                    { (c as CheckBox).Checked = false; }
                }

                // Each action ticks "cbTurn" plus its PostflopActions name.
                foreach (PostflopActions action in description.TurnActions)
                {
                    (Controls.Find("cbTurn" + action, true)[0] as CheckBox).Checked = true;
                }
            }

            // The manual turn bet toggle and its bounds are copied as they are.
            cbManualTurnBet.Checked = description.IsManualTurnBet;
            txtMinimumTurnBet.Text = description.MinimumManualTurnBet.ToString();
            txtMaximumTurnBet.Text = description.MaximumManualTurnBet.ToString();

            #endregion

            #endregion

            #region Load the River tab

            #region Load the position, number of players, highcard, and boardpairing

            // The river tab repeats the same street logic with the "cbRiver" prefix: true stands
            // for in position, false for out of position, and an empty list ticks both.
            if (description.RiverInPosition.Count == 0)
            {
                cbRiverIsInPosition.Checked = true;
                cbRiverOutOfPosition.Checked = true;
            }
            else
            {
                if (description.RiverInPosition.Contains(true))
                { cbRiverIsInPosition.Checked = true; }
                else
                { cbRiverIsInPosition.Checked = false; }

                if (description.RiverInPosition.Contains(false))
                { cbRiverOutOfPosition.Checked = true; }
                else
                { cbRiverOutOfPosition.Checked = false; }
            }

            // RiverMultiway: true ticks cbRiverMultiway, false ticks cbRiverHeadsUp, and an empty
            // list ticks both.
            if (description.RiverMultiway.Count == 0)
            {
                cbRiverMultiway.Checked = true;
                cbRiverHeadsUp.Checked = true;
            }
            else
            {
                if (description.RiverMultiway.Contains(true))
                { cbRiverMultiway.Checked = true; }
                else
                { cbRiverMultiway.Checked = false; }

                if (description.RiverMultiway.Contains(false))
                { cbRiverHeadsUp.Checked = true; }
                else
                { cbRiverHeadsUp.Checked = false; }
            }

            // The river alpha flag is a plain one-to-one copy.
            cbIsRiverAlpha.Checked = description.IsRiverAlpha;

            // River high card: a "None" value ticks cbRiverNoFace, and other values tick "cbRiver"
            // plus their name.
            if (description.RiverHighCard.Count == 0)
            {
                foreach (Control c in gbRiverHighCard.Controls)
                { (c as CheckBox).Checked = true; }
            }
            else
            {
                foreach (Control c in gbRiverHighCard.Controls)
                { (c as CheckBox).Checked = false; }

                foreach (HighCard highcard in description.RiverHighCard)
                {
                    if (highcard.ToString() == "None")
                    {
                        (Controls.Find("cbRiverNoFace", true)[0] as CheckBox).Checked = true;
                    }
                    else
                    {
                        (Controls.Find("cbRiver" + highcard, true)[0] as CheckBox).Checked = true;
                    }
                }
            }

            // River board pairing: HighLowPairPossible ticks cbRiverNoPair.
            if (description.RiverBoardPairing.Count == 0)
            {
                foreach (Control c in gbRiverBoardPairing.Controls)
                { (c as CheckBox).Checked = true; }
            }
            else
            {
                foreach (Control c in gbRiverBoardPairing.Controls)
                { (c as CheckBox).Checked = false; }

                foreach (BoardPairings boardpairing in description.RiverBoardPairing)
                {
                    if (boardpairing == BoardPairings.HighLowPairPossible)
                    {
                        (Controls.Find("cbRiverNoPair", true)[0] as CheckBox).Checked = true;
                    }
                    else
                    {
                        (Controls.Find("cbRiver" + boardpairing, true)[0] as CheckBox).Checked = true;
                    }
                }
            }

            #endregion

            #region Load the flush and straight draw information

            // River flush draws: a "None" value ticks cbRiverNoFlush.
            if (description.RiverFlushDraws.Count == 0)
            {
                foreach (Control c in gbRiverFlush.Controls)
                { (c as CheckBox).Checked = true; }
            }
            else
            {
                foreach (Control c in gbRiverFlush.Controls)
                { (c as CheckBox).Checked = false; }

                foreach (FlushDraws flushdraw in description.RiverFlushDraws)
                {
                    if (flushdraw.ToString() == "None")
                    {
                        (Controls.Find("cbRiverNoFlush", true)[0] as CheckBox).Checked = true;
                    }
                    else
                    {
                        (Controls.Find("cbRiver" + flushdraw, true)[0] as CheckBox).Checked = true;
                    }
                }
            }

            // River straight draws: NoStraightPossible ticks cbRiverNoStraight.
            if (description.RiverStraightDraws.Count == 0)
            {
                foreach (Control c in gbRiverStraights.Controls)
                { (c as CheckBox).Checked = true; }
            }
            else
            {
                foreach (Control c in gbRiverStraights.Controls)
                { (c as CheckBox).Checked = false; }

                foreach (StraightDraws straightdraw in description.RiverStraightDraws)
                {
                    if (straightdraw == StraightDraws.NoStraightPossible)
                    {
                        (Controls.Find("cbRiverNoStraight", true)[0] as CheckBox).Checked = true;
                    }
                    else
                    {
                        (Controls.Find("cbRiver" + straightdraw, true)[0] as CheckBox).Checked = true;
                    }
                }
            }

            #endregion

            #region Load the completed and drawing hands

            // On the river only the made-hands group is walked, together with the Nothing and
            // implicit-weakness boxes. The blank case again needs RiverHands empty and
            // RiverImplicitWeakness false.
            if ((description.RiverHands.Count == 0) && (!description.RiverImplicitWeakness))
            {
                foreach (Control c in gbRiverMadeHands.Controls)
                { (c as CheckBox).Checked = true; }
                cbRiverNothing.Checked = true;
                cbRiverImplicitWeakness.Checked = true;
            }
            else
            {
                foreach (Control c in gbRiverMadeHands.Controls)
                { (c as CheckBox).Checked = false; }
                cbRiverImplicitWeakness.Checked = description.RiverImplicitWeakness;
                cbRiverNothing.Checked = false;

                // Each listed river hand ticks "cbRiver" plus its HandClassifications name.
                foreach (HandClassifications classification in description.RiverHands)
                {
                    (Controls.Find("cbRiver" + classification, true)[0] as CheckBox).Checked = true;
                }
            }

            #endregion

            #region Load the River actions

            // The turn strength fields are filled here with the defaults 0 and 100.
            // cbTurnUseGeneralStrength is ticked only when either bound differs from its default.
            bool StrengthTurnDefined = false;
            txtTurnStrengthMaximum.Text = "100";
            txtTurnStrengthMinimum.Text = "0";
            if (description.TurnMinimumStrength != 0.0)
            {
                txtTurnStrengthMinimum.Text = description.TurnMinimumStrength.ToString();
                StrengthTurnDefined = true;
            }
            if (description.TurnMaximumStrength != 100.0)
            {
                txtTurnStrengthMaximum.Text = description.TurnMaximumStrength.ToString();
                StrengthTurnDefined = true;
            }
            cbTurnUseGeneralStrength.Checked = StrengthTurnDefined;

            // For an empty river action list, all river action boxes are ticked except
            // cbRiverNone, which is cleared explicitly after the loop.
            if (description.RiverActions.Count == 0)
            {
                foreach (Control c in tpRiverActions.Controls)
                {
                    if (c.Name.StartsWith("cb") && c.Name != "cbRiverNone")
                    { (c as CheckBox).Checked = true; }
                }
                cbRiverNone.Checked = false;
            }
            else
            {
                foreach (Control c in tpRiverActions.Controls)
                {
                    if (c.Name.StartsWith("cb"))
                    { (c as CheckBox).Checked = false; }
                }

                // Each action ticks "cbRiver" plus its PostflopActions name.
                foreach (PostflopActions action in description.RiverActions)
                {
                    (Controls.Find("cbRiver" + action, true)[0] as CheckBox).Checked = true;
                }
            }

            // The manual river bet toggle and its bounds are copied as they are.
            cbManualRiverBet.Checked = description.IsManualRiverBet;
            txtMinimumRiverBet.Text = description.MinimumManualRiverBet.ToString();
            txtMaximumRiverBet.Text = description.MaximumManualRiverBet.ToString();

            #endregion

            #endregion

            #region Load the Colors tab

            // Colors are strings rather than enum values, and an empty list ticks every hero color
            // box.
            if (description.HeroColors.Count == 0)
            {
                foreach(Control c in gbHeroColor.Controls)
                {
                    if(c.Name.StartsWith("cb"))
                    { (c as CheckBox).Checked = true; }
                }
            }
            else
            {
                foreach(Control c in gbHeroColor.Controls)
                {
                    if(c.Name.StartsWith("cb"))
                    { (c as CheckBox).Checked = false; }
                }

                foreach(string color in description.HeroColors)
                {
                    // The color string is passed through ToAlphanumeric and appended to "cbHero".
                    // The Length check means a color with no matching box is skipped instead of
                    // throwing, unlike the enum lists above.
                    if(Controls.Find("cbHero"+color.ToAlphanumeric(), true).Length>0)
                        { (Controls.Find("cbHero"+color.ToAlphanumeric(), true)[0] as CheckBox).Checked = true; }
                }
            }

            // Enemy colors follow the same empty-means-all rule on gbEnemyColor.
            if (description.EnemyColors.Count == 0)
            {
                foreach (Control c in gbEnemyColor.Controls)
                {
                    if (c.Name.StartsWith("cb"))
                        { (c as CheckBox).Checked = true; }
                }
            }
            else
            {
                foreach (Control c in gbEnemyColor.Controls)
                {
                    if (c.Name.StartsWith("cb"))
                        { (c as CheckBox).Checked = false; }
                }

                // Each listed enemy color ticks the "cbEnemy" box built from its ToAlphanumeric
                // form.
                foreach (string color in description.EnemyColors)
                {
                    if (Controls.Find("cbHero" + color.ToAlphanumeric(), true).Length > 0)
                    { (Controls.Find("cbEnemy" + color.ToAlphanumeric(), true)[0] as CheckBox).Checked = true; }
                }
            }

            #endregion

            // The street tabs are made visible only after every control has been filled.
            tcStreets.Visible = true;
            // isChanged is cleared as the very last step, after all the Text and Checked
            // assignments above. This way the freshly loaded definition starts out unchanged, even
            // if any change handler set the flag while the controls were being written.
            isChanged = false;
        }

        #endregion
    }
}
