/*
 * End-to-end tests of each library job, each run inside its own CaddyHost. One checks startup
 * defaults. Others take notes from imported hands, export, archive and remove notes, sync them
 * with client note files, colour-code players, and serve popup notes from the cache. Jobs built on
 * BackgroundWorker run through Run, and the rest are polled with CaddyHost.WaitUntil.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Threading;
using NoteCaddy.Business.ColorCoding;
using NoteCaddy.Business.Synchronization;
using RennoRio.Business;
using Xunit;

namespace NoteCaddy.Business.Tests
{
    /// <summary>One test for each job of the library, driven as the host drives it.</summary>
    public class JobTests
    {
        [Fact]
        public void ModelStartsWithDefaultsInAFreshOutputFolder()
        {
            // With no tracker name there is no database or saved settings, so the model falls back
            // to its defaults.
            using (var host = new CaddyHost())
            {
                host.AddDefinitions(CaddyHost.OpensLate());
                CaddyModel model = host.Start();

                Assert.True(File.Exists(Path.Combine(host.OutputPath, "CaddySettings.xml")));
                Assert.Equal("localhost", model.Settings.ServerName);
                Assert.Equal("opens late", model.ActiveNoteDefinitions.Single().Name);
                Assert.Equal("Small Blind", model.WordMappings.Words["SmallBlind"]);
                Assert.True(File.Exists(Path.Combine(host.OutputPath, "defaultmappings.xml")));
                Assert.Equal(new[] { "Maniac", "Fish", "Loose Aggressive", "Tight Aggressive", "Rock" }, model.ActiveColorDefinitions.Select(c => c.Description));
                Assert.True(File.Exists(Path.Combine(host.OutputPath, "ColorDefinitions.xml")));
                Assert.NotNull(model.Databases);
                Assert.NotNull(model.PlayerNotes);
            }
        }

        [Fact]
        public void ModelStartsAndTakesNotesOnATrackerDatabaseWithoutThePlugInsTables()
        {
            using (var host = new CaddyHost("HEM"))
            {
                host.ImportHands();
                // The plug-in's own tables are dropped. StoredNotes still reading caddy_notes
                // afterwards shows that startup recreated them.
                host.Sql("DROP TABLE caddy_notes, caddy_lasthands, caddy_scatter");
                host.AddDefinitions(CaddyHost.OpensLate());
                CaddyModel model = host.Start();

                model.StartMainNoteTaking(false);
                // The taker is only checked once it exists, has handled one hand and has stopped.
                CaddyHost.WaitUntil(() => model.NoteTaker != null && model.NoteTaker.ProcessedCount == 1 && !model.NoteTaker.IsRunning);

                Assert.NotNull(model.PlayerNotes);
                Assert.Equal(new[] { "Dave: PF: opens from Cutoff (1/1)" }, host.StoredNotes());
            }
        }

        [Theory]
        [InlineData(4)]
        [InlineData(1)]
        public void NoteTakingOverHandHistoriesStopsAfterTheFirstHandWithoutALicence(int threads)
        {
            using (var host = new CaddyHost("HEM"))
            {
                host.ImportHands();
                host.AddDefinitions(CaddyHost.OpensLate(), CaddyHost.ContinuationBets());
                CaddyModel model = host.Start();
                // The result is expected to be the same with four threads and with one.
                model.Settings.ThreadCount = threads;
                NoteTaker taker = model.GetTaskNoteTaker(model.ActiveNoteDefinitions.ToList(), CaddyHost.Hands);
                bool isRefused = false;
                taker.noPermissions += (s, e) => isRefused = true;

                taker.Start();
                CaddyHost.WaitUntil(() => !taker.IsRunning);

                Assert.True(isRefused);
                // Only one hand is processed before the licence refusal stops the run.
                Assert.Equal(1, taker.ProcessedCount);
                Assert.Equal(new[] { "Dave: F: c-bets the flop (1/1)", "Dave: PF: opens from Cutoff (1/1)" }, host.StoredNotes());
                // The tracker's notes table gets the notes joined with '\n'. The definition with
                // opportunities shown adds "1/1 100%".
                Assert.Equal("PF: opens from Cutoff (1)\nF: c-bets the flop (1/1 100%)", host.Query("SELECT note FROM notes").Rows[0][0]);
            }
        }

        [Fact]
        public void NotesAreExportedArchivedAndRemoved()
        {
            using (var host = new CaddyHost("HEM"))
            {
                ReadDescription opens = CaddyHost.OpensLate();
                host.AddDefinitions(opens, CaddyHost.ContinuationBets());
                CaddyModel model = host.Start();
                // The model's own loaded copy is used, because NoteRemover and TotalInstances act
                // on that instance.
                opens = model.AllNoteDefinitions.First(d => d.Name == "opens late");
                host.AddNote("Alice", Sites.PokerStars, opens, 2, 2);
                host.AddNote("Alice", Sites.PokerStars, model.AllNoteDefinitions.First(d => d.Name == "c-bets"), 1, 3);
                // The exporter writes NOTES_EXPORT.txt to the current directory, which the
                // assertion reads from OutputPath.
                Environment.CurrentDirectory = host.OutputPath;

                Run(new NoteExporter(model.Databases, false));
                // Archives go to a safepoints folder beside the running executable. The files
                // already there are noted so that only new ones are counted.
                string folder = Path.Combine(Path.GetDirectoryName(Process.GetCurrentProcess().MainModule.FileName), "safepoints");
                string[] before = Directory.Exists(folder) ? Directory.GetFiles(folder) : new string[0];
                Run(new NoteArchiver(model.Databases));
                // The two archive runs are a second apart, and the test expects each of them to
                // produce its own file.
                Thread.Sleep(1000);
                Run(new NoteArchiver(model.Databases));
                string[] archives = Directory.GetFiles(folder).Except(before).ToArray();
                string archived = File.ReadAllText(archives[0]);
                foreach (string archive in archives)
                    File.Delete(archive);
                // The folder is removed only when this test left it empty.
                if (!Directory.EnumerateFileSystemEntries(folder).Any())
                    Directory.Delete(folder);
                opens.TotalInstances = 2;
                Run(new NoteRemover(model, model.Databases, opens, false, false, false));

                // The export's second block holds Alice's notes. $pfposition stays as written
                // because AddNote stores the definition's raw Output.
                Assert.Equal("Alice:\t\t\t\t\tPF: opens from $pfposition (2)\r\nAlice:\t\t\t\t\tF: c-bets the flop (1/3)\r\n",
                             File.ReadAllText(Path.Combine(host.OutputPath, "NOTES_EXPORT.txt")).Split(new[] { "\r\n\r\n" }, StringSplitOptions.None)[1]);
                Assert.Equal(2, archives.Length);
                Assert.Contains("<Text>PF: opens from $pfposition (2)\nF: c-bets the flop (1/3)</Text>", archived);
                Assert.Equal(new[] { "Alice: F: c-bets the flop (1/3)" }, host.StoredNotes());
                Assert.Equal("F: c-bets the flop (1/3)", host.Query("SELECT note FROM notes").Rows[0][0]);
                // Removing the definition's notes resets its count from 2 to 0.
                Assert.Equal(0, opens.TotalInstances);
            }
        }

        [Theory]
        [InlineData(Sites.PokerStars)]
        [InlineData(Sites.FullTilt)]
        [InlineData(Sites.PartyPoker)]
        [InlineData(Sites.OnGame)]
        public void NotesAreSynchronizedWithTheClientsNoteFile(Sites site)
        {
            using (var host = new CaddyHost("HEM"))
            {
                ReadDescription opens = CaddyHost.OpensLate();
                host.AddDefinitions(opens);
                CaddyModel model = host.Start();
                host.AddNote("Alice", site, model.AllNoteDefinitions.Single(), 2, 2);
                host.AddPlayer("Bob", site);
                string file = Path.Combine(host.OutputPath, "notes.txt");
                // Alice has a stored caddy note, Bob exists only as a player, and Zed is not in
                // the database at all.
                ClientFile.Write(site, file, new Dictionary<string, string> { { "Alice", "M: calls too much" }, { "Bob", "M: tilts" }, { "Zed", "M: unknown" } });
                bool isFinished = false;

                NoteSynchronizer synchronizer = ClientFile.Synchronizer(site, model, file);
                synchronizer.playersFound += (s, e) => { };
                synchronizer.playerProcessed += (s, e) => { };
                // Rethrowing in processError makes any synchronizer error fail the test.
                synchronizer.processError += (s, e) => { throw e.Error; };
                synchronizer.processingFinished += (s, e) => isFinished = true;
                synchronizer.SynchronizeNotes();

                Dictionary<string, string> notes = ClientFile.Read(site, file);
                Assert.True(isFinished);
                // Zed is dropped from the file. Alice keeps her manual note and gains the caddy
                // note after it.
                Assert.Equal(new[] { "Alice", "Bob" }, notes.Keys.OrderBy(k => k));
                Assert.Equal(new[] { "M: calls too much", "PF: opens from $pfposition (2)" }, ClientFile.Lines(notes["Alice"]));
                Assert.Equal(new[] { "M: tilts" }, ClientFile.Lines(notes["Bob"]));
                // Manual client notes are stored with their prefix and 0/0 counts.
                Assert.Equal(new[] { "Alice: M: calls too much (0/0)", "Alice: PF: opens from $pfposition (2/2)", "Bob: M: tilts (0/0)" }, host.StoredNotes());
                if (site == Sites.PartyPoker)
                    Assert.Single(Directory.GetFiles(Path.Combine(host.OutputPath, "note_backups"), "bak*.txt"));
            }
        }

        [Fact]
        public void OnGameNotesSurviveTwoSynchronizationsUnchanged()
        {
            using (var host = new CaddyHost("HEM"))
            {
                host.AddDefinitions(CaddyHost.OpensLate());
                CaddyModel model = host.Start();
                host.AddNote("Alice", Sites.OnGame, model.AllNoteDefinitions.Single(), 2, 2);
                string file = Path.Combine(host.OutputPath, "notes.txt");
                ClientFile.Write(Sites.OnGame, file, new Dictionary<string, string> { { "Alice", "M: calls too much" } });
                var files = new List<string>();

                for (int i = 0; i < 2; i++)
                {
                    NoteSynchronizer synchronizer = ClientFile.Synchronizer(Sites.OnGame, model, file);
                    synchronizer.playersFound += (s, e) => { };
                    synchronizer.playerProcessed += (s, e) => { };
                    synchronizer.processError += (s, e) => { throw e.Error; };
                    synchronizer.processingFinished += (s, e) => { };
                    synchronizer.SynchronizeNotes();
                    files.Add(File.ReadAllText(file));
                }

                // The second sync must leave the file exactly as the first one wrote it.
                Assert.Equal(files[0], files[1]);
                Assert.Equal(new[] { "M: calls too much", "PF: opens from $pfposition (2)" }, ClientFile.Lines(ClientFile.Read(Sites.OnGame, file)["Alice"]));
            }
        }

        [Fact]
        public void ColorCodingRatesEveryPlayerAndColoursNoneWithoutALicence()
        {
            using (var host = new CaddyHost("HEM"))
            {
                host.ImportHands();
                CaddyModel model = host.Start();
                var processed = new List<ColorCodeArgs>();
                bool isComplete = false;
                // The same database appears twice in the list, yet six players are reported, not
                // twelve.
                var coder = new ColorCoder(model.ColorManager.Definitions.OrderByDescending(d => d.Priority).ToList(), new DateTime(2000, 1, 1), DateTime.MaxValue,
                                           model.Databases.Concat(model.Databases).ToList(), Sites.PokerStars, true, true, "", 0, new List<string>(), new List<string>(), 0, 0, 1, false, false);
                // The lock is there because playerProcessed is raised from worker threads.
                coder.playerProcessed += (s, e) => { lock (processed) processed.Add(e); };
                coder.processComplete += (s, e) => isComplete = true;

                coder.StartProcessing();
                CaddyHost.WaitUntil(() => isComplete);

                Assert.Equal(new[] { "Alice", "Bob", "Carol", "Dave", "Erin", "Hero" }, processed.Select(p => p.PlayerName).OrderBy(n => n));
                // Without a licence every player is rated but given no colour.
                Assert.All(processed, p => Assert.Null(p.ColorCode));
                Assert.Equal(6, coder.CurrentDatabasePlayers);
            }
        }

        [Theory]
        [InlineData(6)]
        [InlineData(2)]
        public void PopupNotesOfAPlayerComeFromTheCacheKeepingOnlyFreeDefinitionsWithoutALicence(int players)
        {
            using (var host = new CaddyHost("HM2"))
            {
                ReadDescription free = CaddyHost.OpensLate();
                free.ID = new Guid(CaddyHost.FreeDefinition);
                ReadDescription paid = CaddyHost.ContinuationBets();
                host.AddDefinitions(free, paid);
                CaddyModel model = host.Start();
                host.AddNote("Alice", Sites.PokerStars, free, 3, 3);
                host.AddNote("Alice", Sites.PokerStars, paid, 1, 2);
                int alice = host.AddPlayer("Alice", Sites.PokerStars);
                bool isLoaded = false;
                // isLoaded turns true only when the loaded notes are Alice's.
                model.PlayerNotes.playerNotesLoaded += (s, e) => isLoaded = e.PlayerID == alice;

                List<NoteDetails> first = model.PlayerNotes.GetCaddyNotes(host.DatabaseName, alice, "Holdem NL", players, "", false, false, false, false, 0, 9999);
                CaddyHost.WaitUntil(() => isLoaded);
                List<NoteDetails> notes = model.PlayerNotes.GetCaddyNotes(host.DatabaseName, alice, "Holdem NL", players, "", false, false, false, false, 0, 9999);

                // The first call finds the cache empty and starts loading it. The second call,
                // made after the load event, gets the cached notes.
                Assert.Empty(first);
                // Only the free definition's note is kept, for both six-handed and heads-up
                // requests.
                Assert.Equal(new[] { "PF: opens from $pfposition (3)" }, notes.Select(n => n.ToString()));
            }
        }

        private static void Run(BackgroundWorker worker)
        {
            object result = null;
            // Error, then Result, then "done" always gives a non-null value, so completion ends
            // the wait even when the worker failed. The error itself is not rethrown.
            worker.RunWorkerCompleted += (s, e) => result = e.Error ?? e.Result ?? "done";
            worker.RunWorkerAsync();
            CaddyHost.WaitUntil(() => result != null);
        }
    }
}
