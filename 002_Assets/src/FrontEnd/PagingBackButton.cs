/*
 * Two back buttons for a PagingGridScreen. On release each plays a bleep and then either steps
 * back through the owner's page stack or, once the stack is empty, leaves the screen. While the
 * owner has no mushroomChain, both call ApplyMushroomEffects instead of those steps.
 */
using UnityEngine;
using GUIEngine;

namespace FrontEnd
{
	public class PagingBackButton : GUIButtonToUnshowScreen
	{			
		public PagingGridScreen Owner;
		
		public PagingBackButton(PagingGridScreen _owner) : base()
		{
			Owner = _owner;
		}

		public override void ReleasedHandler(object _sender, ButtonEventArgs _args)
		{
			GUI.PlayOneShot(GUISounds.ButtonBleep);
			// if we have no previous pages to traverse to, back goes back
			if (Owner.pagesRefStack.Count == 0)
			{
				// An empty stack with no chain calls ApplyMushroomEffects once and returns without
				// unshowing the screen.
				if(Owner.mushroomChain == null)
				{
					Owner.ApplyMushroomEffects(-1, 0.0f, null, true);
					return;
				}
				else Owner.ScreenManager.UnshowScreen();
			}
			else Owner.PopPages();
		}
	}

	public class PagingBackButtonNoSwap : GUIButtonToUnshowScreen
	{			
		public PagingGridScreen Owner;
		
		public PagingBackButtonNoSwap(PagingGridScreen _owner) : base() 
		{ 
			Owner = _owner;
		}

		public override void ReleasedHandler(object _sender, ButtonEventArgs _args)
		{
			GUI.PlayOneShot(GUISounds.ButtonBleep);
			// if we have no previous pages to traverse to, back goes back
			if (Owner.pagesRefStack.Count == 0)
			{
				if(Owner.mushroomChain == null)
				{
					Owner.ApplyMushroomEffects(-1, 0.0f, null, true);
					return;
				}
				else Owner.ScreenManager.UnshowScreen();
			}
			else
			{
				// Unlike PagingBackButton, a non-empty stack with no chain also goes through
				// ApplyMushroomEffects, and with a chain it calls PopPages(false) rather than
				// PopPages().
				if(Owner.mushroomChain == null) Owner.ApplyMushroomEffects(-1, 0.0f, null, false, true, false);				
				else Owner.PopPages(false);
			}
		}
	}	
}
