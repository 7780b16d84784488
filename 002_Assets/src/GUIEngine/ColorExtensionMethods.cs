using UnityEngine;

namespace GUIEngine
{
	/// <summary>
	/// Extension methods that let colour arithmetic be written as chained method calls.
	/// </summary>
	public static class ColorExtensionMethods
	{
		/// <summary>
		/// Multiplies two Colors together
		/// </summary>
		/// <param name="_a">Left hand term of the multiplication</param>
		/// <param name="_b">Right hand term of the multiplication</param>
		/// <returns>The product of the two terms</returns>
		public static Color Multiply(this Color _a, Color _b)
		{
			// Unity multiplies Colors component-wise, alpha included; e.g. (1,0.5,0,1) times
			// (0.5,0.5,1,0.5) gives (0.5,0.25,0,0.5).
			return _a * _b;
		}
	}
} // End of GUIEngine namespace
