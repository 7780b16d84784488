using System;
using System.Globalization;
using System.Linq;
using FrontEnd;
using GameCodeShared;
using UnityEngine;
using Xunit;

namespace Game.Tests
{
    // The mini-games (agility, ball and flying disc, batting) and their HUD, played from the pet scene as a person plays them.
    [Collection("Game")]
    public class MiniGameTests
    {
        // The image of the place's activity button that offers a toy and its challenges (Map/MapLocations.xml's LocString).
        static string ActivityButton(UnlockableItemID _toy)
        {
            return _toy == UnlockableItemID.Stopwatch ? "GUI_Stopwatch" : _toy.IsSmallBall() ? "GUI_Balls"
                : _toy.IsType(UnlockableType.FlyingDisc) ? "GUI_Discs" : "GUI_LargeBalls";
        }

        // From the start menu to the place that offers the toy (Map/MapLocations.xml), travelled to from the map, then
        // the toy chosen there: Free Play, its activity (the stopwatch starts the course) and the toy's card.
        internal static void LaunchFromPetScene(UnlockableItemID _toy, string _level, string _place = "DogCity")
        {
            TravelTo(_place);
            GameHost.Tap("GUI_icon_whistle");   // the Free Play button
            GameHost.WaitForScreen(GUI.FreePlayScreen);
            GameHost.Frames(30);
            GameHost.Tap(ActivityButton(_toy));
            if (_toy != UnlockableItemID.Stopwatch)
            {
                GameHost.Frames(60);
                GameHost.Tap("GUI_" + _toy);
            }
            GameHost.WaitForLevel(_level);
            // The first time, the game's explanation comes first.
            for (int frame = 0; frame < 300 && !(GUI.ScreenManager.ActiveScreen == GUI.MiniGameScreen && GUI.MiniGameScreen.Root.Interactive); ++frame)
            {
                if (GUI.ScreenManager.ActiveScreen == GUI.FreeplayExplanationScreen && GUI.FreeplayExplanationScreen.Root.Interactive && GameHost.Find("OK") != null)
                    GameHost.Tap("OK");
                GameHost.Frames(1);
            }
            Assert.Same(GUI.MiniGameScreen, GUI.ScreenManager.ActiveScreen);
        }

        // From the pet scene to the map, the place tapped twice (travel) to its pet scene; a locked place is tapped once
        // and unlocked on its screen, which travels there.
        static void TravelTo(string _place)
        {
            GameHost.ToPetScene();
            GameHost.Tap("GUI_MapIcon");
            GameHost.Until(MapTests.HomeIdle, "the map");
            MapTests.TapPlace(_place);
            if (GameState.UnlockedItems.ContainsKey((UnlockableItemID)Enum.Parse(typeof(UnlockableItemID), "Environment_" + _place)))
            {
                GameHost.Frames(30);
                MapTests.TapPlace(_place);
            }
            else
            {
                GameHost.WaitForScreen(GUI.OtherLocationScreen);
                GameHost.Frames(30);
                GameHost.Tap("GUI_button_non_select");   // unlock, for its price (0)
            }
            GameHost.Until(GameHost.PetSceneIdle, "the place's pet scene");
            Assert.Equal("Environment_" + _place, GameState.LastMapLocation.ToString());
        }

        // A place's challenge: travelled to the place, its pet scene's Challenges, the activity, the challenge's name and Play.
        static void LaunchChallengeFromPlace(ChallengeID _challenge, string _level, string _place = "DogCity")
        {
            TravelTo(_place);
            GameHost.Tap("GUI_ChallengesIcon");
            GameHost.WaitForScreen(GUI.FreePlayScreen);
            GameHost.Frames(30);
            IChallengeSetup challenge = GameController.GetChallenge(_challenge);
            GameHost.Tap(ActivityButton(challenge.PlayItem));
            GameHost.WaitForScreen(GUI.ListSelectionScreen);
            GameHost.Frames(30);
            GameHost.Tap(GUI.Local(challenge.Name));
            GameHost.WaitForScreen(GUI.ChallengesScreen);
            GameHost.Frames(30);
            GameHost.Tap("Play");
            GameHost.WaitForLevel(_level);
            GameHost.WaitForScreen(GUI.MiniGameScreen);
        }

        // Pause, the pause screen's leave button, then the free-play results once their totals have counted up.
        internal static void LeaveToResults(string _leaveKey)
        {
            GameHost.Tap("GUI_Pause");
            GameHost.WaitForScreen(GUI.MiniGamePauseScreen);
            GameHost.Frames(60);
            GameHost.Tap(GUI.Local(_leaveKey));
            GameHost.WaitForScreen(GUI.FreePlayResults);
            GameHost.Frames(150);
        }

        static void Swipe(float _x1, float _y1, float _x2, float _y2)
        {
            Player.Program.Command(string.Format(CultureInfo.InvariantCulture, "swipe {0} {1} {2} {3}", _x1, _y1, _x2, _y2), System.IO.TextWriter.Null);
        }

        static void Tap(float _x, float _y)
        {
            Player.Program.Command(string.Format(CultureInfo.InvariantCulture, "tap {0} {1}", _x, _y), System.IO.TextWriter.Null);
        }

        // The number drawn under a label of the scoring panel (Score, Best).
        static int ScoreUnder(string _label)
        {
            GUIEngine.GUIRenderer.DrawItem label = GameHost.Find(GUI.Local(_label));
            Assert.NotNull(label);
            GUIEngine.GUIRenderer.DrawItem value = GUI.Renderer.DrawItems.Where(_i => _i.Kind == GUIEngine.GUIRenderer.DrawKind.Text && _i.Rect.Y > label.Rect.Y && _i.Rect.Y < label.Rect.Y + 2 * label.Rect.Height
                && _i.Rect.X + _i.Rect.Width >= label.Rect.X).First();
            return int.Parse(value.Text, CultureInfo.InvariantCulture);
        }

        static void AssertNoExceptions(int _before)
        {
            Assert.True(PlayerLoop.Exceptions.Count == _before, string.Join("\n----\n", PlayerLoop.Exceptions.Skip(_before)));
        }

        // The obstacle the cat runs at, as the player sees it: the nearest fence or tunnel ahead of the cat's hips.
        static GameObject NextObstacle()
        {
            float catZ = GameObject.Find("Cub").transform.Find("Bip01").position.z;
            return UnityEngine.Object.FindObjectsOfType(typeof(GameObject)).Cast<GameObject>()
                .Where(_o => _o.name == "LowFence(Clone)" || _o.name == "HighFence(Clone)" || _o.name == "Tunnel(Clone)")
                .Where(_o => _o.transform.position.z > catZ)
                .OrderBy(_o => _o.transform.position.z).FirstOrDefault();
        }

        static GameObject s_lastObstacle;
        static bool s_lastPassed = true;

        // Runs frames until the next obstacle (not the last one answered: the course uses its obstacles again further
        // on) comes near the cat, as close as the game takes an input for it and draws its prompt.
        static void WaitForPrompt()
        {
            for (int frame = 0; frame < 1500; ++frame)
            {
                GameObject next = NextObstacle();
                float distance = next == null ? float.MaxValue : next.transform.position.z - GameObject.Find("Cub").transform.Find("Bip01").position.z;
                s_lastPassed |= next != s_lastObstacle || distance > 275f;
                if (next != null && s_lastPassed && distance < 260f)
                {
                    s_lastObstacle = next;
                    s_lastPassed = false;
                    return;
                }
                GameHost.Frames(1);
            }
            Assert.Fail("no obstacle came; the screen is " + GameHost.ScreenName);
        }

        // The input that the prompt asks for, as `look` shows it: a tap, or a swipe the way the jump's arrow points (drawn
        // upright for up, turned round for down).
        static void Clear()
        {
            string look = Player.Program.Look();
            if (look.Contains("\"GUI_Trick_Tap\""))
                Tap(400, 240);
            else if (System.Text.RegularExpressions.Regex.IsMatch(look, "\"GUI_Trick_Jump\" at .* rotated 180"))
                Swipe(400, 100, 400, 400);
            else
                Swipe(400, 400, 400, 100);
        }

        [Fact]
        public void AgilityInputsClearTheCourseAMissEndsTheRunAndItPlaysAgain()
        {
            int before = PlayerLoop.Exceptions.Count;
            LaunchFromPetScene(UnlockableItemID.Stopwatch, "AgilityGame");
            uint xpBefore = GameState.PlayerStats.TotalXP;
            uint coinsBefore = GameState.Money;
            // A streak of cleared obstacles brings the bonus coin drop: the cat runs through it and the coins it sprays.
            for (int i = 0; i < 15 && (i < 2 || GameState.Money == coinsBefore); ++i)
            {
                WaitForPrompt();
                Assert.Single(GUI.Renderer.DrawItems, _item => _item.Text == "GUI_Trick_Background_LargeIcon");   // its prompt alone
                Clear();
                GameHost.Frames(80);
            }
            int score = ScoreUnder("GUI_Score");
            Assert.True(score > 0);
            Assert.True(GameState.PlayerStats.TotalXP > xpBefore);
            Assert.True(GameState.Money > coinsBefore);

            // The next obstacle missed: the cat stops, the score drains and the run ends; the course starts again.
            WaitForPrompt();
            bool exitShown = false;
            for (int frame = 0; frame < 300 && !(exitShown && GUI.ScreenManager.ActiveScreen == GUI.MiniGameScreen); ++frame)
            {
                exitShown |= GUI.ScreenManager.ActiveScreen == GUI.AgilityGameExitScreen;
                GameHost.Frames(1);
            }
            Assert.True(exitShown);
            GameHost.WaitForScreen(GUI.MiniGameScreen);
            GameHost.Frames(30);
            Assert.Equal("AgilityGame", Application.loadedLevelName);
            Assert.True(GameState.FreePlayHighScore(MiniGameID.AgilityGame) >= score);
            Assert.Equal(0, ScoreUnder("GUI_Score"));
            Assert.True(ScoreUnder("GUI_Best") >= score);
            AssertNoExceptions(before);
        }

        [Fact]
        public void HudPauseContinueExitToResultsAndThePetScene()
        {
            int before = PlayerLoop.Exceptions.Count;
            LaunchFromPetScene(UnlockableItemID.Stopwatch, "AgilityGame");
            float xpBar = GameHost.Find("GUI_ProgressBar_fill").Rect.Width;
            WaitForPrompt();
            Clear();
            for (int frame = 0; frame < 200 && ScoreUnder("GUI_Score") == 0; ++frame)
                GameHost.Frames(1);
            int score = ScoreUnder("GUI_Score");
            Assert.True(score > 0);
            GameHost.Frames(60);
            Assert.NotEqual(xpBar, GameHost.Find("GUI_ProgressBar_fill").Rect.Width);   // the XP won fills the bar
            AgilityGameScript game = GameObject.Find("Script").GetComponent<AgilityGameScript>();

            GameHost.Tap("GUI_Pause");
            GameHost.WaitForScreen(GUI.MiniGamePauseScreen);
            GameHost.Frames(60);
            Assert.True(GameController.Paused);
            Assert.NotNull(GameHost.Find(GUI.Local("GUI_LeaveAgilityCourse")));

            GameHost.Tap("GUI_Play");
            GameHost.WaitForScreen(GUI.MiniGameScreen);
            Assert.False(GameController.Paused);
            Assert.Same(game, GameObject.Find("Script").GetComponent<AgilityGameScript>());
            Assert.Equal(score, ScoreUnder("GUI_Score"));
            GameHost.Frames(30);

            LeaveToResults("GUI_LeaveAgilityCourse");
            Assert.NotNull(GameHost.Find(GUI.Local("Freeplay_Results")));
            Assert.NotNull(GameHost.Find(score.ToString(CultureInfo.InvariantCulture)));
            Assert.NotNull(GameHost.Find("GUI_XP"));

            GameHost.Tap(GUI.Local("GUI_OK"));
            GameHost.WaitForLevel("MainInteraction");
            GameHost.WaitForScreen(GUI.FreePlayOverlayScreen);
            Assert.True(GameState.FreePlayHighScore(MiniGameID.AgilityGame) >= score);
            AssertNoExceptions(before);
        }

        [Fact]
        public void BallThrowsFlyTheCatCatchesStreaksScoreAndTheResultsEndTheGame()
        {
            int before = PlayerLoop.Exceptions.Count;
            LaunchFromPetScene(UnlockableItemID.SmallBall_MarvinCheetah, "ThrowingGame");
            uint xpBefore = GameState.PlayerStats.TotalXP;
            uint coinsBefore = GameState.Money;
            bool coinsCame = false;
            for (int i = 0; i < 6 && !coinsCame; ++i)
            {
                GameHost.Frames(150);
                GameHost.ThrowAtPet();
                for (int frame = 0; frame < 60 && !coinsCame; ++frame)
                {
                    GameHost.Frames(1);
                    coinsCame = GameHost.Find(GUI.Local("GUI_TapToCollect")) != null;
                }
                Assert.Equal(i + 1, ScoreUnder("GUI_CURRENT"));   // each catch adds to the chain
            }
            Assert.True(coinsCame);
            Assert.True(GameState.PlayerStats.TotalXP > xpBefore);
            GameHost.Frames(20);
            // One coin tapped; the others, left, time out and are picked up for the player.
            Func<GameObject[]> coins = () => UnityEngine.Object.FindObjectsOfType(typeof(GameObject)).Cast<GameObject>().Where(_o => _o.name.StartsWith("Coin_") && _o.name.EndsWith("(Clone)")).ToArray();
            Vector3 at = Camera.main.WorldToScreenPoint(coins()[0].transform.position);
            Tap(at.x, Screen.height - at.y);
            GameHost.WaitFor(() => coins().Length == 0);
            GameHost.Frames(120);
            Assert.True(GameState.Money > coinsBefore, "coins " + coinsBefore + " -> " + GameState.Money);
            GameHost.WaitFor(() => GameHost.Hud("GUI_Coins") == GameState.Money.ToString(CultureInfo.InvariantCulture));
            Assert.Equal(GameState.Money.ToString(CultureInfo.InvariantCulture), GameHost.Hud("GUI_Coins"));   // the coins flown to the HUD
            int chain = ScoreUnder("GUI_BEST_CHAIN");

            LeaveToResults("GUI_StopPlayingWithBall");
            Assert.NotNull(GameHost.Find(GUI.Local("SmallBall_MarvinCheetah")));
            Assert.Equal(GameState.Money - coinsBefore, GUI.FreePlayResults.Coins);   // the results list what was paid
            GameHost.Tap(GUI.Local("GUI_OK"));
            GameHost.WaitForLevel("MainInteraction");
            Assert.True(GameState.FreePlayHighScore(MiniGameID.ThrowingGame) >= chain);
            AssertNoExceptions(before);
        }

        [Fact]
        public void FlyingDiscFliesItsCurveAndTheCatCatchesIt()
        {
            int before = PlayerLoop.Exceptions.Count;
            LaunchFromPetScene(UnlockableItemID.FlyingDisc_Sombrero, "ThrowingGame", "DogDocks");
            GameObject disc = GameObject.Find("FlyingDisc_Sombrero(Clone)");
            Assert.NotNull(disc);
            GameHost.Frames(150);
            GameHost.ThrowAtPet();
            float highest = 0f;
            for (int frame = 0; frame < 60; ++frame)
            {
                GameHost.Frames(1);
                highest = Mathf.Max(highest, disc.transform.position.y);
            }
            Assert.True(highest > 50f);
            Assert.Equal(1, ScoreUnder("GUI_CURRENT"));
            AssertNoExceptions(before);
        }

        // Waits for a ball (the launched or returned one, or a bonus ball) to come at the player as `look` shows it, and taps
        // its middle as it reaches the hitting spot, drawn 300 pixels wide, or, as a person would, once it is 200 pixels wide
        // and its middle is about to leave the screen; a middle under the HUD's exit and pause buttons is tapped just below
        // them, still on the ball, as a tap on them would press them.
        static bool BatTheBall()
        {
            for (int frame = 0; frame < 300; ++frame)
            {
                foreach (System.Text.RegularExpressions.Match ball in System.Text.RegularExpressions.Regex.Matches(Player.Program.Look(), "thing \"LargeBall_\\w+\" at (-?\\d+),(-?\\d+) size (\\d+)x(\\d+)"))
                {
                    float[] box = Enumerable.Range(1, 4).Select(_i => float.Parse(ball.Groups[_i].Value, CultureInfo.InvariantCulture)).ToArray();
                    float x = box[0] + box[2] * 0.5f, y = box[1] + box[3] * 0.5f;
                    bool leaving = x < 60f || y < 60f || x > Screen.width - 60f || y > Screen.height - 60f;
                    if (box[2] >= 300f || (box[2] >= 200f && leaving))
                    {
                        Tap(Mathf.Clamp(x, 0f, Screen.width - 1), Mathf.Clamp(y, 90f, Screen.height - 1));
                        return true;
                    }
                }
                GameHost.Frames(1);
            }
            return false;
        }

        [Fact]
        public void BattingLauncherThrowsATapBatsHitsScoreAndTheResultsEndTheGame()
        {
            int before = PlayerLoop.Exceptions.Count;
            LaunchFromPetScene(UnlockableItemID.LargeBall_Snowball, "BattingGame", "DogFairground");
            uint xpBefore = GameState.PlayerStats.TotalXP;
            int score = 0;
            for (int i = 0; i < 3; ++i)
            {
                Assert.True(BatTheBall());
                GameHost.Frames(10);
                Assert.True(ScoreUnder("GUI_CURRENT") > score);   // each hit back scores
                score = ScoreUnder("GUI_CURRENT");
            }
            Assert.True(GameState.PlayerStats.TotalXP > xpBefore);

            LeaveToResults("GUI_StopPlayingWithBall");
            Assert.NotNull(GameHost.Find(score.ToString(CultureInfo.InvariantCulture)));
            GameHost.Tap(GUI.Local("GUI_OK"));
            GameHost.WaitForLevel("MainInteraction");
            Assert.True(GameState.FreePlayHighScore(MiniGameID.BattingGame) >= score);
            AssertNoExceptions(before);
        }

        [Fact]
        public void AgilityChallengeFromAPlaceEndsInTheResultWithItsMedalAndReward()
        {
            int before = PlayerLoop.Exceptions.Count;
            LaunchChallengeFromPlace(ChallengeID.AgilityCourse_01, "AgilityGame");
            uint coins = GameState.Money;
            for (int i = 0; i < 3; ++i)
            {
                WaitForPrompt();
                Clear();
            }
            // The finish line ends the course: the result screen, the score and the medal its bounds give (gold at 150), the reward paid.
            for (int frame = 0; frame < 600 && GUI.ScreenManager.ActiveScreen != GUI.ChallengesScreen; ++frame)
                GameHost.Frames(1);
            Assert.Same(GUI.ChallengesScreen, GUI.ScreenManager.ActiveScreen);
            Assert.Equal(150u, GUI.ChallengesScreen.Result.Score);
            Assert.Equal(ChallengeHistory.Medal.Gold, GUI.ChallengesScreen.Result.Medal);
            Assert.True(GUI.ChallengesScreen.Result.Reward == null || GameState.Money > coins);   // paid the first time the medal is won
            // Back on the pet scene the reward flies to the HUD, which then shows what the player has.
            GameHost.Frames(30);
            GameHost.Tap("OK");
            GameHost.WaitForLevel("MainInteraction");
            GameHost.WaitFor(() => GameHost.Find("GUI_Coins") != null && GameHost.Hud("GUI_Coins") == GameState.Money.ToString(CultureInfo.InvariantCulture));
            Assert.Equal(GameState.Money.ToString(CultureInfo.InvariantCulture), GameHost.Hud("GUI_Coins"));
            AssertNoExceptions(before);
        }

        [Fact]
        public void BallChallengeFromAPlaceEndsInTheResultWithItsMedal()
        {
            int before = PlayerLoop.Exceptions.Count;
            LaunchChallengeFromPlace(ChallengeID.Ball_Tutorial, "ThrowingGame");
            int catches = 0;
            GameHost.Frames(120);
            for (int i = 0; i < 8 && GUI.ScreenManager.ActiveScreen == GUI.MiniGameScreen; ++i)
            {
                GameHost.ThrowAtPet();
                GameHost.Frames(120);
                if (GameHost.Find(GUI.Local("GUI_CATCHES")) != null)
                    catches = ScoreUnder("GUI_CATCHES");
            }
            // The time runs out: the result holds the catches and the medal the challenge's bounds give.
            for (int frame = 0; frame < 1500 && GUI.ScreenManager.ActiveScreen != GUI.ChallengesScreen; ++frame)
                GameHost.Frames(1);
            Assert.Same(GUI.ChallengesScreen, GUI.ScreenManager.ActiveScreen);
            uint score = GUI.ChallengesScreen.Result.Score;
            Assert.True(score > 0 && score >= catches);
            Assert.Equal(GameHost.MedalFor(ChallengeID.Ball_Tutorial, score, ChallengeHistory.Medal.GoldTutorial), GUI.ChallengesScreen.Result.Medal);
            AssertNoExceptions(before);
        }

        [Fact]
        public void HudExitFromAChallengeAsksToConfirmAndGoesBackToThePetScene()
        {
            int before = PlayerLoop.Exceptions.Count;
            LaunchChallengeFromPlace(ChallengeID.AgilityCourse_01, "AgilityGame");
            GameHost.Frames(60);
            GameHost.Tap("GUI_Pause");
            GameHost.WaitForScreen(GUI.MiniGamePauseScreen);
            GameHost.Frames(60);
            Assert.NotNull(GameHost.Find(GUI.Local("GUI_RESTART_CHALLENGE")));
            GameHost.Tap(GUI.Local("GUI_LeaveAgilityCourse"));
            GameHost.WaitForScreen(GUI.PopupScreen);
            GameHost.Frames(30);
            Assert.True(GameHost.Shown(GUI.Local("GUI_Exit_Challenge_Confirmation")));
            GameHost.Tap("GUI_icon_tick");
            GameHost.WaitForLevel("MainInteraction");
            GameHost.WaitForScreen(GUI.FreePlayOverlayScreen);
            AssertNoExceptions(before);
        }

        [Fact]
        public void BattingChallengeFromAPlaceEndsInTheResultWithItsMedal()
        {
            int before = PlayerLoop.Exceptions.Count;
            LaunchChallengeFromPlace(ChallengeID.LargeBall_01, "BattingGame", "DogBasketball");
            while (GUI.ScreenManager.ActiveScreen == GUI.MiniGameScreen && BatTheBall())
                GameHost.Frames(10);
            // The time runs out: the result holds the points and the medal the challenge's bounds give.
            for (int frame = 0; frame < 1500 && GUI.ScreenManager.ActiveScreen != GUI.ChallengesScreen; ++frame)
                GameHost.Frames(1);
            Assert.Same(GUI.ChallengesScreen, GUI.ScreenManager.ActiveScreen);
            uint score = GUI.ChallengesScreen.Result.Score;
            Assert.True(score > 0);
            Assert.Equal(GameHost.MedalFor(ChallengeID.LargeBall_01, score), GUI.ChallengesScreen.Result.Medal);
            AssertNoExceptions(before);
        }
    }
}
