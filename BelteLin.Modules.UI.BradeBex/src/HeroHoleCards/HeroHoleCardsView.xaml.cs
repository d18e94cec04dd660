/*
 * Connects the hero hole-cards grid to the shared current-hand view model, which is resolved from
 * the container. When the model's game or final-table flag changes, the grid's Edge is recomputed
 * for the game's Hero and the grid is updated. Analysis changes refresh the grid, and a new
 * selection in the grid is written back to the model's HoleCards.
 */
using System.ComponentModel;
using System.Windows.Controls;
using BelteLin.Modules.UI.BradeBex.Interfaces;
using BelteLin.Infrastructure;
using Unity;
using BradeBex.Utilities;

namespace BelteLin.Modules.UI.BradeBex.HeroHoleCards
{
	/// <summary>
	/// Interaction logic for HeroHoleCardsView.xaml
	/// </summary>
	public partial class HeroHoleCardsView : UserControl
	{
		public HeroHoleCardsView()
		{
			this.InitializeComponent();
			// The flag is copied once here, and later changes arrive through the IsFinalTable
			// notification; Edge is first set by a Game notification.
			this.heroHoleCardsGrid.IsFinalTable = Singletons.Container.Resolve<ICurrentHandViewModel>().IsFinalTable;
			Singletons.Container.Resolve<ICurrentHandViewModel>().PropertyChanged += OnCurrentHandViewModel_PropertyChanged;
			Singletons.Container.Resolve<ICurrentHandViewModel>().AnalysisChanged += OnCurrentHandViewModel_AnalysisChanged;
			this.heroHoleCardsGrid.PropertyChanged += new PropertyChangedEventHandler(this.heroHoleCardsGrid_PropertyChanged);
		}

		private void OnCurrentHandViewModel_AnalysisChanged(object sender, System.EventArgs e)
		{
			this.heroHoleCardsGrid.Refresh();
		}

		void OnCurrentHandViewModel_PropertyChanged(object sender, PropertyChangedEventArgs e)
		{
			if ("Game" == e.PropertyName)
			{
				var viewModel = Singletons.Container.Resolve<ICurrentHandViewModel>();
				// When the model has no game, Edge keeps its previous value, but the grid is still
				// refreshed.
				if (null != viewModel.Game)
					this.heroHoleCardsGrid.Edge = Edge.Instance.ComputeEdge(viewModel.Game.Hero, viewModel.IsFinalTable);
				this.heroHoleCardsGrid.Refresh();
			}
			else if ("IsFinalTable" == e.PropertyName)
			{
				var viewModel = Singletons.Container.Resolve<ICurrentHandViewModel>();
				// This branch updates the flag and Edge without calling Refresh.
				this.heroHoleCardsGrid.IsFinalTable = viewModel.IsFinalTable;
				if (null != viewModel.Game)
					this.heroHoleCardsGrid.Edge = Edge.Instance.ComputeEdge(viewModel.Game.Hero, viewModel.IsFinalTable);
			}
		}

		void heroHoleCardsGrid_PropertyChanged(object sender, PropertyChangedEventArgs e)
		{
			if ("SelectedHeroHoleCards" == e.PropertyName)
			{
				Singletons.Container.Resolve<ICurrentHandViewModel>().HoleCards = this.heroHoleCardsGrid.SelectedHeroHoleCards;
			}
		}
	}
}
