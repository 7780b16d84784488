/*
 * Static front-end hub for the game's GUI, keeping all of its state in static fields. Initialize
 * builds the renderer, the manager, the localisation dictionary and the screen instances.
 * InitializeAfterStart later loads the GUI resource groups, button frames, fonts and sounds, once
 * a scene other than splash, start menu or boot is set. Each frame, Update follows screen-size
 * changes and advances the manager, Draw renders it, and HandleInput receives gestures from the
 * global gesture system. The Show* and Build* helpers either push one of the shared screen fields
 * onto ScreenManager or hand a builder delegate to Popup.ShowPopup, and many popups share the
 * layout built by BuildPopup. Initialize must run before anything reads Bounds, ScreenManager or
 * the screen fields.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

using GameCodeShared;
using SocialNetworking;

using GUIEngine;
using GestureLib;
using XboxLiveWrapper;

using UnityEngine;

namespace FrontEnd
{
/// <summary>
/// Because the class is static there is one GUI per process, and almost nothing here works until
/// Initialize has run.
/// </summary>
public static class GUI
{
    //
    // Members
    //

    private static GUIManager m_GUIManager = null;
    /// <summary>
    /// Created in Initialize from the initial screen rectangle and passed to the GUIManager
    /// constructor, so it has to exist before the manager does.
    /// </summary>
    private static GUIRenderer m_GUIRenderer = null;
    /// <summary>
    /// Null until Initialize creates it; Local checks for that and hands back the key itself in the
    /// meantime.
    /// </summary>
    private static GUIDictionary m_GUILocalisation = null;

        /// <summary>
        /// Matches the nine codes in SupportedLanguageCodes; change both together when adding a
        /// language.
        /// </summary>
        public const int NumSupportedLanguages = 9;

        public static string[] SupportedLanguageCodes = new string[]{"en","de","es","fr","it","pt","ja","zh","ko"};


        /// <summary>
        /// When true, Update keeps a smoothed frame-rate figure and Draw overlays it, but only once
        /// InitializeCompleted is set.
        /// </summary>
        public static bool m_FPSEnabled = false;

    /// <summary>
    /// Current screen rectangle, taken from Initialize's argument and replaced by Update whenever
    /// Screen.width or Screen.height no longer match it.
    /// </summary>
    private static GUIRectangle gui_Bounds;

    public static float SuperResolutionMultiplier;

    private static GameObject gameObject = null;

    /// <summary>
    /// Touch count seen on the previous HandleInput call, compared with the current one to spot a
    /// drop out of a multi-touch.
    /// </summary>
    private static int m_LastTouchesCount = 0;

    /// <summary>
    /// Previous ElapsedTime sample, used with the current one to get each frame's duration; both
    /// this and framesPerSecond change only while m_FPSEnabled is set.
    /// </summary>
    private static float lastElapsedTime = 0.0f;
    private static float framesPerSecond = 0.0f;

    /// <summary>
    /// Nine-slice button frames built in InitContent, so they stay null until InitializeAfterStart
    /// has run.
    /// </summary>
    public static GUIImageFramed ButtonBackground;
    public static GUIImageFramed ButtonBackgroundHighlight;


    //
    // Methods
    //

    public static event System.Action OnBackButtonPressed;
    /// <summary>
    /// Raised by Update with the new bounds after a resolution change. Initialize subscribes
    /// GUIFonts.SetupFontScale so that font scaling follows the screen size.
    /// </summary>
    public static event System.Action<GUIRectangle> OnScreenSizeChanged;

        public static void BackButtonPressed()
        {
            // The null check matters because invoking an event that has no subscribers throws
            // NullReferenceException.
            if( OnBackButtonPressed != null )
            {
                OnBackButtonPressed();
            }
        }

    /// <summary>
    /// Name of the logo resource group currently loaded, or null before the first LoadKmalsLogo. It
    /// is compared with the wanted name so that an unchanged language does no unloading or
    /// reloading.
    /// </summary>
    static string KmalsLogoResourceGroup = null;
    
    /// <summary>
    /// Set to true only by the exit helpers below and reset to false in Initialize; the private
    /// setter keeps code outside this class from changing it.
    /// </summary>
    public static bool Exit
    {
        get;
        private set;
    }

    public static Texture2D Backdrop
    {
        // Passes through to the static Backdrop on the GUIManager type, not to the m_GUIManager
        // instance. Draw clears it whenever the home, mini-game or pet interaction screen is
        // active.
        get { return GUIManager.Backdrop; }
        set { GUIManager.Backdrop = value; }
    }

    /// <summary>
    /// False until InitializeAfterStart has loaded the GUI groups and built the content. Initialize
    /// resets it, so the content step runs once after each initialisation.
    /// </summary>
    public static bool InitializeCompleted = false;

    /// <summary>
    /// Real-time stamp taken in Initialize. ElapsedTime counts from it using
    /// Time.realtimeSinceStartup, which Unity's time scale does not affect.
    /// </summary>
    private static float time0       = 0.0f;
    public static float ElapsedTime
    {
        get { return Time.realtimeSinceStartup - time0; }
    }

    
        public static bool CurrentLanguageIsNonLatin
        {
            get
            {
                // True for the ja, zh and ko codes. It selects the taller button padding and makes
                // ConfirmAdoptionName skip the rename question.
                return GameCodeShared.GameController.CurrentLanguage == "ja" || GameCodeShared.GameController.CurrentLanguage == "zh" || GameCodeShared.GameController.CurrentLanguage == "ko";
            }
        }
 
        /// <summary>
        /// Reused backing vector. Vector2 is a struct, so each getter call returns a copy and
        /// callers cannot alter the cached value.
        /// </summary>
        static Vector2 s_MenuButtonTextPadding = Vector2.zero;
        public static Vector2 MenuButtonTextPadding
        {
            get
            {
                s_MenuButtonTextPadding.x = 64.0f;
                // Vertical padding is a floored fraction of screen height, clamped to a range. At
                // 720 px, Latin text gives floor(720/20)=36, clamped to 30, while non-Latin gives
                // floor(720/16)=45, clamped to 36. At 400 px the results are 20 and 25, both
                // inside their ranges.
                s_MenuButtonTextPadding.y = CurrentLanguageIsNonLatin ? Mathf.Clamp(Mathf.Floor(Bounds.Height / 16.0f), 16.0f, 36.0f) : Mathf.Clamp(Mathf.Floor(Bounds.Height / 20.0f), 16.0f, 30.0f);

                return s_MenuButtonTextPadding;
            }
        }

 
    //
    // Language Select popup
    //
    public static GUIContainer BuildLanguageChangePopup(string _OKTargetLanguage)
    {
        // Builds a confirmation popup for switching to _OKTargetLanguage but does not show it; the
        // caller hands the container to a popup.
        GUIContainer container = new GUIContainer();

        GUIDialog messageBox = new GUIDialog();
        
        messageBox.MaxTextWidth = Bounds.Width*0.6f;
        
        messageBox.Legend = new GUIText( GUIFonts.Medium, Local("GUI_Change_Language_Confirmation_Message"));
        messageBox.Legend.Colour = GUIColour.YellowGreen;

                // OK applies the language and rebuilds language-dependent GUI through
                // OnLanguageChange. It then goes through the loading screen to the StartScreen
                // level, with IntroScreen as the target. Nothing in this handler unshows the popup
                // itself.
                GUIEngine.GUIButton.ButtonEventHandler OKHandler = new GUIEngine.GUIButton.ButtonEventHandler( (_s, _args) => 	
                            {

                                GameCodeShared.GameController.SetLanguage(_OKTargetLanguage);                       

                                GUI.OnLanguageChange();                                                        
                                GUI.LoadingScreen.Go( () => 
                                    {
                                        LevelLoader.LoadLevel("StartScreen");
                                    }, GUI.IntroScreen, true );
                            }
                        );                

        StandardButton okButton = new OKButton();
        okButton.ButtonReleased += OKHandler;

        // Cancel only unshows the popup and leaves the language as it was.
        GUIEngine.GUIButton.ButtonEventHandler CloseHandler = new GUIEngine.GUIButton.ButtonEventHandler( (_s, _args) => 
                {
                   ScreenManager.UnshowScreen(); 
                }
        );

        StandardButton noButton = new CancelButton();
        noButton.ButtonReleased += CloseHandler;
        // Registering Cancel as the popup's back button makes a back press act like declining.
        GUI.DeclarePopupBackButton(noButton);
        
         // The border is 7.5% of width and 10% of height; for example, a 1280x720 screen gives a
         // 96x72 inset.
         container.Layout.ABorder = new Vector2( Bounds.Width * 0.075f, Bounds.Height * 0.100f );                         
         container.Layout.Begin();                                
         container.Layout.Add(messageBox, GUILocation.Top);
         container.Layout.Add(okButton, GUILocation.BottomRight);
         container.Layout.Add(noButton, GUILocation.BottomLeft);                                        
         container.Layout.End();        
        
        // Uses the same framed background texture and arguments as the other popups in this class,
        // so they look alike.
        container.Background = new GUIImageFramed( Rendering.ResTexture2D.Get("GUI_PopupBackground"), 12.0f, 16.0f );

        return container;                     
    }

    /// <summary>
    /// Builds a spinner popup. _hasBacking adds the frame and border, a null or empty _message
    /// leaves out the text, and a null _cancelHandler leaves out the cancel button.
    /// </summary>
    public static GUIContainer BuildLoadingPopup(string _message,  GUIButton.ButtonEventHandler _cancelHandler ,  bool _hasBacking )
    {
        GUIContainer loadingPopup = new GUIContainer();
        

            if (_hasBacking)
            {
                // Width*0.75/10 is 7.5% of width, the same border the other popups use.
                loadingPopup.Layout.ABorder = new Vector2(Bounds.Width*0.75f/10.0f, Bounds.Height*0.100f);

                // Background
            
                loadingPopup.Background = new GUIImageFramed( Rendering.ResTexture2D.Get("GUI_PopupBackground"), 12.0f, 16.0f );
            
            }

            

            loadingPopup.Layout.Begin();


            if(_message != null && _message != string.Empty)
            {
                GUIText messageText = new GUIText( GUIFonts.Type.Medium, _message );
                loadingPopup.Layout.Add(messageText, GUILocation.Top);          // add the loading text
              
            }
            
            // The animated LoadButton is always added, so the popup shows a spinner even with no
            // message and no cancel button.
            loadingPopup.Layout.Add(new LoadButton(),GUILocation.Centre);       // add the anim. button
            
            if (_cancelHandler != null)                    // if we want a cancel button                   
            {

                // The ratio keeps the cancel button's proportions at 160 by 28.8. For example, if
                // StandardButton.DefaultSize.y were 48, the height would be 48*0.6=28.8 and the
                // width 28.8*(160/28.8)=160.
                float cancelButtonWidthRatio = 160.0f/28.8f;            // 160 pixels                        
                float cancelButtonHeight = (StandardButton.DefaultSize.y )* 0.6f;                       
                float cancelButtonWidth = (cancelButtonHeight * cancelButtonWidthRatio);                        
                StandardButton cancelButton = new StandardButton(new Vector2(cancelButtonWidth, cancelButtonHeight),new GUIImage( Rendering.ResTexture2D.Get("GUI_button_non_select")), new GUIImage( Rendering.ResTexture2D.Get("GUI_button_selected")), null);
                cancelButton.Legend = new GUIText( GUIFonts.Type.Medium, GUI.Local("GUI_CANCEL") );
                cancelButton.Name = "ConfirmationDialogOKButton";
                


                // Only the caller's handler is attached. Unlike BuildPopup, nothing here unshows
                // the popup, so _cancelHandler must do that if the popup should close.
                cancelButton.ButtonReleased += _cancelHandler;
             
                loadingPopup.Layout.Add(cancelButton, GUILocation.Bottom);        //  add the cancel button                               
            }


            loadingPopup.Layout.End();
           
       
            return loadingPopup;
    }

    // Utility Data

        public static string CurrentCatName
        {
            // Reads the current pet's name from GameState on every access rather than caching it.
            get { return GameState.Cat.PetName; }
        }
        // Map
        //
        public static void BeginAnimatedLoad()
        {
            // Both animated-load calls go straight to LoadingScreen, which exists only after
            // Initialize.
            GUI.LoadingScreen.BeginAnimatedLoad();     
        }
        public static void EndAnimatedLoad()
        {
            GUI.LoadingScreen.EndAnimatedLoad();       
        }

    public static void NotifyNewUnlocks()
    {
        // Adds the notifier to HomeScreen straight away, whereas NotifyNewUnlocksOnNextShow only
        // sets a flag for HomeScreen to act on later.
        HomeScreen.AddNotifier();
    }
    public static void NotifyNewUnlocksOnNextShow()
    {
        HomeScreen.AddNotifierOnNextInbound = true;
    }

    internal static void NotifyFurtherNewUnlocks()
    {
        GUI.HomeScreen.AddFurtherNotifier();
    }

    //
    // Confirmation, e.g. for quitting a mini-game ahead of time
    //
    public static ConfirmationDialog Confirmation(string _title, string _text, GUIButton.ButtonEventHandler _okHandler, GUIButton.ButtonEventHandler _cancelHandler)
    {
        // Hands the work to Notifier and returns the dialog unshown; the caller decides how to
        // display it.
        return Notifier.BuildConfirmationDialog( _title, _text, _okHandler, _cancelHandler );
    }
	
        public static void LaunchMiniGame( UnlockableItemID _id )
        {
            // The launch lambda runs under LoadingScreen.Go, with MiniGameScreen as the screen to
            // show afterwards.
            GUI.LoadingScreen.Go( () => { GameController.LaunchMiniGame( _id ); }, GUI.MiniGameScreen, true );
        }

    public static void DeclarePopupBackButton(StandardButton _button)
    {
        // Stores the button on the shared PopupScreen, where it stays until the next call replaces
        // it. A popup built without calling this keeps whichever back button the previous popup
        // set.
        PopupScreen.BackButton = _button;
    }

        public static void ShowMap()
        {

            // If HomeScreen is already on the show stack, it is made root again without any
            // loading. Otherwise the Map level is loaded behind the loading screen, with the
            // screen named Home as the target.
            if (GUI.ScreenManager.showStack.Contains(HomeScreen) == true)
            {
                ScreenManager.ShowScreenAsRoot(HomeScreen);
            }
            else
            {
                GUI.LoadingScreen.Go( () => { LevelLoader.LoadLevel("Map");}, "Home" , true ); // keep loading screen up
            }

        }

	public static void UnshowToMapOrFreeplay()
	{
		// Checks HomeScreen first, then FreePlayOverlayScreen, and unwinds the stack down to
		// whichever it finds. Only when neither is on the stack is the Map level loaded again.
		if (GUI.ScreenManager.showStack.Contains(HomeScreen) == true)
		{
			ScreenManager.UnshowScreenTo(HomeScreen);
		}
		else if (GUI.ScreenManager.showStack.Contains(FreePlayOverlayScreen) == true)
		{
			ScreenManager.UnshowScreenTo(FreePlayOverlayScreen);
		}
		else
		{
			GUI.LoadingScreen.Go(() => { LevelLoader.LoadLevel("Map"); }, "Home", true); // keep loading screen up
		}
	}
	
        public static void ShowCollectionWaitingPopup()
        {
            // The builder is passed as a delegate so that Popup constructs the content itself.
            // This popup has no buttons, so it stays up until other code unshows it.
            Func<GUIObject> buildMsgPopup = delegate
            {
                GUIContainer popupContainer = new GUIContainer();
                popupContainer.ASize = new Vector2(Bounds.Width*0.8f, Bounds.Height*0.75f);

                GUIDialog messageBox = new GUIDialog();       
                messageBox.TextPadding = new Vector2(50f, 30f);
                messageBox.MaxTextWidth = Bounds.Width*0.6f;
                messageBox.Legend = new GUIText( GUIFonts.Medium, Local("PackChallengePleaseWait"));
                messageBox.Legend.Colour = GUIColour.YellowGreen;

                // Layout
                popupContainer.Layout.ABorder = new Vector2(Bounds.Width * 0.075f, Bounds.Height * 0.100f);
                popupContainer.Layout.Begin();
                popupContainer.Layout.Add(messageBox, GUILocation.Centre);
                popupContainer.Layout.End();

                // Background
                popupContainer.Background = new GUIImageFramed( Rendering.ResTexture2D.Get("GUI_PopupBackground"), 12.0f, 16.0f );

                return popupContainer;
            };

            Popup.ShowPopup( buildMsgPopup );
        }

        public static void ShowCollectionErrorPopup(Action callbackAction)
        {
            Func<GUIObject> buildMsgPopup = delegate
            {
                // Gives a single OK button: BuildPopup's own close handler unshows the popup, then
                // callbackAction runs.
                return BuildPopup(Local("SYSTEM_SERVER_CONNECT_FAILED"), delegate
                    {
                        callbackAction();
                    },
                    false);
            };
            
            Popup.ShowPopup( buildMsgPopup );
        }

        public static void ShowCollection()
        {
            CollectionScreen.ClearPageToShow();
            // The collection opens on the breed of the player's current pet.
            CollectionScreen.PetToShow(GameState.Cat.Breed);
            ScreenManager.ShowScreen(CollectionScreen);
        }

        public static void ShowCollection(IUser friend)
        {
            // Uses the separate FriendCollectionScreen instance, locked to the Pets category and
            // starting on the friend's last animal, so CollectionScreen's own settings stay as
            // they were.
            FriendCollectionScreen.ClearPageToShow();
            FriendCollectionScreen.PetToShow(friend.GetLastAnimal());
            FriendCollectionScreen.LockToCategory(PlayerCollection.Category.Pets);
            FriendCollectionScreen.FriendToShow = friend;
            ScreenManager.ShowScreen(FriendCollectionScreen);
        }

        public static void ShowShop()
        {
            // Loads the GUIStage resource group before ShopScreen is shown; the Yes path of
            // ShowPetSleepingPopup unloads that group again.
            GameController.ResManager.LoadGroup("GUIStage");
            ScreenManager.ShowScreen(ShopScreen);
        }

        public static void ShowDailyChallengeResult(ChallengeID id, uint score)
        {
            // A null challenge skips both the rewards and the upload, but the attempt score is
            // still stored and DailyChallengeScreen is still shown.
            IChallengeSetup challenge = DailyChallenge.GetDailyChallenge();

            // Rewards are granted only when the score reaches the gold reward's points.
            if (challenge != null && score >= challenge.GoldReward.PointsNeeded)
            {
                List<string> idList = new List<string>();
                idList.Add(DailyChallenge.DailyChallengeDateTime.Date.ToString());

                // Coins scale with the player's level at that moment, and the same coin amount is
                // written into the pending history entry below.
                GameState.ReceiveEarnedCoins(DailyChallenge.CalculateInstantCoinAward(GameState.PlayerStats.Level));
                GameState.ReceiveEarnedGems(DailyChallenge.CalculateInstantGemAward());
                // Incremented on every qualifying call, so several gold results for one daily
                // challenge each add one.
                GameState.ConsecutiveChallenges++;

                // Breed is checked for dog first, then cat. A breed that is neither sets no flag,
                // but the achievement test below still runs.
                if (GameCodeShared.Extensions.IsDog(GameState.Cat.Breed))
                {
                    GameState.UsedDogInPackChallenge = true;
                }
                else if (GameCodeShared.Extensions.IsCat(GameState.Cat.Breed))
                {
                    GameState.UsedCatInPackChallenge = true;
                }
                AchievementManager.Get().TestAward(AchievementID.ReigningCatsAndDogs);

                // The pending entry stores today's UTC date, the coin award and the XP required
                // for the current level.
                PackChallengeHistory history = new PackChallengeHistory(DateTime.UtcNow.Date, DailyChallenge.CalculateInstantCoinAward(GameState.PlayerStats.Level), GameState.PlayerStats.GetXPRequiredForLevel(GameState.PlayerStats.Level));
                GameState.PackChallengePending.Add(history);
            }

            // Recorded on every attempt, gold or not, together with the level at which it was
            // made.
            GameState.PlayerStats.DailyChallengeAttemptScore = score;
            GameState.PlayerStats.DailyChallengeAttemptLevel = GameState.PlayerStats.Level;

            // Upload and save happen only for a gold score that also beats scoreAchieved. For
            // example, with gold at 500 and scoreAchieved at 600, a score of 550 still earns the
            // rewards above but is neither uploaded nor saved here.
            if (challenge != null && score >= challenge.GoldReward.PointsNeeded && score > DailyChallenge.scoreAchieved)
            {
                DailyChallenge.scoreAchieved = score;
                // Only the day of the month is sent, not the full date.
                int day = DailyChallenge.DailyChallengeDateTime.Day;
                Networking.Online.PutDailyChallengeResults(day, score);
                GameState.Save();   // make sure the player can't lose any we'd just awarded
            }

            ScreenManager.ShowScreen(DailyChallengeScreen);
        }

        public static void ShowChallengeResult(ChallengeID _id, uint _score)
        {
            // Hides the mini-game XP bar before any result screen appears, for both daily and
            // normal challenges.
            MiniGameXPBarScreen.Active = false; 
            
            // Daily Challenge
            if (_id == ChallengeID.DailyChallenge)
            {
                ShowDailyChallengeResult(_id, _score);
                return;
            }

            // Normal Challenge
            IChallengeSetup challenge = GameController.GetChallenge(_id);
            ChallengeReward reward = null;
            ChallengeHistory.Medal medalAwarded = ChallengeHistory.Medal.None;
            ChallengeHistory history = GameState.UnlockedChallenges[_id];

            // Give reward for each medal earned that beats the best so far.
            if( challenge.BronzeReward != null && challenge.BronzeReward.PointsNeeded <= _score )
            {
                medalAwarded = ChallengeHistory.Medal.Bronze;
                if( (int)history.BestMedal < (int)medalAwarded )
                {
                    reward = challenge.BronzeReward;
                    reward.GiveRewards();
                }
            }
            if( challenge.SilverReward != null && challenge.SilverReward.PointsNeeded <= _score )
            {
                medalAwarded = ChallengeHistory.Medal.Silver;
                if( (int)history.BestMedal < (int)medalAwarded )
                {
                    reward = challenge.SilverReward;
                    reward.GiveRewards();
                }
            }
            if (challenge.GoldReward != null && challenge.GoldReward.PointsNeeded <= _score)
            {
                // Gold becomes GoldTutorial when the challenge uses the tutorial GUI. The int
                // casts compare medals by enum value, so the enum's order decides what counts as
                // better.
                medalAwarded = challenge.UseTutorialGUI ? ChallengeHistory.Medal.GoldTutorial : ChallengeHistory.Medal.Gold;
                if( (int)history.BestMedal < (int)medalAwarded )
                {
                    reward = challenge.GoldReward;
                    reward.GiveRewards();
                }
            }
            
            // Without a current map location, the result is filed under the stage environment.
            if (CurrentLocationScreen.CurrentMapLocation != null)
            {
                history.FinishGame( _score, medalAwarded, CurrentLocationScreen.CurrentMapLocation.UnlockableId );
            }
            else
            {
                history.FinishGame(_score, medalAwarded, UnlockableItemID.Environment_Stage);
            }
            // Score conversion uses the ScoreType of the highest defined tier, gold first. reward
            // is null when no tier beat the stored best, and the result still reaches
            // ChallengesScreen.
            ChallengesScreen.Result = new Challenges.ChallengeResult( (int)_id, _score, ChallengeReward.ConvertScore(_score, (challenge.GoldReward ?? challenge.SilverReward ?? challenge.BronzeReward).ScoreType ), reward, medalAwarded);

            // Achievements
            AchievementManager.Get().TestAward(AchievementID.GoingForGold);

            // Tutorial handling:
            GameCodeShared.Tutorial.CheckForTutorialCompletion(GameCodeShared.TutorialType.Challenge);

            ScreenManager.ShowScreen(ChallengesScreen);
        }
 
    public static void ShowDailyNews()
    {
        // check for online status
        if (Networking.Online.IsOnline)
        {
            ScreenManager.ShowScreen(NotificationsScreen);
        }
        else
        {
			// Passes false, so the popup shows the leaderboard no-network text rather than the
			// sign-in-cancelled text.
			ShowOfflinePopup(false);
        }
    }

        public static void ShowItemDescription(string _screenTitle, ShopGoody.GoodyType _goodyType, int _defaultItemID)
        {
            // Only unlockables and the three stackable types fill in the description. Any other
            // goody type leaves the filler untouched, but ItemDescriptionScreen is shown anyway.
            switch( _goodyType )
            {
                case ShopGoody.GoodyType.Unlockable:
                    ItemDescriptionFiller.CreateCleaningList(_defaultItemID);
                    break;

                case ShopGoody.GoodyType.FoodStackable:
                case ShopGoody.GoodyType.WaterStackable:
                case ShopGoody.GoodyType.TreatStackable:
                    ItemDescriptionFiller.CreateStackablesList(_screenTitle, _goodyType, _defaultItemID);
                    break;
            }

            ScreenManager.ShowScreen(ItemDescriptionScreen); 
        }

		public static void ShowOfflinePopup(bool gameCenter = false)
		{
			string message;
			// With gameCenter set, the sign-in-cancelled text is used, otherwise the no-network
			// text. Each picks its _GC key variant when UseIOSGameCenter is on, and the builder
			// delegate captures the chosen message.
			if (gameCenter)
			{
				message = Local(XboxLiveManager.UseIOSGameCenter ? "Signin_Cancelled_NoGameCentre_GC" : "Signin_Cancelled_NoGameCentre");
			}
			else if (XboxLiveManager.UseIOSGameCenter)
			{
				message = Local("LEADERBOARD_NO_NETWORK_GC");
			}
			else
			{
				message = Local("LEADERBOARD_NO_NETWORK");
			}
			
			// And the popup:
			Popup.ShowPopup( delegate
			{
				return BuildPopup(message, null, false);
			});
		}
		
        /// <summary>
        /// Shows a spinner popup, then starts DelayedStartUpdateFriendData. That coroutine waits
        /// for the popup to be active, asks FriendManager to refresh, and chains
        /// AdvanceOnFriendsLoaded to act once the refresh ends.
        /// </summary>
        public static void ShowFriendSelection()
        {
            // Show a loading popup while we are fetching the friends list
            Func<GUIObject> buildMsgPopup = delegate
            {
                GUIContainer popupContainer = new GUIContainer();               
                popupContainer.Layout.Begin();
                popupContainer.Layout.Add(new LoadButton(),GUILocation.Centre);
                popupContainer.Layout.End();
                return popupContainer;
            };
            
            Popup.ShowPopup( buildMsgPopup );

            // Start loading data
            CoroutineWrapper.StartWrappedCoroutine(new CoroutineWrapper.Routine( () => { return GUI.DelayedStartUpdateFriendData(); } ));

        }

        public static IEnumerator DelayedStartUpdateFriendData()
        {
            // Wait until popup is actually shown
            while (ScreenManager.ActiveScreen != PopupScreen)
            {
                // In a Unity coroutine, yielding 0 resumes on the next frame.
                yield return 0;              // nothing to do
            }

            // Tell gameController to reload friend data
            FriendManager.Get().UpdateFriendData();

            // Delay other processing until it is complete
            CoroutineWrapper.StartWrappedCoroutine(new CoroutineWrapper.Routine( () => { return GUI.AdvanceOnFriendsLoaded(); } ));    
        }

        public static IEnumerator AdvanceOnFriendsLoaded()
        {
            // Polls once per frame, with no time limit, until IsUpdating clears.
            while( FriendManager.Get().IsUpdating )
            {
                yield return 0;              // nothing to do
            }

            // Return to map
            GameObject mapScript = GameObject.Find("Script");
            
            // Remove the load popup
            ScreenManager.UnshowScreen();
            
            // Check someone actually has an account - otherwise there is nobody to show

            bool showFriends = false;
            // Friends are shown only when the game is online, the refresh raised no exception, and
            // at least one friend has an account; the scan stops at the first such friend.
            if( Networking.Online.IsOnline && !FriendManager.Get().WasExceptionWhileRetrievingFriendData )
            {
                foreach( var friend in FriendManager.Get().GetFriends() )
                {
                    if(friend.HasKinectimalsAccount())
                    {
                        showFriends = true;
                        break;
                    }
                }
            }

            if (showFriends)
            {
                // Map machine is still active now, so shut it down!
                if (mapScript != null)
                {
                    // The map logic is cancelled before moving to the friends list.
                    // GameObject.Find returns null when no object is named Script, hence the
                    // check.
                    mapScript.GetComponent<MapLogic>().Cancel(null, null);
                }
                
                ListSelectionFiller.CreateFriendList();
                // The friend list is reached through TutorialScreen, which is told to continue to
                // the screen named Friends.
                TutorialScreen.DestinationScreenName = "Friends"; 
                ScreenManager.ShowScreen(TutorialScreen);
            }
            else
            {
                // The default message asks the player to sign in and go online. It is kept unless
                // both the platform account and the game server are signed in, or only the game
                // server is not.
                string message = XboxLiveManager.UseIOSGameCenter ? "Need_GameCenter_and_Online_GC" : "Need_GameCenter_and_Online";
				if (Networking.Online.IsOnline && 
					XboxLiveManager.Get().IsSignedIn() && 
					Networking.Online.IsSignedIn) 
                {
                    // A status of "400", or a clean fetch that did return friends but none with an
                    // account, both mean there is nobody to show. Any other outcome while fully
                    // signed in is reported as a server failure.
                    if (FriendManager.Get().Status == "400" || (!FriendManager.Get().WasExceptionWhileRetrievingFriendData && FriendManager.Get().GetFriends().Count > 0))
                    {
                        // Either there are no friends with accounts, or we have no friends
                        message = XboxLiveManager.UseIOSGameCenter ? "Social_Message_7_GC" : "Social_Message_7";
                    }
                    else
                    {
                        // We couldn't get the friends list for some reason
                        message = "SYSTEM_SERVER_CONNECT_FAILED";
                    }
                }
				else if (Networking.Online.IsOnline && 
					XboxLiveManager.Get().IsSignedIn() && 
					!Networking.Online.IsSignedIn) 
				{
					// We were signed in to the service but we did not connect to the game server
					message = "SYSTEM_SERVER_CONNECT_FAILED";
				}

                // The chosen key is localised only here. OK cancels the map logic in the same way
                // as the success path.
                Popup.ShowPopup( delegate
                {
                    return BuildPopup(Local(message), delegate
                    {
                        // Map machine is still active now, so shut it down!
                        if (mapScript != null)
                        {
                            mapScript.GetComponent<MapLogic>().Cancel(null, null);
                        }
                    },
                    false);
                });
            }

            // Cleared on both paths, so the next refresh does not see stale exception state.
            FriendManager.Get().ClearExceptionFlags();
        }

        public static void ShowPetBio(CatID _selectedCat)
        {
            // Each helper from here down to the care items fills its target screen through a
            // filler first, then shows that screen.
            ItemDescriptionFiller.CreatePetBio(_selectedCat);
            ScreenManager.ShowScreen(ItemDescriptionScreen);
        }


        public static void ShowPendantSelection(CatID _selectedPet)
        {
            ListSelectionFiller.CreatePendantList(_selectedPet);
            ScreenManager.ShowScreen(ListSelectionScreen);
        }

            public static void ShowPendantDescription(CatID _selectedPet, UnlockableItemID _item)
            {
                // Pendant and collar descriptions use EquipmentScreen, a second ItemDescription
                // instance, rather than ItemDescriptionScreen.
                ItemDescriptionFiller.CreatePendantsList(_selectedPet, _item);
                ScreenManager.ShowScreen(EquipmentScreen);
            }

            public static void ShowCollarSelection(CatID _selectedPet)    // selected pet not necesarily the game state one since could be previewing another pet that can be equipped with collars/pendants
            {
                ListSelectionFiller.CreateCollarList(_selectedPet);
                ScreenManager.ShowScreen(ListSelectionScreen);
            }

                public static void ShowCollarDescription(CatID _selectedPet, UnlockableItemID _item)
                {
                    ItemDescriptionFiller.CreateCollarsList(_selectedPet, _item);
                    ScreenManager.ShowScreen(EquipmentScreen);
                }

        public static void ShowCareItemSelection(ListSelectionFiller.CareItemType itemType)
        {
            ListSelectionFiller.CreateCareItemList(itemType);
            ScreenManager.ShowScreen(ListSelectionScreen);
        }

        public static void ShowDailyChallenges()
        {
            ScreenManager.ShowScreen(DailyChallengeScreen);
        }

        public static void ShowCertificate()
        {
            string gamertag = null;

            var user = XboxLiveManager.Get().GetUser();
            // gamertag stays null unless the player is signed in and a user object exists.
            if (XboxLiveManager.Get().IsSignedIn() && user != null)
            {
                gamertag = user.Identity.Gamertag;
            }
            // The first argument is false for the player's own certificate; ShowFriendCertificate
            // passes true.
            CertificateScreen.SetData(false, GameState.PlayerStats.Level, GameState.Money, GameState.Gems, GameState.PlayerStats.GetProgressTowardsNextLevel(), GameState.OldBronzeMedalCount, GameState.OldSilverMedalCount, GameState.OldGoldMedalCount, gamertag );
            ScreenManager.ShowScreen(CertificateScreen);
        }

        public static void ShowFriendCertificate( IUser friend, PlayerProfile profile )
        {
            uint level = profile.Rank;
            // Progress is one minus XP divided by the level's XP cost for the next level. For
            // example, XP 250 against a cost of 1000 gives 0.75.
            float progressTowardsNextLevel = 1.0f - ((float)profile.XP / (float)GameCodeShared.PlayerStats.GetLevelData(level).m_xpCostForNextLevel);
            CertificateScreen.SetData(true, level, profile.Coins, profile.Gems, progressTowardsNextLevel, (int)profile.Bronze, (int)profile.Silver, (int)profile.Gold, friend.Identity.Gamertag );
            ScreenManager.ShowScreen(CertificateScreen);
        }

        public static void ShowConfirmPetChange(GUIButton.ButtonEventHandler _continueHandler, CatID _newPet)
        {
            int minutesLeft = GameState.Cat.SleepTimeMinutes();        
            // Converts minutes to ticks for the TimeSpan. For example, 95 minutes gives
            // "01:35:00".
            TimeSpan ts = new TimeSpan(minutesLeft*TimeSpan.TicksPerMinute);
        
            // cut off a potential unwanted leading 0 from the string
           string timeString = ts.ToString();                             

            // Strips the "00:" hour part when there are no hours, and then a single leading zero.
            // So 25 minutes goes from "00:25:00" to "25:00", 5 minutes ends as "5:00", and 95
            // minutes becomes "1:35:00".
            if(ts.Hours == 0)
                timeString = timeString.Remove(0,3);              

            if(timeString.StartsWith("0"))
                timeString = timeString.Remove(0,1);
        
            Popup.ShowPopup( delegate
            {
                // Formats the current pet's name and the trimmed time into the localised text. The
                // popup has both buttons, and _continueHandler runs on OK after the close handler.
                return BuildPopup(string.Format(Local("GUI_Change_Pet"),GameState.Cat.PetName,timeString),_continueHandler, true);			        
            });

        }

        public static void ShowValidateCollarPopup(CatID _id, GUIButton.ButtonEventHandler _continueHandler)
        {
            Popup.ShowPopup( delegate
            {
                // The name comes from the cub data for _id, not from GameState.Cat, so the text
                // names the pet the collar is being checked for.
                return BuildPopup(string.Format(Local("GUI_Validate_Collar"),GameState.CubDataStore.GetCubData(_id).PetName),_continueHandler, true);			        

            });
        }

        public static void ShowPendantUnavailablePopup(CatID _id)
        {
            Popup.ShowPopup( delegate
            {
                return BuildPopup(string.Format(Local("GUI_Pendant_Unavailable"),GameState.CubDataStore.GetCubData(_id).PetName), null, false);			        
            });
        }
        
        public static void ShowPetSleepingPopup()
        {
            // Yes/No popup. No just closes it, while Yes closes it and then heads for the treat
            // list, either directly or through a level load.
            Func<GUIObject> buildMsgPopup = delegate
            {
                GUIContainer popupContainer = new GUIContainer();
                popupContainer.ASize = new Vector2(Bounds.Width * 0.8f, Bounds.Height * 0.75f);

                GUIDialog messageBox = new GUIDialog();
                messageBox.TextPadding = new Vector2(50f, 30f);
                messageBox.MaxTextWidth = Bounds.Width * 0.6f;
                messageBox.Legend = new GUIText(GUIFonts.Medium, string.Format(Local("GUI_SLEEPING_POPUP_MSG"),GameState.Cat.PetName));
                messageBox.Legend.Colour = GUIColour.YellowGreen;

                GUIButton.ButtonEventHandler CloseHandler = delegate { ScreenManager.UnshowScreen(); };

                CancelButton noButton = new CancelButton();
                noButton.ButtonReleased += CloseHandler;

                GUIButton.ButtonEventHandler YesHandler = delegate
                {
                    ScreenManager.UnshowScreen();

                    // Being in the MainInteraction level already needs only the treat list. Any
                    // other level goes through the loading screen and reloads MainInteraction
                    // first.
                    if(Application.loadedLevelName == "MainInteraction")
                    {
                        // back in main interaction, and page is funnelled through to the treats
                        ShowCareItemSelection(ListSelectionFiller.CareItemType.Treat);
                    }
                    else
                    {
                        // going back from a free play mini game, we need to force a change of item list
                        FreePlayOverlayScreen.ForceCareItem = true;

                        // unload everything first, to bring down memory over reserve
                        // unless we're in the stage env in either main GUI or MIG freeplay
                        // in which case, stay with stage env and just bring back the main group
                        GUI.LoadingScreen.Go( () => 
                            {
                                // Three groups are unloaded before the rest are loaded, which
                                // lowers memory ahead of the level change. GUIStage is among them,
                                // so a later ShowShop loads it again.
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

                                // Called after the group changes, so assets from the unloaded
                                // groups can be released before MainInteraction loads.
                                Resources.UnloadUnusedAssets();

                                // If either the home or the last environment is Stage, the
                                // location is reset to the DogCity map entry and both environments
                                // to InitialEnvironment.
                                if (GameState.HomeEnvironment == UnlockableItemID.Environment_Stage || GameState.LastMapLocation == UnlockableItemID.Environment_Stage)
                                {
                                    // we are normal (non-stage, non-challenge?) freeplay coming from the stage, 
                                    // otherwise everything would have already been set
                                    if (MapLogic.MapLocations == null)
                                    {
                                        // Map locations are read lazily here, because this path
                                        // can come before anything else has read them.
                                        MapLogic.ReadMapLocations();
                                    }

                                    CurrentLocationScreen.CurrentMapLocation = new MapLocation(MapLogic.MapLocations["DogCity"]);
                                    FreePlayScreen.CurrentMapLocation = new MapLocation(CurrentLocationScreen.CurrentMapLocation);
                                    FreePlayScreen.m_IsChallenges = false;
                                    GameState.HomeEnvironment = GameController.InitialEnvironment;
                                    GameState.LastMapLocation = GameController.InitialEnvironment;
                                }

                                // Uses LastMapLocation after any reset above, so a session coming
                                // from the stage returns to InitialEnvironment.
                                GameController.LoadHomeEnvironment(GameState.LastMapLocation);
                                MainInteractionScript.ApplyAction( null );

                                LevelLoader.LoadLevel("MainInteraction");
                            }, FreePlayOverlayScreen, true );
                    }
                };

                StandardButton yesButton = new OKButton();
                yesButton.ButtonReleased += YesHandler;

                // Layout
                popupContainer.Layout.ABorder = new Vector2(Bounds.Width * 0.075f, Bounds.Height * 0.100f);
                popupContainer.Layout.Begin();
                popupContainer.Layout.Add(messageBox, GUILocation.Centre);
                popupContainer.Layout.Add(noButton, GUILocation.BottomLeft);
                popupContainer.Layout.Add(yesButton, GUILocation.BottomRight);
                popupContainer.Layout.End();

                // Background
                popupContainer.Background = new GUIImageFramed( Rendering.ResTexture2D.Get("GUI_PopupBackground"), 12.0f, 16.0f );

                return popupContainer;
            };

            Popup.ShowPopup( buildMsgPopup );
        }
    //
    // Popups

        public static GUIContainer BuildPopup(  string _message, 
                                                GUIButton.ButtonEventHandler _yesHandler, 
                                                bool _hasCancel = false )
        {
            // The short overload passes a null cancel handler, so Cancel, when shown, only closes
            // the popup.
            return BuildPopup(_message, _yesHandler, _hasCancel, null);
        }

        public static GUIContainer BuildPopup(  string _message, 
                                                GUIButton.ButtonEventHandler _yesHandler, 
                                                bool _hasCancel,
												GUIButton.ButtonEventHandler _cancelHandler)
        {
            // Shared popup builder, sized at 80% by 75% of the screen, with a top message, an OK
            // button and an optional Cancel.
            GUIContainer popupContainer = new GUIContainer();
            popupContainer.ASize = new Vector2(Bounds.Width*0.8f, Bounds.Height*0.75f);

            GUIDialog messageBox = new GUIDialog();
            messageBox.MaxTextWidth = Bounds.Width*0.6f;
            
            messageBox.Legend = new GUIText( GUIFonts.Medium, _message );
            messageBox.Legend.Colour = GUIColour.YellowGreen;

            // CloseHandler is subscribed before the caller's handler, so on a plain event the
            // popup is unshown first and _yesHandler runs after it.
            GUIButton.ButtonEventHandler CloseHandler = delegate { ScreenManager.UnshowScreen(); };

            StandardButton yesButton = new OKButton();
            yesButton.ButtonReleased += CloseHandler;            
            if(_yesHandler != null)      
            {
                yesButton.ButtonReleased += _yesHandler;
            }

            // Layout
            popupContainer.Layout.ABorder = new Vector2(Bounds.Width * 0.075f, Bounds.Height * 0.100f);
            popupContainer.Layout.Begin();
            popupContainer.Layout.Add(messageBox, GUILocation.Top);
            if (_hasCancel)
            {
                StandardButton noButton = new CancelButton();
                noButton.ButtonReleased += CloseHandler;
                
                if( _cancelHandler != null )
                {
                    noButton.ButtonReleased += _cancelHandler;
                }
                
                // With Cancel present, Cancel is the back button, and OK and Cancel sit at bottom
                // right and bottom left.
                DeclarePopupBackButton(noButton);
                popupContainer.Layout.Add(yesButton, GUILocation.BottomRight);
                popupContainer.Layout.Add(noButton, GUILocation.BottomLeft);
            }
            else
            {
                // Without Cancel, the single OK button is centred at the bottom and also acts as
                // back, so a back press closes the popup and still runs _yesHandler.
                DeclarePopupBackButton(yesButton);
                popupContainer.Layout.Add(yesButton, GUILocation.Bottom);
            }
            popupContainer.Layout.End();

            // Background
            popupContainer.Background = new GUIImageFramed( Rendering.ResTexture2D.Get("GUI_PopupBackground"), 12.0f, 16.0f );


            return popupContainer;
        }

        public static ConfirmationDialog BuildPopupConfirmationDialog(string _text, GUIButton.ButtonEventHandler _okHandler = null)
        {
            ConfirmationDialog root = new ConfirmationDialog();
            // Unlike BuildPopup, the text sits in a scrolling box of 60% by 50% of the screen, so
            // long messages can fit.
            GUIContainer messageBox = new GUIContainer(new GUIRectangle(0.0f, 0.0f, Bounds.Width * 0.6f, Bounds.Height * 0.5f));
            GUIText messageText = new GUIText( GUIFonts.Medium, _text); 
            messageText.Colour = GUIColour.YellowGreen;

            GUIScrollingTextBox textbox = new GUIScrollingTextBox(messageBox, messageText, GUIScrollingTextBox.Alignment.Centred);
            messageBox.Layout.Add(textbox, GUILocation.Centre);

            StandardButton okButton = new OKButton();
            okButton.Name = "ConfirmationDialogOKButton";
            okButton.ButtonReleased += delegate { ScreenManager.UnshowScreen(); };
            if( _okHandler != null )
            {
                okButton.ButtonReleased += _okHandler;
            }
            // OK is both the back button and root.Ok. Its close handler runs before _okHandler.
            DeclarePopupBackButton(okButton);
            root.Ok = okButton;

            // Layout
            root.Layout.ABorder = new Vector2(Bounds.Width * 0.075f, Bounds.Height * 0.100f);
            root.Layout.Begin();
            root.Layout.Add(messageBox, GUILocation.Top);
            root.Layout.Add(okButton, GUILocation.Bottom);
            root.Layout.End();

            // Background
            root.Background = new GUIImageFramed( Rendering.ResTexture2D.Get("GUI_PopupBackground"), 12.0f, 16.0f );

            return root;
        }
		
		public static void ShowConfirmSendGiftPopup(string _friendName, GUIButton.ButtonEventHandler _yesHandler)
		{
			Popup.ShowPopup( delegate
			{
				// Both buttons are shown, and _yesHandler runs after the popup has closed.
				return BuildPopup(string.Format(Local("Gifting_Confirm"), _friendName), _yesHandler, true);
			});
		}

		public static void ShowNoGiftGemsPopup()
		{
			Popup.ShowPopup( delegate
			{
				return BuildPopup(Local("Gifting_No_Gems"), null, false);
			});
		}

		public static void ShowGiftGemLimitExceeded(string _friendName)
		{
			Popup.ShowPopup( delegate
			{
				return BuildPopup(string.Format(Local("Gifting_Limit_Exceeded"), _friendName), null, false);
			});
		}

	
	/// <summary>
	/// The message is a key and is localised here. Neither handler gets an added close step, so the
	/// caller's handlers must unshow the popup themselves.
	/// </summary>
	public static GUIContainer BuildBackButtonExitPopup(string message, GUIButton.ButtonEventHandler _yesHandler, GUIButton.ButtonEventHandler _cancelHandler)
	{
		GUIContainer popupContainer = new GUIContainer();
		popupContainer.ASize = new Vector2(Bounds.Width*0.8f, Bounds.Height*0.75f);

		GUIDialog messageBox = new GUIDialog();
		messageBox.MaxTextWidth = Bounds.Width*0.6f;
		messageBox.Legend = new GUIText( GUIFonts.Medium, GUI.Local(message) );
        messageBox.Legend.Colour = GUIColour.YellowGreen;

		StandardButton yesButton = new OKButton();
		yesButton.ButtonReleased += _yesHandler;
        yesButton.Name = "popup_BackButtonExitPopup_ok";

		StandardButton noButton = new CancelButton();
		noButton.ButtonReleased += _cancelHandler;
        noButton.Name = "popup_BackButtonExitPopup_cancel";

		// Layout
		popupContainer.Layout.ABorder = new Vector2(Bounds.Width * 0.075f, Bounds.Height * 0.100f);
		popupContainer.Layout.Begin();
		popupContainer.Layout.Add(messageBox, GUILocation.Top);
		popupContainer.Layout.Add(yesButton, GUILocation.BottomRight);
		popupContainer.Layout.Add(noButton, GUILocation.BottomLeft);
		popupContainer.Layout.End();
		
		// OK is declared as the back button, so a back press runs _yesHandler rather than
		// _cancelHandler.
		DeclarePopupBackButton(yesButton);

		// Background
		popupContainer.Background = new GUIImageFramed( Rendering.ResTexture2D.Get("GUI_PopupBackground"), 12.0f, 16.0f );
		
		return popupContainer;
	}
	
    public static void ShowLoadingPopup()
    {
        Func<GUIObject> buildMsgPopup = delegate
        {
            GUIContainer popupContainer = new GUIContainer();               
            popupContainer.Layout.Begin();
            popupContainer.Layout.Add(new LoadButton(),GUILocation.Centre);
            popupContainer.Layout.End();

            // InhibitInput is set inside the builder, that is, when Popup builds the content. Pair
            // each call with UnshowLoadingPopup, which clears the flag again.
            ScreenManager.InhibitInput = true;

            return popupContainer;
        };
            
        Popup.ShowPopup( buildMsgPopup );
    }
 
    public static void UnshowLoadingPopup()
    {
        // Clears the input block before removing the top screen. This assumes the loading popup is
        // still the active screen.
        ScreenManager.InhibitInput = false;
        ScreenManager.UnshowScreen();
    }
    
	public static bool ShouldPauseDueToSystemMessage()
	{				
		// Returns false unconditionally.
		return false;
	}

    //
    // Exit
    //
    #region Exit

    public static void ExitGame()
    {
        Popup.ShowPopup( delegate
        {
            // Exit is set only when the player confirms, and the null last argument supplies no
            // cancel handler.
            return Notifier.BuildPopupConfirmationDialog( Local("GUI_Exit_Game_Confirmation"), delegate( object s, GUIButton.ButtonEventArgs a ) { Exit = true; }, null );
        } );
    }

    public static void ExitGameNoConfirm()
    {
        // ExitGameNoConfirm and ReallyExitGame both set Exit straight away, with no popup.
        Exit = true;
    }
    
    public static void ReallyExitGame()
    {
        Exit = true;
    }

    public static void GotoStartScreen()
    {
      // Start-screen state is reset first, whether or not a tutorial is running.
      HelpAndOptions.ResetForStartScreen();

      // Tutorial cleanup runs only while a tutorial index is valid.
      if( GameCodeShared.Tutorial.IsIndexValid() == true )
      {
          FingerGestures.DisableTutorialClearing = false; // must be set BEFORE calling some of the following code otherwise it will not work
          GameCodeShared.Tutorial.HideMessage();
          GameCodeShared.Tutorial.disableRefreshOnChangeScreen = true;
          GameState.OnQuitTutorial();
      }

      // Reset language to the device language if the device is now in a different language.
      GameController.SetLanguage(LocalisedText.GetNaturalLanguage());

            // The start screen is reached through BootScreen.DoShowDelay run as a wrapped
            // coroutine, not shown directly.
            CoroutineWrapper.StartWrappedCoroutine(new CoroutineWrapper.Routine(BootScreen.DoShowDelay));
    }
    #endregion

    //
    // GUI Object Management
    //
    #region GUI object management

    public static void Add(GUIObject _object, Vector3 _worldPosition)
    {
        // The world position reaches the object only through the attached WorldEffect; the screen
        // position passed on is Vector2.zero.
        WorldEffect worldEffect = new WorldEffect(_worldPosition);
        _object.AddEffect(worldEffect);
        Add(_object, Vector2.zero);
    }
    public static void Add(GUIObject _object, Vector3 _worldPosition, FrontEndScreen _screen)
    {
        WorldEffect worldEffect = new WorldEffect(_worldPosition);
        _object.AddEffect(worldEffect);
        Add(_object, Vector2.zero, _screen);
    }

    public static void Add(GUIObject _object, Vector2 _position)
    {
        // While the loading screen has a target, additions go to that target instead of the active
        // screen, and nothing is added when the screen's AllowGUIAdd is false.
        FrontEndScreen root = LoadingTargetOrActiveScreen();
        if (root.AllowGUIAdd == true)
        {
            root.Add(_object, _position);
        }
    }
    public static void Add(GUIObject _object, Vector2 _position, FrontEndScreen _screen)
    {
        if (_screen.AllowGUIAdd == true)
        {
            _screen.Add(_object, _position);
        }
    }

    public static void Add(GUIObject _object, GUILocation _location)
    {
        FrontEndScreen root = LoadingTargetOrActiveScreen();
        if (root.AllowGUIAdd == true)
        {
            // Location overloads add through the root container's layout rather than at a fixed
            // position.
            root.Root.Layout.Add(_object, _location);
        }
    }
    public static void Add(GUIObject _object, GUILocation _location, FrontEndScreen _screen)
    {
        if (_screen.AllowGUIAdd == true)
        {
            _screen.Root.Layout.Add(_object, _location);
        }
    }

    public static void Add(GUIObject _object, GUILocation _location, Vector2 _offset)
    {
        FrontEndScreen root = LoadingTargetOrActiveScreen();
        // Only the two offset overloads check the screen for null.
        if (root != null && root.AllowGUIAdd == true)
        {
            root.Root.Layout.Add(_object, _location, _offset);
        }
    }
    public static void Add(GUIObject _object, GUILocation _location, Vector2 _offset, FrontEndScreen _screen)
    {
        if (_screen != null && _screen.AllowGUIAdd == true)
        {
            _screen.Root.Layout.Add(_object, _location, _offset);
        }
    }

    public static void Remove(GUIObject _object)
    {
        FrontEndScreen root = LoadingTargetOrActiveScreen();
        // Removal is also gated by AllowGUIAdd, so a screen that refuses additions also keeps what
        // it already holds.
        if (root.AllowGUIAdd == true)
        {
            root.Remove(_object);
        }
    }
    public static void Remove(GUIObject _object, FrontEndScreen _screen)
    {
        if (_screen.AllowGUIAdd == true)
        {
            _screen.Remove(_object);
        }
    }

    public static void OnLanguageChange()
    {
        // Flushes cached screens, reloads fonts and swaps the logo group to the current display
        // language. BuildLanguageChangePopup calls it right after SetLanguage.
        ScreenManager.FlushScreens();

        GUIFonts.Load();

        LoadKmalsLogo();
    }

    public static void Initialize(GUIRectangle _initParams)
    {
        // Subscribed before the first Update, so the first resolution change already rescales
        // fonts.
        OnScreenSizeChanged += GUIFonts.SetupFontScale;

        GameController.ResManager.LoadSeparateGroup("GUIBootstrapKeep"); //needs to be always loaded - bootstrap in separate set as not directly visible
        LoadKmalsLogo();

        // The renderer is created first because the manager is constructed with it, and the
        // manager is initialised before the screens below are built.
        m_GUIRenderer = new GUIRenderer(_initParams);

        m_GUIManager = new GUIManager(m_GUIRenderer);
        m_GUIManager.Initialize();

        // From this point Local translates keys instead of returning them unchanged.
        m_GUILocalisation = new GUIDictionary();
        // Zero point for ElapsedTime and the frame-rate counter.
        time0  = Time.realtimeSinceStartup;

        gui_Bounds = _initParams;

        // Exit
        Exit = false;

        // Gestures from GlobalGestureSystem reach HandleInput from here on.
        GlobalGestureSystem.Instance.AddNewGestureHandler(GUI.HandleInput);
        
        // The XP bar is a MonoBehaviour on its own new GameObject, not a screen object like the
        // fields below.
        gameObject = new GameObject("MiniGameXPBar");
        gameObject.AddComponent<MiniGameXPBar>();
        MiniGameXPBarScreen = gameObject.GetComponent<MiniGameXPBar>();        

        AchievementsScreen = new AchievementsScreen();

        XBoxLeaderboardScreen = new LeaderboardScreen(LeaderboadType.XboxLive);
        ChallengeLeaderboardScreen = new LeaderboardScreen(LeaderboadType.ChallengeResults);

        FreeplayExplanationScreen = new FreeplayExplanation("FreeplayExplanation");
        FreeplayPopupScreen = new FreeplayContinuePopup("FreeplayPopupScreen");

        LoadingScreen = new Loading("Loading");
		
		AboutScreen = new About("About");

        About_koScreen = new About_ko("About_ko");

        XboxKinectimalsHypeScreen = new XboxKinectimalsHype("XboxKMHype");
        
        AudioOptionsScreen = new AudioOptions("Audio Options");
        ChallengesScreen = new Challenges("Challenges");
		ViewCreditsScreen = new Credits("View Credits");
        InAppPurchaseList = new InAppPurchaseList("InAppPurchaseList");

		HelpAndOptionsScreen = new HelpAndOptions("Options");

        HomeScreen = new Home("Home");
        IntroScreen = new Intro ("Intro");    

        BootScreen = new BootScreen();

        ItemDescriptionScreen = new ItemDescription("ItemDescription");

        EquipmentScreen = new ItemDescription("EquipmentScreen");        
        
        TestScene = new TestScene();

        MiniGameScreen = new MiniGame("MiniGame");
        MiniGamePauseScreen = new MiniGamePause("MiniGame Pause");
        AgilityGameExitScreen = new AgilityGameExit("AgilityGameExit");

        PetInteractionScreen = new PetInteraction("PetInteraction");
        
        PhotoCatScreen = new PhotoCat("PhotoCat");
        PhotoCatPauseScreen = new PhotoCatPause("PhotoCat Pause");

        SaveLoadOptionsScreen = new SaveLoadOptions("Save/Load Options");

        ShopScreen = new Shop("Shop");    
       
        CertificateScreen = new Certificate("Certificate");

        SplashScreen = new Splash("Splash");
        OtherLocationScreen = new OtherLocation("Other Location");        
        CurrentLocationScreen = new CurrentLocation("Current Location");               
        ListSelectionScreen = new ListSelection("List Selection");

		FreePlayScreen = new FreePlay("Free Play");
		DailyChallengeScreen = new DailyChallenge("Daily Challenge");
        FreePlayOverlayScreen = new FreePlayOverlay("Free Play Overlay");        

        HowToPlayScreen = new HowToPlay("How To Play");
        HowToPlayDetailScreen = new HowToPlayDetail("(NEW) How To Play Detail");

        TutorialScreen = new TutorialScreen("Tutorial Screen");

        ToySelectDetailScreen = new ToySelectDetail("Toy Select Detail");

        FreePlayResults = new FreePlayResultsScreen("Freeplay Results");

        StartMenuScreen = new StartMenu("StartMenu");

        CollectionScreen = new PlayerCollection("Player Collection");
        FriendCollectionScreen = new PlayerCollection("Friend Collection");

        CatNamingScreen = new CatNaming( "CatNaming" );
    
        s_stageMainScreen = new  StageMain( "Stage Main" );
        s_stageEditorScreen = new StageEditorScreen( "Stage Editor" );

        NotificationsScreen = new Notifications( "Online Notifications");

        // The screens are only constructed here. Fonts, sounds and button frames wait for
        // InitializeAfterStart.
        PopupScreen = new Popup("Popup");

        // Initialize rest of GUI after the scene has been loaded
        InitializeCompleted = false;
    }

    public static void HandleInput(List<GestureState> _gestures)
    {
        // GameController.Paused is passed along with the gestures, so the manager knows when the
        // game is paused.
        m_GUIManager.HandleInput(_gestures, GameController.Paused);

        // reset the input when there are too many touches, or when touches drop from a multi-touch
        if (UnityEngine.Input.touches.Length > 3 || (UnityEngine.Input.touches.Length < m_LastTouchesCount && m_LastTouchesCount > 2) )
        {
            UnityEngine.Input.ResetInputAxes();
        }

        // capture the count of touches from last time
        //
        m_LastTouchesCount = UnityEngine.Input.touches.Length;
    }

    public static void InitializeAfterStart()
    {
        // The guard makes repeated calls cheap; the group loads and InitContent run once until
        // Initialize clears the flag again.
        if (InitializeCompleted == false)
        {
            GameController.ResManager.LoadGroup("GUIMain");
            GameController.ResManager.LoadGroup("GUIHelp");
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

            GameController.ResManager.LoadGroup("GUIMapOnly");

            GameController.ResManager.LoadGroup("GUITutorial");

            // Runs after the groups above are loaded and fetches button textures, fonts and sounds
            // by name.
            InitContent();

            InitializeCompleted = true;
        }
    }

    public static void SetScene(string _name)
    {
        // Splash, start menu and boot scenes skip the heavy GUI loading; every other scene
        // triggers it before its screen is shown.
        if (_name != "SplashScreen" && _name != "StartMenu" && _name != "BootScene")
        {
            InitializeAfterStart();
        }

        // Each known scene makes its screen root, either by instance or by screen name. PhotoCat
        // goes through TutorialScreen, pointed at the screen named Stage.
        switch (_name)
        {
            case "BootScene":
                ScreenManager.ShowScreenAsRoot(BootScreen);
                break;
            case "MainInteraction":
                ScreenManager.ShowScreenAsRoot("PetInteraction");
                break;
            case "StartScreen":
                ScreenManager.ShowScreenAsRoot(IntroScreen);
                break;
            case "SplashScreen":
                ScreenManager.ShowScreenAsRoot("Splash");
                break;
			case "PhotoCat":
				TutorialScreen.DestinationScreenName = "Stage";
				ScreenManager.ShowScreenAsRoot("Tutorial Screen");
				break;
			default:
				// Any unlisted scene name is treated as a mini-game.
				ScreenManager.ShowScreenAsRoot("MiniGame");
				break;
        }
    }

	#endregion // GUI object management

    //
    // Manager
    //
    public static GUIManager Manager
    {
        get { return m_GUIManager; }
    }

    //
    // Screen Manager
    //
    public static GUIScreenManager ScreenManager
    {
        get { return m_GUIManager.ScreenManager; }
    }
    //
    // Renderer
    //
    public static GUIRenderer Renderer
    {
        get { return m_GUIRenderer; }
    }

    //
    // Localisation
    //
    public static GUIDictionary Localization
    {
        get { return m_GUILocalisation; }
    }

    //
    // Screen
    //
    public static GUIRectangle Bounds
    {
        get { return gui_Bounds; }
    }

    private static FrontEndScreen LoadingTargetOrActiveScreen()
    {
        // Prefers the loading screen's target, so objects added during a load land on the screen
        // that will appear next.
        return LoadingTargetScreen != null ? (FrontEndScreen)LoadingTargetScreen : (FrontEndScreen)ScreenManager.ActiveScreen;
    }

    public static void Update( float _frameTime )
    {
        // Screen.width and Screen.height are compared with the stored rectangle every frame. A
        // mismatch replaces it with a rectangle at the origin and notifies the subscribers.
        if (Screen.width != gui_Bounds.Width || Screen.height != gui_Bounds.Height)
        {
            gui_Bounds = new GUIRectangle(0, 0, Screen.width, Screen.height);
            if (OnScreenSizeChanged != null)
            {
                OnScreenSizeChanged(gui_Bounds);
            }
        }

        if (m_FPSEnabled)
        {
            float curElapsed = ElapsedTime;
            if (curElapsed > lastElapsedTime)
                framesPerSecond = framesPerSecond * 0.95f + (1.0f / (curElapsed - lastElapsedTime) * 0.05f);
            lastElapsedTime = curElapsed;
        }
        

        // The manager updates after the bounds check, so it already works with the new size.
        m_GUIManager.Update( _frameTime );

        bool hasBackButton = false;         // not on PC
        if (m_GUIManager.InputContext.TouchState == GUITouchState.Nothing && hasBackButton)
        {
            FrontEndScreen screenInstance = (FrontEndScreen)ScreenManager.ActiveScreen;
            if (ScreenManager.InputAllowed && screenInstance != null && screenInstance.State == GUIEffectState.Shown && screenInstance.BackButton != null)
            {
                screenInstance.BackButton.SimulateRelease();
            }
        }
    }
    
    public static void Draw( float _frameTime )
    {
        GUIScreen _screen = GUI.ScreenManager.ActiveScreen;
        
        // The backdrop is cleared before drawing whenever the home, mini-game or pet interaction
        // screen is active.
        if( _screen == GUI.HomeScreen || 
            _screen == GUI.MiniGameScreen ||
            _screen == GUI.PetInteractionScreen)
        {
            GUI.Backdrop = null;
        }
        
        m_GUIManager.Draw( _frameTime );
        
        if (m_FPSEnabled && InitializeCompleted)
        {
            // Right-aligns in four characters with one decimal place, so 59.7 prints as "59.7" and
            // 8.3 as " 8.3".
            string t = string.Format("{0,4:0.0}", framesPerSecond);
            // A half-transparent black box 60 wide and 32 tall, ending at the horizontal centre
            // and starting at the vertical centre, sits behind the text; the text goes on the
            // overlay layer above it.
            m_GUIManager.RenderContext.Renderer.DrawQuad(new GUIRectangle(Bounds.Width / 2f - 60, Bounds.Height / 2f, 60, 32), GUIColour.Black * 0.5f, GUILayer.OverlayImage); 
            m_GUIManager.RenderContext.Renderer.Add(GUIFonts.Small, t, new Vector2(Bounds.Width / 2f, Bounds.Height / 2f), GUIColour.White, GUIColour.White, Vector2.one, Vector2.zero, 0.0f, 1.0f, GUILayer.OverlayText);
        }
    }
   

    //
    // Paused
    //
    public static void Pause( bool val )
    {
        // Pausing sets the game's flag and mutes the wrapped audio together; passing false undoes
        // both.
        GameController.Paused = val;
        Utils.AudioSourceWrapper.Mute( val );
    }

    //
    // Localise given text
    //
    public static string Local( string _id )
    {

        // Before Initialize the key itself is returned, so early callers get untranslated
        // identifiers rather than an exception.
        if (m_GUILocalisation != null)
        {
           return m_GUILocalisation.LookUp(_id);
        }
        
        return _id;
    }
    // Adoption
    //
    public static bool AdoptNameAnswered = false;
    public static bool AdoptNameOK = false;

    public static void StartAdoption()
    {
        // Clears both flags; ConfirmAdoptionName or the rename popup sets them again.
        AdoptNameAnswered = AdoptNameOK = false;
    }

    public static void ConfirmAdoptionName()
    {
        // Non-Latin languages skip the question and count the name as answered and accepted at
        // once.
        if( CurrentLanguageIsNonLatin )
        {
            
            // Because sometimes you can't spell your name in Japanese/Chinese.
            AdoptNameAnswered = AdoptNameOK = true;
        }
        else
        {
            Popup.ShowPopup( BuildRenamePopup );
        }
    }

    public static GUIContainer BuildRenamePopup()
    {
        GUIContainer popupContainer = new GUIContainer();

        // Size and message

        GUIDialog messageBox = new GUIDialog();
        messageBox.MaxTextWidth = Bounds.Width*0.6f;
        messageBox.Legend = new GUIText( GUIFonts.Medium, Local("GUI_NAME_QUESTION") );
        messageBox.Legend.Colour = GUIColour.YellowGreen;
                
        GUIButton.ButtonEventHandler OKHandler = delegate
        {
            // The naming screen is set to the current pet's breed before it opens as a popup. This
            // OK path leaves both adoption flags unchanged.
            CatNamingScreen.m_CubID = GameState.Cat.Breed;
            ScreenManager.ShowScreenAsPopup( CatNamingScreen );
        };

        StandardButton okButton = new OKButton();
        okButton.ButtonReleased += OKHandler;

        GUIButton.ButtonEventHandler CloseHandler = delegate 
        { 
            // Declining still marks the name as answered and accepted, then closes the popup.
            AdoptNameAnswered = true;
            AdoptNameOK = true; 
            ScreenManager.UnshowScreen(); 
        };
        
        StandardButton noButton = new CancelButton();
        noButton.ButtonReleased += CloseHandler;
        GUI.DeclarePopupBackButton(noButton);
        
        // Layout
        popupContainer.Layout.ABorder = new Vector2( Bounds.Width * 0.075f, Bounds.Height * 0.100f );
        popupContainer.Layout.Begin();
        popupContainer.Layout.Add(messageBox, GUILocation.Centre);
        popupContainer.Layout.Add(okButton, GUILocation.BottomRight);
        popupContainer.Layout.Add(noButton, GUILocation.BottomLeft);
        popupContainer.Layout.End();
        
        // Background
        popupContainer.Background = new GUIImageFramed( Rendering.ResTexture2D.Get("GUI_PopupBackground"), 12.0f, 16.0f );

        return popupContainer;
    }

    public static void EndAdoption()
    {
        // Trap in case somehow the Popup has got lost.
        if( GUI.ScreenManager.ActiveScreen == CatNamingScreen && CatNamingScreen.State == GUIEffectState.Shown )
        {
            // Unshows only when the naming screen is both the active screen and fully shown.
            ScreenManager.UnshowScreen();
        }
    }
    
    
    public static GUIScreen LoadingTargetScreen 
    {
        // Null when LoadingScreen has not been created yet, and otherwise whatever target it
        // currently holds.
        get { return LoadingScreen != null ? LoadingScreen.TargetScreen : null; }
    }

    private static void LoadKmalsLogo()
    {
        // The group name is the prefix plus the display language, so a language "de" gives
        // "Kmals_de".
        string kmalsLogoResourceGroup =  "Kmals_" + DeviceSettings.DisplayLanguage;
        
        if (kmalsLogoResourceGroup != KmalsLogoResourceGroup)
        {
            // Unload current logo resource group.
            if (KmalsLogoResourceGroup != null)
            {
                // The previous group is unloaded before the new one is loaded, so only one logo
                // group is held at a time.
                GameController.ResManager.UnloadGroup(KmalsLogoResourceGroup);
            }
            
            // Load new logo
            try
            {
                // The name is recorded before loading, so on failure the catch replaces it with
                // Kmals_en. The fallback group is then the one tracked and later unloaded, and a
                // later call with the same language tries its own group again.
                KmalsLogoResourceGroup = kmalsLogoResourceGroup;
                GameController.ResManager.LoadGroup(KmalsLogoResourceGroup);
            }
            catch
            {
                KmalsLogoResourceGroup = "Kmals_en";
                GameController.ResManager.LoadGroup(KmalsLogoResourceGroup);
            }
        }


    }
    
    private static void LoadSounds()
    {
        // Fills the shared GUISounds slots by resource key; InitContent calls it only after the
        // GUI groups are loaded.
        GUISounds.ButtonBleep       = ResSoundEffectClip.Get("GUI_ButtonBleep");
        GUISounds.ButtonBack        = ResSoundEffectClip.Get("GUI_back");
        GUISounds.Confirm           = ResSoundEffectClip.Get("GUI_confirm");
        GUISounds.SelectChallenge   = ResSoundEffectClip.Get("GUI_select_challenge");
        GUISounds.SelectInventory   = ResSoundEffectClip.Get("GUI_select_inventory");
        GUISounds.SelectMap         = ResSoundEffectClip.Get("GUI_select_map");                     
        GUISounds.Swipe             = ResSoundEffectClip.Get("GUI_swipe");
        GUISounds.Keypress          = ResSoundEffectClip.Get("GUI_keypress");
        GUISounds.ShopBuy           = ResSoundEffectClip.Get("GUI_buy");
        GUISounds.CameraOld         = ResSoundEffectClip.Get("GUI_camera_old");
        GUISounds.NotifierNew       = ResSoundEffectClip.Get("GUI_challenge_score");
        GUISounds.ButtonNoAction    = ResSoundEffectClip.Get("GUI_agility_incorrect");  
        GUISounds.MushroomOut       = ResSoundEffectClip.Get("GUI_Mushroom_out");  
        GUISounds.Counter           = ResSoundEffectClip.Get("GUI_Counter");  
    }

     public static void InitContent()
    {  
        // Toggle menu button default background and highlight
        Texture2D backgroundTexture = Rendering.ResTexture2D.Get("GUI_button_non_select");
        Texture2D highlightTexture = Rendering.ResTexture2D.Get("GUI_button_selected");
        // Nine-slice frame whose inner rectangle is inset 16 px on every side. For example, a
        // 128x64 texture gives the inner rectangle (16,16,96,32).
        ButtonBackground = new GUIImageFramed( 
            backgroundTexture,
            new GUIRectangle(0.0f, 0.0f, backgroundTexture.GetWidth(), backgroundTexture.GetHeight()), 
            new GUIRectangle(16.0f, 16.0f, backgroundTexture.GetWidth()-32, backgroundTexture.GetHeight()-32) );
        // The highlight frame's rectangles are sized from backgroundTexture, not from
        // highlightTexture.
        ButtonBackgroundHighlight = new GUIImageFramed( 
            highlightTexture,
            new  GUIRectangle( 0.0f, 0.0f, backgroundTexture.GetWidth(), backgroundTexture.GetHeight() ), 
            new GUIRectangle(16.0f, 16.0f, backgroundTexture.GetWidth() - 32, backgroundTexture.GetHeight() - 32) );
  			  
         // Load fonts
        GUIFonts.Load(); 

        LoadSounds();
    }
    
    public static void PlayOneShot( AudioClip  _clip, float _volume, float _pitch, Vector3 _position )
    {
        // Plays through the shared Audio source at a given volume, pitch and position.
        Utils.AudioSourceWrapper.PlayOneShot( GUI.Audio, _clip, _volume, _pitch, _position );    
    }

    public static void PlayOneShot( AudioClip _clip )
    {
        // The clip-only overload plays at full volume, 1.0.
        Utils.AudioSourceWrapper.PlayOneShot(Audio, _clip, 1.0f);
    }
    
    public static void PlayOneShot( AudioClip _clip, float _volume )
    {
        Utils.AudioSourceWrapper.PlayOneShot(Audio, _clip, _volume);
    }

    public static IUser ShowAchievementsForUser;
    /// <summary>
    /// The screen fields from here on are created in Initialize and are null before it runs.
    /// </summary>
    public static AchievementsScreen AchievementsScreen;

    public static LeaderboardScreen XBoxLeaderboardScreen;
    public static LeaderboardScreen ChallengeLeaderboardScreen;
    public static MiniGameXPBar MiniGameXPBarScreen;

    public static FreeplayExplanation FreeplayExplanationScreen;
    public static FreeplayContinuePopup FreeplayPopupScreen;
	
	public static bool BackButtonDisabled = false;

    public static About AboutScreen;
    public static About_ko About_koScreen;
    

    public static XboxKinectimalsHype XboxKinectimalsHypeScreen;
    public static AudioOptions AudioOptionsScreen;

    public static Challenges ChallengesScreen;
    
    public static PlayerCollection CollectionScreen;
    public static PlayerCollection FriendCollectionScreen;

    public static Credits ViewCreditsScreen;

    public static InAppPurchaseList InAppPurchaseList;

    public static HelpAndOptions HelpAndOptionsScreen;
    public static SaveLoadOptions SaveLoadOptionsScreen;

    public static Home HomeScreen;

    public static BootScreen BootScreen;
    public static Intro IntroScreen;


    public static ItemDescription ItemDescriptionScreen;

    /// <summary>
    /// A second ItemDescription instance, used for pendant and collar descriptions.
    /// </summary>
    public static ItemDescription EquipmentScreen;

    public static TestScene TestScene;

    public static MiniGame MiniGameScreen;
    public static MiniGamePause MiniGamePauseScreen;
    public static AgilityGameExit AgilityGameExitScreen;
    public static PetInteraction PetInteractionScreen;
    public static PhotoCat PhotoCatScreen;
    public static PhotoCatPause PhotoCatPauseScreen;

    public static Shop ShopScreen;

    public static Popup PopupScreen;

    public static Splash SplashScreen;

    public static Loading LoadingScreen;

    public static Certificate CertificateScreen;

    public static OtherLocation OtherLocationScreen;
    public static CurrentLocation CurrentLocationScreen;


    public static ListSelection ListSelectionScreen;

    public static StageMain s_stageMainScreen;
    public static StageEditorScreen s_stageEditorScreen;
    
    

    public static FreePlay FreePlayScreen;
    public static DailyChallenge DailyChallengeScreen;
    public static TutorialScreen TutorialScreen;

    public static Notifications NotificationsScreen;

    public static FreePlayOverlay FreePlayOverlayScreen;

    public static CatNaming CatNamingScreen;

    public static HowToPlay HowToPlayScreen;
    public static HowToPlayDetail HowToPlayDetailScreen;
    public static ToySelectDetail ToySelectDetailScreen;

    public static FreePlayResultsScreen FreePlayResults;

    public static StartMenu StartMenuScreen;

    /// <summary>
    /// Source that every PlayOneShot overload in this class plays through.
    /// </summary>
    public static Utils.IAudioSource Audio;
}
}
