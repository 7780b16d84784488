namespace AgilityGame
{
	// Type of splash a motion makes (water, sand).
	public enum SplashType
	{
		None,
		Big,
		Scramble
	}
}
