// Stand-in for KeyGenerateClassLibrary.KeyGenerate (outside key library): only the constructor that LeakBuster2 calls; it makes no key.
namespace KeyGenerateClassLibrary
{
	public class KeyGenerate
	{
	}
}
