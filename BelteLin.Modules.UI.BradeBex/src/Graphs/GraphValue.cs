/*
 * Holds one chart value (a label, tooltip text and X and Y coordinates) and raises PropertyChanged
 * for each of them, so bound views follow edits.
 */
using System.ComponentModel;
using BelteLin.Modules.UI.BradeBex.Interfaces;

namespace BelteLin.Modules.UI.BradeBex.Graphs
{
	/// <summary>
	/// Implements IGraphValue, the element type of the graph models' GraphValues collections.
	/// </summary>
	public class GraphValue : IGraphValue, INotifyPropertyChanged
	{
		#region fields

		private string label;
		private string toolTip;
		private double xValue;
		private double yValue;

		#endregion fields

		#region IGraphValue Members

		public string Label
		{
			get
			{
				return this.label;
			}
			set
			{
				// Every assignment notifies listeners, even when the value is unchanged, and the
				// other setters behave the same way.
				this.label = value;
				this.RaisePropertyChanged("Label");
			}
		}

		public string ToolTip
		{
			get
			{
				return this.toolTip;
			}
			set
			{
				this.toolTip = value;
				this.RaisePropertyChanged("ToolTip");
			}
		}

		public double XValue
		{
			get
			{
				return this.xValue;
			}
			set
			{
				this.xValue = value;
				this.RaisePropertyChanged("XValue");
			}
		}

		public double YValue
		{
			get
			{
				return this.yValue;
			}
			set
			{
				this.yValue = value;
				this.RaisePropertyChanged("YValue");
			}
		}

		#endregion IGraphValue Members

		#region INotifyPropertyChanged Members

		public event PropertyChangedEventHandler PropertyChanged;
		protected virtual void RaisePropertyChanged(string propertyName)
		{
			// Nothing is raised when no handler is attached.
			if (this.PropertyChanged != null)
				this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
		}

		#endregion INotifyPropertyChanged Members
	}
}
