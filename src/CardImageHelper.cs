using System.Drawing;
using SequenceEngine;

namespace SequencePlay
{
    public static class CardImageHelper
    {
        public static Image GetCardImage(Card card)
        {
            return GetCardImage(card.Face, card.Suit);
        }

        public static Image GetCardImage(Board_Square sq)
        {
            return (sq.IsCorner ? Properties.Resources.cards : GetCardImage(sq.Face, sq.Suit));
        }

        /// <summary>
        /// The token of the square's colour: player 1 green, player 2 (Red) blue.
        /// </summary>
        public static Image GetPlayedImage(Board_Square sq)
        {
            return (sq.TokenColor == Card.TokenColor_Enum.Red ? Properties.Resources.tokenblue : Properties.Resources.tokengreen);
        }

        /// <summary>
        /// The 52 cards, suit by suit, are card0_0 to card4_9, card5_1 and card5_2.
        /// </summary>
        static Image GetCardImage(Card.CardType_Enum face, Card.SuitType_Enum suit)
        {
            int n = (int)suit * 13 + (int)face;
            if (n >= 50)
            {
                n++;
            }
            return (Image)Properties.Resources.ResourceManager.GetObject("card" + n / 10 + "_" + n % 10);
        }
    }
}
