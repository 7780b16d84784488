namespace AgilityGame
{
	// The player's input as AgilityMotionSet indexes it: none, early, good, late, last; AgilityGameScript sends the
	// same slots by gesture (tap, swipe up, down, sideways).
	public enum UserInput
	{
		None,
		Early,
		Good,
		Late,
		Last,
		Num,
		StdJump = Early,
		HighJump = Good,
		Crawl = Late,
		LongJump = Last
	}
}
