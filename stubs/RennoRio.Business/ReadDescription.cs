// Stand-in for RennoRio.Business.ReadDescription: one note rule (definition), stored as XML (one file per rule): the
// members the rule editor and the note plug-in use; an empty list means the rule does not filter on it. Matching a hand
// against the filters is in ReadDescription.Matching.cs.
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Xml.Serialization;

namespace RennoRio.Business
{
    public partial class ReadDescription
    {
        public ReadDescription()
        {
            ID = Guid.NewGuid();
            TotalInstances = -1;
            TotalOpportunities = -1;
        }

        public string Name { get; set; }
        public Guid ID { get; set; }
        public string Output { get; set; }
        public string Category { get; set; }
        public bool IsActive { get; set; }

        public int MinimumOccurrences { get; set; }
        public int MinimumSuccessPercent { get; set; }
        public int OccurrenceSampleFloor { get; set; }
        public int OccurrenceSampleCeiling { get; set; }

        public List<GameSizes> Gamesizes { get; set; } = new List<GameSizes>();
        public List<StackSizes> StackSizes { get; set; } = new List<StackSizes>();
        public List<ExactPreflopPosition> Positions { get; set; } = new List<ExactPreflopPosition>();
        public List<TableTypes> TableTypes { get; set; } = new List<TableTypes>();
        public List<TournamentSpeeds> TournamentSpeeds { get; set; } = new List<TournamentSpeeds>();
        public List<HolecardClassifications> HoleCards { get; set; } = new List<HolecardClassifications>();
        public List<PreflopActions> Preflopactions { get; set; } = new List<PreflopActions>();
        public List<string> HeroColors { get; set; } = new List<string>();
        public List<string> EnemyColors { get; set; } = new List<string>();

        public double MinimumBigBlind { get; set; }
        public double MaximumBigBlind { get; set; }
        public double MinimumStackSize { get; set; }
        public double MaximumStackSize { get; set; }
        public double MinimumPotSize { get; set; }
        public double MaximumPotSize { get; set; }
        public int MinimumPlayersDealt { get; set; }
        public int MaximumPlayersDealt { get; set; }

        public bool IsShowOpportunities { get; set; }
        public bool IsPostFlopOpportunityDeterminedByRange { get; set; }
        public bool IsMustShowdown { get; set; }
        public bool IsMustAIPF { get; set; }
        public bool IsMustAIFlop { get; set; }
        public bool IsMustAITurn { get; set; }
        public bool IsMustAIRiver { get; set; }
        public bool IsMustActFlop { get; set; }
        public bool IsMustActTurn { get; set; }
        public bool IsMustActRiver { get; set; }
        public bool IsFoldedToPlayerPreflop { get; set; }
        public bool IsPreflopActionsExclusive { get; set; }
        public bool IsFlopActionsExclusive { get; set; }
        public bool IsTurnActionsExclusive { get; set; }
        public bool IsRiverActionsExclusive { get; set; }
        public bool IsPassiveFlop { get; set; }
        public bool IsPassiveTurn { get; set; }
        public bool IsPassiveRiver { get; set; }
        public bool IsOnlyVersusHero { get; set; }
        public bool IsWonHand { get; set; }
        public bool IsLostHand { get; set; }
        public bool IsTurnAlpha { get; set; }
        public bool IsRiverAlpha { get; set; }

        public bool IsManualOpenRaise { get; set; }
        public int MinimumManualOpenRaise { get; set; }
        public int MaximumManualOpenRaise { get; set; }
        public bool IsManualFlopBet { get; set; }
        public int MinimumManualFlopBet { get; set; }
        public int MaximumManualFlopBet { get; set; }
        public bool IsManualTurnBet { get; set; }
        public int MinimumManualTurnBet { get; set; }
        public int MaximumManualTurnBet { get; set; }
        public bool IsManualRiverBet { get; set; }
        public int MinimumManualRiverBet { get; set; }
        public int MaximumManualRiverBet { get; set; }

        public List<bool> FlopInPosition { get; set; } = new List<bool>();
        public List<bool> FlopMultiway { get; set; } = new List<bool>();
        public List<HighCard> FlopHighCard { get; set; } = new List<HighCard>();
        public List<BoardPairings> FlopBoardPairing { get; set; } = new List<BoardPairings>();
        public List<FlushDraws> FlopFlushDraws { get; set; } = new List<FlushDraws>();
        public List<StraightDraws> FlopStraightDraws { get; set; } = new List<StraightDraws>();
        public List<HandClassifications> FlopHands { get; set; } = new List<HandClassifications>();
        public bool FlopImplicitWeakness { get; set; }
        public bool FlopStrongerThan { get; set; }
        public double FlopThreshold { get; set; }
        public double FlopMinimumStrength { get; set; }
        public double FlopMaximumStrength { get; set; } = 100.0;
        public List<PostflopActions> FlopActions { get; set; } = new List<PostflopActions>();

        public List<bool> TurnInPosition { get; set; } = new List<bool>();
        public List<bool> TurnMultiway { get; set; } = new List<bool>();
        public List<HighCard> TurnHighCard { get; set; } = new List<HighCard>();
        public List<BoardPairings> TurnBoardPairing { get; set; } = new List<BoardPairings>();
        public List<FlushDraws> TurnFlushDraws { get; set; } = new List<FlushDraws>();
        public List<StraightDraws> TurnStraightDraws { get; set; } = new List<StraightDraws>();
        public List<HandClassifications> TurnHands { get; set; } = new List<HandClassifications>();
        public bool TurnImplicitWeakness { get; set; }
        public bool TurnStrongerThan { get; set; }
        public double TurnThreshold { get; set; }
        public double TurnMinimumStrength { get; set; }
        public double TurnMaximumStrength { get; set; } = 100.0;
        public List<PostflopActions> TurnActions { get; set; } = new List<PostflopActions>();

        public List<bool> RiverInPosition { get; set; } = new List<bool>();
        public List<bool> RiverMultiway { get; set; } = new List<bool>();
        public List<HighCard> RiverHighCard { get; set; } = new List<HighCard>();
        public List<BoardPairings> RiverBoardPairing { get; set; } = new List<BoardPairings>();
        public List<FlushDraws> RiverFlushDraws { get; set; } = new List<FlushDraws>();
        public List<StraightDraws> RiverStraightDraws { get; set; } = new List<StraightDraws>();
        public List<HandClassifications> RiverHands { get; set; } = new List<HandClassifications>();
        public bool RiverImplicitWeakness { get; set; }
        public bool RiverStrongerThan { get; set; }
        public double RiverThreshold { get; set; }
        public double RiverMinimumStrength { get; set; }
        public double RiverMaximumStrength { get; set; } = 100.0;
        public List<PostflopActions> RiverActions { get; set; } = new List<PostflopActions>();

        public List<PreviousPreflopAction> PreviousPreflopactions { get; set; } = new List<PreviousPreflopAction>();
        public List<PreviousPostflopAction> PreviousFlopActions { get; set; } = new List<PreviousPostflopAction>();
        public List<PreviousPostflopAction> PreviousTurnActions { get; set; } = new List<PreviousPostflopAction>();
        public List<PreviousPostflopAction> PreviousRiverActions { get; set; } = new List<PreviousPostflopAction>();

        // How the note plug-in uses the rule: where its notes go and how they show.
        public ReadDescriptionStates State { get; set; }
        public bool IsLogDefinition { get; set; }
        public bool IsCritical { get; set; }
        public bool IsSNGWizard { get; set; }
        public bool IsCyborgNote { get; set; }
        public bool IsBystanderNote { get; set; }
        public bool IsGiveNoteToEnemy { get; set; }
        public bool IsShowInNotesPopup { get; set; }
        public string DefaultPopup { get; set; }
        public List<string> ManuallySetPopups { get; set; } = new List<string>();
        public bool UseCaddySpark { get; set; }
        /// <summary>Notes are kept apart by players dealt, or by average stack (big blinds), in these ranges.</summary>
        public List<PartitionRange> PlayerPartitionRanges { get; set; } = new List<PartitionRange>();
        public List<PartitionRange> AverageStackPartitionRanges { get; set; } = new List<PartitionRange>();

        // Running totals of the rule's notes; -1 until note taking first counts.
        public int TotalInstances { get; set; }
        public int TotalOpportunities { get; set; }
        public double TotalNetBigBlinds { get; set; }
        public double TotalStrength { get; set; }
        public int StrengthInstances { get; set; }

        /// <summary>Every rule file in the folder (not its sub-folders); files that are not rules are left out.</summary>
        public static List<ReadDescription> LoadReadsFromDirectory(string path)
        {
            return Directory.GetFiles(path, "*.xml").OrderBy(f => f).Select(LoadFromFile).Where(r => r != null).ToList();
        }

        public void SaveToFile(string fileName)
        {
            using (var writer = new StreamWriter(fileName))
            {
                new XmlSerializer(typeof(ReadDescription)).Serialize(writer, this);
            }
        }

        /// <summary>
        /// Reads one rule file; a file that is not a rule (unreadable or another XML document) gives null.
        /// </summary>
        public static ReadDescription LoadFromFile(string fileName)
        {
            try
            {
                using (var reader = new StreamReader(fileName))
                {
                    return (ReadDescription)new XmlSerializer(typeof(ReadDescription)).Deserialize(reader);
                }
            }
            catch (Exception ex) when (ex is IOException || ex is InvalidOperationException || ex is UnauthorizedAccessException)
            {
                if (GlobalController.IsLogging)
                {
                    Logger.WriteLog("Cannot read definition " + fileName + ": " + ex.Message);
                }
                return null;
            }
        }

        /// <summary>
        /// The grouping of a rule that names none: the last street it filters on, as the default groupings
        /// spell them (PF, F, T, R), or M when it filters on no street.
        /// </summary>
        public string AutoDetectCategory()
        {
            if (AnyEntries(RiverActions, RiverHands, RiverHighCard, RiverBoardPairing, RiverFlushDraws, RiverStraightDraws, PreviousRiverActions)
                || IsStrengthBound(RiverMinimumStrength, RiverMaximumStrength) || IsMustActRiver || IsMustAIRiver || IsPassiveRiver || IsRiverAlpha || RiverImplicitWeakness)
                return "R";
            if (AnyEntries(TurnActions, TurnHands, TurnHighCard, TurnBoardPairing, TurnFlushDraws, TurnStraightDraws, PreviousTurnActions)
                || IsStrengthBound(TurnMinimumStrength, TurnMaximumStrength) || IsMustActTurn || IsMustAITurn || IsPassiveTurn || IsTurnAlpha || TurnImplicitWeakness)
                return "T";
            if (AnyEntries(FlopActions, FlopHands, FlopHighCard, FlopBoardPairing, FlopFlushDraws, FlopStraightDraws, PreviousFlopActions)
                || IsStrengthBound(FlopMinimumStrength, FlopMaximumStrength) || IsMustActFlop || IsMustAIFlop || IsPassiveFlop || FlopImplicitWeakness)
                return "F";
            if (AnyEntries(Preflopactions, Positions, HoleCards, PreviousPreflopactions) || IsMustAIPF || IsFoldedToPlayerPreflop || IsManualOpenRaise)
                return "PF";
            return "M";
        }

        private static bool AnyEntries(params ICollection[] lists)
        {
            return lists.Any(list => list.Count > 0);
        }
    }
}
