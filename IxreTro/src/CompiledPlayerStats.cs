/*
 * Aggregates per-player statistics from a batch of parsed hands, skipping hands flagged as already
 * in the database. Each player in each hand is keyed by name, table size, game type, year and
 * month, and the stack-depth bucket from CommonFunctions.GetBBGroupID. Hands with equal keys are
 * folded into one CompiledStats through UpdateStats. When Config\TraceLog.txt exists beside the
 * assembly, each newly created key is also written as a comma-separated line to
 * Importing\Logs\ImportTrace.dat.
 */
using System.Collections.Generic;
using System.Text;
using System.IO;

namespace IxreTro
{
    public static class CompiledPlayerStats
    {
        public static Dictionary<CompiledStatsIdentifier, CompiledStats> GetAllCompiledStats(Hands H)
        {
            bool TraceLog = File.Exists(CommonFunctions.ApplicationPath() + @"\Config\TraceLog.txt");
            StringBuilder NewPlayers = new StringBuilder();

            Dictionary<CompiledStatsIdentifier, CompiledStats> Stats = new Dictionary<CompiledStatsIdentifier, CompiledStats>();

            for (int i = 0; i < H.HandCount; i++)
            {
                Hand hand = H[i];

                if (!hand.ExistsInDB)
                {
                    foreach (PlayerHand PH in hand.Players.Player)
                    {
                        CompiledStatsIdentifier CSI = new CompiledStatsIdentifier();
                        CSI.PlayerName = PH.PlayerName;
                        CSI.NumberOfPlayers = hand.NumberOfPlayers;
                        CSI.HandGameType = hand.GameType;
                        // Packs the date as year times 100 plus month, so month 7 of year Y gives
                        // Y*100+7 and the values order by year, then month.
                        CSI.GameDate = hand.StartDate.Year * 100 + hand.StartDate.Month;
                        // Cash hands all get bucket 0; a tourney hand with a zero big blind throws
                        // here and ends the whole call.
                        CSI.BBGroup_ID = CommonFunctions.GetBBGroupID(PH.EffectiveStackSize, hand.BigBlindAmount, hand.IsTourney);

                        if (Stats.ContainsKey(CSI))
                        {
                            Stats[CSI].UpdateStats(PH);
                        }
                        else
                        {
                            CompiledStats PS = new CompiledStats();
                            PS.UpdateStats(PH);
                            Stats.Add(CSI, PS);

                            // Only first-seen keys reach this branch, so the trace lists each
                            // distinct key once.
                            if (TraceLog)
                            {
                                NewPlayers.Append(CSI.PlayerName + "," +
                                            CSI.NumberOfPlayers.ToString() + "," +
                                            CSI.GameDate.ToString() + "," +
                                            CSI.BBGroup_ID.ToString() + "," +
                                            CSI.HandGameType.GameTypeDescription + "," +
                                            CSI.HandGameType.BigBlind.ToString() + "," +
                                            CSI.HandGameType.SmallBlind.ToString() + "," +
                                            CSI.HandGameType.PokerGameType.ToString() + "\r\n");
                            }
                        }
                    }
                }
            }


            if (TraceLog)
            {
                // WriteAllText overwrites, so the file holds only this call's new keys; a missing
                // Importing\Logs folder makes it throw.
                File.WriteAllText(CommonFunctions.ApplicationPath() + @"\Importing\Logs\ImportTrace.dat", "\r\n" + NewPlayers.ToString() + "\r\n");
            }

            return Stats;
        }



    }
}
