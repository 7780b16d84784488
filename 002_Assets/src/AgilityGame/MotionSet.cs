using System;
using UnityEngine;
using System.Xml.Serialization;

namespace AgilityGame
{

	public class MotionEntry
	{
		[XmlAttributeAttribute("Gesture")]
		public UserInput m_input;

		/// <summary>
		/// NumMotionTypes marks "not given"; the constructor then keeps the default motion for that
		/// input.
		/// </summary>
		[XmlAttributeAttribute("Motion")]
		public MotionType m_motion = MotionType.NumMotionTypes;

		[XmlAttributeAttribute("LateMotion")]
		public MotionType m_lateMotion = MotionType.NumMotionTypes;

		[XmlAttributeAttribute("Score")]
		public int m_score = 0;

		[XmlAttributeAttribute("LateScore")]
		public int m_lateScore = 0;
	}

	class AgilityMotionSet
	{
		// Used for testing. Assign TRUE and all jump animations wil get tried
		public static bool s_autoPlay = false;

		/// <summary>
		/// Indexed by (int)UserInput, with one slot per input. The constructor fills defaults for
		/// None, Early, Good, Late and Last.
		/// </summary>
		MotionType[] m_motions = new MotionType[(int)UserInput.Num]; // motions, with an entry for each game using for each of none early, late, tap
		MotionType[] m_lateMotions = new MotionType[(int)UserInput.Num];
		int[] m_score = new int[(int)UserInput.Num];
		int[] m_lateScore = new int[(int)UserInput.Num];

		// Constructor
		internal AgilityMotionSet()
		{
			m_motions [(int)UserInput.None] = MotionType.NoAction;
			m_motions [(int)UserInput.Early] = MotionType.StdJump;
			m_motions [(int)UserInput.Good] = MotionType.HighJump;
			m_motions [(int)UserInput.Late] = MotionType.WallRun;
			m_motions [(int)UserInput.Last] = MotionType.VLongJump;

			m_lateMotions [(int)UserInput.None] = MotionType.NoAction;
			m_lateMotions [(int)UserInput.Early] = MotionType.StdJump;
			m_lateMotions [(int)UserInput.Good] = MotionType.HighJump;
			m_lateMotions [(int)UserInput.Late] = MotionType.WallRun;
			m_lateMotions [(int)UserInput.Last] = MotionType.VLongJump;
			
		}

		// Constructor
		internal AgilityMotionSet(MotionEntry[] _entries) : this()
		{
			if(_entries != null)
			{
				foreach(MotionEntry entry in _entries)
				{
					// Entries whose input is at or past UserInput.Num are ignored. A repeated
					// input overwrites the earlier entry.
					if((int)entry.m_input < (int)UserInput.Num)
					{
						int idx = (int)entry.m_input;
						if((int)entry.m_motion < (int)MotionType.NumMotionTypes)
						{
							m_motions [idx] = entry.m_motion;
						}
						if((int)entry.m_lateMotion < (int)MotionType.NumMotionTypes)
						{
							m_lateMotions [idx] = entry.m_lateMotion;
						}
						// Scores are always taken from the entry, even when the motion keeps its
						// default. An absent attribute gives 0.
						m_score [idx] = entry.m_score;
						m_lateScore [idx] = entry.m_lateScore;
					}
				}
			}
		}


		// Get the type of motion for a particular input
		// Fire off an error if the input is error (which shouldn't happen)
		// Return motion
		internal ScoredMotion GetMotionType(UserInput _input, UserTiming _timing)
		{
			// Only UserTiming.Good selects the on-time tables; every other timing uses the late
			// tables.
			return GetMotionType(_input, _timing == UserTiming.Good);
		}

		// Get the type of motion for a particular input
		// Fire off an error if the input is error (which shouldn't happen)
		// Return motion
		internal ScoredMotion GetMotionType(UserInput _input, bool _good)
		{
			// Fish out the appropriate motions and scores
			MotionType[] motions = _good ? m_motions : m_lateMotions;
			int[] scores = _good ? m_score : m_lateScore;

			int idx = (int)_input;
			if(idx < motions.Length)
			{
				// Return value and score
				return new ScoredMotion(motions [idx], scores [idx]);
			}
			else
			{
				throw new Exception("Invalid index");
			}
		}


		// Map a time and an input to a motion
		// Return motion
		internal ScoredMotion GetDefaultMotionType(bool _good)
		{
			if(s_autoPlay)
			{
				for(int cc = 0; cc < m_motions.Length; cc++)
				{
					MotionType mott = m_motions [cc];

					// Autoplay returns the first motion, in input order, whose enum value is at or
					// below Jump3. If none qualifies, it falls back to the None mapping.
					if((int)mott <= (int)MotionType.Jump3)
					{
						return new ScoredMotion(mott, m_score [cc]);
					}
				}
			}
			return GetMotionType(UserInput.None, _good);
		}

	};
}
