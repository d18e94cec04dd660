// Stand-in for RennoRio.Business.PreviousPreflopAction and PreviousPostflopAction: an action that a rule
// requires earlier in the hand. Empty lists mean any value.
using System.Collections.Generic;

namespace RennoRio.Business
{
    public class PreviousPreflopAction
    {
        public string Description { get; set; }
        public bool IsVersusHero { get; set; }
        public bool IsFoldedToPlayer { get; set; }
        public double MinimumOpenRaise { get; set; }
        public double MaximumOpenRaise { get; set; }
        public List<ExactPreflopPosition> Positions { get; set; } = new List<ExactPreflopPosition>();
        public List<PreflopActions> Preflopactions { get; set; } = new List<PreflopActions>();
        public List<string> PlayerClasses { get; set; } = new List<string>();
        public List<StackSizes> StackSizes { get; set; } = new List<StackSizes>();
        /// <summary>The stack range (big blinds) of the player who took it; 0 for no bound.</summary>
        public int MinimumStackSize { get; set; }
        public int MaximumStackSize { get; set; }
        /// <summary>The note goes to the player who took this action rather than to the one the rule matched.</summary>
        public bool IsGiveNoteToThisPlayer { get; set; }
    }

    public class PreviousPostflopAction
    {
        public string Description { get; set; }
        public bool IsVersusHero { get; set; }
        public List<PostflopActions> Postflopactions { get; set; } = new List<PostflopActions>();
        public List<string> PlayerClasses { get; set; } = new List<string>();
        public List<StackSizes> StackSizes { get; set; } = new List<StackSizes>();
        public int MinimumStackSize { get; set; }
        public int MaximumStackSize { get; set; }
        /// <summary>The bet size range in percent of the pot.</summary>
        public double MinimumManualBet { get; set; }
        public double MaximumManualBet { get; set; }
        /// <summary>The colour definitions of PlayerClasses, kept with the action.</summary>
        public List<ColorDefinition> PlayerColorDefinitions { get; set; } = new List<ColorDefinition>();
    }
}
