/*
 * Runs one session of a ball-batting mini-game, in free play or in a timed or miss-limited
 * challenge depending on whether the shared mini-game setup holds a BattingChallengeSetup. Start
 * builds the cub, the animation system, the ball list and two launchers, then queues the first
 * main-ball launch. Each Update takes the touches buffered by HandleTouches, turns the best one
 * into a hit on whichever inbound ball can still be hit, and then advances balls, cub animations
 * and the GUI. ScoreHit, ScoreMiss and Score share the combo, sequence-score and coin-value
 * fields, while a hit countdown decides when a bonus ball is prepared and launched alongside the
 * main ball.
 */
using System.Collections;
using System.Collections.Generic;
using System;
using System.IO;
using UnityEngine;
using Utils;

/// <summary>
/// Runs the batting mini-game: launches balls from the launchers, turns touches into hits on the
/// inbound ball, drives the cub animations through the BattingAnimationSystem and keeps track of
/// score, combos, bonus balls, coin drops and challenge results.
/// </summary>

public class BattingGame : IMiniGame
{
    /// <summary>
    /// Built from XML in Start. Update calls Advance on it after ball positions move, and
    /// PlayCubIntercept asks it to move the cub toward a ball sent back by a hit.
    /// </summary>
    private BattingAnimationSystem m_animSystem { get; set; }
    /// <summary>
    /// Static so code outside an instance can reach the prefab; Awake copies it from the serialized
    /// backing field.
    /// </summary>
    public static UnityEngine.GameObject AudioSourcePrefab { get; private set; }

    private const float c_speedMultDefaultBad = 1.0f;
    private const float c_speedMultDefaultNearMiss = 1.0f;

    /// <summary>
    /// Relative names handed to the XML loaders and to Resources.Load; InitBonusBalls appends a
    /// launcher prefab name to c_launchersPath.
    /// </summary>
    private const string c_filePathPrefix = "";
    private const string c_xmlAnimsFilename = "BattingGame/Animations.xml";
    private const string c_xmlBallsFilename = "BattingGame/Balls.xml";
    private const string c_launchersPath = "BattingGame/Launchers"; 

    /// <summary>
    /// Passed to BattingBall.ParseXML as its validation flag.
    /// </summary>
    private const bool c_validateXML = true;

    /// <summary>
    /// Base ludon count for a touch hit. ApplyTouchHit scales it by hit quality, e.g. Good gives
    /// (uint)(4 * 0.5f) = 2 and Excellent gives (uint)(4 * 0.75f) = 3.
    /// </summary>
    private const uint c_ludonsPerHit = 4;

    /// <summary>
    /// Kept so OnDestroy can unregister the same delegate instance that Start registered.
    /// </summary>
    private GestureLib.GestureSystem.NewGestureHandler m_gestureHandler;

    //Touch Input
    private List<UnityEngine.Vector2> m_touches = new List<UnityEngine.Vector2>(3);

    /// <summary>
    /// -1 means there is no time limit; free play never changes it. In a challenge Start sets it to
    /// m_timeLimit and Update counts it down, clamped at 0. ApplyTouchHit treats -1 or any positive
    /// value as time still available.
    /// </summary>
    private float m_timeLeft = -1;

    /// <summary>
    /// Indexed by hit result inside Score; it also holds the extra multiplier applied to bonus-ball
    /// hits.
    /// </summary>
    private ScoreMultipliers m_scoreMultipliers = new ScoreMultipliers();

    /// <summary>
    /// Written as an out parameter by PlayAnimsForIntercept. UpdateBallPositions reads it when the
    /// main ball is sent back toward the player, to choose whether its target comes from the lower
    /// half of the vertical range.
    /// </summary>
    private bool m_returnLow = false;

    private BattingGameGUI m_gui = new BattingGameGUI();

    /// <summary>
    /// Used as the depth for random targets converted into world space, and subtracted from the
    /// cub's depth when c_minTravelDistance is computed.
    /// </summary>
    private float c_perfectDistance = 50f;

    /// <summary>
    /// Margin pulled in from each edge of the visible width when Start sets the cub's movement
    /// limits.
    /// </summary>
    private float c_cubSpaceBuffer = 35f;
    /// <summary>
    /// Assigned in the editor; Awake publishes it through AudioSourcePrefab.
    /// </summary>
    [UnityEngine.SerializeField]
    public UnityEngine.GameObject m_audioSourcePrefab_Backing;

    /// <summary>
    /// Clips are fetched from AudioLibrary by name in Start. Only the countdown clip is checked for
    /// null before it plays.
    /// </summary>
    private UnityEngine.AudioClip m_sound_ChallengeFailure;
    private UnityEngine.AudioClip m_sound_ChallengeSuccess;
    private UnityEngine.AudioClip m_sound_ChallengeCountdown;
    private UnityEngine.AudioClip m_sound_TimeLow;
    private UnityEngine.AudioClip m_sound_TimeOut;
    private UnityEngine.AudioClip m_sound_GrabCoins;

    /// <summary>
    /// Last pause state seen by Update, so launcher effects and audio are toggled only on a change
    /// between paused and running.
    /// </summary>
    private bool m_gamePaused = false;
    /// <summary>
    /// Set only when Update itself paused a playing source, so resuming touches only audio that
    /// this class paused.
    /// </summary>
    private bool m_audioPaused = false;
    /// <summary>
    /// Set in Start for challenges and cleared on the first unpaused Update, so the countdown sound
    /// is attempted once.
    /// </summary>
    private bool m_playCountdownSound = false;
    /// <summary>
    /// Taken from AudioSourceWrapper for the camera's object in Start and handed back in OnDestroy.
    /// </summary>
    private IAudioSource m_audioSource;

    //Scoring
    private float m_score = 0f;
    /// <summary>
    /// Points gained since the last counted miss. ScoreMiss resets it to zero, and Score compares
    /// it with both high-score fields.
    /// </summary>
    private float m_currentSeqScore = 0f;
    /// <summary>
    /// Combo part of the multiplier used for the latest score; it is passed to the GUI each frame.
    /// </summary>
    private float m_currentMultiplier = 0f;

    /// <summary>
    /// Score to beat for the high-score flash. Free play seeds it with the saved high score, and
    /// Score raises it to the current sequence score whenever that is larger.
    /// </summary>
    private float m_highestSeqScore = 0f;
    /// <summary>
    /// Best sequence score reached in this session only; OnDestroy reports it to FinishFreePlayGame
    /// in free play.
    /// </summary>
    private float m_sessionHighestSeqScore = 0;

    /// <summary>
    /// Consecutive good hits on the main ball. A bad main-ball hit or a passed ball resets it to
    /// zero.
    /// </summary>
    private int m_combo = 0;
    private int m_highestCombo = 0;

    /// <summary>
    /// Main-ball hits of Bad or better, plus auto hits. Misses count at most once per main-ball
    /// launch because of m_mainBallMissed.
    /// </summary>
    private int m_hits = 0;
    private int m_misses = 0;

    //Challenge data
    private UnityEngine.GameObject m_launcherPrefab;
    /// <summary>
    /// Single ball that is relaunched for every rally. InitBonusBalls picks it from the play item,
    /// or from the first entry in the ball lookup; it stays null when no tagged ball name parses.
    /// </summary>
    private BattingBall m_mainBall;

    /// <summary>
    /// Set by ScoreHit when the challenge ends on a main-ball hit below Good; Update turns it into
    /// the end of the challenge.
    /// </summary>
    private bool m_specialChallengeEnd = false;

    /// <summary>
    /// Latches so one launched ball adds at most one miss. LaunchMainBall, LaunchBonusBall and the
    /// main ball's return to the player clear these flags.
    /// </summary>
    private bool m_mainBallMissed = false;
    private bool m_bonusBallMissed = false;

    /// <summary>
    /// Bonus ball currently in flight, or null. It is cleared when its UpdatePosition returns false
    /// or when its bubble pops.
    /// </summary>
    private BattingBall m_currentBonusBall = null;

    /// <summary>
    /// Two launchers created in InitBonusBalls: index 0 at x = 120 and index 1 at x = -140.
    /// </summary>
    private List<BattingBallLauncher> m_launchers;

    /// <summary>
    /// Active coin-drop event, non-null while coins can be tapped. Update advances it and drops it
    /// once Advance returns true.
    /// </summary>
    private GameCodeShared.CoinEvent m_coinDrop = null;
    /// <summary>
    /// Coin settings for the player's level, read in Start; they hold the sequence range, penalty
    /// percent and spray values.
    /// </summary>
    private CoinConfigInfo m_coinConfig = null;
    /// <summary>
    /// Coin value built up by consecutive hits. PopBonusBubble pours it into a free-play coin drop
    /// and then zeroes it; a bad main-ball hit cuts it by the penalty percent.
    /// </summary>
    private uint m_coinLudons = 0;

    /// <summary>
    /// Ensures the high-score flash is raised only once per sequence; ScoreMiss clears it.
    /// </summary>
    private bool m_beatenHighScore = false;

    private UnityEngine.GameObject cub = null;

    /// <summary>
    /// Points 430 units along the cub's local x axis in each direction, computed once in Start.
    /// GetOffscreenReturnPosition hands them to balls that are knocked away.
    /// </summary>
    private UnityEngine.Vector3 m_offscreenPosRight;
    private UnityEngine.Vector3 m_offscreenPosLeft;

    //Distance that is guaranteed not to exceed effective cub radius
    private float c_minTravelDistance;
    /// <summary>
    /// World position the cub is moved to in Start, before the camera-space calculations read it.
    /// </summary>
    private static readonly UnityEngine.Vector3 c_cubStartPos = new UnityEngine.Vector3(10f, 0f, -460f);

    /// <summary>
    /// Null in free play. Throughout the class this null check selects free-play or challenge
    /// behaviour.
    /// </summary>
    private BattingChallengeSetup m_challengeSetup = null;
    /// <summary>
    /// Cached Camera.main, static so the static helpers can use it. GetCamera fetches it again
    /// whenever the cached value compares equal to null.
    /// </summary>
    private static UnityEngine.Camera s_mainCamera = null;
    #region Bonus Ball Data
    /// <summary>
    /// Backing store for Ludons.
    /// </summary>
    private uint m_ludonsBacking = 0;
    /// <summary>
    /// Hits left before a bonus ball. AdvanceBonusCountdown lowers it on each qualifying touch hit
    /// and on main-ball auto hits. BonusAdvance prepares a launcher at 1 and launches at 0, and
    /// ResetBonusCountdown refills it.
    /// </summary>
    private int m_bonusBallCountdown = 0;
    /// <summary>
    /// True when the challenge lists specific bonuses. The countdown values and bonus rewards then
    /// come from m_bonusSetup, indexed by m_bonusTimingIndex.
    /// </summary>
    private bool m_definedBonusTimings = false;
    /// <summary>
    /// Index of the next bonus entry. It moves forward right after each launch, so Score and
    /// PopBonusBubble read index - 1 to find the entry of the ball just launched.
    /// </summary>
    private int m_bonusTimingIndex = 0;
    /// <summary>
    /// Optional emitter found by name. PopBonusBubble only pops a bubble and reports success when
    /// this is set.
    /// </summary>
    private UnityEngine.ParticleEmitter m_bonusBubblePopParticleEmitter = null;
    /// <summary>
    /// Pool used for random bonus-ball choices in LaunchBonusBall.
    /// </summary>
    private List<BattingBall> m_bonusBalls;
    /// <summary>
    /// Bubble balls are created only for challenges that carry a bonus setup; free play uses
    /// m_bonusBalls instead.
    /// </summary>
    private BattingBall m_bonusBubbleBall;
    private BattingBall m_bonusTimeBubbleBall;
    /// <summary>
    /// Launcher currently preparing a bonus launch, or -1 when none is.
    /// </summary>
    private int m_activeBonusBallLauncherIndex = -1;
    #endregion


    /// <summary>
    /// True during the opening delay of InitialLaunch.
    /// </summary>
    private bool NotStartedYet { get; set; }
    /// <summary>
    /// Set once the challenge-end conditions are met, and never cleared.
    /// </summary>
    private bool ChallengeFinished { get; set; }
    /// <summary>
    /// While true, timers, challenge-end checks, touch hits and scoring are all skipped. Balls,
    /// animations and the GUI still advance.
    /// </summary>
    private bool DoNotAdvance { get { return NotStartedYet || ChallengeFinished; } }

    #region Properties
    protected uint Ludons
    {
        get
        {
            return m_ludonsBacking;
        }
        set
        {
            m_ludonsBacking = value;
        }
    }
    #endregion


    /// <summary>
    /// NearMiss and Bad return speed multiplier 1. Every other result uses the main ball's own
    /// multiplier, even when called for an auto hit.
    /// </summary>
    private float GetSpeedMultiplier(BattingBall.Result _result)
    {
        switch (_result)
        {
            case BattingBall.Result.NearMiss:
                return 1.0f;
            case BattingBall.Result.Bad:
                return 1.0f;
            default:
                {
                    return m_mainBall.GetSpeedMultiplier();
                }
        }
    }

    /// <summary>
    /// Makes sure shared game state exists before Start and the other components read it.
    /// </summary>
    public void Awake()
    {
        GameCodeShared.GameController.EnsureGameState();

        AudioSourcePrefab = m_audioSourcePrefab_Backing;
    }

    /// <summary>
    /// Sets up the session in a fixed order: audio and config, gesture registration, then the cub
    /// and its animation system, then the cub's movement limits, balls, launchers and the bonus
    /// countdown, and finally the mode-specific timer, GUI and first launch.
    /// </summary>
    public void Start()
    {
        m_audioSource = AudioSourceWrapper.GetAudioSource(GetCamera().gameObject);

        // Finds the scene object named CoinConfig and takes the settings for the player's current
        // level.
        m_coinConfig = UnityEngine.GameObject.Find("CoinConfig").GetComponent<GameCoinConfig>().GetConfig(GameCodeShared.GameState.PlayerStats.Level);

        // The as-cast gives null when no batting challenge is set, which puts the whole session
        // into free play.
        m_challengeSetup = GameCodeShared.MiniGameSetup.Challenge as BattingChallengeSetup;

        m_gestureHandler = new GestureLib.GestureSystem.NewGestureHandler(HandleTouches);
        GameCodeShared.GlobalGestureSystem.Instance.AddNewGestureHandler(m_gestureHandler);

        // A breed-specific cat from CatReplacer is preferred. The scene object named Cub is used
        // when none is returned.
        CatReplacer cr = CatReplacer.Get();
        if (cr)
        {
            cub = cr.GetCat(GameCodeShared.GameState.Cat.Breed);
        }

        if (cub == null)
        {    
            cub = GameObject.Find("Cub");
        }

        // Must happen before the camera-space maths below, which reads this position.
        cub.transform.position = c_cubStartPos;

        m_animSystem = BattingAnimationSystem.CreateFromXml(c_xmlAnimsFilename, true);
        m_animSystem.CubAnimQueue = cub.GetComponent<AnimationQueue>();
        m_animSystem.Start();

        // InverseTransformPoint gives the cub in the camera's local space, so z is its depth in
        // front of the camera and x its sideways offset.
        UnityEngine.Vector3 cubWorldSpacePosition = GetCamera().transform.InverseTransformPoint(cub.transform.position);

        // Shortest horizontal distance a returned ball travels before reaching the cub. For
        // example, depth 400 and a max hit distance of 100 give 400 - 100 - 50 = 250.
        // PlayCubIntercept divides it by the ball's horizontal speed.
        c_minTravelDistance = (cubWorldSpacePosition.z) - BattingBall.GetMaxHitDistance() - c_perfectDistance;

        // Half the visible width at the cub's depth. Camera.fieldOfView is vertical, so depth *
        // tan(fov/2) is half the height and aspect turns that into half the width. For example,
        // 400 * 1.5 * tan(30°) ≈ 346.
        float cameraHeightAtCubDist = cubWorldSpacePosition.z * GetCamera().aspect * UnityEngine.Mathf.Tan(GetCamera().fieldOfView * 0.5f * UnityEngine.Mathf.Deg2Rad);
        // The cub may move to either edge of that half width around its own x, pulled inward by
        // the 35-unit buffer.
        m_animSystem.MaxNegOffset = cubWorldSpacePosition.x - cameraHeightAtCubDist + c_cubSpaceBuffer;
        m_animSystem.MaxPosOffset = cubWorldSpacePosition.x + cameraHeightAtCubDist - c_cubSpaceBuffer;
        m_offscreenPosRight = cub.transform.TransformPoint(UnityEngine.Vector3.right * -430.0f);
        m_offscreenPosLeft = cub.transform.TransformPoint(UnityEngine.Vector3.right * 430.0f);

        // Must run before ResetBonusCountdown, which reads m_definedBonusTimings, and before
        // InitialLaunch, which needs the launchers and the main ball.
        InitBonusBalls();

        // The argument is false, so the first countdown uses bonus entry 0 without moving the
        // index.
        ResetBonusCountdown(false);

        MusicPlayer.PlayEnvironment(m_challengeSetup != null);
        MusicPlayer.PlayMusic(m_challengeSetup != null);

        m_sound_ChallengeSuccess = AudioLibrary.GetClip("GUI_challenge_success");
        m_sound_ChallengeFailure = AudioLibrary.GetClip("GUI_challenge_fail");
        m_sound_ChallengeCountdown = AudioLibrary.GetClip("GUI_3_2_1_GO");
        m_sound_TimeLow = AudioLibrary.GetClip("GUI_countdown");
        m_sound_TimeOut = AudioLibrary.GetClip("GUI_start");
        m_sound_GrabCoins = AudioLibrary.GetClip("GUI_pop_sparkle");

        // Challenge mode: set up the timer and GUI, apply any cub-movement overrides and start a
        // 3-second countdown before the first launch.
        if (m_challengeSetup != null)
        {
            m_timeLeft = m_challengeSetup.m_timeLimit;
            m_gui.InitChallenge(m_challengeSetup.m_scoreType, m_challengeSetup.m_missLimit > 0, m_challengeSetup.m_timeLimit > 0, m_challengeSetup);

            // A value of 0 or more overrides the limit computed from the camera; negative values
            // keep it. The negative limit is stored as a positive distance, so it is negated here.
            if (m_challengeSetup.m_maxNegCubMovement > -0.001f)
                m_animSystem.MaxNegOffset = -m_challengeSetup.m_maxNegCubMovement;
            if (m_challengeSetup.m_maxPosCubMovement > -0.001f)
                m_animSystem.MaxPosOffset = m_challengeSetup.m_maxPosCubMovement;

            // Both coroutines use 3 seconds, so the ball is launched as the on-screen countdown
            // ends.
            StartCoroutine(InitialLaunch(3f, true));
            StartCoroutine(m_gui.ShowCountdown(3f));

            // Stops any playing camera audio, because Update plays the countdown clip only when
            // the source is idle.
            if(GetCamera() != null)
            {
                AudioSourceWrapper.Stop(m_audioSource);
            }

            m_playCountdownSound = true;
        }
        else
        {
            // Free play starts the comparison from the saved high score, so the flash appears only
            // when that score is beaten.
            m_highestSeqScore = GameCodeShared.GameState.FreePlayHighScore(GameCodeShared.MiniGameID.BattingGame);
            m_sessionHighestSeqScore = 0;
            m_gui.InitFreePlay();

            StartCoroutine(InitialLaunch(2f, false));
        }

        GameCodeShared.GameState.PlayerStats.SetVisitedLocation((int)GameCodeShared.GameState.LastMapLocation);
    }

    /// <summary>
    /// Releases the audio source, restores the XP bar, ends coin events and unregisters the gesture
    /// handler. In free play it also reports the session's best sequence and checks an achievement.
    /// </summary>
    public void OnDestroy()
    {
        AudioSourceWrapper.ReturnAudioSource(ref m_audioSource);
        FrontEnd.GUI.MiniGameXPBarScreen.OnOutboundBegin();
        FrontEnd.GUI.MiniGameXPBarScreen.ShouldScale = true;
        GameCodeShared.CoinEvent.OnMinigameDestroy();
        GameCodeShared.GlobalGestureSystem.Instance.RemoveNewGestureHandler(m_gestureHandler);

        if(m_challengeSetup == null)
        {
            GameCodeShared.GameState.FinishFreePlayGame(GameCodeShared.MiniGameID.BattingGame, (uint)m_sessionHighestSeqScore);
            GameCodeShared.AchievementManager.Get().TestAward(GameCodeShared.AchievementID.AllKindsOfFun);
        }
    }

    /// <summary>
    /// Passes screen resizes on to the base class and then to the game GUI.
    /// </summary>
    public override void HandleScreenResize(FrontEnd.FrontEndScreen _screen)
    {
        base.HandleScreenResize(_screen);
        if(m_gui != null)
        {
            m_gui.HandleScreenResize(_screen);
        }
    }

    /// <summary>
    /// Waits 0.75 s and then awards the coins and plays the collection effect from the camera.
    /// </summary>
    private IEnumerator ShowBonusEvent(uint _coinBonusAmount)
    {
        yield return new UnityEngine.WaitForSeconds(0.75f);

        GameCodeShared.MoneyManager.Award(_coinBonusAmount, true);
        GameCodeShared.CoinEvent.DoBonusCollectionEffects(_coinBonusAmount, GetCamera());
    }

	// Update is called once per frame
    public void Update()
    {
        // Each frame runs in this order: pause handling, the one-time countdown sound, the timer,
        // challenge-end checks, then either a passive advance when there is nothing to hit, or a
        // full pass that feeds touches to the coin drop and ball, advances bonus logic, clears
        // touches and moves everything.
        FrontEnd.GUI.MiniGameXPBarScreen.Update();
        // While the tutorial is active, the tap hint shows whenever the inbound main ball is in
        // its Excellent window. This line reads m_mainBall without a null check.
        if (GameCodeShared.Tutorial.IsIndexValid() && m_mainBall.Inbound && m_mainBall.GetCurrentHitQuality() == BattingBall.Result.Excellent)
        {
            m_gui.PlayInstructionTap();
        }
       // We're done for the day
        if (GetUpdateEnabled() == false)
        {
            return;
        }

        // In free play a sleeping cat ends the session once no coin drop is pending. Update is
        // turned off and the results screen opens without a retry.
        if(GameCodeShared.GameState.Cat.IsSleeping && m_coinDrop == null && m_challengeSetup == null)
        {
            SetUpdateEnabled(false);
            FrontEnd.GUI.FreePlayResults.AllowRetry = false;
            FrontEnd.GUI.FreePlayResults.FromStage = (FrontEnd.GUI.FreeplayPopupScreen.FromScreen == FrontEnd.FromScreen.Stage);
            FrontEnd.GUI.ScreenManager.ShowScreen(FrontEnd.GUI.FreePlayResults);
        }

        //Pause/Unpause Music
        bool isPaused = Time.deltaTime < 0.00001f;

        // Pause is read from a near-zero Time.deltaTime. Launcher effects and audio react only
        // when that state differs from the previous frame.
        if (!ChallengeFinished && GetCamera() != null)
        {
            if (m_gamePaused != isPaused)
            {
                foreach(BattingBallLauncher launcher in m_launchers)
                {
                    launcher.launcherEffects.PauseEffects(isPaused);
                }

                // Audio is paused only if it is playing. The flag ensures the later resume affects
                // only what was paused here.
                if (isPaused && m_audioSource.IsPlaying())
                {
                    AudioSourceWrapper.Pause(m_audioSource);
                    m_audioPaused = true;
                }
                else if (!isPaused && m_audioPaused)
                {
                    AudioSourceWrapper.Resume(m_audioSource);
                    m_audioPaused = false;
                }
            }

            m_gamePaused = isPaused;
        }
       
        // Nothing else runs while paused or when there is no camera, so timers and balls stay
        // frozen.
        if (isPaused || GetCamera() == null)
        {
            return; // wait until we're unpaused
        }

        // Runs once: the flag is cleared before the play attempt, so a busy source means the
        // countdown clip is skipped for good.
        if (m_playCountdownSound)
        {
            m_playCountdownSound = false;
            if(GetCamera() != null && !m_audioSource.IsPlaying() && m_sound_ChallengeCountdown != null)
            {
                m_audioSource.SetClip(m_sound_ChallengeCountdown);
                m_audioSource.SetVolume(1.0f);
                AudioSourceWrapper.Play(m_audioSource);
            }
        }

        // The timer runs only for challenges with a positive time left and only while play is
        // advancing.
        if (!DoNotAdvance &&  m_timeLeft > 0)
        {
            float previousTimeLeft = m_timeLeft;

            m_timeLeft = System.Math.Max(m_timeLeft - Time.deltaTime, 0);
            
            if(GetCamera() != null)
            {
                // The clamp stops the timer at exactly 0, and this block requires a positive time
                // on entry, so the time-out sound plays once.
                if (m_timeLeft < 0.001f)
                {
                    AudioSourceWrapper.PlayOneShot(m_audioSource, m_sound_TimeOut, 0.5f);
                }
                // Ticks each time the whole-second part drops during the last 5 seconds. For
                // example, 4.02 → 3.99 gives 4 > 3, so it ticks; 0.5 → 0 gives 0 and 0, so it does
                // not.
                if(previousTimeLeft < 5f &&
                   (int)previousTimeLeft > (int)m_timeLeft)
                {
                    AudioSourceWrapper.PlayOneShot(m_audioSource, m_sound_TimeLow, 0.5f);
                }
            }
                    
        }

        // The challenge ends when the time limit runs out, when misses pass m_missLimit (a limit
        // of 3 ends on the 4th miss; a negative limit turns the check off), or on the special end.
        // Setting ChallengeFinished makes DoNotAdvance true, so the results coroutine starts only
        // once.
        if (!DoNotAdvance && m_challengeSetup != null)
        {
            if ((m_challengeSetup.m_timeLimit > 0 && m_timeLeft < 0.001f) ||
                 (m_challengeSetup.m_missLimit >= 0 && m_challengeSetup.m_missLimit < m_misses) ||
                 m_specialChallengeEnd)
            {
                ChallengeFinished = true;
                StartCoroutine(ShowChallengeResults(0.3f));
            }
        }

        // Passive path, used while play is held or nothing was touched. Balls, animations, GUI and
        // coin drop still move, but no hits are applied.
        if (DoNotAdvance || m_mainBall == null || m_touches.Count == 0)
        {
            UpdateBallPositions(Time.deltaTime);
            m_animSystem.Advance(Time.deltaTime);

            // Sentinel far outside the normalised screen; IsBallOnscreen treats it as offscreen
            // because both coordinates are below -10.
            UnityEngine.Vector2 screenSpacePos = new UnityEngine.Vector2(-1000f, -1000f);
            if (m_mainBall != null)
            {
                float temp = 0.0f;
                screenSpacePos = GetScreenPosition(m_mainBall.Ball.transform.position, out temp);
            }

            m_gui.Update(screenSpacePos, m_score, m_currentSeqScore, m_currentMultiplier, m_highestSeqScore, m_combo, m_highestCombo, m_hits, m_misses, m_timeLeft);

            if (m_coinDrop != null && m_coinDrop.Advance(UnityEngine.Time.deltaTime))
            {
                m_coinDrop = null;
            }

            return;
        }

        // Touches go to the coin drop first; the result then decides whether a single touch may
        // also count as a swing.
        bool collectedMoney = false;
        if (m_coinDrop != null)
        {
            foreach (UnityEngine.Vector2 touch in m_touches)
            {
                if (m_coinDrop.HandleTouch(CoordinateUtils.NormalisedScreenSpaceToTouchSpace(touch)))
                {
                    collectedMoney = true;
                }
            }
        }

        // The main ball takes priority. The bonus ball is tested only when the main ball is not
        // inbound and hittable.
        if (m_mainBall.Inbound && m_mainBall.GetCurrentHitQuality() > BattingBall.Result.Miss)
        {
            BattingBall.HitData hitData = m_mainBall.GetBestResult(m_touches);

            // When a touch collected coins, a lone touch is applied to the ball only if its result
            // is Bad or better. Grabbing a coin with one finger therefore does not add a weak
            // swing.
            if (!collectedMoney || m_touches.Count > 1 || hitData.m_result >= BattingBall.Result.Bad)
            {
                ApplyTouchHit(m_mainBall, hitData, false);
            }
        }
        else if (m_currentBonusBall != null && m_currentBonusBall.Inbound && m_currentBonusBall.GetCurrentHitQuality() > BattingBall.Result.Miss)
        {
            BattingBall.HitData hitData = m_currentBonusBall.GetBestResult(m_touches);

            if (!collectedMoney || m_touches.Count > 1 || hitData.m_result >= BattingBall.Result.Bad)
            {
                ApplyTouchHit(m_currentBonusBall, hitData, true);
            }
        }

        // When the coin drop ends, the bonus is a tenth of the coins collected, at least 1. For
        // example, 25 gives 2 and 7 gives 1.
        if (m_coinDrop != null && m_coinDrop.Advance(UnityEngine.Time.deltaTime))
        {
            if (m_coinDrop.MoneyCollected >= 1)
            {
                uint coinBonus = System.Math.Max(m_coinDrop.MoneyCollected / 10, 1);
                StartCoroutine(ShowBonusEvent(coinBonus));
            }
            m_coinDrop = null;
        }

        // Bonus logic runs after the hit, so a hit that brought the countdown to 1 or 0 prepares
        // or launches in the same frame. The launcher states are then confirmed.
        BonusAdvance();

        foreach(BattingBallLauncher launcher in m_launchers)
        {
            launcher.ConfirmDesiredState();
        }

        // Touches are cleared only on this path. Ones gathered while DoNotAdvance held or no main
        // ball existed stay in the list until this pass runs.
        m_touches.Clear();
        UpdateBallPositions(Time.deltaTime);
        m_animSystem.Advance(Time.deltaTime);
        float temp2 = 0.0f;
        m_gui.Update(GetScreenPosition(m_mainBall.Ball.transform.position, out temp2), m_score, m_currentSeqScore, m_currentMultiplier, m_highestSeqScore, m_combo, m_highestCombo, m_hits, m_misses, m_timeLeft);
    }

    /// <summary>
    /// After the delay, picks the figure that the challenge's score type asks for and shows the
    /// results screen.
    /// </summary>
    private IEnumerator ShowChallengeResults(float _delay)
    {
        yield return new UnityEngine.WaitForSeconds(_delay);

        uint score = 0;
        switch (m_challengeSetup.m_scoreType)
        {
            case BattingChallengeSetup.ScoreType.Points:
                {
                    score = (uint)m_score;
                    break;
                }
            case BattingChallengeSetup.ScoreType.Combo:
                {
                    score = (uint)m_highestCombo;
                    break;
                }
            case BattingChallengeSetup.ScoreType.Hits:
                {
                    score = (uint)m_hits;
                    break;
                }
            case BattingChallengeSetup.ScoreType.Misses:
                {
                    score = (uint)m_misses;
                    break;
                }
        }

        if(GetCamera() != null)
        {
            // The success sound needs the bronze target, or the gold target when there is no
            // bronze reward.
            uint minTarget = m_challengeSetup.BronzeReward != null ? m_challengeSetup.BronzeReward.PointsNeeded : m_challengeSetup.GoldReward.PointsNeeded;
            AudioSourceWrapper.PlayOneShot(m_audioSource, score >= minTarget ? m_sound_ChallengeSuccess : m_sound_ChallengeFailure, 0.5f);
        }
        
        FrontEnd.GUI.ShowChallengeResult(m_challengeSetup.m_id, score);
    }

    /// <summary>
    /// A ball's UpdatePosition returns false when its current leg ends. An inbound main ball ending
    /// its leg passed the cub and counts as a miss. An outbound one has finished its trip to the
    /// cub and is hit back toward the player.
    /// </summary>
    private void UpdateBallPositions(float _time)
    {
        bool passedCub = false;

        if (m_mainBall != null)
        {
            if (!m_mainBall.UpdatePosition(_time, out passedCub))
            {
                if (m_mainBall.Inbound)
                {
                    ScoreMainBallPassed();
                }
                else
                {
                    // The main ball starts a new trip toward the player, so its miss latch is
                    // cleared here.
                    m_mainBallMissed = false;
                    m_mainBall.HitToPlayer(GetRandomTargetPosition(m_returnLow), false);
                }
            }

            // Keeps the animation system informed of the main ball even when it did not move this
            // frame.
            m_animSystem.SetMainBallPosition(m_mainBall.Ball.transform.position);
        }

        // A bonus ball whose leg ends is dropped, leaving room for the next one.
        if (m_currentBonusBall != null)
        {
            if (!m_currentBonusBall.UpdatePosition(_time, out passedCub))
            {
                m_currentBonusBall = null;
            }
        }
    }

    /// <summary>
    /// Applies one touch result to a ball: it advances the bonus countdown, grants XP for strong
    /// hits, sends the ball on (to the cub for the main ball, offscreen for a bonus ball), scores
    /// while time remains and shows feedback.
    /// </summary>
    protected void ApplyTouchHit(BattingBall _ball, BattingBall.HitData _hitData, bool _bonusBall)
    {
        // Miss or worse leaves everything unchanged: no countdown step, no score and no feedback.
        if(_hitData.m_result <= BattingBall.Result.Miss)
        {
            return; // we've hit nothing so return
        }

        // Every result past this point lowers the bonus countdown, including Bad and NearMiss.
        AdvanceBonusCountdown();

        // XP and the floating banner are only given for results above Miss, Bad, OK and NearMiss.
        if (_hitData.m_result != BattingBall.Result.Miss &&
            _hitData.m_result != BattingBall.Result.Bad &&
            _hitData.m_result != BattingBall.Result.OK &&
            _hitData.m_result != BattingBall.Result.NearMiss)
        {
            // Uses the same time test as the scoring below: no limit (-1) or time still left.
            bool foundValidBat = m_timeLeft == -1 || m_timeLeft > 0;
            if (!GameCodeShared.GameState.ReplayCompleteChallenge)
            {
                if (foundValidBat)
            {
                uint ludons = c_ludonsPerHit;

                if (_hitData.m_result == BattingBall.Result.OK)
                {
                    ludons = (uint)(ludons * 0.25f);
                }
                else if (_hitData.m_result == BattingBall.Result.Good)
                {
                    ludons = (uint)(ludons * 0.5f);
                }
                else if (_hitData.m_result == BattingBall.Result.Excellent)
                {
                   ludons = (uint)(ludons * 0.75f);
                }

                // The event carries the main ball's ID even when a bonus ball was hit.
                GameCodeShared.LudonEvent ludonEvent = new GameCodeShared.LudonEvent(ludons, GameCodeShared.MiniGameID.BattingGame, m_mainBall.ID);
                GameCodeShared.GameState.PlayerStats.ReceiveMinigameLudons(ludonEvent);

                uint XP = GameCodeShared.GameState.PlayerStats.GetXPPerLudon(ludonEvent);
                FrontEnd.GUI.FreePlayResults.XP += XP;

                // The banner shows the XP value worked out from the ludon event.
                GUIEngine.GUIText pointsBanner = new GUIEngine.GUIText(FrontEnd.GUIFonts.Large, "+" + XP + "XP");
                GUIEngine.GUIBanner playFabBanner = new GUIEngine.GUIBanner(null, pointsBanner, 2.0f);

	            playFabBanner.Colour = GUIEngine.GUIColour.XpGreen;

                playFabBanner.VSpeed = 10.0f;

                // The banner starts 5 world units beside the ball's position.
                UnityEngine.Vector3 target = _ball.Ball.gameObject.transform.position;
                target.x += 5.0f;

                UnityEngine.Vector2 scrPos = UnityEngine.Camera.main.WorldToScreenPoint(target);
                // Saves the ball's distance from the camera, so the clamped screen point can be
                // turned back into world space at the same depth.
                float distToObj = (target - UnityEngine.Camera.main.gameObject.transform.position).magnitude;

                Vector2 textDims = pointsBanner.Size;
                float txtW = textDims.x;
                float txtH = textDims.y;
                Vector2 textScale = pointsBanner.Scale;
                float scaleW = textScale.x;
                float scaleH = textScale.y;

                float leftEdge = FrontEnd.GUI.Bounds.Left;
                float topEdge = FrontEnd.GUI.Bounds.Top;
                float rightEdge = FrontEnd.GUI.Bounds.Right;
                float bottomEdge = FrontEnd.GUI.Bounds.Bottom;

                float newTargetTouchX = scrPos.x;
                float newTargetTouchY = scrPos.y;

                // Clamps the banner's screen position inside the GUI bounds. The right limit
                // leaves twice the scaled text width, and the top and bottom limits leave one
                // scaled text height. For example, right 1024, width 60 and scale 1 give a maximum
                // x of 904.
                if (newTargetTouchX < leftEdge)
                {
                    newTargetTouchX = leftEdge;
                }
                else if (newTargetTouchX > rightEdge - txtW * scaleW * 2)
                {
                    newTargetTouchX = rightEdge - txtW * scaleW * 2;//leave a bit of spacing on the right
                }

                if (newTargetTouchY < topEdge + (txtH * scaleH))
                {
                    newTargetTouchY = topEdge + (txtH * scaleH);
                }
                else if (newTargetTouchY > bottomEdge - (txtH * scaleH) )
                {
                    newTargetTouchY = bottomEdge - (txtH * scaleH);
                }

                // Converts the clamped screen point back into world space at the saved distance.
                target = UnityEngine.Camera.main.ScreenToWorldPoint(new Vector3(newTargetTouchX, newTargetTouchY, distToObj));
                scrPos = UnityEngine.Camera.main.WorldToScreenPoint(target);

                // The XP bar's fly-in starts 50 units above the cub.
                UnityEngine.Vector3 xpAcquisitionPos = cub.gameObject.transform.position;
                xpAcquisitionPos.y += 50.0f;

                FrontEnd.GUI.MiniGameXPBarScreen.SpawnPosition = xpAcquisitionPos;

                FrontEnd.GUI.Add(playFabBanner, target);
            }
        }
        }

        // A bonus ball is knocked to an offscreen point. The main ball goes back to the cub
        // through PlayCubIntercept, and when HitToCub reports success the cub animations are
        // retimed to the ball's new time to target.
        if (_bonusBall)
        {
            _ball.HitToOffscreen(_hitData, GetOffscreenReturnPosition);
        }
        else
        {
            if (_ball.HitToCub(_hitData, GetSpeedMultiplier(_hitData.m_result), PlayCubIntercept, GetOffscreenReturnPosition))
            {
                m_animSystem.AdjustTiming(m_mainBall.TimeToTarget);
            }           
        }

        // Scoring happens only when there is no limit or time remains, so a hit after the timer
        // reaches 0 still moves the ball but adds nothing.
        if (m_timeLeft == -1 || m_timeLeft > 0)
        {
            ScoreHit(_hitData, _bonusBall);
        }

         m_gui.ShowHitFeedback(_ball.Ball.transform.position, _ball.CurrentVelocity, _hitData.m_result);
    }

    /// <summary>
    /// Applies a Perfect hit without any touch. It shows an XP banner, sends the ball on, raises
    /// the combo and hits, grows the coin value, scores and shows feedback. For the main ball it
    /// also steps the bonus countdown and runs BonusAdvance right away.
    /// </summary>
    protected void ApplyAutoHit(BattingBall _ball)
    {
        if (!GameCodeShared.GameState.ReplayCompleteChallenge)
        {
            GameCodeShared.LudonEvent ludonEvent = new GameCodeShared.LudonEvent(c_ludonsPerHit, GameCodeShared.MiniGameID.BattingGame, m_mainBall.ID);

            uint XP = GameCodeShared.GameState.PlayerStats.GetXPPerLudon(ludonEvent);
            FrontEnd.GUI.FreePlayResults.XP += XP;

            GUIEngine.GUIText pointsBanner = new GUIEngine.GUIText(FrontEnd.GUIFonts.Large, "+" + XP + "XP");
            GUIEngine.GUIBanner playFabBanner = new GUIEngine.GUIBanner(null, pointsBanner, 2.0f);

            playFabBanner.Colour = GUIEngine.GUIColour.XpGreen;

            playFabBanner.VSpeed = 10.0f;

            UnityEngine.Vector3 target = _ball.Ball.gameObject.transform.position;
            target.x += 5.0f;
            FrontEnd.GUI.Add(playFabBanner, target);
        }

        if (_ball == m_mainBall)
        {
            _ball.AutoHitToCub(GetSpeedMultiplier(BattingBall.Result.Perfect), PlayCubIntercept);
            AdvanceBonusCountdown();
            BonusAdvance();
        }
        else
        {
            _ball.AutoHitToOffscreen(GetOffscreenReturnPosition);
        }

        // Combo and hits rise even for a bonus ball here, unlike ScoreHit, which changes them only
        // for the main ball.
        ++m_combo;
        m_highestCombo = System.Math.Max(m_highestCombo, m_combo);

        ++m_hits;
        // The coin value grows faster at higher combos, with thresholds at 10, 20, 30, 40 and 50.
        // For example, combo 25 adds 4.
        if (m_combo > 50)
        {
            m_coinLudons += 7;
        }
        else if (m_combo > 40)
        {
            m_coinLudons += 6;
        }
        else if (m_combo > 30)
        {
            m_coinLudons += 5;
        }
        else if (m_combo > 20)
        {
            m_coinLudons += 4;
        }
        else if (m_combo > 10)
        {
            m_coinLudons += 3;
        }
        else
        {
            m_coinLudons += 2;
        }
        

        // The whole running coin value is added to Ludons on each hit. For example, coin values of
        // 2, 4 and 6 take Ludons from 0 to 2, then 6, then 12.
        Ludons += m_coinLudons;

        // Only free play passes these ludons to the player's stats.
        if (m_challengeSetup == null)
        {
            GameCodeShared.LudonEvent ludonEvent = new GameCodeShared.LudonEvent(m_coinLudons, GameCodeShared.MiniGameID.BattingGame, m_mainBall.ID);
            GameCodeShared.GameState.PlayerStats.ReceiveMinigameLudons(ludonEvent);
        }

        Score(BattingBall.Result.Perfect, _ball != m_mainBall);

        m_gui.ShowHitFeedback(_ball.Ball.transform.position, _ball.CurrentVelocity, BattingBall.Result.Perfect);
    }

    /// <summary>
    /// Launches a bonus ball toward the launcher's own side. Its speed is the horizontal distance
    /// divided by the arrival time, so it lands together with the main ball. For example, 600 units
    /// over 2 s gives 300.
    /// </summary>
    private void LaunchBonusBall(BattingBall _specificBall, int _launcherIndex, float _arrivalTime)
    {
        m_bonusBallMissed = false;

        // A launcher at negative x asks for a target on the right-hand side of the normalised
        // screen.
        UnityEngine.Vector3 target = GetRandomTargetPosition(true, m_launchers[_launcherIndex].transform.position.x < 0);

        UnityEngine.Vector3 diff = target - m_launchers[_launcherIndex].transform.position;
        diff.y = 0;

        float speed = diff.magnitude / _arrivalTime;

        m_currentBonusBall = _specificBall;
        // With no ball given, one is drawn from the pool by speed. If the pool yields nothing, the
        // method returns and m_currentBonusBall stays null.
        if (m_currentBonusBall == null)
        {
            m_currentBonusBall = GetRandomBonusBall(speed, m_bonusBalls);

            if (m_currentBonusBall == null)
            {
                return;
            }
        }
        
        m_currentBonusBall.EnableRender(true);
        m_currentBonusBall.CurrentSpeed = speed;

        m_launchers[_launcherIndex].LaunchBall(m_currentBonusBall, target, 0f);
    }

    /// <summary>
    /// Queues the first launch, applies the launcher state at once and holds play in NotStartedYet
    /// for the same delay the launch waits.
    /// </summary>
    private IEnumerator InitialLaunch(float _delay, bool _playCountdown)
    {
        LaunchMainBall(_delay);

        foreach(BattingBallLauncher launcher in m_launchers)
        {
            launcher.ConfirmDesiredState();
        }

        NotStartedYet = true;
        yield return new UnityEngine.WaitForSeconds(_delay);
        NotStartedYet = false;
    }

    /// <summary>
    /// Picks a launcher away from the cub and sets it preparing. The coroutine fires after the
    /// delay; callers confirm the launcher states.
    /// </summary>
    private void LaunchMainBall(float _minDelay)
    {
        m_animSystem.LookAtBall = false;
        m_mainBallMissed = false;

        int launcherIndex = GetRandomBallLauncherIndex();
        BattingBallLauncher launcher = m_launchers[launcherIndex];

        launcher.DesiredState = BattingBallLauncher.EffectsState.PreparingToLaunch;

        StartCoroutine(LaunchMainBall_Internal(launcher, _minDelay));
    }

    private IEnumerator LaunchMainBall_Internal(BattingBallLauncher _launcher, float _minDelay)
    {
        // The target is chosen before the wait, so the camera aspect is read at queue time.
        UnityEngine.Vector3 targetPosWS = GetRandomTargetPosition(true);

        if (_minDelay > 0.001f)
        {
            yield return new UnityEngine.WaitForSeconds(_minDelay);
        }

        _launcher.LaunchBall(m_mainBall, targetPosWS, 0f);
        m_animSystem.LookAtBall = true;
    }

    /// <summary>
    /// Callback used by the main ball's HitToCub. The minimum intercept time is c_minTravelDistance
    /// over the horizontal speed, e.g. 250 / 500 = 0.5 s. Cub movement is blocked when a bonus is
    /// at most one hit away, and the low-return choice is stored for the next bounce.
    /// </summary>
    UnityEngine.Vector3 PlayCubIntercept(UnityEngine.Vector3 _ballPosition, float _horizSpeed)
    {
        float cubTravelTime;
        UnityEngine.Vector3 result = m_animSystem.PlayAnimsForIntercept(_ballPosition, _horizSpeed, c_minTravelDistance / _horizSpeed, PreventCubMovement(), out cubTravelTime, out m_returnLow);

        return result;
    }

    /// <summary>
    /// Callback that gives balls the precomputed offscreen point for the side they ask for.
    /// </summary>
    UnityEngine.Vector3 GetOffscreenReturnPosition(bool _right)
    {
        return _right ? m_offscreenPosRight : m_offscreenPosLeft;
    }

    private UnityEngine.Vector3 GetRandomTargetPosition(bool _lowPos)
    {
        return GetRandomTargetPosition(_lowPos, null);
    }

    /// <summary>
    /// Draws a random point in normalised screen space and converts it to world space at
    /// c_perfectDistance. The variable x becomes the vertical component and y the horizontal one.
    /// Next(500) * 0.002 - 0.5 spans [-0.5, 0.498], and the low range Next(250) spans [-0.5,
    /// -0.002]. For example, 100 with the low range gives -0.3, then -0.27 after the 0.9 scale.
    /// </summary>
    private UnityEngine.Vector3 GetRandomTargetPosition(bool _lowPos, bool? _rightSide)
    {
        System.Random rNum = new System.Random();

        float x = rNum.Next(_lowPos ? 250 : 500) * 0.002f - 0.5f;
        float y = rNum.Next(500) * 0.002f - 0.5f;
        // A side request squeezes the horizontal value to 30% and shifts it by 0.35. The right
        // side then spans about [0.2, 0.5) before scaling by aspect.
        if (_rightSide != null)
        {
            y = y * 0.3f;
            y += _rightSide.Value ? 0.35f : -0.35f;
        }

        x = x * 0.9f;// reduce bounds so ball can't come near to pressing the HUD button
        y = y * GetCamera().aspect * 0.9f;
        UnityEngine.Vector2 randWSPos = new UnityEngine.Vector2(y, x);

        UnityEngine.Vector3 wsPos = CoordinateUtils.NormalisedScreenSpaceToWorldSpace(randWSPos, c_perfectDistance);
        return wsPos;
    }


    /// <summary>
    /// Like GetRandomTargetPosition, but the horizontal value is confined to a narrow band: [0.35,
    /// 0.45) when the ball comes from the left and [-0.45, -0.35) otherwise, then scaled by aspect.
    /// </summary>
    public UnityEngine.Vector3 GetBonusTargetPosition(bool _fromLeft)
    {
        System.Random rNum = new System.Random();

        float x = rNum.Next(500) * 0.002f - 0.5f;
        float y = rNum.Next(500) * 0.002f * 0.1f + (_fromLeft ? 0.35f : -0.45f);

        x = x * 0.9f;// reduce bounds so ball can't come near to pressing the HUD button
        y = y * GetCamera().aspect;
        UnityEngine.Vector2 randWSPos = new UnityEngine.Vector2(y, x);

        UnityEngine.Vector3 wsPos = CoordinateUtils.NormalisedScreenSpaceToWorldSpace(randWSPos, c_perfectDistance);
        return wsPos;
    }

    /// <summary>
    /// Scores a touch hit, and returns at once while play is held. Main-ball results below Bad
    /// reset the combo and bonus countdown and cut the coin value. For example, 40 with a 0.25
    /// penalty leaves 30. Better main-ball results extend the combo and grow the coin value.
    /// </summary>
    private void ScoreHit(BattingBall.HitData _hitData, bool _bonusBall)
    {
        if(DoNotAdvance)
            return;

        if(!_bonusBall)
        {
            if (_hitData.m_result < BattingBall.Result.Bad)
            {
                ResetBonusCountdown(false);
                m_combo = 0;
                m_coinLudons -= (uint)(m_coinLudons * m_coinConfig.m_penaltyPercent);
                FrontEnd.GUI.FreeplayPopupScreen.OnFail((uint)(m_currentSeqScore));
            }
            else
            {
                ++m_combo;

                // Combo thresholds here are 10, 20, 30, 50 and 100. For example, combo 35 adds 5.
                if (m_combo > 100)
                {
                    m_coinLudons += 7;
                }
                else if (m_combo > 50)
                {
                    m_coinLudons += 6;
                }
                else if (m_combo > 30)
                {
                    m_coinLudons += 5;
                }
                else if (m_combo > 20)
                {
                    m_coinLudons += 4;
                }
                else if (m_combo > 10)
                {
                    m_coinLudons += 3;
                }
                else
                {
                    m_coinLudons += 2;
                }

                m_highestCombo = System.Math.Max(m_highestCombo, m_combo);
            }
        }

        // Score runs for every result. A result below Bad then also counts as a miss for the ball
        // it was on.
        Score(_hitData.m_result, _bonusBall);

        if (_hitData.m_result < BattingBall.Result.Bad)
        {
            ScoreMiss(_bonusBall);
        }
        else
        {
            if(!_bonusBall)
            {
                // Only main-ball hits count as hits and add the running coin value to Ludons.
                ++m_hits;
                Ludons += m_coinLudons;
            }
        }

        // Challenges flagged m_endBelowGood end on any main-ball result below Good.
        if(m_challengeSetup != null && m_challengeSetup.m_endBelowGood && _hitData.m_result < BattingBall.Result.Good && !_bonusBall)
            m_specialChallengeEnd = true;
        
            
        // A NearMiss on the main ball queues a fresh launch 3 seconds later.
        if (!_bonusBall && _hitData.m_result == BattingBall.Result.NearMiss)
        {
            LaunchMainBall(3f);
        }
    }

    /// <summary>
    /// The inbound main ball got past the cub: this resets the combo and countdown, counts a miss,
    /// queues a relaunch after 2 s and stops the cub tracking the ball. It is skipped while play is
    /// held.
    /// </summary>
    private void ScoreMainBallPassed()
    {
        if (DoNotAdvance)
            return;

        ResetBonusCountdown(false);
        m_combo = 0;
        FrontEnd.GUI.FreeplayPopupScreen.OnFail((uint)(m_currentSeqScore));
        ScoreMiss(false);
        LaunchMainBall(2f);

        foreach (BattingBallLauncher launcher in m_launchers)
        {
            launcher.ConfirmDesiredState();
        }

        m_animSystem.LookAtBall = false;
    }

    /// <summary>
    /// Latches the miss on the ball's flag. Only the first miss of a main-ball launch counts: it
    /// adds to m_misses, applies the challenge point penalty or stops the free-play flash, and ends
    /// the current sequence. Bonus-ball misses only set their flag.
    /// </summary>
    private void ScoreMiss(bool _bonusBall)
    {
        bool firstMiss = false;

        if (_bonusBall)
        {
            firstMiss = !m_bonusBallMissed;
            m_bonusBallMissed = true;
        }
        else
        {
            firstMiss = !m_mainBallMissed;
            m_mainBallMissed = true;
        }

        if (firstMiss && !_bonusBall)
        {
            ++m_misses;

            if (m_challengeSetup != null)
            {
                // The score never drops below zero. For example, 20 with a 30-point penalty
                // becomes 0.
                m_score -= m_challengeSetup.m_missPointsPenalty;
                if (m_score < 0)
                {
                    m_score = 0;
                }
            }
            else
            {
                m_gui.FlashHighScore = false;
            }

            m_beatenHighScore = false;
            m_currentSeqScore = 0;
            m_currentMultiplier = 0;
        }
    }

    /// <summary>
    /// Integer division halves the combo, and the result is capped at 5. For example, combo 7 gives
    /// 3, and any combo of 10 or more gives 5.
    /// </summary>
    private float GetComboMultiplier(int _combo)
    {
        return UnityEngine.Mathf.Min(_combo / 2, 5);
    }

    /// <summary>
    /// Adds one result to the total and sequence scores. A bonus-ball hit of Bad or better may pop
    /// a bubble. Challenge-defined bonuses can then add time or set fixed points. Otherwise the
    /// score comes from the main ball's base score and the multipliers.
    /// </summary>
    private void Score(BattingBall.Result _result, bool _bonusBall)
    {
        float baseScore = 0f;

        bool bonusUsed = false;
        bool bonusFromPop = false;

        if (_bonusBall && _result >= BattingBall.Result.Bad)
        {
            bonusFromPop = PopBonusBubble();
        }

        // Reads index - 1 because ResetBonusCountdown moved the index forward when this bonus ball
        // launched. Bonus points replace the normal score and skip all multipliers.
        if (bonusFromPop && m_definedBonusTimings)
        {
            BattingChallengeSetup.BonusSetup.BonusInstance bi = m_challengeSetup.m_bonusSetup[m_bonusTimingIndex - 1];
            if (bi != null)
            {
                if (bi.m_bonusTime > 0.001f)
                {
                    bonusUsed = true;
                    m_timeLeft += bi.m_bonusTime;
                }
                if (bi.m_bonusPoints > 0.001f)
                {
                    bonusUsed = true;
                    baseScore = bi.m_bonusPoints;
                }
            }
        }

        // Normal score is base × (result multiplier + combo multiplier) × bonus multiplier. For
        // example, base 10, result multiplier 2 and combo 6 give 10 × (2 + 3) × 1 = 50.
        if (!bonusUsed)
        {
            baseScore = m_mainBall.GetBaseScore();

            // Results below Bad get no combo multiplier, and the GUI shows zero for them.
            m_currentMultiplier = _result >= BattingBall.Result.Bad ? GetComboMultiplier(m_combo) : 0;

            float nonBonusScoreMult = m_scoreMultipliers[_result] + m_currentMultiplier;
            float bonusScoreMult = _bonusBall ? m_scoreMultipliers.m_bonusMultiplier : 1.0f;

            baseScore = baseScore * nonBonusScoreMult * bonusScoreMult;

        }

        // Only a positive score changes the totals and the high-score tracking.
        if (baseScore > 0.001f)
        {
            m_score += baseScore;

            if (FrontEnd.GUI.FreePlayResults.Score < m_score)
            {
                FrontEnd.GUI.FreePlayResults.Score = (uint)m_score;
            }
           

            m_currentSeqScore += baseScore;
            if (m_currentSeqScore > m_sessionHighestSeqScore)
                m_sessionHighestSeqScore = m_currentSeqScore;

            // Free play flashes at most once per sequence, and only when an earlier high score
            // existed to beat.
            if (m_challengeSetup == null && !m_beatenHighScore && m_currentSeqScore > m_highestSeqScore)
            {
                m_beatenHighScore = true;
                if (m_highestSeqScore > 0)
                {
                    m_gui.FlashHighScore = true;
                }
            }

            m_highestSeqScore = System.Math.Max(m_highestSeqScore, m_currentSeqScore);
        }
    }

    /// <summary>
    /// Pops the bonus bubble on the current bonus ball, and only when the pop emitter exists;
    /// otherwise it returns false and nothing changes. It ends any running coin drop, starts a new
    /// free-play coin drop worth the accumulated coin value, plays the pickup sound and hides the
    /// ball.
    /// </summary>
    private bool PopBonusBubble()
    {
        BattingChallengeSetup.BonusSetup.BonusInstance bi = null;
        if (m_challengeSetup != null && m_challengeSetup.m_bonusSetup != null)
        {
            bi = m_challengeSetup.m_bonusSetup[m_bonusTimingIndex - 1];
        }

        if (m_bonusBubblePopParticleEmitter != null)
        {
            m_bonusBubblePopParticleEmitter.transform.position = m_currentBonusBall.Ball.transform.position;
            m_bonusBubblePopParticleEmitter.Emit(30);

            if(m_coinDrop != null)
            {
                // Advancing by the whole remaining time ends the old drop before a new one can
                // take its place.
                m_coinDrop.Advance(m_coinDrop.TimeRemaining);
            }

            if (m_challengeSetup == null)
            {
                GUIEngine.GUIBanner grabCoinsBanner = null;
                grabCoinsBanner = new GUIEngine.GUIBanner(null, new GUIEngine.GUIText(FrontEnd.GUIFonts.Large, FrontEnd.GUI.Local("GUI_TapToCollect")), 3.0f);
                grabCoinsBanner.Colour = GUIEngine.GUIColour.Yellow;
                FrontEnd.GUI.Add(grabCoinsBanner, GUIEngine.GUILocation.Centre, new UnityEngine.Vector2(0, -FrontEnd.GUI.Bounds.Height * 0.25f), FrontEnd.GUI.MiniGameScreen);
                grabCoinsBanner.Delay = 0.1f;
                grabCoinsBanner.LifeTime = 6.0f;

                // The coin count range, coin life and spray speeds come from the level's coin
                // config. The spray starts at the popped ball, and GetCoinPositions supplies the
                // landing spots.
                m_coinDrop = GameCodeShared.CoinDropSprayEvent.Create(
                    m_coinLudons,
                    GameCodeShared.MiniGameSetup.PlayItem,
                    (uint)m_coinConfig.m_minCoinCount,
                    (uint)m_coinConfig.m_maxCoinCount,
                    m_currentBonusBall.Ball.transform.position,
                    GetCoinPositions,
                    98.1f, 
                    0.3f, 
                    m_coinConfig.m_coinLife, 
                    m_coinConfig.m_coinLife * 0.5f,
                    m_coinConfig.m_minSpraySpeed, 
                    m_coinConfig.m_maxSpraySpeed);

                AudioSourceWrapper.PlayOneShot(m_audioSource, m_sound_GrabCoins, 1.0f);
                // The coin value has been handed to the drop, so the build-up starts again from
                // zero.
                m_coinLudons = 0;
            }
            else if (bi == null || bi.m_bonusTime <= 0)
            {
                AudioSourceWrapper.PlayOneShot(m_audioSource, m_sound_GrabCoins, 1.0f);
            }
            else
            {
                AudioSourceWrapper.PlayOneShot(m_audioSource, m_sound_GrabCoins, 1.0f);
            }

            // Clearing the field here stops UpdatePosition from moving the popped ball any
            // further.
            m_currentBonusBall.HideOffscreen();
            m_currentBonusBall = null;

            return true;
        }

        return false;
    }

    /// <summary>
    /// Called by the gesture system. It only buffers normalised positions, which Update reads on
    /// its next full pass.
    /// </summary>
    public void HandleTouches(List<GestureLib.GestureState> _newGestures)
    {
        foreach (GestureLib.GestureState gesture in _newGestures)
        {
            m_touches.Add(NormaliseTouchPosition(gesture.TouchPosition));
        }
    }

    public static UnityEngine.Vector2 NormaliseTouchPosition(UnityEngine.Vector2 _touchPosition)
    {
        return CoordinateUtils.TouchSpaceToNormalisedScreenSpace(_touchPosition);
    }

    public static UnityEngine.Vector2 GetScreenPosition(UnityEngine.Vector3 _wsPos, out float o_lengthMultiplier)
    {
        return CoordinateUtils.WorldSpaceToNormalisedScreenSpace(_wsPos, out o_lengthMultiplier, GetCamera());
    }

    public static bool IsOnscreen(UnityEngine.Vector2 _screenSpacePos)
    {
        return IsBallOnscreen(_screenSpacePos, 0f);
    }

    /// <summary>
    /// Works in normalised screen space: vertical limits are ±0.5 and horizontal limits ±aspect/2,
    /// each widened by the radius. For example, with aspect 1.5 the horizontal limit is 0.75, so a
    /// ball at x 0.8 with radius 0.1 still counts as onscreen.
    /// </summary>
    public static bool IsBallOnscreen(UnityEngine.Vector2 _screenSpacePos, float _effectiveRadius)
    {
        // Matches the (-1000, -1000) sentinel that Update uses when there is no main ball.
        if (_screenSpacePos.y < -10.0f && _screenSpacePos.x < -10.0f)
        {
            return false;
        }

        if (_screenSpacePos.y - _effectiveRadius > 0.5f)
        {
            return false;
        }

        if (_screenSpacePos.y + _effectiveRadius < -0.5f)
        {
            return false;
        }

        float aspect = 0.5f * GetCamera().aspect;

        if (_screenSpacePos.x - _effectiveRadius > aspect)
        {
            return false;
        }

        if (_screenSpacePos.x + _effectiveRadius < -aspect)
        {
            return false;
        }

        return true;
    }

    /// <summary>
    /// Parses the ball XML and sorts the tagged scene balls into item balls and the two named
    /// bubble balls. It then picks the main ball, loads the launcher prefab for the environment,
    /// places both launchers and fills the bubble balls and the bonus pool.
    /// </summary>
    private void InitBonusBalls()
    {
        BattingBall.ParseXML(c_xmlBallsFilename, c_validateXML);

        System.Collections.Generic.Dictionary<GameCodeShared.UnlockableItemID, UnityEngine.GameObject> lookup;
        UnityEngine.GameObject timeBubbleBall = null;
        UnityEngine.GameObject scoreBubbleBall = null;

        const string c_timeBonusName = "Bonus_Time";
        const string c_coinDropBonusName = "Bonus_CoinDrop";
        
        UnityEngine.GameObject[] balls = UnityEngine.GameObject.FindGameObjectsWithTag("BattingBall");
        lookup = new System.Collections.Generic.Dictionary<GameCodeShared.UnlockableItemID, UnityEngine.GameObject>(balls.GetLength(0));
        
        foreach (UnityEngine.GameObject ball in balls)
        {
            try
            {
                // Names are matched to item IDs ignoring case. A name that fails to parse, or a
                // repeated ID rejected by Add, raises ArgumentException and is then compared with
                // the bubble names.
                GameCodeShared.UnlockableItemID itemID = (GameCodeShared.UnlockableItemID)System.Enum.Parse(typeof(GameCodeShared.UnlockableItemID), ball.name, true);
                lookup.Add(itemID, ball);
            }
            catch(System.ArgumentException)
            {
                if (ball.name.Equals(c_timeBonusName))
                {
                    timeBubbleBall = ball;
                }
                else if (ball.name.Equals(c_coinDropBonusName))
                {
                    scoreBubbleBall = ball;
                }
            }
        }

        UnityEngine.GameObject bonusParticles = UnityEngine.GameObject.Find("Bonus_Particles");
        if (bonusParticles != null)
        {
            m_bonusBubblePopParticleEmitter = bonusParticles.GetComponent<UnityEngine.ParticleEmitter>();
        }

        UnityEngine.GameObject playerBallObj;

        if(lookup.TryGetValue(GameCodeShared.MiniGameSetup.PlayItem, out playerBallObj))
        {
            m_mainBall = new BattingBall(playerBallObj, GameCodeShared.MiniGameSetup.PlayItem);
        }
        else if (lookup.Count > 0)
        {
            // Falls back to whichever entry the dictionary enumerates first.
            System.Collections.IEnumerator lookupEnumerator = lookup.GetEnumerator();
            lookupEnumerator.MoveNext();

            System.Collections.Generic.KeyValuePair<GameCodeShared.UnlockableItemID, UnityEngine.GameObject> entry = (System.Collections.Generic.KeyValuePair < GameCodeShared.UnlockableItemID, UnityEngine.GameObject>)lookupEnumerator.Current;
            m_mainBall = new BattingBall(entry.Value, entry.Key);
        }

        float launcherHeight = 0;

        GameCodeShared.UnlockableItemID loadedEnvironment = GameCodeShared.GameController.LoadedEnvironment;

        // Each environment family is selected by a range of item IDs, which relies on the order of
        // the enum values.
        if (loadedEnvironment >= GameCodeShared.UnlockableItemID.Environment_DogResidential && loadedEnvironment <= GameCodeShared.UnlockableItemID.Environment_DogFairground)
        {
            launcherHeight = 70f;
            m_launcherPrefab = (UnityEngine.GameObject)UnityEngine.Resources.Load(c_launchersPath + "/CaniraLauncher");
        }
        else if (loadedEnvironment >= GameCodeShared.UnlockableItemID.Environment_BearBeach && loadedEnvironment <= GameCodeShared.UnlockableItemID.Environment_BearLake)
        {
            launcherHeight = 30f;
            m_launcherPrefab = (UnityEngine.GameObject)UnityEngine.Resources.Load(c_launchersPath + "/MiraLauncher");
        }
        else if (loadedEnvironment >= GameCodeShared.UnlockableItemID.Environment_Beach && loadedEnvironment <= GameCodeShared.UnlockableItemID.Environment_MountainLake)
        {
            launcherHeight = 70f;
            m_launcherPrefab = (UnityEngine.GameObject)UnityEngine.Resources.Load(c_launchersPath + "/LemuriaLauncher");
        }
        else
        {
            UnityEngine.Debug.LogError("Unrecognised home environment");
        }

        m_launchers = new List<BattingBallLauncher>(2);

        // Both launchers stand 600 units back, at x 120 and x -140, each turned 10 degrees inward.
        UnityEngine.GameObject leftLauncher = (UnityEngine.GameObject)UnityEngine.Object.Instantiate(m_launcherPrefab,
                                                               new UnityEngine.Vector3(120, launcherHeight, -600f),
                                                               UnityEngine.Quaternion.Euler(0, -10, 0));

        UnityEngine.GameObject rightLauncher = (UnityEngine.GameObject)UnityEngine.Object.Instantiate(m_launcherPrefab,
                                                                new UnityEngine.Vector3(-140, launcherHeight, -600f),
                                                                UnityEngine.Quaternion.Euler(0, 10, 0));

        m_launchers.Add(leftLauncher.GetComponent<BattingBallLauncher>());
        m_launchers.Add(rightLauncher.GetComponent<BattingBallLauncher>());

    
        // Both launchers share the game GUI.
        m_launchers[0].SetGameGUI(m_gui);
        m_launchers[1].SetGameGUI(m_gui);

        if (m_mainBall != null)
        {
            m_mainBall.EnableRender(true);
        }

        // Bubble balls exist only for challenges with a bonus setup. Defined timings are on when
        // that setup lists specific bonuses.
        if(m_challengeSetup != null && m_challengeSetup.m_bonusSetup != null)
        {
            m_definedBonusTimings = !(m_challengeSetup.m_bonusSetup.m_specificBonuses == null);

            if (timeBubbleBall != null)
            {
                m_bonusTimeBubbleBall = new BattingBall(timeBubbleBall, GameCodeShared.UnlockableItemID.Unlockable_None);
            }

            if (scoreBubbleBall != null)
            {
                m_bonusBubbleBall = new BattingBall(scoreBubbleBall, GameCodeShared.UnlockableItemID.Unlockable_None);
            }
        }

        // The bonus pool is chosen in this order. Free play with a coin-drop bubble uses only that
        // bubble. Otherwise it holds every unlocked item ball except the play item. An empty pool
        // falls back to a beach ball that differs from the play item.
        if (m_bonusBalls == null)
        {
            if (m_challengeSetup == null && scoreBubbleBall != null)
            {
                m_bonusBalls = new List<BattingBall>(1);
                m_bonusBalls.Add(new BattingBall(scoreBubbleBall, GameCodeShared.UnlockableItemID.Unlockable_None));
            }
            else
            {
                m_bonusBalls = new List<BattingBall>(40);

                foreach (System.Collections.Generic.KeyValuePair<GameCodeShared.UnlockableItemID, UnityEngine.GameObject> entry in lookup)
                {
                    if (entry.Key == GameCodeShared.MiniGameSetup.PlayItem)
                    {
                        continue;
                    }

                    if (GameCodeShared.GameState.UnlockedItems.ContainsKey(entry.Key))
                    {
                        m_bonusBalls.Add(new BattingBall(entry.Value, entry.Key));
                    }
                }
            }

            if (m_bonusBalls.Count == 0)
            {
                GameCodeShared.UnlockableItemID candidateID = GameCodeShared.MiniGameSetup.PlayItem == GameCodeShared.UnlockableItemID.LargeBall_Beach ? GameCodeShared.UnlockableItemID.LargeBall_BeachSilver : GameCodeShared.UnlockableItemID.LargeBall_Beach;
                UnityEngine.GameObject candidateBall;
                if (lookup.TryGetValue(candidateID, out candidateBall))
                {
                    m_bonusBalls.Add(new BattingBall(candidateBall, candidateID));
                }
            }
        }
    }

    /// <summary>
    /// Refills the bonus countdown. With defined timings, a reset after a launch first moves to the
    /// next entry, whose hit number is used unless it is negative. Otherwise a random value comes
    /// from Next(min, max), which excludes max, so (5, 8) gives 5 to 7. Any launcher left preparing
    /// is told to cancel.
    /// </summary>
    private void ResetBonusCountdown(bool _afterLaunch)
    {
        bool randomise = true;
        if (m_definedBonusTimings)
        {
            if (_afterLaunch)
            {
                ++m_bonusTimingIndex;
            }

            BattingChallengeSetup.BonusSetup.BonusInstance bonusInstance = m_challengeSetup.m_bonusSetup[m_bonusTimingIndex];
            if (bonusInstance != null)
            {
                // The entry's hit number is stored first, then tested: a negative value falls
                // through to the random count.
                randomise = (m_bonusBallCountdown = bonusInstance.m_hitNumber) < 0;
            }
        }

        if (randomise)
        {
            m_bonusBallCountdown = GameCodeShared.GameState.RandomSeeded.Next(m_coinConfig.m_minSequence, m_coinConfig.m_maxSequence);
        }

        if (m_activeBonusBallLauncherIndex != -1)
        {
            m_launchers[m_activeBonusBallLauncherIndex].DesiredState = BattingBallLauncher.EffectsState.CancellingLaunch;
            m_activeBonusBallLauncherIndex = -1;
        }
    }

    private uint GetCoinDropBaseValue(int _hits)
    {
        return (uint)_hits;
    }

    /// <summary>
    /// Called once per qualifying touch hit and per main-ball auto hit.
    /// </summary>
    private void AdvanceBonusCountdown()
    {
        --m_bonusBallCountdown;
    }

    /// <summary>
    /// True once the bonus is one hit away or due, and also when the countdown has dropped below
    /// that.
    /// </summary>
    private bool PreventCubMovement()
    {
        return m_bonusBallCountdown <= 1;
    }

    /// <summary>
    /// Remembers which launcher is preparing, so BonusAdvance launches from it and
    /// ResetBonusCountdown can cancel it.
    /// </summary>
    private void PrepareBonusLaunch()
    {
        int launcherIndex = GetRandomBallLauncherIndex();
        m_activeBonusBallLauncherIndex = launcherIndex;
        m_launchers[launcherIndex].DesiredState = BattingBallLauncher.EffectsState.PreparingToLaunch;
    }

    /// <summary>
    /// Moves the bonus ball through its steps. For example, a countdown of 5 reaches 1 after four
    /// hits and a launcher starts preparing; the fifth hit reaches 0, and the bonus ball launches
    /// with the main ball's time to target, so both arrive together.
    /// </summary>
    private void BonusAdvance()
    {
        if (m_bonusBallCountdown == 1)
        {
            BattingChallengeSetup.BonusSetup.BonusInstance bonusInstance = null;

            if (m_challengeSetup != null && m_challengeSetup.m_bonusSetup != null)
            {
                bonusInstance = m_challengeSetup.m_bonusSetup[m_bonusTimingIndex];
                // A challenge bonus setup prepares a launcher only when there is an entry for this
                // index or it lists bonus ball IDs.
                if (bonusInstance != null || m_challengeSetup.m_bonusSetup.m_bonusBallIDs.Count > 0)
                {
                    PrepareBonusLaunch();
                }
            }
            else
            {
                PrepareBonusLaunch();
            }
        }
        else if (m_bonusBallCountdown == 0)
        {
            BattingChallengeSetup.BonusSetup.BonusInstance bonusInstance = null;
            if (m_challengeSetup != null && m_challengeSetup.m_bonusSetup != null)
            {
                bonusInstance = m_challengeSetup.m_bonusSetup[m_bonusTimingIndex];
                if (bonusInstance != null)
                {
                    // A time bonus flies the time bubble. Other entries draw a ball from the pool.
                    if (bonusInstance.m_bonusTime > 0)
                    {
                        LaunchBonusBall(m_bonusTimeBubbleBall, m_activeBonusBallLauncherIndex, m_mainBall.TimeToTarget);
                    }
                    else
                    {
                        LaunchBonusBall(null, m_activeBonusBallLauncherIndex, m_mainBall.TimeToTarget);
                    }
                }
                else if (m_challengeSetup.m_bonusSetup.m_bonusBallIDs.Count > 0)
                {
                    LaunchBonusBall(null, m_activeBonusBallLauncherIndex, m_mainBall.TimeToTarget);
                }
            }
            else
            {
                // Free play, or a challenge without a bonus setup, launches the coin-drop bubble.
                LaunchBonusBall(m_bonusBubbleBall, m_activeBonusBallLauncherIndex, m_mainBall.TimeToTarget);
            }

            // The launch has used the prepared launcher. The reset then moves to the next bonus
            // entry and refills the countdown.
            m_activeBonusBallLauncherIndex = -1;
            ResetBonusCountdown(true);
        }
    }

    /// <summary>
    /// speedDiff is zero when a candidate's max speed reaches the requested speed, and negative by
    /// the shortfall otherwise. Candidates below 0.001 go into usableBalls. One of them is drawn at
    /// random when there are at least two; otherwise closestBall, the candidate with the lowest
    /// speedDiff, is returned. The main ball is never picked.
    /// </summary>
    private BattingBall GetRandomBonusBall(float _speed, IEnumerable<BattingBall> _balls)
    {
        const int balancedBalls = 14;
        List<BattingBall> usableBalls = new List<BattingBall>(balancedBalls);
        BattingBall closestBall = null;
        float closestDiff = 1000.0f;

        foreach (BattingBall candidate in _balls)
        {
            if (candidate == m_mainBall)
                continue;

            float speedDiff = System.Math.Min(candidate.GetMaxSpeed(), _speed) - _speed;

            if (speedDiff < closestDiff)
            {
                closestBall = candidate;
                closestDiff = speedDiff;
            }

            if (speedDiff < 0.001f)
            {
                usableBalls.Add(candidate);
            }
        }

        if (usableBalls.Count > 1)
        {
            System.Random rNum = new System.Random();
            return usableBalls[rNum.Next(usableBalls.Count)];
        }

        return closestBall;
    }

    /// <summary>
    /// Prefers launchers more than 0.4 normalised screen units to the side of the cub. For example,
    /// the cub at 0.1 and a launcher at -0.5 are 0.6 apart, which qualifies. If none qualify, any
    /// launcher is picked at random.
    /// </summary>
    private int GetRandomBallLauncherIndex()
    {
        float screenSpaceRadius;

        float cubScreenSpaceX = GetScreenPosition(m_animSystem.CubAnimQueue.transform.position, out screenSpaceRadius).x;

        List<int> suitableLaunchers = new List<int>(m_launchers.Count);

        for (int i = 0; i < m_launchers.Count; ++i)
        {
            float screenSpaceX = GetScreenPosition(m_launchers[i].transform.position, out screenSpaceRadius).x;

            if (System.Math.Abs(screenSpaceX - cubScreenSpaceX) > 0.4f)
            {
                suitableLaunchers.Add(i);
            }
        }

        if (suitableLaunchers.Count > 0)
        {
            System.Random rNum = new System.Random();
            return suitableLaunchers[rNum.Next(suitableLaunchers.Count)];
        };

        System.Random random = new System.Random();
        return random.Next(m_launchers.Count);
    }

    /// <summary>
    /// Fetches Camera.main lazily and caches it in the static field.
    /// </summary>
    public static UnityEngine.Camera GetCamera()
    {
        if (s_mainCamera == null)
        {
            s_mainCamera = UnityEngine.Camera.main;
        }
        return s_mainCamera;
    }

    /// <summary>
    /// Builds landing spots for coin-drop coins. Horizontal slots start at -0.25 and step by 0.1
    /// until past 0.35, each with a random depth of 150 to 249. Up to _numberOfCoins slots are then
    /// taken without reuse, so fewer spots come back when the slots run out.
    /// </summary>
    private List<UnityEngine.Vector3> GetCoinPositions(int _numberOfCoins)
    {
        List<UnityEngine.Vector2> screenSpacePositions = new List<UnityEngine.Vector2>();

        float xPos = -0.35f, xInc = 0.10f;

        //Generate a list of x points, about 10
        int insurance = 0;
        while (xPos < 0.35f)
        {
            xPos += xInc;
            screenSpacePositions.Add(new UnityEngine.Vector2(xPos, (float)(150 + GameCodeShared.GameState.RandomSeeded.Next(0, 100))));
        }

        List<UnityEngine.Vector2> coinScreenSpaces = new List<UnityEngine.Vector2>(6);
        List<float> coinYPositions = new List<float>(6);

        // Counts the coins placed. The loop also stops when no unused slots remain.
        while (screenSpacePositions.Count > 0 && insurance++ < _numberOfCoins)
        {
            //get a random entry from the original list
            //insert back into the new list
            //remove entry from origianl list
            int randEntry = GameCodeShared.GameState.RandomSeeded.Next(0, screenSpacePositions.Count - 1);
            // The horizontal slot is scaled by aspect, and the vertical value is Next(0, 450) /
            // -450, between 0 and about -0.998.
            coinScreenSpaces.Add(new UnityEngine.Vector2(screenSpacePositions[randEntry].x * UnityEngine.Camera.main.aspect, (float)GameCodeShared.GameState.RandomSeeded.Next(0, 450) / -450f));
            coinYPositions.Add(screenSpacePositions[randEntry].y);
            screenSpacePositions.RemoveAt(randEntry);
        }

        List<UnityEngine.Vector3> worldSpacePositions = new List<UnityEngine.Vector3>(_numberOfCoins);

        for (int i = 0; i < coinScreenSpaces.Count; ++i)
        {
            // Each spot is converted at its own slot depth and then fixed at height 10.
            UnityEngine.Vector3 coinWorldPos = CoordinateUtils.NormalisedScreenSpaceToWorldSpace(coinScreenSpaces[i], coinYPositions[i]);
            worldSpacePositions.Add(new UnityEngine.Vector3(coinWorldPos.x, 10, coinWorldPos.z));
        }

        return worldSpacePositions;
    }
}
