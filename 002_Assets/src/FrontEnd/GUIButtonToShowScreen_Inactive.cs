/*
 * Show-screen button that starts deactivated. Its one-argument form uses the raw screen name as
 * the legend, not the localized one.
 */
using GUIEngine;
using UnityEngine;

namespace FrontEnd
{
	public class GUIButtonToShowScreen_Inactive : GUIButtonToShowScreen
	{
		public GUIButtonToShowScreen_Inactive(GUIScreen _screen)
			: base(_screen, _screen.Name)
		{
			Deactivate();
		}

		public GUIButtonToShowScreen_Inactive(GUIScreen _screen, string _legend)
			: base(_screen, _legend)
		{
			Deactivate();
		}

		public override void Draw(GUIRenderContext _context)
		{
			base.Draw(_context);
		}
	}
}
