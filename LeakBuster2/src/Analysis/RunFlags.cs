/*
 * Holds one static Flag for the whole process, false until some code sets it.
 */
namespace LeakBuster2.Analysis
{
	internal class RunFlags
	{
		public static bool Flag;
	}
}
