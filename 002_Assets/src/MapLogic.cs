/*
 * Drives the world map screen: it loads location definitions from XML, binds each one to its scene
 * object's TapArea, and sets lock, cloud and "new" markers from the player's level and unlocked
 * items. Taps go through FocusOn, which swoops the camera in, and OnSwoopDone then routes to a
 * screen, a purchase or Travel. Calendar events are read once, filtered to the current month and
 * placed on the map during Update, with decoy objects used when none are placed. Each frame, coin,
 * gem and XP gains are drained from global queues into a spawn queue, and that queue releases
 * flying pickup objects at a throttled rate. Static fields (MapLocations, events, eventsRetrieved,
 * m_setupCalendarEvents, map) outlive a single MapLogic instance. Start must run before Update,
 * because Update relies on the lists, queues and dictionaries that Start creates.
 */
using System;
using System.IO;

using System.Xml.Serialization;
using System.Collections;
using System.Collections.Generic;
using GUIEngine;
using GameCodeShared;
using FrontEnd;
using UnityEngine;
using SocialNetworking;
using GUI = FrontEnd.GUI;

public class MapLogic : MonoBehaviour
{
    /// <summary>
    /// Holds the arguments for one deferred SpawnGain call. The Spawn* methods enqueue these in
    /// m_itemsToSpawn, and UpdateGains turns them into objects one per interval, so a large gain
    /// becomes a stream of pickups rather than a single burst.
    /// </summary>
    private class GainInitializationObject
    {
        public GainInitializationObject(GameObject _prototype, Vector3 _spawnPosition, Vector3 _destination, float _gainValue, GameObject _spawnObject) {
            prototype = _prototype;
            spawnPosition = _spawnPosition;
            destination = _destination;
            gainValue = _gainValue;
            spawnObject = _spawnObject;
        }

        public GameObject prototype;
        public Vector3 spawnPosition;
        public Vector3 destination;
        public float gainValue;
        public GameObject spawnObject;
    }

    /// <summary>
    /// Starts as every Appearance value except None, Caldera, Albatross and Lantern.
    /// SetupCalendarEvents removes each appearance it actually places. What remains decides which
    /// calendar objects get destroyed and which paths the decoy objects borrow.
    /// </summary>
    private List<CalendarEventParameters.Appearance> m_listOfUnusedAppearances = new List<CalendarEventParameters.Appearance>();
    /// <summary>
    /// Minimum number of seconds between two pickups leaving m_itemsToSpawn, so at most ten per
    /// second.
    /// </summary>
    private float m_GainSpawnInterval = 0.1f;
    /// <summary>
    /// Cap on pickups in flight at once. Queued items wait until OnSpawnReachedLocation removes one
    /// from m_spawnedItems.
    /// </summary>
    private int MaxNumSpawnedItems = 20;
/// <summary>
/// When true, SetupCalendarEvents skips the appearanceChance roll, so every uncollected event is
/// placed.
/// </summary>
public static bool s_debugEvents = false;
	/// <summary>
	/// Half-size of the playable map. It is passed to WeatherSystem.CalculateBounds and to every
	/// calendar object's SetParameters as a Vector2 (X, Y).
	/// </summary>
	public static readonly float MapBoundsX = 118;
	public static readonly float MapBoundsY = 89;
	public static readonly float CloudsY = 15;
	public static readonly float PlaneY = 10;
	public static readonly float CalendarEventObjectsY = 2;
	public static readonly float NewStarY = 5;
	
	/// <summary>
	/// Prefix for bundled config paths read through TitleContainer, so the locations file resolves
	/// to "Map/MapLocations.xml".
	/// </summary>
	static string s_configPath = "Map/";
	protected static string s_mapLocationsFile = "MapLocations.xml";
	protected static string s_mapEventsFile = "MapEvents.xml";

	/// <summary>
	/// Clears both static event flags. The next Start then rereads the event XML, and the following
	/// Update places the events again.
	/// </summary>
	public static void ResetEventsRetrieved()
    {
		eventsRetrieved = false;
		m_setupCalendarEvents = false;
	}
	
	/// <summary>
	/// Month-filtered calendar events. Null means nothing has been read yet, and an empty array is
	/// what EventRetrievalFailed leaves behind.
	/// </summary>
	private static CalendarEventParameters[] events;
	private static bool eventsRetrieved = false;
	
	/// <summary>
	/// Static, so it survives when the map is reloaded. RemoveCalendarEvents resets it on destroy
	/// so that a new instance places its events again.
	/// </summary>
	private static bool m_setupCalendarEvents = false;
	/// <summary>
	/// After SetupAppearanceToGameObjectNameDictionary it holds the size of the unused list.
	/// SetupCalendarEvents then overwrites it with the number of events it actually placed, and
	/// SetFakeCalendarObjects spawns decoys only when that number is 0.
	/// </summary>
	private int m_numDynamicEventsOnMap = 0;

	/// <summary>
	/// Forward and reverse lookups between an appearance and its scene object name. Both list the
	/// same thirteen pairs and must be kept in step.
	/// </summary>
	private Dictionary<CalendarEventParameters.Appearance, string> m_appearanceToGameObjectName;
	private Dictionary<string, CalendarEventParameters.Appearance> m_gameObjectNameToAppearance;

	public Transform currentFocus { get; set; }
    public Transform currentLocation { get; set; }

    /// <summary>
    /// FocusOn acts only while this is Idle. OnUnlockBegin sets it to Locked, and OnSwoopOutDone
    /// returns it to Idle outside the tutorial.
    /// </summary>
    public CameraState state = CameraState.Idle;
	/// <summary>
	/// Value of state at the end of the previous Update. Location labels are faded only when that
	/// value was neither Idle nor Locked.
	/// </summary>
	private CameraState m_previousState;

	private bool demonstratingZoom = false;
	
    public float lastActionTime { private get; set; }

    /// <summary>
    /// Seconds since lastActionTime was last assigned. Start sets lastActionTime, so this begins
    /// near zero.
    /// </summary>
    public float idleTime
    {
        get
        {
            return Time.time - lastActionTime;
        }
    }
    /// <summary>
    /// Every location definition, keyed by SceneName. It is static and loaded once by
    /// ReadMapLocations. Lookups by a Transform's name assume the scene object is named after that
    /// key.
    /// </summary>
    public static Dictionary<string, MapLocation> MapLocations = null;
    private CameraSwoop m_swoopScript = null;

    /// <summary>
    /// Set at the end of Start and consumed by the first unpaused Update, which plays the opening
    /// zoom-out.
    /// </summary>
    private bool m_playInitialSwoopOut = false;
    private Camera m_mainCamera = null;

	/// <summary>
	/// The single gesture hint currently on screen. Each method that shows a hint removes the old
	/// one first, so hints never stack.
	/// </summary>
	private GUIContainer m_instrutionPointer = null;
	
	/// <summary>
	/// Static handle to the inspector-assigned map object. Awake sets it and OnDestroy clears it.
	/// </summary>
	public static GameObject map = null;
	public GameObject myMap = null;
    private GameObject m_bronzeCoinPrototype = null;
    private GameObject m_silverCoinPrototype = null;
    private GameObject m_goldCoinPrototype = null;
    private GameObject m_xpStarPrototype = null;
    private GameObject m_gemPrototype = null;
    private float m_lastGainSpawnTime = 0;
    /// <summary>
    /// Pickups currently flying. Its count is compared against MaxNumSpawnedItems before another is
    /// released.
    /// </summary>
    private List<GameObject> m_spawnedItems = null;
    /// <summary>
    /// Pickups waiting to be created, in FIFO order.
    /// </summary>
    private Queue<GainInitializationObject> m_itemsToSpawn = null;
    /// <summary>
    /// Target XP bar values, one entry per XP star enqueued. Each star that arrives dequeues the
    /// next one, so the bar advances in steps.
    /// </summary>
    private Queue<float> m_nextXpBarProgress = null;
    
    private AudioClip m_planeLandClip = null;
    private AudioClip m_guiSelectClip = null;
	private AudioClip m_selectChallengeClip = null;
	private Utils.IAudioSource m_planeAudioSource;

    private GameObject m_planeObject = null;
    private List<AvoidableObject> m_avoidableObjects = null;

    public System.Action OnPanDone;

    public void OnDrawGizmos()
    {
    }

    /// <summary>
    /// Publishes myMap through the static map field as soon as the object wakes.
    /// </summary>
    public void Awake()
    {
        map = myMap;
    }

    /// <summary>
    /// Tears down the calendar state, returns the pooled plane audio source and clears the static
    /// map reference.
    /// </summary>
    public void OnDestroy()
    {
        RemoveCalendarEvents();
        Utils.AudioSourceWrapper.ReturnAudioSource(ref m_planeAudioSource);
        map = null;
    }
	
	/// <summary>
	/// Sets a mip bias of -0.5 on each textured material of the named object. A negative bias makes
	/// the renderer pick sharper mip levels. The lookup assumes an object with that name exists in
	/// the scene.
	/// </summary>
	public void TurnOffMipMap(string location)
	{
		Renderer renderObj = GameObject.Find(location).renderer;
		foreach (Material m in renderObj.materials)
		{
			if (m.mainTexture != null)
			{
				m.mainTexture.mipMapBias = -0.5f;
			}
			else 
			{
				Debug.LogError("Attempt to modify mipmaps on material without a texture. Why is the texture missing?");
			}
		}
	}

    // Use this for initialization
    public void Start()
    {
		// Caches the camera and the five pickup prototypes. SpawnGain clones these by reference,
		// and OnSpawnReachedLocation relies on their names.
		m_mainCamera = GameObject.Find("Camera").GetComponent<Camera>();
        m_bronzeCoinPrototype = GameObject.Find("Coins_Bronze");
        m_silverCoinPrototype = GameObject.Find("Coins_Silver");
        m_goldCoinPrototype = GameObject.Find("Coins_Gold");
        m_xpStarPrototype = GameObject.Find("XP_Star");
        m_gemPrototype = GameObject.Find("Gem_Gain");
        m_spawnedItems = new List<GameObject>();
        m_itemsToSpawn = new Queue<GainInitializationObject>();
        m_nextXpBarProgress = new Queue<float>();

        m_planeObject = GameObject.Find("BiPlane");

		// The mip bias change is skipped on low-memory devices.
		if (!GameController.IsLowMemoryDevice())
		{
			this.TurnOffMipMap("Map_IslandLocation_Caldera_Inner");
			this.TurnOffMipMap("Map_IslandLocation_Trinity_Inner");
			this.TurnOffMipMap("Map_IslandLocation_Canira_Inner");
			this.TurnOffMipMap("Map_IslandLocation_Lemuria_Inner");
			this.TurnOffMipMap("Map_IslandLocation_Continent_Inner");
			this.TurnOffMipMap("Map_IslandLocation_Mira_Inner");
		}

        // Creates the weather system at runtime and bounds it to the map size.
        GameObject weatherObject = new GameObject("Weather System");
        WeatherSystem ws = weatherObject.AddComponent<WeatherSystem>();
        ws.CalculateBounds(MapBoundsX, MapBoundsY, -17);

        // Do this as late as possible, just before the first page displays.
        // Do as much loading work in the other pages as possible.
        GameController.ResManager.LoadSeparateGroup("Map");

        // Filled below with every AvoidableObject in the scene. Both the weather system and the
        // calendar objects use the list.
        m_avoidableObjects = new List<AvoidableObject>();

        state = CameraState.Idle;
        m_previousState = state;
        lastActionTime = Time.time;

        currentFocus = null;

        m_swoopScript = GameObject.Find("Camera").GetComponent<CameraSwoop>();

        // Must run before the loop below, which walks MapLocations.
        ReadMapLocations();

        Vector3 focusPos = new Vector3();

        AvoidableObject[] avoidableObjectResult = FindObjectsOfType(typeof(AvoidableObject)) as AvoidableObject[];
        foreach (AvoidableObject avoidable in avoidableObjectResult)
        {
            m_avoidableObjects.Add(avoidable);
        }

        // Binds every location to its scene object and decides its initial lock state, markers and
        // whether it becomes the starting camera focus.
        foreach (string key in MapLocations.Keys)
        {
            MapLocation loc = (MapLocation)MapLocations[key];
            // Cache the gameobjects into the mapLocation object
            loc.LocationTransform = GameObject.Find(loc.SceneName).transform;

            if (loc.LocationTransform)
            {
                TapArea area = loc.LocationTransform.GetComponent<TapArea>();
                area.objectName = key;

                // For a training course, each activity's LocString is both copied to the tap area
                // and used as the key for HasToysAvailableForActivity.
                if (loc.Type == LocationType.TrainingCourse)
                {
                    // update the activities available to the player and save state
                    area.activities = new string[loc.LocationActivities.Length];
                    area.activityAvailable = new bool[loc.LocationActivities.Length];
                    for (int i = 0; i < loc.LocationActivities.Length; ++i)
                    {
                        area.activities[i] = loc.LocationActivities[i].LocString;
                        area.activityAvailable[i] = HasToysAvailableForActivity(area.activities[i]);
                    }
                }

                // For a training course the player doesn't own, the lock depends on three cases.
                // Example with player level 5 and LastVisitedMapAtLevel 3: UnlockLevel 4 was
                // reached since the last visit, so it stays fully Locked until
                // CheckForNewlyAvailableMapLocations reveals it. UnlockLevel 2 was already
                // reachable, so it is only flagged locked and given a new marker. UnlockLevel 6 is
                // out of reach and Locked.
                if (!GameState.UnlockedItems.ContainsKey(loc.UnlockableId) && loc.Type == LocationType.TrainingCourse)
                {
                    area.unlockLevel = loc.UnlockLevel;
                    if (loc.UnlockLevel <= GameState.PlayerStats.Level)
                    {
                        if (loc.UnlockLevel > GameState.LastVisitedMapAtLevel)
                        {
                            area.Lock();
                        }
                        else
                        {
                            area.locked = true;
                            area.AddNewMarker();
                        }
                    }
                    else
                    {
                        area.Lock();
                    }
                }
                else if (GameState.UnlockedItems.ContainsKey(loc.UnlockableId) && GameState.UnlockedItems[loc.UnlockableId].PlayCount == 0)
                {
                    area.AddNewMarker();
                }

                // The last visited location always wins, even over an earlier DogCity pick.
                // DogCity is used only when nothing has been chosen yet, and then the camera
                // centres midway between it and "Leader Boards". For example, (0,0,0) and
                // (10,0,20) give the focus point (5,0,10).
                if (GameState.LastMapLocation == loc.UnlockableId)
                {
                    currentLocation = loc.LocationTransform;
                    focusPos = currentLocation.position;
                }
                else if (loc.UnlockableId == UnlockableItemID.Environment_DogCity && currentLocation == null)
                {
                    currentLocation = loc.LocationTransform;
                    focusPos = currentLocation.position;
                    GameObject lb = GameObject.Find("Leader Boards");
                    Vector3 lbPos = lb.transform.position;
                    Vector3 midpoint = (lbPos + currentLocation.position) * 0.5f;
                    focusPos = midpoint;
                }
            }
        }

		ws.SetAvoidPositions(m_avoidableObjects);

        // Only x and z move, so the camera keeps its height above the map.
        m_mainCamera.transform.position = new Vector3(focusPos.x, m_mainCamera.transform.position.y, focusPos.z);
        m_playInitialSwoopOut = true;

        DailyChallenge.GetFriendCompleteCount(() => { });

        Utils.MusicPlayer.StopEnvironment();
        Utils.MusicPlayer.PlayMenu();

        GameController.OnStartingMap();

		// Must run before the first Update, because SetupCalendarEvents reads these dictionaries
		// and the unused list.
		SetupAppearanceToGameObjectNameDictionary();
		
	
        // Events are read once per static lifetime unless ResetEventsRetrieved is called. Update
        // places them once eventsRetrieved is true.
        if (!eventsRetrieved)
        {
            ReadAllCalendarEvents();
        }

		// Takes a pooled audio source for the plane. OnDestroy hands it back.
		m_planeAudioSource = Utils.AudioSourceWrapper.GetAudioSource(m_planeObject, "BiPlaneAudio");
		Utils.AudioSourceWrapper.Play(m_planeAudioSource);
		m_planeLandClip = AudioLibrary.GetClip("BiPlane_land");
		m_guiSelectClip = AudioLibrary.GetClip("GUI_select_inventory");
		m_selectChallengeClip = AudioLibrary.GetClip("GUI_select_challenge");
    }

    /// <summary>
    /// Adds a new marker to every unlocked training course that has at least one unlocked, unplayed
    /// challenge. It never removes markers.
    /// </summary>
    public void CheckAndDisplayNewChallengeMarkers()
    {
        foreach (MapLocation loc in MapLocations.Values)
        {
            if (loc.Type != LocationType.TrainingCourse)
            {
                continue;
            }
            bool hasNew = CheckForNewChallenges(loc);
            TapArea t = loc.LocationTransform.GetComponent<TapArea>();
            if (!t.locked)
            {
                if (hasNew)
                {
                    t.AddNewMarker();
                }
            }
        }
    }

    /// <summary>
    /// Returns true at the first activity whose tutorial challenge, or any of its listed
    /// challenges, is unlocked with a PlayCount of 0. An activity name not in the switch leaves
    /// NoneChallenge, and that key is looked up as it is.
    /// </summary>
    private bool CheckForNewChallenges(MapLocation _mapLocation)
    {
        foreach (MapLocationActivity activity in _mapLocation.LocationActivities)
        {
            ChallengeID includedInToyPack = ChallengeID.NoneChallenge;
            switch (activity.Activity)
            {
                case "SmallBalls":
                    includedInToyPack = ChallengeID.Ball_Tutorial;
                    break;
                case "LargeBalls":
                    includedInToyPack = ChallengeID.LargeBall_Tutorial;
                    break;
                case "FlyingDisk":
                    includedInToyPack = ChallengeID.Disc_Tutorial;
                    break;
                case "SkippingRope":
                    includedInToyPack = ChallengeID.JumpRope_Tutorial;
                    break;
                case "AgilityCourse":
                    includedInToyPack = ChallengeID.AgilityCourse_Tutorial;
                    break;
            }
            
            if (GameState.UnlockedChallenges.ContainsKey(includedInToyPack) && GameState.UnlockedChallenges[includedInToyPack].History.PlayCount == 0)
            {
                return true;
            }
            
            foreach (ChallengeID c in activity.Challenges)
            {
                if (GameState.UnlockedChallenges.ContainsKey(c) && GameState.UnlockedChallenges[c].History.PlayCount == 0)
                {
                    return true;
                }
            }
        }
        return false;
    }

    /// <summary>
    /// Maps an activity string to a toy type and returns true if any unlocked item is of that type.
    /// It does a linear scan of all unlocked items. Any unrecognised string returns false straight
    /// away.
    /// </summary>
    public static bool HasToysAvailableForActivity(string _activity)
    {
        UnlockableType toyType;
        switch (_activity)
        {
            case "Balls":
                toyType = UnlockableType.SmallBall;
                break;
            case "LargeBalls":
                toyType = UnlockableType.LargeBall;
                break;
            case "Discs":
                toyType = UnlockableType.FlyingDisc;
                break;
            case "Skipping":
                toyType = UnlockableType.SkippingRope;
                break;
            case "Stopwatch":
                toyType = UnlockableType.StopWatch;
                break;
            case "Trick_Whistle":
                toyType = UnlockableType.TrickWhistle;
                break;
            default:
                return false;
        }

        foreach (UnlockableItemID unlockedItem in GameState.UnlockedItems.Keys)
        {
            if (unlockedItem.IsType(toyType))
            {
                return true;
            }
        }

        return false;
    }

	/// <summary>
	/// Builds the unused list from every enum value minus four, then fills both name dictionaries.
	/// It must be called only once per instance, because AddRange appends to the existing list.
	/// </summary>
	private void SetupAppearanceToGameObjectNameDictionary()
	{
		m_listOfUnusedAppearances.AddRange((CalendarEventParameters.Appearance[])Enum.GetValues(typeof(CalendarEventParameters.Appearance)));
		m_listOfUnusedAppearances.Remove(CalendarEventParameters.Appearance.None);
        m_listOfUnusedAppearances.Remove(CalendarEventParameters.Appearance.Caldera);
        m_listOfUnusedAppearances.Remove(CalendarEventParameters.Appearance.Albatross);
		m_listOfUnusedAppearances.Remove(CalendarEventParameters.Appearance.Lantern);

		// Provisional count, which SetupCalendarEvents replaces with the number of events actually
		// placed.
		m_numDynamicEventsOnMap = m_listOfUnusedAppearances.Count;

		m_appearanceToGameObjectName = new Dictionary<CalendarEventParameters.Appearance, string>();
		m_appearanceToGameObjectName.Add(CalendarEventParameters.Appearance.Albatross, "Calendar_Albatross");
		m_appearanceToGameObjectName.Add(CalendarEventParameters.Appearance.Beachball, "Calendar_Beachball");
		m_appearanceToGameObjectName.Add(CalendarEventParameters.Appearance.Caldera, "Calendar_Caldera");
		m_appearanceToGameObjectName.Add(CalendarEventParameters.Appearance.GhostShip, "Calendar_GhostShip");
		m_appearanceToGameObjectName.Add(CalendarEventParameters.Appearance.Iceberg, "Calendar_IceBerg");
		m_appearanceToGameObjectName.Add(CalendarEventParameters.Appearance.Lantern, "Calendar_Lantern");
		m_appearanceToGameObjectName.Add(CalendarEventParameters.Appearance.Octopus, "Calendar_Octopus");
		m_appearanceToGameObjectName.Add(CalendarEventParameters.Appearance.RubberDuck, "Calendar_RubberDucky");
		m_appearanceToGameObjectName.Add(CalendarEventParameters.Appearance.Shark, "Calendar_Shark");
		m_appearanceToGameObjectName.Add(CalendarEventParameters.Appearance.SpeedBoat, "Calendar_Speedboat");
		m_appearanceToGameObjectName.Add(CalendarEventParameters.Appearance.Submarine, "Calendar_Submarine");
		m_appearanceToGameObjectName.Add(CalendarEventParameters.Appearance.Turkey, "Calendar_Turkey");
		m_appearanceToGameObjectName.Add(CalendarEventParameters.Appearance.Whale, "Calendar_Whale");

		m_gameObjectNameToAppearance = new Dictionary<string, CalendarEventParameters.Appearance>();
		m_gameObjectNameToAppearance.Add("Calendar_Albatross", CalendarEventParameters.Appearance.Albatross);
		m_gameObjectNameToAppearance.Add("Calendar_Beachball", CalendarEventParameters.Appearance.Beachball);
		m_gameObjectNameToAppearance.Add("Calendar_Caldera", CalendarEventParameters.Appearance.Caldera);
		m_gameObjectNameToAppearance.Add("Calendar_GhostShip", CalendarEventParameters.Appearance.GhostShip);
		m_gameObjectNameToAppearance.Add("Calendar_IceBerg", CalendarEventParameters.Appearance.Iceberg);
		m_gameObjectNameToAppearance.Add("Calendar_Lantern", CalendarEventParameters.Appearance.Lantern);
		m_gameObjectNameToAppearance.Add("Calendar_Octopus", CalendarEventParameters.Appearance.Octopus);
		m_gameObjectNameToAppearance.Add("Calendar_RubberDucky", CalendarEventParameters.Appearance.RubberDuck);
		m_gameObjectNameToAppearance.Add("Calendar_Shark", CalendarEventParameters.Appearance.Shark);
		m_gameObjectNameToAppearance.Add("Calendar_Speedboat", CalendarEventParameters.Appearance.SpeedBoat);
		m_gameObjectNameToAppearance.Add("Calendar_Submarine", CalendarEventParameters.Appearance.Submarine);
		m_gameObjectNameToAppearance.Add("Calendar_Turkey", CalendarEventParameters.Appearance.Turkey);
		m_gameObjectNameToAppearance.Add("Calendar_Whale", CalendarEventParameters.Appearance.Whale);

	}

    /// <summary>
    /// Reveals each unowned training course that is reachable now but wasn't at the last visit: its
    /// clouds are removed and it gets a new marker. Recording the current level afterwards means
    /// each location is revealed only once.
    /// </summary>
    public void CheckForNewlyAvailableMapLocations(bool _startSequence)
    {
        foreach (string key in MapLocations.Keys)
        {
            MapLocation loc = (MapLocation)MapLocations[key];
            if (loc.LocationTransform &&
                !GameState.UnlockedItems.ContainsKey(loc.UnlockableId) &&
                 loc.Type == LocationType.TrainingCourse &&
                 loc.UnlockLevel <= GameState.PlayerStats.Level &&
                 loc.UnlockLevel > GameState.LastVisitedMapAtLevel)
            {
				TapArea area = loc.LocationTransform.GetComponent<TapArea>();
				area.RemoveCloudsNoUnlock();
 				area.AddNewMarker();
            }
        }

        GameState.LastVisitedMapAtLevel = GameState.PlayerStats.Level;
    }

    /// <summary>
    /// Comparison delegate that orders locations by ascending UnlockLevel. For example, levels 3
    /// and 7 return -1 and equal levels return 0.
    /// </summary>
    private int CompareLocationUnlockLevels(MapLocation _mapA, MapLocation _mapB)
    {
        int levelA = _mapA.UnlockLevel;
        int levelB = _mapB.UnlockLevel;
        if (levelA == levelB)
        {
            return 0;
        }
        else if (levelA > levelB)
        {
            return 1;
        }
        else
        {
            return -1;
        }
    }

	/// <summary>
	/// Starts the zoom tutorial. The flag makes OnSwoopDone swoop straight back out, and
	/// OnSwoopOutDone then clears the flag, removes the hint and advances the tutorial.
	/// </summary>
	public void DemonstrateZoom()
	{
		demonstratingZoom = true;
		m_swoopScript.SwoopIn(m_mainCamera.transform.position, 2.0f, true);

		if (m_instrutionPointer != null)
		{
			GUI.Remove (m_instrutionPointer);
			m_instrutionPointer = null;
		}

		m_instrutionPointer = FingerGestures.GetGesture(FingerGestures.Gesture.DemonstrateZoom);
		
		GUI.Add(m_instrutionPointer, GUILocation.Centre);
	}
	
	/// <summary>
	/// Shows the pan-up gesture for "BearTrees" and the pan-down gesture for any other key,
	/// replacing any existing hint, then pans the camera to the location at the current height
	/// after the given delay.
	/// </summary>
	public void PanToLocation(string mapLocation, float _panStartDelay)
	{
		
		MapLocation loc = (MapLocation)MapLocations[mapLocation];
		if (mapLocation.CompareTo("BearTrees") == 0)
		{
			if (m_instrutionPointer != null)
			{
				GUI.Remove (m_instrutionPointer);
				m_instrutionPointer = null;
			}
		
			m_instrutionPointer = FingerGestures.GetGesture(FingerGestures.Gesture.DemonstrateMapPanUp);
			GUI.Add(m_instrutionPointer, GUILocation.Centre);
		}
		else 
		{
			if (m_instrutionPointer != null)
			{
				GUI.Remove (m_instrutionPointer);
				m_instrutionPointer = null;
			}
		
			m_instrutionPointer = FingerGestures.GetGesture(FingerGestures.Gesture.DemonstrateMapPanDown);
			GUI.Add(m_instrutionPointer, GUILocation.Centre);
		}
		
		if (loc != null)
		{
			Vector3 targetPos = loc.LocationTransform.position;
			m_swoopScript.Pan(new Vector3(targetPos.x, m_mainCamera.transform.position.y, targetPos.z), _panStartDelay);
		}
		else
		{
			// No location to pan to, so the camera is released back to Idle instead of waiting for
			// a pan.
			Dbg.LogError("PANNING BROKEN!!!!!!!, LOCATION NOT FOUND " + mapLocation);
			state = CameraState.Idle;
		}

	}				 
	

	/// <summary>
	/// Nothing runs while the game is paused. The order matters: the opening swoop, one-time
	/// calendar setup, label fading, gains and name panels, and finally recording state so the next
	/// frame can see what it was.
	/// </summary>
	private void Update()
	{
		if (!GameController.Paused)
		{
			if (m_playInitialSwoopOut && m_mainCamera)
			{
                // Snaps the camera to its most zoomed-in size before swooping out, so the map
                // opens with a zoom-out.
                m_mainCamera.orthographicSize = GameObject.Find("Camera").GetComponent<CameraPanZoom>().minSwoopInOrtho;
				m_swoopScript.SwoopOut(true);
				m_playInitialSwoopOut = false;
			}

            // Runs once per placement. SetupCalendarEvents sets m_setupCalendarEvents itself,
            // except when events is null.
            if (eventsRetrieved && !m_setupCalendarEvents)
            {
                SetupCalendarEvents();
                // Must follow SetupCalendarEvents, because it reads the placed-event count and the
                // unused appearances that the setup leaves behind.
                SetFakeCalendarObjects();
            }

            if (m_swoopScript != null && (m_previousState != CameraState.Idle && m_previousState != CameraState.Locked))
            {
            	// Label alpha is 1 minus the zoom-in percentage. For example, 0.25 gives alpha
            	// 0.75, so labels vanish as the camera closes in.
            	float percent = m_swoopScript.ZoomInPercent;
            	
            	foreach(string key in MapLocations.Keys)
				{
					MapLocation loc = (MapLocation)MapLocations[key];
					TextMesh t = loc.LocationTransform.GetComponentInChildren<TextMesh>();
					if (t)
					{
						Color c = t.renderer.material.color;
						t.renderer.material.color = new Color(c.r, c.g, c.b, 1 - percent);
					}
				}
            }
            
            UpdateGains();
            UpdateNamePanels();

            m_previousState = state;
        }
    }

    /// <summary>
    /// Works in two phases. The first runs only when the home screen is active and fully shown: it
    /// drains the global money, XP and gem queues into batched spawns. The second always runs and
    /// releases at most one queued pickup per interval while fewer than the cap are in flight.
    /// </summary>
    private void UpdateGains()
    {
        // New idea:  Queue the gains and have them fling across the screen in an even interval
        if (Camera.main != null && GUI.ScreenManager.ActiveScreen == GUI.HomeScreen && GUI.HomeScreen.State == GUIEffectState.Shown)
        {
            if (MoneyManager.MoneyGains.Count > 0)
            {
                uint totalCoinGain = 0;
                string coinSourceName = string.Empty;
                while (MoneyManager.MoneyGains.Count > 0)
                {
                    MoneyManager.MoneyGain gain = MoneyManager.MoneyGains.Dequeue();
                    // Sums every queued change. For example, 100→130 and 130→150 add up to 50. The
                    // last non-empty EnqueuedFrom names the object the coins fly from.
                    totalCoinGain += (gain.NewValue - gain.OldValue);
                    if (gain.EnqueuedFrom != string.Empty)
                    {
                        coinSourceName = gain.EnqueuedFrom;
                    }
                }

                if (coinSourceName == string.Empty)
                {
                    SpawnAnimatedCoins(totalCoinGain);
                }
                else
                {
                    // Spawns at the named object if it still exists, and otherwise at the current
                    // location.
                    GameObject spawnObject = GameObject.Find(coinSourceName);
                    Vector3 spawnPosition = currentLocation.transform.position;
                    if (spawnObject != null)
                    {
                        spawnPosition = spawnObject.transform.position;
                    }
                    SpawnAnimatedCoins(totalCoinGain, spawnPosition, spawnObject);
                }
            }

            if (LevelProgressManager.LevelProgressChanges.Count > 0)
            {
                // Collapses all queued changes into one range, from the smallest old value to the
                // largest new one. For example, 0.2→0.4 and 0.4→0.7 become 0.2→0.7.
                float minProgress = LevelProgressManager.LevelProgressChanges.Peek().OldProgress;
                float maxProgress = 0f;
                string progressSourceName = string.Empty;
                while (LevelProgressManager.LevelProgressChanges.Count > 0)
                {
                    LevelProgressManager.LevelProgressChange change = LevelProgressManager.LevelProgressChanges.Dequeue();
                    minProgress = Mathf.Min(minProgress, change.OldProgress);
                    maxProgress = Mathf.Max(maxProgress, change.NewProgress);

                    if (change.EnqueuedFrom != string.Empty)
                    {
                        progressSourceName = change.EnqueuedFrom;
                    }
                }

                if (progressSourceName == string.Empty)
                {
                    SpawnXpStars(minProgress, maxProgress);
                }
                else
                {
                    GameObject spawnObject = GameObject.Find(progressSourceName);
                    Vector3 spawnPosition = currentLocation.transform.position;
                    if (spawnObject != null)
                    {
                        spawnPosition = spawnObject.transform.position;
                    }
                    SpawnXpStars(minProgress, maxProgress, spawnPosition, spawnObject);
                }
            }

            if (MoneyManager.GemGains.Count > 0)
            {
                uint totalGemGain = 0;
                string gemSourceName = string.Empty;
                while (MoneyManager.GemGains.Count > 0)
                {
                    MoneyManager.GemGain gain = MoneyManager.GemGains.Dequeue();
                    totalGemGain += (gain.NewValue - gain.OldValue);
                    if (gain.EnqueuedFrom != string.Empty)
                    {
                        gemSourceName = gain.EnqueuedFrom;
                    }
                }

                if (gemSourceName == string.Empty)
                {
                    SpawnGems(totalGemGain);
                }
                else
                {
                    GameObject spawnObject = GameObject.Find(gemSourceName);
                    Vector3 spawnPosition = currentLocation.transform.position;
                    if (spawnObject != null)
                    {
                        spawnPosition = spawnObject.transform.position;
                    }
                    SpawnGems(totalGemGain, spawnPosition, spawnObject);
                }
            }
        }

        // The timer resets whenever the interval has passed, even with nothing queued, so a new
        // batch waits at most one interval before it starts.
        if (Time.time - m_lastGainSpawnTime > m_GainSpawnInterval && m_spawnedItems.Count < MaxNumSpawnedItems)
        {
            if (m_itemsToSpawn.Count > 0)
            {
                m_spawnedItems.Add(SpawnGain(m_itemsToSpawn.Dequeue()));
            }
            m_lastGainSpawnTime = Time.time;
        }
    }

	/// <summary>
	/// Only runs on the home screen. Each location shows either a lock level, a name or a
	/// discounted price. Locations not hidden by their lock are labelled only when within 60 world
	/// units of the point under the screen centre, since 3600 is 60 squared. Every other location
	/// has its label and lock star hidden.
	/// </summary>
	private void UpdateNamePanels()
    {
       if (Camera.main == null || GUI.ScreenManager.ActiveScreen != GUI.HomeScreen)
        {
            return;
        }
        Vector3 screenCentre = Camera.main.ScreenToWorldPoint(new Vector3(GUI.Bounds.Width * 0.5f, GUI.Bounds.Height * 0.5f, Camera.main.nearClipPlane));
        foreach (MapLocation loc in MapLocations.Values)
        {
            string name = null;
            TapArea area = loc.GetTapArea();
            bool showingLockStar = false;
            bool isCoinPrice = (loc.CoinPrice > 0);

            // A location that is locked but visible, or whose level has been reached since the
            // last visit, is labelled with its unlock level and a lock star.
            if (loc.IsLockedAndVisible || (loc.UnlockLevel > GameState.LastVisitedMapAtLevel))
            {
                name = loc.UnlockLevel.ToString();
                showingLockStar = true;
            }
            else if (loc.Type == LocationType.TrainingCourse && !loc.IsLocked && area != null && !area.canTap)
            {
                area.HideLockStar();
                area.RemoveCloudsNoUnlock();
                area.AddNewMarker();
                if ((loc.LocationTransform.position - screenCentre).sqrMagnitude < 3600f)
                {
                    if (loc.IsFullyUnlocked)
                    {
                        name = loc.GetLocalizedLocString();
                    }
                    else if (isCoinPrice)
                    {
                        name = loc.DiscountCoinPrice.ToString();
                    }
                    else
                    {
                        name = loc.DiscountGemPrice.ToString();
                    }
                    GUI.HomeScreen.InstantHideMapLocationName(loc);
                    GUI.HomeScreen.DisplayMapLocationName(loc, name, loc.LocationTransform, area.panelOrientation);
                }
            }
            else if (loc.IsFullyUnlocked)
            {
                name = loc.GetLocalizedLocString();
            }
            else if (isCoinPrice)
            {
                name = loc.DiscountCoinPrice.ToString();
            }
            else
            {
                name = loc.DiscountGemPrice.ToString();
            }

            // Visible locations within range return early via continue. Everything else reaches
            // the hide calls below.
            if (!loc.IsLocked || loc.IsLockedAndVisible)
            {
                if ((loc.LocationTransform.position - screenCentre).sqrMagnitude < 3600f)
                {
                    if (area != null)
                    {
                        GUI.HomeScreen.DisplayMapLocationName(loc, name, loc.LocationTransform, area.panelOrientation);
                        if (showingLockStar)
                        {
            	            area.ShowLockStar();
                        }
                    }
                    else
                    {
            	        GUI.HomeScreen.DisplayMapLocationName(loc, name, loc.LocationTransform);
                    }
                    continue;
                }
                
            }
            GUI.HomeScreen.HideMapLocationName(loc, true);
            if (area != null)
            {
	            area.HideLockStar();
            }
        }
    }
	
	/// <summary>
	/// Loads the location table once and returns its size. A "maplocations.xml" in the user's
	/// isolated store takes precedence over the bundled file. The dictionary is assigned before
	/// reading, so a failed read leaves it empty and later calls return 0 without reading again.
	/// </summary>
	static public int ReadMapLocations()
	{
		if (MapLocations != null)
		{
			return MapLocations.Count;
		}
		
		MapLocations = new Dictionary<string, MapLocation>();
		string fullJSONName = s_configPath + s_mapLocationsFile;

        // MapLocationActivity is registered as an extra type so the serializer can read the nested
        // activity arrays.
        XmlSerializer formatter = new XmlSerializer(typeof(MapLocation[]), new Type[] { typeof(MapLocationActivity) });
    
        MapLocation[] readObject = null;

		IsolatedStorageFile file = IsolatedStorageFile.GetUserStoreForApplication();
		if (file.FileExists("maplocations.xml"))
		{
			using(Stream stream = file.OpenFile("maplocations.xml"))
			{
				if (stream != null)
				{
		 	    	readObject = (MapLocation[])formatter.Deserialize(stream);
				}
			}
		}
		
		if (readObject == null)
		{
			using (Stream stream = TitleContainer.OpenStream(fullJSONName))
			{
				if (stream == null)
				{
					return 0;
				}
		
		        readObject = (MapLocation[])formatter.Deserialize(stream);
                if (readObject == null)
                {
                    return 0;
                }
			}
		}

        // Entries are keyed by SceneName. A later entry with the same name overwrites an earlier
        // one.
        for (int i = 0; i < readObject.GetLength(0); ++i)
        {
            MapLocations[readObject[i].SceneName] = readObject[i];
        }

		return MapLocations.Count;
	}

	/// <summary>
	/// Opens the screen for currentLocation, looked up by its object name, with Cancel as the exit.
	/// Passing true replaces the current screen instead of pushing a new one.
	/// </summary>
	public void ShowCurrentLocationScreen(bool _noPush)
	{
		CurrentLocation screen = GUI.CurrentLocationScreen;
		screen.SetMapLocation(MapLocations[currentLocation.name]);
		screen.exitAction = Cancel;
		if (_noPush)
		{
			GUI.ScreenManager.ShowScreenNoPush(screen);
		}
		else
		{
			GUI.ScreenManager.ShowScreen(screen);
		}
	}

   /// <summary>
   /// Fills the locked-location screen from currentFocus, with discounted prices, the lock state
   /// and the Cancel, Travel and Unlock callbacks. Here true pushes the screen, which is the
   /// opposite sense of ShowCurrentLocationScreen's flag.
   /// </summary>
   public void ShowOtherLocationScreen(bool push)
    {
        OtherLocation screen = GUI.OtherLocationScreen;
        screen.SetMapLocation(MapLocations[currentFocus.name]);
        screen.locationID = MapLocations[currentFocus.name].UnlockableId;
        screen.UnlockLevel = MapLocations[currentFocus.name].UnlockLevel;
        screen.exitAction = Cancel;
        screen.travelAction = Travel;
		screen.CoinCost = MapLocations[currentFocus.name].DiscountCoinPrice;
		screen.GemCost = MapLocations[currentFocus.name].DiscountGemPrice;
        screen.unlockAction = Unlock;
        screen.locked = currentFocus.GetComponent<TapArea>().locked;
        if (push)
        {
            GUI.ScreenManager.ShowScreen(screen);
        }
        else
        {
            GUI.ScreenManager.ShowScreenNoPush(screen);
        }
    }

    /// <summary>
    /// Ignored unless the camera is Idle. The swoop-in size is the larger padded collider
    /// half-extent: extents (3, 5) with padding (1, 2) give max(4, 7) = 7. An uncollected calendar
    /// object pays out and the camera swoops out. Any other target must be a MapLocations key, and
    /// leads to a purchase screen, the activities panel or a swoop-in.
    /// </summary>
    public void FocusOn(Transform _target, Vector2 _viewPadding)
    {
        if (state == CameraState.Idle)
        {
            Vector3 cameraPos = m_mainCamera.transform.position;
            Vector3 targetPos = new Vector3(_target.position.x, cameraPos.y, _target.position.z);
            float viewExtent = Mathf.Max(_target.collider.bounds.extents.x + _viewPadding.x, _target.collider.bounds.extents.z + _viewPadding.y);

            bool reselected = false;
            // Tapping the same target again while its activities panel is open falls through to
            // the swoop-in branch instead of reopening the panel.
            if (currentFocus != null && currentFocus.name.CompareTo(_target.name) == 0 && GUI.HomeScreen.IsDisplayingActivities)
            {
                reselected = true;
            }

            currentFocus = _target;

            CalendarEventObjectScript eventScript = currentFocus.GetComponent<CalendarEventObjectScript>();
            if (eventScript != null && !eventScript.HasBeenCollected())
            {
                eventScript.PauseMovement();
                GUI.PlayOneShot(AudioLibrary.GetClip("GUI_challenge_success"));
                EnqueueRewards(eventScript);
                eventScript.SetAsCollected(true);
                if (GameState.CalendarEventHasBeenCollectedToday.ContainsKey(eventScript.GetAppearance()))
                {
                    GameState.CalendarEventHasBeenCollectedToday[eventScript.GetAppearance()] = true;
                }
                else
                {
                    GameState.CalendarEventHasBeenCollectedToday.Add(eventScript.GetAppearance(), true);
                }
                GameController.ForceSaveSoon = true;
                m_swoopScript.SwoopOut(true);
            }
            else
            {
                MapLocation loc = MapLocations[currentFocus.name];
                bool showingPurchase = false;

                if (loc.Type == LocationType.TrainingCourse && loc.UnlockLevel <= GameState.PlayerStats.Level && !GameState.UnlockedItems.ContainsKey(loc.UnlockableId))
                {
                    // The price check uses the discounted price, but only for the currency the
                    // location charges. For example, a CoinPrice of 100 discounted to 80 with 50
                    // coins opens the coin store. ReturnLocation lets the purchase flow come back
                    // to this location.
                    if ((loc.CoinPrice > 0 && GameState.Money < loc.DiscountCoinPrice) || (loc.GemPrice > 0 && GameState.Gems < loc.DiscountGemPrice))
                    {
                        showingPurchase = true;
                        GUI.InAppPurchaseList.ReturnLocation = loc;
                        if (loc.CoinPrice > 0)
                        {
                            InAppPurchase.InAppPurchaseManagerBase.Instance.ShowCoinPurchasingScreen(true);
                        }
                        else
                        {
                            InAppPurchase.InAppPurchaseManagerBase.Instance.ShowGemPurchasingScreen(true);
                        }
                    }
                }

                if (!showingPurchase)
                {
                    if (!reselected && loc.IsFullyUnlocked && loc.Type != LocationType.ManagementScreen)
                    {
                        if (GUI.HomeScreen.IsDisplayingActivities)
                        {
                            GUI.HomeScreen.HideActivitiesPanel();
                        }
                        loc.GetTapArea().DisplayLocationActivities();
                    }
                    else
                    {
                        GUI.HomeScreen.HideActivitiesPanel();
                        m_swoopScript.SwoopIn(targetPos, viewExtent);
                        GUI.PlayOneShot(m_planeLandClip);
                    }
                }
            }

            // The click sound depends on the target name. Management targets get the inventory
            // click, and any other target gets the sparkle and challenge sounds.
            switch (currentFocus.name)
            {
            case "Collection":
            case "Leader Boards":
            case "Achievements":
            case "Friends":
            case "Trainer Stats":
            case "Pet Management":
            case "Daily Events":
            case "Daily News":
            case "CalderaCoin":
                GUI.PlayOneShot(m_guiSelectClip);
                break;
            case "Calendar_Caldera":
                GUI.PlayOneShot(AudioLibrary.GetClip("Sparkle"));
                GUI.PlayOneShot(m_planeLandClip);
                GUI.PlayOneShot(m_selectChallengeClip);
                break;
            default:
                GUI.PlayOneShot(AudioLibrary.GetClip("Sparkle"));
                GUI.PlayOneShot(m_selectChallengeClip);
                break;
            }
        }
    }

    /// <summary>
    /// Returns before setting the flag when there are no events, after removing the Caldera object.
    /// Each event then gets its scene object and paths and a chance roll. If it wins the roll and
    /// hasn't been collected today, it is placed at a distinct random spawn point; otherwise its
    /// object is destroyed. Finally every object whose appearance was never placed is destroyed.
    /// </summary>
    void SetupCalendarEvents()
    {
        if (events == null)
        {
            RemoveCaldera();
            return;
        }

		// Setup possible waypoints for events to travel
		List<MapWaypoint> possibleSpawnPoints = new List<MapWaypoint> ();
		GameObject spawnpointsObj = GameObject.Find("Calendar_Event_Spawnpoints");

		if (spawnpointsObj != null) {
			possibleSpawnPoints.AddRange(spawnpointsObj.GetComponentsInChildren<MapWaypoint>());
		}

		int numberOfEventsSetup = 0;
		CalendarEventObjectScript currentObjectScript = null;

        // Set before the loop, so Update won't run setup again even if an event fails below.
        m_setupCalendarEvents = true;

		CalendarEventParameters.Appearance currentIconType;

		Vector2 mapBounds = new Vector2 (MapBoundsX, MapBoundsY);
		for (int i = 0, length = events.Length; i < length; ++i)
        {
			currentIconType = events[i].appearance;
			if(m_appearanceToGameObjectName.ContainsKey(currentIconType))
				currentObjectScript = GameObject.Find(m_appearanceToGameObjectName[events[i].appearance]).GetComponent<CalendarEventObjectScript>();

			SetCalendarObjectPath(currentObjectScript, currentIconType);

			if (currentObjectScript != null)
			{
				bool hasNotBeenCollected = true;
				if(GameState.CalendarEventHasBeenCollectedToday.ContainsKey(events[i].appearance)) {
					hasNotBeenCollected = !GameState.CalendarEventHasBeenCollectedToday[events[i].appearance];
				}

				// appearanceChance is the probability of placement. For example, 0.3 places the
				// event on roughly 30% of map loads.
				if(s_debugEvents || UnityEngine.Random.Range(0f, 1f) < events[i].appearanceChance)
				{
					if(hasNotBeenCollected)
					{
						// A placed appearance leaves the unused list, which protects its object
						// from the clean-up pass at the end.
						m_listOfUnusedAppearances.Remove(currentIconType);

						Vector3 pathPos = currentObjectScript.transform.position;
						
						// A spawn point is drawn only for objects not already on a path and never
						// for Caldera. Removing the chosen point means no two events start at the
						// same place. Random.Range with integer bounds excludes its maximum, so
						// the index is always valid.
						if(possibleSpawnPoints.Count > 0 && !currentObjectScript.IsFollowingPath() && currentIconType != CalendarEventParameters.Appearance.Caldera){
							currentObjectScript.AddAvoidObjects(m_avoidableObjects.ToArray());
							int index = UnityEngine.Random.Range(0, possibleSpawnPoints.Count);
							pathPos = possibleSpawnPoints[index].transform.position;
							possibleSpawnPoints.RemoveAt(index);
						}
						
						currentObjectScript.SetParameters(events[i], mapBounds, pathPos);
						currentObjectScript.MoveToRandomLocationAlongPath();
						numberOfEventsSetup++;
						continue;
					}
				}
				
				// An event that loses its roll, or was already collected today, has its object
				// removed for this visit.
				GameObject.Destroy(currentObjectScript.gameObject);

			}
        }
		
		m_numDynamicEventsOnMap = numberOfEventsSetup;

		// Destroy any balloons still in the scene that don't have any parameters
		CalendarEventObjectScript[] calendarEvents = (CalendarEventObjectScript[])FindObjectsOfType(typeof(CalendarEventObjectScript));
		// Destroys scene calendar objects that map to an appearance still in the unused list.
		// Names missing from the dictionary are left alone.
		foreach (CalendarEventObjectScript cEvent in calendarEvents) {
			if(m_gameObjectNameToAppearance.ContainsKey(cEvent.gameObject.name)
			   && m_listOfUnusedAppearances.Contains(m_gameObjectNameToAppearance[cEvent.gameObject.name]))
				GameObject.Destroy(cEvent.gameObject);
		}
    }

	/// <summary>
	/// Attaches the named scene path objects for an appearance. Appearances without a case get
	/// none, and a null script is ignored. Each call adds the paths again, so it should run once
	/// per object.
	/// </summary>
	void SetCalendarObjectPath(CalendarEventObjectScript _objScript, CalendarEventParameters.Appearance _appearance)
	{
		if(_objScript == null){
			return;
		}
		
		switch(_appearance) {
		case CalendarEventParameters.Appearance.Albatross:
			_objScript.AddPath(GameObject.Find("AlbatrossPath0").GetComponent<CalendarEventObjectPath>());
			_objScript.AddPath(GameObject.Find("AlbatrossPath1").GetComponent<CalendarEventObjectPath>());
			_objScript.AddPath(GameObject.Find("AlbatrossPath2").GetComponent<CalendarEventObjectPath>());
			_objScript.AddPath(GameObject.Find("AlbatrossPath3").GetComponent<CalendarEventObjectPath>());
			_objScript.AddPath(GameObject.Find("AlbatrossPath4").GetComponent<CalendarEventObjectPath>());
			break;
		case CalendarEventParameters.Appearance.GhostShip:
			_objScript.AddPath(GameObject.Find("GhostShipPath0").GetComponent<CalendarEventObjectPath>());
			_objScript.AddPath(GameObject.Find("GhostShipPath1").GetComponent<CalendarEventObjectPath>());
			_objScript.AddPath(GameObject.Find("GhostShipPath2").GetComponent<CalendarEventObjectPath>());
			_objScript.AddPath(GameObject.Find("GhostShipPath3").GetComponent<CalendarEventObjectPath>());
			break;
		case CalendarEventParameters.Appearance.Iceberg:
			_objScript.AddPath(GameObject.Find("IcebergPath").GetComponent<CalendarEventObjectPath>());
			break;
		case CalendarEventParameters.Appearance.Lantern:
			_objScript.AddPath(GameObject.Find("LanternPath0").GetComponent<CalendarEventObjectPath>());
			_objScript.AddPath(GameObject.Find("LanternPath1").GetComponent<CalendarEventObjectPath>());
			_objScript.AddPath(GameObject.Find("LanternPath2").GetComponent<CalendarEventObjectPath>());
			_objScript.AddPath(GameObject.Find("LanternPath3").GetComponent<CalendarEventObjectPath>());
			_objScript.AddPath(GameObject.Find("LanternPath4").GetComponent<CalendarEventObjectPath>());
			_objScript.AddPath(GameObject.Find("LanternPath5").GetComponent<CalendarEventObjectPath>());
			break;
		case CalendarEventParameters.Appearance.RubberDuck:
			_objScript.AddPath(GameObject.Find("RubberDuckPath").GetComponent<CalendarEventObjectPath>());
			break;
		case CalendarEventParameters.Appearance.Shark:
			_objScript.AddPath(GameObject.Find("SharkPath0").GetComponent<CalendarEventObjectPath>());
			_objScript.AddPath(GameObject.Find("SharkPath1").GetComponent<CalendarEventObjectPath>());
			break;
		case CalendarEventParameters.Appearance.SpeedBoat:
			_objScript.AddPath(GameObject.Find("SpeedboatPath0").GetComponent<CalendarEventObjectPath>());
			_objScript.AddPath(GameObject.Find("SpeedboatPath1").GetComponent<CalendarEventObjectPath>());
			_objScript.AddPath(GameObject.Find("SpeedboatPath2").GetComponent<CalendarEventObjectPath>());
			break;
		case CalendarEventParameters.Appearance.Submarine:
			_objScript.AddPath(GameObject.Find("SubmarinePath0").GetComponent<CalendarEventObjectPath>());
			_objScript.AddPath(GameObject.Find("SubmarinePath1").GetComponent<CalendarEventObjectPath>());
			break;
		case CalendarEventParameters.Appearance.Whale:
			_objScript.AddPath(GameObject.Find("WhalePath0").GetComponent<CalendarEventObjectPath>());
			_objScript.AddPath(GameObject.Find("WhalePath1").GetComponent<CalendarEventObjectPath>());
			_objScript.AddPath(GameObject.Find("WhalePath2").GetComponent<CalendarEventObjectPath>());
			break;
		}
	}

	/// <summary>
	/// Logs the error, removes the Caldera object and leaves an empty events array. It doesn't set
	/// eventsRetrieved.
	/// </summary>
	public static void EventRetrievalFailed(string error)
	{
		Dbg.LogError(error);
		RemoveCaldera();
		events = new CalendarEventParameters[0];
	}
	
	/// <summary>
	/// Reads every event and keeps those whose months bitmask includes the current month. January
	/// is bit 0 (1) and December is bit 11 (2048), so a mask of 6 matches February and March. It
	/// counts first and then copies, so the array is exactly sized. A missing stream returns
	/// without setting eventsRetrieved.
	/// </summary>
	public static void ReadAllCalendarEvents()
	{
		string fullJSONName = s_configPath+s_mapEventsFile;

		XmlSerializer formatter = new XmlSerializer(typeof(CalendarEventParameters[]));
		CalendarEventParameters[] allEvents = null;

		using (Stream stream = TitleContainer.OpenStream(fullJSONName))
		{
			if (stream == null)
			{
				return;
			}

			allEvents = (CalendarEventParameters[])formatter.Deserialize(stream);
			
		}
		
		//Get Calendar Months
		DateTime now = DateTime.Now;
		int monthBitFlag = 1<<(now.Month-1);

		int count = 0;
		for(uint i=0; i<allEvents.Length; ++i){
			if((allEvents[i].months & monthBitFlag) != 0){
				count++;
			}
		}

		events = new CalendarEventParameters[count];
		
		uint k=0;
		for (uint i=0; i<allEvents.Length; ++i) {
			if((allEvents[i].months & monthBitFlag) != 0){
				events[k++] = allEvents[i];
			}
		}
		
		eventsRetrieved = true;
	}

	public static void SetCalendarEvents(string eventsXml)
	{

	}
	
	/// <summary>
	/// Clears both name dictionaries and the placed count, removes the Caldera object and resets
	/// the static setup flag. The events read so far stay cached.
	/// </summary>
	public void RemoveCalendarEvents()
    {
		m_appearanceToGameObjectName.Clear();
		m_gameObjectNameToAppearance.Clear();
		m_numDynamicEventsOnMap = 0;
		RemoveCaldera();
        m_setupCalendarEvents = false;
    }
	
	/// <summary>
	/// Destroy takes effect at the end of the frame, so the object can still be found until then.
	/// </summary>
	public static void RemoveCaldera()
	{
	    GameObject caldera = GameObject.Find("Calendar_Caldera");
        if (caldera != null)
        {
            GameObject.Destroy(caldera);
        }
	}

	/// <summary>
	/// Places decoy travellers only when no real event was placed; otherwise the decoy container is
	/// destroyed. Each of the six "Calendar_Fake" objects rolls 0–99. Rolls of 33 or less destroy
	/// it. Rolls 34–79 may also borrow the paths of unused appearance i. Decoys not on a path get a
	/// random heading and a distinct spawn point.
	/// </summary>
	void SetFakeCalendarObjects()
	{
		if(m_numDynamicEventsOnMap > 0){
			GameObject eventsObj = GameObject.Find("Calendar_Fake_Events");
			if(eventsObj != null){
				GameObject.Destroy(eventsObj);
			}
			return;
		}

		// Setup possible waypoints for events to travel
		List<MapWaypoint> possibleSpawnPoints = new List<MapWaypoint> ();
		GameObject spawnpointsObj = GameObject.Find("Calendar_Fake_Event_Spawnpoints");
		
		if (spawnpointsObj != null) {
			possibleSpawnPoints.AddRange(spawnpointsObj.GetComponentsInChildren<MapWaypoint>());
		}
		
		Vector2 mapBounds = new Vector2 (MapBoundsX, MapBoundsY);

		// One parameter object serves every decoy. Only forwardAngle changes between them.
		CalendarEventParameters fakeParams = new CalendarEventParameters();
		fakeParams.appearance = CalendarEventParameters.Appearance.None;
		fakeParams.coinReward = 2;
		fakeParams.unlockReward = UnlockableItemID.Unlockable_None;
		fakeParams.titleStringId = " ";
		fakeParams.messageStringId = " ";
		fakeParams.movesOnMap = true;
		fakeParams.speed = 2;
		fakeParams.forwardAngle = 0;
		fakeParams.useWake = false;
		fakeParams.appearanceChance = 1;
		
		// Decoys are looked up as "Calendar_Fake0" through "Calendar_Fake5".
		int numFakeObjs = 6;
		int toyShopFadeStartTimestamp = 0;
		CalendarEventObjectScript currentObjScript = null;
		Vector3 pathPos = Vector3.zero;
		for (int i = 0; i < numFakeObjs; ++i) {
			toyShopFadeStartTimestamp = UnityEngine.Random.Range (0, 100);
			
			GameObject currentObj = GameObject.Find ("Calendar_Fake" + i);
			if (currentObj != null && currentObj.GetComponent<CalendarEventObjectScript> () && toyShopFadeStartTimestamp > 33) {
				currentObjScript = currentObj.GetComponent<CalendarEventObjectScript> ();
				
				if (i < m_listOfUnusedAppearances.Count && toyShopFadeStartTimestamp < 80) {
					SetCalendarObjectPath (currentObjScript, m_listOfUnusedAppearances [i]);
				}
				
				if (!currentObjScript.IsFollowingPath()) {
					currentObjScript.AddAvoidObjects (m_avoidableObjects.ToArray ());
					fakeParams.forwardAngle = UnityEngine.Random.Range (0f, 360f);
					
					// If no spawn point is left, pathPos keeps the position from the previous
					// decoy, or Vector3.zero for the first.
					if (possibleSpawnPoints.Count > 0) {
						int index = UnityEngine.Random.Range (0, possibleSpawnPoints.Count);
						pathPos = possibleSpawnPoints [index].transform.position;
						possibleSpawnPoints.RemoveAt (index);
					}
				}
				
				currentObjScript.SetParameters (fakeParams, mapBounds, pathPos);
				currentObjScript.MoveToRandomLocationAlongPath ();
			} else if(currentObj != null) {
				GameObject.Destroy(currentObj);
			}
		}
	}

    /// <summary>
    /// During the zoom demonstration this only swoops back out. Otherwise it pauses the GUI and
    /// acts on currentFocus.name: menu targets open their screen and call Cancel to unpause and
    /// swoop out. Online features first check connectivity and then sign-in. Locations either
    /// travel if unlocked or show the locked-location screen.
    /// </summary>
    public void OnSwoopDone()
    {
		if (demonstratingZoom)
		{
			m_swoopScript.SwoopOut(true, true);	
		}
		else
		{
			GUI.Pause(true);
			switch (currentFocus.name)
			{
			case "Collection":
				GameObject.Find("Collection").GetComponent<TapArea>().RemoveNewMarker();
				GUI.ShowCollection();
				Cancel(null, null);
				break;
			case "Leader Boards":
				if (!Networking.Online.IsOnline)
				{
					GUI.ShowOfflinePopup();
				}
				else if (!XboxLiveManager.Get().IsSignedIn())
				{
					Popup.ShowPopup(() => { return GUI.BuildPopupConfirmationDialog(GUI.Local(XboxLiveManager.UseIOSGameCenter?"GUI_NO_GC_LEADERBOARDS" : "GUI_NO_XBOX_LIVE_LEADERBOARDS"), null); });
				}
				else
				{
					GUI.ScreenManager.ShowScreen(GUI.XBoxLeaderboardScreen);
				}
				Cancel(null, null);
				break;
			case "Achievements":
				if (!Networking.Online.IsOnline)
				{
					GUI.ShowOfflinePopup();
				}
				else if (!XboxLiveManager.Get().IsSignedIn())
				{
					Popup.ShowPopup(() => { return GUI.BuildPopupConfirmationDialog(GUI.Local(XboxLiveManager.UseIOSGameCenter?"GUI_NO_GC_ACHIEVEMENTS" : "GUI_NO_XBOX_LIVE_ACHIEVEMENTS"), null); });
				}
				else
				{
					GUI.ScreenManager.ShowScreen(GUI.AchievementsScreen);
				}
				Cancel(null, null);
				break;
			case "Friends":
				if (!Networking.Online.IsOnline)
				{
					GUI.ShowOfflinePopup();
				}
				else if (!XboxLiveManager.Get().IsSignedIn())
				{
					Popup.ShowPopup(() => { return GUI.BuildPopupConfirmationDialog(GUI.Local(XboxLiveManager.UseIOSGameCenter?"GUI_NO_GC_FRIENDS" : "GUI_NO_XBOX_LIVE_FRIENDS"), null); });
				}
				else
				{
					GUI.ShowFriendSelection();
				}
				Cancel(null, null);
				break;
			case "Trainer Stats":
				GUI.ShowCertificate();
				Cancel(null, null);
				break;
			case "Pet Management":
		        {
			        GUI.TutorialScreen.DestinationScreenName = "Kinectimals";
			        GUI.ScreenManager.ShowScreen(GUI.TutorialScreen);
			        Cancel(null, null);
                }
				break;
			case "Daily Events":
				if (GameState.Cat.IsSleeping)
				{
					GUI.ShowPetSleepingPopup();
				}
				else if (!Networking.Online.IsOnline)
				{
					GUI.ShowOfflinePopup();
				}
				else if (!XboxLiveManager.Get().IsSignedIn())
				{
					GUI.ShowOfflinePopup(true);
				}
				else
				{
					GUI.TutorialScreen.DestinationScreenName = "PackChallenge";
					GUI.ScreenManager.ShowScreen(GUI.TutorialScreen);
				}
				Cancel(null, null);
				break;
			case "Daily News":
				GUI.ShowDailyNews();
				Cancel(null, null);
				break;
			case "CalderaCoin":
				MoneyManager.CollectCalderaCoins();
				GUI.HomeScreen.Init();
				Cancel(null, null);
				break;
			// Stage differs from the default case only in refusing while the pet is asleep. That
			// refusal also cancels the focus.
			case "Stage":
                if (GameState.Cat.IsSleeping)
                {
                    GUI.ShowPetSleepingPopup();
                    Cancel(null, null);
                }
				else if (!currentFocus.GetComponent<TapArea>().locked)
				{
					Travel(false);
				}
				else
				{
					ShowOtherLocationScreen(true);
				}
				break;			
			default:
				if (!currentFocus.GetComponent<TapArea>().locked)
				{
					Travel(false);
				}
				else
				{
					ShowOtherLocationScreen(true);
				}
				break;
			}
		}
	}

    /// <summary>
    /// While a tutorial index is valid, this ends any zoom demonstration, advances and shows the
    /// tutorial, and leaves state as it is. Otherwise the camera returns to Idle. A deferred
    /// level-up notifier appears once no gained levels remain unshown.
    /// </summary>
    public void OnSwoopOutDone()
    {
        if (Tutorial.IsIndexValid())
        {
			if (demonstratingZoom)
			{
				demonstratingZoom = false;
				
				if (m_instrutionPointer != null)
				{
					GUI.Remove (m_instrutionPointer);
					m_instrutionPointer = null;
				}
				Tutorial.AdvanceBreadCrumb();
			}
            Tutorial.ShowTutorial(GUI.HomeScreen);
            Tutorial.RefreshBreadCrumb();
        }
        else
        {
            state = CameraState.Idle;
        }
        if (GUI.HomeScreen.WaitForLevelUpOnMap && GameState.PlayerStats.Temp_LevelsGained <= 0)
        {
            GUI.HomeScreen.WaitForLevelUpOnMap = false;
            // Level up has already completed, so we show the notifier
            GUI.HomeScreen.AddNotifier();
        }
    }

	/// <summary>
	/// Overload that flies coins from the current location, with no source object to follow.
	/// </summary>
	private void SpawnAnimatedCoins(uint coinValue)
    {
        SpawnAnimatedCoins(coinValue, currentLocation.transform.position, null);
    }

    /// <summary>
    /// Breaks the value into coin pickups by strict greater-than comparisons. 50 coins become two
    /// golds of 20, one silver of 5, four coppers of 1 and a final copper of 1, eight pickups in
    /// total. Above 200 the sizes scale instead: 1000 gives gold 100, silver 25 and copper 5, for
    /// 17 pickups. Integer division happens before Ceil, so these sizes round down.
    /// </summary>
    private void SpawnAnimatedCoins(uint coinValue, Vector3 _spawnPoint, GameObject _spawnObject)
    {
        uint goldValue = 20;
        uint silverValue = 5;
        uint copperValue = 1;
        if (coinValue > 200)
        {
            goldValue = (uint)Mathf.Ceil(coinValue / 10);
            silverValue = (uint)Mathf.Ceil(goldValue / 4);
            copperValue = (uint)Mathf.Ceil(goldValue / 20);
        }

        Vector2 screenMidpoint = GUI.HomeScreen.GetGoldContainerCentre();
        Vector3 destination = new Vector3(screenMidpoint.x, screenMidpoint.y, Camera.main.nearClipPlane);

        int valueToSpawn = (int)coinValue;
        while (valueToSpawn > 0)
        {
            if (valueToSpawn > goldValue)
            {
                m_itemsToSpawn.Enqueue(new GainInitializationObject(m_goldCoinPrototype, _spawnPoint, destination, goldValue, _spawnObject));
                valueToSpawn -= (int)goldValue;
            }
            else if (valueToSpawn > silverValue)
            {
                m_itemsToSpawn.Enqueue(new GainInitializationObject(m_silverCoinPrototype, _spawnPoint, destination, silverValue, _spawnObject));
                valueToSpawn -= (int)silverValue;
            }
            else if (valueToSpawn > copperValue)
            {
                m_itemsToSpawn.Enqueue(new GainInitializationObject(m_bronzeCoinPrototype, _spawnPoint, destination, copperValue, _spawnObject));
                valueToSpawn -= (int)copperValue;
            }
            else
            {
                m_itemsToSpawn.Enqueue(new GainInitializationObject(m_bronzeCoinPrototype, _spawnPoint, destination, valueToSpawn, _spawnObject));
                valueToSpawn = 0;
            }
            
        }
    }

    /// <summary>
    /// Overload that flies stars from the current location.
    /// </summary>
    private void SpawnXpStars(float _oldProgress, float _newProgress)
    {
        SpawnXpStars(_oldProgress, _newProgress, currentLocation.transform.position, null);
    }

    /// <summary>
    /// Stars carry value 0, and the bar targets travel in m_nextXpBarProgress instead. A range
    /// larger than ten standard steps is split into ten equal steps. With a step of 0.1, going from
    /// 0.2 to 0.45 enqueues targets 0.3, 0.4 and 0.45.
    /// </summary>
    private void SpawnXpStars(float _oldProgress, float _newProgress, Vector3 _spawnPoint, GameObject _spawnObject)
    {
        float maxProgressPerStar = GUI.HomeScreen.MaxProgressPerStar;
        Vector2 screenMidpoint = GUI.HomeScreen.GetXpContainerCentre();
        Vector3 destination = new Vector3(screenMidpoint.x, screenMidpoint.y, Camera.main.nearClipPlane);

        float xpToSpawn = _newProgress - _oldProgress;
        // Spawn a maximum of 10 stars, with each star being of equal value
        if (xpToSpawn > GUI.HomeScreen.MaxProgressPerStar * 10)
        {
            maxProgressPerStar = xpToSpawn / 10;
        }

        float tempOldProgress = _oldProgress;
        while (xpToSpawn > 0)
        {
            if (xpToSpawn > maxProgressPerStar)
            {
                tempOldProgress += maxProgressPerStar;
            }
            else
            {
                tempOldProgress = _newProgress;
            }

            xpToSpawn -= maxProgressPerStar;

            m_itemsToSpawn.Enqueue(new GainInitializationObject(m_xpStarPrototype, _spawnPoint, destination, 0, _spawnObject));
            m_nextXpBarProgress.Enqueue(tempOldProgress);
        }
    }

    /// <summary>
    /// Overload that flies gems from the current location.
    /// </summary>
    private void SpawnGems(uint _gems)
    {
        SpawnGems(_gems, currentLocation.transform.position, null);
    }

    /// <summary>
    /// Up to 10 gems fly one per pickup. Above that, each pickup carries gems/10, rounded down. For
    /// example, 25 gems give twelve pickups of 2 and a last pickup of 1.
    /// </summary>
    private void SpawnGems(uint _gems, Vector3 _spawnPoint, GameObject _spawnObject)
    {
        Vector2 screenMidpoint = GUI.HomeScreen.GetGemContainerCentre();
        Vector3 destination = new Vector3(screenMidpoint.x, screenMidpoint.y, Camera.main.nearClipPlane);

        int gemsToSpawn = (int)_gems;
        int maxGemsPerGainObj = (_gems > 10) ? (int)Mathf.Ceil(_gems / 10) : 1;

        int currSpawnValue = 0;
        while (gemsToSpawn > 0)
        {
            if (gemsToSpawn > maxGemsPerGainObj)
            {
                currSpawnValue = maxGemsPerGainObj;
            }
            else
            {
                currSpawnValue = gemsToSpawn;
            }

            gemsToSpawn -= maxGemsPerGainObj;
            m_itemsToSpawn.Enqueue(new GainInitializationObject(m_gemPrototype, _spawnPoint, destination, currSpawnValue, _spawnObject));
        }
    }

    /// <summary>
    /// Unpacks a queued spawn request.
    /// </summary>
    private GameObject SpawnGain(GainInitializationObject _initObj)
    {
        return SpawnGain(_initObj.prototype, _initObj.spawnPosition, _initObj.destination, _initObj.gainValue, _initObj.spawnObject);
    }

    /// <summary>
    /// Clones the prototype and restores its exact name, without the "(Clone)" suffix Instantiate
    /// adds, because OnSpawnReachedLocation switches on that name. A live source object's current
    /// position beats the stored point. Each pickup gets a random opening fling of x in ±60 and z
    /// in 60–80 before homing on its destination.
    /// </summary>
    private GameObject SpawnGain(GameObject _prototype, Vector3 _spawnPosition, Vector3 _destination, float _value, GameObject _spawnObject)
    {
        GameObject clonedGainObj = Instantiate(_prototype) as GameObject;
        clonedGainObj.name = _prototype.name;
        Vector3 spawnPos;

        if (_spawnObject == null)
        {
            spawnPos = _spawnPosition;
        }
        else
        {
            spawnPos = _spawnObject.transform.position;
        }

        FlyToScreenLocation spawnScript = clonedGainObj.AddComponent<FlyToScreenLocation>();
        // spawn a random speed for the object to begin to fling
        spawnScript.SetFlyToScreenInfo(spawnPos, _destination, new Vector3(UnityEngine.Random.Range(-60f,60f), 0f, UnityEngine.Random.Range(60f, 80f)), 0.05f, 0.75f, 20, OnSpawnReachedLocation);
        spawnScript.SetObjectValue(_value);
        spawnScript.ShouldScale = true;
        spawnScript.MaxSpeed = 128f;
        spawnScript.Acceleration = 30f;
        return clonedGainObj;
    }

    /// <summary>
    /// Credits the HUD when a pickup lands. Each arriving star takes the next queued XP target, in
    /// arrival order. Removing the sender from m_spawnedItems frees a slot under MaxNumSpawnedItems
    /// before the object is destroyed.
    /// </summary>
    private void OnSpawnReachedLocation(GameObject _sender)
    {
        switch (_sender.name)
        {
            case "Coins_Bronze":
            case "Coins_Silver":
            case "Coins_Gold":
                uint coinValue = (uint)_sender.GetComponent<FlyToScreenLocation>().GetObjectValue();
                GUI.HomeScreen.IncrementGoldCount(coinValue);
                GUI.PlayOneShot(AudioLibrary.GetClip("GUI_Add_Coin"));
                break;
            case "XP_Star":
                 if (m_nextXpBarProgress.Count > 0)
                 {
                     GUI.HomeScreen.MoveXPToProgress(m_nextXpBarProgress.Dequeue());
                 }
                GUI.PlayOneShot(AudioLibrary.GetClip("GUI_Add_XP"));
                break;
            case "Gem_Gain":
                uint gemValue = (uint)_sender.GetComponent<FlyToScreenLocation>().GetObjectValue();
                GUI.HomeScreen.IncrementGemCount(gemValue);
                GUI.PlayOneShot(AudioLibrary.GetClip("GUI_Add_Coin"));
                break;
        }
        m_spawnedItems.Remove(_sender);
        Destroy(_sender);
	}
	
	/// <summary>
	/// Charges only if the level requirement is met, in gems when GemPrice is non-zero and in coins
	/// otherwise. The save flag is set either way. If UnlockItem didn't add the item, the screen is
	/// cancelled instead of playing the tap area's unlock.
	/// </summary>
	public void Unlock(object _s, GUIButton.ButtonEventArgs _args)
    {
        UnlockableItemID unlockedId = MapLocations[currentFocus.name].UnlockableId;
        MapLocation loc = MapLocations[currentFocus.name];
        if (loc.UnlockLevel <= GameState.PlayerStats.Level)
        {
	        if (loc.GemPrice != 0) 
	        {
				GameState.SpendGems((uint)loc.DiscountGemPrice, (uint)unlockedId);
	        }
	        else 
	        {
		        GameState.SpendCoins((uint)loc.DiscountCoinPrice, (uint)unlockedId);
	        }
        }
        GameController.ForceSaveSoon = true;
        GameState.UnlockItem(unlockedId);
        if (GameState.UnlockedItems.ContainsKey(unlockedId))
        {
			currentFocus.GetComponent<TapArea>().Unlock();	
        }
        else
        {
            Cancel(_s, _args);
        }

    }

    /// <summary>
    /// Locks the camera and clears the screen so the unlock animation plays on an unpaused map.
    /// </summary>
    public void OnUnlockBegin()
    {
        state = CameraState.Locked;
        GUI.ScreenManager.UnshowScreen();
        GUI.Pause(false);
    }

    /// <summary>
    /// Stage travels without pushing a screen (Travel(null, null) ends in Travel(true)). Every
    /// other location pushes the current-location screen.
    /// </summary>
    public void OnUnlockDone()
    {
        if (currentFocus != null)
        {
            if ("Stage" == currentFocus.name)
            {
                Travel(null, null);
            }
            else
            {
                Travel(false);
            }
        }
    }

    public void Travel(object _s, GUIButton.ButtonEventArgs _args)
    {
        Travel(true);
    }

    /// <summary>
    /// Makes the focus the current location and records it as the last visit. It becomes the home
    /// environment unless it is the Stage. The new marker is then cleared and the location screen
    /// shown.
    /// </summary>
    public void Travel(bool _noPush)
    {
        currentLocation = currentFocus;
		GameState.LastMapLocation = MapLocations[currentLocation.name].UnlockableId;
        if (GameState.LastMapLocation != UnlockableItemID.Environment_Stage)
        {
            GameState.HomeEnvironment = GameState.LastMapLocation;
        }
        currentFocus.GetComponent<TapArea>().RemoveNewMarker();
        ShowCurrentLocationScreen(_noPush);
    }

    /// <summary>
    /// Unpauses, swoops out and deselects the focused tap area. It is safe to call with no focus.
    /// </summary>
    public void Cancel(object _s, GUIButton.ButtonEventArgs _args)
    {
        GUI.Pause(false);
        m_swoopScript.SwoopOut(false);
        if (currentFocus != null)
        {
            currentFocus.GetComponent<TapArea>().selected = false;
            currentFocus = null;
        }
    }

    #region Event Methods
    /// <summary>
    /// True while any gain is queued globally, waiting to spawn or still in flight.
    /// </summary>
    private bool AreSpawnItemsInTransit()
    {
        return m_spawnedItems.Count > 0 ||
            m_itemsToSpawn.Count > 0 ||
            MoneyManager.MoneyGains.Count > 0 ||
            MoneyManager.GemGains.Count > 0 || 
            LevelProgressManager.LevelProgressChanges.Count > 0;
    }

    /// <summary>
    /// Converts a calendar object's rewards and awards them under the object's name, so UpdateGains
    /// flies the pickups from it.
    /// </summary>
    private void EnqueueRewards(CalendarEventObjectScript _objScript)
    {
        uint coinReward = (uint)_objScript.GetCoinReward();
        uint gemReward = (uint)_objScript.GetGemReward();
        uint xpReward = (uint)_objScript.GetXpReward();
        UnlockableItemID itemReward = (UnlockableItemID)_objScript.GetUnlockReward();

        // Give extra rewards based on level
        xpReward = (uint)(xpReward * (float)GameState.PlayerStats.GetXPRequiredForLevel() / (float)(GameState.PlayerStats.Level * GameState.PlayerStats.GetXPRequiredForLevel(1)));
        // XP is scaled by the current level's requirement over level times the first level's
        // requirement. With 300, level 3 and 50, a reward of 10 becomes 10·300/150 = 20. Coins
        // gain 50% per level above 1: 10 at level 3 becomes 10 + 20·0.5 = 20.
        coinReward = (uint)(coinReward + (uint)(coinReward * (GameState.PlayerStats.Level - 1)) * 0.5f);

        if (coinReward > 0)
        {
            MoneyManager.Award(coinReward, _objScript.gameObject.name, true);
        }

        if (gemReward > 0)
        {
            MoneyManager.AwardGems(gemReward, _objScript.gameObject.name, true);
        }

        if (xpReward > 0)
        {
            LevelProgressManager.Award(xpReward, _objScript.gameObject.name);
        }

        // The outer test already rules out owned items, so the branch depends only on the locked
        // and shop tables: locked but not in the shop, in the shop, or in neither. Every path
        // gives the item, and the notifier key is "GUI_" followed by the item's name.
        if (itemReward != UnlockableItemID.Unlockable_None && !GameState.UnlockedItems.ContainsKey(itemReward))
        {
			bool itemGiven =false;
            if (GameState.LockedItems.ContainsKey(itemReward) && !GameState.UnlockedItems.ContainsKey(itemReward) && !GameState.ShopUnlockableItems.ContainsKey(itemReward))
            {
                GameState.UnlockAndGiveToPlayer(itemReward);
				itemGiven =true;
            }
            else if (!GameState.UnlockedItems.ContainsKey(itemReward) && GameState.ShopUnlockableItems.ContainsKey(itemReward))
            {
                GameState.UnlockAndRemoveFromShop(itemReward);
				itemGiven =true;
            }
            else if (!GameState.ShopUnlockableItems.ContainsKey(itemReward) && !GameState.UnlockedItems.ContainsKey(itemReward))
            {
                GameState.UnlockItem(itemReward);
				itemGiven =true;
            }
			
			if(itemGiven)
			{
				FrontEnd.Notifier.ShowBasicNotifier("GUI_" + itemReward, null);
			}
        }
    }
    #endregion

    #region Plane Methods
    /// <summary>
    /// These forward to the PlaneFlight component on the "BiPlane" object that Start found.
    /// </summary>
    public void DoABarrelRoll()
    {
        m_planeObject.GetComponent<PlaneFlight>().DoABarrelRoll();
    }

    public void DoAVerticalLoop()
    {
        m_planeObject.GetComponent<PlaneFlight>().DoVerticalLoop();
    }

    public void SetPlaneTargePosition(Vector3 _target)
    {
        m_planeObject.GetComponent<PlaneFlight>().SetTargetScreenPosition(_target);
    }

    public void ResetPlaneTargetPosition()
    {
        m_planeObject.GetComponent<PlaneFlight>().ResetTargetScreenPosition();
    }
    #endregion

    /// <summary>
    /// Only acts when "Daily News" exists and its cached transform is still alive. The transform is
    /// refetched by scene name before the marker is shown or removed.
    /// </summary>
    public void ManageNewMarkerForDailyNews(bool _show)
    {
        if (MapLogic.MapLocations.ContainsKey("Daily News"))
        {
            MapLocation loc = MapLogic.MapLocations["Daily News"];
            if (loc.LocationTransform)
            {
                // Cache the gameobjects into the mapLocation object
                loc.LocationTransform = GameObject.Find(loc.SceneName).transform;
                TapArea area = loc.LocationTransform.GetComponent<TapArea>();
                if (_show)
                {
                    area.AddNewMarker();
                }
                else
                {
                    area.RemoveNewMarker();
                }
            }
        }
    }
	
	/// <summary>
	/// Loads the table if needed, then returns the first location with the given id in dictionary
	/// order, or null when none matches.
	/// </summary>
	public static MapLocation FindMapLocationByID(UnlockableItemID id)
	{
		if (MapLogic.MapLocations == null)
		{
			ReadMapLocations();
		}
		
		foreach (KeyValuePair<string,MapLocation> kvp in MapLogic.MapLocations)
		{
			if (kvp.Value.UnlockableId == id)
				return kvp.Value;
		}
		
		return null;
	}
}
