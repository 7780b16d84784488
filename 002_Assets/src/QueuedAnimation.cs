using UnityEngine;

// One animation in an AnimationQueue: what the callers hold to follow its play.
public class QueuedAnimation
{
	// The states by the names that the older testers (IndividualAnimationTest, ItemCarryingTesterScript) read.
	public static class State
	{
		public const QueuedAnimState Playing = QueuedAnimState.Playing;
		public const QueuedAnimState kExpired = QueuedAnimState.Finished;
	}

	public QueuedAnimState state = QueuedAnimState.Invalid;
	public bool isLooping;

	internal string m_name;
	internal float m_fade;
	internal AnimationState m_animState;
	internal float m_startTime;
	internal QueuedAnimation m_fadingIn;		// the animation that replaced this one
	internal Vector3? m_endPos;
	internal Quaternion? m_endRot;
	private float m_speed = 1f;
	private float m_lastTime;

	public float length
	{
		get { return m_animState == null ? 0f : m_animState.length; }
	}

	public float speed
	{
		get { return m_speed; }
		set
		{
			m_speed = value;
			if (state == QueuedAnimState.Playing && m_animState != null) m_animState.speed = value;
		}
	}

	public float weight
	{
		get
		{
			switch (state)
			{
			case QueuedAnimState.Playing:
				return m_fade > 0f ? Mathf.Clamp01((Time.time - m_startTime) / m_fade) : 1f;
			case QueuedAnimState.PlayComplete:
				return m_fadingIn == null ? 1f : 1f - m_fadingIn.weight;
			default:
				return 0f;
			}
		}
	}

	public float normalizedTime
	{
		get
		{
			if (state < QueuedAnimState.Playing) return 0f;
			if (state == QueuedAnimState.Playing && m_animState != null && m_animState.enabled)
			{
				float t = m_animState.normalizedTime;
				m_lastTime = isLooping ? Mathf.Repeat(t, 1f) : Mathf.Min(t, 1f);
			}
			else if (!isLooping)
			{
				m_lastTime = 1f;
			}
			return m_lastTime;
		}
		set
		{
			if (state == QueuedAnimState.Playing && m_animState != null) m_animState.normalizedTime = value;
		}
	}

	// Seconds left before this animation reaches its end (the end of the running cycle when it loops).
	internal float TimeLeft
	{
		get
		{
			if (state != QueuedAnimState.Playing || m_animState == null || !m_animState.enabled || m_speed <= 0f) return 0f;
			return (1f - normalizedTime) * length / m_speed;
		}
	}
}
