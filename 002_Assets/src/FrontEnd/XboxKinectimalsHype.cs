/*
 * Shows a promotional popup over the current screen: it loads a picture texture on inbound, builds
 * a framed panel with that picture, a logo, a message and a link button, and unloads the texture
 * when outbound ends. The load has to come before BuildHype, which fetches the texture by name.
 * Pressing the link passes the button's label, with a web scheme prefixed, to the static LaunchURL
 * hook, which the host code must assign; when it is unset, nothing is opened.
 */
using System;

using UnityEngine;
using GUIEngine;

namespace FrontEnd
{
public class XboxKinectimalsHype : FrontEndScreen
{
	/// <summary>
	/// Static, so one hook serves every instance.
	/// </summary>
	public static Action<string>	LaunchURL;
	
	public XboxKinectimalsHype(string _name) : base(_name)
	{ }

	/// <summary>
	/// Returning false keeps the screens beneath drawn behind the popup.
	/// </summary>
	public override bool IsFullyObscuring()
	{
		return false;
	}
	
	public override void OnInboundBegin()
	{
		GameCodeShared.GameController.ResManager.LoadItem("Texture2D",  "GUI_XboxKM_Pic",  "GUI/KinectimalsCrossSell");
		
		// Clearing Root first stops repeated shows from stacking duplicate panels.
		Root.Clear();
		
		BuildHype();
		BackButton = new GUIButtonToUnshowScreen();
		Root.Layout.Add(BackButton, GUILocation.TopLeft, new Vector2(GUIDefaultStyle.BorderXOffset*GUI.Bounds.Width,0.0f));

		base.OnInboundBegin();
	}
	
	public override void OnOutboundEnd()
	{
		GameCodeShared.GameController.ResManager.UnloadItem("Texture2D", "GUI_XboxKM_Pic", false);
		
		base.OnOutboundEnd();
	}
	
	private void    BuildHype()
	{
		// make page
		GUIContainer    container = new GUIContainer();
		container.ASize = new Vector2(Root.Size.x * 0.9f, Root.Size.y * 0.95f);
		container.Background = new GUIImageFramed(Rendering.ResTexture2D.Get( "GUI_PopupBackground" ), 12, 16);
		
		GUIImage    infographic = new GUIImage( Rendering.ResTexture2D.Get( "GUI_XboxKM_Pic" ) );
		// The picture is twice as wide as it is tall, at half the panel's height.
		infographic.ASize = new Vector2( 2.0f * (container.Size.y * 0.5f), container.Size.y * 0.5f );
		container.Layout.Add( infographic, GUILocation.Centre, new Vector2( 0, -container.Size.y * 0.03f ) );
		
		GUIImage    logo = new GUIImage( Rendering.ResTexture2D.Get( "KmalsLogo" ) );
		// The logo is 42% of the panel width, and its height follows the 306:112 ratio.
		logo.ASize = new Vector2(container.Size.x * 0.42f, container.Size.x * 0.42f * (112.0f/306.0f));
		container.Layout.Add( logo, GUILocation.Top, new Vector2( 0, container.Size.y * 0.065f ) );


		GUIContainer linkBox = new GUIContainer();
		linkBox.TextPadding = Vector2.zero;
		linkBox.RSize = new Vector2(1,0.18f);
		container.Layout.Add(linkBox, GUILocation.Bottom, new Vector2(0, -container.Size.y*0.08f));


		GUIText text = new GUIText(GUIFonts.Medium, GUI.Local("GUI_KINECT_UPSELL_MESSAGE"));
		text.Colour = GUIColour.Yellow;
		linkBox.Layout.Add(text, GUILocation.Top);

		StandardButton button = new StandardButton(GUI.Local("GUI_KINECT_UPSELL_LINK"));
		button.Legend.Colour = GUIColour.YellowGreen;
		button.ButtonReleased += delegate(System.Object _sender, GUIButton.ButtonEventArgs _args)
			{
				var s = _sender as StandardButton;
				if(s!=null && s.Legend!=null)
				{
					if(LaunchURL!=null)
					{
						LaunchURL("http://" + s.Legend.Text);
					}
					// The button is tinted after a press, whether or not the hook was set.
					s.Colour = GUIColour.RGB(222,128,26);
				}
			};
		linkBox.Layout.Add(button, GUILocation.Bottom);

		Root.Layout.Add(container, GUILocation.Centre);
	}
}
}
