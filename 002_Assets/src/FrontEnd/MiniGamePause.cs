/*
 * Builds the pause menu shown over a mini game and carries out the exits and restarts chosen from
 * it. Each time the screen comes in, OnInboundBegin rebuilds the buttons from MiniGameSetup:
 * restart appears only in a challenge, and change-toy only when ShouldAddFreePlayShortcut allows.
 * It then slides the buttons in and moves the XP bar onto this screen. OnOutboundBegin hands the
 * bar back to the mini game screen and slides the buttons out. In a challenge, the exit, restart
 * and needs handlers first confirm through BuildExitInteractionPopup. Most exits then go through
 * the loading screen, whose action swaps resource groups and loads the next level before its
 * target screen is shown.
 */
using System.Linq;
using UnityEngine;

using GUIEngine;
using GameCodeShared;

namespace FrontEnd
{
    public class MiniGamePause : FrontEndScreen
    {
        public GUIContainer Menu = null;
        /// <summary>
        /// One effect per menu button, at the same index as Menu.Children. They are built in
        /// OnInboundBegin, and OnOutboundBegin hides them, so it relies on an inbound call having
        /// happened first.
        /// </summary>
        private GUIWobblySlideEffect[] effects;
        private GUIBasicEffect playButtonEffect;

        public MiniGamePause( string _name ) : base( _name )
		{
		}

        public override bool IsFullyObscuring()
        {
            return false;
        }

        // ---------------------------------------------------------------- //

        public override void Init()
        {
            base.Init();
        }

        // ---------------------------------------------------------------- //

        private string GetExitText()
        {
            // Picks the exit label from the item being played. Small and large balls share one
            // label, and no item or any other item type falls back to the generic exit text.
            UnlockableItemID id = MiniGameSetup.PlayItem;
            if ( id.IsNothing() == false )
            {
                switch ( id.Type() )
                {
                    case UnlockableType.TrickWhistle: return GUI.Local( "GUI_StopDoingTricks" );
                    case UnlockableType.StopWatch: return GUI.Local( "GUI_LeaveAgilityCourse" );
                    case UnlockableType.SmallBall: return GUI.Local( "GUI_StopPlayingWithBall" );
                    case UnlockableType.LargeBall: return GUI.Local( "GUI_StopPlayingWithBall" );
                    case UnlockableType.FlyingDisc: return GUI.Local( "GUI_StopPlayingWithDisc" );
                    case UnlockableType.SkippingRope: return GUI.Local( "GUI_StopSkipping" );
                }
            }

            return GUI.Local( "GUI_EXIT_INTERACTION" );
        }

        private bool ShouldAddFreePlayShortcut()
        {
            bool allow = true;

            UnlockableItemID id = MiniGameSetup.PlayItem;
            // The change-toy shortcut is withheld in a challenge, for the trick whistle and
            // stopwatch, and when no item is being played.
            if ( MiniGameSetup.Challenge != null ||
                 id.IsTrickWhistle() ||
                id.IsStopWatch() ||
                id.IsNothing() )
            {
                allow = false;
            }

            return allow;
        }

        public override void OnInboundBegin()
        {
            // The whole menu is rebuilt on every entry, so the buttons always match the current
            // challenge and item.
            Root.Clear();

            Menu = new GUIContainer();

            GUIButton optionsButton = new GUIButtonToShowScreen( GUI.HelpAndOptionsScreen, GUI.Local( "GUI_Options" ) );

            GUIButton exitGameButton = new GUIButtonToShowScreen( null, GetExitText() );
            exitGameButton.Name = "exit";
            // The exit button's action comes from exitInteractionButton_Released, which may ask
            // for confirmation first.
            exitGameButton.ButtonReleased += exitInteractionButton_Released;

            // Restart is added first, so in a challenge it heads the list above Options.
            if ( MiniGameSetup.Challenge != null )
            {
                GUIButton restartGameButton = new GUIButtonToShowScreen( null, GUI.Local( "GUI_RESTART_CHALLENGE" ) );
                restartGameButton.ButtonReleased +=
                    (_sender, _args) =>
                    {
                        restartInteractionButton_Released();
                    };

                Menu.Add( restartGameButton );

                restartGameButton.Name = "restart";
            }

            

            Menu.Add( optionsButton );

            if ( ShouldAddFreePlayShortcut() )
            {
                GUIButton freePlayButton = new StandardButton( GUI.Local( "GUI_ChangeToy" ) );
                freePlayButton.ButtonPressed +=
                    (_sender, _args) =>
                    {
                        // Reacts on press rather than release and opens the free play inventory
                        // for the currently requested activity.
                        GUI.FreePlayScreen.GoInventory( GUI.FreePlayScreen.GetRequestedActivity() );
                    };

                Menu.Add( freePlayButton );
            }

            Menu.Add( exitGameButton );

            // Lays the buttons out as one column with one row per button, separated by the screen
            // height times ButtonSpacing.
            Menu.Layout = new GridLayout( Menu.Children.Count, 1, new Vector2( 0.0f, GUI.Bounds.Height * GUIDefaultStyle.ButtonSpacing ) );
            Root.Layout.Add( Menu, GUILocation.Centre );
            
            effects = new GUIWobblySlideEffect[Menu.Children.Count];
            float[] offsets = { -GUI.Bounds.Width, GUI.Bounds.Width };
            float[] wobbles = { 10, -10 };
            for ( int i = 0; i < Menu.Children.Count; i++ )
            {
                // Even indices slide in from the left with wobble 10, odd ones from the right with
                // wobble -10. With three buttons, they come from -Width, +Width and -Width.
                effects[i] = new GUIWobblySlideEffect( new Vector2( offsets[i & 1], 0 ), Vector2.zero, new Vector2( wobbles[i & 1], 0 ) );
                Menu.Children[i].AddEffect( effects[i] );
                // Staggered by 0.06 s per index, giving delays of 0, 0.06 and 0.12 s for three
                // buttons.
                effects[i].SetDelays( i * 0.06f );
            }

            // The back button shows a play image and unshows this pause screen.
            BackButton = new GUIButtonToUnshowScreen( new GUIImage( Rendering.ResTexture2D.Get( "GUI_Play" ) ) );
            Root.Layout.Add( BackButton, GUILocation.TopLeft, new Vector2( GUIDefaultStyle.BorderXOffset * GUI.Bounds.Width, 0.0f ) );
            for ( int i = 0; i < effects.Length; i++ )
            {
                effects[i].Reshow();
            }

            playButtonEffect = new GUIBasicEffect();
            playButtonEffect.SetDurations( 0.0f, GUIEffect.Forever, 0.0f );
            // Runs forever on a 1.2-second cycle through the offsets 0, -5, +5, 0, so the play
            // icon sways 5 units either way.
            playButtonEffect.SetKeyTranslations( Vector2.zero, new Vector2( -5.0f, 0.0f ), new Vector2( 5.0f, 0.0f ), Vector2.zero );
            playButtonEffect.SetCycleTime( 1.2f );
            BackButton.AddEffect( playButtonEffect );
            playButtonEffect.Show();

            // Set up the XP bar for display
            GUI.MiniGameXPBarScreen.OnOutboundBegin();
            // Ending the bar's outbound and starting it inbound on this screen moves it onto the
            // pause menu. AlwaysActive and gem purchasing keep it usable while paused.
            GUI.MiniGameXPBarScreen.OnInboundBegin( this );
            GUI.MiniGameXPBarScreen.AlwaysActive = true;
            GUI.MiniGameXPBarScreen.InMiniGame = true;
            GUI.MiniGameXPBarScreen.MaxSpeed = 500.0f;
            GUI.MiniGameXPBarScreen.Acceleration = 250.0f;
            GUI.MiniGameXPBarScreen.ShouldScale = false;
            GUI.MiniGameXPBarScreen.FadeIn();
            GUI.MiniGameXPBarScreen.SetGemPurchaseInteractive( true );

            base.OnInboundBegin();
        }

        // ---------------------------------------------------------------- //

        public override void OnOutboundBegin()
        {
            // Fade the XP bar out
            GUI.MiniGameXPBarScreen.OnOutboundBegin();
            
            // Set up the XP bar for display
            GUI.MiniGameXPBarScreen.OnInboundBegin( GUI.MiniGameScreen );
            // Mirrors OnInboundBegin: the bar is rebound to the mini game screen, is no longer
            // always active, has gem purchasing off, and fades out.
            GUI.MiniGameXPBarScreen.AlwaysActive = false;
            GUI.MiniGameXPBarScreen.InMiniGame = true;
            GUI.MiniGameXPBarScreen.MaxSpeed = 500.0f;
            GUI.MiniGameXPBarScreen.Acceleration = 250.0f;
            GUI.MiniGameXPBarScreen.ShouldScale = false;
            GUI.MiniGameXPBarScreen.FadeOut();
            GUI.MiniGameXPBarScreen.SetGemPurchaseInteractive( false );

            // Slides out every button effect that was created when the screen came in.
            for ( int i = 0; i < effects.Length; i++ )
            {
                effects[i].Hide();
            }

            base.OnOutboundBegin();
        }

        // ---------------------------------------------------------------- //

		public void exitInteractionButton_Released( object _sender, GUIButton.ButtonEventArgs _args )
		{
            // In a challenge, the exit waits for the popup's OK; otherwise it happens at once.
            if ( MiniGameSetup.Challenge != null )
            {
                Popup.ShowPopup( () => BuildExitInteractionPopup( "GUI_Exit_Challenge_Confirmation", OKButton_ButtonReleased_Exit ) );
            }
            else
            {
                OKButton_ButtonReleased_Exit();
            }
		}

        // ---------------------------------------------------------------- //

        public void restartInteractionButton_Released()
        {
            if ( MiniGameSetup.Challenge != null )
            {
                // Only a challenge asks before restarting, warning that progress is unsaved.
                Popup.ShowPopup( () => BuildExitInteractionPopup( "GUI_Restart_Confirmation_Unsaved_Progress", OKButton_ButtonReleased_Restart ) );
            }
            else
            {
                OKButton_ButtonReleased_Restart();
            }
        }

        // ---------------------------------------------------------------- //

        public void needsInteractionButton_Released()
        {
            if ( MiniGameSetup.Challenge != null )
            {
                // Uses the same challenge exit confirmation as the exit button, but OK leads to
                // the needs flow instead.
                Popup.ShowPopup( () => BuildExitInteractionPopup( "GUI_Exit_Challenge_Confirmation", Needs_ButtonReleased_Exit ) );
            }
            else
            {
                Needs_ButtonReleased_Exit();
            }
        }

        // ---------------------------------------------------------------- //

        public void OKButton_ButtonReleased_Exit()
        {
            // The XP bar is switched off before any branch runs.
            GUI.MiniGameXPBarScreen.Active = false;

            // Read into a local, so the loading lambdas, which run later from the loading screen's
            // Update, see the item as it was when the button was pressed.
            UnlockableItemID itemID = MiniGameSetup.PlayItem;

            // The daily challenge is checked first and overrides the item type. Otherwise the
            // trick whistle, any other item and no item each take their own branch.
            if ( MiniGameSetup.Challenge != null && MiniGameSetup.Challenge.IsDailyChallenge )
            {
                GUI.LoadingScreen.Go(
                   () =>
                   {
                       LevelLoader.LoadLevel( "Map" );
                   },
                    "Home", true );
            }
            else if ( itemID == UnlockableItemID.Trick_Whistle )
            {
                if ( MiniGameSetup.Challenge == null )
                {
                    // In free play there is no loading step: the results screen opens directly,
                    // and FromStage = true marks the trick-whistle path.
                    ScreenManager.ShowScreen( GUI.FreePlayResults );
                    GUI.FreePlayResults.FromStage = true;
                }
                else
                {
                    GUI.LoadingScreen.Go(
                       () =>
                       {
                           // For a trick-whistle challenge, the stage props are loaded before the
                           // stage level, and the stage main screen becomes the root.
                           GameController.ResManager.LoadGroup( "GUIStageProps" );
                           LevelLoader.LoadLevel( "StageGame" );
                       },
                        GUI.s_stageMainScreen,
                        true );
                }
            }
            else if ( itemID != UnlockableItemID.Unlockable_None )
            {
                if ( MiniGameSetup.Challenge == null )
                {
                    ScreenManager.ShowScreen( GUI.FreePlayResults );
                    // FromStage = false marks a non-whistle item in free play.
                    GUI.FreePlayResults.FromStage = false;
                }
                else
                {
                    GUI.LoadingScreen.Go(
                        () =>
                        {
                            GameController.ResManager.LoadGroup( "GUICollars" );
                            GameController.ResManager.LoadGroup( "GUIPendants" );
                            GameController.ResManager.LoadGroup( "GUISmallBalls" );
                            GameController.ResManager.LoadGroup( "GUILargeBalls" );
                            GameController.ResManager.LoadGroup( "GUISkipping" );
                            GameController.ResManager.LoadGroup( "GUIFlyingDiscs" );
                            GameController.ResManager.LoadGroup( "GUIStageProps" );

                            // An agility course item arrives with "Arrive 4" and any other item
                            // with "Arrive", applied before MainInteraction loads.
                            if ( itemID.IsAgilityCourse() )
                            {
                                MainInteractionScript.ApplyAction( "Arrive 4" );
                            }
                            else
                            {
                                MainInteractionScript.ApplyAction( "Arrive" );
                            }

                            LevelLoader.LoadLevel( "MainInteraction" );
                        },
                        GUI.FreePlayOverlayScreen,
                        true );
                }
            }
            else
            {
                // With no item being played, the exit returns to the map and the Home screen
                // becomes the root.
                GUI.LoadingScreen.Go(
                    () =>
                    {
                        LevelLoader.LoadLevel( "Map" );
                    },
                    "Home", true );
            }
        }

        // ---------------------------------------------------------------- //

        public void Needs_ButtonReleased_Exit()
        {
            // Goes to the needs screen of the main interaction. The map, trick and stage GUI
            // groups are unloaded, and the pet, accessory and toy groups are loaded.
            GUI.LoadingScreen.Go(
                () =>
                {
                    GameController.ResManager.UnloadGroup( "GUIMapOnly" );
                    GameController.ResManager.UnloadGroup( "GUITricks" );
                    GameController.ResManager.UnloadGroup( "GUIStage" );
                    GameController.ResManager.LoadGroup( "GUICats" );
                    GameController.ResManager.LoadGroup( "GUIDogs" );
                    GameController.ResManager.LoadGroup( "GUIBears" );
                    GameController.ResManager.LoadGroup( "GUICollars" );
                    GameController.ResManager.LoadGroup( "GUIPendants" );
                    GameController.ResManager.LoadGroup( "GUISmallBalls" );
                    GameController.ResManager.LoadGroup( "GUILargeBalls" );
                    GameController.ResManager.LoadGroup( "GUISkipping" );
                    GameController.ResManager.LoadGroup( "GUIFlyingDiscs" );
                    GameController.ResManager.LoadGroup( "GUIStageProps" );

                    // if the last active environment was the stage, go back to the map...
                    if ( GameState.HomeEnvironment == UnlockableItemID.Environment_Stage || GameState.LastMapLocation == UnlockableItemID.Environment_Stage )
                    {
                        // Map locations are read lazily, on first need, before the "DogCity" entry
                        // is looked up.
                        if ( MapLogic.MapLocations == null )
                        {
                            MapLogic.ReadMapLocations();
                        }
                        GUI.CurrentLocationScreen.CurrentMapLocation = new MapLocation( MapLogic.MapLocations[ "DogCity" ] );
                        // Free play gets its own copy of the location rather than sharing the same
                        // object.
                        GUI.FreePlayScreen.CurrentMapLocation = new MapLocation( GUI.CurrentLocationScreen.CurrentMapLocation );
                        GUI.FreePlayScreen.m_IsChallenges = false;

                        // back to main map
                        GameState.HomeEnvironment = GameController.InitialEnvironment;
                        GameState.LastMapLocation = GameController.InitialEnvironment;
                        GameController.LoadHomeEnvironment(GameState.LastMapLocation);

                        // The current location is cleared once the home environment has been
                        // loaded from it.
                        GUI.CurrentLocationScreen.CurrentMapLocation = null;
                    }

                    // Runs after the group unloads, so assets those groups no longer reference can
                    // be released.
                    Resources.UnloadUnusedAssets();

                    // The care item is forced and the action is queued before the level loads, so
                    // MainInteraction starts at the needs GUI.
                    GUI.FreePlayOverlayScreen.ForceCareItem = true;
				    MainInteractionScript.ApplyAction( "SkipToNeedsGUI" );
				    LevelLoader.LoadLevel( "MainInteraction" );
                },
                 GUI.FreePlayOverlayScreen,
                 true );
        }

        // ---------------------------------------------------------------- //

        public void OKButton_ButtonReleased_Restart()
        {
            GUI.LoadingScreen.Go(
                () =>
                {
                    // Relaunches the same challenge and hands over to the mini game screen as
                    // root.
                    GameController.LaunchChallenge( MiniGameSetup.Challenge );
                },
                GUI.MiniGameScreen,
                true );
        }

        // ---------------------------------------------------------------- //

        private GUIContainer BuildExitInteractionPopup( string _messageID, System.Action _okHandler )
        {
            // The GUI stays paused while the popup is up. Only the cancel path below may unpause
            // it.
            GUI.Pause( true );

            // ok / cancel prompt
            GUIContainer container = new GUIContainer();

            GUIDialog text = new GUIDialog();
            text.MaxTextWidth = GUI.Bounds.Width * 0.6f;
            
            text.Legend = new GUIText( GUIFonts.Medium, GUI.Local( _messageID ) );
            text.Legend.Colour = GUIColour.YellowGreen;

            StandardButton okbutton = new OKButton();
            // OK runs only the chosen handler. It neither unshows the popup nor unpauses.
            okbutton.ButtonReleased += (_sender, _args) => { _okHandler(); };

            StandardButton cancelbutton = new CancelButton();
            cancelbutton.ButtonReleased += ( _s, _args ) =>
            {
				// Cancel unshows the top screen and unpauses only when the pause screen is not in
				// the show stack. Cancelling over the pause menu therefore leaves the game paused.
				GUI.ScreenManager.UnshowScreen();

                if(!ScreenManager.showStack.Contains(GUI.MiniGamePauseScreen))
                {
                    GUI.Pause(false);
                }
            };

            // The popup's back button behaves as Cancel.
            GUI.DeclarePopupBackButton( cancelbutton );

            // The inner border is 7.5% of the screen width and 10% of its height.
            container.Layout.ABorder = new Vector2( GUI.Bounds.Width * 0.075f, GUI.Bounds.Height * 0.1f );
            container.Layout.Begin();
            {
                container.Layout.Add( text, GUILocation.Top );
                container.Layout.Add( okbutton, GUILocation.BottomRight );
                container.Layout.Add( cancelbutton, GUILocation.BottomLeft );
            }
            container.Layout.End();

            container.Background = new GUIImageFramed( Rendering.ResTexture2D.Get( "GUI_PopupBackground" ), 12.0f, 16.0f );

            return container;
        }
    }
}
