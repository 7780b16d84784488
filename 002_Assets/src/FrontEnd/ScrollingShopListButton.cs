/*
 * A shop list button that builds its own card layout: a framed area holding either a pet layout
 * (rotated name, icon, stat panel or lock, price tag) or a basic item layout (rotated name, icon,
 * price tag, unlock badge). BuildLayout makes the card and picks a branch from IsPetButton. Both
 * branches call BuildPriceLevelContainer, which asks GetItemPriceInfo for the tag's text and icon
 * using the player's level from GameState. Prices, level, Sold and the unlock ID are read only
 * while a layout is being built, so changing them shows nothing until BuildLayout runs again.
 */
using System;

using UnityEngine;
using GUIEngine;
using Rendering;

namespace FrontEnd
{
	public class ScrollingShopListButton : GUIScrollingListButton
	{
		private GUIImage m_soldMarker = null;

		#region Member variables
		
		private uint m_gemPrice;
		private uint m_coinPrice;
		private uint m_level;

		/// <summary>
		/// No constructor sets this, so it keeps the enum's default until the property is assigned.
		/// It decides whether the pet layout shows stats or a lock, and whether the basic layout
		/// shows a badge.
		/// </summary>
		private GameCodeShared.UnlockableItemID m_unlockableLocationID;

		#endregion
		
		#region Constructors
		public ScrollingShopListButton( GUIButton.ButtonEventHandler _action, GUIText _label, GUIImage _icon, int _id )
		: base( _action, _label, _icon, _id )
		{	
			m_gemPrice = 0;
			m_coinPrice = 0;
			m_level = GameCodeShared.ShopItem.INVALID_VALUE;
		}
		
		public ScrollingShopListButton( GUIButton.ButtonEventHandler _action, GUIText _label, GUIImage _icon, int _id, uint _coinCost, uint _gemPrice )
		: base( _action, _label, _icon, _id )
		{				
			m_gemPrice = _gemPrice;
			m_coinPrice = _coinCost;
			m_level = GameCodeShared.ShopItem.INVALID_VALUE;
		}

		public ScrollingShopListButton( GUIButton.ButtonEventHandler _action, GUIText _label, GUIImage _icon, int _id, uint _coinCost, uint _gemPrice, uint _level )
		: base( _action, _label, _icon, _id )
		{
			m_gemPrice = _gemPrice;
			m_coinPrice = _coinCost;
			m_level = _level;
		}
		
		/// <summary>
		/// A backing passed here is kept; BuildLayout only makes the default card backing when the
		/// field is still null.
		/// </summary>
		public ScrollingShopListButton( GUIButton.ButtonEventHandler _action, GUIText _label, GUIImage _icon, int _id, uint _coinCost, uint _gemPrice, GUIImageFramed _backing )
		: base( _action, _label, _icon, _id )
		{			
			m_gemPrice = _gemPrice;
			m_coinPrice = _coinCost;
			buttonAreaBackground = _backing;
			m_level = GameCodeShared.ShopItem.INVALID_VALUE;
		}
		
		public ScrollingShopListButton( GUIButton.ButtonEventHandler _action, GUIText _label, GUIImage _icon, int _id, uint _coinCost, uint _gemPrice, GUIImageFramed _backing, uint _level )
		: base( _action, _label, _icon, _id )
		{			
			m_gemPrice = _gemPrice;
			m_coinPrice = _coinCost;
			buttonAreaBackground = _backing;
			m_level = _level;
		}
		#endregion
		
		#region Properties
		public uint GemPrice
		{
			get { return m_gemPrice; }
			set { m_gemPrice = value; }
		}
		
		public uint CoinPrice
		{
			get { return m_coinPrice; }
			set { m_coinPrice = value; }
		}
		
		public uint Level
		{
			get { return m_level; }
			set { m_level = value; }
		}
		
		public GameCodeShared.UnlockableItemID UnlockableLocationID
		{
			get { return m_unlockableLocationID; }
			set { m_unlockableLocationID = value; }
		}

		public bool IsPetButton { get; set; }

		public GUIImageFramed ButtonAreaBackground
		{
			get { return buttonAreaBackground; }
			set { buttonAreaBackground = value; }
		}

		public bool Sold { get; set; }

		/// <summary>
		/// Only the setter is overridden, and its body is empty, so assignments through this
		/// property do nothing; reads still use the base getter.
		/// </summary>
		public override bool isSelected
		{
			set
			{
			}
		}

		#endregion
		
		/// <summary>
		/// Each call makes a new button area and partitions it again, so the label, icon and new
		/// marker are placed into the fresh containers every time.
		/// </summary>
		public override void BuildLayout()
		{
			Clear();

			buttonArea = new GUIContainer();
			buttonArea.RSize = PaddingScale;

			// The default backing is stored in the field, so later rebuilds reuse the same image
			// rather than making a new one.
			if(buttonAreaBackground == null)
			{
				buttonAreaBackground = new GUIImageFramed( ResTexture2D.Get("GUI_card_backing"), 14, 22 );
			}

			buttonArea.Background = buttonAreaBackground;
			
			Layout.Add(buttonArea, GUILocation.Centre);

			if (IsPetButton)
			{
				BuildPetButtonLayout(ref buttonArea);
			}
			else
			{
				BuildBasicItemLayout(ref buttonArea);
			}
		}

		/// <summary>
		/// Coins win whenever a coin price is set; gems are used only when the coin price equals
		/// INVALID_VALUE. The icon follows the currency even when the player is too low, and then
		/// the text is the localized level requirement instead of the price. For example, current
		/// level 3, required level 5, coin price 100 gives "GUI_Coins" and the requirement text
		/// formatted with 5.
		/// </summary>
		private void GetItemPriceInfo(uint _currentLevel, uint _level, uint _coinPrice, uint _gemPrice, out string _priceString, out string _priceIconName)
		{
			if (_coinPrice != GameCodeShared.ShopItem.INVALID_VALUE)
			{
				_priceIconName = "GUI_Coins";
				if (_currentLevel >= _level)
				{
					_priceString = _coinPrice.ToString();
				}
				else
				{
					_priceString = string.Format(GUI.Local("GUI_Level_Requirement"), _level);
				}
			}
			else
			{
				_priceIconName = "GUI_Gem";
				if (_currentLevel >= _level)
				{
					_priceString = _gemPrice.ToString();
				}
				else
				{
					_priceString = string.Format(GUI.Local("GUI_Level_Requirement"), _level);
				}
			}
		}

		/// <summary>
		/// The button is split at 0.75 into iconArea and labelArea, and both are cleared before
		/// being filled.
		/// </summary>
		private void BuildPetButtonLayout(ref GUIContainer _container)
		{
			GUIContainer.PartitionVertically(ref _container, 0.75f, out iconArea, out labelArea);
			labelArea.Clear();
			iconArea.Clear();

			float iconXOffset = 0;
			// Label is laid out on the left of the button
			if (Label != null)
			{
				// The label column takes 26% of the button width. Because the label is turned by
				// 3π/2, its width is checked against the column height and its height against the
				// column width, and it is fitted to 80% of those swapped sizes. Half the label
				// height becomes iconXOffset, which shifts the icon and stat panel sideways.
				GUIContainer labelContainer = new GUIContainer(new GUIRectangle(0, 0, _container.Size.x * 0.26f, _container.Size.y));
				labelContainer.TextPadding = Vector2.zero;
				iconXOffset = Label.Size.y / 2.0f;

				Label.RotationAngle = 3.0f * Mathf.PI/2.0f;
			
				_container.TextPadding = Vector2.zero;
				// Fit the label to the container
				if (Label.Size.x > (0.8f * labelContainer.Size.y) || Label.Size.y > (0.8f * labelContainer.Size.x))
					Label.AFit(0.8f * new Vector2 (labelContainer.Size.y, labelContainer.Size.x));

				_container.Layout.Add(labelContainer, GUILocation.CentreLeft);
				labelContainer.Layout.Add(Label, GUILocation.Centre);
			}

			if (m_newMarker != null)
			{
				m_newMarker.Detach();
				// The marker is a square a quarter of the button width, pushed a quarter of its
				// own size past the icon area's top-right corner.
				m_newMarker.ASize = new Vector2(_container.Size.x/4.0f, _container.Size.x/4.0f);
				iconArea.Layout.Add(m_newMarker, GUILocation.TopRight, new Vector2(m_newMarker.Size.x * 0.25f, -m_newMarker.Size.y * 0.25f));
			}
			
			Icon.AFit(iconArea.Size.x * 0.7f, iconArea.Size.y * 0.7f, iconAspectRatio);
			iconArea.Layout.Add(Icon, GUILocation.Top, new Vector2(iconXOffset, 0));
			labelArea.Layout.Add(BuildPriceLevelContainer(ref labelArea), GUILocation.TopRight, new Vector2(-labelArea.Size.x * 0.08f, 0));
			// The stat area is 70% of the icon area wide, and as tall as the icon area minus 93%
			// of the icon height. Its panel image is 5% wider and 20% taller and is moved left by
			// 2.5% of the width.
			GUIContainer statBacking = new GUIContainer(new GUIRectangle(0, 0, iconArea.Size.x * 0.7f, iconArea.Size.y - (Icon.Size.y * 0.93f)));
			GUIImage statPanel = new GUIImage(ResTexture2D.Get("GUI_panel_backing"));
			statPanel.ASize = new Vector2(statBacking.Size.x * 1.05f, statBacking.Size.y * 1.2f);
			statBacking.Layout.Add(statPanel, GUILocation.Centre, new Vector2(-statBacking.Size.x * 0.025f, 0));

			// If it's not locked
			if (m_unlockableLocationID == GameCodeShared.UnlockableItemID.Unlockable_None ||
				GameCodeShared.GameState.UnlockedItems.ContainsKey(m_unlockableLocationID))
			{
				// Stats appear when the item needs no unlock or its ID is already in
				// UnlockedItems. The button's elementId is cast to a CatID to find the cub data.
				statBacking.Layout.Add(BuildStatGrid( (GameCodeShared.CatID) elementId), GUILocation.Centre, new Vector2(-statBacking.Size.x * 0.025f, 0));
			}
			else
			{
				// For a locked pet, the texture name is "GUI_" plus the enum name, shown at 75% of
				// the stat area height, with a padlock at the top right.
				GUIImage trainingIcon = new GUIImage(ResTexture2D.Get("GUI_" + m_unlockableLocationID.ToString()));
				trainingIcon.ASize = new Vector2(statBacking.Size.y * 0.75f, statBacking.Size.y * 0.75f);
				statBacking.Layout.Add(trainingIcon, GUILocation.Centre);

				GUIImage lockIcon = new GUIImage(ResTexture2D.Get("GUI_Padlock"));
				lockIcon.ASize = new Vector2(statBacking.Size.x * 0.3f, statBacking.Size.x * 0.3f);
				statBacking.Layout.Add(lockIcon, GUILocation.TopRight, new Vector2(lockIcon.Size.x * 0.2f, lockIcon.Size.y * 0.1f));
			}
			iconArea.Layout.Add(statBacking, GUILocation.Bottom, new Vector2(iconXOffset, 0));
		}

		/// <summary>
		/// Same label and marker handling as the pet layout, but split at 0.7. The icon is centred
		/// and nudged by 10% of the icon area height.
		/// </summary>
		private void BuildBasicItemLayout(ref GUIContainer _container)
		{
			GUIContainer.PartitionVertically(ref _container, 0.7f, out iconArea, out labelArea);

			labelArea.Clear();
			iconArea.Clear();
			float iconXOffset = 0;
			// Label is laid out on the left of the button
			if (Label != null)
			{
				GUIContainer labelContainer = new GUIContainer(new GUIRectangle(0, 0, _container.Size.x * 0.26f, _container.Size.y));
				labelContainer.TextPadding = Vector2.zero;
				iconXOffset = Label.Size.y / 2.0f;

				Label.RotationAngle = 3.0f * Mathf.PI/2.0f;
			
				_container.TextPadding = Vector2.zero;
				// Fit the label to the container
				if (Label.Size.x > (0.8f * labelContainer.Size.y) || Label.Size.y > (0.8f * labelContainer.Size.x))
					Label.AFit(0.8f * new Vector2 (labelContainer.Size.y, labelContainer.Size.x));

				_container.Layout.Add(labelContainer, GUILocation.CentreLeft);
				labelContainer.Layout.Add(Label, GUILocation.Centre);
			}
			
			if (m_newMarker != null)
			{
				m_newMarker.Detach();
				m_newMarker.ASize = new Vector2(_container.Size.x/4.0f, _container.Size.x/4.0f);
				iconArea.Layout.Add(m_newMarker, GUILocation.TopRight,
				                    new Vector2(m_newMarker.Size.x * 0.25f, -m_newMarker.Size.y * 0.25f));
			}
			
			Icon.AFit(iconArea.Size.x * 0.7f, iconArea.Size.y * 0.7f, iconAspectRatio);
			iconArea.Layout.Add(Icon, GUILocation.Centre, new Vector2(iconXOffset, iconArea.Size.y * 0.1f));

			// A sold item gets no price tag.
			if (Sold == false)
			{
				labelArea.Layout.Add(BuildPriceLevelContainer(ref labelArea), GUILocation.CentreRight, 
					new Vector2(-labelArea.Size.x * 0.08f, -labelArea.Size.y * 0.08f));
			}

			// Unlike the pet layout, this badge is shown whenever an unlock ID is set, whether or
			// not the item is already unlocked.
			if (m_unlockableLocationID != GameCodeShared.UnlockableItemID.Unlockable_None)
			{
				GUIImage unlockableNotification = new GUIImage(ResTexture2D.Get("GUI_" + m_unlockableLocationID.ToString()));
				unlockableNotification.ASize = new Vector2(labelArea.Size.y * 0.6f, labelArea.Size.y * 0.6f);
				labelArea.Layout.Add(unlockableNotification, GUILocation.TopRight, new Vector2(-labelArea.Size.x * 0.08f, - unlockableNotification.Size.y * 0.5f));
			}
		}

		/// <summary>
		/// The tag defaults to half the area width and grows when the text plus 1.25 icon widths
		/// would not fit. For example, area 200 gives a default of 100; text 80 with icon 20 gives
		/// 80 + 25 = 105, which is over 100, so the width becomes 80 + 30 = 110. The height is 1.25
		/// times the text height, and the area is only read.
		/// </summary>
		private GUIContainer BuildPriceLevelContainer(ref GUIContainer _area)
		{
			uint level = GameCodeShared.GameState.PlayerStats.Level;

			string priceString, priceIconName;
			GetItemPriceInfo(level, m_level, m_coinPrice, m_gemPrice, out priceString, out priceIconName);

			GUIText priceText = new GUIText(GUIFonts.Small, priceString);
			priceText.Colour = GUIColour.Yellow;
			GUIImage priceIcon = new GUIImage(ResTexture2D.Get(priceIconName));
			// The currency icon is a square as tall as the price text.
			priceIcon.AFit(priceText.Size.y, priceText.Size.y, 1.0f);

			float priceTextWidth = priceText.Size.x;
			float defaultWidth = _area.Size.x * 0.5f;
			float priceLevelContainerWidth = defaultWidth;
			if (priceTextWidth + (priceIcon.Size.x * 1.25f) > defaultWidth)
			{
				priceLevelContainerWidth = (priceTextWidth + (priceIcon.Size.x * 1.5f));
			}

			GUIImage priceLevelCoinsBacking = new GUIImage(ResTexture2D.Get("GUI_coin_backing"));
			priceLevelCoinsBacking.RSize = Vector2.one;

			GUIContainer priceLevelContainer = new GUIContainer(new GUIRectangle(0, 0, priceLevelContainerWidth, priceText.Size.y * 1.25f));
			priceLevelContainer.TextPadding = Vector2.zero;

			priceLevelContainer.Layout.Add(priceLevelCoinsBacking, GUILocation.Centre);
			priceLevelContainer.Layout.Add(priceIcon, GUILocation.CentreRight, new Vector2(priceIcon.Size.x * -0.1f, 0));
			// The text is inset 1.15 icon widths from the right edge, so it sits just left of the
			// icon, which is inset 0.1 of its own width.
			priceLevelContainer.Layout.Add(priceText, GUILocation.CentreRight, new Vector2(priceIcon.Size.x * -1.15f, 0));

			return priceLevelContainer;
		}

		/// <summary>
		/// Builds a panel showing the cub's starting strength, stamina and charm, each rounded down
		/// to an integer. Every size is taken from the measured width and height of "99" in the
		/// Smaller font: the icons are squares one width wide, and the panel is four widths by 2.5
		/// heights.
		/// </summary>
		private GUIContainer BuildStatGrid(GameCodeShared.CatID _id)
		{
			// Stats
			float[] baseStats = new float[3] { 
				GameCodeShared.GameState.CubDataStore.GetCubData(_id).StartingStats.Strength, 
				GameCodeShared.GameState.CubDataStore.GetCubData(_id).StartingStats.Stamina,
				GameCodeShared.GameState.CubDataStore.GetCubData(_id).StartingStats.Charm };
			string[] iconNames = new string[3] { "GUI_icon_strength", "GUI_icon_stamina", "GUI_icon_charm" };
			
			GUIText[] statsText = new GUIText[3];
			GUIImage[] statIcons = new GUIImage[3];
			
			Vector2 statTextSize = GUIFonts.MeasureString("99", GUIFonts.Type.Smaller);
			for (int i = 0; i < 3; i++)
			{
				statsText[i] = new GUIText(GUIFonts.Smaller, Mathf.FloorToInt(baseStats[i]).ToString());
				statIcons[i] = new GUIImage(ResTexture2D.Get(iconNames[i]));
				statIcons[i].ASize = new Vector2(statTextSize.x, statTextSize.x);
			}
			
			GUIContainer statPanel = new GUIContainer(new GUIRectangle(0, 0, (statTextSize.x * 4), (statTextSize.y * 2.5f)));
			statPanel.TextPadding = Vector2.zero;
			
			// Strength sits top-left, stamina on the top row shifted by half an icon, and charm
			// bottom-left. Each value starts one measured width right of its row's start;
			// stamina's value starts at three widths.
			statPanel.Layout.Add(statIcons[0], GUILocation.TopLeft);
			statPanel.Layout.Add(statIcons[1], GUILocation.Top, new Vector2(statIcons[1].Size.x * 0.5f, 0f));
			statPanel.Layout.Add(statIcons[2], GUILocation.BottomLeft);
			
			statPanel.Layout.Add(statsText[0], GUILocation.TopLeft, new Vector2(statTextSize.x, 0f));
			statPanel.Layout.Add(statsText[1], GUILocation.TopLeft, new Vector2(statTextSize.x * 3, 0f));
			statPanel.Layout.Add(statsText[2], GUILocation.BottomLeft, new Vector2(statTextSize.x, 0f));

			return statPanel;
		}
	}
}
