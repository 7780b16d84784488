using System;
using System.Collections;
using UnityEngine;
using Utils;

//The look of a batting ball launcher in its states: plays the launcher's own animation for each state,
//a particle burst and the launch sound. Launchers with glow effects derive from it (LemuriaLauncherEffects).
public class AnimatedLauncherEffects : MonoBehaviour
{
	protected static readonly Color	c_splashColour			= new Color(1f, 0.85f, 0.3f, 1f);
	protected static readonly Color	c_cancelColour			= new Color(1f, 0.25f, 0.1f, 1f);

	//Blends from 0 to 1 over a time proportion 0..1.
	protected static readonly Func<float, float>	linearBlendFunction	= _t => _t;
	protected static readonly Func<float, float>	expBlendFunction	= _t => (1f - (float)Math.Exp(-5f * _t)) / (1f - (float)Math.Exp(-5f));
	protected static readonly Func<float, float>	pulseBlendFunction	= _t => 1f - (1f - _t) * Mathf.Abs(Mathf.Cos(3f * Mathf.PI * _t));

	public GameObject				m_emitterObject			= null;				//Set on the prefab: the launcher's particle emitter.

	protected BattingBallLauncher	m_launcher				= null;
	protected ParticleEmitter		m_emitter				= null;
	protected ParticleAnimator		m_particleAnimator		= null;
	protected IAudioSource			m_audioSource			= null;
	protected AudioClip				m_launchSound			= null;

	private Animation				m_animation				= null;
	private Color[]					m_defaultColours		= null;
	private bool					m_audioPaused			= false;

	public void Awake()
	{
		m_launcher				= GetComponent<BattingBallLauncher>();
		m_animation				= GetComponentInChildren<Animation>();
		if ((bool)m_emitterObject)
		{
			m_emitter			= m_emitterObject.particleEmitter;
			m_particleAnimator	= m_emitterObject.GetComponent<ParticleAnimator>();
		}
		m_audioSource			= AudioSourceWrapper.GetAudioSource(gameObject);
		m_launchSound			= AudioLibrary.GetClip("batting_launcher");
	}

	public void OnDestroy()
	{
		AudioSourceWrapper.ReturnAudioSource(ref m_audioSource);
	}

	public virtual void ShowPreparingEffects()
	{
		PlayAnim("Prepare");
		if (m_emitter != null)
		{
			ResetParticleEffects();
			m_emitter.emit		= true;
		}
	}

	public virtual void ShowLaunchingEffects(BattingGameGUI battingGameGUI)
	{
		PlayAnim("Launch");
		if (m_emitter != null)
		{
			m_emitter.emit		= false;
			StartCoroutine(AdjustLaunchParticleEffects(0.1f));
		}
		if (m_audioSource != null)
		{
			AudioSourceWrapper.Stop(m_audioSource);
			AudioSourceWrapper.PlayOneShot(m_audioSource, m_launchSound, 0.5f);
		}
	}

	//The ball has just left the launcher.
	public virtual void ShowFireEffects(BattingGameGUI battingGameGUI)
	{
		PlayAnim("Fire");
	}

	public virtual void ShowCancelEffects()
	{
		PlayAnim("Cancel");
		if (m_emitter != null)
		{
			StartCoroutine(ShowCancelParticleEffects());
		}
	}

	public virtual void ClearEffects()
	{
		PlayAnim("Idle");
		if (m_emitter != null)
		{
			m_emitter.emit		= false;
		}
		if (m_audioSource != null)
		{
			AudioSourceWrapper.Stop(m_audioSource);
		}
	}

	public virtual void PauseEffects(bool _paused)
	{
		if (m_audioSource == null)
		{
			return;
		}
		if (_paused && m_audioSource.IsPlaying())
		{
			AudioSourceWrapper.Pause(m_audioSource);
			m_audioPaused		= true;
		}
		else if (!_paused && m_audioPaused)
		{
			AudioSourceWrapper.Resume(m_audioSource);
			m_audioPaused		= false;
		}
	}

	//Back to the emitter's own colours, with no particles left from an earlier effect.
	protected void ResetParticleEffects()
	{
		m_emitter.emit			= false;
		m_emitter.Simulate(m_emitter.maxEnergy);
		if (m_particleAnimator != null)
		{
			if (m_defaultColours == null)
			{
				m_defaultColours	= m_particleAnimator.colorAnimation;
			}
			m_particleAnimator.colorAnimation = m_defaultColours;
		}
	}

	//A burst in the splash colour as the ball leaves, then the emitter's own look again.
	protected IEnumerator AdjustLaunchParticleEffects(float _time)
	{
		SetParticleColour(c_splashColour);
		m_emitter.Emit();
		yield return new WaitForSeconds(_time);
		m_emitter.emit			= false;
		if (m_particleAnimator != null && m_defaultColours != null)
		{
			m_particleAnimator.colorAnimation = m_defaultColours;
		}
	}

	//The charge fizzles out: particles turn to the cancel colour and stop.
	protected IEnumerator ShowCancelParticleEffects()
	{
		SetParticleColour(c_cancelColour);
		m_emitter.emit			= true;
		yield return new WaitForSeconds(0.5f);
		m_emitter.emit			= false;
		yield return new WaitForSeconds(m_emitter.maxEnergy);
		ResetParticleEffects();
	}

	private void SetParticleColour(Color _colour)
	{
		if (m_particleAnimator == null)
		{
			return;
		}
		if (m_defaultColours == null)
		{
			m_defaultColours	= m_particleAnimator.colorAnimation;
		}
		Color[] colours			= m_particleAnimator.colorAnimation;
		for (int i = 0; i < colours.Length; ++i)
		{
			colours[i]			= new Color(_colour.r, _colour.g, _colour.b, m_defaultColours[i].a);
		}
		m_particleAnimator.colorAnimation = colours;
	}

	private void PlayAnim(string _name)
	{
		if (m_animation != null && m_animation[_name] != null)
		{
			m_animation.CrossFade(_name, 0.2f);
		}
	}
}
