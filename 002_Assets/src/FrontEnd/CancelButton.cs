/*
 * Banner-style button named "cancel" that draws a cross icon over the shared banner background and
 * highlight textures.
 */
using GUIEngine;
using Rendering;
using UnityEngine;

namespace FrontEnd
{
	public class CancelButton : StandardButton
	{
		public CancelButton()
			: base(DefaultSize, new GUIImage(ResTexture2D.Get("GUI_ButtonBannerBackground")), new GUIImage(ResTexture2D.Get("GUI_ButtonBannerBackgroundhighlight")), new GUIImage(ResTexture2D.Get("GUI_Cross")))
		{
			base.Name = "cancel";
		}
	}
}
