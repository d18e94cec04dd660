/*
 * Declares an empty internal class with no fields or methods.
 */
namespace LeakBuster2.Analysis
{
	internal class FlashVideoFuncs
	{
	}
}
