/*
 * Parses a pasted hand history into a table object, finalizes the hand, and shows the results in a
 * tree: board texture by street, then each player's street details and the outcome of every
 * configured read. The run handler picks a parsing path by the table's runtime type. Some types
 * replay an action sequence taken from the whole text; the others are fed the text one line at a
 * time. The whole tree is built from new items and only swapped into tvResults at the end, so a
 * failure before that point leaves the previous results on screen and shows a message box. The
 * replay handler parses the same text separately and opens a modal replayer on the finished hand,
 * and the text box handlers swap a placeholder prompt in and out.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Collections.Generic;
using RennoRio.Business;
using RennoRio.Business.Tables;
using RennoRio.Business.Database;
using NoteCaddy.Business;

namespace NoteCaddy.Contents
{
    public partial class pnlTestEnvironment
    {
        /// <summary>
        /// Supplies the Databases passed to read evaluation and the NoteFormatter that renders
        /// matched notes; set once in the constructor.
        /// </summary>
        private readonly CaddyModel model;
        /// <summary>
        /// Every read in this list is evaluated against every player that has a current hand, on
        /// each run; the caller's list reference is kept, so later changes to that list show up in
        /// the next run.
        /// </summary>
        private List<ReadDescription> definitions;

        public pnlTestEnvironment(CaddyModel model, List<ReadDescription> definitions)
        {
            this.InitializeComponent();
            this.definitions = definitions;
            this.model = model;
            // en-US culture makes culture-sensitive number formatting on this thread, such as the
            // "0.00" strength text, use a period as the decimal separator.
            System.Threading.Thread.CurrentThread.CurrentCulture = new System.Globalization.CultureInfo("en-US");
            RennoRio.Controls.UIHelper.SetAllStylesNull((FrameworkElement)this.Content);

        }

        /// <summary>
        /// Parses hand in test environment and shows results
        /// </summary>
        private void btnRun_Click(object sender, RoutedEventArgs e)
        {
            // Holds the last non-empty raw line handed to ProcessLine, so the error box can show
            // where parsing was. It stays empty on the action-sequence path, and after
            // line-by-line parsing it still holds the final line even if the error happened later.
            string line = "";

            // Applied again on every run so parsing and formatting below use en-US even if the
            // thread culture changed after construction.
            System.Threading.Thread.CurrentThread.CurrentCulture = new System.Globalization.CultureInfo("en-US");
            try
            {
                if (GlobalController.IsLogging) Logger.WriteLog("Running hand in test environment");

                //parse in the info manually
                if (GlobalController.IsLogging) Logger.WriteLog("Figuring out table type");
                // The concrete type returned here decides which parsing path below is used.
                MineTable table = MineTable.GetTableFromHandText(this.txtHand.Text, GlobalController.IsLogging);
                if (GlobalController.IsLogging) Logger.WriteLog("Found table type: " + table.GetType().ToString());

                //Go through all the lines and add them to the table
                List<TableAction> tableActions;
                // Table types listed here are driven by an action sequence extracted from the full
                // text; every other type receives the text line by line.
                if (table.GetType().In(typeof(IPokerMineTable), typeof(MicroGamingMineTable), typeof(MergeMineTable), typeof(BossMineTable), typeof(EverestMineTable)))
                {
                    tableActions = table.GetActionSequence(this.txtHand.Text);
                    foreach (TableAction action in tableActions)
                    {
                        // Actions are applied in the order GetActionSequence returned them,
                        // building up table.CurrentHand.
                        table.ProcessAction(action);
                    }
                }
                else
                {
                    //process the lines
                    string[] lines = this.txtHand.Text.Split('\n');
                    // Splitting on '\n' leaves a trailing '\r' on Windows line endings; the Trim
                    // below removes it and other surrounding whitespace, and lines that are empty
                    // or whitespace-only are skipped entirely.
                    foreach (string currentLine in lines)
                    {
                        if (!String.IsNullOrEmpty(currentLine.Trim()))
                        {
                            if (GlobalController.IsLogging) Logger.WriteLog("Processing line: " + currentLine);
                            // Recorded before ProcessLine runs so that if ProcessLine throws, the
                            // error message names the line that failed.
                            line = currentLine;
                            table.ProcessLine(currentLine.Trim());
                        }
                    }
                }
                //After all the lines have been added to the table, we have a completed hand with all the info we can get.  
                //Now we want to finalize the hand and see what reads it determines
                if (GlobalController.IsLogging) Logger.WriteLog("Finalizing hand");
                // Must run after all input has been applied; everything displayed below is read
                // from CurrentHand after this call.
                table.CurrentHand.FinalizeHand();

                //Now output the results to the screen
                TreeViewItem handHeader = new TreeViewItem { Header = "Hand", Style = null };
                // The game size is placed under the "Pre flop" node rather than directly under
                // "Hand".
                TreeViewItem gameSizeItem = new TreeViewItem { Header = table.CurrentHand.GameSize, Style = null };
                string playerName = "none";
                if (!String.IsNullOrEmpty(table.CurrentHand.HeroName))
                    playerName = table.CurrentHand.HeroName;
                TreeViewItem heroItem = new TreeViewItem { Header = "Hero: " + playerName, Style = null };
                handHeader.Items.Add(heroItem);
                TreeViewItem preflopItem = new TreeViewItem { Header = "Pre flop", Style = null };
                preflopItem.Items.Add(gameSizeItem);
                handHeader.Items.Add(preflopItem);

                TreeViewItem flopHeader;
                // A street's details are shown only when its PlayersSaw count is nonzero. A count
                // above 2 is labelled Multiway, so 3 players on the flop shows "Multiway" while 1
                // or 2 shows "Heads Up".
                if (table.CurrentHand.PlayersSawFlop == 0)
                {
                    flopHeader = new TreeViewItem { Header = "No flop", Style = null };
                    handHeader.Items.Add(flopHeader);
                }
                else
                {
                    flopHeader = new TreeViewItem { Header = "Flop", Style = null };
                    TreeViewItem flopHeadsUpMultiway = new TreeViewItem { Header = "Heads Up", Style = null };
                    if (table.CurrentHand.PlayersSawFlop > 2)
                        flopHeadsUpMultiway.Header = "Multiway";
                    flopHeader.Items.Add(flopHeadsUpMultiway);
                    TreeViewItem flopEffectiveStackItem = new TreeViewItem { Header = "effective: " + table.CurrentHand.FlopEffectiveStack };
                    flopHeader.Items.Add(flopEffectiveStackItem);
                    string displayString = table.CurrentHand.BoardTexture.flopHighCard.ToString();
                    displayString = table.CurrentHand.BoardTexture.flopHighCard.ToString();
                    TreeViewItem flopHighCard = new TreeViewItem { Header = displayString, Style = null };
                    // The enum name is shown as is, except HighCard.None, which is replaced by
                    // readable text.
                    if (table.CurrentHand.BoardTexture.flopHighCard == HighCard.None)
                        flopHighCard.Header = "No Face Cards";
                    flopHeader.Items.Add(flopHighCard);

                    TreeViewItem flopBoardPairing = new TreeViewItem { Header = table.CurrentHand.BoardTexture.FlopBoardPairing.ToString(), Style = null };
                    // The HighLowPairPossible value is displayed as "No board pairing"; any other
                    // pairing value shows its enum name.
                    if (table.CurrentHand.BoardTexture.FlopBoardPairing == BoardPairings.HighLowPairPossible)
                        flopBoardPairing.Header = "No board pairing";
                    flopHeader.Items.Add(flopBoardPairing);

                    TreeViewItem flopflushdraw = new TreeViewItem { Header = table.CurrentHand.BoardTexture.flopflushDraw.ToString(), Style = null };
                    if (table.CurrentHand.BoardTexture.flopflushDraw == FlushDraws.NoFlush)
                        flopflushdraw.Header = "No flush draws";
                    flopHeader.Items.Add(flopflushdraw);
                    // Flop mapping is narrow: OESD shows as "Three Straight", StraightDraw as "Two
                    // Straight", and every other value as "No Straights". The turn and river
                    // switches below recognise more values.
                    TreeViewItem flopStraightDrawType = new TreeViewItem { Style = null }; switch (table.CurrentHand.BoardTexture.DetailFlopStraightDraw)
                    {
                        case StraightDraws.OESD:
                            flopStraightDrawType.Header = "Three Straight"; break;
                        case StraightDraws.StraightDraw: flopStraightDrawType.Header = "Two Straight"; break;
                        default: flopStraightDrawType.Header = "No Straights"; break;
                    }
                    flopHeader.Items.Add(flopStraightDrawType);
                    handHeader.Items.Add(flopHeader);

                }

                TreeViewItem turnHeader;
                if (table.CurrentHand.PlayersSawTurn == 0)
                {
                    turnHeader = new TreeViewItem { Header = "No Turn", Style = null };
                    handHeader.Items.Add(turnHeader);
                }
                else
                {
                    turnHeader = new TreeViewItem { Header = "Turn", Style = null };
                    TreeViewItem turnHeadsUpMultiway = new TreeViewItem { Header = "Heads Up", Style = null };
                    if (table.CurrentHand.PlayersSawTurn > 2)
                        turnHeadsUpMultiway.Header = "Multiway";
                    turnHeader.Items.Add(turnHeadsUpMultiway);
                    string displayString = table.CurrentHand.BoardTexture.turnHighCard.ToString();
                    displayString = table.CurrentHand.BoardTexture.turnHighCard.ToString();
                    TreeViewItem turnHighCard = new TreeViewItem { Header = displayString, Style = null };
                    if (table.CurrentHand.BoardTexture.turnHighCard == HighCard.None)
                        turnHighCard.Header = "No Face Cards";
                    turnHeader.Items.Add(turnHighCard);

                    TreeViewItem turnBoardPairing = new TreeViewItem { Header = table.CurrentHand.BoardTexture.DetailTurnBoardPairing.ToString(), Style = null };
                    if (table.CurrentHand.BoardTexture.DetailTurnBoardPairing == BoardPairings.HighLowPairPossible)
                        turnBoardPairing.Header = "No board pairing";
                    turnHeader.Items.Add(turnBoardPairing);

                    TreeViewItem turnflushdraw = new TreeViewItem { Header = table.CurrentHand.BoardTexture.TurnflushDraw.ToString(), Style = null };
                    if (table.CurrentHand.BoardTexture.TurnflushDraw == FlushDraws.NoFlush)
                        turnflushdraw.Header = "No flush draws";
                    turnHeader.Items.Add(turnflushdraw);
                    // Compared with the flop, the turn adds OESDTurnSS as "Four Straight", groups
                    // GSD, WrapDraw and GatedWrapDraw with OESD as "Three Straight", and counts
                    // both FlopSS values as "Two Straight".
                    TreeViewItem turnStraightDrawType = new TreeViewItem { Style = null }; switch (table.CurrentHand.BoardTexture.DetailTurnStraightDraw)
                    {
                        case StraightDraws.OESDTurnSS:
                            turnStraightDrawType.Header = "Four Straight"; break;
                        case StraightDraws.OESD:
                        case StraightDraws.GSD:
                        case StraightDraws.WrapDraw:
                        case StraightDraws.GatedWrapDraw:
                            turnStraightDrawType.Header = "Three Straight"; break;
                        case StraightDraws.StraightDraw:
                        case StraightDraws.FlopSS:
                        case StraightDraws.FlopSS10:
                            turnStraightDrawType.Header = "Two Straight";
                            break;
                        default: turnStraightDrawType.Header = "No Straights"; break;
                    }
                    turnHeader.Items.Add(turnStraightDrawType);
                    handHeader.Items.Add(turnHeader);

                }

                TreeViewItem riverHeader;
                if (table.CurrentHand.PlayersSawRiver == 0)
                {
                    riverHeader = new TreeViewItem { Header = "No River", Style = null };
                    handHeader.Items.Add(riverHeader);
                }
                else
                {
                    riverHeader = new TreeViewItem { Header = "River", Style = null };
                    TreeViewItem riverHeadsUpMultiway = new TreeViewItem { Header = "Heads Up", Style = null };
                    if (table.CurrentHand.PlayersSawRiver > 2)
                        riverHeadsUpMultiway.Header = "Multiway";
                    riverHeader.Items.Add(riverHeadsUpMultiway);
                    string displayString = table.CurrentHand.BoardTexture.riverHighCard.ToString();
                    displayString = table.CurrentHand.BoardTexture.riverHighCard.ToString();
                    TreeViewItem riverHighCard = new TreeViewItem { Header = displayString, Style = null };
                    if (table.CurrentHand.BoardTexture.riverHighCard == HighCard.None)
                        riverHighCard.Header = "No Face Cards";
                    riverHeader.Items.Add(riverHighCard);

                    TreeViewItem riverBoardPairing = new TreeViewItem { Header = table.CurrentHand.BoardTexture.DetailRiverBoardPairing.ToString(), Style = null };
                    if (table.CurrentHand.BoardTexture.DetailRiverBoardPairing == BoardPairings.HighLowPairPossible)
                        riverBoardPairing.Header = "No board pairing";
                    riverHeader.Items.Add(riverBoardPairing);

                    TreeViewItem riverflushdraw = new TreeViewItem { Header = table.CurrentHand.BoardTexture.RiverflushDraw.ToString(), Style = null };
                    if (table.CurrentHand.BoardTexture.RiverflushDraw == FlushDraws.NoFlush)
                        riverflushdraw.Header = "No flush draws";
                    riverHeader.Items.Add(riverflushdraw);
                    // Same mapping as the turn, plus FiveStraight shown as "Five Straight";
                    // unlisted values fall to "No Straights".
                    TreeViewItem riverStraightDrawType = new TreeViewItem { Style = null }; switch (table.CurrentHand.BoardTexture.DetailRiverStraightDraw)
                    {
                        case StraightDraws.FiveStraight:
                            riverStraightDrawType.Header = "Five Straight"; break;
                        case StraightDraws.OESDTurnSS:
                            riverStraightDrawType.Header = "Four Straight"; break;
                        case StraightDraws.OESD:
                        case StraightDraws.GSD:
                        case StraightDraws.WrapDraw:
                        case StraightDraws.GatedWrapDraw:
                            riverStraightDrawType.Header = "Three Straight"; break;
                        case StraightDraws.StraightDraw:
                        case StraightDraws.FlopSS:
                        case StraightDraws.FlopSS10:
                            riverStraightDrawType.Header = "Two Straight";
                            break;
                        default: riverStraightDrawType.Header = "No Straights"; break;
                    }
                    riverHeader.Items.Add(riverStraightDrawType);
                    handHeader.Items.Add(riverHeader);

                }

                TreeViewItem playersItem = new TreeViewItem { Header = "Players", Style = null };
                // Only players with a non-null CurrentHand get a node, listed in whatever order
                // PlayersByName.Values yields them.
                foreach (TablePlayer player in table.PlayersByName.Values)
                {
                    if (player.CurrentHand != null)
                    {
                        if (GlobalController.IsLogging) Logger.WriteLog("expanding player" + player.Name);
                        // current player
                        TreeViewItem currentPlayerItem = new TreeViewItem { Header = player.Name, Style = null };


                        // enemy player
                        TreeViewItem enemyPlayerItem = new TreeViewItem { Header = "Enemy: None" };
                        // With no enemy player the header stays "Enemy: None".
                        if (player.CurrentHand.EnemyPlayer != null)
                        {
                            enemyPlayerItem.Header = "Enemy: " + player.CurrentHand.EnemyPlayer.Name;
                        }
                        currentPlayerItem.Items.Add(enemyPlayerItem);

                        // pre flop
                        TreeViewItem preFlopItem = new TreeViewItem { Header = "Pre flop" };
                        TreeViewItem positionItem = new TreeViewItem { Header = player.CurrentHand.ExactPosition.ToString() };
                        preFlopItem.Items.Add(positionItem);
                        TreeViewItem holecardItem = new TreeViewItem();
                        // Empty hole cards show "Unknown Cards". A 5-character string shows the
                        // hand's HoleCards classification unless it is InvalidCards. An
                        // 11-character string is parsed with Cards and shown in short form. Any
                        // other length, or a 5-character string classified as InvalidCards, leaves
                        // the header empty.
                        if (String.IsNullOrEmpty(player.MyHoleCards))
                        {
                            holecardItem.Header = "Unknown Cards";
                        }
                        else
                        {
                            if (player.MyHoleCards.Length == 5 && player.CurrentHand.HoleCards != HolecardClassifications.InvalidCards)
                            {
                                holecardItem.Header = player.CurrentHand.HoleCards.ToString();
                            }
                            else if (player.MyHoleCards.Length == 11)
                            {
                                Cards cards = new Cards(player.MyHoleCards);
                                holecardItem.Header = cards.ToShortString();
                            }
                        }
                        preFlopItem.Items.Add(holecardItem);
                        TreeViewItem preFlopActions = new TreeViewItem { Header = "Actions" };
                        // Preflop actions are listed in the order the hand stores them.
                        foreach (PreflopAction action in player.CurrentHand.PreFlopActions)
                        {
                            TreeViewItem actionItem = new TreeViewItem { Header = action.MyAction.ToString() };
                            actionItem.Header = action.MyAction.ToString();
                            preFlopActions.Items.Add(actionItem);
                        }
                        preFlopItem.Items.Add(preFlopActions);
                        currentPlayerItem.Items.Add(preFlopItem);

                        // Each postflop street has its own try with an empty catch, and its node
                        // is attached only at the end of the block. An exception therefore drops
                        // just that street's node, and the next street and the notes are still
                        // built.
                        try
                        {
                            // flop
                            TreeViewItem flopItem = new TreeViewItem { Header = "Flop" };
                            TreeViewItem overallHandItem = new TreeViewItem { Header = player.CurrentHand.FlopHandClassification.ToString() };
                            flopItem.Items.Add(overallHandItem);
                            if (player.CurrentHand.FlopHandClassification == HandClassifications.None)
                                overallHandItem.Header = "Unknown hand";
                            else overallHandItem.Header = player.CurrentHand.FlopHandClassification.ToString();
                            // Straight outs are appended only above 3; for example 8 outs shows
                            // the classification followed by "/8", while 3 or fewer appends
                            // nothing.
                            if (player.CurrentHand.FlopStraightOuts > 3)
                                overallHandItem.Header = overallHandItem.Header + "/" + player.CurrentHand.FlopStraightOuts;
                            TreeViewItem overallHandStrengthItem = new TreeViewItem { Header = "Strength: Unknown" };
                            // Strength is computed only when both the flop board string and the
                            // player's hole cards are non-empty; otherwise it stays "Strength:
                            // Unknown". The result is shown to two decimals, so 0.4567 displays as
                            // "0.46".
                            if (!String.IsNullOrEmpty(table.CurrentHand.FlopBoard) && !String.IsNullOrEmpty(player.MyHoleCards))
                            {
                                double winOdds = 0.0;
                                if (player.MyHoleCards.Length == 5)
                                {
                                    winOdds = Calculator.WinOdds(player.MyHoleCards, table.CurrentHand.FlopBoard, 0, 1);
                                }
                                else
                                {
                                    winOdds = Calculator.WinOdds(player.MyHoleCards, table.CurrentHand.FlopBoard, 0, 1);
                                }
                                overallHandStrengthItem.Header = "Strength: " + winOdds.ToString("0.00");
                            }
                            flopItem.Items.Add(overallHandStrengthItem);
                            TreeViewItem flopActions = new TreeViewItem { Header = "Actions" };
                            foreach (PostflopAction action in player.CurrentHand.FlopActions)
                            {
                                TreeViewItem actionItem = new TreeViewItem { Header = action.MyAction.ToString() };
                                actionItem.Header = action.MyAction.ToString();
                                flopActions.Items.Add(actionItem);
                            }
                            flopItem.Items.Add(flopActions);
                            currentPlayerItem.Items.Add(flopItem);
                        }
                        catch { }

                        try
                        {

                            //turn
                            TreeViewItem turnItem = new TreeViewItem { Header = "Turn" };
                            // The header finally shows the TurnHandClassification text, or
                            // "Unknown hand" for None, with outs appended when they exceed 3.
                            TreeViewItem turnHand = new TreeViewItem { Header = player.CurrentHand.TurnHandDescription.ToString() };
                            turnItem.Items.Add(turnHand);
                            if (player.CurrentHand.TurnHandClassification == HandClassifications.None)
                                turnHand.Header = "Unknown hand";
                            else turnHand.Header = player.CurrentHand.TurnHandClassification.ToString();
                            if (player.CurrentHand.TurnStraightOuts > 3)
                                turnHand.Header = turnHand.Header + "/" + player.CurrentHand.TurnStraightOuts;
                            TreeViewItem turnHandStrength = new TreeViewItem { Header = "Strength: Unknown" };
                            if (!String.IsNullOrEmpty(table.CurrentHand.TurnBoard) && !String.IsNullOrEmpty(player.MyHoleCards))
                            {
                                double winOdds = 0.0;
                                if (player.MyHoleCards.Length == 5)
                                {
                                    winOdds = Calculator.WinOdds(player.MyHoleCards, table.CurrentHand.TurnBoard, 0, 1);
                                }
                                else
                                {
                                    winOdds = Calculator.WinOdds(player.MyHoleCards, table.CurrentHand.TurnBoard, 0, 1);
                                }
                                turnHandStrength.Header = "Strength: " + winOdds.ToString("0.00");
                            }
                            turnItem.Items.Add(turnHandStrength);
                            TreeViewItem turnActions = new TreeViewItem { Header = "Actions" };
                            foreach (PostflopAction action in player.CurrentHand.TurnActions)
                            {
                                TreeViewItem actionItem = new TreeViewItem { Header = action.MyAction.ToString() };
                                actionItem.Header = action.MyAction.ToString();
                                turnActions.Items.Add(actionItem);
                            }
                            turnItem.Items.Add(turnActions);
                            currentPlayerItem.Items.Add(turnItem);
                        }
                        catch { }

                        try
                        {

                            // river
                            TreeViewItem riverItem = new TreeViewItem { Header = "River" };
                            // Unlike the flop and turn, the river line shows no straight-outs
                            // suffix.
                            TreeViewItem riverHand = new TreeViewItem { Header = player.CurrentHand.RiverHandClassification.ToString() };
                            riverItem.Items.Add(riverHand);
                            if (player.CurrentHand.RiverHandClassification == HandClassifications.None)
                                riverHand.Header = "Unknown hand";
                            else riverHand.Header = player.CurrentHand.RiverHandClassification.ToString();
                            TreeViewItem riverHandStrength = new TreeViewItem { Header = "Strength: Unknown" };
                            if (!String.IsNullOrEmpty(table.CurrentHand.RiverBoard) && !String.IsNullOrEmpty(player.MyHoleCards))
                            {
                                double winOdds = 0.0;
                                if (player.MyHoleCards.Length == 5)
                                {
                                    winOdds = Calculator.WinOdds(player.MyHoleCards, table.CurrentHand.RiverBoard, 0, 1);
                                }
                                else
                                {
                                    winOdds = Calculator.WinOdds(player.MyHoleCards, table.CurrentHand.RiverBoard, 0, 1);
                                }
                                riverHandStrength.Header = "Strength: " + winOdds.ToString("0.00");
                            }
                            riverItem.Items.Add(riverHandStrength);
                            TreeViewItem riverHandSDItem = new TreeViewItem();
                            riverHandSDItem.Header = "Showed down: ";
                            // Only a ShowedDown value of exactly 1 displays "true"; any other
                            // value displays "false".
                            if (player.CurrentHand.Stats.ShowedDown == 1)
                                riverHandSDItem.Header += "true";
                            else riverHandSDItem.Header += "false";
                            riverItem.Items.Add(riverHandSDItem);
                            TreeViewItem riverActions = new TreeViewItem { Header = "Actions" };
                            foreach (PostflopAction action in player.CurrentHand.RiverActions)
                            {
                                TreeViewItem actionItem = new TreeViewItem { Header = action.MyAction.ToString() };
                                actionItem.Header = action.MyAction.ToString();
                                riverActions.Items.Add(actionItem);
                            }
                            riverItem.Items.Add(riverActions);
                            currentPlayerItem.Items.Add(riverItem);
                        }
                        catch { }

                        // Show the generic notes
                        TreeViewItem notesItem = new TreeViewItem { Header = "Notes" };
                        if (GlobalController.IsLogging) Logger.WriteLog("Analyzing reads");
                        // Each read is evaluated independently. One that throws is left out of the
                        // notes list, and the remaining reads are still shown.
                        foreach (ReadDescription read in definitions)
                        {
                            try
                            {
                                // The header starts as the read name plus "SUCCESS" and is
                                // replaced by the name plus colour coding whenever GetReadFromHand
                                // sets a non-empty colorCoding.
                                TreeViewItem readResult = new TreeViewItem { Header = read.Name + ": " + "SUCCESS" };
                                string colorCoding = "";
                                bool isCandidate = false;
                                ImplicitStrengthStatutes implicitStatus = new ImplicitStrengthStatutes();
                                string propertyName = "";
                                // The ref arguments are outputs filled by the read evaluation;
                                // their starting values here are just empty defaults.
                                bool isRead = read.GetReadFromHand(player.CurrentHand, GlobalVariables.Model.ColorManager.Definitions, model.Databases, ref colorCoding, ref isCandidate, ref implicitStatus, ref propertyName);
                                if (colorCoding != "")
                                {
                                    readResult.Header = read.Name + ": " + colorCoding;
                                }
                                // A read that did not match but is a candidate gets "*CANDIDATE*".
                                // A match gets the formatted note text in quotes, and the
                                // candidate flag is ignored in that case. If neither is true, the
                                // header is left unchanged.
                                if (!isRead && isCandidate)
                                {
                                    readResult.Header += " *CANDIDATE*";
                                }
                                else if (isRead)
                                {
                                    // Builds a single-instance note for this player and hand so
                                    // the formatter produces the text a note would have after this
                                    // one hand.
                                    NoteDetails noteDetails = new NoteDetails();
                                    noteDetails.Text = read.Output;
                                    noteDetails.Instances = 1;
                                    noteDetails.ImplicitStatus = implicitStatus;
                                    noteDetails.Player = player.Player;
                                    readResult.Header += " \"" + model.NoteFormatter.GetFormattedOutput(noteDetails, player.CurrentHand) + "\"";
                                }
                                notesItem.Items.Add(readResult);
                            }
                            catch
                            {
                                // ignore the read and continue
                            }
                        }
                        currentPlayerItem.Items.Add(notesItem);

                        playersItem.Items.Add(currentPlayerItem);
                    }

                }

                // The old results are removed only here, after the whole new tree has been built
                // without an unhandled exception.
                this.tvResults.Items.Clear();
                this.tvResults.Items.Add(handHeader);
                this.tvResults.Items.Add(playersItem);
            }
            catch (Exception ex)
            {
                // Details are written to the log only when logging is on, but FlushLogs is called
                // either way. The message box adds the last parsed line to help locate the input
                // that failed.
                if (GlobalController.IsLogging) Logger.WriteLog("Error: " + ex.Message + " " + ex.StackTrace);
                Logger.FlushLogs();
                MessageBox.Show(ex.Message + "\r\nline: " + line, "Error");
            }
        }

        private void txtHand_MouseDown(object sender, MouseButtonEventArgs e)
        {
            // Clears the placeholder prompt on click so typing or pasting starts from an empty
            // box; user text is left untouched.
            if (txtHand.Text == "Paste a test hand history here")
            {
                txtHand.Text = "";
            }
        }

        private void txtHand_MouseEnter(object sender, MouseEventArgs e)
        {
            // Hovering also clears the placeholder, so the box empties as soon as the pointer
            // enters it.
            if (txtHand.Text == "Paste a test hand history here")
            {
                txtHand.Text = "";
            }
        }

        private void txtHand_MouseLeave(object sender, MouseEventArgs e)
        {
            // The placeholder is restored only when the box is completely empty, so pasted text is
            // never overwritten.
            if (txtHand.Text == "")
            {
                txtHand.Text = "Paste a test hand history here";
            }
        }

        /// <summary>
        /// Replay parses the text on its own with logging disabled, through
        /// ProcessEntireHandHistory rather than the per-type logic used by the run handler, and
        /// leaves the results tree unchanged. ShowDialog blocks until the replayer window is
        /// closed, and any parsing error is reported only by message.
        /// </summary>
        private void btnReplay_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                //parse in the info manually
                MineTable table = MineTable.GetTableFromHandText(this.txtHand.Text, false);
                table.ProcessEntireHandHistory(this.txtHand.Text);
                PopupReplayer pr = new PopupReplayer(table.CurrentHand);
                pr.ShowDialog();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// Opens the help page by starting a process with a web address as its file name; any
        /// failure to start it is silently ignored.
        /// </summary>
        private void imgHelp_MouseDown(object sender, MouseButtonEventArgs e)
        {
            try
            {
                System.Diagnostics.Process helpProcess = new System.Diagnostics.Process();
                helpProcess.StartInfo.FileName = "http://www.rennorio.example/videos/test-environment/test-environment.html";
                helpProcess.Start();
            }
            catch
            {
            }
        }

        /// <summary>
        /// Empties the box rather than restoring the placeholder; the prompt reappears the next
        /// time the pointer leaves the empty box.
        /// </summary>
        private void btnClear_Click(object sender, RoutedEventArgs e)
        {
            txtHand.Text = "";
            tvResults.Items.Clear();
        }
    }
}
