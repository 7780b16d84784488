/*
 * Builds a scrolling-list card for a purchasable gem pack that shows an icon above a price badge.
 * The price string and product identifier are fixed at construction and read back through
 * properties, and the price is the only text on the card. BuildLayout discards any previous
 * children and rebuilds the card: framed background, a vertical split into icon and label areas,
 * then the price text on a coin backing.
 */
using UnityEngine;
using GUIEngine;
using Rendering;

namespace FrontEnd
{
	public class ScrollingGemListButton : GUIScrollingListButton
	{
		private const float m_iconFractionalHeight = 0.7f;

		private string m_formattedPrice;
		private string m_productIdentifier;

		public ScrollingGemListButton( GUIButton.ButtonEventHandler _action, GUIImage _icon, string _formattedPrice, 
			                           string _productIdentifier, int _id )
		: base( _action, null, _icon, _id )
		{
			m_formattedPrice = _formattedPrice;
			m_productIdentifier = _productIdentifier;
		}

		public string FormattedPrice
		{
			get { return m_formattedPrice; }
		}

		public string ProductIdentifier
		{
			get { return m_productIdentifier; }
		}

		/// <summary>
		/// Write-only hook; a background assigned before BuildLayout is reused there, otherwise
		/// BuildLayout creates the default card backing.
		/// </summary>
		public GUIImageFramed ButtonAreaBackground
		{
			set { buttonAreaBackground = value; }
		}

		public override bool isSelected
		{
			// The setter discards the value, so assigning selection state changes nothing on this
			// button.
			set
			{
			}
		}

		public override void BuildLayout()
		{
			Clear();

			buttonArea = new GUIContainer();
			buttonArea.RSize = PaddingScale;
			if(buttonAreaBackground == null)
			{
				buttonAreaBackground = new GUIImageFramed( ResTexture2D.Get("GUI_card_backing"), 14, 22 );
			}
			
			buttonArea.Background = buttonAreaBackground;
			
			Layout.Add(buttonArea, GUILocation.Centre);

			// Splits buttonArea at the 0.7 fraction into iconArea and labelArea; the same constant
			// then scales the icon inside its area.
			GUIContainer.PartitionVertically(ref buttonArea, m_iconFractionalHeight, out iconArea, out labelArea);
				
			// Control size of icon to make nice for buttons
			iconArea.Clear();
			// Fits the icon inside 70% of the icon area, keeping its aspect ratio; a 100x80 area
			// gives a 70x56 bound. It is then centred and offset vertically by a tenth of the area
			// height.
			Icon.AFit(iconArea.Size.x * m_iconFractionalHeight, iconArea.Size.y * m_iconFractionalHeight, iconAspectRatio);
			iconArea.Layout.Add(Icon, GUILocation.Centre, new Vector2(0, iconArea.Size.y * 0.1f));

			labelArea.Clear();
			float priceContainerWidth = labelArea.Size.x * 0.50f;
			float priceContainerHeight = labelArea.Size.y * 0.8f;

			GUIText priceText = new GUIText(GUIFonts.Small, m_formattedPrice);
			priceText.Colour = GUIColour.Yellow;

			// The margin is half the text height on each side. The badge is half the label width
			// unless the text plus both margins is wider. For example, with a label width of 200
			// the badge is 100; text 90 wide and 20 high needs 90 + 20 = 110, so the badge widens
			// to 110.
			float priceDoubleMargin = priceText.Size.y * 0.5f;
			float priceContainerWidthScale = priceContainerWidth;
			if((priceText.Size.x + (priceDoubleMargin * 2)) > priceContainerWidth) 
			{
				priceContainerWidthScale = priceText.Size.x + (priceDoubleMargin * 2);
			}
			
			GUIImage priceLevelCoinsBacking = new GUIImage(ResTexture2D.Get("GUI_coin_backing"));
			priceLevelCoinsBacking.RSize = Vector2.one;
			GUIContainer priceLevelContainer = new GUIContainer(new GUIRectangle(0, 0, priceContainerWidthScale, priceContainerHeight));
			
			// Anchors the badge to the label area's top right, inset by 8% of that area's width
			// and height.
			labelArea.Layout.Add(priceLevelContainer, GUILocation.TopRight, 
			                     new Vector2(-labelArea.Size.x * 0.08f, -labelArea.Size.y * 0.08f));
			
			priceLevelContainer.Layout.Add(priceLevelCoinsBacking, GUILocation.Centre);

			// set TextPadding to 0 because otherwise the GUITextContainer is inset more fully than the button background GUIImageFramed
			priceLevelContainer.TextPadding = Vector2.zero;
			priceLevelContainer.Layout.Add(priceText, GUILocation.Centre);
		}
	}
}
