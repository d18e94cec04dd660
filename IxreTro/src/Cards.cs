using System.Collections.Generic;
using System.Text;

namespace IxreTro
{
    /// <summary>
    /// A set of cards such as a player's hole cards or the flop. Text is read two characters a
    /// card, with spaces and commas ignored, so "AhKd", "Ah Kd" and "Ah,Kd" are the same.
    /// </summary>
    public class Cards
    {
        private List<Card> cardList = new List<Card>();

        public Cards()
        {
        }

        public Cards(string CardString)
        {
            if (CardString == null) return;
            string packed = CardString.Replace(" ", "").Replace(",", "");
            for (int i = 0; i + 1 < packed.Length; i += 2)
            {
                AddCard(packed.Substring(i, 2));
            }
        }

        public void AddCard(string CardString)
        {
            cardList.Add(new Card(CardString));
        }

        /// <summary>
        /// Counts every card added, unreadable ones included.
        /// </summary>
        public int CardCount
        {
            get { return cardList.Count; }
        }

        public Card this[int index]
        {
            get { return cardList[index]; }
        }

        /// <summary>
        /// The cards packed in the order they were added, for example "AhKd".
        /// </summary>
        public override string ToString()
        {
            StringBuilder sb = new StringBuilder();
            foreach (Card c in cardList)
                sb.Append(c.ToString());
            return sb.ToString();
        }

        /// <summary>
        /// The cards packed from the highest rank down, for example "KdAh" gives "AhKd". Empty
        /// when there are no cards or any card is unreadable.
        /// </summary>
        public string ToOrderedString()
        {
            List<Card> ordered = new List<Card>(cardList);
            foreach (Card c in ordered)
                if (!c.IsValid) return "";
            ordered.Sort((a, b) => b.GetCardValue(true) != a.GetCardValue(true) ? b.GetCardValue(true) - a.GetCardValue(true) : a.SuitType() - b.SuitType());
            StringBuilder sb = new StringBuilder();
            foreach (Card c in ordered)
                sb.Append(c.ToString());
            return sb.ToString();
        }
    }
}
