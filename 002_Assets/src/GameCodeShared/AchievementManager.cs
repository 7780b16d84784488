/*
 * Keeps one lazily created manager that holds the platform's achievement list, decides from game
 * state whether an achievement is due, and grants it. TestAward calls made before
 * InitializeAchievements are queued and replayed once the list arrives. Each grant sets a bit in
 * GameState.PendingAchievements. InitializeAchievements clears that bit once the platform reports
 * the achievement as earned, and CheckPendingAchievements re-tests any bits still set.
 */
namespace GameCodeShared
{
    using System;
    using System.Collections.Generic;
    using SocialNetworking;
    using UnityEngine;
    using XboxLiveWrapper;

    public class AchievementManager
    {
        private static AchievementManager instance = null;

        /// <summary>
        /// Stays null until InitializeAchievements runs; TestAward treats null as "not initialized
        /// yet".
        /// </summary>
        private List<IAchievement> achivementList;
        private Dictionary<AchievementID, IAchievement> achievementIdMap;
        private Queue<AchievementID> achievementCheckQueue;

        private AchievementManager()
        {
            this.achievementIdMap = new Dictionary<AchievementID, IAchievement>();
            this.achievementCheckQueue = new Queue<AchievementID>();
        }

        public static AchievementManager Get()
        {
            if (instance == null)
            {
                instance = new AchievementManager();
            }
            return instance;
        }

        /// <summary>
        /// Returns null before InitializeAchievements has run.
        /// </summary>
        public List<IAchievement> GetAchievements()
        {
            return this.achivementList;
        }

        internal void InitializeAchievements(List<IAchievement> incomingAchievementList)
        {
            // Each call replaces both the map and the list, so entries from an earlier call do not
            // survive.
            this.achievementIdMap.Clear();
            var result = new List<IAchievement>();

            for (int i = 0, count = incomingAchievementList.Count; i < count; ++i)
            {
                try
                {
                    // Entries whose Id is not a defined AchievementID are dropped; a duplicate Id
                    // makes the map Add throw, and the catch logs and skips that entry without
                    // stopping the loop.
                    if (Enum.IsDefined(typeof(AchievementID), (int)incomingAchievementList[i].Id))
                    {
                        var achievementId = (AchievementID)incomingAchievementList[i].Id;
                        if (DeviceSettings.DisplayLanguage == "zh")
                        {
                            // Keys are built from the enum name, e.g.
                            // "Achievement_HappyPuppy_Title".
                            incomingAchievementList[i].Description = FrontEnd.GUI.Local("Achievement_" + achievementId + "_Description");
                            incomingAchievementList[i].LockedDescription = FrontEnd.GUI.Local("Achievement_" + achievementId + "_Unachieved");
                            incomingAchievementList[i].Name = FrontEnd.GUI.Local("Achievement_" + achievementId + "_Title");
                        }

                        if (incomingAchievementList[i].IsEarned)
                        {
                            if (GameState.PendingAchievements != 0)
                            {
                                // Clears only this ID's bit, e.g. ID 3 masks with ~8.
                                GameState.PendingAchievements &= ~(1u << (int)achievementId);
                               Debug.Log(string.Format("clear pending achievement {0} ", (int)achievementId));
                            }
                        }

                        this.achievementIdMap.Add(achievementId, incomingAchievementList[i]);
                        result.Add(incomingAchievementList[i]);
                    }
                }
                catch (Exception e)
                {
                    Debug.Log("Failed to parse achievement: " + e.ToString());
                }
            }

            // Assigned before the queue is drained, so the replayed TestAward calls evaluate now
            // instead of queuing again.
            this.achivementList = result;

            while (this.achievementCheckQueue.Count > 0)
            {
                this.TestAward(this.achievementCheckQueue.Dequeue());
            }

            this.achievementCheckQueue.Clear();

            Debug.Log("Added " + this.achivementList.Count + " achievements.");

            // Re-tests grants whose bits are still set, which covers any grant the platform had
            // not yet recorded as earned.
            this.CheckPendingAchievements();
        }

        public void CheckPendingAchievements()
        {
            Debug.Log(string.Format("Check pending achievements: {0} ", GameState.PendingAchievements));
            if (XboxLiveManager.UseIOSGameCenter 
                && XboxLiveManager.Get().IsSignedIn() 
                && this.achivementList != null
                && this.achivementList.Count > 0
                && GameState.PendingAchievements != 0)
            {
                // Only bits 1 to 9 are examined, e.g. a pending value of 36 (bits 2 and 5)
                // re-tests IDs 2 and 5.
                for (int id = 1; id < 10; ++id)
                {
                    if (((int)GameState.PendingAchievements & (1 << id)) != 0)
                    {
                        Debug.Log(string.Format("Re-award pending achievement {0} ", id));
                        // The conditions are evaluated again, and IDs already earned in the
                        // platform list are skipped.
                        this.TestAward((AchievementID)id);
                    }
                }
            }
        }

        public void TestAward(AchievementID achievementId)
        {
            if (this.achivementList == null)
            {
                this.achievementCheckQueue.Enqueue(achievementId);
                return;
            }

            // IDs missing from the map count as not awarded, so they can still be granted.
            if (!this.HasAwarded(achievementId))
            {
                if (this.TryAwardConditions(achievementId))
                {
                    this.GrantAward(achievementId);
                }
            }
        }

        private bool HasAwarded(AchievementID achievementId)
        {
            return this.achievementIdMap.ContainsKey(achievementId) && this.achievementIdMap[achievementId].IsEarned;
        }

        public void GrantAward(AchievementID achievementId)
        {
            Debug.Log(string.Format("Note pending achievement {0} ", (int)achievementId));
            // The bit is set before the platform call and stays set until a later
            // InitializeAchievements sees the achievement earned.
            GameState.PendingAchievements |= 1u << (int)achievementId;
            UnlockManager.NewAchievements.Enqueue(achievementId);
            XboxLiveManager.Get().GetUser().UnlockAchievement((uint)achievementId);
        }

        public string GetAchievementName(AchievementID _id)
        {
            // Throws KeyNotFoundException for an ID that was not in the platform list.
            return this.achievementIdMap[_id].Name;
        }

        private bool TryAwardConditions(AchievementID achievementId)
        {
            switch (achievementId)
            {
                case AchievementID.LotsOfPets:
                    // Owned cubs divided by the numeric value of CatID.Husky as a float; true once
                    // the owned count reaches half that value.
                    return GameState.CubDataStore.NumberOfOwnedCubs() / Convert.ToSingle(CatID.Husky) >= 0.50f;
                case AchievementID.HappyPuppy:
                    {
                        // Integer division gives 82 qualifying unlocked play items.
                        int playThingsNeeded = (164 + 1) / 2;
                        var enumerator = GameState.UnlockedItems.GetEnumerator();
                        int checkedSoFar = 0;
                        var id = UnlockableItemID.Unlockable_None;
                        while (enumerator.MoveNext())
                        {
                            id = enumerator.Current.Key;
                            // Returns as soon as the 82nd qualifying item is counted, without
                            // walking the rest.
                            if (id.IsSmallBall() || id.IsLargeBall() || id.IsFlyingDisc() || id.IsSkippingRope() || id.IsAgilityCourse())
                            {
                                checkedSoFar++;
                                if (checkedSoFar >= playThingsNeeded)
                                {
                                    return true;
                                }
                            }
                        }
                        return false;
                    }
                case AchievementID.GoingForGold:
                    {
                        int goldMedalCount = 0;
                        // Half the number of IDs in the inclusive range, truncated, e.g. a range
                        // of 9 values needs 4.
                        int goldMedalsNeeded = (int)((Convert.ToInt32(ChallengeID.PhotoCat_Vacation) - Convert.ToInt32(ChallengeID.Tricks_Tutorial_Sit) + 1) * 0.5f);
                        // Steps through every integer in the range, and values with no matching
                        // entry are simply skipped.
                        for (var challengeId = ChallengeID.Tricks_Tutorial_Sit; challengeId <= ChallengeID.PhotoCat_Vacation; challengeId++)
                        {
                            if (GameState.UnlockedChallenges.ContainsKey(challengeId))
                            {
                                if (GameState.UnlockedChallenges[challengeId].BestMedal == ChallengeHistory.Medal.Gold)
                                {
                                    goldMedalCount++;
                                    if (goldMedalCount >= goldMedalsNeeded)
                                    {
                                        return true;
                                    }
                                }
                            }
                        }
                        return false;
                    }
                case AchievementID.DogsLife:
                    // Every one of the six environments must be visited; evaluation stops at the
                    // first one that has not been.
                    return GameState.PlayerStats.GetIsVisited(Convert.ToInt32(UnlockableItemID.Environment_DogResidential))
                    && GameState.PlayerStats.GetIsVisited(Convert.ToInt32(UnlockableItemID.Environment_DogCity))
                    && GameState.PlayerStats.GetIsVisited(Convert.ToInt32(UnlockableItemID.Environment_DogBasketball))
                    && GameState.PlayerStats.GetIsVisited(Convert.ToInt32(UnlockableItemID.Environment_DogDocks))
                    && GameState.PlayerStats.GetIsVisited(Convert.ToInt32(UnlockableItemID.Environment_DogRooftop))
                    && GameState.PlayerStats.GetIsVisited(Convert.ToInt32(UnlockableItemID.Environment_DogFairground));
                case AchievementID.PussyfootingAround:
                    return GameState.PlayerStats.GetIsVisited(Convert.ToInt32(UnlockableItemID.Environment_Beach))
                    && GameState.PlayerStats.GetIsVisited(Convert.ToInt32(UnlockableItemID.Environment_CherryBlossom))
                    && GameState.PlayerStats.GetIsVisited(Convert.ToInt32(UnlockableItemID.Environment_Glacier))
                    && GameState.PlayerStats.GetIsVisited(Convert.ToInt32(UnlockableItemID.Environment_Glade))
                    && GameState.PlayerStats.GetIsVisited(Convert.ToInt32(UnlockableItemID.Environment_Jungle))
                    && GameState.PlayerStats.GetIsVisited(Convert.ToInt32(UnlockableItemID.Environment_MountainLake));
                case AchievementID.BearWithMe:
                    return GameState.PlayerStats.GetIsVisited(Convert.ToInt32(UnlockableItemID.Environment_BearBeach))
                    && GameState.PlayerStats.GetIsVisited(Convert.ToInt32(UnlockableItemID.Environment_BearTrees))
                    && GameState.PlayerStats.GetIsVisited(Convert.ToInt32(UnlockableItemID.Environment_BearCave))
                    && GameState.PlayerStats.GetIsVisited(Convert.ToInt32(UnlockableItemID.Environment_BearFort))
                    && GameState.PlayerStats.GetIsVisited(Convert.ToInt32(UnlockableItemID.Environment_BearForest))
                    && GameState.PlayerStats.GetIsVisited(Convert.ToInt32(UnlockableItemID.Environment_BearLake));
                case AchievementID.AllKindsOfFun:
                    // Only the presence of a high-score entry for each mini-game matters, not its
                    // value.
                    return (GameState.HighScores.ContainsKey(MiniGameID.AgilityGame)
                    && GameState.HighScores.ContainsKey(MiniGameID.BattingGame)
                    && GameState.HighScores.ContainsKey(MiniGameID.DiscThrowGame)
                    && GameState.HighScores.ContainsKey(MiniGameID.SkippingGame)
                    && GameState.HighScores.ContainsKey(MiniGameID.ThrowingGame)
                    && GameState.HighScores.ContainsKey(MiniGameID.TricksGame));
                case AchievementID.ReigningCatsAndDogs:
                    return GameState.UsedCatInPackChallenge && GameState.UsedDogInPackChallenge;
                case AchievementID.HuntingSuccess:
                    return GameState.PlayerStats.Level >= 25;
                case AchievementID.ImpeccablePedigree:
                    // Requires maximum level plus at least one owned cub with any single stat
                    // exactly at the limit.
                    if (GameState.PlayerStats.Level < GameState.PlayerStats.GetMaxLevel())
                    {
                        return false;
                    }
                    foreach (CubData owned in GameState.CubDataStore.AllOwnedCubs())
                    {
                        if (owned.Stats.Charm == GameState.PlayerStats.GetStatLimit()
                        || owned.Stats.Stamina == GameState.PlayerStats.GetStatLimit()
                        || owned.Stats.Strength == GameState.PlayerStats.GetStatLimit())
                        {
                            return true;
                        }
                    }
                    return false;
                default:
                    // Other IDs are never awarded through TestAward, though GrantAward can still
                    // be called for them directly.
                    return false;
            }
        }
    }
}
