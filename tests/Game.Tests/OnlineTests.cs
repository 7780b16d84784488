using System;
using System.Diagnostics;
using System.Threading;
using FrontEnd;
using GameCodeShared;
using SocialNetworking;
using UnityEngine;
using Xunit;

namespace Game.Tests
{
    // The online jobs, run from the start as the Player runs them with PETGAME_SERVER set: each test has its own game
    // server stand-in on a free loopback port, signs in from the start menu, and goes offline again at its end.
    [Collection("Game")]
    public class OnlineTests : IDisposable
    {
        readonly GameServer.Server m_server = new GameServer.Server();
        readonly int m_exceptions;

        public OnlineTests()
        {
            GameHost.ToStartMenu();
            m_server.Start(0);
            Player.Program.SetServer(m_server.Url);
            m_exceptions = PlayerLoop.Exceptions.Count;
        }

        public void Dispose()
        {
            if (XboxLiveManager.Get().IsSignedIn())
            {
                XboxLivePlugin.SignOut(null, null);
                Until(() => !XboxLiveManager.Get().IsSignedIn(), "signed out");
            }
            Player.Program.SetServer(null);
            m_server.Dispose();
            GameHost.ToStartMenu();
        }

        // Frames until the condition holds (the server answers in real time).
        static void Until(Func<bool> _done, string _what)
        {
            Stopwatch clock = Stopwatch.StartNew();
            while (!_done())
            {
                Assert.True(clock.ElapsedMilliseconds < 15000, "timed out waiting for " + _what + "; screen " + GameHost.ScreenName);
                GameHost.Frames(1);
                Thread.Sleep(1);
            }
        }

        void NoNewExceptions()
        {
            Assert.Equal(m_exceptions, PlayerLoop.Exceptions.Count);
        }

        bool Requested(string _path)
        {
            lock (m_server)
                return m_server.Requests.Contains(_path);
        }

        // Start menu -> Play -> Options (pause) -> Sign in -> yes: back on the start menu the local user signs in, and
        // the game logs in to this server and posts its stats.
        void SignIn()
        {
            OpenOptions();
            GameHost.Tap("Sign in");
            GameHost.Frames(30);
            Assert.Same(GUI.PopupScreen, GUI.ScreenManager.ActiveScreen);
            GameHost.Tap("GUI_icon_tick");
            Until(() => Requested("stats/collect.php"), "the game to log in and post its stats");
        }

        static void OpenOptions()
        {
            GameHost.ToStartMenu();
            GameHost.Tap("Play");
            Until(() => Application.loadedLevelName == "MainInteraction" && GUI.ScreenManager.ActiveScreen == GUI.FreePlayOverlayScreen && GameHost.Find("GUI_Pause") != null, "play");
            for (int attempt = 0; attempt < 10 && GUI.ScreenManager.ActiveScreen != GUI.HelpAndOptionsScreen; ++attempt)
            {
                GameHost.Frames(30);
                GameHost.Tap("GUI_Pause");
            }
            GameHost.Frames(30);
            Assert.Same(GUI.HelpAndOptionsScreen, GUI.ScreenManager.ActiveScreen);
        }

        [Fact]
        public void SignIn_RegistersOnTheServer_LogsIn_ReadsTimeAndTuning_PostsStats()
        {
            SignIn();

            Assert.True(XboxLiveManager.Get().IsSignedIn());
            Assert.Equal(Microsoft.Xbox.Live.LocalGamertag, XboxLiveManager.Get().GetUser().Identity.Gamertag);
            lock (m_server)
            {
                Assert.Equal(new[] { "getTime.php", "login.php", "registerUser.php", "login.php" }, m_server.Requests.GetRange(0, 4));
                Assert.Equal(Microsoft.Xbox.Live.LocalGamertag, m_server.Users[Microsoft.Xbox.Live.LocalXuid.ToString()].ScreenName);
                Assert.Equal(Microsoft.Xbox.Live.LocalXuid.ToString(), m_server.Stats[0]["userId"]);
                Assert.Equal("GB", m_server.Stats[0]["country"]);
            }
            Assert.True(Networking.Online.IsSignedIn);
            Assert.Equal(100u, GameState.Tuning.m_tuningVersion);
            GameHost.Frames(30);
            Assert.NotNull(GameHost.Find(Microsoft.Xbox.Live.LocalGamertag));
            NoNewExceptions();
        }
    }
}
