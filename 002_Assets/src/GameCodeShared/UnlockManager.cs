/*
 * Sorts every catalog entry into locked, shop or unlocked state by comparing its unlock level with
 * the player's level and checking whether it is free. It also records what later gets granted in
 * static queues that other code reads. Init makes the first pass over all unlockable items,
 * stackables, cats and tricks. Update then rechecks only the locked items and cats, plus tricks
 * and stackables, and reports what it grants through the queues and HasNewShopItems.
 * ForceUnlockAll grants everything regardless of level or cost. All of this state is static and
 * shared, and only Clear resets it.
 */
using System;
using System.Collections.Generic;
using GameCodeShared;
using UnityEngine;

namespace GameCodeShared
{
	public class UnlockManager
	{
		/// <summary>
		/// Set by Update when a paid item or cat moves from the locked list into the shop; only
		/// Clear sets it back to false.
		/// </summary>
		public static bool HasNewShopItems = false;
		/// <summary>
		/// Free items granted by Update, queued in the order they were granted.
		/// </summary>
		public static Queue<UnlockableItemID> NewItems = new Queue<UnlockableItemID>();
		public static Queue<CatID> NewCats = new Queue<CatID>();
		public static Queue<ChallengeUnlockDescription> NewChallenges = new Queue<ChallengeUnlockDescription>();
		public static Queue<NeedsAndStats> PetNeeds = new Queue<NeedsAndStats>();
		public static Queue<AchievementID> NewAchievements = new Queue<AchievementID>();

		/// <summary>
		/// Pairs a newly unlocked challenge with the item that triggered it; for challenges from
		/// cats, item is Unlockable_None.
		/// </summary>
		public struct ChallengeUnlockDescription
		{
			public UnlockableItemID item;
			public ChallengeID challenge;
		}
		/// <summary>
		/// Resets the flag and empties all five queues; GameState itself is left untouched.
		/// </summary>
		public static void Clear()
		{
			HasNewShopItems = false;
			NewItems.Clear();
			NewCats.Clear();
			NewChallenges.Clear();
			NewAchievements.Clear();
			PetNeeds.Clear();
		}

		/// <summary>
		/// Nothing is enqueued here, so whatever is unlocked at start-up is never reported as new.
		/// </summary>
		public static void Init()
		{
			uint currentPlayerLevel = GameState.PlayerStats.Level;

			foreach(KeyValuePair<UnlockableItemID, ShopItem> entry in ShopItem.UnlockableItems)
			{
				UnlockableItemID itemID = entry.Key;
				ShopItem item = entry.Value;

				// Items above the player's level go to the locked list so that Update can
				// reconsider them later.
				if (item.UnlockLevel <= currentPlayerLevel)
				{
					if (item.Cost_Gems == 0 && item.Cost_Coins == 0)
					{
						GameState.UnlockItem(itemID);
						// The challenge list may be null; the ContainsKey check stops a challenge
						// from being unlocked twice.
						if (item.m_unlockChallengeIDs != null)
							for (int i = 0; i < item.m_unlockChallengeIDs.Count; i++)
								if (!GameState.UnlockedChallenges.ContainsKey(item.m_unlockChallengeIDs[i]))
									GameState.UnlockChallenge(item.m_unlockChallengeIDs[i]);
					}
					else
						GameState.AddToShop(itemID);
				}
				else
					GameState.AddToLocked(itemID);
			}

			foreach(KeyValuePair<StackableItemID, ShopItem> entry in ShopItem.StackableItems)
			{
				StackableItemID itemID = entry.Key;
				ShopItem item = entry.Value;

				// Stackables above the player's level are not put in any list here; Update adds
				// them once the level is reached.
				if (item.UnlockLevel <= currentPlayerLevel)
					GameState.AddToShop(itemID);
			}

			foreach(KeyValuePair<CatID, ShopItem> entry in ShopItem.CatItems)
			{
				CatID catID = entry.Key;
				ShopItem item = entry.Value;

				if (item.UnlockLevel <= currentPlayerLevel)
				{
					// A paid cat whose location item (a nonzero UnlockableLocationID) is not yet
					// unlocked is added to no collection by this pass.
					if (item.Cost_Gems == 0 && item.Cost_Coins == 0)
						GameState.UnlockCat (catID);
					else if (item.UnlockableLocationID == 0 || GameState.UnlockedItems.ContainsKey(item.UnlockableLocationID))
						GameState.AddToShop (catID);
				}
				else
					GameState.AddToLocked(catID);
			}

			foreach(KeyValuePair<TrickID, ShopItem> entry in ShopItem.TrickItems)
			{
				TrickID trickID = entry.Key;
				ShopItem item 	= entry.Value;

				// Tricks have no cost check: any trick at or below the player's level is unlocked
				// outright.
				if(item.UnlockLevel <= currentPlayerLevel && !GameState.UnlockedTricks.ContainsKey(trickID))
					GameState.UnlockTrick (trickID);
			}
		}

		/// <summary>
		/// Rechecks locked entries against the current level and queues each new grant so the UI or
		/// other code can announce it.
		/// </summary>
		public static void Update()
		{
			uint currentPlayerLevel = GameState.PlayerStats.Level;

			if (GameState.LockedItems.Count > 0)
			{
				int numItems = GameState.LockedItems.Count;
				UnlockableItemID[] lockedItems = new UnlockableItemID[numItems];
				// The loop runs over a snapshot of the keys, so it stays valid even if the unlock
				// calls change LockedItems while it runs.
				GameState.LockedItems.Keys.CopyTo(lockedItems, 0);
				
				for (int i = 0; i < numItems; i++)
				{
					UnlockableItemID itemID = lockedItems[i];
					ShopItem item = ShopItem.Get(itemID);
					
					// Items still above the player's level stay locked and are checked again on
					// the next Update.
					if (item.UnlockLevel <= currentPlayerLevel)
					{
						// autounlock if free
						if (item.Cost_Gems == 0 && item.Cost_Coins == 0)
						{
							GameState.UnlockAndGiveToPlayer(itemID);
							NewItems.Enqueue(itemID);
							if (item.m_unlockChallengeIDs != null)
							{
								for (int j = 0; j < item.m_unlockChallengeIDs.Count; j++)
								{
									if (!GameState.UnlockedChallenges.ContainsKey(item.m_unlockChallengeIDs[j]))
									{
										GameState.UnlockChallenge(item.m_unlockChallengeIDs[j]);
										ChallengeUnlockDescription challengeUnlock;
										// For example, a free item with two challenge IDs, one of
										// them already unlocked, queues exactly one record, for
										// the other challenge.
										challengeUnlock.challenge 	= item.m_unlockChallengeIDs[j];
										challengeUnlock.item 		= itemID;
										NewChallenges.Enqueue(challengeUnlock);
									}
								}
							}
						}
						else
						{
							GameState.UnlockAndAddToShop(itemID);
							HasNewShopItems = true;
						}
					}
				}
			}			
			
			if (GameState.LockedCats.Count > 0)
			{
				int numCats = GameState.LockedCats.Count;
				CatID[] lockedCats = new CatID[numCats];
				GameState.LockedCats.Keys.CopyTo(lockedCats, 0);
				
				for (int i = 0; i < numCats; i++)
				{
					CatID catID = lockedCats[i];
					ShopItem item = ShopItem.Get(catID);
					
					if (item.UnlockLevel <= currentPlayerLevel)
					{
						// A cat whose location item is still locked stays in LockedCats and is
						// retried on each later Update, even after its level is reached.
						if(item.UnlockableLocationID == 0 || GameState.UnlockedItems.ContainsKey(item.UnlockableLocationID))
						{
							if(item.Cost_Gems == 0 && item.Cost_Coins == 0)
							{
								// autounlock if free
								GameState.UnlockAndGiveToPlayer(catID);
								NewCats.Enqueue(catID);
								if (item.m_unlockChallengeIDs != null)
								{
									for (int j = 0; j < item.m_unlockChallengeIDs.Count; j++)
									{
										if (!GameState.UnlockedChallenges.ContainsKey(item.m_unlockChallengeIDs[j]))
										{
											GameState.UnlockChallenge(item.m_unlockChallengeIDs[j]);
											ChallengeUnlockDescription challengeUnlock;
											challengeUnlock.challenge = item.m_unlockChallengeIDs[j];
											// Cats have no UnlockableItemID, so Unlockable_None
											// marks that no item is attached to this record.
											challengeUnlock.item = UnlockableItemID.Unlockable_None;
											NewChallenges.Enqueue(challengeUnlock);
										}
									}
								}
							}
							else 
							{
								GameState.UnlockAndAddToShop(catID);
								HasNewShopItems = true;
							}
						}
					}
				}
			}

			foreach(KeyValuePair<TrickID, ShopItem> entry in ShopItem.TrickItems)
			{
				TrickID trickID = entry.Key;
				ShopItem item = entry.Value;
			
				if(item.UnlockLevel <= currentPlayerLevel && !GameState.UnlockedTricks.ContainsKey(trickID))
					GameState.UnlockTrick (trickID);
			}

			foreach(KeyValuePair<StackableItemID, ShopItem> entry in ShopItem.StackableItems)
			{
				StackableItemID stackableItemID = entry.Key;
				ShopItem item = entry.Value;

				// The ShopStackableItems check keeps a stackable from being added twice;
				// stackables whose level has been reached since Init enter the shop here.
				if (item.UnlockLevel <= currentPlayerLevel && !GameState.ShopStackableItems.ContainsKey(stackableItemID))
					GameState.AddToShop(stackableItemID);
			}
		}

		/// <summary>
		/// Ignores level, cost and location; queues and HasNewShopItems are left as they are, so
		/// none of these grants is announced.
		/// </summary>
		public static void ForceUnlockAll()
		{
			//unlockables
			if (GameState.LockedItems.Count > 0)
			{
				int numItems = GameState.LockedItems.Count;
				UnlockableItemID[] lockedItems = new UnlockableItemID[numItems];
				GameState.LockedItems.Keys.CopyTo(lockedItems, 0);
				
				for (int i = 0; i < numItems; i++)
				{
					UnlockableItemID itemID = lockedItems[i];
					// Locked items are handed to the player directly, whatever their cost.
					GameState.UnlockAndGiveToPlayer(itemID);
					ShopItem item = ShopItem.Get(itemID);
					
					if (item.m_unlockChallengeIDs != null)
					{
						for (int j = 0; j < item.m_unlockChallengeIDs.Count; j++)
							if (!GameState.UnlockedChallenges.ContainsKey(item.m_unlockChallengeIDs[j]))
								GameState.UnlockChallenge(item.m_unlockChallengeIDs[j]);
					}
				}
			}		
			if (GameState.ShopUnlockableItems.Count > 0)
			{
				int numItems = GameState.ShopUnlockableItems.Count;
				UnlockableItemID[] lockedItems = new UnlockableItemID[numItems];
				GameState.ShopUnlockableItems.Keys.CopyTo(lockedItems, 0);
				
				for (int i = 0; i < numItems; i++)
				{
					// Only shop entries are filtered here: a cleaning item still in LockedItems
					// was already granted by the loop above.
					if(lockedItems[i] >= IDs.FirstCleaningItem &&
					   lockedItems[i] <= IDs.LastCleaningItem)         //don't unlock these
						continue;								

					UnlockableItemID itemID = lockedItems[i];
					// Items bought this way leave the shop and become unlocked, with their
					// challenges unlocked as well.
					GameState.UnlockAndRemoveFromShop(itemID);
					ShopItem item = ShopItem.Get(itemID);
					
					if (item.m_unlockChallengeIDs != null)
					{
						for (int j = 0; j < item.m_unlockChallengeIDs.Count; j++)
							if (!GameState.UnlockedChallenges.ContainsKey(item.m_unlockChallengeIDs[j]))
								GameState.UnlockChallenge(item.m_unlockChallengeIDs[j]);
					}
				}
			}
			//cats
			if (GameState.LockedCats.Count > 0)
			{
				int numCats = GameState.LockedCats.Count;
				CatID[] lockedCats = new CatID[numCats];
				GameState.LockedCats.Keys.CopyTo(lockedCats, 0);
				
				for (int i = 0; i < numCats; i++)
				{
					GameState.UnlockAndGiveToPlayer(lockedCats[i]);
					ShopItem item = ShopItem.Get(lockedCats[i]);
					
					if (item.m_unlockChallengeIDs != null)
					{
						for (int j = 0; j < item.m_unlockChallengeIDs.Count; j++)
							if (!GameState.UnlockedChallenges.ContainsKey(item.m_unlockChallengeIDs[j]))
								GameState.UnlockChallenge(item.m_unlockChallengeIDs[j]);
					}
				}
			}

			if (GameState.ShopCatItems.Count > 0)
			{
				int numCats = GameState.ShopCatItems.Count;
				CatID[] shopCats = new CatID[numCats];
				GameState.ShopCatItems.Keys.CopyTo(shopCats, 0);
				
				for (int i = 0; i < numCats; i++)
				{
					GameState.UnlockAndRemoveFromShop(shopCats[i]);
					ShopItem item = ShopItem.Get(shopCats[i]);
					
					if (item.m_unlockChallengeIDs != null)
					{
						for (int j = 0; j < item.m_unlockChallengeIDs.Count; j++)
							if (!GameState.UnlockedChallenges.ContainsKey(item.m_unlockChallengeIDs[j]))
								GameState.UnlockChallenge(item.m_unlockChallengeIDs[j]);
					}
				}
			}
			//tricks
			foreach(KeyValuePair<TrickID, ShopItem> entry in ShopItem.TrickItems)
			{
				TrickID trickID = entry.Key;
				
				if(!GameState.UnlockedTricks.ContainsKey(trickID))
					GameState.UnlockTrick (trickID);
			}
			// Walks every environment ID in the inclusive range by incrementing the enum, so
			// environments are unlocked even if they are in neither the locked nor the shop
			// collection.
			for(UnlockableItemID i = IDs.FirstEnvironment; i <= IDs.LastEnvironment; ++i)
			{
				if(!GameState.UnlockedItems.ContainsKey(i))
					GameState.UnlockItem(i);
			}
			//stackables
			foreach(KeyValuePair<StackableItemID, ShopItem> entry in ShopItem.StackableItems)
			{
				StackableItemID stackableItemID = entry.Key;

				if (!GameState.ShopStackableItems.ContainsKey(stackableItemID))
					GameState.AddToShop(stackableItemID);
			}
		}
	}
}
