namespace AutoRead
{
    public partial class frmScripting : System.Windows.Forms.Form
    {

        #region Other

        private void InitializeComponentPart2()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmScripting));
            this.txtRiverTestBoardCards = new System.Windows.Forms.TextBox();
            this.txtRiverTestHoleCards = new System.Windows.Forms.TextBox();
            this.lblRiverTestBoardCards = new System.Windows.Forms.Label();
            this.lblRiverTestHoleCards = new System.Windows.Forms.Label();
            this.gbRiverGeneralStrength = new System.Windows.Forms.GroupBox();
            this.label45 = new System.Windows.Forms.Label();
            this.label46 = new System.Windows.Forms.Label();
            this.txtRiverStrengthMinimum = new System.Windows.Forms.TextBox();
            this.txtRiverStrengthMaximum = new System.Windows.Forms.TextBox();
            this.cbRiverUseGeneralStrength = new System.Windows.Forms.CheckBox();
            this.gbRiverMadeHands = new System.Windows.Forms.GroupBox();
            this.cbRiverTT_Underpair = new System.Windows.Forms.CheckBox();
            this.cbRiverJJ_Underpair = new System.Windows.Forms.CheckBox();
            this.cbRiverQQ_Underpair = new System.Windows.Forms.CheckBox();
            this.cbRiverKK_Underpair = new System.Windows.Forms.CheckBox();
            this.cbRiverStraightFlush = new System.Windows.Forms.CheckBox();
            this.cbRiverQuads = new System.Windows.Forms.CheckBox();
            this.cbRiverNutFullHouse = new System.Windows.Forms.CheckBox();
            this.cbRiverFullHouse = new System.Windows.Forms.CheckBox();
            this.cbRiverNutFlush = new System.Windows.Forms.CheckBox();
            this.cbRiverHighFlush = new System.Windows.Forms.CheckBox();
            this.cbRiverMidFlush = new System.Windows.Forms.CheckBox();
            this.cbRiverLowFlush = new System.Windows.Forms.CheckBox();
            this.cbRiverNutStraight = new System.Windows.Forms.CheckBox();
            this.cbRiverMidStraight = new System.Windows.Forms.CheckBox();
            this.cbRiverLowStraight = new System.Windows.Forms.CheckBox();
            this.cbRiverTopSet = new System.Windows.Forms.CheckBox();
            this.cbRiverMidSet = new System.Windows.Forms.CheckBox();
            this.cbRiverBottomSet = new System.Windows.Forms.CheckBox();
            this.cbRiverTripsLowKicker = new System.Windows.Forms.CheckBox();
            this.cbRiverTripsMidKicker = new System.Windows.Forms.CheckBox();
            this.cbRiverTripsFaceKicker = new System.Windows.Forms.CheckBox();
            this.cbRiverTripsTopKicker = new System.Windows.Forms.CheckBox();
            this.cbRiverGoodTwoPair = new System.Windows.Forms.CheckBox();
            this.cbRiverTopTwoPair = new System.Windows.Forms.CheckBox();
            this.cbRiverTwoPair = new System.Windows.Forms.CheckBox();
            this.cbRiverTopPairLowKicker = new System.Windows.Forms.CheckBox();
            this.cbRiverTopPairMidKicker = new System.Windows.Forms.CheckBox();
            this.cbRiverTopPairHighKicker = new System.Windows.Forms.CheckBox();
            this.cbRiverTopPairTopKicker = new System.Windows.Forms.CheckBox();
            this.cbRiverOverpair = new System.Windows.Forms.CheckBox();
            this.cbRiverUnderpair = new System.Windows.Forms.CheckBox();
            this.cbRiverKHighTwoOvers = new System.Windows.Forms.CheckBox();
            this.cbRiverTT_Overpair = new System.Windows.Forms.CheckBox();
            this.cbRiverKHighOneOver = new System.Windows.Forms.CheckBox();
            this.cbRiverJJ_Overpair = new System.Windows.Forms.CheckBox();
            this.cbRiverAHighTwoOvers = new System.Windows.Forms.CheckBox();
            this.cbRiverQQ_Overpair = new System.Windows.Forms.CheckBox();
            this.cbRiverAHighOneOver = new System.Windows.Forms.CheckBox();
            this.cbRiverKK_Overpair = new System.Windows.Forms.CheckBox();
            this.cbRiverAA_Overpair = new System.Windows.Forms.CheckBox();
            this.cbRiverMiddlePair = new System.Windows.Forms.CheckBox();
            this.cbRiverBottomPair = new System.Windows.Forms.CheckBox();
            this.cbRiverNothing = new System.Windows.Forms.CheckBox();
            this.tpRiverPreviousActions = new System.Windows.Forms.TabPage();
            this.pictureBox54 = new System.Windows.Forms.PictureBox();
            this.cbPreviousRiverHero = new System.Windows.Forms.CheckBox();
            this.gbPreviousRiverAction = new System.Windows.Forms.GroupBox();
            this.pnlPreviousRiverAction = new System.Windows.Forms.Panel();
            this.btnUnselectAllPreviousRiverActions = new System.Windows.Forms.Button();
            this.btnSelectAllPreviousRiverActions = new System.Windows.Forms.Button();
            this.gbRiverPreviousStackSize = new System.Windows.Forms.GroupBox();
            this.cbRiverPreviousMidStack = new System.Windows.Forms.CheckBox();
            this.cbRiverPreviousDeepStack = new System.Windows.Forms.CheckBox();
            this.cbRiverPreviousShorter = new System.Windows.Forms.CheckBox();
            this.cbRiverPreviousFullStack = new System.Windows.Forms.CheckBox();
            this.cbRiverPreviousMediumStack = new System.Windows.Forms.CheckBox();
            this.cbRiverPreviousShortStack = new System.Windows.Forms.CheckBox();
            this.cbRiverPreviousVeryShort = new System.Windows.Forms.CheckBox();
            this.cbRiverPreviousTiny = new System.Windows.Forms.CheckBox();
            this.cbRiverPreviousMicro = new System.Windows.Forms.CheckBox();
            this.groupBox13 = new System.Windows.Forms.GroupBox();
            this.label21 = new System.Windows.Forms.Label();
            this.btnRiverDeletePreviousAction = new System.Windows.Forms.Button();
            this.txtRiverPreviousDescription = new System.Windows.Forms.TextBox();
            this.lvRiverPreviousActions = new System.Windows.Forms.ListView();
            this.columnHeader5 = new System.Windows.Forms.ColumnHeader();
            this.gbRiverColorReads = new System.Windows.Forms.GroupBox();
            this.btnSaveNewRiverPreviousAction = new System.Windows.Forms.Button();
            this.btnSaveRiverPreviousAction = new System.Windows.Forms.Button();
            this.tpRiverActions = new System.Windows.Forms.TabPage();
            this.groupBox14 = new System.Windows.Forms.GroupBox();
            this.txtMaximumRiverBet = new System.Windows.Forms.TextBox();
            this.label35 = new System.Windows.Forms.Label();
            this.txtMinimumRiverBet = new System.Windows.Forms.TextBox();
            this.label36 = new System.Windows.Forms.Label();
            this.pictureBox46 = new System.Windows.Forms.PictureBox();
            this.cbManualRiverBet = new System.Windows.Forms.CheckBox();
            this.groupBox10 = new System.Windows.Forms.GroupBox();
            this.pictureBox43 = new System.Windows.Forms.PictureBox();
            this.cbRiverActionsExclusive = new System.Windows.Forms.CheckBox();
            this.button2 = new System.Windows.Forms.Button();
            this.label12 = new System.Windows.Forms.Label();
            this.label13 = new System.Windows.Forms.Label();
            this.cbRiverNone = new System.Windows.Forms.CheckBox();
            this.btnUnselectAllRiverActions = new System.Windows.Forms.Button();
            this.btnSelectAllRiverActions = new System.Windows.Forms.Button();
            this.cbRiverMinBetRaise = new System.Windows.Forms.CheckBox();
            this.cbRiverMinBetCall = new System.Windows.Forms.CheckBox();
            this.cbRiverMediumBetRaise = new System.Windows.Forms.CheckBox();
            this.cbRiverMediumBetCall = new System.Windows.Forms.CheckBox();
            this.cbRiverPotBetRaise = new System.Windows.Forms.CheckBox();
            this.cbRiverPotBetCall = new System.Windows.Forms.CheckBox();
            this.cbRiverRaiseNOverBet = new System.Windows.Forms.CheckBox();
            this.cbRiverRaiseNPotBet = new System.Windows.Forms.CheckBox();
            this.cbRiverRaiseNMediumBet = new System.Windows.Forms.CheckBox();
            this.cbRiverRaiseNSmallBet = new System.Windows.Forms.CheckBox();
            this.cbRiverRaiseNMinBet = new System.Windows.Forms.CheckBox();
            this.cbRiverCallNOverBet = new System.Windows.Forms.CheckBox();
            this.cbRiverCallNPotBet = new System.Windows.Forms.CheckBox();
            this.cbRiverCallNMediumBet = new System.Windows.Forms.CheckBox();
            this.cbRiverCallNSmallBet = new System.Windows.Forms.CheckBox();
            this.cbRiverCallNMinBet = new System.Windows.Forms.CheckBox();
            this.cbRiverOverRaiseOverBet = new System.Windows.Forms.CheckBox();
            this.cbRiverOverRaisePotBet = new System.Windows.Forms.CheckBox();
            this.cbRiverOverRaiseMediumBet = new System.Windows.Forms.CheckBox();
            this.cbRiverOverRaiseSmallBet = new System.Windows.Forms.CheckBox();
            this.cbRiverOverRaiseMinBet = new System.Windows.Forms.CheckBox();
            this.cbRiverPotRaiseOverBet = new System.Windows.Forms.CheckBox();
            this.cbRiverPotRaisePotBet = new System.Windows.Forms.CheckBox();
            this.cbRiverPotRaiseMediumBet = new System.Windows.Forms.CheckBox();
            this.cbRiverPotRaiseSmallBet = new System.Windows.Forms.CheckBox();
            this.cbRiverPotRaiseMinBet = new System.Windows.Forms.CheckBox();
            this.cbRiverMediumRaiseOverBet = new System.Windows.Forms.CheckBox();
            this.cbRiverMediumRaisePotBet = new System.Windows.Forms.CheckBox();
            this.cbRiverMediumRaiseMediumBet = new System.Windows.Forms.CheckBox();
            this.cbRiverMediumRaiseSmallBet = new System.Windows.Forms.CheckBox();
            this.cbRiverMediumRaiseMinBet = new System.Windows.Forms.CheckBox();
            this.cbRiverSmallRaiseOverBet = new System.Windows.Forms.CheckBox();
            this.cbRiverSmallRaisePotBet = new System.Windows.Forms.CheckBox();
            this.cbRiverSmallRaiseMediumBet = new System.Windows.Forms.CheckBox();
            this.cbRiverSmallRaiseSmallBet = new System.Windows.Forms.CheckBox();
            this.cbRiverSmallRaiseMinBet = new System.Windows.Forms.CheckBox();
            this.cbRiverMinRaiseOverBet = new System.Windows.Forms.CheckBox();
            this.cbRiverMinRaisePotBet = new System.Windows.Forms.CheckBox();
            this.cbRiverMinRaiseMediumBet = new System.Windows.Forms.CheckBox();
            this.cbRiverMinRaiseSmallBet = new System.Windows.Forms.CheckBox();
            this.cbRiverMinRaiseMinBet = new System.Windows.Forms.CheckBox();
            this.cbRiverCallOverBet = new System.Windows.Forms.CheckBox();
            this.cbRiverCallPotBet = new System.Windows.Forms.CheckBox();
            this.cbRiverCallMediumBet = new System.Windows.Forms.CheckBox();
            this.cbRiverCallSmallBet = new System.Windows.Forms.CheckBox();
            this.cbRiverCallMinBet = new System.Windows.Forms.CheckBox();
            this.cbRiverCheckNRaise = new System.Windows.Forms.CheckBox();
            this.cbRiverCheckOverRaise = new System.Windows.Forms.CheckBox();
            this.cbRiverCheckPotRaise = new System.Windows.Forms.CheckBox();
            this.cbRiverCheckMinRaise = new System.Windows.Forms.CheckBox();
            this.cbRiverCheckCallNBet = new System.Windows.Forms.CheckBox();
            this.cbRiverCheckCallOverBet = new System.Windows.Forms.CheckBox();
            this.cbRiverCheckCallPotBet = new System.Windows.Forms.CheckBox();
            this.cbRiverCheckCallMediumBet = new System.Windows.Forms.CheckBox();
            this.cbRiverCheckCallSmallBet = new System.Windows.Forms.CheckBox();
            this.cbRiverCheckCallMinBet = new System.Windows.Forms.CheckBox();
            this.cbRiverOverBet = new System.Windows.Forms.CheckBox();
            this.cbRiverPotBet = new System.Windows.Forms.CheckBox();
            this.cbRiverMediumBet = new System.Windows.Forms.CheckBox();
            this.cbRiverSmallBet = new System.Windows.Forms.CheckBox();
            this.cbRiverMinBet = new System.Windows.Forms.CheckBox();
            this.cbRiverCheck = new System.Windows.Forms.CheckBox();
            this.tpRatings = new System.Windows.Forms.TabPage();
            this.cbOnlyVersusHero = new System.Windows.Forms.CheckBox();
            this.label40 = new System.Windows.Forms.Label();
            this.gbEnemyColor = new System.Windows.Forms.GroupBox();
            this.label39 = new System.Windows.Forms.Label();
            this.label38 = new System.Windows.Forms.Label();
            this.label37 = new System.Windows.Forms.Label();
            this.gbHeroColor = new System.Windows.Forms.GroupBox();
            this.txtNew = new System.Windows.Forms.TextBox();
            this.btnNew = new System.Windows.Forms.Button();
            this.btnTestEnvironment = new System.Windows.Forms.Button();
            this.btnSave = new System.Windows.Forms.Button();
            this.btnSaveNew = new System.Windows.Forms.Button();
            this.btnImport = new System.Windows.Forms.Button();
            this.ofdImport = new System.Windows.Forms.OpenFileDialog();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.btnSeek = new System.Windows.Forms.Button();
            this.tcDefinitions = new System.Windows.Forms.TabControl();
            this.tpActive = new System.Windows.Forms.TabPage();
            this.tpInactive = new System.Windows.Forms.TabPage();
            this.lvInactiveReads = new System.Windows.Forms.ListView();
            this.columnHeader6 = new System.Windows.Forms.ColumnHeader();
            this.cmdMakeActive = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.makeActiveToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.cbUnderTheGunPlusOne = new System.Windows.Forms.CheckBox();
            this.cbUnderTheGunPlusTwo = new System.Windows.Forms.CheckBox();
            this.cbMiddlePositionTwo = new System.Windows.Forms.CheckBox();
            this.cbMiddlePositionThree = new System.Windows.Forms.CheckBox();
            this.cmsDelete.SuspendLayout();
            this.tcStreets.SuspendLayout();
            this.tpGeneral.SuspendLayout();
            this.groupBox15.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox31)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox47)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbForce)).BeginInit();
            this.groupBox2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox30)).BeginInit();
            this.groupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox39)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox38)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox29)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox28)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox3)).BeginInit();
            this.gbTournamentSpeed.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).BeginInit();
            this.gbResult.SuspendLayout();
            this.gbTableType.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.tpPreflop.SuspendLayout();
            this.tcPreflop.SuspendLayout();
            this.tpPreflopGeneral.SuspendLayout();
            this.groupBox5.SuspendLayout();
            this.gbPotSize.SuspendLayout();
            this.gbBlinds.SuspendLayout();
            this.gbStackSize.SuspendLayout();
            this.gbPosition.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox5)).BeginInit();
            this.gbGameSize.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox6)).BeginInit();
            this.tpCards.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox7)).BeginInit();
            this.tpPreviousActions.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox59)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox51)).BeginInit();
            this.gbPreviousStackSize.SuspendLayout();
            this.gbActions.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox8)).BeginInit();
            this.gbPreviousPosition.SuspendLayout();
            this.gbPreviousPreflopAction.SuspendLayout();
            this.tpPreflopActions.SuspendLayout();
            this.groupBox16.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox55)).BeginInit();
            this.groupBox6.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox40)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox34)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox33)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox32)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox13)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox12)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox11)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox10)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox9)).BeginInit();
            this.tpFlop.SuspendLayout();
            this.tcFlop.SuspendLayout();
            this.tpFlopGeneral.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox48)).BeginInit();
            this.groupBox4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox35)).BeginInit();
            this.gbFlopStraights.SuspendLayout();
            this.gbFlopFlush.SuspendLayout();
            this.gbFlopBoardPairing.SuspendLayout();
            this.gbFlopHighCard.SuspendLayout();
            this.gbFlopPosition.SuspendLayout();
            this.gbFlopSize.SuspendLayout();
            this.tpFlopRange.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox56)).BeginInit();
            this.gbFlopTestStrength.SuspendLayout();
            this.gbFlopGeneralStrength.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox17)).BeginInit();
            this.gbFlopDrawingHands.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox16)).BeginInit();
            this.gbFlopMadeHands.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox15)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox14)).BeginInit();
            this.tpFlopPreviousActions.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox52)).BeginInit();
            this.gbFlopPreviousStackSize.SuspendLayout();
            this.groupBox3.SuspendLayout();
            this.gbPreviousFlopAction.SuspendLayout();
            this.pnlPreviousFlopAction.SuspendLayout();
            this.tpFlopActions.SuspendLayout();
            this.groupBox11.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox44)).BeginInit();
            this.groupBox7.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox41)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox27)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox26)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox25)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox24)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox23)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox22)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox21)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox20)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox19)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox18)).BeginInit();
            this.Turn.SuspendLayout();
            this.tcTurn.SuspendLayout();
            this.tpTurnGeneral.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox49)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox36)).BeginInit();
            this.gbTurnStraights.SuspendLayout();
            this.gbTurnFlush.SuspendLayout();
            this.gbTurnBoardPairing.SuspendLayout();
            this.gbTurnHighCard.SuspendLayout();
            this.gbTurnPosition.SuspendLayout();
            this.gbTurnSize.SuspendLayout();
            this.tpTurnRange.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox57)).BeginInit();
            this.gbTurnTestStrength.SuspendLayout();
            this.gbTurnGeneralStrength.SuspendLayout();
            this.gbTurnDrawingHands.SuspendLayout();
            this.gbTurnMadeHands.SuspendLayout();
            this.tpTurnPreviousActions.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox53)).BeginInit();
            this.gbPreviousTurnAction.SuspendLayout();
            this.pnlPreviousTurnAction.SuspendLayout();
            this.gbTurnPreviousStackSize.SuspendLayout();
            this.groupBox8.SuspendLayout();
            this.tpTurnActions.SuspendLayout();
            this.groupBox12.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox45)).BeginInit();
            this.groupBox9.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox42)).BeginInit();
            this.tpRiver.SuspendLayout();
            this.tcRiver.SuspendLayout();
            this.tpRiverGeneral.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox50)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox37)).BeginInit();
            this.gbRiverStraights.SuspendLayout();
            this.gbRiverFlush.SuspendLayout();
            this.gbRiverBoardPairing.SuspendLayout();
            this.gbRiverHighCard.SuspendLayout();
            this.gbRiverPosition.SuspendLayout();
            this.gbRiverSize.SuspendLayout();
            this.tpRiverRange.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox58)).BeginInit();
            this.gbRiverTestStrength.SuspendLayout();
            this.gbRiverGeneralStrength.SuspendLayout();
            this.gbRiverMadeHands.SuspendLayout();
            this.tpRiverPreviousActions.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox54)).BeginInit();
            this.gbPreviousRiverAction.SuspendLayout();
            this.pnlPreviousRiverAction.SuspendLayout();
            this.gbRiverPreviousStackSize.SuspendLayout();
            this.groupBox13.SuspendLayout();
            this.tpRiverActions.SuspendLayout();
            this.groupBox14.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox46)).BeginInit();
            this.groupBox10.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox43)).BeginInit();
            this.tpRatings.SuspendLayout();
            this.tcDefinitions.SuspendLayout();
            this.tpActive.SuspendLayout();
            this.tpInactive.SuspendLayout();
            this.cmdMakeActive.SuspendLayout();
            this.SuspendLayout();
            // 
            // lvReads
            // 
            this.lvReads.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader1});
            this.lvReads.ContextMenuStrip = this.cmsDelete;
            this.lvReads.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lvReads.FullRowSelect = true;
            this.lvReads.HideSelection = false;
            this.lvReads.Location = new System.Drawing.Point(3, 3);
            this.lvReads.MultiSelect = false;
            this.lvReads.Name = "lvReads";
            this.lvReads.Size = new System.Drawing.Size(197, 479);
            this.lvReads.TabIndex = 0;
            this.lvReads.UseCompatibleStateImageBehavior = false;
            this.lvReads.View = System.Windows.Forms.View.Details;
            this.lvReads.SelectedIndexChanged += new System.EventHandler(lvReads_SelectedIndexChanged);
            this.lvReads.MouseUp += new System.Windows.Forms.MouseEventHandler(this.lvReads_MouseUp);
            // 
            // columnHeader1
            // 
            this.columnHeader1.Text = "Definitions";
            this.columnHeader1.Width = 196;
            // 
            // cmsDelete
            // 
            this.cmsDelete.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.removeToolStripMenuItem});
            this.cmsDelete.Name = "contextMenuStrip1";
            this.cmsDelete.Size = new System.Drawing.Size(148, 26);
            this.cmsDelete.Opening += new System.ComponentModel.CancelEventHandler(this.cmsDelete_Opening);
            // 
            // removeToolStripMenuItem
            // 
            this.removeToolStripMenuItem.Name = "removeToolStripMenuItem";
            this.removeToolStripMenuItem.Size = new System.Drawing.Size(147, 22);
            this.removeToolStripMenuItem.Text = "Make Inactive";
            this.removeToolStripMenuItem.Click += new System.EventHandler(this.removeToolStripMenuItem_Click);
            // 
            // tcStreets
            // 
            this.tcStreets.Controls.Add(this.tpGeneral);
            this.tcStreets.Controls.Add(this.tpPreflop);
            this.tcStreets.Controls.Add(this.tpFlop);
            this.tcStreets.Controls.Add(this.Turn);
            this.tcStreets.Controls.Add(this.tpRiver);
            this.tcStreets.Controls.Add(this.tpRatings);
            this.tcStreets.Location = new System.Drawing.Point(223, 1);
            this.tcStreets.Name = "tcStreets";
            this.tcStreets.SelectedIndex = 0;
            this.tcStreets.Size = new System.Drawing.Size(745, 649);
            this.tcStreets.TabIndex = 1;
            this.tcStreets.Visible = false;
            // 
            // tpGeneral
            // 
            this.tpGeneral.Controls.Add(this.groupBox15);
            this.tpGeneral.Controls.Add(this.groupBox2);
            this.tpGeneral.Controls.Add(this.groupBox1);
            this.tpGeneral.Controls.Add(this.pictureBox4);
            this.tpGeneral.Controls.Add(this.pictureBox3);
            this.tpGeneral.Controls.Add(this.gbTournamentSpeed);
            this.tpGeneral.Controls.Add(this.gbResult);
            this.tpGeneral.Controls.Add(this.gbTableType);
            this.tpGeneral.Controls.Add(this.lblVariables);
            this.tpGeneral.Controls.Add(this.txtName);
            this.tpGeneral.Controls.Add(this.label8);
            this.tpGeneral.Controls.Add(this.txtDescription);
            this.tpGeneral.Controls.Add(this.label6);
            this.tpGeneral.Location = new System.Drawing.Point(4, 22);
            this.tpGeneral.Name = "tpGeneral";
            this.tpGeneral.Size = new System.Drawing.Size(737, 623);
            this.tpGeneral.TabIndex = 4;
            this.tpGeneral.Text = "General";
            this.tpGeneral.UseVisualStyleBackColor = true;
            // 
            // groupBox15
            // 
            this.groupBox15.Controls.Add(this.pictureBox31);
            this.groupBox15.Controls.Add(this.pictureBox47);
            this.groupBox15.Controls.Add(this.pbForce);
            this.groupBox15.Controls.Add(this.rbOpportunitiesByAction);
            this.groupBox15.Controls.Add(this.rbOpportunitiesByRange);
            this.groupBox15.Controls.Add(this.rbNoOpportunities);
            this.groupBox15.Location = new System.Drawing.Point(40, 132);
            this.groupBox15.Name = "groupBox15";
            this.groupBox15.Size = new System.Drawing.Size(644, 57);
            this.groupBox15.TabIndex = 39;
            this.groupBox15.TabStop = false;
            this.groupBox15.Text = "Missed Opportunities";
            // 
            // pictureBox31
            // 
            this.pictureBox31.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox31.Image")));
            this.pictureBox31.Location = new System.Drawing.Point(229, 24);
            this.pictureBox31.Name = "pictureBox31";
            this.pictureBox31.Size = new System.Drawing.Size(19, 16);
            this.pictureBox31.TabIndex = 40;
            this.pictureBox31.TabStop = false;
            // 
            // pictureBox47
            // 
            this.pictureBox47.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox47.Image")));
            this.pictureBox47.Location = new System.Drawing.Point(616, 24);
            this.pictureBox47.Name = "pictureBox47";
            this.pictureBox47.Size = new System.Drawing.Size(19, 16);
            this.pictureBox47.TabIndex = 39;
            this.pictureBox47.TabStop = false;
            this.toolTip1.SetToolTip(this.pictureBox47, "This means that everything was correct (positions, ranges, board etc) but the play" +
                    "er\'s action was not (checked when should have bet)");
            // 
            // pbForce
            // 
            this.pbForce.Image = ((System.Drawing.Image)(resources.GetObject("pbForce.Image")));
            this.pbForce.Location = new System.Drawing.Point(417, 24);
            this.pbForce.Name = "pbForce";
            this.pbForce.Size = new System.Drawing.Size(19, 16);
            this.pbForce.TabIndex = 38;
            this.pbForce.TabStop = false;
            this.toolTip1.SetToolTip(this.pbForce, "This means that everything was correct (e.g. player bet when you specified a bet " +
                    "was required) but the range was not.");
            // 
            // rbOpportunitiesByAction
            // 
            this.rbOpportunitiesByAction.AutoSize = true;
            this.rbOpportunitiesByAction.Location = new System.Drawing.Point(445, 24);
            this.rbOpportunitiesByAction.Name = "rbOpportunitiesByAction";
            this.rbOpportunitiesByAction.Size = new System.Drawing.Size(165, 17);
            this.rbOpportunitiesByAction.TabIndex = 2;
            this.rbOpportunitiesByAction.TabStop = true;
            this.rbOpportunitiesByAction.Text = "Define opportunities by action";
            this.rbOpportunitiesByAction.UseVisualStyleBackColor = true;
            this.rbOpportunitiesByAction.CheckedChanged += new System.EventHandler(this.AnyCheckChanged);
            // 
            // rbOpportunitiesByRange
            // 
            this.rbOpportunitiesByRange.AutoSize = true;
            this.rbOpportunitiesByRange.Location = new System.Drawing.Point(254, 24);
            this.rbOpportunitiesByRange.Name = "rbOpportunitiesByRange";
            this.rbOpportunitiesByRange.Size = new System.Drawing.Size(163, 17);
            this.rbOpportunitiesByRange.TabIndex = 1;
            this.rbOpportunitiesByRange.TabStop = true;
            this.rbOpportunitiesByRange.Text = "Define opportunities by range";
            this.rbOpportunitiesByRange.UseVisualStyleBackColor = true;
            this.rbOpportunitiesByRange.CheckedChanged += new System.EventHandler(this.AnyCheckChanged);
            // 
            // rbNoOpportunities
            // 
            this.rbNoOpportunities.AutoSize = true;
            this.rbNoOpportunities.Location = new System.Drawing.Point(6, 24);
            this.rbNoOpportunities.Name = "rbNoOpportunities";
            this.rbNoOpportunities.Size = new System.Drawing.Size(223, 17);
            this.rbNoOpportunities.TabIndex = 0;
            this.rbNoOpportunities.TabStop = true;
            this.rbNoOpportunities.Text = "Do not take notes for missed opportunities";
            this.rbNoOpportunities.UseVisualStyleBackColor = true;
            this.rbNoOpportunities.CheckedChanged += new System.EventHandler(this.AnyCheckChanged);
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.pictureBox30);
            this.groupBox2.Controls.Add(this.txtGrouping);
            this.groupBox2.Controls.Add(this.label24);
            this.groupBox2.Location = new System.Drawing.Point(144, 548);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(419, 57);
            this.groupBox2.TabIndex = 34;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "Grouping";
            this.groupBox2.Enter += new System.EventHandler(this.groupBox2_Enter);
            // 
            // pictureBox30
            // 
            this.pictureBox30.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox30.Image")));
            this.pictureBox30.Location = new System.Drawing.Point(276, 24);
            this.pictureBox30.Name = "pictureBox30";
            this.pictureBox30.Size = new System.Drawing.Size(19, 16);
            this.pictureBox30.TabIndex = 36;
            this.pictureBox30.TabStop = false;
            this.toolTip1.SetToolTip(this.pictureBox30, resources.GetString("pictureBox30.ToolTip"));
            // 
            // txtGrouping
            // 
            this.txtGrouping.Location = new System.Drawing.Point(142, 24);
            this.txtGrouping.Name = "txtGrouping";
            this.txtGrouping.Size = new System.Drawing.Size(121, 20);
            this.txtGrouping.TabIndex = 33;
            this.txtGrouping.TextChanged += new System.EventHandler(this.AnyCheckChanged);
            // 
            // label24
            // 
            this.label24.AutoSize = true;
            this.label24.Location = new System.Drawing.Point(58, 27);
            this.label24.Name = "label24";
            this.label24.Size = new System.Drawing.Size(78, 13);
            this.label24.TabIndex = 32;
            this.label24.Text = "Grouping prefix";
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.pictureBox39);
            this.groupBox1.Controls.Add(this.pictureBox38);
            this.groupBox1.Controls.Add(this.txtOccurrenceSampleCeiling);
            this.groupBox1.Controls.Add(this.label25);
            this.groupBox1.Controls.Add(this.txtMinimumSuccessPercent);
            this.groupBox1.Controls.Add(this.label23);
            this.groupBox1.Controls.Add(this.pictureBox29);
            this.groupBox1.Controls.Add(this.txtOccurrenceSampleFloor);
            this.groupBox1.Controls.Add(this.label22);
            this.groupBox1.Controls.Add(this.txtMinimumOccurrences);
            this.groupBox1.Controls.Add(this.label7);
            this.groupBox1.Controls.Add(this.pictureBox28);
            this.groupBox1.Location = new System.Drawing.Point(84, 452);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(534, 90);
            this.groupBox1.TabIndex = 33;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Sample Filters";
            // 
            // pictureBox39
            // 
            this.pictureBox39.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox39.Image")));
            this.pictureBox39.Location = new System.Drawing.Point(497, 51);
            this.pictureBox39.Name = "pictureBox39";
            this.pictureBox39.Size = new System.Drawing.Size(19, 16);
            this.pictureBox39.TabIndex = 42;
            this.pictureBox39.TabStop = false;
            this.toolTip1.SetToolTip(this.pictureBox39, "The maximum amount of hands a player has to have played to be eligible for this n" +
                    "ote.");
            this.pictureBox39.Visible = false;
            // 
            // pictureBox38
            // 
            this.pictureBox38.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox38.Image")));
            this.pictureBox38.Location = new System.Drawing.Point(208, 55);
            this.pictureBox38.Name = "pictureBox38";
            this.pictureBox38.Size = new System.Drawing.Size(19, 16);
            this.pictureBox38.TabIndex = 41;
            this.pictureBox38.TabStop = false;
            this.toolTip1.SetToolTip(this.pictureBox38, "This is the minimum percentage of the time a note has to be successful (versus an" +
                    " opportunity) to show up.  This is a whole number 0-100");
            // 
            // txtOccurrenceSampleCeiling
            // 
            this.txtOccurrenceSampleCeiling.Location = new System.Drawing.Point(420, 51);
            this.txtOccurrenceSampleCeiling.Name = "txtOccurrenceSampleCeiling";
            this.txtOccurrenceSampleCeiling.Size = new System.Drawing.Size(66, 20);
            this.txtOccurrenceSampleCeiling.TabIndex = 40;
            this.txtOccurrenceSampleCeiling.Text = "0";
            this.txtOccurrenceSampleCeiling.Visible = false;
            // 
            // label25
            // 
            this.label25.AutoSize = true;
            this.label25.Location = new System.Drawing.Point(261, 54);
            this.label25.Name = "label25";
            this.label25.Size = new System.Drawing.Size(150, 13);
            this.label25.TabIndex = 39;
            this.label25.Text = "Maximum Player Hand Sample";
            this.label25.Visible = false;
            // 
            // txtMinimumSuccessPercent
            // 
            this.txtMinimumSuccessPercent.Location = new System.Drawing.Point(149, 54);
            this.txtMinimumSuccessPercent.Name = "txtMinimumSuccessPercent";
            this.txtMinimumSuccessPercent.Size = new System.Drawing.Size(47, 20);
            this.txtMinimumSuccessPercent.TabIndex = 38;
            this.txtMinimumSuccessPercent.Text = "0";
            // 
            // label23
            // 
            this.label23.AutoSize = true;
            this.label23.Location = new System.Drawing.Point(16, 57);
            this.label23.Name = "label23";
            this.label23.Size = new System.Drawing.Size(132, 13);
            this.label23.TabIndex = 37;
            this.label23.Text = "Minimum Success Percent";
            // 
            // pictureBox29
            // 
            this.pictureBox29.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox29.Image")));
            this.pictureBox29.Location = new System.Drawing.Point(209, 22);
            this.pictureBox29.Name = "pictureBox29";
            this.pictureBox29.Size = new System.Drawing.Size(19, 16);
            this.pictureBox29.TabIndex = 36;
            this.pictureBox29.TabStop = false;
            this.toolTip1.SetToolTip(this.pictureBox29, "This is the minimum amount of times a note has to be taken before it appears in a" +
                    " player\'s notes");
            // 
            // txtOccurrenceSampleFloor
            // 
            this.txtOccurrenceSampleFloor.Location = new System.Drawing.Point(420, 21);
            this.txtOccurrenceSampleFloor.Name = "txtOccurrenceSampleFloor";
            this.txtOccurrenceSampleFloor.Size = new System.Drawing.Size(66, 20);
            this.txtOccurrenceSampleFloor.TabIndex = 35;
            this.txtOccurrenceSampleFloor.Text = "0";
            this.txtOccurrenceSampleFloor.TextChanged += new System.EventHandler(this.AnyCheckChanged);
            // 
            // label22
            // 
            this.label22.AutoSize = true;
            this.label22.Location = new System.Drawing.Point(261, 24);
            this.label22.Name = "label22";
            this.label22.Size = new System.Drawing.Size(147, 13);
            this.label22.TabIndex = 34;
            this.label22.Text = "Minimum Player Hand Sample";
            // 
            // txtMinimumOccurrences
            // 
            this.txtMinimumOccurrences.Location = new System.Drawing.Point(149, 22);
            this.txtMinimumOccurrences.Name = "txtMinimumOccurrences";
            this.txtMinimumOccurrences.Size = new System.Drawing.Size(47, 20);
            this.txtMinimumOccurrences.TabIndex = 33;
            this.txtMinimumOccurrences.Text = "0";
            this.txtMinimumOccurrences.TextChanged += new System.EventHandler(this.AnyCheckChanged);
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(29, 25);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(112, 13);
            this.label7.TabIndex = 32;
            this.label7.Text = "Minimum Occurrences";
            // 
            // pictureBox28
            // 
            this.pictureBox28.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox28.Image")));
            this.pictureBox28.Location = new System.Drawing.Point(497, 21);
            this.pictureBox28.Name = "pictureBox28";
            this.pictureBox28.Size = new System.Drawing.Size(19, 16);
            this.pictureBox28.TabIndex = 31;
            this.pictureBox28.TabStop = false;
            this.toolTip1.SetToolTip(this.pictureBox28, "The minimum amount of hands a player has to have played to be eligible for this n" +
                    "ote.");
            // 
            // pictureBox4
            // 
            this.pictureBox4.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox4.Image")));
            this.pictureBox4.Location = new System.Drawing.Point(103, 26);
            this.pictureBox4.Name = "pictureBox4";
            this.pictureBox4.Size = new System.Drawing.Size(19, 16);
            this.pictureBox4.TabIndex = 32;
            this.pictureBox4.TabStop = false;
            this.toolTip1.SetToolTip(this.pictureBox4, "This will be the file name and the text that will show up in your definitions lis" +
                    "t on the left");
            // 
            // pictureBox3
            // 
            this.pictureBox3.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox3.Image")));
            this.pictureBox3.Location = new System.Drawing.Point(103, 56);
            this.pictureBox3.Name = "pictureBox3";
            this.pictureBox3.Size = new System.Drawing.Size(19, 16);
            this.pictureBox3.TabIndex = 31;
            this.pictureBox3.TabStop = false;
            this.toolTip1.SetToolTip(this.pictureBox3, "This text will be what shows up in the player\'s note section of your hud");
            // 
            // gbTournamentSpeed
            // 
            this.gbTournamentSpeed.Controls.Add(this.pictureBox2);
            this.gbTournamentSpeed.Controls.Add(this.cbSpeed);
            this.gbTournamentSpeed.Controls.Add(this.cbTurbo);
            this.gbTournamentSpeed.Controls.Add(this.cbStandard);
            this.gbTournamentSpeed.Location = new System.Drawing.Point(84, 395);
            this.gbTournamentSpeed.Name = "gbTournamentSpeed";
            this.gbTournamentSpeed.Size = new System.Drawing.Size(534, 57);
            this.gbTournamentSpeed.TabIndex = 20;
            this.gbTournamentSpeed.TabStop = false;
            this.gbTournamentSpeed.Text = "Tournament Speed";
            // 
            // pictureBox2
            // 
            this.pictureBox2.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox2.Image")));
            this.pictureBox2.Location = new System.Drawing.Point(497, 21);
            this.pictureBox2.Name = "pictureBox2";
            this.pictureBox2.Size = new System.Drawing.Size(19, 16);
            this.pictureBox2.TabIndex = 31;
            this.pictureBox2.TabStop = false;
            this.toolTip1.SetToolTip(this.pictureBox2, resources.GetString("pictureBox2.ToolTip"));
            // 
            // cbSpeed
            // 
            this.cbSpeed.AutoSize = true;
            this.cbSpeed.Checked = true;
            this.cbSpeed.CheckState = System.Windows.Forms.CheckState.Checked;
            this.cbSpeed.Location = new System.Drawing.Point(332, 20);
            this.cbSpeed.Name = "cbSpeed";
            this.cbSpeed.Size = new System.Drawing.Size(60, 17);
            this.cbSpeed.TabIndex = 4;
            this.cbSpeed.Text = "Fastest";
            this.cbSpeed.UseVisualStyleBackColor = true;
            this.cbSpeed.TextChanged += new System.EventHandler(this.AnyCheckChanged);
            // 
            // cbTurbo
            // 
            this.cbTurbo.AutoSize = true;
            this.cbTurbo.Checked = true;
            this.cbTurbo.CheckState = System.Windows.Forms.CheckState.Checked;
            this.cbTurbo.Location = new System.Drawing.Point(209, 20);
            this.cbTurbo.Name = "cbTurbo";
            this.cbTurbo.Size = new System.Drawing.Size(46, 17);
            this.cbTurbo.TabIndex = 3;
            this.cbTurbo.Text = "Fast";
            this.cbTurbo.UseVisualStyleBackColor = true;
            this.cbTurbo.TextChanged += new System.EventHandler(this.AnyCheckChanged);
            // 
            // cbStandard
            // 
            this.cbStandard.AutoSize = true;
            this.cbStandard.Checked = true;
            this.cbStandard.CheckState = System.Windows.Forms.CheckState.Checked;
            this.cbStandard.Location = new System.Drawing.Point(60, 20);
            this.cbStandard.Name = "cbStandard";
            this.cbStandard.Size = new System.Drawing.Size(69, 17);
            this.cbStandard.TabIndex = 2;
            this.cbStandard.Text = "Standard";
            this.cbStandard.UseVisualStyleBackColor = true;
            this.cbStandard.TextChanged += new System.EventHandler(this.AnyCheckChanged);
            // 
            // gbResult
            // 
            this.gbResult.Controls.Add(this.cbLostHand);
            this.gbResult.Controls.Add(this.cbWonHand);
            this.gbResult.Location = new System.Drawing.Point(181, 198);
            this.gbResult.Name = "gbResult";
            this.gbResult.Size = new System.Drawing.Size(391, 57);
            this.gbResult.TabIndex = 19;
            this.gbResult.TabStop = false;
            this.gbResult.Text = "Result";
            // 
            // cbLostHand
            // 
            this.cbLostHand.AutoSize = true;
            this.cbLostHand.Checked = true;
            this.cbLostHand.CheckState = System.Windows.Forms.CheckState.Checked;
            this.cbLostHand.Location = new System.Drawing.Point(209, 20);
            this.cbLostHand.Name = "cbLostHand";
            this.cbLostHand.Size = new System.Drawing.Size(75, 17);
            this.cbLostHand.TabIndex = 3;
            this.cbLostHand.Text = "Lost Hand";
            this.cbLostHand.UseVisualStyleBackColor = true;
            this.cbLostHand.CheckedChanged += new System.EventHandler(this.AnyCheckChanged);
            this.cbLostHand.TextChanged += new System.EventHandler(this.AnyCheckChanged);
            // 
            // cbWonHand
            // 
            this.cbWonHand.AutoSize = true;
            this.cbWonHand.Checked = true;
            this.cbWonHand.CheckState = System.Windows.Forms.CheckState.Checked;
            this.cbWonHand.Location = new System.Drawing.Point(60, 20);
            this.cbWonHand.Name = "cbWonHand";
            this.cbWonHand.Size = new System.Drawing.Size(78, 17);
            this.cbWonHand.TabIndex = 2;
            this.cbWonHand.Text = "Won Hand";
            this.cbWonHand.UseVisualStyleBackColor = true;
            this.cbWonHand.CheckedChanged += new System.EventHandler(this.AnyCheckChanged);
            this.cbWonHand.TextChanged += new System.EventHandler(this.AnyCheckChanged);
            // 
            // gbTableType
            // 
            this.gbTableType.Controls.Add(this.pictureBox1);
            this.gbTableType.Controls.Add(this.cbDoubleOrNothing);
            this.gbTableType.Controls.Add(this.cbShootoutTournament);
            this.gbTableType.Controls.Add(this.cbRebuyTournament);
            this.gbTableType.Controls.Add(this.cbHeadsUpTournament);
            this.gbTableType.Controls.Add(this.cbBountyTournament);
            this.gbTableType.Controls.Add(this.cbStepsTournament);
            this.gbTableType.Controls.Add(this.cbStandardTournament);
            this.gbTableType.Controls.Add(this.cbCashGame);
            this.gbTableType.Location = new System.Drawing.Point(84, 260);
            this.gbTableType.Name = "gbTableType";
            this.gbTableType.Size = new System.Drawing.Size(534, 133);
            this.gbTableType.TabIndex = 18;
            this.gbTableType.TabStop = false;
            this.gbTableType.Text = "Game Type";
            // 
            // pictureBox1
            // 
            this.pictureBox1.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox1.Image")));
            this.pictureBox1.Location = new System.Drawing.Point(497, 19);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(19, 16);
            this.pictureBox1.TabIndex = 30;
            this.pictureBox1.TabStop = false;
            this.toolTip1.SetToolTip(this.pictureBox1, resources.GetString("pictureBox1.ToolTip"));
            // 
            // cbDoubleOrNothing
            // 
            this.cbDoubleOrNothing.AutoSize = true;
            this.cbDoubleOrNothing.Checked = true;
            this.cbDoubleOrNothing.CheckState = System.Windows.Forms.CheckState.Checked;
            this.cbDoubleOrNothing.Location = new System.Drawing.Point(208, 82);
            this.cbDoubleOrNothing.Name = "cbDoubleOrNothing";
            this.cbDoubleOrNothing.Size = new System.Drawing.Size(110, 17);
            this.cbDoubleOrNothing.TabIndex = 9;
            this.cbDoubleOrNothing.Text = "Double or nothing";
            this.cbDoubleOrNothing.UseVisualStyleBackColor = true;
            this.cbDoubleOrNothing.TextChanged += new System.EventHandler(this.AnyCheckChanged);
            // 
            // cbShootoutTournament
            // 
            this.cbShootoutTournament.AutoSize = true;
            this.cbShootoutTournament.Checked = true;
            this.cbShootoutTournament.CheckState = System.Windows.Forms.CheckState.Checked;
            this.cbShootoutTournament.Location = new System.Drawing.Point(127, 82);
            this.cbShootoutTournament.Name = "cbShootoutTournament";
            this.cbShootoutTournament.Size = new System.Drawing.Size(69, 17);
            this.cbShootoutTournament.TabIndex = 8;
            this.cbShootoutTournament.Text = "Shootout";
            this.cbShootoutTournament.UseVisualStyleBackColor = true;
            this.cbShootoutTournament.TextChanged += new System.EventHandler(this.AnyCheckChanged);
            // 
            // cbRebuyTournament
            // 
            this.cbRebuyTournament.AutoSize = true;
            this.cbRebuyTournament.Checked = true;
            this.cbRebuyTournament.CheckState = System.Windows.Forms.CheckState.Checked;
            this.cbRebuyTournament.Location = new System.Drawing.Point(19, 82);
            this.cbRebuyTournament.Name = "cbRebuyTournament";
            this.cbRebuyTournament.Size = new System.Drawing.Size(57, 17);
            this.cbRebuyTournament.TabIndex = 7;
            this.cbRebuyTournament.Text = "Rebuy";
            this.cbRebuyTournament.UseVisualStyleBackColor = true;
            this.cbRebuyTournament.TextChanged += new System.EventHandler(this.AnyCheckChanged);
            // 
            // cbHeadsUpTournament
            // 
            this.cbHeadsUpTournament.AutoSize = true;
            this.cbHeadsUpTournament.Checked = true;
            this.cbHeadsUpTournament.CheckState = System.Windows.Forms.CheckState.Checked;
            this.cbHeadsUpTournament.Location = new System.Drawing.Point(332, 49);
            this.cbHeadsUpTournament.Name = "cbHeadsUpTournament";
            this.cbHeadsUpTournament.Size = new System.Drawing.Size(156, 17);
            this.cbHeadsUpTournament.TabIndex = 6;
            this.cbHeadsUpTournament.Text = "Heads up tournament/SNG";
            this.cbHeadsUpTournament.UseVisualStyleBackColor = true;
            this.cbHeadsUpTournament.TextChanged += new System.EventHandler(this.AnyCheckChanged);
            // 
            // cbBountyTournament
            // 
            this.cbBountyTournament.AutoSize = true;
            this.cbBountyTournament.Checked = true;
            this.cbBountyTournament.CheckState = System.Windows.Forms.CheckState.Checked;
            this.cbBountyTournament.Location = new System.Drawing.Point(208, 49);
            this.cbBountyTournament.Name = "cbBountyTournament";
            this.cbBountyTournament.Size = new System.Drawing.Size(110, 17);
            this.cbBountyTournament.TabIndex = 5;
            this.cbBountyTournament.Text = "Bounty/Knockout";
            this.cbBountyTournament.UseVisualStyleBackColor = true;
            this.cbBountyTournament.TextChanged += new System.EventHandler(this.AnyCheckChanged);
            // 
            // cbStepsTournament
            // 
            this.cbStepsTournament.AutoSize = true;
            this.cbStepsTournament.Checked = true;
            this.cbStepsTournament.CheckState = System.Windows.Forms.CheckState.Checked;
            this.cbStepsTournament.Location = new System.Drawing.Point(127, 49);
            this.cbStepsTournament.Name = "cbStepsTournament";
            this.cbStepsTournament.Size = new System.Drawing.Size(53, 17);
            this.cbStepsTournament.TabIndex = 4;
            this.cbStepsTournament.Text = "Steps";
            this.cbStepsTournament.UseVisualStyleBackColor = true;
            this.cbStepsTournament.TextChanged += new System.EventHandler(this.AnyCheckChanged);
            // 
            // cbStandardTournament
            // 
            this.cbStandardTournament.AutoSize = true;
            this.cbStandardTournament.Checked = true;
            this.cbStandardTournament.CheckState = System.Windows.Forms.CheckState.Checked;
            this.cbStandardTournament.Location = new System.Drawing.Point(19, 49);
            this.cbStandardTournament.Name = "cbStandardTournament";
            this.cbStandardTournament.Size = new System.Drawing.Size(101, 17);
            this.cbStandardTournament.TabIndex = 3;
            this.cbStandardTournament.Text = "Freezeout/SNG";
            this.cbStandardTournament.UseVisualStyleBackColor = true;
            this.cbStandardTournament.CheckedChanged += new System.EventHandler(this.AnyCheckChanged);
            this.cbStandardTournament.TextChanged += new System.EventHandler(this.AnyCheckChanged);
            // 
            // cbCashGame
            // 
            this.cbCashGame.AutoSize = true;
            this.cbCashGame.Checked = true;
            this.cbCashGame.CheckState = System.Windows.Forms.CheckState.Checked;
            this.cbCashGame.Location = new System.Drawing.Point(232, 19);
            this.cbCashGame.Name = "cbCashGame";
            this.cbCashGame.Size = new System.Drawing.Size(86, 17);
            this.cbCashGame.TabIndex = 2;
            this.cbCashGame.Text = "Cash Games";
            this.cbCashGame.UseVisualStyleBackColor = true;
            this.cbCashGame.CheckedChanged += new System.EventHandler(this.AnyCheckChanged);
            this.cbCashGame.TextChanged += new System.EventHandler(this.AnyCheckChanged);
            // 
            // lblVariables
            // 
            this.lblVariables.AutoSize = true;
            this.lblVariables.Location = new System.Drawing.Point(656, 60);
            this.lblVariables.Name = "lblVariables";
            this.lblVariables.Size = new System.Drawing.Size(50, 13);
            this.lblVariables.TabIndex = 17;
            this.lblVariables.TabStop = true;
            this.lblVariables.Text = "Variables";
            this.lblVariables.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.lblVariables_LinkClicked);
            // 
            // txtName
            // 
            this.txtName.Location = new System.Drawing.Point(211, 26);
            this.txtName.Name = "txtName";
            this.txtName.Size = new System.Drawing.Size(171, 20);
            this.txtName.TabIndex = 14;
            this.txtName.TextChanged += new System.EventHandler(this.AnyCheckChanged);
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(129, 26);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(35, 13);
            this.label8.TabIndex = 12;
            this.label8.Text = "Name";
            // 
            // txtDescription
            // 
            this.txtDescription.Location = new System.Drawing.Point(211, 56);
            this.txtDescription.Name = "txtDescription";
            this.txtDescription.Size = new System.Drawing.Size(439, 20);
            this.txtDescription.TabIndex = 15;
            this.txtDescription.TextChanged += new System.EventHandler(this.AnyCheckChanged);
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(129, 56);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(60, 13);
            this.label6.TabIndex = 13;
            this.label6.Text = "Description";
            // 
            // tpPreflop
            // 
            this.tpPreflop.Controls.Add(this.tcPreflop);
            this.tpPreflop.Location = new System.Drawing.Point(4, 22);
            this.tpPreflop.Name = "tpPreflop";
            this.tpPreflop.Padding = new System.Windows.Forms.Padding(3);
            this.tpPreflop.Size = new System.Drawing.Size(737, 623);
            this.tpPreflop.TabIndex = 0;
            this.tpPreflop.Text = "Pre Flop";
            this.tpPreflop.UseVisualStyleBackColor = true;
            // 
            // tcPreflop
            // 
            this.tcPreflop.Controls.Add(this.tpPreflopGeneral);
            this.tcPreflop.Controls.Add(this.tpCards);
            this.tcPreflop.Controls.Add(this.tpPreviousActions);
            this.tcPreflop.Controls.Add(this.tpPreflopActions);
            this.tcPreflop.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tcPreflop.Location = new System.Drawing.Point(3, 3);
            this.tcPreflop.Name = "tcPreflop";
            this.tcPreflop.SelectedIndex = 0;
            this.tcPreflop.Size = new System.Drawing.Size(731, 617);
            this.tcPreflop.TabIndex = 0;
            this.tcPreflop.SelectedIndexChanged += new System.EventHandler(this.tcPreflop_SelectedIndexChanged);
            // 
            // tpPreflopGeneral
            // 
            this.tpPreflopGeneral.Controls.Add(this.cbFoldedToPlayerPreflop);
            this.tpPreflopGeneral.Controls.Add(this.groupBox5);
            this.tpPreflopGeneral.Controls.Add(this.gbPotSize);
            this.tpPreflopGeneral.Controls.Add(this.cbAIPF);
            this.tpPreflopGeneral.Controls.Add(this.cbMustShowdown);
            this.tpPreflopGeneral.Controls.Add(this.gbBlinds);
            this.tpPreflopGeneral.Controls.Add(this.gbStackSize);
            this.tpPreflopGeneral.Controls.Add(this.gbPosition);
            this.tpPreflopGeneral.Controls.Add(this.gbGameSize);
            this.tpPreflopGeneral.Location = new System.Drawing.Point(4, 22);
            this.tpPreflopGeneral.Name = "tpPreflopGeneral";
            this.tpPreflopGeneral.Padding = new System.Windows.Forms.Padding(3);
            this.tpPreflopGeneral.Size = new System.Drawing.Size(723, 591);
            this.tpPreflopGeneral.TabIndex = 0;
            this.tpPreflopGeneral.Text = "General";
            this.tpPreflopGeneral.UseVisualStyleBackColor = true;
            this.tpPreflopGeneral.Click += new System.EventHandler(this.tpGeneral_Click);
            // 
            // cbFoldedToPlayerPreflop
            // 
            this.cbFoldedToPlayerPreflop.AutoSize = true;
            this.cbFoldedToPlayerPreflop.Checked = true;
            this.cbFoldedToPlayerPreflop.CheckState = System.Windows.Forms.CheckState.Checked;
            this.cbFoldedToPlayerPreflop.Location = new System.Drawing.Point(442, 551);
            this.cbFoldedToPlayerPreflop.Name = "cbFoldedToPlayerPreflop";
            this.cbFoldedToPlayerPreflop.Size = new System.Drawing.Size(217, 17);
            this.cbFoldedToPlayerPreflop.TabIndex = 12;
            this.cbFoldedToPlayerPreflop.Text = "Action had to be folded to player pre flop";
            this.cbFoldedToPlayerPreflop.UseVisualStyleBackColor = true;
            // 
            // groupBox5
            // 
            this.groupBox5.Controls.Add(this.txtMaximumStack);
            this.groupBox5.Controls.Add(this.label28);
            this.groupBox5.Controls.Add(this.txtMinimumStack);
            this.groupBox5.Controls.Add(this.label27);
            this.groupBox5.Location = new System.Drawing.Point(166, 295);
            this.groupBox5.Name = "groupBox5";
            this.groupBox5.Size = new System.Drawing.Size(391, 73);
            this.groupBox5.TabIndex = 11;
            this.groupBox5.TabStop = false;
            this.groupBox5.Text = "Manual Stack Size Specification";
            // 
            // txtMaximumStack
            // 
            this.txtMaximumStack.Location = new System.Drawing.Point(304, 34);
            this.txtMaximumStack.Name = "txtMaximumStack";
            this.txtMaximumStack.Size = new System.Drawing.Size(70, 20);
            this.txtMaximumStack.TabIndex = 6;
            // 
            // label28
            // 
            this.label28.AutoSize = true;
            this.label28.Location = new System.Drawing.Point(202, 38);
            this.label28.Name = "label28";
            this.label28.Size = new System.Drawing.Size(85, 13);
            this.label28.TabIndex = 5;
            this.label28.Text = "Maximum (in BB)";
            // 
            // txtMinimumStack
            // 
            this.txtMinimumStack.Location = new System.Drawing.Point(112, 34);
            this.txtMinimumStack.Name = "txtMinimumStack";
            this.txtMinimumStack.Size = new System.Drawing.Size(70, 20);
            this.txtMinimumStack.TabIndex = 4;
            // 
            // label27
            // 
            this.label27.AutoSize = true;
            this.label27.Location = new System.Drawing.Point(10, 38);
            this.label27.Name = "label27";
            this.label27.Size = new System.Drawing.Size(82, 13);
            this.label27.TabIndex = 3;
            this.label27.Text = "Minimum (in BB)";
            // 
            // gbPotSize
            // 
            this.gbPotSize.Controls.Add(this.txtMaximumPotSize);
            this.gbPotSize.Controls.Add(this.txtMinimumPotSize);
            this.gbPotSize.Controls.Add(this.label17);
            this.gbPotSize.Controls.Add(this.label18);
            this.gbPotSize.Location = new System.Drawing.Point(467, 374);
            this.gbPotSize.Name = "gbPotSize";
            this.gbPotSize.Size = new System.Drawing.Size(213, 98);
            this.gbPotSize.TabIndex = 10;
            this.gbPotSize.TabStop = false;
            this.gbPotSize.Text = "Final Pot Size";
            // 
            // txtMaximumPotSize
            // 
            this.txtMaximumPotSize.Location = new System.Drawing.Point(124, 60);
            this.txtMaximumPotSize.Name = "txtMaximumPotSize";
            this.txtMaximumPotSize.Size = new System.Drawing.Size(70, 20);
            this.txtMaximumPotSize.TabIndex = 3;
            this.txtMaximumPotSize.TextChanged += new System.EventHandler(this.AnyCheckChanged);
            // 
            // txtMinimumPotSize
            // 
            this.txtMinimumPotSize.Location = new System.Drawing.Point(123, 27);
            this.txtMinimumPotSize.Name = "txtMinimumPotSize";
            this.txtMinimumPotSize.Size = new System.Drawing.Size(70, 20);
            this.txtMinimumPotSize.TabIndex = 2;
            this.txtMinimumPotSize.TextChanged += new System.EventHandler(this.AnyCheckChanged);
            // 
            // label17
            // 
            this.label17.AutoSize = true;
            this.label17.Location = new System.Drawing.Point(12, 64);
            this.label17.Name = "label17";
            this.label17.Size = new System.Drawing.Size(111, 13);
            this.label17.TabIndex = 1;
            this.label17.Text = "Maximum in Big Blinds";
            // 
            // label18
            // 
            this.label18.AutoSize = true;
            this.label18.Location = new System.Drawing.Point(15, 31);
            this.label18.Name = "label18";
            this.label18.Size = new System.Drawing.Size(108, 13);
            this.label18.TabIndex = 0;
            this.label18.Text = "Minimum in Big Blinds";
            // 
            // cbAIPF
            // 
            this.cbAIPF.AutoSize = true;
            this.cbAIPF.Checked = true;
            this.cbAIPF.CheckState = System.Windows.Forms.CheckState.Checked;
            this.cbAIPF.Location = new System.Drawing.Point(223, 552);
            this.cbAIPF.Name = "cbAIPF";
            this.cbAIPF.Size = new System.Drawing.Size(196, 17);
            this.cbAIPF.TabIndex = 9;
            this.cbAIPF.Text = "Player had to get all chips in pre flop";
            this.cbAIPF.UseVisualStyleBackColor = true;
            this.cbAIPF.CheckedChanged += new System.EventHandler(this.AnyCheckChanged);
            // 
            // cbMustShowdown
            // 
            this.cbMustShowdown.AutoSize = true;
            this.cbMustShowdown.Checked = true;
            this.cbMustShowdown.CheckState = System.Windows.Forms.CheckState.Checked;
            this.cbMustShowdown.Location = new System.Drawing.Point(55, 551);
            this.cbMustShowdown.Name = "cbMustShowdown";
            this.cbMustShowdown.Size = new System.Drawing.Size(145, 17);
            this.cbMustShowdown.TabIndex = 8;
            this.cbMustShowdown.Text = "Player had to show down";
            this.cbMustShowdown.UseVisualStyleBackColor = true;
            this.cbMustShowdown.CheckedChanged += new System.EventHandler(this.AnyCheckChanged);
            // 
            // gbBlinds
            // 
            this.gbBlinds.Controls.Add(this.txtMaximumBigBlind);
            this.gbBlinds.Controls.Add(this.txtMinimumBigBlind);
            this.gbBlinds.Controls.Add(this.label15);
            this.gbBlinds.Controls.Add(this.label14);
            this.gbBlinds.Location = new System.Drawing.Point(249, 374);
            this.gbBlinds.Name = "gbBlinds";
            this.gbBlinds.Size = new System.Drawing.Size(212, 98);
            this.gbBlinds.TabIndex = 6;
            this.gbBlinds.TabStop = false;
            this.gbBlinds.Text = "Blinds";
            // 
            // txtMaximumBigBlind
            // 
            this.txtMaximumBigBlind.Location = new System.Drawing.Point(130, 60);
            this.txtMaximumBigBlind.Name = "txtMaximumBigBlind";
            this.txtMaximumBigBlind.Size = new System.Drawing.Size(70, 20);
            this.txtMaximumBigBlind.TabIndex = 3;
            this.txtMaximumBigBlind.TextChanged += new System.EventHandler(this.AnyCheckChanged);
            // 
            // txtMinimumBigBlind
            // 
            this.txtMinimumBigBlind.Location = new System.Drawing.Point(131, 27);
            this.txtMinimumBigBlind.Name = "txtMinimumBigBlind";
            this.txtMinimumBigBlind.Size = new System.Drawing.Size(70, 20);
            this.txtMinimumBigBlind.TabIndex = 2;
            this.txtMinimumBigBlind.TextChanged += new System.EventHandler(this.AnyCheckChanged);
            // 
            // label15
            // 
            this.label15.AutoSize = true;
        }

        #endregion
    }
}
