/*
 * Tests the player's saved state end to end. On a first start, coins are awarded and spent and an
 * item is bought; the state is then saved to a file, wiped and loaded back. The store is also
 * written to memory and read into a fresh store, and a save whose leading version bytes are
 * rewritten is refused. Other tests cover the pet's needs, feeding, XP and levels, the unlocks
 * each level brings, and challenge records. Each test starts from GameHost's start or new game,
 * because all of them share the static GameState. The shared "Game" collection keeps xUnit from
 * running them in parallel against that state.
 */
using System;
using System.IO;
using GameCodeShared;
using Xunit;

namespace Game.Tests
{
    // The player's state (GameState over GameStateStore), saved through IsolatedStorageFile, the
    // Windows8StorageBinder hooks and 006's FileIO into a folder on disk; the pet, XP, money, unlocks, challenges.
    [Collection("Game")]
    public class GameStateTests
    {
        /// <summary>
        /// The folder where the save file gamestate.sav is looked for after saving and rewritten
        /// before loading.
        /// </summary>
        private static string s_folder
        {
            get { return Windows.Storage.ApplicationData.LocalFolderPath; }
        }

        [Fact]
        public void FirstStartSavesWinningsAndPurchaseAndLoadsThemBack()
        {
            // A first start, not a new game. It must give the owned Sherlock and put the jade
            // cricket ball in the shop, which the purchase below relies on.
            GameHost.Start();
            Assert.Equal(CatID.Sherlock, GameState.Cat.Breed);
            Assert.True(GameState.Cat.IsOwned);
            Assert.True(GameState.ShopUnlockableItems.ContainsKey(UnlockableItemID.SmallBall_CricketJade));

            MoneyManager.Award(150, true);
            // Read after the award rather than assumed to be 150, so the check after loading
            // depends only on the 100 spent.
            uint coins = GameState.Money;
            Assert.True(GameState.SpendCoins(100, (uint)UnlockableItemID.SmallBall_CricketJade));
            // Spending does not move the item. It is unlocked and taken out of the shop
            // separately, and both changes must survive the save.
            GameState.UnlockAndRemoveFromShop(UnlockableItemID.SmallBall_CricketJade);
            GameState.Save();
            Assert.True(File.Exists(Path.Combine(s_folder, "gamestate.sav")));

            // Clear and a fresh new game bring money to 0, so any values seen after Load can only
            // have come from the file.
            GameState.Clear();
            GameController.SetupNewGame(false);
            Assert.Equal(0u, GameState.Money);
            GameState.Load();

            // Worked: if the award left 150 coins, the loaded money is 50 and the total spent is
            // 100.
            Assert.Equal(coins - 100, GameState.Money);
            Assert.Equal(100u, GameState.TotalCoinsSpent);
            Assert.True(GameState.UnlockedItems.ContainsKey(UnlockableItemID.SmallBall_CricketJade));
            Assert.False(GameState.ShopUnlockableItems.ContainsKey(UnlockableItemID.SmallBall_CricketJade));
            Assert.Equal(CatID.Sherlock, GameState.Cat.Breed);
        }

        [Fact]
        public void StoreReadsBackItsValuesAndRefusesOtherVersions()
        {
            GameHost.NewGame();
            // Fields are set directly on the store as well as through GameState, and the checks
            // below read the same fields on the copy.
            GameState.Store.m_money = 1234;
            GameState.TutorialIndex = 3;
            GameState.FinishFreePlayGame(MiniGameID.AgilityGame, 77);
            GameState.Cat.Needs.SetNeed(NeedsAndStats.Thirst, 0.5f);
            // The whole store is written to memory and read into a new GameStateStore, so no file
            // is involved in this half.
            MemoryStream stream = new MemoryStream();
            GameState.Store.Write(new BinaryWriter(stream));
            byte[] bytes = stream.ToArray();

            GameStateStore read = new GameStateStore();
            read.Read(new BinaryReader(new MemoryStream(bytes)));
            Assert.True(read.IsValid());
            Assert.Equal(1234u, read.m_money);
            Assert.Equal(3, read.m_tutorialIndex);
            Assert.Equal(77u, read.m_highScores[MiniGameID.AgilityGame].HighScore);
            Assert.Equal(CatID.Sherlock, read.m_currentCatID);
            Assert.Equal(0.5f, read.m_cubDataStore.GetCubData(CatID.Sherlock).Needs.GetNeed(NeedsAndStats.Thirst), 3);

            // A save of a version the reader does not take is not loaded.
            GameState.Store.m_money = 5;
            // Money is set to 5 before each load; because each rewritten save is refused, it stays
            // 5.
            foreach (uint version in new uint[] { 1009, 1017 })
            {
                // Only the first four bytes are overwritten with the version as a uint, so the
                // rest of a good save is untouched and the version is the only difference.
                BitConverter.GetBytes(version).CopyTo(bytes, 0);
                // Load reads the file rather than the memory stream, so the bytes are written
                // where Save puts gamestate.sav.
                File.WriteAllBytes(Path.Combine(s_folder, "gamestate.sav"), bytes);
                GameState.Load();
                Assert.Equal(5u, GameState.Money);
            }
        }

        [Fact]
        public void NeedsGrowWithTimeAndFeedingFulfilsHungerAndRaisesStrength()
        {
            GameHost.NewGame();
            CubData cat = GameState.Cat;
            // Pausing and then jumping time makes the next read count the gap as offline time.
            CubNeeds.OnPause();
            CubNeeds.TimeCheat();
            cat.Needs.GetNeed(NeedsAndStats.Hunger); // the offline gap counts for 1/100
            // Taken after the gap has been applied, so the played hour below is measured on its
            // own.
            float hunger = cat.Needs.GetNeed(NeedsAndStats.Hunger);
            float thirst = cat.Needs.GetNeed(NeedsAndStats.Thirst);
            float sleepiness = cat.Needs.GetNeed(NeedsAndStats.Sleepiness);
            // Worked: a hunger rate of 0.1 an hour counted at a hundredth gives 0.001, inside this
            // range with room either side.
            Assert.InRange(hunger, 0.0005f, 0.01f);

            CubNeeds.TimeCheat(); // one hour played: rate = base rate (Progression.xml) per hour
            Assert.Equal(hunger + 0.1f, cat.Needs.GetNeed(NeedsAndStats.Hunger), 3);
            Assert.Equal(thirst + 0.15f, cat.Needs.GetNeed(NeedsAndStats.Thirst), 3);
            Assert.Equal(sleepiness + 0.08f, cat.Needs.GetNeed(NeedsAndStats.Sleepiness), 3);

            GameState.AddItem(StackableItemID.Food_Roots);
            // One root is taken from the stack first, and the care event is then created for the
            // same food.
            GameState.StackableItems[StackableItemID.Food_Roots].UseOneAndTouch();
            PetCareEvent.Create(StackableItemID.Food_Roots);
            // Feeding leaves hunger at -0.2 from a start near 0.1; the next test gets the same
            // value from 0.9.
            Assert.Equal(-0.2f, cat.Needs.GetNeed(NeedsAndStats.Hunger), 3);
            // Strength goes from Sherlock's 2 to 2.2, and the 0.2 is also recorded in StatGains.
            Assert.Equal(2.2f, cat.Stats.Strength, 3);
            Assert.Equal(0.2f, cat.StatGains.Strength, 3);
        }

        [Fact]
        public void FeedingAVeryHungryPetGivesNoStat()
        {
            GameHost.NewGame();
            CubData cat = GameState.Cat;
            // With hunger raised to 0.9, feeding gives the same hunger result as the previous
            // test, but strength stays at its starting 2.
            cat.Needs.SetNeed(NeedsAndStats.Hunger, 0.9f);
            PetCareEvent.Create(StackableItemID.Food_Roots);
            Assert.Equal(-0.2f, cat.Needs.GetNeed(NeedsAndStats.Hunger), 3);
            Assert.Equal(2.0f, cat.Stats.Strength, 3);
        }

        [Fact]
        public void LudonsGiveXPLevelsRiseAndStopAtTheTop()
        {
            GameHost.NewGame();
            PlayerStats stats = GameState.PlayerStats;
            // Sherlock: strength 2, stamina 2, energy 0.5 -> 1*2 + 1*2 + 1*0 = 4 XP a ludon for ThrowingGame;
            // x (1 + 0.1 ball bonus) x 1.2 tuning: 10 ludons = 53 XP.
            LudonEvent ludons = new LudonEvent(10, MiniGameID.ThrowingGame, UnlockableItemID.SmallBall_MarvinCheetah);
            // Worked: 4 XP a ludon times 10 is 40, times 1.1 is 44, and times 1.2 is 52.8, which
            // comes out as 53; that is still level 1.
            stats.ReceiveMinigameLudons(ludons);
            Assert.Equal(53u, stats.TotalXP);
            Assert.Equal(1u, stats.Level);

            // The same 10 ludons again make 106 XP, past level 2 at 100.
            stats.ReceiveMinigameLudons(ludons);
            Assert.Equal(2u, stats.Level);
            // Worked: level 3 needs 300 XP in all, and 300 - 106 = 194. It is written as the 200
            // between levels less the 6 XP past level 2.
            Assert.Equal(200u - 6u, stats.XPUntilNextLevel);
            Assert.Equal(1u, GameState.Gems); // a gem for each level

            // A large award jumps to the top level, and more XP there leaves the level at 4.
            stats.AddXP(1000);
            Assert.Equal(stats.GetMaxLevel(), stats.Level);
            stats.AddXP(5);
            Assert.Equal(4u, stats.Level);
        }

        [Fact]
        public void ItemsUnlockAtTheirLevelAndLockedOnesAreRefused()
        {
            GameHost.NewGame();
            // On a new game these items and the cat are locked, and the tutorial challenge is
            // open.
            Assert.True(GameState.LockedItems.ContainsKey(UnlockableItemID.Collar_FlowersDaisy));
            Assert.True(GameState.LockedCats.ContainsKey(CatID.Meelo));
            Assert.True(GameState.LockedItems.ContainsKey(UnlockableItemID.LargeBall_Melon));
            Assert.True(GameState.UnlockedChallenges.ContainsKey(ChallengeID.Ball_Tutorial));
            // Launching a mini-game with a toy that is still locked throws KeyNotFoundException.
            Assert.Throws<System.Collections.Generic.KeyNotFoundException>(() => GameController.LaunchMiniGame(UnlockableItemID.LargeBall_Melon));

            GameState.PlayerStats.AddXP(100); // level 2: paid items go to the shop
            Assert.False(GameState.LockedItems.ContainsKey(UnlockableItemID.Collar_FlowersDaisy));
            Assert.True(GameState.ShopUnlockableItems.ContainsKey(UnlockableItemID.Collar_FlowersDaisy));
            Assert.True(GameState.ShopCatItems.ContainsKey(CatID.Meelo));
            // New shop items raise HasNewShopItems. The Sit trick also comes with level 2, while
            // the melon stays locked.
            Assert.True(UnlockManager.HasNewShopItems);
            Assert.True(GameState.UnlockedTricks.ContainsKey(TrickID.Sit));
            Assert.False(GameState.UnlockedItems.ContainsKey(UnlockableItemID.LargeBall_Melon));

            GameState.PlayerStats.AddXP(200); // level 3: a free item is given, with its challenge
            // The melon is unlocked and is also listed among the new items.
            Assert.True(GameState.UnlockedItems.ContainsKey(UnlockableItemID.LargeBall_Melon));
            Assert.Contains(UnlockableItemID.LargeBall_Melon, UnlockManager.NewItems);
            Assert.True(GameState.UnlockedChallenges.ContainsKey(ChallengeID.LargeBall_Tutorial));
        }

        [Fact]
        public void ChallengesLoadForEachGameAndTheBestResultIsPaidAndKept()
        {
            GameHost.NewGame();
            // Challenges are fetched from the bank by ID, and each is tied to the mini-game that
            // plays it.
            ChallengeBank bank = ChallengeBank.Get();
            Assert.Equal(MiniGameID.ThrowingGame, bank.GetChallenge(ChallengeID.Ball_01).Game);
            Assert.Equal(MiniGameID.AgilityGame, bank.GetChallenge(ChallengeID.AgilityCourse_02).Game);
            Assert.Equal(MiniGameID.SkippingGame, bank.GetChallenge(ChallengeID.JumpRope_01).Game);
            Assert.Equal(MiniGameID.TricksGame, bank.GetChallenge(ChallengeID.TricksGame_01).Game);
            Assert.Equal(MiniGameID.BattingGame, bank.GetChallenge(ChallengeID.LargeBall_01).Game);
            Assert.Equal(MiniGameID.PhotoCat, bank.GetChallenge(ChallengeID.PhotoCat_Home).Game);

            IChallengeSetup ball = bank.GetChallenge(ChallengeID.Ball_01);
            // The ball setup is cast to its own type to read its challenge type.
            Assert.Equal(BallGame.BallGameChallengeType.ThrownOrBounced, ((ChallengeSetupBallGame)ball).Type);
            Assert.Equal(10u, ball.SilverReward.PointsNeeded);
            // The challenge must be unlocked before it has a history in UnlockedChallenges.
            GameState.UnlockChallenge(ChallengeID.Ball_01);
            ChallengeHistory history = GameState.UnlockedChallenges[ChallengeID.Ball_01];

            // a score of 16 beats gold (15): gold pays 40 coins and its item
            ball.GoldReward.GiveRewards();
            // The coins and the item come from the GiveRewards call above. FinishGame records the
            // score of 16 and the gold medal, with DogCity's environment item as its last
            // argument.
            history.FinishGame(16, ChallengeHistory.Medal.Gold, UnlockableItemID.Environment_DogCity);
            // A new game starts with no money, so exactly the 40 paid coins are counted.
            Assert.Equal(40u, GameState.Money);
            Assert.True(GameState.UnlockedItems.ContainsKey(UnlockableItemID.SmallBall_Snowball));

            // A worse score and a lower medal afterwards leave the best medal at gold and the high
            // score at 16.
            history.FinishGame(6, ChallengeHistory.Medal.Bronze, UnlockableItemID.Environment_DogCity);
            Assert.Equal(ChallengeHistory.Medal.Gold, history.BestMedal);
            Assert.Equal(16u, history.HighScore);
        }
    }
}
