/*
 * Entry point that turns on visual styles and runs the wizard form until it closes.
 */
using System;
using System.Windows.Forms;
using LeakBuster2.Core;

namespace LeakBuster2._5
{
	internal static class Program
	{
		[STAThread]
		internal static void Main()
		{
			Application.EnableVisualStyles();
			Application.Run(new WizardForm());
		}
	}
}
