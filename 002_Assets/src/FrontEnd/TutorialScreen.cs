/*
 * Shows a tutorial splash for the screen named in DestinationScreenName, deriving the banner
 * texture, the title and the description keys from that name, so the name must be set before the
 * screen inbounds. Transparent buttons over the header, the footer and the centre area, or a
 * countdown of 300 Update calls, all lead to GoToDestinationScreen. Description lines that start
 * with "- " lose that prefix and get a star icon, and each Update copies the line's colour alpha
 * onto its star so the two fade together.
 */
using System;
using UnityEngine;
using GUIEngine;
using System.Collections.Generic;


namespace FrontEnd
{
public class TutorialScreen : FrontEndScreen
{
	private GUIScrollingTextBox m_descriptionWrapped;
	private List<int> m_lineIndexes;
	private List<GUIImage> m_starImages;

	public string DestinationScreenName = string.Empty;
	/// <summary>
	/// Counts Update calls, not seconds, e.g. about five seconds at 60 updates per second;
	/// OnInboundBegin resets it on every show.
	/// </summary>
	private int timeoutFramesRemaining = 300;
	
	public TutorialScreen(string _name) : base(_name)
	{ }

	// GUIScreen Functions:
	public override void OnInboundBegin()
	{
		timeoutFramesRemaining = 300;
		// Create the main banner and assemble the containers
		const float BannerAspectRatio = (1024.0f/576.0f);

		GUIImage banner = new GUIImage(Rendering.ResTexture2D.Get("GUI_Splash_" + DestinationScreenName + "_Image"));
		banner.ASize = new Vector2(BannerAspectRatio * GUI.Bounds.Height, GUI.Bounds.Height);
		Root.Layout.Add(banner, GUILocation.Centre);
		
		// The helper returns the header, centre and footer containers in that order.
		GUIContainer[] threeBoxes = CommonMenuItems.AddHeaderFooterToContainer(ref Root, false);
		GUIContainer topBox = threeBoxes[0];
		GUIContainer centreBox = threeBoxes[1];
		GUIContainer bottomBox = threeBoxes[2];

		GUIText title = new GUIText(GUIFonts.VeryLarge, GUI.Local("Splash_" + DestinationScreenName + "_Title"));
		title.Colour = GUIColour.YellowGreen;
		GUIText continuePrompt;

		Vector2 testSize = GUIFontTypeExtensions.MeasureString(GUIFonts.Medium, GUI.Local("Need_TapToContinue"));
		// The large font is used only when the prompt, measured in the medium font, fits within
		// 90% of the width left after two standard buttons and a border.
		if (testSize.x < 0.9f* (GUI.Bounds.Width - (2 * StandardButton.DefaultSize.x + GUIDefaultStyle.BorderXOffset * GUI.Bounds.Width)))
		{
			continuePrompt = new GUIText(GUIFonts.Large, GUI.Local("Need_TapToContinue"));
		}
		else
		{
			continuePrompt = new GUIText(GUIFonts.Medium, GUI.Local("Need_TapToContinue"));
		}
		continuePrompt.Colour = GUIColour.White;

		topBox.Layout.Add(title, GUILocation.Centre);
		bottomBox.Layout.Add(continuePrompt, GUILocation.Centre, new Vector2(0, topBox.Size.y * 0.1f));
		
		// make description panel
		const float AspectRatio = (44.0f / 35.0f);
		// For a 720-pixel screen height the panel is about 362 × 360.
		GUIContainer descriptionPanel = new GUIContainer(new GUIRectangle(0,0,AspectRatio*(GUI.Bounds.Height * 0.40f),GUI.Bounds.Height*0.5f));
		
		GUIImage descriptionPanelBacking = new GUIImage(Rendering.ResTexture2D.Get("GUI_Tutorial_Large_Backing"));
		descriptionPanelBacking.ASize = new Vector2(descriptionPanel.Size.x*1.1f, descriptionPanel.Size.y*1.25f);
		descriptionPanel.Layout.Add(descriptionPanelBacking, GUILocation.Centre, new Vector2(descriptionPanelBacking.Size.x * 0.05f, 0.0f));

		// The panel is shifted right by 0.6 of its width, which leaves free space on its left for
		// the centre tap area.
		centreBox.Layout.Add(descriptionPanel, GUILocation.Centre, new Vector2(descriptionPanel.Size.x*0.6f,0));

		
		// put dialogue text inside page
		m_descriptionWrapped = new GUIScrollingTextBox(descriptionPanel, new GUIText(GUIFonts.Small, GUI.Local("Splash_" + DestinationScreenName + "_Desc")), true);

		m_lineIndexes = new List<int>();
		m_starImages = new List<GUIImage>();
		for (int i = 0; i < m_descriptionWrapped.GetNumberOfLines(); ++i)
		{
			GUIScrollingText line = m_descriptionWrapped.GetLine(i);
			if (line.Text.StartsWith("- "))
			{
				line.Text = line.Text.Replace("- ", string.Empty);

				GUIImage star = new GUIImage(Rendering.ResTexture2D.Get("GUI_icon_star"));
				float h = line.Size.y*1.5f;
				star.AHeight = h;
				m_starImages.Add(star);
				// The line index is stored at the same position as its star, so Update can pair
				// the two lists by index.
				m_lineIndexes.Add(i);
				// The star sits at the line's cached layout position, moved left by its own width
				// and raised a quarter of a line height.
				m_descriptionWrapped.m_box.Layout.Add(m_starImages[m_starImages.Count - 1], line.m_cachedLocation.Value, new Vector2(line.m_cachedOffset.Value.x - star.Size.x, line.m_cachedOffset.Value.y - line.Size.y*0.25f ));
			}
		}
		
		//Layout
		descriptionPanel.Layout.Add(m_descriptionWrapped, GUILocation.Centre);

		
		ClearButton[] clearButtons = new ClearButton[3];
		clearButtons[0] = new ClearButton();
		clearButtons[2] = new ClearButton();
		clearButtons[1] = new ClearButton();
		clearButtons[0].ASize = topBox.Size;
		clearButtons[2].ASize = topBox.Size;
		if (m_descriptionWrapped.Overflowed)
		{
			// When the text overflows, the centre tap button is narrowed to the area left of the
			// panel, so touches on the panel can scroll it instead of leaving the screen.
			clearButtons[1].ASize = new Vector2(centreBox.Size.x - descriptionPanel.Size.x*1.3f, centreBox.Size.y);
		}
		else
		{
			clearButtons[1].ASize = centreBox.Size;
		}
		topBox.Layout.Add(clearButtons[0], GUILocation.Centre);
		bottomBox.Layout.Add(clearButtons[2], GUILocation.Centre);
		centreBox.Layout.Add(clearButtons[1], GUILocation.CentreLeft);
		
		clearButtons[0].ButtonReleased += OnButtonPress;
		clearButtons[1].ButtonReleased += OnButtonPress;
		clearButtons[2].ButtonReleased += OnButtonPress;
		
		// Back input uses the header button, so it leads to the same destination as a tap.
		BackButton = clearButtons[0];
		
		base.OnInboundBegin();
	}


	public override void Update(GUIUpdateContext _context)
	{
		//for stars
		if (m_starImages != null && m_lineIndexes != null && m_descriptionWrapped != null)
		{
			for (int i = 0; i < m_lineIndexes.Count; ++i)
			{
				GUIScrollingText text = m_descriptionWrapped.GetLine(m_lineIndexes[i]);
				m_starImages[i].Alpha = text.Colour.a;
			}
		}


		// When the countdown reaches zero, the screen moves on without any tap.
		timeoutFramesRemaining--;
		if (timeoutFramesRemaining <= 0)
		{
			GoToDestinationScreen();
		}

		base.Update(_context);
	}
	//	In all cases, when the screen becomes the fully-inbound screen:
	public override void OnInboundEnd()
	{
		base.OnInboundEnd();
	}

	//	In all cases, when the screen starts to outbound - i.e. when it is no longer the active screen at the top of the stack:
	public override void OnOutboundBegin()
	{	
		// Clear the page
		Clear ();
		
		base.OnOutboundBegin();
	}

	private void OnButtonPress(object _sender, GUIButton.ButtonEventArgs _args)
	{
		GoToDestinationScreen();
	}

	/// <summary>
	/// Two names replace the current screen without pushing it, and two others show their screen as
	/// the new root. The last named case only logs an error, and an unknown name does nothing.
	/// </summary>
	private void GoToDestinationScreen()
	{
		if (DestinationScreenName == "Friends")
		{
			GUI.ScreenManager.ShowScreenNoPush(GUI.ListSelectionScreen);
		}
		else if (DestinationScreenName == "PackChallenge")
		{
			GUI.ScreenManager.ShowScreenNoPush(GUI.DailyChallengeScreen);
		}
		else if (DestinationScreenName == "Photo")
		{
			GUI.ScreenManager.ShowScreenAsRoot("PhotoCat");
		}
		else if (DestinationScreenName == "Stage")
		{
			GUI.ScreenManager.ShowScreenAsRoot(GUI.s_stageMainScreen);
		}
		else if (DestinationScreenName == "Kinectimals")
		{
			Debug.LogError("My Kinectimals doesn't exist!");
		}		
	}
}
}
