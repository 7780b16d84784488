/*
 * Builds a detail screen for one shop item: a title bar with a back button, a bottom bar with a
 * start button that launches a mini-game for the item, and a centred card with the item's name,
 * icon and description, plus bonus percentages for costumes. m_toy must be set through
 * PopulateWithRequestedToyCategory before the screen inbounds, because OnInboundBegin and Populate
 * dereference it while building. OnInboundBegin takes the title from the free-play screen's
 * requested category, builds both bars and then calls Populate, which sizes the card and fills its
 * sub-boxes through the Construct helpers. OnOutboundEnd drops every reference and clears the
 * layout, so each show rebuilds from scratch.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using GameCodeShared;
using Rendering;
using GUIEngine;

namespace FrontEnd
{
public class ToySelectDetail : FrontEndScreen
{
	public ToySelectDetail(string _name) : base(_name)
	{
	}

	/// <summary>
	/// Only read once, in OnInboundBegin, to hook the back button, so it must be set before the
	/// screen inbounds; OnOutboundEnd clears it, so it must be set again for every show.
	/// </summary>
	public GUIButton.ButtonEventHandler BackAction { private get; set; }

	public override void Init()
	{
		base.Init ();
	}

	/// <summary>
	/// Page width is derived from page height with this ratio, e.g. a height of 600 gives a width
	/// of 1024.
	/// </summary>
	private const float CardAspectRatio = (1024.0f/600.0f);
	private string screenTitleStr;
	private GUIContainer m_bottomBar;
	public ShopGoody m_toy;


	public override void OnInboundBegin ()
	{
		SetScreenTitle(GUI.FreePlayScreen.GetRequestedCategory()); 
		
		Root.Background = new GUIImage (ResTexture2D.Get ("GUI_bg_backing_red"));
		GUIText text = new GUIText (GUIFonts.VeryLarge, GetScreenTitle ());
		text.Colour = GUIColour.YellowGreen;

		// The header and the footer each take 20% of the screen height, e.g. 144 pixels on a
		// 720-pixel screen.
		float headerHeight = GUI.Bounds.Height * 0.2f;
		GUIContainer topBar = new GUIContainer(new GUIRectangle(0, 0, GUI.Bounds.Width, headerHeight));
		topBar.Background = new GUIImage(ResTexture2D.Get("GUI_header_blue"));
		topBar.Layout.Add (text, GUILocation.Centre);
		Root.Layout.Add(topBar, GUILocation.Top);
		
		BackButton = new GUIButtonToUnshowScreen();
		if (BackAction != null)
		{
			// This handler runs in addition to the button's own unshow behaviour.
			BackButton.ButtonReleased += BackAction;
		}
		topBar.Layout.Add(BackButton, GUILocation.TopLeft, new Vector2(GUIDefaultStyle.BorderXOffset*GUI.Bounds.Width,0.0f));

		m_bottomBar = new GUIContainer (new GUIRectangle (0, 0, GUI.Bounds.Width, headerHeight));
		GUIImage backing = new GUIImage (ResTexture2D.Get ("GUI_header_blue"));
		// Rotating the header art by PI turns it upside down, so the same texture serves as the
		// footer backing.
		backing.RotationAngle = Mathf.PI;
		backing.ASize = new Vector2(GUI.Bounds.Width, headerHeight);
		m_bottomBar.Layout.Add (backing, GUILocation.Centre);
		Root.Layout.Add(m_bottomBar, GUILocation.Bottom);
		
		GUIText buttonText = new GUIText(GUIFonts.Medium, GUI.Local("GUI_STARTFREEPLAY_BUTTON"));
		// The button is 1.25 times the width of its label and 45% of the bottom bar's height.
		StandardButton startButton = new StandardButton(new Vector2(buttonText.Size.x * 1.25f, m_bottomBar.Size.y * 0.45f), new GUIImage(ResTexture2D.Get("GUI_button_non_select")), new GUIImage(ResTexture2D.Get("GUI_button_selected")), null);
		startButton.Name = "selectItemStart";
		startButton.Legend = buttonText;
		startButton.Legend.Colour = GUIColour.YellowGreen;
		// m_toy is read when the button is released, not when it is built, and its id is cast to
		// an UnlockableItemID for the launch.
		startButton.ButtonReleased += delegate { GUI.LaunchMiniGame((UnlockableItemID)m_toy.id);
		};
		m_bottomBar.Layout.Add(startButton, GUILocation.Centre);

		// Populate reads m_toy immediately, so a screen shown without a toy fails here.
		Populate ();

		base.OnInboundBegin ();
	}
	
	public override void OnOutboundEnd()
	{
		BackAction = null;
		m_bottomBar = null;
		screenTitleStr = null;
		m_page = null;
		m_toy = null;
		
		Clear ();

		base.OnOutboundEnd ();
	}
	
	/// <summary>
	/// Four categories map to localised titles, and any other category gets the literal "No title".
	/// </summary>
	public void SetScreenTitle(UnlockableType category)
	{
		if (category == UnlockableType.SmallBall)
		{
			screenTitleStr = GUI.Local("GUI_EDITEQUIPSMBALLS_TITLE");
		}
		else if (category == UnlockableType.LargeBall)
		{
			screenTitleStr = GUI.Local("GUI_EDITEQUIPLGBALLS_TITLE");
		}
		else if (category == UnlockableType.FlyingDisc)
		{
			screenTitleStr = GUI.Local("GUI_EDITEQUIPDISCS_TITLE");
		}
		else if (category == UnlockableType.SkippingRope)
		{
			screenTitleStr = GUI.Local("GUI_EDITEQUIPROPES_TITLE");
		}
		else
		{
			screenTitleStr = "No title";
		}
	}
	
	public string GetScreenTitle ()
	{
		return screenTitleStr;
	}

	GUIPage m_page;
	/// <summary>
	/// Only stores the item; nothing is built until the screen inbounds.
	/// </summary>
	public void PopulateWithRequestedToyCategory(ShopGoody _toy)
	{
		m_toy = _toy;
	}
	public void Populate()
	{
		m_page = new GUIPage();

		// The page is 60% of the screen height, e.g. 432 × 737.28 on a 720-pixel screen.
		float pageHeight = GUI.Bounds.Height * 0.6f;
		float pageWidth = pageHeight * CardAspectRatio;

		m_page = new GUIPage();
		m_page.ASize = new Vector2(pageWidth, pageHeight);
		// The page stays hidden while it is assembled and is shown at the end of Populate.
		m_page.Visible = false;
		
		Root.Layout.Add(m_page, GUILocation.Centre);
		
		GUIContainer description = new GUIContainer();
		// The size is relative to the parent, so the box goes onto m_page before its Size is used
		// to size the sub-boxes below.
		description.RSize = new Vector2(0.95f, 0.92f);
		
		GUIImage descBacking = new GUIImage(m_toy.GetDescriptionBacking());
		descBacking.RSize = Vector2.one;
		
		m_page.Layout.Add(descBacking, GUILocation.Centre);
		m_page.Layout.Add(description, GUILocation.Centre);

		// For a 700 × 400 description: the header is 700 × 80, the icon box is 210 × 210, and the
		// description box is 364 × 280 (400 minus 80 for the header minus 40 for a margin).
		GUIContainer headerBox = new GUIContainer(new GUIRectangle(0, 0, description.Size.x, description.Size.y * 0.2f));
		GUIContainer iconBox = new GUIContainer(new GUIRectangle(0, 0, description.Size.x * 0.3f, description.Size.x * 0.3f));
		GUIContainer descriptionBox = new GUIContainer(new GUIRectangle(0, 0, description.Size.x * 0.52f, description.Size.y - (headerBox.Size.y + description.Size.y * 0.1f)));


		// The box is inset from the bottom-right corner by a quarter of the header height.
		description.Layout.Add(descriptionBox, GUILocation.BottomRight, new Vector2(-headerBox.Size.y * 0.25f, -headerBox.Size.y * 0.25f));
		ConstructDescriptionBox(ref descriptionBox, m_toy);
		
		bool hasBonus = false;
		GUIContainer bonusBox = new GUIContainer(new GUIRectangle(0, 0, description.Size.x * 0.42f, description.Size.x * 0.1f));


		description.Layout.Add(bonusBox, GUILocation.BottomLeft, new Vector2(headerBox.Size.y * 0.3f, -headerBox.Size.y * 0.25f));
		// This call sets hasBonus, which decides where the icon goes, so it has to run before the
		// icon is placed.
		ConstructBonusBox(ref bonusBox, m_toy, out hasBonus);

		if (hasBonus)
		{
			// With a bonus row, the icon sits directly under the header with its centre at 25% of
			// the width.
			description.Layout.Add(iconBox, GUILocation.TopLeft, new Vector2(description.Size.x * 0.25f - iconBox.Size.x * 0.5f, headerBox.Size.y));
			ConstructIconBox (ref iconBox, m_toy);
		}
		else
		{
			// Without a bonus row, the icon is centred in the area below the header, e.g. at y =
			// 240 for a 400-high box with an 80-high header, the midpoint of 80 to 400.
			description.Layout.Add(iconBox, GUILocation.TopLeft, new Vector2(description.Size.x * 0.25f - iconBox.Size.x * 0.5f, description.Size.y * 0.5f - iconBox.Size.y * 0.5f + headerBox.Size.y * 0.5f));
			ConstructIconBox (ref iconBox, m_toy);
		}

		description.Layout.Add(headerBox, GUILocation.Top);
		ConstructHeaderBox (ref headerBox, m_toy);

		m_page.Visible = true;
	}
	
	private void ConstructHeaderBox(ref GUIContainer o_container, ShopGoody _goody)
	{	
		// Pets show "name - breed"; every other type shows the name alone.
		string name = (_goody.type == ShopGoody.GoodyType.Pets) ? String.Format("{0} - {1}", _goody.GetItemName(), _goody.GetPetBreed()) : _goody.GetItemName();
		GUIText header = new GUIText(GUIFonts.Medium, name);

		o_container.Layout.Add (header, GUILocation.Centre);
	}

	private void ConstructIconBox(ref GUIContainer o_container, ShopGoody _goody)
	{
		GUIImage icon = new GUIImage(_goody.GetIconImage());
		icon.AFit(o_container.Size.x, o_container.Size.y, 1.0f);
		
		o_container.Layout.Add(icon, GUILocation.Centre);
	}
	
	private void ConstructDescriptionBox(ref GUIContainer o_container, ShopGoody _goody)
	{
		string description = _goody.GetItemDescription();
		bool isIsland = false;
		string challengeStr = string.Empty;
		string locationStr = string.Empty;
		_goody.GetItemAreaDescription(ref isIsland, ref challengeStr, ref locationStr);

		GUIScrollingTextBox descBox;

		// The headed sections are added only when a challenge or a location string exists.
		if (challengeStr != string.Empty || locationStr != string.Empty)
		{
			if (!isIsland)
			{
				// The text is built in stages and re-measured after each stage. Because the text
				// ends with a newline, the heading just added is the second-to-last line, and its
				// index is kept so it can be coloured yellow.
				description += string.Format("\n\n{0}:\n", GUI.Local("Challenge"));
				descBox = new GUIScrollingTextBox(o_container, new GUIText(GUIFonts.Small, description), null, null, true, GUIScrollingTextBox.Alignment.Centred);
				int firstChallenge = descBox.GetNumberOfLines()-2;
				description += string.Format("{0}\n{1}:\n", challengeStr, GUI.Local("Location"));
				descBox.SetText(description);
				int firstLocation = descBox.GetNumberOfLines () - 2;
				description += locationStr;
				descBox.SetText(description);
				descBox.SetLineStyle(firstChallenge, GUIFonts.Small, GUIColour.Yellow);
				descBox.SetLineStyle(firstLocation, GUIFonts.Small, GUIColour.Yellow);
			}
			else 
			{
				// Islands get a single "Island" heading followed by the location, instead of the
				// two headings above.
				description += string.Format ("\n\n{0}:\n", GUI.Local ("Island"));
				descBox = new GUIScrollingTextBox(o_container, new GUIText(GUIFonts.Small, description), null, null, true, GUIScrollingTextBox.Alignment.Centred);
				int firstLine = descBox.GetNumberOfLines()-2;
				description += locationStr;
				descBox.SetText(description);
				descBox.SetLineStyle(firstLine, GUIFonts.Small, GUIColour.Yellow);
			}
		}
		else
		{
			descBox = new GUIScrollingTextBox(o_container, new GUIText(GUIFonts.Small, description), null, null, true, GUIScrollingTextBox.Alignment.Centred);
		}
		// In every branch the box gets a background and accepts input, so long text can scroll.
		descBox.ShowBackground();
		descBox.Interactive = true;

		o_container.Layout.Add(descBox, GUILocation.Top);
	}

	private void ConstructBonusBox (ref GUIContainer o_container, ShopGoody _goody, out bool _hasBonus)
	{
				
		ShopItem itemInfo = ShopItem.Get((UnlockableItemID)_goody.id);

		// Only costumes whose shop entry exists and has at least one bonus get a bonus row; every
		// other item leaves the box empty.
		if ( !(_goody.type == ShopGoody.GoodyType.Costumes) || (itemInfo == null || itemInfo.GetNumBonuses () == 0))
		{
			_hasBonus = false;
			return;
		}

		_hasBonus = true;
		
		// Each bonus slot is one third of the row width.
		GUIRectangle bonusBoxSize = new GUIRectangle (0, 0, o_container.Size.x / 3.0f, o_container.Size.y);
		GUIContainer[] bonusBoxes = new GUIContainer[3];
		
		int numBonuses = itemInfo.GetNumBonuses ();

		List<Bonus> bonuses = itemInfo.GetBonuses ();
		for (int i = 0; i < numBonuses; ++i)
		{
			bonusBoxes[i] = new GUIContainer(bonusBoxSize);

			// The offsets centre the row on the container, e.g. with 100-wide slots two bonuses
			// sit at -50 and 50, and three at -100, 0 and 100.
			float xPos = i * bonusBoxSize.Width + (bonusBoxSize.Width * 0.5f) - (numBonuses * bonusBoxSize.Width * 0.5f);
			o_container.Layout.Add(bonusBoxes[i], GUILocation.Centre, new Vector2(xPos, 0.0f));

			Bonus bonus = bonuses[i];
			
			GUIImage bonusIcon = new GUIImage(bonus.GetBonusIcon ());
			bonusIcon.AFit (bonusBoxes[i].Size.x, bonusBoxes[i].Size.y, 1.0f);

			// The value container is 1.5 times the slot's width and 1.2 times its height, so the
			// percentage text sits near the icon's bottom edge.
			GUIContainer valueContainer = new GUIContainer(new GUIRectangle(0, 0, bonusBoxes[i].Size.x * 1.5f, bonusBoxes[i].Size.y * 1.2f));
			valueContainer.TextPadding = Vector2.zero;
			bonusBoxes[i].Layout.Add(valueContainer, GUILocation.Centre);

			GUIText valueText;
			// Value is a fraction: 0.25 shows "+25%" and 0 shows "+0%", while a negative value
			// such as -0.1 shows "-10%" through its own minus sign.
			if (bonus.Value >= 0.0f)
			{
				valueText = new GUIText(GUIFonts.Smaller, "+" + (100.0f * bonus.Value).ToString() + "%");
			}
			else
			{
				valueText = new GUIText(GUIFonts.Smaller, (100.0f * bonus.Value).ToString() + "%");
			}
			valueText.Colour = GUIColour.YellowGreen;
			valueContainer.Layout.Add(valueText, GUILocation.Bottom, new Vector2(0.0f, valueText.Size.y * 0.25f));

			bonusBoxes[i].Layout.Add(bonusIcon, GUILocation.Centre);
		}
		
	}
	}
}
