using UnityEngine;


namespace AgilityGame
{
	// Describes a motion
	struct ScoredMotion
	{
		internal MotionType m_motion;
		internal int m_score;

		// Constructor
		internal ScoredMotion(MotionType _motion, int _score)
		{
			m_motion = _motion;
			m_score = _score;
		}
	}

	class SignalHelper
	{
		float m_signalLightTimer;
		float m_flashCount;
		float m_flashRate = 4; // seconds per flash
		Signal m_signalLightVal; // Which light should be on. Probably ok to change this between different segments as long as this object is updated each frame.
		Signal m_signalLightFlashingVal; // Which light should be on. Probably ok to change this between different segments as long as this object is updated each frame.
		CourseSegment m_signalLightSegment;
		CourseSegment m_signalLightFlashingSegment;

		static PrefabFlags GetFlags(Signal _type)
		{
			switch(_type)
			{
				case Signal.Off:
					return PrefabFlags.StartingFlags;
				case Signal.On:
					return PrefabFlags.Black | PrefabFlags.On;
				case Signal.Good:
					return PrefabFlags.Green | PrefabFlags.On;
				case Signal.Clumsy:
					return PrefabFlags.Amber | PrefabFlags.On;
				case Signal.Bad:
					return PrefabFlags.Red | PrefabFlags.On;
				default:
					return PrefabFlags.None;
			}
		}

		// Statically set the light status of a particular segment.
		internal void SetSignalSegment(CourseSegment _segment, Signal _val)
		{
			// The old static segment is reset to StartingFlags only when the flashing logic isn't
			// also driving it.
			if(m_signalLightSegment != _segment && m_signalLightSegment != null)
			{
				// Restore old segment to be off if not referenced by flashing
				if(m_signalLightSegment != m_signalLightFlashingSegment)
				{
					m_signalLightSegment.SetCondition(PrefabFlags.StartingFlags);
				}
			}
			m_signalLightSegment = _segment;

			m_signalLightVal = _val;
		}

		// Statically set the light status
		internal void SetSignal(Signal _val)
		{
			m_signalLightVal = _val;
		}

		// Statically set the light status
		internal void SetToFlashing(Signal _val)
		{
			// With no static segment, the current flashing segment is reused, so only the value
			// changes.
			CourseSegment seg = m_signalLightSegment == null ? m_signalLightFlashingSegment : m_signalLightSegment;
			SetFlashingSignalSegment(seg, _val);
		}

		// Statically set the light status of a particular segment.
		void SetFlashingSignalSegment(CourseSegment _segment, Signal _val)
		{
			if(m_signalLightFlashingSegment != _segment)
			{
				// Restore old segment to be off if not referenced by flashing
				if(m_signalLightFlashingSegment != null)
				{
					m_signalLightFlashingSegment.SetCondition(PrefabFlags.StartingFlags);
				}

				// New timer, with no flash animation
				m_signalLightTimer = 0;

				// Did we change to flashing?
				if(m_signalLightSegment == _segment)
				{
					// A segment that switches to flashing is dropped from static control, so
					// Update doesn't drive it from both paths.
					m_signalLightSegment = null;
				}

				m_signalLightFlashingSegment = _segment;

			}
			if(_val != m_signalLightFlashingVal)
			{
				m_signalLightFlashingVal = _val;
				// A new value restarts the timer, so the flash sequence begins again.
				m_signalLightTimer = 0;
			}
		}


		// Update lighting for a moving segment
		// Called every frame to update the lights
		internal void Update()
		{
			// Non flashing setting is used amber red until jumping
			if(m_signalLightSegment != null)
			{
				m_signalLightSegment.SetCondition(GetFlags(m_signalLightVal));
			}

			if(m_signalLightFlashingSegment != null)
			{
				// The timer grows m_flashRate units per second. Each whole unit is one cycle: the
				// first half shows the flashing value, the second half Signal.On.
				m_signalLightTimer += Time.deltaTime * m_flashRate;

				Signal signalLightVal;

				// Can assumed that flashcount here is always less than 1
				if(m_signalLightTimer < m_flashCount)
				{
					float part = m_signalLightTimer - Mathf.Floor(m_signalLightTimer);
					bool flashingOn = part < 0.5;

					// Flashing, but should now go solid
					// Note, will end up and stop solid at the amber/red stage.
					signalLightVal = flashingOn ? m_signalLightFlashingVal : Signal.On;
				}
				else
				{
					signalLightVal = m_signalLightFlashingVal;
				}

				m_signalLightFlashingSegment.SetCondition(GetFlags(signalLightVal));
			}
		}

	};
}
