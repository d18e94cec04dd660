// Part of the ReadDescription stand-in: the members the note plug-in's definition editor sets besides the rule
// editor's (how the note shows and when, and more filters), and the note one hand gives.
using System.Collections.Generic;
using RennoRio.Business.Database;

namespace RennoRio.Business
{
    public partial class ReadDescription
    {
        // When the note is shown: samples, success and profit bounds, distance from the average, a stat or a definition.
        public int MinimumOpportunities { get; set; }
        public int MaximumSuccessPercent { get; set; } = 100;
        public double MinimumBigBlindsPerHand { get; set; }
        public double MaximumBigBlindsPerHand { get; set; }
        public int MinDifferenceSuccess { get; set; }
        public int MaxDifferenceSuccess { get; set; }
        public int MinDifferenceStrength { get; set; }
        public int MaxDifferenceStrength { get; set; }
        public int MinDifferenceBigBlindPerHand { get; set; }
        public int MaxDifferenceBigBlindPerHand { get; set; }
        public string DifferentStat { get; set; } = "";
        public string DifferentDefinition { get; set; } = "";
        public int MinStatDifference { get; set; }
        public int MaxStatDifference { get; set; }
        public int MinDefinitionDifference { get; set; }
        public int MaxDefinitionDifference { get; set; }

        // How the note shows.
        public int NotePriority { get; set; }
        public int MinimumSparkPoints { get; set; }
        public bool IsBold { get; set; }
        public bool IsItalic { get; set; }
        public bool IsUnderline { get; set; }
        /// <summary>The note's colour in WPF's text form ("#FFFF0000"); empty for the default.</summary>
        public string FontColor { get; set; } = "";
        public string Documentation { get; set; } = "";
        /// <summary>A built-in badge (its index), or -1 with a badge image file.</summary>
        public int BadgeIndex { get; set; } = -1;
        public string BadgeFile { get; set; } = "";

        // Filters.
        public bool IsHoldem { get; set; } = true;
        public bool IsOmaha { get; set; } = true;
        public List<LimitTypes> GameLimits { get; set; } = new List<LimitTypes>();
        public bool IsOnlyForHero { get; set; }
        public bool IsMustNotShowdown { get; set; }
        public bool IsMustNotActFlop { get; set; }
        public bool IsMustNotActTurn { get; set; }
        public bool IsMustNotActRiver { get; set; }
        public double MinimumEffectivePreflopStack { get; set; }
        public double MaximumEffectivePreflopStack { get; set; }
        public double MinimumEffectiveFlopStack { get; set; }
        public double MaximumEffectiveFlopStack { get; set; }
        public double MinimumEffectiveTurnStack { get; set; }
        public double MaximumEffectiveTurnStack { get; set; }
        public double MinimumEffectiveRiverStack { get; set; }
        public double MaximumEffectiveRiverStack { get; set; }
        public List<HighCard> FlopSecondHighCard { get; set; } = new List<HighCard>();
        public List<HighCard> TurnSecondHighCard { get; set; } = new List<HighCard>();
        public List<HighCard> RiverSecondHighCard { get; set; } = new List<HighCard>();
        public bool FlopImplicitStrength { get; set; }
        public bool TurnImplicitStrength { get; set; }
        public bool RiverImplicitStrength { get; set; }
        public int MinimumFlopStraightOuts { get; set; }
        public int MaximumFlopStraightOuts { get; set; }
        public int MinimumTurnStraightOuts { get; set; }
        public int MaximumTurnStraightOuts { get; set; }
        public bool IsManualReraise { get; set; }
        public double MinimumPreflopRaiseRatio { get; set; }
        public double MaximumPreflopRaiseRatio { get; set; }
        /// <summary>Omaha hand filters, one a line.</summary>
        public List<string> OmahaFilterGroups { get; set; } = new List<string>();
        /// <summary>The colour definitions of HeroColors and EnemyColors, kept with the rule.</summary>
        public List<ColorDefinition> HeroColorDefinitions { get; set; } = new List<ColorDefinition>();
        public List<ColorDefinition> EnemyColorDefinitions { get; set; } = new List<ColorDefinition>();

        /// <summary>The average strength of the hands behind the rule's notes (0 with none).</summary>
        public double AverageStrength
        {
            get { return StrengthInstances > 0 ? TotalStrength / StrengthInstances : 0; }
        }

        /// <summary>Hits in percent of opportunities over all the rule's notes (0 before any opportunity).</summary>
        public int AverageSuccess
        {
            get { return TotalOpportunities > 0 ? TotalInstances * 100 / TotalOpportunities : 0; }
        }

        /// <summary>The note the player's part of the hand gives (one hit), or null when the rule does not match it.</summary>
        public NoteDetails GetNoteFromHand(PlayerHand ph, List<ColorDefinition> colorDefinitions, List<AbstractPostgre> databases)
        {
            string errorDescription = "", guilty = "";
            bool isImplicitWeakness = false;
            var implicitStrength = new ImplicitStrengthStatutes();
            if (!GetReadFromHand(ph, colorDefinitions, databases, ref errorDescription, ref isImplicitWeakness, ref implicitStrength, ref guilty))
                return null;
            return new NoteDetails
            {
                Prefix = Category, Text = Output, RawText = Output, ReadID = ID.ToString(), Definition = this, Player = ph.TablePlayer.Player,
                PlayerName = ph.TablePlayer.Name, Instances = 1, Opportunities = 1, ShowOpportunities = IsShowOpportunities,
                ImplicitStatus = implicitStrength, GameType = ph.Hand.GameType, LastHand = ph.Hand
            };
        }
    }
}
