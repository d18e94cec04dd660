// Stand-in for RennoRio.Business.NoteDetails: one note of a player from one definition (counts of hits and
// opportunities, the game it belongs to, the hands behind it), and its one-line text form "PF: text (3/5 60%)".
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;

namespace RennoRio.Business
{
    public class NoteDetails
    {
        private static readonly Regex TextForm = new Regex(@"^(?:(?<prefix>[A-Za-z0-9]{1,4}): )?(?<text>.*?)(?: \((?<instances>\d+)(?:/(?<opportunities>\d+))?(?: \d+%)?\))?$");

        public NoteDetails()
        {
            Prefix = "";
            Text = "";
            GuiltyHands = new List<int>();
            OutputTokens = new Dictionary<string, List<string>>();
            ImplicitStatus = new ImplicitStrengthStatutes();
        }

        public string Prefix { get; set; }
        public string Text { get; set; }
        /// <summary>The definition's output before the variables were filled in.</summary>
        public string RawText { get; set; }
        public string ReadID { get; set; }
        public ReadDescription Definition { get; set; }
        public Player Player { get; set; }
        public string PlayerName { get; set; }
        public int Instances { get; set; }
        public int Opportunities { get; set; }
        public bool ShowPrefix { get; set; }
        public bool ShowOpportunities { get; set; }
        public bool ShowPercentage { get; set; }
        public string ErrorDescription { get; set; }
        public ImplicitStrengthStatutes ImplicitStatus { get; set; }
        public GameTypes GameType { get; set; }
        public TableTypes TableType { get; set; }
        public GameSizes GameSize { get; set; }
        /// <summary>The player a previous action of the definition points at (who gets the note when the definition says so).</summary>
        public string GuiltyParty { get; set; }
        /// <summary>Hand ids behind the note: positive for a hit, negated for an opportunity only.</summary>
        public List<int> GuiltyHands { get; set; }
        public Hand LastHand { get; set; }
        public int MinimumOccurrences { get; set; }
        public int RequiredSuccessPercentage { get; set; }
        public int MinimumPlayerRange { get; set; }
        public int MaximumPlayerRange { get; set; }
        public int MinimumAverageStackRange { get; set; }
        public int MaximumAverageStackRange { get; set; }
        public double NetBigBlinds { get; set; }
        public int SparkOverride { get; set; }
        /// <summary>Strength bucket and how many hands fell in it.</summary>
        public Dictionary<int, int> SparkRange { get; set; }
        /// <summary>The values each range variable ("$cardrange", ...) took, hand by hand.</summary>
        public Dictionary<string, List<string>> OutputTokens { get; set; }
        /// <summary>The note's row in the database it was read from, 0 for a new note.</summary>
        public int OLD_ID { get; set; }
        public bool IsMarkedForDeath { get; set; }
        public DateTime LastModified { get; set; }

        /// <summary>The player's id in the database the note is for.</summary>
        public int PlayerID { get; set; }

        /// <summary>Hits in percent of the opportunities (of the hits when none are counted).</summary>
        public int Success
        {
            get { return Opportunities > 0 ? Instances * 100 / Opportunities : Instances > 0 ? 100 : 0; }
        }

        /// <summary>Big blinds won per hand behind the note.</summary>
        public double BigBlindsPerHand
        {
            get { return Instances > 0 ? NetBigBlinds / Instances : 0; }
        }

        /// <summary>The definition's badge: its index, or its image file; "" with none.</summary>
        public string BadgeIdentifier
        {
            get { return Definition == null ? "" : ColorDefinition.GetBadgeIdentifier(Definition.BadgeIndex, Definition.BadgeFile); }
        }

        public bool IsCritical
        {
            get { return Definition != null && Definition.IsCritical; }
        }

        /// <summary>Enough hits, and a high enough share of the opportunities, to be shown.</summary>
        public bool IsMetRequirements
        {
            get { return Instances > 0 && Instances >= MinimumOccurrences && (Opportunities == 0 || Instances * 100 / Opportunities >= RequiredSuccessPercentage); }
        }

        /// <summary>Reads the text form back; a line without a short prefix has the prefix "".</summary>
        public static NoteDetails GetDetailsFromText(string text)
        {
            Match m = TextForm.Match(text ?? "");
            var note = new NoteDetails { Prefix = m.Groups["prefix"].Value, Text = m.Groups["text"].Value, ShowPrefix = m.Groups["prefix"].Success };
            note.RawText = note.Text;
            if (m.Groups["instances"].Success)
            {
                note.Instances = int.Parse(m.Groups["instances"].Value);
                note.ShowOpportunities = m.Groups["opportunities"].Success;
                note.Opportunities = note.ShowOpportunities ? int.Parse(m.Groups["opportunities"].Value) : note.Instances;
            }
            return note;
        }

        /// <summary>The text form; each range variable in the text shows as the values it took, "{AKs, QQ}".</summary>
        public override string ToString()
        {
            return ToString(ShowPrefix, int.MaxValue);
        }

        /// <summary>The text form with or without the prefix, a range variable showing at most maximumEnumerations values; a
        /// caddy note always carries its count (a manual note, with none, does not).</summary>
        public string ToString(bool isShowPrefix, int maximumEnumerations)
        {
            string text = (isShowPrefix && Prefix != "" ? Prefix + ": " : "") + Text;
            foreach (var token in (OutputTokens ?? new Dictionary<string, List<string>>()).OrderByDescending(t => t.Key.Length))
                text = text.Replace(token.Key, "{" + string.Join(", ", token.Value.Take(maximumEnumerations)) + (token.Value.Count > maximumEnumerations ? ", ..." : "") + "}");
            string count = ShowOpportunities ? Instances + "/" + Opportunities : Instances > 0 ? Instances.ToString() : "";
            if (ShowPercentage && ShowOpportunities && Opportunities > 0)
                count += " " + Instances * 100 / Opportunities + "%";
            return count == "" ? text : text + " (" + count + ")";
        }

        /// <summary>Two notes are the same note when prefix and text are.</summary>
        public override bool Equals(object obj)
        {
            var other = obj as NoteDetails;
            return other != null && other.Prefix == Prefix && other.Text == Text;
        }

        public override int GetHashCode()
        {
            return (Prefix + "\n" + Text).GetHashCode();
        }
    }

    /// <summary>Stand-in for RennoRio.Business.ClientNotes: a player's entry in a poker client's note file.</summary>
    public class ClientNotes
    {
        public string ColorCode { get; set; }
        public string Text { get; set; }
        public string TimeStamp { get; set; }
    }

    /// <summary>Stand-in for RennoRio.Business.ImplicitStrengthStatutes: on which streets a note's hit or miss was read
    /// from the action alone, the cards not being known (strength for a hit, weakness for a miss).</summary>
    public class ImplicitStrengthStatutes
    {
        public bool IsFlopImplicitStrength { get; set; }
        public bool IsFlopImplicitWeakness { get; set; }
        public bool IsTurnImplicitStrength { get; set; }
        public bool IsTurnImplicitWeakness { get; set; }
        public bool IsRiverImplicitStrength { get; set; }
        public bool IsRiverImplicitWeakness { get; set; }

        internal void Set(ActionStreets street, bool isHit)
        {
            if (street == ActionStreets.Flop)
            {
                IsFlopImplicitStrength = isHit;
                IsFlopImplicitWeakness = !isHit;
            }
            else if (street == ActionStreets.Turn)
            {
                IsTurnImplicitStrength = isHit;
                IsTurnImplicitWeakness = !isHit;
            }
            else if (street == ActionStreets.River)
            {
                IsRiverImplicitStrength = isHit;
                IsRiverImplicitWeakness = !isHit;
            }
        }
    }

    /// <summary>Stand-in for RennoRio.Business.PartitionRange: a range of players dealt or of average stacks (big blinds).</summary>
    public class PartitionRange
    {
        public int Minimum { get; set; }
        public int Maximum { get; set; }
    }

    /// <summary>Stand-in for RennoRio.Business.ScatterPoint: one bet or check of a player shown at showdown, with the
    /// strength of the hand behind it.</summary>
    public class ScatterPoint
    {
        public int HandID { get; set; }
        public ActionStreets Street { get; set; }
        public int Strength { get; set; }
        public double PotRatio { get; set; }
        public bool IsRaise { get; set; }
    }
}
