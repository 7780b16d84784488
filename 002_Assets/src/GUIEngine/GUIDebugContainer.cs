/*
 * Subclasses GUIContainer and forwards Update and Draw straight to the base, adding no behaviour.
 */
using UnityEngine;

namespace GUIEngine
{
	public class GUIDebugContainer : GUIContainer
	{
		public GUIDebugContainer() 
		{
		}
		
		public override void Update (GUIUpdateContext _context)
		{
			base.Update(_context);
		}
		
		public override void Draw(GUIRenderContext _context)
		{
			base.Draw(_context);
		}
		
	}
}
