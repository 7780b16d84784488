/*
 * Shows the player's toys, collars and pendants, and pets as a paged grid, with a bottom bar of
 * category and filter buttons; when FriendToShow is set it shows a friend's pets instead. Init
 * builds the frame and calls GetCollection, which fills one item list per subcategory, either from
 * local GameState or by requesting the friend's profile and setting statuses in
 * OnReceivePlayerProfile. Category and filter buttons call BuildSubCategoryButtons and then
 * BuildCollection, which counts the enabled subcategories, resets the grid and draws each cell by
 * its status. Tapping an item opens the shared item description screen, whose purchase actions
 * spend currency, update GameState and then offer popups to attach the item or switch pet.
 * OnOutboundEnd discards the lists, so Init must run again before the screen is reentered.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using GUIEngine;
using GameCodeShared;
using Rendering;

using System;
using Networking;
using Networking.Rest;

namespace FrontEnd
{
	public class PlayerCollection : PagingGridScreen
	{		
		/* Note:
		 * Collar/Pendant categories are put together since in CalmeRa.JS they would be one integrated category
		 * they are separated in the game so as to highlight that the player can collect items in either category
		 */
		public enum Category
		{
			/// <summary>
			/// NONE is never given a switch case here, so BuildSubCategoryButtons adds no filter
			/// buttons for it and PopulateCollection shows an empty grid.
			/// </summary>
			NONE = -1,
			Toys = 0,
			Pets,
			PendantsCollars,
			
			NUM_CATEGORIES,
		};
		

		/// <summary>
		/// The ordinals index both SubCategoryCounts rows and m_filters bits, so the order here
		/// must match the row order of that table.
		/// </summary>
		public enum SubCategory
		{			
			Invalid = -1,
			SmallBall = 0,
			LargeBall,
			Skipping,
			Disc,
			AgilityCourses,
			Pendants,
			Collars,
			Cats,
			Dogs,
			Bears,
			NUM_SUB_CATEGORIES,
		};
		
		/// <summary>
		/// Hidden is 0, so a default CollectionItem (for example one returned by a failed
		/// List.Find) reads as Hidden.
		/// </summary>
		private enum ItemStatus
		{
			INVALID = -1,
			Hidden = 0,
			Available,
			Purchased,
		};
		
		/// <summary>
		/// This is a value type, so changing an element means copying it out of the list, editing
		/// the copy and storing it back, as OnReceivePlayerProfile does.
		/// </summary>
		private struct CollectionItem
		{
			public int id;
			public string itemName;
			public string itemSymbol;
			public ItemStatus itemStatus;
			public uint coinCost;
			public uint gemCost;
		}
		
		/// <summary>
		/// This must equal the number of real Category values; Init splits the main button area
		/// into this many sections and fills indexes 0 to 2.
		/// </summary>
		private const int NumCategories = 3;
		/// <summary>
		/// This is the loop bound for every scan of SubCategoryCounts, the size of m_filters and
		/// the number of lists in collectionItems.
		/// </summary>
		private const int NumSubCategories = 10;
		/// <summary>
		/// Each row is an inclusive id range, lowest then highest, and row i belongs to SubCategory
		/// i. For example, id 3010 fails row 0 (2001 to 2040) and matches row 1 (3001 to 3040), so
		/// it is LargeBall. The ranges must not overlap, because the lookup returns the first row
		/// that matches.
		/// </summary>
		private readonly static int[,] SubCategoryCounts =
		{
			// Toys
			{ 2001,		2040 },
			{ 3001,		3040 },
			{ 5001,		5040 },
			{ 4002,		4042 },
			{ 13402,	13404 },
			
			// Accessories
			{ 7001,		7034 },
			{ 6001,		6043 },
			
			// Pets
			{ 0,		44 },
			{ 63,		84 },
			{ 45,		62 },
		};
		/// <summary>
		/// Holds one list per SubCategory, indexed by its ordinal. GetCollection rebuilds the lists
		/// and OnOutboundEnd clears and nulls them.
		/// </summary>
		private List<CollectionItem>[] collectionItems = null;
		/// <summary>
		/// One bit per SubCategory: true means items of that subcategory are shown. Every bit
		/// starts true, and the bits persist across visits because they are set only in the
		/// constructor and the filter buttons.
		/// </summary>
		private BitArray m_filters = null;
				
		private const PagingGridStyle.ID	style0 = PagingGridStyle.ID.Grid2x4;
		private int					pageToShow = 0;
		private Category			currentCategory;
		/// <summary>
		/// When it holds a category, Init leaves out the main category buttons and gives the filter
		/// row the whole bar. ClearFriendInfo resets it to null.
		/// </summary>
		private Category?			lockedCategory;
		/// <summary>
		/// Set by the caller or by an unlockable purchase. OnInboundEnd and the purchase actions
		/// read it to decide whether to offer the attach popup, and they reset it to
		/// Unlockable_None when no popup is shown.
		/// </summary>
		private UnlockableItemID	m_attachUnlockable;
		
		private GUIText 		TitleText = null;
		private GUIText			SubTitleText = null;
		
		private GUIContainer	m_bottomBar = null;
		private GUIContainer	m_mainCategories = null;
		private GUIContainer	m_subCategories = null;
		
		private StandardButton	m_collarsPendantsButton = null;
		private StandardButton 	m_toysButton = null;
		private StandardButton	m_petsButton = null;
		
		private CertButton		m_mainBurst = null;
		private CertButton		m_categoryBurst = null;
		
		/// <summary>
		/// Cat_None means no switch is pending. Any other value makes OnInboundEnd show the pet
		/// switch popup.
		/// </summary>
		private CatID			m_switchToPet = CatID.Cat_None;
		
		public XboxLiveWrapper.IUser	FriendToShow = null;
		private PlayerProfile	m_friendProfile = null;
		/// <summary>
		/// False while a friend's profile request is outstanding. OnInboundBegin uses it to decide
		/// whether to show the waiting popup.
		/// </summary>
		private bool			m_collectionLoaded = false;
		/// <summary>
		/// Records that this screen opened the waiting popup, so OnReceivePlayerProfile closes a
		/// popup only in that case.
		/// </summary>
		private bool			m_showingCollectionPopup = false;
				
		public PlayerCollection(string _name) : base (_name)
		{
			// All filters start on, so every subcategory is visible on the first visit.
			m_filters = new BitArray(NumSubCategories, true);
		}
		
		/// <summary>
		/// Scans the rows of SubCategoryCounts in order and returns the first whose inclusive range
		/// holds the id, or Invalid when none does. For example, id 50 falls outside rows 0 to 7
		/// and inside row 8 (45 to 62), so it is Dogs.
		/// </summary>
		private static SubCategory GetItemType(int itemId)
		{
			for (int categoryIndex = 0; categoryIndex < NumSubCategories; ++categoryIndex)
			{
				if (itemId >= SubCategoryCounts[categoryIndex, 0] && itemId <= SubCategoryCounts[categoryIndex, 1])
				{
					return (SubCategory)categoryIndex;
				}
			}
			
			return SubCategory.Invalid;
		}
		
		public void LockToCategory(Category category)
		{
			lockedCategory = category;
		}
		
		public void SwitchToPet(CatID _catId)
		{
			m_switchToPet = _catId;
		}
		
		public void AttachUnlockableToPet(UnlockableItemID _unlockableId)
		{
			m_attachUnlockable = _unlockableId;
		}
		
		/// <summary>
		/// Only sets the category. OnInboundBegin uses it to pick the filter buttons and the grid
		/// contents.
		/// </summary>
		public void CategoryToShow(Category category)
		{
			currentCategory = category;
		}
		
		/// <summary>
		/// Invalid and any value not listed fall into the default case and count as Pets.
		/// </summary>
		private Category GetCategory(SubCategory subCategory)
		{
			switch (subCategory)
			{
			case SubCategory.Pendants:
			case SubCategory.Collars:
				return Category.PendantsCollars;
			case SubCategory.SmallBall:
			case SubCategory.LargeBall:
			case SubCategory.Skipping:
			case SubCategory.Disc:
			case SubCategory.AgilityCourses:
				return Category.Toys;
			case SubCategory.Cats:
			case SubCategory.Dogs:
			case SubCategory.Bears:
			default:
				return Category.Pets;
			}
		}
		
		public void ItemToShow(UnlockableItemID _id)
		{
			// Every id that is not a disc, ball or skipping rope goes to the collars and pendants
			// category.
			if (_id.IsFlyingDisc() || _id.IsSmallBall() || _id.IsLargeBall() || _id.IsSkippingRope())
			{
				CategoryToShow(Category.Toys);
			}
			else 
			{
				CategoryToShow(Category.PendantsCollars);
			}
		}
		
		public void PetToShow(CatID _catId)
		{
			currentCategory = Category.Pets;
		}
		
		public void ClearPageToShow()
		{
			pageToShow = 0;
		}
		
		/// <summary>
		/// With no pages pushed, the screen either runs ApplyMushroomEffects with -1 when
		/// mushroomChain is null, or unshows itself directly. Otherwise it pops one page level.
		/// </summary>
		private void ExitScreen()
		{
			// pop back to previous screen
			if (pagesRefStack.Count == 0)
			{
				if (mushroomChain == null)
				{
					ApplyMushroomEffects(-1, 0.0f, null, true);
				}
				else
				{
					ScreenManager.UnshowScreen();
				}
			}
			else
			{
				PopPages();
			}
		}
		
		/// <summary>
		/// Resets the lock and the friend fields together, so the next Init takes the local-player
		/// path again.
		/// </summary>
		public void ClearFriendInfo()
		{
			lockedCategory = null;
			FriendToShow = null;
			m_friendProfile = null;
		}

		public override void Init ()
		{
			base.Init ();
			
			m_showingCollectionPopup = false;
			
			// This has to run before the rest of Init, because GetCollection reads FriendToShow
			// and currentCategory to choose the data path and the starting page.
			GetCollection();
			
			Root.Background = new GUIImage(ResTexture2D.Get("GUI_bg_backing_blue"));
			
			GUI.ListSelectionScreen.Background = "GUI_bg_backing_blue";
			GUI.ItemDescriptionScreen.Background = "GUI_bg_backing_blue";
			
			BackButton = new StandardButton(	StandardButton.DefaultSize, 
												new GUIImage(ResTexture2D.Get("GUI_ButtonBannerBackground")),
												new GUIImage(ResTexture2D.Get("GUI_ButtonBannerBackgroundHighlight")),
												new GUIImage(ResTexture2D.Get("GUI_BackIcon")));
			// When leaving a friend's collection, the friend list is rebuilt and the friend fields
			// are cleared before exiting, so later visits show the local collection.
			BackButton.ButtonReleased += (_sender, _args) =>
			{
				GUI.ItemDescriptionScreen.CanMakePurchases = false;
				if (FriendToShow != null)
				{
					ListSelectionFiller.CreateFriendList();
					ClearFriendInfo();
				}
				ExitScreen();
			};
			
			FrameTop.Layout.Add( BackButton, GUILocation.TopLeft, new Vector2( GUIDefaultStyle.BorderXOffset * GUI.Bounds.Width, 0.0f ));
			
			
			// The certificate button only appears for a friend. It passes m_friendProfile, which
			// stays null until the profile request succeeds.
			if (FriendToShow != null)
			{
				StandardButton certButton = new StandardButton(	StandardButton.DefaultSize, 
																new GUIImage(ResTexture2D.Get("GUI_ButtonBannerBackground")),
																new GUIImage(ResTexture2D.Get("GUI_ButtonBannerBackgroundhighlight")),
																new GUIImage(ResTexture2D.Get("GUI_CertificateIcon")));
				
				certButton.ButtonReleased += (_sender, _args) => 
				{
					GUI.ShowFriendCertificate(FriendToShow, m_friendProfile);
				};
				
				FrameTop.Layout.Add(certButton, GUILocation.TopRight, new Vector2(-GUIDefaultStyle.BorderXOffset*GUI.Bounds.Width, 0f));
			}
			
			// The base frame is replaced with one sized to the space between the top band and the
			// bottom bar.
			Root.Remove(FrameBottom);
			float bottomBarHeight	= GUI.Bounds.Height * 0.20f;
			// For example, on a 1080-high screen the bar is 216, the grid area is 1080 minus 432,
			// which is 648, and the width is 2.222222222 times 648, which is about 1440.
			float bottomHeight		= GUI.Bounds.Height - bottomBarHeight*2.0f;
			float bottomWidth		= 2.222222222f * bottomHeight;
			
			bottomBounds = new GUIRectangle(0, bottomBarHeight, bottomWidth, bottomHeight);
			FrameBottom = new GUIContainer(bottomBounds);
			Root.Layout.Add(FrameBottom, GUILocation.Centre);
			
			m_bottomBar = new GUIContainer(new GUIRectangle(0f, GUI.Bounds.Height-bottomBarHeight, GUI.Bounds.Width, bottomBarHeight));
			m_bottomBar.Background = new GUIImage(ResTexture2D.Get("GUI_header_blue"));
			// Rotating by pi flips the header image so it faces downward at the bottom edge.
			m_bottomBar.Background.RotationAngle = Mathf.PI;
			m_bottomBar.Background.ASize = new Vector2(GUI.Bounds.Width, bottomBarHeight);

			
			Vector2 buttonSize = new Vector2(GUI.Bounds.Height/8, GUI.Bounds.Height/8);
			m_collarsPendantsButton = new StandardButton(buttonSize, new GUIImage(ResTexture2D.Get("GUI_PendantsCollars")),
																	new GUIImage(ResTexture2D.Get("GUI_PendantsCollars")),
																	null);
			
			m_toysButton = new StandardButton(buttonSize, new GUIImage(ResTexture2D.Get("GUI_Toys")),
													new GUIImage(ResTexture2D.Get("GUI_Toys")),
													null);
			
			m_petsButton = new StandardButton(buttonSize, new GUIImage(ResTexture2D.Get("GUI_Pets")),
														new GUIImage(ResTexture2D.Get("GUI_Pets")),
														null);
														
			m_collarsPendantsButton.LayerBias = GUILayer.ImageSort;
			m_toysButton.LayerBias = GUILayer.ImageSort;
			m_petsButton.LayerBias = GUILayer.ImageSort;

			// A single burst image that AddMainBurst moves under whichever main category button is
			// currently active.
			m_mainBurst = new CertButton();
			m_mainBurst.ASize = buttonSize*1.5f;
			m_mainBurst.Layer = GUILayer.Image;
			
			m_categoryBurst = new CertButton();
			m_categoryBurst.ASize = buttonSize*1.5f;
			m_categoryBurst.Layer = GUILayer.Image;
			
			// Each category button goes back to page 0 and rebuilds the filter row before the
			// grid, because BuildCollection reads the filters that the row shows.
			m_collarsPendantsButton.ButtonReleased += (_sender, _args) =>
			{
				ClearPageToShow();
				currentCategory = Category.PendantsCollars;
				BuildSubCategoryButtons(currentCategory);
				BuildCollection(currentCategory);
			};
			
			m_toysButton.ButtonReleased += (_sender, _args) =>
			{
				ClearPageToShow();
				currentCategory = Category.Toys;
				BuildSubCategoryButtons(currentCategory);
				BuildCollection(currentCategory);
			};
			
			m_petsButton.ButtonReleased += (_sender, _args) =>
			{
				ClearPageToShow();
				currentCategory = Category.Pets;
				BuildSubCategoryButtons(currentCategory);
				BuildCollection(currentCategory);
			};
			
			// When the screen is locked to one category, only the filter row is built and it spans
			// the full bar width. Otherwise the bar is split, with 45% going to the three main
			// category buttons.
			if (lockedCategory == Category.Toys || lockedCategory == Category.Pets || lockedCategory == Category.PendantsCollars)
			{
				m_subCategories = new GUIContainer(new GUIRectangle(0f, 0f, GUI.Bounds.Width, bottomBarHeight));
				m_bottomBar.Layout.Add(m_subCategories, GUILocation.Bottom);
			}
			else 
			{
				GUIContainer.PartitionHorizontally(ref	m_bottomBar,
													0.45f,
													out				m_mainCategories,
													out				m_subCategories);
				m_mainCategories.Layout.ABorderLeftTop = new Vector2(GUI.Bounds.Width*0.045f, 0.0f);
			
				GUIContainer[] sections;
			
				GUIContainer.PartitionHorizontallyMultiple( ref m_mainCategories, NumCategories, out sections );
								
				sections[ 0 ].Layout.Add( m_collarsPendantsButton, GUILocation.Bottom, new Vector2( 0.0f, -GUIDefaultStyle.BorderXOffset*GUI.Bounds.Height ) );
				sections[ 1 ].Layout.Add( m_toysButton, GUILocation.Bottom, new Vector2( 0.0f, -GUIDefaultStyle.BorderXOffset*GUI.Bounds.Height ) );
				sections[ 2 ].Layout.Add( m_petsButton, GUILocation.Bottom, new Vector2( 0.0f, -GUIDefaultStyle.BorderXOffset*GUI.Bounds.Height ) );
			}
			
			
			Root.Layout.Add(m_bottomBar, GUILocation.Bottom);
		}
		
		/// <summary>
		/// Runs only for the local player. The burst is detached first, so it is never parented
		/// twice when the category changes.
		/// </summary>
		private void AddMainBurst(StandardButton button)
		{
			if (FriendToShow == null)
			{
				Vector2 buttonSize = new Vector2(GUI.Bounds.Height/8, GUI.Bounds.Height/8);
				m_mainBurst.Detach();
				button.Parent.Layout.Add( m_mainBurst, GUILocation.Bottom, new Vector2( 0.0f, -GUIDefaultStyle.BorderXOffset*GUI.Bounds.Height + buttonSize.y*0.25f ) );
			}
		}
		
		/// <summary>
		/// The texture name comes from the enum name, for example "GUI_Collections_Cats". An
		/// enabled filter uses the "_Selected" texture as its background, and its plain texture as
		/// its highlight.
		/// </summary>
		private StandardButton BuildFilterButton(SubCategory subCategory)
		{
			Vector2 buttonSize = new Vector2(GUI.Bounds.Height/8, GUI.Bounds.Height/8);
			string categoryName = string.Format("GUI_Collections_{0}", subCategory.ToString());
			
			GUIImage background;
			GUIImage highlight;			
			
			if (!m_filters[(int)subCategory])
			{
				background = new GUIImage(ResTexture2D.Get(categoryName));
				highlight = new GUIImage(ResTexture2D.Get(categoryName + "_Selected"));
			}
			else 
			{
				background = new GUIImage(ResTexture2D.Get(categoryName + "_Selected"));
				highlight = new GUIImage(ResTexture2D.Get(categoryName));
			}
			
			StandardButton button = new StandardButton(buttonSize, background, highlight, null);

			// The toggle is tried on a copy first and kept only if at least one filter in the same
			// category stays on. For example, with only Cats enabled, tapping Cats would leave
			// Cats, Dogs and Bears all off, so the tap does nothing. When the toggle is kept, the
			// two button images are swapped to match the new state.
			button.ButtonReleased +=  (_sender, _args) =>
			{
				ClearPageToShow();
				BitArray testFilters = new BitArray(m_filters);
				testFilters[(int)subCategory] = !testFilters[(int)subCategory];
				Category subCategoryType = GetCategory(subCategory);
				bool hasFilterSelected;
				switch (subCategoryType)
				{
					case Category.PendantsCollars:
						hasFilterSelected = (testFilters[(int)SubCategory.Pendants] || testFilters[(int)SubCategory.Collars]);
						break;
					case Category.Toys:
						hasFilterSelected = (testFilters[(int)SubCategory.SmallBall] || testFilters[(int)SubCategory.LargeBall] || testFilters[(int)SubCategory.Disc] || testFilters[(int)SubCategory.Skipping]);
						break;
					case Category.Pets:
					default:
						hasFilterSelected = (testFilters[(int)SubCategory.Cats] || testFilters[(int)SubCategory.Dogs] || testFilters[(int)SubCategory.Bears]);
						break;
				}
			
				if (hasFilterSelected)
				{
					m_filters[(int)subCategory] = !m_filters[(int)subCategory];
					GUIImage previousHighlight = button.HighlightImg;
					button.HighlightImg = button.BackgroundImg;
					button.BackgroundImg = previousHighlight;
					BuildCollection(subCategoryType);
				}
			};
			
			button.LayerBias = GUILayer.ImageSort;
			
			return button;
		}
				
		/// <summary>
		/// Clears and refills the filter row for the given category, makes the active category's
		/// button non-interactive and moves the burst under it. Each case splits the row into
		/// sections and places its filter buttons in the rightmost ones.
		/// </summary>
		private void BuildSubCategoryButtons(Category category)
		{
			m_subCategories.Clear();
			m_subCategories.Layout.ABorderRightBottom = new Vector2(GUI.Bounds.Width*0.05f, 0.0f);
			
			switch (category)
			{
				case Category.PendantsCollars:
				{
					AddMainBurst(m_collarsPendantsButton);
					
					// Set relative visible
					m_collarsPendantsButton.Interactive = false;
					m_toysButton.Interactive = true;
					m_petsButton.Interactive = true;
				
					// Pendant or Collar Filter					
					StandardButton pendantButton = BuildFilterButton(SubCategory.Pendants);					
					StandardButton collarButton = BuildFilterButton(SubCategory.Collars);

					GUIContainer[] sections;
				
					GUIContainer.PartitionHorizontallyMultiple( ref m_subCategories, 4, out sections );
					
					sections[2].Layout.Add( pendantButton, GUILocation.Bottom, new Vector2( 0.0f, -GUIDefaultStyle.BorderXOffset*GUI.Bounds.Height ) );
					sections[3].Layout.Add( collarButton, GUILocation.Bottom, new Vector2( 0.0f, -GUIDefaultStyle.BorderXOffset*GUI.Bounds.Height ) );
				}
				break;
			
				case Category.Toys:
				{
					AddMainBurst(m_toysButton);
				
					// Set relative visible
					m_collarsPendantsButton.Interactive = true;
					m_toysButton.Interactive = false;
					m_petsButton.Interactive = true;
					
					// Green Ball Filter					
					StandardButton greenBallButton = BuildFilterButton(SubCategory.SmallBall);
					
					// Orange Ball Filter					
					StandardButton orangeBallButton = BuildFilterButton(SubCategory.LargeBall);

					// Orange Rope Filter					
					StandardButton orangeRopeButton = BuildFilterButton(SubCategory.Skipping);

					// Disc Filter					
					StandardButton discButton = BuildFilterButton(SubCategory.Disc);

					GUIContainer[] sections;
				
					GUIContainer.PartitionHorizontallyMultiple( ref m_subCategories, 4, out sections );
					
					sections[0].Layout.Add( greenBallButton, GUILocation.Bottom, new Vector2( 0.0f, -GUIDefaultStyle.BorderXOffset*GUI.Bounds.Height ) );
					sections[1].Layout.Add( orangeBallButton, GUILocation.Bottom, new Vector2( 0.0f, -GUIDefaultStyle.BorderXOffset*GUI.Bounds.Height ) );
					sections[2].Layout.Add( orangeRopeButton, GUILocation.Bottom, new Vector2( 0.0f, -GUIDefaultStyle.BorderXOffset*GUI.Bounds.Height ) );
					sections[3].Layout.Add( discButton, GUILocation.Bottom, new Vector2( 0.0f, -GUIDefaultStyle.BorderXOffset*GUI.Bounds.Height ) );
				}
				break;
				
				case Category.Pets:
				{
					AddMainBurst(m_petsButton);
				
					// Set relative visible
					m_collarsPendantsButton.Interactive = true;
					m_toysButton.Interactive = true;
					m_petsButton.Interactive = false;
					
					GUIContainer[] sections;
					// A friend's view gets one section fewer, so the three pet filters take wider
					// slots. Because the indexes are counted from the end, the buttons always sit
					// in the last three sections.
					int numSections = (FriendToShow != null ? 3 : 4);
				
					GUIContainer.PartitionHorizontallyMultiple( ref m_subCategories, numSections, out sections );
				
					StandardButton catButton = BuildFilterButton(SubCategory.Cats);				
					StandardButton dogButton = BuildFilterButton(SubCategory.Dogs);
					StandardButton bearButton = BuildFilterButton(SubCategory.Bears);
										
					sections[numSections-3].Layout.Add( catButton, GUILocation.Bottom, new Vector2( 0.0f, -GUIDefaultStyle.BorderXOffset*GUI.Bounds.Height ) );
					sections[numSections-2].Layout.Add( dogButton, GUILocation.Bottom, new Vector2( 0.0f, -GUIDefaultStyle.BorderXOffset*GUI.Bounds.Height ) );
					sections[numSections-1].Layout.Add( bearButton, GUILocation.Bottom, new Vector2( 0.0f, -GUIDefaultStyle.BorderXOffset*GUI.Bounds.Height ) );
				}
				break;
			}
		}
		
		/// <summary>
		/// Rebuilds the filter row and the grid for currentCategory on every entry. For a friend,
		/// the grid at this point still holds all-hidden pets until the profile arrives.
		/// </summary>
		public override void OnInboundBegin()
		{			
			BuildSubCategoryButtons(currentCategory);
			BuildCollection(currentCategory);
			
			// If collection isn't loaded yet, show the waiting popup
			if (!m_collectionLoaded)
			{
				m_showingCollectionPopup = true;
				GUI.ShowCollectionWaitingPopup();
			}
			
			// set the page label when the user moves to a new page
			pageControl.SlideEndEvent += ( object sender, GUIPageSlideEventArgs args ) =>
			{	
				
				SetTitleOnCurrentPage();
				pageToShow = args.Page;
			};
						
			AddPagingArrows(true);
			
			base.OnInboundBegin();
		}
		
		public override void OnInboundEnd ()
		{
			// Edge case: Check popup order so that they aren't overlapping
			if (m_switchToPet != CatID.Cat_None)
			{
				ShowPetSwitchPopup();
			}
			
			// A collar can always be offered for attaching, but a pendant only when the current
			// cat already wears a collar.
			bool showCollarPopup	= m_attachUnlockable.IsCollar() 							|| 
										(GameState.Cat.Collar != UnlockableItemID.Collar_None 	&& 
											m_attachUnlockable.IsPendant());
				
			if (showCollarPopup)
			{
				ShowAttachItemPopup();
			}
			else
			{
				m_attachUnlockable = UnlockableItemID.Unlockable_None;
			}			
			
			base.OnInboundEnd ();
		}
		
		/// <summary>
		/// m_bottomBar is nulled here, so HandleInput and the button lambdas rely on Init
		/// rebuilding everything before the screen is used again.
		/// </summary>
		public override void OnOutboundEnd ()
		{
			m_bottomBar = null;
			
			for (int i = 0; i < NumSubCategories; ++i)
			{
				collectionItems[i].Clear();
				collectionItems[i] = null;
			}

			Clear();
			
			base.OnOutboundEnd ();
		}
		
		public override void HandleInput (GUIInputContext _context)
		{
			// The bar's input is handled before the base class handles the grid.
			if( m_bottomBar.Interactive == true )
			{
				// the bottom is the bit that has changed for now
	  			m_bottomBar.HandleInput( _context );
			}
			
			base.HandleInput(_context);
		}

		/// <summary>
		/// Replaces the title text each time instead of updating it. The page label is the
		/// localized category followed by the one-based page and the page count; for example, page
		/// index 1 of 3 gives "(2/3)". A friend's view shows the gamertag on top with the page
		/// label below; the local view shows only the centred label.
		/// </summary>
		private void SetTitleOnCurrentPage()
		{
			if (TitleText != null)
			{
				FrameTop.Remove(TitleText);
			}
			

			TitleText = new GUIText(m_friendProfile != null ? GUIFonts.Large : GUIFonts.VeryLarge, string.Empty);
			TitleText.Colour = GUIColour.YellowGreen;
			TitleText.AddEffect(new PagingScreen.InfoFader());
			TitleText.Effects[0].Reshow();

			string slideInfo = string.Format("{0} ({1}/{2})",GUI.Local(currentCategory.ToString()), pageControl.Page + 1, NumPages);
			
			
			
			if (m_friendProfile != null)
			{
				TitleText.Effects[0].Set();
				TitleText.Text = FriendToShow.Identity.Gamertag;
				FrameTop.Layout.Add(TitleText, GUILocation.Top);
			
				if (SubTitleText != null)
				{
					FrameTop.Remove(SubTitleText);
				}
				
				SubTitleText = new GUIText(GUIFonts.Large, slideInfo);
				SubTitleText.Colour = GUIColour.YellowGreen;
				SubTitleText.AddEffect(new PagingScreen.InfoFader());
				SubTitleText.Effects[0].Reshow();
				FrameTop.Layout.Add(SubTitleText, GUILocation.Top, new Vector2(0f, TitleText.Size.y));
				
			}
			else
			{
				TitleText.Text = slideInfo;
				FrameTop.Layout.Add(TitleText, GUILocation.Centre);
			}
		}

		private void ResetTitleText()
		{
			// ShowSlideInfo is turned off before this screen draws its own title.
			ShowSlideInfo = false;
			SetTitleOnCurrentPage();
			FrameTop.LayerBias = GUILayer.Text;
		}
		
		/// <summary>
		/// The grid must be repopulated before the title is set, because the title reads NumPages,
		/// which ResetPages sets.
		/// </summary>
		private void BuildCollection(Category category)
		{
			PopulateCollection(category);
			ResetTitleText();	
		}

		/// <summary>
		/// Performs the same range lookup as GetItemType. OpenDescription and LockedImage depend on
		/// it to map an id back to its list.
		/// </summary>
		private SubCategory GetSubCategory (int _id)
		{
			for (int categoryIndex = 0; categoryIndex < NumSubCategories; ++categoryIndex)
			{
				if (_id >= SubCategoryCounts[categoryIndex, 0] && _id <= SubCategoryCounts[categoryIndex, 1])
				{
					return (SubCategory)categoryIndex;
				}
			}
			
			return SubCategory.Invalid;
		}

		/// <summary>
		/// Only the pet lists (Cats through Bears) are updated. A pet found in the local
		/// GameState.UnlockedCats becomes Purchased. One that the friend has but that is not found
		/// there becomes Available. Any other pet stays Hidden. Each struct is written back,
		/// because the element read from the list is a copy.
		/// </summary>
		public void OnReceivePlayerProfile (PlayerProfile _profile)
		{
			m_friendProfile = _profile;
			
			for (int categoryIndex = (int)SubCategory.Cats; categoryIndex < NumSubCategories; ++categoryIndex)
			{
				for (int itemIndex = 0; itemIndex < collectionItems[categoryIndex].Count; ++itemIndex)
				{
					CollectionItem collectionItem = collectionItems[categoryIndex][itemIndex];
					bool hasItemNow = _profile.HasPet ((CatID)collectionItem.id);
					bool everHadItem = GameState.UnlockedCats.ContainsKey((CatID)collectionItem.id);
					if (everHadItem) 
					{
						collectionItem.itemStatus = ItemStatus.Purchased;
					}
					else if (hasItemNow)
					{
						collectionItem.itemStatus = ItemStatus.Available;
					}
					
					collectionItems[categoryIndex][itemIndex] = collectionItem;
				}
			}
			
			m_collectionLoaded = true;
			
			BuildCollection(currentCategory);
			
			// The waiting popup is closed only if this screen opened it and a popup is still the
			// active screen. Otherwise any pending request to show as a popup is cancelled, so the
			// popup does not appear after the data has arrived.
			if (m_showingCollectionPopup && ScreenManager.ActiveScreen.IsPopup)
			{
				ScreenManager.UnshowScreen();
			}
			else if (GUI.ScreenManager.nextShowType == GUIScreenManager.ShowType.ShowAsPopup)
			{
				GUI.ScreenManager.nextShowType = GUIScreenManager.ShowType.Nothing;
			}
		}
		
		public void OnFailPlayerProfile(WWWError error)
		{
			// A default profile is used for this code, so the screen still fills in, with every
			// pet not found in the local unlocked list shown as Hidden.
			if (error.Code == "424")	// user hasn't received pets yet (created profile, but not played)
			{
				PlayerProfile defaults = new PlayerProfile();
				defaults.InitDefault();
				OnReceivePlayerProfile(defaults);
				return;
			}
			
			// Friend problem, *should* exit out to other screen if we can't find their profile
			GUI.ShowCollectionErrorPopup(new System.Action(ExitScreen));
		}
		
		/// <summary>
		/// Always allocates fresh lists first, so the indexing in the rest of the class is valid
		/// even while a friend's profile is still loading.
		/// </summary>
		private void GetCollection()
		{
			// Collection items
			m_collectionLoaded = false;

			collectionItems = new List<CollectionItem>[NumSubCategories];
			
			for (int i = 0; i < NumSubCategories; ++i)
			{
				collectionItems[i] = new List<CollectionItem>();
			}
			
			// Friend get their own path!
			if (FriendToShow != null)
			{
				// Allow us to add all the pets, trying to use identifiers that we'll be able to just use directly
				for (CatID i = CatID.Cheetah; (int)i <= 84; ++i) 
				{
					
					ShopItem shopItem = ShopItem.Get (i);
					if (shopItem == null) continue;
					
					CollectionItem item = new CollectionItem()
					{	
						id = (int)i,
						itemName = ItemName<CatID>(i),
						itemSymbol = i.ToString(),
						itemStatus = ItemStatus.Hidden,
						coinCost = shopItem.Cost_Coins,
						gemCost = shopItem.Cost_Gems,
					};
					
					SubCategory subCategoryType = GetItemType(item.id);
					collectionItems[(int)subCategoryType].Add(item);
				}
				
				// The result comes back through the success or failure handler, and
				// m_collectionLoaded stays false until the success handler runs.
				RestApi.Instance.GetProfileData(	FriendToShow.Identity.Xuid, 
																new Request<GetProfileData, GetProfileDataRequest, PlayerProfile>.ResponseSuccessHandler(OnReceivePlayerProfile),
																new Request<GetProfileData, GetProfileDataRequest, PlayerProfile>.ResponseFailureHandler(OnFailPlayerProfile));
				
			}
			else
			{
				m_collectionLoaded = true;

				List<UnlockableItemID> invalidItemIDs = new List<UnlockableItemID>();
				invalidItemIDs.Add(UnlockableItemID.Collar_None);
				invalidItemIDs.Add(UnlockableItemID.Pendant_None);

				// Lock anything we don't own
				AddToCollection(GameState.LockedItems.Keys,				ItemStatus.Hidden, 		invalidItemIDs);
				AddToCollection(GameState.ShopUnlockableItems.Keys, 	ItemStatus.Available, 	invalidItemIDs);
				AddToCollection(GameState.UnlockedItems.Keys, 			ItemStatus.Purchased, 	invalidItemIDs);
				
				List<CatID> invalidPetIDs = new List<CatID>();
				AddToCollection(GameState.LockedCats.Keys,			ItemStatus.Hidden, 		invalidPetIDs);
				AddToCollection(GameState.ShopCatItems.Keys,		ItemStatus.Available, 	invalidPetIDs);
				AddToCollection(GameState.UnlockedCats.Keys,		ItemStatus.Purchased, 	invalidPetIDs);
				
				// The sort compares display names, so pets order by their enum names and
				// unlockables by their localized names.
				foreach (List<CollectionItem> items in collectionItems)
				{
					items.Sort(CompareCollectionItems);
				}
				
				// filter so current pet is displayed
				if (currentCategory == Category.Pets)
				{
					// The starting page is only worked out when the current pet's subcategory
					// filter is on.
					if (m_filters[(int)GetItemType((int)GameState.Cat.Breed)])
					{
						int itemIndex = 0;
						for (int categoryIndex = (int)SubCategory.Cats; categoryIndex <= (int)SubCategory.Dogs; ++categoryIndex)
						{
							if (m_filters[categoryIndex])
							{
								foreach (CollectionItem collectionItem in collectionItems[categoryIndex])
								{
									if (collectionItem.id == (int)GameState.Cat.Breed)
									{
										// This uses eight items per page. For example, if 19
										// enabled items come before the current pet, the result is
										// page 2, which is the third page.
										pageToShow = itemIndex / 8;
										// The inner break exits the foreach, and the loop
										// increment then moves the index past Dogs, so the for
										// condition fails.
										categoryIndex = (int)SubCategory.Dogs; // to break the outer loop
										break;
									}
									++itemIndex;
								}
							}
						}
					}
				}
			}
		}
		
		private static int CompareCollectionItems(CollectionItem x, CollectionItem y)
		{
			return String.Compare(x.itemName, y.itemName); 
		}
		
		/// <summary>
		/// Keys must be enums or integer types that Convert.ToInt32 accepts. Keys outside every id
		/// range, and keys in invalidKeys, are skipped. The category is used only to decide whether
		/// the price comes from the pet table or the unlockable table.
		/// </summary>
		private void AddToCollection<T, V>(Dictionary<T, V>.KeyCollection keys, ItemStatus status, List<T> invalidKeys) 
		{
			foreach (T key in keys)
			{
				int itemId = System.Convert.ToInt32(key);
				
				SubCategory subCategoryType = GetItemType(itemId);
				Category categoryType = GetCategory(subCategoryType);
				
				if (subCategoryType == SubCategory.Invalid || invalidKeys.Contains(key))
					continue;
				
				ShopItem shopItem = GetShopItem(itemId, categoryType);

				CollectionItem item = new CollectionItem()
				{	
					id = itemId,
					itemName = ItemName<T>(key),
					itemSymbol = key.ToString(),
					itemStatus = status,
					coinCost = shopItem.Cost_Coins,
					gemCost = shopItem.Cost_Gems,
				};
				
				collectionItems[(int)subCategoryType].Add(item);
			}
		}
		
		
		/// <summary>
		/// Returns zero for a subcategory whose filter is off, so disabled subcategories take no
		/// grid cells.
		/// </summary>
		private int GetNumItems(SubCategory subCat)
		{
			if (m_filters[(int)subCat])
			{
				return collectionItems[(int)subCat].Count;
			}
			return 0;
		}
		
		/// <summary>
		/// The total counted in the switch must match the number of items the fill loop visits,
		/// because Items is sized by ResetPages from that total and indexed by itemIndex. Both use
		/// the same subcategories and filters, walking the enum range from min to max.
		/// </summary>
		private void PopulateCollection(Category category)
		{
			// Items
			SubCategory minSubCategory = SubCategory.SmallBall;
			SubCategory maxSubCategory = SubCategory.SmallBall;

			int numItems = 0;
			switch (category)
			{
				case Category.Pets:
					numItems += GetNumItems(SubCategory.Cats);
					numItems += GetNumItems(SubCategory.Dogs);
					numItems += GetNumItems(SubCategory.Bears);
					minSubCategory = SubCategory.Cats;
					maxSubCategory = SubCategory.Bears;
					break;
				case Category.Toys:
					numItems += GetNumItems(SubCategory.SmallBall);
					numItems += GetNumItems(SubCategory.LargeBall);
					numItems += GetNumItems(SubCategory.Disc);
					numItems += GetNumItems(SubCategory.Skipping);
					minSubCategory = SubCategory.SmallBall;
					maxSubCategory = SubCategory.Disc;
					break;
				case Category.PendantsCollars:
					numItems += GetNumItems(SubCategory.Collars);
					numItems += GetNumItems(SubCategory.Pendants);
					minSubCategory = SubCategory.Pendants;
					maxSubCategory = SubCategory.Collars;
					break;
			}
			
			ResetPages(numItems, pageToShow);
			
			int itemIndex = 0;
			
			// For Toys the range SmallBall to Disc covers SmallBall, LargeBall, Skipping and Disc
			// in enum order, the same four subcategories that are counted above.
			for (; minSubCategory <= maxSubCategory; ++minSubCategory)
			{
				if (!m_filters[(int)minSubCategory])
				{
					continue;
				}
				
				foreach (CollectionItem actualItem in collectionItems[(int)minSubCategory])
				{
					GUIContainer itemContent = new GUIContainer();
			
					itemContent.RSize = new Vector2(1f, 1f);
					Items[itemIndex].LayerBias = GUILayer.ImageSort;
					
					Items[itemIndex].Layout.Add(itemContent, GUILocation.Centre);
					Items[itemIndex].Name = actualItem.itemSymbol;				
					Items[itemIndex].Background = null;
					Items[itemIndex].HighlightImg = null;
					Items[itemIndex].BackgroundImg = null;
					Items[itemIndex].ID = actualItem.id;
					// Hidden items are drawn but cannot be clicked, so they never open a
					// description.
					Items[itemIndex].Interactive = (actualItem.itemStatus == ItemStatus.Hidden) ? false : true;
					
					GUIContainer			costume;
					GUIContainer			price;
				
					// Each cell is split 70 to 30, with the icon area on top and the price or
					// label strip below.
					GUIContainer.PartitionVertically(	ref		itemContent,
																0.7f,
																out		costume,
																out		price);

					Vector2 offset = new Vector2(0.0f, 0.0f);
					float duplicationAnimScale = 1.0f;
					
					// If item isn't available, grey it out
					GUIImage icon;
					switch (actualItem.itemStatus)
					{
						case ItemStatus.Hidden:
							icon = new GUIImage(LockedImage(GetSubCategory(actualItem.id)));
							break;
						case ItemStatus.Available:
							Items[itemIndex].ButtonReleased += (_sender, _args) => OpenDescription(actualItem.id, category);
							icon = new GUIImage(ItemImage(actualItem.itemSymbol));
							icon.Alpha = 0.75f;
							icon.Colour = GUIColour.LightGrey;
							// Pet art is drawn 15% larger and raised by 2.25% of the icon height.
							// For example, a 200-high icon is moved up by 4.5.
							if (category == Category.Pets)
							{
								Vector2 size = icon.Size;
								offset.y = size.y * -0.0225f;
								duplicationAnimScale = 1.15f;
							}
							break;
						case ItemStatus.Purchased:
						default:
							icon = new GUIImage(ItemImage(actualItem.itemSymbol));
							switch (category)
							{
								case Category.Pets:
									{
										offset.y = icon.Size.y * -0.0225f;
										duplicationAnimScale = 1.15f;
										// The current pet marker is only drawn in the local
										// collection, on the cell whose id matches the active
										// breed.
										if (FriendToShow == null && actualItem.id == (int)GameState.Cat.Breed)
										{
											GUIImage curPet = new GUIImage(ResTexture2D.Get("GUI_current_pet"));
											curPet.AFit(costume.Size.x*0.225f, costume.Size.y*0.225f, 1.0f);
											costume.Layout.Add(curPet, GUILocation.TopLeft, new Vector2(costume.Size.x*0.075f, costume.Size.y*0.075f));
										}
										
										Items[itemIndex].ButtonReleased += (_sender, _args) =>
								        {
								            GUI.ShowPetBio((CatID)actualItem.id);
								            GUI.ItemDescriptionScreen.BackAction = null;
								            GUI.ItemDescriptionScreen.ExitAction = (__sender, __args) => { GUI.ShowMap(); ClearFriendInfo(); };
								        };
									}
									break;
								default:
									Items[itemIndex].ButtonReleased += (_sender, _args) => OpenDescription(actualItem.id, category);
									break;
							}
							break;
					}
					
					icon.AFit(costume.Size.x*duplicationAnimScale, costume.Size.y*duplicationAnimScale, 1.0f);
					costume.Layout.Add(icon, GUILocation.Centre, offset );

					// Moving the strip left by 10% of its width and widening it to 120% makes it
					// stick out equally on both sides of the cell.
					price.AOffset = new Vector2(price.Size.x*-0.1f, 0.0f);
					price.ASize = new Vector2(price.Size.x*1.2f, price.Size.y);
		
					price.Background = new GUIImage(ResTexture2D.Get("GUI_coin_backing"));
					
					switch (actualItem.itemStatus)
					{
						case ItemStatus.Hidden:
						{
							GUIText text = new GUIText(GUIFonts.SmallerRegular, GUI.Local("GUI_Locked"));
							text.Colour = GUIColour.YellowGreen;
							price.Layout.Add(text, GUILocation.Centre);
						}
						break;
						case ItemStatus.Available:
						{
							price.Layout.ABorder = new Vector2(price.Size.x*0.075f, 0.0f);
							GUIContainer priceType;
							GUIContainer priceAmount;
							GUIContainer.PartitionHorizontally(	ref		price,
																0.25f,
																out		priceType,
																out		priceAmount);
							
							// The coin price is shown when it is set; otherwise the gem price is
							// shown.
							GUIImage priceIcon = (actualItem.coinCost != ShopItem.INVALID_VALUE) ? 
									new GUIImage(ResTexture2D.Get("GUI_Coins")) :
									new GUIImage(ResTexture2D.Get("GUI_Gem"));

							priceIcon.AFit(priceType.Size*0.9f);

							priceType.Layout.Add(priceIcon, GUILocation.Centre);

							string priceString = (actualItem.coinCost != ShopItem.INVALID_VALUE) ? actualItem.coinCost.ToString() : actualItem.gemCost.ToString();
							Vector2 textSize = GUIFonts.Small.MeasureString(priceString);
							// The larger font is kept only if the measured text fits the amount
							// area; otherwise a smaller font is used.
							GUIFonts.Type fontType = textSize.x < priceAmount.Size.x + priceAmount.AOffset.x ? GUIFonts.Small : GUIFonts.Smaller;
							GUIText text = new GUIText(fontType, priceString);
							text.Colour = GUIColour.YellowGreen;
							GUIContainer textContainer = new GUIContainer();
							textContainer.ASize = text.Size;
							textContainer.Add(text);
							
							priceAmount.Layout.Add(textContainer, GUILocation.CentreRight);
						}
						break;
						case ItemStatus.Purchased:
						default:
						{
							// For pets, a friend's view shows the localized breed name and the
							// local view shows the pet's own name from CubDataStore. Other items
							// show "owned".
							string priceString = (category == Category.Pets) ? 
											(m_friendProfile != null ? GUI.Local("Animal_" + ((CatID)actualItem.id).ToString().ToLower() + "_Breed") : GameState.CubDataStore.GetCubData((CatID)actualItem.id).PetName) : 
											GUI.Local("GUI_owned");
									
							GUIText text = new GUIText(GUIFonts.SmallerRegular, priceString);
							text.Colour = GUIColour.YellowGreen;
							text.AFit(price.Size.x*0.9f, text.MeasureString().y);
							price.Layout.Add(text, GUILocation.Centre);
						}
						break;
					}

					itemIndex++;
				}
			}
		}
		
		
		
/// <summary>
/// Builds a ShopGoody for the chosen item and opens the description screen, with coin and gem
/// purchase actions matching the category. If the id is in no list, Find returns a default item
/// whose status is Hidden, so isSold is false and level is left unset.
/// </summary>
private void OpenDescription (int itemId, Category category)
{	
	ItemDescription.ScreenAction coinAction = null;
	ItemDescription.ScreenAction gemAction = null;
	ShopGoody.GoodyType goodyType = ShopGoody.GoodyType.Unlockable;
	Shop.MainCategory mainCategory = Shop.MainCategory.NONE;

	
	switch (category)
	{
		case Category.Pets:
			coinAction = CreatePetsPurchaseActionWithCoins();
			gemAction = CreatePetsPurchaseActionWithGems();
			goodyType = ShopGoody.GoodyType.Pets;
			mainCategory = Shop.MainCategory.Pets;
			break;
		default:
			coinAction = CreateUnlockablePurchaseActionWithCoins();
			gemAction = CreateUnlockablePurchaseActionWithGems();
			break;
	}
	
	GUI.ItemDescriptionScreen.ExitAction = (_s, args) => 
	{
		ClearFriendInfo();
		GUI.ItemDescriptionScreen.CanMakePurchases = false;
        GUI.CollectionScreen.lockedCategory = null;
		GUI.UnshowToMapOrFreeplay();
	};
	
	SubCategory subCategoryType = GetSubCategory(itemId);
	
	CollectionItem collectionItem = collectionItems[(int)subCategoryType].Find(
        (CollectionItem x) => x.id == itemId);
	
	ShopItem shopItem = GetShopItem(itemId, category);
	
	// The prices come from the shop table, not from the cached CollectionItem.
	ShopGoody item = new ShopGoody(itemId, shopItem.Cost_Coins, shopItem.Cost_Gems, goodyType);
	
	item.isSold = (collectionItem.itemStatus == ItemStatus.Purchased);
	
	item.category = mainCategory;
	if (collectionItem.itemStatus != ItemStatus.Hidden)
		item.level = 0;
	
	string title;
	switch (category)
	{
		case Category.PendantsCollars:
			title = GUI.Local("PendantsCollars");
			break;
		case Category.Toys:
			title = GUI.Local("Toys");
			break;
		default:
			title = GUI.Local("Pets");
			break;
	}
	
	GUI.ItemDescriptionScreen.SetSelection(	title,
											item, true,
											coinAction,
											gemAction );
											
    		// This later assignment is the one the property holds when the screen opens: it
    		// disables purchases, clears the friend fields and shows the map.
    		GUI.ItemDescriptionScreen.ExitAction = (_sender, _args) => 
    		{
	        GUI.ItemDescriptionScreen.CanMakePurchases = false;
    		ClearFriendInfo();
            GUI.ShowMap();
        };

	
	GUI.ItemDescriptionScreen.CanMakePurchases = true;
    ScreenManager.ShowScreen(GUI.ItemDescriptionScreen);	
}

		/// <summary>
		/// The message is filled in with the current cat's name, and the popup's confirm and cancel
		/// handlers both return to this screen.
		/// </summary>
		private void ShowAttachItemPopup()
		{
			string itemString = string.Format(GUI.Local("GUI_ACCESSORY_CONFIRM"), GUI.CurrentCatName);
			
			Popup.ShowPopup(() => {
                return GUI.BuildPopup(
                    itemString,
                    ItemAttachPopupConfirm,
                    true, ItemAttachPopupCancel);
            });
		}
		
		/// <summary>
		/// The game object and the stored cub data are both updated. Then the description screen's
		/// actions are cleared and the pending unlockable is reset before the screen stack is
		/// unwound to this screen.
		/// </summary>
		private void ItemAttachPopupConfirm(System.Object _s, GUIButton.ButtonEventArgs _args)
		{
			if (m_attachUnlockable.IsCollar())
			{
				GameController.ChangeCollar( m_attachUnlockable );
				GameState.CubDataStore.GetCubData(GameState.Cat.Breed).Collar = m_attachUnlockable;
			}
			else
			{
				GameController.ChangePendant( m_attachUnlockable );
				GameState.CubDataStore.GetCubData(GameState.Cat.Breed).Pendant = m_attachUnlockable;
			}
			
			GUI.ItemDescriptionScreen.BackAction = null;
			GUI.ItemDescriptionScreen.ExitAction = null;
			GUI.ItemDescriptionScreen.Clear();

			m_attachUnlockable = UnlockableItemID.Unlockable_None;
			ScreenManager.UnshowScreenTo(this);
		}
		
		private void ItemAttachPopupCancel(System.Object _s, GUIButton.ButtonEventArgs _args)
		{
			GUI.ItemDescriptionScreen.Clear();
			
			m_attachUnlockable = UnlockableItemID.Unlockable_None;
			ScreenManager.UnshowScreenTo(this);
		}
		
		/// <summary>
		/// The returned action first turns purchasing off on the description screen, then spends
		/// coins and moves the item out of the shop or locked dictionary into the player's unlocks.
		/// It queues the first challenge, unlocks any challenge that is still locked, and pushes
		/// the profile online. It finishes either with the attach popup (same rule as OnInboundEnd)
		/// or by closing the description screen.
		/// </summary>
		private ItemDescription.ScreenAction CreateUnlockablePurchaseActionWithCoins ()
		{
			ItemDescription.ScreenAction innerAction = (_goody) => 
			{
				UnlockableItemID itemId = (UnlockableItemID)_goody.id;
				
				GUI.ItemDescriptionScreen.CanMakePurchases = false;
				
				GameState.SpendCoins( _goody.coinPrice, (uint)itemId );
				
				if (GameState.ShopUnlockableItems.ContainsKey(itemId))
					GameState.UnlockAndRemoveFromShop(itemId);
				else if (GameState.LockedItems.ContainsKey(itemId))
					GameState.UnlockAndGiveToPlayer(itemId);


				if ( _goody.challengeIDs != null )
				{
					if (_goody.challengeIDs.Count > 0)
					{
						UnlockManager.ChallengeUnlockDescription unlockDescription;
						unlockDescription.challenge = _goody.challengeIDs[0];
						unlockDescription.item = itemId;
						// Only the first challenge id is queued for display, although the loop
						// below may unlock several.
						UnlockManager.NewChallenges.Enqueue(unlockDescription);
					}
					
					for( int index = 0; index < _goody.challengeIDs.Count; ++index )
					{
						// Not sure how ChallengeID-based purchases work, but checking
						// in case we get a locked one to confirm it's question marked.
						if( !GameState.UnlockedChallenges.ContainsKey( _goody.challengeIDs[ index ] ) )
						{
							GameState.UnlockChallenge( _goody.challengeIDs[ index ] );	
						}
					}
				}

				AchievementManager.Get().TestAward(AchievementID.HappyPuppy);
							
				Networking.Online.UpdateProfile();
				
				_goody.isSold = true;
				
				m_attachUnlockable = itemId;
				if (m_attachUnlockable.IsCollar() 							|| 
					(GameState.Cat.Collar != UnlockableItemID.Collar_None 	&& 
					 m_attachUnlockable.IsPendant()))
				{
					ShowAttachItemPopup();
				}
				else
				{
					m_attachUnlockable = UnlockableItemID.Unlockable_None;
					ScreenManager.UnshowScreen();
				}
			};
			
			return innerAction;
		}
						
		/// <summary>
		/// Does the same as the coin version but spends gems.
		/// </summary>
		private ItemDescription.ScreenAction CreateUnlockablePurchaseActionWithGems()
		{
			ItemDescription.ScreenAction innerAction = (_goody) => 
			{
				UnlockableItemID itemId = (UnlockableItemID)_goody.id;
				
				GUI.ItemDescriptionScreen.CanMakePurchases = false;
				
				GameState.SpendGems( _goody.gemPrice, (uint)itemId );
				
				if (GameState.ShopUnlockableItems.ContainsKey(itemId))
					GameState.UnlockAndRemoveFromShop(itemId);
				else if (GameState.LockedItems.ContainsKey(itemId))
					GameState.UnlockAndGiveToPlayer(itemId);
					
				if ( _goody.challengeIDs != null )
				{
					if (_goody.challengeIDs.Count > 0)
					{
						UnlockManager.ChallengeUnlockDescription unlockDescription;
						unlockDescription.challenge = _goody.challengeIDs[0];
						unlockDescription.item = itemId;
						UnlockManager.NewChallenges.Enqueue(unlockDescription);
					}
					
					for( int index = 0; index < _goody.challengeIDs.Count; ++index )
					{
						// Not sure how ChallengeID-based purchases work, but checking
						// in case we get a locked one to confirm it's question marked.
						if( !GameState.UnlockedChallenges.ContainsKey( _goody.challengeIDs[ index ] ) )
						{
							GameState.UnlockChallenge( _goody.challengeIDs[ index ] );				
						}
					}
				}

				AchievementManager.Get().TestAward(AchievementID.HappyPuppy);
						
				Networking.Online.UpdateProfile();
				
				_goody.isSold = true;
				
				m_attachUnlockable = itemId;
				if (m_attachUnlockable.IsCollar() 							|| 
					(GameState.Cat.Collar != UnlockableItemID.Collar_None 	&& 
					 m_attachUnlockable.IsPendant()))
				{
					ShowAttachItemPopup();
				}
				else
				{
					m_attachUnlockable = UnlockableItemID.Unlockable_None;
					ScreenManager.UnshowScreen();
				}
			};
			
			return innerAction;
		}

		/// <summary>
		/// The message is filled in with the localized name of the new animal and the current pet's
		/// name, in that order.
		/// </summary>
		private void ShowPetSwitchPopup()
		{
			string petString = string.Format(GUI.Local("GUI_PURCHASE_PET_SWAP"),(GUI.Local("Animal_" + m_switchToPet.ToString().ToLowerInvariant() + "_Name")), GameState.Cat.PetName);
			
			Popup.ShowPopup(() => {
                return GUI.BuildPopup(
                    petString,
                    PetPopupConfirm,
                    true, PetPopupCancel);
            });
		}
		
		private void PetPopupConfirm(System.Object _s, GUIButton.ButtonEventArgs _args)
		{
			// Switches the active cat and clears the pending switch before the description screen
			// is reset and the stack is unwound to this screen.
			GameController.ChangeCat( m_switchToPet );
			
			m_switchToPet = CatID.Cat_None;
			
			GUI.ItemDescriptionScreen.BackAction = null;
			GUI.ItemDescriptionScreen.ExitAction = null;
			GUI.ItemDescriptionScreen.Clear();
			
            ScreenManager.UnshowScreenTo(this);
		}
		
		private void PetPopupCancel(System.Object _s, GUIButton.ButtonEventArgs _args)
		{
			m_switchToPet = CatID.Cat_None;
			GUI.ItemDescriptionScreen.Clear();
			
            ScreenManager.UnshowScreenTo(this);
		}
		
		
		
		/// <summary>
		/// After spending and unlocking, the bought pet becomes the pending switch and the swap
		/// popup is shown, instead of closing the description screen.
		/// </summary>
		private ItemDescription.ScreenAction CreatePetsPurchaseActionWithCoins ()
		{
			ItemDescription.ScreenAction innerAction = (_goody) => 
			{
				CatID catId = (CatID)_goody.id;

				GUI.ItemDescriptionScreen.CanMakePurchases = false;
				
				GameState.SpendCoins( _goody.coinPrice, (uint)catId );
				
				if (GameState.ShopCatItems.ContainsKey(catId))
					GameState.UnlockAndRemoveFromShop(catId);
				else if (GameState.LockedCats.ContainsKey(catId))
					GameState.UnlockAndGiveToPlayer(catId);
				
				AchievementManager.Get().TestAward(AchievementID.LotsOfPets);
						
				Networking.Online.UpdateProfile();
				
				_goody.isSold = true;
				
				m_switchToPet = catId;
				ShowPetSwitchPopup();
			};
			
			return innerAction;
		}
						
		/// <summary>
		/// Does the same as the coin version but spends gems.
		/// </summary>
		private ItemDescription.ScreenAction CreatePetsPurchaseActionWithGems()
		{
			ItemDescription.ScreenAction innerAction = (_goody) => 
			{
				CatID catId = (CatID)_goody.id;
				
				GUI.ItemDescriptionScreen.CanMakePurchases = false;
				
				GameState.SpendGems( _goody.gemPrice, (uint)catId );
				
				if (GameState.ShopCatItems.ContainsKey(catId))
					GameState.UnlockAndRemoveFromShop(catId);
				else if (GameState.LockedCats.ContainsKey(catId))
					GameState.UnlockAndGiveToPlayer(catId);
				

				AchievementManager.Get().TestAward(AchievementID.LotsOfPets);
							
				Networking.Online.UpdateProfile();
				
				_goody.isSold = true;
				
				m_switchToPet = catId;
				ShowPetSwitchPopup();
			};
			
			return innerAction;
		}
		
		/// <summary>
		/// Every unlisted subcategory, including AgilityCourses and Invalid, gets the "GUI_Empty"
		/// texture.
		/// </summary>
		private Texture2D LockedImage(SubCategory category)
		{
			Texture2D image;
			switch (category)
			{
				case SubCategory.Pendants:
				case SubCategory.Collars:
					image = ResTexture2D.Get("GUI_Collections_CollarsPendants");
					break;
				case SubCategory.SmallBall:
					image = ResTexture2D.Get("GUI_Collections_SmallBall");
					break;
				case SubCategory.LargeBall:
					image = ResTexture2D.Get("GUI_Collections_LargeBall");
					break;
				case SubCategory.Disc:
					image = ResTexture2D.Get("GUI_Collections_Disc");
					break;
				case SubCategory.Skipping:
					image = ResTexture2D.Get("GUI_Collections_Skipping");
					break;
				case SubCategory.Bears:
					image = ResTexture2D.Get("GUI_Collections_Bears");
					break;
				case SubCategory.Cats:
					image = ResTexture2D.Get("GUI_Collections_Cats");
					break;
				case SubCategory.Dogs:
					image = ResTexture2D.Get("GUI_Collections_Dogs");
					break;
				default:
					image = ResTexture2D.Get("GUI_Empty");
					break;
			}
			return image;
		}
		
		private void ResetPages(int _numItems, int _page)
		{
			// Rebuilds the grid for the given item count and page, using the row and column counts
			// of style0. FrameBottom is then removed and added again, so it stays centred in Root.
			Reset(_numItems, PagingGridStyle.GetNumRows(style0), PagingGridStyle.GetNumCols(style0), PagingGridStyle.ID.Grid3x2, false, _page);
			Root.Remove(FrameBottom);
			Root.Layout.Add(FrameBottom, GUILocation.Centre);
			
			ApplyMushroomEffects(1, 0.25f);
		}
		
		/// <summary>
		/// The texture name is "GUI_" plus the item symbol. Any exception from the lookup falls
		/// back to the empty texture, so a missing image leaves a blank cell instead of stopping
		/// the grid.
		/// </summary>
		private GUIImage ItemImage( string symbol )
		{	
			Texture2D image;
			string imageName = "GUI_" + symbol;
			
			try
			{
				image = ResTexture2D.Get( imageName );
			}
			catch
			{
				// Missing id support, switch to empty space
				image = ResTexture2D.Get("GUI_Empty");
			}
			
			return new GUIImage(image);
		}
		
		/// <summary>
		/// Only unlockables are localized. Any other key type, such as a pet id, returns its raw
		/// ToString text.
		/// </summary>
		private static string ItemName<T>(T id)
		{
			if (id.GetType() == typeof(UnlockableItemID))
			{
				return GUI.Local(id.ToString());
			}
			
			return id.ToString();
		}

		/// <summary>
		/// Pets are looked up by CatID and every other category by UnlockableItemID, so the id must
		/// belong to the matching enum.
		/// </summary>
		private ShopItem GetShopItem(int id, Category category)
		{
			switch (category)
			{
				case Category.Pets:
					return ShopItem.Get((CatID)id);
				default:
					return ShopItem.Get((UnlockableItemID)id);
			}
		}
	}
}
