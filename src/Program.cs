using System;
using System.Text.Json;
using System.Windows.Forms;
using SequenceEngine;

namespace SequencePlay
{
    static class Program
    {
        /// <summary>
        /// Starts the game window. The game token is args[0] when given, else a new one that player
        /// 2 gives to player 1; player 1 starts from player 2's state 0.
        /// </summary>
        [STAThread]
        static void Main(string[] args)
        {
            AppSettings settings = AppHelper.GetAppSettings();
            string token = (args.Length > 0 ? args[0] : AppHelper.GenerateToken());
            Console.WriteLine("Game token: " + token);

            Game game = null;
            if (settings.PlayMode == PlayMode_Enum.Player1VsPlayer2)
            {
                string commitSha = string.Empty;
                string error = string.Empty;
                string text = GitStateHelper.PullGameState(0, token, ref commitSha, ref error);
                if (string.IsNullOrEmpty(text))
                {
                    MessageBox.Show(commitSha + Environment.NewLine + error, "Oops!", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
                game = JsonSerializer.Deserialize<Game>(text);
                game.RestoreBoardSquares(game);
            }
            Application.Run(new frmSequence(settings, token, game));
        }
    }
}
