/*
 * Builds and runs the stage's main menu screen: five labelled buttons (map, free-play tricks,
 * challenges, photo and stage editor) laid out as a top row of three and a bottom row of two. Init
 * creates the buttons, their release handlers and their star and burst markers, and it must run
 * before the inbound and outbound hooks that toggle those markers. The markers depend on
 * GameState: a star for unplayed trick challenges, and markers for the photo and editor buttons
 * while GameState.UsedCamera or GameState.UsedEditStage is still false. Once the screen is shown,
 * Update fills the pet-needs queue and slides in a single needs button at the bottom right.
 * OnOutboundBegin and Clear detach that button, and leaving the screen also uploads the stage file
 * when m_HasEdittedStage is set.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using GUIEngine;
using GameCodeShared;

namespace FrontEnd
{
    public class StageMain : FrontEndScreen
    {
        /// <summary>
        /// Also assigned to BackButton in Init, so the back action and this button both lead to the
        /// map.
        /// </summary>
        private StandardButton ExitButton;
        private StandardButton ChallengesButton;
        private StandardButton TricksButton;
        private StandardButton CameraButton;
        private StandardButton EditButton;
        /// <summary>
        /// Starts hidden; only DisplayNewChallenges shows it and only OnOutboundBegin hides it
        /// again.
        /// </summary>
        private GUIImage NewChallengeStar ;
        private GUIImage EditStageStar;
        private GUIImage CameraStar;
        /// <summary>
        /// While this is non-null, Update builds no new needs button; OnOutboundBegin and Clear
        /// detach it and set it back to null.
        /// </summary>
        private GUIContainer NeedsContainer;
        /// <summary>
        /// Drawn behind the editor star at 1.55 times its size; it is shown and hidden together
        /// with EditStageStar.
        /// </summary>
        private LoadButton EditStageBurst;
        private LoadButton CameraBurst;
        public GUIContainer GiftGemFrame;
        /// <summary>
        /// Clear calls CleanUp on it and drops the reference when it is set.
        /// </summary>
        private CommonMenuItems.GiftGemCounter gemCounter;
        /// <summary>
        /// Read and reset in OnOutboundBegin, so each time it is set, leaving the screen uploads
        /// the stage file once.
        /// </summary>
        public bool m_HasEdittedStage = false;

        /// <summary>
        /// Unlike the UIntPtr constructor, this one also sets AllowGUIAdd to true.
        /// </summary>
        public StageMain(string _name) : base(_name) { AllowGUIAdd = true; }

        public StageMain(System.UIntPtr dummy) : base(dummy) { }

        UnityEngine.Texture2D m_pageBackground = null;

        /// <summary>
        /// True only when all twelve trick tutorial IDs are unlocked and each has a best medal of
        /// Completed. Every ContainsKey check comes before the indexer reads, so &amp;&amp; stops
        /// before any lookup of a key that is absent. In this file it is read once, in Init.
        /// </summary>
        static bool AllTrickTutorialsCompleted()
        {
            return
                GameCodeShared.GameState.UnlockedChallenges.ContainsKey(ChallengeID.Tricks_Tutorial_Backflip) &&
                GameCodeShared.GameState.UnlockedChallenges.ContainsKey(ChallengeID.Tricks_Tutorial_Ballerina) &&
                GameCodeShared.GameState.UnlockedChallenges.ContainsKey(ChallengeID.Tricks_Tutorial_HighJump) &&
                GameCodeShared.GameState.UnlockedChallenges.ContainsKey(ChallengeID.Tricks_Tutorial_Jump) &&
                GameCodeShared.GameState.UnlockedChallenges.ContainsKey(ChallengeID.Tricks_Tutorial_Peekaboo) &&
                GameCodeShared.GameState.UnlockedChallenges.ContainsKey(ChallengeID.Tricks_Tutorial_PlayDead) &&
                GameCodeShared.GameState.UnlockedChallenges.ContainsKey(ChallengeID.Tricks_Tutorial_RollOverRight) &&
                GameCodeShared.GameState.UnlockedChallenges.ContainsKey(ChallengeID.Tricks_Tutorial_RussianDance) &&
                GameCodeShared.GameState.UnlockedChallenges.ContainsKey(ChallengeID.Tricks_Tutorial_Sit) &&
                GameCodeShared.GameState.UnlockedChallenges.ContainsKey(ChallengeID.Tricks_Tutorial_SpinJump) &&
                GameCodeShared.GameState.UnlockedChallenges.ContainsKey(ChallengeID.Tricks_Tutorial_SpinningTop) &&
                GameCodeShared.GameState.UnlockedChallenges.ContainsKey(ChallengeID.Tricks_Tutorial_SpinOnBum) &&
                GameCodeShared.GameState.UnlockedChallenges[ChallengeID.Tricks_Tutorial_Backflip].BestMedal == ChallengeHistory.Medal.Completed &&
                GameCodeShared.GameState.UnlockedChallenges[ChallengeID.Tricks_Tutorial_Ballerina].BestMedal == ChallengeHistory.Medal.Completed &&
                GameCodeShared.GameState.UnlockedChallenges[ChallengeID.Tricks_Tutorial_HighJump].BestMedal == ChallengeHistory.Medal.Completed &&
                GameCodeShared.GameState.UnlockedChallenges[ChallengeID.Tricks_Tutorial_Jump].BestMedal == ChallengeHistory.Medal.Completed &&
                GameCodeShared.GameState.UnlockedChallenges[ChallengeID.Tricks_Tutorial_Peekaboo].BestMedal == ChallengeHistory.Medal.Completed &&
                GameCodeShared.GameState.UnlockedChallenges[ChallengeID.Tricks_Tutorial_PlayDead].BestMedal == ChallengeHistory.Medal.Completed &&
                GameCodeShared.GameState.UnlockedChallenges[ChallengeID.Tricks_Tutorial_RollOverRight].BestMedal == ChallengeHistory.Medal.Completed &&
                GameCodeShared.GameState.UnlockedChallenges[ChallengeID.Tricks_Tutorial_RussianDance].BestMedal == ChallengeHistory.Medal.Completed &&
                GameCodeShared.GameState.UnlockedChallenges[ChallengeID.Tricks_Tutorial_Sit].BestMedal == ChallengeHistory.Medal.Completed &&
                GameCodeShared.GameState.UnlockedChallenges[ChallengeID.Tricks_Tutorial_SpinJump].BestMedal == ChallengeHistory.Medal.Completed &&
                GameCodeShared.GameState.UnlockedChallenges[ChallengeID.Tricks_Tutorial_SpinningTop].BestMedal == ChallengeHistory.Medal.Completed &&
                GameCodeShared.GameState.UnlockedChallenges[ChallengeID.Tricks_Tutorial_SpinOnBum].BestMedal == ChallengeHistory.Medal.Completed;
        }

        /// <summary>
        /// Wraps localized text in a coin-backing container that is 24 wider than the text and 1.15
        /// times its height; for example, text of 100 by 20 gives a 124 by 23 label.
        /// </summary>
        GUIContainer BuildMenuLabel(string _label)
        {
            GUIText text = new GUIText(GUIFonts.Smaller, _label);
            GUIContainer container = new GUIContainer();
            container.Background = new GUIImage(Rendering.ResTexture2D.Get("GUI_coin_backing"));
            container.ASize = new Vector2(text.Size.x + 24, text.Size.y * 1.15f);
            container.Layout.Add(text, GUILocation.Centre);

            return container;
        }

        /// <summary>
        /// Places the label on the requested side and the button on the other side. Any location
        /// other than Top puts the button on top. The offset is set after Layout.End and shifts the
        /// label by a tenth of the default button height: negative when the label is below,
        /// positive when it is above.
        /// </summary>
        GUIContainer LayoutLabeledButton(StandardButton _button, GUIContainer _label, GUILocation _labelLocation)
        {
            GUILocation buttonLocation = GUILocation.Top;
            Vector2 labelOffset = new Vector2(0, StandardButton.DefaultSize.y * -0.1f);
            if (_labelLocation == GUILocation.Top)
            {
                buttonLocation = GUILocation.Bottom;
                labelOffset = new Vector2(0, StandardButton.DefaultSize.y * 0.1f);
            }
            GUIContainer container = new GUIContainer();
            container.Layout.Begin();
            container.Layout.Add(_label, _labelLocation);
            container.Layout.Add(_button, buttonLocation);
            container.Layout.End();
            _label.AOffset = labelOffset;

            return container;
        }

        public override void Init()
        {
            this.ChallengesButton = new StandardButton(StandardButton.DefaultSize, new GUIImage(Rendering.ResTexture2D.Get("GUI_ButtonBannerBackground")), new GUIImage(Rendering.ResTexture2D.Get("GUI_ButtonBannerBackgroundhighlight")), new GUIImage(Rendering.ResTexture2D.Get("GUI_ChallengesIcon")));
            this.ChallengesButton.Name = "ChallengesButton";
            // Removing the default ReleasedHandler first means only the lambda below runs on
            // release; the Tricks and Camera buttons do the same.
            this.ChallengesButton.ButtonReleased -= new GUIButton.ButtonEventHandler(this.ChallengesButton.ReleasedHandler);
            this.ChallengesButton.ButtonReleased += (_s, _args) =>
            {
                // When the cat is asleep, the button only bleeps and shows the sleeping popup
                // instead of navigating; the Tricks and Camera buttons follow the same pattern.
                if (GameCodeShared.GameState.Cat.IsSleeping)
                {
                    GUI.PlayOneShot(GUISounds.ButtonBleep);
                    GUI.ShowPetSleepingPopup();
                }
                else
                {
                    GUI.PlayOneShot(GUISounds.SelectChallenge);
                    GUI.CurrentLocationScreen.GoToChallenges(_s, _args);
                    // Set after GoToChallenges, so backing out of the list screen unshows screens
                    // back down to the stage main screen.
                    GUI.ListSelectionScreen.backAction = new GUIButton.ButtonEventHandler((object sender, GUIButton.ButtonEventArgs args) =>
                    {
                        GUI.ScreenManager.UnshowScreenTo(GUI.s_stageMainScreen);
                    });
                }
            };
            this.ChallengesButton.Interactive = true;

            // The star height is 40% of the button height, capped at 64 times the super-resolution
            // multiplier. With a multiplier of 1, a 120-high button gives 48, and a 200-high
            // button gives 80, which is capped to 64. The camera and editor stars reuse this
            // value.
            float sz = UnityEngine.Mathf.Min(ChallengesButton.Size.y * 0.4f, 32*2 *GUI.SuperResolutionMultiplier);
            this.NewChallengeStar = new GUIImage(Rendering.ResTexture2D.Get("GUI_icon_star"));
            NewChallengeStar.AHeight = sz;
            this.ChallengesButton.Layout.Add(NewChallengeStar, GUILocation.BottomRight);
            // Added to the layout while hidden, so showing it later needs no layout change.
            NewChallengeStar.Visible = false;

            //=================================================
            this.TricksButton = new StandardButton(StandardButton.DefaultSize, new GUIImage(Rendering.ResTexture2D.Get("GUI_ButtonBannerBackground")), new GUIImage(Rendering.ResTexture2D.Get("GUI_ButtonBannerBackgroundhighlight")), new GUIImage(Rendering.ResTexture2D.Get("GUI_icon_whistle")));
            this.TricksButton.ButtonReleased -= this.TricksButton.ReleasedHandler;
            this.TricksButton.ButtonReleased += (o, a) =>
                {
                    if (GameCodeShared.GameState.Cat.IsSleeping)
                    {
                        GUI.PlayOneShot(GUISounds.ButtonBleep);
                        GUI.ShowPetSleepingPopup();
                    }
                    else
                    {
                        GUI.PlayOneShot(GUISounds.SelectChallenge);
                        // Mini-game launch is passed as a delegate, so it runs through the loading
                        // screen rather than inside this release handler.
                        GUI.LoadingScreen.Go(
                            delegate()
                            {
                                GameController.LaunchMiniGame(GameCodeShared.UnlockableItemID.Trick_Whistle);
                            }, "MiniGame", true
                        );
                    }
                };
            // Deactivated until every trick tutorial is completed; this also keeps the camera and
            // editor markers off in OnInboundBegin only if those buttons are not interactive,
            // which is checked separately.
            if (!AllTrickTutorialsCompleted())
            {
                TricksButton.Deactivate();
            }
            //=================================================
            this.CameraButton = new StandardButton(StandardButton.DefaultSize, new GUIImage(Rendering.ResTexture2D.Get("GUI_ButtonBannerBackground")), new GUIImage(Rendering.ResTexture2D.Get("GUI_ButtonBannerBackgroundhighlight")), new GUIImage(Rendering.ResTexture2D.Get("GUI_icon_takePhoto")));
            this.CameraButton.ButtonReleased -= this.CameraButton.ReleasedHandler;
            this.CameraButton.ButtonReleased += (o, a) =>
                {
                    if (GameCodeShared.GameState.Cat.IsSleeping)
                    {
                        GUI.PlayOneShot(GUISounds.ButtonBleep);
                        GUI.ShowPetSleepingPopup();
                    }
                    else
                    {
                        GUI.PlayOneShot(GUISounds.SelectChallenge);
                        // Set before loading, so the camera star and burst stay hidden on the next
                        // OnInboundBegin.
                        GameState.UsedCamera = true;
                        // The tutorial screen's destination is set before the loading screen runs
                        // the PhotoCat level load.
                        GUI.TutorialScreen.DestinationScreenName = "Photo";
                        GUI.LoadingScreen.Go(
                            delegate()
                            {
                                LevelLoader.LoadLevel("PhotoCat");
                            }, "Tutorial Screen", true
                        );
                    }
                };
            this.CameraButton.Name = "CameraButton";
            this.CameraStar = new GUIImage(Rendering.ResTexture2D.Get("GUI_icon_star"));
            CameraStar.AHeight = sz;
            // The burst is 1.55 times the star size and offset by half the size difference, so
            // that both anchored at BottomRight share a centre; a 48 star gives a 74.4 burst
            // offset by 13.2 on each axis. The two LayerBias values set their relative draw order.
            this.CameraBurst = new LoadButton(new Vector2(CameraStar.Size.x * 1.55f, CameraStar.Size.y * 1.55f), new GUIImage(Rendering.ResTexture2D.Get("GUI_CertificateBurst")), 0.8f, true);
            CameraButton.Layout.Add(CameraBurst, GUILocation.BottomRight, new Vector2((CameraBurst.Size.x - CameraStar.Size.x) * 0.5f, (CameraBurst.Size.y - CameraStar.Size.y) * 0.5f));
            CameraBurst.LayerBias = GUILayer.Image;
            CameraStar.LayerBias = GUILayer.ImageSort;
            CameraButton.Layout.Add(CameraStar, GUILocation.BottomRight);
            CameraStar.Visible = false;
            CameraBurst.Visible = false;
            //=================================================
            this.EditButton = new StandardButton(StandardButton.DefaultSize,
                new GUIImage(Rendering.ResTexture2D.Get("GUI_ButtonBannerBackground")),
                new GUIImage(Rendering.ResTexture2D.Get("GUI_ButtonBannerBackgroundhighlight")),
                new GUIImage(Rendering.ResTexture2D.Get("GUI_icon_editStage")));
            // This button keeps its default release handler and sets ReleasedSound instead of
            // calling PlayOneShot, and its lambda is added alongside the default handler.
            EditButton.ReleasedSound = GUISounds.SelectChallenge;
            this.EditButton.Name = "EditButton";
            this.EditButton.ButtonReleased += (o, a) =>
            {
                // Marks the editor as used, so OnInboundBegin stops showing the editor markers.
                GameState.UsedEditStage = true;
                StageEditorGUI.StageGUIRequest(StageGUIScreenRequest.GUI_StageEditorScreen);
            };

            this.EditStageStar = new GUIImage(Rendering.ResTexture2D.Get("GUI_icon_star"));
            EditStageStar.AHeight = sz;
            this.EditStageBurst = new LoadButton(new Vector2(EditStageStar.Size.x * 1.55f, EditStageStar.Size.y * 1.55f), new GUIImage(Rendering.ResTexture2D.Get("GUI_CertificateBurst")), 0.8f, true);
            EditButton.Layout.Add(EditStageBurst, GUILocation.BottomRight, new Vector2((EditStageBurst.Size.x - EditStageStar.Size.x) * 0.5f, (EditStageBurst.Size.y - EditStageStar.Size.y) * 0.5f));
            EditButton.Layout.Add(EditStageStar, GUILocation.BottomRight);
            EditStageBurst.LayerBias = GUILayer.Image;
            EditStageStar.LayerBias = GUILayer.ImageSort;
            EditStageStar.Visible = false;
            EditStageBurst.Visible = false;
            //=================================================
            this.ExitButton = new StandardButton(StandardButton.DefaultSize,
                new GUIImage(Rendering.ResTexture2D.Get("GUI_ButtonBannerBackground")),
                new GUIImage(Rendering.ResTexture2D.Get("GUI_ButtonBannerBackgroundhighlight")),
                new GUIImage(Rendering.ResTexture2D.Get("GUI_MapIcon")));
            // Like the edit button, this button keeps its default handler and relies on
            // ReleasedSound.
            ExitButton.ReleasedSound = GUISounds.SelectMap;
            ExitButton.Name = "ExitButton";
            ExitButton.ButtonReleased += (_sender, _args) =>
            {
                GUI.ShowMap();
            };
            this.BackButton = ExitButton;

            GUIContainer picnicTxt = BuildMenuLabel(GUI.Local("Map"));
            GUIContainer trickTxt = BuildMenuLabel(GUI.Local("GUI_FREEPLAY_BUTTON"));
            GUIContainer challengeTxt = BuildMenuLabel(GUI.Local("GUI_CHALLENGES_BUTTON"));
            GUIContainer cameraTxt = BuildMenuLabel(GUI.Local("GUI_PHOTO_BUTTON"));
            GUIContainer customTxt = BuildMenuLabel(GUI.Local("GUI_CUSTOMIZE_BUTTON"));
            // Every label is placed below its button, so each offset is -0.1 of the default button
            // height.
            GUIContainer picnicContainer = LayoutLabeledButton(ExitButton, picnicTxt, GUILocation.Bottom);
            GUIContainer TrickContainer = LayoutLabeledButton(TricksButton, trickTxt, GUILocation.Bottom);
            GUIContainer ChallengesContainer = LayoutLabeledButton(ChallengesButton, challengeTxt, GUILocation.Bottom);
            GUIContainer CameraContainer = LayoutLabeledButton(CameraButton, cameraTxt, GUILocation.Bottom);
            GUIContainer onlineContainer = LayoutLabeledButton(EditButton, customTxt, GUILocation.Bottom);

            GUIContainer top = new GUIContainer();
            GUIContainer bottom = new GUIContainer();

            // The cell spacing equals the screen-edge margin used for the root offsets below; with
            // a width of 1024 and a BorderXOffset of 0.05, both come to 51.2.
            top.Layout.ACellSpacing = new Vector2(GUI.Bounds.Width * GUIDefaultStyle.BorderXOffset, 0);
            bottom.Layout.ACellSpacing = new Vector2(GUI.Bounds.Width * GUIDefaultStyle.BorderXOffset, 0);

            top.Layout.Begin();
            top.Layout.Add(picnicContainer, GUILocation.TopLeft);
            top.Layout.Add(TrickContainer, GUILocation.Top);
            top.Layout.Add(ChallengesContainer, GUILocation.TopRight);
            top.Layout.End();
            // The top row is anchored at the top left and pushed right by the margin, while the
            // bottom row is anchored at the top right and pushed left by the same amount.
            this.Root.Layout.Add(top, GUILocation.TopLeft, new Vector2(GUI.Bounds.Width * GUIDefaultStyle.BorderXOffset, 0));

            bottom.Layout.Begin();
            bottom.Layout.Add(onlineContainer, GUILocation.TopLeft);
            bottom.Layout.Add(CameraContainer, GUILocation.TopRight);
            bottom.Layout.End();
            this.Root.Layout.Add(bottom, GUILocation.TopRight, new Vector2(-GUI.Bounds.Width * GUIDefaultStyle.BorderXOffset, 0));

            // base.Init runs last, after Root holds both rows.
            base.Init();
        }

        /// <summary>
        /// Also detaches the needs container, so a later Update can build a fresh one from the
        /// queue.
        /// </summary>
        public override void Clear()
        {
            if (this.gemCounter != null)
            {
                this.gemCounter.CleanUp();
                this.gemCounter = null;
            }
            if (this.NeedsContainer != null)
            {
                this.NeedsContainer.Detach();
                this.NeedsContainer = null;
            }
            base.Clear();
        }

        public override bool IsFullyObscuring()
        {
            return false;
        }

        /// <summary>
        /// Unpauses the GUI, hides the stage grooves and deactivates the placement manager before
        /// the markers are decided.
        /// </summary>
        public override void OnInboundBegin()
        {   
            GUI.Pause(false);
            StageGame.Stage.SetGroovesVisible(false);
            StageEditorGUI.StageGUIRequest(StageGUIScreenRequest.GUI_DeactivatePlacementManager);

            DisplayNewChallenges();

            // Markers appear only while the feature is unused and its button is interactive; the
            // null check covers calls made before Init.
            if (!GameCodeShared.GameState.UsedEditStage && EditButton != null && EditButton.Interactive)
            {
                EditStageBurst.Visible = true;
                EditStageStar.Visible = true;
            }

            if (!GameCodeShared.GameState.UsedCamera && CameraButton != null && CameraButton.Interactive)
            {
                CameraStar.Visible = true;
                CameraBurst.Visible = true;
            }

            base.OnInboundBegin();
        }

        public override void OnOutboundBegin()
        {
            NewChallengeStar.Visible = false;
            CameraStar.Visible = false;
            CameraBurst.Visible = false;

            if (EditStageBurst != null)
            {
                EditStageBurst.Visible = false;
                EditStageStar.Visible = false;
            }

            if (this.NeedsContainer != null)
            {
                this.NeedsContainer.Detach();
                this.NeedsContainer = null;
            }

            // The upload happens on leaving rather than on each edit, and the flag is cleared so
            // the next exit does not upload again unless it is set anew.
            if (m_HasEdittedStage)
            {
                Networking.Online.UploadStageFile();
                m_HasEdittedStage = false;
            }
        }

        public override void Update(GUIUpdateContext _context)
        {
            // Checked every frame; while a system message requires it, the mini-game pause screen
            // is shown again.
            bool paused = GUI.ShouldPauseDueToSystemMessage();
            if (paused)
            {
                ScreenManager.ShowScreen(GUI.MiniGamePauseScreen);
            }

            // Do the needs checking after OnInboundBegin so the buttons are
            // clickable. (Instantiated after everything is set up, so to speak)
            if (this.State == GUIEffectState.Shown && this.NeedsContainer == null)
            {
                Notifier.CheckPetStats();				// Fill up the queue.

                // Only one need is dequeued per container. The rest stay queued until the
                // container is detached and this block runs again.
                if (UnlockManager.PetNeeds.Count > 0)
                {
                    // Passed by ref, so CreateNeedsButton can replace it; its final size then
                    // sizes the backing, using the same 24 and 1.15 rule as BuildMenuLabel.
                    GUIText text = new GUIText(GUIFonts.Type.Smaller, "W");		// somewhat arbitrary
                    StandardButton btn = Notifier.CreateNeedsButton(UnlockManager.PetNeeds.Dequeue(), ref text, GUI.MiniGamePauseScreen.needsInteractionButton_Released);
                    this.NeedsContainer = new GUIContainer();
                    this.NeedsContainer.Layout.Begin();

                    GUIContainer textBackground = new GUIContainer();
                    textBackground.Background = new GUIImage(Rendering.ResTexture2D.Get("GUI_coin_backing"));
                    textBackground.ASize = new Vector2(text.Size.x + 24, text.Size.y * 1.15f);
                    textBackground.Layout.Add(text, GUILocation.Centre);

                    this.NeedsContainer.Layout.Add(textBackground, GUILocation.Bottom);
                    this.NeedsContainer.Layout.Add(btn, GUILocation.Top);
                    this.NeedsContainer.Layout.End();
                    // Matches LayoutLabeledButton's offset for a bottom label, so the needs button
                    // lines up with the menu buttons.
                    textBackground.AOffset = new Vector2(0, StandardButton.DefaultSize.y * -0.1f);

                    // The slide distance is the container's own width. It takes half a second to
                    // slide in, stays forever and takes half a second to slide out; Show is called
                    // only after the container is in Root.
                    GUISlideInOutEffect effect = new GUISlideInOutEffect(NeedsContainer.Size.x, 0);
                    effect.SetDurations(.5f, GUIEffect.Forever, .5f);
                    this.NeedsContainer.AddEffect(effect);
                    this.Root.Layout.Add(this.NeedsContainer, GUILocation.BottomRight);
                    effect.Show();
                }
            }
            // base.Update runs after the needs check, so a container added this frame is updated
            // in the same frame.
            base.Update(_context);
        }

        /// <summary>
        /// Shows the star as soon as one unlocked trick challenge has a play count of zero and
        /// stops looking; this method never hides it. It returns early if Init has not created the
        /// star.
        /// </summary>
        private void DisplayNewChallenges()
        {
            if (NewChallengeStar == null)
                return;

            foreach (KeyValuePair<ChallengeID,ChallengeHistory> kp in GameState.UnlockedChallenges)
            {
                if(kp.Key.IsTrickChallenge() && kp.Value.History.PlayCount == 0)
                {
                    NewChallengeStar.Visible = true;
                    break;
                }
            }
        }
    }
}
