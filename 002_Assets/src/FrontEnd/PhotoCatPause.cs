/*
 * Shows an overlay menu for a photo mode, with options to take a new picture, pick one from the
 * album, rotate the current photo, reset the view, or put the camera away. Most button handlers
 * only set flags while the screen is shown. OnInboundBegin clears those flags, and OnOutboundEnd
 * hands them to PhotoCat. Rotation acts at once instead of through a flag. Putting the camera away
 * opens a confirmation popup, whose OK button loads the StageGame level behind the loading screen.
 */
using GUIEngine;
using UnityEngine;


namespace FrontEnd
{
    public class PhotoCatPause : FrontEndScreen
    {
        public GUIContainer Menu = null;
        /// <summary>
        /// Holds one effect per menu child, at the same index as Menu.Children; it is filled in
        /// Init, so the transition methods need Init to have run first.
        /// </summary>
        GUIWobblySlideEffect[] effects;
        public bool TakePicture
        {
            get { return m_takePicture; }
            set { m_takePicture = value; }
        }
        GUIButton takePictureButton = null;
        GUIButton selectPhotoButton = null;
        GUIButton rotatePictureButton = null;
        GUIButton resetViewButton = null;
        GUIButton exitInteractionButton = null;
        public bool SelectPhoto
        {
            get { return m_selectPhoto; }
            set { m_selectPhoto = value; }
        }
        public bool ResetPosition
        {
            get { return m_resetPosition; }
            set { m_resetPosition = value; }
        }
        public bool OutBoundRunning
        {
            get { return m_outBoundRunning; }
            set { m_outBoundRunning = value; }
        }
        bool m_takePicture = false;
        bool m_selectPhoto = false;
        /// <summary>
        /// Set to true for the span from OnOutboundBegin to OnOutboundEnd.
        /// </summary>
        bool m_outBoundRunning = false;
        bool m_resetPosition = false;

        public PhotoCatPause(string _name)
            : base(_name)
        {
        }

        public override bool IsFullyObscuring()
        {
            return false;
        }

        public override void Init()
        {
            Menu = new GUIContainer();
            // The take, select and reset handlers below only record a choice; PhotoCat sees it
            // when the outbound transition ends.
            takePictureButton = new GUIMenuButtonToUnShowScreen(GUI.Local("GUI_TAKE_NEW_PICTURE"));
            takePictureButton.ButtonReleased += RetakePhotoButton_ButtonReleased;
            
            selectPhotoButton = new GUIMenuButtonToUnShowScreen(GUI.Local("GUI_SELECT_PHOTO_FROM_ALBUM"));
            selectPhotoButton.ButtonReleased += SelectPhotoButton_ButtonReleased;
            
            rotatePictureButton = new GUIMenuButtonToUnShowScreen(GUI.Local("GUI_ROTATE_PICTURE"));
            rotatePictureButton.ButtonReleased += RotatePictureButton_ButtonReleased;

            resetViewButton = new GUIMenuButtonToUnShowScreen(GUI.Local("GUI_RESET_VIEW"));
            resetViewButton.ButtonReleased += ResetView_ButtonReleased;

            exitInteractionButton = new StandardButton(GUI.Local("GUI_PutAwayCamera"));
            exitInteractionButton.ButtonReleased += ExitPhotoMode;
            exitInteractionButton.Name = "ExitInteractionButton";
            
            Menu.Add(takePictureButton);
            Menu.Add(selectPhotoButton);
            Menu.Add(rotatePictureButton);
            Menu.Add(resetViewButton);
            Menu.Add(exitInteractionButton);

            // The grid is sized from the child count (five here) by one, with spacing taken as a
            // fraction of the screen height.
            Menu.Layout = new GridLayout(Menu.Children.Count, 1, new Vector2(0.0f, GUI.Bounds.Height * GUIDefaultStyle.ButtonSpacing));

            Root.Layout.Add(Menu, GUILocation.Centre);

            effects = new GUIWobblySlideEffect[Menu.Children.Count];

            // i&1 alternates per button: even indices 0, 2 and 4 slide in from the left with
            // rotation 10, and odd indices 1 and 3 slide from the right with rotation -10. Delays
            // of i*0.06 stagger them, so the fifth button waits 0.24.
            float[] signs = new float[] {-GUI.Bounds.Width, GUI.Bounds.Width};
            float[] rotations = new float[] { 10.0f, -10.0f};

            for (int i=0;i<Menu.Children.Count;i++)
            {
                effects[i] = new GUIWobblySlideEffect(new Vector2(signs[i&1], 0.0f), Vector2.zero, new Vector2(rotations[i&1], 0.0f));
                Menu.Children[i].AddEffect(effects[i]);
                effects[i].SetDelays(i * 0.06f);
            }

            BackButton = new GUIButtonToUnshowScreen();

            Root.Layout.Add(BackButton, GUILocation.TopLeft);

            base.Init();
        }

        public override void OnInboundBegin()
        {
            // Availability is checked again on every showing, so the button's state follows the
            // current device.
            bool canDoCamera = MediaUtils.Windows8PhotoPlugin.IsCameraAvailable.Invoke();
            takePictureButton.Interactive = canDoCamera;
            takePictureButton.Colour = canDoCamera ? GUIColour.White : GUIColour.Grey;

            // Rotation is offered only while the stage is not visible; when it is visible, the
            // button is greyed and not interactive.
            rotatePictureButton.Interactive = !StageGame.Stage.Get().IsVisible;
            rotatePictureButton.Colour = !StageGame.Stage.Get().IsVisible ? GUIColour.White : GUIColour.Grey;
            
            // Clears the previous showing's choices so a stale flag is not passed on at the next
            // outbound end.
            TakePicture = false;
            SelectPhoto = false;
            ResetPosition = false;
            OutBoundRunning = false;
            for (int i = 0; i < effects.Length; i++)
            {
                effects[i].Reshow();
            }
            
            base.OnInboundBegin();
        }
        
        public override void OnInboundEnd()
        {
            base.OnInboundEnd();
        }

        public override void OnOutboundBegin()
        {
            // Starts the hide animation on every button as the screen leaves.
            OutBoundRunning = true;
            
            for (int i=0;i<effects.Length;i++)
            {
                effects[i].Hide();
            }

            base.OnOutboundBegin();
        }

        public override void OnOutboundEnd()
        {
            // The flags reach PhotoCat only here, after the outbound transition has finished, not
            // when a button is pressed.
            PhotoCat.TakePicture = TakePicture;
            PhotoCat.SelectPhoto = SelectPhoto;
            PhotoCat.ResetPosition = ResetPosition;
            
            var cam = GameObject.Find("Camera");
            // With Depth clear flags, Unity clears only the depth buffer on this camera, and the
            // background colour is set to fully transparent.
            cam.camera.clearFlags = CameraClearFlags.Depth;
            cam.camera.backgroundColor = Color.clear;
            
            OutBoundRunning = false;
            base.OnOutboundEnd();
        }

        public void ExitPhotoMode(object _sender, GUIButton.ButtonEventArgs _args)
        {
            // The popup is built through a lambda, so a new container is created each time it is
            // shown.
            Popup.ShowPopup(() => BuildExitInteractionPopup());
        }

        public void RetakePhotoButton_ButtonReleased(System.Object _sender, GUIButton.ButtonEventArgs _args)
        {
            // If permission is missing, the flag stays false and an error popup is shown instead.
            if (MediaUtils.ImageSelector.Get.HasPermissionToAccessCamera())
            {
                TakePicture = true;
            }
            else
            {
                Debug.Log("Can't get access to anything to do with the camera so here we are");
                Popup.ShowPopup(() => GUI.BuildPopup(GUI.Local("GUI_Camera_Error_Permission"), null, false));
            }
        }
        
        public void SelectPhotoButton_ButtonReleased(System.Object _sender, GUIButton.ButtonEventArgs _args)
        {
            // Album selection is gated by the same camera permission check as taking a picture.
            if (MediaUtils.ImageSelector.Get.HasPermissionToAccessCamera())
            {
                SelectPhoto = true;
            }
            else
            {
                Popup.ShowPopup(() => GUI.BuildPopup(GUI.Local("GUI_Camera_Error_Permission"), null, false));
            }
        }
        public void RotatePictureButton_ButtonReleased(System.Object _sender, GUIButton.ButtonEventArgs _args)
        {
            // Does nothing when no photo is loaded; otherwise it rotates the image directly.
            if (MediaUtils.SystemInformationBase.Get.PhotoImage != null)
            {
                MediaUtils.SystemInformationBase.Get.PhotoImage.Rotate90DegreesClockwise();
            }
        }
        public void ResetView_ButtonReleased(System.Object _sender, GUIButton.ButtonEventArgs _args)
        {
            ResetPosition = true;
        }

        public void OKButton_ButtonReleased(System.Object _sender, GUIButton.ButtonEventArgs _args)
        {
            // Loads the StageGame level through the loading screen and leaves photo mode without
            // passing any of this screen's flags on.
            GUI.LoadingScreen.Go(() => LevelLoader.LoadLevel("StageGame"), GUI.s_stageMainScreen, true);
        }
        public GUIContainer BuildExitInteractionPopup()
        {
            var container = new GUIContainer();

            var dialog = new GUIDialog();
            dialog.MaxTextWidth = GUI.Bounds.Width * 0.6f;
            dialog.Legend = new GUIText(GUIFonts.Medium, GUI.Local("GUI_Exit_Confirmation_Unsaved_Data"));
            dialog.Legend.Colour = GUIColour.YellowGreen;

            var okButton = new OKButton();
            okButton.ButtonReleased += OKButton_ButtonReleased;
            var cancelButton = new CancelButton();
            // Cancel only unshows the top screen, the popup, and returns to this menu.
            cancelButton.ButtonReleased += delegate(object _s, GUIButton.ButtonEventArgs _args)
            {
                GUI.ScreenManager.UnshowScreen(); 
            };
            // Registers the cancel button as the popup's back button.
            GUI.DeclarePopupBackButton(cancelButton);

            // The border is 7.5% of the screen width and 10% of the screen height.
            container.Layout.ABorder = new Vector2(GUI.Bounds.Width * 0.075f, GUI.Bounds.Height * 0.1f);
            container.Layout.Begin();
            container.Layout.Add(dialog, GUILocation.Top);
            container.Layout.Add(okButton, GUILocation.BottomRight);
            container.Layout.Add(cancelButton, GUILocation.BottomLeft);
            container.Layout.End();
            container.Background = new GUIImageFramed(Rendering.ResTexture2D.Get("GUI_PopupBackground"), 12, 16);

            return container;
        }
    }
}
