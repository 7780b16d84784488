using UnityEngine;

namespace SkippingGame
{
    /// <summary>
    /// Whether the challenge is just created and in setup, is playing, or has finished.
    /// </summary>
    internal enum ChallengeState
    {
        None = 0,
        Waiting,            // Waiting for the pre-game intro
        Playing,            // Given the all clear
        Finishing,          // in the process of finishing
        Finished,           // Done and dusted
    }
}
