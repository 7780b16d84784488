/*
 * Button that draws nothing: background, highlight and Background are all null.
 */
using GUIEngine;
using UnityEngine;

namespace FrontEnd
{
	public class ClearButton : StandardButton
	{
		public ClearButton()
			: base((GUIImage)null, (GUIImage)null)
		{
			BackgroundImg = null;
			HighlightImg = null;
			base.Background = null;
		}
	}
}
