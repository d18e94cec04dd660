/*
 * Holds one static LogIsOn switch for the whole process, false until set.
 */
namespace LeakBuster2.Core
{
	public class Logger
	{
		public static bool LogIsOn;
	}
}
