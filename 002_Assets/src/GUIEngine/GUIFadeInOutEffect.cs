namespace GUIEngine
{
	// Fades the owner's alpha from one value to another as it comes in, and back as it goes out.
	public class GUIFadeInOutEffect : GUIBasicEffect
	{
		public GUIFadeInOutEffect() : this(0.0f, 1.0f) {}

		public GUIFadeInOutEffect(float _from, float _to)
		{
			SetKeyAlphas(_from, _to);
		}
	}
}
