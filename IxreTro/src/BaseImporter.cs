/*
 * Converts a raw poker hand history text into an XML HandDetails document. A derived class parses
 * Hand in Import, filling the HD header, playersAtSeats, details and the DetailLines buffer. The
 * constructor then calls Convert, which serializes that shared state as seat lines first, then
 * action lines, then any pre-built raw markup. If Import returns a non-null string, that string
 * becomes the result and Convert is skipped.
 */
using System;
using System.Text;
using System.Xml;
using System.Collections.Generic;
using System.Globalization;
using System.Threading;
namespace IxreTro
{
    public abstract class BaseImporter
    {
        /// <summary>
        /// One action row for Convert; a null string field or a zero Amount leaves that attribute
        /// out of the output.
        /// </summary>
        protected struct DetailLine
        {
            public string PlayerName;
            public string Action;
            public decimal Amount;
            public string Cards;
        }
        /// <summary>
        /// Seat data that Convert writes as an Action="Seat" line, keyed in playersAtSeats by seat
        /// number.
        /// </summary>
        protected struct PlayerSeat
        {
            public string PlayerName;
            public int SeatNumber;
            public decimal StackSize;
            public string Position;
        }
        /// <summary>
        /// Either the string returned by Import or the XML built by Convert; ToString returns it.
        /// </summary>
        protected string Result;
        protected string Hand;
        public BaseImporter(string Hand)
        {
            this.Hand = Hand;
            // Fixes the current thread's culture so the decimal and date ToString calls in Convert
            // use '.' decimals and English month names, e.g. 2.5M writes "2.5" rather than "2,5";
            // the change stays on the thread after construction.
            Thread.CurrentThread.CurrentCulture = new CultureInfo("en-US");
            // Import runs inside this constructor, before any derived constructor body, so it can
            // rely only on Hand and field initializers.
            Result = Import();
            // A null from Import means the parsed state should be serialized; any other value is
            // kept as the final result.
            if (Result == null)
                Result = Convert();
        }
        
        public override string ToString()
        {
            return Result;
            
        }
        protected abstract string Import();
        /// <summary>
        /// Already-formed XML fragments that Convert writes unescaped after the details entries,
        /// inside the DetailLines element.
        /// </summary>
        protected StringBuilder DetailLines = new StringBuilder();
        protected HandDetails HD = new HandDetails();
        protected List<string> DeadBlindPosters = new List<string>();
        protected Dictionary<int, PlayerSeat> playersAtSeats = new Dictionary<int, PlayerSeat>();
        /// <summary>
        /// This field and the dictionaries and list declared after it are not read by Convert.
        /// </summary>
        protected Dictionary<string, decimal> playerPutInThisStreet = new Dictionary<string, decimal>();
        protected Dictionary<string, decimal> playerStackSizes = new Dictionary<string, decimal>();
        protected Dictionary<string, decimal> playerPutInThisHand = new Dictionary<string, decimal>();
        protected Dictionary<string, decimal> playerWinnings = new Dictionary<string, decimal>();
        protected List<string> sittingOutList = new List<string>();
        protected Dictionary<string, int> seatMap = new Dictionary<string, int>();
        protected List<DetailLine> details = new List<DetailLine>();
        
        protected string Convert()
        {
            StringBuilder sb=new StringBuilder();
            XmlWriterSettings settings = new XmlWriterSettings();
            settings.Indent = true;
            // Writing into a StringBuilder means WriteStartDocument declares UTF-16 encoding.
            XmlWriter writer = XmlWriter.Create(sb, settings);
            
            writer.WriteStartDocument();
            writer.WriteStartElement("HandDetails");
            writer.WriteAttributeString("SiteName", HD.SiteName);
            writer.WriteAttributeString("GameNumber", HD.GameNumber);
            writer.WriteAttributeString("PokerGame", CommonFunctions.GetPokerGameString(HD.ThePokerGame));
            writer.WriteAttributeString("PokerGameType", CommonFunctions.GetPokerGameTypeString(HD.ThePokerGameType));
            writer.WriteAttributeString("BigBlindAmount", HD.BigBlindAmount.ToString());
            writer.WriteAttributeString("SmallBlindAmount", HD.SmallBlindAmount.ToString());
            writer.WriteAttributeString("Ante", HD.Ante.ToString());
            writer.WriteAttributeString("HandDate", HD.HandDate.ToString("MMM dd,yyyy HH:mm:ss"));
            writer.WriteAttributeString("TableName", HD.TableName);
            writer.WriteAttributeString("RealMoney", HD.IsRealMoney.ToString());
            writer.WriteAttributeString("IsTourney", HD.IsTourney.ToString());
            writer.WriteAttributeString("TourneyBuyin", HD.TourneyBuyin.ToString());
            writer.WriteAttributeString("TourneyEntryFee", HD.TourneyEntryFee.ToString());

            writer.WriteAttributeString("TourneyNumber", HD.TourneyNumber);
            writer.WriteAttributeString("TourneyType", HD.TourneyType);
            writer.WriteAttributeString("TourneyTables", HD.TourneyTables.ToString());
            writer.WriteAttributeString("TourneySize", HD.TourneySize.ToString());
            writer.WriteAttributeString("TourneySpeed", HD.TourneySpeed.ToString());
            writer.WriteAttributeString("ButtonSeat", HD.ButtonSeat.ToString());
            writer.WriteAttributeString("MaxSeats", HD.MaxTableSeats.ToString());
            writer.WriteAttributeString("Currency", CommonFunctions.GetCurrencyString(HD.Currency));

            //adding the player's seating info
            writer.WriteStartElement("DetailLines");
            // Only seats 1 through 10 are written, in ascending order; a key outside that range in
            // playersAtSeats never appears.
            for (int i = 1; i <= 10; i++)
            {
                if (!playersAtSeats.ContainsKey(i))
                    continue;
                PlayerSeat ps= playersAtSeats[i];
                writer.WriteStartElement("DetailLine");
                writer.WriteAttributeString("PlayerName", ps.PlayerName);
                writer.WriteAttributeString("Action", "Seat");
                writer.WriteAttributeString("SeatNumber", ps.SeatNumber.ToString());
                writer.WriteAttributeString("StackSize", ps.StackSize.ToString());
                writer.WriteEndElement();            
            }
            foreach (DetailLine dl in details)
            {
                writer.WriteStartElement("DetailLine");
                if (dl.PlayerName!=null)
                    writer.WriteAttributeString("PlayerName", dl.PlayerName);
                if (dl.Action!=null)
                    writer.WriteAttributeString("Action", dl.Action);
                // A genuine zero amount is indistinguishable from no amount and is omitted.
                if (dl.Amount != 0.00M)
                    writer.WriteAttributeString("Amount", dl.Amount.ToString());
                if (dl.Cards!=null)
                    writer.WriteAttributeString("Cards", dl.Cards);
                writer.WriteEndElement();            
            }
            // WriteRaw does no escaping or well-formedness check, so the fragments must already be
            // valid XML.
            writer.WriteRaw(DetailLines.ToString());
            // The three End calls close DetailLines, HandDetails and the document, in that order.
            writer.WriteEndElement();            
            writer.WriteEndElement();            
            writer.WriteEndDocument();
            writer.Flush();
            // Close must run before reading sb, or buffered output could be missing from the
            // returned string.
            writer.Close();

            return sb.ToString();
        }
    }
}
