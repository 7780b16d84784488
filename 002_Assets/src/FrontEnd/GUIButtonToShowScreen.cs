/*
 * Menu button that, on release, shows its stored GUIScreen through the screen manager and then
 * runs the base release handling. Its legend is the localized screen name, a given string, or
 * none.
 */
using GUIEngine;
using Rendering;
using UnityEngine;

namespace FrontEnd
{
	public class GUIButtonToShowScreen : StandardButton
	{
		public GUIScreen Show;

		/// <summary>
		/// _screen must be non-null, because its Name is read to build the legend.
		/// </summary>
		public GUIButtonToShowScreen(GUIScreen _screen)
		{
			Init(_screen, GUI.Local(_screen.Name));
		}

		public GUIButtonToShowScreen(GUIScreen _screen, string _legend)
		{
			Init(_screen, _legend);
		}

		/// <summary>
		/// A null legend is passed, so this button shows only the given images.
		/// </summary>
		public GUIButtonToShowScreen(GUIScreen _screen, Vector2 _asize, GUIImage _background, GUIImage _highglight, GUIImage _icon)
			: base(_asize, _background, _highglight, _icon)
		{
			Init(_screen, null);
		}

		public override void ReleasedHandler(object _sender, ButtonEventArgs _args)
		{
			if (Show != null)
			{
				GUI.ScreenManager.ShowScreen(Show);
			}
			base.ReleasedHandler(_sender, _args);
		}

		/// <summary>
		/// The name comes from the screen's runtime type: a screen of class OptionsScreen gives
		/// "show_OptionsScreen". With a null screen the name is left as it was, and release adds
		/// nothing.
		/// </summary>
		private void Init(GUIScreen _screen, string _legend)
		{
			Show = _screen;
			TextPadding = GUI.MenuButtonTextPadding;
			if (_legend != null)
			{
				base.Legend = new GUIText(GUIFonts.Medium, _legend);
			}
			if (Show != null)
			{
				base.Name = "show_" + Show.GetType().Name;
			}
		}
	}
}
