/*
 * Immutable display entry pairing a hero action's text with its path.
 */
using BradeBex.Interfaces.UI;

namespace BradeBex.UI
{
	public class UIHeroAction : IUIHeroAction
	{
		public string Action
		{
			get;
			private set;
		}

		public string Path
		{
			get;
			private set;
		}

		public UIHeroAction(string action, string path)
		{
			Action = action;
			Path = path;
		}

		public override string ToString()
		{
			return "UIHeroAction: " + Action + " (" + Path + ")";
		}
	}
}
