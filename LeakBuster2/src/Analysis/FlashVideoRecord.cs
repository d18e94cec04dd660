/*
 * Plain data holder with a label, four text values, an enabled flag and a file size, all fields
 * visible across the assembly.
 */
using System.Windows.Forms;
using DevComponents.DotNetBar;
using Npgsql;

namespace LeakBuster2.Analysis
{
	internal class FlashVideoRecord
	{
		internal string Label;

		internal string Text1;

		internal string Text2;

		internal string Text3;

		internal string Text4;

		internal bool IsEnabled;

		/// <summary>
		/// FileSize is a long, so sizes above int's 2,147,483,647 bytes, such as a 3 GB file, still
		/// fit.
		/// </summary>
		internal long FileSize;
	}
}
