/*
 * Drives the form's hand-strength and board-texture testers through a ScriptingSession, then
 * checks the messages the session collects. Each test fills named text boxes, clicks or raises a
 * handler, and reads the message at the position its call produced, so Messages grows by one per
 * action, in call order. The shared "frmScripting" collection keeps these tests from running in
 * parallel with other classes in that collection.
 */
using System;
using System.Text.RegularExpressions;
using Xunit;

namespace AutoRead.Tests
{
    [Collection("frmScripting")]
    public class ToolTests
    {
        /// <summary>
        /// Takes the digits between "Hand Strength: " and the next "\n", so "Result: Hand Strength:
        /// 100\nHand Evaluation: …" gives 100; with no match the group is empty and int.Parse
        /// throws, which fails the test.
        /// </summary>
        private static int Strength(string message)
        {
            return int.Parse(Regex.Match(message, @"Hand Strength: (\d+)\n").Groups[1].Value);
        }

        /// <summary>
        /// Control names are built from the street, so "Turn" targets txtTurnTestHoleCards,
        /// txtTurnTestBoardCards and btnTurnTestStrength; both boxes are filled before the click
        /// that reads them.
        /// </summary>
        private static void TestStrength(ScriptingSession session, string street, string holeCards, string boardCards)
        {
            session.Type("txt" + street + "TestHoleCards", holeCards);
            session.Type("txt" + street + "TestBoardCards", boardCards);
            session.Click("btn" + street + "TestStrength");
        }

        private static void TestTexture(ScriptingSession session, string board)
        {
            session.Type("txtTestBoard", board);
            session.Click("btnTextureTest");
        }

        [Fact]
        public void StrengthTextureAndVariablesShowTheirResults()
        {
            using (var session = new ScriptingSession())
            {
                session.NewRule("Alpha");
                TestStrength(session, "Flop", "As Ad", "Ac Kd 7h");
                TestStrength(session, "Turn", "Ah Kh", "Qh Jh 10h 2c");
                TestStrength(session, "River", "7c 2d", "Ah Kh Qs 9s 4d");

                // The evaluation is compared with the text of the checkbox for the expected
                // category, so the message must use the same label the form shows; pocket aces
                // with an ace on the flop is a top set.
                Assert.EndsWith("Hand Evaluation: " + session.Box("cbFlopTopSet").Text, session.Messages[0]);
                Assert.InRange(Strength(session.Messages[0]), 90, 99);
                // A royal flush on the turn is the only case here with an exact strength, 100.
                Assert.Equal("Result: Hand Strength: 100\nHand Evaluation: " + session.Box("cbFlopStraightFlush").Text, session.Messages[1]);
                Assert.EndsWith("Hand Evaluation: " + session.Box("cbFlopNothing").Text, session.Messages[2]);
                Assert.InRange(Strength(session.Messages[2]), 0, 10);

                // Unlike the strength messages, the texture report separates its lines with "\r\n"
                // and names every street, so the whole string is pinned.
                TestTexture(session, "Js Th 3d 3c Qs");
                Assert.Equal(": Flop high card: QueenOrJackHigh\r\nFlop flush draws: NoFlush\r\nFlop straight draws: StraightDraw\r\nFlop board pairing: HighLowPairPossible\r\n" +
                             "Turn high card: QueenOrJackHigh\r\nTurn flush draws: NoFlush\r\nTurn straights: StraightDraw\r\nTurn Board Pairing: OnePair\r\n" +
                             "River high card: QueenOrJackHigh\r\nRiver flush draws: TwoFlush\r\nRiver straights: OESD\r\nRiver Board Pairing: OnePair",
                             session.Messages[3]);

                session.Raise("lblVariables_LinkClicked", null);
                Assert.StartsWith("Variables: Variables can be inserted into your note description", session.Messages[4]);
                // Surrounding the name with NewLine checks that $flopboardrange stands on a line
                // of its own.
                Assert.Contains(Environment.NewLine + "$flopboardrange" + Environment.NewLine, session.Messages[4]);
                Assert.Equal(5, session.Messages.Count);
            }
        }

        [Fact]
        public void TestersRejectCardsTheyCannotRead()
        {
            using (var session = new ScriptingSession())
            {
                session.NewRule("Alpha");
                // Each strength input is bad in its own way: an unreadable card, a card in both
                // hole and board, and a single hole card; all three give the same hint.
                TestStrength(session, "Flop", "Zz 7s", "Ac 8s Th");
                TestStrength(session, "Turn", "Ac Kd", "Ac 7s Th 2d");
                TestStrength(session, "River", "Ac", "9c 7s Th 2d 3h");
                // Two board cards are too few; the second texture input instead names the token it
                // could not read.
                TestTexture(session, "Js Th");
                TestTexture(session, "Js Xx 3d");

                const string cardHint = "Error: Please enter two hole cards and 3-5 board cards in the format [Card][suit] - for example Ac 7s Th";
                Assert.Equal(new[] { cardHint, cardHint, cardHint }, session.Messages.GetRange(0, 3));
                Assert.Equal("Error: Please enter 3-5 board cards in the format [c][s] for example Js Th 3d", session.Messages[3]);
                Assert.Contains("\"Xx\" is not a card", session.Messages[4]);
                Assert.Equal(5, session.Messages.Count);
            }
        }
    }
}
