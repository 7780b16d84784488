/*
 * Builds one shop card: a framed backing with a label rotated down its left side, a price strip,
 * an icon, and either item bonuses or cub starting stats below it, plus an optional info button
 * and new marker. BuildLayout clears and rebuilds everything from the public properties, so Sold,
 * IsPetButton, the prices, Level and UnlockableLocationID must be set before it runs. Every press
 * goes through OnButtonReleased, which blocks on player level or a locked location and passes
 * unaffordable purchases straight to the primary action. Otherwise it shows a confirm popup, and
 * on accept it plays an icon burst, firing the primary action from OnEffectComplete once the burst
 * finishes. HandleInput sends touches inside the info button only to the children, bypassing the
 * base button handling.
 */
using GUIEngine;
using Rendering;
using UnityEngine;
using GameCodeShared;
using System;
using FrontEnd;

namespace FrontEnd
{
    /// <summary>
    /// A specialized object implementation of the card button, primarily to fit with the rest
    /// of the shop re-write.
    /// </summary>

    public class ShopCardButton : GUIScrollingListButton, IComparable
    {
        /// <summary>
        /// Invoked directly when the item is unaffordable or there is no click effect, after
        /// confirmation when there is no Icon, and otherwise from OnEffectComplete once the burst
        /// ends.
        /// </summary>
        private GUIButton.ButtonEventHandler m_primaryAction;
        /// <summary>
        /// When null, BuildLayout creates no info button at all.
        /// </summary>
        private GUIButton.ButtonEventHandler m_infoAction;
        /// <summary>
        /// Stays null unless BuildLayout built an info button, which is why HandleInput checks it
        /// before testing the touch position.
        /// </summary>
        private StandardButton m_infoButton;
        /// <summary>
        /// When false, a press that passes the gating checks skips the confirm popup and burst and
        /// calls the primary action at once.
        /// </summary>
        private bool m_hasOnClickEffect;

        public uint GemPrice { get; set; }
        public uint CoinPrice { get; set; }
        /// <summary>
        /// Minimum player level. While the player is below it, the price strip shows the
        /// requirement text instead of a price, and presses only play the red sound.
        /// </summary>
        public uint Level { get; set; }
        /// <summary>
        /// A sold card gets no price strip, and its presses skip the level, location and
        /// affordability checks.
        /// </summary>
        public bool Sold { get; set; }
        public bool IsPetButton { get; set; }
        public bool HasBonus { get; set; }
        /// <summary>
        /// Decides how elementId is cast when BuildItemLayout looks up the ShopItem.
        /// </summary>
        public ShopGoody.GoodyType ItemType { get; private set; }

        /// <summary>
        /// If we're a locatable item, this will be set to an appropriate value
        /// </summary>
        public UnlockableItemID UnlockableLocationID { get; set; }

        /// <summary>
        /// The base gets a null action, and Action is then pointed at OnButtonReleased so every
        /// press is gated here. Prices and Level start at INVALID_VALUE, which every check in this
        /// class treats as not set.
        /// </summary>
        public ShopCardButton(GUIButton.ButtonEventHandler _action, GUIButton.ButtonEventHandler _infoAction, GUIText _label, GUIImage _icon, int _id,
            ShopGoody.GoodyType _type, bool _hasOnClickEffect = true) :
            base(null, _label, _icon, _id)
        {
            Action = OnButtonReleased;

            // The action to perform on button press.  For Shop items, this would be a purchase operation.
            m_hasOnClickEffect = _hasOnClickEffect;
            m_primaryAction = _action;
            ItemType = _type;
            m_infoAction = _infoAction;

            // BuildPriceContainer shows the coin price whenever CoinPrice has been set, and falls
            // back to the gem price otherwise.
            CoinPrice = ShopItem.INVALID_VALUE;
            GemPrice = ShopItem.INVALID_VALUE;
            Level = ShopItem.INVALID_VALUE;
            UnlockableLocationID = UnlockableItemID.Unlockable_None;
        }

        /// <summary>
        /// Override to not do any visuals in the highlighting.  We don't want to give the player any hint it's selectable.
        /// </summary>
        public override bool isSelected
        {
            // Assignments are discarded, so selection never changes this card's appearance.
            set
            {
                //do nothing
            }
        }

        /// <summary>
        /// Build out our layout.  Intent: 
        /// Take exisiting layout, attach to top of container.
        /// </summary>
        public override void BuildLayout()
        {
            // Clear drops the children of any earlier build, so repeated calls don't stack
            // duplicates. buttonArea is recreated here, and the price, item and pet builders all
            // add to it, so this must run first.
            Clear();
            buttonArea = new GUIContainer(); 
            buttonArea.RSize = PaddingScale;
            buttonArea.TextPadding = Vector2.zero;

            var _back = new GUIImageFramed(ResTexture2D.Get("GUI_card_backing"), 14, 22);
            buttonArea.Background = _back;

            Layout.Add(buttonArea, GUILocation.Centre);

            if (Label != null)
            {
                // The label column takes 26% of the card width and its full height. The label is
                // rotated by 1.5π (270°), so its width is compared with the column's height and
                // its height with the column's width. For example, in a 26×100 column a label 90
                // wide exceeds 80 and is fitted to 80% of (100, 26), which is (80, 20.8).
                var levelContainer = new GUIContainer(new GUIRectangle(0, 0, buttonArea.Size.x * 0.26f, buttonArea.Size.y));
                levelContainer.TextPadding = Vector2.zero;
                Label.RotationAngle = Mathf.PI * 1.5f;
                buttonArea.TextPadding = Vector2.zero;
                if (Label.Size.x > 0.8f * levelContainer.Size.y || Label.Size.y > 0.8f * levelContainer.Size.x)
                {
                    Label.AFit(0.8f * new Vector2(levelContainer.Size.y, levelContainer.Size.x));
                }

                buttonArea.Layout.Add(levelContainer, GUILocation.CentreLeft);
                levelContainer.Layout.Add(Label, GUILocation.Centre);
            }

            // The price strip is inset 5% of the card size from the bottom-right corner.
            if (Sold == false)
            {
                buttonArea.Layout.Add(BuildPriceContainer(),
                GUILocation.BottomRight, new Vector2(-buttonArea.Size.x * 0.05f, -buttonArea.Size.y * 0.05f));
            }

            if(IsPetButton)
            {
                BuildPetLayout();
            }
            else
            {
                BuildItemLayout();
            }
            if (m_infoAction != null)
            {
                // Built at 60% of the default size. It shares this card's elementId, so the info
                // handler can tell which card was tapped.
                m_infoButton = new StandardButton(StandardButton.DefaultSize * 0.6f,
                    new GUIImage(ResTexture2D.Get("GUI_startmenu_button")),
                    new GUIImage(ResTexture2D.Get("GUI_startmenu_button_highlight")),
                    new GUIImage(ResTexture2D.Get("GUI_startmenu_exclamation")));

                m_infoButton.ButtonReleased += m_infoAction;
                m_infoButton.ID = elementId;
                buttonArea.Layout.Add(m_infoButton, GUILocation.TopLeft, new Vector2(m_infoButton.Size.x * 0.5f, -m_infoButton.Size.y * 0.15f));
            }

            // The marker is detached from its previous parent before being re-added. It becomes a
            // square a quarter of the card width, pushed outward past the top-right corner by a
            // quarter of its own size.
            if (m_newMarker != null)
            {
                //this is put inside another container so that it doesn't rotate around with the other
                //stuff
                m_newMarker.Detach();
                m_newMarker.ASize = new Vector2(buttonArea.Size.x*0.25f, buttonArea.Size.x * 0.25f);
                buttonArea.Layout.Add(m_newMarker, GUILocation.TopRight, new Vector2(m_newMarker.Size.x * 0.25f, -m_newMarker.Size.y * 0.25f));
            }
        }

        /// <summary>
        /// Positions objects for items in the shop.  Icons on top, Bonuses on bottom.
        /// </summary>
        private void BuildItemLayout()
        {
            if (Icon != null)
            {
                // The icon is a square 40% of the card height.
                Icon.ASize = new Vector2(buttonArea.Size.y * 0.4f, buttonArea.Size.y * 0.4f);
               
                ShopItem item = null;
                // Stackable food, water and treats cast elementId to StackableItemID, and
                // unlockables cast it to UnlockableItemID. Any other type finds no item and so
                // shows no bonuses.
                switch (ItemType)
                {
                    case ShopGoody.GoodyType.FoodStackable:
                    case ShopGoody.GoodyType.WaterStackable:
                    case ShopGoody.GoodyType.TreatStackable:
                        item = ShopItem.Get((StackableItemID)elementId);
                        break;
                    case ShopGoody.GoodyType.Unlockable:
                        item = ShopItem.Get((UnlockableItemID)elementId);
                        break;
                    default:
                        break;
                }

                if (item != null && item.GetNumBonuses() > 0)
                {
                    var numBonuses = item.GetNumBonuses();

                    //bonus locations are assigned as the layout is created.  As bonus size changes, positions
                    //will change as well
                    var bonusPositions = new GUILocation[] { GUILocation.Bottom, GUILocation.Centre, GUILocation.Top };
                    var bonuses = item.GetBonuses();

                    // Row height is the small font's "W" height plus 10%. It is shared by the
                    // container, the rows and the icon size.
                    var textHeight = GUIFonts.Small.MeasureString("W").y * 1.1f;  
                    GUIContainer container = new GUIContainer(new GUIRectangle(0, 0, buttonArea.Size.x * 0.75f,
                        textHeight * 3));

                    for (var i = 0; i < numBonuses; i++)
                    {
                        GUIContainer bonusContainer = new GUIContainer(new GUIRectangle(0, 0, container.Size.x, textHeight));
                        bonusContainer.TextPadding = Vector2.zero;
                        bonusContainer.Background = new GUIImage(ResTexture2D.Get("GUI_Leaderboard_Backing_Base"));
                        bonusContainer.Background.AdditiveBlend = true;
                        container.Layout.Add(bonusContainer, bonusPositions[i]);

                        GUIImage stamina = new GUIImage(bonuses[i].GetBonusIcon());
                        stamina.ASize = new Vector2(textHeight * 1.1f, textHeight * 1.1f);
                        bonusContainer.Layout.Add(stamina, GUILocation.CentreLeft, new Vector2(stamina.Size.x * 0.35f, 0));

                        GUIText quantity;
                        //has sign built into bonus
                        if (bonuses[i].Value >= 0)
                        {
                            quantity = new GUIText(GUIFonts.Smaller, "+" + (100 * bonuses[i].Value).ToString("G7") + "%");
                        }
                        else
                        {
                            quantity = new GUIText(GUIFonts.Smaller, ((100 * bonuses[i].Value)).ToString() + "%");
                        }
                        quantity.Colour = GUIColour.DarkGreen;
                        bonusContainer.Layout.Add(quantity, GUILocation.CentreRight, new Vector2(-stamina.Size.x * 0.35f, 0));
                    }

                    // The bonus block sits above the price strip, raised by 1.25 "W" heights on
                    // top of the 5% inset.
                    buttonArea.Layout.Add(container, GUILocation.BottomRight,
                        new Vector2(-buttonArea.Size.x * 0.05f, -buttonArea.Size.y * 0.05f - GUIFonts.Small.MeasureString("W").y*1.25f));

                    // With bonuses below it, the icon sits 10% down the card. Without them it
                    // drops to 25% to fill the freed space.
                    buttonArea.Layout.Add(Icon, GUILocation.Top, new Vector2(buttonArea.Size.x * 0.05f, buttonArea.Size.y * 0.1f));
                }
                else
                {
                    buttonArea.Layout.Add(Icon, GUILocation.Top, new Vector2(buttonArea.Size.x * 0.05f, buttonArea.Size.y * 0.25f));
                }
            }
        }

        /// <summary>
        /// Positions objects for Pets/Cubs in the shop.  Pet on top, stats on bottom.
        /// </summary>
        private void BuildPetLayout()
        {
            if (Icon != null)
            {
                // Pet icons are larger than item icons: 50% of the card height, with no vertical
                // offset.
                Icon.ASize = new Vector2(buttonArea.Size.y * 0.5f, buttonArea.Size.y * 0.5f);
                buttonArea.Layout.Add(Icon, GUILocation.Top, new Vector2(buttonArea.Size.x * 0.05f, 0));

                var cubBonusPositions = new GUILocation[] { GUILocation.Bottom, GUILocation.Centre, GUILocation.Top };
                var textHeight = GUIFonts.Small.MeasureString("W").y * 1.1f;

                var cubStats = new float[3];
                // elementId is treated as a CatID here. The three rows run bottom to top as
                // strength, stamina and charm, and each value is floored for display, so 7.9 shows
                // as "7".
                cubStats[0] = GameState.CubDataStore.GetCubData((CatID)elementId).StartingStats.Strength;
                cubStats[1] = GameState.CubDataStore.GetCubData((CatID)elementId).StartingStats.Stamina;
                cubStats[2] = GameState.CubDataStore.GetCubData((CatID)elementId).StartingStats.Charm;

                var cubStatsIcon = new string[3] { "GUI_icon_strength", "GUI_icon_stamina", "GUI_icon_charm" };

                GUIContainer container = new GUIContainer(new GUIRectangle(0, 0, buttonArea.Size.x * 0.75f,
                    textHeight * 3));

                for (var i = 0; i < 3; i++)
                {
                    GUIContainer statContainer = new GUIContainer(new GUIRectangle(0, 0, container.Size.x, textHeight));
                    statContainer.TextPadding = Vector2.zero;
                    statContainer.Background = new GUIImage(ResTexture2D.Get("GUI_Leaderboard_Backing_Base"));
                    statContainer.Background.AdditiveBlend = true;
                    container.Layout.Add(statContainer, cubBonusPositions[i]);

                    GUIImage stat = new GUIImage(ResTexture2D.Get(cubStatsIcon[i]));
                    stat.ASize = new Vector2(textHeight * 1.1f, textHeight * 1.1f);
                    statContainer.Layout.Add(stat, GUILocation.CentreLeft, new Vector2(statContainer.Size.x * 0.18f, 0));
                    GUIText quantity = new GUIText(GUIFonts.Type.Smaller, Mathf.FloorToInt(cubStats[i]).ToString());
                    quantity.Colour = GUIColour.DarkGreen;
                    statContainer.Layout.Add(quantity, GUILocation.CentreRight, new Vector2(-statContainer.Size.x * 0.2f, 0));
                }

                buttonArea.Layout.Add(container, GUILocation.BottomRight,
                      new Vector2(-buttonArea.Size.x * 0.05f, -buttonArea.Size.y * 0.05f - GUIFonts.Small.MeasureString("W").y*1.25f));
                
                // The location panel appears only when a location is set and the player has not
                // yet unlocked it. This is the same condition that makes OnButtonReleased refuse
                // the press.
                if(UnlockableLocationID != UnlockableItemID.Unlockable_None && GameState.UnlockedItems.ContainsKey(UnlockableLocationID) == false)
                {
                    var mapContainer = new GUIContainer(new GUIRectangle(0, 0, buttonArea.Size.x*0.75f, buttonArea.Size.x * 0.75f));
                    mapContainer.Background = new GUIImage(ResTexture2D.Get("GUI_location_stat_backing"));
                    mapContainer.LayerBias = GUILayer.Text;
                    buttonArea.Layout.Add(mapContainer, GUILocation.BottomRight, 
                        new Vector2(-buttonArea.Size.x * 0.08f, -buttonArea.Size.y * 0.05f - GUIFonts.Small.MeasureString("W").y * 0.7f));

                    // The texture name is "GUI_" followed by the enum member's name, so each
                    // location needs a texture with a matching name.
                    var location = new GUIImage(ResTexture2D.Get("GUI_" + UnlockableLocationID.ToString()));
                    location.ASize = new Vector2(mapContainer.Size.x * 0.6f, mapContainer.Size.x * 0.6f);
                    mapContainer.Layout.Add(location, GUILocation.Centre, new Vector2(mapContainer.Size.x*0.05f, -mapContainer.Size.y*0.05f));

                    var arrow = new GUIImage(ResTexture2D.Get("GUI_unlock_pointer_arrow"));
                    arrow.ASize = new Vector2(mapContainer.Size.x * 0.4f, mapContainer.Size.x * 0.4f);
                    mapContainer.Layout.Add(arrow, GUILocation.Centre, new Vector2(-arrow.Size.x*0.35f, arrow.Size.y*0.1f));

                    var lockImage = new GUIImage(ResTexture2D.Get("GUI_Padlock"));
                    lockImage.ASize = new Vector2(mapContainer.Size.x * 0.5f, mapContainer.Size.x * 0.5f);
                    mapContainer.Layout.Add(lockImage, GUILocation.TopLeft, new Vector2(lockImage.Size.x*0.1f, -lockImage.Size.y*0.2f));
                }

                buttonArea.Layout.Add(Icon, GUILocation.Top, new Vector2(buttonArea.Size.x * 0.05f, 0));

            }
        }

        /// <summary>
        /// Returns the price strip, 76% of the card width and 1.25 text heights tall. A square
        /// currency icon as tall as the text sits at the right edge, and the text sits to its left,
        /// offset by 1.2 icon widths.
        /// </summary>
        private GUIContainer BuildPriceContainer()
        {
            string str = null;
            GUIImage image = null;
            if(CoinPrice != ShopItem.INVALID_VALUE)
            {
                //Coin price
                image = new GUIImage(ResTexture2D.Get("GUI_Coins"));
                // Below the required level, the price is replaced by the localized requirement
                // string with Level substituted in. The gem branch below does the same.
                if (Level != ShopItem.INVALID_VALUE && GameState.PlayerStats.Level < Level)
                {
                    str = String.Format(GUI.Local("GUI_Level_Requirement"), Level);
                }
                else
                {
                    str = CoinPrice.ToString();
                }
            }
            else
            {
                //Gem price
                image = new GUIImage(ResTexture2D.Get("GUI_Gem"));
                if (Level != ShopItem.INVALID_VALUE && GameState.PlayerStats.Level < Level)
                {
                    str = String.Format(GUI.Local("GUI_Level_Requirement"), Level);
                }
                else
                {
                    str = GemPrice.ToString();
                }
            }

            var text = new GUIText(GUIFonts.Type.Small, str);
            text.Colour = GUIColour.Yellow;

            GUIContainer container = new GUIContainer(new GUIRectangle(
                0f, 
                0f, 
                buttonArea.Size.x * 0.76f, 
                text.Size.y * 1.25f));
            container.TextPadding = Vector2.zero;
            container.Background = new GUIImage(ResTexture2D.Get("GUI_coin_backing"));

            image.ASize = new Vector2(text.Size.y,
                text.Size.y);

            container.Layout.Add(image, GUILocation.CentreRight, new Vector2(-image.Size.x * 0.15f, 0));
            container.Layout.Add(text, GUILocation.CentreRight, new Vector2(-image.Size.x * 1.2f, 0));            

            return container;
        }

        /// <summary>
        /// An invisible card consumes nothing and returns false.
        /// </summary>
        public override bool HandleInput(GUIInputContext _context)
        {
            if(this.Visible == false)
            {
                return false;
            }

            if(m_infoButton != null && m_infoButton.DrawRect.Contains(_context.GUITouch.TouchPosition))
            {
                bool handled = false;
                // Children are visited from last to first. Because HandleInput is called before
                // the `||`, every child still gets the input even after an earlier one has handled
                // it. The result is true if any child handled it.
                for (var i = Children.Count - 1; i >= 0; i--)
                {
                    handled = Children[i].HandleInput(_context) || handled;
                }

                return handled;
            }

            return base.HandleInput(_context);

        }

        /// <summary>
        /// Checks run in order: a level that is too low or a locked location plays the red sound
        /// and stops. Being short of coins or gems hands off to the primary action without a popup.
        /// Only an affordable, unlocked item, or a sold one, reaches the confirm path.
        /// </summary>
        private void OnButtonReleased(object _s, GUIButton.ButtonEventArgs _args)
        {
            if (Sold == false)
            {
                if (Level != ShopItem.INVALID_VALUE && GameState.PlayerStats.Level < Level)
                {
                    GUI.PlayOneShot(AudioLibrary.GetClip("GUI_red"));
                    return;
                }
                else if ((this.UnlockableLocationID != UnlockableItemID.Unlockable_None && GameState.UnlockedItems.ContainsKey(this.UnlockableLocationID) == false))
                {
                    GUI.PlayOneShot(AudioLibrary.GetClip("GUI_red"));
                    return;
                }
                else if ((CoinPrice != ShopItem.INVALID_VALUE && CoinPrice > GameState.Money) ||
                    (GemPrice != ShopItem.INVALID_VALUE && GemPrice > GameState.Gems))
                {
                    if (m_primaryAction != null)
                    {
                        m_primaryAction(_s, _args);
                    }
                    return;
                }

            }
            if (m_hasOnClickEffect)
            {
                // The popup's accept callback runs the purchase feedback. The primary action runs
                // later, not here, unless there is no Icon.
                Popup.ShowPopup(() =>
                {
                    return GUI.BuildPopup(GUI.Local("GUI_SHOP_CONFIRM_BUY"),
                        (object _sender, GUIButton.ButtonEventArgs _eventArgs) =>
                        {
                            if (this.Icon != null)
                            {

                                GUI.PlayOneShot(GUISounds.ShopBuy);
                                var additional = new GUIImage(ResTexture2D.Get("GUI_CertificateBurst"));
                                additional.ASize = new Vector2(Icon.Size.x * 0.25f, Icon.Size.y * 0.25f);
                                additional.AdditiveBlend = true;
                                additional.LayerBias = GUILayer.Image;

                                Icon.LayerBias = GUILayer.Text;

                                // The burst is centred on the icon. It takes the icon's cached
                                // offset and moves down half the icon height, less half the
                                // burst's own height.
                                buttonArea.Layout.Add(additional, GUILocation.Top,
                                    new Vector2(Icon.m_cachedOffset.Value.x, Icon.m_cachedOffset.Value.y + Icon.Size.y * 0.5f - additional.Size.y * 0.5f));

                                // Input to the list selection screen is disabled while the effects
                                // play. OnEffectComplete turns it back on.
                                if (GUI.ScreenManager.ActiveScreen == GUI.ListSelectionScreen || GUI.ScreenManager.showStack.Peek() == GUI.ListSelectionScreen)
                                {
                                    GUI.ListSelectionScreen.Root.Interactive = false;
                                }

                                var iconEffect = new GUIBasicEffect();
                                var additiveEffect = new GUIBasicEffect();

                                // The icon pops from 1× to 2×, eases back to 1.5×, then returns to
                                // 1×, with the phases lasting 0.25, 0 and 0.25 seconds.
                                iconEffect.SetKeyScales(new float[] { 1f, 2f, 1.5f, 1f });
                                iconEffect.SetDurations(0.25f, 0.0f, 0.25f);
                                iconEffect.ControlOwnerVisible = false;
                                iconEffect.RemoveFromOwnerOnDone = true;

                                Icon.AddEffect(iconEffect);

                                // The burst scales up to 10× while fading in and out and turning
                                // through half a turn. Only this effect has the completion
                                // handler, so the primary action fires once, after the burst.
                                additiveEffect.SetKeyScales(new float[] { 1f, 10f, 1f, 1f });
                                additiveEffect.SetKeyAlphas(new float[] { 0f, 1f, 1f, 0f });
                                additiveEffect.SetDurations(0.25f, 0.0f, 0.25f);
                                additiveEffect.SetKeyAngles(new float[] { 0f, Mathf.PI * 0.5f, Mathf.PI});
                                additiveEffect.ControlOwnerVisible = false;
                                additiveEffect.RemoveFromOwnerOnDone = true;
                                additiveEffect.OnEffectCompleted += OnEffectComplete;
                                additional.AddEffect(additiveEffect);

                                iconEffect.Reshow();
                                additiveEffect.Reshow();
                            }
                            else if (m_primaryAction != null)
                            {
                                m_primaryAction(_s, _args);
                            }
                        }, true);
                });
            }
            else if(m_primaryAction != null)
            {
                m_primaryAction(_s, _args);
            }
        }

        /// <summary>
        /// Input is restored only if the list selection screen is still the active one. The primary
        /// action then gets this card as sender and null event args, so handlers must accept null
        /// args.
        /// </summary>
        private void OnEffectComplete(GUIEffect effect)
        {
            if (GUI.ScreenManager.ActiveScreen == GUI.ListSelectionScreen)
            {
                GUI.ListSelectionScreen.Root.Interactive = true;
            }

            if (m_primaryAction != null)
            {
                m_primaryAction(this, null);
            }
        }
    }
}
