using System;
using StageGame;
using GameCodeShared;

/// <summary>
/// This component describes the stroking area on the cat including the area auto
/// judging data and the reactions the cat may make when in this location.
/// </summary>
[System.Serializable]
public class StrokingAreaData
{
	/// <summary>
	/// The touch component attached to this space
	/// </summary>
	public StrokingComponent shape;

	/// <summary>
	/// Works out which reactions the cat may have here.
	/// </summary>
	public string[] reactions;
	
	public float reactionCooldown = 0;

	/// <summary>
	/// WHich celebration animations may play when the screen is scored.
	/// </summary>
	public string[] celebrations;
	
	/// <summary>
	/// The position after this one on the satisfying.
	/// </summary>
	public string nextPosition;
	
	/// <summary>
	/// The amount of points this area is worth per game delta time on the satisfying
	/// </summary>
	public float scorePerTime = 0.0f;
	
	/// <summary>
	/// The amount of points this area is worth per unit of movement distance on the satisfying
	/// </summary>
	public float scorePerDistance = 0.0f;
	
	/// <summary>
	/// The threshold a score needs to be when it is scored to count as being complete
	/// </summary>
	public float scoreCompleteThreshold = 10.0f;
	
	/// <summary>
	/// The score group
	/// </summary>
	public int scoreGroup = 0;

	public int dirtRemovalRegion = -1;

	private bool m_resolved = false;
	private AnimationSequence[] m_reactions;
	private AnimationSequence[] m_celebrations;
	private StrokingPositionData m_nextPosition;
	private StrokingPositionData m_thisPosition;

	/// <summary>
	/// Resolves links
	/// </summary>
	/// <param name='_script'>
	/// The mini-game script
	/// </param>
	/// <param name='_thisPosition'>
	/// Position belonging to this data
	/// </param>
	public void ResolveLinks(StrokeAndCleanScript _script, StrokingPositionData _thisPosition)
	{
		// Runs once only; later calls with another script or position are ignored.
		if (m_resolved) return;
		m_resolved = true;
		
		m_thisPosition = _thisPosition;
		
		// A null or empty list leaves m_reactions null, which PlayReaction treats as having no
		// reaction.
		if (reactions != null && reactions.Length > 0)
		{
			m_reactions = new AnimationSequence[reactions.Length];
			
			for(int n = 0; n != reactions.Length; ++n)
			{
				// A name may resolve to null; PlayReaction then pops any current sequence.
				m_reactions[n] = AnimationSequence.ResolveLink(reactions[n]);
			}
		}
		
		if (celebrations != null && celebrations.Length > 0)
		{
			m_celebrations = new AnimationSequence[celebrations.Length];
			
			for(int n = 0; n != celebrations.Length; ++n)
			{
				m_celebrations[n] = AnimationSequence.ResolveLink(celebrations[n]);
			}
		}
		
		// With no next name, GetNextPosition returns null.
		if (nextPosition != null && nextPosition != String.Empty)
		{
			m_nextPosition = _script.LookupStrokingPosition(nextPosition);
		}
	}
	
	/// <summary>
	/// Setups the touch component for scoring
	/// </summary>
	public void PrepareForScoring()
	{
		if (shape != null)
		{
			shape.extentArea = false;
			// A negative threshold marks this shape as an area to avoid.
			shape.badArea = scoreCompleteThreshold < 0.0f;
			// Until ResolveLinks sets m_thisPosition, Score drops every call.
			shape.scoreAddDelegate = Score;
		}
	}
	
	/// <summary>
	/// Scores this area on the satisfying.
	/// </summary>
	/// <param name='_time'>
	/// The time.
	/// </param>
	/// <param name='_distance'>
	/// The distance.
	/// </param>
	private void Score(float _time, float _distance)
	{
		if (m_thisPosition != null)
		{
			// Example: time 0.5 × scorePerTime 4 plus distance 2 × scorePerDistance 1.5 adds 5
			// points.
			m_thisPosition.Score(this, scoreGroup, (_time * scorePerTime) + (_distance * scorePerDistance), scoreCompleteThreshold);
		}
	}
	
	/// <summary>
	/// Plays the reaction.
	/// </summary>
	/// <param name='_sequences'>
	/// The sequencing engine
	/// </param>
	/// <param name='_random'>
	/// The random number generator
	/// </param>
	/// <param name='_seq'>
	/// The animation sequence
	/// </param>
	public void PlayReaction(AnimationSequencePlayer _sequences, System.Random _random, ref AnimationSequenceInstance _seq)
	{
		AnimationSequence anim = null;
		if (m_reactions != null && m_reactions.Length > 0)
		{
			// Next's upper bound is exclusive, so the index runs 0 to Length-1.
			anim = m_reactions[_random.Next(0, m_reactions.Length)];
		}
		
		if (anim == null)
		{
			// Pops the running reaction and clears the caller's reference so it never holds a
			// popped instance.
			if (_seq != null)
			{
				_sequences.Pop(_seq);
				_seq = null;
			}
			return;
		}

		if (_seq == null)
		{
			_seq = _sequences.Push(anim);
		}
		else if (_seq.sequence != anim || _seq.state != AnimationSequence.State.Looping)
		{
			_seq = _sequences.ReplaceCurrent(_seq, anim);
		}
	}
	
	/// <summary>
	/// Pushes the celebration onto the animation sequencing engine
	/// </summary>
	/// <returns>
	/// The animation sequence instance
	/// </returns>
	/// <param name='_sequences'>
	/// The sequencing engine
	/// </param>
	/// <param name='_random'>
	/// The random number generator
	/// </param>
	public AnimationSequenceInstance PushCelebration(AnimationSequencePlayer _sequences, System.Random _random)
	{
		AnimationSequence anim = null;
		if (m_celebrations != null && m_celebrations.Length > 0)
		{
			anim = m_celebrations[_random.Next(0, m_celebrations.Length)];
		}
		
		// Returns null when there are no celebrations or the chosen one is null.
		if (anim != null)
		{
			return _sequences.Push(anim);
		}
		
		return null;
	}
	
	/// <summary>
	/// Gets the next position on the path
	/// </summary>
	/// <returns>
	/// The next position on the path
	/// </returns>
	public StrokingPositionData GetNextPosition()
	{
		return m_nextPosition;
	}

}
