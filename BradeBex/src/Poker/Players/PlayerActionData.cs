/*
 * Represents one action in a tree of hand actions and derives from it the hand ranges,
 * probabilities, outcomes and equity used by the poker analysis. Each instance is the value of a
 * DTreeNode and reads that node's parent, first-child and sibling links, so Node must be assigned
 * before nearly any member is used. Initialize, InitializeHeroPush and InitializeHeroFold grow the
 * tree by adding all-in child actions recursively, then build outcomes. HandRange,
 * HoldProbability, AvailableProbability and GlobalProbability combine ranges along the path, and
 * ComputeEquity folds child equities and local outcome equity back up the tree. Outcomes are built
 * once, inline, in a fast form without equity evaluation, or on a thread-pool thread while readers
 * poll flags until it ends.
 */
#region Using Directives
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Text;
using System.Threading;
using BelteLin.Infrastructure;
using BradeBex.Collections.Tree;
using BradeBex.Interfaces.Poker;
using BradeBex.Interfaces.UI;
using BradeBex.Poker.Analysis;
using BradeBex.Poker.OpponentModel;
using BradeBex.UI;
using BradeBex.Utilities;
using BradeBex.Utilities.HandEvaluator;
using System.Linq;
#endregion

#pragma warning disable 162

namespace BradeBex.Poker.Players
{
	/// <summary>
	/// Payload of one tree node: a player, an action type and a raw amount, plus per-node caches.
	/// Most members walk the tree from this node toward the root, whose value has no player. The
	/// tree loops therefore stop at Node.Root.RootNode before reading Value.Player.
	/// </summary>
	public class PlayerActionData : IActionData, ITreeNodeData<IActionData>
	{
	#region DataColumnName enum
		/// <summary>
		/// The names become DataColumn names through DataColumns, so declaration order is column
		/// order, and renaming a member renames its column.
		/// </summary>
		public enum DataColumnName
		{
			PlayerID,
			Path,
			PreviousAction,
			Action,
			HandRange
		}

	#endregion

	#region Fields

		/// <summary>
		/// The tree node that carries this instance. It is null after construction until the tree
		/// code assigns it, and nearly every property dereferences it.
		/// </summary>
		protected DTreeNode<IActionData> _node;
		protected IPlayer _player;
		protected ActionType _actionType;
		/// <summary>
		/// Raw action amount. ContributionToPot adds the player's blind and ante to it before
		/// capping at the stack.
		/// </summary>
		protected int _amount;
		/// <summary>
		/// When true, HoldProbability and GlobalProbability report 1.0, and EffectiveDepth restarts
		/// at 0 on this node.
		/// </summary>
		protected bool _isBeforeHero;
		protected bool _pruned;
		/// <summary>
		/// Set through SignificantBranchPruned, whose setter also marks ancestors.
		/// </summary>
		protected bool _significantBranchPruned;
		protected bool _tooManyActiveOpponennts;
		/// <summary>
		/// Null until one of the outcome builders runs. After that it is not rebuilt by anything in
		/// this class, including ClearCache.
		/// </summary>
		protected List<IOutcome> outcomes;
		/// <summary>
		/// Set while outcomes are being built. With outcomesInitialized it lets the Outcomes getter
		/// and InitializePreciseOutcomes, which may run on a pool thread, wait for one build
		/// instead of starting a second.
		/// </summary>
		private bool outcomesInitializing;
		private bool outcomesInitialized;
		/// <summary>
		/// Used only by InitializePreciseOutcomes to make its read-and-set of outcomesInitializing
		/// atomic.
		/// </summary>
		private readonly object outcomesLock = new object();
		/// <summary>
		/// Makes InitializeHeroPush and InitializeHeroFold run at most once per instance.
		/// Initialize does not read or set it.
		/// </summary>
		private bool _initialized;
		/// <summary>
		/// A single instance that the HandRange getter mutates and returns, so callers share and
		/// see later changes to the same object.
		/// </summary>
		private IHandRange _handRange;
		/// <summary>
		/// Cached include range from EstimateIncludeHandRange. A negative value, set by ClearCache,
		/// means it must be recomputed.
		/// </summary>
		private double _includeHandRangeCache;
		/// <summary>
		/// Lazily filled by UIOutcomes and never reset here, so it keeps the first snapshot of
		/// Outcomes.
		/// </summary>
		public List<IUIOutcome> uiOutcomes;

	#endregion

	#region PlayerActionData Members

		/// <summary>
		/// Builds a new array on each read, with one untyped column per DataColumnName member in
		/// declaration order.
		/// </summary>
		public static DataColumn[] DataColumns
		{
			get
			{
				string[] columnNames = Enum.GetNames(typeof (DataColumnName));
				DataColumn[] columns = new DataColumn[columnNames.Length];
				for (int i = 0; i < columnNames.Length; i++)
				{
					columns[i] = new DataColumn(columnNames[i]);
				}
				return columns;
			}
		}

		/// <summary>
		/// Root data has no player, which is how the root is reported as "Root".
		/// </summary>
		public string Name
		{
			get
			{
				if (Player == null)
				{
					return "Root";
				}

				return Player.Name;
			}
		}

		#region IActionData Members

		public string ToName()
		{
			return Name;
		}

		#endregion

		#region IActionData Members

		public IPlayer Player
		{
			get { return _player; }
		}

		public ActionType ActionType
		{
			get { return _actionType; }
		}

		/// <summary>
		/// Chips this action puts in: amount plus blind plus ante, capped at the player's stack.
		/// Example: stack 1000, blind 100, ante 10, amount 300 gives 410, while amount 950 would
		/// give 1060 and is capped to 1000.
		/// </summary>
		public int ContributionToPot
		{
			get
			{
				if (Player.Stack < _amount + Player.Blind + Player.Ante)
				{
					return Player.Stack;
				}

				return _amount + Player.Blind + Player.Ante;
			}
		}

		/// <summary>
		/// Extra chips over the player's previous action on this path. With no earlier action, the
		/// forced blind and ante are taken off instead. Example: earlier contribution 410, this
		/// contribution 1000, so AmountBet is 590.
		/// </summary>
		public int AmountBet
		{
			get
			{
				int bet = ContributionToPot;
				IActionData previousAction = FindPreviousPlayerAction(Player);
				if (previousAction != null)
					bet -= previousAction.ContributionToPot;
				else
					bet -= Player.Ante + Player.Blind;

				return bet;
			}
		}

		public DTreeNode<IActionData> Node
		{
			get { return _node; }
			set { _node = value; }
		}

		public virtual string Description
		{
			get
			{
				StringBuilder sb = new StringBuilder();

				// Walks from this node up to, but not including, the root and prepends each name.
				// The result lists players from the first action to this one, separated by commas.
				for (DTreeNode<IActionData> tn = Node; Node.Root.RootNode != tn; tn = tn.Parent)
				{
					if (sb.Length == 0)
						sb.Append(tn.Value.Player.Name);
					else
						sb.Insert(0, tn.Value.Player.Name + ", ");
				}

				return sb.ToString();
			}
		}

		/// <summary>
		/// Overrides are stored in the game's OverriddenHandRanges keyed by Node.Path, so any node
		/// with the same path sees the same override. Reading returns null when none is stored.
		/// </summary>
		public IHandRange UserDefinedHandRange
		{
			get
			{
				IHandRange userDefinedHandRange = null;

				Player.Game.OverriddenHandRanges.TryGetValue(Node.Path, out userDefinedHandRange);

				return userDefinedHandRange;
			}

			set
			{
				// Changing an override invalidates the cached include range of this node, its
				// subtree and its later siblings through ClearCache.
				Player.Game.OverriddenHandRanges[Node.Path] = value;
				ClearCache();
			}
		}

		public bool IsBeforeHero
		{
			get { return _isBeforeHero; }
		}

		public bool Pruned
		{
			get { return _pruned; }
			set { _pruned = value; }
		}

		public bool SignificantBranchPruned
		{
			// Assigning any value also sets every ancestor below the root to true through the
			// parent's own setter, so the flag bubbles to the first level of the tree.
			set
			{
				_significantBranchPruned = value;

				if (Node.Root.RootNode != Node.Parent)
					Node.Parent.Value.SignificantBranchPruned = true;
			}

			get { return _significantBranchPruned; }
		}

		public bool TooManyActiveOpponennts
		{
			set { _tooManyActiveOpponennts = value; }

			get { return _tooManyActiveOpponennts; }
		}

		/// <summary>
		/// Resolves this action's range in a fixed order. Full range when the player is all in from
		/// forced bets, or is the big blind with no child actions and nobody having put in more
		/// than the blinds. Otherwise the user override for actions above Call, else the cached or
		/// newly estimated include range. Finally the result is narrowed by the player's earlier
		/// action on this path. The shared _handRange object is mutated on every read.
		/// </summary>
		public IHandRange HandRange
		{
			get
			{
				IHandRange range = null;

				if ((IsBigBlind && Node.First == null && (MaximumPreviousContributionToPot <= Player.Ante + Player.Blind))
				    ||
				    Player.Ante + Player.Blind >= Player.Stack)
				{
					_handRange.IncludeRange = 1.0;
					range = _handRange;
				}
				else
				{
					// ActionType values are compared by order here. Only actions ordered above
					// Call take a user-defined range, while calls and lower use the estimated
					// range.
					if (ActionType.Call < ActionType && UserDefinedHandRange != null)
					{
						range = UserDefinedHandRange;
					}
					else
					{
						// The estimate is computed once per cache lifetime. Later reads restore
						// IncludeRange from _includeHandRangeCache, because other code may have
						// changed the shared _handRange in between.
						if (_includeHandRangeCache < 0)
						{
							_handRange.IncludeRange = EstimateIncludeHandRange();

							// If the estimated range maps below hand rank 1, it is floored to 1%
							// so the range is never empty. The floored value is what gets cached.
							if (1 > _handRange.IncludeRangeHandRank)
							{
								_handRange.IncludeRange = 0.01;
							}
							_includeHandRangeCache = _handRange.IncludeRange;
						}
						else
						{
							_handRange.IncludeRange = _includeHandRangeCache;
						}
						range = _handRange;
					}
				}

				// A later action by the same player cannot hold hands the earlier one ruled out.
				// It takes over the earlier exclude range and cannot include more than the earlier
				// include range.
				DTreeNode<IActionData> openNode = OpenNode;

				if (openNode != null)
				{
					range.ExcludeRange = openNode.Value.HandRange.ExcludeRange;

					if (range.IncludeRange > openNode.Value.HandRange.IncludeRange)
						range.IncludeRange = openNode.Value.HandRange.IncludeRange;
				}

				return range;
			}
			set { UserDefinedHandRange = value; }
		}

		/// <summary>
		/// Fraction of the player's hands that fall inside HandRange. The hero holds exactly one
		/// hand, so the value is 1 when the node is visible and 0 otherwise. Forced all-ins, either
		/// by the big blind against an effective stack no larger than blind plus ante or by any
		/// player whose blinds cover the stack, always hold. Other cases are delegated to the
		/// current hand ranking, which also receives the hero's hole cards as a string.
		/// </summary>
		public double HoldRange
		{
			get
			{
				if (IsHero)
				{
					return Node.Visible
					       	? 1.0
					       	: 0;
				}

				if (IsBigBlind)
				{
					int blind = Player.Ante + Player.Blind;
					if (EffectiveStack <= blind)
					{
						return 1.0;
					}
				}

				// all in
				if (Player.Ante + Player.Blind >= Player.Stack)
				{
					return 1.0;
				}

				return HandRankingManager.Instance.CurrentHandRanking.
					ComputeHoldRange(HandRange, DeckUtil.CardArrayToString(Player.Game.Hero.HoleCards));
			}
		}

		/// <summary>
		/// Chance the player takes this action given that they reached it. When the same player
		/// acted earlier on the path with a narrower-than-full range, this is the conditional share
		/// of that range. Example: earlier HoldRange 0.20 and now 0.05 gives 0.25. The 0.001
		/// tolerance lets a range equal to the earlier one still divide to about 1.
		/// </summary>
		public virtual double HoldProbability
		{
			get
			{
				if (!Node.Visible)
					return 0;

				double holdProbability = 1.0;

				if (IsBeforeHero || IsHero)
				{
					holdProbability = 1.0;
				}
				else
				{
					double previousHoldRange = 1.0;
					// find the parent action
					for (DTreeNode<IActionData> tn = Node.Parent; Node.Root.RootNode != tn; tn = tn.Parent)
					{
						if (tn.Value.Player.Name == Player.Name)
						{
							previousHoldRange = tn.Value.HoldRange;
							break;
						}
					}

					if (previousHoldRange < 1.0 && previousHoldRange + 0.001 >= HoldRange)
					{
						holdProbability = HoldRange/previousHoldRange;
					}
					else
					{
						holdProbability = HoldRange;
					}
				}

				return holdProbability;
			}
		}

		/// <summary>
		/// Chance this node's action actually happens. The parent's available probability is
		/// reduced, in sibling order, by each visible earlier sibling taking its share, then
		/// multiplied by HoldProbability. Example: parent 0.8 and one earlier sibling at 0.25 leave
		/// 0.6, and a HoldProbability of 0.5 gives 0.3. Children of the root return 1.0 without
		/// that multiplication.
		/// </summary>
		public double AvailableProbability
		{
			get
			{
				double availableProbability = 1.0;

				DTreeNode<IActionData> parent = Node.Parent;

				if (Node.Root.RootNode == parent)
				{
					return 1.0;
				}

				availableProbability = parent.Value.AvailableProbability;

				if (Node.Previous != null)
				{
					// Rewinds to the first sibling so that every sibling before this one is
					// subtracted in order.
					DTreeNode<IActionData> tnTemp = Node.Previous;
					for (; tnTemp.Previous != null; tnTemp = tnTemp.Previous)
					{
					}

					for (DTreeNode<IActionData> sibling = tnTemp; sibling != null && sibling.Value != this; sibling = sibling.Next)
					{
						if (sibling.Visible)
							availableProbability -= availableProbability*sibling.Value.HoldProbability;
					}
				}

				return availableProbability*HoldProbability;
			}
		}

		/// <summary>
		/// Same sibling-ordered reduction as AvailableProbability, but it starts from 1.0 instead
		/// of the parent's value, so it is the probability local to this set of siblings.
		/// </summary>
		public double Probability
		{
			get
			{
				double availableProbability = 1.0;
				if (Node.Previous != null)
				{
					DTreeNode<IActionData> tnTemp = Node.Previous;
					for (; tnTemp.Previous != null; tnTemp = tnTemp.Previous)
					{
					}

					for (DTreeNode<IActionData> sibling = tnTemp; sibling != null && sibling.Value != this; sibling = sibling.Next)
					{
						if (sibling.Visible)
							availableProbability -= availableProbability*sibling.Value.HoldProbability;
					}
				}

				return availableProbability*HoldProbability;
			}
		}

		/// <summary>
		/// Chance the hand ends on this node: it is reached and then no visible child action
		/// happens. Each child removes its HoldProbability share of what is left. The result is
		/// scaled by the game's GlobalProbability. Hidden or pruned nodes give 0, and nodes before
		/// the hero give 1.
		/// </summary>
		public virtual double GlobalProbability
		{
			get
			{
				if (!Node.Visible || Pruned)
					return 0;

				if (IsBeforeHero)
					return 1.0;

				double availableProbability = AvailableProbability;

				for (DTreeNode<IActionData> tn = Node.First; tn != null; tn = tn.Next)
				{
					if (tn.Visible)
						availableProbability -= availableProbability*tn.Value.HoldProbability;
				}

				return availableProbability*Player.Game.GlobalProbability;
			}
		}

		/// <summary>
		/// Recursive expected equity. Each visible unpruned child is weighted by its
		/// HoldProbability share of the probability still left, and the remainder is weighted by
		/// this node's LocalEquity. Example: children holding 0.3 and 0.5 get weights 0.3 and 0.35,
		/// leaving 0.35 for LocalEquity. Reading LocalEquity can trigger the outcome build and
		/// block until it finishes.
		/// </summary>
		public double ComputeEquity()
		{
			if (!Node.Visible || Pruned)
				return 0;

			double availableProbability = 1.0;
			double returns = 0;
			foreach (DTreeNode<IActionData> tn in Node.Nodes)
			{
				if (tn.Visible && !tn.Value.Pruned)
				{
					double probability = availableProbability*tn.Value.HoldProbability;
					returns += probability*tn.Value.ComputeEquity();
					availableProbability -= probability;
				}
			}

			HMLogger.Instance.Log(Node.Path + ": equity=" + returns.ToString("0.0000"), Feature.PokerAnalysis);
			HMLogger.Instance.Log("  availableProbability=" + availableProbability.ToString("0.0000"), Feature.PokerAnalysis);
			HMLogger.Instance.Log("  LocalEquity=" + LocalEquity.ToString("0.0000"), Feature.PokerAnalysis);
			HMLogger.Instance.Log("  returns=" + (returns + availableProbability*LocalEquity).ToString("0.0000"),
			                      Feature.PokerAnalysis);

			return returns + availableProbability*LocalEquity;
		}

		/// <summary>
		/// Probability-weighted sum of this node's outcome equities. It is 0 for hidden nodes and
		/// for the root. Reading Outcomes here starts the build if needed and waits for it.
		/// </summary>
		private double LocalEquity
		{
			get
			{
				double equity = 0;

				if (Node.Visible)
				{
					if (Node.Root.RootNode != Node)
					{
						if (Outcomes != null)
						{
							foreach (IOutcome outcome in Outcomes)
							{
								equity += outcome.Probability*outcome.Equity;
							}
						}
					}
				}
				return equity;
			}
		}

		/// <summary>
		/// Starts the build if neither flag is set, then polls every 10 ms until
		/// outcomesInitialized is true. In multithreaded mode the caller therefore blocks until the
		/// pool thread finishes, and if no build ever sets the flag it waits forever.
		/// </summary>
		public List<IOutcome> Outcomes
		{
			get
			{
				if (!outcomesInitialized && !outcomesInitializing)
				{
					InitializeOutcomes();
				}

				while (!outcomesInitialized)
				{
					Thread.Sleep(10);
				}

				return outcomes;
			}
		}

		/// <summary>
		/// Built on first read from Outcomes and cached. Later changes to the outcomes or the cache
		/// are not reflected.
		/// </summary>
		public List<IUIOutcome> UIOutcomes
		{
			get
			{
				if (uiOutcomes == null)
					InitializeUIOutcomes();

				return uiOutcomes;
			}
		}

		/// <summary>
		/// Turns each outcome's main-pot and side-pot winner seat indexes into comma-separated
		/// player names looked up in Game.Players. Probability and equity are formatted as percent
		/// text.
		/// </summary>
		private void InitializeUIOutcomes()
		{
			uiOutcomes = new List<IUIOutcome>();
			foreach (IOutcome o in Outcomes)
			{
				StringBuilder mainWinners = new StringBuilder();
				foreach (int i in o.WinnerIndexes)
				{
					if (0 < mainWinners.Length)
						mainWinners.Append(",");

					mainWinners.Append(Player.Game.Players[i].Name);
				}

				StringBuilder sidePotWinners = new StringBuilder();
				foreach (int i in o.SidePotWinnerIndexes)
				{
					if (0 < sidePotWinners.Length)
						sidePotWinners.Append(",");

					sidePotWinners.Append(Player.Game.Players[i].Name);
				}

				uiOutcomes.Add(new UIOutcome
				               	{
				               		MainPotWinners = mainWinners.ToString(),
				               		SidePotWinners = sidePotWinners.ToString(),
				               		Probability = PercentToString(o.Probability),
				               		Equity = PercentToString(o.Equity)
				               	});
			}
		}

		/// <summary>
		/// Uses more precision for small values. For example, 0.0345 gives "3.45%", 0.456 gives
		/// "45.6%", and anything of 1 or more gives "100%". The decimal separator comes from the
		/// current culture.
		/// </summary>
		private string PercentToString(double value)
		{
			string s;
			if (0.1 > value)
			{
				double tenpercentOrLess = 100*value;
				s = tenpercentOrLess.ToString("0.00") + "%";
			}
			else if (1.0 > value)
			{
				s = (100*value).ToString("0.0") + "%";
			}
			else
			{
				s = "100%";
			}
			return s;
		}
	 
		/// <summary>
		/// Creates data with no player, which is how the root's value looks. Node is still null, so
		/// ClearCache here only clears the range and does not recurse.
		/// </summary>
		public PlayerActionData()
		{
			_node = null;
			_player = null;

			_handRange = new HandRange();

			_isBeforeHero = false;
			_pruned = false;

			ClearCache();

			_actionType = ActionType.None;
			_amount = 0;

			outcomesInitialized = false;
			outcomesInitializing = false;
		}

		/// <summary>
		/// Node is not yet assigned, so the ClearCache call here touches only this instance.
		/// </summary>
		public PlayerActionData(IPlayer player, ActionType actionType, int amount)
			: this()
		{
			_player = player;
			_actionType = actionType;
			_amount = amount;

			_handRange = new HandRange();

			_isBeforeHero = false;
			_pruned = false;

			ClearCache();
		}

		public PlayerActionData(IPlayer player, ActionType actionType, int amount, bool isBeforeHero)
			: this(player, actionType, amount)
		{
			_isBeforeHero = isBeforeHero;
		}

		/// <summary>
		/// Recurses through the first child and the next sibling. This clears this node's whole
		/// subtree and every later sibling with its subtree, but not earlier siblings or ancestors.
		/// </summary>
		public void ClearCache()
		{
			_handRange.Clear();
			_includeHandRangeCache = -1.0;

			// limpar os filhos
			if (Node != null)
			{
				if (Node.First != null)
					Node.First.Value.ClearCache();

				if (Node.Next != null)
					Node.Next.Value.ClearCache();
			}
		}

		#endregion

	#region Dump

		/// <summary>
		/// Writes this node at two spaces of indent per level. Dump options are compared by order,
		/// so a higher option also prints the lower levels' lines. Hidden or pruned nodes print
		/// nothing. The details section calls ComputeEquity, which logs and may build outcomes.
		/// Only outcomes with a positive global probability are dumped.
		/// </summary>
		public void Dump(TextWriter dw, GameDumpOption dumpOption, int indentLevel)
		{
			if (!Node.Visible || Pruned)
				return;

			string s = new string(' ', 2*indentLevel);

			dw.WriteLine("{0}Node         : {1}", s, Node.Path);

			if (GameDumpOption.TreeNodeDetails <= dumpOption)
			{
				dw.WriteLine("{0}  Hand Range : {1}", s, HandRange.ToString());
				dw.WriteLine("{0}  Hold Range : {1:0.0000}", s, HoldRange);
				dw.WriteLine("{0}  HoldProbability: {1:0.0000}", s, HoldProbability);
				dw.WriteLine("{0}  Probability: {1:0.0000}", s, Probability);
				dw.WriteLine("{0}  LocalEquity: {1:0.0000}", s, LocalEquity);
				dw.WriteLine("{0}  Equity     : {1:0.0000}", s, ComputeEquity());
			}

			if ((GameDumpOption.OutcomeSummary <= dumpOption) && (Outcomes != null))
			{
				dw.WriteLine("{0}  Outcomes:", s);
				foreach (IOutcome outcome in Outcomes)
				{
					if (0 < outcome.GlobalProbability)
					{
						outcome.Dump(dw, dumpOption, indentLevel);
					}
				}
			}
		}

		#endregion

		/// <summary>
		/// Nearest ancestor, matched by name, where this same player acted earlier on the path, or
		/// null if this is the player's first action.
		/// </summary>
		public DTreeNode<IActionData> OpenNode
		{
			get
			{
				DTreeNode<IActionData> openNode = Node.Parent;

				while ((Node.Root.RootNode != openNode) && (openNode.Value.Player.Name != this.Player.Name))
				{
					openNode = openNode.Parent;
				}

				if (Node.Root.RootNode == openNode)
					return null;

				return openNode;
			}
		}
		
		/// <summary>
		/// Converts this node into a concrete action and total amount. Ancestors are scanned only
		/// back to this player's own earlier action, tracking the largest contribution since then.
		/// A push whose stack is already covered becomes a Call of that largest contribution.
		/// Example: stack 300 facing 400 gives Call 400. Non-push actions become Bet or Fold when
		/// nothing was bet, Check when only blinds are in, and otherwise RaiseTo or Call depending
		/// on whether the amount exceeds the largest contribution.
		/// </summary>
		public void GetAction(ref ActionType actionType, ref int amount)
		{
			actionType = ActionType;
			amount = ContributionToPot;

			int maxBetAmount = 0;
			int maxBetStack = 0;
			for (DTreeNode<IActionData> tn = Node.Parent; Node.Root.RootNode != tn; tn = tn.Parent)
			{
				if (Player.Name == tn.Value.Player.Name)
				{
					break;
				}

				if (maxBetAmount < tn.Value.ContributionToPot)
					maxBetAmount = tn.Value.ContributionToPot;

				if (maxBetStack < tn.Value.Player.Stack)
					maxBetStack = tn.Value.Player.Stack;
			}

			if ((actionType & ActionType.Push) == ActionType.Push)
			{
				amount = Player.Stack;
				if (maxBetAmount >= Player.Stack)
				{
					actionType = ActionType.Call;
					amount = maxBetAmount;
				}
				else
				{
					int maxAmount = 0;
					bool isFirst = true;
					// The enumeration starts at this node, which the isFirst flag skips. maxAmount
					// is then the largest stack among the actions below this one, and a push that
					// already matches the deepest stack left to act is treated as a call.
					foreach (IActionData actionData in Node.DepthFirstEnumerator)
					{
						// skip the current action
						if (isFirst)
						{
							isFirst = false;
							continue;
						}

						if (maxAmount < actionData.Player.Stack)
							maxAmount = actionData.Player.Stack;
					}

					if (maxBetAmount >= maxAmount)
					{
						actionType = ActionType.Call;
						amount = maxBetAmount;
					}
				}
			}
			else
			{
				if (maxBetAmount == 0)
				{
					if (0 < amount)
					{
						actionType = ActionType.Bet;
					}
					else
					{
						actionType = ActionType.Fold;
					}
				}
				else
				{
					if (maxBetAmount <= Player.Ante + Player.Blind)
					{
						actionType = ActionType.Check;
						amount = Player.Ante + Player.Blind;
					}
					else
					{
						if (amount > maxBetAmount)
						{
							actionType = ActionType.RaiseTo;
						}
						else
						{
							actionType = ActionType.Call;
						}
					}
				}
			}
		}

		/// <summary>
		/// Display text. A push is shown as a call once it is two or more effective levels deep, or
		/// when an earlier contribution already reaches this player's stack. Other actions append
		/// AmountBet when it is positive.
		/// </summary>
		public string ActionDescription
		{
			get
			{
				if (AmountBet > 0)
				{
					if ((ActionType & ActionType.Push) == ActionType.Push)
					{
						if (EffectiveDepth >= 2 || MaximumPreviousContributionToPot >= Player.Stack)
						{
							return MiscUtil.ToString(ActionType.Call);
						}
						else
						{
							return MiscUtil.ToString(ActionType.Push);
						}
					}
					else
					{
						return MiscUtil.ToString(ActionType) + " " + AmountBet;
					}
				}
				else
				{
					return MiscUtil.ToString(ActionType);
				}
			}
		}

		/// <summary>
		/// True when the named player, on the path from this node (inclusive) up to the root,
		/// pushed or put in chips reaching their stack. Initialize uses it to avoid adding a second
		/// all-in for the same player.
		/// </summary>
		private bool IsPreviouslyAllIn(string playerName)
		{
			for (DTreeNode<IActionData> tn = Node; Node.Root.RootNode != tn; tn = tn.Parent)
			{
				IActionData pad = tn.Value;
				if (pad.Player.Name == playerName)
				{
					if ((ActionType.Push == pad.ActionType) ||
					    (pad.ContributionToPot >= pad.Player.Stack ))
					{
						return true;
					}
				}
			}

			return false;
		}

		/// <summary>
		/// Reads the player's recorded FirstAction from the hand, not the tree. Check or lower is
		/// never all in, and a street amount or forced bets covering the stack always is. Otherwise
		/// the player counts as all in only if no other player on the path has a stack larger than
		/// that street amount.
		/// </summary>
		private bool IsPlayerAllIn(IPlayer player)
		{
			if (ActionType.Check >= player.FirstAction.ActionType)
				return false;

			if ((player.FirstAction.StreetAmount >= player.Stack) ||
				(player.Ante + player.Blind >= player.Stack))
				return true;

			for (DTreeNode<IActionData> tn = Node; Node.Root.RootNode != tn; tn = tn.Parent)
			{
				if (tn.Value.Player.Name != player.Name && tn.Value.Player.Stack > player.FirstAction.StreetAmount)
				{
					return false;
				}
			}

			return true;
		}

		/// <summary>
		/// Number of levels below the nearest reset point. Reset points are the first level under
		/// the root, the hero's node, and any node flagged as before the hero. Example: root, A, B,
		/// C with no hero gives A 0, B 1 and C 2. The cast requires the parent's value to be a
		/// PlayerActionData.
		/// </summary>
		private int EffectiveDepth
		{
			get
			{
				if ((Node.Parent == null) || (Node.Root.RootNode == Node.Parent) || IsBeforeHero || (Node == HeroNode))
					return 0;

				return ((PlayerActionData) Node.Parent.Value).EffectiveDepth + 1;
			}
		}

		/// <summary>
		/// Rebuilds this node's children from scratch. Depth is capped at 4 below the hero's node
		/// and at 2 elsewhere, where 4 or more outcomes also stop the build and reading Outcomes
		/// may start an outcome build. Push children are added in three seat groups, and each child
		/// recurses immediately, so the tree grows depth first. Players already all in on this path
		/// are skipped.
		/// </summary>
		public virtual void Initialize()
		{
			bool isHeroPushing = false;
			Node.Nodes.Clear();
			if (HeroNode != null)
			{
				if (4 < EffectiveDepth)
					return;

				isHeroPushing = true;
			}
			else
			{
				if ((2 < EffectiveDepth) || (4 <= Outcomes.Count))
					return;
			}

			IGame Game = _player.Game;
			int myIndex = _player.Index;
			int heroIndex = Game.Hero.Index;

			// pushers before hero
			for (int i = myIndex + 1; i < heroIndex; i++)
			{
				IPlayer player = Game.Players[i];
				if ((i > heroIndex) || ((i < heroIndex) && (ActionType.Check < player.FirstAction.ActionType)))
				{
					if (!IsPreviouslyAllIn(player.Name))
					{
						// all in
						PlayerActionData pad = new PlayerActionData(player, ActionType.Push, player.Stack);

						Node.Nodes.Add(new DTreeNode<IActionData>(pad));
						pad.Initialize();
					}
				}
			}

			// opponent actions after hero
			if ((myIndex > heroIndex) || (!IsChildOf(Game.Hero.Name) && !IsChildOf(Player.Name)))
			{
				int afterHero = (myIndex > heroIndex ? myIndex : heroIndex) + 1;
				for (int i = afterHero; i < Game.Players.Count; i++)
				{
					IPlayer player = Game.Players[i];
					if (!IsPreviouslyAllIn(player.Name))
					{
						PlayerActionData pad = new PlayerActionData(player, ActionType.Push, player.Stack);

						Node.Nodes.Add(new DTreeNode<IActionData>(pad));
						pad.Initialize();
					}
				}
			}

			// pushers after opponent
			if (!isHeroPushing || (myIndex >= heroIndex))
			{
				for (int i = 0; i < myIndex && i < heroIndex; i++)
				{
					IPlayer player = Game.Players[i];
					if ((ActionType.Check < player.FirstAction.ActionType) && !IsPreviouslyAllIn(player.Name))
					{
						PlayerActionData pad = new PlayerActionData(player, ActionType.Push, player.Stack);

						Node.Nodes.Add(new DTreeNode<IActionData>(pad));
						pad.Initialize();
					}
				}
			}

			// A child that is not the hero, holds with probability 1 and is that player's first
			// action on the path always happens. Its non-hero siblings are then marked pruned so
			// equity and pruning skip them. Only the first such child is kept.
			if (!isHeroPushing || 1 <= PreviousAllInOpponents.Count)
			{
				DTreeNode<IActionData> calledNode = null;

				// check if an action is called
				for (DTreeNode<IActionData> tn = Node.First; tn != null; tn = tn.Next)
				{
					if ((!tn.Value.IsHero) && (1.0 <= tn.Value.HoldProbability)
					    && (null == tn.Value.FindPreviousPlayerAction(tn.Value.Player)))
					{
						calledNode = tn;
						break;
					}
				}

				if (calledNode != null)
				{
					for (DTreeNode<IActionData> tn = Node.First; tn != null; tn = tn.Next)
					{
						if ((!tn.Value.IsHero) && (tn != calledNode))
						{
							tn.Value.Pruned = true;
						}
					}
				}
			}
		}

		/// <summary>
		/// Variant of Initialize for branches below the hero's action. It runs once per instance,
		/// needs the hero on the path, and stops past effective depth 3. After adding children it
		/// prunes the subtree and starts this node's outcome build, which may go to the thread
		/// pool.
		/// </summary>
		public void InitializeHeroPush()
		{
			if (_initialized)
				return;

			_initialized = true;

			if ((HeroNode == null) || 3 < EffectiveDepth)
				return;

			IGame Game = Player.Game;
			int myIndex = _player.Index;
			int heroIndex = Game.Hero.Index;

			// pushers before hero
			for (int i = myIndex + 1; i < heroIndex; i++)
			{
				IPlayer player = Game.Players[i];
				if ((i > heroIndex) || ((i < heroIndex) && (ActionType.Check < player.FirstAction.ActionType)))
				{
					if (!IsPreviouslyAllIn(player.Name))
					{
						// all in
						PlayerActionData pad = new PlayerActionData(player, ActionType.Push, player.Stack);

						Node.Nodes.Add(new DTreeNode<IActionData>(pad));
						pad.InitializeHeroPush();
					}
				}
			}

			// opponent actions after hero
			if ((myIndex > heroIndex) || (!IsChildOf(Game.Hero.Name) && !IsChildOf(Player.Name)))
			{
				int afterHero = (myIndex > heroIndex ? myIndex : heroIndex) + 1;
				for (int i = afterHero; i < Game.Players.Count; i++)
				{
					Player player = (Player) Game.Players[i];
					if (!IsPreviouslyAllIn(player.Name))
					{
						PlayerActionData pad = new PlayerActionData(player, ActionType.Push, player.Stack);

						Node.Nodes.Add(new DTreeNode<IActionData>(pad));
						pad.InitializeHeroPush();
					}
				}
			}

			// pushers after opponent
			if (myIndex >= heroIndex)
			{
				for (int i = 0; i < myIndex && i < heroIndex; i++)
				{
					Player player = (Player) Game.Players[i];
					if ((ActionType.Check < player.FirstAction.ActionType) && !IsPreviouslyAllIn(player.Name))
					{
						PlayerActionData pad = new PlayerActionData(player, ActionType.Push, player.Stack);

						Node.Nodes.Add(new DTreeNode<IActionData>(pad));
						pad.InitializeHeroPush();
					}
				}
			}

			// check if previous push has been called
			if (1 <= PreviousAllInOpponents.Count)
			{
				DTreeNode<IActionData> calledNode = null;

				// check if an action is called
				for (DTreeNode<IActionData> tn = Node.First; tn != null; tn = tn.Next)
				{
					if ((!tn.Value.IsHero) && (1.0 <= tn.Value.HoldProbability)
					    && (null == tn.Value.FindPreviousPlayerAction(tn.Value.Player)))
					{
						calledNode = tn;
						break;
					}
				}

				if (calledNode != null)
				{
					for (DTreeNode<IActionData> tn = Node.First; tn != null; tn = tn.Next)
					{
						if ((!tn.Value.IsHero) && (tn != calledNode))
						{
							tn.Value.Pruned = true;
						}
					}
				}
			}

			PruneTree();
			InitializeOutcomes();
		}

		/// <summary>
		/// Variant for branches where the hero is not on the path. It runs once per instance, only
		/// at effective depth 0 or 1, and, unless only limpers acted, only while fewer than 4
		/// outcomes exist. A big blind whose action carries the Call flag gets no children. It ends
		/// by starting the outcome build.
		/// </summary>
		public void InitializeHeroFold()
		{
			if (_initialized)
				return;

			_initialized = true;

			bool limpers = GameHasLimpersOnly;
			if ((HeroNode != null) || (1 < EffectiveDepth) || (!limpers && (4 <= Outcomes.Count)))
				return;

			if (IsBigBlind && ActionType.Call == (ActionType & ActionType.Call))
				return;

			IGame Game = Player.Game;
			int myIndex = _player.Index;
			int heroIndex = Game.Hero.Index;

			// pushers before hero
			for (int i = myIndex + 1; i < heroIndex; i++)
			{
				IPlayer player = Game.Players[i];
				if ((i > heroIndex) || ((i < heroIndex) && (ActionType.Check < player.FirstAction.ActionType)))
				{
					if (!IsPreviouslyAllIn(player.Name))
					{
						// all in
						PlayerActionData pad = new PlayerActionData(player, ActionType.Push, player.Stack);

						Node.Nodes.Add(new DTreeNode<IActionData>(pad));
						pad.InitializeHeroFold();
					}
				}
			}

			// opponent actions after hero
			if ((myIndex > heroIndex) || (!IsChildOf(Game.Hero.Name) && !IsChildOf(Player.Name)))
			{
				int afterHero = (myIndex > heroIndex ? myIndex : heroIndex) + 1;
				for (int i = afterHero; i < Game.Players.Count; i++)
				{
					Player player = (Player) Game.Players[i];
					if (!IsPreviouslyAllIn(player.Name))
					{
						PlayerActionData pad = new PlayerActionData(player, ActionType.Push, player.Stack);

						Node.Nodes.Add(new DTreeNode<IActionData>(pad));
						pad.InitializeHeroFold();
					}
				}
			}

			// pushers after opponent
			if (!limpers)
			{
				for (int i = 0; i < myIndex && i < heroIndex; i++)
				{
					Player player = (Player) Game.Players[i];
					if ((ActionType.Check < player.FirstAction.ActionType) && !IsPreviouslyAllIn(player.Name))
					{
						PlayerActionData pad = new PlayerActionData(player, ActionType.Push, player.Stack);

						Node.Nodes.Add(new DTreeNode<IActionData>(pad));
						pad.InitializeHeroFold();
					}
				}
			}

			// force BB sequence when there's only limpers
			if (limpers && (Node.First == Game.HeroPushActionNode))
			{
				IPlayer blind = Game.BigBlindPlayer;
				PlayerActionData pad = new PlayerActionData(blind, ActionType.Check, 0);

				Node.Nodes.Add(new DTreeNode<IActionData>(pad));
				pad.InitializeHeroFold();
			}

			// check if an action is called
			DTreeNode<IActionData> selectedNode = null;
			for (DTreeNode<IActionData> tn = Node.First; tn != null; tn = tn.Next)
			{
				// Unlike the other builders, a Check child is never chosen here, so a forced
				// big-blind check does not prune the other branches.
				if ((!tn.Value.IsHero) && (1.0 <= tn.Value.HoldProbability)
				    && (null == tn.Value.FindPreviousPlayerAction(tn.Value.Player))
				    && (ActionType.Check != tn.Value.ActionType))
				{
					selectedNode = tn;
					break;
				}
			}

			if (selectedNode != null)
			{
				for (DTreeNode<IActionData> tn = Node.First; tn != null; tn = tn.Next)
				{
					if ((!tn.Value.IsHero) && (tn != selectedNode))
					{
						tn.Value.Pruned = true;
					}
				}
			}

			InitializeOutcomes();
		}

		/// <summary>
		/// True when no action from this node up to the root is ordered above RaiseTo.
		/// </summary>
		private bool GameHasLimpersOnly
		{
			get
			{
				bool hasNonLimpers = false;

				for (DTreeNode<IActionData> tn = Node; Node.Root.RootNode != tn; tn = tn.Parent)
				{
					ActionType ptAction = tn.Value.ActionType;
					if (ptAction > ActionType.RaiseTo)
					{
						hasNonLimpers = true;
						break;
					}
				}

				return !hasNonLimpers;
			}
		}

		/// <summary>
		/// True when the named player acted in any ancestor of this node. This node itself is not
		/// checked.
		/// </summary>
		private bool IsChildOf(string playerName)
		{
			bool isCallerNode = false;
			for (DTreeNode<IActionData> tn = Node.Parent; Node.Root.RootNode != tn; tn = tn.Parent)
			{
				if (tn.Value.Player.Name == playerName)
				{
					isCallerNode = true;
					break;
				}
			}
			return isCallerNode;
		}

		/// <summary>
		/// Opponents already all in that this action calls or faces, listed from the earliest on
		/// the path. It is empty unless this action puts the player all in. A visible ancestor
		/// counts if its contribution covers its stack, or if it is at least the largest
		/// contribution among this action and every other visible ancestor. Example: ancestors at
		/// 500 and 1200 with this action at 1000 add only the 1200 player.
		/// </summary>
		private List<IPlayer> PreviousAllInOpponents
		{
			get
			{
				List<IPlayer> players = new List<IPlayer>();

				if (Node.Root.RootNode == Node || ContributionToPot < Player.Stack)
				{
					return players;
				}

				for (DTreeNode<IActionData> tn = Node.Parent; Node.Root.RootNode != tn; tn = tn.Parent)
				{
					if (tn.Visible)
					{
						if (tn.Value.ContributionToPot >= tn.Value.Player.Stack)
						{
							players.Insert(0, tn.Value.Player);
						}
						else
						{
							int maxContribution = ContributionToPot;
							for (DTreeNode<IActionData> tn2 = Node.Parent; Node.Root.RootNode != tn2; tn2 = tn2.Parent)
							{
								if (tn2.Visible)
								{
									if (tn2 != tn)
									{
										if (maxContribution < tn2.Value.ContributionToPot)
											maxContribution = tn2.Value.ContributionToPot;
									}
								}
							}

							if (tn.Value.ContributionToPot >= maxContribution)
							{
								players.Insert(0, tn.Value.Player);
							}
						}
					}
				}
				return players;
			}
		}

		/// <summary>
		/// Same selection as PreviousAllInOpponents, returning the actions instead of the players,
		/// in the same order.
		/// </summary>
		private List<IActionData> PreviousAllInOpponentActions
		{
			get
			{
				List<IActionData> actions = new List<IActionData>();

				if (Node.Root.RootNode == Node || ContributionToPot < Player.Stack)
				{
					return actions;
				}

				for (DTreeNode<IActionData> tn = Node.Parent; Node.Root.RootNode != tn; tn = tn.Parent)
				{
					if (tn.Visible)
					{
						if (tn.Value.ContributionToPot >= tn.Value.Player.Stack)
						{
							actions.Insert(0, tn.Value);
						}
						else
						{
							int maxContribution = ContributionToPot;
							for (DTreeNode<IActionData> tn2 = Node.Parent; Node.Root.RootNode != tn2; tn2 = tn2.Parent)
							{
								if (tn2.Visible)
								{
									if (tn2 != tn)
									{
										if (maxContribution < tn2.Value.ContributionToPot)
											maxContribution = tn2.Value.ContributionToPot;
									}
								}
							}

							if (tn.Value.ContributionToPot >= maxContribution)
							{
								actions.Insert(0, tn.Value);
							}
						}
					}
				}
				return actions;
			}
		}

		/// <summary>
		/// Visits the chain of first children and the chain of later siblings, and each visited
		/// node recurses in turn. A node facing more than two previous all-ins is then pruned. If
		/// it still had at least a 10% global probability, the pruning is also recorded up the tree
		/// through SignificantBranchPruned. Hidden or pruned nodes stop the walk there.
		/// </summary>
		public void PruneTree()
		{
			if (!Node.Visible || Pruned)
				return;

			for (DTreeNode<IActionData> tn = Node.First; tn != null; tn = tn.First)
			{
				tn.Value.PruneTree();
			}

			for (DTreeNode<IActionData> tn = Node.Next; tn != null; tn = tn.Next)
			{
				tn.Value.PruneTree();
			}

			// prune more than 2 all in reraises
			List<IPlayer> pap = PreviousAllInOpponents;
			if (2 < pap.Count)
			{
				PlayerActionData pad = this;

				if (0.1 <= pad.GlobalProbability)
				{
					pad.SignificantBranchPruned = true;
				}

				pad.Pruned = true;
			}
		}

		/// <summary>
		/// Builds outcomes with equity from hand-range evaluation. The lock makes one caller the
		/// builder; any other waits, polling every 50 ms. Outcomes are chosen by how many opponents
		/// are already all in. The finally block sets the flags even after an exception, so waiting
		/// readers are released. An exception inside the build is only logged, and the outcomes may
		/// then be partial.
		/// </summary>
		private void InitializePreciseOutcomes(object threadContext)
		{
			bool alreadyInitializing;
			lock (outcomesLock)
			{
				alreadyInitializing = outcomesInitializing;
				outcomesInitializing = true;
			}

			if (alreadyInitializing)
			{
				while (!outcomesInitialized)
				{
					Thread.Sleep(50);
				}

				return;
			}

			if (outcomes != null)
			{
				outcomesInitialized = true;
				outcomesInitializing = false;
				return;
			}

			try
			{
				// A thread's name can be set only once, so a name is given only when the thread
				// has none.
				if (string.IsNullOrEmpty(Thread.CurrentThread.Name))
					Thread.CurrentThread.Name = "InitializeOutcomes";

				HMLogger.Instance.Log("Starts: " + Node.Path, Feature.PokerAnalysis);

				outcomes = new List<IOutcome>();
				List<IPlayer> pap = PreviousAllInOpponents;

				List<IActionData> apap = PreviousAllInOpponentActions;

				int myIndex = _player.Index;

				List<IPlayer> players = new List<IPlayer>();

				switch (pap.Count)
				{
					case 0:
						// A check that nobody bet into takes the pot, as when everyone folds to the
						// big blind.
						if (ActionType.Check <= ActionType)
						{
							// A big blind whose action has the Call flag collects every player
							// whose action is exactly Call along the chain of first children from
							// the root. Those players are the contestants.
							if (ActionType.Call == (ActionType & ActionType.Call) && IsBigBlind)
							{
								// limp outcomes
								for (DTreeNode<IActionData> tn = Node.Root.RootNode.First; tn != null; tn = tn.First)
								{
									if (ActionType.Call == tn.Value.ActionType)
									{
										pap.Add(tn.Value.Player);
									}
								}
							}
							else if (ActionType.Push > ActionType)
							{
								// pick winner from parent bet equal to own amount
								for (DTreeNode<IActionData> tn = Node.Parent; Node.Root.RootNode != tn; tn = tn.Parent)
								{
									// Otherwise, ancestors who are all in or who put in at least
									// as much as this action become contestants. For example, a
									// 400 call collects ancestors at 400 or more.
									if (tn.Value.ContributionToPot >= tn.Value.Player.Stack
									    || tn.Value.ContributionToPot >= ContributionToPot)
									{
										pap.Add(tn.Value.Player);
									}
								}
							}

							switch (pap.Count)
							{
								// With no contestants this player takes the whole pot with
								// probability 1. With 3 or more the pot is split evenly without
								// evaluation: 3 contestants give each of the 4 players 0.25.
								case 0:
									// someone fold
									outcomes.Add(new Outcome(this, _player.Index, 1.0));
									break;
								case 1:
									HeadsUpEquity[] headsUpPokets = new HeadsUpEquity[2];
									headsUpPokets[0] = new HeadsUpEquity(GetPockets(pap[0].Index));
									headsUpPokets[1] = new HeadsUpEquity(GetPockets(Player.Index));
									HandRangeEvaluator.Instance.HeadsUpEquity(headsUpPokets);

									outcomes.Add(new Outcome(this, pap[0].Index, headsUpPokets[0].WinPercent));
									outcomes.Add(new Outcome(this, Player.Index, headsUpPokets[1].WinPercent));
									outcomes.Add(new Outcome(this, new int[] {pap[0].Index, Player.Index}, headsUpPokets[0].TiePercent));
									break;
								case 2:
									players = new List<IPlayer>();
									players.Add(pap[0]);
									players.Add(pap[1]);
									players.Add(Player);
									InitializeThreeWayOutcomes(players);
									break;
								default:
									double winProb = 1.0/Convert.ToDouble(pap.Count + 1);
									for (int i = 0; i < pap.Count; i++)
									{
										outcomes.Add(new Outcome(this, pap[i].Index, winProb));
									}
									outcomes.Add(new Outcome(this, Player.Index, winProb));
									break;
							}
						}
						break;
					case 1:
						{
							players.Add(pap[0]);
							// A raise by a deeper stack than the all-in opponent also brings in
							// visible ancestors who called, because a side pot is possible. This
							// player joins only with an action above Check.
							if (ActionType.RaiseTo == (ActionType & ActionType.RaiseTo) && Player.Stack > pap[0].Stack)
							{
								for (DTreeNode<IActionData> tn = Node.Parent; Node.Root.RootNode != tn; tn = tn.Parent)
								{
									if (tn.Visible && tn.Value.Player.Name != pap[0].Name && ActionType.Call == tn.Value.ActionType)
									{
										players.Add(tn.Value.Player);
									}
								}
							}

							if (ActionType.Check < ActionType)
							{
								players.Add(Player);
							}

							// One player left means this player wins outright. Two means a
							// heads-up evaluation where each outcome names a main-pot winner and
							// the other player as side-pot winner. Three adds no outcomes here.
							switch (players.Count)
							{
								case 3:
									break;
								case 1:
									outcomes.Add(new Outcome(this, Player.Index, 1.0));
									break;
								case 2:
									HeadsUpEquity[] headsUpPokets = new HeadsUpEquity[2];
									headsUpPokets[0] = new HeadsUpEquity(GetPockets(players[0].Index));
									headsUpPokets[1] = new HeadsUpEquity(GetPockets(players[1].Index));
									HandRangeEvaluator.Instance.HeadsUpEquity(headsUpPokets);

									outcomes.Add(new Outcome(this, players[0].Index, players[1].Index, headsUpPokets[0].WinPercent));
									outcomes.Add(new Outcome(this, players[1].Index, players[0].Index,
									                         headsUpPokets[1].WinPercent));
									outcomes.Add(new Outcome(this, new int[] {players[0].Index, players[1].Index},
									                         headsUpPokets[0].TiePercent));
									break;
							}
							break;
						}
					case 2:
						{
							players.Add(pap[0]);
							players.Add(pap[1]);

							// At Check or below, this player is out and the two all-in opponents
							// play heads up. Otherwise all three go to the three-way evaluation.
							if (ActionType.Check >= ActionType)
							{
								// Hero folds
								HeadsUpEquity[] headsUpPokets = new HeadsUpEquity[2];
								headsUpPokets[0] = new HeadsUpEquity(GetPockets(pap[0].Index));
								headsUpPokets[1] = new HeadsUpEquity(GetPockets(pap[1].Index));
								HandRangeEvaluator.Instance.HeadsUpEquity(headsUpPokets);

								outcomes.Add(new Outcome(this, pap[0].Index, headsUpPokets[0].WinPercent));
								outcomes.Add(new Outcome(this, pap[1].Index, headsUpPokets[1].WinPercent));
								outcomes.Add(new Outcome(this, new int[] {pap[0].Index, pap[1].Index}, headsUpPokets[0].TiePercent));
							}
							else
							{
								players.Add(Player);
								InitializeThreeWayOutcomes(players);
							}
							break;
						}
				}
			}
			catch (Exception ex)
			{
				HMLogger.Instance.Log(ex.ToString());
			}
			finally
			{
				outcomesInitialized = true;
				outcomesInitializing = false;
			}

			HMLogger.Instance.Log("Returns: " + Node.Path, Feature.PokerAnalysis);
		}

		/// <summary>
		/// Evaluates three ranges together and singles out the player with the smallest stack. The
		/// pot is split only when exactly one player is shortest. That player can win just the main
		/// pot, so their win share is divided between the other two as side-pot winners in
		/// proportion to SidePotWinPercents. Example: a 0.30 win with side percents 0.6 and 0.4
		/// gives 0.18 and 0.12.
		/// </summary>
		private void InitializeThreeWayOutcomes(List<IPlayer> players)
		{
			ThreeWayEquity[] twPokets = new ThreeWayEquity[3];

			twPokets[0] = new ThreeWayEquity(GetPockets(players[0].Index));
			twPokets[1] = new ThreeWayEquity(GetPockets(players[1].Index));
			twPokets[2] = new ThreeWayEquity(GetPockets(players[2].Index));

			HandRangeEvaluator.Instance.ThreeWayEquity(twPokets);

			int minStack = players.Select(p => p.Stack).Min();
			List<int> selectedPlayers = new List<int>();
			foreach (IPlayer p in players)
			{
				if (p.Stack == minStack)
				{
					selectedPlayers.Add(players.IndexOf(p));
				}
			}

			switch (selectedPlayers.Count)
			{
				case 1:
					{
						// player[i] all-in
						int i = selectedPlayers[0];
						// Picks the two other seats in order: i = 0 gives j = 1, k = 2; i = 1
						// gives 0 and 2; i = 2 gives 0 and 1.
						int j = 0 == i ? 1 : 0;
						int k = 2 == i ? 1 : 2;

						double potNumerator = twPokets[i].SidePotWinPercents[0] + twPokets[i].SidePotWinPercents[1];

						double probability = twPokets[i].WinPercent*
						                     (twPokets[i].SidePotWinPercents[0]/potNumerator);
						outcomes.Add(new Outcome(this, players[i].Index, players[j].Index, probability));

						probability = twPokets[i].WinPercent*(twPokets[i].SidePotWinPercents[1]/potNumerator);
						outcomes.Add(new Outcome(this, players[i].Index, players[k].Index, probability));

						outcomes.Add(new Outcome(this, players[j].Index, twPokets[j].WinPercent));
						outcomes.Add(new Outcome(this, players[k].Index, twPokets[k].WinPercent));

						// Pairwise ties and the three-way tie use the evaluator's TiePercents. The
						// three-way tie outcome has an empty side-pot winner list.
						outcomes.Add(new Outcome(this, new int[] {players[i].Index, players[j].Index}, twPokets[i].TiePercents[1]));
						outcomes.Add(new Outcome(this, new int[] {players[i].Index, players[k].Index}, twPokets[i].TiePercents[0]));
						outcomes.Add(new Outcome(this, new int[] {players[j].Index, players[k].Index}, twPokets[j].TiePercents[0]));

						probability = twPokets[i].TiePercents[2]*(twPokets[i].SidePotWinPercents[0]/potNumerator);

						outcomes.Add(new Outcome(this, new int[] {players[i].Index, players[j].Index, players[k].Index}, new int[] {},
						                         twPokets[i].TiePercents[2]));
						break;
					}
				default:
					// no outcomes when two or more players share the smallest stack
					break;
			}
		}

		/// <summary>
		/// The hero contributes the one known hand, built from both hole-card strings. Any other
		/// seat uses the hands of that player's nearest action on this path, so the player must
		/// have acted on it.
		/// </summary>
		private List<string> GetPockets(int playerIndex)
		{
			if (Player.Game.Hero.Index == playerIndex)
				return new List<string> {(Player.Game.Hero.HoleCards[0] + Player.Game.Hero.HoleCards[1])};

			// find the parent action
			IActionData actionData = FindParentPlayerAction(playerIndex);
			return actionData.HandRange.Hands;
		}

		/// <summary>
		/// Nearest action by seat index, from this node up to the root with this node included.
		/// Returns null when the seat never acted on the path.
		/// </summary>
		private IActionData FindParentPlayerAction(int playerIndex)
		{
			DTreeNode<IActionData> tn;
			for (tn = Node; Node.Root.RootNode != tn; tn = tn.Parent)
			{
				if (tn.Value.Player.Index == playerIndex)
					break;
			}

			if (Node.Root.RootNode == tn)
				return null;

			return tn.Value;
		}

		/// <summary>
		/// Picks the builder only while outcomes is still null. In multithreaded mode it returns at
		/// once, and readers wait in the Outcomes getter.
		/// </summary>
		private void InitializeOutcomes()
		{
			if (null == outcomes)
			{
				if (Player.Game.FastAnalysis)
				{
					InitializeFastOutcomes();
				}
				else if (Player.Game.UseMultiThreading)
				{
					ThreadPool.QueueUserWorkItem(InitializePreciseOutcomes);
				}
				else
				{
					InitializePreciseOutcomes(null);
				}
			}
		}

		/// <summary>
		/// Builds outcomes without equity evaluation: one FastOutcome per possible winner. The
		/// two-index form names a main-pot winner and a side-pot winner. Contestants are chosen the
		/// same way as in the precise build. An action below Check with no all-in opponents adds
		/// nothing.
		/// </summary>
		private void InitializeFastOutcomes()
		{
			if (outcomesInitializing)
				return;

			outcomesInitializing = true;
			if (null != outcomes)
				return;

			outcomes = new List<IOutcome>();

			List<IPlayer> pap = PreviousAllInOpponents;
			int myIndex = _player.Index;

			switch (pap.Count)
			{
				case 0:
					if (ActionType.Check <= ActionType)
					{
						if (ActionType.Call == (ActionType & ActionType.Call) && IsBigBlind)
						{
							// limp outcomes
							for (DTreeNode<IActionData> tn = Node.Root.RootNode.First; tn != null; tn = tn.First)
							{
								if (ActionType.Call == tn.Value.ActionType)
								{
									outcomes.Add(new FastOutcome(this, tn.Value.Player.Index));
								}
							}
						}
						else if (ActionType.Push > ActionType)
						{
							// pick winner from parent bet equal to own amount
							for (DTreeNode<IActionData> tn = Node.Parent; Node.Root.RootNode != tn; tn = tn.Parent)
							{
								if (tn.Value.ContributionToPot >= tn.Value.Player.Stack
								    || tn.Value.ContributionToPot >= ContributionToPot)
								{
									outcomes.Add(new FastOutcome(this, tn.Value.Player.Index));
								}
							}
						}

						// In this fast build this player is always added as a possible winner when
						// the action is at Check or above, even after contestants were found.
						outcomes.Add(new FastOutcome(this, myIndex));
					}
					break;
				case 1:
					IPlayer opponent = pap[0];
					outcomes.Add(new FastOutcome(this, opponent.Index));
					if (ActionType.RaiseTo == (ActionType & ActionType.RaiseTo) && Player.Stack > opponent.Stack)
					{
						for (DTreeNode<IActionData> tn = Node.Parent; Node.Root.RootNode != tn; tn = tn.Parent)
						{
							if (tn.Visible && tn.Value.Player.Name != opponent.Name && ActionType.Call == tn.Value.ActionType)
							{
								outcomes.Add(new FastOutcome(this, tn.Value.Player.Index));
							}
						}
					}

					if (ActionType.Check < ActionType)
					{
						outcomes.Add(new FastOutcome(this, myIndex));
					}
					break;
				case 2:
					IPlayer opponent1 = (Player) pap[0];
					IPlayer opponent2 = (Player) pap[1];

					if (ActionType.Check >= ActionType)
					{
						outcomes.Add(new FastOutcome(this, opponent1.Index));
						outcomes.Add(new FastOutcome(this, opponent2.Index));
					}
					else
					{
						// With two all-in opponents, the shortest stack of the three gets two
						// paired outcomes, one with each deeper player as side-pot winner. The
						// other two each get one outright outcome. Example: when this player is
						// shortest, the pairs are this player with each opponent.
						if (Player.Stack < opponent1.Stack)
						{
							if (Player.Stack < opponent2.Stack)
							{
								outcomes.Add(new FastOutcome(this, opponent1.Index));
								outcomes.Add(new FastOutcome(this, opponent2.Index));
								outcomes.Add(new FastOutcome(this, myIndex, opponent1.Index));
								outcomes.Add(new FastOutcome(this, myIndex, opponent2.Index));
							}
							else
							{
								outcomes.Add(new FastOutcome(this, opponent1.Index));
								outcomes.Add(new FastOutcome(this, opponent2.Index, opponent1.Index));
								outcomes.Add(new FastOutcome(this, opponent2.Index, myIndex));
								outcomes.Add(new FastOutcome(this, myIndex));
							}
						}
						else
						{
							if (opponent1.Stack < opponent2.Stack)
							{
								outcomes.Add(new FastOutcome(this, opponent1.Index, opponent2.Index));
								outcomes.Add(new FastOutcome(this, opponent1.Index, myIndex));
								outcomes.Add(new FastOutcome(this, opponent2.Index));
								outcomes.Add(new FastOutcome(this, myIndex));
							}
							else
							{
								outcomes.Add(new FastOutcome(this, opponent1.Index));
								outcomes.Add(new FastOutcome(this, opponent2.Index, opponent1.Index));
								outcomes.Add(new FastOutcome(this, opponent2.Index, myIndex));
								outcomes.Add(new FastOutcome(this, myIndex));
							}
						}
					}
					break;
			}

			outcomesInitialized = true;
			outcomesInitializing = false;
		}

		#region IActionData Members

		/// <summary>
		/// Search order is this node, then later siblings and their subtrees through recursion on
		/// Next, then this node's first child. Data without a player, such as the root's, returns
		/// null at once without searching its children.
		/// </summary>
		public IActionData FindFirstPlayerAction(IPlayer player)
		{
			if (Player == null)
				return null;

			if (Player.Name == player.Name)
				return this;

			IActionData pad = null;
			if (Node.Next != null)
				pad = Node.Next.Value.FindFirstPlayerAction(player);
			if (pad == null && Node.First != null)
				pad = Node.First.Value.FindFirstPlayerAction(player);

			return pad;
		}

		/// <summary>
		/// Finds parent action of a specific player
		/// </summary>
		/// <param name="player">The player to look for</param>
		/// <returns>The action or null if not found</returns>
		public IActionData FindPreviousPlayerAction(IPlayer player)
		{
			// A node directly under the root has no earlier action. Otherwise the check moves one
			// ancestor at a time through the parent's own method.
			if (Node.Root.RootNode != Node.Parent)
			{
				DTreeNode<IActionData> tnParent = Node.Parent;
				if (Node.Root.RootNode == tnParent || tnParent.Value.Player == null)
					return null;

				if (tnParent.Value.Player.Name == player.Name)
					return tnParent.Value;

				return tnParent.Value.FindPreviousPlayerAction(player);
			}

			return null;
		}

		#endregion

		/// <summary>
		/// Value of OpenNode, or null when the player has not acted earlier on this path.
		/// </summary>
		public IActionData FindOpenAction()
		{
			DTreeNode<IActionData> tn = OpenNode;

			if (null != OpenNode)
				return tn.Value;

			return null;
		}

		/// <summary>
		/// Every ancestor whose contribution covers its stack is recorded, but the last one
		/// recorded wins. That makes this the earliest all-in on the path, the one nearest the
		/// root.
		/// </summary>
		private DTreeNode<IActionData> PusherNode
		{
			get
			{
				DTreeNode<IActionData> tnPusher = null;

				for (DTreeNode<IActionData> tn = Node.Parent; Node.Root.RootNode != tn; tn = tn.Parent)
				{
					if (tn.Value.Player != null && tn.Value.ContributionToPot >= tn.Value.Player.Stack)
					{
						tnPusher = tn;
					}
				}

				return tnPusher;
			}
		}

		/// <summary>
		/// Nearest ancestor below the first all-in whose contribution covers its own effective
		/// stack. It is null when nobody pushed or the push came from the immediate parent.
		/// </summary>
		private DTreeNode<IActionData> CallerNode
		{
			get
			{
				DTreeNode<IActionData> tnPusher = PusherNode;

				// Pusher not found or Push by last opponent
				if (tnPusher == null || tnPusher == Node.Parent)
				{
					return null;
				}

				for (DTreeNode<IActionData> tn = Node.Parent; Node.Root.RootNode != tn && tn != tnPusher; tn = tn.Parent)
				{
					if (tn.Value.ContributionToPot >= tn.Value.Player.EffectiveStack)
					{
						return tn;
					}
				}

				return null;
			}
		}

		/// <summary>
		/// Matches the hero by object reference against Game.Hero while walking ancestors, whereas
		/// IsHero compares names.
		/// </summary>
		public DTreeNode<IActionData> HeroNode
		{
			get
			{
				if (IsHero)
					return Node;

				if (Player != null)
				{
					DTreeNode<IActionData> tn = Node.Parent;
					IPlayer heroPlayer = Player.Game.Hero;
					while (Node.Root.RootNode != tn)
					{
						if (tn.Value.Player == heroPlayer)
							return tn;

						tn = tn.Parent;
					}
				}
				return null;
			}
		}

		/// <summary>
		/// Largest stack among ancestors, stopping at the root, at data with no player, or at this
		/// player's own earlier action.
		/// </summary>
		private int MaximumPreviousStack
		{
			get
			{
				int maxStack = 0;

				for (DTreeNode<IActionData> tn = Node.Parent; ((Node.Root.RootNode != tn) && (null != tn.Value.Player) && (tn.Value.Player.Name != Player.Name)); tn = tn.Parent)
				{
					if (maxStack < tn.Value.Player.Stack)
						maxStack = tn.Value.Player.Stack;
				}

				return maxStack;
			}
		}

		/// <summary>
		/// Largest stack among this node's children, or 0 when it has none.
		/// </summary>
		private int MaximumLeftToActStack
		{
			get
			{
				int maxStack = 0;

				for (DTreeNode<IActionData> tn = Node.First; tn != null; tn = tn.Next)
				{
					if (maxStack < tn.Value.Player.Stack)
						maxStack = tn.Value.Player.Stack;
				}

				return maxStack;
			}
		}

		/// <summary>
		/// This player's stack capped by the deepest stack among previous actors or children,
		/// whichever is larger. Example: stack 1500, previous 800 and children 2000 give 1500. With
		/// no previous actors and no children it is 0.
		/// </summary>
		public int EffectiveStack
		{
			get
			{
				int maximumPreviousStack = MaximumPreviousStack;
				int maximumLeftToActStack = MaximumLeftToActStack;

				if (maximumPreviousStack > maximumLeftToActStack)
					if (Player.Stack >= maximumPreviousStack)
						return maximumPreviousStack;
					else
						return Player.Stack;
				else if (Player.Stack >= maximumLeftToActStack)
					return maximumLeftToActStack;
				else
					return Player.Stack;
			}
		}

		/// <summary>
		/// Largest contribution among all ancestors, including this player's own earlier actions.
		/// It is 0 at the first level.
		/// </summary>
		private int MaximumPreviousContributionToPot
		{
			get
			{
				int amount = 0;

				for (DTreeNode<IActionData> tn = Node.Parent; Node.Root.RootNode != tn; tn = tn.Parent)
				{
					if (amount < tn.Value.ContributionToPot)
						amount = tn.Value.ContributionToPot;
				}

				return amount;
			}
		}

		protected bool InitializeAction()
		{
			return true;
					
		}


		/// <summary>
		/// Identifies the hero by name. Data without a player is never the hero.
		/// </summary>
		public virtual bool IsHero
		{
			get { return Player != null && Player.Name == Player.Game.Hero.Name; }
		}

		/// <summary>
		/// Treats the last seat index as the big blind.
		/// </summary>
		public virtual bool IsBigBlind
		{
			get { return Player != null && Player.Index == (Player.Game.Players.Count - 1); }
		}

		#region Cache
		
		/// <summary>
		/// Estimated include range as a fraction. Forced all-ins return 1. With no all-in above,
		/// the opponent model's open range is used, otherwise the call-range estimate. The result
		/// is clamped to the option limits, and clamped values return directly, skipping
		/// NormalizeRange.
		/// </summary>
		private double EstimateIncludeHandRange()
		{
			double range = 0;

			DTreeNode<IActionData> pusherNode = PusherNode;

			// are we all in ?
			if (Player.Stack <= Player.Ante + Player.Blind)
			{
				return 1.0;
			}

			if (pusherNode == null)
			{
				range = EstimateOpenRange();
			}
			else
			{
				range = EstimateCallRange(pusherNode);
			}

			// normalize range; the options hold percents
			if (range < 0.01 * AnalysisOpponentOptions.Instance.OpponentCall1RangeMin)
				return 0.01 * AnalysisOpponentOptions.Instance.OpponentCall1RangeMin;
			if (range > 0.01 * AnalysisOpponentOptions.Instance.OpponentCall1RangeMax)
				return 0.01 * AnalysisOpponentOptions.Instance.OpponentCall1RangeMax;

			// A range that maps to hand rank 0 is replaced by the minimum range so the estimate is
			// never empty.
			if (0 >= HandRankingManager.Instance.CurrentHandRanking.ToHandRank(range))
				range = DeckUtil.MIN_HAND_RANGE;

			return NormalizeRange(range);
		}

		private double EstimateOpenRange()
		{
			return OpponentModel.EstimateIncludeHandRange(GetEOMGame(), Player.Index);
		}

		/// <summary>
		/// Estimates a call range against the earliest push. The stack at risk is the larger of the
		/// pusher's and the caller's, capped at this player's stack and converted to big blinds. A
		/// player who already opened starts from that open range and widens toward it as commitment
		/// rises. The range is full at commitment 0.3 with no caller, or 0.5 with one. Example: 2
		/// BB invested of 20 BB gives commitment 0.1.
		/// </summary>
		private double EstimateCallRange(DTreeNode<IActionData> pusherNode)
		{
			double returns = 0.0;

			IGame game = Player.Game;
			DTreeNode<IActionData> tnCaller = CallerNode;

			int bestStack =
				(tnCaller != null && tnCaller.Value.Player.Stack > pusherNode.Value.Player.Stack
				 	? tnCaller.Value.Player.Stack
				 	: pusherNode.Value.Player.Stack);

			if (bestStack > Player.Stack)
			{
				bestStack = Player.Stack;
			}

			double stacksInBB = game.ChipsToBigBlinds(bestStack);

			// find open action node
			IActionData apadOpen = Player.Game.FindOpenPlayerActionData(Player);

			// is not first opponent
			if ((apadOpen != null) && (this != apadOpen))
			{
				if (0 < HandRankingManager.Instance.CurrentHandRanking.ToHandRank(apadOpen.HandRange.IncludeRange))
				{
					// set returns to open action opponent range
					double baseRange = apadOpen.HandRange.IncludeRange;

					// check if opponent is pot committed
					if (IsPotCommitted(Player))
					{
						return baseRange;
					}

					// compute open action commitment
					double invested = game.ChipsToBigBlinds(apadOpen.ContributionToPot);
					double commitment = invested/stacksInBB;

					if (null == tnCaller)
					{
						// the open is all-in
						if (0.3 <= commitment)
						{
							returns = baseRange;
						}
						else
						{
							// The factor 3.33333 maps commitment 0.3 to 1, so the biased factor
							// reaches the full base range exactly where the threshold above
							// starts.
							returns = MathUtil.Bias(0.75, 3.33333*commitment)*baseRange;
						}
					}
					else
					{
						// the open is all-in and it was called
						if (0.5 <= commitment)
						{
							returns = baseRange;
						}
						else
						{
							// The factor 2.0 maps commitment 0.5 to 1, matching the called-push
							// threshold.
							returns = MathUtil.Bias(0.25, 2.0*commitment)*baseRange;
						}
					}
				}
				else
				{
					// check if opponent is pot committed
					if (IsPotCommitted(Player))
					{
						returns = 1.0;
					}
					else
					{
						returns = DeckUtil.MIN_HAND_RANGE;
					}
				}
			}
			else
			{
				returns = OpponentModel.EstimateIncludeHandRange(GetEOMGame(), Player.Index);
			}

			return returns;
		}

		/// <summary>
		/// Per-player model by name, or the default model when none is registered for that name.
		/// </summary>
		private IOpponentModel OpponentModel
		{
			get
			{
				IOpponentModel opponentModel;

				if (!OpponentModelManager.Instance.PlayerOpponentModels.TryGetValue(Player.Name, out opponentModel))
				{
					opponentModel = OpponentModelManager.Instance.DefaultOpponentModel;
				}
				return opponentModel;
			}
		}

		/// <summary>
		/// Uses the player's recorded first action in the hand. A fold is never committed;
		/// otherwise the player is committed when three times the street amount plus ante reaches
		/// the stack. Example: street 300 and ante 20 against a 960 stack is committed.
		/// </summary>
		private bool IsPotCommitted(IPlayer player)
		{
			if (ActionType.Fold == player.FirstAction.ActionType)
			{
				return false;
			}

			return (3*(player.FirstAction.StreetAmount + player.Ante) >= player.Stack);
		}

		/// <summary>
		/// Builds a separate game for the opponent model with the same blinds, ante and hero seat,
		/// and a copy of each player's name and stack. Each action on this path then sets that
		/// player's first-action amount. The walk goes upward, so a player who acted twice ends
		/// with their earliest contribution.
		/// </summary>
		private IGame GetEOMGame()
		{
			IGame g = Player.Game;
			IGame eomGame = new EOMGame(g.SmallBlind, g.BigBlind, g.Ante, g.Hero.Index);

			for (int i = 0; i < g.Players.Count; i++)
			{
				IPlayer p = g.Players[i];
				eomGame.Players.Add(new EOMPlayer(eomGame, p.Name, p.Stack, 0, 0, null));
			}

			for (DTreeNode<IActionData> tn = Node; Node.Root.RootNode != tn; tn = tn.Parent)
			{
				eomGame.Players[tn.Value.Player.Index].FirstAction.Amount = tn.Value.ContributionToPot;
			}

			return eomGame;
		}

		/// <summary>
		/// Clamps to 0 through 1. Values above 0.1 are then rounded to the nearest hundredth, for
		/// example 0.456 to 0.46, while smaller values keep full precision.
		/// </summary>
		private static double NormalizeRange(double value)
		{
			double returns = MathUtil.Clamp(value, 0, 1);

			if (0.1 < returns)
			{
				returns = 0.01*(int) (100*returns + 0.5);
			}

			return returns;
		}

		#endregion

		/// <summary>
		/// Only actions that put in more than the forced blind and ante count as editable.
		/// </summary>
		public bool IsEditable
		{
			get { return ContributionToPot > Player.Ante + Player.Blind; }
		}

		/// <summary>
		/// Checks each outcome of visible nodes whose global probability exceeds 1%. Reading
		/// Outcomes here may build them and block.
		/// </summary>
		public void Validate()
		{
			if (Node.Visible && 0 < Outcomes.Count)
			{
				if (0.01 < GlobalProbability)
				{
					double probability = 0;
					foreach (IOutcome outcome in Outcomes)
					{
						probability += outcome.Probability;
						outcome.Validate();
					}
				}
			}
		}

		/// <summary>
		/// Root data, which has no player, shows "No Action".
		/// </summary>
		public string Label
		{
			get
			{
				string s = string.Empty;
				if (_player == null)
				{
					s = "No Action";
				}
				else
				{
					s = string.Format("{0}", Player.Name);
				}

				return s;
			}
		}

		public override string ToString()
		{
			if (Player != null)
			{
				return Player.Name;
			}
			else
			{
				return "Root";
			}
		}

		/// <summary>
		/// Reading HandRange may recompute and cache the include estimate, and it mutates the
		/// shared range object before the rank lookup.
		/// </summary>
		public int IncludeHandRank
		{
			get
			{
				return HandRankingManager.Instance.CurrentHandRanking.ToHandRank(HandRange.IncludeRange);
			}
		}

		public int ExcludeHandRank
		{
			get
			{
				return HandRankingManager.Instance.CurrentHandRanking.ToHandRank(HandRange.ExcludeRange);
			}
		}

		#endregion
	}
}
