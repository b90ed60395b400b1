using System.Diagnostics;
using System.IO;
using SequenceEngine;

namespace SequencePlay
{
    /// <summary>
    /// Shares game states through a local clone of the game repository in the temp folder; the
    /// clone's own remote decides where they go. Each game token has one file, its latest state.
    /// </summary>
    public static class GitStateHelper
    {
        static string ClonePath = Path.Combine(Path.GetTempPath(), "SequenceGames");

        /// <summary>
        /// Publishes the state that Game.SaveState(state) saved as the token's current state:
        /// commits it, pulls and pushes. Returns 0, or git's exit code with its message in error.
        /// </summary>
        public static int PushGameState(int state, string token, out string error)
        {
            error = string.Empty;
            int code = Git("pull --rebase", ref error);
            if (code == 0)
            {
                File.Copy(Game.StatePath(token, state), Path.Combine(ClonePath, token + ".json"), true);
                code = Git("add " + token + ".json", ref error);
            }
            if (code == 0)
            {
                code = Git("commit --allow-empty -m \"Game " + token + " state " + state + "\"", ref error);
            }
            if (code == 0)
            {
                code = Git("push", ref error);
            }
            return code;
        }

        /// <summary>
        /// Pulls, then returns the JSON of the token's latest pushed state and the commit it came
        /// from; null with error set when the pull fails or nothing was pushed for the token.
        /// </summary>
        public static string PullGameState(int state, string token, ref string commitSha, ref string error)
        {
            string file = Path.Combine(ClonePath, token + ".json");
            if (Git("pull --rebase", ref error) != 0)
            {
                error = "State " + state + " of game " + token + " could not be pulled: " + error;
                return null;
            }
            if (!File.Exists(file))
            {
                error = "Nothing has been pushed for game " + token + " (state " + state + " asked for).";
                return null;
            }
            Git("log -1 --format=%H -- " + token + ".json", ref commitSha);
            commitSha = commitSha.Trim();
            return File.ReadAllText(file);
        }

        /// <summary>
        /// Runs git in the clone. Returns its exit code; its output on success, else its error
        /// output, goes to output.
        /// </summary>
        static int Git(string arguments, ref string output)
        {
            ProcessStartInfo info = new ProcessStartInfo("git", "-C \"" + ClonePath + "\" " + arguments)
            {
                UseShellExecute = false,
                RedirectStandardOutput = true,
                RedirectStandardError = true
            };
            using (Process process = Process.Start(info))
            {
                string stdout = process.StandardOutput.ReadToEnd();
                string stderr = process.StandardError.ReadToEnd();
                process.WaitForExit();
                output = (process.ExitCode == 0 ? stdout : "git " + arguments + ": " + stderr.Trim());
                return process.ExitCode;
            }
        }
    }
}
