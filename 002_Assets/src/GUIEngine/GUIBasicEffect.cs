/*
 * Keyframe effect that drives its owner's translation, alpha, scale and rotation from key arrays,
 * on top of the GUIEffect state machine that advances the phases and calls Update each frame. With
 * valid sub-phases (two or more, strictly increasing, from 0 to 1), the phase of each enabled
 * state selects a segment between two keys, and the owner's values are blended linearly across it
 * after SubPhaseMap. With no sub-phases, each key list is laid along the effect's lifetime by
 * LifePosition and sampled by AtKey. Subclasses can override the virtual phase maps to ease the
 * motion.
 */
using UnityEngine;

namespace GUIEngine
{
	public class GUIBasicEffect : GUIEffect
	{
		public const float DefaultTransitionDuration = 0.5f;

		/// <summary>
		/// Zero selects the lifetime mode in Update; otherwise key arrays should hold NumKeys
		/// entries, because Update reads index KeyIndex + 1.
		/// </summary>
		public int NumKeys { get; protected set; }

		public float[] KeySubPhases { get; protected set; }

		public Vector2[] KeyTranslations { get; protected set; }
		public Vector2[] KeyScales { get; protected set; }
		public float[] KeyAlphas { get; protected set; }
		public float[] KeyAngles { get; protected set; }

		public bool ControlOwnerVisible = true;	// the owner is visible only while the effect is not hidden

		/// <summary>
		/// No sub-phases and Valid false, so Update uses the lifetime mode. Transitions last 0.5 s
		/// and animate on inbound and outbound.
		/// </summary>
		public GUIBasicEffect()
		{
			NumKeys = 0;
			Valid = false;
			SetTransitionDurations(DefaultTransitionDuration);
			AnimateWhen(GUIEffectState.Inbound, GUIEffectState.Outbound);
		}

		/// <summary>
		/// Sets sub-phases first, which reads _keySubPhases.Length, so a null array throws here.
		/// </summary>
		public GUIBasicEffect(params float[] _keySubPhases)
		{
			SetKeySubPhases(_keySubPhases);
			SetTransitionDurations(DefaultTransitionDuration);
			AnimateWhen(GUIEffectState.Inbound, GUIEffectState.Outbound);
		}

		public void SetKeySubPhases(params float[] _keySubPhases)
		{
			KeySubPhases = _keySubPhases;
			NumKeys = _keySubPhases.Length;
			Valid = validSubPhases();
		}

		/// <summary>
		/// All three flags are cleared before the listed states are set again; passing Hidden
		/// changes nothing.
		/// </summary>
		public void AnimateWhen(params GUIEffectState[] _when)
		{
			AnimateWhenInbound = AnimateWhenOutbound = AnimateWhenShown = false;
			for (int i = 0; i < _when.Length; ++i)
			{
				switch (_when[i])
				{
					case GUIEffectState.Inbound:  AnimateWhenInbound = true;  break;
					case GUIEffectState.Outbound: AnimateWhenOutbound = true; break;
					case GUIEffectState.Shown:	  AnimateWhenShown = true;	  break;
				}
			}
		}

		/// <summary>
		/// Each setter raises an update flag, so sub-phase mode drives only the properties whose
		/// keys were given. The lifetime mode checks for null arrays instead.
		/// </summary>
		public void SetKeyTranslations(params Vector2[] _keys)
		{
			KeyTranslations = _keys;
			UpdateTranslation = true;
		}

		public void SetKeyScales(params Vector2[] _keys)
		{
			KeyScales = _keys;
			UpdateScale = true;
		}

		/// <summary>
		/// Each float becomes a uniform scale: SetKeyScales(0.5f, 1f) gives (0.5, 0.5) and (1, 1).
		/// Once sub-phases are set, _keys must have at least NumKeys entries.
		/// </summary>
		public void SetKeyScales(params float[] _keys)
		{
			int count = NumKeys == 0 ? _keys.Length : NumKeys;
			KeyScales = new Vector2[count];
			for (int i = 0; i < count; ++i)
				KeyScales[i].x = KeyScales[i].y = _keys[i];
			UpdateScale = true;
		}

		public void SetKeyAlphas(params float[] _keys)
		{
			KeyAlphas = _keys;
			UpdateAlpha = true;
		}

		public void SetKeyAngles(params float[] _keys)
		{
			KeyAngles = _keys;
			UpdateRotation = true;
		}

		/// <summary>
		/// Identity hooks; overrides reshape the local or state phase before blending.
		/// </summary>
		public virtual float SubPhaseMap(float _subPhase, int _keyIndex)
		{ return _subPhase; }

		public virtual float InboundPhaseMap(float _phase)
		{ return _phase; }

		public virtual float OutboundPhaseMap(float _phase)
		{ return _phase; }

		/// <summary>
		/// Positive shows; zero or negative hides.
		/// </summary>
		public void Run(int direction) {
			if (direction > 0) {
				Show();
			} else {
				Hide();
			}
		}

		public void Rerun(int direction) {
			if (direction > 0) {
				Reshow();
			} else {
				Rehide();
			}
		}

		/// <summary>
		/// {0, 0.3, 1} is valid. {0, 0.5, 0.5, 1} is not, since steps must strictly rise, and {0.1,
		/// 1} is not, since it must start at 0.
		/// </summary>
		bool validSubPhases()
		{
			bool valid = (NumKeys >= 2 && KeySubPhases[0] == 0.0f && KeySubPhases[NumKeys - 1] == 1.0f);
			for (int i = 0; i < NumKeys - 1; ++i)
			{
				if (KeySubPhases[i] >= KeySubPhases[i + 1])
					valid = false;
			}
			return valid;
		}

		public override void Update(GUIUpdateContext _context)
		{
			bool animate = false;
			// In Hidden, animate stays false and phase stays 0.
			float phase = 0.0f;;
			switch (State)
			{
				case GUIEffectState.Inbound: animate = AnimateWhenInbound; phase = InboundPhaseMap(TransitionPhase); break;
				case GUIEffectState.Outbound: animate = AnimateWhenOutbound; phase = OutboundPhaseMap(TransitionPhase); break;
				case GUIEffectState.Shown: animate = AnimateWhenShown; phase = ShowPhase; break;
			}

			if (ControlOwnerVisible && Owner != null)
				Owner.Visible = State != GUIEffectState.Hidden;

			// Without sub-phases a key list runs over the effect's life: the inbound goes from the first key to the
			// second, the shown time (four keys) from the second to the third, the outbound on to the last key; two
			// keys play back to the first on an outbound that takes time; more than four keys spread over the inbound.
			if (NumKeys == 0 && Owner != null && State != GUIEffectState.Hidden)
			{
				if (KeyTranslations != null)
					Owner.Translation = AtKey(KeyTranslations, LifePosition(KeyTranslations.Length));
				if (KeyAlphas != null)
					Owner.Alpha = AtKey(KeyAlphas, LifePosition(KeyAlphas.Length));
				if (KeyScales != null)
					Owner.Scale = AtKey(KeyScales, LifePosition(KeyScales.Length));
				if (KeyAngles != null)
					Owner.RotationAngle = AtKey(KeyAngles, LifePosition(KeyAngles.Length));
			}
			else if (Valid && animate && Owner != null)
			{
				// KeyIndex is kept between frames and walks forward or back one segment at a time.
				// It is capped at NumKeys - 2 so that KeyIndex + 1 is always a valid key.
				while (KeyIndex < NumKeys - 2 && phase > KeySubPhases[KeyIndex + 1])
					++KeyIndex;
				while (KeyIndex > 0 && phase < KeySubPhases[KeyIndex])
					--KeyIndex;

				// With sub-phases {0, 0.3, 1} and phase 0.65, KeyIndex becomes 1 and the local
				// phase is (0.65 - 0.3) / 0.7 = 0.5, halfway between keys 1 and 2.
				phase = (phase - KeySubPhases[KeyIndex]) / (KeySubPhases[KeyIndex + 1] - KeySubPhases[KeyIndex]);
				phase = SubPhaseMap(phase, KeyIndex);

				if (UpdateTranslation)
					Owner.Translation = KeyTranslations[KeyIndex] * (1.0f - phase) + KeyTranslations[KeyIndex + 1] * phase;
				if (UpdateAlpha)
					Owner.Alpha = KeyAlphas[KeyIndex] * (1.0f - phase) + KeyAlphas[KeyIndex + 1] * phase;
				if (UpdateScale)
					Owner.Scale = KeyScales[KeyIndex] * (1.0f - phase) + KeyScales[KeyIndex + 1] * phase;
				if (UpdateRotation)
					Owner.RotationAngle = KeyAngles[KeyIndex] * (1.0f - phase) + KeyAngles[KeyIndex + 1] * phase;
			}

			base.Update(_context);
		}

		// Where the effect is along a key list of _count keys, in keys.
		float LifePosition(int _count)
		{
			// With 4 keys: inbound 0→1, shown 1 + ShowPhase, outbound 3 - phase (2→3 as phase
			// falls). With 3 keys: inbound 0→1, shown 1, outbound 1→2. With 2 keys and a timed
			// outbound, the outbound runs 1→0.
			int last = _count - 1;
			switch (State)
			{
				case GUIEffectState.Inbound:
					return InboundPhaseMap(TransitionPhase) * (_count > 4 ? last : 1);
				case GUIEffectState.Shown:
					return _count == 4 ? 1.0f + ShowPhase : Mathf.Min(1.0f, last);
				default:
					float phase = OutboundPhaseMap(TransitionPhase);
					if (_count == 2)
						return OutboundDuration > 0.0f ? phase : 1.0f;
					return _count > 4 ? last : last - phase;
			}
		}

		/// <summary>
		/// Clamps the position to [0, count-1] and caps the segment at count-2, so the final key is
		/// reached with t = 1. For 4 keys, position 1.25 gives segment 1 with t 0.25, and position
		/// 3 gives segment 2 with t 1.
		/// </summary>
		static float AtIndex(int _count, float _position, out int o_index)
		{
			float f = Mathf.Clamp(_position, 0.0f, _count - 1);
			o_index = Mathf.Min((int)f, _count - 2);
			return f - o_index;
		}

		static Vector2 AtKey(Vector2[] _keys, float _position)
		{
			// An empty list gives the zero vector and a single key is held constant.
			if (_keys.Length < 2) return _keys.Length == 0 ? Vector2.zero : _keys[0];
			int i; float t = AtIndex(_keys.Length, _position, out i);
			return _keys[i] * (1.0f - t) + _keys[i + 1] * t;
		}

		static float AtKey(float[] _keys, float _position)
		{
			// An empty list gives 1 and a single key is held constant.
			if (_keys.Length < 2) return _keys.Length == 0 ? 1.0f : _keys[0];
			int i; float t = AtIndex(_keys.Length, _position, out i);
			return _keys[i] * (1.0f - t) + _keys[i + 1] * t;
		}

		int KeyIndex;
		bool Valid;
		bool UpdateTranslation, UpdateAlpha, UpdateScale, UpdateRotation;
		bool AnimateWhenInbound, AnimateWhenOutbound, AnimateWhenShown;
	}
} // namespace GUIEngine
