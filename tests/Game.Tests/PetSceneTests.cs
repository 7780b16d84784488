using System;
using System.IO;
using FrontEnd;
using GameCodeShared;
using UnityEngine;
using Xunit;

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

        // Steps frames until the condition holds; false if it never did.
        static bool WaitFor(Func<bool> _condition, int _frames)
        {
            for (int frame = 0; frame < _frames && !_condition(); ++frame)
                GameHost.Frames(1);
            return _condition();
        }

        static bool Shown(string _textOrTexture) { return GameHost.Find(_textOrTexture) != null; }

        // Taps what the screen draws under that name once the screen has come in and takes taps.
        static void TapWhenReady(string _textOrTexture)
        {
            Assert.True(WaitFor(() => Shown(_textOrTexture) && GUI.ScreenManager.ActiveScreen.State == GUIEngine.GUIEffectState.Shown, 300), "not shown: " + _textOrTexture);
            GameHost.Tap(_textOrTexture);
        }

        // The pet scene with its top menu up: the cat is idle and takes taps.
        static bool PetSceneIdle()
        {
            return GUI.ScreenManager.ActiveScreen == GUI.FreePlayOverlayScreen && Shown("GUI_MapIcon") && Shown("GUI_icon_shop")
                && !GUI.FreePlayOverlayScreen.PetInteractionActive && !Script.IsPetDoingAction();
        }

        static MainInteractionScript Script { get { return GameObject.Find("Script").GetComponent<MainInteractionScript>(); } }

        // A new game as the game makes one (the save deleted), then Play, up to the offer to name the cat.
        static void PlayNewGame()
        {
            GameHost.ToStartMenu();
            GameState.OnDeleteSave();
            GameHost.ToStartMenu();
            GameHost.Tap("Play");
            Assert.True(WaitFor(() => Application.loadedLevelName == "MainInteraction" && Shown(GUI.Local("GUI_NAME_QUESTION")), 900), "no offer to name the cat");
        }

        // Play on a save whose tutorial was quit (as the quit-tutorial popup does), the name kept, up to the idle cat.
        static void PlayAfterTheTutorial()
        {
            GameHost.ToStartMenu();
            if (Tutorial.IsIndexValid())
                GameState.OnQuitTutorial();
            GameHost.Tap("Play");
            Assert.True(WaitFor(() =>
            {
                if (Shown(GUI.Local("GUI_NAME_QUESTION")) && GUI.ScreenManager.ActiveScreen.State == GUIEngine.GUIEffectState.Shown)
                    GameHost.Tap("GUI_Cross");
                return Application.loadedLevelName == "MainInteraction" && PetSceneIdle();
            }, 1500), "the pet scene did not settle; the screen is " + GameHost.ScreenName);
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
            Assert.True(WaitFor(() => GUI.FreePlayOverlayScreen.PetInteractionActive && !Script.IsPetDoingAction(), 900), "the needs did not come back");
            GameHost.Frames(60);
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

            // 4: the challenge's step points at the map button (the map and the game come with their own issues).
            Assert.True(WaitFor(() => GameState.TutorialIndex == 3, 300));
            AssertTutorialStep(3, "Tutorial_Challenge_Title");
            Assert.Equal("MapButton", Tutorial.CurrentBreadCrumb.element);
            Assert.Equal(exceptions, PlayerLoop.Exceptions.Count);
        }
    }
}
