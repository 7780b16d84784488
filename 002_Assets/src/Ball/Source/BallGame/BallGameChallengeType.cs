namespace BallGame
{
    // ChallengeSetupBallGame.Type: whether a bounced catch counts (BallGameChallenge.CatchAttempt).
    public enum BallGameChallengeType
    {
        Thrown,
        ThrownOrBounced,
    }
}
