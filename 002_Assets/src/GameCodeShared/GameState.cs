/*
 * Holds the player's progress, settings and tuning in static fields. The progress store's fields
 * are exposed through pass-through properties, so every caller works on the one live
 * GameStateStore. Init builds a new store seeded from the tuning, and Load swaps in one read from
 * isolated storage. Save and ForceSave write the store back through its IBinarySerializable Write.
 * Tuning is parsed from comma-separated text, either a local file or a download, and settings load
 * on first use. Almost every member dereferences s_store, so Init or a successful Load must run
 * first, and after Clear those members fail until Init runs again.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using UnityEngine;
using Utils;

namespace GameCodeShared
{
    // The player's saved state: a static front over GameStateStore (saved through IsolatedStorageFile),
    // SettingsStore and the tuning.
    public static class GameState
    {
        private const string c_saveFile = "gamestate.sav";
        private const string c_settingsFile = "settings.sav";
        private const string c_tuningFile = "tuning.txt";
        /// <summary>
        /// Seconds to wait between passes of LeaderboardUpdateLoop.
        /// </summary>
        private const float c_leaderboardPostDelay = 60.0f;

        /// <summary>
        /// Null until Init or a successful Load. It is replaced whole by Load, by a valid download
        /// and by Clear.
        /// </summary>
        private static GameStateStore s_store;
        private static SettingsStore s_settings;
        private static TuningParameters s_tuning;

        public static System.Random RandomSeeded = new System.Random();
        public static bool ReplayCompleteChallenge { get; set; }

        public static GameStateStore Store { get { return s_store; } }
        public static TuningParameters Tuning { get { return s_tuning; } }

        #region State

        /// <summary>
        /// The cat's data is looked up again on every access, so after ChooseNewCat this returns
        /// the new cat's data.
        /// </summary>
        public static CubData Cat { get { return s_store.m_cubDataStore.GetCubData(s_store.m_currentCatID); } }
        public static CubDataStore CubDataStore { get { return s_store.m_cubDataStore; } }
        public static PlayerStats PlayerStats { get { return s_store.m_playerStats; } }
        public static StageDesc ActiveStageDesc { get { return s_store.m_activeStageDesc; } }

        /// <summary>
        /// These return the store's own dictionaries, so callers edit the saved state in place. A
        /// reference kept across Load, Clear or a download still points at the old store.
        /// </summary>
        public static Dictionary<CatID, ItemPlayHistory> UnlockedCats { get { return s_store.m_unlockedCats; } }
        public static Dictionary<TrickID, ItemPlayHistory> UnlockedTricks { get { return s_store.m_unlockedTricks; } }
        public static Dictionary<UnlockableItemID, ItemPlayHistory> UnlockedItems { get { return s_store.m_unlockedItems; } }
        public static Dictionary<ChallengeID, ChallengeHistory> UnlockedChallenges { get { return s_store.m_unlockedChallenges; } }
        public static Dictionary<StackableItemID, StackableState> StackableItems { get { return s_store.m_stackableItems; } }
        public static Dictionary<UnlockableItemID, bool> ShopUnlockableItems { get { return s_store.m_shopUnlockableItems; } }
        public static Dictionary<StackableItemID, bool> ShopStackableItems { get { return s_store.m_shopStackableItems; } }
        public static Dictionary<CatID, bool> ShopCatItems { get { return s_store.m_shopCatItems; } }
        public static Dictionary<UnlockableItemID, bool> LockedItems { get { return s_store.m_lockedItems; } }
        public static Dictionary<CatID, bool> LockedCats { get { return s_store.m_lockedCats; } }
        public static Dictionary<MiniGameID, MiniGameHistory> HighScores { get { return s_store.m_highScores; } }
        public static Dictionary<UInt64, bool> DailyGiftRecipients { get { return s_store.m_dailyGiftRecipients; } }
        public static Dictionary<CalendarEventParameters.Appearance, bool> CalendarEventHasBeenCollectedToday { get { return s_store.m_calendarEventCollectedToday; } }
        public static List<NotificationData> Notifications { get { return s_store.m_notifications; } }
        public static List<PackChallengeHistory> PackChallengePending { get { return s_store.m_packChallengePending; } }
        public static bool[] LeaderboardPostFlags { get { return s_store.m_leaderboardPostFlags; } }

        /// <summary>
        /// The balances are read-only here. Changes go through the Receive, Purchase and Spend
        /// methods, which also update the matching totals.
        /// </summary>
        public static uint Money { get { return s_store.m_money; } }
        public static uint Gems { get { return s_store.m_gems; } }
        public static uint GiftGems { get { return s_store.m_giftGems; } set { s_store.m_giftGems = value; } }
        public static uint TotalGiftGemsSent { get { return s_store.m_TotalGiftGemsSent; } set { s_store.m_TotalGiftGemsSent = value; } }
        public static uint TotalGemsBought { get { return s_store.m_totalGemsBought; } }
        public static uint TotalCoinsBought { get { return s_store.m_totalCoinsBought; } }
        public static uint TotalGemsSpent { get { return s_store.m_totalGemsSpent; } }
        public static uint TotalCoinsSpent { get { return s_store.m_totalCoinsSpent; } }
        public static uint TotalGemsReceived { get { return s_store.m_totalGemsReceived; } set { s_store.m_totalGemsReceived = value; } }
        public static uint TotalCoinsReceived { get { return s_store.m_totalCoinsReceived; } set { s_store.m_totalCoinsReceived = value; } }
        public static uint NumPlaySessions { get { return s_store.m_numPlaySessions; } set { s_store.m_numPlaySessions = value; } }
        public static uint PendingAchievements { get { return s_store.m_pendingAchievements; } set { s_store.m_pendingAchievements = value; } }
        public static uint LastVisitedMapAtLevel { get { return s_store.m_lastVisitedMapAtLevel; } set { s_store.m_lastVisitedMapAtLevel = value; } }
        public static int TutorialIndex { get { return s_store.m_tutorialIndex; } set { s_store.m_tutorialIndex = value; } }
        public static int ConsecutiveChallenges { get { return s_store.m_numConsecutiveChallenges; } set { s_store.m_numConsecutiveChallenges = value; } }
        public static int OldGoldMedalCount { get { return s_store.m_oldGoldMedalCount; } set { s_store.m_oldGoldMedalCount = value; } }
        public static int OldSilverMedalCount { get { return s_store.m_oldSilverMedalCount; } set { s_store.m_oldSilverMedalCount = value; } }
        public static int OldBronzeMedalCount { get { return s_store.m_oldBronzeMedalCount; } set { s_store.m_oldBronzeMedalCount = value; } }
        public static bool UsedCamera { get { return s_store.m_usedCamera; } set { s_store.m_usedCamera = value; } }
        public static bool UsedEditStage { get { return s_store.m_usedEditStage; } set { s_store.m_usedEditStage = value; } }
        public static bool UsedCatInPackChallenge { get { return s_store.m_usedCatInPackChallenge; } set { s_store.m_usedCatInPackChallenge = value; } }
        public static bool UsedDogInPackChallenge { get { return s_store.m_usedDogInPackChallenge; } set { s_store.m_usedDogInPackChallenge = value; } }
        public static UnlockableItemID HomeEnvironment { get { return s_store.m_homeEnvironment; } set { s_store.m_homeEnvironment = value; } }
        public static UnlockableItemID LastMapLocation { get { return s_store.m_lastMapLocation; } set { s_store.m_lastMapLocation = value; } }
        public static DateTime LastGiftsRefillTime { get { return s_store.m_lastGiftsRefillTime; } set { s_store.m_lastGiftsRefillTime = value; } }
        public static DateTime LastDayCalendarEventChecked { get { return s_store.m_lastDayCalendarEventChecked; } set { s_store.m_lastDayCalendarEventChecked = value; } }

        /// <summary>
        /// A sale is on when the price multiplier is below 1. For example, 0.8 gives true and 1.0
        /// gives false.
        /// </summary>
        public static bool ShopSaleCoins { get { return s_tuning.m_saleCoins < 1.0f; } }
        public static bool ShopSaleGems { get { return s_tuning.m_saleGems < 1.0f; } }

        /// <summary>
        /// These change only the in-memory settings. SaveSettings writes them to disk.
        /// </summary>
        public static float MusicVolume { get { return Settings.m_musicVolume; } set { Settings.m_musicVolume = value; } }
        public static float EffectVolume { get { return Settings.m_effectVolume; } set { Settings.m_effectVolume = value; } }
        public static bool Vibration { get { return Settings.m_vibration; } set { Settings.m_vibration = value; } }

        private static SettingsStore Settings
        {
            get
            {
                if (s_settings == null)
                {
                    // Defaults are set first. The loaded copy is a separate object, so it replaces
                    // the defaults only when the read succeeds and IsValid passes, and a half-read
                    // file never becomes the settings.
                    s_settings = new SettingsStore();
                    SettingsStore loaded = new SettingsStore();
                    if (ReadFile(c_settingsFile, loaded) && loaded.IsValid())
                        s_settings = loaded;
                }
                return s_settings;
            }
        }

        #endregion

        #region New game, load and save

        // Makes sure a state exists; a new one starts with the tuning's coins and gems and the first free pet.
        public static void Init()
        {
            // The tuning loads first because the starting coins and gems come from it.
            if (s_tuning == null)
                LoadEncryptedTuning();
            // An existing store is kept as it is. Clear must run first to start over.
            if (s_store != null)
                return;

            s_store = new GameStateStore();
            s_store.m_money = s_tuning.m_startingCoins;
            s_store.m_gems = s_tuning.m_startingGems;
            // The starting cat is unlocked before the collar and pendant so that GameState.Cat has
            // an entry to read.
            s_store.m_currentCatID = FirstFreeCat();
            UnlockCat(s_store.m_currentCatID);
            UnlockItem(UnlockableItemID.Collar_None);
            UnlockItem(UnlockableItemID.Pendant_None);
        }

        private static CatID FirstFreeCat()
        {
            // Takes the first entry, in dictionary order, that is available from level 1 and costs
            // neither coins nor gems. With no shop data, or no free cat, this falls back to cat ID
            // 0.
            if (ShopItem.CatItems != null)
            {
                foreach (KeyValuePair<CatID, ShopItem> entry in ShopItem.CatItems)
                {
                    if (entry.Value.UnlockLevel <= 1 && (entry.Value.Cost_Coins == 0 && entry.Value.Cost_Gems == 0))
                        return entry.Key;
                }
            }
            return (CatID)0;
        }

        public static void Clear()
        {
            // After this the store accessors fail until Init builds a new store.
            s_store = null;
            ReplayCompleteChallenge = false;
        }

        public static void Load()
        {
            // The file is read into a fresh object, so a missing, unreadable or invalid save
            // leaves the current store in place.
            GameStateStore loaded = new GameStateStore();
            if (ReadFile(c_saveFile, loaded) && loaded.IsValid())
            {
                s_store = loaded;
                Dbg.Log("GameState loaded");
            }
        }

        public static void Save()
        {
            Save(false);
        }

        // _pausing: the app is going to the background, so the quit time is kept for the needs.
        public static void Save(bool _pausing)
        {
            // Does nothing when there is no store.
            if (s_store == null)
                return;
            // OnSave runs only for a pause, before the write.
            if (_pausing)
                s_store.OnSave();
            WriteFile(c_saveFile, s_store);
        }

        public static void ForceSave()
        {
            Save(false);
            // The tutorial waits for the save icon to fade before it goes on (Notifier → Tutorial.SaveComplete).
            if (Tutorial.IsSaving)
                FrontEnd.Notifier.ShowSaveNotifier();
        }

        public static void SaveSettings()
        {
            WriteFile(c_settingsFile, Settings);
        }

        public static void OnDeleteSave()
        {
            // The file is deleted before the reset. The new state reaches disk only at the next
            // save.
            using (IsolatedStorageFile iso = IsolatedStorageFile.GetUserStoreForApplication())
            {
                if (iso.FileExists(c_saveFile))
                    iso.DeleteFile(c_saveFile);
            }
            GameController.ResetGame(true);
        }

        public static void OnRestart()
        {
            UpdateDaysPlayed();
        }

        // The save belongs to a device or a user: a sign-in may make another save valid.
        public static void OnSignInOut()
        {
            // If the signed-in user has no valid save, Load keeps the current store.
            Load();
        }

        public static void OnQuitTutorial()
        {
            // Marks the tutorial as done by jumping to the last tutorial index set by the tuning.
            TutorialIndex = s_tuning.m_lastTutorial;
            ForceSave();
        }

        public static void UploadSave()
        {
            Networking.Online.UploadSaveFile(ToBytes(s_store));
        }

        public static void DownloadSave()
        {
            Networking.Online.DownloadSaveFile();
        }

        public static void OnSaveDownloaded(byte[] _data)
        {
            GameStateStore loaded = new GameStateStore();
            // The download is read into a fresh object. A read failure only logs and returns, and
            // the current store is kept.
            try
            {
                using (BinaryReader reader = new BinaryReader(new MemoryStream(_data)))
                    loaded.Read(reader);
            }
            catch (Exception e)
            {
                Dbg.LogWarning("Downloaded save unreadable: " + e.Message);
                return;
            }
            // A valid download replaces the store and is written locally at once.
            if (loaded.IsValid())
            {
                s_store = loaded;
                ForceSave();
            }
        }

        public static void OnUploadSaveSuccess(string _response)
        {
            Dbg.Log("Save uploaded: " + _response);
        }

        public static void OnUploadSaveFailed(string _reason)
        {
            Dbg.LogWarning("Save upload failed: " + _reason);
        }

        private static byte[] ToBytes(IBinarySerializable _data)
        {
            // MemoryStream.ToArray still works after the writer disposes the stream, and disposing
            // flushes the writer, so all written bytes are returned.
            MemoryStream stream = new MemoryStream();
            using (BinaryWriter writer = new BinaryWriter(stream))
                _data.Write(writer);
            return stream.ToArray();
        }

        private static void WriteFile(string _name, IBinarySerializable _data)
        {
            // The data is serialized before the old file is touched, so a failing Write leaves the
            // existing file in place.
            byte[] bytes = ToBytes(_data);
            using (IsolatedStorageFile iso = IsolatedStorageFile.GetUserStoreForApplication())
            {
                // The old file is deleted and a new one created, so a shorter save leaves no stale
                // trailing bytes.
                if (iso.FileExists(_name))
                    iso.DeleteFile(_name);
                using (Stream stream = iso.CreateFile(_name))
                    stream.Write(bytes, 0, bytes.Length);
            }
        }

        private static bool ReadFile(string _name, IBinarySerializable _data)
        {
            // Returns false for a missing file or for any exception while reading. The target
            // object may be partly filled on failure, which is why callers pass a fresh instance.
            try
            {
                using (IsolatedStorageFile iso = IsolatedStorageFile.GetUserStoreForApplication())
                {
                    if (!iso.FileExists(_name))
                        return false;
                    using (Stream stream = iso.OpenFile(_name))
                    using (BinaryReader reader = new BinaryReader(stream))
                        _data.Read(reader);
                }
                return true;
            }
            catch (Exception e)
            {
                Dbg.LogWarning("Could not read " + _name + ": " + e.Message);
                return false;
            }
        }

        #endregion

        #region Tuning

        // The tuning is the list of TuningParameters.Parts values, comma separated, in that order.
        public static void LoadEncryptedTuning()
        {
            s_tuning = new TuningParameters();
            // Defaults go in first. If the file is missing, too short or malformed, ParseTuning
            // changes no field and the defaults stay.
            s_tuning.InitDefaults();
            using (IsolatedStorageFile iso = IsolatedStorageFile.GetUserStoreForApplication())
            {
                if (iso.FileExists(c_tuningFile))
                {
                    using (StreamReader reader = new StreamReader(iso.OpenFile(c_tuningFile)))
                        ParseTuning(reader.ReadToEnd(), s_tuning);
                }
            }
        }

        public static void SaveDownloadedTuning(string _data)
        {
            TuningParameters tuning = new TuningParameters();
            tuning.InitDefaults();
            // The downloaded text is parsed into a new object, so s_tuning and the tuning file
            // change only when parsing succeeds. The raw text, not a re-serialized copy, is what
            // gets stored.
            if (!ParseTuning(_data, tuning))
                return;
            s_tuning = tuning;
            using (IsolatedStorageFile iso = IsolatedStorageFile.GetUserStoreForApplication())
            {
                if (iso.FileExists(c_tuningFile))
                    iso.DeleteFile(c_tuningFile);
                using (StreamWriter writer = new StreamWriter(iso.CreateFile(c_tuningFile)))
                    writer.Write(_data);
            }
        }

        private static bool ParseTuning(string _data, TuningParameters _tuning)
        {
            if (string.IsNullOrEmpty(_data))
                return false;
            string[] parts = _data.Split(',');
            // Fewer than MIN_SIZE values is rejected before any field is written.
            if (parts.Length < (int)TuningParameters.Parts.MIN_SIZE)
                return false;
            try
            {
                float[] v = new float[(int)TuningParameters.Parts.MAX_SIZE];
                // All values are parsed before any field is assigned, so a FormatException leaves
                // _tuning untouched. InvariantCulture makes "1.5" parse the same on any device
                // locale. Values past MAX_SIZE are ignored, and unfilled slots stay 0.
                for (int i = 0; i < parts.Length && i < v.Length; ++i)
                    v[i] = float.Parse(parts[i].Trim(), CultureInfo.InvariantCulture);
                // Counts and indexes are cast from float, so a value such as "100" becomes 100 and
                // any fractional part is dropped.
                _tuning.m_tuningVersion = (uint)v[(int)TuningParameters.Parts.TuningVersion];
                _tuning.m_startingCoins = (uint)v[(int)TuningParameters.Parts.StartingCoins];
                _tuning.m_startingGems = (uint)v[(int)TuningParameters.Parts.StartingGems];
                _tuning.m_lastTutorial = (int)v[(int)TuningParameters.Parts.LastTutorial];
                _tuning.m_moneyMultiplier = v[(int)TuningParameters.Parts.MoneyMultiplier];
                _tuning.m_xpMultiplier = v[(int)TuningParameters.Parts.XPMultiplier];
                _tuning.m_telemetryUpload = v[(int)TuningParameters.Parts.TelemetryUpload];
                _tuning.m_saleCoins = v[(int)TuningParameters.Parts.SaleCoins];
                _tuning.m_saleGems = v[(int)TuningParameters.Parts.SaleGems];
                // The three rates are optional. For example, text that ends at SaleGems leaves the
                // needs, tired and recover rates at their defaults.
                if (parts.Length > (int)TuningParameters.Parts.NeedsRate)
                    _tuning.m_needsRate = v[(int)TuningParameters.Parts.NeedsRate];
                if (parts.Length > (int)TuningParameters.Parts.TiredRate)
                    _tuning.m_tiredRate = v[(int)TuningParameters.Parts.TiredRate];
                if (parts.Length > (int)TuningParameters.Parts.RecoverRate)
                    _tuning.m_recoverRate = v[(int)TuningParameters.Parts.RecoverRate];
                return true;
            }
            catch (FormatException)
            {
                // Only a FormatException is caught here. It leaves the defaults in place.
                Dbg.LogWarning("Tuning data malformed");
                return false;
            }
        }

        #endregion

        #region Money

        /// <summary>
        /// Earned coins also raise the lifetime and session earned totals. ReceiveUnearnedCoins
        /// raises only the balance.
        /// </summary>
        public static void ReceiveEarnedCoins(uint _amount)
        {
            s_store.m_money += _amount;
            s_store.m_totalMoneyEarned += _amount;
            s_store.m_sessionMoneyEarned += _amount;
        }

        public static void ReceiveUnearnedCoins(uint _amount)
        {
            s_store.m_money += _amount;
        }

        public static void ReceiveEarnedGems(uint _amount)
        {
            s_store.m_gems += _amount;
            s_store.m_totalGemsEarned += _amount;
            s_store.m_sessionGemsEarned += _amount;
        }

        public static void ReceiveUnearnedGems(uint _amount)
        {
            s_store.m_gems += _amount;
        }

        /// <summary>
        /// Purchases raise the bought total and save at once.
        /// </summary>
        public static void PurchaseCoins(uint _amount, string _receipt)
        {
            s_store.m_money += _amount;
            s_store.m_totalCoinsBought += _amount;
            ForceSave();
        }

        public static void PurchaseGems(uint _amount, string _receipt)
        {
            s_store.m_gems += _amount;
            s_store.m_totalGemsBought += _amount;
            ForceSave();
        }

        // Returns false, and spends nothing, when the balance is short.
        public static bool SpendCoins(uint _amount, uint _itemID)
        {
            // Example: with a balance of 100, spending 150 returns false and leaves 100, while
            // spending 40 leaves 60 and adds 40 to the spent totals.
            if (_amount > s_store.m_money)
                return false;
            s_store.m_money -= _amount;
            s_store.m_totalCoinsSpent += _amount;
            s_store.m_sessionMoneySpent += _amount;
            return true;
        }

        public static bool SpendGems(uint _amount, uint _itemID)
        {
            // Same rule as SpendCoins, applied to the gem balance.
            if (_amount > s_store.m_gems)
                return false;
            s_store.m_gems -= _amount;
            s_store.m_totalGemsSpent += _amount;
            s_store.m_sessionGemsSpent += _amount;
            return true;
        }

        // The five gems that every player gets once.
        public static void CheckInitialFiveGems()
        {
            // The flag is set before the award, so the gift is given once per saved state. The
            // gems go through MoneyManager, not straight into the balance.
            if (!s_store.m_initialFiveGems)
            {
                s_store.m_initialFiveGems = true;
                MoneyManager.AwardGems(5, false);
            }
        }

        #endregion

        #region Items and unlocks

        public static void UnlockItem(UnlockableItemID _id)
        {
            // Unlocking twice leaves the existing play history as it is.
            if (!s_store.m_unlockedItems.ContainsKey(_id))
                s_store.m_unlockedItems.Add(_id, new ItemPlayHistory());
        }

        public static void UnlockCat(CatID _id)
        {
            if (!s_store.m_unlockedCats.ContainsKey(_id))
                s_store.m_unlockedCats.Add(_id, new ItemPlayHistory());
            // Runs even when the cat was already unlocked.
            s_store.m_cubDataStore.OnCubPurchased(_id);
        }

        public static void UnlockTrick(TrickID _id)
        {
            if (!s_store.m_unlockedTricks.ContainsKey(_id))
                s_store.m_unlockedTricks.Add(_id, new ItemPlayHistory());
        }

        public static void UnlockChallenge(ChallengeID _id)
        {
            if (!s_store.m_unlockedChallenges.ContainsKey(_id))
                s_store.m_unlockedChallenges.Add(_id, new ChallengeHistory());
        }

        public static void AddItem(StackableItemID _id)
        {
            StackableState state;
            // The first add creates the item's state. Every call then adds one to it.
            if (!s_store.m_stackableItems.TryGetValue(_id, out state))
            {
                state = new StackableState();
                s_store.m_stackableItems.Add(_id, state);
            }
            state.AddOne();
        }

        // Shop entries are true while the item is new to the player.
        public static void AddToShop(UnlockableItemID _id) { s_store.m_shopUnlockableItems[_id] = true; }
        /// <summary>
        /// The indexer assignment makes a repeated add overwrite instead of throwing.
        /// </summary>
        public static void AddToShop(StackableItemID _id) { s_store.m_shopStackableItems[_id] = true; }
        public static void AddToShop(CatID _id) { s_store.m_shopCatItems[_id] = true; }

        public static void AddToLocked(UnlockableItemID _id) { s_store.m_lockedItems[_id] = true; }
        public static void AddToLocked(CatID _id) { s_store.m_lockedCats[_id] = true; }

        public static void UnlockAndAddToShop(UnlockableItemID _id)
        {
            // Remove returns false for an absent key, so an item that was never locked is simply
            // added to the shop.
            s_store.m_lockedItems.Remove(_id);
            AddToShop(_id);
        }

        public static void UnlockAndAddToShop(CatID _id)
        {
            s_store.m_lockedCats.Remove(_id);
            AddToShop(_id);
        }

        public static void UnlockAndGiveToPlayer(UnlockableItemID _id)
        {
            // Takes the item off the locked list and unlocks it in one step.
            s_store.m_lockedItems.Remove(_id);
            UnlockItem(_id);
        }

        public static void UnlockAndGiveToPlayer(CatID _id)
        {
            s_store.m_lockedCats.Remove(_id);
            UnlockCat(_id);
        }

        public static void UnlockAndRemoveFromShop(UnlockableItemID _id)
        {
            s_store.m_shopUnlockableItems.Remove(_id);
            UnlockItem(_id);
        }

        public static void UnlockAndRemoveFromShop(CatID _id)
        {
            s_store.m_shopCatItems.Remove(_id);
            UnlockCat(_id);
        }

        public static void ChooseNewCat(CatID _breed)
        {
            // The cat is unlocked first so that the Touch below finds its entry.
            UnlockCat(_breed);
            s_store.m_currentCatID = _breed;
            s_store.m_unlockedCats[_breed].Touch();
        }

        #endregion

        #region Progress

        public static uint FreePlayHighScore(MiniGameID _game)
        {
            MiniGameHistory history;
            // Returns 0 for a game with no history.
            return s_store.m_highScores.TryGetValue(_game, out history) ? history.HighScore : 0;
        }

        // Returns true on a new high score.
        public static bool FinishFreePlayGame(MiniGameID _game, uint _score)
        {
            MiniGameHistory history;
            // The first finished game creates the history. FinishGame on it decides whether the
            // score is a new high.
            if (!s_store.m_highScores.TryGetValue(_game, out history))
            {
                history = new MiniGameHistory();
                s_store.m_highScores.Add(_game, history);
            }
            return history.FinishGame(_score);
        }

        public static void GiveXPReward(XPRewardType _type)
        {
            uint count;
            // A missing key leaves count at 0, so the first reward of a type stores 1. Each reward
            // adds 1 XP whatever its type.
            s_store.m_xpRewardCounts.TryGetValue(_type, out count);
            s_store.m_xpRewardCounts[_type] = count + 1;
            PlayerStats.AddXP(1);
        }

        public static uint GetXPTotal()
        {
            return PlayerStats.TotalXP;
        }

        public static void UpdateDaysPlayed()
        {
            DateTime today = DateTime.Now.Date;
            // Only the date is compared, so several sessions on one day count as one day played.
            if (s_store.m_lastDayPlayed != today)
            {
                s_store.m_lastDayPlayed = today;
                s_store.m_numDaysPlayed++;
            }
        }

        // The flag slot that a leaderboard's pending post is kept in.
        public static int LeaderboardFlagIndex(LeaderboardManager.ID _id)
        {
            // XP has its own slot, and every other leaderboard shares the Highscore slot.
            switch (_id)
            {
                case LeaderboardManager.ID.XP: return (int)LeaderboardType.XP;
                default: return (int)LeaderboardType.Highscore;
            }
        }

        // Posts the XP leaderboard score when it has changed.
        public static IEnumerator LeaderboardUpdateLoop()
        {
            // An endless coroutine that checks once per c_leaderboardPostDelay seconds.
            while (true)
            {
                // The XP flag is not cleared in this loop, so the score is posted on every pass
                // while the flag stays set. Nothing is posted while there is no store.
                if (s_store != null && LeaderboardPostFlags[(int)LeaderboardType.XP])
                    SocialNetworking.XboxLiveManager.Get().UpdateLeaderboardScore(LeaderboardManager.ID.XP, PlayerStats.TotalXP);
                yield return new WaitForSeconds(c_leaderboardPostDelay);
            }
        }

        #endregion
    }
}
