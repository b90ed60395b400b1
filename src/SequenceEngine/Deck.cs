/*
 * Builds a shoe of two full decks in enum order, shuffles it in place, and deals cards off its
 * end.
 */
using System;
using System.Collections.Generic;

namespace SequenceEngine
{
    public class Deck
    {
        public List<Card> Cards { get; set; } = new List<Card>();

        /// <summary>
        /// Two 52-card decks.
        /// </summary>
        public Deck()
        {
            // Two passes of every suit paired with every face; at 52 pairs per pass that makes 104
            // cards.
            for (int i = 0; i < 2; i++)
            {
                foreach (Card.SuitType_Enum suit in Enum.GetValues(typeof(Card.SuitType_Enum)))
                {
                    foreach (Card.CardType_Enum face in Enum.GetValues(typeof(Card.CardType_Enum)))
                    {
                        Cards.Add(new Card(face, suit));
                    }
                }
            }
        }

        public void Shuffle()
        {
            Random random = new Random();
            // Fisher–Yates: from the last index down to 1, each slot swaps with a random index
            // from 0 to i inclusive, since Next's bound is exclusive.
            for (int i = Cards.Count - 1; i > 0; i--)
            {
                int j = random.Next(i + 1);
                Card card = Cards[i];
                Cards[i] = Cards[j];
                Cards[j] = card;
            }
        }

        public Card Draw()
        {
            // Takes the last card, so the shuffle decides deal order; on an empty list the indexer
            // throws ArgumentOutOfRangeException.
            Card card = Cards[Cards.Count - 1];
            Cards.RemoveAt(Cards.Count - 1);
            return card;
        }
    }
}
