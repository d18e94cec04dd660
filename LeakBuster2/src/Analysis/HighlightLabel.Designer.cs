namespace LeakBuster2.Analysis
{
	partial class HighlightLabel
	{
		private bool isHighlighted;
	}
}
