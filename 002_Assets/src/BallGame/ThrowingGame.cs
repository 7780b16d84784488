/*
 * Runs a swipe-to-throw minigame in which a ball or flying disc is thrown to an animated cat,
 * either in free play or as a timed challenge. Each Update advances four steps in a fixed order:
 * the cat's animation state machine, touch input, the ball's state machine along a precomputed
 * trajectory, and then the challenge or scoring display. The cat and ball states gate each other,
 * so a throw is only possible while the cat waits at its position. On release, the swipe is turned
 * into throw parameters and a composite trajectory is built. CreateGoodTrajectory then bends that
 * trajectory toward the cat's catch point, which yields a result and a timed pending catch
 * animation; when the flight ends, ApplyResults updates streaks, XP, coin rewards and banners.
 * Create builds the instance, and SetThrownObjParams must follow before Update, because the ball
 * update uses the thrown object and its parameters.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Xml;
using System.Xml.Serialization;
using UnityEngine;
using GestureLib;
using GUIEngine;
using FrontEnd;
using Trajectory = BallGame.Trajectory;
using GameCodeShared;
using GUI = FrontEnd.GUI;
using GUIText = GUIEngine.GUIText;

namespace BallGame
{
    public class ThrowingGame : BaseBallGame
    {
        /// <summary>
        /// Ludon amount passed in the LudonEvent for each catch. The same event value is used to
        /// work out the XP shown in the catch banner.
        /// </summary>
        internal const uint c_catchesToLudonsMultiplier = 12;

        /// <summary>
        /// Declaration order matters. UpdateBall treats every state before Landed as held or flying
        /// for shadow purposes, so Starting, both ready states, InAir and Caught all keep the
        /// shadow on.
        /// </summary>
        public enum BallState
        {
            Starting,
            ReadyToThrow,
            ReadyButThrowSupressed,
            InAir,
            Caught,
            Landed,
            Exploded
        }

        /// <summary>
        /// Order matters here. UpdateGame passes "at or after ReadyAtPosition" to the challenge,
        /// challenge completion waits while the state is at or before it, and a Caught ball only
        /// drops to Landed once the state is before CatchingAtPosition. None is -1, so it sorts
        /// before every other value.
        /// </summary>
        public enum CatState
        {
            Starting,
            MovingToPosition,
            ReadyAtPosition,
            CatchingAtPosition,
            MissingAtPosition,
            CelebratingAtPosition,
            FailAtPosition,
            None = -1
        }

        public enum DebugChangeRequest
        {
            None,
            ChangeObjectType,
            NextObj,
            PrevObj
        }

        /// <summary>
        /// These defaults are replaced by ReadConfig, which Create calls before anything reads the
        /// config.
        /// </summary>
        internal ThrowingGameConfig m_config = new ThrowingGameConfig();

        /// <summary>
        /// Stays null until SetThrownObjParams, which creates it once and refills it on every call.
        /// </summary>
        internal SimpleThrownObjectParams m_thrownObjParams = null;

        /// <summary>
        /// Length of the current run of identical throw results, set in ApplyResults. Consecutive
        /// misses lengthen it just as consecutive catches do.
        /// </summary>
        private uint m_curStreak = 0;
        /// <summary>
        /// Streak value left after the previous result, passed to the free play popup when a throw
        /// fails.
        /// </summary>
        private uint m_lastStreak = 0;
        private uint m_sessionBestStreak = 0;
        /// <summary>
        /// Static, so it is shared by every instance. It is loaded from the free play high score in
        /// Create and SetThrownObjParams, zeroed by SetChallenge, and raised by
        /// UpdateGUIStreakDisplay.
        /// </summary>
        private static uint s_bestStreak = 0;

        /// <summary>
        /// Both arrays are indexed by result value, so only results below NumResultTypes can be
        /// stored. m_resultStreaks keeps the longest run seen for each result.
        /// </summary>
        private uint[] m_results = new uint[(int)ThrowingGameResult.NumResultTypes];
        private uint[] m_resultStreaks = new uint[(int)ThrowingGameResult.NumResultTypes];
        /// <summary>
        /// Invalid while no throw is unresolved. AimAndThrowBall sets the predicted result, and
        /// ApplyResults consumes it and resets it. The cat only moves away after a yawn while this
        /// is Invalid.
        /// </summary>
        private ThrowingGameResult m_nextResult = ThrowingGameResult.Invalid;
        private ThrowingGameResult m_lastResult = ThrowingGameResult.Invalid;

        /// <summary>
        /// The ordering drives scoring. ApplyResults counts anything above MissTooHigh (only Good)
        /// as a catch, and UpdateBall sends results above Miss to the Caught ball state.
        /// NumResultTypes sizes the per-result arrays, and Invalid lies past it, so ApplyResults
        /// returns before ever using it as an index.
        /// </summary>
        internal enum ThrowingGameResult
        {
            Useless,
            Miss,
            MissTooHigh,
            Good,
            NumResultTypes,
            Invalid
        }

        public bool IsChallenge { get; private set;}
        private BallGameChallenge m_challenge;
        /// <summary>
        /// Seconds that a completed challenge has waited for the cat to settle before the result
        /// screen is shown.
        /// </summary>
        private float m_challengeCompletionWait = 0.0f;
        internal uint m_totalCatches = 0;

        private CatState m_catState = CatState.Starting;
        public CatState catState { get { return m_catState; } }
        /// <summary>
        /// Builds up only while the cat idles at ReadyAtPosition with no catch pending. Other cat
        /// states, touches, the suppressed ball state and challenge setup reset it to zero.
        /// </summary>
        private float m_catBoredomTimer = 0.0f;
        /// <summary>
        /// Set by SetChallenge when the challenge forbids six or more positions. While set,
        /// UpdateGame keeps the boredom timer at zero.
        /// </summary>
        private bool m_preventBoredom = false;

        private QueuedAnimation m_startHandle = null;
        private QueuedAnimation m_catchHandle = null;
        private QueuedAnimation m_yawnHandle = null;
        /// <summary>
        /// Catch or miss animation waiting to start at a set time after the throw. AimAndThrowBall
        /// creates it and the ReadyAtPosition cat state consumes it.
        /// </summary>
        private PendingCatch m_pendingCatch = null;
        
        /// <summary>
        /// The cat counts as bored from the moment a yawn is queued until the yawn handle is
        /// cleared, even if the timer has since been reset.
        /// </summary>
        private bool CatReallyBored() { return m_yawnHandle != null || m_catBoredomTimer > m_config.m_catBoredTime; } 

        private GUIEngine.GUIBanner m_challengeTopBanner = null;
        private GUIEngine.GUIContainer m_instructionPointer = null;
        private MiniGameScoringGUI m_scoringGUI = null;
        private MiniGameScoringRow m_primaryScoringGUIRow = null;
        private MiniGameScoringRow m_secondaryScoringGUIRow = null;
        private bool m_beatenHighScore = false;
        /// <summary>
        /// Set for one frame when the stored best is first beaten. Update passes it to the
        /// best-chain row's flashing and then clears it.
        /// </summary>
        private bool m_flashHighScore = false;

        private Utils.IAudioSource m_thrownObjectAudioSource;
        private GameObject m_thrownObject = null;
        private GameObject m_objParticleEmitter = null;

        private BallState m_ballState = BallState.Starting;
        public BallState ballState { get { return m_ballState; } }
        private Vector3 m_ballPosition;
        /// <summary>
        /// Runs from 0 to 1. Above 0.5 the held ball is sunk below its bob height, and the timer
        /// must fall below 0.5 before throwing is allowed.
        /// </summary>
        private float m_throwSuppressionTimer = 0.0f;
        private CompositeTrajectory m_ballTrajectory;
        /// <summary>
        /// Index of the trajectory segment the ball was last in. A change between frames is treated
        /// as a bounce, and the final value is passed to the challenge as the number of segments
        /// flown.
        /// </summary>
        private uint m_trajSegmentCount = 0;
        /// <summary>
        /// Shared by several ball states: flight time along the trajectory, time since landing, and
        /// the looping bob phase while the ball is held.
        /// </summary>
        private float m_ballTimer = 0.0f;
        /// <summary>
        /// Time since the last throw. It is compared with the pending catch's start time so that
        /// the cat's animation begins on schedule.
        /// </summary>
        private float m_throwTimer = 0.0f;
        private float m_timeSinceTouch = 0.0f;
        private bool m_shownParticles;
        private float m_discTiltTime = 0.0f;
        private float m_discRotTime = 0.0f;
        /// <summary>
        /// The one gesture being tracked. HandleThrowGesture only takes a new gesture while this is
        /// null, and UpdatePlayer clears it on release.
        /// </summary>
        private GestureState m_currentTouch = null;
        private GestureSystem.NewGestureHandler m_gestureHandler = null;

        // Sounds
        private AudioClip m_loopingFlightSound;
        private AudioClip m_throwSound;
        private AudioClip m_bounceSound;
        private AudioClip m_particleEmitSound;
        private float m_flyingSoundBasePitch;

        /// <summary>
        /// The only way to build the game, since the constructor is private. The config is read
        /// first because camera placement and SetupGame depend on it. The gesture handler added
        /// here must be removed again in OnDestroy.
        /// </summary>
        public static ThrowingGame Create(
            GameObject _camera,
            GameObject _cub,
            uint _startingPosition,
            out Vector3 _cameraTgt
        )
        {
            ThrowingGame result = new ThrowingGame(
                Utils.AudioSourceWrapper.GetAudioSource(_camera)
            );
            result.ReadConfig();
            // The camera is moved to the configured height. Its look target is then placed halfway
            // toward the hexagon centre in z and raised by that distance times the tangent of the
            // camera angle. With a centre z of -400 and a 20 degree angle, the target sits 200
            // back in z and about 72.8 above the camera.
            Vector3 _camTgt = new Vector3();
            _camTgt = _camera.transform.position;
            _camTgt.y = result.m_config.m_cameraHeight;
            _camera.transform.position = _camTgt;
            float _camTgtRotLength = result.m_config.m_hexagonCentre.z / 2.0f;
            _camTgt.z += _camTgtRotLength;
            _camTgtRotLength = Mathf.Abs(_camTgtRotLength);
            float _camAngleRads = result.m_config.m_cameraAngle * (Mathf.PI / 180.0f);
            _camTgt.y += _camTgtRotLength * Mathf.Tan(_camAngleRads);
            _cameraTgt = _camTgt;
            result.SetupGame(
                _camera.transform.position,
                result.m_config.m_hexagonCentre,
                _startingPosition
            );
            result.SetFOV(_camera.camera.fieldOfView, _camera.camera.aspect);
            result.SetupCatAnims(_cub.GetComponent<AnimationQueue>());
            result.m_gestureHandler = new GestureSystem.NewGestureHandler(result.HandleThrowGesture);
            // Coin drop settings depend on the player's level, and SetCoinCountDown needs them, so
            // it runs after this lookup. The two bonus objects found here are reparented later by
            // SetThrownObjParams.
            result.m_coinConfig = GameObject.Find("CoinConfig").GetComponent<GameCoinConfig>().GetConfig(GameState.PlayerStats.Level);
            result.SetCoinCountDown();
            result.m_diskBonus = GameObject.Find("Bonus_CoinDrop_FlyingDisc");
            result.m_ballBonus = GameObject.Find("Bonus_CoinDrop_Ball");
            GlobalGestureSystem.Instance.AddNewGestureHandler(result.m_gestureHandler);
            // Starts from the ball game's high score. SetThrownObjParams replaces it with the disc
            // score when a disc is used.
            s_bestStreak = GameState.FreePlayHighScore(MiniGameID.ThrowingGame);
            result.m_sound_GrabCoins = AudioLibrary.GetClip("GUI_pop_sparkle");
            result.AudioSource = Utils.AudioSourceWrapper.GetAudioSource(Camera.main.gameObject);
            GameState.PlayerStats.SetVisitedLocation((int)GameState.LastMapLocation);
            return result;
        }

        /// <summary>
        /// Undoes what Create registered. In free play it sends the best Good streak as the high
        /// score and tests an achievement. A challenge skips both and is torn down after the base
        /// class.
        /// </summary>
        public override void OnDestroy()
        {
            Utils.AudioSourceWrapper.ReturnAudioSource(ref m_thrownObjectAudioSource);
            GUI.MiniGameXPBarScreen.OnOutboundBegin();
            GUI.MiniGameXPBarScreen.ShouldScale = true;
            GlobalGestureSystem.Instance.RemoveNewGestureHandler(m_gestureHandler);
            if (!IsChallenge)
            {
                SendFreePlayHighScore();
                AchievementManager.Get().TestAward(AchievementID.AllKindsOfFun);
            }
            CoinEvent.OnMinigameDestroy();
            base.OnDestroy();
            if (m_challenge != null)
            {
                m_challenge.OnDestroy();
                m_challenge = null;
            }
        }

        public override void HandleScreenResize(FrontEndScreen _screen)
        {
            base.HandleScreenResize(_screen);
            if (m_scoringGUI != null)
            {
                m_scoringGUI.HandleScreenResize(_screen);
            }
        }

        /// <summary>
        /// Starts in free play. Only SetChallenge with a non-null challenge turns IsChallenge on.
        /// </summary>
        private ThrowingGame(Utils.IAudioSource _audioSource) : base(_audioSource)
        {
            IsChallenge = false;
        }
        
        public Vector3 GetApproxCatVisPos()
        {
            return m_cat.GetApproxCatVisPos();
        }

        /// <summary>
        /// Emission is switched off so that particles only appear through the explicit burst in
        /// EmitBallParticles.
        /// </summary>
        public void SetThrownObjParticleEmitter(GameObject _emitter)
        {
            m_objParticleEmitter = _emitter;
            if (m_objParticleEmitter && m_objParticleEmitter.particleEmitter)
            {
                m_objParticleEmitter.particleEmitter.emit = false;
            }
        }

        /// <summary>
        /// Switches the thrown object. Any flight sound still playing from the old object is
        /// stopped before the audio source is replaced. Gravity from the params is scaled by 100
        /// for the trajectory code. Sound clips are looked up only for names that are set;
        /// otherwise they stay null. The best streak is reloaded from the disc or ball high score
        /// to match the object. Both coin bonus objects are attached to the new object at its
        /// origin and hidden until the ball update shows one. Create must have run first, since it
        /// finds the bonus objects.
        /// </summary>
        public void SetThrownObjParams(GameObject _object, ThrownObjectParams _params)
        {
            if (m_thrownObjParams == null)
            {
                m_thrownObjParams = new SimpleThrownObjectParams();
            }
            StopInFlightSound();
            m_thrownObject = _object;
            m_thrownObjectAudioSource = Utils.AudioSourceWrapper.GetAudioSource(_object);
            m_thrownObjParams.SetFrom(_params);
            m_thrownObjParams.OverrideDefaultFields();
            Trajectory.SetDefaultGravity(m_thrownObjParams.m_gravity * 100.0f);
            m_throwSound = null;
            m_bounceSound = null;
            m_loopingFlightSound = null;
            if (m_thrownObjParams.m_throwSound != null)
            {
                m_throwSound = AudioLibrary.GetClip(m_thrownObjParams.m_throwSound);
            }
            if (m_thrownObjParams.m_bounceSound != null)
            {
                m_bounceSound = AudioLibrary.GetClip(m_thrownObjParams.m_bounceSound);
            }
            if (m_thrownObjParams.m_flyingDisc)
            {
                s_bestStreak = GameState.FreePlayHighScore(MiniGameID.DiscThrowGame);
            }
            else
            {
                s_bestStreak = GameState.FreePlayHighScore(MiniGameID.ThrowingGame);
            }
            m_particleEmitSound = AudioLibrary.GetClip("GUI_bubble");
            m_diskBonus.transform.parent = m_thrownObject.transform;
            m_ballBonus.transform.parent = m_thrownObject.transform;

            m_diskBonus.transform.Find("CoinDrop_Bubble").transform.Find("CoinDrop_Bubble").renderer.material.renderQueue = 3700;
            m_ballBonus.transform.Find("CoinDrop_Bubble").transform.Find("CoinDrop_Bubble").renderer.material.renderQueue = 3700;

            m_diskBonus.transform.localPosition = new Vector3(0, 0, 0);
            m_ballBonus.transform.localPosition = new Vector3(0, 0, 0);

            m_diskBonus.SetActive(false);
            m_ballBonus.SetActive(false);
        }

        /// <summary>
        /// Passing null only clears the challenge and the wait timer; IsChallenge, forbidden
        /// positions and the best streak are left as they were. A real challenge resets its own
        /// state, forbids its positions to cat moves and zeroes the static best streak.
        /// </summary>
        public void SetChallenge(BallGameChallenge _challenge)
        {
            m_challenge = _challenge;
            m_challengeCompletionWait = 0.0f;
            if (m_challenge != null)
            {
                IsChallenge = true;
                m_challenge.Reset();
                m_movementInfo.SetForbiddenPositions(_challenge.m_params.ForbiddenPoints);
                int numForbiddenPoints = _challenge.m_params.ForbiddenPoints == null ? 0 :
                    _challenge.m_params.ForbiddenPoints.Length;
                m_preventBoredom = numForbiddenPoints >= 6;
                s_bestStreak = 0;
            }
        }
        /// <summary>
        /// The order matters. The cat is updated before the player and the ball, so input and ball
        /// transitions see this frame's cat state, and UpdateGame sees the ball state UpdateBall
        /// has just produced.
        /// </summary>
        public override void Update()
        {
            GUI.FreeplayPopupScreen.UpdateFromFreeplay();

            UpdateCat();
            UpdatePlayer();
            UpdateBall();
            UpdateGame();

            if (Tutorial.IsIndexValid())
            {
                UpdateInstructionPointer();
            }
            if (m_secondaryScoringGUIRow != null)
            {
                m_secondaryScoringGUIRow.UpdateFlashing(m_flashHighScore, 2.0f);
                m_flashHighScore = false;
            }
        }

        /// <summary>
        /// Decides whether a throw counts as aimed at the target and how far to shift the
        /// trajectory horizontally. It measures the horizontal angle between the launch-to-target
        /// and launch-to-closest-point directions. Within the maximum adjust angle (doubled for
        /// discs), the shift moves the closest point straight onto the target and the method
        /// returns true. Beyond it, the inner and exclude zones are distances divided by the target
        /// distance, so they act as angles that narrow for far targets. The method returns true
        /// only for a full snap or an error inside the inner zone.
        /// </summary>
        bool GetAimAdjust(
            Vector3 _tgtPos,
            Vector3 _launchPos,
            Vector3 _ClosestPoint,
            Vector3 _trajEndPoint,
            out Vector3 _aimAdjust
        )
        {
            Vector3 _candidateTarget = _tgtPos - _launchPos;
            Vector3 _flattenedCandidateTarget = new Vector3(
                _candidateTarget.x,
                0.0f,
                _candidateTarget.z
            );
            Vector3 _trajToCatch = _ClosestPoint - _launchPos;
            Vector3 _flatTrajToCatch = new Vector3(
                _trajToCatch.x,
                0.0f,
                _trajToCatch.z
            );
            float _flatCandidateTargetMag = _flattenedCandidateTarget.magnitude;
            // A flat distance under one unit in either direction gives no usable angle, so no
            // adjustment is made and the throw counts as not aimed.
            if (
                _flatTrajToCatch.magnitude < 1.0f
                || _flatCandidateTargetMag < 1.0f
            )
            {
                _aimAdjust = Vector3.zero;
                return false;
            }
            Vector3 _flatCandidateTargetNorm = _flattenedCandidateTarget / _flatCandidateTargetMag;
            _flatTrajToCatch.Normalize();
            float _cosAzimErr = Vector3.Dot(_flatTrajToCatch, _flatCandidateTargetNorm);
            // Clamped because rounding can push the dot product of two unit vectors just outside
            // the domain of Acos.
            _cosAzimErr = Mathf.Clamp(_cosAzimErr, -1.0f, 1.0f);
            float _baseAzimErr = Mathf.Acos(_cosAzimErr);
            // @hack- hack to make thing generic between disc & ball throws
            float _innerAimZone = m_config.m_innerAimZone / _flatCandidateTargetMag;
            float _maxAimAdjustAngle = ((float)Math.PI / 180.0f) * m_config.m_maxAimAdjustAngle;
            if (m_thrownObjParams.m_flyingDisc)
            {
                _maxAimAdjustAngle *= 2.0f;
            }
            // Worked example with a 10 degree maximum, a target 500 away and an inner zone of 50
            // (0.1 radians, about 5.7 degrees). An 8 degree error snaps fully. A 14 degree error
            // exceeds the maximum by 4 degrees, which is inside the inner zone. A 20 degree error
            // exceeds it by 10 degrees, so the outer branch is taken.
            if (_baseAzimErr < _maxAimAdjustAngle)
            {
                _aimAdjust = _tgtPos - _ClosestPoint;
                _aimAdjust.y = 0.0f;
                return true;
            }
            
            // Inside the inner zone, the error is cut by the maximum angle and the target
            // direction is later rotated by what remains. The adjusted point therefore lies at the
            // target's distance, offset from the target by that residual angle.
            bool _insideInner =
                _baseAzimErr - _maxAimAdjustAngle < _innerAimZone;
            if (_insideInner)
            {
                _baseAzimErr -= _maxAimAdjustAngle;
            }
            else
            {
                // With an exclude zone of 200 at a distance of 500, the limit is 0.4 radians,
                // about 22.9 degrees. The 20 degree case stays under it, and its error becomes
                // 22.9 - 20 = 2.9 degrees, so errors near the limit give the smallest shift.
                // Beyond the limit the throw is left untouched.
                float _outerAimZone = m_config.m_excludeAimZone / _flatCandidateTargetMag;
                if (_baseAzimErr > _outerAimZone)
                {
                    _aimAdjust = Vector3.zero;
                    return false;
                }
                _baseAzimErr = _outerAimZone - _baseAzimErr;
            }
            // The sign of the cross product's vertical part shows which side of the throw the
            // target lies on, and that decides the direction of rotation.
            Vector3 _cross = Vector3.Cross(_flatTrajToCatch, _flatCandidateTargetNorm);
            if (_cross.y > 0.0f)
            {
                _baseAzimErr = -_baseAzimErr;
            }
            Vector3 _newTarget;
            if (_insideInner)
            {
                Vector3 _rotatedTarget = _flattenedCandidateTarget.RotatedAroundY(_baseAzimErr);
                _rotatedTarget += _launchPos;
                _newTarget = _rotatedTarget - _ClosestPoint;
            }
            else
            {
                // The outer case rotates the trajectory's end point instead of the target. It then
                // returns false, so the caller scores a Miss while still applying this shift.
                Vector3 _trajDest = _trajEndPoint - _launchPos;
                Vector3 _rotatedTarget = _trajDest.RotatedAroundY(_baseAzimErr);
                _rotatedTarget += _launchPos;
                _newTarget = _rotatedTarget - _trajEndPoint;
            }
            _newTarget.y = 0.0f;
            _aimAdjust = _newTarget;
            return _insideInner;
        }

        float AzimuthError(
            Vector3 _tgt,
            Vector3 _launchPos,
            Vector3 _aim
        )
        {
            Vector3 _candidateTarget = _tgt - _launchPos;
            Vector3 _flattenedCandidateTarget = new Vector3(
                _candidateTarget.x,
                0.0f,
                _candidateTarget.z
            );
            Vector3 _candidate = _flattenedCandidateTarget;
            _candidate.Normalize();
            Vector3 _target = new Vector3(
                _aim.x,
                0.0f,
                _aim.z
            );
            _target.Normalize();
            float _cosAzimErr = Vector3.Dot(_target, _candidate);
            float _baseAzimErr = Mathf.Acos(_cosAzimErr);
            Vector3 _cross = Vector3.Cross(_target, _candidate);
            if (_cross.y > 0.0f)
            {
                return _baseAzimErr;
            }
            return -_baseAzimErr;
        }

        /// <summary>
        /// Carries CreateGoodTrajectory's verdict to AimAndThrowBall: the time at which the ball
        /// reaches its closest point to the cat, the catch animation entry (null when none), and
        /// the result.
        /// </summary>
        class ThrowOutcome
        {
            public float m_timeToClosest;
            public AnimCatchInfo m_animatedCatchInfo;            public ThrowingGameResult m_result;
        }

        private ThrowingGameResult ThrowPrediction(Vector3 _startPos, Vector3 _throw, out Vector3 _modifiedThrow)
        {
            ThrowingGameResult _throwResult = ThrowingGameResult.Useless;
            _modifiedThrow = _throw;
            return _throwResult;
        }

        /// <summary>
        /// Cat state machine, advanced once per frame. Each state moves on by comparing its
        /// animation handle's state against QueuedAnimState.Playing, so the timing of each
        /// transition follows that enum's ordering.
        /// </summary>
        private void UpdateCat()
        {
            switch (m_catState)
            {
                case CatState.Starting:
                    {
                        // The start animation is only requested while no valid handle exists, so
                        // it is played once. The cat is snapped to its current position first.
                        QueuedAnimState _startAnimState = m_cat.GetAnimState(m_startHandle);
                        if (_startAnimState == QueuedAnimState.Invalid)
                        {
                            m_cat.ForceToCurrentPosition();
                            string _startAnimName = m_cat.GetStartingAnimation();
                            m_startHandle = m_cat.PlayAnimation(_startAnimName, 0.0f, true);
                            _startAnimState = m_cat.GetAnimState(m_startHandle);
                        }
                        // The cat becomes ready once the start animation's state ranks past
                        // Playing.
                        if (_startAnimState > QueuedAnimState.Playing)
                        {
                            m_catState = CatState.ReadyAtPosition;
                        }
                        break;
                    }
                case CatState.MovingToPosition:
                    {
                        // Time spent moving never counts toward boredom. The cat is ready as soon
                        // as it is no longer busy.
                        m_catBoredomTimer = 0.0f;
                        if (!m_cat.Busy())
                        {
                            m_catState = CatState.ReadyAtPosition;
                        }
                        break;
                    }
                case CatState.ReadyAtPosition:
                    {
                        // First of all we do the pending catch playback
                        if (m_pendingCatch != null)
                        {
                            // Pending catch start times are measured on the throw timer.
                            // AimAndThrowBall sets them to the time to the closest point minus the
                            // animation's time to catch. With 1.2 s to the closest point and the
                            // low catch's 13/24 s, the animation starts at about 0.66 s. A null
                            // animation only switches the state, which then leads to the failure
                            // animation.
                            if (m_throwTimer >= m_pendingCatch.m_startAnimAtTime)
                            {
                                m_catchHandle = m_pendingCatch.m_anim == null ? null : m_cat.PlayAnimation(m_pendingCatch.m_anim, 0.1f, true);
                                m_catState = m_pendingCatch.m_goodCatch ? CatState.CatchingAtPosition : CatState.MissingAtPosition;
                                m_pendingCatch = null;
                            }

                            // If we're doing a pending catch, we dont want to play him bored
                            m_catBoredomTimer = 0.0f;
                            break;
                        }

                        // Idle time builds up only here, when no catch is pending.
                        m_catBoredomTimer += Time.deltaTime;
                        if (CatReallyBored())
                        {
                            if (m_yawnHandle == null)
                            {
                                // The yawn is queued rather than played, and its handle doubles as
                                // the bored flag in CatReallyBored.
                                m_yawnHandle = m_cat.QueueAnimation("Throwing_IdleYawn", 0.1f);
                            }
                            else
                            {
                                // Yawn playback
                                QueuedAnimState _state = m_cat.GetAnimState(m_yawnHandle);
                                bool _changePos = false;
                                bool _immediately = false;
                                if (_state == QueuedAnimState.Playing)
                                {
                                    // There are two ways out of a yawn that is still playing.
                                    // After 1.5 s of playback the cat may move at once; otherwise
                                    // it may move normally within the last 0.2 s. A yawn whose
                                    // state ranks past Playing also allows a move.
                                    float _currentAnimTimer = (m_yawnHandle.normalizedTime) * m_yawnHandle.length;
                                    if (_currentAnimTimer > 1.5f)
                                    {
                                        _changePos = true;
                                        _immediately = true;
                                    }
                                    else
                                    {
                                        // See if the animation is close to end. If so, treat it as changeable.
                                        float _finalAnimTime = (1.0f - m_yawnHandle.normalizedTime) * m_yawnHandle.length;
                                        _changePos = _finalAnimTime < 0.2f;
                                    }

                                }
                                else
                                {
                                    _changePos = _state > QueuedAnimState.Playing;
                                }

                                
                                // The cat does not move while a throw result is still unresolved,
                                // so the catch position stays where the trajectory was aimed.
                                // Clearing the yawn handle ends the bored state.
                                if (_changePos && m_nextResult == ThrowingGameResult.Invalid)
                                {
                                    StartCatMoveToNewCatchPosition(_immediately);
                                    m_yawnHandle = null;
                                }
                            }
                        }
                        else
                        {
                            // Clearing the handle here drops a leftover yawn once the cat stops
                            // being bored.
                            m_yawnHandle = null;
                        }
                        break;
                    }
                case CatState.CatchingAtPosition:
                    {
                        m_catBoredomTimer = 0.0f;
                        // As soon as the catch animation's state reaches Playing or beyond, the
                        // celebration is started and tracked through the same handle.
                        QueuedAnimState _catchedAnimState = m_cat.GetAnimState(m_catchHandle);
                        if (_catchedAnimState >= QueuedAnimState.Playing)
                        {
                            m_catState = CatState.CelebratingAtPosition;
                            m_catchHandle = m_cat.PlayAnimation("Throwing_Celebration", 0.1f, false);
                        }
                        break;
                    }
                case CatState.CelebratingAtPosition:
                    {
                        m_catBoredomTimer = 0.0f;
                        QueuedAnimState _celebratingAnimState = m_cat.GetAnimState(m_catchHandle);
                        if (_celebratingAnimState >= QueuedAnimState.Playing)
                        {
                             // After celebrating, the cat always moves to a new catch position.
                             StartCatMoveToNewCatchPosition(false);
                        }
                        break;
                    }
                case CatState.MissingAtPosition:
                {
                    m_catBoredomTimer = 0.0f;
                    QueuedAnimState _missingAnimState = m_cat.GetAnimState(m_catchHandle);
                    if (_missingAnimState >= QueuedAnimState.Playing)
                    {
                        m_catState = CatState.FailAtPosition;
                        // The last argument is true only when the miss handle's state is Invalid.
                        m_catchHandle = m_cat.PlayAnimation("Throwing_Failure", 0.1f, _missingAnimState == QueuedAnimState.Invalid);
                    }
                    break;
                }
                case CatState.FailAtPosition:
                {
                    m_catBoredomTimer = 0.0f;
                    QueuedAnimState _failAtPos = m_cat.GetAnimState(m_catchHandle);
                    if (_failAtPos >= QueuedAnimState.Playing)
                    {
                        // After a miss the cat stays where it is. It becomes ready again once less
                        // than 0.2 s of the failure animation remains, without picking a new
                        // position.
                        float _failAnimCheckTime = (1.0f - m_catchHandle.normalizedTime) * m_catchHandle.length;
                        if (_failAnimCheckTime < 0.2f)
                        {
                            m_catState = CatState.ReadyAtPosition;
                        }
                    }
                    break;
                }
                default:
                    {
                        // Every declared state except None has a case, so only None or an
                        // out-of-range value reaches this.
                        throw new Exception("Unexpected cat state:");
                    }
            }
        }

        /// <summary>
        /// Keeps choosing positions from the cat's current index until MoveTo accepts one, then
        /// marks the cat as moving. The immediacy flag is passed straight to MoveTo.
        /// </summary>
        private void StartCatMoveToNewCatchPosition (bool _immediately)
        {
            uint _newCatchPosition;
            do
            {
                _newCatchPosition = m_movementInfo.ChooseCatPos(m_cat.GetCurCatPosIdx(), m_random);
            } while (!m_cat.MoveTo(_newCatchPosition, _immediately));
            m_catState = CatState.MovingToPosition;
        }

        /// <summary>
        /// Registered with the global gesture system in Create. Only the first gesture of a batch
        /// is captured, and only when no gesture is already being tracked, so a second finger
        /// cannot start another throw.
        /// </summary>
        private void HandleThrowGesture(List<GestureState> _newGestures)
        {
            if (m_currentTouch == null && _newGestures.Count > 0)
            {
                m_currentTouch = _newGestures[0];
                m_timeSinceTouch = 0.0f;
                m_catBoredomTimer = 0.0f;
                m_currentTouch.Capture();
            }
        }
        /// <summary>
        /// In auto-throw mode, touches are ignored. Otherwise the throw happens when the tracked
        /// touch is released, not while it moves. The release is also offered to an active coin
        /// drop. The touch is dropped whether or not a throw resulted, so swipes made while the
        /// ball isn't ready are lost.
        /// </summary>
        private void UpdatePlayer()
        {
            if (m_config.m_autoThrowActive)
            {
                if (m_ballState == BallState.ReadyToThrow)
                {
                    AutoThrowAdvance();
                }
            }
            else
            {
                if (m_currentTouch == null)
                {
                    m_timeSinceTouch += Time.deltaTime;
                }
                else
                {
                    HideInstructionPointer();
                    m_catBoredomTimer = 0.0f;

                    if (!m_currentTouch.IsActive)
                    {
                        if (m_coinDrop != null)
                        {
                            m_coinDrop.HandleTouch(m_currentTouch.TouchPosition);
                        }
                        
                        ThrowParams _throwParams;
                        if (
                            m_ballState == BallState.ReadyToThrow
                            && CalcThrowParams(m_currentTouch, out _throwParams)
                        )
                        {
                            AimAndThrowBall(
                                m_ballPosition,
                                _throwParams
                            );
                        }
                        m_currentTouch = null;
                    }
                }
            }
            // Advance returns true when the coin event has finished. The bonus is a tenth of the
            // money collected, with a minimum of one: 25 collected gives 2, and 7 gives 1. It is
            // shown through a coroutine, so the award comes 0.75 s later.
            if (m_coinDrop != null && m_coinDrop.Advance(Time.deltaTime))
            {
                if (m_coinDrop.MoneyCollected >= 1)
                {
                    uint bonus = Math.Max(m_coinDrop.MoneyCollected / 10, 1U);
                    CoroutineWrapper.StartWrappedCoroutine(() => ShowBonusEvent(bonus));
                }
                m_coinDrop = null;
            }
        }

        /// <summary>
        /// True while a coin drop event is running.
        /// </summary>
        public bool IsCoinBonus()
        {
            return m_coinDrop != null;
        }

        /// <summary>
        /// The delay makes the award and its effects follow the end of the coin event.
        /// </summary>
        private IEnumerator ShowBonusEvent(uint _coinBonusAmount)
        {
            yield return new WaitForSeconds(0.75f);
            MoneyManager.Award(_coinBonusAmount, true);

            CoinEvent.DoBonusCollectionEffects(_coinBonusAmount, Camera.main);
        }

        private Utils.IAudioSource AudioSource;
        private AudioClip m_sound_GrabCoins; 
        /// <summary>
        /// Ludons banked from catches since the last coin drop. SpawnCoins spends them as the size
        /// of the next spray, and each failed throw cuts them by a penalty.
        /// </summary>
        private uint m_coinLudons;
        private CoinEvent m_coinDrop;
        private CoinConfigInfo m_coinConfig;
        /// <summary>
        /// Streak length at which the next coin drop triggers. SetCoinCountDown renews it.
        /// </summary>
        private int m_coinDropSequenceLength;
        
        private GameObject m_diskBonus;
        private GameObject m_ballBonus;

        /// <summary>
        /// Only one coin drop runs at a time. If one is active, the banner, the spray and the ludon
        /// reset are skipped, but the countdown is still renewed.
        /// </summary>
        private void SpawnCoins()
        {
            if (m_coinDrop == null)
            {
                var banner = default(GUIBanner);
                banner = new GUIBanner(null, new GUIText(GUIFonts.Large, GUI.Local("GUI_TapToCollect")), 3f);
                banner.Colour = GUIColour.Yellow;
                GUI.Add(banner, GUILocation.Centre, new Vector2(0f, -GUI.Bounds.Height * 0.25f), GUI.MiniGameScreen);
                banner.Delay = 0.1f;
                banner.LifeTime = 6f;
                m_coinDrop = CoinDropSprayEvent.Create(m_coinLudons, MiniGameSetup.PlayItem, (uint)m_coinConfig.m_minCoinCount, (uint)m_coinConfig.m_maxCoinCount,
                    m_ballPosition, GetCoinPositions,
                    98.1f,
                    0.3f, m_coinConfig.m_coinLife, m_coinConfig.m_coinLife * 0.5f, m_coinConfig.m_minSpraySpeed, m_coinConfig.m_maxSpraySpeed, GetCoinPosition);

                Utils.AudioSourceWrapper.PlayOneShot(AudioSource, m_sound_GrabCoins, 1.0f);
                AudioSource.SetPitch(1f);
                m_coinLudons = 0;
            }
            SetCoinCountDown();
        }

        /// <summary>
        /// During a tutorial the length is int.MaxValue, so no drop is ever reached. Otherwise a
        /// random value from the configured range is added to the current streak. A roll of 5 on a
        /// streak of 3, for example, triggers the drop at streak 8.
        /// </summary>
        private void SetCoinCountDown()
        {            
            if(Tutorial.IsIndexValid())
            {
                m_coinDropSequenceLength = int.MaxValue;
            }
            else
            {
                m_coinDropSequenceLength = GameState.RandomSeeded.Next(m_coinConfig.m_minSequence, m_coinConfig.m_maxSequence) + (int)m_curStreak;
            }
        }

        /// <summary>
        /// Ignores the requested count and always returns the same layout. x runs from -189 in
        /// steps of 20 while below 300, giving 25 columns. Each column gets one point at a random z
        /// in the nearer band and one in the farther band, for 50 points at height 10.
        /// </summary>
        private List<Vector3> GetCoinPositions(int _numberOfCoins)
        {
            var z = 20;
            var x = -189;
            var points = new List<Vector3>();
            while(x < 300)
            {
                points.Add(new Vector3(x, 10, GameState.RandomSeeded.Next(-250, -194)));
                points.Add(new Vector3(x, 10, GameState.RandomSeeded.Next(-414, -250)));
                x += z;
            }
            return points;
        }

        private Matrix4x4 GetViewMatrix()
        {
            var viewMatrix = new Matrix4x4();
            viewMatrix.m00 = Camera.main.gameObject.transform.right.x;
            viewMatrix.m01 = Camera.main.gameObject.transform.right.y;
            viewMatrix.m02 = Camera.main.gameObject.transform.right.z;
            viewMatrix.m03 = 0;

            viewMatrix.m10 = Camera.main.gameObject.transform.up.x;
            viewMatrix.m11 = Camera.main.gameObject.transform.up.y;
            viewMatrix.m12 = Camera.main.gameObject.transform.up.z;
            viewMatrix.m13 = 0;

            viewMatrix.m20 = Camera.main.gameObject.transform.forward.x;
            viewMatrix.m21 = Camera.main.gameObject.transform.forward.y;
            viewMatrix.m22 = Camera.main.gameObject.transform.forward.z;
            viewMatrix.m23 = 0;

            viewMatrix.m30 = Camera.main.gameObject.transform.position.x;
            viewMatrix.m31 = Camera.main.gameObject.transform.position.y;
            viewMatrix.m32 = Camera.main.gameObject.transform.position.z;
            viewMatrix.m33 = 1;
            return viewMatrix.inverse;
        }

        /// <summary>
        /// Picks a random index among the positions inside all six camera frustum planes, so a coin
        /// appears on screen. Returns index 0 when none qualify.
        /// </summary>
        private int GetCoinPosition(List<Vector3> _positions)
        {
            var cameraplanes = GeometryUtility.CalculateFrustumPlanes(Camera.main);
            var insidePoints = new List<int>();
            for(var loop = 0; loop < _positions.Count; loop ++)
            {
                if (  cameraplanes[0].GetSide(_positions[loop])
                    && cameraplanes[1].GetSide(_positions[loop])
                    && cameraplanes[2].GetSide(_positions[loop])
                    && cameraplanes[3].GetSide(_positions[loop])
                    && cameraplanes[4].GetSide(_positions[loop])
                    && cameraplanes[5].GetSide(_positions[loop]))
                {
                    insidePoints.Add(loop);
                }
            }
            if (insidePoints.Count > 0)
            {
                return insidePoints[GameState.RandomSeeded.Next(insidePoints.Count)];
            }
            return 0;
        }
        
        /// <summary>
        /// In challenge mode, the challenge is advanced with two flags: whether the cat is at or
        /// past ReadyAtPosition, and whether the ball is in the air. Free play only keeps the
        /// scoring panel shown once it exists.
        /// </summary>
        private void UpdateGame()
        {
            if (IsChallenge)
            {
                if (m_challenge != null)
                {
                    bool _completed = m_challenge.Update(
                        m_catState >= CatState.ReadyAtPosition,
                        ballState == BallState.InAir
                    );
                    if (m_challenge.State < BallGameChallengeState.Running || m_preventBoredom)
                    {
                        m_catBoredomTimer = 0.0f;
                    }
                    UpdateChallengeDisplay();

                    // When the challenge completes, the result screen appears at once if the ball
                    // is waiting at the cat. Otherwise it waits until the cat state is at or
                    // before ReadyAtPosition, so that a catch or miss animation isn't cut off, and
                    // then for more than one second.
                    if (_completed)
                    {
                        bool _freezeGame = m_ballState == BallState.ReadyToThrow
                            || m_ballState == BallState.ReadyButThrowSupressed;
                        if (_freezeGame || m_catState <= CatState.ReadyAtPosition)
                        {
                            m_challengeCompletionWait += Time.deltaTime;

                            if (_freezeGame ||(m_challengeCompletionWait > 1.0f))
                            {
                                GUI.ShowChallengeResult(m_challenge.m_params.ID, m_challenge.Catches);
                            }
                        }
                    }
                }
            }
            else if (m_scoringGUI != null)
            {
                m_scoringGUI.Show(true, 1.0f);
            }
        }

        /// <summary>
        /// Per-instance countdown between auto-throw checks. Each reset sets it to 0.25 s plus a
        /// random part of up to one second.
        /// </summary>
        float s_autoThrowerTimer = 1.0f;
        void AutoThrowAdvance()
        {
            if ((s_autoThrowerTimer -= Time.deltaTime) < 0.0f)
            {
                if (m_catState == CatState.ReadyAtPosition)
                {
                    s_autoThrowerTimer = 0.25f + ((float)m_random.NextDouble() * 1.0f);
                    Vector3 _camPos = m_movementInfo.GetCatPos(0);
                    Vector3 tgt = GetCurCatPos();
                    Vector3 err = tgt - _camPos;
                    err.x += m_random.Next(-100, 101);
                    err.z += m_random.Next(-100, 101);
                    err.y = 0.0f;
                    float _horizontalDist = err.magnitude;
                    float _desiredMaxRise = 0.75f;
                    float _tMax = Mathf.Sqrt(_horizontalDist / ((2 * _desiredMaxRise) / Trajectory.Gravity));
                    Vector3 v0 = err * _tMax / _horizontalDist;
                    v0.y = _tMax * _desiredMaxRise;
                }
            }
        }

        /// <summary>
        /// Chooses the disc or ball builder from the thrown object's params. Both cap the composite
        /// trajectory at the object's time-out.
        /// </summary>
        private CompositeTrajectory CreateTrajectory(Vector3 _launchPos, ThrowParams _throwParams)
        {
            if (m_thrownObjParams.m_flyingDisc)
            {
                return CreateDiscTrajectory(_launchPos, _throwParams, m_thrownObjParams.m_ballTimeOut);
            }
            else
            {
                return CreateBallTrajectory(_launchPos, _throwParams, m_thrownObjParams.m_ballTimeOut);
            }
        }

        /// <summary>
        /// Disc flight. The rise time scales between the configured minimum and maximum with throw
        /// speed, and a height function is built from it. A straight flight is a single segment. A
        /// curved flight keeps the first 20% of the rise time straight, then adds ten curved arcs
        /// whose radius shrinks by 0.9 after each, five more whose radius first grows by 1.25, and
        /// a final straight segment. Each arc turns by a tenth of the aim angle, converted to
        /// radians.
        /// </summary>
        private CompositeTrajectory CreateDiscTrajectory(Vector3 _launchPos, ThrowParams _throwParams, float _maxTime)
        {
            LinkedList<Trajectory> trajList = new LinkedList<Trajectory>();
            Vector3 _throwVelocity = CalcLaunchVel(_throwParams);
            // First rise time
            float _riseTime = m_thrownObjParams.m_minDiscRiseTime;
            _riseTime += _throwParams.m_speedProp * (
                    m_thrownObjParams.m_maxDiscRiseTime
                    - m_thrownObjParams.m_minDiscRiseTime
            );
            DiscHeightFn _discHeightFn = new DiscHeightFn(
                _launchPos.y, _throwVelocity.y, _riseTime, Trajectory.Gravity
            );
            DiscTrajectory _firstTrajectory = DiscStraightTrajectory.Create(
                _launchPos, _throwVelocity,
                _discHeightFn, _maxTime
            );
            float _discRollStart = 0.0f;
            float _discRollOffset = 0.0f;
            if (m_thrownObjParams.m_discFlightCurve == DiscFlightCurve.Straight)
            {
                trajList.AddLast(_firstTrajectory);
            }
            else
            {
                bool _slight = m_thrownObjParams.m_discFlightCurve == DiscFlightCurve.SlightCurve;
                _firstTrajectory.TruncateTo(_riseTime * 0.2f);
                trajList.AddLast(_firstTrajectory);
                // The base curve radius is the launch speed times 4 for a slight curve or times 2
                // otherwise. The arcs use r, 0.9r and so on down to 0.9^9 r, then 0.9^10 r times
                // 1.25 up to 1.25^5, ending near 1.06r.
                float _curveRadius = _throwVelocity.magnitude;
                _curveRadius *= _slight ? 4.0f : 2.0f;
                float _animAmount = _throwParams.m_aim * 0.1f;
                for (uint loop = 0; loop < 10; ++ loop)
                {
                   _firstTrajectory = CurvedTrajectory.ExtendFrom(
                        _firstTrajectory,
                        ((float)Math.PI / 180.0f) * _animAmount,
                        _curveRadius
                    );
                    _curveRadius *= 0.9f;
                    trajList.AddLast(_firstTrajectory);
                }
                for (uint loop = 0; loop < 5; ++ loop)
                {
                    _curveRadius *= 1.25f;
                    _firstTrajectory = CurvedTrajectory.ExtendFrom(
                        _firstTrajectory,
                        ((float)Math.PI / 180.0f) * _animAmount,
                        _curveRadius
                    );
                    trajList.AddLast(_firstTrajectory);
                }
                _firstTrajectory = DiscStraightTrajectory.ExtendFrom(
                    _firstTrajectory
                );
                trajList.AddLast(_firstTrajectory);
                // The roll starts at a quarter of the aim and is offset by 1.5 times the aim, held
                // within plus or minus 85. An aim of 20 gives 5 and 30, halved to 2.5 and 15 for a
                // slight curve. Straight flights keep both at zero.
                _discRollStart = _throwParams.m_aim / 4.0f;
                _discRollOffset = Mathf.Clamp(_throwParams.m_aim * 1.5f, -85.0f, 85.0f);
                if (_slight)
                {
                    _discRollStart /= 2.0f;
                    _discRollOffset /= 2.0f;
                }
            }
            return CompositeTrajectory.Create(trajList, _maxTime, _riseTime, _discRollStart, _discRollOffset);
        }

        /// <summary>
        /// Ball flight. Each bounce starts a new ballistic segment from the previous end point,
        /// with the velocity scaled by the bounce factor. Bouncing stops once the total time
        /// reaches the time-out or the scaled vertical speed is 25 or less. With a factor of 0.5
        /// and a vertical launch speed of 200, segments fly at 200, 100 and 50; the next value, 25,
        /// ends the loop, giving three segments.
        /// </summary>
        private CompositeTrajectory CreateBallTrajectory(Vector3 _launchPos, ThrowParams _throwParams, float _maxTime)
        {
            LinkedList<Trajectory> trajList = new LinkedList<Trajectory>();
            Vector3 _throwVelocity = CalcLaunchVel(_throwParams);
            Vector3 _currentStartPos = _launchPos;
            Trajectory _segTrajectory;
            float _currentTime = 0.0f;
            float _bounceAngleAccum = 0.0f; // To keep e from outwith the playfield
            // Random bounce angles are used only when the configured change is positive.
            bool _randomBounces = m_thrownObjParams.m_bounceAngleChange > 0.0f;
            // The accumulated turn is kept within this bound, which is never below 45 degrees.
            float _anticorruptionLimit = Mathf.Max(m_thrownObjParams.m_bounceAngleChange, 45.0f);

            do
            {
                _segTrajectory = BallisticTrajectory.Create(
                    _currentStartPos, _throwVelocity
                );
                _currentTime += _segTrajectory.Duration();
                trajList.AddLast(_segTrajectory);
                _throwVelocity *= m_thrownObjParams.m_bounceFactor;
                if (_randomBounces)
                {
                    // Each bounce turns by a random angle within plus or minus the configured
                    // change. If adding it would take the total past the limit, the turn is
                    // reversed, so the total heads back toward the original direction.
                    float _bounceAngleChange = ((float)m_random.NextDouble() - 0.5f)
                        * (
                            m_thrownObjParams.m_bounceAngleChange * 2.0f
                        );
                    float _newBounce = _bounceAngleAccum + _bounceAngleChange;
                    if (_newBounce > _anticorruptionLimit || _newBounce < -_anticorruptionLimit)
                    {
                        _bounceAngleChange = -_bounceAngleChange;
                    }
                    _bounceAngleAccum += _bounceAngleChange;
                    _throwVelocity = _throwVelocity.RotatedAroundY(((float)Math.PI / 180.0f) * _bounceAngleChange);
                }
                _currentStartPos = _segTrajectory.EndPos();
            } while (_currentTime < _maxTime && _throwVelocity.y > 25.0f);
            return CompositeTrajectory.Create(trajList, _maxTime);
        }

        /// <summary>
        /// Builds the flight, starts the sounds and schedules the cat's reaction. The base flight
        /// pitch is the speed proportion minus 0.5, running from -0.5 for the slowest throw to 0.5
        /// for the fastest. A result that carries a catch animation gets a pending catch timed to
        /// the closest approach; this includes MissTooHigh, which carries the last catch entry. A
        /// plain Miss gets an animation-less pending catch at the closest time, and a Useless throw
        /// leaves the cat alone. All ball timers and the segment count restart.
        /// </summary>
        private void AimAndThrowBall(Vector3 _launchPos, ThrowParams _throwParams)
        {
            ThrowOutcome _throwResult;
            CreateGoodTrajectory(_launchPos, _throwParams, out m_ballTrajectory, out _throwResult);

            float _flyingSoundBasePitch = -0.5f + _throwParams.m_speedProp;

            if (m_throwSound != null)
            {
                PlayOneShot(m_throwSound, 1.0f, _flyingSoundBasePitch);
            }
            if (m_loopingFlightSound && m_thrownObjectAudioSource != null)
            {
                m_thrownObjectAudioSource.SetClip(m_loopingFlightSound);
                m_thrownObjectAudioSource.SetLoop(true);
                m_thrownObjectAudioSource.SetPitch(XNAToUnityPitch(CalcFlightSoundPitch(0.0f)));
                m_thrownObjectAudioSource.SetVolume(0.0f);
                Utils.AudioSourceWrapper.Play(m_thrownObjectAudioSource);
            }
            
            bool _goodThrow = false;
            if (_throwResult.m_animatedCatchInfo != null )
            {
                _goodThrow = _throwResult.m_result >= ThrowingGameResult.Good;
                float _byTime = _throwResult.m_timeToClosest - _throwResult.m_animatedCatchInfo.m_timeToCatch;
                m_pendingCatch = new PendingCatch(_throwResult.m_animatedCatchInfo.m_animName, _byTime, _goodThrow);
            }
            else if (_throwResult.m_result == ThrowingGameResult.Miss)
            {
                m_pendingCatch = new PendingCatch(null, _throwResult.m_timeToClosest, false);
            }
            m_flyingSoundBasePitch = _flyingSoundBasePitch;

            m_ballState = BallState.InAir;
            m_trajSegmentCount = 0;
            m_nextResult = _throwResult.m_result;
            m_ballTimer = 0.0f;
            m_throwTimer = 0.0f;
        }

        /// <summary>
        /// Scores the throw stored in m_nextResult once its flight ends. Nothing happens when no
        /// result is pending or the challenge time has run out. In a challenge, the challenge may
        /// reject a catch; a rejected catch counts as a failure and the streak becomes 1.
        /// </summary>
        void ApplyResults()
        {
            bool _timeUp = m_challenge != null && m_challenge.m_params.TimeLimit - m_challenge.ChallengeTimer <= 0.0f;
            if (m_nextResult == ThrowingGameResult.Invalid || _timeUp)
            {
                return;
            }
            bool _catch = m_nextResult > ThrowingGameResult.MissTooHigh;
            bool _newBest = false;
            if (m_challenge != null)
            {
                bool _validCatch = m_challenge.CatchAttempt(_catch, m_trajSegmentCount);
                if (_validCatch)
                {
                    // A valid result extends the streak only if it repeats the previous result;
                    // any change restarts the streak at 1.
                    m_curStreak = m_nextResult == m_lastResult ? m_curStreak + 1 : 1;
                }
                else
                {
                    _catch = false;
                    m_curStreak = 1;
                }
            }
            else
            {
                m_curStreak = m_nextResult == m_lastResult ? m_curStreak + 1 : 1;
            }
            m_lastResult = m_nextResult;
            // A new best for this result type only marks a new best in the display when the result
            // was a catch.
            if (m_curStreak > m_resultStreaks[(int)m_lastResult])
            {
                m_resultStreaks[(int)m_lastResult] = m_curStreak;
                // The last q could be inaccurate, since it assumes that all new best
                // increments are unit sized.
                _newBest = _catch;
            }
            m_results[(int)m_lastResult]++;
            if (_catch)
            {
                if (GUI.FreePlayResults.Score < m_curStreak)
                {
                    GUI.FreePlayResults.Score = m_curStreak;
                }

                // Each catch grants ludons. Unless a completed challenge is being replayed, it
                // also adds XP, shown in a green banner 50 units above the cat.
                var ludonEvent = new LudonEvent(c_catchesToLudonsMultiplier, MiniGameID.ThrowingGame, MiniGameSetup.PlayItem);
                GameState.PlayerStats.ReceiveMinigameLudons(ludonEvent);
                if (!GameState.ReplayCompleteChallenge)
                {
                    uint _xpAward = GameState.PlayerStats.GetXPPerLudon(new LudonEvent(c_catchesToLudonsMultiplier, MiniGameID.ThrowingGame, MiniGameSetup.PlayItem)); ;
                    GUI.FreePlayResults.XP += _xpAward;
                    GUIText _xpText = new GUIText(GUIFonts.Large, "+" + _xpAward.ToString() + "XP");
                    GUIBanner _xpBanner = new GUIBanner(null, _xpText, 1.0f);
                    _xpBanner.Colour = GUIColour.XpGreen;
                    _xpBanner.VSpeed = 10;
                    Vector3 _topOfCat = m_cat.GetCurCatPos();
                    _topOfCat.y += 50;
                    GUI.MiniGameXPBarScreen.SpawnPosition = _topOfCat;
                    GUI.Add(_xpBanner, _topOfCat);
                }

                // Coin ludons grow faster with longer streaks: 7 per catch up to a streak of 5, 9
                // up to 10, 12 up to 25, 14 up to 40, 16 up to 80, and 18 beyond that. A catch at
                // streak 12, for example, adds 12.
                m_totalCatches++;

                // New coin count for lud rewards, also ensuring that we reward coins proportional to multiplier
                if (m_curStreak > 80)
                {
                    m_coinLudons += 18;
                }
                else if (m_curStreak > 40)
                {
                    m_coinLudons += 16;
                }
                else if (m_curStreak > 25)
                {
                    m_coinLudons += 14;
                }
                else if (m_curStreak > 10)
                {
                    m_coinLudons += 12;
                }
                else if (m_curStreak > 5)
                {
                    m_coinLudons += 9;
                }
                else
                {
                    m_coinLudons += 7;
                }

                // Coin drops happen only in free play, once the streak reaches the countdown
                // length.
                if (m_curStreak >= m_coinDropSequenceLength && m_challenge == null)
                {
                    SpawnCoins();
                }

                GUIText _streakText;
                // Streaks of 0 or 1 show a blank banner; streaks of 2 to 3, 4 to 5, and 6 or more
                // get progressively stronger praise.
                switch (m_curStreak)
                {
                    case 0:
                    case 1:
                        _streakText = new GUIText(GUIFonts.Large, " ");
                        break;
                    case 2:
                    case 3:
                        _streakText = new GUIText(GUIFonts.Large, GUI.Local("GUI_NiceThrow"));
                        break;
                    case 4:
                    case 5:
                        _streakText = new GUIText(GUIFonts.Large, GUI.Local("GUI_CoolThrow"));
                        break;
                    default:
                        _streakText = new GUIText(GUIFonts.Large, GUI.Local("GUI_GreatThrow"));
                        break;
                }
                GUIBanner _streakBanner = new GUIBanner(null, _streakText, 1.0f);
                _streakBanner.Colour = GUIColour.Yellow;
                _streakBanner.VSpeed = 10;
                Vector3 _streakBannerPos = m_cat.GetCurCatPos();
                _streakBannerPos.y += 70;
                GUI.Add(_streakBanner, _streakBannerPos);
            }
            else
            {
                // A failed throw costs a share of the banked coin ludons, truncated to a whole
                // number: 100 with a penalty of 0.25 drops to 75. The popup gets the streak from
                // before this throw, and a new coin countdown starts from the current streak.
                m_coinLudons -= (uint)(m_coinLudons * m_coinConfig.m_penaltyPercent);
                GUI.FreeplayPopupScreen.OnFail(m_lastStreak);
                SetCoinCountDown();
            }
            // Cleared only after scoring, which lets the cat move again and stops this throw from
            // being counted twice.
            UpdateGUIStreakDisplay(_newBest, _catch);
            m_nextResult = ThrowingGameResult.Invalid;
            m_lastStreak = m_curStreak;
        }
        /// <summary>
        /// Ball state machine for one frame. A state change that must act at once sets _repeat, so
        /// the new state runs in the same frame. Afterwards, the shadow is toggled if the ball
        /// moved between the held-or-flying states and the landed ones, and the object's position
        /// and rotation are updated.
        /// </summary>
        private void UpdateBall()
        {
            float _deltaTime = Time.deltaTime;
            Vector3 _ballVel = Vector3.forward;
            bool _repeat = true;
            uint _currTrajSegment = 0;
            bool _ballInFlight = m_ballState < BallState.Landed;
            while (_repeat)
            {
                _repeat = false;
                switch (m_ballState)
                {
                    case BallState.Starting:
                        {
                            // The ball first appears once the cat is ready and any challenge is
                            // running. It starts suppressed with a full timer, so it rises into
                            // view in the cat's hands.
                            if (m_catState == CatState.ReadyAtPosition)
                            {
                                if (m_challenge == null || m_challenge.State == BallGameChallengeState.Running)
                                {
                                    _ballInFlight = false;
                                    m_ballState = BallState.ReadyButThrowSupressed;
                                    m_ballPosition = m_movementInfo.GetCatPos(0);
                                    m_throwSuppressionTimer = 1.0f;
                                    m_ballPosition.y -= 100000.0f;
                                }
                            }
                            break;
                        }
                    case BallState.InAir:
                        {
                            m_throwTimer += _deltaTime;
                            m_shownParticles = false;
                            m_ballTimer += _deltaTime;
                            Vector3 _currPos = m_ballPosition;
                            // Samples the trajectory at the current flight time. A segment index
                            // that differs from last frame's is treated as a bounce.
                            m_ballTrajectory.AtTimeAdjusted(m_ballTimer, out _currTrajSegment, out m_ballPosition, out _ballVel);
                            bool _bounced = false;
                            if (m_trajSegmentCount != _currTrajSegment)
                            {
                                _bounced = true;
                                m_trajSegmentCount = _currTrajSegment;
                                // Bounce sounds fade with each segment at a volume of 1/segment
                                // (1, 0.5, 0.33 and so on), stop after segment 5, and get a random
                                // pitch offset of up to plus or minus 0.25.
                                if (m_bounceSound != null && _currTrajSegment < 6)
                                {
                                    float _volume = 1.0f / _currTrajSegment;
                                    float _pitch = 0.25f - (0.5f * (float)m_random.NextDouble());
                                    PlayOneShot(m_bounceSound, _volume, _pitch);
                                }
                            }
                            // At the end of the trajectory the ball rests at its adjusted end
                            // point. Results above Miss go to Caught and the rest to Landed.
                            if (m_ballTimer >= m_ballTrajectory.Duration())
                            {
                                m_ballPosition = m_ballTrajectory.EndPos() + m_ballTrajectory.Adjustment;
                                // The time run past the end is kept as this frame's delta, so the
                                // state rerun next in this frame uses only the leftover time.
                                _deltaTime = m_ballTimer - m_ballTrajectory.Duration();
                                m_ballTimer = 0.0f;
                                m_ballState =
                                    m_nextResult > ThrowingGameResult.Miss
                                        ? BallState.Caught
                                        : BallState.Landed;
                                if (_bounced)
                                {
                                    m_trajSegmentCount -= 1;
                                }
                            }
                            else
                            {
                                // Both obstacle kinds are tested against the path travelled this
                                // frame. A hit moves the ball to the hit point and makes it
                                // explode.
                                if (ThrowingGameObstruction.FindIntersection(
                                        _currPos, m_ballPosition, ref m_ballPosition
                                ))
                                {
                                    m_ballState = BallState.Exploded;
                                }
                                if (ThrowingGameObstructionBox.FindIntersection(
                                        _currPos, m_ballPosition, ref m_ballPosition
                                ))
                                {
                                    m_ballState = BallState.Exploded;
                                }
                            }
                            if (m_ballState == BallState.InAir)
                            {
                                // While the ball flies, the loop sound fades in at five units of
                                // volume per second, reaching full volume within 0.2 s, and its
                                // pitch follows the flight time.
                                if (m_thrownObjectAudioSource != null && m_thrownObjectAudioSource.IsPlaying())
                                {
                                    float _volume = m_thrownObjectAudioSource.GetVolume();
                                    if (_volume < 1.0f)
                                    {
                                        _volume += Time.deltaTime * 5.0f;
                                        if (_volume > 1.0f)
                                        {
                                            _volume = 1.0f;
                                        }
                                        m_thrownObjectAudioSource.SetVolume(_volume);
                                        m_thrownObjectAudioSource.ApplyVolume();
                                    }
                                    m_thrownObjectAudioSource.SetPitch(XNAToUnityPitch(CalcFlightSoundPitch(m_ballTimer)));
                                }
                            }
                            else
                            {
                                // Any end of flight scores the throw and stops the loop sound,
                                // then reruns the switch so the new state is handled in this
                                // frame.
                                _repeat = true;
                                ApplyResults();
                                StopInFlightSound();
                            }
                            break;
                        }
                    case BallState.Caught:
                        {
                            // A caught ball sinks at 200 units per second down to a floor of 4. It
                            // becomes Landed only once the cat state is before CatchingAtPosition.
                            m_throwTimer += _deltaTime;
                            m_ballTimer += _deltaTime;
                            m_ballPosition.y -= Time.deltaTime * 200.0f;
                            if (m_ballPosition.y < 4.0f)
                            {
                                m_ballPosition.y = 4.0f;
                                if (m_catState < CatState.CatchingAtPosition)
                                {
                                    m_ballState = BallState.Landed;
                                }
                            }
                            break;
                        }
                    case BallState.Landed:
                    case BallState.Exploded:
                        {
                            m_throwTimer += _deltaTime;
                            m_ballTimer += _deltaTime;
                            // Particles burst once per landing; the flag is reset on every in-air
                            // frame.
                            if (!m_shownParticles)
                            {
                                m_shownParticles = true;
                                EmitBallParticles();
                            }
                            if (m_ballState == BallState.Landed)
                            {
                                m_ballPosition.y -= Time.deltaTime * 30.0f;
                            }
                            else
                            {
                                // An exploded ball is hidden far below the field.
                                m_ballPosition.y = -100000.0f;
                            }
                            // After one second the ball returns to the cat if the cat is ready.
                            // Otherwise the timer is held at 1, so the check repeats every frame.
                            if (m_ballTimer > 1.0f)
                            {
                                if (m_catState == CatState.ReadyAtPosition)
                                {
                                    m_ballState = BallState.ReadyToThrow;
                                    m_ballTimer = 0.0f;
                                    _repeat = true;
                                }
                                else
                                {
                                    m_ballTimer = 1.0f;
                                }
                            }
                            break;
                        }
                    case BallState.ReadyButThrowSupressed:
                        {
                            HideInstructionPointer();
                            // A bored cat pushes the suppression timer back up to 1, sinking the
                            // ball. Otherwise the timer falls, and the ball becomes throwable once
                            // it drops below 0.5, which is 0.5 s after a full reset. The boredom
                            // timer is zeroed here every frame, so boredom cannot build up while
                            // the ball is suppressed.
                            if (catState == CatState.ReadyAtPosition)
                            {
                                if (CatReallyBored())
                                {
                                    m_throwSuppressionTimer += Time.deltaTime;
                                    if (m_throwSuppressionTimer > 1.0f)
                                    {
                                        m_throwSuppressionTimer = 1.0f;
                                    }
                                }
                                else
                                {
                                    m_throwSuppressionTimer -= Time.deltaTime;
                                    if (m_throwSuppressionTimer < 0.5f)
                                    {
                                        m_throwSuppressionTimer = 0.0f;
                                        m_ballState = BallState.ReadyToThrow;
                                    }
                                }
                            }
                            m_catBoredomTimer = 0.0f;
                            UpdateBallPosForReadyState(_deltaTime);
                            break;
                        }
                    case BallState.ReadyToThrow:
                        {
                            // If the cat leaves its ready state or gets bored, the throw is taken
                            // away again.
                            if (catState != CatState.ReadyAtPosition || CatReallyBored())
                            {
                                m_ballState = BallState.ReadyButThrowSupressed;
                            }
                            else
                            {
                                // If next one is a coin thrown draw the coin otherwise hide it and show frisbee
                                if (m_challenge == null)
                                {
                                    // In free play, the bonus-wrapped object replaces the normal
                                    // one when the next catch will reach the coin countdown; with
                                    // a countdown of 8, it shows at streak 7. The activeSelf
                                    // checks make each swap happen only once.
                                    if (m_curStreak == (uint)m_coinDropSequenceLength - 1)
                                    {
                                        if (m_thrownObjParams.m_flyingDisc && !m_diskBonus.activeSelf)
                                        {
                                            m_thrownObject.gameObject.transform.Find("Disc").renderer.enabled = false;
                                            m_diskBonus.SetActive(true);
                                        }
                                        else if (!m_thrownObjParams.m_flyingDisc && !m_ballBonus.activeSelf)
                                        {
                                            m_thrownObject.renderer.enabled = false;
                                            m_ballBonus.SetActive(true);
                                        }
                                    }
                                    else
                                    {
                                        if (m_thrownObjParams.m_flyingDisc && m_diskBonus.activeSelf)
                                        {
                                            m_thrownObject.gameObject.transform.Find("Disc").renderer.enabled = true;
                                            m_diskBonus.SetActive(false);
                                        }
                                        else if (!m_thrownObjParams.m_flyingDisc && m_ballBonus.activeSelf)
                                        {
                                            m_thrownObject.renderer.enabled = true;
                                            m_ballBonus.SetActive(false);
                                        }
                                    }
                                }

                                // Enforce ready position.
                                UpdateBallPosForReadyState(_deltaTime);
                            }
                            break;
                        }
                }
            }
            // The shadow is on for every state before Landed, including the held states, and is
            // only touched when that status changes.
            bool _newBallInFlight = m_ballState < BallState.Landed;
            if (_ballInFlight != _newBallInFlight)
            {
                SimpleShadowCaster _shadow = m_thrownObject.GetComponent<SimpleShadowCaster>();
                if (_shadow)
                {
                    _shadow.SetShadow(_newBallInFlight);
                }
                SimpleShadowCaster _ballBonusShadow = m_ballBonus.GetComponentInChildren<SimpleShadowCaster>();
                if (_ballBonusShadow)
                {
                    _ballBonusShadow.SetShadow(_newBallInFlight);
                }
                SimpleShadowCaster _diskBonusShadow = m_diskBonus.GetComponentInChildren<SimpleShadowCaster>();
                if (_diskBonusShadow)
                {
                    _diskBonusShadow.SetShadow(_newBallInFlight);
                }
            }

            BallTransform.position = m_ballPosition;
            if (m_thrownObjParams.m_flyingDisc)
            {
                DiscPositionUpdate(_ballVel);
            }
            else
            {
                BallPositionUpdate(_ballVel);
            }
        }

        /// <summary>
        /// Holds the ball at movement position 0, shifted 30 units in -z, bobbing 2 units around
        /// the configured height once per second. While suppression is above 0.5, the ball is
        /// pulled down by ((timer - 0.5) * 15) squared. At a timer of 1.0 that is 56.25 units,
        /// shrinking to 0 at 0.5.
        /// </summary>
        private void UpdateBallPosForReadyState(float time)
        {
            m_ballPosition = m_movementInfo.GetCatPos(0);
            // Move it out of the cat so that we see it. Quite an ugly solution, but whatever.
            m_ballPosition.z -= 30.0f;
            m_ballTimer += time;
            if (m_ballTimer > 1.0f)
            {
                m_ballTimer -= 1.0f;
            }
            float _realBobOffset = (float)Math.PI * 2.0f * m_ballTimer;
            m_ballPosition.y = m_config.m_ballHeight + 2.0f * Mathf.Sin(_realBobOffset);
            if (m_throwSuppressionTimer > 0.5f)
            {
                float _dropTimer = m_throwSuppressionTimer - 0.5f;
                _dropTimer *= 15.0f;
                m_ballPosition.y -= _dropTimer * _dropTimer;
            }
        }

        /// <summary>
        /// Only stops a sound that is actually playing on the current object's source.
        /// </summary>
        private void StopInFlightSound()
        {
            if (m_thrownObject != null && m_thrownObjectAudioSource != null && m_thrownObjectAudioSource.IsPlaying())
            {
                Utils.AudioSourceWrapper.Stop(m_thrownObjectAudioSource);
            }
        }
        /// <summary>
        /// Keeps a disc of radius 20 from dipping below the ground. Near the ground, the allowed
        /// tilt is asin(height / 20). At a height of 10 that is 30 degrees, so a disc tilted 45
        /// degrees is rotated back by 15 about the axis between world up and the disc normal. At a
        /// height of 20 or more no limit applies; below ground the height counts as 0, which lays
        /// the disc flat.
        /// </summary>
        private void StopDiscGroundIntersect(float _gndHeight)
        {
            float _discRadius = 20.0f;
            float _heightAboveGnd = BallTransform.position.y - _gndHeight;
            if (_heightAboveGnd >= _discRadius)
            {
                return;
            }
            if (_heightAboveGnd < 0.0f)
            {
                _heightAboveGnd = 0.0f;
            }
            Vector3 _discNormal = BallTransform.up;
            Vector3 _gndNormal = Vector3.up;
            float _currentNormalAngle = Mathf.Acos(_discNormal.y);
            float _maxNormalAngle = Mathf.Asin(_heightAboveGnd / _discRadius);
            if (_currentNormalAngle <= _maxNormalAngle)
            {
                return;
            }
            Vector3 _rotAxis = Vector3.Cross(_gndNormal, _discNormal);
            _rotAxis.Normalize();
            _currentNormalAngle *= Mathf.Rad2Deg;
            _maxNormalAngle *= Mathf.Rad2Deg;
            float _rotAmount = _currentNormalAngle - _maxNormalAngle;
            Quaternion _extraRot = Quaternion.AngleAxis(-_rotAmount, _rotAxis);
            Quaternion _curRot = BallTransform.rotation;
            BallTransform.rotation = _extraRot * _curRot;
        }

        /// <summary>
        /// Disc orientation. In flight, the disc faces along its velocity with an up vector
        /// perpendicular to it, rolls from the trajectory's roll start to its roll end, and spins
        /// two turns per second. Caught and landed discs only face their velocity. A held disc
        /// wobbles its up axis by 0.1 in a circle every 1/0.3, about 3.3 s, and spins the other way
        /// once every 20 s. The ground check runs in every state.
        /// </summary>
        private void DiscPositionUpdate(Vector3 _ballVel)
        {
            switch (m_ballState)
            {
                case BallState.InAir:
                    {
                        Vector3 _worldLeft = new Vector3(-_ballVel.z, 0, _ballVel.x);
                        Vector3 _discImpliedUp = Vector3.Cross(_worldLeft, _ballVel);
                        _discImpliedUp.Normalize();
                        m_discRotTime = (m_discRotTime + Time.deltaTime * 2.0f) % 1.0f;
                        Quaternion _discRot = Quaternion.LookRotation(_ballVel.normalized, _discImpliedUp);
                        float _discRollRads;
                        // The roll blends linearly over the first second of flight and then holds
                        // the end value.
                        if (m_ballTimer < 1.0f)
                        {
                            // Making whole thing more like one would expect.
                            float _start = m_ballTrajectory.RollStart();
                            float _end = m_ballTrajectory.RollEnd();
                            _discRollRads = _start + (_end - _start) * m_ballTimer;
                        }
                        else
                        {
                            _discRollRads = m_ballTrajectory.RollEnd();
                        }
                        _discRot *= Quaternion.AngleAxis(_discRollRads, _ballVel.normalized);
                        _discRot *= Quaternion.AngleAxis(m_discRotTime * 360.0f, Vector3.up);
                        BallTransform.rotation = _discRot;
                        break;
                    }
                case BallState.Caught:
                case BallState.Landed:
                    {
                        Vector3 _worldLeft = new Vector3(-_ballVel.z, 0, _ballVel.x);
                        Vector3 _discImpliedUp = Vector3.Cross(_worldLeft, _ballVel);
                        _discImpliedUp.Normalize();
                        Quaternion _discRot = Quaternion.LookRotation(_ballVel.normalized, _discImpliedUp);
                        BallTransform.rotation = _discRot;
                        break;
                    }
                case BallState.ReadyToThrow:
                case BallState.ReadyButThrowSupressed:
                    {
                        Vector3 _desiredDiscUp = Vector3.up;
                        _desiredDiscUp.x += 0.1f * Mathf.Sin(m_discTiltTime * 2.0f * Mathf.PI);
                        _desiredDiscUp.z += 0.1f * Mathf.Cos(m_discTiltTime * 2.0f * Mathf.PI);
                        m_discTiltTime = (m_discTiltTime + Time.deltaTime * 0.3f) % 1.0f;
                        m_discRotTime = (m_discRotTime + Time.deltaTime * 0.05f) % 1.0f;
                        _desiredDiscUp.Normalize();
                        Quaternion _discRot = Quaternion.LookRotation(Vector3.forward, _desiredDiscUp);
                        _discRot *= Quaternion.AngleAxis(m_discRotTime * -360.0f, Vector3.up);
                        BallTransform.rotation = _discRot;
                        break;
                    }
            }
            StopDiscGroundIntersect (0.0f);
        }

        /// <summary>
        /// Ball orientation. In flight, the ball rolls only once the segment count exceeds 1. It
        /// turns by the horizontal distance travelled divided by 10, in radians, about the
        /// horizontal axis perpendicular to its motion. A held ball spins at -100 degrees per
        /// second about its right axis tilted slightly upward. Other states keep their rotation.
        /// </summary>
        private void BallPositionUpdate(Vector3 _ballVel)
        {
            switch (m_ballState)
            {
                case BallState.InAir:
                    {
                        if (m_trajSegmentCount > 1)
                        {
                            Vector3 _horizVel = new Vector3(_ballVel.x, 0.0f, _ballVel.z);
                            float _horizSpeed = _horizVel.magnitude;
                            if (_horizSpeed > 0.0f)
                            {
                                Vector3 _rotAxis = Vector3.Cross(Vector3.up, _horizVel);
                                _rotAxis.Normalize();
                                float _adjForSoggyRotation = 10.0f;
                                float _rotAmount = (_horizSpeed * Time.deltaTime)
                                    / _adjForSoggyRotation;
                                float _rotAngle = (_rotAmount * 180.0f) / (float)Math.PI;
                                Quaternion _extraRot = Quaternion.AngleAxis(_rotAngle, _rotAxis);
                                BallTransform.rotation = _extraRot * BallTransform.rotation;
                            }
                        }
                        break;
                    }
                case BallState.ReadyToThrow:
                case BallState.ReadyButThrowSupressed:
                    {
                        float _rotPerSec = -100.0f;
                        float _angleThisTime = _rotPerSec * Time.deltaTime;
                        Vector3 _rotateWithAxis = BallTransform.right;
                        _rotateWithAxis.y += 0.2f;
                        _rotateWithAxis.Normalize();
                        Quaternion _DeltaRotation = Quaternion.AngleAxis(_angleThisTime, _rotateWithAxis);
                        BallTransform.rotation *= _DeltaRotation;
                        break;
                    }
            }
        }
        /// <summary>
        /// Loads the config from XML, with a null resolver so that no external resources are
        /// resolved. Deserialisation errors surface as a generic exception. A missing catch table
        /// gets three defaults in ascending height order (20, 70, 120). CreateGoodTrajectory
        /// depends on that order, because it takes the first entry taller than the catch height.
        /// </summary>
        internal void ReadConfig()
        {
            string _configPath = configPath + "ThrowingGameConfig.xml";
            Type[] _extraTypes = new Type[] {
                typeof(AnimCatchInfo)
            };
            XmlSerializer _serialiser = new XmlSerializer(typeof(ThrowingGameConfig), _extraTypes);
            try
            {
                using (Stream _configStream = TitleContainer.OpenStream(_configPath))
                {
                    XmlReaderSettings _readerSettings = new XmlReaderSettings();
                    _readerSettings.XmlResolver = null;
                    using (XmlReader _configReader = XmlReader.Create(_configStream, _readerSettings))
                    {
                        m_config = (ThrowingGameConfig) _serialiser.Deserialize(_configReader);
                    }
                }
            }
            catch (InvalidOperationException)
            {
                throw new Exception("Failed to read the throwing game config.");
            }
            if (m_config == null)
            {
                m_config = new ThrowingGameConfig();
            }
            if (m_config.m_catchInfo == null)
            {
                m_config.m_catchInfo = new AnimCatchInfo[3];
                m_config.m_catchInfo[0] = new AnimCatchInfo("Throwing_JumpCatchLow", 20.0f, (13.0f / 24.0f), 30.0f, -10.0f);
                m_config.m_catchInfo[1] = new AnimCatchInfo("Throwing_JumpCatchMid", 70.0f, (8.0f / 24.0f), 30.0f, 0.0f);
                m_config.m_catchInfo[2] = new AnimCatchInfo("Throwing_JumpCatchHigh", 120.0f, (7.0f / 24.0f), 30.0f, 0.0f);
            }
            if (m_config.m_echoToConsole)
            {
                StringWriter _textWriter = new StringWriter();
                _serialiser.Serialize(_textWriter, m_config);
                string _serialisedConfig = _textWriter.ToString();
                
                string[] _configLines = _serialisedConfig.Split(
                    new string[] { Environment.NewLine },
                    StringSplitOptions.None
                );
                foreach (string _line in _configLines)
                {
                }
            }
        }

        /// <summary>
        /// Turns the last swipe into aim, angle and speed values. The move vector is divided by the
        /// screen size with y flipped, and y is stretched by 1.1 and clamped to plus or minus 1.
        /// Swipes shorter than 0.1 of the screen, or rising by less than 0.05, are rejected.
        /// </summary>
        private bool CalcThrowParams(GestureState _gesture, out ThrowParams _params)
        {
            float _duration = _gesture.LastMoveDuration;
            _params = new ThrowParams();
            Vector2 _normalisedScreenSpaceThrowVec = _gesture.LastMoveVector;
            _normalisedScreenSpaceThrowVec.x /= Screen.width;
            _normalisedScreenSpaceThrowVec.y /= -Screen.height;
            _normalisedScreenSpaceThrowVec.y = Mathf.Clamp(_normalisedScreenSpaceThrowVec.y * 1.1f, -1.0f, 1.0f);        // Scare factor

            if (_normalisedScreenSpaceThrowVec.magnitude < 0.1f || _normalisedScreenSpaceThrowVec.y < 0.05)
            {
                // Too small a throw attempt to be valid
                return false;
            }

            // The aim is the swipe's angle from straight up, in degrees, mapped so that 90 degrees
            // equals the horizontal field of view times the modifier. A vertical swipe gives 0; a
            // swipe 45 degrees to the right gives -45, which maps to minus half that span.
            float _rotAroundVertAxisRads = Mathf.Atan2(
                  -_normalisedScreenSpaceThrowVec.x
                , _normalisedScreenSpaceThrowVec.y
            );
            _rotAroundVertAxisRads *= Mathf.Rad2Deg;
            float _hFOV = m_cameraFOV * m_cameraAspectRatio;
            float _hRotAngle = (_rotAroundVertAxisRads / 90.0f) * _hFOV * m_config.m_horizThrowFOVModifier;
            _params.m_aim = _hRotAngle;
            _params.m_angleProp = _normalisedScreenSpaceThrowVec.y;

            // Faster swipes throw faster. At or under the minimum time the speed is full, at or
            // over the maximum it is zero, and in between it falls linearly. With limits of 0.1
            // and 0.5, a 0.3 s swipe gives 1 - 0.2 / 0.4 = 0.5.
            _params.m_speedProp = 1.0f;
            if (_duration > m_config.m_minThrowSwipeTime)
            {
                if (_duration < m_config.m_maxThrowSwipeTime)
                {
                    _duration -= m_config.m_minThrowSwipeTime;
                    _params.m_speedProp = 1.0f - (_duration / (m_config.m_maxThrowSwipeTime - m_config.m_minThrowSwipeTime));
                }
                else
                {
                    _params.m_speedProp = 0.0f;
                }
            }
            return true;
        }

        /// <summary>
        /// Discs use the climb limits and balls use the throw angle limits. Angle and speed are
        /// linear blends driven by the two proportions, then turned into a velocity vector.
        /// </summary>
        private Vector3 CalcLaunchVel(ThrowParams _throwParams)
        {
            bool _disc = m_thrownObjParams.m_flyingDisc;
            float _minFlightAngle = _disc
                ? m_config.m_vertMinDiscClimb
                : m_config.m_vertThrowMinAngle;
            float _maxFlightAngle = _disc
                ? m_config.m_vertMaxDiscClimb
                : m_config.m_vertThrowMaxAngle;

            float _angleAboveNormal = _minFlightAngle;
            _angleAboveNormal += (_maxFlightAngle - _minFlightAngle) * _throwParams.m_angleProp;

            // Second - translate from continuous value to actual physics stuff
            float _speed = m_thrownObjParams.m_minThrowspeed;
            _speed += _throwParams.m_speedProp * (
                    m_thrownObjParams.m_maxThrowspeed - m_thrownObjParams.m_minThrowspeed
            );

            // Third - calc velocity vector:
            Vector3 _throwVelocity = CalcLaunchVector(
                _throwParams.m_aim,
                _angleAboveNormal,
                _speed
            );
            return _throwVelocity;
        }

        /// <summary>
        /// The horizontal part (sin, -cos) has unit length, so a vertical part of tan(v) gives an
        /// elevation of exactly v before the vector is scaled to the speed. An aim of 0 throws
        /// along -z.
        /// </summary>
        private Vector3 CalcLaunchVector(float _hAngle, float _vAngle, float _speed)
        {
            Vector3 _vel = new Vector3(
                Mathf.Sin((Mathf.PI / 180.0f) * _hAngle),
                Mathf.Tan((Mathf.PI / 180.0f) * _vAngle),
                -Mathf.Cos((Mathf.PI / 180.0f) * _hAngle)
            );
            _vel *= _speed / _vel.magnitude;
            return _vel;
        }

        /// <summary>
        /// Predicts the throw against the cat. Only a cat waiting at ReadyAtPosition is aimed at,
        /// using an intercept point 30 units in front of it. If the cat is in any other state, or
        /// the trajectory's start-to-end span does not exceed the distance to the intercept, the
        /// result is Useless and the unaltered trajectory is flown. Otherwise, the closest
        /// horizontal approach gives the catch time, and GetAimAdjust decides between a catch
        /// attempt and a Miss.
        /// </summary>
        private void CreateGoodTrajectory(Vector3 _launchPos, ThrowParams _throwParams, out CompositeTrajectory _ballTrajectory, out ThrowOutcome _throwResult)
        {
            Vector3 _catPos = m_cat.GetCurCatPos();
            Vector3 _interceptPos = _catPos;
            Vector3 _forward = m_cat.FVector;
            Vector3 _right = m_cat.RVector;
            _interceptPos += _forward * 30.0f;
            _throwResult = new ThrowOutcome();
            Vector3 _closestTrajPoint,
                _closestCatPoint;
            float _catchTime;
            CompositeTrajectory _trajectory = CreateTrajectory(_launchPos, _throwParams);
            if (m_catState == CatState.ReadyAtPosition)
            {
                // The straight-line distance to the intercept is compared with the trajectory's
                // straight-line span as a quick check that it can reach.
                float _targetDist = (_interceptPos - _launchPos).magnitude;
                // Conservative estimate
                CompositeTrajectory traj = _trajectory;
                bool succeeded = false;
                bool attemptedToFix = false;
                do
                {
                    float _srchDist = (traj.EndPos() - traj.StartPos()).magnitude;
                    succeeded = _srchDist > _targetDist;
                    if (succeeded)
                    {
                        break;
                    }
                    if (!attemptedToFix)
                    {
                        attemptedToFix = true;
                        _throwParams.m_speedProp *= 1.1f;
                        traj = CreateTrajectory(_launchPos, _throwParams);
                    }
                } while (!attemptedToFix);
                if (succeeded)
                {
                    // Height is ignored when finding the closest point, so the catch time is when
                    // the ball passes nearest to the intercept in the ground plane.
                    traj.ClosestPointIgnoringHeight(_interceptPos, out _closestTrajPoint,
                        out _closestCatPoint, out _catchTime);
                    _throwResult.m_timeToClosest = _catchTime;
                    Vector3 _aimAdjust;
                    bool aimKosher = GetAimAdjust(_interceptPos, _launchPos, _closestTrajPoint,
                        traj.EndPos(), out _aimAdjust);
                    if (aimKosher)
                    {
                        float _catchHeight = _closestTrajPoint.y;
                        _ballTrajectory = traj;
                        // The first catch entry taller than the height at the closest point is
                        // used, so the table must be in ascending order; at height 50, the
                        // defaults choose the mid catch. The path is moved to where that
                        // animation's hands will be and cut off at the catch time. If no entry is
                        // tall enough, the result is MissTooHigh and the last entry stays
                        // attached.
                        foreach (AnimCatchInfo _catchInfo in m_config.m_catchInfo)
                        {
                            _throwResult.m_animatedCatchInfo = _catchInfo;
                            if (_catchHeight < _catchInfo.m_maxCatchHeight)
                            {
                                Vector3 _catchPos = _catPos;
                                _catchPos += _forward * _catchInfo.m_forward;
                                _catchPos += _right * _catchInfo.m_right;
                                _aimAdjust += (_catchPos - _interceptPos);
                                traj.TruncateTo(_catchTime);
                                traj.Adjustment = _aimAdjust;
                                _throwResult.m_result = ThrowingGameResult.Good;
                                return;
                            }
                        }

                        _throwResult.m_result = ThrowingGameResult.MissTooHigh;
                        return;
                    }
                    // A Miss still flies the full trajectory, shifted by whatever GetAimAdjust
                    // returned.
                    _throwResult.m_result = ThrowingGameResult.Miss;
                    _ballTrajectory = traj;
                    traj.Adjustment = _aimAdjust;
                    return;
                }
            }
            
            _ballTrajectory = _trajectory;
            _throwResult.m_animatedCatchInfo = null;
            _throwResult.m_result = ThrowingGameResult.Useless;
        }

        /// <summary>
        /// Free play only; the panel is built on first use. The current row shows the streak only
        /// after a catch. The best row shows the larger of the stored best and this session's best
        /// Good streak. Flashing starts once per winning run, when a nonzero previous best is
        /// passed.
        /// </summary>
        void UpdateGUIStreakDisplay(bool _newBest, bool _win)
        {
            if (m_challenge != null)
            {
                return;
            }
            if (m_scoringGUI == null)
            {
                m_scoringGUI = new MiniGameScoringGUI();
                m_scoringGUI.Init(false, false);
                m_primaryScoringGUIRow = m_scoringGUI.CreateNewRow(
                    GUI.Local("GUI_CURRENT"),
                    MiniGameScoringRow.AlignType.Right,
                    MiniGameScoringRow.AlignType.Right
                );
                m_primaryScoringGUIRow.SetFormat(MiniGameScoringRow.FormatType.ScoreSmall);
                m_secondaryScoringGUIRow = m_scoringGUI.CreateNewRow(
                    GUI.Local("GUI_BEST_CHAIN"),
                    MiniGameScoringRow.AlignType.Right,
                    MiniGameScoringRow.AlignType.Right
                );
                m_secondaryScoringGUIRow.SetFormat(MiniGameScoringRow.FormatType.ScoreSmall);
            }
            int _curDisplay = (int)(_win ? m_curStreak : 0);
            m_primaryScoringGUIRow.FormatValue(_curDisplay);
            uint _resultStreak = m_resultStreaks[(int)ThrowingGameResult.Good];
            if (!IsChallenge)
            {
                if (!_win)
                {
                    m_beatenHighScore = false;
                    m_flashHighScore = false;
                }
                else if (!m_beatenHighScore && _resultStreak > s_bestStreak)
                {
                    m_beatenHighScore = true;
                    if (s_bestStreak > 0)
                    {
                        m_flashHighScore = true;
                    }
                }
            }
            s_bestStreak = s_bestStreak > _resultStreak ? s_bestStreak : _resultStreak;
            m_sessionBestStreak = m_sessionBestStreak > _resultStreak ? m_sessionBestStreak : _resultStreak;
            m_secondaryScoringGUIRow.FormatValue(s_bestStreak);
        }

        /// <summary>
        /// The gesture hint appears only while the tutorial is valid, the ball is ready, no touch
        /// is held and the streak is under 3. It is hidden whenever the streak is 3 or more, or
        /// when the cat leaves its ready state.
        /// </summary>
        private void UpdateInstructionPointer()
        {
            if (m_catState == CatState.ReadyAtPosition
                && m_ballState == BallState.ReadyToThrow
                && m_currentTouch == null
                && m_instructionPointer == null
                && m_curStreak < 3
            )
            {
                GameObject _cub = GameObject.Find("Cub");
                float _depth = 0.0f;
                Vector2 _screenPos = CoordinateUtils.WorldSpaceToNormalisedScreenSpace(
                    _cub.transform.position,
                    out _depth
                );
                m_instructionPointer = FingerGestures.ShowThrowingGesture(_screenPos);
            }
            else if (
                m_curStreak >= 3
                || (m_catState != CatState.ReadyAtPosition && m_instructionPointer != null)
            )
            {
                HideInstructionPointer();
            }
        }

        /// <summary>
        /// Drives the challenge banners from the challenge state. The challenge's m_bannerState
        /// records which banner is up, so each banner is created only once. Once the panel exists,
        /// the catch count and, for timed challenges, the remaining seconds are written to it every
        /// frame.
        /// </summary>
        private void UpdateChallengeDisplay()
        {
            switch (m_challenge.State)
            {
                case BallGameChallengeState.WaitingForCat:
                    {
                        if (m_challengeTopBanner == null)
                        {
                            m_challenge.m_bannerState = BallGameChallengeState.WaitingForCat;
                            m_challengeTopBanner = new GUIEngine.GUIBanner(
                                null,
                                new GUIEngine.GUIText(GUIFonts.Large, GUI.Local("GUI_GET_READY"))
                            );
                            m_challengeTopBanner.Colour = GUIColour.Yellow;
                            GUI.Add(
                                m_challengeTopBanner,
                                GUIEngine.GUILocation.Centre,
                                new Vector2(0.0f, -GUI.Bounds.Height * 0.25f)
                            );
                        }
                        break;
                    }
                case BallGameChallengeState.WaitingForCountDown:
                    {
                        if (m_challenge.m_bannerState != BallGameChallengeState.WaitingForCountDown)
                        {
                            m_challenge.m_bannerState = BallGameChallengeState.WaitingForCountDown;
                            if (m_challengeTopBanner != null)
                            {
                                GUI.Remove(m_challengeTopBanner);
                            }
                            m_challengeTopBanner = new GUIEngine.GUIBanner(
                                null,
                                new GUIEngine.GUIText(GUIFonts.VeryLarge, "3")
                            );
                            m_challengeTopBanner.Colour = GUIColour.Yellow;
                            GUI.Add(
                                m_challengeTopBanner,
                                GUIEngine.GUILocation.Centre,
                                new Vector2(0.0f, -GUI.Bounds.Height * 0.25f)
                            );
                        }
                        else
                        {
                            // The countdown shows 3 minus the whole seconds elapsed: at 0.4 s it
                            // shows 3, and at 1.4 s it shows 2.
                            int _time = 3 - (int)m_challenge.StateTimer;
                            m_challengeTopBanner.Text = _time.ToString();
                        }
                        break;
                    }
                case BallGameChallengeState.Running:
                    {
                        if (m_challenge.m_bannerState != BallGameChallengeState.Running)
                        {
                            m_challenge.m_bannerState = BallGameChallengeState.Running;
                            GUI.Remove(m_challengeTopBanner);
                            m_challengeTopBanner = new GUIEngine.GUIBanner(
                                null,
                                new GUIEngine.GUIText(GUIFonts.VeryLarge, GUI.Local("GUI_GO")),
                                1.0f
                            );
                            m_challengeTopBanner.Colour = GUIColour.Yellow;
                            GUI.Add(
                                m_challengeTopBanner,
                                GUIEngine.GUILocation.Centre,
                                new Vector2(0.0f, -GUI.Bounds.Height * 0.25f)
                            );

                            // The challenge panel is built when the challenge starts running, with
                            // a time row only for timed challenges.
                            m_scoringGUI = new MiniGameScoringGUI();
                            m_scoringGUI.Init(false, true);
                            m_primaryScoringGUIRow = m_scoringGUI.CreateNewRow(
                                GUI.Local("GUI_CATCHES"),
                                MiniGameScoringRow.AlignType.Right,
                                MiniGameScoringRow.AlignType.Right
                            );
                            m_primaryScoringGUIRow.SetFormat(
                                MiniGameScoringRow.FormatType.ScoreSmall
                            );
                            if (m_challenge.m_params.UseTimer)
                            {
                                m_secondaryScoringGUIRow = m_scoringGUI.CreateNewRow(
                                    GUI.Local("GUI_Time"),
                                    MiniGameScoringRow.AlignType.Left,
                                    MiniGameScoringRow.AlignType.Left,
                                    true
                                );
                                m_secondaryScoringGUIRow.SetFormat(
                                    MiniGameScoringRow.FormatType.Time
                                );
                            }
                        }
                        m_scoringGUI.Show(true, 2.0f);
                        break;
                    }
                case BallGameChallengeState.Finished:
                    {
                        
                        if (m_challengeTopBanner == null)
                        {
                            // Reaching the bronze reward's points counts as success. The banner
                            // fades in at 2 alpha per second and is fully shown after 0.5 s.
                            bool _success =
                                m_challenge.Catches
                                >= m_challenge.m_params.BronzeReward.PointsNeeded;
                            string _rankKey = _success ? "GUI_CONGRATS" : "GUI_SORRY";
                            m_challengeTopBanner = new GUIEngine.GUIBanner(
                                null,
                                new GUIEngine.GUIText(GUIFonts.Large, GUI.Local(_rankKey))
                            );
                            m_challengeTopBanner.Colour = GUIColour.Yellow;
                            m_challengeTopBanner.Alpha = 0.0f;
                            GUI.Add(
                                m_challengeTopBanner,
                                GUIEngine.GUILocation.Centre,
                                new Vector2(0.0f, -GUI.Bounds.Height * 0.25f)
                            );
                        }
                        float _targetAlpha = m_challengeTopBanner.Alpha + Time.deltaTime * 2.0f;
                        m_challengeTopBanner.Alpha = Mathf.Clamp01(_targetAlpha);
                        m_scoringGUI.Show(false, 2.0f);

                        break;

                    }
            }
            if (m_scoringGUI != null)
            {
                m_primaryScoringGUIRow.FormatValue((int)m_challenge.Catches);
                if (m_secondaryScoringGUIRow != null && m_challenge.m_params.UseTimer)
                {
                    m_secondaryScoringGUIRow.FormatValue(
                        (int)(m_challenge.m_params.TimeLimit - m_challenge.ChallengeTimer)
                    );
                }
            }
        }

        private void ClearBanner(ref GUIEngine.GUIBanner _banner, float _fadeTime)
        {
            if (_banner != null)
            {
                _banner.LifeTime = _fadeTime;
                _banner.FadeOut = _fadeTime;
                _banner = null;
            }
        }

        /// <summary>
        /// Hides the ball and restarts its rise, as happens at the start of a round.
        /// </summary>
        public void BeginCountDown()
        {
            m_ballState = BallState.ReadyButThrowSupressed;
            m_throwSuppressionTimer = 1.0f;
        }

        /// <summary>
        /// Flight pitch. A rising part grows with time up to 0.75 of the trajectory's rise time;
        /// after that, a falling part grows with the square of the extra time. The twelfth root of
        /// two raised to 4 and to 2 gives log2 factors of 4/12 = 0.333 for upward offsets and 2/12
        /// = 0.167 for downward ones. The clamped offset is scaled, the throw's base pitch is
        /// added, and the sum is clamped to plus or minus 1.
        /// </summary>
        private float CalcFlightSoundPitch(float _ballTimer)
        {
            float _discPitchFactor = 0.75f;
            float _riseTime = m_ballTrajectory.RiseTime() * _discPitchFactor;
            float _posHalf = _ballTimer <= _riseTime ? _ballTimer : _riseTime;
            float _negHalf = _ballTimer <= _riseTime ? 0.0f : _ballTimer - _riseTime;
            _posHalf /= m_config.m_vertMaxDiscClimb * _discPitchFactor;
            float _pitchOffsetProp = _posHalf - _negHalf * _negHalf;
            
            float _POSITIVE_PITCH_OCTAVES = 4.0f;
            float _NEGATIVE_PITCH_OCTAVES = 2.0f;
            float _baseTwelfthRootOfTwo = 1.0594631f;
            float _unityOctavesPerPitchUnit = Mathf.Pow(_baseTwelfthRootOfTwo, _POSITIVE_PITCH_OCTAVES);
            float _unityOctavesPerNegativePitchUnit = Mathf.Pow(_baseTwelfthRootOfTwo, _NEGATIVE_PITCH_OCTAVES);

            float _log2 = Mathf.Log(2.0f);
            float _posCoeff = Mathf.Log(_unityOctavesPerPitchUnit) / _log2;
            float _negCoeff = Mathf.Log(_unityOctavesPerNegativePitchUnit) / _log2;

            _pitchOffsetProp = Mathf.Clamp(_pitchOffsetProp, -1.0f, 1.0f);
            _pitchOffsetProp *= _pitchOffsetProp > 0.0f ? _posCoeff : _negCoeff;
            _pitchOffsetProp += m_flyingSoundBasePitch;
            _pitchOffsetProp = Mathf.Clamp(_pitchOffsetProp, -1.0f, 1.0f);
            return _pitchOffsetProp;
        }

        /// <summary>
        /// Bursts 50 particles at the ball and plays the pop sound on the thrown object's source.
        /// Does nothing without an emitter.
        /// </summary>
        private void EmitBallParticles()
        {
            if (m_objParticleEmitter == null || m_objParticleEmitter.particleEmitter == null)
            {
                return;
            }
            
            m_objParticleEmitter.transform.position = m_ballPosition;
            m_objParticleEmitter.particleEmitter.Emit(50);
            Utils.AudioSourceWrapper.PlayOneShot(m_thrownObjectAudioSource, m_particleEmitSound, 1.0f);
        }

        private void HideInstructionPointer()
        {
            if (m_instructionPointer != null)
            {
                m_instructionPointer.Detach();
                m_instructionPointer = null;
            }
        }

        /// <summary>
        /// Reports the best Good streak under the disc or ball game ID, matching the thrown object.
        /// </summary>
        void SendFreePlayHighScore()
        {
            if (m_thrownObjParams.m_flyingDisc)
            {
                GameState.FinishFreePlayGame(MiniGameID.DiscThrowGame, m_resultStreaks[(int)ThrowingGameResult.Good]);
            }
            else
            {
                GameState.FinishFreePlayGame(MiniGameID.ThrowingGame, m_resultStreaks[(int)ThrowingGameResult.Good]);
            }
        }
    }
}
