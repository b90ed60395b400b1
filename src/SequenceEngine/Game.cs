using System;
using System.IO;
using System.Text.Json;

namespace SequenceEngine
{
    public class Game
    {
        public delegate void TriggerPlayCardEventHandler(object sender, TriggerPlayCardEventArgs e);
        public event TriggerPlayCardEventHandler TriggerPlayCard;
        public event EventHandler ShowGameBoard;

        public Board Board { get; set; }
        public Deck Deck { get; set; }
        public Player Player1 { get; set; }
        public Player Player2 { get; set; }
        public string Player1Name { get; set; }
        public string Player2Name { get; set; }
        public int Player1Wins { get; set; }
        public int Player2Wins { get; set; }
        public Card Player1CardPlayed { get; set; }
        public Card Player2CardPlayed { get; set; }
        public int WhoseMoveIsIt { get; set; }
        public string GameToken { get; set; }
        public int State { get; set; }

        /// <summary>
        /// For JSON.
        /// </summary>
        public Game()
        {
        }
        public Game(string token, bool showHints)
        {
            GameToken = token;
            Board = new Board();
            Deck = new Deck();
            Player1 = new Player { TokenColor = Card.TokenColor_Enum.Green };
            Player2 = new Player { TokenColor = Card.TokenColor_Enum.Red };
        }

        /// <summary>
        /// Deals seven cards each; player 1 moves first.
        /// </summary>
        public void StartPlay()
        {
            for (int i = 0; i < 7; i++)
            {
                Player1.Hand.Add(Draw(Player1));
                Player2.Hand.Add(Draw(Player2));
            }
            WhoseMoveIsIt = 1;
        }

        /// <summary>
        /// Finds each hand card's best legal square and scores it: +1000 where it completes a
        /// sequence, plus its own lines toward five and the opponent's that it blocks; a ten scores
        /// the opponent's lines through the token it removes. A card with no legal square is dead.
        /// </summary>
        public void EvaluatePlayHand(Player player, Player opponent)
        {
            Card best = null;
            foreach (Card card in player.Hand)
            {
                card.TokenColor = player.TokenColor;
                card.BoardRow = card.BoardCol = -1;
                card.SequenceScore = -1000;
                foreach (Board_Square sq in Board.Squares)
                {
                    if (!CanPlay(card, sq))
                    {
                        continue;
                    }
                    int score = Board.LineScore(sq.Row, sq.Col, opponent.TokenColor);
                    if (card.Face != Card.CardType_Enum.Ten)
                    {
                        score += Board.LineScore(sq.Row, sq.Col, player.TokenColor)
                            + (Board.NewSequences(sq.Row, sq.Col, player.TokenColor, false) > 0 ? 1000 : 0);
                    }
                    if (score > card.SequenceScore)
                    {
                        card.SequenceScore = score;
                        card.BoardRow = sq.Row;
                        card.BoardCol = sq.Col;
                    }
                }
                if (best == null || card.SequenceScore > best.SequenceScore)
                {
                    best = card;
                }
            }
            player.BestCard = player.RecommendedBestCard = best;
        }

        /// <summary>
        /// Plays BestCard at its BoardRow and BoardCol: a ten removes the opponent's token, any
        /// other card places the player's; a dead card is only exchanged. Returns true when the
        /// player has two sequences.
        /// </summary>
        public bool PlayCard(Player player)
        {
            Card card = player.BestCard;
            int row = card.BoardRow;
            int col = card.BoardCol;
            player.Hand[player.Hand.FindIndex(c => c.Match(card))] = Draw(player);
            if (player == Player1)
            {
                Player1CardPlayed = card.Clone();
            }
            else
            {
                Player2CardPlayed = card.Clone();
            }
            if (row >= 0)
            {
                if (card.Face == Card.CardType_Enum.Ten)
                {
                    Board.SetToken(row, col, Card.TokenColor_Enum.NONE);
                }
                else
                {
                    Board.SetToken(row, col, player.TokenColor);
                    player.SequenceCount += Board.NewSequences(row, col, player.TokenColor, true);
                }
                TriggerPlayCard?.Invoke(this, new TriggerPlayCardEventArgs { Card = card });
            }
            ShowGameBoard?.Invoke(this, EventArgs.Empty);
            return player.SequenceCount >= 2;
        }

        /// <summary>
        /// Whether the card's token at its BoardRow and BoardCol would complete a new sequence.
        /// </summary>
        public bool ResultsInSequence(Card card)
        {
            return Board.NewSequences(card.BoardRow, card.BoardCol, card.TokenColor, false) > 0;
        }

        /// <summary>
        /// Whether the player holds the card of the square at (row, col).
        /// </summary>
        public bool CardInHand(Player player, int row, int col)
        {
            Board_Square sq = Board.BoardSquare[row, col];
            return player.Hand.Exists(card => card.Face == sq.Face && card.Suit == sq.Suit);
        }

        public int CardsCount()
        {
            return Deck.Cards.Count;
        }

        public void ResetWins()
        {
            Player1Wins = Player2Wins = 0;
        }

        /// <summary>
        /// Saves the game as JSON under this token and state in the temp folder.
        /// </summary>
        public void SaveState(int state)
        {
            State = state;
            File.WriteAllText(StatePath(GameToken, state), JsonSerializer.Serialize(this));
        }

        public Game RestoreGame(int state)
        {
            Game game = JsonSerializer.Deserialize<Game>(File.ReadAllText(StatePath(GameToken, state)));
            RestoreBoardSquares(game);
            return game;
        }

        /// <summary>
        /// Rebuilds the board squares of a game read from JSON.
        /// </summary>
        public void RestoreBoardSquares(Game game)
        {
            game.Board.RestoreSquares();
        }

        public static string StatePath(string token, int state)
        {
            return Path.Combine(Path.GetTempPath(), "Sequence_" + token + "_" + state + ".json");
        }

        Card Draw(Player player)
        {
            Card card = Deck.Draw();
            card.TokenColor = player.TokenColor;
            return card;
        }

        /// <summary>
        /// A jack goes on any empty square, a ten on an opponent's unfrozen token, any other card on
        /// an empty square of its own face and suit; no card goes on a corner.
        /// </summary>
        bool CanPlay(Card card, Board_Square sq)
        {
            if (card.Face == Card.CardType_Enum.Ten)
            {
                return sq.Status == Card.SquareStatus_Enum.Played && sq.TokenColor != card.TokenColor && !sq.IsFrozen;
            }
            return Board.IsOpen(sq.Row, sq.Col)
                && (card.Face == Card.CardType_Enum.Jack || (sq.Face == card.Face && sq.Suit == card.Suit));
        }
    }
}
