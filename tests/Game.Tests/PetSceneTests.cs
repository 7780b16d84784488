using System;
using System.IO;
using System.Globalization;
using FrontEnd;
using GameCodeShared;
using UnityEngine;
using Xunit;
using static Game.Tests.GameHost;

namespace Game.Tests
{
    // The pet's home (MainInteraction), driven from the start as a person does: Play, the cat in the middle of the
    // screen, taps, swipes and the phone's keyboard.
    [Collection("Game")]
    public class PetSceneTests
    {
        static void Command(string _line) { Assert.True(Player.Program.Command(_line, TextWriter.Null)); }

        static void TapCat() { Command("tap 400 240"); }

        static void StrokeCat(int _times)
        {
            for (int i = 0; i < _times; ++i)
            {
                Command("swipe 300 240 500 240");
                Command("swipe 500 240 300 240");
            }
        }

        // Taps what the screen draws under that name once the screen has come in and takes taps.
        static void TapWhenReady(string _textOrTexture)
        {
            Assert.True(WaitFor(() => Shown(_textOrTexture) && GUI.ScreenManager.ActiveScreen.State == GUIEngine.GUIEffectState.Shown, 300), "not shown: " + _textOrTexture);
            GameHost.Tap(_textOrTexture);
        }

        // Taps the cat until its needs show, as a person taps again while the cat is busy with something of its own.
        static void ShowNeeds()
        {
            for (int tries = 0; tries < 10 && !GUI.FreePlayOverlayScreen.PetInteractionActive; ++tries)
            {
                TapCat();
                WaitFor(() => GUI.FreePlayOverlayScreen.PetInteractionActive, 60);
            }
            Assert.True(GUI.FreePlayOverlayScreen.PetInteractionActive, "the needs did not show");
            GameHost.Frames(30);
        }

        // A tap on what the camera shows of that object.
        static void TapObject(string _name)
        {
            Vector3 at = Camera.main.WorldToScreenPoint(GameObject.Find(_name).transform.position);
            Command(string.Format(CultureInfo.InvariantCulture, "tap {0} {1}", at.x, Screen.height - at.y));
        }

        static MainInteractionScript Script { get { return GameObject.Find("Script").GetComponent<MainInteractionScript>(); } }

        // A new game as the game makes one (the save deleted, the tutorial's state as the game's start leaves it), then
        // Play, up to the offer to name the cat.
        static void PlayNewGame()
        {
            GameHost.ToStartMenu();
            GameState.OnDeleteSave();
            Tutorial.Reset();
            GameHost.ToStartMenu();
            GameHost.Tap("Play");
            Assert.True(WaitFor(() => Application.loadedLevelName == "MainInteraction" && Shown(GUI.Local("GUI_NAME_QUESTION")), 900), "no offer to name the cat");
        }

        // The tutorial's message and its step counter once it has slid in.
        static void AssertTutorialStep(int _step, string _title)
        {
            Assert.Equal(_step, GameState.TutorialIndex);
            Assert.True(WaitFor(() => Shown(GUI.Local(_title)) && Shown((_step + 1) + "/5"), 300), "no tutorial message " + _title);
        }

        [Fact]
        public void NewGameRunsTheTutorialStepsInOrderAndPaysItsGold()
        {
            int exceptions = PlayerLoop.Exceptions.Count;
            PlayNewGame();
            TapWhenReady("GUI_Cross");

            // 1: the needs; the cat is highlighted ("Tap me!"), a tap shows the needs, a tap after them ends the step.
            AssertTutorialStep(0, "Tutorial_Welcome_Title");
            Assert.True(WaitFor(() => Shown(GUI.Local("TapMe")) && !Script.IsPetDoingAction(), 300));
            GameHost.Frames(60);
            uint money = GameState.Money;
            TapCat();
            Assert.True(WaitFor(() => GUI.FreePlayOverlayScreen.PetInteractionActive, 60), "the needs did not show");
            Assert.True(WaitFor(() => GUI.FreePlayOverlayScreen.PetInteractionInteractive, 600));
            TapCat();
            Assert.True(WaitFor(() => Tutorial.State == Tutorial.MessageState.CompletedMessageShown, 300));
            Assert.Equal(money + 20, GameState.Money);
            Assert.True(WaitFor(() => Hud("GUI_Coins") == GameState.Money.ToString(CultureInfo.InvariantCulture), 300), "the coins did not reach the HUD");
            GameHost.Frames(60);
            Command("tap 680 240");   // the message, to go on

            // 2: feeding; the cat, the needs, the food button, the starred food in the list, bought; then the cat.
            Assert.True(WaitFor(() => GameState.TutorialIndex == 1, 300));
            AssertTutorialStep(1, "Tutorial_Feed_Title");
            TapCat();
            Assert.True(WaitFor(() => Tutorial.CurrentBreadCrumb != null && Tutorial.CurrentBreadCrumb.element == "FoodButton", 600));
            TapWhenReady("GUI_Food_Icon");
            Assert.True(WaitFor(() => GUI.ScreenManager.ActiveScreen == GUI.ListSelectionScreen, 120));
            Assert.Equal("icon_star", Tutorial.CurrentBreadCrumb.element);
            Assert.True(Shown("GUI_icon_star"));
            TapWhenReady("GUI_Food_Roots");
            TapWhenReady("GUI_icon_tick");
            Assert.True(WaitFor(() => Script.IsPetDoingAction(), 300), "the cat did not eat");
            GameHost.Frames(30);
            TapCat();   // while it eats: not yet the step's tap
            Assert.True(WaitFor(() => GUI.FreePlayOverlayScreen.PetInteractionActive && !Script.IsPetDoingAction(), 900), "the needs did not come back");
            Assert.True(WaitFor(() => Shown(GUI.Local("TapMe")), 300));
            money = GameState.Money;
            TapCat();
            Assert.True(WaitFor(() => Tutorial.State == Tutorial.MessageState.CompletedMessageShown, 300));
            Assert.Equal(money + 20, GameState.Money);
            GameHost.Frames(60);
            Command("tap 680 240");

            // 3: stroking; the cat, then strokes over its back.
            Assert.True(WaitFor(() => GameState.TutorialIndex == 2, 300));
            AssertTutorialStep(2, "Tutorial_Stroke_Title");
            TapCat();
            Assert.True(WaitFor(() => Tutorial.CurrentBreadCrumb != null && Tutorial.CurrentBreadCrumb.element == "Petting2", 300));
            Assert.True(WaitFor(() => Shown(GUI.Local("FussMe")), 300));
            money = GameState.Money;
            StrokeCat(6);
            Assert.True(WaitFor(() => Tutorial.State == Tutorial.MessageState.CompletedMessageShown, 600));
            Assert.Equal(money + 20, GameState.Money);
            GameHost.Frames(60);
            Command("tap 680 240");

            // 4: the challenge; the map button, the place (Dog City) and its pet scene, the challenges button, the balls,
            // the tutorial's challenge and its Play; then throws to the cat until the time runs out, and the result.
            Assert.True(WaitFor(() => GameState.TutorialIndex == 3, 300));
            AssertTutorialStep(3, "Tutorial_Challenge_Title");
            Assert.Equal("MapButton", Tutorial.CurrentBreadCrumb.element);
            TapWhenReady("GUI_MapIcon");
            Assert.True(WaitFor(() => Application.loadedLevelName == "Map" && Shown("GUI_Tutorial_Notifier_Icon"), 900), "no map");
            TapObject("DogCity");
            GameHost.Frames(30);
            TapObject("DogCity");
            Assert.True(WaitFor(() => Application.loadedLevelName == "MainInteraction" && Tutorial.CurrentBreadCrumb.element == "ChallengesButton" && Shown("GUI_CertificateBurst"), 900));
            TapWhenReady("GUI_ChallengesIcon");
            Assert.True(WaitFor(() => Tutorial.CurrentBreadCrumb.element == "BallsButton" && Shown("GUI_CertificateBurst"), 300));
            TapWhenReady("GUI_Balls");
            Assert.True(WaitFor(() => Tutorial.CurrentBreadCrumb.element == "icon_star", 300));
            TapWhenReady(GUI.Local("Challenge_Ball_Tutorial"));
            Assert.True(WaitFor(() => Tutorial.CurrentBreadCrumb.element == "OK" && Shown("GUI_CertificateBurst"), 300));
            TapWhenReady("Play");
            Assert.True(WaitFor(() => GUI.ScreenManager.ActiveScreen == GUI.MiniGameScreen && Application.loadedLevelName == "ThrowingGame", 900), "no ball game");
            for (int i = 0; i < 30 && GUI.ScreenManager.ActiveScreen == GUI.MiniGameScreen; ++i)
            {
                ThrowAtPet();
                GameHost.Frames(120);
            }
            Assert.True(GUI.ChallengesScreen.Result.Score > 0);
            uint gems = GameState.Gems, xp = GameState.PlayerStats.TotalXP, level = GameState.PlayerStats.Level;
            TapWhenReady("OK");
            // The step ends on the pet scene (its message can flash by as the level-up's fireworks hide it) and pays.
            Assert.True(WaitFor(() => GameState.TutorialIndex == 4, 900), "the challenge's step did not end");
            Assert.Equal(gems + 1 + GameState.PlayerStats.Level - level, GameState.Gems);   // a gem, and one for each level the XP gained
            Assert.Equal(xp + 50, GameState.PlayerStats.TotalXP);

            // 5: the level; the ball game's XP went past level 2, so the level-up's fireworks and certificate come (over the
            // messages); back on the certificate ends the step, and a tap on its message ends the tutorial.
            Assert.True(WaitFor(() => GUI.ScreenManager.ActiveScreen == GUI.CertificateScreen && GameState.TutorialIndex == 4, 900), "no certificate");
            Assert.True(GameState.PlayerStats.Level >= 2);
            TapWhenReady("GUI_BackIcon");
            AssertTutorialStep(4, "Tutorial_LevelUp_Title");
            Assert.Equal("FreePlay", Tutorial.CurrentBreadCrumb.element);
            Assert.True(WaitFor(() => Shown(GUI.Local("Tutorial_LevelUp_Success")), 300), "the level-up step did not end");
            GameHost.Frames(60);
            Command("tap 680 240");
            Assert.True(WaitFor(() => !Tutorial.IsIndexValid() && !Shown("5/5") && !Shown("GUI_CertificateBurst"), 300), "the tutorial did not end");
            // What was won has flown to the HUD: it shows the coins, gems and XP the player has.
            Assert.True(WaitFor(() => Hud("GUI_Coins") == GameState.Money.ToString(CultureInfo.InvariantCulture), 600), "HUD coins " + Hud("GUI_Coins") + ", has " + GameState.Money);
            Assert.Equal(GameState.Gems.ToString(CultureInfo.InvariantCulture), Hud("GUI_Gem"));
            Assert.Equal(GameState.PlayerStats.GetProgressTowardsNextLevel(), GameHost.Find("GUI_ProgressBar_fill").Rect.Width / GameHost.Find("GUI_ProgressBar_backing").Rect.Width, 0.005f);
            Assert.Equal(exceptions, PlayerLoop.Exceptions.Count);
        }

        [Fact]
        public void FirstPlayOffersANameTheTypedNameIsShownAndSavedAnEmptyOneRefused()
        {
            int exceptions = PlayerLoop.Exceptions.Count;
            PlayNewGame();
            TapWhenReady("GUI_icon_tick");
            Assert.True(WaitFor(() => Player.Program.Look().Contains("keyboard \""), 300), "the keyboard did not open");

            // An empty name: refused, and the keyboard opens again.
            Command("type");
            Assert.True(WaitFor(() => Shown(GUI.Local("GUI_NAME_INVALID_CHARACTERS") + "\n" + GUI.Local("GUI_NAME_REENTER_QUESTION")), 300), "the empty name was not refused");
            TapWhenReady("GUI_icon_tick");
            Assert.True(WaitFor(() => Player.Program.Look().Contains("keyboard \""), 300), "the keyboard did not open again");

            Command("type Tom");
            Assert.True(WaitFor(() => Shown(string.Format(GUI.Local("GUI_NAME_CONFIRM_QUESTION"), "Tom")), 300));
            TapWhenReady("GUI_icon_tick");
            Assert.True(WaitFor(() => GUI.ScreenManager.ActiveScreen == GUI.FreePlayOverlayScreen, 300));
            Assert.Equal("Tom", GameState.Cat.PetName);

            // The phone leaves the game (it saves), the game starts again from its save and the name is over the cat.
            SceneCommonScript.OnApplicationPauseWP8(true);
            SceneCommonScript.OnApplicationPauseWP8(false);
            GameState.Clear();
            GameState.Load();
            Assert.Equal("Tom", GameState.Cat.PetName);
            GameHost.ToStartMenu();
            GameHost.Tap("Play");
            Assert.True(WaitFor(() => Application.loadedLevelName == "MainInteraction" && GUI.ScreenManager.ActiveScreen == GUI.FreePlayOverlayScreen && Shown("Tom"), 900), "the name is not over the cat");
            Assert.Equal(exceptions, PlayerLoop.Exceptions.Count);
        }

        [Fact]
        public void TappingTheCatShowsItsNeedsAndTheBackButtonClosesThem()
        {
            int exceptions = PlayerLoop.Exceptions.Count;
            GameHost.ToPetScene();
            ShowNeeds();
            foreach (string need in new[] { "Need_Hunger", "Need_Thirst", "Need_Cleanliness", "Need_Sleepiness" })
                Assert.True(Shown(GUI.Local(need)), need);
            foreach (string icon in new[] { "GUI_Food_Icon", "GUI_Drink_Icon", "GUI_Cleaning_Icon", "GUI_Bolt_Icon" })
                Assert.True(Shown(icon), icon);
            Assert.Equal(4, System.Linq.Enumerable.Count(GUI.Renderer.DrawItems, _item => _item.Text == "GUI_needs_statbar_arrow"));
            TapWhenReady("GUI_BackIcon");
            Assert.True(WaitFor(GameHost.PetSceneIdle, 300), "the needs did not close");
            Assert.Equal(exceptions, PlayerLoop.Exceptions.Count);
        }

        [Fact]
        public void FoodFromTheNeedsIsBoughtAtTheCardsPriceServedInItsBowlAndFulfilsTheNeed()
        {
            int exceptions = PlayerLoop.Exceptions.Count;
            GameHost.ToPetScene();
            MoneyManager.Award(100, true);
            GameState.Cat.Needs.SetNeed_Debug(NeedsAndStats.Hunger, 0.6f);
            GameState.SpendCoins(GameState.Money - 9, 0); // between the roots' price on the card (8, on sale) and their full price (10)
            ShowNeeds();
            TapWhenReady("GUI_Food_Icon");
            Assert.True(WaitFor(() => GUI.ScreenManager.ActiveScreen == GUI.ListSelectionScreen, 120));
            TapWhenReady("GUI_Food_Roots");
            TapWhenReady("GUI_icon_tick");
            Assert.True(WaitFor(() => GameObject.Find("Bowl_Food(Clone)") != null, 300), "no bowl");
            Assert.Equal(1u, GameState.Money); // the price the card shows
            // CubNeeds: the need falls below nothing by the item's bonus (ItemList.xml), then grows again slowly.
            Assert.InRange(GameState.Cat.Needs.GetNeed(NeedsAndStats.Hunger), -0.2f, 0.01f);
            Assert.True(WaitFor(() => GameObject.Find("Bowl_Food(Clone)") == null && GUI.FreePlayOverlayScreen.PetInteractionActive && !Script.IsPetDoingAction(), 900), "the needs did not come back");
            TapWhenReady("GUI_BackIcon");
            Assert.True(WaitFor(GameHost.PetSceneIdle, 300), "the top menu did not come back");
            Assert.Equal(exceptions, PlayerLoop.Exceptions.Count);
        }

        [Fact]
        public void StrokesOverTheCatStrokeItAndTheSpongeCleansADirtyCat()
        {
            int exceptions = PlayerLoop.Exceptions.Count;
            GameHost.ToPetScene();

            // Stroking: the needs, the cat again, then strokes over its back until it is happy.
            ShowNeeds();
            TapCat();
            Assert.True(WaitFor(() => !GUI.FreePlayOverlayScreen.PetInteractionActive, 120), "stroking did not start");
            ParticleEmitter rings = GameObject.Find("ParticlesStrokeSuccessRings").particleEmitter;
            bool ringsEmitted = false;
            for (int i = 0; i < 8 && !ringsEmitted; ++i)
            {
                StrokeCat(1);
                for (int frame = 0; frame < 30 && !ringsEmitted; ++frame, GameHost.Frames(1))
                    ringsEmitted = rings.emit;
            }
            Assert.True(ringsEmitted, "the stroke did not succeed");
            Assert.True(WaitFor(GameHost.PetSceneIdle, 900), "stroking did not end");

            // Cleaning: a dirty cat, the sponge from the needs, then strokes; the dirt and the needs' bar fall.
            GameState.Cat.Needs.SetNeed_Debug(NeedsAndStats.Dirtiness, 0.7f);
            MoneyManager.Award(100, true);
            FurDirtComponent fur = GameObject.Find("Cub").GetComponent<FurDirtComponent>();
            Assert.True(WaitFor(() => fur.OverallDirtiness > 0.5f, 300), "the fur shows no dirt");
            float dirt = fur.OverallDirtiness;
            ShowNeeds();
            TapWhenReady("GUI_Cleaning_Icon");
            Assert.True(WaitFor(() => GUI.ScreenManager.ActiveScreen == GUI.ListSelectionScreen, 120));
            TapWhenReady("GUI_Cleaning_SpongeBasic");
            TapWhenReady("GUI_icon_tick");
            Assert.True(WaitFor(() => GameObject.Find("TrailInstance") != null || Script.IsPetDoingAction(), 300));
            GameHost.Frames(60);
            for (int i = 0; i < 8 && GameState.Cat.Needs.GetNeed(NeedsAndStats.Dirtiness) > 0.6f; ++i)
                StrokeCat(1);
            // CubNeeds: a place of the cat cleaned takes a third of the dirt off.
            Assert.InRange(GameState.Cat.Needs.GetNeed(NeedsAndStats.Dirtiness), 0.45f, 0.48f);
            Assert.True(WaitFor(() => GUI.FreePlayOverlayScreen.PetInteractionActive && fur.OverallDirtiness < dirt, 900), "the needs did not show the cleaner cat");
            Assert.Equal(exceptions, PlayerLoop.Exceptions.Count);
        }
    }
}
