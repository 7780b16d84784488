/*
 * Banner play button named "playMap"; on release it asks the loading screen to run LoadingAction,
 * which loads the Map level.
 */
using GUIEngine;
using Rendering;
using UnityEngine;

namespace FrontEnd
{
	public class GUIButtonToPlayMap : StandardButton
	{
		public GUIButtonToPlayMap()
			: base(DefaultSize, new GUIImage(ResTexture2D.Get("GUI_ButtonBannerBackground")), new GUIImage(ResTexture2D.Get("GUI_ButtonBannerBackgroundHighlight")), new GUIImage(ResTexture2D.Get("GUI_Play")))
		{
			base.Name = "playMap";
		}

		/// <summary>
		/// Same as the default constructor, but the texture named by _iconName replaces the play
		/// icon.
		/// </summary>
		public GUIButtonToPlayMap(string _iconName)
			: base(DefaultSize, new GUIImage(ResTexture2D.Get("GUI_ButtonBannerBackground")), new GUIImage(ResTexture2D.Get("GUI_ButtonBannerBackgroundHighlight")), new GUIImage(ResTexture2D.Get(_iconName)))
		{
			base.Name = "playMap";
		}

		/// <summary>
		/// No sound is played and the base handler is not called.
		/// </summary>
		public override void ReleasedHandler(object _sender, ButtonEventArgs _args)
		{
			GUI.LoadingScreen.Go(LoadingAction, "Home", true);
		}

		public void LoadingAction()
		{
			LevelLoader.LoadLevel("Map");
		}
	}
}
