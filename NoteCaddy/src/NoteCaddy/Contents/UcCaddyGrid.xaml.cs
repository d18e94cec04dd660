/*
 * Builds a WPF grid that shows one player's poker reads (notes) as styled text rows, with an
 * optional play icon and sparkline on each row. Three of the constructors gather notes in
 * different ways: by the definitions configured for a named popup, by a badge identifier plus
 * color definitions whose stat criteria the player meets, or from a caller-supplied list filtered
 * by definition IDs. Each of them hands the final list to CommonLoad, which calls
 * InitializeComponent, lays out the rows, stores the model and sets IsWorthy. Clicking a row's
 * play icon later uses that stored model to load up to the last 100 hand histories and request the
 * replayer.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media;
using System.Windows.Media.Imaging;
using NoteCaddy.Business;
using RennoRio.Business;
using RennoRio.Business.Stats;
using System.Windows.Shapes;

namespace NoteCaddy.Contents
{
    public partial class ucCaddyGrid : UserControl
    {
        /// <summary>
        /// Assigned only in CommonLoad; imgBolt_MouseDown reads it to fetch hand histories and
        /// request the replayer.
        /// </summary>
        CaddyModel model;
        /// <summary>
        /// True only when CommonLoad ends with at least one grid row. It is false when the popup
        /// has no definitions, when the note list is empty or holds only nulls, or when the
        /// list-based constructor throws.
        /// </summary>
        public bool IsWorthy { get; private set; }

        public Grid MainGrid
        {
            get { return mainGrid; }
        }

        /// <summary>
        /// Number of definitions configured for the popup. Only the popup-name constructor sets it,
        /// so the other constructors leave it at 0.
        /// </summary>
        public int OriginalReads { get; private set; }

        /// <summary>
        /// Loads the XAML layout with no rows, so IsWorthy stays false.
        /// </summary>
        public ucCaddyGrid()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Shows only notes whose definition is configured for popupName. For a hero with a table
        /// name, it uses table-level notes instead of the player's own notes.
        /// </summary>
        public ucCaddyGrid(int playerID, string playerName, string popupName, bool isHero, string pokerGameType, int numberOfPlayers
            , string tourneyNumber, int averageBigBlinds, CaddyModel model, string tableName, bool isCritical, bool isAllowHoldem, bool isAllowOmaha)
        {
            Logger.WriteLog(String.Format("trying to get popup: {0} for player {1} ID: {2}",
                popupName, playerName, playerID));

            List<ReadDescription> definitions = model.GetDefinitionsForPopup(popupName);
            Logger.WriteLog(String.Format("found: {0} definitions that are configured for this popup",
                definitions.Count));

            // Recorded before the empty check, so a popup with no definitions still reports 0
            // here.
            OriginalReads = definitions.Count;
            // The IDs are kept as strings because the filter further down compares them with
            // nd.Definition.ID.ToString() through In.
            List<string> allDefinitions = new List<string>();
            foreach (ReadDescription rd in definitions)
                allDefinitions.Add(rd.ID.ToString());

            // Returning here skips CommonLoad, so InitializeComponent never runs for this instance
            // and no content is built.
            if (definitions.Count() == 0)
            {
                IsWorthy = false;
                return;
            }
            List<NoteDetails> notes = null;
            if (isHero && !String.IsNullOrEmpty(tableName))
            {
                notes = model.HeroTableNotes.GetHeroTableNotes(model.Databases[0].Name, tableName);
            }
            else
            {
                notes = model.PlayerNotes.GetCaddyNotes(model.Databases[0].Name, playerID, pokerGameType, numberOfPlayers
                , tourneyNumber, false, isCritical, isAllowHoldem, isAllowOmaha, averageBigBlinds, 9999);
            }

            // When neither Holdem nor Omaha is allowed, only notes whose ReadID appears in
            // model.FreeDefinitions survive.
            if (!isAllowHoldem && !isAllowOmaha)
                notes = new List<NoteDetails>(notes.Where(n => model.FreeDefinitions.Where(r => r == n.ReadID).Count() > 0));

            Logger.WriteLog(String.Format("holdem: {0} omaha: {1} notes after permission filter: {2}", isAllowHoldem, isAllowOmaha, notes.Count));

            // Drops every note whose definition is not one of this popup's configured definitions.
            notes = notes.Where(nd => nd.Definition.ID.ToString().In(allDefinitions.ToArray())).ToList();

            CommonLoad(playerID, playerName, notes, model);

            Logger.WriteLog(String.Format("returning grid with {0} rows",
                mainGrid.RowDefinitions.Count));
        }


        /// <summary>
        /// Shows the notes tagged with badgeIdentifier. Any active color definition for that badge
        /// whose stat criteria the player meets adds a bold header row, followed by the player's
        /// notes for its required definitions.
        /// </summary>
        public ucCaddyGrid(int playerID, string playerName, bool isHero, string pokerGameType, int numberOfPlayers
        , string tourneyNumber, int averageBigBlinds, CaddyModel model, string tableName, bool isCritical, bool isAllowHoldem, bool isAllowOmaha, string badgeIdentifier)
        {
            List<NoteDetails> notes = null;
            if (isHero && !String.IsNullOrEmpty(tableName))
            {
                notes = model.HeroTableNotes.GetHeroTableNotes(model.Databases[0].Name, tableName);
            }
            else
            {
                notes = model.PlayerNotes.GetCaddyNotes(model.Databases[0].Name, playerID, pokerGameType, numberOfPlayers
                , tourneyNumber, true, isCritical, isAllowHoldem, isAllowOmaha, averageBigBlinds, 9999);
            }

            // Works on a copy, so the permission filter below does not change the list returned by
            // the notes source.
            List<NoteDetails> reads = new List<NoteDetails>(notes.ToArray());
            if (!isAllowHoldem && !isAllowOmaha)
                reads = new List<NoteDetails>(reads.Where(n => model.FreeDefinitions.Where(r => r == n.ReadID).Count() > 0));

            Logger.WriteLog(String.Format("holdem: {0} omaha: {1} notes after permission filter: {2}", isAllowHoldem, isAllowOmaha, reads.Count));

            notes = reads.Where(n => n.BadgeIdentifier == badgeIdentifier).ToList();

            // The stat check runs only when at least one active color definition carries this
            // badge.
            if (model.ActiveColorDefinitions.Where(c => c.BadgeIdentifier == badgeIdentifier).Count() > 0)
            {
                Player p = GlobalController.PlayerLibrary.GetPlayer(playerID, model.Databases[0]);

                // These defaults stand unless the game type mentions omaha, the player count says
                // otherwise, or a tourney number is present.
                GameTypes gType = GameTypes.Holdem;
                GameSizes gSize = GameSizes.ShortHanded;
                TableTypes tableType = TableTypes.Ring;
                if (pokerGameType.ToLower().Contains("omaha"))
                    gType = GameTypes.Omaha;

                // Zero players maps to Any, more than six to Multiway, exactly two to HeadsUp, and
                // any other count stays ShortHanded.
                if (numberOfPlayers == 0)
                    gSize = GameSizes.Any;
                else if (numberOfPlayers > 6)
                    gSize = GameSizes.Multiway;
                else if (numberOfPlayers == 2)
                    gSize = GameSizes.HeadsUp;

                if (!String.IsNullOrEmpty(tourneyNumber))
                {
                    tableType = TableTypes.Tournament;
                }
                // Fetches cached stats with the ring or tournament flag set from tableType, so
                // exactly one of the two flags is true.
                List<PlayerStats> stats = CacheManager.GetPlayerStats(p, model.Databases, p.Site, tableType == TableTypes.Ring, tableType == TableTypes.Tournament, false);
                foreach (ColorDefinition cd in model.ActiveColorDefinitions.Where(c => c.BadgeIdentifier == badgeIdentifier))
                {
                    foreach (PlayerStats ps in stats)
                    {
                        // Only stats rows for the same game size and game type as this table are
                        // checked against the criteria.
                        if (ps.GameSize == gSize && ps.GameType == gType)
                        {
                            string shortfall = "";

                            if (cd.IsStatsMeetCriteria(p.Name, p.Site, ps, model.Databases, GlobalController.IsLogging, out shortfall))
                            {

                                // The header is a synthetic note with a bold definition. Because
                                // each qualifying color definition inserts its header at index 0,
                                // a later match appears above an earlier one.
                                notes.Insert(0, new NoteDetails()
                                {
                                    Text = cd.Description + " - " + cd.SubDescription,
                                    Definition = new ReadDescription() { IsBold = true }
                                });
                                // Each required note is inserted at index 1, directly under the
                                // header, so the order is reversed. For required definitions A
                                // then B, the rows read header, B, A.
                                foreach (ReadRangeHolder rrh in cd.RequiredNoteCaddy)
                                {
                                    if (p.DbNotes.Where(n => n.Value.Definition.ID == rrh.DefinitionID).Count() > 0)
                                    {
                                        notes.Insert(1, p.DbNotes.Where(n => n.Value.Definition.ID == rrh.DefinitionID).First().Value);
                                    }
                                }
                            }
                        }
                    }
                }
            }

            CommonLoad(playerID, playerName, notes, model);

            Logger.WriteLog(String.Format("returning grid with {0} rows",
                mainGrid.RowDefinitions.Count));
        }

        /// <summary>
        /// Filters the caller's notes down to the given definition IDs. Any exception is logged and
        /// leaves IsWorthy false instead of propagating.
        /// </summary>
        public ucCaddyGrid(int playerID, string playerName, List<NoteDetails> caddyNotes, List<string> definitionIDs, CaddyModel model)
        {
            try
            {
                CommonLoad(playerID, playerName, caddyNotes.Where(nd => nd.Definition.ID.ToString().In(definitionIDs.ToArray())).ToList(), model);
            }
            catch (Exception ex)
            {
                Logger.WriteError(String.Format("error getting popup grid for player: {0} {1}", playerID, ex.Message));
                IsWorthy = false;
            }
        }

        /// <summary>
        /// Shared layout step, and the point where InitializeComponent runs for every constructor
        /// except the parameterless one. Column 0 holds the text, column 1 an optional play icon,
        /// and column 2 an optional sparkline.
        /// </summary>
        void CommonLoad(int playerID, string playerName, List<NoteDetails> caddyNotes, CaddyModel model)
        {
            InitializeComponent();


            // Clearing the style and zeroing the minimum sizes lets the loop build MinHeight up
            // from just the rows it adds.
            mainGrid.Style = null;

            mainGrid.MinHeight = 0;
            mainGrid.MinWidth = 0;
            this.MinHeight = 0;
            this.MinWidth = 0;

            this.model = model;
            mainGrid.Background = new SolidColorBrush(Colors.White);
            // The component is already initialized and given a white background at this point, so
            // an empty list still yields a blank grid with IsWorthy false.
            if (caddyNotes.Count == 0)
            {
                IsWorthy = false;
                return;
            }
            // One brush instance is shared by every sparkline on this grid.
            SolidColorBrush scb = new SolidColorBrush(Colors.White);

            foreach (NoteDetails nd in caddyNotes)
            {
                // Column span of the text. It grows to 2 when there is no play icon, and to 3 when
                // there is neither an icon nor a sparkline.
                int colspan = 1;

                bool isNoSpark = true;

                // Null entries add no row and no height.
                if (nd != null)
                {
                    // Every note after the first gets a thin separator row holding a dark gray
                    // rectangle, and the minimum heights grow by 0.5 each time.
                    if (mainGrid.RowDefinitions.Count > 0)
                    {
                        mainGrid.RowDefinitions.Add(new RowDefinition() { MinHeight = .5 });
                        Rectangle r = new Rectangle()
                    {
                        HorizontalAlignment = HorizontalAlignment.Stretch,
                        VerticalAlignment = VerticalAlignment.Stretch,
                        Fill = new SolidColorBrush(Colors.DarkGray)
                    };
                        r.MaxHeight = 3;
                        mainGrid.Children.Add(r);
                        Grid.SetRow(r, mainGrid.RowDefinitions.Count - 1);
                        mainGrid.MinHeight += .5;
                        this.MinHeight += .5;
                    }
                    mainGrid.RowDefinitions.Add(new RowDefinition() { });

                    TextBlock tb = new TextBlock();
                    tb.Style = null;

                    tb.TextWrapping = TextWrapping.WrapWithOverflow;

                    bool isSpark = false;

                    Brush fontColor = (Brush)new BrushConverter().ConvertFrom("#000000");

                    // These values are written onto the note objects themselves, so the caller's
                    // list items change too.
                    nd.PlayerID = playerID;
                    nd.PlayerName = playerName;
                    nd.ShowPercentage = true;

                    string noteText = nd.ToString(true, model.Settings.MaximumEnumerationsToShow);
                    
                    tb.VerticalAlignment = VerticalAlignment.Center;
                    mainGrid.Children.Add(tb);
                    Grid.SetRow(tb, mainGrid.RowDefinitions.Count - 1);

                    // The note's rate is compared with the definition's overall rate. For example,
                    // a definition with 300 instances in 1000 opportunities gives 30. A note with
                    // 9 in 20 gives 45, and 45*100/30-100 = 50, which shows as " (+50%)". Integer
                    // division truncates each step.
                    if (nd.ShowOpportunities && nd.Definition.TotalInstances > 0 && nd.Opportunities > 0)
                    {
                        long definitionPercentage = (nd.Definition.TotalInstances * 100) / nd.Definition.TotalOpportunities;
                        long notePercentage = (nd.Instances * 100) / nd.Opportunities;
                        long finalPercentage = 0;
                        if (definitionPercentage > 0)
                            finalPercentage = notePercentage * 100 / definitionPercentage - 100;

                        if (finalPercentage > 0)
                        {
                            noteText += " (+" + finalPercentage + "%)";
                        }
                        else if (finalPercentage < 0)
                        {
                            noteText += " (" + finalPercentage + "%)";
                        }

                        // The deviation colors apply only once the note has enough opportunities:
                        // red above +20%, green below -20%.
                        if (nd.Opportunities >= model.Settings.MinimumOpportunitiesForDeviation)
                        {
                            if (finalPercentage > 20)
                                fontColor = (Brush)new BrushConverter().ConvertFrom("#CC0000");
                            else if (finalPercentage < -20)
                                fontColor = (Brush)new BrushConverter().ConvertFrom("#006600");
                        }
                    }

                    // the fontcolor in the reads overwrites these vibrant colors
                    if (nd.Definition != null && !String.IsNullOrEmpty(nd.Definition.FontColor))
                    {
                        fontColor = (Brush)new BrushConverter().ConvertFrom(nd.Definition.FontColor);
                    }



                    tb.Text = noteText;

                    tb.Foreground = fontColor;

                    if (nd.Definition.IsBold)
                        tb.FontWeight = FontWeights.Bold;
                    if (nd.Definition.IsItalic)
                        tb.FontStyle = FontStyles.Italic;
                    if (nd.Definition.IsUnderline)
                        tb.TextDecorations = System.Windows.TextDecorations.Underline;

                    // Measures the text in Arial at the TextBlock's size. Lines wider than 500 are
                    // capped at that width so they wrap.
                    FormattedText ft = new FormattedText(noteText, System.Globalization.CultureInfo.GetCultureInfo("en-us"),
                        FlowDirection.LeftToRight, new Typeface("Arial"), tb.FontSize, fontColor);

                    if (ft.Width > 500)
                        tb.MaxWidth = 500;

                    // The play icon appears only when the note has instances, and its Tag carries
                    // the note for the click handler. Without an icon, the text takes over column
                    // 1.
                    if (nd.Instances > 0)
                    {
                        BitmapImage bi = new BitmapImage();
                        bi.BeginInit();
                        bi.BaseUri = new System.Uri("pack://application:,,,/NoteCaddy.Contents", UriKind.Absolute);
                        bi.UriSource = new Uri("/NoteCaddy.Contents;component/Images/play_small.png", UriKind.Relative);

                        bi.EndInit();

                        Image img = new Image();
                        img.Width = 15;
                        img.Source = bi;
                        img.Tag = nd;
                        img.Cursor = System.Windows.Input.Cursors.Hand;
                        img.MouseDown += new MouseButtonEventHandler(imgBolt_MouseDown);

                        img.HorizontalAlignment = HorizontalAlignment.Left;

                        mainGrid.Children.Add(img);
                        Grid.SetColumn(img, 1);
                        Grid.SetRow(img, mainGrid.RowDefinitions.Count - 1);
                        isNoSpark = false;
                    }
                    else
                    {
                        Grid.SetColumnSpan(tb, ++colspan);
                    }
                    // A sparkline goes in column 2 when the definition enables it and the range
                    // has at least the configured minimum number of points. When there is neither
                    // an icon nor a sparkline, the text spans all three columns.
                    if (nd.Definition.UseCaddySpark && nd.SparkRange != null && nd.SparkRange.Count >= model.Settings.MinimumSparkPoints)
                    {
                        CaddySpark cs = new CaddySpark();
                        cs.Height = 45;
                        cs.Width = 150;
                        cs.AddSparkRange(nd.SparkRange, nd, scb, true, nd.Definition.AverageStrength);

                        mainGrid.Children.Add(cs);
                        isSpark = true;
                        Grid.SetRow(cs, mainGrid.RowDefinitions.Count - 1);
                        Grid.SetColumn(cs, 2);
                    }
                    else if (isNoSpark)
                    {
                        Grid.SetColumnSpan(tb, ++colspan);
                    }
                    // Rows with a sparkline add 55 to the minimum height, and plain text rows add
                    // 12.
                    if (isSpark)
                    {
                        mainGrid.MinHeight += 55;
                        this.MinHeight += 55;
                    }
                    else
                    {
                        mainGrid.MinHeight += 12;
                        this.MinHeight += 12;
                    }

                }
            }
            if (mainGrid.RowDefinitions.Count == 0)
                IsWorthy = false;
            else
                IsWorthy = true;
        }

        /// <summary>
        /// Replays the hands behind the clicked note. Any failure is shown in a message box rather
        /// than thrown.
        /// </summary>
        void imgBolt_MouseDown(object sender, MouseButtonEventArgs e)
        {
            try
            {
                Image img = (Image)sender;
                NoteDetails nd = (NoteDetails)img.Tag;
                List<string> handhistories = new List<string>();
                List<int> ids = nd.GuiltyHands;
                if (nd.GuiltyHands.Count > 0)
                {
                    // Only the last 100 hands are kept. For example, with 250 IDs it skips 150 and
                    // uses entries 150 through 249.
                    if (nd.GuiltyHands.Count > 100)
                    {
                        ids = nd.GuiltyHands.Skip(nd.GuiltyHands.Count - 100).ToList();
                    }

                    handhistories = model.PlayerNotes.GetHandHistories(model.Databases[0].Name, ids);

                }
                // Still called when the note has no guilty hands, in which case it receives an
                // empty list.
                model.RequestReplayer(handhistories, nd);

            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }
    }
}
