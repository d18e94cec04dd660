/*
 * NoteTaker receives notes that NoteProcessor finds in each hand, formats them and decides who
 * each note belongs to: the guilty party, the enemy player, every bystander or the player who
 * earned it. It then persists the note to the configured databases, or hands it to listeners
 * through events for wizard, hero table, report and cyborg notes. One constructor works from
 * databases and the other from a directory. Only the directory constructor also collects scatter
 * points per hand. All instances share the static noteLock and lockedPlayers, so that only one
 * persist at a time runs for a given player name. Persist requests from the base flush pending
 * inserts and, if enabled, store the streamer's last processed hand markers.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Threading;
using System.Windows.Threading;
using System.IO;

using RennoRio.Business;
using RennoRio.Business.Database;

namespace NoteCaddy.Business
{
    public class NoteTaker : NoteProcessor
    {
        /// <summary>
        /// Static, so it is shared by every NoteTaker in the process; it guards each read and
        /// change of lockedPlayers in LockPersistNote.
        /// </summary>
        private static Object noteLock = new object();
        /// <summary>
        /// Keyed by table player name only; the presence of a key means a persist for that name is
        /// running. The value repeats the key and is never read. Stop swaps in a new empty
        /// dictionary.
        /// </summary>
        private static Dictionary<string, string> lockedPlayers = new Dictionary<string, string>();
        /// <summary>
        /// Declared here as well as in the base, so this event hides the base one;
        /// NoteTaker_noPermissions re-raises the base event through it with this NoteTaker as
        /// sender.
        /// </summary>
        public event EventHandler<EventArgs> noPermissions;
        /// <summary>
        /// Raised at most once per NotesFound call, either from the note loop or from the fallback
        /// after it.
        /// </summary>
        public event EventHandler<WizardRequestEventArgs> requestWizard;
        public event EventHandler<HeroTableNoteEventArgs> requestHeroTableNote;
        /// <summary>
        /// Raised only for a note's first instance, once the run is past 95 percent, for
        /// non-bystander notes that have some popup configured.
        /// </summary>
        public event EventHandler<CaddyReportEventArgs> caddyReportItemReady;
        public event EventHandler<CyborgNoteEventArgs> cyborgNoteReady;

        private DispatcherTimer tmrCheckForNewHands;
        private NoteFormatter noteFormatter;
        /// <summary>
        /// Set only by the database constructor; the directory constructor leaves it false, so
        /// persist requests there never write the hand markers.
        /// </summary>
        private bool isUpdateLastHandsProcessed;

        /// <summary>
        /// Incremented in NotesFound when a recipient already has a DbNotes entry with the note's
        /// ReadID and the note has at least one instance; LongStatus reports it.
        /// </summary>
        public int NotesAdded
        {
            get;
            private set;
        }

        /// <summary>
        /// Reports 0 until the base has created a streamer.
        /// </summary>
        public long TotalHands
        {
            get
            {
                if (this.streamer == null)
                {
                    return 0;
                }

                return this.streamer.TotalHands;
            }
        }

        public long TotalProcessed
        {
            get
            {
                if (this.streamer == null)
                {
                    return 0;
                }

                return this.streamer.TotalProcessed;
            }
        }

        /// <summary>
        /// Unlike TotalHands it reads streamer without a null check, so it needs the streamer to
        /// exist. The Running branch also reads CurrentDatabase.
        /// </summary>
        public String LongStatus
        {
            get
            {
                switch (this.streamer.State)
                {
                    case StreamStates.GatheringHands:
                        {
                            return "Gathering hands to be imported.  Depending on your disk speed and database size, this could take several minutes...";
                        }
                    case StreamStates.Running:
                        {
                            // A run at 100 percent that is still in the Running state shows the
                            // same text as the Finished state.
                            if (this.PercentComplete == 100)
                            {
                                return "Finished.  Notes added: " + NotesAdded;
                            }

                            // With 250 of 1000 hands processed this reads "Processing hand 250 of
                            // 1000(ESTIMATED).  Notes added: ..." and continues on a second line
                            // with the database name and a rate formatted to two decimals.
                            return "Processing hand " + this.streamer.TotalProcessed + " of " + this.streamer.TotalHands + "(ESTIMATED).  Notes added: " + NotesAdded + "\r\nDatabase: " + this.CurrentDatabase.Name + " hands per second: " + this.HandsPerSecond.ToString("0.00");
                        }
                    case StreamStates.Finished:
                        {
                            return "Finished.  Notes added: " + NotesAdded;
                        }
                    default:
                        {
                            // Any other stream state gives an empty status.
                            return "";
                        }
                }
            }
        }

        private object locker = new object();

        /// <summary>
        /// The database constructor forwards every setting to the base and stores the formatter and
        /// the marker flag. It does not subscribe to handProcessed, so runs built this way collect
        /// no scatter points.
        /// </summary>
        public NoteTaker(CaddyModel model, int threadCount, List<ReadDescription> noteDefinitions, NoteFormatter noteFormatter, List<AbstractPostgre> databases, bool isResume,
                                    bool isLogging, bool isUseFilters, bool isTournamentHands, bool isCashHands, List<Sites> allowedSites, List<double> allowedStakes, List<String> vipList, List<String> blackList,
                                    List<ColorDefinition> colorDefinitions, bool isSortNotesByStreet, bool isProcessHeroReads, bool isPt3Compression, bool isHighlightNotes,
                                    bool isShowPercentages, bool isSeparateGroupsWithSpace, bool isProcessHoldem, bool isProcessOmaha, bool isTurboMode,
                                    DateTime minimumDate, DateTime maximumDate, int weakSpark, int strongSpark, bool isEmbedded,
                                    bool isUpdateLastHandsProcessed)
            : base(model, threadCount, noteDefinitions, databases, isResume, isLogging, isUseFilters, isTournamentHands, isCashHands, allowedSites, allowedStakes, vipList, blackList,
                 colorDefinitions, isSortNotesByStreet, isProcessHeroReads, isPt3Compression, isHighlightNotes, isShowPercentages, isSeparateGroupsWithSpace, isProcessHoldem, isProcessOmaha, isTurboMode,
                  minimumDate, maximumDate, weakSpark, strongSpark, isEmbedded, true)
        {
            this.noteFormatter = noteFormatter;
            if (GlobalController.IsLogging)
            {
                Logger.WriteLog("starting database note creation with: " + noteDefinitions.Count + " definitions");
            }

            this.requestPersist += new EventHandler<EventArgs>(NoteTaker_requestPersist);
            // base. is needed here because the noPermissions declared in this class hides the base
            // event; subscribing to the base one lets NoteTaker_noPermissions forward it.
            base.noPermissions += new EventHandler<EventArgs>(NoteTaker_noPermissions);
            this.isUpdateLastHandsProcessed = isUpdateLastHandsProcessed;
        }


        /// <summary>
        /// Only acts once the run reports 100 percent. It then reloads the four last-processed
        /// markers (hold'em and Omaha, cash and tournament) from the current database into the
        /// base, so later processing starts after them.
        /// </summary>
        private void tmrCheckForNewHands_Tick(Object sender, EventArgs e)
        {
            if (this.PercentComplete == 100)
            {
                AbstractPostgre.MaxHands hands = this.CurrentDatabase.GetLastHandsProcessed();
                base.CurrentHoldemCash = hands.HoldemCash;
                base.CurrentHoldemTournament = hands.HoldemTournament;
                base.CurrentOmahaCash = hands.OmahaCash;
                base.CurrentOmahaTournament = hands.OmahaTournament;
            }
        }

        /// <summary>
        /// The directory constructor. It wires the same persist and permission handlers as the
        /// database one, plus handProcessed for scatter points.
        /// </summary>
        public NoteTaker(CaddyModel model, List<AbstractPostgre> databases, int threadCount, List<ReadDescription> noteDefinitions, bool isLogging, DirectoryInfo directory, 
                         List<ColorDefinition> colorDefinitions, bool isSortNotesByStreet, bool isProcessHeroReads, bool isPt3Compression, 
                                        bool isHighlightNotes, bool isShowPercentages, bool isSeparateGroupsWithSpace, 
                                        int weakSpark, int strongSpark, bool isEmbedded, NoteFormatter noteFormatter)
         : base(model, databases, threadCount, noteDefinitions, isLogging, directory, colorDefinitions, isSortNotesByStreet, isProcessHeroReads, isPt3Compression, 
                                        isHighlightNotes, isShowPercentages, isSeparateGroupsWithSpace, 
                                        weakSpark, strongSpark, isEmbedded)
        {
            this.noteFormatter = noteFormatter;

            if (GlobalController.IsLogging)
            {
                Logger.WriteLog("starting file note creation with: " + noteDefinitions.Count + " definitions");
            }

            this.requestPersist += new EventHandler<EventArgs>(NoteTaker_requestPersist);
            base.noPermissions += new EventHandler<EventArgs>(NoteTaker_noPermissions);
            this.handProcessed += new EventHandler<NotesFoundEventArgs>(NoteTaker_handProcessed);
        }

        private void NoteTaker_handProcessed(Object sender, NotesFoundEventArgs e)
        {
            // Scatter points are gathered only when the model's IsUseCaddyScatter setting is on,
            // checked anew for every hand.
            if (this.model.Settings.IsUseCaddyScatter)
            {
                this.ProcessScatterPoints(e.Hand);
            }
        }

        /// <summary>
        /// Only players who showed down (ShowedDown exactly 1.0) with known hole cards are used.
        /// Each is resolved through the player library against model.Databases[0], and unresolved
        /// players are skipped. One point is added for each preflop, flop, turn and river action
        /// whose reaction is ActiveBeted or ActiveChecked.
        /// </summary>
        protected override void ProcessScatterPoints(Hand hand)
        {
            foreach (TablePlayer tp in hand.PlayersByName.Values.Where(p => p.CurrentHand.Stats.ShowedDown == 1.0 && !String.IsNullOrEmpty(p.MyHoleCards)))
            {
                Player player = GlobalController.PlayerLibrary.GetPlayer(tp.Player.Name, tp.Player.Site, this.model.Databases[0]);

                if (player != null)
                {
                    foreach (PreflopAction pa in tp.CurrentHand.PreFlopActions)
                    {
                        if (pa.MyReaction.In(TableActions.ActiveBeted, TableActions.ActiveChecked))
                        {

                            ScatterPoint sp = new ScatterPoint() { HandID = hand.ID, PotRatio = pa.PotRatio, Street = ActionStreets.PreFlop, Strength = (int)tp.CurrentHand.PreflopHandStrength };

                            if (hand.GameType == GameTypes.Holdem)
                            {
                                // Hold'em strength is rescaled with integer division: a strength
                                // of 85 gives 8500 / 169 = 50. Other game types keep the raw
                                // value.
                                sp.Strength = (sp.Strength * 100) / 169;
                            }

                            // A preflop point counts as a raise unless the action is one of these
                            // four (flat call, all-in raise, smaller reopen, undercall).
                            if (pa.MyAction.In(PreflopActions.HeroFlatCall, PreflopActions.HeroRaisesPreFlopAllIn, PreflopActions.HeroSmallerReopens, PreflopActions.HeroUndercallsPreFlopRaise))
                            {
                                sp.IsRaise = false;
                            }
                            else
                            {
                                sp.IsRaise = true;
                            }

                            // When the player's ScatterPoints list is null the point is dropped
                            // without error.
                            if (player.ScatterPoints != null)
                            {
                                player.ScatterPoints.Add(sp);
                            }

                        }
                    }

                    // Postflop streets follow one rule: IsRaise is true only for ActiveBeted and
                    // false for ActiveChecked.
                    foreach (PostflopAction pa in tp.CurrentHand.FlopActions)
                    {
                        if (pa.MyReaction.In(TableActions.ActiveBeted, TableActions.ActiveChecked))
                        {

                            ScatterPoint sp = new ScatterPoint() { HandID = hand.ID, PotRatio = pa.PotRatio, Street = ActionStreets.Flop, Strength = (int)tp.CurrentHand.FlopHandStrength };

                            if (pa.MyReaction == TableActions.ActiveBeted)
                            {
                                sp.IsRaise = true;
                            }
                            else
                            {
                                sp.IsRaise = false;
                            }

                            if (player.ScatterPoints != null)
                            {
                                player.ScatterPoints.Add(sp);
                            }
                        }
                    }

                    foreach (PostflopAction pa in tp.CurrentHand.TurnActions)
                    {
                        if (pa.MyReaction.In(TableActions.ActiveBeted, TableActions.ActiveChecked))
                        {
                            ScatterPoint sp = new ScatterPoint() { HandID = hand.ID, PotRatio = pa.PotRatio, Street = ActionStreets.Turn, Strength = (int)tp.CurrentHand.TurnHandStrength };

                            if (pa.MyReaction == TableActions.ActiveBeted)
                            {
                                sp.IsRaise = true;
                            }
                            else
                            {
                                sp.IsRaise = false;
                            }

                            if (player.ScatterPoints != null)
                            {
                                player.ScatterPoints.Add(sp);
                            }
                        }
                    }

                    foreach (PostflopAction pa in tp.CurrentHand.RiverActions)
                    {
                        if (pa.MyReaction.In(TableActions.ActiveBeted, TableActions.ActiveChecked))
                        {
                            ScatterPoint sp = new ScatterPoint() { HandID = hand.ID, PotRatio = pa.PotRatio, Street = ActionStreets.River, Strength = (int)tp.CurrentHand.RiverHandStrength };

                            if (pa.MyReaction == TableActions.ActiveBeted)
                            {
                                sp.IsRaise = true;
                            }
                            else
                            {
                                sp.IsRaise = false;
                            }

                            if (player.ScatterPoints != null)
                            {
                                player.ScatterPoints.Add(sp);
                            }
                        }
                    }

                    // Stamped for every resolved player, even when none of his actions added a
                    // point.
                    player.LastScatterModified = DateTime.Now;
                }
            }
        }

        /// <summary>
        /// Pending inserts are flushed before the markers are written, so the stored markers are
        /// saved only after the pending rows are processed. IsDisableBatchInserts is passed through
        /// to choose how the flush is done.
        /// </summary>
        private void NoteTaker_requestPersist(Object sender, EventArgs e)
        {
            if (GlobalController.IsLogging)
            {
                Logger.WriteLog("persist requested");
            }

            CurrentDatabase.ProcessPendingInserts(this.model.Settings.IsDisableBatchInserts);

            if (this.isUpdateLastHandsProcessed)
            {
                this.CurrentDatabase.SetLastProcessedHands(this.streamer.CurrentHoldemCash, this.streamer.CurrentHoldemTournament,
                                                   base.streamer.CurrentOmahaCash, this.streamer.CurrentOmahaTournament);
            }
        }

        /// <summary>
        /// Each note is formatted with the CurrentHand of the player named in note.PlayerName and
        /// then routed. The whole loop is inside one try. An exception, such as a PlayerName
        /// missing from PlayersByName, is logged and ends processing of the remaining notes of this
        /// hand.
        /// </summary>
        protected override void NotesFound(List<NoteDetails> notes, Hand hand)
        {
            try
            {
                DateTime processStart = DateTime.Now;

                // Keeps the wizard event to one raise per call even when several wizard notes are
                // in the list.
                Boolean isWizardRequested = false;

                foreach (NoteDetails note in notes)
                {
                    TablePlayer player = hand.PlayersByName[note.PlayerName];

                    note.Text = this.noteFormatter.GetFormattedOutput(note, player.CurrentHand);
                    Logger.WriteDebug(note.ToString());

                    Boolean isPersisted = false;

                    if (!note.Definition.IsCyborgNote)
                    {
                        String requestingPlayer = "";
                        Boolean isNoteDelegated = false;
                        List<Player> notePlayers = new List<Player>();

                        // Wizard notes are never persisted here. The first one re-formats every
                        // note in the list against this note's player's CurrentHand and passes the
                        // whole list to requestWizard. The continue also skips the timing step
                        // below.
                        if (note.Definition.IsSNGWizard)
                        {
                            if (!isWizardRequested)
                            {
                                foreach (NoteDetails nd in notes)
                                {
                                    nd.Text = this.noteFormatter.GetFormattedOutput(nd, player.CurrentHand);
                                }

                                if (this.requestWizard != null)
                                {
                                    this.requestWizard(this, new WizardRequestEventArgs(hand, notes));
                                }

                                isWizardRequested = true;
                            }

                            continue;

                        }

                        // The first previous preflop action flagged IsGiveNoteToThisPlayer with a
                        // non-empty GuiltyParty decides delegation. If that party is not at the
                        // table, the loop breaks without delegating and routing falls through to
                        // the enemy, bystander or player branches.
                        foreach (PreviousPreflopAction ppa in note.Definition.PreviousPreflopactions)
                        {
                            if (ppa.IsGiveNoteToThisPlayer && !String.IsNullOrEmpty(note.GuiltyParty))
                            {
                                if (!hand.PlayersByName.ContainsKey(note.GuiltyParty))
                                {
                                    break;
                                }

                                PersistNote(note, hand.PlayersByName[note.GuiltyParty], hand, out isPersisted);
                                notePlayers.Add(hand.PlayersByName[note.GuiltyParty].Player);
                                requestingPlayer = note.GuiltyParty;
                                isNoteDelegated = true;
                                break;
                            }
                        }

                        // For enemy notes the player library lookup only supplies the requesting
                        // name. The note itself is persisted to the EnemyPlayer table entry. When
                        // there is no enemy player, the note goes to nobody.
                        if (!isNoteDelegated && note.Definition.IsGiveNoteToEnemy)
                        {

                            if (player.CurrentHand.EnemyPlayer != null)
                            {
                                Player enemy = player.CurrentHand.EnemyPlayer.Player;

                                if (enemy.Id <= 0)
                                {
                                    enemy = GlobalController.PlayerLibrary.GetPlayer(player.CurrentHand.EnemyPlayer.Player.Name, player.CurrentHand.EnemyPlayer.Player.Site, this.CurrentDatabase) ?? enemy;
                                }

                                requestingPlayer = enemy.Name;
                                PersistNote(note, player.CurrentHand.EnemyPlayer, hand, out isPersisted);
                                notePlayers.Add(player.CurrentHand.EnemyPlayer.Player);
                            }
                        }
                        else if (!isNoteDelegated && note.Definition.IsBystanderNote)
                        {
                            // Every other seat gets its own copy, because PersistNote changes
                            // NetBigBlinds and LastModified on the note it is given. GuiltyHands
                            // and SparkRange are copied into new collections so one recipient's
                            // changes stay off the others. requestingPlayer ends as the last
                            // bystander visited.
                            foreach (TablePlayer bystander in player.CurrentHand.Hand.PlayersByName.Values)
                            {

                                // A reference comparison: only the TablePlayer object that earned
                                // the note is left out.
                                if (bystander != player)
                                {
                                    requestingPlayer = bystander.Name;

                                    NoteDetails bystanderNote = new NoteDetails()
                                    {
                                        Prefix = note.Prefix,
                                        Text = note.Text,
                                        RawText = note.RawText,
                                        ReadID = note.ReadID,
                                        ShowOpportunities = note.ShowOpportunities,
                                        Instances = note.Instances,
                                        Opportunities = note.Opportunities,
                                        ErrorDescription = note.ErrorDescription,
                                        ImplicitStatus = note.ImplicitStatus,
                                        GameType = note.GameType,
                                        TableType = note.TableType,
                                        GameSize = note.GameSize,
                                        PlayerName = note.PlayerName,
                                        Definition = note.Definition,
                                        Player = bystander.Player,
                                        GuiltyParty = note.GuiltyParty,
                                        LastHand = note.LastHand,
                                        MinimumOccurrences = note.MinimumOccurrences,
                                        GuiltyHands = new List<int>(note.GuiltyHands.ToArray()),
                                        SparkOverride = note.SparkOverride,
                                        OutputTokens = note.OutputTokens,
                                        OLD_ID = note.OLD_ID,

                                        RequiredSuccessPercentage = note.RequiredSuccessPercentage,
                                        ShowPercentage = note.ShowPercentage,

                                        MinimumAverageStackRange = note.MinimumAverageStackRange,
                                        MaximumAverageStackRange = note.MaximumAverageStackRange,

                                        MinimumPlayerRange = note.MinimumPlayerRange,
                                        MaximumPlayerRange = note.MaximumPlayerRange
                                    };

                                    if (note.SparkRange != null)
                                    {
                                        bystanderNote.SparkRange = new Dictionary<int, int>(note.SparkRange);
                                    }

                                    // The copy starts from the original note's NetBigBlinds, and
                                    // PersistNote adds the bystander's own result for a hit.
                                    bystanderNote.NetBigBlinds = note.NetBigBlinds;

                                    PersistNote(bystanderNote, bystander, hand, out isPersisted);
                                    notePlayers.Add(bystander.Player);
                                }

                            }
                        }
                        else
                        {
                            // A hero's own notes are persisted only when isProcessHeroReads is
                            // set; other players' notes always are.
                            if (!player.IsHero || this.isProcessHeroReads)
                            {
                                PersistNote(note, player, hand, out isPersisted);
                                notePlayers.Add(player.Player);
                                requestingPlayer = player.Name;
                            }
                        }

                        // Applies only to the hero's own notes that were not delegated, given to
                        // the enemy or spread to bystanders. Before the event is raised, the
                        // note's LastHand is set and an unsaved hero Player (Id <= 0) is replaced
                        // from the player library.
                        if (player.IsHero && this.requestHeroTableNote != null && !note.Definition.IsBystanderNote && !note.Definition.IsCyborgNote && !note.Definition.IsGiveNoteToEnemy && !isNoteDelegated)
                        {
                            String tableName = hand.Table.Name;

                            note.LastHand = hand;

                            requestingPlayer = player.Name;

                            if (player.Player.Id <= 0)
                            {
                                player.Player = GlobalController.PlayerLibrary.GetPlayer(player.Player.Name, player.Player.Site, this.CurrentDatabase);
                            }

                            this.requestHeroTableNote(this, new HeroTableNoteEventArgs(tableName, note, player));
                        }

                        // Runs once per recipient. Definition totals therefore grow once per
                        // recipient: a hit given to three bystanders adds note.NetBigBlinds three
                        // times. Any exception for one recipient is swallowed by the empty catch,
                        // so the rest still run.
                        foreach (Player pl in notePlayers)
                        {

                            Player memberPlayer = GlobalController.PlayerLibrary.GetPlayer(pl.Name, pl.Site, this.CurrentDatabase);

                            if (note.Definition.IsLogDefinition)
                            {
                                Logger.WriteLog("Player: " + pl.Name + " was a recipient of note: " + note.ToString());
                            }

                            try
                            {
                                // A recipient the player library cannot resolve is skipped; the
                                // other recipients and notes of this hand still go on.
                                if (memberPlayer == null)
                                {
                                    continue;
                                }

                                if (note.Instances > 0)
                                {
                                    note.Definition.TotalNetBigBlinds += note.NetBigBlinds;

                                    if (note.Definition.UseCaddySpark && note.SparkRange != null && note.SparkRange.Count > 0)
                                    {
                                        // Uses the first key that SparkRange enumerates as this
                                        // hit's strength, and counts one more strength instance so
                                        // an average can be taken.
                                        note.Definition.TotalStrength += note.SparkRange.First().Key;

                                        note.Definition.StrengthInstances++;
                                    }
                                }

                                var noteExists = memberPlayer.DbNotes.ToList().Where(n => n.Value.ReadID == note.ReadID);

                                if (noteExists.Count() > 0)
                                {
                                    NoteDetails newNote = memberPlayer.DbNotes.First(n => n.Value.ReadID == note.ReadID).Value;

                                    if (note.Instances > 0)
                                    {
                                        this.NotesAdded++;
                                    }
                                }
                            }
                            catch
                            {

                            }
                        }

                        // requestingPlayer is whichever recipient or hero name the branches above
                        // set last, or empty if none ran.
                        if (note.Instances == 1 && this.caddyReportItemReady != null && this.PercentComplete > 95 && !note.Definition.IsBystanderNote &&
                            (note.Definition.IsShowInNotesPopup || !String.IsNullOrEmpty(note.Definition.DefaultPopup) || note.Definition.ManuallySetPopups.Count > 0))
                        {
                            this.caddyReportItemReady(this, new CaddyReportEventArgs(hand, note, requestingPlayer));
                        }
                    }
                    else if (this.cyborgNoteReady != null && note.Instances > 0)
                    {
                        // Cyborg notes are not persisted here. They go only to cyborgNoteReady
                        // listeners, and only for a hit, after an unsaved player (Id <= 0) is
                        // resolved from the library.
                        if (player.Player.Id <= 0)
                        {
                            player.Player = GlobalController.PlayerLibrary.GetPlayer(player.Player.Name, player.Player.Site, this.CurrentDatabase);
                        }

                        note.LastHand = hand;
                        this.cyborgNoteReady(this, new CyborgNoteEventArgs(note, player));
                    }

                    // processStart is set once before the loop, so this span runs from the start
                    // of the call rather than from the start of this note.
                    TimeSpan processTime = DateTime.Now - processStart;

                    Logger.WriteDebug("Single Note Process Time: " + processTime.Seconds + "." + processTime.Milliseconds);
                    GlobalController.TimeWritingNotes += processTime.TotalSeconds;
                }

                // Raises requestWizard with only the wizard notes when the loop above has not
                // raised it for this hand, so a handler is called once per hand.
                if (!isWizardRequested && notes.Where(n => n.Definition.IsSNGWizard).Count() > 0)
                {
                    if (this.requestWizard != null)
                    {
                        this.requestWizard(this, new WizardRequestEventArgs(hand, new List<NoteDetails>(notes.Where(n => n.Definition.IsSNGWizard))));
                    }
                }

            }
            catch (Exception ex)
            {
                // The inner try keeps a failure while logging from escaping NotesFound.
                try
                {
                    Logger.WriteError("error writing note: " + ex.Message + "\r\n" + ex.StackTrace);
                }
                catch
                {
                }
            }
        }

        /// <summary>
        /// For a hit, the player's net result in big blinds is added first: NetAmount 12.5 with
        /// BigBlind 0.5 adds 25. The databases are then tried in turn until one persists.
        /// isMetRequirements reflects the last database attempted. Instances == 1 is passed as the
        /// success flag.
        /// </summary>
        public Boolean PersistNote(NoteDetails note, TablePlayer tp, Hand hand, out Boolean isMetRequirements)
        {
            Boolean isPersisted = false;

            isMetRequirements = false;

            if (note.Instances > 0)
            {
                note.NetBigBlinds += tp.CurrentHand.Stats.NetAmount / hand.BigBlind;
            }

            // When the current database IsHem or compression is off, it is tried first. On
            // failure, every database in the list is tried in order, the current one included
            // again.
            if (base.CurrentDatabase.IsHem || !isPt3Compression)
            {
                isPersisted = LockPersistNote(tp, base.CurrentDatabase, note, note.MinimumOccurrences, note.RequiredSuccessPercentage, note.Instances == 1, true, this.isHighlightNotes, out isMetRequirements);
                if (!isPersisted && this.Databases.Count > 1)
                {
                    foreach (AbstractPostgre db in this.Databases)
                    {
                        if (LockPersistNote(tp, db, note, note.MinimumOccurrences, note.RequiredSuccessPercentage, note.Instances == 1, true, this.isHighlightNotes, out isMetRequirements))
                        {
                            isPersisted = true;
                            break;
                        }
                    }

                }
            }
            else
            {
                // With compression on and a non-Hem current database, only non-Hem databases are
                // tried, in list order, stopping at the first success.
                foreach (AbstractPostgre db in this.Databases)
                {
                    if (!db.IsHem)
                    {
                        if (LockPersistNote(tp, db, note, note.MinimumOccurrences, note.RequiredSuccessPercentage, note.Instances == 1, true, this.isHighlightNotes, out isMetRequirements))
                        {
                            isPersisted = true;
                            break;
                        }
                    }
                }
            }

            // Both timestamps are set one second ahead whether or not any database accepted the
            // note.
            note.LastModified = DateTime.Now.AddSeconds(1);
            tp.Player.LastNotesModified = DateTime.Now.AddSeconds(1);

            if (note.Definition.IsLogDefinition)
            {
                Logger.WriteLog("Note: " + note.ToString() + " attempted to add for player: " + tp.Name + " success: " + isPersisted);
            }

            return isPersisted;
        }

        /// <summary>
        /// lockedPlayers is static, so this reset affects every NoteTaker. A persist that is still
        /// running later removes its name from the new dictionary, where a missing key is simply
        /// ignored.
        /// </summary>
        public override void Stop()
        {
            base.Stop();

            //let people kill off the notetaker without cleaning up locks

            //its a waste of notemaker to manage locks that dont do anything
            lockedPlayers = new Dictionary<string, string>();
        }

        /// <summary>
        /// Claims the player name by polling every 10 ms until no other persist holds it, then
        /// persists to the given database and releases the name. Players with the same name on
        /// different sites share one claim. If the application starts closing while it waits, it
        /// returns false without claiming.
        /// </summary>
        private Boolean LockPersistNote(TablePlayer tp, AbstractPostgre database, NoteDetails nd, int minimumOccurrences, int requiredSuccessPercentage, Boolean isSuccess, Boolean useGroupings, Boolean highlightNotes, out Boolean isMetRequirements)
        {
            Boolean isPersisted = false;
            isMetRequirements = false;

            while (true)
            {
                lock (noteLock)
                {
                    // The check and the Add happen under one lock, so two threads cannot both
                    // claim the same name.
                    if (!lockedPlayers.ContainsKey(tp.Name))
                    {
                        lockedPlayers.Add(tp.Name, tp.Name);
                        break;
                    }
                }

                if (GlobalController.IsApplicationClosing)
                {
                    return false;
                }

                Thread.Sleep(10);
            }

            try
            {
                // These flags are set on the shared database object right before the persist, so
                // the call runs with this NoteTaker's settings.
                database.IsHighlight = isHighlightNotes;
                database.IsSeparateGroupsWithSpace = this.isSeparateGroupsWithSpace;

                // Waits, polling every 10 ms, while the database reports a save in progress,
                // before calling PersistRead.
                while (database.IsSaving)
                {
                    Thread.Sleep(10);
                }

                isPersisted = database.PersistRead(tp.Player, tp.CurrentHand.Hand.Table.Site, nd, tp.CurrentHand, minimumOccurrences, requiredSuccessPercentage, isSuccess, useGroupings, highlightNotes, this.isShowPercentages, this.isSeparateGroupsWithSpace, out isMetRequirements);
            }
            catch (Exception ex)
            {
                // A failed persist is logged and returns false; because the exception is not
                // rethrown, the release below still runs.
                Logger.WriteError("error persisting note: " + ex.Message + "\r\n" + ex.StackTrace);
            }

            lock (noteLock)
            {
                lockedPlayers.Remove(tp.Name);
            }

            return isPersisted;
        }

        /// <summary>
        /// Re-raises the base permission event to this class's own subscribers, with this NoteTaker
        /// as sender.
        /// </summary>
        private void NoteTaker_noPermissions(Object sender, EventArgs e)
        {
            if (this.noPermissions != null)
            {
                this.noPermissions(this, new EventArgs());
            }
        }
    }
}
