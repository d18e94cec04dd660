// Stand-in for RennoRio.Business.HandProcessor: reads hands (DatabaseHandStreamer) on one thread, turns each into a Hand
// (Tables.MineTable) and raises handReady for it on threadCount worker threads. It asks for persisting every 100 hands
// and when a run ends; a main note process then waits for new hands (Unpause looks again). A run started again after a
// stop goes on from the last hand processed.
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading;
using RennoRio.Business.Database;
using RennoRio.Business.Tables;

namespace RennoRio.Business
{
    public class HandReadyEventArgs : EventArgs
    {
        public HandReadyEventArgs(Hand hand)
        {
            Hand = hand;
        }

        public Hand Hand { get; private set; }
    }

    /// <summary>An error met with a hand (or a job): the exception and the hand's text (or a message).</summary>
    public class ErrorEventArgs : EventArgs
    {
        public ErrorEventArgs(Exception error, string hand)
        {
            Error = error;
            Hand = hand;
        }

        public Exception Error { get; private set; }
        public string Hand { get; private set; }
    }

    public class HandProcessor
    {
        private const int PersistEvery = 100;
        private readonly int threadCount;
        private readonly bool isTurboMode;
        private readonly bool isResume;
        private readonly bool isMainNoteProcess;
        private readonly DirectoryInfo directory;
        private readonly HandFilter filter;
        private readonly List<Thread> threads = new List<Thread>();
        private readonly object handOut = new object();
        private volatile bool isPaused;
        private int workersLeft;
        private long processedThisRun;
        private DateTime runStarted;

        protected DatabaseHandStreamer streamer;
        protected volatile bool isStopped;
        protected bool isLogging;

        public event EventHandler<HandReadyEventArgs> handReady;
        public event EventHandler<ErrorEventArgs> errorFound;
        /// <summary>Time to write what the hands so far gave.</summary>
        public event EventHandler<EventArgs> requestPersist;
        /// <summary>Raised by a resuming run before it starts, for the handler to set where the last run stopped (Current*).</summary>
        public event EventHandler<EventArgs> requestLastHands;

        /// <summary>Hands of the hand-history files of a folder.</summary>
        public HandProcessor(List<AbstractPostgre> databases, DirectoryInfo directory, int threadCount, bool isLogging)
        {
            Databases = databases;
            this.directory = directory;
            this.threadCount = Math.Max(threadCount, 1);
            this.isLogging = isLogging;
        }

        /// <summary>Hands of the databases, through the note filters (see DatabaseHandStreamer).</summary>
        public HandProcessor(int threadCount, bool isTurboMode, List<AbstractPostgre> databases, bool isResume, bool isLogging, bool isUseFilters,
                             bool isTournamentHands, bool isCashHands, bool isProcessHoldem, bool isProcessOmaha, List<Sites> allowedSites,
                             List<double> allowedStakes, DateTime minimumDate, DateTime maximumDate, bool isMainNoteProcess)
        {
            Databases = databases;
            this.threadCount = Math.Max(threadCount, 1);
            this.isTurboMode = isTurboMode;
            this.isResume = isResume;
            this.isLogging = isLogging;
            this.isMainNoteProcess = isMainNoteProcess;
            filter = new HandFilter
            {
                IsUseFilters = isUseFilters, IsTournamentHands = isTournamentHands, IsCashHands = isCashHands, IsProcessHoldem = isProcessHoldem,
                IsProcessOmaha = isProcessOmaha, AllowedSites = allowedSites, AllowedStakes = allowedStakes, MinimumDate = minimumDate, MaximumDate = maximumDate
            };
        }

        public List<AbstractPostgre> Databases { get; private set; }

        /// <summary>The database the hands come from (the first one for hands from files).</summary>
        public AbstractPostgre CurrentDatabase
        {
            get { return directory == null && streamer != null ? streamer.CurrentDatabase : Databases.FirstOrDefault(); }
        }

        // Where to start (the last hands already done), read when the run starts.
        public int CurrentHoldemCash { get; set; }
        public int CurrentHoldemTournament { get; set; }
        public int CurrentOmahaCash { get; set; }
        public int CurrentOmahaTournament { get; set; }

        public bool IsRunning
        {
            get { return !isPaused && threads.Any(t => t.IsAlive); }
        }

        public int PercentComplete
        {
            get
            {
                if (streamer == null)
                    return 0;
                if (streamer.TotalHands == 0)
                    return streamer.State == StreamStates.Finished ? 100 : 0;
                return (int)Math.Min(100, streamer.TotalProcessed * 100 / streamer.TotalHands);
            }
        }

        /// <summary>The hands gone through so far.</summary>
        public long TotalHandsProcessed
        {
            get { return streamer == null ? 0 : streamer.TotalProcessed; }
        }

        public double HandsPerSecond
        {
            get
            {
                double seconds = (DateTime.Now - runStarted).TotalSeconds;
                return seconds > 0 ? processedThisRun / seconds : 0;
            }
        }

        /// <summary>Starts (or, after Stop, goes on with) the run on its own threads.</summary>
        public void Start()
        {
            if (threads.Any(t => t.IsAlive))
            {
                isPaused = false;
                return;
            }
            isStopped = false;
            isPaused = false;
            if (streamer == null)
            {
                if (isResume && requestLastHands != null)
                    requestLastHands(this, EventArgs.Empty);
                streamer = directory != null
                    ? new DatabaseHandStreamer(directory, Databases)
                    : new DatabaseHandStreamer(Databases, isResume, isLogging, filter.IsUseFilters, filter.IsTournamentHands, filter.IsCashHands,
                                               filter.IsProcessHoldem, filter.IsProcessOmaha, filter.AllowedSites, filter.AllowedStakes,
                                               filter.MinimumDate, filter.MaximumDate, isMainNoteProcess);
                streamer.BatchSize = isTurboMode ? 1000 : 100;
                if (isResume && directory == null)
                {
                    streamer.CurrentHoldemCash = Math.Max(streamer.CurrentHoldemCash, CurrentHoldemCash);
                    streamer.CurrentHoldemTournament = Math.Max(streamer.CurrentHoldemTournament, CurrentHoldemTournament);
                    streamer.CurrentOmahaCash = Math.Max(streamer.CurrentOmahaCash, CurrentOmahaCash);
                    streamer.CurrentOmahaTournament = Math.Max(streamer.CurrentOmahaTournament, CurrentOmahaTournament);
                    streamer.Restart();
                }
            }
            else if (directory == null)
            {
                streamer.Restart();
            }
            runStarted = DateTime.Now;
            processedThisRun = 0;
            var queue = new BlockingCollection<KeyValuePair<DataHand, Hand>>(threadCount * 2);
            threads.Clear();
            threads.Add(new Thread(() => Read(queue)) { IsBackground = true, Name = "hand reader" });
            workersLeft = threadCount;
            for (int i = 0; i < threadCount; i++)
                threads.Add(new Thread(() => Work(queue)) { IsBackground = true, Name = "hand worker " + i });
            foreach (Thread thread in threads)
                thread.Start();
        }

        /// <summary>Ends the run after the hands being handled now.</summary>
        public virtual void Stop()
        {
            isStopped = true;
        }

        public void Pause()
        {
            isPaused = true;
        }

        /// <summary>Goes on after Pause; a main note process that went through every hand looks for new ones.</summary>
        public void Unpause()
        {
            isPaused = false;
        }

        /// <summary>Stops and waits for the threads to end.</summary>
        public void Terminate()
        {
            Stop();
            foreach (Thread thread in threads)
                thread.Join(TimeSpan.FromSeconds(30));
        }

        protected void FireError(Exception ex, string hand)
        {
            if (errorFound != null)
                errorFound(this, new ErrorEventArgs(ex, hand));
        }

        private void Read(BlockingCollection<KeyValuePair<DataHand, Hand>> queue)
        {
            try
            {
                while (!isStopped && !GlobalController.IsApplicationClosing)
                {
                    if (isPaused)
                    {
                        Thread.Sleep(100);
                        continue;
                    }
                    DataHand data = streamer.GetNextHand();
                    if (data == null)
                    {
                        if (!isMainNoteProcess || directory != null)
                            break;
                        // Every hand is done: persist, then wait to be told to look for new ones.
                        while (workersLeft > 0 && queue.Count > 0 && !isStopped)
                            Thread.Sleep(50);
                        requestPersist?.Invoke(this, EventArgs.Empty);
                        isPaused = true;
                        while (isPaused && !isStopped && !GlobalController.IsApplicationClosing)
                            Thread.Sleep(100);
                        streamer.Restart();
                        continue;
                    }
                    Hand hand;
                    try
                    {
                        hand = MineTable.ReadHand(data.Text);
                        hand.ID = data.ID;
                        hand.Database = data.ID == 0 ? null : Databases[data.DatabaseIndex];
                    }
                    catch (Exception ex)
                    {
                        Logger.WriteError("error reading hand: " + ex.Message);
                        FireError(ex, data.Text);
                        streamer.MarkProcessed(data);
                        lock (streamer)
                        {
                            streamer.TotalProcessed++;
                        }
                        continue;
                    }
                    queue.Add(new KeyValuePair<DataHand, Hand>(data, hand));
                }
            }
            finally
            {
                queue.CompleteAdding();
            }
        }

        private void Work(BlockingCollection<KeyValuePair<DataHand, Hand>> queue)
        {
            try
            {
                KeyValuePair<DataHand, Hand> item;
                while (true)
                {
                    // Hands are handed out in order, none after a stop (nor marked processed). The run's first hand is
                    // handled alone, so that a stop it brings (without a licence) comes before any other is handed out.
                    lock (handOut)
                    {
                        if (!queue.TryTake(out item, Timeout.Infinite))
                            break;
                        if (isStopped || GlobalController.IsApplicationClosing)
                            continue;
                        if (processedThisRun == 0)
                        {
                            Handle(item);
                            continue;
                        }
                    }
                    Handle(item);
                }
            }
            finally
            {
                if (Interlocked.Decrement(ref workersLeft) == 0)
                    requestPersist?.Invoke(this, EventArgs.Empty);
            }
        }

        private void Handle(KeyValuePair<DataHand, Hand> item)
        {
            try
            {
                handReady?.Invoke(this, new HandReadyEventArgs(item.Value));
            }
            catch (Exception ex)
            {
                FireError(ex, item.Value.Text);
            }
            streamer.MarkProcessed(item.Key);
            lock (streamer)
            {
                streamer.TotalProcessed++;
                processedThisRun++;
                if (processedThisRun % PersistEvery == 0)
                    requestPersist?.Invoke(this, EventArgs.Empty);
            }
        }
    }
}
