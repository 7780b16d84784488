/*
 * Tracks a cub's four needs, which rise over time to a cap of 1 and can be pushed below zero by
 * care items. Every GetNeed or GetOldNeed call runs Update. Update animates the displayed old
 * values, refreshes the static server time when the clock looks off, and, after more than 10
 * seconds have passed, applies the elapsed time through UpdateNeeds at rates from
 * CalculateNeedRate. Care events reset the satisfied need and pass its previous value to
 * CubData.NeedFulfilled. StaticInit must supply the base rates before needs update.
 */
using System;
using System.Collections.Generic;
using System.IO;
using UnityEngine;
using Utils;
using System.Collections;

namespace GameCodeShared {
	public class CubNeeds : IBinarySerializable
	{
		/// <summary>
		/// Needs at or above this value earn no stat growth in CubData.NeedFulfilled unless a super
		/// treat is used.
		/// </summary>
		public const float NEED_XP_CUTOFF = 0.85f;
		private const long c_ticksPerMS          = 10000;
		private const long c_updateDelay         = c_ticksPerMS * 10000; // 10 seconds
		private const long c_serverUpdateDelay   = c_ticksPerMS * 120000; //2 minutes
		/// <summary>
		/// Hours per tick: multiplying a tick delta by it gives hours, e.g. 18,000,000,000 ticks
		/// gives 0.5.
		/// </summary>
		private const float c_ticksPerHour       = 1.0f / (float)(c_ticksPerMS * 1000 * 60 * 60);

		/// <summary>
		/// Per-second speed at which displayed old values close in on current ones, so a gap of 0.3
		/// closes in 10 seconds.
		/// </summary>
		private const float c_oldNeedChangeRate = 0.03f;

		/// <summary>
		/// Set at startup and by OnPause; the next UpdateNeeds treats its gap as offline time and
		/// then clears the flag.
		/// </summary>
		private static bool s_offlineTime = true;

		private static long    s_serverTime; // UTC ticks since the 12:00am Jan 1, 0001 (same as DateTime.UtcNow.Ticks)
                                            // we maintain our own server time, so the client coming online comes in real time
		private static long    s_timeOffset; // s_serverTime - System local time
		                                     // we only access server time through this offset to provide our own local delta
		
		private static bool   s_updatingServerTime;

		private static bool   m_bAnimateOldValues;

		private long          m_lastUpdateTime;

		private float[]       m_needValues;

		private float[]       m_oldNeedValues;

		public CubNeeds()
		{
			m_needValues = new float[(int)NeedsAndStats.COUNT];
			m_oldNeedValues = new float[(int)NeedsAndStats.COUNT];
			SetNeed(NeedsAndStats.Thirst, 0);
			SetNeed(NeedsAndStats.Hunger, 0);
			SetNeed(NeedsAndStats.Sleepiness, 0);
			SetNeed(NeedsAndStats.Dirtiness, 0);
			m_lastUpdateTime = DateTime.UtcNow.Ticks - s_timeOffset;
        }

		public CubNeeds (CatID _breed) : this() {
			Breed = _breed;
		}

		private CatID Breed { get; set; }

		public float GetNeed (NeedsAndStats _need)
		{
			Update ();
			return m_needValues [(int)_need];
		}

        public List<Need> GetNeeds (Func<Need, bool> checkFunction) {
            List<Need> needs = new List<Need>();

            Need[] possibleNeeds = new Need[] { Need.Hunger, Need.Thirst, Need.Sleepiness, Need.Dirtiness };

            foreach (Need need in possibleNeeds) {
                if (checkFunction.Invoke(need)) {
                    needs.Add (need);
                }
            }

            return needs;
        }
        
		public float GetOldNeed (NeedsAndStats _need)
		{
            Update();
            return m_oldNeedValues [(int)_need];
		}

		private void IncreaseNeed (NeedsAndStats _need, float _increase)
		{
			// While m_saveOldValues is set, the old value is left alone so a running animation
			// keeps its starting point.
			if (!m_saveOldValues) {
				m_oldNeedValues [(int)_need] = m_needValues [(int)_need];
			}
			m_needValues [(int)_need] = m_needValues [(int)_need] + _increase;
			// Needs cap at 1 but have no lower bound here, so negative increases can take a value
			// below zero.
			if (m_needValues [(int)_need] >= 1) {
				m_needValues [(int)_need] = 1;
			}
		}

		public void SetNeed (NeedsAndStats _need, float _value)
		{
			if (!m_saveOldValues) {
				m_oldNeedValues [(int)_need] = m_needValues [(int)_need];
			}
			m_needValues [(int)_need] = _value;
		}

		public void SetNeed_Debug (NeedsAndStats _need, float _value)
		{
			SetNeed (_need, _value);
		}
		
		public void ReceivePetCareEvent (PetCareEvent _event)
		{
			m_saveOldValues = true;
			float oldValue = GetNeed (_event.NeedSatisfied);
			float bonus = FindBonus (_event);
			
			// The old value keeps the level before care for the animation, while the need drops to
			// minus the item's bonus, e.g. bonus 0.2 leaves it at -0.2, so it takes longer to
			// climb back.
			m_oldNeedValues [(int)_event.NeedSatisfied] = oldValue;
			m_needValues [(int)_event.NeedSatisfied] = -bonus;
			
			GameState.CubDataStore.GetCubData(Breed).NeedFulfilled(oldValue, _event);
		}

		
		public void ReceivePetCareEvent (UnlockableItemID _item,NeedsAndStats _need,PetCareEvent _event, int positionsComplete)
		{
			m_saveOldValues = true;
			float oldValue = GetNeed (_event.NeedSatisfied);
			// Step 1 cuts the need to two thirds and grants stat growth, step 2 halves the current
			// value, and any other count sets it to minus the bonus, e.g. 0.9 becomes 0.6 and then
			// 0.3.
			if(positionsComplete == 1) {
				m_oldNeedValues [(int)_need] = oldValue;
				m_needValues [(int)_need] = oldValue * 2.0f / 3.0f;
				GameState.CubDataStore.GetCubData(Breed).NeedFulfilled(oldValue, _event);
			}
			else if(positionsComplete == 2) {
				m_needValues [(int)_need] = oldValue * 0.5f;
			}
			else {
				float bonus = FindBonus (_event);
			m_needValues [(int)_need] = -bonus;
			}
		}

		float FindBonus (PetCareEvent _event)
		{
			ShopItem item;
			if (_event.NeedSatisfied == NeedsAndStats.Dirtiness) {
				item = ShopItem.Get(_event.UnlockableUsed);
			}
			else {
				item = ShopItem.Get(_event.ConsumableUsed);
            }
            // The Stat_IncreaseMultiplier bonus of the item used also sets how far below zero the
            // need goes; dirtiness reads the unlockable, other needs read the consumable.
            float bonus = item.GetBonus(Bonus.BonusType.Stat_IncreaseMultiplier, (int)_event.NeedSatisfied);

            UnityEngine.Debug.Log("bonus=" + bonus);

            return bonus;
		}

		
		/// <summary>
		/// Set by care events so that SetNeed and IncreaseNeed keep m_oldNeedValues; it is cleared
		/// by Update once the animation ends, or by Clear.
		/// </summary>
		bool m_saveOldValues;
		
		public static bool AnimateOldValues {
			get { return m_bAnimateOldValues; }
			set { m_bAnimateOldValues = value; }
		}

        public bool UnlimitedEnergy () {
            return GameState.Cat.Stats.Energy >= 1;
        }


        private float CalculateNeedRate (NeedsAndStats _type) {
            float result = 1;

            // Rate is (1 + cub, collar and pendant bonus + environment bonus) × base rate ×
            // slider, e.g. (1 + 0.2) × 0.1 × 2 = 0.24 per hour.
            result += GameState.CubDataStore.GetCubData(Breed).GetTotalBonus(Bonus.BonusType.Need_IncreaseRate, (int)_type);
            result += Bonus.GetItemBonus(GameController.LoadedEnvironment, Bonus.BonusType.Need_IncreaseRate, (int)_type);

            // double or triple need drain depending on slider
            float slider = _type == NeedsAndStats.Sleepiness ? GameState.Tuning.m_tiredRate : GameState.Tuning.m_needsRate;
            result *= c_baseNeedRates[(int)_type] * slider;

            return result;            
        }

		
		
		public void Read (BinaryReader reader)
		{
			Breed = (CatID)reader.ReadInt32 ();
			m_lastUpdateTime = reader.ReadInt64 ();
			for (int i = 0; i < (int)NeedsAndStats.COUNT; ++i) {
				m_needValues [i] = reader.ReadSingle ();
			}
		}
		
		public void Write (BinaryWriter writer)
		{
			writer.Write ((int)Breed);
			writer.Write (m_lastUpdateTime);
			for (int i = 0; i < (int)NeedsAndStats.COUNT; ++i) {
				writer.Write (m_needValues [i]);
			}
		}

        private void Update () 
		{
			
			// Moves each old value toward its current value without overshooting; when all values
			// match, both animation and old-value saving stop.
			if (m_bAnimateOldValues) {
				bool animated = false;
				for (int i = 0; i < (int)NeedsAndStats.COUNT; ++i) {
					if (m_oldNeedValues [i] < m_needValues [i]) {
						m_oldNeedValues [i] = Mathf.Min (m_oldNeedValues [i] + c_oldNeedChangeRate * Time.deltaTime, m_needValues [i]);
					}
					else if (m_oldNeedValues [i] > m_needValues [i]) {
						m_oldNeedValues [i]  = Mathf.Max (m_oldNeedValues [i] - c_oldNeedChangeRate * Time.deltaTime, m_needValues [i]);
					}
					if (m_oldNeedValues [i] != m_needValues [i]) {
						animated = true;
					}
				}
				if (!animated) {
					m_saveOldValues = false;
					m_bAnimateOldValues = false;
				}
			}
			long offlineTime          = DateTime.UtcNow.Ticks - s_timeOffset;
			long deltaFromServer      = offlineTime - s_serverTime;  // ticks that could have elapsed on the server since we started tracking time
			long deltaFromLastCheck   = offlineTime - m_lastUpdateTime;
			
			// negative delta suggests something's wrong
			// or there's a valid offset coming in the background
			if (deltaFromLastCheck < 0 || deltaFromServer > c_serverUpdateDelay) {
				// begin update of server time
				UpdateServerTime();
			}
			
			
			// Needs advance only after more than 10 seconds and when no server time refresh is
			// pending; the GetNeed below re-enters Update but finds m_lastUpdateTime just reset,
			// so it does not update again.
			if (!s_updatingServerTime && deltaFromLastCheck > c_updateDelay) {
				UpdateNeeds();
				// A full sleepiness need puts the cat to sleep and starts sleep in whichever of
				// the two named scenes is loaded, unless a pet interaction is active.
				if(GetNeed(NeedsAndStats.Sleepiness) >= 1 && !GameState.Cat.IsSleeping && !FrontEnd.GUI.FreePlayOverlayScreen.PetInteractionActive) {
					UnityEngine.Debug.Log("Bed Time!");
					GameState.Cat.IsSleeping = true;
					if(Application.loadedLevelName == "MainInteraction"){
						MainInteractionScript ourLevelScript = GameObject.Find("Script").GetComponent<MainInteractionScript>();
						ourLevelScript.LaunchSleep();
					}
					else if(Application.loadedLevelName == "StageGame"){
						StageEditorGameScript ourLevelScript = GameObject.Find("GameScript").GetComponent<StageEditorGameScript>();
						ourLevelScript.LaunchSleep();
					}
				}
			}
		}

		private void OnNewServerTime (long _offsetDiff)
		{
			// Shifting by the offset change keeps later elapsed-time deltas measured on the same
			// clock.
			m_lastUpdateTime += _offsetDiff;		
		}

		private static float[] c_baseNeedRates;

		static public void StaticInit(float[] _baseNeedRates) {
			c_baseNeedRates = _baseNeedRates; 
		}


        private void UpdateNeeds () 
		{

			long currentTime          = DateTime.UtcNow.Ticks - s_timeOffset;
			long deltaFromLastCheck   = currentTime - m_lastUpdateTime;

            long offlineTimeTicks = deltaFromLastCheck;
            if (s_offlineTime) {
                float offlineTimeHours = offlineTimeTicks * c_ticksPerHour;

                // While offline, a gap of more than a quarter hour is cut to a hundredth, e.g. 10
                // hours away drains needs as if 6 minutes had passed.
                if (offlineTimeHours > 0.25f) {
                    offlineTimeTicks /= 100;	// Reduce the offline time gaps
                }
            }
			
			// While Tutorial.IsIndexValid() returns true, needs stay unchanged, yet the timestamp
			// below still advances, so that time is dropped.
			if (!Tutorial.IsIndexValid ()) {
                IncreaseNeed(NeedsAndStats.Hunger, offlineTimeTicks * CalculateNeedRate(NeedsAndStats.Hunger) * c_ticksPerHour);
                IncreaseNeed(NeedsAndStats.Thirst, offlineTimeTicks * CalculateNeedRate(NeedsAndStats.Thirst) * c_ticksPerHour);
				// Sleepiness recovers instead of rising while the cat sleeps, on the offline
				// catch-up, or when Energy is at least 1; recovery uses the full gap, e.g. 4 hours
				// with RecoveryHours 8 subtract 0.5, floored at 0.
				if(GameState.Cat.IsSleeping || s_offlineTime || UnlimitedEnergy()) {

					float amountSimulated = deltaFromLastCheck*c_ticksPerHour;
					float regenPosition   = amountSimulated/GameState.Tuning.RecoveryHours;
					IncreaseNeed(NeedsAndStats.Sleepiness, -regenPosition);
                    m_needValues[(int)NeedsAndStats.Sleepiness] = UnityEngine.Mathf.Max(m_needValues[(int)NeedsAndStats.Sleepiness], 0);
				} else {
					IncreaseNeed(NeedsAndStats.Sleepiness, offlineTimeTicks * CalculateNeedRate(NeedsAndStats.Sleepiness) * c_ticksPerHour);
				}
                IncreaseNeed(NeedsAndStats.Dirtiness, offlineTimeTicks * CalculateNeedRate(NeedsAndStats.Dirtiness) * c_ticksPerHour);
			}
			s_offlineTime             = false;
			m_lastUpdateTime          = currentTime;
		}

        // ---------------------------------------------------------------------
        // sync time with the server
        // ---------------------------------------------------------------------

        private static void UpdateServerTime () {
            if (!s_updatingServerTime) {
                s_updatingServerTime = true;
                UpdateServerTime_Fake();
            }
        }

        static void UpdateServerTime_Fake()
        {
            s_serverTime = DateTime.UtcNow.Ticks;
            s_updatingServerTime = false;
        }

        // update the server time (and the time offset)
        private static IEnumerator UpdateServerTime_Internal () 
		{
            // Blocks need updates for one frame, then applies a zero offset change to each owned
            // cub.
            s_updatingServerTime = true;
            yield return null;

            foreach (CubData cub in GameState.CubDataStore.AllOwnedCubs()) {
                cub.Needs.OnNewServerTime(0);
            }

			s_updatingServerTime = false;
        }

		
		public void Clear() {
			m_saveOldValues = false;
			SetNeed(NeedsAndStats.Thirst, 0);
			SetNeed(NeedsAndStats.Hunger, 0);
			SetNeed(NeedsAndStats.Sleepiness, 0);
			SetNeed(NeedsAndStats.Dirtiness, 0);
			m_oldNeedValues[(int)NeedsAndStats.Thirst]     = 0;
			m_oldNeedValues[(int)NeedsAndStats.Hunger]     = 0;
			m_oldNeedValues[(int)NeedsAndStats.Sleepiness] = 0;
			m_oldNeedValues[(int)NeedsAndStats.Dirtiness] = 0;
			m_lastUpdateTime = DateTime.UtcNow.Ticks - s_timeOffset;
		}

		public static void OnPause() {
			s_offlineTime = true;
		}

		public static void OnLoadCloud() {
			GameState.Cat.Needs.m_lastUpdateTime = DateTime.UtcNow.Ticks - s_timeOffset;
		}
		
		public static void TimeCheat() {
			// Moves the last update back an hour, so the next UpdateNeeds applies 60 minutes of
			// change, subject to the offline compression.
			GameState.Cat.Needs.m_lastUpdateTime -= 60L*TimeSpan.TicksPerMinute;
		}

	};
	
}
