using UnityEngine;

// Keeps which way up the landscape screen is: -1 when it is turned to the right, else 1
// (pixels read back from the screen are then upside down).
public static class BlurManager
{
	public static int orientation = 1;

	public static void StaticInit()
	{
		orientation = (Screen.orientation == ScreenOrientation.LandscapeRight) ? -1 : 1;
	}
}
