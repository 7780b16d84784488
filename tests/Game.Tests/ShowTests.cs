using System.IO;
using FrontEnd;
using GameCodeShared;
using UnityEngine;
using Xunit;

namespace Game.Tests
{
    // The show games played from the start: the tricks game and its challenge, the stage and its editor, the photo.
    [Collection("Game")]
    public class ShowTests
    {
        // The whistle as Stage Main's tricks button launches it; that button waits for the trick tutorials
        // (StageMain.AllTrickTutorialsCompleted), which only Tricks_Tutorial_Sit's data holds: the player is one who did them.
        static void LaunchToy(UnlockableItemID _toy, string _level)
        {
            for (ChallengeID id = ChallengeID.Tricks_Tutorial_Sit; id <= ChallengeID.Tricks_Tutorial_RollOverRight; ++id)
            {
                GameState.UnlockChallenge(id);
                GameState.UnlockedChallenges[id].FinishGame(0, ChallengeHistory.Medal.Completed, UnlockableItemID.Environment_Stage);
            }
            ToStage();
            GameHost.Tap("GUI_icon_whistle");
            WaitForLevel(_level);
        }

        // A challenge from the stage: Stage Main's Challenges, the challenge's name, Play.
        static void LaunchChallenge(ChallengeID _id, string _level)
        {
            ToStage();
            GameHost.Tap("GUI_ChallengesIcon");
            GameHost.Frames(60);
            Assert.Same(GUI.ListSelectionScreen, GUI.ScreenManager.ActiveScreen);
            GameHost.Tap(GUI.Local(GameController.GetChallenge(_id).Name));
            GameHost.Frames(60);
            Assert.Same(GUI.ChallengesScreen, GUI.ScreenManager.ActiveScreen);
            GameHost.Tap("Play");
            WaitForLevel(_level);
        }

        // The stage as a person reaches it: the pet scene's Map, the Stage place tapped twice (travel), Stage Main.
        static void ToStage()
        {
            GameHost.ToPetScene();
            GameHost.Tap("GUI_MapIcon");
            for (int frame = 0; frame < 600 && !MapTests.HomeIdle(); ++frame)
                GameHost.Frames(1);
            MapTests.TapPlace("Stage");
            GameHost.Frames(30);
            MapTests.TapPlace("Stage");
            for (int frame = 0; frame < 900 && !(GUI.ScreenManager.ActiveScreen == GUI.s_stageMainScreen && GUI.s_stageMainScreen.Root.Interactive); ++frame)
                GameHost.Frames(1);
            WaitForLevel("StageGame");
            Assert.Same(GUI.s_stageMainScreen, GUI.ScreenManager.ActiveScreen);
        }

        static void WaitForLevel(string _level)
        {
            for (int frame = 0; frame < 300 && (Application.loadedLevelName != _level || LevelLoader.Get().IsLoading); ++frame)
                GameHost.Frames(1);
            GameHost.Frames(30);
            Assert.Equal(_level, Application.loadedLevelName);
        }

        static void Swipe(int _x1, int _y1, int _x2, int _y2)
        {
            Assert.True(Player.Program.Command(string.Format("swipe {0} {1} {2} {3}", _x1, _y1, _x2, _y2), TextWriter.Null));
        }

        // A finger drawn once round a circle, clockwise on the screen.
        static void DrawCircle()
        {
            for (int i = 0; i <= 20; ++i)
            {
                float a = i * 2f * Mathf.PI / 20;
                Vector2 p = new Vector2(300 + 150 * Mathf.Cos(a), 280 - 150 * Mathf.Sin(a));
                Input.QueueFrame(new Touch(0, p, Vector2.zero, i == 0 ? TouchPhase.Began : TouchPhase.Moved));
            }
            Input.QueueFrame(new Touch(0, new Vector2(450, 280), Vector2.zero, TouchPhase.Ended));
            GameHost.Frames(24);
        }

        // What the last frame drew under that name, its rectangle's size.
        static Vector2 DrawnSize(string _name)
        {
            GUIEngine.GUIRenderer.DrawItem item = GameHost.Find(_name);
            Assert.True(item != null, "nothing drawn as " + _name);
            return new Vector2(item.Rect.Width, item.Rect.Height);
        }

        static bool CatPlays(string _anim)
        {
            return GameObject.Find("Cub").animation.IsPlaying(_anim);
        }

        [Fact]
        public void WhistleTricksScoreAndPayXPThenResultsLeadToTheStage()
        {
            int exceptions = PlayerLoop.Exceptions.Count;
            LaunchToy(UnlockableItemID.Trick_Whistle, "TricksGame");
            if (GameHost.ScreenName == "FreeplayExplanation")
                GameHost.Tap("OK");
            GameHost.Frames(30);
            Assert.Same(GUI.MiniGameScreen, GUI.ScreenManager.ActiveScreen);

            // A swipe down means nothing; the circle's trick (Backflip) is not yet learnt: neither does anything.
            Swipe(400, 100, 400, 400);
            DrawCircle();
            Assert.False(CatPlays("Tricks_Backflip"));
            Assert.Equal(0u, GUI.FreePlayResults.Score);

            // A swipe up is the jump: the cat jumps, it scores, and its XP is paid once the trick ends.
            uint xp = GameState.PlayerStats.TotalXP;
            Swipe(400, 400, 400, 100);
            Assert.True(CatPlays("Tricks_Jump"));
            Assert.Equal(1u, GUI.FreePlayResults.Score);
            Assert.True(GUI.FreePlayResults.XP > 0);
            GameHost.Frames(90);
            Assert.True(GameState.PlayerStats.TotalXP > xp);

            GameHost.Tap("GUI_Pause");
            GameHost.Frames(30);
            GameHost.Tap("Stop doing tricks");
            GameHost.Frames(30);
            Assert.Same(GUI.FreePlayResults, GUI.ScreenManager.ActiveScreen);
            Assert.NotNull(GameHost.Find("Tricks done"));
            GameHost.Tap("OK");
            WaitForLevel("StageGame");
            Assert.Same(GUI.s_stageMainScreen, GUI.ScreenManager.ActiveScreen);
            Assert.Equal(exceptions, PlayerLoop.Exceptions.Count);
        }

        [Fact]
        public void TricksChallengeEndsInItsMedal()
        {
            int exceptions = PlayerLoop.Exceptions.Count;
            LaunchChallenge(ChallengeID.TricksGame_01, "TricksGame");
            GameHost.Frames(100); // the count down
            Swipe(400, 400, 400, 100); // the first trick asked, the jump: 20 points, enough for bronze
            GameHost.Frames(45 * 30);
            Assert.NotNull(GameHost.Find("You won bronze!"));
            Assert.Equal(ChallengeHistory.Medal.Bronze, GameState.UnlockedChallenges[ChallengeID.TricksGame_01].BestMedal);
            Assert.Equal(exceptions, PlayerLoop.Exceptions.Count);
        }

        [Fact]
        public void PhotoPosesScenesTakeSavePostAndExit()
        {
            int exceptions = PlayerLoop.Exceptions.Count;
            string folder = Path.Combine(Path.GetTempPath(), "PetGamePictures_" + System.Environment.ProcessId);
            Phone.PhotoLibrary.FolderPath = folder;
            if (Directory.Exists(folder))
                Directory.Delete(folder, true);
            ToStage();
            SceneCommonScript.NotifyXAML page = SceneCommonScript.notifyXaml;
            System.Func<bool> online = Networking.Online.IsOnlineWin8;
            var posts = new System.Collections.Generic.List<string>();
            try
            {
                GameHost.Tap("GUI_icon_takePhoto");
                WaitForLevel("PhotoCat");
                Assert.Same(GUI.TutorialScreen, GUI.ScreenManager.ActiveScreen);
                GameHost.Tap("Tap to continue");
                GameHost.Frames(30);
                Assert.Same(GUI.PhotoCatScreen, GUI.ScreenManager.ActiveScreen);

                // Next pose: the cat leaves the stage's sitting pose for the next.
                Assert.True(CatPlays("PhotoMode_Sitting_Ready"));
                GameHost.Tap("GUI_Pose_Right");
                GameHost.Frames(10);
                Assert.True(CatPlays("PhotoMode_Standing_Ready"));

                // Scene: the stage goes (its wagons and the control swap with it), then comes back.
                Renderer wagon = GameObject.Find("Env_Stage_TheatreWagon").renderer;
                GameHost.Tap("GUI_RemoveStageIcon");
                GameHost.Frames(10);
                Assert.False(wagon.enabled);
                Assert.NotNull(GameHost.Find("GUI_StageIcon"));
                Assert.Null(GameHost.Find("Control"));
                GameHost.Tap("GUI_StageIcon");
                GameHost.Frames(10);
                Assert.True(wagon.enabled);
                Assert.NotNull(GameHost.Find("Control"));

                // Take: the picture taken is on the screen, landscape as the screen.
                GameHost.Tap("GUI_Take");
                GameHost.Frames(60);
                Vector2 picture = DrawnSize("");
                Assert.True(picture.x > picture.y);

                // Save: into the photo library's folder, then back to the picture.
                GameHost.Tap("GUI_SaveToDisk");
                GameHost.Frames(30);
                Assert.Single(Directory.GetFiles(folder, "*.png"));
                Assert.NotNull(GameHost.Find(GUI.Local("GUI_Saved_To_Media_Library")));
                GameHost.Tap("GUI_icon_tick");
                GameHost.Frames(30);

                // Facebook and Twitter hand the post with its picture to the app page, which posts it and answers: the game says so.
                Networking.Online.IsOnlineWin8 = () => true;
                SceneCommonScript.notifyXaml = (_note, _data) => { if (_data is byte[]) posts.Add(_note); page(_note, _data); };
                foreach (string network in new[] { "GUI_FacebookIcon", "GUI_TwitterIcon" })
                {
                    GameHost.Tap(network);
                    GameHost.Frames(30);
                    Assert.Contains(GUI.Renderer.DrawItems, _item => _item.Text != null && _item.Text.Replace("\n", " ") == GUI.Local("Social_Post_OK"));
                    GameHost.Tap("GUI_icon_tick");
                    GameHost.Frames(30);
                }
                Assert.Equal(2, posts.Count);
                Assert.StartsWith("PostFacebookMessage--", posts[0]);
                Assert.StartsWith("PostTwitterMessage--", posts[1]);

                // In Kids Corner the picture comes without them.
                SocialNetworking.FacebookManager.KidsCorner = true;
                GameHost.Tap("GUI_SaveToDisk");
                GameHost.Frames(30);
                GameHost.Tap("GUI_icon_tick");
                GameHost.Frames(30);
                Assert.Null(GameHost.Find("GUI_FacebookIcon"));
                Assert.Null(GameHost.Find("GUI_TwitterIcon"));
                Assert.NotNull(GameHost.Find("GUI_SaveToDisk"));

                // The cross puts the picture away.
                GUIEngine.GUIRenderer.DrawItem cross = System.Linq.Enumerable.Last(GUI.Renderer.DrawItems, _item => _item.Text == "GUI_Cross");
                Player.Program.Command(string.Format("tap {0} {1}", (int)(cross.Rect.X + cross.Rect.Width / 2), (int)(cross.Rect.Y + cross.Rect.Height / 2)), TextWriter.Null);
                GameHost.Frames(30);
                Assert.Same(GUI.PhotoCatScreen, GUI.ScreenManager.ActiveScreen);

                // The menu's Choose a photo: the photo library's picker gives the newest picture saved.
                GameHost.Tap("GUI_PhotoModeMenu");
                GameHost.Frames(30);
                Assert.Same(GUI.PhotoCatPauseScreen, GUI.ScreenManager.ActiveScreen);
                MediaUtils.MediaImage chosen = MediaUtils.SystemInformationBase.Get.PhotoImage;
                GameHost.Tap(GUI.Local("GUI_SELECT_PHOTO_FROM_ALBUM"));
                GameHost.Frames(60);
                Assert.NotNull(MediaUtils.SystemInformationBase.Get.PhotoImage);
                Assert.NotSame(chosen, MediaUtils.SystemInformationBase.Get.PhotoImage);

                // The menu's Put away camera, confirmed, goes back to the stage.
                GameHost.Tap("GUI_PhotoModeMenu");
                GameHost.Frames(30);
                GameHost.Tap(GUI.Local("GUI_PutAwayCamera"));
                GameHost.Frames(30);
                GameHost.Tap("GUI_icon_tick");
                WaitForLevel("StageGame");
                Assert.Same(GUI.s_stageMainScreen, GUI.ScreenManager.ActiveScreen);
            }
            finally
            {
                GUI.HowToPlayScreen.PhotoHelp = false; // the photo screen leaves its help chosen for the start menu's Help
                SocialNetworking.FacebookManager.KidsCorner = false;
                Networking.Online.IsOnlineWin8 = online;
                SceneCommonScript.notifyXaml = page;
            }
            Assert.Equal(exceptions, PlayerLoop.Exceptions.Count);
        }

        static StageGrooveData Middle()
        {
            return GameState.ActiveStageDesc.GetGroove("Groove_Middle"); // the groove the editor selects first
        }

        [Fact]
        public void StageEditorPlacesMovesAndRemovesAPropKeptInTheSaveAndTheShow()
        {
            int exceptions = PlayerLoop.Exceptions.Count;
            ToStage();
            GameHost.Tap("GUI_icon_editStage");
            GameHost.Frames(30);
            Assert.Same(GUI.s_stageEditorScreen, GUI.ScreenManager.ActiveScreen);

            // Placed from the props list, removed, placed again and moved along its groove by a finger.
            GameHost.Tap("GUI_icon_change");
            GameHost.Frames(30);
            GameHost.Tap("GUI_Stage_Farm_Prop2");
            GameHost.Frames(30);
            Assert.Same(GUI.s_stageEditorScreen, GUI.ScreenManager.ActiveScreen);
            Assert.Equal(UnlockableItemID.Stage_Farm_Prop2, Middle().GroovePropItem);
            GameHost.Tap("GUI_icon_remove");
            GameHost.Frames(10);
            Assert.Equal(UnlockableItemID.Unlockable_None, Middle().GroovePropItem);
            GameHost.Tap("GUI_icon_change");
            GameHost.Frames(30);
            GameHost.Tap("GUI_Stage_Farm_Prop2");
            GameHost.Frames(30);
            Assert.Equal(0.5f, Middle().GrooveProp);
            Swipe(200, 300, 500, 300);
            GameHost.Frames(30);
            float moved = Middle().GrooveProp;
            Assert.True(moved > 0.5f);

            // Leaving the editor keeps it; the phone puts the game away (it saves) and it starts again from the save.
            GameHost.Tap("GUI_BackIcon");
            GameHost.Frames(30);
            Assert.Same(GUI.s_stageMainScreen, GUI.ScreenManager.ActiveScreen);
            SceneCommonScript.OnApplicationPauseWP8(true);
            GameHost.Frames(1);
            SceneCommonScript.OnApplicationPauseWP8(false);
            GameHost.Frames(1);
            GameState.Clear();
            GameState.Load();
            Assert.Equal(UnlockableItemID.Stage_Farm_Prop2, Middle().GroovePropItem);
            Assert.Equal(moved, Middle().GrooveProp);

            // The show is played on it: the tricks game's stage holds the prop.
            LaunchToy(UnlockableItemID.Trick_Whistle, "TricksGame");
            Assert.NotNull(System.Linq.Enumerable.FirstOrDefault(Object.FindObjectsOfType(typeof(GameObject)), _o => _o.name == "Stage_Farm_Prop2(Clone)"));
            Assert.Equal(exceptions, PlayerLoop.Exceptions.Count);
        }
    }
}
