/*
 * A Windows Forms window declared as a partial class: more than a thousand private fields hold its
 * controls (tab controls and pages, group boxes, panels, check boxes, radio buttons, text boxes,
 * list views, buttons, labels and picture boxes), and most control names carry a preflop, flop,
 * turn or river prefix that groups them by street. Alongside the controls the class keeps a little
 * state of its own: a change flag, several integer list positions, two Guid values, a ColorManager
 * and a frmMain reference. The only code that runs here is the constructor, which calls
 * InitializeComponent; every control field holds null until that call returns, so no control may
 * be touched before it. None of the non-control fields is assigned here, so after construction
 * each still holds its language default: false, 0, null or the default Guid.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;

using RennoRio.Business;

namespace AutoRead
{
	public partial class frmScripting : Form
	{        
        /// <summary>
        /// Starts false, the bool default, and nothing in the constructor changes it, so a freshly
        /// built form reports no change until other code sets this flag.
        /// </summary>
        private bool isChanged;
        /// <summary>
        /// Plain int with no initializer, so it starts at 0. That value is also the position of the
        /// first entry in any zero-based collection such as ListView.Items or TabControl.TabPages,
        /// so the value alone does not tell whether a choice has been made.
        /// </summary>
        private int selectedIndex;
        /// <summary>
        /// Also starts at 0 and is independent of selectedIndex; assigning one never updates the
        /// other, so any code that wants them to track each other has to write both.
        /// </summary>
        private int lastIndex;

        /// <summary>
        /// Four list positions, one without a street word and one each for flop, turn and river,
        /// all starting at 0. Their names line up with lvPreviousActions, lvFlopPreviousActions,
        /// lvTurnPreviousActions and lvRiverPreviousActions declared further down, and being
        /// separate ints they let each street keep its own position while the others stay
        /// unchanged.
        /// </summary>
        private int previousActionIndex;
        private int previousFlopActionIndex;
        private int previousTurnActionIndex;
        private int previousRiverActionIndex;

        /// <summary>
        /// Reference field that stays null after construction because the constructor does not
        /// assign it, so any member that dereferences it must run only after something has stored
        /// an instance here.
        /// </summary>
        private ColorManager manager;

        /// <summary>
        /// Guid is a value type, so this field can never be null; until assigned it holds the
        /// default Guid. Assigning it from another Guid variable copies the value, so later changes
        /// to that variable do not reach this field.
        /// </summary>
        private Guid currentID;

		/// <summary>
		/// The field has the same name as its type. C# resolves this by context: where a type is
		/// expected, frmMain means the class; where a value is expected inside this class, it means
		/// this field. The field itself stays null after construction because nothing here assigns
		/// it.
		/// </summary>
		private frmMain frmMain;

		/// <summary>
		/// A second Guid kept apart from currentID. Both are value-typed, so copying one into the
		/// other takes a snapshot; changing currentID afterwards leaves this value untouched, which
		/// is what lets the two hold different identifiers at the same time.
		/// </summary>
		private Guid holdID;

        /// <summary>
        /// An IContainer tracks the IComponent instances added to it, and disposing the container
        /// disposes each of them. The constructor shown does not create one, so this field is null
        /// unless InitializeComponent assigns it, and any disposal code must test for null first.
        /// </summary>
        private System.ComponentModel.IContainer components;
        /// <summary>
        /// ListView selection is read through SelectedItems or SelectedIndices, both empty when
        /// nothing is selected; indexing into them without checking Count throws
        /// ArgumentOutOfRangeException.
        /// </summary>
        private System.Windows.Forms.ListView lvReads;
        /// <summary>
        /// Outer tab control whose four pages are declared next. The turn page's field is named
        /// Turn, without the tp prefix the other three use, so searches for tpTurn will not find
        /// it.
        /// </summary>
        private System.Windows.Forms.TabControl tcStreets;
        private System.Windows.Forms.TabPage tpPreflop;
        private System.Windows.Forms.TabPage tpFlop;
        private System.Windows.Forms.TabPage Turn;
        private System.Windows.Forms.TabPage tpRiver;
        /// <summary>
        /// Typed text arrives as a string through the Text property; any button handler that builds
        /// something from it receives whatever the user typed, including leading or trailing
        /// spaces, unless it trims.
        /// </summary>
        private System.Windows.Forms.TextBox txtNew;
        private System.Windows.Forms.Button btnNew;
        /// <summary>
        /// Each street has its own inner tab control (tcPreflop, tcFlop, tcTurn, tcRiver) with a
        /// general page, a cards or range page and an actions page; the previous-action pages and
        /// the general and ratings pages are declared much further down, so a page's place in this
        /// field list says nothing about its place in a TabPages collection.
        /// </summary>
        private System.Windows.Forms.TabControl tcPreflop;
        private System.Windows.Forms.TabPage tpPreflopGeneral;
        private System.Windows.Forms.TabPage tpCards;
        private System.Windows.Forms.TabPage tpPreflopActions;
        private System.Windows.Forms.TabControl tcFlop;
        private System.Windows.Forms.TabPage tpFlopRange;
        private System.Windows.Forms.TabPage tpFlopActions;
        private System.Windows.Forms.TabPage tpFlopGeneral;
        private System.Windows.Forms.TabControl tcTurn;
        private System.Windows.Forms.TabPage tpTurnGeneral;
        private System.Windows.Forms.TabPage tpTurnRange;
        private System.Windows.Forms.TabPage tpTurnActions;
        private System.Windows.Forms.TabControl tcRiver;
        private System.Windows.Forms.TabPage tpRiverGeneral;
        private System.Windows.Forms.TabPage tpRiverRange;
        private System.Windows.Forms.TabPage tpRiverActions;
        /// <summary>
        /// These size options are check boxes, not radio buttons, so WinForms lets any combination
        /// be ticked at once, including none or all four; code reading them must handle every
        /// combination rather than assume exactly one.
        /// </summary>
        private System.Windows.Forms.GroupBox gbGameSize;
        private System.Windows.Forms.CheckBox cbFull;
        private System.Windows.Forms.CheckBox cbMedium;
        private System.Windows.Forms.CheckBox cbShort;
        private System.Windows.Forms.CheckBox cbHeadsUp;
        /// <summary>
        /// Position check boxes are split across the field list: the six here, and
        /// cbUnderTheGunPlusOne, cbUnderTheGunPlusTwo, cbMiddlePositionTwo and
        /// cbMiddlePositionThree at the very end. Field order has no effect on layout; where a
        /// control appears is decided by its Parent, Location and TabIndex, so all of them can sit
        /// in this group box regardless of declaration order.
        /// </summary>
        private System.Windows.Forms.GroupBox gbPosition;
        private System.Windows.Forms.CheckBox cbMiddlePosition;
        private System.Windows.Forms.CheckBox cbUnderTheGun;
        private System.Windows.Forms.CheckBox cbBigBlind;
        private System.Windows.Forms.CheckBox cbSmallBlind;
        private System.Windows.Forms.CheckBox cbCutoff;
        private System.Windows.Forms.CheckBox cbButton;
        /// <summary>
        /// The preflop action check boxes from here down to cbColdCallThreeBet each have a twin
        /// under the previous-action page whose name inserts Previous after cb, for example
        /// cbOpenLimp and cbPreviousOpenLimp. Adding an action here without adding its twin leaves
        /// the two lists out of step.
        /// </summary>
        private System.Windows.Forms.CheckBox cbPostSmallComplete;
        private System.Windows.Forms.CheckBox cbOpenLimp;
        private System.Windows.Forms.CheckBox cbLimpCall;
        private System.Windows.Forms.CheckBox cbLimpRaise;
        private System.Windows.Forms.CheckBox cbColdCallRaise;
        private System.Windows.Forms.CheckBox cbColdCallMinRaise;
        private System.Windows.Forms.CheckBox cbColdCallOverbet;
        private System.Windows.Forms.CheckBox cbColdCallColdCall;
        private System.Windows.Forms.CheckBox cbOpenMinRaise;
        private System.Windows.Forms.CheckBox cbOpenOverBet;
        private System.Windows.Forms.CheckBox cbOpenRaise;
        private System.Windows.Forms.CheckBox cbOpenRaiseCall;
        private System.Windows.Forms.CheckBox cbOpenRaiseFourBet;
        /// <summary>
        /// Action names are built from a small vocabulary of words such as Open, Limp, ColdCall,
        /// Raise, MinRaise, OverBet, Call and the bet-count words; reading them as compounds (first
        /// action, then response) helps match a box to its twin in the previous-action group.
        /// </summary>
        private System.Windows.Forms.CheckBox cbFourBet;
        private System.Windows.Forms.CheckBox cbNBet;
        private System.Windows.Forms.CheckBox cbCallNBet;
        private System.Windows.Forms.CheckBox cbThreeBetCall;
        private System.Windows.Forms.CheckBox cbThreeOverBet;
        private System.Windows.Forms.CheckBox cbThreeBet;
        private System.Windows.Forms.CheckBox cbThreeMinBet;
        private System.Windows.Forms.CheckBox cbColdCallThreeBet;
        /// <summary>
        /// Hand-grid check boxes. The part after cbh is either two identical rank characters, two
        /// different rank characters, or two different rank characters followed by s; for example
        /// cbhAK and cbhAKs are separate boxes. The fields are not declared in rank order (JJ, QQ,
        /// KK, AA, TT come first), so any code that wants them in grid order has to order them
        /// itself rather than rely on field order, which reflection does not guarantee either.
        /// </summary>
        private System.Windows.Forms.CheckBox cbhJJ;
        private System.Windows.Forms.CheckBox cbhQQ;
        private System.Windows.Forms.CheckBox cbhKK;
        private System.Windows.Forms.CheckBox cbhAA;
        private System.Windows.Forms.CheckBox cbhTT;
        private System.Windows.Forms.CheckBox cbhKQs;
        private System.Windows.Forms.CheckBox cbhAQs;
        private System.Windows.Forms.CheckBox cbhAK;
        private System.Windows.Forms.CheckBox cbhAKs;
        private System.Windows.Forms.CheckBox cbhJ9s;
        private System.Windows.Forms.CheckBox cbhT9s;
        /// <summary>
        /// Rank characters used in these names are A, K, Q, J, T and the digits 9 down to 2; with
        /// two different ranks the higher one is written first, so 54s appears as cbh54s and never
        /// as cbh45s, which keeps each hand to a single field name.
        /// </summary>
        private System.Windows.Forms.CheckBox cbh88;
        private System.Windows.Forms.CheckBox cbhKTs;
        private System.Windows.Forms.CheckBox cbhATs;
        private System.Windows.Forms.CheckBox cbhQTs;
        private System.Windows.Forms.CheckBox cbh99;
        private System.Windows.Forms.CheckBox cbhQJs;
        private System.Windows.Forms.CheckBox cbhJTs;
        private System.Windows.Forms.CheckBox cbhKJs;
        private System.Windows.Forms.CheckBox cbhAJs;
        private System.Windows.Forms.CheckBox cbh54s;
        private System.Windows.Forms.CheckBox cbhA5s;
        private System.Windows.Forms.CheckBox cbh55;
        private System.Windows.Forms.CheckBox cbhT8s;
        private System.Windows.Forms.CheckBox cbhK9s;
        private System.Windows.Forms.CheckBox cbh66;
        private System.Windows.Forms.CheckBox cbhA9s;
        private System.Windows.Forms.CheckBox cbhQ9s;
        private System.Windows.Forms.CheckBox cbh98s;
        private System.Windows.Forms.CheckBox cbh77;
        private System.Windows.Forms.CheckBox cbhA3s;
        private System.Windows.Forms.CheckBox cbhJ8s;
        private System.Windows.Forms.CheckBox cbhA4s;
        private System.Windows.Forms.CheckBox cbhAQ;
        private System.Windows.Forms.CheckBox cbh22;
        private System.Windows.Forms.CheckBox cbh33;
        private System.Windows.Forms.CheckBox cbh65s;
        private System.Windows.Forms.CheckBox cbh87s;
        private System.Windows.Forms.CheckBox cbhA8s;
        private System.Windows.Forms.CheckBox cbh44;
        private System.Windows.Forms.CheckBox cbh75s;
        private System.Windows.Forms.CheckBox cbhA6s;
        private System.Windows.Forms.CheckBox cbhK8s;
        private System.Windows.Forms.CheckBox cbh86s;
        private System.Windows.Forms.CheckBox cbhQ8s;
        private System.Windows.Forms.CheckBox cbhKQ;
        private System.Windows.Forms.CheckBox cbhA2s;
        private System.Windows.Forms.CheckBox cbhA7s;
        private System.Windows.Forms.CheckBox cbh97s;
        private System.Windows.Forms.CheckBox cbh76s;
        private System.Windows.Forms.CheckBox cbhJT;
        private System.Windows.Forms.CheckBox cbh96s;
        private System.Windows.Forms.CheckBox cbhQJ;
        private System.Windows.Forms.CheckBox cbh43s;
        private System.Windows.Forms.CheckBox cbhKJ;
        private System.Windows.Forms.CheckBox cbhK7s;
        private System.Windows.Forms.CheckBox cbhAJ;
        private System.Windows.Forms.CheckBox cbh64s;
        private System.Windows.Forms.CheckBox cbh53s;
        private System.Windows.Forms.CheckBox cbhT7s;
        private System.Windows.Forms.CheckBox cbhK3s;
        private System.Windows.Forms.CheckBox cbhK4s;
        private System.Windows.Forms.CheckBox cbhAT;
        private System.Windows.Forms.CheckBox cbhKT;
        private System.Windows.Forms.CheckBox cbhQ7s;
        private System.Windows.Forms.CheckBox cbhQT;
        private System.Windows.Forms.CheckBox cbh85s;
        private System.Windows.Forms.CheckBox cbhK5s;
        private System.Windows.Forms.CheckBox cbhK6s;
        private System.Windows.Forms.CheckBox cbhJ7s;
        private System.Windows.Forms.CheckBox cbhJ3s;
        private System.Windows.Forms.CheckBox cbhT5s;
        private System.Windows.Forms.CheckBox cbh84s;
        private System.Windows.Forms.CheckBox cbhJ4s;
        /// <summary>
        /// The names without the s suffix continue below this point and run in an order unrelated
        /// to the suited ones; checking that a given hand exists means searching for both its plain
        /// and suffixed name.
        /// </summary>
        private System.Windows.Forms.CheckBox cbhT9;
        private System.Windows.Forms.CheckBox cbh32s;
        private System.Windows.Forms.CheckBox cbhQ2s;
        private System.Windows.Forms.CheckBox cbhJ5s;
        private System.Windows.Forms.CheckBox cbhJ6s;
        private System.Windows.Forms.CheckBox cbh95s;
        private System.Windows.Forms.CheckBox cbhQ3s;
        private System.Windows.Forms.CheckBox cbh42s;
        private System.Windows.Forms.CheckBox cbhQ4s;
        private System.Windows.Forms.CheckBox cbhQ5s;
        private System.Windows.Forms.CheckBox cbh63s;
        private System.Windows.Forms.CheckBox cbh52s;
        private System.Windows.Forms.CheckBox cbhQ6s;
        private System.Windows.Forms.CheckBox cbhT6s;
        private System.Windows.Forms.CheckBox cbh74s;
        private System.Windows.Forms.CheckBox cbhK2s;
        private System.Windows.Forms.CheckBox cbh92s;
        private System.Windows.Forms.CheckBox cbh93s;
        private System.Windows.Forms.CheckBox cbh94s;
        private System.Windows.Forms.CheckBox cbh62s;
        private System.Windows.Forms.CheckBox cbhT2s;
        private System.Windows.Forms.CheckBox cbhJ9;
        private System.Windows.Forms.CheckBox cbhT3s;
        private System.Windows.Forms.CheckBox cbhJ2s;
        private System.Windows.Forms.CheckBox cbh73s;
        private System.Windows.Forms.CheckBox cbhT4s;
        private System.Windows.Forms.CheckBox cbh87;
        private System.Windows.Forms.CheckBox cbh54;
        private System.Windows.Forms.CheckBox cbh72s;
        private System.Windows.Forms.CheckBox cbhK9;
        private System.Windows.Forms.CheckBox cbhT8;
        private System.Windows.Forms.CheckBox cbh98;
        private System.Windows.Forms.CheckBox cbh82s;
        private System.Windows.Forms.CheckBox cbhA9;
        private System.Windows.Forms.CheckBox cbhQ9;
        private System.Windows.Forms.CheckBox cbh83s;
        private System.Windows.Forms.CheckBox cbhA2;
        private System.Windows.Forms.CheckBox cbhA7;
        private System.Windows.Forms.CheckBox cbhA3;
        private System.Windows.Forms.CheckBox cbh97;
        private System.Windows.Forms.CheckBox cbhJ8;
        private System.Windows.Forms.CheckBox cbhA4;
        private System.Windows.Forms.CheckBox cbh76;
        private System.Windows.Forms.CheckBox cbh65;
        private System.Windows.Forms.CheckBox cbhA5;
        private System.Windows.Forms.CheckBox cbhA8;
        private System.Windows.Forms.CheckBox cbh43;
        private System.Windows.Forms.CheckBox cbhK7;
        private System.Windows.Forms.CheckBox cbh64;
        private System.Windows.Forms.CheckBox cbhT7;
        private System.Windows.Forms.CheckBox cbhK8;
        private System.Windows.Forms.CheckBox cbh75;
        private System.Windows.Forms.CheckBox cbh53;
        private System.Windows.Forms.CheckBox cbhQ8;
        private System.Windows.Forms.CheckBox cbhA6;
        private System.Windows.Forms.CheckBox cbh86;
        private System.Windows.Forms.CheckBox cbhJ6;
        private System.Windows.Forms.CheckBox cbhQ3;
        private System.Windows.Forms.CheckBox cbh95;
        private System.Windows.Forms.CheckBox cbhQ4;
        private System.Windows.Forms.CheckBox cbh63;
        private System.Windows.Forms.CheckBox cbhQ5;
        private System.Windows.Forms.CheckBox cbh42;
        private System.Windows.Forms.CheckBox cbhK2;
        private System.Windows.Forms.CheckBox cbhQ6;
        private System.Windows.Forms.CheckBox cbhT6;
        private System.Windows.Forms.CheckBox cbh52;
        private System.Windows.Forms.CheckBox cbh74;
        private System.Windows.Forms.CheckBox cbhK3;
        private System.Windows.Forms.CheckBox cbhK4;
        private System.Windows.Forms.CheckBox cbhQ7;
        private System.Windows.Forms.CheckBox cbh85;
        private System.Windows.Forms.CheckBox cbhK5;
        private System.Windows.Forms.CheckBox cbhJ7;
        private System.Windows.Forms.CheckBox cbhK6;
        private System.Windows.Forms.CheckBox cbh96;
        private System.Windows.Forms.CheckBox cbh73;
        private System.Windows.Forms.CheckBox cbhT4;
        private System.Windows.Forms.CheckBox cbhJ2;
        private System.Windows.Forms.CheckBox cbhJ3;
        private System.Windows.Forms.CheckBox cbh84;
        private System.Windows.Forms.CheckBox cbhJ4;
        private System.Windows.Forms.CheckBox cbhT5;
        private System.Windows.Forms.CheckBox cbhQ2;
        private System.Windows.Forms.CheckBox cbh32;
        private System.Windows.Forms.CheckBox cbhJ5;
        private System.Windows.Forms.CheckBox cbh72;
        private System.Windows.Forms.CheckBox cbh82;
        private System.Windows.Forms.CheckBox cbh83;
        private System.Windows.Forms.CheckBox cbh92;
        private System.Windows.Forms.CheckBox cbh62;
        private System.Windows.Forms.CheckBox cbh93;
        private System.Windows.Forms.CheckBox cbh94;
        private System.Windows.Forms.CheckBox cbhT2;
        private System.Windows.Forms.CheckBox cbhT3;
        /// <summary>
        /// Flop general options start here. Multiway, heads-up, in-position and out-of-position are
        /// independent check boxes, so a user can tick both members of what reads as an opposite
        /// pair, or neither.
        /// </summary>
        private System.Windows.Forms.CheckBox cbFlopMultiway;
        private System.Windows.Forms.CheckBox cbFlopIsInPosition;
        private System.Windows.Forms.CheckBox cbFlopHeadsUp;
        private System.Windows.Forms.GroupBox gbFlopPosition;
        private System.Windows.Forms.CheckBox cbFlopOutOfPosition;
        private System.Windows.Forms.GroupBox gbFlopSize;
        /// <summary>
        /// Board-texture groups for the flop: high card, pairing, flush and straight. Each group is
        /// a GroupBox of check boxes, so again several values in one group may be ticked together;
        /// a GroupBox only draws a frame and caption and does not enforce single choice.
        /// </summary>
        private System.Windows.Forms.GroupBox gbFlopHighCard;
        private System.Windows.Forms.CheckBox cbFlopAceHigh;
        private System.Windows.Forms.CheckBox cbFlopKingHigh;
        private System.Windows.Forms.CheckBox cbFlopQueenOrJackHigh;
        private System.Windows.Forms.GroupBox gbFlopBoardPairing;
        private System.Windows.Forms.CheckBox cbFlopNoPair;
        private System.Windows.Forms.CheckBox cbFlopOnePair;
        private System.Windows.Forms.CheckBox cbFlopTrips;
        private System.Windows.Forms.CheckBox cbFlopNoFace;
        private System.Windows.Forms.GroupBox gbFlopFlush;
        private System.Windows.Forms.CheckBox cbFlopNoFlush;
        private System.Windows.Forms.CheckBox cbFlopTwoFlush;
        private System.Windows.Forms.CheckBox cbFlopThreeFlush;
        private System.Windows.Forms.GroupBox gbFlopStraights;
        private System.Windows.Forms.CheckBox cbFlopNoStraight;
        private System.Windows.Forms.CheckBox cbFlopTwoStraight;
        private System.Windows.Forms.CheckBox cbFlopThreeStraight;
        /// <summary>
        /// Made-hand options. Besides the general cbFlopOverpair there are separate boxes for
        /// overpairs of TT, JJ, QQ, KK and AA, and separate underpair boxes for TT to KK declared
        /// near the end of the field list, so the specific and general boxes can be ticked
        /// independently of each other.
        /// </summary>
        private System.Windows.Forms.GroupBox gbFlopMadeHands;
        private System.Windows.Forms.CheckBox cbFlopNothing;
        private System.Windows.Forms.CheckBox cbFlopMiddlePair;
        private System.Windows.Forms.CheckBox cbFlopBottomPair;
        private System.Windows.Forms.CheckBox cbFlopTT_Overpair;
        private System.Windows.Forms.CheckBox cbFlopJJ_Overpair;
        private System.Windows.Forms.CheckBox cbFlopQQ_Overpair;
        private System.Windows.Forms.CheckBox cbFlopKK_Overpair;
        private System.Windows.Forms.CheckBox cbFlopAA_Overpair;
        private System.Windows.Forms.CheckBox cbFlopUnderpair;
        private System.Windows.Forms.CheckBox cbFlopTopPairHighKicker;
        private System.Windows.Forms.CheckBox cbFlopTopPairTopKicker;
        private System.Windows.Forms.CheckBox cbFlopOverpair;
        private System.Windows.Forms.CheckBox cbFlopTopPairLowKicker;
        private System.Windows.Forms.CheckBox cbFlopTopPairMidKicker;
        private System.Windows.Forms.CheckBox cbFlopTopTwoPair;
        private System.Windows.Forms.CheckBox cbFlopTwoPair;
        private System.Windows.Forms.CheckBox cbFlopGoodTwoPair;
        /// <summary>
        /// Trips boxes split by kicker word (Face, Top, Mid, Low), straights by Nut, Mid, Low, and
        /// flushes by Nut, High, Mid, Low; each word is its own field, so covering a whole category
        /// means ticking every member of it.
        /// </summary>
        private System.Windows.Forms.CheckBox cbFlopTripsFaceKicker;
        private System.Windows.Forms.CheckBox cbFlopTripsTopKicker;
        private System.Windows.Forms.CheckBox cbFlopTripsMidKicker;
        private System.Windows.Forms.CheckBox cbFlopTripsLowKicker;
        private System.Windows.Forms.CheckBox cbFlopMidFlush;
        private System.Windows.Forms.CheckBox cbFlopLowFlush;
        private System.Windows.Forms.CheckBox cbFlopNutStraight;
        private System.Windows.Forms.CheckBox cbFlopMidStraight;
        private System.Windows.Forms.CheckBox cbFlopLowStraight;
        private System.Windows.Forms.CheckBox cbFlopTopSet;
        private System.Windows.Forms.CheckBox cbFlopMidSet;
        private System.Windows.Forms.CheckBox cbFlopBottomSet;
        private System.Windows.Forms.CheckBox cbFlopNutFlush;
        private System.Windows.Forms.CheckBox cbFlopHighFlush;
        private System.Windows.Forms.CheckBox cbFlopStraightFlush;
        private System.Windows.Forms.CheckBox cbFlopQuads;
        private System.Windows.Forms.CheckBox cbFlopNutFullHouse;
        private System.Windows.Forms.CheckBox cbFlopFullHouse;
        /// <summary>
        /// Drawing-hand options. Names combine a made part and a draw part joined by And, such as
        /// TopPairAndOESD or TripsAndFlushDraw; the same pattern repeats under the Turn prefix,
        /// which makes it easy to locate the turn twin of any flop box by swapping the prefix.
        /// </summary>
        private System.Windows.Forms.GroupBox gbFlopDrawingHands;
        private System.Windows.Forms.CheckBox cbFlopKHighTwoOvers;
        private System.Windows.Forms.CheckBox cbFlopKHighOneOver;
        private System.Windows.Forms.CheckBox cbFlopAHighTwoOvers;
        private System.Windows.Forms.CheckBox cbFlopAHighOneOver;
        private System.Windows.Forms.CheckBox cbFlopMidFlushDraw;
        private System.Windows.Forms.CheckBox cbFlopLowFlushDraw;
        private System.Windows.Forms.CheckBox cbFlopComboDraw;
        private System.Windows.Forms.CheckBox cbFlopOpenEndedStraightDraw;
        private System.Windows.Forms.CheckBox cbFlopInsideStraightDraw;
        private System.Windows.Forms.CheckBox cbFlopNutFlushDraw;
        private System.Windows.Forms.CheckBox cbFlopHighFlushDraw;
        private System.Windows.Forms.CheckBox cbFlopTwoOversAndFlushDraw;
        private System.Windows.Forms.CheckBox cbFlopTwoOversAndComboDraw;
        private System.Windows.Forms.CheckBox cbFlopTwoOversAndStraightDraw;
        private System.Windows.Forms.CheckBox cbFlopTopPairAndFlushDraw;
        private System.Windows.Forms.CheckBox cbFlopTopPairAndInsideStraightDraw;
        private System.Windows.Forms.CheckBox cbFlopTopPairAndOESD;
        private System.Windows.Forms.CheckBox cbFlopTopPairAndComboDraw;
        private System.Windows.Forms.CheckBox cbFlopPairAndOESD;
        private System.Windows.Forms.CheckBox cbFlopPairAndInsideStraightDraw;
        private System.Windows.Forms.CheckBox cbFlopPairAndFlushDraw;
        private System.Windows.Forms.CheckBox cbFlopPairAndComboDraw;
        private System.Windows.Forms.CheckBox cbFlopTwoPairAndInsideStraightDraw;
        private System.Windows.Forms.CheckBox cbFlopTwoPairAndFlushDraw;
        private System.Windows.Forms.CheckBox cbFlopTwoPairAndComboDraw;
        private System.Windows.Forms.CheckBox cbFlopTwoPairAndOESD;
        private System.Windows.Forms.CheckBox cbFlopStraightAndFlushDraw;
        private System.Windows.Forms.CheckBox cbFlopTripsAndComboDraw;
        private System.Windows.Forms.CheckBox cbFlopTripsAndOESD;
        private System.Windows.Forms.CheckBox cbFlopTripsAndInsideStraightDraw;
        private System.Windows.Forms.CheckBox cbFlopTripsAndFlushDraw;
        /// <summary>
        /// Strength bounds live in text boxes: txtFlopStrengthMaximum here and
        /// txtFlopStrengthMinimum far below. Text is a string, so reading either as a number
        /// requires parsing; int.Parse or double.Parse throws FormatException on text that is not a
        /// number, while TryParse returns false instead.
        /// </summary>
        private System.Windows.Forms.GroupBox gbFlopGeneralStrength;
        private System.Windows.Forms.CheckBox cbFlopUseGeneralStrength;
        private System.Windows.Forms.TextBox txtFlopStrengthMaximum;
        /// <summary>
        /// A test area with separate text boxes for board cards and hole cards and a button; both
        /// inputs are plain strings, so any card format they expect is enforced by whatever reads
        /// them, not by the TextBox.
        /// </summary>
        private System.Windows.Forms.GroupBox gbFlopTestStrength;
        private System.Windows.Forms.Button btnFlopTestStrength;
        private System.Windows.Forms.TextBox txtFlopTestBoardCards;
        private System.Windows.Forms.TextBox txtFlopTestHoleCards;
        private System.Windows.Forms.Label lblFlopTestBoardCards;
        private System.Windows.Forms.Label lblFlopTestHoleCards;
        /// <summary>
        /// Flop actions. Bet sizes use five words (Min, Small, Medium, Pot, Over), and the
        /// raise-versus-bet boxes combine five raise words with the same five bet words, giving 5 x
        /// 5 = 25 boxes from cbFlopMinRaisePotBet down to cbFlopOverRaiseMinBet, plus five CallN
        /// and five RaiseN boxes, one per bet size.
        /// </summary>
        private System.Windows.Forms.CheckBox cbFlopCheck;
        private System.Windows.Forms.CheckBox cbFlopOverBet;
        private System.Windows.Forms.CheckBox cbFlopPotBet;
        private System.Windows.Forms.CheckBox cbFlopMediumBet;
        private System.Windows.Forms.CheckBox cbFlopSmallBet;
        private System.Windows.Forms.CheckBox cbFlopMinBet;
        private System.Windows.Forms.CheckBox cbFlopCheckCallMediumBet;
        private System.Windows.Forms.CheckBox cbFlopCheckCallSmallBet;
        private System.Windows.Forms.CheckBox cbFlopCheckCallMinBet;
        private System.Windows.Forms.CheckBox cbFlopCheckCallNBet;
        private System.Windows.Forms.CheckBox cbFlopCheckCallOverBet;
        private System.Windows.Forms.CheckBox cbFlopCheckCallPotBet;
        private System.Windows.Forms.CheckBox cbFlopCheckPotRaise;
        private System.Windows.Forms.CheckBox cbFlopCheckMinRaise;
        private System.Windows.Forms.CheckBox cbFlopCheckOverRaise;
        private System.Windows.Forms.CheckBox cbFlopCheckNRaise;
        private System.Windows.Forms.CheckBox cbFlopCallSmallBet;
        private System.Windows.Forms.CheckBox cbFlopCallMinBet;
        private System.Windows.Forms.CheckBox cbFlopCallOverBet;
        private System.Windows.Forms.CheckBox cbFlopCallPotBet;
        private System.Windows.Forms.CheckBox cbFlopCallMediumBet;
        /// <summary>
        /// Inside each raise word the bet words appear in a different order (Pot, Medium, Small,
        /// Min, Over for MinRaise; Over, Pot, Medium, Small, Min for the others), so code that
        /// pairs boxes by position rather than by name would mismatch them.
        /// </summary>
        private System.Windows.Forms.CheckBox cbFlopMinRaisePotBet;
        private System.Windows.Forms.CheckBox cbFlopMinRaiseMediumBet;
        private System.Windows.Forms.CheckBox cbFlopMinRaiseSmallBet;
        private System.Windows.Forms.CheckBox cbFlopMinRaiseMinBet;
        private System.Windows.Forms.CheckBox cbFlopMinRaiseOverBet;
        private System.Windows.Forms.CheckBox cbFlopSmallRaiseOverBet;
        private System.Windows.Forms.CheckBox cbFlopSmallRaisePotBet;
        private System.Windows.Forms.CheckBox cbFlopSmallRaiseMediumBet;
        private System.Windows.Forms.CheckBox cbFlopSmallRaiseSmallBet;
        private System.Windows.Forms.CheckBox cbFlopSmallRaiseMinBet;
        private System.Windows.Forms.CheckBox cbFlopMediumRaiseOverBet;
        private System.Windows.Forms.CheckBox cbFlopMediumRaisePotBet;
        private System.Windows.Forms.CheckBox cbFlopMediumRaiseMediumBet;
        private System.Windows.Forms.CheckBox cbFlopMediumRaiseSmallBet;
        private System.Windows.Forms.CheckBox cbFlopMediumRaiseMinBet;
        private System.Windows.Forms.CheckBox cbFlopPotRaiseOverBet;
        private System.Windows.Forms.CheckBox cbFlopPotRaisePotBet;
        private System.Windows.Forms.CheckBox cbFlopPotRaiseMediumBet;
        private System.Windows.Forms.CheckBox cbFlopPotRaiseSmallBet;
        private System.Windows.Forms.CheckBox cbFlopPotRaiseMinBet;
        private System.Windows.Forms.CheckBox cbFlopOverRaiseOverBet;
        private System.Windows.Forms.CheckBox cbFlopOverRaisePotBet;
        private System.Windows.Forms.CheckBox cbFlopOverRaiseMediumBet;
        private System.Windows.Forms.CheckBox cbFlopOverRaiseSmallBet;
        private System.Windows.Forms.CheckBox cbFlopOverRaiseMinBet;
        private System.Windows.Forms.CheckBox cbFlopCallNOverBet;
        private System.Windows.Forms.CheckBox cbFlopCallNPotBet;
        private System.Windows.Forms.CheckBox cbFlopCallNMediumBet;
        private System.Windows.Forms.CheckBox cbFlopCallNSmallBet;
        private System.Windows.Forms.CheckBox cbFlopCallNMinBet;
        private System.Windows.Forms.CheckBox cbFlopRaiseNOverBet;
        private System.Windows.Forms.CheckBox cbFlopRaiseNPotBet;
        private System.Windows.Forms.CheckBox cbFlopRaiseNMediumBet;
        private System.Windows.Forms.CheckBox cbFlopRaiseNSmallBet;
        private System.Windows.Forms.CheckBox cbFlopRaiseNMinBet;
        /// <summary>
        /// Bet-then-respond boxes exist only for Pot, Min and Medium sizes, each with a Raise and a
        /// Call variant, so this set has six members rather than the ten the five-size vocabulary
        /// would allow.
        /// </summary>
        private System.Windows.Forms.CheckBox cbFlopPotBetRaise;
        private System.Windows.Forms.CheckBox cbFlopPotBetCall;
        private System.Windows.Forms.CheckBox cbFlopMinBetRaise;
        private System.Windows.Forms.CheckBox cbFlopMinBetCall;
        private System.Windows.Forms.CheckBox cbFlopMediumBetRaise;
        private System.Windows.Forms.CheckBox cbFlopMediumBetCall;
        /// <summary>
        /// Turn block; from here it mirrors the flop block name for name with Flop replaced by
        /// Turn, including the 25 raise-versus-bet combinations and the drawing-hand set, so a
        /// change to one street's options usually needs the same change in the other.
        /// </summary>
        private System.Windows.Forms.CheckBox cbTurnMultiway;
        private System.Windows.Forms.CheckBox cbTurnIsInPosition;
        private System.Windows.Forms.CheckBox cbTurnHeadsUp;
        private System.Windows.Forms.GroupBox gbTurnPosition;
        private System.Windows.Forms.CheckBox cbTurnOutOfPosition;
        private System.Windows.Forms.GroupBox gbTurnSize;
        private System.Windows.Forms.GroupBox gbTurnHighCard;
        private System.Windows.Forms.CheckBox cbTurnAceHigh;
        private System.Windows.Forms.CheckBox cbTurnKingHigh;
        private System.Windows.Forms.CheckBox cbTurnQueenOrJackHigh;
        private System.Windows.Forms.GroupBox gbTurnBoardPairing;
        private System.Windows.Forms.CheckBox cbTurnNoPair;
        private System.Windows.Forms.CheckBox cbTurnOnePair;
        private System.Windows.Forms.CheckBox cbTurnTrips;
        private System.Windows.Forms.CheckBox cbTurnNoFace;
        private System.Windows.Forms.GroupBox gbTurnFlush;
        private System.Windows.Forms.CheckBox cbTurnNoFlush;
        private System.Windows.Forms.CheckBox cbTurnTwoFlush;
        private System.Windows.Forms.CheckBox cbTurnThreeFlush;
        private System.Windows.Forms.GroupBox gbTurnStraights;
        private System.Windows.Forms.CheckBox cbTurnNoStraight;
        private System.Windows.Forms.CheckBox cbTurnTwoStraight;
        private System.Windows.Forms.CheckBox cbTurnThreeStraight;
        private System.Windows.Forms.GroupBox gbTurnMadeHands;
        private System.Windows.Forms.CheckBox cbTurnNothing;
        private System.Windows.Forms.CheckBox cbTurnMiddlePair;
        private System.Windows.Forms.CheckBox cbTurnBottomPair;
        private System.Windows.Forms.CheckBox cbTurnTT_Overpair;
        private System.Windows.Forms.CheckBox cbTurnJJ_Overpair;
        private System.Windows.Forms.CheckBox cbTurnQQ_Overpair;
        private System.Windows.Forms.CheckBox cbTurnKK_Overpair;
        private System.Windows.Forms.CheckBox cbTurnAA_Overpair;
        private System.Windows.Forms.CheckBox cbTurnUnderpair;
        private System.Windows.Forms.CheckBox cbTurnTopPairHighKicker;
        private System.Windows.Forms.CheckBox cbTurnTopPairTopKicker;
        private System.Windows.Forms.CheckBox cbTurnOverpair;
        private System.Windows.Forms.CheckBox cbTurnTopPairLowKicker;
        private System.Windows.Forms.CheckBox cbTurnTopPairMidKicker;
        private System.Windows.Forms.CheckBox cbTurnTopTwoPair;
        private System.Windows.Forms.CheckBox cbTurnTwoPair;
        private System.Windows.Forms.CheckBox cbTurnGoodTwoPair;
        private System.Windows.Forms.CheckBox cbTurnTripsFaceKicker;
        private System.Windows.Forms.CheckBox cbTurnTripsTopKicker;
        private System.Windows.Forms.CheckBox cbTurnTripsMidKicker;
        private System.Windows.Forms.CheckBox cbTurnTripsLowKicker;
        private System.Windows.Forms.CheckBox cbTurnMidFlush;
        private System.Windows.Forms.CheckBox cbTurnLowFlush;
        private System.Windows.Forms.CheckBox cbTurnNutStraight;
        private System.Windows.Forms.CheckBox cbTurnMidStraight;
        private System.Windows.Forms.CheckBox cbTurnLowStraight;
        private System.Windows.Forms.CheckBox cbTurnTopSet;
        private System.Windows.Forms.CheckBox cbTurnMidSet;
        private System.Windows.Forms.CheckBox cbTurnBottomSet;
        private System.Windows.Forms.CheckBox cbTurnNutFlush;
        private System.Windows.Forms.CheckBox cbTurnHighFlush;
        private System.Windows.Forms.CheckBox cbTurnStraightFlush;
        private System.Windows.Forms.CheckBox cbTurnQuads;
        private System.Windows.Forms.CheckBox cbTurnNutFullHouse;
        private System.Windows.Forms.CheckBox cbTurnFullHouse;
        private System.Windows.Forms.GroupBox gbTurnDrawingHands;
        private System.Windows.Forms.CheckBox cbTurnKHighTwoOvers;
        private System.Windows.Forms.CheckBox cbTurnKHighOneOver;
        private System.Windows.Forms.CheckBox cbTurnAHighTwoOvers;
        private System.Windows.Forms.CheckBox cbTurnAHighOneOver;
        private System.Windows.Forms.CheckBox cbTurnMidFlushDraw;
        private System.Windows.Forms.CheckBox cbTurnLowFlushDraw;
        private System.Windows.Forms.CheckBox cbTurnComboDraw;
        private System.Windows.Forms.CheckBox cbTurnOpenEndedStraightDraw;
        private System.Windows.Forms.CheckBox cbTurnInsideStraightDraw;
        private System.Windows.Forms.CheckBox cbTurnNutFlushDraw;
        private System.Windows.Forms.CheckBox cbTurnHighFlushDraw;
        private System.Windows.Forms.CheckBox cbTurnTwoOversAndFlushDraw;
        private System.Windows.Forms.CheckBox cbTurnTwoOversAndComboDraw;
        private System.Windows.Forms.CheckBox cbTurnTwoOversAndStraightDraw;
        private System.Windows.Forms.CheckBox cbTurnTopPairAndFlushDraw;
        private System.Windows.Forms.CheckBox cbTurnTopPairAndInsideStraightDraw;
        private System.Windows.Forms.CheckBox cbTurnTopPairAndOESD;
        private System.Windows.Forms.CheckBox cbTurnTopPairAndComboDraw;
        private System.Windows.Forms.CheckBox cbTurnPairAndOESD;
        private System.Windows.Forms.CheckBox cbTurnPairAndInsideStraightDraw;
        private System.Windows.Forms.CheckBox cbTurnPairAndFlushDraw;
        private System.Windows.Forms.CheckBox cbTurnPairAndComboDraw;
        private System.Windows.Forms.CheckBox cbTurnTwoPairAndInsideStraightDraw;
        private System.Windows.Forms.CheckBox cbTurnTwoPairAndFlushDraw;
        private System.Windows.Forms.CheckBox cbTurnTwoPairAndComboDraw;
        private System.Windows.Forms.CheckBox cbTurnTwoPairAndOESD;
        private System.Windows.Forms.CheckBox cbTurnStraightAndFlushDraw;
        private System.Windows.Forms.CheckBox cbTurnTripsAndComboDraw;
        private System.Windows.Forms.CheckBox cbTurnTripsAndOESD;
        private System.Windows.Forms.CheckBox cbTurnTripsAndInsideStraightDraw;
        private System.Windows.Forms.CheckBox cbTurnTripsAndFlushDraw;
        /// <summary>
        /// Unlike the flop, the turn strength group has no maximum or minimum text box declared
        /// beside it; txtTurnStrengthMinimum and txtTurnStrengthMaximum appear near the end of the
        /// field list and can be placed inside this group regardless.
        /// </summary>
        private System.Windows.Forms.GroupBox gbTurnGeneralStrength;
        private System.Windows.Forms.CheckBox cbTurnUseGeneralStrength;
        private System.Windows.Forms.GroupBox gbTurnTestStrength;
        private System.Windows.Forms.Button btnTurnTestStrength;
        private System.Windows.Forms.TextBox txtTurnTestBoardCards;
        private System.Windows.Forms.TextBox txtTurnTestHoleCards;
        private System.Windows.Forms.Label lblTurnTestBoardCards;
        private System.Windows.Forms.Label lblTurnTestHoleCards;
        private System.Windows.Forms.CheckBox cbTurnCheck;
        private System.Windows.Forms.CheckBox cbTurnOverBet;
        private System.Windows.Forms.CheckBox cbTurnPotBet;
        private System.Windows.Forms.CheckBox cbTurnMediumBet;
        private System.Windows.Forms.CheckBox cbTurnSmallBet;
        private System.Windows.Forms.CheckBox cbTurnMinBet;
        private System.Windows.Forms.CheckBox cbTurnCheckCallMediumBet;
        private System.Windows.Forms.CheckBox cbTurnCheckCallSmallBet;
        private System.Windows.Forms.CheckBox cbTurnCheckCallMinBet;
        private System.Windows.Forms.CheckBox cbTurnCheckCallNBet;
        private System.Windows.Forms.CheckBox cbTurnCheckCallOverBet;
        private System.Windows.Forms.CheckBox cbTurnCheckCallPotBet;
        private System.Windows.Forms.CheckBox cbTurnCheckPotRaise;
        private System.Windows.Forms.CheckBox cbTurnCheckMinRaise;
        private System.Windows.Forms.CheckBox cbTurnCheckOverRaise;
        private System.Windows.Forms.CheckBox cbTurnCheckNRaise;
        private System.Windows.Forms.CheckBox cbTurnCallSmallBet;
        private System.Windows.Forms.CheckBox cbTurnCallMinBet;
        private System.Windows.Forms.CheckBox cbTurnCallOverBet;
        private System.Windows.Forms.CheckBox cbTurnCallPotBet;
        private System.Windows.Forms.CheckBox cbTurnCallMediumBet;
        private System.Windows.Forms.CheckBox cbTurnMinRaisePotBet;
        private System.Windows.Forms.CheckBox cbTurnMinRaiseMediumBet;
        private System.Windows.Forms.CheckBox cbTurnMinRaiseSmallBet;
        private System.Windows.Forms.CheckBox cbTurnMinRaiseMinBet;
        private System.Windows.Forms.CheckBox cbTurnMinRaiseOverBet;
        private System.Windows.Forms.CheckBox cbTurnSmallRaiseOverBet;
        private System.Windows.Forms.CheckBox cbTurnSmallRaisePotBet;
        private System.Windows.Forms.CheckBox cbTurnSmallRaiseMediumBet;
        private System.Windows.Forms.CheckBox cbTurnSmallRaiseSmallBet;
        private System.Windows.Forms.CheckBox cbTurnSmallRaiseMinBet;
        private System.Windows.Forms.CheckBox cbTurnMediumRaiseOverBet;
        private System.Windows.Forms.CheckBox cbTurnMediumRaisePotBet;
        private System.Windows.Forms.CheckBox cbTurnMediumRaiseMediumBet;
        private System.Windows.Forms.CheckBox cbTurnMediumRaiseSmallBet;
        private System.Windows.Forms.CheckBox cbTurnMediumRaiseMinBet;
        private System.Windows.Forms.CheckBox cbTurnPotRaiseOverBet;
        private System.Windows.Forms.CheckBox cbTurnPotRaisePotBet;
        private System.Windows.Forms.CheckBox cbTurnPotRaiseMediumBet;
        private System.Windows.Forms.CheckBox cbTurnPotRaiseSmallBet;
        private System.Windows.Forms.CheckBox cbTurnPotRaiseMinBet;
        private System.Windows.Forms.CheckBox cbTurnOverRaiseOverBet;
        private System.Windows.Forms.CheckBox cbTurnOverRaisePotBet;
        private System.Windows.Forms.CheckBox cbTurnOverRaiseMediumBet;
        private System.Windows.Forms.CheckBox cbTurnOverRaiseSmallBet;
        private System.Windows.Forms.CheckBox cbTurnOverRaiseMinBet;
        private System.Windows.Forms.CheckBox cbTurnCallNOverBet;
        private System.Windows.Forms.CheckBox cbTurnCallNPotBet;
        private System.Windows.Forms.CheckBox cbTurnCallNMediumBet;
        private System.Windows.Forms.CheckBox cbTurnCallNSmallBet;
        private System.Windows.Forms.CheckBox cbTurnCallNMinBet;
        private System.Windows.Forms.CheckBox cbTurnRaiseNOverBet;
        private System.Windows.Forms.CheckBox cbTurnRaiseNPotBet;
        private System.Windows.Forms.CheckBox cbTurnRaiseNMediumBet;
        private System.Windows.Forms.CheckBox cbTurnRaiseNSmallBet;
        private System.Windows.Forms.CheckBox cbTurnRaiseNMinBet;
        private System.Windows.Forms.CheckBox cbTurnPotBetRaise;
        private System.Windows.Forms.CheckBox cbTurnPotBetCall;
        private System.Windows.Forms.CheckBox cbTurnMinBetRaise;
        private System.Windows.Forms.CheckBox cbTurnMinBetCall;
        private System.Windows.Forms.CheckBox cbTurnMediumBetRaise;
        private System.Windows.Forms.CheckBox cbTurnMediumBetCall;
        /// <summary>
        /// River block, following the same name pattern with River as prefix. Its drawing-hand
        /// options stop at the four overcard boxes (KHighTwoOvers, KHighOneOver, AHighTwoOvers,
        /// AHighOneOver) and no river drawing-hands group box is declared.
        /// </summary>
        private System.Windows.Forms.CheckBox cbRiverMultiway;
        private System.Windows.Forms.CheckBox cbRiverIsInPosition;
        private System.Windows.Forms.CheckBox cbRiverHeadsUp;
        private System.Windows.Forms.GroupBox gbRiverPosition;
        private System.Windows.Forms.CheckBox cbRiverOutOfPosition;
        private System.Windows.Forms.GroupBox gbRiverSize;
        private System.Windows.Forms.GroupBox gbRiverHighCard;
        private System.Windows.Forms.CheckBox cbRiverAceHigh;
        private System.Windows.Forms.CheckBox cbRiverKingHigh;
        private System.Windows.Forms.CheckBox cbRiverQueenOrJackHigh;
        private System.Windows.Forms.GroupBox gbRiverBoardPairing;
        private System.Windows.Forms.CheckBox cbRiverNoPair;
        private System.Windows.Forms.CheckBox cbRiverOnePair;
        private System.Windows.Forms.CheckBox cbRiverTrips;
        private System.Windows.Forms.CheckBox cbRiverNoFace;
        private System.Windows.Forms.GroupBox gbRiverFlush;
        private System.Windows.Forms.CheckBox cbRiverNoFlush;
        private System.Windows.Forms.CheckBox cbRiverTwoFlush;
        private System.Windows.Forms.CheckBox cbRiverThreeFlush;
        private System.Windows.Forms.GroupBox gbRiverStraights;
        private System.Windows.Forms.CheckBox cbRiverNoStraight;
        private System.Windows.Forms.CheckBox cbRiverTwoStraight;
        private System.Windows.Forms.CheckBox cbRiverThreeStraight;
        private System.Windows.Forms.GroupBox gbRiverMadeHands;
        private System.Windows.Forms.CheckBox cbRiverNothing;
        private System.Windows.Forms.CheckBox cbRiverMiddlePair;
        private System.Windows.Forms.CheckBox cbRiverBottomPair;
        private System.Windows.Forms.CheckBox cbRiverTT_Overpair;
        private System.Windows.Forms.CheckBox cbRiverJJ_Overpair;
        private System.Windows.Forms.CheckBox cbRiverQQ_Overpair;
        private System.Windows.Forms.CheckBox cbRiverKK_Overpair;
        private System.Windows.Forms.CheckBox cbRiverAA_Overpair;
        private System.Windows.Forms.CheckBox cbRiverUnderpair;
        private System.Windows.Forms.CheckBox cbRiverTopPairHighKicker;
        private System.Windows.Forms.CheckBox cbRiverTopPairTopKicker;
        private System.Windows.Forms.CheckBox cbRiverOverpair;
        private System.Windows.Forms.CheckBox cbRiverTopPairLowKicker;
        private System.Windows.Forms.CheckBox cbRiverTopPairMidKicker;
        private System.Windows.Forms.CheckBox cbRiverTopTwoPair;
        private System.Windows.Forms.CheckBox cbRiverTwoPair;
        private System.Windows.Forms.CheckBox cbRiverGoodTwoPair;
        private System.Windows.Forms.CheckBox cbRiverTripsFaceKicker;
        private System.Windows.Forms.CheckBox cbRiverTripsTopKicker;
        private System.Windows.Forms.CheckBox cbRiverTripsMidKicker;
        private System.Windows.Forms.CheckBox cbRiverTripsLowKicker;
        private System.Windows.Forms.CheckBox cbRiverMidFlush;
        private System.Windows.Forms.CheckBox cbRiverLowFlush;
        private System.Windows.Forms.CheckBox cbRiverNutStraight;
        private System.Windows.Forms.CheckBox cbRiverMidStraight;
        private System.Windows.Forms.CheckBox cbRiverLowStraight;
        private System.Windows.Forms.CheckBox cbRiverTopSet;
        private System.Windows.Forms.CheckBox cbRiverMidSet;
        private System.Windows.Forms.CheckBox cbRiverBottomSet;
        private System.Windows.Forms.CheckBox cbRiverNutFlush;
        private System.Windows.Forms.CheckBox cbRiverHighFlush;
        private System.Windows.Forms.CheckBox cbRiverStraightFlush;
        private System.Windows.Forms.CheckBox cbRiverQuads;
        private System.Windows.Forms.CheckBox cbRiverNutFullHouse;
        private System.Windows.Forms.CheckBox cbRiverFullHouse;
        private System.Windows.Forms.CheckBox cbRiverKHighTwoOvers;
        private System.Windows.Forms.CheckBox cbRiverKHighOneOver;
        private System.Windows.Forms.CheckBox cbRiverAHighTwoOvers;
        private System.Windows.Forms.CheckBox cbRiverAHighOneOver;
        private System.Windows.Forms.GroupBox gbRiverGeneralStrength;
        private System.Windows.Forms.CheckBox cbRiverUseGeneralStrength;
        private System.Windows.Forms.GroupBox gbRiverTestStrength;
        private System.Windows.Forms.Button btnRiverTestStrength;
        private System.Windows.Forms.TextBox txtRiverTestBoardCards;
        private System.Windows.Forms.TextBox txtRiverTestHoleCards;
        private System.Windows.Forms.Label lblRiverTestBoardCards;
        private System.Windows.Forms.Label lblRiverTestHoleCards;
        private System.Windows.Forms.CheckBox cbRiverCheck;
        private System.Windows.Forms.CheckBox cbRiverOverBet;
        private System.Windows.Forms.CheckBox cbRiverPotBet;
        private System.Windows.Forms.CheckBox cbRiverMediumBet;
        private System.Windows.Forms.CheckBox cbRiverSmallBet;
        private System.Windows.Forms.CheckBox cbRiverMinBet;
        private System.Windows.Forms.CheckBox cbRiverCheckCallMediumBet;
        private System.Windows.Forms.CheckBox cbRiverCheckCallSmallBet;
        private System.Windows.Forms.CheckBox cbRiverCheckCallMinBet;
        private System.Windows.Forms.CheckBox cbRiverCheckCallNBet;
        private System.Windows.Forms.CheckBox cbRiverCheckCallOverBet;
        private System.Windows.Forms.CheckBox cbRiverCheckCallPotBet;
        private System.Windows.Forms.CheckBox cbRiverCheckPotRaise;
        private System.Windows.Forms.CheckBox cbRiverCheckMinRaise;
        private System.Windows.Forms.CheckBox cbRiverCheckOverRaise;
        private System.Windows.Forms.CheckBox cbRiverCheckNRaise;
        private System.Windows.Forms.CheckBox cbRiverCallSmallBet;
        private System.Windows.Forms.CheckBox cbRiverCallMinBet;
        private System.Windows.Forms.CheckBox cbRiverCallOverBet;
        private System.Windows.Forms.CheckBox cbRiverCallPotBet;
        private System.Windows.Forms.CheckBox cbRiverCallMediumBet;
        private System.Windows.Forms.CheckBox cbRiverMinRaisePotBet;
        private System.Windows.Forms.CheckBox cbRiverMinRaiseMediumBet;
        private System.Windows.Forms.CheckBox cbRiverMinRaiseSmallBet;
        private System.Windows.Forms.CheckBox cbRiverMinRaiseMinBet;
        private System.Windows.Forms.CheckBox cbRiverMinRaiseOverBet;
        private System.Windows.Forms.CheckBox cbRiverSmallRaiseOverBet;
        private System.Windows.Forms.CheckBox cbRiverSmallRaisePotBet;
        private System.Windows.Forms.CheckBox cbRiverSmallRaiseMediumBet;
        private System.Windows.Forms.CheckBox cbRiverSmallRaiseSmallBet;
        private System.Windows.Forms.CheckBox cbRiverSmallRaiseMinBet;
        private System.Windows.Forms.CheckBox cbRiverMediumRaiseOverBet;
        private System.Windows.Forms.CheckBox cbRiverMediumRaisePotBet;
        private System.Windows.Forms.CheckBox cbRiverMediumRaiseMediumBet;
        private System.Windows.Forms.CheckBox cbRiverMediumRaiseSmallBet;
        private System.Windows.Forms.CheckBox cbRiverMediumRaiseMinBet;
        private System.Windows.Forms.CheckBox cbRiverPotRaiseOverBet;
        private System.Windows.Forms.CheckBox cbRiverPotRaisePotBet;
        private System.Windows.Forms.CheckBox cbRiverPotRaiseMediumBet;
        private System.Windows.Forms.CheckBox cbRiverPotRaiseSmallBet;
        private System.Windows.Forms.CheckBox cbRiverPotRaiseMinBet;
        private System.Windows.Forms.CheckBox cbRiverOverRaiseOverBet;
        private System.Windows.Forms.CheckBox cbRiverOverRaisePotBet;
        private System.Windows.Forms.CheckBox cbRiverOverRaiseMediumBet;
        private System.Windows.Forms.CheckBox cbRiverOverRaiseSmallBet;
        private System.Windows.Forms.CheckBox cbRiverOverRaiseMinBet;
        private System.Windows.Forms.CheckBox cbRiverCallNOverBet;
        private System.Windows.Forms.CheckBox cbRiverCallNPotBet;
        private System.Windows.Forms.CheckBox cbRiverCallNMediumBet;
        private System.Windows.Forms.CheckBox cbRiverCallNSmallBet;
        private System.Windows.Forms.CheckBox cbRiverCallNMinBet;
        private System.Windows.Forms.CheckBox cbRiverRaiseNOverBet;
        private System.Windows.Forms.CheckBox cbRiverRaiseNPotBet;
        private System.Windows.Forms.CheckBox cbRiverRaiseNMediumBet;
        private System.Windows.Forms.CheckBox cbRiverRaiseNSmallBet;
        private System.Windows.Forms.CheckBox cbRiverRaiseNMinBet;
        private System.Windows.Forms.CheckBox cbRiverPotBetRaise;
        private System.Windows.Forms.CheckBox cbRiverPotBetCall;
        private System.Windows.Forms.CheckBox cbRiverMinBetRaise;
        private System.Windows.Forms.CheckBox cbRiverMinBetCall;
        private System.Windows.Forms.CheckBox cbRiverMediumBetRaise;
        private System.Windows.Forms.CheckBox cbRiverMediumBetCall;
        /// <summary>
        /// Paired select and unselect buttons for several check-box sets. Setting CheckBox.Checked
        /// from code raises CheckedChanged for every box whose value actually changes, so a bulk
        /// toggle over many boxes fires one event per changed box, and any handler doing work per
        /// event runs that many times.
        /// </summary>
        private System.Windows.Forms.Button btnHoleCardsUnselectAll;
        private System.Windows.Forms.Button btnHoleCardsSelectAll;
        private System.Windows.Forms.Button btnTestEnvironment;
        private System.Windows.Forms.Button btnPreflopActionsUncheckAll;
        private System.Windows.Forms.Button btnPreflopActionsCheckAll;
        private System.Windows.Forms.Button btnFlopRangeUnselectAllMade;
        private System.Windows.Forms.Button btnFlopRangeSelectAllMade;
        private System.Windows.Forms.Button btnUnselectAllFlopActions;
        private System.Windows.Forms.Button btnSelectAllFlopActions;
        private System.Windows.Forms.Button btnUnselectTurnRangeMade;
        private System.Windows.Forms.Button btnSelectTurnRangeMade;
        private System.Windows.Forms.Button btnUnselectAllTurnActions;
        private System.Windows.Forms.Button btnSelectAllTurnActions;
        private System.Windows.Forms.Button btnUnselectAllRiverRange;
        private System.Windows.Forms.Button btnSelectAllRiverRange;
        private System.Windows.Forms.Button btnUnselectAllRiverActions;
        private System.Windows.Forms.Button btnSelectAllRiverActions;
        /// <summary>
        /// Extra turn board-texture boxes that have no flop twin, such as two pairs, four of a
        /// kind, a four flush and a four straight; cbIsTurnAlpha and cbIsRiverAlpha sit among them
        /// and keep their names as declared.
        /// </summary>
        private System.Windows.Forms.CheckBox cbTurnTwoPairs;
        private System.Windows.Forms.CheckBox cbTurnFourOfAKind;
        private System.Windows.Forms.CheckBox cbTurnFourFlush;
        private System.Windows.Forms.CheckBox cbTurnTwoTwoFlushes;
        private System.Windows.Forms.CheckBox cbTurnFourStraight;
        private System.Windows.Forms.CheckBox cbIsTurnAlpha;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.CheckBox cbIsRiverAlpha;
        private System.Windows.Forms.CheckBox cbRiverFourOfAKind;
        private System.Windows.Forms.CheckBox cbRiverTwoPairs;
        private System.Windows.Forms.CheckBox cbRiverTwoTwoFlushes;
        private System.Windows.Forms.CheckBox cbRiverFourFlush;
        /// <summary>
        /// River-only texture boxes (TripsAndPair, FiveFlush, FiveStraight) extend the turn set;
        /// together with the river twins of the turn extras they give the river the widest texture
        /// list of the four streets.
        /// </summary>
        private System.Windows.Forms.CheckBox cbRiverTripsAndPair;
        private System.Windows.Forms.CheckBox cbRiverFiveFlush;
        private System.Windows.Forms.CheckBox cbRiverFourStraight;
        private System.Windows.Forms.CheckBox cbRiverFiveStraight;
        /// <summary>
        /// One None box per street plus cbNone for preflop. As ordinary check boxes they can be
        /// ticked alongside the options they sit with; WinForms does not clear the others
        /// automatically.
        /// </summary>
        private System.Windows.Forms.CheckBox cbFlopNone;
        private System.Windows.Forms.CheckBox cbTurnNone;
        private System.Windows.Forms.CheckBox cbRiverNone;
        /// <summary>
        /// btnSave and, further down, btnSaveNew are separate buttons, so saving over the current
        /// entry and saving as a new entry reach different Click handlers.
        /// </summary>
        private System.Windows.Forms.Button btnSave;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.CheckBox cbNone;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.Label label13;
        /// <summary>
        /// A ContextMenuStrip appears when the user right-clicks a control whose ContextMenuStrip
        /// property points at it; its single item raises its own Click event, which is where a
        /// remove action would run.
        /// </summary>
        private System.Windows.Forms.ContextMenuStrip cmsDelete;
        private System.Windows.Forms.ToolStripMenuItem removeToolStripMenuItem;
        /// <summary>
        /// Each ListView column is a ColumnHeader; columns show only in Details view, and the first
        /// column's text comes from each item's Text while later columns come from its SubItems.
        /// </summary>
        private System.Windows.Forms.ColumnHeader columnHeader1;
        /// <summary>
        /// Stack-size check boxes: the eight here plus cbMidStack declared further down. Being
        /// check boxes, any subset can be ticked, so a reader has to treat the group as a set of
        /// allowed sizes, not a single chosen size.
        /// </summary>
        private System.Windows.Forms.GroupBox gbStackSize;
        private System.Windows.Forms.CheckBox cbFullStack;
        private System.Windows.Forms.CheckBox cbMediumStack;
        private System.Windows.Forms.CheckBox cbShortStack;
        private System.Windows.Forms.CheckBox cbVeryShort;
        private System.Windows.Forms.CheckBox cbTiny;
        private System.Windows.Forms.CheckBox cbMicro;
        private System.Windows.Forms.CheckBox cbShorter;
        private System.Windows.Forms.CheckBox cbDeepStack;
        /// <summary>
        /// Big-blind bounds are two text boxes. Nothing in the field types ties minimum to maximum,
        /// so a user can enter a minimum larger than the maximum; any check for that belongs in the
        /// code that parses them.
        /// </summary>
        private System.Windows.Forms.GroupBox gbBlinds;
        private System.Windows.Forms.Label label15;
        private System.Windows.Forms.Label label14;
        private System.Windows.Forms.TextBox txtMaximumBigBlind;
        private System.Windows.Forms.TextBox txtMinimumBigBlind;
        private System.Windows.Forms.CheckBox cbMustShowdown;
        /// <summary>
        /// Preflop previous-action page. It pairs a description text box, save, save-new and delete
        /// buttons with lvPreviousActions; the same arrangement repeats on the flop, turn and river
        /// previous-action pages with the street word added to each name.
        /// </summary>
        private System.Windows.Forms.TabPage tpPreviousActions;
        private System.Windows.Forms.GroupBox gbPreviousPreflopAction;
        /// <summary>
        /// Previous-action twins of the preflop action boxes, declared in roughly reverse order.
        /// There are 21 twins for the 21 boxes from cbPostSmallComplete to cbColdCallThreeBet;
        /// cbColdCallThenFourBet, cbCheck and cbPostDead, declared later, have no Previous
        /// counterpart.
        /// </summary>
        private System.Windows.Forms.CheckBox cbPreviousColdCallThreeBet;
        private System.Windows.Forms.CheckBox cbPreviousThreeBetCall;
        private System.Windows.Forms.CheckBox cbPreviousThreeOverBet;
        private System.Windows.Forms.CheckBox cbPreviousThreeBet;
        private System.Windows.Forms.CheckBox cbPreviousThreeMinBet;
        private System.Windows.Forms.CheckBox cbPreviousCallNBet;
        private System.Windows.Forms.CheckBox cbPreviousNBet;
        private System.Windows.Forms.CheckBox cbPreviousFourBet;
        private System.Windows.Forms.CheckBox cbPreviousOpenRaiseFourBet;
        private System.Windows.Forms.CheckBox cbPreviousOpenRaiseCall;
        private System.Windows.Forms.CheckBox cbPreviousOpenOverBet;
        private System.Windows.Forms.CheckBox cbPreviousOpenRaise;
        private System.Windows.Forms.CheckBox cbPreviousOpenMinRaise;
        private System.Windows.Forms.CheckBox cbPreviousColdCallColdCall;
        private System.Windows.Forms.CheckBox cbPreviousColdCallOverbet;
        private System.Windows.Forms.CheckBox cbPreviousColdCallRaise;
        private System.Windows.Forms.CheckBox cbPreviousColdCallMinRaise;
        private System.Windows.Forms.CheckBox cbPreviousLimpRaise;
        private System.Windows.Forms.CheckBox cbPreviousLimpCall;
        private System.Windows.Forms.CheckBox cbPreviousOpenLimp;
        private System.Windows.Forms.CheckBox cbPreviousPostSmallComplete;
        private System.Windows.Forms.Button btnSaveNewPreviousAction;
        private System.Windows.Forms.Button btnSavePreviousAction;
        private System.Windows.Forms.TextBox txtPreviousDescription;
        private System.Windows.Forms.Label label16;
        /// <summary>
        /// The previous-position group declares six boxes, without the UnderTheGunPlusOne,
        /// UnderTheGunPlusTwo, MiddlePositionTwo and MiddlePositionThree options the current
        /// position group gains at the end of the list.
        /// </summary>
        private System.Windows.Forms.GroupBox gbPreviousPosition;
        private System.Windows.Forms.CheckBox cbPreviousButton;
        private System.Windows.Forms.CheckBox cbPreviousCutoff;
        private System.Windows.Forms.CheckBox cbPreviousMiddlePosition;
        private System.Windows.Forms.CheckBox cbPreviousUnderTheGun;
        private System.Windows.Forms.CheckBox cbPreviousBigBlind;
        private System.Windows.Forms.CheckBox cbPreviousSmallBlind;
        private System.Windows.Forms.Button btnUnselectAllPreviousActions;
        private System.Windows.Forms.Button btnSelectAllPreviousActions;
        /// <summary>
        /// A GroupBox is a container: setting Enabled or Visible to false on it disables or hides
        /// every control placed inside it, which is often simpler than toggling each check box.
        /// </summary>
        private System.Windows.Forms.GroupBox gbColorReads;
        private System.Windows.Forms.Button btnDeletePreviousAction;
        private System.Windows.Forms.ListView lvPreviousActions;
        private System.Windows.Forms.ColumnHeader columnHeader2;
        /// <summary>
        /// cbAIPF, and cbAIFlop, cbAITurn and cbAIRiver further down, keep their names as declared;
        /// like the other street options they are independent boxes with no built-in link between
        /// streets.
        /// </summary>
        private System.Windows.Forms.CheckBox cbAIPF;
        private System.Windows.Forms.Button btnSaveNew;
        private System.Windows.Forms.Button btnImport;
        /// <summary>
        /// OpenFileDialog.ShowDialog returns DialogResult.OK only when the user picks a file;
        /// FileName is meaningful only in that case, so code should test the result before reading
        /// it.
        /// </summary>
        private System.Windows.Forms.OpenFileDialog ofdImport;
        /// <summary>
        /// Pot-size bounds as two text boxes; like the other minimum and maximum pairs they hold
        /// strings and need parsing before comparison, since comparing as strings would put "100"
        /// before "20".
        /// </summary>
        private System.Windows.Forms.GroupBox gbPotSize;
        private System.Windows.Forms.TextBox txtMaximumPotSize;
        private System.Windows.Forms.TextBox txtMinimumPotSize;
        private System.Windows.Forms.Label label17;
        private System.Windows.Forms.Label label18;
        private System.Windows.Forms.CheckBox cbAIFlop;
        private System.Windows.Forms.CheckBox cbAITurn;
        private System.Windows.Forms.CheckBox cbAIRiver;
        private System.Windows.Forms.CheckBox cbColdCallThenFourBet;
        private System.Windows.Forms.CheckBox cbCheck;
        /// <summary>
        /// General page with table type, name and description. cbStandardTournament and cbCashGame
        /// are check boxes, so both can be ticked; the other tournament kinds (Steps, Bounty,
        /// HeadsUp, Rebuy, Shootout, DoubleOrNothing) are declared later and may share the same
        /// group.
        /// </summary>
        private System.Windows.Forms.TabPage tpGeneral;
        private System.Windows.Forms.GroupBox gbTableType;
        private System.Windows.Forms.CheckBox cbStandardTournament;
        private System.Windows.Forms.CheckBox cbCashGame;
        /// <summary>
        /// A LinkLabel raises LinkClicked rather than behaving as a link on its own; whatever
        /// lblVariables shows happens only in a handler attached to that event.
        /// </summary>
        private System.Windows.Forms.LinkLabel lblVariables;
        private System.Windows.Forms.TextBox txtName;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.TextBox txtDescription;
        private System.Windows.Forms.Label label6;
        /// <summary>
        /// Won and lost hand are separate check boxes, so both, either or neither may be ticked.
        /// </summary>
        private System.Windows.Forms.GroupBox gbResult;
        private System.Windows.Forms.CheckBox cbLostHand;
        private System.Windows.Forms.CheckBox cbWonHand;
        private System.Windows.Forms.CheckBox cbMidStack;
        private System.Windows.Forms.GroupBox gbActions;
        private System.Windows.Forms.GroupBox gbPreviousStackSize;
        private System.Windows.Forms.CheckBox cbPreviousMidStack;
        private System.Windows.Forms.CheckBox cbPreviousDeepStack;
        private System.Windows.Forms.CheckBox cbPreviousShorter;
        private System.Windows.Forms.CheckBox cbPreviousFullStack;
        private System.Windows.Forms.CheckBox cbPreviousMediumStack;
        private System.Windows.Forms.CheckBox cbPreviousShortStack;
        private System.Windows.Forms.CheckBox cbPreviousVeryShort;
        private System.Windows.Forms.CheckBox cbPreviousTiny;
        private System.Windows.Forms.CheckBox cbPreviousMicro;
        /// <summary>
        /// Flop, turn and river previous-action pages. Each has its own stack-size group,
        /// description box, list view, color-reads group, save, save-new and delete buttons, which
        /// is why a separate previous-action index per street is kept near the top of the class.
        /// </summary>
        private System.Windows.Forms.TabPage tpFlopPreviousActions;
        private System.Windows.Forms.TabPage tpTurnPreviousActions;
        private System.Windows.Forms.TabPage tpRiverPreviousActions;
        private System.Windows.Forms.GroupBox gbFlopPreviousStackSize;
        private System.Windows.Forms.CheckBox cbFlopPreviousMidStack;
        private System.Windows.Forms.CheckBox cbFlopPreviousDeepStack;
        private System.Windows.Forms.CheckBox cbFlopPreviousShorter;
        private System.Windows.Forms.CheckBox cbFlopPreviousFullStack;
        private System.Windows.Forms.CheckBox cbFlopPreviousMediumStack;
        private System.Windows.Forms.CheckBox cbFlopPreviousShortStack;
        private System.Windows.Forms.CheckBox cbFlopPreviousVeryShort;
        private System.Windows.Forms.CheckBox cbFlopPreviousTiny;
        private System.Windows.Forms.CheckBox cbFlopPreviousMicro;
        private System.Windows.Forms.GroupBox groupBox3;
        private System.Windows.Forms.Label label19;
        private System.Windows.Forms.Button btnFlopDeletePreviousAction;
        private System.Windows.Forms.TextBox txtFlopPreviousDescription;
        private System.Windows.Forms.ListView lvFlopPreviousActions;
        private System.Windows.Forms.ColumnHeader columnHeader3;
        private System.Windows.Forms.GroupBox gbFlopColorReads;
        private System.Windows.Forms.Button btnSaveNewFlopPreviousAction;
        private System.Windows.Forms.Button btnSaveFlopPreviousAction;
        private System.Windows.Forms.GroupBox gbPreviousFlopAction;
        private System.Windows.Forms.GroupBox gbTurnPreviousStackSize;
        private System.Windows.Forms.CheckBox cbTurnPreviousMidStack;
        private System.Windows.Forms.CheckBox cbTurnPreviousDeepStack;
        private System.Windows.Forms.CheckBox cbTurnPreviousShorter;
        private System.Windows.Forms.CheckBox cbTurnPreviousFullStack;
        private System.Windows.Forms.CheckBox cbTurnPreviousMediumStack;
        private System.Windows.Forms.CheckBox cbTurnPreviousShortStack;
        private System.Windows.Forms.CheckBox cbTurnPreviousVeryShort;
        private System.Windows.Forms.CheckBox cbTurnPreviousTiny;
        private System.Windows.Forms.CheckBox cbTurnPreviousMicro;
        private System.Windows.Forms.GroupBox groupBox8;
        private System.Windows.Forms.Label label20;
        private System.Windows.Forms.Button btnTurnDeletePreviousAction;
        private System.Windows.Forms.TextBox txtTurnPreviousDescription;
        private System.Windows.Forms.ListView lvTurnPreviousActions;
        private System.Windows.Forms.ColumnHeader columnHeader4;
        private System.Windows.Forms.GroupBox gbTurnColorReads;
        private System.Windows.Forms.Button btnSaveNewTurnPreviousAction;
        private System.Windows.Forms.Button btnSaveTurnPreviousAction;
        private System.Windows.Forms.GroupBox gbRiverPreviousStackSize;
        private System.Windows.Forms.CheckBox cbRiverPreviousMidStack;
        private System.Windows.Forms.CheckBox cbRiverPreviousDeepStack;
        private System.Windows.Forms.CheckBox cbRiverPreviousShorter;
        private System.Windows.Forms.CheckBox cbRiverPreviousFullStack;
        private System.Windows.Forms.CheckBox cbRiverPreviousMediumStack;
        private System.Windows.Forms.CheckBox cbRiverPreviousShortStack;
        private System.Windows.Forms.CheckBox cbRiverPreviousVeryShort;
        private System.Windows.Forms.CheckBox cbRiverPreviousTiny;
        private System.Windows.Forms.CheckBox cbRiverPreviousMicro;
        private System.Windows.Forms.GroupBox groupBox13;
        private System.Windows.Forms.Label label21;
        private System.Windows.Forms.Button btnRiverDeletePreviousAction;
        private System.Windows.Forms.TextBox txtRiverPreviousDescription;
        private System.Windows.Forms.ListView lvRiverPreviousActions;
        private System.Windows.Forms.ColumnHeader columnHeader5;
        private System.Windows.Forms.GroupBox gbRiverColorReads;
        private System.Windows.Forms.Button btnSaveNewRiverPreviousAction;
        private System.Windows.Forms.Button btnSaveRiverPreviousAction;
        /// <summary>
        /// Each street's previous-action boxes sit in a Panel inside a GroupBox, with select-all
        /// and unselect-all buttons beside it; iterating the panel's Controls collection reaches
        /// those boxes without listing every field.
        /// </summary>
        private System.Windows.Forms.Panel pnlPreviousFlopAction;
        private System.Windows.Forms.Button btnUnselectAllPreviousFlopActions;
        private System.Windows.Forms.Button btnSelectAllPreviousFlopActions;
        private System.Windows.Forms.GroupBox gbPreviousTurnAction;
        private System.Windows.Forms.Panel pnlPreviousTurnAction;
        private System.Windows.Forms.Button btnUnselectAllPreviousTurnActions;
        private System.Windows.Forms.Button btnSelectAllPreviousTurnActions;
        private System.Windows.Forms.GroupBox gbPreviousRiverAction;
        private System.Windows.Forms.Panel pnlPreviousRiverAction;
        private System.Windows.Forms.Button btnUnselectAllPreviousRiverActions;
        private System.Windows.Forms.Button btnSelectAllPreviousRiverActions;
        private System.Windows.Forms.CheckBox cbStepsTournament;
        private System.Windows.Forms.CheckBox cbBountyTournament;
        private System.Windows.Forms.CheckBox cbHeadsUpTournament;
        private System.Windows.Forms.CheckBox cbRebuyTournament;
        private System.Windows.Forms.CheckBox cbShootoutTournament;
        private System.Windows.Forms.CheckBox cbDoubleOrNothing;
        /// <summary>
        /// One ToolTip component can serve many controls, each given its own text through
        /// SetToolTip; the numbered picture boxes that follow, and pbForce, are ordinary PictureBox
        /// controls, and their numbers do not follow declaration order.
        /// </summary>
        private System.Windows.Forms.PictureBox pictureBox1;
        private System.Windows.Forms.ToolTip toolTip1;
        /// <summary>
        /// Tournament speed as three independent check boxes, so speed options form an allowed set
        /// rather than a single value.
        /// </summary>
        private System.Windows.Forms.GroupBox gbTournamentSpeed;
        private System.Windows.Forms.PictureBox pictureBox2;
        private System.Windows.Forms.CheckBox cbSpeed;
        private System.Windows.Forms.CheckBox cbTurbo;
        private System.Windows.Forms.CheckBox cbStandard;
        private System.Windows.Forms.PictureBox pictureBox4;
        private System.Windows.Forms.PictureBox pictureBox3;
        private System.Windows.Forms.PictureBox pictureBox5;
        private System.Windows.Forms.PictureBox pictureBox6;
        private System.Windows.Forms.PictureBox pictureBox7;
        private System.Windows.Forms.PictureBox pictureBox8;
        private System.Windows.Forms.PictureBox pictureBox13;
        private System.Windows.Forms.PictureBox pictureBox12;
        private System.Windows.Forms.PictureBox pictureBox11;
        private System.Windows.Forms.PictureBox pictureBox10;
        private System.Windows.Forms.PictureBox pictureBox9;
        private System.Windows.Forms.PictureBox pictureBox15;
        private System.Windows.Forms.PictureBox pictureBox14;
        private System.Windows.Forms.PictureBox pictureBox17;
        private System.Windows.Forms.PictureBox pictureBox16;
        private System.Windows.Forms.PictureBox pictureBox19;
        private System.Windows.Forms.PictureBox pictureBox18;
        private System.Windows.Forms.PictureBox pictureBox20;
        private System.Windows.Forms.PictureBox pictureBox22;
        private System.Windows.Forms.PictureBox pictureBox21;
        private System.Windows.Forms.PictureBox pictureBox23;
        private System.Windows.Forms.PictureBox pictureBox24;
        private System.Windows.Forms.PictureBox pictureBox25;
        private System.Windows.Forms.PictureBox pictureBox27;
        private System.Windows.Forms.PictureBox pictureBox26;
        /// <summary>
        /// Occurrence thresholds: sample floor and ceiling, minimum occurrences and minimum success
        /// percent are all text boxes, declared apart from each other. Each must be parsed, and a
        /// percent typed as 50 or 0.5 arrives unchanged as text, so the reading code decides which
        /// scale it means.
        /// </summary>
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.PictureBox pictureBox29;
        private System.Windows.Forms.TextBox txtOccurrenceSampleFloor;
        private System.Windows.Forms.Label label22;
        private System.Windows.Forms.TextBox txtMinimumOccurrences;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.PictureBox pictureBox28;
        /// <summary>
        /// txtGrouping is another free-text numeric-looking input; as with the other boxes, the
        /// TextBox does not restrict entry to digits.
        /// </summary>
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.PictureBox pictureBox30;
        private System.Windows.Forms.TextBox txtGrouping;
        private System.Windows.Forms.Label label24;
        private System.Windows.Forms.PictureBox pictureBox33;
        private System.Windows.Forms.PictureBox pictureBox32;
        private System.Windows.Forms.PictureBox pictureBox34;
        /// <summary>
        /// btnSeek, btnFlopSelectAllRaises, button1 and button2 are separate buttons, each reaching
        /// code only through its own Click handler.
        /// </summary>
        private System.Windows.Forms.Button btnSeek;
        private System.Windows.Forms.PictureBox pictureBox35;
        /// <summary>
        /// One passive option per street for flop, turn and river, each independent of the others.
        /// </summary>
        private System.Windows.Forms.CheckBox cbPassiveFlop;
        private System.Windows.Forms.CheckBox cbPassiveTurn;
        private System.Windows.Forms.PictureBox pictureBox36;
        private System.Windows.Forms.PictureBox pictureBox37;
        private System.Windows.Forms.CheckBox cbPassiveRiver;
        private System.Windows.Forms.CheckBox cbPostDead;
        private System.Windows.Forms.TextBox txtMinimumSuccessPercent;
        private System.Windows.Forms.Label label23;
        private System.Windows.Forms.TextBox txtOccurrenceSampleCeiling;
        private System.Windows.Forms.Label label25;
        private System.Windows.Forms.PictureBox pictureBox38;
        private System.Windows.Forms.PictureBox pictureBox39;
        private System.Windows.Forms.Button btnFlopSelectAllRaises;
        private System.Windows.Forms.Button button1;
        private System.Windows.Forms.Button button2;
        private System.Windows.Forms.Button btnFlopRangeUnselectAllDraws;
        private System.Windows.Forms.Button btnFlopRangeSelectAllDraws;
        private System.Windows.Forms.Button btnUnselectTurnRangeDraws;
        private System.Windows.Forms.Button btnSelectTurnRangeDraws;
        /// <summary>
        /// A board-texture test area: a board text box and a test button, separate from the
        /// per-street strength test groups above.
        /// </summary>
        private System.Windows.Forms.GroupBox groupBox4;
        private System.Windows.Forms.Button btnTextureTest;
        private System.Windows.Forms.Label label26;
        private System.Windows.Forms.TextBox txtTestBoard;
        /// <summary>
        /// Stack bounds as text boxes, independent of the stack-size check boxes; both kinds of
        /// input can be set at once and nothing in the control types makes them agree.
        /// </summary>
        private System.Windows.Forms.GroupBox groupBox5;
        private System.Windows.Forms.TextBox txtMaximumStack;
        private System.Windows.Forms.Label label28;
        private System.Windows.Forms.TextBox txtMinimumStack;
        private System.Windows.Forms.Label label27;
        /// <summary>
        /// Active and inactive lists sit on two pages of tcDefinitions. Only the controls on the
        /// selected page are visible, but both ListViews keep their items, so code can read either
        /// regardless of which page is showing.
        /// </summary>
        private System.Windows.Forms.TabControl tcDefinitions;
        private System.Windows.Forms.TabPage tpActive;
        private System.Windows.Forms.TabPage tpInactive;
        private System.Windows.Forms.ListView lvInactiveReads;
        private System.Windows.Forms.ColumnHeader columnHeader6;
        /// <summary>
        /// A second context menu with a single item, separate from cmsDelete; each ListView shows
        /// whichever strip its ContextMenuStrip property names, so attaching the wrong one swaps
        /// the offered action.
        /// </summary>
        private System.Windows.Forms.ContextMenuStrip cmdMakeActive;
        private System.Windows.Forms.ToolStripMenuItem makeActiveToolStripMenuItem;
        /// <summary>
        /// Players-dealt bounds, another pair of text boxes needing parsing and an ordering check
        /// if minimum must not exceed maximum.
        /// </summary>
        private System.Windows.Forms.TextBox txtMaximumPlayersDealt;
        private System.Windows.Forms.TextBox txtMinimumPlayersDealt;
        private System.Windows.Forms.Label label29;
        private System.Windows.Forms.Label label30;
        /// <summary>
        /// One exclusive box per street (preflop, flop, turn, river), each in its own group with a
        /// picture box; they are independent, so one street can be exclusive while another is not.
        /// </summary>
        private System.Windows.Forms.GroupBox groupBox6;
        private System.Windows.Forms.CheckBox cbPreflopExclusive;
        private System.Windows.Forms.PictureBox pictureBox40;
        private System.Windows.Forms.GroupBox groupBox7;
        private System.Windows.Forms.PictureBox pictureBox41;
        private System.Windows.Forms.CheckBox cbFlopActionsExclusive;
        private System.Windows.Forms.GroupBox groupBox9;
        private System.Windows.Forms.PictureBox pictureBox42;
        private System.Windows.Forms.CheckBox cbTurnActionsExclusive;
        private System.Windows.Forms.GroupBox groupBox10;
        private System.Windows.Forms.PictureBox pictureBox43;
        private System.Windows.Forms.CheckBox cbRiverActionsExclusive;
        private System.Windows.Forms.CheckBox cbFoldedToPlayerPreflop;
        /// <summary>
        /// Per-street bet bounds: each of the flop, turn and river groups pairs a minimum and
        /// maximum text box with a manual check box, and the open-raise group further down follows
        /// the same shape.
        /// </summary>
        private System.Windows.Forms.GroupBox groupBox11;
        private System.Windows.Forms.TextBox txtMaximumFlopBet;
        private System.Windows.Forms.Label label32;
        private System.Windows.Forms.TextBox txtMinimumFlopBet;
        private System.Windows.Forms.Label label31;
        private System.Windows.Forms.PictureBox pictureBox44;
        private System.Windows.Forms.CheckBox cbManualFlopBet;
        private System.Windows.Forms.GroupBox groupBox12;
        private System.Windows.Forms.TextBox txtMaximumTurnBet;
        private System.Windows.Forms.Label label33;
        private System.Windows.Forms.TextBox txtMinimumTurnBet;
        private System.Windows.Forms.Label label34;
        private System.Windows.Forms.PictureBox pictureBox45;
        private System.Windows.Forms.CheckBox cbManualTurnBet;
        private System.Windows.Forms.GroupBox groupBox14;
        private System.Windows.Forms.TextBox txtMaximumRiverBet;
        private System.Windows.Forms.Label label35;
        private System.Windows.Forms.TextBox txtMinimumRiverBet;
        private System.Windows.Forms.Label label36;
        private System.Windows.Forms.PictureBox pictureBox46;
        private System.Windows.Forms.CheckBox cbManualRiverBet;
        private System.Windows.Forms.PictureBox pbForce;
        /// <summary>
        /// Underpair boxes for TT, JJ, QQ and KK per street, declared away from the overpair boxes
        /// they sit beside in the made-hand groups.
        /// </summary>
        private System.Windows.Forms.CheckBox cbFlopTT_Underpair;
        private System.Windows.Forms.CheckBox cbFlopJJ_Underpair;
        private System.Windows.Forms.CheckBox cbFlopQQ_Underpair;
        private System.Windows.Forms.CheckBox cbFlopKK_Underpair;
        private System.Windows.Forms.CheckBox cbTurnTT_Underpair;
        private System.Windows.Forms.CheckBox cbTurnJJ_Underpair;
        private System.Windows.Forms.CheckBox cbTurnQQ_Underpair;
        private System.Windows.Forms.CheckBox cbTurnKK_Underpair;
        private System.Windows.Forms.CheckBox cbRiverTT_Underpair;
        private System.Windows.Forms.CheckBox cbRiverJJ_Underpair;
        private System.Windows.Forms.CheckBox cbRiverQQ_Underpair;
        private System.Windows.Forms.CheckBox cbRiverKK_Underpair;
        /// <summary>
        /// Unlike every other choice on the form these are radio buttons. With AutoCheck on, the
        /// default, radio buttons sharing a parent container are mutually exclusive, so ticking one
        /// clears the other two; moving one to a different container would break that link.
        /// </summary>
        private System.Windows.Forms.GroupBox groupBox15;
        private System.Windows.Forms.PictureBox pictureBox47;
        private System.Windows.Forms.RadioButton rbOpportunitiesByAction;
        private System.Windows.Forms.RadioButton rbOpportunitiesByRange;
        private System.Windows.Forms.RadioButton rbNoOpportunities;
        private System.Windows.Forms.PictureBox pictureBox31;
        /// <summary>
        /// Ratings page with two group boxes and labels; the group boxes are containers only and
        /// hold no color value of their own.
        /// </summary>
        private System.Windows.Forms.TabPage tpRatings;
        private System.Windows.Forms.GroupBox gbEnemyColor;
        private System.Windows.Forms.Label label39;
        private System.Windows.Forms.Label label38;
        private System.Windows.Forms.Label label37;
        private System.Windows.Forms.GroupBox gbHeroColor;
        private System.Windows.Forms.Label label40;
        private System.Windows.Forms.PictureBox pictureBox48;
        /// <summary>
        /// Must-act options per street, each beside a picture box, each independent of the others.
        /// </summary>
        private System.Windows.Forms.CheckBox cbMustActFlop;
        private System.Windows.Forms.PictureBox pictureBox49;
        private System.Windows.Forms.CheckBox cbMustActTurn;
        private System.Windows.Forms.PictureBox pictureBox50;
        private System.Windows.Forms.CheckBox cbMustActRiver;
        private System.Windows.Forms.PictureBox pictureBox51;
        /// <summary>
        /// Previous-hero options per street sit with the previous-action pages; cbOnlyVersusHero
        /// below is a single form-wide box not tied to any street.
        /// </summary>
        private System.Windows.Forms.CheckBox cbPreviousPreflopHero;
        private System.Windows.Forms.PictureBox pictureBox52;
        private System.Windows.Forms.CheckBox cbPreviousFlopHero;
        private System.Windows.Forms.PictureBox pictureBox53;
        private System.Windows.Forms.CheckBox cbPreviousTurnHero;
        private System.Windows.Forms.PictureBox pictureBox54;
        private System.Windows.Forms.CheckBox cbPreviousRiverHero;
        private System.Windows.Forms.CheckBox cbOnlyVersusHero;
        private System.Windows.Forms.Label label42;
        private System.Windows.Forms.Label label41;
        /// <summary>
        /// Strength minimum and maximum text boxes for the flop, turn and river; with
        /// txtFlopStrengthMaximum declared earlier, each street has one pair. All hold strings, so
        /// comparisons must be made on parsed numbers.
        /// </summary>
        private System.Windows.Forms.TextBox txtFlopStrengthMinimum;
        private System.Windows.Forms.Label label43;
        private System.Windows.Forms.Label label44;
        private System.Windows.Forms.TextBox txtTurnStrengthMinimum;
        private System.Windows.Forms.TextBox txtTurnStrengthMaximum;
        private System.Windows.Forms.Label label45;
        private System.Windows.Forms.Label label46;
        private System.Windows.Forms.TextBox txtRiverStrengthMinimum;
        private System.Windows.Forms.TextBox txtRiverStrengthMaximum;
        private System.Windows.Forms.GroupBox groupBox16;
        private System.Windows.Forms.TextBox txtMaximumOpenRaise;
        private System.Windows.Forms.Label label47;
        private System.Windows.Forms.TextBox txtMinimumOpenRaise;
        private System.Windows.Forms.Label label48;
        private System.Windows.Forms.PictureBox pictureBox55;
        private System.Windows.Forms.CheckBox cbManualOpenRaise;
        private System.Windows.Forms.PictureBox pictureBox56;
        /// <summary>
        /// Implicit-weakness options per street, one independent check box each.
        /// </summary>
        private System.Windows.Forms.CheckBox cbFlopImplicitWeakness;
        private System.Windows.Forms.PictureBox pictureBox57;
        private System.Windows.Forms.CheckBox cbTurnImplicitWeakness;
        private System.Windows.Forms.PictureBox pictureBox58;
        private System.Windows.Forms.CheckBox cbRiverImplicitWeakness;
        private System.Windows.Forms.PictureBox pictureBox59;
        /// <summary>
        /// Previous folded-to-player box and previous open-raise bounds mirror
        /// cbFoldedToPlayerPreflop and the open-raise text boxes on the current preflop page, but
        /// are separate controls whose values do not follow each other.
        /// </summary>
        private System.Windows.Forms.CheckBox cbPreviousFoldedToPlayer;
        private System.Windows.Forms.Label label51;
        private System.Windows.Forms.Label label50;
        private System.Windows.Forms.Label label49;
        private System.Windows.Forms.TextBox txtPreviousMaximumOpenRaise;
        private System.Windows.Forms.TextBox txtPreviousMinimumOpenRaise;
        /// <summary>
        /// The four extra position boxes are declared last yet can belong to gbPosition; as with
        /// every control, parent and placement come from property assignments, not field order.
        /// </summary>
        private System.Windows.Forms.CheckBox cbUnderTheGunPlusOne;
        private System.Windows.Forms.CheckBox cbUnderTheGunPlusTwo;
        private System.Windows.Forms.CheckBox cbMiddlePositionTwo;
        private System.Windows.Forms.CheckBox cbMiddlePositionThree;

        #region Constructor

		/// <summary>
		/// Builds the form by calling InitializeComponent and nothing else, so every control field
		/// is null before that call and the non-control fields keep their defaults after it.
		/// Anything added to this constructor that touches a control must come after the call, or
		/// it dereferences null and throws NullReferenceException.
		/// </summary>
		public frmScripting()
		{
			InitializeComponent();
		}

		#endregion 
  
	}
}
