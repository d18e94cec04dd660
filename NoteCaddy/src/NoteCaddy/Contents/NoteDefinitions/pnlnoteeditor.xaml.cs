/*
 * Edits one ReadDescription note definition through a panel of tab user controls. Assigning the
 * ReadDescription property pushes every field of the description into the tabs while isLoading is
 * set, so the change events this causes do not mark the panel dirty. Reading the property goes the
 * other way: it validates the general tab, parses the text boxes and writes every value back into
 * the same object held in the readDescription field, then returns that object. Each sub-control's
 * change event runs AnyChange, which sets isChanged and adds an asterisk to the caption. Setting
 * IsChanged to false restores the caption from the name box. The getter writes into the held
 * object, so the setter must run first.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Controls;
using System.Windows;
using DevExpress.Xpf.Docking;
using NoteCaddy.Business;
using RennoRio.Business;
using System.Windows.Media.Effects;
using RennoRio.Controls;
using NoteCaddy.Contents.NoteDefinitions;
using NoteCaddy.Contents.NoteDefinitions.Preflop;
using NoteCaddy.Contents.NoteDefinitions.Flop;
using NoteCaddy.Contents.NoteDefinitions.Turn;
using NoteCaddy.Contents.NoteDefinitions.River;
using System.Windows.Media;
using System.Windows.Input;

namespace NoteCaddy.Contents.NoteDefinitions
{
    public partial class pnlNoteEditor : DocumentPanel
    {
        /// <summary>
        /// Holds the name the description had when it was loaded. GetGeneralTab renames the held
        /// object but does not update this, so it keeps the name from before any rename.
        /// </summary>
        public String OriginalName { get; set; }
        /// <summary>
        /// Set to true by the change handlers once loading has finished. It is cleared only through
        /// the IsChanged setter, which also removes the asterisk from the caption.
        /// </summary>
        bool isChanged = false;
        /// <summary>
        /// True only while SetReadDescription runs, so the change events raised as the tabs are
        /// filled are not counted as edits. It is reset only on the last line of
        /// SetReadDescription, so an exception part-way through leaves it set.
        /// </summary>
        bool isLoading = false;
        /// <summary>
        /// The single description object both directions use. The getter writes into it and returns
        /// it, so every read returns the same reference. It is null until the ReadDescription
        /// setter runs, and the Get helpers dereference it.
        /// </summary>
        ReadDescription readDescription;

        /// <summary>
        /// The getter is not a plain field read. Every access rebuilds the description from the
        /// controls and can throw NonFatalException from validation, or the exceptions int.Parse
        /// and Double.Parse raise for bad text.
        /// </summary>
        public ReadDescription ReadDescription 
        {
            get { return GetReadDescription(); }
            set 
            {
                // Assigned before SetReadDescription because SetGeneralTab and SetPreflopGeneral
                // read some values from this field rather than from their argument. Those values
                // need to come from the new object.
                readDescription = value;
                SetReadDescription(value); 
            }
        }

        /// <summary>
        /// Only clearing the flag changes the caption; setting it to true leaves the caption as it
        /// is.
        /// </summary>
        public bool IsChanged {
            get { return isChanged; }
            set {
                isChanged = value;
                if (!value)
                {
                    // Rebuilds the caption from the current name box, which drops the asterisk.
                    // Example: caption "MyNote*" with name box "MyNote" becomes "MyNote". If the
                    // name was edited, the caption shows the new name rather than OriginalName.
                    Caption = general.txtName.Text;
                }
            }
        }
        
        /// <summary>
        /// Passed on to the pnlSeek panel that mnuSeek_Click opens.
        /// </summary>
        CaddyModel model;

        public pnlNoteEditor(CaddyModel model)
        {
            // Must run before SetupEventHandlers, because the handlers attach to named child
            // controls that InitializeComponent creates.
            InitializeComponent();
            this.model = model;
            // In EXPLORER mode the HUD, advanced and partitions tabs are made visible. In any
            // other mode they keep whatever visibility the XAML gives them.
            if (GlobalController.ApplicationMode == ApplicationMode.EXPLORER)
            {
                tpHud.Visibility = System.Windows.Visibility.Visible;
                tpAdvanced.Visibility = System.Windows.Visibility.Visible;
                tpPartitions.Visibility = System.Windows.Visibility.Visible;

            }

            // Placeholder caption for a new definition. SetReadDescription replaces it with the
            // loaded name.
            Caption = "New_Note_Definition";
            SetupEventHandlers();
        }

        /// <summary>
        /// Routes every tab's change notification into the dirty-tracking logic. preflopGeneral
        /// gets its own handler because that handler takes plain EventArgs; AnyChange takes
        /// RoutedEventArgs. The documentation box's TextChanged also fits AnyChange, because
        /// TextChangedEventArgs derives from RoutedEventArgs.
        /// </summary>
        void SetupEventHandlers()
        {
            general.anyChange += AnyChange;
            preflopGeneral.anyChange += preflopGeneral_anyChange;
            preflopCards.anyChange += AnyChange;
            preflopPreviousActions.anyChange += AnyChange;
            PreflopActions.anyChange += AnyChange;
            FlopGeneral.anyChange += AnyChange;
            FlopRange.anyChange += AnyChange;
            OmahaCards.anyChange += AnyChange;
            FlopPreviousActions.anyChange += AnyChange;
            FlopActions.anyChange += AnyChange;
            TurnGeneral.anyChange += AnyChange;
            TurnRange.anyChange += AnyChange;
            TurnPreviousActions.anyChange += AnyChange;
            TurnActions.anyChange += AnyChange;
            RiverGeneral.anyChange += AnyChange;
            RiverRange.anyChange += AnyChange;
            RiverPreviousActions.anyChange += AnyChange;
            RiverActions.anyChange += AnyChange;
            PlayerTypes.anyChange += AnyChange;
            hudOptions.anyChange += AnyChange;
            advanced.anyChange += AnyChange;
            partitions.anyChange += AnyChange;
            txtDocumentation.TextChanged += AnyChange;
        }

        /// <summary>
        /// Shared change handler. It does nothing while a description is being loaded. Otherwise it
        /// marks the panel changed and adds a single asterisk to the caption.
        /// </summary>
        private void AnyChange(object sender, RoutedEventArgs e)
        {
            if (!isLoading)
            {
                isChanged = true;
                // The Contains check keeps repeated edits from stacking asterisks, so "MyNote"
                // becomes "MyNote*" once and stays that way.
                if (!Caption.Contains("*")) Caption += "*";
            }
        }


        /// <summary>
        /// Copies the controls into the held object in a fixed order. GetGeneralTab runs first, so
        /// its name and description checks throw before any other field is touched. Fields are
        /// written in place, so an exception later in the sequence leaves the earlier fields
        /// updated and the later ones as they were.
        /// </summary>
        ReadDescription GetReadDescription()
        {
            GetGeneralTab();
            GetAdvancedTab();
            GetPreflopGeneral();
            GetFlopGeneral();
            GetTurnGeneral();
            GetRiverGeneral();
            // The previous-action selections of all four streets are copied as the controls return
            // them.
            readDescription.PreviousPreflopactions = preflopPreviousActions.SelectedPreviousActions;
            readDescription.PreviousFlopActions = FlopPreviousActions.SelectedPreviousActions;
            readDescription.PreviousTurnActions = TurnPreviousActions.SelectedPreviousActions;
            readDescription.PreviousRiverActions = RiverPreviousActions.SelectedPreviousActions;
            readDescription.HoleCards = preflopCards.Cards.SelectedCards;
            // A full selection of 169 entries is stored as an empty list. Empty therefore stands
            // for the whole grid, the same convention used for table types and game sizes.
            // SetReadDescription passes the empty list back to the card grid.
            if (readDescription.HoleCards.Count == 169)
            {
                readDescription.HoleCards.Clear();
            }
            GetPostFlopRanges();
            GetPreflopActions();
            GetPostflopActions();
            // Hero and enemy player types are stored as the selected type names.
            readDescription.HeroColors = PlayerTypes.HeroPlayerType.SelectedPlayerTypes;
            readDescription.EnemyColors = PlayerTypes.EnemyPlayerType.SelectedPlayerTypes;
            // Both lists are recreated on each read, so definitions embedded by an earlier read or
            // load do not pile up.
            readDescription.HeroColorDefinitions = new List<ColorDefinition>();
            readDescription.EnemyColorDefinitions = new List<ColorDefinition>();
            // With embedding on, every ColorManager definition whose Description equals a selected
            // type name is copied into the description. A name with no matching definition adds
            // nothing, and a name that several definitions share adds all of them.
            if (PlayerTypes.cbEmbedColorDefinitions.IsChecked == true)
            {
                foreach (string heroType in PlayerTypes.HeroPlayerType.SelectedPlayerTypes)
                {
                    readDescription.EnemyColorDefinitions.AddRange(GlobalVariables.Model.ColorManager.Definitions.Where(d => d.Description == heroType).ToList());
                }
                foreach (string enemyType in PlayerTypes.EnemyPlayerType.SelectedPlayerTypes)
                {
                    readDescription.EnemyColorDefinitions.AddRange(GlobalVariables.Model.ColorManager.Definitions.Where(d => d.Description == enemyType).ToList());
                }
            }
            // Both player-type restrictions are stored as plain booleans; a null checkbox state
            // counts as false.
            readDescription.IsOnlyVersusHero = (PlayerTypes.cbOnlyVersusHero.IsChecked == true);
            readDescription.IsOnlyForHero = (PlayerTypes.cbOnlyHero.IsChecked == true);
            readDescription.OmahaFilterGroups = OmahaCards.SelectedFilters;
            readDescription.IsBold = hudOptions.cbBold.IsChecked == true;
            readDescription.IsItalic = hudOptions.cbItalic.IsChecked == true;
            readDescription.IsUnderline = hudOptions.cbUnderline.IsChecked == true;
            // A custom colour is stored as the text from Color.ToString, for example "#FFFF0000"
            // for opaque red. An empty string means the default colour, and SetReadDescription
            // maps an empty string back to the default radio button.
            if (hudOptions.rbCustomColor.IsChecked == true)
            {
                readDescription.FontColor = hudOptions.colorPickerControlView1.CurrentColor.Color.ToString();
            }
            else
            {
                readDescription.FontColor = "";
            }
            // The placeholder text the panel puts in an empty documentation box is not saved; it
            // is stored as an empty string. The match is exact, so the placeholder with extra
            // characters around it would be saved as written.
            if (txtDocumentation.Text == "Enter documentation information here.")
            {
                readDescription.Documentation = "";
            }
            else
            {
                readDescription.Documentation = txtDocumentation.Text;
            }
            // Returns the held instance itself, so callers share the object the panel keeps
            // editing.
            return readDescription;
        }

        /// <summary>
        /// Pushes a description into every tab with isLoading set so the resulting change events
        /// are ignored. The caption is set to the bare name with no asterisk. HUD options are
        /// filled first, then the general and street tabs, then the selection lists, partitions and
        /// documentation.
        /// </summary>
        void SetReadDescription(ReadDescription read)
        {
            isLoading = true;
            OriginalName = read.Name;
            Caption = read.Name;

            preflopPreviousActions.SelectedPreviousActions = read.PreviousPreflopactions;
            hudOptions.cbCaddySpark.IsChecked = read.UseCaddySpark;
            hudOptions.txtMinimumSparkPoints.Text = read.MinimumSparkPoints.ToString();
            hudOptions.cbBold.IsChecked = read.IsBold;
            hudOptions.cbItalic.IsChecked = read.IsItalic;
            hudOptions.cbUnderline.IsChecked = read.IsUnderline;
            // An empty FontColor selects the default-colour radio button. Any other value is
            // parsed by ColorConverter.ConvertFromString, which throws on text it cannot read as a
            // colour.
            if (String.IsNullOrEmpty(read.FontColor))
            {
                hudOptions.rbDefaultColor.IsChecked = true;
            }
            else
            {
                hudOptions.rbCustomColor.IsChecked = true;
                hudOptions.colorPickerControlView1.CurrentColor = new SolidColorBrush((Color)ColorConverter.ConvertFromString(read.FontColor));
            }
            hudOptions.cbShowInNotes.IsChecked = read.IsShowInNotesPopup;

            // The general and preflop helpers read some values from the readDescription field,
            // which the property setter has already pointed at this same object.
            SetGeneralTab(read);
            SetAdvancedTab(read);
            SetPreflopGeneral(read);
            SetFlopGeneral(read);
            SetTurnGeneral(read);
            SetRiverGeneral(read);
            SetPreflopActions(read);
            SetPostflopActions(read);

            SetPostFlopRanges(read);
            // An empty HoleCards list, as GetReadDescription stores for a full selection, is
            // handed to the card grid unchanged.
            preflopCards.Cards.SelectedCards = read.HoleCards;
            OmahaCards.SelectedFilters = read.OmahaFilterGroups;
            FlopPreviousActions.SelectedPreviousActions = read.PreviousFlopActions;
            TurnPreviousActions.SelectedPreviousActions = read.PreviousTurnActions;
            RiverPreviousActions.SelectedPreviousActions = read.PreviousRiverActions;
            PlayerTypes.HeroPlayerType.SelectedPlayerTypes = read.HeroColors;
            PlayerTypes.EnemyPlayerType.SelectedPlayerTypes = read.EnemyColors;
            PlayerTypes.cbOnlyVersusHero.IsChecked = read.IsOnlyVersusHero;
            PlayerTypes.cbOnlyHero.IsChecked = read.IsOnlyForHero;
            // Embedding is inferred from the data: the box is checked when either embedded list
            // has entries. When both are empty the box keeps its current state.
            if (read.HeroColorDefinitions.Count > 0 || read.EnemyColorDefinitions.Count > 0)
            {
                PlayerTypes.cbEmbedColorDefinitions.IsChecked = true;
            }
            // The partitions tab gets the description object and its two partition collections
            // directly as item sources. GetReadDescription copies nothing back from this tab.
            partitions.Definition = read;
            partitions.lbAverageStackPartitions.ItemsSource = read.AverageStackPartitionRanges;
            partitions.lbGameSizePartitions.ItemsSource = read.PlayerPartitionRanges;

            // With no documentation, the box shows an italic placeholder. GetReadDescription and
            // the mouse handlers recognise that placeholder by its exact text.
            if (String.IsNullOrEmpty(read.Documentation))
            {
                txtDocumentation.FontStyle = System.Windows.FontStyles.Italic;
                txtDocumentation.Text = "Enter documentation information here.";
            }
            else
            {
                txtDocumentation.FontStyle = System.Windows.FontStyles.Normal;
                txtDocumentation.Text = read.Documentation;
            }
            isLoading = false;
        }

        #region General Tab

        /// <summary>
        /// Fills the general tab. Throughout, an empty list or two false flags means "no
        /// restriction", and the tab shows that as every matching box checked.
        /// </summary>
        private void SetGeneralTab(ReadDescription read)
        {
            general.txtDescription.Text = read.Output;
            general.txtName.Text = read.Name;
            // The tab's Definition and the priority two lines below come from the readDescription
            // field, which the property setter has already pointed at this object.
            general.Definition = readDescription;

            general.cbIsLogDefinition.IsChecked = read.IsLogDefinition;
            general.txtGrouping.Text = read.Category;
            general.txtPriority.Text = readDescription.NotePriority.ToString();
            general.cbCyborgNote.IsChecked = read.IsCyborgNote;
            general.cbAssignNoteToEnemy.IsChecked = read.IsGiveNoteToEnemy;
            general.cbBystanderNote.IsChecked = read.IsBystanderNote;

            general.cbHoldem.IsChecked = read.IsHoldem;
            general.cbOmaha.IsChecked = read.IsOmaha;

            // Each limit box is checked when its LimitTypes value is in the list. An empty list
            // checks both boxes; for example, a list holding only NOLIMIT checks only cbNoLimit.
            general.cbNoLimit.IsChecked = read.GameLimits.Contains(LimitTypes.NOLIMIT);
            general.cbFixedLimit.IsChecked = read.GameLimits.Contains(LimitTypes.FIXEDLIMIT);
            if (read.GameLimits.Count == 0)
            {
                general.cbNoLimit.IsChecked = general.cbFixedLimit.IsChecked = true;
            }

            // Both boxes are cleared first so values left from a previously loaded description do
            // not survive.
            general.cbWonHand.IsChecked = general.cbLostHand.IsChecked = false;
            // Both flags false means no won/lost restriction and shows as both boxes checked.
            // GetGeneralTab turns two unchecked boxes into both flags true, so that case also
            // loads as both checked.
            if (!read.IsWonHand && !read.IsLostHand)
            {
                general.cbWonHand.IsChecked = general.cbLostHand.IsChecked = true;
            }
            else
            {
                if (read.IsWonHand) general.cbWonHand.IsChecked = true;
                if (read.IsLostHand) general.cbLostHand.IsChecked = true;
            }

            // An empty TableTypes list checks every CheckBox directly inside GameTypeGrid. The
            // exact-type test skips controls that only derive from CheckBox.
            if (read.TableTypes.Count == 0)
            {
                foreach (UIElement element in general.GameTypeGrid.Children)
                {
                    if (element.GetType() == typeof(CheckBox))
                    {
                        CheckBox cb = element as CheckBox;
                        cb.IsChecked = true;
                    }
                }
            }
            else
            {
                // All boxes are unchecked first, so only the stored table types end up checked.
                foreach (UIElement element in general.GameTypeGrid.Children)
                {
                    if (element.GetType() == typeof(CheckBox))
                    {
                        CheckBox cb = element as CheckBox;
                        cb.IsChecked = false;
                    }
                }
                foreach (TableTypes t in read.TableTypes)
                {
                    // Each stored enum value maps to the checkbox named "cb" plus the value's
                    // name, the reverse of the Enum.Parse in GetGeneralTab.
                    CheckBox cb = UIHelper.FindChild(general.GameTypeGrid, "cb" + t.ToString(), typeof(CheckBox)) as CheckBox;
                    cb.IsChecked = true;
                }
            }

            // The radio choice comes from three flags. IsShowOpportunities wins over IsSNGWizard,
            // and IsPostFlopOpportunityDeterminedByRange decides between range and action only
            // when opportunities are shown.
            if (read.IsShowOpportunities)
            {
                if (read.IsPostFlopOpportunityDeterminedByRange)
                {
                    general.rbOpportunitiesByRange.IsChecked = true;
                }
                else
                {
                    general.rbOpportunitiesByAction.IsChecked = true;
                }
            }
            else if (read.IsSNGWizard)
            {
                general.rbSngWizard.IsChecked = true;
            }
            else
            {
                general.rbNoOpportunities.IsChecked = true;
            }

            // The badge control gets both the index and the file; GetGeneralTab stores at most one
            // of them as meaningful.
            general.SetBadgeValue(read.BadgeIndex, read.BadgeFile);
        }

        /// <summary>
        /// Writes the advanced numeric settings as text. GetAdvancedTab parses the same boxes back,
        /// so these formats must stay readable by int.Parse and Double.Parse.
        /// </summary>
        private void SetAdvancedTab(ReadDescription read)
        {
            advanced.txtMinimumOccurrences.Text = read.MinimumOccurrences.ToString();
            advanced.txtMinimumOpportunities.Text = read.MinimumOpportunities.ToString();
            advanced.txtMinimumSuccessPercent.Text = read.MinimumSuccessPercent.ToString();
            advanced.txtMaximumSuccessPercent.Text = read.MaximumSuccessPercent.ToString();
            advanced.txtOccurrenceSampleFloor.Text = read.OccurrenceSampleFloor.ToString();
            advanced.txtOccurrenceSampleCeiling.Text = read.OccurrenceSampleCeiling.ToString();
            // Big-blind bounds are shown with two decimals; 1.5 becomes "1.50". GetAdvancedTab
            // reads them with Double.Parse.
            advanced.txtMinimumBigBlinds.Text = read.MinimumBigBlindsPerHand.ToString("0.00");
            advanced.txtMaximumBigBlinds.Text = read.MaximumBigBlindsPerHand.ToString("0.00");
            advanced.txtMinDifferenceSuccess.Text = read.MinDifferenceSuccess.ToString();
            advanced.txtMaxDifferenceSuccess.Text = read.MaxDifferenceSuccess.ToString();
            advanced.txtMinDifferenceStrength.Text = read.MinDifferenceStrength.ToString();
            advanced.txtMaxDifferenceStrength.Text = read.MaxDifferenceStrength.ToString();
            advanced.txtMinDifferenceBigBlindPerHand.Text = read.MinDifferenceBigBlindPerHand.ToString();
            advanced.txtMaxDifferenceBigBlindPerHand.Text = read.MaxDifferenceBigBlindPerHand.ToString();

            // An empty stored value leaves the combo box selection as it is.
            if (read.DifferentStat != "")
                advanced.cbDifferentStat.SelectedValue = read.DifferentStat;
            if (read.DifferentDefinition != "")
            {
                // Any exception from selecting the stored definition is discarded, leaving the
                // combo's previous selection in place.
                try
                {
                    advanced.cbDifferentDefinition.SelectedValue = read.DifferentDefinition;
                }
                catch { }
            }


            // Formatted with no decimals so the int.Parse calls in GetAdvancedTab accept the text.
            advanced.txtMinStatDifference.Text = read.MinStatDifference.ToString("0");
            advanced.txtMaxStatDifference.Text = read.MaxStatDifference.ToString("0");
            advanced.txtMinDefinitionDifference.Text = read.MinDefinitionDifference.ToString("0");
            advanced.txtMaxDefinitionDifference.Text = read.MaxDefinitionDifference.ToString("0");
        }

        /// <summary>
        /// Parses every advanced text box back into the description. Empty or non-numeric text
        /// makes int.Parse or Double.Parse throw FormatException, and a value outside the Int32
        /// range throws OverflowException. Either exception leaves the property getter, and
        /// mnuSeek_Click catches it and shows its message.
        /// </summary>
        private void GetAdvancedTab()
        {
            readDescription.MinimumOccurrences = int.Parse(advanced.txtMinimumOccurrences.Text);
            readDescription.MinimumOpportunities = int.Parse(advanced.txtMinimumOpportunities.Text);
            readDescription.MinimumSuccessPercent = int.Parse(advanced.txtMinimumSuccessPercent.Text);
            readDescription.MaximumSuccessPercent = int.Parse(advanced.txtMaximumSuccessPercent.Text);
            readDescription.OccurrenceSampleFloor = int.Parse(advanced.txtOccurrenceSampleFloor.Text);
            readDescription.OccurrenceSampleCeiling = int.Parse(advanced.txtOccurrenceSampleCeiling.Text);
            readDescription.MinimumBigBlindsPerHand = Double.Parse(advanced.txtMinimumBigBlinds.Text);
            readDescription.MaximumBigBlindsPerHand = Double.Parse(advanced.txtMaximumBigBlinds.Text);
            readDescription.MinDifferenceSuccess = int.Parse(advanced.txtMinDifferenceSuccess.Text);
            readDescription.MaxDifferenceSuccess = int.Parse(advanced.txtMaxDifferenceSuccess.Text);
            readDescription.MinDifferenceStrength = int.Parse(advanced.txtMinDifferenceStrength.Text);
            readDescription.MaxDifferenceStrength = int.Parse(advanced.txtMaxDifferenceStrength.Text);
            readDescription.MinDifferenceBigBlindPerHand = int.Parse(advanced.txtMinDifferenceBigBlindPerHand.Text);
            readDescription.MaxDifferenceBigBlindPerHand = int.Parse(advanced.txtMaxDifferenceBigBlindPerHand.Text);
            // Reset to an empty string first, so a combo with no selection stores "".
            // SetAdvancedTab treats "" as "leave the selection alone".
            readDescription.DifferentStat = "";
            if (advanced.cbDifferentStat.SelectedValue != null)
                readDescription.DifferentStat = advanced.cbDifferentStat.SelectedValue.ToString();
            readDescription.DifferentDefinition = "";
            if (advanced.cbDifferentDefinition.SelectedValue != null)
                readDescription.DifferentDefinition = advanced.cbDifferentDefinition.SelectedValue.ToString();
            readDescription.MinStatDifference = int.Parse(advanced.txtMinStatDifference.Text);
            readDescription.MaxStatDifference = int.Parse(advanced.txtMaxStatDifference.Text);
            readDescription.MinDefinitionDifference = int.Parse(advanced.txtMinDefinitionDifference.Text);
            readDescription.MaxDefinitionDifference = int.Parse(advanced.txtMaxDefinitionDifference.Text);
        }

        /// <summary>
        /// Validates the general tab and copies it into the description. The name must not be blank
        /// and must contain no space characters. The description must not be blank and may hold at
        /// most one range variable. In EXPLORER mode, CaddySpark also needs one of the accepted
        /// range variables. Each failed check throws NonFatalException carrying a message for the
        /// user.
        /// </summary>
        private void GetGeneralTab()
        {
            if (String.IsNullOrWhiteSpace(general.txtName.Text))
            {
                throw new NonFatalException("The note name cannot be blank");
            }
            else if (general.txtName.Text.Replace(" ", "") != general.txtName.Text)
            {
                throw new NonFatalException("The note name cannot have any spaces");
            }
            if (String.IsNullOrWhiteSpace(general.txtDescription.Text))
            {
                throw new NonFatalException("The note description cannot be blank");
            }

            // Scans the output template for range variables. Split with no arguments splits on
            // whitespace, and every token starting with "$" and ending with "range" is counted. A
            // second such token throws. Example: "raises $cardrange with $flophandrange" reaches a
            // count of 2 and throws. "$cardrange," ends with a comma, so it is not counted.
            // containsRange is set only by the In check on the token.
            bool containsRange = false;
            int containsRangeCount = 0;
            foreach (string str in general.txtDescription.Text.Split())
            {
                if (str.StartsWith("$") && str.EndsWith("range"))
                {
                    containsRangeCount++;
                    if (containsRangeCount > 1)
                    {
                        throw new NonFatalException("You can only use one 'range' variable per definition.  Using more than one would create nonsense output.");

                    }
                    if (str.In(new String[] { "$cardrange", "$flophandrange", "$turnhandrange", "$riverhandrange" }))
                    {
                        containsRange = true;
                    }
                }
            }


            // These three HUD values are written before the spark-points check, so a failure there
            // leaves them already updated in the held object.
            readDescription.UseCaddySpark = hudOptions.cbCaddySpark.IsChecked == true;
            readDescription.IsShowInNotesPopup = hudOptions.cbShowInNotes.IsChecked == true;
            readDescription.MinimumSparkPoints = int.Parse(hudOptions.txtMinimumSparkPoints.Text);
            // Minimum spark points above zero require CaddySpark. Zero is allowed with or without
            // it.
            if (!readDescription.UseCaddySpark && readDescription.MinimumSparkPoints > 0)
            {
                throw new NonFatalException("You cannot set minimum spark points if you do not have CaddySpark selected");
            }
            readDescription.IsLogDefinition = general.cbIsLogDefinition.IsChecked == true;

            // This check applies only in EXPLORER mode; other modes accept CaddySpark without a
            // range variable.
            if (readDescription.UseCaddySpark && !containsRange && GlobalController.ApplicationMode == ApplicationMode.EXPLORER)
            {
                throw new NonFatalException("You have selected to use CaddySpark.  This requires that you use EXACTLY ONE of the following variables: $cardrange, $flophandrange, $turnhandrange, $riverhandrange.");
            }

            readDescription.Output = general.txtDescription.Text;
            readDescription.Name = general.txtName.Text;
            // The category is trimmed. The name is not trimmed, but any name containing a space
            // has already been rejected above.
            readDescription.Category = general.txtGrouping.Text.Trim();

            readDescription.IsCyborgNote = (general.cbCyborgNote.IsChecked == true);
            readDescription.IsBystanderNote = general.cbBystanderNote.IsChecked == true;
            readDescription.IsGiveNoteToEnemy = general.cbAssignNoteToEnemy.IsChecked == true;
            // int.Parse throws on empty or non-numeric priority text, after the earlier fields
            // have been written.
            readDescription.NotePriority = int.Parse(general.txtPriority.Text);
            readDescription.IsHoldem = general.cbHoldem.IsChecked == true;
            readDescription.IsOmaha = general.cbOmaha.IsChecked == true;
            // A fresh list on each read. Both boxes checked gives both values; neither checked
            // gives an empty list, which SetGeneralTab shows as both checked.
            readDescription.GameLimits = new List<LimitTypes>();
            if (general.cbFixedLimit.IsChecked == true) { readDescription.GameLimits.Add(LimitTypes.FIXEDLIMIT); }
            if (general.cbNoLimit.IsChecked == true) { readDescription.GameLimits.Add(LimitTypes.NOLIMIT); }
            // Neither box checked is stored the same as both checked: both flags true.
            if (general.cbWonHand.IsChecked == false && general.cbLostHand.IsChecked == false)
            {
                readDescription.IsWonHand = true;
                readDescription.IsLostHand = true;
            }
            else
            {
                if (general.cbWonHand.IsChecked == true)
                {
                    readDescription.IsWonHand = true;
                }
                else
                {
                    readDescription.IsWonHand = false;
                }
                if (general.cbLostHand.IsChecked == true)
                {
                    readDescription.IsLostHand = true;
                }
                else
                {
                    readDescription.IsLostHand = false;
                }
            }

            // Collects the checked table types and, when every box is checked, stores an empty
            // list meaning "all". Every CheckBox directly inside the grid counts: one that is
            // unchecked, or whose name lacks the "cb" prefix, clears isAllChecked.
            bool isAllChecked = true;
            // Cleared in place because the list belongs to the description object, unlike
            // GameLimits, which is replaced.
            readDescription.TableTypes.Clear();
            foreach (UIElement element in general.GameTypeGrid.Children)
            {
                if (element.GetType() == typeof(CheckBox))
                {
                    CheckBox cb = element as CheckBox;
                    if (cb.Name.StartsWith("cb") && cb.IsChecked == true)
                    {
                        // The "cb" prefix is removed and the rest parsed case-insensitively as a
                        // TableTypes name. A box whose name matches no enum value makes Enum.Parse
                        // throw ArgumentException.
                        readDescription.TableTypes.Add((TableTypes)Enum.Parse(typeof(TableTypes), cb.Name.Substring(2), true));
                    }
                    else
                    {
                        isAllChecked = false;
                    }
                }
            }
            if (isAllChecked)
            {
                readDescription.TableTypes.Clear();
            }

            // Maps the four opportunity radio buttons onto three flags. If none is checked, the
            // flags keep their previous values.
            if (general.rbNoOpportunities.IsChecked == true)
            {
                readDescription.IsShowOpportunities = false;
                readDescription.IsPostFlopOpportunityDeterminedByRange = false;
                readDescription.IsSNGWizard = false;
            }
            else if (general.rbOpportunitiesByAction.IsChecked == true)
            {
                readDescription.IsShowOpportunities = true;
                readDescription.IsPostFlopOpportunityDeterminedByRange = false;
                readDescription.IsSNGWizard = false;
            }
            else if (general.rbOpportunitiesByRange.IsChecked == true)
            {
                readDescription.IsShowOpportunities = true;
                readDescription.IsPostFlopOpportunityDeterminedByRange = true;
                readDescription.IsSNGWizard = false;
            }
            else if (general.rbSngWizard.IsChecked == true)
            {
                // The range flag is left as it was. SetGeneralTab checks IsShowOpportunities
                // first, so that flag is not consulted while opportunities are off.
                readDescription.IsShowOpportunities = false;
                readDescription.IsSNGWizard = true;
            }
            // Combo entry 0 means no badge, stored as index -1 and an empty file. Otherwise a
            // chosen badge file wins and the index is set to -1. Without a file, the combo index
            // is shifted down by one to skip the "none" entry, so entry 3 is stored as BadgeIndex
            // 2.
            if (general.cbBadge.SelectedIndex == 0)
            {
                readDescription.BadgeFile = "";
                readDescription.BadgeIndex = -1;
            }
            else
            {
                if (!String.IsNullOrEmpty(general.BadgeFile))
                {
                    readDescription.BadgeFile = general.BadgeFile;
                    readDescription.BadgeIndex = -1;
                }
                else
                {
                    readDescription.BadgeIndex = general.cbBadge.SelectedIndex - 1;
                    readDescription.BadgeFile = "";
                }
            }
        }
        #endregion

        #region Preflop General
        /// <summary>
        /// Fills the preflop general tab. Stack-size bounds are cast to int, which drops any
        /// fraction, so 20.7 is shown as 20.
        /// </summary>
        private void SetPreflopGeneral(ReadDescription read)
        {
            preflopGeneral.preflopPositions.SelectedPositions = read.Positions;
            preflopGeneral.StackSizes.SelectedStackSizes = read.StackSizes;
            preflopGeneral.StackSizes.MinimumStackSize = (int)read.MinimumStackSize;
            preflopGeneral.StackSizes.MaximumStackSize = (int)read.MaximumStackSize;
            // Game sizes follow the empty-means-all rule, and only checkboxes whose names start
            // with "cb" are touched.
            if (read.Gamesizes.Count == 0)
            {
                foreach (UIElement element in preflopGeneral.GameSizeGrid.Children)
                {
                    if (element.GetType() == typeof(CheckBox))
                    {
                        CheckBox cb = element as CheckBox;
                        if (cb.Name.StartsWith("cb"))
                        {
                            cb.IsChecked = true;
                        }
                    }
                }
            }
            else
            {
                foreach (UIElement element in preflopGeneral.GameSizeGrid.Children)
                {
                    if (element.GetType() == typeof(CheckBox))
                    {
                        CheckBox cb = element as CheckBox;
                        if (cb.Name.StartsWith("cb"))
                        {
                            cb.IsChecked = false;
                        }
                    }
                }
                foreach (GameSizes size in read.Gamesizes)
                {
                    // Each stored GameSizes value maps to the checkbox named "cb" plus its name,
                    // the reverse of the Enum.Parse in GetPreflopGeneral.
                    CheckBox cb = UIHelper.FindChild(preflopGeneral.GameSizeGrid, "cb" + size.ToString(), typeof(CheckBox)) as CheckBox;
                    cb.IsChecked = true;
                }
            }
            // The players-dealt bounds come from the readDescription field, which the property
            // setter has already pointed at this object.
            preflopGeneral.txtMinimumPlayersDealt.Text = readDescription.MinimumPlayersDealt.ToString();
            preflopGeneral.txtMaximumPlayersDealt.Text = readDescription.MaximumPlayersDealt.ToString();
            preflopGeneral.txtMinimumBigBlind.Text = read.MinimumBigBlind.ToString();
            preflopGeneral.txtMaximumBigBlind.Text = read.MaximumBigBlind.ToString();
            preflopGeneral.txtMinimumPotSize.Text = read.MinimumPotSize.ToString();
            preflopGeneral.txtMaximumPotSize.Text = read.MaximumPotSize.ToString();
            preflopGeneral.txtMinimumEffectiveStack.Text = read.MinimumEffectivePreflopStack.ToString();
            preflopGeneral.txtMaximumEffectiveStack.Text = read.MaximumEffectivePreflopStack.ToString();
            preflopGeneral.cbMustShowdown.IsChecked = read.IsMustShowdown;
            preflopGeneral.cbMustNotShowdown.IsChecked = read.IsMustNotShowdown;
            preflopGeneral.cbAIPF.IsChecked = read.IsMustAIPF;
            preflopGeneral.cbFoldedToPlayerPreflop.IsChecked = read.IsFoldedToPlayerPreflop;
        }

        /// <summary>
        /// Reads the preflop general tab back. Game sizes use the same rules as table types: a
        /// checked "cb" box is parsed as a GameSizes name with the prefix removed, and when every
        /// box is checked the list is cleared to mean "all".
        /// </summary>
        private void GetPreflopGeneral()
        {
            readDescription.Positions = preflopGeneral.preflopPositions.SelectedPositions;
            readDescription.StackSizes = preflopGeneral.StackSizes.SelectedStackSizes;
            readDescription.MinimumStackSize = preflopGeneral.StackSizes.MinimumStackSize;
            readDescription.MaximumStackSize = preflopGeneral.StackSizes.MaximumStackSize;
            bool isAllChecked = true;

            // Cleared in place before collecting, so sizes from an earlier read are not kept.
            readDescription.Gamesizes.Clear();
            foreach (UIElement element in preflopGeneral.GameSizeGrid.Children)
            {
                if (element.GetType() == typeof(CheckBox))
                {
                    CheckBox cb = element as CheckBox;
                    if (cb.Name.StartsWith("cb") && cb.IsChecked == true)
                    {
                        readDescription.Gamesizes.Add((GameSizes)Enum.Parse(typeof(GameSizes), cb.Name.Substring(2), true));
                    }
                    else
                    {
                        isAllChecked = false;
                    }
                }
            }
            // These two boxes are trimmed before parsing; the other numeric boxes in this method
            // are parsed as they stand.
            readDescription.MinimumPlayersDealt = int.Parse(preflopGeneral.txtMinimumPlayersDealt.Text.Trim());
            readDescription.MaximumPlayersDealt = int.Parse(preflopGeneral.txtMaximumPlayersDealt.Text.Trim());
            if (isAllChecked)
            {
                readDescription.Gamesizes.Clear();
            }
            // Double.Parse throws on empty or non-numeric text, leaving the fields after this
            // point unchanged.
            readDescription.MinimumBigBlind = Double.Parse(preflopGeneral.txtMinimumBigBlind.Text);
            readDescription.MaximumBigBlind = Double.Parse(preflopGeneral.txtMaximumBigBlind.Text);
            readDescription.MinimumPotSize = Double.Parse(preflopGeneral.txtMinimumPotSize.Text);
            readDescription.MaximumPotSize = Double.Parse(preflopGeneral.txtMaximumPotSize.Text);
            readDescription.MinimumEffectivePreflopStack = Double.Parse(preflopGeneral.txtMinimumEffectiveStack.Text);
            readDescription.MaximumEffectivePreflopStack = Double.Parse(preflopGeneral.txtMaximumEffectiveStack.Text);
            readDescription.IsMustShowdown = preflopGeneral.cbMustShowdown.IsChecked == true;
            readDescription.IsMustNotShowdown = preflopGeneral.cbMustNotShowdown.IsChecked == true;
            readDescription.IsMustAIPF = preflopGeneral.cbAIPF.IsChecked == true;
            readDescription.IsFoldedToPlayerPreflop = preflopGeneral.cbFoldedToPlayerPreflop.IsChecked == true;
        }
        #endregion

        #region FlopGeneral
        /// <summary>
        /// Fills the flop general tab. FlopMultiway and FlopInPosition each hold up to two
        /// booleans: true for multiway or in position, false for heads-up or out of position. An
        /// empty list leaves both boxes in their current state.
        /// </summary>
        private void SetFlopGeneral(ReadDescription read)
        {
            if (read.FlopMultiway.Count > 0)
            {
                // Example: a list of [true] checks multiway and unchecks heads-up; [true, false]
                // checks both.
                FlopGeneral.cbFlopMultiway.IsChecked = read.FlopMultiway.Contains(true);
                FlopGeneral.cbFlopHeadsUp.IsChecked = read.FlopMultiway.Contains(false);
            }
            if (read.FlopInPosition.Count > 0)
            {
                FlopGeneral.cbFlopIsInPosition.IsChecked = read.FlopInPosition.Contains(true);
                FlopGeneral.cbFlopOutOfPosition.IsChecked = read.FlopInPosition.Contains(false);
            }

            // Board texture filters and the act/all-in/passive flags are copied one to one.
            FlopGeneral.FlopFilters.SelectedBoardPairings = read.FlopBoardPairing;
            FlopGeneral.FlopFilters.SelectedFlushDraws = read.FlopFlushDraws;
            FlopGeneral.FlopFilters.SelectedHighCards = read.FlopHighCard;
            FlopGeneral.FlopFilters.SelectedSecondHighCards = read.FlopSecondHighCard;
            FlopGeneral.FlopFilters.SelectedStraightDraws = read.FlopStraightDraws;
            FlopGeneral.cbMustActFlop.IsChecked = read.IsMustActFlop;
            FlopGeneral.cbMustNotActFlop.IsChecked = read.IsMustNotActFlop;
            FlopGeneral.cbAIFlop.IsChecked = read.IsMustAIFlop;
            FlopGeneral.cbPassiveFlop.IsChecked = read.IsPassiveFlop;
            FlopGeneral.txtMinimumEffectiveStack.Text = read.MinimumEffectiveFlopStack.ToString();
            FlopGeneral.txtMaximumEffectiveStack.Text = read.MaximumEffectiveFlopStack.ToString();

        }

        /// <summary>
        /// Reads the flop general tab back. Both boxes of a pair checked, or neither, stores an
        /// empty list meaning no restriction. Exactly one checked stores the single matching value.
        /// </summary>
        private void GetFlopGeneral()
        {

            // Cleared in place so values from an earlier read are not kept.
            readDescription.FlopMultiway.Clear();
            if (FlopGeneral.cbFlopMultiway.IsChecked == true && FlopGeneral.cbFlopHeadsUp.IsChecked == true)
            {
                // do not specify multiway or heads up
            }
            else
            {
                if (FlopGeneral.cbFlopMultiway.IsChecked == true)
                {
                    readDescription.FlopMultiway.Add(true);
                }
                else
                {
                    if (FlopGeneral.cbFlopHeadsUp.IsChecked == true)
                    {
                        readDescription.FlopMultiway.Add(false);
                    }
                }
            }
            readDescription.FlopInPosition.Clear();
            if (FlopGeneral.cbFlopIsInPosition.IsChecked == true && FlopGeneral.cbFlopOutOfPosition.IsChecked == true)
            {
                // do not specify for position or out of position
            }
            else
            {
                if (FlopGeneral.cbFlopIsInPosition.IsChecked == true)
                {
                    readDescription.FlopInPosition.Add(true);
                }
                else
                {
                    if (FlopGeneral.cbFlopOutOfPosition.IsChecked == true)
                    {
                        readDescription.FlopInPosition.Add(false);
                    }
                }
            }
            readDescription.FlopBoardPairing = FlopGeneral.FlopFilters.SelectedBoardPairings;
            readDescription.FlopFlushDraws = FlopGeneral.FlopFilters.SelectedFlushDraws;
            readDescription.FlopHighCard = FlopGeneral.FlopFilters.SelectedHighCards;
            readDescription.FlopSecondHighCard = FlopGeneral.FlopFilters.SelectedSecondHighCards;
            readDescription.FlopStraightDraws = FlopGeneral.FlopFilters.SelectedStraightDraws;
            readDescription.IsMustActFlop = FlopGeneral.cbMustActFlop.IsChecked == true;
            readDescription.IsMustNotActFlop = FlopGeneral.cbMustNotActFlop.IsChecked == true;
            readDescription.IsMustAIFlop = FlopGeneral.cbAIFlop.IsChecked == true;
            readDescription.IsPassiveFlop = FlopGeneral.cbPassiveFlop.IsChecked == true;
            // Double.Parse throws on empty or non-numeric text in either effective-stack box.
            readDescription.MinimumEffectiveFlopStack = Double.Parse(FlopGeneral.txtMinimumEffectiveStack.Text);
            readDescription.MaximumEffectiveFlopStack = Double.Parse(FlopGeneral.txtMaximumEffectiveStack.Text);
        }
        #endregion

        #region TurnGeneral
        /// <summary>
        /// Fills the turn general tab with the same list encoding as the flop: an empty list leaves
        /// the boxes alone, and true and false select the two options. The turn tab also carries
        /// the IsTurnAlpha flag.
        /// </summary>
        private void SetTurnGeneral(ReadDescription read)
        {
            if (read.TurnMultiway.Count > 0)
            {
                TurnGeneral.cbTurnMultiway.IsChecked = read.TurnMultiway.Contains(true);
                TurnGeneral.cbTurnHeadsUp.IsChecked = read.TurnMultiway.Contains(false);
            }
            if (read.TurnInPosition.Count > 0)
            {
                TurnGeneral.cbTurnIsInPosition.IsChecked = read.TurnInPosition.Contains(true);
                TurnGeneral.cbTurnOutOfPosition.IsChecked = read.TurnInPosition.Contains(false);
            }
            TurnGeneral.TurnFilters.SelectedBoardPairings = read.TurnBoardPairing;
            TurnGeneral.TurnFilters.SelectedFlushDraws = read.TurnFlushDraws;
            TurnGeneral.TurnFilters.SelectedHighCards = read.TurnHighCard;
            TurnGeneral.TurnFilters.SelectedSecondHighCards = read.TurnSecondHighCard;
            TurnGeneral.TurnFilters.SelectedStraightDraws = read.TurnStraightDraws;
            TurnGeneral.cbMustActTurn.IsChecked = read.IsMustActTurn;
            TurnGeneral.cbMustNotActTurn.IsChecked = read.IsMustNotActTurn;
            TurnGeneral.cbAITurn.IsChecked = read.IsMustAITurn;
            TurnGeneral.cbPassiveTurn.IsChecked = read.IsPassiveTurn;
            TurnGeneral.cbIsTurnAlpha.IsChecked = read.IsTurnAlpha;
            TurnGeneral.txtMinimumEffectiveStack.Text = read.MinimumEffectiveTurnStack.ToString();
            TurnGeneral.txtMaximumEffectiveStack.Text = read.MaximumEffectiveTurnStack.ToString();
        }

        /// <summary>
        /// Reads the turn general tab back. Both options checked, or neither, stores an empty list;
        /// one checked stores its single value.
        /// </summary>
        private void GetTurnGeneral()
        {

            readDescription.TurnMultiway.Clear();
            if (TurnGeneral.cbTurnMultiway.IsChecked == true && TurnGeneral.cbTurnHeadsUp.IsChecked == true)
            {
                // do not specify multiway or heads up
            }
            else
            {
                if (TurnGeneral.cbTurnMultiway.IsChecked == true)
                {
                    readDescription.TurnMultiway.Add(true);
                }
                else
                {
                    if (TurnGeneral.cbTurnHeadsUp.IsChecked == true)
                    {
                        readDescription.TurnMultiway.Add(false);
                    }
                }
            }
            readDescription.TurnInPosition.Clear();
            if (TurnGeneral.cbTurnIsInPosition.IsChecked == true && TurnGeneral.cbTurnOutOfPosition.IsChecked == true)
            {
                // do not specify for position or out of position
            }
            else
            {
                if (TurnGeneral.cbTurnIsInPosition.IsChecked == true)
                {
                    readDescription.TurnInPosition.Add(true);
                }
                else
                {
                    if (TurnGeneral.cbTurnOutOfPosition.IsChecked == true)
                    {
                        readDescription.TurnInPosition.Add(false);
                    }
                }
            }
            readDescription.TurnBoardPairing = TurnGeneral.TurnFilters.SelectedBoardPairings;
            readDescription.TurnFlushDraws = TurnGeneral.TurnFilters.SelectedFlushDraws;
            readDescription.TurnHighCard = TurnGeneral.TurnFilters.SelectedHighCards;
            readDescription.TurnSecondHighCard = TurnGeneral.TurnFilters.SelectedSecondHighCards;
            readDescription.TurnStraightDraws = TurnGeneral.TurnFilters.SelectedStraightDraws;
            readDescription.IsMustActTurn = TurnGeneral.cbMustActTurn.IsChecked == true;
            readDescription.IsMustNotActTurn = TurnGeneral.cbMustNotActTurn.IsChecked == true;
            readDescription.IsMustAITurn = TurnGeneral.cbAITurn.IsChecked == true;
            readDescription.IsPassiveTurn = TurnGeneral.cbPassiveTurn.IsChecked == true;
            readDescription.IsTurnAlpha = TurnGeneral.cbIsTurnAlpha.IsChecked == true;
            // Double.Parse throws on empty or non-numeric effective-stack text.
            readDescription.MinimumEffectiveTurnStack = Double.Parse(TurnGeneral.txtMinimumEffectiveStack.Text);
            readDescription.MaximumEffectiveTurnStack = Double.Parse(TurnGeneral.txtMaximumEffectiveStack.Text);
        }
        #endregion

        #region RiverGeneral
        /// <summary>
        /// Fills the river general tab with the same list encoding as the flop and turn, plus the
        /// IsRiverAlpha flag.
        /// </summary>
        private void SetRiverGeneral(ReadDescription read)
        {
            if (read.RiverMultiway.Count > 0)
            {
                RiverGeneral.cbRiverMultiway.IsChecked = read.RiverMultiway.Contains(true);
                RiverGeneral.cbRiverHeadsUp.IsChecked = read.RiverMultiway.Contains(false);
            }
            if (read.RiverInPosition.Count > 0)
            {
                RiverGeneral.cbRiverIsInPosition.IsChecked = read.RiverInPosition.Contains(true);
                RiverGeneral.cbRiverOutOfPosition.IsChecked = read.RiverInPosition.Contains(false);
            }
            RiverGeneral.RiverFilters.SelectedBoardPairings = read.RiverBoardPairing;
            RiverGeneral.RiverFilters.SelectedFlushDraws = read.RiverFlushDraws;
            RiverGeneral.RiverFilters.SelectedHighCards = read.RiverHighCard;
            RiverGeneral.RiverFilters.SelectedSecondHighCards = read.RiverSecondHighCard;
            RiverGeneral.RiverFilters.SelectedStraightDraws = read.RiverStraightDraws;
            RiverGeneral.cbMustActRiver.IsChecked = read.IsMustActRiver;
            RiverGeneral.cbMustNotActRiver.IsChecked = read.IsMustNotActRiver;
            RiverGeneral.cbAIRiver.IsChecked = read.IsMustAIRiver;
            RiverGeneral.cbPassiveRiver.IsChecked = read.IsPassiveRiver;
            RiverGeneral.cbIsRiverAlpha.IsChecked = read.IsRiverAlpha;
            RiverGeneral.txtMinimumEffectiveStack.Text = read.MinimumEffectiveRiverStack.ToString();
            RiverGeneral.txtMaximumEffectiveStack.Text = read.MaximumEffectiveRiverStack.ToString();
        }

        /// <summary>
        /// Reads the river general tab back. Both options checked, or neither, stores an empty
        /// list; one checked stores its single value.
        /// </summary>
        private void GetRiverGeneral()
        {
            readDescription.RiverMultiway.Clear();
            if (RiverGeneral.cbRiverMultiway.IsChecked == true && RiverGeneral.cbRiverHeadsUp.IsChecked == true)
            {
                // do not specify multiway or heads up
            }
            else
            {
                if (RiverGeneral.cbRiverMultiway.IsChecked == true)
                {
                    readDescription.RiverMultiway.Add(true);
                }
                else
                {
                    if (RiverGeneral.cbRiverHeadsUp.IsChecked == true)
                    {
                        readDescription.RiverMultiway.Add(false);
                    }
                }
            }
            readDescription.RiverInPosition.Clear();
            if (RiverGeneral.cbRiverIsInPosition.IsChecked == true && RiverGeneral.cbRiverOutOfPosition.IsChecked == true)
            {
                // do not specify for position or out of position
            }
            else
            {
                if (RiverGeneral.cbRiverIsInPosition.IsChecked == true)
                {
                    readDescription.RiverInPosition.Add(true);
                }
                else
                {
                    if (RiverGeneral.cbRiverOutOfPosition.IsChecked == true)
                    {
                        readDescription.RiverInPosition.Add(false);
                    }
                }
            }
            readDescription.RiverBoardPairing = RiverGeneral.RiverFilters.SelectedBoardPairings;
            readDescription.RiverFlushDraws = RiverGeneral.RiverFilters.SelectedFlushDraws;
            readDescription.RiverHighCard = RiverGeneral.RiverFilters.SelectedHighCards;
            readDescription.RiverSecondHighCard = RiverGeneral.RiverFilters.SelectedSecondHighCards;
            readDescription.RiverStraightDraws = RiverGeneral.RiverFilters.SelectedStraightDraws;
            readDescription.IsMustActRiver = RiverGeneral.cbMustActRiver.IsChecked == true;
            readDescription.IsMustNotActRiver = RiverGeneral.cbMustNotActRiver.IsChecked == true;
            readDescription.IsMustAIRiver = RiverGeneral.cbAIRiver.IsChecked == true;
            readDescription.IsPassiveRiver = RiverGeneral.cbPassiveRiver.IsChecked == true;
            readDescription.IsRiverAlpha = RiverGeneral.cbIsRiverAlpha.IsChecked == true;
            // Double.Parse throws on empty or non-numeric effective-stack text.
            readDescription.MinimumEffectiveRiverStack = Double.Parse(RiverGeneral.txtMinimumEffectiveStack.Text);
            readDescription.MaximumEffectiveRiverStack = Double.Parse(RiverGeneral.txtMaximumEffectiveStack.Text);
        }
        #endregion

        #region Preflop Actions
        /// <summary>
        /// Restores the preflop action selection and its manual raise settings. The tab's reraise
        /// bounds are filled from the description's PreflopRaiseRatio fields, and GetPreflopActions
        /// writes them back to the same fields.
        /// </summary>
        private void SetPreflopActions(ReadDescription read)
        {
            PreflopActions.IsManualOpenRaise = read.IsManualOpenRaise;
            PreflopActions.IsManualReraise = read.IsManualReraise;
            PreflopActions.MinimumManualOpenRaise = read.MinimumManualOpenRaise;
            PreflopActions.MaximumManualOpenRaise = read.MaximumManualOpenRaise;
            PreflopActions.MinimumManualReraise = read.MinimumPreflopRaiseRatio;
            PreflopActions.MaximumManualReraise = read.MaximumPreflopRaiseRatio;
            PreflopActions.SelectedActions = read.Preflopactions;
            PreflopActions.IsExclusive = read.IsPreflopActionsExclusive;
            // Set to true on every load. GetPreflopActions does not read this value back.
            PreflopActions.IsHidePosts = true;

        }

        /// <summary>
        /// The manual open-raise and re-raise flags are saved here and restored to the tab by
        /// SetPreflopActions.
        /// </summary>
        private void GetPreflopActions()
        {
            readDescription.Preflopactions = PreflopActions.SelectedActions;
            readDescription.IsPreflopActionsExclusive = PreflopActions.IsExclusive;
            readDescription.IsManualOpenRaise = PreflopActions.IsManualOpenRaise;
            readDescription.IsManualReraise = PreflopActions.IsManualReraise;
            readDescription.MinimumManualOpenRaise = PreflopActions.MinimumManualOpenRaise;
            readDescription.MaximumManualOpenRaise = PreflopActions.MaximumManualOpenRaise;
            // The tab's reraise bounds are stored under the PreflopRaiseRatio names, mirroring
            // SetPreflopActions.
            readDescription.MinimumPreflopRaiseRatio = PreflopActions.MinimumManualReraise;
            readDescription.MaximumPreflopRaiseRatio = PreflopActions.MaximumManualReraise;

        }
        #endregion

        #region Ranges
        /// <summary>
        /// Restores the flop, turn and river range tabs. The implicit strength and weakness flags
        /// and the strength bounds are set before the hand classifications.
        /// </summary>
        private void SetPostFlopRanges(ReadDescription read)
        {
            FlopRange.madeHands1.IsImplicitStrength = read.FlopImplicitStrength;
            TurnRange.madeHands1.IsImplicitStrength = read.TurnImplicitStrength;
            RiverRange.madeHands1.IsImplicitStrength = read.RiverImplicitStrength;
            FlopRange.madeHands1.IsImplicitWeakness = read.FlopImplicitWeakness;
            TurnRange.madeHands1.IsImplicitWeakness = read.TurnImplicitWeakness;
            RiverRange.madeHands1.IsImplicitWeakness = read.RiverImplicitWeakness;
            FlopRange.generalStrength1.MinimumStrength = read.FlopMinimumStrength;
            FlopRange.generalStrength1.MaximumStrength = read.FlopMaximumStrength;
            TurnRange.generalStrength1.MinimumStrength = read.TurnMinimumStrength;
            TurnRange.generalStrength1.MaximumStrength = read.TurnMaximumStrength;
            RiverRange.generalStrength1.MinimumStrength = read.RiverMinimumStrength;
            RiverRange.generalStrength1.MaximumStrength = read.RiverMaximumStrength;
            FlopRange.SelectedClassifications = read.FlopHands;
            TurnRange.SelectedClassifications = read.TurnHands;
            RiverRange.SelectedClassifications = read.RiverHands;
            // A street with no stored hands and neither implicit flag shows every classification
            // selected, so an empty stored range means "all" on screen.
            if (read.FlopHands.Count == 0 && !read.FlopImplicitStrength && !read.FlopImplicitWeakness) FlopRange.SelectAll();
            if (read.TurnHands.Count == 0 && !read.TurnImplicitStrength && !read.TurnImplicitWeakness) TurnRange.SelectAll();
            if (read.RiverHands.Count == 0 && !read.RiverImplicitStrength && !read.RiverImplicitWeakness) RiverRange.SelectAll();
            // Straight-outs bounds exist here only for the flop and turn.
            FlopRange.drawingHands1.txtMinimumStraightOuts.Text = read.MinimumFlopStraightOuts.ToString();
            FlopRange.drawingHands1.txtMaximumStraightOuts.Text = read.MaximumFlopStraightOuts.ToString();
            TurnRange.drawingHands1.txtMinimumStraightOuts.Text = read.MinimumTurnStraightOuts.ToString();
            TurnRange.drawingHands1.txtMaximumStraightOuts.Text = read.MaximumTurnStraightOuts.ToString();
        }

        /// <summary>
        /// Reads the three range tabs back. Classifications, implicit flags and strength bounds
        /// come straight from the controls. The straight-outs boxes are parsed with int.Parse,
        /// which throws on empty or non-numeric text.
        /// </summary>
        private void GetPostFlopRanges()
        {
            readDescription.FlopHands = FlopRange.SelectedClassifications;
            readDescription.TurnHands = TurnRange.SelectedClassifications;
            readDescription.RiverHands = RiverRange.SelectedClassifications;
            readDescription.FlopImplicitWeakness = FlopRange.madeHands1.IsImplicitWeakness;
            readDescription.FlopImplicitStrength = FlopRange.madeHands1.IsImplicitStrength;
            readDescription.TurnImplicitWeakness = TurnRange.madeHands1.IsImplicitWeakness;
            readDescription.TurnImplicitStrength = TurnRange.madeHands1.IsImplicitStrength;
            readDescription.RiverImplicitWeakness = RiverRange.madeHands1.IsImplicitWeakness;
            readDescription.RiverImplicitStrength = RiverRange.madeHands1.IsImplicitStrength;
            readDescription.FlopMinimumStrength = FlopRange.generalStrength1.MinimumStrength;
            readDescription.FlopMaximumStrength = FlopRange.generalStrength1.MaximumStrength;
            readDescription.TurnMinimumStrength = TurnRange.generalStrength1.MinimumStrength;
            readDescription.TurnMaximumStrength = TurnRange.generalStrength1.MaximumStrength;
            readDescription.RiverMinimumStrength = RiverRange.generalStrength1.MinimumStrength;
            readDescription.RiverMaximumStrength = RiverRange.generalStrength1.MaximumStrength;
            readDescription.MinimumFlopStraightOuts = int.Parse(FlopRange.drawingHands1.txtMinimumStraightOuts.Text);
            readDescription.MaximumFlopStraightOuts = int.Parse(FlopRange.drawingHands1.txtMaximumStraightOuts.Text);
            readDescription.MinimumTurnStraightOuts = int.Parse(TurnRange.drawingHands1.txtMinimumStraightOuts.Text);
            readDescription.MaximumTurnStraightOuts = int.Parse(TurnRange.drawingHands1.txtMaximumStraightOuts.Text);
        }
        #endregion

        #region Postflop Actions
        /// <summary>
        /// Copies the flop, turn and river reaction controls into the description: the selected
        /// actions, the exclusive flag and the manual bet flag with its minimum and maximum, five
        /// values per street.
        /// </summary>
        private void GetPostflopActions()
        {
            readDescription.FlopActions = FlopActions.FlopReactions.SelectedActions;
            readDescription.IsFlopActionsExclusive = FlopActions.FlopReactions.IsExclusive;
            readDescription.IsManualFlopBet = FlopActions.FlopReactions.IsManualBet;
            readDescription.MinimumManualFlopBet = FlopActions.FlopReactions.MinimumManualBet;
            readDescription.MaximumManualFlopBet = FlopActions.FlopReactions.MaximumManualBet;

            readDescription.TurnActions = TurnActions.TurnReactions.SelectedActions;
            readDescription.IsTurnActionsExclusive = TurnActions.TurnReactions.IsExclusive;
            readDescription.IsManualTurnBet = TurnActions.TurnReactions.IsManualBet;
            readDescription.MinimumManualTurnBet = TurnActions.TurnReactions.MinimumManualBet;
            readDescription.MaximumManualTurnBet = TurnActions.TurnReactions.MaximumManualBet;

            readDescription.RiverActions = RiverActions.RiverReactions.SelectedActions;
            readDescription.IsRiverActionsExclusive = RiverActions.RiverReactions.IsExclusive;
            readDescription.IsManualRiverBet = RiverActions.RiverReactions.IsManualBet;
            readDescription.MinimumManualRiverBet = RiverActions.RiverReactions.MinimumManualBet;
            readDescription.MaximumManualRiverBet = RiverActions.RiverReactions.MaximumManualBet;
        }

        /// <summary>
        /// Mirror of GetPostflopActions, restoring the same five values per street into the
        /// reaction controls.
        /// </summary>
        private void SetPostflopActions(ReadDescription read)
        {
            FlopActions.FlopReactions.SelectedActions = read.FlopActions;
            FlopActions.FlopReactions.IsExclusive = read.IsFlopActionsExclusive;
            FlopActions.FlopReactions.IsManualBet = read.IsManualFlopBet;
            FlopActions.FlopReactions.MinimumManualBet = read.MinimumManualFlopBet;
            FlopActions.FlopReactions.MaximumManualBet = read.MaximumManualFlopBet;

            TurnActions.TurnReactions.SelectedActions = read.TurnActions;
            TurnActions.TurnReactions.IsExclusive = read.IsTurnActionsExclusive;
            TurnActions.TurnReactions.IsManualBet = read.IsManualTurnBet;
            TurnActions.TurnReactions.MinimumManualBet = read.MinimumManualTurnBet;
            TurnActions.TurnReactions.MaximumManualBet = read.MaximumManualTurnBet;

            RiverActions.RiverReactions.SelectedActions = read.RiverActions;
            RiverActions.RiverReactions.IsExclusive = read.IsRiverActionsExclusive;
            RiverActions.RiverReactions.IsManualBet = read.IsManualRiverBet;
            RiverActions.RiverReactions.MinimumManualBet = read.MinimumManualRiverBet;
            RiverActions.RiverReactions.MaximumManualBet = read.MaximumManualRiverBet;
        }
        #endregion

        /// <summary>
        /// Opens a seek panel for the definition being edited. Each access to the ReadDescription
        /// property runs the full read and validation again. This handler reads it twice, and both
        /// reads return the same held object.
        /// </summary>
        private void mnuSeek_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                // A validation or parse failure throws here, before the panel is built, so nothing
                // is added to the document group.
                pnlSeek hSeek = new pnlSeek(model, ReadDescription, ReadDescription.IsShowOpportunities);
                GlobalVariables.MainPage.documentGroup1.Items.Add(hSeek);
                // The new panel was just appended, so index Count - 1 selects it.
                GlobalVariables.MainPage.documentGroup1.SelectedTabIndex = GlobalVariables.MainPage.documentGroup1.Items.Count - 1;
            }
            catch (Exception ex)
            {
                // Every exception, including NonFatalException and parse errors, ends up here as a
                // message box prefixed with "Error: ".
                MessageBox.Show("Error: " + ex.Message);
            }            
        }

        /// <summary>
        /// Same logic as AnyChange, with the plain EventArgs signature that preflopGeneral's event
        /// passes.
        /// </summary>
        private void preflopGeneral_anyChange(Object sender, EventArgs e)
        {
            if (!isLoading)
            {
                isChanged = true;
                if (!Caption.Contains("*")) Caption += "*";
            }
        }

        /// <summary>
        /// Clears the italic placeholder when the pointer enters, so the user types into an empty
        /// box. Setting Text raises TextChanged, which AnyChange counts as an edit once loading is
        /// finished.
        /// </summary>
        private void txtDocumentation_MouseEnter(Object sender, MouseEventArgs e)
        {
            if (txtDocumentation.Text.Trim() == "Enter documentation information here.")
            {
                txtDocumentation.Text = "";
                txtDocumentation.FontStyle = System.Windows.FontStyles.Normal;
            }
        }

        /// <summary>
        /// Puts the italic placeholder back when the pointer leaves a blank box. GetReadDescription
        /// stores that placeholder as an empty string.
        /// </summary>
        private void txtDocumentation_MouseLeave(Object sender, MouseEventArgs e)
        {
            if (txtDocumentation.Text.Trim() == "")
            {
                txtDocumentation.Text = "Enter documentation information here.";
                txtDocumentation.FontStyle = System.Windows.FontStyles.Italic;
            }
        }
    }
}
