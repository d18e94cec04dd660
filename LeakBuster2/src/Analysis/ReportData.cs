/*
 * Report data holder with forty-one private strings, two private flags and a private amount, plus
 * four public fields: Value1, Value2, Text and Count.
 */
using System.Windows.Forms;
using LeakBuster2.Analysis;
using Npgsql;

namespace LeakBuster2.Analysis
{
	internal class ReportData
	{
		/// <summary>
		/// The private fields can be read or written only by members of ReportData, and with no
		/// constructor or initializers a new instance has every string null, both flags false and
		/// amount at zero.
		/// </summary>
		private string text1;

		private string text2;

		private string text3;

		private bool flag1;

		private string text4;

		private string text5;

		private string text6;

		private string text7;

		private string text8;

		private string text9;

		private string text10;

		private string text11;

		private string text12;

		private string text13;

		private string text14;

		private string text15;

		private string text16;

		private string text17;

		private string text18;

		private string text19;

		private string text20;

		private string text21;

		private string text22;

		private string text23;

		private string text24;

		private string text25;

		private string text26;

		private double amount;

		private string text27;

		private string text28;

		private string text29;

		private string text30;

		private string text31;

		private string text32;

		private string text33;

		private string text34;

		private string text35;

		private string text36;

		private string text37;

		private string text38;

		private string text39;

		private string text40;

		private string text41;

		private bool flag2;

		/// <summary>
		/// Only Value1, Value2, Text and Count can be set from outside the class; like the private
		/// fields, they start at zero, null and zero.
		/// </summary>
		public double Value1;

		public double Value2;

		public string Text;

		public int Count;
	}
}
