namespace GameCodeShared
{
	// The slots of GameStateStore.m_leaderboardPostFlags (6); the XP leaderboard posts from the TotalSkill slot.
	public enum LeaderboardType
	{
		Wealth,
		TotalSkill,
		LongestFlight,
		MostRevives,
		Highscore,
		TotalDistance,
		XP = TotalSkill,
	}
}
