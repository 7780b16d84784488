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
        // (StageMain.AllTrickTutorialsCompleted), which the tutorials' test plays: here the player is one who did them.
        static void LaunchToy(UnlockableItemID _toy, string _level)
        {
            for (ChallengeID id = ChallengeID.Tricks_Tutorial_Sit; id <= ChallengeID.Tricks_Tutorial_RollOverRight; ++id)
            {
                GameState.UnlockChallenge(id);
                GameState.UnlockedChallenges[id].FinishGame(0, ChallengeHistory.Medal.Completed, UnlockableItemID.Environment_Stage);
            }
            ToStage();
            GameHost.Tap("GUI_icon_whistle");
            GameHost.WaitForLevel(_level);
            GameHost.Frames(30);
        }

        // A challenge from the stage: Stage Main's Challenges, the challenge's name (swiped to), Play.
        static void LaunchChallenge(ChallengeID _id, string _level)
        {
            ToStage();
            PlayChallenge(_id);
            GameHost.WaitForLevel(_level);
            GameHost.Frames(30);
        }

        // The stage as a person reaches it: the pet scene's Map, the Stage place tapped twice (travel), Stage Main.
        static void ToStage()
        {
            GameHost.ToPetScene();
            GameHost.Tap("GUI_MapIcon");
            GameHost.Until(MapTests.HomeIdle, "the map");
            MapTests.TapPlace("Stage");
            GameHost.Frames(30);
            MapTests.TapPlace("Stage");
            GameHost.WaitForLevel("StageGame");
            GameHost.WaitForScreen(GUI.s_stageMainScreen);
            GameHost.Frames(30);
        }

        static void Swipe(int _x1, int _y1, int _x2, int _y2)
        {
            Assert.True(Player.Program.Command(string.Format("swipe {0} {1} {2} {3}", _x1, _y1, _x2, _y2), TextWriter.Null));
        }

        // A finger drawn once round a circle, clockwise on the screen.
        static void DrawCircle()
        {
            Draw(GameHost.Circle(new Vector2(300, 280), 150, 20, 0, 20));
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

        // A finger drawn through the points (y up, as Unity's touches) and lifted on the last, swiped as a person does.
        static void Draw(System.Collections.Generic.IList<Vector2> _points)
        {
            System.Text.StringBuilder swipe = new System.Text.StringBuilder("swipe");
            foreach (Vector2 point in _points)
                swipe.AppendFormat(System.Globalization.CultureInfo.InvariantCulture, " {0} {1}", point.x, Screen.height - point.y);
            Assert.True(Player.Program.Command(swipe.ToString(), TextWriter.Null));
            GameHost.Frames(4);
        }

        // A finger going round a circle from its right through _steps twentieths of a turn, the way the tutorial's explanation
        // says: clockwise on the screen (down first) or anticlockwise (up first).
        static void CircleAsTold(ChallengeID _id, int _steps)
        {
            string told = GUI.Local(GameController.GetChallenge(_id).TutorialHelp);
            float way = told.Contains("anticlockwise") ? -1 : told.Contains("clockwise") ? 1 : 0;
            Assert.True(way != 0, "no way round named: " + told);
            Draw(GameHost.Circle(new Vector2(300, 280), 150, 20, 0, _steps).ConvertAll(_p => new Vector2(_p.x, 280 + way * (_p.y - 280))));
        }

        // A zigzag: right, back down-left, right again.
        static void Zigzag()
        {
            Draw(GameHost.Line(new Vector2(100, 400), new Vector2(400, 400), new Vector2(100, 150), new Vector2(400, 150)));
        }

        static void PlayChallenge(ChallengeID _id)
        {
            GameHost.Tap("GUI_ChallengesIcon");
            GameHost.Frames(60);
            Assert.Same(GUI.ListSelectionScreen, GUI.ScreenManager.ActiveScreen);
            string name = GUI.Local(GameController.GetChallenge(_id).Name);
            for (int page = 0; page < 12 && (GameHost.Find(name) == null || GameHost.Find(name).Rect.X > 560); ++page)
            {
                Swipe(500, 240, 320, 240);   // swipe for more
                GameHost.Frames(30);
            }
            GameHost.Tap(name);
            GameHost.Frames(60);
            Assert.Same(GUI.ChallengesScreen, GUI.ScreenManager.ActiveScreen);
            GameHost.Tap("Play");
        }

        // A trick tutorial from Stage Main: its challenge, the trick drawn, the result's OK back to the stage.
        static void PlayTutorial(ChallengeID _id, System.Action _trick)
        {
            PlayChallenge(_id);
            GameHost.WaitForLevel("TricksGame");
            GameHost.Frames(30);
            GameHost.Frames(100); // the count down
            _trick();
            GameHost.Until(() => GUI.ScreenManager.ActiveScreen == GUI.ChallengesScreen && GameHost.Find("OK") != null, "the tutorial's result", 300);
            Assert.Equal(ChallengeHistory.Medal.Completed, GameState.UnlockedChallenges[_id].BestMedal);
            Assert.DoesNotContain(GUI.Renderer.DrawItems, _item => _item.Text != null && _item.Text.Contains("unknown:"));
            GameHost.Frames(60);
            GameHost.Tap("OK");
            GameHost.WaitForLevel("StageGame");
            GameHost.WaitForScreen(GUI.s_stageMainScreen);
        }

        [Fact]
        public void TrickTutorialsFromTheStageOpenTheWhistleWhoseTricksScoreAndPayXPThenResultsLeadToTheStage()
        {
            int exceptions = PlayerLoop.Exceptions.Count;
            ToStage();
            PlayTutorial(ChallengeID.Tricks_Tutorial_Sit, () => Swipe(400, 100, 400, 400));
            PlayTutorial(ChallengeID.Tricks_Tutorial_Jump, () => Swipe(400, 400, 400, 100));
            PlayTutorial(ChallengeID.Tricks_Tutorial_HighJump, () => Swipe(250, 400, 550, 100));
            PlayTutorial(ChallengeID.Tricks_Tutorial_Ballerina, () => Swipe(550, 400, 250, 100));
            PlayTutorial(ChallengeID.Tricks_Tutorial_SpinOnBum, () => Swipe(250, 100, 550, 400));
            PlayTutorial(ChallengeID.Tricks_Tutorial_RussianDance, () => Swipe(550, 100, 250, 400));
            PlayTutorial(ChallengeID.Tricks_Tutorial_PlayDead, () => Swipe(600, 240, 200, 240));
            PlayTutorial(ChallengeID.Tricks_Tutorial_RollOverRight, () => Swipe(200, 240, 600, 240));
            PlayTutorial(ChallengeID.Tricks_Tutorial_SpinJump, () => CircleAsTold(ChallengeID.Tricks_Tutorial_SpinJump, 30));
            PlayTutorial(ChallengeID.Tricks_Tutorial_SpinningTop, () => CircleAsTold(ChallengeID.Tricks_Tutorial_SpinningTop, 30));
            PlayTutorial(ChallengeID.Tricks_Tutorial_Backflip, () => CircleAsTold(ChallengeID.Tricks_Tutorial_Backflip, 20));
            PlayTutorial(ChallengeID.Tricks_Tutorial_Peekaboo, Zigzag);

            // All twelve done: the whistle opens the tricks' free play.
            GameHost.Tap("GUI_icon_whistle");
            GameHost.WaitForLevel("TricksGame");
            GameHost.Frames(30);
            if (GameHost.ScreenName == "FreeplayExplanation")
                GameHost.Tap("OK");
            GameHost.Frames(30);
            Assert.Same(GUI.MiniGameScreen, GUI.ScreenManager.ActiveScreen);

            // A swipe up is the jump: the cat jumps, it scores, and its XP is paid once the trick ends.
            uint xp = GameState.PlayerStats.TotalXP;
            Swipe(400, 400, 400, 100);
            Assert.True(CatPlays("Tricks_Jump"));
            Assert.Equal(1u, GUI.FreePlayResults.Score);
            Assert.True(GUI.FreePlayResults.XP > 0);
            GameHost.Frames(90);
            Assert.True(GameState.PlayerStats.TotalXP > xp);

            // The circle, learnt in its tutorial, is the backflip.
            DrawCircle();
            Assert.True(CatPlays("Tricks_Backflip"));
            Assert.Equal(2u, GUI.FreePlayResults.Score);
            GameHost.Frames(90);

            GameHost.Tap("GUI_Pause");
            GameHost.Frames(30);
            GameHost.Tap("Stop doing tricks");
            GameHost.Frames(30);
            Assert.Same(GUI.FreePlayResults, GUI.ScreenManager.ActiveScreen);
            Assert.NotNull(GameHost.Find(GUI.Local("Freeplay_Total")));
            GameHost.Tap("OK");
            GameHost.WaitForLevel("StageGame");
            GameHost.Frames(30);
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
                GameHost.WaitForLevel("PhotoCat");
                GameHost.Frames(30);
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
                    Assert.True(GameHost.Shown(GUI.Local("Social_Post_OK")));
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
                GameHost.WaitForLevel("StageGame");
                GameHost.Frames(30);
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
        public void StageEditorPlacesMovesAndRemovesAPropKeptForTheShow()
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

            // Up twice is the backdrop, once more the front: each lists the stage's scenery by name and takes the one tapped.
            for (int up = 0; up < 2; ++up)
            {
                GameHost.Tap("GUI_icon_arrow_large"); // the up arrow, drawn before the down one
                GameHost.Frames(30);
            }
            foreach (UnlockableItemID scenery in new[] { UnlockableItemID.Stage_AlleyCat_Back, UnlockableItemID.Stage_AlleyCat_Front })
            {
                GameHost.Tap("GUI_icon_change");
                GameHost.Frames(30);
                Assert.Same(GUI.ListSelectionScreen, GUI.ScreenManager.ActiveScreen);
                Assert.NotNull(GameHost.Find(GUI.Local(scenery.ToString())));
                Assert.DoesNotContain(GUI.Renderer.DrawItems, _item => _item.Text != null && _item.Text.Contains("unknown:"));
                GameHost.Tap("GUI_" + scenery);
                GameHost.Frames(30);
                Assert.Same(GUI.s_stageEditorScreen, GUI.ScreenManager.ActiveScreen);
                GameHost.Tap("GUI_icon_arrow_large");
                GameHost.Frames(30);
            }
            Assert.Equal(UnlockableItemID.Stage_AlleyCat_Back, GameState.ActiveStageDesc.GetGroove("Background").GroovePropItem);
            Assert.Equal(UnlockableItemID.Stage_AlleyCat_Front, GameState.ActiveStageDesc.GetGroove("Foreground").GroovePropItem);

            // Leaving the editor keeps it.
            GameHost.Tap("GUI_BackIcon");
            GameHost.Frames(30);
            Assert.Same(GUI.s_stageMainScreen, GUI.ScreenManager.ActiveScreen);
            Assert.Equal(UnlockableItemID.Stage_Farm_Prop2, Middle().GroovePropItem);
            Assert.Equal(moved, Middle().GrooveProp);
            Assert.Equal(UnlockableItemID.Stage_AlleyCat_Back, GameState.ActiveStageDesc.GetGroove("Background").GroovePropItem);

            // The show is played on it: the tricks game's stage holds the prop.
            LaunchToy(UnlockableItemID.Trick_Whistle, "TricksGame");
            Assert.NotNull(System.Linq.Enumerable.FirstOrDefault(Object.FindObjectsOfType(typeof(GameObject)), _o => _o.name == "Stage_Farm_Prop2(Clone)"));
            Assert.NotNull(System.Linq.Enumerable.FirstOrDefault(Object.FindObjectsOfType(typeof(GameObject)), _o => _o.name == "Stage_AlleyCat_Back(Clone)"));
            Assert.Equal(exceptions, PlayerLoop.Exceptions.Count);
        }
    }
}
