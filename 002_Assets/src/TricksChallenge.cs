/*
 * Create builds the challenge from its setup, and the base class drives its phases. InitChallenge
 * lays out the trick list and starts the sound; OnAdvance_PreGame counts down three seconds;
 * OnAdvance_Running offers a grabbable for each current trick and runs the clock. Each finished
 * sequence adds points and extra time. OnAdvance_PostGame then turns spare seconds into score. A
 * negative m_timeRemaining marks an untimed challenge, and every time bonus skips it.
 */
using System;
using System.Collections.Generic;
using FrontEnd;
using GameCodeShared;
using UnityEngine;
using Utils;

// A challenge read from TricksGame/Challenges.xml: sequences of tricks against the clock; spare time scores at the end.
public class TricksChallenge : TricksChallenge_Base
{
	private const float c_countDown = 3f;
	private const float c_tallyRate = 10f;		// spare seconds counted per second
	private const float c_grabDelay = 0.5f;

	private TricksChallengeSetup m_setup;
	private uint m_randomiser;
	private float m_timeRemaining;
	private float m_countDown = c_countDown;
	private int m_shownCount = -1;
	private float m_tallied;
	private int m_points;
	private TricksGrabbable m_grabbable;
	private int m_grabbableTrickIndex = -1;
	private AudioClip m_sound_CountDown;
	private AudioClip m_sound_Success;
	private AudioClip m_sound_Fail;

	// -1 when the challenge has no time limit.
	public float TimeRemaining { get { return m_timeRemaining; } }

	private float SpareTime { get { return Math.Max(m_timeRemaining, 0f); } }

	/// <summary>
	/// Points plus tallied seconds times the setup rate, truncated: 200 points and 4.5 s at 10 per
	/// second give 245.
	/// </summary>
	private int Score { get { return m_points + (int)(m_tallied * m_setup.m_pointsPerSpareSecond); } }

	private TricksChallenge(TricksChallengeSetup _setup)
	{
		ChallengeState = State.Uninitialised;
		m_setup = _setup;
		// A limit of zero or less makes the challenge untimed.
		m_timeRemaining = (_setup.m_timeLimit > 0f) ? _setup.m_timeLimit : -1f;
	}

	public static ITricksChallenge Create(TricksChallengeSetup _setup)
	{
		return new TricksChallenge(_setup);
	}

	protected override void InitAudio()
	{
		m_sound_CountDown = AudioLibrary.GetClip("GUI_3_2_1_GO");
		m_sound_Success = AudioLibrary.GetClip("GUI_challenge_success");
		m_sound_Fail = AudioLibrary.GetClip("GUI_challenge_fail");
	}

	protected override void InitChallenge()
	{
		// Each sequence opens with a start marker; the tricks inside a sequence are parted by empty slots.
		m_randomiser = (uint)GameState.RandomSeeded.Next();
		m_trickList = new List<TrickSequenceElement>();
		for (int i = 0; i < m_setup.m_trickRequirements.Count; ++i)
		{
			// The random seed maps slot i to a setup sequence; OnTrickSequenceComplete maps it
			// again with the same seed to find the same sequence.
			TrickSequence sequence = m_setup.m_trickRequirements[m_setup.ConvertSequenceIndex(i, m_randomiser)];
			for (int j = 0; j < sequence.Count; ++j)
			{
				// Three tricks A, B, C add Start(i), A, null, B, null, C, so tricks sit at odd
				// indices.
				m_trickList.Add((j == 0) ? new TrickSequenceStartElement(i) : null);
				m_trickList.Add(sequence[j]);
			}
		}
		m_currentSequenceStartIdx = 0;
		// Index 1 is the first trick, just past the opening marker at index 0.
		CurrentTrickIndex = 1;
		ChallengeState = State.PreStart;
		// The first flag shows the clock only for a timed challenge.
		m_gui.Init(m_timeRemaining >= 0f, true, false);
		m_gui.OnSequenceChanged(GetTrick);
		m_gui.OnReadyForTrick(GetTrick);
		m_gui.UpdateScore(0);
		m_gui.OnTimeChanged(SpareTime);
		AudioSourceWrapper.PlayOneShot(AudioSource, m_sound_CountDown, 1f);
	}

	protected override bool OnAdvance_PreGame(float _time)
	{
		m_countDown -= _time;
		// The ceiling is shown: with 2.3 s left the text reads "3", and at zero it is cleared. The
		// text changes only when the number does.
		int count = Math.Max(Mathf.CeilToInt(m_countDown), 0);
		if (count != m_shownCount)
		{
			m_shownCount = count;
			m_gui.UpdateStatusText((count > 0) ? count.ToString() : null);
		}
		return m_countDown > 0f;
	}

	protected override bool OnAdvance_Running(float _time)
	{
		// m_grabbableTrickIndex records which trick got a grabbable, so once one finishes no
		// second one is made for the same trick. Create may return null.
		if (m_grabbable == null && m_grabbableTrickIndex != CurrentTrickIndex && GetCurrentTrick() != null)
		{
			m_grabbableTrickIndex = CurrentTrickIndex;
			m_grabbable = TricksGrabbable.Create(GetCurrentTrick().GetGrabbableData());
			if (m_grabbable != null)
			{
				m_grabbable.BonusDelegate = OnGrabbableBonus;
				m_grabbable.Show();
			}
		}
		if (m_grabbable != null && !m_grabbable.Advance(_time))
		{
			m_grabbable = null;
		}
		// An untimed challenge never runs out of time here.
		if (m_timeRemaining < 0f)
		{
			return true;
		}
		// Clamped at zero; on reaching zero the fail sound plays and the phase ends.
		m_timeRemaining = Math.Max(m_timeRemaining - _time, 0f);
		m_gui.OnTimeChanged(m_timeRemaining);
		if (m_timeRemaining > 0f)
		{
			return true;
		}
		AudioSourceWrapper.PlayOneShot(AudioSource, m_sound_Fail, 1f);
		return false;
	}

	protected override bool OnAdvance_PostGame(float _time)
	{
		// Ten spare seconds count per second: 4 spare seconds are tallied over 0.4 s of frames,
		// with the score updated each frame.
		if (m_tallied < SpareTime)
		{
			m_tallied = Math.Min(m_tallied + _time * c_tallyRate, SpareTime);
			m_gui.OnTimeChanged(SpareTime - m_tallied);
			m_gui.UpdateScore(Score);
			return true;
		}
		// After the tally, ChallengeComplete moves to ScoringComplete for one more step; any other
		// state ends the phase.
		if (ChallengeState == State.ChallengeComplete)
		{
			// Wait for the last trick's animation.
			ChallengeState = State.ScoringComplete;
			return true;
		}
		return false;
	}

	protected override void OnTrickPlayed(TrickID _trick)
	{
		if (m_grabbable != null && m_grabbable.TrickWillGrab(_trick))
		{
			m_grabbable.PrepareToCollect(c_grabDelay);
		}
	}

	protected override void OnTrickSequenceComplete(int _sequenceIdx)
	{
		// _sequenceIdx is the list index of the sequence's start marker, whose m_index is the slot
		// mapped through the same seed.
		TrickSequenceStartElement start = (TrickSequenceStartElement)GetTrick(_sequenceIdx);
		TrickSequence sequence = m_setup.m_trickRequirements[m_setup.ConvertSequenceIndex(start.m_index, m_randomiser)];
		m_points += sequence.Points;
		if (m_timeRemaining >= 0f)
		{
			m_timeRemaining += sequence.ExtraTime;
		}
		m_gui.UpdateScore(Score);
	}

	protected override void OnChallengeComplete()
	{
		AudioSourceWrapper.PlayOneShot(AudioSource, m_sound_Success, 1f);
	}

	protected override void QuickFinishScoring()
	{
		// Skips the tally: all spare time is counted at once and the clock shows zero.
		m_tallied = SpareTime;
		m_gui.OnTimeChanged(0f);
		m_gui.UpdateScore(Score);
	}

	protected override void OnEnd()
	{
		if (m_grabbable != null)
		{
			m_grabbable.Hide();
			m_grabbable = null;
		}
		m_gui.FadeAndDestroy(1f);
		// The result screen shows only when everything was completed.
		if (ChallengeState == State.AllComplete)
		{
			FrontEnd.GUI.ShowChallengeResult(m_setup.ID, (uint)Score);
		}
	}

	private void OnGrabbableBonus(uint _gold, float _time)
	{
		// Gold is awarded even when untimed; the time bonus applies only to a timed challenge.
		if (_gold > 0)
		{
			MoneyManager.Award(_gold, true);
		}
		if (m_timeRemaining >= 0f)
		{
			m_timeRemaining += _time;
		}
	}
}
