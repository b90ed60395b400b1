/*
 * Holds one board square's position, printed card, corner flag, token colour and frozen flag as
 * plain settable properties.
 */
namespace SequenceEngine
{
    public class Board_Square
    {
        public int Row { get; set; }
        public int Col { get; set; }
        public Card.CardType_Enum Face { get; set; }
        public Card.SuitType_Enum Suit { get; set; }
        public bool IsCorner { get; set; }
        public Card.SquareStatus_Enum Status { get; set; }
        public Card.TokenColor_Enum TokenColor { get; set; }
        /// <summary>
        /// True once a completed sequence covers the square.
        /// </summary>
        public bool IsFrozen { get; set; }
    }
}
