/*
 * Colours its owner by blending two neighbouring key colours. It uses the show phase while shown
 * with a show cycle, and the transition phase otherwise.
 */
using UnityEngine;

namespace GUIEngine
{
	// Moves the owner's colour through key colours, spread evenly over the phase.
	public class GUIColourEffect : GUIBasicEffect
	{
		public Color[] KeyColours { get; protected set; }

		public void SetKeyColours(params Color[] _keys)
		{
			KeyColours = _keys;
		}

		public override void Update(GUIUpdateContext _context)
		{
			base.Update(_context);
			if (Owner == null || KeyColours == null || KeyColours.Length == 0 || State == GUIEffectState.Hidden)
				return;
			float phase = (State == GUIEffectState.Shown && ShowCycleTime != 0.0f) ? ShowPhase : TransitionPhase;
			// With three keys and phase 0.75, f is 1.5 and i is 1, giving halfway from key 1 to
			// key 2. At phase 1, i is clamped to 1, so the result is key 2.
			float f = Mathf.Clamp01(phase) * (KeyColours.Length - 1);
			int i = Mathf.Min((int)f, Mathf.Max(KeyColours.Length - 2, 0));
			Owner.Colour = KeyColours.Length == 1 ? KeyColours[0] : Color.Lerp(KeyColours[i], KeyColours[i + 1], f - i);
		}
	}
}
