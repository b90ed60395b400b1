/*
 * Plays the rules directly on a Game object, with no window. NewGame shuffles before StartPlay, so
 * each run deals differently. Play forces a chosen card into hand slot 0 with its target square
 * and the player's token colour, makes it BestCard, and returns PlayCard's result, which is true
 * when the play wins. Play always uses clubs, so the face alone selects the rule.
 */
using System.Linq;
using SequenceEngine;
using Xunit;

namespace SequencePlay.Tests
{
    /// <summary>
    /// The rules, through Game as the form calls it: a drop sets the card's square and BestCard,
    /// then PlayCard plays it.
    /// </summary>
    public class GameTests
    {
        static Game NewGame()
        {
            Game game = new Game("200001", true);
            game.Deck.Shuffle();
            game.StartPlay();
            return game;
        }

        static bool Play(Game game, Player player, Card.CardType_Enum face, int row, int col)
        {
            Card card = new Card(face, Card.SuitType_Enum.Clubs) { TokenColor = player.TokenColor, BoardRow = row, BoardCol = col };
            player.Hand[0] = card;
            player.BestCard = card;
            return game.PlayCard(player);
        }

        [Fact]
        public void CardsPlaceRemoveOrAreExchanged()
        {
            Game game = NewGame();
            // 90 = 104 cards less 7 dealt to each of the two players.
            Assert.Equal(90, game.CardsCount());
            Card played = null;
            int redraws = 0;
            // The handlers record the card the event carries and count board redraws, one per
            // play.
            game.TriggerPlayCard += (s, e) => played = e.Card;
            game.ShowGameBoard += (s, e) => redraws++;

            Play(game, game.Player1, Card.CardType_Enum.Jack, 4, 4);
            Assert.Equal(Card.TokenColor_Enum.Green, game.Board.TokenColor(4, 4));
            Assert.False(game.Board.IsOpen(4, 4));
            Assert.Equal(Card.CardType_Enum.Jack, game.Player1CardPlayed.Face);
            Assert.Equal(4, played.BoardRow);
            Assert.Equal(1, redraws);
            // The hand is back at 7 and the deck one lower, so each play draws a replacement.
            Assert.Equal(7, game.Player1.Hand.Count);
            Assert.Equal(89, game.CardsCount());

            // A ten on the opponent's unfrozen token removes it and reopens the square.
            Play(game, game.Player2, Card.CardType_Enum.Ten, 4, 4);
            Assert.True(game.Board.IsOpen(4, 4));
            Assert.Equal(Card.TokenColor_Enum.NONE, game.Board.TokenColor(4, 4));

            // A ten has no square while the opponent's only tokens are frozen: it is dead, and
            // playing it only exchanges it.
            for (int col = 1; col <= 4; col++)
            {
                // With corner (0, 0), these four complete a sequence, which freezes them; the
                // token at (4, 4) is already gone.
                Play(game, game.Player1, Card.CardType_Enum.Jack, 0, col);
            }
            Card ten = new Card(Card.CardType_Enum.Ten, Card.SuitType_Enum.Hearts);
            game.Player2.Hand[0] = ten;
            // Evaluation marks a card with no playable square by BoardRow -1.
            game.EvaluatePlayHand(game.Player2, game.Player1);
            Assert.Equal(-1, ten.BoardRow);
            game.Player2.BestCard = ten;
            game.PlayCard(game.Player2);
            Assert.Equal(4, game.Board.Squares.Count(sq => sq.TokenColor == Card.TokenColor_Enum.Green));
            Assert.DoesNotContain(ten, game.Player2.Hand);
            // 83 = 89 − 1 for the ten − 4 for the jacks − 1 for the exchange, so a dead card is
            // still replaced by a draw.
            Assert.Equal(83, game.CardsCount());
        }

        [Fact]
        public void SequencesFreezeCountAndTheSecondWins()
        {
            Game game = NewGame();
            // Four in row 5 is short of a sequence, so nothing is counted or frozen.
            for (int col = 0; col < 4; col++)
            {
                Assert.False(Play(game, game.Player1, Card.CardType_Enum.Jack, 5, col));
            }
            Assert.Equal(0, game.Player1.SequenceCount);
            Assert.False(game.Board.IsFrozen(5, 0));

            // The fifth completes the first sequence and freezes all five squares.
            Play(game, game.Player1, Card.CardType_Enum.Jack, 5, 4);
            Assert.Equal(1, game.Player1.SequenceCount);
            Assert.True(Enumerable.Range(0, 5).All(col => game.Board.IsFrozen(5, col)));

            // A sixth in the row shares four squares with the first sequence: no new one.
            Play(game, game.Player1, Card.CardType_Enum.Jack, 5, 5);
            Assert.Equal(1, game.Player1.SequenceCount);
            Assert.False(game.Board.IsFrozen(5, 5));

            // An opponent's token breaks a line.
            Play(game, game.Player2, Card.CardType_Enum.Jack, 8, 4);
            for (int row = 6; row <= 7; row++)
            {
                Assert.False(Play(game, game.Player1, Card.CardType_Enum.Jack, row, 4));
            }
            // Column 4 now reads green at rows 5–7, red at 8 and green at 9; the red token keeps
            // every green run below five.
            Assert.False(Play(game, game.Player1, Card.CardType_Enum.Jack, 9, 4));
            Assert.Equal(1, game.Player1.SequenceCount);

            // The second sequence may share one square with the first, and wins.
            for (int row = 1; row <= 3; row++)
            {
                // Rows 1–4 join (5, 4) from the first sequence, sharing only that square, and rows
                // 6–7 extend the same line.
                Play(game, game.Player1, Card.CardType_Enum.Jack, row, 4);
            }
            Assert.True(Play(game, game.Player1, Card.CardType_Enum.Jack, 4, 4));
            Assert.Equal(2, game.Player1.SequenceCount);
        }

        [Fact]
        public void CornersCountForBothPlayers()
        {
            Game game = NewGame();
            // Player 1 fills row 0 and player 2 fills column 0, each from 1 to 4; corner (0, 0)
            // completes both lines.
            for (int i = 1; i <= 4; i++)
            {
                Play(game, game.Player1, Card.CardType_Enum.Jack, 0, i);
                Play(game, game.Player2, Card.CardType_Enum.Jack, i, 0);
            }
            Assert.Equal(1, game.Player1.SequenceCount);
            Assert.Equal(1, game.Player2.SequenceCount);
            // The corner is neither frozen nor open after serving both sequences.
            Assert.False(game.Board.IsFrozen(0, 0));
            Assert.False(game.Board.IsOpen(0, 0));
        }

        [Fact]
        public void TheComputerCompletesItsSequenceAndBlocksTheOpponents()
        {
            Game game = NewGame();
            // Green holds row 2 columns 2–5, so an open square at column 1 or 6 finishes five.
            for (int col = 2; col <= 5; col++)
            {
                Play(game, game.Player1, Card.CardType_Enum.Jack, 2, col);
            }
            Card[] cards = { new Card(Card.CardType_Enum.Queen, Card.SuitType_Enum.Spades), new Card(Card.CardType_Enum.Jack, Card.SuitType_Enum.Hearts) };
            foreach (Player player in new[] { game.Player1, game.Player2 })
            {
                // Both hands get six queens of spades and a jack of hearts in slot 3. Clone gives
                // every slot its own object, since evaluation writes BoardRow and scores onto each
                // card.
                player.Hand = Enumerable.Range(0, 7).Select(i => cards[i == 3 ? 1 : 0].Clone()).ToList();
            }

            // Player 1's jack goes to an open end. A score of 1000 or more marks a completing
            // move, and the same object becomes RecommendedBestCard.
            game.EvaluatePlayHand(game.Player1, game.Player2);
            Card best = game.Player1.BestCard;
            Assert.Equal(Card.CardType_Enum.Jack, best.Face);
            Assert.Same(best, game.Player1.RecommendedBestCard);
            Assert.True(best.SequenceScore >= 1000);
            Assert.True(game.ResultsInSequence(best));
            Assert.True(game.Board.IsOpen(best.BoardRow, best.BoardCol));
            Assert.Contains(best.BoardCol, new[] { 1, 6 });

            // Red has no tokens of its own, so its jack blocks one of the same two ends.
            game.EvaluatePlayHand(game.Player2, game.Player1);
            Assert.Equal(Card.CardType_Enum.Jack, game.Player2.BestCard.Face);
            Assert.Equal(2, game.Player2.BestCard.BoardRow);
            Assert.Contains(game.Player2.BestCard.BoardCol, new[] { 1, 6 });
        }

        [Fact]
        public void SavedStatesComeBackWithTheirBoard()
        {
            Game game = NewGame();
            for (int col = 1; col <= 4; col++)
            {
                Play(game, game.Player1, Card.CardType_Enum.Jack, 0, col);
            }
            Play(game, game.Player2, Card.CardType_Enum.Jack, 7, 7);
            // The turn is set by hand so the saved state can be checked for it; the save comes
            // before the play at (6, 6).
            game.WhoseMoveIsIt = 2;
            game.SaveState(3);
            Play(game, game.Player2, Card.CardType_Enum.Jack, 6, 6);

            Game restored = game.RestoreGame(3);
            Assert.Equal(3, restored.State);
            Assert.Equal(2, restored.WhoseMoveIsIt);
            Assert.Equal(1, restored.Player1.SequenceCount);
            Assert.True(restored.Board.IsFrozen(0, 1));
            Assert.Equal(Card.TokenColor_Enum.Red, restored.Board.TokenColor(7, 7));
            Assert.True(restored.Board.IsOpen(6, 6));
            // Squares is the flat list indexed row × 10 + col, so 77 is (7, 7); after restore,
            // both views hold the same square object.
            Assert.Same(restored.Board.Squares[77], restored.Board.BoardSquare[7, 7]);
            // Slot 0 is skipped because Play overwrote it after the save.
            Assert.Equal(game.Player2.Hand.Skip(1).Select(c => c.ToString(false)), restored.Player2.Hand.Skip(1).Select(c => c.ToString(false)));
            // One card was drawn after the save, so the restored deck has one more.
            Assert.Equal(game.CardsCount() + 1, restored.CardsCount());
        }
    }
}
