using System;
using System.IO;
using FrontEnd;
using GameCodeShared;
using GUIEngine;
using UnityEngine;
using Xunit;

namespace Game.Tests
{
    // The program started once, as the Player starts it (hooks, scene table, BootScene), with its saves in a temp
    // folder; tests drive it as a person does: frames, taps on what the last frame drew, the back key.
    public static class GameHost
    {
        static bool s_started;

        public static void Start()
        {
            if (s_started && Application.loadedLevelName != "")
                return;
            bool restart = s_started;
            s_started = true;
            string folder = Path.Combine(Path.GetTempPath(), "PetGameTests_" + Environment.ProcessId);
            Directory.CreateDirectory(folder);
            Windows.Storage.ApplicationData.LocalFolderPath = folder;
            Player.Program.Start();
            if (restart)
                GUI.GotoStartScreen();
        }

        // Boots (or goes back) to the start menu, answering the offline popup on the way, until its buttons take taps.
        public static void ToStartMenu()
        {
            Start();
            // As a person would, leave the pet scene only once a level-up's fireworks are over.
            for (int frame = 0; frame < 900 && Application.loadedLevelName == "MainInteraction" && (FireWorksHelper.launchOnMainInteraction || FireWorksHelper.areFireworksPlaying); ++frame)
                Frames(1);
            if (GUI.ScreenManager.ActiveScreen != GUI.StartMenuScreen)
                GUI.GotoStartScreen();
            for (int frame = 0; frame < 900; ++frame)
            {
                GUIScreen screen = GUI.ScreenManager.ActiveScreen;
                if (screen == GUI.StartMenuScreen && screen.Root.Interactive)
                    return;
                if (screen == GUI.PopupScreen && Find("GUI_icon_tick") != null)
                    Tap("GUI_icon_tick");
                else
                    Frames(1);
            }
            Assert.Fail("the start menu did not come up; the screen is " + GUI.ScreenManager.ActiveScreen.Name);
        }

        // Play on a save whose tutorial was quit (as the quit-tutorial popup does), the offer to name the cat turned
        // down, up to the pet scene's top menu with the cat idle.
        public static void ToPetScene()
        {
            ToStartMenu();
            if (Tutorial.IsIndexValid())
                GameState.OnQuitTutorial();
            Tap("Play");
            for (int frame = 0; frame < 1500 && !PetSceneIdle(); ++frame)
            {
                if (Find(GUI.Local("GUI_NAME_QUESTION")) != null && GUI.ScreenManager.ActiveScreen.State == GUIEffectState.Shown)
                    Tap("GUI_Cross");
                else if (GUI.ScreenManager.ActiveScreen == GUI.CertificateScreen && GUI.CertificateScreen.State == GUIEffectState.Shown)
                    Tap("GUI_BackIcon");   // a level gained before: its fireworks, then its certificate
                else
                    Frames(1);
            }
            Assert.True(PetSceneIdle(), "the pet scene did not settle; the screen is " + ScreenName);
            Frames(60);
        }

        public static bool PetSceneIdle()
        {
            GameObject script = GameObject.Find("Script");
            return Application.loadedLevelName == "MainInteraction" && !MainInteractionScript.IsRenameInProgress()
                && GUI.ScreenManager.ActiveScreen == GUI.FreePlayOverlayScreen && Find("GUI_MapIcon") != null && Find("GUI_icon_shop") != null
                && !GUI.FreePlayOverlayScreen.PetInteractionActive && !FireWorksHelper.launchOnMainInteraction && !FireWorksHelper.areFireworksPlaying && script != null && !script.GetComponent<MainInteractionScript>().IsPetDoingAction();
        }

        public static void Frames(int _count)
        {
            Assert.True(Player.Program.Command("wait " + _count, TextWriter.Null));
        }

        // Steps frames until the condition holds; false if it never did.
        public static bool WaitFor(Func<bool> _condition, int _frames = 900)
        {
            for (int frame = 0; frame < _frames && !_condition(); ++frame)
                Frames(1);
            return _condition();
        }

        // Steps frames until the condition holds, else fails saying what did not come and what the screen holds.
        public static void Until(Func<bool> _condition, string _what, int _frames = 900)
        {
            Assert.True(WaitFor(_condition, _frames), "no " + _what + "; " + Player.Program.Look()
                + (PlayerLoop.Exceptions.Count > 0 ? PlayerLoop.Exceptions[PlayerLoop.Exceptions.Count - 1].ToString() : ""));
        }

        public static void WaitForLevel(string _level)
        {
            Until(() => Application.loadedLevelName == _level && !LevelLoader.Get().IsLoading, "level " + _level);
        }

        // The screen is the active one, has come in and takes taps.
        public static bool Shown(GUIScreen _screen)
        {
            return GUI.ScreenManager.ActiveScreen == _screen && _screen.State == GUIEffectState.Shown && _screen.Root.Interactive;
        }

        public static void WaitForScreen(GUIScreen _screen)
        {
            Until(() => Shown(_screen), "screen " + _screen.Name);
        }

        // A new game, as GameController.ResetGame makes it, its tutorial quit (as the quit-tutorial popup does).
        public static void NewGame()
        {
            Start();
            UnlockManager.Clear();
            MoneyManager.Clear();
            GameState.Clear();
            GameController.SetupNewGame(true);
            GameState.OnQuitTutorial();
        }

        // A throw as a person makes it: a swipe from the bottom of the screen most of the way towards the pet.
        public static void ThrowAtPet()
        {
            Vector3 pet = Camera.main.WorldToScreenPoint(GameObject.Find("Cub").transform.position);
            Assert.True(Player.Program.Command(string.Format(System.Globalization.CultureInfo.InvariantCulture, "swipe 400 450 {0} {1}",
                400 + (pet.x - 400) * 0.85f, 450 - (450 - (Screen.height - pet.y)) * 0.85f), TextWriter.Null));
        }

        // Points _from.._to of a circle cut in _steps, clockwise on screen from its right.
        public static System.Collections.Generic.List<Vector2> Circle(Vector2 _centre, float _radius, int _steps, int _from, int _to)
        {
            var points = new System.Collections.Generic.List<Vector2>();
            for (int i = _from; i <= _to; ++i)
            {
                float a = i * 2f * Mathf.PI / _steps;
                points.Add(new Vector2(_centre.x + _radius * Mathf.Cos(a), _centre.y - _radius * Mathf.Sin(a)));
            }
            return points;
        }

        // A finger drawn through the corners, each stroke in six moves.
        public static System.Collections.Generic.List<Vector2> Line(params Vector2[] _corners)
        {
            var points = new System.Collections.Generic.List<Vector2> { _corners[0] };
            for (int c = 1; c < _corners.Length; ++c)
                for (int i = 1; i <= 6; ++i) points.Add(Vector2.Lerp(_corners[c - 1], _corners[c], i / 6f));
            return points;
        }

        // The number the HUD's bar shows beside that icon (GUI_Coins, GUI_Gem).
        public static string Hud(string _icon)
        {
            GUIEngine.GUIRenderer.DrawItem coin = GameHost.Find(_icon);
            Assert.NotNull(coin);
            return System.Linq.Enumerable.First(GUI.Renderer.DrawItems, _i => _i.Kind == GUIEngine.GUIRenderer.DrawKind.Text && _i.Rect.X > coin.Rect.X && Mathf.Abs(_i.Rect.Y + _i.Rect.Height * 0.5f - (coin.Rect.Y + coin.Rect.Height * 0.5f)) < coin.Rect.Height * 0.5f).Text;
        }

        // The medal that a challenge's bounds give a score.
        public static ChallengeHistory.Medal MedalFor(ChallengeID _challenge, uint _score, ChallengeHistory.Medal _gold = ChallengeHistory.Medal.Gold)
        {
            IChallengeSetup challenge = GameController.GetChallenge(_challenge);
            return _score >= challenge.GoldReward.PointsNeeded ? _gold : _score >= challenge.SilverReward.PointsNeeded ? ChallengeHistory.Medal.Silver
                : _score >= challenge.BronzeReward.PointsNeeded ? ChallengeHistory.Medal.Bronze : ChallengeHistory.Medal.None;
        }

        public static string ScreenName
        {
            get { return GUI.ScreenManager.ActiveScreen.Name; }
        }

        // Whether the last frame drew that texture, or that text on one line or wrapped over several.
        public static bool Shown(string _textOrTexture)
        {
            System.Collections.Generic.List<string> lines = new System.Collections.Generic.List<string>();
            foreach (GUIRenderer.DrawItem item in GUI.Renderer.DrawItems)
                if (item.Kind == GUIRenderer.DrawKind.Text)
                    lines.Add(item.Text.Replace("\n", " ").Trim());
            return Find(_textOrTexture) != null || string.Join(" ", lines).Contains(_textOrTexture);
        }

        // What the last frame drew under that text or texture name, if anything.
        public static GUIRenderer.DrawItem Find(string _textOrTexture)
        {
            foreach (GUIRenderer.DrawItem item in GUI.Renderer.DrawItems)
                if (item.Text == _textOrTexture)
                    return item;
            return null;
        }

        // Taps the middle of what the last frame drew under that name; false once the game has quit.
        public static bool Tap(string _textOrTexture)
        {
            GUIRenderer.DrawItem item = Find(_textOrTexture);
            Assert.True(item != null, "nothing drawn as " + _textOrTexture + " on " + ScreenName);
            return Player.Program.Command(string.Format(System.Globalization.CultureInfo.InvariantCulture, "tap {0} {1}",
                item.Rect.X + item.Rect.Width * 0.5f, item.Rect.Y + item.Rect.Height * 0.5f), TextWriter.Null);
        }
    }
}
