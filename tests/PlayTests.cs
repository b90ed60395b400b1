/*
 * Runs the game window in each play mode and checks what a user sees after button clicks and
 * simulated drags. The checks cover board tokens, the status label, the Move button's Tag and
 * Enabled state, cell and label colours, card images and dialog titles. Each test closes its form,
 * which writes the window position back to the shared settings file.
 */
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using SequenceEngine;
using Xunit;
using static SequencePlay.Tests.FormRunner;

namespace SequencePlay.Tests
{
    /// <summary>
    /// The game window's jobs, from its start as Program.Main makes it.
    /// </summary>
    public class PlayTests
    {
        static Card FirstPlainCard(Player player)
        {
            // A card that can only go on its own printed square and has one, with BoardRow 0 or
            // more.
            return player.Hand.First(c => c.Face != Card.CardType_Enum.Jack && c.Face != Card.CardType_Enum.Ten && c.BoardRow >= 0);
        }

        [Fact]
        public void TheComputerAnswersAMoveAtOnce()
        {
            frmSequence form = Start(PlayMode_Enum.Player1Vscomputer);
            Button move = (Button)form.Controls["btnMove"];
            // In this mode one click plays player 1's move and the computer's reply: one token of
            // each colour, and the turn returns to 1.
            move.PerformClick();
            Assert.Equal(1, Tokens(form.Game, Card.TokenColor_Enum.Green));
            Assert.Equal(1, Tokens(form.Game, Card.TokenColor_Enum.Red));
            Assert.Equal("Sweet!", Status(form));
            Assert.Equal("Player1 move...", move.Tag);
            Assert.True(move.Enabled);
            Assert.Equal(1, form.Game.WhoseMoveIsIt);
            form.Close();
        }

        [Fact]
        public void DragAndDropFollowsTheRules()
        {
            frmSequence form = Start(PlayMode_Enum.Player1Vscomputer);
            Game game = form.Game;
            Card jack = new Card(Card.CardType_Enum.Jack, Card.SuitType_Enum.Spades) { TokenColor = Card.TokenColor_Enum.Green };
            Card ten = new Card(Card.CardType_Enum.Ten, Card.SuitType_Enum.Spades) { TokenColor = Card.TokenColor_Enum.Green };
            Card card = FirstPlainCard(game.Player1);
            Board_Square own = game.Board.BoardSquare[card.BoardRow, card.BoardCol];
            // A non-corner square printed with a different card than the chosen one.
            Board_Square other = game.Board.Squares.First(sq => !sq.IsCorner && (sq.Face != card.Face || sq.Suit != card.Suit));

            // A jack is refused on a corner but allowed on another open square. A plain card only
            // fits its own square, and a ten needs an opponent's token.
            Assert.Equal(DragDropEffects.None, Drag(form, jack, 0, 0));
            Assert.Equal(DragDropEffects.Copy, Drag(form, jack, other.Row, other.Col));
            Assert.Equal(DragDropEffects.None, Drag(form, card, other.Row, other.Col));
            Assert.Equal(DragDropEffects.None, Drag(form, ten, other.Row, other.Col));

            // Dropping plays the card, and the computer answers at once with one red token.
            Drag(form, card, own.Row, own.Col, drop: true);
            Assert.Equal(Card.TokenColor_Enum.Green, own.TokenColor);
            Assert.Equal(card.ToString(false), game.Player1CardPlayed.ToString(false));
            Assert.Equal(1, Tokens(game, Card.TokenColor_Enum.Red));
            // A taken square refuses further drops.
            Assert.Equal(DragDropEffects.None, Drag(form, card, own.Row, own.Col));

            Board_Square red = game.Board.Squares.Single(sq => sq.TokenColor == Card.TokenColor_Enum.Red);
            // A ten may remove the red token until that token is frozen, and never removes one's
            // own green token.
            Assert.Equal(DragDropEffects.Copy, Drag(form, ten, red.Row, red.Col));
            red.IsFrozen = true;
            Assert.Equal(DragDropEffects.None, Drag(form, ten, red.Row, red.Col));
            Assert.Equal(DragDropEffects.None, Drag(form, ten, own.Row, own.Col));
            form.Close();
        }

        [Fact]
        public void FriendlyComputerMovesWhenMoveIsPressed()
        {
            frmSequence form = Start(PlayMode_Enum.Friendly);
            Button move = (Button)form.Controls["btnMove"];
            // In Friendly mode each click plays one side. Green goes first and the Tag then names
            // player 2; the second click places red and returns the turn.
            move.PerformClick();
            Assert.Equal(1, Tokens(form.Game, Card.TokenColor_Enum.Green));
            Assert.Equal(0, Tokens(form.Game, Card.TokenColor_Enum.Red));
            Assert.Equal("Player2 move...", move.Tag);
            Assert.True(move.Enabled);
            move.PerformClick();
            Assert.Equal(1, Tokens(form.Game, Card.TokenColor_Enum.Red));
            Assert.Equal(1, form.Game.WhoseMoveIsIt);
            form.Close();
        }

        [Fact]
        public void ComputerVsComputerShowsBothHandsAndTakesTurns()
        {
            frmSequence form = Start(PlayMode_Enum.ComputerVsComputer);
            // This mode shows player 2's hand, and its labels carry the cards' text form.
            Assert.True(form.Controls["pnlPlayer2Hand"].Visible);
            Assert.Equal(form.Game.Player2.Hand[0].ToString(true), form.Controls.Find("lblP2_C1", true)[0].Text);
            Button move = (Button)form.Controls["btnMove"];
            // Each click plays one move, alternating sides, so four clicks give two tokens per
            // colour.
            for (int i = 0; i < 4; i++)
            {
                move.PerformClick();
            }
            Assert.Equal(2, Tokens(form.Game, Card.TokenColor_Enum.Green));
            Assert.Equal(2, Tokens(form.Game, Card.TokenColor_Enum.Red));
            form.Close();
        }

        [Fact]
        public void TheSecondSequenceWinsAndAnEmptyDeckIsATie()
        {
            frmSequence form = Start(PlayMode_Enum.Player1Vscomputer);
            Game game = form.Game;
            // The drop at (9, 5) completes the second sequence. Dialogs closes the WINNER box so
            // the drop returns, and the status names Ann.
            Card jack = OneMoveFromWinning(game);
            Assert.Equal(new[] { "WINNER" }, Dialogs(() => Drag(form, jack, 9, 5, drop: true)));
            Assert.Equal("Game over, won by Ann.", Status(form));
            Assert.Equal(2, game.Player1.SequenceCount);
            Assert.True(game.Board.IsFrozen(9, 5));
            Assert.True(form.Controls["btnNewGame"].Enabled);

            ((Button)form.Controls["btnNewGame"]).PerformClick();
            // In a new game with its deck emptied, the next Move ends in a TIE box.
            form.Game.Deck.Cards.Clear();
            Assert.Equal(new[] { "TIE" }, Dialogs(() => ((Button)form.Controls["btnMove"]).PerformClick()));
            form.Close();
        }

        [Fact]
        public void HintsTintTheSquaresOfHandCardsAndMarkTheBestCard()
        {
            frmSequence form = Start(PlayMode_Enum.Player1Vscomputer);
            DataGridView board = Get<DataGridView>(form, "dgvBoard");
            // Picks a plain card whose square matches no card in player 2's hand.
            Card card = form.Game.Player1.Hand.First(c => c.Face != Card.CardType_Enum.Jack && c.Face != Card.CardType_Enum.Ten && !form.Game.CardInHand(form.Game.Player2, c.BoardRow, c.BoardCol));
            // ARGB (255, 220, 240, 220) is the hint tint; open squares matching neither hand stay
            // white.
            Assert.Equal(Color.FromArgb(255, 220, 240, 220).ToArgb(), board.Rows[card.BoardRow].Cells[card.BoardCol].Style.BackColor.ToArgb());
            Board_Square sq = form.Game.Board.Squares.First(s => form.Game.Board.IsOpen(s.Row, s.Col) && !form.Game.CardInHand(form.Game.Player1, s.Row, s.Col) && !form.Game.CardInHand(form.Game.Player2, s.Row, s.Col));
            Assert.Equal(Color.White.ToArgb(), board.Rows[sq.Row].Cells[sq.Col].Style.BackColor.ToArgb());

            // Match finds BestCard's hand slot n, whose label lblP1_C(n+1) gets the same tint.
            int best = form.Game.Player1.Hand.FindIndex(c => c.Match(form.Game.Player1.BestCard));
            Label label = (Label)form.Controls.Find("lblP1_C" + (best + 1), true)[0];
            Assert.Equal(Color.FromArgb(255, 220, 240, 220).ToArgb(), label.BackColor.ToArgb());
            Assert.Equal(form.Game.Player1.BestCard.ToString(true), label.Text);
            form.Close();
        }

        [Fact]
        public void GraphicsShowCardPicturesAndTokens()
        {
            // With graphics on, hand labels show a picture and no text.
            frmSequence form = Start(PlayMode_Enum.Player1Vscomputer, graphics: true);
            Label label = (Label)form.Controls.Find("lblP1_C1", true)[0];
            Assert.NotNull(label.Image);
            Assert.Equal("", label.Text);
            // Every board square and every card of a fresh deck must have a picture.
            Assert.All(form.Game.Board.Squares, sq => Assert.NotNull(CardImageHelper.GetCardImage(sq)));
            Assert.All(new Deck().Cards, c => Assert.NotNull(CardImageHelper.GetCardImage(c)));
            form.Close();
        }

        [Fact]
        public void RestoreBringsAnEarlierBoardBackAndNewGameDealsAgain()
        {
            frmSequence form = Start(PlayMode_Enum.Player1Vscomputer);
            Button move = (Button)form.Controls["btnMove"];
            // Two clicks save four states, listed newest first under the 'Restore game' entry.
            move.PerformClick();
            move.PerformClick();
            ComboBox restore = (ComboBox)form.Controls["cmbRestoreGame"];
            Assert.Equal(new[] { "Restore game", "4", "3", "2", "1" }, restore.Items.Cast<string>());

            // Selecting a state restores it at once: state 2 is the board after player 1's first
            // move, with player 2 to play.
            restore.SelectedItem = "2";
            Assert.Equal(1, Tokens(form.Game, Card.TokenColor_Enum.Green));
            Assert.Equal(0, Tokens(form.Game, Card.TokenColor_Enum.Red));
            Assert.Equal("Player2 move...", move.Tag);
            move.PerformClick();
            Assert.Equal(1, Tokens(form.Game, Card.TokenColor_Enum.Red));

            // New Game replaces the Game object, clears the board, deals a full 90 again and
            // leaves only the placeholder in the restore list.
            Game old = form.Game;
            ((Button)form.Controls["btnNewGame"]).PerformClick();
            Assert.NotSame(old, form.Game);
            Assert.Equal(0, Tokens(form.Game, Card.TokenColor_Enum.Green) + Tokens(form.Game, Card.TokenColor_Enum.Red));
            Assert.Equal(90, form.Game.CardsCount());
            Assert.Equal(new[] { "Restore game" }, restore.Items.Cast<string>());
            form.Close();
        }
    }
}
