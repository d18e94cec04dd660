// Stand-in for RennoRio.Business.DatabaseHandStreamer and DataHand: hands one at a time, in id order, from the tracker
// databases (after where note taking stopped, through the note filters), or from the hand-history files of a folder.
// Where note taking stands (Current*) moves with the hands marked processed, not with the hands handed out.
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using RennoRio.Business.Database;

namespace RennoRio.Business
{
    public class DataHand
    {
        /// <summary>The hand's id in its database; 0 for a hand from a file.</summary>
        public int ID { get; set; }
        public Sites Site { get; set; }
        public GameTypes GameType { get; set; }
        public bool IsTournament { get; set; }
        public DateTime Date { get; set; }
        public string Text { get; set; }
        internal int DatabaseIndex { get; set; }
    }

    internal class HandFilter
    {
        public bool IsUseFilters { get; set; }
        public bool IsTournamentHands { get; set; }
        public bool IsCashHands { get; set; }
        public bool IsProcessHoldem { get; set; }
        public bool IsProcessOmaha { get; set; }
        public List<Sites> AllowedSites { get; set; }
        public List<double> AllowedStakes { get; set; }
        public DateTime MinimumDate { get; set; }
        public DateTime MaximumDate { get; set; }
    }

    public class DatabaseHandStreamer
    {
        private static readonly Regex HandStart = new Regex(@"^(?=PokerStars (?:Hand|Game) #)", RegexOptions.Multiline);
        private readonly List<AbstractPostgre> databases;
        private readonly HandFilter filter;
        private readonly bool isLogging;
        private readonly Queue<DataHand> pending = new Queue<DataHand>();
        private readonly Queue<FileInfo> files;
        // Per database: the last hands processed, and the last hands read.
        private readonly AbstractPostgre.MaxHands[] processed;
        private AbstractPostgre.MaxHands[] read;
        private int databaseIndex;

        /// <summary>Hands of the databases; isResume starts each after the hands where note taking last stopped.</summary>
        public DatabaseHandStreamer(List<AbstractPostgre> databases, bool isResume, bool isLogging, bool isUseFilters, bool isTournamentHands,
                                    bool isCashHands, bool isProcessHoldem, bool isProcessOmaha, List<Sites> allowedSites, List<double> allowedStakes,
                                    DateTime minimumDate, DateTime maximumDate, bool isMainNoteProcess)
        {
            this.databases = databases;
            this.isLogging = isLogging;
            filter = new HandFilter
            {
                IsUseFilters = isUseFilters, IsTournamentHands = isTournamentHands, IsCashHands = isCashHands, IsProcessHoldem = isProcessHoldem,
                IsProcessOmaha = isProcessOmaha, AllowedSites = allowedSites ?? new List<Sites>(), AllowedStakes = allowedStakes ?? new List<double>(),
                MinimumDate = minimumDate, MaximumDate = maximumDate
            };
            BatchSize = 100;
            processed = databases.Select(d => isResume ? d.GetLastHandsProcessed() : new AbstractPostgre.MaxHands()).DefaultIfEmpty(new AbstractPostgre.MaxHands()).ToArray();
            Restart();
        }

        /// <summary>Hands of the hand-history files of a folder (*.txt); notes go to the first database.</summary>
        public DatabaseHandStreamer(DirectoryInfo directory, List<AbstractPostgre> databases)
        {
            this.databases = databases;
            files = new Queue<FileInfo>(directory.GetFiles("*.txt").OrderBy(f => f.Name));
            processed = new[] { new AbstractPostgre.MaxHands() };
            State = StreamStates.GatheringHands;
            TotalHands = files.Sum(f => HandStart.Matches(File.ReadAllText(f.FullName)).Count);
            State = StreamStates.Running;
        }

        public StreamStates State { get; private set; }
        public long TotalHands { get; private set; }
        public long TotalProcessed { get; set; }
        /// <summary>Hands read from a database at a time.</summary>
        public int BatchSize { get; set; }

        /// <summary>The last hand processed, by category, in the current database.</summary>
        public int CurrentHoldemCash
        {
            get { return Processed.HoldemCash; }
            set { Processed.HoldemCash = value; }
        }

        public int CurrentHoldemTournament
        {
            get { return Processed.HoldemTournament; }
            set { Processed.HoldemTournament = value; }
        }

        public int CurrentOmahaCash
        {
            get { return Processed.OmahaCash; }
            set { Processed.OmahaCash = value; }
        }

        public int CurrentOmahaTournament
        {
            get { return Processed.OmahaTournament; }
            set { Processed.OmahaTournament = value; }
        }

        public AbstractPostgre CurrentDatabase
        {
            get { return databases.Count == 0 ? null : databases[Math.Min(databaseIndex, databases.Count - 1)]; }
        }

        private AbstractPostgre.MaxHands Processed
        {
            get { return processed[Math.Min(databaseIndex, processed.Length - 1)]; }
        }

        /// <summary>The next hand, or null when there are no more (State is then Finished).</summary>
        public DataHand GetNextHand()
        {
            if (pending.Count == 0)
            {
                if (files != null)
                    ReadNextFile();
                else
                    ReadNextBatch();
            }
            if (pending.Count == 0)
            {
                State = StreamStates.Finished;
                return null;
            }
            DataHand hand = pending.Dequeue();
            if (files == null)
                Advance(read[hand.DatabaseIndex], hand);
            return hand;
        }

        /// <summary>The hand is done: where note taking stands moves past it.</summary>
        public void MarkProcessed(DataHand hand)
        {
            lock (processed)
            {
                Advance(processed[hand.DatabaseIndex], hand);
            }
        }

        /// <summary>Reads again from the first database, after the hands processed (hands read but not processed, and hands
        /// the tracker added since, come again).</summary>
        public void Restart()
        {
            State = StreamStates.GatheringHands;
            pending.Clear();
            databaseIndex = 0;
            read = processed.Select(p => new AbstractPostgre.MaxHands { HoldemCash = p.HoldemCash, HoldemTournament = p.HoldemTournament, OmahaCash = p.OmahaCash, OmahaTournament = p.OmahaTournament }).ToArray();
            long remaining = 0;
            for (int i = 0; i < databases.Count; i++)
                remaining += Convert.ToInt64(databases[i].GetHands(filter, read[i], 0, true).Rows[0][0]);
            TotalHands = TotalProcessed + remaining;
            if (isLogging)
                Logger.WriteLog("hands to process: " + remaining);
            State = StreamStates.Running;
        }

        private static void Advance(AbstractPostgre.MaxHands markers, DataHand hand)
        {
            if (hand.GameType == GameTypes.Holdem && hand.IsTournament)
                markers.HoldemTournament = Math.Max(markers.HoldemTournament, hand.ID);
            else if (hand.GameType == GameTypes.Holdem)
                markers.HoldemCash = Math.Max(markers.HoldemCash, hand.ID);
            else if (hand.IsTournament)
                markers.OmahaTournament = Math.Max(markers.OmahaTournament, hand.ID);
            else
                markers.OmahaCash = Math.Max(markers.OmahaCash, hand.ID);
        }

        private void ReadNextBatch()
        {
            while (databaseIndex < databases.Count)
            {
                foreach (DataRow row in databases[databaseIndex].GetHands(filter, read[databaseIndex], BatchSize, false).Rows)
                {
                    pending.Enqueue(new DataHand
                    {
                        ID = (int)row["hand_id"], Site = (Sites)(int)row["site_id"], GameType = (GameTypes)(int)row["gametype"],
                        IsTournament = (bool)row["is_tournament"], Date = (DateTime)row["handtimestamp"], Text = (string)row["handhistory"],
                        DatabaseIndex = databaseIndex
                    });
                }
                if (pending.Count > 0 || databaseIndex == databases.Count - 1)
                    return;
                databaseIndex++;
            }
        }

        private void ReadNextFile()
        {
            while (files.Count > 0 && pending.Count == 0)
            {
                FileInfo file = files.Dequeue();
                foreach (string text in HandStart.Split(File.ReadAllText(file.FullName)).Where(t => t.Trim() != ""))
                    pending.Enqueue(new DataHand { Site = Sites.PokerStars, Text = text.Trim() });
            }
        }
    }
}
