/*
 * User control that nests a private sealed PlaybackState class with only an empty constructor.
 */
using System.Windows.Forms;

namespace LeakBuster2.Analysis
{
	public class VideoControl : UserControl
	{
		private sealed class PlaybackState
		{
			public PlaybackState()
			{
			}
		}
	}
}
