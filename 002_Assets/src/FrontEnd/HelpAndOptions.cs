/*
 * Builds an options menu screen, animates its buttons in and out, and sends the player back to the
 * start screen after signing in or out. OnInboundBegin adds a back button, a two-column grid of
 * screen buttons, a help button above the grid and, for the "KR" region, one more button below it,
 * each with a slide effect that is reshown straight away. OnOutboundBegin hides those effects, and
 * OnOutboundEnd clears the screen so the next inbound builds it again. The sign-in button's
 * confirmation leads to SignInOrOut, and each path that reaches the start screen runs
 * ResetForStartScreen first.
 */
using System;



using GUIEngine;
using UnityEngine;
using Rendering;
using GameCodeShared;

namespace FrontEnd
{
    /// <summary>
    /// A menu giving access to help, save/load, sign in/out, settings, credits and about screens
    /// </summary>
    public class HelpAndOptions : FrontEndScreen
    {
        private GUIContainer    menu;
        private GUIWobblySlideEffect[] effects;

        private GUIWobblySlideEffect helpEffect;
        private GUIWobblySlideEffect extraButtonEffect;

        /// <summary>
        /// Constructor
        /// </summary>
        public HelpAndOptions(string _name) : base(_name)
        {

        }

        /// <summary>
        /// Reports that this screen does not fully cover what lies behind it.
        /// </summary>
        public override bool IsFullyObscuring()
        {
            return false;
        }

        private void AddLogoutButton(GUIContainer menu)
        {
            GUIButton logoutButton = new StandardButton(GUI.Local("Signin_Xbox_Live"));
            logoutButton.TextPadding = GUI.MenuButtonTextPadding;
            // The button stays active only when online and not signed in.
            if (!Networking.Online.IsOnline || SocialNetworking.XboxLiveManager.Get().IsSignedIn())
            {
                logoutButton.Deactivate();
            }
            logoutButton.ButtonReleased += delegate(System.Object _sender, GUIButton.ButtonEventArgs _args)
            {
                // The popup is built by a factory passed to ShowPopup; confirming it calls
                // SignInOrOut.
                Popup.ShowPopup(() => GUI.BuildPopup(GUI.Local("Signinout_Confirm"), new GUIButton.ButtonEventHandler(SignInOrOut), true));
            };
            menu.Add(logoutButton);
        }

        /// <summary>
        /// Static, so it can be called without a menu instance; it drops the map, trick and stage
        /// GUI resource groups.
        /// </summary>
        public static void ResetForStartScreen()
        {
            GameController.ResManager.UnloadGroup("GUIMapOnly");
            GameController.ResManager.UnloadGroup("GUITricks");
            GameController.ResManager.UnloadGroup("GUIStage");

            // Only in the MAIN environment are the item groups reloaded and the home environment
            // reset to the initial one and loaded.
            if( GameController.LoadedEnvironment == GameEnvironment.MAIN )
            {
                GameController.ResManager.LoadGroup("GUIStageProps");
                GameController.ResManager.LoadGroup("GUICats");
                GameController.ResManager.LoadGroup("GUIDogs");
                GameController.ResManager.LoadGroup("GUIBears");
                GameController.ResManager.LoadGroup("GUICollars");
                GameController.ResManager.LoadGroup("GUIPendants");
                GameController.ResManager.LoadGroup("GUISmallBalls");
                GameController.ResManager.LoadGroup("GUILargeBalls");
                GameController.ResManager.LoadGroup("GUISkipping");
                GameController.ResManager.LoadGroup("GUIFlyingDiscs");  
      
                GameState.HomeEnvironment = GameController.InitialEnvironment;
                GameController.LoadHomeEnvironment( GameState.HomeEnvironment );
            }

            // Keeps the last map location equal to the home environment so the next map view
            // starts from home.
            if(GameState.LastMapLocation != GameState.HomeEnvironment )
            {
                GameState.LastMapLocation = GameState.HomeEnvironment;
            }

            // Clears the overlay's recent need, using COUNT instead of a real need, and turns off
            // both pet interaction flags.
            GUI.FreePlayOverlayScreen.RecentNeedEvent = NeedsAndStats.COUNT;
            GUI.FreePlayOverlayScreen.PetInteractionActive = false;
            GUI.FreePlayOverlayScreen.PetInteractionInteractive = false;

            Tutorial.ResetBreadCrumb();
        }

        public void GotoStartScreen()
        {
            ResetForStartScreen();
            // The reset runs before the boot screen's delay coroutine starts, so the boot screen
            // sees the cleared state.
            CoroutineWrapper.StartWrappedCoroutine(BootScreen.DoShowDelay);
        }

        public void SignInOrOut(System.Object _sender, GUIButton.ButtonEventArgs _args)
        {
            if (SocialNetworking.XboxLiveManager.Get().IsSignedIn() == true)
            {
                //add loading popup to prevent sign in/out during sign out process
                Popup.ShowPopup(() => GUI.BuildLoadingPopup(null, null, false));

                // SignOut takes a success and a failure callback; only success notifies the game
                // state and leaves for the start screen.
                SocialNetworking.XboxLiveManager.Get().SignOut(
                    () =>
                    {
                        // ... on success, return to the main menu;
                        GameCodeShared.GameState.OnSignInOut();
                        GotoStartScreen();
                    }, 
                    () =>
                    {
                        // ... on failure pop up a message.
                        Popup.ShowPopup(() => GUI.BuildPopupConfirmationDialog(GUI.Local("Signout_Xbox_Live_Failed"), null));
                    }
                );
            }
            else
            {
                // Ensure splash screen shows killer app
                Login.authenticationAttempted = false;
                // Not signed in, so no sign-out is needed and the start screen is shown at once.
                GotoStartScreen();
            }
        }

        /// <summary>
        /// Override OnInboundBegin
        /// </summary>
        public override void OnInboundBegin()
        {
            // The region decides whether the upsell button goes in the grid or below it.
            bool isKRVersion = (DeviceSettings.RegionFormat == "KR");
            
            GUIButtonToShowScreen kinectButton = null;

            BackButton = new GUIButtonToUnshowScreen();
            Root.Layout.Add(BackButton, GUILocation.TopLeft, new Vector2(GUI.Bounds.Width * GUIDefaultStyle.BorderXOffset, 0));

            menu = new GUIContainer();

            // The order of these adds sets each button's grid cell and which side its slide effect
            // comes from.
            menu.Add(new GUIButtonToShowScreen(GUI.SaveLoadOptionsScreen, GUI.Local("GUI_Save_Load_Options")));
			
            AddLogoutButton(menu);

			menu.Add ( new GUIButtonToShowScreen (GUI.AudioOptionsScreen, GUI.Local("GUI_Settings")) );

			menu.Add(new GUIButtonToShowScreen(GUI.ViewCreditsScreen));
			
			menu.Add ( new GUIButtonToShowScreen(GUI.AboutScreen, GUI.Local("GUI_About")) );

            if (isKRVersion)
            {
                menu.Add(new GUIButtonToShowScreen(GUI.About_koScreen, GUI.Local("GUI_About_Ko")));

                kinectButton = new GUIButtonToShowScreen(GUI.XboxKinectimalsHypeScreen, GUI.Local("GUI_KINECT_UPSELL_TITLE"));
            }
            else
            {
                menu.Add(new GUIButtonToShowScreen(GUI.XboxKinectimalsHypeScreen, GUI.Local("GUI_KINECT_UPSELL_TITLE")));
            }

            // Rows are the child count divided by two, rounded down; both regions add six buttons
            // here, giving 3 rows of 2.
            GridLayout layout = new GridLayout(menu.Children.Count / 2, 2, new Vector2(0, GUI.Bounds.Height * GUIDefaultStyle.ButtonSpacing));
            
            menu.Layout = layout;
            Root.Layout.Add(menu, GUILocation.Centre );
            {
                // Each child picks an entry by index & 1: even children slide in from the left
                // tilted 10, odd ones from the right tilted -10.
                float[] dir = { -GUI.Bounds.Width, GUI.Bounds.Width };
                float[] rot = { 10.0f, -10.0f };
                // Add the wobbly slide effects
                effects = new GUIWobblySlideEffect[menu.Children.Count];
                for (int index = 0; index < menu.Children.Count; ++index)
                {
                    effects[index] = new GUIWobblySlideEffect(new Vector2(dir[index & 1], 0.0f), Vector2.zero, new Vector2(rot[index & 1], 0.0f));
                    menu.Children[index].AddEffect(effects[index]);
                    // Start delays grow by 0.06 s per child, so index 5 starts after 0.3 s.
                    effects[index].SetDelays(index * 0.06f);
                }
            }

            // Resets the how-to screen's photo help flag before this button can show it.
            GUI.HowToPlayScreen.PhotoHelp = false;
            GUIButtonToShowScreen howtoButton = new GUIButtonToShowScreen(GUI.HowToPlayScreen, GUI.Local("GUI_HOW_TO_PLAY"));
            // Placed half the menu height plus half a cell from the centre, just past the grid's
            // edge; the upsell button uses the opposite sign.
            Root.Layout.Add(howtoButton, GUILocation.Centre, new Vector2(0, -(menu.Size.y * 0.5f + layout.CellSize.y * 0.5f)));
            helpEffect = new GUIWobblySlideEffect(new Vector2(0.0f, -GUI.Bounds.Height), Vector2.zero, Vector2.zero);
            helpEffect.SetDelays(0.25f);
            howtoButton.AddEffect(helpEffect);
            helpEffect.Reshow();
            // Set only in the "KR" branch, so other regions have no button and no effect here.
            if (kinectButton != null) 
            {
                Root.Layout.Add(kinectButton, GUILocation.Centre, new Vector2(0, menu.Size.y * 0.5f + layout.CellSize.y * 0.5f));
                extraButtonEffect = new GUIWobblySlideEffect(new Vector2(0.0f, GUI.Bounds.Height), Vector2.zero, Vector2.zero);
                extraButtonEffect.SetDelays(0.25f);
                kinectButton.AddEffect(extraButtonEffect);
                extraButtonEffect.Reshow();
            }
            // Grid effects are reshown only after all the buttons have been laid out.
            for (int index = 0; index < effects.Length; ++index)
            {
                effects[index].Reshow();
            }

            XboxLiveWrapper.IUser user = SocialNetworking.XboxLiveManager.Get().GetUser();
            // The name banner needs both a signed-in state and a user object.
            if( SocialNetworking.XboxLiveManager.Get().IsSignedIn() && user != null )
            {
                string gamertag = user.Identity.Gamertag;
                GUIText tx = new GUIText( GUIFonts.Type.Medium, gamertag );
                tx.Colour = GUIColour.SpringGreen;
                
                GUIImage bkg = new GUIImage( ResTexture2D.Get( "GUI_FriendTitleBar" ) );
                // The background is 1.15 times the text width and 0.6 times a standard button's
                // height.
                bkg.ASize = new Vector2( tx.Size.x * 1.15f, StandardButton.DefaultSize.y * 0.6f );

                GUIContainer container = new GUIContainer();
                container.Layout.Begin();
                container.Layout.Add(bkg, GUILocation.Centre);
                container.Layout.Add(tx, GUILocation.Centre);
                container.Layout.End();                

                Root.Layout.Add(container, GUILocation.Top);

                GUIBasicEffect ef = new GUIBasicEffect();
                // Slides down from above by its own height; waiting InboundDuration lets the
                // screen's own transition finish first.
                ef.SetKeyTranslations(new Vector2[] { new Vector2(0, -container.Size.y), Vector2.zero });
                ef.SetTransitionDurations(0.5f);
                ef.SetDelays(InboundDuration);
                container.AddEffect(ef);
                ef.Reshow();
            }

			// The base handler runs last, after every child and effect exists.
			base.OnInboundBegin();
		}
		
		/// <summary>
		/// Override OnOutboundBegin
		/// </summary>
		public override void OnOutboundBegin()
        {

            // Grid effects are hidden, while the two single-button effects below use Rehide and
            // are checked for null because the upsell one is set only for "KR".
            for (int index = 0; index < effects.Length; ++index)
            {
                effects[index].Hide();
            }

            if(helpEffect != null) 
            {
                helpEffect.Rehide();
            }
            if(extraButtonEffect != null) 
            {
                extraButtonEffect.Rehide();
            }

            base.OnOutboundBegin();
        }

        public override void OnOutboundEnd()
        {
            Clear();
            // Dropping these after Clear keeps a later outbound from touching effects of removed
            // buttons.
            extraButtonEffect = null;
            helpEffect = null;
            base.OnOutboundEnd();
        }
    }
}
