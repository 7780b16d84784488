/*
 * Runs the photo-mode overlay screen: it builds a HUD of labelled buttons, routes camera and
 * photo-album picks through ImageSelector, and drives a frame-counted shutter sequence that
 * flashes the screen white, takes two or three render-target grabs, composites them into one photo
 * and fades back out. Update is the hub: each frame it refreshes ButtonsActive, consumes the
 * static TakePicture and SelectPhoto requests, polls the image selector and picture processing,
 * then steps the save sequence state machine. Public static flags carry requests to scene-side
 * objects, such as when to create or destroy the grab object and when to show the watermark. Once
 * the photo is composited, a popup offers posting to Facebook or Twitter, saving locally or
 * closing.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using GUIEngine;
using Rendering;
using Networking;
using MediaUtils;


namespace FrontEnd
{
	public class PhotoCat : FrontEndScreen
	{
		/// <summary>
		/// Which render pass the next back-buffer grab captures; ProcessSaveSequence moves it from
		/// GrabBackground or GrabMainRender towards GrabWaterMark, and a finished grab in the
		/// GrabWaterMark pass triggers compositing.
		/// </summary>
		public enum MultiPhotoGrabStage
		{
			GrabBackground = 0,
			GrabMainRender,
			GrabWaterMark
		};

        /// <summary>
        /// Phases of the shutter sequence, run in the order Idle, FlashingToWhite,
        /// WaitingForBackBufferCapture, FadingOutWhite, Idle, with a jump back to FlashingToWhite
        /// for each extra grab pass.
        /// </summary>
        private enum PhotoSaveSequenceTypes
		{
			PSST_Idle = 0,
			PSST_FlashingToWhite,
			PSST_WaitingForBackBufferCapture,
			PSST_FadingOutWhite
		};
		/// <summary>
		/// Static, so IsPhotoCatActive reads the same phase from any caller; any phase other than
		/// Idle blocks the shutter, next-pose and back buttons.
		/// </summary>
		private static PhotoSaveSequenceTypes s_saveSequenceType = PhotoSaveSequenceTypes.PSST_Idle;
		/// <summary>
		/// Frames spent in the current phase; counts flash frames while flashing and fade frames
		/// while fading out.
		/// </summary>
		private int m_saveSequenceCounter = 0;
		/// <summary>
		/// Holds the latest grab, then the composited photo that the popup shows, posts and saves;
		/// OnCancelButtonReleased destroys it together with the two pass textures below.
		/// </summary>
		private Texture2D m_saveSequenceTexture = null;
		/// <summary>
		/// The first grab pass always lands in the background texture; the main render texture is
		/// filled only when the stage is hidden.
		/// </summary>
		private Texture2D m_saveBackgroundTexture = null;
		private Texture2D m_saveMainRenderTexture = null;

		private GUISlideInOutEffect m_saveTransition = null;
		/// <summary>
		/// Opacity of the full-screen white quad drawn in Draw; 0 draws nothing, 1 is solid white.
		/// </summary>
		private float m_whiteFlashAlpha = 0f;

        /// <summary>
        /// Help pages for this screen, rebuilt in OnInboundBegin and dropped in OnOutboundEnd.
        /// </summary>
        GenericHelpData m_photoCatHelp = null;

        /// <summary>
        /// Created once in SetupScreen so the same delegate instance can be added when a post
        /// starts and removed by its completion handler.
        /// </summary>
        SocialNetworking.TwitterManager.TwitterEventHandler m_twitterHandler;
        SocialNetworking.FacebookManager.FacebookEventHandler m_facebookHandler;

        //Used to communicate with Photocat Game Objech
        public static bool CreatePhotoGrabObject = false;
        public static bool DestroyPhotoGrabObject = false;
        public static bool ShowWaterMark = false;
        public static bool ResetPosition = false;
        public static bool CycleAnimUp = false;
        /// <summary>
        /// One-shot request: Update opens the image selector if it is not already visible and
        /// clears the flag in the same frame.
        /// </summary>
        public static bool TakePicture = false;
        public static bool SelectPhoto = false;
        /// <summary>
        /// Set only when a camera shot, not an album pick, returns valid data; nothing in this
        /// class clears it.
        /// </summary>
        public static bool HasTakenPhoto = false;
        /// <summary>
        /// Recomputed every frame by SetButtonsActiveState; true only while no dialog, menu,
        /// selector or shutter sequence is in the way.
        /// </summary>
        public static bool ButtonsActive = false;

		//Are we displaying a photo challenge for your buddies
		public static bool FriendHasTakenPhoto = false;
		/// <summary>
		/// Public and static, so code outside this screen can see which grab pass is under way;
		/// InitiateSaveSequence sets its starting value.
		/// </summary>
		public static MultiPhotoGrabStage photoGrabStage = MultiPhotoGrabStage.GrabMainRender;


        public PhotoCat(string _name) : base(_name)
		{
		}

		//Property to test processing state
		public static bool IsPhotoCatActive
		{
			// True for the whole shutter sequence, from the first flash frame until the fade-out
			// finishes.
			get { return (s_saveSequenceType != PhotoSaveSequenceTypes.PSST_Idle); }
		}

		public bool IsPhotoContainerVisible
		{
			get { return m_isPhotoContainerVisible; }
		}

		//Gui items
		private StandardButton HelpButton = null;
		private StandardButton closeButton = null;

		//Parent photo buttons
		private PhotoButton SavePhotoButton = null;
		/// <summary>
		/// Static so the static helpers EnableSwapControlButton and HandleStageVisibilitySwitch can
		/// reach them; both stay null until SetupScreen runs, which those helpers check.
		/// </summary>
		private static TogglePhotoButton SwapControlButton = null;
		private static TogglePhotoButton VisibilityControlButton = null;

		//Button callbacks
		private GUIButton.ButtonEventHandler m_onSwapControlCallback = null;
        private GUIButton.ButtonEventHandler m_onVisibilityToggleCallback = null;

		//generic
		private GUIContainer m_processingDialog = null;
		private MediaImage m_processingImage = null;

		//Parent containers
		private static GUIContainer s_controlContainer = null;
		private GUIContainer m_buttonContainer = null;
		private GUIContainer m_photoContainer = null;
		private bool m_isPhotoContainerVisible = false;

		//Instruction banner
		private BannerHolder m_challengeInstructionBanner = null;

		//Input message callbacks
        public static System.Action OnPhotoChosen = null;
        public static System.Action OnPhotoCancelled = null;

		//Children
        public class PhotoButton : StandardButton
		{
			public PhotoButton(string _iconName)
				: base(StandardButton.DefaultSize, new GUIImage(ResTexture2D.Get("GUI_ButtonBannerBackground")), 
						new GUIImage(ResTexture2D.Get("GUI_ButtonBannerBackgroundHighlight")), IconImage(_iconName))
			{
			}

            /// <summary>
            /// Prefixes the name with GUI_ and falls back to the GUI_Empty texture if the lookup
            /// throws, so a missing icon gives a blank image instead of an exception.
            /// </summary>
            public static GUIImage IconImage(string _name)
			{
				Texture2D iconTexture = null;
				
				try
				{
					iconTexture = ResTexture2D.Get("GUI_" + _name);
				}
				catch
				{
					iconTexture = ResTexture2D.Get("GUI_Empty");
				}
				
				return new GUIImage(iconTexture);
			}
		};

        /// <summary>
        /// Button that swaps between two icons; state false shows the first icon, true the second.
        /// </summary>
        public class TogglePhotoButton : PhotoButton
        {
            //Variables
            string m_state1Icon = null;
            string m_state2Icon = null;
            bool m_currentState = false;

            public TogglePhotoButton(string _iconState1Name, string _iconState2Name):
                base(_iconState1Name)
            {
                m_state1Icon = _iconState1Name;
                m_state2Icon = _iconState2Name;

                m_currentState = false;
            }

            public void Toggle()
            {
                UpdateState(!m_currentState);
            }

            /// <summary>
            /// Replaces the icon instead of changing its texture: the old image is removed, a new
            /// one is built for the state, sized to half the button height and centred.
            /// </summary>
            public void UpdateState(bool state)
            {
                m_currentState = state;

				//Swap out icon
				if(IconImg != null)
					this.Remove(IconImg);
				
				this.IconImg = PhotoButton.IconImage(m_currentState ? m_state2Icon : m_state1Icon);
				this.IconImg.AHeight = ASize.y * 0.5f;
				
				Layout.Add(IconImg, GUILocation.Centre);
            }
        };

        //PhotoCat setup and framework
        public override void BackButtonPressed()
        {
            // Back is ignored while the shutter sequence runs, so the screen cannot be left
            // mid-capture.
            if (IsPhotoCatActive == false)
            {
                base.BackButtonPressed();
            }
        }

        /// <summary>
        /// Call this and SetToggleVisibilityCallback before the screen comes in, because
        /// SetupScreen subscribes whatever handler is stored at that moment.
        /// </summary>
        public void SetOnSwapControlCallback(GUIButton.ButtonEventHandler _callback)
        {
            m_onSwapControlCallback = _callback;
        }

        public void SetToggleVisibilityCallback(GUIButton.ButtonEventHandler _callback)
        {
            m_onVisibilityToggleCallback = _callback;
        }


		/// <summary>
		/// Pill label: the text in the smaller font on the coin backing, padded 24 units in width
		/// and 15 percent in height; text of 100 by 20 gives a 124 by 23 label.
		/// </summary>
		GUIContainer BuildMenuLabel(string _label)
		{
			
			GUIText labelText = new GUIText(GUIFonts.Smaller, _label);
			
			GUIContainer label = new GUIContainer();
			label.Background = new GUIImage(ResTexture2D.Get("GUI_coin_backing"));
		    label.ASize = new Vector2( labelText.Size.x + 24.0f , labelText.Size.y * 1.15f );
			label.Layout.Add(labelText, GUILocation.Centre);
		    return label;
		}

		/// <summary>
		/// Stacks label and button in one container, with the label on the given side. A Bottom
		/// label puts the button at Top and offsets the label by minus a tenth of the default
		/// button height; a Top label puts the button at Bottom and flips the sign. The offset is
		/// applied after the layout is closed.
		/// </summary>
		GUIContainer LayoutLabeledButton(StandardButton _button, GUIContainer _label, GUILocation _labelLocation)
		{
		    //Position the label above or below
		    GUILocation buttonLocation = GUILocation.Top;
			Vector2 labelOffset = new Vector2(0,StandardButton.DefaultSize.y * -0.1f);
		    if(_labelLocation == GUILocation.Top)
			{
		        buttonLocation = GUILocation.Bottom;
				labelOffset = new Vector2(0,StandardButton.DefaultSize.y * 0.1f);
		    }
			
		    GUIContainer container = new GUIContainer();
		    container.Layout.Begin();
		    container.Layout.Add(_label, _labelLocation);
		    container.Layout.Add(_button, buttonLocation);
		    container.Layout.End();
			
			_label.AOffset = labelOffset;
			
		    return container;
		}

		/// <summary>
		/// Builds the whole HUD from scratch; OnInboundBegin calls it on each entry and
		/// OnOutboundEnd clears it. The top row holds menu and help, the right HUD the swap,
		/// stage-visibility and close buttons, and the bottom corners the next-pose and shutter
		/// buttons.
		/// </summary>
		public void SetupScreen()
		{
			//core container
			m_buttonContainer = new GUIContainer();
			m_buttonContainer.RSize = new Vector2(1.0f,1.0f);
			Root.Layout.Add(m_buttonContainer, GUILocation.Centre);
			
			//Top row
			GUIContainer topRow = new GUIContainer();
			topRow.Layout.Begin();
			
			//left aligned
			GUIContainer menuLabel = BuildMenuLabel(GUI.Local("GUI_MENU"));
			
			// Opens the pause screen; also stored as BackButton so the platform back key and the
			// popup stack act like a tap on it.
			GUIButtonToShowScreen menuButton = new GUIButtonToShowScreen(GUI.PhotoCatPauseScreen, StandardButton.DefaultSize, 
				new GUIImage(ResTexture2D.Get("GUI_ButtonBannerBackground")), new GUIImage(ResTexture2D.Get("GUI_ButtonBannerBackgroundHighlight")), 
				new GUIImage(ResTexture2D.Get("GUI_PhotoModeMenu")));
			
			//Add callbacks to disable clear colour and such for article on pause screen
			menuButton.ButtonPressed += delegate(object _sender, GUIButton.ButtonEventArgs _args) {
				// Before the pause screen shows, the scene camera is switched to clear with a
				// transparent colour.
				GameObject cameraObj = GameObject.Find("Camera");
				cameraObj.camera.clearFlags = CameraClearFlags.Color;
				cameraObj.camera.backgroundColor = Color.clear;
			};
			
			//have to store the button so popup and "back button pressed" functionality still works
			BackButton = menuButton;
			
			GUIContainer menuContainer = LayoutLabeledButton(menuButton, menuLabel, GUILocation.Bottom);
			
			topRow.Layout.Add(menuContainer, GUILocation.CentreLeft);
			
			//right aligned
			GUI.HowToPlayScreen.PhotoHelp = true;
			GUIContainer helpLabel = BuildMenuLabel(GUI.Local("GUI_Help"));
			HelpButton = new GUIHelpScreenButton(GUI.HowToPlayScreen);
			GUIContainer helpContainer = LayoutLabeledButton(HelpButton, helpLabel, GUILocation.Bottom);
			
			topRow.Layout.Add(helpContainer, GUILocation.CentreRight);
			
			topRow.Layout.End();
			
			// The top row is inset horizontally by the default border fraction of the screen
			// width.
			m_buttonContainer.Layout.Add(topRow, GUILocation.TopLeft, new Vector2(GUIDefaultStyle.BorderXOffset * GUI.Bounds.Width, 0));
			
			//Left hud
			GUIContainer leftHud = new GUIContainer();
			leftHud.Layout.Begin();
			
			//Control Swap
			PhotoButton swapAnimButton = new PhotoButton("Pose_Right");
			swapAnimButton.ButtonReleased += OnCycleAnimButtonReleased;
			GUIContainer swapAnimLabel = BuildMenuLabel(GUI.Local("GUI_NEXT_POSE_BUTTON"));
			GUIContainer swapAnimContainer = LayoutLabeledButton(swapAnimButton, swapAnimLabel, GUILocation.Top);
			leftHud.Layout.Add(swapAnimContainer, GUILocation.CentreRight);
			
			leftHud.Layout.End();
			
			//right hud
			GUIContainer rightHud = new GUIContainer();
			rightHud.Layout.Begin();

			//Control Photocat or cub
			SwapControlButton = new TogglePhotoButton("StageSwitchToCub", "StageSwitchToCamera");
			// Order matters: the external callback runs first, then the button flips its own icon.
			SwapControlButton.ButtonReleased += m_onSwapControlCallback;
			SwapControlButton.ButtonReleased += delegate(object _sender, GUIButton.ButtonEventArgs _args) {
				SwapControlButton.Toggle();};

			//Set button state as appropriate
			GameObject script = GameObject.Find("Script");
			if(script != null)
			{
                // Starts in state true, the second icon, when the script is not controlling the
                // camera; without a Script object the button keeps state false.
                SwapControlButton.UpdateState(!(script.GetComponent<PhotoCatScript>().IsControllingCamera()));
			}

			GUIContainer swapLabel = BuildMenuLabel(GUI.Local("GUI_CONTROL_BUTTON"));
			s_controlContainer = LayoutLabeledButton(SwapControlButton, swapLabel, GUILocation.Bottom);
			rightHud.Layout.Add(s_controlContainer, GUILocation.TopLeft);

			//Remove/display Cub
			VisibilityControlButton = new TogglePhotoButton("RemoveStageIcon", "StageIcon");
			// Only the external callback is attached here; the icon flips when
			// HandleStageVisibilitySwitch is called.
			VisibilityControlButton.ButtonReleased += m_onVisibilityToggleCallback;
			
			GUIContainer removeLabel = BuildMenuLabel(GUI.Local("GUI_SCENE_BUTTON"));
			GUIContainer removeContainer = LayoutLabeledButton(VisibilityControlButton, removeLabel, GUILocation.Bottom);
			
			rightHud.Layout.Add(removeContainer, GUILocation.Top);
			
			//Close Controls 
			closeButton = new StandardButton(
				  StandardButton.DefaultSize, new GUIImage(ResTexture2D.Get("GUI_ButtonBannerBackground")), 
				  new GUIImage(ResTexture2D.Get("GUI_ButtonBannerBackgroundHighlight")), new GUIImage(ResTexture2D.Get("GUI_Cross")));
			// Close leaves photo mode through the pause screen's ExitPhotoMode handler.
			closeButton.ButtonReleased += GUI.PhotoCatPauseScreen.ExitPhotoMode;
			rightHud.Layout.Add(closeButton, GUILocation.TopRight);
			
			rightHud.Layout.End();
			m_buttonContainer.Layout.Add(rightHud, GUILocation.TopRight, new Vector2(
                GUIDefaultStyle.BorderXOffset * GUI.Bounds.Width, 0));
			
			//Shutter Button
			m_buttonContainer.Layout.Add(leftHud, GUILocation.BottomLeft);

			SavePhotoButton = new PhotoButton("Take");
			SavePhotoButton.ReleasedSound = GUISounds.CameraOld;
			SavePhotoButton.ButtonReleased += SavePhotoButton_ButtonReleased;
			SavePhotoButton.Name = "SavePhotoButton";

			GUIContainer takeLabel = BuildMenuLabel(GUI.Local("GUI_TAKE_PHOTO_BUTTON"));
			GUIContainer shutterContainer = LayoutLabeledButton(SavePhotoButton, takeLabel, GUILocation.Top);
			m_buttonContainer.Layout.Add(shutterContainer, GUILocation.BottomRight);

			//Add instruction banners
			m_challengeInstructionBanner = new BannerHolder() 
			{ 
				m_location = GUILocation.Centre, 
				m_colour = GUIColour.Yellow, 
				m_useBackground = true 
			};

			//Handle button visibility
			SetButtonsActiveState();
			// Swap control is usable only while the stage is visible.
			EnableSwapControlButton(StageGame.Stage.Get().IsVisible);

            //Setup callbacks and local variables
            CreatePhotoGrabObject = false;
            // These flags are static, so they are cleared on each build to drop requests left from
            // an earlier visit.
            DestroyPhotoGrabObject = false;
			FriendHasTakenPhoto = false;
            m_twitterHandler = new SocialNetworking.TwitterManager.TwitterEventHandler(OnTweetSheetCompleted);
            m_facebookHandler = new SocialNetworking.FacebookManager.FacebookEventHandler(OnFacebookPostCompleted);
		}

		/// <summary>
		/// Disables the swap-control button and hides it with its label; does nothing before
		/// SetupScreen has built them.
		/// </summary>
		static void EnableSwapControlButton(bool enable)
		{
			if(SwapControlButton != null)
			{
				//Don't let people use this if there's no scripting camera visible
				SwapControlButton.Interactive = enable;
				s_controlContainer.Visible = enable;
			}
		}

		/// <summary>
		/// Flips the visibility button's icon on each call, whatever _isVisible is, and enables
		/// swap control only for a visible stage.
		/// </summary>
		public static void HandleStageVisibilitySwitch(bool _isVisible)
		{
			if(VisibilityControlButton != null) VisibilityControlButton.Toggle();
			EnableSwapControlButton(_isVisible);
		}

		/// <summary>
		/// ButtonsActive is false whenever any blocker holds: pause screen not hidden, help screen
		/// on the show stack, forced input inhibit, pause menu leaving to take, select or reset,
		/// image selector visible or finished, shutter sequence running, processing dialog open, or
		/// a take or select request pending.
		/// </summary>
		internal void SetButtonsActiveState()
		{
			bool isStatHovering = (GUI.PhotoCatPauseScreen.State != GUIEffectState.Hidden);
			bool isHelpScreenActive = (GUI.ScreenManager.showStack.Contains(GUI.HowToPlayScreen) == true);
			bool isMenuOnWayOut = ((GUI.PhotoCatPauseScreen.OutBoundRunning) && 
				((GUI.PhotoCatPauseScreen.TakePicture) || (GUI.PhotoCatPauseScreen.SelectPhoto) || (GUI.PhotoCatPauseScreen.ResetPosition)));
			// TaskComplete counts too, so during the frame in which Update handles a finished
			// selection, ButtonsActive stays false until the next frame recomputes it.
			bool isImageSelectorActive = MediaUtils.ImageSelector.Get.TaskComplete || MediaUtils.ImageSelector.Get.Visible;
			bool isRetouchDialogActive = (isHelpScreenActive || ScreenManager.ForceInhibitInput ||
						isStatHovering || isMenuOnWayOut || isImageSelectorActive ||
						s_saveSequenceType != PhotoSaveSequenceTypes.PSST_Idle || m_processingDialog != null ||
						TakePicture == true || SelectPhoto == true);
			ButtonsActive = !isRetouchDialogActive;
		}

        //Callback functions
		public void SavePhotoButton_ButtonReleased(object _sender, GUIButton.ButtonEventArgs _args)
		{
			// Ignored unless idle, so taps during a capture cannot restart it; root input stays
			// off until the second fade-out frame.
			if(s_saveSequenceType == PhotoSaveSequenceTypes.PSST_Idle)
			{
				Root.Interactive = false;
				InitiateSaveSequence();
			}
		}

		public void OnCycleAnimButtonReleased(object _sender, GUIButton.ButtonEventArgs _args)
		{
			// Sets the next-pose request flag only when no capture is running.
			if(s_saveSequenceType == PhotoSaveSequenceTypes.PSST_Idle)
			{
				CycleAnimUp = true;
			}
		}

		/// <summary>
		/// Per frame: refresh button state, consume take and select requests, handle a finished
		/// selection, poll processing, step the shutter sequence, then run the base update.
		/// </summary>
		public override void Update(GUIEngine.GUIUpdateContext _context)
		{
			//handle button visibility
			SetButtonsActiveState();

			//Check to see if we should take a new photo
            if (TakePicture == true)
			{
				if(ImageSelector.Get.Visible == false)
				{
					// Input is force-inhibited while the selector is open and released once it
					// reports completion, valid or not.
					ImageSelector.Get.Type = ImageSelectionType.IST_Camera;
					ImageSelector.Get.Show();
					
					//Disable input
					ScreenManager.InhibitInput = ScreenManager.ForceInhibitInput = true;
				}

                // Cleared even when the selector was already visible, so the request is dropped,
                // not queued.
                TakePicture = false;
            }

            //Check if we should select a photo from the phone
            if (SelectPhoto == true)
            {
				if(ImageSelector.Get.Visible == false)
				{
					ImageSelector.Get.Type = ImageSelectionType.IST_PhotoAlbum;
					ImageSelector.Get.Show();
					
					//Disable input
					ScreenManager.InhibitInput = ScreenManager.ForceInhibitInput = true;
				}
				
                SelectPhoto = false;
            }

			// On completion, valid data starts processing behind a processing dialog and fires
			// OnPhotoChosen; invalid data resets the selector and its plugins and fires
			// OnPhotoCancelled. Either way input is reinstated.
			if(ImageSelector.Get.TaskComplete == true)
			{
				if(ImageSelector.Get.DataValid == true)
				{
					//Processing screen
					m_processingImage = ImageSelector.Get.Image;
					
					// The dialog doubles as a guard: processing is started only when no dialog
					// exists, though m_processingImage is replaced either way.
					if(m_processingDialog == null)
					{
						//Enable the processing stuff
						GUIText processingMessage = new GUIText(GUIFonts.Large, GUI.Local("GUI_Processing_Picture"));
						processingMessage.AutoSize = true;
						processingMessage.Colour = GUIColour.Yellow;
						
						m_processingDialog = new GUIContainer(new GUIImageFramed(GUI.ButtonBackgroundHighlight),
						                                      processingMessage);
						
						//Add to the overlay
						Root.Layout.Add(m_processingDialog, GUILocation.Centre);

						//Add the challenge banner stuff
						m_challengeInstructionBanner.UpdateInLayout(Root.Layout);
						
						//Process the image
						m_processingImage.InitiatePictureProcessing();
					}
					
					//did we take a new photo
					if(ImageSelector.Get.Type == ImageSelectionType.IST_Camera)
						HasTakenPhoto = true;
					
					//Reset the image selector
					ImageSelector.Get.Reset();
                    
                    //Notify anyone else that a photo has been chosen
                    if (OnPhotoChosen != null) OnPhotoChosen();
				}
				else
				{
					//reset stuff
					ImageSelector.Get.Reset();
                    ImageSelector.Get.ResetUnityPlugins();
					
					//Notify
					if (OnPhotoCancelled != null) OnPhotoCancelled();
				}
				
				//Reinstate input
				ScreenManager.InhibitInput = ScreenManager.ForceInhibitInput = false;
				
			}
			
			//Check if we have processed the last image
			if((m_processingImage != null) && m_processingImage.ProcessPicture() == true)
			{
				//Store the image
				SystemInformationBase.Get.PhotoImage = m_processingImage;
				
				//Remove the processing dialog
				m_processingImage = null;
				// ProcessPicture is polled once a frame until it returns true; the image is stored
				// before the dialog is removed, which frees ButtonsActive again.
				Root.Remove(m_processingDialog);
				m_processingDialog = null;
			}

            // Advances the shutter state machine by one frame, so flash and fade timings are
            // counted in calls to Update.
            ProcessSaveSequence();

			base.Update(_context);
		}

		public override void OnInboundBegin ()
		{
			// Rebuilds the HUD and unpauses on each entry; the help set is rebuilt too, and its
			// second page uses the no-camera text when camera permission is missing.
			SetupScreen();
			GUI.Pause(false);

            m_photoCatHelp = new GenericHelpData("GUI_PHOTO_HELP_HEADING");

			bool hasPermission = ImageSelector.Get.HasPermissionToAccessCamera();

			m_photoCatHelp.HelpItems.Add(new GenericHelpData.HelpEntry("GUI_PHOTO_HELP1_TITLE",
			                                                           "GUI_PHOTO_HELP1", 
			                                                           "GUI_photocat_challenge", 
			                                                           "GUI_Photo_Help_About"));
			
			m_photoCatHelp.HelpItems.Add(new GenericHelpData.HelpEntry("GUI_PHOTO_HELP2_TITLE",
			                                                           (hasPermission ? "GUI_PHOTO_HELP2" : "GUI_PHOTO_HELP1_NOCAMERA"),
			                                                           "GUI_photocat_challenge", 
			                                                           "GUI_Photo_Help_Rotate"));
			
			m_photoCatHelp.HelpItems.Add(new GenericHelpData.HelpEntry("GUI_PHOTO_HELP3_TITLE",
			                                                           "GUI_PHOTO_HELP3", 
			                                                           "GUI_photocat_challenge", 
			                                                           "GUI_Photo_Help_Move"));
			
			m_photoCatHelp.HelpItems.Add(new GenericHelpData.HelpEntry("GUI_PHOTO_HELP4_TITLE",
			                                                           "GUI_PHOTO_HELP4", 
			                                                           "GUI_photocat_challenge", 
			                                                           "GUI_Photo_Help_Zoom"));
			
            m_photoCatHelp.HelpItems.Add(new GenericHelpData.HelpEntry("GUI_PHOTO_HELP5_TITLE",
			                                                           "GUI_PHOTO_HELP5", 
			                                                           "GUI_photocat_challenge", 
			                                                           "GUI_Photo_Help_Pose"));

			m_photoCatHelp.HelpItems.Add(new GenericHelpData.HelpEntry("GUI_PHOTO_HELP7_TITLE",
			                                                           "GUI_PHOTO_HELP7", 
			                                                           "GUI_photocat_challenge", 
			                                                           "GUI_Photo_Help_About"));
			
			m_photoCatHelp.HelpItems.Add(new GenericHelpData.HelpEntry("GUI_PHOTO_HELP6_TITLE",
			                                                           "GUI_PHOTO_HELP6", 
			                                                           "GUI_photocat_challenge", 
			                                                           "GUI_Photo_Help_Photo"));
			
			base.OnInboundBegin ();
		}

		public override void OnOutboundBegin ()
		{
			// Pauses the game as the screen starts leaving.
			GUI.Pause(true);
			base.OnOutboundBegin ();
		}

		/// <summary>
		/// Drops the help data and clears the screen's widgets, so the next entry needs SetupScreen
		/// to rebuild them.
		/// </summary>
		public override void OnOutboundEnd()
        {
            m_photoCatHelp = null;
            
            Clear();
			
			base.OnOutboundEnd();
		}

		/// <summary>
		/// Builds the photo popup: the photo is scaled to 60% of root height keeping its aspect,
		/// framed in a light grey card 5% wider and 30% taller, with a button row below. A 1024 by
		/// 768 photo with a 600 high root gives a 480 by 360 image, a 504 by 468 card and a 90 high
		/// row of 81-unit buttons at offsets 0, 87 and 174. Each call builds a new container and
		/// stores it in m_photoContainer.
		/// </summary>
		GUIContainer CreatePhotoContainer()
		{
			GUIImage photo = new GUIImage((m_saveSequenceTexture != null) ? m_saveSequenceTexture : GUI.Renderer.WhiteTexture);
			
            float scaleX = 0;
            float scaleY = 0;

			//Compute new image dimensions
			float newHeight = Root.Size.y * 0.6f;

			if (m_saveSequenceTexture == null)
			{
				// With no texture the white placeholder takes the screen size, so the aspect comes
				// from the screen.
				photo.ASize = new Vector2((float)Screen.width, (float)Screen.height);
			}

			//Calculate aspect ratio
			scaleX = photo.Size.x / photo.Size.y;
			scaleY = newHeight * scaleX;

			photo.ASize = new Vector2(scaleY, newHeight);

			//Make a 'photo' container
			m_photoContainer = new GUIContainer(new GUIRectangle(0, 0, scaleY * 1.05f, newHeight * 1.3f));
			m_photoContainer.Background = new GUIImage(GUI.Renderer.WhiteTexture);
			m_photoContainer.Colour = GUIColour.LightGrey;
			
			//Show the photo
			Root.Layout.Add(m_photoContainer, GUILocation.Centre);
			m_photoContainer.Layout.Add(photo, GUILocation.Top, new Vector2(0, newHeight * 0.05f));
			
			//Add the options
			GUIContainer menu = new GUIContainer(new GUIRectangle(0, 0, m_photoContainer.Size.x, newHeight * 0.25f));
			m_photoContainer.Layout.Add(menu, GUILocation.Bottom);

			bool _isKidsCorner = false;
             _isKidsCorner = SocialNetworking.FacebookManager.KidsCorner;

			// Kids corner omits both social buttons; the save button keeps its third-slot offset.
			if(_isKidsCorner == false)
			{
				//Facebook button
				StandardButton facebookButton = new StandardButton(new Vector2(menu.Size.y * 0.9f, menu.Size.y * 0.9f), 
				                                                   new GUIImage(ResTexture2D.Get("GUI_ButtonBannerBackground")), 
				                                                   new GUIImage(ResTexture2D.Get("GUI_ButtonBannerBackgroundHighlight")), 
				                                                   new GUIImage(ResTexture2D.Get("GUI_FacebookIcon")),
				                                                   menu.Size.y * 0.5f);
				facebookButton.ButtonReleased += OnFacebookButtonReleased;
				facebookButton.Name = "FacebookButton";
				
				//Add our button left
				menu.Layout.Add(facebookButton, GUILocation.CentreLeft);
				
				//Twitter button
				StandardButton twitterButton = new StandardButton(new Vector2(menu.Size.y * 0.9f, menu.Size.y * 0.9f), 
				                                                  new GUIImage(ResTexture2D.Get("GUI_ButtonBannerBackground")), 
				                                                  new GUIImage(ResTexture2D.Get("GUI_ButtonBannerBackgroundHighlight")), 
				                                                  new GUIImage(ResTexture2D.Get("GUI_TwitterIcon")),
				                                                  menu.Size.y * 0.5f);
				twitterButton.ButtonReleased += OnTwitterButtonReleased;
				twitterButton.Name = "TwitterButton";
				
				//Add our button left
				menu.Layout.Add(twitterButton, GUILocation.CentreLeft, new Vector2(menu.Size.y * 0.9f + 6, 0));
			}
            
            //Save button
			StandardButton saveButton = new StandardButton(new Vector2(menu.Size.y * 0.9f, menu.Size.y * 0.9f), 
			                                               new GUIImage(ResTexture2D.Get("GUI_ButtonBannerBackground")), 
			                                               new GUIImage(ResTexture2D.Get("GUI_ButtonBannerBackgroundHighlight")), 
			                                               new GUIImage(ResTexture2D.Get("GUI_SaveToDisk")),
			                                               menu.Size.y * 0.5f);
			saveButton.ButtonReleased += OnLocalSaveButtonReleased;
			saveButton.Name = "LocalSaveButton";

			//Add our button left
            menu.Layout.Add(saveButton, GUILocation.CentreLeft, new Vector2(menu.Size.y * 0.9f * 2.0f + 12, 0));
			
			//Close buttons always endable esc
			StandardButton closeButton = new StandardButton(new Vector2(menu.Size.y * 0.9f, menu.Size.y * 0.9f), 
			                                                new GUIImage(ResTexture2D.Get("GUI_ButtonBannerBackground")), 
			                                                new GUIImage(ResTexture2D.Get("GUI_ButtonBannerBackgroundHighlight")), 
			                                                new GUIImage(ResTexture2D.Get("GUI_Cross")),
			                                                menu.Size.y * 0.5f);
			
			closeButton.ButtonReleased += OnCancelButtonReleased;
            closeButton.Name = "CancelSaveButton";
            menu.Layout.Add(closeButton, GUILocation.CentreRight);

            //Tell the popup stack that this button will shut down the popup, so that the back button still works.
            // Added for Windows Phone 8 since the submit window also has later buttons to return to this screen.
            GUI.DeclarePopupBackButton(closeButton);

			//Store state
			m_isPhotoContainerVisible = true;
			
			return m_photoContainer;
		}

		/// <summary>
		/// Offline, only the offline popup is shown. Online, the post is sent and the handler
		/// subscribed; it removes itself on the first result.
		/// </summary>
		void OnFacebookButtonReleased(object _sender, GUIButton.ButtonEventArgs _args)
		{
			//Test actual login interactions
			if(Online.IsOnline == true)
			{
				//Submit!
				SocialNetworking.FacebookManager.PostMessageWithPhoto(GUI.Local("Social_Message_0"), m_saveSequenceTexture);
				SocialNetworking.FacebookManager.FacebookRequestResult += m_facebookHandler;
			}
			else
			{
				GUI.ShowOfflinePopup(Online.IsOnline);
			}
			
		}

        /// <summary>
        /// Acts only if the photo popup is flagged visible. Errors and successes show a message
        /// whose dismissal rebuilds the photo popup; cancelled or unprompted posts rebuild it at
        /// once; other results do nothing.
        /// </summary>
        void OnFacebookPostCompleted(object _sender, SocialNetworking.FacebookManager.FacebookEventArgs _args)
        {
            SocialNetworking.FacebookManager.FacebookRequestResult -= m_facebookHandler;
            
            if (m_isPhotoContainerVisible == true)
            {
                //respond to request being completed
                switch (_args.result)
        		{
        		case SocialNetworking.FacebookManager.FacebookResult.Error:
                    Popup.ShowPopup(() => { return GUI.BuildPopup(
                        GUI.Local("Social_Post_Failed"), OnPictureSavedPopupDismissed, false);});
                    break;

        		case SocialNetworking.FacebookManager.FacebookResult.Success:
                    Popup.ShowPopup(() => { return GUI.BuildPopup(
                        GUI.Local("Social_Post_OK"), OnPictureSavedPopupDismissed, false);});
                    break;

        		case SocialNetworking.FacebookManager.FacebookResult.Cancelled:
                case SocialNetworking.FacebookManager.FacebookResult.NoPrompt:
                    Popup.ShowPopup(() => { return CreatePhotoContainer();});
                    break;
                }
            }
        }

		/// <summary>
		/// Same flow as the Facebook path, except a tweet sheet is opened only when no Twitter
		/// request is already in progress.
		/// </summary>
		void OnTwitterButtonReleased(object _sender, GUIButton.ButtonEventArgs _args)
		{
			//Test actual login interactions
			if(Online.IsOnline == true)
			{
				//Submit!
				if (SocialNetworking.TwitterManager.ProcessingRequest == false)
				{
					SocialNetworking.TwitterManager.ShowTweetSheet(GUI.Local("Social_Message_0"), m_saveSequenceTexture);
					SocialNetworking.TwitterManager.TweetSheetCompleted += m_twitterHandler;
				}
			}
			else
			{
				GUI.ShowOfflinePopup(Online.IsOnline);
			}
		}

        /// <summary>
        /// Mirrors OnFacebookPostCompleted: unsubscribe first, then react only while the photo
        /// popup is flagged visible.
        /// </summary>
        void OnTweetSheetCompleted(object _sender, SocialNetworking.TwitterManager.TwitterEventArgs _args)
        {
			//Unregister this callback
            SocialNetworking.TwitterManager.TweetSheetCompleted -= m_twitterHandler;
            
			//Need to make sure that the show hide screen manager isn't sending messages to screens
			// that are not in the show stack
			if(m_isPhotoContainerVisible == true)
			{
                switch (_args.result)
                {
                    case SocialNetworking.TwitterManager.TwitterResult.NoConnection:
                        Popup.ShowPopup(() => { return GUI.BuildPopup(
                            GUI.Local("Social_Post_Failed"), OnPictureSavedPopupDismissed, false);});
                        break;

                    case SocialNetworking.TwitterManager.TwitterResult.PostSuccessful:
                        Popup.ShowPopup(() => { return GUI.BuildPopup(
                            GUI.Local("Social_Post_OK"), OnPictureSavedPopupDismissed, false);});
                        break;

                    case SocialNetworking.TwitterManager.TwitterResult.Cancelled:
                    case SocialNetworking.TwitterManager.TwitterResult.NoPrompt:
                        Popup.ShowPopup(() => { return CreatePhotoContainer();});
                        break;
                }
            }
        }
        
		/// <summary>
		/// Inhibits input during the save; both callbacks release it, and only success shows the
		/// saved message, whose dismissal rebuilds the photo popup.
		/// </summary>
		void OnLocalSaveButtonReleased(object _sender, GUIButton.ButtonEventArgs _args)
		{
           //Disable input
			ScreenManager.InhibitInput = ScreenManager.ForceInhibitInput = true;
			
			RenderTargetProcessor.Get.SavePicture(m_saveSequenceTexture, () =>
			{
				//Reinstate input
				ScreenManager.InhibitInput = ScreenManager.ForceInhibitInput = false;
				
				//Ask what to do next
				Popup.ShowPopup(() => 
                    { 
                        return GUI.BuildPopup(GUI.Local("GUI_Saved_To_Media_Library"), OnPictureSavedPopupDismissed, false);
                    });
			},	() =>		//Failed 
				{
				 	//Reinstate input
					ScreenManager.InhibitInput = ScreenManager.ForceInhibitInput = false;
				});
		}
		
		/// <summary>
		/// Shared dismissal handler for saved, posted and failed messages: returns to a freshly
		/// built photo popup.
		/// </summary>
		void OnPictureSavedPopupDismissed(object _sender, GUIButton.ButtonEventArgs _args)
		{
			Popup.ShowPopup(() => { return CreatePhotoContainer();});
		}

		/// <summary>
		/// Closes the photo popup, unpauses, and destroys the composite and both pass textures;
		/// late social results are then ignored because the visible flag is false.
		/// </summary>
		void OnCancelButtonReleased(object _sender, GUIButton.ButtonEventArgs _args)
		{
			GUI.ScreenManager.UnshowScreen();

			//Store state
			m_isPhotoContainerVisible = false;

			//Unpause
			GUI.Pause(false);

			//Clear the textures
			UnityTextureDestroyer.Destroy(m_saveSequenceTexture, UnityPluginTextureType.UPTT_All);
			UnityTextureDestroyer.Destroy(m_saveBackgroundTexture, UnityPluginTextureType.UPTT_All);
			UnityTextureDestroyer.Destroy(m_saveMainRenderTexture, UnityPluginTextureType.UPTT_All);
		}


		/// <summary>
		/// Starts a capture: a hidden stage gives three grabs (background, main render, watermark),
		/// a visible one gives two (the first kept as background, then the watermark). Counter and
		/// alpha restart at zero.
		/// </summary>
		private void InitiateSaveSequence()
		{
			//Grab live back-buffer if we have a camera
			if(StageGame.Stage.Get().IsVisible == false)
				photoGrabStage = MultiPhotoGrabStage.GrabBackground;
			else
				photoGrabStage = MultiPhotoGrabStage.GrabMainRender;
			
			m_saveSequenceCounter = 0;
			s_saveSequenceType = PhotoSaveSequenceTypes.PSST_FlashingToWhite;
			
			m_whiteFlashAlpha = 0.0f;
		}
		
		/// <summary>
		/// Flash frames 1 to 3 ramp alpha through 0.33, 0.67 and 1; frame 3 raises ShowWaterMark
		/// and frame 5 requests a grab. Each finished grab is stored by pass and, if passes remain,
		/// the counter is set to 4 so the next frame requests another grab with the screen still
		/// white. The last pass composites, opens the photo popup and hides the watermark.
		/// </summary>
		private void ProcessSaveSequence()
		{
			switch (s_saveSequenceType)
			{
				case PhotoSaveSequenceTypes.PSST_Idle:
				default:
				{
					//nothing to do
					break;
				}
					
				case PhotoSaveSequenceTypes.PSST_FlashingToWhite:
				{
					m_saveSequenceCounter++;
					
					//Increase linearly over 3 frames to full white
					m_whiteFlashAlpha = 1.0f * m_saveSequenceCounter/3.0f;
					if(m_whiteFlashAlpha > 1.0f)
						m_whiteFlashAlpha = 1.0f;
					
					//Show watermark when whites at 100% alpha
					if(m_saveSequenceCounter == 3)
					{
						ShowWaterMark = true;
					}
					else if(m_saveSequenceCounter == 5)
					{
						CreatePhotoGrabObject = true;
						
                        // The grab is the screen size, capped at 1024 wide with height scaled to
                        // match and truncated: 1920 by 1080 gives a scale of 1.875 and 1024 by
                        // 576; narrower screens are grabbed as they are.
                        int _width = Screen.width;
                        int _height = Screen.height;

					    int win8maxw = 1024;
						if (_width > win8maxw)
						{
						    float propScale = (float)_width / (float)win8maxw;
						    _height = (int)(((float)_height / propScale));
						    _width = win8maxw;
						}
						// Arguments go height first, then width.
						RenderTargetProcessor.Get.StartRenderTargetGrab(_height, _width);
						
						m_saveSequenceCounter = 0;
						s_saveSequenceType = PhotoSaveSequenceTypes.PSST_WaitingForBackBufferCapture;
					}
					break;
				}
					
				case PhotoSaveSequenceTypes.PSST_WaitingForBackBufferCapture:
				{
					//Time for the photocat object to destroy itself
					if(RenderTargetProcessor.Get.RenderTargetGrabComplete == true)
					{
						DestroyPhotoGrabObject = true;
						
						m_saveSequenceTexture = RenderTargetProcessor.Get.GetRenderTargetGrabTexture();
						
						// Hidden stage: background, then main render are stored, each followed by
						// another grab; the third grab is the watermark and all three are
						// composited.
						if(StageGame.Stage.Get().IsVisible == false)
						{
							if(photoGrabStage == MultiPhotoGrabStage.GrabBackground || photoGrabStage == MultiPhotoGrabStage.GrabMainRender)
							{
								//Prep the next stage of the process
								if(photoGrabStage == MultiPhotoGrabStage.GrabBackground)
								{
									m_saveBackgroundTexture = m_saveSequenceTexture;
									photoGrabStage = MultiPhotoGrabStage.GrabMainRender;
								}
								else
								{
									m_saveMainRenderTexture = m_saveSequenceTexture;
									photoGrabStage = MultiPhotoGrabStage.GrabWaterMark;
								}
								
								//Flash one more time to get a native grab of the split waterDrop model with no photoCat animated character
								m_saveSequenceCounter = 4;
								s_saveSequenceType = PhotoSaveSequenceTypes.PSST_FlashingToWhite;
							}
							else
							{
								// The overload destroys the current grab after reading it, so
								// m_saveSequenceTexture is reassigned to the composite.
								m_saveSequenceTexture = WinPhone8TextureAdjustments(m_saveBackgroundTexture, m_saveMainRenderTexture,
																					m_saveSequenceTexture);
								
								m_saveSequenceCounter = 0;
								s_saveSequenceType = PhotoSaveSequenceTypes.PSST_FadingOutWhite;

								//Show the photo options
								Popup.ShowPopup(() => { return CreatePhotoContainer();});

								ShowWaterMark = false;
							}
						}
						//Otherwise just grab the background
						else if(StageGame.Stage.Get().IsVisible == true)
						{
							// Visible stage: the first grab, taken while photoGrabStage is
							// GrabMainRender, is kept as background; the second is the watermark
							// layer.
							if(photoGrabStage == MultiPhotoGrabStage.GrabMainRender)
							{
								//Prep the next stage of the process
								//Flash one more time to get a native grab of the split waterDrop model with no photoCat animated character
								m_saveBackgroundTexture = m_saveSequenceTexture;
								m_saveSequenceCounter = 4;
								s_saveSequenceType = PhotoSaveSequenceTypes.PSST_FlashingToWhite;
								photoGrabStage = MultiPhotoGrabStage.GrabWaterMark;
							}
							else
							{
								m_saveSequenceTexture = WinPhone8TextureAdjustments(m_saveBackgroundTexture, m_saveSequenceTexture);
									
								m_saveSequenceCounter = 0;
								s_saveSequenceType = PhotoSaveSequenceTypes.PSST_FadingOutWhite;

								//Show the photo options
								Popup.ShowPopup(() => { return CreatePhotoContainer();});

								ShowWaterMark = false;
							}
						}
					}
					break;
				}
					
				case PhotoSaveSequenceTypes.PSST_FadingOutWhite:
				{
					// Alpha falls by 1/15 a frame; at frame 15 it is forced to 0 and the sequence
					// returns to idle, which ends IsPhotoCatActive.
					m_saveSequenceCounter++;
					
					//Fade out over 15 frames
					m_whiteFlashAlpha =  1.0f - (1.0f * m_saveSequenceCounter/(15.0f));
					
					//Display popup
					if(m_saveSequenceCounter == 2)
					{
						//Reinstate input
						Root.Interactive = true;
						// Pauses the game once the photo popup is up; OnCancelButtonReleased
						// unpauses.
						GUI.Pause(true);
					}
					//Complete
					else if(m_saveSequenceCounter == 15)
					{
						m_whiteFlashAlpha = 0.0f;
						
						m_saveSequenceCounter = 0;
						s_saveSequenceType = PhotoSaveSequenceTypes.PSST_Idle;
					}
					break;
				}
			}
		}

		/// <summary>
		/// Draws the screen first, then the white flash over everything at the current alpha; at 0
		/// nothing extra is drawn.
		/// </summary>
		public override void Draw(GUIEngine.GUIRenderContext _context)
		{
			base.Draw(_context);
			
			//Draw the flash on top of EVERYTHING
			if(m_whiteFlashAlpha > 0.0f)
			{
				GUI.Renderer.DrawScreenQuad(GUIColour.White * m_whiteFlashAlpha, GUILayer.OverlayImage);
			}
		}

		/// <summary>
		/// This and ShowPhotoButton do nothing before SetupScreen creates the button.
		/// </summary>
		public void HidePhotoButton()
		{
			if(SavePhotoButton != null)
				SavePhotoButton.Visible = false;
		}
		
		public void ShowPhotoButton()
		{
			if(SavePhotoButton != null)
				SavePhotoButton.Visible = true;
		}
		
		//Post processing used on windows phone 8 and Win 8 Div 2+
		private Texture2D WinPhone8TextureAdjustments(Texture2D original, Texture2D watermark)
		{
			//Process pixels
			Color32[] originalPixels = original.GetPixels32();
			// Two-layer composite: where the watermark grab is not opaque black it is blended over
			// the original, elsewhere the original shows. Both arrays are indexed by the current
			// grab's size, so the inputs must match it.
			Color32[] watermarkPixels = watermark.GetPixels32();
			
			// Seed values only; each loop pass overwrites them before use.
			Color32 originalPixel = originalPixels[0];
			Color32 watermarkPixel = watermarkPixels[0];
			
			// Size comes from m_saveSequenceTexture, which in the only call is also the watermark
			// argument.
			int resWidth = m_saveSequenceTexture.width;
			int resHeight = m_saveSequenceTexture.height;
			
			//Create result
			Color32[] result = new Color32[resWidth * resHeight];
			
			// The output index runs column by column, counter = i * resHeight + j, so the result
			// is the transposed grid; the texture below is made resHeight wide and resWidth high
			// to match.
			int counter = 0;
			
			//Do work
			for(int i = 0; i < resWidth; ++i)
			{
				for(int j = 0; j < resHeight; ++j)
				{
					try
					{
						//Adjust for landscape orientation if we're winphone8
						if(BlurManager.orientation == -1)
						{
							// In a 4 by 2 grab at i = 0, j = 0, normal mode reads watermark index
							// 0 and original index 4 (row flipped); orientation -1 reads watermark
							// 7 and original 3 (columns mirrored).
							watermarkPixel = watermarkPixels[(resHeight - 1 - j) * resWidth + (resWidth - 1 - i)];
							originalPixel = originalPixels[j * resWidth + (resWidth - 1 - i)];
						}
						else
						{
							watermarkPixel = watermarkPixels[j * resWidth + i];
							originalPixel = originalPixels[(resHeight - 1 - j) * resWidth + i];
						}
						
						// Opaque black (0,0,0,255) in the watermark grab marks a pixel with no
						// watermark.
						if(watermarkPixel.Equals(new Color32(0, 0, 0, 255)) == false)
						{
							result[counter] = BlendedWatermarkPixel(watermarkPixel, originalPixel);
						}
						else
						{
							result[counter] = originalPixel;
						}
					}
					catch(Exception) 
					{
					}
					
					// counter advances even when the read throws, so that entry keeps its all-zero
					// default and later pixels stay in place.
					counter++;
				}	
			}
			
			// RGB24 keeps no alpha; each written pixel carries 255 anyway.
			Texture2D res = new Texture2D((resHeight), (resWidth), TextureFormat.RGB24, false);
			
			//Save your stuff
			res.SetPixels32(result);
			// After upload the current grab is destroyed, so callers must replace
			// m_saveSequenceTexture with the returned texture.
			res.Apply();
			
			//REmove original
			UnityTextureDestroyer.Destroy(m_saveSequenceTexture, UnityPluginTextureType.UPTT_All);
			return res;
		}
		
		/// <summary>
		/// Three-layer composite by priority: the watermark blended over whatever lies beneath,
		/// else the foreground, else the background, with opaque black meaning empty in the
		/// watermark and foreground grabs. Output layout and destruction of the current grab follow
		/// the two-layer overload.
		/// </summary>
		private Texture2D WinPhone8TextureAdjustments(Texture2D background, Texture2D foreground, Texture2D watermark)
		{
			//Process pixels
			Color32[] bgPixels = background.GetPixels32();
			Color32[] fgPixels = foreground.GetPixels32();
			Color32[] wmPixels = watermark.GetPixels32();
			
			Color32 backgroundPixel = bgPixels[0];
			Color32 foregroundPixel = fgPixels[0];
			Color32 watermarkPixel = wmPixels[0];
			
			int resWidth = m_saveSequenceTexture.width;
			int resHeight = m_saveSequenceTexture.height;
			
			//Create result
			Color32[] result = new Color32[resWidth * resHeight];
			
			int counter = 0;
			
			//Do work
			for(int i = 0; i < resWidth; ++i)
			{
				for(int j = 0; j < resHeight; ++j)
				{
					try
					{
						//Adjust for landscape orientation if we're winphone8
                        int _invHeight = resHeight - 1 - j;

						// Here the foreground takes the row-flipped or column-mirrored read the
						// original had in the two-layer overload, while background and watermark
						// share one mapping.
						if(BlurManager.orientation == -1)
						{
							int _invWidth = resWidth - 1 - i;
							backgroundPixel = bgPixels[_invHeight * resWidth + _invWidth];
							foregroundPixel = fgPixels[j * resWidth + _invWidth];
							watermarkPixel = wmPixels[_invHeight * resWidth + _invWidth];
						}
						else
						{
							backgroundPixel = bgPixels[j * resWidth + i];
							foregroundPixel = fgPixels[_invHeight * resWidth + i];
							watermarkPixel = wmPixels[j * resWidth + i];
						}
						
						//Watermark replaces everything
						if(watermarkPixel.Equals(new Color32(0, 0, 0, 255)) == false)
						{
							//Is there a foreground? Blend that with the watermark first
							if(foregroundPixel.Equals(new Color32(0, 0, 0, 255)) == false)
							{
								// The watermark is blended onto the foreground where one exists,
								// otherwise onto the background.
								result[counter] = BlendedWatermarkPixel(watermarkPixel, foregroundPixel);
							}
							else
							{
								result[counter] = BlendedWatermarkPixel(watermarkPixel, backgroundPixel);
							}
						}
						//must we have a foreground?
						else if(foregroundPixel.Equals(new Color32(0, 0, 0, 255)) == false)
						{
							result[counter] = foregroundPixel;
						}
						else
						{
							result[counter] = backgroundPixel;
						}
					}
					catch(Exception) 
					{
					}
					
					counter++;
				}	
			}
			
			// Same transposed size and RGB24 format as the two-layer overload.
			Texture2D res = new Texture2D((resHeight), (resWidth), TextureFormat.RGB24, false);
			
			//Save your stuff
			res.SetPixels32(result);
			res.Apply();
			
			//REmove original
			UnityTextureDestroyer.Destroy(m_saveSequenceTexture, UnityPluginTextureType.UPTT_All);
			return res;
		}
		
		private Color32 BlendedWatermarkPixel(Color32 watermark, Color32 background)
		{
			//Convert to vectors
			Vector3 wmVector = new Vector3(watermark.r/255.0f, watermark.g/255.0f, watermark.b/255.0f);
			// Blend weight grows with watermark brightness: RGB length over 0.5, clamped to 0..1,
			// times 0.8. Pure white (length about 1.73) gives 0.8, so the result is 80% watermark
			// and 20% background; a dark (0.1,0,0) watermark gives 0.2 times 0.8, so 0.16.
			Vector3 bgVector = new Vector3(background.r/255.0f, background.g/255.0f, background.b/255.0f);
			
			//Oper4ation - restrict max mag to 1f
			float wmMag = Mathf.Clamp(wmVector.magnitude/0.5f, 0.0f, 1.0f);
			float blendScale = wmMag * 0.8f;
			Vector3 blendVector = wmVector * blendScale + (bgVector * (1.0f - blendScale));
			
			//Convert back into x and y wow
			int blendX = (int)(blendVector.x * 255);
			// Channels are truncated, not rounded; as weighted mixes of values in 0..1 they stay
			// within 0..255, and alpha is fixed at 255.
			int blendY = (int)(blendVector.y * 255);
			int blendZ = (int)(blendVector.z * 255);
			
			Color32 blend = new Color32((byte)blendX, (byte)blendY, (byte)blendZ, 255);
			
			return blend;
		}
	}
}
