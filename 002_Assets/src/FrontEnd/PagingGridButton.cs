using UnityEngine;
using GUIEngine;
using Rendering;

namespace FrontEnd
{
	public class PagingGridButton : StandardButton
	{
		public int 					ItemIndex;			// our index into our pages
		public GUIText 				ItemName;			// text beside the icon
		public bool					DrawTextOutline;	// Outlines the item name

		public GUIButton.ButtonEventHandler	ClientReleasedHandler;
		public GUIButton.ButtonEventArgs		ClientReleasedArgs;
		public bool					RunMushroomChainOnRelease = false;

		// This class must match the default button style in PagingGridStyle
		public PagingGridButton(int _itemIndex, GUIImageFramed _background, GUIImageFramed _highlight) : base(_background, _highlight)
		{						
			ItemIndex = _itemIndex;
		}

		// done here so we can get at the sub elements in pagingGridScreen
		public override void Draw(GUIRenderContext _context)
		{			
			base.Draw(_context);
		}
		
		// so the paging grid page can make sure everything is in the right place
		public void ForceUnheld()
		{
			// Only a pressed button is reset; an unpressed one keeps its scale and background as
			// they are.
			if (Pressed)
			{
				Held = false;
				Pressed = false;
				Released = false;
				PressCount = 0;
				
				LocalTransform.Scale = new Vector2(1.0f, 1.0f);
				
				// BackgroundImg is restored only when it exists and differs from Background;
				// SetBackground then runs either way.
				if ((BackgroundImg != null) && (Background != BackgroundImg))
				Background = BackgroundImg;
				
				SetBackground();
			}
		}
	}
}
