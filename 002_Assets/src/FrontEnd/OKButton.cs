/*
 * Banner-style button named "OK" that draws a tick icon over the shared banner background and
 * highlight textures.
 */
using GUIEngine;
using Rendering;
using UnityEngine;

namespace FrontEnd
{
	public class OKButton : StandardButton
	{
		public OKButton()
			: base(DefaultSize, new GUIImage(ResTexture2D.Get("GUI_ButtonBannerBackground")), new GUIImage(ResTexture2D.Get("GUI_ButtonBannerBackgroundhighlight")), new GUIImage(ResTexture2D.Get("GUI_icon_tick")))
		{
			base.Name = "OK";
		}
	}
}
