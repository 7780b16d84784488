/*
 * Runs the pet's main interaction scene. Awake loads the action definitions from XML into a name
 * index, finds the cub, camera and stroking components, and picks a starting action through
 * GetNextAction and ApplyInteraction. Start then runs either the adoption and rename flow or
 * DesiresMode, alongside UpdateAnimationVariation, which plays random idle, need and camera
 * animations. DesiresMode is a per-frame loop that polls flags such as m_buttonPressed,
 * m_launchInteraction, m_isSleeping, m_relaunchPetCare and playAppreciateOnIdle, and hands off to
 * nested coroutines for pet care, stroking, sleep and item interactions. Those flags are written
 * by HandleButtonPresses and by public methods such as SignalInteraction and LaunchSleep. The
 * modes share the head-look fields, which HandleButtonPresses reads every frame, and
 * m_allowRandomVariations, which pauses the idle loop while a mode owns the cub.
 */
using UnityEngine;
using System.Collections;
using GameCodeShared;
using GestureLib;
using System.Collections.Generic;
using System.Xml.Serialization;

public class MainInteractionScript : MonoBehaviour
{
	private const float RANDOM_IDLE_WAIT_MIN = 5.0f;
	private const float RANDOM_IDLE_WAIT_MAX = 10.0f;
	
	/// <summary>
	/// Set by OfferCubRename and consumed once in Start, where it selects the adoption flow instead
	/// of DesiresMode.
	/// </summary>
	private static bool s_doRename;
	/// <summary>
	/// True from the moment Start chooses the adoption flow until RenamingCoroutine finishes;
	/// exposed through IsRenameInProgress.
	/// </summary>
	private static bool s_inRename;
	/// <summary>
	/// Maps action names to their definitions; it is rebuilt by InitializeActions and read only
	/// through FindAction.
	/// </summary>
	private Dictionary<string, CatDesireAction> actionIndex;

	/// <summary>
	/// Replaced in Awake by the deserialized contents of the actions XML, so values assigned in the
	/// inspector do not survive.
	/// </summary>
	public CatDesireAction[] actions;
	
	private GameObject m_cub;
	private CubUtils m_cubUtils;
	private AnimationQueue m_cubAnims;
	private HeadLookBehaviour m_cubHeadLook;
	private CameraAngleSwitcher m_camera;
	private Camera m_defaultCamera;
	private Camera m_petCareCamera;
	public ItemAttacher attacher;
	public ItemAnimatingComponent itemAnimator;
	/// <summary>
	/// Registered when HandleButtonPresses starts and removed in OnDestroy so the global gesture
	/// system stops calling into a destroyed object.
	/// </summary>
	private GestureSystem.NewGestureHandler m_gestureHandler;
	/// <summary>
	/// The single gesture being tracked; HandleNewGesture fills it only when it is null, and
	/// HandleButtonPresses clears it when the touch ends.
	/// </summary>
	private GestureState m_currentTouch;
	/// <summary>
	/// True when a touch ended close enough to screen centre to count as tapping the pet;
	/// HandleButtonPresses resets it at the start of every iteration, so it lasts about one frame.
	/// </summary>
	private bool m_buttonPressed;
	/// <summary>
	/// Set when a touch ended without counting as a pet tap; LaunchPetCareInteraction uses it to
	/// close the menu.
	/// </summary>
	private bool m_outsideButtonPressed;
	/// <summary>
	/// Set by TryShowPetNeeds and cleared by whichever loop, DesiresMode or SleepMode, acts on it.
	/// </summary>
	private bool m_needsButtonPressed;
	/// <summary>
	/// While true, touches are never turned into presses and TryShowPetNeeds does nothing.
	/// </summary>
	public bool lockButtonPressInput;
	private Vector2 m_touchPos;
	/// <summary>
	/// When set, the next pet tap in DesiresMode goes straight to stroking instead of the pet-care
	/// menu, and the flag is cleared.
	/// </summary>
	public bool goToStroking;
	private HeadLookBehaviour.Target m_touchHeadLookTarget;
	private HeadLookBehaviour.Target m_rightEyeHeadLookTarget;
	private HeadLookBehaviour.Target m_leftEyeHeadLookTarget;
	/// <summary>
	/// At 0 the eye targets are switched off; above 0.3 they stay active even without a touch.
	/// Modes set it to 0 on entry and 0.9 on exit.
	/// </summary>
	private float m_headLookAttentiveness;
	private bool m_allowLookAtTouch;
	/// <summary>
	/// Gates UpdateAnimationVariation; modes that need the animation queue to themselves clear it
	/// while they run.
	/// </summary>
	private bool m_allowRandomVariations;
	/// <summary>
	/// True while a camera gag plays, which stops the head from turning toward touches.
	/// </summary>
	private bool m_animationPreventsHeadLook;
	public AnimationSequence defaultState;
	public AnimationSequence[] otherStates;
	private CatDesireBehaviour cameraInteractionBehaviour;
	private CatDesireBehaviour idleVariationBehaviour;
	/// <summary>
	/// Particle object for eat and drink actions, found by name; it is cleared once the head-down
	/// timer in InteractionMode ends.
	/// </summary>
	private GameObject m_currentPFX;
	public GameObject[] levelUpPFX;
	public string levelUpSoundName;
	public GUIEngine.GUIBanner m_Banner;
	/// <summary>
	/// Set by SignalInteraction. It breaks the pet-care and sleep loops, and DesiresMode then runs
	/// InteractionMode and clears it.
	/// </summary>
	private bool m_launchInteraction;
	/// <summary>
	/// Set after food, drink, treat or sponge actions so DesiresMode reopens the pet-care menu.
	/// </summary>
	private bool m_relaunchPetCare;
	private bool m_launchAwake;
	/// <summary>
	/// Requests SleepMode with the falling-asleep transition; GetNextAction also uses it to
	/// remember that the cat was asleep when fireworks took over.
	/// </summary>
	private bool m_launchSleep;
	private bool m_isSleeping;
	/// <summary>
	/// Public so the GUI can close the pet-care menu; LaunchPetCareInteraction clears it when it
	/// acts on it.
	/// </summary>
	public bool m_unshowButtonPressed;
	/// <summary>
	/// Set after food bowl, water bowl or treat interactions; DesiresMode then plays the
	/// "Appreciate" action once the cub is idle.
	/// </summary>
	public bool playAppreciateOnIdle;
	private StrokeAndCleanScript m_strokeScript;
	
	/// <summary>
	/// Picks the action to play when the scene opens. It first refreshes actionableNeeds to the
	/// needs scoring above 0.75, which happens even on the early returns because
	/// UpdateAnimationVariation reads that list later. The checks run in priority order:
	/// "SkipToNeedsGUI" returns null, then fireworks, then sleeping, then a random need, then any
	/// startup action. A chosen need maps to an action named after it, so Hunger looks up
	/// "HungerAction", and its bowl prop is spawned into actionProp.
	/// </summary>
	public CatDesireAction GetNextAction()
	{
		// Check if cub has any needs that need to be sorted..
		actionableNeeds = GameState.Cat.Needs.GetNeeds(
			need => GameState.Cat.Needs.GetNeed((NeedsAndStats)need) > 0.75f);
		
		if (s_applyActionOnStartup == "SkipToNeedsGUI")
		{
			return null;
		}
		
		// fireworks have their own action.
		if(FireWorksHelper.launchOnMainInteraction)
		{
			// Keeps the sleeping state in m_launchSleep so DesiresMode can send the cat back to
			// sleep once the fireworks action has played.
			m_launchSleep = m_isSleeping; // backup this to sleep after
			m_isSleeping = false;
			return FindAction(s_applyActionOnStartup);
		}
		
		if(m_isSleeping)
		{
			return FindAction("Arrive_Asleep");
		}
		
		// Needs are not acted on while the list selection or item description screens are open,
		// which lets a startup action from those screens run instead.
		if (FrontEnd.GUI.ScreenManager.ActiveScreen != FrontEnd.GUI.ListSelectionScreen
			&& FrontEnd.GUI.ScreenManager.ActiveScreen != FrontEnd.GUI.ItemDescriptionScreen
			&& actionableNeeds.Count > 0)
		{
			// ok we have an actionable need - pick one at random
			int index = random.Next(actionableNeeds.Count);

			Need nextNeedToSort = actionableNeeds[index];
			
			// Find action that corresponds to this need and insert into the action list.
			CatDesireAction nextAction = FindAction(nextNeedToSort.ToString() + "Action");
			
			// In case this is random - remove it so it isn't picked again.
			actionableNeeds.RemoveAt(index);
			
			// DoAdopt and InteractionMode sink and destroy this prop once the action has returned
			// to idle.
			actionProp = SetupNeedsProp(nextNeedToSort);
			
			return nextAction;
		}
		else
		{
			// A null or empty startup action falls through to null, which means no start
			// animation.
			if(s_applyActionOnStartup != null && s_applyActionOnStartup != string.Empty)
			{
				return FindAction(s_applyActionOnStartup);
			}
		}
        return null;
	}
	/// <summary>
	/// Returns null for a null name, a name not in the index, or an entry stored as null, rather
	/// than throwing.
	/// </summary>
	public CatDesireAction FindAction(string _name)
	{
		CatDesireAction returnValue;
		if (_name != null && actionIndex.TryGetValue(_name, out returnValue) && returnValue != null)
		{
			return returnValue;
		}

        return null;
    }
    /// <summary>
    /// Reads "MainInteraction/Actions.xml" through TitleContainer and builds a new name index. Null
    /// entries and entries with an empty name are skipped. Dictionary.Add throws ArgumentException
    /// if two actions share a name. The index is freshly created, so its Count check always passes.
    /// </summary>
    public void InitializeActions()
	{
		XmlSerializer x = new XmlSerializer(typeof(CatDesireAction[]));
		string path = "MainInteraction/Actions.xml";
		using (var stream = TitleContainer.OpenStream(path))
		{
			// The "as" cast leaves actions null if the XML does not deserialize to an action
			// array, in which case the index stays empty.
			actions = x.Deserialize(stream) as CatDesireAction[];
		}
		actionIndex = new Dictionary<string, CatDesireAction>();
		if (actions != null && actionIndex.Count == 0)
		{
			foreach (CatDesireAction action in actions)
			{
				if (action != null && action.name != null && action.name != string.Empty)
				{
                    actionIndex.Add(action.name, action);
				}
			}
		}
	}
	
	/// <summary>
	/// Write-only; HandleButtonPresses reads the backing field every frame.
	/// </summary>
	public float headLookAttentiveness
	{
		set { m_headLookAttentiveness = value; }
	}
	
	public bool allowLookAtTouch
	{
		set { m_allowLookAtTouch = value; }
	}
	
	public Vector2 latestTouchPos
	{
		get { return m_touchPos; }
	}

	/// <summary>
	/// True from the first gesture HandleNewGesture receives until HandleButtonPresses sees that
	/// touch end.
	/// </summary>
	public bool touchActive
	{
		get { return m_currentTouch != null; }
	}
	
	/// <summary>
	/// The order of steps matters. The action index must exist before ApplyInteraction calls
	/// FindAction, and the cub must be found before its components are read. If neither CatReplacer
	/// nor an object named "Cub" supplies it, the following GetComponent calls throw.
	/// </summary>
	public void Awake()
	{
		// Call this here so desires can be considered on first load.
		InitializeActions();

		defaultState = AnimationSequence.ParseSequence("Animations/default-state.xml");
		otherStates = AnimationSequence.ParseSequences("Animations/main-interaction-other-states.xml");
		
		m_allowRandomVariations = false;
		m_animationPreventsHeadLook = false;
		// Seeded from the saved game so GetNextAction, called by ApplyInteraction below, can
		// choose the asleep arrival.
		m_isSleeping = GameState.Cat.IsSleeping;
		
		// So changing levels in main interaction triggers a new save, overwriting the file from front end
		// missing important changes
		GameController.EnsureGameState();
		GameController.LoadGameStateResources();
		
		CatReplacer catReplacer = CatReplacer.Get();
		if (catReplacer)
		{
			m_cub = catReplacer.GetCat(GameState.Cat.Breed);
		}
		if (m_cub == null)
		{
			m_cub = GameObject.Find("Cub");
		}

		m_cubUtils = m_cub.GetComponent<CubUtils>();
		m_cubAnims = m_cub.GetComponent<AnimationQueue>();
		m_cubHeadLook = m_cub.GetComponent<HeadLookBehaviour>();
		
		// Add head look targets for touch only - blink mode
		m_touchHeadLookTarget = m_cubHeadLook.AddTarget(new HeadLookBehaviour.Target(0.5f, 1.0f, Vector3.zero, 1, false), false);
		m_rightEyeHeadLookTarget = m_cubHeadLook.AddTarget(new HeadLookBehaviour.Target(1.5f, 1.5f, Vector3.zero, 1, false), false);
		m_leftEyeHeadLookTarget = m_cubHeadLook.AddTarget(new HeadLookBehaviour.Target(1.5f, 1.5f, Vector3.zero, 1, false), false);
		// These null-target settings are the same ones HandleButtonPresses applies in its
		// attentive branch.
		m_cubHeadLook.NullTarget.MinDuration = 1.5f;
		m_cubHeadLook.NullTarget.RandDuration = 1.5f;
		m_cubHeadLook.NullTarget.SelectionWeight = 1;

		attacher = m_cub.GetComponent<ItemAttacher>();
		itemAnimator = m_cub.GetComponent<ItemAnimatingComponent>();
		
		GameObject cameraObject = GameObject.Find("Camera");
		m_camera = cameraObject.GetComponent<CameraAngleSwitcher>();
		m_defaultCamera = GameObject.Find("CameraDefault").camera;
		m_petCareCamera = GameObject.Find("CameraPetCare").camera;

		m_strokeScript = GameObject.Find("Script_StrokeAndClean").GetComponent<StrokeAndCleanScript>();		
		// The stroking script drives the cub found above, so it has to be told which cat was
		// chosen.
		m_strokeScript.SetCat(m_cub);
		
		// Names are resolved through AnimationSequence.ResolveLink only when a variation is
		// actually played.
		cameraInteractionBehaviour = new CatDesireBehaviour(new string[]{"Camera Idle Interaction 1", "Camera Idle Interaction 4", 
                                                                  "Camera Idle Interaction 5", "Camera Idle Interaction 6",
                                                                  "Camera Idle Interaction 7"});
		idleVariationBehaviour = new CatDesireBehaviour(new string[]{"Main Idle Variation 1", "Main Idle Variation 2", 
                                                                "Main Idle Variation 3", "Main Idle Variation 4"
														});
		
		FrontEnd.GUI.FreePlayOverlayScreen.RequestShowName();
		// Runs last because it needs random, m_cubUtils and the action index set up above.
		ApplyInteraction();
		
	}
	
	/// <summary>
	/// Resolves the starting action into m_playSequenceOnStart, which DoAdopt or InteractionMode
	/// plays later. The main sequence and each alternate are equally likely. With two alternates
	/// there are 3 choices: index 0 picks animSequence, 1 picks altAnimationSequences[0], and 2
	/// picks altAnimationSequences[1].
	/// </summary>
	public void ApplyInteraction()
	{
		// this is where we inject new actions
		m_actionOnStart = GetNextAction();
		
		if (m_actionOnStart != null)
		{
			int choices = 1;
			if (m_actionOnStart.altAnimationSequences != null)
			{
				choices += m_actionOnStart.altAnimationSequences.Length;
			}
			int index = random.Next(choices);
			string sequenceLink = (index > 0 ? m_actionOnStart.altAnimationSequences[index - 1] : m_actionOnStart.animSequence);
			m_playSequenceOnStart = AnimationSequence.ResolveLink(sequenceLink);
			
			if (m_actionOnStart.startOffscreen)
			{
				m_cubUtils.StartCubOffscreen();
			}
		}
		GameController.OnStartingMainInteraction(); //set vars for Quest tier - notifications
	}

	/// <summary>
	/// Yields every frame until the queue holds at most one request and either nothing is playing
	/// or the playing sequence is "Main Idle".
	/// </summary>
	public IEnumerator WaitForIdle()
	{
		while (m_cubAnims.sequences.RequestCount > 1 || (m_cubAnims.sequences.m_playingNow != null && m_cubAnims.sequences.m_playingNow.sequence.name != "Main Idle"))
		{
			yield return null;
		}
	}
	
	/// <summary>
	/// Non-blocking form of the WaitForIdle test; true means the cub is busy.
	/// </summary>
	public bool IsPetDoingAction(){
		return m_cubAnims.sequences.RequestCount > 1 || (m_cubAnims.sequences.m_playingNow != null && m_cubAnims.sequences.m_playingNow.sequence.name != "Main Idle");
	}
	
	/// <summary>
	/// Plays a named action once. An unknown name ends the coroutine at once. Random variations are
	/// switched off while it waits for idle and plays, and the sequence is chosen the same way as
	/// in ApplyInteraction. The coroutine returns when the instance reaches Frozen and does not pop
	/// that instance. Variations are switched back on even when the sequence link does not resolve.
	/// </summary>
	public IEnumerator PlayAction(string actionName)
	{
		CatDesireAction action = FindAction(actionName);
		if (action != null)
		{
			yield return StartCoroutine(WaitForIdle());
			m_allowRandomVariations = false;
			int sequenceVariations = 1;
			if (action.altAnimationSequences != null)
			{
				sequenceVariations += action.altAnimationSequences.Length;
			}
			int sequenceIndex = random.Next(sequenceVariations);
			string sequenceName = (sequenceIndex > 0 ? action.altAnimationSequences[sequenceIndex - 1] : action.animSequence);
			AnimationSequence sequence = AnimationSequence.ResolveLink(sequenceName);
			// If starting animation is an off screen animation then move it outside of the range of the camera
			if (action.startOffscreen)
			{
				m_cubUtils.StartCubOffscreen();
			}
			if (sequence != null)
			{
				AnimationSequenceInstance animationInstance = m_cubAnims.sequences.Push(sequence);
				while (animationInstance.state != AnimationSequence.State.Frozen)
				{
					yield return null;
				}
			}
			m_allowRandomVariations = true;
		}
		yield break;
	}
	
	/// <summary>
	/// Static so a value set from the front end survives loading this scene; OnDestroy clears it so
	/// it does not repeat on the next visit.
	/// </summary>
	static string s_applyActionOnStartup = null;

	//Static functions to apply action from front end...
	public static void ApplyAction(string _name)
	{
		s_applyActionOnStartup = _name;
		
		if (_name == "Adopt")
		{
			OfferCubRename();
		}
	}
	
	public static void OfferCubRename()
	{
		s_doRename = true;
	}

    public void OnDestroy()
    {
		s_applyActionOnStartup = null;
		
		if (m_gestureHandler != null)
        {
            GlobalGestureSystem.Instance.RemoveNewGestureHandler(m_gestureHandler);
            m_gestureHandler = null;
        }
    }
	
	/// <summary>
	/// Resolves animation links after Awake has parsed the states. In both branches DesiresMode
	/// ends up running exactly once, because the adoption branch starts it at the end of
	/// RenamingCoroutine. UpdateAnimationVariation runs independently of either branch.
	/// </summary>
	public void Start()
	{
		defaultState.ResolveLinks();
		for (int i = 0, num = otherStates.Length; i < num; ++i)
		{
			otherStates[i].ResolveLinks();
		}
		m_launchInteraction = false;
		m_relaunchPetCare = false;
		Utils.MusicPlayer.PlayMusic(false);
        Utils.MusicPlayer.PlayEnvironment(false);
		
		if (s_doRename || (m_actionOnStart != null && m_actionOnStart.name == "Adopt"))
		{
			s_doRename = false;
			s_inRename = true;
			StartCoroutine(DoAdopt());
		}
		else
		{
			StartCoroutine(DesiresMode());
		}
		
		StartCoroutine(UpdateAnimationVariation());
		
	}

	/// <summary>
	/// Puts the queue back on the default state with nothing marked as playing and forces the cub
	/// to be repositioned.
	/// </summary>
	public void ClearAnimQueue()
	{
		m_cubAnims.sequences.SwitchTo(defaultState);
		m_cubAnims.sequences.m_playingNow = null;
		m_cubAnims.sequences.DoForceReposition(true);
	}
	
	public void ShowPetCareInteraction()
	{
		StartCoroutine(LaunchPetCareInteraction());
	}
	
	/// <summary>
	/// Shows the pet-care menu and swings to the pet-care camera, with head look and random
	/// variations off. The loop ends in one of three ways. An unshow or outside tap restores head
	/// look, unless a pet-care tutorial objective or the stroking tutorial is showing. A pending
	/// interaction leaves head look off, and InteractionMode restores it later. A pet tap starts
	/// stroking, unless a tutorial objective is showing, in which case the menu just closes. The
	/// camera returns to the default angle in every case.
	/// </summary>
	IEnumerator LaunchPetCareInteraction()
	{
		m_headLookAttentiveness = 0.0f;
		m_allowLookAtTouch = false;
		m_allowRandomVariations = false;
		
		FrontEnd.GUI.FreePlayOverlayScreen.ShowPetCareInteractions();
		
		m_camera.SwitchToNewAngle(m_petCareCamera, 1.0f);
		
		// Clears any earlier signal so that only an interaction requested while the menu is open
		// ends the loop.
		m_launchInteraction = false;
		
		while (true)
		{
			// Checks start on the next frame, after the press that opened the menu has been
			// handled.
			yield return null;
			
			if (m_unshowButtonPressed || (m_outsideButtonPressed && !Tutorial.IsShowingPetCareObjective() && Tutorial.Type!=TutorialType.Stroking))
			{
				m_unshowButtonPressed = false;
				m_outsideButtonPressed = false;
				
				m_headLookAttentiveness = 0.9f;
				m_allowLookAtTouch = true;
				m_allowRandomVariations = true;
				
				FrontEnd.GUI.FreePlayOverlayScreen.HidePetCareInteractions();
				FrontEnd.GUI.FreePlayOverlayScreen.ShowMenuAndXp();
				
				break;
			}
			
			if (m_launchInteraction)
			{
				// This is the fireworks - so apply the interaction
				// Then return - the desires mode will continue from here....
				FrontEnd.GUI.FreePlayOverlayScreen.PetInteractionInteractive = true;
				break;
			}
			
			if(m_buttonPressed)
			{
				m_buttonPressed = false;
				
				if (!Tutorial.IsShowingPetCareObjective())
				{
					FrontEnd.GUI.FreePlayOverlayScreen.HidePetCareInteractions();
					// LaunchStroking with _startingUp false gives the rewards and restores head
					// look itself.
					yield return StartCoroutine(LaunchStroking(GameCodeShared.UnlockableItemID.Unlockable_None, false));
					FrontEnd.GUI.FreePlayOverlayScreen.ShowMenuAndXp();
				}
				else
				{
					m_headLookAttentiveness = 0.9f;
					m_allowLookAtTouch = true;
					m_allowRandomVariations = true;		
					
					FrontEnd.GUI.FreePlayOverlayScreen.HidePetCareInteractions();
					FrontEnd.GUI.FreePlayOverlayScreen.ShowMenuAndXp();
					Tutorial.CheckForTutorialCompletion(TutorialType.PurchaseStackable);										
				}
				
				break;
			}
		}
		
		m_camera.SwitchToNewAngle(m_defaultCamera, 1.0f);	
		
		yield return null;
	}
	
	public void SignalInteraction()
	{
		m_launchInteraction = true;
	}

	// sleep mode

	public void LaunchAwake()
	{
		m_isSleeping = false;
		m_launchAwake = true;
	}
	
	public void LaunchSleep()
	{
		m_launchSleep = true;
	}
	
	/// <summary>
	/// Fades the alpha of the "Sleep_Zs" material over 2 seconds. Because time * 0.5 maps 0 to 2
	/// seconds onto 0 to 1, at 1 second the alpha is halfway. The final assignment sets the exact
	/// end value, since the last frame can stop short of it.
	/// </summary>
	IEnumerator SleepFade(float _from, float _to)
	{
		GameObject _object = GameObject.Find("Sleep_Zs");
		Material mat = _object.renderer.material;
		
		float time = 0;
		while (true)
		{
			if (time >= 2.0f)
				break;
			
			var alpha = Mathf.Lerp(_from, _to, time * 0.5f);
			mat.color = new Color(1, 1, 1, alpha);
			
			yield return null;
			
			time += Time.deltaTime;
		}
		mat.color = new Color(1, 1, 1, _to);
	}
	
	/// <summary>
	/// Runs the sleep cycle. When m_launchSleep is set, meaning the cat is falling asleep during
	/// play, it waits for idle, pushes "SleepIn" and allows a fixed 4.5 seconds. Otherwise it
	/// pushes "SleepLoop" directly. It then stays in a loop while the saved state says sleeping or
	/// m_launchAwake is set, opening treat selection on taps and breaking out early for a signalled
	/// interaction. Finally it plays "SleepOut" in place of the sleep instance and restores head
	/// look, variations and the sleep flags.
	/// </summary>
	public IEnumerator SleepMode()
	{

		// Clears pending animations so nothing queued earlier plays before the sleep transition.
		m_cubAnims.ClearPendingAnims();

		// Part 1
		m_headLookAttentiveness = 0.0f;
		m_allowLookAtTouch = false;
		
		m_allowRandomVariations = false;
		playAppreciateOnIdle = false;
		
		AnimationSequenceInstance animationInstance = null;
		
		if (m_launchSleep)
		{
			// Wait until the idle is complete..
			yield return StartCoroutine(WaitForIdle());
			
			AnimationSequence sleepInSeq = AnimationSequence.ResolveLink("SleepIn");
			if (sleepInSeq != null)
			{
				animationInstance = m_cubAnims.sequences.Push(sleepInSeq);
			}	
			yield return new WaitForSeconds(4.5f);
		}
		else
		{
			AnimationSequence sleepLoopSeq = AnimationSequence.ResolveLink("SleepLoop");
			if (sleepLoopSeq != null)
			{
				animationInstance = m_cubAnims.sequences.Push(sleepLoopSeq);
			}
		}	
		
		m_isSleeping = true;
		
		yield return new WaitForSeconds(0.5f);
		
		// sleeping model
		GameObject sleepZ = GameObject.Find("Sleep_Z");
		Vector3 origPosition = sleepZ.transform.position;
		Vector3? headPos = m_cubUtils.GetBonePos(CubUtils.Bone.Head);
		// If the head bone position is unavailable, the cub's own position is used as the anchor
		// for the Zs.
		Vector3 pos = (headPos == null) ? m_cub.transform.position : (Vector3)headPos;
		sleepZ.transform.position = pos - new Vector3(10,10,0);
		
		StartCoroutine(SleepFade(0, 1));
		
		while (GameState.Cat.IsSleeping == true || m_launchAwake) 
		{
			// m_buttonPressed is not cleared here because HandleButtonPresses resets it each
			// frame; only the needs flag has to be consumed.
			if (m_buttonPressed || m_needsButtonPressed)
			{
				m_needsButtonPressed = false;
				FrontEnd.GUI.FreePlayOverlayScreen.HidePetCareInteractions();
				FrontEnd.GUI.ShowCareItemSelection(FrontEnd.ListSelectionFiller.CareItemType.Treat);				
			}
			
			if (m_launchInteraction)
			{
				// This is the fireworks - so apply the interaction
				// Then return - the desires mode will continue from here....
				m_isSleeping = false;
				m_launchSleep = false;
				FrontEnd.GUI.FreePlayOverlayScreen.PetInteractionInteractive = true;
				break;
			}
			
			yield return null;
		}
		StartCoroutine(SleepFade(1, 0));
		// Part 2
		AnimationSequence awakeSeq = AnimationSequence.ResolveLink("SleepOut");
		if (awakeSeq != null)
		{
			// The sleep instance is popped before "SleepOut" is pushed so the wake animation is
			// not queued behind a looping sleep.
			m_cubAnims.sequences.Pop(animationInstance);
			AnimationSequenceInstance awakeAnimationInst = m_cubAnims.sequences.Push(awakeSeq);
			while (awakeAnimationInst.state != AnimationSequence.State.Frozen)
			{
				yield return null;
			}
			m_cubAnims.sequences.Pop(awakeAnimationInst);
		}
		m_headLookAttentiveness = 0.9f;
		m_allowLookAtTouch = true;
		m_allowRandomVariations = true;
		m_isSleeping = false;
		m_launchSleep = false;
		m_launchAwake = false;
		
		// return the sleep zs to their original position
		sleepZ.transform.position = origPosition;
		
		yield return null;
	}
	
	// stroking behaviours.
	public IEnumerator LaunchStroking(GameCodeShared.UnlockableItemID _item, bool _startingUp)
	{
		m_headLookAttentiveness = 0.0f;
		m_allowLookAtTouch = false;
		m_allowRandomVariations = false;

		yield return m_strokeScript.StartCoroutine(m_strokeScript.StrokingMode(_item, m_defaultStateInstance));
		
		yield return null;
		
		// Only launch reward screen on our way back to desires mode
		if(!_startingUp)
		{
			yield return StartCoroutine(DoPlayerRewards());
			
			m_headLookAttentiveness = 0.9f;
			m_allowLookAtTouch = true;
			m_allowRandomVariations = true;
		}
	}
	
	/// <summary>
	/// Plays the starting sequence until it freezes, waits for idle, then sinks any need prop after
	/// deregistering its shadow and detaching it. Clearing the start action and sequence stops
	/// InteractionMode from replaying them when RenamingCoroutine later starts DesiresMode.
	/// </summary>
	IEnumerator DoAdopt()
	{
		m_defaultStateInstance = m_cubAnims.sequences.SwitchTo(defaultState);
		if(m_playSequenceOnStart != null)
		{
			AnimationSequenceInstance actionSeq = m_cubAnims.sequences.Push(m_playSequenceOnStart);
			while (actionSeq.state != AnimationSequence.State.Frozen)
			{
				yield return null;
			}
			yield return StartCoroutine(WaitForIdle());
			if (actionProp != null)
			{
				SimpleShadowCaster shadowCaster = actionProp.GetComponent<SimpleShadowCaster>();
				if(shadowCaster != null)
				{
					ShadowManager.Get.DeregisterSimpleShadow(shadowCaster);
				}
				itemAnimator.SetItem(null);
				StartCoroutine(SinkObject(actionProp));
				actionProp = null;
			}
		}
		m_actionOnStart = null;
		m_playSequenceOnStart = null;
		
		StartCoroutine(RenamingCoroutine());
	}
	
	/// <summary>
	/// Queues the level-up notifications and then shows the certificate. The loop breaks on the
	/// first shop cat unlocked at the current level, so at most one "new pets" entry is queued. Map
	/// locations are read lazily if they are not loaded yet, and a single location entry is queued
	/// if any location unlocks at this level.
	/// </summary>
	public static void ShowCertificate()
	{
		FrontEnd.GUI.CertificateScreen.QueueLevelUpNotification(null, FrontEnd.GUI.Local("Game_Message3_Title"));
		
		foreach (CatID key in GameState.ShopCatItems.Keys)
		{
			if(ShopItem.Get(key).UnlockLevel == GameState.PlayerStats.Level)
			{
				FrontEnd.GUI.CertificateScreen.QueueLevelUpNotification("GUI_Pets", FrontEnd.GUI.Local("New_Pets"));
				break;
			}
		}
		if(UnlockManager.HasNewShopItems)
		{
			FrontEnd.GUI.CertificateScreen.QueueLevelUpNotification("GUI_Toys", FrontEnd.GUI.Local("New_Shop_Unlocks"));
		}
		bool msg = false;
		if (MapLogic.MapLocations == null)
		{
			MapLogic.ReadMapLocations();
		}
		foreach (MapLocation ml in MapLogic.MapLocations.Values)
		{
			if (ml.UnlockLevel == GameState.PlayerStats.Level)
			{
				msg = true;
				break;
			}
		}
		if (msg == true)
		{
			FrontEnd.GUI.CertificateScreen.QueueLevelUpNotification("GUI_Locations", FrontEnd.GUI.Local("New_Location_Unlocks"));
		}
		
		Telemetry.TManager.Instance.Update(false, 0u, null);
		
		FrontEnd.GUI.ShowCertificate();
	}
	
	IEnumerator DoPlayerRewards()
	{
		// One-frame delay before the unlock notification and the achievement test.
		yield return null;
		
		// Determines whether to musically notify the presence of new unlockables
		FrontEnd.GUI.NotifyNewUnlocks();
		
		AchievementManager.Get().TestAward(AchievementID.ImpeccablePedigree);
	}
	
	/// <summary>
	/// Shared by all of this class's random choices; System.Random.Next treats its upper bound as
	/// exclusive.
	/// </summary>
	private System.Random random = new System.Random();
	
	/// <summary>
	/// Start action chosen in Awake; DoAdopt or InteractionMode consumes it and sets it back to
	/// null.
	/// </summary>
	CatDesireAction m_actionOnStart = null;
	AnimationSequence m_playSequenceOnStart = null;
	/// <summary>
	/// Instance of defaultState on the queue. DesiresMode pops it and sets it to null before each
	/// signalled interaction, and InteractionMode recreates it.
	/// </summary>
	AnimationSequenceInstance m_defaultStateInstance = null;
	
	GameObject actionProp;
	
	/// <summary>
	/// Plays the pending start action. A sponge item goes straight to stroking in start-up mode.
	/// Otherwise, for a food bowl, water bowl or treat, a prop prefab named "MainInteraction/" plus
	/// the item name is loaded, attached and given particles. The sequence is then pushed, and once
	/// it plays the prop is hidden after the head-down time. After the sequence freezes, props are
	/// sunk, the stackable's history is touched and the appreciate flag may be set. Finally the
	/// start action is cleared, pet care may be queued to reopen, rewards run and head look is
	/// restored.
	/// </summary>
	public IEnumerator InteractionMode()
	{
		// Copied now because m_actionOnStart is set to null before these values are checked near
		// the end.
		StackableItemID itemUsedOnPet = StackableItemID.Stackable_None;
		UnlockableItemID unlockableItemUsedOnPet = UnlockableItemID.Unlockable_None;
		
		if (m_actionOnStart != null)
		{
			itemUsedOnPet = m_actionOnStart.stackableItem;
			unlockableItemUsedOnPet = m_actionOnStart.unlockableItem;
		}
		
		// Setup the default idle for the 'desires' animation state.
		if (m_defaultStateInstance == null)
		{
			m_defaultStateInstance = m_cubAnims.sequences.SwitchTo(defaultState);
		}
		
		Vector3	propOrigin = Vector3.zero;
		
		if(m_actionOnStart != null && 
		   (m_actionOnStart.unlockableItem == UnlockableItemID.Cleaning_SpongeBasic ||
			m_actionOnStart.unlockableItem == UnlockableItemID.Cleaning_SpongePaw ||
			m_actionOnStart.unlockableItem == UnlockableItemID.Cleaning_SpongeDucky ||
			m_actionOnStart.unlockableItem == UnlockableItemID.Cleaning_SpongeStar ||
			m_actionOnStart.unlockableItem == UnlockableItemID.Cleaning_SpongeAmmonite ||
			m_actionOnStart.unlockableItem == UnlockableItemID.Cleaning_SpongeNatural))
		{
			yield return null;
			
			yield return StartCoroutine(LaunchStroking(m_actionOnStart.unlockableItem, true));
		}else{		
			if (m_playSequenceOnStart != null)
			{
				GameObject propObject = null;
				MainInteractionProp prop = null;
				// This local hides the public attacher field within this block.
				ItemAnimatingComponent attacher = null;
				
				// Setup Food Bowl Prop (if there is one)
				if(m_actionOnStart.unlockableItem != UnlockableItemID.Unlockable_None)
				{
					GameObject prefab = null;
					UnlockableItemID unlockableItem = m_actionOnStart.unlockableItem;
					// Only these item types have a prop prefab; any other item plays its animation
					// with no prop.
					if (Extensions.IsFoodBowl(unlockableItem) || Extensions.IsWaterBowl(unlockableItem) || Extensions.IsTreat(unlockableItem))
					{
						prefab = Resources.Load("MainInteraction/" + m_actionOnStart.unlockableItem.ToString()) as GameObject;
					}
					
					if (prefab != null)
					{
						propObject = Instantiate(prefab) as GameObject;
						prop = propObject.GetComponent<MainInteractionProp>();
						if(prop != null)
						{
							prop.propVisible = true;
							attacher = m_cub.GetComponent<ItemAnimatingComponent>();
							if (attacher != null)
							{
								attacher.SetItem(prop.gameObject);
							}
							propOrigin = prop.transform.position;
														
							// Particle effect
							m_currentPFX = GameObject.Find(m_actionOnStart.particles);
							if (m_currentPFX != null)
							{
								StartCoroutine(DelayEatDrinkParticleEffect(m_actionOnStart.particleDelay, m_actionOnStart.particleDuration));
							}
						}
					}
				}
			
				// Play animation
				AnimationSequenceInstance actionSeq = m_cubAnims.sequences.Push(m_playSequenceOnStart);
				// Waits out Pending only. A sequence that reaches a state other than Playing skips
				// the prop handling below.
				while (actionSeq.state == AnimationSequence.State.Pending)
				{
					yield return null;
				}
					
				// Attach the prop now that animation has begun			
				if (actionSeq.state == AnimationSequence.State.Playing)
				{
					if(prop != null)
					{	
						Vector3 PFXOffset = Vector3.zero;
						Vector3 PFXStartPos = Vector3.zero;
						if (m_currentPFX != null)
						{
							PFXStartPos = m_currentPFX.transform.position;
							PFXOffset = m_currentPFX.transform.position - prop.transform.position;
						}
					
						// Wait till head is up after timer
						
						const float treatTimer = 3.54f; // timing taken from frames in animation
						const float foodTimer = 4.208f; // timing taken from frames in animation
						
						// Bowl_Food waits 4.208 seconds and every other item waits 3.54 seconds
						// before the prop is hidden.
						float headDownTimer = (m_actionOnStart.unlockableItem == UnlockableItemID.Bowl_Food) ? foodTimer : treatTimer;
						while (headDownTimer > 0)
						{
							yield return null;
							
							if (m_currentPFX != null)
							{
								// Keeps the particles at the same offset from the prop while the
								// prop moves with the animation.
								m_currentPFX.transform.position = prop.transform.position + PFXOffset;
							}
							
							headDownTimer -= Time.deltaTime;
						}
						
						if (m_currentPFX != null)
						{
							m_currentPFX.transform.position = PFXStartPos;
						}
						
						if (m_currentPFX != null)
						{
							m_currentPFX.particleEmitter.emit = false;
							m_currentPFX = null;
						}
						
						// Hide the prop
						if (attacher == null)
						{
							prop.StartCoroutine(prop.AnimateOff());
						}
						else
						{
							// Wait till tongue is back (removed flag)
							while (actionSeq.signal == true)
							{
								yield return null;
							}
							if(m_actionOnStart.unlockableItem == UnlockableItemID.Bowl_Food)
							{
								yield return new WaitForSeconds(1.0f);
							}
							prop.propVisible = false;
							attacher.SetItem(null);
						}
					}
				}
				
				// Wait for us to go back to the default state (end of desire action)
				while (actionSeq.state != AnimationSequence.State.Frozen)
				{
					yield return null;
				}
				
				yield return StartCoroutine(WaitForIdle());
				if (actionProp != null)
				{
					SimpleShadowCaster shadowCaster = actionProp.GetComponent<SimpleShadowCaster>();
					if(shadowCaster != null)
					{
						ShadowManager.Get.DeregisterSimpleShadow(shadowCaster);
					}
					itemAnimator.SetItem(null);
					StartCoroutine(SinkObject(actionProp));
					actionProp = null;
				}
				// The action sequence is popped only after the need prop has been cleaned up and
				// the cub is idle.
				m_cubAnims.sequences.Pop(actionSeq);
				
				// touch/update the stackable 
		        if (m_actionOnStart.stackableItem != StackableItemID.Stackable_None)
		        {
		            StackableState state;
		            if (GameState.StackableItems.TryGetValue(m_actionOnStart.stackableItem, out state))
		            {
		                state.History.Touch();
		            }
				}
		
				// Reset the prop
				if(prop != null)
				{
					// The prop is moved back to where it was spawned, then hidden, detached and
					// sunk, which destroys it.
					prop.transform.position = propOrigin;
					prop.propVisible = false;
					if (attacher != null)
					{
						attacher.SetItem(null);
					}	
					if( propObject.GetComponent<SimpleShadowCaster>() != null)
					{
						ShadowManager.Get.DeregisterSimpleShadow(propObject.GetComponent<SimpleShadowCaster>());						
					}
					StartCoroutine(SinkObject(propObject));
				}

				// Target unlock item, if one is being interacted with, to determine whether pet should play the 'appreciate' animation in response. This is used to chain the animation after the interaction animation and before going back to desires mode
				switch (Extensions.Type(m_actionOnStart.unlockableItem))
				{
					case UnlockableType.FoodBowl:
					case UnlockableType.WaterBowl:
					case UnlockableType.Treat:
						playAppreciateOnIdle = true;
						break;
				}
			}
		}
		m_actionOnStart = null;
		m_playSequenceOnStart = null;
    	
		// After the food animation go back to the unshown pet care interactions screen
		if (Extensions.IsDrink(itemUsedOnPet) || Extensions.IsTreat(itemUsedOnPet) || Extensions.IsFood(itemUsedOnPet) || Extensions.IsSponge(unlockableItemUsedOnPet))
		{
			m_relaunchPetCare = true;
		}
		
		yield return StartCoroutine(DoPlayerRewards());

		m_headLookAttentiveness = 0.9f;
		m_allowLookAtTouch = true;
		m_cubHeadLook.EnableProceduralHeadRoll(); // no head roll during stroking mode.
		m_allowRandomVariations = true;
		
		yield return null;
	}
	
	/// <summary>
	/// Spawns a water bowl for Thirst or a food bowl for Hunger; every other need returns null. The
	/// prop is placed at (0, -50, 0), made visible and attached to the cub's item animator when
	/// that component is present.
	/// </summary>
	private GameObject SetupNeedsProp(Need need)
	{
		GameObject returnValue = null;
		
		MainInteractionProp prop = null;
		
		switch(need)
		{		
			case Need.Thirst:

				returnValue = Instantiate(Resources.Load("MainInteraction/Bowl_Water") as GameObject) as GameObject;								
				
				break;
			
			case Need.Hunger:
			
				returnValue = Instantiate(Resources.Load("MainInteraction/Bowl_Food") as GameObject) as GameObject;
			
				break;
				
		}
		
		if (returnValue != null)
		{
			returnValue.transform.position = new Vector3(0, -50, 0);
		
			prop = returnValue.GetComponent<MainInteractionProp>();
			if(prop != null)
			{
				prop.propVisible = true;
				ItemAnimatingComponent attacher = m_cub.GetComponent<ItemAnimatingComponent>();
				if (attacher != null)
				{
					attacher.SetItem(prop.gameObject);
				}
			}					
		}
		return returnValue;
	}
	
	/// <summary>
	/// Needs scoring above 0.75, shared by GetNextAction and UpdateAnimationVariation. Each one
	/// removes the need it acts on, and the list is refreshed in GetNextAction and after each
	/// camera gag.
	/// </summary>
	List<GameCodeShared.Need> actionableNeeds;
	
	/// <summary>
	/// Loops for the life of the object. Each round plays 3 to 5 random idle variations with 0.5 to
	/// 2 seconds between them, then one camera gag, then refreshes the needs list. Pending needs
	/// play their action's main sequence instead of an idle and do not count toward the round.
	/// Iterations are skipped, without counting, while variations are disabled or an interaction is
	/// pending.
	/// </summary>
	IEnumerator UpdateAnimationVariation()
	{
		// like the action states, the idle loops will also be randomly varied.
		yield return StartCoroutine(WaitForIdle());

		GameObject propObject = null;
		MainInteractionProp prop = null;
		
		while (true)
		{
			// random.Next(3, 6) returns 3, 4 or 5. lastPlayed resets each round, so a repeat can
			// happen across rounds.
			int varitionsRemaining = random.Next(3, 6);
			int lastPlayed = -1;
			int lastCameraGag = -1;
			while (varitionsRemaining > 0)
			{
				yield return new WaitForSeconds((float)random.NextDouble() * 1.5f + 0.5f);
				
				if (!m_allowRandomVariations || m_launchInteraction)
				{
				}else{
					yield return StartCoroutine(WaitForIdle());

					if (!m_allowRandomVariations || m_launchInteraction)
					{
					}else{
						AnimationSequence idleSeq;
						
						// If the cat needs something - play that instead or random variations, but only queue one need per running of this loop and pair it with a random idle.
						if(actionableNeeds.Count > 0)
						{
							int actionIndex = random.Next(actionableNeeds.Count);
							
							Need need = actionableNeeds[actionIndex];
							
							idleSeq = AnimationSequence.ResolveLink(FindAction(need.ToString() + "Action").animSequence);

							actionableNeeds.RemoveAt(actionIndex);
							
							propObject = SetupNeedsProp(need);
						}else{						
							int index = UnityEngine.Random.Range(0, idleVariationBehaviour.idleAnims.Length);
						
							// Stops an immediate repeat by stepping to the next index. With 4
							// idles and lastPlayed 2, a pick of 2 becomes 3; with lastPlayed 3, a
							// pick of 3 becomes (3+1)%4 = 0.
							if (index == lastPlayed)
							{
								index = (index + 1) % idleVariationBehaviour.idleAnims.Length;
							}
							lastPlayed = index;
						
							idleSeq = AnimationSequence.ResolveLink(idleVariationBehaviour.idleAnims[index]);
							varitionsRemaining--;
						}
						
						m_animationPreventsHeadLook = false;
						
						AnimationSequenceInstance animationInstance = m_cubAnims.sequences.Push(idleSeq);
						
						if (animationInstance == null)
						{
							Debug.Log("Idle animation sequence is null!");
						}else{
							while (animationInstance.state != AnimationSequence.State.Frozen)
							{
								yield return null;
							}
						}
						
						// Clean up any temporary props...
						yield return StartCoroutine(WaitForIdle());
						// Need props are removed only after the cub is back to idle, the same way
						// as in DoAdopt and InteractionMode.
						if (propObject != null)
						{
							SimpleShadowCaster shadowCaster = propObject.GetComponent<SimpleShadowCaster>();
							if(shadowCaster != null)
							{
								ShadowManager.Get.DeregisterSimpleShadow(shadowCaster);
							}
							itemAnimator.SetItem(null);
							StartCoroutine(SinkObject(propObject));
							propObject = null;
						}
						
					}
				}
			}
			
			// While variations are disabled the round ends with no camera gag and the needs list
			// is not refreshed.
			if (!m_allowRandomVariations)
			{
			}else{
				yield return new WaitForSeconds((float)random.NextDouble() * 1.5f + 0.5f);
				// Camera cheshire face.
				// Pick a random camera gag
				int index = UnityEngine.Random.Range(0, cameraInteractionBehaviour.idleAnims.Length);
				
				if (index == lastCameraGag)
				{
					index = (index + 1) % cameraInteractionBehaviour.idleAnims.Length;
				}
				lastCameraGag = index;
				AnimationSequence idleSeq = AnimationSequence.ResolveLink(cameraInteractionBehaviour.idleAnims[index]);
					
				yield return StartCoroutine(WaitForIdle());
					
				// Blocks head turning toward touches for the whole gag; it is cleared only after
				// the cub is idle again.
				m_animationPreventsHeadLook = true;
				
				AnimationSequenceInstance animationInstance = m_cubAnims.sequences.Push(idleSeq);
				
				if (animationInstance == null)
				{
					Debug.Log("Idle animation sequence is null!");
				}
				else
				{
					while (animationInstance.state != AnimationSequence.State.Frozen)
					{
						yield return null;
					}
				}
				yield return StartCoroutine(WaitForIdle());
				m_animationPreventsHeadLook = false;
				 // Check if cub has any needs that need to be sorted..
				actionableNeeds = GameState.Cat.Needs.GetNeeds(
				need => GameState.Cat.Needs.GetNeed((NeedsAndStats)need) > 0.75f);
			}
		}
	}
	/// <summary>
	/// Lowers the object 30 units over 1.5 seconds of Time.time and then destroys it. At 0.75
	/// seconds the progress is 0.5, so it is 15 units down. Vector3.Lerp clamps progress above 1,
	/// so the last frame lands exactly on the end point.
	/// </summary>
	private IEnumerator SinkObject(GameObject gameObject)
	{
		Vector3 startPosition = gameObject.transform.position;
		Vector3 endPosition = startPosition - new Vector3(0,30,0);
		float startTime = Time.time;
		float progress = 0;
		float sinkDuration = 1.5f;
		
		do
		{
			yield return 0;
			progress = (Time.time - startTime) / sinkDuration;
			gameObject.transform.position = Vector3.Lerp(startPosition, endPosition, progress);
		}while(progress < 1.0f);
		
		Destroy(gameObject);
	}
	
	/// <summary>
	/// The scene's main loop. It plays the start interaction unless the cat is asleep, starts touch
	/// handling, and then each frame checks in turn for presses, sleep, signalled interactions, the
	/// appreciate animation and pet-care reopening. Each handler is awaited, so only one mode runs
	/// at a time.
	/// </summary>
	public IEnumerator DesiresMode()
	{
		if(!m_isSleeping){
			yield return StartCoroutine(InteractionMode());
		}
		
		// Touch handling starts only after the start interaction, so taps made during it are not
		// read.
		StartCoroutine(HandleButtonPresses());
		
		while (true)
		{
			yield return null;
			
			if (m_buttonPressed || m_needsButtonPressed)
			{
				m_needsButtonPressed = false;
				
				if(!goToStroking)
				{
					yield return StartCoroutine(LaunchPetCareInteraction());
				}
				else
				{
					goToStroking = false;
					
					Tutorial.HideTutorial();
					yield return StartCoroutine(LaunchStroking(GameCodeShared.UnlockableItemID.Unlockable_None, false));
					FrontEnd.GUI.FreePlayOverlayScreen.ShowMenuAndXp();
				}
			}
			
			// Sleep is entered only when no fireworks are pending or playing and no pet
			// interaction is active or signalled.
			if(!FireWorksHelper.launchOnMainInteraction && !FireWorksHelper.areFireworksPlaying){
				if(m_isSleeping || m_launchSleep){
					if(!(FrontEnd.GUI.FreePlayOverlayScreen.PetInteractionActive || m_launchInteraction)){
						yield return StartCoroutine(SleepMode());
					}
				}
			}
			
			if (m_launchInteraction)
			{
				yield return StartCoroutine(WaitForIdle());
				// The default state is popped so InteractionMode pushes a fresh instance for the
				// new action.
				m_cubAnims.sequences.Pop(m_defaultStateInstance);
				m_defaultStateInstance = null;

				yield return StartCoroutine(InteractionMode());
				
				FrontEnd.GUI.FreePlayOverlayScreen.ShowMenuAndXp();
				m_launchInteraction = false;
			}
			
			
			// The appreciate animation waits while pet care is due to reopen; the flag stays set
			// until a later frame allows it.
			if(!m_relaunchPetCare && playAppreciateOnIdle)
			{
				m_allowRandomVariations = false;
				
				playAppreciateOnIdle = false;
				
				yield return StartCoroutine(WaitForIdle());
				
				yield return new WaitForSeconds(1f);
				
				yield return StartCoroutine(PlayAction("Appreciate"));
				
				m_allowRandomVariations = true;
			}
			
			// After the food animation go back to the pet care interactions screen
			if (m_relaunchPetCare)
			{
				m_relaunchPetCare = false;
				yield return StartCoroutine(LaunchPetCareInteraction());
			}
			
		}
	}
	
	/// <summary>
	/// False only when the current sequence item sets preventTransitions. Any missing link in the
	/// chain from queue to current item counts as tappable.
	/// </summary>
	public bool PetCanBeTapped()
	{
		return m_cubAnims == null || m_cubAnims.sequences == null || m_cubAnims.sequences.m_playingNow == null || m_cubAnims.sequences.m_playingNow.sequence == null || 
			   m_cubAnims.sequences.m_playingNow.sequence.GetCurrentSequenceItem() == null || !m_cubAnims.sequences.m_playingNow.sequence.GetCurrentSequenceItem().preventTransitions;
	}
	
	/// <summary>
	/// Stops emission on the frame the remaining duration reaches zero or below.
	/// </summary>
	IEnumerator CountDownParticles(float duration)
	{
		while(duration > 0)
		{
			duration -= Time.deltaTime;
			
			if (duration <= 0)
			{
				m_currentPFX.particleEmitter.emit = false;
			}
			
			yield return null;	
		}
	}
	
	/// <summary>
	/// Emission starts after the delay. A duration of zero or less leaves it running until
	/// InteractionMode switches it off.
	/// </summary>
	IEnumerator DelayEatDrinkParticleEffect(float delay, float duration)
	{
		yield return new WaitForSeconds(delay);
		
		m_currentPFX.particleEmitter.emit = true;
		
		if (duration > 0)
		{
			StartCoroutine(CountDownParticles(duration));		
		}
	}
	
	/// <summary>
	/// Tracks a single touch: only the first new gesture is taken, and only when no touch is
	/// already held.
	/// </summary>
	void HandleNewGesture(List<GestureState> _newGestures)
	{
		if (m_currentTouch == null)
		{
			if (_newGestures.Count > 0)
			{
				m_currentTouch = _newGestures[0];
			}
		}
	}
	
	/// <summary>
	/// Centres the position on the screen and scales x by the aspect ratio so both axes are
	/// measured in screen heights. On 1920x1080, (1440, 540) gives x = 0.25 * 1.778 = 0.444 and y =
	/// 0, a magnitude of 0.444. That is over the 0.3 pet radius, while the exact centre gives 0.
	/// </summary>
	Vector2 NormaliseTouchPosition(Vector2 _touchPosition)
	{
		float x = _touchPosition.x / Screen.width - 0.5f;
		x *= (float)Screen.width / Screen.height;
		float y = _touchPosition.y / Screen.height - 0.5f;
		return new Vector2(x, y);
	}
	
	/// <summary>
	/// Registers the gesture handler, waits 0.1 seconds, then runs once per frame. Each pass clears
	/// the press flags, aims the head at a held touch, places or disables the eye targets, and
	/// classifies a touch that has ended as a pet press or an outside press.
	/// </summary>
	IEnumerator HandleButtonPresses()
	{
		m_gestureHandler = new GestureSystem.NewGestureHandler(HandleNewGesture);
        GlobalGestureSystem.Instance.AddNewGestureHandler(m_gestureHandler);
		
		{
			float initialWaitTimer = 0.1f;
			while (initialWaitTimer > 0)
			{
				yield return null;
				initialWaitTimer -= Time.deltaTime;
			}
		}
		
		while (true)
		{
			m_buttonPressed = false;
			m_outsideButtonPressed = false;
			
			bool lookAtTouchOnly = false;
			if (m_allowLookAtTouch && m_currentTouch != null && !m_animationPreventsHeadLook)
			{
				// Only the first 2.5 seconds of a hold suppress the eye targets; a longer hold
				// still steers the head but lets the eyes engage.
				lookAtTouchOnly = m_currentTouch.HoldTime < 2.5f;
				
				// Set up target to touch position
				Vector3 worldSpacePos = m_camera.camera.ScreenToWorldPoint(new Vector3(m_currentTouch.TouchPosition.x, Screen.height - m_currentTouch.TouchPosition.y, (m_cubUtils.cubPos - m_camera.transform.position).magnitude * 0.5f));
				m_touchHeadLookTarget.WorldPosition = worldSpacePos;
				
				m_touchHeadLookTarget.Active = true;
				m_cubHeadLook.NullTarget.Active = false;
			}
			else
			{
				m_touchHeadLookTarget.Active = false;
				m_cubHeadLook.NullTarget.Active = true;
			}
			
			if (m_headLookAttentiveness > 0 && !lookAtTouchOnly)
			{
				// Set eyes to look at a random target..
				float projectDist = (m_cubUtils.cubPos - m_camera.transform.position).magnitude * 0.1f;
				// The eye points sit 0.25/aspect either side of the viewport centre at 60% height,
				// a tenth of the way from the camera to the cub.
				m_rightEyeHeadLookTarget.WorldPosition = m_camera.camera.ViewportToWorldPoint(new Vector3(0.5f + 0.25f/m_camera.camera.aspect, 0.6f, projectDist));
				m_leftEyeHeadLookTarget.WorldPosition = m_camera.camera.ViewportToWorldPoint(new Vector3(0.5f - 0.25f/m_camera.camera.aspect, 0.6f, projectDist));
				
				if ((m_allowLookAtTouch && m_currentTouch != null) || m_headLookAttentiveness > 0.3f)
				{
					m_rightEyeHeadLookTarget.Active = true;
					m_leftEyeHeadLookTarget.Active = true;
					m_cubHeadLook.NullTarget.MinDuration = 1.5f;
					m_cubHeadLook.NullTarget.RandDuration = 1.5f;
					m_cubHeadLook.NullTarget.SelectionWeight = 1;
				}
				else
				{
					m_rightEyeHeadLookTarget.Active = false;
					m_leftEyeHeadLookTarget.Active = false;
					m_cubHeadLook.NullTarget.MinDuration = 5.0f;
					m_cubHeadLook.NullTarget.RandDuration = 0.0f;
					m_cubHeadLook.NullTarget.SelectionWeight = 1;
				}
			}
			else
			{
				m_rightEyeHeadLookTarget.Active = false;
				m_leftEyeHeadLookTarget.Active = false;
			}
			
			// A sleeping pet always counts as tappable, whatever animation is playing.
			bool petCanBeTapped = PetCanBeTapped() || m_isSleeping;
			if (m_currentTouch != null && !lockButtonPressInput)
			{
				// While the touch is held only its position is recorded; a press is decided when
				// it ends.
				if (m_currentTouch.IsActive)
				{
					m_touchPos = m_currentTouch.TouchPosition;
					
					// handle tutorial
					if (petCanBeTapped &&
						Tutorial.Type==TutorialType.Stroking &&
						Tutorial.CurrentBreadCrumb!=null &&
						Tutorial.CurrentBreadCrumb.element == "Petting2")
					{
						Tutorial.RemoveIndicator();
					}
				}
				else
				{
					if (petCanBeTapped == true)
					{
						m_buttonPressed = (NormaliseTouchPosition(m_currentTouch.TouchPosition).magnitude < 0.3f);

						bool petIsInteractive = !FrontEnd.GUI.FreePlayOverlayScreen.PetInteractionActive || FrontEnd.GUI.FreePlayOverlayScreen.PetInteractionInteractive;
						if (m_buttonPressed && petIsInteractive)
						{
							// A valid tutorial index allows a press only when the Petting or
							// PetCare button is breadcrumbed, and saving blocks presses
							// altogether.
							if (Tutorial.IsSaving)
							{
								m_buttonPressed = false;
							}
							else if(Tutorial.IsIndexValid())
							{
								if(Tutorial.isButtonBreadcrumbed("Petting"))
								{
									Tutorial.HandleInputForButton("Petting");
								}
								else if(Tutorial.isButtonBreadcrumbed("PetCare"))
								{
									Tutorial.HandleInputForButton("PetCare");
								}
								else
								{
									m_buttonPressed = false;	
								}
							}
						}
						else
						{
							m_buttonPressed = false;
						}
					}
					// Any ended touch that was not a pet press, including touches while the pet
					// was not tappable, counts as an outside press.
					m_outsideButtonPressed = !m_buttonPressed;
					// Releases the touch so HandleNewGesture can take the next one.
					m_currentTouch = null;
				}
			}
			
			Tutorial.HandlePetAnimation(petCanBeTapped);
			
			yield return null;
		}
	}
	
	/// <summary>
	/// Requests the needs menu, but only when no pet interaction is active or interactive;
	/// otherwise the assignment clears the request.
	/// </summary>
	public void TryShowPetNeeds()
	{
		if (PetCanBeTapped() || m_isSleeping)
		{
			if (!lockButtonPressInput)
			{
				//Need menu
				m_needsButtonPressed = !(FrontEnd.GUI.FreePlayOverlayScreen.PetInteractionActive || FrontEnd.GUI.FreePlayOverlayScreen.PetInteractionInteractive);
			}
		}
	}
	
	/// <summary>
	/// Shows the adoption screens and waits for loading plus three frames. Name confirmation is
	/// asked only when the name has not been answered and this breed's play count is 1. A rejected
	/// name rolls back to naming, waits for the rejection to finish and checks again, reopening the
	/// naming popup until a name is accepted. It then ends adoption, clears s_inRename, shows the
	/// tutorial and starts DesiresMode.
	/// </summary>
	public IEnumerator RenamingCoroutine()
	{
		Debug.Log("MainInteraction:Renaming");
		FrontEnd.GUI.StartAdoption();

		while (FrontEnd.GUI.LoadingTargetScreen != null)
		{
			yield return null;
		}
		
		yield return null;
		yield return null;
		yield return null;
		                                                            
		if (!FrontEnd.GUI.AdoptNameAnswered && GameState.UnlockedCats[GameState.Cat.Breed].PlayCount == 1) // Should not show renaming screen for cats with PlayCount > 1 
		{
			FrontEnd.GUI.ConfirmAdoptionName();
		
			while (true)
			{
				while (!FrontEnd.GUI.AdoptNameAnswered)
				{
					yield return null;
				}
				
				if (FrontEnd.GUI.AdoptNameOK)
				{
					Debug.Log("name is ok:" + GameState.Cat.PetName);
					yield return new WaitForSeconds(0.25f);
					break;
				}
				Debug.Log("name is Not ok");
				
				yield return new WaitForSeconds(0.6f);
				
				// Rollback to naming screen and wait...			
				FrontEnd.GUI.StartAdoption();
				
				FrontEnd.CatNaming.RejectName();
				while (FrontEnd.CatNaming.s_RejectDone == false)
				{
					yield return null;
				}	
				
				yield return new WaitForSeconds(0.6f);
				
				// if name ok we can exit
				if (FrontEnd.GUI.AdoptNameOK)
				{
					Debug.Log("name is ok:" + GameState.Cat.PetName);
					break;
				}
				else
				{
					FrontEnd.GUI.ScreenManager.ShowScreenAsPopup(FrontEnd.GUI.CatNamingScreen);
				}
			}	
		}		
		FrontEnd.GUI.EndAdoption();
		s_inRename = false;
		Tutorial.ShowTutorial(FrontEnd.GUI.FreePlayOverlayScreen); // Tutorial
		
		StartCoroutine(DesiresMode());
	}

	public static bool IsRenameInProgress()
	{
		return s_inRename;
	}
}
