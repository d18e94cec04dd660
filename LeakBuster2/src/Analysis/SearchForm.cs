/*
 * Defines two windows, SearchForm and ResultsForm, whose constructors each clear components before
 * calling InitializeComponent; ResultsForm's constructor is internal, so it can be created only
 * within the assembly.
 */
using System.Windows.Forms;
using DevComponents.DotNetBar;
using Npgsql;

namespace LeakBuster2.Analysis
{
	internal partial class SearchForm : Form
	{
		public SearchForm()
		{
			this.components = null;
			InitializeComponent();
		}
	}

	internal partial class ResultsForm : Form
	{
		internal ResultsForm()
		{
			components = null;
			InitializeComponent();
		}
	}
}
