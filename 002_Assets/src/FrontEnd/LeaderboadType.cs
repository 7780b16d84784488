namespace FrontEnd
{
    // Which board a LeaderboardScreen shows.
    public enum LeaderboadType
    {
        Test,
        Normal,
        ChallengeResults,
        XboxLive = Normal, // the Xbox Live boards are the normal ones (LeaderboardScreen fetches and lists them for Normal)
    }
}
