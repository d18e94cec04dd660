/*
 * Colour coding job tests that start each job as a BackgroundWorker through TaskWorkerTests.Run
 * and check the message of the NonFatalException it ends with. The constructor and Dispose set and
 * clear GameCoordinator.IsAuthenticationComplete around each test, since xUnit builds a new
 * instance for every test. WhileRunning starts a process under a client's name so a job sees that
 * client as running. The order of the assertions shows the order in which a job checks: note file
 * first, then a running client, then the licence.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.IO;
using System.Linq;
using NoteCaddy.Business;
using NoteCaddy.Business.Synchronization;
using NoteCaddy.Business.Tests;
using NoteCaddy.Contents.ColorCoding;
using RennoRio.Business;
using Xunit;

namespace NoteCaddy.Contents.Tests
{
    /// <summary>
    /// The colour coding jobs of the task processor (PokerStars, Full Tilt, OnGame). The licence stays in force: the host's
    /// answer comes (authentication complete) without a Hold'em or Omaha licence, so the PokerStars and OnGame jobs refuse.
    /// </summary>
    public class ColorCodingTests : IDisposable
    {
        public ColorCodingTests()
        {
            GameCoordinator.IsAuthenticationComplete = true;
        }

        public void Dispose()
        {
            GameCoordinator.IsAuthenticationComplete = false;
        }

        /// <summary>
        /// The job's refusal. A job lists the running processes by name, and a process that ends while it does so stops it
        /// with that error (InvalidOperationException): then the job is asked again.
        /// </summary>
        private static string Refusal(Func<BackgroundWorker> job)
        {
            object result = TaskWorkerTests.Run(job());
            // At most ten retries. An eleventh InvalidOperationException reaches the assertion and
            // fails the test with its text.
            for (int attempt = 0; attempt < 10 && result is InvalidOperationException; attempt++)
                result = TaskWorkerTests.Run(job());
            Assert.True(result is NonFatalException, result.ToString());
            return ((Exception)result).Message;
        }

        /// <summary>Runs a program under the poker client's process name while the action runs.</summary>
        private static void WhileRunning(string processName, string folder, Action action)
        {
            string program = Path.Combine(folder, processName);
            // The sleep program copied under the client's name gives a process with that name, and
            // the argument 60 keeps it alive longer than the action needs.
            File.Copy("/bin/sleep", program);
            Process.Start("chmod", "+x " + program).WaitForExit();
            using (Process client = Process.Start(program, "60"))
            {
                try
                {
                    action();
                }
                finally
                {
                    // Killed in finally so the fake client ends even when the action's assertion
                    // fails. The wait makes sure it is gone before the next job looks at the
                    // process list.
                    client.Kill();
                    client.WaitForExit();
                }
            }
        }

        [Fact]
        public void ColourJobsRefuseWithoutTheNoteFileWhileTheClientRunsOrWithoutALicence()
        {
            using (var host = new CaddyHost())
            {
                CaddyModel model = host.Start();
                model.Settings.StarsNotes = Path.Combine(host.OutputPath, "stars.xml");
                model.Settings.FtpNotes = Path.Combine(host.OutputPath, "tilt.xml");
                model.Settings.OnGameNotes = Path.Combine(host.OutputPath, "ongame.xml");

                // None of the three files exists yet, and each job refuses on the missing file
                // first, although no licence is held either.
                Assert.StartsWith("The file " + model.Settings.StarsNotes + " does not exist", Refusal(() => new CreateStarsColors(model)));
                Assert.StartsWith("The file " + model.Settings.FtpNotes + " does not exist", Refusal(() => new CreateTiltColors(model)));
                Assert.StartsWith("The file " + model.Settings.OnGameNotes + " does not exist", Refusal(() => new CreateOnGameColors(model)));

                // Empty files with each client's root element, so the file check passes.
                File.WriteAllText(model.Settings.StarsNotes, "<notes version=\"1\"></notes>");
                File.WriteAllText(model.Settings.FtpNotes, "<NOTES></NOTES>");
                File.WriteAllText(model.Settings.OnGameNotes, "<Notes></Notes>");
                // Only PokerStars and Full Tilt are checked for a running client here.
                WhileRunning("PokerStars", host.OutputPath, () => Assert.StartsWith("PokerStars is currently running", Refusal(() => new CreateStarsColors(model))));
                WhileRunning("FullTiltPoker", host.OutputPath, () => Assert.StartsWith("Full tilt is currently running", Refusal(() => new CreateTiltColors(model))));

                // With files in place and no client running, the licence is what remains to refuse
                // on. The whole message is compared here; only its start is compared for OnGame.
                Assert.Equal("Your omaha and holdem licenses are expired.  NoteCaddy cannot continue color coding", Refusal(() => new CreateStarsColors(model)));
                Assert.StartsWith("Your omaha and holdem licenses are expired", Refusal(() => new CreateOnGameColors(model)));
            }
        }

        [Fact]
        public void ColourJobRefusesOnceTheHostAnswersWithoutALicence()
        {
            // Clears the flag the constructor set, so this test sees the state before
            // authentication.
            GameCoordinator.IsAuthenticationComplete = false;
            using (var host = new CaddyHost())
            {
                CaddyModel model = host.Start();
                // Denying both permissions directly is enough for the job to refuse, without the
                // authentication flag.
                model.SetHoldemPermission(false);
                model.SetOmahaPermission(false);
                model.Settings.OnGameNotes = Path.Combine(host.OutputPath, "ongame.xml");
                File.WriteAllText(model.Settings.OnGameNotes, "<Notes></Notes>");

                Assert.StartsWith("Your omaha and holdem licenses are expired", Refusal(() => new CreateOnGameColors(model)));
            }
        }

        [Fact]
        public void RemovingFullTiltColoursKeepsAShortUserNoteAndClearsItsColour()
        {
            using (var host = new CaddyHost())
            {
                CaddyModel model = host.Start();
                model.Settings.FtpNotes = Path.Combine(host.OutputPath, "tilt.xml");
                model.Settings.OverwriteUserColors = true;
                // RemoveFullTiltColors takes no model and works on GlobalVariables.Model, which
                // must be set first.
                GlobalVariables.Model = model;
                ClientFile.Write(Sites.FullTilt, model.Settings.FtpNotes, new Dictionary<string, string> { { "Alice", "ok" } });

                Assert.Equal(true, TaskWorkerTests.Run(new RemoveFullTiltColors()));

                FullTiltNotes.NOTE note = FullTiltNotes.LoadFile(model.Settings.FtpNotes).NOTES.Single();
                // Removing the colours keeps Alice's note text "ok" and sets her colour index to
                // "-1".
                Assert.Equal(("Alice", "ok", "-1"), (note.PlayerId, note.Text, note.ColourIx));
            }
        }
    }
}
