using System;
using System.Collections.Generic;
using GameCodeShared;
using GUIEngine;
using Rendering;
using InAppPurchase;
using UnityEngine;

namespace FrontEnd
{
	public class Shop : PagingGridScreen
	{
		/// <summary>
		/// Grid cells are the values 0 to 5 in order. NUM_MAIN_CATEGORY sizes the cell count and
		/// the per-category arrays, so Avatar, placed after it, gets no cell, no flag slot and no
		/// subcategory list. NONE is what GetMainCategory returns when no list holds a subcategory.
		/// </summary>
		public enum MainCategory
		{
			NONE = -1,
			Toys,
			Pets,
			Stage,
			PendantsCollars,
			Gems,
			CoinsBox,
			NUM_MAIN_CATEGORY,
			Avatar
		}
		
		/// <summary>
		/// Each value is both the row in SubCategoryCounts that GetSubCategory returns and the
		/// index into Goodies, the new-item flags and both count arrays, which NUM_SUB_CATEGORIES
		/// sizes. A new value therefore needs a table row at the same position.
		/// </summary>
		public enum SubCategory
		{
			Balls,
			LargeBalls,
			Skipping,
			Discs,
			AgilityCourses,
			Pendants,
			Collars,
			StageBackground,
			StageForeground,
			StagePropsAlleyCat,
			StagePropsFarm,
			StagePropsArabian,
			StagePropsCity,
			StagePropsSciFi,
			StagePropsWildWest,
			StagePropsPirate,
			StagePropsNature,
			StagePropsCastle,
			StagePropsPrehistoric,
			StagePropsFairyTale,
			StagePropsDeepSea,
			Cats,
			Dogs,
			Bears,
			NUM_SUB_CATEGORIES
		}

		/// <summary>
		/// Extra levels above the player's level at which goods are still listed.
		/// GridButtonReleasedHandler and IsMainCategoryEmpty accept a goody whose GetLevel() is at
		/// most Level + LevelBias, while PurchaseDirectly refuses a card whose Level exceeds the
		/// plain player Level. At player level 3, for example, a level-12 goody is listed but
		/// cannot be bought directly.
		/// </summary>
		public static readonly uint LevelBias = 10;
		
		/// <summary>
		/// Inclusive id ranges, one row per SubCategory value. GetSubCategory returns the index of
		/// the row whose lowest (column 0) and highest (column 1) ids bound the given id, so row
		/// order must follow the SubCategory values. Pet ids, read as CatID elsewhere, fall in the
		/// low ranges of the last rows. For example, id 50 misses rows 21 and 22 and falls in row
		/// 23, so it maps to SubCategory.Bears.
		/// </summary>
		private static int[,] SubCategoryCounts = 
		{
			{ 2001, 2040 },		// balls
			{ 3001, 3040 },		// large balls
			{ 5001, 5040 },		// ropes
			{ 4002, 4042 },		// discs
			{ 13402, 13404 },	// agility courses
			{ 7001, 7034 },		// pendants
			{ 6001, 6043 },		// collars
			{ 12001, 12010 },	// regular stages
			{ 12051, 12057 },	// premium stages
			{ 12201, 12209 },	// city props
			{ 12101, 12109 },	// alleycat props
			{ 12501, 12509 },	// farm props
			{ 12401, 12409 },	// arabian props
			{ 12701, 12709 },	// wild west props
			{ 12601, 12610 },	// scifi props
			{ 12801, 12809 },	// pirate props
			{ 12901, 12909 },	// nature props
			{ 13001, 13009 },	// castle props
			{ 13101, 13109 },	// prehistoric props
			{ 13201, 13209 },	// fairy tale props
			{ 13301, 13309 },	// deep sea props
			{ 00, 44 },			// cats
			{ 63, 84 },			// dogs
			{ 45, 62 }			// bears
		};

		/// <summary>
		/// These flags are indexed by MainCategory and SubCategory values and rewritten by
		/// SortAndFlagNewGoodies. PopulateCategories reads the main flags to decide whether a cell
		/// gets the star icon.
		/// </summary>
		private bool[] MainCategoryHasNewItems = new bool[(int)MainCategory.NUM_MAIN_CATEGORY];
		private bool[] SubCategoryHasNewItems = new bool[(int)SubCategory.NUM_SUB_CATEGORIES];
		
		const int NumMainCategories = (int)MainCategory.NUM_MAIN_CATEGORY;
		const int NumSubCategories = (int)SubCategory.NUM_SUB_CATEGORIES;
		/// <summary>
		/// Grid layout handed to ResetPages; its rows and columns come from PagingGridStyle.
		/// </summary>
		const PagingGridStyle.ID style0 = PagingGridStyle.ID.Grid2x3;
		bool m_showSoldItems;
		
		GUIText TitleText;
		
		public Shop(string _name) : base(_name)
		{
		}
		
		/// <summary>
		/// Builds the whole screen each time it comes in: backgrounds, a back button, a resized
		/// centre frame, a bottom bar with currency counters, the stocked category grid and the
		/// title. It then hands over to the base class.
		/// </summary>
		public override void OnInboundBegin()
		{
			Root.Background = new GUIImage(ResTexture2D.Get("GUI_bg_backing_green"));
			// The list and description screens opened from the shop get the same backing as the
			// shop itself.
			GUI.ListSelectionScreen.Background = "GUI_bg_backing_green";
            GUI.ItemDescriptionScreen.Background = "GUI_bg_backing_green";
			BackButton = new PagingBackButtonNoSwap(this);
			FrameTop.Layout.Add(BackButton, GUILocation.TopLeft, new Vector2(GUIDefaultStyle.BorderXOffset * GUI.Bounds.Width, 0));
			// The inherited bottom frame is replaced by one sized and centred here. ResetPages
			// later removes and re-adds it so it stays centred after the grid is reset.
			Root.Remove(FrameBottom);
			// The bottom bar takes a fifth of the screen height. The centre frame fills the height
			// left after reserving that strip at both top and bottom, with width at a 1440:648
			// ratio. On a 1080-pixel-high screen the bar is 216 high and the frame is 648 high and
			// 1440 wide.
			float BottomBarHeight = GUI.Bounds.Height * 0.2f;
			float BottomBounds_h = GUI.Bounds.Height - (BottomBarHeight * 2);
			float BottomBounds_w = BottomBounds_h * (1440f/648f);
			bottomBounds = new GUIRectangle(0, BottomBarHeight, BottomBounds_w, BottomBounds_h);
			FrameBottom = new GUIContainer(bottomBounds);
			Root.Layout.Add(FrameBottom, GUILocation.Centre);
			
			// The bar spans the full screen width across the bottom strip.
			m_bottomBar = new GUIContainer(new GUIRectangle(0, GUI.Bounds.Height - BottomBarHeight, 
				GUI.Bounds.Width, BottomBarHeight));
			GUIImage buttonBarImage = new GUIImage(ResTexture2D.Get("GUI_header_blue"));
			// The header graphic is turned half a turn (pi radians) so it can sit at the bottom,
			// then stretched to the bar's size.
			buttonBarImage.RotationAngle = (float)Math.PI;
			buttonBarImage.ASize = new Vector2(GUI.Bounds.Width, BottomBarHeight);
			m_bottomBar.Layout.Add(buttonBarImage, GUILocation.Centre);
			// Adds the coin and gem counters to the bar. The bar is passed by ref, so the call may
			// replace the container.
			CommonMenuItems.ConstructGoldGemsCounter(ref m_bottomBar, false);
			
			Root.Layout.Add(m_bottomBar, GUILocation.Bottom);

            // Order matters here. The map must exist before stocking, because GetGoodies and
            // SortAndFlagNewGoodies read it. The goods must be stocked before PopulateCategories
            // tests each category for emptiness and new goods. Sold goods are left out at this
            // point.
            BuildSubCategoryMap();
			StockTheShop(false);
			ClearStackedPages();
			// Resets the grid to one cell per main category, Gems and CoinsBox included, before
			// PopulateCategories fills Items by index.
			ResetPages(NumMainCategories, style0);
			PopulateCategories();
			
			TitleText = new GUIText(GUIFonts.VeryLarge, GUI.Local("GUI_SHOP_TITLE"));
			TitleText.Colour = GUIColour.YellowGreen;
			FrameTop.Layout.Add(TitleText, GUILocation.Centre);
			
			
			base.OnInboundBegin();
		}
		
		/// <summary>
		/// Drops the bottom bar, which OnInboundBegin rebuilds, and clears the screen before the
		/// base class finishes.
		/// </summary>
		public override void OnOutboundEnd()
		{
			m_bottomBar = null;
			
			Clear();
			base.OnOutboundEnd();
		}
		
		/// <summary>
		/// The bottom bar gets first look at input while it is interactive, then the base grid
		/// handles the same context.
		/// </summary>
		public override void HandleInput(GUIInputContext _context)
		{			
			if(m_bottomBar.Interactive)
			{
				m_bottomBar.HandleInput(_context);
			}

			base.HandleInput(_context);
		}
		
		/// <summary>
		/// Rebuilds the paging grid for the given item count with the style's rows and columns. It
		/// then re-attaches FrameBottom at the centre of Root so the frame stays laid out after the
		/// reset.
		/// </summary>
		void ResetPages(int _numItems, PagingGridStyle.ID _style)
		{
			Reset(_numItems, PagingGridStyle.GetNumRows(_style), PagingGridStyle.GetNumCols(_style), false);
			Root.Remove(FrameBottom);
			Root.Layout.Add(FrameBottom, GUILocation.Centre);
			ApplyMushroomEffects(1, 0.25f);
		}
		
		
		/// <summary>
		/// Every grid cell shares one handler, which tells categories apart by the button's
		/// ItemIndex.
		/// </summary>
		public override GUIButton.ButtonEventHandler ItemEventHandler(int _itemIndex)
		{
			return GridButtonReleasedHandler;
		}
		
		/// <summary>
		/// Gems and CoinsBox open purchasing screens rather than a list, so their cells skip the
		/// release chain; all other cells run it.
		/// </summary>
		public override bool ItemRunMushroomChainOnRelease(int _itemIndex)
		{
			if(_itemIndex == (int)MainCategory.Gems || _itemIndex == (int)MainCategory.CoinsBox)
			{
				return false;
			}
			
			return true;
		}
		
		/// <summary>
		/// Opens a category. Gems and CoinsBox go straight to the in-app purchasing screens. Any
		/// other category gets one ShopCardButton per goody within level reach, shown in
		/// ListSelectionScreen.
		/// </summary>
		public void GridButtonReleasedHandler(object _sender, GUIButton.ButtonEventArgs _args)
		{
			PagingGridButton theSendingButton = (PagingGridButton)_sender;
			// The grid cell index is the MainCategory value, because PopulateCategories builds
			// cell i for category i.
			MainCategory theMainCategory = (MainCategory)theSendingButton.ItemIndex;

			if(theMainCategory == MainCategory.Gems)
			{
				InAppPurchaseManagerBase.Instance.ShowGemPurchasingScreen(false);
			}
			else if (theMainCategory == MainCategory.CoinsBox)
			{
				InAppPurchaseManagerBase.Instance.ShowCoinPurchasingScreen(false);
			}
			else
			{
				List<GUIScrollingListButton> ShopItems = new List<GUIScrollingListButton>();
				
				GUIImage itemButtonBackground;
				ShopCardButton currentItemButton;
				
				uint playerLevelPlusBias = GameState.PlayerStats.Level + LevelBias;

                // These are the goods of every subcategory in the category, merged and sorted by
                // ShopGoody.Compare, so the cards appear in that order.
                List<ShopGoody> theSubCategoryShopGoodies = GetShopGoodiesForMainCategory(theMainCategory);
                for (int i = 0; i < theSubCategoryShopGoodies.Count; i++)
				{
                    ShopGoody theShopGoody = theSubCategoryShopGoodies[i];
					// Goods above player level plus LevelBias are not shown. Goods within the bias
					// are shown even though PurchaseDirectly will not sell them yet.
					if(theShopGoody.GetLevel() > playerLevelPlusBias)
					{
						continue;
					}

					GUIText itemTextContainer = null;
					// Pet names get the medium font, all other goods the smaller one.
					if(theShopGoody.type == ShopGoody.GoodyType.Pets)
					{
						itemTextContainer = new GUIText(GUIFonts.Medium, theShopGoody.GetItemName());
					}
					else
					{
						itemTextContainer = new GUIText(GUIFonts.Smaller, theShopGoody.GetItemName());
					}
					
					// The card picture is looked up by subcategory and id, falling back to an
					// empty texture when the picture is missing.
					itemButtonBackground = ItemImage((SubCategory)GetSubCategory(theShopGoody.id), theShopGoody.id);
					// The card's two callbacks are PurchaseDirectly and OpenDescription, and both
					// look the goody up again by the id the card carries.
					currentItemButton = new ShopCardButton(PurchaseDirectly, OpenDescription, itemTextContainer, itemButtonBackground, theShopGoody.id, theShopGoody.type, true);
					currentItemButton.CoinPrice = theShopGoody.coinPrice;
					currentItemButton.GemPrice = theShopGoody.gemPrice;
					// New is copied from the goody before ClearNewFlag below resets the GameState
					// entry, so the card still shows as new this time.
					currentItemButton.New = theShopGoody.isNew;
                    currentItemButton.Name = ((CatID)theShopGoody.id).ToString() + "Button";
					currentItemButton.Sold = theShopGoody.isSold;
					currentItemButton.Level = theShopGoody.level;
					currentItemButton.UnlockableLocationID = theShopGoody.unlockableLocationID;
					currentItemButton.IsPetButton = (theShopGoody.type == ShopGoody.GoodyType.Pets);
					
					ShopItems.Add(currentItemButton);
					
					// flag this goody as not new anymore
					ClearNewFlag(theShopGoody);
				}
				
				// If not empty, lets shows the page!
				if(ShopItems.Count > 0)
				{							
					// Exiting the list returns to the map or free play rather than back to the
					// grid.
					GUI.ListSelectionScreen.ExitAction = 
						delegate (object _s, GUIButton.ButtonEventArgs args)
						{
							GUI.UnshowToMapOrFreeplay();
						};
					// lets get this page!				
					GUI.ListSelectionScreen.SetContents(GUI.Local(theMainCategory.ToString()), ShopItems, ListSelection.BottomBarType.Counters, null, true);
					GUI.ScreenManager.ShowScreen(GUI.ListSelectionScreen);
				}
			}
		}

		/// <summary>
		/// Every grid cell gets the same framed backing; ItemButtonHighlight below does the same
		/// for the highlight.
		/// </summary>
		public override GUIImageFramed ItemButtonBackground(int _itemIndex)
		{
			return new GUIImageFramed(ResTexture2D.Get("GUI_ShopIconButton"), 16, 14);
		}
		
		public override GUIImageFramed ItemButtonHighlight(int _itemIndex)
		{
			return new GUIImageFramed(ResTexture2D.Get("GUI_ShopIconButtonHighlight"), 16, 14);
		}
		
		/// <summary>
		/// Fills each grid cell i with the picture and localized name of MainCategory i. It then
		/// deactivates the cell when IsMainCategoryEmpty says so, or, if the category has new
		/// goods, pins a star to the cell's top-right corner.
		/// </summary>
		private void PopulateCategories()
		{
			Vector2 itemCellSize = PageLayout.CellSize;
			for(int i = 0; i < NumMainCategories; i++)
			{				
				Items[i].LayerBias = GUILayer.ImageSort;
								
				GUIContainer item = new GUIContainer();
				item.RSize = Vector2.one;
				Items[i].Layout.Add(item, GUILocation.Centre);
				// Button names are the enum names plus "Button", for example "ToysButton".
				Items[i].Name = ((MainCategory)i).ToString() + "Button";
				
				GUIContainer topContainer;
				GUIContainer bottomContainer;
				// The top 60% of the cell holds the picture and the rest holds the label.
				GUIContainer.PartitionVertically(ref item, 0.6f, out topContainer, out bottomContainer);
				
				GUIImage theItemImage = CategoryImage(i);
				// The picture is fitted to 105% of the top area and raised by a fifth of its own
				// height, so it slightly overflows its area upward.
				theItemImage.AFit(topContainer.Size.x * 1.05f, topContainer.Size.y * 1.05f, 1);
				topContainer.Layout.Add(theItemImage, GUILocation.Top, new Vector2(0, -(theItemImage.Size.y * 0.2f)));
				
				GUIText theItemText = new GUIText(GUIFonts.Small, GUI.Local(((MainCategory)i).ToString()));
				theItemText.Colour = GUIColour.YellowGreen;
				GUIScrollingTextBox theTextBox = new GUIScrollingTextBox(bottomContainer, theItemText, null, null, false, GUIScrollingTextBox.Alignment.Centred);
				
				theTextBox.Interactive = false;
				theTextBox.AllowFade = false;
				theTextBox.DisableYOffset = true;
				theTextBox.TextMargin = 15;
				theTextBox.TopOffset = theTextBox.MaxOffset;
				theTextBox.SetText(theItemText.Text);
				
				// Labels that wrap to more than one line are moved up by 30% of the lower area's
				// height so the extra line fits.
				if(theTextBox.GetNumberOfLines() > 1)
				{
					bottomContainer.Layout.Add(theTextBox, GUILocation.Top, new Vector2(0, -(bottomContainer.Size.y * 0.3f)));
				}
				else
				{
					bottomContainer.Layout.Add(theTextBox, GUILocation.Top);
				}
				
				// Empty categories are deactivated and never get a star, even when flagged as new.
				if(IsMainCategoryEmpty((MainCategory)i))
				{
					Items[i].Deactivate();
				}
				else if(MainCategoryHasNewItems[i])
				{
					GUIImage newIcon = new GUIImage(ResTexture2D.Get("GUI_icon_star"));
					// The star is 30% of the cell height, capped at 64 scaled by
					// SuperResolutionMultiplier. A 300-high cell at multiplier 1 gives min(90, 64)
					// = 64.
					float newIconSize = Mathf.Min(itemCellSize.y * 0.3f, 64.0f * GUI.SuperResolutionMultiplier);
					newIcon.AHeight = newIconSize;
					Items[i].Layout.Add(newIcon, GUILocation.TopRight, new Vector2(itemCellSize.y * 0.07f , -(newIconSize * 0.1f)));
				}
			}
		}
		
		/// <summary>
		/// Recreates the lists linking each MainCategory index to its SubCategory values. Gems and
		/// CoinsBox keep empty lists, so they never have goods. The order within a list only sets
		/// the merge order before GetShopGoodiesForMainCategory sorts it. A SubCategory left out of
		/// every list maps back to MainCategory.NONE in GetMainCategory.
		/// </summary>
		void BuildSubCategoryMap()
		{
			SubCategoryMap = new List<SubCategory>[NumMainCategories];
			for (int i = 0; i < NumMainCategories; ++i)
			{
				SubCategoryMap[i] = new List<SubCategory>();
			}
			SubCategoryMap[(int)MainCategory.Toys].Add(SubCategory.Balls);
			SubCategoryMap[(int)MainCategory.Toys].Add(SubCategory.LargeBalls);
			SubCategoryMap[(int)MainCategory.Toys].Add(SubCategory.Skipping);
			SubCategoryMap[(int)MainCategory.Toys].Add(SubCategory.Discs);
			SubCategoryMap[(int)MainCategory.Toys].Add(SubCategory.AgilityCourses);
			SubCategoryMap[(int)MainCategory.PendantsCollars].Add(SubCategory.Pendants);
			SubCategoryMap[(int)MainCategory.PendantsCollars].Add(SubCategory.Collars);
			SubCategoryMap[(int)MainCategory.Stage].Add(SubCategory.StageBackground);
			SubCategoryMap[(int)MainCategory.Stage].Add(SubCategory.StageForeground);
			SubCategoryMap[(int)MainCategory.Stage].Add(SubCategory.StagePropsCity);
			SubCategoryMap[(int)MainCategory.Stage].Add(SubCategory.StagePropsAlleyCat);
			SubCategoryMap[(int)MainCategory.Stage].Add(SubCategory.StagePropsFarm);
			SubCategoryMap[(int)MainCategory.Stage].Add(SubCategory.StagePropsArabian);
			SubCategoryMap[(int)MainCategory.Stage].Add(SubCategory.StagePropsWildWest);
			SubCategoryMap[(int)MainCategory.Stage].Add(SubCategory.StagePropsFairyTale);
			SubCategoryMap[(int)MainCategory.Stage].Add(SubCategory.StagePropsPirate);
			SubCategoryMap[(int)MainCategory.Stage].Add(SubCategory.StagePropsNature);
			SubCategoryMap[(int)MainCategory.Stage].Add(SubCategory.StagePropsSciFi);
			SubCategoryMap[(int)MainCategory.Stage].Add(SubCategory.StagePropsDeepSea);
			SubCategoryMap[(int)MainCategory.Stage].Add(SubCategory.StagePropsCastle);
			SubCategoryMap[(int)MainCategory.Stage].Add(SubCategory.StagePropsPrehistoric);
			SubCategoryMap[(int)MainCategory.Pets].Add(SubCategory.Cats);
			SubCategoryMap[(int)MainCategory.Pets].Add(SubCategory.Dogs);
			SubCategoryMap[(int)MainCategory.Pets].Add(SubCategory.Bears);
		}
		
		/// <summary>
		/// Concatenates the Goodies lists of the category's subcategories and sorts the result with
		/// ShopGoody.Compare. Gems and CoinsBox yield an empty list.
		/// </summary>
		private List<ShopGoody> GetShopGoodiesForMainCategory(MainCategory _category)
		{
			List<ShopGoody> result = new List<ShopGoody>();
            foreach (SubCategory subCategory in SubCategoryMap[(int)_category])
			{
				result.AddRange(Goodies[(int)subCategory]);
			}
			
			result.Sort(ShopGoody.Compare);
			
			return result;
		}
		
		/// <summary>
		/// Decides whether a grid cell is deactivated. Gems, CoinsBox and NONE never count as
		/// empty. Any other category is non-empty as soon as one of its subcategories has a first
		/// goody at or below player level plus LevelBias. Only that first goody of each list is
		/// tested, in ShopGoody.Compare order after SortAndFlagNewGoodies.
		/// </summary>
		bool IsMainCategoryEmpty(MainCategory _mainCategory)
		{
			uint playerLevelPlusBias = GameState.PlayerStats.Level + LevelBias; 
			
			bool result = true;
			if(_mainCategory != MainCategory.Gems &&
				_mainCategory != MainCategory.CoinsBox &&
				_mainCategory != MainCategory.NONE)
			{
				for(int j = 0; j < SubCategoryMap[(int)_mainCategory].Count; j++)
				{
					if(Goodies[(int)SubCategoryMap[(int)_mainCategory][j]].Count > 0 &&
						Goodies[(int)SubCategoryMap[(int)_mainCategory][j]][0].GetLevel() <= playerLevelPlusBias)
					{
						result = false;
						break;
					}
				}
			}
			else
			{
				result = false;
			}
			
			return result;
		}
		
		/// <summary>
		/// Replaces the goods lists and the owned and total counts with fresh arrays sized by
		/// NumSubCategories, fills them, then sorts and flags them. Any earlier stock is dropped,
		/// including sold goods from an earlier call with true.
		/// </summary>
		void StockTheShop(bool _showSoldItems)
		{
			Goodies = new List<ShopGoody>[NumSubCategories];
			m_maxGoodyCounts = new uint[NumSubCategories];
			m_currentGoodyCounts = new uint[NumSubCategories];
			for(int i = 0; i < Goodies.Length; ++i)
			{
				Goodies[i] = new List<ShopGoody>();
			}
			
			//stock the goodies
			GetGoodies(_showSoldItems);
			
			//sort the contents of the goodie bags and determine whether each category contains new goodies with attached 'new goody' flag
			SortAndFlagNewGoodies();
		}
		
		/// <summary>
		/// Fills Goodies from GameState. Locked items and cats, and items and cats on sale in the
		/// shop, always become goods. Owned items and cats become sold goods only when
		/// _showSoldItems is true, and are otherwise only counted. Every source raises
		/// m_maxGoodyCounts, while only owned entries raise m_currentGoodyCounts, so for each
		/// subcategory the pair reads as owned out of total.
		/// </summary>
		void GetGoodies(bool _showSoldItems)
		{
			m_showSoldItems = _showSoldItems;
			Dictionary<UnlockableItemID, bool>.Enumerator lockedItemKeyEnumerator = GameState.LockedItems.GetEnumerator();
			while(lockedItemKeyEnumerator.MoveNext())
			{
                int item = (int)lockedItemKeyEnumerator.Current.Key;
                int sub = GetSubCategory(item);
                ShopItem cost = ShopItem.Get((UnlockableItemID)item);
                // Skipped and not counted: ids outside every SubCategoryCounts range, the two
                // special-case "none" ids, and ids without a ShopItem entry.
                if (sub >= 0 && cost != null)
				{
					m_maxGoodyCounts[sub]++;
                    // Locked items pass false where shop items pass their dictionary value, and
                    // their main category comes from the map.
                    ShopGoody _goody = new ShopGoody(item, cost.Cost_Coins, cost.Cost_Gems, false, false, ShopGoody.GoodyType.Unlockable, GetMainCategory((SubCategory)sub), cost.m_unlockChallengeIDs);
					_goody.level = cost.UnlockLevel;
					_goody.unlockableLocationID = cost.UnlockableLocationID;
					Goodies[sub].Add(_goody);
				}
			}
			
			Dictionary<CatID, bool>.Enumerator lockedCatKeyEnumerator = GameState.LockedCats.GetEnumerator();
			while(lockedCatKeyEnumerator.MoveNext())
			{
				int cat = (int)lockedCatKeyEnumerator.Current.Key;
				int sub = GetSubCategory(cat);
				ShopItem cost = ShopItem.Get((CatID)cat);
				if(sub >= 0 && cost != null)
				{
					m_maxGoodyCounts[sub]++;
					ShopGoody _goody = new ShopGoody(cat, cost.Cost_Coins, cost.Cost_Gems, ShopGoody.GoodyType.Pets);
					// Pet goods get their main category set after construction, through the map.
					_goody.category = GetMainCategory((SubCategory)sub);
					_goody.level = cost.UnlockLevel;
					_goody.unlockableLocationID = cost.UnlockableLocationID;
					Goodies[sub].Add(_goody);
				}
			}
			
			Dictionary<UnlockableItemID, bool>.Enumerator shopItemKeyEnumerator = GameState.ShopUnlockableItems.GetEnumerator();
			while(shopItemKeyEnumerator.MoveNext())
			{
                int item = (int)shopItemKeyEnumerator.Current.Key;
                int sub = GetSubCategory(item);
                ShopItem cost = ShopItem.Get((UnlockableItemID)item);
                if (sub >= 0 && cost != null)
				{
					m_maxGoodyCounts[sub]++;
                    // The shop dictionary's bool goes into the constructor where locked items pass
                    // false. ClearNewFlag writes false back to the same entry once a card has been
                    // shown.
                    ShopGoody _goody = new ShopGoody(item, cost.Cost_Coins, cost.Cost_Gems, shopItemKeyEnumerator.Current.Value, false, ShopGoody.GoodyType.Unlockable, GetMainCategory((SubCategory)sub), cost.m_unlockChallengeIDs);
					_goody.level = cost.UnlockLevel;
					_goody.unlockableLocationID = cost.UnlockableLocationID;
					Goodies[sub].Add(_goody);
				}
			}
			
			Dictionary<CatID, bool>.Enumerator shopCatKeyEnumerator = GameState.ShopCatItems.GetEnumerator();
			while(shopCatKeyEnumerator.MoveNext())
			{
				int cat = (int)shopCatKeyEnumerator.Current.Key;
				int sub = GetSubCategory(cat);
				ShopItem cost = ShopItem.Get((CatID)cat);
				if(sub >= 0 && cost != null)
				{
					m_maxGoodyCounts[sub]++;
					ShopGoody _goody = new ShopGoody(cat, cost.Cost_Coins, cost.Cost_Gems, ShopGoody.GoodyType.Pets);
					// Cats from the shop are placed under Pets directly and take their new flag
					// from the dictionary value, which ClearNewFlag resets.
					_goody.category = MainCategory.Pets;
					_goody.level = cost.UnlockLevel;
					_goody.unlockableLocationID = cost.UnlockableLocationID;
					_goody.isNew = shopCatKeyEnumerator.Current.Value;
					Goodies[sub].Add(_goody);
				}
			}
			
			
			// Owned goods are marked sold and count as new until played at least once (PlayCount
			// == 0). No main category or challenge list is set on them.
			if(m_showSoldItems)
			{
				Dictionary<UnlockableItemID, ItemPlayHistory>.Enumerator unlockKeyEnumerator = GameState.UnlockedItems.GetEnumerator();
				while(unlockKeyEnumerator.MoveNext())
				{
                    int item = (int)unlockKeyEnumerator.Current.Key;
                    int sub = GetSubCategory(item);
                    ShopItem cost = ShopItem.Get((UnlockableItemID)item);
                    if (sub >= 0 && cost != null)
					{
						m_maxGoodyCounts[sub]++;
						m_currentGoodyCounts[sub]++;
                        ShopGoody _goody = new ShopGoody(item, cost.Cost_Coins, cost.Cost_Gems, ShopGoody.GoodyType.Unlockable);
						_goody.isSold = true;
						_goody.isNew = unlockKeyEnumerator.Current.Value.PlayCount == 0;
						_goody.level = cost.UnlockLevel;
						_goody.unlockableLocationID = cost.UnlockableLocationID;
						Goodies[sub].Add(_goody);
					}
				}
				
				Dictionary<CatID, ItemPlayHistory>.Enumerator unlockCatKeyEnumerator = GameState.UnlockedCats.GetEnumerator();
				while(unlockCatKeyEnumerator.MoveNext())
				{
					int cat = (int)unlockCatKeyEnumerator.Current.Key;
					int sub = GetSubCategory(cat);
					ShopItem cost = ShopItem.Get((CatID)cat);
					if(sub >= 0 && cost != null)
					{
						m_maxGoodyCounts[sub]++;
						m_currentGoodyCounts[sub]++;
						ShopGoody _goody = new ShopGoody(cat, cost.Cost_Coins, cost.Cost_Gems, ShopGoody.GoodyType.Pets);
						_goody.isNew = unlockCatKeyEnumerator.Current.Value.PlayCount == 0;
						_goody.isSold = true;
						_goody.level = cost.UnlockLevel;
						_goody.unlockableLocationID = cost.UnlockableLocationID;
						Goodies[sub].Add(_goody);
					}
				}
			}
			else
			{
				// Without sold goods, owned entries still raise both counts, so the
				// owned-out-of-total figures are the same either way.
				Dictionary<UnlockableItemID, ItemPlayHistory>.Enumerator unlockKeyEnumerator = GameState.UnlockedItems.GetEnumerator();
				while(unlockKeyEnumerator.MoveNext())
				{
					int sub = GetSubCategory((int)unlockKeyEnumerator.Current.Key);
					if(sub >= 0)
					{
						if(ShopItem.Get(unlockKeyEnumerator.Current.Key) != null)
						{
							m_maxGoodyCounts[sub]++;
							m_currentGoodyCounts[sub]++;
						}
					}
				}
				
				Dictionary<CatID, ItemPlayHistory>.Enumerator unlockCatKeyEnumerator = GameState.UnlockedCats.GetEnumerator();
				while(unlockCatKeyEnumerator.MoveNext())
				{
					int sub = GetSubCategory((int)unlockCatKeyEnumerator.Current.Key);
					if(sub >= 0)
					{
						if(ShopItem.Get(unlockCatKeyEnumerator.Current.Key) != null)
						{
							m_maxGoodyCounts[sub]++;
							m_currentGoodyCounts[sub]++;
						}
					}
				}
			}
		}
		
		/// <summary>
		/// First sorts each subcategory list with ShopGoody.Compare and flags the list when any
		/// goody in it is new. It then marks a main category when any of its mapped subcategories
		/// is flagged. Empty lists are flagged false, and Gems and CoinsBox, which have no
		/// subcategories, always end up false.
		/// </summary>
		void SortAndFlagNewGoodies()
		{
			for(int subCategDex = 0; subCategDex < NumSubCategories; subCategDex++)
			{
				if(Goodies[subCategDex].Count > 0)
				{
					Goodies[subCategDex].Sort(ShopGoody.Compare);
					
                    SubCategoryHasNewItems[subCategDex] = false;
                    foreach (ShopGoody goody in Goodies[subCategDex])
					{
						if(goody.isNew)
						{
                            SubCategoryHasNewItems[subCategDex] = true;
							break;
						}
					}
				}
				else
				{
                    SubCategoryHasNewItems[subCategDex] = false;
				}
			}
			
			for(int mainCategDex = 0; mainCategDex < NumMainCategories; mainCategDex++)
			{
				bool hasNewItems = false;
				for(int subCategDex = 0; subCategDex < SubCategoryMap[mainCategDex].Count; subCategDex++)
				{
                    if (SubCategoryHasNewItems[(int)SubCategoryMap[mainCategDex][subCategDex]])
					{
						hasNewItems = true;
						break;
					}
				}
				MainCategoryHasNewItems[mainCategDex] = hasNewItems;
			}
		}
		
		/// <summary>
		/// Maps an id to its SubCategory index by scanning the SubCategoryCounts rows in order and
		/// stopping at the first range that holds it, inclusive at both ends. Ids in no range give
		/// -1, and so do Collar_None and Pendant_None wherever they fall. For instance, 2040
		/// matches row 0 (Balls), while 2041 falls in no range and gives -1.
		/// </summary>
		int GetSubCategory(int _id)
		{
			int result = -1;

			for (int SubCategoryIndex = 0; SubCategoryIndex < SubCategoryCounts.GetLength(0); ++SubCategoryIndex)
			{
				if (_id >= SubCategoryCounts[SubCategoryIndex, 0] && _id <= SubCategoryCounts[SubCategoryIndex, 1])
				{
					if (IsItemUnlockableSpecialCase(_id) == true)
					{
						result = -1;

					}
					else
					{
						result = SubCategoryIndex;
					}
					break;
				}
			}
			return result;
		}
		
        /// <summary>
        /// Reverse lookup through SubCategoryMap. Returns the first main category whose list holds
        /// the subcategory, or NONE if none does.
        /// </summary>
        MainCategory GetMainCategory(SubCategory _cat)
		{
			MainCategory result = MainCategory.NONE;
            for (int i = 0; i < NumMainCategories; ++i)
			{
                if (SubCategoryMap[i].Contains(_cat))
				{
					result = (MainCategory)i;
					break;
				}
			}
			return result;
		}
		
		/// <summary>
		/// True only for Collar_None and Pendant_None. GetSubCategory keeps these out of every
		/// subcategory, so they are never stocked or counted.
		/// </summary>
		bool IsItemUnlockableSpecialCase(int _id)
		{
			bool result = false;
			UnlockableItemID id = (UnlockableItemID)_id;
			switch(id)
			{
			case UnlockableItemID.Collar_None:
			case UnlockableItemID.Pendant_None:
				result = true;
				break;
			}	
			
			return result;
		}
		
		/// <summary>
		/// Gives the enum name used to build texture keys. Pet subcategories read the id as a
		/// CatID, and everything else reads it as an UnlockableItemID.
		/// </summary>
		string ItemSymbol(SubCategory _cat, int _id)
		{
			string result = null;
			switch (_cat)
			{
				case SubCategory.Cats:
				case SubCategory.Dogs:
				case SubCategory.Bears:
					result = ((CatID)_id).ToString();
				break;
			
				default:
					result = ((UnlockableItemID)_id).ToString();
				break;
			}
			return result;
		}
		
		
		/// <summary>
		/// Loads "GUI_" plus the item's enum name. If ResTexture2D.Get throws, the GUI_Empty
		/// texture is used instead, so a missing picture does not stop the list from being built.
		/// </summary>
		GUIImage ItemImage(SubCategory _cat, int _id)
		{
			Texture2D texture = null;
			string url = "GUI_" + ItemSymbol(_cat, _id);

			try
			{
				texture = ResTexture2D.Get(url);
			}
			catch
			{
				texture = ResTexture2D.Get("GUI_Empty");
			}

			return new GUIImage(texture);
		}
		
		/// <summary>
		/// Same lookup for grid pictures, keyed by the MainCategory name (for example GUI_Toys),
		/// with the same GUI_Empty fallback.
		/// </summary>
		GUIImage CategoryImage(int _id)
		{
			Texture2D texture = null;
			string url = "GUI_" + ((MainCategory)_id).ToString();

			try
			{
				texture = ResTexture2D.Get(url);
			}
			catch
			{
				texture = ResTexture2D.Get("GUI_Empty");
			}
			
			return new GUIImage(texture);
		}
		
		/// <summary>
		/// Records that a new goody has been seen by setting its entry in ShopUnlockableItems or
		/// ShopCatItems to false. Only keys already present are written, so locked and owned goods
		/// are left alone. The goody's own isNew field is not changed.
		/// </summary>
		void ClearNewFlag(ShopGoody _goody)
		{
			if(_goody.isNew)
			{
				if(_goody.type == ShopGoody.GoodyType.Unlockable)
				{
					if(GameState.ShopUnlockableItems.ContainsKey((UnlockableItemID)_goody.id))
					{
						GameState.ShopUnlockableItems[(UnlockableItemID)_goody.id] = false;
					}
				}
				else if(_goody.type == ShopGoody.GoodyType.Pets)
				{
					if(GameState.ShopCatItems.ContainsKey((CatID)_goody.id))
					{
						GameState.ShopCatItems[(CatID)_goody.id] = false;
					}
				}
				
			}
		}
		
		/// <summary>
		/// Builds the coin purchase action handed to ItemDescriptionScreen for non-pet goods. It
		/// spends the coin price, unlocks the item from the shop list or else from the locked list,
		/// queues and unlocks the goody's challenges, and tests the HappyPuppy award. It then
		/// either asks to equip an accessory or refreshes the list through GUI.ShopScreen.
		/// </summary>
		private ItemDescription.ScreenAction CreateUnlockablePurchaseActionWithCoins()
		{
			ItemDescription.ScreenAction purchaseAction = 
				delegate(ShopGoody _goody)
				{			
					GameState.SpendCoins(_goody.coinPrice, (uint)_goody.id);
					
					// Shop entries are checked before locked ones. A goody in neither is paid for
					// without any unlock call.
					if(GameState.ShopUnlockableItems.ContainsKey((UnlockableItemID)_goody.id))
					{
						GameState.UnlockAndRemoveFromShop((UnlockableItemID)_goody.id);
					}
					else if(GameState.LockedItems.ContainsKey((UnlockableItemID)_goody.id))
					{
						GameState.UnlockAndGiveToPlayer((UnlockableItemID)_goody.id);
					}
					
					// Only the first challenge is queued for announcement, paired with this item.
					// Every listed challenge not yet unlocked is then unlocked.
					if(null != _goody.challengeIDs)
					{
						if(_goody.challengeIDs.Count > 0)
						{
							UnlockManager.ChallengeUnlockDescription newChallenge;
							newChallenge.challenge = _goody.challengeIDs[0];
							newChallenge.item = (UnlockableItemID)_goody.id;
							
							UnlockManager.NewChallenges.Enqueue(newChallenge);
						}
						
						for(int challengeIndex = 0; challengeIndex < _goody.challengeIDs.Count; ++challengeIndex)
						{
							if(!GameState.UnlockedChallenges.ContainsKey(_goody.challengeIDs[challengeIndex]))
							{
								GameState.UnlockChallenge(_goody.challengeIDs[challengeIndex]);
							}
						}
					}
					
					AchievementManager.Get().TestAward(AchievementID.HappyPuppy);	
					
					// These id spans equal the collars and pendants rows of SubCategoryCounts. A
					// collar always prompts; a pendant prompts only when the current cat wears a
					// collar other than Collar_None. The prompt's confirm goes to
					// PendantCollarConfirmation and its cancel to PetPopupCancel.
					if((_goody.id >= 6001 && _goody.id <= 6043) || (_goody.id >= 7001 && _goody.id <= 7034 && GameState.Cat.Collar != UnlockableItemID.Collar_None))
					{
						string itemString = String.Format(GUI.Local("GUI_ACCESSORY_CONFIRM"), GUI.CurrentCatName);
						Popup.ShowPopup(()=>{ return GUI.BuildPopup(itemString, PendantCollarConfirmation, true, PetPopupCancel); });
	
					}
					else
					{
						// This goes through GUI.ShopScreen rather than this instance, removing the
						// bought goody's card and returning to the list.
						GUI.ShopScreen.UpdateItemSelection(_goody);
					}
				};
			return purchaseAction;
		}
		
		/// <summary>
		/// Same flow as the coin action but spends the gem price, so the two must be kept in step
		/// when either changes.
		/// </summary>
		private ItemDescription.ScreenAction CreateUnlockablePurchaseActionWithGems()
		{
			ItemDescription.ScreenAction purchaseAction = 
				delegate(ShopGoody _goody)
				{			
					GameState.SpendGems(_goody.gemPrice, (uint)_goody.id);
					
					if(GameState.ShopUnlockableItems.ContainsKey((UnlockableItemID)_goody.id))
					{
						GameState.UnlockAndRemoveFromShop((UnlockableItemID)_goody.id);
					}
					else if(GameState.LockedItems.ContainsKey((UnlockableItemID)_goody.id))
					{
						GameState.UnlockAndGiveToPlayer((UnlockableItemID)_goody.id);
					}
					
					if(null != _goody.challengeIDs)
					{
						if(_goody.challengeIDs.Count > 0)
						{
							UnlockManager.ChallengeUnlockDescription newChallenge;
							newChallenge.challenge = _goody.challengeIDs[0];
							newChallenge.item = (UnlockableItemID)_goody.id;
							
							UnlockManager.NewChallenges.Enqueue(newChallenge);
						}
						
						for(int challengeIndex = 0; challengeIndex < _goody.challengeIDs.Count; ++challengeIndex)
						{
							if(!GameState.UnlockedChallenges.ContainsKey(_goody.challengeIDs[challengeIndex]))
							{
								GameState.UnlockChallenge(_goody.challengeIDs[challengeIndex]);
							}
						}
					}
					
					AchievementManager.Get().TestAward(AchievementID.HappyPuppy);	
					
					if((_goody.id >= 6001 && _goody.id <= 6043) || (_goody.id >= 7001 && _goody.id <= 7034 && GameState.Cat.Collar != UnlockableItemID.Collar_None))
					{
						string itemString = String.Format(GUI.Local("GUI_ACCESSORY_CONFIRM"), GUI.CurrentCatName);
						Popup.ShowPopup(()=>{ return GUI.BuildPopup(itemString, PendantCollarConfirmation, true, PetPopupCancel); });
	
					}
					else
					{
						GUI.ShopScreen.UpdateItemSelection(_goody);
					}
				};
			return purchaseAction;
		}
		
		/// <summary>
		/// Builds the coin purchase action for pets. It spends coins, unlocks the cat from the shop
		/// or locked list, and tests the LotsOfPets award. It then always asks whether to swap to
		/// the new pet, with PetPopupConfrimation on confirm and PetPopupCancel on cancel.
		/// </summary>
		private ItemDescription.ScreenAction CreatePetsPurchaseActionWithCoins()
		{
			ItemDescription.ScreenAction purchaseAction = 
				delegate(ShopGoody _goody)
				{				
					GameState.SpendCoins(_goody.coinPrice, (uint)_goody.id);
					
					if(GameState.ShopCatItems.ContainsKey((CatID)_goody.id))
					{
						GameState.UnlockAndRemoveFromShop((CatID)_goody.id);
					}
					else if(GameState.LockedCats.ContainsKey((CatID)_goody.id))
					{
						GameState.UnlockAndGiveToPlayer((CatID)_goody.id);
					}
					
					AchievementManager.Get().TestAward(AchievementID.LotsOfPets);
					
					// The pet name comes from the localization key "Animal_" plus the lowercased
					// CatID name plus "_Name". The current pet's name fills the second slot.
					string petString = String.Format(GUI.Local("GUI_PURCHASE_PET_SWAP"), GUI.Local("Animal_" + ((CatID)_goody.id).ToString().ToLower() + "_Name"), GameState.Cat.PetName);
					
					Popup.ShowPopup(()=>{ return GUI.BuildPopup(petString, PetPopupConfrimation, true, PetPopupCancel); });
				};
			
			return purchaseAction;
		}
		
		/// <summary>
		/// Gem twin of CreatePetsPurchaseActionWithCoins; only the currency differs.
		/// </summary>
		private ItemDescription.ScreenAction CreatePetsPurchaseActionWithGems()
		{
			ItemDescription.ScreenAction purchaseAction = 
				delegate(ShopGoody _goody)
				{				
					GameState.SpendGems(_goody.gemPrice, (uint)_goody.id);
					
					if(GameState.ShopCatItems.ContainsKey((CatID)_goody.id))
					{
						GameState.UnlockAndRemoveFromShop((CatID)_goody.id);
					}
					else if(GameState.LockedCats.ContainsKey((CatID)_goody.id))
					{
						GameState.UnlockAndGiveToPlayer((CatID)_goody.id);
					}

                    AchievementManager.Get().TestAward(AchievementID.LotsOfPets);
					
					string petString = String.Format(GUI.Local("GUI_PURCHASE_PET_SWAP"), GUI.Local("Animal_" + ((CatID)_goody.id).ToString().ToLower() + "_Name"), GameState.Cat.PetName);
					
					Popup.ShowPopup(()=>{ return GUI.BuildPopup(petString, PetPopupConfrimation, true, PetPopupCancel); });
				};
			
			return purchaseAction;
		}

		/// <summary>
		/// Confirms the swap. The goody shown on ItemDescriptionScreen is read first, because the
		/// screen's actions are then dropped and the screen is cleared. If the free-play overlay is
		/// on the show stack, the MainInteraction level is reloaded behind the loading screen;
		/// otherwise the shop list is updated.
		/// </summary>
		private void PetPopupConfrimation(object _s, GUIButton.ButtonEventArgs _args)
		{
			GameController.ChangeCat((CatID)GUI.ItemDescriptionScreen.GetCurrentItem().id);
			GUI.ItemDescriptionScreen.BackAction = null;
			GUI.ItemDescriptionScreen.ExitAction = null;
			GUI.ItemDescriptionScreen.Clear();
			if(ScreenManager.showStack.Contains(GUI.FreePlayOverlayScreen))
			{
				GUI.LoadingScreen.Go(delegate() 
				                     {
						LevelLoader.LoadLevel("MainInteraction");
					}, GUI.FreePlayOverlayScreen, true);			
			}
			else
			{
				GUI.ShopScreen.UpdateItemSelection(GUI.ItemDescriptionScreen.GetCurrentItem());
			}
		}
		
		/// <summary>
		/// Declining a swap or an accessory still leaves the purchase in place. The description
		/// screen is cleared and the list is updated as after any purchase.
		/// </summary>
		private void PetPopupCancel(object _s, GUIButton.ButtonEventArgs _args)
		{
			GUI.ItemDescriptionScreen.Clear();
			GUI.ShopScreen.UpdateItemSelection(GUI.ItemDescriptionScreen.GetCurrentItem());
		}
		
		/// <summary>
		/// Equips the goody shown on ItemDescriptionScreen, reading its id before the screen is
		/// cleared. Ids from IDs.FirstCollar to IDs.LastCollar are treated as collars and anything
		/// else as a pendant. The choice is also stored in the CubDataStore entry for the current
		/// cat's breed. As for pets, the level reloads when the free-play overlay is on the stack;
		/// otherwise the list is updated.
		/// </summary>
		private void PendantCollarConfirmation(object _s, GUIButton.ButtonEventArgs _args)
		{
			UnlockableItemID selectedItemID = (UnlockableItemID)GUI.ItemDescriptionScreen.GetCurrentItem().id;
			GUI.ItemDescriptionScreen.BackAction = null;
			GUI.ItemDescriptionScreen.ExitAction = null;
			GUI.ItemDescriptionScreen.Clear();
			
			if(selectedItemID >= IDs.FirstCollar && selectedItemID <= IDs.LastCollar)
			{
				GameController.ChangeCollar(selectedItemID);
				GameState.CubDataStore.GetCubData(GameState.Cat.Breed).Collar = selectedItemID;
			}
			else
			{
				GameController.ChangePendant(selectedItemID);
				GameState.CubDataStore.GetCubData(GameState.Cat.Breed).Pendant = selectedItemID;
			}
			
			if(ScreenManager.showStack.Contains(GUI.FreePlayOverlayScreen))
			{
				GUI.LoadingScreen.Go(delegate() 
				                     {
						LevelLoader.LoadLevel("MainInteraction");
					}, GUI.FreePlayOverlayScreen, true);			
			}
			else
			{
				
				GUI.ShopScreen.UpdateItemSelection(GUI.ItemDescriptionScreen.GetCurrentItem());
			}
		}
		
		/// <summary>
		/// Buy button on a card. Cards above the player's own level, without LevelBias, are
		/// ignored. The goody is found again in its subcategory list by the card's element id; a
		/// missing goody or a locked location is logged and stops the purchase. Coins are used
		/// whenever the coin price is valid and gems only when it is not, and when neither price is
		/// valid nothing happens. If the player has too little of the chosen currency, the matching
		/// in-app purchasing screen opens instead.
		/// </summary>
		private void PurchaseDirectly(object _sender, GUIButton.ButtonEventArgs _args)
		{
			ShopCardButton theShopCardButton = (ShopCardButton)_sender;
			
            // Check the level
            if (theShopCardButton.Level > GameState.PlayerStats.Level)
            {
                return;
            }

			int lookingForId = theShopCardButton.elementId;

			SubCategory subcategory = (SubCategory)GetSubCategory(lookingForId);
			ShopGoody goody = null;
            for (int g = 0; g < Goodies[(int)subcategory].Count; ++g)
			{
                if (Goodies[(int)subcategory][g].id == lookingForId)
				{
                    goody = Goodies[(int)subcategory][g];
					break;
				}
			}
			
			if(goody == null)
			{
				UnityEngine.Debug.LogError("PurchaseDirectly: Goody = null");
				return;
			}
			
			if(!goody.IsLocationUnlocked())
			{
				UnityEngine.Debug.LogError("Location is locked");
				return;
			}
			
			if(goody.coinPrice != ShopItem.INVALID_VALUE)
			{
				if(goody.coinPrice > GameState.Money)
				{
					// When the player backs out of the purchasing list, the list screen's exit
					// action is set again, so leaving the list returns to the map or free play.
					GUI.InAppPurchaseList.BackAction = 		
					delegate(object _s, GUIButton.ButtonEventArgs _a) 
					{
						GUI.ListSelectionScreen.ExitAction = 
						delegate (object _s2, GUIButton.ButtonEventArgs _a2)
						{
							GUI.UnshowToMapOrFreeplay();
						};
					};
					
					InAppPurchaseManagerBase.Instance.ShowCoinPurchasingScreen(true);
				}
				else
				{
					PurchaseDirectly(goody);
				}
			}
			else if(goody.gemPrice != ShopItem.INVALID_VALUE)
			{
				if(goody.gemPrice > GameState.Gems)
				{
					GUI.InAppPurchaseList.BackAction = 		
					delegate(object _s, GUIButton.ButtonEventArgs _a) 
					{
						GUI.ListSelectionScreen.ExitAction = 
						delegate (object _s2, GUIButton.ButtonEventArgs _a2)
						{
							GUI.UnshowToMapOrFreeplay();
						};
					};
					
					InAppPurchaseManagerBase.Instance.ShowGemPurchasingScreen(true);
				}
				else
				{
					PurchaseDirectly(goody);
				}
			}
		}
		
		/// <summary>
		/// Completes a direct purchase from the list. The price is spent in coins when valid, else
		/// in gems, and the item is unlocked. Pets always prompt a swap; collars, and pendants
		/// while a collar is worn, prompt an equip. Both answers of each prompt end in
		/// DirectSellPostPurchase unless a confirm reloads the level.
		/// </summary>
		private void PurchaseDirectly(ShopGoody _goody)
		{
			// update the list -- get the list index 
			int itemIndex = GUI.ListSelectionScreen.GetItemIndexWithElementId(_goody.id);
			// Taken before anything is spent, together with the list index above, so
			// DirectSellPostPurchase can reselect a neighbour. The result is true when removing
			// this card leaves the list empty.
			bool isEmpty = GUI.ListSelectionScreen.RemoveWithElementId(_goody.id);
			
			// Subcategory and main category are worked out now so the popup callbacks can pass
			// them to DirectSellPostPurchase later.
			SubCategory subCategory = (SubCategory)GetSubCategory(_goody.id);
			MainCategory mainCategory = GetMainCategory(subCategory);
			
			// subtract the price from the coin or gem amount
			if(_goody.coinPrice != ShopItem.INVALID_VALUE)
			{
				GameState.SpendCoins(_goody.coinPrice, (uint)_goody.id);
			}
			else
			{
				GameState.SpendGems(_goody.gemPrice, (uint)_goody.id);
			}
			
			// lets give player the item!
			//		and if pet, swap to the new one!
			if (_goody.type == ShopGoody.GoodyType.Pets)
			{
				CatID petID = (CatID)_goody.id;
				if(GameState.ShopCatItems.ContainsKey(petID))
				{
					GameState.UnlockAndRemoveFromShop(petID);
				}
				else if(GameState.LockedCats.ContainsKey(petID))
				{
					GameState.UnlockAndGiveToPlayer(petID);
				}

				AchievementManager.Get().TestAward(AchievementID.LotsOfPets);
				
				string petString = String.Format(GUI.Local("GUI_PURCHASE_PET_SWAP"), GUI.Local("Animal_" + petID.ToString().ToLower() + "_Name"), GameState.Cat.PetName);
				
                // Unlike the description flow, this confirm handler captures petID, so it does not
                // depend on ItemDescriptionScreen.
                Popup.ShowPopup(()=>{ return GUI.BuildPopup(petString, 
					delegate(object _petObject, GUIButton.ButtonEventArgs _petArgs)
					    {
						    GameController.ChangeCat(petID);
						    if(ScreenManager.showStack.Contains(GUI.FreePlayOverlayScreen))
						    {
							    GUI.LoadingScreen.Go(delegate() 
								                         {
									        LevelLoader.LoadLevel("MainInteraction");
								        }, GUI.FreePlayOverlayScreen, true);			
						    }
						    else
						    {
							    DirectSellPostPurchase(isEmpty, itemIndex, mainCategory, subCategory);
						    }
					    } , 
					true, 
					delegate(object _petCancelObject, GUIButton.ButtonEventArgs _petCancelArgs)
					    {
						    DirectSellPostPurchase(isEmpty, itemIndex, mainCategory, subCategory);
					    }); });
			}
			else
			{
				UnlockableItemID id = (UnlockableItemID)_goody.id;
				if(GameState.ShopUnlockableItems.ContainsKey(id))
				{
					GameState.UnlockAndRemoveFromShop(id);
				}
				else if(GameState.LockedItems.ContainsKey(id))
				{
					GameState.UnlockAndGiveToPlayer(id);
				}
				
				// Challenge handling matches the description-screen purchase actions: the first
				// challenge is queued and all missing ones are unlocked.
				if(null != _goody.challengeIDs)
				{
					if(_goody.challengeIDs.Count > 0)
					{
						UnlockManager.ChallengeUnlockDescription newChallenge;
						newChallenge.challenge = _goody.challengeIDs[0];
						newChallenge.item = (UnlockableItemID)_goody.id;
						UnlockManager.NewChallenges.Enqueue(newChallenge);
					}
					
					for(int challengeIndex = 0; challengeIndex < _goody.challengeIDs.Count; ++challengeIndex)
					{
						if(!GameState.UnlockedChallenges.ContainsKey(_goody.challengeIDs[challengeIndex]))
						{
							GameState.UnlockChallenge(_goody.challengeIDs[challengeIndex]);
						}
					}
				}
				
				AchievementManager.Get().TestAward(AchievementID.HappyPuppy);	

				// Here the prompt is chosen by subcategory rather than by id span. The collar
				// confirm also stores the collar for the current breed.
				if(subCategory == SubCategory.Collars)
				{
					string itemString = String.Format(GUI.Local("GUI_ACCESSORY_CONFIRM"), GUI.CurrentCatName);
                    Popup.ShowPopup(()=>{ return GUI.BuildPopup(itemString, 
						delegate(object _collarObject, GUIButton.ButtonEventArgs _collarArgs)
						    {
							    GameController.ChangeCollar(id);
							    GameState.CubDataStore.GetCubData(GameState.Cat.Breed).Collar = id;
							    if(ScreenManager.showStack.Contains(GUI.FreePlayOverlayScreen))
							    {
								    GUI.LoadingScreen.Go(delegate() 
									                         {
										        LevelLoader.LoadLevel("MainInteraction");
									        }, GUI.FreePlayOverlayScreen, true);			
							    }
							    else
							    {
								    DirectSellPostPurchase(isEmpty, itemIndex, mainCategory, subCategory);
							    }
						    } , 
						true, 
						delegate(object _collarCancelObject, GUIButton.ButtonEventArgs _collarCancelArgs)
						    {
							    DirectSellPostPurchase(isEmpty, itemIndex, mainCategory, subCategory);
						    }); });
	
				}
				else if(subCategory == SubCategory.Pendants && GameState.Cat.Collar != UnlockableItemID.Collar_None)
				{
					// Pendants prompt only when a collar other than Collar_None is worn; otherwise
					// the pendant is bought without a prompt.
					string itemString = String.Format(GUI.Local("GUI_ACCESSORY_CONFIRM"), GUI.CurrentCatName);
                    Popup.ShowPopup(()=>{ return GUI.BuildPopup(itemString, 
						delegate(object _pendantObject, GUIButton.ButtonEventArgs _pendantArgs)
					    {
						    GameController.ChangePendant(id);
						    GameState.CubDataStore.GetCubData(GameState.Cat.Breed).Pendant = id;
						    if(ScreenManager.showStack.Contains(GUI.FreePlayOverlayScreen))
						    {
							    GUI.LoadingScreen.Go(delegate() 
								                         {
									        LevelLoader.LoadLevel("MainInteraction");
								        }, GUI.FreePlayOverlayScreen, true);			
						    }
						    else
						    {
							    DirectSellPostPurchase(isEmpty, itemIndex, mainCategory, subCategory);
						    }
					    } , 
						true, 
						delegate(object _pendantCancelObject, GUIButton.ButtonEventArgs _pendantCancelArgs)
					    {
						    DirectSellPostPurchase(isEmpty, itemIndex, mainCategory, subCategory);
					    }); });
				}
				else
				{
					// postpurchase stuff
					DirectSellPostPurchase(isEmpty, itemIndex, mainCategory, subCategory);
				}
			}
		}
		
		/// <summary>
		/// Tidies the list after a direct purchase. When the list has emptied, the screen stack
		/// unwinds to the shop grid. Otherwise the card before the removed one is selected (clamped
		/// at 0), the subcategory's owned count rises by one, and the list is retitled and
		/// refreshed. A card removed at index 3 selects index 2; one removed at index 0 selects 0.
		/// </summary>
		private void DirectSellPostPurchase(bool _isEmpty, int _listIndex, MainCategory _mainCategory, SubCategory _subCategory)
		{
			if(_isEmpty)
			{
				ScreenManager.UnshowScreenTo(GUI.ShopScreen);				
			}
			else
			{
				_listIndex = Mathf.Max(_listIndex-1, 0);
				GUI.ListSelectionScreen.SetSelectedByIndex(_listIndex);
				m_currentGoodyCounts[(int)_subCategory]++;
				
				GUI.ListSelectionScreen.Title = GUI.Local(_mainCategory.ToString());
				GUI.ListSelectionScreen.RefreshList();
			}
		}
		
		/// <summary>
		/// Opens ItemDescriptionScreen for a card. The goody is looked up by the button ID in its
		/// subcategory list, defaulting to the first goody when no id matches. Pet subcategories
		/// get the pet purchase actions and all others get the unlockable ones, each as a coin
		/// primary and a gem alternative.
		/// </summary>
		private void OpenDescription(object _sender, GUIButton.ButtonEventArgs _args)
		{
			StandardButton theStandardButton = (StandardButton)_sender;
			
			int theSelectedGoodyID = theStandardButton.ID;
			int index = 0;
			
            int subindex = GetSubCategory(theSelectedGoodyID);
			
            for (int j = 0; j < Goodies[subindex].Count; ++j)
			{
                if (theSelectedGoodyID == Goodies[subindex][j].id)
				{
					index = j;
					break;
				}
			}

			ItemDescription.ScreenAction PrimaryActionHandler;
			ItemDescription.ScreenAction AltActionHandler;
			
			switch ((SubCategory)subindex)
			{
				case SubCategory.Cats:
				case SubCategory.Dogs:
				case SubCategory.Bears:
					PrimaryActionHandler = CreatePetsPurchaseActionWithCoins();
					AltActionHandler = CreatePetsPurchaseActionWithGems();
					break;
			
				default:
					PrimaryActionHandler = CreateUnlockablePurchaseActionWithCoins();
					AltActionHandler = CreateUnlockablePurchaseActionWithGems();
					break;
			}
			
			// Backing out of the description re-arms the list screen's exit action. Exiting the
			// description leaves the shop.
			GUI.ItemDescriptionScreen.BackAction = 
				delegate(object _backSender, GUIButton.ButtonEventArgs _backArgs)
				{
					GUI.ListSelectionScreen.ExitAction = 
						delegate(object _s, GUIButton.ButtonEventArgs args)
						{
							GUI.UnshowToMapOrFreeplay();
						};
				};
			
			GUI.ItemDescriptionScreen.ExitAction = 
				delegate(object _s, GUIButton.ButtonEventArgs args)
				{
					GUI.UnshowToMapOrFreeplay();
				};
			
			
			// lets open it up!
			GUI.ListSelectionScreen.SetSelectedByIndex(GUI.ListSelectionScreen.GetItemIndexWithElementId(theSelectedGoodyID));
            // The list selection is moved to the card first so it matches the description. The
            // title is the localized main category name.
            GUI.ItemDescriptionScreen.SetSelection(GUI.Local(GetMainCategory((SubCategory)subindex).ToString()), Goodies[subindex][index], true, 
                PrimaryActionHandler, AltActionHandler);
			ScreenManager.ShowScreen(GUI.ItemDescriptionScreen);
		}
		
		/// <summary>
		/// Called after a purchase from the description screen. Removes the goody's card; if the
		/// list is now empty, the stack unwinds to the shop grid. Otherwise the previous card is
		/// selected, the owned count for the goody's subcategory rises by one, the list's exit
		/// action and title are restored, and the stack unwinds back to the list. A selection at 4
		/// becomes 3; one at 0 becomes -1 and is clamped to 0.
		/// </summary>
		public void UpdateItemSelection(ShopGoody _goody)
		{
			bool isEmpty = GUI.ListSelectionScreen.RemoveWithElementId(_goody.id);
			
			// now we are empty! lets go back screeens!
			if(isEmpty)
			{
				ScreenManager.UnshowScreenTo(GUI.ShopScreen);				
			}
			else
			{
				SubCategory subCategory = (SubCategory)GetSubCategory(_goody.id);
				MainCategory mainCategory = GetMainCategory(subCategory);
				
				GUI.ListSelectionScreen.SelectedIndex--;
				if(GUI.ListSelectionScreen.SelectedIndex <= 0)
				{
					GUI.ListSelectionScreen.SelectedIndex = 0;
				}
				GUI.ListSelectionScreen.SetSelectedByIndex(GUI.ListSelectionScreen.SelectedIndex);
				m_currentGoodyCounts[(int)subCategory]++;
				
				GUI.ListSelectionScreen.ExitAction = 
					delegate(object _s, GUIButton.ButtonEventArgs args)
					{
						GUI.UnshowToMapOrFreeplay();
					};
				
				GUI.ListSelectionScreen.Title = GUI.Local(mainCategory.ToString());
				ScreenManager.UnshowScreenTo(GUI.ListSelectionScreen);
			}
		}
		
		/// <summary>
		/// Opens the description with the unlockable coin and gem purchase actions.
		/// </summary>
		public void SetUpAndOpenDescription(int _itemId)
		{
			SetUpAndOpenDescription(_itemId, CreateUnlockablePurchaseActionWithCoins(), CreateUnlockablePurchaseActionWithGems());
		}
		
		/// <summary>
		/// Restocks with sold goods included, so owned items are found too, then opens the
		/// description for the id. The title shows owned out of total from the subcategory's
		/// counts. The restock replaces the Goodies lists that every other handler uses. An id
		/// absent from its subcategory only logs a message.
		/// </summary>
		public void SetUpAndOpenDescription(int _itemId, ItemDescription.ScreenAction _primaryHandler, ItemDescription.ScreenAction _altHandler)
		{
            BuildSubCategoryMap();
			StockTheShop(true);
			
			int index = -1;
			
            int subindex = GetSubCategory(_itemId);
			
            for (int j = 0; j < Goodies[subindex].Count; ++j)
			{
                if (_itemId == Goodies[subindex][j].id)
				{
					index = j;
					break;
				}
			}
			
			if (index == -1)
			{
				UnityEngine.Debug.Log("Shop::SetUpAndOpenDescription - No goodies for _itemId");
			}
			else
			{			
                // With 3 of 40 owned, GUI_OWNED_TITLE is formatted with 3 and 40.
                GUI.ItemDescriptionScreen.SetSelection(String.Format(GUI.Local("GUI_OWNED_TITLE"),
                    m_currentGoodyCounts[subindex], m_maxGoodyCounts[subindex]), Goodies[subindex][index], true, _primaryHandler, _altHandler);
			
				ScreenManager.ShowScreen(GUI.ItemDescriptionScreen);
			}
		}
		
		/// <summary>
		/// Opens the description for a stage prop without touching Goodies. A standalone goody is
		/// built from the prop's ShopItem costs, level and location and filed under Stage, and the
		/// caller supplies the title and both actions.
		/// </summary>
		public void SetupUpAndOpenDescriptionProps(string _title, int _itemID, ItemDescription.ScreenAction _primaryHandler, ItemDescription.ScreenAction _altHandler)
		{
			ShopItem itemCost = ShopItem.Get((UnlockableItemID)_itemID);
            ShopGoody newShopGoody = new ShopGoody(_itemID, itemCost.Cost_Coins, itemCost.Cost_Gems, ShopGoody.GoodyType.Unlockable);
			newShopGoody.level = itemCost.UnlockLevel;
			newShopGoody.unlockableLocationID = itemCost.UnlockableLocationID;
			newShopGoody.category = MainCategory.Stage;
			
			GUI.ItemDescriptionScreen.SetSelection(_title, newShopGoody, true, _primaryHandler, _altHandler);
			ScreenManager.ShowScreen(GUI.ItemDescriptionScreen);
		}
		
		/// <summary>
		/// Secondary handler for cards built by PopulateRequestedCategory. It finds the goody by
		/// the button ID and opens it in ToySelectDetailScreen.
		/// </summary>
		private void OpenItemForSelection(object _sender, GUIButton.ButtonEventArgs _args)
		{
			StandardButton theStandardButton = (StandardButton)_sender;
			
			SubCategory subCategory = (SubCategory)GetSubCategory(theStandardButton.ID);
			int indexIntoGoodies = 0;
			
			for(indexIntoGoodies = 0; indexIntoGoodies < Goodies[(int)subCategory].Count; indexIntoGoodies++)
			{
				if(Goodies[(int)subCategory][indexIntoGoodies].id == theStandardButton.ID)
				{
					break;
				}
			}
			
			GUI.ToySelectDetailScreen.PopulateWithRequestedToyCategory(Goodies[(int)subCategory][indexIntoGoodies]);
			GUI.ScreenManager.ShowScreen(GUI.ToySelectDetailScreen);
		}
		
		/// <summary>
		/// Primary handler for owned cards; launches the mini-game for the card's element id.
		/// </summary>
		private void OpenItemForFreeplay(object _sender, GUIButton.ButtonEventArgs _args)
		{
			ShopCardButton theShopCardButton = (ShopCardButton)_sender;
			
			// Lets open for Free Play!
			GUI.LaunchMiniGame((UnlockableItemID)theShopCardButton.elementId);
		}
		
		/// <summary>
		/// Lists only the owned goods of one subcategory, for choosing a toy rather than buying it.
		/// Shop stock is rebuilt with sold goods first. Each sold goody becomes a card whose
		/// primary handler launches its mini-game and whose secondary handler opens it in
		/// ToySelectDetailScreen. The list's exit action is set only when the shop is the active
		/// screen, and the title comes from the free-play screen's requested category.
		/// </summary>
		public void PopulateRequestedCategory(SubCategory range)
		{
            BuildSubCategoryMap();
			StockTheShop(true);
			
			List<GUIScrollingListButton> ShopItems = new List<GUIScrollingListButton>();
			
			SubCategory ShopSubCategory = (SubCategory)range;
			GUIImage itemButtonBackground;
			ShopCardButton currentItemButton;
			
			for(int j = 0; j < Goodies[(int)ShopSubCategory].Count; j++)
			{
				ShopGoody theShopGoody = Goodies[(int)ShopSubCategory][j];
				
				itemButtonBackground = new GUIImage(ResTexture2D.Get("GUI_" + ((UnlockableItemID)theShopGoody.id).ToString()));
				if(theShopGoody.isSold)
				{
                    GUIText itemTextContainer = new GUIText(GUIFonts.Smaller, theShopGoody.GetItemName());
					currentItemButton = new ShopCardButton(OpenItemForFreeplay, OpenItemForSelection, itemTextContainer, itemButtonBackground, theShopGoody.id, ShopGoody.GoodyType.Unlockable, false);
					currentItemButton.Name = ((UnlockableItemID)theShopGoody.id).ToString() + "Button";
					currentItemButton.Sold = true;
					currentItemButton.New = theShopGoody.isNew;
					currentItemButton.Level = theShopGoody.level;
					currentItemButton.UnlockableLocationID = theShopGoody.unlockableLocationID;
					currentItemButton.IsPetButton = (theShopGoody.type == ShopGoody.GoodyType.Pets);
					
					ShopItems.Add(currentItemButton);
				}
			}
			
			if(GUI.ScreenManager.ActiveScreen == GUI.ShopScreen)
			{
				GUI.ListSelectionScreen.ExitAction = 
					delegate (object _sender, GUIButton.ButtonEventArgs _args)
					{
						GUI.UnshowToMapOrFreeplay();
					};
			}
			
			GUI.ToySelectDetailScreen.SetScreenTitle(GUI.FreePlayScreen.GetRequestedCategory());							
			GUI.ListSelectionScreen.SetContents(GUI.ToySelectDetailScreen.GetScreenTitle(), ShopItems, ListSelection.BottomBarType.Blank, null, true);
			
			GUI.ScreenManager.ShowScreen(GUI.ListSelectionScreen);
		}
		
		/// <summary>
		/// Returns the first entry of GameState.UnlockedItems, in the dictionary's enumeration
		/// order, whose subcategory index equals the one chosen by mode. SmallBall gives 0 (Balls),
		/// LargeBall 1, SkippingRope 2 and FlyingDisc 3 (Discs), and any other mode falls back to
		/// 0. Returns Unlockable_None when no owned item matches.
		/// </summary>
		public UnlockableItemID GetFirstUnlockedPet(UnlockableType mode)
		{
			BuildSubCategoryMap();
			const int SMALL_BALLS = 0;
			const int FLYING_DISCS = 3;
			const int LARGE_BALLS = 1;
			const int SKIPPING_ROPES = 2;
			int modeID = 0;
			switch(mode)
			{
			case UnlockableType.SmallBall:
				modeID = SMALL_BALLS;
				break;
			case UnlockableType.FlyingDisc:
				modeID = FLYING_DISCS;
				break;
			case UnlockableType.LargeBall:
				modeID = LARGE_BALLS;
				break;
			case UnlockableType.SkippingRope:
				modeID = SKIPPING_ROPES;
				break;
			}
			
			Dictionary<UnlockableItemID, ItemPlayHistory>.Enumerator unlockedKeyEnumerator = GameState.UnlockedItems.GetEnumerator();
			while(unlockedKeyEnumerator.MoveNext())
			{
				int i = (int)unlockedKeyEnumerator.Current.Key;
				
				int reversemap = GetSubCategory(i);
				if(reversemap == modeID)
				{
					return (UnlockableItemID)i;
				}
			}
			return UnlockableItemID.Unlockable_None;
		}
		
		private Dictionary<UnlockableItemID, uint> UnlockablesPrices;
		/// <summary>
		/// Per SubCategory index: the total goods GetGoodies knows of, whether locked, on sale or
		/// owned.
		/// </summary>
		private uint[] m_maxGoodyCounts;
		/// <summary>
		/// Per SubCategory index: owned goods, raised by GetGoodies for each owned entry and by one
		/// after each purchase made from the list.
		/// </summary>
		private uint[] m_currentGoodyCounts;
		private GUIContainer m_bottomBar;
		
		/// <summary>
		/// Goods per SubCategory index, rebuilt by StockTheShop and sorted by
		/// SortAndFlagNewGoodies. The purchase and description handlers find goods here by id.
		/// </summary>
		private List<ShopGoody>[] Goodies;
		/// <summary>
		/// SubCategory values per MainCategory index, built by BuildSubCategoryMap.
		/// </summary>
		private List<SubCategory>[] SubCategoryMap;
	}
}
