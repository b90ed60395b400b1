using System;
using System.ComponentModel;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Text.Json;
using System.Windows.Forms;
using SequenceEngine;
using Xunit;
using static SequencePlay.Tests.FormRunner;

namespace SequencePlay.Tests
{
    public class GitStateHelperTests
    {
        static readonly string Clone = Path.Combine(Path.GetTempPath(), "SequenceGames");

        /// <summary>
        /// A new stand-in remote and, with a second, another clone of the same remote.
        /// </summary>
        static string Remote(string remote = null)
        {
            remote = remote ?? Path.Combine(Path.GetTempPath(), "remote" + Guid.NewGuid().ToString("N"));
            if (Directory.Exists(Clone))
            {
                Directory.Move(Clone, Clone + Guid.NewGuid().ToString("N"));
            }
            Process.Start(new ProcessStartInfo("bash", "\"" + Path.Combine(RepoRoot(), "stubs", "github-remote.sh") + "\" \"" + remote + "\" \"" + Path.GetTempPath() + "\"") { UseShellExecute = false }).WaitForExit();
            return remote;
        }

        [Fact]
        public void APushedStateIsPulledFromAnotherClone()
        {
            string remote = Remote();
            Game game = new Game("300001", true);
            game.StartPlay();
            game.SaveState(4);
            Assert.Equal(0, GitStateHelper.PushGameState(4, "300001", out string error));

            Remote(remote);
            string sha = string.Empty;
            string text = GitStateHelper.PullGameState(5, "300001", ref sha, ref error);
            Assert.Equal(4, JsonSerializer.Deserialize<Game>(text).State);
            Assert.Matches("^[0-9a-f]{40}$", sha);

            Assert.Null(GitStateHelper.PullGameState(1, "300002", ref sha, ref error));
            Assert.Contains("300002", error);
            Assert.Contains("state 1", error);

            Directory.Delete(Clone, true);
            Assert.NotEqual(0, GitStateHelper.PushGameState(4, "300001", out error));
            Assert.Contains("git", error);
            Assert.Null(GitStateHelper.PullGameState(5, "300001", ref sha, ref error));
            Assert.Contains("State 5", error);
        }

        [Fact]
        public void TwoPlayersShareMovesWinsAndTheNextGame()
        {
            Remote();
            frmSequence bob = Start(PlayMode_Enum.Player2VsPlayer1, me: "Bob", token: "400001");
            string sha = string.Empty, error = string.Empty;
            Game pulled = JsonSerializer.Deserialize<Game>(GitStateHelper.PullGameState(0, "400001", ref sha, ref error));
            pulled.RestoreBoardSquares(pulled);
            frmSequence ann = Start(PlayMode_Enum.Player1VsPlayer2, token: "400001", game: pulled);
            Assert.Equal(bob.Game.Player1.Hand.Select(c => c.ToString(false)), ann.Game.Player1.Hand.Select(c => c.ToString(false)));

            // Ann wins with a jack dropped on the board; Bob's poll brings the win over.
            Card jack = OneMoveFromWinning(ann.Game);
            Assert.Equal(new[] { "WINNER" }, Dialogs(() => Drag(ann, jack, 9, 5, drop: true)));
            Assert.Equal(new[] { "WINNER" }, Dialogs(() => Pump(() => bob.Game.Player1.SequenceCount == 2, 20)));
            DataGridView wins = (DataGridView)bob.Controls["dgvPlayer1Wins"];
            Assert.NotNull(wins.Rows[0].Cells[0].Value);
            Assert.Null(wins.Rows[0].Cells[1].Value);

            // Ann starts the next game; after one win Bob opens it, and his move reaches Ann.
            ((Button)ann.Controls["btnNewGame"]).PerformClick();
            Assert.Equal(2, ann.Game.WhoseMoveIsIt);
            Pump(() => bob.Game.State == 0 && bob.Controls["btnMove"].Enabled, 20);
            Assert.Equal(1, bob.Game.Player1Wins);
            Assert.Equal("New game", Status(bob));
            // Both players share one clone in this process: Bob moves between Ann's pulls.
            Pump(() => false, 2);
            ((Button)bob.Controls["btnMove"]).PerformClick();
            Pump(() => Tokens(ann.Game, Card.TokenColor_Enum.Red) == 1, 20);
            Assert.Equal("Bob played " + bob.Game.Player2CardPlayed.ToString(false), Status(ann));
            Assert.True(ann.Controls["btnMove"].Enabled);

            // A failed pull shows in an Oops! box.
            BackgroundWorker poll = Get<BackgroundWorker>(bob, "backgroundWorker_Poll");
            Directory.Delete(Clone, true);
            Assert.Equal(new[] { "Oops!" }, Dialogs(() => Pump(() => !poll.IsBusy, 20)));
            ann.Close();
            bob.Close();
        }

        [Fact]
        public void NewGameAfterAFinishedGameStopsTheRunningPollAndStartsAnother()
        {
            // Bob, who is not player 1, opens the next game after Ann's win and waits for her move.
            Remote();
            Game won = new Game("500001", true);
            won.StartPlay();
            won.Player1.SequenceCount = 2;
            won.Player1Wins = 1;
            frmSequence bob = Start(PlayMode_Enum.Player1VsPlayer2, me: "Bob", token: "500001", game: won);
            BackgroundWorker poll = Get<BackgroundWorker>(bob, "backgroundWorker_Poll");
            Assert.True(poll.IsBusy);

            // That game ends too, and New Game is pressed while the poll still runs.
            bob.Game.Player1.SequenceCount = 2;
            Dialogs(() => Invoke(bob, "DeclareWinner", "Ann"));
            System.Threading.Thread test = System.Threading.Thread.CurrentThread;
            using (new System.Threading.Timer(_ => test.Interrupt(), null, 30000, System.Threading.Timeout.Infinite))
            {
                Assert.Empty(Dialogs(() => ((Button)bob.Controls["btnNewGame"]).PerformClick()));
            }
            Assert.True(poll.IsBusy);
            Assert.Equal(0, bob.Game.Player1.SequenceCount);
            // Mono drops what the completed handler throws; a cancelled poll must end quietly.
            Invoke(bob, "backgroundWorker_Poll_RunWorkerCompleted", poll, new RunWorkerCompletedEventArgs(null, null, true));
            bob.Close();
        }
    }
}
