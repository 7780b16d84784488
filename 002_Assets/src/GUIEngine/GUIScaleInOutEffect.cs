using UnityEngine;

namespace GUIEngine
{
	// Scales the owner from one size to another as it comes in, and back as it goes out.
	public class GUIScaleInOutEffect : GUIBasicEffect
	{
		public GUIScaleInOutEffect(Vector2 _from, Vector2 _to)
		{
			SetKeyScales(_from, _to);
		}

		public GUIScaleInOutEffect(float _from, float _to)
		{
			SetKeyScales(_from, _to);
		}
	}
}
