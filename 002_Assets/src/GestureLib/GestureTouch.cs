/*
 * One touch sample carrying the same fields as Unity's Touch struct.
 */
using UnityEngine;

namespace GestureLib
{
	public class GestureTouch
	{
		public int fingerId;
		public Vector2 position;
		public Vector2 deltaPosition;
		public float deltaTime;
		public int tapCount;
		public TouchPhase phase;
	}
}
