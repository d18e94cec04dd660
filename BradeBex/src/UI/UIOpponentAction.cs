/*
 * Builds one display row for an action in an action tree from IActionData. The row holds an
 * indented "player action" text, the path, formatted percentages and the hand-range include and
 * exclude values.
 */
using System;
using BradeBex.Interfaces.Poker;
using BradeBex.Interfaces.UI;

namespace BradeBex.UI
{
	public class UIOpponentAction : IUIOpponentAction
	{
		public string Path
		{
			get;
			private set;
		}

		public string HandRange
		{
			get;
			private set;
		}

		public string HoldRange
		{
			get;
			private set;
		}

		public string Probability
		{
			get;
			private set;
		}

		public double IncludeHandRange
		{
			get;
			private set;
		}

		public double ExcludeHandRange
		{
			get;
			private set;
		}

		public string Action
		{
			get;
			private set;
		}

		public bool AllowEditHandRange
		{
			get;
			private set;
		}

		public UIOpponentAction(string path, IActionData actionData)
		{
			Path = path;
			// Range editing is off for the hero's own actions and for checks, and then the hand
			// and hold range texts are empty.
			AllowEditHandRange = actionData.Player != actionData.Player.Game.Hero && actionData.ActionType != ActionType.Check;
			HandRange = AllowEditHandRange ? actionData.HandRange.ShortDescription : "";
			HoldRange = AllowEditHandRange ? PercentToString(actionData.HoldRange) : "";
			Probability = PercentToString(actionData.GlobalProbability);
			IncludeHandRange = actionData.HandRange.IncludeRange;
			ExcludeHandRange = actionData.HandRange.ExcludeRange;
			// The indent starts at the node's depth minus one. It drops by one for each ancestor
			// below the root node flagged IsBeforeHero, is floored at zero, and uses five spaces
			// per level. For example, depth 4 with one flagged ancestor gives 2, so 10 spaces.
			var depth = actionData.Node.Depth - 1;
			for (var node = actionData.Node.Parent; null != node && actionData.Node.Root.RootNode != node; node = node.Parent)
			{
				if (node.Value.IsBeforeHero)
				{
					depth--;
				}
			}
			depth = Math.Max(0, depth);
			Action = new string(' ', 5 * depth) + actionData.Player.Name + " " + actionData.ActionDescription;
		}

		public override string ToString()
		{
			return "UIOpponentAction: " + Action + " (" + Path + ")";
		}

		/// <summary>
		/// Values below 0.1 get two decimals (0.0123 → "1.23%"), values below 1 get one decimal
		/// (0.456 → "45.6%"), and anything 1 or above prints "100%". The formatting uses the
		/// current culture's decimal separator.
		/// </summary>
		private string PercentToString(double value)
		{
			const double THRESHOLD1 = 0.1;
			const double THRESHOLD2 = 1;
			if (THRESHOLD1 > value)
			{
				var dValue = 100 * value;
				return dValue.ToString("0.00") + "%";
			}

			if (THRESHOLD2 > value)
			{
				return (100 * value).ToString("0.0") + "%";
			}

			return "100%";
		}
	}
}
