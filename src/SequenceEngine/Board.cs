using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Text.Json.Serialization;

namespace SequenceEngine
{
    public class Board
    {
        public const int Size = 10;
        static readonly int[,] Directions = { { 0, 1 }, { 1, 0 }, { 1, 1 }, { 1, -1 } };

        public event EventHandler ShowGameBoard;

        /// <summary>
        /// The squares row by row, as they are saved; BoardSquare is rebuilt from them.
        /// </summary>
        public Board_Square[] Squares { get; set; }

        [JsonIgnore]
        public Board_Square[,] BoardSquare { get; private set; }

        /// <summary>
        /// One fixed layout: four free corners, then every card but the jacks twice, suit by suit.
        /// </summary>
        public Board()
        {
            Squares = new Board_Square[Size * Size];
            int n = 0;
            for (int i = 0; i < Squares.Length; i++)
            {
                Board_Square sq = new Board_Square { Row = i / Size, Col = i % Size };
                sq.IsCorner = (sq.Row == 0 || sq.Row == Size - 1) && (sq.Col == 0 || sq.Col == Size - 1);
                if (!sq.IsCorner)
                {
                    int face = n % 12;
                    sq.Face = (Card.CardType_Enum)(face < (int)Card.CardType_Enum.Jack ? face : face + 1);
                    sq.Suit = (Card.SuitType_Enum)(n % 48 / 12);
                    n++;
                }
                Squares[i] = sq;
            }
            RestoreSquares();
        }

        public void RestoreSquares()
        {
            BoardSquare = new Board_Square[Size, Size];
            foreach (Board_Square sq in Squares)
            {
                BoardSquare[sq.Row, sq.Col] = sq;
            }
        }

        public Color BackColor(int row, int col)
        {
            Board_Square sq = BoardSquare[row, col];
            if (sq.IsCorner)
            {
                return Color.LightGray;
            }
            if (sq.Status == Card.SquareStatus_Enum.Played)
            {
                return (sq.TokenColor == Card.TokenColor_Enum.Red ? Color.CornflowerBlue : Color.MediumSeaGreen);
            }
            return Color.White;
        }

        public Color SuitColor(int row, int col)
        {
            Card.SuitType_Enum suit = BoardSquare[row, col].Suit;
            return (suit == Card.SuitType_Enum.Hearts || suit == Card.SuitType_Enum.Diamonds ? Color.Red : Color.Black);
        }

        public string ToString(int row, int col)
        {
            Board_Square sq = BoardSquare[row, col];
            if (sq.IsCorner)
            {
                return "*";
            }
            string face = (sq.Face == Card.CardType_Enum.Ace || sq.Face > Card.CardType_Enum.Ten ? sq.Face.ToString().Substring(0, 1) : ((int)sq.Face + 1).ToString());
            return face + sq.Suit.ToString().Substring(0, 1);
        }

        public bool IsFrozen(int row, int col)
        {
            return BoardSquare[row, col].IsFrozen;
        }

        public Card.TokenColor_Enum TokenColor(int row, int col)
        {
            return BoardSquare[row, col].TokenColor;
        }

        public bool IsOpen(int row, int col)
        {
            return !BoardSquare[row, col].IsCorner && BoardSquare[row, col].Status == Card.SquareStatus_Enum.Empty;
        }

        /// <summary>
        /// Places a token, or removes it with NONE.
        /// </summary>
        public void SetToken(int row, int col, Card.TokenColor_Enum color)
        {
            Board_Square sq = BoardSquare[row, col];
            sq.TokenColor = color;
            sq.Status = (color == Card.TokenColor_Enum.NONE ? Card.SquareStatus_Enum.Empty : Card.SquareStatus_Enum.Played);
            ShowGameBoard?.Invoke(this, EventArgs.Empty);
        }

        /// <summary>
        /// Counts the new sequences of five that a token of this colour at (row, col) makes, in a
        /// row, column or diagonal, corners counting for both colours. A new sequence may share one
        /// square with an earlier one of the same colour. With freeze the squares of each sequence
        /// are frozen as it is found; without, the board is left as it was.
        /// </summary>
        internal int NewSequences(int row, int col, Card.TokenColor_Enum color, bool freeze)
        {
            int count = 0;
            Board_Square here = BoardSquare[row, col];
            foreach (Board_Square[] line in Lines(row, col))
            {
                if (line.All(sq => sq == here || sq.IsCorner || sq.TokenColor == color) && line.Count(sq => sq.IsFrozen) <= 1)
                {
                    count++;
                    for (int i = 0; i < line.Length && freeze; i++)
                    {
                        line[i].IsFrozen = !line[i].IsCorner;
                    }
                }
            }
            return count;
        }

        /// <summary>
        /// How far the lines of five through (row, col) that the other colour does not block have
        /// come for this colour: the cube of the tokens in each, corners included.
        /// </summary>
        internal int LineScore(int row, int col, Card.TokenColor_Enum color)
        {
            int score = 0;
            Board_Square here = BoardSquare[row, col];
            foreach (Board_Square[] line in Lines(row, col))
            {
                if (line.All(sq => sq.IsCorner || sq.TokenColor == color || sq.TokenColor == Card.TokenColor_Enum.NONE))
                {
                    int tokens = line.Count(sq => sq != here && (sq.IsCorner || sq.TokenColor == color));
                    score += tokens * tokens * tokens;
                }
            }
            return score;
        }

        /// <summary>
        /// The lines of five squares through (row, col) in its row, column and diagonals.
        /// </summary>
        IEnumerable<Board_Square[]> Lines(int row, int col)
        {
            for (int d = 0; d < 4; d++)
            {
                for (int start = -4; start <= 0; start++)
                {
                    Board_Square[] line = Enumerable.Range(start, 5).Select(i => Square(row + i * Directions[d, 0], col + i * Directions[d, 1])).ToArray();
                    if (!line.Contains(null))
                    {
                        yield return line;
                    }
                }
            }
        }

        Board_Square Square(int row, int col)
        {
            return (row < 0 || row >= Size || col < 0 || col >= Size ? null : BoardSquare[row, col]);
        }
    }
}
