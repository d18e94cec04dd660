/*
 * Keeps the user's preferences in one lazily loaded shared EnvironmentOptions object, read from
 * and written to an XML options file with XmlSerializer. The Instance getter loads the file once
 * and falls back to defaults when the file is missing or unreadable. Save first copies an edited
 * object's values into that shared instance and then writes the edited object to the file. The
 * attributes supply localized names, order and defaults for the grid, and the two converters turn
 * the hand filter and the language into fixed drop-down lists of localized strings. The hand
 * filter is held as an enum but reaches the grid and the XML only as its display name, so the
 * HandFilter getter and setter translate in both directions.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.ComponentModel;
using System.Globalization;
using System.Drawing;
using System.Xml.Serialization;
using System.IO;
using BradeBex.Localization;
using BradeBex.General;
using BradeBex.OpponentModel;

namespace BradeBex.UI
{
    /// <summary>
    /// User preferences, stored as XML in the options file and shown in a property grid.
    /// Browsable(false) members are persisted but hidden from the grid.
    /// </summary>
    [XmlRootAttribute("EnvironmentOptions", IsNullable = false)]
    public class EnvironmentOptions : GlobalizedObject, IOptions
    {
        /// <summary>
        /// Resolves to the EnvironmentOptions type, the same logger typeof would give; Instance and
        /// Save write their debug output here.
        /// </summary>
        private static readonly log4net.ILog log = log4net.LogManager.GetLogger(System.Reflection.MethodInfo.GetCurrentMethod().DeclaringType);

        /// <summary>
        /// Held internally as an enum, but other code and the XML see it only as the localized
        /// string from HandFilter; ShowAll is what unmatched text turns into.
        /// </summary>
        public enum HandFilterOption
        {
            ShowAll,
            ShowQualified,
            ShowWarningsAndErrors,
            ShowErrors
        }

        #region Private Data Members

        [Browsable(false)]
        private static EnvironmentOptions _instance = null;
         
        /// <summary>
        /// Has no property of its own type, so its value is saved and restored only through the
        /// HandFilter display string.
        /// </summary>
        private HandFilterOption _handFilter = HandFilterOption.ShowAll;
        private bool _graphicGameView = true;
        private bool _checkForUpdates = true;
        private bool _confirmConnectToServer = true;
        private string _language = "English";
        private bool _allowTranslating = true;
        /// <summary>
        /// Static, so the value is shared by every instance, including copies and the loaded
        /// singleton.
        /// </summary>
        private static bool _donNoShowTranslateIntroduction = false;
        private bool _showStackSizeWarning = true;
        private bool _showStacksAfterAction = false;
        private bool _collectStatistics = true;
    	private bool _anonymousPlayerNames = false;
        private bool _showOpponentModelWarning = true;
        private bool _showCollectStatsIntroduction = true;
        private bool _registrationSubmitted = false;
        private DateTime _lastCheckForUpdate = DateTime.MinValue;
        /// <summary>
        /// Left null here, unlike the two dictionaries below; MRUFolders creates the list on first
        /// read.
        /// </summary>
        private List<string> _mruFolders = null;
        /// <summary>
        /// Created at construction, so a new or default object already has empty dictionaries for
        /// Copy to clear and refill.
        /// </summary>
        private SerializableDictionary<string, Rectangle> _formBounds = new SerializableDictionary<string, Rectangle>();
        private SerializableDictionary<string, int> _splitterDistances = new SerializableDictionary<string, int>();
		private int _gameChartYAxisIndex = 0;
        private bool _handRangePickerHandGridExpanded = true;
        private bool _handRangePickerOutcomesExpanded = true;
		private RuleBasedOpponentModel.TournamentTypeEnum _handRangeSurveyTournamentType = RuleBasedOpponentModel.TournamentTypeEnum.AllInCall;
        private RuleBasedOpponentModel.BuyInEnum _handRangeSurveyBuyIn = RuleBasedOpponentModel.BuyInEnum.NinetyToHundred;
        private bool _sendHandRangeSurveyResultsToWizard = true;
        private int _handRangeSurveyTutorialStep = 0;
		private bool _newGameAutoAdjustLastStack = true;
		private bool _newGameSmallBlindEliminated = true;
		private string _newGameSiteName = string.Empty;
		private string _newGameTournamentStructureName = string.Empty;
		private string _newGameHeroHoleCards = string.Empty;
		private int _newGameBigBlind = 0;

    	/// <summary>
    	/// Loaded lazily on first access. A missing file, or one that fails to deserialize, leaves
    	/// defaults. After this getter returns, the instance is never null, though the setter can
    	/// replace it.
    	/// </summary>
    	public static EnvironmentOptions Instance
        {
            get
            {
				// Only the first read, or a read after the setter stored null, touches the disk;
				// later reads return the cached object.
				if (_instance == null)
                {
                    try
                    {
						// Derived from the type name, the same call Save uses, so loading and
						// saving always use one file.
						string optionsPath = FileUtil.GetOptionsFilePath(typeof(EnvironmentOptions).Name);
						// A missing file, as on a first run, skips loading without throwing and
						// falls through to the default object below.
						if (File.Exists(optionsPath))
						{
							// The using block closes the reader even when Deserialize throws; the
							// catch below then swallows the error.
							using (StreamReader sr = new StreamReader(optionsPath))
							{
								XmlSerializer serializer = new XmlSerializer(typeof(EnvironmentOptions));
								// Deserializing runs every public setter, including
								// AllowTranslating, which also updates the localization manager.
								_instance = (EnvironmentOptions) serializer.Deserialize(sr);

                                // Log Options.
                                log.DebugFormat("Load EnvironmentOptions");
                                // The load log covers only the settings shown in the grid; hidden
                                // ones, including the survey settings that Save logs, are not
                                // written here.
                                log.DebugFormat("HandFilter={0}", _instance.HandFilter.ToString());
                                log.DebugFormat("GraphicGameView={0}", _instance.GraphicGameView);
                                log.DebugFormat("CheckForUpdates={0}", _instance.CheckForUpdates);
                                log.DebugFormat("ConfirmConnectToServer={0}", _instance.ConfirmConnectToServer);
                                log.DebugFormat("Language={0}", _instance.Language);
                                log.DebugFormat("AllowTranslating={0}", _instance.AllowTranslating);
                                log.DebugFormat("ShowStackSizeWarning={0}", _instance.ShowStackSizeWarning);
                                log.DebugFormat("CollectStatistics={0}", _instance.CollectStatistics);
                                log.DebugFormat("ShowStacksAfterAction={0}", _instance.ShowStacksAfterAction);
                                log.DebugFormat("AnonymousPlayerNames={0}", _instance.AnonymousPlayerNames);
							}
						}
                    }
                    catch (Exception ) 
                    {
                        // Keeping the default values if the EnvironmentOptions file exists but is corrupted.
                    }

                    // Reached when the file is absent or deserialization threw. Either way the
                    // caller gets a default-constructed object, and nothing is written to disk at
                    // this point.
                    if (null == _instance)
                    {
                        _instance = new EnvironmentOptions();
                    }
                }

                return _instance; 
            }
            // Assigning null makes the next read of Instance load the file again.
            set { _instance = value; }
        }

        #endregion

		/// <summary>
		/// XmlSerializer needs a public parameterless constructor to build the object on load, and
		/// Copy() uses it to start from default values.
		/// </summary>
		public EnvironmentOptions()
		{
		}

    	#region Public Methods

        [Browsable(false)]
        public string DisplayName
        {
            // Looked up on each read, so the category name follows the language active at that
            // moment.
            get { return Resources.GetString("Options_Category_Environment"); }
        }
        
        [Browsable(false)]
        public bool HasBrowsableProperties
        {
            get { return true; }
        }

        /// <summary>
        /// Copies this object's values into the shared Instance first, so the running program sees
        /// them even if writing the file then fails. Failures are only logged as warnings.
        /// </summary>
        public void Save()
        {
            try
            {
                // Reading Instance here can itself load the file first if nothing has been loaded
                // yet. When this object already is the Instance, Copy returns at once and only the
                // file write follows.
                Copy(EnvironmentOptions.Instance, this);
                // A StreamWriter opened with only a path overwrites the file, so every save
                // rewrites the whole options set.
                using (StreamWriter sw =
                    new StreamWriter(FileUtil.GetOptionsFilePath(typeof(EnvironmentOptions).Name)))
                {
                    XmlSerializer serializer = new XmlSerializer(typeof(EnvironmentOptions));
                    // Serializes this object, not Instance; after the Copy above both hold the
                    // same values for every member that Copy assigns.
                    serializer.Serialize(sw, this);

                    // Log Options.
                    log.DebugFormat("Save EnvironmentOptions");
                    log.DebugFormat("HandFilter={0}", HandFilter.ToString());
                    log.DebugFormat("GraphicGameView={0}", GraphicGameView);
                    log.DebugFormat("CheckForUpdates={0}", CheckForUpdates);
                    log.DebugFormat("ConfirmConnectToServer={0}", ConfirmConnectToServer);
                    log.DebugFormat("Language={0}", Language);
                    log.DebugFormat("AllowTranslating={0}", AllowTranslating);
                    log.DebugFormat("ShowStackSizeWarning={0}", ShowStackSizeWarning);
                    log.DebugFormat("CollectStatistics={0}", CollectStatistics);
                    log.DebugFormat("ShowStacksAfterAction={0}", ShowStacksAfterAction);
                    log.DebugFormat("AnonymousPlayerNames={0}", AnonymousPlayerNames);
					// The two survey settings appear only in the save log, not in the load log.
					log.DebugFormat("HandRangeSurveyTournamentType={0}", HandRangeSurveyTournamentType.ToString());
			        log.DebugFormat("HandRangeSurveyBuyIn={0}", HandRangeSurveyBuyIn.ToString());
                }
            }
            catch (Exception exception)
            {
                // Only the message is kept. If Copy already ran, the in-memory Instance holds the
                // new values even though the file write failed.
                log.Warn(exception.Message);
            }
        }

        /// <summary>
        /// Collections are cleared and refilled rather than shared, so later edits to one object's
        /// collections do not affect the other. Copying onto itself returns immediately, since
        /// clearing dest would otherwise empty src.
        /// </summary>
        public static void Copy(EnvironmentOptions dest, EnvironmentOptions src)
        {
            if (dest == src) return;

            // Assigned through the public setters, so any setter side effects also run on dest.
            // DoNotShowTranslateIntroduction is not assigned here; its static backing field
            // already gives dest and src the same value.
            dest.AnonymousPlayerNames = src.AnonymousPlayerNames;
            dest.CheckForUpdates = src.CheckForUpdates;
            dest.CollectStatistics = src.CollectStatistics;
            dest.ConfirmConnectToServer = src.ConfirmConnectToServer;
            dest.Language = src.Language;
            // Goes through the AllowTranslating setter, so any copy, even into the detached object
            // built by Copy(), also passes the value to the localization manager.
            dest.AllowTranslating = src.AllowTranslating;
            dest.GameChartYAxisIndex = src.GameChartYAxisIndex;
            dest.HandRangeSurveyTutorialStep = src.HandRangeSurveyTutorialStep;
            dest.FormBounds.Clear();
            foreach (string key in src.FormBounds.Keys)
            {
                dest.FormBounds[key] = src.FormBounds[key];
            }
            dest.GraphicGameView = src.GraphicGameView;
            // Copied as a display string. The setter maps it back to the same enum value because
            // both the src getter and the dest setter look up names in the same current language.
            dest.HandFilter = src.HandFilter;
			dest.HandRangePickerHandGridExpanded = src.HandRangePickerHandGridExpanded;
            dest.HandRangePickerOutcomesExpanded = src.HandRangePickerOutcomesExpanded;
            dest.HandRangeSurveyTournamentType = src.HandRangeSurveyTournamentType;
            dest.HandRangeSurveyBuyIn = src.HandRangeSurveyBuyIn;
            dest.SendHandRangeSurveyResultsToWizard = src.SendHandRangeSurveyResultsToWizard;
            dest.LastCheckForUpdate = src.LastCheckForUpdate;
            // Reads dest.MRUFolders through its getter, which creates the list if it is null, so
            // Clear never runs on a null list here.
            dest.MRUFolders.Clear();
            foreach (string folder in src.MRUFolders)
            {
                dest.MRUFolders.Add(folder);
            }
			dest.NewGameAutoAdjustLastStack = src.NewGameAutoAdjustLastStack;
			dest.NewGameBigBlind = src.NewGameBigBlind;
			dest.NewGameHeroHoleCards = src.NewGameHeroHoleCards;
			dest.NewGameSiteName = src.NewGameSiteName;
			dest.NewGameSmallBlindEliminated = src.NewGameSmallBlindEliminated;
			dest.NewGameTournamentStructureName = src.NewGameTournamentStructureName;
			dest.RegistrationSubmitted = src.RegistrationSubmitted;
            dest.ShowCollectStatsIntroduction = src.ShowCollectStatsIntroduction;
            dest.ShowOpponentModelWarning = src.ShowOpponentModelWarning;
            dest.ShowStacksAfterAction = src.ShowStacksAfterAction;
            dest.ShowStackSizeWarning = src.ShowStackSizeWarning;
            dest.SplitterDistances.Clear();
            foreach (string key in src.SplitterDistances.Keys)
            {
                dest.SplitterDistances[key] = src.SplitterDistances[key];
            }
        }

        /// <summary>
        /// Returns a detached copy built from a default-constructed object, so any member Copy does
        /// not assign keeps its default.
        /// </summary>
        public EnvironmentOptions Copy()
        {
            EnvironmentOptions newOptions = new EnvironmentOptions();
            Copy(newOptions, this);
            return newOptions;
        }

        #endregion

        #region Internal/Public Properties

        /// <summary>
        /// The resource key is built from the enum's description, so renaming a description
        /// requires a matching resource entry.
        /// </summary>
        public static string GetHandFilterDisplayName(HandFilterOption filter)
        {
            // Used by the getter, by each branch of the setter and by HandFilterConverter, so all
            // three see the same resource text and a chosen value maps back to its enum.
            return Resources.GetString("HandFilter_" + MiscUtil.GetEnumDescription(filter));
        }

        /// <summary>
        /// The value is the localized display name, not the enum name, and it is stored that way in
        /// the XML.
        /// </summary>
        [DefaultValue("Show all")]
        [PropertyOrder(5)]
        [GlobalizedPropertyAttribute("Options_Name_HandFilter", Description = "Options_Description_HandFilter")]
        [TypeConverter(typeof(HandFilterConverter))]
        public string HandFilter
        {
            get
            {
                string handFilter = string.Empty;
                // Only the first lookup is guarded. If the ShowAll lookup in the catch throws too,
                // that exception leaves the getter.
                try
                {
                    handFilter = EnvironmentOptions.GetHandFilterDisplayName(_handFilter);
                }
                catch (Exception)
                {
                    // Falls back to the Show All label if the lookup for the current filter
                    // throws.
                    handFilter = EnvironmentOptions.GetHandFilterDisplayName(HandFilterOption.ShowAll);
                }
                return handFilter;
            }
            // Text that matches none of the other display names, including null, becomes ShowAll.
            // The comparison is exact against the current language's names.
            set
            {
				// Each test looks the display name up again. For example, the ShowErrors text
				// fails the first two tests and matches the third, which takes three lookups in
				// one set.
				if (value == GetHandFilterDisplayName(EnvironmentOptions.HandFilterOption.ShowQualified))
                {
                    _handFilter = HandFilterOption.ShowQualified;
                    return;
                }
				if (value == GetHandFilterDisplayName(EnvironmentOptions.HandFilterOption.ShowWarningsAndErrors))
                {
                    _handFilter = HandFilterOption.ShowWarningsAndErrors;
                    return;
                }
				if (value == GetHandFilterDisplayName(EnvironmentOptions.HandFilterOption.ShowErrors))
                {
                    _handFilter = HandFilterOption.ShowErrors;
                    return;
                }

                _handFilter = HandFilterOption.ShowAll;            
            }
        }

        [DefaultValue(true)]
        [PropertyOrder(10)]
        [GlobalizedPropertyAttribute("Options_Name_GraphicGameView", Description = "Options_Description_GraphicGameView")]
        public bool GraphicGameView
        {
            get { return _graphicGameView; }
            set { _graphicGameView = value; }
        }

		/// <summary>
		/// The XML serializer leaves out a value equal to its DefaultValue, and on load the field's
		/// initializer supplies it instead. Each DefaultValue has to match its field's initial
		/// value.
		/// </summary>
		[DefaultValue(true)]
        [GlobalizedPropertyAttribute("Options_Name_CheckForUpdates", Description = "Options_Description_CheckForUpdates")]
        [PropertyOrder(20)]
        public bool CheckForUpdates
        {
            get { return _checkForUpdates; }
            set { _checkForUpdates = value; }
        }

        [PropertyOrder(30)]
        [GlobalizedPropertyAttribute("Options_Name_ConfirmConnectToServer", Description = "Options_Description_ConfirmConnectToServer")]
        [DefaultValue(true)]
        public bool ConfirmConnectToServer
        {
            get { return _confirmConnectToServer; }
            set { _confirmConnectToServer = value; }
        }

        [PropertyOrder(35)]
        [DefaultValue("en")]
        [GlobalizedPropertyAttribute("Options_Name_Language", Description = "Options_Description_Language")]
        [TypeConverter(typeof(LanguageConverter))]
        public string Language
        {
            get { return _language; }
            set { _language = value; }
        }

        [PropertyOrder(36)]
        [GlobalizedPropertyAttribute("Options_Name_AllowTranslating", Description = "Options_Description_AllowTranslating")]
        [DefaultValue(true)]
        public bool AllowTranslating
        {
            // The getter returns only the field; it does not read the localization manager's state
            // back.
            get { return _allowTranslating; }
            // Passes the change on to the localization manager each time it is set, not only when
            // it is saved.
            set 
            { 
                // The field is set before the manager is called, so the getter already reports the
                // new value even if that call throws.
                _allowTranslating = value;
                LocalizationManager.Instance.SetAllowTransation(value);
            }
        }

        [DefaultValue(true)]
        [PropertyOrder(40)]
        [GlobalizedPropertyAttribute("Options_Name_ShowStackSizeWarning", Description = "Options_Description_ShowStackSizeWarning")]
        public bool ShowStackSizeWarning
        {
            get { return _showStackSizeWarning; }
            set { _showStackSizeWarning = value; }
        }

        [DefaultValue(false)]
        [GlobalizedPropertyAttribute("Options_Name_ShowStacksAfterAction", Description = "Options_Description_ShowStacksAfterAction")]
        [PropertyOrder(50)]
        public bool ShowStacksAfterAction
        {
            get { return _showStacksAfterAction; }
            set { _showStacksAfterAction = value; }
        }

        [GlobalizedPropertyAttribute("Options_Name_CollectStatistics", Description = "Options_Description_CollectStatistics")]
        [DefaultValue(true)]
        [PropertyOrder(60)]
        public bool CollectStatistics
        {
            get { return _collectStatistics; }
            set { _collectStatistics = value; }
        }

    	[GlobalizedPropertyAttribute("Options_Name_AnonymousPlayerNames", Description = "Options_Description_AnonymousPlayerNames")]
        [PropertyOrder(70)]
		[DefaultValue(false)]
    	public bool AnonymousPlayerNames
    	{
    		get { return _anonymousPlayerNames; }
    		set { _anonymousPlayerNames = value; }
    	}
    	
        [Browsable(false)]
        public bool ShowOpponentModelWarning
        {
            get { return _showOpponentModelWarning; }
            set { _showOpponentModelWarning = value; }
        }

        [Browsable(false)]
        public bool ShowCollectStatsIntroduction
        {
            get { return _showCollectStatsIntroduction; }
            set { _showCollectStatsIntroduction = value; }
        }

        [Browsable(false)]
        public bool RegistrationSubmitted
        {
            get { return _registrationSubmitted; }
            set { _registrationSubmitted = value; }
        }

        /// <summary>
        /// DateTime.MinValue until it is set. A file without this element leaves the same value
        /// after load, because the deserializer keeps the field's initial value.
        /// </summary>
        [Browsable(false)]
        public DateTime LastCheckForUpdate
        {
            get { return _lastCheckForUpdate; }
            set { _lastCheckForUpdate = value; }
        }

        /// <summary>
        /// Created on first read, so callers and Copy never get null even after the setter is given
        /// null.
        /// </summary>
        [Browsable(false)]
        public List<string> MRUFolders
        {
            get
            {
                if (_mruFolders == null)
                {
                    _mruFolders = new List<string>();
                }
                return _mruFolders;
            }
            set
            {
                _mruFolders = value;
            }
        }

        /// <summary>
        /// Copy clears and refills dest's existing dictionary instead of assigning a new one, so a
        /// reference taken from dest before the copy sees the copied entries.
        /// </summary>
        [Browsable(false)]
        public SerializableDictionary<string, Rectangle> FormBounds
        {
            get { return _formBounds; }
            set { _formBounds = value; }
        }

        [Browsable(false)]
        public SerializableDictionary<string, int> SplitterDistances
        {
            get { return _splitterDistances; }
            set { _splitterDistances = value; }
        }

        /// <summary>
        /// No range check is made here; whatever index is loaded or set is returned unchanged to
        /// the chart code that reads it.
        /// </summary>
        [Browsable(false)]
		public int GameChartYAxisIndex    
		{
			get { return _gameChartYAxisIndex; }
			set { _gameChartYAxisIndex = value;}
		}

        [Browsable(false)]
        public bool HandRangePickerHandGridExpanded
        {
            get { return _handRangePickerHandGridExpanded; }
            set { _handRangePickerHandGridExpanded = value; }
        }

        [Browsable(false)]
        public bool HandRangePickerOutcomesExpanded
        {
            get { return _handRangePickerOutcomesExpanded; }
            set { _handRangePickerOutcomesExpanded = value; }
        }

        [Browsable(false)]
        public RuleBasedOpponentModel.TournamentTypeEnum HandRangeSurveyTournamentType
        {
        	get { return _handRangeSurveyTournamentType; }
			set { _handRangeSurveyTournamentType = value; }
        }

        [Browsable(false)]
        public RuleBasedOpponentModel.BuyInEnum HandRangeSurveyBuyIn
        {
            get { return _handRangeSurveyBuyIn; }
            set { _handRangeSurveyBuyIn = value; }
        }

        [Browsable(false)]
        public bool SendHandRangeSurveyResultsToWizard
        {
            get { return _sendHandRangeSurveyResultsToWizard; }
            set { _sendHandRangeSurveyResultsToWizard = value; }
        }

        [Browsable(false)]
        public int HandRangeSurveyTutorialStep
        {
            get { return _handRangeSurveyTutorialStep; }
            set { _handRangeSurveyTutorialStep = value; }
        }

		[Browsable(false)]
		public bool NewGameAutoAdjustLastStack
		{
			get { return _newGameAutoAdjustLastStack; }
			set { _newGameAutoAdjustLastStack = value; }
		}

		[Browsable(false)]
		public bool NewGameSmallBlindEliminated
		{
			get { return _newGameSmallBlindEliminated; }
			set { _newGameSmallBlindEliminated = value; }
		}

		[Browsable(false)]
		public string NewGameSiteName
		{
			get { return _newGameSiteName; }
			set { _newGameSiteName = value; }
		}

		[Browsable(false)]
		public string NewGameTournamentStructureName
		{
			get { return _newGameTournamentStructureName; }
			set { _newGameTournamentStructureName = value; }
		}

		[Browsable(false)]
		public string NewGameHeroHoleCards
		{
			get { return _newGameHeroHoleCards; }
			set { _newGameHeroHoleCards = value; }
		}

		[Browsable(false)]
		public int NewGameBigBlind
		{
			get { return _newGameBigBlind; }
			set { _newGameBigBlind = value; }
		}

        /// <summary>
        /// Because the backing field is static, loading a file sets this for the whole program.
        /// Saving any object writes the current shared value.
        /// </summary>
        [DefaultValue(false)]
        [Browsable(false)]
        public bool DoNotShowTranslateIntroduction
        {
            get { return _donNoShowTranslateIntroduction; }
            set { _donNoShowTranslateIntroduction = value; }
        }
        #endregion
    }

    /// <summary>
    /// Restricts the grid to the four localized filter names. Because the list is exclusive, free
    /// text cannot be typed in.
    /// </summary>
    public class HandFilterConverter : StringConverter
    {
        /// <summary>
        /// Returning true makes the property grid show a drop-down list for HandFilter.
        /// </summary>
        public override bool GetStandardValuesSupported(ITypeDescriptorContext context)
        {
            return true;
        }

        public override bool GetStandardValuesExclusive(ITypeDescriptorContext context)
        {
            // true if field entries are exhaustive (that is, no more string values are valid)
            return true;
        }

        public override StandardValuesCollection GetStandardValues(ITypeDescriptorContext context)
        {
            // Built on each call, so the list follows the current language. The order here is the
            // order shown, and it matches the order of the enum members.
            string[] values =
            {
                EnvironmentOptions.GetHandFilterDisplayName(EnvironmentOptions.HandFilterOption.ShowAll),
                EnvironmentOptions.GetHandFilterDisplayName(EnvironmentOptions.HandFilterOption.ShowQualified), 
                EnvironmentOptions.GetHandFilterDisplayName(EnvironmentOptions.HandFilterOption.ShowWarningsAndErrors), 
                EnvironmentOptions.GetHandFilterDisplayName(EnvironmentOptions.HandFilterOption.ShowErrors)
            };
            return new StandardValuesCollection(values);
        }
    }


    /// <summary>
    /// Used by Language through its TypeConverter attribute, so the grid offers a list of culture
    /// names for that property.
    /// </summary>
    public class LanguageConverter : StringConverter
    {
        public override bool GetStandardValuesSupported(ITypeDescriptorContext context)
        {
            return true;
        }

        public override bool GetStandardValuesExclusive(ITypeDescriptorContext context)
        {
            // Exclusive, so only a listed name can be picked, and the Language value stored in the
            // XML is that display name.
            return true;
        }

        /// <summary>
        /// Offers the display names of every neutral culture. These are in the current UI culture's
        /// language, so the stored string depends on the language active when it was chosen.
        /// </summary>
        public override StandardValuesCollection GetStandardValues(ITypeDescriptorContext context)
        {
            CultureInfo[] infoArray = CultureInfo.GetCultures(CultureTypes.NeutralCultures);
            string[] values = new string[infoArray.Length];
            for(int i=0; i<infoArray.Length; i++)
            {
				// The names keep the order GetCultures returns them in; no sorting is applied.
				values[i] = infoArray[i].DisplayName;
            }
            return new StandardValuesCollection(values);
        }
    }
}
