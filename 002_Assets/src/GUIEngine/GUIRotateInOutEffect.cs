namespace GUIEngine
{
	// Turns the owner from one angle to another as it comes in, and back as it goes out.
	public class GUIRotateInOutEffect : GUIBasicEffect
	{
		public GUIRotateInOutEffect(float _from, float _to)
		{
			SetKeyAngles(_from, _to);
		}
	}
}
