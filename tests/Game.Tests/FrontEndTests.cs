/*
 * Runs the game through the GameHost helpers, stepping frames and tapping what the last frame
 * drew. The tests cover the start menu's buttons, the help pages with a drag and the back key, the
 * offline achievements popup, the exit question and the saves made on leaving, and the trip from
 * Play to the pet scene. Each test first returns to the start menu, because all of them share one
 * running game and its save.
 */
using FrontEnd;
using UnityEngine;
using Xunit;

namespace Game.Tests
{
    // The jobs of the front end, run from the start as the Player runs them: what is on screen, taps, the back key.
    [Collection("Game")]
    public class FrontEndTests
    {
        [Fact]
        public void GameStartsOfflineAndReachesTheStartMenu()
        {
            GameHost.ToStartMenu();
            Assert.Equal("StartScreen", Application.loadedLevelName);
            Assert.NotNull(GameHost.Find("Play"));
            Assert.NotNull(GameHost.Find("Help"));
            Assert.NotNull(GameHost.Find("Achievements"));
        }

        [Fact]
        public void HelpOpensHowToPlayATopicItsDetailAndBackReturns()
        {
            GameHost.ToStartMenu();
            GameHost.Tap("GUI_Help");
            GameHost.Frames(60);
            Assert.Equal("List Selection", GameHost.ScreenName);
            // Tap returns true while the game is still running, and it fails the test itself if
            // nothing is drawn under that text.
            Assert.True(GameHost.Tap("Caring for your pet"));
            GameHost.Frames(60);
            Assert.Same(GUI.HowToPlayDetailScreen, GUI.ScreenManager.ActiveScreen);
            Assert.NotNull(GameHost.Find("Feed your pet,"));
            // The drag runs leftwards from x 600 to x 200 along y 240 and brings another topic,
            // "Playing games", into view on the same detail screen.
            Player.Program.Command("swipe 600 240 500 240 400 240 300 240 200 240", System.IO.TextWriter.Null); // a slow drag, 12.5 px a frame
            GameHost.Frames(60);
            Assert.NotNull(GameHost.Find("Playing games"));
            Player.Program.Command("back", System.IO.TextWriter.Null);
            GameHost.Frames(60);
            Assert.Equal("List Selection", GameHost.ScreenName);
            Assert.NotNull(GameHost.Find("Caring for your pet"));
        }

        [Fact]
        public void AchievementsOfflineShowsWhatTheCodeSays()
        {
            GameHost.ToStartMenu();
            // Offline, this button opens a popup with the LEADERBOARD_NO_NETWORK text instead of
            // an achievements list.
            GameHost.Tap("GUI_Achievements_competitor");
            GameHost.Frames(30);
            Assert.Same(GUI.PopupScreen, GUI.ScreenManager.ActiveScreen);
            Assert.True(GameHost.Shown(GUI.Local("LEADERBOARD_NO_NETWORK")));
            GameHost.Tap("GUI_icon_tick");
            GameHost.Frames(30);
            Assert.Same(GUI.StartMenuScreen, GUI.ScreenManager.ActiveScreen);
        }

        [Fact]
        public void BackOnTheStartMenuAsksToExitNoStaysYesQuitsAndLeavingSaves()
        {
            // The count is taken before anything runs, so the check at the end shows that the game
            // loop logged no new exception during the test.
            int exceptions = PlayerLoop.Exceptions.Count;
            GameHost.ToStartMenu();
            Player.Program.Command("back", System.IO.TextWriter.Null);
            GameHost.Frames(30);
            Assert.NotNull(GameHost.Find(GUI.Local("GUI_Exit_Game_Confirmation")));
            // The cross answers no, so the menu stays and no quit is requested.
            GameHost.Tap("GUI_Cross");
            GameHost.Frames(30);
            Assert.Same(GUI.StartMenuScreen, GUI.ScreenManager.ActiveScreen);
            Assert.False(PlayerLoop.QuitRequested);

            // Coins won since the last save are kept: leaving saves, as the phone app did.
            uint coins = GameCodeShared.GameState.Money + 30;
            // The expected total is taken before the award, so 100 saved coins must come back as
            // 130 after the restart.
            GameCodeShared.MoneyManager.AwardImmediately(30, true);
            Player.Program.Command("back", System.IO.TextWriter.Null);
            GameHost.Frames(30);
            // Tap returns false because the tick made the game quit; Tap already fails the test if
            // the tick was not drawn.
            Assert.False(GameHost.Tap("GUI_icon_tick"));
            Assert.True(PlayerLoop.QuitRequested);
            PlayerLoop.QuitRequested = false; // the phone would have closed the game; here it comes back and starts from its save
            Restart();
            Assert.Equal(coins, GameCodeShared.GameState.Money);
            // The exit question is still drawn after the restart, so its cross clears it before
            // the next part.
            GameHost.Tap("GUI_Cross");
            GameHost.Frames(30);
            Assert.Same(GUI.StartMenuScreen, GUI.ScreenManager.ActiveScreen);

            // `quit` saves too.
            GameCodeShared.MoneyManager.AwardImmediately(5, true);
            // Command returns false for quit, just as Tap did after the tick.
            Assert.False(Player.Program.Command("quit", System.IO.TextWriter.Null));
            Restart();
            Assert.Equal(coins + 5, GameCodeShared.GameState.Money);
            Assert.Equal(exceptions, PlayerLoop.Exceptions.Count);
        }

        static void Restart()
        {
            SceneCommonScript.OnApplicationPauseWP8(false);
            // Clearing before loading means that whatever Money holds afterwards came from the
            // save, not from memory.
            GameCodeShared.GameState.Clear();
            GameCodeShared.GameState.Load();
        }

        [Fact]
        public void PlayRunsTheLoadingScreenAndLoadsMainInteraction()
        {
            GameHost.ToStartMenu();
            GameHost.Tap("Play");
            bool loadingShown = false;
            // Steps one frame at a time, up to 150 frames, until the level name changes, and
            // records whether the loading screen was ever active on the way.
            for (int frame = 0; frame < 150 && Application.loadedLevelName != "MainInteraction"; ++frame)
            {
                loadingShown |= GUI.ScreenManager.ActiveScreen == GUI.LoadingScreen;
                GameHost.Frames(1);
            }
            Assert.True(loadingShown);
            // Thirty more frames let loading finish, so IsLoading is false and the free-play
            // overlay is up.
            GameHost.Frames(30);
            Assert.Equal("MainInteraction", Application.loadedLevelName);
            Assert.False(LevelLoader.Get().IsLoading);
            Assert.Same(GUI.FreePlayOverlayScreen, GUI.ScreenManager.ActiveScreen);
        }
    }
}
