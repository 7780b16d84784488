using UnityEngine;

namespace GUIEngine
{
	public class GUIAnimationEffect : GUIEffect
	{
		public const float DefaultTransitionDuration = 0.5f;

		public int NumKeys { get; protected set; }

		public float[] KeySubPhases { get; protected set; }

		public Vector2[] KeyTranslations { get; protected set; }
		public Vector2[] KeyScales { get; protected set; }
		public float[] KeyAlphas { get; protected set; }
		public float[] KeyAngles { get; protected set; }

		public GUIAnimationEffect()
		{
			NumKeys = 0;
			Valid = false;
			SetTransitionDurations(DefaultTransitionDuration);
			AnimateWhen(GUIEffectState.Inbound, GUIEffectState.Outbound);
		}

		public GUIAnimationEffect(params float[] _keySubPhases)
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

		public void SetKeyScales(params float[] _keys)
		{
			KeyScales = new Vector2[NumKeys];
			for (int i = 0; i < NumKeys; ++i)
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

		public virtual float SubPhaseMap(float _subPhase, int _keyIndex)
		{ return _subPhase; }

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
			float phase = 0.0f;;
			switch (State)
			{
				case GUIEffectState.Inbound: animate = AnimateWhenInbound; phase = TransitionPhase; break;
				case GUIEffectState.Outbound: animate = AnimateWhenOutbound; phase = TransitionPhase; break;
				case GUIEffectState.Shown: animate = AnimateWhenShown; phase = ShowPhase; break;
			}

			if (Valid && animate && Owner != null)
			{
				while (KeyIndex < NumKeys - 2 && phase > KeySubPhases[KeyIndex + 1])
					++KeyIndex;
				while (KeyIndex > 0 && phase < KeySubPhases[KeyIndex])
					--KeyIndex;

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

		int KeyIndex;
		bool Valid;
		bool UpdateTranslation, UpdateAlpha, UpdateScale, UpdateRotation;
		bool AnimateWhenInbound, AnimateWhenOutbound, AnimateWhenShown;
	}
} // namespace GUIEngine
