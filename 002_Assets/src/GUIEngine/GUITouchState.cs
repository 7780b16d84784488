/*
 * A touch's phase: none, new press, move or hold, release.
 */
namespace GUIEngine
{
	public enum GUITouchState
	{
		Nothing,
		NewPress,
		MoveOrHold,
		Release
	}
}
