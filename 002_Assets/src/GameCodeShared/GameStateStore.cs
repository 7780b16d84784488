/*
 * Holds the player's persistent save data (currencies, counters, timestamps, unlock and shop
 * tables, gifts, notifications and nested stores) and converts it to and from a binary stream.
 * Write always emits the current version layout and stamps the version and the running device's
 * id. Read consumes fields in the same order, skipping any whose version gate the stored number
 * does not pass, so the field order in the two methods must stay in lockstep. After a Read,
 * IsValid checks the version range, that the save belongs to this device or the signed-in user,
 * and that the current cat and its equipped items agree with the unlock tables. OnSave stamps the
 * quit time, which Write does not do itself.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using UnityEngine;
using Utils;
using Networking.Rest;
using Networking;

namespace GameCodeShared
{
    public class GameStateStore : IBinarySerializable
    {
        /// <summary>
        /// Version stamped by Write and also the upper bound IsValid accepts; raising it needs
        /// matching version-gated reads in Read for any new fields.
        /// </summary>
        private static readonly uint SAVEGAME_VERSION = 1016;

        // This is the earliest version that will be accepted by IsValid.
        private static readonly uint MIN_VALID_SAVE_VERSION = 1010;

        #region Public Variables
        /// <summary>
        /// Overwritten with the running device's unique identifier on every Write, and compared
        /// against it in IsDeviceOrUserValid.
        /// </summary>
        public string m_deviceId;
        /// <summary>
        /// May stay null; Write then writes the signed-in user's Xuid, or an empty string if there
        /// is none, without updating this field.
        /// </summary>
        public string m_userId;
        /// <summary>
        /// Holds the version read from the stream; Write resets it to SAVEGAME_VERSION before
        /// writing.
        /// </summary>
        public uint m_saveVersion;

        public uint m_giftGems;
        /// <summary>
        /// Neither Read nor Write touches this field, so it is not persisted.
        /// </summary>
        public uint m_TotalGiftGemsSent = 0;
        public uint m_gems;
        public uint m_totalGemsEarned;
        public uint m_money;
        public uint m_totalMoneyEarned;
        public UInt32 m_sessionGemsEarned;
        public UInt32 m_sessionGemsSpent;
        public UInt32 m_sessionMoneyEarned;
        public UInt32 m_sessionMoneySpent;
        public uint m_numPlaySessions;

        public uint m_numDaysPlayed;

        public uint m_totalGemsBought;
        public uint m_totalCoinsBought;
        public uint m_totalGemsSpent;
        public uint m_totalCoinsSpent;
        public uint m_totalGemsReceived;
        public uint m_totalCoinsReceived;

        public bool m_usedCamera;
        public bool m_usedEditStage;
        public bool m_initialFiveGems;

        public DateTime m_lastDayPlayed = DateTime.Now.Date;
        public DateTime m_lastQuitTime = DateTime.Now;
        /// <summary>
        /// Indexed by LeaderboardType values; Read and Write touch six named entries, so those enum
        /// values must lie in 0..5 or indexing throws.
        /// </summary>
        public bool[] m_leaderboardPostFlags = new bool[6];
        public uint m_pendingAchievements = 0;
        public int m_numConsecutiveChallenges;
        public bool m_usedCatInPackChallenge;
        public bool m_usedDogInPackChallenge;

        /// <summary>
        /// Set to true by OnSave; written and read as the first of the flag booleans.
        /// </summary>
        public bool m_lastQuitTimeValid;

        public int m_helpAsNews;

        public CatID m_currentCatID;
        public UnlockableItemID m_homeEnvironment = UnlockableItemID.Environment_DogCity;
        public UnlockableItemID m_lastMapLocation = UnlockableItemID.Environment_DogCity;

        public int m_tutorialIndex = 0;
        public uint m_SentGifts = 0;
        public int m_oldGoldMedalCount;
        public int m_oldSilverMedalCount;
        public int m_oldBronzeMedalCount;

        public DateTime m_lastDayCalendarEventChecked = DateTime.Now.Date;

        // Dictionary of unlocked items and their play history
        public Dictionary<CatID, ItemPlayHistory> m_unlockedCats = new Dictionary<CatID, ItemPlayHistory>();
        public Dictionary<TrickID, ItemPlayHistory> m_unlockedTricks = new Dictionary<TrickID, ItemPlayHistory>();
        public Dictionary<UnlockableItemID, ItemPlayHistory> m_unlockedItems = new Dictionary<UnlockableItemID, ItemPlayHistory>();
        public Dictionary<ChallengeID, ChallengeHistory> m_unlockedChallenges = new Dictionary<ChallengeID, ChallengeHistory>();
        public Dictionary<StackableItemID, StackableState> m_stackableItems = new Dictionary<StackableItemID, StackableState>();

        // Dictionaries of one-off purchasable items
        public Dictionary<UnlockableItemID, bool> m_shopUnlockableItems = new Dictionary<UnlockableItemID, bool>();
        public Dictionary<StackableItemID, bool> m_shopStackableItems = new Dictionary<StackableItemID, bool>();
        public Dictionary<CatID, bool> m_shopCatItems = new Dictionary<CatID, bool>();

        //Dictionaries of consumables whose locked states we remember 
        public Dictionary<UnlockableItemID, bool> m_lockedItems = new Dictionary<UnlockableItemID, bool>();
        public Dictionary<CatID, bool> m_lockedCats = new Dictionary<CatID, bool>();

        public Dictionary<XPRewardType, uint> m_xpRewardCounts = new Dictionary<XPRewardType, uint>();

        // Dictionary of MiniGameID to highscore for that minigame
        public Dictionary<MiniGameID, MiniGameHistory> m_highScores = new Dictionary<MiniGameID, MiniGameHistory>();

        public PlayerStats m_playerStats = new PlayerStats();
        public CubDataStore m_cubDataStore = new CubDataStore();
        public StageDesc m_activeStageDesc = new StageDesc();

        public Dictionary<UInt64, UInt32> m_pendingGifts = new Dictionary<UInt64, UInt32>();          // Maps friend's UserID to number of unopened gifts from them
        public Dictionary<UInt64, bool> m_dailyGiftRecipients = new Dictionary<UInt64, bool>();       // Maps friend's UserID to whether today's gift to them was delivered (false while sending)
        /// <summary>
        /// Keyed by calendar event appearance, serialized as an Int32 key followed by a bool.
        /// </summary>
        public Dictionary<CalendarEventParameters.Appearance, bool> m_calendarEventCollectedToday = new Dictionary<CalendarEventParameters.Appearance, bool>();
        // Pending notifications
        public List<NotificationData> m_notifications = new List<NotificationData>();

        // Pending pack challenges - challenges received from other players that are still pending.
        public List<PackChallengeHistory> m_packChallengePending = new List<PackChallengeHistory>();

        // Timestamps
        public DateTime m_lastNewsfeedCheckTime = new DateTime(2012, 01, 01);
        public DateTime m_lastGiftsRefillTime = new DateTime(2012, 01, 01);       // The last time the remaining gifts were refreshed (daily gift limit)

        /// <summary>
        /// Starts at 1 for a fresh store and is replaced on Read.
        /// </summary>
        public uint m_lastVisitedMapAtLevel = 1;
        
        #endregion

        #region Serialization

        /// <summary>
        /// Reads an Int32 count, then that many Int32 key and bool value pairs, and adds them to
        /// dict. T must be an enum whose underlying type is int, because the boxed Int32 is unboxed
        /// straight to T. Entries are added rather than replaced, so a key already in dict throws.
        /// </summary>
        public void ReadDictionaryIntToBool<T>(BinaryReader reader, System.Collections.IDictionary dict)
        {
            int count = reader.ReadInt32();
            for (int i = 0; i < count; ++i)
            {
                dict.Add((T)(object)reader.ReadInt32(), reader.ReadBoolean());
            }
        }

        /// <summary>
        /// Reads a count, then for each entry an Int32 key unboxed to the enum T and a fresh T2
        /// filled by its own Read. Each pair is added to dict, so duplicate keys throw.
        /// </summary>
        public static void /*T = Key, T2 = Value*/ ReadDictionaryEnumToUserType<T, T2>(BinaryReader reader, Dictionary<T, T2> dict)
            where T2 : IBinarySerializable, new()
        {
            int count = reader.ReadInt32();
            for (int i = 0; i < count; ++i)
            {
                T key = (T)(object)reader.ReadInt32();
                T2 val = new T2();
                val.Read(reader);
                dict.Add(key, val);
            }
        }

        /// <summary>
        /// Must read fields in exactly the order Write emits them. The gated blocks let older saves
        /// load: a save stamped 1012 reads the leaderboard flags (&gt;1010) and m_initialFiveGems
        /// (&gt;1011). It skips the pack challenge flags (1015), m_helpAsNews (1014) and
        /// m_pendingAchievements (1016), and those fields keep their current values.
        /// </summary>
        public void Read(System.IO.BinaryReader reader)
        {
            m_saveVersion = reader.ReadUInt32();
            m_deviceId = reader.ReadString();
            m_userId = reader.ReadString();

            m_lastQuitTimeValid = reader.ReadBoolean();
            m_usedCamera = reader.ReadBoolean();
            m_usedEditStage = reader.ReadBoolean();

            // Saves stamped 1010 have no leaderboard flags, so the array keeps its existing
            // values.
            if (m_saveVersion > 1010) // Added in version 1011
            {
                m_leaderboardPostFlags[(int)LeaderboardType.Wealth] = reader.ReadBoolean();
                m_leaderboardPostFlags[(int)LeaderboardType.TotalSkill] = reader.ReadBoolean();
                m_leaderboardPostFlags[(int)LeaderboardType.LongestFlight] = reader.ReadBoolean();
                m_leaderboardPostFlags[(int)LeaderboardType.MostRevives] = reader.ReadBoolean();
                m_leaderboardPostFlags[(int)LeaderboardType.Highscore] = reader.ReadBoolean();
                m_leaderboardPostFlags[(int)LeaderboardType.TotalDistance] = reader.ReadBoolean();
            }

            if (m_saveVersion >= 1015)
            {
                m_usedCatInPackChallenge = reader.ReadBoolean();
                m_usedDogInPackChallenge = reader.ReadBoolean();
            }

            m_giftGems = reader.ReadUInt32();
            m_gems = reader.ReadUInt32();
            m_totalGemsEarned = reader.ReadUInt32();
            m_money = reader.ReadUInt32();
            m_totalMoneyEarned = reader.ReadUInt32();
            m_sessionGemsEarned = reader.ReadUInt32();
            m_sessionGemsSpent = reader.ReadUInt32();
            m_sessionMoneyEarned = reader.ReadUInt32();
            m_sessionMoneySpent = reader.ReadUInt32();
            m_numPlaySessions = reader.ReadUInt32();
            m_numDaysPlayed = reader.ReadUInt32();
            m_lastVisitedMapAtLevel = reader.ReadUInt32();
            m_numConsecutiveChallenges = reader.ReadInt32();
            m_SentGifts = reader.ReadUInt32();
            m_tutorialIndex = reader.ReadInt32();
            m_oldGoldMedalCount = reader.ReadInt32();
            m_oldSilverMedalCount = reader.ReadInt32();
            m_oldBronzeMedalCount = reader.ReadInt32();

            m_totalGemsBought = reader.ReadUInt32();
            m_totalCoinsBought = reader.ReadUInt32();
            m_totalGemsSpent = reader.ReadUInt32();
            m_totalCoinsSpent = reader.ReadUInt32();
            m_totalGemsReceived = reader.ReadUInt32();
            m_totalCoinsReceived = reader.ReadUInt32();

            // Present from 1012 on.
            if (m_saveVersion > 1011)
            {
                m_initialFiveGems = reader.ReadBoolean();
            }

			if (m_saveVersion >= 1014)
			{
				m_helpAsNews = reader.ReadInt32();
			}

            if (m_saveVersion >= 1016)
            {
                m_pendingAchievements = reader.ReadUInt32();
            }

            m_currentCatID = (CatID)reader.ReadInt32();
            m_homeEnvironment = (UnlockableItemID)reader.ReadInt32();
            m_lastMapLocation = (UnlockableItemID)reader.ReadInt32();

            // DateTime values are stored with ToBinary, which keeps Kind, and restored with
            // FromBinary.
            m_lastDayPlayed = DateTime.FromBinary(reader.ReadInt64());
            m_lastQuitTime = DateTime.FromBinary(reader.ReadInt64());

            m_lastDayCalendarEventChecked = DateTime.FromBinary(reader.ReadInt64());

            m_lastNewsfeedCheckTime = DateTime.FromBinary(reader.ReadInt64());
            m_lastGiftsRefillTime = DateTime.FromBinary(reader.ReadInt64());

            m_playerStats.Read(reader);
            m_cubDataStore.Read(reader);
            // Passes whether the save is newer than 1012, and ReadNames decides what to read from
            // that.
            m_cubDataStore.ReadNames(m_saveVersion > 1012, reader);
            m_activeStageDesc.Read(reader);

            // Existing notification slots are replaced by fresh objects and missing ones are
            // appended; entries already in the list beyond num stay in place.
            int num = reader.ReadInt32();
            for (int i = 0; i < num; ++i)
            {
                if (m_notifications.Count <= i )
                {
                    m_notifications.Add(new NotificationData());
                }
                else
                {
                    m_notifications[i] = new NotificationData();
                }
               
                m_notifications[i].Read(reader);
            }

            // Same slot-reuse pattern as the notifications above.
            num = reader.ReadInt32();
            for (int i = 0; i < num; ++i)
            {
                if (m_packChallengePending.Count <= i)
                {
                    m_packChallengePending.Add(new PackChallengeHistory());
                }
                else
                {
                    m_packChallengePending[i] = new PackChallengeHistory();
                }

                m_packChallengePending[i].Read(reader);
            }

            // The remaining collections are added to without being cleared first, so reading into
            // an already-populated store throws on a repeated key.
            num = reader.ReadInt32();
            for (int i = 0; i < num; ++i)
            {
                m_xpRewardCounts.Add((XPRewardType)reader.ReadInt32(), reader.ReadUInt32());
            }

            num = reader.ReadInt32();
            for (int i = 0; i < num; ++i)
            {
                m_pendingGifts.Add(reader.ReadUInt64(), reader.ReadUInt32());
            }

            num = reader.ReadInt32();
            for (int i = 0; i < num; ++i)
            {
                m_dailyGiftRecipients.Add(reader.ReadUInt64(), reader.ReadBoolean());
            }

            num = reader.ReadInt32();
            for (int i = 0; i < num; ++i)
            {
                m_calendarEventCollectedToday.Add((CalendarEventParameters.Appearance)reader.ReadInt32(), reader.ReadBoolean());
            }


            // The order here must match the WriteDictionaryIntToBool calls in Write.
            ReadDictionaryIntToBool<UnlockableItemID>(reader, m_shopUnlockableItems);
            ReadDictionaryIntToBool<StackableItemID>(reader, m_shopStackableItems);
            ReadDictionaryIntToBool<CatID>(reader, m_shopCatItems);
            ReadDictionaryIntToBool<UnlockableItemID>(reader, m_lockedItems);
            ReadDictionaryIntToBool<CatID>(reader, m_lockedCats);

            // Key and value types are inferred from each dictionary; the order must match the
            // WriteDictionaryUserType calls in Write.
            ReadDictionaryEnumToUserType(reader, m_unlockedCats);
            ReadDictionaryEnumToUserType(reader, m_unlockedTricks);
            ReadDictionaryEnumToUserType(reader, m_unlockedItems);
            ReadDictionaryEnumToUserType(reader, m_unlockedChallenges);
            ReadDictionaryEnumToUserType(reader, m_stackableItems);
            ReadDictionaryEnumToUserType(reader, m_highScores);
        }


        /// <summary>
        /// Writes Count, then each key as Int32 and each value as bool. The casts unbox, so keys
        /// must be int-backed enums or Int32 and values bool, else InvalidCastException.
        /// </summary>
        public void WriteDictionaryIntToBool(BinaryWriter writer, System.Collections.IDictionary dict)
        {
            writer.Write((Int32)dict.Count);

            foreach (var key in dict.Keys)
            {
                writer.Write((Int32)key);
                writer.Write((bool)dict[key]);
            }
        }

        /// <summary>
        /// Writes Count, then each key unboxed to Int32 followed by the value's own Write;
        /// ReadDictionaryEnumToUserType reverses this.
        /// </summary>
        public void WriteDictionaryUserType<T, T2>(BinaryWriter writer, Dictionary<T,T2> dict)
            where T2 : IBinarySerializable
        {
            writer.Write(dict.Count);
            foreach(var key in dict.Keys)
            {
                writer.Write((Int32)(object)key);
                dict[key].Write(writer);
            }
        }

        /// <summary>
        /// Always writes the full current-version layout, including every field Read gates by
        /// version, so a file written here reads back with all gates passing.
        /// </summary>
        public void Write(System.IO.BinaryWriter writer)
        {
            m_saveVersion = SAVEGAME_VERSION;
            writer.Write(m_saveVersion);

            // Stamping the current device id lets IsDeviceOrUserValid accept the file on this
            // device later.
            m_deviceId = UnityEngine.SystemInfo.deviceUniqueIdentifier;
            writer.Write(m_deviceId);
            // A null user id falls back to the signed-in user's Xuid as a string, or an empty
            // string when no user is available; the field itself stays null.
            if (m_userId == null)
            {
                string xuid = string.Empty;
                XboxLiveWrapper.IUser user = SocialNetworking.XboxLiveManager.Get().GetUser();
                if (user != null)
                {
                    xuid = user.Identity.Xuid.ToString();
                }
                writer.Write(xuid);
            }
            else
            {
                writer.Write(m_userId);
            }

            writer.Write(m_lastQuitTimeValid);
            writer.Write(m_usedCamera);
            writer.Write(m_usedEditStage);
            // Written unconditionally, although Read only takes them from saves newer than 1010.
            writer.Write(m_leaderboardPostFlags[(int)LeaderboardType.Wealth]);
            writer.Write(m_leaderboardPostFlags[(int)LeaderboardType.TotalSkill]);
            writer.Write(m_leaderboardPostFlags[(int)LeaderboardType.LongestFlight]);
            writer.Write(m_leaderboardPostFlags[(int)LeaderboardType.MostRevives]);
            writer.Write(m_leaderboardPostFlags[(int)LeaderboardType.Highscore]);
            writer.Write(m_leaderboardPostFlags[(int)LeaderboardType.TotalDistance]);
            writer.Write(m_usedCatInPackChallenge);
            writer.Write(m_usedDogInPackChallenge);

            writer.Write(m_giftGems);
            writer.Write(m_gems);
            writer.Write(m_totalGemsEarned);
            writer.Write(m_money);
            writer.Write(m_totalMoneyEarned);
            writer.Write(m_sessionGemsEarned);
            writer.Write(m_sessionGemsSpent);
            writer.Write(m_sessionMoneyEarned);
            writer.Write(m_sessionMoneySpent);
            writer.Write(m_numPlaySessions);
            writer.Write(m_numDaysPlayed);
            writer.Write(m_lastVisitedMapAtLevel);
            writer.Write(m_numConsecutiveChallenges);
            writer.Write(m_SentGifts);
            writer.Write(m_tutorialIndex);
            writer.Write(m_oldGoldMedalCount);
            writer.Write(m_oldSilverMedalCount);
            writer.Write(m_oldBronzeMedalCount);

            writer.Write(m_totalGemsBought);
            writer.Write(m_totalCoinsBought);
            writer.Write(m_totalGemsSpent);
            writer.Write(m_totalCoinsSpent);
            writer.Write(m_totalGemsReceived);
            writer.Write(m_totalCoinsReceived);
            writer.Write(m_initialFiveGems);

            writer.Write(m_helpAsNews);

            writer.Write(m_pendingAchievements);

            // Enums are written as Int32 to match the casts in Read.
            writer.Write((Int32)m_currentCatID);
            writer.Write((Int32)m_homeEnvironment);
            writer.Write((Int32)m_lastMapLocation);
            writer.Write(m_lastDayPlayed.ToBinary());
            writer.Write(m_lastQuitTime.ToBinary());
            writer.Write(m_lastDayCalendarEventChecked.ToBinary());
            writer.Write(m_lastNewsfeedCheckTime.ToBinary());
            writer.Write(m_lastGiftsRefillTime.ToBinary());

            m_playerStats.Write(writer);
            m_cubDataStore.Write(writer);
            m_cubDataStore.WriteNames(writer);
            m_activeStageDesc.Write(writer);
            // Lists are written as a count followed by the items, with no version gate.
            writer.Write(m_notifications.Count);
            foreach (NotificationData notification in m_notifications)
            {
                notification.Write(writer);
            }

            writer.Write(m_packChallengePending.Count);
            foreach (PackChallengeHistory packChallengeHistory in m_packChallengePending)
            {
                packChallengeHistory.Write(writer);
            }

            // Dictionaries are written key then value in enumeration order, and Read adds them
            // back in the same sequence.
            writer.Write(m_xpRewardCounts.Count);
            foreach (var key in m_xpRewardCounts.Keys)
            {
                writer.Write((Int32)key);
                writer.Write((UInt32)m_xpRewardCounts[key]);
            }

            writer.Write(m_pendingGifts.Count);
            foreach (var key in m_pendingGifts.Keys)
            {
                writer.Write((UInt64)key);
                writer.Write((UInt32)m_pendingGifts[key]);
            }

            writer.Write(m_dailyGiftRecipients.Count);
            foreach (var key in m_dailyGiftRecipients.Keys)
            {
                writer.Write((UInt64)key);
                writer.Write((bool)m_dailyGiftRecipients[key]);
            }

            writer.Write(m_calendarEventCollectedToday.Count);
            foreach (var key in m_calendarEventCollectedToday.Keys)
            {
                writer.Write((Int32)key);
                writer.Write((bool)m_calendarEventCollectedToday[key]);
            }
            
            // Write out Item unlock state to disk.
            WriteDictionaryIntToBool(writer, m_shopUnlockableItems);
            WriteDictionaryIntToBool(writer, m_shopStackableItems);
            WriteDictionaryIntToBool(writer, m_shopCatItems);
            WriteDictionaryIntToBool(writer, m_lockedItems);
            WriteDictionaryIntToBool(writer, m_lockedCats);

            WriteDictionaryUserType(writer, m_unlockedCats);
            WriteDictionaryUserType(writer, m_unlockedTricks);
            WriteDictionaryUserType(writer, m_unlockedItems);
            WriteDictionaryUserType(writer, m_unlockedChallenges);
            WriteDictionaryUserType(writer, m_stackableItems);
            WriteDictionaryUserType(writer, m_highScores);
        }

        /// <summary>
        /// Returns false when any check fails: the version lies outside 1010 to 1016; neither the
        /// device id nor the user id matches; there is no cub store; the current cat is not
        /// unlocked or not owned; the equipped collar, pendant or home environment is not unlocked;
        /// or any unlocked item is also listed in m_shopUnlockableItems.
        /// </summary>
        public bool IsValid()
        {
            // For example, a save stamped 1009 or 1017 is rejected here before any content checks.
            if (m_saveVersion < MIN_VALID_SAVE_VERSION || m_saveVersion > SAVEGAME_VERSION)
            {
                Dbg.LogWarning(string.Format("Invalid save file version {0}, expected {1} ", m_saveVersion, SAVEGAME_VERSION));
                return false;
            }

            if (!this.IsDeviceOrUserValid)
            {
                Dbg.LogWarning(string.Format("Neither device id or user id matches."));
                return false;
            }

            if (m_cubDataStore == null)
            {
                return false;
            }

            // Fetched before the dictionary null checks; its Collar and Pendant are looked up
            // below.
            CubData currentCubData = m_cubDataStore.GetCubData(m_currentCatID);
            if (m_unlockedCats == null ||
                !m_unlockedCats.ContainsKey(m_currentCatID) ||
                !currentCubData.IsOwned)
            {
                return false;
            }

            if (m_unlockedItems == null ||
                !m_unlockedItems.ContainsKey(currentCubData.Collar) ||
                !m_unlockedItems.ContainsKey(currentCubData.Pendant) ||
                !m_unlockedItems.ContainsKey(m_homeEnvironment))
            {
                return false;
            }

            // Make sure that we do not have any items set to unlocked that should not be unlockable
            foreach (UnlockableItemID itemId in m_unlockedItems.Keys)
            {
                // An unlocked item that also appears as a shop key fails validation, whatever its
                // bool value. A null shop dictionary also fails, but only once there is at least
                // one unlocked item.
                if (m_shopUnlockableItems == null || m_shopUnlockableItems.ContainsKey(itemId))
                {
                    return false;
                }
            }

            return true;
        }

        /// <summary>
        /// True when the stored device id equals this device's identifier, or when a user is signed
        /// in and the stored non-empty user id equals that user's Xuid string. Logs both results.
        /// </summary>
        private bool IsDeviceOrUserValid
        {
            get
            {
                XboxLiveWrapper.IUser user = SocialNetworking.XboxLiveManager.Get().GetUser();
                bool isDeviceIdValid = m_deviceId == UnityEngine.SystemInfo.deviceUniqueIdentifier;
                bool isUserIdValid = user != null && !string.IsNullOrEmpty(m_userId) && m_userId == user.Identity.Xuid.ToString();
                UnityEngine.Debug.Log(isDeviceIdValid + " " + isUserIdValid);
                return isDeviceIdValid || isUserIdValid;
            }
        }

        /// <summary>
        /// Records the current time as the quit time and marks it valid; call this before Write for
        /// the saved quit time to be current.
        /// </summary>
        public void OnSave()
        {
            this.m_lastQuitTime = DateTime.Now;
            this.m_lastQuitTimeValid = true;
        }

        #endregion
    }
}
