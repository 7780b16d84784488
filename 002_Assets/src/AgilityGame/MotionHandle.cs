using System.Xml.Serialization;

namespace AgilityGame
{
	// Tracks the progress of a leap.
	class MotionHandle
	{
		static QueuedAnimation s_emptyAnim = new QueuedAnimation();

		/// <summary>
		/// The shared placeholder keeps both fields non-null after Set, so an invalid or missing
		/// anim never needs a null check later.
		/// </summary>
		QueuedAnimation m_startAnim = s_emptyAnim;
		QueuedAnimation m_endingAnim = s_emptyAnim;
		float m_totalDuration = 0;


		internal float GetDuration() { return m_totalDuration; }

		public bool StartAnimPlaying()
		{
			return m_startAnim.state == QueuedAnimState.Playing;
		}

		// Set the playback speed of m_startAnim and m_endingAnim
		internal void SetSpeed(float _speed)
		{
			if(m_startAnim != null)
			{
				m_startAnim.speed = _speed;
			}

			if(m_endingAnim != null)
			{
				m_endingAnim.speed = _speed;
			}
		}

		// Assign values to m_startAnim and m_endingAnim
		internal void Set(QueuedAnimation _startAnim, QueuedAnimation _endAnim)
		{
			// Reset so the total covers only the anims accepted below.
			m_totalDuration = 0;

			// Only store a valid animation
			if(_startAnim != null && _startAnim.state != QueuedAnimState.Invalid)
			{
				m_startAnim = _startAnim;
				m_totalDuration += m_startAnim.length;
			}
			else
			{
				m_startAnim = s_emptyAnim;
			}

			if(_endAnim != null && _endAnim.state != QueuedAnimState.Invalid)
			{
				m_endingAnim = _endAnim;
				m_totalDuration += m_endingAnim.length;
			}
			else
			{
				m_endingAnim = s_emptyAnim;
			}
		}

		internal bool NearCompletion(float _timeMargin)
		{
			// With no valid anims the motion counts as already complete.
			if(m_totalDuration == 0)
			{
				return true;
			}

			float startTime = m_startAnim == null ? 1.0f : m_startAnim.normalizedTime;
			float endTime = m_endingAnim == null ? 1.0f : m_endingAnim.normalizedTime;

			// Hit completion time
			if(startTime + endTime >= 2)
			{
				// Each normalizedTime reaches 1 when its anim ends, so a sum of 2 or more means
				// both have finished.
				return true;
			}

			float remainingTime = 0;

			// How much is left in anim1
			if(startTime < 1)
			{
				// For example, startTime 0.25 with length 2 leaves 1.5s.
				remainingTime = (1.0f - startTime) * m_startAnim.length;
			}

			// In anim2
			if(endTime < 1.0f)
			{
				remainingTime += (1.0f - endTime) * m_endingAnim.length;
			}

			return remainingTime <= _timeMargin;
		}

		// A value between 0..1 saying how far thru the jump we are in terms of time, normalised from animations If there's no self managed anim - we get a 1
		internal float PropThrough()
		{
			float startTime = m_startAnim == null ? 1.0f : m_startAnim.normalizedTime;
			float endTime = m_endingAnim == null ? 1.0f : m_endingAnim.normalizedTime;

			if(m_totalDuration <= 0 || startTime + endTime >= 2)
			{
				return 1;
			}

			if(startTime < 0)
			{
				return 0;
			}

			// For example, start finished (1.0, length 1) and end halfway (0.5, length 2) gives
			// elapsed 2 of total 3, so about 0.67.
			float elapsed = startTime * m_startAnim.length;
			if(endTime > 0)
			{
				elapsed += endTime * m_endingAnim.length;
			}

			return elapsed / m_totalDuration;
		}
	}
}
