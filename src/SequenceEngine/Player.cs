using System.Collections.Generic;

namespace SequenceEngine
{
    public class Player
    {
        public Card.TokenColor_Enum TokenColor { get; set; }
        public List<Card> Hand { get; set; } = new List<Card>();
        /// <summary>
        /// The card to play next: the recommended one, or the one dropped on the board.
        /// </summary>
        public Card BestCard { get; set; }
        public Card RecommendedBestCard { get; set; }
        public int SequenceCount { get; set; }
    }
}
