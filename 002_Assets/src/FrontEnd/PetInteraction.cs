/*
 * Screen for pet interaction that unpauses the GUI while shown and pauses it again on leaving.
 * Entering builds a close button wired to the mini-game pause screen's exit handler. If a mini
 * game id other than AnimationTest was set beforehand, entering also shows the freeplay
 * explanation screen for it. Leaving removes the close button, so each inbound transition must be
 * followed by an outbound one before the next.
 */
namespace FrontEnd
{
    using GUIEngine;
    using Rendering;
    using UnityEngine;
    using GameCodeShared;
    using MediaUtils;
    using System.Collections.Generic;

    public class PetInteraction : FrontEndScreen
    {
        /// <summary>
        /// Id of MiniGame to go to after showing the PetInteraction menu
        /// </summary>
        public MiniGameID m_miniGameId = MiniGameID.AnimationTest;

        /// <summary>
        /// Created in OnInboundBegin and set to null in OnOutboundBegin, so it is null whenever the
        /// screen is not entered.
        /// </summary>
        public StandardButton closeButton;

        /////////////////////////////////////////////////////////////////////

        public PetInteraction(string _name) :
                base(_name)
        {
            AllowGUIAdd = true;
        }

        /////////////////////////////////////////////////////////////////////

        public override void OnInboundBegin()
        {
            GUI.Pause(false);
            // Add close button
            closeButton = new StandardButton(StandardButton.DefaultSize,
                                                new GUIImage(ResTexture2D.Get("GUI_ButtonBannerBackground")),
                                                new GUIImage(ResTexture2D.Get("GUI_ButtonBannerBackgroundHighlight")),
                                                new GUIImage(ResTexture2D.Get("GUI_Cross")));
            closeButton.ButtonReleased += new GUIButton.ButtonEventHandler(GUI.MiniGamePauseScreen.exitInteractionButton_Released);
            // The negative x offset moves the button inward from the right edge by the border
            // fraction of the GUI width.
            Root.Layout.Add(closeButton, GUILocation.TopRight, new Vector2(-GUIDefaultStyle.BorderXOffset * (float)GUI.Bounds.Width, 0));

            // AnimationTest acts as the "nothing pending" value, and resetting the id afterwards
            // stops the explanation screen from reappearing on the next entry.
            if(m_miniGameId != MiniGameID.AnimationTest)
            { // triggers the MiniGameStory
                GUI.FreeplayExplanationScreen.Initialize(m_miniGameId);
                GUI.ScreenManager.ShowScreen(GUI.FreeplayExplanationScreen);
                m_miniGameId = MiniGameID.AnimationTest;
            }

            base.OnInboundBegin();

        }

        /////////////////////////////////////////////////////////////////////

        public override void OnOutboundBegin()
        {
            // Cleared again on exit so an id set but never consumed does not carry into the next
            // entry.
            m_miniGameId = MiniGameID.AnimationTest;

            GUI.Pause(true);

            // Relies on OnInboundBegin having added the button, since it is set to null right
            // after removal.
            Root.Remove(closeButton);
            closeButton = null;

            base.OnOutboundBegin();



        }

        /////////////////////////////////////////////////////////////////////
        public override void Update(GUIEngine.GUIUpdateContext _context)
        {
            base.Update(_context);
        }


        /////////////////////////////////////////////////////////////////////

        public override void OnInboundEnd()
        {
            SystemInformationBase.Get.PhotoImage = null;
            base.OnInboundEnd();
        }

        public override void Init()
        {
            // container for left buttons
            GUIContainer container = new GUIContainer();
            // Spacing between cells is the same border fraction of the GUI width used for the
            // container's own offset below.
            container.Layout.ACellSpacing = new Vector2(GUI.Bounds.Width * GUIDefaultStyle.BorderXOffset, 0.0f);
            container.Layout.Begin();
            BackButton = new GUIPauseScreenButton(GUI.MiniGamePauseScreen);
            container.Layout.Add(BackButton, GUILocation.CentreLeft);
            container.Layout.End();

            Root.Layout.Add(container, GUILocation.TopLeft, new Vector2(GUI.Bounds.Width * GUIDefaultStyle.BorderXOffset, 0));

            base.Init();
        }
    }
}
