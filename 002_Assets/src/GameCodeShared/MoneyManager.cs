/*
 * Scales and grants coins and gems, and can queue each grant as an old/new pair for later display.
 * Coin awards apply the tuning money multiplier unless Tutorial.IsIndexValid() is true, round the
 * result, and pass it to GameState as earned or unearned coins. Gem awards skip scaling. Only the
 * non-Immediately variants queue an entry. A static flag, set by a level-weighted random roll,
 * lets CollectCalderaCoins grant a single 50-coin award.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using GameCodeShared;

namespace GameCodeShared
{
	public class MoneyManager
	{
		public struct MoneyGain
		{
			public readonly uint OldValue; 
			public readonly uint NewValue; 
			public readonly string EnqueuedFrom;

			public MoneyGain(uint _oldValue, uint _newValue)
			{
				OldValue = _oldValue; 
				NewValue = _newValue; 
				EnqueuedFrom = string.Empty;
			}
			public MoneyGain(uint _oldValue, uint _newValue, string _enqueuedFrom)
			{
				OldValue = _oldValue; 
				NewValue = _newValue; 
				EnqueuedFrom = _enqueuedFrom;
			}
		};


		public struct GemGain
		{
			public readonly uint OldValue; 
			public readonly uint NewValue; 
			public readonly string EnqueuedFrom;

			public GemGain(uint _oldValue, uint _newValue)
			{
				OldValue = _oldValue; 
				NewValue = _newValue; 
				EnqueuedFrom = string.Empty;
			}
			public GemGain(uint _oldValue, uint _newValue, string _enqueuedFrom)
			{
				OldValue = _oldValue; 
				NewValue = _newValue; 
				EnqueuedFrom = _enqueuedFrom;
			}
		};

		public static Queue<MoneyGain> MoneyGains = new Queue<MoneyGain>();
		public static Queue<GemGain> GemGains = new Queue<GemGain>();

		public static bool m_CalderaCoinAvailable = false;

		/// <summary>
		/// Empties only the coin queue; pending gem entries remain until ClearGemQueue is called.
		/// </summary>
		public static void Clear()
		{
			MoneyGains.Clear();
		}
		public static void ClearGemQueue()
		{
			GemGains.Clear();
		}

		/// <summary>
		/// Award the specified amount to the player.
		/// </summary>
		/// <param name="_amount">Amount.</param>
		/// <param name="_earned">If set to <c>true</c> _earned.</param>
		public static void Award(uint _amount, bool _earned)
		{
			Award(_amount, string.Empty, _earned);
		}

		public static void Award(uint _amount, string _enqueuedFrom, bool _earned)
		{
			float TUNE_moneyMult = 1f;
			// With a multiplier of 1.25, an award of 10 becomes 12.5, and adding 0.5 before the
			// truncating cast gives 13. The multiplier stays at 1 when Tutorial.IsIndexValid()
			// returns true.
			if (!Tutorial.IsIndexValid())
				TUNE_moneyMult = GameState.Tuning.m_moneyMultiplier;
			
			//round up/down
			uint finalMoney = (uint)((float)_amount * TUNE_moneyMult + 0.5f);

			// Only tagged awards are logged, and the tag and scaled amount are joined with no
			// separator, so tag "Shop" and 13 are logged as "Shop13".
			if (_enqueuedFrom.Length > 0)
			{
				Telemetry.TManager.Instance.SaveToLogFile(_enqueuedFrom+finalMoney);
			}
			
			// NewValue is the sum computed here, not read back from GameState afterwards, and the
			// entry is queued before GameState is changed.
			MoneyGains.Enqueue(new MoneyGain(GameState.Money, GameState.Money + finalMoney, _enqueuedFrom));
			Award_Internal(finalMoney, _earned);
		}

		/// <summary>
		/// Awards the money immediately without showing progress
		/// </summary>
		/// <param name="_amount">Amount.</param>
		/// <param name="_earned">If set to <c>true</c> _earned.</param>
		public static void AwardImmediately(uint _amount, bool _earned)
		{
			float TUNE_moneyMult = 1f;
			if (!Tutorial.IsIndexValid())
				TUNE_moneyMult = GameState.Tuning.m_moneyMultiplier;

			//round up/down
			uint finalMoney = (uint)((float)_amount * TUNE_moneyMult + 0.5f);

			Award_Internal(finalMoney, _earned);
		}
		
		public static void AwardGems(uint _amount, bool _earned)
		{
			AwardGems(_amount, string.Empty, _earned);
		}

		public static void AwardGems(uint _amount, string _enqueuedFrom, bool _earned)
		{
			GemGains.Enqueue(new GemGain(GameState.Gems, GameState.Gems + _amount, _enqueuedFrom));
			AwardGems_Internal(_amount, _earned);
		}
		
		public static void AwardGemsImmediately(uint _amount, bool _earned)
		{
			AwardGems_Internal(_amount, _earned);
		}

		/// <summary>
		/// Mathf.Lerp clamps its third argument, so level 25 gives 0.5 and any level past 50 stays
		/// at 0.7. A failed roll leaves the flag as it was, because nothing here sets it to false.
		/// </summary>
		public static void SetCalderaCoinAvailable()  
		{		
			float successRate = Mathf.Lerp(0.3f, 0.7f, (float)GameState.PlayerStats.Level / 50);  // player-level proportional success rate for caldera final boss - 30% to start with and goes up to 70% at level 50
			System.Random rnd = new System.Random();
			if (rnd.NextDouble() < successRate)
				m_CalderaCoinAvailable = true;
		}

		public static void CollectCalderaCoins()
		{
			// Clearing the flag after the award means repeated calls pay out once per successful
			// roll. The 50 goes through Award, so it is scaled and queued, but it is not logged
			// because the tag is empty.
			if (m_CalderaCoinAvailable)
			{
				Award(50, string.Empty, true);
				m_CalderaCoinAvailable = false;
			}
		}

		private static void Award_Internal(uint _amount, bool _earned)
		{
			if (_earned)
			{
				GameState.ReceiveEarnedCoins(_amount);
			}
			else
			{
				GameState.ReceiveUnearnedCoins(_amount);
			}
		}

		private static void AwardGems_Internal(uint _amount, bool _earned)
		{
			if (_earned)
				GameState.ReceiveEarnedGems(_amount);
			else
				GameState.ReceiveUnearnedGems(_amount);
		}
		
	}
}
