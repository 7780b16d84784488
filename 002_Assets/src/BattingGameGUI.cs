/*
 * Drives the batting mini-game's on-screen display. It builds a table of scoring rows for either a
 * challenge or free play and refreshes it every frame. It also keeps tutorial finger-gesture
 * pointers over the ball, shows floating banners and particle splashes for each hit quality, and
 * runs a start countdown. InitChallenge or InitFreePlay must run before Update or ShowHitFeedback,
 * since both create the scoring table and call InitHitFeedback. InitHitFeedback fills the shared
 * colour table and collects the splash emitters that ShowHitFeedback and CreateSplash read. Update
 * skips any row the chosen init left null.
 */
using System;
using System.Collections.Generic;
using GUIEngine;
using UnityEngine;
using FrontEnd;
using GameCodeShared;
using GUI = FrontEnd.GUI;

public class BattingGameGUI
{
    /// <summary>
    /// Rebuilt by InitHitFeedback from tagged scene objects; CreateSplash borrows whichever one
    /// currently has no live particles.
    /// </summary>
    private List<ParticleEmitter> emitters;
    protected MiniGameScoringGUI m_scoringGUI;

    protected MiniGameScoringRow m_pointsRow;
    protected MiniGameScoringRow m_comboRow;
    protected MiniGameScoringRow m_highestComboRow;
    protected MiniGameScoringRow m_hitsRow;
    protected MiniGameScoringRow m_missesRow;
    protected MiniGameScoringRow m_timeRow;
    protected MiniGameScoringRow m_currentSeqScoreRow;
    protected MiniGameScoringRow m_currentMuliplierRow;
    protected MiniGameScoringRow m_highestSeqScoreRow;
    protected MiniGameScoringRow m_scoreToBeatRow;

    protected GUIContainer m_instructionPointer;
    protected GUIContainer m_tappingInstructionPointer;

    /// <summary>
    /// Hit banners start this far below the top anchor, drift at c_hitFeedbackSpeed, and use
    /// c_hitFeedbackLife both as lifetime and fade-out time.
    /// </summary>
    private float c_hitFeedbackStartYOffset = 30.0f;
    private float c_hitFeedbackSpeed = 25.0f;
    private float c_hitFeedbackLife = 2.0f;
    /// <summary>
    /// These thresholds rely on the order of BattingBall.Result: results compared &gt;= ShowSplash
    /// get particles, and results &gt;= ShowFeedback get a text banner.
    /// </summary>
    private BattingBall.Result ShowSplash = BattingBall.Result.NearMiss;
    private BattingBall.Result ShowFeedback = BattingBall.Result.Miss;

    /// <summary>
    /// A one-shot request: Update passes it to the best-chain row's flashing and then clears it, so
    /// it only takes effect when that row exists.
    /// </summary>
    public bool FlashHighScore { get; set; }

    /// <summary>
    /// Static and filled once, so every instance shares it; indexed by (int)BattingBall.Result
    /// across 9 slots, and a Transparent slot means that result gets no feedback at all.
    /// </summary>
    private static Color[] s_colours = null;

    private System.Random random = new System.Random();
    /// <summary>
    /// The score type chooses the label, the format (Points is large, the rest small) and which
    /// field holds the main row. Any other type leaves an empty label and a row that no field
    /// references, so Update never fills it. Rows appear in creation order: score, bonus, best
    /// chain, misses, time.
    /// </summary>
    public void InitChallenge(BattingChallengeSetup.ScoreType _scoreType, bool _showMissCount, bool _showTime, BattingChallengeSetup challengeSetup)
    {
        InitHitFeedback();

        m_scoringGUI = new MiniGameScoringGUI();
        m_scoringGUI.Init(true, true);
        string scoreTypeString = String.Empty;
        MiniGameScoringRow.FormatType formatType = MiniGameScoringRow.FormatType.ScoreSmall;
        switch (_scoreType)
        {
            case BattingChallengeSetup.ScoreType.Points:
                scoreTypeString = GUI.Local("GUI_Score");
                formatType = MiniGameScoringRow.FormatType.ScoreLarge;
                break;
            case BattingChallengeSetup.ScoreType.Misses:
                scoreTypeString = GUI.Local("GUI_Misses");
                break;
            case BattingChallengeSetup.ScoreType.Combo:
                scoreTypeString = GUI.Local("GUI_CURRENT");
                break;
            case BattingChallengeSetup.ScoreType.Hits:
                scoreTypeString = GUI.Local("GUI_Hits");
                break;
        }
        
        MiniGameScoringRow scoreRow = m_scoringGUI.CreateNewRow(scoreTypeString, MiniGameScoringRow.AlignType.Right, MiniGameScoringRow.AlignType.Right);
        scoreRow.SetFormat(formatType);

        m_currentMuliplierRow = m_scoringGUI.CreateNewRow(GUI.Local("GUI_Bonus"), MiniGameScoringRow.AlignType.Right, MiniGameScoringRow.AlignType.Right);
        m_currentMuliplierRow.SetFormat(MiniGameScoringRow.FormatType.ScoreLarge);

        // Assigned after the bonus row is made so the score row still sits above it; the field
        // chosen here is what Update later checks for null.
        switch (_scoreType)
        {
            case BattingChallengeSetup.ScoreType.Points:
                m_pointsRow = scoreRow;
                break;
            case BattingChallengeSetup.ScoreType.Misses:
                m_missesRow = scoreRow;
                break;
            case BattingChallengeSetup.ScoreType.Combo:
                m_comboRow = scoreRow;
                break;
            case BattingChallengeSetup.ScoreType.Hits:
                m_hitsRow = scoreRow;
                break;
        }

        if (_scoreType == BattingChallengeSetup.ScoreType.Combo)
        {
            m_highestComboRow = m_scoringGUI.CreateNewRow(GUI.Local("GUI_BEST_CHAIN"), MiniGameScoringRow.AlignType.Right, MiniGameScoringRow.AlignType.Right);
            m_highestComboRow.SetFormat(MiniGameScoringRow.FormatType.ScoreSmall);
        }

        // The null check stops a second misses row when the score type is already Misses.
        if (_showMissCount && m_missesRow == null)
        {
            m_missesRow = m_scoringGUI.CreateNewRow(GUI.Local("GUI_Misses"), MiniGameScoringRow.AlignType.Right, MiniGameScoringRow.AlignType.Right);
            m_missesRow.SetFormat(MiniGameScoringRow.FormatType.ScoreSmall);
        }

        if (_showTime)
        {
            m_timeRow = m_scoringGUI.CreateNewRow(GUI.Local("GUI_Time"), MiniGameScoringRow.AlignType.Left, MiniGameScoringRow.AlignType.Left, true);
            m_timeRow.SetFormat(MiniGameScoringRow.FormatType.Time);
        }

        // The XP bar is prepared for the mini-game and then faded out, so it stays hidden while
        // playing.
        GUI.MiniGameXPBarScreen.OnInboundBegin(GUI.MiniGameScreen);
        GUI.MiniGameXPBarScreen.MaxSpeed = 500.0f;
        GUI.MiniGameXPBarScreen.Acceleration = 250.0f;
        GUI.MiniGameXPBarScreen.AlwaysActive = false;
        GUI.MiniGameXPBarScreen.InMiniGame = true;
        GUI.MiniGameXPBarScreen.ClearCoinsOut();
        GUI.MiniGameXPBarScreen.FadeOut();

        GUI.FreePlayResults.Initialize("BattingGame", GUI.MiniGameScreen);
    }

    /// <summary>
    /// Free play always shows the same three rows: current sequence score, bonus multiplier and
    /// best sequence score, with the latter flashing on FlashHighScore.
    /// </summary>
    public void InitFreePlay()
    {
        InitHitFeedback();

        m_scoringGUI = new MiniGameScoringGUI();
        m_scoringGUI.Init(true, false);

        m_currentSeqScoreRow = m_scoringGUI.CreateNewRow(GUI.Local("GUI_CURRENT"), MiniGameScoringRow.AlignType.Right, MiniGameScoringRow.AlignType.Right);
        m_currentSeqScoreRow.SetFormat(MiniGameScoringRow.FormatType.ScoreLarge);

        m_currentMuliplierRow = m_scoringGUI.CreateNewRow(GUI.Local("GUI_Bonus"), MiniGameScoringRow.AlignType.Right, MiniGameScoringRow.AlignType.Right);
        m_currentMuliplierRow.SetFormat(MiniGameScoringRow.FormatType.ScoreLarge);

        m_highestSeqScoreRow = m_scoringGUI.CreateNewRow(GUI.Local("GUI_BEST_CHAIN_VOLLEY"), MiniGameScoringRow.AlignType.Right, MiniGameScoringRow.AlignType.Right);
        m_highestSeqScoreRow.SetFormat(MiniGameScoringRow.FormatType.ScoreLarge);

        GUI.MiniGameXPBarScreen.OnInboundBegin(GUI.MiniGameScreen);
        GUI.MiniGameXPBarScreen.MaxSpeed = 500.0f;
        GUI.MiniGameXPBarScreen.Acceleration = 250.0f;
        GUI.MiniGameXPBarScreen.AlwaysActive = false;
        GUI.MiniGameXPBarScreen.InMiniGame = true;
        GUI.MiniGameXPBarScreen.FadeOut();

        GUI.FreePlayResults.Initialize("BattingGame", GUI.MiniGameScreen);
        GUI.FreeplayPopupScreen.Initialize(FrontEnd.FromScreen.BattingGame);

        // Only set when no high score is stored yet for the batting game.
        if (!GameState.HighScores.ContainsKey(MiniGameID.BattingGame))
        {
            GUI.MiniGameScreen.m_miniGameId = MiniGameID.BattingGame;
        }
    }


    /// <summary>
    /// Safe to call repeatedly: the colour table is built on the first call only, but the emitter
    /// list is recollected each time.
    /// </summary>
    public void InitHitFeedback()
    {
        if (s_colours == null)
        {
            s_colours = new Color[9];
            for (int i = 0; i < 9; ++i)
            {
                s_colours[i] = GUIColour.Transparent;
            }
            s_colours[(int)BattingBall.Result.Perfect] = GUIColour.Turquoise;
            s_colours[(int)BattingBall.Result.Excellent] = GUIColour.SpringGreen;
            s_colours[(int)BattingBall.Result.Good] = GUIColour.Yellow;
            s_colours[(int)BattingBall.Result.OK] = GUIColour.DarkOrange;
            s_colours[(int)BattingBall.Result.Bad] = GUIColour.Tomato;
            s_colours[(int)BattingBall.Result.NearMiss] = GUIColour.OrangeRed;
            s_colours[(int)BattingBall.Result.Miss] = GUIColour.OrangeRed;
        }

        // Objects without a ParticleEmitter are skipped, so the list may be shorter than the tag
        // search result.
        GameObject[] gos = GameObject.FindGameObjectsWithTag("BattingSplashEmitter");
        emitters = new List<ParticleEmitter>(gos.Length);
        foreach (var go in gos)
        {
            ParticleEmitter particleEmitter = go.GetComponent<ParticleEmitter>();
            if (particleEmitter != null)
            {
                emitters.Add(particleEmitter);
            }
        }
    }

    /// <summary>
    /// Called per frame with every stat; each value only reaches its row if that row was created,
    /// so unused arguments are ignored.
    /// </summary>
    public void Update(Vector2 currentBallScreenPosition, float _score, float _currSeqScore, float _currMultiplier, float _highSeqScore, int _combo, int _highestCombo, int _hits, int _misses, float _time)
    {
        GUI.FreeplayPopupScreen.UpdateFromFreeplay();

        if (m_pointsRow != null)
        {
            m_pointsRow.FormatValue(_score);
        }       
        if (m_currentSeqScoreRow != null)
        {
            m_currentSeqScoreRow.FormatValue(_currSeqScore);
        }
        if (m_currentMuliplierRow != null)
        {
            m_currentMuliplierRow.FormatValue(_currMultiplier);
        }
        if (m_highestSeqScoreRow != null)
        {
            m_highestSeqScoreRow.FormatValue(_highSeqScore);
            m_highestSeqScoreRow.UpdateFlashing(FlashHighScore, 2.0f);
            // Cleared here so a single request reaches UpdateFlashing only once.
            FlashHighScore = false;
        }        
        if (m_comboRow != null)
        {
            m_comboRow.FormatValue(_combo);
        }
        if (m_highestComboRow != null)
        {
            m_highestComboRow.FormatValue(_highestCombo);
        }
        if (m_hitsRow != null)
        {
            m_hitsRow.FormatValue(_hits);
        }
        if (m_missesRow != null)
        {
            m_missesRow.FormatValue(_misses);
        }
        if (m_timeRow != null)
        {
            m_timeRow.FormatValue(_time);
        }

        // Maps the ball position from the -1..1 range to GUI pixels with y flipped: x = 0 gives
        // Width/2, y = 1 gives 0 (top) and y = -1 gives Height (bottom).
        currentBallScreenPosition.x = (currentBallScreenPosition.x + 1.0f) * GUI.Bounds.Width / 2.0f;
        currentBallScreenPosition.y = GUI.Bounds.Height - (currentBallScreenPosition.y + 1.0f) * GUI.Bounds.Height / 2.0f;

        // During the tutorial the first call creates both pointers; later calls remove and re-add
        // them at the ball. Once the combo reaches 3 they are removed and not added back.
        if (Tutorial.IsIndexValid())
        {
            if (m_instructionPointer != null)
            {
                GUI.Remove(m_instructionPointer);
                GUI.Remove(m_tappingInstructionPointer);
                if (_combo < 3)
                {
                    GUI.Add(m_instructionPointer, currentBallScreenPosition);
                    GUI.Add(m_tappingInstructionPointer, currentBallScreenPosition);
                }
            }
            else
            {                
                m_instructionPointer = FingerGestures.GetGesture(FingerGestures.Gesture.StillFinger);
                m_tappingInstructionPointer = FingerGestures.GetGesture(FingerGestures.Gesture.SingleTap);
                m_tappingInstructionPointer.Visible = false;
                 
                foreach (GUIObject gui_child in m_tappingInstructionPointer.Children)
                {
                    foreach (GUIEffect gui_effect in gui_child.Effects)
                    {
                        if (gui_effect.Owner.Name.CompareTo("UserGestures_TouchRing") == 0)
                        {
                            // When the touch-ring effect finishes, the display returns from the
                            // tapping hint to the still-finger hint.
                            gui_effect.OnEffectCompleted += delegate(GUIEffect effect)
                            {
                                m_instructionPointer.Visible = true;
                                m_tappingInstructionPointer.Visible = false;
                            };
                        }
                    }
                }

                GUI.Add(m_instructionPointer, currentBallScreenPosition);
                GUI.Add(m_tappingInstructionPointer, currentBallScreenPosition);
            }
        }
    }

    /// <summary>
    /// Colour is checked first, so a result with a Transparent slot shows neither banner nor
    /// splash. The banner text is the localised key "GUI_" plus the result's name.
    /// </summary>
    public void ShowHitFeedback(Vector3 _ballPosWS, Vector3 _ballVelWS, BattingBall.Result _hitQuality)
    {
        if (s_colours[(int)_hitQuality] != GUIColour.Transparent)
        {
            if (_hitQuality >= ShowFeedback)
            {
                GUIBanner banner = new GUIBanner(null, new GUIText(FrontEnd.GUIFonts.Large, GUI.Local("GUI_" + BattingBall.GetResultName(_hitQuality))));
                banner.Colour = s_colours[(int)_hitQuality];
                banner.VSpeed = c_hitFeedbackSpeed;
                banner.LifeTime = c_hitFeedbackLife;
                banner.FadeOut = c_hitFeedbackLife;
                if (banner != null)
                {
                    GUI.Add(banner, GUILocation.Top, new Vector2(0.0f, c_hitFeedbackStartYOffset));
                }
            }

            if (_hitQuality >= ShowSplash)
            {
                // Ten particles per step above index 2: index 3 gives 10, index 5 gives 30. Index
                // 2 or lower gives 0 or less, which CreateSplash ignores.
                int numParticles = ((int)_hitQuality - 2) * 10;
                CreateSplash(s_colours[(int)_hitQuality], numParticles, 12.0f, 150.0f, _ballPosWS, _ballVelWS);
            }
        }
    }

    /// <summary>
    /// Needs Update to have created the pointers during the tutorial first; before that
    /// m_instructionPointer is null. Reshow restarts the tap effects, whose completion handler
    /// swaps back to the still finger.
    /// </summary>
    public void PlayInstructionTap()
    {
        m_instructionPointer.Visible = false;
        m_tappingInstructionPointer.Visible = true;
        foreach (GUIObject a in m_tappingInstructionPointer.Children)
		{
            foreach (GUIEffect c in a.Effects)
			{
                c.Reshow();
            }
		}        
    }
    
    /// <summary>
    /// Coroutine that runs one step per frame. A digit banner appears on the frame the remaining
    /// time drops below that whole number. For example, starting at 3 shows 2, 1 and 0, after which
    /// GO replaces the last banner. If _start is shorter than one frame, only GO is shown.
    /// </summary>
    public System.Collections.IEnumerator ShowCountdown(float _start)
    {
        float timeLeft = _start;
        int secondsLeft = (int)timeLeft;
        timeLeft -= Time.deltaTime;
        GUIBanner countdownBanner = null;
        while (timeLeft > 0.0f)
        {
            yield return null;
            secondsLeft = (int)timeLeft;
            timeLeft -= Time.deltaTime;

            if (secondsLeft > timeLeft)
            {
                SetCountdownBanner(secondsLeft.ToString(), ref countdownBanner);
            }
        }
        SetCountdownBanner(GUI.Local("GUI_GO"), ref countdownBanner);
        countdownBanner.LifeTime = 1.0f;
        countdownBanner.FadeIn = 0.0f;
        countdownBanner.FadeOut = 0.5f;
    }
    
    /// <summary>
    /// The old banner's lifetime is zeroed so only one countdown banner shows. The ref parameter
    /// hands the new banner back to the caller for the next replacement.
    /// </summary>
    private void SetCountdownBanner(string _text, ref GUIBanner io_banner)
    {
        if(io_banner != null)
        {
            io_banner.LifeTime = 0.0f;
        }
        io_banner = new GUIBanner(null, new GUIText(FrontEnd.GUIFonts.Large, _text));
        io_banner.Colour = GUIColour.Yellow;
        GUI.Add(io_banner, GUILocation.Centre, new Vector2(0.0f, -GUI.Bounds.Height * 0.25f));
    }


    /// <summary>
    /// Emits a ring of particles around the ball using the first idle emitter. When every emitter
    /// is busy the splash is dropped.
    /// </summary>
    public void CreateSplash(Color _colour, int _numParticles, float _radius, float _speed, Vector3 _ballPosWS, Vector3 _ballVelWS)
    {
        if (_numParticles < 1)
        {
            return;
        }

        ParticleEmitter inactiveEmitter = null;
        for (int i = 0, imax = emitters.Count; i < imax; i++)
        {
            ParticleEmitter emitter = emitters[i];
            if (emitter.particleCount == 0 /* inactive */)
            {
                inactiveEmitter = emitter;
                break;
            }
        }
        if (inactiveEmitter == null)
        {
            return;
        }

        // Angle step per particle; each particle is jittered within about half a step either side.
        // For 10 particles, particle 2 lands between roughly 0.94 and 1.56 radians.
        double angleInMs = 2 * Math.PI / (_numParticles);
        ParticleAnimator animator = (inactiveEmitter.GetComponent<ParticleAnimator>());
        // Assumes the animator holds at least five colour keys. All keys take the splash colour,
        // and the last two drop alpha to 0.5 and 0 so the particles fade.
        if (animator)
        {
            animator.doesAnimateColor = true;
            Color[] colorAnimation = animator.colorAnimation;
            for (int i = 0; i < 5; ++i)
            {
                colorAnimation[i] = _colour;
            }
            colorAnimation[3].a = 0.5f;
            colorAnimation[4].a = 0.0f;
            animator.colorAnimation = colorAnimation;
        }
        for (int _iterator = 0; _iterator < _numParticles; _iterator++)
        {
            double angle = angleInMs * (_iterator - 0.5 + random.Next(100) * 0.01);

            Vector3 offsetNormalized = new Vector3((float)Math.Cos(angle), (float)Math.Sin(angle), 0.67f);

            Vector3 EmitPosWS = _ballPosWS + offsetNormalized * _radius;
            // Adding the ball's velocity makes the ring travel with the ball.
            Vector3 EmitVelocityWS = offsetNormalized * _speed + _ballVelWS;
            // Unity's Emit arguments here are size 10, energy 0.5 seconds, colour, rotation 0 and
            // angular velocity 500.
            inactiveEmitter.Emit(EmitPosWS, EmitVelocityWS, 10.0f, 0.5f, _colour, 0.0f, 500.0f);
        }

    }

    /// <summary>
    /// Does nothing until an init method has created the scoring table.
    /// </summary>
    public void HandleScreenResize(FrontEndScreen _screen)
    {
        if (m_scoringGUI != null)
        {
            m_scoringGUI.HandleScreenResize(_screen);
        }
    }   
}
