using System;
using System.Linq;
using FrontEnd;
using GameCodeShared;
using UnityEngine;
using Xunit;

namespace Game.Tests
{
    // The menu jobs from the pet scene's overlay: options, the shop, item and pet cards, collection, certificate and
    // the challenge result, each tapped as a person does, with no "unknown:" text on the way.
    [Collection("Game")]
    public class ScreensTests
    {
        // The pet scene's tutorial looks for its "Script" object (issue 8) each time the overlay comes in; that fault
        // is left out of the count here, every other exception counts.
        static int Faults()
        {
            return PlayerLoop.Exceptions.Count(_e => !_e.StackTrace.Contains("Tutorial.RefreshBreadCrumb"));
        }

        static string Drawn()
        {
            return string.Join(" | ", GUI.Renderer.DrawItems.Where(_item => _item.Text != null).Select(_item => _item.Text));
        }

        static void Command(string _line)
        {
            Player.Program.Command(_line, System.IO.TextWriter.Null);
        }

        // Taps what the last frame drew under that text, waits, and checks that nothing reads "unknown:".
        static void Tap(string _text, int _frames = 60)
        {
            Assert.True(GameHost.Find(_text) != null, "no " + _text + " on " + GameHost.ScreenName + ": " + Drawn());
            GameHost.Tap(_text);
            GameHost.Frames(_frames);
            Assert.DoesNotContain("unknown:", Drawn());
        }

        static void Back()
        {
            Command("back");
            GameHost.Frames(60);
        }

        // From the start menu, Play, until the overlay takes taps.
        static void ToOverlay()
        {
            GameHost.ToStartMenu();
            GameHost.Tap("Play");
            for (int frame = 0; frame < 600; ++frame)
            {
                GameHost.Frames(1);
                if (Application.loadedLevelName == "MainInteraction" && GUI.ScreenManager.ActiveScreen == GUI.FreePlayOverlayScreen
                    && GUI.FreePlayOverlayScreen.Root.Interactive)
                    break;
            }
            GameHost.Frames(30);
            Assert.Same(GUI.FreePlayOverlayScreen, GUI.ScreenManager.ActiveScreen);
        }

        [Fact]
        public void OptionsSettingsCreditsAboutAndKinectPageAndBackEachTime()
        {
            ToOverlay();
            int faults = Faults();
            Command("tap 752 40");
            GameHost.Frames(60);
            Assert.Same(GUI.HelpAndOptionsScreen, GUI.ScreenManager.ActiveScreen);
            Assert.NotNull(GameHost.Find("How to Play"));

            Tap("Settings");
            Assert.Same(GUI.AudioOptionsScreen, GUI.ScreenManager.ActiveScreen);
            float music = GameState.MusicVolume;
            GUIEngine.GUIRenderer.DrawItem marker = GameHost.Find("GUI_icon_volume");
            float y = marker.Rect.Y + marker.Rect.Height * 0.5f;
            Command(FormattableString.Invariant($"swipe {marker.Rect.X + marker.Rect.Width * 0.5f} {y} {marker.Rect.X - 120f} {y}"));
            GameHost.Frames(10);
            Assert.True(GameState.MusicVolume < music, "the music slider did not move: " + GameState.MusicVolume);
            float moved = GameState.MusicVolume;
            Back();
            Assert.Same(GUI.HelpAndOptionsScreen, GUI.ScreenManager.ActiveScreen);
            Tap("Settings");
            Assert.Equal(moved, Utils.AudioConfig.MusicVolume);
            Assert.True(GameHost.Find("GUI_icon_volume").Rect.X < marker.Rect.X);
            Back();

            Tap("Credits");
            Assert.Same(GUI.ViewCreditsScreen, GUI.ScreenManager.ActiveScreen);
            Assert.NotNull(GameHost.Find("Developed by"));
            Back();
            Assert.Same(GUI.HelpAndOptionsScreen, GUI.ScreenManager.ActiveScreen);

            Tap("About");
            Assert.Same(GUI.AboutScreen, GUI.ScreenManager.ActiveScreen);
            Assert.NotNull(GameHost.Find(GUI.Local("GUI_Legal")));
            Back();

            Tap(GUI.Local("GUI_KINECT_UPSELL_TITLE"));
            Assert.Same(GUI.XboxKinectimalsHypeScreen, GUI.ScreenManager.ActiveScreen);
            Assert.NotNull(GameHost.Find(GUI.Local("GUI_KINECT_UPSELL_MESSAGE")));
            Back();
            Assert.Same(GUI.HelpAndOptionsScreen, GUI.ScreenManager.ActiveScreen);
            Assert.Equal(faults, Faults());
            Back();
        }
    }
}
