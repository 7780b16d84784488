/*
 * Builds a screen listing the current map location's activities as buttons, in either free-play or
 * challenges mode depending on m_IsChallenges. On inbound it resolves the location if none is set,
 * then adds a header, a back button and one button per activity. Buttons with no matching unlocked
 * item are greyed out; the others get a star when they have unplayed toys or challenges. In
 * free-play mode a press goes through GoInventory, which stores the chosen category that
 * GetRequestedCategory and GetRequestedActivity read back later. Slide effects run on entry and
 * exit, and OnOutboundEnd clears the layout so the next entry rebuilds it.
 */
using UnityEngine;
using GameCodeShared;
using System.Collections.Generic;
using GUIEngine;
using Rendering;

namespace FrontEnd
{
    public class FreePlay : FrontEndScreen
    {
        /// <summary>
        /// Must hold a location before OnInboundBegin builds buttons, because the button count is
        /// read from its LocationActivities; AcquireLocation fills it only when it is null.
        /// </summary>
        public MapLocation CurrentMapLocation;
        /// <summary>
        /// Category last picked through GoInventory, read back by GetRequestedCategory and
        /// GetRequestedActivity.
        /// </summary>
        private UnlockableType editableToyCategory;
        /// <summary>
        /// Reverse lookup from category to activity name; for the four categories GoInventory
        /// stores, it returns the same name GoInventory received, e.g. SmallBall gives
        /// "SmallBalls". It is filled in Init, so GetRequestedActivity depends on Init having run.
        /// </summary>
        private Dictionary<UnlockableType, string> m_unlockTypeToActivityString;
        /// <summary>
        /// Switches the header text, the button press action and the star test between challenges
        /// and free play.
        /// </summary>
        public bool m_IsChallenges = false;

        public FreePlay(string _name)
            : base(_name)
        {

        }

        public FreePlay(System.UIntPtr dummy)
            : base(dummy)
        {
        }

        public override void BackButtonPressed()
        {
            // The quit-tutorial prompt appears only while a tutorial is running, this screen is
            // the active one and the root takes input; confirming goes to the start screen, and in
            // every other case the default back handling runs.
            if (Tutorial.IsIndexValid() && GUI.ScreenManager.ActiveScreen == this && Root.Interactive)
            {
                Tutorial.ShowQuitTutorialPopup((object _s, GUIButton.ButtonEventArgs _args) => GUI.GotoStartScreen());
            }
            else
            {
                base.BackButtonPressed();
            }
        }

        public override void Init()
        {
            // Rebuilt on each Init, so a repeated Init does not throw on duplicate keys from Add.
            m_unlockTypeToActivityString = new Dictionary<UnlockableType, string>();
            m_unlockTypeToActivityString.Add(UnlockableType.AgilityCourse, "AgilityCourse");
            m_unlockTypeToActivityString.Add(UnlockableType.LargeBall, "LargeBalls");
            m_unlockTypeToActivityString.Add(UnlockableType.SmallBall, "SmallBalls");
            m_unlockTypeToActivityString.Add(UnlockableType.FlyingDisc, "FlyingDisk");
            m_unlockTypeToActivityString.Add(UnlockableType.SkippingRope, "SkippingRope");

            base.Init();
        }

        public override void OnOutboundBegin()
        {
            // The outbound slide uses an offset of twice the screen width, and the inbound effect
            // uses the negated offset.
            GUIEffect e = new GUISlideInOutEffect(2 * Screen.width, 0);
            Root.AddEffect(e);
            e.Rehide();
            base.OnOutboundBegin();
        }

        public override void OnOutboundEnd()
        {
            // Removing content and effects here lets each OnInboundBegin start from an empty root
            // holding only its own slide effect.
            Clear();
            Root.Effects.Clear();
            base.OnOutboundEnd();
        }

        public void ClearSelections()
        {

        }

        /// <summary>
        /// Looks up GameState.LastMapLocation only when no location is set, so an assigned location
        /// persists across visits; a failed lookup logs an error and leaves the field null.
        /// </summary>
        public void AcquireLocation()
        {
            if (CurrentMapLocation == null)
            {
                MapLocation _location = MapLogic.FindMapLocationByID(GameState.LastMapLocation);
                if (_location != null)
                {
                    CurrentMapLocation = _location;
                }
                else
                {
                    Debug.LogError("Fail to find map location!");
                }
            }
        }



        public override void OnInboundBegin()
        {
            GUI.ListSelectionScreen.Background = "GUI_bg_backing_red";
            GUI.ItemDescriptionScreen.Background = "GUI_bg_backing_red";
            float posX = 0.0f, posY = 0.0f;

            GUIContainer rootContainer = new GUIContainer(new GUIRectangle(posX, posY, GUI.Bounds.Width, GUI.Bounds.Height));
            Root.Layout.Add(rootContainer, GUILocation.Centre);
            Root.Background = new GUIImage(ResTexture2D.Get("GUI_bg_backing_red"));

            // The returned array is read as header at index 0 and content at index 1.
            GUIContainer[] tuple = CommonMenuItems.AddHeaderFooterToContainer(ref rootContainer, false, 0.65f, 0.4f);
            // Has to run before numToyButtons is computed below, which dereferences
            // CurrentMapLocation.
            AcquireLocation();
            GUIContainer headerContainer = tuple[0];
            GUIContainer contentContainer = tuple[1];

            GUIImage contentBackground = new GUIImage(ResTexture2D.Get("GUI_Equipment_EditBacking"));
            contentBackground.RSize = new Vector2(0.79f, 0.6f);
            rootContainer.Layout.Add(contentBackground, GUILocation.Centre);

            GUIText freePlayText;
            if (m_IsChallenges)
            {
                freePlayText = new GUIText(GUIFonts.VeryLarge, GUI.Local("GUI_CHALLENGES_BUTTON"));
            }
            else
            {
                freePlayText = new GUIText(GUIFonts.VeryLarge, GUI.Local("GUI_FREEPLAY_BUTTON"));
            }
            freePlayText.Colour = GUIColour.YellowGreen;
            headerContainer.Layout.Add(freePlayText, GUILocation.Centre, new Vector2(0.0f, -0.15f * headerContainer.Size.y));

            StandardButton backButton = new StandardButton(StandardButton.DefaultSize,
                new GUIImage(ResTexture2D.Get("GUI_ButtonBannerBackground")),
                new GUIImage(ResTexture2D.Get("GUI_ButtonBannerBackgroundHighlight")),
                new GUIImage(ResTexture2D.Get("GUI_BackIcon")));
            // If the free-play overlay is on the show stack, this pops one screen; otherwise a
            // loading screen applies the "Arrive" action, loads the MainInteraction level and
            // passes the overlay screen to Go.
            backButton.ButtonReleased += (_s, _args) =>
            {
                if (ScreenManager.showStack.Contains(GUI.FreePlayOverlayScreen))
                {
                    GUI.ScreenManager.UnshowScreen();
                }
                else
                {
                    GUI.LoadingScreen.Go(() =>
                        {
                            MainInteractionScript.ApplyAction("Arrive");
                            LevelLoader.LoadLevel("MainInteraction");
                        }
                    , GUI.FreePlayOverlayScreen, true);
                }
            };
            backButton.Name = "back";
            headerContainer.Layout.Add(backButton, GUILocation.CentreLeft, new Vector2(GUIDefaultStyle.BorderXOffset * GUI.Bounds.Width, 0));

            // One horizontal slot per activity; the shared text button width splits 95% of the
            // content width evenly, e.g. 1000 wide with 4 activities gives 1000 * 0.95 / 4 =
            // 237.5, and the height is 30% of the content height.
            uint numToyButtons = (uint)CurrentMapLocation.LocationActivities.Length;
            GUIContainer[] toyButtons;
            GUIContainer.PartitionHorizontallyMultiple(ref contentContainer, (int)numToyButtons, out toyButtons);
            CommonMenuItems.textButtonSize = new Vector2(contentContainer.Size.x * 0.95f / numToyButtons, 0.3f * contentContainer.Size.y);
            for (uint i = 0U; i < numToyButtons; i++)
            {
                // Per-iteration locals give each click handler this button's own activity; the
                // lambda never reads the loop index.
                string buttonActivity = CurrentMapLocation.LocationActivities[i].Activity;
				MapLocationActivity activity = CurrentMapLocation.LocationActivities[i];
                StandardButton toyButton = new StandardButton(new Vector2(toyButtons[i].Size.x * 0.9f, toyButtons[i].Size.y * 0.9f),
                    new GUIImage(ResTexture2D.Get("GUI_iconbutton")),
                    new GUIImage(ResTexture2D.Get("GUI_iconbutton_highlight")),
                    null);
                // The icon texture name is "GUI_" plus the activity's LocString; the icon is half
                // the button height square and shifted by a quarter of its own height.
                GUIImage toyImg = new GUIImage(ResTexture2D.Get("GUI_" + CurrentMapLocation.LocationActivities[i].LocString));
                toyImg.ASize = new Vector2(toyButton.Size.y * 0.5f, toyButton.Size.y * 0.5f);

                toyButtons[i].Layout.Add(toyButton, GUILocation.Centre);
                toyButton.Layout.Add(toyImg, GUILocation.Centre, new Vector2(0.0f, -toyImg.Size.y * 0.25f));
                toyButton.Name = CurrentMapLocation.LocationActivities[i].LocString + "Button";

                // In challenges mode, a Challenge tutorial parses Tutorial.Extra as a ChallengeID
                // (Enum.Parse throws on an unknown name); otherwise the activity's challenge at
                // index 0 is used. The location's home environment loads and the list selection
                // screen opens only when CreateChallengeList reports success.
                toyButton.ButtonReleased += (_s, _args) =>
                {
					if (m_IsChallenges)
					{
                        bool isSuccessful = false;
						if(Tutorial.Type == TutorialType.Challenge)
						{
							isSuccessful =  GUI.CurrentLocationScreen.CreateChallengeList(activity, (ChallengeID)System.Enum.Parse(typeof(ChallengeID), Tutorial.Extra));
						}
						else
						{
							ChallengeID defaultChallenge = GUI.CurrentLocationScreen.GetActivityChallengeID(buttonActivity, 0);
							isSuccessful = GUI.CurrentLocationScreen.CreateChallengeList(activity, defaultChallenge);
						}
                        if (isSuccessful)
                        {
                            GameController.LoadHomeEnvironment(CurrentMapLocation.UnlockableId);
                            GUI.ScreenManager.ShowScreen(GUI.ListSelectionScreen);
                        }
					}
					else
					{
                    	// Free-play mode routes to the shop category or mini-game for this
                    	// activity.
                    	GoInventory(buttonActivity);
					}
                };
				
                GUIText toyText = new GUIText(GUIFonts.Small, GUI.Local(CurrentMapLocation.LocationActivities[i].LocString));
                GUIContainer textContainer = new GUIContainer(new GUIRectangle(0.0f, 0.0f, toyButton.Size.x, toyButton.Size.y * 0.35f));
                toyButton.Layout.Add(textContainer, GUILocation.Bottom);
                textContainer.Layout.Add(toyText, GUILocation.Centre);

                // Stays false for unavailable activities, so a disabled button never gets a star.
                bool hasUnused = false;
                if (IsItemAvailableForActivity(CurrentMapLocation.LocationActivities[i].Activity))
                {
                    toyText.Colour = GUIColour.YellowGreen;
					if(m_IsChallenges)
					{
						hasUnused = HasNewChallenges(CurrentMapLocation.LocationActivities[i]);
					}
					else
					{
                    	hasUnused = HasUnusedToysInFreePlayActivity(CurrentMapLocation.LocationActivities[i].Activity);
					}
                }
                else
                {
                    // No unlocked item of this activity's type exists, or the activity name is
                    // unknown to IsItemAvailableForActivity.
                    toyText.Colour = GUIColour.Grey;
                    toyButton.Deactivate();
                }

                if (hasUnused)
                {
                    // During a tutorial only one button may get a star: index 0 for the Challenge
                    // tutorial or index 1 for the Levelup tutorial. With no tutorial running,
                    // every qualifying button gets one.
                    bool isChallengeTutorialButton = Tutorial.Type == TutorialType.Challenge && i == 0;
                    bool isLevelupTutorialButton = Tutorial.Type == TutorialType.Levelup && i == 1;

                    if (!Tutorial.IsIndexValid() || isChallengeTutorialButton || isLevelupTutorialButton)
                    {
                        // The star is 20% of the button height, capped at 64 scaled units; e.g. a
                        // 200-high button at multiplier 1 gives min(40, 64) = 40, offset by 10 on
                        // each axis.
                        float notificationSize = Mathf.Min(toyButton.Size.y * 0.2f, 64 * GUI.SuperResolutionMultiplier);
                        GUIImage notificationIconImage = new GUIImage(ResTexture2D.Get("GUI_icon_star"));
                        notificationIconImage.AHeight = notificationSize;
                        toyButton.Layout.Add(notificationIconImage, GUILocation.TopRight, new Vector2(notificationSize * 0.25f, -notificationSize * 0.25f));
                    }
                }
            }

            // The entry slide uses the negated outbound offset; Reshow is applied after the effect
            // is attached to the root.
            GUIEffect inEffect = new GUISlideInOutEffect(-2 * Screen.width, 0);
            Root.AddEffect(inEffect);
            inEffect.Reshow();

            base.OnInboundBegin();
        }

        /// <summary>
        /// Maps an activity name to an item type and scans the unlocked items for one of that type;
        /// AgilityCourse checks stopwatch items, and any unlisted name returns false.
        /// </summary>
        private bool IsItemAvailableForActivity(string _activityName)
        {
            UnlockableType activityType = UnlockableType.Total;
            switch (_activityName)
            {
                case "SmallBalls":
                    activityType = UnlockableType.SmallBall;
                    break;
                case "LargeBalls":
                    activityType = UnlockableType.LargeBall;
                    break;
                case "FlyingDisk":
                    activityType = UnlockableType.FlyingDisc;
                    break;
                case "SkippingRope":
                    activityType = UnlockableType.SkippingRope;
                    break;
                case "AgilityCourse":
                    activityType = UnlockableType.StopWatch;
                    break;
                default:
                    return false;
            }
            foreach (UnlockableItemID item in GameState.UnlockedItems.Keys)
            {
                if (item.IsType(activityType))
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Calls AcquireLocation first, so other screens can use it before this one has been shown;
        /// it stops at the first activity that has an unplayed toy.
        /// </summary>
        public bool HasUnusedToysInFreePlayActivities()
        {
            AcquireLocation();
            foreach (var actItem in CurrentMapLocation.LocationActivities)
            {
                if (HasUnusedToysInFreePlayActivity(actItem.Activity))
                    return true;
            }
            return false;
        }

        /// <summary>
        /// Uses the same name-to-type mapping as IsItemAvailableForActivity, but returns true only
        /// when a matching unlocked item has a PlayCount of zero.
        /// </summary>
        private bool HasUnusedToysInFreePlayActivity(string _activityName)
        {
            UnlockableType activityType = UnlockableType.Total;
            switch (_activityName)
            {
                case "SmallBalls":
                    activityType = UnlockableType.SmallBall;
                    break;
                case "LargeBalls":
                    activityType = UnlockableType.LargeBall;
                    break;
                case "FlyingDisk":
                    activityType = UnlockableType.FlyingDisc;
                    break;
                case "SkippingRope":
                    activityType = UnlockableType.SkippingRope;
                    break;
                case "AgilityCourse":
                    activityType = UnlockableType.StopWatch;
                    break;
                default:
                    return false;
            }
            foreach (UnlockableItemID item in GameState.UnlockedItems.Keys)
            {
                if (item.IsType(activityType))
                {
                    if (GameState.UnlockedItems[item].PlayCount == 0U) return true;
                }
            }
            return false;
        }
		
		/// <summary>
		/// Checks the activity's challenge at index 0 first, then each listed challenge; challenges
		/// missing from UnlockedChallenges are skipped, and any unlocked one never played makes
		/// this true.
		/// </summary>
		public bool HasNewChallenges(MapLocationActivity activity)
		{
			ChallengeID defaultChallenge = GUI.CurrentLocationScreen.GetActivityChallengeID(activity.Activity, 0);
			if (GameState.UnlockedChallenges.ContainsKey(defaultChallenge))
			{
				if(GameCodeShared.GameState.UnlockedChallenges[defaultChallenge].History.PlayCount == 0U)
				{
					return true;
				}
			}
			
			foreach(ChallengeID challenge in activity.Challenges)
			{
				if (GameState.UnlockedChallenges.ContainsKey(challenge))
				{
					if(GameCodeShared.GameState.UnlockedChallenges[challenge].History.PlayCount == 0U)
					{
						return true;
					}
				}
			}
			return false;
		}

        /// <summary>
        /// The four toy activities store their category and fill the matching shop sub-category;
        /// AgilityCourse launches the stopwatch mini-game and leaves the stored category unchanged;
        /// unknown names do nothing.
        /// </summary>
        public void GoInventory(string _activityName)
        {
            switch (_activityName)
            {
                case "SmallBalls":
                    SetRequestedCategory(UnlockableType.SmallBall);
                    GUI.ShopScreen.PopulateRequestedCategory(Shop.SubCategory.Balls);
                    break;
                case "LargeBalls":
                    SetRequestedCategory(UnlockableType.LargeBall);
                    GUI.ShopScreen.PopulateRequestedCategory(Shop.SubCategory.LargeBalls);
                    break;
                case "FlyingDisk":
                    SetRequestedCategory(UnlockableType.FlyingDisc);
                    GUI.ShopScreen.PopulateRequestedCategory(Shop.SubCategory.Discs);
                    break;
                case "SkippingRope":
                    SetRequestedCategory(UnlockableType.SkippingRope);
                    GUI.ShopScreen.PopulateRequestedCategory(Shop.SubCategory.Skipping);
                    break;
                case "AgilityCourse":
                    GUI.LaunchMiniGame(UnlockableItemID.Stopwatch);
                    break;
                default:
                    break;
            }
        }

        public void SetRequestedCategory(UnlockableType category)
        {
            editableToyCategory = category;
        }

        public UnlockableType GetRequestedCategory()
        {
            return editableToyCategory;
        }

        /// <summary>
        /// Returns string.Empty when the stored category has no entry in the map.
        /// </summary>
        public string GetRequestedActivity()
        {
            if (m_unlockTypeToActivityString.ContainsKey(editableToyCategory))
            {
                return m_unlockTypeToActivityString[editableToyCategory];
            }
            return string.Empty;
        }
    }
}
