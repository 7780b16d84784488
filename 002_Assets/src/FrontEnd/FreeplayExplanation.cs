/*
 * Builds a popup that explains how to play one mini-game and does not fully cover the screens
 * beneath it. Initialize stores the mini-game ID, and OnInboundBegin reads it when the screen
 * comes in. OnInboundBegin clears the root and sizes a framed 4:3 panel from the GUI height. It
 * then adds the localized heading and body text chosen for that ID, a scrolling text box for the
 * body and an OK button. Releasing the button asks the screen manager to unshow the screen, and
 * OnOutboundBegin clears the root again.
 */
using System;

using UnityEngine;

using GUIEngine;
using Rendering;

using GameCodeShared;

namespace FrontEnd
{
    /// <summary>
    /// A main menu explaining how to play a free play game
    /// </summary>
    public class FreeplayExplanation : FrontEndScreen
    {
        GameCodeShared.MiniGameID m_miniGameID;
        GUIPage m_page;
        /// <summary>
        /// Constructor
        /// </summary>
        public FreeplayExplanation(string _name) : base(_name)
        {
        }

        /// <summary>
        /// Reports false, so this popup is not treated as hiding everything under it.
        /// </summary>
        public override bool IsFullyObscuring()
        {
            return false;
        }

        public override void OnInboundBegin()
        {
            // The layout is rebuilt from empty on every inbound transition, so the text always
            // matches the ID stored at that moment.
            Root.Clear();

            // The panel is 90% of the GUI height with a 4:3 width; a 720-high GUI gives 648 by
            // 864.
            float height = GUI.Bounds.Height * 0.9f;
            float width = height * 4.0f / 3.0f;

            GUIContainer container = new GUIContainer(new GUIRectangle(0, 0, width, height));
            container.Background = new GUIImageFramed(ResTexture2D.Get("GUI_PopupBackground"), 12, 12);
            Root.Layout.Add(container, GUILocation.Centre);

            // This inner container holds the scrolling body text, sized by fractions 0.85 and
            // 0.675 through RSize.
            GUIContainer item = new GUIContainer();
            item.RSize = new Vector2(0.85f, 0.675f);

            container.Layout.Add(item, GUILocation.Centre);

            // Depending on the screen fill in the correct text
            GUIText text = null;
            // Each case adds its own localized heading, offset by three quarters of the heading's
            // height (a 40-high heading gives 30), then creates the small body text.
            switch (m_miniGameID)
            {
                case MiniGameID.AgilityGame:
                    {
                        GUIText heading = new GUIText(GUIFonts.Large, GUI.Local("GUI_FREEPLAY_HOWTO_AGILITY_HEADER"));
                        heading.Colour = GUIColour.YellowGreen;
                        container.Layout.Add(heading, GUILocation.Top, 
                            new Vector2(0, heading.Size.y * 0.75f));

                        text = new GUIText(GUIFonts.Small, GUI.Local("GUI_FREEPLAY_HOWTO_AGILITY"));
                    }
                    break;
                case MiniGameID.BattingGame:
                    {
                        GUIText heading = new GUIText(GUIFonts.Large, GUI.Local("GUI_FREEPLAY_HOWTO_VOLLEY_HEADER"));
                        heading.Colour = GUIColour.YellowGreen;
                        container.Layout.Add(heading, GUILocation.Top,
                            new Vector2(0, heading.Size.y * 0.75f));

                        text = new GUIText(GUIFonts.Small, GUI.Local("GUI_FREEPLAY_HOWTO_VOLLEY"));
                    }
                    break;
                case MiniGameID.DiscThrowGame:
                    {
                        GUIText heading = new GUIText(GUIFonts.Large, GUI.Local("GUI_FREEPLAY_HOWTO_DISC_HEADER"));
                        heading.Colour = GUIColour.YellowGreen;
                        container.Layout.Add(heading, GUILocation.Top,
                            new Vector2(0, heading.Size.y * 0.75f));
                        text = new GUIText(GUIFonts.Small, GUI.Local("GUI_FREEPLAY_HOWTO_DISC"));
                    }
                    break;
                case MiniGameID.SkippingGame:
                    {
                        GUIText heading = new GUIText(GUIFonts.Large, GUI.Local("GUI_FREEPLAY_HOWTO_JUMPROPE_HEADER"));
                        heading.Colour = GUIColour.YellowGreen;
                        container.Layout.Add(heading, GUILocation.Top,
                            new Vector2(0, heading.Size.y * 0.75f));

                        text = new GUIText(GUIFonts.Small, GUI.Local("GUI_FREEPLAY_HOWTO_JUMPROPE"));
                    }
                    break;
                case MiniGameID.ThrowingGame:
                    {
                        GUIText heading = new GUIText(GUIFonts.Large, GUI.Local("GUI_FREEPLAY_HOWTO_CATCH_HEADER"));
                        heading.Colour = GUIColour.YellowGreen;
                        container.Layout.Add(heading, GUILocation.Top,
                            new Vector2(0, heading.Size.y * 0.75f));

                        text = new GUIText(GUIFonts.Small, GUI.Local("GUI_FREEPLAY_HOWTO_CATCH"));
                    }
                    break;
                case MiniGameID.TricksGame:
                    {
                        GUIText heading = new GUIText(GUIFonts.Large, GUI.Local("GUI_FREEPLAY_HOWTO_TRICKS_HEADER"));
                        heading.Colour = GUIColour.YellowGreen;
                        container.Layout.Add(heading, GUILocation.Top, 
                            new Vector2(0, heading.Size.y * 0.75f));

                        text = new GUIText(GUIFonts.Small, GUI.Local("GUI_FREEPLAY_HOWTO_TRICKS"));
                    }
                    break;
            }
            
            // Initialize must have stored one of the six IDs handled above before this runs, since
            // text stays null for any other value.
            text.Colour = GUIColour.White;
            // The scrolling box is built inside the inner container and nudged by 2% of that
            // container's height.
            GUIScrollingTextBox box = new GUIScrollingTextBox(item, text, true);
            item.Layout.Add(box, GUILocation.Centre,
                new Vector2(0, item.Size.y * -0.02f));
            
            // The button is 2.2 times the default width and 0.7 times the default height, with
            // separate images for its unselected and selected states.
            StandardButton okbutton = new StandardButton(
                new Vector2(StandardButton.DefaultSize.x * 2.2f, StandardButton.DefaultSize.y * 0.7f),
                new GUIImage(ResTexture2D.Get("GUI_button_non_select")),
                new GUIImage(ResTexture2D.Get("GUI_button_selected")),
                null);

            okbutton.Name = "OK";

            okbutton.Legend = new GUIText( GUIFonts.Medium, GUI.Local("GUI_OK") );
            okbutton.Legend.Colour = GUIColour.YellowGreen;
            // Releasing the button, rather than pressing it, closes the popup.
            okbutton.ButtonReleased += new GUIButton.ButtonEventHandler(OkButtonClicked);
            // The button is offset by half its own height from the panel's bottom edge.
            container.Layout.Add(okbutton, GUILocation.Bottom, new Vector2(0.0f, okbutton.Size.y * -0.5f));

            Root.Layout.Add(container, GUILocation.Centre);
            
            base.OnInboundBegin();
        }

        public override void OnOutboundBegin()
        {
            // Clearing here drops the popup's elements when the screen leaves.
            Root.Clear();

            base.OnOutboundBegin();
        }

        /// <summary>
        /// The stored ID is read only by the next OnInboundBegin, so calling this while the screen
        /// is already showing leaves the current text unchanged.
        /// </summary>
        public void Initialize(GameCodeShared.MiniGameID _miniGameID)
        {
            m_miniGameID = _miniGameID;
        }

        /// <summary>
        /// Handle the okay button being clicked
        /// </summary>
        /// <param name="_sender"></param>
        /// <param name="_args"></param>
        private void OkButtonClicked(System.Object _sender, GUIButton.ButtonEventArgs _args)
        {
            // The sender and event arguments are ignored; any release closes the screen.
            GUI.ScreenManager.UnshowScreen();
        }
    }
}
