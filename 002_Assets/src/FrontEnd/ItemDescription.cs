/*
 * Shows a full-screen detail page for one shop goody, either as a store entry with a priced
 * purchase button or as an inventory entry with select or pet-editing controls. SetSelection
 * stores the title, item, store flag and actions, and it must run before Init, because Init reads
 * the title, the store flag and m_screenAction when it wires the purchase button. Init builds the
 * fixed header and bottom bar. OnInboundBegin then calls Populate, which builds an ItemPage card
 * and configures the purchase button for that item. A priced purchase sets Root.Interactive to
 * false while a burst effect plays, and the chosen action runs only when that effect ends.
 * OnOutboundEnd drops references that belong to one showing and, unless SaveState was set, the
 * back and exit actions.
 */
using System;
using UnityEngine;


namespace FrontEnd
{
    /// <summary>
    /// Screen whose item card and purchase button are rebuilt on each showing, while Init builds
    /// the header and bottom bar.
    /// </summary>
    public class ItemDescription : FrontEndScreen
    {
        /// <summary>
        /// The wrappers read m_item when the effect ends or the button fires, not when SetSelection
        /// ran, so the action receives whatever item is selected at that moment.
        /// </summary>
        public delegate void ScreenAction(ShopGoody goody);
        public string Background;

        /// <summary>
        /// Width-to-height ratio of the item card. At a 720-pixel-high screen the card is 432 high
        /// (60%) and about 737.3 wide (432 * 1.70666673).
        /// </summary>
        private const float   CardAspectRatio = 1.70666673f;
        /// <summary>
        /// Wider ratio used only for inventory pet cards. At the same 432 height the card is 907.2
        /// wide.
        /// </summary>
        private const float   PetCardAspectRatio = 2.1f;
        /// <summary>
        /// Built by SetScreenAction and attached to the purchase button for coin-priced store items
        /// and for inventory items.
        /// </summary>
        private GUIEngine.GUIButton.ButtonEventHandler m_screenAction;
        /// <summary>
        /// Built by SetAltScreenAction and attached only in SetPurchaseButton's gem-price branch.
        /// It stays unset unless the five-argument SetSelection was used.
        /// </summary>
        private GUIEngine.GUIButton.ButtonEventHandler m_altScreenAction;

        /// <summary>
        /// Never assigned in the shown code; Init keeps its top bar in a local instead.
        /// </summary>
        private GUIEngine.GUIContainer        FrameTop;        
        private ShopGoody                     m_item;
        /// <summary>
        /// Card built by Populate. WaitForChangedName reuses it to refresh a renamed pet.
        /// </summary>
        private ItemPage                      m_page;
        private string                        m_title;
        /// <summary>
        /// Kept as a field so WaitForChangedName can replace the title after a pet is renamed.
        /// </summary>
        private GUIEngine.GUIText             m_TitleText;
        /// <summary>
        /// Recreated on each priced press, because the effect removes itself from its owner when it
        /// finishes.
        /// </summary>
        private GUIEngine.GUIBasicEffect      m_purchaseEffect;
        private GUIEngine.GUIBasicEffect      m_purchaseBackgroundEffect;
        /// <summary>
        /// Bottom bar, kept as a field because Populate adds the pet edit button to it.
        /// </summary>
        private GUIEngine.GUIContainer        m_bottomBar;
        private GUIEngine.GUIImage            m_gemIcon;
        private GUIEngine.GUIImage            m_coinIcon;               
        /// <summary>
        /// Replaced by SetPurchaseButton or SetButton on each Populate. The value Init creates only
        /// measures text height for sizing icons.
        /// </summary>
        private GUIEngine.GUIText             m_purchaseText;
        private GUIEngine.GUIImage            m_purchaseButtonBackground;
        private StandardButton                m_purchaseButton;
        private GUIEngine.GUIContainer        m_coinBar;
        private bool                          m_isStore;              // is this a store category item or an inventory category item?

        /// <summary>
        /// Only this class reads these actions. OnOutboundEnd clears them unless SaveState is set.
        /// </summary>
        public   GUIEngine.GUIButton.ButtonEventHandler    BackAction  { private get; set; }
        public   GUIEngine.GUIButton.ButtonEventHandler    ExitAction  { private get; set; }

        /// <summary>
        /// One-shot flag. When true at OnOutboundEnd, it keeps BackAction and ExitAction for the
        /// next showing and then resets itself to false.
        /// </summary>
        public bool SaveState       { private get; set; }
        /// <summary>
        /// Decides whether the purchase button is visible for an unsold store item. Other cases set
        /// visibility directly.
        /// </summary>
        public bool CanMakePurchases { private get; set; }


        //------------------------------------------------------
        public ItemDescription(string _name) : base(_name)
        {
        }

        //private
        private void SetScreenAction(ScreenAction _screenAction)
        {
            // The wrapper chooses its path from what the button currently contains. If
            // SetPurchaseButton laid out the coin icon, the press is animated before the action
            // runs; otherwise, for example for an inventory Select button, the action runs at
            // once.
            m_screenAction =
                (object _s, GUIEngine.GUIButton.ButtonEventArgs _args) =>
                {
                    // The coin icon is a child only when a coin price (or a coin-priced level
                    // requirement) was laid out in Populate.
                    if (m_purchaseButton.Children.Contains(m_coinIcon))
                    {
                        GUI.PlayOneShot(GUISounds.ShopBuy);
                        m_coinIcon.LayerBias = GUIEngine.GUILayer.ImageSort;
                        // With Root.Interactive false, HandleInput and BackButtonPressed ignore
                        // input until Clear sets it back to true, so no second press can start
                        // another effect.
                        Root.Interactive = false;
                        m_purchaseBackgroundEffect = CreatePurchaseBackgroundEffect();
                        m_purchaseEffect = CreatePurchaseEffect();
                        // The action is deferred to the end of the background burst. The icon
                        // pulse has the same durations, so both finish together.
                        m_purchaseBackgroundEffect.OnEffectCompleted += (GUIEngine.GUIEffect _effect) => { _screenAction(m_item); };
                        m_purchaseButtonBackground.AddEffect(m_purchaseBackgroundEffect);
                        m_coinIcon.AddEffect(m_purchaseEffect);

                        // Reshow starts both effects from their first key after they are attached.
                        m_purchaseBackgroundEffect.Reshow();
                        m_purchaseEffect.Reshow();
                    }
                    else
                        _screenAction(m_item);
                };
        }

        private void SetAltScreenAction(ScreenAction _altScreenAction)
        {
            // Same sequence as SetScreenAction, but keyed on the gem icon and running the
            // alternate action used for gem-priced items.
            m_altScreenAction =
                (object _s, GUIEngine.GUIButton.ButtonEventArgs _args) =>
                {
                    // The gem icon is a child only when SetPurchaseButton took the gem-price
                    // branch.
                    if (m_purchaseButton.Children.Contains(m_gemIcon))
                    {
                        GUI.PlayOneShot(GUISounds.ShopBuy);
                        m_gemIcon.LayerBias = GUIEngine.GUILayer.ImageSort;
                        Root.Interactive = false;
                        m_purchaseBackgroundEffect = CreatePurchaseBackgroundEffect();
                        m_purchaseEffect = CreatePurchaseEffect();
                        m_purchaseBackgroundEffect.OnEffectCompleted += (GUIEngine.GUIEffect _effect) => { _altScreenAction(m_item); };
                        m_purchaseButtonBackground.AddEffect(m_purchaseBackgroundEffect);
                        m_gemIcon.AddEffect(m_purchaseEffect);

                        m_purchaseBackgroundEffect.Reshow();
                        m_purchaseEffect.Reshow();
                    }
                    else
                        _altScreenAction(m_item);
                };
        }


        //public override
        public override void BackButtonPressed()
        {
            // Back presses are dropped while a purchase effect is running and Root is
            // non-interactive.
            if (Root.Interactive)
                base.BackButtonPressed();
        }

        //public override
        public override void Init()
        {
            // Runs the base setup first so Root exists before any layout is added to it. The end
            // of this method reads m_isStore and the current m_screenAction delegate value, so a
            // later SetSelection does not change the handler already attached.
            base.Init();

            float f_barHeight = GUI.Bounds.Height * 0.20f; //20% of the screen height

            // The top bar is as tall as the bottom bar (20% of screen height), for example 144 on
            // a 720-high screen.
            GUIEngine.GUIContainer TopContainer = new GUIEngine.GUIContainer(new GUIEngine.GUIRectangle(0, 0, GUI.Bounds.Width, f_barHeight)); //full width container	    

            TopContainer.TextPadding = new Vector2(16.0f, 8.0f);
            TopContainer.Background = new GUIEngine.GUIImage(Rendering.ResTexture2D.Get("GUI_header_blue"));
            Root.Layout.Add(TopContainer, GUIEngine.GUILocation.Top);

            //Background
            if (Background != null)
                Root.Background = new GUIEngine.GUIImage(Rendering.ResTexture2D.Get(Background));
            else
                Root.Background = new GUIEngine.GUIImage(Rendering.ResTexture2D.Get("GUI_bg_backing_green"));

            //BACK BUTTON
            BackButton = new GUIButtonToUnshowScreen();
            // A null BackAction leaves the back button with only its own unshow behaviour.
            if (BackAction != null)
                BackButton.ButtonReleased += BackAction;
            // The horizontal inset is BorderXOffset taken as a fraction of screen width.
            TopContainer.Layout.Add(BackButton, GUIEngine.GUILocation.TopLeft, new Vector2((GUIDefaultStyle.BorderXOffset) * GUI.Bounds.Width, 0.0f));

            //EXIT BUTTON
            if (ExitAction != null)
            {
                // The exit button exists only when ExitAction is set. It reuses the back button's
                // size so both corners match.
                StandardButton MapButton = new StandardButton(BackButton.Size,
                                                              new GUIEngine.GUIImage(Rendering.ResTexture2D.Get("GUI_ButtonBannerBackground")),
                                                              new GUIEngine.GUIImage(Rendering.ResTexture2D.Get("GUI_ButtonBannerBackgroundhighlight")),
                                                              new GUIEngine.GUIImage(Rendering.ResTexture2D.Get("GUI_Cross")));

                MapButton.Name = "MapButton";
                MapButton.ReleasedSound = AudioLibrary.GetClip("GUI_select_map");
                MapButton.ButtonReleased += ExitAction;
                // A negative inset mirrors the back button's offset from the opposite edge.
                TopContainer.Layout.Add(MapButton, GUIEngine.GUILocation.TopRight, new Vector2((-GUIDefaultStyle.BorderXOffset) * GUI.Bounds.Width, 0.0f));

            }

            // m_title is read here, so a title set by a later SetSelection does not appear until
            // the next Init.
            m_TitleText = new GUIEngine.GUIText(GUIFonts.VeryLarge, m_title);
            m_TitleText.Colour = GUIEngine.GUIColour.YellowGreen;
            TopContainer.Layout.Add(m_TitleText, GUIEngine.GUILocation.Centre);


            //BOTTOM BAR
            GUIEngine.GUIImage bottomBarBackground = new GUIEngine.GUIImage(Rendering.ResTexture2D.Get("GUI_header_blue"));
            // Rotating the header image by PI (half a turn) flips it, so the same texture serves
            // as the bottom bar.
            bottomBarBackground.RotationAngle = Mathf.PI;
            bottomBarBackground.ASize = new Vector2(GUI.Bounds.Width, f_barHeight);

            m_bottomBar = new GUIEngine.GUIContainer(new GUIEngine.GUIRectangle(0, 0, GUI.Bounds.Width, f_barHeight)); //full width container	    
            m_bottomBar.Layout.Add(bottomBarBackground, GUIEngine.GUILocation.BottomLeft);
            Root.Layout.Add(m_bottomBar, GUIEngine.GUILocation.Bottom);


            // Construct coin counter and purchase button
            GUIEngine.GUIContainer right;
            // Splits the bottom bar into the left m_coinBar for the gold and gem counter and a
            // right part that holds the purchase button.
            GUIEngine.GUIContainer.PartitionHorizontally(ref m_bottomBar, out m_coinBar, out right);

            CommonMenuItems.ConstructGoldGemsCounter(ref m_coinBar, false);
            // The counter is shown only for store items, where prices matter.
            m_coinBar.Visible = m_isStore; // Hide unless purchasing

            // Example: if the right part is 144 high, the button is 64.8 high (0.45 * 144) and
            // about 331.2 wide (64.8 * 5.111111).
            float f_buttonAspectRatio = 5.111111f;
            float buttonHeight = right.Size.y * 0.45f;
            float buttonWidth = buttonHeight * f_buttonAspectRatio;

            m_purchaseButton = new StandardButton(new Vector2(buttonWidth, buttonHeight),
                                                     new GUIEngine.GUIImage(Rendering.ResTexture2D.Get("GUI_button_non_select")),
                                                     new GUIEngine.GUIImage(Rendering.ResTexture2D.Get("GUI_button_selected")),
                                                     null);

            m_purchaseButton.Name           = "Purchase";
            // Hidden until Populate decides visibility for the selected item.
            m_purchaseButton.Visible    = false;
            right.Layout.Add(m_purchaseButton, GUIEngine.GUILocation.CentreRight, new Vector2((-GUIDefaultStyle.BorderXOffset)*GUI.Bounds.Width, 0));

            //Purchase button graphics
            m_purchaseText = new GUIEngine.GUIText(GUIFonts.Small, "0");
            // The placeholder "0" text only supplies a line height. The burst is half that height,
            // the icons are full-height squares, and SetPurchaseButton or SetButton later replaces
            // the text.
            m_purchaseButtonBackground = new GUIEngine.GUIImage(Rendering.ResTexture2D.Get("GUI_CertificateBurst"));
            m_purchaseButtonBackground.ASize = new Vector2(m_purchaseText.Size.y * 0.5f, m_purchaseText.Size.y * 0.5f);
            m_purchaseButtonBackground.AdditiveBlend = true;

            m_gemIcon = new GUIEngine.GUIImage(Rendering.ResTexture2D.Get("GUI_Gem"));
            m_gemIcon.ASize = new Vector2(m_purchaseText.Size.y, m_purchaseText.Size.y);

            m_coinIcon = new GUIEngine.GUIImage(Rendering.ResTexture2D.Get("GUI_Coins"));
            // After the icons, Init wires the button. Inventory items get m_screenAction. Store
            // items get a handler that calls GUI.NotifyNewUnlocksOnNextShow, and SetPurchaseButton
            // adds the actual purchase handler per item.
            m_coinIcon.ASize = new Vector2(m_purchaseText.Size.y, m_purchaseText.Size.y);

            //Purchase button cases
            if (!m_isStore)
                m_purchaseButton.ButtonReleased += m_screenAction;
            else
                m_purchaseButton.ButtonReleased += (object a, GUIEngine.GUIButton.ButtonEventArgs b) => 
                                                       { GUI.NotifyNewUnlocksOnNextShow(); };

        }


        override public void OnInboundBegin()
        {
            // The card and button are built before the base inbound handling runs.
            Populate();
            base.OnInboundBegin();
        }

        //public override
        public override void OnOutboundEnd()
        {
            // With SaveState false the actions are dropped. With it true they survive exactly one
            // outbound, because the flag is reset here.
            if (!SaveState)
            {
                BackAction = null;
                ExitAction = null;
            }
            else
                SaveState = false;

            // Populate dereferences m_purchaseButton, so after this it must be created again by
            // Init before the screen is populated again.
            m_purchaseButton = null;
            m_purchaseButtonBackground = null;
            m_purchaseEffect = null;
            m_purchaseBackgroundEffect = null;

            // Clear also restores Root.Interactive in case the screen leaves mid-effect.
            Clear();
            base.OnOutboundEnd();

        }

        //public override
        public override void Clear()
        {
            // Root.Interactive may still be false if the screen is cleared before a purchase
            // effect completed.
            Root.Interactive = true;
            base.Clear();
        }

        public ShopGoody GetCurrentItem()
        {
            // Returns the item from the most recent SetSelection, or null if none was set.
            return m_item;
        }

        //public override
        public override void HandleInput(GUIEngine.GUIInputContext _context)
        {
            // All input, not just Back, is ignored while a purchase effect runs.
            if (Root.Interactive)
                base.HandleInput(_context);
        }

        //Push effect
        private GUIEngine.GUIBasicEffect CreatePurchaseBackgroundEffect()
        {
            // A burst that is keyed to scale 1, 10, 1, 1 and to angles 0, PI/2, PI (half a turn)
            // over 0.25, 0 and 0.25 second segments. Because RemoveFromOwnerOnDone is set, the
            // wrappers create a fresh one for every press.
            GUIEngine.GUIBasicEffect eff = new GUIEngine.GUIBasicEffect();
            eff.SetKeyScales( new float[]{ 1.0f, 10.0f, 1.0f, 1.0f } );
            eff.SetDurations(0.25f, 0.0f, 0.25f);
            eff.SetKeyAngles(new float[] {0.0f, Mathf.PI * 0.5f, Mathf.PI});
            eff.SetCycleTime(1.0f);
            eff.ControlOwnerVisible = false;
            eff.RemoveFromOwnerOnDone = true;
            return eff;
        } //CreatePurchaseBackgroundEffect

        //Push effect
        private GUIEngine.GUIBasicEffect CreatePurchaseEffect()
        {
            // A smaller pulse for the currency icon, keyed to scale 1, 1.5, 1, 1 with the same
            // timings as the background burst so both end together.
            GUIEngine.GUIBasicEffect eff = new GUIEngine.GUIBasicEffect();
            eff.SetKeyScales( new float[]{ 1.0f, 1.5f, 1.0f, 1.0f } );
            eff.SetDurations(0.25f, 0.0f, 0.25f);
            eff.SetCycleTime(1.0f);
            eff.ControlOwnerVisible = false;
            eff.RemoveFromOwnerOnDone = true;
            return eff;
        } //CreatePurchaseEffect

        /// <summary>
        /// Marks the item as inventory and leaves any actions from an earlier SetSelection in
        /// place.
        /// </summary>
        public void SetSelection(string _title, ShopGoody _item)
        {
            m_title = _title;
            m_item = _item;
            m_isStore = false;
        }
        
        /// <summary>
        /// Replaces the main action wrapper. The alternate wrapper keeps any earlier value.
        /// </summary>
        public void SetSelection(string _title, ShopGoody _item, bool _isStore, ScreenAction _screenAction)
        {
            m_title  = _title;
            m_item   = _item;
            m_isStore   = _isStore;
            SetScreenAction(_screenAction);
        }

        /// <summary>
        /// Sets both wrappers, as needed for store items that may be priced in gems.
        /// </summary>
        public void SetSelection(string _title, ShopGoody _item, bool _isStore, ScreenAction _screenAction, ScreenAction _altScreenAction)
        {
            m_title  = _title;
            m_item   = _item;
            m_isStore   = _isStore;
            SetScreenAction(_screenAction);
            SetAltScreenAction(_altScreenAction);
        }

        private void Populate()
        {
            float f_height = GUI.Bounds.Height * 0.6f; //60% of the screen height
            float f_width;

            // Only an inventory pet gets the wider pet ratio. For example, at a height of 432 that
            // is 907.2 wide instead of about 737.3.
            if (m_isStore || m_item.category != Shop.MainCategory.Pets)
                f_width = f_height * CardAspectRatio;
            else
                f_width = f_height*PetCardAspectRatio;

            // A new card is made on every Populate and added to Root at the centre.
            m_page = new ItemPage()
            {
                ASize = new Vector2(f_width, f_height)
            };

            Root.Layout.Add(m_page, GUIEngine.GUILocation.Centre);
            m_page.SetContents(m_item, m_isStore);
            m_page.Visible = true;

            // Tags the back button with the item's id.
            BackButton.ID = m_item.id;

            if (m_isStore)
            {

                // Sold store items show a non-interactive "owned" label at half alpha instead of a
                // price.
                if (m_item.isSold)
                    SetButton(GUI.Local("GUI_owned"), false, true);
                else
                {
                    // Visibility is set before SetPurchaseButton, which only activates,
                    // deactivates and lays out the button.
                    m_purchaseButton.Visible = CanMakePurchases;
                    SetPurchaseButton();
                }

            }
            else
            {

                // Inventory items get controls based on their goody type. Only Pets and Unlockable
                // are handled.
                switch (m_item.type)
                {
                    case ShopGoody.GoodyType.Pets:
                        // Pets have no purchase button. They get an edit button in the bottom bar
                        // instead.
                        m_purchaseButton.Visible = false;

                        StandardButton editButton;
                        editButton = new StandardButton( StandardButton.DefaultSize,
                                                         new GUIEngine.GUIImage(Rendering.ResTexture2D.Get("GUI_ButtonBannerBackground")),
                                                         new GUIEngine.GUIImage(Rendering.ResTexture2D.Get("GUI_ButtonBannerBackgroundhighlight")),
                                                         new GUIEngine.GUIImage(Rendering.ResTexture2D.Get("GUI_icon_change")));
                        editButton.ReleasedSound = GUISounds.Confirm;
                        editButton.Name = "EditButton";

                        editButton.ButtonReleased +=
                            (object o, GUIEngine.GUIButton.ButtonEventArgs a) => {
                                                                                 // Stores the pet's id on the naming screen before
                                                                                 // showing it. When that popup finishes its outbound,
                                                                                 // the name is rejected and WaitForChangedName polls
                                                                                 // for the naming outcome.
                                                                                 GUI.CatNamingScreen.m_CubID = (GameCodeShared.CatID)m_item.id;    
                                                                                 ScreenManager.ShowScreenAsPopup(GUI.CatNamingScreen);
                                                                                 GUI.CatNamingScreen.OnOutboundEndCompleted += () => {
                                                                                                                                    FrontEnd.CatNaming.RejectName();
                                                                                                                                    CoroutineWrapper.StartWrappedCoroutine(WaitForChangedName);
                                                                                                                                   };
                                                                                };

                        m_bottomBar.Layout.Add(  editButton, 
                                                GUIEngine.GUILocation.BottomRight,
                                                new Vector2((-GUIDefaultStyle.BorderXOffset) * GUI.Bounds.Width, 0.0f));

                        break;

                    case ShopGoody.GoodyType.Unlockable:
                        // Inventory unlockables get an interactive Select label. Pressing it runs
                        // m_screenAction, which Init attached without an effect because no coin
                        // icon is added here.
                        m_purchaseButton.Visible = true;
                        SetButton(GUI.Local("GUI_Select"), true, true);
                        break;

                    default:
                        // Any other inventory goody type only logs an error and leaves the
                        // purchase button as Init left it.
                        Debug.LogError("Invalid Goody type");
                        break;

                }

            }
        
        } //Populate

        /// <summary>
        /// Loops until a name is accepted. Each pass waits for CatNaming.s_RejectDone and then a
        /// few more frames. On acceptance it refreshes the title and card from the cub data store
        /// and exits. On rejection it clears the flag, shows the naming popup again and waits once
        /// more.
        /// </summary>
        private System.Collections.IEnumerator WaitForChangedName()
        {
            while(true){
                while(!FrontEnd.CatNaming.s_RejectDone)
                    yield return null;

                //There's an issue with the navbar displaying on top of everything after name ops that preserve state.
                //Waiting a few frames seems to resolve the issue, but it's still not great.
                yield return null;
                yield return null;
                yield return null;
                yield return null;
                // On acceptance ClearOutboundEnd is called on the naming screen, and the new pet
                // name is read back from the cub data store by the stored cub id.
                if(FrontEnd.GUI.AdoptNameOK){
                    GUI.CatNamingScreen.ClearOutboundEnd();
                    m_TitleText.Text = GameCodeShared.GameState.CubDataStore.GetCubData(GUI.CatNamingScreen.m_CubID).PetName;
                    // Rebuilding through SetContents clears the card first, so the page shows the
                    // renamed pet without duplicated content.
                    m_page.SetContents(m_item, m_isStore);
                    break;
                }
                else
                {
                    // The flag must be reset before re-showing the popup, or the next pass would
                    // see the old true value and skip waiting.
                    FrontEnd.CatNaming.s_RejectDone = false;
                    GUI.ScreenManager.ShowScreenAsPopup(GUI.CatNamingScreen);
                }
            }
        }

        //private
        private string FormatItemPrice(uint _currentLevel, uint _targetLevel, uint _money, uint _price, 
                                       out bool _interactive)
        {
            // Builds a price label and reports whether buying is possible. Example: current level
            // 5, target 3, money 100 and price 150 gives "150" with _interactive false, because
            // 100 < 150.
            string label;

            // A target at or below the current level is reachable, so only money decides
            // interactivity.
            if (_targetLevel <= _currentLevel)
            {
                label = _price.ToString();
                _interactive = _money >= _price;
            }
            else if (_targetLevel == GameCodeShared.ShopItem.INVALID_VALUE)
            {
                label = "--";
                _interactive = false;
            }
            else
            {
                // Otherwise the label shows the required level from the localized format, and the
                // item cannot be bought yet.
                label = string.Format(GUI.Local("GUI_Level_Requirement"), _targetLevel);
                _interactive = false;
            }

            return label;
        }

        private void PromptGemPurchase(object _sender, GUIEngine.GUIButton.ButtonEventArgs _args)
        {
            // Opens the gem purchasing screen, used when the player has too few gems for the item.
            InAppPurchase.InAppPurchaseManagerBase.Instance.ShowGemPurchasingScreen(true);
        }

        private void PromptCoinPurchase(object _sender, GUIEngine.GUIButton.ButtonEventArgs _args)
        {
            // Opens the coin purchasing screen, used when the player has too little money for the
            // item.
            InAppPurchase.InAppPurchaseManagerBase.Instance.ShowCoinPurchasingScreen(true);
        }

        //private
        private void SetPurchaseButton()
        {
            // Despite its name, levelReq holds the player's current level. It is compared with the
            // item's level to decide whether a price or a level requirement is shown.
            uint levelReq = GameCodeShared.GameState.PlayerStats.Level;
            if (levelReq >= m_item.GetLevel())
            {
                // A valid coin price selects the coin layout. Otherwise the item is treated as
                // gem-priced.
                if (m_item.coinPrice != GameCodeShared.ShopItem.INVALID_VALUE)
                {
                    // The checks run in order. Too little money turns the press into a
                    // coin-purchase prompt. A location item whose location is not yet unlocked
                    // deactivates the button. Only when both checks pass is the button activated
                    // with the purchase wrapper.
                    if (GameCodeShared.GameState.Money < m_item.coinPrice)
                        m_purchaseButton.ButtonReleased += PromptCoinPurchase;
                    else if ( m_item.unlockableLocationID != GameCodeShared.UnlockableItemID.Unlockable_None && 
                        !GameCodeShared.GameState.UnlockedItems.ContainsKey(m_item.unlockableLocationID))
                        m_purchaseButton.Deactivate();
                    else
                    {
                        m_purchaseButton.Activate();
                        m_purchaseButton.ButtonReleased += m_screenAction;
                    }

                    // The label is recreated with the coin price. The icon sits left of the text
                    // and the text is shifted right by half an icon width, so the pair stays
                    // roughly centred.
                    m_purchaseText = new GUIEngine.GUIText(GUIFonts.Small, m_item.coinPrice.ToString());
                    m_purchaseButton.Layout.Add(m_purchaseText, GUIEngine.GUILocation.Centre, new Vector2(m_coinIcon.Size.x * 0.5f, 1.0f));
                    // The burst is placed at the icon's offset so its effect plays around the coin
                    // icon.
                    m_purchaseButton.Layout.Add(m_purchaseButtonBackground, GUIEngine.GUILocation.Centre, new Vector2(-(m_purchaseText.Size.x * 0.5f + m_coinIcon.Size.x * 0.5f), 1.0f));
                    m_purchaseButton.Layout.Add(m_coinIcon, GUIEngine.GUILocation.Centre, new Vector2(-(m_purchaseText.Size.x * 0.5f + m_coinIcon.Size.x * 0.5f), 1.0f));

                }
                else
                {
                    // Unlike the coin branch, this branch checks the location lock before funds.
                    // It activates the button first and then deactivates it if the location is
                    // locked.
                    m_purchaseButton.Activate();
                    if (m_item.unlockableLocationID != GameCodeShared.UnlockableItemID.Unlockable_None && 
                        !GameCodeShared.GameState.UnlockedItems.ContainsKey(m_item.unlockableLocationID))
                        m_purchaseButton.Deactivate();
                    else if (GameCodeShared.GameState.Gems < m_item.gemPrice)
                        m_purchaseButton.ButtonReleased += PromptGemPurchase;
                    else
                        m_purchaseButton.ButtonReleased += m_altScreenAction;

                    m_purchaseText = new GUIEngine.GUIText(GUIFonts.Small, m_item.gemPrice.ToString());
                    m_purchaseButton.Layout.Add(m_purchaseText, GUIEngine.GUILocation.Centre, new Vector2(m_gemIcon.Size.x * 0.5f, 1.0f));
                    m_purchaseButton.Layout.Add(m_purchaseButtonBackground, GUIEngine.GUILocation.Centre, new Vector2(-(m_purchaseText.Size.x * 0.5f + m_gemIcon.Size.x * 0.5f), 1.0f));
                    m_purchaseButton.Layout.Add(m_gemIcon, GUIEngine.GUILocation.Centre, new Vector2(-(m_purchaseText.Size.x * 0.5f + m_gemIcon.Size.x * 0.5f), 1.0f));

                }
            }
            else
            {
                // A level-locked item shows the required level and is deactivated. The currency
                // icon still shows which currency the item costs, but no burst is added.
                m_purchaseText = new GUIEngine.GUIText(GUIFonts.Small, string.Format(GUI.Local("GUI_Level_Requirement"), m_item.level));
                m_purchaseButton.Deactivate();

                if (m_item.coinPrice != GameCodeShared.ShopItem.INVALID_VALUE)
                {
                    m_purchaseButton.Layout.Add(m_purchaseText, GUIEngine.GUILocation.Centre, new Vector2(m_coinIcon.Size.x * 0.5f, 1.0f));
                    m_purchaseButton.Layout.Add(m_coinIcon, GUIEngine.GUILocation.Centre, new Vector2(-(m_purchaseText.Size.x * 0.5f + m_coinIcon.Size.x * 0.5f), 1.0f));
                }
                else
                {
                    m_purchaseButton.Layout.Add(m_purchaseText, GUIEngine.GUILocation.Centre, new Vector2(m_gemIcon.Size.x * 0.5f, 1.0f));
                    m_purchaseButton.Layout.Add(m_gemIcon, GUIEngine.GUILocation.Centre, new Vector2(-(m_purchaseText.Size.x * 0.5f + m_gemIcon.Size.x * 0.5f), 1.0f));

                }
            }
        }

        //private
        private void SetButton(string _string, bool _interactive, bool _visible)
        {
            // A non-interactive button is drawn at half alpha, for example the "owned" label.
            m_purchaseButton.Interactive = _interactive;
            m_purchaseButton.Alpha = (_interactive) ? 1.0f : 0.5f;

            // A new text is added each call. It is centred with no icon offset.
            m_purchaseText = new GUIEngine.GUIText(GUIFonts.Small, _string);
            m_purchaseButton.Layout.Add(m_purchaseText, GUIEngine.GUILocation.Centre);

            m_purchaseButton.Visible = _visible;

        }


        internal class ItemPage : GUIEngine.GUIPage
        {

            /// <summary>
            /// The page starts hidden. Populate makes it visible after adding and filling it.
            /// </summary>
            public ItemPage()
            {
                Visible = false;
            }

            //-------------------------------------------------------
            public void SetContents(ShopGoody _goody, bool _isStoreItem)
            {
                // Clearing first lets SetContents be called again on the same page, as
                // WaitForChangedName does, without stacking content.
                Clear();
                // Store items always use the store layout. Only an inventory pet gets the pet
                // layout.
                if (_isStoreItem || _goody.type != ShopGoody.GoodyType.Pets)
                    ConstructStoreItem(_goody);
                else
                    ConstructPetItem(_goody);
            }
  
            //--------------------------------------------------------
            // Desc: The basic contents for pet info
            //---------------------------------------------------------
            private void ConstructPetItem(ShopGoody _goody)
            {
                GUIEngine.GUIContainer baseContainer = new GUIEngine.GUIContainer();
                // The content area is 97% by 92% of the page and is nudged left by 1% of page
                // width to sit over the backing image.
                baseContainer.RSize = new Vector2(0.97f, 0.92f);

                Background = new GUIEngine.GUIImage(_goody.GetDescriptionBacking());
                Layout.Add(baseContainer, GUIEngine.GUILocation.Centre, new Vector2(-0.01f * Size.x, 0.0f));

                GUIEngine.GUIContainer contentArea1, contentArea2;
                // The left 55% holds the picture, buttons and stats. The right part, moved down by
                // 11% of its height and shrunk to 85%, holds the description.
                GUIEngine.GUIContainer.PartitionHorizontally(ref baseContainer, 0.55f, out contentArea1, out contentArea2);
                contentArea2.AOffset = new Vector2(0.0f, contentArea2.Size.y * 0.11f);
                contentArea2.ASize = new Vector2(contentArea2.Size.x, contentArea2.Size.y * 0.85f);


                #region ContentArea2
                //Content2 description text
                ConstructPetDescriptionBox(ref contentArea2, _goody);
                #endregion ContentArea2

                #region Content1
                GUIEngine.GUIContainer contentArea1Top, statBarContainer;
                // The left area is split vertically at 60%. Its top part is then split
                // horizontally at 60% into the pet picture and the collar and pendant buttons, and
                // the lower part holds the stat bars.
                GUIEngine.GUIContainer.PartitionVertically(ref contentArea1, 0.6f, out contentArea1Top, out statBarContainer);
                GUIEngine.GUIContainer titleAndPic, buttonContainer;
                GUIEngine.GUIContainer.PartitionHorizontally(ref contentArea1Top, 0.6f, out titleAndPic, out buttonContainer);
                float f_petStats;

                // Three stats are shown, with the icons listed in row order. Two slots are indexed
                // by the Hunger and Thirst enum values, and slot 2 holds Dirtiness.
                float[] statValues = new float[3];
                string[] statIcons = new string[] {"GUI_icon_strength", "GUI_icon_stamina", "GUI_icon_charm"};
                GameCodeShared.CubData currentCub = GameCodeShared.GameState.CubDataStore.GetCubData((GameCodeShared.CatID)_goody.id);
                statValues[(int)GameCodeShared.NeedsAndStats.Hunger]    = currentCub.Stats.Get(GameCodeShared.NeedsAndStats.Hunger);
                statValues[(int)GameCodeShared.NeedsAndStats.Thirst]    = currentCub.Stats.Get(GameCodeShared.NeedsAndStats.Thirst);
                statValues[2] = currentCub.Stats.Get(GameCodeShared.NeedsAndStats.Dirtiness);

                // Each stat row is 1.15 times the height of a "W" in the small font, so rows scale
                // with the font.
                float f_barHeight = GUIFontTypeExtensions.MeasureString(GUIFonts.Small, "W").y * 1.15f;


                // Rows are stacked downward from the top of the stat container, each offset by its
                // index times the row height.
                for (int statInt = 0; statInt < statValues.Length; ++statInt)
                {
                    GUIEngine.GUIContainer bar = new GUIEngine.GUIContainer(new GUIEngine.GUIRectangle(0.0f, 0.0f, statBarContainer.Size.x, f_barHeight));
                    bar.TextPadding = Vector2.zero;
                    bar.Background = new GUIEngine.GUIImage(Rendering.ResTexture2D.Get("GUI_Leaderboard_Backing_Base"));
                    bar.Background.AdditiveBlend = true;
                    statBarContainer.Layout.Add(bar, GUIEngine.GUILocation.Top, new Vector2(0, (float)statInt * f_barHeight));

                    GUIEngine.GUIImage icon = new GUIEngine.GUIImage(Rendering.ResTexture2D.Get(statIcons[statInt]));
                    icon.ASize = new Vector2(f_barHeight * 1.25f, f_barHeight * 1.25f);
                    bar.Layout.Add(icon, GUIEngine.GUILocation.CentreLeft, new Vector2(bar.Size.x * 0.12f, 0.0f));
                    
                    // The number shows the whole part of the stat, for example 3 for 3.4.
                    GUIEngine.GUIText statText = new GUIEngine.GUIText(GUIFonts.Type.Medium, Mathf.FloorToInt(statValues[statInt]).ToString());
                    statText.Colour = GUIEngine.GUIColour.DarkGreen;
                    bar.Layout.Add(statText, GUIEngine.GUILocation.CentreLeft, new Vector2(bar.Size.x * 0.28f, 0.0f));

                    f_petStats = statValues[statInt];
                    int i_petStats = Mathf.FloorToInt(f_petStats);
                    
                    GUIEngine.GUIImage barBackground = new GUIEngine.GUIImage(Rendering.ResTexture2D.Get("GUI_pet_bar_horizontal"));
                    GUIEngine.GUIImage barFill = new GUIEngine.GUIImage(Rendering.ResTexture2D.Get("GUI_pet_bar_fill_horizontal"));
                    barBackground.ASize = new Vector2(bar.Size.x * 0.5f, bar.Size.y * 0.6f);
                    // The fill shows only the fractional part of the stat, clamped to at least
                    // 0.01 so an empty bar still draws. For example, 3.4 fills 40% and 5.0 fills
                    // 1%.
                    float f_fillPercent = Mathf.Clamp(f_petStats - i_petStats, 0.01f, 1.0f);
                    // Cropping the source rectangle and the drawn width by the same fraction shows
                    // part of the fill texture rather than squashing it.
                    barFill.SrcRect = new GUIEngine.GUIRectangle(0, 0, barFill.Size.x * f_fillPercent, barFill.Size.y);
                    barFill.ASize = new Vector2(bar.Size.x * 0.5f * f_fillPercent, bar.Size.y * 0.6f);


                    bar.Layout.Add(barBackground, GUIEngine.GUILocation.CentreLeft, new Vector2(bar.Size.x * 0.4f, 0.0f));
                    bar.Layout.Add(barFill, GUIEngine.GUILocation.CentreLeft, new Vector2(bar.Size.x * 0.4f, 0.0f));

                }

                // The pet button takes 90% of the picture area and is built from the goody's id
                // and icon.
                PetButton petButton = new PetButton(titleAndPic.Size * 0.9f, (GameCodeShared.CatID)_goody.id,
                                                    new GUIEngine.GUIImage( _goody.GetIconImage() ));
                titleAndPic.Layout.Add(petButton, GUIEngine.GUILocation.CentreRight);

                #endregion Content1

                #region Content2
                // After the bars are laid out, the stat container is shifted right by 7.75% and
                // narrowed to 95% of its width.
                statBarContainer.AOffset = new Vector2(statBarContainer.Size.x * 0.0775f, 0.0f);
                statBarContainer.ASize = new Vector2(statBarContainer.Size.x * 0.95f, statBarContainer.Size.y); 

                //Collar Button
                GUIEngine.GUIImage back   = new GUIEngine.GUIImage(Rendering.ResTexture2D.Get("GUI_collar_btn"));
                GUIEngine.GUIImage glow   = new GUIEngine.GUIImage(Rendering.ResTexture2D.Get("GUI_collar_btn_select"));
                // The collar and pendant images are looked up as "GUI_" plus the name of the cub's
                // current Collar and Pendant values.
                GUIEngine.GUIImage collar = new GUIEngine.GUIImage(Rendering.ResTexture2D.Get("GUI_" + GameCodeShared.GameState.CubDataStore.GetCubData((GameCodeShared.CatID)_goody.id).Collar.ToString()));
                GUIEngine.GUIImage pend   = new GUIEngine.GUIImage(Rendering.ResTexture2D.Get("GUI_" + GameCodeShared.GameState.CubDataStore.GetCubData((GameCodeShared.CatID)_goody.id).Pendant.ToString()));

                Vector2 buttonSize = titleAndPic.Size * 0.45f;

                float desiredAspect = buttonSize.x / buttonSize.y;
                float imageAspect   = back.NativeSize.x / back.NativeSize.y;
                // Fits the button to the backing image's aspect inside 45% of the picture area.
                // Example: a 200x100 box (aspect 2) with a 1.5-aspect image becomes 150x100, and a
                // 100x100 box with the same image becomes 100x66.7.
                buttonSize = (desiredAspect >= imageAspect ? new Vector2(imageAspect * buttonSize.y, buttonSize.y) : new Vector2(buttonSize.x, buttonSize.x / imageAspect)) ;
                float nameOffset = buttonSize.y * 0.7f;

                // Both buttons share this size, and nameOffset is 70% of its height.
                StandardButton collarButton = new StandardButton(buttonSize, back, glow, collar, nameOffset);
                
                collarButton.ButtonReleased +=
                    (object _sender, GUIEngine.GUIButton.ButtonEventArgs _args) =>
                                                          {
                                                              GUI.ShowCollarSelection((GameCodeShared.CatID)_goody.id);
                                                          };
                
                buttonContainer.Layout.Add(collarButton, GUIEngine.GUILocation.CentreLeft, new Vector2(0.025f * buttonContainer.Size.x, buttonContainer.Size.y * -0.05f));

                //Pendant Button
                back   = new GUIEngine.GUIImage(Rendering.ResTexture2D.Get("GUI_pendant_btn"));
                glow   = new GUIEngine.GUIImage(Rendering.ResTexture2D.Get("GUI_pendant_btn_select"));

                StandardButton pendantButton = new StandardButton(buttonSize, back, glow, pend, nameOffset);

                pendantButton.ButtonReleased +=
                   (object _sender, GUIEngine.GUIButton.ButtonEventArgs _args) =>

                                                       {
                                                           // A pendant needs a collar, so with no collar a
                                                           // popup explains that pendants are unavailable
                                                           // instead of opening the selection.
                                                           if (GameCodeShared.GameState.CubDataStore.GetCubData((GameCodeShared.CatID)_goody.id).Collar == GameCodeShared.UnlockableItemID.Collar_None)
                                                           {
                                                               GUI.ShowPendantUnavailablePopup((GameCodeShared.CatID)_goody.id);
                                                           }
                                                           else
                                                           {
                                                               GUI.ShowPendantSelection((GameCodeShared.CatID)_goody.id);

                                                           }

                                                       };


                // The pendant button is placed to the right and lowered by 1.05 collar heights, so
                // the two buttons are staggered.
                buttonContainer.Layout.Add(pendantButton, GUIEngine.GUILocation.CentreRight, new Vector2(-0.025f * buttonContainer.Size.x, collarButton.Size.y * 1.05f + buttonContainer.Size.y * -0.05f));
                // A star marks the button while any unlocked pendant, or collar below, has never
                // been played.
                if (HasNewPendants())
                {
                    GUIEngine.GUIImage newFlag = new GUIEngine.GUIImage(Rendering.ResTexture2D.Get("GUI_icon_star"));
                    newFlag.ASize = new Vector2(pendantButton.Size.y * 0.5f, pendantButton.Size.y * 0.5f);
                    pendantButton.Layout.Add(newFlag, GUIEngine.GUILocation.TopRight, new Vector2(newFlag.Size.x * 0.25f, -newFlag.Size.y * 0.25f));
                }

                if (HasNewCollars())
                {
                    GUIEngine.GUIImage newFlag = new GUIEngine.GUIImage(Rendering.ResTexture2D.Get("GUI_icon_star"));
                    newFlag.ASize = new Vector2(collarButton.Size.y * 0.5f, collarButton.Size.y * 0.5f);
                    collarButton.Layout.Add(newFlag, GUIEngine.GUILocation.TopRight, new Vector2(newFlag.Size.x * 0.25f, -newFlag.Size.y * 0.25f));
                }


                #endregion Content2

            }//ConstructPetItem

            //---------------------------------------------------------------------------------
            private bool HasNewPendants()
            {
                // Scans the pendant id range inclusively. It is true as soon as one unlocked
                // pendant has a PlayCount of 0, and false if none qualify or none are unlocked.
                for (int i_ID = (int)GameCodeShared.IDs.FirstPendant; i_ID <= (int)GameCodeShared.IDs.LastPendant; ++i_ID)
                {
                    if (GameCodeShared.GameState.UnlockedItems.ContainsKey((GameCodeShared.UnlockableItemID)i_ID) &&
                        GameCodeShared.GameState.UnlockedItems[(GameCodeShared.UnlockableItemID)i_ID].PlayCount == 0)
                        return true;
                }
                return false;
            }

            //---------------------------------------------------------------------------------
            private bool HasNewCollars()
            {
                // Same scan as HasNewPendants over the collar id range.
                for (int i_ID = (int)GameCodeShared.IDs.FirstCollar; i_ID <= (int)GameCodeShared.IDs.LastCollar; ++i_ID)
                {
                    if (GameCodeShared.GameState.UnlockedItems.ContainsKey((GameCodeShared.UnlockableItemID)i_ID) &&
                        GameCodeShared.GameState.UnlockedItems[(GameCodeShared.UnlockableItemID)i_ID].PlayCount == 0)
                        return true;
                }
                return false;
            }

            //-------------------------------------------------------------------------------
            private void ConstructStoreItem(ShopGoody _goody)
            {
                GUIEngine.GUIContainer baseContainer = new GUIEngine.GUIContainer();
                // The store layout uses 95% of the page width and 92% of its height, with no text
                // padding.
                baseContainer.RSize = new Vector2(0.95f, 0.92f);
                baseContainer.TextPadding = Vector2.zero;

                Background = new GUIEngine.GUIImage(_goody.GetDescriptionBacking());
                Layout.Add(baseContainer, GUIEngine.GUILocation.Centre);

                //Title
                GUIEngine.GUIContainer titleBar = new GUIEngine.GUIContainer(new GUIEngine.GUIRectangle(0.0f, 0.0f, baseContainer.Size.x, baseContainer.Size.y * 0.2f));
                // The icon box is a square whose side is 30% of the content width.
                GUIEngine.GUIContainer iconContainer = new GUIEngine.GUIContainer(new GUIEngine.GUIRectangle(0.0f, 0.0f, baseContainer.Size.x * 0.3f, baseContainer.Size.x * 0.3f));


                //Base description
                GUIEngine.GUIContainer descriptionBox;

                // Items tied to a location leave room at the bottom for a requirement row.
                // Example: with a content height of 400 the title is 80, so the box is 280 high
                // (400 - (80 + 40)) without a location, or 240 high (400 - (80 + 80)) and raised
                // by 64 with one.
                if (_goody.unlockableLocationID == GameCodeShared.UnlockableItemID.Unlockable_None)
                {
                    descriptionBox = new GUIEngine.GUIContainer(new GUIEngine.GUIRectangle(0.0f, 0.0f, baseContainer.Size.x * 0.52f, baseContainer.Size.y - (titleBar.Size.y + baseContainer.Size.y * 0.1f)));
                    baseContainer.Layout.Add(descriptionBox, GUIEngine.GUILocation.BottomRight, new Vector2(-titleBar.Size.y * 0.25f, -titleBar.Size.y * 0.25f));
                }
                else
                {
                    descriptionBox = new GUIEngine.GUIContainer(new GUIEngine.GUIRectangle(0.0f, 0.0f, baseContainer.Size.x * 0.52f, baseContainer.Size.y - (titleBar.Size.y + baseContainer.Size.y * 0.2f)));
                    baseContainer.Layout.Add(descriptionBox, GUIEngine.GUILocation.BottomRight, new Vector2(-titleBar.Size.y * 0.25f, -titleBar.Size.y * 0.8f));
                }

                // The description is built after the box is sized, so its line count reflects the
                // box's width.
                ConstructDescriptionBox(ref descriptionBox, _goody);

                //Bonus box
                bool bonus = false;

                // The bonus strip is 42% of the width and 10% of the width tall, in the
                // bottom-left corner.
                GUIEngine.GUIContainer bonusContainer = new GUIEngine.GUIContainer(new GUIEngine.GUIRectangle(0.0f, 0.0f, baseContainer.Size.x * 0.42f, baseContainer.Size.x * 0.1f));
                baseContainer.Layout.Add(bonusContainer, GUIEngine.GUILocation.BottomLeft, new Vector2(titleBar.Size.y * 0.3f, -titleBar.Size.y * 0.25f));
                // ConstructBonusBox reports whether any bonuses were drawn, which decides where
                // the icon goes and whether the location row fits.
                ConstructBonusBox(ref bonusContainer, _goody, out bonus);

                // When the lower left is in use, for bonuses or for these categories, the icon
                // sits just under the title. Otherwise it is centred vertically in the space below
                // the title.
                if (bonus || _goody.category == Shop.MainCategory.Avatar || _goody.category == Shop.MainCategory.PendantsCollars ||
                    (_goody.category == Shop.MainCategory.Pets && _goody.unlockableLocationID != GameCodeShared.UnlockableItemID.Unlockable_None))
                {
                    baseContainer.Layout.Add(iconContainer, GUIEngine.GUILocation.TopLeft, new Vector2(baseContainer.Size.x * 0.25f - iconContainer.Size.x * 0.5f, titleBar.Size.y));
                    ConstructIconBox(ref iconContainer, _goody);
                }
                else
                {
                    // Example: with a content height of 400, a title of 80 and an icon of 150, the
                    // y offset is 200 - 75 + 40 = 165.
                    baseContainer.Layout.Add(iconContainer, GUIEngine.GUILocation.TopLeft, new Vector2(baseContainer.Size.x * 0.25f - iconContainer.Size.x * 0.5f, baseContainer.Size.y * 0.5f - iconContainer.Size.y * 0.5f + titleBar.Size.y * 0.5f));
                    ConstructIconBox(ref iconContainer, _goody);
                }

                // The location requirement row uses the same bottom-left space as bonuses, so it
                // is shown only when there are no bonuses.
                if (!bonus && _goody.unlockableLocationID != GameCodeShared.UnlockableItemID.Unlockable_None)
                {
                    GUIEngine.GUIText reqLoc = new GUIEngine.GUIText(GUIFonts.Smaller, GUI.Local("GUI_Requires_Location"));
                    GUIEngine.GUIText islandName = new GUIEngine.GUIText(GUIFonts.Small, GUI.Local(_goody.unlockableLocationID.ToString()));
                    GUIEngine.GUIImage islandIcon = new GUIEngine.GUIImage(Rendering.ResTexture2D.Get("GUI_" + _goody.unlockableLocationID.ToString()));

                    islandName.Colour = GUIEngine.GUIColour.Yellow;

                    // The island icon is square and as tall as the two text lines together, with
                    // the name's height given a 1.25 weight.
                    islandIcon.ASize = new Vector2(reqLoc.Size.y + islandName.Size.y * 1.25f, reqLoc.Size.y + islandName.Size.y * 1.25f);

                    baseContainer.Layout.Add(reqLoc, GUIEngine.GUILocation.BottomLeft, new Vector2(titleBar.Size.y * 0.5f + islandIcon.Size.x * 0.85f, -titleBar.Size.y * 0.25f - islandName.Size.y));
                    baseContainer.Layout.Add(islandName, GUIEngine.GUILocation.BottomLeft, new Vector2(titleBar.Size.y * 0.5f + islandIcon.Size.x * 0.85f, -titleBar.Size.y * 0.25f));
                    baseContainer.Layout.Add(islandIcon, GUIEngine.GUILocation.BottomLeft, new Vector2(titleBar.Size.y * 0.25f, -titleBar.Size.y * 0.25f));
                }

                // The title bar is added last and filled after it is placed.
                baseContainer.Layout.Add(titleBar, GUIEngine.GUILocation.Top);
                ConstructHeaderBox(ref titleBar, _goody);
            }

            //---------------------------------------------------------------------------
            private void ConstructHeaderBox(ref GUIEngine.GUIContainer o_container,
                                            ShopGoody _goody)
            {
                // Pets show "name - breed". Every other type shows only the name.
                string itemName = _goody.type == ShopGoody.GoodyType.Pets ? string.Format("{0} - {1}", _goody.GetItemName(), _goody.GetPetBreed()) : _goody.GetItemName();

                GUIEngine.GUIText title = new GUIEngine.GUIText(GUIFonts.Medium, itemName);

                o_container.Layout.Add(title, GUIEngine.GUILocation.Centre);
            }

            //---------------------------------------------------------------------------
            private void ConstructIconBox(ref GUIEngine.GUIContainer o_container,
                                          ShopGoody _goody)
            {
                GUIEngine.GUIImage icon = GetIconImage(_goody);
                // The icon is fitted within the box's width and height before it is centred.
                icon.AFit(o_container.Size.x, o_container.Size.y, 1.0f);

                o_container.Layout.Add(icon, GUIEngine.GUILocation.Centre);
            }

            //---------------------------------------------------------------------------
            private void ConstructPetDescriptionBox(ref GUIEngine.GUIContainer o_container,
                                                    ShopGoody _goody)
            {
                string itemDescription = _goody.GetItemDescription();
                string PetBreed = _goody.GetPetBreed();

                // The two newlines give the box three lines. The first is styled with the breed in
                // the small font, and the last with the description in the smaller font.
                string topBuffer = "\n\n";

                GUIEngine.GUIScrollingTextBox description = new GUIEngine.GUIScrollingTextBox(o_container, new GUIEngine.GUIText(GUIFonts.Small, topBuffer), null, null, true, GUIEngine.GUIScrollingTextBox.Alignment.Left);
                description.SetLineStyle(0, PetBreed, GUIFonts.Small, GUIEngine.GUIColour.White);
                description.SetLineStyle(description.GetNumberOfLines() - 1, itemDescription, GUIFonts.Smaller, GUIEngine.GUIColour.White);
                description.ShowBackground();
                description.Interactive = true;

                o_container.Layout.Add(description, GUIEngine.GUILocation.Centre);
            } //ConstructPetDescriptionBox

            //------------------------------------------------------------------------
            private void ConstructDescriptionBox(ref GUIEngine.GUIContainer o_container,
                                                 ShopGoody _goody)
            {
                string itemDescription = _goody.GetItemDescription();

                bool bPlace0IsChallenge = false;
                string itemLocation0 = string.Empty;
                string itemLocation1 = string.Empty;
                // Fills the challenge flag and both location strings. The defaults stay empty when
                // the goody has no unlock information.
                _goody.GetItemAreaDescription(ref bPlace0IsChallenge, ref itemLocation0, ref itemLocation1);

                GUIEngine.GUIScrollingTextBox description;

                // Unlock details are appended only when at least one location string is non-empty.
                if (!string.IsNullOrEmpty(itemLocation0) || !string.IsNullOrEmpty(itemLocation1))
                {
                    // When place 0 is not a challenge, both a "Challenge" heading with location 0
                    // and a "Location" heading with location 1 are appended.
                    if (!bPlace0IsChallenge)
                    {
                        itemDescription += string.Format("\n\n{0}:\n", GUI.Local("Challenge"));

                        description = new GUIEngine.GUIScrollingTextBox(o_container, new GUIEngine.GUIText(GUIFonts.Small, itemDescription), null, null, true, GUIEngine.GUIScrollingTextBox.Alignment.Centred);
                        int[] yellowLines = new int[2];
                        yellowLines[0] = description.GetNumberOfLines() - 2;

                        itemDescription += string.Format("{0}\n{1}:\n", itemLocation0, GUI.Local("Location"));
                        description.SetText(itemDescription);
                        // The same trick finds the "Location" heading after location 0 and that
                        // heading are appended.
                        yellowLines[1] = description.GetNumberOfLines() - 2;

                        itemDescription += string.Format("{0}", itemLocation1);
                        description.SetText(itemDescription);
                        // The scroll bar is refreshed after the final text so it covers the full
                        // length before the headings are styled.
                        description.RefreshScrollBar();

                        description.SetLineStyle(yellowLines[0], GUIFonts.Small, GUIEngine.GUIColour.Yellow);
                        description.SetLineStyle(yellowLines[1], GUIFonts.Small, GUIEngine.GUIColour.Yellow);

                    }
                    else
                    {
                        // Otherwise only an "Island" heading and location 1 are appended. Location
                        // 0 is not shown.
                        itemDescription += string.Format("\n\n{0}:\n", GUI.Local("Island"));

                        description = new GUIEngine.GUIScrollingTextBox(o_container, new GUIEngine.GUIText(GUIFonts.Small, itemDescription), null, null, true, GUIEngine.GUIScrollingTextBox.Alignment.Centred);
                        // As above, the heading is second from last because the text ends with a
                        // newline.
                        int yellowLine = description.GetNumberOfLines() - 2;

                        itemDescription += string.Format("{0}", itemLocation1);
                        description.SetText(itemDescription);
                        description.RefreshScrollBar();

                        description.SetLineStyle(yellowLine, GUIFonts.Small, GUIEngine.GUIColour.Yellow);

                    }

                }
                else
                {
                    // only show center aligned desc for text w.o unlock info appended at the end
                    description = new GUIEngine.GUIScrollingTextBox(o_container, new GUIEngine.GUIText(GUIFonts.Small, itemDescription), null, null, true, GUIEngine.GUIScrollingTextBox.Alignment.Centred);

                }


                description.ShowBackground();
                description.Interactive = true;

                o_container.Layout.Add(description, GUIEngine.GUILocation.Top);
            }

            //-----------------------------------------------------------------------------
            private void ConstructBonusBox(ref GUIEngine.GUIContainer o_container,
                                           ShopGoody _goody,
                                           out bool   _hasBonus)
            {
                // Only unlockables and the three stackable types are looked up in the shop items,
                // and each uses its own id enum.
                GameCodeShared.ShopItem shopItem = null;

                switch (_goody.type)
                {
                    case ShopGoody.GoodyType.Unlockable:
                        shopItem = GameCodeShared.ShopItem.Get((GameCodeShared.UnlockableItemID)_goody.id);
                        break;
                    case ShopGoody.GoodyType.FoodStackable:
                    case ShopGoody.GoodyType.WaterStackable:
                    case ShopGoody.GoodyType.TreatStackable:
                        shopItem = GameCodeShared.ShopItem.Get((GameCodeShared.StackableItemID)_goody.id);
                        break;
                    default:
                        shopItem = null;
                        break;
                }

                // No bonus is reported for other types, for an item that was not found, or for an
                // item with zero bonuses. In that case the container is left empty.
                if ((_goody.type != ShopGoody.GoodyType.Unlockable) &&
                    (_goody.type != ShopGoody.GoodyType.FoodStackable) &&
                    (_goody.type != ShopGoody.GoodyType.WaterStackable) &&
                    (_goody.type != ShopGoody.GoodyType.TreatStackable) ||
                    (shopItem == null) || (shopItem.GetNumBonuses() == 0))
                {
                    _hasBonus = false;
                    return;
                }
                else
                    _hasBonus = true;


                // Each bonus gets a slot one third of the strip wide, and the array holds three
                // slots.
                GUIEngine.GUIRectangle bonusRect = new GUIEngine.GUIRectangle(0.0f, 0.0f, o_container.Size.x / 3, o_container.Size.y);
                GUIEngine.GUIContainer[] bonusContainer = new GUIEngine.GUIContainer[3];

                int i_N = shopItem.GetNumBonuses();
                System.Collections.Generic.List<GameCodeShared.Bonus> bonusList = shopItem.GetBonuses();

                for (int i = 0; i < i_N; ++i)
                {
                    bonusContainer[i] = new GUIEngine.GUIContainer(bonusRect);

                    // Centres the row of slots. With three bonuses of width w the offsets are -w,
                    // 0 and +w. With two they are -w/2 and +w/2, and with one the offset is 0.
                    float f_offset = i * bonusRect.Width + bonusRect.Width * 0.5f - i_N * bonusRect.Width * 0.5f;
                    o_container.Layout.Add(bonusContainer[i], GUIEngine.GUILocation.Centre, new Vector2(f_offset, 0.0f));

                    GameCodeShared.Bonus current = bonusList[i];

                    GUIEngine.GUIImage img = new GUIEngine.GUIImage(current.GetBonusIcon());
                    img.AFit(bonusContainer[i].Size.x, bonusContainer[i].Size.y, 1.0f);

                    GUIEngine.GUIContainer inner = new GUIEngine.GUIContainer(new GUIEngine.GUIRectangle(0.0f, 0.0f, bonusContainer[i].Size.x * 1.5f, bonusContainer[i].Size.y * 1.2f));
                    inner.TextPadding = Vector2.zero;
                    bonusContainer[i].Layout.Add(inner, GUIEngine.GUILocation.Centre);

                    GUIEngine.GUIText value;
                    // Values are fractions shown as percentages. For example, 0.25 becomes "+25%",
                    // 0 becomes "+0%" and -0.1 becomes "-10%", because a negative number already
                    // carries its sign.
                    if (current.Value >= 0.0f)
                        value = new GUIEngine.GUIText(GUIFonts.Smaller, "+" + (100.0f * current.Value).ToString() + "%");
                    else
                        value = new GUIEngine.GUIText(GUIFonts.Smaller, (100.0f * current.Value).ToString() + "%");

                    value.Colour = GUIEngine.GUIColour.YellowGreen;

                    // The percentage sits at the bottom of an inner area 1.5 times as wide and 1.2
                    // times as tall as the slot, so it can extend past the icon.
                    inner.Layout.Add(value, GUIEngine.GUILocation.Bottom, new Vector2(0.0f, value.Size.y * 0.25f));

                    bonusContainer[i].Layout.Add(img, GUIEngine.GUILocation.Centre);
                }
            } //ConstructBonusBox

            //------------------------------------------------------------------------------
            private GUIEngine.GUIImage GetIconImage(ShopGoody _goody)
            {
                // Returns a new image each call, so every caller can size and place its own copy.
                return new GUIEngine.GUIImage(_goody.GetIconImage());
            } //GetIconImage

        } // ItemPage


    } //ItemDescription
} //FrontEnd
