/*
 * Sealed settings class deriving from ApplicationSettingsBase, with an empty public constructor
 * and no setting properties.
 */
using System.CodeDom.Compiler;
using System.Configuration;
using System.Runtime.CompilerServices;

namespace LeakBuster2._5.Properties
{
	internal sealed class Settings : ApplicationSettingsBase
	{
		public Settings()
		{
		}
	}
}
