/*
 * Worker tests for the task processor's jobs. They run a BackgroundWorker through Run and check
 * both what it ends with and what it left in the tracker or the client file. Run waits on the
 * completion event and is shared with the colour coding tests. Synchronizer builds a
 * NoteSynchronizer from the model's settings with the remaining flags fixed. GroupApplier is run
 * twice with different prefix orders and flags to show how regrouping writes a player's notes.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Linq;
using System.Threading;
using NoteCaddy.Business;
using NoteCaddy.Business.Tests;
using NoteCaddy.Contents.MainContents;
using RennoRio.Business;
using Xunit;

namespace NoteCaddy.Contents.Tests
{
    /// <summary>The task processor's workers for synchronizing and regrouping, made as the task processor makes them.</summary>
    public class TaskWorkerTests
    {
        /// <summary>Runs a worker as the task processor does and gives what it ended with (its result, or its error).</summary>
        internal static object Run(BackgroundWorker worker)
        {
            object result = null;
            var done = new ManualResetEventSlim();
            worker.RunWorkerCompleted += (s, e) =>
            {
                // An error takes the place of the result, so callers can tell a refusal from a
                // normal end by its type.
                result = e.Error ?? e.Result;
                done.Set();
            };
            worker.RunWorkerAsync();
            // Sixty seconds at most, so a worker that never completes fails the test instead of
            // hanging it.
            Assert.True(done.Wait(TimeSpan.FromSeconds(60)), "the worker did not finish");
            return result;
        }

        private static NoteSynchronizer Synchronizer(Sites site, CaddyModel model, string file)
        {
            return new NoteSynchronizer(site, model.Databases, file, model.Settings.PT3Compression, model.Settings.IsShowPercentage, model.Settings.UseGroupings,
                                        false, model.Settings.AddSpaceBetweenGroups, true, true, true);
        }

        [Fact]
        public void SynchronizeTaskRefusesWithoutANoteFileOrForASiteWithoutOne()
        {
            using (var host = new CaddyHost("HEM"))
            {
                host.AddDefinitions(CaddyHost.OpensLate());
                CaddyModel model = host.Start();
                host.AddNote("Alice", Sites.PokerStars, model.AllNoteDefinitions.Single(), 2, 2);
                string file = Path.Combine(host.OutputPath, "notes.txt");
                ClientFile.Write(Sites.PokerStars, file, new Dictionary<string, string> { { "Bob", "M: tilts" } });

                // An empty file path and a site with no note file format both end in a
                // NonFatalException.
                Assert.IsType<NonFatalException>(Run(Synchronizer(Sites.PokerStars, model, "")));
                Assert.IsType<NonFatalException>(Run(Synchronizer(Sites.iPoker, model, file)));

                // The file still holds only Bob, so neither refused run wrote Alice's stored note
                // into it.
                Assert.Equal(new[] { "Bob" }, ClientFile.Read(Sites.PokerStars, file).Keys);
            }
        }

        [Fact]
        public void RegroupingWritesTheTrackerNotesInTheGroupingOrder()
        {
            using (var host = new CaddyHost("HEM"))
            {
                host.AddDefinitions(CaddyHost.OpensLate(), CaddyHost.ContinuationBets());
                CaddyModel model = host.Start();
                host.AddNote("Alice", Sites.PokerStars, model.AllNoteDefinitions.Single(d => d.Name == "opens late"), 2, 2);
                host.AddNote("Alice", Sites.PokerStars, model.AllNoteDefinitions.Single(d => d.Name == "c-bets"), 1, 2);

                // Rank 1 for F and rank 2 for PF put the flop note before the preflop note.
                GlobalController.OrderedPrefixes = new Dictionary<string, int> { { "M", 0 }, { "F", 1 }, { "PF", 2 } };
                // With the second flag set, the 1/2 note shows "50%". A note at 2/2 shows just
                // "(2)".
                Assert.Equal(true, Run(new GroupApplier(model.Databases, false, true, false, false)));
                Assert.Equal("F: c-bets the flop (1/2 50%)\nPF: opens from $pfposition (2)", host.Query("SELECT note FROM notes").Rows[0][0]);

                GlobalController.OrderedPrefixes = new Dictionary<string, int> { { "M", 0 }, { "PF", 1 }, { "F", 2 } };
                // With the last flag set instead, groups are split by a blank line and the
                // percentage is gone, giving "(1/2)".
                Assert.Equal(true, Run(new GroupApplier(model.Databases, false, false, false, true)));
                Assert.Equal("PF: opens from $pfposition (2)\n\nF: c-bets the flop (1/2)", host.Query("SELECT note FROM notes").Rows[0][0]);
            }
        }
    }
}
