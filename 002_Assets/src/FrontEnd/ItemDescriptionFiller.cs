using GameCodeShared;
using UnityEngine;
using GUIEngine;

namespace FrontEnd
{
    /// <summary>
    /// Fills the item description screen with default values for every item type in the game
    /// </summary>
    public static class ItemDescriptionFiller
    {
        /// <summary>
        /// Does both behaviours for care items: buying and using
        /// </summary>
        public static void BuyAndUseCareItem(ShopGoody _goody, bool _isCoinPurchase)
        {
            // Pending pet-care interactions are cleared before payment and before the scene or
            // overlay is shown again, so only this purchase's interaction runs.
            GUI.FreePlayOverlayScreen.ClearPetCareInteractions();

            // The flag picks the currency. The goody's id is passed with the price, cast to uint.
            if (_isCoinPurchase)
            {
                GameState.SpendCoins(_goody.coinPrice, (uint)_goody.id);
            }
            else
            {
                GameState.SpendGems(_goody.gemPrice, (uint)_goody.id);
            }

            // If we were not there already, then load the pet interaction scene
            if (Application.loadedLevelName != "MainInteraction")
            {
                // Loading from another scene runs inside the loading screen. The home environment
                // is loaded before the "MainInteraction" level, and the free-play overlay is the
                // screen shown afterwards.
                GUI.LoadingScreen.Go(
                    delegate
                    {
                        GameController.LoadEnvironment(GameState.HomeEnvironment);
                        LevelLoader.LoadLevel("MainInteraction");
                    },
                    GUI.FreePlayOverlayScreen,
                    true);
            }
            else
            {
                // Already in the interaction scene: screens are popped back down to the free-play
                // overlay and the interaction is started directly, with no reload.
                GUI.ScreenManager.UnshowScreenTo(GUI.FreePlayOverlayScreen);

                // This needs a GameObject named "Script" with a MainInteractionScript in the
                // loaded scene. If there is none, Find returns null and GetComponent throws.
                var script = GameObject.Find("Script").GetComponent<MainInteractionScript>();
                // The order is kept: the script is initialised, then the interaction is applied,
                // then it is signalled.
                script.LaunchAwake();
                script.ApplyInteraction();
                script.SignalInteraction();
            }
        }

        /// <summary>
        /// Does both behaviours for care items: preview, buying and using
        /// </summary>
        public static void CreateCleaningList(int _defaultItemID)
        {
            // This builds the preview goody from the shop data. isNew mirrors the shop's "new"
            // flag for this unlockable.
            var shopItem = ShopItem.Get((UnlockableItemID)_defaultItemID);
            var shopGoody = new ShopGoody(_defaultItemID, shopItem.Cost_Coins, shopItem.Cost_Gems, ShopGoody.GoodyType.Unlockable);
            shopGoody.isNew = GameState.ShopUnlockableItems[(UnlockableItemID)_defaultItemID];
            shopGoody.level = shopItem.UnlockLevel;
            shopGoody.unlockableLocationID = shopItem.UnlockableLocationID;

            // Buy and use with coins
            ItemDescription.ScreenAction buy = delegate (ShopGoody _goody)
            {
                // The "new" flag is cleared and the action applied before paying.
                // BuyAndUseCareItem may run the interaction straight away, so everything it relies
                // on must be set first.
                var id = (UnlockableItemID)_goody.id;
                GameState.ShopUnlockableItems[id] = false;
                MainInteractionScript.ApplyAction(id.ToString());

                // Cleaning items always report Dirtiness as the need just served.
                GUI.FreePlayOverlayScreen.RecentNeedEvent = NeedsAndStats.Dirtiness;

                BuyAndUseCareItem(_goody, true);
            };

            // Buy and use with gems
            ItemDescription.ScreenAction prem = delegate(ShopGoody _goody)
            {
                var id = (UnlockableItemID)_goody.id;
                GameState.ShopUnlockableItems[id] = false;
                MainInteractionScript.ApplyAction(id.ToString());

                GUI.FreePlayOverlayScreen.RecentNeedEvent = NeedsAndStats.Dirtiness;

                BuyAndUseCareItem(_goody, false);
            };

            // The coin action and the gem action are both offered on the same description screen.
            GUI.ItemDescriptionScreen.SetSelection(
                GUI.Local("CareItems"), shopGoody, true, buy, prem);
        }

        /// <summary>
        /// Does both behaviours for stackable items: preview, buying and using
        /// </summary>
        public static void CreateStackablesList(string _screenTitle, ShopGoody.GoodyType _goodyType, int _defaultItemID)
        {
            // This is the same setup as the care items, but the lookups use stackable ids and the
            // caller's goody type.
            var shopItem = ShopItem.Get((StackableItemID)_defaultItemID);
            var shopGoody = new ShopGoody(_defaultItemID, shopItem.Cost_Coins, shopItem.Cost_Gems, _goodyType);
            shopGoody.isNew = GameState.ShopStackableItems[(StackableItemID)_defaultItemID];
            shopGoody.level = shopItem.UnlockLevel;
            shopGoody.unlockableLocationID = shopItem.UnlockableLocationID;

            // Buy and use with coins
            ItemDescription.ScreenAction buy = delegate (ShopGoody _goody)
            {
                var id = (StackableItemID)_goody.id;
                // The unit is added before one is used, so the StackableItems entry has stock to
                // consume. The bought item is used at once, not kept.
                GameState.AddItem(id);
                GameState.StackableItems[id].UseOneAndTouch();

                GameState.ShopStackableItems[id] = false;
                MainInteractionScript.ApplyAction(id.ToString());

                // Unlike care items, stackables record a pet-care event keyed by the item id.
                PetCareEvent.Create(id);

                BuyAndUseCareItem(_goody, true);
            };

            // Buy and use with gems
            ItemDescription.ScreenAction prem = delegate(ShopGoody _goody)
            {
                var id = (StackableItemID)_goody.id;
                GameState.AddItem(id);
                GameState.StackableItems[id].UseOneAndTouch();

                GameState.ShopStackableItems[id] = false;
                MainInteractionScript.ApplyAction(id.ToString());

                PetCareEvent.Create(id);

                BuyAndUseCareItem(_goody, false);
            };

            GUI.ItemDescriptionScreen.SetSelection(
                _screenTitle, shopGoody, true, buy, prem);
        }

        /// <summary>
        /// The pet bio that shows in pet selection
        /// </summary>
        public static void CreatePetBio(CatID _selectedCat)
        {
            // Pets are shown as already owned, with zero coin and gem prices.
            var shopGoody = new ShopGoody((int)_selectedCat, 0, 0, ShopGoody.GoodyType.Pets);
            shopGoody.isSold = true;
            // So.... when we've just unlocked a pet, we want to show the equipping instructions (coral branding),
            // but not when we come back again and again later.
            // When does the CatData get it's PlayCount incremented? At the end of the game.
            // So play count 0 is a good marker.
            shopGoody.isNew = GameState.UnlockedCats[_selectedCat].PlayCount == 0;
            shopGoody.category = Shop.MainCategory.Pets;
            
            // Special case for Pendants and Collars as we want that 'back' to go back to the pet select, not overlay menu
            GUI.ItemDescriptionScreen.ExitAction = delegate (object _sender, GUIButton.ButtonEventArgs _args) { GUI.ShowMap(); };

            // The pet's own item name is the screen title.
            GUI.ItemDescriptionScreen.SetSelection(shopGoody.GetItemName(), shopGoody);
        }

        // Breed name. Should never be equal
        private static int CompareByBreedName( ShopGoody _a, ShopGoody _b )
        {
            // Gives alphabetical order by display name for use as a sort comparison. Equal names
            // return 0.
            return string.Compare( _a.GetItemName(), _b.GetItemName() );
        }

        /// <summary>
        /// The visible pet changes only when it is the selected breed. The stored cub data is
        /// updated either way.
        /// </summary>
        private static void ChangeCollar( CatID _selectedPet, UnlockableItemID _collar ) {
            // If the pet selected is the pet onscreen, change it immediately
            if( GameState.Cat.Breed == _selectedPet ) {
                GameController.ChangeCollar( _collar );
            }

            // Save to cub data, the value will be saved to file later
            GameState.CubDataStore.GetCubData(_selectedPet).Collar = _collar;
        }

        private static void ChangePendant( CatID _selectedPet, UnlockableItemID _pendant ) {
            // If the pet selected is the pet onscreen, change it immediately
            if( GameState.Cat.Breed == _selectedPet ) {
                GameController.ChangePendant( _pendant );
            }

            // Save to cub data, the value will be saved to file later
            GameState.CubDataStore.GetCubData( _selectedPet ).Pendant = _pendant;
        }

        /// <summary>
        /// Pops screens back down to the item description (pet bio) screen. The pet argument is not
        /// read here.
        /// </summary>
        private static void ReshowPetBio( CatID _selectedPet ) {
            GUI.ScreenManager.UnshowScreenTo( GUI.ItemDescriptionScreen );
        }

        /// <summary>
        /// The list of unlocked collars in the equipment screen
        /// </summary>
        public static void CreateCollarsList( CatID _selectedPet, UnlockableItemID _defaultItemID )
        {
            // Collars are listed as owned (isSold). They count as new until the unlocked item's
            // PlayCount leaves 0.
            var shopItem = ShopItem.Get(_defaultItemID);
            var shopGoody = new ShopGoody((int)_defaultItemID, shopItem.Cost_Coins, shopItem.Cost_Gems, ShopGoody.GoodyType.Unlockable);
            shopGoody.category = Shop.MainCategory.PendantsCollars;
            shopGoody.isNew = GameState.UnlockedItems[_defaultItemID].PlayCount == 0;
            shopGoody.isSold = true;
            shopGoody.unlockableLocationID = shopItem.UnlockableLocationID;

            ItemDescription.ScreenAction useAction = delegate (ShopGoody _goody)
            {
                // Unequipping a collar while wearing a pendant will also unequip the pendant, so tell the player before doing so
                if( _goody.id == (int)UnlockableItemID.Collar_None
                    // If the pendant is not none
                    && GameState.CubDataStore.GetCubData( _selectedPet ).Pendant != UnlockableItemID.Pendant_None ) {
                    GUIButton.ButtonEventHandler eventHandler = delegate( object sender, GUIButton.ButtonEventArgs args )
                    {
                        // User pressed continue, unequip collar / pendant and exit once more to freeroam
                        ChangeCollar( _selectedPet, UnlockableItemID.Collar_None );
                        // The collar is removed first, then the pendant, both for the same pet.
                        ChangePendant( _selectedPet, UnlockableItemID.Pendant_None );

                        // Fill the panels
                        ListSelectionFiller.ViewOwnedUnlockables( UnlockableItemID.Collar_None, UnlockableItemID.Collar_HiTechGold );

                        ReshowPetBio( _selectedPet );
                    };

                    // The popup calls eventHandler only on continue. Otherwise collar and pendant
                    // stay as they are.
                    GUI.ShowValidateCollarPopup( _selectedPet, eventHandler );
                } else {
                    // User was not unequipping a valuable collar, just proceed and exit once more to freeroam
                    ChangeCollar( _selectedPet, (UnlockableItemID)_goody.id );

                    // The owned-items list is refilled for the collar id range
                    // Collar_None..Collar_HiTechGold after every change, so it reflects the new
                    // equipment.
                    ListSelectionFiller.ViewOwnedUnlockables( UnlockableItemID.Collar_None, UnlockableItemID.Collar_HiTechGold );

                    ReshowPetBio( _selectedPet );
                }
            };

            // Leaving the equipment screen returns to the map and refreshes the collar list.
            GUI.EquipmentScreen.ExitAction = delegate
                                                 {
                                                     GUI.ShowMap();
                                                     ListSelectionFiller.ViewOwnedUnlockables( UnlockableItemID.Collar_None, UnlockableItemID.Collar_HiTechGold );
                                                 };

            GUI.EquipmentScreen.SetSelection(GUI.Local("GUI_EDITEQUIPCOLLARS_TITLE"), shopGoody, false, useAction);
        }

        /// <summary>
        /// Equipment list for pendants. Unlike collars, it needs no confirmation, since removing a
        /// pendant touches nothing else.
        /// </summary>
        public static void CreatePendantsList( CatID _selectedPet, UnlockableItemID _defaultItemID )
        {
            var shopItem = ShopItem.Get(_defaultItemID);
            var shopGoody = new ShopGoody((int)_defaultItemID, shopItem.Cost_Coins, shopItem.Cost_Gems, ShopGoody.GoodyType.Unlockable);
            shopGoody.isNew = GameState.UnlockedItems[_defaultItemID].PlayCount == 0;
            shopGoody.isSold = true;
            shopGoody.unlockableLocationID = shopItem.UnlockableLocationID;

            ItemDescription.ScreenAction useAction = delegate (ShopGoody _goody)
            {
                ChangePendant( _selectedPet, (UnlockableItemID)_goody.id );

                // Refills the list with the pendant id range Pendant_None..Pendant_RubberDuck.
                ListSelectionFiller.ViewOwnedUnlockables( UnlockableItemID.Pendant_None, UnlockableItemID.Pendant_RubberDuck );
                
                // Show the pet bio screen behind the overlay again
                ReshowPetBio( _selectedPet );
            };

            GUI.EquipmentScreen.ExitAction = delegate
                {
                    GUI.ShowMap();
                    ListSelectionFiller.ViewOwnedUnlockables( UnlockableItemID.Pendant_None, UnlockableItemID.Pendant_RubberDuck );
                };

            GUI.EquipmentScreen.SetSelection( GUI.Local( "GUI_EDITEQUIPPENDANTS_TITLE" ), shopGoody, false, useAction );
        }
    }
}
