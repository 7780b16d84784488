namespace BallGame
{
    // Which catches count in a ball challenge: only balls caught from the throw, or bounced ones too.
    public enum BallGameChallengeType
    {
        Thrown,
        ThrownOrBounced
    }
}
