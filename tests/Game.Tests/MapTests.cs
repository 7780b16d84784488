/*
 * Drives the map scene as a player would, through the test player's commands. A new game is played
 * into the pet scene and the map is opened. Places are then found in the `look` text and tapped,
 * with the map dragged sideways first when a place is off screen. The tests cover the Home screen
 * and panning, a place's challenge list and launch, a locked place, the day's calendar event and
 * its saving, and the other map places. Each test notes the exception count at its start and
 * asserts at its end that the frames it played raised none.
 */
using System;
using System.Globalization;
using System.Text.RegularExpressions;
using FrontEnd;
using GameCodeShared;
using GUIEngine;
using UnityEngine;
using Xunit;
using static Game.Tests.GameHost;

namespace Game.Tests
{
    // The map (level "Map") from a new game: Play, then Map on the pet scene; its places are tapped where `look`
    // shows them, as the camera projects their colliders.
    [Collection("Game")]
    public class MapTests
    {
        /// <summary>
        /// Looked up on each use, so the object is found again after the level reloads.
        /// </summary>
        static MapLogic Logic
        {
            get { return GameObject.Find("Script").GetComponent<MapLogic>(); }
        }

        /// <summary>
        /// The map counts as settled when its level is loaded, the Home screen is showing and the
        /// camera state is Idle. MiniGameTests waits on the same condition.
        /// </summary>
        internal static bool HomeIdle()
        {
            return Application.loadedLevelName == "Map" && Shown(GUI.HomeScreen) && Logic.state == CameraState.Idle;
        }

        // A new player who has left the tutorial, on the pet scene; then Map.
        static void ToMap()
        {
            // Starts from the start menu, so each test reaches the new game through the same
            // scenes.
            GameHost.ToStartMenu();
            NewGame();
            GameHost.Tap("Play");
            Until(() => Application.loadedLevelName == "MainInteraction" && Shown(GUI.FreePlayOverlayScreen), "the pet scene did not come up");
            GameHost.Tap("GUI_MapIcon");
            Until(HomeIdle, "the map did not come up");
        }

        // The middle of the rectangle that `look` gives for a map object, if it is on screen.
        static Vector2? PlaceOnScreen(string _name)
        {
            // The place's name is escaped so names with spaces, such as "Trainer Stats", match
            // literally in the `look` line.
            Match m = Regex.Match(Player.Program.Look(), "place \"" + Regex.Escape(_name) + "\" at (-?\\d+),(-?\\d+) size (\\d+)x(\\d+)");
            if (!m.Success)
                return null;
            // Invariant culture keeps the parse independent of the machine's number format.
            // Worked: a place at 100,200 with size 40x60 has its middle at (120, 230).
            Func<int, float> n = _i => float.Parse(m.Groups[_i].Value, CultureInfo.InvariantCulture);
            return new Vector2(n(1) + n(3) * 0.5f, n(2) + n(4) * 0.5f);
        }

        // Taps a map object, first dragging the map sideways (as a person does) until it is on screen.
        internal static void TapPlace(string _name)
        {
            // At most four drags are made; the loop stops as soon as the place shows in `look`.
            for (int swipe = 0; swipe < 4 && !PlaceOnScreen(_name).HasValue; ++swipe)
            {
                // The place's world position is projected to the screen to see how far it lies
                // from the middle.
                float x = Camera.main.WorldToScreenPoint(GameObject.Find(_name).transform.position).x;
                // The drag is the distance needed to bring the place to the middle, clamped to 300
                // pixels either way, and the swipe is centred on x 400. Worked: with the middle at
                // 400 and the place at 1100, the drag is -700, clamped to -300, so the finger goes
                // from 550 to 250.
                float drag = Mathf.Clamp(Screen.width * 0.5f - x, -300f, 300f);
                Player.Program.Command(string.Format(CultureInfo.InvariantCulture, "swipe {0} 330 {1} 330", 400f - drag * 0.5f, 400f + drag * 0.5f), System.IO.TextWriter.Null);
                // These frames let the drag's movement finish before `look` is read again.
                GameHost.Frames(30);
            }
            Vector2? at = PlaceOnScreen(_name);
            // Fails by name if four drags did not bring the place on screen.
            Assert.True(at.HasValue, _name + " is not on screen");
            Player.Program.Command(string.Format(CultureInfo.InvariantCulture, "tap {0} {1}", at.Value.x, at.Value.y), System.IO.TextWriter.Null);
        }

        [Fact]
        public void MapShowsHomeSwipePansAndBackOffersTheStartMenu()
        {
            // Noted before anything is played, so only this test's exceptions are counted at the
            // end.
            int exceptions = PlayerLoop.Exceptions.Count;
            ToMap();
            // The Home screen's parts: the friend title, the shop and pause icons, the money
            // amount, and the level text with the level filled in.
            Assert.NotNull(GameHost.Find(GUI.Local("FriendTitle")));
            Assert.NotNull(GameHost.Find("GUI_icon_shop"));
            Assert.NotNull(GameHost.Find("GUI_Pause"));
            Assert.NotNull(GameHost.Find(GameState.Money.ToString()));
            Assert.NotNull(GameHost.Find(GUI.Local("GUI_Level_Requirement_Abr").Replace("{0}", GameState.PlayerStats.Level.ToString())));

            // A finger drawn 200 pixels left drags the map with it: the camera goes right by as much of the map, less
            // the finger's first step, which CameraPanZoom takes as the drag's start.
            Camera camera = Camera.main;
            // An orthographic camera shows twice its size in world height across the screen
            // height. Worked: a size of 5 over 480 pixels is about 0.021 units a pixel.
            float unitsPerPixel = camera.orthographicSize * 2f / Screen.height;
            Vector3 before = camera.transform.position;
            // From 700 to 500, the finger moves 200 pixels left.
            Player.Program.Command("swipe 700 330 500 330", System.IO.TextWriter.Null);
            GameHost.Frames(60);
            // Compared to 1 decimal place. Depth is also checked, to show the drag moved the
            // camera only sideways.
            Assert.Equal(before.x + 175f * unitsPerPixel, camera.transform.position.x, 1);
            Assert.Equal(before.z, camera.transform.position.z, 1);
            Assert.True(Shown(GUI.HomeScreen));

            // Back on the Home screen asks whether to leave to the start menu, and the tick
            // confirms it.
            Player.Program.Command("back", System.IO.TextWriter.Null);
            GameHost.Frames(30);
            Assert.True(Shown(GUI.Local("GUI_Exit_To_Start_Menu")));
            GameHost.Tap("GUI_icon_tick");
            Until(() => Application.loadedLevelName == "StartScreen" && Shown(GUI.StartMenuScreen), "back did not reach the start menu");
            Assert.Equal(exceptions, PlayerLoop.Exceptions.Count);
        }

        [Fact]
        public void AnOpenPlaceListsItsChallengesWithMedalsLaunchesOneAndTravelsToItsPetScene()
        {
            int exceptions = PlayerLoop.Exceptions.Count;
            ToMap();
            // The tutorial challenge is given a gold medal up front so its certificate can be
            // looked for in the list later.
            ChallengeHistory won = GameState.UnlockedChallenges[ChallengeID.Ball_Tutorial];
            won.FinishGame(8, ChallengeHistory.Medal.Gold, UnlockableItemID.Environment_DogCity);
            won.History.Touch();

            // Two taps are needed: the first shows the Visit prompt, and the second travels.
            TapPlace("DogCity");
            GameHost.Frames(30);
            Assert.True(Shown(GUI.Local("GUI_VISIT")));
            TapPlace("DogCity");
            Until(() => GUI.ScreenManager.ActiveScreen == GUI.CurrentLocationScreen, "the place's screen did not come up");
            // The travel records both the place's scene and its item as the last location.
            Assert.Equal("DogCity", GUI.CurrentLocationScreen.CurrentMapLocation.SceneName);
            Assert.Equal(UnlockableItemID.Environment_DogCity, GameState.LastMapLocation);
            Until(() => Application.loadedLevelName == "MainInteraction" && Shown(GUI.FreePlayOverlayScreen), "the travel did not reach the pet scene");

            GameHost.Tap("GUI_ChallengesIcon");
            Until(() => Shown(GUI.FreePlayScreen), "the place's activities did not come up");
            GameHost.Tap("GUI_Balls");
            Until(() => Shown(GUI.ListSelectionScreen), "the challenges list did not come up");
            // This gold certificate comes from the medal set at the start.
            Assert.NotNull(GameHost.Find("GUI_CertificateAward_Gold"));
            GameHost.Tap(GUI.Local("Challenge_Ball_Tutorial"));
            Until(() => Shown(GUI.ChallengesScreen), "the challenge did not come up");

            GameHost.Tap("Play");
            // Both the level name and the loader's IsLoading are waited on, so the checks below
            // run only once the loader reports it has finished.
            Until(() => Application.loadedLevelName == "ThrowingGame" && !LevelLoader.Get().IsLoading, "the ball game did not load");
            // The mini-game is set up with the challenge picked in the list.
            Assert.Equal(ChallengeID.Ball_Tutorial, MiniGameSetup.Challenge.ID);
            Assert.Equal(exceptions, PlayerLoop.Exceptions.Count);
        }

        [Fact]
        public void ALockedPlaceShowsTheLevelThatUnlocksItAndNothingElse()
        {
            int exceptions = PlayerLoop.Exceptions.Count;
            ToMap();
            // Noted so the test can show that tapping the locked place changes neither value.
            UnlockableItemID last = GameState.LastMapLocation;
            uint money = GameState.Money;

            TapPlace("Beach");
            Until(() => Shown(GUI.OtherLocationScreen), "the locked place's screen did not come up");
            Assert.NotNull(GameHost.Find(GUI.Local("GUI_Level")));
            // The Beach's unlock level is shown as the number 4, and no unlock text appears.
            Assert.NotNull(GameHost.Find("4"));
            Assert.Null(GameHost.Find("unlock"));
            Player.Program.Command("back", System.IO.TextWriter.Null);
            Until(HomeIdle, "back did not return to the map");
            // After back, the Beach is still locked, and nothing was bought or travelled.
            Assert.False(GameState.UnlockedItems.ContainsKey(UnlockableItemID.Environment_Beach));
            Assert.Equal(last, GameState.LastMapLocation);
            Assert.Equal(money, GameState.Money);
            Assert.Equal(exceptions, PlayerLoop.Exceptions.Count);
        }

        [Fact]
        public void TheDaysEventAppearsAtItsSpawnPointAndIsCollectedOnceADayIntoTheSave()
        {
            int exceptions = PlayerLoop.Exceptions.Count;
            ToMap();
            // Map/MapEvents.xml: the beach ball comes every month, always, moving at 3 map units a second.
            GameObject ball = GameObject.Find("Calendar_Beachball");
            Assert.NotNull(ball);
            Vector3 spawn = GameObject.Find("Calendar_Event_Spawnpoints/Spawnpoint0").transform.position;
            Vector3 away = ball.transform.position - spawn;
            // Measured on the ground plane, the ball can be no farther from its spawn point than 3
            // units a second for the time since load plus one frame. Worked: after 2 seconds, that
            // is about 6 units.
            Assert.InRange(new Vector2(away.x, away.z).magnitude, 0f, 3f * (Time.timeSinceLevelLoad + Time.deltaTime));
            uint money = GameState.Money;

            TapPlace("Calendar_Beachball");
            Until(HomeIdle, "the map did not settle after the event");
            // Tapping the ball marks today's Beachball as collected and pays 20 coins.
            Assert.True(GameState.CalendarEventHasBeenCollectedToday[CalendarEventParameters.Appearance.Beachball]);
            Assert.Equal(money + 20, GameState.Money);
            GameHost.Frames(60);
            // The ball is gone from the scene once collected.
            Assert.Null(GameObject.Find("Calendar_Beachball"));
            // The HUD's count can lag behind GameState, so the test waits for it.
            Until(() => GameHost.Find((money + 20).ToString()) != null, "the coins did not reach the Home screen's count");

            // Back on the map another time (the game is saved as the map starts): the save holds the collected
            // event, and the ball does not come again that day.
            TapPlace("DogCity");
            GameHost.Frames(30);
            TapPlace("DogCity");
            Until(() => Application.loadedLevelName == "MainInteraction" && Shown(GUI.FreePlayOverlayScreen), "the travel did not reach the pet scene");
            GameHost.Tap("GUI_MapIcon");
            Until(HomeIdle, "the map did not come up again");
            // The in-memory flag is cleared before Load, so a true value afterwards can only come
            // from the save file.
            GameState.CalendarEventHasBeenCollectedToday.Clear();
            GameState.Load();
            Assert.True(GameState.CalendarEventHasBeenCollectedToday[CalendarEventParameters.Appearance.Beachball]);
            // After these frames, the collected ball has not come back and no second payment has
            // been made.
            GameHost.Frames(30);
            Assert.Null(GameObject.Find("Calendar_Beachball"));
            Assert.Equal(money + 20, GameState.Money);
            Assert.Equal(exceptions, PlayerLoop.Exceptions.Count);
        }

        [Fact]
        public void TheMapsPlacesOpenTheirScreens()
        {
            int exceptions = PlayerLoop.Exceptions.Count;
            ToMap();
            // Trainer Stats opens the certificate, and back returns to a settled map.
            TapPlace("Trainer Stats");
            Until(() => Shown(GUI.CertificateScreen), "the certificate did not come up");
            GameHost.Frames(30);
            Player.Program.Command("back", System.IO.TextWriter.Null);
            Until(HomeIdle, "the map did not come back after the certificate");
            // The Collection place works the same way.
            TapPlace("Collection");
            Until(() => Shown(GUI.CollectionScreen), "the collection did not come up");
            GameHost.Frames(30);
            Player.Program.Command("back", System.IO.TextWriter.Null);
            Until(HomeIdle, "the map did not come back after the collection");

            // The stage is a place: the first tap shows what is done there, the second travels to it.
            TapPlace("Stage");
            GameHost.Frames(30);
            TapPlace("Stage");
            Until(() => Shown(GUI.CurrentLocationScreen), "the stage's screen did not come up");
            // The place's scene name is Stage, while the level it loads is StageGame.
            Assert.Equal("Stage", GUI.CurrentLocationScreen.CurrentMapLocation.SceneName);
            Until(() => Application.loadedLevelName == "StageGame", "the stage's level did not load");
            Assert.Equal(exceptions, PlayerLoop.Exceptions.Count);
        }
    }
}
