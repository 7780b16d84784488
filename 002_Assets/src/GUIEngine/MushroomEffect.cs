using UnityEngine;

namespace GUIEngine
{
	// Grows the owner from the start scale past the end scale to the end scale (a "mushroom" pop).
	public class MushroomEffect : GUIBasicEffect
	{
		public MushroomEffect(Vector2 _start, Vector2 _end, Vector2 _overshoot) : base(0.0f, 0.7f, 1.0f)
		{
			SetKeyScales(_start, _end + _overshoot, _end);
		}
	}
}
