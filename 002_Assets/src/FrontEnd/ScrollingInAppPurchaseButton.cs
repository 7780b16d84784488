/*
 * Builds a shop card from a Purchasable item. The price sits in a coin-backed box at the bottom
 * right, a square icon sits above it, and the amount with a gem or coin symbol sits at the top
 * right. Each BuildLayout creates a fresh card background and reads Item, so Item must be set
 * first.
 */
using System;

using UnityEngine;
using GUIEngine;
using Rendering;

namespace FrontEnd
{
	public class ScrollingInAppPurchaseButton : GUIScrollingListButton
	{
		/// <summary>
		/// BuildLayout reads this item's price, amount and type, so replacing Item only shows after
		/// the next layout.
		/// </summary>
		public InAppPurchase.Purchasable Item;

		public ScrollingInAppPurchaseButton( GUIButton.ButtonEventHandler _action, GUIImage _icon, InAppPurchase.Purchasable _item )
		: base( _action, null, _icon )
		{
			Item = _item;
		}

		public override void BuildLayout()
		{
			Clear();
			
			buttonArea = new GUIContainer();
			buttonArea.RSize = PaddingScale;
			buttonArea.TextPadding = Vector2.zero;
			
			buttonArea.Background = new GUIImageFramed(ResTexture2D.Get("GUI_card_backing"), 14, 22);
			
			Layout.Add(buttonArea, GUILocation.Centre);

			GUIText priceText = new GUIText(GUIFonts.Type.Small, Item.FormattedPrice.ToString());
			priceText.Colour = GUIColour.Yellow;

			// The box is 76% of the card width and 1.25 times the text height. The text is
			// right-aligned inside it, inset by a quarter of the box height.
			GUIContainer priceBox = new GUIContainer(new GUIRectangle(0, 0, buttonArea.Size.x * 0.76f, 
				priceText.Size.y * 1.25f));
			priceBox.TextPadding = Vector2.zero;

			priceBox.Background = new GUIImage(ResTexture2D.Get("GUI_coin_backing"));
			priceBox.Layout.Add(priceText, GUILocation.CentreRight, new Vector2(-priceBox.Size.y * 0.25f, 0) );
			buttonArea.Layout.Add(priceBox, GUILocation.BottomRight, new Vector2(-buttonArea.Size.x * 0.05f, -buttonArea.Size.y * 0.05f));

			// Both sides of the icon come from the card width, so it is square. Its offset from
			// the bottom adds the price box height to 4% of the card height, which keeps it clear
			// of the box.
			Icon.ASize = new Vector2(buttonArea.Size.x * 0.95f, buttonArea.Size.x * 0.95f);
			buttonArea.Layout.Add(Icon, GUILocation.Bottom, new Vector2(0, -buttonArea.Size.y * 0.04f - priceBox.Size.y));

			GUIText amountText = new GUIText(GUIFonts.Type.Medium, Item.Amount.ToString());
			amountText.Colour = GUIColour.Yellow;

			GUIImage itemIcon;
			// Every type other than Gems gets the coin symbol.
			if (Item.Type == InAppPurchase.PurchasableType.Gems)
			{
				itemIcon = new GUIImage(ResTexture2D.Get("GUI_Gem"));
			}
			else
			{
				itemIcon = new GUIImage(ResTexture2D.Get("GUI_Coins"));
			}
			
			// The symbol is a square as tall as the amount text. It sits left of the text, offset
			// by the 8% inset plus the text width plus 5% of its own width, at the same vertical
			// offset of 15% of card height.
			itemIcon.ASize = new Vector2(amountText.Size.y, amountText.Size.y);
			buttonArea.Layout.Add(amountText, GUILocation.TopRight, new Vector2(-buttonArea.Size.x * 0.08f, buttonArea.Size.y * 0.15f));
			buttonArea.Layout.Add(itemIcon, GUILocation.TopRight, new Vector2(-buttonArea.Size.x * 0.08f - amountText.Size.x - itemIcon.Size.x * 0.05f, buttonArea.Size.y * 0.15f));
		}
	}
}
