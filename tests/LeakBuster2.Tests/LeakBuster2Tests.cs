/*
 * UI tests that start the real program on its own STA thread, find its wizard window, close it in
 * several ways and check that Main returns. One more test drives the progress form's worker
 * directly.
 */
using System;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using LeakBuster2.Analysis;
using LeakBuster2.Core;
using Xunit;

namespace LeakBuster2.Tests
{
	public class LeakBuster2Tests
	{
		/// <summary>Runs Program.Main on its own thread and gives its wizard once it shows.</summary>
		private static WizardForm Start(out Thread start)
		{
			// WinForms needs an STA thread, and Main blocks in its message loop until the
			// application closes.
			start = new Thread(() => LeakBuster2._5.Program.Main());
			start.SetApartmentState(ApartmentState.STA);
			start.Start();
			WizardForm wizard = null;
			// The loop polls for up to 200 × 50 ms, about ten seconds, for a visible wizard.
			for (int i = 0; i < 200 && wizard == null; i++)
			{
				Thread.Sleep(50);
				wizard = Application.OpenForms.OfType<WizardForm>().FirstOrDefault(f => f.Visible);
			}
			Assert.NotNull(wizard);
			return wizard;
		}

		[Fact]
		public void StartOpensTheWizardAsMainWindow()
		{
			Thread start;
			WizardForm wizard = Start(out start);
			Assert.Equal("LeakBuster2", wizard.Text);
			// The form belongs to the other thread, so the close has to go through Invoke. The
			// Join confirms that Main returned within ten seconds.
			wizard.Invoke(new Action(wizard.CloseApplication));
			Assert.True(start.Join(10000));
		}

		[Fact]
		public void CloseLeakBusterClosesTheWizard()
		{
			Thread start;
			WizardForm wizard = Start(out start);
			// A fresh Mainf instance is enough for CloseLeakBuster to end the running wizard.
			wizard.Invoke(new Action(new Mainf().CloseLeakBuster));
			Assert.True(start.Join(10000));
		}

		[Fact]
		public void StartWorkerResetsProgressAndRunsTheWorker()
		{
			using (var form = new ProgressForm())
			using (var ran = new ManualResetEventSlim())
			{
				form.worker.DoWork += (s, e) => ran.Set();
				form.progressBar.Value = 50;
				form.StartWorker();
				// StartWorker resets the bar to 0 before the worker runs, and ran then confirms
				// that DoWork was reached.
				Assert.Equal(0, form.progressBar.Value);
				Assert.True(ran.Wait(10000));
			}
		}
	}
}
