/*
 * Business-layer rule tests that each build a CaddyHost inside a using block, give it definition
 * files, settings, hands or notes, start a CaddyModel from it, and then check files, database rows
 * or computed notes against fixed values. The note tests split one shared hand-history file into
 * single hands. They pass a chosen player's hand to a NoteProcessor from GetSeekProcessor, with
 * the same active definition list handed to both calls. Tests given a tracker name ("HEM", "HM2")
 * read their results back through the host's Query and StoredNotes.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using NoteCaddy.Business.Synchronization;
using RennoRio.Business;
using RennoRio.Business.Database;
using RennoRio.Business.Tables;
using Xunit;

namespace NoteCaddy.Business.Tests
{
    /// <summary>The rules the model's start rests on: the password, the settings file, the definition files.</summary>
    public class StartRuleTests
    {
        /// <summary>
        /// A failed start shows up as a model with no settings and no active definitions, not as an
        /// exception, since the test goes on to read the model returned by Start.
        /// </summary>
        [Fact]
        public void WrongPasswordLeavesTheModelUnstarted()
        {
            using (var host = new CaddyHost())
            {
                // A password other than the one Start uses by default is enough to make the
                // model's construction fail.
                CaddyModel model = host.Start("guess");

                Assert.Null(model.Settings);
                Assert.Null(model.ActiveNoteDefinitions);
                // The failure must happen before any settings are saved: no settings file may
                // appear and the error log must hold the constructor error.
                Assert.False(File.Exists(Path.Combine(host.OutputPath, "CaddySettings.xml")));
                Assert.Contains("Error in constructor", File.ReadAllText(Path.Combine(host.OutputPath, "NoteCaddy error_log.txt")));
            }
        }

        /// <summary>
        /// Two load rules: a site list with one unknown name falls back to default settings as a
        /// whole, and groupings missing the manual prefix get it put in front and saved back.
        /// </summary>
        [Fact]
        public void SettingsWithAnUnknownSiteAreReplacedByDefaultsAndGroupingsGetTheManualPrefixFirst()
        {
            using (var host = new CaddyHost())
            {
                string file = Path.Combine(host.OutputPath, "CaddySettings.xml");
                // "Nowhere" is not a site name, so loading this file must drop every setting in
                // it, PokerStars and ThreadCount 3 included.
                new CaddySettings { SiteList = "PokerStars;Nowhere", ThreadCount = 3 }.Save();
                CaddySettings unknownSite = CaddySettings.Load();
                // Read after Load, so the assertion on it shows that loading bad settings leaves
                // the file itself untouched.
                string kept = File.ReadAllText(file);
                // The site is written in lower case here, and the load below still finds it, so
                // the site match ignores case.
                new CaddySettings { SiteList = "pokerstars" }.Save();
                // A freshly saved settings file holds the groupings M;PF;F;T;R, and this cuts them
                // to PF;F, taking out the manual prefix M.
                File.WriteAllText(file, File.ReadAllText(file).Replace("<Groupings>M;PF;F;T;R</Groupings>", "<Groupings>PF;F</Groupings>"));
                CaddySettings noManual = CaddySettings.Load();

                Assert.Equal(1, unknownSite.ThreadCount);
                Assert.Empty(unknownSite.AllowedSites);
                Assert.Contains("<ThreadCount>3</ThreadCount>", kept);
                Assert.Equal(Sites.PokerStars, noManual.AllowedSites.Single());
                // Ordering the prefixes by their rank gives M, PF, F: M is added at rank 0 and the
                // two kept groupings follow in their saved order.
                Assert.Equal(new[] { "M", "PF", "F" }, GlobalController.OrderedPrefixes.OrderBy(p => p.Value).Select(p => p.Key));
                Assert.Contains("<Groupings>M;PF;F</Groupings>", File.ReadAllText(file));
            }
        }

        /// <summary>
        /// Saving a definition under a name another definition already uses must fail without
        /// touching either file.
        /// </summary>
        [Fact]
        public void RenamingADefinitionOntoAnotherOneIsRefusedAndKeepsBothFiles()
        {
            using (var host = new CaddyHost())
            {
                host.AddDefinitions(CaddyHost.OpensLate(), CaddyHost.ContinuationBets());
                CaddyModel model = host.Start();
                ReadDescription opens = model.AllNoteDefinitions.First(d => d.Name == "opens late");
                // Only the loaded object is renamed. SaveDefinition's second argument is the name
                // the definition had before the change.
                opens.Name = "c-bets";

                Assert.Throws<NonFatalException>(() => model.SaveDefinition(opens, "opens late"));
                Assert.True(File.Exists(Path.Combine(host.DefinitionPath, "opens late.xml")));
                // The file for the target name still holds the other definition's output, so
                // nothing was overwritten.
                Assert.Equal("c-bets the flop", ReadDescription.LoadFromFile(Path.Combine(host.DefinitionPath, "c-bets.xml")).Output);
            }
        }
    }

    /// <summary>The rules by which a hand gives notes: hits, missed opportunities, and how notes are filed.</summary>
    public class NoteRuleTests
    {
        /// <summary>
        /// A two-seat hand in which the small blind opens and the big blind folds. It shows how a
        /// heads-up table is filed by game size.
        /// </summary>
        private const string HeadsUp = @"PokerStars Hand #2001: Hold'em No Limit ($0.25/$0.50 USD) - 2011/08/12 21:00:00 ET
Table 'Duel' 2-max Seat #1 is the button
Seat 1: Hero ($50 in chips)
Seat 2: Villain ($50 in chips)
Hero: posts small blind $0.25
Villain: posts big blind $0.50
*** HOLE CARDS ***
Dealt to Hero [As Kd]
Hero: raises $1 to $1.50
Villain: folds
Uncalled bet ($1) returned to Hero
Hero collected $1 from pot
*** SUMMARY ***";

        /// <summary>
        /// The two "opens late" variants differ only in IsShowOpportunities. A player who reaches
        /// the definition's last step and does not take it gets a 0/n note only from the variant
        /// that counts opportunities.
        /// </summary>
        [Fact]
        public void AMissOnTheLastStepIsAnOpportunityOnlyWhereTheDefinitionCountsThem()
        {
            using (var host = new CaddyHost())
            {
                ReadDescription counted = CaddyHost.OpensLate();
                counted.Name = "opens late counted";
                counted.IsShowOpportunities = true;
                host.AddDefinitions(CaddyHost.OpensLate(), counted, CaddyHost.ContinuationBets());
                CaddyModel model = host.Start();

                // Dave acts on every definition in hand 0, so each gives him 1 instance out of 1
                // opportunity.
                Assert.Equal(new[] { "c-bets 1/1", "opens late 1/1", "opens late counted 1/1" }, Notes(model, Hand(0), "Dave"));
                // Erin gets a note only from the counting variant, as 0/1, while the plain "opens
                // late" gives her nothing for the same miss.
                Assert.Equal(new[] { "opens late counted 0/1" }, Notes(model, Hand(0), "Erin"));
                Assert.Empty(Notes(model, Hand(0), "Alice"));
                // In hand 1 Carol misses the continuation bet, and the c-bets definition made by
                // CaddyHost reports that as 0/1.
                Assert.Equal(new[] { "c-bets 0/1" }, Notes(model, Hand(1), "Carol"));
            }
        }

        /// <summary>
        /// A note lands in the stack range and player-count range that contain the hand's values,
        /// and a two-player table is filed as short-handed.
        /// </summary>
        [Fact]
        public void NotesAreFiledByStackAndPlayerRangesAndHeadsUpWithShortHanded()
        {
            using (var host = new CaddyHost())
            {
                ReadDescription byStack = CaddyHost.OpensLate();
                byStack.Name = "by stack";
                // The two stack ranges are 0–50 and 51–200; the assertion below expects Dave's
                // hand to fall in the second.
                byStack.AverageStackPartitionRanges = new List<PartitionRange> { new PartitionRange { Minimum = 0, Maximum = 50 }, new PartitionRange { Minimum = 51, Maximum = 200 } };
                ReadDescription byPlayers = CaddyHost.OpensLate();
                byPlayers.Name = "by players";
                // The player ranges are 2–4 and 5–6, so the hand-0 table falls in the 5–6 range.
                byPlayers.PlayerPartitionRanges = new List<PartitionRange> { new PartitionRange { Minimum = 2, Maximum = 4 }, new PartitionRange { Minimum = 5, Maximum = 6 } };
                ReadDescription opens = new ReadDescription { Name = "opens", Category = "PF", Output = "opens", IsActive = true, Preflopactions = { PreflopActions.OpenRaise } };
                host.AddDefinitions(byStack, byPlayers, opens);
                CaddyModel model = host.Start();
                // The processor is built once from the active definitions and reused for the
                // heads-up hand below.
                NoteProcessor processor = model.GetSeekProcessor(model.ActiveNoteDefinitions.ToList());
                Hand hand = Hand(0);

                List<NoteDetails> notes = processor.GetPlayerNotes(hand.PlayersByName["Dave"].CurrentHand, model.ActiveNoteDefinitions.ToList(), new List<ColorDefinition>(), model.Databases, false);
                NoteDetails stack = notes.Single(n => n.Definition.Name == "by stack");
                NoteDetails players = notes.Single(n => n.Definition.Name == "by players");
                Hand headsUp = MineTable.ReadHand(HeadsUp);
                // Single holds only because no definition but the plain "opens" gives the heads-up
                // button a note.
                NoteDetails duel = processor.GetPlayerNotes(headsUp.PlayersByName["Hero"].CurrentHand, model.ActiveNoteDefinitions.ToList(), new List<ColorDefinition>(), model.Databases, false).Single();

                Assert.Equal(new[] { 51, 200 }, new[] { stack.MinimumAverageStackRange, stack.MaximumAverageStackRange });
                // A definition with player ranges marks its note with GameSizes.PlayerPartition
                // instead of a fixed table size.
                Assert.Equal(GameSizes.PlayerPartition, players.GameSize);
                Assert.Equal(new[] { 5, 6 }, new[] { players.MinimumPlayerRange, players.MaximumPlayerRange });
                Assert.Equal(GameSizes.ShortHanded, duel.GameSize);
            }
        }

        /// <summary>
        /// Main note taking stores in caddy_lasthands where it stopped, and a second start goes on
        /// from there instead of reading the first hand again.
        /// </summary>
        [Fact]
        public void MainNoteTakingGoesOnAfterTheLastHandWritten()
        {
            using (var host = new CaddyHost("HEM"))
            {
                host.ImportHands();
                host.AddDefinitions(CaddyHost.OpensLate(), CaddyHost.ContinuationBets());
                CaddyModel model = host.Start();

                model.StartMainNoteTaking(false);
                // The wait ends after one hand is processed and the taker has stopped; the marker
                // is read only then.
                CaddyHost.WaitUntil(() => model.NoteTaker != null && model.NoteTaker.ProcessedCount == 1 && !model.NoteTaker.IsRunning);
                object firstStop = host.Query("SELECT holdem_cash FROM caddy_lasthands").Rows[0][0];
                model.StopAllNoteTaking(false);
                // The taker is cleared only once stopping has finished, so the second start cannot
                // run alongside the first.
                CaddyHost.WaitUntil(() => model.NoteTaker == null);
                model.StartMainNoteTaking(false);
                CaddyHost.WaitUntil(() => model.NoteTaker != null && model.NoteTaker.ProcessedCount == 1 && !model.NoteTaker.IsRunning);

                Assert.Equal(1, firstStop);
                // After the second run the marker has moved from 1 to 2.
                Assert.Equal(2, host.Query("SELECT holdem_cash FROM caddy_lasthands").Rows[0][0]);
                // Dave's counts stay at 1/1, so no hand was read twice. The position in his note
                // is filled in ("Cutoff") because it came from a real hand.
                Assert.Equal(new[] { "Carol: F: c-bets the flop (0/1)", "Dave: F: c-bets the flop (1/1)", "Dave: PF: opens from Cutoff (1/1)" }, host.StoredNotes());
            }
        }

        /// <summary>
        /// A bystander definition stores the result of the player it describes, and the wizard
        /// definition raises a request event while the hands are read.
        /// </summary>
        [Fact]
        public void BystandersStoreTheirOwnResultOnceAndTheWizardIsAskedOncePerHand()
        {
            using (var host = new CaddyHost("HEM"))
            {
                host.ImportHands();
                ReadDescription bystander = CaddyHost.OpensLate();
                bystander.Name = "bystander";
                bystander.IsBystanderNote = true;
                ReadDescription wizard = CaddyHost.OpensLate();
                wizard.Name = "wizard";
                wizard.IsSNGWizard = true;
                host.AddDefinitions(bystander, wizard);
                CaddyModel model = host.Start();
                // A task note taker reads the given hand folder with the given definitions, apart
                // from main note taking.
                NoteTaker taker = model.GetTaskNoteTaker(model.ActiveNoteDefinitions.ToList(), CaddyHost.Hands);
                int wizardRequests = 0;
                // The handler is attached before Start so no request raised while running is
                // missed.
                taker.requestWizard += (s, e) => wizardRequests++;

                taker.Start();
                CaddyHost.WaitUntil(() => !taker.IsRunning);

                Assert.Equal(1, wizardRequests);
                // Alice called Dave's open from the big blind and lost $1.50, 3 big blinds.
                Assert.Equal(-3.0, Convert.ToDouble(host.Query("SELECT c.net_bigblinds FROM caddy_notes c JOIN players p USING (player_id) WHERE p.playername = 'Alice'").Rows[0][0]));
            }
        }

        /// <summary>
        /// A note built with UseCaddySpark gives one spark range for a shown hand, even under a
        /// culture whose decimal separator is a comma.
        /// </summary>
        [Fact]
        public void AShownHandGivesItsSparkUnderACommaDecimalLocale()
        {
            using (var host = new CaddyHost())
            {
                ReadDescription opens = new ReadDescription { Name = "opens", Category = "PF", Output = "opens, calls a 3-bet $cardrange", IsActive = true,
                                                              UseCaddySpark = true, Preflopactions = { PreflopActions.OpenRaiseCall } };
                host.AddDefinitions(opens);
                CaddyModel model = host.Start();
                CultureInfo culture = CultureInfo.CurrentCulture;
                // de-DE writes one half as "0,5", so any number formatted or parsed with the
                // current culture along the spark path is exercised with a comma.
                CultureInfo.CurrentCulture = new CultureInfo("de-DE");
                try
                {
                    List<ReadDescription> definitions = model.ActiveNoteDefinitions.ToList();
                    NoteDetails note = model.GetSeekProcessor(definitions).GetPlayerNotes(Hand(1).PlayersByName["Carol"].CurrentHand, definitions, new List<ColorDefinition>(), model.Databases, false).Single();
                    Assert.Single(note.SparkRange);
                }
                finally
                {
                    // Restored in finally so a failed assertion does not leave the German culture
                    // on the thread for later tests.
                    CultureInfo.CurrentCulture = culture;
                }
            }
        }

        /// <summary>
        /// Returns the hand at the given index from the shared six-seat history file.
        /// </summary>
        private static Hand Hand(int index)
        {
            string text = File.ReadAllText(Path.Combine(CaddyHost.Hands, "stars_6max.txt"));
            // The lookahead splits at each newline followed by a hand header and keeps the header
            // with its hand. Index 0 is the first hand and index 1 the second.
            return MineTable.ReadHand(Regex.Split(text, @"\n(?=PokerStars Hand)")[index]);
        }

        /// <summary>
        /// Lists a player's notes as "name instances/opportunities", for example "c-bets 1/1",
        /// sorted so the assertions can compare a fixed order.
        /// </summary>
        private static IEnumerable<string> Notes(CaddyModel model, Hand hand, string player)
        {
            List<ReadDescription> definitions = model.ActiveNoteDefinitions.ToList();
            NoteProcessor processor = model.GetSeekProcessor(definitions);
            return processor.GetPlayerNotes(hand.PlayersByName[player].CurrentHand, definitions, new List<ColorDefinition>(), model.Databases, false)
                            .Select(n => n.Definition.Name + " " + n.Instances + "/" + n.Opportunities).OrderBy(n => n);
        }
    }

    /// <summary>The filters of the notes served to the host's popups.</summary>
    public class PopupRuleTests
    {
        /// <summary>
        /// Popup notes are filtered by game, table size, ring or tournament, and stack range, with
        /// "-1" and 0 as wildcards; the limit applies last.
        /// </summary>
        [Fact]
        public void PopupsShowTheNotesOfTheTablesGameSizeKindAndStacks()
        {
            using (var host = new CaddyHost("HM2"))
            {
                CaddyModel model = host.Start();
                var definitions = new List<ReadDescription>();
                for (int i = 0; i < 4; i++)
                    definitions.Add(new ReadDescription { ID = new Guid(model.FreeDefinitions[i]), Name = "n" + i, Output = "n" + i, Category = "PF", IsActive = true });
                host.AddDefinitions(definitions.ToArray());
                // The model is already started, so the definitions added after Start are loaded in
                // explicitly.
                model.LoadNoteDefinitions();
                host.AddNote("Alice", Sites.PokerStars, definitions[0], 1, 1);
                host.AddNote("Alice", Sites.PokerStars, definitions[1], 1, 1, GameSizes.Multiway);
                host.AddNote("Alice", Sites.PokerStars, definitions[2], 1, 1, GameSizes.ShortHanded, TableTypes.Tournament);
                host.AddNote("Alice", Sites.PokerStars, definitions[3], 1, 1, GameSizes.ShortHanded, TableTypes.Ring, 20, 40);
                int alice = host.AddPlayer("Alice", Sites.PokerStars);
                bool isLoaded = false;
                model.PlayerNotes.playerNotesLoaded += (s, e) => isLoaded = true;
                // The first call only starts loading the player's notes in the background. Its
                // result is thrown away, and the test waits for playerNotesLoaded before asking
                // again.
                model.PlayerNotes.GetCaddyNotes(host.DatabaseName, alice, "Holdem", 6, "", false, false, false, false, 0, 9999);
                CaddyHost.WaitUntil(() => isLoaded);
                Func<string, int, string, int, int, string> popup = (game, players, tourney, stack, limit) => string.Join(",",
                    model.PlayerNotes.GetCaddyNotes(host.DatabaseName, alice, game, players, tourney, false, false, false, false, stack, limit).Select(n => n.Text).OrderBy(t => t));

                // At a stack of 50 only n0 is shown: n3's range of 20 to 40 leaves it out, and n1
                // and n2 differ in table size or kind.
                Assert.Equal("n0", popup("Holdem", 6, "", 50, 9999));
                Assert.Equal("n0,n3", popup("Holdem", 6, "", 30, 9999));
                // Nine players at the table pick out the multiway note n1 alone, so n0, stored
                // with the default size, is a short-handed note.
                Assert.Equal("n1", popup("Holdem", 9, "", 30, 9999));
                // A non-empty tourney value picks out the tournament note n2 and drops the ring
                // notes.
                Assert.Equal("n2", popup("Holdem", 6, "4711", 30, 9999));
                Assert.Equal("n0,n1,n2,n3", popup("-1", 0, "-1", 0, 9999));
                // Every stored note is a Hold'em note, so another game gets none.
                Assert.Equal("", popup("Omaha PL", 6, "", 30, 9999));
                Assert.Single(popup("-1", 0, "-1", 0, 1).Split(','));
                // The limit applies after the filters, so the one note that fits is shown.
                Assert.Equal("n1", popup("Holdem", 9, "", 30, 1));
                Assert.Equal("n2", popup("Holdem", 6, "4711", 30, 1));
            }
        }
    }

    /// <summary>The rules of synchronizing with a client's note file: cancelling, and HM2's manual notes.</summary>
    public class SynchronizationRuleTests
    {
        [Fact]
        public void ACancelledSynchronizationLeavesTheFileAsItWas()
        {
            using (var host = new CaddyHost("HEM"))
            {
                host.AddDefinitions(CaddyHost.OpensLate());
                CaddyModel model = host.Start();
                host.AddNote("Alice", Sites.PokerStars, model.AllNoteDefinitions.Single(), 2, 2);
                string file = Path.Combine(host.OutputPath, "notes.xml");
                ClientFile.Write(Sites.PokerStars, file, new Dictionary<string, string> { { "Alice", "M: calls too much" } });
                string before = File.ReadAllText(file);
                bool isFinished = false;

                NoteSynchronizer synchronizer = ClientFile.Synchronizer(Sites.PokerStars, model, file);
                synchronizer.processingFinished += (s, e) => isFinished = true;
                synchronizer.IsCancelled = true;
                synchronizer.SynchronizeNotes();

                Assert.False(isFinished);
                Assert.Equal(before, File.ReadAllText(file));
                Assert.Equal(new[] { "Alice: PF: opens from $pfposition (2/2)" }, host.StoredNotes());
            }
        }

        [Fact]
        public void OnHm2TheClientsManualNotesBecomeTheTrackersManualNotes()
        {
            using (var host = new CaddyHost("HM2"))
            {
                host.AddDefinitions(CaddyHost.OpensLate());
                CaddyModel model = host.Start();
                host.AddNote("Alice", Sites.PokerStars, model.AllNoteDefinitions.Single(), 2, 2);
                string file = Path.Combine(host.OutputPath, "notes.xml");
                ClientFile.Write(Sites.PokerStars, file, new Dictionary<string, string> { { "Alice", "M: calls too much" } });

                NoteSynchronizer synchronizer = ClientFile.Synchronizer(Sites.PokerStars, model, file);
                synchronizer.playersFound += (s, e) => { };
                synchronizer.playerProcessed += (s, e) => { };
                synchronizer.processError += (s, e) => { throw e.Error; };
                synchronizer.processingFinished += (s, e) => { };
                synchronizer.SynchronizeNotes();

                Assert.Equal(new[] { "calls too much" }, ((Hm2Postgre)host.Database).GetPlayerManualNotes(host.AddPlayer("Alice", Sites.PokerStars)));
                Assert.Equal(new[] { "Alice: PF: opens from $pfposition (2/2)" }, host.StoredNotes());
                Assert.Contains("PF: opens from $pfposition (2)", ClientFile.Read(Sites.PokerStars, file)["Alice"]);
            }
        }
    }
}
