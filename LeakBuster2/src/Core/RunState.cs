/*
 * Holds one private static int state, shared by all code in the class and starting at zero.
 */
namespace LeakBuster2.Core
{
	internal class RunState
	{
		private static int state;
	}
}
