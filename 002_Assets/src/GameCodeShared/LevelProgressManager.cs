/*
 * Records experience awards as a queue of before-and-after progress values that can be replayed in
 * order later. Award reads the player's progress, adds the XP, reads the progress again and
 * enqueues the pair. AwardImmediately adds XP without queuing anything. The queue is static and
 * shared, and entries stay in it until they are dequeued or Clear is called.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using GameCodeShared;

namespace GameCodeShared
{
	public class LevelProgressManager
	{
		public struct LevelProgressChange
		{
			public readonly float OldProgress; 
			public readonly float NewProgress; 
			public readonly string EnqueuedFrom;

			public LevelProgressChange(float _oldValue, float _newValue)
			{
				OldProgress = _oldValue; 
				NewProgress = _newValue; 
				EnqueuedFrom = string.Empty;
			}
			public LevelProgressChange(float _oldValue, float _newValue, string _enqueuedFrom)
			{
				OldProgress = _oldValue; 
				NewProgress = _newValue; 
				EnqueuedFrom = _enqueuedFrom;
			}
		};
		public static Queue<LevelProgressChange> LevelProgressChanges = new Queue<LevelProgressChange>();

		public static void Clear()
		{
			LevelProgressChanges.Clear();
		}

		/// <summary>
		/// Award the specified _amount of xp.
		/// </summary>
		/// <param name="_amount">Amount.</param>
		public static void Award(uint _amount)
		{
			Award(_amount, string.Empty);
		}
		public static void Award(uint _amount, string _enqueuedFrom)
		{
			// Progress is the level plus the fraction toward the next level. For example, level 3
			// at 0.4 gives 3.4. If the XP lifts the player to level 4 at 0.1, the entry runs from
			// 3.4 to 4.1, so one entry can span several levels.
			float oldValue = (float)GameState.PlayerStats.Level + GameState.PlayerStats.GetProgressTowardsNextLevel();
			GameState.PlayerStats.AddXP(_amount);
			Enqueue(oldValue, (float)GameState.PlayerStats.Level + GameState.PlayerStats.GetProgressTowardsNextLevel(), _enqueuedFrom);
		}

		/// <summary>
		/// Awards the xp immediately without showing progress + popups
		/// </summary>
		/// <param name="_amount">Amount.</param>
		public static void AwardImmediately(uint _amount)
		{
			GameState.PlayerStats.AddXP(_amount);
		}

		public static void Enqueue(float _oldValue, float _newValue)
		{
			LevelProgressChanges.Enqueue(new LevelProgressChange(_oldValue, _newValue));
		}

		public static void Enqueue(float _oldValue, float _newValue, string _enqueuedFrom)
		{
			LevelProgressChanges.Enqueue(new LevelProgressChange(_oldValue, _newValue, _enqueuedFrom));
		}
	}
}
