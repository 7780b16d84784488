namespace BallGame
{
    // What a failed catch costs in a ball challenge.
    public enum BallGameFailurePenalty
    {
        None,
        IncrementRequiredCount
    }
}
