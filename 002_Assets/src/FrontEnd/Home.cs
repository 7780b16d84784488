/*
 * Drives the home screen shown over the 3D map: on inbound it swaps texture groups, builds the top
 * button bar and the gem, gold and XP bar, seeds their counters and starts notifiers, tutorials
 * and map checks, and on outbound it tears them down. Each frame Update projects map locations'
 * world transforms into GUI space so the floating name panels and the single activities panel stay
 * pinned to them. Name panels are keyed in m_locationNames, and locationNamePanels is an array
 * snapshot rebuilt whenever that dictionary changes. Hiding runs a fade whose completion removes
 * the panel, while the Remove methods detach it at once.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using GUIEngine;
using MediaUtils;
using Rendering;
using Networking;

using GCShared = GameCodeShared;
using InAppPurchase;
using SocialNetworking;

namespace FrontEnd
{
    public partial class Home : FrontEndScreen
    {
        /// <summary>
        /// The maximum number of gem stars can partially fill given
        /// that we must have enough stars to hold max progress
        /// This is used for the partial filling effect for each star
        /// when rewards are given.
        /// </summary>
        public float MaxProgressPerStar = 0.05f;

        const float ShowCubNameTime = 4.0f;				// How long cub name remains on screen
        /// <summary>
        /// Multiplied by NameBackingHeight to get NameBackingWidth, so the backing image keeps its
        /// proportions at any screen height.
        /// </summary>
        const float NameBackingAspectRatio = 2.4955752f;// Aspect ratio of the map location name backing

        /// <summary>
        /// The max squared distance from the center of a location name to LockPosition where fading
        /// occurs when covered by the tutorial focus display and touch area
        /// </summary>
        public const float NAME_BACKING_FADE_DISTANCE_SQUARED = 60f * 60f;

        public bool ShowCubName = false;                // Whether screen should show cub name or not

        NotifierBanner NotifierBar = null;              // 'New item' bar

        /// <summary>
        /// Array copy of m_locationNames.Values, rebuilt after every Add or Remove on the
        /// dictionary. Update and HandleScreenResize loop over this copy, so the dictionary can
        /// change while they run.
        /// </summary>
        LocationNamePanel[] locationNamePanels;
        Dictionary<MapLocation, LocationNamePanel> m_locationNames = null;  // Map locations that can have names generated on the home screen
        LocationActivitiesPanel m_locationActivitiesPanel;                  // Map location for the current available activities available at the map location
        public bool ForceHideNamePanelBackground = false;                   // GUI name panel backgrounds are hidden

        /// <summary>
        /// Holds the gem, gold and XP counters. It is only created in OnInboundBegin, so the
        /// forwarding methods further down throw a NullReferenceException if they are called before
        /// the screen has come inbound.
        /// </summary>
        GemGoldXpContainer m_gemGoldXpBar;  // Gold container

        /// <summary>
        /// Static initialisers run once, on first use of the class, so both sizes keep the screen
        /// height from that moment and do not follow later resizes. Example: a height of 1080 gives
        /// a backing 162 high and about 404.3 wide (162 × 2.4955752).
        /// </summary>
        static float NameBackingHeight = GUI.Bounds.Height * 0.15f;
        static float NameBackingWidth = ((GUI.Bounds.Height * 0.15f) * NameBackingAspectRatio);


        // ------------------------------------------------------------------------
        // Constructor
        // Set both GUIScreen and Home settings
        public Home(string _name)
            : base(_name)
        {
            AllowGUIAdd = true; // Start/Home screen is coded to allow other GUI elements to be added on top
            ShowCubName = false;
            // Starts with no deferred notifier, so the first inbound only shows one if
            // AddNotifier, AddFurtherNotifier or the pet-needs and achievements check in
            // OnInboundBegin asks for it.
            AddNotifierOnNextInbound = false;
        }


        // ------------------------------------------------------------------------
        // On back button
        // If player goes back home from a map location, exit the map location and go back to the start screen or environment
        // If player goes back home from start screen or an environment, offer the option to exit to the start screen
        public override void BackButtonPressed()
        {
            // Requires a scene object named "Script". Find returns null without one and
            // GetComponent would then throw, while a missing MapLogic component falls through both
            // branches so that the back press does nothing.
            MapLogic mapScriptComponent = GameObject.Find("Script").GetComponent<MapLogic>();

            // While a tutorial step is running, the back press offers to quit the tutorial instead
            // of the normal exit popup. The screen is paused while that popup is open.
            if (GameCodeShared.Tutorial.IsIndexValid() && mapScriptComponent != null)
            {
                GUI.Pause(true);

                GameCodeShared.Tutorial.ShowQuitTutorialPopup(
                    delegate(object _s, GUIButton.ButtonEventArgs _args)
                    {
                        // Confirming unpauses and goes straight to the start screen. The map is
                        // not unloaded here the way the OK button in BuildExitToStartMenuPopup
                        // does it.
                        GUI.Pause(false);
                        GUI.GotoStartScreen();
                    },
                    delegate(object _s, GUIButton.ButtonEventArgs _args)
                    {
                        // Declining closes the popup and unpauses. The resize is deferred to the
                        // coroutine because this screen is not yet the active one at this point.
                        GUI.ScreenManager.UnshowScreen();
                        GUI.Pause(false);
                        CoroutineWrapper.StartWrappedCoroutine(ForceResizeWhenActive);
                    }
                );
            }
            else if (mapScriptComponent != null && mapScriptComponent.state == CameraState.Idle)
            {
                // Back to start screen popup
                Popup.ShowPopup(() => BuildExitToStartMenuPopup());
            }
        }


        // ----------------------------------------------------------------
        // We need to wait for the screen to become the active screen to perform a resize event.
        // Because we already resized the screen's content when pausing the map, calling resize will
        // cause it to resized as if it were resized from popup bounds to screen bounds. This causes
        // many graphics glitches where the camera zooms or other elements scale to strange sizes.
        System.Collections.IEnumerator ForceResizeWhenActive()
        {
            // Yields once per step until the screen manager reports this screen as active. Only
            // then is the resize applied, because HandleScreenResize returns early for an inactive
            // screen.
            while (this != GUI.ScreenManager.ActiveScreen)
            {
                yield return false;
            }
            HandleScreenResize(GUI.Bounds);
        }


        // ------------------------------------------------------------------------
        // Create popup asking whether to exit to start menu
        GUIContainer BuildExitToStartMenuPopup()
        {
            GUIContainer popupRoot = new GUIContainer();
            // The popup takes 80% of the screen width and 75% of its height. The dialog text wraps
            // at 60% of the width, which leaves room for the 7.5% side borders set below.
            popupRoot.ASize = new Vector2(GUI.Bounds.Width * 0.8f, GUI.Bounds.Height * 0.75f);

            GUIDialog dialog = new GUIDialog();
            dialog.MaxTextWidth = GUI.Bounds.Width * 0.6f;
            dialog.Legend = new GUIText(GUIFonts.Medium, GUI.Local("GUI_Exit_To_Start_Menu"));
            dialog.Legend.Colour = GUIColour.YellowGreen;

            // Start destruction of map location before returning to the start screen
            StandardButton okButton = new OKButton();
            okButton.ButtonReleased += delegate(object _s, GUIButton.ButtonEventArgs _args)
            {
                // All group swaps and the level load run inside the loading screen. The start menu
                // screen is passed as the screen to show after loading.
                GUI.LoadingScreen.Go(delegate
                {
                    // Unload map for quicker load when returning to start menu
                    GameCodeShared.GameController.ResManager.UnloadGroup("GUIMapOnly");

                    // Unload environment objects and stage, as they will not be used on the start menu
                    GameCodeShared.GameController.ResManager.UnloadGroup("GUITricks");
                    GameCodeShared.GameController.ResManager.UnloadGroup("GUIStage");

                    // Load the full range of objects needed by the start menu
                    GameCodeShared.GameController.ResManager.LoadGroup("GUIStageProps");
                    GameCodeShared.GameController.ResManager.LoadGroup("GUICats");
                    GameCodeShared.GameController.ResManager.LoadGroup("GUIDogs");
                    GameCodeShared.GameController.ResManager.LoadGroup("GUIBears");
                    GameCodeShared.GameController.ResManager.LoadGroup("GUICollars");
                    GameCodeShared.GameController.ResManager.LoadGroup("GUIPendants");
                    GameCodeShared.GameController.ResManager.LoadGroup("GUISmallBalls");
                    GameCodeShared.GameController.ResManager.LoadGroup("GUILargeBalls");
                    GameCodeShared.GameController.ResManager.LoadGroup("GUISkipping");
                    GameCodeShared.GameController.ResManager.LoadGroup("GUIFlyingDiscs");

                    // The stage cannot be the remembered location on the start menu, so a player
                    // who left from the stage is moved back to the home environment and that
                    // environment is loaded before the level switch.
                    if (GameCodeShared.GameState.LastMapLocation == GameCodeShared.UnlockableItemID.Environment_Stage)
                    {
                        GameCodeShared.GameState.LastMapLocation = GameCodeShared.GameState.HomeEnvironment;
                        GameCodeShared.GameController.LoadEnvironment(GameCodeShared.GameState.HomeEnvironment);
                    }                    

                    // Called last, so the start screen level loads only after the resource groups
                    // and environment have been set up.
                    LevelLoader.LoadLevel("StartScreen");
                }, GUI.StartMenuScreen, true);
            };

            StandardButton cancelButton = new CancelButton();
            cancelButton.ButtonReleased += delegate(object _s, GUIButton.ButtonEventArgs _args)
            {
                // Close popup
                GUI.ScreenManager.UnshowScreen();
            };

            // Borders are 7.5% of the width and 10% of the height. Inside them the dialog sits at
            // the top, OK at the bottom right and Cancel at the bottom left, and Begin/End wrap
            // the adds so the layout is solved once.
            popupRoot.Layout.ABorder = new Vector2(GUI.Bounds.Width * 0.075f, GUI.Bounds.Height * 0.10f);
            popupRoot.Layout.Begin();
            popupRoot.Layout.Add(dialog, GUILocation.Top);
            popupRoot.Layout.Add(okButton, GUILocation.BottomRight);
            popupRoot.Layout.Add(cancelButton, GUILocation.BottomLeft);
            popupRoot.Layout.End();

            // Because OK is the declared back button, pressing back again while this popup is open
            // confirms the exit to the start menu rather than cancelling.
            GUI.DeclarePopupBackButton(okButton); // set OK as the back button handler

            popupRoot.Background = new GUIImageFramed(ResTexture2D.Get("GUI_PopupBackground"), 12f, 16f);

            return popupRoot;
        }


        // ----------------------------------------------------------------
        // Pause notifier banner
        public void PauseNotifier()
        {
            // NotifierBar is null until InvokeNotifier has built a banner, and OnOutboundEnd sets
            // it back to null. Calling either method while it is null throws.
            NotifierBar.Active = false;
        }


        public void ResumeNotifier()
        {
            NotifierBar.Active = true;
        }


        public bool IsDisplayingActivities
        {
            // Reads the panel created in OnInboundBegin, so it is only valid once the screen has
            // come inbound.
            get { return m_locationActivitiesPanel.IsDisplaying; }
        }


        public MapLocation LocationDisplayingActivities
        {
            // Returns null whenever no activities panel is showing, even if a panel object still
            // holds a map location from an earlier display.
            get { return m_locationActivitiesPanel.IsDisplaying ? m_locationActivitiesPanel.mapLocation : null; }
        }


        public override bool IsFullyObscuring()
        {
            return false;
        }


        protected override void HandleScreenResize(GUIRectangle newBounds)
        {
            // The tutorial message state is read before the base resize runs, so that the message
            // can be rebuilt afterwards for the new bounds.
            bool showTut = GameCodeShared.Tutorial.IsShowingMessage();

            // The base resize always runs. Only the screen-specific rebuilding below depends on
            // this screen being active.
            base.HandleScreenResize(newBounds);

            // This is necessary because this will resize all preserved target areas, which we do not want
            // to occur unless this screen is active and the popup screen has destroyed its target areas.
            if (this != GUI.ScreenManager.ActiveScreen)
            {
                return;
            }

            if (showTut)
            {
                // The message is generated again so that it is laid out for the new bounds.
                GameCodeShared.Tutorial.GenerateMessage(false);
            }

            // If there is a title currently present, reposition it
            LocationNamePanel[] namePanels = locationNamePanels;
            // The array reference is kept in namePanels before the dictionary is cleared.
            // DisplayMapLocationName skips a location that is still in the dictionary and showing,
            // so clearing it lets every panel be rebuilt. Each rebuild also replaces
            // locationNamePanels with a new array, and the loop keeps walking the old one.
            m_locationNames.Clear();

            if (namePanels != null)
            {
                for (int i = 0, max = namePanels.Length; i < max; ++i)
                {
                    // The old containers are taken off Root before the rebuild.
                    // DisplayMapLocationName recomputes the position and sizes from the stored
                    // location, name, transform and orientation, and then starts a new fade-in.
                    Root.Remove(namePanels[i].NameContainer);
                    Root.Remove(namePanels[i].PriceContainer);
                    DisplayMapLocationName(namePanels[i].mapLocation, namePanels[i].LocationName,
                        namePanels[i].WorldPositionLocationTransform, namePanels[i].Orientation);
                }
            }
        }


        public override void OnInboundBegin()
        {
            // Reactivates the map object, if there is one, before any of the map checks further
            // down.
            if (MapLogic.map != null)
            {
                MapLogic.map.SetActive(true);
            }

            // Texture groups are set up first so that the textures used while building the bar are
            // available. The sprite batch cache is then cleared.
            UnloadUnneededTextureGroups();
            SpriteBatchImpl.ClearCache();

            GUIContainer center = new GUIContainer();
            // Cell spacing is the default horizontal border fraction of the screen width. The same
            // spacing is used in the left and right sub-containers.
            center.Layout.ACellSpacing = new Vector2(GUI.Bounds.Width * GUIDefaultStyle.BorderXOffset, 0.0f);
            center.Layout.Begin();

            // SHOP //
            StandardButton shopButton = new StandardButton(StandardButton.DefaultSize,
                                            new GUIImage(ResTexture2D.Get("GUI_ButtonBannerBackground")),
                                            new GUIImage(ResTexture2D.Get("GUI_ButtonBannerBackgroundhighlight")),
                                            new GUIImage(ResTexture2D.Get("GUI_icon_shop")));
            shopButton.ButtonReleased += delegate(object _sender, GUIButton.ButtonEventArgs _args)
            {
                GUI.ShowShop();
            };

            GUIText shopText = new GUIText(GUIFonts.Smaller, GUI.Local("GUI_SHOP_TITLE"));

            GUIContainer shopTextContainer = new GUIContainer();
            shopTextContainer.Background = new GUIImage(ResTexture2D.Get("GUI_coin_backing"));
            // The label backing is 24 pixels wider than the text and 15% taller, so the text sits
            // centred with a small margin.
            shopTextContainer.ASize = new Vector2(shopText.Size.x + 24f, shopText.Size.y * 1.15f);
            shopTextContainer.Layout.Add(shopText, GUILocation.Centre);

            if (CheckForNewShopItems())
            {
                // The star badge is 40% of the button height, capped at 64 pixels times the
                // super-resolution multiplier. Example: with a button 200 high and a multiplier of
                // 1, min(80, 64) gives 64.
                float imageHeight = Mathf.Min(shopButton.Size.y * 0.4f, 64f * GUI.SuperResolutionMultiplier);

                GUIImage starImage = new GUIImage(ResTexture2D.Get("GUI_icon_star"));
                starImage.AHeight = imageHeight;

                shopButton.Layout.Add(starImage, GUILocation.BottomRight);
            }

            // FRIENDS //
            StandardButton friendButton = new StandardButton(StandardButton.DefaultSize,
                                            new GUIImage(ResTexture2D.Get("GUI_FriendIcon")),
                                            new GUIImage(ResTexture2D.Get("GUI_FriendIconHighlight")),
                                            null);
            friendButton.ButtonReleased += delegate(object _sender, GUIButton.ButtonEventArgs _args)
            {
                // Checked in order: offline shows the offline popup, then a player who is not
                // signed in gets a message (its text key depends on the platform setting), and
                // only a signed-in online player reaches friend selection.
                if (!Online.IsOnline)
                {
                    GUI.ShowOfflinePopup(false);
                }
                else if (!XboxLiveManager.Get().IsSignedIn())
                {
                    Popup.ShowPopup(() => GUI.BuildPopupConfirmationDialog(GUI.Local(XboxLiveManager.UseIOSGameCenter ? "GUI_NO_GC_FRIENDS" : "GUI_NO_XBOX_LIVE_FRIENDS"), null));
                }
                else
                {
                    GUI.ShowFriendSelection();
                }
            };

            GUIText friendsText = new GUIText(GUIFonts.Smaller, GUI.Local("FriendTitle"));

            GUIContainer friendsTextContainer = new GUIContainer();
            friendsTextContainer.Background = new GUIImage(ResTexture2D.Get("GUI_coin_backing"));
            friendsTextContainer.ASize = new Vector2(friendsText.Size.x + 24f, friendsText.Size.y * 1.15f);
            friendsTextContainer.Layout.Add(friendsText, GUILocation.Centre);

            GUIContainer leftContainer = new GUIContainer();
            leftContainer.Layout.ACellSpacing = new Vector2(GUI.Bounds.Width * GUIDefaultStyle.BorderXOffset, 0.0f);
            leftContainer.Layout.Begin();
            leftContainer.Layout.Add(friendsTextContainer, GUILocation.Bottom);
            leftContainer.Layout.Add(friendButton, GUILocation.Top);
            leftContainer.Layout.End();

            // Each label is raised by 10% of the default button height so it overlaps the bottom
            // of its button. The shop label does the same below.
            friendsTextContainer.AOffset = new Vector2(0.0f, StandardButton.DefaultSize.y * -0.1f);

            center.Layout.Add(leftContainer, GUILocation.TopLeft);
            // FRIENDS //

            GUIContainer rightContainer = new GUIContainer();
            rightContainer.Layout.ACellSpacing = new Vector2(GUI.Bounds.Width * GUIDefaultStyle.BorderXOffset, 0.0f);
            rightContainer.Layout.Begin();
            rightContainer.Layout.Add(shopTextContainer, GUILocation.Bottom);
            rightContainer.Layout.Add(shopButton, GUILocation.Top);
            rightContainer.Layout.End();

            shopTextContainer.AOffset = new Vector2(0.0f, StandardButton.DefaultSize.y * -0.1f);

            center.Layout.Add(rightContainer, GUILocation.Top);

            //============

            // Help/settings button
            BackButton = new GUIPauseScreenButton(GUI.HelpAndOptionsScreen);
            center.Layout.Add(BackButton, GUILocation.TopRight);
            center.Layout.End();
            center.LayerBias = GUILayer.ImageSort;

            // The bar is anchored at the top right and pulled in by one border width from the
            // right edge. Friends, shop and the help/options button sit left to right inside it.
            Root.Layout.Add(center, GUILocation.TopRight, new Vector2(-GUI.Bounds.Width * GUIDefaultStyle.BorderXOffset, 0.0f));

            // Bottom strip a fifth of the screen high and full width. The currency bar inside it
            // is half that height and inset one border width from the left.
            GUIContainer bottom = new GUIContainer(new GUIRectangle(0.0f, 0.0f, GUI.Bounds.Width, GUI.Bounds.Height * 0.2f));
            Root.Layout.Add(bottom, GUILocation.Bottom);

            m_gemGoldXpBar = new GemGoldXpContainer(GUI.Bounds.Height * 0.1f);
            bottom.Layout.Add(m_gemGoldXpBar, GUILocation.CentreLeft, new Vector2(GUI.Bounds.Width * GUIDefaultStyle.BorderXOffset, 0f));

            // check for pending IAP transactions
            InAppPurchaseManagerBase.Instance.CheckForPendingTransactions();
            // Initialize the dictionary of map location names
            m_locationNames = new Dictionary<MapLocation, LocationNamePanel>();
            m_locationActivitiesPanel = new LocationActivitiesPanel();

            // On inbound start the change values determine whether the change is animated.
            if (GCShared.MoneyManager.MoneyGains.Count > 0)
            {
                m_gemGoldXpBar.SetGold(GCShared.MoneyManager.MoneyGains.Peek().OldValue);
            }
            else
            {
                m_gemGoldXpBar.SetGold(GCShared.GameState.Money);
            }

            if (GCShared.MoneyManager.GemGains.Count > 0)
            {
                m_gemGoldXpBar.SetGems(GCShared.MoneyManager.GemGains.Peek().OldValue);
            }
            else
            {
                m_gemGoldXpBar.SetGems(GCShared.GameState.Gems);
            }

            if (GCShared.LevelProgressManager.LevelProgressChanges.Count > 0)
            {
                m_gemGoldXpBar.SetXP(GCShared.LevelProgressManager.LevelProgressChanges.Peek().OldProgress);
            }
            else
            {
                // XP is given as level plus the fraction towards the next level. Example: level 5
                // with 0.4 progress shows 5.4.
                m_gemGoldXpBar.SetXP(GCShared.GameState.PlayerStats.Level + GCShared.GameState.PlayerStats.GetProgressTowardsNextLevel());
            }

            // Undoes the pause set in OnOutboundBegin or by popups, so that the map runs while
            // this screen is shown.
            GUI.Pause(false);

            Notifier.CheckPetStats();

            // Outstanding pet needs or new achievements turn on the deferred notifier, which is
            // then shown further down in this same method.
            if (GCShared.UnlockManager.PetNeeds.Count > 0 || GCShared.UnlockManager.NewAchievements.Count > 0)
            {
                AddNotifierOnNextInbound = true;
            }

            // set the map logic for the notifications so that it can set the events to explore
            GCShared.NotificationManager.Instance.SetMapLogicReference();
            // The map logic reference is set before checking for notifications, as the comment
            // above describes.
            GCShared.NotificationManager.Instance.CheckForNotifications();

            Online.GetDailyChallengeFriendRewards();
            Online.SendAllTimeBase();

            MapLogic mapScriptComponent = GameObject.Find("Script").GetComponent<MapLogic>();

            // New map locations are only checked when no levels were gained and the camera is idle
            // or swooping out, so a level-up sequence is not interrupted.
            if (GameCodeShared.GameState.PlayerStats.Temp_LevelsGained == 0)
            {
                if (mapScriptComponent.state == CameraState.Idle ||
                    mapScriptComponent.state == CameraState.SwoopOut)
                {
                    mapScriptComponent.CheckForNewlyAvailableMapLocations(true);
                }
            }

            mapScriptComponent.CheckAndDisplayNewChallengeMarkers();

            // A pending notifier wins over the tutorial, and the flag is cleared before the call.
            // If WaitForLevelUpOnMap is set, InvokeNotifier returns without a banner and the
            // request is dropped rather than kept for the next inbound.
            if (AddNotifierOnNextInbound)
            {
                AddNotifierOnNextInbound = false;
                InvokeNotifier(0);
            }
            else if (!WaitForLevelUpOnMap)
            {
                // The tutorial is only shown when there is no notifier and no level-up is pending
                // on the map.
                GameCodeShared.Tutorial.ShowTutorial(this);
            }

            // The base inbound is called after the screen content has been built.
            base.OnInboundBegin();
         }


        public override void OnOutboundBegin()
        {
            // Teardown starts at the beginning of the transition: tutorial hidden, name panels and
            // the activities panel detached at once without fades, and the game paused.
            GameCodeShared.Tutorial.HideTutorial();

            RemoveAllMapLocationNames();
            RemoveActivitiesPanel(m_locationActivitiesPanel);

            GUI.Pause(true);

            base.OnOutboundBegin();
        }


        public override void OnOutboundEnd()
        {
            // A second pass removes any name panels added after OnOutboundBegin. NotifierBar is
            // set to null so the next InvokeNotifier does not try to remove a banner from the
            // cleared Root, and Clear empties the screen before the next inbound rebuilds it.
            RemoveAllMapLocationNames();
            NotifierBar = null;
            Clear();

            base.OnOutboundEnd();
        }


        public override void Update(GUIUpdateContext _context)
        {
            // Both panel kinds are repositioned every frame, before the base update, so that they
            // follow the projected map positions.
            UpdateMapLocationName();
            UpdateLocationActivitiesPanel();

            if (State == GUIEffectState.Shown)
            {
                // Records the player's level only while the screen is fully shown, so the stored
                // value is the level at the last real view of the map.
                GameCodeShared.GameState.LastVisitedMapAtLevel = GameCodeShared.GameState.PlayerStats.Level;
            }

            base.Update(_context);
        }


        public override void OnInboundEnd()
        {
            // Drops the reference to the system photo image once the screen has fully arrived.
            SystemInformationBase.Get.PhotoImage = null;
            base.OnInboundEnd();
        }


        /// <summary>
        /// Only the stage group is unloaded. All the other groups, the map groups included, are
        /// loaded, and then Unity's Resources.UnloadUnusedAssets releases assets that are no longer
        /// referenced.
        /// </summary>
        void UnloadUnneededTextureGroups()
        {
            GameCodeShared.GameController.ResManager.UnloadGroup("GUIStage");

            GameCodeShared.GameController.ResManager.LoadGroup("GUITricks");
            GameCodeShared.GameController.ResManager.LoadGroup("GUICollars");
            GameCodeShared.GameController.ResManager.LoadGroup("GUIPendants");
            GameCodeShared.GameController.ResManager.LoadGroup("GUISmallBalls");
            GameCodeShared.GameController.ResManager.LoadGroup("GUILargeBalls");
            GameCodeShared.GameController.ResManager.LoadGroup("GUISkipping");
            GameCodeShared.GameController.ResManager.LoadGroup("GUIFlyingDiscs");
            GameCodeShared.GameController.ResManager.LoadGroup("GUICats");
            GameCodeShared.GameController.ResManager.LoadGroup("GUIDogs");
            GameCodeShared.GameController.ResManager.LoadGroup("GUIBears");
            GameCodeShared.GameController.ResManager.LoadGroup("GUIStageProps");

            GameCodeShared.GameController.ResManager.LoadGroup("Map");
            GameCodeShared.GameController.ResManager.LoadGroup("GUIMapOnly");

            Resources.UnloadUnusedAssets();
        }


        // ----------------------------------------------------
        // Initialise start (home) screen
        public override void Init()
        {
            // No setup beyond the base; all content is built in OnInboundBegin.
            base.Init();
        }


        // If this screen is partially covered by another screen, the notifier must not appear until
        // this screen is visible, hence the delayed timer.

        internal bool AddNotifierOnNextInbound = false;
        /// <summary>
        /// When set, InvokeNotifier does nothing and OnInboundBegin skips the tutorial.
        /// </summary>
        public bool WaitForLevelUpOnMap = false;

        public void AddNotifier()
        {
            // A banner is shown at once only when nothing is deferred and the screen is shown or
            // coming in. If a notifier is already deferred, the new request joins it, even on a
            // visible screen.
            if (AddNotifierOnNextInbound == false)
            {
                if (State == GUIEffectState.Shown || State == GUIEffectState.Inbound)
                {
                    InvokeNotifier(0.0f);
                    return;
                }
            }

            AddNotifierOnNextInbound = true;
        }


        /// <summary>
        /// Unlike AddNotifier, the deferred flag is ignored and the banner is built with a 0.1
        /// delay, so a further banner can follow one already on screen.
        /// </summary>
        public void AddFurtherNotifier()
        {
            if (State == GUIEffectState.Shown || State == GUIEffectState.Inbound)
            {
                InvokeNotifier(0.1f);
                return;
            }

            AddNotifierOnNextInbound = true;
        }


        void InvokeNotifier(float _delay)
        {
            if (WaitForLevelUpOnMap)
            {
                return;
            }

            // Any banner still attached is removed before the new one is built, so at most one
            // banner sits in Root.
            if (NotifierBar != null && NotifierBar.Parent != null)
            {
                Root.Remove(NotifierBar);
            }

            // BuildNewItemInfo can return null, presumably when there is nothing to report. In
            // that case no banner is added and the tutorial stays visible.
            NotifierBar = Notifier.BuildNewItemInfo(_delay);

            if (NotifierBar != null)
            {
                // The tutorial is hidden so it does not overlap the banner, which is placed at the
                // bottom right.
                GameCodeShared.Tutorial.HideTutorial();
                Root.Layout.Add(NotifierBar, GUILocation.BottomRight);
            }
        }


        public void IncrementGoldCount(uint count)
        {
            m_gemGoldXpBar.IncrementGoldCount(count);
        }


        public void IncrementGemCount(uint count)
        {
            m_gemGoldXpBar.IncrementGemCount(count);
        }


        public void MoveXPToProgress(float _progress)
        {
            m_gemGoldXpBar.MoveXPToProgress(_progress);
        }


        public Vector2 GetGoldContainerCentre()
        {
            return m_gemGoldXpBar.GetGoldContainerCentre();
        }


        public Vector2 GetGemContainerCentre()
        {
            // Only this getter adds the bar's Position to the value the bar returns. The gold and
            // XP getters pass the bar's result through unchanged.
            return m_gemGoldXpBar.Position + m_gemGoldXpBar.GetGemContainerCentre();
        }


        public Vector2 GetXpContainerCentre()
        {
            return m_gemGoldXpBar.GetXpContainerCentre();
        }

        // --------------------------------------------------
        // Display the available activities at the location
        public void DisplayLocationActivities(MapLocation _location, string[] _activities, bool[] isAvailable)
        {
            // Needs a non-empty activity list, an availability array of exactly the same length, a
            // panel created by OnInboundBegin, and no panel already displaying. Otherwise the call
            // does nothing.
            if (_activities == null || _activities.Length == 0 ||
                isAvailable == null || isAvailable.Length != _activities.Length ||
                m_locationActivitiesPanel == null || m_locationActivitiesPanel.IsDisplaying)
            {
                return;
            }

            // Change the size of the backing field

            if (m_locationActivitiesPanel.NameContainer != null)
            {
                // Destroy cached data from previous location name
                RemoveActivitiesPanel(m_locationActivitiesPanel);
            }

            m_locationActivitiesPanel.mapLocation = _location;
            m_locationActivitiesPanel.LocationName = m_locationActivitiesPanel.mapLocation.GetLocalizedLocString();

            m_locationActivitiesPanel.NameContainer = new GUIContainer();
            m_locationActivitiesPanel.ActivityContainer = new GUIContainer();
            // Icons are spaced horizontally by 10% of the name backing height.
            m_locationActivitiesPanel.ActivityContainer.Layout.ACellSpacing = new Vector2(NameBackingHeight * 0.1f, 0.0f);

            GUIText visitText = new GUIText(GUIFonts.Small, GUI.Local("GUI_VISIT"));

            GUIRectangle textContainerRectangle = new GUIRectangle(0, 0, visitText.Size.x * 1.2f, visitText.Size.y * 1.4f);
            GUIContainer visitTextContainer = new GUIContainer(textContainerRectangle);
            visitTextContainer.Background = new GUIImage(ResTexture2D.Get("GUI_coin_backing"));
            visitTextContainer.Layout.Add(visitText, GUILocation.Centre);

            // The "visit" label is centred and moved 25 pixels down from the centre.
            m_locationActivitiesPanel.ActivityContainer.Layout.Add(visitTextContainer, GUILocation.Centre, new Vector2(0, 25));

            m_locationActivitiesPanel.ActivityImages = new List<GUIImage>();

            // Slots are only filled for one or two activities. With three or more, every entry
            // keeps the enum's default value.
            GUILocation[] centerLocations = new GUILocation[_activities.Length];

            // Center activities depending on how many there are
            if (_activities.Length == 1)
            {
                centerLocations[0] = GUILocation.Centre;
            }
            else if (_activities.Length == 2)
            {
                centerLocations[0] = GUILocation.CentreRight;
                centerLocations[1] = GUILocation.CentreLeft;
            }

            for (int i = 0; i < _activities.Length; ++i)
            {
                string assetString = "";
                Texture2D activityTexture = null;

                // Activity names without a case here leave activityTexture null and assetString
                // empty.
                switch (_activities[i])
                {
                    case ("Trick_Whistle"):
                        assetString = "GUI_Trick_Whistle";
                        activityTexture = ResTexture2D.Get(assetString);
                        break;

                    case ("Skipping"):
                        assetString = "GUI_Skipping_Basic";
                        activityTexture = ResTexture2D.Get(assetString);
                        break;

                    case ("Discs"):
                        assetString = "GUI_FlyingDisc_StandardDiscOriginal";
                        activityTexture = ResTexture2D.Get(assetString);
                        break;

                    case ("LargeBalls"):
                        assetString = "GUI_LargeBall_Volley";
                        activityTexture = ResTexture2D.Get(assetString);
                        break;

                    case ("Stopwatch"):
                        assetString = "GUI_Stopwatch";
                        activityTexture = ResTexture2D.Get(assetString);
                        break;

                    case ("Balls"):
                        assetString = "GUI_SmallBall_BaseballWhite";
                        activityTexture = ResTexture2D.Get(assetString);
                        break;
                }

                GUIImage activityImage = new GUIImage(activityTexture);
                // Icons are 65% of the name backing height. Example: a backing 162 high gives
                // icons 105.3 high.
                activityImage.AHeight = NameBackingHeight * 0.65f;
                activityImage.LayerBias = GUILayer.ImageBackground;

                // Space icons depending on how many there are and where they should be located
                if (_activities.Length == 2)
                {
                    switch (centerLocations[i])
                    {
                        case (GUILocation.CentreLeft):
                            m_locationActivitiesPanel.ActivityContainer.Layout.Add(activityImage, GUILocation.Centre,
                                                                                   new Vector2(-activityImage.Size.x * 0.35f, 0));
                            break;

                        case (GUILocation.CentreRight):
                            m_locationActivitiesPanel.ActivityContainer.Layout.Add(activityImage, GUILocation.Centre,
                                                                                            new Vector2(activityImage.Size.x * 0.35f, 0));
                            break;
                    }
                }
                else
                {
                    m_locationActivitiesPanel.ActivityContainer.Layout.Add(activityImage, centerLocations[i]);
                }

                m_locationActivitiesPanel.ActivityImages.Add(activityImage);
            }

            m_locationActivitiesPanel.NameContainer.Layout.Add(m_locationActivitiesPanel.ActivityContainer, GUILocation.Centre);
            m_locationActivitiesPanel.NameContainer.LayerBias = GUILayer.ImageSort;

            // The panel is placed off screen at -2000,-2000. UpdateLocationActivitiesPanel moves
            // it over the tap area on the next frame, so it never shows at the layout position.
            Root.Layout.Add(m_locationActivitiesPanel.NameContainer, GUILocation.TopLeft, new Vector2(-2000, -2000));
            m_locationActivitiesPanel.IsDisplaying = true;

            // The panel fades in over 0.75 seconds. HideActivitiesPanel later replaces this effect
            // with a 0.5-second fade out.
            m_locationActivitiesPanel.FadeEffect = new GUIFadeInOutEffect(0.0f, 1.0f);
            m_locationActivitiesPanel.FadeEffect.SetTransitionDurations(0.75f);
            m_locationActivitiesPanel.NameContainer.AddEffect(m_locationActivitiesPanel.FadeEffect);
            m_locationActivitiesPanel.FadeEffect.Show();

            // The activities panel takes the place of this location's name panel, which starts its
            // own fade out.
            HideMapLocationName(m_locationActivitiesPanel.mapLocation);
        }


        // ------------------------------------------------------
        // Display the name of the map location on the home screen
        public void DisplayMapLocationName(MapLocation mapLocation, string _locationName, Transform _locationTransform)
        {
            DisplayMapLocationName(mapLocation, _locationName, _locationTransform, TapArea.NamePanelOrientation.None);
        }


        // The transform on which the map location name is display.  The name is projected from the
        // current position of the transform.
        public void DisplayMapLocationName(MapLocation mapLocation, string _locationName, Transform _locationTransform,
                                           TapArea.NamePanelOrientation _panelOrientation)
        {
            // The call does nothing when there is no dictionary yet, when the location's panel is
            // already showing, during the LoadMap tutorial, or while the activities panel is up.
            if (m_locationNames == null ||
                (m_locationNames.ContainsKey(mapLocation) && m_locationNames[mapLocation].IsDisplaying) ||
                GameCodeShared.Tutorial.Type == GameCodeShared.TutorialType.LoadMap || IsDisplayingActivities)
            {
                return;
            }

            // Here the old panel is known to be hidden but possibly still fading. It is removed at
            // once, because the Dictionary.Add at the end would throw on a duplicate key.
            if (m_locationNames.ContainsKey(mapLocation) && !m_locationNames[mapLocation].IsDisplaying)
            {
                // Destroy cache info from previous location name
                RemoveMapLocationName(m_locationNames[mapLocation]);
            }

            // Retrieve settings for the tap area name panel orientation
            LocationNamePanel namePanel = new LocationNamePanel();
            namePanel.mapLocation = mapLocation;
            namePanel.LocationName = _locationName;
            namePanel.Orientation = _panelOrientation;
            namePanel.IsLocked = mapLocation.IsLocked;
            namePanel.WorldPositionLocationTransform = _locationTransform;

            Vector3 locationScreenPosition = Camera.main.WorldToScreenPoint(namePanel.WorldPositionLocationTransform.position);
            // Unity screen y counts up from the bottom, while GUI y counts down from the top, so
            // it is flipped. Example: with a height of 1080, a screen y of 300 becomes 780.
            Vector2 screenPosition = new Vector2(locationScreenPosition.x, GUI.Bounds.Height - locationScreenPosition.y);

            Vector2 labelOffset = new Vector2();
            // The orientation overload shifts the position, fills labelOffset, and returns the
            // texture name of the backing to use.
            string nameBackingAssetID = ShiftLocationNameDisplay(ref screenPosition, ref labelOffset,
                                                                 namePanel.Orientation);

            namePanel.Alignment = GetTextAlignmentForOrientation(namePanel.Orientation);

            Vector2 nameTextSize = GUIFontTypeExtensions.MeasureString(GUIFonts.Small, _locationName);

            namePanel.Text = new GUIText(GUIFonts.Small, _locationName);
            namePanel.Text.Colour = GUIColour.Yellow;
            namePanel.Text.LayerBias = GUILayer.Bottom;

            // Long names are shrunk only when wider than 70% of the backing, and they are fitted
            // into 70% of the backing size. Example: a backing 404 × 162 gives a limit of about
            // 283 and a fit box of about 283 × 113.
            if (nameTextSize.x > NameBackingWidth * 0.7f)
            {
                namePanel.Text.AFit(new Vector2(NameBackingWidth, NameBackingHeight)*0.7f);
            }

            namePanel.Icon = null;
            if (mapLocation.IsAvailableForPurchase)
            {
                // Shows a coin icon when the location has a coin price above zero, otherwise a gem
                // icon. Its height is 1.5 times the measured text height.
                namePanel.Icon = mapLocation.CoinPrice > 0
                ? new GUIImage(ResTexture2D.Get("GUI_coins"))
                : new GUIImage(ResTexture2D.Get("GUI_Gem"));

                namePanel.Icon.AHeight = namePanel.Text.MeasureString().y * 1.5f;
            }
            
            namePanel.NameBackground = new GUIImage(ResTexture2D.Get(nameBackingAssetID));
            namePanel.NameBackground.ASize = new Vector2(NameBackingWidth, NameBackingHeight);
            namePanel.NameBackground.LayerBias = GUILayer.ImageBackground;

            namePanel.NameContainer = new GUIContainer(new GUIRectangle(0, 0, namePanel.NameBackground.AWidth,
                                                        namePanel.NameBackground.AHeight));

            namePanel.PriceContainer = new GUIContainer(new GUIRectangle(0, 0, namePanel.NameContainer.AWidth,
                                                            namePanel.NameContainer.AWidth));

            // A background is added for orientations that have one or when
            // ForceHideNamePanelBackground is true, but never for locked locations.
            if (TapArea.OrientationHasBackground(namePanel.Orientation) || ForceHideNamePanelBackground)
            {
                if (!namePanel.IsLocked)
                {
                    namePanel.NameContainer.Layout.Add(namePanel.NameBackground, GUILocation.Centre);
                }
            }

            GUIObject textCentreObject = namePanel.Text;

            // A locked location shows its name as the legend of a square padlock container, 70% of
            // the backing height, moved right by 10% and down by 30% of that height. The padlock
            // container is then laid out in place of the bare text.
            if (namePanel.IsLocked)
            {
                namePanel.PadlockContainer = new GUIContainer(new GUIRectangle(0, 0, NameBackingHeight * 0.7f,
                                                            NameBackingHeight * 0.7f));
                namePanel.PadlockContainer.LayerBias = GUILayer.ImageBackground;
                namePanel.PadlockContainer.Legend = namePanel.Text;
                namePanel.PadlockContainer.Legend.AOffset = new Vector2 (NameBackingHeight * 0.1f,
                                                                           NameBackingHeight * 0.3f);
                textCentreObject = namePanel.PadlockContainer;
            }
            
            // A purchasable location's text and icon go into PriceContainer at 75% scale. The text
            // moves right by half the icon width and the icon moves left by half the text width.
            // Example: text 100 wide and icon 40 wide give offsets of +20 and -50, a container 140
            // wide, and a backing offset of 16 scaled to (140 - 16) / backing width.
            if (namePanel.mapLocation.IsAvailableForPurchase)
            {
                namePanel.PriceContainer.TextPadding = Vector2.zero;
                namePanel.PriceContainer.Scale = new Vector2(0.75f,0.75f);
                var iconSize = namePanel.Icon.Size.x * namePanel.Icon.Scale.x;
                var containerSize = textCentreObject.Size.x + iconSize;
                var centreOffset = iconSize / 2f;
                var iconOffset = -textCentreObject.Size.x / 2f;
                var backOffset = (namePanel.Icon.Size.x * namePanel.Icon.Scale.x / 2f) - 4;

                //now we have the correct offsets we can layout our container
                namePanel.PriceContainer.Layout.Add(textCentreObject, GUILocation.Centre, new Vector2(centreOffset, 0f));
                namePanel.PriceContainer.Layout.Add(namePanel.Icon, GUILocation.Centre, new Vector2(iconOffset, 0f));
                
                //set up the back ground
                namePanel.PriceContainer.Background = new GUIImage(ResTexture2D.Get("GUI_coin_backing"));
                namePanel.PriceContainer.Background.Scale = new Vector2((containerSize + -backOffset) / namePanel.PriceContainer.Background.Size.x, .17f);
                namePanel.PriceContainer.Background.AOffset = new Vector2(backOffset, 0);

                // The price container also starts off screen. UpdateMapLocationName centres it
                // over the tap area every frame.
                Root.Layout.Add(namePanel.PriceContainer, GUILocation.TopLeft, -new Vector2(2000, 2000));
            }
            else if (namePanel.Alignment == NamePanelTextAligment.Left)
            {
                // Left-aligned text uses the offset from ShiftLocationNameDisplay. Right-aligned
                // text is placed without an offset, and centred text uses the offset too.
                namePanel.NameContainer.Layout.Add(textCentreObject, GUILocation.CentreLeft, labelOffset);
            }
            else if (namePanel.Alignment == NamePanelTextAligment.Right)
            {
                namePanel.NameContainer.Layout.Add(textCentreObject, GUILocation.CentreRight);
            }
            else
            {
                namePanel.NameContainer.Layout.Add(textCentreObject, GUILocation.Centre, labelOffset);
            }

            // NameContainer is placed at the shifted projected position. UpdateMapLocationName
            // keeps moving it there every frame.
            Root.Layout.Add(namePanel.NameContainer, GUILocation.TopLeft, screenPosition);

            namePanel.IsDisplaying = true;

            namePanel.FadeEffect = new GUIFadeInOutEffect(0.0f, 1.0f);
            namePanel.FadeEffect.SetTransitionDurations(0.75f);
            namePanel.NameContainer.AddEffect(namePanel.FadeEffect);
            namePanel.FadeEffect.Show();

            // The price container gets its own fade even when it is empty, so HideMapLocationName
            // and RemoveMapLocationName can treat both containers the same way.
            namePanel.PriceFadeEffect = new GUIFadeInOutEffect(0.0f, 1.0f);
            namePanel.PriceFadeEffect.SetTransitionDurations(0.75f);
            namePanel.PriceContainer.AddEffect(namePanel.PriceFadeEffect);
            namePanel.PriceFadeEffect.Show();

            // The panel is registered and the snapshot array is rebuilt so the per-frame loop
            // includes it.
            m_locationNames.Add(mapLocation, namePanel);
            locationNamePanels = new LocationNamePanel[m_locationNames.Count];
            m_locationNames.Values.CopyTo(locationNamePanels, 0);
        }


        public bool CheckForNewShopItems()
        {
            // Returns true at the first flagged shop item. Popup-range items and the food and
            // water bowls are skipped, and cat items are checked after that.
            foreach (KeyValuePair<GCShared.UnlockableItemID, bool> kvp in GCShared.GameState.ShopUnlockableItems)
            {
                var id = kvp.Key;
                // ignore all Popup items we already have
                if (id >= GameCodeShared.UnlockableItemID.Popup_Start && id <= GameCodeShared.UnlockableItemID.Popup_End)
                {
                        continue;
                }
                if (id == GameCodeShared.UnlockableItemID.Bowl_Food || id == GameCodeShared.UnlockableItemID.Bowl_Water)
                {
                    continue;
                }
                if (kvp.Value == true)
                {
                    return true;
                }
            }

            foreach (KeyValuePair<GCShared.CatID, bool> kvp in GCShared.GameState.ShopCatItems)
            {
                if (kvp.Value == true)
                {
                    return true;
                }
            }

            return false;
        }


        NamePanelTextAligment GetTextAlignmentForOrientation(TapArea.NamePanelOrientation _orientation)
        {
            // No-background left orientations give right-aligned text, and no-background right
            // orientations give left-aligned text. Every other orientation, None included, is
            // centred.
            switch (_orientation)
            {
                case TapArea.NamePanelOrientation.No_Background_BottomLeft:
                case TapArea.NamePanelOrientation.No_Background_Left:
                case TapArea.NamePanelOrientation.No_Background_TopLeft:
                    return NamePanelTextAligment.Right;

                case TapArea.NamePanelOrientation.No_Background_TopRight:
                case TapArea.NamePanelOrientation.No_Background_Right:
                case TapArea.NamePanelOrientation.No_Background_BottomRight:
                    return NamePanelTextAligment.Left;

                default:
                    return NamePanelTextAligment.Centre;
            }
        }


        /// <summary>
        /// Takes the screen position of the touch area and moves the name backing according to the orientation of the dropdown.
        /// Passes the right name backing image string for that particular screen position
        /// </summary>
        /// <param name="_areaScreenPosition">Screen position of the effect</param>
        /// <param name="_labelOffset">Output y-offset required to display the orientation</param>
        /// <returns>Name of the name backing image.</returns>
        string ShiftLocationNameDisplay(ref Vector2 _areaScreenPosition, ref Vector2 _labelOffset)
        {
            // Shorthand for the orientation overload with no orientation.
            return ShiftLocationNameDisplay(ref _areaScreenPosition, ref _labelOffset, TapArea.NamePanelOrientation.None);
        }

        /// <summary>
        /// Updates the position of the name text and name backing so that they follow the target on screen
        /// </summary>
        void UpdateMapLocationName()
        {
            // Nothing is done until at least one panel is registered. Panels whose camera,
            // container or transform is missing are skipped for that frame.
            if (m_locationNames == null || m_locationNames.Count == 0)
            {
                return;
            }

            for (int i = 0, max = locationNamePanels.Length; i < max; ++i)
            {
                LocationNamePanel namePanel = locationNamePanels[i];

                if (Camera.main == null || namePanel.NameContainer == null || namePanel.WorldPositionLocationTransform == null)
                {
                    continue;
                }

                Vector3 locationScreenPosition = Camera.main.WorldToScreenPoint(namePanel.WorldPositionLocationTransform.position);
                Vector2 screenPosition = new Vector2(locationScreenPosition.x, GUI.Bounds.Height - locationScreenPosition.y);

                Vector2 labelOffset = new Vector2();
                // The same shift as at creation is applied each frame, so the panel keeps its
                // orientation offset as the camera moves.
                ShiftLocationNameDisplay(ref screenPosition, ref labelOffset, namePanel.Orientation);

                namePanel.NameContainer.AOffset = screenPosition;

                if (!namePanel.IsLocked)
                {
                    if (namePanel.mapLocation.IsAvailableForPurchase)
                    {
                        // A purchasable panel's price container is centred on its tap area and
                        // moved 15 pixels down. Example: a tap area at screen (500, 300) with a
                        // height of 1080 and a 200 × 60 container gives an offset of (400, 765).
                        Vector3 namePanelSourceScreenPos = Camera.main.WorldToScreenPoint(namePanel.mapLocation.GetTapArea().transform.position);
                        var halfSizeIsh = new Vector2(namePanel.PriceContainer.Size.x / 2f, namePanel.PriceContainer.Size.y / 2f);
                        var namePanelSourceScreenPosAdjusted = new Vector2(namePanelSourceScreenPos.x, GUI.Bounds.Height - namePanelSourceScreenPos.y);
                        var adj = 15;
                        namePanel.PriceContainer.AOffset = new Vector2(namePanelSourceScreenPosAdjusted.x, namePanelSourceScreenPosAdjusted.y + adj) - halfSizeIsh;
                    }
                    else
                    {
                        namePanel.Text.AOffset = labelOffset;
                    }
                }
                else
                {
                    // For a locked location only the padlock container is moved. Its text moves
                    // with it as its legend.
                    namePanel.PadlockContainer.AOffset = labelOffset;
                }
            }
        }

        void UpdateLocationActivitiesPanel()
        {
            // Whenever its container exists, including during the fade out, the activities panel
            // is centred on its location's tap area and moved 15 pixels down. This needs
            // Camera.main and a tap area on that location.
            if (m_locationActivitiesPanel.NameContainer != null)
            {
                Vector3 namePanelSourceScreenPos = Camera.main.WorldToScreenPoint(m_locationActivitiesPanel.mapLocation.GetTapArea().transform.position);
                var halfSizeIsh = new Vector2(m_locationActivitiesPanel.NameContainer.Size.x / 2f, m_locationActivitiesPanel.NameContainer.Size.y / 2f);
                var namePanelSourceScreenPosAdjusted = new Vector2(namePanelSourceScreenPos.x, GUI.Bounds.Height - namePanelSourceScreenPos.y);
                var adj = 15;
                m_locationActivitiesPanel.NameContainer.AOffset = new Vector2(namePanelSourceScreenPosAdjusted.x, namePanelSourceScreenPosAdjusted.y + adj) - halfSizeIsh;
            }
        }

        public Vector3 Get3DLockPosition(MapLocation mapLocation)
        {
            LocationNamePanel namePanel = null;

            if (m_locationNames.ContainsKey(mapLocation))
            {
                namePanel = m_locationNames[mapLocation];
            }

            if (namePanel != null && namePanel.Text != null)
            {
                // The text's GUI position is turned back into Unity screen space by flipping y and
                // projected onto the near clip plane. Its world height is then fixed at 2. Without
                // a panel or text the result is Vector3.zero.
                Vector3 lockPosition = Camera.main.ScreenToWorldPoint(new Vector3(namePanel.Text.Position.x,
                                                                        GUI.Bounds.Height - namePanel.Text.Position.y,
                                                                        Camera.main.nearClipPlane));
                lockPosition.y = 2f;
                return lockPosition;
            }

            return Vector3.zero;
        }


        public void HideAllUnlockedMapLocationNames()
        {
            // The keys are copied first so that the dictionary can change while the loop hides
            // panels.
            MapLocation[] mapLocationKeyArray = new MapLocation[m_locationNames.Count];
            m_locationNames.Keys.CopyTo(mapLocationKeyArray, 0);
            for (int i = 0; i < mapLocationKeyArray.Length; ++i)
            {
                if (mapLocationKeyArray[i].IsFullyUnlocked)
                {
                    HideMapLocationName(mapLocationKeyArray[i]);
                }
            }
        }

        public void HideMapLocationName(MapLocation mapLocation, bool hideActivities = false)
        {
            // Only panels that are registered and still showing are faded. Hidden or missing ones
            // are ignored.
            if (m_locationNames == null || !m_locationNames.ContainsKey(mapLocation) ||
                !m_locationNames[mapLocation].IsDisplaying)
            {
                return;
            }

            HideMapLocationName(m_locationNames[mapLocation], hideActivities);
        }


        public void InstantHideMapLocationName(MapLocation mapLocation)
        {
            if (m_locationNames == null || !m_locationNames.ContainsKey(mapLocation) ||
                !m_locationNames[mapLocation].IsDisplaying)
            {
                return;
            }

            // Removes the panel at once without a fade, taking it out of the dictionary straight
            // away.
            RemoveMapLocationName(m_locationNames[mapLocation]);
        }



        public void HideMapLocationName(LocationNamePanel namePanel, bool hideActivities = false)
        {
            // Any running fades are detached before the 0.5-second fade out is added, so that two
            // effects do not fight over the same container.
            if (namePanel.FadeEffect != null)
            {
                namePanel.NameContainer.RemoveEffect(namePanel.FadeEffect);
            }
            

            if (namePanel.PriceFadeEffect != null)
            {
                namePanel.PriceContainer.RemoveEffect(namePanel.PriceFadeEffect);
            }


            // The fade runs on the container that holds the visible content: NameContainer for
            // normal names, PriceContainer for purchasable ones. When it finishes, the panel is
            // removed from Root and the dictionary.
            if (!namePanel.mapLocation.IsAvailableForPurchase)
            {
                namePanel.FadeEffect = new GUIFadeInOutEffect(0.0f, 1.0f);
                namePanel.FadeEffect.SetTransitionDurations(0.5f);
                namePanel.FadeEffect.OnEffectCompleted += GetRemoveMapLocatioNameDelegate(namePanel);
                namePanel.NameContainer.AddEffect(namePanel.FadeEffect);
                namePanel.FadeEffect.Rehide();
            }
            else
            {
                namePanel.PriceFadeEffect = new GUIFadeInOutEffect(0.0f, 1.0f);
                namePanel.PriceFadeEffect.SetTransitionDurations(0.5f);
                namePanel.PriceFadeEffect.OnEffectCompleted += GetRemoveMapLocatioNameDelegate(namePanel);
                namePanel.PriceContainer.AddEffect(namePanel.PriceFadeEffect);
                namePanel.PriceFadeEffect.Rehide();
            }

            // Set to false at once, not when the fade ends, so DisplayMapLocationName can rebuild
            // this location straight away by removing the fading panel first.
            namePanel.IsDisplaying = false;

            // The activities panel is matched by location name string. It only closes when the
            // caller asked for it and it belongs to the same location.
            if (hideActivities && IsDisplayingActivities && m_locationActivitiesPanel.LocationName.CompareTo(namePanel.LocationName) == 0)
            {
                HideActivitiesPanel();
            }
        }


        GUIEffect.OnEffectCompletedHandler GetRemoveMapLocatioNameDelegate(LocationNamePanel namePanel)
        {
            // The closure captures this specific panel, so a fade completing later removes the
            // panel it was attached to.
            return delegate(GUIEffect effect)
            {
                RemoveMapLocationName(namePanel);
            };
        }


        public void RemoveAllMapLocationNames()
        {
            if (m_locationNames == null)
            {
                return;
            }

            // The keys are copied because RemoveMapLocationName deletes from the dictionary inside
            // the loop. ContainsKey checks again in case an earlier removal already took a key
            // out.
            MapLocation[] mapLocationKeyArray = new MapLocation[m_locationNames.Count];
            m_locationNames.Keys.CopyTo(mapLocationKeyArray, 0);

            for (int i = 0; i < mapLocationKeyArray.Length; ++i)
            {
                if (m_locationNames.ContainsKey(mapLocationKeyArray[i]))
                {
                    RemoveMapLocationName(m_locationNames[mapLocationKeyArray[i]]);
                }
            }
        }


        void RemoveMapLocationName(LocationNamePanel _namePanel)
        {
            if (_namePanel == null)
            {
                return;
            }

            // Both containers come off Root whichever one was used. The text is also removed from
            // both containers, because a purchasable panel keeps it in PriceContainer and others
            // in NameContainer.
            Root.Remove(_namePanel.NameContainer);
            Root.Remove(_namePanel.PriceContainer);

            if (TapArea.OrientationHasBackground(_namePanel.Orientation))
            {
                _namePanel.NameContainer.Remove(_namePanel.NameBackground);
            }

            _namePanel.NameContainer.Remove(_namePanel.Text);
            _namePanel.PriceContainer.Remove(_namePanel.Text);

            if (_namePanel.Icon != null)
            {
                _namePanel.PriceContainer.Remove(_namePanel.Icon);
            }

            if (_namePanel.FadeEffect != null)
            {
                _namePanel.NameContainer.RemoveEffect(_namePanel.FadeEffect);
            }

            if (_namePanel.PriceFadeEffect != null)
            {
                _namePanel.PriceContainer.RemoveEffect(_namePanel.PriceFadeEffect);
            }

            // References are cleared and IsDisplaying is reset so the panel object holds no GUI
            // objects after removal.
            _namePanel.NameBackground = null;
            _namePanel.Text = null;
            _namePanel.Icon = null;
            _namePanel.NameContainer = null;
            _namePanel.PriceContainer = null;
            _namePanel.FadeEffect = null;
            _namePanel.PriceFadeEffect = null;
            _namePanel.WorldPositionLocationTransform = null;
            _namePanel.IsDisplaying = false;

            // The panel is unregistered and the snapshot array is rebuilt so Update stops visiting
            // it.
            m_locationNames.Remove(_namePanel.mapLocation);
            locationNamePanels = new LocationNamePanel[m_locationNames.Count];
            m_locationNames.Values.CopyTo(locationNamePanels, 0);
        }



        public void HideActivitiesPanel()
        {
            // The call does nothing unless the panel exists and is showing.
            if (m_locationActivitiesPanel == null || !m_locationActivitiesPanel.IsDisplaying)
            {
                return;
            }

            if (m_locationActivitiesPanel.FadeEffect != null)
            {
                m_locationActivitiesPanel.NameContainer.RemoveEffect(m_locationActivitiesPanel.FadeEffect);
            }

            // After a 0.5-second fade out, the completion handler removes the panel. The handler
            // captures the field, not the current panel object.
            m_locationActivitiesPanel.FadeEffect = new GUIFadeInOutEffect(0.0f, 1.0f);
            m_locationActivitiesPanel.FadeEffect.SetTransitionDurations(0.5f);

            m_locationActivitiesPanel.FadeEffect.OnEffectCompleted += delegate(GUIEffect effect)
            {
                RemoveActivitiesPanel(m_locationActivitiesPanel);
            };

            m_locationActivitiesPanel.NameContainer.AddEffect(m_locationActivitiesPanel.FadeEffect);
            m_locationActivitiesPanel.FadeEffect.Rehide();

            // Cleared at once, so a new DisplayLocationActivities call is allowed during the fade
            // and removes the fading container itself.
            m_locationActivitiesPanel.IsDisplaying = false;
        }


        /// <summary>
        /// The one activities panel object is reused across displays, so its fields are reset here
        /// rather than the object being replaced. Its container is emptied and detached, and its
        /// image list is emptied but kept.
        /// </summary>
        public void RemoveActivitiesPanel(LocationActivitiesPanel _panel)
        {
            if (_panel == null)
            {
                return;
            }

            if (_panel.NameContainer != null)
            {
                Root.Remove(_panel.NameContainer);

                if (_panel.FadeEffect != null)
                {
                    _panel.NameContainer.RemoveEffect(_panel.FadeEffect);
                }

                _panel.NameContainer.Clear();
            }
            
            _panel.Text = null;
            _panel.NameContainer = null;
            _panel.FadeEffect = null;
            _panel.WorldPositionLocationTransform = null;
            _panel.mapLocation = null;
            _panel.IsDisplaying = false;

            if(_panel.ActivityImages != null )
            {
                _panel.ActivityImages.Clear();
            }
        }

        /// <summary>
        /// Where text sits inside a name container. GetTextAlignmentForOrientation chooses it and
        /// DisplayMapLocationName lays out by it.
        /// </summary>
        public enum NamePanelTextAligment
        {
            Centre,
            Left,
            Right
        }


        /// <summary>
        /// Bundles everything built for one location's floating label: the GUI objects to detach
        /// later, the fade effects to replace, and the transform and orientation used to reposition
        /// it each frame and to rebuild it on resize.
        /// </summary>
        public class LocationNamePanel
        {
            public MapLocation mapLocation;
            public string LocationName;
            public bool IsDisplaying;
            public bool IsLocked;
            public GUIText Text;
            public GUIImage Icon;
            public GUIContainer NameContainer;
            public GUIContainer PriceContainer;
            public GUIContainer PadlockContainer;
            public GUIImage NameBackground;
            public GUIEffect FadeEffect;
            public GUIEffect PriceFadeEffect;
            public Transform WorldPositionLocationTransform;
            public TapArea.NamePanelOrientation Orientation;
            public NamePanelTextAligment Alignment;
        }

        /// <summary>
        /// Reuses the name panel fields for the single activities panel and adds the container and
        /// images for the activity icons.
        /// </summary>
        public class LocationActivitiesPanel : LocationNamePanel
        {
            public GUIContainer ActivityContainer;

            public List<GUIImage> ActivityImages;
        }
    }
}
