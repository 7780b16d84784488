/*
 * Builds the contents of the shared list-selection screen for several menus: stage props, stage
 * background and foreground scenery, food, drink, treat and cleaning care items, owned collars and
 * pendants, and the friends list. Each builder gathers item IDs from a GameState collection or a
 * fixed inclusive ID range and filters them by range, ownership or player level. It wraps each
 * item in a ShopCardButton or GUIScrollingListButton that carries its prices, level and flags,
 * then passes the list to GUI.ListSelectionScreen.SetContents, often after setting the screen's
 * back and exit actions. Buying happens either through a direct-purchase handler attached to each
 * card or through the item description screen with purchase and redeem callbacks. When the player
 * is short of the currency, those paths open a currency purchase screen; otherwise they unlock,
 * place or use the item. All state lives in GameState and the static GUI screens, not in this
 * class.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using System.Linq;
using GameCodeShared;
using Rendering;
using Networking;
using GUIEngine;
using InAppPurchase;
using UnityEngine;
using SocialNetworking;
using GUIText = GUIEngine.GUIText;
namespace FrontEnd
{
    /// <summary>
    /// Static helper with no fields of its own; every builder rewrites shared screen state such as
    /// backAction, so the last builder called decides how the list screen behaves.
    /// </summary>
    public static class ListSelectionFiller
    {
        /// <summary>
        /// This Creates the stage roster with what items they have unlocked and what they have not
        /// </summary>
        /// <param name="_selectedCallback">The callback to use for the buttons</param>
        public static void CreateStageRoster( StageEditorGUI.StageItemSelectedCallback _selectedCallback )
        {
            // Walks every stage collection and every prop inside it, so props from all collections
            // end up in one list that is sorted at the end.
            string[] collectionIds = StageGame.Stage.GetCollectionIds();
            // The groove size chosen on the current stage is the upper bound for prop size; any
            // prop whose size enum is larger than it is left out of the roster.
            StageGame.StageItem.StageItemSize stageItemSize = StageGame.Stage.Get().GetSelectedGrooveSize();
            List<GUIScrollingListButton> buttons = new List<GUIScrollingListButton>();
            foreach( string collectionId in collectionIds )
            {
                StageGame.StageCollection stageCollection = StageGame.Stage.GetStageCollection( collectionId );
                foreach( StageGame.StageItem item in stageCollection.m_collectionProps )
                {
                    if( item.m_itemSize > stageItemSize )
                    {
                        continue;
                    }
                    int itemId = (int)item.m_unlockableID;
                    ShopItem itemDefinition = GameCodeShared.ShopItem.Get( item.m_unlockableID );
                    // Props above the player's level plus Shop.LevelBias are hidden unless already
                    // owned; for example at level 5 with a bias of 2, props up to level 7 are
                    // listed, and a level 9 prop appears only if it is already unlocked.
                    if( itemDefinition.GetLevel() > GameState.PlayerStats.Level + Shop.LevelBias && !GameState.UnlockedItems.ContainsKey( item.m_unlockableID ) )
                    {
                        continue;
                    }
                    // Runs when the card is tapped: an owned prop goes straight to the caller's
                    // selection callback, while a prop not yet owned highlights its row and opens
                    // the description screen with two ways to buy it.
                    GUIButton.ButtonEventHandler onClickAction = ( _sender, _args ) =>
                    {
                        if( GameState.UnlockedItems.ContainsKey( item.m_unlockableID ) )
                        {
                            _selectedCallback( (UnlockableItemID)itemId );
                        }
                        else
                        {
                            // Coin purchase path. It spends the coins, plays the buy sound,
                            // unlocks the item and takes it out of the shop, then handles its
                            // challenges and finally reports the new item to the caller, so the
                            // callback sees it as already unlocked.
                            ItemDescription.ScreenAction purchaseAction = ( _goody ) =>
                            {
                                UnlockableItemID itemId2 = (UnlockableItemID)_goody.id;
                                GameState.SpendCoins( _goody.coinPrice, (uint)_goody.id );
                                GUI.PlayOneShot( GUISounds.ShopBuy );
                                GameState.UnlockAndRemoveFromShop( itemId2 );
                                ShopItem itemGoodyDefinition = ShopItem.Get( itemId2 );
                                // A null challenge list means the prop unlocks no challenges; an
                                // empty list skips both the notification and the unlock loop.
                                if( itemGoodyDefinition.m_unlockChallengeIDs != null )
                                {
                                    if( itemGoodyDefinition.m_unlockChallengeIDs.Count > 0 )
                                    {
                                        // Only the first challenge ID is queued on
                                        // UnlockManager.NewChallenges, paired with the prop, even
                                        // when the prop lists several challenges.
                                        UnlockManager.ChallengeUnlockDescription unlock = new UnlockManager.ChallengeUnlockDescription();
                                        unlock.challenge = itemGoodyDefinition.m_unlockChallengeIDs[0];
                                        unlock.item = itemId2;
                                        UnlockManager.NewChallenges.Enqueue( unlock );
                                    }
                                    // Every listed challenge not yet in UnlockedChallenges is
                                    // unlocked, so a challenge that is already unlocked or listed
                                    // twice is unlocked only once.
                                    for( int i = 0; i < itemGoodyDefinition.m_unlockChallengeIDs.Count; i++ )
                                    {
                                        if( !GameState.UnlockedChallenges.ContainsKey( itemGoodyDefinition.m_unlockChallengeIDs[i] ) )
                                        {
                                            GameState.UnlockChallenge( itemGoodyDefinition.m_unlockChallengeIDs[i] );
                                        }
                                    }
                                }
                                _selectedCallback( itemId2 );
                            };
                            // Gem counterpart of the coin purchase above: the same steps in the
                            // same order, but it spends gemPrice through GameState.SpendGems.
                            ItemDescription.ScreenAction redeemAction = ( _goody ) =>
                            {
                                UnlockableItemID itemId2 = (UnlockableItemID)_goody.id;
                                GameState.SpendGems( _goody.gemPrice, (uint)_goody.id );
                                GUI.PlayOneShot( GUISounds.ShopBuy );
                                GameState.UnlockAndRemoveFromShop( itemId2 );
                                ShopItem itemGoodyDefinition = ShopItem.Get( itemId2 );
                                if( itemGoodyDefinition.m_unlockChallengeIDs != null )
                                {
                                    if( itemGoodyDefinition.m_unlockChallengeIDs.Count > 0 )
                                    {
                                        UnlockManager.ChallengeUnlockDescription unlock = new UnlockManager.ChallengeUnlockDescription();
                                        unlock.challenge = itemGoodyDefinition.m_unlockChallengeIDs[0];
                                        unlock.item = itemId2;
                                        UnlockManager.NewChallenges.Enqueue( unlock );
                                    }
                                    for( int i = 0; i < itemGoodyDefinition.m_unlockChallengeIDs.Count; i++ )
                                    {
                                        if( !GameState.UnlockedChallenges.ContainsKey( itemGoodyDefinition.m_unlockChallengeIDs[i] ) )
                                        {
                                            GameState.UnlockChallenge( itemGoodyDefinition.m_unlockChallengeIDs[i] );
                                        }
                                    }
                                }
                                _selectedCallback( itemId2 );
                            };
                            // The row is highlighted before the description screen opens, so the
                            // list shows which prop is being looked at when the player comes back.
                            GUI.ListSelectionScreen.SetSelectedByIndex( GUI.ListSelectionScreen.GetItemIndexWithElementId( itemId ) );
                            // Both callbacks are handed over and the description screen decides
                            // which one to run; neither runs here.
                            GUI.ShopScreen.SetupUpAndOpenDescriptionProps( GUI.Local( "StageProps" ), itemId, purchaseAction, redeemAction );
                        }
                    };

                    // The goody carries the raw coin and gem costs from the shop definition, with
                    // no sale discount applied, unlike the care item lists further down.
                    ShopGoody goody = new ShopGoody( (int)item.m_unlockableID, itemDefinition.Cost_Coins, itemDefinition.Cost_Gems, ShopGoody.GoodyType.Unlockable );
                    bool sold = GameState.UnlockedItems.ContainsKey( item.m_unlockableID );
                    GUIText text = new GUIText( GUIFonts.Small, GUI.Local( item.m_unlockableID.ToString() ) );
                    // StageDirectPurchase is attached to every card, but the click action is null
                    // for owned props, and the last argument is false for them, so owned cards
                    // only take the direct path.
                    ShopCardButton button = new ShopCardButton( StageDirectPurchase, sold ? null : onClickAction, text, new GUIImage( ResTexture2D.Get( "GUI_" + item.m_unlockableID.ToString() ) ), goody.id, ShopGoody.GoodyType.Unlockable, !sold );
                    button.GemPrice = goody.gemPrice;
                    button.CoinPrice = goody.coinPrice;
                    button.Sold = sold;
                    // The card's Level is read later by SortStageButtons and by the level gate in
                    // StageDirectPurchase.
                    button.Level = itemDefinition.GetLevel();
                    buttons.Add( button );
                }
            }
            // Sorting happens only after all collections are gathered, so the final order comes
            // from SortStageButtons rather than from collection order.
            buttons.Sort( SortStageButtons );
            GUI.ListSelectionScreen.SetContents( GUI.Local( "StageProps" ), buttons, ListSelection.BottomBarType.Counters, null );
        }

        public static void CreateStageSceneryRoster( Shop.SubCategory _category, StageEditorGUI.StageItemSelectedCallback _selectedCallback )
        {
            // Convenience overload that passes Unlockable_None as the focused item, so a card is
            // highlighted only if an ID in the range equals Unlockable_None.
            CreateStageSceneryRoster( _category, _selectedCallback, UnlockableItemID.Unlockable_None );
        }

        /// <summary>
        /// Lists every background or foreground in a fixed ID range; any other sub-category returns
        /// at once and leaves the list screen as it was.
        /// </summary>
        public static void CreateStageSceneryRoster( Shop.SubCategory _category, StageEditorGUI.StageItemSelectedCallback _selectedCallback, UnlockableItemID _focusedItem )
        {
            int structureStartIndex = 0;
            int structureEndIndex = 0;
            string title = string.Empty;

            if( _category == Shop.SubCategory.StageBackground )
            {
                title = GUI.Local( "StageBackground" );
                // Both range ends are inclusive IDs taken from the IDs table and cast to int so
                // the loop below can step through them.
                structureStartIndex = (int)IDs.FirstStageBackground;
                structureEndIndex = (int)IDs.LastStageBackground;
            }
            else if( _category == Shop.SubCategory.StageForeground )
            {
                title = GUI.Local( "StageForeground" );
                structureStartIndex = (int)IDs.FirstStageForeground;
                structureEndIndex = (int)IDs.LastStageForeground;
            }
            else{ return; }

            List<GUIScrollingListButton> buttons = new List<GUIScrollingListButton>();
            GUIScrollingListButton focusedButton = null;
            // Inclusive walk over the range; for example with a start of 10 and an end of 12, IDs
            // 10, 11 and 12 are each checked.
            for( int itemId = structureStartIndex; itemId <= structureEndIndex; itemId++ )
            {
                UnlockableItemID itemUID = (UnlockableItemID)itemId;
                GameCodeShared.ShopItem itemDefinition = GameCodeShared.ShopItem.Get( itemUID );
                GUIText text = new GUIText( GUIFonts.Small, GUI.Local( itemUID.ToString() ) );
                Texture2D buttonImage;
                string resName = "GUI_" + itemUID.ToString();
                
                // Any exception while loading the item's texture swaps in the GUI_Empty texture,
                // so a missing image never stops the list from being built.
                try
                {
                    buttonImage = ResTexture2D.Get( resName );
                }
                catch
                {
                    buttonImage = ResTexture2D.Get( "GUI_Empty" );
                }


                GUIButton.ButtonEventHandler onClickAction = null;
                // The whole card, not just its click action, is built inside this check, so an
                // item above the player's level plus Shop.LevelBias that is not owned gets no card
                // at all.
                if( itemDefinition.GetLevel() <= GameState.PlayerStats.Level + Shop.LevelBias || GameState.UnlockedItems.ContainsKey( itemUID ) )
                {
                    onClickAction = ( _sender, _args ) =>
                    {
                        if( GameState.UnlockedItems.ContainsKey( itemUID ) )
                        {
                            _selectedCallback( itemUID );
                        }
                        else
                        {
                            // Unlike the prop roster, this coin path plays no sound and queues no
                            // new-challenge notice; it spends, unlocks, unlocks each missing
                            // challenge and then calls back.
                            ItemDescription.ScreenAction purchaseAction = ( _goody ) =>
                            {
                                UnlockableItemID itemId2 = (UnlockableItemID)_goody.id;
                                GameState.SpendCoins( _goody.coinPrice, (uint)_goody.id );
                                GameState.UnlockAndRemoveFromShop( itemId2 );
                                ShopItem itemGoodyDefinition = ShopItem.Get( itemId2 );
                                if( itemGoodyDefinition.m_unlockChallengeIDs != null )
                                {
                                    for( int i = 0; i < itemGoodyDefinition.m_unlockChallengeIDs.Count; i++ )
                                    {
                                        if( !GameState.UnlockedChallenges.ContainsKey( itemGoodyDefinition.m_unlockChallengeIDs[i] ) )
                                        {
                                            GameState.UnlockChallenge( itemGoodyDefinition.m_unlockChallengeIDs[i] );
                                        }
                                    }
                                }
                                _selectedCallback( itemId2 );
                            };
                            // Gem counterpart of the coin path above, with the same steps in the
                            // same order.
                            ItemDescription.ScreenAction redeemAction = ( _goody ) =>
                            {
                                UnlockableItemID itemId2 = (UnlockableItemID)_goody.id;
                                GameState.SpendGems( _goody.gemPrice, (uint)_goody.id );
                                GameState.UnlockAndRemoveFromShop( itemId2 );
                                ShopItem itemGoodyDefinition = ShopItem.Get( itemId2 );
                                if( itemGoodyDefinition.m_unlockChallengeIDs != null )
                                {
                                    for( int i = 0; i < itemGoodyDefinition.m_unlockChallengeIDs.Count; i++ )
                                    {
                                        if( !GameState.UnlockedChallenges.ContainsKey( itemGoodyDefinition.m_unlockChallengeIDs[i] ) )
                                        {
                                            GameState.UnlockChallenge( itemGoodyDefinition.m_unlockChallengeIDs[i] );
                                        }
                                    }
                                }
                                _selectedCallback( itemId2 );
                            };
                            // Opens the general description screen by item ID; unlike the prop
                            // roster, it does not move the list highlight first.
                            GUI.ShopScreen.SetUpAndOpenDescription( (int)itemUID, purchaseAction, redeemAction );
                        }
                    };

                    ShopGoody goody = new ShopGoody( (int)itemUID, itemDefinition.Cost_Coins, itemDefinition.Cost_Gems, ShopGoody.GoodyType.Unlockable );
                    bool sold = GameState.UnlockedItems.ContainsKey( itemUID );
                    // Reuses the label and the texture, or the fallback, prepared at the top of
                    // the loop; owned items again get no click action.
                    ShopCardButton button = new ShopCardButton( StageDirectPurchase, sold ? null : onClickAction, text, new GUIImage( buttonImage ), (int)itemUID, ShopGoody.GoodyType.Unlockable, !sold );
                    button.Sold = sold;
                    button.CoinPrice = goody.coinPrice;
                    button.GemPrice = goody.gemPrice;
                    button.Level = itemDefinition.GetLevel();
                    // if this is our focused item, apply the selected highlight
                    if (_focusedItem == itemUID)
                    {
                        // The reference is kept and passed to SetContents as the focused button,
                        // so it stays valid after the sort reorders the list.
                        button.isSelected = true;
                        focusedButton = button;
                    }
                    else
                    {
                        button.isSelected = false;
                    }
                    buttons.Add( button );
                }
            }
            // Sorting is done with the same comparison as the prop roster: level first, then
            // price, then ID.
            buttons.Sort( SortStageButtons );

            // hack to just flat out give us the one exit route we need in cases where the "ListSelectButtonAction" is not set, but we still want a guaranteed route back
            GUIButton.ButtonEventHandler backRoute = ( _sender, args ) =>
            {
                // Pops screens until the stage editor is on top again.
                GUI.ScreenManager.UnshowScreenTo(GUI.s_stageEditorScreen);
            };
            // Set before SetContents so the route is in place when the screen is shown.
            GUI.ListSelectionScreen.backAction = backRoute;
            GUI.ListSelectionScreen.SetContents( title, buttons, ListSelection.BottomBarType.Counters, null, false, focusedButton );
        }

        /// <summary>
        /// Direct-purchase handler for stage cards; the sender must be a ShopCardButton. An owned
        /// item is placed at once. An item not owned is bought with coins when it has a coin price
        /// and with gems otherwise, then placed. In every successful case it returns to the stage
        /// editor, marks the stage as edited and plays the placement sound.
        /// </summary>
        private static void StageDirectPurchase( object _directPurchaseSender, GUIButton.ButtonEventArgs _directPurchaseArgs )
        {

            ShopCardButton eventArgs = (ShopCardButton)_directPurchaseSender;
            // Owned items skip all payment and are placed as a prop on the current stage right
            // away.
            if( eventArgs.Sold )
            {
                StageGame.Stage.Get().SetProp( (GameCodeShared.UnlockableItemID)eventArgs.elementId );
                GUI.ScreenManager.UnshowScreenTo( GUI.s_stageEditorScreen );
                GUI.s_stageMainScreen.m_HasEdittedStage = true;
                Camera.main.audio.PlayOneShot( AudioLibrary.GetClip( "Stage_Prop_Place" ), Utils.AudioConfig.GetEffectVolume() );
            }
            else if( eventArgs.Level <= GameState.PlayerStats.Level )
            {
                // Reached only when the card level is at or below the player's level, with no
                // LevelBias, so a card shown only thanks to the bias does nothing here. A valid
                // coin price always wins, and gems are used only when the coin price is
                // INVALID_VALUE.
                if( eventArgs.CoinPrice != ShopItem.INVALID_VALUE )
                {
                    // For example a price of 300 coins with 250 in hand opens the coin purchase
                    // screen and spends nothing; the player has to tap the card again afterwards.
                    if( eventArgs.CoinPrice > GameState.Money )
                    {
                        InAppPurchaseManagerBase.Instance.ShowCoinPurchasingScreen( true );
                    }
                    else
                    {
                        // Spend, unlock and challenge unlocks run before SetProp, so the prop is
                        // already owned when it is placed.
                        GameState.SpendCoins( eventArgs.CoinPrice, (uint)eventArgs.elementId );
                        GameState.UnlockAndRemoveFromShop( (UnlockableItemID)eventArgs.elementId );
                        ShopItem itemGoodyDefinition = ShopItem.Get( (UnlockableItemID)eventArgs.elementId );
                        if( itemGoodyDefinition.m_unlockChallengeIDs != null )
                        {
                            for( int i = 0; i < itemGoodyDefinition.m_unlockChallengeIDs.Count; i++ )
                            {
                                if( !GameState.UnlockedChallenges.ContainsKey( itemGoodyDefinition.m_unlockChallengeIDs[i] ) )
                                {
                                    GameState.UnlockChallenge( itemGoodyDefinition.m_unlockChallengeIDs[i] );
                                }
                            }
                        }
                        // create the piece in Stage as soon as we purchase it
                        StageGame.Stage.Get().SetProp( (GameCodeShared.UnlockableItemID)eventArgs.elementId );
                        // roll back to the stage editor!
                        GUI.ScreenManager.UnshowScreenTo( GUI.s_stageEditorScreen );
                        // Flags the main stage screen so it knows the layout changed after the
                        // prop was placed.
                        GUI.s_stageMainScreen.m_HasEdittedStage = true;
                        Camera.main.audio.PlayOneShot( AudioLibrary.GetClip( "Stage_Prop_Place" ), Utils.AudioConfig.GetEffectVolume() );
                    }
                }
                else
                {
                    // Gem path, reached only when the coin price is INVALID_VALUE; the same
                    // short-of-funds rule applies with the gem purchase screen.
                    if( eventArgs.GemPrice > GameState.Gems )
                    {
                        InAppPurchaseManagerBase.Instance.ShowGemPurchasingScreen( true );
                    }
                    else
                    {
                        GameState.SpendGems( eventArgs.GemPrice, (uint)eventArgs.elementId );
                        GameState.UnlockAndRemoveFromShop( (UnlockableItemID)eventArgs.elementId );
                        ShopItem itemGoodyDefinition = ShopItem.Get( (UnlockableItemID)eventArgs.elementId );
                        if( itemGoodyDefinition.m_unlockChallengeIDs != null )
                        {
                            for( int i = 0; i < itemGoodyDefinition.m_unlockChallengeIDs.Count; i++ )
                            {
                                if( !GameState.UnlockedChallenges.ContainsKey( itemGoodyDefinition.m_unlockChallengeIDs[i] ) )
                                {
                                    GameState.UnlockChallenge( itemGoodyDefinition.m_unlockChallengeIDs[i] );
                                }
                            }
                        }
                        // create the piece in Stage as soon as we purchase it
                        StageGame.Stage.Get().SetProp( (GameCodeShared.UnlockableItemID)eventArgs.elementId );
                        // roll back to the stage editor!
                        GUI.ScreenManager.UnshowScreenTo( GUI.s_stageEditorScreen );
                        // Same follow-up as the coin path: mark the stage edited and play the
                        // placement sound.
                        GUI.s_stageMainScreen.m_HasEdittedStage = true;
                        Camera.main.audio.PlayOneShot( AudioLibrary.GetClip( "Stage_Prop_Place" ), Utils.AudioConfig.GetEffectVolume() );

                    }
                }
            }
        }

        /// <summary>
        /// Comparison for List.Sort. Anything that is not a ShopCardButton goes after a card. Cards
        /// are ordered by level, then by coin price when both have one, then by gem price when both
        /// have one, then coin items before gem-only items, then by ID.
        /// </summary>
        private static int SortStageButtons( GUIScrollingListButton _a, GUIScrollingListButton _b )
        {
            ShopCardButton aCard = _a as ShopCardButton;
            if( aCard == null )
            {
                // When neither side is a card this still returns 1, so non-card buttons have no
                // defined order among themselves.
                return 1;
            }

            ShopCardButton bCard = _b as ShopCardButton;
            if( bCard == null )
            {
                return -1;
            }
            if( aCard.Level != bCard.Level )
            {
                return aCard.Level.CompareTo( bCard.Level );
            }
            // For example two level 3 cards priced 100 and 50 coins sort with the 50-coin card
            // first.
            if( aCard.CoinPrice != ShopItem.INVALID_VALUE && bCard.CoinPrice != ShopItem.INVALID_VALUE )
            {
                return aCard.CoinPrice.CompareTo( bCard.CoinPrice );
            }
            if( aCard.GemPrice != ShopItem.INVALID_VALUE && bCard.GemPrice != ShopItem.INVALID_VALUE )
            {
                return aCard.GemPrice.CompareTo( bCard.GemPrice );
            }
            if( aCard.CoinPrice != ShopItem.INVALID_VALUE && bCard.GemPrice != ShopItem.INVALID_VALUE )
            {
                return -1;
            }
            // For example a gem-only card A against a coin card B returns 1, putting B first; the
            // mirror case above returns -1.
            if( aCard.GemPrice != ShopItem.INVALID_VALUE && bCard.CoinPrice != ShopItem.INVALID_VALUE )
            {
                return 1;
            }
            // The last tie-break keeps the order stable for cards with the same level and no
            // comparable prices.
            return aCard.ID.CompareTo( bCard.ID );
        }

        /// <summary>
        /// Marks the owned unlockables within the specified range as viewed
        /// </summary>
        /// <param name="_startIndex">The lower bound of items to be viewed</param>
        /// <param name="_endIndex">The exclusive upper bound of items to be viewed</param>
        public static void ViewOwnedUnlockables( UnlockableItemID _startIndex, UnlockableItemID _endIndex )
        {
            // The end ID is excluded; for example with start 20 and end 23, IDs 20, 21 and 22 are
            // checked, and only those found in UnlockedItems are marked viewed.
            for( int i = (int)_startIndex; i < (int)_endIndex; i++ )
            {
                UnlockableItemID carableItem = (UnlockableItemID)i;
                if( GameState.UnlockedItems.ContainsKey( carableItem ) )
                {
                    GameState.UnlockedItems[carableItem].View();
                }
            }
        }

        /// <summary>
        /// This automatically creates a list of all food, drink or treat items.
        /// </summary>
        /// <param name="_type">The type of "care" item to create a list of, FoodStackable, WaterStackable, or TreatStackable</param>
        /// <returns>A List of GUIScrollingListButtons representing the food, drink or treats available in the shop</returns>
        private static List<GUIScrollingListButton> StackableItemButtons( ShopGoody.GoodyType _type )
        {
            List<GUIScrollingListButton> buttons = new List<GUIScrollingListButton>();

            // These defaults span food through treats, so a type outside the three handled cases
            // lists every stackable item under the title "Null".
            StackableItemID firstItem = StackableItemID.Food_Roots;
            StackableItemID lastItem = StackableItemID.Treats_Super;
            string screenTitle = "Null";

            switch( _type )
            {
                case ShopGoody.GoodyType.FoodStackable:
                firstItem = StackableItemID.Food_Roots;
                lastItem = StackableItemID.Food_Steak;
                screenTitle = GUI.Local( "Bowl_Food" );
                break;

                case ShopGoody.GoodyType.WaterStackable:
                firstItem = StackableItemID.Drink_Water;
                lastItem = StackableItemID.Drink_HoneyAndLemon;
                screenTitle = GUI.Local( "Bowl_Water" );
                break;

                case ShopGoody.GoodyType.TreatStackable:
                firstItem = StackableItemID.Treats_Zingy;
                lastItem = StackableItemID.Treats_Super;
                screenTitle = GUI.Local( "Treat_Title" );
                break;
            }
            // Goes through the shop's stackable items; each entry's bool value is used as the
            // card's New flag, and the list keeps dictionary order with no sort.
            foreach( var gameItemPair in GameState.ShopStackableItems )
            {
                StackableItemID itemID = gameItemPair.Key;
                // skip anything outside the item type we are constructing
                if( itemID < firstItem || itemID > lastItem )
                {
                    continue;
                }
                ShopItem shopDefinition = GameCodeShared.ShopItem.Get( itemID );
                GUIText text = new GUIText( GUIFonts.Medium, GUI.Local( itemID.ToString() ) );

                GUIImage image = new GUIImage( ResTexture2D.Get( "GUI_" + itemID.ToString() ) );
                // Card images are scaled to 70% of their size.
                image.Scale *= 0.7f;
                uint coinPrice = shopDefinition.Cost_Coins;
                uint gemPrice = shopDefinition.Cost_Gems;
                // A sale discount applies only to real prices: zero and INVALID_VALUE stay as they
                // are. Adding 0.5 before the cast rounds to the nearest whole number; for example
                // 150 coins at a 0.75 sale rate gives 112.5 + 0.5, which becomes 113.
                if( GameState.ShopSaleCoins && ( coinPrice != 0 && coinPrice != ShopItem.INVALID_VALUE ) )
                {
                    coinPrice = (uint)( GameState.Tuning.m_saleCoins * coinPrice + 0.5f );
                }
                if( GameState.ShopSaleGems && ( gemPrice != 0 && gemPrice != ShopItem.INVALID_VALUE ) )
                {
                    gemPrice = (uint)( GameState.Tuning.m_saleGems * gemPrice + 0.5f );
                }
                // The direct handler buys and uses the item; the click action instead highlights
                // the row and opens the item description with the same title and type as this
                // list.
                ShopCardButton button = new ShopCardButton( PurchaseDirectlyStackableCareItem, ( _s, _args ) =>
                    {
                        GUI.ListSelectionScreen.SetSelectedByIndex( GUI.ListSelectionScreen.GetItemIndexWithElementId( (int)itemID ) );
                        GUI.ShowItemDescription( screenTitle, _type, (int)itemID );
                    }, text, image, (int)itemID, _type );
                button.New = gameItemPair.Value;
                button.isSelected = false;
                // Stackable items can always be bought again, so these cards are never marked
                // sold.
                button.Sold = false;
                button.CoinPrice = coinPrice;
                button.GemPrice = gemPrice;
                button.Level = shopDefinition.GetLevel();
                buttons.Add( button );
            }

            return buttons;
        }

        /// <summary>
        /// This automatically creates a list of all shop items within a range that can be used on the cub
        /// </summary>
        /// <param name="_firstItem">The first item to search from</param>
        /// <param name="_lastItem">The last item to search from</param>
        /// <returns>A List of GUIScrollingListButtons representing the shop items within the range _firstItem, _lastItem</returns>
        private static List<GUIScrollingListButton> UnlockableItemButtons( UnlockableItemID _firstItem, UnlockableItemID _lastItem )
        {
            List<GUIScrollingListButton> buttons = new List<GUIScrollingListButton>();
            // Same shape as the stackable builder, but it reads the shop's unlockable items, takes
            // the range from its arguments with both ends inclusive, and always uses the CareItems
            // title.
            foreach( var gameItemPair in GameState.ShopUnlockableItems )
            {
                UnlockableItemID itemID = gameItemPair.Key;
                // skip anything outside the item type we are constructing
                if( itemID < _firstItem || itemID > _lastItem )
                {
                    continue;
                }
                ShopItem shopDefinition = GameCodeShared.ShopItem.Get( itemID );
                GUIText text = new GUIText( GUIFonts.Medium, GUI.Local( itemID.ToString() ) );

                GUIImage image = new GUIImage( ResTexture2D.Get( "GUI_" + itemID.ToString() ) );
                image.Scale *= 0.7f;
                uint coinPrice = shopDefinition.Cost_Coins;
                uint gemPrice = shopDefinition.Cost_Gems;
                // Same sale rule and rounding as the stackable list.
                if( GameState.ShopSaleCoins && ( coinPrice != 0 && coinPrice != ShopItem.INVALID_VALUE ) )
                {
                    coinPrice = (uint)( GameState.Tuning.m_saleCoins * coinPrice + 0.5f );
                }
                if( GameState.ShopSaleGems && ( gemPrice != 0 && gemPrice != ShopItem.INVALID_VALUE ) )
                {
                    gemPrice = (uint)( GameState.Tuning.m_saleGems * gemPrice + 0.5f );
                }
                // The direct path uses the unlockable care handler; tapping opens the Unlockable
                // description under the CareItems title.
                ShopCardButton button = new ShopCardButton( PurchaseDirectlyUnlockableCareItem, ( _s, _args ) =>
                    {
                        GUI.ListSelectionScreen.SetSelectedByIndex( GUI.ListSelectionScreen.GetItemIndexWithElementId( (int)itemID ) );
                        GUI.ShowItemDescription( GUI.Local( "CareItems" ), ShopGoody.GoodyType.Unlockable, (int)itemID );
                    }, text, image, (int)itemID, ShopGoody.GoodyType.Unlockable );
                button.CoinPrice = coinPrice;
                button.GemPrice = gemPrice;
                button.Level = shopDefinition.GetLevel();
                button.New = gameItemPair.Value;
                button.isSelected = false;
                buttons.Add( button );
            }
            return buttons;
        }

        /// <summary>
        /// Purchases a stackable care item, places it in the stack and uses it
        /// </summary>
        /// <param name="_s">A ShopCardButton representing the item to purchase, put in and use</param>
        /// <param name="_args"></param>
        private static void PurchaseDirectlyStackableCareItem( object _s, GUIButton.ButtonEventArgs _args )
        {
            // The card level gate uses the player's level with no bias; a card above it ignores
            // the tap.
            ShopCardButton eventArgs = (ShopCardButton)_s;
            if( eventArgs.Level > GameState.PlayerStats.Level )
            {
                return;
            }
            StackableItemID carableItem = (StackableItemID)eventArgs.elementId;
            ShopItem shopDefinition = GameCodeShared.ShopItem.Get( carableItem );
            // The goody takes the card's prices, which may already include a sale discount, and is
            // typed Other for BuyAndUseCareItem.
            ShopGoody goodyEquippable = new ShopGoody( eventArgs.elementId, eventArgs.CoinPrice, eventArgs.GemPrice, ShopGoody.GoodyType.Other );
            // Coins are used whenever a coin price exists; gems only when it is INVALID_VALUE.
            // Being short of either opens the matching purchase screen and nothing is used.
            if( eventArgs.CoinPrice != ShopItem.INVALID_VALUE )
            {
                if( eventArgs.CoinPrice > GameState.Money )
                {
                    InAppPurchaseManagerBase.Instance.ShowCoinPurchasingScreen( true );
                }
                else
                {
                    // The StackableItems entry is read right after AddItem, so AddItem has to
                    // leave an entry for this ID before one is used.
                    GameState.AddItem( carableItem );
                    GameState.StackableItems[carableItem].UseOneAndTouch();
                    // Clears the New flag on the shop entry, since the player has now bought this
                    // item.
                    GameState.ShopStackableItems[carableItem] = false;

                    // The pet reaction is chosen from the item's enum name, a care event is
                    // logged, and then BuyAndUseCareItem finishes the purchase, with true for
                    // coins and false for gems.
                    MainInteractionScript.ApplyAction( carableItem.ToString() );
                    PetCareEvent.Create( carableItem );
                    // After this call a MainInteractionScript has to be in the scene, because its
                    // animation queue is cleared with no null check.
                    ItemDescriptionFiller.BuyAndUseCareItem( goodyEquippable, true );
                    ( UnityEngine.Object.FindObjectOfType( typeof( MainInteractionScript ) ) as MainInteractionScript ).ClearAnimQueue();

                }
            }
            else
            {
                if( eventArgs.GemPrice > GameState.Gems )
                {
                    InAppPurchaseManagerBase.Instance.ShowGemPurchasingScreen( true );
                }
                else
                {
                    GameState.AddItem( carableItem );
                    GameState.StackableItems[carableItem].UseOneAndTouch();
                    GameState.ShopStackableItems[carableItem] = false;

                    MainInteractionScript.ApplyAction( carableItem.ToString() );
                    PetCareEvent.Create( carableItem );
                    ItemDescriptionFiller.BuyAndUseCareItem( goodyEquippable, false );
                    ( UnityEngine.Object.FindObjectOfType( typeof( MainInteractionScript ) ) as MainInteractionScript ).ClearAnimQueue();
                }
            }
        }

        /// <summary>
        /// Buys an Unlockable care item and places it in the users care items
        /// </summary>
        /// <param name="_s">The ShopCardButton representing the item to purchase</param>
        /// <param name="_args"></param>
        private static void PurchaseDirectlyUnlockableCareItem( object _s, GUIButton.ButtonEventArgs _args )
        {
            ShopCardButton eventArgs = (ShopCardButton)_s;
            if( eventArgs.Level > GameState.PlayerStats.Level )
            {
                return;
            }
            // Unlike stackable items, nothing is added to an inventory here; the shop entry's New
            // flag is cleared and the action is applied by the item's enum name.
            UnlockableItemID carableItem = (UnlockableItemID)eventArgs.elementId;
            ShopItem shopDefinition = GameCodeShared.ShopItem.Get( carableItem );
            ShopGoody goodyEquippable = new ShopGoody( eventArgs.elementId, eventArgs.CoinPrice, eventArgs.GemPrice, ShopGoody.GoodyType.Other );
            if( eventArgs.CoinPrice != ShopItem.INVALID_VALUE )
            {
                if( eventArgs.CoinPrice > GameState.Money )
                {
                    InAppPurchaseManagerBase.Instance.ShowCoinPurchasingScreen( true );
                }
                else
                {
                    GameState.ShopUnlockableItems[carableItem] = false;

                    MainInteractionScript.ApplyAction( carableItem.ToString() );

                    // Every purchase through this handler records Dirtiness as the most recent
                    // need, whatever item was bought.
                    GUI.FreePlayOverlayScreen.RecentNeedEvent = NeedsAndStats.Dirtiness;
                    ItemDescriptionFiller.BuyAndUseCareItem( goodyEquippable, true );
                    ( UnityEngine.Object.FindObjectOfType( typeof( MainInteractionScript ) ) as MainInteractionScript ).ClearAnimQueue();
                }
            }
            else
            {
                // Gem path, taken only when the coin price is INVALID_VALUE, with the same steps
                // as the coin path.
                if( eventArgs.GemPrice > GameState.Gems )
                {
                    InAppPurchaseManagerBase.Instance.ShowGemPurchasingScreen( true );
                }
                else
                {
                    GameState.ShopUnlockableItems[carableItem] = false;
                    MainInteractionScript.ApplyAction( carableItem.ToString() );
                    GUI.FreePlayOverlayScreen.RecentNeedEvent = NeedsAndStats.Dirtiness;
                    ItemDescriptionFiller.BuyAndUseCareItem( goodyEquippable, false );
                    ( UnityEngine.Object.FindObjectOfType( typeof( MainInteractionScript ) ) as MainInteractionScript ).ClearAnimQueue();
                }
            }
        }

        /// <summary>
        /// Provides access to "Find" and "Buy" care items.
        /// </summary>
        /// <param name="careItem">An enum concatenating to the type of care item to construct a list out of</param>
        public static void CreateCareItemList( CareItemType careItem )
        {
            // Both the list screen and the description screen get the green backing, so the
            // description opened from a card matches the list.
            GUI.ListSelectionScreen.Background = "GUI_bg_backing_green";
            GUI.ItemDescriptionScreen.Background = "GUI_bg_backing_green";
            List<GUIScrollingListButton> buttons = null;
            string titleText = "Null";
            switch( careItem )
            {
                case CareItemType.Food:
                titleText = GUI.Local( "Bowl_Food" );
                buttons = StackableItemButtons( ShopGoody.GoodyType.FoodStackable );
                break;

                case CareItemType.Drink:
                titleText =  GUI.Local( "Bowl_Water" );
                buttons = StackableItemButtons( ShopGoody.GoodyType.WaterStackable );
                break;

                case CareItemType.Treat:
                titleText =  GUI.Local( "Treat_Title" );
                buttons = StackableItemButtons( ShopGoody.GoodyType.TreatStackable );
                break;

                case CareItemType.Cleaning:
                titleText =  GUI.Local( "CareItems" );
                // Cleaning items come from the unlockable shop items between the two sponge IDs,
                // both ends inclusive.
                buttons = UnlockableItemButtons( UnlockableItemID.Cleaning_SpongeBasic, UnlockableItemID.Cleaning_SpongeNatural );
                break;
                default:
                // An unknown type leaves the button list null and the title "Null", and both are
                // still passed to SetContents.
                Debug.LogError("Invalid Care Item Selected");
                break;
            }

            // The back action does nothing while a MainInteractionScript exists; once none is
            // found, it clears itself from the screen.
            GUI.ListSelectionScreen.backAction = ( _sender, _args ) =>
            {
                MainInteractionScript interaction = UnityEngine.Object.FindObjectOfType(typeof(MainInteractionScript)) as MainInteractionScript;
                if( interaction == null )
                {
                    GUI.ListSelectionScreen.backAction = null;
                }
                
            };
            GUI.ListSelectionScreen.SetContents( titleText, buttons, ListSelection.BottomBarType.Counters );
        }

        /// <summary>
        /// Creates a list of buttons containing the users unlockables for a specified type of item
        /// </summary>
        /// <param name="_selectedPet">The animal ID that the player can equip an item to</param>
        /// <param name="_type">The type of item the player can equip (Collar, Pendant, etc)</param>
        /// <param name="_action">The method to call when an item has been selected</param>
        /// <param name="_focused">The focused button (or null if there is no match)</param>
        /// <returns>A list of buttons representing the items and ready for use in a GUIList</returns>
        private static List<GUIScrollingListButton> UnlockableButtons( CatID _selectedPet, UnlockableType _type, Action<UnlockableItemID> _action, out GUIScrollingListButton _focused )
        {
            List<GUIScrollingListButton> buttons = new List<GUIScrollingListButton>();
            _focused = null;
            GUIText text;
            GUIImage image;
            GUIScrollingListButton button;
            // The pet's data supplies the collar or pendant it currently wears, which decides the
            // selected and focused button.
            CubData petInfo = GameState.CubDataStore.GetCubData( _selectedPet );
            UnlockableItemID equippedItem;
            UnlockableItemID firstEquippableItem;
            UnlockableItemID lastEquippableItem;

            // Each type maps to an inclusive ID range that starts at its None entry, so an
            // unlocked None item appears as a choice too. Any other type logs a warning and uses a
            // wide range with no equipped item.
            switch( _type )
            {
                case UnlockableType.Collar:
                equippedItem = petInfo.Collar;
                firstEquippableItem = UnlockableItemID.Collar_None;
                lastEquippableItem = UnlockableItemID.Collar_HiTechGold;
                break;

                case UnlockableType.Pendant:
                equippedItem = petInfo.Pendant;
                firstEquippableItem = UnlockableItemID.Pendant_None;
                lastEquippableItem = UnlockableItemID.Pendant_RubberDuck;
                break;

                default:
                Debug.LogWarning("Invalid Item Type");
                equippedItem = UnlockableItemID.Unlockable_None;
                firstEquippableItem = UnlockableItemID.Trick_Whistle;
                lastEquippableItem = UnlockableItemID.Stage_DeepSea_Prop9;
                break;
            }
            // Goes through every unlocked item in dictionary order and keeps only those in range;
            // the list is not sorted.
            foreach( var gameItemPair in GameState.UnlockedItems )
            {
                UnlockableItemID actualItem = gameItemPair.Key;

                if( actualItem < firstEquippableItem || actualItem > lastEquippableItem )
                {
                    continue;
                }
                text = new GUIText( GUIFonts.Smaller, GUI.Local( actualItem.ToString() ) );
                image = new GUIImage( ResTexture2D.Get( "GUI_" + actualItem.ToString() ) );
                button = new GUIScrollingListButton(
                    ( _sender, args ) =>
                    {
                        // Each button captures its own actualItem, declared inside the loop, so a
                        // tap reports the item on that button.
                        _action( actualItem );
                    }
                    , text, image, (int)actualItem );
                // The backing image is the same for both the normal and the highlighted state.
                button.ButtonImageName = "GUI_card_backing";
                button.ButtomImageHighlightedName = "GUI_card_backing";
                button.UseSideLabel = true;
                // An item counts as new until its PlayCount is above zero.
                button.New = gameItemPair.Value.PlayCount == 0;
                button.isSelected = ( actualItem == equippedItem );
                // When the equipped item is not unlocked or not in range, no button matches and
                // _focused stays null.
                if( equippedItem == actualItem )
                {
                    _focused = button;
                }
                buttons.Add( button );
            }

            return buttons;
        }

        /// <summary>
        /// Creates and opens a ListSelectionScreen containing all the collars a user has unlocked
        /// </summary>
        /// <param name="_selectedPet">The pet in question</param>
        public static void CreateCollarList( CatID _selectedPet )
        {
            // Selecting a collar opens its description for this pet rather than equipping it here.
            Action<UnlockableItemID> action = ( _item ) =>
            {
                GUI.ShowCollarDescription( _selectedPet, _item );
                
            };
            GUIScrollingListButton focused = null;
            List<GUIScrollingListButton> buttons= UnlockableButtons( _selectedPet, UnlockableType.Collar, action ,out focused );

            // Back marks the owned collars as viewed, then reopens the pet's bio; Exit goes to the
            // map first and then marks them viewed. The end ID is excluded, as
            // ViewOwnedUnlockables states.
            GUI.ListSelectionScreen.backAction = ( _sender, args ) =>
            {
                ViewOwnedUnlockables( UnlockableItemID.Collar_None, UnlockableItemID.Collar_HiTechGold );
                ItemDescriptionFiller.CreatePetBio( _selectedPet );
            };

            GUI.ListSelectionScreen.ExitAction = ( _sender, _args ) =>
            {
                GUI.ShowMap();
                ViewOwnedUnlockables( UnlockableItemID.Collar_None, UnlockableItemID.Collar_HiTechGold );
            };
            // The bottom bar is blank, and the equipped collar, if any, is passed as the focused
            // button.
            GUI.ListSelectionScreen.SetContents( GUI.Local( "GUI_EDITEQUIPCOLLARS_TITLE" ), buttons, ListSelection.BottomBarType.Blank, null, false, focused );
        }

        /// <summary>
        /// Creates and opens a ListSelectionScreen containing all the pendants a user has unlocked
        /// </summary>
        /// <param name="_selectedPet">The pet in question</param>
        public static void CreatePendantList( CatID _selectedPet )
        {
            // Pendant version of the collar list: the same wiring with the pendant range,
            // description and title.
            Action<UnlockableItemID> action = ( _item ) =>
            {
                GUI.ShowPendantDescription( _selectedPet, _item );
            };
            GUIScrollingListButton focused = null;
            List<GUIScrollingListButton> buttons= UnlockableButtons( _selectedPet, UnlockableType.Pendant, action, out focused );

            GUI.ListSelectionScreen.backAction = ( _sender, args ) =>
            {
                ViewOwnedUnlockables( UnlockableItemID.Pendant_None, UnlockableItemID.Pendant_RubberDuck );
                ItemDescriptionFiller.CreatePetBio( _selectedPet );

            };
            GUI.ListSelectionScreen.ExitAction = ( _sender, _args ) =>
            {
                GUI.ShowMap();
                ViewOwnedUnlockables( UnlockableItemID.Pendant_None, UnlockableItemID.Pendant_RubberDuck );
            };
            GUI.ListSelectionScreen.SetContents( GUI.Local( "GUI_EDITEQUIPPENDANTS_TITLE" ), buttons, ListSelection.BottomBarType.Blank, null, false, focused );
         }

    /// <summary>
    /// Creates and opens a ListSelectionScreen containing the player's friends
    /// </summary>
    public static void CreateFriendList()
    {
        // Gem gift allowances refill once per UTC day. If the stored refill date is on an earlier
        // day than today, the allowances are reset and today's UTC midnight is saved, so opening
        // the list again on the same day changes nothing.
        DateTime LastRefillDate = GameState.LastGiftsRefillTime;

        if( LastRefillDate.Date < DateTime.UtcNow.Date )
        {
            GiftManager.ResetDailyGemAllowances();
            GameState.LastGiftsRefillTime = DateTime.UtcNow.Date;
        }

        List<GUIScrollingListButton> buttons = new List<GUIScrollingListButton>();

        List<XboxLiveWrapper.IUser> friends = FriendManager.Get().GetFriends();
        // Declared outside the loop, so a friend whose last animal is not a dog, bear or cat keeps
        // the previous friend's value, or -1 for the first one.
        int animalID = -1;
        GUIImage image;
        GUIText text;
        GUIScrollingListButton focusedButton = null;
        for( int i = 0; i < friends.Count; i++ )
        {
            XboxLiveWrapper.IUser friend = friends[i];
            // Friends without an account for the game are skipped entirely; only those with one
            // get an image and a button.
            if( friend.HasKinectimalsAccount() )
            {
                image = friend.GetPetImage();
                if( friend.GetLastAnimal().IsDog() )
                {
                    animalID = 0;
                }
                else if( friend.GetLastAnimal().IsBear() )
                {
                    animalID = 1;
                }
                else if( friend.GetLastAnimal().IsCat() )
                {
                    animalID = 2;
                }
            }
            else
            {
                continue;
            }
            // The label shows the friend's gamertag.
            text = new GUIText( GUIFonts.Medium, friend.Identity.Gamertag );

            ScrollingFriendListButton button = new ScrollingFriendListButton(
                ( _s, _args ) =>
                {
                    // The collection is shown only when online and signed in; otherwise the
                    // offline popup is told whether the device is online at all.
                    if( Online.IsOnline && SocialNetworking.XboxLiveManager.Get().IsSignedIn() )
                    {
                        if( friend.HasKinectimalsAccount() )
                        {
                            GUI.ShowCollection( friend );
                        }
                    }
                    else
                    {
                        GUI.ShowOfflinePopup( Online.IsOnline );
                    }
                }, text, image, (int)friend.GetLastAnimal(), animalID);
            // Each button's gift event sends a gift to the friend captured for that button.
            button.OnGiftGem += () =>
            {
                GiftManager.SendGift(friend);
            };

            // Only the friend at index 0 can be focused, so if that friend was skipped no button
            // starts out selected.
            if( i == 0 )
            {
                button.isSelected = true;
                focusedButton = button;
            }
            else
            {
                button.isSelected = false;
            }
            button.New = false;

            buttons.Add( button );

        }
        // The gift gem counter bottom bar is used, with the first friend focused when present.
        GUI.ListSelectionScreen.SetContents( GUI.Local( "FriendTitle" ), buttons, ListSelection.BottomBarType.GiftGemCounter, null, false, focusedButton );
    }

    /// <summary>
    /// Chooses which care list CreateCareItemList builds: the first three map to stackable food,
    /// drink and treat items, and Cleaning maps to the sponge range of unlockable items.
    /// </summary>
    public enum CareItemType
    {
        Food,
        Drink,
        Treat,
        Cleaning
    }

    }
}
