namespace FrontEnd
{
    // Which board a LeaderboardScreen shows.
    public enum LeaderboadType
    {
        Test,
        Normal,
        ChallengeResults,
        XboxLive,
    }
}
