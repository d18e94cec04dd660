/*
 * Declares an empty internal class with no fields or methods.
 */
using System.Net.Mail;
using System.Windows.Forms;
using DevComponents.DotNetBar;
using LeakBuster2.Analysis;
using LeakBuster2._5.Properties;
using Npgsql;

namespace LeakBuster2.Analysis
{
	internal class ResultHolder
	{
	}
}
