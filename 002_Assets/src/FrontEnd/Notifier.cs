/*
 * Builds and shows the front end's short-lived notifications: a save confirmation, corner icon
 * banners that slide in from the right, the "newly available" banner filled from the UnlockManager
 * queues, and the confirmation dialogs and challenge popup. The static notifierContainer holds the
 * one corner notifier on screen. ShowSaveNotifier, ShowNotifier and ShowBasicNotifier each detach
 * the previous notifier before building a new one, and clear the field again when their effect
 * completes. BuildNewItemInfo dequeues what it shows, so each call moves on to the next pending
 * unlocks. CheckPetStats refills the PetNeeds queue that BuildNewItemInfo reads last. Button
 * handlers then switch screens, open popups or start a level load.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using GUIEngine;
using Rendering;
using GameCodeShared;
using GUIText = GUIEngine.GUIText;
using GUILayer = GUIEngine.GUILayer;

namespace FrontEnd
{
    /// <summary>
    /// Displays notifications to the player
    /// </summary>
    class Notifier
    {
        #region Private typedefs

        /// <summary>
        /// Icon button for banner entries. Its default size is the square NotifierButtonSize, a
        /// fifth of the screen height per side.
        /// </summary>
        public class NotifierButton : StandardButton
        {
            public NotifierButton(String _resource)
                : base(NotifierButtonSize, new GUIImage(SafeTexture(_resource)))
            {

            }
            /// <summary>
            /// Keeps the notifier height and scales the width. For example, a height of 100 and an
            /// aspect ratio of 1.5 give a 150 by 100 button.
            /// </summary>
            public NotifierButton(String _resource, float _aspectRatio)
                : base(NotifierButtonSize.y * _aspectRatio, NotifierButtonSize.y, new GUIImage(SafeTexture(_resource)))
            {
            }
            /// <summary>
            /// Looks up the named texture and falls back to "GUI_Empty" if the lookup throws. A
            /// missing icon, such as one named after an enum value with no art, then gives a blank
            /// button instead of an exception while the banner is built.
            /// </summary>
            private static GUIImage SafeTexture(String _resource)
            {
                Texture2D combinedImage;
                try
                {
                    combinedImage = ResTexture2D.Get(_resource);
                }
                catch
                {
                    combinedImage = ResTexture2D.Get("GUI_Empty");
                }
                return new GUIImage(combinedImage);
            }
        }

        #endregion

        #region Private functions - event handlers

        /// <summary>
        /// Runs when a challenge icon in the new-items banner is released. It locks the map camera,
        /// pauses the home screen notifier, builds the challenge text and opens
        /// BuildChallengePopup. That popup's OK handler sets the camera back to Idle and resumes
        /// the notifier, so the two must stay paired.
        /// </summary>
        private static void ChallengeButtonCallback(MapLogic logic, IChallengeSetup baseChallenge, UnlockManager.ChallengeUnlockDescription challengeDescription)
        {
            // logic is null when no "Script" object with a MapLogic existed when the button was
            // built. The camera is then left alone, and GetChallengeLocation logs an error and
            // returns an empty location line.
            if (logic != null)
            {
                // Lock the camera so it can't move until we have a proper popup
                logic.state = CameraState.Locked;
            }

            // Stop the notifier from constantly updating in the background
            GUI.HomeScreen.PauseNotifier();

            // Find where the challenge is
            string location = GetChallengeLocation(logic, baseChallenge.ID, GameCodeShared.Extensions.IsAgilityChallenge(baseChallenge.ID));
            // The message starts with the title line and then "Challenge: ", followed by the item
            // or challenge name on the same line.
            string message = GUI.Local("New_Challenge_Title") + "\n" + GUI.Local("Challenge") + ": ";
            
            // Agility challenges show the unlocked item's localized name and the location only,
            // without medal thresholds.
            if (GameCodeShared.Extensions.IsAgilityChallenge(baseChallenge.ID))
            {
                // Don't show goal counts for agility challenges
                message += GUI.Local(challengeDescription.item.ToString()) + "\n" + location;
            }
            else
            {
                // Shared separator, so each medal line reads as the medal name, the localized
                // "requires" word and that reward's PointsNeededText.
                string count = " " + GUI.Local("GUI_Requires") + " ";
                string bronze = GUI.Local("GUI_Bronze_Medal") + count + baseChallenge.BronzeReward.PointsNeededText;
                string silver = GUI.Local("GUI_Silver_Medal") + count + baseChallenge.SilverReward.PointsNeededText;
                string gold = GUI.Local("GUI_Gold_Medal") + count + baseChallenge.GoldReward.PointsNeededText;

                // Gives name, location, a blank line, then the bronze, silver and gold lines, one
                // per line.
                message += GUI.Local(baseChallenge.Name) + "\n" + location + "\n\n" + bronze + "\n" + silver + "\n" + gold;
            }

            // Make sure the popup is in charge input-wise
            Popup.ShowPopup(() => BuildChallengePopup(message));
        }

        #endregion


        #region Functions - public static

        /// <summary>
        /// Show a save confirmation notifier...
        /// </summary>
        public static void ShowSaveNotifier()
        {
            // The cast requires the active screen to be a FrontEndScreen. The screen is captured
            // here so the completion handler restores the screen that was active when the save
            // started.
            FrontEndScreen currentScreen = (FrontEndScreen)GUI.ScreenManager.ActiveScreen;

            // Only one corner notifier is kept; any earlier one is removed before this one is
            // built.
            if (notifierContainer != null)
            {
                notifierContainer.Detach();
                notifierContainer = null;
            }

            notifierContainer = new GUIContainer();

            SaveButton saveButton = new SaveButton();

            notifierContainer.Layout.Begin();
            notifierContainer.Layout.Add(saveButton, GUILocation.BottomRight);
            notifierContainer.Layout.End();
         
            // Fades in for 0.25 s, holds for 0.8 s and fades out for 0.25 s, so the save icon is
            // visible for about 1.3 s.
            GUIFadeInOutEffect fadeEffect = new GUIFadeInOutEffect();
            fadeEffect.SetDurations(0.25f, 0.8f, 0.25f);

            // On completion, removes the container, tells the tutorial the save finished, and
            // shows again what was hidden below for the photo and mini-game screens.
            fadeEffect.OnEffectCompleted += (GUIEffect effect) =>
            {
                // The null check skips all of this when the field has already been cleared.
                if (notifierContainer != null)
                {
                    notifierContainer.Detach();
                    notifierContainer = null;

                    GameCodeShared.Tutorial.SaveComplete(currentScreen);

                    if (currentScreen == GUI.PhotoCatScreen)
                    {
                        GUI.PhotoCatScreen.ShowPhotoButton();
                    }
                    else if (currentScreen == GUI.MiniGameScreen)
                    {
                        GUI.MiniGameScreen.ShowNeeds();
                    }
                }
            };

            notifierContainer.AddEffect(fadeEffect);
            fadeEffect.Show();

            notifierContainer.LayerBias = GUILayer.Text;
            // Placed in the bottom-right corner, pulled in by the border offset on both axes. Both
            // axes are scaled by the screen width, so the horizontal and vertical margins are
            // equal in pixels.
            currentScreen.Root.Layout.Add(notifierContainer, GUILocation.BottomRight, new Vector2(-GUIDefaultStyle.BorderXOffset * GUI.Bounds.Width, -GUIDefaultStyle.BorderXOffset * GUI.Bounds.Width));

            // Hides elements that would sit under the save icon while it shows. The completion
            // handler only brings back the photo button and the needs display. The tutorial is not
            // re-shown here.
            if (currentScreen == GUI.FreePlayOverlayScreen || currentScreen == GUI.HomeScreen || currentScreen == GUI.s_stageMainScreen)
            {
                Tutorial.HideTutorial();
            }
            else if (currentScreen == GUI.PhotoCatScreen)
            {
                GUI.PhotoCatScreen.HidePhotoButton();
            }
            else if (currentScreen == GUI.MiniGameScreen)
            {
                GUI.MiniGameScreen.HideNeeds();
            }
        }

        /// <summary>
        /// Same as the three-argument overload, placed exactly at the bottom-right corner.
        /// </summary>
        public static void ShowBasicNotifier(string iconName, Action callback)
        {
            ShowBasicNotifier(iconName, callback, Vector2.zero);
        }

        /// <summary>
        /// Rebuilds PetNeeds with at most one entry, the cat's most pressing need. Sleepiness is
        /// the starting candidate. While the cat sleeps, sleepiness is always queued. Otherwise
        /// hunger, thirst or dirtiness replaces it only if it is at least 0.85 and above the
        /// current best. Example: sleep 0.5, hunger 0.9, thirst 0.95 gives Thirst. Sleep 0.9 with
        /// hunger 0.88 keeps Sleepiness. Sleep 0.3 with everything else below 0.85 queues nothing.
        /// </summary>
        public static void CheckPetStats()
        {
            // Cleared first so an old need never survives a call, even when GameState.Cat is null.
            UnlockManager.PetNeeds.Clear();

            if (GameState.Cat != null)
            {
                // Food, Drink, Dirt
                int notifierNeedsCount = 3;
                NeedsAndStats[] needs = new NeedsAndStats[] { NeedsAndStats.Hunger, NeedsAndStats.Thirst, NeedsAndStats.Dirtiness };

                // Sleep
                NeedsAndStats mostPressingNeed = NeedsAndStats.Sleepiness;

                float highestNeedLevel = GameState.Cat.Needs.GetNeed(NeedsAndStats.Sleepiness);

                // While sleeping, the other needs are not compared at all.
                if (!GameState.Cat.IsSleeping)
                {
                    for (int i = 0; i < notifierNeedsCount; i++)
                    {
                        float needLevel = GameState.Cat.Needs.GetNeed(needs[i]);

                        if (needLevel >= 0.85f)
                        {
                            // Strict comparison, so on a tie the candidate found first wins, with
                            // sleepiness ahead of all three.
                            if(needLevel > highestNeedLevel)
                            {
                                mostPressingNeed = needs[i];
                                highestNeedLevel = needLevel;
                            }
                        }
                    }
                }

                // The 0.85 test is repeated here because the sleepiness baseline itself may be
                // below the threshold.
                if (highestNeedLevel >= 0.85f || GameState.Cat.IsSleeping)
                {
                    UnlockManager.PetNeeds.Enqueue(mostPressingNeed);
                }
            }
        }

        /// <summary>
        /// Shows an icon and text banner in the bottom-right corner that slides in over 0.5 s,
        /// stays for 3 s and slides out over 0.5 s. It is then detached and the shared field is
        /// cleared.
        /// </summary>
        public static void ShowNotifier(string iconName, string text, bool isGreen, Vector2 offset, Action callback = null)
        {
            FrontEndScreen currentScreen = (FrontEndScreen)GUI.ScreenManager.ActiveScreen;

            if (notifierContainer != null)
            {
                notifierContainer.Detach();
                notifierContainer = null;
            }

            notifierContainer = CreateNotifier(iconName, text, isGreen, callback, offset);

            // The slide distance equals the starting Translation set below: the container width
            // minus offset.x.
            GUISlideInOutEffect slideEffect = new GUISlideInOutEffect(notifierContainer.Size.x - offset.x, 0.0f);
            slideEffect.SetDurations(0.5f, 3, 0.5f);
            slideEffect.SetDelays(0.0f, 0.0f);

            // Completion clears the shared field, so a later Show call starts from an empty slot.
            slideEffect.OnEffectCompleted += (GUIEffect effect) =>
            {

                notifierContainer.Detach();
                notifierContainer = null;
            };

            notifierContainer.AddEffect(slideEffect);
            slideEffect.Show();

            // Starts shifted by the same distance the slide effect covers, then it is added to the
            // screen at the corner plus offset.
            notifierContainer.Translation = new Vector2(notifierContainer.Size.x - offset.x, 0.0f);
            notifierContainer.LayerBias = GUILayer.Text;
            currentScreen.Root.Layout.Add(notifierContainer, GUILocation.BottomRight, offset);
        }

        /// <summary>
        /// Builds a banner with the alert-style button on top and, when the text is not empty, a
        /// backing plate with the text below it. It is also used to build the achievement entry
        /// inside BuildNewItemInfo.
        /// </summary>
        private static GUIContainer CreateNotifier(string iconName, string text, bool isGreen, Action callback, Vector2 offset)
        {
            GUIBanner bannerContainer = new GUIBanner();

            GUIText textArea = new GUIText(GUIFonts.Smaller, text);

            // Passes ID 0. Building the button also plays the counter sound.
            StandardButton notificationButton = CreateNotificationButton(isGreen, 0, iconName, callback);

            bannerContainer.Layout.Begin();

            GUIContainer textContainer = null;

            // With empty text no plate is created, and the banner holds only the button.
            if (textArea.Text != string.Empty)
            {
                textContainer = new GUIContainer();
                textContainer.Background = new GUIImage(ResTexture2D.Get("GUI_coin_backing"));
                // The plate is 24 units wider than the text and 15% taller. Text measuring 200 by
                // 40 gets a 224 by 46 plate.
                textContainer.ASize = new Vector2(textArea.Size.x + 24.0f, textArea.Size.y * 1.15f);
                textContainer.Layout.Add(textArea, GUILocation.Centre);

                bannerContainer.Layout.Add(textContainer, GUILocation.Bottom);
                bannerContainer.Layout.Add(notificationButton, GUILocation.Top);
                bannerContainer.Layout.End();

                // The offset of a tenth of the default button height is set once the layout has
                // been ended.
                textContainer.AOffset = new Vector2(0.0f, StandardButton.DefaultSize.y * -0.1f);
            }
            else
            {
                bannerContainer.Layout.Add(notificationButton, GUILocation.Top);
                bannerContainer.Layout.End();
            }

            return bannerContainer;
        }

        /// <summary>
        /// Show a notifier with a single icon button
        /// </summary>
        public static void ShowBasicNotifier(string iconName, Action callback, Vector2 offset)
        {
            // Same slide timing and placement as ShowNotifier, but the container holds a single
            // NotifierButton and no text.
            FrontEndScreen currentScreen = (FrontEndScreen)GUI.ScreenManager.ActiveScreen;

            if (notifierContainer != null)
            {
                notifierContainer.Detach();
                notifierContainer = null;
            }

            notifierContainer = new GUIContainer();

            NotifierButton notificationButton = new NotifierButton(iconName);
            // Without a callback, no release handler is attached to the button.
            if (callback != null)
            {
                notificationButton.ButtonReleased += (object _sender, GUIButton.ButtonEventArgs _args) =>
                {

                    // The notifier is removed and the field cleared before the callback runs. The
                    // callback therefore starts with no corner notifier tracked.
                    if (notifierContainer != null)
                    {
                      notifierContainer.Detach(); 
                      notifierContainer = null;
                    }

                    callback();

                };
            }

            notifierContainer.Layout.Begin();
            notifierContainer.Layout.Add(notificationButton, GUILocation.Centre);
            notifierContainer.Layout.End();

            GUISlideInOutEffect slideEffect = new GUISlideInOutEffect(notifierContainer.Size.x - offset.x, 0.0f);
            slideEffect.SetDurations(0.5f, 3, 0.5f);
            slideEffect.SetDelays(0.0f, 0.0f);

            // Completion removes the container and clears the field, as in ShowNotifier.
            slideEffect.OnEffectCompleted += (GUIEffect effect) =>
            {

                notifierContainer.Detach();
                notifierContainer = null;
            };

            notifierContainer.AddEffect(slideEffect);
            slideEffect.Show();

            notifierContainer.Translation = new Vector2(notifierContainer.Size.x - offset.x, 0.0f);
            notifierContainer.LayerBias = GUILayer.Text;
            currentScreen.Root.Layout.Add(notifierContainer, GUILocation.BottomRight, offset);
        }

        /// <summary>
        /// Builds the "newly available" banner. It returns null while the tutorial index is valid
        /// or when nothing is pending. Exactly one category is used per call, in priority order:
        /// one achievement, the notifications button, up to three cats, up to three challenges, up
        /// to three items, the shop, then one pet need. Entries shown are dequeued, and anything
        /// not shown stays queued for a later call.
        /// </summary>
        public static NotifierBanner BuildNewItemInfo(float _delay)
        {
            // During the intro, pending cats, challenges, items and the shop flag are thrown away,
            // so they are never announced later. Achievements and pet needs are left queued.
            if (Tutorial.IsIndexValid())
            {
                // If we're not finished the intro, we don't want to tease these
                UnlockManager.NewCats.Clear();
                UnlockManager.NewChallenges.Clear();
                UnlockManager.NewItems.Clear();
                UnlockManager.HasNewShopItems = false;
                return null;
            }
            
            NotifierBanner notifier = new NotifierBanner();            
            // Lifetime of 6 s with 0.6 s fades. KeepOnTouch is set on the banner.
            notifier.LifeTime = 6.0f;
            notifier.FadeIn = 0.6f;
            notifier.FadeOut = 0.6f;
            notifier.TextPadding = Vector2.zero;
            notifier.KeepOnTouch = true;

            GUIText textArea = new GUIText(GUIFonts.Smaller, GUI.Local("GUI_Newly_Available"));

            GUIContainer itemGrid = new GUIContainer();

            // Achievements go at the front
            bool itemAdded = false;
            // itemAdded is still false here, so the achievement check always runs first.
            if (!itemAdded)
            {
                if (UnlockManager.NewAchievements.Count > 0)
                {  
                    // Set the text to nothing; the banner will be styled as a banner
                    textArea.Text = string.Empty;
                    // Only one achievement per call. It is shown as a green nested banner carrying
                    // the achievement name, and the outer text plate is suppressed.
                    AchievementID id = UnlockManager.NewAchievements.Dequeue();
                    itemGrid.Add(CreateNotifier(id.GetIconName(), AchievementManager.Get().GetAchievementName(id), true, null, Vector2.zero));
                    itemAdded = true;
                }
            }

            // Notifications are next
            if (!itemAdded)
            {
                // The notifications entry needs a non-empty notification list and
                // NotificationManager's permission to appear in the notifier.
                if (GameState.Notifications != null && GameState.Notifications.Count > 0 && itemGrid.Children.Count < 3 && NotificationManager.Instance.ShowNewNotificationInNotifier)
                {  
                    textArea.Text = GUI.Local("New_Notifications");
                    GUIButton buttonNotifications = CreateNotificationButton();
                    itemGrid.Add(buttonNotifications);
                    itemAdded = true;
                }
            }

            // Then new cats
            if (!itemAdded)
            {
                // The heading is set before the queue is checked. If no cat is added, the next
                // category overwrites it.
                textArea.Text = GUI.Local("New_Pets");
                // Takes at most three cats. With five queued, three are shown now and two on the
                // next call.
                while (itemGrid.Children.Count < 3 && UnlockManager.NewCats.Count > 0)
                {
                    GUIButton buttonCat = CreateCatButton(UnlockManager.NewCats.Dequeue());
                    itemGrid.Add(buttonCat);
                    itemAdded = true;
                }
            }

            // Challenges are next
            if (!itemAdded)
            {
                textArea.Text = GUI.Local("New_Challenges");
                // Takes up to three challenges, the same way as cats.
                while (itemGrid.Children.Count < 3 && UnlockManager.NewChallenges.Count > 0)
                {
                    GUIButton buttonChallenge = CreateChallengeButton(UnlockManager.NewChallenges.Dequeue());
                    itemGrid.Add(buttonChallenge);
                    itemAdded = true;
                }
            }

            // Then new items
            if (!itemAdded)
            {
                textArea.Text = GUI.Local("New_Items");
                // Takes up to three items, the same way as cats.
                while (itemGrid.Children.Count < 3 && UnlockManager.NewItems.Count > 0)
                {
                    GUIButton buttonProduct = CreateInventoryButton(UnlockManager.NewItems.Dequeue());
                    itemGrid.Add(buttonProduct);
                    itemAdded = true;
                }
            }

            // Then new shop items
            if (!itemAdded)
            {
                // The shop flag is reset as soon as its button is built, so the shop is announced
                // once per time the flag is set.
                if (itemGrid.Children.Count < 3 && UnlockManager.HasNewShopItems)
                {
                    textArea.Text = GUI.Local("New_Shop_Unlocks");
                    UnlockManager.HasNewShopItems = false;
                    GUIButton buttonShop = CreateShopButton();
                    itemGrid.Add(buttonShop);
                    itemAdded = true;
                }
            }
            
            if (!itemAdded)
            {
                // The loop breaks after the first need, so at most one need button is shown.
                // CreateNeedsButton writes the need's text through the ref parameter.
                while (itemGrid.Children.Count < 3 && UnlockManager.PetNeeds.Count > 0)
                {
                    NeedsAndStats need = UnlockManager.PetNeeds.Dequeue();
                    
                    // Releasing the need button sets ForceCareItem on the free play overlay and
                    // starts a load through the loading screen. The load swaps GUI resource
                    // groups, moves the pet home if needed and loads the main interaction level.
                    GUIButton buttonNeeds = CreateNeedsButton(need, ref textArea, () => 
                    {
                        GUI.FreePlayOverlayScreen.ForceCareItem = true;
                        GUI.LoadingScreen.Go(() =>
                            {
                                // Unload these to save memory
                                GameController.ResManager.UnloadGroup("GUIMapOnly");
                                GameController.ResManager.UnloadGroup("GUITricks");
                                GameController.ResManager.UnloadGroup("GUIStage");
                                
                                GameController.ResManager.LoadGroup("GUICats");
                                GameController.ResManager.LoadGroup("GUIDogs");
                                GameController.ResManager.LoadGroup("GUIBears");
                                GameController.ResManager.LoadGroup("GUICollars");
                                GameController.ResManager.LoadGroup("GUIPendants");
                                GameController.ResManager.LoadGroup("GUISmallBalls");
                                GameController.ResManager.LoadGroup("GUILargeBalls");
                                GameController.ResManager.LoadGroup("GUISkipping");
                                GameController.ResManager.LoadGroup("GUIFlyingDiscs");
                                GameController.ResManager.LoadGroup("GUIStageProps");
                                Resources.UnloadUnusedAssets();
                                
                                // If either the home or the last location is the stage
                                // environment, both are reset to the initial environment. The
                                // current and free play map locations are both set to "DogCity".
                                if (GameState.HomeEnvironment == UnlockableItemID.Environment_Stage|| GameState.LastMapLocation == UnlockableItemID.Environment_Stage)
                                {
                                    // Map locations are read on demand before the "DogCity"
                                    // lookup.
                                    if(MapLogic.MapLocations == null)
                                    {
                                        MapLogic.ReadMapLocations();
                                    }

                                    GUI.CurrentLocationScreen.CurrentMapLocation = new MapLocation(MapLogic.MapLocations["DogCity"]);
                                    GUI.FreePlayScreen.CurrentMapLocation = new MapLocation(GUI.CurrentLocationScreen.CurrentMapLocation);
                                    GUI.FreePlayScreen.m_IsChallenges = false;
                                    GameState.HomeEnvironment = GameController.InitialEnvironment;
                                    GameState.LastMapLocation = GameController.InitialEnvironment;
                                }
                                
                                // The home environment is loaded and the SkipToNeedsGUI action
                                // applied before the level load starts.
                                GameController.LoadHomeEnvironment(GameCodeShared.GameState.LastMapLocation);
                                MainInteractionScript.ApplyAction("SkipToNeedsGUI");
                                LevelLoader.LoadLevel("MainInteraction");
                            },
                            GUI.FreePlayOverlayScreen,
                            true);
                    });
                    // Stop the screen from immediately disappearing
                    notifier.LifeTime = GUIEffect.Forever;
                    // The banner's lifetime was made unlimited just above, so it waits for the
                    // player.
                    itemGrid.Add(buttonNeeds);
                    itemAdded = true;
                    break;
                }
            }

            // Nothing added means nothing to show, and null is returned.
            if (itemGrid.Children.Count > 0)
            {
                // Add a grid layout
                GridLayout layout = new GridLayout(1, itemGrid.Children.Count);
                itemGrid.Layout = layout;
                notifier.Add(itemGrid);

                notifier.Layout.Begin();

                GUIContainer textContainer = null;

                // Empty text, as in the achievement case, leaves only the grid with no plate.
                if (textArea.Text != string.Empty)
                {
                    textContainer = new GUIContainer();
                    textContainer.Background = new GUIImage(ResTexture2D.Get("GUI_coin_backing"));
                    textContainer.ASize = new Vector2(textArea.Size.x + 24.0f, textArea.Size.y * 1.15f);
                    textContainer.Layout.Add(textArea, GUILocation.Centre);

                    notifier.Layout.Add(textContainer, GUILocation.Bottom);
                    notifier.Layout.Add(itemGrid, GUILocation.Top);
                    notifier.Layout.End();

                    textContainer.AOffset = new Vector2(0.0f, StandardButton.DefaultSize.y * -0.1f);
                }
                else
                {
                    notifier.Layout.Add(itemGrid, GUILocation.Top);
                    notifier.Layout.End();
                }

                // Slides in across the banner's width after _delay seconds. This effect's hold
                // phase has no end.
                GUISlideInOutEffect fadeEffect = new GUISlideInOutEffect(notifier.Size.x, 0.0f);
                fadeEffect.SetDurations(0.5f, GUIEffect.Forever, 0.5f);
                fadeEffect.SetDelays(_delay, 0.0f);
                notifier.AddEffect(fadeEffect);
                fadeEffect.Show();

                // Starts shifted right by its own width, matching the slide distance.
                notifier.Translation = new Vector2(notifier.Size.x, 0.0f);

                return notifier;
            }
            return null;
        }

        /// <summary>
        /// Build a clickable notification button.
        /// </summary>
        public static StandardButton CreateNotificationButton(bool isGreen, int id, string iconName, Action onReleased)
        {
            GUI.PlayOneShot(GUISounds.Counter);

            StandardButton notifier;
            if (!isGreen)
            {
                notifier = new StandardButton(StandardButton.DefaultSize, new GUIImage(ResTexture2D.Get("GUI_AlertBacking")), new GUIImage(ResTexture2D.Get("GUI_AlertBackingHighlight")), null);
            }
            else
            {
                notifier = new StandardButton(StandardButton.DefaultSize, new GUIImage(ResTexture2D.Get("GUI_AlertBackingGreen")), new GUIImage(ResTexture2D.Get("GUI_AlertBackingGreenHighlight")), null);
            }

            // Callers such as CreateNeedsButton use the ID to carry the need's enum value.
            notifier.ID = id;

            GUIImage icon = new GUIImage(ResTexture2D.Get(iconName));

            // The highlight blinks through alphas 0, 1, 0, 1 on a 0.5 s cycle, holds with no end
            // and fades out over 0.75 s.
            GUIBasicEffect colourChange = new GUIBasicEffect();
            colourChange.SetDurations(0.0f, GUIEffect.Forever, 0.75f);
            colourChange.SetKeyAlphas(new float[] { 0, 1, 0, 1 });
            colourChange.ControlOwnerVisible = false;
            colourChange.SetCycleTime(0.5f);

            GUIImage highlight;

            if (!isGreen)
            {
                highlight = new GUIImage(ResTexture2D.Get("GUI_AlertBackingHighlight"));
            }
            else
            {
                highlight = new GUIImage(ResTexture2D.Get("GUI_AlertBackingGreenHighlight"));
            }

            // The highlight image uses the same colour variant as the backing and covers the full
            // default button size.
            highlight.ASize = StandardButton.DefaultSize;
            highlight.AddEffect(colourChange);

            // Layout the elements
            notifier.Layout.Add(highlight, GUILocation.Centre);
            // The icon is 75% of the button height, anchored to the bottom and moved by a tenth of
            // the button height.
            icon.ASize = new Vector2(notifier.Size.y * 0.75f, notifier.Size.y * 0.75f);
            notifier.Layout.Add(icon, GUILocation.Bottom, new Vector2(0, -notifier.Size.y * 0.1f));

            if (onReleased != null)
            {
                notifier.ButtonReleased += (object _sender, GUIButton.ButtonEventArgs _args) =>
                {
                    onReleased();
                };
            }

            // Starts the highlight effect.
            colourChange.Reshow();

            return notifier;
        }

        /// <summary>
        /// Scans every map location's activities for the challenge and returns the localized
        /// "Island: name" or "Location: name" for the first match. It returns an empty string and
        /// logs an error if mapLogic is null or no activity lists the challenge. Only the null test
        /// uses mapLogic; the scan reads the static MapLogic.MapLocations.
        /// </summary>
        public static string GetChallengeLocation(MapLogic mapLogic, ChallengeID challengeID, bool isIsland)
        {
            if (mapLogic == null)
            {
                Dbg.LogError("No maplogic when adding notifier button for challenge " + challengeID.ToString());
            }
            else
            {
                foreach (KeyValuePair<string, MapLocation> mapLocation in MapLogic.MapLocations)
                {
                    // Locations without activities and null activity entries are skipped rather
                    // than treated as errors.
                    if (mapLocation.Value.LocationActivities == null)
                        continue;

                    foreach (MapLocationActivity mapActivity in mapLocation.Value.LocationActivities)
                    {
                        if (mapActivity == null)
                            continue;

                        foreach (ChallengeID tempData in mapActivity.Challenges)
                        {
                            if (tempData == challengeID)
                            {
                                if(isIsland)
                                {
                                    // Agility challenges use the location's island string instead
                                    // of its location string.
                                    return GUI.Local("Island") + ": " + GUI.Local(mapLocation.Value.LocIslandString);
                                }
                                else
                                {
                                    return GUI.Local("Location") + ": " + GUI.Local(mapLocation.Value.LocString);
                                }
                            }
                        }
                    }
                }

                Dbg.LogError("challenge " + challengeID.ToString() + " not found on the map");
            }

            return string.Empty;
        }

        private static NotifierButton CreateShopButton()
        {
            // The shop icon is shrunk to 85% of its size and re-added centred on the button.
            NotifierButton button = new NotifierButton("GUI_Shop");
            button.IconImg.ASize = new Vector2(button.IconImg.Size.x * 0.85f, button.IconImg.Size.y * 0.85f);
            button.Layout.Add(button.IconImg, GUILocation.Centre);

            button.ButtonReleased += (object _sender, GUIButton.ButtonEventArgs _args) =>
            {
                GUI.ShowShop();
            };

            return button;
        }

        private static NotifierButton CreateInventoryButton(UnlockableItemID _id)
        {
            // The icon name is "GUI_" followed by the enum name. A missing texture falls back to
            // the empty image.
            String imagename = "GUI_" + _id.ToString();
            NotifierButton button = new NotifierButton(imagename);
            button.ButtonReleased += (object _sender, GUIButton.ButtonEventArgs _args) =>
            {
                // The collection page is cleared before the item is chosen, then the collection
                // screen is shown on that item.
                GUI.CollectionScreen.ClearPageToShow();
                GUI.CollectionScreen.ItemToShow(_id);
                GUI.ScreenManager.ShowScreen(GUI.CollectionScreen);
            };
            return button;
        }

        /// <summary>
        /// The cat ID only picks the icon; releasing the button opens the collection without
        /// selecting that cat.
        /// </summary>
        private static NotifierButton CreateCatButton(CatID _id)
        {
            string imagename = "GUI_" + _id.ToString();
            NotifierButton button = new NotifierButton(imagename);
            button.ButtonReleased += (object _sender, GUIButton.ButtonEventArgs _args) =>
            {
                GUI.ShowCollection();
            };
            return button;
        }

        private static NotifierButton CreateChallengeButton(UnlockManager.ChallengeUnlockDescription challengeDescription)
        {
            // The challenge setup and the MapLogic on the "Script" object are looked up when the
            // button is built. The release handler uses those captured values.
            IChallengeSetup baseChallenge = GameController.GetChallenge(challengeDescription.challenge);
            NotifierButton button = new NotifierButton(baseChallenge.ImageName);

            GameObject o = GameObject.Find("Script");
            MapLogic map = null;
            if (o != null)
            {
                map = o.GetComponent<MapLogic>();
            }

            button.ButtonReleased += (object _sender, GUIButton.ButtonEventArgs _args) =>
            {
                ChallengeButtonCallback(map, baseChallenge, challengeDescription);
            };

            return button;
        }

        /// <summary>
        /// Writes the need's localized text into the caller's GUIText through the ref parameter and
        /// returns a red button whose ID is the need. Hunger, thirst and dirtiness have their own
        /// icons; any other value, sleepiness included, gets the energy text and bolt icon.
        /// </summary>
        public static StandardButton CreateNeedsButton(NeedsAndStats _need, ref GUIText _text, Action _onReleased)
        {
            switch (_need)
            {
                case NeedsAndStats.Hunger:
                    _text.Text = GUI.Local("Need_Hunger_Low"); 
                    return CreateNotificationButton(false, (int)_need, "GUI_Food_Icon", _onReleased);
                case NeedsAndStats.Thirst:
                    _text.Text = GUI.Local("Need_Thirst_Low");
                    return CreateNotificationButton(false, (int)_need, "GUI_Drink_Icon", _onReleased);
                case NeedsAndStats.Dirtiness:
                    _text.Text = GUI.Local("Need_Dirtiness_Low");
                    return CreateNotificationButton(false, (int)_need, "GUI_Cleaning_Icon", _onReleased);
                default:
                    _text.Text = GUI.Local("Need_Energy_Low");
                    return CreateNotificationButton(false, (int)_need, "GUI_Bolt_Icon", _onReleased);
            }
        }

        /// <summary>
        /// Opens the notifications screen when released.
        /// </summary>
        private static NotifierButton CreateNotificationButton()
        {

            NotifierButton notificationButton = new NotifierButton("GUI_icon_notification");
            notificationButton.ButtonReleased += (object _sender, GUIButton.ButtonEventArgs _args) =>
            {

                GUI.ScreenManager.ShowScreen(GUI.NotificationsScreen);

            };

            return notificationButton;
        }


        /// <summary>
        /// Builds a dialog at 95% by 90% of the screen with an optional title, an optional yellow
        /// question, and OK and Cancel buttons. Both buttons dismiss the parent dialog.
        /// </summary>
        public static ConfirmationDialog BuildConfirmationDialog(string _title,
                                                                 string _text,
                                                                 GUIButton.ButtonEventHandler _okHandler,
                                                                 GUIButton.ButtonEventHandler _cancelHandler)
        {
            ConfirmationDialog dialog = new ConfirmationDialog();
            dialog.ASize = new Vector2(GUI.Bounds.Width * 0.95f, GUI.Bounds.Height * 0.9f);

            if (_title != null)
            {
                GUIDialog titleDialog = new GUIDialog();
                titleDialog.MaxTextWidth = dialog.Size.x;

                Vector2 textSize = GUIFonts.VeryLarge.MeasureString(_title);
                GUIText titleText;
                // Uses VeryLarge only if the measured width is strictly less than the dialog
                // width; otherwise it falls back to Medium. A title exactly as wide as the dialog
                // gets Medium.
                if (textSize.x < titleDialog.MaxTextWidth)
                {
                    titleText = new GUIText(GUIFonts.VeryLarge, _title);
                }
                else
                {
                    titleText = new GUIText(GUIFonts.Medium, _title);
                }

                titleDialog.Legend = titleText;
                dialog.Layout.Add(titleDialog, GUILocation.Top);
                dialog.Title = titleDialog;
            }

            dialog.Ok = new OKButton();
            dialog.Cancel = new CancelButton();

            // The caller's handlers are added before the dismiss handlers, so with ordinary
            // multicast events they run before the dialog is dismissed.
            if (_okHandler != null)
            {
                dialog.Ok.ButtonReleased += _okHandler;
            }

            if (_cancelHandler != null)
            {
                dialog.Cancel.ButtonReleased += _cancelHandler;
            }

            dialog.Ok.ButtonReleased += (object s, GUIButton.ButtonEventArgs a) =>
                {
                    (((GUIButton)s).Parent as ConfirmationDialog).Dismiss();
                };

            dialog.Cancel.ButtonReleased += (object s, GUIButton.ButtonEventArgs a) =>
                {
                    (((GUIButton)s).Parent as ConfirmationDialog).Dismiss();
                };

            // OK is placed on the right and Cancel on the left, each inset by the border offset.
            dialog.Layout.Add(dialog.Ok, GUILocation.CentreRight, new Vector2(-GUIDefaultStyle.BorderXOffset * GUI.Bounds.Width, 0.0f));
            dialog.Layout.Add(dialog.Cancel, GUILocation.CentreLeft, new Vector2(GUIDefaultStyle.BorderXOffset * GUI.Bounds.Width, 0.0f));

            if (_text != null)
            {
                GUIDialog question = new GUIDialog();
                question.MaxTextWidth = dialog.Size.x;

                // Same font choice as the title, measured against the dialog width.
                Vector2 textSize = GUIFonts.VeryLarge.MeasureString(_text);
                GUIText questionText;
                if (textSize.x < question.MaxTextWidth)
                {
                    questionText = new GUIText(GUIFonts.VeryLarge, _text);
                }
                else
                {
                    questionText = new GUIText(GUIFonts.Medium, _text);
                }

                questionText.Colour = GUIColour.Yellow;
                question.Legend = questionText;
                dialog.Layout.Add(question, GUILocation.Bottom);
                dialog.Question = question;
            }

            return dialog;
        }

        /// <summary>
        /// Build a confirmation popup
        /// </summary>
        public static ConfirmationDialog BuildPopupConfirmationDialog(string _text,
                                                                GUIButton.ButtonEventHandler _okHandler,
                                                                GUIButton.ButtonEventHandler _cancelHandler)
        {
            // Builds a framed popup with a question and tick and cross buttons. Either button
            // closes the top screen with UnshowScreen; the caller's handlers are added after that.
            ConfirmationDialog dialog = new ConfirmationDialog();
            
            GUIDialog question = new GUIDialog();
            question.MaxTextWidth = GUI.Bounds.Width * 0.6f;
            question.Legend = new GUIText(GUIFonts.Medium, _text);
            question.Legend.Colour = GUIColour.YellowGreen;
           
            StandardButton no = new StandardButton(StandardButton.DefaultSize,
                new GUIImage(ResTexture2D.Get("GUI_ButtonBannerBackground")),
                new GUIImage(ResTexture2D.Get("GUI_ButtonBannerBackgroundhighlight")),
                new GUIImage(ResTexture2D.Get("GUI_Cross")));
            no.ButtonReleased += (object _s, GUIButton.ButtonEventArgs _args) => GUI.ScreenManager.UnshowScreen();
            // The cross is registered as the popup's back button.
            GUI.DeclarePopupBackButton(no);

            dialog.Cancel = no;

            StandardButton yes = new StandardButton(StandardButton.DefaultSize,
                new GUIImage(ResTexture2D.Get("GUI_ButtonBannerBackground")),
                new GUIImage(ResTexture2D.Get("GUI_ButtonBannerBackgroundhighlight")),
                new GUIImage(ResTexture2D.Get("GUI_icon_tick")));
            yes.ButtonReleased += (object _s, GUIButton.ButtonEventArgs _args) =>
            {
                GUI.ScreenManager.UnshowScreen();
            };

            dialog.Ok = yes;
            

            if (_okHandler != null)
            {
                dialog.Ok.ButtonReleased += _okHandler;
            }

            if (_cancelHandler != null)
            {
                dialog.Cancel.ButtonReleased += _cancelHandler;
            }

            // Border of 7.5% of the screen width and 10% of the height. The question goes on top,
            // the tick bottom right and the cross bottom left.
            dialog.Layout.ABorder = new Vector2(GUI.Bounds.Width * 0.075f, GUI.Bounds.Height * 0.1f);
            dialog.Layout.Begin();
            dialog.Layout.Add(question, GUILocation.Top);
            dialog.Layout.Add(yes, GUILocation.BottomRight);
            dialog.Layout.Add(no, GUILocation.BottomLeft);
            dialog.Layout.End();

            dialog.Background = new GUIImageFramed(ResTexture2D.Get("GUI_PopupBackground"), 12.0f, 16.0f);
            
            return dialog;
        }


        /// <summary>
        /// Build a notification popup about a challenge.
        /// </summary>
        public static GUIContainer BuildChallengePopup(string _message)
        {
            GUIContainer popup = new GUIContainer();
            popup.ASize = new Vector2(GUI.Bounds.Width * 0.8f, GUI.Bounds.Height * 0.75f);

            GUIDialog question = new GUIDialog();
            question.MaxTextWidth = GUI.Bounds.Width * 0.6f;
            question.Legend = new GUIText(GUIFonts.Small, _message);
            question.Legend.Colour = GUIColour.YellowGreen;

            StandardButton okButton = new StandardButton(StandardButton.DefaultSize,
                new GUIImage(ResTexture2D.Get("GUI_ButtonBannerBackground")),
                new GUIImage(ResTexture2D.Get("GUI_ButtonBannerBackgroundhighlight")),
                new GUIImage(ResTexture2D.Get("GUI_icon_tick")));

            // Undoes ChallengeButtonCallback: sets the map camera back to Idle, resumes the home
            // notifier and closes the popup.
            okButton.ButtonReleased += (object _s, GUIButton.ButtonEventArgs _args) =>
            {

                GameObject o = GameObject.Find("Script");
                MapLogic map = null;
                if (o != null)
                {
                    map = o.GetComponent<MapLogic>();
                    map.state = CameraState.Idle;
                }

                // Resume the notifier since we're done looking at the challenge
                GUI.HomeScreen.ResumeNotifier();

                GUI.ScreenManager.UnshowScreen();
            };
            // OK is also registered as the back button.
            GUI.DeclarePopupBackButton(okButton);

            popup.Layout.ABorder = new Vector2(GUI.Bounds.Width * 0.075f, GUI.Bounds.Height * 0.1f);
            popup.Layout.Begin();
            popup.Layout.Add(question, GUILocation.Top);
            popup.Layout.Add(okButton, GUILocation.Bottom);
            popup.Layout.End();

            popup.Background = new GUIImageFramed(ResTexture2D.Get("GUI_PopupBackground"), 12.0f, 16.0f);

            return popup;
        }

        #endregion

        #region Static data

        /// <summary>
        /// Computed once, from the screen bounds at the time the class's static fields are
        /// initialized.
        /// </summary>
        private static Vector2 NotifierButtonSize = new Vector2(GUI.Bounds.Height * 0.2f, GUI.Bounds.Height * 0.2f);
        /// <summary>
        /// The single corner notifier on screen, or null. It is written by ShowSaveNotifier,
        /// ShowNotifier and ShowBasicNotifier and their handlers.
        /// </summary>
        private static GUIContainer notifierContainer = null;

        #endregion
    }
}
