using UnityEngine;

namespace GUIEngine
{
	// Slides the owner in from the given offset, and back out to it.
	public class GUISlideInOutEffect : GUIBasicEffect
	{
		public GUISlideInOutEffect(float _dx, float _dy)
		{
			SetKeyTranslations(new Vector2(_dx, _dy), Vector2.zero);
		}
	}
}
