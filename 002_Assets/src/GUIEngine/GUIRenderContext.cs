/*
 * Carries the renderer, current transform, bounds and frame time through a draw pass.
 * GUIContainer.Draw changes Transform while drawing its children and restores it afterwards.
 */
using UnityEngine;

namespace GUIEngine
{
	public class GUIRenderContext
	{
		public GUIRenderer Renderer;
		public GUITransform Transform;
		public GUIRectangle Bounds;
		
		public float FrameTime;
		
		public GUIRenderContext()
		{
			Renderer = null;
			Transform = null;
		}
		
		public GUIRenderContext(GUIRenderer _renderer)
		{
			Renderer = _renderer;
			Transform = null;
		}
		
		public GUIRenderContext(GUIRenderer _renderer, GUITransform _transform)
		{
			Renderer = _renderer;
			Transform = _transform;
		}
	}
}
