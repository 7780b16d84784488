/*
 * Runs a transition screen that shows a chosen map location and then loads its level, and builds
 * that location's challenge lists. OnInboundBegin lays out the header, the environment detail and
 * a three-frame loading label. Update waits out the delay returned by the environment detail,
 * starts the level load once, then runs a countdown shared with Draw; when it ends, the stage or
 * free-play overlay becomes the root screen. The challenge-list methods turn the location's
 * activities into tutorial and challenge buttons, sort them with Compare and pass them to the list
 * selection screen. SetMapLocation must be called before the screen is shown, because nearly every
 * method reads CurrentMapLocation.
 */
namespace FrontEnd {

	using UnityEngine;
	using GUIEngine;
	using GameCodeShared;
	using Rendering;
	using System.Collections.Generic;

	public class CurrentLocation : FrontEndScreen {

		// Constants

		public enum Island
		{
			Lemuria = 0,
			Canira = 1,
			Mira = 2,
			/// <summary>
			/// Takes the implicit value 3, the count of the islands above it.
			/// </summary>
			NUM_ISLANDS
		}

		// Data

		public MapLocation CurrentMapLocation;
		/// <summary>
		/// Holds the same loading text with one, two and three trailing dots; Animate shows exactly
		/// one of them at a time.
		/// </summary>
		GUIText[] m_loadingTextFrames = new GUIText[3];

		bool m_startedLoadingLevel = false;
		/// <summary>
		/// Counts Draw calls still to pass after loading finishes; 0 means no countdown is running.
		/// </summary>
		int m_showCountdown = 0;
		bool m_showNextScreen = false;
		/// <summary>
		/// The time between loading-text frames, compared against GUI.ElapsedTime.
		/// </summary>
		const float m_loadTime = 0.5f;
		int m_loadingFrame = 0;
		float m_animateTime = 0f;
		public GUIButton.ButtonEventHandler exitAction;
		/// <summary>
		/// True when the location is the stage environment; this chooses between the stage and
		/// main-interaction paths throughout the screen.
		/// </summary>
		bool m_isStage = false;

		/// <summary>
		/// Time the environment detail needs before loading may start; m_currentTime accumulates
		/// frame time until it reaches this value.
		/// </summary>
		float m_petAnimationDelay;
		float m_currentTime;


		// Constructor

		public CurrentLocation(string _name) : base(_name) {
		}

		// GUI

		public override void BackButtonPressed () {
		}

		public Island GetCurrentIsland()
		{
			// Removes the first 12 characters of the unlockable id's name and matches on the rest;
			// Substring throws if the name is shorter than that.
			string unlockableString = CurrentMapLocation.UnlockableId.ToString();
			unlockableString = unlockableString.Substring(12);

			// Any name that matches neither prefix falls back to Lemuria.
			Island island = Island.Lemuria;

			if(unlockableString.StartsWith("Bear"))
			{
				island = Island.Mira;
			}
			else if(unlockableString.StartsWith("Dog"))
			{
				island = Island.Canira;
			}

			return island;
		}

		public override void OnOutboundEnd()
		{
			Clear();
			// Resets the loading state so that the next entry starts a new load and countdown.
			m_showCountdown = 0;
			m_showNextScreen = false;
			m_startedLoadingLevel = false;
			Root.Effects.Clear();
			GameController.ResManager.UnloadGroup("GUIMapOnly");
			GameController.ResManager.UnloadGroup("GUI_" + CurrentMapLocation.UnlockableId.ToString());
			// The tricks group is kept loaded when leaving the stage.
			if (!m_isStage) GameController.ResManager.UnloadGroup("GUITricks");
			base.OnOutboundEnd();
		}

		public override void OnInboundBegin () {
			// Set first, because the button width below divides the screen into four columns for
			// the stage and three otherwise.
			m_isStage = CurrentMapLocation.UnlockableId == UnlockableItemID.Environment_Stage;
			GUIContainer mainScreen = new GUIContainer(new GUIRectangle(0,0,GUI.Bounds.Width, GUI.Bounds.Height));
			Root.Layout.Add(mainScreen, GUILocation.Centre);

			// get the containers
			GUIContainer[] grids = CommonMenuItems.AddHeaderFooterToContainer(ref mainScreen, true, 1f, 0.55f);
			GUIContainer linearGridHeader = grids[0];
			GUIContainer linearGridMiddle = grids[1];
			GUIContainer linearGridFooter = grids[2];

			m_currentTime = 0;

			// The last argument is true only when the other-location screen is not on the show
			// stack.
			m_petAnimationDelay = CommonMenuItems.ConstructEnvironmentDetail(ref linearGridMiddle, CurrentMapLocation.UnlockableId, CurrentMapLocation, true, 0, false, !GUI.ScreenManager.showStack.Contains(GUI.OtherLocationScreen));

			float bottomBarHeight = mainScreen.Size.y * 0.2f;
			
			CommonMenuItems.textButtonSize = new Vector2(mainScreen.Size.x / (m_isStage ? 4 : 3), 0.6f * bottomBarHeight);
			GUIText headerLabel = new GUIText( GUIFonts.VeryLarge, GUI.Local(CurrentMapLocation.UnlockableId.ToString()) );
			headerLabel.Colour = GUIColour.YellowGreen;
			linearGridHeader.Layout.Add(headerLabel, GUILocation.Centre, new Vector2(0, -0.15f * linearGridHeader.Size.y));
			
			m_startedLoadingLevel = false;
			m_animateTime = GUI.ElapsedTime;

			Vector2 loadingBorderPadSize = new Vector2(10,0);
			// Removes any dots from the localized title so that each frame can add its own one,
			// two or three.
			string loadLabel = GUI.Local("GUI_LOADING_TITLE").Replace("...", string.Empty);
			m_loadingTextFrames[0] = new GUIText(GUIFonts.Large, loadLabel + ".");
			m_loadingTextFrames[1] = new GUIText(GUIFonts.Large, loadLabel + "..");
			m_loadingTextFrames[2] = new GUIText(GUIFonts.Large, loadLabel + "...");

			GUIContainer progressMessages = new GUIContainer();
			progressMessages.TextPadding = Vector2.zero;
			// Sized to the widest, three-dot frame plus 10 units of padding on each side, so the
			// box keeps its size as the frames change.
			progressMessages.ASize = m_loadingTextFrames[2].Size + 2 * loadingBorderPadSize;
			progressMessages.Add(m_loadingTextFrames[0], loadingBorderPadSize);
			progressMessages.Add(m_loadingTextFrames[1], loadingBorderPadSize);
			progressMessages.Add(m_loadingTextFrames[2], loadingBorderPadSize);
			linearGridFooter.Layout.Add(progressMessages, GUILocation.Centre);
			LoadingAnimateReset();

			base.OnInboundBegin();
		}

		public override void OnInboundEnd()
		{
			UnloadResources();
			base.OnInboundEnd();
		}

		void UnloadResources()
		{
			// Try to free up all the loaded resources from the previous environment.
			Resources.UnloadUnusedAssets();

			LoadingAnimateReset();

			base.OnInboundBegin();
		}

		/// <summary>
		/// Does nothing until the screen is fully shown; after that it first spends
		/// m_petAnimationDelay, then drives the load and countdown.
		/// </summary>
		public override void Update (GUIUpdateContext _context) {
			base.Update(_context);
			if(State == GUIEffectState.Shown) {
				
				if (m_currentTime >= m_petAnimationDelay) {
					// The flag makes sure the level load is requested only once.
					if( !m_startedLoadingLevel ) {
						if (m_isStage) GoToStage();
						else GoToMainInteraction(null, null);
						m_startedLoadingLevel = true;
					}
					// When loading has finished, a five-draw countdown starts; while loading or
					// counting down, the dots animate.
					if( !LevelLoader.Get().IsLoading && m_showCountdown == 0 ) {
						m_showCountdown = 5;
					} else if ( LevelLoader.Get().IsLoading || m_showCountdown != 0 ) {
						Animate();
					}
					// Draw sets this flag on the draw where the countdown reaches zero.
					if( m_showNextScreen ) {  
						if (m_isStage)	GUI.ScreenManager.ShowScreenAsRoot("Stage Main");
						else GUI.ScreenManager.ShowScreenAsRoot(GUI.FreePlayOverlayScreen);
					}
				} else { m_currentTime += _context.FrameTime; }
			}
		}

		/// <summary>
		/// Decrements the countdown once per draw. Example: starting at 5, the fifth Draw brings it
		/// to 0 and sets m_showNextScreen, which the next Update acts on.
		/// </summary>
		public override void Draw(GUIRenderContext _context)
		{
			// Work out when to show the countdown and FreePlayOverlayScreen.
			if ( m_showCountdown > 0 )
			{
				m_showCountdown--;
				m_showNextScreen = ( m_showCountdown == 0 );
			}

			base.Draw (_context);
		}

		public void SetMapLocation( MapLocation _mapLocation ) {
			
			// Keeps its own copy built by the MapLocation constructor instead of holding the
			// caller's instance.
			CurrentMapLocation = new MapLocation(_mapLocation);
		}

		/// <summary>
		/// Returns true on the first unlocked challenge, either an activity's tutorial or one of
		/// its challenges, that has never been played.
		/// </summary>
		public bool HasNewChallenges()
		{
			foreach(MapLocationActivity activity in CurrentMapLocation.LocationActivities)
			{
				ChallengeID wc = GetActivityChallengeID(activity.Activity, 0);
				
				if(GameState.UnlockedChallenges.ContainsKey(wc) && GameState.UnlockedChallenges[wc].History.PlayCount == 0)
				{
					return true;
				}

				foreach(ChallengeID c in activity.Challenges)
				{
					if(GameState.UnlockedChallenges.ContainsKey(c) && GameState.UnlockedChallenges[c].History.PlayCount == 0)
					{
						return true;
					}
				}
			}

			return false;
		}

		/// <summary>
		/// Maps an activity name to its tutorial challenge plus offset. Example: "LargeBalls" with
		/// offset 0 gives LargeBall_Tutorial. Unknown names give DailyChallenge.
		/// </summary>
		public ChallengeID GetActivityChallengeID(string _activityString, int offset)
		{
			ChallengeID tmpWC = ChallengeID.DailyChallenge;
			
			switch(_activityString) {
			case "SmallBalls": tmpWC = ChallengeID.Ball_Tutorial + offset; break;
			case "LargeBalls": tmpWC = ChallengeID.LargeBall_Tutorial + offset; break;
			case "FlyingDisk": tmpWC = ChallengeID.Disc_Tutorial + offset; break;
			case "SkippingRope": tmpWC = ChallengeID.JumpRope_Tutorial + offset; break;
			case "AgilityCourse": tmpWC = ChallengeID.AgilityCourse_Tutorial + offset; break;
			default: break;
			}

			return tmpWC;
		}

		public bool CreateChallengeList()
		{
			// Passes -1 as the requested id, so pos stays -1 and nothing is preselected unless a
			// listed challenge has that value.
			return CreateChallengeList((ChallengeID)(-1));
		}

		/// <summary>
		/// Lists every activity's tutorial and challenges at the location. Unlocked entries get
		/// playable buttons; locked, non-practice ones get priced shop buttons. Returns false when
		/// no button was made.
		/// </summary>
		public bool CreateChallengeList(ChallengeID _id)
		{
			List<ChallengeID> uChallenges = new List<ChallengeID>(GameState.UnlockedChallenges.Keys);
			List<GUIScrollingListButton> buttonList = new List<GUIScrollingListButton>();
			GUIScrollingListButton.iconAspectRatio = 1f;
			int pos = -1;
			int tmpMinIndex = -1;
			foreach(MapLocationActivity activity in CurrentMapLocation.LocationActivities)
			{
				ChallengeID wc = GetActivityChallengeID(activity.Activity, 0);
				
				if(uChallenges.Contains(wc))
				{
					buttonList.Add(CreateChallengeButton(wc));
					if (GameState.UnlockedChallenges[wc].BestMedal == ChallengeHistory.Medal.None) 
					{
						// tmpMinIndex tracks the unmedalled entry to preselect instead. It takes
						// the first one found, then moves to the first unmedalled entry after the
						// requested challenge once pos is set. Example: A no medal, B gold and
						// requested, C no medal gives 0, then 2.
						if((tmpMinIndex == -1 || (pos != -1 && tmpMinIndex < pos)))
						{
							tmpMinIndex = buttonList.Count-1;
						}
					}
					if( _id == wc ) {
						pos = buttonList.Count-1;
					}
				}
				
				for(int i = 0; i < activity.Challenges.Length; i++)
				{
					wc = activity.Challenges[i];
					
					if(uChallenges.Contains(wc))
					{
						buttonList.Add(CreateChallengeButton(wc));
						if (GameState.UnlockedChallenges[wc].BestMedal == ChallengeHistory.Medal.None) 
						{
							if((tmpMinIndex == -1 || (pos != -1 && tmpMinIndex < pos)))
							{
								if(tmpMinIndex < pos || tmpMinIndex == -1)
									tmpMinIndex = buttonList.Count-1;
							}

						}
						if( _id == wc ) {
							pos = buttonList.Count-1;
						}
					}
					else if (!wc.IsPracticeChallenge())
					{
						// The shop item depends on what the challenge plays with: trick whistle
						// and stopwatch have their own lookups, and every other item is fetched
						// directly.
						IChallengeSetup tCS = GameController.GetChallenge(wc);
						ShopItem tShopItem = null;
						if (tCS.PlayItem == UnlockableItemID.Trick_Whistle)
						{
							tShopItem = ShopItem.GetChallengeItemRequirementForTrickWhistle(wc);
						}
						else if (tCS.PlayItem == UnlockableItemID.Stopwatch)
						{
							tShopItem = ShopItem.GetChallengeItemRequirementForStopwatch(wc);
						}else
						{
							tShopItem = ShopItem.Get(tCS.PlayItem);
						}
						GUIImage tItemImage = new GUIImage(ResTexture2D.Get(tCS.ImageName));
						ScrollingShopListButton b = new ScrollingShopListButton(null, new GUIText( GUIFonts.Small, GUI.Local(GameController.GetChallenge(wc).Name) ), tItemImage, (int)wc, tShopItem.Cost_Coins, tShopItem.Cost_Gems);
						b.New = false;
						b.Sold = false;
						b.Level = tShopItem.UnlockLevel;
						// Locked buttons for a level above the player's are deactivated; the
						// others open the challenge screen for their id when released.
						if(b.Level > GameState.PlayerStats.Level)
						{
							b.Deactivate();

						}else
						{
							b.ButtonReleased += (_sender, _arguments) => {
								ScrollingShopListButton pressedButton = (ScrollingShopListButton)_sender;
								GUI.ChallengesScreen.SetSingleChallenge((ChallengeID)pressedButton.elementId);
								GUI.ScreenManager.ShowScreen(GUI.ChallengesScreen);
							};
						}
						buttonList.Add(b);
					}
				}
			}
			
			if(buttonList != null && buttonList.Count > 0)
			{
				// If the requested challenge already has a medal, the selection moves to
				// tmpMinIndex, so an unmedalled challenge is offered instead.
				if(GameState.UnlockedChallenges.ContainsKey(_id) && GameState.UnlockedChallenges[_id].BestMedal != ChallengeHistory.Medal.None && tmpMinIndex != -1)
				{
					pos = tmpMinIndex;
				}
				// The button is captured before sorting because pos and tmpMinIndex are indices
				// into the unsorted list.
				GUIScrollingListButton selectedButton = pos >= 0 ? buttonList[pos] : null;
				buttonList.Sort(Compare);
				GUI.ListSelectionScreen.SetContents(GUI.Local("GUI_CHALLENGES_BUTTON"), buttonList, ListSelection.BottomBarType.Blank, null, false, selectedButton);
				return true;
			}
			else
			{
				return false;
			}
			
		}

		/// <summary>
		/// Plain challenge buttons sort before shop buttons and by id among themselves. Shop
		/// buttons sort by unlock level, then by coin price or gem price, with ties broken by id. A
		/// coin-priced button comes before a gem-priced one, and any other case returns 1.
		/// </summary>
		public static int Compare(GUIScrollingListButton a, GUIScrollingListButton b)
		{
			if(a is ScrollingShopListButton && b is ScrollingShopListButton) //both IAPs
			{
				ScrollingShopListButton shopA = (ScrollingShopListButton)a;
				ScrollingShopListButton shopB = (ScrollingShopListButton)b;

				if(shopA.Level != shopB.Level)
				{
					return shopA.Level.CompareTo(shopB.Level);
				}
				
				if(shopA.CoinPrice != ShopItem.INVALID_VALUE && shopB.CoinPrice != ShopItem.INVALID_VALUE)
				{
					if(shopA.CoinPrice == shopB.CoinPrice)
					{
						return shopA.elementId.CompareTo(b.elementId);
					}
					else
					{
						return shopA.CoinPrice.CompareTo(shopB.CoinPrice);
					}
				}
				else if(shopA.GemPrice != ShopItem.INVALID_VALUE && shopB.GemPrice != ShopItem.INVALID_VALUE)
				{
					if(shopA.GemPrice == shopB.GemPrice)
					{
						return shopA.elementId.CompareTo(b.elementId);
					}
					else
					{
						return shopA.GemPrice.CompareTo(shopB.GemPrice);
					}
				}
				else if(shopA.CoinPrice != ShopItem.INVALID_VALUE && shopB.GemPrice != ShopItem.INVALID_VALUE)
				{
					return -1;
				}
				else if(shopA.GemPrice != ShopItem.INVALID_VALUE && shopB.CoinPrice != ShopItem.INVALID_VALUE)
				{
					return 1;
				}
			}
			else 
			{

				if(!(a is ScrollingShopListButton) && !(b is ScrollingShopListButton)) // both in game short cuts
				{
					return a.elementId.CompareTo(b.elementId);
				}
				else if(b is ScrollingShopListButton)
				{
					return -1;
				}
			}
			return 1;
		}

		/// <summary>
		/// Same construction as the location-wide overload, but limited to one activity's tutorial
		/// and challenges.
		/// </summary>
		public bool CreateChallengeList(MapLocationActivity activity, ChallengeID _id)
		{
			List<ChallengeID> uChallenges = new List<ChallengeID>(GameState.UnlockedChallenges.Keys);
			List<GUIScrollingListButton> buttonList = new List<GUIScrollingListButton>();
			GUIScrollingListButton.iconAspectRatio = 1f;
			int pos = -1;
			int tmpMinIndex = -1;

			ChallengeID wc = GetActivityChallengeID(activity.Activity, 0);
			
			if(uChallenges.Contains(wc))
			{
				buttonList.Add(CreateChallengeButton(wc));
				if (GameState.UnlockedChallenges[wc].BestMedal == ChallengeHistory.Medal.None) 
				{
					if((tmpMinIndex == -1 || (pos != -1 && tmpMinIndex < pos)))
					{
						tmpMinIndex = buttonList.Count-1;
					}
				}
				if( _id == wc ) {
					pos = buttonList.Count-1;
				}
			}
			
			for(int i = 0; i < activity.Challenges.Length; i++)
			{
				wc = activity.Challenges[i];
				
				if(uChallenges.Contains(wc))
				{
					buttonList.Add(CreateChallengeButton(wc));
					if (GameState.UnlockedChallenges[wc].BestMedal == ChallengeHistory.Medal.None) 
					{
						if((tmpMinIndex == -1 || (pos != -1 && tmpMinIndex < pos)))
						{
							if(tmpMinIndex < pos || tmpMinIndex == -1)
								tmpMinIndex = buttonList.Count-1;
						}
						
					}
					if( _id == wc ) {
						pos = buttonList.Count-1;
					}
				}
				else if (!wc.IsPracticeChallenge())
				{
					IChallengeSetup tCS = GameController.GetChallenge(wc);
					ShopItem tShopItem = null;
					if (tCS.PlayItem == UnlockableItemID.Trick_Whistle)
					{
						tShopItem = ShopItem.GetChallengeItemRequirementForTrickWhistle(wc);
					}
					else if (tCS.PlayItem == UnlockableItemID.Stopwatch)
					{
						tShopItem = ShopItem.GetChallengeItemRequirementForStopwatch(wc);
					}else
					{
						tShopItem = ShopItem.Get(tCS.PlayItem);
					}
					GUIImage tItemImage = new GUIImage(ResTexture2D.Get(tCS.ImageName));
					ScrollingShopListButton b = new ScrollingShopListButton(null, new GUIText( GUIFonts.Small, GUI.Local(GameController.GetChallenge(wc).Name) ), tItemImage, (int)wc, tShopItem.Cost_Coins, tShopItem.Cost_Gems);
					b.New = false;
					b.Sold = false;
					b.Level = tShopItem.UnlockLevel;
					if(b.Level > GameState.PlayerStats.Level)
					{
						b.Deactivate();
						
					}else
					{
						b.ButtonReleased += (_sender, _arguments) => {
							ScrollingShopListButton pressedButton = (ScrollingShopListButton)_sender;
							GUI.ChallengesScreen.SetSingleChallenge((ChallengeID)pressedButton.elementId);
							GUI.ScreenManager.ShowScreen(GUI.ChallengesScreen);
						};
					}
					buttonList.Add(b);
				}
			}
			
			if(buttonList != null && buttonList.Count > 0)
			{
				if(GameState.UnlockedChallenges.ContainsKey(_id) && GameState.UnlockedChallenges[_id].BestMedal != ChallengeHistory.Medal.None && tmpMinIndex != -1)
				{
					pos = tmpMinIndex;
				}
				GUIScrollingListButton selectedButton = pos >= 0 ? buttonList[pos] : null;
				buttonList.Sort(Compare);
				GUI.ListSelectionScreen.SetContents(GUI.Local("GUI_CHALLENGES_BUTTON"), buttonList, ListSelection.BottomBarType.Blank, null, false, selectedButton);
				return true;
			}
			else
			{
				return false;
			}
			
		}

		/// <summary>
		/// Returns the first activity whose tutorial or challenge list contains the id, or null.
		/// </summary>
		public MapLocationActivity GetActivityFromChallenge(ChallengeID _id)
		{
			foreach(MapLocationActivity activity in CurrentMapLocation.LocationActivities)
			{
				if ( _id == GetActivityChallengeID(activity.Activity, 0) )
				{
					return activity;
				}
				
				for(int i = 0; i < activity.Challenges.Length; i++)
				{
					if ( _id == activity.Challenges[i] )
					{
						return activity;
					}
				}
			}
			
			return null;
		}

		public void GoToChallenges( object _s, GUIButton.ButtonEventArgs _args ) {
			bool found = false;

			// During a challenge tutorial, Tutorial.Extra is parsed as a ChallengeID name to
			// preselect; Enum.Parse throws if it names no member.
			if (Tutorial.Type == TutorialType.Challenge)
			{
				found = CreateChallengeList((ChallengeID)System.Enum.Parse(typeof(ChallengeID), Tutorial.Extra));
			}else
			{
				found = CreateChallengeList();
			}

			if (found)
			{
				// The home environment is loaded, and the list screen shown, only when at least
				// one button was built.
				GameController.LoadHomeEnvironment( CurrentMapLocation.UnlockableId );
				GUI.ScreenManager.ShowScreen(GUI.ListSelectionScreen);
			}
		}

		/// <summary>
		/// Callers only pass unlocked challenges, since the UnlockedChallenges indexer below needs
		/// the key.
		/// </summary>
		private GUIScrollingListButton CreateChallengeButton(ChallengeID challengeID)
		{
			GUIText buttonText = new GUIText( GUIFonts.Small, GUI.Local(GameController.GetChallenge(challengeID).Name) );

           
            Texture2D imageTexture;
            // If getting the challenge image throws, the empty GUI texture is used instead.
            try
            {
                imageTexture = ResTexture2D.Get(GameController.GetChallenge(challengeID).ImageName);
            }
            catch
            {
                imageTexture = ResTexture2D.Get("GUI_Empty");
            }
			GUIImage image = new GUIImage(imageTexture);
			GUIScrollingListButton buttonTask = new GUIScrollingListButton(null, buttonText, image, (int)challengeID);
			buttonTask.Name =challengeID.ToString();
			buttonTask.ButtonImageName = "GUI_card_backing";
			buttonTask.ButtomImageHighlightedName = "GUI_card_backing";
			buttonTask.UseSideLabel = true;
			buttonTask.isSelected = false;
			buttonTask.New = ( GameState.UnlockedChallenges[challengeID].History.PlayCount == 0 );

			// A medal marker is shown only on challenges that have been played.
			if(!buttonTask.New)
				buttonTask.AddMedalMarker(GameState.UnlockedChallenges[challengeID].BestMedal);
				
			buttonTask.Action = (_sender, _arguments) => {
				GUI.ChallengesScreen.SetSingleChallenge(challengeID);
				GUI.ScreenManager.ShowScreen(GUI.ChallengesScreen);
			};

			return buttonTask;
		}

		/// <summary>
		/// Clears the challenges mode, loads the home environment and gives the free-play screen
		/// its own copy of the location before the level is loaded.
		/// </summary>
		public void GoToMainInteraction( object _s, GUIButton.ButtonEventArgs _args ) {

			GUI.FreePlayScreen.m_IsChallenges = false;
			GameCodeShared.GameController.LoadHomeEnvironment( CurrentMapLocation.UnlockableId );
			GUI.FreePlayScreen.CurrentMapLocation = new MapLocation(CurrentMapLocation);
			
			LevelLoader.LoadLevel("MainInteraction");
		}
		
		/// <summary>
		/// Loads stage data and requests the splash screen before switching to the stage level.
		/// </summary>
		public void GoToStage() {
			GameController.LoadStage();
			StageEditorGUI.ShowSplashScreen = true;
			LevelLoader.LoadLevel("StageGame");
		}

		/// <summary>
		/// Shows only the three-dot frame and sets it as current, so the next Animate step wraps to
		/// frame 0.
		/// </summary>
		void LoadingAnimateReset()
		{
			m_loadingTextFrames[0].Visible = false;
			m_loadingTextFrames[1].Visible = false;
			m_loadingTextFrames[2].Visible = true;
			m_loadingFrame = 2;
		}

		/// <summary>
		/// Moves to the next frame after m_loadTime has passed since the last change. Example:
		/// frame 2 increments to 3, and 3 % 3 gives 0.
		/// </summary>
		void Animate()
		{
			if(GUI.ElapsedTime >= m_animateTime + m_loadTime)
			{
				m_loadingTextFrames[m_loadingFrame].Visible = false;
				m_loadingFrame = ++m_loadingFrame % 3;
				
				m_loadingTextFrames[m_loadingFrame].Visible = true;
				m_animateTime = GUI.ElapsedTime;
			}
		}
	}
}
