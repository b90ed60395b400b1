/*
 * Carries the played card, with its target square, to TriggerPlayCard handlers.
 */
using System;

namespace SequenceEngine
{
    public class TriggerPlayCardEventArgs : EventArgs
    {
        public Card Card { get; set; }
    }
}
