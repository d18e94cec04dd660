/*
 * Central model for the note application, which loads state and coordinates the other parts. The
 * constructor reads settings, note definitions, word mappings, colour definitions and database
 * connections from disk, in that order, and publishes shared values to the static
 * GlobalController. It owns the main NoteTaker's lifecycle: creating it, starting it on the thread
 * pool, and pausing, stopping, restarting or resetting it. It keeps the active, inactive and full
 * definition collections in step with the per-definition XML files under DefinitionPath. Events
 * from NoteTaker are re-raised as this model's own events, with the model as sender.
 */
#region Using Directives

using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Threading;
using System.Xml.Serialization;

using RennoRio.Business;
using RennoRio.Business.Database;

#endregion

namespace NoteCaddy.Business
{
    /// <summary>
    /// Must be built through the constructor, which creates every collection; an exception there is
    /// only logged, so later calls can meet null collections.
    /// </summary>
    public class CaddyModel
    {
        /// <summary>
        /// Backing list for Databases; index 0 is the database used for metrics, player lookups and
        /// directory-based task note takers.
        /// </summary>
        private List<AbstractPostgre> databases;
        private object borgLock = new object();
        /// <summary>
        /// Held for the whole of LoadNoteDefinitions so two reloads cannot interleave their Clear
        /// and Add calls on the shared collections.
        /// </summary>
        private object loadLock = new object();

        public WordMappings WordMappings { get; set; }

        public ObservableCollection<ReadDescription> ActiveNoteDefinitions { get; private set; }
        public ObservableCollection<ReadDescription> InactiveNoteDefinitions { get; private set; }
        /// <summary>
        /// Union of the active and inactive definitions; SaveDefinition, Terminate and ResetNotes
        /// iterate it to rewrite every definition file.
        /// </summary>
        public List<ReadDescription> AllNoteDefinitions { get; private set; }
        public ObservableCollection<ColorDefinition> ActiveColorDefinitions { get; private set; }
        public ObservableCollection<ColorDefinition> InactiveColorDefinitions { get; private set; }
        public ColorManager ColorManager { get; set; }

        public CyborgNotes CyborgNotes { get; set; }
        public object CaddyReport { get; set; }
        public bool IsEmbedded { get; set; }
        public bool IsCaddyReportManuallyClosed { get; set; }

        public NoteFormatter NoteFormatter { get; set; }

        /// <summary>
        /// Assigning this property has side effects, so changing connections goes through the
        /// setter rather than the field.
        /// </summary>
        public List<AbstractPostgre> Databases
        {
            get { return databases; }
            // A running NoteTaker holds the old database list, so it is stopped first; the stop is
            // queued on the thread pool and finishes after this setter returns.
            set
            {
                databases = value;
                if ( NoteTaker != null )
                    StopAllNoteTaking(false);

                // Reading Count means a null assignment throws here; an empty list skips the
                // metric refresh.
                if ( databases.Count > 0 )
                    databases[0].UpdateDefinitionMetricsFromDatabase(AllNoteDefinitions);

                // Published globally so code holding no model reference sees the same connections.
                GlobalController.Databases = databases;
            }
        }

        public CaddySettings Settings { get; set; }
        public string OutputPath { get; set; }
        public NoteTaker NoteTaker { get; set; }
        public string DefinitionPath { get; private set; }
        public string HemPopupsLocation
        {
            get { return GlobalController.HemPopupsLocation; }
            // Changing the popup location re-registers every active definition with its popup
            // through RestoreCaddyPopups.
            set
            {
                GlobalController.HemPopupsLocation = value;
                RestoreCaddyPopups();
            }
        }

        public List<string> FreeDefinitions
        {
            // Builds a new list of seven fixed ID strings on every read, so callers may modify the
            // result without affecting later reads.
            get
            {
                return new List<string>{"1d80bb3e-b485-439d-bb2f-f8fce2dc6a62",
                                        "25982d67-68f5-40b3-9506-5a3f47e9419d",
                                        "57507479-616c-47f5-9725-c7e96e2c9819",
                                        "7d51938c-3683-4475-bea8-a8727a78f223",
                                        "fb83fdc8-0f97-4da2-a94d-5052205d9742",
                                        "3a2112e9-b886-4a06-a647-dee0736008a6",
                                        "140f8d0f-8b1c-4a0f-8c90-033cfb253e60"};
            }
        }
        public List<ReadDescription> OrderedNoteDefinitions
        {
            get
            {
                // Inner join on category: an active definition whose Category has no
                // OrderedPrefixes entry is left out of the result. Sorting is by the prefix's
                // order value, then by name.
                var noteDefs = from n in ActiveNoteDefinitions
                               join g in GlobalController.OrderedPrefixes
                                on n.Category equals g.Key
                               orderby g.Value, n.Name
                               select n;
                return new List<ReadDescription>(noteDefs);
            }
        }
        /// <summary>
        /// Filled only by LoadBadges, which runs only in embedded mode; in desktop mode this stays
        /// null.
        /// </summary>
        public Dictionary<int, Badge> BadgeMappings { get; set; }
        public bool IsSNGWizardRunning { get; set; }
        public PlayerLibrary PlayerLibrary
        {
            get { return GlobalController.PlayerLibrary; }
        }
        public HeroTableNotes HeroTableNotes { get; private set; }
        public PlayerNotes PlayerNotes { get; private set; }

        public event EventHandler<WizardRequestEventArgs> requestWizard;
        public event EventHandler<DefinitionCreatedArgs> definitionCreated;
        public event EventHandler<DefinitionModifiedArgs> definitionModified;
        public event EventHandler<DefinitionInactivatedArgs> definitionInactivated;
        public event EventHandler<DefinitionActivatedArgs> definitionActivated;
        public event EventHandler<EventArgs> requestClearTasks;
        public event EventHandler<ReplayerRequestedEventArgs> replayerRequested;
        public event EventHandler<EventArgs> terminating;
        public event EventHandler<EventArgs> handProcessingStopped;
        public event EventHandler<EventArgs> notesReset;
        public event EventHandler<GlobalLogEventArgs> globalLogRequested;
        public event EventHandler<NotesFoundEventArgs> handProcessed;
        public event EventHandler<CaddyReportEventArgs> caddyReportItemReady;
        public event EventHandler<EventArgs> noteProcessStarted;

        /// <summary>
        /// Accepts only the two passwords tested below; any other value throws, and the outer catch
        /// logs it and leaves the model unloaded.
        /// </summary>
        public CaddyModel(string definitionPath, string outputPath, bool isEmbedded, string password)
        {
            try
            {
                if (!password.In("PASG", "PONCHO"))
                    throw new Exception("Object reference not set to an instance of an object.");

                ActiveNoteDefinitions = new ObservableCollection<ReadDescription>();
                InactiveNoteDefinitions = new ObservableCollection<ReadDescription>();
                ActiveColorDefinitions = new ObservableCollection<ColorDefinition>();
                InactiveColorDefinitions = new ObservableCollection<ColorDefinition>();
                AllNoteDefinitions = new List<ReadDescription>();

                // OutputPath is also copied into GlobalController so code without a model
                // reference writes logs and files to the same folder.
                OutputPath = outputPath;
                DefinitionPath = definitionPath;
                GlobalController.OutputPath = outputPath;

                IsEmbedded = isEmbedded;
                // Log files from an earlier run are removed at start; a locked or missing file is
                // ignored so startup continues.
                try
                {
                    if ( File.Exists(OutputPath + @"\NoteCaddy error_log.txt") )
                        File.Delete(OutputPath + @"\NoteCaddy error_log.txt");
                }
                catch { }

                try
                {
                    if ( File.Exists(OutputPath + @"\NoteCaddy LOG.txt") )
                        File.Delete(OutputPath + @"\NoteCaddy LOG.txt");
                }
                catch { }

                // ApplicationMode must be set before the loads below, since shared code reads it
                // globally.
                if ( isEmbedded )
                    GlobalController.ApplicationMode = ApplicationMode.Embedded;
                else
                    GlobalController.ApplicationMode = ApplicationMode.Desktop;

                // Order matters: definitions need Settings for groupings, mappings need Settings
                // for the formatter, and LoadDatabases needs Settings for connection details.
                Settings = CaddySettings.Load();
                LoadNoteDefinitions();
                LoadNoteMappings();
                LoadColorDefinitions();

                // LoadDatabases assigns through the Databases setter, which already refreshes
                // metrics from the first database when one exists.
                LoadDatabases();

                if ( Databases.Count > 0 )
                {
                    Databases[0].UpdateDefinitionMetricsFromDatabase(AllNoteDefinitions);
                    
                }

                // These note stores are filled later by NoteTaker event handlers; PlayerNotes
                // receives this model.
                CyborgNotes = new CyborgNotes();
                HeroTableNotes = new HeroTableNotes();
                PlayerNotes = new PlayerNotes(this);


                // Embedded mode loads badge images and turns logging off both in Settings and
                // globally.
                if ( isEmbedded )
                {
                    LoadBadges();
                    Settings.EnableLogging = false;
                    GlobalController.IsLogging = false;
                }

                // Global log requests are forwarded to this model's own globalLogRequested
                // subscribers.
                GlobalController.globalLogRequested += GlobalController_globalLogRequested;

                // The backup worker runs asynchronously, so the constructor returns without
                // waiting for it.
                DefinitionBackup bw = new DefinitionBackup(DefinitionPath);
                bw.RunWorkerAsync();
            }
            catch (Exception ex)
            {
                Logger.WriteError("Error in constructor: " + ex.Message);
            }
        }

        /// <summary>
        /// Rebuilds every definition collection from the XML files in DefinitionPath. It is also
        /// called again after a download completes and after SaveDefinitionAs.
        /// </summary>
        public void LoadNoteDefinitions()
        {
            lock (loadLock)
            {
                ActiveNoteDefinitions.Clear();
                InactiveNoteDefinitions.Clear();
                AllNoteDefinitions.Clear();

                // GlobalController receives a separate snapshot of only the active definitions,
                // not the observable collection itself.
                List<ReadDescription> allDefinitions = ReadDescription.LoadReadsFromDirectory(DefinitionPath);
                GlobalController.NoteDefinitions = new List<ReadDescription>(allDefinitions.Where( d => d.IsActive ));

                // initialize the OrderedPrefixes		
                bool isNewGroupingFound = false;
                // Active definitions go into both the active list and the full list. A category
                // not yet in OrderedPrefixes is appended to the semicolon-separated
                // Settings.Groupings and registered there.
                foreach ( ReadDescription active in from d in allDefinitions where d.IsActive select d )
                {
                    ActiveNoteDefinitions.Add(active);
                    AllNoteDefinitions.Add(active);
                    // current is reset to 0 on every pass, so each newly found category is
                    // registered with order 0 and sorts among other order-0 categories by name.
                    int current = 0;
                    if ( GlobalController.OrderedPrefixes.Keys.Where( p => p == active.Category ).Count() == 0 )
                    {
                        Settings.Groupings += ";" + active.Category;
                        GlobalController.OrderedPrefixes.Add(active.Category, current++);
                        isNewGroupingFound = true;
                    }
                }

                // Settings are written only when a new category was found, which avoids a save on
                // every reload.
                if ( isNewGroupingFound )
                    Settings.Save();

                // Inactive definitions are added after the active ones, so AllNoteDefinitions
                // lists active definitions first.
                foreach ( ReadDescription nonactive in from d in allDefinitions where !d.IsActive select d )
                {
                    InactiveNoteDefinitions.Add(nonactive);
                    AllNoteDefinitions.Add(nonactive);
                }

                // An embedded install with no definition files starts a background download;
                // ddl_ProgressChanged then reloads and starts processing.
                if ( AllNoteDefinitions.Count == 0 && IsEmbedded )
                {
                    Dictionary<long, List<long>> map = new Dictionary<long, List<long>>();
                    map.Add(4, new List<long>() );

                    DefinitionDownloader ddl = new DefinitionDownloader(this, map);
                    ddl.ProgressChanged += ddl_ProgressChanged;
                    ddl.RunWorkerAsync();
                }
            }
        }

        /// <summary>
        /// Acts only on the 100% report: it reloads definitions from disk, clears existing notes,
        /// and then starts note taking with slow motion off.
        /// </summary>
        void ddl_ProgressChanged(object sender, System.ComponentModel.ProgressChangedEventArgs e)
        {
            if ( e.ProgressPercentage == 100 )
            {
                LoadNoteDefinitions();
                ResetNotes(false);
                StartMainNoteTaking(false);
            }
            
        }

        /// <summary>
        /// Reads the colour file from OutputPath, writing the built-in default content first when
        /// the file is missing, then splits the definitions by IsInactive.
        /// </summary>
        public void LoadColorDefinitions()
        {
            ActiveColorDefinitions.Clear();
            InactiveColorDefinitions.Clear();

            string definitionPath = OutputPath + @"\ColorDefinitions.xml";

            if ( !File.Exists(definitionPath) )
                File.WriteAllText(definitionPath, NoteCaddy.Business.Rennorio.Business.DefaultColors.ColorFile);

            // ColorManager keeps the full loaded set; the two observable collections only
            // partition its Definitions.
            ColorManager = ColorManager.Load(definitionPath);

            foreach ( ColorDefinition active in ColorManager.Definitions.Where(d => !d.IsInactive) )
            {
                ActiveColorDefinitions.Add(active);
            }

            foreach ( ColorDefinition inactive in ColorManager.Definitions.Where(d => d.IsInactive) )
            {
                InactiveColorDefinitions.Add(inactive);
            }
        }

        /// <summary>
        /// Must run after Settings is loaded and before any NoteTaker is built, because the
        /// formatter created here is passed to every NoteTaker.
        /// </summary>
        public void LoadNoteMappings()
        {
            string mappingPath = OutputPath + @"\defaultmappings.xml";

            WordMappings = WordMappings.LoadFromFile(mappingPath);

            NoteFormatter = new NoteFormatter(WordMappings, Settings.IsPrintValuesForImplicits);
        }

        /// <summary>
        /// The stored password is decrypted only when present; otherwise an empty string is passed
        /// to GetDatabases.
        /// </summary>
        public void LoadDatabases()
        {
            string pass = "";
            if ( !string.IsNullOrEmpty(Settings.Password) )
                pass = Security.DecryptString(Settings.Password, "ENCRYPTION_SALT_PLACEHOLDER");

            // Assigned through the property, so a running NoteTaker is stopped and metrics are
            // refreshed from the new first database.
            Databases = AbstractPostgre.GetDatabases( Settings.ServerName, Settings.PortNumber, Settings.Username, pass, Settings.DBName, Settings.EnableLogging);
        }

        /// <summary>
        /// Builds the main NoteTaker from the current Settings, active definitions and colour
        /// definitions, then wires its events to this model's handlers.
        /// </summary>
        private void LoadNoteTaker()
        {
            // The active lists are copied with ToList, so later activation changes do not reach
            // this NoteTaker until a new one is built.
            NoteTaker = new NoteTaker(this, Settings.ThreadCount, ActiveNoteDefinitions.ToList(), NoteFormatter, Databases,
                                        true, Settings.EnableLogging,
                                        Settings.UseFilters, Settings.IncludeTournamentHands, Settings.IncludeCashHands,
                                        Settings.AllowedSites, Settings.AllowedStakes, Settings.Vips, Settings.Blacks, ActiveColorDefinitions.ToList(),
                                        Settings.SortNotesByStreet, Settings.IsProcessHeroReads, Settings.PT3Compression, Settings.HighlightNotes,
                                        Settings.IsShowPercentage, Settings.AddSpaceBetweenGroups, Settings.IsProcessHoldem, Settings.IsProcessOmaha,
                                        Settings.TurboMode2, Settings.MinimumDate, Settings.MaximumDate, Settings.ImplicitWeaknessSparkValue,
                                        Settings.ImplicitStrengthSparkValue, IsEmbedded, true);

            // Handlers are attached to each newly built NoteTaker, and every one re-raises or
            // records events for this model.
            NoteTaker.caddyReportItemReady += NoteTaker_caddyReportItemReady;
            NoteTaker.cyborgNoteReady += NoteTaker_cyborgNoteReady;
            NoteTaker.requestLastHands += NoteTaker_requestLastHands;
            NoteTaker.requestWizard += NoteTaker_requestWizard;
            NoteTaker.handProcessed += NoteTaker_handProcessed;
            NoteTaker.requestHeroTableNote += NoteTaker_requestHeroTableNote;

        }

        /// <summary>
        /// Copies the latest processed hand markers for the four game/format combinations from the
        /// current database into the NoteTaker.
        /// </summary>
        void NoteTaker_requestLastHands(object sender, EventArgs e)
        {
            try
            {
                // Any failure leaves the NoteTaker's previous markers unchanged, because the
                // exception is swallowed.
                AbstractPostgre.MaxHands hands = NoteTaker.CurrentDatabase.GetLastHandsProcessed();
                NoteTaker.CurrentHoldemCash = hands.HoldemCash;
                NoteTaker.CurrentHoldemTournament = hands.HoldemTournament;
                NoteTaker.CurrentOmahaCash = hands.OmahaCash;
                NoteTaker.CurrentOmahaTournament = hands.OmahaTournament;
            }
            catch { }
        }

        /// <summary>
        /// Fifteen badges, keys 0 to 14, and each key equals the badge's Index.
        /// </summary>
        private void LoadBadges()
        {
            BadgeMappings = new Dictionary<int, Badge>();

            BadgeMappings.Add(0, new Badge { Bitmap = BitmapFromResource("user_thief_baldie.png"), Index = 0, ImageSource = "user_thief_baldie.png" });
            BadgeMappings.Add(1, new Badge { Bitmap = BitmapFromResource("turtle2.png"), Index = 1, ImageSource = "turtle2.png" });
            BadgeMappings.Add(2, new Badge { Bitmap = BitmapFromResource("slow.png"), Index = 2, ImageSource = "slow.png" });
            BadgeMappings.Add(3, new Badge { Bitmap = BitmapFromResource("police.png"), Index = 3, ImageSource = "police.png" });
            BadgeMappings.Add(4, new Badge { Bitmap = BitmapFromResource("phone3.png"), Index = 4, ImageSource = "phone3.png" });
            BadgeMappings.Add(5, new Badge { Bitmap = BitmapFromResource("phone.png"), Index = 5, ImageSource = "phone.png" });
            BadgeMappings.Add(6, new Badge { Bitmap = BitmapFromResource("peanut.png"), Index = 6, ImageSource = "peanut.png" });
            BadgeMappings.Add(7, new Badge { Bitmap = BitmapFromResource("nut.png"), Index = 7, ImageSource = "nut.png" });
            BadgeMappings.Add(8, new Badge { Bitmap = BitmapFromResource("hero.png"), Index = 8, ImageSource = "hero.png" });
            BadgeMappings.Add(9, new Badge { Bitmap = BitmapFromResource("barrel.png"), Index = 9, ImageSource = "barrel.png" });
            BadgeMappings.Add(10, new Badge { Bitmap = BitmapFromResource("flip-flop-icon.png"), Index = 10, ImageSource = "flip-flop-icon.png" });
            BadgeMappings.Add(11, new Badge { Bitmap = BitmapFromResource("donkey.png"), Index = 11, ImageSource = "donkey.png" });
            BadgeMappings.Add(12, new Badge { Bitmap = BitmapFromResource("corn.png"), Index = 12, ImageSource = "corn.png" });
            BadgeMappings.Add(13, new Badge { Bitmap = BitmapFromResource("check.png"), Index = 13, ImageSource = "check.png" });
            BadgeMappings.Add(14, new Badge { Bitmap = BitmapFromResource("money.gif"), Index = 14, ImageSource = "money.gif" });
        }

        private Bitmap BitmapFromResource(string name)
        {
            // WPF pack URI to a resource embedded under Badges in the NoteCaddy.Business assembly.
            Uri uri = new Uri(string.Format("pack://application:,,,/NoteCaddy.Business;component/Badges/{0}", name));
            return new Bitmap(System.Windows.Application.GetResourceStream(uri).Stream);
        }

        /// <summary>
        /// Records a note confirmed through the SNG wizard and persists it. It does nothing when no
        /// main NoteTaker exists.
        /// </summary>
        public void ConfirmSNGWizardNote(Hand hand, TablePlayer player, NoteDetails note)
        {
            if ( NoteTaker == null )
                return;

            // A player without a positive Id is looked up again by name and site, using the first
            // database.
            if ( player.Player.Id <= 0 )
                player.Player = GlobalController.PlayerLibrary.GetPlayer(player.Name, player.Player.Site, databases[0]);

            // With zero instances, the first guilty hand ID is negated in place and the instance
            // count is left alone; otherwise TotalInstances goes up by one.
            if ( note.Instances == 0 && note.GuiltyHands.Count > 0 )
                note.GuiltyHands[0] = -note.GuiltyHands[0];
            else
                note.Definition.TotalInstances += 1;

            // Opportunities increase by one in both branches.
            note.Definition.TotalOpportunities += 1;

            bool dummy;
            // The out flag from PersistNote is not used here.
            NoteTaker.PersistNote(note, player, hand, out dummy);
        }

        /// <summary>
        /// Order is: persist the flag to the definition's file, notify listeners, move the
        /// definition between the observable lists, then republish the active snapshot globally.
        /// </summary>
        public void SetDefinitionActive(ReadDescription definition)
        {
            definition.IsActive = true;
            definition.SaveToFile(DefinitionPath + @"\" + definition.Name + ".xml");

            // Subscribers run before the collections change, so inside the handler the definition
            // is still in InactiveNoteDefinitions.
            if ( definitionActivated != null )
                definitionActivated(this, new DefinitionActivatedArgs(definition));

            InactiveNoteDefinitions.Remove(definition);
            ActiveNoteDefinitions.Add(definition);
            // A new list replaces the global snapshot instead of editing it, so holders of the old
            // list keep a stable copy.
            GlobalController.NoteDefinitions = new List<ReadDescription>(ActiveNoteDefinitions);
        }

        /// <summary>
        /// Mirror of SetDefinitionActive: the file is saved and the event raised before the
        /// definition moves from the active list to the inactive list.
        /// </summary>
        public void SetDefinitionInactive(ReadDescription definition)
        {
            definition.IsActive = false;
            definition.SaveToFile(DefinitionPath + @"\" + definition.Name + ".xml");

            if ( definitionInactivated != null )
                definitionInactivated(this, new DefinitionInactivatedArgs(definition));

            InactiveNoteDefinitions.Add(definition);
            ActiveNoteDefinitions.Remove(definition);
            GlobalController.NoteDefinitions = new List<ReadDescription>(ActiveNoteDefinitions);
        }

        /// <summary>
        /// Saves a new or edited definition under its current name, handles a rename, and rewrites
        /// every other definition file. originalName is the file name before editing.
        /// </summary>
        public void SaveDefinition(ReadDescription definition, string originalName)
        {
            // new or modified definition?
            bool isExistingDefinition = (File.Exists(DefinitionPath + @"\" + definition.Name + ".xml") ||
                                    File.Exists(DefinitionPath + @"\" + originalName + ".xml"));
            // A definition counts as new only when neither its current name nor its original name
            // has a file.
            if ( !isExistingDefinition )
            {
                definition.State = ReadDescriptionStates.New;
                // Backup folder named from year, month and day without zero padding, so each day
                // gets one folder shared by all new definitions.
                string backupPath = string.Format(@"{0}\backup_{1}-{2}-{3}", DefinitionPath, DateTime.Now.Year, DateTime.Now.Month, DateTime.Now.Day);
                if ( !Directory.Exists(backupPath) )
                    Directory.CreateDirectory(backupPath);

                // this is a backup save, but because the backup directory is not monitored by the iFileWatcher
                // there will be no exceptions that the file is locked for writing
                definition.SaveToFile(backupPath + "\\" + definition.Name + ".xml");

                // New definitions are added as active before the rename check below, so a later
                // exception leaves them in the collections.
                AllNoteDefinitions.Add(definition);
                ActiveNoteDefinitions.Add(definition);
                if ( definitionCreated != null )
                    definitionCreated(this, new DefinitionCreatedArgs(definition));
            }
            else
            {
                // Existing definitions only change State and notify listeners; their place in the
                // collections stays the same.
                definition.State = ReadDescriptionStates.Modified;
                if ( definitionModified != null )
                    definitionModified(this, new DefinitionModifiedArgs(definition));
            }

            // if original is blank, then this is being saved after adding a new Filter
            if ( originalName != "" && originalName != definition.Name.Trim() )
            {
                // if original is not named "New_Note_Definition" and a file with the same name exists
                // then it is already in use and we need to alert the user
                if ( originalName != "New_Note_Definition" && 
                     File.Exists(DefinitionPath + @"\" + definition.Name + ".xml") )
                {
                    // Refuses to overwrite another definition's file when renaming, except when
                    // the original is the default new-definition name.
                    throw new NonFatalException("A definition with the name " + definition.Name + " already exists");
                }
                
                // The old file is removed before the new one is written, so a rename leaves only
                // one file for the definition.
                File.Delete(DefinitionPath + @"\" + originalName + ".xml");
            }

            definition.SaveToFile(DefinitionPath + @"\" + definition.Name + ".xml");

            // Every other definition is rewritten to its own file; entries whose name equals the
            // original or new name are skipped, so the definition just saved is not written twice.
            foreach ( ReadDescription caddyDef in AllNoteDefinitions )
            {
                if ( caddyDef.Name.In(originalName, definition.Name) )
                    continue;

                caddyDef.SaveToFile(DefinitionPath + @"\" + caddyDef.Name + ".xml");
            }
        }

        /// <summary>
        /// Saves a copy of the definition under its current name with a fresh ID, then reloads all
        /// collections from disk so the copy appears in them.
        /// </summary>
        public void SaveDefinitionAs(ReadDescription definition)
        {
            XmlSerializer serializer = new XmlSerializer(typeof(ReadDescription));

            // new or modified definition?
            bool isExistingDefinition = (File.Exists(DefinitionPath + @"\" + definition.Name + ".xml"));
            if ( !isExistingDefinition )
            {
                definition.State = ReadDescriptionStates.New;
                string backupPath = string.Format(@"{0}\backup_{1}-{2}-{3}", DefinitionPath, DateTime.Now.Year, DateTime.Now.Month, DateTime.Now.Day);
                if ( !Directory.Exists(backupPath) )
                    Directory.CreateDirectory(backupPath);

                // this is a backup save, but because the backup directory is not monitored by the iFileWatcher
                // there will be no exceptions that the file is locked for writing
                definition.SaveToFile(backupPath + "\\" + definition.Name + ".xml");

                if ( definitionCreated != null )
                    definitionCreated(this, new DefinitionCreatedArgs(definition));
            }
            else
            {
                definition.State = ReadDescriptionStates.Modified;
                if ( definitionModified != null )
                    definitionModified(this, new DefinitionModifiedArgs(definition));
            }

            // The ID is replaced before writing, so the saved copy does not share an ID with the
            // definition it came from.
            definition.ID = Guid.NewGuid();
            definition.SaveToFile(DefinitionPath + @"\" + definition.Name + ".xml");

            // Unlike SaveDefinition, nothing is skipped: each definition in AllNoteDefinitions is
            // rewritten to the file named after it.
            foreach ( ReadDescription caddyDef in AllNoteDefinitions )
            {
                caddyDef.SaveToFile(DefinitionPath + @"\" + caddyDef.Name + ".xml");
            }

            // Collections are rebuilt from the files rather than updated by hand, so the new file
            // is picked up as active or inactive according to its saved flag.
            LoadNoteDefinitions();
        }

        /// <summary>
        /// Deletes the definition's file and removes it from the inactive and full lists; removing
        /// an item that is not present leaves a collection unchanged.
        /// </summary>
        public void DeleteNoteDefinition(ReadDescription definition)
        {
            File.Delete(DefinitionPath + @"\" + definition.Name + ".xml");
            InactiveNoteDefinitions.Remove(definition);
            AllNoteDefinitions.Remove(definition);
        }

        /// <summary>
        /// Returns true only when something is subscribed to replayerRequested and the request was
        /// handed to it.
        /// </summary>
        public bool RequestReplayer(List<string> handHistories, NoteDetails nd)
        {
            if ( replayerRequested != null )
            {
                replayerRequested(this, new ReplayerRequestedEventArgs() { HandHistories = handHistories, NoteDetails = nd });
                return true;
            }
            return false;
        }

        /// <summary>
        /// Listeners are told synchronously, but the stop itself is queued, so it completes after
        /// this method returns; isReset decides whether notesReset fires at the end.
        /// </summary>
        public void StopAllNoteTaking(bool isReset)
        {
            if ( handProcessingStopped != null )
                handProcessingStopped(this, new EventArgs());

            ThreadPool.QueueUserWorkItem(AsynchStop, isReset);
        }

        /// <summary>
        /// Runs stop, wait and start on a thread-pool thread so the caller is not blocked for the
        /// delay.
        /// </summary>
        public void RestartNoteTaking()
        {
            ThreadPool.QueueUserWorkItem(AsynchRestartNoteTaking);
        }

        private void AsynchRestartNoteTaking(object o)
        {
            AsynchStop(false);
            // A fixed ten-second gap between stopping and starting again.
            Thread.Sleep(10000);
            AsynchStartMainNoteTaking(false);
        }


        /// <summary>
        /// o is a boxed bool, or null; only a true value raises notesReset when the stop is done.
        /// </summary>
        private void AsynchStop(object o)
        {
            // The property is read once into a local, so the null check and the Stop call act on
            // the same instance.
            NoteTaker noteTaker = NoteTaker;
            if ( noteTaker != null )
                noteTaker.Stop();

            // Clearing the reference makes the next start build a new NoteTaker from current
            // settings.
            NoteTaker = null;

            // The old player library is cleared and replaced, so cached players do not outlive the
            // stopped note taker.
            GlobalController.PlayerLibrary.Clear();
            GlobalController.PlayerLibrary = new PlayerLibrary();

            // if the AssynchStop was called after a bankroll reset, signal that process is finished
            if (o != null && (bool)o)
                if (notesReset != null)
                    notesReset(this, new EventArgs() );
        }

        /// <summary>
        /// Only the queueing is guarded here; errors during the actual start are logged inside
        /// AsynchStartMainNoteTaking.
        /// </summary>
        public void StartMainNoteTaking(bool isForceSlowMotion)
        {
            try
            {
                if ( GlobalController.IsVerboseLogging )
                    Logger.WriteLog("Starting main note taking");

                ThreadPool.QueueUserWorkItem(AsynchStartMainNoteTaking, isForceSlowMotion);
            }
            catch ( Exception ex )
            {                
                Logger.WriteError("Error starting note processing: " + ex.Message);
            }
        }

        /// <summary>
        /// param must be a boxed bool; the cast throws otherwise, and the catch below logs that.
        /// </summary>
        private void AsynchStartMainNoteTaking(object param)
        {
            try
            {
                bool isForceSlowMotion = (bool)param;

                if ( GlobalController.IsVerboseLogging )
                    Logger.WriteLog("asynch");

                // With no NoteTaker, a new one is built and fully started. An existing one that is
                // not running is restarted as it is, using the settings it was built with.
                if ( NoteTaker == null )
                {
                    // Forcing slow motion persists one thread and turbo off, so later starts keep
                    // these settings too.
                    if ( isForceSlowMotion )
                    {
                        Settings.ThreadCount = 1;
                        Settings.TurboMode2 = false;
                        Settings.Save();
                    }

                    // no defs. do nothing
                    if ( AllNoteDefinitions.Count == 0 && IsEmbedded )
                        return;

                    LoadNoteTaker();
                    // The database check and scatter setup must run before Start on both paths.
                    NoteTaker.CurrentDatabase.CheckDatabase();
                    NoteTaker.CurrentDatabase.CreateCaddyScatter();
                    NoteTaker.Start();

                    if ( noteProcessStarted != null )
                        noteProcessStarted(this, new EventArgs());

                }
                else if ( !NoteTaker.IsRunning )
                {
                    NoteTaker.CurrentDatabase.CheckDatabase();
                    NoteTaker.CurrentDatabase.CreateCaddyScatter();
                    NoteTaker.Start();
                }

                // Reached after either path, and also when a NoteTaker was already running; an
                // early return above skips it.
                Settings.IsNoteCreationManuallyStopped = false;
                Settings.Save();
            }
            catch ( Exception ex )
            {                
                Logger.WriteError("Error starting note processing: " + ex.Message);
            }
        }

        /// <summary>
        /// Listeners are told processing stopped even when there is no NoteTaker to pause;
        /// LookForNewHands reverses the pause.
        /// </summary>
        public void PauseMainNoteTaking()
        {
            if ( NoteTaker != null )
                NoteTaker.Pause();

            if ( handProcessingStopped != null )
                handProcessingStopped(this, new EventArgs());
        }

        /// <summary>
        /// Registers each active definition with its popup; inactive definitions are not re-added.
        /// </summary>
        public void RestoreCaddyPopups()
        {
            foreach ( ReadDescription def in ActiveNoteDefinitions )
            {
                DefinitionDownloader.AddDefinitionToPopup(def);
            }
        }

        /// <summary>
        /// Shutdown order: stop the NoteTaker, raise the global closing flag, notify listeners,
        /// save every definition, flush logs. An exception skips all remaining steps.
        /// </summary>
        public void Terminate()
        {
            try
            {
                if ( GlobalController.IsLogging )
                    GlobalController.RequestGlobalLog("Executing terminate on CaddyModel");

                if ( NoteTaker != null )
                    NoteTaker.Terminate();

                GlobalController.IsApplicationClosing = true;

                if ( terminating != null )
                    terminating(this, new EventArgs());

                foreach ( ReadDescription def in AllNoteDefinitions )
                {
                    def.SaveToFile(DefinitionPath + @"\" + def.Name + ".xml");
                }

                Logger.FlushLogs(null);
            }
            catch { }

        }

        public NoteProcessor GetSeekProcessor(List<ReadDescription> definitions)
        {
            // The seek processor is built with a single thread and no NoteFormatter, and passes
            // false where the main NoteTaker passes true.
            NoteProcessor np = new NoteProcessor( this, 1, definitions, Databases, false, Settings.EnableLogging,
                                                  Settings.UseFilters, Settings.IncludeTournamentHands, Settings.IncludeCashHands,
                                                  Settings.AllowedSites, Settings.AllowedStakes, Settings.Vips, Settings.Blacks, ActiveColorDefinitions.ToList(),
                                                  Settings.SortNotesByStreet, Settings.IsProcessHeroReads, Settings.PT3Compression, Settings.HighlightNotes,
                                                  Settings.IsShowPercentage, Settings.AddSpaceBetweenGroups, Settings.IsProcessHoldem, Settings.IsProcessOmaha,
                                                  Settings.TurboMode2, Settings.MinimumDate, Settings.MaximumDate, Settings.ImplicitWeaknessSparkValue,
                                                  Settings.ImplicitStrengthSparkValue, IsEmbedded, false);

            return np;
        }

        public NoteTaker GetTaskNoteTaker(List<ReadDescription> definitions)
        {
            // Same settings as the main NoteTaker, but for the caller's definitions and with both
            // flags the main one passes as true set to false; no event handlers are attached.
            NoteTaker nt = new NoteTaker(this, Settings.ThreadCount, definitions, NoteFormatter, Databases, 
                                            false, Settings.EnableLogging,
                                            Settings.UseFilters, Settings.IncludeTournamentHands, Settings.IncludeCashHands,
                                            Settings.AllowedSites, Settings.AllowedStakes, Settings.Vips, Settings.Blacks, ActiveColorDefinitions.ToList(),
                                            Settings.SortNotesByStreet, Settings.IsProcessHeroReads, Settings.PT3Compression, Settings.HighlightNotes,
                                            Settings.IsShowPercentage, Settings.AddSpaceBetweenGroups, Settings.IsProcessHoldem, Settings.IsProcessOmaha,
                                            Settings.TurboMode2, Settings.MinimumDate, Settings.MaximumDate, Settings.ImplicitWeaknessSparkValue,
                                            Settings.ImplicitStrengthSparkValue, IsEmbedded, false);

            return nt;
        }

        public NoteTaker GetTaskNoteTaker(List<ReadDescription> definitions, string directory)
        {
            // Directory-based variant: only the first database is used, and hands come from the
            // given directory.
            NoteTaker nt = new NoteTaker(this, new List<AbstractPostgre>(new AbstractPostgre[] { databases[0] }), 
                                                Settings.ThreadCount, definitions, Settings.EnableLogging, new DirectoryInfo(directory), 
                                                ActiveColorDefinitions.ToList(), Settings.SortNotesByStreet, 
                                                Settings.IsProcessHeroReads, Settings.PT3Compression, Settings.HighlightNotes,
                                                Settings.IsShowPercentage, Settings.AddSpaceBetweenGroups,
                                                Settings.ImplicitWeaknessSparkValue, Settings.ImplicitStrengthSparkValue, 
                                                IsEmbedded, this.NoteFormatter);

            return nt;
        }

        public void SetHoldemPermission(bool isAllowed)
        {
            GlobalController.IsHoldemAuthorized = isAllowed;
            // Either permission call marks authentication complete, whatever the value passed.
            GameCoordinator.IsAuthenticationComplete = true;
        }

        public void SetOmahaPermission(bool isAllowed)
        {
            GlobalController.IsOmahaAuthorized = isAllowed;
            GameCoordinator.IsAuthenticationComplete = true;
        }


        public List<ReadDescription> GetDefinitionsForPopup(string popup)
        {
            List<ReadDescription> defs = new List<ReadDescription>();
            // Matches an active definition when its default popup equals the name or the name is
            // in its manually set popup list; inactive definitions are never returned.
            defs.AddRange(ActiveNoteDefinitions.Where(d => d.DefaultPopup == popup || d.ManuallySetPopups.Contains(popup) ));
            return defs;
        }

        public void LookForNewHands()
        {
            if ( NoteTaker != null )
                NoteTaker.Unpause();
        }

        /// <summary>
        /// Clears all stored notes and definition metrics, then stops processing. param is not
        /// read.
        /// </summary>
        public void ResetNotes(object param)
        {
            // same as disconnecting so Caddy doesn't keep processing
            Settings.IsNoteCreationManuallyStopped = true;
            // Raised here and raised again by StopAllNoteTaking at the end, so listeners see this
            // event twice.
            if ( handProcessingStopped != null )
                handProcessingStopped(this, new EventArgs());
            // Stops synchronously on the calling thread before the databases are cleared, so the
            // note taker is not writing during the clear.
            AsynchStop(false);

            foreach ( var db in Databases )
            {
                db.ClearNotes(false, Settings.EnableLogging);
                db.ClearScatterPoints();
            }

            // Lets the UI clear its queued tasks after the database notes are gone.
            if ( requestClearTasks != null )
                requestClearTasks(this, new EventArgs());

            foreach ( ReadDescription def in AllNoteDefinitions )
            {
                def.State = ReadDescriptionStates.Default;
                // Counts return to -1 while the sums and strength values return to 0; each file is
                // saved separately, and a save failure skips only that definition.
                def.TotalInstances = -1;
                def.TotalOpportunities = -1;
                def.TotalNetBigBlinds = 0;
                def.TotalStrength = 0;
                def.StrengthInstances = 0;
                try
                {
                    XmlSerializer serializer = new XmlSerializer(typeof(ReadDescription));
                    def.SaveToFile(DefinitionPath + @"\" + def.Name + ".xml");
                }
                catch { }
            }
            GlobalController.PlayerLibrary = new PlayerLibrary();
            // The queued stop with true ends by raising notesReset, marking the reset as finished.
            StopAllNoteTaking(true);
        }

        /// <summary>
        /// Created on first use and never cleared, so cached bitmaps live as long as the model.
        /// </summary>
        private Dictionary<string, Bitmap> cachedBitmaps;

        /// <summary>
        /// Loads an image file once by path and returns the same Bitmap instance on later calls.
        /// </summary>
        public Bitmap GetCachedBitmap(string name)
        {
            if ( cachedBitmaps == null )
                cachedBitmaps = new Dictionary<string, Bitmap>();

            if ( cachedBitmaps.ContainsKey(name) )
                return cachedBitmaps[name];

            // A missing file returns null without caching, so a later call retries once the file
            // exists.
            if ( !File.Exists(name) )
                return null;

            Bitmap bmp = new Bitmap(name);
            cachedBitmaps.Add(name, bmp);

            return bmp;
        }

        /// <summary>
        /// Logs on the thread pool so the caller returns at once; failures to queue or to log are
        /// swallowed.
        /// </summary>
        public void LogExternalError(string error)
        {
            try
            {
                ThreadPool.QueueUserWorkItem(_LogExternalError, error);
            }
            catch { }
        }

        private void _LogExternalError(object o)
        {
            try
            {
                Logger.WriteError(o.ToString());
                GlobalController.ErrorOccurred(o.ToString());
            }
            catch { }
        }

        /// <summary>
        /// Table notes for hero are stored only in embedded mode and only once a report object has
        /// been assigned.
        /// </summary>
        void NoteTaker_requestHeroTableNote(object sender, HeroTableNoteEventArgs e)
        {
            if ( IsEmbedded && CaddyReport != null )
                HeroTableNotes.AddNewTableNote(e.TableName, e.Note, e.HeroPlayer);
        }

        /// <summary>
        /// The wizard flag is set only when someone subscribed, so an unhandled request leaves
        /// IsSNGWizardRunning unchanged.
        /// </summary>
        void NoteTaker_requestWizard(object sender, WizardRequestEventArgs e)
        {
            if ( requestWizard != null )
            {
                requestWizard(this, new WizardRequestEventArgs(e.Hand, e.Notes));
                IsSNGWizardRunning = true;
            }
        }

        void NoteTaker_cyborgNoteReady(object sender, CyborgNoteEventArgs e)
        {
            // Cyborg notes are stored by player Id, and only when a report object exists.
            if ( CaddyReport != null )
                CyborgNotes.AddCyborgNote(e.TablePlayer.Player.Id, e.Note);
        }

        /// <summary>
        /// The last note per player and table is recorded only while someone listens; the same
        /// event args are then forwarded with the model as sender.
        /// </summary>
        void NoteTaker_caddyReportItemReady(object sender, CaddyReportEventArgs e)
        {
            if ( caddyReportItemReady != null )
            {
                PlayerNotes.SetLastPlayerTableNote(e.PlayerName, e.Hand.Table.Name, e.Note.ToString());
                caddyReportItemReady(this, e);
            }
        }

        void GlobalController_globalLogRequested(object sender, GlobalLogEventArgs e)
        {
            if ( globalLogRequested != null )
                globalLogRequested(this, e);
        }

        /// <summary>
        /// Re-raises each processed-hand notification from the NoteTaker with the model as sender.
        /// </summary>
        void NoteTaker_handProcessed(object sender, NotesFoundEventArgs e)
        {
            if ( handProcessed != null )
                handProcessed(this, e);
        }
    }
}
