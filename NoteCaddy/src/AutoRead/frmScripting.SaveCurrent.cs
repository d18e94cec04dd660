/*
 * Builds a ReadDescription note definition from the editor's controls and writes it as XML into
 * the Definitions folder under the note's trimmed name. It then reloads the note lists and
 * reselects the saved note. Most filter groups follow one rule: each checked checkbox adds the
 * enum value parsed from its name minus a prefix, and when every box in a group is checked the
 * list is cleared again. The previous-action lists are copied from the note last loaded at
 * lastIndex, so a note must be loaded before this runs. Bad numeric text surfaces as exceptions
 * from int.Parse or double.Parse, aborting the save before any file is written.
 */
using System;
using System.IO;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Xml.Serialization;
using RennoRio.Business;
namespace AutoRead
{
    public partial class frmScripting : Form
    {
        #region Save
        /// <summary>
        /// isNew only waives the description check. isActive does three things: it picks which list
        /// view supplies the original note's previous actions, it is stored as IsActive, and it
        /// decides which list the saved note is reselected in. Every validation or parse failure
        /// throws before the StreamWriter is opened, so a failed save leaves the definitions on
        /// disk untouched.
        /// </summary>
        private void SaveCurrent(bool isNew, bool isActive)
        {
            // The trimmed text becomes both the stored Name and the file name, so a name made only
            // of spaces is rejected here.
            if (txtName.Text.Trim() == "")
                throw new NonFatalException("The note name cannot be blank");
            if (!isNew && txtDescription.Text.Trim() == "")
                throw new NonFatalException("The note description cannot be blank");

            // A fresh object is filled from the controls rather than the loaded note being changed
            // in place; only the previous-action lists are taken from the loaded note.
            ReadDescription tr = new ReadDescription();
            XmlSerializer ser = new XmlSerializer(typeof(ReadDescription));

            tr.Name = txtName.Text.Trim();
            tr.ID = currentID;
            tr.Output = txtDescription.Text;
            // These four fields have no blank fallback. int.Parse throws FormatException on empty
            // or non-numeric text and OverflowException beyond the Int32 range, which ends the
            // save here.
            tr.OccurrenceSampleFloor = int.Parse(txtOccurrenceSampleFloor.Text);
            tr.OccurrenceSampleCeiling = int.Parse(txtOccurrenceSampleCeiling.Text);
            tr.MinimumOccurrences = int.Parse(txtMinimumOccurrences.Text);
            tr.MinimumSuccessPercent = int.Parse(txtMinimumSuccessPercent.Text);

            // The flag starts true and any unchecked box clears it; if it survives, the list is
            // emptied again. For example, with three game-size boxes all checked, three values are
            // added and then removed, leaving an empty list; with two of three checked, the list
            // keeps those two. In this loop a control whose name does not start with cb takes the
            // else branch and also clears the flag.
            bool allCheckedgb = true;
            foreach (Control ctl in gbGameSize.Controls)
            {
                // Substring(2) drops the cb prefix, so a box named cbX parses X with case ignored;
                // a suffix that names no enum member makes Enum.Parse throw ArgumentException.
                if (ctl.Name.StartsWith("cb") && ((CheckBox)ctl).Checked)
                    tr.Gamesizes.Add((GameSizes)Enum.Parse(typeof(GameSizes), ctl.Name.Substring(2), true));
                else
                    allCheckedgb = false;
            }
            if (allCheckedgb)
                tr.Gamesizes.Clear();

            allCheckedgb = true;
            // This loop casts every control in the group to CheckBox with no name test, so the
            // group has to hold only checkboxes or the cast throws InvalidCastException.
            foreach (Control ctl in gbStackSize.Controls)
            {
                if (((CheckBox)ctl).Checked)
                    tr.StackSizes.Add((StackSizes)Enum.Parse(typeof(StackSizes), ctl.Name.Substring(2), true));
                else
                    allCheckedgb = false;
            }
            if (allCheckedgb)
                tr.StackSizes.Clear();

            // Each optional bound stores 0 when blank. For example, a blank minimum and a maximum
            // of 2 give MinimumBigBlind 0 and MaximumBigBlind 2. Non-blank text is parsed with
            // double.Parse under the current culture.
            if (txtMinimumBigBlind.Text.Trim() == "")
                tr.MinimumBigBlind = 0;
            else
                tr.MinimumBigBlind = double.Parse(txtMinimumBigBlind.Text);
            if (txtMaximumBigBlind.Text.Trim() == "")
                tr.MaximumBigBlind = 0;
            else
                tr.MaximumBigBlind = double.Parse(txtMaximumBigBlind.Text);
            if (txtMinimumStack.Text.Trim() == "")
                tr.MinimumStackSize = 0;
            else
                tr.MinimumStackSize = double.Parse(txtMinimumStack.Text);
            if (txtMaximumStack.Text.Trim() == "")
                tr.MaximumStackSize = 0;
            else
                tr.MaximumStackSize = double.Parse(txtMaximumStack.Text);
            if (txtMinimumPotSize.Text.Trim() == "")
                tr.MinimumPotSize = 0;
            else
                tr.MinimumPotSize = double.Parse(txtMinimumPotSize.Text);
            if (txtMaximumPotSize.Text.Trim() == "")
                tr.MaximumPotSize = 0;
            else
                tr.MaximumPotSize = double.Parse(txtMaximumPotSize.Text);
            // Player counts are whole numbers, so these use int.Parse; text such as 2.5 throws
            // FormatException.
            if (txtMinimumPlayersDealt.Text.Trim() == "")
                tr.MinimumPlayersDealt = 0;
            else
                tr.MinimumPlayersDealt = int.Parse(txtMinimumPlayersDealt.Text.Trim());
            if (txtMaximumPlayersDealt.Text.Trim() == "")
                tr.MaximumPlayersDealt = 0;
            else
                tr.MaximumPlayersDealt = int.Parse(txtMaximumPlayersDealt.Text.Trim());

            tr.IsMustShowdown = cbMustShowdown.Checked;
            // Three radio buttons map onto two flags: no opportunities gives false and false, by
            // action gives true and false, and by range gives true and true. If none of the three
            // is checked, neither flag is assigned here.
            if (rbNoOpportunities.Checked)
            {
                tr.IsShowOpportunities = false;
                tr.IsPostFlopOpportunityDeterminedByRange = false;
            }
            else if (rbOpportunitiesByAction.Checked)
            {
                tr.IsShowOpportunities = true;
                tr.IsPostFlopOpportunityDeterminedByRange = false;
            }
            else if (rbOpportunitiesByRange.Checked)
            {
                tr.IsShowOpportunities = true;
                tr.IsPostFlopOpportunityDeterminedByRange = true;
            }

            tr.IsMustAIPF = cbAIPF.Checked;
            tr.IsMustAIFlop = cbAIFlop.Checked;
            tr.IsMustAITurn = cbAITurn.Checked;
            tr.IsMustAIRiver = cbAIRiver.Checked;
            tr.IsMustActFlop = cbMustActFlop.Checked;
            tr.IsMustActTurn = cbMustActTurn.Checked;
            tr.IsMustActRiver = cbMustActRiver.Checked;

            tr.IsFoldedToPlayerPreflop = cbFoldedToPlayerPreflop.Checked;
            tr.IsPreflopActionsExclusive = cbPreflopExclusive.Checked;
            tr.IsFlopActionsExclusive = cbFlopActionsExclusive.Checked;
            tr.IsTurnActionsExclusive = cbTurnActionsExclusive.Checked;
            tr.IsRiverActionsExclusive = cbRiverActionsExclusive.Checked;
            tr.IsPassiveFlop = cbPassiveFlop.Checked;
            tr.IsPassiveTurn = cbPassiveTurn.Checked;
            tr.IsPassiveRiver = cbPassiveRiver.Checked;
            tr.IsOnlyVersusHero = cbOnlyVersusHero.Checked;
            // Leaving both boxes unchecked is handled the same as checking both: both flags become
            // true. Otherwise only the checked box's flag is set true, and the other keeps
            // whatever value a new ReadDescription starts with.
            if (!cbWonHand.Checked && !cbLostHand.Checked)
            {
                tr.IsWonHand = true;
                tr.IsLostHand = true;
            }
            else
            {
                if (cbWonHand.Checked)
                    tr.IsWonHand = true;
                if (cbLostHand.Checked)
                    tr.IsLostHand = true;
            }

            allCheckedgb = true;
            // Positions, table types and tournament speeds use the same all-checked rule as game
            // sizes, with the cb prefix stripped before parsing.
            foreach (Control ctl in gbPosition.Controls)
            {
                if (ctl.Name.StartsWith("cb") && ((CheckBox)ctl).Checked)
                    tr.Positions.Add((ExactPreflopPosition)Enum.Parse(typeof(ExactPreflopPosition), ctl.Name.Substring(2), true));
                else
                    allCheckedgb = false;
            }
            if (allCheckedgb)
                tr.Positions.Clear();

            allCheckedgb = true;
            foreach (Control ctl in gbTableType.Controls)
            {
                if (ctl.Name.StartsWith("cb") && ((CheckBox)ctl).Checked)
                    tr.TableTypes.Add((TableTypes)Enum.Parse(typeof(TableTypes), ctl.Name.Substring(2), true));
                else
                    allCheckedgb = false;
            }
            if (allCheckedgb)
                tr.TableTypes.Clear();

            allCheckedgb = true;
            foreach (Control ctl in gbTournamentSpeed.Controls)
            {
                if (ctl.Name.StartsWith("cb") && ((CheckBox)ctl).Checked)
                    tr.TournamentSpeeds.Add((TournamentSpeeds)Enum.Parse(typeof(TournamentSpeeds), ctl.Name.Substring(2), true));
                else
                    allCheckedgb = false;
            }
            if (allCheckedgb)
                tr.TournamentSpeeds.Clear();

            allCheckedgb = true;
            // Here controls not named cb are skipped entirely, so other controls on the tab page
            // do not affect the all-checked test.
            foreach (Control ctl in tpCards.Controls)
            {
                if (ctl.Name.StartsWith("cb"))
                {
                    if (((CheckBox)ctl).Checked)
                        tr.HoleCards.Add((HolecardClassifications)Enum.Parse(typeof(HolecardClassifications), ctl.Name.Substring(2), true));
                    else
                        allCheckedgb = false;
                }
            }
            if (allCheckedgb)
                tr.HoleCards.Clear();

            allCheckedgb = true;
            // An unchecked box whose caption contains fold, in any case, does not clear the flag.
            // Checking every other action box therefore clears the list whether or not the fold
            // boxes are checked.
            foreach (Control ctl in tpPreflopActions.Controls)
            {
                if (ctl.Name.StartsWith("cb"))
                {
                    if (((CheckBox)ctl).Checked)
                        tr.Preflopactions.Add((PreflopActions)Enum.Parse(typeof(PreflopActions), ctl.Name.Substring(2), true));
                    else if (!ctl.Text.ToLower().Contains("fold"))
                        allCheckedgb = false;
                }
            }
            if (allCheckedgb)
            {
                tr.Preflopactions.Clear();
                // Once the list has been cleared, a checked cbNone still puts PreflopActions.None
                // back as its only entry.
                if (cbNone.Checked)
                    tr.Preflopactions.Add(PreflopActions.None);
            }

            tr.IsManualOpenRaise = cbManualOpenRaise.Checked;
            // Open-raise bounds store 0 when blank and must otherwise parse as integers.
            // IsManualOpenRaise is saved independently of whether these boxes are filled.
            if (txtMinimumOpenRaise.Text.Trim() == "")
                tr.MinimumManualOpenRaise = 0;
            else
                tr.MinimumManualOpenRaise = int.Parse(txtMinimumOpenRaise.Text);
            if (txtMaximumOpenRaise.Text.Trim() == "")
                tr.MaximumManualOpenRaise = 0;
            else
                tr.MaximumManualOpenRaise = int.Parse(txtMaximumOpenRaise.Text);

            // The previous-action lists are not edited on this form; they are copied from the note
            // loaded at lastIndex in the list it was taken from, the active one when isActive.
            ReadDescription origReadDesc = null;
            // lastIndex has to be a valid index in the chosen list; an index past the end throws
            // ArgumentOutOfRangeException when Items is indexed.
            if (isActive)
                origReadDesc = (ReadDescription)lvReads.Items[lastIndex].Tag;
            else
                origReadDesc = (ReadDescription)lvInactiveReads.Items[lastIndex].Tag;

            // Each copy goes into a new List, so adding to or removing from tr's lists later does
            // not change the lists of the note held in the list view's Tag.
            tr.PreviousPreflopactions = new List<PreviousPreflopAction>();
            foreach (PreviousPreflopAction action in origReadDesc.PreviousPreflopactions)
                tr.PreviousPreflopactions.Add(action);
            tr.PreviousFlopActions = new List<PreviousPostflopAction>();
            foreach (PreviousPostflopAction action in origReadDesc.PreviousFlopActions)
                tr.PreviousFlopActions.Add(action);
            tr.PreviousTurnActions = new List<PreviousPostflopAction>();
            foreach (PreviousPostflopAction action in origReadDesc.PreviousTurnActions)
                tr.PreviousTurnActions.Add(action);
            tr.PreviousRiverActions = new List<PreviousPostflopAction>();
            foreach (PreviousPostflopAction action in origReadDesc.PreviousRiverActions)
                tr.PreviousRiverActions.Add(action);

            // Both boxes checked and both unchecked are treated alike, leaving FlopInPosition
            // empty. Only in position gives [true], and only out of position gives [false].
            if (!cbFlopIsInPosition.Checked || !cbFlopOutOfPosition.Checked)
            {
                if (cbFlopIsInPosition.Checked)
                    tr.FlopInPosition.Add(true);
                else if (cbFlopOutOfPosition.Checked)
                    tr.FlopInPosition.Add(false);
            }

            // The same pattern applies here: only multiway gives [true], only heads-up gives
            // [false], and both or neither leaves the list empty.
            if (!cbFlopMultiway.Checked || !cbFlopHeadsUp.Checked)
            {
                if (cbFlopMultiway.Checked)
                    tr.FlopMultiway.Add(true);
                else if (cbFlopHeadsUp.Checked)
                    tr.FlopMultiway.Add(false);
            }
            
            allCheckedgb = true;
            // Flop board boxes are named cbFlop plus the member name. "cbFlop".Length is 6, so
            // cbFlopX parses X. cbFlopNoFace is the exception and maps straight to HighCard.None
            // instead of being parsed.
            foreach (Control ctl in gbFlopHighCard.Controls)
            {
                if (((CheckBox)ctl).Checked)
                {
                    if (ctl.Name == "cbFlopNoFace")
                        tr.FlopHighCard.Add(HighCard.None);
                    else
                        tr.FlopHighCard.Add((HighCard)Enum.Parse(typeof(HighCard), ctl.Name.Substring("cbFlop".Length), true));
                }
                else
                    allCheckedgb = false;
            }
            if (allCheckedgb)
                tr.FlopHighCard.Clear();

            allCheckedgb = true;
            foreach (Control ctl in gbFlopBoardPairing.Controls)
            {
                if (((CheckBox)ctl).Checked)
                {
                    // cbFlopNoPair is mapped explicitly to BoardPairings.HighLowPairPossible
                    // rather than being parsed from its suffix.
                    if (ctl.Name == "cbFlopNoPair")
                        tr.FlopBoardPairing.Add(BoardPairings.HighLowPairPossible);
                    else
                        tr.FlopBoardPairing.Add((BoardPairings)Enum.Parse(typeof(BoardPairings), ctl.Name.Substring("cbFlop".Length), true));
                }
                else
                    allCheckedgb = false;
            }
            if (allCheckedgb)
                tr.FlopBoardPairing.Clear();

            allCheckedgb = true;
            foreach (Control ctl in gbFlopFlush.Controls)
            {
                if (((CheckBox)ctl).Checked)
                {
                    // cbFlopNoFlush is mapped explicitly to FlushDraws.NoFlush; every other box is
                    // parsed from its suffix.
                    if (ctl.Name == "cbFlopNoFlush")
                        tr.FlopFlushDraws.Add(FlushDraws.NoFlush);
                    else
                        tr.FlopFlushDraws.Add((FlushDraws)Enum.Parse(typeof(FlushDraws), ctl.Name.Substring("cbFlop".Length), true));
                }
                else
                    allCheckedgb = false;
            }
            if (allCheckedgb)
                tr.FlopFlushDraws.Clear();

            allCheckedgb = true;
            foreach (Control ctl in gbFlopStraights.Controls)
            {
                if (((CheckBox)ctl).Checked)
                {
                    // cbFlopNoStraight is mapped explicitly to StraightDraws.NoStraightPossible.
                    if (ctl.Name == "cbFlopNoStraight")
                        tr.FlopStraightDraws.Add(StraightDraws.NoStraightPossible);
                    else
                        tr.FlopStraightDraws.Add((StraightDraws)Enum.Parse(typeof(StraightDraws), ctl.Name.Substring("cbFlop".Length), true));
                }
                else
                    allCheckedgb = false;
            }
            if (allCheckedgb)
                tr.FlopStraightDraws.Clear();

            // One flag spans three sources: the Nothing box, the made-hand group and the
            // drawing-hand group. FlopHands is cleared only when every box across all three is
            // checked.
            allCheckedgb = true;
            if (cbFlopNothing.Checked)
                tr.FlopHands.Add(HandClassifications.Nothing);
            else
                allCheckedgb = false;

            // The implicit-weakness box is read before the hand loops because the all-checked case
            // overrides it to false below.
            tr.FlopImplicitWeakness = cbFlopImplicitWeakness.Checked;

            foreach (Control ctl in gbFlopMadeHands.Controls)
            {
                if (ctl.Name.StartsWith("cb"))
                {
                    if (((CheckBox)ctl).Checked)
                        tr.FlopHands.Add((HandClassifications)Enum.Parse(typeof(HandClassifications), ctl.Name.Substring("cbFlop".Length), true));
                    else
                        allCheckedgb = false;
                }
            }
            foreach (Control ctl in gbFlopDrawingHands.Controls)
            {
                if (ctl.Name.StartsWith("cb"))
                {
                    if (((CheckBox)ctl).Checked)
                        tr.FlopHands.Add((HandClassifications)Enum.Parse(typeof(HandClassifications), ctl.Name.Substring("cbFlop".Length), true));
                    else
                        allCheckedgb = false;
                }
            }
            // With every hand box checked, the hand filter and implicit weakness are both dropped
            // together.
            if (allCheckedgb)
            {
                tr.FlopImplicitWeakness = false;
                tr.FlopHands.Clear();
            }

            // The stronger-than threshold is never taken from the form: each save writes false and
            // -1.0.
            tr.FlopStrongerThan = false;
            tr.FlopThreshold = -1.0;

            // The strength range is parsed only when the box is checked, and then both fields must
            // hold numbers. Otherwise the full range of 0 to 100 is written.
            if (cbFlopUseGeneralStrength.Checked)
            {
                tr.FlopMinimumStrength = double.Parse(txtFlopStrengthMinimum.Text);
                tr.FlopMaximumStrength = double.Parse(txtFlopStrengthMaximum.Text);
            }
            else
            {
                tr.FlopMinimumStrength = 0.0;
                tr.FlopMaximumStrength = 100.0;
            }

            allCheckedgb = true;
            // For flop actions, "cbFlop".Length is 6, so cbFlopX parses X. Unchecked fold boxes
            // are exempt from the all-checked test, as they are preflop.
            foreach (Control ctl in tpFlopActions.Controls)
            {
                if (ctl.Name.StartsWith("cb"))
                {
                    if (((CheckBox)ctl).Checked)
                        tr.FlopActions.Add((PostflopActions)Enum.Parse(typeof(PostflopActions), ctl.Name.Substring("cbFlop".Length), true));
                    else if (!ctl.Text.ToLower().Contains("fold"))
                        allCheckedgb = false;
                }
            }
            if (allCheckedgb)
                tr.FlopActions.Clear();
            // Unlike preflop, None is added whenever cbFlopNone is checked, whether or not the
            // list was cleared. The Contains test stops a second copy when the loop has already
            // added it.
            if (cbFlopNone.Checked && !tr.FlopActions.Contains(PostflopActions.None))
                tr.FlopActions.Add(PostflopActions.None);

            // The manual flop-bet bounds follow the same rule: blank gives 0, and any other text
            // must parse as an integer.
            tr.IsManualFlopBet = cbManualFlopBet.Checked;
            if (txtMinimumFlopBet.Text.Trim() == "")
                tr.MinimumManualFlopBet = 0;
            else
                tr.MinimumManualFlopBet = int.Parse(txtMinimumFlopBet.Text);
            if (txtMaximumFlopBet.Text.Trim() == "")
                tr.MaximumManualFlopBet = 0;
            else
                tr.MaximumManualFlopBet = int.Parse(txtMaximumFlopBet.Text);

            // The turn uses the same position and multiway encoding as the flop: a single true or
            // false when exactly one box of a pair is checked, and an empty list otherwise.
            if (!cbTurnIsInPosition.Checked || !cbTurnOutOfPosition.Checked)
            {
                if (cbTurnIsInPosition.Checked)
                    tr.TurnInPosition.Add(true);
                else if (cbTurnOutOfPosition.Checked)
                    tr.TurnInPosition.Add(false);
            }

            if (!cbTurnMultiway.Checked || !cbTurnHeadsUp.Checked)
            {
                if (cbTurnMultiway.Checked)
                    tr.TurnMultiway.Add(true);
                else if (cbTurnHeadsUp.Checked)
                    tr.TurnMultiway.Add(false);
            }

            // IsTurnAlpha is assigned only when the box is checked; unchecked, it keeps the value
            // a new ReadDescription starts with.
            if (cbIsTurnAlpha.Checked)
                tr.IsTurnAlpha = true;

            allCheckedgb = true;
            // Turn board groups mirror the flop ones with the prefix cbTurn, which is also 6
            // characters long, and the same special No boxes.
            foreach (Control ctl in gbTurnHighCard.Controls)
            {
                if (((CheckBox)ctl).Checked)
                {
                    if (ctl.Name == "cbTurnNoFace")
                        tr.TurnHighCard.Add(HighCard.None);
                    else
                        tr.TurnHighCard.Add((HighCard)Enum.Parse(typeof(HighCard), ctl.Name.Substring("cbTurn".Length), true));
                }
                else
                    allCheckedgb = false;
            }
            if (allCheckedgb)
                tr.TurnHighCard.Clear();

            allCheckedgb = true;
            foreach (Control ctl in gbTurnBoardPairing.Controls)
            {
                if (((CheckBox)ctl).Checked)
                {
                    if (ctl.Name == "cbTurnNoPair")
                        tr.TurnBoardPairing.Add(BoardPairings.HighLowPairPossible);
                    else
                        tr.TurnBoardPairing.Add((BoardPairings)Enum.Parse(typeof(BoardPairings), ctl.Name.Substring("cbTurn".Length), true));
                }
                else
                    allCheckedgb = false;
            }
            if (allCheckedgb)
                tr.TurnBoardPairing.Clear();

            allCheckedgb = true;
            foreach (Control ctl in gbTurnFlush.Controls)
            {
                if (((CheckBox)ctl).Checked)
                {
                    if (ctl.Name == "cbTurnNoFlush")
                        tr.TurnFlushDraws.Add(FlushDraws.NoFlush);
                    else
                        tr.TurnFlushDraws.Add((FlushDraws)Enum.Parse(typeof(FlushDraws), ctl.Name.Substring("cbTurn".Length), true));
                }
                else
                    allCheckedgb = false;
            }
            if (allCheckedgb)
                tr.TurnFlushDraws.Clear();

            allCheckedgb = true;
            foreach (Control ctl in gbTurnStraights.Controls)
            {
                if (((CheckBox)ctl).Checked)
                {
                    if (ctl.Name == "cbTurnNoStraight")
                        tr.TurnStraightDraws.Add(StraightDraws.NoStraightPossible);
                    else
                        tr.TurnStraightDraws.Add((StraightDraws)Enum.Parse(typeof(StraightDraws), ctl.Name.Substring("cbTurn".Length), true));
                }
                else
                    allCheckedgb = false;
            }
            if (allCheckedgb)
                tr.TurnStraightDraws.Clear();

            // As on the flop, the Nothing box seeds the flag shared with the made-hand and
            // drawing-hand groups.
            allCheckedgb = true;
            if (cbTurnNothing.Checked)
                tr.TurnHands.Add(HandClassifications.Nothing);
            else
                allCheckedgb = false;

            tr.TurnImplicitWeakness = cbTurnImplicitWeakness.Checked;

            // These two turn hand loops cast every control to CheckBox without the cb name test
            // used on the flop, so these groups must hold only checkboxes.
            foreach (Control ctl in gbTurnMadeHands.Controls)
            {
                if (((CheckBox)ctl).Checked)
                    tr.TurnHands.Add((HandClassifications)Enum.Parse(typeof(HandClassifications), ctl.Name.Substring("cbTurn".Length), true));
                else
                    allCheckedgb = false;
            }
            foreach (Control ctl in gbTurnDrawingHands.Controls)
            {
                if (((CheckBox)ctl).Checked)
                    tr.TurnHands.Add((HandClassifications)Enum.Parse(typeof(HandClassifications), ctl.Name.Substring("cbTurn".Length), true));
                else
                    allCheckedgb = false;
            }
            if (allCheckedgb)
            {
                tr.TurnImplicitWeakness = false;
                tr.TurnHands.Clear();
            }

            tr.TurnStrongerThan = false;
            tr.TurnThreshold = -1.0;

            if (cbTurnUseGeneralStrength.Checked)
            {
                tr.TurnMinimumStrength = double.Parse(txtTurnStrengthMinimum.Text);
                tr.TurnMaximumStrength = double.Parse(txtTurnStrengthMaximum.Text);
            }
            else
            {
                tr.TurnMinimumStrength = 0.0;
                tr.TurnMaximumStrength = 100.0;
            }

            // Turn actions follow the flop rule: fold boxes are exempt from the test, and a
            // checked cbTurnNone adds None once after any clearing.
            allCheckedgb = true;
            foreach (Control ctl in tpTurnActions.Controls)
            {
                if (ctl.Name.StartsWith("cb"))
                {
                    if (((CheckBox)ctl).Checked)
                        tr.TurnActions.Add((PostflopActions)Enum.Parse(typeof(PostflopActions), ctl.Name.Substring("cbTurn".Length), true));
                    else if (!ctl.Text.ToLower().Contains("fold"))
                        allCheckedgb = false;
                }
            }
            if (allCheckedgb)
                tr.TurnActions.Clear();
            if (cbTurnNone.Checked && !tr.TurnActions.Contains(PostflopActions.None))
                tr.TurnActions.Add(PostflopActions.None);

            tr.IsManualTurnBet = cbManualTurnBet.Checked;
            if (txtMinimumTurnBet.Text.Trim() == "")
                tr.MinimumManualTurnBet = 0;
            else
                tr.MinimumManualTurnBet = int.Parse(txtMinimumTurnBet.Text);
            if (txtMaximumTurnBet.Text.Trim() == "")
                tr.MaximumManualTurnBet = 0;
            else
                tr.MaximumManualTurnBet = int.Parse(txtMaximumTurnBet.Text);

            // River position and multiway lists use the same pair encoding as the flop and turn.
            if (!cbRiverIsInPosition.Checked || !cbRiverOutOfPosition.Checked)
            {
                if (cbRiverIsInPosition.Checked)
                    tr.RiverInPosition.Add(true);
                else if (cbRiverOutOfPosition.Checked)
                    tr.RiverInPosition.Add(false);
            }

            if (!cbRiverMultiway.Checked || !cbRiverHeadsUp.Checked)
            {
                if (cbRiverMultiway.Checked)
                    tr.RiverMultiway.Add(true);
                else if (cbRiverHeadsUp.Checked)
                    tr.RiverMultiway.Add(false);
            }

            // IsRiverAlpha, like IsTurnAlpha, is assigned only when its box is checked.
            if (cbIsRiverAlpha.Checked)
                tr.IsRiverAlpha = true;

            allCheckedgb = true;
            // "cbRiver".Length is 7, so cbRiverX parses X. The No boxes map to the same fixed
            // values as on the flop.
            foreach (Control ctl in gbRiverHighCard.Controls)
            {
                if (((CheckBox)ctl).Checked)
                {
                    if (ctl.Name == "cbRiverNoFace")
                        tr.RiverHighCard.Add(HighCard.None);
                    else
                        tr.RiverHighCard.Add((HighCard)Enum.Parse(typeof(HighCard), ctl.Name.Substring("cbRiver".Length), true));
                }
                else
                    allCheckedgb = false;
            }
            if (allCheckedgb)
                tr.RiverHighCard.Clear();

            allCheckedgb = true;
            foreach (Control ctl in gbRiverBoardPairing.Controls)
            {
                if (((CheckBox)ctl).Checked)
                {
                    if (ctl.Name == "cbRiverNoPair")
                        tr.RiverBoardPairing.Add(BoardPairings.HighLowPairPossible);
                    else
                        tr.RiverBoardPairing.Add((BoardPairings)Enum.Parse(typeof(BoardPairings), ctl.Name.Substring("cbRiver".Length), true));
                }
                else
                    allCheckedgb = false;
            }
            if (allCheckedgb)
                tr.RiverBoardPairing.Clear();

            allCheckedgb = true;
            foreach (Control ctl in gbRiverFlush.Controls)
            {
                if (((CheckBox)ctl).Checked)
                {
                    if (ctl.Name == "cbRiverNoFlush")
                        tr.RiverFlushDraws.Add(FlushDraws.NoFlush);
                    else
                        tr.RiverFlushDraws.Add((FlushDraws)Enum.Parse(typeof(FlushDraws), ctl.Name.Substring("cbRiver".Length), true));
                }
                else
                    allCheckedgb = false;
            }
            if (allCheckedgb)
                tr.RiverFlushDraws.Clear();

            allCheckedgb = true;
            foreach (Control ctl in gbRiverStraights.Controls)
            {
                if (((CheckBox)ctl).Checked)
                {
                    if (ctl.Name == "cbRiverNoStraight")
                        tr.RiverStraightDraws.Add(StraightDraws.NoStraightPossible);
                    else
                        tr.RiverStraightDraws.Add((StraightDraws)Enum.Parse(typeof(StraightDraws), ctl.Name.Substring("cbRiver".Length), true));
                }
                else
                    allCheckedgb = false;
            }
            if (allCheckedgb)
                tr.RiverStraightDraws.Clear();

            // The river hand filter draws on the Nothing box and the made-hand group only; no
            // drawing-hand group is read for the river.
            allCheckedgb = true;
            if (cbRiverNothing.Checked)
                tr.RiverHands.Add(HandClassifications.Nothing);
            else
                allCheckedgb = false;
            tr.RiverImplicitWeakness = cbRiverImplicitWeakness.Checked;
            foreach (Control ctl in gbRiverMadeHands.Controls)
            {
                if (((CheckBox)ctl).Checked)
                    tr.RiverHands.Add((HandClassifications)Enum.Parse(typeof(HandClassifications), ctl.Name.Substring("cbRiver".Length), true));
                else
                    allCheckedgb = false;
            }
            if (allCheckedgb)
            {
                tr.RiverImplicitWeakness = false;
                tr.RiverHands.Clear();
            }

            tr.RiverStrongerThan = false;
            tr.RiverThreshold = -1.0;

            // When general strength is off, the river also gets the full range of 0 to 100.
            if (cbRiverUseGeneralStrength.Checked)
            {
                tr.RiverMinimumStrength = double.Parse(txtRiverStrengthMinimum.Text);
                tr.RiverMaximumStrength = double.Parse(txtRiverStrengthMaximum.Text);
            }
            else
            {
                tr.RiverMinimumStrength = 0.0;
                tr.RiverMaximumStrength = 100.0;
            }

            allCheckedgb = true;
            // River actions use the 7-character cbRiver prefix, with the same fold exemption and
            // the same handling of None.
            foreach (Control ctl in tpRiverActions.Controls)
            {
                if (ctl.Name.StartsWith("cb"))
                {
                    if (((CheckBox)ctl).Checked)
                        tr.RiverActions.Add((PostflopActions)Enum.Parse(typeof(PostflopActions), ctl.Name.Substring("cbRiver".Length), true));
                    else if (!ctl.Text.ToLower().Contains("fold"))
                        allCheckedgb = false;
                }
            }
            if (allCheckedgb)
                tr.RiverActions.Clear();
            if (cbRiverNone.Checked && !tr.RiverActions.Contains(PostflopActions.None))
                tr.RiverActions.Add(PostflopActions.None);

            // The manual river-bet bounds store 0 when blank and are otherwise parsed as integers.
            tr.IsManualRiverBet = cbManualRiverBet.Checked;
            if (txtMinimumRiverBet.Text.Trim() == "")
                tr.MinimumManualRiverBet = 0;
            else
                tr.MinimumManualRiverBet = int.Parse(txtMinimumRiverBet.Text);
            if (txtMaximumRiverBet.Text.Trim() == "")
                tr.MaximumManualRiverBet = 0;
            else
                tr.MaximumManualRiverBet = int.Parse(txtMaximumRiverBet.Text);

            // Colors are stored as raw name suffixes, not enum values, so no parse can fail here.
            // "cbHero".Length is 6, so cbHeroX stores the string X.
            tr.HeroColors.Clear();
            allCheckedgb = true;
            foreach (Control ctl in gbHeroColor.Controls)
            {
                if (ctl.Name.StartsWith("cb"))
                {
                    if (((CheckBox)ctl).Checked)
                        tr.HeroColors.Add(ctl.Name.Substring("cbHero".Length));
                    else
                        allCheckedgb = false;
                }
            }
            if (allCheckedgb)
                tr.HeroColors.Clear();

            // "cbEnemy".Length is 7, so cbEnemyX stores X. With every enemy box checked, the list
            // ends up empty, just as for the hero colors.
            tr.EnemyColors.Clear();
            allCheckedgb = true;
            foreach (Control ctl in gbEnemyColor.Controls)
            {
                if (ctl.Name.StartsWith("cb"))
                {
                    if (((CheckBox)ctl).Checked)
                        tr.EnemyColors.Add(ctl.Name.Substring("cbEnemy".Length));
                    else
                        allCheckedgb = false;
                }
            }
            if (allCheckedgb)
                tr.EnemyColors.Clear();

            // A blank grouping lets the object derive its own category. Otherwise the text is
            // trimmed and upper-cased, so " flop cbet " is stored as "FLOP CBET".
            if (txtGrouping.Text.Trim() == "")
                tr.Category = tr.AutoDetectCategory();
            else
                tr.Category = txtGrouping.Text.Trim().ToUpper();

            tr.IsActive = isActive;

            // The path is StartupPath\Definitions\<trimmed name>.xml. StreamWriter overwrites any
            // existing file at that path, so saving under another note's name replaces that note's
            // definition. A missing Definitions folder or characters that are invalid in file
            // names make this constructor throw.
            TextWriter tw = new StreamWriter(Application.StartupPath + "\\Definitions\\" + txtName.Text.Trim() + ".xml");
            ser.Serialize(tw, tr);
            tw.Close();

            // On rename the old file is deleted after the new one is written, so a failed write
            // leaves the old definition in place. A rename that changes only the letter case
            // deletes it only where the new file stands beside it under its own name.
            if (currentName != "" && currentName != txtName.Text.Trim()
                && (!string.Equals(currentName, txtName.Text.Trim(), StringComparison.OrdinalIgnoreCase)
                    || Array.Exists(Directory.GetFiles(Application.StartupPath + "\\Definitions"), f => Path.GetFileName(f) == txtName.Text.Trim() + ".xml")))
                File.Delete(Application.StartupPath + "\\Definitions\\" + currentName + ".xml");
            // currentName now matches the file on disk, so the next rename deletes this file
            // rather than the one it replaced.
            currentName = txtName.Text.Trim();

            // Reloading rebuilds the lists from the definitions, so the saved note has to be found
            // again by name. MultiSelect is turned off so that exactly one item ends up selected.
            LoadAllDefinitions();
            lvReads.MultiSelect = false;
            // If the saved note is not found in the list it was saved to, the first item is
            // selected instead.
            int selectedIndex = 0;
            if (isActive)
            {
                // ListViewItemCollection.Find matches an item's Name key, with subitems not
                // searched, so the saved note is found only if its item is keyed by the trimmed
                // note name.
                if (lvReads.Items.Find(currentName, false).Length > 0)
                    selectedIndex = lvReads.Items.Find(currentName, false)[0].Index;

                // The count check keeps an empty list from being indexed at position 0. Select
                // then gives that list view the focus.
                if (lvReads.Items.Count > 0)
                {
                    lvReads.Items[selectedIndex].Selected = true;
                    lvReads.Select();
                }
                currentName = txtName.Text;
            }
            else
            {
                // The inactive list is handled the same way, falling back to its first item when
                // the name is not found.
                if (lvInactiveReads.Items.Find(currentName, false).Length > 0)
                    selectedIndex = lvInactiveReads.Items.Find(currentName, false)[0].Index;

                if (lvInactiveReads.Items.Count > 0)
                {
                    lvInactiveReads.Items[selectedIndex].Selected = true;
                    lvInactiveReads.Select();
                }
                currentName = txtName.Text;
            }

            // isChanged is cleared only after the write, the rename cleanup and the reload have
            // all completed; any exception before this point leaves it set.
            isChanged = false;
        }
        #endregion
    }
}
