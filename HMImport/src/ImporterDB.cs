/*
 * Writes a batch of per-player, per-month compiled poker statistics into PostgreSQL inside the
 * caller's transaction, merging each entry into an existing monthly row or creating a new one.
 * Each dictionary entry is keyed by player, month, table size, game type and BB group. A numeric
 * key is built from those fields and looked up in the shared CompileResultsIDLookup_month cache,
 * which is filled lazily by one query per player-month. New rows are inserted at once so their
 * generated id can be read back. Summary and positional stats are written immediately, while
 * post-flop street rows, total-hand bumps and player totals are collected in three StringBuilders
 * and sent in a single batch at the end. Every statement uses EXECUTE, so the named prepared
 * statements must already exist on CONN's session before this runs.
 */
using System;
using System.Collections.Generic;
using System.Text;
using Npgsql;
using System.Data;
using IxreTro;
using HandMachine_Main_Tab.Generic;
using HandMachine_Main_Tab.Database;
using HandMachine_Main_Tab.Importing;
using System.IO;

namespace HMImport
{
    public static partial class ImporterDB
    {
        /// <summary>
        /// Processes every entry of AllCompiledStats under CONN and TRAN. Any failure propagates
        /// out after part of the work has already run inside TRAN, so the caller decides whether to
        /// commit or roll back. The lookups into the games map and GlobalItems.AllDBPlayers.Players
        /// ("name|Site_ID") throw if an entry is missing. CS.PostFlopAction must hold at least two
        /// elements, because indexes 0 and 1 are read directly.
        /// </summary>
        public static void SaveAllCompiledStats(Dictionary<CompiledStatsIdentifier, CompiledStats> AllCompiledStats, int Site_ID, NpgsqlConnection CONN, NpgsqlTransaction TRAN)
        {
            // Counts dictionary entries with at least one hand, not individual hands. It and the
            // next three counters are used only in the trace log line.
            int HandsAdded = 0;
            // Counts player-months whose existing CompiledResults_Month rows had to be queried
            // from the database during this call.
            int PlayerMonthsPreFetchedAdded = 0;
            // Counts entries that created a new monthly row, as opposed to PlayerMonthsUpdated,
            // which counts entries merged into an existing row.
            int PlayerMonthsAdded = 0;
            int PlayerMonthsUpdated = 0;
            // Collects post-flop street inserts and updates (PFActExecute_month /
            // PFActUpdate_month) for both new and existing rows. They can run late because their
            // CompiledPlayerResults_ID row already exists by the time each is queued.
            StringBuilder batchCodeToExecute1 = new StringBuilder();
            // Collects the TotalPlayedHands increments for monthly rows that already existed.
            StringBuilder batchCodeToExecute2 = new StringBuilder();
            // Collects PlayersUpdate calls that add this batch's hands to each player's running
            // totals.
            StringBuilder batchCodetoexecute3 = new StringBuilder();

            foreach (KeyValuePair<CompiledStatsIdentifier, CompiledStats> Compiled in AllCompiledStats)
            {
                CompiledStatsIdentifier ID = Compiled.Key;
                CompiledStats CS = Compiled.Value;

                // Entries with zero (or negative) hands are skipped entirely: nothing is queued,
                // counted or cached for them.
                if (CS.TotalHands > 0)
                {
                    try
                    {
                        // The game type must be registered before games[ID.HandGameType] is read
                        // for the key and the insert below. The check is made per entry, so a new
                        // type is added once, as long as AddGameType also records it in games.
                        if (!games.ContainsKey(ID.HandGameType)) AddGameType(ID.HandGameType, CONN, TRAN);
                        HandsAdded += 1;

                        // The BB group decides which PlayersUpdate argument gets the hands. For
                        // example, 25 hands with BBGroup_ID 0 queue (player,25,0,timestamp); with
                        // any other group they queue (player,0,25,timestamp). The timestamp is
                        // formatted and parsed with matching month/day/year patterns, so the two
                        // formats must be changed together.
                        if (ID.BBGroup_ID == 0)
                        {
                            batchCodetoexecute3.Append(" EXECUTE PlayersUpdate (" + GlobalItems.AllDBPlayers.Players[ID.PlayerName + "|" + Site_ID].Player_ID + "," + CS.TotalHands + ",0,to_timestamp('" + CS.LastHandTimeStamp.ToString("MM/dd/yyyy HH:mm:ss") + "','MM/DD/YYYY HH24:MI:SS')); ");
                        }
                        else
                        {
                            batchCodetoexecute3.Append(" EXECUTE PlayersUpdate (" + GlobalItems.AllDBPlayers.Players[ID.PlayerName + "|" + Site_ID].Player_ID + ",0," + CS.TotalHands + ",to_timestamp('" + CS.LastHandTimeStamp.ToString("MM/dd/yyyy HH:mm:ss") + "','MM/DD/YYYY HH24:MI:SS')); ");
                        }
                        // Keeps the in-memory player total in step with the queued database
                        // update, so later code reading AllDBPlayers sees the new count before the
                        // batch runs.
                        GlobalItems.AllDBPlayers.Players[ID.PlayerName + "|" + Site_ID].TotalHands += CS.TotalHands;

                        // Appends one "UPDATE<BR>name<BR>site<BR>0<BR>hands" line to the shared
                        // allPlayersUpdate buffer. Unlike the database call above, the hands
                        // always go in the fifth field here, whatever the BB group.
                        allPlayersUpdate.Append("UPDATE<BR>" + ID.PlayerName + "<BR>" + Site_ID + "<BR>0<BR>" + CS.TotalHands + "\r\n");

                        // Zero means "no monthly row known yet". Every branch below either fills
                        // it from the cache or prefetch, or creates the row.
                        int CompileResultsKey = 0;

                        // string key for playerID, Month, GameType, NumberofPlayers, BBGroup - get the corresponding CompiledResults_ID.
                        ulong key = ulong.Parse("1" + GlobalItems.AllDBPlayers.Players[ID.PlayerName + "|" + Site_ID].Player_ID.ToString().PadLeft(7, '0') + ID.GameDate.ToString().Substring(2) + ID.NumberOfPlayers.ToString("00") + games[ID.HandGameType].ToString().PadLeft(3, '0') + ID.BBGroup_ID.ToString().PadLeft(2, '0'));
                        // The cache is shared across calls, so a row created or prefetched earlier
                        // for the same player, month, table size, game type and BB group is reused
                        // here without a query. For example, player 42, a GameDate whose text is
                        // "201405", 6 players, game type 3 and BB group 1 give
                        // "1"+"0000042"+"1405"+"06"+"003"+"01" = 1000004214050600301. PadLeft only
                        // widens, so wider values make the key longer and shift the later fields.
                        if (CompileResultsIDLookup_month.ContainsKey(key)) CompileResultsKey = CompileResultsIDLookup_month[key];
                        else
                        {
                            // PlayerMonthsPreFetched remembers each "playerId,GameDate" already
                            // queried, so a player-month is loaded from the database once. After
                            // that, a cache miss for it means no row exists and one is created
                            // below.
                            if (!PlayerMonthsPreFetched.Contains(GlobalItems.AllDBPlayers.Players[ID.PlayerName + "|" + Site_ID].Player_ID.ToString() + "," + ID.GameDate))
                            {
                                PlayerMonthsPreFetchedAdded += 1;
                                PlayerMonthsPreFetched.Add(GlobalItems.AllDBPlayers.Players[ID.PlayerName + "|" + Site_ID].Player_ID.ToString() + "," + ID.GameDate);

                                // pre-fetch all results and add to lookup table
                                DataTable dt = DatabaseHelper.GetDataTable("Select * from CompiledResults_Month where player_ID = " + GlobalItems.AllDBPlayers.Players[ID.PlayerName + "|" + Site_ID].Player_ID + " and playedonmonth = " + ID.GameDate, CONN, TRAN);
                                // Loads every stored row for this player and month, covering all
                                // table sizes, game types and BB groups. Later entries for the
                                // same player-month then hit the cache instead of querying.
                                foreach (DataRow dr in dt.Rows)
                                {
                                    // currently playerID length is hardcoded to 7 numbers and positionalplayers to 2 numbers.
                                    ulong prefetch_key = ulong.Parse("1" + GlobalItems.AllDBPlayers.Players[ID.PlayerName + "|" + Site_ID].Player_ID.ToString().PadLeft(7, '0') + ID.GameDate.ToString().Substring(2) + dr["NumberOfPlayers"].ToString().PadLeft(2, '0') + dr["GameType_ID"].ToString().PadLeft(3, '0') + dr["BBGroup_ID"].ToString().PadLeft(2, '0'));
                                    // The guard avoids a duplicate-key exception from Add when a
                                    // row for this key was already cached, for example one created
                                    // earlier in this same call.
                                    if (!CompileResultsIDLookup_month.ContainsKey(prefetch_key)) CompileResultsIDLookup_month.Add(prefetch_key, int.Parse(dr["CompiledPlayerResults_ID"].ToString()));

                                    // reduntant code, but checking saves speed
                                    if (prefetch_key == key) CompileResultsKey = int.Parse(dr["CompiledPlayerResults_ID"].ToString());
                                }
                            }
                        }

                        // Still zero after the cache and prefetch means no row exists for this
                        // exact combination, so a new one is created; otherwise the existing row
                        // is merged into.
                        if (CompileResultsKey == 0)
                        {   // no player record added for this player/month/gametype - so we will add it now.
                            PlayerMonthsAdded += 1;

                            NpgsqlCommand NPGCMD = new NpgsqlCommand();
                            // The command joins the caller's transaction so the new row and its
                            // sequence value stay inside TRAN.
                            NPGCMD.Connection = CONN;
                            NPGCMD.Transaction = TRAN;
                            // Runs at once rather than being batched, because the new
                            // CompiledPlayerResults_ID is needed by every later statement for this
                            // entry. The trailing currval returns the value the sequence last
                            // produced in this session, which is the id just inserted.
                            NPGCMD.CommandText = "EXECUTE CRExecute_month(" + GlobalItems.AllDBPlayers.Players[ID.PlayerName + "|" + Site_ID].Player_ID + "," + ID.GameDate + "," + ID.NumberOfPlayers + "," + games[ID.HandGameType] + "," + ID.BBGroup_ID + "," + CS.TotalHands + "); select currval('compiledresults_month_compiledplayerresults_id_seq')";
                            CompileResultsKey = Convert.ToInt32(NPGCMD.ExecuteScalar());

                            // Caching the new id makes later entries with the same key in this or
                            // later calls take the merge path instead of inserting again.
                            CompileResultsIDLookup_month.Add(key, CompileResultsKey);

                            // we have CompilerPlayerResults_ID now so we can insert postflopactions, compiledstats and compiledstatsposition records

                            for (int i = 0; i < CS.PostFlopAction.Length; i++)
                            {
                                // Streets with a zero Count get no row at all. The street's array
                                // index i is stored as its street action type.
                                if (CS.PostFlopAction[i].Count > 0)
                                {
                                    PostFlopActions act = CS.PostFlopAction[i];
                                    // Queued rather than run now. The parent row created above
                                    // already exists in the transaction, so the end-of-method
                                    // batch can reference CompileResultsKey safely.
                                    batchCodeToExecute1.Append("EXECUTE PFActExecute_month(" + CompileResultsKey + "," + i + "," + act.Count + "," + act.BetOrRaise + "," + act.Check + "," + act.CheckCall + "," + act.CheckFold + "," + act.CheckRaise + "," + act.Bet + "," + act.BetCall + "," + act.BetRaise + "," + act.BetFold + "," + act.Raise + "," + act.RaiseCall + "," + act.RaiseRaise + "," + act.RaiseFold + "," + act.Call + "," + act.CallCall + "," + act.CallRaise + "," + act.CallFold + "," + act.Fold + "," + act.UnopenedInPosition + "," + act.BetUnopenedInPosition + "," + act.TotalBets + "," + act.TotalCalls + "," + act.SawShowdown + "," + act.WonShowdown + "); ");
                                }
                            }

                            // Runs the summary-stats and positional-stats inserts for the new row
                            // immediately. Money values are sent as whole hundredths, for example
                            // a TotalAmountWon of 12.34 becomes 1234. The argument order must
                            // match the parameter order of the CSExecute_month and
                            // CSPositionActionInsert_month prepared statements exactly.
                            DatabaseHelper.ExecuteNonQuery("EXECUTE CSExecute_month(" + CompileResultsKey + "," + CS.PostFlopAction[0].BetOrRaise + "," + CS.TotalHands + "," + (CS.TotalAmountWon * 100).ToString("0") + "," + (CS.TotalRake * 100).ToString("0") + "," + CS.TotalBBsWon + "," + CS.VPIPHands + "," + CS.PFRHands + "," + CS.CouldColdCall + "," + CS.DidColdCall + "," + CS.CouldThreeBet + "," + CS.DidThreeBet + "," + CS.CouldSqueeze + "," + CS.DidSqueeze + "," + CS.FacingTwoRaisers + "," + CS.CalledTwoRaisers + "," + CS.RaisedTwoRaisers + "," + CS.SBStealAttempted + "," + CS.SBStealDefended + "," + CS.SBStealReraised + "," + CS.BBStealAttempted + "," + CS.BBStealDefended + "," + CS.BBStealReraised + "," + CS.SawNonSmallShowdown + "," + CS.WonNonSmallShowdown + "," + CS.SawLargeShowdown + "," + CS.WonLargeShowdown + "," + CS.SawNonSmallShowdownLimpedFlop + "," + CS.WonNonSmallShowdownLimpedFlop + "," + CS.SawLargeShowdownLimpedFlop + "," + CS.WonLargeShowdownLimpedFlop + "," + CS.WonHand + "," + CS.WonHandWhenSawFlop + "," + CS.WonHandWhenSawTurn + "," + CS.WonHandWhenSawRiver + "," + CS.FacedThreeBet + "," + CS.FoldedtoThreeBet + "," + CS.CalledThreeBet + "," + CS.RaisedThreeBet + "," + CS.FacedFourBet + "," + CS.FoldedtoFourBet + "," + CS.CalledFourBet + "," + CS.RaisedFourBet + "," + CS.BigBetPreflopSawShowdown + "," + CS.BigBetFlopSawShowdown + "," + CS.BigBetTurnSawShowdown + "," + CS.BigBetRiverSawShowdown + "," + CS.BigBetPreflopWonShowdown + "," + CS.BigBetFlopWonShowdown + "," + CS.BigBetTurnWonShowdown + "," + CS.BigBetRiverWonShowdown + "," + CS.BigCallPreflopSawShowdown + "," + CS.BigCallFlopSawShowdown + "," + CS.BigCallTurnSawShowdown + "," + CS.BigCallRiverSawShowdown + "," + CS.BigCallPreflopWonShowdown + "," + CS.BigCallFlopWonShowdown + "," + CS.BigCallTurnWonShowdown + "," + CS.BigCallRiverWonShowdown + "," + CS.TurnFoldIPPassOnFlopCB + "," + CS.TurnCallIPPassOnFlopCB + "," + CS.TurnRaiseIPPassOnFlopCB + "," + CS.RiverFoldIPPassOnTurnCB + "," + CS.RiverCallIPPassOnTurnCB + "," + CS.RiverRaiseIPPassOnTurnCB + "," + CS.PostFlopAction[1].Count + "," + CS.SawShowdown + "," + CS.WonShowdown + "," + CS.PostFlopAction[0].TotalBets + "," + CS.PostFlopAction[0].TotalCalls + "," + CS.FlopContinuationBetPossible + "," + CS.FlopContinuationBetMade + "," + CS.TurnContinuationBetPossible + "," + CS.TurnContinuationBetMade + "," + CS.RiverContinuationBetPossible + "," + CS.RiverContinuationBetMade + "," + CS.FacingFlopContinuationBet + "," + CS.FoldedToFlopContinuationBet + "," + CS.CalledFlopContinuationBet + "," + CS.RaisedFlopContinuationBet + "," + CS.FacingTurnContinuationBet + "," + CS.FoldedToTurnContinuationBet + "," + CS.CalledTurnContinuationBet + "," + CS.RaisedTurnContinuationBet + "," + CS.FacingRiverContinuationBet + "," + CS.FoldedToRiverContinuationBet + "," + CS.CalledRiverContinuationBet + "," + CS.RaisedRiverContinuationBet + "," + CS.PostFlopAction[0].Count + "," + CS.Vs_ep_raise_ip_fold + "," + CS.Vs_ep_raise_ip_call + "," + CS.Vs_ep_raise_ip_raise + "," + CS.Vs_mp_raise_ip_fold + "," + CS.Vs_mp_raise_ip_call + "," + CS.Vs_mp_raise_ip_raise + "," + CS.Vs_co_raise_ip_fold + "," + CS.Vs_co_raise_ip_call + "," + CS.Vs_co_raise_ip_raise + "," + CS.Vs_sb_raise_ip_fold + "," + CS.Vs_sb_raise_ip_call + "," + CS.Vs_sb_raise_ip_raise + "," + CS.Vs_ep_raise_oop_fold + "," + CS.Vs_ep_raise_oop_call + "," + CS.Vs_ep_raise_oop_raise + "," + CS.Vs_mp_raise_oop_fold + "," + CS.Vs_mp_raise_oop_call + "," + CS.Vs_mp_raise_oop_raise + "," + CS.Vs_co_raise_oop_fold + "," + CS.Vs_co_raise_oop_call + "," + CS.Vs_co_raise_oop_raise + "," + CS.Vs_bt_raise_oop_fold + "," + CS.Vs_bt_raise_oop_call + "," + CS.Vs_bt_raise_oop_raise + "," + CS.Ep_vs_raise_ip_fold + "," + CS.Ep_vs_raise_ip_call + "," + CS.Ep_vs_raise_ip_raise + "," + CS.Ep_vs_raise_oop_fold + "," + CS.Ep_vs_raise_oop_call + "," + CS.Ep_vs_raise_oop_raise + "," + CS.Mp_vs_raise_ip_fold + "," + CS.Mp_vs_raise_ip_call + "," + CS.Mp_vs_raise_ip_raise + "," + CS.Mp_vs_raise_oop_fold + "," + CS.Mp_vs_raise_oop_call + "," + CS.Mp_vs_raise_oop_raise + "," + CS.Co_vs_raise_ip_fold + "," + CS.Co_vs_raise_ip_call + "," + CS.Co_vs_raise_ip_raise + "," + CS.Co_vs_raise_oop_fold + "," + CS.Co_vs_raise_oop_call + "," + CS.Co_vs_raise_oop_raise + "," + CS.Bt_vs_raise_oop_fold + "," + CS.Bt_vs_raise_oop_call + "," + CS.Bt_vs_raise_oop_raise + "," + CS.Sb_vs_raise_ip_fold + "," + CS.Sb_vs_raise_ip_call + "," + CS.Sb_vs_raise_ip_raise + "," + CS.FacingSqueezeasCaller + "," + CS.FoldtoSqueezeasCaller + "," + CS.FacingSqueezeasfirstRaiser + "," + CS.FoldtoSqueezeasfirstRaiser + "," + CS.BBFacingSBCompletion + "," + CS.BBRaiseSBCompletion + "," + CS.FacingFlopCheckRaise + "," + CS.FoldtoFlopCheckRaise + "," + CS.FacingTurnCheckRaise + "," + CS.FoldtoTurnCheckRaise + "," + CS.FacingRiverCheckRaise + "," + CS.FoldtoRiverCheckRaise + "," + CS.FacingFlopCBetIP + "," + CS.FoldtoFlopCBetIP + "," + CS.RaiseFlopCBetIP + "," + CS.CallFlopCBetIP + "," + CS.FacingTurnCBetIP + "," + CS.FoldtoTurnCBetIP + "," + CS.RaiseTurnCBetIP + "," + CS.CallTurnCBetIP + "," + CS.FacingRiverCBetIP + "," + CS.FoldtoRiverCBetIP + "," + CS.RaiseRiverCBetIP + "," + CS.CallRiverCBetIP + "," + CS.FacingFlopCBetOOP + "," + CS.FoldtoFlopCBetOOP + "," + CS.RaiseFlopCBetOOP + "," + CS.CallFlopCBetOOP + "," + CS.FacingTurnCBetOOP + "," + CS.FoldtoTurnCBetOOP + "," + CS.RaiseTurnCBetOOP + "," + CS.CallTurnCBetOOP + "," + CS.FacingRiverCBetOOP + "," + CS.FoldtoRiverCBetOOP + "," + CS.RaiseRiverCBetOOP + "," + CS.CallRiverCBetOOP + "," + CS.CBetFlopIP + "," + CS.CouldCBetFlopIP + "," + CS.CBetTurnIP + "," + CS.CouldCBetTurnIP + "," + CS.CBetRiverIP + "," + CS.CouldCBetRiverIP + "," + CS.CBetFlopOOP + "," + CS.CouldCBetFlopOOP + "," + CS.CBetTurnOOP + "," + CS.CouldCBetTurnOOP + "," + CS.CBetRiverOOP + "," + CS.CouldCBetRiverOOP + "," + CS.BBFacingSBSteal + "," + CS.BBFoldtoSBSteal + "," + CS.BBRaiseSBSteal + "," + CS.BBCallSBSteal + "," + CS.BBFacingBTNSteal + "," + CS.BBFoldtoBTNSteal + "," + CS.BBRaiseBTNSteal + "," + CS.BBCallBTNSteal + "," + CS.BBFacingCOSteal + "," + CS.BBFoldtoCOSteal + "," + CS.BBRaiseCOSteal + "," + CS.BBCallCOSteal + "," + CS.FacedFiveBetPreflop + "," + CS.FoldedtoFiveBetPreflop + "," + CS.CalledFiveBetPreflop + "," + CS.RaisedFiveBetPreflop + "); " +
                            "EXECUTE CSPositionActionInsert_month(" + CompileResultsKey + "," +
                            CS.EarlyUOHands + "," + CS.EarlyUOVPIP + "," + CS.EarlyUOPFR + "," +
                            CS.MiddleUOHands + "," + CS.MiddleUOVPIP + "," + CS.MiddleUOPFR + "," +
                            CS.CutoffUOHands + "," + CS.CutoffUOVPIP + "," + CS.CutoffUOPFR + "," +
                            CS.ButtonUOHands + "," + CS.ButtonUOVPIP + "," + CS.ButtonUOPFR + "," +
                            CS.SmallBlindUOHands + "," + CS.SmallBlindUOVPIP + "," + CS.SmallBlindUOPFR + "," +
                            CS.BigBlindUOHands + "," + CS.BigBlindUOVPIP + "," + CS.BigBlindUOPFR + "," +
                            CS.Early1LimperHands + "," + CS.Early1LimperVPIP + "," + CS.Early1LimperPFR + "," +
                            CS.Middle1LimperHands + "," + CS.Middle1LimperVPIP + "," + CS.Middle1LimperPFR + "," +
                            CS.Cutoff1LimperHands + "," + CS.Cutoff1LimperVPIP + "," + CS.Cutoff1LimperPFR + "," +
                            CS.Button1LimperHands + "," + CS.Button1LimperVPIP + "," + CS.Button1LimperPFR + "," +
                            CS.SmallBlind1LimperHands + "," + CS.SmallBlind1LimperVPIP + "," + CS.SmallBlind1LimperPFR + "," +
                            CS.BigBlind1LimperHands + "," + CS.BigBlind1LimperVPIP + "," + CS.BigBlind1LimperPFR + "," +
                            CS.Early2orMoreLimpersHands + "," + CS.Early2orMoreLimpersVPIP + "," + CS.Early2orMoreLimpersPFR + "," +
                            CS.Middle2orMoreLimpersHands + "," + CS.Middle2orMoreLimpersVPIP + "," + CS.Middle2orMoreLimpersPFR + "," +
                            CS.Cutoff2orMoreLimpersHands + "," + CS.Cutoff2orMoreLimpersVPIP + "," + CS.Cutoff2orMoreLimpersPFR + "," +
                            CS.Button2orMoreLimpersHands + "," + CS.Button2orMoreLimpersVPIP + "," + CS.Button2orMoreLimpersPFR + "," +
                            CS.SmallBlind2orMoreLimpersHands + "," + CS.SmallBlind2orMoreLimpersVPIP + "," + CS.SmallBlind2orMoreLimpersPFR + "," +
                            CS.BigBlind2orMoreLimpersHands + "," + CS.BigBlind2orMoreLimpersVPIP + "," + CS.BigBlind2orMoreLimpersPFR + "," +
                            CS.Early1RaiserHands + "," + CS.Early1RaiserVPIP + "," + CS.Early1RaiserPFR + "," +
                            CS.Middle1RaiserHands + "," + CS.Middle1RaiserVPIP + "," + CS.Middle1RaiserPFR + "," +
                            CS.Cutoff1RaiserHands + "," + CS.Cutoff1RaiserVPIP + "," + CS.Cutoff1RaiserPFR + "," +
                            CS.Button1RaiserHands + "," + CS.Button1RaiserVPIP + "," + CS.Button1RaiserPFR + "," +
                            CS.SmallBlind1RaiserHands + "," + CS.SmallBlind1RaiserVPIP + "," + CS.SmallBlind1RaiserPFR + "," +
                            CS.BigBlind1RaiserHands + "," + CS.BigBlind1RaiserVPIP + "," + CS.BigBlind1RaiserPFR + "," +
                            CS.Early1RaiserPlusCallerHands + "," + CS.Early1RaiserPlusCallerVPIP + "," + CS.Early1RaiserPlusCallerPFR + "," +
                            CS.Middle1RaiserPlusCallerHands + "," + CS.Middle1RaiserPlusCallerVPIP + "," + CS.Middle1RaiserPlusCallerPFR + "," +
                            CS.Cutoff1RaiserPlusCallerHands + "," + CS.Cutoff1RaiserPlusCallerVPIP + "," + CS.Cutoff1RaiserPlusCallerPFR + "," +
                            CS.Button1RaiserPlusCallerHands + "," + CS.Button1RaiserPlusCallerVPIP + "," + CS.Button1RaiserPlusCallerPFR + "," +
                            CS.SmallBlind1RaiserPlusCallerHands + "," + CS.SmallBlind1RaiserPlusCallerVPIP + "," + CS.SmallBlind1RaiserPlusCallerPFR + "," +
                            CS.BigBlind1RaiserPlusCallerHands + "," + CS.BigBlind1RaiserPlusCallerVPIP + "," + CS.BigBlind1RaiserPlusCallerPFR + "," +
                            CS.Early2RaisersHands + "," + CS.Early2RaisersVPIP + "," + CS.Early2RaisersPFR + "," +
                            CS.Middle2RaisersHands + "," + CS.Middle2RaisersVPIP + "," + CS.Middle2RaisersPFR + "," +
                            CS.Cutoff2RaisersHands + "," + CS.Cutoff2RaisersVPIP + "," + CS.Cutoff2RaisersPFR + "," +
                            CS.Button2RaisersHands + "," + CS.Button2RaisersVPIP + "," + CS.Button2RaisersPFR + "," +
                            CS.SmallBlind2RaisersHands + "," + CS.SmallBlind2RaisersVPIP + "," + CS.SmallBlind2RaisersPFR + "," +
                            CS.BigBlind2RaisersHands + "," + CS.BigBlind2RaisersVPIP + "," + CS.BigBlind2RaisersPFR + "); ", CONN, TRAN);
                        }
                        else
                        {
                            // player record exists - this hand will need to be merged into this player record
                            PlayerMonthsUpdated += 1;

                            // first update the totalhands number
                            batchCodeToExecute2.Append("Update CompiledResults_month set TotalPlayedHands = TotalPlayedHands + " + CS.TotalHands + " where CompiledPlayerResults_id = " + CompileResultsKey + "; ");

                            // now execute the subsequent code for the tables that need updating after the CompilerPlayerResults_ID has been found

                            List<int> StreetsUpdatedAlready = new List<int>();
                            // Existing street rows are read fresh from the database for each
                            // merged entry, not cached. This is what lets each street below be
                            // chosen between an update of an existing row and an insert of a new
                            // one.
                            DataTable dt2 = DatabaseHelper.GetDataTable("Select streetactiontype_ID from postflopactions_month where compiledplayerresults_id = " + CompileResultsKey.ToString(), CONN, TRAN);
                            foreach (DataRow dri in dt2.Rows)
                            {
                                // Stores the streetactiontype_ID values, which are compared with
                                // the array index i in the loop below.
                                StreetsUpdatedAlready.Add(Convert.ToInt32(dri[0].ToString()));
                            }

                            // Walks every street index. Only streets with hands in this batch
                            // produce a statement.
                            for (int i = 0; i < CS.PostFlopAction.Length; i++)
                            {
                                if (CS.PostFlopAction[i].Count > 0)
                                {
                                    // A street already stored for this row gets an update
                                    // (PFActUpdate_month); otherwise an insert
                                    // (PFActExecute_month). For example, if the row has streets 0
                                    // and 1 and this batch has hands on streets 0 to 2, it queues
                                    // two updates and one insert.
                                    if (StreetsUpdatedAlready.Contains(i))
                                    {
                                        // Passes the same argument list as the insert form, so the
                                        // prepared update statement must accept that same
                                        // parameter order.
                                        PostFlopActions act = CS.PostFlopAction[i];
                                        batchCodeToExecute1.Append("EXECUTE PFActUpdate_month(" + CompileResultsKey + "," + i + "," + act.Count + "," + act.BetOrRaise + "," + act.Check + "," + act.CheckCall + "," + act.CheckFold + "," + act.CheckRaise + "," + act.Bet + "," + act.BetCall + "," + act.BetRaise + "," + act.BetFold + "," + act.Raise + "," + act.RaiseCall + "," + act.RaiseRaise + "," + act.RaiseFold + "," + act.Call + "," + act.CallCall + "," + act.CallRaise + "," + act.CallFold + "," + act.Fold + "," + act.UnopenedInPosition + "," + act.BetUnopenedInPosition + "," + act.TotalBets + "," + act.TotalCalls + "," + act.SawShowdown + "," + act.WonShowdown + "); ");
                                    }
                                    else
                                    {
                                        // This insert is identical to the one on the new-row path
                                        // and is also deferred to the final batch.
                                        PostFlopActions act = CS.PostFlopAction[i];
                                        batchCodeToExecute1.Append("EXECUTE PFActExecute_month(" + CompileResultsKey + "," + i + "," + act.Count + "," + act.BetOrRaise + "," + act.Check + "," + act.CheckCall + "," + act.CheckFold + "," + act.CheckRaise + "," + act.Bet + "," + act.BetCall + "," + act.BetRaise + "," + act.BetFold + "," + act.Raise + "," + act.RaiseCall + "," + act.RaiseRaise + "," + act.RaiseFold + "," + act.Call + "," + act.CallCall + "," + act.CallRaise + "," + act.CallFold + "," + act.Fold + "," + act.UnopenedInPosition + "," + act.BetUnopenedInPosition + "," + act.TotalBets + "," + act.TotalCalls + "," + act.SawShowdown + "," + act.WonShowdown + "); ");
                                    }
                                }
                            }

                            // Merges this entry's counts into the existing summary and positional
                            // rows immediately, in the same argument order as the insert path
                            // above, with money again scaled to hundredths. The TotalPlayedHands
                            // increment for this row is only queued and runs later in the final
                            // batch.
                            DatabaseHelper.ExecuteNonQuery("EXECUTE CSUpdate_month(" + CompileResultsKey + "," + CS.PostFlopAction[0].BetOrRaise + "," + CS.TotalHands + "," + (CS.TotalAmountWon * 100).ToString("0") + "," + (CS.TotalRake * 100).ToString("0") + "," + CS.TotalBBsWon + "," + CS.VPIPHands + "," + CS.PFRHands + "," + CS.CouldColdCall + "," + CS.DidColdCall + "," + CS.CouldThreeBet + "," + CS.DidThreeBet + "," + CS.CouldSqueeze + "," + CS.DidSqueeze + "," + CS.FacingTwoRaisers + "," + CS.CalledTwoRaisers + "," + CS.RaisedTwoRaisers + "," + CS.SBStealAttempted + "," + CS.SBStealDefended + "," + CS.SBStealReraised + "," + CS.BBStealAttempted + "," + CS.BBStealDefended + "," + CS.BBStealReraised + "," + CS.SawNonSmallShowdown + "," + CS.WonNonSmallShowdown + "," + CS.SawLargeShowdown + "," + CS.WonLargeShowdown + "," + CS.SawNonSmallShowdownLimpedFlop + "," + CS.WonNonSmallShowdownLimpedFlop + "," + CS.SawLargeShowdownLimpedFlop + "," + CS.WonLargeShowdownLimpedFlop + "," + CS.WonHand + "," + CS.WonHandWhenSawFlop + "," + CS.WonHandWhenSawTurn + "," + CS.WonHandWhenSawRiver + "," + CS.FacedThreeBet + "," + CS.FoldedtoThreeBet + "," + CS.CalledThreeBet + "," + CS.RaisedThreeBet + "," + CS.FacedFourBet + "," + CS.FoldedtoFourBet + "," + CS.CalledFourBet + "," + CS.RaisedFourBet + "," + CS.BigBetPreflopSawShowdown + "," + CS.BigBetFlopSawShowdown + "," + CS.BigBetTurnSawShowdown + "," + CS.BigBetRiverSawShowdown + "," + CS.BigBetPreflopWonShowdown + "," + CS.BigBetFlopWonShowdown + "," + CS.BigBetTurnWonShowdown + "," + CS.BigBetRiverWonShowdown + "," + CS.BigCallPreflopSawShowdown + "," + CS.BigCallFlopSawShowdown + "," + CS.BigCallTurnSawShowdown + "," + CS.BigCallRiverSawShowdown + "," + CS.BigCallPreflopWonShowdown + "," + CS.BigCallFlopWonShowdown + "," + CS.BigCallTurnWonShowdown + "," + CS.BigCallRiverWonShowdown + "," + CS.TurnFoldIPPassOnFlopCB + "," + CS.TurnCallIPPassOnFlopCB + "," + CS.TurnRaiseIPPassOnFlopCB + "," + CS.RiverFoldIPPassOnTurnCB + "," + CS.RiverCallIPPassOnTurnCB + "," + CS.RiverRaiseIPPassOnTurnCB + "," + CS.PostFlopAction[1].Count + "," + CS.SawShowdown + "," + CS.WonShowdown + "," + CS.PostFlopAction[0].TotalBets + "," + CS.PostFlopAction[0].TotalCalls + "," + CS.FlopContinuationBetPossible + "," + CS.FlopContinuationBetMade + "," + CS.TurnContinuationBetPossible + "," + CS.TurnContinuationBetMade + "," + CS.RiverContinuationBetPossible + "," + CS.RiverContinuationBetMade + "," + CS.FacingFlopContinuationBet + "," + CS.FoldedToFlopContinuationBet + "," + CS.CalledFlopContinuationBet + "," + CS.RaisedFlopContinuationBet + "," + CS.FacingTurnContinuationBet + "," + CS.FoldedToTurnContinuationBet + "," + CS.CalledTurnContinuationBet + "," + CS.RaisedTurnContinuationBet + "," + CS.FacingRiverContinuationBet + "," + CS.FoldedToRiverContinuationBet + "," + CS.CalledRiverContinuationBet + "," + CS.RaisedRiverContinuationBet + "," + CS.PostFlopAction[0].Count + "," + CS.Vs_ep_raise_ip_fold + "," + CS.Vs_ep_raise_ip_call + "," + CS.Vs_ep_raise_ip_raise + "," + CS.Vs_mp_raise_ip_fold + "," + CS.Vs_mp_raise_ip_call + "," + CS.Vs_mp_raise_ip_raise + "," + CS.Vs_co_raise_ip_fold + "," + CS.Vs_co_raise_ip_call + "," + CS.Vs_co_raise_ip_raise + "," + CS.Vs_sb_raise_ip_fold + "," + CS.Vs_sb_raise_ip_call + "," + CS.Vs_sb_raise_ip_raise + "," + CS.Vs_ep_raise_oop_fold + "," + CS.Vs_ep_raise_oop_call + "," + CS.Vs_ep_raise_oop_raise + "," + CS.Vs_mp_raise_oop_fold + "," + CS.Vs_mp_raise_oop_call + "," + CS.Vs_mp_raise_oop_raise + "," + CS.Vs_co_raise_oop_fold + "," + CS.Vs_co_raise_oop_call + "," + CS.Vs_co_raise_oop_raise + "," + CS.Vs_bt_raise_oop_fold + "," + CS.Vs_bt_raise_oop_call + "," + CS.Vs_bt_raise_oop_raise + "," + CS.Ep_vs_raise_ip_fold + "," + CS.Ep_vs_raise_ip_call + "," + CS.Ep_vs_raise_ip_raise + "," + CS.Ep_vs_raise_oop_fold + "," + CS.Ep_vs_raise_oop_call + "," + CS.Ep_vs_raise_oop_raise + "," + CS.Mp_vs_raise_ip_fold + "," + CS.Mp_vs_raise_ip_call + "," + CS.Mp_vs_raise_ip_raise + "," + CS.Mp_vs_raise_oop_fold + "," + CS.Mp_vs_raise_oop_call + "," + CS.Mp_vs_raise_oop_raise + "," + CS.Co_vs_raise_ip_fold + "," + CS.Co_vs_raise_ip_call + "," + CS.Co_vs_raise_ip_raise + "," + CS.Co_vs_raise_oop_fold + "," + CS.Co_vs_raise_oop_call + "," + CS.Co_vs_raise_oop_raise + "," + CS.Bt_vs_raise_oop_fold + "," + CS.Bt_vs_raise_oop_call + "," + CS.Bt_vs_raise_oop_raise + "," + CS.Sb_vs_raise_ip_fold + "," + CS.Sb_vs_raise_ip_call + "," + CS.Sb_vs_raise_ip_raise + "," + CS.FacingSqueezeasCaller + "," + CS.FoldtoSqueezeasCaller + "," + CS.FacingSqueezeasfirstRaiser + "," + CS.FoldtoSqueezeasfirstRaiser + "," + CS.BBFacingSBCompletion + "," + CS.BBRaiseSBCompletion + "," + CS.FacingFlopCheckRaise + "," + CS.FoldtoFlopCheckRaise + "," + CS.FacingTurnCheckRaise + "," + CS.FoldtoTurnCheckRaise + "," + CS.FacingRiverCheckRaise + "," + CS.FoldtoRiverCheckRaise + "," + CS.FacingFlopCBetIP + "," + CS.FoldtoFlopCBetIP + "," + CS.RaiseFlopCBetIP + "," + CS.CallFlopCBetIP + "," + CS.FacingTurnCBetIP + "," + CS.FoldtoTurnCBetIP + "," + CS.RaiseTurnCBetIP + "," + CS.CallTurnCBetIP + "," + CS.FacingRiverCBetIP + "," + CS.FoldtoRiverCBetIP + "," + CS.RaiseRiverCBetIP + "," + CS.CallRiverCBetIP + "," + CS.FacingFlopCBetOOP + "," + CS.FoldtoFlopCBetOOP + "," + CS.RaiseFlopCBetOOP + "," + CS.CallFlopCBetOOP + "," + CS.FacingTurnCBetOOP + "," + CS.FoldtoTurnCBetOOP + "," + CS.RaiseTurnCBetOOP + "," + CS.CallTurnCBetOOP + "," + CS.FacingRiverCBetOOP + "," + CS.FoldtoRiverCBetOOP + "," + CS.RaiseRiverCBetOOP + "," + CS.CallRiverCBetOOP + "," + CS.CBetFlopIP + "," + CS.CouldCBetFlopIP + "," + CS.CBetTurnIP + "," + CS.CouldCBetTurnIP + "," + CS.CBetRiverIP + "," + CS.CouldCBetRiverIP + "," + CS.CBetFlopOOP + "," + CS.CouldCBetFlopOOP + "," + CS.CBetTurnOOP + "," + CS.CouldCBetTurnOOP + "," + CS.CBetRiverOOP + "," + CS.CouldCBetRiverOOP + "," + CS.BBFacingSBSteal + "," + CS.BBFoldtoSBSteal + "," + CS.BBRaiseSBSteal + "," + CS.BBCallSBSteal + "," + CS.BBFacingBTNSteal + "," + CS.BBFoldtoBTNSteal + "," + CS.BBRaiseBTNSteal + "," + CS.BBCallBTNSteal + "," + CS.BBFacingCOSteal + "," + CS.BBFoldtoCOSteal + "," + CS.BBRaiseCOSteal + "," + CS.BBCallCOSteal + "," + CS.FacedFiveBetPreflop + "," + CS.FoldedtoFiveBetPreflop + "," + CS.CalledFiveBetPreflop + "," + CS.RaisedFiveBetPreflop + "); " +
                                "EXECUTE CSPositionActionUpdate_month(" + CompileResultsKey + "," +
                                CS.EarlyUOHands + "," + CS.EarlyUOVPIP + "," + CS.EarlyUOPFR + "," +
                                CS.MiddleUOHands + "," + CS.MiddleUOVPIP + "," + CS.MiddleUOPFR + "," +
                                CS.CutoffUOHands + "," + CS.CutoffUOVPIP + "," + CS.CutoffUOPFR + "," +
                                CS.ButtonUOHands + "," + CS.ButtonUOVPIP + "," + CS.ButtonUOPFR + "," +
                                CS.SmallBlindUOHands + "," + CS.SmallBlindUOVPIP + "," + CS.SmallBlindUOPFR + "," +
                                CS.BigBlindUOHands + "," + CS.BigBlindUOVPIP + "," + CS.BigBlindUOPFR + "," +
                                CS.Early1LimperHands + "," + CS.Early1LimperVPIP + "," + CS.Early1LimperPFR + "," +
                                CS.Middle1LimperHands + "," + CS.Middle1LimperVPIP + "," + CS.Middle1LimperPFR + "," +
                                CS.Cutoff1LimperHands + "," + CS.Cutoff1LimperVPIP + "," + CS.Cutoff1LimperPFR + "," +
                                CS.Button1LimperHands + "," + CS.Button1LimperVPIP + "," + CS.Button1LimperPFR + "," +
                                CS.SmallBlind1LimperHands + "," + CS.SmallBlind1LimperVPIP + "," + CS.SmallBlind1LimperPFR + "," +
                                CS.BigBlind1LimperHands + "," + CS.BigBlind1LimperVPIP + "," + CS.BigBlind1LimperPFR + "," +
                                CS.Early2orMoreLimpersHands + "," + CS.Early2orMoreLimpersVPIP + "," + CS.Early2orMoreLimpersPFR + "," +
                                CS.Middle2orMoreLimpersHands + "," + CS.Middle2orMoreLimpersVPIP + "," + CS.Middle2orMoreLimpersPFR + "," +
                                CS.Cutoff2orMoreLimpersHands + "," + CS.Cutoff2orMoreLimpersVPIP + "," + CS.Cutoff2orMoreLimpersPFR + "," +
                                CS.Button2orMoreLimpersHands + "," + CS.Button2orMoreLimpersVPIP + "," + CS.Button2orMoreLimpersPFR + "," +
                                CS.SmallBlind2orMoreLimpersHands + "," + CS.SmallBlind2orMoreLimpersVPIP + "," + CS.SmallBlind2orMoreLimpersPFR + "," +
                                CS.BigBlind2orMoreLimpersHands + "," + CS.BigBlind2orMoreLimpersVPIP + "," + CS.BigBlind2orMoreLimpersPFR + "," +
                                CS.Early1RaiserHands + "," + CS.Early1RaiserVPIP + "," + CS.Early1RaiserPFR + "," +
                                CS.Middle1RaiserHands + "," + CS.Middle1RaiserVPIP + "," + CS.Middle1RaiserPFR + "," +
                                CS.Cutoff1RaiserHands + "," + CS.Cutoff1RaiserVPIP + "," + CS.Cutoff1RaiserPFR + "," +
                                CS.Button1RaiserHands + "," + CS.Button1RaiserVPIP + "," + CS.Button1RaiserPFR + "," +
                                CS.SmallBlind1RaiserHands + "," + CS.SmallBlind1RaiserVPIP + "," + CS.SmallBlind1RaiserPFR + "," +
                                CS.BigBlind1RaiserHands + "," + CS.BigBlind1RaiserVPIP + "," + CS.BigBlind1RaiserPFR + "," +
                                CS.Early1RaiserPlusCallerHands + "," + CS.Early1RaiserPlusCallerVPIP + "," + CS.Early1RaiserPlusCallerPFR + "," +
                                CS.Middle1RaiserPlusCallerHands + "," + CS.Middle1RaiserPlusCallerVPIP + "," + CS.Middle1RaiserPlusCallerPFR + "," +
                                CS.Cutoff1RaiserPlusCallerHands + "," + CS.Cutoff1RaiserPlusCallerVPIP + "," + CS.Cutoff1RaiserPlusCallerPFR + "," +
                                CS.Button1RaiserPlusCallerHands + "," + CS.Button1RaiserPlusCallerVPIP + "," + CS.Button1RaiserPlusCallerPFR + "," +
                                CS.SmallBlind1RaiserPlusCallerHands + "," + CS.SmallBlind1RaiserPlusCallerVPIP + "," + CS.SmallBlind1RaiserPlusCallerPFR + "," +
                                CS.BigBlind1RaiserPlusCallerHands + "," + CS.BigBlind1RaiserPlusCallerVPIP + "," + CS.BigBlind1RaiserPlusCallerPFR + "," +
                                CS.Early2RaisersHands + "," + CS.Early2RaisersVPIP + "," + CS.Early2RaisersPFR + "," +
                                CS.Middle2RaisersHands + "," + CS.Middle2RaisersVPIP + "," + CS.Middle2RaisersPFR + "," +
                                CS.Cutoff2RaisersHands + "," + CS.Cutoff2RaisersVPIP + "," + CS.Cutoff2RaisersPFR + "," +
                                CS.Button2RaisersHands + "," + CS.Button2RaisersVPIP + "," + CS.Button2RaisersPFR + "," +
                                CS.SmallBlind2RaisersHands + "," + CS.SmallBlind2RaisersVPIP + "," + CS.SmallBlind2RaisersPFR + "," +
                                CS.BigBlind2RaisersHands + "," + CS.BigBlind2RaisersVPIP + "," + CS.BigBlind2RaisersPFR + "); ", CONN, TRAN);
                        }

                    }
                    catch (Exception ex)
                    {
                        // Rethrows whatever failed for this entry. The loop stops, none of the
                        // three queued batches run, and statements already executed stay pending
                        // in TRAN for the caller to handle.
                        throw ex;
                    }
                }
            }

            // Logs the four counters in the order entries/prefetched/created/merged, only when
            // tracing is enabled.
            if (TraceLogEnabled) File.AppendAllText(CommonFunctions.ApplicationPath() + @"\Importing\Logs\ImportTrace.txt", DateTime.Now.ToString("MMM dd, yyyy HH:mm:ss.fff") + " Compiled Stats Saved (" + HandsAdded + "/" + PlayerMonthsPreFetchedAdded + "/" + PlayerMonthsAdded + "/" + PlayerMonthsUpdated + ")" + "\r\n");

            try
            {
                // do the inserts all at once for speed
                if (!IgnoreInsert) DatabaseHelper.ExecuteNonQuery(batchCodeToExecute1.ToString() + "; " + batchCodeToExecute2.ToString() + "; " + batchCodetoexecute3.ToString(), CONN, TRAN);
            }
            catch (Exception ex)
            {
                // Rethrows a failure of the batch so the caller can handle TRAN. The statements
                // run earlier in this method are still pending in it.
                throw ex;
            }
            // Written only if the batch did not throw, so it marks the successful end of this call
            // when tracing is enabled.
            if (TraceLogEnabled) File.AppendAllText(CommonFunctions.ApplicationPath() + @"\Importing\Logs\ImportTrace.txt", DateTime.Now.ToString("MMM dd, yyyy HH:mm:ss.fff") + " Compiled Batch Completed " + "\r\n");
        }
    }
}
