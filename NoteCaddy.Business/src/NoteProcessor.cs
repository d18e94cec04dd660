/*
 * Turns each parsed hand into player notes. The base HandProcessor raises handReady, and the
 * handler here first filters players by the VIP and black lists when filters are on. It then runs
 * every note definition against each remaining player's hand through GetPlayerNotes, and passes
 * the matches to NotesFound before raising handProcessed. GetPlayerNotes builds one NoteDetails
 * per definition that matched, or that counted only as an opportunity. Each note gets player-count
 * and stack partitions, guilty hand IDs and an optional spark value, and its counts are added to
 * the definition's running totals.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text;
using RennoRio.Business;
using RennoRio.Business.Database;
using System.ComponentModel;

namespace NoteCaddy.Business
{
	public class NoteProcessor : HandProcessor
    {
        /// <summary>
        /// Both counters go up once for every handReady that gets past the stop check, including
        /// hands that yield no notes.
        /// </summary>
        public int ProcessedThisLoop { get; private set; }
        public int ProcessedCount { get; private set; }

        /// <summary>
        /// Raised from the hand handler when neither Omaha nor Hold'em is authorized, right after
        /// Stop is called.
        /// </summary>
        public event EventHandler<EventArgs> noPermissions;

        public event EventHandler<NotesFoundEventArgs> notesFound;

        /// <summary>
        /// Raised once per handled hand, after any notesFound, always with an empty note list and
        /// the hand itself.
        /// </summary>
        public event EventHandler<NotesFoundEventArgs> handProcessed;

        public bool IsHandsGathered { get; set; }
		
        protected bool isProcessHeroReads;
        protected bool isSortNotesByStreet;
        protected bool isPt3Compression;

        protected bool isHighlightNotes;
        protected bool isUseFilters;
        protected bool isTournamentHands;
        protected bool isCashHands;
        protected bool isShowPercentages;
        protected bool isSeparateGroupsWithSpace;
        protected bool isEmbedded;
		
        public List<ReadDescription> Definitions;
        protected List<Sites> allowedSites;
        protected List<Double> allowedStakes;
        protected List<string> vipList;
        protected List<string> blackList;
        protected List<ColorDefinition> colorDefinitions;
        protected bool isProcessHoldem;
        protected bool isProcessOmaha;
        /// <summary>
        /// Spark values forced onto a matched note whose output uses a street hand-range token and
        /// whose hand showed implicit weakness or strength on that street; zero or less turns the
        /// override off.
        /// </summary>
        protected int implicitWeaknessSpark;
        protected int implicitStrengthSpark;

        protected CaddyModel model;
		
        /// <summary>
        /// Used without filters: both cash and tournament hands are enabled and the VIP and black
        /// lists start empty, so the hand handler never applies list checks. The site and stake
        /// lists are left unassigned here.
        /// </summary>
        public NoteProcessor(CaddyModel model, List<AbstractPostgre> databases, int threadCount, List<ReadDescription> noteDefinitions, bool isLogging, DirectoryInfo directory, List<ColorDefinition> colorDefinitions, bool isSortNotesByStreet, bool isProcessHeroReads, bool isPt3Compression, bool isHighlightNotes, bool isShowPercentages, bool isSeparateGroupsWithSpace,
            int weakSpark, int strongSpark, bool isEmbedded) : base(databases, directory, threadCount, isLogging)
		{
			// Subscribing in the constructor ties note building to the base class's handReady
			// event for the life of the processor.
			handReady += new EventHandler<HandReadyEventArgs>(NoteProcessor_handReady);
            this.colorDefinitions = colorDefinitions;
            this.Definitions = noteDefinitions;
            this.model = model;
            this.isEmbedded = isEmbedded;
            this.isSeparateGroupsWithSpace = isSeparateGroupsWithSpace;
            isCashHands = isTournamentHands = true;
            this.isProcessHeroReads = isProcessHeroReads;
            this.isSortNotesByStreet = isSortNotesByStreet;
            this.isPt3Compression = isPt3Compression;
            this.isHighlightNotes = isHighlightNotes;
            this.isShowPercentages = isShowPercentages;
            implicitWeaknessSpark = weakSpark;
            implicitStrengthSpark = strongSpark;
            vipList = new List<string>();
            blackList = new List<string>();
		}
		
        /// <summary>
        /// Takes the full filter set and passes it to the base class as well. The cash and
        /// tournament choices are kept only when isUseFilters is on; otherwise both kinds of hand
        /// are allowed.
        /// </summary>
        public NoteProcessor(CaddyModel model, int threadCount, List<ReadDescription> noteDefinitions, List<AbstractPostgre> databases,
            bool isResume,
            bool isLogging, bool isUseFilters, bool isTournamentHands, bool isCashHands, List<Sites> allowedSites, List<double> allowedStakes, List<string> vipList, List<string> blackList, List<ColorDefinition> colorDefinitions,
            bool isSortNotesByStreet, bool isProcessHeroReads, bool isPt3Compression, bool isHighlightNotes,
            bool isShowPercentages, bool isSeparateGroupsWithSpace, bool isProcessHoldem, bool isProcessOmaha,bool isturboMode, DateTime minimumDate, DateTime maximumDate,
            int weakSpark, int strongSpark, bool isEmbedded, bool isMainNoteProcess)
            : base(threadCount, isturboMode, databases, isResume, isLogging,
            isUseFilters, isTournamentHands, isCashHands, isProcessHoldem, isProcessOmaha, allowedSites, allowedStakes, minimumDate, maximumDate, isMainNoteProcess)
		{
			handReady += new EventHandler<HandReadyEventArgs>(NoteProcessor_handReady);
            this.allowedSites = allowedSites;
            this.allowedStakes = allowedStakes;
            this.vipList = vipList;
            this.blackList = blackList;
            this.colorDefinitions = colorDefinitions;
            this.Definitions = noteDefinitions;
            this.model = model;
            this.isEmbedded = isEmbedded;
            this.isSeparateGroupsWithSpace = isSeparateGroupsWithSpace;
            this.isProcessHoldem = isProcessHoldem;
            this.isProcessOmaha = isProcessOmaha;
            // With filters off, the caller's cash and tournament flags are ignored so that no game
            // kind is excluded.
            if (isUseFilters)
            {
                this.isCashHands = isCashHands;
                this.isTournamentHands = isTournamentHands;
            }
            else
            {
                this.isCashHands = this.isTournamentHands = true;
            }
            this.isProcessHeroReads = isProcessHeroReads;
            this.isSortNotesByStreet = isSortNotesByStreet;
            this.isPt3Compression = isPt3Compression;
            this.isHighlightNotes = isHighlightNotes;
            this.isUseFilters = isUseFilters;
            this.isShowPercentages = isShowPercentages;
            implicitWeaknessSpark = weakSpark;
            implicitStrengthSpark = strongSpark;
		}
		
		/// <summary>
		/// Runs for each hand the base processor has parsed. It walks every player at the table and
		/// gathers their notes, then logs them and hands them on through NotesFound. It raises
		/// handProcessed and, when the setting is on, runs the scatter hook. Any exception is
		/// logged and reported through FireError with an empty description.
		/// </summary>
		private void NoteProcessor_handReady(object sender, HandReadyEventArgs e)
		{
            if (isStopped)
            {
                return;
            }
            string unexpectedError = "";
			try
            {
                // When neither game is authorized the processor is stopped and listeners are told,
                // but the current hand still runs to the end of this method.
                if (!GlobalController.IsOmahaAuthorized && !GlobalController.IsHoldemAuthorized)
                {
                    Stop();
                    if (noPermissions != null)
                        noPermissions(this, new EventArgs());
                }

                ProcessedThisLoop++;
                ProcessedCount++;

				int totalInstances = 0;
                List<NoteDetails> notes = new List<NoteDetails>();
                // Players are read from the hand's by-name map, so each seated name is handled
                // once per hand.
                foreach (TablePlayer player in e.Hand.PlayersByName.Values)
                {
                    DateTime start = DateTime.Now;
					if (isUseFilters)
					{
                        // A non-empty VIP list works as an allow list, so only names on it get
                        // notes. Names are lowercased before lookup, which means both lists must
                        // hold lowercase names to match.
                        if (vipList.Count > 0 && !vipList.Contains(player.Name.ToLower()))
                        {
                            if (isLogging)
                            {
                                Logger.WriteLog("player " + player.Name + " is not on the VIP list");
                            }
                            continue;
                        }
                        if (blackList.Contains(player.Name.ToLower()))
                        {
                            if (isLogging)
                            {
                                Logger.WriteLog("player " + player.Name + " is on the black list");
                            }
                            continue;
                        }
					}
                    // The player's notes are built against the processor's current Definitions and
                    // databases, and the time taken is added to a global counter.
                    notes.AddRange(GetPlayerNotes(player.CurrentHand, Definitions, colorDefinitions, Databases, isSortNotesByStreet));
                    totalInstances += notes.Count;
                    TimeSpan took = DateTime.Now - start;
                    GlobalController.TimeApplyingDefinitions += took.TotalSeconds;
                }
                // Hands with no notes skip the log message and NotesFound, but still raise
                // handProcessed below.
                if (notes.Count > 0)
                {
                    if (GlobalController.IsLogging || GlobalController.IsVerboseLogging)
                    {
                        StringBuilder message = new StringBuilder();
                        message.Append("for hand: " + e.Hand.HandNumber + " " + notes.Count + " notes were found\r\n");
                        foreach (NoteDetails details in notes)
                        {
                            message.Append(details.PlayerName + ": " + details.ToString() + "\r\n");
                        }
                        Logger.WriteLog(message.ToString());
                    }
                    NotesFound(notes, e.Hand);
                }
                if (isLogging)
                {
                    Logger.WriteLog("total notes found: " + totalInstances);
                    GlobalController.RequestGlobalLog("total notes found: " + totalInstances);
                }

				if (handProcessed != null)
                    handProcessed(this, new NotesFoundEventArgs(new List<NoteDetails>(), e.Hand));

                if (model.Settings.IsUseCaddyScatter)
                {
                    ProcessScatterPoints(e.Hand);
                }
			}
			catch(Exception ex)
            {
                Logger.WriteError("NoteProcessor_handReady exception: " + ex.Message + "\r\n" + ex.StackTrace);
                FireError(ex, unexpectedError);
			}
		}

        /// <summary>
        /// Empty hook that subclasses can fill in; it is called only when the model's scatter
        /// setting is on.
        /// </summary>
        protected virtual void ProcessScatterPoints(Hand hand)
        {

        }

        /// <summary>
        /// Default handling just raises notesFound. Subclasses can override it to use the notes
        /// differently before or instead of raising the event.
        /// </summary>
        protected virtual void NotesFound(List<NoteDetails> notes, Hand hand)
        {
            if (notesFound != null)
                notesFound(this, new NotesFoundEventArgs(notes, hand));
        }

        /// <summary>
        /// Returns a new list with at most one note per distinct definition ID. An error in one
        /// definition is logged and that definition is skipped, so the other definitions still
        /// produce notes.
        /// </summary>
        public List<NoteDetails> GetPlayerNotes(PlayerHand ph, List<ReadDescription> definitions, List<ColorDefinition> colorDefinitions, List<AbstractPostgre> databases, bool isSortNotesByStreet)
        {
            List<NoteDetails> notes = new List<NoteDetails>();
            // Extra tracing is written only for the single player named in
            // GlobalController.TargetLogPlayer.
            if (ph.TablePlayer.Name == GlobalController.TargetLogPlayer)
            {
                Logger.WriteLog("comparing definitions for player: " + ph.TablePlayer.Name);
            }
            // Definition IDs already evaluated for this player are kept here, so a definition that
            // appears twice in the list runs only on its first occurrence.
            List<Guid> currentBatch = new List<Guid>();
            foreach (ReadDescription read in definitions)
            {
                if (!currentBatch.Contains(read.ID))
                {
                    currentBatch.Add(read.ID);
                    try
                    {
                        string errorDescription = "";
                        bool isImplicitWeaknessDetected = false;
                        DateTime started = DateTime.Now;
                        ImplicitStrengthStatutes implicitStrength = new ImplicitStrengthStatutes();
                        string guilty = "";
                        // The definition reports through ref parameters why it failed, whether
                        // implicit weakness was seen, the street strength flags and who was
                        // guilty.
                        bool isMatchFound = read.GetReadFromHand(ph, colorDefinitions, databases, ref errorDescription,
                            ref isImplicitWeaknessDetected, ref implicitStrength, ref guilty);
                        // Comparing exact types means this logging runs only when the runtime type
                        // is NoteTaker itself, not this class or another subclass.
                        if (GetType() == typeof(NoteTaker))
                        {
                            if (isMatchFound && (GlobalController.IsVerboseLogging || read.IsLogDefinition))
                            {
                                GlobalController.RequestGlobalLog("Definition: " + read.Name + " Player: " + ph.TablePlayer.Name + " hand#: " + ph.Hand.HandNumber + " output: SUCCESS");
                            }
                            else if ((GlobalController.IsVerboseLogging || read.IsLogDefinition))
                            {
                                GlobalController.RequestGlobalLog("Definition: " + read.Name + " Player: " + ph.TablePlayer.Name + " hand#: " + ph.Hand.HandNumber + " output: " + errorDescription);
                            }
                            if (ph.TablePlayer.Name == GlobalController.TargetLogPlayer)
                            {
                                string output = "SUCCESS";
                                if (!isMatchFound) output = errorDescription;
                                Logger.WriteLog("Definition: " + read.Name + " Player: " + ph.TablePlayer.Name + " hand#: " + ph.Hand.HandNumber + " output: " + output);
                            }
                        }
                        // An unmatched definition still yields a note only when implicit weakness
                        // was detected and the definition shows opportunities. That note then has
                        // 0 instances against 1 opportunity.
                        if (!isMatchFound && !isImplicitWeaknessDetected) continue;

                        if (!isMatchFound && !read.IsShowOpportunities) continue;

                        NoteDetails note = new NoteDetails()
                        {
                            Prefix = read.Category,
                            Text = read.Output,
                            RawText = read.Output,
                            ReadID = read.ID.ToString(),
                            ShowOpportunities = read.IsShowOpportunities,
                            Instances = isMatchFound ? 1 : 0,
                            Opportunities = 1,
                            ErrorDescription = errorDescription,
                            ImplicitStatus = implicitStrength,
                            GameType = ph.Hand.GameType,
                            TableType = ph.Hand.Table.TableType,
                            GameSize = ph.Hand.GameSize,
                            PlayerName = ph.TablePlayer.Name,
                            Definition = read,
                            Player = ph.TablePlayer.Player,
                            GuiltyParty = guilty
                        };
                        note.ShowPrefix = true;
                        // Heads-up hands are grouped with short-handed ones.
                        if (note.GameSize == GameSizes.HeadsUp)
                        {
                            note.GameSize = GameSizes.ShortHanded;
                        }
                        // A definition with player partitions moves the note to the
                        // PlayerPartition size even if no range fits. The first range holding the
                        // dealt count wins; for example, with 6 players dealt and ranges 2–4 and
                        // 5–9, the note gets 5–9.
                        if (note.Definition.PlayerPartitionRanges.Count > 0)
                        {
                            note.GameSize = GameSizes.PlayerPartition;
                            foreach (PartitionRange range in note.Definition.PlayerPartitionRanges)
                            {
                                if (ph.Hand.PlayersDealtCount >= range.Minimum &&
                                    ph.Hand.PlayersDealtCount <= range.Maximum)
                                {
                                    note.MinimumPlayerRange = range.Minimum;
                                    note.MaximumPlayerRange = range.Maximum;
                                    break;
                                }
                            }
                        }
                        if (note.Definition.AverageStackPartitionRanges.Count > 0)
                        {
                            // There is no break here, so when several stack ranges hold the
                            // average stack the last one in the list sets the bounds.
                            foreach (PartitionRange range in note.Definition.AverageStackPartitionRanges)
                            {
                                if (ph.Hand.AverageStackInBigBlinds >= range.Minimum && ph.Hand.AverageStackInBigBlinds <= range.Maximum)
                                {
                                    note.MinimumAverageStackRange = range.Minimum;
                                    note.MaximumAverageStackRange = range.Maximum;
                                }
                            }
                        }
                        // Guilty hand IDs are signed: a positive ID marks a hand that matched, and
                        // the negated ID (hand 42 becomes -42) marks a hand that was only an
                        // opportunity.
                        if (ph.Hand != null && ph.Hand.ID > 0 && note.Instances > 0)
                        {
                            note.GuiltyHands = new List<int>() { ph.Hand.ID };
                        }
                        else if (ph.Hand != null && ph.Hand.ID > 0 && note.Instances == 0)
                        {
                            note.GuiltyHands = new List<int>() { ph.Hand.ID * -1 };
                        }

                        // A total of -1 on the definition is treated as unset and cleared to zero
                        // before this note's counts are added.
                        if (read.TotalOpportunities == -1)
                        {
                            read.TotalOpportunities = 0;
                            read.TotalInstances = 0;
                        }
                        if (ph.TablePlayer.Name == GlobalController.TargetLogPlayer)
                        {
                            Logger.WriteLog("CREATED NOTE for player: " + ph.TablePlayer.Name + " " + note.ToString());
                        }
                        // The running totals are kept on the shared definition object. The lookup
                        // in the model uses First, which throws when the model has no definition
                        // with this ID, and the catch below then drops the note.
                        if (!read.IsSNGWizard)
                        {
                            ReadDescription readDescription = model.AllNoteDefinitions.First(d => d.ID == read.ID);
                            read.TotalOpportunities += note.Opportunities;
                            read.TotalInstances += note.Instances;
                        }
                        note.MinimumOccurrences = read.MinimumOccurrences;
                        note.RequiredSuccessPercentage = read.MinimumSuccessPercent;
                        // These checks run in order and each later hit overwrites the earlier one.
                        // If flop strength and river weakness both apply, for example, the river
                        // weakness spark wins.
                        if (note.Instances > 0)
                        {
                            if (implicitStrength.IsFlopImplicitStrength && note.Definition.Output.Contains("$flophandrange") && implicitStrengthSpark > 0)
                            {
                                note.SparkOverride = implicitStrengthSpark;
                            }
                            if (implicitStrength.IsFlopImplicitWeakness && note.Definition.Output.Contains("$flophandrange") && implicitWeaknessSpark > 0)
                            {
                                note.SparkOverride = implicitWeaknessSpark;
                            }
                            if (implicitStrength.IsTurnImplicitStrength && note.Definition.Output.Contains("$turnhandrange") && implicitStrengthSpark > 0)
                            {
                                note.SparkOverride = implicitStrengthSpark;
                            }
                            if (implicitStrength.IsTurnImplicitWeakness && note.Definition.Output.Contains("$turnhandrange") && implicitWeaknessSpark > 0)
                            {
                                note.SparkOverride = implicitWeaknessSpark;
                            }
                            if (implicitStrength.IsRiverImplicitStrength && note.Definition.Output.Contains("$riverhandrange") && implicitStrengthSpark > 0)
                            {
                                note.SparkOverride = implicitStrengthSpark;
                            }
                            if (implicitStrength.IsRiverImplicitWeakness && note.Definition.Output.Contains("$riverhandrange") && implicitWeaknessSpark > 0)
                            {
                                note.SparkOverride = implicitWeaknessSpark;
                            }
                        }
                        double playerHandStrength = -1;
                        // A spark override becomes a one-entry spark range with a count of 1, and
                        // it takes priority over any strength from a showdown.
                        if (note.Definition.UseCaddySpark && note.SparkOverride > 0)
                        {
                            note.SparkRange = new Dictionary<int, int>();
                            note.SparkRange.Add(note.SparkOverride, 1);
                        }
                        else if (note.Definition.UseCaddySpark && ph != null && ph.Stats.ShowedDown == 1 && !String.IsNullOrEmpty(ph.TablePlayer.MyHoleCards) && note.Instances > 0)
                        {
                            // The hand-range tokens are checked in a fixed order: preflop card
                            // range first, then flop, turn and river. Only the first token found,
                            // with its board dealt, supplies the strength.
                            if (note.Definition.Output.Contains("$cardrange") && ph.HoleCards != HolecardClassifications.InvalidCards)
                            {
                                // A valid hole card class is turned into a strength by subtracting
                                // its numeric enum value from 170, so a lower class value gives a
                                // higher strength.
                                playerHandStrength = 170 - (int)ph.HoleCards;
                            }
                            else if (note.Definition.Output.Contains("$cardrange"))
                            {
                                playerHandStrength = ph.PreflopHandStrength;
                            }
                            else if (note.Definition.Output.Contains("$flophandrange") && !String.IsNullOrEmpty(ph.Hand.FlopBoard))
                            {
                                playerHandStrength = ph.FlopHandStrength;
                            }
                            else if (note.Definition.Output.Contains("$turnhandrange") && !String.IsNullOrEmpty(ph.Hand.TurnBoard))
                            {
                                playerHandStrength = ph.TurnHandStrength;
                            }
                            else if (note.Definition.Output.Contains("$riverhandrange") && !String.IsNullOrEmpty(ph.Hand.RiverBoard))
                            {
                                playerHandStrength = ph.RiverHandStrength;
                            }
                            string part = "";
                            if (playerHandStrength != -1)
                            {
                                if (playerHandStrength >=1)
                                {
                                    // Keeps only the digits before the decimal point of the
                                    // invariant "0.00" form. For example, 73.8 gives "73" and 7
                                    // gives "7", since the padded "70" is cut back to one digit.
                                    part = playerHandStrength.ToString().PadRight(2, '0').Substring(0, playerHandStrength.ToString("0.00", CultureInfo.InvariantCulture).IndexOf('.'));
                                }
                                else
                                {
                                    part = playerHandStrength.ToString().PadRight(2, '0').Substring(0, playerHandStrength.ToString("0.00", CultureInfo.InvariantCulture).IndexOf('.'));
                                }
                            }
                            int i = 0;
                            // If no strength was found, part stays empty, the parse fails and the
                            // note keeps no spark range.
                            if (int.TryParse(part, out i))
                            {
                                note.SparkRange = new Dictionary<int, int>();
                                note.SparkRange.Add(int.Parse(part), 1);
                            }
                        }
                        if(isSortNotesByStreet)
                        {
                            // Only Text gets the game-size token prefixed; RawText keeps the
                            // definition's plain output.
                            note.Text = "[$gamesize]" + read.Output;
                        }
                        notes.Add(note);
                    }
                    catch (Exception e)
                    {
                        Logger.WriteError("error comparing definition: " + read.Name + " error: " + e.Message + "\r\n\r\n" + ph.Hand.Text);
                    }
                }
            }
            return notes;
        }
    }
}
