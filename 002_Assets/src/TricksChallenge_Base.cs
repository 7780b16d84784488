/*
 * Runs a trick-sequence challenge as a state machine, and a subclass fills it in through virtual
 * hooks. Begin builds the GUI and audio source, then calls InitAudio and then InitChallenge;
 * InitChallenge must fill m_trickList and set the state. Advance is called every frame and returns
 * false once AllComplete is reached, after which End releases the audio. Trick input arrives
 * through TrickPlayed, TrickLooped and BadGesture. A correct trick moves CurrentTrickIndex
 * forward, and a mistake moves it back to the start of the current sequence.
 * TrickAnimationFinished hands the GUI the next trick only after the index has changed.
 */
using System.Collections.Generic;
using FrontEnd;
using GameCodeShared;
using GestureLib;
using UnityEngine;
using Utils;

public abstract class TricksChallenge_Base : ITricksChallenge
{
	/// <summary>
	/// Advance treats PreStart and Running as play phases and ChallengeFailed, ChallengeComplete
	/// and AnimationComplete as post-game phases, and reports completion once AllComplete is
	/// reached.
	/// </summary>
	protected enum State
	{
		Uninitialised,
		PreStart,
		Running,
		ChallengeFailed,
		ChallengeComplete,
		AnimationComplete,
		ScoringComplete,
		AllComplete
	}

	protected const float c_delayAfterIncorrectMax = 0.5f;

	/// <summary>
	/// Expected in pairs: even slots hold sequence-start markers and odd slots hold the trick to
	/// perform, which is why CurrentTrickIndex is kept odd.
	/// </summary>
	protected List<TrickSequenceElement> m_trickList;

	/// <summary>
	/// Even slot of the marker heading the sequence being played; a mistake sends play back to the
	/// trick just after it.
	/// </summary>
	protected int m_currentSequenceStartIdx = -1;
	private int m_currentTrickIndex_Backing;

	/// <summary>
	/// True from each index change until the GUI has been given the new trick; while true,
	/// non-touch bad gestures are not counted as mistakes.
	/// </summary>
	protected bool m_trickChanged = true;

	/// <summary>
	/// Counts loops of the current trick toward its m_loopsForRepeat; reset whenever the index
	/// changes.
	/// </summary>
	protected int m_loopCount;

	/// <summary>
	/// Set to 0.5 seconds by a mistake and counted down in Advance; while it is zero or more
	/// TrickAnimationFinished does nothing, and the initial -1 lets it run.
	/// </summary>
	private float m_delayAfterIncorrect = -1f;

	protected ITricksGUI m_gui;

	protected IAudioSource AudioSource;

	/// <summary>
	/// Last pause request seen by PauseAudio, so it only acts when the request changes.
	/// </summary>
	private bool m_gamePaused;

	/// <summary>
	/// True only when PauseAudio itself paused a playing sound, so Resume is never called on audio
	/// that was not playing.
	/// </summary>
	private bool m_audioPaused;

	protected State ChallengeState { get; set; }

	public TrickID GetCurrentTrickID()
	{
		TrickSequenceElement currentTrick = GetCurrentTrick();
		// Falls back to SequenceStart when the index is outside the list.
		return (currentTrick != null) ? currentTrick.m_id : TrickID.SequenceStart;
	}

	public virtual void SetFailureReason(Trick.TrickFailureReason _reason)
	{
	}

	public virtual void HandleScreenResize(FrontEndScreen _screen)
	{
		if (m_gui != null)
		{
			m_gui.HandleScreenResize(_screen);
		}
	}

	/// <summary>
	/// Returns true when the trick is ignored outside Running or counts as correct, and false for a
	/// lead-in move, a wrong trick or an exhausted list. Example: with HighJump needed, Sit returns
	/// false with no penalty, SittingJump is accepted, and any other trick resets the sequence.
	/// </summary>
	public bool TrickPlayed(TrickID _trick)
	{
		if (ChallengeState != State.Running)
		{
			return true;
		}
		OnTrickPlayed(_trick);
		TrickSequenceElement currentTrick = GetCurrentTrick();
		if (currentTrick == null)
		{
			return false;
		}
		if (IsCorrectPreTrick(_trick, currentTrick.m_id))
		{
			return false;
		}
		if (_trick == currentTrick.m_id || IsAcceptableAlternative(_trick, currentTrick.m_id))
		{
			TrickCorrect(_trick);
			return true;
		}
		TrickIncorrect(true);
		return false;
	}

	public void TrickLooped(TrickID _trick)
	{
		if (ChallengeState != State.Running)
		{
			return;
		}
		TrickSequenceElement currentTrick = GetCurrentTrick();
		if (currentTrick != null && currentTrick.m_id == _trick)
		{
			// The pre-increment counts this loop first, so with m_loopsForRepeat 2 the second loop
			// of the matching trick advances.
			if (currentTrick.m_loopsForRepeat <= ++m_loopCount)
			{
				TrickCorrect(_trick);
			}
		}
	}

	public void BadGesture(GestureState _gestureState)
	{
		// Touches only matter after play ends, where they skip ahead through QuickFinishScoring;
		// other gestures count as mistakes once the current trick has been shown.
		if (_gestureState.Type == GestureState.Types.Touch)
		{
			if (ChallengeState == State.ChallengeComplete || ChallengeState == State.ChallengeFailed || ChallengeState == State.AnimationComplete)
			{
				QuickFinishScoring();
			}
		}
		else if (!m_trickChanged)
		{
			TrickIncorrect(false);
		}
	}

	public void TrickAnimationFinished()
	{
		// Waits until the index has moved and any mistake delay has dropped below zero.
		if (!m_trickChanged || m_delayAfterIncorrect >= 0f)
		{
			return;
		}
		// Reaching the CoinDrop slot ends play here rather than in TrickCorrect, because that slot
		// is a real element and TrickCorrect does not see the list as exhausted.
		if (GetCurrentTrick() != null && GetCurrentTrick().m_id == TrickID.CoinDrop)
		{
			m_gui.OnReadyForTrick(GetTrick);
			ChallengeState = State.AnimationComplete;
			OnChallengeComplete();
		}
		else
		{
			m_gui.OnReadyForTrick(GetTrick);
		}
		m_trickChanged = false;
		// Post-game states move one step on once the animation has played out.
		if (ChallengeState == State.ChallengeComplete || ChallengeState == State.ChallengeFailed)
		{
			ChallengeState = State.AnimationComplete;
		}
		else if (ChallengeState == State.ScoringComplete)
		{
			ChallengeState = State.AllComplete;
		}
	}

	public void Begin()
	{
		m_gui = new TricksChallengeGUI();
		AudioSource = AudioSourceWrapper.GetAudioSource(Camera.main.gameObject);
		InitAudio();
		InitChallenge();
	}

	public void End()
	{
		AudioSourceWrapper.ReturnAudioSource(ref AudioSource);
		OnEnd();
	}

	public bool Advance(float _time)
	{
		m_gui.Advance();
		// A near-zero time step is treated as the game being paused.
		PauseAudio(_time < 1E-05f);
		if (m_delayAfterIncorrect > 0f)
		{
			m_delayAfterIncorrect -= _time;
		}
		switch (ChallengeState)
		{
		case State.PreStart:
			if (!OnAdvance_PreGame(_time))
			{
				ChallengeState = State.Running;
			}
			break;
		case State.Running:
			if (!OnAdvance_Running(_time))
			{
				ChallengeState = State.ChallengeFailed;
			}
			break;
		case State.ChallengeFailed:
		case State.ChallengeComplete:
			if (!OnAdvance_PostGame(_time))
			{
				ChallengeState = State.AllComplete;
			}
			break;
		case State.AnimationComplete:
			if (!OnAdvance_PostGame(_time))
			{
				ChallengeState = State.AllComplete;
			}
			break;
		case State.Uninitialised:
			Dbg.Log("ERROR: Tricks challenge in inconsistent state!");
			break;
		}
		return ChallengeState != State.AllComplete;
	}

	public bool IsPaused()
	{
		return ChallengeState != State.Running;
	}

	protected virtual void InitAudio()
	{
	}

	protected virtual void InitChallenge()
	{
	}

	protected virtual bool OnAdvance_PreGame(float _time)
	{
		return false;
	}

	protected virtual bool OnAdvance_Running(float _time)
	{
		return true;
	}

	protected virtual bool OnAdvance_PostGame(float _time)
	{
		return false;
	}

	protected virtual void OnChallengeComplete()
	{
	}

	protected virtual void OnTrickSequenceComplete(int _sequenceIdx)
	{
	}

	protected virtual void OnTrickPlayed(TrickID _trick)
	{
	}

	protected virtual void OnTrickCorrect(TrickID _trick)
	{
	}

	protected virtual void OnTrickIncorrect(bool _trickPlayed)
	{
	}

	protected virtual void QuickFinishScoring()
	{
	}

	protected virtual void OnEnd()
	{
	}

	protected TrickSequenceElement GetTrick(int _index)
	{
		// Out-of-range indices, including -1 before a sequence start is set, give null instead of
		// throwing.
		return (_index < m_trickList.Count && _index >= 0) ? m_trickList[_index] : null;
	}

	protected TrickSequenceElement GetCurrentTrick()
	{
		return GetTrick(CurrentTrickIndex);
	}

	protected int CurrentTrickIndex
	{
		get
		{
			return m_currentTrickIndex_Backing;
		}
		set
		{
			// Rounds up to the next odd index: 0 or 1 becomes 1, and 4 or 5 becomes 5. A marker in
			// the slot before updates the sequence start; past the end of the list the start keeps
			// its old value.
			m_currentTrickIndex_Backing = 2 * (value / 2) + 1;
			if (GetTrick(CurrentTrickIndex - 1) != null)
			{
				m_currentSequenceStartIdx = CurrentTrickIndex - 1;
			}
			m_trickChanged = true;
			m_loopCount = 0;
		}
	}

	private void TrickCorrect(TrickID _trick)
	{
		if (m_trickChanged)
		{
			m_gui.OnReadyForTrick(GetTrick);
			m_trickChanged = false;
		}
		// Saved before advancing so a change of sequence can be detected: when the new index
		// follows a fresh marker, the finished sequence's start is reported.
		int currentSequenceStartIdx = m_currentSequenceStartIdx;
		CurrentTrickIndex += 2;
		m_gui.OnTrickCorrect(CurrentTrickIndex);
		OnTrickCorrect(_trick);
		bool noTricksLeft = GetCurrentTrick() == null;
		if (currentSequenceStartIdx != m_currentSequenceStartIdx || noTricksLeft)
		{
			OnTrickSequenceComplete(currentSequenceStartIdx);
		}
		if (noTricksLeft)
		{
			ChallengeState = State.ChallengeComplete;
			OnChallengeComplete();
		}
	}

	private void TrickIncorrect(bool _trickPlayed)
	{
		if (ChallengeState == State.Running)
		{
			// Jumps back to the first trick of the current sequence and blocks
			// TrickAnimationFinished for half a second.
			CurrentTrickIndex = m_currentSequenceStartIdx + 1;
			m_gui.OnTrickIncorrect(CurrentTrickIndex);
			m_delayAfterIncorrect = 0.5f;
			OnTrickIncorrect(_trickPlayed);
		}
	}

	private void PauseAudio(bool _pause)
	{
		if (AudioSource != null)
		{
			if (m_gamePaused != _pause)
			{
				// Pauses only if audio is actually playing, and resumes only if this method paused
				// it.
				if (_pause && AudioSource.IsPlaying())
				{
					AudioSourceWrapper.Pause(AudioSource);
					m_audioPaused = true;
				}
				else if (!_pause && m_audioPaused)
				{
					AudioSourceWrapper.Resume(AudioSource);
					m_audioPaused = false;
				}
			}
			m_gamePaused = _pause;
		}
	}

	/// <summary>
	/// Moves that lead into the needed trick, such as Sit before SittingJump, SpinOnBum or
	/// HighJump, are neither accepted nor counted as mistakes.
	/// </summary>
	private static bool IsCorrectPreTrick(TrickID _trickPlayed, TrickID _trickNeeded)
	{
		switch (_trickPlayed)
		{
		case TrickID.BallerinaDummy:
			return _trickNeeded == TrickID.Ballerina;
		case TrickID.Sit:
			return _trickNeeded == TrickID.SittingJump || _trickNeeded == TrickID.SpinOnBum || _trickNeeded == TrickID.HighJump;
		default:
			return false;
		}
	}

	/// <summary>
	/// Accepts a spin jump in either direction for SpinJump, swaps left and right for each other,
	/// and treats HighJump and SittingJump as interchangeable.
	/// </summary>
	private static bool IsAcceptableAlternative(TrickID _trickPlayed, TrickID _trickNeeded)
	{
		switch (_trickNeeded)
		{
		case TrickID.SpinJump:
			return _trickPlayed == TrickID.SpinJumpRight || _trickPlayed == TrickID.SpinJumpLeft;
		case TrickID.SpinJumpLeft:
			return _trickPlayed == TrickID.SpinJumpRight;
		case TrickID.SpinJumpRight:
			return _trickPlayed == TrickID.SpinJumpLeft;
		case TrickID.HighJump:
			return _trickPlayed == TrickID.SittingJump;
		case TrickID.SittingJump:
			return _trickPlayed == TrickID.HighJump;
		default:
			return false;
		}
	}
}
