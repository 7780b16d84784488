/*
 * One captured gesture sample: a position and its timestamp.
 */
using UnityEngine;


namespace GestureLib
{
	internal class GesturePosition
	{
		/// <summary>
		/// The plist loader divides these by the capture width and height.
		/// </summary>
		public float x, y;
		public float timestamp;
	}
}
