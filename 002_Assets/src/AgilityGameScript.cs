/*
 * Runs the cat agility mini-game: Awake loads the XML config and prefab definitions, picks
 * island-specific prefabs, builds three scrolling courses and the cat, and shows the first
 * countdown banner. Start then sets up coin settings, music and the results screens. Each frame,
 * Update reads swipes into cat actions, works out how far to scroll the courses so the cat stays
 * in view, moves the camera and sky, and refreshes the score rows. In free play only, Update also
 * places a bonus coin pickup after a random streak length and sprays coins when the cat reaches
 * it. The serialization methods write and read the inspector fields in one fixed order.
 */
using FrontEnd;
using GameCodeShared;
using GestureLib;
using GUIEngine;
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Xml.Serialization;
using UnityEngine;
using UnityEngine.Serialization;
using Utils;

public class AgilityGameScript : IMiniGame, IUnitySerializable
{
	/// <summary>
	/// Stays null in free play. DoSetupFromMiniGame sets it, and nearly every branch between free
	/// play and challenge tests it.
	/// </summary>
	private ChallengeSetupAgilityGame m_challengeSetup;
	private AgilityGameConfig m_config;
	private MiniGameScoringGUI m_scoringGUI;
	private MiniGameScoringRow m_primaryScoringGUIRow;
	private MiniGameScoringRow m_secondaryScoringGUIRow;
	private GameObject m_camera;
	private GameObject m_lights;
	private GameObject m_skyDome;
	private GameObject m_nonRotatingSkyDome;
	private AgilityGame.AgileCat m_cat;
	private GameObject m_cub;
	private GameObject m_splash;
	private HeadLookBehaviour.Target m_playerTarget;
	private AgilityGame.AgilityCourse m_agilityCourse;
	private AgilityGame.AgilityCourse m_courseBackground;
	private AgilityGame.AgilityCourse m_coursePaintedBackdrop;
	/// <summary>
	/// The cub's starting position. It stays fixed, and the camera, courses and limits are all
	/// placed relative to it.
	/// </summary>
	private Vector3 m_nominalCentre;
	private GUIImage m_energyIcon;
	private float m_energyFlashTimer;
	/// <summary>
	/// Not read or written anywhere in this class.
	/// </summary>
	private float m_energy;
	/// <summary>
	/// Starts at zero. Once the countdown ends, Update ramps it up and clamps it between the
	/// configured base rate and max rate.
	/// </summary>
	private float m_energyDischargeRate;
	/// <summary>
	/// The gesture that HandleGestureInput captured last. ProcessPlayerInput clears it once the
	/// touch is no longer active.
	/// </summary>
	private GestureState m_currentTouch;
	private GestureSystem.NewGestureHandler m_gestureHandler;
	/// <summary>
	/// HandleGestureInput resets it to zero. ProcessPlayerInput ignores input while it is at least
	/// half the screen height.
	/// </summary>
	private float m_inputLeftMovement;
	/// <summary>
	/// Counts seconds since the first Update. It drives the countdown banners and delays the energy
	/// ramp until it passes 4.
	/// </summary>
	private float m_countDownTimer;
	/// <summary>
	/// Target of the startup camera blend. Awake sets it to the config's standard camera, and a
	/// challenge's own camera can replace it.
	/// </summary>
	private CameraSetup m_tgtCamera = new CameraSetup(s_camSetup);
	/// <summary>
	/// The blended camera between the start and target setups, rebuilt each frame during the first
	/// 5 seconds.
	/// </summary>
	private CameraSetup m_cameraSetup = new CameraSetup(s_camSetup);
	/// <summary>
	/// Points at either the forced settings or m_cameraSetup. CalcCatLimits, CalcCourseMotion and
	/// GetCatAngle all read it.
	/// </summary>
	private CameraSetup m_usedCameraSetup = new CameraSetup(s_camSetup);
	/// <summary>
	/// Default setup, used as a fallback when the config gives no camera. Static initializers run
	/// before any instance exists, so the instance fields above can copy it.
	/// </summary>
	private static CameraSetup s_camSetup = new CameraSetup();
	/// <summary>
	/// Z bounds (min, max, ideal) for the cat's head, recomputed from the camera every frame by
	/// CalcCatLimits.
	/// </summary>
	private CatLimits m_catLimits = new CatLimits();
	private CameraSetup m_stdCamera;
	private CameraSetup m_startCamera;
	/// <summary>
	/// Seconds since startup, counted only until it reaches 5. Once it does, AdvanceCameraPos stops
	/// blending.
	/// </summary>
	private Single m_cameraStartupTimer;
	/// <summary>
	/// When true, AdvanceCameraPos uses m_forcedCameraSettings instead of the blended setup.
	/// </summary>
	public Boolean m_useForcedCameraSettings;
	public CameraSetup m_forcedCameraSettings = new CameraSetup(s_camSetup);
	public PrefabDefn[] m_prefabDefns;
	private AgilityGame.PrefabInstantiater m_prefabInstantiater;
	internal AgilitySFXPlayer m_sfxPlayer;
	public String m_SFX_correct;
	public String m_SFX_clumsy;
	public String m_SFX_incorrect;
	public String m_SFX_CountdownTick;
	public String m_SFX_CountdownGo;
	public String m_SFX_ChallengeSuccess;
	public String m_SFX_ChallengeFailure;
	protected IAudioSource AudioSource;
	private AudioClip m_sound_GrabCoins;
	private CoinEvent m_coinDrop;
	private CoinConfigInfo m_coinConfig;
	/// <summary>
	/// How many streak steps until the next bonus coin pickup. SetCoinCountDown sets it to a random
	/// value between the coin config's min and max sequence.
	/// </summary>
	private Int32 m_coinDropSequenceLength;
	/// <summary>
	/// The scene's bonus pickup while it is placed on the course, or null when none is pending.
	/// </summary>
	private GameObject m_bonusCoinDrop;
	public GameObject m_objParticleEmitter;
	private System.UInt32 m_coinLudons;

	public AgilityGameScript()
	{
	}

	public static String ConfigPath()
	{
		return "AgilityGame/";
	}

	/// <summary>
	/// Setup order matters. ReadConfig must run before DoSetupFromMiniGame, which writes into
	/// m_config. The camera must be found before AdvanceCameraPos places it. Prefab definitions
	/// need their reference objects before PrefabInstantiater and the courses are built.
	/// </summary>
	public void Awake()
	{
		GameController.ResManager.LoadGroup("AgilityCourse");
		GameController.EnsureGameState();
		// A replacer, when present, supplies a cat model for the player's breed. Otherwise the
		// scene's "Cub" object is used further down.
		CatReplacer catReplacer = CatReplacer.Get();
		if ((bool)catReplacer)
		{
			Dbg.Log("Replacing your cat");
			this.m_cub = catReplacer.GetCat(GameState.Cat.Breed);
		}
		this.ReadConfig();
		// Config camera setups may be missing, so both fall back to the shared default.
		this.m_startCamera = this.m_config.m_startCamera ?? s_camSetup;
		this.m_stdCamera = this.m_config.m_stdCamera ?? s_camSetup;
		this.m_tgtCamera = this.m_stdCamera;
		this.DoSetupFromMiniGame();
		this.AudioSource = AudioSourceWrapper.GetAudioSource();
		this.m_sfxPlayer = new AgilitySFXPlayer(this.AudioSource);
		this.m_sfxPlayer.SetClip(AgilitySFX.ClumsyAction, this.m_SFX_clumsy);
		this.m_sfxPlayer.SetClip(AgilitySFX.CorrectAction, this.m_SFX_correct);
		this.m_sfxPlayer.SetClip(AgilitySFX.IncorrectAction, this.m_SFX_incorrect);
		this.m_sfxPlayer.SetClip(AgilitySFX.CountdownTick, this.m_SFX_CountdownTick);
		this.m_sfxPlayer.SetClip(AgilitySFX.CountdownGo, this.m_SFX_CountdownGo);
		this.m_sfxPlayer.SetClip(AgilitySFX.ChallengeSuccess, this.m_SFX_ChallengeSuccess);
		this.m_sfxPlayer.SetClip(AgilitySFX.ChallengeFailure, this.m_SFX_ChallengeFailure);
		if (this.m_cub == null)
		{
			this.m_cub = GameObject.Find("Cub");
		}
		// Fixed anchor for all later placement, taken from the cub before anything moves.
		this.m_nominalCentre = this.m_cub.transform.position;
		this.m_camera = GameObject.Find("Camera");
		// Called once here so the camera has a position before the sky dome and head-look target
		// copy it.
		this.AdvanceCameraPos();
		this.m_splash = GameObject.Find("SplashParticles");
		base.transform.position = this.m_camera.transform.position;
		CurrentLocation.Island island = FrontEnd.GUI.CurrentLocationScreen.GetCurrentIsland();
		// PrefabDefns.xml replaces any serialized m_prefabDefns. Each definition then gets a
		// reference object loaded for the current island.
		XmlSerializer serializer = new XmlSerializer(typeof(PrefabDefn[]));
		String prefabDefnsPath = ConfigPath() + "PrefabDefns.xml";
		using (Stream stream = TitleContainer.OpenStream(prefabDefnsPath))
		{
			this.m_prefabDefns = ((PrefabDefn[])(serializer.Deserialize(stream)));
		}
		GameObject lightsPrefab = null;
		GameObject skyDomePrefab = null;
		GameObject nonRotatingSkyDomePrefab = null;
		if (island == CurrentLocation.Island.Canira)
		{
			lightsPrefab = ((GameObject)(Resources.Load(ConfigPath() + "Canira/Prefabs/Lights")));
			skyDomePrefab = ((GameObject)(Resources.Load(ConfigPath() + "Canira/Prefabs/SkyDome")));
			nonRotatingSkyDomePrefab = ((GameObject)(Resources.Load(ConfigPath() + "Canira/Prefabs/NonRotatingSkyDome")));
			// An obstacle loads its plainer "Basic" variant until the island's agility course is
			// unlocked. Non-obstacle prefabs always load the full version. For example, on Mira
			// with no unlock, a definition named X that is an obstacle loads
			// "AgilityGame/Mira/Prefabs/Basic/X".
			foreach (PrefabDefn defn in this.m_prefabDefns)
			{
				if (defn.m_obstacle && !GameState.UnlockedItems.ContainsKey(UnlockableItemID.AgilityCourse_Canira))
				{
					defn.m_referenceObj = ((GameObject)(Resources.Load(ConfigPath() + "Canira/Prefabs/Basic/" + defn.m_name)));
				}
				else
				{
					defn.m_referenceObj = ((GameObject)(Resources.Load(ConfigPath() + "Canira/Prefabs/" + defn.m_name)));
				}
			}
		}
		else if (island == CurrentLocation.Island.Mira)
		{
			lightsPrefab = ((GameObject)(Resources.Load(ConfigPath() + "Mira/Prefabs/Lights")));
			skyDomePrefab = ((GameObject)(Resources.Load(ConfigPath() + "Mira/Prefabs/SkyDome")));
			nonRotatingSkyDomePrefab = ((GameObject)(Resources.Load(ConfigPath() + "Mira/Prefabs/NonRotatingSkyDome")));
			foreach (PrefabDefn defn in this.m_prefabDefns)
			{
				if (defn.m_obstacle && !GameState.UnlockedItems.ContainsKey(UnlockableItemID.AgilityCourse_Mira))
				{
					defn.m_referenceObj = ((GameObject)(Resources.Load(ConfigPath() + "Mira/Prefabs/Basic/" + defn.m_name)));
				}
				else
				{
					defn.m_referenceObj = ((GameObject)(Resources.Load(ConfigPath() + "Mira/Prefabs/" + defn.m_name)));
				}
			}
		}
		else
		{
			lightsPrefab = ((GameObject)(Resources.Load(ConfigPath() + "Lemuria/Prefabs/Lights")));
			skyDomePrefab = ((GameObject)(Resources.Load(ConfigPath() + "Lemuria/Prefabs/SkyDome")));
			nonRotatingSkyDomePrefab = ((GameObject)(Resources.Load(ConfigPath() + "Lemuria/Prefabs/NonRotatingSkyDome")));
			foreach (PrefabDefn defn in this.m_prefabDefns)
			{
				if (defn.m_obstacle && !GameState.UnlockedItems.ContainsKey(UnlockableItemID.AgilityCourse_Lemuria))
				{
					defn.m_referenceObj = ((GameObject)(Resources.Load(ConfigPath() + "Lemuria/Prefabs/Basic/" + defn.m_name)));
				}
				else
				{
					defn.m_referenceObj = ((GameObject)(Resources.Load(ConfigPath() + "Lemuria/Prefabs/" + defn.m_name)));
				}
			}
		}
		// Resources.Load returns null for a missing asset, so each environment piece is created
		// only if its prefab exists.
		if (lightsPrefab != null)
		{
			this.m_lights = ((GameObject)(UnityEngine.Object.Instantiate(lightsPrefab, Vector3.zero, Quaternion.Euler(0f, 0f, 0f))));
		}
		if (skyDomePrefab != null)
		{
			this.m_skyDome = ((GameObject)(UnityEngine.Object.Instantiate(skyDomePrefab, this.m_camera.transform.position, Quaternion.Euler(0f, 90f, 0f))));
		}
		if (nonRotatingSkyDomePrefab != null)
		{
			this.m_nonRotatingSkyDome = ((GameObject)(UnityEngine.Object.Instantiate(nonRotatingSkyDomePrefab, Vector3.zero, Quaternion.Euler(0f, 90f, 0f))));
		}
		this.m_prefabInstantiater = new AgilityGame.PrefabInstantiater(this.m_prefabDefns);
		AgilityGame.ISegmentProvider segmentProvider = null;
		// A challenge with a non-empty segment run plays that fixed sequence. Otherwise segments
		// come from the random provider, set up with the config's obstacle-count difficulty
		// setting.
		if (this.m_challengeSetup != null && this.m_challengeSetup.m_segmentRun != null && this.m_challengeSetup.m_segmentRun.Length > 0)
		{
			segmentProvider = new AgilityGame.SegmentRunProvider(this.m_prefabInstantiater, 12, this.m_challengeSetup.m_segmentRun);
		}
		else
		{
			segmentProvider = new AgilityGame.RandomSegmentProvider(this.m_prefabInstantiater, 22, this.m_config.m_mumObstaclesToIncreaseDifficulty);
		}
		// Wider screens (aspect above 1.5, e.g. 16:9 ≈ 1.78) get longer courses. The background
		// and backdrop layers sit 100 units further along negative x.
		if (Camera.main.aspect > 1.5f)
		{
			this.m_agilityCourse = new AgilityGame.AgilityCourse(segmentProvider, this.m_nominalCentre, 2800f, 700f);
			this.m_courseBackground = new AgilityGame.AgilityCourse(new AgilityGame.ConstantSegmentProvider(this.m_prefabInstantiater, AgilityGame.CourseSegmentType.Background), this.m_nominalCentre + new Vector3(-100f, 0f, 0f), 2800f, 600f);
			this.m_coursePaintedBackdrop = new AgilityGame.AgilityCourse(new AgilityGame.ConstantSegmentProvider(this.m_prefabInstantiater, AgilityGame.CourseSegmentType.Backdrop), this.m_nominalCentre + new Vector3(-100f, 0f, 0f), 5500f, 700f);
		}
		else
		{
			this.m_agilityCourse = new AgilityGame.AgilityCourse(segmentProvider, this.m_nominalCentre, 1400f, 600f);
			this.m_courseBackground = new AgilityGame.AgilityCourse(new AgilityGame.ConstantSegmentProvider(this.m_prefabInstantiater, AgilityGame.CourseSegmentType.Background), this.m_nominalCentre + new Vector3(-100f, 0f, 0f), 1800f, 400f);
			this.m_coursePaintedBackdrop = new AgilityGame.AgilityCourse(new AgilityGame.ConstantSegmentProvider(this.m_prefabInstantiater, AgilityGame.CourseSegmentType.Backdrop), this.m_nominalCentre + new Vector3(-100f, 0f, 0f), 3000f, 400f);
		}
		// The start segment's z offset from the nominal centre is applied as the first course
		// motion before the cat is created on that node.
		LinkedListNode<AgilityGame.CourseSegment> startNode = this.m_agilityCourse.GetGoodStartNode();
		Single startMotion = startNode.Value.GetOffset().z - this.m_nominalCentre.z;
		this.m_agilityCourse.Update(startNode, startMotion);
		this.m_cat = new AgilityGame.AgileCat(this.m_cub, startNode, this.m_challengeSetup, this.m_sfxPlayer);
		HeadLookBehaviour headLook = this.m_cub.GetComponent<HeadLookBehaviour>();
		// The cub's head-look target is the camera position as it stands after the first
		// AdvanceCameraPos.
		headLook.AddTarget(new HeadLookBehaviour.Target(0.3f, 0.1f, this.m_camera.transform.position, 1, false), false);
		// The null check keeps the handler from being registered twice. OnDestroy removes it.
		if (this.m_gestureHandler == null)
		{
			this.m_gestureHandler = new GestureSystem.NewGestureHandler(this.HandleGestureInput);
			GlobalGestureSystem.Instance.AddNewGestureHandler(this.m_gestureHandler);
		}
		// Shows "3", the first countdown step. Update shows "2", "1" and GO as the timer crosses
		// each whole second.
		GUIBanner banner = new GUIBanner((GUIImage)null, new GUIEngine.GUIText(GUIFonts.VeryLarge, "3"), 0.9f);
		this.m_sfxPlayer.Play(AgilitySFX.CountdownTick);
		banner.Colour = GUIColour.Yellow;
		FrontEnd.GUI.Add(banner, GUILocation.Centre, new Vector2(0f, -FrontEnd.GUI.Bounds.Height * 0.25f));
	}

	public void Start()
	{
		// Coin settings depend on player level. Update's coin logic and SetCoinCountDown both need
		// them, so this must run before the first free-play Update.
		this.m_coinConfig = GameObject.Find("CoinConfig").GetComponent<GameCoinConfig>().GetConfig(GameState.PlayerStats.Level);
		this.m_cat.CoinConfig = this.m_coinConfig;
		this.SetCoinCountDown();
		this.m_objParticleEmitter = GameObject.Find("BonusCoinObjParticles");
		if (this.m_objParticleEmitter != null)
		{
			this.m_objParticleEmitter.particleEmitter.emit = false;
		}
		this.m_sound_GrabCoins = AudioLibrary.GetClip("GUI_pop_sparkle");
		CurrentLocation currentLocation = FrontEnd.GUI.CurrentLocationScreen;
		// Island sounds and music load only when there is a current map location. Music and
		// environment are passed true in a challenge and false in free play.
		if (currentLocation.CurrentMapLocation != null)
		{
			CurrentLocation.Island island = FrontEnd.GUI.CurrentLocationScreen.GetCurrentIsland();
			GameController.ResManager.LoadSeparateGroup(island.ToString() + "_Agility_Sounds");
			if (this.m_challengeSetup == null)
			{
				MusicPlayer.PlayEnvironment(false);
				MusicPlayer.PlayMusic(false);
			}
			else
			{
				MusicPlayer.PlayEnvironment(true);
				MusicPlayer.PlayMusic(true);
			}
		}
		GameState.PlayerStats.SetVisitedLocation((Int32)(GameState.LastMapLocation));
		FrontEnd.GUI.MiniGameXPBarScreen.OnInboundBegin(FrontEnd.GUI.MiniGameScreen);
		FrontEnd.GUI.MiniGameXPBarScreen.MaxSpeed = 500f;
		FrontEnd.GUI.MiniGameXPBarScreen.Acceleration = 250f;
		FrontEnd.GUI.MiniGameXPBarScreen.AlwaysActive = false;
		FrontEnd.GUI.MiniGameXPBarScreen.InMiniGame = true;
		FrontEnd.GUI.MiniGameXPBarScreen.ClearCoinsOut();
		FrontEnd.GUI.MiniGameXPBarScreen.FadeOut();
		FrontEnd.GUI.FreePlayResults.Initialize("AgilityGame", FrontEnd.GUI.MiniGameScreen);
		FrontEnd.GUI.FreeplayPopupScreen.Initialize(FrontEnd.FromScreen.AgilityGame);
		// The mini-game id is set on the results screen only in free play when there is no high
		// score yet for this game.
		if (!(this.m_challengeSetup == null) || GameState.HighScores.ContainsKey(MiniGameID.AgilityGame))
		{
			return;
		}
		FrontEnd.GUI.MiniGameScreen.m_miniGameId = MiniGameID.AgilityGame;
	}

	public override void HandleScreenResize(FrontEndScreen _screen)
	{
		base.HandleScreenResize(_screen);
		if (this.m_scoringGUI != null)
		{
			this.m_scoringGUI.HandleScreenResize(_screen);
		}
	}

	/// <summary>
	/// Throws if the file cannot be deserialized. Every later setup step depends on m_config.
	/// </summary>
	internal void ReadConfig()
	{
		String configFile = ConfigPath() + "AgilityGameConfig.xml";
		try
		{
			using (Stream stream = TitleContainer.OpenStream(configFile))
			{
				XmlSerializer serializer = new XmlSerializer(typeof(AgilityGameConfig));
				this.m_config = ((AgilityGameConfig)(serializer.Deserialize(stream)));
			}
		}
		catch (InvalidOperationException)
		{
			throw new System.Exception("Failed to read the agility game con8fig.");
		}
	}

	/// <summary>
	/// Works out the z range where the cat's head stays on screen, from the camera's yaw angle,
	/// range and horizontal field of view (vertical FOV × aspect). Angles are clamped to ±89.5° so
	/// tan stays finite. Example: angle 0, hfov 60, range 100 gives depth 100 and offsets −57.7, 0,
	/// +57.7. So min = −57.7 + cubLength, max = 57.7, and ideal = −lead clamped into that range,
	/// all shifted by the camera's z.
	/// </summary>
	private void CalcCatLimits(CameraSetup _setup)
	{
		Single angleRad = this.m_usedCameraSetup.m_angle * 0.01745329f;
		Single range = this.m_usedCameraSetup.m_range;
		Single horizontalFov = this.m_camera.camera.fieldOfView * this.m_camera.camera.aspect;
		Single depth = range * Mathf.Cos(angleRad);
		Single centreAngle = this.m_usedCameraSetup.m_angle;
		Single minAngle = centreAngle - horizontalFov * 0.5f;
		Single maxAngle = centreAngle + horizontalFov * 0.5f;
		minAngle = Mathf.Clamp(minAngle, -89.5f, 89.5f);
		maxAngle = Mathf.Clamp(maxAngle, -89.5f, 89.5f);
		centreAngle = Mathf.Clamp(centreAngle, -89.5f, 89.5f);
		Single minAngleRad = minAngle * 0.01745329f;
		Single maxAngleRad = maxAngle * 0.01745329f;
		Single centreAngleRad = centreAngle * 0.01745329f;
		Single minOffset = depth * Mathf.Tan(minAngleRad);
		Single centreOffset = depth * Mathf.Tan(centreAngleRad);
		Single maxOffset = depth * Mathf.Tan(maxAngleRad);
		this.m_catLimits.m_min = minOffset + this.m_usedCameraSetup.m_cubLength;
		this.m_catLimits.m_max = maxOffset;
		this.m_catLimits.m_ideal = centreOffset - _setup.m_lead;
		this.m_catLimits.m_ideal = Mathf.Clamp(this.m_catLimits.m_ideal, this.m_catLimits.m_min, this.m_catLimits.m_max);
		this.m_catLimits.AddOffset(this.m_camera.transform.position.z);
	}

	/// <summary>
	/// During the first 5 seconds the camera blends from the start setup to the target. It holds
	/// the start setup until 2 s, then goes linearly to full at 5 s: at t = 3.5 the lerp factor is
	/// (3.5−2)/3 = 0.5. The frame that crosses 5 clamps the factor to 1, so the blend ends exactly
	/// on the target.
	/// </summary>
	private void AdvanceCameraPos()
	{
		if (this.m_cameraStartupTimer < 5f)
		{
			this.m_cameraStartupTimer += Time.deltaTime;
			Single lerpFactor = Mathf.Clamp01((this.m_cameraStartupTimer - 2f) / 3f);
			this.m_cameraSetup.SetFromLerp(this.m_startCamera, this.m_tgtCamera, lerpFactor);
		}
		this.m_usedCameraSetup = (this.m_useForcedCameraSettings ? this.m_forcedCameraSettings : this.m_cameraSetup);
		Vector3 target = new Vector3(0f, this.m_usedCameraSetup.m_tgtHeight, 0f);
		Single angleRad = this.m_usedCameraSetup.m_angle * 0.01745329f;
		Single elevationRad = this.m_usedCameraSetup.m_elevation * 0.01745329f;
		Single range = this.m_usedCameraSetup.m_range;
		// The camera orbits the nominal centre. Yaw sets the x/z split and elevation adds height.
		// Example: angle 0, elevation 0, range 100, tgtHeight 10 gives offset (100, 10, 0),
		// looking along −x toward a point 10 units above the centre.
		Vector3 offset = new Vector3(range * Mathf.Cos(angleRad), this.m_usedCameraSetup.m_tgtHeight + Mathf.Sin(elevationRad) * range, -range * Mathf.Sin(angleRad));
		this.m_camera.transform.position = this.m_nominalCentre + offset;
		Vector3 lookDirection = target - offset;
		lookDirection.Normalize();
		this.m_camera.transform.rotation = Quaternion.LookRotation(lookDirection);
		// The limits must be rebuilt after every camera move, because CalcCourseMotion clamps
		// against them in the same frame.
		this.CalcCatLimits(this.m_usedCameraSetup);
	}

	/// <summary>
	/// The rotating dome follows the camera and turns 0.01° of yaw per unit of course motion. The
	/// non-rotating dome follows only in x and z and keeps its own height.
	/// </summary>
	private void AdvanceSkyDome(Single courseMotion)
	{
		if (this.m_skyDome != null)
		{
			this.m_skyDome.transform.position = this.m_camera.transform.position;
			Vector3 rotation = Vector3.zero;
			rotation.y = this.m_skyDome.transform.rotation.eulerAngles.y - courseMotion * 0.01f;
			this.m_skyDome.transform.rotation = Quaternion.Euler(rotation);
		}
		if (this.m_nonRotatingSkyDome != null)
		{
			Vector3 position = this.m_camera.transform.position;
			position.y = this.m_nonRotatingSkyDome.transform.position.y;
			this.m_nonRotatingSkyDome.transform.position = position;
		}
	}

	/// <summary>
	/// Builds the score GUI. A challenge shows one score row and can override the icon prompts, the
	/// target camera and the energy settings. Free play adds a "Best" row.
	/// </summary>
	private void DoSetupFromMiniGame()
	{
		this.m_challengeSetup = MiniGameSetup.Challenge as ChallengeSetupAgilityGame;
		if (this.m_challengeSetup != null && this.m_challengeSetup.IsChallenge())
		{
			this.m_scoringGUI = new MiniGameScoringGUI();
			this.m_scoringGUI.Init(false, true);
			this.m_primaryScoringGUIRow = this.m_scoringGUI.CreateNewRow(FrontEnd.GUI.Local("GUI_Score"), MiniGameScoringRow.AlignType.Right, MiniGameScoringRow.AlignType.Right);
			this.m_primaryScoringGUIRow.SetFormat(MiniGameScoringRow.FormatType.ScoreSmall);
			AgilityGame.CourseSegmentDefn.s_iconPrompts = this.m_challengeSetup.m_promts;
			if (this.m_challengeSetup.m_camera != null)
			{
				this.m_tgtCamera = this.m_challengeSetup.m_camera;
			}
			if (this.m_challengeSetup.m_energy != null)
			{
				this.m_config.m_energy = this.m_challengeSetup.m_energy;
			}
		}
		else
		{
			this.m_scoringGUI = new MiniGameScoringGUI();
			this.m_scoringGUI.Init(true, false);
			this.m_primaryScoringGUIRow = this.m_scoringGUI.CreateNewRow(FrontEnd.GUI.Local("GUI_Score"), MiniGameScoringRow.AlignType.Right, MiniGameScoringRow.AlignType.Right);
			this.m_primaryScoringGUIRow.SetFormat(MiniGameScoringRow.FormatType.ScoreSmall);
			this.m_primaryScoringGUIRow.FormatValue(1);
			this.m_secondaryScoringGUIRow = this.m_scoringGUI.CreateNewRow(FrontEnd.GUI.Local("GUI_Best"), MiniGameScoringRow.AlignType.Right, MiniGameScoringRow.AlignType.Right);
			this.m_secondaryScoringGUIRow.SetFormat(MiniGameScoringRow.FormatType.ScoreSmall);
			this.m_secondaryScoringGUIRow.FormatValue(1);
		}
		this.m_scoringGUI.Show(true, 2f);
		// Keeps the max discharge rate at least the base rate, so the Clamp in Update has a valid
		// range. For example, a base of 1 with a max of 0.5 raises the max to 1.
		this.m_config.m_energy.m_energyMaxDischargeRate = Mathf.Max(this.m_config.m_energy.m_energyMaxDischargeRate, this.m_config.m_energy.m_energyDischargeRate);
	}

	/// <summary>
	/// Releases the audio source, environment objects and gesture handler, and returns to the home
	/// environment. Only free play reports the run's best score and tests the achievement.
	/// </summary>
	public void OnDestroy()
	{
		AudioSourceWrapper.ReturnAudioSource(ref this.AudioSource);
		FrontEnd.GUI.MiniGameXPBarScreen.OnOutboundBegin();
		FrontEnd.GUI.MiniGameXPBarScreen.ShouldScale = true;
		GameController.ResManager.UnloadGroup("AgilityCourse");
		if (this.m_skyDome != null)
		{
			UnityEngine.Object.Destroy(this.m_skyDome);
			this.m_skyDome = null;
		}
		if (this.m_nonRotatingSkyDome != null)
		{
			UnityEngine.Object.Destroy(this.m_nonRotatingSkyDome);
			this.m_nonRotatingSkyDome = null;
		}
		if (this.m_lights != null)
		{
			UnityEngine.Object.Destroy(this.m_lights);
			this.m_lights = null;
		}
		Resources.UnloadUnusedAssets();
		if (this.m_challengeSetup == null)
		{
			GameState.FinishFreePlayGame(MiniGameID.AgilityGame, (System.UInt32)this.m_cat.GetBestScoreThisRun());
			AchievementManager.Get().TestAward(AchievementID.AllKindsOfFun);
		}
		GlobalGestureSystem.Instance.RemoveNewGestureHandler(this.m_gestureHandler);
		GameController.LoadHomeEnvironment();
		MainInteractionScript.ApplyAction("Arrive 4");
		CoinEvent.OnMinigameDestroy();
	}

	/// <summary>
	/// Waits 0.75 s before awarding the coins and playing the collection effects.
	/// </summary>
	private IEnumerator ShowBonusEvent(System.UInt32 _coinBonusAmount)
	{
		yield return new UnityEngine.WaitForSeconds(0.75f);
		MoneyManager.Award(_coinBonusAmount, true);
		CoinEvent.DoBonusCollectionEffects(_coinBonusAmount, Camera.main);
	}

	public void Update()
	{
		FrontEnd.GUI.MiniGameXPBarScreen.Update();
		// Nothing below runs while updates are disabled, the cat is missing or the game is paused.
		// The XP bar above still updates.
		if (!this.GetUpdateEnabled() || this.m_cat == null || GameController.Paused)
		{
			return;
		}
		// In free play, a sleeping cat ends the run with the results screen, but only after any
		// running coin drop has finished.
		if (GameState.Cat.IsSleeping && this.m_coinDrop == null && this.m_challengeSetup == null)
		{
			this.SetUpdateEnabled(false);
			FrontEnd.GUI.FreePlayResults.AllowRetry = false;
			FrontEnd.GUI.FreePlayResults.FromStage = FrontEnd.GUI.FreeplayPopupScreen.FromScreen == FrontEnd.FromScreen.Stage;
			FrontEnd.GUI.ScreenManager.ShowScreen(FrontEnd.GUI.FreePlayResults);
		}
		FrontEnd.GUI.FreeplayPopupScreen.UpdateFromFreeplay();
		// Compares whole seconds before and after adding this frame's time, so each banner fires
		// once. Crossing 1 shows "2", 2 shows "1", and 3 shows GO with its own sound.
		Int32 previousSecond = Mathf.FloorToInt(this.m_countDownTimer);
		this.m_countDownTimer += Time.deltaTime;
		Int32 currentSecond = Mathf.FloorToInt(this.m_countDownTimer);
		if (currentSecond != previousSecond && currentSecond < 4)
		{
			String bannerText = null;
			AgilitySFX sfx = AgilitySFX.CountdownTick;
			switch (currentSecond)
			{
			case 1:
				bannerText = "2";
				break;
			case 2:
				bannerText = "1";
				break;
			case 3:
				bannerText = FrontEnd.GUI.Local("GUI_GO");
				sfx = AgilitySFX.CountdownGo;
				break;
			}
			if (bannerText != null)
			{
				this.m_sfxPlayer.Play(sfx);
				GUIBanner banner = new GUIBanner((GUIImage)null, new GUIEngine.GUIText(GUIFonts.Large, bannerText), 0.9f);
				banner.Colour = GUIColour.Yellow;
				FrontEnd.GUI.Add(banner, GUILocation.Centre, new Vector2(0f, -FrontEnd.GUI.Bounds.Height * 0.25f));
			}
		}
		if (this.m_countDownTimer > 4f)
		{
			this.m_energyDischargeRate += this.m_config.m_energy.m_energyDischargeRateIncrease * Time.deltaTime;
			this.m_energyDischargeRate = Mathf.Clamp(this.m_energyDischargeRate, this.m_config.m_energy.m_energyDischargeRate, this.m_config.m_energy.m_energyMaxDischargeRate);
		}
		this.ProcessPlayerInput();
		Single courseMotion = this.CalcCourseMotion();
		// Only the playable course is tied to the cat's current segment. The two decorative layers
		// scroll by the same motion with no segment.
		this.m_agilityCourse.Update(this.m_cat.GetCurSegment(), courseMotion);
		this.m_courseBackground.Update(null, courseMotion);
		this.m_coursePaintedBackdrop.Update(null, courseMotion);
		this.m_cat.Update(this.m_splash);
		this.AdvanceCameraPos();
		this.AdvanceSkyDome(courseMotion);
		this.m_primaryScoringGUIRow.FormatValue(this.m_cat.GetScore());
		if (this.m_secondaryScoringGUIRow != null && this.m_challengeSetup == null)
		{
			this.m_secondaryScoringGUIRow.FormatValue(this.m_cat.GetHighScore());
			this.m_secondaryScoringGUIRow.UpdateFlashing(this.m_cat.FlashHighScore, 2f);
			this.m_cat.FlashHighScore = false;
		}
		// Everything below is the free-play bonus-coin flow. While a coin drop is running, nothing
		// else in that flow is checked.
		if (this.m_challengeSetup != null)
		{
			return;
		}
		if (this.m_coinDrop != null)
		{
			Vector3 catPosition = this.m_cub.gameObject.transform.FindChild("Bip01").transform.position;
			// Coins are tested against a point 5 units above and 5 units ahead of the cub's
			// "Bip01" child. When Advance reports the drop finished, the bonus is a tenth of the
			// coins collected, at least 1: 25 coins gives 2, 5 gives 1.
			this.m_coinDrop.HandleCollision(new Vector3(catPosition.x, catPosition.y + 5f, catPosition.z + 5f));
			if (this.m_coinDrop.Advance(Time.deltaTime))
			{
				if (this.m_coinDrop.MoneyCollected >= 1u)
				{
					System.UInt32 bonusAmount = Math.Max(this.m_coinDrop.MoneyCollected / 10u, 1u);
					base.StartCoroutine(this.ShowBonusEvent(bonusAmount));
				}
				this.m_coinDrop = null;
			}
			return;
		}
		// The pickup appears once the streak is one short of the random sequence length.
		if (this.m_bonusCoinDrop == null && (long)this.m_cat.CurrentStreak == this.m_coinDropSequenceLength - 1)
		{
			this.CreateBonusCoinDrop();
			return;
		}
		if (this.m_bonusCoinDrop == null)
		{
			return;
		}
		Vector3 cubPosition = this.m_cub.gameObject.transform.FindChild("Bip01").transform.position;
		Single sqrDistance = (cubPosition - this.m_bonusCoinDrop.transform.position).sqrMagnitude;
		// Squared distances avoid a square root. The pickup is taken within about 28.3 units (800
		// = 28.3²).
		if (sqrDistance < 800f)
		{
			AudioSourceWrapper.PlayOneShot(this.AudioSource, this.m_sound_GrabCoins, 1f);
			this.SpawnCoins();
			this.m_cat.CurrentStreak = 0;
			this.m_objParticleEmitter.transform.position = this.m_bonusCoinDrop.transform.position;
			// The particle emitter is parented to the first object of the playable segment so it
			// scrolls with the course.
			this.m_objParticleEmitter.transform.parent = this.m_cat.GetPlayableSegment().Value.GetObjects()[0].m_obj.transform;
			this.m_objParticleEmitter.particleEmitter.Emit();
			this.m_bonusCoinDrop.transform.Translate(new Vector3(0f, -200f, -2000f));
			this.m_bonusCoinDrop = null;
		}
		else
		{
			// A pickup that has fallen behind the cub by more than 50 units (2500 = 50²) is moved
			// away, and a new streak length is drawn.
			if (!(this.m_bonusCoinDrop.transform.position.z < cubPosition.z) || !(sqrDistance > 2500f))
			{
				return;
			}
			this.m_bonusCoinDrop.transform.Translate(new Vector3(0f, -200f, -2000f));
			this.m_bonusCoinDrop = null;
			this.SetCoinCountDown();
		}
	}

	/// <summary>
	/// Places the scene's "Bonus_CoinDrop" object relative to the cat's coin spawn point. Height
	/// and forward offset depend on the obstacle type, e.g. a water pit puts it 20 up and 280
	/// ahead. It is parented to the playable segment so it scrolls with the course.
	/// </summary>
	private void CreateBonusCoinDrop()
	{
		this.m_bonusCoinDrop = GameObject.Find("Bonus_CoinDrop");
		if (this.m_bonusCoinDrop == null)
		{
			return;
		}
		AgilityGame.CourseSegmentType segmentType = this.m_cat.GetCoinSegmentType();
		switch (segmentType)
		{
		case AgilityGame.CourseSegmentType.LowFence:
			this.m_bonusCoinDrop.transform.position = new Vector3(this.m_cat.GetCoinSpawnPosition().x, this.m_cat.GetCoinSpawnPosition().y + 70f, this.m_cat.GetCoinSpawnPosition().z + 100f);
			break;
		case AgilityGame.CourseSegmentType.HighFence:
			this.m_bonusCoinDrop.transform.position = new Vector3(this.m_cat.GetCoinSpawnPosition().x, this.m_cat.GetCoinSpawnPosition().y + 90f, this.m_cat.GetCoinSpawnPosition().z + 100f);
			break;
		case AgilityGame.CourseSegmentType.Tunnel:
			this.m_bonusCoinDrop.transform.position = new Vector3(this.m_cat.GetCoinSpawnPosition().x, this.m_cat.GetCoinSpawnPosition().y + 30f, this.m_cat.GetCoinSpawnPosition().z + 200f);
			break;
		case AgilityGame.CourseSegmentType.WaterPit:
			this.m_bonusCoinDrop.transform.position = new Vector3(this.m_cat.GetCoinSpawnPosition().x, this.m_cat.GetCoinSpawnPosition().y + 20f, this.m_cat.GetCoinSpawnPosition().z + 280f);
			break;
		default:
			this.m_bonusCoinDrop.transform.position = new Vector3(this.m_cat.GetCoinSpawnPosition().x, this.m_cat.GetCoinSpawnPosition().y + 45f, this.m_cat.GetCoinSpawnPosition().z + 45f);
			break;
		}
		this.m_bonusCoinDrop.transform.parent = this.m_cat.GetPlayableSegment().Value.GetObjects()[0].m_obj.transform;
	}

	/// <summary>
	/// Returns how far to scroll the course this frame: the cat's speed scaled by the camera's
	/// multiplier, plus an elastic pull toward the ideal head z. Ahead of ideal uses frontElastic,
	/// behind uses backElastic. Example: head 50, ideal 20, dt 0.02, frontElastic 2, speed 0 gives
	/// 30 × 0.02 × 2 = 1.2. The result is clamped to between head − max and head − min.
	/// </summary>
	private Single CalcCourseMotion()
	{
		Single headZ = this.m_cat.GetHeadPos().z;
		Single speed = this.m_cat.GetSpeed() * this.m_usedCameraSetup.m_catMotionMult;
		Single motion = speed * Time.deltaTime;
		Single idealDelta = headZ - this.m_catLimits.m_ideal;
		if (idealDelta > 0)
		{
			motion += idealDelta * Time.deltaTime * this.m_usedCameraSetup.m_frontElastic;
		}
		else
		{
			motion += idealDelta * Time.deltaTime * this.m_usedCameraSetup.m_backElastic;
		}
		Single maxMotion = headZ - this.m_catLimits.m_min;
		Single minMotion = headZ - this.m_catLimits.m_max;
		motion = Mathf.Clamp(motion, minMotion, maxMotion);
		return (motion);
	}

	private void ProcessPlayerInput()
	{
		if (this.m_currentTouch == null)
		{
			return;
		}
		GesturePointCollection touchPoints = this.m_currentTouch.TouchPoints;
		Vector2 swipe = Vector2.zero;
		if (touchPoints.Count > 1)
		{
			Vector2 firstPoint = touchPoints[0];
			Vector2 lastPoint = touchPoints[touchPoints.Count - 1];
			// Swipe lengths are divided by screen height, so thresholds are the same on any
			// resolution. y is positive when the final y is below the first, and x is positive
			// when x increases.
			swipe.y = (lastPoint.y - firstPoint.y) / -((float)Screen.height);
			swipe.x = (firstPoint.x - lastPoint.x) / -((float)Screen.height);
		}
		// A touch still held needs a third of the screen height to count. A released touch needs
		// only a fifth. For example, a 250 px swipe on a 1000 px screen triggers only on release.
		Single threshold = this.m_currentTouch.IsActive ? 0.3333f : 0.2f;
		Boolean swipedUp = swipe.y > threshold;
		Boolean swipedSideways = swipe.x > threshold;
		Boolean swipedDown = swipe.y < -threshold;
		Boolean released = !this.m_currentTouch.IsActive;
		// The touch is dropped on release even if the cat is not ready, so a release that arrives
		// too early is lost.
		if (!this.m_currentTouch.IsActive)
		{
			this.m_currentTouch = null;
		}
		if (!this.m_cat.ReadyForInput() || this.m_inputLeftMovement >= (Screen.height * 0.5))
		{
			return;
		}
		// A plain release with no swipe gives a standard jump. The checks below overwrite each
		// other, so sideways beats up and up beats down.
		Boolean hasInput = swipedUp || swipedSideways || swipedDown || released;
		if (hasInput)
		{
			AgilityGame.UserInput userInput = AgilityGame.UserInput.StdJump;
			if (swipedDown)
			{
				userInput = AgilityGame.UserInput.Crawl;
			}
			if (swipedUp)
			{
				userInput = AgilityGame.UserInput.HighJump;
			}
			if (swipedSideways)
			{
				userInput = AgilityGame.UserInput.LongJump;
			}
			this.m_cat.HandleUserInput(userInput);
		}
	}

	/// <summary>
	/// Only one spray runs at a time. The cat's accumulated coin amount goes into it and is reset,
	/// and a new streak target is drawn either way.
	/// </summary>
	private void SpawnCoins()
	{
		if (this.m_coinDrop == null)
		{
			this.m_coinDrop = CoinDropSprayEvent.Create((System.UInt32)this.m_cat.CoinLudons, MiniGameSetup.PlayItem, (System.UInt32)this.m_coinConfig.m_minCoinCount, (System.UInt32)this.m_coinConfig.m_maxCoinCount, this.m_cat.GetCoinSpawnPosition(), new Func<Int32, List<Vector3>>(this.GetCoinPositions), 98.1f, 0.3f, this.m_coinConfig.m_coinLife, this.m_coinConfig.m_coinLife * 0.5f, this.m_coinConfig.m_minSpraySpeed, this.m_coinConfig.m_maxSpraySpeed);
			this.m_coinDrop.ConnectCoinsToObject(this.m_cat.GetPlayableSegment().Value.GetObjects()[0].m_obj);
			this.m_cat.CoinLudons = 0f;
		}
		this.SetCoinCountDown();
	}

	private void SetCoinCountDown()
	{
		this.m_coinDropSequenceLength = GameState.RandomSeeded.Next(this.m_coinConfig.m_minSequence, this.m_coinConfig.m_maxSequence);
	}

	/// <summary>
	/// Gives spray landing points relative to the cat's coin spawn point, using (forward z, up y)
	/// pairs chosen by the obstacle type.
	/// </summary>
	private List<Vector3> GetCoinPositions(Int32 _numberOfCoins)
	{
		AgilityGame.CourseSegmentType segmentType = this.m_cat.GetCoinSegmentType();
		List<Vector2> offsets = new List<Vector2>(3);
		switch (segmentType)
		{
		case AgilityGame.CourseSegmentType.LowFence:
			offsets.Add(new Vector2(100f, 70f));
			offsets.Add(new Vector2(80f, 60f));
			offsets.Add(new Vector2(150f, 60f));
			break;
		case AgilityGame.CourseSegmentType.HighFence:
			offsets.Add(new Vector2(60f, 60f));
			offsets.Add(new Vector2(150f, 60f));
			offsets.Add(new Vector2(100f, 90f));
			break;
		case AgilityGame.CourseSegmentType.Tunnel:
			offsets.Add(new Vector2(160f, 30f));
			offsets.Add(new Vector2(200f, 30f));
			offsets.Add(new Vector2(240f, 30f));
			break;
		case AgilityGame.CourseSegmentType.WaterPit:
			offsets.Add(new Vector2(200f, 45f));
			offsets.Add(new Vector2(240f, 45f));
			offsets.Add(new Vector2(280f, 20f));
			break;
		default:
			offsets.Add(new Vector2(-45f, 10f));
			offsets.Add(new Vector2(0f, 45f));
			offsets.Add(new Vector2(45f, 45f));
			break;
		}
		List<Vector3> positions = new List<Vector3>(_numberOfCoins);
		for (Int32 i = 0; i < _numberOfCoins; i++)
		{
			positions.Add(new Vector3(this.m_cat.GetCoinSpawnPosition().x, this.m_cat.GetCoinSpawnPosition().y + offsets[i].y, this.m_cat.GetCoinSpawnPosition().z + offsets[i].x));
		}
		return (positions);
	}

	/// <summary>
	/// Only the first new gesture is taken. It replaces any touch in progress, and Capture is
	/// called on it.
	/// </summary>
	private void HandleGestureInput(List<GestureState> _newGestures)
	{
		if (_newGestures.Count <= 0)
		{
			return;
		}
		this.m_currentTouch = _newGestures[0];
		this.m_inputLeftMovement = 0f;
		this.m_currentTouch.Capture();
	}

	/// <summary>
	/// Returns the horizontal angle in radians of the cat's head plus the lead, in camera space. It
	/// returns 0 when that point is not in front of the camera.
	/// </summary>
	private Single GetCatAngle()
	{
		Vector3 headPos = this.m_cat.GetHeadPos();
		headPos.z += this.m_usedCameraSetup.m_lead;
		Vector3 localPos = TransformExtensionMethods.ToLocalPos(this.m_camera.transform, headPos);
		if (localPos.z <= 0)
		{
			return 0f;
		}
		return (Mathf.Atan(localPos.x / localPos.z));
	}

	/// <summary>
	/// Each of these wrappers calls its lifecycle method and passes any exception to
	/// HandleFastCallException instead of letting it escape.
	/// </summary>
	public override void UnityFastInvoke_Update()
	{
		try
		{
			this.Update();
		}
		catch (Exception ex)
		{
			MonoBehaviour.HandleFastCallException(ex);
		}
	}

	public override void UnityFastInvoke_Start()
	{
		try
		{
			this.Start();
		}
		catch (Exception ex)
		{
			MonoBehaviour.HandleFastCallException(ex);
		}
	}

	public override void UnityFastInvoke_Awake()
	{
		try
		{
			this.Awake();
		}
		catch (Exception ex)
		{
			MonoBehaviour.HandleFastCallException(ex);
		}
	}

	/// <summary>
	/// Writes the inspector fields in a fixed order that Unity_Deserialize must match field for
	/// field. A null camera setup or prefab entry is written as a default instance, so the count
	/// and layout stay the same.
	/// </summary>
	public override void Unity_Serialize()
	{
		if (this.m_forcedCameraSettings == null)
		{
			this.m_forcedCameraSettings = new CameraSetup();
			this.m_forcedCameraSettings.Unity_Serialize();
		}
		else
		{
			this.m_forcedCameraSettings.Unity_Serialize();
		}
		SerializedStateWriter.Instance.WriteBoolean(this.m_useForcedCameraSettings);
		SerializedStateWriter.Instance.Align();
		if (this.m_prefabDefns == null)
		{
			SerializedStateWriter.Instance.WriteInt32(0);
		}
		else
		{
			SerializedStateWriter.Instance.WriteInt32(this.m_prefabDefns.Length);
			for (Int32 i = 0; i < this.m_prefabDefns.Length; i++)
			{
				if (this.m_prefabDefns[i] == null)
				{
					new PrefabDefn().Unity_Serialize();
				}
				else
				{
					this.m_prefabDefns[i].Unity_Serialize();
				}
			}
		}
		SerializedStateWriter.Instance.WriteString(this.m_SFX_correct);
		SerializedStateWriter.Instance.WriteString(this.m_SFX_clumsy);
		SerializedStateWriter.Instance.WriteString(this.m_SFX_incorrect);
		SerializedStateWriter.Instance.WriteString(this.m_SFX_CountdownTick);
		SerializedStateWriter.Instance.WriteString(this.m_SFX_CountdownGo);
		SerializedStateWriter.Instance.WriteString(this.m_SFX_ChallengeSuccess);
		SerializedStateWriter.Instance.WriteString(this.m_SFX_ChallengeFailure);
		SerializedStateWriter.Instance.WriteUnityEngineObject(this.m_objParticleEmitter);
	}

	/// <summary>
	/// Reads back in exactly the order Unity_Serialize writes. The boolean is followed by Align on
	/// both sides, so the offsets line up.
	/// </summary>
	public override void Unity_Deserialize()
	{
		this.m_forcedCameraSettings = new CameraSetup();
		this.m_forcedCameraSettings.Unity_Deserialize();
		this.m_useForcedCameraSettings = SerializedStateReader.Instance.ReadBoolean();
		SerializedStateReader.Instance.Align();
		this.m_prefabDefns = new PrefabDefn[SerializedStateReader.Instance.ReadInt32()];
		for (Int32 i = 0; i < this.m_prefabDefns.Length; i++)
		{
			this.m_prefabDefns[i] = new PrefabDefn();
			this.m_prefabDefns[i].Unity_Deserialize();
		}
		this.m_SFX_correct = SerializedStateReader.Instance.ReadString();
		this.m_SFX_clumsy = SerializedStateReader.Instance.ReadString();
		this.m_SFX_incorrect = SerializedStateReader.Instance.ReadString();
		this.m_SFX_CountdownTick = SerializedStateReader.Instance.ReadString();
		this.m_SFX_CountdownGo = SerializedStateReader.Instance.ReadString();
		this.m_SFX_ChallengeSuccess = SerializedStateReader.Instance.ReadString();
		this.m_SFX_ChallengeFailure = SerializedStateReader.Instance.ReadString();
		this.m_objParticleEmitter = SerializedStateReader.Instance.ReadUnityEngineObject() as GameObject;
	}

	/// <summary>
	/// Swaps each stored object reference for its replacement instance. The object cast makes the
	/// null test check the reference itself, not UnityEngine.Object's overloaded equality.
	/// </summary>
	public override void Unity_RemapPPtrs()
	{
		if (this.m_forcedCameraSettings != null)
		{
			this.m_forcedCameraSettings.Unity_RemapPPtrs();
		}
		if (this.m_prefabDefns != null)
		{
			for (Int32 i = 0; i < this.m_prefabDefns.Length; i++)
			{
				if (this.m_prefabDefns[i] != null)
				{
					this.m_prefabDefns[i].Unity_RemapPPtrs();
				}
			}
		}
		if ((System.Object)this.m_objParticleEmitter != null)
		{
			this.m_objParticleEmitter = (PPtrRemapper.Instance.GetNewInstanceToReplaceOldInstance(this.m_objParticleEmitter) as GameObject);
		}
	}

	public AgilityGameScript(UIntPtr dummy) : base(dummy)
	{
	}
}
