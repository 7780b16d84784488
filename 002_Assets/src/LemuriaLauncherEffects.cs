/*
 * Drives a launcher's particles, sounds and three glow models to match the launcher's effect
 * state. Preparing, launching and cancelling each fade up one glow through coroutines. Launch and
 * cancel then wait, clear the launcher's states to None and fade the glow out. Every fade loop
 * checks the launcher's DesiredState on each frame and stops once it changes.
 */
using System;
using System.Collections;
using UnityEngine;
using Utils;

public class LemuriaLauncherEffects : AnimatedLauncherEffects
{
	/// <summary>
	/// Wraps one glow model. With a null object it only stores the level.
	/// </summary>
	private class GlowObject
	{
		private GameObject m_gameObject;

		private Renderer m_renderer;

		private float m_glowLevel;

		public float GlowLevel
		{
			get
			{
				return m_glowLevel;
			}
			// Writes the alpha to every material of the model. At levels below 0.001 it also hides
			// the first MeshRenderer found, so a faded glow isn't drawn at all.
			set
			{
				m_glowLevel = value;
				if (m_gameObject == null)
				{
					return;
				}
				ModelAlphaFadeUtils.SetModelAlpha(m_gameObject, value);
				if (m_renderer == null)
				{
					return;
				}
				if (value < 0.001f)
				{
					m_renderer.enabled = false;
				}
				else
				{
					m_renderer.enabled = true;
				}
			}
		}

		public GlowObject(GameObject _obj)
		{
			if (_obj != null)
			{
				m_gameObject = _obj;
				m_glowLevel = 1f;
				m_renderer = _obj.GetComponentInChildren<MeshRenderer>();
			}
		}
	}

	/// <summary>
	/// The blend coroutines index this array by the integer value of an EffectsState and ignore
	/// values of 3 and above. Index 0 is the charging glow, 1 the fire glow and 2 the fail glow.
	/// </summary>
	private GlowObject[] m_glowObjects;

	private AudioClip m_sparkleSound;

	public GameObject m_chargingGlowObject;

	public GameObject m_fireGlowObject;

	public GameObject m_failGlowObject;

	public LemuriaLauncherEffects()
	{
	}

	public void InitEffects(GameObject _chargingObj, GameObject _fireObj, GameObject _failObj)
	{
		if ((bool)m_emitterObject)
		{
			m_emitter = m_emitterObject.particleEmitter;
			m_particleAnimator = m_emitterObject.GetComponent<ParticleAnimator>();
		}
		// The audio source taken here is handed back in OnDestroy.
		m_audioSource = AudioSourceWrapper.GetAudioSource(base.gameObject);
		m_launchSound = AudioLibrary.GetClip("batting_launcher");
		m_sparkleSound = AudioLibrary.GetClip("batting_sparkle");
		if (m_launchSound != null)
		{
			m_audioSource.SetClip(m_launchSound);
		}
		m_glowObjects = new GlowObject[3];
		m_glowObjects[0] = new GlowObject(_chargingObj);
		m_glowObjects[1] = new GlowObject(_fireObj);
		m_glowObjects[2] = new GlowObject(_failObj);
		GlowObject[] glowObjects = m_glowObjects;
		// All glows start hidden.
		foreach (GlowObject glowObject in glowObjects)
		{
			glowObject.GlowLevel = 0f;
		}
	}

	/// <summary>
	/// The BattingBallLauncher must be on the same GameObject, because the coroutines read its
	/// DesiredState.
	/// </summary>
	public void Awake()
	{
		m_launcher = GetComponent<BattingBallLauncher>();
		InitEffects(m_chargingGlowObject, m_fireGlowObject, m_failGlowObject);
	}

	public void OnDestroy()
	{
		AudioSourceWrapper.ReturnAudioSource(ref m_audioSource);
	}

	/// <summary>
	/// Starts the looping sparkle sound at half volume and fades up the charging glow over 0.3.
	/// </summary>
	public override void ShowPreparingEffects()
	{
		if (m_emitter != null)
		{
			ResetParticleEffects();
			m_emitter.emit = true;
		}
		if (m_audioSource != null)
		{
			m_audioSource.SetClip(m_sparkleSound);
			m_audioSource.SetVolume(0.5f);
			m_audioSource.SetLoop(true);
			AudioSourceWrapper.Play(m_audioSource);
		}
		StartCoroutine(BlendUpGlow(BattingBallLauncher.EffectsState.PreparingToLaunch, 0.3f, expBlendFunction));
	}

	public override void ShowLaunchingEffects(BattingGameGUI battingGameGUI)
	{
		BattingBall ballToLaunch = m_launcher.m_ballToLaunch;
		// Nothing happens unless the launcher has a ball queued.
		if (ballToLaunch != null)
		{
			if (m_emitter != null)
			{
				m_emitter.emit = false;
				StartCoroutine(AdjustLaunchParticleEffects(0.1f));
			}
			// The speed passed is a third of the ball's speed: a speed of 30 gives 9.9.
			battingGameGUI.CreateSplash(c_splashColour, 50, 12f, ballToLaunch.CurrentSpeed * 0.33f, base.transform.position, ballToLaunch.CurrentVelocity);
			if (m_audioSource != null)
			{
				AudioSourceWrapper.Stop(m_audioSource);
				AudioSourceWrapper.PlayOneShot(m_audioSource, m_launchSound, 0.5f);
			}
			StartCoroutine(BlendUpGlow(BattingBallLauncher.EffectsState.Launching, 0.1f, expBlendFunction));
			StartCoroutine(ContinueLaunchGlowEffect());
		}
	}

	/// <summary>
	/// After one second, if the launch is still the desired state, it clears both launcher states.
	/// This must happen before BlendOutGlow starts, because that fade only runs while DesiredState
	/// is None.
	/// </summary>
	private IEnumerator ContinueLaunchGlowEffect()
	{
		yield return new WaitForSeconds(1f);
		if (m_launcher.DesiredState == BattingBallLauncher.EffectsState.Launching)
		{
			m_launcher.m_targetState = BattingBallLauncher.EffectsState.None;
			m_launcher.DesiredState = BattingBallLauncher.EffectsState.None;
			StartCoroutine(BlendOutGlow(BattingBallLauncher.EffectsState.Launching, 0.5f, expBlendFunction));
		}
	}

	public override void ShowCancelEffects()
	{
		if (m_emitter != null)
		{
			StartCoroutine(ShowCancelParticleEffects());
		}
		if (m_audioSource != null)
		{
			AudioSourceWrapper.Stop(m_audioSource);
		}
		StartCoroutine(BlendUpGlow(BattingBallLauncher.EffectsState.CancellingLaunch, 0.3f, linearBlendFunction));
		StartCoroutine(ContinueCancelGlowEffect());
	}

	private IEnumerator ContinueCancelGlowEffect()
	{
		// Same pattern as the launch, but with a 1.5 second wait and a 1.5 second fade out using
		// the pulse blend.
		yield return new WaitForSeconds(1.5f);
		if (m_launcher.DesiredState == BattingBallLauncher.EffectsState.CancellingLaunch)
		{
			m_launcher.m_targetState = BattingBallLauncher.EffectsState.None;
			m_launcher.DesiredState = BattingBallLauncher.EffectsState.None;
			StartCoroutine(BlendOutGlow(BattingBallLauncher.EffectsState.CancellingLaunch, 1.5f, pulseBlendFunction));
		}
	}

	/// <summary>
	/// Hides every glow at once and stops the emitter and sound.
	/// </summary>
	public override void ClearEffects()
	{
		if (m_emitter != null)
		{
			m_emitter.emit = false;
		}
		if (m_audioSource != null)
		{
			AudioSourceWrapper.Stop(m_audioSource);
		}
		GlowObject[] glowObjects = m_glowObjects;
		foreach (GlowObject glowObject in glowObjects)
		{
			glowObject.GlowLevel = 0f;
		}
	}

	/// <summary>
	/// Fades one glow up from zero while DesiredState equals _type. If the state changes, the loop
	/// stops and leaves the glow part-lit.
	/// </summary>
	private IEnumerator BlendUpGlow(BattingBallLauncher.EffectsState _type, float _time, Func<float, float> _blendFunction)
	{
		if ((int)_type >= 3)
		{
			yield break;
		}
		// A near-zero time snaps straight to the end: the chosen glow goes to 1 and the others to
		// 0.
		if (_time < 0.001f)
		{
			for (int j = 0; j < 3; j++)
			{
				m_glowObjects[j].GlowLevel = ((j != (int)_type) ? 0 : 1);
			}
			yield break;
		}
		for (int i = 0; i < 3; i++)
		{
			m_glowObjects[i].GlowLevel = 0f;
		}
		// Every level was just set to 0, so the start values read here are 0 and the level follows
		// _blendFunction(timeProp), capped at 1.
		float timeProp = 0f;
		float[] initialAlpha = new float[3];
		for (int k = 0; k < 3; k++)
		{
			initialAlpha[k] = m_glowObjects[k].GlowLevel;
		}
		while (m_launcher.DesiredState == _type && timeProp < 0.9999f)
		{
			// For example, with _time 0.3 and frames of 0.03, timeProp grows by 0.1 each frame, so
			// about 10 frames.
			timeProp = Math.Min(1f, timeProp + Time.deltaTime / _time);
			m_glowObjects[(int)_type].GlowLevel = Math.Min(1f, initialAlpha[(int)_type] + (1f - initialAlpha[(int)_type]) * _blendFunction(timeProp));
			yield return null;
		}
	}

	/// <summary>
	/// Fades the chosen glow from its current level while DesiredState is None. Any other glow is
	/// hidden first.
	/// </summary>
	private IEnumerator BlendOutGlow(BattingBallLauncher.EffectsState _type, float _time, Func<float, float> _blendFunction)
	{
		if ((int)_type >= 3)
		{
			yield break;
		}
		if (_time < 0.001f)
		{
			for (int j = 0; j < 3; j++)
			{
				m_glowObjects[j].GlowLevel = 0f;
			}
			yield break;
		}
		for (int i = 0; i < 3; i++)
		{
			if (i != (int)_type)
			{
				m_glowObjects[i].GlowLevel = 0f;
			}
		}
		float timeProp = 0f;
		float[] initialAlpha = new float[3];
		for (int k = 0; k < 3; k++)
		{
			initialAlpha[k] = m_glowObjects[k].GlowLevel;
		}
		while (m_launcher.DesiredState == BattingBallLauncher.EffectsState.None && timeProp < 0.9999f)
		{
			timeProp = Math.Min(1f, timeProp + Time.deltaTime / _time);
			// Starting from 1, a blend value of 0.5 gives 0.5. The result is clamped so it never
			// goes below 0.
			m_glowObjects[(int)_type].GlowLevel = Math.Max(0f, initialAlpha[(int)_type] * (1f - _blendFunction(timeProp)));
			yield return null;
		}
	}
}
