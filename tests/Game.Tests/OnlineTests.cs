using System;
using FrontEnd;
using GameCodeShared;
using SocialNetworking;
using UnityEngine;
using Xunit;

namespace Game.Tests
{
    // The online jobs, run from the start as the Player runs them with PETGAME_SERVER set: the game server stand-in
    // runs in-process on a free loopback port (one for all these tests, as a server keeps its users), each test signs
    // in as a person does and goes offline again at its end.
    [Collection("Game")]
    public class OnlineTests : IDisposable
    {
        static readonly GameServer.Server s_server = StartServer();
        // The frames a wait for the server's answer may take: it answers in real time, on another thread.
        const int ServerFrames = 15000;
        readonly int m_exceptions;

        static GameServer.Server StartServer()
        {
            GameServer.Server server = new GameServer.Server();
            server.Start(0);
            return server;
        }

        public OnlineTests()
        {
            GameHost.ToStartMenu();
            Player.Program.SetServer(s_server.Url);
            m_exceptions = PlayerLoop.Exceptions.Count;
        }

        public void Dispose()
        {
            if (XboxLiveManager.Get().IsSignedIn())
            {
                XboxLivePlugin.SignOut(null, null);
                GameHost.Until(() => !XboxLiveManager.Get().IsSignedIn(), "signed out", ServerFrames);
            }
            Player.Program.SetServer(null);
            Player.Program.SetGamertag(null, null);
            for (int i = 0; i < 6 && GUI.ScreenManager.ActiveScreen != GUI.StartMenuScreen && Application.loadedLevelName != "MainInteraction"; ++i)
                Player.Program.Command("back", System.IO.TextWriter.Null);
            GameHost.ToStartMenu();
        }

        void NoNewExceptions()
        {
            Assert.True(m_exceptions == PlayerLoop.Exceptions.Count, PlayerLoop.Exceptions.Count > m_exceptions ? PlayerLoop.Exceptions[m_exceptions].ToString() : "");
        }

        // Start menu -> Play -> Options (pause) -> Sign in -> yes: back on the start menu the local user signs in, and
        // the game logs in to this server and posts its stats.
        void SignIn()
        {
            int stats = s_server.Stats.Count;
            OpenOptions();
            GameHost.Tap("Sign in");
            GameHost.Frames(30);
            Assert.Same(GUI.PopupScreen, GUI.ScreenManager.ActiveScreen);
            GameHost.Tap("GUI_icon_tick");
            GameHost.Until(() => s_server.Stats.Count > stats, "the game to log in and post its stats", ServerFrames);
        }

        static void OpenOptions()
        {
            GameHost.ToPetScene();
            for (int attempt = 0; attempt < 10 && GUI.ScreenManager.ActiveScreen != GUI.HelpAndOptionsScreen; ++attempt)
            {
                GameHost.Frames(30);
                GameHost.Tap("GUI_Pause");
            }
            GameHost.Frames(30);
            Assert.Same(GUI.HelpAndOptionsScreen, GUI.ScreenManager.ActiveScreen);
        }

        // Signed out, then started again as that gamertag with those friends (the Xbox Live service's file read again),
        // and signed in.
        void Restart(string _gamertag, string _friends)
        {
            if (XboxLiveManager.Get().IsSignedIn())
            {
                XboxLivePlugin.SignOut(null, null);
                GameHost.Until(() => !XboxLiveManager.Get().IsSignedIn(), "signed out", ServerFrames);
            }
            Player.Program.SetGamertag(_gamertag, _friends);
            SignIn();
        }

        [Fact]
        public void SignIn_RegistersOnTheServer_LogsIn_ReadsTimeAndTuning_PostsStats()
        {
            SignIn();

            Assert.True(XboxLiveManager.Get().IsSignedIn());
            Assert.Equal(Microsoft.Xbox.Live.LocalGamertag, XboxLiveManager.Get().GetUser().Identity.Gamertag);
            lock (s_server)
            {
                // the first sign-in on this server: the time, login refused (not registered), register, login
                Assert.Equal(new[] { "getTime.php 200", "login.php 423", "registerUser.php 200", "login.php 200" }, s_server.Requests.GetRange(0, 4));
                Assert.Contains("getTuningFile.php 200", s_server.Requests);
                Assert.Equal(Microsoft.Xbox.Live.LocalGamertag, s_server.Users[Microsoft.Xbox.Live.LocalXuid.ToString()].ScreenName);
                Assert.Equal(Microsoft.Xbox.Live.LocalXuid.ToString(), s_server.Stats[0]["userId"]);
                Assert.Equal("GB", s_server.Stats[0]["country"]);
            }
            Assert.True(Networking.Online.IsSignedIn);
            Assert.Equal(100u, GameState.Tuning.m_tuningVersion);
            GameHost.ToStartMenu();
            GameHost.Frames(30);
            Assert.NotNull(GameHost.Find(Microsoft.Xbox.Live.LocalGamertag));
            NoNewExceptions();
        }

        // Dog's Life, earned by play: a game at each of the six dog places (the locked ones unlocked on their screen),
        // then the achievements list shows it won; after a restart (the service's file read again) it still does.
        [Fact]
        public void DogsLife_PlayingAtTheSixDogPlaces_ShowsAsWonInTheAchievementsList_AlsoAfterARestart()
        {
            SignIn();
            foreach (string[] game in new[]
            {
                new[] { "DogCity", "SmallBall_MarvinCheetah", "ThrowingGame", "GUI_StopPlayingWithBall" },
                new[] { "DogResidential", "Stopwatch", "AgilityGame", "GUI_LeaveAgilityCourse" },
                new[] { "DogBasketball", "LargeBall_Snowball", "BattingGame", "GUI_StopPlayingWithBall" },
                new[] { "DogDocks", "FlyingDisc_Sombrero", "ThrowingGame", "GUI_StopPlayingWithDisc" },
                new[] { "DogRooftop", "SmallBall_MarvinCheetah", "ThrowingGame", "GUI_StopPlayingWithBall" },
                new[] { "DogFairground", "LargeBall_Snowball", "BattingGame", "GUI_StopPlayingWithBall" },
            })
            {
                Assert.False(Microsoft.Xbox.Live.Awarded.ContainsKey((uint)AchievementID.DogsLife));
                MiniGameTests.LaunchFromPetScene((UnlockableItemID)Enum.Parse(typeof(UnlockableItemID), game[1]), game[2], game[0]);
                GameHost.Frames(60);
                MiniGameTests.LeaveToResults(game[3]);
                GameHost.Tap(GUI.Local("GUI_OK"));
                GameHost.WaitForLevel("MainInteraction");
            }
            GameHost.Until(() => Microsoft.Xbox.Live.Awarded.ContainsKey((uint)AchievementID.DogsLife), "the award to reach Xbox Live", ServerFrames);

            for (int start = 0; start < 2; ++start)
            {
                if (start == 1)
                    Restart(null, null);
                GameHost.ToStartMenu();
                GameHost.Tap("GUI_Achievements_competitor");
                GameHost.Until(() => GameHost.Find("Dog's Life") != null, "the achievements list", ServerFrames);
                Assert.Same(GUI.AchievementsScreen, GUI.ScreenManager.ActiveScreen);
                Assert.True(GameHost.Shown("Play a game at each of the six dog places"));
                Assert.NotNull(GameHost.Find("GUI_icon_tick_green"));
            }
            NoNewExceptions();
        }

        [Fact]
        public void XboxLeaderboards_ShowTheXpTheGamePosted_WithTheUsersRow_AlsoAfterARestart()
        {
            SignIn();
            GameState.PlayerStats.AddXP(5);
            string xp = GameState.PlayerStats.TotalXP.ToString();
            GameHost.Until(() => Microsoft.Xbox.Live.Scores.ContainsKey((uint)LeaderboardManager.ID.XP)
                && Microsoft.Xbox.Live.Scores[(uint)LeaderboardManager.ID.XP].ContainsKey(Microsoft.Xbox.Live.LocalXuid)
                && Microsoft.Xbox.Live.Scores[(uint)LeaderboardManager.ID.XP][Microsoft.Xbox.Live.LocalXuid].ToString() == xp, "the XP to be posted", ServerFrames);

            for (int start = 0; start < 2; ++start)
            {
                if (start == 1)
                {
                    // The game posts its XP once; the service keeps it. Sign-in reads the boards too: the list opens after that.
                    object read = LeaderboardManager.Get().GetLeaderboards();
                    Restart(null, null);
                    GameHost.Until(() => LeaderboardManager.Get().GetLeaderboards() != read, "the sign-in's boards", ServerFrames);
                }
                GameHost.ToStartMenu();
                GameHost.Tap("GUI_startmenu_leaderboards");
                GameHost.Until(() => GameHost.Find(Microsoft.Xbox.Live.LocalGamertag) != null && GameHost.Find(xp) != null, "the leaderboards and their rows", ServerFrames);
                Assert.Same(GUI.XBoxLeaderboardScreen, GUI.ScreenManager.ActiveScreen);
                Assert.NotNull(GameHost.Find(xp));
            }
            NoNewExceptions();
        }

        // Options -> Save/Load: download with nothing on the server shows the code's message for 424; upload puts the
        // save; after the save changes locally, download brings the uploaded one back.
        [Fact]
        public void SaveLoad_UploadsTheSave_DownloadBringsItBack_NoSaveShowsThe424Message()
        {
            SignIn();
            lock (s_server)
                s_server.Users[Microsoft.Xbox.Live.LocalXuid.ToString()].Save = null;
            OpenOptions();
            GameHost.Tap(GUI.Local("GUI_Save_Load_Options"));
            GameHost.Until(() => GUI.ScreenManager.ActiveScreen == GUI.SaveLoadOptionsScreen && GUI.SaveLoadOptionsScreen.Root.Interactive, "Save/Load", ServerFrames);
            GameHost.Frames(30);

            GameHost.Tap(GUI.Local("GUI_Download_Save"));
            GameHost.Until(() => GUI.ScreenManager.ActiveScreen == GUI.PopupScreen, "the download's answer", ServerFrames);
            GameHost.Frames(30);
            Assert.Contains(GUI.Renderer.DrawItems, _item => _item.Text != null && _item.Text.Replace("\n", " ") == GUI.Local("GUI_Download_Save_Fail_Message"));
            GameHost.Tap("GUI_icon_tick");
            GameHost.Frames(30);

            uint uploadedXp = GameState.PlayerStats.TotalXP;
            GameHost.Tap(GUI.Local("GUI_Upload_Save"));
            GameHost.Until(() => s_server.Users[Microsoft.Xbox.Live.LocalXuid.ToString()].Save != null, "the upload", ServerFrames);

            GameState.PlayerStats.AddXP(3);
            Assert.Equal(uploadedXp + 3, GameState.PlayerStats.TotalXP);
            GameHost.Tap(GUI.Local("GUI_Download_Save"));
            GameHost.Until(() => GameState.PlayerStats.TotalXP == uploadedXp, "the download", ServerFrames);
            GameHost.Frames(30);
            NoNewExceptions();
        }

        // A player the server holds (registered, with a profile) and Xbox Live lists as the local user's friend.
        void AddFriend(ulong _xuid, string _gamertag)
        {
            Microsoft.Xbox.Live.Friends[_xuid] = _gamertag;
            lock (s_server)
                s_server.Users[_xuid.ToString()] = new GameServer.Server.User
                {
                    ScreenName = _gamertag,
                    Profile = new System.Collections.Generic.Dictionary<string, string>
                    {
                        { "animal", GameState.Cat.Breed.ToString() }, { "animalCount", "2" }, { "trophyCount", "1" }, { "level", "3" },
                    },
                    ProfileData = PlayerProfile.WriteProfileToByteArray(),
                };
        }

        // Taps the middle of the n-th thing the last frame drew under that name.
        static void TapNth(string _text, int _n)
        {
            System.Collections.Generic.List<GUIEngine.GUIRenderer.DrawItem> items = new System.Collections.Generic.List<GUIEngine.GUIRenderer.DrawItem>(GUI.Renderer.DrawItems).FindAll(_item => _item.Text == _text);
            Assert.True(items.Count > _n, "no " + _text + " #" + _n);
            GUIEngine.GUIRenderer.DrawItem item = items[_n];
            Player.Program.Command(string.Format(System.Globalization.CultureInfo.InvariantCulture, "tap {0} {1}",
                item.Rect.X + item.Rect.Width * 0.5f, item.Rect.Y + item.Rect.Height * 0.5f), System.IO.TextWriter.Null);
        }

        // Play, Map on the pet scene, then the map's place (Friends, Daily News, Daily Events), tapped where it is drawn.
        // The place is tapped once the map has settled and, where given, what the place lists has come from the server.
        static void TapOnMap(string _place, Func<bool> _ready = null)
        {
            GameHost.ToPetScene();
            GameHost.Tap("GUI_MapIcon");
            GameHost.Until(() => MapTests.HomeIdle() && (_ready == null || _ready()), "the map", ServerFrames);
            MapTests.TapPlace(_place);
        }

        // Two players over one server, as README's session: PlayerA signs in, gains XP, sends the server its profile and
        // posts a Daily Event result (the game's own calls after a collection change and a won Daily Event); PlayerB, with PlayerA
        // (and GonePlayer, whom the server then loses) as friends, lists PlayerA from the server's profiles, sends gems
        // (the failed gift comes back), opens PlayerA's collection and sees PlayerA on the challenge leaderboard and
        // the Xbox Live XP board; PlayerA, started again, gets the gift's notice and its gem.
        [Fact]
        public void Friends_TwoGamertagsOverOneServer_ListProfiles_SendAGift_OpenACollection_ShareTheLeaderboards()
        {
            ulong playerA = Microsoft.Xbox.Live.Xuid("PlayerA"), gone = Microsoft.Xbox.Live.Xuid("GonePlayer");
            // Registered as each one's first start registers it (in one process the game registers only every other
            // new user: Online.sTryToRegister flips at each refused login).
            lock (s_server)
                foreach (string gamertag in new[] { "PlayerA", "PlayerB" })
                    if (!s_server.Users.ContainsKey(Microsoft.Xbox.Live.Xuid(gamertag).ToString()))
                        s_server.Users[Microsoft.Xbox.Live.Xuid(gamertag).ToString()] = new GameServer.Server.User { ScreenName = gamertag };
            Restart("PlayerA", null);
            GameState.PlayerStats.AddXP(5);
            GameHost.Until(() => Microsoft.Xbox.Live.Scores.ContainsKey((uint)LeaderboardManager.ID.XP) && Microsoft.Xbox.Live.Scores[(uint)LeaderboardManager.ID.XP].ContainsKey(playerA), "PlayerA's XP on the board", ServerFrames);
            Networking.Online.UpdateProfile();
            Networking.Online.PutDailyChallengeResults(DateTime.Now.Day, 160);
            GameHost.Until(() => s_server.Users[playerA.ToString()].Profile != null && s_server.Requests.Contains("putChallengeResults.php 200"), "PlayerA's profile and result", ServerFrames);
            uint gemsOfA = GameState.Gems;

            Restart("PlayerB", "PlayerA,GonePlayer");
            AddFriend(gone, "GonePlayer");
            TapOnMap("Friends");
            GameHost.Until(() => GameHost.Find("PlayerA") != null && GameHost.Find("GonePlayer") != null, "the friends list", ServerFrames);
            GameHost.Frames(30);

            uint gems = GameState.GiftGems;
            // The gift button on PlayerA's card: of the two, the one nearer PlayerA's name.
            System.Collections.Generic.List<GUIEngine.GUIRenderer.DrawItem> gifts = new System.Collections.Generic.List<GUIEngine.GUIRenderer.DrawItem>(GUI.Renderer.DrawItems).FindAll(_item => _item.Text == GUI.Local("GUI_GIFT_GEM"));
            float nameX = GameHost.Find("PlayerA").Rect.X;
            int first = Math.Abs(gifts[0].Rect.X - nameX) < Math.Abs(gifts[1].Rect.X - nameX) ? 0 : 1;
            TapNth(GUI.Local("GUI_GIFT_GEM"), first);
            GameHost.Until(() => GUI.ScreenManager.ActiveScreen == GUI.PopupScreen, "the gift's confirmation", ServerFrames);
            GameHost.Frames(30);
            GameHost.Tap("GUI_icon_tick");
            GameHost.Until(() => s_server.Users[playerA.ToString()].GemsIn == 1 && GameState.DailyGiftRecipients[playerA], "the gift to be sent", ServerFrames);
            Assert.Equal(gems - 1, GameState.GiftGems);

            lock (s_server)
                s_server.Users.Remove(gone.ToString());
            TapNth(GUI.Local("GUI_GIFT_GEM"), 1 - first);
            GameHost.Until(() => GUI.ScreenManager.ActiveScreen == GUI.PopupScreen, "the gift's confirmation", ServerFrames);
            GameHost.Frames(30);
            GameHost.Tap("GUI_icon_tick");
            GameHost.Until(() => s_server.Requests.Contains("giftGems.php 404") && !GameState.DailyGiftRecipients.ContainsKey(gone), "the failed gift", ServerFrames);
            Assert.Equal(gems - 1, GameState.GiftGems);
            while (GUI.ScreenManager.ActiveScreen == GUI.PopupScreen && GameHost.Find("GUI_icon_tick") != null)
            {
                GameHost.Tap("GUI_icon_tick");
                GameHost.Frames(30);
            }

            // The friend's entry opens their collection from the profile data the server holds.
            GameHost.Tap("PlayerA");
            GameHost.Until(() => s_server.Requests.Contains("getProfileData.php 200") && GUI.ScreenManager.ActiveScreen == GUI.FriendCollectionScreen, "the friend's collection", ServerFrames);
            GameHost.Frames(60);
            Assert.NotNull(GameHost.Find("GUI_" + GameState.Cat.Breed)); // the pet the profile holds
            GameHost.Tap("GUI_BackIcon");
            GameHost.Until(() => GUI.ScreenManager.ActiveScreen == GUI.ListSelectionScreen && GameHost.Find("PlayerA") != null, "the friends list again", ServerFrames);

            // Daily Event -> Previous Results: PlayerA's result; the start menu's leaderboards: PlayerA's XP.
            TapOnMap("Daily Events");
            GameHost.Until(() => GUI.ScreenManager.ActiveScreen == GUI.DailyChallengeScreen && GameHost.Find(GUI.Local("GUI_Challenge_Result")) != null, "the Daily Event", ServerFrames);
            GameHost.Frames(60);
            GameHost.Tap(GUI.Local("GUI_Challenge_Result"));
            GameHost.Until(() => GUI.ScreenManager.ActiveScreen == GUI.ChallengeLeaderboardScreen && GameHost.Shown("Yesterday's Challenge"), "the challenge leaderboard", ServerFrames);
            GameHost.Frames(30);
            Player.Program.Command("swipe 600 240 200 240", System.IO.TextWriter.Null);   // today's
            GameHost.Until(() => GameHost.Find("PlayerA") != null && GameHost.Find("160") != null, "PlayerA's result", ServerFrames);
            GameHost.ToStartMenu();
            GameHost.Tap("GUI_startmenu_leaderboards");
            GameHost.Until(() => GUI.ScreenManager.ActiveScreen == GUI.XBoxLeaderboardScreen && GameHost.Find("PlayerA") != null, "PlayerA on the XP board", ServerFrames);

            Restart("PlayerA", null);
            GameHost.Until(() => GameState.Notifications.Exists(_n => _n.Data.TitleString == "Social1_Title"), "the gift's notice", ServerFrames);
            Assert.Equal(1u, GameState.TotalGemsReceived);
            NoNewExceptions();
        }

        [Fact]
        public void DailyNews_ListsTheServersNotices()
        {
            SignIn();
            // The map asks for the news as it opens, and the Daily News lists what has come when it opens.
            TapOnMap("Daily News", () => s_server.Requests.Contains("getNotice.php 200") && GameState.Notifications.Exists(_n => _n.Data.Message.Text.StartsWith("Welcome to the island")));
            GameHost.Until(() => GameHost.Shown("Try today's Daily Event") || GameHost.Shown("Welcome to the island! New pets"), "the Daily News", ServerFrames);
            Assert.NotNull(GameHost.Find("1/2")); // both notices, a page each
            Assert.Same(GUI.NotificationsScreen, GUI.ScreenManager.ActiveScreen);
            NoNewExceptions();
        }

        // A pack challenge's notice, as the server sends it: tapping its icon takes its page off and the loading screen
        // then launches the notice's game (Stopwatch: agility).
        [Fact]
        public void DailyNews_APackChallengesNoticeLaunchesItsGame()
        {
            SignIn();
            NotificationManager.Instance.NewsfeedReceived("<ArrayOfNotificationData><NotificationData><NotificationSendData><Type>PackChallenge</Type>"
                + "<TypeParam>" + (int)UnlockableItemID.Stopwatch + "</TypeParam><TitleString>News</TitleString><Message><Text>Race the clock!</Text></Message>"
                + "<ImageName>GUI_DailyNews_PackChallenges</ImageName></NotificationSendData><Date>2026-12-10T00:00:00</Date></NotificationData></ArrayOfNotificationData>");
            TapOnMap("Daily News");
            GameHost.Until(() => GameHost.Find("GUI_iconbutton") != null, "the Daily News", ServerFrames);
            for (int page = 0; page < 6 && !GameHost.Shown("Race the clock!"); ++page)
            {
                Player.Program.Command("swipe 600 240 200 240", System.IO.TextWriter.Null);
                GameHost.Frames(60);
            }
            Assert.True(GameHost.Shown("Race the clock!"), Player.Program.Look());
            GameHost.Tap("GUI_DailyNews_PackChallenges");
            GameHost.Until(() => Application.loadedLevelName == "AgilityGame", "the notice's game", ServerFrames);
            Assert.DoesNotContain(GameState.Notifications, _n => _n.Data.Type == "PackChallenge");
            NoNewExceptions();
        }

        [Fact]
        public void DailyEvents_LoadsTheDaysChallengePackFromTheServer_AndPlaysIt()
        {
            // The offline tests' map visits asked for the friends' count with no server to ask, and the game asks again
            // only once that is answered: answered here, as at a new start, where nothing waits.
            DailyChallenge.SetFriendCompleteCount(0);
            SignIn();
            TapOnMap("Daily Events");
            GameHost.Until(() => s_server.Requests.Contains("getChallengePack.php 200") && GameHost.Find(GUI.Local("PackChallengePlayButton")) != null, "the Daily Event", ServerFrames);
            GameHost.Frames(60);
            Assert.Same(GUI.DailyChallengeScreen, GUI.ScreenManager.ActiveScreen);
            Assert.True(GameHost.Shown("Melon Batting"), Player.Program.Look()); // the pack's challenge
            Assert.NotNull(GameHost.Find("Goal: 150 points"));

            GameHost.Tap(GUI.Local("PackChallengePlayButton"));
            GameHost.Until(() => MiniGameSetup.Challenge != null && MiniGameSetup.Challenge.IsDailyChallenge, "the challenge to launch", ServerFrames);
            Assert.Equal(ChallengeID.DailyChallenge, MiniGameSetup.Challenge.ID);
            Assert.Equal(MiniGameID.BattingGame, MiniGameSetup.Challenge.Game);
            GameHost.Frames(60);
            NoNewExceptions();

            // Nothing hit, the game runs out; the Daily Event's result shows the score and the friends who completed it
            // (the map asked the server for them on opening; after the game the screen asks again).
            GameHost.Until(() => GUI.ScreenManager.ActiveScreen == GUI.DailyChallengeScreen && GameHost.Shown(GUI.Local("PackChallengeYourScore")), "the Daily Event's result", ServerFrames);
            GameHost.Until(() => GameHost.Shown(GUI.Local("PackChallengeFriendCount") + "0"), "the friends who completed it", ServerFrames);
            Assert.NotNull(GameHost.Find("Outcome: Better luck next time!"));
            NoNewExceptions();
        }

        // Map -> Trainer Stats: the certificate is posted to Facebook and to Twitter with one of its messages, and the
        // start answers that the post went through.
        [Fact]
        public void Certificate_PostsToFacebookAndTwitter_WithItsMessage()
        {
            SignIn();
            TapOnMap("Trainer Stats");
            GameHost.Until(() => GameHost.Shown(GUI.CertificateScreen), "the certificate", ServerFrames);
            SceneCommonScript.NotifyXAML page = SceneCommonScript.notifyXaml;
            System.Collections.Generic.List<string> posts = new System.Collections.Generic.List<string>();
            SceneCommonScript.notifyXaml = (_note, _data) => { posts.Add(_note); page(_note, _data); };
            try
            {
                foreach (string network in new[] { "GUI_FacebookIcon", "GUI_TwitterIcon" })
                {
                    GameHost.Tap(network);
                    GameHost.Until(() => GameHost.Shown(GUI.Local("Social_Post_OK")), "the post", ServerFrames);
                    GameHost.Frames(30);
                    GameHost.Tap("GUI_icon_tick");
                    GameHost.Frames(30);
                }
            }
            finally
            {
                SceneCommonScript.notifyXaml = page;
            }
            Assert.Equal(2, posts.Count);
            Assert.All(posts, _post => Assert.DoesNotContain("unknown:", _post));
            NoNewExceptions();
        }

        // Play -> Shop -> Gems: the store lists the game's products with their prices; buying one ends unpaid.
        [Fact]
        public void BuyingGemsWithMoney_ListsTheStoresProducts_AndEndsUnpaid()
        {
            SignIn();
            GameHost.ToPetScene();
            GameHost.Frames(60);
            GameHost.Tap("GUI_icon_shop");
            GameHost.Until(() => GUI.ScreenManager.ActiveScreen == GUI.ShopScreen && GUI.ShopScreen.Root.Interactive && GameHost.Find("GUI_Gems") != null, "the shop", ServerFrames);
            for (int attempt = 0; attempt < 5 && GUI.ScreenManager.ActiveScreen == GUI.ShopScreen; ++attempt)
            {
                GameHost.Frames(30);
                GameHost.Tap("GUI_Gems");
            }
            GameHost.Until(() => GUI.ScreenManager.ActiveScreen == GUI.InAppPurchaseList && GameHost.Find("£0.79") != null, "the store's products", ServerFrames);
            Assert.NotNull(GameHost.Find("£2.29"));
            GameHost.Frames(30);

            uint gems = GameState.Gems;
            NoNewExceptions();
            GameHost.Tap("£0.79");
            GameHost.Until(() => GameHost.Shown(GUI.Local("GUI_PURCHASE_CANCELED")), "the purchase to end", ServerFrames);
            Assert.Equal(gems, GameState.Gems);
            Assert.Empty(Microsoft.Xbox.Marketplace.MarketplaceService.OwnedAssets);
            NoNewExceptions();
            GameHost.Tap("GUI_icon_tick");
            GameHost.Frames(30);
            NoNewExceptions();
        }

        // Sign-in refused for the app's receipt: the code offers the OEM activation, which the store refuses.
        [Fact]
        public void SignInWithAReceiptError_OffersOemActivation_WhichFails()
        {
            Microsoft.Xbox.Live.SignInError = XboxLiveManager.APP_RECEIPT_ERROR;
            try
            {
                OpenOptions();
                GameHost.Tap("Sign in");
                GameHost.Frames(30);
                GameHost.Tap("GUI_icon_tick");
                GameHost.Until(() => GameHost.Shown(GUI.Local("GUI_XBOX_APP_RECEIPT_ERROR")), "the receipt error", ServerFrames);
                GameHost.Frames(30);
                GameHost.Tap("GUI_icon_tick");
                GameHost.Until(() => GameHost.Shown(GUI.Local("GUI_XBOX_OEM_FAILED")), "the OEM activation to fail", ServerFrames);
                Assert.False(XboxLiveManager.Get().IsSignedIn());
                GameHost.Tap("GUI_icon_tick");
                GameHost.Frames(30);
            }
            finally
            {
                Microsoft.Xbox.Live.SignInError = 0;
            }
            NoNewExceptions();
        }
    }
}
