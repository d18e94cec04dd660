/*
 * Defines AboutForm, PreviewPanelForm and WizardForm. Each constructor clears components before
 * calling InitializeComponent. PreviewPanelForm starts with isExpanded false and can hide its
 * preview panel, and WizardForm starts with empty status text and closes itself through
 * CloseApplication.
 */
using System.Windows.Forms;

namespace LeakBuster2.Core
{
	internal partial class AboutForm : Form
	{
		internal AboutForm()
		{
			this.components = null;
			this.InitializeComponent();
		}
	}

	internal partial class PreviewPanelForm : Form
	{
		public PreviewPanelForm()
		{
			this.components = null;
			this.isExpanded = false;
			InitializeComponent();
		}

		public void HidePanel()
		{
			// Hide only makes the panel invisible; it stays on the form and can be shown again.
			this.previewPanel.Hide();
		}
	}

	internal partial class WizardForm : Form
	{
		public WizardForm()
		{
			components = null;
			this.statusText = "";
			InitializeComponent();
		}

		internal void CloseApplication()
		{
			Close();
		}
	}
}
