/*
 * Lays out a help card as a framed background split at 0.7 into an icon area and a label area. It
 * reuses a background already assigned to the button, otherwise it creates the card backing. The
 * label is turned a quarter turn and the icon is fitted and shifted inside its area.
 */
using UnityEngine;
using GUIEngine;
using Rendering;

namespace FrontEnd
{
	public class ScrollingHelpButton : GUIScrollingListButton
	{
		private const float m_iconFractionalHeight = 0.7f;
		private GUIImage m_ButtonBackgroundImage;
		#region Constructors
		public ScrollingHelpButton( GUIButton.ButtonEventHandler _action, GUIText _label, GUIImage _icon, int _id )
		: base( _action, _label, _icon, _id )
		{ }
		#endregion
		public override void BuildLayout()
		{
			Clear();

			buttonArea = new GUIContainer();
			buttonArea.RSize = PaddingScale;
			if(buttonAreaBackground == null)
			{
				buttonAreaBackground = new GUIImageFramed( ResTexture2D.Get("GUI_card_backing"), 14, 22 );
			}
			
			buttonArea.Background = buttonAreaBackground;
			
			Layout.Add(buttonArea, GUILocation.Centre);
			GUIContainer.PartitionVertically(ref buttonArea, m_iconFractionalHeight, out iconArea, out labelArea);
		
			labelArea.Clear();
			
			// The label is rotated by -π/2. The offset is 1.2 times the label area's height, more
			// than half of it, so the label's centre lands outside the label area.
			Label.RotationAngle = -Mathf.PI/2.0f;
			labelArea.Layout.Add(Label, GUILocation.Centre, new Vector2(labelArea.Size.x * -0.36f, labelArea.Size.y * -1.2f) );
		
			iconArea.Clear();
			// Fits the icon in 70% of its area, then offsets it by 10% of the area's width and 20%
			// of its height.
			Icon.AFit(iconArea.Size.x * m_iconFractionalHeight, iconArea.Size.y * m_iconFractionalHeight, iconAspectRatio);
			iconArea.Layout.Add(Icon, GUILocation.Centre, new Vector2(iconArea.Size.x * 0.1f, iconArea.Size.y *0.2f));
			
		}
	}
}
