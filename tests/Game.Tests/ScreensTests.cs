/*
 * These tests drive the pet scene's menus through text commands and frame steps, then check the
 * active screen, the game state and the drawn text. Each test starts from GameHost.ToPetScene,
 * keeps the count of PlayerLoop.Exceptions, and at the end asserts that no new exception was
 * logged. All tests share one running game through the "Game" collection. So the shop test first
 * undoes earlier purchases, and each test puts back any static hook it swaps (Debug.Writer,
 * KidsCorner, IsOnlineWin8) in a finally block.
 */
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
        /// <summary>
        /// Joins every text the last frame drew, separated by " | ". The result serves both as an
        /// assertion message and as the haystack for the "unknown:" check.
        /// </summary>
        static string Drawn()
        {
            return string.Join(" | ", GUI.Renderer.DrawItems.Where(_item => _item.Text != null).Select(_item => _item.Text));
        }

        /// <summary>
        /// Sends one command line to the player, and TextWriter.Null throws away whatever it
        /// answers.
        /// </summary>
        static void Command(string _line)
        {
            Player.Program.Command(_line, System.IO.TextWriter.Null);
        }

        // Taps what the last frame drew under that text, waits, and checks that nothing reads "unknown:".
        static void Tap(string _text, int _frames = 60)
        {
            // Asserting before tapping makes a missing label fail here, with the screen's name and
            // all drawn text in the message.
            Assert.True(GameHost.Find(_text) != null, "no " + _text + " on " + GameHost.ScreenName + ": " + Drawn());
            GameHost.Tap(_text);
            GameHost.Frames(_frames);
            // Because Drawn joins every text, this fails if any single drawn label contains
            // "unknown:".
            Assert.DoesNotContain("unknown:", Drawn());
        }

        /// <summary>
        /// The 60 frames let the previous screen become active before the caller asserts on it.
        /// </summary>
        static void Back()
        {
            Command("back");
            GameHost.Frames(60);
        }

        [Fact]
        public void OptionsSettingsCreditsAboutAndKinectPageAndBackEachTime()
        {
            GameHost.ToPetScene();
            // Baseline for the final check: any exception caught by the player loop during the
            // test makes the counts differ.
            int faults = PlayerLoop.Exceptions.Count;
            // A fixed screen point; the next assertion expects it to open HelpAndOptionsScreen.
            Command("tap 752 40");
            GameHost.Frames(60);
            Assert.Same(GUI.HelpAndOptionsScreen, GUI.ScreenManager.ActiveScreen);
            Assert.NotNull(GameHost.Find("How to Play"));

            Tap("Settings");
            Assert.Same(GUI.AudioOptionsScreen, GUI.ScreenManager.ActiveScreen);
            float music = GameState.MusicVolume;
            GUIEngine.GUIRenderer.DrawItem marker = GameHost.Find("GUI_icon_volume");
            // Vertical centre of the volume marker, so the swipe stays on the slider's row.
            float y = marker.Rect.Y + marker.Rect.Height * 0.5f;
            // Drags from the marker's centre 120 pixels left. For a rectangle at X 400 with width
            // 40, it swipes from 420 to 280. Invariant formatting keeps the decimal point a dot
            // under any culture, so the command parses.
            Command(FormattableString.Invariant($"swipe {marker.Rect.X + marker.Rect.Width * 0.5f} {y} {marker.Rect.X - 120f} {y}"));
            GameHost.Frames(10);
            Assert.True(GameState.MusicVolume < music, "the music slider did not move: " + GameState.MusicVolume);
            float moved = GameState.MusicVolume;
            Back();
            Assert.Same(GUI.HelpAndOptionsScreen, GUI.ScreenManager.ActiveScreen);
            Tap("Settings");
            // After leaving and reopening Settings, the stored volume equals the dragged one, and
            // the marker is drawn left of where it first was.
            Assert.Equal(moved, Utils.AudioConfig.MusicVolume);
            Assert.True(GameHost.Find("GUI_icon_volume").Rect.X < marker.Rect.X);
            Back();

            Tap("Credits");
            Assert.Same(GUI.ViewCreditsScreen, GUI.ScreenManager.ActiveScreen);
            Assert.NotNull(GameHost.Find("Developed by"));
            // 180 frames give the credits time to scroll to the publisher line.
            GameHost.Frames(180);
            Assert.NotNull(GameHost.Find("Published by"));
            Back();
            Assert.Same(GUI.HelpAndOptionsScreen, GUI.ScreenManager.ActiveScreen);

            // About's links and the Kinect page's open in the browser that the start hands them (which logs the address).
            System.IO.TextWriter log = Debug.Writer;
            // Debug.Writer is swapped for a StringWriter so the logged OpenURL lines can be read;
            // the finally block restores it even when a tap fails.
            System.IO.StringWriter opened = new System.IO.StringWriter();
            Debug.Writer = opened;
            try
            {
                Tap("About");
                Assert.Same(GUI.AboutScreen, GUI.ScreenManager.ActiveScreen);
                Assert.NotNull(GameHost.Find(GUI.Local("GUI_Legal")));
                Tap(GUI.Local("GUI_SUPPORT_LINK"));
                Back();

                Tap(GUI.Local("GUI_KINECT_UPSELL_TITLE"));
                Assert.Same(GUI.XboxKinectimalsHypeScreen, GUI.ScreenManager.ActiveScreen);
                Assert.NotNull(GameHost.Find(GUI.Local("GUI_KINECT_UPSELL_MESSAGE")));
                Tap(GUI.Local("GUI_KINECT_UPSELL_LINK"));
                Back();
            }
            finally
            {
                Debug.Writer = log;
            }
            // Removing '\r' makes the check independent of the writer's line endings. The support
            // link is logged exactly as localized.
            Assert.Contains("OpenURL " + GUI.Local("GUI_SUPPORT_LINK") + "\n", opened.ToString().Replace("\r", ""));
            Assert.Contains("OpenURL http://" + GUI.Local("GUI_KINECT_UPSELL_LINK") + "\n", opened.ToString().Replace("\r", ""));
            Assert.Same(GUI.HelpAndOptionsScreen, GUI.ScreenManager.ActiveScreen);
            Assert.Equal(faults, PlayerLoop.Exceptions.Count);
            Back();
        }

        [Fact]
        public void ShopBuysWithCoinsAndGemsRefusesWithTooLittleAndKidsCornerBlocksTheStore()
        {
            GameHost.ToPetScene();
            int faults = PlayerLoop.Exceptions.Count;
            // The ball costs 100 coins and the pendant 2 gems, as the balance checks below assert.
            UnlockableItemID ball = UnlockableItemID.SmallBall_CricketJade, pendant = UnlockableItemID.Pendant_Heart;
            foreach (UnlockableItemID item in new[] { ball, pendant })
                if (!GameState.ShopUnlockableItems.ContainsKey(item))
                {
                    // another test bought it on this running game: back on the shelf as a new game has it
                    GameState.UnlockedItems.Remove(item);
                    // Putting the item back on the shelf as false lets the shop list its card
                    // again.
                    GameState.ShopUnlockableItems[item] = false;
                }
            // Either way the player ends with fewer than 100 coins, too few for the ball.
            if (GameState.Money >= 100)
                GameState.SpendCoins(GameState.Money, 0);
            // Tops up to at least the pendant's price of 2 gems.
            if (GameState.Gems < 2)
                GameState.ReceiveEarnedGems(2);
            Command("tap 672 40");
            GameHost.Frames(60);
            Assert.Same(GUI.ShopScreen, GUI.ScreenManager.ActiveScreen);
            Assert.DoesNotContain("unknown:", Drawn());

            Tap("Toys");
            Tap(GUI.Local(ball.ToString()));
            // With too few coins, tapping the ball offers more coins instead of a purchase.
            Assert.True(GameHost.Shown(GUI.Local("GUI_OFFLINE_MORE_PURCHASE_COINS")), Drawn());
            Tap("GUI_icon_tick");
            // Closing the refusal leaves the ball unsold.
            Assert.True(GameState.ShopUnlockableItems.ContainsKey(ball));

            // With fewer than 100 coins before, the balance is now between 150 and 249, enough for
            // one ball.
            GameState.ReceiveEarnedCoins(150); // as a challenge's reward pays it
            uint money = GameState.Money;
            Tap(GUI.Local(ball.ToString()));
            Assert.True(GameHost.Shown(GUI.Local("GUI_SHOP_CONFIRM_BUY")), Drawn());
            // 120 frames let the purchase finish before the balances are read.
            Tap("GUI_icon_tick", 120);
            // Exactly the price left the purchase: for example, 230 before means 130 after.
            Assert.Equal(money, GameState.Money + 100);
            Assert.False(GameState.ShopUnlockableItems.ContainsKey(ball));
            Assert.True(GameState.UnlockedItems.ContainsKey(ball));
            // A bought item's card leaves the list.
            Assert.Null(GameHost.Find(GUI.Local(ball.ToString())));
            if (GUI.ScreenManager.ActiveScreen != GUI.ShopScreen)
                Back(); // the toys' list, still open unless the ball was its last card (from level 3 the melon ball is given)
            Assert.Same(GUI.ShopScreen, GUI.ScreenManager.ActiveScreen);

            uint gems = GameState.Gems;
            Tap("GUI_PendantsCollars");
            Tap(GUI.Local(pendant.ToString()));
            Tap("GUI_icon_tick", 120);
            // The question names the current pet through string.Format, so the check is built the
            // same way.
            if (GameHost.Shown(string.Format(GUI.Local("GUI_ACCESSORY_CONFIRM"), GUI.CurrentCatName)))
                Tap("GUI_icon_tick", 120); // the pet wears a collar: the code asks to put the pendant on
            Assert.Equal(gems - 2, GameState.Gems);
            Assert.True(GameState.UnlockedItems.ContainsKey(pendant));
            Assert.Null(GameHost.Find(GUI.Local(pendant.ToString())));
            Assert.Equal(faults, PlayerLoop.Exceptions.Count);
            // Reopening the shop from a fresh pet scene, with a new exception baseline, checks the
            // store button apart from the purchases.
            GameHost.ToPetScene();
            faults = PlayerLoop.Exceptions.Count;
            Command("tap 672 40");
            GameHost.Frames(60);

            // The store for coins and gems: Kids Corner may not make payments (the store itself is online only).
            Func<bool> online = Networking.Online.IsOnlineWin8;
            SocialNetworking.FacebookManager.KidsCorner = true;
            Networking.Online.IsOnlineWin8 = () => true;
            try
            {
                Tap("GUI_Gems");
                Assert.True(GameHost.Shown(GUI.Local("GUI_CANNOT_MAKE_PAYMENTS")), Drawn());
                Tap("GUI_icon_tick");
            }
            finally
            {
                Networking.Online.IsOnlineWin8 = online;
                SocialNetworking.FacebookManager.KidsCorner = false;
            }
            // The refused store took no coins: the balance is still the one left after the ball.
            Assert.Equal(money - 100, GameState.Money);
            Assert.Same(GUI.ShopScreen, GUI.ScreenManager.ActiveScreen);
            Assert.Equal(faults, PlayerLoop.Exceptions.Count);
            Back();
        }

        [Fact]
        public void ShopCardsOpenTheirDescriptionAndPetBioAndACollarIsEquipped()
        {
            GameHost.ToPetScene();
            int faults = PlayerLoop.Exceptions.Count;
            Command("tap 672 40");
            GameHost.Frames(60);
            Tap("Toys");
            // The card's exclamation icon opens the item's description.
            Tap("GUI_startmenu_exclamation");
            Assert.Same(GUI.ItemDescriptionScreen, GUI.ScreenManager.ActiveScreen);
            // One Back returns to the toys list and the next to the shop's front.
            Back();
            Back();
            Tap("GUI_Pets");
            Tap("GUI_startmenu_exclamation");
            Assert.Same(GUI.ItemDescriptionScreen, GUI.ScreenManager.ActiveScreen);
            Assert.NotNull(GameHost.Find("Winston - British Shorthair"));
            // Three Backs leave the description, the pets list and the shop before the collection
            // opens.
            Back();
            Back();
            Back();

            // The pet card in the collection opens the bio with its three stats; its collar button lists the collars.
            GUI.ShowCollection();
            GameHost.Frames(60);
            Tap("GUI_Sherlock");
            Assert.Same(GUI.ItemDescriptionScreen, GUI.ScreenManager.ActiveScreen);
            Assert.NotNull(GameHost.Find("GUI_icon_strength"));
            Assert.NotNull(GameHost.Find("GUI_icon_stamina"));
            Assert.NotNull(GameHost.Find("GUI_icon_charm"));
            // Giving the collar only when it is missing ensures the collar list has Daisy without
            // duplicating an owned item.
            if (!GameState.UnlockedItems.ContainsKey(UnlockableItemID.Collar_FlowersDaisy))
                GameState.UnlockAndGiveToPlayer(UnlockableItemID.Collar_FlowersDaisy); // as the shop gives it at level 2
            Tap("GUI_collar_btn");
            Tap("Daisy Collar");
            Tap("Select");
            // Select sets the collar on the pet and stays on its bio, which now draws the collar's
            // icon.
            Assert.Equal(UnlockableItemID.Collar_FlowersDaisy, GameState.Cat.Collar);
            Assert.Same(GUI.ItemDescriptionScreen, GUI.ScreenManager.ActiveScreen);
            Assert.NotNull(GameHost.Find("GUI_Collar_FlowersDaisy"));
            Assert.Equal(faults, PlayerLoop.Exceptions.Count);
        }

        [Fact]
        public void CollectionListsWhatIsOwnedAndCertificateTheRanks()
        {
            GameHost.ToPetScene();
            int faults = PlayerLoop.Exceptions.Count;
            GUI.ShowCollection();
            GameHost.Frames(60);
            Assert.Same(GUI.CollectionScreen, GUI.ScreenManager.ActiveScreen);
            // The pets tab label carries the owned count over the total.
            Assert.NotNull(GameHost.Find("Pets (1/1)"));
            Assert.NotNull(GameHost.Find("GUI_Sherlock"));
            Tap("GUI_Toys");
            Assert.DoesNotContain("unknown:", Drawn());
            Back();
            GUI.ShowCertificate();
            GameHost.Frames(60);
            Assert.Same(GUI.CertificateScreen, GUI.ScreenManager.ActiveScreen);
            Assert.DoesNotContain("unknown:", Drawn());
            // The certificate draws the current rank's name and, after the "next rank" label, the
            // name of level rank + 1.
            uint rank = GameState.PlayerStats.Level;
            Assert.NotNull(GameHost.Find(GUI.Local(GameState.PlayerStats.GetLevelName(rank))));
            Assert.NotNull(GameHost.Find(GUI.Local("GUI_CERTIFICATE_NEXT_RANK")));
            Assert.NotNull(GameHost.Find(GUI.Local(GameState.PlayerStats.GetLevelName(rank + 1))));
            Back();
            Assert.Equal(faults, PlayerLoop.Exceptions.Count);
        }

        [Fact]
        public void ChallengeResultShowsTheMedalPaysTheRewardAndOkAndRetryWork()
        {
            GameHost.ToPetScene();
            int faults = PlayerLoop.Exceptions.Count;
            uint money = GameState.Money, gems = GameState.Gems;
            // Gold pays only when no medal was won before, so the expected balances depend on
            // this.
            bool firstGold = GameState.UnlockedChallenges[ChallengeID.Ball_Tutorial].BestMedal == ChallengeHistory.Medal.None;
            // ShowChallengeResult is called directly with a score rather than playing the game.
            GUI.ShowChallengeResult(ChallengeID.Ball_Tutorial, 8); // 8 catches: gold
            GameHost.Frames(60);
            Assert.Same(GUI.ChallengesScreen, GUI.ScreenManager.ActiveScreen);
            Assert.DoesNotContain("unknown:", Drawn());
            // A tutorial's gold is its completion: the result says so, with no score.
            Assert.Null(GameHost.Find("Score: "));
            Assert.NotNull(GameHost.Find("Completed!"));
            // Each medal beaten for the first time pays: bronze 10, silver 20, gold 30 coins and a gem (Challenges.xml).
            Assert.Equal(firstGold ? money + 60 : money, GameState.Money);
            Assert.Equal(firstGold ? gems + 1 : gems, GameState.Gems);
            Tap("OK");
            Assert.Same(GUI.FreePlayOverlayScreen, GUI.ScreenManager.ActiveScreen);
            // Re-baselined after OK, so the Retry path is checked on its own.
            faults = PlayerLoop.Exceptions.Count;
            GUI.ShowChallengeResult(ChallengeID.Ball_Tutorial, 8);
            GameHost.Frames(60);
            // Retry starts the minigame again instead of returning to the overlay.
            Tap("Retry");
            Assert.Same(GUI.MiniGameScreen, GUI.ScreenManager.ActiveScreen);
            Assert.Equal(faults, PlayerLoop.Exceptions.Count);
        }
    }
}
