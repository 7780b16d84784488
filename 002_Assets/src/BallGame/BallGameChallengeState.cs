namespace BallGame
{
    // A ball challenge's stages, in order (callers compare them).
    public enum BallGameChallengeState
    {
        WaitingForCat,
        WaitingForCountDown,
        Running,
        Finished
    }
}
