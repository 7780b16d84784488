/*
 * InAppPurchaseList shows purchasable items as a horizontally scrolling row of tiles. The tiles
 * sit between a header holding the back button and title and a footer showing gold, gems and XP.
 * Callers set it up with SetContents and may also set BackAction, ReturnLocation and
 * SelectedButton before showing it. OnInboundBegin builds the whole widget tree from those values
 * each time, and OnOutboundEnd saves the game and discards the tree and all per-showing state.
 * Each tile is built with a handler that asks InAppPurchaseManagerBase.Instance to purchase its
 * item, and Update fades the scroll arrows as the list nears either end.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using GameCodeShared;
using Rendering;
using GUIEngine;
using InAppPurchase;


namespace FrontEnd
{
    

    public class InAppPurchaseList : FrontEndScreen
    {
        /// <summary>
        /// When set, the back button first checks whether the player can now afford this location,
        /// and if so reopens its map screen instead of just popping.
        /// </summary>
        public MapLocation ReturnLocation = null;
        private List<GUIScrollingListButton> m_items = null;
        private string m_title = null;
        private GemGoldXpContainer m_goldGemXp = null;
        private GUIScrollingList m_list = null;
        private GUIButton m_rightArrow = null;
        private GUIButton m_leftArrow = null;
        private GUIContainer m_center = null;
        private StandardButton m_backButton = null;


        public InAppPurchaseList(string _legend) : base(_legend)
        {
            // The list setup reads values from these, so make sure they get initialized.
            this.SelectedIndex = -1;
            this.SelectedButton = null;
        }


        public PurchasableType PurchaseType
        {
            get;
            set;
        }

        /// <summary>
        /// This is the position of SelectedButton in the current items, or -1 when no button is
        /// selected or the button is not in the list.
        /// </summary>
        public int SelectedIndex
        {
            get;
            set;
        }

        public GUIScrollingListButton SelectedButton
        {
            get;
            set;
        }


        /// <summary>
        /// This extra handler is added to the back button alongside the default behaviour. It is
        /// cleared on outbound, so it must be set again before each showing.
        /// </summary>
        public GUIButton.ButtonEventHandler BackAction
        {
            get;
            set;
        }


        public override void OnInboundBegin()
        {
            // Background.
            Root.Background = new GUIImage(ResTexture2D.Get("GUI_bg_backing_green"));

            // Header container.
            float headerH = GUI.Bounds.Height * 0.2f;
            // The header and footer each take 20% of the screen height and the centre takes 60%,
            // which fills the height. For example, a 1080-high screen gives 216, 216 and 648.
            GUIContainer headerContainer = new GUIContainer(new GUIRectangle(0, 0, GUI.Bounds.Width, headerH));
            headerContainer.TextPadding = new Vector2(16, 8);
            headerContainer.Background = new GUIImage(ResTexture2D.Get("GUI_header_blue"));
            Root.Layout.Add(headerContainer, GUILocation.Top);

            // Footer container.
            GUIContainer footerContainer = new GUIContainer(new GUIRectangle(0, 0, GUI.Bounds.Width, headerH));
            footerContainer.Background = new GUIImage(ResTexture2D.Get("GUI_header_blue"));
            // The footer reuses the header texture rotated by pi, which turns it 180 degrees.
            footerContainer.Background.RotationAngle = Mathf.PI;
            Root.Layout.Add(footerContainer, GUILocation.Bottom);

            // Center container.
            m_center = new GUIContainer(
                new GUIRectangle(0, 0, GUI.Bounds.Width, GUI.Bounds.Height * 0.6f));
            Root.Layout.Add(m_center, GUILocation.Centre);

            // Back button.
            m_backButton = new StandardButton(
                StandardButton.DefaultSize,
                new GUIImage(ResTexture2D.Get("GUI_ButtonBannerBackground")),
                new GUIImage(ResTexture2D.Get("GUI_ButtonBannerBackgroundHighlight")),
                new GUIImage(ResTexture2D.Get("GUI_BackIcon")));

            // The caller's handler is subscribed before the default one below, so both run on
            // release.
            if (this.BackAction != null)
            {
                m_backButton.ButtonReleased += this.BackAction;
            }

            if (this.ReturnLocation != null)
            {
                m_backButton.ButtonReleased += delegate(object _sender, GUIButton.ButtonEventArgs _args)
                {
                    // A price of zero skips that currency's check. For example, with CoinPrice 500
                    // and Money 600 the map location screen is reopened, and with Money 400 and no
                    // gem price the screen simply pops.
                    if (this.ReturnLocation.CoinPrice > 0 && GameState.Money >= this.ReturnLocation.CoinPrice)
                    {
                        MapLogic mapLogic = GameObject.Find("Script").GetComponent<MapLogic>();
                        mapLogic.ShowOtherLocationScreen(false);
                    }
                    else if (this.ReturnLocation.GemPrice > 0 && GameState.Gems >= this.ReturnLocation.GemPrice)
                    {
                        MapLogic mapLogic = GameObject.Find("Script").GetComponent<MapLogic>();
                        mapLogic.ShowOtherLocationScreen(false);
                    }
                    else
                    {
                        GUI.ScreenManager.UnshowScreen();
                    }
                };
            }
            else
            {
                m_backButton.ButtonReleased += delegate(object _sender, GUIButton.ButtonEventArgs _args)
                {
                    GUI.ScreenManager.UnshowScreen();
                };
            }

            headerContainer.Layout.Add(m_backButton, GUILocation.TopLeft, new Vector2(GUIDefaultStyle.BorderXOffset * GUI.Bounds.Width, 0));

            // Title.
            GUIText theme = new GUIText(GUIFonts.Type.Large, m_title);
            theme.Colour = GUIColour.YellowGreen;
            headerContainer.Layout.Add(theme, GUILocation.Centre);

            // List.
            float buttonAspect = 318.0f / 450.0f;
            float buttonSizeY = m_center.Size.y;
            float buttonSizeX = buttonSizeY * buttonAspect;
            float displayedTiles = m_center.Size.x / buttonSizeX;
            m_list = new GUIScrollingList(displayedTiles);
            m_list.RSize = new Vector2(0.9F, 1.0F);
            m_center.Layout.Add(m_list, GUILocation.Centre);
            // Update also uses NearEdgeThreshold to decide how far from an end the arrows start
            // fading.
            m_list.NearEdgeThreshold = 0.2f;
            m_list.NearEdgeStrength = 0.3f;

            // Scroll arrows.
            GUIImage arrowImage = new GUIImage(ResTexture2D.Get("GUI_icon_arrow_large"));
            Vector2 buttonSize = new Vector2(m_center.Size.y * 0.3f, m_center.Size.y * 0.25f);

            // Both arrows fade in and out over half a second and stay on indefinitely. Each
            // two-second cycle nudges the arrow outward by 10% of the image width at the third
            // key, leftward for this one and rightward for the right arrow.
            GUIBasicEffect arrowLEffect = new GUIBasicEffect();
            arrowLEffect.SetDurations(0.5f, GUIEffect.Forever, 0.5f);
            arrowLEffect.SetCycleTime(2.0f);
            arrowLEffect.SetKeyTranslations(new Vector2[]
            {
                Vector2.zero,
                Vector2.zero,
                new Vector2(arrowImage.Size.x * -0.1f, 0),
                Vector2.zero
            });

            GUIBasicEffect arrowREffect = new GUIBasicEffect();
            arrowREffect.SetDurations(0.5f, GUIEffect.Forever, 0.5f);
            arrowREffect.SetCycleTime(2.0f);
            arrowREffect.SetKeyTranslations(new Vector2[]
            {
                Vector2.zero,
                Vector2.zero,
                new Vector2(arrowImage.Size.x * 0.1f, 0),
                Vector2.zero
            });

            m_leftArrow = new GUIButton();
            m_leftArrow.Background = new GUIImage(arrowImage);
            m_leftArrow.ASize = buttonSize;
            m_leftArrow.ButtonHeld += this.HandleLeftArrowButtonHeld;
            // The left arrow reuses the same image mirrored horizontally.
            m_leftArrow.Background.Scale = new Vector2(-1, 1);

            m_rightArrow = new GUIButton();
            m_rightArrow.Background = new GUIImage(arrowImage);
            m_rightArrow.ButtonHeld += this.HandleRightArrowButtonHeld;
            m_rightArrow.ASize = buttonSize;

            m_leftArrow.AddEffect(arrowLEffect);
            m_rightArrow.AddEffect(arrowREffect);

            GUIContainer leftButtonContainer = new GUIContainer();
            // Each container is 1.25 times the arrow width, and the arrow is inset by 14% of its
            // width from the outer edge.
            leftButtonContainer.ASize = new Vector2(buttonSize.x * 1.25f, buttonSize.y);
            leftButtonContainer.Layout.Add(m_leftArrow, GUILocation.CentreLeft, new Vector2(buttonSize.x * 0.14f, 0));

            GUIContainer rightButtonContainer = new GUIContainer();
            rightButtonContainer.ASize = new Vector2(buttonSize.x * 1.25f, buttonSize.y);
            rightButtonContainer.Layout.Add(m_rightArrow, GUILocation.CentreRight, new Vector2(buttonSize.x * -0.14f, 0));

            leftButtonContainer.LayerBias = GUILayer.Image;
            rightButtonContainer.LayerBias = GUILayer.Image;

            m_center.Layout.Add(leftButtonContainer, GUILocation.CentreLeft);
            m_center.Layout.Add(rightButtonContainer, GUILocation.CentreRight);

            arrowLEffect.Show();
            arrowREffect.Show();

            // m_items is null when SetContents was never given a non-empty list since the last
            // teardown, and an empty list lets the screen still build.
            if (m_items == null)
            {
                m_items = new List<GUIScrollingListButton>();
            }

            foreach (GUIScrollingListButton button in m_items)
            {
                // A per-iteration copy makes each closure capture its own button rather than a
                // shared loop variable.
                GUIScrollingListButton actualButton = button;
                m_list.AddButton(actualButton);
                actualButton.ButtonReleased += delegate(object _s, GUIButton.ButtonEventArgs _args)
                {
                    // Only a button still present in m_items updates the selection.
                    int index = m_items.IndexOf(actualButton);
                    if (index >= 0)
                    {
                        GUIScrollingListButton b = actualButton;
                        m_list.Selected = b;
                        this.SelectedButton = b;
                        this.SelectedIndex = m_items.IndexOf(this.SelectedButton);
                    }
                };
            }
            // This restores the selection the caller set beforehand. A button not in the list
            // yields SelectedIndex -1.
            m_list.Selected = this.SelectedButton;
            this.SelectedIndex = m_items.IndexOf(this.SelectedButton);
            
            m_list.Init();

            // XP, gold and gems.
            m_goldGemXp = new GemGoldXpContainer(GUI.Bounds.Height * 0.1F);
            // Disable gem purchasing, since we are already in gem purchase mode.
            m_goldGemXp.SetGemPurchaseInteractive(false);
            footerContainer.Layout.Add(m_goldGemXp, GUILocation.CentreLeft, new Vector2(GUI.Bounds.Width * GUIDefaultStyle.BorderXOffset, 0));
            m_goldGemXp.SetGold(GameState.Money);
            m_goldGemXp.SetGems(GameState.Gems);
            // The XP display is given the level plus the progress value as a single number.
            m_goldGemXp.SetXP(GameState.PlayerStats.Level + GameState.PlayerStats.GetProgressTowardsNextLevel());

            base.OnInboundBegin();
        }

        public override void OnOutboundEnd()
        {
            // The game is saved before teardown. Every per-showing field is then cleared, so the
            // next showing needs SetContents again and BackAction and ReturnLocation set again.
            GameState.Save();
            this.BackAction = null;
            this.ReturnLocation = null;
            m_backButton = null;
            m_goldGemXp = null;
            m_center = null;
            m_items = null;
            m_list = null;
            this.Clear();
            base.OnOutboundEnd();
        }

        public override void HandleInput(GUIInputContext _context)
        {
            if (Root.Interactive)
            {
                // Arrows get input first, and the list only sees input neither arrow consumed, so
                // holding an arrow does not also drag the list. The back button always gets input.
                if (!m_leftArrow.HandleInput(_context) && !m_rightArrow.HandleInput(_context))
                {
                    m_list.HandleInput(_context);
                }
                m_backButton.HandleInput(_context);
            }
        }

        private void HandleRightArrowButtonHeld(object _sender, GUIButton.ButtonEventArgs _args)
        {
            // Once Update has faded an arrow out at the end of the list, holding it no longer
            // scrolls.
            if (m_rightArrow.Alpha > 0.001f)
            {
                m_list.ScrollRight();
            }
        }

        private void HandleLeftArrowButtonHeld(object _sender, GUIButton.ButtonEventArgs _args)
        {
            if (m_leftArrow.Alpha > 0.001f)
            {
                m_list.ScrollLeft();
            }
        }

        private void OnInAppPurchaseButtonReleased(object _sender, GUIButton.ButtonEventArgs _args)
        {
            ScrollingInAppPurchaseButton scrollingButton = (ScrollingInAppPurchaseButton)_sender;
            InAppPurchaseManagerBase.Instance.PurchaseItem(scrollingButton.Item);
        }

        public override void Update(GUIUpdateContext _context)
        {
            // Mathf.Lerp clamps its t to between 0 and 1. For example, with a list width of 1000
            // and threshold 0.2 the fade distance is 200. A FarRightOffset of 100 gives alpha
            // 0.375, and 200 or more gives 0.75. For the left arrow, an offset of 0 gives 0.75 and
            // 200 or more gives 0.
            m_rightArrow.Alpha = Mathf.Lerp(0.0f, 0.75f, m_list.FarRightOffset / (m_list.NearEdgeThreshold * m_list.Size.x));
            m_leftArrow.Alpha = Mathf.Lerp(0.0f, 0.75f, 1.0f - (m_list.FarLeftOffset / (m_list.NearEdgeThreshold * m_list.Size.x)));

            base.Update(_context);
        }

        // Store the items we want to display in this inapp purchase list.
        public void SetContents(string _title, List<Purchasable> _items)
        {
            // The title is always replaced. A null or empty item list leaves the previous m_items
            // unchanged, which may be null.
            m_title = _title;
            
            if (_items != null && _items.Count > 0)
            {
                m_items = new List<GUIScrollingListButton>();
                foreach (Purchasable _item in _items)
                {
                    ScrollingInAppPurchaseButton button = new ScrollingInAppPurchaseButton(OnInAppPurchaseButtonReleased, new GUIImage(ResTexture2D.Get(_item.IconName)), _item);
                    m_items.Add(button);
                }
            }
        }

        /// <summary>
        /// This changes only the on-screen counter and does nothing when the screen is not built.
        /// AddGems below works the same way.
        /// </summary>
        public void AddCoins(uint _count)
        {
            if (m_goldGemXp != null)
            {
                m_goldGemXp.IncrementGoldCount(_count);
            }
        }

        public void AddGems(uint _count)
        {
            if (m_goldGemXp != null)
            {
                m_goldGemXp.IncrementGemCount(_count);
            }
        }
    }
}
