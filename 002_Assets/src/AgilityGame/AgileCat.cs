/*
 * Drives one cat through an agility course held as a linked list of segments, stepping from each
 * node to its Previous node as each motion animation nears its end. Each frame, Update runs the
 * motion logic, then splash particles, then the signal lights. Player input is only interpreted
 * while the next playable segment is close enough. It picks the motion (and score) to play when
 * that segment is reached. Completing a motion banks its score, coins, XP and streak. A zero-score
 * playable motion outside challenges drains the score back to zero. A motion marked as ending the
 * game triggers EndGame.
 */
using System;
using System.Collections.Generic;
using UnityEngine;


namespace AgilityGame
{
    class AgileCat : MotionCat
    {
        /// <summary>
        /// Divisor turning score into ludons and base coins: for example a score of 150 gives 150 /
        /// 12 = 12.
        /// </summary>
        const int c_scoreToLudonsRatio = 2 * 6;

        int m_score;
        int m_highScore;
        int m_bestScoreThisRun;
        /// <summary>
        /// Portion of m_score being drained away while a zero-score motion plays; GetScore
        /// subtracts it so the displayed score falls smoothly before CompleteLastMotion clears
        /// everything.
        /// </summary>
        int m_penaltyScore;
        /// <summary>
        /// Score of the motion currently playing, added to m_score only when that motion completes.
        /// </summary>
        int m_pendingScore;
        
        /// <summary>
        /// Set when a playable segment is taken with a zero-score motion outside a challenge;
        /// UpdateMotion ramps the penalty and CompleteLastMotion then resets score and streak.
        /// </summary>
        bool m_zeroTheScore;
        bool m_motionEndsGame;
        bool m_beatenHighScore;

        /// <summary>
        /// Last input accepted for the current playable segment; repeats of it are ignored, and
        /// UserInput.None here at motion time counts as a missed motion.
        /// </summary>
        UserInput m_lastInterprettedInput;
        int m_lastInterprettedInputScore;

        /// <summary>
        /// Segment the cat is drawn at; it only advances to m_nextPositionSegment in
        /// OnMotionCompletion.
        /// </summary>
        LinkedListNode<CourseSegment> m_positionSegment;
        LinkedListNode<CourseSegment> m_nextPositionSegment;
        /// <summary>
        /// Segment whose motion StartNextMotion plays next; it moves one node toward Previous each
        /// time a motion starts.
        /// </summary>
        LinkedListNode<CourseSegment> m_motionSegment;
        /// <summary>
        /// Nearest playable segment at or beyond m_motionSegment that still takes input; null
        /// between the start of its motion and the next search.
        /// </summary>
        LinkedListNode<CourseSegment> m_playableSegment;
        
        internal string m_motionString;

        UserInput m_curInput;
        UserInput m_pendingInput;
        float m_nominalSpeed;
        float m_animSpeed = 1.0f;
        bool m_enoughEnergy = true;
        bool m_autoWithEnoughEnergy;

        float m_coinLudons;
        CoinConfigInfo m_coinConfig;

        bool m_splashing;
        float m_splashTimer;
        int m_splashParticles;
        SplashType m_splashType;

        AgilitySFXPlayer m_sfxPlayer;

        uint m_curStreak;
        
        /// <summary>
        /// Motion to play on the playable segment; replaced by accepted input, otherwise it stays
        /// the segment's default motion.
        /// </summary>
        ScoredMotion m_nextPlayableMotion = new ScoredMotion(MotionType.ShortRun, 0);
        ScoredMotion m_nextDefaultMotion = new ScoredMotion(MotionType.ShortRun, 0);
        /// <summary>
        /// Starts blocked so no input counts until the first playable segment is within range in
        /// UpdateMotion.
        /// </summary>
        InputBlocking m_inputBlocking = InputBlocking.Short;
        SignalHelper m_signals = new SignalHelper();

        /// <summary>
        /// Places the cat on the starting segment with every segment cursor pointing there, so the
        /// first StartNextMotion plays that segment's default motion. It then loads any stored high
        /// score for this mini game.
        /// </summary>
        internal AgileCat(GameObject _cat, LinkedListNode<CourseSegment> _startingSegment, GameCodeShared.ChallengeSetupAgilityGame _setup, AgilitySFXPlayer _sfxPlayer)
            : base(_cat)
        {
            m_sfxPlayer = _sfxPlayer;
            ChallengeSetup = _setup;

            MotionDef.EnsureDefns();
            m_motionSegment = m_positionSegment = m_nextPositionSegment = _startingSegment;
            m_nextDefaultMotion = _startingSegment.Value.m_motionSet.GetDefaultMotionType(m_enoughEnergy);
            m_nextPlayableMotion = m_nextDefaultMotion;
            m_cat.transform.position = m_positionSegment.Value.GetOffset();

			if( GameCodeShared.GameState.HighScores.ContainsKey( GameCodeShared.MiniGameID.AgilityGame ) )
			{
				m_highScore = (int) GameCodeShared.GameState.HighScores[ GameCodeShared.MiniGameID.AgilityGame ].HighScore;
			}
        }

        public uint GetLudons()
        {
            return (uint)m_bestScoreThisRun / c_scoreToLudonsRatio;
        }

        public int GetScore()
        {
            // Clamped because the drain penalty is computed from m_score and may round above it.
            return Math.Max(0, m_score - m_penaltyScore);
        }

        public int GetBestScoreThisRun()
        {
            return m_bestScoreThisRun;
        }

        public int GetHighScore()
        {
            // In free play the best of the stored free-play score and this object's high score is
            // shown; in a challenge only m_highScore is used.
            if (ChallengeSetup == null)
            {
                int freeplay = (int)GameCodeShared.GameState.FreePlayHighScore( GameCodeShared.MiniGameID.AgilityGame );
                return Math.Max( freeplay, m_highScore );
            }
            return m_highScore;
        }

        public bool FlashHighScore { get; set; }

        public bool ReadyForInput() { return m_inputBlocking == InputBlocking.None; }
        public void SetEnergy(bool _enough) { m_enoughEnergy = _enough; }
        public float GetSpeed() { return m_nominalSpeed * m_animSpeed; }

        internal LinkedListNode<CourseSegment> GetCurSegment() { return m_positionSegment; } 
        internal LinkedListNode<CourseSegment> GetPlayableSegment() { return m_playableSegment; }

        public GameCodeShared.ChallengeSetupAgilityGame ChallengeSetup { get; set; }
        public CoinConfigInfo CoinConfig { set { m_coinConfig = value; } }
        public float CoinLudons { get { return m_coinLudons; } set { m_coinLudons = value; } }
        public uint CurrentStreak { get { return m_curStreak; } set { m_curStreak = value; } }
        
        /// <summary>
        /// Commits the position move chosen in StartNextMotion once the animation ends, so the cat
        /// jumps to the new segment's offset.
        /// </summary>
        public override void OnMotionCompletion(AnimationQueue _obj)
        {
            m_positionSegment = m_nextPositionSegment;
            m_cat.transform.position = m_positionSegment.Value.GetOffset();
        }

        
        internal void Update(GameObject _splasher)
        {
            UpdateMotion();
            // Text of the form "current->pending" built each frame from the two input fields.
            m_motionString = m_curInput.ToString() + "->" + m_pendingInput.ToString();
            
            UpdateSplash(_splasher);
            m_signals.Update();
        }

        /// <summary>
        /// Emits a splash in a burst at a fixed rate. StartNextMotion sets the timer negative to
        /// delay it. When the timer first crosses zero the segment's splash starts, and particles
        /// are released so that the running total tracks timer × 150, capped at 75 for Big and 25
        /// otherwise. For example, at timer 0.2 a Big splash wants 30 particles; if 18 were already
        /// emitted, 12 more go out. It ends once the cap is reached, after 0.5 s for Big and about
        /// 0.17 s otherwise.
        /// </summary>
        void UpdateSplash(GameObject _splasher)
        {
            if (m_splashing && _splasher != null)
            {
                float lastTime = m_splashTimer;
                m_splashTimer += Time.deltaTime;
                if (m_splashTimer > 0.0f)
                {
                    if (lastTime <= 0.0f)
                    {
                        m_positionSegment.Value.SplashStart(m_splashType);
                    }

                    int total = (m_splashType == SplashType.Big) ? 75 : 25;
                    int goal = (int)(m_splashTimer * 150.0f);
                    goal = Mathf.Min(total, goal);

                    int needed = goal - m_splashParticles;
                    if (needed > 0)
                    {
                        Vector3 pos = GetHeadPos();
                        // Splash is emitted below the head, at a fixed height of -10.
                        pos.y = -10.0f;

                        if (m_splashType == SplashType.Scramble) //#HAX
                        {
                            pos.z -= 30.0f;
                        }

                        _splasher.transform.position = pos;
                        _splasher.GetComponent<ParticleEmitter>().Emit(needed);
                        m_splashParticles += needed;
                    }

                    if (m_splashParticles >= total)
                    {
                        m_splashing = false;
                    }
                }
            }
        }

        /// <summary>
        /// Accepts an input only while the playable segment is unblocked and the game is not
        /// ending. A new input replaces the chosen motion only if its score is at least that of the
        /// last accepted one. The signal colour relies on MotionType ordering: motions up to
        /// LongRun flash green, or amber from Crawl upward, and anything beyond LongRun flashes
        /// Bad.
        /// </summary>
        internal void HandleUserInput(UserInput _inp)
        {
            if (m_inputBlocking == InputBlocking.None && m_playableSegment is LinkedListNode<CourseSegment> &&
                m_lastInterprettedInput != _inp && !m_motionEndsGame)
            {
                ScoredMotion nextMotionIfAccepted = m_playableSegment.Value.m_motionSet.GetMotionType(_inp, m_enoughEnergy);
                if (nextMotionIfAccepted.m_score >= m_lastInterprettedInputScore) //Allow for a same score that brings a new motion type to the top
                {
                    m_lastInterprettedInputScore = nextMotionIfAccepted.m_score;
                    m_nextPlayableMotion = nextMotionIfAccepted;
                    if (m_nextPlayableMotion.m_motion <= MotionType.LongRun)
                    {
                        Signal cue = (m_nextPlayableMotion.m_motion >= MotionType.Crawl) ? Signal.FlashingInAmber : Signal.FlashingInGreen;
                        m_signals.SetToFlashing(cue);
                    }
                    else
                    {
                        m_signals.SetToFlashing(Signal.Bad);
                    }
                    m_lastInterprettedInput = _inp;
                }
            }
        }

        /// <summary>
        /// Per-frame motion step: it ramps animation speed, drains the score during a zero-score
        /// motion, and switches motions shortly before the current one ends. It then unblocks input
        /// once the playable segment is within 175 units ahead of the head.
        /// </summary>
        void UpdateMotion()
        {
            // Any speed below 1 grows by the frame time until clamped at 1, easing the animation
            // up to normal speed.
            if (m_animSpeed < 1.0f) //#HACK: for the intro swim
            {
                m_animSpeed += Time.deltaTime;
                m_animSpeed = Mathf.Clamp01(m_animSpeed);
                m_motionHandle.SetSpeed(m_animSpeed);
            }

            if (m_positionSegment != null)
            {
                m_cat.transform.position = m_positionSegment.Value.GetOffset();
            }

            if (m_zeroTheScore)
            {
                // The drain runs from 12.5% to 62.5% of the motion. For example, at 37.5% through,
                // localTime is (0.375 - 0.125) / 0.5 = 0.5, so half the score is held as penalty.
                const float movementStart = 0.5f / 4.0f;
                const float movementDuration = (1.0f / 2.0f);

                float normTime = m_motionHandle.PropThrough();
                float localTime = (normTime - movementStart) / movementDuration;
                m_penaltyScore = (int)(m_score * Mathf.Clamp01(localTime));
            }

            // Game-ending motions switch 0.25 early instead of 1/15, giving EndGame its lead time.
            float xitionTime = m_motionEndsGame ? 0.25f : (1.0f / 15.0f);
            if( m_motionHandle.NearCompletion( xitionTime ) )
            {
                CompleteLastMotion();

                // Once a motion completes, a playable segment with no interpreted input counts as
                // missed. It plays a sound and flashes depending on whether the motion about to
                // play is a failing one.
                if (m_motionSegment is LinkedListNode<CourseSegment> && m_motionSegment.Value.m_playable && m_lastInterprettedInput == UserInput.None)
                {
                    bool isHard = m_nextPlayableMotion.m_motion > MotionType.LongRun;
                    m_sfxPlayer.Play(isHard ? AgilitySFX.ZeroPoints : AgilitySFX.MissedMotion);
                    m_signals.SetToFlashing(isHard ? Signal.Bad : Signal.FlashingInAmber );
                }
     
                StartNextMotion();
            }

            CalcHeadPos();

            if (m_playableSegment is LinkedListNode<CourseSegment>)
            {
                float dist = m_playableSegment.Value.GetOffset().z - GetHeadPos().z;
                if (m_inputBlocking != InputBlocking.None)
                {
                    // Distance along z, in course units, from the head to the playable segment at
                    // which input opens.
                    const float c_goTime = 175.0f;
                    bool readyForPlayableMotion = dist < c_goTime;
                    if (readyForPlayableMotion)
                    {
                        m_inputBlocking = InputBlocking.None;
                        m_signals.SetSignal(Signal.On);

                        // Short segments never show an icon; StartNextMotion hides the icon when
                        // the segment's motion begins.
                        if (m_playableSegment.Value.Type() != CourseSegmentType.Short)
                        {
                            m_playableSegment.Value.ShowIcon();
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Plays the motion for m_motionSegment: the chosen motion on a playable segment, otherwise
        /// the segment's default. It then advances m_motionSegment and the next position to the
        /// Previous node. If no playable segment is pending, it searches further along Previous for
        /// the next one, turning its signal off and preloading its default motion.
        /// </summary>
        void StartNextMotion()
        {
            bool isPlayableMotion = m_motionSegment.Value.m_playable;
            ScoredMotion scored = isPlayableMotion ? m_nextPlayableMotion : m_nextDefaultMotion;
            MotionDef motDef = MotionDef.GetDef(scored.m_motion);
            m_pendingScore = scored.m_score;

            if (isPlayableMotion)
            {
                m_motionSegment.Value.HideIcon();

                // A zero-score playable motion starts the score drain and cancels any high-score
                // flash, but only outside challenges.
                if (m_pendingScore == 0)
                {
                    if (ChallengeSetup == null || ! ChallengeSetup.IsChallenge() )
                    {
                        m_zeroTheScore = true;
                        m_beatenHighScore = false;
                        FlashHighScore = false;
                    }
                }
            }

            if (motDef.m_endsGame)
            {
                m_motionEndsGame = true;
            }

            // One of the motion's paired animations is picked at random.
            int animNdx = m_random.Next(motDef.m_pairedAnims.Length);
            PairedAnimInfo pairedAnim = motDef.m_pairedAnims[animNdx];

            PlayMotion(pairedAnim, 0.10f);
            m_motionHandle.SetSpeed(m_animSpeed);

            // Nominal speed is distance over animation length: for example 2 moves is 200 units,
            // and over a 1.6 s animation that gives 125 units per second. A zero duration gives
            // speed 0.
            float movement = 100.0f * motDef.m_moves;
            float duration = m_motionHandle.GetDuration();
            m_nominalSpeed = (duration > 0.0f) ? movement / duration : 0.0f;

            // A new splash is not started while one is still emitting; the negative timer is the
            // delay before it appears.
            if (pairedAnim.m_splashType > SplashType.None && !m_splashing)
            {
                m_splashing = true;
                m_splashTimer = -pairedAnim.m_splashTime;
                m_splashParticles = 0;
                m_splashType = pairedAnim.m_splashType;
            }

            if (isPlayableMotion)
            {
                //safety reset
                m_playableSegment = null;
                
                m_curInput = m_pendingInput;

                // Motions ordered after LongRun count as failures: they remove the configured
                // percentage of the coin total and keep input blocked as Failing.
                bool fail = motDef.m_type > MotionType.LongRun;
                if (fail)
                {
                    m_coinLudons -= m_coinLudons * m_coinConfig.m_penaltyPercent;
                    FrontEnd.GUI.FreeplayPopupScreen.OnFail( (uint) m_score );
                }

                m_pendingInput = UserInput.None;
                m_inputBlocking = fail ? InputBlocking.Failing : InputBlocking.Short;

                m_lastInterprettedInput = UserInput.None;
                // Resets the acceptance threshold so any input for the next playable segment can
                // be taken.
                m_lastInterprettedInputScore = 0;
            }

            LinkedListNode<CourseSegment> prev = m_motionSegment.Previous;
            m_nextPositionSegment = m_motionSegment = prev;
            m_nextDefaultMotion = prev.Value.m_motionSet.GetDefaultMotionType(m_enoughEnergy);

            if (m_playableSegment == null)
            {
                for (LinkedListNode<CourseSegment> nextPlayable = m_motionSegment; null != nextPlayable; nextPlayable = nextPlayable.Previous)
                {
                    if (nextPlayable.Value.m_playable)
                    {
                        m_playableSegment = nextPlayable;

                        m_signals.SetSignalSegment(m_playableSegment.Value, Signal.Off);

                        // The preloaded motion is the default that applies when no input arrives;
                        // it is only the energetic variant when m_autoWithEnoughEnergy is also
                        // set.
                        m_nextPlayableMotion = nextPlayable.Value.m_motionSet.GetDefaultMotionType(m_enoughEnergy && m_autoWithEnoughEnergy);
                        break;
                    }
                }
            }
        }

        /// <summary>
        /// Settles the finished motion. Either it applies a pending zero-out, or it banks the
        /// pending score with coins, XP and ludon events, high-score and best-score tracking. It
        /// ends the game if the started motion was marked as ending it.
        /// </summary>
        void CompleteLastMotion()
        {
            if (m_zeroTheScore)
            {
                m_penaltyScore = m_pendingScore = m_score = 0;
                m_zeroTheScore = false;
                m_curStreak = 0;
            }
            else
            {
                if (m_pendingScore > 0)
                {
                    m_curStreak ++;
                    // Coins grow with the streak: base coins minus 2 up to streak 10, minus 1 up
                    // to 20, plus 0, 1, 2 or 3 above 20, 30, 50 and 100. For example, a pending
                    // score of 30 gives 2 base coins, so 0 coins at streak 5 and 4 coins at streak
                    // 60.
                    int coins = (int)(m_pendingScore / c_scoreToLudonsRatio);
                    if( m_curStreak > 100 )
                    {
                        m_coinLudons += coins + 3;
                    }
                    else if( m_curStreak > 50 )
                    {
                        m_coinLudons += coins + 2;
                    }
                    else if( m_curStreak > 30 )
                    {
                        m_coinLudons += coins + 1;
                    }
                    else if( m_curStreak > 20 )
                    {
                        m_coinLudons += coins;
                    }
                    else if( m_curStreak > 10 )
                    {
                        m_coinLudons += Math.Max( 0, coins - 1 );
                    }
                    else
                    {
                        m_coinLudons += Math.Max( 0, coins - 2 );
                    }
                    // XP, the floating banner and ludon events are only produced when the replay
                    // flag is off.
                    if( !GameCodeShared.GameState.ReplayCompleteChallenge )
                    {
                        // Add to current ludons for this minigame
                        uint xp = GameCodeShared.GameState.PlayerStats.GetXPPerLudon
                            (new GameCodeShared.LudonEvent((uint)(m_pendingScore / c_scoreToLudonsRatio), GameCodeShared.MiniGameID.AgilityGame, GameCodeShared.UnlockableItemID.Stopwatch));

                        // Add GUI stuff
                        FrontEnd.GUI.FreePlayResults.XP += xp;

                        GUIEngine.GUIText xpText = new GUIEngine.GUIText( FrontEnd.GUIFonts.Large, "+" + xp.ToString() + "XP" );
                        GUIEngine.GUIBanner xpBanner = new GUIEngine.GUIBanner( null, xpText, 1.0f );
                        xpBanner.Colour = GUIEngine.GUIColour.XpGreen;
                        xpBanner.VSpeed = 10.0f;

                        Vector3 pos = m_cat.gameObject.transform.position;
                        pos.y += 50;
                        FrontEnd.GUI.Add( xpBanner, pos );

						GameCodeShared.LudonEvent ludon = new GameCodeShared.LudonEvent(
							(uint) ( m_pendingScore / c_scoreToLudonsRatio ), GameCodeShared.MiniGameID.AgilityGame, GameCodeShared.UnlockableItemID.Stopwatch );
						GameCodeShared.GameState.PlayerStats.ReceiveMinigameLudons( ludon );

                        // Set spawn position for the minigame XP.
                        FrontEnd.GUI.MiniGameXPBarScreen.SpawnPosition = pos;
                    }
                }

                m_score += m_pendingScore;
                m_pendingScore = 0;
                m_score = Mathf.Max(0, m_score);

                // The high-score flash fires at most once per run, until a zero-out resets it, and
                // not when the stored high score is 0.
                if (ChallengeSetup == null) //Not used in challenge mode
                {
                    if (!m_beatenHighScore && m_score > GetHighScore())
                    {
                        m_beatenHighScore = true;
                        if (GetHighScore() > 0) //Don't do it to give the first time user confidence
                        {
                            FlashHighScore = true;
                        }
                    }
                }

                if (m_bestScoreThisRun < m_score)
                {
                    m_bestScoreThisRun = m_score;
                    FrontEnd.GUI.FreePlayResults.Score = (uint)m_bestScoreThisRun;
                }
                // Tracked separately from the stored history; EndGame writes it back when it beats
                // the free-play record.
                if (m_highScore < m_score)
                {
                    m_highScore = m_score;
                }
            }

            if (m_motionEndsGame)
            {
                EndGame();
            }
        }

        /// <summary>
        /// In a challenge the result is a win when the score reaches the bronze points needed. In
        /// free play it shows the exit screen and records m_highScore, creating the history entry
        /// if needed, when it exceeds the stored free-play score.
        /// </summary>
        void EndGame()
        {
            if (ChallengeSetup != null && ChallengeSetup.IsChallenge() )
            {
                bool win = m_score >= ChallengeSetup.BronzeReward.PointsNeeded;

                m_sfxPlayer.Play(win ? AgilitySFX.EndWin : AgilitySFX.EndNoWin);

                FrontEnd.GUI.ShowChallengeResult(ChallengeSetup.ID, (uint)m_score);
            }
            else
            {
                GameCodeShared.GameController.BlurToBlack = true;
                FrontEnd.GUI.ScreenManager.ShowScreen(FrontEnd.GUI.AgilityGameExitScreen);

                if (m_highScore > GameCodeShared.GameState.FreePlayHighScore( GameCodeShared.MiniGameID.AgilityGame ) )
                {
					if( !GameCodeShared.GameState.HighScores.ContainsKey( GameCodeShared.MiniGameID.AgilityGame ) )
					{
						GameCodeShared.GameState.HighScores[ GameCodeShared.MiniGameID.AgilityGame ] = new GameCodeShared.MiniGameHistory();
					}

					GameCodeShared.GameState.HighScores[ GameCodeShared.MiniGameID.AgilityGame ].FinishGame( (uint) m_highScore );
                }
            }
        }

        /// <summary>
        /// Uses the pending playable segment, so it needs m_playableSegment to be set.
        /// </summary>
        public Vector3 GetCoinSpawnPosition()
        {
            return m_playableSegment.Value.GetOffset();
        }

        public CourseSegmentType GetCoinSegmentType()
        {
            return m_playableSegment.Value.Type();
        }

    }
}
