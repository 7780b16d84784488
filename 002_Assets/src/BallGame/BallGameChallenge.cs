/*
 * Runs one ball-catching challenge as a state machine: it waits for the cat, runs a three-second
 * countdown, then counts catches and misses until the miss limit is passed or the time limit runs
 * out. Update must be called each frame; CatchAttempt reports throws and only counts them while
 * Running. Limits, challenge type and the penalty rule come from the setup parameters. A pooled
 * audio source plays the countdown and result sounds; it is taken in the constructor and must be
 * given back through OnDestroy.
 */
using System;
using UnityEngine;
using GameCodeShared;
using Utils;

namespace BallGame
{
    public class BallGameChallenge
    {
        #region Constructor

        public BallGameChallenge(GameCodeShared.ChallengeSetupBallGame _params)
        {
            // Audio source taken from a shared pool; OnDestroy returns it.
            m_audio = AudioSourceWrapper.GetAudioSource();
            m_audio.SetAudioType(Utils.IAudioSource.AudioType.GUI);
            m_params = _params;
        }

        #endregion

        #region Members

        BallGameChallengeState m_state;
        Utils.IAudioSource m_audio = null;
        bool m_audioPaused = false;
        internal ChallengeSetupBallGame m_params = null;
        internal BallGameChallengeState m_bannerState;
        AudioClip m_audioClip_3_2_1_go = AudioLibrary.GetClip("GUI_3_2_1_GO");
        AudioClip m_audioClip_countDown = AudioLibrary.GetClip("GUI_countdown");
        AudioClip m_audioClip_success = AudioLibrary.GetClip("GUI_challenge_success");
        AudioClip m_audioClip_fail = AudioLibrary.GetClip("GUI_challenge_fail");

        #endregion

        #region Properties

        /// <summary>
        /// Caught balls that counted; a miss can lower it under the IncrementRequiredCount penalty,
        /// never below zero.
        /// </summary>
        internal uint Catches { get; private set; }
        internal uint Misses { get; private set; }
        internal float StateTimer { get; private set; }
        internal float ChallengeTimer { get; private set; }
        internal BallGameChallengeState State
        {
            get
            {
                return m_state;
            }
            // Only a real change resets StateTimer, and entering Running also restarts
            // ChallengeTimer, so setting the same state again keeps both timers.
            private set
            {
                if (value != m_state)
                {
                    m_state = value;
                    StateTimer = 0.0f;
                    if (m_state == BallGameChallengeState.Running)
                    {
                        ChallengeTimer = 0.0f;
                    }
                }
            }
        }

        public uint RequiredCatches
        {
            get
            {
                // The bronze threshold is also what Update uses to pick the success or failure
                // sound.
                return m_params.BronzeReward.PointsNeeded;	
            }
        }

        #endregion

        public void OnDestroy()
        {
            AudioSourceWrapper.ReturnAudioSource(ref m_audio);
        }

        /// <summary>
        /// updates the games mode. returns true if the game mode has just finished
        /// </summary>
        /// <param name="_catReady"></param>
        /// <param name="ballInAir"></param>
        public bool Update(bool _catReady, bool ballInAir)
        {
            // A near-zero frame time is treated as a pause: the audio is paused once, no timers
            // move, and the audio resumes on the first frame with time.
            if (Time.deltaTime < 0.00001f)
            {
                // If paused
                if (!m_audioPaused
                    && m_audio != null
                    && m_audio.IsPlaying())
                {
                    m_audioPaused = true;
                    AudioSourceWrapper.Pause(m_audio);
                }

                return false;
            }
            else if (m_audioPaused)
            {
                AudioSourceWrapper.Resume(m_audio);
                m_audioPaused = false;
            }

            StateTimer += Time.deltaTime;
            switch (State)
            {
                case BallGameChallengeState.WaitingForCat:
                    if (_catReady)
                    {
                        // Catch and miss counts are cleared here, at the start of each attempt,
                        // along with starting the "3 2 1 go" clip.
                        State = BallGameChallengeState.WaitingForCountDown;
                        Misses = 0;
                        Catches = 0;
                        m_audio.SetClip(m_audioClip_3_2_1_go);
                        m_audio.SetVolume(1);
                        AudioSourceWrapper.Play(m_audio);
                    }
                    break;
                case BallGameChallengeState.WaitingForCountDown:
                    if (StateTimer >= 3)
                    {
                        State = BallGameChallengeState.Running;
                    }
                    else if (!m_audio.IsPlaying())
                    {
                        m_audio.SetClip(null);
                    }
                    break;
                case BallGameChallengeState.Running:
                    // Ends only when misses exceed the limit, so with AllowedMisses 2 the third
                    // miss finishes the challenge.
                    if (Misses > m_params.AllowedMisses)
                    {
                        State = BallGameChallengeState.Finished;
                    }
                    else if (m_params.UseTimer)
                    {
                        float lastChallengeTimer = ChallengeTimer;
                        ChallengeTimer += Time.deltaTime;
                        float timeToNextSec = m_params.TimeLimit - ChallengeTimer;
                        // With TimeLimit 30 a tick plays each time the whole second changes from
                        // 25 to 29, which makes five ticks, and none plays at 30.
                        if (timeToNextSec <= 5.0f)
                        {
                            if (timeToNextSec > 0.0f)
                            {
                                if (Mathf.Floor(lastChallengeTimer) != Mathf.Floor(ChallengeTimer))
                                {
                                    AudioSourceWrapper.PlayOneShot(m_audio, m_audioClip_countDown, 1.0f);
                                }
                            }
                            else if (!ballInAir)
                            {
                                ChallengeTimer = m_params.TimeLimit;
                                State = BallGameChallengeState.Finished;
                            }
                            else
                            {
                                // When time runs out with a ball still in the air, the timer is
                                // held at the limit and the challenge keeps running until the ball
                                // lands.
                                ChallengeTimer = m_params.TimeLimit;
                            }
                        }
                    }
                    // This check only runs in the frame that leaves Running, so the result sound
                    // plays once.
                    if (State == BallGameChallengeState.Finished)
                    {
                        bool score = this.Catches >= m_params.BronzeReward.PointsNeeded;
                        AudioSourceWrapper.PlayOneShot(m_audio, score ? m_audioClip_success : m_audioClip_fail, 1.0f);
                    }
                    break;
            }

            return State == BallGameChallengeState.Finished;
        }

        public bool Waiting()
        {
            return State == BallGameChallengeState.WaitingForCat;
        }

        public bool Finished()
        {
            // Relies on the enum's declared order putting the finished states after Running.
            return State > BallGameChallengeState.Running;
        }

        public bool CatchAttempt(bool _succeeded, uint _numBOunces)
        {
            if (State == BallGameChallengeState.Running)
            {
                if (_succeeded)
                {
                    // A catch after bounces counts only in ThrownOrBounced challenges; returns
                    // true only when the catch was counted.
                    if (_numBOunces == 0 || m_params.Type == BallGameChallengeType.ThrownOrBounced)
                    {
                        ++Catches;
                        return true;
                    }
                }
                else
                {
                    if (m_params.Penalty == BallGameFailurePenalty.IncrementRequiredCount
                     && Catches > 0)
                    {
                        --Catches;
                    }
                    ++Misses;
                }
            }
            return false;
        }

        public void Reset()
        {
            // The setter does nothing if the state is already WaitingForCat, which is why
            // StateTimer is cleared below.
            State = BallGameChallengeState.WaitingForCat;
            Catches = 0;
            Misses = 0;
            StateTimer = 0.0f;
        }
    }
}
