using UnityEngine;
using System;
using System.Collections;
using System.Xml.Serialization;
using System.Linq;
using Utils;
using GameCodeShared;
using InAppPurchase;

public class SceneCommonScript : MonoBehaviour
{
	public delegate void NotifyXAML( string note, System.Object notificationData );
	
	static bool	s_gameStartupDone;
	static float s_GUIDeltaTime;
	static float s_lastRealTime;
	/// <summary>
	/// Starting at -max uses the whole wrap range before the first jump.
	/// </summary>
	static float s_animUVTimeBase = -c_animUVTimeBaseMax;
	const float c_animUVTimeBaseMax = 128.0f;
	bool	isBackgroundLoaded = false;
	private static FurDirtComponent	s_catFur;
	private const float NORMAL_VISUAL_DIRTINESS = 0.3f;
	private static float? s_currentVisualDirt = null;
	Vector3?	m_catPos = null;
	public static GameObject cub;
	public static NotifyXAML notifyXaml;

	public void    Awake()
	{
		Application.targetFrameRate = 60;
		Time.fixedDeltaTime = 1.0f / 60;
		Time.maximumDeltaTime = 0.1f;	// change the gameplay framerate to 10 fps if the player's framerate drops below 10 fps.
		this.enabled = true;
		
		// Static flag, so this setup runs once per process. The rest of Awake runs for every scene
		// load.
		if (!s_gameStartupDone)
		{
			s_gameStartupDone = true;
			if (GameController.IsLowMemoryDevice())
			{
				QualitySettings.currentLevel = QualityLevel.Simple;
			}
			
			Screen.autorotateToPortrait = false;
			Screen.autorotateToPortraitUpsideDown = false;
			Screen.autorotateToLandscapeLeft = true;
			Screen.autorotateToLandscapeRight = true;
			Screen.orientation = ScreenOrientation.AutoRotation;
			
			GameState.LoadEncryptedTuning();
			PlayerStats.StaticInit();
			ShopItem.StaticInit();
			GameController.EnsureGameState();
			
			AudioConfig.SetMusicAndEffectVolume(GameState.MusicVolume, GameState.EffectVolume);
			
			LocalisedText.Init();
			
			float wantedLandscapeWidth = Math.Max(Screen.width, Screen.height);
			float wantedLandscapeHeight = Math.Min(Screen.width, Screen.height);
			FrontEnd.GUIFonts.SetupFontScale(new GUIEngine.GUIRectangle(0.0f, 0.0f, wantedLandscapeWidth, wantedLandscapeHeight));
			FrontEnd.GUI.Initialize(new GUIEngine.GUIRectangle(0.0f, 0.0f, wantedLandscapeWidth, wantedLandscapeHeight));
			
			FrontEnd.GUI.SetScene(Application.loadedLevelName);
			
			//-- Init Blur Manager.
			BlurManager.StaticInit();

			Tutorial.StaticInit();

			CoroutineWrapper.StartWrappedCoroutine(GameState.LeaderboardUpdateLoop);
		}
		
		FrontEnd.GUI.Audio = AudioSourceWrapper.GetAudioSource();
		FrontEnd.GUI.Audio.SetAudioType(IAudioSource.AudioType.GUI);
		

		ShadowManager.StaticInit();

		InAppPurchaseManagerBase.Instance.AttachListeners();
		
		if (cub != null)
		{
			SetCatPos(cub.transform.position);
		}
		
		try
		{
			// catch the case where we were restarted, destroy the back drop, reload it fresh.
			GameObject backdrop = GameObject.FindWithTag("TheBackdrop");
			
			if (backdrop != null)           
			{
				Destroy(backdrop);
				
				GameController.LoadGameStateResources();
				LoadEnvironment(GameController.LoadedEnvironment);
			}
			
		}
		catch
		{}
		
		GetCatFurCollar();
		
		// Cleared so the first LateUpdate in this scene snaps to the target dirtiness.
		s_currentVisualDirt = null;
		
		AnimationSequence.OnSceneStart();
	}
	
	static void GetCatFurCollar()
	{
		if (cub == null) return;
		
		s_catFur = cub.GetComponent<FurDirtComponent>();
		
		if (s_catFur != null)
		{
			s_catFur.DirtBrightness = 1.0f;
		}
	}
	
	public void    Start()
	{
		Debug.Log("SceneCommonScript.Start()");
	}
	
	public void OnDestroy()
	{
		// Hands back the audio source taken in Awake.
		AudioSourceWrapper.ReturnAudioSource(ref FrontEnd.GUI.Audio);
		Debug.Log("SceneCommonScript.OnDestroy");
		AnimationSequence.OnSceneEnd();
		isBackgroundLoaded = false;
	}
	
	public void Update()
	{
		s_animUVTimeBase += Time.deltaTime;
		if (s_animUVTimeBase > c_animUVTimeBaseMax) {
			// Wraps from +128 to -128, so 128.02 becomes -127.98. This keeps the shader time small
			// for float precision.
			s_animUVTimeBase -= c_animUVTimeBaseMax * 2.0f;
		}
		Shader.SetGlobalFloat("gAnimUV_Time", s_animUVTimeBase);

		AudioSourceWrapper.Update();
	}
	
	public void LateUpdate()
	{		
		GlobalGestureSystem.Instance.Advance();
		
		//update fur equation
		if (GameState.Store != null)
		{
			if (s_catFur == null) GetCatFurCollar();
			
			if (s_catFur != null)
			{
				float newVisualDirt = CalculateVisualDirtiness();
				
				// The first value after a scene start is applied at once instead of eased.
				if (!s_currentVisualDirt.HasValue)
				{
					s_catFur.OverallDirtiness = newVisualDirt;
					s_currentVisualDirt = newVisualDirt;
				}
				else
				{
					// Move gradually towards the desired value
					float maxAllowableDelta = Time.deltaTime * NORMAL_VISUAL_DIRTINESS;
					
					s_currentVisualDirt += Mathf.Clamp(newVisualDirt - s_currentVisualDirt.Value, -maxAllowableDelta, maxAllowableDelta);
					s_catFur.OverallDirtiness = s_currentVisualDirt.Value;
				}
			}
		}
		
		if (s_lastRealTime != 0.0f)
		{
			// Real time ignores Time.timeScale, so the GUI keeps moving while gameplay is paused.
			// The step is held between 1/120 s and 0.1 s. The first frame uses 1/60.
			s_GUIDeltaTime = Mathf.Clamp(Time.realtimeSinceStartup - s_lastRealTime, Time.fixedDeltaTime * 0.5f, Time.maximumDeltaTime);
		}
		else
		{
			s_GUIDeltaTime = Time.fixedDeltaTime;
		}
		s_lastRealTime = Time.realtimeSinceStartup;
		FrontEnd.GUI.Update(s_GUIDeltaTime);		
		
		MusicPlayer.UpdateMusicBlending(s_GUIDeltaTime);
		
		MediaUtils.UnityTextureDestroyer.Update();

		FrontEnd.GUI.Draw(s_GUIDeltaTime);
	}
	
	private static float CalculateVisualDirtiness()
	{
		float realDirt = GameState.Cat.Needs.GetNeed(NeedsAndStats.Dirtiness);
		
		if (realDirt > NORMAL_VISUAL_DIRTINESS)
		{
			// Dirt at or below 0.3 shows as clean, and the rest stretches to 0..1. For example
			// 0.65 gives 0.5 and 1.0 gives 1.0.
			return (realDirt - NORMAL_VISUAL_DIRTINESS) / (1.0f - NORMAL_VISUAL_DIRTINESS);
		}
		
		return 0.0f;
	}
	
	protected void LoadEnvironment(UnlockableItemID _id)
	{
		// make sure there are no lights in the scene, or they'll be picked up
		if (!isBackgroundLoaded)
		{		
			Light[] lights = FindObjectsOfType(typeof(Light)) as Light[];
			foreach (Light light in lights)
			{
				Destroy(light.gameObject);
			}

			Application.LoadLevelAdditive(_id.ToString());
			StartCoroutine(DeferredDeleteEditorObjects());
			isBackgroundLoaded = true;
		}
	}
	
	private static bool pauseStart = false;
	private static bool pauseFinished = false;
	private static bool GUIAlreadyPaused = false;
	
	private static void DoPause()
	{
		// clear the sprite batch material cache
		SpriteBatchImpl.ClearCache();
		
		// save game
		GameState.Save(true);

		AudioSourceWrapper.OnPause();
		
		MusicPlayer.OnPause();

		CubNeeds.OnPause();

		Telemetry.TManager.Instance.OnSessionEnd();

		if ((FrontEnd.GUI.ScreenManager.ActiveScreen == FrontEnd.GUI.MiniGameScreen) && 
		    (FrontEnd.GUI.ScreenManager.ActiveScreen.State == GUIEngine.GUIEffectState.Shown))
			FrontEnd.GUI.ScreenManager.ShowScreen(FrontEnd.GUI.MiniGamePauseScreen);
	}
	
	private static void DoResume()
	{
		Telemetry.TManager.Instance.OnSessionStart();
		
		AudioSourceWrapper.OnResume();
				
		MusicPlayer.OnResume();
		
		GameState.OnRestart();
	}
	
	private static void ApplicationPauseResume(bool _pause)
	{
		if (_pause) 
		{
			// Repeated pause calls do nothing until a resume clears pauseStart.
			if (pauseStart == false)
			{
				// resume handler may not happen if the OS
				// decides it needs resourc
				pauseStart = true;
				
				DoPause();
				
				// pauses the game, needed for WP8 handling
				// when shut downn and resuming
				// so dont unpause just because this handler 
				// gets called
				if (GameController.Paused == true)
				{
					// the game is already paused
					GUIAlreadyPaused = true;
				}
				else
				{
					// the game is not paused
					GUIAlreadyPaused = false;
					// so pause it
					FrontEnd.GUI.Pause(true);
				}							
				
				pauseFinished = true;
			}
		}
		else
		{
			// only resume if we actually have paused e.g when the application is exiting
			// then we do not resume (only on WP8?) so this method will hit the else when
			// the OS starts shutting down
			if ((pauseStart == true) &&
				(pauseFinished == true))
			{
				DoResume();
				
				// dont resume the game if it was paused before we paused
				// for example the game might have been paused due to a tutorial
				if (GUIAlreadyPaused == false &&
					FrontEnd.GUI.ScreenManager.ActiveScreen != FrontEnd.GUI.MiniGamePauseScreen)
					FrontEnd.GUI.Pause(false);
				
				pauseStart = false;
			}			
		}
		
	}
	
	// interface required for WP8, as the UnityPlayer intercepts
	// OnApplicationQuit() ( bug? )    it seems reversed from what it says above on WP8?
	// so OnApplicationPause is true when exiting?
	public static void OnApplicationPauseWP8(bool _pause)
	{
		ApplicationPauseResume(_pause);
	}
	
	public void OnApplicationPause(bool _pause)
	{
		ApplicationPauseResume(_pause);
	}
	
	public void SetCatPos(Vector3 _pos)
	{
		m_catPos = _pos;
	}
	
	private static void ExecuteFunctionCallFromString(string functionCall)
	{
		var functionDictionary =
				functionCall.Split(',').Select(x => x.Split(':')).ToDictionary(x => x[0], x => x[1]);
	}
	
	public static void SendXAMLMessage(string message, System.Object messageData)
	{
		if (notifyXaml != null)
		{
			notifyXaml( message, messageData );
		}
	}
	
	public static void ReceiveXAMLMessage(string functionCall)
	{
		ExecuteFunctionCallFromString( functionCall );
	}

	protected IEnumerator DeferredDeleteEditorObjects()
	{
		// Objects from LoadLevelAdditive appear only after the frame ends, so wait one frame
		// before searching for them.
		yield return 0;
        
		// Move the environment so that the dummy Cat object matches the cat position

		GameObject dummyCat = GameObject.FindWithTag("CatDummy");
		if (m_catPos.HasValue && dummyCat != null)
		{
			Vector3 displacement = m_catPos.Value - dummyCat.transform.position;
			// Moves the environment only when the dummy cat is more than 1 unit from the stored
			// cat position.
			if (displacement.sqrMagnitude > 1.0f)
			{
				int count = 0;
				
				string[] taglist = {"Environment", "TheBackdrop", "NoModel"};
				foreach (string tag in taglist)
				{
					GameObject[] taggedobjects = GameObject.FindGameObjectsWithTag(tag);
					foreach (GameObject obj in taggedobjects)
					{
						obj.transform.position += displacement;
						count++;
					}
				}
			}
		}
		
		if (dummyCat)
		{
			// remove temporary cat
			Destroy (dummyCat);
		}
		
		GameObject[] editobjects = GameObject.FindGameObjectsWithTag("EditorOnly");
		foreach (GameObject obj in editobjects)
		{
			Destroy(obj);
		}
		
		yield return null;//wait one frame for game state to flush saves
	}
	
	public static void CatChanged(GameObject _newCat)
	{
        // A null argument falls back to cub. If both are null, LateUpdate keeps retrying
        // GetCatFurCollar while GameState.Store is set.
        GameObject catToUse = _newCat ?? cub;
		if (catToUse != null)
		{
			s_catFur = catToUse.GetComponent<FurDirtComponent>();
		}
		else
		{
			s_catFur = null;
		}
	}
}
