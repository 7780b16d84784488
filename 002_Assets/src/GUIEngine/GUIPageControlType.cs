/*
 * Page control kinds: horizontal, or a horizontal or vertical ring.
 */
namespace GUIEngine
{
	public enum GUIPageControlType
	{
		Horizontal,
		HorizontalRing,
		VerticalRing
	}
}
