namespace GUIEngine
{
	// Draw layers, lowest first; an object's layer is the sum of its own and its parents'.
	public enum GUILayer
	{
		Bottom = 0,
		ImageBackground,
		Image,
		ImageSort,
		Text,
		OverlayImage,
		OverlayText
	}
}
