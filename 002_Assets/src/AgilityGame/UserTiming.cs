/*
 * Defines one timing value, Good; the enum has no others.
 */
namespace AgilityGame
{
	public enum UserTiming
	{
		Good
	}
}
