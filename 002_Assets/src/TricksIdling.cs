/*
 * Tracks one looping idle animation on an AnimationQueue. IsIdling is true only while that loop
 * plays with weight above 0.95, so a cross-fade still in progress counts as not idle.
 */
using UnityEngine;

public class TricksIdling
{
	protected string m_baseLoop;

	/// <summary>
	/// Replaced on every QueueIdling or StartIdlingNow call.
	/// </summary>
	protected QueuedAnimation m_baseAnimState;

	#region CONSTRUCTION

	public TricksIdling(string _baseLoop)
	{
		m_baseLoop = _baseLoop;
	}

	#endregion CONSTRUCION

	#region PUBLIC METHODS

	public bool IsIdling()
	{
		return m_baseAnimState != null && m_baseAnimState.state == QueuedAnimState.Playing
			&& m_baseAnimState.weight > 0.95f;
	}

	public void QueueIdling(AnimationQueue _animQueue, float _crossFade)
	{
		m_baseAnimState = _animQueue.QueueAnim(m_baseLoop, _crossFade, true);
	}

	public void StartIdlingNow(AnimationQueue _animQueue, float _crossFade)
	{
		m_baseAnimState = _animQueue.PlayAnimNow(m_baseLoop, _crossFade, true);
	}

	public void Advance()
	{
	}

	#endregion PUBLIC METHODS
}
