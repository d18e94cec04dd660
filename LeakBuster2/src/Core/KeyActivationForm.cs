/*
 * Key activation dialog; the constructor creates a KeyGenerate helper, stores an encoded product
 * key constant, sets the entered name, key and status text to empty, and then calls
 * InitializeComponent.
 */
using System.Windows.Forms;
using KeyGenerateClassLibrary;

namespace LeakBuster2.Core
{
	internal partial class KeyActivationForm : Form
	{
		public KeyActivationForm()
		{
			this.keyGenerator = new KeyGenerate();
			this.encodedProductKey = "핖읈앎읈\uFB0CЛȝ롇뙙둛ﬄ띘뙉롏뱇굒녲뙹롻걳덴鹡鹡魤ꡫ饾\uDB24ꑫ险险툭";
			this.enteredName = "";
			this.enteredKey = "";
			this.statusText = string.Empty;
			this.components = null;
			InitializeComponent();
		}
	}
}
