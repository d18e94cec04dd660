/*
 * Edits, stores and evaluates the auto-rate rules that turn a player's statistics into an icon
 * number. The rules live in 27 static lists, one per players/game/style combination picked in the
 * three combo boxes. Each rule is an ArrayList of RuleLine conditions, and each list is read from
 * and written to its own text file. The builder edits curRuleList, which is the same ArrayList
 * object stored in the list, so edits take effect in memory at once, while OK writes only the
 * shown combination's file. GetAutoRateIcon reads the same static lists for other callers, and the
 * counters behind WaitRead and WaitWrite gate those reads against the dialog's writes.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Drawing;
using System.Runtime.CompilerServices;
using System.Threading;
using System.Windows.Forms;
using IxreTro;
using System.IO;



namespace HMImport
{
    public class frmAutoRules : Form
    {
        #region Static stuff

        /// <summary>
        /// Geometry of the icon strip: icon n is a 16x16 cell starting at x = 4 + n * 20, so
        /// imgWidth + imgPad = 20 is also the divisor used for the icon count.
        /// </summary>
        const int imgWidth = 16;
        const int imgHeight = 16;
        const int imgBorder = 4;
        const int imgPad = 4;

        /// <summary>
        /// Index 0..26 into ruleList, built as players * 9 + game * 3 + style. For example, 6-Max
        /// (1), Omaha (1), Fixed Limit (1) gives 9 + 3 + 1 = 13, which decodes back as 13 / 9 = 1,
        /// (13 / 3) % 3 = 1 and 13 % 3 = 1.
        /// </summary>
        public static int rateType = 0;

        /// <summary>
        /// Reader and writer counts polled with 1 ms sleeps. A writer waits until both are zero,
        /// and a reader waits only while a write is open.
        /// </summary>
        static int lockReading = 0;
        static int lockWriting = 0;

        /// <summary>
        /// The constructor binds these to AddString and ThreadFinished.
        /// </summary>
        public delegate void DelegateAddString(string data);
        public delegate void DelegateThreadFinished();
        
        public DelegateAddString m_DelegateAddString;
        public DelegateThreadFinished m_DelegateThreadFinished;

        /// <summary>
        /// Spins until no read or write is counted, then counts this write. A caller that already
        /// holds a write must not call it again, because its own count keeps the loop spinning.
        /// </summary>
        static void WaitWrite()
        {
            while ((lockReading | lockWriting) > 0)
                Thread.Sleep(1);
            lockWriting++;
        }

        /// <summary>
        /// Readers wait only for writers, so any number of reads can be counted at the same time.
        /// </summary>
        static void WaitRead()
        {
            while (lockWriting > 0)
                Thread.Sleep(1);
            lockReading++;
        }

        /// <summary>
        /// Sets the count to zero instead of decrementing, so a single call closes the write
        /// whatever the count was.
        /// </summary>
        static void WriteDone()
        {
            lockWriting = 0;
        }

        /// <summary>
        /// Must be paired one-to-one with WaitRead, since each call removes exactly one reader.
        /// </summary>
        static void ReadDone()
        {
            lockReading--;
        }

        #endregion

        #region Members

        /// <summary>
        /// Background of the selected row in the owner-drawn rule list.
        /// </summary>
        private readonly Color selectColor = Color.FromArgb(0, 128, 255);
        /// <summary>
        /// Name pieces picked by rateType / 9, (rateType / 3) % 3 and rateType % 3. Joined, they
        /// form the window title and the rule file name, which is why the first two keep a trailing
        /// space. Type 13 gives "6m Omaha FL".
        /// </summary>
        static readonly string[] playerNames = {"FR ", "6m ", "HU "};
        static readonly string[] gameNames = { "Holdem ", "Omaha ", "Omaha8 " };
        static readonly string[] styleNames = { "NL-PL", "FL", "Trny" };
        /// <summary>
        /// The rule shown in the builder. It is normally the same object as an entry of
        /// ruleList[rateType], so changing its lines changes the stored rule.
        /// </summary>
        static ArrayList curRuleList = new ArrayList();
        /// <summary>
        /// One rule list per rate type, each an ArrayList of rules that are in turn ArrayLists of
        /// RuleLine. The entries stay null until LoadRules builds them, which is what RulesLoaded
        /// tests.
        /// </summary>
        static ArrayList[] ruleList = new ArrayList[9 * 3];//27

        /// <summary>
        /// Strip of small icons loaded by LoadIcons. It stays null when the image file does not
        /// exist.
        /// </summary>
        static Image imgIcon = null;
        static int selectedRule = -1;
        /// <summary>
        /// Icon index shown on the small button. GetRuleBoxes copies it into the RuleLine being
        /// edited.
        /// </summary>
        static int selectedIcon = 0;
        

        // Worker thread
        public ManualResetEvent m_EventStopThread = null;
        /// <summary>
        /// Paired with m_EventStopThread: AbortWorkerThread sets the stop event and then waits for
        /// this one.
        /// </summary>
        public ManualResetEvent m_EventThreadStopped = null;
        /// <summary>
        /// Null until the Autorate button starts a Worker.
        /// </summary>
        Thread workerThread = null;
        private Button btnOK;
        private GroupBox groupBox1;
        private ComboBox statBox1;
        private ListBox ruleLineBox;
        private TextBox boxValue;
        private ComboBox testBox;
        private TextBox boxSamples;
        private Button btnOr;
        private Button btnAnd;
        private Label label1;
        private IContainer components = null;
        private Button btnNew;
        private Button btnDel;
        private ListBox ruleBox;
        private Button btnDown;
        private Button btnUp;
        private Button smallIconBtn;
        private Button bigIconButton;
        private Button btnAuto;
        private CheckBox cbOverwrite;
        private GroupBox groupBox2;
        private Label label2;
        private TextBox boxValue1;
        private Button btnCancel;
        private Button btnReset;
        private ComboBox cbPlayers;
        private ComboBox cbGames;
        private ComboBox cbStyle;
        private Label label3;
        private Label label4;
        private Label label5;
        private CheckBox cbEnableAutoRate;
        private CheckBox cbEnableAutoRateInReplayer;
        public static bool rulesLoaded = false;

        #endregion


        /// <summary>
        /// Restores the last players/game/style choice and computes rateType from it. This must
        /// happen before LoadRules and DisplayRules, because both index ruleList[rateType].
        /// </summary>
        public frmAutoRules()
        {
            rateType = 0;

            InitializeComponent();

            // The saved setting is "players,games,style", so index 0 is players, 1 is games and 2
            // is style, matching the string cbPlayers_SelectedIndexChanged stores.
            var settings = IxreTro.Configuration.AutoRateSelectSettings.Split(new[]{','});
            cbGames.SelectedIndex = int.Parse(settings[1]);
            cbPlayers.SelectedIndex = int.Parse(settings[0]);
            cbStyle.SelectedIndex = int.Parse(settings[2]);
            rateType = (cbPlayers.SelectedIndex * 9) + (cbGames.SelectedIndex * 3) + cbStyle.SelectedIndex;

            m_DelegateAddString = this.AddString;
            m_DelegateThreadFinished = this.ThreadFinished;
            m_EventStopThread = new ManualResetEvent(false);
            m_EventThreadStopped = new ManualResetEvent(false);

            // Filling the combos straight from the RuleLine tables keeps each combo index equal to
            // the statIndex or test value it stands for.
            statBox1.Items.AddRange(RuleLine.statString);
            statBox1.SelectedIndex = 0;

            testBox.Items.AddRange(RuleLine.testString);
            testBox.SelectedIndex = 0;

            // Icons must be loaded before imgIcon.Width is read below, and rules before they are
            // displayed.
            LoadIcons();
            LoadRules();
            DisplayRules();
            DisplayCurRule();

            // The picker shows 8 icons per row at 20 px each, with the row count rounded up. For a
            // 480 px strip, 24 icons give 3 rows, so the size is 4 + 160 - 1 = 163 by 3 * 20 + 4 -
            // 1 = 63.
            int iconCount = imgIcon.Width / 20;

            bigIconButton.Size = new Size(imgBorder + (8 * 20) - 1, ((iconCount + 7) / 8) * 20 + imgBorder - 1);
            bigIconButton.Location = new Point(smallIconBtn.Location.X + smallIconBtn.Size.Width,
                                               smallIconBtn.Location.Y);
            selectedIcon = 0;

            // Selecting the first rule raises ruleBox_SelectedIndexChanged, which points
            // curRuleList at that rule and fills the builder.
            if (ruleList[rateType].Count > 0)
            {
                ruleBox.SelectedIndex = 0;
                ruleLineBox.SelectedIndex = 0;
            }

            // Starting values for the builder. The TextChanged handlers ignore these because the
            // boxes are not the active control.
            boxSamples.Text = "20";
            boxValue.Text = "50";

            Invalidate();
        }


        // fills the rule builder
        public void DisplayCurRule()
        {
            // Any field edit closes the icon picker.
            bigIconButton.Enabled = false;
            bigIconButton.Visible = false;

            var text = RuleText(curRuleList);

            int j = 0;
            // Existing rows are overwritten in place and surplus rows are trimmed afterwards. With
            // 3 rows and 2 lines, rows 0 and 1 are replaced and row 2 is removed, so the selection
            // survives where possible.
            foreach (string s in text)
            {
                if (ruleLineBox.Items.Count > j) 
                    ruleLineBox.Items[j] = s;
                else 
                    ruleLineBox.Items.Add(s);
                
                j++;
            }

            while (ruleLineBox.Items.Count > j)
                ruleLineBox.Items.RemoveAt(j);

            // When the current type has no rules yet, a non-empty builder rule is adopted as its
            // first rule, so it is listed and saved.
            if (ruleList[rateType].Count <= 0 && curRuleList.Count>0)
            {
                ruleList[rateType].Add(curRuleList);
                DisplayRules();
            }


            // AND and OR append to an existing rule, so they stay off while the builder has no
            // line.
            if (ruleLineBox.Items.Count > 0)
            {
                btnAnd.Enabled = true;
                btnOr.Enabled = true;
            }
            else
            {
                btnAnd.Enabled = false;
                btnOr.Enabled = false;
            }
            // Repaints the small button so it shows selectedIcon.
            smallIconBtn.Invalidate();
        }

        // Puts the rules in the listbox
        public void DisplayRules()
        {
            // The title uses the same name pieces as the rule file name.
            this.Text = "Autorate - " + playerNames[rateType / 9] + gameNames[(rateType / 3) % 3] + styleNames[rateType % 3];
            bigIconButton.Enabled = false;
            bigIconButton.Visible = false;

            int i = 0;
            // The list is owner-drawn from ruleList, so these joined strings mostly keep the Items
            // count and order in step with the rules that DrawItem and MeasureItem index.
            foreach (ArrayList rl in ruleList[rateType])
            {

                String s = "";
                var text = RuleText(rl);
                foreach (String str in text)
                {
                    s += str;
                }

                if (ruleBox.Items.Count <= i)
                    ruleBox.Items.Add(s);
                else
                    ruleBox.Items[i] = s;

                i++;
            }

            while (ruleBox.Items.Count > i)
                ruleBox.Items.RemoveAt(i);
        }



        /// <summary>
        /// Makes one string per line, led by "IF" for the first line and by the line's own AND/OR
        /// flag after that, so the first line's flag is never shown. btnDone_Click writes this text
        /// and LoadRules parses it back by token position, so the pieces must keep that layout.
        /// </summary>
        ArrayList RuleText(ArrayList rules)
        {
            ArrayList strings = new ArrayList();

            bool firstLine = true;

            foreach (RuleLine rl in rules)
            {
                String s = "IF ";

                if (!firstLine)
                {
                    s = rl.andOr ? "OR " : "AND ";

                }

                strings.Add(s + rl.StatString() + rl.TestString() + rl.Values() + " (>= " + rl.samples + " samples) ");
                firstLine = false;
            }
            return strings;
        }

        // user clicked "And", creates a new RuleLine and adds it to the last rule in the list
        private void btnAnd_Click(object sender, EventArgs e)
        {
            // andOr false marks an AND line. If reading the boxes fails, nothing is appended, but
            // the builder is still redrawn.
            RuleLine rl = new RuleLine();

            rl.andOr = false;

            if (GetRuleBoxes(rl))
                curRuleList.Insert(curRuleList.Count, rl);

            DisplayCurRule();
        }

        // user clicked "Or", creates a new RuleLine and adds it to the last rule in the list
        private void btnOr_Click(object sender, EventArgs e)
        {
            // andOr true marks an OR line, appended at the end like AND.
            RuleLine rl = new RuleLine();

            rl.andOr = true;

            if (GetRuleBoxes(rl))
                curRuleList.Insert(curRuleList.Count, rl);

            DisplayCurRule();
        }


        // user clicked "Save", replaces the selected RuleLine with a new one from the boxes
        private void btnEdit_Click(object sender, EventArgs e)
        {
            if (ruleLineBox.SelectedIndex <= 0 && ruleLineBox.Items.Count > 0)     // Should have 1 or more items
                GetRuleBoxes((RuleLine)curRuleList[0]);
            else if (ruleLineBox.SelectedIndex >= 0 && ruleLineBox.SelectedIndex < curRuleList.Count)
            {
                GetRuleBoxes((RuleLine)curRuleList[ruleLineBox.SelectedIndex]);
            }
            DisplayCurRule();
            DisplayRules();
        }

        /// <summary>
        /// True once LoadRules has built the lists, even after ResetRules has cleared rulesLoaded.
        /// </summary>
        public static bool RulesLoaded()
        {
            return ruleList[0] != null;
        }

        // fills the boxes with the input RuleLine's values
        void SetRuleBoxes(RuleLine rl)
        {
            // Setting SelectedIndex here can raise the combos' change handlers. They only save
            // when their combo is the active control, so loading a line does not write it back.
            testBox.SelectedIndex = rl.test;

            // The text is replaced only when its parsed value differs. Typing "5." against a
            // stored 5 parses equal, so the box is left alone.
            decimal parsedValue;
            decimal.TryParse(boxValue.Text, out parsedValue);
            if (parsedValue != rl.value) boxValue.Text = rl.value.ToString();
            int parsedSamples;
            int.TryParse(boxSamples.Text, out parsedSamples);
            if (parsedSamples != rl.samples) boxSamples.Text = rl.samples.ToString();

            statBox1.SelectedIndex = rl.statIndex;

            selectedIcon = rl.icon;

            // Test 0 is the one test that takes a second value, so only then is boxValue1 filled
            // and enabled.
            if (rl.test == 0)
            {
                decimal parsedValue1;
                decimal.TryParse(boxValue1.Text, out parsedValue1);

                if (parsedValue1 != rl.value1) boxValue1.Text = rl.value1.ToString();

                boxValue1.Enabled = true;
            }
            else
            {
                boxValue1.Text = "";
                boxValue1.Enabled = false;
            }
        }

        // fills the input RuleLine with the boxes' values
        bool GetRuleBoxes(RuleLine rl)
        {
            // Holds a write count while the fields are copied, so GetAutoRateIcon never reads a
            // half-updated line.
            try
            {
                WaitWrite();
                rl.test = testBox.SelectedIndex;
                rl.statIndex = statBox1.SelectedIndex;

                rl.value = 0;
                // TryParse leaves 0 when the text does not parse, so an empty box stores 0.
                decimal.TryParse(boxValue.Text, out rl.value);
                rl.samples = 0;
                int.TryParse(boxSamples.Text, out rl.samples);
                rl.icon = selectedIcon;

                // value1 is only updated for test 0. Other tests keep whatever second value the
                // line had.
                if (rl.test == 0)
                {
                    rl.value1 = 0;
                    decimal.TryParse(boxValue1.Text, out rl.value1);
                }
                WriteDone();
                return true;
            } catch
            {
                WriteDone();
                return false;
            }
        }

        //Creates an empty rule at the end of the list and selects it
        private void btnNew_Click(object sender, EventArgs e)
        {
            // If the last rule has no lines, it is selected instead of adding another empty rule.
            if (ruleList[rateType].Count > 0 &&
                ((ArrayList)ruleList[rateType][ruleList[rateType].Count - 1]).Count == 0)
            {
                ruleBox.SelectedIndex = ruleList[rateType].Count - 1;
            }
            else
            {
                WaitWrite();
                curRuleList = new ArrayList();
                // A new rule starts with one default line, so the builder always has a row to
                // edit.
                curRuleList.Add(new RuleLine());

                ruleList[rateType].Add(curRuleList);

                DisplayRules();
                DisplayCurRule();

                // Selecting the new row re-runs ruleBox_SelectedIndexChanged, which points
                // curRuleList at the same new rule.
                ruleBox.SelectedIndex = ruleList[rateType].Count - 1;
                ruleLineBox.SelectedIndex = 0;
                WriteDone();
            }            // else create new rule

        }

        // current rule changes, update the rulebuilder box
        private void ruleBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Only an index inside the current type's rules loads the builder. The builder row is
            // reset to 0 when it points past the new rule's lines.
            if (ruleBox.SelectedIndex >= 0 && ruleBox.SelectedIndex < ruleList[rateType].Count)
            {
                curRuleList = (ArrayList)ruleList[rateType][ruleBox.SelectedIndex];
                DisplayCurRule();

                if (ruleLineBox.SelectedIndex < 0 || ruleLineBox.SelectedIndex > curRuleList.Count - 1)
                    ruleLineBox.SelectedIndex = 0;
            }
            selectedRule = ruleBox.SelectedIndex;
            // Redraws the owner-drawn rows so the highlight follows the selection.
            ruleBox.Refresh();
        }

        private void btnUp_Click(object sender, EventArgs e)
        {
            // The first row has nothing above it. An empty rule is left where it is.
            if (ruleBox.SelectedIndex <= 0)
                return;
            WaitWrite();
            ArrayList al = (ArrayList)ruleList[rateType][ruleBox.SelectedIndex];
            if (al.Count != 0)
            {
                ruleList[rateType][ruleBox.SelectedIndex] = ruleList[rateType][ruleBox.SelectedIndex - 1];
                ruleList[rateType][ruleBox.SelectedIndex - 1] = al;
                ruleBox.SelectedIndex = ruleBox.SelectedIndex - 1;
                DisplayRules();
            }
            WriteDone();
        }

        private void btnDown_Click(object sender, EventArgs e)
        {
            if (ruleBox.SelectedIndex < 0)
                return;

            WaitWrite();
            // A row below must exist, and it is swapped only when that rule has lines, so the
            // selection never moves past an empty rule.
            if (ruleBox.SelectedIndex <= (ruleBox.Items.Count - 2))
            {
                ArrayList al = (ArrayList)ruleList[rateType][ruleBox.SelectedIndex + 1];
                if (al.Count != 0)
                {
                    ruleList[rateType][ruleBox.SelectedIndex + 1] = ruleList[rateType][ruleBox.SelectedIndex];
                    ruleList[rateType][ruleBox.SelectedIndex] = al;
                    ruleBox.SelectedIndex = ruleBox.SelectedIndex + 1;
                    DisplayRules();
                }
            }
            WriteDone();
        }

        private void btnDel_Click(object sender, EventArgs e)
        {
            if (MessageBox.Show("Are you sure you want to delete this rule?", "BelteLin",
                    MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
            {
                // The selection is checked only after the user confirms.
                if (ruleBox.SelectedIndex < 0)
                    return;

                WaitWrite();
                ruleList[rateType].RemoveAt(ruleBox.SelectedIndex);
                WriteDone();

                // When the last row was removed, the selection moves to the new last row, if any
                // remains.
                if (ruleBox.SelectedIndex >= ruleList[rateType].Count)
                {
                    if (ruleList[rateType].Count > 0)
                        ruleBox.SelectedIndex = ruleList[rateType].Count - 1;
                }

                DisplayRules();
            }
        }

        // user hit "OK", concatenate and save rules and close
        private void btnDone_Click(object sender, EventArgs e)
        {
            // Stops any running worker before the file is rewritten.
            AbortWorkerThread();

            string output = "";


            foreach (ArrayList al in ruleList[rateType])
            {
                // Each rule becomes one line, "Icon N" followed by its RuleText strings, which
                // puts "IF" at token 2 where LoadRules expects it. The icon comes from the rule's
                // first line.
                output += "Icon " + ((RuleLine)al[0]).icon + " ";

                foreach (RuleLine rl in al)
                {
                    // For test 0 the two bounds are stored in ascending order. A line with 10 and
                    // 5 becomes 5 and 10, while equal or ascending values are left unchanged. This
                    // changes the RuleLine in memory too.
                    if (rl.test == 0)
                    {
                        if (rl.value <= rl.value1)
                            continue;
                        decimal temp = rl.value;
                        rl.value = rl.value1;
                        rl.value1 = temp;
                    }
                }
                var text = RuleText(al);

                foreach (var str in text)
                {
                    output += str;
                }

                output += "\r\n";
            }
            // Only the shown type's file is written. Edits made to other types in this session
            // stay in memory only.
            string filePath = CommonFunctions.ApplicationPath() + "\\config\\autorate\\Autorate - " +
                              playerNames[rateType/9] + gameNames[(rateType/3)%3] + styleNames[rateType%3] + ".txt";
            File.WriteAllText(filePath, output);

            Close();
        }

        static public void LoadIcons()
        {
            // If the image file is missing, imgIcon keeps its previous value.
            string filePath = CommonFunctions.ApplicationPath() + "\\images\\smallicons.png";

            if (!File.Exists(filePath))
                return;

            using (var stream = File.OpenRead(filePath))
                imgIcon = Image.FromStream(stream);
        }

        public static void ResetRules()
        {
            // Forces the next LoadRules call to rebuild every list from the files.
            rulesLoaded = false;
        }

        static public void LoadRules()
        {
            // After the first full load, later calls return at once until ResetRules or btnReset
            // clears the flag.
            if (rulesLoaded)
                return;

            WaitWrite();
            for (int rate = 0; rate < 9*3; rate++)
            {
                // Each type gets a new list object, so a curRuleList taken from an earlier load no
                // longer belongs to ruleList.
                ruleList[rate] = new ArrayList();
                ruleList[rate].Clear();



                try
                {
                    string filePath = CommonFunctions.ApplicationPath() + "\\config\\autorate\\Autorate - " +
                                      playerNames[rate/9] + gameNames[(rate/3)%3] + styleNames[rate%3] + ".txt";

                    using (StreamReader f = File.OpenText(filePath))
                    {
                        string s = "";
                        while ((s = f.ReadLine()) != null)
                        {
                            if (s == "") { continue; }
                            // Split on single spaces, so a stat name must contain no space. Each
                            // line is "Icon N" followed by 7 tokens per condition: joiner, stat,
                            // test, value, "(>=", samples, "samples)".
                            string[] tokens = s.Split(' ');

                            if (tokens.Length < 3)
                                continue;
                            // tokens[2] must be "IF" for "Icon N IF ...".
                            if (tokens[2] != "IF")
                                continue;

                            ArrayList rulelines = new ArrayList();

                            try
                            {
                                // One icon number is shared by every line of the rule.
                                Int16 icon = Convert.ToInt16(tokens[1]);

                                // The condition i < Length - 6 keeps i + 6 in range. For "IF VP$IP
                                // < 12 (>= 30 samples)", i + 1 is the stat, i + 3 the value 12 and
                                // i + 5 the sample count 30.
                                for (int i = 2; i < (tokens.Length - 6); i += 7)
                                {
                                    RuleLine rl = new RuleLine();
                                    rl.icon = icon;

                                    rl.andOr = false;
                                    
                                    if (tokens[i] == "OR")
                                        rl.andOr = true;
                                    else if(tokens[i] != "IF" && tokens[i] != "AND")
                                        throw new ArgumentNullException(" bad condition");
                                    
                                    int statIndex;
                                    for (statIndex = 0; statIndex < RuleLine.statString.Length; statIndex++)
                                    {
                                        // Stats must match exactly, and an unknown stat drops the
                                        // whole rule.
                                        if (tokens[i + 1] == RuleLine.statString[statIndex])
                                            break;
                                    }

                                    if (statIndex >= RuleLine.statString.Length)
                                        throw new ArgumentNullException("stat not recognized");

                                    rl.statIndex = statIndex;

                                    int testIndex;
                                    for (testIndex = 0; testIndex < RuleLine.testString.Length; testIndex++)
                                    {
                                        // Tests are compared after Trim, since split tokens never
                                        // carry the spaces a test string may be padded with.
                                        if (tokens[i + 2] == RuleLine.testString[testIndex].Trim())
                                            break;
                                    }

                                    if (testIndex >= RuleLine.testString.Length)
                                        throw new ArgumentNullException("test wrong");

                                    rl.test = testIndex;



                                    rl.value = Convert.ToDecimal(tokens[i + 3]);

                                    // A two-value test has two extra tokens: "Between 5 and 10 (>=
                                    // 100 samples)" puts 10 at i + 5, and after i += 2 the sample
                                    // count 100 is read from i + 5.
                                    if (rl.test == 0)
                                    {
                                        rl.value1 = Convert.ToDecimal(tokens[i + 5]);

                                        if (i + 7 < tokens.Length)
                                            i += 2;
                                    }

                                    rl.samples = Convert.ToInt32(tokens[i + 5]);

                                    rulelines.Add(rl);
                                }
                                // A line that parses to no conditions, such as "Icon 5 IF", still
                                // adds an empty rule.
                                ruleList[rate].Add(rulelines);
                            }
                            catch
                            {
                                // skip rules that cannot be parsed
                            }
                        }
                    }
                }
                catch
                {
                    // A missing or unreadable file gets the defaults written, then rate = -1
                    // restarts the loop at 0. Every list is rebuilt from scratch, and the files
                    // now exist. If writing fails, for example when the folder is missing, the
                    // write lock is released before the failure leaves.
                    try
                    {
                        WriteDefaultFile(rate);
                    }
                    catch
                    {
                        WriteDone();
                        throw;
                    }
                    rate = -1;
                }
            }
            // The write is closed and the flag set only after all 27 lists are built.
            WriteDone();
            rulesLoaded = true;
        }

        private void ruleLineBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Copies the chosen line into the fields, so a following edit targets it.
            if (ruleLineBox.SelectedIndex >= 0 && ruleLineBox.SelectedIndex < curRuleList.Count)
            {
                SetRuleBoxes((RuleLine)curRuleList[ruleLineBox.SelectedIndex]);
            }
        }

        private void ruleLineBox_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            if (ruleLineBox.SelectedIndex >= 0 && ruleLineBox.SelectedIndex < curRuleList.Count && ruleLineBox.Items.Count > 1)
            {
                curRuleList.RemoveAt(ruleLineBox.SelectedIndex);
                DisplayCurRule();
                DisplayRules();
            }
        }

        private void ruleBox_DrawItem(object sender, DrawItemEventArgs e)
        {
            // Items can lag behind ruleList during updates, so out-of-range indexes draw nothing.
            if (e.Index < 0 || e.Index >= ruleList[rateType].Count)
                return;

            ArrayList rules = (ArrayList)ruleList[rateType][e.Index];

            // A rule with no lines draws just its background.
            if (rules.Count <= 0) // dummy rule
            {
                e.Graphics.FillRectangle((e.Index == ruleBox.SelectedIndex) ? new SolidBrush(selectColor) : new SolidBrush(Color.White), e.Bounds);
                return;
            }

            RuleLine rl = (RuleLine)rules[0];

            var s = new StringFormat();
            s.Alignment = StringAlignment.Near;
            s.LineAlignment = StringAlignment.Near;


            var text = RuleText((ArrayList)ruleList[rateType][e.Index]);

            SolidBrush b;
            // draw background
            if (e.Index == ruleBox.SelectedIndex)
            {
                e.Graphics.FillRectangle(new SolidBrush(selectColor), e.Bounds);
                // The selected row leaves a white band over its bottom 8 px, which separates rows
                // visually.
                e.Graphics.FillRectangle(new SolidBrush(Color.White), new Rectangle(e.Bounds.X, e.Bounds.Bottom - 7, e.Bounds.Width, 8));  // white line at bottom, looks better
                b = new SolidBrush(Color.White);
            }
            else
            {
                e.Graphics.FillRectangle(new SolidBrush(Color.White), e.Bounds);
                b = new SolidBrush(Color.Black);
            }

            // text
            int yPos = e.Bounds.Y;
            // One text line every 16 px from x + 36, matching MeasureItem's 16 px per line.
            foreach (string s2 in text)
            {
                e.Graphics.DrawString(s2, ruleBox.Font, b, e.Bounds.X + 36, yPos + 2, s);  // draw text        
                yPos += 16;

            }
            // The 1-based rule number sits at the left edge and the icon at x + 17.
            e.Graphics.DrawString((e.Index + 1).ToString(), ruleBox.Font, b, e.Bounds.X + 1, e.Bounds.Y + 2, s);

            // draw icon
            Rectangle src = new Rectangle(imgBorder + rl.icon * (imgWidth + imgPad), 0, imgWidth, imgHeight);
            Rectangle dst = new Rectangle(e.Bounds.Left + imgWidth + 1, e.Bounds.Top + 1, imgWidth, imgHeight);
            e.Graphics.DrawImage(imgIcon, dst, src, GraphicsUnit.Pixel);


        }

        private void ruleBox_MeasureItem(object sender, MeasureItemEventArgs e)
        {
            // Row height is 16 px per line plus 8, so a 4-line rule is 72 px and an empty rule 8
            // px. Items beyond the list get 0.
            if (rateType < ruleList.Length && e.Index < ruleList[rateType].Count)
            {
                e.ItemHeight = ((ArrayList)ruleList[rateType][e.Index]).Count * 16 + 8;
            }
            else
            {
                e.ItemHeight = 0;
            }
        }

        private void button1_Paint(object sender, PaintEventArgs e)
        {
            // Shows the selected icon at (1,1) on the 16x16 button.
            Rectangle src = new Rectangle(imgBorder + selectedIcon * (imgWidth + imgPad), 0, imgWidth, imgHeight);
            Rectangle dst = new Rectangle(1, 1, imgWidth, imgHeight);
            e.Graphics.DrawImage(imgIcon, dst, src, GraphicsUnit.Pixel);
        }

        private void button1_Click(object sender, EventArgs e)
        {
            // Opens the icon picker, which any later field edit or redisplay hides again.
            bigIconButton.Enabled = true;
            bigIconButton.Visible = true;
        }

        private void bigIconButton_Paint(object sender, PaintEventArgs e)
        {
            int x = 0;
            int y = 0;
            // Icons are laid out 8 per row: icon i goes to column i % 8 and row i / 8. Icon 10
            // lands at (4 + 2 * 20, 4 + 1 * 20) = (44, 24).
            for (int i = 0; i < imgIcon.Width / 20; i++)
            {
                Rectangle src = new Rectangle(imgBorder + i * (imgWidth + imgPad), 0, imgWidth, imgHeight);
                Rectangle dst = new Rectangle((x * (imgWidth + imgPad)) + imgBorder, (y * (imgHeight + imgPad)) + imgBorder, imgWidth, imgHeight);

                e.Graphics.DrawImage(imgIcon, dst, src, GraphicsUnit.Pixel);
                x = (x + 1) % 8;
                if ((x & 7) == 0) y++;
            }
        }

        private void bigIconButton_MouseClick(object sender, MouseEventArgs e)
        {
            // Counts a read for the duration of the click. The decrement at the end does what
            // ReadDone does.
            WaitRead();
            Console.WriteLine("mouse click lock " + lockReading); 
            // Maps the click back to a grid cell, 20 px per cell and 8 per row. A click at (50,30)
            // gives 48 / 20 + (28 / 20) * 8 = 2 + 8 = icon 10.
            int id = ((e.X - 2) / (imgWidth + imgPad)) +
                     ((e.Y - 2) / (imgHeight + imgPad)) * 8;
            // A cell past the last icon is ignored and the picker stays open.
            if (id < imgIcon.Width / 20)
            {
                selectedIcon = id;
                bigIconButton.Visible = false;
                bigIconButton.Enabled = false;
                smallIconBtn.Invalidate();

                if (curRuleList.Count > 0)
                {
                    // Only the first line's icon is changed, which is the one the list drawing,
                    // the saved file and GetAutoRateIcon read.
                    RuleLine rl = (RuleLine)curRuleList[0];
                    rl.icon = selectedIcon;
                    DisplayRules();
                    DisplayCurRule();
                    Refresh();
                }
            }
            Console.WriteLine("mouse click unlock " + lockReading);
            lockReading = lockReading - 1;
        }

        private void btnAuto_Click(object sender, EventArgs e)
        {
            String s = "Auto rating will start now. The player icons\n" + (cbOverwrite.Checked ? "(INCLUDING" : "(NOT including") + " manually entered icons) will be replaced.\nContinue?";

            if (DialogResult.OK != MessageBox.Show(s, "", MessageBoxButtons.OKCancel))
                return;

            // The stop event is reset before the start, so an earlier stop request cannot end the
            // new thread at once. The button stays disabled until ThreadFinished.
            Worker work = new Worker(rateType, cbOverwrite.Checked, this);
            m_EventStopThread.Reset();
            workerThread = new Thread(work.DoWork);

            btnAuto.Enabled = false;
            workerThread.Start();
        }

        private void testBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The second value box is live only for test 0.
            boxValue1.Enabled = (testBox.SelectedIndex == 0);

            // Only a change the user makes in this combo saves into the line. Changes made by
            // SetRuleBoxes happen while another control is active.
            if (sender == this.ActiveControl)
                btnEdit_Click(sender, e);
        }

        public static int GetAutoRateIcon(int type, int iconID, int hands, int vpipHands, int pfrHands, int did3Bet,
                                          int cld3Bet, int stlAtt, int stlChance, int bets, int calls, int wwsf, int sawFlop,
                                          int wonSD, int sawSD)
        {
            // Loads the rules on first use, then holds a read count for the whole scan.
            LoadRules();
            WaitRead();
            Console.WriteLine("get icon lock " + lockReading);
            // Rules are tried in list order and the first match wins, so rule order is priority.
            foreach (ArrayList rules in ruleList[type])
            {
                // A rule with no lines, such as "Icon 5 IF", is a dummy rule and matches nothing.
                if (rules.Count == 0)
                    continue;
                bool result = true;
                int iconNum = ((RuleLine)rules[0]).icon + 64;       // HM icon IDs start at 64
                // Lines fold left to right without precedence, starting from true. "A AND B OR C"
                // gives ((true & A) & B) | C, and the default "VP$IP > 60 OR VP$IP > 40" matches
                // if either holds.
                foreach (RuleLine rl in rules)
                {
                    bool temp = rl.TestRule(hands, vpipHands, pfrHands, did3Bet, cld3Bet, stlAtt, stlChance, bets,
                                            calls, wwsf, sawFlop, wonSD, sawSD);

                    if (!rl.andOr)
                        result &= temp;
                    else
                        result |= temp;
                }

                // The result is the first line's icon plus 64, or -1 when no rule matches.
                if (result)
                {
                    ReadDone();
                    Console.WriteLine("get icon unlock " + lockReading);
                    return iconNum;
                }
            }
            Console.WriteLine("get icon unlock " + lockReading);
            ReadDone();
            return -1;
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            AbortWorkerThread();
            Close();
        }

        void AbortWorkerThread()
        {
            // Waits in 100 ms slices while Application.DoEvents keeps the dialog's messages
            // flowing, then restores the Autorate button.
            if (workerThread != null)
            {
                if (workerThread.IsAlive)
                {
                    // Signal the thread to stop.
                    m_EventStopThread.Set();

                    // Wait for thread to stop.
                    while (workerThread.IsAlive)
                    {
                        if (WaitHandle.WaitAll(new ManualResetEvent[] { m_EventThreadStopped }, 100, true))
                            break;
                        Application.DoEvents();
                    }
                    ThreadFinished();
                }
            }
        }

        private void btnReset_Click_1(object sender, EventArgs e)
        {
            if (MessageBox.Show("Are you sure you want to reset all the rules or the selected game?", "BelteLin",
                                MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
            {
                // Only the shown type's file is rewritten, but all 27 lists are then reloaded from
                // disk, which drops unsaved in-memory edits for every type.
                WriteDefaultFile(rateType);
                rulesLoaded = false;
                LoadRules();
                DisplayRules();
                ruleBox.SelectedIndex = 0;
            }
        }

        private static void WriteDefaultFile(int type)
        {
            String text = "";
            // The cases follow the rate type index: 0-2 are full-ring Hold'em, 3-11 full-ring
            // Omaha and Omaha8 plus 6-max Hold'em, 12-17 6-max Omaha and Omaha8, and 18-26
            // heads-up. The text uses the layout LoadRules parses.
            switch (type)
            {
                case 0:
                case 1:
                case 2:
                    text =
                    "Icon 12 IF VP$IP < 12 (>= 30 samples) \r\nIcon 22 IF VP$IP > 60 (>= 20 samples) OR VP$IP > 40 (>= 100 samples) \r\nIcon 8 IF VP$IP > 60 (>= 10 samples) OR VP$IP > 40 (>= 20 samples) \r\nIcon 19 IF VP$IP > 25 (>= 20 samples) AND Agg_Factor < 2 (>= 10 samples) \r\nIcon 15 IF VP$IP > 25 (>= 20 samples) AND Agg_Factor > 2 (>= 10 samples) \r\nIcon 21 IF PFR > 20 (>= 30 samples) AND 3-Bet > 10 (>= 30 samples) \r\nIcon 9 IF 3-Bet Between 5 and 10 (>= 100 samples) AND VP$IP Between 12 and 25 (>= 30 samples) AND PFR Between 8 and 25 (>= 30 samples) AND Agg_Factor > 2 (>= 10 samples) \r\nIcon 17 IF 3-Bet < 5 (>= 100 samples) AND VP$IP Between 12 and 25 (>= 30 samples) AND PFR Between 8 and 25 (>= 30 samples)";
                    break;
                case 3:
                case 4:
                case 5:
                case 6:
                case 7:
                case 8:
                case 9:
                case 10:
                case 11:
                    text =
                    "Icon 12 IF VP$IP < 15 (>= 30 samples) \r\nIcon 22 IF VP$IP > 70 (>= 20 samples) OR VP$IP > 50 (>= 100 samples) \r\nIcon 8 IF VP$IP > 70 (>= 10 samples) OR VP$IP > 40 (>= 20 samples) \r\nIcon 19 IF VP$IP > 25 (>= 20 samples) AND Agg_Factor < 2 (>= 2 samples) \r\nIcon 15 IF VP$IP > 25 (>= 20 samples) AND Agg_Factor > 2 (>= 2 samples) \r\nIcon 21 IF PFR > 20 (>= 30 samples) AND 3-Bet > 10 (>= 30 samples) \r\nIcon 9 IF 3-Bet Between 5 and 10 (>= 100 samples) AND VP$IP Between 15 and 25 (>= 30 samples) AND PFR Between 10 and 25 (>= 30 samples) AND Agg_Factor > 2 (>= 1 samples) \r\nIcon 17 IF 3-Bet < 5 (>= 100 samples) AND VP$IP Between 15 and 25 (>= 30 samples) AND PFR Between 10 and 25 (>= 30 samples)";
                    break;
                case 12:
                case 13:
                case 14:
                case 15:
                case 16:
                case 17:
                    text =
                    "Icon 12 IF VP$IP < 15 (>= 30 samples) \r\nIcon 22 IF VP$IP > 70 (>= 20 samples) OR VP$IP > 50 (>= 100 samples) \r\nIcon 8 IF VP$IP > 70 (>= 10 samples) OR VP$IP > 40 (>= 20 samples) \r\nIcon 19 IF VP$IP > 30 (>= 20 samples) AND Agg_Factor < 2 (>= 2 samples) \r\nIcon 15 IF VP$IP > 30 (>= 20 samples) AND Agg_Factor > 2 (>= 2 samples) \r\nIcon 21 IF PFR > 25 (>= 30 samples) AND 3-Bet > 10 (>= 30 samples) \r\nIcon 9 IF 3-Bet Between 5 and 10 (>= 100 samples) AND VP$IP Between 20 and 30 (>= 30 samples) AND PFR Between 10 and 25 (>= 30 samples) AND Agg_Factor > 2 (>= 1 samples) \r\nIcon 17 IF 3-Bet < 5 (>= 100 samples) AND VP$IP Between 20 and 30 (>= 30 samples) AND PFR Between 10 and 25 (>= 30 samples)";
                    break;
                case 18:
                case 19:
                case 20:
                case 21:
                case 22:
                case 23:
                case 24:
                case 25:
                case 26:
                    text =
                    "Icon 12 IF VP$IP < 15 (>= 30 samples) \r\nIcon 22 IF VP$IP > 70 (>= 20 samples) OR VP$IP > 50 (>= 100 samples) \r\nIcon 8 IF VP$IP > 70 (>= 10 samples) OR VP$IP > 40 (>= 20 samples) \r\nIcon 19 IF VP$IP > 25 (>= 20 samples) AND Agg_Factor < 2 (>= 2 samples) \r\nIcon 15 IF VP$IP > 25 (>= 20 samples) AND Agg_Factor > 2 (>= 2 samples) \r\nIcon 21 IF PFR > 20 (>= 30 samples) AND 3-Bet > 10 (>= 30 samples) \r\nIcon 9 IF 3-Bet Between 5 and 10 (>= 100 samples) AND VP$IP Between 15 and 25 (>= 30 samples) AND PFR Between 10 and 25 (>= 30 samples) AND Agg_Factor > 2 (>= 1 samples) \r\nIcon 17 IF 3-Bet < 5 (>= 100 samples) AND VP$IP Between 15 and 25 (>= 30 samples) AND PFR Between 10 and 25 (>= 30 samples)";
                    break;
            }


            string filePath = CommonFunctions.ApplicationPath() + "\\config\\autorate\\Autorate - " +
                              playerNames[type/9] + gameNames[(type/3)%3] + styleNames[type%3] + ".txt";
            File.WriteAllText(filePath, text);
        }

        // Events from Worker thread
        private void ThreadFinished()
        {
            // Puts back the button's idle text and enables it again.
            btnAuto.Text = "Autorate now";
            btnAuto.Enabled = true;
            Refresh();
        }

        private void AddString(string s)
        {
            // Progress text is shown on the button itself. Refresh repaints it at once.
            btnAuto.Text = s;
            btnAuto.Refresh();
        }


        /// <summary>
        /// All three combos share this handler. It acts only on a user change, since the
        /// constructor also sets these combos.
        /// </summary>
        private void cbPlayers_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (sender == this.ActiveControl)
            {
                // Recomputed with the same formula as the constructor, then the first row is
                // selected so the builder loads from the new type.
                rateType = (cbPlayers.SelectedIndex * 9) + (cbGames.SelectedIndex * 3) + cbStyle.SelectedIndex;

                // fills rule builder with first rule
                ruleBox.SelectedIndex = 0;
                DisplayRules();
                DisplayCurRule();

                // Kept where the constructor reads it, so the dialog reopens on this rule set.
                IxreTro.Configuration.AutoRateSelectSettings = cbPlayers.SelectedIndex.ToString() + ","
                                                      + cbGames.SelectedIndex.ToString() + "," + cbStyle.SelectedIndex.ToString();

            } 
        }

        private void statBox1_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Field changes save straight into the selected line through btnEdit_Click, but only
            // when the user made them.
            if (sender == this.ActiveControl)
                btnEdit_Click(sender, e);
        }

        private void boxSamples_TextChanged(object sender, EventArgs e)
        {
            if (sender == this.ActiveControl)
                btnEdit_Click(sender, e);
        }

        private void boxValue1_TextChanged(object sender, EventArgs e)
        {
            if (sender == this.ActiveControl)
                btnEdit_Click(sender, e);
        }

        private void boxValue_TextChanged(object sender, EventArgs e)
        {
            if (sender == this.ActiveControl)
            {
                btnEdit_Click(sender, e);
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Designer layout. The rule list is OwnerDrawVariable, so ruleBox_DrawItem and
        /// ruleBox_MeasureItem do all of its drawing. OK is wired to btnDone_Click, and the
        /// Autorate button and overwrite box start hidden.
        /// </summary>
        private void InitializeComponent()
        {
            this.btnOK = new System.Windows.Forms.Button();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.btnReset = new System.Windows.Forms.Button();
            this.btnNew = new System.Windows.Forms.Button();
            this.btnUp = new System.Windows.Forms.Button();
            this.btnDown = new System.Windows.Forms.Button();
            this.ruleBox = new System.Windows.Forms.ListBox();
            this.btnDel = new System.Windows.Forms.Button();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.label2 = new System.Windows.Forms.Label();
            this.boxValue1 = new System.Windows.Forms.TextBox();
            this.bigIconButton = new System.Windows.Forms.Button();
            this.ruleLineBox = new System.Windows.Forms.ListBox();
            this.statBox1 = new System.Windows.Forms.ComboBox();
            this.smallIconBtn = new System.Windows.Forms.Button();
            this.testBox = new System.Windows.Forms.ComboBox();
            this.boxValue = new System.Windows.Forms.TextBox();
            this.boxSamples = new System.Windows.Forms.TextBox();
            this.btnAnd = new System.Windows.Forms.Button();
            this.btnOr = new System.Windows.Forms.Button();
            this.label1 = new System.Windows.Forms.Label();
            this.btnAuto = new System.Windows.Forms.Button();
            this.cbOverwrite = new System.Windows.Forms.CheckBox();
            this.btnCancel = new System.Windows.Forms.Button();
            this.cbPlayers = new System.Windows.Forms.ComboBox();
            this.cbGames = new System.Windows.Forms.ComboBox();
            this.cbStyle = new System.Windows.Forms.ComboBox();
            this.label3 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.cbEnableAutoRate = new System.Windows.Forms.CheckBox();
            this.cbEnableAutoRateInReplayer = new System.Windows.Forms.CheckBox();
            this.groupBox1.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.SuspendLayout();
            // 
            // btnOK
            // 
            this.btnOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnOK.Location = new System.Drawing.Point(390, 542);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(75, 23);
            this.btnOK.TabIndex = 0;
            this.btnOK.Text = "OK";
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new System.EventHandler(this.btnDone_Click);
            // 
            // groupBox1
            // 
            this.groupBox1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBox1.Controls.Add(this.btnReset);
            this.groupBox1.Controls.Add(this.btnNew);
            this.groupBox1.Controls.Add(this.btnUp);
            this.groupBox1.Controls.Add(this.btnDown);
            this.groupBox1.Controls.Add(this.ruleBox);
            this.groupBox1.Controls.Add(this.btnDel);
            this.groupBox1.Location = new System.Drawing.Point(8, 55);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(452, 457);
            this.groupBox1.TabIndex = 1;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Rules";
            // 
            // btnReset
            // 
            this.btnReset.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnReset.Location = new System.Drawing.Point(363, 160);
            this.btnReset.Name = "btnReset";
            this.btnReset.Size = new System.Drawing.Size(75, 23);
            this.btnReset.TabIndex = 15;
            this.btnReset.Text = "Reset Rules";
            this.btnReset.UseVisualStyleBackColor = true;
            this.btnReset.Click += new System.EventHandler(this.btnReset_Click_1);
            // 
            // btnNew
            // 
            this.btnNew.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnNew.Location = new System.Drawing.Point(364, 104);
            this.btnNew.Name = "btnNew";
            this.btnNew.Size = new System.Drawing.Size(75, 23);
            this.btnNew.TabIndex = 0;
            this.btnNew.Text = "New Rule";
            this.btnNew.UseVisualStyleBackColor = true;
            this.btnNew.Click += new System.EventHandler(this.btnNew_Click);
            // 
            // btnUp
            // 
            this.btnUp.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnUp.Location = new System.Drawing.Point(364, 16);
            this.btnUp.Name = "btnUp";
            this.btnUp.Size = new System.Drawing.Size(75, 23);
            this.btnUp.TabIndex = 11;
            this.btnUp.Text = "Up";
            this.btnUp.UseVisualStyleBackColor = true;
            this.btnUp.Click += new System.EventHandler(this.btnUp_Click);
            // 
            // btnDown
            // 
            this.btnDown.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnDown.Location = new System.Drawing.Point(364, 40);
            this.btnDown.Name = "btnDown";
            this.btnDown.Size = new System.Drawing.Size(75, 23);
            this.btnDown.TabIndex = 10;
            this.btnDown.Text = "Down";
            this.btnDown.UseVisualStyleBackColor = true;
            this.btnDown.Click += new System.EventHandler(this.btnDown_Click);
            // 
            // ruleBox
            // 
            this.ruleBox.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.ruleBox.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawVariable;
            this.ruleBox.FormattingEnabled = true;
            this.ruleBox.ItemHeight = 19;
            this.ruleBox.Location = new System.Drawing.Point(16, 16);
            this.ruleBox.Name = "ruleBox";
            this.ruleBox.Size = new System.Drawing.Size(340, 313);
            this.ruleBox.TabIndex = 9;
            this.ruleBox.DrawItem += new System.Windows.Forms.DrawItemEventHandler(this.ruleBox_DrawItem);
            this.ruleBox.MeasureItem += new System.Windows.Forms.MeasureItemEventHandler(this.ruleBox_MeasureItem);
            this.ruleBox.SelectedIndexChanged += new System.EventHandler(this.ruleBox_SelectedIndexChanged);
            // 
            // btnDel
            // 
            this.btnDel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnDel.Location = new System.Drawing.Point(364, 80);
            this.btnDel.Name = "btnDel";
            this.btnDel.Size = new System.Drawing.Size(75, 23);
            this.btnDel.TabIndex = 0;
            this.btnDel.Text = "Delete Rule";
            this.btnDel.UseVisualStyleBackColor = true;
            this.btnDel.Click += new System.EventHandler(this.btnDel_Click);
            // 
            // groupBox2
            // 
            this.groupBox2.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBox2.Controls.Add(this.label2);
            this.groupBox2.Controls.Add(this.boxValue1);
            this.groupBox2.Controls.Add(this.bigIconButton);
            this.groupBox2.Controls.Add(this.ruleLineBox);
            this.groupBox2.Controls.Add(this.statBox1);
            this.groupBox2.Controls.Add(this.smallIconBtn);
            this.groupBox2.Controls.Add(this.testBox);
            this.groupBox2.Controls.Add(this.boxValue);
            this.groupBox2.Controls.Add(this.boxSamples);
            this.groupBox2.Controls.Add(this.btnAnd);
            this.groupBox2.Controls.Add(this.btnOr);
            this.groupBox2.Controls.Add(this.label1);
            this.groupBox2.Location = new System.Drawing.Point(8, 392);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(451, 120);
            this.groupBox2.TabIndex = 14;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "Rule Editor";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(330, 90);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(13, 13);
            this.label2.TabIndex = 16;
            this.label2.Text = "&&";
            // 
            // boxValue1
            // 
            this.boxValue1.Location = new System.Drawing.Point(344, 86);
            this.boxValue1.Name = "boxValue1";
            this.boxValue1.Size = new System.Drawing.Size(40, 20);
            this.boxValue1.TabIndex = 2;
            this.boxValue1.TextChanged += new System.EventHandler(this.boxValue1_TextChanged);
            // 
            // bigIconButton
            // 
            this.bigIconButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.bigIconButton.Enabled = false;
            this.bigIconButton.Location = new System.Drawing.Point(24, 8);
            this.bigIconButton.Name = "bigIconButton";
            this.bigIconButton.Size = new System.Drawing.Size(144, 64);
            this.bigIconButton.TabIndex = 14;
            this.bigIconButton.UseVisualStyleBackColor = true;
            this.bigIconButton.Visible = false;
            this.bigIconButton.Paint += new System.Windows.Forms.PaintEventHandler(this.bigIconButton_Paint);
            this.bigIconButton.MouseClick += new System.Windows.Forms.MouseEventHandler(this.bigIconButton_MouseClick);
            // 
            // ruleLineBox
            // 
            this.ruleLineBox.FormattingEnabled = true;
            this.ruleLineBox.Location = new System.Drawing.Point(24, 16);
            this.ruleLineBox.Name = "ruleLineBox";
            this.ruleLineBox.Size = new System.Drawing.Size(332, 56);
            this.ruleLineBox.TabIndex = 0;
            this.ruleLineBox.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.ruleLineBox_MouseDoubleClick);
            this.ruleLineBox.SelectedIndexChanged += new System.EventHandler(this.ruleLineBox_SelectedIndexChanged);
            // 
            // statBox1
            // 
            this.statBox1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.statBox1.FormattingEnabled = true;
            this.statBox1.Location = new System.Drawing.Point(128, 86);
            this.statBox1.Name = "statBox1";
            this.statBox1.Size = new System.Drawing.Size(80, 21);
            this.statBox1.TabIndex = 1;
            this.statBox1.SelectedIndexChanged += new System.EventHandler(this.statBox1_SelectedIndexChanged);
            // 
            // smallIconBtn
            // 
            this.smallIconBtn.Location = new System.Drawing.Point(8, 16);
            this.smallIconBtn.Margin = new System.Windows.Forms.Padding(0);
            this.smallIconBtn.Name = "smallIconBtn";
            this.smallIconBtn.Size = new System.Drawing.Size(16, 16);
            this.smallIconBtn.TabIndex = 13;
            this.smallIconBtn.UseVisualStyleBackColor = true;
            this.smallIconBtn.Paint += new System.Windows.Forms.PaintEventHandler(this.button1_Paint);
            this.smallIconBtn.Click += new System.EventHandler(this.button1_Click);
            // 
            // testBox
            // 
            this.testBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.testBox.FormattingEnabled = true;
            this.testBox.Location = new System.Drawing.Point(208, 86);
            this.testBox.Name = "testBox";
            this.testBox.Size = new System.Drawing.Size(72, 21);
            this.testBox.TabIndex = 1;
            this.testBox.SelectedIndexChanged += new System.EventHandler(this.testBox_SelectedIndexChanged);
            // 
            // boxValue
            // 
            this.boxValue.Location = new System.Drawing.Point(288, 86);
            this.boxValue.Name = "boxValue";
            this.boxValue.Size = new System.Drawing.Size(40, 20);
            this.boxValue.TabIndex = 2;
            this.boxValue.TextChanged += new System.EventHandler(this.boxValue_TextChanged);
            // 
            // boxSamples
            // 
            this.boxSamples.Location = new System.Drawing.Point(404, 86);
            this.boxSamples.Name = "boxSamples";
            this.boxSamples.Size = new System.Drawing.Size(40, 20);
            this.boxSamples.TabIndex = 3;
            this.boxSamples.TextChanged += new System.EventHandler(this.boxSamples_TextChanged);
            // 
            // btnAnd
            // 
            this.btnAnd.Location = new System.Drawing.Point(24, 86);
            this.btnAnd.Name = "btnAnd";
            this.btnAnd.Size = new System.Drawing.Size(40, 23);
            this.btnAnd.TabIndex = 4;
            this.btnAnd.Text = "AND";
            this.btnAnd.UseVisualStyleBackColor = true;
            this.btnAnd.Click += new System.EventHandler(this.btnAnd_Click);
            // 
            // btnOr
            // 
            this.btnOr.Location = new System.Drawing.Point(70, 86);
            this.btnOr.Name = "btnOr";
            this.btnOr.Size = new System.Drawing.Size(36, 23);
            this.btnOr.TabIndex = 4;
            this.btnOr.Text = "OR";
            this.btnOr.UseVisualStyleBackColor = true;
            this.btnOr.Click += new System.EventHandler(this.btnOr_Click);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(401, 70);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(47, 13);
            this.label1.TabIndex = 8;
            this.label1.Text = "Samples";
            // 
            // btnAuto
            // 
            this.btnAuto.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnAuto.Location = new System.Drawing.Point(200, 520);
            this.btnAuto.Name = "btnAuto";
            this.btnAuto.Size = new System.Drawing.Size(104, 48);
            this.btnAuto.TabIndex = 2;
            this.btnAuto.Text = "Autorate DB";
            this.btnAuto.UseVisualStyleBackColor = true;
            this.btnAuto.Visible = false;
            this.btnAuto.Click += new System.EventHandler(this.btnAuto_Click);
            // 
            // cbOverwrite
            // 
            this.cbOverwrite.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.cbOverwrite.AutoSize = true;
            this.cbOverwrite.Location = new System.Drawing.Point(265, 518);
            this.cbOverwrite.Name = "cbOverwrite";
            this.cbOverwrite.Size = new System.Drawing.Size(182, 17);
            this.cbOverwrite.TabIndex = 3;
            this.cbOverwrite.Text = "Overwrite manually entered icons";
            this.cbOverwrite.UseVisualStyleBackColor = true;
            this.cbOverwrite.Visible = false;
            // 
            // btnCancel
            // 
            this.btnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnCancel.Location = new System.Drawing.Point(309, 542);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.TabIndex = 4;
            this.btnCancel.Text = "Cancel";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // cbPlayers
            // 
            this.cbPlayers.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbPlayers.FormattingEnabled = true;
            this.cbPlayers.Items.AddRange(new object[] {
            "Full Ring",
            "6-Max",
            "Heads up"});
            this.cbPlayers.Location = new System.Drawing.Point(55, 28);
            this.cbPlayers.Name = "cbPlayers";
            this.cbPlayers.Size = new System.Drawing.Size(121, 21);
            this.cbPlayers.TabIndex = 15;
            this.cbPlayers.SelectedIndexChanged += new System.EventHandler(this.cbPlayers_SelectedIndexChanged);
            // 
            // cbGames
            // 
            this.cbGames.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbGames.FormattingEnabled = true;
            this.cbGames.Items.AddRange(new object[] {
            "Hold\'em",
            "Omaha",
            "Omaha 8"});
            this.cbGames.Location = new System.Drawing.Point(183, 28);
            this.cbGames.Name = "cbGames";
            this.cbGames.Size = new System.Drawing.Size(121, 21);
            this.cbGames.TabIndex = 16;
            this.cbGames.SelectedIndexChanged += new System.EventHandler(this.cbPlayers_SelectedIndexChanged);
            // 
            // cbStyle
            // 
            this.cbStyle.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbStyle.FormattingEnabled = true;
            this.cbStyle.Items.AddRange(new object[] {
            "No-Pot Limit",
            "Fixed Limit",
            "Tournament"});
            this.cbStyle.Location = new System.Drawing.Point(312, 28);
            this.cbStyle.Name = "cbStyle";
            this.cbStyle.Size = new System.Drawing.Size(121, 21);
            this.cbStyle.TabIndex = 17;
            this.cbStyle.SelectedIndexChanged += new System.EventHandler(this.cbPlayers_SelectedIndexChanged);
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(55, 9);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(44, 13);
            this.label3.TabIndex = 18;
            this.label3.Text = "Players:";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(183, 9);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(43, 13);
            this.label4.TabIndex = 19;
            this.label4.Text = "Games:";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(312, 9);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(33, 13);
            this.label5.TabIndex = 20;
            this.label5.Text = "Style:";
            // 
            // cbEnableAutoRate
            // 
            this.cbEnableAutoRate.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.cbEnableAutoRate.AutoSize = true;
            this.cbEnableAutoRate.Location = new System.Drawing.Point(8, 520);
            this.cbEnableAutoRate.Name = "cbEnableAutoRate";
            this.cbEnableAutoRate.Size = new System.Drawing.Size(102, 17);
            this.cbEnableAutoRate.TabIndex = 21;
            this.cbEnableAutoRate.Text = "Enable Autorate";
            this.cbEnableAutoRate.UseVisualStyleBackColor = true;
            // 
            // cbEnableAutoRateInReplayer
            // 
            this.cbEnableAutoRateInReplayer.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.cbEnableAutoRateInReplayer.AutoSize = true;
            this.cbEnableAutoRateInReplayer.Location = new System.Drawing.Point(8, 546);
            this.cbEnableAutoRateInReplayer.Name = "cbEnableAutoRateInReplayer";
            this.cbEnableAutoRateInReplayer.Size = new System.Drawing.Size(158, 17);
            this.cbEnableAutoRateInReplayer.TabIndex = 22;
            this.cbEnableAutoRateInReplayer.Text = "Enable Autorate in Replayer";
            this.cbEnableAutoRateInReplayer.UseVisualStyleBackColor = true;
            // 
            // frmAutoRules
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(469, 571);
            this.Controls.Add(this.cbEnableAutoRateInReplayer);
            this.Controls.Add(this.cbEnableAutoRate);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.cbStyle);
            this.Controls.Add(this.cbGames);
            this.Controls.Add(this.cbPlayers);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.cbOverwrite);
            this.Controls.Add(this.btnAuto);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.btnOK);
            this.Name = "frmAutoRules";
            this.Text = "Autorate rules";
            this.groupBox1.ResumeLayout(false);
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion
    }

}
