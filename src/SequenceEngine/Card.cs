namespace SequenceEngine
{
    public class Card
    {
        public enum CardType_Enum { Ace, Two, Three, Four, Five, Six, Seven, Eight, Nine, Ten, Jack, Queen, King }
        public enum SuitType_Enum { Spades, Hearts, Diamonds, Clubs }
        // Player 2 plays Red (drawn blue by the form), player 1 plays Green.
        public enum TokenColor_Enum { NONE, Red, Green }
        public enum SquareStatus_Enum { Empty, Played }

        public CardType_Enum Face { get; set; }
        public SuitType_Enum Suit { get; set; }
        /// <summary>
        /// The colour of the player holding the card.
        /// </summary>
        public TokenColor_Enum TokenColor { get; set; }
        /// <summary>
        /// The square the card is to be played on, -1 for a dead card.
        /// </summary>
        public int BoardRow { get; set; } = -1;
        public int BoardCol { get; set; } = -1;
        public int SequenceScore { get; set; }

        public Card()
        {
        }
        public Card(CardType_Enum face, SuitType_Enum suit)
        {
            Face = face;
            Suit = suit;
        }

        public Card Clone()
        {
            return (Card)MemberwiseClone();
        }
        public bool Match(Card card)
        {
            return card != null && card.Face == Face && card.Suit == Suit;
        }
        public string ToString(bool showHints)
        {
            return Face + " of " + Suit + (showHints ? " (" + SequenceScore + ")" : string.Empty);
        }
    }
}
