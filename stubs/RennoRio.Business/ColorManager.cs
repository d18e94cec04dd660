// Stand-in for RennoRio.Business.ColorManager and ColorDefinition: the player-type (colour) definitions, read from and
// written to ColorDefinitions.xml, and the test of a player's figures against one.
using System;
using System.Collections.Generic;
using System.IO;
using System.Xml.Serialization;
using RennoRio.Business.Database;
using RennoRio.Business.Stats;

namespace RennoRio.Business
{
    public class ColorManager
    {
        public List<ColorDefinition> Definitions { get; set; } = new List<ColorDefinition>();

        /// <summary>The file it was loaded from, which Save writes.</summary>
        [XmlIgnore]
        public string FileName { get; set; }

        public static ColorManager Load(string fileName)
        {
            using (var reader = new StreamReader(fileName))
            {
                var manager = (ColorManager)new XmlSerializer(typeof(ColorManager)).Deserialize(reader);
                manager.FileName = fileName;
                return manager;
            }
        }

        public void Save()
        {
            using (var writer = new StreamWriter(FileName))
            {
                new XmlSerializer(typeof(ColorManager)).Serialize(writer, this);
            }
        }
    }

    /// <summary>A player type: the figures a player must have (a bound of null, or the default, is no bound), and the
    /// label index it gets in each poker client's note file.</summary>
    public class ColorDefinition
    {
        public string Description { get; set; }
        /// <summary>The table sizes it is for, in words ("6max").</summary>
        public string SubDescription { get; set; } = "";
        /// <summary>Players named for this type (kept with it; the figures test does not read it).</summary>
        public List<string> VIPList { get; set; } = new List<string>();
        /// <summary>The outputs of the note definitions whose notes go with this type.</summary>
        public List<string> NotesTaken { get; set; } = new List<string>();
        public List<ReadRangeHolder> RequiredNoteCaddy { get; set; } = new List<ReadRangeHolder>();
        /// <summary>A built-in badge (its index), or -1 with a badge image file.</summary>
        public int BadgeIndex { get; set; } = -1;
        public string BadgeFile { get; set; } = "";
        public DateTime LastModified { get; set; }

        public string BadgeIdentifier
        {
            get { return GetBadgeIdentifier(BadgeIndex, BadgeFile); }
        }

        /// <summary>A badge's identity: its index, or its image file; "" with none.</summary>
        public static string GetBadgeIdentifier(int index, string file)
        {
            return index >= 0 ? index.ToString() : file ?? "";
        }
        public Guid ID { get; set; }
        public int Priority { get; set; }
        public bool IsInactive { get; set; }
        public bool IsExemptForColorCoding { get; set; }
        public int StarsColorIndex { get; set; }
        public int FullTiltColorIndex { get; set; }
        public int OnGameColorIndex { get; set; }
        public bool IsHoldem { get; set; } = true;
        public bool IsOmaha { get; set; } = true;
        /// <summary>The game sizes (of the figures) it applies to; empty for any.</summary>
        public List<GameSizes> GameSizes { get; set; } = new List<GameSizes>();
        public int MinimumHands { get; set; }
        public double MinimumVpip { get; set; }
        public double MaximumVpip { get; set; } = 100;
        public double MinimumPfr { get; set; }
        public double MaximumPfr { get; set; } = 100;
        public double? MinimumWinRate { get; set; }
        public double? MaximumWinRate { get; set; }

        /// <summary>True when the player's figures in one game type and size meet every bound; reason names the first that fails.</summary>
        public bool IsStatsMeetCriteria(string playerName, Sites site, PlayerStats stats, List<AbstractPostgre> databases, bool isLogging, out string reason)
        {
            reason = stats.GameType == GameTypes.Holdem && !IsHoldem ? "not for holdem"
                   : stats.GameType == GameTypes.Omaha && !IsOmaha ? "not for omaha"
                   : GameSizes.Count > 0 && !GameSizes.Contains(stats.GameSize) ? "game size " + stats.GameSize
                   : stats.VpipSample < MinimumHands ? "hands " + stats.VpipSample + " < " + MinimumHands
                   : stats.Vpip < MinimumVpip || stats.Vpip > MaximumVpip ? "VPIP " + stats.Vpip.ToString("0.0")
                   : stats.BetRaisePre < MinimumPfr || stats.BetRaisePre > MaximumPfr ? "PFR " + stats.BetRaisePre.ToString("0.0")
                   : stats.WinRate < MinimumWinRate || stats.WinRate > MaximumWinRate ? "BB/100 " + stats.WinRate.ToString("0.0")
                   : "";
            if (isLogging && reason != "")
                Logger.WriteLog(Description + " does not fit " + playerName + ": " + reason);
            return reason == "";
        }
    }

    /// <summary>A note definition that a colour definition names (its notes are shown with the colour).</summary>
    public class ReadRangeHolder
    {
        public Guid DefinitionID { get; set; }
    }
}
