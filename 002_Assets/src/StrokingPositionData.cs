/*
 * Drives one stroking pose, in which several stroke areas feed per-group scores until one area
 * completes or fails. ResolveLinks must run first, since it sets the idle sequence that
 * PushIdleSequence pushes. Run calls PrepareForScoring to reset state and register the area shapes
 * with the touch system. It then loops once per frame, playing reactions from Score's most recent
 * stroke, and clears the touch components when done.
 */
using UnityEngine;
using System.Collections;
using GameCodeShared;
using System.Collections.Generic;

[System.Serializable]
public class StrokingPositionData
{
	public bool isComplete
	{
		get
		{
			// A failed pose also counts as complete, so the Run loop stops on either outcome.
			return m_completedArea != null || m_failedArea != null;
		}
	}
	public bool hasFailed
	{
		get
		{
			return m_failedArea != null;
		}
	}
	public string name;
	public string mainSequence;
	public StrokingAreaData[] strokes;
	public StrokingComponent[] cubShape;
	public Camera cameraAngle;
	public StrokingCameraData[] cameraTransition;

	public void ResolveLinks(StrokeAndCleanScript _script)
	{
		if(mainSequence!=null && mainSequence!=string.Empty)
		{
			m_idle = AnimationSequence.ResolveLink(mainSequence);
		}
		if(strokes!=null && strokes.Length>0)
		{
			foreach(StrokingAreaData stroke in strokes)
			{
				stroke.ResolveLinks(_script, this);
			}
		}
	}

	/// <summary>
	/// Clears the outcome of any previous run, so the same pose data can be run again.
	/// </summary>
	public void PrepareForScoring(StrokingTouchSystem _touchSystem, StrokingEffectsSpec _effectsSpec)
	{
		m_scores = null;
		m_completedArea = null;
		m_failedArea = null;
		m_lastStroked = null;

		List<StrokingComponent> components = new List<StrokingComponent>();
		if(strokes!=null && strokes.Length>0)
		{
			foreach(StrokingAreaData stroke in strokes)
			{
				stroke.PrepareForScoring();
				components.Add(stroke.shape);
			}
		}
		if(cubShape!=null && cubShape.Length>0)
		{
			foreach(StrokingComponent component in cubShape)
			{
				// Cub shape pieces are only flagged as extent areas and are passed separately from
				// the scored stroke shapes.
				component.extentArea = true;
			}
		}
		_touchSystem.SetStrokingComponents(components, _effectsSpec, coverageMultiplier, cubShape, false);
	}
	public AnimationSequenceInstance PushIdleSequence(AnimationSequencePlayer _sequences, AnimationSequenceInstance _replace)
	{
		if(_replace!=null)
		{
			return _sequences.ReplaceCurrent(_replace, m_idle);
		}
		return _sequences.Push(m_idle);
	}
	public AnimationSequenceInstance PushCelebration(AnimationSequencePlayer _sequences, System.Random _random)
	{
		if(m_completedArea!=null)
		{
			return m_completedArea.PushCelebration(_sequences, _random);
		}
		return null;
	}
	/// <summary>
	/// Scores add up per group, not per area. A negative _complete is a failure threshold: with -2,
	/// deltas of -1 and -1 fail. A positive one is a goal: with 3, three deltas of 1 complete, and
	/// any drop below 0 fails. A _complete of 0 decides nothing.
	/// </summary>
	public void Score(StrokingAreaData _area, int _group, float _delta, float _complete)
	{
		if(m_scores==null)
		{
			m_scores = new Dictionary<int, float>();
		}
		float score = 0f;
		if(!m_scores.TryGetValue(_group, out score))
		{
			m_scores[_group] = 0f;
		}
		score = score + _delta;
		m_lastStroked = _area;
		m_timeSinceLastStroked = 0f;
		m_scores[_group] = score;
		if((_complete<0f && score<=_complete) || (_complete>0f && score<0f))
		{
			// Failures are ignored while cleaning, so only completion can end a cleaning run.
			if(!m_isCleaning)
				m_failedArea = _area;
		}
		else if(_complete>0f && score>=_complete)
		{
			m_completedArea = _area;
		}
	}
	public IEnumerator Run(StrokingTouchSystem _touchSystem, AnimationSequencePlayer _sequences, MainInteractionScript _mainScript, System.Random _random, float _strokingTimeout, float _strokingSmoothTime, StrokingEffectsSpec _effectsSpec, bool _isCleaning)
	{
		m_isCleaning = _isCleaning;

		PrepareForScoring(_touchSystem, _effectsSpec);

		AnimationSequenceInstance reactionSeq = null;
		StrokingAreaData curArea = null;
		float timeSinceReaction = 0f;
		// A normal run also ends on touch inactivity timeout; a cleaning run only ends on
		// completion or failure.
		while((!_isCleaning && _touchSystem.timeInactive<_strokingTimeout && !isComplete) || (_isCleaning && !isComplete))
		{
			timeSinceReaction = timeSinceReaction + Time.deltaTime;
			// A reaction fires for a recent stroke on a new area, or on the same area once its
			// reaction has been popped and its cooldown has passed.
			if(m_lastStroked!=null
				&& (m_lastStroked!=curArea || reactionSeq==null)
				&& m_timeSinceLastStroked<=_strokingSmoothTime
				&& (m_lastStroked!=curArea || timeSinceReaction>curArea.reactionCooldown))
			{
				curArea = m_lastStroked;
				curArea.PlayReaction(_sequences, _random, ref reactionSeq);
				timeSinceReaction = 0f;
			}
			else
			{
				m_timeSinceLastStroked = m_timeSinceLastStroked + Time.deltaTime;
				if(reactionSeq!=null)
				{
					if(!(reactionSeq.state==AnimationSequence.State.Pending || reactionSeq.state==AnimationSequence.State.Playing))
					{
						// A finished reaction stays until strokes stop for longer than the smooth
						// time, so continued stroking keeps it rather than restarting it.
						if(m_timeSinceLastStroked>_strokingSmoothTime || reactionSeq.state==default(AnimationSequence.State))
						{
							if(reactionSeq!=null)
							{
								_sequences.Pop(reactionSeq);
								reactionSeq = null;
							}
						}
					}
				}
			}

			// Attention rises with idleness: 1.5 s inactive against a 3 s timeout gives 0.5.
			if(reactionSeq==null)
				_mainScript.headLookAttentiveness = _touchSystem.timeInactive / _strokingTimeout;
			else
				_mainScript.headLookAttentiveness = 0f;
			yield return null;
		}
		if(reactionSeq!=null)
		{
			_sequences.Pop(reactionSeq);
			reactionSeq = null;
		}
		if(_isCleaning)
			_touchSystem.SetStrokingComponents(null, null, 0f, null, hasFailed);
		else
			_touchSystem.SetStrokingComponents(null, null, 0f, null, hasFailed || _touchSystem.timeInactive>=_strokingTimeout);
	}
	/// <summary>
	/// Only a completed area chooses a next pose; a failure or timeout returns null.
	/// </summary>
	public StrokingPositionData GetNextPosition()
	{
		if(m_completedArea!=null)
		{
			return m_completedArea.GetNextPosition();
		}
		return null;
	}
	AnimationSequence m_idle;
	bool m_isCleaning;
	Dictionary<int, float> m_scores;
	StrokingAreaData m_completedArea;
	StrokingAreaData m_failedArea;
	StrokingAreaData m_lastStroked;
	float m_timeSinceLastStroked;
	public float coverageMultiplier = 1f;
}
