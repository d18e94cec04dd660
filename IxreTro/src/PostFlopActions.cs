/*
 * Holds counters of postflop action outcomes, one public int per category, and lets two sets be
 * combined with the + operator.
 */
namespace IxreTro
{
    /// <summary>
    /// The + operator builds a new instance in which every field is the sum of the two operands'
    /// fields, leaving both operands unchanged, so totals accumulate as Total = Total + Part. A
    /// null operand throws NullReferenceException. A field added to the class must also be added to
    /// the operator, otherwise it stays 0 in every sum.
    /// </summary>
    public class PostFlopActions
    {
        public int Count = 0;

        public int BetOrRaise = 0;

        //XOP
        public int Check = 0; //X

        public int CheckCall = 0; //XC

        public int CheckRaise = 0; //XR

        public int CheckFold = 0; //XF

        //BOP
        public int Bet = 0; //B

        public int BetCall = 0; //BC

        public int BetRaise = 0; //BR

        public int BetFold = 0; //BF

        //ROP
        public int Raise = 0; //R

        public int RaiseCall = 0; //RC

        public int RaiseRaise = 0; //RR

        public int RaiseFold = 0; //RF

        //COP
        public int Call = 0; //C

        public int CallCall = 0; //CC

        public int CallRaise = 0; //CR

        public int CallFold = 0; //CF

        public int Fold = 0; //F

        public int UnopenedInPosition = 0;
        public int BetUnopenedInPosition = 0;


        public int TotalBets = 0;
        public int TotalCalls = 0;

        public int SawShowdown = 0;
        public int WonShowdown = 0;

        public static PostFlopActions operator +(PostFlopActions CS1, PostFlopActions CS2)
        {
            PostFlopActions C = new PostFlopActions();

            C.Count = CS1.Count + CS2.Count;
            C.BetOrRaise = CS1.BetOrRaise + CS2.BetOrRaise;

               //XOP
            C.Check = CS1.Check + CS2.Check; //X

            C.CheckCall = CS1.CheckCall + CS2.CheckCall; //XC

            C.CheckRaise = CS1.CheckRaise + CS2.CheckRaise; //XR

            C.CheckFold = CS1.CheckFold + CS2.CheckFold; //XF

            //BOP
            C.Bet = CS1.Bet + CS2.Bet; //B

            C.BetCall = CS1.BetCall + CS2.BetCall; //BC

            C.BetRaise = CS1.BetRaise + CS2.BetRaise; //BR

            C.BetFold = CS1.BetFold + CS2.BetFold; //BF

            //ROP
            C.Raise = CS1.Raise + CS2.Raise; //R

            C.RaiseCall = CS1.RaiseCall + CS2.RaiseCall; //RC

            C.RaiseRaise = CS1.RaiseRaise + CS2.RaiseRaise; //RR

            C.RaiseFold = CS1.RaiseFold + CS2.RaiseFold; //RF

            //COP
            C.Call = CS1.Call + CS2.Call; //C

            C.CallCall = CS1.CallCall + CS2.CallCall; //CC

            C.CallRaise = CS1.CallRaise + CS2.CallRaise; //CR

            C.CallFold = CS1.CallFold + CS2.CallFold; //CF

            C.Fold = CS1.Fold + CS2.Fold; //F

            C.UnopenedInPosition = CS1.UnopenedInPosition + CS2.UnopenedInPosition;
            C.BetUnopenedInPosition = CS1.BetUnopenedInPosition + CS2.BetUnopenedInPosition;

            C.TotalBets = CS1.TotalBets + CS2.TotalBets;
            C.TotalCalls = CS1.TotalCalls + CS2.TotalCalls;

            C.SawShowdown = CS1.SawShowdown + CS2.SawShowdown;
            C.WonShowdown = CS1.WonShowdown + CS2.WonShowdown;

            return C;
        }
    }
}
