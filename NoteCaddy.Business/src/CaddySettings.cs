/*
 * Holds the application's user settings and stores them as XML in CaddySettings.xml under
 * GlobalController.OutputPath, using XmlSerializer in both directions. Load reads the file,
 * rebuilds the lists derived from semicolon-separated strings (stakes, sites, VIP and black names)
 * and copies several values into GlobalController. Save writes the instance out and repeats the
 * same derivation. Groupings and GlobalController.OrderedPrefixes are kept in step in opposite
 * directions: Load builds the dictionary from the string, and Save rebuilds the string from the
 * dictionary, so a Save with no prior Load writes the default prefix order.
 */
using RennoRio.Business;
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Xml.Serialization;

namespace NoteCaddy.Business
{
    /// <summary>
    /// XmlSerializer writes every public field and public read/write property, so renaming a member
    /// changes its XML element name, and a value stored under the old name is silently ignored on
    /// the next Load.
    /// </summary>
    public class CaddySettings
    {
        /// <summary>
        /// These hold the lowercased, blank-free lists built from VipList and BlackList. As public
        /// fields they are also written to the XML, but Load always replaces whatever it reads for
        /// them.
        /// </summary>
        public List<string> Vips;
        public List<string> Blacks;

        /// <summary>
        /// Being private, this is not serialized; a deserialized instance gets a fresh object from
        /// this initializer because XmlSerializer builds through the parameterless constructor.
        /// </summary>
        private object lockObj = new object();
        /// <summary>
        /// These assignments are the effective defaults: XmlSerializer runs this constructor before
        /// applying the file's elements, so any setting missing from an older file keeps the value
        /// set here.
        /// </summary>
        public CaddySettings()
        {
            IsProcessOmaha = true;
            IsProcessHoldem = true;
            ColorCodeCashGamePlayer = true;
            ColorCodeTournamentPlayers = true;
            MaximumNotesInNotesPopup = 10;
            MinimumOpportunitiesForDeviation = 5;
            MaximumEnumerationsToShow = 5;
            ImplicitWeaknessSparkValue = 0;
            ImplicitStrengthSparkValue = 0;

            // Empty strings rather than null let Load and Save split these without a null check;
            // for example "" split on ';' yields one empty entry, which the blank-entry checks
            // then drop.
            VipList = "";
            BlackList = "";
            StakesList = "";
            SiteList = "";
            // The connection defaults point at a local PostgreSQL server on its standard port
            // 5432.
            ServerName = "localhost";
            Username = "postgres";
            // Password holds the output of Security.EncryptString rather than plain text, so code
            // reading it gets the encrypted form.
            Password = Security.EncryptString("DB_PASSWORD_PLACEHOLDER", "ENCRYPTION_SALT_PLACEHOLDER");
            PortNumber = 5432;
            DBName = "";
            StarsNotes = "";
            PartyNotes = "";
            FtpNotes = "";
            OnGameNotes = "";
            CurrentDatabaseColorCoding = "";
            // This string matches the order Save writes when GlobalController.OrderedPrefixes has
            // not been built yet.
            Groupings = "M;PF;F;T;R";
            PopupDuration = 5;
            UseGroupings = true;
            UseFilters = false;
            SortNotesByStreet = false;
            PT3Compression = true;
            IsProcessHeroReads = false;
            IncludeTournamentHands = true;
            IncludeCashHands = true;
            HighlightNotes = false;
            EnableLogging = false;
            ThreadCount = 1;
            BufferSize = 1000;
            QueueSize = 100;
            // Load and Save copy this value into GlobalController.MaximumCachedPlayers.
            CacheSize = 100000;
            MinimumDate = new DateTime(2000, 1, 1);
            MaximumDate = new DateTime(2020, 1, 1);
            ShowAuthenticationWarning = true;
            IsWriteNoteHands = true;
            IsShowPercentage = true;
            MinimumSparkPoints = 2;
            RequiredNotesForIgnoreNotesPopup = 10;
            ShowHeroActiveTableNotes = true;
            CaddyReportHeight = 300;
            CaddyReportWidth = 300;

            TargetLogPlayer = "";
            // Both lists start empty and are rebuilt from SiteList and StakesList on every Load
            // and Save, so assigning them directly lasts only until the next of those calls.
            AllowedSites = new List<Sites>();
            AllowedStakes = new List<double>();
            TurboMode2 = true;
            // An empty list here is replaced by Load with its four default orderings.
            PriorityList = new List<string>();
            ScatterHeight = 150;
            ScatterWidth = 150;

            PreFlopOpenRaiseColor = "Red";
            PreFlopReraiseColor = "DarkRed";
            FlopBetColor = "Green";
            FlopRaiseColor = "DarkGreen";
            TurnBetColor = "Blue";
            TurnRaiseColor = "DarkBlue";
            RiverBetColor = "Gray";
            RiverRaiseColor = "Black";
            IsPrintPreflopRangeStoveStyle = true;
        }

        public bool IsProcessHoldem { get; set; }
        public bool IsProcessOmaha { get; set; }
        public string Username { get; set; }
        /// <summary>
        /// The constructor stores the encrypted form here, not the plain password.
        /// </summary>
        public string Password { get; set; }
        public string ServerName { get; set; }
        public int PortNumber { get; set; }
        public string DBName { get; set; }
        public bool UseGroupings { get; set; }
        public bool UseFilters { get; set; }
        public bool SortNotesByStreet { get; set; }
        public bool PT3Compression { get; set; }
        public bool IsWriteNoteHands { get; set; }
        public bool IsShowPercentage { get; set; }
        /// <summary>
        /// The constructor leaves this false, and only Load pushes it into GlobalController; Save
        /// does not.
        /// </summary>
        public bool IsPrintNetBigBlinds { get; set; }
        public bool IsProcessHeroReads { get; set; }
        public bool IncludeTournamentHands { get; set; }
        public bool IncludeCashHands { get; set; }
        public bool HighlightNotes { get; set; }
        public bool AddSpaceBetweenGroups { get; set; }
        public bool EnableLogging { get; set; }
        public bool VerboseLogging { get; set; }
        public bool OverwriteUserColors { get; set; }
        public bool IsShowNotifications { get; set; }
        public bool IsMultiThreaded { get; set; }
        public int ThreadCount { get; set; }
        public bool IsNoteCreationManuallyStopped { get; set; }
        public bool IsColorCodingScheduled { get; set; }
        public bool HasSeenFilterWarning { get; set; }
        public bool ForcePokerStarsFormatForSeek { get; set; }
        public int BufferSize { get; set; }
        public int QueueSize { get; set; }
        public int CacheSize { get; set; }
        public int PopupDuration { get; set; }
        public int MinimumSample { get; set; }
        public int MaximumSample { get; set; }
        public int LastPlayerColorCoded { get; set; }
        public string CurrentDatabaseColorCoding { get; set; }
        public bool ExportColorDefinitionsAsLabels { get; set; }

        public bool ColorCodeTournamentPlayers { get; set; }
        public bool ColorCodeCashGamePlayer { get; set; }
        public DateTime ColorCodingDateTime { get; set; }
        public string VipList { get; set; }
        public string BlackList { get; set; }
        /// <summary>
        /// Semicolon-separated stake values in hundredths, parsed into AllowedStakes.
        /// </summary>
        public string StakesList { get; set; }
        public string SiteList { get; set; }
        public List<Sites> AllowedSites { get; set; }
        public List<double> AllowedStakes { get; set; }
        /// <summary>
        /// Save overwrites this from GlobalController.OrderedPrefixes, so it reflects the
        /// dictionary rather than the last value assigned.
        /// </summary>
        public string Groupings { get; set; }
        public DateTime MinimumDate { get; set; }
        public DateTime MaximumDate { get; set; }
        public string StarsNotes { get; set; }
        public string FtpNotes { get; set; }
        public string PartyNotes { get; set; }
        public string OnGameNotes { get; set; }
        public bool AttemptedNoteFileAutoDetect { get; set; }
        public int MinimumSparkPoints { get; set; }
        public double CaddyReportHeight { get; set; }
        public double CaddyReportWidth { get; set; }
        public double CaddyReportTop { get; set; }
        public double CaddyReportLeft { get; set; }
        /// <summary>
        /// The constructor leaves this unset, so it stays null unless the file supplies it.
        /// </summary>
        public List<double> CaddyColumnWidths { get; set; }
        public bool IsMinimizeToTray { get; set; }
        public bool IsPrintValuesForImplicits { get; set; }
        public int ImplicitWeaknessSparkValue { get; set; }
        public int ImplicitStrengthSparkValue { get; set; }
        public int MaximumEnumerationsToShow { get; set; }
        public int MaximumNotesInNotesPopup { get; set; }
        public int MinimumOpportunitiesForDeviation { get; set; }
        /// <summary>
        /// Load keeps a stored list only when it has one to four entries.
        /// </summary>
        public List<String> PriorityList { get; set; }
        public bool DontShowPendingTaskAdded { get; set; }
        public string TargetLogPlayer { get; set; }
        public bool IsErrorSubmitMessageShown { get; set; }
        public bool IsOptoutErrorSubmit { get; set; }
        public double HEMPopupWIndowHeight { get; set; }
        public double HEMPopupWIndowWidth { get; set; }
        public double HEMPopupWIndowLeft { get; set; }
        public double HEMPopupWIndowTop { get; set; }
        public bool TurboMode2 { get; set; }
        public bool IsDisableBatchInserts { get; set; }
        public bool IsUseCaddyScatter { get; set; }
        public int ScatterHeight { get; set; }
        public int ScatterWidth { get; set; }
        public string PreFlopOpenRaiseColor { get; set; }
        public string PreFlopReraiseColor { get; set; }
        public string FlopBetColor { get; set; }
        public string FlopRaiseColor { get; set; }
        public string TurnBetColor { get; set; }
        public string TurnRaiseColor { get; set; }
        public string RiverBetColor { get; set; }
        public string RiverRaiseColor { get; set; }
        public bool IsPrintPreflopRangeStoveStyle { get; set; }
        public int RequiredNotesForIgnoreNotesPopup { get; set; }
        public bool ShowHeroActiveTableNotes { get; set; }
        public bool ShowAuthenticationWarning { get; set; }

        /// <summary>
        /// Reads CaddySettings.xml from the output path, fills the derived lists and pushes
        /// selected values into GlobalController. Any failure, including a missing file or a bad
        /// stake or site entry, falls back to defaults, which are written only when no file exists yet.
        /// </summary>
        public static CaddySettings Load()
        {
            // Every step, including the output-path fallback and each list parse, falls through to
            // the single catch below on failure.
            try
            {
                // When no output path has been set, it falls back to the folder holding the
                // running executable.
                if (GlobalController.OutputPath == null)
                {
                    var btCaddyStartDir = Path.GetDirectoryName(Process.GetCurrentProcess().MainModule.FileName);
                    GlobalController.OutputPath = btCaddyStartDir;
                }

                var needSorting = false;
                CaddySettings settings = null;
                // The path is built with a backslash separator. A missing file makes StreamReader
                // throw, which is how the first run reaches the catch and writes a default file.
                using (TextReader reader = new StreamReader(GlobalController.OutputPath + "\\CaddySettings.xml"))
                {
                    var deserializer = new XmlSerializer(typeof(CaddySettings));
                    settings = (CaddySettings)deserializer.Deserialize(reader);
                    // A priority list that is missing, empty or longer than four entries is
                    // replaced with the four default orderings.
                    if (settings.PriorityList == null || settings.PriorityList.Count == 0 || settings.PriorityList.Count > 4)
                    {
                        settings.PriorityList = new List<string>();
                        settings.PriorityList.Add("priority");
                        settings.PriorityList.Add("relevance");
                        settings.PriorityList.Add("opportunities");
                        settings.PriorityList.Add("alphabetical");
                    }
                    // These values are copied before the lists are parsed. If a later entry
                    // throws, IsLogging and the two print flags keep the file's values, while the
                    // catch resets only the cache size, target log player and deviation minimum.
                    GlobalController.MaximumCachedPlayers = settings.CacheSize;
                    GlobalController.MinimumOpportunitiesForDeviation = settings.MinimumOpportunitiesForDeviation;
                    GlobalController.IsLogging = settings.EnableLogging;
                    GlobalController.IsPrintNetBigBlinds = settings.IsPrintNetBigBlinds;
                    GlobalController.IsPrintPreflopRangeStoveStyle = settings.IsPrintPreflopRangeStoveStyle;
                    // Stakes are stored in hundredths, so "50;100" becomes 0.5 and 1.0. Empty
                    // entries are dropped, but a non-numeric entry throws and sends the whole load
                    // to the catch block.
                    var stakesList = settings.StakesList.Split(new List<char>() { ';' }.ToArray(),
                                                              StringSplitOptions.RemoveEmptyEntries);
                    settings.AllowedStakes = new List<double>();
                    foreach (var stakes in stakesList)
                    {
                        // double.Parse uses the current culture, so "250" becomes 2.5, and a
                        // fractional entry is read with the machine's decimal separator.
                        var amt = double.Parse(stakes) / 100.0d;
                        settings.AllowedStakes.Add(amt);
                    }
                    // Site names are matched to the Sites enum without regard to case. An unknown
                    // name throws and resets the settings to defaults.
                    var sitesList = settings.SiteList.Split(';');
                    // Unlike the stakes split, this split keeps empty entries, so "A;;B" produces
                    // a middle "" that the Trim check skips.
                    settings.AllowedSites = new List<Sites>();
                    foreach (var site in sitesList)
                    {
                        if (site.Trim() != "")
                        {
                            settings.AllowedSites.Add((Sites)Enum.Parse(typeof(Sites), site, true));
                        }
                    }
                    // VIP and black lists are lowercased here so later lookups compare against
                    // lowercase names. Blank entries are skipped.
                    settings.Vips = new List<string>();
                    settings.Blacks = new List<string>();
                    var vips = settings.VipList.Split(';');
                    foreach (var vip in vips)
                    {
                        if (vip.Trim() != "")
                        {
                            // Entries are lowercased but not trimmed, so " Bob" is stored as "
                            // bob" with its leading space.
                            settings.Vips.Add(vip.ToLower());
                        }
                    }
                    var blacks = settings.BlackList.Split(';');
                    foreach (var black in blacks)
                    {
                        if (black.Trim() != "")
                        {
                            settings.Blacks.Add(black.ToLower());
                        }
                    }
                    // Each grouping prefix gets its position in the semicolon list, so "M;PF;F"
                    // maps M to 0, PF to 1 and F to 2. A repeated prefix throws on Add and sends
                    // the load to the catch block.
                    GlobalController.OrderedPrefixes = new Dictionary<string, int>();
                    GlobalController.OrderedPrefixes.Clear();
                    var i = 0;
                    // Empty segments are not removed, so a trailing semicolon in "M;PF;" adds an
                    // empty-string key at position 2.
                    foreach (var currprefix in settings.Groupings.Split(new List<char>() { ';' }.ToArray()))
                    {
                        GlobalController.OrderedPrefixes.Add(currprefix.ToString(), i++);
                    }
                    // "M" must always come first. When it is missing, every other prefix moves
                    // down one place, so "PF;F" becomes M=0, PF=1, F=2, and the repaired order is
                    // written back to the file.
                    if (!GlobalController.OrderedPrefixes.ContainsKey("M"))
                    {
                        // The keys are copied to an array first so the dictionary is not being
                        // enumerated while its values change.
                        foreach (var c in GlobalController.OrderedPrefixes.Keys.ToArray())
                        {
                            GlobalController.OrderedPrefixes[c] = GlobalController.OrderedPrefixes[c] + 1;
                        }
                        GlobalController.OrderedPrefixes.Add("M", 0);
                        needSorting = true;
                    }
                }
                // Save runs only after the using block has closed the reader, so the file is no
                // longer held open when it is rewritten.
                if (needSorting)
                {
                    // Besides writing the repaired Groupings, Save rebuilds the derived lists a
                    // second time on this instance.
                    settings.Save();
                }
                return settings;
            }
            catch (Exception e)
            {
                Logger.WriteLog("error attempting to load settings: " + e.Message + "\r\n" + e.StackTrace);
                // These fallbacks differ from the constructor defaults in one place: the cache
                // limit here is 10000, while a new CaddySettings carries CacheSize 100000.
                GlobalController.MaximumCachedPlayers = 10000;
                GlobalController.TargetLogPlayer = "";
                GlobalController.MinimumOpportunitiesForDeviation = 5;
                // On this instance Vips and Blacks are still null, because only Load and Save
                // build them. When the file exists but fails to load, no Save runs, so they stay
                // null and AllowedSites and AllowedStakes stay empty.
                var settings = new CaddySettings();
                // An existing but unreadable file is left untouched; the defaults apply to this
                // run only, until something calls Save and overwrites it.
                if (!File.Exists(GlobalController.OutputPath + "\\CaddySettings.xml"))
                {
                    settings.Save();
                }
                return settings;
            }
        }

        /// <summary>
        /// Rebuilds Groupings from the current prefix order, writes the file, then re-derives the
        /// stake, site and name lists in the same way Load does. The lock only serialises calls on
        /// this instance.
        /// </summary>
        public void Save()
        {
            try
            {
                // Static Load does not take this lock, so it is not serialised against Save.
                lock (lockObj)
                {
                    var serializer = new XmlSerializer(typeof(CaddySettings));
                    // Groupings always comes from GlobalController.OrderedPrefixes, so a value
                    // assigned to the property directly is replaced on save.
                    Groupings = "";
                    // With no prefix order loaded yet, the default order M, PF, F, T, R is
                    // written, matching the constructor's Groupings.
                    if (GlobalController.OrderedPrefixes == null)
                    {
                        GlobalController.OrderedPrefixes = new Dictionary<string, int>();
                        GlobalController.OrderedPrefixes.Add("M", 0);
                        GlobalController.OrderedPrefixes.Add("PF", 1);
                        GlobalController.OrderedPrefixes.Add("F", 2);
                        GlobalController.OrderedPrefixes.Add("T", 3);
                        GlobalController.OrderedPrefixes.Add("R", 4);
                    }
                    // Prefixes are emitted by ascending position, so {PF:1, M:0, F:2} is written
                    // as "M;PF;F;".
                    foreach (var key in GlobalController.OrderedPrefixes
                                                        .OrderBy(o => o.Value))
                    {
                        Groupings += key.Key + ";";
                    }
                    // This drops the trailing separator, so "M;PF;" becomes "M;PF".
                    if (Groupings.Length > 0)
                    {
                        Groupings = Groupings.Substring(0, Groupings.Length - 1);
                    }

                    // The file is written before the lists are parsed, so an invalid stake or site
                    // entry is still saved and then fails again on the next Load.
                    using (TextWriter writer = new StreamWriter(GlobalController.OutputPath + "\\CaddySettings.xml"))
                    {
                        // Serialize writes the whole public state, including the derived lists as
                        // they stand before they are rebuilt below.
                        serializer.Serialize(writer, this);
                    }
                    // Save pushes only these three values; the logging and print flags reach
                    // GlobalController only through Load.
                    GlobalController.MaximumCachedPlayers = CacheSize;
                    GlobalController.MinimumOpportunitiesForDeviation = MinimumOpportunitiesForDeviation;
                    GlobalController.TargetLogPlayer = TargetLogPlayer;
                    var stakesList = StakesList.Split(new List<char>() { ';' }.ToArray(),
                                                          StringSplitOptions.RemoveEmptyEntries);
                    // A parse failure below leaves the file already written but these lists partly
                    // rebuilt, since the exception is caught and only logged.
                    AllowedStakes = new List<double>();
                    foreach (var s in stakesList)
                    {
                        var amt = double.Parse(s) / 100.0d;
                        AllowedStakes.Add(amt);
                    }
                    var sitesList = SiteList.Split(';');
                    AllowedSites = new List<Sites>();
                    foreach (var site in sitesList)
                    {
                        if (site.Trim() != "")
                        {
                            AllowedSites.Add((Sites)Enum.Parse(typeof(Sites), site, true));
                        }
                    }
                    // The name lists follow the same rules as in Load: blank entries are skipped
                    // and the rest are lowercased without trimming.
                    Vips = new List<string>();
                    Blacks = new List<string>();
                    var subVips = VipList.Split(';');
                    foreach (var vip in subVips)
                    {
                        if (vip.Trim() != "")
                        {
                            Vips.Add(vip.ToLower());
                        }
                    }
                    var subBlacks = BlackList.Split(';');
                    foreach (var black in subBlacks)
                    {
                        if (black.Trim() != "")
                        {
                            Blacks.Add(black.ToLower());
                        }
                    }
                }
            }
            catch (NonFatalException)
            {
            }
            catch (Exception e)
            {
                // A NonFatalException is swallowed without logging, and any other exception is
                // logged and not rethrown. Save returns normally either way, so its caller cannot
                // tell whether the file was written.
                Logger.WriteLog("error attempting to save settings: " + e.Message + "\r\n" + e.StackTrace);
            }
        }
    }
}
