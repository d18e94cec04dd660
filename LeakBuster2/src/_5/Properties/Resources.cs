/*
 * Resources class with only an empty internal constructor, so only code in the assembly can create
 * it.
 */
using System.CodeDom.Compiler;
using System.Resources;
using System.Runtime.CompilerServices;
using LeakBuster2._5.Properties;

namespace LeakBuster2._5.Properties
{
	internal class Resources
	{
		internal Resources()
		{
		}
	}
}
