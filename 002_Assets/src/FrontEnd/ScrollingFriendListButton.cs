/*
 * Friend entry for a scrolling list: a card with the friend's label turned on its side in a narrow
 * strip, the friend's icon in the remaining area, and optional current-pet, new and gift-gem
 * markers. The setters only prepare pieces such as the background and pet icon, and BuildLayout
 * assembles them, so changes made through the setters appear only after BuildLayout runs. When the
 * gift-gem button is shown, touches inside it go only to the children and raise OnGiftGem through
 * that button, bypassing the base list-button handling.
 */
using System;
using System.Linq;
using UnityEngine;
using GameCodeShared;
using GUIEngine;
using Rendering;

namespace FrontEnd
{
    public class ScrollingFriendListButton : GUIScrollingListButton, IComparable
    {
        public ScrollingFriendListButton(GUIButton.ButtonEventHandler _action, GUIText _label, GUIImage _icon, int _id, int _colour, bool giftGem = true)
            :base(_action, _label, _icon, _id)
        {
            showGiftGemButton = giftGem;
            backingColour = _colour;
        }

        /// <summary>
        /// Any assigned value, true or false, installs the same framed card backing; it is applied
        /// when BuildLayout next sets buttonArea.Background.
        /// </summary>
        public override bool isSelected
        {
            set
            {
                buttonAreaBackground = new GUIImageFramed(ResTexture2D.Get("GUI_card_backing"), 14, 22);
            }
        }

        public bool isCurrentPet
        {
            set
            {
                // Each true creates a fresh icon; false detaches any existing icon so it leaves
                // the layout at once.
                if (value)
                {
                    m_currentPetIcon = new GUIImage(ResTexture2D.Get("GUI_current_pet"));
                }
                else if (m_currentPetIcon != null)
                {
                    m_currentPetIcon.Detach();
                    m_currentPetIcon = null;
                }
            }
        }
        /// <summary>
        /// Rebuilds the whole card on every call; buttonArea fills the button, and markers are
        /// detached before being re-added so repeated builds do not add them twice.
        /// </summary>
        public override void BuildLayout()
        {
            Clear();
            buttonArea = new GUIContainer();
            buttonArea.RSize = Vector2.one;
            buttonArea.Background = buttonAreaBackground;
            Layout.Add(buttonArea, GUILocation.Centre);

            if (m_currentPetIcon != null)
            {
                m_currentPetIcon.Detach();
                m_currentPetIcon.ASize = new Vector2(buttonArea.Size.x * 0.25f, buttonArea.Size.x * 0.25f);
                buttonArea.Layout.Add(m_currentPetIcon, GUILocation.TopLeft, new Vector2(m_currentPetIcon.Size.x * 0.25f, m_currentPetIcon.Size.y * 0.25f));
            }
            //add gift gem button
            if (showGiftGemButton)
            {     
                giftGemButton = new StandardButton();
                giftGemButton.ButtonReleased += (object _sender, GUIButton.ButtonEventArgs _args) =>
                {
                    if (OnGiftGem != null)
                    {
                        OnGiftGem();
                    }
                };
                string gift = GUI.Local("GUI_GIFT_GEM");

                GUIFonts.Type scale = GUIFonts.Medium;
                // Uses the largest of Medium, Small and Smaller whose measured text width fits
                // within 90% of the button width, falling back to Smaller even if it still
                // overflows.
                if (GUIFonts.MeasureString(gift, GUIFonts.Medium).x > giftGemButton.AWidth * 0.9f)
                {
                    scale = GUIFonts.Small;
                    if (GUIFonts.MeasureString(gift, GUIFonts.Small).x > giftGemButton.AWidth * 0.9f)
                    {
                        scale = GUIFonts.Smaller;
                    }
                }
                GUIText giftGemText = new GUIText(scale, gift);
                giftGemButton.Layout.Add(giftGemText, GUILocation.Centre);

                buttonArea.Layout.Add(giftGemButton, GUILocation.Bottom, new Vector2(0f, AHeight * -0.025f));
            }
            // The first 23% of the card becomes the label strip and the rest the icon area.
            GUIContainer.PartitionHorizontally(ref buttonArea, m_buttonFractionalWidth, out labelArea, out iconArea);
            
            if (Icon != null)
            {
                Icon.AWidth = iconArea.Size.x;
                iconArea.Layout.Add(Icon, GUILocation.Centre, new Vector2(iconArea.Size.x * -0.1f, 0f));
            }
            //locate the label container 
            labelArea.Clear();
            GUIContainer label_area = new GUIContainer(new GUIRectangle(0f, 0, labelArea.Size.x * 0.9f, labelArea.Size.y * 0.8f));
            // The label is turned 270 degrees, so its width runs along the card's height; it is
            // shrunk when wider than 90% of that height.
            if (Label.Size.x > buttonArea.Size.y * 0.9f)
            {
                Label.AFit(new Vector2(buttonArea.Size.y * 0.9f, Label.Size.y));
            }
            Label.RotationAngle = 270 * Mathf.Deg2Rad;
            labelArea.Layout.Add(label_area, GUILocation.Centre, new Vector2(labelArea.Size.x * 0.06f, 0));
            label_area.Layout.Add(Label, GUILocation.Centre);//label is added in the middle

            if (m_newMarker != null)
            {
                m_newMarker.Detach();
                m_newMarker.AWidth = buttonArea.Size.x * 0.25f;
                buttonArea.Layout.Add(m_newMarker, GUILocation.TopRight, new Vector2(m_newMarker.Size.x * 0.25f, m_newMarker.Size.y * -0.25f));
            }
        }

        public override bool HandleInput(GUIInputContext _context)
        {
            if (!Visible)
            {
                return false;
            }
            // giftGemButton is created only in BuildLayout, so BuildLayout must have run before
            // input arrives while the flag is set. Inside the gift button, children are polled
            // from last to first and each is offered the touch, since |= does not stop at the
            // first child that uses it.
            if (showGiftGemButton && giftGemButton.DrawRect.Contains(_context.GUITouch.TouchPosition))
            {
                bool input_used_by_children = false;
                int num_children = Children.Count;
                for (int child_index = num_children - 1; child_index >= 0; --child_index)
                {
                    input_used_by_children |= Children[child_index].HandleInput(_context);
                }
                return input_used_by_children;
            }
            else
            {
                return base.HandleInput(_context);
            }
        }

        /// <summary>
        /// Raised when the gift-gem button is released; the null check lets it have no subscribers.
        /// </summary>
        public event Action OnGiftGem;
        private const float m_buttonFractionalWidth = 0.23f;
        private GUIImage m_currentPetIcon;
        private bool showGiftGemButton;
        private StandardButton giftGemButton;
        private int backingColour;
    }
}
