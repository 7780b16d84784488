namespace BallGame
{
    // ChallengeSetupBallGame.Penalty: a miss with IncrementRequiredCount takes a catch back.
    public enum BallGameFailurePenalty
    {
        None,
        IncrementRequiredCount,
    }
}
