namespace AgilityGame
{
	// The player's input as AgilityMotionSet indexes it: none, early, good, late, last.
	public enum UserInput
	{
		None,
		Early,
		Good,
		Late,
		Last,
		Num
	}
}
