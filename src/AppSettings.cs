/*
 * Holds the player names, play options and window positions that AppHelper serializes to and from
 * the settings JSON.
 */
using SequenceEngine;

namespace SequencePlay
{
    public class AppSettings
    {
        public string MyNameIs { get; set; }
        public string Player1Name { get; set; }
        public string Player2Name { get; set; }
        public PlayMode_Enum PlayMode { get; set; }
        public bool ShowHints { get; set; }
        public bool ShowGraphics { get; set; }
        public int X { get; set; }
        public int Y { get; set; }
        public int W { get; set; }
        public int H { get; set; }
        public int GameX { get; set; }
        public int GameY { get; set; }

        /// <summary>
        /// Exact, case-sensitive comparison; when both names are null it returns true.
        /// </summary>
        public bool IAmPlayer1() { return Player1Name == MyNameIs; }
    }
}
