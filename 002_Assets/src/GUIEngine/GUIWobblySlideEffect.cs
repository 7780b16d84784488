using UnityEngine;

namespace GUIEngine
{
	// Slides the owner in from an offset to a position, overshooting by the wobble on the way.
	public class GUIWobblySlideEffect : GUIBasicEffect
	{
		public GUIWobblySlideEffect(Vector2 _from, Vector2 _to, Vector2 _wobble)
		{
			SetKeyTranslations(_from, _to + _wobble, _to - _wobble * 0.5f, _to);
		}
	}
}
