/*
 * Shows a bottom bar with gem, gold and XP counters and animates pending gains flying into it.
 * OnInboundBegin builds the bar, seeds it with the values from before any queued gain, and finds
 * the coin, star and gem prototype objects. Each Update drains the shared MoneyManager and
 * LevelProgressManager queues through ShowGains, which splits the totals into entries in
 * m_itemsToSpawn. Update then releases one entry per interval while fewer than MaxNumSpawnedItems
 * are in flight. When a flying object arrives, OnSpawnReachedLocation adds its value to the bar,
 * plays a sound and destroys the object; outside always-active mode, an in-flight counter drives
 * the fade in and the delayed fade out.
 */
using UnityEngine;
using System;
using System.Collections.Generic;
using GameCodeShared;
using GUIEngine;

namespace FrontEnd
{
	public class MiniGameXPBar : MonoBehaviour
	{
		#region Constant Const variables
		/// <summary>
		/// Holds one queued spawn: which prototype to clone, where it starts, where it flies to,
		/// and how much it adds to the bar when it arrives.
		/// </summary>
		private class GainInitializationObject
		{
			public GainInitializationObject(GameObject _prototype, Vector3 _spawnPosition, Vector3 _destination, float _gainValue)
			{
				prototype = _prototype;
				spawnPosition = _spawnPosition;
				destination = _destination;
				gainValue = _gainValue;
			}

			public GameObject prototype;
			public Vector3 spawnPosition;
			public Vector3 destination;
			public float gainValue;
		}

		/// <summary>
		/// Coin denominations used when a gold gain is 160 or less; larger gains switch to values
		/// derived from the total.
		/// </summary>
		private const UInt32 c_goldValue = 16;
		private const UInt32 c_silverValue = 3;

		/// <summary>
		/// Seconds to wait after the last item arrives before fading the bar out; a level-up in a
		/// mini game waits twice this.
		/// </summary>
		private const float c_waitToFadeAmount = 1.0f;

		#endregion

		#region Private/Protected variables

		private GemGoldXpContainer m_gemGoldXpBar = null;

		//for spawning game objects
		private float m_GainSpawnInterval = 0.1f;
		/// <summary>
		/// Cap on objects in flight at once; Update stops releasing queue entries at this count
		/// until arrivals remove objects from m_spawnedItems.
		/// </summary>
		private int MaxNumSpawnedItems = 20;

		private List<GameObject> m_spawnedItems = null;

		private Queue<GainInitializationObject> m_itemsToSpawn = null;
		private Queue<GainInitializationObject> m_saveItemsToSpawn = null;
		/// <summary>
		/// Target XP progress for each queued star, in spawn order, so each star's arrival dequeues
		/// the next target.
		/// </summary>
		private Queue<float> m_nextXpBarProgress = null;


		private GameObject m_bronzeCoinPrototype = null;
		private GameObject m_silverCoinPrototype = null;
		private GameObject m_goldCoinPrototype = null;
		private GameObject m_xpStarPrototype = null;
		private GameObject m_gemPrototype = null;

		private float m_lastGainSpawnTime = 0;

		private Vector3 m_spawnPosition;

		private bool m_active = false;
		private bool m_shouldScale = true;

		/// <summary>
		/// Counts gains spawned but not yet arrived, only while not always active; it reaching zero
		/// on an arrival starts the fade-out timer.
		/// </summary>
		private int m_spawnCounter = 0;

		private bool m_alwaysActive = false;
		private bool m_inMiniGame = false;
		private float m_maxSpeed = 0;
		private float m_acceleration = 0;

		private bool m_beginFade = false;
		private float m_currentFadeCounter = 0;
		#endregion

		private GUIEngine.GUIContainer m_bottomBar;
		private FrontEndScreen m_screen;
		
		/// <summary>
		/// Level last seen in a mini game; a difference from the current level is treated as a
		/// level-up.
		/// </summary>
		private UInt32 m_currentPlayerLevel;

		#region Public/Private Methods

		public bool Active
		{
			get { return m_active; }
			set { m_active = value; }
		}

		public bool ShouldScale             { set { m_shouldScale = value; } }
		public bool AlwaysActive            { set { m_alwaysActive = value; } }
		public bool InMiniGame              { set { m_inMiniGame = value; } }
		public float MaxSpeed               { set { m_maxSpeed = value; } }
		public float Acceleration           { set { m_acceleration = value; } }



		/// <summary>
		/// Returns false while the bar is inactive or while any spawn is queued or flying, the bar
		/// is animating, or money or level-progress changes are still queued.
		/// </summary>
		public bool IsDoneAnimating()
		{
			if (!m_active || 
				m_itemsToSpawn != null && m_itemsToSpawn.Count > 0 ||
				m_spawnedItems != null && m_spawnedItems.Count > 0 ||
				m_gemGoldXpBar != null && m_gemGoldXpBar.IsAnimating() ||
				GameCodeShared.MoneyManager.MoneyGains != null && GameCodeShared.MoneyManager.MoneyGains.Count > 0 ||
				GameCodeShared.LevelProgressManager.LevelProgressChanges != null && GameCodeShared.LevelProgressManager.LevelProgressChanges.Count > 0)
			{
				return false;
			}

			return true;
		}
				

		public Vector3 SpawnPosition
		{
			set { m_spawnPosition = value; }
		}

		/// <summary>
		/// Must run before Update does any work, since Update relies on the collections created
		/// here, and this is where m_active is set true.
		/// </summary>
		public void OnInboundBegin(FrontEndScreen _screen)
		{
			m_inMiniGame = false; 
			m_alwaysActive = true; 
			m_maxSpeed = 200; 
			m_acceleration = 100;

			m_active = true;
			m_spawnCounter = 0;
			m_spawnPosition = new Vector3(-70.0f, 60.0f, -300.0f);

			m_bottomBar = new GUIEngine.GUIContainer(new GUIEngine.GUIRectangle(0, 0, GUI.Bounds.Width, GUI.Bounds.Height * 0.2f));
			m_screen = _screen;
			_screen.Root.Layout.Add(m_bottomBar, GUIEngine.GUILocation.Bottom);

			m_gemGoldXpBar = new GemGoldXpContainer(GUI.Bounds.Height * 0.1f);
			m_gemGoldXpBar.SetGemPurchaseInteractive(false);
			m_bottomBar.Layout.Add(m_gemGoldXpBar, GUIEngine.GUILocation.CentreLeft, new Vector2(GUI.Bounds.Width * GUIDefaultStyle.BorderXOffset, 0));

			// Seeding from the oldest queued gain's OldValue means the bar starts at the pre-gain
			// amount and the later animated gains count it up to the current value.
			if (GameCodeShared.MoneyManager.GemGains.Count > 0)
			{
				m_gemGoldXpBar.SetGems(GameCodeShared.MoneyManager.GemGains.Peek().OldValue);
			}
			else // normal sync
			{
				m_gemGoldXpBar.SetGems(GameCodeShared.GameState.Gems);
			}

			if (GameCodeShared.MoneyManager.MoneyGains.Count > 0)
			{
				m_gemGoldXpBar.SetGold(GameCodeShared.MoneyManager.MoneyGains.Peek().OldValue);
			}
			else // normal sync
			{
				m_gemGoldXpBar.SetGold(GameCodeShared.GameState.Money);
			}
			
			if(GameCodeShared.LevelProgressManager.LevelProgressChanges.Count > 0)
			{
				m_gemGoldXpBar.SetXP(GameCodeShared.LevelProgressManager.LevelProgressChanges.Peek().OldProgress);
			}
			else
			{
				// The XP value is the level plus the fraction towards the next level, so level 4
				// at 30% is 4.3.
				m_gemGoldXpBar.SetXP((float)GameCodeShared.GameState.PlayerStats.Level + GameCodeShared.GameState.PlayerStats.GetProgressTowardsNextLevel());
			}
			
			//these should immediately update 
			m_gemGoldXpBar.UpdateLayout();
			m_gemGoldXpBar.UpdateProgress();

			// OnSpawnReachedLocation tells arrivals apart by these exact object names, and each
			// clone is renamed to match its prototype.
			m_bronzeCoinPrototype = GameObject.Find("Coins_Bronze");
			m_silverCoinPrototype = GameObject.Find("Coins_Silver");
			m_goldCoinPrototype = GameObject.Find("Coins_Gold");
			m_xpStarPrototype = GameObject.Find("XP_Star");
			m_gemPrototype = GameObject.Find("Gem_Gain");

			m_spawnedItems = new List<GameObject>();
			m_itemsToSpawn = new Queue<GainInitializationObject>();
			m_nextXpBarProgress = new Queue<float>();
			

			m_currentFadeCounter = 0.0f;
			m_beginFade = false;

			m_currentPlayerLevel = GameCodeShared.GameState.PlayerStats.Level;

			GameCodeShared.GameState.CheckInitialFiveGems();
		}

		public void OnOutboundBegin()
		{
			m_screen.Root.Remove(m_bottomBar);
			m_active = false;
		}

		/// <summary>
		/// Drains every queued gold change and adds the summed difference straight to the bar, with
		/// no flying coins.
		/// </summary>
		public void ClearCoinsOut()
		{
			uint massGain = 0;

			while (GameCodeShared.MoneyManager.MoneyGains.Count > 0)
			{
				var moneyChange = GameCodeShared.MoneyManager.MoneyGains.Dequeue();
				massGain += moneyChange.NewValue - moneyChange.OldValue;
			}

			IncrementGold(massGain);
		}

		public void UpdateBar()
		{
			m_gemGoldXpBar.SetXP((float)GameCodeShared.GameState.PlayerStats.Level + GameCodeShared.GameState.PlayerStats.GetProgressTowardsNextLevel());
		}

		public void MoveXPToProgress(float _progress)
		{
			m_gemGoldXpBar.MoveXPToProgress(_progress);
		}
		
		public void IncrementGold(UInt32 _gold)
		{
			m_gemGoldXpBar.IncrementGoldCount(_gold);
		}

		public void IncrementGemCount(UInt32 _gems)
		{
			m_gemGoldXpBar.IncrementGemCount(_gems);
		}

		public void ShowGains()
		{
			// All queued money changes are summed into one total before splitting into coins, so
			// many small gains still respect the spawn cap.
			if (GameCodeShared.MoneyManager.MoneyGains.Count > 0)
			{
				uint massGain = 0;

				while (GameCodeShared.MoneyManager.MoneyGains.Count > 0)
				{
					var moneyGain = GameCodeShared.MoneyManager.MoneyGains.Dequeue();
					massGain += moneyGain.NewValue - moneyGain.OldValue;
				}

				SpawnAnimatedCoins(massGain);
			}

			if (GameCodeShared.LevelProgressManager.LevelProgressChanges.Count > 0)
			{
				// Overlapping progress changes collapse into one span, from the lowest old value
				// to the highest new value.
				float overallOldProgress = GameCodeShared.LevelProgressManager.LevelProgressChanges.Peek().OldProgress;
				float overallNewProgress = 0;

				while (GameCodeShared.LevelProgressManager.LevelProgressChanges.Count > 0)
				{
					var LevelProgressChange = GameCodeShared.LevelProgressManager.LevelProgressChanges.Dequeue();
					overallOldProgress = Mathf.Min(overallOldProgress, LevelProgressChange.OldProgress);
					overallNewProgress = Mathf.Max(overallNewProgress, LevelProgressChange.NewProgress);
				}
				
				SpawnXpStars(overallOldProgress, overallNewProgress);
			}
			
			if(GameCodeShared.MoneyManager.GemGains.Count > 0)
			{
				uint massGain = 0;
				
				while(GameCodeShared.MoneyManager.GemGains.Count > 0){
					var gemGain = GameCodeShared.MoneyManager.GemGains.Dequeue();
					massGain += gemGain.NewValue - gemGain.OldValue;
				}
				
				SpawnGems(massGain );
			}
		}
		
		public void Update()
		{
			if(m_active == false)
			{
				return;
			}

			// In a mini game the XP bar is synced directly from player stats each frame instead of
			// through stars.
			if(m_inMiniGame == true)
			{
				UpdateBar();

				if(m_currentPlayerLevel != GameCodeShared.GameState.PlayerStats.Level) //level up
				{
					m_currentPlayerLevel = GameCodeShared.GameState.PlayerStats.Level;
					// A level-up shows the bar and keeps it up for twice the normal wait before
					// fading out.
					m_currentFadeCounter = c_waitToFadeAmount * 2;
					m_beginFade = true;
					FadeIn();
				}
			}

			// At most one entry is released per interval, so a burst of gains trickles out instead
			// of spawning all at once.
			if (Time.time - m_lastGainSpawnTime > m_GainSpawnInterval && m_spawnedItems.Count < MaxNumSpawnedItems)
			{
				if (m_itemsToSpawn.Count > 0)
				{
					GainInitializationObject itemToSpawn = m_itemsToSpawn.Dequeue();
					GameObject newObject = SpawnGain(itemToSpawn);
					if(newObject != null)
					{
						m_spawnedItems.Add(newObject);
					}
					else
					{
						Debug.LogError("Error creating SpawnGain. itemToSpawn's prototype was null.");
					}
				}

				// The timer resets even when the queue is empty, so the first spawn after a quiet
				// spell can wait up to one interval.
				m_lastGainSpawnTime = Time.time;
			}

			// The countdown runs only outside always-active mode; OnInboundBegin sets
			// always-active, so fading needs AlwaysActive set to false afterwards.
			if(m_alwaysActive == false && m_beginFade == true)
			{
				m_currentFadeCounter -= Time.deltaTime;

				if(m_currentFadeCounter <= 0)
				{
					FadeOut();
					m_beginFade = false;
				}
			}

			ShowGains();
		}

		private Vector3 CalculateDestination()
		{
			// Coins, gems and stars all fly to the gold container's centre; only the z value of 40
			// is added here.
			Vector2 screenPos = m_gemGoldXpBar.GetGoldContainerCentre();
			Vector3 destination = new Vector3(screenPos.x, screenPos.y, 40.0f);

			return destination;
		}

		private void SpawnAnimatedCoins(UInt32 coinValue)
		{
			UInt32 gold = c_goldValue;
			UInt32 silver = c_silverValue;
			UInt32 bronze = 1;

			// Above 160 the coin values scale with the total. For 405: gold = 41? No, ceil(405/10)
			// = 41, silver = ceil(41/4) = 11, bronze = ceil(41/16) = 3; the loop makes 9 gold
			// coins (369), then 3 silver (33), then 1 bronze (3), leaving 0.
			if (coinValue > 160)
			{
				gold = (UInt32)Mathf.Ceil((float)(coinValue)/10.0f);
				silver = (UInt32)Mathf.Ceil((float)gold/4);
				bronze = (UInt32)Mathf.Ceil((float)gold/16.0f);

				if(bronze == 0)
				{
					bronze = 1;
				}
			}

			Vector3 destination = CalculateDestination();

			int remainingValue = (int)coinValue;

			// Greedy split, largest coin first. For 50 with the default values: three gold coins
			// of 16, then two bronze of 1, for five coins worth 50 in total.
			while (remainingValue > 0)
			{
				if (remainingValue >= gold)
				{
					m_itemsToSpawn.Enqueue(new GainInitializationObject(m_goldCoinPrototype, m_spawnPosition, destination, (float)gold));
					remainingValue -= (int)gold;
				}
				else if (remainingValue >= silver)
				{
					m_itemsToSpawn.Enqueue(new GainInitializationObject(m_silverCoinPrototype, m_spawnPosition, destination, (float)silver));
					remainingValue -= (int)silver;
				}
				else if (remainingValue >= bronze)
				{
					m_itemsToSpawn.Enqueue(new GainInitializationObject(m_bronzeCoinPrototype, m_spawnPosition, destination, (float)bronze));
					remainingValue -= (int)bronze;
				}
				else
				{
					// Leftover below the bronze value goes into one final bronze coin carrying the
					// exact remainder.
					m_itemsToSpawn.Enqueue(new GainInitializationObject(m_bronzeCoinPrototype, m_spawnPosition, destination, (float)remainingValue));
					remainingValue = 0;
				}
			}
		}
		
		private void SpawnGems(UInt32 _gems)
		{
			Vector3 destination = CalculateDestination();
			
			int remainingValue = (int)_gems;
			// The division is on integers before the cast, so 25 gems gives a gem value of 2, and
			// 10 or fewer gives 1.
			int gemValue = _gems > 10 ? (int)Mathf.Ceil((float)(_gems / 10)): 1;
			int spawnAmount = 0;
			
			
			// For 25 gems, twelve gems of 2 are queued, then the last pass has 1 remaining and
			// queues a gem of 1; remainingValue ends at -1, which stops the loop.
			while (remainingValue > 0)
			{
				if (remainingValue > gemValue)
				{
					spawnAmount = gemValue;
				}
				else
				{
					spawnAmount = remainingValue;
				}
				remainingValue -= gemValue;
				
				m_itemsToSpawn.Enqueue(new GainInitializationObject( m_gemPrototype, m_spawnPosition, destination, (float)spawnAmount));
			}
		}
		
		private void SpawnXpStars(float _oldProgress, float _newProgress)
		{
			float maxProgressPerStar = GUI.HomeScreen.MaxProgressPerStar;
			Vector3 destination = CalculateDestination();

			float progressDifference = _newProgress - _oldProgress;

			// A span larger than ten steps is re-stepped to a tenth of the span, so at most about
			// ten stars are spawned.
			if (progressDifference > GUI.HomeScreen.MaxProgressPerStar * 10)
			{
				maxProgressPerStar = progressDifference / 10;
			}

			float currentProgress = _oldProgress;

			// For old 2.0, new 2.25 and a step of 0.1, stars target 2.1, 2.2 and finally exactly
			// 2.25, because the last partial step snaps to _newProgress.
			while (progressDifference > 0)
			{
				if (progressDifference > maxProgressPerStar)
				{
					currentProgress += maxProgressPerStar;
				}
				else
				{
					currentProgress = _newProgress;
				}

				progressDifference -= maxProgressPerStar;

				// In a mini game the loop still runs but queues nothing, since Update syncs the
				// bar there.
				if (!m_inMiniGame)
				{
					// Stars carry a gain value of 0; their effect comes from m_nextXpBarProgress
					// instead.
					m_itemsToSpawn.Enqueue(new GainInitializationObject(m_xpStarPrototype, m_spawnPosition, destination, 0));
					m_nextXpBarProgress.Enqueue(currentProgress);
				}
			}
		}

		private GameObject SpawnGain(GainInitializationObject _initObj)
		{
			 // The fade-in happens only for the first gain of a batch, tracked by m_spawnCounter.
			 if (m_alwaysActive == false)
			 {
				//if this is the first gain being spawned, fade in the xp progress bar
				if (m_spawnCounter == 0)
				{
					FadeIn();
				}
			 
				m_spawnCounter++;
			 }

			if(_initObj.prototype == null)
			{
				return null;
			}

			return SpawnGain(_initObj.prototype, _initObj.spawnPosition, _initObj.destination, _initObj.gainValue);
		}

		private GameObject SpawnGain(GameObject _prototype, Vector3 _spawnPosition, Vector3 _destination, float _value)
		{
			GameObject spawned = GameObject.Instantiate(_prototype) as GameObject;
			// Instantiate names the clone differently from the prototype, so the name is copied
			// back for the arrival switch to match.
			spawned.name = _prototype.name;

			FlyToScreenLocation flyInfo = spawned.AddComponent<FlyToScreenLocation>();
			flyInfo.SetFlyToScreenInfo(_spawnPosition, 
										_destination, 
										new Vector3(UnityEngine.Random.Range(-60.0f, 60.0f), 
											0, 
											UnityEngine.Random.Range(60.0f, 80.0f)),
										1.0f, 
										0.75f, 
										20.0f, 
										new FlyToScreenLocation.DestinationReachedEvent(OnSpawnReachedLocation), 
										m_acceleration, 
										m_maxSpeed, 
										GUI.ScreenManager.ActiveScreen != GUI.s_stageMainScreen);

			flyInfo.ShouldScale = m_shouldScale;

			//set the transform position directly so that it doesn't show for a few frames in the wrong place
			flyInfo.gameObject.transform.position = _spawnPosition;
			flyInfo.SetObjectValue(_value);
			
			return spawned;
		}

		private void OnSpawnReachedLocation(GameObject _sender)
		{
			string spawnedName = _sender.name;
			switch(spawnedName)
			{
				case "Coins_Bronze":
				case "Coins_Silver":
				case "Coins_Gold":
					// The coin's float value is cast back to an unsigned count of gold.
					IncrementGold((UInt32)_sender.GetComponent<FlyToScreenLocation>().GetObjectValue());
					GUI.PlayOneShot(AudioLibrary.GetClip("GUI_Add_Coin"));
					break;
				case "XP_Star":
					if(m_nextXpBarProgress.Count > 0)
					{
						MoveXPToProgress(m_nextXpBarProgress.Dequeue());
					}
					GUI.PlayOneShot(AudioLibrary.GetClip("GUI_Add_XP"));
					break;
				case "Gem_Gain":
					UInt32 gems = (UInt32)_sender.GetComponent<FlyToScreenLocation>().GetObjectValue();
					IncrementGemCount(gems);
					GUI.PlayOneShot(AudioLibrary.GetClip("GUI_Add_Gem"));
					break;
				default:
					break;
			}

			// Removing the object from m_spawnedItems frees a slot under MaxNumSpawnedItems for
			// Update to release the next queued entry.
			m_spawnedItems.Remove(_sender);
			GameObject.Destroy(_sender);

			if (m_alwaysActive == false)
			{
				m_spawnCounter--;
				// When the last in-flight item lands, the bar stays visible for c_waitToFadeAmount
				// seconds before Update fades it out.
				if (m_spawnCounter == 0)
				{
					m_currentFadeCounter = c_waitToFadeAmount;
					m_beginFade = true;
				}
			}
		}

		public void Reset()
		{
			m_gemGoldXpBar.Reset();
		}

		public void FadeIn()
		{
			m_gemGoldXpBar.FadeIn();
		}
		
		public void FadeOut()
		{
			m_gemGoldXpBar.FadeOut();
		}

		public void SetGemPurchaseInteractive(bool _interactive)
		{
			m_gemGoldXpBar.SetGemPurchaseInteractive(_interactive);
		}
		#endregion
	}
}
