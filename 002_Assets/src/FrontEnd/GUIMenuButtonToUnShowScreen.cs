/*
 * Menu button named "unshow" with an optional medium-font legend. On release it unshows the
 * current screen through the screen manager, then runs the base release handling.
 */
using GUIEngine;
using UnityEngine;

namespace FrontEnd
{
	public class GUIMenuButtonToUnShowScreen : StandardButton
	{
		public GUIMenuButtonToUnShowScreen(string _legend)
		{
			TextPadding = GUI.MenuButtonTextPadding;
			if (_legend != null)
			{
				base.Legend = new GUIText(GUIFonts.Medium, _legend);
			}
			base.Name = "unshow";
		}

		public override void ReleasedHandler(object _sender, ButtonEventArgs _args)
		{
			GUI.ScreenManager.UnshowScreen();
			base.ReleasedHandler(_sender, _args);
		}
	}
}
