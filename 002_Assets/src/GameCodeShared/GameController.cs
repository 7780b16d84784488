/*
 * Runs the game session from static state. It creates or resets the saved state, then moves the
 * pet between environments, the stage, mini-games and challenges, keeping the matching
 * ResourceManager groups loaded. Group names come from enum names via ToString, plus a dirt group
 * built from the pet's dirt map index and the ground type of the environment. The flags
 * LoadedGameStateResources, LoadedEnvironment, LoadedCollarModels and LoadedPendantModel record
 * what is loaded, so the change methods unload an old group before loading the new one. Nearly
 * every method reads GameState, so SetupNewGame, which calls GameState.Init, or EnsureGameState
 * must run first.
 */
using UnityEngine;
using System;
using Resource;

namespace GameCodeShared
{
	public class GameController
	{
		/// <summary>
		/// Created lazily by the ResManager getter. Assigning null through the setter makes the
		/// next read build a fresh ResourceManager.
		/// </summary>
		static ResourceManager m_resManager = null;
		public static ResourceManager ResManager
		{
			get {
				if (m_resManager == null) {
					m_resManager = new ResourceManager();
				}
				return m_resManager; 
			}
			set {
				m_resManager = value;
			}
		}
		
		public static bool IsFinal { get; set; }
		public static bool ConnectedToGamerServices { get; set; }
		public static bool AllowGamerServices { get; set; }
						
		public static bool BlurToBlack = false;


		/// <summary>
		/// Number of entries between automatic saves. The count is kept in
		/// s_mainInteractionEntryCount, which OnStartingMainInteraction and OnStartingMap share, so
		/// entries to either one add to the same count.
		/// </summary>
		private const uint c_autoSaveDelay = 20;
		
		public static string CurrentLanguage { get; private set; }
		public static bool ForceSaveSoon { get; set; }
		
		static bool LoadedGameStateResources = false;
		
		static UnlockableItemID s_loadedEnvironmentMember = UnlockableItemID.Unlockable_None;
		public static UnlockableItemID LoadedEnvironment {
				get { return s_loadedEnvironmentMember; } 
				private set { s_loadedEnvironmentMember = value; }
		}
		/// <summary>
		/// Stays at CollarType.Num until LoadCollarResources sets it from the collar being loaded.
		/// </summary>
		public static CollarType CurrentCollarType = CollarType.Num;
		static bool LoadedCollarModels = false;
		static bool LoadedPendantModel = false;
		
		public static bool Paused
		{
			// Paused only when the time scale is exactly zero. Unpausing always writes 1, so any
			// other time scale in use is replaced.
			get { return Time.timeScale == 0.0f; }
			set { Time.timeScale = value ? 0 : 1; }
		}
		
		/// <summary>
		/// Supplied from outside this class. While it is null, IsLowMemoryDevice returns false.
		/// </summary>
		public static Func<long> GetAppMemoryLimit;
		
		private static bool IsRetinaDisplay()
		{
			// Width and height are in pixels. For example, a 1024x600 screen returns true and a
			// 1024x768 screen returns false.
			if (Screen.width > 900 && Screen.height < 700)
				return true;
			
			return false;
		}
		
		public static bool IsLowMemoryDevice()
		{
			// There are some places our code that can use memory estimation to make 
			// smarter choices or showing less detailed content on low memory divices
			
			if (GameController.GetAppMemoryLimit != null) {
				// 200 * 1024 * 1024 = 209,715,200 bytes. A limit under that counts as low memory.
				long lowmemdevice_limit = 200 * 1024 * 1024;
				return GameController.GetAppMemoryLimit() < lowmemdevice_limit;
			}
			return false;
		}
		
		private static bool s_doneStartup = false;
		public static void EnsureGameState()
		{
			// The startup runs once per process, and the flag is set before the work starts.
			if (!s_doneStartup)
			{
				s_doneStartup = true;
				SetupNewGame(false);
				// SetupNewGame has already built a default store, so Load replaces it only when a
				// valid save file exists; otherwise the defaults stay. The play session counter is
				// then raised on whichever store won.
				GameState.Load();
				GameState.NumPlaySessions += 1;
				SetLanguage(LocalisedText.GetNaturalLanguage());
			}
		}
		
		public static void ResetGame( bool _isnew )
		{
			UnityEngine.Debug.Log("GameController:ResetGame");
	
			// This must come before GameState.Clear, because the unload reads GameState.Cat, which
			// depends on the store that Clear sets to null.
			UnloadGameStateResources();
			
			if( FrontEnd.GUI.FreePlayScreen != null )
			{
				FrontEnd.GUI.FreePlayScreen.CurrentMapLocation = null;
			}

			UnlockManager.Clear();
			MoneyManager.Clear();
			MoneyManager.ClearGemQueue();
			GameState.Clear();
			// After Clear the store is null, so GameState.Init inside SetupNewGame builds a fresh
			// one seeded from the tuning.
			SetupNewGame(_isnew);
		}
	
		/// <summary>
		/// Reset to 0 after each successful automatic save.
		/// </summary>
		private static uint s_mainInteractionEntryCount = 0;
		public static void OnStartingMainInteraction()
		{
			GameState.UpdateDaysPlayed();
			
			MiniGameSetup.Challenge = null;
			GameState.ReplayCompleteChallenge = false;
			
			// save on every 20th entry
			if (ForceSaveSoon || (++s_mainInteractionEntryCount % c_autoSaveDelay) == 0)
			{
                // While the tutorial index is valid, the save is skipped and ForceSaveSoon stays
                // set, so the next entry tries again. When ForceSaveSoon is true the ||
                // short-circuits and the counter is not incremented. Example: a count of 19
                // becomes 20, 20 % 20 == 0, so the state is saved and the count goes back to 0.
                if (!Tutorial.IsIndexValid())
				{
					GameState.ForceSave();
					ForceSaveSoon = false;
					s_mainInteractionEntryCount = 0;
				}
			}   
		}
		
		public static void OnStartingMap()
		{
			// Only the date part is compared, so entering the map several times on one day resets
			// the events only once.
			DateTime lastCheckedEventsDate_old = GameState.LastDayCalendarEventChecked;
			
			if( lastCheckedEventsDate_old.Date != DateTime.Now.Date ) // Day Rollover
			{
				Dbg.Log("OnStartingMap day has rolled over, resetting things");
				// remember current date so we don't keep resetting
				GameState.LastDayCalendarEventChecked = DateTime.Now.Date;
						
				MapLogic.ResetEventsRetrieved();
				
				// mark every calendar event as not collected today
				foreach( CalendarEventParameters.Appearance appearance in Enum.GetValues( typeof(CalendarEventParameters.Appearance) ) )
				{
					// None is not a real appearance, so it gets no entry.
					if(appearance == CalendarEventParameters.Appearance.None)
						continue;
					
					// An appearance missing from the dictionary, for example after loading an
					// older save, is added. One already present is cleared.
					if(!GameState.CalendarEventHasBeenCollectedToday.ContainsKey(appearance))
						GameState.CalendarEventHasBeenCollectedToday.Add(appearance, false);
					else
						GameState.CalendarEventHasBeenCollectedToday[appearance] = false;
				}
			}
			
			// save on every 20th entry
			if (ForceSaveSoon || (++s_mainInteractionEntryCount % c_autoSaveDelay) == 0)
			{				
				// Same save rule as in OnStartingMainInteraction, using the shared counter.
				if (!Tutorial.IsIndexValid())
				{
					GameState.ForceSave();
					ForceSaveSoon = false;
					s_mainInteractionEntryCount = 0;
				}
            }  
		}
		
		public static void SetLanguage(string _langCode)
		{
			if( _langCode == null )
				_langCode = "en";
			
			//load the language file
			LocalisedText.SafeLoadLanguage(_langCode);
			// The current language is read back from LocalisedText instead of being copied from
			// _langCode.
			CurrentLanguage = LocalisedText.LoadedLanguage;	
		}
	
		
		public static UnlockableItemID InitialEnvironment {get {return UnlockableItemID.Environment_DogCity;}}
		/// <summary>
		/// GameState.Init leaves an existing store untouched, so on a loaded game this only adds
		/// the starting unlocks if they are missing. The Touch calls index the dictionaries
		/// directly, so those entries must exist, which Init and the UnlockItem calls above ensure
		/// for a new store.
		/// </summary>
		public static void SetupNewGame(bool _isnew)
		{
			//make sure all item types have an initialized state
			GameState.Init();
			
			//all of our initial unlocks & settings go in here
			GameState.UnlockItem(InitialEnvironment);
			GameState.UnlockItem(UnlockableItemID.Environment_Stage);
			UnlockManager.Init();
			UnlockManager.Clear();

			GameState.HomeEnvironment = InitialEnvironment;
			GameState.UnlockedItems[GameState.HomeEnvironment].Touch();
			GameState.UnlockedCats[GameState.Cat.Breed].Touch();
			GameState.UnlockedItems[UnlockableItemID.Collar_None].Touch();
			GameState.UnlockedItems[UnlockableItemID.Pendant_None].Touch();
		}
		
		//////////////////////////////
		// RESOURCE LOAD/UNLOAD
	
		
		
		static void LoadCollarResources(UnlockableItemID _id)
		{
			// The first call loads one group for every CollarType name. The flag is never cleared,
			// so those groups stay loaded for the rest of the process.
			if (!LoadedCollarModels)
			{
				foreach (CollarType alltype in Enum.GetValues(typeof(CollarType)))
				{
					ResManager.LoadSeparateGroup(alltype.ToString());
				}
				LoadedCollarModels = true;
			}
			// The per-item group is loaded on every call, keyed by the item's enum name.
			CurrentCollarType = _id.GetCollarType();
			ResManager.LoadSeparateGroup(_id.ToString());
		}
		
		static void UnloadCollarResources(UnlockableItemID _id)
		{
			ResManager.UnloadSeparateGroup(_id.ToString());
			// We never unload the models because the enum values
			//are reused across games
		}
		
		static void LoadPendantResources(UnlockableItemID _id)
		{
			if (!LoadedPendantModel)
			{
				// The shared "Pendant" group is loaded once. After that, only the per-item group
				// changes.
				ResManager.LoadSeparateGroup("Pendant");
				LoadedPendantModel = true;
			}
			
			ResManager.LoadSeparateGroup(_id.ToString());
		}
		
		static void UnloadPendantResources(UnlockableItemID _id)
		{
			ResManager.UnloadSeparateGroup(_id.ToString());
			// We never unload the models because the enum values
			//are reused across games
		}
		
		static void LoadEnvironmentResources(UnlockableItemID _id)
		{
			ResManager.LoadSeparateGroup(_id.ToString());
			// This records the active environment. UnloadEnvironmentResources and the dirt group
			// name both depend on it.
			LoadedEnvironment = _id;
		}
		
		static void UnloadEnvironmentResources()
		{
			//special case for stage sounds
			if (LoadedEnvironment == UnlockableItemID.Environment_Stage)
			{
				ResManager.UnloadSeparateGroup("Environment_Stage_Sounds");
			}
			// Unlockable_None means no environment group is loaded, so there is nothing to unload.
			if (LoadedEnvironment != UnlockableItemID.Unlockable_None)
			{
				ResManager.UnloadSeparateGroup(LoadedEnvironment.ToString());
			}
			LoadedEnvironment = UnlockableItemID.Unlockable_None;
		}
		
		static string GetDirtResGroupName( CatID _breed, UnlockableItemID _env )
		{
			string env;
			// Maps the environment to a ground type. For example, a breed whose dirt map index is
			// 3 gives "Cat_3_Sand" on the beach and "Cat_3_Dust" in the city or on the stage. Any
			// unlisted value, including Unlockable_None, falls to "Mud". Several environments
			// share a name, so moving between them needs no dirt reload.
			switch (_env)
			{
			case UnlockableItemID.Environment_Beach: env = "Sand"; break;
			case UnlockableItemID.Environment_Glacier: env = "Snow"; break;
			case UnlockableItemID.Environment_Stage: env = "Dust"; break;
			case UnlockableItemID.Environment_BearTrees: env = "Mud"; break;
			case UnlockableItemID.Environment_DogCity: env = "Dust"; break;
			case UnlockableItemID.Environment_DogBasketball: env = "Dust"; break;
			case UnlockableItemID.Environment_DogDocks: env = "Dust"; break;
			case UnlockableItemID.Environment_DogRooftop: env = "Dust"; break;
			case UnlockableItemID.Environment_DogFairground: env = "Dust"; break;
			default: env = "Mud"; break;
			}
			
			return "Cat_" + _breed.GetDirtMapIdx() + "_" + env;
		}
		
		static void LoadDirtResources(CatID _breed, UnlockableItemID _env)
		{
			ResManager.LoadSeparateGroup(GetDirtResGroupName(_breed,_env));
		}
		
		static void UnloadDirtResources(CatID _breed, UnlockableItemID _env)
		{
			ResManager.UnloadSeparateGroup(GetDirtResGroupName(_breed,_env));
		}
				
		public static void LoadGameStateResources()
		{
			if (!LoadedGameStateResources)
			{
				LoadCollarResources(GameState.Cat.Collar);
				LoadPendantResources(GameState.Cat.Pendant);
				
				// The stage is never kept as the home environment. A home saved as the stage is
				// moved back to the initial environment.
				if (GameState.HomeEnvironment == UnlockableItemID.Environment_Stage)
					GameState.HomeEnvironment = GameController.InitialEnvironment;
				
				if (GameState.LastMapLocation != GameState.HomeEnvironment)
					GameState.LastMapLocation = GameState.HomeEnvironment;
				
				// If the stage is already active, it stays loaded and the home environment is not
				// loaded over it.
				if (LoadedEnvironment != UnlockableItemID.Environment_Stage)
				{
					LoadEnvironmentResources(GameState.HomeEnvironment);
				}
					
				// The dirt group follows whatever is now active, either the home environment or
				// the stage.
				LoadDirtResources(GameState.Cat.Breed, LoadedEnvironment);
				
				LoadedGameStateResources = true;
			}
		}
		
		public static void UnloadGameStateResources()
		{
			if (LoadedGameStateResources)
			{
				// Dirt is unloaded before the environment, because UnloadEnvironmentResources sets
				// LoadedEnvironment to None and the dirt group name is built from it.
				UnloadCollarResources(GameState.Cat.Collar);
				UnloadPendantResources(GameState.Cat.Pendant);
				UnloadDirtResources(GameState.Cat.Breed, LoadedEnvironment);
				UnloadEnvironmentResources();
				
				LoadedGameStateResources = false;
			}
		}
		
		//////////////////////////////
		// ITEM SELECTION
		
		public static void ChangeCat(CatID _breed)
		{
			// Also runs for the current breed when it has never been played, so a first adoption
			// still applies the choice and the "Adopt" action.
			if( _breed != GameState.Cat.Breed || GameState.UnlockedCats[_breed].PlayCount == 0 )
			{
				// The collar and pendant belong to the current cat's data. They are captured here
				// because ChooseNewCat switches GameState.Cat to the new breed.
				UnlockableItemID oldCollar = GameState.Cat.Collar;
				UnlockableItemID oldPendant = GameState.Cat.Pendant;
				
				// The names are compared before ChooseNewCat changes the breed. Two breeds with
				// the same dirt map index give the same name, so no reload happens.
				if( LoadedGameStateResources && GetDirtResGroupName(GameState.Cat.Breed, LoadedEnvironment) != GetDirtResGroupName(_breed, LoadedEnvironment) )
				{
					UnloadDirtResources(GameState.Cat.Breed, LoadedEnvironment);
					LoadDirtResources(_breed, LoadedEnvironment);
				}
				
				GameState.ChooseNewCat(_breed);
				Networking.Online.SetUserProfileDirt();
				// The choice is saved straight away instead of waiting for the automatic save
				// count.
				GameState.ForceSave();
				
				if (LoadedGameStateResources)
				{
					// Groups are swapped only while game-state resources are loaded. Otherwise
					// LoadGameStateResources picks up the new items later.
					if (oldCollar != GameState.Cat.Collar)
					{
						UnloadCollarResources(oldCollar);
						LoadCollarResources(GameState.Cat.Collar);
					}
					if (oldPendant != GameState.Cat.Pendant)
					{
						UnloadPendantResources(oldPendant);
						LoadPendantResources(GameState.Cat.Pendant);
					}
				}
				
				MainInteractionScript.ApplyAction("Adopt");
			}
		}
		
		public static void ChangeCollar(UnlockableItemID _collar)
		{
			if( _collar != GameState.Cat.Collar )
			{
				// When resources are not loaded, only the state changes; LoadGameStateResources
				// loads the new collar group later.
				if (LoadedGameStateResources)
				{
					UnloadCollarResources(GameState.Cat.Collar);
					LoadCollarResources(_collar);
				}
				GameState.Cat.Collar = _collar;
				// The indexer requires _collar to be in UnlockedItems, so only unlocked collars
				// can be passed in.
				GameState.UnlockedItems[_collar].Touch();
			}
		}
		
		public static void ChangePendant(UnlockableItemID _pendant)
		{
			if( _pendant != GameState.Cat.Pendant )
			{
				// The same rule as ChangeCollar: the old group is swapped only while resources are
				// loaded, and _pendant must be in UnlockedItems.
				if (LoadedGameStateResources)
				{
					UnloadPendantResources(GameState.Cat.Pendant);
					LoadPendantResources(_pendant);
				}
				GameState.Cat.Pendant = _pendant;
				GameState.UnlockedItems[_pendant].Touch();
			}
		}
		
		public static void PlaceStageBackground(UnlockableItemID _background)
		{
			// Each of the three placement methods creates a stage inventory event and touches the
			// item, which must already be in UnlockedItems.
			StageInventoryEvent.CreateEvent(_background);
			GameState.UnlockedItems[_background].Touch();
		}
		
		public static void PlaceStageForeground(UnlockableItemID _foreground)
		{
			StageInventoryEvent.CreateEvent(_foreground);
			GameState.UnlockedItems[_foreground].Touch();
		}
		
		public static void PlaceStageProp(UnlockableItemID _prop)
		{
			StageInventoryEvent.CreateEvent(_prop);
			GameState.UnlockedItems[_prop].Touch();
		}
		
		public static void GiveXPReward(XPRewardType _type)
		{
			GameState.GiveXPReward( _type );
		}
		
		public static void AwardGem()
		{
			// Counts as an earned gem, so the lifetime and session gem totals rise too.
			GameState.ReceiveEarnedGems(1);
		}
		
		//////////////////////////////
		// LEVEL LOADING
		
		public static void LoadHomeEnvironment(UnlockableItemID _env)
		{
			UnityEngine.Debug.Log("Loading Home Environment: " + _env); 
			// The new home environment is stored before the load, so it is kept even when it is
			// already the loaded environment and LoadEnvironment returns false.
			GameState.HomeEnvironment = _env;
			LoadEnvironment(_env);
			MainInteractionScript.ApplyAction("Arrive");
		}
		
		public static void LoadHomeEnvironment()
		{
			LoadEnvironment(GameState.HomeEnvironment);
			MainInteractionScript.ApplyAction("Arrive");
		}
		
		public static bool LoadStage()
		{
			// Unlike LoadEnvironment with the stage, this loads no group named for the stage
			// itself, only the stage sounds. It returns false when the stage is already active.
			if (LoadedEnvironment != UnlockableItemID.Environment_Stage)
			{
				// Captured because UnloadEnvironmentResources resets LoadedEnvironment to None.
				UnlockableItemID oldEnv = LoadedEnvironment;
				UnloadEnvironmentResources();
				LoadedEnvironment = UnlockableItemID.Environment_Stage;
				// Example: moving from the beach ("Sand") to the stage ("Dust") swaps the dirt
				// group. Moving from the city, which is also "Dust", keeps it.
				if (GetDirtResGroupName(GameState.Cat.Breed, oldEnv) != GetDirtResGroupName(GameState.Cat.Breed, LoadedEnvironment))
				{
					UnloadDirtResources(GameState.Cat.Breed, oldEnv);
					LoadDirtResources(GameState.Cat.Breed, LoadedEnvironment);
				}
				
				//stage is a custom environment and won't hit this case
				if (GameState.UnlockedItems.ContainsKey(UnlockableItemID.Environment_Stage))
					GameState.UnlockedItems[UnlockableItemID.Environment_Stage].Touch();

				//special case for stage sounds
				ResManager.LoadSeparateGroup("Environment_Stage_Sounds");
				
				return true;
			}
			return false;
		}
		
		public static bool LoadEnvironment( UnlockableItemID _env )
		{
			UnityEngine.Debug.Log("Loading environment: " + _env); 
			// Returns false, changing nothing, when _env is already loaded.
			if( _env != LoadedEnvironment )
			{
				// Captured before UnloadEnvironmentResources resets LoadedEnvironment, so the dirt
				// swap can compare the old and new names.
				UnlockableItemID oldEnv = LoadedEnvironment;
				UnloadEnvironmentResources();
				LoadEnvironmentResources(_env);
				if (GetDirtResGroupName(GameState.Cat.Breed, oldEnv) != GetDirtResGroupName(GameState.Cat.Breed, _env))
				{
					UnloadDirtResources(GameState.Cat.Breed, oldEnv);
					LoadDirtResources(GameState.Cat.Breed, _env);
				}
				
				//stage is a custom environment and won't hit this case
				if (GameState.UnlockedItems.ContainsKey(_env))
					GameState.UnlockedItems[_env].Touch();
				
				//special case for stage sounds
				if (_env == UnlockableItemID.Environment_Stage)
					ResManager.LoadSeparateGroup("Environment_Stage_Sounds");
				
				return true;
			}
            return false;
        }
		
		public static void LaunchMiniGame( UnlockableItemID _item )
		{		
			//set MiniGameSetup
			MiniGameSetup.PlayItem = _item;
			MiniGameSetup.Challenge = null;
			// _item must be in UnlockedItems or the indexer fails.
			GameState.UnlockedItems[_item].Touch();
			GameState.ReplayCompleteChallenge = false;
			// Each game unloads the GUI groups it does not use and keeps its own; for example,
			// SmallBall keeps "GUISmallBalls". The trick game drops only the stage props, and the
			// camera drops nothing. Any other type goes back to the main interaction.
			switch(_item.Type())
			{
			case UnlockableType.TrickWhistle:
				ResManager.UnloadGroup("GUIStageProps");
				LevelLoader.LoadLevel("TricksGame");
				break;
			case UnlockableType.StopWatch:
				ResManager.UnloadGroup("GUICollars");
				ResManager.UnloadGroup("GUIPendants");
				ResManager.UnloadGroup("GUISmallBalls");
				ResManager.UnloadGroup("GUILargeBalls");
				ResManager.UnloadGroup("GUISkipping");
				ResManager.UnloadGroup("GUIFlyingDiscs");
				ResManager.UnloadGroup("GUIStageProps");
				LevelLoader.LoadLevel("AgilityGame");
				break;
			case UnlockableType.Camera:
				LevelLoader.LoadLevel("PhotoCat");
				break;
			case UnlockableType.FlyingDisc:
				ResManager.UnloadGroup("GUICollars");
				ResManager.UnloadGroup("GUIPendants");
				ResManager.UnloadGroup("GUISmallBalls");
				ResManager.UnloadGroup("GUILargeBalls");
				ResManager.UnloadGroup("GUISkipping");
				ResManager.UnloadGroup("GUIStageProps");
				LevelLoader.LoadLevel("ThrowingGame");
				break;
			case UnlockableType.SmallBall:
				ResManager.UnloadGroup("GUICollars");
				ResManager.UnloadGroup("GUIPendants");
				ResManager.UnloadGroup("GUILargeBalls");
				ResManager.UnloadGroup("GUISkipping");
				ResManager.UnloadGroup("GUIFlyingDiscs");
				ResManager.UnloadGroup("GUIStageProps");
				LevelLoader.LoadLevel("ThrowingGame");
				break;
			case UnlockableType.LargeBall:
				ResManager.UnloadGroup("GUICollars");
				ResManager.UnloadGroup("GUIPendants");
				ResManager.UnloadGroup("GUISmallBalls");
				ResManager.UnloadGroup("GUISkipping");
				ResManager.UnloadGroup("GUIFlyingDiscs");
				ResManager.UnloadGroup("GUIStageProps");
				LevelLoader.LoadLevel("BattingGame");
				break;
			case UnlockableType.SkippingRope:
				ResManager.UnloadGroup("GUICollars");
				ResManager.UnloadGroup("GUIPendants");
				ResManager.UnloadGroup("GUISmallBalls");
				ResManager.UnloadGroup("GUILargeBalls");
				ResManager.UnloadGroup("GUIFlyingDiscs");
				ResManager.UnloadGroup("GUIStageProps");
				LevelLoader.LoadLevel("SkippingGame");
				break;
				
			default:
				MainInteractionScript.ApplyAction("Arrive");
				LevelLoader.LoadLevel("MainInteraction");
				break;
			}
		}

		public static IChallengeSetup GetChallenge(ChallengeID _challengeID)
		{
			return ChallengeBank.Get().GetChallenge(_challengeID);
		}

		public static void LaunchChallenge(IChallengeSetup _challenge)
		{
			//set MiniGameSetup
			MiniGameSetup.PlayItem = _challenge.PlayItem;
			MiniGameSetup.Challenge = _challenge;
			// The unload lists match LaunchMiniGame except for the trick whistle, which drops all
			// seven GUI groups here. Types not listed, such as the camera, unload nothing.
			switch(MiniGameSetup.PlayItem.Type())
			{
			case UnlockableType.TrickWhistle:
				ResManager.UnloadGroup("GUICollars");
				ResManager.UnloadGroup("GUIPendants");
				ResManager.UnloadGroup("GUISmallBalls");
				ResManager.UnloadGroup("GUILargeBalls");
				ResManager.UnloadGroup("GUISkipping");
				ResManager.UnloadGroup("GUIFlyingDiscs");
				ResManager.UnloadGroup("GUIStageProps");
				break;
			case UnlockableType.StopWatch:
				ResManager.UnloadGroup("GUICollars");
				ResManager.UnloadGroup("GUIPendants");
				ResManager.UnloadGroup("GUISmallBalls");
				ResManager.UnloadGroup("GUILargeBalls");
				ResManager.UnloadGroup("GUISkipping");
				ResManager.UnloadGroup("GUIFlyingDiscs");
				ResManager.UnloadGroup("GUIStageProps");
				break;
			case UnlockableType.FlyingDisc:
				ResManager.UnloadGroup("GUICollars");
				ResManager.UnloadGroup("GUIPendants");
				ResManager.UnloadGroup("GUISmallBalls");
				ResManager.UnloadGroup("GUILargeBalls");
				ResManager.UnloadGroup("GUISkipping");
				ResManager.UnloadGroup("GUIStageProps");
				break;
			case UnlockableType.SmallBall:
				ResManager.UnloadGroup("GUICollars");
				ResManager.UnloadGroup("GUIPendants");
				ResManager.UnloadGroup("GUILargeBalls");
				ResManager.UnloadGroup("GUISkipping");
				ResManager.UnloadGroup("GUIFlyingDiscs");
				ResManager.UnloadGroup("GUIStageProps");
				break;
			case UnlockableType.LargeBall:
				ResManager.UnloadGroup("GUICollars");
				ResManager.UnloadGroup("GUIPendants");
				ResManager.UnloadGroup("GUISmallBalls");
				ResManager.UnloadGroup("GUISkipping");
				ResManager.UnloadGroup("GUIFlyingDiscs");
				ResManager.UnloadGroup("GUIStageProps");
				break;
			case UnlockableType.SkippingRope:
				ResManager.UnloadGroup("GUICollars");
				ResManager.UnloadGroup("GUIPendants");
				ResManager.UnloadGroup("GUISmallBalls");
				ResManager.UnloadGroup("GUILargeBalls");
				ResManager.UnloadGroup("GUIFlyingDiscs");
				ResManager.UnloadGroup("GUIStageProps");
				break;
			}
			
			// The environment is loaded only when it is an unlocked item, so a challenge set on an
			// environment not in UnlockedItems keeps the current one.
			if (GameState.UnlockedItems.ContainsKey(_challenge.Environment))
			{
				//special case for load from challenge list screen which doesn't go throug main interation
				if (!LoadedGameStateResources)
				{
					// Here LoadedGameStateResources is set directly, without the home-environment
					// fixes that LoadGameStateResources makes.
					LoadCollarResources(GameState.Cat.Collar);
					LoadPendantResources(GameState.Cat.Pendant);
					LoadEnvironment(_challenge.Environment);
					LoadedGameStateResources = true;
				}
				else
				{
					LoadEnvironment(_challenge.Environment);
				}
			}
			
			// The challenge counts as a replay of a completed one only when its best medal is
			// gold. Otherwise, including when it has no history, the flag stays false.
			GameState.ReplayCompleteChallenge = false;
			ChallengeID challengeID = _challenge.ID;
			if (GameState.UnlockedChallenges.ContainsKey(challengeID))
			{
				ChallengeHistory history = GameState.UnlockedChallenges[challengeID];
				if (history != null && history.BestMedal == ChallengeHistory.Medal.Gold)
				{
					GameState.ReplayCompleteChallenge = true;
				}
			}
			
			// The level to load is named after the challenge's game enum value.
			LevelLoader.LoadLevel(_challenge.Game.ToString());
			
			if (GameState.UnlockedChallenges.ContainsKey(_challenge.ID))
				GameState.UnlockedChallenges[_challenge.ID].History.Touch();
		}

		public static void ExitChallenge()
		{
			//reset MiniGameSetup.Challenge without launching a game
			MiniGameSetup.Challenge = null;
		}

		public static void OnGameUpdateRequiredException()
		{
			// Raises the update-required event and turns off gamer services, so online features
			// stay unavailable for the rest of the session.
			Globals.FindEvent(GameEventID.UpdateRequired).Send();
			AllowGamerServices = false;
		}
		
		//////////////////////////////////////////////////////////////////////////
		// deprecation FIXUP
		
		static void TryUnlockItem(UnlockableItemID _id)
		{
			// Values with no name in UnlockableItemID, for example integers cast from older saves,
			// are skipped.
			if (!Enum.IsDefined(typeof(UnlockableItemID), _id))
			{
				return;
			}
			
			// The item is unlocked from whichever list holds it: locked items are given to the
			// player, and shop items are taken off the shop. An item already unlocked is left as
			// it is.
			if (GameState.LockedItems.ContainsKey(_id))
				GameState.UnlockAndGiveToPlayer(_id);
			else if (GameState.ShopUnlockableItems.ContainsKey(_id))
				GameState.UnlockAndRemoveFromShop(_id);
			else if (!GameState.UnlockedItems.ContainsKey(_id))
				GameState.UnlockItem(_id);
		}
	}
}
