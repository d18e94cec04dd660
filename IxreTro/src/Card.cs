namespace IxreTro
{
    /// <summary>
    /// One playing card written as rank then suit, for example "Ah", "Td" or "2c". Text that is
    /// not a card gives CardInValid and InValid, and an empty ToString.
    /// </summary>
    public class Card
    {
        private const string Ranks = "A23456789TJQK";
        private const string Suits = "dchs";

        private CardTypeEnum cardType = CardTypeEnum.CardInValid;
        private SuitTypeEnum suitType = SuitTypeEnum.InValid;

        public Card(string CardString)
        {
            if (CardString == null) return;
            CardString = CardString.Trim();
            if (CardString.Length != 2) return;

            int rank = Ranks.IndexOf(char.ToUpper(CardString[0]));
            int suit = Suits.IndexOf(char.ToLower(CardString[1]));
            if (rank < 0 || suit < 0) return;

            // The rank string follows CardTypeEnum, so its index is the enum value.
            cardType = (CardTypeEnum)rank;
            suitType = (SuitTypeEnum)suit;
        }

        public CardTypeEnum CardType()
        {
            return cardType;
        }

        public SuitTypeEnum SuitType()
        {
            return suitType;
        }

        /// <summary>
        /// 2 to 13 for two to king; the ace is 14 when AceHigh is true and 1 otherwise. An invalid
        /// card gives 0.
        /// </summary>
        public int GetCardValue(bool AceHigh)
        {
            if (cardType == CardTypeEnum.CardInValid) return 0;
            if (cardType == CardTypeEnum.CardAce) return AceHigh ? 14 : 1;
            return (int)cardType + 1;
        }

        public bool IsValid
        {
            get { return cardType != CardTypeEnum.CardInValid && suitType != SuitTypeEnum.InValid; }
        }

        public override string ToString()
        {
            if (!IsValid) return "";
            return Ranks[(int)cardType].ToString() + Suits[(int)suitType];
        }
    }
}
