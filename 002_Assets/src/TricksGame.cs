/*
 * Runs a gesture-driven tricks minigame in which touches are matched against tricks loaded from
 * XML, the matching trick is played on the cub's animation queue, and ludons and XP are awarded.
 * Awake finds the cub, starts its idle loop, parses the XML and registers HandleGestures with the
 * global gesture system. HandleGestures records each new touch and gives it a trail, and possibly
 * a particle emitter slot. Each Update then tests gestures while the cub is idle, advances the
 * running trick and pays its pending reward. In free play, a coin drop challenge starts once
 * Ludons reaches a random target.
 */
using System;
using System.Collections.Generic;
using System.Xml;
using System.IO;
using System.Xml.Serialization;
using UnityEngine;

/// <summary>
/// Implements the trick results receiver so that Trick.Advance can be handed this instance for its
/// callback events.
/// </summary>
public class TricksGame : IMiniGame, Trick.ITrickResultsReceiver
{
	/// <summary>
	/// Also the number of bits used in the m_currentEmitters mask, so with 4 a full mask is 15.
	/// </summary>
	protected const int c_maxParticleEmitters = 4;
	protected const bool c_displayFingerTrail = true;

	/// <summary>
	/// Bounds for the random coin drop step; both ends are reachable because
	/// RandomiseCoinDropTarget passes max + 1 to Random.Next.
	/// </summary>
	private const int c_minCoinDropLudons = 20;
	private const int c_maxCoinDropLudons = 30;

	private const string c_filePathPrefix = "";
	private const string c_tricksFile = "TricksGame/Tricks.xml";

	/// <summary>
	/// ParseTricksXml expects the GestureSet element first and then this element, which is the root
	/// name XmlSerializer uses for a List&lt;Trick&gt;.
	/// </summary>
	private const string c_xml_elementName_tricks = "ArrayOfTrick";
	private const string c_xml_elementName_gestureSet = "GestureSet";

	/// <summary>
	/// Links a touch to its on-screen trail; m_emitterIdx stays -1 when every emitter slot was
	/// taken as the trail was created.
	/// </summary>
	private class TrailData
	{
		public GestureLib.GestureState m_gestureState = null;
		public TrailEffectManager.Trail m_trail = null;
		public int m_emitterIdx = -1;
	}
	/// <summary>
	/// Touches that are neither recognised nor finished; filled by HandleGestures and pruned in
	/// UpdateTricksAndTouches.
	/// </summary>
	List<GestureLib.GestureState> m_runningGestures = new List<GestureLib.GestureState>(c_maxParticleEmitters / 2);
	/// <summary>
	/// Kept apart from m_runningGestures so a trail keeps drawing after its gesture is recognised,
	/// until the touch itself ends.
	/// </summary>
	List<TrailData> m_trails = new List<TrailData>(c_maxParticleEmitters / 2);
	/// <summary>
	/// Stored so OnDestroy can remove the same delegate instance that Awake registered.
	/// </summary>
	GestureLib.GestureSystem.NewGestureHandler m_gestureHandler = null;

	protected ITricksChallenge m_currentChallenge = null;
	/// <summary>
	/// Filled through the out parameter of TricksCoinDropChallenge.Create, and always cleared
	/// together with m_currentChallenge; HandleGestures forwards every new touch to it.
	/// </summary>
	protected Func<GestureLib.GestureState, bool> m_coinDropTouchHandler = null;

	protected GameObject[] m_particleEmitters = new GameObject[c_maxParticleEmitters];
	/// <summary>
	/// Bit i is set while emitter i is assigned to a live trail; HandleGestures sets bits and
	/// UpdateTricksAndTouches clears them.
	/// </summary>
	private int m_currentEmitters = 0;
	/// <summary>
	/// Start point of the round-robin search for a free emitter.
	/// </summary>
	private int m_nextEmitterToTry = 0;
	
	private StageGame.Stage m_stage = null;
	private List<Trick> m_tricks = null;
	private Trick m_runningTrick = null;

	protected AnimationQueue m_cubAnimQueue = null;
	protected CubUtils m_cubUtils = null;
	protected TricksIdling m_idleSystem = null;

	private uint m_ludonsBacking = 0;
	protected uint Ludons { get { return m_ludonsBacking; } set { m_ludonsBacking = value; } }
	/// <summary>
	/// Starts at uint.MaxValue so no coin drop can trigger before RandomiseCoinDropTarget sets a
	/// real target.
	/// </summary>
	private uint m_ludonTargetForCoinDrop = uint.MaxValue;
	/// <summary>
	/// The random step last added to Ludons to form the target, passed on as the drop value.
	/// </summary>
	private uint m_nextCoinDropLudonValue = 0;

	public GameObject m_happyPFX = null;
	/// <summary>
	/// Its parity picks the vertical offset of each XP banner.
	/// </summary>
	private int xpBannerCounter = 0;

	/// <summary>
	/// Pending rewards set by PlayTrick and paid out when the trick finishes, then reset to zero.
	/// </summary>
	private uint m_xpToReward = 0;
	private uint m_ludonsToReward = 0;
	/// <summary>
	/// Set in Start; OnDestroy uses it to record free-play results only.
	/// </summary>
	private bool m_isChallenge = false;
	
	/// <summary>
	/// Ends and clears any running challenge first; a null setup, or a null result from Create,
	/// leaves no challenge running.
	/// </summary>
	private void StartChallenge(TricksChallengeSetup _setup)
	{
		if (m_currentChallenge != null)
		{
			Utils.Dbg.Log("Tricks trying to start a new challenge, but it already has one!");
			m_currentChallenge.End();
			m_currentChallenge = null;
			m_coinDropTouchHandler = null;
		}

		if (_setup != null)
		{
			m_currentChallenge = TricksChallenge.Create(_setup);

			if (m_currentChallenge != null)
			{
                m_currentChallenge.Begin();
			}
		}
	}

	/// <summary>
	/// Same replacement rule as StartChallenge, but Create also hands back the touch handler that
	/// HandleGestures will call.
	/// </summary>
	private void StartCoinDropChallenge(uint _dropValue)
	{
		if (m_currentChallenge != null)
		{
			Utils.Dbg.Log("Tricks trying to start a new challenge, but it already has one!");
			m_currentChallenge.End();
			m_currentChallenge = null;
			m_coinDropTouchHandler = null;
		}

		m_currentChallenge = TricksCoinDropChallenge.Create(_dropValue, out m_coinDropTouchHandler);

		if (m_currentChallenge != null)
		{
            m_currentChallenge.Begin();
		}
	}
	
	/// <summary>
	/// Only free play records its score and tests the achievement; the gesture handler is
	/// unregistered so the global system stops calling into this object.
	/// </summary>
	public void OnDestroy()
	{
		if (!m_isChallenge)
		{
			GameCodeShared.GameState.FinishFreePlayGame(GameCodeShared.MiniGameID.TricksGame, FrontEnd.GUI.FreePlayResults.Score);
			GameCodeShared.AchievementManager.Get().TestAward(GameCodeShared.AchievementID.AllKindsOfFun);
		}
		
		FrontEnd.GUI.MiniGameXPBarScreen.OnOutboundBegin();
		FrontEnd.GUI.MiniGameXPBarScreen.ShouldScale = true;

		GameCodeShared.CoinEvent.OnMinigameDestroy();
		
		if (m_gestureHandler != null)
		{
			GameCodeShared.GlobalGestureSystem.Instance.RemoveNewGestureHandler(m_gestureHandler);
			m_gestureHandler = null;
		}
		m_currentChallenge = null;
		StageGame.Stage.Destroy();
		m_stage = null;
	}

	public AnimationQueue GetAnimationQueue()
	{
		return m_cubAnimQueue;
	}

	/// <summary>
	/// Queued idling waits behind the animations already queued, while the other branch cuts to the
	/// loop with the given cross-fade.
	/// </summary>
	public void StartIdling(float _crossFade, bool _queue)
	{
		if (_queue)
		{
			m_idleSystem.QueueIdling(m_cubAnimQueue, _crossFade);
		}
		else
		{
			m_idleSystem.StartIdlingNow(m_cubAnimQueue, _crossFade);
		}
	}

	/// <summary>
	/// Passes the resize on to the active challenge after the base handling.
	/// </summary>
	public override void HandleScreenResize(FrontEnd.FrontEndScreen _screen)
	{
		base.HandleScreenResize(_screen);
		
		if (m_currentChallenge != null)
		{
			m_currentChallenge.HandleScreenResize(_screen);
		}
	}

    /// <summary>
    /// Order matters: if no AnimationQueue is found, the early return skips emitters, XML parsing
    /// and gesture registration. That same check guarantees cubObj is non-null when ItemAttacher is
    /// read at the end.
    /// </summary>
    public void Awake()
	{
		GameCodeShared.GameController.EnsureGameState();

		// Load Cub and give the tricks animations.
		GameObject cubObj = null;
		CatReplacer replacer = CatReplacer.Get();
		if (replacer)
		{
			cubObj = replacer.GetCat(GameCodeShared.GameState.Cat.Breed);
		}

		// Fallback to the original cub if something went wrong.
		if (cubObj == null)
		{
			cubObj = GameObject.Find("Cub");
		}

		// Get animation queue from Cub.
		if (cubObj != null)
		{
			m_cubAnimQueue = cubObj.GetComponent<AnimationQueue>();
			m_cubUtils = cubObj.GetComponent<CubUtils>();
		}

		// Quit if we couldn't find the animation queue.
		if(m_cubAnimQueue == null) { return; }

		// Prepare Idling
		m_idleSystem = new TricksIdling("Tricks_ReadyLoop");
		// Starting the idle loop at once with no cross-fade makes IsIdling true soon, which
		// gesture testing waits for.
		m_idleSystem.StartIdlingNow(m_cubAnimQueue, 0f);

		// Get paricle emitters.
		for (int i = 0; i < c_maxParticleEmitters; ++i)
		{
			// Emitters named GestureParticleTrail0 to 3; any not found stay null and are skipped
			// wherever they are used.
			m_particleEmitters[i] = GameObject.Find("GestureParticleTrail" + i);
		}

		// Parse tricks.xml
		GestureLib.GestureSet newGestureSet = ParseTricksXml(c_tricksFile, true, false, out m_tricks);
		GameCodeShared.GlobalGestureSystem.Instance.GestureSet = newGestureSet;

		// Add Gest
		m_gestureHandler = new GestureLib.GestureSystem.NewGestureHandler(HandleGestures);
		GameCodeShared.GlobalGestureSystem.Instance.AddNewGestureHandler(m_gestureHandler);

		// Attach Happy PFX to the cub.
		ItemAttacher attacherComponent = cubObj.GetComponent<ItemAttacher>();
		if (attacherComponent != null && m_happyPFX != null)
		{
			attacherComponent.AttachParticleSystem(m_happyPFX);
		}
	}	

	/// <summary>
	/// A TricksChallengeSetup from the minigame setup means challenge mode; anything else is free
	/// play, which arms the coin drop target. Music and environment sound are switched by the same
	/// test.
	/// </summary>
	public void Start()
	{
		m_stage = StageGame.Stage.Create(false);
		m_stage.InitialiseStage(null);
		m_stage.Editable = false;
		
		TricksChallengeSetup setup = GameCodeShared.MiniGameSetup.Challenge as TricksChallengeSetup;
		if (setup != null)
		{
			StartChallenge(setup);
		}
		else
		{
			RandomiseCoinDropTarget();
		}

		// Enable music according to setup
		if (setup != null)
		{
			Utils.MusicPlayer.PlayEnvironment(true);
			Utils.MusicPlayer.PlayMusic(true);
		}
		else
		{
			Utils.MusicPlayer.PlayEnvironment(false);
			Utils.MusicPlayer.PlayMusic(false);
		}

		FrontEnd.GUI.MiniGameXPBarScreen.OnInboundBegin(FrontEnd.GUI.MiniGameScreen);

		FrontEnd.GUI.MiniGameXPBarScreen.MaxSpeed = 500f;
		FrontEnd.GUI.MiniGameXPBarScreen.Acceleration = 250f;

		FrontEnd.GUI.MiniGameXPBarScreen.AlwaysActive = false;
		FrontEnd.GUI.MiniGameXPBarScreen.InMiniGame = true;
		FrontEnd.GUI.MiniGameXPBarScreen.ClearCoinsOut();
		FrontEnd.GUI.MiniGameXPBarScreen.FadeOut();

		FrontEnd.GUI.FreePlayResults.Initialize("TricksGame", FrontEnd.GUI.MiniGameScreen);

		m_isChallenge = setup != null;

		// Only in free play, and only when TricksGame has no high score yet.
		if (setup == null && !GameCodeShared.GameState.HighScores.ContainsKey(GameCodeShared.MiniGameID.TricksGame))
		{
			FrontEnd.GUI.MiniGameScreen.m_miniGameId = GameCodeShared.MiniGameID.TricksGame;
		}
	}

    /// <summary>
    /// The XP bar updates even while updates are disabled. A coin drop fires once Ludons reaches
    /// the target and no challenge is running. When any challenge ends, a new target is set from
    /// the current Ludons, so free-play drops can follow a finished challenge.
    /// </summary>
    public void Update()
    {
        FrontEnd.GUI.MiniGameXPBarScreen.Update();
        if(!GetUpdateEnabled())
        {
            return;
        }

        // Update gesture effect
        UpdateTricksAndTouches();

		// Update coin drop target
		if (m_currentChallenge == null
			 && m_ludonTargetForCoinDrop <= Ludons)
		{
			StartCoinDropChallenge(GetCoinDropBaseValue(m_nextCoinDropLudonValue));
		}
		
        // UPDATE SCENARIO
        if (m_currentChallenge != null)
        {
			if (!m_currentChallenge.Advance(Time.deltaTime) || GameCodeShared.Globals.FindEvent(GameCodeShared.GameEventID.ChallengeEnd).WasReceived())
			{
				// TIMES UP!
                m_currentChallenge.End();
				m_currentChallenge = null;
				m_coinDropTouchHandler = null;
				RandomiseCoinDropTarget();
			}
        }
    }

	/// <summary>
	/// Each frame this notifies the challenge while the cub idles, tests touches against tricks,
	/// expires finished touches, updates trails and emitters, and advances the running trick.
	/// </summary>
	protected void UpdateTricksAndTouches()
	{
		// Fires on every idle frame with no running trick, not just once per trick.
		if (m_runningTrick == null && m_idleSystem.IsIdling() && m_currentChallenge != null)
		{
			m_currentChallenge.TrickAnimationFinished();
		}

		// Expired gestures are gathered and removed after the loop because removing from a list
		// inside its foreach throws.
		List<GestureLib.GestureState> expiredGestures = new List<GestureLib.GestureState>();
		foreach (GestureLib.GestureState gestureState in m_runningGestures)
		{
			bool gestureRecognised = false;
            
            // Touches are tested only while the idle loop is fully blended in and no trick runs;
            // otherwise they wait in the list until they match or end.
            if (m_runningTrick == null && m_idleSystem.IsIdling())
			{
				if (m_currentChallenge == null || !m_currentChallenge.IsPaused())
				{
					bool receivedCurrentTrickFailure = false;
					
					// Every trick is tested even after a match, so the challenge's current trick
					// still reports its failure reason. Only the first matching trick in list
					// order is played.
					foreach (Trick trick in m_tricks)
					{
						bool isCurrentTrick = m_currentChallenge != null && m_currentChallenge.GetCurrentTrickID() == trick.m_trickID;
						
						Trick.TrickFailureReason failureReason = trick.Test(gestureState, isCurrentTrick);
						
						// Only the first trick whose ID equals the challenge's current trick
						// reports a failure reason.
						if (!receivedCurrentTrickFailure && isCurrentTrick)
						{
							receivedCurrentTrickFailure = true;
							m_currentChallenge.SetFailureReason(failureReason);
						}
						
						if (failureReason == Trick.TrickFailureReason.None)
						{
							if (!gestureRecognised)
							{
								PlayTrick(trick, gestureState);
								gestureRecognised = true;
							}
						}
					}
				}
			}
            
			if (gestureRecognised)
			{
				expiredGestures.Add(gestureState);
                
            }
            else if (!gestureState.IsActive)
			{
				expiredGestures.Add(gestureState);
				if (m_currentChallenge != null && m_idleSystem.IsIdling())
				{
					m_currentChallenge.BadGesture(gestureState);
				}
			}
		}
		
		foreach(GestureLib.GestureState expiredGestureState in expiredGestures)
		{
			m_runningGestures.Remove(expiredGestureState);
		}
		
		List<TrailData> expiredTrails = null;
		foreach (TrailData trailData in m_trails)
		{
			// Column 3 of the trail matrix is its translation, so the emitter follows the finger.
			if (trailData.m_gestureState.IsActive)
			{
				Matrix4x4 currentTrailMatrix = GetTrailMatrix(trailData.m_gestureState);
				trailData.m_trail.AddTransform(currentTrailMatrix);

				if (trailData.m_emitterIdx >= 0 && m_particleEmitters[trailData.m_emitterIdx] != null)
				{
					m_particleEmitters[trailData.m_emitterIdx].particleEmitter.emit = true;
					m_particleEmitters[trailData.m_emitterIdx].transform.position = (Vector3)currentTrailMatrix.GetColumn(3);
				}
			}
			else
			{
				// Clearing the mask bit frees the emitter for the next new touch.
				if (trailData.m_emitterIdx >= 0 && m_particleEmitters[trailData.m_emitterIdx] != null)
				{
					m_particleEmitters[trailData.m_emitterIdx].particleEmitter.emit = false;
                    m_currentEmitters &= ~(1 << (trailData.m_emitterIdx));
				}
				if(expiredTrails == null) { expiredTrails = new List<TrailData>(1); }
				TrailEffectManager.Get.DestroyTrail(trailData.m_trail);
				expiredTrails.Add(trailData);
			}
		}

		// Clean up any expired trails.
		if (expiredTrails != null)
		{
			foreach (TrailData expiredTrailData in expiredTrails)
			{
				m_trails.Remove(expiredTrailData);
			}
		}

		// Advance any running tricks.
		if (m_runningTrick != null)
		{
			// Saved before Advance so that a chained trick can be played with the same gesture
			// state.
			GestureLib.GestureState oldCapturedState = m_runningTrick.CapturedState;
			// Pass 'TricksGame' as ITrickResultsReceiver, for callback events.
			bool looped;
			Trick newTrick = m_runningTrick.Advance(this, out looped);
			if (newTrick == null)
			{
				// Rewards are paid with no challenge, with a coin drop challenge, or with a timed
				// challenge whose TimeRemaining is -1 or positive. Any other challenge is cast to
				// TricksChallenge here.
				if(m_currentChallenge == null || m_currentChallenge is TricksCoinDropChallenge
					|| ((TricksChallenge)m_currentChallenge).TimeRemaining == -1f || ((TricksChallenge)m_currentChallenge).TimeRemaining > 0f)
                {
					EndTrick();
					Ludons += m_ludonsToReward;
					
					// When replaying a completed challenge, no banner or ludon event is produced;
					// PlayTrick also leaves the pending reward at zero in that case.
					if (!GameCodeShared.GameState.ReplayCompleteChallenge)
					{
						// XP Banner
						GUIEngine.GUIText xpText = new GUIEngine.GUIText(FrontEnd.GUIFonts.Large, "+" + m_xpToReward.ToString() + "XP");
						GUIEngine.GUIBanner xpBanner = new GUIEngine.GUIBanner(null, xpText, 1f);
						
						xpBanner.Colour = GUIEngine.GUIColour.XpGreen;
						xpBanner.VSpeed = 20.0f;
						
						Vector3 xpStartPos = GameObject.Find("Cub").transform.position;
						
						// Banners alternate between 50 and 60 units above the object named Cub:
						// the first gets 50, the second 60, and so on.
						if(xpBannerCounter++ % 2 == 0)
						{
							xpStartPos.y += 50f;
						}
						else
						{
							xpStartPos.y += 60f;
						}
						
						// Record Ludons to quest
						GameCodeShared.LudonEvent ludonEvent = new GameCodeShared.LudonEvent(m_ludonsToReward, GameCodeShared.MiniGameID.TricksGame, GameCodeShared.UnlockableItemID.Trick_Whistle);
						GameCodeShared.GameState.PlayerStats.ReceiveMinigameLudons(ludonEvent);
						
						FrontEnd.GUI.MiniGameXPBarScreen.SpawnPosition = xpStartPos;
						
						FrontEnd.GUI.Add(xpBanner, xpStartPos);
					}
					
					m_ludonsToReward = 0;
					m_xpToReward = 0;
				}
			}
			else if (newTrick != m_runningTrick)
			{
				PlayTrick(newTrick, oldCapturedState);
			}
            else if(looped)
            {
                OnTrickLooped();
            }
		}
	}

	/// <summary>
	/// The challenge, if any, decides whether the trick earns anything. XP is added to the results
	/// at once, while ludons wait in m_ludonsToReward until the trick finishes. Score rises for
	/// every trick played.
	/// </summary>
	protected void PlayTrick(Trick _trick, GestureLib.GestureState _gestureState)
	{
        _trick.Play(this, _gestureState);
		
		bool trickRewardsXP = true;
		if (m_currentChallenge != null)
		{
			trickRewardsXP = m_currentChallenge.TrickPlayed(_trick.m_trickID);
		}
		
		if (trickRewardsXP && !GameCodeShared.GameState.ReplayCompleteChallenge)
		{
			m_ludonsToReward = _trick.m_ludons;
			
			uint xpPerLudon = GameCodeShared.GameState.PlayerStats.GetXPPerLudon(new GameCodeShared.LudonEvent(_trick.m_ludons, GameCodeShared.MiniGameID.TricksGame, GameCodeShared.UnlockableItemID.Trick_Whistle));
			FrontEnd.GUI.FreePlayResults.XP += xpPerLudon;
			m_xpToReward = xpPerLudon;
		}
		
        // Score
        FrontEnd.GUI.FreePlayResults.Score++;
        
		m_runningTrick = _trick;
	}

	protected void EndTrick()
	{
		m_runningTrick = null;
	}
    
    /// <summary>
    /// A loop pays the trick's full ludon value straight into Ludons, with no XP and no banner.
    /// </summary>
    protected void OnTrickLooped()
    {
		if (m_currentChallenge != null)
		{
			m_currentChallenge.TrickLooped(m_runningTrick.m_trickID);
		}
		
        Ludons += m_runningTrick.m_ludons;
    }

	/// <summary>
	/// The drop value equals the ludon step unchanged.
	/// </summary>
	private static uint GetCoinDropBaseValue(uint _ludonValue)
	{
		return _ludonValue;
	}

	/// <summary>
	/// The target is relative to current Ludons: with Ludons at 12 and a roll of 27, the next coin
	/// drop triggers at 39.
	/// </summary>
	private void RandomiseCoinDropTarget()
	{
		System.Random rand = new System.Random();
		m_nextCoinDropLudonValue = (uint)rand.Next(c_minCoinDropLudons, c_maxCoinDropLudons + 1);
		m_ludonTargetForCoinDrop = Ludons + m_nextCoinDropLudonValue;
	}

#region CALLBACK METHODS
	/// <summary>
	/// Called by the global gesture system with newly started touches, and ignored entirely without
	/// a main camera.
	/// </summary>
	public void HandleGestures(List<GestureLib.GestureState> _newGestures)
	{
		if(Camera.main == null) { return; }

		foreach (GestureLib.GestureState newGestureState in _newGestures)
		{
			if (m_coinDropTouchHandler != null)
			{
				m_coinDropTouchHandler(newGestureState);
			}

			m_runningGestures.Add(newGestureState);

			TrailData newTrailData = new TrailData();
			newTrailData.m_gestureState = newGestureState;
			newTrailData.m_trail = TrailEffectManager.Get.CreateTrail("GestureTrail");
			newTrailData.m_trail.AddTransform(GetTrailMatrix(newGestureState));

			// Skips the search when all four bits are set. For example, with mask 0101 and next
			// try 1, slot 1 is free, so the mask becomes 0111 and next try becomes 2.
			if (m_currentEmitters != ((1 << c_maxParticleEmitters) - 1))
			{
				for (int i = 0; i < c_maxParticleEmitters; ++i)
				{
					int emitterIdxToCheck = (m_nextEmitterToTry + i) % c_maxParticleEmitters;
					if ((m_currentEmitters & (1 << emitterIdxToCheck)) == 0)
					{
						newTrailData.m_emitterIdx = emitterIdxToCheck;
						m_currentEmitters |= (1 << emitterIdxToCheck);
						m_nextEmitterToTry = (emitterIdxToCheck + 1) % c_maxParticleEmitters;
						break;
					}
				}
			}

			m_trails.Add(newTrailData);
		}
	}

	/// <summary>
	/// Projects the touch 10 units in front of the camera, flipping y as Screen.height - y. The
	/// trail faces the step from the previous touch point, falling back to Vector3.right when that
	/// step is under 0.1 world units (sqrMagnitude 0.01).
	/// </summary>
	protected static Matrix4x4 GetTrailMatrix(GestureLib.GestureState _gestureState)
	{
		if (Camera.main == null || _gestureState == null)
		{
			return Matrix4x4.identity;
		}

		Vector3 screenPos = Camera.main.ScreenToWorldPoint(new Vector3(_gestureState.TouchPosition.x, Screen.height - _gestureState.TouchPosition.y, 10));
		Vector3 offsetDir = Vector3.right;
		if (_gestureState.TouchPoints.Count > 1)
		{
			Vector2 previousPos = _gestureState.TouchPoints[_gestureState.TouchPoints.Count - 2];
			offsetDir = screenPos - Camera.main.ScreenToWorldPoint(new Vector3(previousPos.x, Screen.height - previousPos.y, 10));

			if (offsetDir.sqrMagnitude < 0.01f)
			{
				offsetDir = Vector3.right;
			}
		}

		Quaternion rot = Quaternion.LookRotation(offsetDir, Vector3.forward);

		Matrix4x4 trailMatrix = Matrix4x4.identity;
		trailMatrix.SetTRS(screenPos, rot, Vector3.one);
		return trailMatrix;
	}
#endregion // CALLBACK METHODS

#region XML PARSING
	/// <summary>
	/// Returns null with a null list if the file can't be opened or has no GestureSet element, and
	/// the gesture set with a null list if ArrayOfTrick doesn't follow it. The reader is disposed
	/// by the using block.
	/// </summary>
	public static GestureLib.GestureSet ParseTricksXml(string _filename, bool _validateXml, bool _generateDebugData, out List<Trick> o_tricksList)
	{
		using (XmlReader reader = XmlFileUtils.OpenFileAsXmlReader(_filename, _validateXml))
		{
			if (reader == null)
			{
				o_tricksList = null;
				return null;
			}

			if (!reader.ReadToDescendant(c_xml_elementName_gestureSet)) // Read the root element.
			{
				o_tricksList = null;
				return null;
			}
			
			GestureLib.GestureSet gestureSet = GestureLib.GestureSet.CreateFromXml(reader, _validateXml, _generateDebugData);
			
			reader.ReadEndElement(); // Read End Element (HACK: The GestureLib doesn't read this)

			if (reader.LocalName != c_xml_elementName_tricks)
			{
				o_tricksList = null;
				return gestureSet;
			}
			
			XmlSerializer ser = new XmlSerializer(typeof(List<Trick>));
			o_tricksList = (List<Trick>)ser.Deserialize(reader);
			return gestureSet;
		}
	}
#endregion // XML PARSING
}
