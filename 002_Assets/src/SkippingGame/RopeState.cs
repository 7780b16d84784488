namespace SkippingGame
{
    public enum RopeState
    {
        Deploying,
        Snagged,            // for the rope to be allowed to be caught on something, we need to give it time to fall smoothly before checking for the wiggle, as other wise the wiggle will be false positive due to the rope's path
        ChallengeCountDown, // Rope has decided to start a challenge, now counting down to allow the user to set up
        Starting,           // When the rope first matches the correct frequency
        Running,            // running until the cat trips out
        Stopping,           // The rope has determined the cat has failed and is currently unwinding everything
        Stopped,            // we're done with this round, finish up now.
    }
}
