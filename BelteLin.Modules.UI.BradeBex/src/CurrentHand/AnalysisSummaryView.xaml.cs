/*
 * Code-behind for the analysis summary view: the constructor builds the visual tree from the XAML,
 * then creates an AnalysisSummaryViewModel that is given this view.
 */
using System.Windows;
using System.Windows.Controls;
using Microsoft.Practices.Composite.Presentation.Events;
using BelteLin.Infrastructure.Controls.Cards;
using BelteLin.Infrastructure.Utilities;
using BelteLin.Modules.UI.BradeBex.Events;
using BelteLin.Modules.UI.BradeBex.Interfaces;
using Unity;

namespace BelteLin.Modules.UI.BradeBex.CurrentHand 
{
	/// <summary>
	/// Interaction logic for AnalysisSummaryView.xaml
	/// </summary>
	public partial class AnalysisSummaryView 
	{
        #region instance variables
        private AnalysisSummaryViewModel viewModel;
        #endregion instance variables

        #region constructor
        public AnalysisSummaryView()
        {
            InitializeComponent();

            // view model                                   
            viewModel = new AnalysisSummaryViewModel(this);
            // The view model becomes the DataContext after InitializeComponent, so the XAML
            // bindings resolve against it from then on.
            this.DataContext = viewModel;
        }
        #endregion constructor
    }
}
